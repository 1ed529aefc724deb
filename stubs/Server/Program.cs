// Stand-in for the housing web API (the service under {UrlApi}/v1/lh that the app's RestService
// calls), which can't be had here. It holds users, properties, the government address register,
// lookup and reference lists, survey lists and the PCDF set in the JSON files under data/, checks
// every call's Basic credentials (user name and MD5 password hash, as the app sends them) and its
// t token, keeps what uploads send and returns it to later calls. JSON is the app's
// DataContractJsonSerializer format: member names as declared, ISO dates; errors answer with their
// status and a {Code, Message} body. State lives in memory for the life of the process.
// Start: dotnet run --project stubs/Server -- --urls http://127.0.0.1:5080
// and run the app with DRALAVIO_API_URL=http://127.0.0.1:5080/api/uat
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http.Features;

const string ApiKey = "YOUR_API_KEY"; // the app's Config.Active.ApiKey
const int ErrUser = 1001, ErrToken = 1002, ErrRequest = 1003, ErrApi = 1004, ErrProperty = 2001, ErrNoData = 2002,
	ErrPropertyExists = 2003, ErrPropAttribNotFound = 3100, ErrAttachNotFound = 4001, ErrLodgement = 5001;

string dataDir = Path.Combine(AppContext.BaseDirectory, "data");
JsonNode Load(string name) => JsonNode.Parse(File.ReadAllText(Path.Combine(dataDir, name)));
var users = Load("users.json").AsArray();
var properties = Load("properties.json").AsArray();
var register = Load("register.json").AsArray();
var lookups = Load("lookups.json").AsObject();
var surveyLists = Load("surveylists.json").AsArray();
var pcdf = Load("pcdf.json");
var files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
var globalFiles = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
var devices = new JsonArray();
var lodgements = new Dictionary<int, JsonObject>();
var started = new Dictionary<string, JsonNode>(StringComparer.OrdinalIgnoreCase);
var gate = new object();

var app = WebApplication.CreateBuilder(args).Build();
app.Map("/{**path}", async (HttpContext ctx) =>
{
	// The path is read raw, so %2F inside a segment stays in it and "+" is a space, as the app encodes.
	string rawPath = ctx.Features.Get<IHttpRequestFeature>().RawTarget.Split('?')[0];
	var seg = rawPath.Split('/', StringSplitOptions.RemoveEmptyEntries).Select(s => Uri.UnescapeDataString(s.Replace('+', ' ')).Trim()).ToList();
	int lh = seg.FindIndex(s => s.Equals("lh", StringComparison.OrdinalIgnoreCase));
	if (lh < 1 || !seg[lh - 1].Equals("v1", StringComparison.OrdinalIgnoreCase))
	{
		return Error(404, ErrApi, "No such API.");
	}
	seg = seg.Skip(lh + 1).ToList();

	string authorization = ctx.Request.Headers.Authorization.ToString();
	var decoded = new byte[authorization.Length];
	string[] credentials = authorization.StartsWith("Basic ") && Convert.TryFromBase64String(authorization.Substring(6), decoded, out int length)
		? Encoding.UTF8.GetString(decoded, 0, length).Split(':', 2)
		: new string[0];
	var user = credentials.Length != 2 ? null : users.Select(u => u.AsObject()).FirstOrDefault(u =>
		string.Equals((string)u["Username"], credentials[0].Trim(), StringComparison.OrdinalIgnoreCase) &&
		string.Equals((string)u["PasswordHash"], credentials[1], StringComparison.OrdinalIgnoreCase));
	if (user == null)
	{
		return Error(401, ErrUser, "The user name or password is incorrect.");
	}
	if (ctx.Request.Query["t"] != Token((string)user["Username"]))
	{
		return Error(403, ErrToken, "The request token is not valid for this user.");
	}

	var body = new MemoryStream();
	await ctx.Request.Body.CopyToAsync(body);
	try
	{
		lock (gate)
		{
			return Dispatch(ctx.Request.Method, seg, ctx.Request.Query, body.ToArray(), ctx.Request.ContentType?.Contains("json") == true, user);
		}
	}
	catch (Exception ex) when (ex is System.Text.Json.JsonException || ex is InvalidOperationException || ex is NullReferenceException || ex is FormatException)
	{
		return Error(400, ErrRequest, "The request body could not be read: " + ex.Message);
	}
});
app.Run();

