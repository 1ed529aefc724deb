/*
 * Builds a brief and a detailed HTML summary of one RdSAP data input record, all inside the
 * constructor, and keeps each as a markup string with an estimated height for callers to read
 * back. The constructor first works out a few values (total floor area, roof room count, community
 * network names). It then writes the brief report through the _Short helpers and the detailed
 * report through the unsuffixed helpers. Each helper appends one table row to its report's string
 * and adds a fixed amount to that report's height. Both reports start from the same CSS header,
 * and the print-size getters rewrite point sizes in a copy of the stored markup.
 */
using DralaVio.Access.Entities;
using DralaVio.Core.Modules;
using static DralaVio.Core.User;
using static DralaVio.Common.UserInterface;

namespace DralaVio.Pages
{
	public class DataSummary_RdSAP_994
	{
		// Variables
		private string strHTML_Header = "";
		/// <summary>
		/// Markup buffers for the detailed and brief reports, plus the shared header they both
		/// start from. Each report buffer is assigned the header by its Document_Start method and
		/// only appended to after that. Anything written to a buffer before its Document_Start call
		/// is therefore discarded.
		/// </summary>
		private string strHTML_Long = "";
		private string strHTML_Short = "";

		// Constant - General
		private const int intNoOfCols = 6;
		/// <summary>
		/// Two columns for the brief table: a label cell and a value cell. intNoOfCols above is the
		/// six-column span of full-width rows in the detailed table. Table_CreateRow2 relies on
		/// that six: it pairs one label cell with a hard-coded colspan of five so each row fills
		/// the table exactly.
		/// </summary>
		private const int intNoOfCols_Short = 2;
		private const int intColSpacing = 30;

		// Constant - HTML Normal Table Settings
		private const int intHTMLTable_Col1 = 300;
		/// <summary>
		/// Pixel widths written into the width attribute of detailed-table cells: 300 for the label
		/// column, four 100-pixel data columns and a 200-pixel last column, 900 in all. The table
		/// itself is written with width 100%, so the browser may stretch or shrink these to fit.
		/// </summary>
		private const int intHTMLTable_Col2 = 100;
		private const int intHTMLTable_Col3 = 100;
		private const int intHTMLTable_Col4 = 100;
		private const int intHTMLTable_Col5 = 100;
		private const int intHTMLTable_Col6 = 200;

		// Constant - HTML Short Table Settings
		private const int intHTMLTable_Col1_Short = 300;
		/// <summary>
		/// Brief table cell widths: 300 pixels for the label and 720 for the value, 1020 in all.
		/// They are only written by Table_CreateRow2_Short.
		/// </summary>
		private const int intHTMLTable_Col2_Short = 720;

		// Constant - Font Sizes and Margins
		private const double dblPixelsPerPoint = 2.00;

		/// <summary>
		/// The font sizes serve two purposes. Document_CreateHeader writes them into the CSS after
		/// "font-size: ", and ChangeFontToPrintSize later searches for that exact text. A size
		/// string changed here changes both places together. A size written into the CSS any other
		/// way would not be found by the print conversion.
		/// </summary>
		private const string strFontName = "arial";
		private const string strFontSizeTitle1 = "16pt";
		private const string strFontSizeTitle2 = "14pt";
		private const string strFontSizeHeader1 = "14pt";
		private const string strFontSizeHeader2 = "12pt";
		private const string strFontSizeHeader3 = "12pt";
		private const string strFontSizeNormal = "12pt";

		/// <summary>
		/// Estimated text line heights for each row style, in the same units as the reported
		/// heights. Each is added to the matching margin below to give the amount one row of that
		/// style contributes.
		/// </summary>
		private const double dblFontHeightTitle1 = 32.00;
		private const double dblFontHeightTitle2 = 28.00;
		private const double dblFontHeightHeader1 = 28.00;
		private const double dblFontHeightHeader2 = 24.00;
		private const double dblFontHeightHeader3 = 24.00;
		private const double dblFontHeightNormal = 24.00;
		private const double dblHeightSeparator = 6.00;

		/// <summary>
		/// These margins mirror the px values hard-coded in the CSS. They are: t1 margin-bottom 10,
		/// t2 margin-bottom 20, h1 margin-bottom 3, h2 margin-top 7 and h3 margin-top 2. Normal
		/// text has no margin. Keeping the two in step keeps the height estimate close to the
		/// rendered layout.
		/// </summary>
		private const double dblMarginHeightTitle1 = 10.00;
		private const double dblMarginHeightTitle2 = 20.00;
		private const double dblMarginHeightHeader1 = 3.00;
		private const double dblMarginHeightHeader2 = 7.00;
		private const double dblMarginHeightHeader3 = 2.00;
		private const double dblMarginHeightNormal = 0.00;

		/// <summary>
		/// Print sizes step each screen size down by 2pt: 16 becomes 14, 14 becomes 12 and 12
		/// becomes 10. ChangeFontToPrintSize pairs each screen constant with the print constant of
		/// the same role.
		/// </summary>
		private const string strFontSizeTitle1_Print = "14pt";
		private const string strFontSizeTitle2_Print = "12pt";
		private const string strFontSizeHeader1_Print = "12pt";
		private const string strFontSizeHeader2_Print = "10pt";
		private const string strFontSizeHeader3_Print = "10pt";
		private const string strFontSizeNormal_Print = "10pt";

		/// <summary>
		/// Per-row height increments, each a font height plus its margin: Title1 42, Title2 48,
		/// Header1 31, Header2 31, Header3 26 and Normal 24. dblHeightSeparator, 6, is used on its
		/// own for horizontal rules in the detailed report.
		/// </summary>
		private const double dblHeightTitle1 = dblFontHeightTitle1 + dblMarginHeightTitle1;
		private const double dblHeightTitle2 = dblFontHeightTitle2 + dblMarginHeightTitle2;
		private const double dblHeightHeader1 = dblFontHeightHeader1 + dblMarginHeightHeader1;
		private const double dblHeightHeader2 = dblFontHeightHeader2 + dblMarginHeightHeader2;
		private const double dblHeightHeader3 = dblFontHeightHeader3 + dblMarginHeightHeader3;
		private const double dblHeightNormal = dblFontHeightNormal + dblMarginHeightNormal;

		/// <summary>
		/// Raw markup appended after the draught-proofing value in the brief report. It is inserted
		/// unencoded into the value cell and renders as a line break there.
		/// </summary>
		private const string strLineBreak = "<br />";

		// Class-Level Variables
		double dblHeight = 0.00;
		/// <summary>
		/// Running height estimates for the detailed and brief reports. Both start at zero and only
		/// the Table_ helpers increase them, so the values describe the single build done by the
		/// constructor. Building a new object is the only way to get fresh totals.
		/// </summary>
		double dblHeight_Short = 0.00;
		/// <summary>
		/// References to the caller's three entity objects, stored at the start of the constructor.
		/// Later code reads some values through these fields and some through the constructor
		/// parameters of the same names; both point to the same objects.
		/// </summary>
		EntityRdSAPData_994_1 objEntity1;
		EntityRdSAPData_994_2 objEntity2;
		EntityRdSAPData_994_3 objEntity3;

		/// <summary>
		/// Returns a copy of the markup with each "font-size: &lt;screen size&gt;" text replaced by
		/// its print size; the stored report string is not changed. The 12pt pass runs first, then
		/// 14pt, then 16pt. In the reverse order, 16pt would become 14pt, then 12pt, then 10pt, so
		/// every size would end at 10pt. Three constants share 12pt and two share 14pt, so only the
		/// first Replace in each group finds anything. Any occurrence of the search text, including
		/// one inside data values, is replaced.
		/// </summary>
		private string ChangeFontToPrintSize(string strHTML)
		{
			// 12pt -> 10pt
			strHTML = strHTML.Replace("font-size: " + DataSummary_RdSAP_994.strFontSizeHeader3, "font-size: " + DataSummary_RdSAP_994.strFontSizeHeader3_Print);
			strHTML = strHTML.Replace("font-size: " + DataSummary_RdSAP_994.strFontSizeHeader2, "font-size: " + DataSummary_RdSAP_994.strFontSizeHeader2_Print);
			strHTML = strHTML.Replace("font-size: " + DataSummary_RdSAP_994.strFontSizeNormal, "font-size: " + DataSummary_RdSAP_994.strFontSizeNormal_Print);

			// 14pt -> 12pt
			strHTML = strHTML.Replace("font-size: " + DataSummary_RdSAP_994.strFontSizeHeader1, "font-size: " + DataSummary_RdSAP_994.strFontSizeHeader1_Print);
			strHTML = strHTML.Replace("font-size: " + DataSummary_RdSAP_994.strFontSizeTitle2, "font-size: " + DataSummary_RdSAP_994.strFontSizeTitle2_Print);

			// 16pt -> 14pt
			strHTML = strHTML.Replace("font-size: " + DataSummary_RdSAP_994.strFontSizeTitle1, "font-size: " + DataSummary_RdSAP_994.strFontSizeTitle1_Print);

			return strHTML;
		}

		/// <summary>
		/// Detailed report markup exactly as the constructor built it, at screen font sizes.
		/// </summary>
		public string GetContent_Long()
		{
			return strHTML_Long;
		}

		/// <summary>
		/// Detailed report markup at print sizes. The conversion runs on every call because the
		/// stored string keeps the screen sizes.
		/// </summary>
		public string GetContent_Long_PrintSize()
		{
			return this.ChangeFontToPrintSize(strHTML_Long);
		}

		/// <summary>
		/// Estimated height of the detailed report: the sum of the increments added by every
		/// detailed Table_ helper the constructor called. For example, a title (42), a subtitle
		/// (48), a rule (6) and one plain row (24) give 120.
		/// </summary>
		public double GetHeight_Long()
		{
			return dblHeight;
		}

		/// <summary>
		/// Returns a fixed 675 for the detailed report. It is not derived from the column width
		/// constants, which add up to 900.
		/// </summary>
		public double GetWidth_Long()
		{
			return 675.00;
		}

		/// <summary>
		/// Brief report markup exactly as built, at screen font sizes.
		/// </summary>
		public string GetContent_Short()
		{
			return strHTML_Short;
		}

		/// <summary>
		/// Brief report markup with point sizes reduced for printing, recomputed on every call.
		/// </summary>
		public string GetContent_Short_PrintSize()
		{
			return this.ChangeFontToPrintSize(strHTML_Short);
		}

		/// <summary>
		/// Estimated height of the brief report. It is accumulated in dblHeight_Short, separately
		/// from the detailed total, so neither report's rows affect the other's height.
		/// </summary>
		public double GetHeight_Short()
		{
			return dblHeight_Short;
		}

		/// <summary>
		/// Returns the same fixed 675 as the detailed width. It is not derived from the brief
		/// column widths of 300 and 720.
		/// </summary>
		public double GetWidth_Short()
		{
			return 675.00;
		}

