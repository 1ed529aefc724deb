/*
 * Turns two pipe-delimited tables held in code into database rows: the main heating systems and
 * the heating controls. FillSAP_HeatingSystems splits each system row into fields and writes one
 * SAP_HeatingSystems row for every fuel that the row's fuel letter maps to in dicHeatingFuels. It
 * also turns each letter of the flags field into a separate boolean. FillSAP_HeatingSystemControls
 * writes one SAP_HeatingSystemControls row per control and numbers the rows in array order.
 * CreateTables calls both methods inside its single fill transaction, systems before controls, and
 * only while the secondary heating table is still empty, so neither method checks for rows already
 * present.
 */
using System.Collections.Generic;
using DralaVio.Access.Entities;
using SQLite;

namespace DralaVio.Access
{
	public partial class DralaVioDatabase_FillTablesSAP
	{
		#region Main heating systems (SAP 2012 Tables 4a and 4b)
		/// <summary>
		/// The fuels a row of the heating systems table stands for. Bottled LPG, biogas and the
		/// bio-oils find the LPG, gas and oil rows through ChangeFuelToGasOrLPG.
		/// </summary>
		static readonly Dictionary<string, string[]> dicHeatingFuels = new Dictionary<string, string[]>
		{
			{ "G", new[] { "Gas", "LPG" } },
			{ "O", new[] { "Oil" } },
			{ "E", new[] { "Electricity" } },
			{ "S", new[] { "House coal", "Anthracite nuts", "Smokeless fuel", "Wood logs", "Dual fuel (mineral and wood)" } },
			{ "A", new[] { "Anthracite nuts", "Anthracite grains" } },
			{ "P", new[] { "Wood pellets" } },
			{ "C", new[] { "Wood pellets", "Wood chips" } },
			{ "K", new[] { "Gas", "LPG", "Oil", "Mineral oil or biodiesel", "Biodiesel from any biomass source", "Biodiesel from vegetable oil only", "B30D", "House coal",
				"Electricity", "Waste combustion", "Biomass", "Biogas (landfill or sewage gas)", "Waste heat from power stations", "Geothermal heat source" } },
		};