IResult Dispatch(string method, List<string> seg, IQueryCollection query, byte[] body, bool json, JsonObject user)
{
	string path = string.Join("/", seg).ToLowerInvariant();
	string first = seg.Count > 0 ? seg[0].ToLowerInvariant() : "";
	JsonNode Body() => body.Length == 0 || !json ? null : JsonNode.Parse(body);

	if (first == "users" && seg.Count == 1)
	{
		if (method == "PUT")
		{
			var device = Body()?.AsObject() ?? new JsonObject();
			device["Username"] = (string)user["Username"];
			devices.Add(device);
			return Results.Ok();
		}
		return Json(new JsonObject
		{
			["Forename"] = user["Forename"]?.DeepClone(), ["Surname"] = user["Surname"]?.DeepClone(),
			["CompanyName"] = user["CompanyName"]?.DeepClone(), ["Modules"] = user["Modules"]?.DeepClone() ?? new JsonArray(),
			["IsInternalStaff"] = user["IsInternalStaff"]?.DeepClone(), ["HasRetrofitModule"] = user["HasRetrofitModule"]?.DeepClone()
		});
	}
	if (first == "addresses" && seg.Count == 1)
	{
		string q = query["q"].ToString().Trim();
		return Json(new JsonArray(Props().Where(p => q == "" || Contains((string)p["UPRN"], q) || Contains(AddressLine(p), q))
			.Select(p => (JsonNode)AddressOf(p, user)).ToArray()));
	}
	if (first == "surveylists")
	{
		if (seg.Count == 1)
		{
			return Json(new JsonArray(surveyLists.Select(l => (JsonNode)new JsonObject
			{
				["Reference"] = l["Reference"].DeepClone(), ["Name"] = l["Name"].DeepClone(), ["AddressCount"] = l["UPRNs"].AsArray().Count
			}).ToArray()));
		}
		var list = surveyLists.FirstOrDefault(l => l["Reference"].ToString() == seg[1]);
		if (list == null)
		{
			return Error(404, ErrNoData, "Survey list " + seg[1] + " not found.");
		}
		return Json(new JsonArray(list["UPRNs"].AsArray().Select(u => Find((string)u)).Where(p => p != null).Select(p => (JsonNode)AddressOf(p, user)).ToArray()));
	}
	if (first == "match" && seg.Count == 1)
	{
		string postcode = Postcode(query["postcode"]), line1 = query["line1"].ToString().Trim(), region = query["region"].ToString();
		var matches = register.Select(g => g.AsObject()).Where(g => Postcode((string)g["Postcode"]) == postcode
			&& (line1 == "" || Contains((string)g["Address1"], line1) || Contains(line1, (string)g["Address1"]))
			&& (region == "" || Country((string)g["Postcode"]) is not string country || country.StartsWith(region, StringComparison.OrdinalIgnoreCase)));
		return Json(new JsonArray(matches.Select(g => (JsonNode)new JsonObject
		{
			["UPRN"] = (string)g["UPRN"], ["AddressLine"] = AddressLine(g), ["Modules"] = new JsonArray(),
			["GovernmentAddress"] = new JsonObject
			{
				["UPRN"] = (string)g["UPRN"], ["Address1"] = (string)g["Address1"], ["Address2"] = (string)g["Address2"], ["Address3"] = (string)g["Address3"],
				["Address4"] = (string)g["Address4"], ["Postcode"] = (string)g["Postcode"], ["GovernmentUPRN"] = (string)g["UPRN"]
			}
		}).ToArray()));
	}
	if (first == "properties")
	{
		if (seg.Count == 1 && method == "POST")
		{
			var sent = Body().AsObject();
			if (Find((string)sent["UPRN"]) != null || string.IsNullOrWhiteSpace((string)sent["UPRN"]))
			{
				return Error(409, ErrPropertyExists, "Property " + (string)sent["UPRN"] + " already exists or has no UPRN.");
			}
			var added = new JsonObject { ["Modules"] = new JsonArray(), ["Data"] = new JsonObject { ["survey"] = started.Remove((string)sent["UPRN"], out var survey) ? survey : null } };
			CopyAddress(sent, added);
			properties.Add(added);
			return Results.Ok();
		}
		var property = seg.Count > 1 ? Find(seg[1]) : null;
		if (property == null && seg.Count == 3 && seg[2].Equals("survey", StringComparison.OrdinalIgnoreCase) && method == "PUT")
		{
			// A property made on the device starts its survey before it is added (POST properties).
			started[seg[1]] = Body();
			return Results.Ok();
		}
		if (property == null)
		{
			return Error(404, ErrProperty, "Property " + seg.ElementAtOrDefault(1) + " not found.");
		}
		if (WrongUprn(Body(), seg[1]))
		{
			return Error(400, ErrRequest, "The UPRN sent does not match property " + seg[1] + ".");
		}
		if (seg.Count == 2)
		{
			if (method == "PUT")
			{
				CopyAddress(Body().AsObject(), property);
				return Results.Ok();
			}
			var address = new JsonObject();
			CopyAddress(property, address);
			return Json(address);
		}
		return PropertyData(method, property, seg.Skip(2).ToList(), query, body, Body);
	}
	if (path == "pcdf/994" && method == "GET")
	{
		return Json(pcdf.DeepClone());
	}
	if (path == "globalfile")
	{
		if (method == "POST")
		{
			var sent = Body();
			globalFiles[(string)sent["FileName"]] = Convert.FromBase64String((string)sent["InlineFile"] ?? "");
			return Results.Ok();
		}
		return Json(new JsonObject { ["FileList"] = new JsonArray(globalFiles.Keys.Select(k => (JsonNode)k).ToArray()) });
	}
	if (first == "lodgement")
	{
		return Lodgement(method, seg, Body);
	}
	if (first == "diagnostic" && seg.Count == 2)
	{
		string key = "diagnostic/" + (string)user["Username"] + "/" + seg[1];
		if (method == "PUT")
		{
			files[key] = body;
			return Results.Ok();
		}
		string hash = Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(((string)user["Username"]).ToLowerInvariant() + "_" + DateTime.Today.ToString("yyyyMMdd"))));
		if (query["hash"].ToString().Replace(' ', '+') != hash)
		{
			return Error(403, ErrToken, "The diagnostic hash is not valid.");
		}
		return files.TryGetValue(key, out var stored) ? Results.Bytes(stored, "application/octet-stream") : Error(404, ErrNoData, "No " + seg[1] + " file is held for this user.");
	}
	if (lookups[path] is JsonArray lookup && method == "GET")
	{
		// IsMobile=true leaves out the rows marked as not for mobile.
		bool mobileOnly = query["IsMobile"] == "true";
		return Json(new JsonArray(lookup.Where(l => !mobileOnly || (bool?)l["IsMobile"] != false).Select(l => l.DeepClone()).ToArray()));
	}
	return Error(404, ErrApi, "No such API: " + method + " " + path + ".");
}

