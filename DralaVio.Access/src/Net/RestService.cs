using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace DralaVio.Access.Net
{
	/// <summary>
	/// Client for the housing web API. Bodies travel as JSON written by DataContractJsonSerializer
	/// (member names as declared, ISO dates), files as raw bytes, and the credentials go with every
	/// request as Basic authentication. A response that is not 2xx raises RestServiceException
	/// carrying the status and the service's BasicError; the last response stays readable through
	/// ResponseToObject, GetErrorResponse, ResponseToString and StatusCode.
	/// </summary>
	public class RestService
	{
		private static readonly HttpClient mClient = new HttpClient();

		private readonly IErrorCallback mCallback;
		private string mUsername;
		private string mPasswordHash;
		private byte[] mResponse;

		public RestService()
		{
		}

		public RestService(string username, string passwordHash)
			: this(null, username, passwordHash)
		{
		}

		public RestService(IErrorCallback callback, string username, string passwordHash)
		{
			mCallback = callback;
			SetCredentials(username, passwordHash);
		}

		/// <summary>
		/// Status of the last response, or 0 when no response came back.
		/// </summary>
		public HttpStatusCode StatusCode { get; private set; }

		/// <summary>
		/// Sets the user name and the password hash sent with every later request.
		/// </summary>
		public void SetCredentials(string username, string passwordHash)
		{
			mUsername = username;
			mPasswordHash = passwordHash;
		}

		/// <summary>
		/// Joins the parts with single slashes. A part starting with "?" or "&amp;" is the query and
		/// follows the previous part directly; null or empty parts are left out.
		/// </summary>
		public static string Url(params string[] parts)
		{
			var url = new StringBuilder();
			foreach (string part in parts)
			{
				if (string.IsNullOrEmpty(part))
				{
					continue;
				}
				if (url.Length == 0 || part.StartsWith("?") || part.StartsWith("&"))
				{
					url.Append(part);
				}
				else
				{
					url.Append(url[url.Length - 1] == '/' ? "" : "/").Append(part.TrimStart('/'));
				}
			}
			return url.ToString();
		}

		/// <summary>
		/// Encodes a path segment or query value: a space becomes "+", "/" becomes "%2F".
		/// </summary>
		public static string Encode(string s)
		{
			return WebUtility.UrlEncode(s);
		}

		/// <summary>
		/// Escapes a path segment: a space becomes "%20".
		/// </summary>
		public static string Escape(string s)
		{
			return Uri.EscapeDataString(s);
		}

		/// <summary>
		/// The t value for a user: the hex SHA-256 of the API key, the lower-cased user name and the
		/// extra text, so it needs no encoding in a URL.
		/// </summary>
		public static string CreateToken(string apiKey, string username, string extra = "")
		{
			using (var sha = SHA256.Create())
			{
				byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(apiKey + ":" + (username ?? "").Trim().ToLowerInvariant() + ":" + extra));
				return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
			}
		}

		/// <summary>
		/// Reads the object at the url; an empty answer gives the default of T.
		/// </summary>
		public async Task<T> Get<T>(string url)
		{
			await Send(HttpMethod.Get, url, null).ConfigureAwait(false);
			return (mResponse.Length == 0) ? default(T) : (T)Serializer(typeof(T), null).ReadObject(new MemoryStream(mResponse));
		}

		public Task<bool> Put<T>(string url, T body, params Type[] knownTypes)
		{
			return Send(HttpMethod.Put, url, ToContent(body, knownTypes));
		}

		public Task<bool> Post<T>(string url, T body, params Type[] knownTypes)
		{
			return Send(HttpMethod.Post, url, ToContent(body, knownTypes));
		}

		public Task<bool> Delete<T>(string url, T body)
		{
			return Send(HttpMethod.Delete, url, ToContent(body, null));
		}

		public Task<bool> PutFile(string url, byte[] content)
		{
			return Send(HttpMethod.Put, url, ToFileContent(new ByteArrayContent(content ?? new byte[0])));
		}

		public Task<bool> PutFile(string url, Stream content)
		{
			return Send(HttpMethod.Put, url, ToFileContent(new StreamContent(content)));
		}

		/// <summary>
		/// Copies the file at the url into destination, which is closed afterwards.
		/// </summary>
		public async Task<bool> GetFile(string url, Stream destination)
		{
			try
			{
				await Send(HttpMethod.Get, url, null).ConfigureAwait(false);
				destination.Write(mResponse, 0, mResponse.Length);
				destination.Flush();
				return true;
			}
			finally
			{
				destination.Dispose();
			}
		}

		/// <summary>
		/// The last response body as T, or the default when it is empty or not a T.
		/// </summary>
		public T ResponseToObject<T>()
		{
			try
			{
				return (mResponse == null || mResponse.Length == 0) ? default(T) : (T)Serializer(typeof(T), null).ReadObject(new MemoryStream(mResponse));
			}
			catch (Exception)
			{
				return default(T);
			}
		}

		/// <summary>
		/// The last response body as T when that response was an error, otherwise the default.
		/// </summary>
		public T GetErrorResponse<T>()
		{
			return (StatusCode == 0 || IsSuccess(StatusCode)) ? default(T) : ResponseToObject<T>();
		}

		public string ResponseToString()
		{
			return (mResponse == null) ? "" : Encoding.UTF8.GetString(mResponse);
		}

		private static bool IsSuccess(HttpStatusCode code)
		{
			return (int)code >= 200 && (int)code <= 299;
		}

		private static DataContractJsonSerializer Serializer(Type type, Type[] knownTypes)
		{
			return new DataContractJsonSerializer(type, new DataContractJsonSerializerSettings
			{
				DateTimeFormat = new DateTimeFormat("yyyy-MM-ddTHH:mm:ss.FFFFFFFK"),
				UseSimpleDictionaryFormat = true,
				KnownTypes = knownTypes
			});
		}

		private static HttpContent ToContent<T>(T body, Type[] knownTypes)
		{
			var stream = new MemoryStream();
			Serializer(body?.GetType() ?? typeof(T), knownTypes).WriteObject(stream, body);
			var content = new ByteArrayContent(stream.ToArray());
			content.Headers.ContentType = new MediaTypeHeaderValue("application/json") { CharSet = "utf-8" };
			return content;
		}

		private static HttpContent ToFileContent(HttpContent content)
		{
			content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
			return content;
		}

		/// <summary>
		/// Sends one request and keeps its status and body. Raises RestServiceException, after
		/// telling the callback, when no response came back or the response is not 2xx.
		/// </summary>
		private async Task<bool> Send(HttpMethod method, string url, HttpContent content)
		{
			StatusCode = 0;
			mResponse = null;

			var request = new HttpRequestMessage(method, url) { Content = content };
			request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
			if (mUsername != null)
			{
				request.Headers.Authorization = new AuthenticationHeaderValue("Basic",
					Convert.ToBase64String(Encoding.UTF8.GetBytes(mUsername + ":" + mPasswordHash)));
			}

			RestServiceException error;
			try
			{
				using (HttpResponseMessage response = await mClient.SendAsync(request).ConfigureAwait(false))
				{
					StatusCode = response.StatusCode;
					mResponse = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
				}
				if (IsSuccess(StatusCode))
				{
					return true;
				}
				BasicError basicError = ResponseToObject<BasicError>();
				error = new RestServiceException(string.Format("{0} {1} failed: {2} ({3}).", method, url, basicError?.Message ?? ResponseToString(), (int)StatusCode), basicError, null) { StatusCode = StatusCode };
			}
			catch (HttpRequestException ex)
			{
				error = new RestServiceException(string.Format("{0} {1} failed: {2}", method, url, ex.Message), ex);
			}
			catch (TaskCanceledException ex)
			{
				error = new RestServiceException(string.Format("{0} {1} timed out.", method, url), ex);
			}
			finally
			{
				request.Dispose();
			}

			if (StatusCode == HttpStatusCode.NotFound)
			{
				mCallback?.OnWarning(error.Message, error);
			}
			else
			{
				mCallback?.OnError(error.Message, error);
			}
			throw error;
		}
	}
}