		// Constructor
		public DataSummary_RdSAP_994(ref EntityRdSAPData_994_1 objEntity1, ref EntityRdSAPData_994_2 objEntity2, ref EntityRdSAPData_994_3 objEntity3)
		{
			// Variables

			EntityPCDF_Version objPCDFVersion = Module_RdSAP_994.Find_PCDFVersion();
			// The constructor builds both reports completely, so every getter has its final value
			// once it returns. It reads the three ref parameters and stores their references, but
			// never assigns to the parameters. The product database and external definitions
			// versions are looked up first. They are used only near the end of the detailed
			// report, where both must be non-null for their rows to appear.
			EntityED_Version objEDVersion = Module_RdSAP_994.Find_EDVersion();
			string strPCDFText, strEDText;
			string strDataValidated;

			// Display values computed once and reused by both reports: the previous EPC reason
			// text, whether main heating source 1 is a community heat network, and the network
			// names for the space-heating code and the hot-water-only code. bCommunityHeatNetwork
			// steers branches in both reports, so the brief and detailed outputs always agree
			// about it.
			string strPreviousEPCreasonText = Module_RdSAP_994.Find_PreviousEPC_Reason_Text(objEntity1.PreviousEPC_Reason);
			bool bCommunityHeatNetwork = RdSAP_994.IsCommunityHeatNetwork(objEntity3.PrimaryHeatingType1);
			string strCommunityHeatingNetworkName = Module_RdSAP_994.Find_CommunityHeatNetworkName(objEntity3.CommunityHeatNetworkCode);
			string strCommunityHeatingNetworkName_DHWOnly = Module_RdSAP_994.Find_CommunityHeatNetworkName(objEntity3.DHWonlyCommunityHeatNetworkCode);

			// Both start at zero. The roof room count and the total floor area are computed below
			// and appear only in the brief report.
			int intNoOfRoofRooms = 0;
			double dblTotalFloorArea = 0.00;

			// Logged-In User Information
			string strLifespanUserName = LoggedInUser.Username;
			// Assessor identity is read once from the logged-in user. The same four values close
			// both the brief and the detailed report.
			string strOrganisationName = LoggedInUser.CompanyName;
			string strFirstName = LoggedInUser.Forename;
			string strLastName = LoggedInUser.Surname;

			// Assign Variables
			this.objEntity1 = objEntity1;
			// Stored before either report is built because later sections read the entities
			// through these fields. The heating and water sections use this.objEntity3 while
			// earlier sections use the parameters; both refer to the same objects.
			this.objEntity2 = objEntity2;
			this.objEntity3 = objEntity3;

			#region Report (Short/Brief)

			// The brief report is built first. Document_Start_Short must come before
			// Table_Start_Short because it assigns the header to strHTML_Short instead of
			// appending to it.
			this.Document_Start_Short();

			this.Table_Start_Short();

			// Adds the main property's eight storey areas and its roof room area, without checking
			// NoOfStoreys. Any value stored for a storey above the storey count is therefore still
			// counted. Extension areas are not included. Example: ground 50, first 48, roof 20 and
			// the rest 0 give 118. The result is printed with the default double ToString.
			dblTotalFloorArea = this.objEntity3.GroundFloorArea + this.objEntity3.FirstFloorArea +
					  this.objEntity3.SecondFloorArea + this.objEntity3.ThirdFloorArea +
					  this.objEntity3.FourthFloorArea + this.objEntity3.FifthFloorArea +
					  this.objEntity3.SixthFloorArea + this.objEntity3.SeventhFloorArea +
					  this.objEntity3.RoofFloorArea;

			// Roof Rooms

			if (objEntity1.AgeBandRoof != "Not Applicable")
			{
				// Each of the five roof age bands (main property and four extensions) that is not
				// "Not Applicable" counts as one roof room, so the count runs from 0 to 5.
				// Example: the main roof and extension 2 set, the rest "Not Applicable", gives 2.
				// A count of 0 leaves the roof room row out of the brief report.
				intNoOfRoofRooms = intNoOfRoofRooms + 1;
			}
			if (objEntity1.AgeBandRoofExtension != "Not Applicable")
			{
				intNoOfRoofRooms = intNoOfRoofRooms + 1;
			}
			if (objEntity1.AgeBandRoofExtension2 != "Not Applicable")
			{
				intNoOfRoofRooms = intNoOfRoofRooms + 1;
			}
			if (objEntity1.AgeBandRoofExtension3 != "Not Applicable")
			{
				intNoOfRoofRooms = intNoOfRoofRooms + 1;
			}
			if (objEntity1.AgeBandRoofExtension4 != "Not Applicable")
			{
				intNoOfRoofRooms = intNoOfRoofRooms + 1;
			}

			// Title rows add 42 and 48 to the brief height.
			Table_CreateTitle1_Short("DralaVio (for Housing) - Energy Assessment");
			Table_CreateTitle2_Short("RdSAP 2012 (Worksheet 9.94) - Data Input Summary (Brief)");
			Table_CreateHorizontalLine2_Short();

			Table_CreateHeader1_Short("Address Details");
			// SelectedAddress and LoggedInUser are reached through the static usings. The address
			// rows therefore show whichever property is currently selected, not a value held in
			// the entities.
			Table_CreateRow2_Short("UPRN", SelectedAddress.UPRN);
			Table_CreateRow2_Short("Property Address", SelectedAddress.FormattedAddress);
			Table_CreateRow2_Short("Country and Region", objEntity1.Region + ", " + objEntity1.Region2);
			Table_CreateRow2_Short("Purpose of Analysis", objEntity1.AnalysisType);
			// The true, false flags budget one extra 24-unit line for this long label, so the row
			// counts as 48. The EPC-exists row follows only when the check was recorded as done.
			Table_CreateRow2_Short("I have Checked for the Existence of an EPC", General.BooleanToYesNo(objEntity1.PreviousEPC_Checked), true, false);
			if (objEntity1.PreviousEPC_Checked == true)
			{
				Table_CreateRow2_Short("Does an EPC Already Exist", General.BooleanToYesNo(objEntity1.PreviousEPC_Exists));
			}
			Table_CreateHorizontalLine2_Short();
			Table_CreateHeader1_Short("General Information");
			// Dwelling type joins the two type fields with a comma, and country and region above
			// are joined the same way.
			Table_CreateRow2_Short("Dwelling Type", objEntity1.DwellingType1 + ", " + objEntity1.DwellingType2);
			Table_CreateRow2_Short("Age Band (Main Property)", objEntity1.AgeBandMain);
			// The third argument true reserves one extra line in the height estimate for a
			// wrapping label, so the row counts as 48 instead of 24.
			Table_CreateRow2_Short("Number of Floors (Main Property)", objEntity1.NoOfStoreys.ToString(), true);
			Table_CreateRow2_Short("Total Floor Area (Main Property)", dblTotalFloorArea.ToString(), true);
			Table_CreateRow2_Short("Number of Habitable Rooms", objEntity1.NoOfRooms.ToString());
			Table_CreateRow2_Short("Ventilation Type", objEntity1.VentilationType);
			// The conservatory and cooling rows are written only for a positive answer. When the
			// row is missing, the dwelling has no conservatory or no space cooling; no "No" row is
			// written for either.
			if (objEntity1.ConservatoryType != "No Conservatory")
			{
				Table_CreateRow2_Short("Conservatory Present", "Yes");
			}
			Table_CreateRow2_Short("Number of Fixed Lighting Outlets", objEntity1.NoOfLights.ToString(), true);
			if (objEntity1.FixedAirConditioningPresent == true)
			{
				Table_CreateRow2_Short("Space Cooling System Present", "Yes");
			}
			// Uses the roof room count worked out from the roof age bands above.
			if (intNoOfRoofRooms > 0)
			{
				Table_CreateRow2_Short("Number of Roof Rooms", intNoOfRoofRooms.ToString());
			}
			Table_CreateHorizontalLine2_Short();
			// The extension count has its own separator inside the condition, so the whole block,
			// rule included, disappears when there are no extensions.
			if (objEntity1.NoOfExtensions > 0)
			{
				Table_CreateRow2_Short("Number of Extensions", objEntity1.NoOfExtensions.ToString());
				Table_CreateHorizontalLine2_Short();
			}
			Table_CreateHeader1_Short("Building Construction (Main Property)");
			Table_CreateRow2_Short("Wall Construction", objEntity1.WallConstructionMain);
			Table_CreateRow2_Short("Wall Insulation Type", objEntity1.WallInsulationMain);
			// Optional rows throughout both reports are left out when their field holds the
			// literal text "Not Applicable". That exact string works as the empty value for these
			// string fields; null or any other text would still be printed.
			if (objEntity1.WallInsulationThicknessMain != "Not Applicable")
			{
				Table_CreateRow2_Short("Wall Insulation Thickness", objEntity1.WallInsulationThicknessMain);
			}
			Table_CreateHorizontalLine2_Short();
			Table_CreateRow2_Short("Roof Construction", objEntity2.RoofConstructionMain);
			if (objEntity2.RoofInsulationTypeMain != "Not Applicable")
			{
				Table_CreateRow2_Short("Roof Insulation Type", objEntity2.RoofInsulationTypeMain);
			}
			if (objEntity2.RoofInsulationThicknessMain != "Not Applicable")
			{
				Table_CreateRow2_Short("Roof Insulation Thickness", objEntity2.RoofInsulationThicknessMain);
			}
			Table_CreateHorizontalLine2_Short();
			Table_CreateRow2_Short("Floor Type", objEntity2.GroundFloorType);
			if (objEntity2.GroundFloorConstruction != "Not Applicable")
			{
				Table_CreateRow2_Short("Floor Construction", objEntity2.GroundFloorConstruction);
			}
			if (objEntity2.GroundFloorInsulation != "Not Applicable")
			{
				Table_CreateRow2_Short("Floor Insulation", objEntity2.GroundFloorInsulation);
			}
			Table_CreateHorizontalLine2_Short();
			Table_CreateHeader1_Short("Windows, Doors and Draught Proofing");
			// The glazing summary picks one of three texts. "Measured Windows" is used when the
			// window area is marked much less or much greater than typical, or the multiple
			// glazing flag is set; this is the same test the detailed report uses to choose its
			// measured window table. Otherwise the multiple glazing type is shown when the
			// double-glazed percentage is above zero, and "Single" when it is zero or below.
			if (objEntity2.WindowAreaMain == "Much Less than Typical" || objEntity2.WindowAreaMain == "Much Greater than Typical" || objEntity2.DoubleGlazingMultipleMain == true)
			{
				Table_CreateRow2_Short("Glazing Type", "Measured Windows");
			}
			else if (objEntity2.DoubleGlazingPercentageMain > 0.00)
			{
				Table_CreateRow2_Short("Glazing Type", objEntity2.DoubleGlazingTypeMain);
			}
			else
			{
				Table_CreateRow2_Short("Glazing Type", "Single");
			}
			Table_CreateRow2_Short("Number of External Doors", this.objEntity2.NoOfDoors.ToString());
			// strLineBreak is appended inside the value cell, which adds a visible blank line
			// after the number. The row is still budgeted at 24 because no wrap flag is passed.
			Table_CreateRow2_Short("Percentage Draught Proofed", this.objEntity2.PercentDraughtStripped.ToString() + strLineBreak);
			Table_CreateHorizontalLine2_Short();
			Table_CreateHeader1_Short("Main Heating System (1)");
			Table_CreateRow2_Short("Main Heating Source", this.objEntity3.PrimaryHeatingType1);
			// With a main heating source of "None", only the source row and one separator are
			// written. Otherwise a community heat network shows its name in place of fuel and
			// efficiency source. The efficiency source then selects one of three detail layouts.
			if (this.objEntity3.PrimaryHeatingType1 != "None")
			{
				if (bCommunityHeatNetwork == false)
				{
					Table_CreateRow2_Short("Main Heating Fuel", this.objEntity3.PrimaryHeatingType2);
					Table_CreateRow2_Short("Main Heating Efficiency Source", this.objEntity3.BoilerSelect, true);
				}
				else
				{
					Table_CreateRow2_Short("Community Heat Network Name", strCommunityHeatingNetworkName, true);
				}
				// Database sources, as judged by the RdSAP_994 predicate, list brand, model and
				// qualifier. Heat pump and cogeneration sources leave out the efficiency row.
				// Storage heater sources get their own rows. The remaining non-network case shows
				// heating type, description and efficiency. A network whose source matches neither
				// database test shows no product rows at all.
				if (RdSAP_994.IsBoilerEfficiencySourceDatabase_WithExclusions(this.objEntity3.BoilerSelect))
				{
					Table_CreateRow2_Short("Product Brand Name", this.objEntity3.BoilerManufacturer);
					Table_CreateRow2_Short("Product Model Name", this.objEntity3.BoilerModel);
					Table_CreateRow2_Short("Product Model Qualifier", this.objEntity3.BoilerVersion);
					if (this.objEntity3.BoilerHeatDistributionType != "Not Applicable")
					{
						Table_CreateRow2_Short("Product Heat Distribution Type", this.objEntity3.BoilerHeatDistributionType, true);
					}
					if (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(this.objEntity3.BoilerSelect) == false && RdSAP_994.IsBoilerEfficiencySourceDatabase_Cogen(this.objEntity3.BoilerSelect) == false)
					{
						Table_CreateRow2_Short("Main Heating Efficiency (%)", this.objEntity3.BoilerEfficiency.ToString());
					}
				}
				else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(this.objEntity3.BoilerSelect))
				{
					// Only storage heater type 1 appears in the brief report, and it is taken from
					// the Boiler fields. The detailed report lists up to four types.
					Table_CreateRow2_Short("SH Quantity", this.objEntity3.SHQuantity1.ToString());
					Table_CreateRow2_Short("SH Brand Name", this.objEntity3.BoilerManufacturer);
					Table_CreateRow2_Short("SH Model Name", this.objEntity3.BoilerModel);
					Table_CreateRow2_Short("SH Model Qualifier", this.objEntity3.BoilerVersion);
					Table_CreateRow2_Short("SH Heating Efficiency (%)", this.objEntity3.BoilerEfficiency.ToString());
				}
				else if (bCommunityHeatNetwork == false)
				{
					Table_CreateRow2_Short("Main Heating Type", this.objEntity3.PrimaryHeatingType3);
					Table_CreateRow2_Short("Main Heating Description", this.objEntity3.PrimaryHeatingType4);
					Table_CreateRow2_Short("Main Heating Efficiency (%)", this.objEntity3.BoilerEfficiency.ToString());
				}
				Table_CreateHorizontalLine2_Short();
				// The control type row is inside the not-"None" branch, so a dwelling without main
				// heating shows no control row.
				Table_CreateRow2_Short("Main Heating Control Type", this.objEntity3.PrimaryHeatingControlType);
			}
			Table_CreateHorizontalLine2_Short();
			// The flue block, including the emitter type, is written only when a flue type is
			// given. With a flue type of "Not Applicable", the emitter type is left out of the
			// brief report even when it is set.
			if (this.objEntity3.FlueType != "Not Applicable")
			{
				if (this.objEntity3.FlueType != "Not Applicable" || this.objEntity3.PrimaryHeatingEmitterType != "Not Applicable")
				{
					Table_CreateRow2_Short("Flue Type", this.objEntity3.FlueType);
					Table_CreateRow2_Short("Fan Assisted Flue", General.BooleanToYesNo(this.objEntity3.FanAssistedPresent));
				}
				if (this.objEntity3.PrimaryHeatingEmitterType != "Not Applicable")
				{
					Table_CreateRow2_Short("Heat Emitter Type", this.objEntity3.PrimaryHeatingEmitterType);
				}
				Table_CreateHorizontalLine2_Short();
			}
			Table_CreateRow2_Short("Electricity Meter Type", this.objEntity3.MeterType);
			Table_CreateRow2_Short("Mains Gas Available", General.BooleanToYesNo(this.objEntity3.MainsGasAvailable));
			// Open fireplaces appear here only when there is at least one. The detailed report
			// always prints the count, including zero.
			if (this.objEntity1.NoOfOpenChimneys > 0)
			{
				Table_CreateRow2_Short("Number of Open Fireplaces", this.objEntity1.NoOfOpenChimneys.ToString());
			}
			Table_CreateHorizontalLine2_Short();
			Table_CreateHeader1_Short("Secondary Heating System");
			Table_CreateRow2_Short("Secondary Heating Fuel", this.objEntity3.SecondaryHeatingType1);
			// The secondary heating type row follows only when a secondary fuel other than "None"
			// is set.
			if (this.objEntity3.SecondaryHeatingType1 != "None")
			{
				Table_CreateRow2_Short("Secondary Heating Type", this.objEntity3.SecondaryHeatingType2, true);
			}
			Table_CreateHorizontalLine2_Short();
			Table_CreateHeader1_Short("Water Heating System");
			Table_CreateRow2_Short("Water Heating Type", this.objEntity3.WaterHeatingType);
			// Fuel and cylinder rows are for water heating that is neither of the two community
			// hot-water-only kinds nor "None". A cylinder size of "Other" shows the numeric
			// OtherCylinderSize instead of the size text. "No Access" suppresses the insulation
			// and thermostat rows. The hot-water-only network case shows the network name looked
			// up from the DHW-only code.
			if (!RdSAP_994.IsWH_CommunityHeatNetworkHotWaterOnly(this.objEntity3.WaterHeatingType) && !RdSAP_994.IsWH_CommunityHotWaterOnly(this.objEntity3.WaterHeatingType) && this.objEntity3.WaterHeatingType != "None")
			{
				Table_CreateRow2_Short("Water Heating Fuel", this.objEntity3.WaterHeatingFuel);
				if (this.objEntity3.CylinderSize != "Not Applicable")
				{
					if (this.objEntity3.CylinderSize == "Other")
					{
						Table_CreateRow2_Short("Hot Water Cylinder Volume", this.objEntity3.OtherCylinderSize.ToString());
					}
					else
					{
						Table_CreateRow2_Short("Hot Water Cylinder Volume", this.objEntity3.CylinderSize);
					}
					if (this.objEntity3.CylinderSize != "No Access")
					{
						Table_CreateRow2_Short("Hot Water Cylinder Insulation Type", this.objEntity3.CylinderInsulationType, true);
						Table_CreateRow2_Short("Hot Water Cylinder Insulation Thickness", this.objEntity3.CylinderInsulationThickness, true);
						Table_CreateRow2_Short("Hot Water Cylinder Thermostat Present", General.BooleanToYesNo(this.objEntity3.CylinderStatPresent), true);
					}
				}
			}
			else if (RdSAP_994.IsWH_CommunityHeatNetworkHotWaterOnly(this.objEntity3.WaterHeatingType))
			{
				Table_CreateRow2_Short("Community Heat Network Name", strCommunityHeatingNetworkName_DHWOnly, true);
			}
			Table_CreateHorizontalLine2_Short();
			// The whole energy generation block, header and separator included, appears only when
			// at least one of the three technologies is present. Each row inside it can only read
			// "Yes".
			if (this.objEntity3.SolarHeatingPresent == true || this.objEntity3.PVpresent == true || this.objEntity3.WTPresent == true)
			{
				Table_CreateHeader1_Short("Energy Saving and Generation");
				if (this.objEntity3.SolarHeatingPresent == true)
				{
					Table_CreateRow2_Short("Solar Water Heating Present", "Yes");
				}
				if (this.objEntity3.PVpresent == true)
				{
					Table_CreateRow2_Short("Photovoltaic Unit(s) Present", "Yes");
				}
				if (this.objEntity3.WTPresent == true)
				{
					Table_CreateRow2_Short("Wind Turbine(s) Present", "Yes");
				}
				Table_CreateHorizontalLine2_Short();
			}
			// There are six special feature slots, and the block appears when any slot is not "Not
			// Applicable". Each summary row is written once if any slot satisfies the matching
			// RdSAP_994 predicate. Two energy-saving features therefore still give a single row.
			if (this.objEntity3.NTType1 != "Not Applicable" || this.objEntity3.NTType2 != "Not Applicable" || this.objEntity3.NTType3 != "Not Applicable" || this.objEntity3.NTType4 != "Not Applicable" || this.objEntity3.NTType5 != "Not Applicable" || this.objEntity3.NTType6 != "Not Applicable")
			{
				Table_CreateHeader1_Short("Special Features");
				if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType1) == true || RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType2) == true || RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType3) == true || RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType4) == true || RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType5) == true || RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType6) == true)
				{
					Table_CreateRow2_Short("New Energy Saving Technology Present", "Yes");
				}
				if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType1) == true || RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType2) == true || RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType3) == true || RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType4) == true || RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType5) == true || RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType6) == true)
				{
					Table_CreateRow2_Short("New " + "CO\u2082" + " Reduction Technology Present", "Yes");
				}
				if (RdSAP_994.IsNTTypeACR(this.objEntity3.NTType1) == true || RdSAP_994.IsNTTypeACR(this.objEntity3.NTType2) == true || RdSAP_994.IsNTTypeACR(this.objEntity3.NTType3) == true || RdSAP_994.IsNTTypeACR(this.objEntity3.NTType4) == true || RdSAP_994.IsNTTypeACR(this.objEntity3.NTType5) == true || RdSAP_994.IsNTTypeACR(this.objEntity3.NTType6) == true)
				{
					Table_CreateRow2_Short("Improvements to Monthly Effective Air Change Rates", "Yes");
				}
				Table_CreateHorizontalLine2_Short();
			}
			// Assessor details end the brief report. The table close must come before the body and
			// html close for the markup to nest properly.
			Table_CreateHeader1_Short("Domestic Energy Assessor Details");
			Table_CreateRow2_Short("Lifespan User Name", strLifespanUserName);
			Table_CreateRow2_Short("Organisation Name", strOrganisationName);
			Table_CreateRow2_Short("First Name", strFirstName);
			Table_CreateRow2_Short("Last Name", strLastName);
			Table_CreateHorizontalLine2_Short();

			Table_Finish_Short();

			Document_Finish_Short();

			#endregion

			#region Report (Long/Detailed)

			// Begin
			this.Document_Start();

			// Document_Start, just above, rebuilds the header and assigns it to strHTML_Long, so
			// the table must be opened after it. The detailed report uses six-column rows and
			// numbered section headings. Sections that do not apply are skipped without
			// renumbering the rest, so the numbers can show gaps.
			this.Table_Start();

			// Heading Section
			this.Table_CreateTitle1("DralaVio (for Housing) - Energy Assessment");
			// Detailed height so far: 42 for the title, 48 for this subtitle, then 6 for the rule
			// that follows.
			this.Table_CreateTitle2("RdSAP 2012 (Worksheet 9.94) - Data Input Summary (Detailed)");
			this.Table_CreateHorizontalLine5();

			this.Table_CreateHeader1("1. Address Details");

			this.Table_CreateHeader2("Property Address Details");
			this.Table_CreateRow2("UPRN", SelectedAddress.UPRN);
			this.Table_CreateRow2("Address (1)", SelectedAddress.Address1);
			if (string.IsNullOrEmpty(SelectedAddress.Address2) == false)
			{
				this.Table_CreateRow2("Address (2)", SelectedAddress.Address2);
			}
			if (string.IsNullOrEmpty(SelectedAddress.Address3) == false)
			{
				this.Table_CreateRow2("Town", SelectedAddress.Address3);
			}
			if (string.IsNullOrEmpty(SelectedAddress.Address4) == false)
			{
				this.Table_CreateRow2("County", SelectedAddress.Address4);
			}
			this.Table_CreateRow2("Postcode", SelectedAddress.Postcode);

			this.Table_CreateHeader2("Regional Details and Purpose of Analysis");
			this.Table_CreateRow2("Country", objEntity1.Region);
			this.Table_CreateRow2("Region", objEntity1.Region2);
			this.Table_CreateRow2("Purpose of Analysis", objEntity1.AnalysisType);

			this.Table_CreateHeader2("Existing EPC Details");
			this.Table_CreateRow2("I have Checked for the Existence of an EPC", General.BooleanToYesNo(objEntity1.PreviousEPC_Checked), true);
			if (objEntity1.PreviousEPC_Checked)
			{
				this.Table_CreateRow2("Does an EPC already Exist", General.BooleanToYesNo(objEntity1.PreviousEPC_Exists));
			}
			// The reason row depends only on PreviousEPC_Exists, not on whether the check itself
			// was recorded.
			if (objEntity1.PreviousEPC_Exists)
			{
				this.Table_CreateRow2("Reason for Undertaking Another Energy Assessment", strPreviousEPCreasonText, true);
			}

			this.Table_CreateHorizontalLine5();

			this.Table_CreateHeader1("2. Assessment Details");
			// In the custom format "dd/MM/yyyy", the "/" is replaced by the current culture's date
			// separator, so the printed separator follows the culture.
			this.Table_CreateRow2("Assessment Date", objEntity1.SurveyDate.ToString("dd/MM/yyyy"));
			this.Table_CreateRow2("Evidence of Competency", objEntity1.Competency);
			// The related party disclosure value is turned into display text by
			// RdSAP_994.GetRPDText rather than printed raw.
			this.Table_CreateRow2("Related Party Disclosure", RdSAP_994.GetRPDText(objEntity1.RPD));
			this.Table_CreateRow2("A Welsh EPC is Required", General.BooleanToYesNo(objEntity1.WelshEPC));
			this.Table_CreateRow2("Pre RdSAP 2012 (9.92) Source Data", General.BooleanToYesNo(objEntity1.Pre992), true);
			this.Table_CreateRow2("Notify Assessor of EPC Lodgement", General.BooleanToYesNo(objEntity1.NotifyLodgement), true);

			this.Table_CreateHorizontalLine5();

			this.Table_CreateHeader1("3. Classification");
			this.Table_CreateHeader2("Property Type");
			this.Table_CreateRow2("Transaction Type", objEntity1.TransactionType);
			this.Table_CreateRow2("Dwelling Type", objEntity1.DwellingType1);
			this.Table_CreateRow2("Detachment", objEntity1.DwellingType2);
			// Flat position, and section 5 further down, are written only when DwellingType1
			// matches "Flat" or "Maisonette" through General.EqualsString.
			if (General.EqualsString(objEntity1.DwellingType1, new string[] { "Flat", "Maisonette" }) == true)
			{
				this.Table_CreateRow2("Flat/Maisonette Position", objEntity1.DwellingType3);
			}
			this.Table_CreateRow2("Number of Extensions", objEntity1.NoOfExtensions.ToString());

			this.Table_CreateHeader2("Age Band (of Building Parts)");
			this.Table_CreateRow2("Main Property", objEntity1.AgeBandMain);
			// Age band fields double as presence flags: an extension counts as existing when its
			// age band is anything but "Not Applicable". NoOfExtensions is printed but never
			// decides which extension blocks appear. The storey, wall, dimension, floor and roof
			// sections below test the same four age bands.
			if (objEntity1.AgeBandExtension != "Not Applicable")
			{
				this.Table_CreateRow2("Extension (1)", objEntity1.AgeBandExtension);
			}
			if (objEntity1.AgeBandExtension2 != "Not Applicable")
			{
				this.Table_CreateRow2("Extension (2)", objEntity1.AgeBandExtension2);
			}
			if (objEntity1.AgeBandExtension3 != "Not Applicable")
			{
				this.Table_CreateRow2("Extension (3)", objEntity1.AgeBandExtension3);
			}
			if (objEntity1.AgeBandExtension4 != "Not Applicable")
			{
				this.Table_CreateRow2("Extension (4)", objEntity1.AgeBandExtension4);
			}

			// The roof room age band heading appears when any of the five roof age bands is set,
			// and then lists only the bands that are set. Section 12 uses the same five-way test.
			if (objEntity1.AgeBandRoof != "Not Applicable" || objEntity1.AgeBandRoofExtension != "Not Applicable" || objEntity1.AgeBandRoofExtension2 != "Not Applicable" || objEntity1.AgeBandRoofExtension3 != "Not Applicable" || objEntity1.AgeBandRoofExtension4 != "Not Applicable")
			{
				this.Table_CreateHeader2("Age Band (of Roof Rooms)");
				if (objEntity1.AgeBandRoof != "Not Applicable")
				{
					this.Table_CreateRow2("Main Property", objEntity1.AgeBandRoof);
				}
				if (objEntity1.AgeBandRoofExtension != "Not Applicable")
				{
					this.Table_CreateRow2("Extension (1)", objEntity1.AgeBandRoofExtension);
				}
				if (objEntity1.AgeBandRoofExtension2 != "Not Applicable")
				{
					this.Table_CreateRow2("Extension (2)", objEntity1.AgeBandRoofExtension2);
				}
				if (objEntity1.AgeBandRoofExtension3 != "Not Applicable")
				{
					this.Table_CreateRow2("Extension (3)", objEntity1.AgeBandRoofExtension3);
				}
				if (objEntity1.AgeBandRoofExtension4 != "Not Applicable")
				{
					this.Table_CreateRow2("Extension (4)", objEntity1.AgeBandRoofExtension4);
				}
			}

			this.Table_CreateHorizontalLine5();

			this.Table_CreateHeader1("4. General Details");
			this.Table_CreateHeader2("General Details");
			this.Table_CreateRow2("Number of Habitable Rooms", objEntity1.NoOfRooms.ToString());
			// The heated rooms label wraps, so the row is budgeted at two lines, 48.
			this.Table_CreateRow2("Number of Heated Habitable Rooms", objEntity1.NoOfHeatedRooms.ToString(), true);
			this.Table_CreateRow2("Conservatory Type", objEntity1.ConservatoryType);
			this.Table_CreateRow2("Ventilation Type", objEntity1.VentilationType);
			this.Table_CreateRow2("Terrain Type", objEntity1.TerrainType);
			this.Table_CreateHeader2("Number of Floors");
			this.Table_CreateRow2("Main Property", objEntity1.NoOfStoreys.ToString());
			// Extension storey counts are shown under the same age band test as the extension
			// itself. A count is not printed for an extension whose age band is "Not Applicable",
			// whatever value it holds.
			if (objEntity1.AgeBandExtension != "Not Applicable")
			{
				this.Table_CreateRow2("Extension (1)", objEntity1.NoOfStoreysExtension.ToString());
			}
			if (objEntity1.AgeBandExtension2 != "Not Applicable")
			{
				this.Table_CreateRow2("Extension (2)", objEntity1.NoOfStoreysExtension2.ToString());
			}
			if (objEntity1.AgeBandExtension3 != "Not Applicable")
			{
				this.Table_CreateRow2("Extension (3)", objEntity1.NoOfStoreysExtension3.ToString());
			}
			if (objEntity1.AgeBandExtension4 != "Not Applicable")
			{
				this.Table_CreateRow2("Extension (4)", objEntity1.NoOfStoreysExtension4.ToString());
			}
			this.Table_CreateHeader2("Lighting Details");
			// All three lighting rows pass a wrap flag, so each counts as 48 in the height
			// estimate.
			this.Table_CreateRow2("Number of Fixed Lighting Outlets", objEntity1.NoOfLights.ToString(), true);
			this.Table_CreateRow2("Number of Fixed Low-Energy Lighting Outlets", objEntity1.NoOfLEL.ToString(), true);
			this.Table_CreateRow2("Percentage of Fixed Low-Energy Lighting Outlets", objEntity1.LELPercentage.ToString(), true);

			this.Table_CreateHeader2("Cooling System");
			this.Table_CreateRow2("Space Cooling System Present", General.BooleanToYesNo(objEntity1.FixedAirConditioningPresent), true);

			this.Table_CreateHorizontalLine5();

			// Section 5 appears only for flats and maisonettes. Its corridor, wall length, floor
			// level and block storey values come from objEntity3.
			if (General.EqualsString(objEntity1.DwellingType1, new string[] { "Flat", "Maisonette" }) == true)
			{
				this.Table_CreateHeader1("5. Flats and Maisonettes");
				this.Table_CreateRow2("Heat Loss Corridor Type", objEntity3.BlockCorridorType);
				this.Table_CreateRow2("Length of Wall between Flat and Corridor (m)", objEntity3.BlockWallLength.ToString(), true);
				this.Table_CreateRow2("Storey Level", objEntity3.BlockFloorLevel.ToString());
				this.Table_CreateRow2("Number of Storeys in Block", objEntity3.BlockNoOfStoreys.ToString());

				this.Table_CreateHorizontalLine5();
			}

			this.Table_CreateHeader1("6. Walls");
			this.Table_CreateHeader2("Main Property");
			// Each building part repeats the same wall layout: main wall details, party wall
			// details and an optional alternative wall block. The insulation thickness row appears
			// only when it is not "Not Applicable". Numeric values use the default double ToString
			// of the current culture.
			this.Table_CreateHeader3("Main Wall Details");
			this.Table_CreateRow2("Construction Type", objEntity1.WallConstructionMain);
			this.Table_CreateRow2("Insulation Type", objEntity1.WallInsulationMain);
			if (objEntity1.WallInsulationThicknessMain != "Not Applicable")
			{
				this.Table_CreateRow2("Insulation Thickness", objEntity1.WallInsulationThicknessMain);
			}
			this.Table_CreateRow2("U-Value (" + "W/m\u00B2K)", objEntity1.WallUValueMain.ToString());
			this.Table_CreateRow2("Wall Thickness (m)", objEntity1.WallThicknessMain.ToString());
			this.Table_CreateRow2("Dry Lining/Lath and Plaster Present", General.BooleanToYesNo(objEntity1.WallDryLiningPresentMain), true);

			this.Table_CreateHeader3("Party Wall Details");
			this.Table_CreateRow2("Construction Type", objEntity1.PartyWallConstructionMain);
			// The party wall U-value is printed only when a party wall construction is given.
			if (objEntity1.PartyWallConstructionMain != "Not Applicable")
			{
				this.Table_CreateRow2("U-Value (" + "W/m\u00B2K)", objEntity1.PartyWallUValueMain.ToString());
			}
			// The alternative wall block is gated by its construction type. It adds sheltered and
			// area rows that the main wall block does not have.
			if (objEntity1.WallConstructionAlt != "Not Applicable")
			{
				this.Table_CreateHeader3("Alternative Wall Details");
				this.Table_CreateRow2("Construction Type", objEntity1.WallConstructionAlt);
				this.Table_CreateRow2("Insulation Type", objEntity1.WallInsulationAlt);
				if (objEntity1.WallInsulationThicknessAlt != "Not Applicable")
				{
					this.Table_CreateRow2("Insulation Thickness", objEntity1.WallInsulationThicknessAlt);
				}
				this.Table_CreateRow2("U-Value (" + "W/m\u00B2K)", objEntity1.WallUValueAlt.ToString());
				this.Table_CreateRow2("Wall Thickness (m)", objEntity1.WallThicknessAlt.ToString());
				this.Table_CreateRow2("Dry Lining/Lath and Plaster Present", General.BooleanToYesNo(objEntity1.WallDryLiningPresentAlt), true);
				this.Table_CreateRow2("Sheltered Wall Present", General.BooleanToYesNo(objEntity1.WallShelteredAlt));
				this.Table_CreateRow2("Area (" + "m\u00B2))", objEntity1.WallAreaAlt.ToString());
			}
			// Extension (1) walls. The blocks for extensions 2 to 4 below follow the same pattern
			// with their own numbered fields, each under its own age band test.
			if (objEntity1.AgeBandExtension != "Not Applicable")
			{
				this.Table_CreateHeader2("Extension (1)");
				this.Table_CreateHeader3("Main Wall Details");
				this.Table_CreateRow2("Construction Type", objEntity1.WallConstructionExtension);
				this.Table_CreateRow2("Insulation Type", objEntity1.WallInsulationExtension);
				if (objEntity1.WallInsulationThicknessExtension != "Not Applicable")
				{
					this.Table_CreateRow2("Insulation Thickness", objEntity1.WallInsulationThicknessExtension);
				}
				this.Table_CreateRow2("U-Value (" + "W/m\u00B2K)", objEntity1.WallUValueExtension.ToString());
				this.Table_CreateRow2("Wall Thickness (m)", objEntity1.WallThicknessExtension.ToString());
				this.Table_CreateRow2("Dry Lining/Lath and Plaster Present", General.BooleanToYesNo(objEntity1.WallDryLiningPresentExtension), true);

				this.Table_CreateHeader3("Party Wall Details");
				this.Table_CreateRow2("Construction Type", objEntity1.PartyWallConstructionExtension);
				if (objEntity1.PartyWallConstructionExtension != "Not Applicable")
				{
					this.Table_CreateRow2("U-Value (" + "W/m\u00B2K)", objEntity1.PartyWallUValueExtension.ToString());
				}
				if (objEntity1.WallConstructionExtensionAlt != "Not Applicable")
				{
					this.Table_CreateHeader3("Alternative Wall Details");
					this.Table_CreateRow2("Construction Type", objEntity1.WallConstructionExtensionAlt);
					this.Table_CreateRow2("Insulation Type", objEntity1.WallInsulationExtensionAlt);
					if (objEntity1.WallInsulationThicknessExtensionAlt != "Not Applicable")
					{
						this.Table_CreateRow2("Insulation Thickness", objEntity1.WallInsulationThicknessExtensionAlt);
					}
					this.Table_CreateRow2("U-Value (" + "W/m\u00B2K)", objEntity1.WallUValueExtensionAlt.ToString());
					this.Table_CreateRow2("Wall Thickness (m)", objEntity1.WallThicknessExtensionAlt.ToString());
					this.Table_CreateRow2("Dry Lining/Lath and Plaster Present", General.BooleanToYesNo(objEntity1.WallDryLiningPresentExtensionAlt), true);
					this.Table_CreateRow2("Sheltered Wall Present", General.BooleanToYesNo(objEntity1.WallShelteredExtensionAlt));
					this.Table_CreateRow2("Area (" + "m\u00B2))", objEntity1.WallAreaExtensionAlt.ToString());
				}
			}
			// Extension (2) walls, with the same gates as extension 1: age band, then insulation
			// thickness, party wall construction and alternative construction.
			if (objEntity1.AgeBandExtension2 != "Not Applicable")
			{
				this.Table_CreateHeader2("Extension (2)");
				this.Table_CreateHeader3("Main Wall Details");
				this.Table_CreateRow2("Construction Type", objEntity1.WallConstructionExtension2);
				this.Table_CreateRow2("Insulation Type", objEntity1.WallInsulationExtension2);
				if (objEntity1.WallInsulationThicknessExtension2 != "Not Applicable")
				{
					this.Table_CreateRow2("Insulation Thickness", objEntity1.WallInsulationThicknessExtension2);
				}
				this.Table_CreateRow2("U-Value (" + "W/m\u00B2K)", objEntity1.WallUValueExtension2.ToString());
				this.Table_CreateRow2("Wall Thickness (m)", objEntity1.WallThicknessExtension2.ToString());
				this.Table_CreateRow2("Dry Lining/Lath and Plaster Present", General.BooleanToYesNo(objEntity1.WallDryLiningPresentExtension2), true);

				this.Table_CreateHeader3("Party Wall Details");
				this.Table_CreateRow2("Construction Type", objEntity1.PartyWallConstructionExtension2);
				if (objEntity1.PartyWallConstructionExtension2 != "Not Applicable")
				{
					this.Table_CreateRow2("U-Value (" + "W/m\u00B2K)", objEntity1.PartyWallUValueExtension2.ToString());
				}
				if (objEntity1.WallConstructionExtension2Alt != "Not Applicable")
				{
					this.Table_CreateHeader3("Alternative Wall Details");
					this.Table_CreateRow2("Construction Type", objEntity1.WallConstructionExtension2Alt);
					this.Table_CreateRow2("Insulation Type", objEntity1.WallInsulationExtension2Alt);
					if (objEntity1.WallInsulationThicknessExtension2Alt != "Not Applicable")
					{
						this.Table_CreateRow2("Insulation Thickness", objEntity1.WallInsulationThicknessExtension2Alt);
					}
					this.Table_CreateRow2("U-Value (" + "W/m\u00B2K)", objEntity1.WallUValueExtension2Alt.ToString());
					this.Table_CreateRow2("Wall Thickness (m)", objEntity1.WallThicknessExtension2Alt.ToString());
					this.Table_CreateRow2("Dry Lining/Lath and Plaster Present", General.BooleanToYesNo(objEntity1.WallDryLiningPresentExtension2Alt), true);
					this.Table_CreateRow2("Sheltered Wall Present", General.BooleanToYesNo(objEntity1.WallShelteredExtension2Alt));
					this.Table_CreateRow2("Area (" + "m\u00B2))", objEntity1.WallAreaExtension2Alt.ToString());
				}
			}
			// Extension (3) walls, laid out exactly as extensions 1 and 2 with the Extension3
			// fields.
			if (objEntity1.AgeBandExtension3 != "Not Applicable")
			{
				this.Table_CreateHeader2("Extension (3)");
				this.Table_CreateHeader3("Main Wall Details");
				this.Table_CreateRow2("Construction Type", objEntity1.WallConstructionExtension3);
				this.Table_CreateRow2("Insulation Type", objEntity1.WallInsulationExtension3);
				if (objEntity1.WallInsulationThicknessExtension3 != "Not Applicable")
				{
					this.Table_CreateRow2("Insulation Thickness", objEntity1.WallInsulationThicknessExtension3);
				}
				this.Table_CreateRow2("U-Value (" + "W/m\u00B2K)", objEntity1.WallUValueExtension3.ToString());
				this.Table_CreateRow2("Wall Thickness (m)", objEntity1.WallThicknessExtension3.ToString());
				this.Table_CreateRow2("Dry Lining/Lath and Plaster Present", General.BooleanToYesNo(objEntity1.WallDryLiningPresentExtension3), true);

				this.Table_CreateHeader3("Party Wall Details");
				this.Table_CreateRow2("Construction Type", objEntity1.PartyWallConstructionExtension3);
				if (objEntity1.PartyWallConstructionExtension3 != "Not Applicable")
				{
					this.Table_CreateRow2("U-Value (" + "W/m\u00B2K)", objEntity1.PartyWallUValueExtension3.ToString());
				}
				if (objEntity1.WallConstructionExtension3Alt != "Not Applicable")
				{
					this.Table_CreateHeader3("Alternative Wall Details");
					this.Table_CreateRow2("Construction Type", objEntity1.WallConstructionExtension3Alt);
					this.Table_CreateRow2("Insulation Type", objEntity1.WallInsulationExtension3Alt);
					if (objEntity1.WallInsulationThicknessExtension3Alt != "Not Applicable")
					{
						this.Table_CreateRow2("Insulation Thickness", objEntity1.WallInsulationThicknessExtension3Alt);
					}
					this.Table_CreateRow2("U-Value (" + "W/m\u00B2K)", objEntity1.WallUValueExtension3Alt.ToString());
					this.Table_CreateRow2("Wall Thickness (m)", objEntity1.WallThicknessExtension3Alt.ToString());
					this.Table_CreateRow2("Dry Lining/Lath and Plaster Present", General.BooleanToYesNo(objEntity1.WallDryLiningPresentExtension3Alt), true);
					this.Table_CreateRow2("Sheltered Wall Present", General.BooleanToYesNo(objEntity1.WallShelteredExtension3Alt));
					this.Table_CreateRow2("Area (" + "m\u00B2))", objEntity1.WallAreaExtension3Alt.ToString());
				}
			}
			// Extension (4) walls, the last of the four repeated extension blocks.
			if (objEntity1.AgeBandExtension4 != "Not Applicable")
			{
				this.Table_CreateHeader2("Extension (4)");
				this.Table_CreateHeader3("Main Wall Details");
				this.Table_CreateRow2("Construction Type", objEntity1.WallConstructionExtension4);
				this.Table_CreateRow2("Insulation Type", objEntity1.WallInsulationExtension4);
				if (objEntity1.WallInsulationThicknessExtension4 != "Not Applicable")
				{
					this.Table_CreateRow2("Insulation Thickness", objEntity1.WallInsulationThicknessExtension4);
				}
				this.Table_CreateRow2("U-Value (" + "W/m\u00B2K)", objEntity1.WallUValueExtension4.ToString());
				this.Table_CreateRow2("Wall Thickness (m)", objEntity1.WallThicknessExtension4.ToString());
				this.Table_CreateRow2("Dry Lining/Lath and Plaster Present", General.BooleanToYesNo(objEntity1.WallDryLiningPresentExtension4), true);

				this.Table_CreateHeader3("Party Wall Details");
				this.Table_CreateRow2("Construction Type", objEntity1.PartyWallConstructionExtension4);
				if (objEntity1.PartyWallConstructionExtension4 != "Not Applicable")
				{
					this.Table_CreateRow2("U-Value (" + "W/m\u00B2K)", objEntity1.PartyWallUValueExtension4.ToString());
				}
				if (objEntity1.WallConstructionExtension4Alt != "Not Applicable")
				{
					this.Table_CreateHeader3("Alternative Wall Details");
					this.Table_CreateRow2("Construction Type", objEntity1.WallConstructionExtension4Alt);
					this.Table_CreateRow2("Insulation Type", objEntity1.WallInsulationExtension4Alt);
					if (objEntity1.WallInsulationThicknessExtension4Alt != "Not Applicable")
					{
						this.Table_CreateRow2("Insulation Thickness", objEntity1.WallInsulationThicknessExtension4Alt);
					}
					this.Table_CreateRow2("U-Value (" + "W/m\u00B2K)", objEntity1.WallUValueExtension4Alt.ToString());
					this.Table_CreateRow2("Wall Thickness (m)", objEntity1.WallThicknessExtension4Alt.ToString());
					this.Table_CreateRow2("Dry Lining/Lath and Plaster Present", General.BooleanToYesNo(objEntity1.WallDryLiningPresentExtension4Alt), true);
					this.Table_CreateRow2("Sheltered Wall Present", General.BooleanToYesNo(objEntity1.WallShelteredExtension4Alt));
					this.Table_CreateRow2("Area (" + "m\u00B2))", objEntity1.WallAreaExtension4Alt.ToString());
				}
			}

			this.Table_CreateHorizontalLine5();

			this.Table_CreateHeader1("7. Dimensions");
			this.Table_CreateRow2("Dimension Type", objEntity3.DimensionType);
			// Column headings for the dimension table. Each of the five labels is split over three
			// lines with <br />, so both wrap flags are set and the row is budgeted at 3 × 26 =
			// 78. The sixth cell is left blank so the row fills all six columns.
			this.Table_CreateHeaderDimensions("Storey<br />Level<br />#", "Floor<br />Area<br />(" + "m\u00B2)", "Room<br />Height<br />(m)", "Exposed<br />Perimeter<br />(m)", "Party Wall<br />Length<br />(m)", true, true);

			this.Table_CreateHeader2("Main Property");
			this.Table_CreateRowDimensions("Ground", objEntity3.GroundFloorArea, objEntity3.GroundFloorHeight, objEntity3.GroundFloorPerimeter, objEntity3.GroundFloorPWLength);
			// Storey rows follow NoOfStoreys: ground always, then one more row for each level
			// reached. The eighth row covers the seventh and all higher floors. Example:
			// NoOfStoreys 3 writes Ground, First and Second; 0 or 1 writes only Ground.
			if (objEntity1.NoOfStoreys >= 2)
			{
				this.Table_CreateRowDimensions("First", objEntity3.FirstFloorArea, objEntity3.FirstFloorHeight, objEntity3.FirstFloorPerimeter, objEntity3.FirstFloorPWLength);
			}
			if (objEntity1.NoOfStoreys >= 3)
			{
				this.Table_CreateRowDimensions("Second", objEntity3.SecondFloorArea, objEntity3.SecondFloorHeight, objEntity3.SecondFloorPerimeter, objEntity3.SecondFloorPWLength);
			}
			if (objEntity1.NoOfStoreys >= 4)
			{
				this.Table_CreateRowDimensions("Third", objEntity3.ThirdFloorArea, objEntity3.ThirdFloorHeight, objEntity3.ThirdFloorPerimeter, objEntity3.ThirdFloorPWLength);
			}
			if (objEntity1.NoOfStoreys >= 5)
			{
				this.Table_CreateRowDimensions("Fourth", objEntity3.FourthFloorArea, objEntity3.FourthFloorHeight, objEntity3.FourthFloorPerimeter, objEntity3.FourthFloorPWLength);
			}
			if (objEntity1.NoOfStoreys >= 6)
			{
				this.Table_CreateRowDimensions("Fifth", objEntity3.FifthFloorArea, objEntity3.FifthFloorHeight, objEntity3.FifthFloorPerimeter, objEntity3.FifthFloorPWLength);
			}
			if (objEntity1.NoOfStoreys >= 7)
			{
				this.Table_CreateRowDimensions("Sixth", objEntity3.SixthFloorArea, objEntity3.SixthFloorHeight, objEntity3.SixthFloorPerimeter, objEntity3.SixthFloorPWLength);
			}
			if (objEntity1.NoOfStoreys >= 8)
			{
				this.Table_CreateRowDimensions("Seventh and Other Floors", objEntity3.SeventhFloorArea, objEntity3.SeventhFloorHeight, objEntity3.SeventhFloorPerimeter, objEntity3.SeventhFloorPWLength);
			}
			// The roof room uses the two-column Row2 layout because only an area is recorded for
			// it. It is gated by the main roof age band.
			if (objEntity1.AgeBandRoof != "Not Applicable")
			{
				this.Table_CreateRow2("Roof Room", objEntity3.RoofFloorArea.ToString());
			}

			// Each extension's dimensions use that extension's own storey count under the same
			// thresholds. Its roof room row follows its own roof age band.
			if (objEntity1.AgeBandExtension != "Not Applicable")
			{
				this.Table_CreateHeader2("Extension (1)");
				this.Table_CreateRowDimensions("Ground", objEntity3.GroundFloorAreaExtension, objEntity3.GroundFloorHeightExtension, objEntity3.GroundFloorPerimeterExtension, objEntity3.GroundFloorPWLengthExtension);
				if (objEntity1.NoOfStoreysExtension >= 2)
				{
					this.Table_CreateRowDimensions("First", objEntity3.FirstFloorAreaExtension, objEntity3.FirstFloorHeightExtension, objEntity3.FirstFloorPerimeterExtension, objEntity3.FirstFloorPWLengthExtension);
				}
				if (objEntity1.NoOfStoreysExtension >= 3)
				{
					this.Table_CreateRowDimensions("Second", objEntity3.SecondFloorAreaExtension, objEntity3.SecondFloorHeightExtension, objEntity3.SecondFloorPerimeterExtension, objEntity3.SecondFloorPWLengthExtension);
				}
				if (objEntity1.NoOfStoreysExtension >= 4)
				{
					this.Table_CreateRowDimensions("Third", objEntity3.ThirdFloorAreaExtension, objEntity3.ThirdFloorHeightExtension, objEntity3.ThirdFloorPerimeterExtension, objEntity3.ThirdFloorPWLengthExtension);
				}
				if (objEntity1.NoOfStoreysExtension >= 5)
				{
					this.Table_CreateRowDimensions("Fourth", objEntity3.FourthFloorAreaExtension, objEntity3.FourthFloorHeightExtension, objEntity3.FourthFloorPerimeterExtension, objEntity3.FourthFloorPWLengthExtension);
				}
				if (objEntity1.NoOfStoreysExtension >= 6)
				{
					this.Table_CreateRowDimensions("Fifth", objEntity3.FifthFloorAreaExtension, objEntity3.FifthFloorHeightExtension, objEntity3.FifthFloorPerimeterExtension, objEntity3.FifthFloorPWLengthExtension);
				}
				if (objEntity1.NoOfStoreysExtension >= 7)
				{
					this.Table_CreateRowDimensions("Sixth", objEntity3.SixthFloorAreaExtension, objEntity3.SixthFloorHeightExtension, objEntity3.SixthFloorPerimeterExtension, objEntity3.SixthFloorPWLengthExtension);
				}
				if (objEntity1.NoOfStoreysExtension >= 8)
				{
					this.Table_CreateRowDimensions("Seventh and Other Floors", objEntity3.SeventhFloorAreaExtension, objEntity3.SeventhFloorHeightExtension, objEntity3.SeventhFloorPerimeterExtension, objEntity3.SeventhFloorPWLengthExtension);
				}
				if (objEntity1.AgeBandRoofExtension != "Not Applicable")
				{
					this.Table_CreateRow2("Roof Room", objEntity3.RoofFloorAreaExtension.ToString());
				}
			}

			// Extension (2) dimensions, with NoOfStoreysExtension2 deciding how many storey rows
			// appear.
			if (objEntity1.AgeBandExtension2 != "Not Applicable")
			{
				this.Table_CreateHeader2("Extension (2)");
				this.Table_CreateRowDimensions("Ground", objEntity3.GroundFloorAreaExtension2, objEntity3.GroundFloorHeightExtension2, objEntity3.GroundFloorPerimeterExtension2, objEntity3.GroundFloorPWLengthExtension2);
				if (objEntity1.NoOfStoreysExtension2 >= 2)
				{
					this.Table_CreateRowDimensions("First", objEntity3.FirstFloorAreaExtension2, objEntity3.FirstFloorHeightExtension2, objEntity3.FirstFloorPerimeterExtension2, objEntity3.FirstFloorPWLengthExtension2);
				}
				if (objEntity1.NoOfStoreysExtension2 >= 3)
				{
					this.Table_CreateRowDimensions("Second", objEntity3.SecondFloorAreaExtension2, objEntity3.SecondFloorHeightExtension2, objEntity3.SecondFloorPerimeterExtension2, objEntity3.SecondFloorPWLengthExtension2);
				}
				if (objEntity1.NoOfStoreysExtension2 >= 4)
				{
					this.Table_CreateRowDimensions("Third", objEntity3.ThirdFloorAreaExtension2, objEntity3.ThirdFloorHeightExtension2, objEntity3.ThirdFloorPerimeterExtension2, objEntity3.ThirdFloorPWLengthExtension2);
				}
				if (objEntity1.NoOfStoreysExtension2 >= 5)
				{
					this.Table_CreateRowDimensions("Fourth", objEntity3.FourthFloorAreaExtension2, objEntity3.FourthFloorHeightExtension2, objEntity3.FourthFloorPerimeterExtension2, objEntity3.FourthFloorPWLengthExtension2);
				}
				if (objEntity1.NoOfStoreysExtension2 >= 6)
				{
					this.Table_CreateRowDimensions("Fifth", objEntity3.FifthFloorAreaExtension2, objEntity3.FifthFloorHeightExtension2, objEntity3.FifthFloorPerimeterExtension2, objEntity3.FifthFloorPWLengthExtension2);
				}
				if (objEntity1.NoOfStoreysExtension2 >= 7)
				{
					this.Table_CreateRowDimensions("Sixth", objEntity3.SixthFloorAreaExtension2, objEntity3.SixthFloorHeightExtension2, objEntity3.SixthFloorPerimeterExtension2, objEntity3.SixthFloorPWLengthExtension2);
				}
				if (objEntity1.NoOfStoreysExtension2 >= 8)
				{
					this.Table_CreateRowDimensions("Seventh and Other Floors", objEntity3.SeventhFloorAreaExtension2, objEntity3.SeventhFloorHeightExtension2, objEntity3.SeventhFloorPerimeterExtension2, objEntity3.SeventhFloorPWLengthExtension2);
				}
				if (objEntity1.AgeBandRoofExtension2 != "Not Applicable")
				{
					this.Table_CreateRow2("Roof Room", objEntity3.RoofFloorAreaExtension2.ToString());
				}
			}
			// Extension (3) dimensions, driven by NoOfStoreysExtension3.
			if (objEntity1.AgeBandExtension3 != "Not Applicable")
			{
				this.Table_CreateHeader2("Extension (3)");
				this.Table_CreateRowDimensions("Ground", objEntity3.GroundFloorAreaExtension3, objEntity3.GroundFloorHeightExtension3, objEntity3.GroundFloorPerimeterExtension3, objEntity3.GroundFloorPWLengthExtension3);
				if (objEntity1.NoOfStoreysExtension3 >= 2)
				{
					this.Table_CreateRowDimensions("First", objEntity3.FirstFloorAreaExtension3, objEntity3.FirstFloorHeightExtension3, objEntity3.FirstFloorPerimeterExtension3, objEntity3.FirstFloorPWLengthExtension3);
				}
				if (objEntity1.NoOfStoreysExtension3 >= 3)
				{
					this.Table_CreateRowDimensions("Second", objEntity3.SecondFloorAreaExtension3, objEntity3.SecondFloorHeightExtension3, objEntity3.SecondFloorPerimeterExtension3, objEntity3.SecondFloorPWLengthExtension3);
				}
				if (objEntity1.NoOfStoreysExtension3 >= 4)
				{
					this.Table_CreateRowDimensions("Third", objEntity3.ThirdFloorAreaExtension3, objEntity3.ThirdFloorHeightExtension3, objEntity3.ThirdFloorPerimeterExtension3, objEntity3.ThirdFloorPWLengthExtension3);
				}
				if (objEntity1.NoOfStoreysExtension3 >= 5)
				{
					this.Table_CreateRowDimensions("Fourth", objEntity3.FourthFloorAreaExtension3, objEntity3.FourthFloorHeightExtension3, objEntity3.FourthFloorPerimeterExtension3, objEntity3.FourthFloorPWLengthExtension3);
				}
				if (objEntity1.NoOfStoreysExtension3 >= 6)
				{
					this.Table_CreateRowDimensions("Fifth", objEntity3.FifthFloorAreaExtension3, objEntity3.FifthFloorHeightExtension3, objEntity3.FifthFloorPerimeterExtension3, objEntity3.FifthFloorPWLengthExtension3);
				}
				if (objEntity1.NoOfStoreysExtension3 >= 7)
				{
					this.Table_CreateRowDimensions("Sixth", objEntity3.SixthFloorAreaExtension3, objEntity3.SixthFloorHeightExtension3, objEntity3.SixthFloorPerimeterExtension3, objEntity3.SixthFloorPWLengthExtension3);
				}
				if (objEntity1.NoOfStoreysExtension3 >= 8)
				{
					this.Table_CreateRowDimensions("Seventh and Other Floors", objEntity3.SeventhFloorAreaExtension3, objEntity3.SeventhFloorHeightExtension3, objEntity3.SeventhFloorPerimeterExtension3, objEntity3.SeventhFloorPWLengthExtension3);
				}
				if (objEntity1.AgeBandRoofExtension3 != "Not Applicable")
				{
					this.Table_CreateRow2("Roof Room", objEntity3.RoofFloorAreaExtension3.ToString());
				}
			}
			// Extension (4) dimensions, driven by NoOfStoreysExtension4.
			if (objEntity1.AgeBandExtension4 != "Not Applicable")
			{
				this.Table_CreateHeader2("Extension (4)");
				this.Table_CreateRowDimensions("Ground", objEntity3.GroundFloorAreaExtension4, objEntity3.GroundFloorHeightExtension4, objEntity3.GroundFloorPerimeterExtension4, objEntity3.GroundFloorPWLengthExtension4);
				if (objEntity1.NoOfStoreysExtension4 >= 2)
				{
					this.Table_CreateRowDimensions("First", objEntity3.FirstFloorAreaExtension4, objEntity3.FirstFloorHeightExtension4, objEntity3.FirstFloorPerimeterExtension4, objEntity3.FirstFloorPWLengthExtension4);
				}
				if (objEntity1.NoOfStoreysExtension4 >= 3)
				{
					this.Table_CreateRowDimensions("Second", objEntity3.SecondFloorAreaExtension4, objEntity3.SecondFloorHeightExtension4, objEntity3.SecondFloorPerimeterExtension4, objEntity3.SecondFloorPWLengthExtension4);
				}
				if (objEntity1.NoOfStoreysExtension4 >= 4)
				{
					this.Table_CreateRowDimensions("Third", objEntity3.ThirdFloorAreaExtension4, objEntity3.ThirdFloorHeightExtension4, objEntity3.ThirdFloorPerimeterExtension4, objEntity3.ThirdFloorPWLengthExtension4);
				}
				if (objEntity1.NoOfStoreysExtension4 >= 5)
				{
					this.Table_CreateRowDimensions("Fourth", objEntity3.FourthFloorAreaExtension4, objEntity3.FourthFloorHeightExtension4, objEntity3.FourthFloorPerimeterExtension4, objEntity3.FourthFloorPWLengthExtension4);
				}
				if (objEntity1.NoOfStoreysExtension4 >= 6)
				{
					this.Table_CreateRowDimensions("Fifth", objEntity3.FifthFloorAreaExtension4, objEntity3.FifthFloorHeightExtension4, objEntity3.FifthFloorPerimeterExtension4, objEntity3.FifthFloorPWLengthExtension4);
				}
				if (objEntity1.NoOfStoreysExtension4 >= 7)
				{
					this.Table_CreateRowDimensions("Sixth", objEntity3.SixthFloorAreaExtension4, objEntity3.SixthFloorHeightExtension4, objEntity3.SixthFloorPerimeterExtension4, objEntity3.SixthFloorPWLengthExtension4);
				}
				if (objEntity1.NoOfStoreysExtension4 >= 8)
				{
					this.Table_CreateRowDimensions("Seventh and Other Floors", objEntity3.SeventhFloorAreaExtension4, objEntity3.SeventhFloorHeightExtension4, objEntity3.SeventhFloorPerimeterExtension4, objEntity3.SeventhFloorPWLengthExtension4);
				}
				if (objEntity1.AgeBandRoofExtension4 != "Not Applicable")
				{
					this.Table_CreateRow2("Roof Room", objEntity3.RoofFloorAreaExtension4.ToString());
				}
			}

			this.Table_CreateHorizontalLine5();

			this.Table_CreateHeader1("8. Windows");
			this.Table_CreateHeader2("Window Details");
			// The area type row is always printed. It then decides between the measured window
			// table and the summary rows, using the same three-way test as the glazing type in the
			// brief report.
			this.Table_CreateRow2("Area Type", objEntity2.WindowAreaMain);
			if (objEntity2.WindowAreaMain == "Much Less than Typical" || objEntity2.WindowAreaMain == "Much Greater than Typical" || objEntity2.DoubleGlazingMultipleMain == true)
			{
				this.Table_CreateHeader2("Measured Window Details");
				// Heading row for measured windows. The glazing heading spans the fourth and fifth
				// columns, so five cells fill the six-column width. One wrap flag makes the row
				// count as 52.
				this.Table_CreateHeaderWindows("Location<br /><br />", "Orientation<br /><br />", "Area<br />(" + "m\u00B2)<br />", "Glazing<br /><br />", "PVC Frames/<br />Air Gap", true, false);
				// There are twelve window slots, each written only when its location is not "Not
				// Applicable". Every call passes one wrap flag, so each window row counts as 48.
				if (objEntity2.WindowLocation1 != "Not Applicable")
				{
					this.Table_CreateRowWindows(objEntity2.WindowLocation1, objEntity2.Rooflight1, objEntity2.WindowOrientation1, objEntity2.DoubleGlazingValuesKnown1, objEntity2.WindowArea1, objEntity2.WindowType1, objEntity2.DoubleGlazingUValue1, objEntity2.DoubleGlazingGValue1, objEntity2.DoubleGlazingSource1, objEntity2.FrameTypePVC1, objEntity2.AirGap1, true, false);
				}
				if (objEntity2.WindowLocation2 != "Not Applicable")
				{
					this.Table_CreateRowWindows(objEntity2.WindowLocation2, objEntity2.Rooflight2, objEntity2.WindowOrientation2, objEntity2.DoubleGlazingValuesKnown2, objEntity2.WindowArea2, objEntity2.WindowType2, objEntity2.DoubleGlazingUValue2, objEntity2.DoubleGlazingGValue2, objEntity2.DoubleGlazingSource2, objEntity2.FrameTypePVC2, objEntity2.AirGap2, true, false);
				}
				if (objEntity2.WindowLocation3 != "Not Applicable")
				{
					this.Table_CreateRowWindows(objEntity2.WindowLocation3, objEntity2.Rooflight3, objEntity2.WindowOrientation3, objEntity2.DoubleGlazingValuesKnown3, objEntity2.WindowArea3, objEntity2.WindowType3, objEntity2.DoubleGlazingUValue3, objEntity2.DoubleGlazingGValue3, objEntity2.DoubleGlazingSource3, objEntity2.FrameTypePVC3, objEntity2.AirGap3, true, false);
				}
				if (objEntity2.WindowLocation4 != "Not Applicable")
				{
					this.Table_CreateRowWindows(objEntity2.WindowLocation4, objEntity2.Rooflight4, objEntity2.WindowOrientation4, objEntity2.DoubleGlazingValuesKnown4, objEntity2.WindowArea4, objEntity2.WindowType4, objEntity2.DoubleGlazingUValue4, objEntity2.DoubleGlazingGValue4, objEntity2.DoubleGlazingSource4, objEntity2.FrameTypePVC4, objEntity2.AirGap4, true, false);
				}
				if (objEntity2.WindowLocation5 != "Not Applicable")
				{
					this.Table_CreateRowWindows(objEntity2.WindowLocation5, objEntity2.Rooflight5, objEntity2.WindowOrientation5, objEntity2.DoubleGlazingValuesKnown5, objEntity2.WindowArea5, objEntity2.WindowType5, objEntity2.DoubleGlazingUValue5, objEntity2.DoubleGlazingGValue5, objEntity2.DoubleGlazingSource5, objEntity2.FrameTypePVC5, objEntity2.AirGap5, true, false);
				}
				if (objEntity2.WindowLocation6 != "Not Applicable")
				{
					this.Table_CreateRowWindows(objEntity2.WindowLocation6, objEntity2.Rooflight6, objEntity2.WindowOrientation6, objEntity2.DoubleGlazingValuesKnown6, objEntity2.WindowArea6, objEntity2.WindowType6, objEntity2.DoubleGlazingUValue6, objEntity2.DoubleGlazingGValue6, objEntity2.DoubleGlazingSource6, objEntity2.FrameTypePVC6, objEntity2.AirGap6, true, false);
				}
				if (objEntity2.WindowLocation7 != "Not Applicable")
				{
					this.Table_CreateRowWindows(objEntity2.WindowLocation7, objEntity2.Rooflight7, objEntity2.WindowOrientation7, objEntity2.DoubleGlazingValuesKnown7, objEntity2.WindowArea7, objEntity2.WindowType7, objEntity2.DoubleGlazingUValue7, objEntity2.DoubleGlazingGValue7, objEntity2.DoubleGlazingSource7, objEntity2.FrameTypePVC7, objEntity2.AirGap7, true, false);
				}
				if (objEntity2.WindowLocation8 != "Not Applicable")
				{
					this.Table_CreateRowWindows(objEntity2.WindowLocation8, objEntity2.Rooflight8, objEntity2.WindowOrientation8, objEntity2.DoubleGlazingValuesKnown8, objEntity2.WindowArea8, objEntity2.WindowType8, objEntity2.DoubleGlazingUValue8, objEntity2.DoubleGlazingGValue8, objEntity2.DoubleGlazingSource8, objEntity2.FrameTypePVC8, objEntity2.AirGap8, true, false);
				}
				if (objEntity2.WindowLocation9 != "Not Applicable")
				{
					this.Table_CreateRowWindows(objEntity2.WindowLocation9, objEntity2.Rooflight9, objEntity2.WindowOrientation9, objEntity2.DoubleGlazingValuesKnown9, objEntity2.WindowArea9, objEntity2.WindowType9, objEntity2.DoubleGlazingUValue9, objEntity2.DoubleGlazingGValue9, objEntity2.DoubleGlazingSource9, objEntity2.FrameTypePVC9, objEntity2.AirGap9, true, false);
				}
				if (objEntity2.WindowLocation10 != "Not Applicable")
				{
					this.Table_CreateRowWindows(objEntity2.WindowLocation10, objEntity2.Rooflight10, objEntity2.WindowOrientation10, objEntity2.DoubleGlazingValuesKnown10, objEntity2.WindowArea10, objEntity2.WindowType10, objEntity2.DoubleGlazingUValue10, objEntity2.DoubleGlazingGValue10, objEntity2.DoubleGlazingSource10, objEntity2.FrameTypePVC10, objEntity2.AirGap10, true, false);
				}
				if (objEntity2.WindowLocation11 != "Not Applicable")
				{
					this.Table_CreateRowWindows(objEntity2.WindowLocation11, objEntity2.Rooflight11, objEntity2.WindowOrientation11, objEntity2.DoubleGlazingValuesKnown11, objEntity2.WindowArea11, objEntity2.WindowType11, objEntity2.DoubleGlazingUValue11, objEntity2.DoubleGlazingGValue11, objEntity2.DoubleGlazingSource11, objEntity2.FrameTypePVC11, objEntity2.AirGap11, true, false);
				}
				if (objEntity2.WindowLocation12 != "Not Applicable")
				{
					this.Table_CreateRowWindows(objEntity2.WindowLocation12, objEntity2.Rooflight12, objEntity2.WindowOrientation12, objEntity2.DoubleGlazingValuesKnown12, objEntity2.WindowArea12, objEntity2.WindowType12, objEntity2.DoubleGlazingUValue12, objEntity2.DoubleGlazingGValue12, objEntity2.DoubleGlazingSource12, objEntity2.FrameTypePVC12, objEntity2.AirGap12, true, false);
				}
			}
			else
			{
				this.Table_CreateHeader2("Non-Measured Window Details");
				this.Table_CreateRow2("Percent Double Glazed", objEntity2.DoubleGlazingPercentageMain.ToString());
				// Glazing detail rows appear only when the double-glazed percentage is above zero;
				// zero leaves just the percentage row.
				if (objEntity2.DoubleGlazingPercentageMain > 0.00)
				{
					this.Table_CreateRow2("U-Value", objEntity2.DoubleGlazingUValue.ToString());
					this.Table_CreateRow2("g-Value", objEntity2.DoubleGlazingGValue.ToString());
					this.Table_CreateRow2("Multiple Glazing Data Source", objEntity2.DoubleGlazingSource);
					this.Table_CreateRow2("Multiple Glazing Type", objEntity2.DoubleGlazingTypeMain);
					if (objEntity2.DoubleGlazingInstalledMain != "Not Applicable")
					{
						// The PVC frame block needs the installed value to start with "A" or "C",
						// the same letter test Table_CreateRowWindows applies to window types.
						// This overload of StartsWith compares case-sensitively under the current
						// culture.
						if (objEntity2.DoubleGlazingInstalledMain.StartsWith("A") || objEntity2.DoubleGlazingInstalledMain.StartsWith("C"))
						{
							this.Table_CreateHeader3("PVC Window Frames");
							this.Table_CreateRow2("PVC Window Frames Present", General.BooleanToYesNo(objEntity2.DoubleGlazingFrameTypePVCMain));
							this.Table_CreateRow2("Air Gap", objEntity2.DoubleGlazingAirGapMain);
						}
					}
				}
			}

			this.Table_CreateHorizontalLine5();

			this.Table_CreateHeader1("9. Doors and Draught Proofing");
			this.Table_CreateHeader2("Draught Proofing");
			// Draught proofing is printed as the stored number with no unit added.
			this.Table_CreateRow2("Percentage of Windows and Doors Draught Proofed", objEntity2.PercentDraughtStripped.ToString(), true);
			this.Table_CreateHeader2("External Doors");
			this.Table_CreateRow2("Number of External Doors", objEntity2.NoOfDoors.ToString());
			this.Table_CreateRow2("Average U-Value of Uninsulated External Doors", objEntity2.UninsulatedDoorsUValue.ToString(), true);
			// The insulated doors block appears only when at least one insulated door is recorded.
			// Uninsulated door rows above are always printed.
			if (objEntity2.NoOfInsulatedDoors > 0)
			{
				this.Table_CreateHeader2("Insulated External Doors");
				this.Table_CreateRow2("Number of Insulated External Doors", objEntity2.NoOfInsulatedDoors.ToString(), true);
				this.Table_CreateRow2("Average U-Value of Insulated External Doors", objEntity2.InsulatedDoorsUValue.ToString(), true);
			}

			this.Table_CreateHorizontalLine5();

			this.Table_CreateHeader1("10. Floors");
			this.Table_CreateHeader2("Main Property");
			this.Table_CreateHeader3("Ground Floor Details");
			this.Table_CreateRow2("Floor Type", objEntity2.GroundFloorType);
			// Construction and insulation rows appear only for the literal floor type "Ground
			// Floor". A known U-value replaces the insulation thickness row rather than adding to
			// it.
			if (objEntity2.GroundFloorType == "Ground Floor")
			{
				this.Table_CreateRow2("Construction Type", objEntity2.GroundFloorConstruction);
				this.Table_CreateRow2("Insulation Type", objEntity2.GroundFloorInsulation);
				if (objEntity2.GroundFloorUValueKnown)
				{
					this.Table_CreateRow2("U-Value", objEntity2.GroundFloorUValue.ToString());
				}
				else
				{
					this.Table_CreateRow2("Insulation Thickness", objEntity2.GroundFloorInsulationThickness);
				}
			}
			// Overhanging floor details appear for either of the two exposed floor types. The
			// U-value row appears only when known; there is no thickness row here.
			if (objEntity2.ExposedFloorType == "Above Unheated Space" || objEntity2.ExposedFloorType == "Fully Exposed")
			{
				this.Table_CreateHeader3("Overhanging Floor Details");
				this.Table_CreateRow2("Floor Type", objEntity2.ExposedFloorType);
				this.Table_CreateRow2("Insulation Type", objEntity2.ExposedFloorInsulation);
				if (objEntity2.ExposedFloorUValueKnown)
				{
					this.Table_CreateRow2("U-Value", objEntity2.ExposedFloorUValue.ToString());
				}
			}

			// Extension floors repeat the main property's logic with the ExtensionN fields, each
			// under its age band test.
			if (objEntity1.AgeBandExtension != "Not Applicable")
			{
				this.Table_CreateHeader2("Extension (1)");
				this.Table_CreateHeader3("Ground Floor Details");
				this.Table_CreateRow2("Floor Type", objEntity2.GroundFloorTypeExtension);
				if (objEntity2.GroundFloorTypeExtension == "Ground Floor")
				{
					this.Table_CreateRow2("Construction Type", objEntity2.GroundFloorConstructionExtension);
					this.Table_CreateRow2("Insulation Type", objEntity2.GroundFloorInsulationExtension);
					if (objEntity2.GroundFloorUValueKnownExtension)
					{
						this.Table_CreateRow2("U-Value", objEntity2.GroundFloorUValueExtension.ToString());
					}
					else
					{
						this.Table_CreateRow2("Insulation Thickness", objEntity2.GroundFloorInsulationThicknessExtension);
					}
				}
				if (objEntity2.ExposedFloorTypeExtension == "Above Unheated Space" || objEntity2.ExposedFloorTypeExtension == "Fully Exposed")
				{
					this.Table_CreateHeader3("Overhanging Floor Details");
					this.Table_CreateRow2("Floor Type", objEntity2.ExposedFloorTypeExtension);
					this.Table_CreateRow2("Insulation Type", objEntity2.ExposedFloorInsulationExtension);
					if (objEntity2.ExposedFloorUValueKnownExtension)
					{
						this.Table_CreateRow2("U-Value", objEntity2.ExposedFloorUValueExtension.ToString());
					}
				}
			}
			// Extension (2) floors, same ground and overhanging floor tests with the Extension2
			// fields.
			if (objEntity1.AgeBandExtension2 != "Not Applicable")
			{
				this.Table_CreateHeader2("Extension (2)");
				this.Table_CreateHeader3("Ground Floor Details");
				this.Table_CreateRow2("Floor Type", objEntity2.GroundFloorTypeExtension2);
				if (objEntity2.GroundFloorTypeExtension2 == "Ground Floor")
				{
					this.Table_CreateRow2("Construction Type", objEntity2.GroundFloorConstructionExtension2);
					this.Table_CreateRow2("Insulation Type", objEntity2.GroundFloorInsulationExtension2);
					if (objEntity2.GroundFloorUValueKnownExtension2)
					{
						this.Table_CreateRow2("U-Value", objEntity2.GroundFloorUValueExtension2.ToString());
					}
					else
					{
						this.Table_CreateRow2("Insulation Thickness", objEntity2.GroundFloorInsulationThicknessExtension2);
					}
				}
				if (objEntity2.ExposedFloorTypeExtension2 == "Above Unheated Space" || objEntity2.ExposedFloorTypeExtension2 == "Fully Exposed")
				{
					this.Table_CreateHeader3("Overhanging Floor Details");
					this.Table_CreateRow2("Floor Type", objEntity2.ExposedFloorTypeExtension2);
					this.Table_CreateRow2("Insulation Type", objEntity2.ExposedFloorInsulationExtension2);
					if (objEntity2.ExposedFloorUValueKnownExtension2)
					{
						this.Table_CreateRow2("U-Value", objEntity2.ExposedFloorUValueExtension2.ToString());
					}
				}
			}
			// Extension (3) floors, same tests with the Extension3 fields.
			if (objEntity1.AgeBandExtension3 != "Not Applicable")
			{
				this.Table_CreateHeader2("Extension (3)");
				this.Table_CreateHeader3("Ground Floor Details");
				this.Table_CreateRow2("Floor Type", objEntity2.GroundFloorTypeExtension3);
				if (objEntity2.GroundFloorTypeExtension3 == "Ground Floor")
				{
					this.Table_CreateRow2("Construction Type", objEntity2.GroundFloorConstructionExtension3);
					this.Table_CreateRow2("Insulation Type", objEntity2.GroundFloorInsulationExtension3);
					if (objEntity2.GroundFloorUValueKnownExtension3)
					{
						this.Table_CreateRow2("U-Value", objEntity2.GroundFloorUValueExtension3.ToString());
					}
					else
					{
						this.Table_CreateRow2("Insulation Thickness", objEntity2.GroundFloorInsulationThicknessExtension3);
					}
				}
				if (objEntity2.ExposedFloorTypeExtension3 == "Above Unheated Space" || objEntity2.ExposedFloorTypeExtension3 == "Fully Exposed")
				{
					this.Table_CreateHeader3("Overhanging Floor Details");
					this.Table_CreateRow2("Floor Type", objEntity2.ExposedFloorTypeExtension3);
					this.Table_CreateRow2("Insulation Type", objEntity2.ExposedFloorInsulationExtension3);
					if (objEntity2.ExposedFloorUValueKnownExtension3)
					{
						this.Table_CreateRow2("U-Value", objEntity2.ExposedFloorUValueExtension3.ToString());
					}
				}
			}
			// Extension (4) floors, same tests with the Extension4 fields.
			if (objEntity1.AgeBandExtension4 != "Not Applicable")
			{
				this.Table_CreateHeader2("Extension (4)");
				this.Table_CreateHeader3("Ground Floor Details");
				this.Table_CreateRow2("Floor Type", objEntity2.GroundFloorTypeExtension4);
				if (objEntity2.GroundFloorTypeExtension4 == "Ground Floor")
				{
					this.Table_CreateRow2("Construction Type", objEntity2.GroundFloorConstructionExtension4);
					this.Table_CreateRow2("Insulation Type", objEntity2.GroundFloorInsulationExtension4);
					if (objEntity2.GroundFloorUValueKnownExtension4)
					{
						this.Table_CreateRow2("U-Value", objEntity2.GroundFloorUValueExtension4.ToString());
					}
					else
					{
						this.Table_CreateRow2("Insulation Thickness", objEntity2.GroundFloorInsulationThicknessExtension4);
					}
				}
				if (objEntity2.ExposedFloorTypeExtension4 == "Above Unheated Space" || objEntity2.ExposedFloorTypeExtension4 == "Fully Exposed")
				{
					this.Table_CreateHeader3("Overhanging Floor Details");
					this.Table_CreateRow2("Floor Type", objEntity2.ExposedFloorTypeExtension4);
					this.Table_CreateRow2("Insulation Type", objEntity2.ExposedFloorInsulationExtension4);
					if (objEntity2.ExposedFloorUValueKnownExtension4)
					{
						this.Table_CreateRow2("U-Value", objEntity2.ExposedFloorUValueExtension4.ToString());
					}
				}
			}

			this.Table_CreateHorizontalLine5();

			this.Table_CreateHeader1("11. Roofs");

			this.Table_CreateHeader2("Main Property");
			this.Table_CreateHeader3("Roof Details");
			this.Table_CreateRow2("Construction Type", objEntity2.RoofConstructionMain);
			// Roof details end after the construction row when another dwelling or the same
			// dwelling is above. Loft access is asked only for the pitched slates-or-tiles type.
			// Insulation "None" or "Unknown" stops after the type row. Otherwise a known U-value
			// replaces the thickness and additional insulation pair.
			if (objEntity2.RoofConstructionMain != "Another Dwelling Above" && objEntity2.RoofConstructionMain != "Same Dwelling Above")
			{
				if (objEntity2.RoofConstructionMain == "Pitched (Slates or Tiles)")
				{
					this.Table_CreateRow2("Access to Loft", General.BooleanToYesNo(objEntity2.RoofAccessMain));
				}
				this.Table_CreateRow2("Insulation Type", objEntity2.RoofInsulationTypeMain);
				if (objEntity2.RoofInsulationTypeMain != "None" && objEntity2.RoofInsulationTypeMain != "Unknown")
				{
					if (objEntity2.RoofUValueKnownMain)
					{
						this.Table_CreateRow2("U-Value", objEntity2.RoofUValueMain.ToString());
					}
					else
					{
						this.Table_CreateRow2("Insulation Thickness", objEntity2.RoofInsulationThicknessMain);
						this.Table_CreateRow2("Additional Insulation", General.BooleanToYesNo(objEntity2.RoofInsulationExtraMain));
					}
				}
			}

			// Extension roofs repeat the main property logic with their own fields, each under its
			// age band test.
			if (objEntity1.AgeBandExtension != "Not Applicable")
			{
				this.Table_CreateHeader2("Extension (1)");
				this.Table_CreateHeader3("Roof Details");
				this.Table_CreateRow2("Construction Type", objEntity2.RoofConstructionExtension);
				if (objEntity2.RoofConstructionExtension != "Another Dwelling Above" && objEntity2.RoofConstructionExtension != "Same Dwelling Above")
				{
					if (objEntity2.RoofConstructionExtension == "Pitched (Slates or Tiles)")
					{
						this.Table_CreateRow2("Access to Loft", General.BooleanToYesNo(objEntity2.RoofAccessExtension));
					}
					this.Table_CreateRow2("Insulation Type", objEntity2.RoofInsulationTypeExtension);
					if (objEntity2.RoofInsulationTypeExtension != "None" && objEntity2.RoofInsulationTypeExtension != "Unknown")
					{
						if (objEntity2.RoofUValueKnownExtension)
						{
							this.Table_CreateRow2("U-Value", objEntity2.RoofUValueExtension.ToString());
						}
						else
						{
							this.Table_CreateRow2("Insulation Thickness", objEntity2.RoofInsulationThicknessExtension);
							this.Table_CreateRow2("Additional Insulation", General.BooleanToYesNo(objEntity2.RoofInsulationExtraExtension));
						}
					}
				}
			}
			// Extension (2) roof, same construction, access and insulation tests.
			if (objEntity1.AgeBandExtension2 != "Not Applicable")
			{
				this.Table_CreateHeader2("Extension (2)");
				this.Table_CreateHeader3("Roof Details");
				this.Table_CreateRow2("Construction Type", objEntity2.RoofConstructionExtension2);
				if (objEntity2.RoofConstructionExtension2 != "Another Dwelling Above" && objEntity2.RoofConstructionExtension2 != "Same Dwelling Above")
				{
					if (objEntity2.RoofConstructionExtension2 == "Pitched (Slates or Tiles)")
					{
						this.Table_CreateRow2("Access to Loft", General.BooleanToYesNo(objEntity2.RoofAccessExtension2));
					}
					this.Table_CreateRow2("Insulation Type", objEntity2.RoofInsulationTypeExtension2);
					if (objEntity2.RoofInsulationTypeExtension2 != "None" && objEntity2.RoofInsulationTypeExtension2 != "Unknown")
					{
						if (objEntity2.RoofUValueKnownExtension2)
						{
							this.Table_CreateRow2("U-Value", objEntity2.RoofUValueExtension2.ToString());
						}
						else
						{
							this.Table_CreateRow2("Insulation Thickness", objEntity2.RoofInsulationThicknessExtension2);
							this.Table_CreateRow2("Additional Insulation", General.BooleanToYesNo(objEntity2.RoofInsulationExtraExtension2));
						}
					}
				}
			}
			// Extension (3) roof, same tests with the Extension3 fields.
			if (objEntity1.AgeBandExtension3 != "Not Applicable")
			{
				this.Table_CreateHeader2("Extension (3)");
				this.Table_CreateHeader3("Roof Details");
				this.Table_CreateRow2("Construction Type", objEntity2.RoofConstructionExtension3);
				if (objEntity2.RoofConstructionExtension3 != "Another Dwelling Above" && objEntity2.RoofConstructionExtension3 != "Same Dwelling Above")
				{
					if (objEntity2.RoofConstructionExtension3 == "Pitched (Slates or Tiles)")
					{
						this.Table_CreateRow2("Access to Loft", General.BooleanToYesNo(objEntity2.RoofAccessExtension3));
					}
					this.Table_CreateRow2("Insulation Type", objEntity2.RoofInsulationTypeExtension3);
					if (objEntity2.RoofInsulationTypeExtension3 != "None" && objEntity2.RoofInsulationTypeExtension3 != "Unknown")
					{
						if (objEntity2.RoofUValueKnownExtension3)
						{
							this.Table_CreateRow2("U-Value", objEntity2.RoofUValueExtension3.ToString());
						}
						else
						{
							this.Table_CreateRow2("Insulation Thickness", objEntity2.RoofInsulationThicknessExtension3);
							this.Table_CreateRow2("Additional Insulation", General.BooleanToYesNo(objEntity2.RoofInsulationExtraExtension3));
						}
					}
				}
			}
			// Extension (4) roof, same tests with the Extension4 fields.
			if (objEntity1.AgeBandExtension4 != "Not Applicable")
			{
				this.Table_CreateHeader2("Extension (4)");
				this.Table_CreateHeader3("Roof Details");
				this.Table_CreateRow2("Construction Type", objEntity2.RoofConstructionExtension4);
				if (objEntity2.RoofConstructionExtension4 != "Another Dwelling Above" && objEntity2.RoofConstructionExtension4 != "Same Dwelling Above")
				{
					if (objEntity2.RoofConstructionExtension4 == "Pitched (Slates or Tiles)")
					{
						this.Table_CreateRow2("Access to Loft", General.BooleanToYesNo(objEntity2.RoofAccessExtension4));
					}
					this.Table_CreateRow2("Insulation Type", objEntity2.RoofInsulationTypeExtension4);
					if (objEntity2.RoofInsulationTypeExtension4 != "None" && objEntity2.RoofInsulationTypeExtension4 != "Unknown")
					{
						if (objEntity2.RoofUValueKnownExtension4)
						{
							this.Table_CreateRow2("U-Value", objEntity2.RoofUValueExtension4.ToString());
						}
						else
						{
							this.Table_CreateRow2("Insulation Thickness", objEntity2.RoofInsulationThicknessExtension4);
							this.Table_CreateRow2("Additional Insulation", General.BooleanToYesNo(objEntity2.RoofInsulationExtraExtension4));
						}
					}
				}
			}

			this.Table_CreateHorizontalLine5();

			// Section 12 uses the same five roof age bands as the roof room count. Each building
			// part whose band is set gets its own roof room block.
			if (objEntity1.AgeBandRoof != "Not Applicable" || objEntity1.AgeBandRoofExtension != "Not Applicable" || objEntity1.AgeBandRoofExtension2 != "Not Applicable" || objEntity1.AgeBandRoofExtension3 != "Not Applicable" || objEntity1.AgeBandRoofExtension4 != "Not Applicable")
			{
				this.Table_CreateHeader1("12. Roof Rooms");
				if (objEntity1.AgeBandRoof != "Not Applicable")
				{
					this.Table_CreateHeader2("Main Property");
					this.Table_CreateHeader3("Roof Room Details");
					this.Table_CreateRow2("Insulation Type", objEntity3.RoomsInRoofInsulationTypeMain);
					// With element details known, a small table always lists the first flat
					// ceiling, sloping roof, stud wall and gable wall. The second of each is
					// listed only when its area is above zero. The header adds 24 and each element
					// row 24, so a full table with all second elements adds 24 + 8 × 24 = 216.
					if (objEntity3.RoomsInRoofKnownMain == true)
					{
						this.Table_CreateHeaderRoofRooms("Element<br />Name", "Area (" + "m\u00B2)", "U-Value (" + "W/m\u00B2K)");
						this.Table_CreateRowRoofRooms("Flat Ceiling (1)", objEntity3.RoomsInRoofCeilingArea1Main, objEntity3.RoomsInRoofCeilingUValue1Main);
						if (objEntity3.RoomsInRoofCeilingArea2Main > 0.00)
						{
							this.Table_CreateRowRoofRooms("Flat Ceiling (2)", objEntity3.RoomsInRoofCeilingArea2Main, objEntity3.RoomsInRoofCeilingUValue2Main);
						}
						this.Table_CreateRowRoofRooms("Sloping Roof (1)", objEntity3.RoomsInRoofSlopeArea1Main, objEntity3.RoomsInRoofSlopeUValue1Main);
						if (objEntity3.RoomsInRoofSlopeArea2Main > 0.00)
						{
							this.Table_CreateRowRoofRooms("Sloping Roof (2)", objEntity3.RoomsInRoofSlopeArea2Main, objEntity3.RoomsInRoofSlopeUValue2Main);
						}
						this.Table_CreateRowRoofRooms("Stud Wall (1)", objEntity3.RoomsInRoofStudArea1Main, objEntity3.RoomsInRoofStudUValue1Main);
						if (objEntity3.RoomsInRoofStudArea2Main > 0.00)
						{
							this.Table_CreateRowRoofRooms("Stud Wall (2)", objEntity3.RoomsInRoofStudArea2Main, objEntity3.RoomsInRoofStudUValue2Main);
						}
						this.Table_CreateRowRoofRooms("Gable Wall (1)", objEntity3.RoomsInRoofGableArea1Main, objEntity3.RoomsInRoofGableUValue1Main);
						if (objEntity3.RoomsInRoofGableArea2Main > 0.00)
						{
							this.Table_CreateRowRoofRooms("Gable Wall (2)", objEntity3.RoomsInRoofGableArea2Main, objEntity3.RoomsInRoofGableUValue2Main);
						}
					}
					else if (objEntity3.RoomsInRoofInsulationTypeMain != "None" && objEntity3.RoomsInRoofInsulationTypeMain != "Unknown")
					{
						this.Table_CreateRow2("Ceiling Insulation Thickness", objEntity3.RoomsInRoofInsulationThicknessMain);
						if (objEntity3.RoomsInRoofInsulationTypeMain == "All Elements")
						{
							this.Table_CreateRow2("Wall and Sloping Part Insulation Thickness", objEntity3.RoomsInRoofWallInsulationThicknessMain, true);
						}
						this.Table_CreateRow2("Roof Room Connected", General.BooleanToYesNo(objEntity3.RoomsInRoofConnectedMain));
					}
				}
				// Extension roof rooms repeat the main property logic, each under that extension's
				// roof age band.
				if (objEntity1.AgeBandRoofExtension != "Not Applicable")
				{
					this.Table_CreateHeader2("Extension (1)");
					this.Table_CreateHeader3("Roof Room Details");
					this.Table_CreateRow2("Insulation Type", objEntity3.RoomsInRoofInsulationTypeExtension);
					if (objEntity3.RoomsInRoofKnownExtension == true)
					{
						this.Table_CreateHeaderRoofRooms("Element<br />Name", "Area (" + "m\u00B2)", "U-Value (" + "W/m\u00B2K)");
						this.Table_CreateRowRoofRooms("Flat Ceiling (1)", objEntity3.RoomsInRoofCeilingArea1Extension, objEntity3.RoomsInRoofCeilingUValue1Extension);
						if (objEntity3.RoomsInRoofCeilingArea2Extension > 0.00)
						{
							this.Table_CreateRowRoofRooms("Flat Ceiling (2)", objEntity3.RoomsInRoofCeilingArea2Extension, objEntity3.RoomsInRoofCeilingUValue2Extension);
						}
						this.Table_CreateRowRoofRooms("Sloping Roof (1)", objEntity3.RoomsInRoofSlopeArea1Extension, objEntity3.RoomsInRoofSlopeUValue1Extension);
						if (objEntity3.RoomsInRoofSlopeArea2Extension > 0.00)
						{
							this.Table_CreateRowRoofRooms("Sloping Roof (2)", objEntity3.RoomsInRoofSlopeArea2Extension, objEntity3.RoomsInRoofSlopeUValue2Extension);
						}
						this.Table_CreateRowRoofRooms("Stud Wall (1)", objEntity3.RoomsInRoofStudArea1Extension, objEntity3.RoomsInRoofStudUValue1Extension);
						if (objEntity3.RoomsInRoofStudArea2Extension > 0.00)
						{
							this.Table_CreateRowRoofRooms("Stud Wall (2)", objEntity3.RoomsInRoofStudArea2Extension, objEntity3.RoomsInRoofStudUValue2Extension);
						}
						this.Table_CreateRowRoofRooms("Gable Wall (1)", objEntity3.RoomsInRoofGableArea1Extension, objEntity3.RoomsInRoofGableUValue1Extension);
						if (objEntity3.RoomsInRoofGableArea2Extension > 0.00)
						{
							this.Table_CreateRowRoofRooms("Gable Wall (2)", objEntity3.RoomsInRoofGableArea2Extension, objEntity3.RoomsInRoofGableUValue2Extension);
						}

					}
					else if (objEntity3.RoomsInRoofInsulationTypeExtension != "None" && objEntity3.RoomsInRoofInsulationTypeExtension != "Unknown")
					{
						this.Table_CreateRow2("Ceiling Insulation Thickness", objEntity3.RoomsInRoofInsulationThicknessExtension);
						if (objEntity3.RoomsInRoofInsulationTypeExtension == "All Elements")
						{
							this.Table_CreateRow2("Wall and Sloping Part Insulation Thickness", objEntity3.RoomsInRoofWallInsulationThicknessExtension, true);
						}
						this.Table_CreateRow2("Roof Room Connected", General.BooleanToYesNo(objEntity3.RoomsInRoofConnectedExtension));
					}
				}
				// Extension (2) roof room, the same known-elements or thickness layout.
				if (objEntity1.AgeBandRoofExtension2 != "Not Applicable")
				{
					this.Table_CreateHeader2("Extension (2)");
					this.Table_CreateHeader3("Roof Room Details");
					this.Table_CreateRow2("Insulation Type", objEntity3.RoomsInRoofInsulationTypeExtension2);
					if (objEntity3.RoomsInRoofKnownExtension2 == true)
					{
						this.Table_CreateHeaderRoofRooms("Element<br />Name", "Area (" + "m\u00B2)", "U-Value (" + "W/m\u00B2K)");
						this.Table_CreateRowRoofRooms("Flat Ceiling (1)", objEntity3.RoomsInRoofCeilingArea1Extension2, objEntity3.RoomsInRoofCeilingUValue1Extension2);
						if (objEntity3.RoomsInRoofCeilingArea2Extension2 > 0.00)
						{
							this.Table_CreateRowRoofRooms("Flat Ceiling (2)", objEntity3.RoomsInRoofCeilingArea2Extension2, objEntity3.RoomsInRoofCeilingUValue2Extension2);
						}
						this.Table_CreateRowRoofRooms("Sloping Roof (1)", objEntity3.RoomsInRoofSlopeArea1Extension2, objEntity3.RoomsInRoofSlopeUValue1Extension2);
						if (objEntity3.RoomsInRoofSlopeArea2Extension2 > 0.00)
						{
							this.Table_CreateRowRoofRooms("Sloping Roof (2)", objEntity3.RoomsInRoofSlopeArea2Extension2, objEntity3.RoomsInRoofSlopeUValue2Extension2);
						}
						this.Table_CreateRowRoofRooms("Stud Wall (1)", objEntity3.RoomsInRoofStudArea1Extension2, objEntity3.RoomsInRoofStudUValue1Extension2);
						if (objEntity3.RoomsInRoofStudArea2Extension2 > 0.00)
						{
							this.Table_CreateRowRoofRooms("Stud Wall (2)", objEntity3.RoomsInRoofStudArea2Extension2, objEntity3.RoomsInRoofStudUValue2Extension2);
						}
						this.Table_CreateRowRoofRooms("Gable Wall (1)", objEntity3.RoomsInRoofGableArea1Extension2, objEntity3.RoomsInRoofGableUValue1Extension2);
						if (objEntity3.RoomsInRoofGableArea2Extension2 > 0.00)
						{
							this.Table_CreateRowRoofRooms("Gable Wall (2)", objEntity3.RoomsInRoofGableArea2Extension2, objEntity3.RoomsInRoofGableUValue2Extension2);
						}
					}
					else if (objEntity3.RoomsInRoofInsulationTypeExtension2 != "None" && objEntity3.RoomsInRoofInsulationTypeExtension2 != "Unknown")
					{
						this.Table_CreateRow2("Ceiling Insulation Thickness", objEntity3.RoomsInRoofInsulationThicknessExtension2);
						if (objEntity3.RoomsInRoofInsulationTypeExtension2 == "All Elements")
						{
							this.Table_CreateRow2("Wall and Sloping Part Insulation Thickness", objEntity3.RoomsInRoofWallInsulationThicknessExtension2, true);
						}
						this.Table_CreateRow2("Roof Room Connected", General.BooleanToYesNo(objEntity3.RoomsInRoofConnectedExtension2));
					}
				}
				// Extension (3) roof room, the same layout with the Extension3 fields.
				if (objEntity1.AgeBandRoofExtension3 != "Not Applicable")
				{
					this.Table_CreateHeader2("Extension (3)");
					this.Table_CreateHeader3("Roof Room Details");
					this.Table_CreateRow2("Insulation Type", objEntity3.RoomsInRoofInsulationTypeExtension3);
					if (objEntity3.RoomsInRoofKnownExtension3 == true)
					{
						this.Table_CreateHeaderRoofRooms("Element<br />Name", "Area (" + "m\u00B2)", "U-Value (" + "W/m\u00B2K)");
						this.Table_CreateRowRoofRooms("Flat Ceiling (1)", objEntity3.RoomsInRoofCeilingArea1Extension3, objEntity3.RoomsInRoofCeilingUValue1Extension3);
						if (objEntity3.RoomsInRoofCeilingArea2Extension3 > 0.00)
						{
							this.Table_CreateRowRoofRooms("Flat Ceiling (2)", objEntity3.RoomsInRoofCeilingArea2Extension3, objEntity3.RoomsInRoofCeilingUValue2Extension3);
						}
						this.Table_CreateRowRoofRooms("Sloping Roof (1)", objEntity3.RoomsInRoofSlopeArea1Extension3, objEntity3.RoomsInRoofSlopeUValue1Extension3);
						if (objEntity3.RoomsInRoofSlopeArea2Extension3 > 0.00)
						{
							this.Table_CreateRowRoofRooms("Sloping Roof (2)", objEntity3.RoomsInRoofSlopeArea2Extension3, objEntity3.RoomsInRoofSlopeUValue2Extension3);
						}
						this.Table_CreateRowRoofRooms("Stud Wall (1)", objEntity3.RoomsInRoofStudArea1Extension3, objEntity3.RoomsInRoofStudUValue1Extension3);
						if (objEntity3.RoomsInRoofStudArea2Extension3 > 0.00)
						{
							this.Table_CreateRowRoofRooms("Stud Wall (2)", objEntity3.RoomsInRoofStudArea2Extension3, objEntity3.RoomsInRoofStudUValue2Extension3);
						}
						this.Table_CreateRowRoofRooms("Gable Wall (1)", objEntity3.RoomsInRoofGableArea1Extension3, objEntity3.RoomsInRoofGableUValue1Extension3);
						if (objEntity3.RoomsInRoofGableArea2Extension3 > 0.00)
						{
							this.Table_CreateRowRoofRooms("Gable Wall (2)", objEntity3.RoomsInRoofGableArea2Extension3, objEntity3.RoomsInRoofGableUValue2Extension3);
						}
					}
					else if (objEntity3.RoomsInRoofInsulationTypeExtension3 != "None" && objEntity3.RoomsInRoofInsulationTypeExtension3 != "Unknown")
					{
						this.Table_CreateRow2("Ceiling Insulation Thickness", objEntity3.RoomsInRoofInsulationThicknessExtension3);
						if (objEntity3.RoomsInRoofInsulationTypeExtension3 == "All Elements")
						{
							this.Table_CreateRow2("Wall and Sloping Part Insulation Thickness", objEntity3.RoomsInRoofWallInsulationThicknessExtension3, true);
						}
						this.Table_CreateRow2("Roof Room Connected", General.BooleanToYesNo(objEntity3.RoomsInRoofConnectedExtension3));
					}
				}
				// Extension (4) roof room, the same layout with the Extension4 fields.
				if (objEntity1.AgeBandRoofExtension4 != "Not Applicable")
				{
					this.Table_CreateHeader2("Extension (4)");
					this.Table_CreateHeader3("Roof Room Details");
					this.Table_CreateRow2("Insulation Type", objEntity3.RoomsInRoofInsulationTypeExtension4);
					if (objEntity3.RoomsInRoofKnownExtension4 == true)
					{
						this.Table_CreateHeaderRoofRooms("Element<br />Name", "Area (" + "m\u00B2)", "U-Value (" + "W/m\u00B2K)");
						this.Table_CreateRowRoofRooms("Flat Ceiling (1)", objEntity3.RoomsInRoofCeilingArea1Extension4, objEntity3.RoomsInRoofCeilingUValue1Extension4);
						if (objEntity3.RoomsInRoofCeilingArea2Extension4 > 0.00)
						{
							this.Table_CreateRowRoofRooms("Flat Ceiling (2)", objEntity3.RoomsInRoofCeilingArea2Extension4, objEntity3.RoomsInRoofCeilingUValue2Extension4);
						}
						this.Table_CreateRowRoofRooms("Sloping Roof (1)", objEntity3.RoomsInRoofSlopeArea1Extension4, objEntity3.RoomsInRoofSlopeUValue1Extension4);
						if (objEntity3.RoomsInRoofSlopeArea2Extension4 > 0.00)
						{
							this.Table_CreateRowRoofRooms("Sloping Roof (2)", objEntity3.RoomsInRoofSlopeArea2Extension4, objEntity3.RoomsInRoofSlopeUValue2Extension4);
						}
						this.Table_CreateRowRoofRooms("Stud Wall (1)", objEntity3.RoomsInRoofStudArea1Extension4, objEntity3.RoomsInRoofStudUValue1Extension4);
						if (objEntity3.RoomsInRoofStudArea2Extension4 > 0.00)
						{
							this.Table_CreateRowRoofRooms("Stud Wall (2)", objEntity3.RoomsInRoofStudArea2Extension4, objEntity3.RoomsInRoofStudUValue2Extension4);
						}
						this.Table_CreateRowRoofRooms("Gable Wall (1)", objEntity3.RoomsInRoofGableArea1Extension4, objEntity3.RoomsInRoofGableUValue1Extension4);
						if (objEntity3.RoomsInRoofGableArea2Extension4 > 0.00)
						{
							this.Table_CreateRowRoofRooms("Gable Wall (2)", objEntity3.RoomsInRoofGableArea2Extension4, objEntity3.RoomsInRoofGableUValue2Extension4);
						}
					}
					else if (objEntity3.RoomsInRoofInsulationTypeExtension4 != "None" && objEntity3.RoomsInRoofInsulationTypeExtension4 != "Unknown")
					{
						this.Table_CreateRow2("Ceiling Insulation Thickness", objEntity3.RoomsInRoofInsulationThicknessExtension4);
						if (objEntity3.RoomsInRoofInsulationTypeExtension4 == "All Elements")
						{
							this.Table_CreateRow2("Wall and Sloping Part Insulation Thickness", objEntity3.RoomsInRoofWallInsulationThicknessExtension4, true);
						}
						this.Table_CreateRow2("Roof Room Connected", General.BooleanToYesNo(objEntity3.RoomsInRoofConnectedExtension4));
					}
				}

				this.Table_CreateHorizontalLine5();
			}

			// Section 13 appears only for the "Not Separated" conservatory type. Other types
			// appear only as the conservatory type row in section 4.
			if (objEntity1.ConservatoryType == "Not Separated")
			{
				this.Table_CreateHeader1("13. Non Separated Conservatory");
				this.Table_CreateRow2("Area (" + "m\u00B2)", objEntity3.ConservatoryArea.ToString());
				this.Table_CreateRow2("Perimeter (m)", objEntity3.ConservatoryPerimeter.ToString());
				this.Table_CreateRow2("Height (number of half storeys of main dwelling)", objEntity3.ConservatoryHeight.ToString(), true);
				this.Table_CreateRow2("Double Glazed", General.BooleanToYesNo(objEntity3.ConservatoryDoubleGlazed));

				this.Table_CreateHorizontalLine5();
			}

			this.Table_CreateHeader1("14. Main Heating System (1)");
			this.Table_CreateHeader2("Main Heating Classification");
			this.Table_CreateRow2("Heating Source", objEntity3.PrimaryHeatingType1);
			// Main heating system 1 branches as in the brief report, with two differences. The
			// database branch uses the efficiency source text itself as its sub-heading, and
			// storage heaters list up to four types. For a community heat network the fuel and
			// efficiency source rows are left out here, and the network name appears in section
			// 17.
			if (objEntity3.PrimaryHeatingType1 != "None")
			{
				if (bCommunityHeatNetwork == false)
				{
					this.Table_CreateRow2("Heating Fuel", objEntity3.PrimaryHeatingType2);
					this.Table_CreateRow2("Efficiency Source", objEntity3.BoilerSelect);
				}
				if (RdSAP_994.IsBoilerEfficiencySourceDatabase_WithExclusions(this.objEntity3.BoilerSelect))
				{
					this.Table_CreateHeader2(this.objEntity3.BoilerSelect);
					this.Table_CreateRow2("Brand Name", this.objEntity3.BoilerManufacturer);
					this.Table_CreateRow2("Model Name", this.objEntity3.BoilerModel);
					this.Table_CreateRow2("Model Qualifier", this.objEntity3.BoilerVersion);
					if (this.objEntity3.BoilerHeatDistributionType != "Not Applicable")
					{
						this.Table_CreateRow2("Heat Pump - Heat Distribution Type", this.objEntity3.BoilerHeatDistributionType, true);
					}
					if (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(this.objEntity3.BoilerSelect) == false && RdSAP_994.IsBoilerEfficiencySourceDatabase_Cogen(this.objEntity3.BoilerSelect) == false)
					{
						this.Table_CreateRow2("Heating Efficiency (%)", this.objEntity3.BoilerEfficiency.ToString());
					}
				}
				else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(this.objEntity3.BoilerSelect))
				{
					this.Table_CreateHeader2("Product Database (Electric Storage Heaters)");
					this.Table_CreateRow2("Number of Different Storage Heater Types", this.objEntity3.SHTypes.ToString());
					this.Table_CreateRow2("High Heat Retention Storage Heaters Present", General.BooleanToYesNo(this.objEntity3.SHHighHeatRetention));
					this.Table_CreateHeader3("Electric Storage Heaters (Type 1)");
					this.Table_CreateRow2("Quantity", this.objEntity3.SHQuantity1.ToString());
					this.Table_CreateRow2("Brand Name", this.objEntity3.BoilerManufacturer);
					this.Table_CreateRow2("Model Name", this.objEntity3.BoilerModel);
					this.Table_CreateRow2("Model Qualifier", this.objEntity3.BoilerVersion);
					this.Table_CreateRow2("Heating Efficiency (%)", this.objEntity3.BoilerEfficiency.ToString());
					// SHTypes decides how many storage heater types are listed. Type 1 is always
					// listed, from the Boiler fields. Types 2 to 4 come from the SH fields when
					// SHTypes is at least 2, 3 or 4. Example: SHTypes 3 lists types 1, 2 and 3; 0
					// or 1 lists only type 1.
					if (this.objEntity3.SHTypes >= 2)
					{
						this.Table_CreateHeader3("Electric Storage Heaters (Type 2)");
						this.Table_CreateRow2("Quantity", this.objEntity3.SHQuantity2.ToString());
						this.Table_CreateRow2("Brand Name", this.objEntity3.SHManufacturer2);
						this.Table_CreateRow2("Model Name", this.objEntity3.SHModel2);
						this.Table_CreateRow2("Model Qualifier", this.objEntity3.SHVersion2);
						this.Table_CreateRow2("Heating Efficiency (%)", this.objEntity3.SHEfficiency2.ToString());
					}
					if (this.objEntity3.SHTypes >= 3)
					{
						this.Table_CreateHeader3("Electric Storage Heaters (Type 3)");
						this.Table_CreateRow2("Quantity", this.objEntity3.SHQuantity3.ToString());
						this.Table_CreateRow2("Brand Name", this.objEntity3.SHManufacturer3);
						this.Table_CreateRow2("Model Name", this.objEntity3.SHModel3);
						this.Table_CreateRow2("Model Qualifier", this.objEntity3.SHVersion3);
						this.Table_CreateRow2("Heating Efficiency (%)", this.objEntity3.SHEfficiency3.ToString());
					}
					if (this.objEntity3.SHTypes >= 4)
					{
						this.Table_CreateHeader3("Electric Storage Heaters (Type 4)");
						this.Table_CreateRow2("Quantity", this.objEntity3.SHQuantity4.ToString());
						this.Table_CreateRow2("Brand Name", this.objEntity3.SHManufacturer4);
						this.Table_CreateRow2("Model Name", this.objEntity3.SHModel4);
						this.Table_CreateRow2("Model Qualifier", this.objEntity3.SHVersion4);
						this.Table_CreateRow2("Heating Efficiency (%)", this.objEntity3.SHEfficiency4.ToString());
					}
				}
				else if (bCommunityHeatNetwork == false)
				{
					this.Table_CreateHeader2("SAP 2012 Table 4b");
					this.Table_CreateRow2("Heating Type", this.objEntity3.PrimaryHeatingType3);
					this.Table_CreateRow2("Heating Description", this.objEntity3.PrimaryHeatingType4);
					this.Table_CreateRow2("Heating Efficiency (%)", this.objEntity3.BoilerEfficiency.ToString());
				}
				this.Table_CreateHeader2("Main Heating System Controls");
				this.Table_CreateRow2("Control Type", this.objEntity3.PrimaryHeatingControlType);
				// The zone control and compensation device blocks appear only when their presence
				// flags are set.
				if (this.objEntity3.TTZCPresent)
				{
					this.Table_CreateHeader2("Time and Temperature Zone Control");
					this.Table_CreateRow2("Brand Name", this.objEntity3.TTZCManufacturer);
					this.Table_CreateRow2("Model Name", this.objEntity3.TTZCModel);
					this.Table_CreateRow2("Model Qualifier", this.objEntity3.TTZCVersion);
					this.Table_CreateRow2("Device Functionality", this.objEntity3.TTZCType);
				}
				if (this.objEntity3.WCPresent)
				{
					this.Table_CreateHeader2("Weather/Load Compensation Control");
					this.Table_CreateRow2("Brand Name", this.objEntity3.WCManufacturer);
					this.Table_CreateRow2("Model Name", this.objEntity3.WCModel);
					this.Table_CreateRow2("Model Qualifier", this.objEntity3.WCVersion);
					this.Table_CreateRow2("Device Functionality", this.objEntity3.WCType);
				}
				// The Other Main Heating Details heading is written only when at least one of its
				// five rows will follow, so it never stands empty. The five conditions below
				// repeat the parts of this test one by one.
				if (this.objEntity3.FlueType != "Not Applicable" || this.objEntity3.PrimaryHeatingEmitterType != "Not Applicable" || this.objEntity3.PumpAge != "Not Applicable" || RdSAP_994.IsMH_HeatPump(objEntity3.PrimaryHeatingType3) == true || this.objEntity3.DesignFlowTemperature != "Not Applicable")
				{
					this.Table_CreateHeader2("Other Main Heating Details");
					if (this.objEntity3.FlueType != "Not Applicable")
					{
						this.Table_CreateRow2("Flue Type", this.objEntity3.FlueType);
						this.Table_CreateRow2("Fan Assisted Flue", General.BooleanToYesNo(this.objEntity3.FanAssistedPresent));
					}
					if (this.objEntity3.PrimaryHeatingEmitterType != "Not Applicable")
					{
						this.Table_CreateRow2("Heat Emitter Type", this.objEntity3.PrimaryHeatingEmitterType);
					}
					if (this.objEntity3.PumpAge != "Not Applicable")
					{
						this.Table_CreateRow2("Central Heating Pump Age", this.objEntity3.PumpAge);
					}
					if (RdSAP_994.IsMH_HeatPump(this.objEntity3.PrimaryHeatingType3) == true)
					{
						this.Table_CreateRow2("Heat Pump - MCS Installation Certificate Present", General.BooleanToYesNo(this.objEntity3.MCSCertificatePresent), true);
					}
					if (this.objEntity3.DesignFlowTemperature != "Not Applicable")
					{
						this.Table_CreateRow2("Design Flow Temperature of Heat Generator", this.objEntity3.DesignFlowTemperature, true);
					}
				}
				// Related details are inside the not-"None" branch, so a dwelling without main
				// heating shows no meter, gas or fireplace rows in the detailed report.
				this.Table_CreateHeader2("Related Details");
				this.Table_CreateRow2("Electricity Meter Type", this.objEntity3.MeterType);
				this.Table_CreateRow2("Mains Gas Available", General.BooleanToYesNo(this.objEntity3.MainsGasAvailable));
				this.Table_CreateRow2("Number of Open Fireplaces", this.objEntity1.NoOfOpenChimneys.ToString());
				// Flue gas heat recovery for system 1. The store row is written only when the
				// store flag is true, so it always shows BooleanToYesNo's text for true. The PV
				// sub-block needs both the store flag and the PV flag.
				if (this.objEntity3.FGHRSPresent1 == true)
				{
					this.Table_CreateHeader2("Flue Gas Heat Recovery System");
					this.Table_CreateRow2("Brand Name", this.objEntity3.FGHRSManufacturer1);
					this.Table_CreateRow2("Model Name", this.objEntity3.FGHRSModel1);
					this.Table_CreateRow2("Model Qualfier", this.objEntity3.FGHRSVersion1);
					if (this.objEntity3.FGHRSCloseCoupledStore1 == true)
					{
						this.Table_CreateRow2("Close-Coupled External Store Present", General.BooleanToYesNo(this.objEntity3.FGHRSCloseCoupledStore1), true);
						if (this.objEntity3.FGHRSPVPresent1 == true)
						{
							this.Table_CreateHeader3("PV Unit (for Heating the Close-Coupled External Store)");
							this.Table_CreateRow2("PV Unit Power (kWp)", this.objEntity3.FGHRSPVPower1.ToString());
							this.Table_CreateRow2("Angle", this.objEntity3.FGHRSPVAngle1);
							this.Table_CreateRow2("Orientation", this.objEntity3.FGHRSPVOrientation1);
							this.Table_CreateRow2("Shading", this.objEntity3.FGHRSPVShading1);
						}
					}
				}
			}

			this.Table_CreateHorizontalLine5();

			// Section 15 appears only when a second main heating source other than "None" is set.
			// It mirrors section 14 using the _2 fields, but has no community network branch. Any
			// source that is neither database nor storage heaters falls through to the Table 4b
			// rows.
			if (this.objEntity3.PrimaryHeatingType1_2 != "None")
			{
				this.Table_CreateHeader1("15. Main Heating System (2)");
				this.Table_CreateHeader2("Main Heating Type");
				this.Table_CreateRow2("Heating Source", this.objEntity3.PrimaryHeatingType1_2);
				this.Table_CreateRow2("Heating Fuel", this.objEntity3.PrimaryHeatingType2_2);
				this.Table_CreateRow2("Efficiency Source", this.objEntity3.BoilerSelect_2);
				if (RdSAP_994.IsBoilerEfficiencySourceDatabase_WithExclusions(this.objEntity3.BoilerSelect_2))
				{
					this.Table_CreateHeader2(this.objEntity3.BoilerSelect_2);
					this.Table_CreateRow2("Brand Name", this.objEntity3.BoilerManufacturer_2);
					this.Table_CreateRow2("Model Name", this.objEntity3.BoilerModel_2);
					this.Table_CreateRow2("Model Qualifier", this.objEntity3.BoilerVersion_2);
					if (this.objEntity3.BoilerHeatDistributionType_2 != "Not Applicable")
					{
						this.Table_CreateRow2("Heat Pump - Heat Distribution Type", this.objEntity3.BoilerHeatDistributionType_2, true);
					}
					if (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(this.objEntity3.BoilerSelect_2) == false && RdSAP_994.IsBoilerEfficiencySourceDatabase_Cogen(this.objEntity3.BoilerSelect_2) == false)
					{
						this.Table_CreateRow2("Heating Efficiency (%)", this.objEntity3.BoilerEfficiency_2.ToString());
					}
				}
				else if (RdSAP_994.IsBoilerEfficiencySourceDatabase_StorageHeaters(this.objEntity3.BoilerSelect_2))
				{
					this.Table_CreateHeader2("Product Database (Electric Storage Heaters)");
					this.Table_CreateRow2("Number of Different Storage Heater Types", this.objEntity3.SHTypes_2.ToString());
					this.Table_CreateRow2("High Heat Retention Storage Heaters Present", General.BooleanToYesNo(this.objEntity3.SHHighHeatRetention_2));
					this.Table_CreateHeader3("Electric Storage Heaters (Type 1)");
					this.Table_CreateRow2("Quantity", this.objEntity3.SHQuantity1_2.ToString());
					this.Table_CreateRow2("Brand Name", this.objEntity3.BoilerManufacturer_2);
					this.Table_CreateRow2("Model Name", this.objEntity3.BoilerModel_2);
					this.Table_CreateRow2("Model Qualifier", this.objEntity3.BoilerVersion_2);
					this.Table_CreateRow2("Heating Efficiency (%)", this.objEntity3.BoilerEfficiency_2.ToString());
					// Storage heater types for system 2 follow the same thresholds on SHTypes_2 as
					// system 1 does on SHTypes.
					if (this.objEntity3.SHTypes_2 >= 2)
					{
						this.Table_CreateHeader3("Electric Storage Heaters (Type 2)");
						this.Table_CreateRow2("Quantity", this.objEntity3.SHQuantity2_2.ToString());
						this.Table_CreateRow2("Brand Name", this.objEntity3.SHManufacturer2_2);
						this.Table_CreateRow2("Model Name", this.objEntity3.SHModel2_2);
						this.Table_CreateRow2("Model Qualifier", this.objEntity3.SHVersion2_2);
						this.Table_CreateRow2("Heating Efficiency (%)", this.objEntity3.SHEfficiency2_2.ToString());
					}
					if (this.objEntity3.SHTypes_2 >= 3)
					{
						this.Table_CreateHeader3("Electric Storage Heaters (Type 3)");
						this.Table_CreateRow2("Quantity", this.objEntity3.SHQuantity3_2.ToString());
						this.Table_CreateRow2("Brand Name", this.objEntity3.SHManufacturer3_2);
						this.Table_CreateRow2("Model Name", this.objEntity3.SHModel3_2);
						this.Table_CreateRow2("Model Qualifier", this.objEntity3.SHVersion3_2);
						this.Table_CreateRow2("Heating Efficiency (%)", this.objEntity3.SHEfficiency3_2.ToString());
					}
					if (this.objEntity3.SHTypes_2 >= 4)
					{
						this.Table_CreateHeader3("Electric Storage Heaters (Type 4)");
						this.Table_CreateRow2("Quantity", this.objEntity3.SHQuantity4_2.ToString());
						this.Table_CreateRow2("Brand Name", this.objEntity3.SHManufacturer4_2);
						this.Table_CreateRow2("Model Name", this.objEntity3.SHModel4_2);
						this.Table_CreateRow2("Model Qualifier", this.objEntity3.SHVersion4_2);
						this.Table_CreateRow2("Heating Efficiency (%)", this.objEntity3.SHEfficiency4_2.ToString());
					}
				}
				else
				{
					this.Table_CreateHeader2("SAP 2012 Table 4b");
					this.Table_CreateRow2("Heating Type", this.objEntity3.PrimaryHeatingType3_2);
					this.Table_CreateRow2("Heating Description", this.objEntity3.PrimaryHeatingType4_2);
					this.Table_CreateRow2("Heating Efficiency (%)", this.objEntity3.BoilerEfficiency_2.ToString());
				}

				this.Table_CreateHeader2("2nd Main Heating System Details");
				this.Table_CreateRow2("2nd System Supplies DHW Only", General.BooleanToYesNo(this.objEntity3.BoilerDHWOnly_2), true);
				// The floor area share is asked only when the second system does not supply hot
				// water only.
				if (this.objEntity3.BoilerDHWOnly_2 == false)
				{
					this.Table_CreateRow2("Percent of Heated Floor Area Served by 2nd System", this.objEntity3.BoilerFraction_2.ToString(), true);

				}
				this.Table_CreateHeader2("Main Heating System Controls");
				this.Table_CreateRow2("Control Type", this.objEntity3.PrimaryHeatingControlType_2);
				if (this.objEntity3.TTZCPresent)
				{
					this.Table_CreateHeader2("Time and Temperature Zone Control");
					this.Table_CreateRow2("Brand Name", this.objEntity3.TTZCManufacturer2);
					this.Table_CreateRow2("Model Name", this.objEntity3.TTZCModel2);
					this.Table_CreateRow2("Model Qualifier", this.objEntity3.TTZCVersion2);
					this.Table_CreateRow2("Device Functionality", this.objEntity3.TTZCType2);
				}
				if (this.objEntity3.WCPresent)
				{
					this.Table_CreateHeader2("Weather/Load Compensation Control");
					this.Table_CreateRow2("Brand Name", this.objEntity3.WCManufacturer2);
					this.Table_CreateRow2("Model Name", this.objEntity3.WCModel2);
					this.Table_CreateRow2("Model Qualifier", this.objEntity3.WCVersion2);
					this.Table_CreateRow2("Device Functionality", this.objEntity3.WCType2);
				}
				// Same guard as system 1: the heading is written only when at least one of the
				// five detail rows below will follow.
				if (this.objEntity3.FlueType_2 != "Not Applicable" || this.objEntity3.PrimaryHeatingEmitterType_2 != "Not Applicable" || this.objEntity3.PumpAge2 != "Not Applicable" || RdSAP_994.IsMH_HeatPump(this.objEntity3.PrimaryHeatingType3_2) == true || this.objEntity3.DesignFlowTemperature2 != "Not Applicable")
				{
					this.Table_CreateHeader2("Other Main Heating Details");
					if (this.objEntity3.FlueType_2 != "Not Applicable")
					{
						this.Table_CreateRow2("Flue Type", this.objEntity3.FlueType_2);
						this.Table_CreateRow2("Fan Assisted Flue", General.BooleanToYesNo(this.objEntity3.FanAssistedPresent_2));
					}
					if (this.objEntity3.PrimaryHeatingEmitterType_2 != "Not Applicable")
					{
						this.Table_CreateRow2("Heat Emitter Type", this.objEntity3.PrimaryHeatingEmitterType_2);
					}
					if (this.objEntity3.PumpAge2 != "Not Applicable")
					{
						this.Table_CreateRow2("Central Heating Pump Age", this.objEntity3.PumpAge2);
					}
					if (RdSAP_994.IsMH_HeatPump(this.objEntity3.PrimaryHeatingType3_2) == true)
					{
						this.Table_CreateRow2("Heat Pump - MCS Installation Certificate Present", General.BooleanToYesNo(this.objEntity3.MCSCertificatePresent2), true);
					}
					if (this.objEntity3.DesignFlowTemperature2 != "Not Applicable")
					{
						this.Table_CreateRow2("Design Flow Temperature of Heat Generator", this.objEntity3.DesignFlowTemperature2, true);
					}
				}
				// Flue gas heat recovery for system 2, gated like system 1 by its own presence,
				// store and PV flags.
				if (this.objEntity3.FGHRSPresent2 == true)
				{
					this.Table_CreateHeader2("Flue Gas Heat Recovery System");
					this.Table_CreateRow2("Brand Name", this.objEntity3.FGHRSManufacturer2);
					this.Table_CreateRow2("Model Name", this.objEntity3.FGHRSModel2);
					this.Table_CreateRow2("Model Qualfier", this.objEntity3.FGHRSVersion2);
					if (this.objEntity3.FGHRSCloseCoupledStore2 == true)
					{
						this.Table_CreateRow2("Close-Coupled External Store Present", General.BooleanToYesNo(this.objEntity3.FGHRSCloseCoupledStore2), true);
						if (this.objEntity3.FGHRSPVPresent2 == true)
						{
							this.Table_CreateHeader3("PV Unit (for Heating the Close-Coupled External Store)");
							this.Table_CreateRow2("PV Unit Power (kWp)", this.objEntity3.FGHRSPVPower2.ToString());
							this.Table_CreateRow2("Angle", this.objEntity3.FGHRSPVAngle2);
							this.Table_CreateRow2("Orientation", this.objEntity3.FGHRSPVOrientation2);
							this.Table_CreateRow2("Shading", this.objEntity3.FGHRSPVShading2);
						}
					}
				}

				this.Table_CreateHorizontalLine5();
			}

			// Section 16 follows the RdSAP_994 community heating test on main heating source 1.
			// CHP rows are added only for CHP schemes, while the distribution row is common to all
			// community schemes.
			if (RdSAP_994.IsCommunityHeating(this.objEntity3.PrimaryHeatingType1) == true)
			{
				this.Table_CreateHeader1("16. Community Heating System");

				if (RdSAP_994.IsCommunityHeating_CHP(this.objEntity3.PrimaryHeatingType1) == true)
				{
					this.Table_CreateHeader2("Community Schemes - CHP");
					this.Table_CreateRow2("CHP Fuel", this.objEntity3.CHPFuel);
					this.Table_CreateRow2("Heat Efficiency of CHP Unit", this.objEntity3.CHPHeatEfficiency.ToString(), true);
					this.Table_CreateRow2("Electrical Efficiency of CHP Unit", this.objEntity3.CHPElectricalEfficiency.ToString(), true);
					this.Table_CreateRow2("Fraction of Heat from CHP Unit", this.objEntity3.CHPFraction.ToString(), true);

				}

				this.Table_CreateHeader2("Community Schemes - All");
				this.Table_CreateRow2("Heat Distribution System", this.objEntity3.MainsDistributionType, true);

				this.Table_CreateHorizontalLine5();
			}

			// Section 17 uses the flag computed at the top of the constructor, so it appears
			// exactly when the brief report showed the network name.
			if (bCommunityHeatNetwork == true)
			{
				this.Table_CreateHeader1("17. Community Heat Network");
				this.Table_CreateRow2("Community Heat Network Name", strCommunityHeatingNetworkName, true);

				this.Table_CreateHorizontalLine5();
			}

			this.Table_CreateHeader1("18. Secondary Heating System");
			this.Table_CreateRow2("Heating Fuel", this.objEntity3.SecondaryHeatingType1);
			if (this.objEntity3.SecondaryHeatingType1 != "None")
			{
				this.Table_CreateRow2("Heating Type", this.objEntity3.SecondaryHeatingType2, true);
			}

			this.Table_CreateHorizontalLine5();

			this.Table_CreateHeader1("19. Water Heating System");

			this.Table_CreateHeader2("Water Heating System Details");
			this.Table_CreateRow2("Heating Type", this.objEntity3.WaterHeatingType);
			// Water heating picks one of three layouts: a heat network supplying hot water only, a
			// community scheme supplying hot water only, or an ordinary system unless the type is
			// "None". The bath and shower rows after these always appear.
			if (RdSAP_994.IsWH_CommunityHeatNetworkHotWaterOnly(this.objEntity3.WaterHeatingType))
			{
				this.Table_CreateHeader2("Community Heat Network - Hot Water Only");
				this.Table_CreateRow2("Community Heat Network Name", strCommunityHeatingNetworkName_DHWOnly, true);
				this.Table_CreateRow2("Charging Method", this.objEntity3.DHWonlyCommunityHeatNetworkCharging);
			}
			else if (RdSAP_994.IsWH_CommunityHotWaterOnly(this.objEntity3.WaterHeatingType))
			{
				this.Table_CreateHeader2("Community Scheme - Hot Water Only");
				this.Table_CreateRow2("Heating Source", this.objEntity3.DHWOnlySource);
				this.Table_CreateRow2("Heating Fuel", this.objEntity3.DHWOnlyFuel);
				this.Table_CreateRow2("Efficiency (%)", this.objEntity3.DHWOnlyHeatEfficiency.ToString());
				this.Table_CreateRow2("Fraction of Heat", this.objEntity3.DHWOnlyFraction.ToString());
				// Electrical efficiency is shown only when the hot-water-only source is the
				// literal "CHP".
				if (this.objEntity3.DHWOnlySource == "CHP")
				{
					this.Table_CreateRow2("Electrical Efficiency (%)", this.objEntity3.DHWOnlyElectricalEfficiency.ToString());
				}
				this.Table_CreateRow2("Charging Method", this.objEntity3.DHWOnlyCharging);
				this.Table_CreateRow2("Heat Distribution System", this.objEntity3.DHWOnlyMainsDistributionType, true);
			}
			else if (this.objEntity3.WaterHeatingType != "None")
			{
				// The off-peak row is shown only for single or dual electric immersion types, as
				// judged by the RdSAP_994 predicate.
				if (RdSAP_994.IsWH_ElectricImmersionSingleOrDual(this.objEntity3.WaterHeatingType))
				{
					this.Table_CreateRow2("Electric Immersion Off-Peak", General.BooleanToYesNo(this.objEntity3.ElectricImmersionOffPeak));
				}
				this.Table_CreateRow2("Fuel Type", this.objEntity3.WaterHeatingFuel);
				if (this.objEntity3.CylinderSize != "Not Applicable")
				{
					this.Table_CreateHeader2("Hot Water Cylinder Details");
					this.Table_CreateRow2("Volume", this.objEntity3.CylinderSize);
					// A size of "Other" adds the total storage volume after the size row. "No
					// Access" suppresses the insulation and thermostat rows.
					if (this.objEntity3.CylinderSize == "Other")
					{
						this.Table_CreateRow2("Total Hot Water Storage Volume (Including Solar Part)", this.objEntity3.OtherCylinderSize.ToString(), true);
					}
					if (this.objEntity3.CylinderSize != "No Access")
					{
						this.Table_CreateRow2("Insulation Type", this.objEntity3.CylinderInsulationType);
						this.Table_CreateRow2("Insulation Thickness", this.objEntity3.CylinderInsulationThickness);
						this.Table_CreateRow2("Thermostat Present", General.BooleanToYesNo(this.objEntity3.CylinderStatPresent));
					}
				}
			}
			this.Table_CreateHeader2("Bath and Shower Details");
			this.Table_CreateRow2("Number of Rooms with Bath and/or Shower", this.objEntity3.WWHRSRooms.ToString(), true);
			this.Table_CreateRow2("Number of Rooms with Mixer Shower and No Bath", this.objEntity3.WWHRSRooms2.ToString(), true);
			this.Table_CreateRow2("Number of Rooms with Mixer Shower and Bath", this.objEntity3.WWHRSRooms3.ToString(), true);
			// Waste water heat recovery details appear when a type other than "None" is set.
			// System 1 shows instantaneous or storage counts according to the type. System 2,
			// present when the count is above 1, is always listed with the instantaneous rows.
			if (this.objEntity3.WWHRSType != "None")
			{
				this.Table_CreateHeader2("Waste Water Heat Recovery Systems");
				this.Table_CreateRow2("System Type", this.objEntity3.WWHRSType);
				this.Table_CreateRow2("Number of Systems", this.objEntity3.WWHRSCount.ToString());
				this.Table_CreateHeader3("Waste Water Heat Recovery System (1)");
				this.Table_CreateRow2("Brand Name", this.objEntity3.WWHRSManufacturer1);
				this.Table_CreateRow2("Model Name", this.objEntity3.WWHRSModel1);
				this.Table_CreateRow2("Model Qualfier", this.objEntity3.WWHRSVersion1);
				if (this.objEntity3.WWHRSType == "Instantaneous")
				{
					this.Table_CreateHeader4("for Instantaneous Types ONLY");
					// Both wrap flags are set, so each of these rows counts as three lines, 72.
					this.Table_CreateRow2("Number of Mixer Showers with WWHRS in Rooms with Bath", this.objEntity3.WWHRSShowersBath1.ToString(), true, true);
					this.Table_CreateRow2("Number of Mixer Showers with WWHRS in Rooms without Bath", this.objEntity3.WWHRSShowersNoBath1.ToString(), true, true);
				}
				else
				{
					this.Table_CreateHeader4("for Storage Types ONLY");
					this.Table_CreateRow2("Total Number of Showers and Baths", this.objEntity3.WWHRSStorageTotal1.ToString(), true);
					this.Table_CreateRow2("Number of Showers and Baths Routed through WWHRS", this.objEntity3.WWHRSStorageRecovery1.ToString(), true, true);
				}
				if (this.objEntity3.WWHRSCount > 1)
				{
					this.Table_CreateHeader3("Waste Water Heat Recovery System (2)");
					this.Table_CreateRow2("Brand Name", this.objEntity3.WWHRSManufacturer2);
					this.Table_CreateRow2("Model Name", this.objEntity3.WWHRSModel2);
					this.Table_CreateRow2("Model Qualfier", this.objEntity3.WWHRSVersion2);
					this.Table_CreateHeader4("for Instantaneous Types ONLY");
					this.Table_CreateRow2("Number of Mixer Showers with WWHRS in Rooms with Bath", this.objEntity3.WWHRSShowersBath2.ToString(), true, true);
					this.Table_CreateRow2("Number of Mixer Showers with WWHRS in Rooms without Bath", this.objEntity3.WWHRSShowersNoBath2.ToString(), true, true);
				}
			}

			this.Table_CreateHorizontalLine5();

			this.Table_CreateHeader1("20. Energy Saving and Generation");
			this.Table_CreateHeader2("Solar Water Heating");
			this.Table_CreateRow2("Solar Water Heating Present", General.BooleanToYesNo(this.objEntity3.SolarHeatingPresent));
			// Solar water heating details require SolarHeatingKnown. The collector and storage
			// sub-blocks are both gated by SolarHeatingCollectorKnown.
			if (this.objEntity3.SolarHeatingKnown)
			{
				this.Table_CreateHeader3("Solar Water Heating Details");
				this.Table_CreateRow2("Collector Angle", this.objEntity3.SolarHeatingCollectorAngle);
				this.Table_CreateRow2("Collector Orientation", this.objEntity3.SolarHeatingCollectorOrientation);
				this.Table_CreateRow2("Shading", this.objEntity3.SolarHeatingShading);
				this.Table_CreateRow2("Solar Water Pump Type", this.objEntity3.SolarHeatingPumpType);
				this.Table_CreateRow2("Shower Type(s)", this.objEntity3.SolarHeatingShowerType);
				if (this.objEntity3.SolarHeatingCollectorKnown)
				{
					this.Table_CreateHeader3("Solar Collector Details");
					this.Table_CreateRow2("Collector Data Source", this.objEntity3.SolarHeatingCollectorSource);
					this.Table_CreateRow2("Collector Type", this.objEntity3.SolarHeatingCollectorType);
					this.Table_CreateRow2("Collector Aperture Area (" + "m\u00B2)", this.objEntity3.SolarHeatingArea.ToString());
					this.Table_CreateRow2("Collector Zero-Loss Efficiency", this.objEntity3.SolarHeatingZLCEfficiency.ToString());
					this.Table_CreateRow2("Collector Linear Heat Loss Coefficient", this.objEntity3.SolarHeatingAreaCollectorHeatLoss.ToString(), true);
					this.Table_CreateRow2("Collector 2nd Order Heat Loss Coefficient", this.objEntity3.SolarHeatingAreaCollectorHeatLoss2.ToString(), true);
				}
				if (this.objEntity3.SolarHeatingCollectorKnown)
				{
					this.Table_CreateHeader3("Solar Storage Details");
					this.Table_CreateRow2("Solar Store is Combined", General.BooleanToYesNo(this.objEntity3.SolarHeatingStorageCombined));
					this.Table_CreateRow2("Dedicated Solar Volume (litres)", this.objEntity3.SolarHeatingStorageVolume.ToString(), true);
				}
			}
			this.Table_CreateHeader2("Photovoltaic Units");
			this.Table_CreateRow2("Photovoltaic Unit(s) Present", General.BooleanToYesNo(this.objEntity3.PVpresent));
			if (this.objEntity3.PVpresent == true)
			{
				// With PVKnown false only the roof percentage summary is shown. With true, unit 1
				// is always listed, and units 2 and 3 only when their peak power is above zero.
				if (this.objEntity3.PVKnown == false)
				{
					this.Table_CreateHeader3("Photovoltaic Unit Details");
					this.Table_CreateRow2("Percentage of External Roof Area with PVs", this.objEntity3.PVpercentage.ToString(), true);
					this.Table_CreateRow2("The PV is Connected to the Electricity Meter", General.BooleanToYesNo(this.objEntity3.PVConnected), true);
				}
				if (this.objEntity3.PVKnown == true)
				{
					this.Table_CreateHeader3("Photovoltaic Unit (1)");
					this.Table_CreateRow2("PV Unit Power (kWp)", this.objEntity3.PVPower.ToString());
					this.Table_CreateRow2("PV Angle", this.objEntity3.PVAngle);
					this.Table_CreateRow2("PV Orientation", this.objEntity3.PVOrientation);
					this.Table_CreateRow2("PV Shading", this.objEntity3.PVShading);
					this.Table_CreateRow2("The PV is Connected to the Electricity Meter", General.BooleanToYesNo(this.objEntity3.PVConnected1), true);
					if (this.objEntity3.PVPower2 > 0.00)
					{
						this.Table_CreateHeader3("Photovoltaic Unit (2)");
						this.Table_CreateRow2("PV Unit Power (kWp)", this.objEntity3.PVPower2.ToString());
						this.Table_CreateRow2("PV Angle", this.objEntity3.PVAngle2);
						this.Table_CreateRow2("PV Orientation", this.objEntity3.PVOrientation2);
						this.Table_CreateRow2("PV Shading", this.objEntity3.PVShading2);
						this.Table_CreateRow2("The PV is Connected to the Electricity Meter", General.BooleanToYesNo(this.objEntity3.PVConnected2), true);
					}
					if (this.objEntity3.PVPower3 > 0.00)
					{
						this.Table_CreateHeader3("Photovoltaic Unit (3)");
						this.Table_CreateRow2("PV Unit Power (kWp)", this.objEntity3.PVPower3.ToString());
						this.Table_CreateRow2("PV Angle", this.objEntity3.PVAngle3);
						this.Table_CreateRow2("PV Orientation", this.objEntity3.PVOrientation3);
						this.Table_CreateRow2("PV Shading", this.objEntity3.PVShading3);
						this.Table_CreateRow2("The PV is Connected to the Electricity Meter", General.BooleanToYesNo(this.objEntity3.PVConnected3), true);
					}
				}
			}

			this.Table_CreateHeader2("Wind Turbines");
			this.Table_CreateRow2("Wind Turbine(s) Present", General.BooleanToYesNo(this.objEntity3.WTPresent));
			// Turbine count, diameter and hub height appear only when wind turbines are present.
			if (this.objEntity3.WTPresent == true)
			{
				this.Table_CreateRow2("Number of Wind Turbines", this.objEntity3.WTNoOfTurbines.ToString());
				this.Table_CreateRow2("Rotor Diameter (m)", this.objEntity3.WTRotorDiameter.ToString());
				this.Table_CreateRow2("Height of Turbine Hub above Ridge of Roof (m)", this.objEntity3.WTTurbineHeight.ToString(), true);
			}

			this.Table_CreateHorizontalLine5();

			// Section 21 lists each of the six special feature slots that is not "Not Applicable".
			// In each slot the sub-heading is "Energy Savings" when the energy predicate holds,
			// otherwise the CO₂ heading when the CO₂ predicate holds. The saved and used rows are
			// tested separately afterwards, so a type matching both predicates shows every row
			// under the energy headings.
			if (this.objEntity3.NTType1 != "Not Applicable" || this.objEntity3.NTType2 != "Not Applicable" || this.objEntity3.NTType3 != "Not Applicable" || this.objEntity3.NTType4 != "Not Applicable" || this.objEntity3.NTType5 != "Not Applicable" || this.objEntity3.NTType6 != "Not Applicable")
			{
				this.Table_CreateHeader1("21. Special Features");
				if (this.objEntity3.NTType1 != "Not Applicable")
				{
					this.Table_CreateHeader2("Special Feature (1)");
					this.Table_CreateRow2("Technology Purpose", this.objEntity3.NTType1);
					this.Table_CreateRow2("Technology Description", this.objEntity3.NTDescription1);
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType1))
					{
						this.Table_CreateHeader3("Energy Savings");
					}
					else if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType1))
					{
						this.Table_CreateHeader3("CO" + "\u2082" + " Reduction and " + "CO" + "\u2082" + " Emissions");
					}
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType1))
					{
						this.Table_CreateRow2("Energy Savings (kWh/year)", this.objEntity3.NTEnergySaved1.ToString());
						this.Table_CreateRow2("Fuel Type Saved", this.objEntity3.NTFuelSaved1);
					}
					if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType1))
					{
						this.Table_CreateRow2("CO" + "\u2082" + " Reduction (kg/year)", this.objEntity3.NTCO2Saved1.ToString());
					}
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType1))
					{
						this.Table_CreateHeader3("Energy Used");
					}
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType1))
					{
						this.Table_CreateRow2("Energy Used (kWh/year)", this.objEntity3.NTEnergyUsed1.ToString());
						this.Table_CreateRow2("Fuel Type Used", this.objEntity3.NTFuelUsed1);
					}
					if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType1))
					{
						this.Table_CreateRow2("CO" + "\u2082" + " Emissions (kg/year)", this.objEntity3.NTCO2Used1.ToString());
					}
				}
				// Special feature (2), laid out exactly as feature 1 with the slot 2 fields.
				if (this.objEntity3.NTType2 != "Not Applicable")
				{
					this.Table_CreateHeader2("Special Feature (2)");
					this.Table_CreateRow2("Technology Purpose", this.objEntity3.NTType2);
					this.Table_CreateRow2("Technology Description", this.objEntity3.NTDescription2);
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType2))
					{
						this.Table_CreateHeader3("Energy Savings");
					}
					else if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType2))
					{
						this.Table_CreateHeader3("CO" + "\u2082" + " Reduction and " + "CO" + "\u2082" + " Emissions");
					}
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType2))
					{
						this.Table_CreateRow2("Energy Savings (kWh/year)", this.objEntity3.NTEnergySaved2.ToString());
						this.Table_CreateRow2("Fuel Type Saved", this.objEntity3.NTFuelSaved2);
					}
					if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType2))
					{
						this.Table_CreateRow2("CO" + "\u2082" + " Reduction (kg/year)", this.objEntity3.NTCO2Saved2.ToString());
					}
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType2))
					{
						this.Table_CreateHeader3("Energy Used");
					}
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType2))
					{
						this.Table_CreateRow2("Energy Used (kWh/year)", this.objEntity3.NTEnergyUsed2.ToString());
						this.Table_CreateRow2("Fuel Type Used", this.objEntity3.NTFuelUsed2);
					}
					if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType2))
					{
						this.Table_CreateRow2("CO" + "\u2082" + " Emissions (kg/year)", this.objEntity3.NTCO2Used2.ToString());
					}
				}
				// Special feature (3), same layout with the slot 3 fields.
				if (this.objEntity3.NTType3 != "Not Applicable")
				{
					this.Table_CreateHeader2("Special Feature (3)");
					this.Table_CreateRow2("Technology Purpose", this.objEntity3.NTType3);
					this.Table_CreateRow2("Technology Description", this.objEntity3.NTDescription3);
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType3))
					{
						this.Table_CreateHeader3("Energy Savings");
					}
					else if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType3))
					{
						this.Table_CreateHeader3("CO" + "\u2082" + " Reduction and " + "CO" + "\u2082" + " Emissions");
					}
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType3))
					{
						this.Table_CreateRow2("Energy Savings (kWh/year)", this.objEntity3.NTEnergySaved3.ToString());
						this.Table_CreateRow2("Fuel Type Saved", this.objEntity3.NTFuelSaved3);
					}
					if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType3))
					{
						this.Table_CreateRow2("CO" + "\u2082" + " Reduction (kg/year)", this.objEntity3.NTCO2Saved3.ToString());
					}
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType3))
					{
						this.Table_CreateHeader3("Energy Used");
					}
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType3))
					{
						this.Table_CreateRow2("Energy Used (kWh/year)", this.objEntity3.NTEnergyUsed3.ToString());
						this.Table_CreateRow2("Fuel Type Used", this.objEntity3.NTFuelUsed3);
					}
					if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType3))
					{
						this.Table_CreateRow2("CO" + "\u2082" + " Emissions (kg/year)", this.objEntity3.NTCO2Used3.ToString());
					}
				}
				// Special feature (4), same layout with the slot 4 fields.
				if (this.objEntity3.NTType4 != "Not Applicable")
				{
					this.Table_CreateHeader2("Special Feature (4)");
					this.Table_CreateRow2("Technology Purpose", this.objEntity3.NTType4);
					this.Table_CreateRow2("Technology Description", this.objEntity3.NTDescription4);
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType4))
					{
						this.Table_CreateHeader3("Energy Savings");
					}
					else if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType4))
					{
						this.Table_CreateHeader3("CO" + "\u2082" + " Reduction and " + "CO" + "\u2082" + " Emissions");
					}
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType4))
					{
						this.Table_CreateRow2("Energy Savings (kWh/year)", this.objEntity3.NTEnergySaved4.ToString());
						this.Table_CreateRow2("Fuel Type Saved", this.objEntity3.NTFuelSaved4);
					}
					if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType4))
					{
						this.Table_CreateRow2("CO" + "\u2082" + " Reduction (kg/year)", this.objEntity3.NTCO2Saved4.ToString());
					}
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType4))
					{
						this.Table_CreateHeader3("Energy Used");
					}
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType4))
					{
						this.Table_CreateRow2("Energy Used (kWh/year)", this.objEntity3.NTEnergyUsed4.ToString());
						this.Table_CreateRow2("Fuel Type Used", this.objEntity3.NTFuelUsed4);
					}
					if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType4))
					{
						this.Table_CreateRow2("CO" + "\u2082" + " Emissions (kg/year)", this.objEntity3.NTCO2Used4.ToString());
					}
				}

				// Special feature (5), same layout with the slot 5 fields.
				if (this.objEntity3.NTType5 != "Not Applicable")
				{
					this.Table_CreateHeader2("Special Feature (5)");
					this.Table_CreateRow2("Technology Purpose", this.objEntity3.NTType5);
					this.Table_CreateRow2("Technology Description", this.objEntity3.NTDescription5);
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType5))
					{
						this.Table_CreateHeader3("Energy Savings");
					}
					else if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType5))
					{
						this.Table_CreateHeader3("CO" + "\u2082" + " Reduction and " + "CO" + "\u2082" + " Emissions");
					}
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType5))
					{
						this.Table_CreateRow2("Energy Savings (kWh/year)", this.objEntity3.NTEnergySaved5.ToString());
						this.Table_CreateRow2("Fuel Type Saved", this.objEntity3.NTFuelSaved5);
					}
					if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType5))
					{
						this.Table_CreateRow2("CO" + "\u2082" + " Reduction (kg/year)", this.objEntity3.NTCO2Saved5.ToString());
					}
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType5))
					{
						this.Table_CreateHeader3("Energy Used");
					}

					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType5))
					{
						this.Table_CreateRow2("Energy Used (kWh/year)", this.objEntity3.NTEnergyUsed5.ToString());
						this.Table_CreateRow2("Fuel Type Used", this.objEntity3.NTFuelUsed5);
					}
					if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType5))
					{
						this.Table_CreateRow2("CO" + "\u2082" + " Emissions (kg/year)", this.objEntity3.NTCO2Used5.ToString());
					}
				}

				// Special feature (6), the last slot, same layout.
				if (this.objEntity3.NTType6 != "Not Applicable")
				{
					this.Table_CreateHeader2("Special Feature (6)");
					this.Table_CreateRow2("Technology Purpose", this.objEntity3.NTType6);
					this.Table_CreateRow2("Technology Description", this.objEntity3.NTDescription6);
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType6))
					{
						this.Table_CreateHeader3("Energy Savings");
					}
					else if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType6))
					{
						this.Table_CreateHeader3("CO" + "\u2082" + " Reduction and " + "CO" + "\u2082" + " Emissions");
					}
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType6))
					{
						this.Table_CreateRow2("Energy Savings (kWh/year)", this.objEntity3.NTEnergySaved6.ToString());
						this.Table_CreateRow2("Fuel Type Saved", this.objEntity3.NTFuelSaved6);
					}
					if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType6))
					{
						this.Table_CreateRow2("CO" + "\u2082" + " Reduction (kg/year)", this.objEntity3.NTCO2Saved6.ToString());
					}
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType6))
					{
						this.Table_CreateHeader3("Energy Used");
					}
					if (RdSAP_994.IsNTTypeEnergy(this.objEntity3.NTType6))
					{
						this.Table_CreateRow2("Energy Used (kWh/year)", this.objEntity3.NTEnergyUsed6.ToString());
						this.Table_CreateRow2("Fuel Type Used", this.objEntity3.NTFuelUsed6);
					}
					if (RdSAP_994.IsNTTypeCO2(this.objEntity3.NTType6))
					{
						this.Table_CreateRow2("CO" + "\u2082" + " Emissions (kg/year)", this.objEntity3.NTCO2Used6.ToString());
					}
				}

				// Monthly air change rates are listed once if any slot matches the ACR predicate.
				// NTACR1 to NTACR12 map to January to December in order.
				if (RdSAP_994.IsNTTypeACR(this.objEntity3.NTType1) == true || RdSAP_994.IsNTTypeACR(this.objEntity3.NTType2) == true || RdSAP_994.IsNTTypeACR(this.objEntity3.NTType3) == true || RdSAP_994.IsNTTypeACR(this.objEntity3.NTType4) == true || RdSAP_994.IsNTTypeACR(this.objEntity3.NTType5) == true || RdSAP_994.IsNTTypeACR(this.objEntity3.NTType6) == true)
				{
					this.Table_CreateHeader2("Monthly Effective Air Change Rates");
					this.Table_CreateRow2("January", this.objEntity3.NTACR1.ToString());
					this.Table_CreateRow2("February", this.objEntity3.NTACR2.ToString());
					this.Table_CreateRow2("March", this.objEntity3.NTACR3.ToString());
					this.Table_CreateRow2("April", this.objEntity3.NTACR4.ToString());
					this.Table_CreateRow2("May", this.objEntity3.NTACR5.ToString());
					this.Table_CreateRow2("June", this.objEntity3.NTACR6.ToString());
					this.Table_CreateRow2("July", this.objEntity3.NTACR7.ToString());
					this.Table_CreateRow2("August", this.objEntity3.NTACR8.ToString());
					this.Table_CreateRow2("September", this.objEntity3.NTACR9.ToString());
					this.Table_CreateRow2("October", this.objEntity3.NTACR10.ToString());
					this.Table_CreateRow2("November", this.objEntity3.NTACR11.ToString());
					this.Table_CreateRow2("December", this.objEntity3.NTACR12.ToString());
				}
				this.Table_CreateHorizontalLine5();
			}

			// Section 22 lists a fixed sentence for each of the ten addenda counters above zero.
			// The numbers at the start of each sentence are part of the text and do not follow the
			// field numbers; Addenda2, for example, prints the sentence that starts "4.". Each
			// Row1 spans all six columns and counts 24.
			if (this.objEntity1.Addenda1 > 0 || this.objEntity1.Addenda2 > 0 || this.objEntity1.Addenda3 > 0 || this.objEntity1.Addenda4 > 0 || this.objEntity1.Addenda5 > 0 || this.objEntity1.Addenda6 > 0 || this.objEntity1.Addenda7 > 0 || this.objEntity1.Addenda8 > 0 || this.objEntity1.Addenda9 > 0 || this.objEntity1.Addenda10 > 0)
			{
				this.Table_CreateHeader1("22. Addenda to the EPC");

				if (this.objEntity1.Addenda1 > 0)
				{
					this.Table_CreateRow1("1. Wall type does not correspond to options available in RdSAP");
				}
				if (this.objEntity1.Addenda2 > 0)
				{
					this.Table_CreateRow1("4. Dwelling has a swimming pool");
				}
				if (this.objEntity1.Addenda3 > 0)
				{
					this.Table_CreateRow1("5. Dwelling has micro-CHP not found in database");
				}
				if (this.objEntity1.Addenda4 > 0)
				{
					this.Table_CreateRow1("6. Storage heater or dual immersion, and single electric meter");
				}
				if (this.objEntity1.Addenda5 > 0)
				{
					this.Table_CreateRow1("8. PVs or wind turbine present on the property (England, Wales or Scotland)");
				}
				if (this.objEntity1.Addenda6 > 0)
				{
					this.Table_CreateRow1("9. Two main heating systems and heating system upgrade is recommended");
				}
				if (this.objEntity1.Addenda7 > 0)
				{
					this.Table_CreateRow1("10. Dual electricity meter selected but there is also an electricity meter for standard tariff");
				}
				if (this.objEntity1.Addenda8 > 0)
				{
					this.Table_CreateRow1("11. Single electricity meter selected but there is also an electricity meter for an off-peak tariff");
				}
				if (this.objEntity1.Addenda9 > 0)
				{
					this.Table_CreateRow1("12. Dwelling is using a biomass fuel that is not in the RdSAP fuel options");
				}
				if (this.objEntity1.Addenda10 > 0)
				{
					this.Table_CreateRow1("14. Dwelling has a special energy saving feature");
				}

				this.Table_CreateHorizontalLine5();
			}

			// The cavity wall section and each of its rows appear only for true flags. Every row
			// shown therefore carries BooleanToYesNo's text for true.
			if (this.objEntity3.CWAccessIssues || this.objEntity3.CWNarrowCavity || this.objEntity3.CWHighExposure)
			{
				this.Table_CreateHeader1("22. Hard-to-Treat Cavity Walls");
				if (this.objEntity3.CWAccessIssues)
				{
					this.Table_CreateRow2("Access Issues", General.BooleanToYesNo(this.objEntity3.CWAccessIssues));
				}
				if (this.objEntity3.CWNarrowCavity)
				{
					this.Table_CreateRow2("Narrow Cavity (less than 50mm)", General.BooleanToYesNo(this.objEntity3.CWNarrowCavity), true);
				}
				if (this.objEntity3.CWHighExposure)
				{
					this.Table_CreateRow2("High Exposure", General.BooleanToYesNo(this.objEntity3.CWHighExposure));
				}
				this.Table_CreateHorizontalLine5();
			}

			this.Table_CreateHeader1("Other Information");
			// Version rows need both lookups from the start of the constructor to have returned an
			// object; if either is null the whole sub-heading is left out. Dates use the same
			// dd/MM/yyyy pattern as the assessment date.
			if (objPCDFVersion != null && objEDVersion != null)
			{
				strPCDFText = "Version 6a, Revision " +
					objPCDFVersion.PCDFVersion + ", Date " + objPCDFVersion.PCDFDate.ToString("dd/MM/yyyy");
				strEDText = "Revision " + objEDVersion.EDVersion + ", Date " +
					objEDVersion.EDDate.ToString("dd/MM/yyyy");

				this.Table_CreateHeader2("Product Database and External Definitions");
				this.Table_CreateRow2("Product Database", strPCDFText);
				this.Table_CreateRow2("External Definitions", strEDText);

			}

			// Validation text comes from the selected address's energy status. NotActioned gives
			// "Not Actioned", Invalid gives "Unsuccessful", and any other value gives
			// "Successful".
			if (SelectedAddress.DataValidated_Energy == DataValidated.NotActioned)
			{
				strDataValidated = "Not Actioned";
			}
			else if (SelectedAddress.DataValidated_Energy == DataValidated.Invalid)
			{
				strDataValidated = "Unsuccessful";
			}
			else
			{
				strDataValidated = "Successful";
			}

			this.Table_CreateHeader2("Data Validation");
			this.Table_CreateRow2("Data Validation", strDataValidated);

			this.Table_CreateHeader2("Domestic Energy Assessor Details");
			this.Table_CreateRow2("Lifespan User Name", strLifespanUserName);
			this.Table_CreateRow2("Organisation Name", strOrganisationName);
			this.Table_CreateRow2("First Name", strFirstName);
			this.Table_CreateRow2("Last Name", strLastName);
			this.Table_CreateHorizontalLine5();

			// The table is closed before Document_Finish appends the body and html closing tags.
			this.Table_Finish();

			this.Document_Finish();

			#endregion
		}

		#region Document

		/// <summary>
		/// Rebuilds the style block from scratch on each call, so both Document_Start methods begin
		/// with identical headers. The sizes come from the screen constants, which is what lets
		/// ChangeFontToPrintSize find them later. The custom tags t1, t2 and p2 are styled by
		/// element name alongside h1 to h4 and p. The table#t01 rule matches the id written by both
		/// Table_Start methods.
		/// </summary>
		protected void Document_CreateHeader()
		{
			strHTML_Header = "";

			strHTML_Header += "<html>";
			strHTML_Header += "<head>";
			strHTML_Header += "<style>";
			strHTML_Header += "table#t01 {";
			strHTML_Header += "color:" + "#6D6363" + "; ";
			// This is the last declaration in its rule, so it ends at the brace without a
			// semicolon. The print conversion matches only the "font-size: 12pt" text and still
			// converts it.
			strHTML_Header += "font-size: " + DataSummary_RdSAP_994.strFontSizeNormal;
			strHTML_Header += "}";
			strHTML_Header += "t1 {";
			strHTML_Header += "font-family:" + DataSummary_RdSAP_994.strFontName + "; ";
			strHTML_Header += "color:" + "#B0306B" + "; ";
			strHTML_Header += "font-size: " + DataSummary_RdSAP_994.strFontSizeTitle1 + "; ";
			strHTML_Header += "font-weight: bold" + "; ";
			// The px margins in these rules are the ones mirrored by the dblMarginHeight constants
			// used for the height estimate.
			strHTML_Header += "margin-top: " + "0px" + "; ";
			strHTML_Header += "margin-bottom: " + "10px";
			strHTML_Header += "}";
			strHTML_Header += "t2 {";
			strHTML_Header += "font-family:" + DataSummary_RdSAP_994.strFontName + "; ";
			strHTML_Header += "color:" + "#B0306B" + "; ";
			strHTML_Header += "font-size: " + DataSummary_RdSAP_994.strFontSizeTitle2 + "; ";
			strHTML_Header += "font-weight: normal" + "; ";
			strHTML_Header += "margin-top: " + "0px" + "; ";
			strHTML_Header += "margin-bottom: " + "20px";
			strHTML_Header += "}";
			strHTML_Header += "h1 {";
			strHTML_Header += "font-family:" + DataSummary_RdSAP_994.strFontName + "; ";
			strHTML_Header += "color:" + "#7C2B63" + "; ";
			strHTML_Header += "background-color:" + "#E5E4E2" + "; ";
			strHTML_Header += "font-size: " + DataSummary_RdSAP_994.strFontSizeHeader1 + "; ";
			strHTML_Header += "margin-top: " + "0px" + "; ";
			strHTML_Header += "margin-bottom: " + "3px";
			strHTML_Header += "}";
			strHTML_Header += "h2 {";
			strHTML_Header += "font-family:" + DataSummary_RdSAP_994.strFontName + "; ";
			strHTML_Header += "color:" + "#B0306B" + "; ";
			strHTML_Header += "font-size: " + DataSummary_RdSAP_994.strFontSizeHeader2 + "; ";
			strHTML_Header += "margin-top: " + "7px" + "; ";
			strHTML_Header += "margin-bottom: " + "0px";
			strHTML_Header += "}";
			strHTML_Header += "h3 {";
			strHTML_Header += "font-family:" + DataSummary_RdSAP_994.strFontName + "; ";
			strHTML_Header += "color:" + "#E63271" + "; ";
			strHTML_Header += "font-size: " + DataSummary_RdSAP_994.strFontSizeHeader3 + "; ";
			strHTML_Header += "font-weight: normal" + "; ";
			strHTML_Header += "text-decoration: underline" + "; ";
			strHTML_Header += "margin-top: " + "2px" + "; ";
			strHTML_Header += "margin-bottom: " + "0px";
			strHTML_Header += "}";
			strHTML_Header += "h4 {";
			strHTML_Header += "font-family:" + DataSummary_RdSAP_994.strFontName + "; ";
			strHTML_Header += "color:" + "#E63271" + "; ";
			// h4 reuses the Header3 size and colour but is not underlined, unlike h3.
			strHTML_Header += "font-size: " + DataSummary_RdSAP_994.strFontSizeHeader3 + "; ";
			strHTML_Header += "font-weight: normal" + "; ";
			strHTML_Header += "margin-top: " + "2px" + "; ";
			strHTML_Header += "margin-bottom: " + "0px";
			strHTML_Header += "}";
			strHTML_Header += "p {";
			strHTML_Header += "font-family:" + DataSummary_RdSAP_994.strFontName + "; ";
			strHTML_Header += "color:" + "#6D6363" + "; ";
			strHTML_Header += "font-size: " + DataSummary_RdSAP_994.strFontSizeNormal + "; ";
			strHTML_Header += "vertical-align: top";
			strHTML_Header += "}";
			strHTML_Header += "p2 {";
			strHTML_Header += "font-family:" + DataSummary_RdSAP_994.strFontName + "; ";
			strHTML_Header += "color:" + "#000000" + "; ";
			strHTML_Header += "font-size: " + DataSummary_RdSAP_994.strFontSizeNormal + "; ";
			strHTML_Header += "vertical-align: top";
			strHTML_Header += "}";
			strHTML_Header += "</style>";
			strHTML_Header += "</head>";
			strHTML_Header += "<body>";
		}

		/// <summary>
		/// Starts the detailed report by assigning the freshly built header to strHTML_Long,
		/// discarding any earlier content. It must run once, before Table_Start.
		/// </summary>
		protected void Document_Start()
		{
			// Create Header
			this.Document_CreateHeader();

			// Document Content (Long/Detailed)
			strHTML_Long = strHTML_Header;
		}

		/// <summary>
		/// Appends the closing body and html tags. It must come after Table_Finish.
		/// </summary>
		protected void Document_Finish()
		{
			// Document Content (Long/Detailed)
			strHTML_Long += "</body>";
			strHTML_Long += "</html>";
		}
		#endregion

		#region Table

		/// <summary>
		/// Opens the full-width table whose id matches the table#t01 style rule.
		/// </summary>
		protected void Table_Start()
		{
			strHTML_Long += "<table id='t01' width='" + "100" + "%" + "'>";
		}

		protected void Table_Finish()
		{
			strHTML_Long += "</table>";
		}

		/// <summary>
		/// Full-width title row spanning all six columns; adds 42 to the detailed height.
		/// </summary>
		protected void Table_CreateTitle1(string strHeader)
		{
			strHTML_Long += "<tr>";
			strHTML_Long += "<td colspan='" + DataSummary_RdSAP_994.intNoOfCols.ToString() + "'>" +
				"<t1>" + strHeader + "</t1></td>";
			strHTML_Long += "</tr>";

			dblHeight += dblHeightTitle1;
		}

		/// <summary>
		/// Full-width subtitle row; adds 48.
		/// </summary>
		protected void Table_CreateTitle2(string strHeader)
		{
			strHTML_Long += "<tr>";
			strHTML_Long += "<td colspan='" + DataSummary_RdSAP_994.intNoOfCols.ToString() + "'>" +
				"<t2>" + strHeader + "</t2></td>";
			strHTML_Long += "</tr>";

			dblHeight += dblHeightTitle2;
		}

		/// <summary>
		/// Full-width section heading in h1; adds 31.
		/// </summary>
		protected void Table_CreateHeader1(string strHeader)
		{
			strHTML_Long += "<tr>";
			strHTML_Long += "<td colspan='" + DataSummary_RdSAP_994.intNoOfCols.ToString() + "'>" +
				"<h1>" + strHeader + "</h1></td>";
			strHTML_Long += "</tr>";

			dblHeight += dblHeightHeader1;
		}

		/// <summary>
		/// Sub-heading in h2. It adds dblHeightHeader1, which is 31, the same value as
		/// dblHeightHeader2 (24 + 7).
		/// </summary>
		protected void Table_CreateHeader2(string strHeader)
		{
			strHTML_Long += "<tr>";
			strHTML_Long += "<td colspan='" + DataSummary_RdSAP_994.intNoOfCols.ToString() + "'>" +
				"<h2>" + strHeader + "</h2></td>";
			strHTML_Long += "</tr>";

			dblHeight += dblHeightHeader1;
		}

		/// <summary>
		/// Sub-sub-heading in h3; adds 26.
		/// </summary>
		protected void Table_CreateHeader3(string strHeader)
		{
			strHTML_Long += "<tr>";
			strHTML_Long += "<td colspan='" + DataSummary_RdSAP_994.intNoOfCols.ToString() + "'>" +
				"<h3>" + strHeader + "</h3></td>";
			strHTML_Long += "</tr>";

			dblHeight += dblHeightHeader3;
		}

		/// <summary>
		/// Note heading in h4; adds the same 26 as h3.
		/// </summary>
		protected void Table_CreateHeader4(string strHeader)
		{
			strHTML_Long += "<tr>";
			strHTML_Long += "<td colspan='" + DataSummary_RdSAP_994.intNoOfCols.ToString() + "'>" +
				"<h4>" + strHeader + "</h4></td>";
			strHTML_Long += "</tr>";

			dblHeight += dblHeightHeader3;
		}

		/// <summary>
		/// A single cell spanning the whole table, used for free text such as the addenda
		/// sentences; adds 24.
		/// </summary>
		protected void Table_CreateRow1(string strData)
		{
			strHTML_Long += "<tr>";
			strHTML_Long += "<td colspan='" + DataSummary_RdSAP_994.intNoOfCols.ToString() + "'>" +
				"<p2>" + strData + "</p2></td>";
			strHTML_Long += "</tr>";

			dblHeight += dblHeightNormal;
		}

		/// <summary>
		/// Label and value row: a 300-pixel label cell plus a value cell spanning the other five
		/// columns, so it fills the six-column table. Both strings are concatenated unencoded, so
		/// markup in them, such as &lt;br /&gt;, is rendered. Each wrap flag adds a further 24: no
		/// flags gives 24, one gives 48, both give 72.
		/// </summary>
		protected void Table_CreateRow2(string strTitle, string strData, bool bTextWrap1 = false, bool bTextWrap2 = false)
		{
			strHTML_Long += "<tr>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col1.ToString() + "px" + "'>" +
				"<p>" + strTitle + "</p></td>";
			strHTML_Long += "<td colspan='" + "5" + "'>" + 
				"<p2>" + strData + "</p2></td>";
			strHTML_Long += "</tr>";

			dblHeight += dblHeightNormal;
			if (bTextWrap1 == true)
			{
				dblHeight += dblHeightNormal;
			}
			if (bTextWrap2 == true)
			{
				dblHeight += dblHeightNormal;
			}
		}

		/// <summary>
		/// Dimension table heading with six h3 cells over a shaded row. The last cell is empty.
		/// Height is 26 plus 26 for each wrap flag.
		/// </summary>
		protected void Table_CreateHeaderDimensions(string strHeaderFloorLevel, string strHeaderFloorArea,
			string strHeaderFloorHeight, string strHeaderFloorPerimeter, string strHeaderFloorPWLength, bool bTextWrap1 = false, bool bTextWrap2 = false)
		{
			strHTML_Long += "<tr bgcolor='" + "#F9F8F6" + "'" + ">";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col1.ToString() + "px" + "'>" +
				"<h3>" + strHeaderFloorLevel + "</h3></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col2.ToString() + "px" + "'>" +
				"<h3>" + strHeaderFloorArea + "</h3></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col3.ToString() + "px" + "'>" +
				"<h3>" + strHeaderFloorHeight + "</h3></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col4.ToString() + "px" + "'>" +
				"<h3>" + strHeaderFloorPerimeter + "</h3></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col5.ToString() + "px" + "'>" +
				"<h3>" + strHeaderFloorPWLength + "</h3></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col6.ToString() + "px" + "'>" +
				"<h3>" + "</h3></td>";
			strHTML_Long += "</tr>";

			dblHeight += dblHeightHeader3;
			if (bTextWrap1 == true)
			{
				dblHeight += dblHeightHeader3;
			}
			if (bTextWrap2 == true)
			{
				dblHeight += dblHeightHeader3;
			}
		}
		/// <summary>
		/// One storey row: a label, then area, height, perimeter and party wall length printed with
		/// the default double ToString, then an empty sixth cell; adds 24.
		/// </summary>
		protected void Table_CreateRowDimensions(string strFloorLevel, double dblFloorArea,
			double dblFloorHeight, double dblFloorPerimeter, double dblFloorPWLength)
		{
			strHTML_Long += "<tr>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col1.ToString() + "px" + "'>" +
				"<p>" + strFloorLevel + "</p></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col2.ToString() + "px" + "'>" +
				"<p2>" + dblFloorArea.ToString() + "</p2></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col3.ToString() + "px" + "'>" +
				"<p2>" + dblFloorHeight.ToString() + "</p2></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col4.ToString() + "px" + "'>" +
				"<p2>" + dblFloorPerimeter.ToString() + "</p2></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col5.ToString() + "px" + "'>" +
				"<p2>" + dblFloorPWLength.ToString() + "</p2></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col6.ToString() + "px" + "'>" +
				"<p2>" + "</p2></td>";
			strHTML_Long += "</tr>";

			dblHeight += dblHeightNormal;
		}

		/// <summary>
		/// Measured window heading. The glazing cell spans two columns, so five cells cover the
		/// six-column table. Height is 26 plus 26 for each wrap flag.
		/// </summary>
		protected void Table_CreateHeaderWindows(string strHeaderLocation,
			string strHeaderOrientation, string strHeaderArea, string strHeaderGlazing, string strHeaderPVC, bool bTextWrap1 = false, bool bTextWrap2 = false)
		{
			strHTML_Long += "<tr bgcolor='" + "#F9F8F6" + "'" + ">";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col1.ToString() + "px" + "'>" +
				"<h3>" + strHeaderLocation + "</h3></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col2.ToString() + "px" + "'>" +
				"<h3>" + strHeaderOrientation + "</h3></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col3.ToString() + "px" + "'>" +
				"<h3>" + strHeaderArea + "</h3></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col4.ToString() + "px" + "' colspan='" + "2" + "'>" +
				"<h3>" + strHeaderGlazing + "</h3></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col6.ToString() + "px" + "'>" +
				"<h3>" + strHeaderPVC + "</h3></td>";
			strHTML_Long += "</tr>";

			dblHeight += dblHeightHeader3;
			if (bTextWrap1 == true)
			{
				dblHeight += dblHeightHeader3;
			}
			if (bTextWrap2 == true)
			{
				dblHeight += dblHeightHeader3;
			}
		}

		/// <summary>
		/// Builds one measured window row from the values of one window slot. The first cell
		/// combines the opening kind with the location. The glazing cell adds U, g and source when
		/// the values are known. The last cell shows PVC frame details only for window types
		/// beginning with "A" or "C". Height is 24 plus 24 for each wrap flag.
		/// </summary>
		protected void Table_CreateRowWindows(
			string strWindowLocation, bool bRooflight, string strWindowOrientation,
			bool bDoubleGlazingValuesKnown, double dblWindowArea, string strWindowType,
			double dblDoubleGlazingUValue, double dblDoubleGlazingGValue, string strDoubleGlazingSource,
			bool bFrameTypePVC, string strAirGap, bool bTextWrap1 = false, bool bTextWrap2 = false)
		{
			string strFirstCol;
			string strGlazingDetails;
			string strGlazingDetailsRow2;

			// Prefix by opening kind. Example: location "Main" with bRooflight true gives
			// "Rooflight, Main"; with false, "Window, Main".
			if (bRooflight == true)
			{
				strFirstCol = "Rooflight, " + strWindowLocation;
			}
			else
			{
				strFirstCol = "Window, " + strWindowLocation;
			}

			// Glazing text starts as the window type. When values are known it grows to, for
			// example, type "X" with U 1.4, g 0.6 and source "S" giving "X, U=1.4, g=0.6, S".
			// Numbers use the current culture's ToString.
			strGlazingDetails = strWindowType;
			if (bDoubleGlazingValuesKnown == true)
			{
				strGlazingDetails = strGlazingDetails + ", U=" + dblDoubleGlazingUValue.ToString() + ", g=" + dblDoubleGlazingGValue.ToString() +
					", " + strDoubleGlazingSource;
			}
			// For types starting with "A" or "C", the last cell holds BooleanToYesNo's text for
			// the PVC flag, with ", " and the air gap appended when the flag is true. Any other
			// type leaves the cell empty.
			if (strWindowType.StartsWith("A") || strWindowType.StartsWith("C"))
			{
				strGlazingDetailsRow2 = General.BooleanToYesNo(bFrameTypePVC);
				if (bFrameTypePVC == true)
				{
					strGlazingDetailsRow2 = strGlazingDetailsRow2 + ", " + strAirGap;
				}
			}
			else
			{
				strGlazingDetailsRow2 = "";
			}

			strHTML_Long += "<tr>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col1.ToString() + "px" + "'>" +
				"<p>" + strFirstCol + "</p></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col2.ToString() + "px" + "'>" +
				"<p2>" + strWindowOrientation + "</p2></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col3.ToString() + "px" + "'>" +
				"<p2>" + dblWindowArea.ToString() + "</p2></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col4.ToString() + "px" + "' colspan='" + "2" + "'>" +
				"<p2>" + strGlazingDetails + "</p2></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col6.ToString() + "px" + "'>" +
				"<p2>" + strGlazingDetailsRow2 + "</p2></td>";
			strHTML_Long += "</tr>";

			dblHeight += dblHeightNormal;
			if (bTextWrap1 == true)
			{
				dblHeight += dblHeightNormal;
			}
			if (bTextWrap2 == true)
			{
				dblHeight += dblHeightNormal;
			}
		}

		/// <summary>
		/// Roof room element table heading: three labelled cells and three empty ones. It adds
		/// dblFontHeightHeader3, 24, which is the font height without the 2 margin.
		/// </summary>
		protected void Table_CreateHeaderRoofRooms(string strHeader1, string strHeader2, string strHeader3)
		{
			strHTML_Long += "<tr bgcolor='" + "#F9F8F6" + "'" + ">";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col1.ToString() + "px" + "'>" +
				"<h3>" + strHeader1 + "</h3></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col2.ToString() + "px" + "'>" +
				"<h3>" + strHeader2 + "</h3></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col3.ToString() + "px" + "'>" +
				"<h3>" + strHeader3 + "</h3></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col4.ToString() + "px" + "'>" +
				"<h3>" + "</h3></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col5.ToString() + "px" + "'>" +
				"<h3>" + "</h3></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col6.ToString() + "px" + "'>" +
				"<h3>" + "</h3></td>";
			strHTML_Long += "</tr>";

			dblHeight += dblFontHeightHeader3;
		}

		/// <summary>
		/// One roof room element row: name, area and U-value, then three empty cells; adds 24.
		/// </summary>
		protected void Table_CreateRowRoofRooms(string strName, double dblArea, double dblUValue)
		{
			strHTML_Long += "<tr>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col1.ToString() + "px" + "'>" +
				"<p>" + strName + "</p></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col2.ToString() + "px" + "'>" +
				"<p2>" + dblArea.ToString() + "</p2></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col3.ToString() + "px" + "'>" +
				"<p2>" + dblUValue.ToString() + "</p2></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col4.ToString() + "px" + "'>" +
				"<p2>" + "</p2></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col5.ToString() + "px" + "'>" +
				"<p2>" + "</p2></td>";
			strHTML_Long += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col6.ToString() + "px" + "'>" +
				"<p2>" + "</p2></td>";
			strHTML_Long += "</tr>";

			dblHeight += dblHeightNormal;
		}

		/// <summary>
		/// Full-width horizontal rule between sections of the detailed report; adds the 6-unit
		/// separator height.
		/// </summary>
		protected void Table_CreateHorizontalLine5()
		{
			strHTML_Long += "<tr>";
			strHTML_Long += "<td colspan='" + DataSummary_RdSAP_994.intNoOfCols.ToString() + "'>" +
				"<hr /></td>";
			strHTML_Long += "</tr>";

			dblHeight += dblHeightSeparator;
		}

		/// <summary>
		/// Horizontal rule in a single unspanned cell; also adds 6.
		/// </summary>
		protected void Table_CreateHorizontalLine1()
		{
			strHTML_Long += "<tr>";
			strHTML_Long += "<td>" + "<hr /></td>";
			strHTML_Long += "</tr>";

			dblHeight += dblHeightSeparator;
		}

		#endregion

		#region Document_Data_Summary_Short

		/// <summary>
		/// Starts the brief report by assigning the rebuilt header to strHTML_Short. It must run
		/// once, before Table_Start_Short.
		/// </summary>
		protected void Document_Start_Short()
		{
			// Create Header
			this.Document_CreateHeader();

			// Document Content (Short/Brief)
			strHTML_Short = strHTML_Header;
		}

		/// <summary>
		/// Appends the closing body and html tags to the brief report. It must come after
		/// Table_Finish_Short.
		/// </summary>
		protected void Document_Finish_Short()
		{
			// Document Content (Short/Brief)
			strHTML_Short += "</body>";
			strHTML_Short += "</html>";
		}
		#endregion

		#region Table_Data_Summary_Short

		/// <summary>
		/// Opens the brief report table with the same t01 id and 100% width as the detailed table.
		/// </summary>
		protected void Table_Start_Short()
		{
			strHTML_Short += "<table id='t01' width='" + "100" + "%" + "'>";
		}

		protected void Table_Finish_Short()
		{
			strHTML_Short += "</table>";
		}

		/// <summary>
		/// Title row for the brief report; adds 42 to dblHeight_Short.
		/// </summary>
		protected void Table_CreateTitle1_Short(string strHeader)
		{
			strHTML_Short += "<tr>";
			strHTML_Short += "<td colspan='" + DataSummary_RdSAP_994.intNoOfCols.ToString() + "'>" +
				"<t1>" + strHeader + "</t1></td>";
			strHTML_Short += "</tr>";

			dblHeight_Short += dblHeightTitle1;
		}

		/// <summary>
		/// Subtitle row for the brief report; adds 48.
		/// </summary>
		protected void Table_CreateTitle2_Short(string strHeader)
		{
			strHTML_Short += "<tr>";
			strHTML_Short += "<td colspan='" + DataSummary_RdSAP_994.intNoOfCols.ToString() + "'>" +
				"<t2>" + strHeader + "</t2></td>";
			strHTML_Short += "</tr>";

			dblHeight_Short += dblHeightTitle2;
		}

		/// <summary>
		/// Section heading spanning both brief columns; adds 31.
		/// </summary>
		protected void Table_CreateHeader1_Short(string strHeader)
		{
			strHTML_Short += "<tr>";
			strHTML_Short += "<td colspan='" + DataSummary_RdSAP_994.intNoOfCols_Short.ToString() + "'>" +
				"<h1>" + strHeader + "</h1></td>";
			strHTML_Short += "</tr>";

			dblHeight_Short += dblHeightHeader1;
		}

		/// <summary>
		/// Brief label and value row with fixed 300 and 720 pixel cells. Strings are inserted
		/// unencoded. Like the detailed row, it adds 24 plus another 24 for each wrap flag.
		/// </summary>
		protected void Table_CreateRow2_Short(string strTitle, string strData, bool bTextWrap1 = false, bool bTextWrap2 = false)
		{
			strHTML_Short += "<tr>";
			strHTML_Short += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col1_Short.ToString() + "px" + "'>" +
				"<p>" + strTitle + "</p></td>";
			strHTML_Short += "<td width='" + DataSummary_RdSAP_994.intHTMLTable_Col2_Short.ToString() + "px" + "'>" +
				"<p2>" + strData + "</p2></td>";
			strHTML_Short += "</tr>";

			dblHeight_Short += dblHeightNormal;
			if (bTextWrap1 == true)
			{
				dblHeight_Short += dblHeightNormal;
			}
			if (bTextWrap2 == true)
			{
				dblHeight_Short += dblHeightNormal;
			}
		}

		/// <summary>
		/// Rule spanning both brief columns. It adds dblHeightNormal, 24, to the brief height,
		/// where the detailed report's rule adds the 6-unit separator.
		/// </summary>
		protected void Table_CreateHorizontalLine2_Short()
		{
			strHTML_Short += "<tr>";
			strHTML_Short += "<td colspan='" + DataSummary_RdSAP_994.intNoOfCols_Short.ToString() + "'>" +
				"<hr /></td>";
			strHTML_Short += "</tr>";

			dblHeight_Short += dblHeightNormal;
		}

		#endregion
	}
}