// One property's module data: lists kept item by item, files as raw bytes, the rest one object per
// resource (survey, decenthome, decenthome/HHSRS, rdsap/994/data, whqs, fraversion, fra2020...).
IResult PropertyData(string method, JsonObject property, List<string> rest, IQueryCollection query, byte[] body, Func<JsonNode> Body)
{
	string uprn = (string)property["UPRN"];
	string key = string.Join("/", rest).ToLowerInvariant();
	var data = property["Data"] as JsonObject ?? (JsonObject)(property["Data"] = new JsonObject());
	JsonArray List(string name) => data[name] as JsonArray ?? (JsonArray)(data[name] = new JsonArray());

	if (key.StartsWith("attachments/content/") && rest.Count == 3 || key.StartsWith("mobile/survey/") && rest.Count == 4)
	{
		string fileKey = uprn + "/" + key;
		if (method == "PUT")
		{
			if (key.StartsWith("mobile/") && !int.TryParse(query["ic"], out _))
			{
				return Error(400, ErrRequest, "The input code (ic) is missing or not a number.");
			}
			files[fileKey] = body;
			return Results.Ok();
		}
		return files.TryGetValue(fileKey, out var stored) ? Results.Bytes(stored, "application/octet-stream") : Error(404, ErrAttachNotFound, "Attachment " + rest.Last() + " not found.");
	}
	if (key == "photographs" && method == "PUT")
	{
		// A document's details join the photographs list; its file follows to attachments/content.
		Upsert(List("photographs"), Body().AsObject(), "FileName");
		return Results.Ok();
	}
	if (key == "propertyattributes" || key == "attributes" && method == "GET")
	{
		var attributes = List("propertyattributes");
		if (method == "GET")
		{
			return Json(attributes.DeepClone());
		}
		if (method == "DELETE")
		{
			var sent = Body();
			var found = attributes.FirstOrDefault(a => SameAttribute(a, sent));
			if (found == null)
			{
				return Error(404, ErrPropAttribNotFound, "Property attribute " + (string)sent["Name"] + " not found.");
			}
			attributes.Remove(found);
			return Results.Ok();
		}
		foreach (var sent in Body().AsArray())
		{
			attributes.Remove(attributes.FirstOrDefault(a => SameAttribute(a, sent)));
			attributes.Add(sent.DeepClone());
		}
		return Results.Ok();
	}
	if (key == "work" || key == "locations" || key == "asbestos" || rest.Count == 2 && rest[0].Equals("asbestos", StringComparison.OrdinalIgnoreCase))
	{
		// One item per call: a work by Reference, a grouping by LocationGroupName, an asbestos
		// sample by the id in the path (a POST adds a new one).
		var items = List(rest[0].ToLowerInvariant());
		if (method == "GET")
		{
			return Json(items.DeepClone());
		}
		var sent = Body().AsObject();
		if (rest.Count == 2)
		{
			sent["SampleID"] ??= rest[1];
		}
		Upsert(items, sent, key == "work" ? "Reference" : key == "locations" ? "LocationGroupName" : "SampleID");
		return Results.Ok();
	}
	if (key.StartsWith("mobile/survey/") && rest.Count == 3 && method == "PUT")
	{
		// Values replace those with the same InputCode, Deletes remove them, components and
		// attachments replace their namesakes.
		var sent = Body().AsObject();
		var survey = data[key] as JsonObject ?? (JsonObject)(data[key] = new JsonObject());
		survey["ValidationStatus"] = sent["ValidationStatus"]?.DeepClone();
		var values = survey["Values"] as JsonArray ?? (JsonArray)(survey["Values"] = new JsonArray());
		foreach (var value in (sent["Values"] as JsonArray ?? new JsonArray()).Concat(sent["Deletes"] as JsonArray ?? new JsonArray()))
		{
			foreach (var old in values.Where(v => (int)v["InputCode"] == (int)value["InputCode"]).ToList())
			{
				values.Remove(old);
			}
		}
		foreach (var value in sent["Values"] as JsonArray ?? new JsonArray())
		{
			values.Add(value.DeepClone());
		}
		foreach (var part in new[] { "Components", "Attachments" })
		{
			var list = survey[part] as JsonArray ?? (JsonArray)(survey[part] = new JsonArray());
			foreach (var item in sent[part] as JsonArray ?? new JsonArray())
			{
				Upsert(list, item.AsObject(), part == "Components" ? "Reference" : "FileName");
			}
		}
		return Results.Ok();
	}
	if (method == "GET")
	{
		return data[key] is JsonNode held ? Json(held.DeepClone()) : Error(404, ErrNoData, "No " + string.Join("/", rest) + " data is held for property " + uprn + ".");
	}
	if (method == "DELETE")
	{
		data.Remove(key);
		return Results.Ok();
	}
	data[key] = Body() ?? new JsonObject();
	// The fire assessment version follows the form uploaded last (the app's ActiveFRAVersion).
	int fraVersion = key == "fra2020" ? 3 : key == "fra2020_1" ? 4 : key == "fra2020_2" ? 5 : 0;
	if (fraVersion > 0)
	{
		data["fraversion"] = new JsonObject { ["UPRN"] = uprn, ["ActiveFRAVersion"] = fraVersion };
	}
	return Results.Ok();
}