		/// <summary>
		/// One row per system: SAP code | fuels | heating type | heating description | control
		/// group (Table 4e) | heating category | winter efficiency | summer efficiency | flags |
		/// flue type | responsiveness. Flags: w wet system, g gas/oil boiler, e electric boiler,
		/// d solid fuel boiler, c condensing, k combi, a fan-assisted flue, f fan-assisted flue
		/// asked, u electric CPSU, r warm air, l has a flue; tariffs S standard, 7 7-hour,
		/// X 10-hour, E 18-hour, H 24-hour. A flue type of "Unknown" is asked of the assessor.
		/// Community scheme rows (fuels K) stand under their own heating source, as the main
		/// heating page names them, so a community system is found again when its page reopens.
		/// </summary>
		static readonly string[] arrHeatingSystems =
		{
			"101|G|Gas boilers post 1998|Regular non-condensing with automatic ignition|1|2|74|64|wglfS|Unknown|1",
			"102|G|Gas boilers post 1998|Regular condensing with automatic ignition|1|2|84|74|wglcaS|Unknown|1",
			"103|G|Gas boilers post 1998|Non-condensing combi with automatic ignition|1|2|74|65|wglkfS|Unknown|1",
			"104|G|Gas boilers post 1998|Condensing combi with automatic ignition|1|2|84|75|wglckaS|Unknown|1",
			"105|G|Gas boilers post 1998|Regular non-condensing with permanent pilot light|1|2|70|60|wglfS|Unknown|1",
			"106|G|Gas boilers post 1998|Non-condensing combi with permanent pilot light|1|2|70|61|wglkfS|Unknown|1",
			"108|G|Gas boilers pre 1998 with fan-assisted flue|Regular, low thermal capacity|1|2|73|63|wglaS|Unknown|1",
			"109|G|Gas boilers pre 1998 with fan-assisted flue|Regular, high or unknown thermal capacity|1|2|69|59|wglaS|Unknown|1",
			"110|G|Gas boilers pre 1998 with fan-assisted flue|Combi|1|2|71|62|wglkaS|Unknown|1",
			"111|G|Gas boilers pre 1998 with fan-assisted flue|Condensing combi|1|2|84|75|wglckaS|Unknown|1",
			"112|G|Gas boilers pre 1998 with fan-assisted flue|Regular, condensing|1|2|84|74|wglcaS|Unknown|1",
			"113|G|Gas boilers pre 1998 with balanced or open flue|Regular, wall mounted|1|2|66|56|wglS|Unknown|1",
			"114|G|Gas boilers pre 1998 with balanced or open flue|Regular, floor mounted, pre 1979|1|2|56|46|wglS|Unknown|1",
			"115|G|Gas boilers pre 1998 with balanced or open flue|Regular, floor mounted, 1979 to 1997|1|2|66|56|wglS|Unknown|1",
			"116|G|Gas boilers pre 1998 with balanced or open flue|Combi|1|2|66|57|wglkS|Unknown|1",
			"117|G|Gas boilers pre 1998 with balanced or open flue|Back boiler to radiators|1|2|66|56|wglS|Open|1",
			"120|G|Combined primary storage unit|With automatic ignition (non-condensing)|1|2|74|72|wglS|Unknown|1",
			"121|G|Combined primary storage unit|With automatic ignition (condensing)|1|2|83|81|wglcS|Unknown|1",
			"122|G|Combined primary storage unit|With permanent pilot (non-condensing)|1|2|70|68|wglS|Unknown|1",
			"123|G|Combined primary storage unit|With permanent pilot (condensing)|1|2|79|77|wglcS|Unknown|1",
			"133|G|Gas range cooker boilers|Single burner with permanent pilot|1|2|46|36|wglS|Unknown|1",
			"134|G|Gas range cooker boilers|Single burner with automatic ignition|1|2|50|40|wglS|Unknown|1",
			"135|G|Gas range cooker boilers|Twin burner with permanent pilot (non-condensing) pre 1998|1|2|60|50|wglS|Unknown|1",
			"136|G|Gas range cooker boilers|Twin burner with automatic ignition (non-condensing) pre 1998|1|2|65|55|wglS|Unknown|1",
			"137|G|Gas range cooker boilers|Twin burner with permanent pilot (non-condensing) 1998 or later|1|2|65|55|wglS|Unknown|1",
			"138|G|Gas range cooker boilers|Twin burner with automatic ignition (non-condensing) 1998 or later|1|2|70|60|wglS|Unknown|1",
			"107|G|Gas fired room heaters|Back boiler to radiators|1|2|66|56|wglS|Open|1",
			"601|G|Gas fired room heaters|Gas fire, open flue, pre-1980 (open fronted)|6|10|50|50|lS|Open|1",
			"602|G|Gas fired room heaters|Gas fire, open flue, pre-1980 (open fronted), with back boiler|6|10|50|50|lS|Open|1",
			"603|G|Gas fired room heaters|Gas fire, open flue, 1980 or later (open fronted), sealed to fireplace|6|10|63|63|lS|Open|1",
			"605|G|Gas fired room heaters|Flush fitting live fuel effect gas fire (open fronted), sealed to fireplace|6|10|40|40|lS|Open|1",
			"609|G|Gas fired room heaters|Gas fire or wall heater, balanced flue|6|10|58|58|lS|Balanced|1",
			"610|G|Gas fired room heaters|Gas fire, closed fronted, fan assisted|6|10|72|72|laS|Balanced|1",
			"611|G|Gas fired room heaters|Condensing gas fire|6|10|85|85|lcS|Balanced|1",
			"612|G|Gas fired room heaters|Decorative fuel effect gas fire, open to chimney|6|10|20|20|lS|Open|1",
			"501|G|Gas fired warm air, ducted|On/off control, pre 1998|5|9|70|70|rlS|Unknown|1",
			"502|G|Gas fired warm air, ducted|On/off control, 1998 or later|5|9|76|76|rlS|Unknown|1",
			"503|G|Gas fired warm air, ducted|Modulating control, pre 1998|5|9|72|72|rlS|Unknown|1",
			"504|G|Gas fired warm air, ducted|Modulating control, 1998 or later|5|9|78|78|rlS|Unknown|1",
			"505|G|Gas fired warm air, ducted|With flue heat recovery|5|9|85|85|rlS|Unknown|1",
			"506|G|Gas fired warm air, ducted|Condensing|5|9|81|81|rlcS|Unknown|1",
			"214|G|Heat pump|Gas-fired, ground or water source heat pump|2|4|120|120|wS||1",
			"215|G|Heat pump|Gas-fired, air source heat pump|2|4|110|110|wS||1",
			"124|O|Oil boilers|Standard oil boiler pre-1985|1|2|66|54|wglS|Unknown|1",
			"125|O|Oil boilers|Standard oil boiler 1985 to 1997|1|2|71|59|wglS|Unknown|1",
			"126|O|Oil boilers|Standard oil boiler, 1998 or later|1|2|80|68|wglS|Unknown|1",
			"127|O|Oil boilers|Condensing boiler|1|2|84|72|wglcS|Unknown|1",
			"128|O|Oil boilers|Combi boiler, pre-1998|1|2|71|62|wglkS|Unknown|1",
			"129|O|Oil boilers|Combi boiler, 1998 or later|1|2|77|68|wglkS|Unknown|1",
			"130|O|Oil boilers|Condensing combi boiler|1|2|82|73|wglckS|Unknown|1",
			"131|O|Oil room heaters|Oil room heater with boiler to radiators, pre 2000|1|2|66|54|wglS|Open|1",
			"132|O|Oil room heaters|Oil room heater with boiler to radiators, 2000 or later|1|2|71|59|wglS|Open|1",
			"621|O|Oil room heaters|Room heater, pre 2000|6|10|55|55|lS|Open|1",
			"623|O|Oil room heaters|Room heater, 2000 or later|6|10|60|60|lS|Open|1",
			"139|O|Oil range cooker boilers|Single burner boiler|1|2|61|51|wglS|Open|1",
			"140|O|Oil range cooker boilers|Twin burner boiler (non-condensing) pre 1998|1|2|68|58|wglS|Open|1",
			"141|O|Oil range cooker boilers|Twin burner boiler (non-condensing) 1998 or later|1|2|71|61|wglS|Open|1",
			"511|O|Oil fired warm air|Ducted output, on/off control|5|9|70|70|rlS|Unknown|1",
			"512|O|Oil fired warm air|Ducted output, modulating control|5|9|72|72|rlS|Unknown|1",
			"513|O|Oil fired warm air|Stub duct system|5|9|70|70|rlS|Unknown|1",
			"151|S|Solid fuel boilers|Manual feed independent boiler in heated space|1|2|65|65|wdS||1",
			"152|S|Solid fuel boilers|Manual feed independent boiler in unheated space|1|2|60|60|wdS||1",
			"153|A|Solid fuel boilers|Auto (gravity) feed independent boiler in heated space|1|2|70|70|wdS||1",
			"154|A|Solid fuel boilers|Auto (gravity) feed independent boiler in unheated space|1|2|65|65|wdS||1",
			"155|C|Solid fuel boilers|Wood chip/pellet independent boiler|1|2|65|65|wdS||1",
			"156|S|Solid fuel boilers|Open fire with back boiler to radiators|1|2|55|55|wdS||0.75",
			"158|S|Solid fuel boilers|Closed room heater with boiler to radiators|1|2|65|65|wdS||0.75",
			"159|P|Solid fuel boilers|Stove (pellet fired) with boiler to radiators|1|2|65|65|wdS||0.75",
			"160|S|Solid fuel boilers|Range cooker boiler (integral oven and boiler)|1|2|50|50|wdS||0.75",
			"161|S|Solid fuel boilers|Range cooker boiler (independent oven and boiler)|1|2|60|60|wdS||0.75",
			"631|S|Solid fuel room heaters|Open fire in grate|6|10|37|37|S||0.5",
			"632|S|Solid fuel room heaters|Open fire with back boiler (no radiators)|6|10|50|50|S||0.5",
			"633|S|Solid fuel room heaters|Closed room heater|6|10|65|65|S||0.5",
			"634|S|Solid fuel room heaters|Closed room heater with back boiler (no radiators)|6|10|65|65|S||0.5",
			"635|P|Solid fuel room heaters|Stove (pellet fired)|6|10|65|65|S||0.5",
			"636|P|Solid fuel room heaters|Stove (pellet fired) with back boiler (no radiators)|6|10|65|65|S||0.5",
			"191|E|Electric boilers|Direct-acting electric boiler|1|2|100|100|weS7X||1",
			"192|E|Electric boilers|Electric CPSU|1|2|100|100|weuS7X||1",
			"193|E|Electric boilers|Dry core boiler, heated space|1|2|100|100|we7||0.75",
			"194|E|Electric boilers|Dry core boiler, unheated space|1|2|85|85|we7||0.75",
			"195|E|Electric boilers|Water storage boiler, heated space|1|2|100|100|we7||0.75",
			"196|E|Electric boilers|Water storage boiler, unheated space|1|2|85|85|we7||0.75",
			"211|E|Heat pump|Electric, ground source heat pump|2|4|230|230|wS7X||1",
			"212|E|Heat pump|Electric, water source heat pump|2|4|230|230|wS7X||1",
			"213|E|Heat pump|Electric, air source heat pump|2|4|170|170|wS7X||1",
			"521|E|Heat pump with warm air distribution|Electric, ground source heat pump|5|5|320|320|rS7X||1",
			"523|E|Heat pump with warm air distribution|Electric, air source heat pump|5|5|250|250|rS7X||1",
			"401|E|Storage heaters, off-peak|Old (large volume) storage heaters|4|7|100|100|7XH||0",
			"402|E|Storage heaters, off-peak|Slimline storage heaters|4|7|100|100|7XH||0.2",
			"403|E|Storage heaters, off-peak|Convector storage heaters|4|7|100|100|7XH||0.2",
			"404|E|Storage heaters, off-peak|Fan storage heaters|4|7|100|100|7XH||0.4",
			"405|E|Storage heaters, off-peak|Slimline storage heaters with Celect-type control|4|7|100|100|7XH||0.4",
			"406|E|Storage heaters, off-peak|Convector storage heaters with Celect-type control|4|7|100|100|7XH||0.4",
			"407|E|Storage heaters, off-peak|Fan storage heaters with Celect-type control|4|7|100|100|7XH||0.6",
			"408|E|Storage heaters, off-peak|Integrated storage plus direct acting heater|4|7|100|100|7X||0.6",
			"409|E|Storage heaters, off-peak|High heat retention storage heaters|4|7|100|100|7XH||0.8",
			"421|E|Electric underfloor heating, off-peak|In concrete slab|4|8|100|100|7XH||0",
			"422|E|Electric underfloor heating, off-peak|Integrated (storage + direct-acting)|4|8|100|100|7X||0.25",
			"424|E|Electric underfloor heating, standard or off-peak|In screed above insulation|7|8|100|100|S7X||0.75",
			"425|E|Electric underfloor heating, standard or off-peak|In timber floor or immediately below floor covering|7|8|100|100|S7X||1",
			"515|E|Electric warm air system|Electricaire system|4|9|100|100|r7XH||0.75",
			"691|E|Electric room heaters|Panel, convector or radiant heaters|6|10|100|100|S7X||1",
			"692|E|Electric room heaters|Water or oil filled radiators|6|10|100|100|S7X||1",
			"693|E|Electric room heaters|Fan heaters|6|10|100|100|S7X||1",
			"694|E|Electric room heaters|Portable electric heaters|6|10|100|100|S7X||1",
			"701|E|Other space heating systems|Electric ceiling heating|7|11|100|100|S7X||1",
			"301|K|Community scheme - boilers|Community heating boilers|3|6|80|80|||1",
			"302|K|Community scheme - CHP|Community heating boilers|3|6|80|80|||1",
			"304|K|Community scheme - heat pump|Community heating boilers|3|6|300|300|||1",
		};