// Lodgement: a POST lodges an assessment as a new project, a PUT lodges it again, a GET gives the
// certificate results of what was lodged, with the UPRN the government address register gives its address.
IResult Lodgement(string method, List<string> seg, Func<JsonNode> Body)
{
	if (seg.Count == 1 && method == "POST")
	{
		int id = lodgements.Count + 1;
		lodgements[id] = new JsonObject { ["Lodged"] = Body(), ["LodgedOn"] = DateTime.Now.ToString("s") };
		return Json(new JsonObject { ["ProjectID"] = id, ["Version"] = (string)lodgements[id]["Lodged"]?["Version"] ?? "994" });
	}
	if (seg.Count != 2 || !int.TryParse(seg[1], out int projectId) || !lodgements.ContainsKey(projectId))
	{
		return Error(404, ErrLodgement, "Lodgement project " + seg.ElementAtOrDefault(1) + " not found.");
	}
	if (method == "PUT")
	{
		lodgements[projectId] = new JsonObject { ["Lodged"] = Body(), ["LodgedOn"] = DateTime.Now.ToString("s") };
		return Json(new JsonObject { ["ProjectID"] = projectId, ["Version"] = (string)lodgements[projectId]["Lodged"]?["Version"] ?? "994" });
	}
	var lodged = lodgements[projectId]["Lodged"];
	var address = lodged?["Address"];
	var data1 = lodged?["Data1"];
	return Json(new JsonObject
	{
		["RRN"] = string.Format("0000-0000-0000-0000-{0:0000}", projectId), ["CertificateDate"] = (string)lodgements[projectId]["LodgedOn"],
		["Address1"] = (string)address?["Address1"], ["Address2"] = (string)address?["Address2"], ["Town"] = (string)address?["Address3"],
		["County"] = (string)address?["Address4"], ["Postcode"] = (string)address?["Postcode"], ["GovernmentUPRN"] = (string)register.FirstOrDefault(g => Postcode((string)g["Postcode"]) == Postcode((string)address?["Postcode"])
			&& string.Equals((string)g["Address1"], (string)address?["Address1"], StringComparison.OrdinalIgnoreCase))?["UPRN"],
		["CurrentSAPBand"] = (string)data1?["SAPBand"], ["CurrentSAPRating"] = (int?)data1?["SAPRating"] ?? 0,
		["CurrentEIBand"] = (string)data1?["EIBand"], ["CurrentEIRating"] = (int?)data1?["EIRating"] ?? 0,
		["CurrentC02Emissions"] = (double?)data1?["CO2Emissions"] ?? 0, ["CurrentEnergyCost"] = (double?)data1?["EnergyCost"] ?? 0,
		["CurrentEnergyUse"] = (double?)data1?["PrimaryEnergy"] ?? 0
	});
}

string Token(string username)
{
	byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(ApiKey + ":" + username.Trim().ToLowerInvariant() + ":"));
	return Convert.ToHexString(hash).ToLowerInvariant();
}

IEnumerable<JsonObject> Props() => properties.Select(p => p.AsObject());

JsonObject Find(string uprn) => Props().FirstOrDefault(p => string.Equals((string)p["UPRN"], uprn?.Trim(), StringComparison.OrdinalIgnoreCase));

string AddressLine(JsonObject a) => string.Join(", ", new[] { "Address1", "Address2", "Address3", "Address4", "Postcode" }
	.Select(f => (string)a[f]).Where(s => !string.IsNullOrWhiteSpace(s)));

JsonObject AddressOf(JsonObject p, JsonObject user) => new JsonObject
{
	["UPRN"] = (string)p["UPRN"], ["AddressLine"] = AddressLine(p), ["GovernmentAddress"] = null,
	["Modules"] = new JsonArray((p["Modules"]?.AsArray() ?? new JsonArray()).Select(m => (string)m)
		.Where(m => user["Modules"].AsArray().Any(u => string.Equals((string)u, m, StringComparison.OrdinalIgnoreCase))).Select(m => (JsonNode)m).ToArray())
};

void CopyAddress(JsonObject from, JsonObject to)
{
	foreach (var field in new[] { "UPRN", "Address1", "Address2", "Address3", "Address4", "Postcode", "Longitude", "Latitude", "GovernmentUPRN" })
	{
		if (from.ContainsKey(field))
		{
			to[field] = from[field]?.DeepClone();
		}
	}
}

// A body, or any item of a body list, that names another property's UPRN.
bool WrongUprn(JsonNode sent, string uprn) => (sent is JsonArray list ? list.ToArray() : new[] { sent })
	.Any(n => n is JsonObject o && o["UPRN"] is JsonValue v && v.TryGetValue(out string s) && !string.IsNullOrEmpty(s) && !s.Trim().Equals(uprn, StringComparison.OrdinalIgnoreCase));

bool SameAttribute(JsonNode a, JsonNode b) => new[] { "Name", "Location", "SubLocation" }.All(f => string.Equals((string)a[f] ?? "", (string)b[f] ?? "", StringComparison.OrdinalIgnoreCase));

void Upsert(JsonArray list, JsonObject item, string keyField)
{
	var old = item[keyField] == null ? null : list.FirstOrDefault(i => string.Equals(i[keyField]?.ToString(), item[keyField].ToString(), StringComparison.OrdinalIgnoreCase));
	if (old != null)
	{
		list[list.IndexOf(old)] = item.DeepClone();
	}
	else
	{
		list.Add(item.DeepClone());
	}
}

bool Contains(string text, string part) => !string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(part) && text.Contains(part, StringComparison.OrdinalIgnoreCase);

string Postcode(string postcode) => (postcode ?? "").Replace(" ", "").ToUpperInvariant();

// The country of a postcode's outward code, from the PCDF postcode list.
string Country(string postcode) => (string)pcdf["Postcodes"]?.AsArray().FirstOrDefault(p =>
	string.Equals((string)p["Postcode"], (postcode ?? "").Trim().Split(' ')[0], StringComparison.OrdinalIgnoreCase))?["Country"];

IResult Json(JsonNode node) => Results.Text(node.ToJsonString(), "application/json");

IResult Error(int status, int code, string message) =>
	Results.Text(new JsonObject { ["Code"] = code, ["Message"] = message }.ToJsonString(), "application/json", statusCode: status);