		/// <summary>
		/// Fill the main heating systems of SAP 2012 Tables 4a and 4b into SAP_HeatingSystems, one
		/// row per system and fuel.
		/// </summary>
		public static void FillSAP_HeatingSystems(ref SQLiteConnection db)
		{
			// Running row key shared by every fuel of every system. It is local, so it restarts at
			// 1 on each call, and it is pre-incremented at each insert, so keys rise by one per
			// system and fuel pair while HeatingCode repeats across one system's fuels. Row 101
			// (fuel letter G) gives keys 1 (Gas) and 2 (LPG), and row 102 then gives keys 3 and 4.
			int intCode = 0;

			// Rows are inserted in array order, which groups systems by heating type rather than
			// by SAP code, so 107 is written after 138. No SAP code appears twice in the array, so
			// HeatingCode together with the fuel identifies one row.
			foreach (string strRow in arrHeatingSystems)
			{
				// Every row needs eleven fields; a row with a field missing at the end would make
				// the arrField[10] access below throw. Empty fields still count, because Split
				// keeps empty entries: "214|G|Heat pump|...|wS||1" splits into eleven fields with
				// an empty flue type at index 9, and the community rows also have an empty flags
				// field at index 8.
				string[] arrField = strRow.Split('|');
				// Each flag is tested with a case-sensitive Contains, so lowercase e (electric
				// boiler) and uppercase E (18-hour tariff) stay apart. The flags "weS7X" of row
				// 191 set WetSystem, ElectricBoiler, TariffStandard, Tariff7 and Tariff10, but not
				// Tariff18. An empty flags field, as on the community rows, leaves every flag
				// false.
				string strFlags = arrField[8];

				// The dictionary indexer throws KeyNotFoundException for a fuel letter that has no
				// entry; every letter used in the array (G, O, E, S, A, P, C, K) has one. One row
				// fans out into as many inserts as its letter has fuels: two for G, five for S and
				// fourteen for each community row.
				foreach (string strFuel in dicHeatingFuels[arrField[1]])
				{
					// Field positions follow the layout in the arrHeatingSystems summary. Only
					// community rows (K) keep their heating type as PrimaryHeatingType; every
					// other row gets the fixed text "Individual heating system". EfficiencyWater
					// comes from the summer field, so row 101 gets winter 74, summer 64 and water
					// 64. Combi and AutoCombi both come from the k flag, and EmitterType from the
					// w flag. An empty flue type becomes "Not Applicable", as on the heat pump,
					// solid fuel and electric rows. Responsiveness is parsed with the invariant
					// culture, so "0.75" reads the same on any device number format.
					db.Insert(new EntitySAP_HeatingSystems
					{
						Code = ++intCode, HeatingCode = int.Parse(arrField[0]), PrimaryHeatingType = arrField[1] == "K" ? arrField[2] : "Individual heating system",
						PrimaryHeatingFuel = strFuel, PrimaryHeatingFuelRDSAP = strFuel, BoilerType = arrField[2], BoilerOptions = arrField[3],
						Group = int.Parse(arrField[4]), HeatingCategory = int.Parse(arrField[5]),
						EfficiencyWinter = int.Parse(arrField[6]), EfficiencySummer = int.Parse(arrField[7]), EfficiencyWater = int.Parse(arrField[7]),
						WetSystem = strFlags.Contains("w"), GasOilBoiler = strFlags.Contains("g"), ElectricBoiler = strFlags.Contains("e"),
						SolidFuelBoiler = strFlags.Contains("d"), Condensing = strFlags.Contains("c"), Combi = strFlags.Contains("k"), AutoCombi = strFlags.Contains("k"),
						AutoFanAssisted = strFlags.Contains("a"), FanAssisted = strFlags.Contains("f"), ElectricCPSU = strFlags.Contains("u"),
						WarmAir = strFlags.Contains("r"), Flue = strFlags.Contains("l"), EmitterType = strFlags.Contains("w"),
						TariffStandard = strFlags.Contains("S"), Tariff7 = strFlags.Contains("7"), Tariff10 = strFlags.Contains("X"),
						Tariff18 = strFlags.Contains("E"), Tariff24 = strFlags.Contains("H"),
						FlueType = arrField[9] == "" ? "Not Applicable" : arrField[9], Responsiveness = double.Parse(arrField[10], System.Globalization.CultureInfo.InvariantCulture),
						ExcludeRDSAP = false
					});
				}
			}
		}
		#endregion

		#region Heating controls (SAP 2012 Table 4e)
		/// <summary>
		/// One row per control: SAP code | control group | control type | control type number
		/// (1 to 3) | temperature adjustment. Groups: 1 boilers with radiators or underfloor
		/// heating, 2 heat pumps with radiators or underfloor heating, 3 community heating,
		/// 4 electric storage systems, 5 warm air systems, 6 room heaters, 7 other systems. Time
		/// and temperature zone control of the product database is 2112 (boilers) and 2208
		/// (heat pumps).
		/// </summary>
		static readonly string[] arrHeatingSystemControls =
		{
			"2101|1|No time or thermostatic control of room temperature|1|0.6",
			"2102|1|Programmer, no room thermostat|1|0.6",
			"2103|1|Room thermostat only|1|0",
			"2104|1|Programmer and room thermostat|1|0",
			"2105|1|Programmer and at least two room thermostats|2|0",
			"2106|1|Programmer, room thermostat and TRVs|2|0",
			"2111|1|TRVs and bypass|2|0",
			"2107|1|Programmer, TRVs and bypass|2|0",
			"2108|1|Programmer, TRVs and flow switch|2|0",
			"2109|1|Programmer, TRVs and boiler energy manager|2|0",
			"2110|1|Time and temperature zone control by suitable arrangement of plumbing and electrical services|3|0",
			"2112|1|Time and Temperature Zone Control|3|0",
			"2201|2|No time or thermostatic control of room temperature|1|0.3",
			"2202|2|Programmer, no room thermostat|1|0.3",
			"2203|2|Room thermostat only|1|0",
			"2204|2|Programmer and room thermostat|1|0",
			"2205|2|Programmer and at least two room thermostats|2|0",
			"2206|2|Programmer, TRVs and bypass|2|0",
			"2207|2|Programmer, room thermostat and TRVs|2|0",
			"2208|2|Time and Temperature Zone Control|3|0",
			"2301|3|Flat rate charging, no thermostatic control of room temperature|1|0.3",
			"2302|3|Flat rate charging, programmer, no room thermostat|1|0.3",
			"2303|3|Flat rate charging, room thermostat only|1|0",
			"2304|3|Flat rate charging, programmer and room thermostat|1|0",
			"2307|3|Flat rate charging, TRVs|2|0",
			"2305|3|Flat rate charging, programmer and TRVs|2|0",
			"2308|3|Charging system linked to use of community heating, room thermostat only|2|0",
			"2309|3|Charging system linked to use of community heating, programmer and room thermostat|2|0",
			"2310|3|Charging system linked to use of community heating, programmer and TRVs|3|0",
			"2401|4|Manual charge control|3|0.7",
			"2402|4|Automatic charge control|3|0.4",
			"2403|4|Celect-type controls|3|0.4",
			"2404|4|Controls for high heat retention storage heaters|3|0.4",
			"2501|5|No time or thermostatic control of room temperature|1|0.3",
			"2502|5|Programmer, no room thermostat|1|0.3",
			"2503|5|Room thermostat only|1|0",
			"2504|5|Programmer and room thermostat|1|0",
			"2505|5|Programmer and at least two room thermostats|2|0",
			"2506|5|Time and temperature zone control|3|0",
			"2601|6|No thermostatic control of room temperature|2|0.3",
			"2602|6|Appliance thermostats|3|0",
			"2603|6|Programmer and appliance thermostats|3|0",
			"2604|6|Room thermostats only|3|0",
			"2605|6|Programmer and room thermostats|3|0",
			"2701|7|No time or thermostatic control of room temperature|1|0.3",
			"2702|7|Temperature zone control|2|0",
			"2703|7|Time and temperature zone control|3|0",
		};

		/// <summary>
		/// Fill the heating controls of SAP 2012 Table 4e into SAP_HeatingSystemControls, in the
		/// order the control type menu shows them.
		/// </summary>
		public static void FillSAP_HeatingSystemControls(ref SQLiteConnection db)
		{
			// Menu position counter, pre-incremented so the first control gets order 1. It follows
			// the array order, not the SAP code, and restarts at 0 on each call.
			int intOrder = 0;

			// The array is in menu order, which differs from code order in places. 2111 comes
			// before 2107 and so gets order 7; 2307 likewise comes before 2305.
			foreach (string strRow in arrHeatingSystemControls)
			{
				// Each row has five fields: code, group, control type text, control type number
				// and temperature adjustment. The control texts contain commas but no pipe, so
				// splitting on the pipe keeps each text whole.
				string[] arrField = strRow.Split('|');
				// The SAP code serves as both Code and HeatingCode, so each control's key is its
				// own SAP code. Every code in the array is distinct.
				int intHeatingCode = int.Parse(arrField[0]);

				// Compliant and CompliantElectric are both true only when the control type number
				// is 2 or more. 2104 (programmer and room thermostat, type 1) is not compliant;
				// 2106 (adds TRVs, type 2) is. TemperatureAdjustment is parsed with the invariant
				// culture, so 2401 gets 0.7 whatever the locale. Exclude and ExcludeRDSAP start
				// false for every control.
				db.Insert(new EntitySAP_HeatingSystemControls
				{
					Code = intHeatingCode, HeatingCode = intHeatingCode, ControlOrder = ++intOrder, Group = int.Parse(arrField[1]),
					ControlType = arrField[2], ControlNumber = int.Parse(arrField[3]),
					TemperatureAdjustment = double.Parse(arrField[4], System.Globalization.CultureInfo.InvariantCulture),
					Compliant = int.Parse(arrField[3]) >= 2, CompliantElectric = int.Parse(arrField[3]) >= 2, Exclude = false, ExcludeRDSAP = false
				});
			}
		}
		#endregion
	}
}
