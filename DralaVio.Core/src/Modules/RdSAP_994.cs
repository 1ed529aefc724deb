/*
 * Holds the fixed vocabulary of one part of the partial class RdSAP_994, which derives from
 * ModuleBase: display strings, database table names, layout sizes, page and part index numbers,
 * lookup codes, validation messages and numeric bounds, followed by a small set of mutable
 * per-instance fields. Nearly every member is a public const, so C# copies its value into any
 * assembly compiled against it, and changing one means rebuilding those callers. Several groups
 * are meant to be read together: page indices pair with page names, offset constants renumber
 * subsets of pages from one, and each Min/Max pair bounds one input field. The instance fields at
 * the end start at false, zero or a newly constructed entity object for every instance.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Modules
{
	public partial class RdSAP_994: ModuleBase
	{
		#region Constants

		#region Page Sizes
		/// <summary>
		/// Upper-case category label; C# string equality is ordinal and case-sensitive by default,
		/// so it matches only text written in exactly this case.
		/// </summary>
		public const string strCategory_Photographs = "PHOTOGRAPHS";
		/// <summary>
		/// The version text "9.94" appears both here and in strSubTitle as separate literals, so
		/// changing the worksheet version means editing each one; the filter names below follow
		/// strSubTitle only.
		/// </summary>
		public const string strSAPVersion = "RdSAP 2012 (Worksheet 9.94)";
		public const string strSAPSystemExisting = "Existing Dwelling";
		/// <summary>
		/// Same text as strSAPSystemExisting with " (OA)" appended, but written as its own literal,
		/// so editing the first one leaves this one unchanged.
		/// </summary>
		public const string strSAPSystemExistingOA = "Existing Dwelling (OA)";
		public const string strMainTitle = "ENERGY ASSESSMENT";
		public const string strSubTitle = "RdSAP 2012 (9.94)";
		/// <summary>
		/// The value is two spaces and nothing else; trimming or normalising whitespace around it
		/// turns it into an empty string.
		/// </summary>
		public const string strPaddingHeader = "  ";
		/// <summary>
		/// Joins the number held by intPageIndex_AddressDetails (1) with the text of
		/// strPageName_AddressDetails, but as a fixed literal, so renaming that page or renumbering
		/// it does not update this title.
		/// </summary>
		public const string strPageTitleDefault = "1. Address Details";

		/// <summary>
		/// C# folds const string concatenation at compile time, so this is "RdSAP 2012 (9.94) -
		/// Full" and the next one is "RdSAP 2012 (9.94) - Partial"; editing strSubTitle changes
		/// both filter names together.
		/// </summary>
		public const string strFilter_RD_AllParts = strSubTitle + " - Full";
		public const string strFilter_RD_BuildingParts = strSubTitle + " - Partial";
		/// <summary>
		/// Carries the version "9.92", unlike the two filters above that inherit "9.94" from
		/// strSubTitle; the OA table name and entity type below carry the same 992 suffix.
		/// </summary>
		public const string strFilter_OA_Parts = "Occupancy Assessment (9.92)";

		/// <summary>
		/// The older table set: three data tables whose names end in 992_1 to 992_3, plus a single
		/// improvements table whose name carries no version number.
		/// </summary>
		public const string strTableEnergy1_OLD = "P_Data_RDSAP_992_1";
		public const string strTableEnergy2_OLD = "P_Data_RDSAP_992_2";
		public const string strTableEnergy3_OLD = "P_Data_RDSAP_992_3";
		public const string strTableImprovements_OLD = "RdSAPImprovements";

		/// <summary>
		/// Mirrors the three old data tables with a 994 suffix, while improvements are split into
		/// two tables here instead of one; the private entity fields at the end of the class use
		/// types with the same 994_1 to 994_3 and improvements 994_1 and 994_2 suffixes.
		/// </summary>
		public const string strTableEnergy1_NEW = "P_Data_RDSAP_994_1";
		public const string strTableEnergy2_NEW = "P_Data_RDSAP_994_2";
		public const string strTableEnergy3_NEW = "P_Data_RDSAP_994_3";
		public const string strTableImprovements1_NEW = "P_Improvements_RDSAP_994_1";
		public const string strTableImprovements2_NEW = "P_Improvements_RDSAP_994_2";

		/// <summary>
		/// Only one occupancy-assessment table exists in either set, and its 992 suffix matches the
		/// type of objEntityOA rather than the 994 data tables.
		/// </summary>
		public const string strTableOA = "P_Data_OA_992";

		/// <summary>
		/// Three button widths in descending order, 220, 170 and 107; the first two take part in
		/// the width sums noted above the field-width constants.
		/// </summary>
		public const double dblWidthDefaultButton = 220;
		public const double dblWidthDefaultButtonShort = 170;
		public const double dblWidthDefaultButtonExtraShort = 107;
		/// <summary>
		/// The long photo button is five units wider than the standard one, 45 against 40.
		/// </summary>
		public const double dblWidthPhotoButton = 40;
		public const double dblWidthPhotoButtonLong = 45;
		/// <summary>
		/// Two label widths; dblWidthLabel2 is less than half of dblWidthLabel (100 against 210).
		/// </summary>
		public const double dblWidthLabel = 210;
		public const double dblWidthLabel2 = 100;
		/// <summary>
		/// Entry widths come in H and P variants: 470 and 580 for H, 535 for P; the H and P field
		/// widths below are sized so that each one plus a button and a column gap adds up to these
		/// long widths.
		/// </summary>
		public const double dblWidthEntryLongH = 470;
		public const double dblWidthEntryLongH2 = 580;
		public const double dblWidthEntryLongP = 535;
		public const double dblWidthEntryShort = 200;
		public const double dblWidthEntryExtraShort = 114;
		public const double dblWidthPercentageButton = 63;

		/// <summary>
		/// These four values close the layout arithmetic exactly with one dblColSpacing of 5: 245 +
		/// 220 + 5 = 470 and 295 + 170 + 5 = 470 (dblWidthEntryLongH); 310 + 220 + 5 = 535 and 360
		/// + 170 + 5 = 535 (dblWidthEntryLongP). Changing a button width, the column spacing or one
		/// of these field widths breaks the equality unless the partner value changes by the same
		/// amount.
		/// </summary>
		public const double dblWidthFieldWithDefaultButtonH = 245;
		public const double dblWidthFieldWithDefaultButtonShortH = 295;
		public const double dblWidthFieldWithDefaultButtonP = 310;
		public const double dblWidthFieldWithDefaultButtonShortP = 360;

		/// <summary>
		/// Stack spacing is one unit larger than row and column spacing (6 against 5); the Small
		/// variants drop row spacing to 0 and column spacing to 4.
		/// </summary>
		public const double dblStackSpacing = 6;
		public const double dblRowSpacer = 5;
		public const double dblRowSpacing = 5;
		public const double dblColSpacing = 5;
		public const double dblRowSpacingSmall = 0;
		public const double dblColSpacingSmall = 4;

		/// <summary>
		/// Every side margin is 10, with 0 as the explicit no-margin value.
		/// </summary>
		public const double dblMarginNone = 0;
		public const double dblMarginLeft = 10;
		public const double dblMarginTop = 10;
		public const double dblMarginRight = 10;
		public const double dblMarginBottom = 10;
		#endregion

		#region Page Names
		/// <summary>
		/// Display titles for each page; the text does not always echo the identifier, so go by the
		/// value when matching against on-screen titles.
		/// </summary>
		public const string strPageName_AddressDetails = "Address Details";
		/// <summary>
		/// The value is "Assessment Details", not "Survey Details", and it is identical to
		/// strPageName_OA_SurveyDetails, so a title alone cannot tell the full assessment page from
		/// the occupancy-assessment page.
		/// </summary>
		public const string strPageName_SurveyDetails = "Assessment Details";
		public const string strPageName_Classification = "Classification";
		public const string strPageName_General = "General Details";
		/// <summary>
		/// The block page is titled "Flats &amp; Maisonettes"; the ampersand is part of the text
		/// that any equality comparison has to match.
		/// </summary>
		public const string strPageName_Block = "Flats & Maisonettes";
		public const string strPageName_Walls = "Walls";
		public const string strPageName_Dimensions = "Dimensions";
		public const string strPageName_Windows = "Windows";
		public const string strPageName_Doors = "Doors & Draught Proofing";
		public const string strPageName_Floors = "Floors";
		public const string strPageName_Roofs = "Roofs";
		public const string strPageName_RoomsInRoof = "Roof Rooms";
		/// <summary>
		/// The conservatory title carries the qualifier "Non-Separated"; the short word
		/// "Conservatory" alone does not match it.
		/// </summary>
		public const string strPageName_Conservatory = "Non-Separated Conservatory";
		/// <summary>
		/// Both main heating titles differ only in the digit inside the parentheses, so a prefix
		/// test on "Main Heating System" matches either.
		/// </summary>
		public const string strPageName_MainHeating1 = "Main Heating System (1)";
		public const string strPageName_MainHeating2 = "Main Heating System (2)";
		/// <summary>
		/// Community heating and community heat network are separate pages with separate titles and
		/// separate indices (16 and 17).
		/// </summary>
		public const string strPageName_CommunityHeating = "Community Heating System";
		/// <summary>
		/// The text equals strHeatingSource_CommunityHeatNetwork, so the same string can appear
		/// both as a page title and as a heating-source choice.
		/// </summary>
		public const string strPageName_CommunityHeatNetwork = "Community Heat Network";
		public const string strPageName_SecondaryHeating = "Secondary Heating System";
		public const string strPageName_WaterHeating = "Water Heating System";
		public const string strPageName_EnergySaving = "Energy Saving & Generation";
		public const string strPageName_SpecialFeatures = "Special Features";
		public const string strPageName_Addenda = "Addenda to the EPC";
		public const string strPageName_CavityWalls = "Hard-to-Treat Cavity Walls";
		public const string strPageName_EPCPhotographs = "EPC Photographs";

		/// <summary>
		/// Titles for the occupancy-assessment pages, which sit in their own index block from 38 to
		/// 46.
		/// </summary>
		public const string strPageName_OA_SurveyDetails = "Assessment Details";
		public const string strPageName_OA_OccupantsShowersBaths = "Occupants, Showers & Baths";
		public const string strPageName_OA_HeatingSystems = "Heating Systems";
		public const string strPageName_OA_ProportionOfHeat = "Proportion of Heat";
		public const string strPageName_OA_HeatingPatterns = "Heating Patterns";
		public const string strPageName_OA_AppliancesCookingDrying = "Appliances, Cooking & Drying";
		public const string strPageName_OA_FuelBillInfo = "Fuel Bill Information";
		/// <summary>
		/// The longest page title; it includes commas and an ampersand that must be kept exactly
		/// for string comparisons.
		/// </summary>
		public const string strPageName_OA_CalculateEnergyCosts = "Calculate Energy Costs, Energy Use & Improvement Measures";
		public const string strPageName_OA_ImprovementIssues = "Improvement Issues";
		#endregion

		#region PageIndex
		/// <summary>
		/// Zero stands for no page, and the numbered pages start at 1, so an int field left at its
		/// default of 0 reads as no page.
		/// </summary>
		public const int intPageIndex_None = 0;
		/// <summary>
		/// Indices 1 to 23 run in the same order as the page-name constants from Address Details to
		/// Hard-to-Treat Cavity Walls, one index per name, except that Photographs (25) comes after
		/// EPC Notes (24).
		/// </summary>
		public const int intPageIndex_AddressDetails = 1;
		public const int intPageIndex_SurveyDetails = 2;
		public const int intPageIndex_Classification = 3;
		public const int intPageIndex_General = 4;
		public const int intPageIndex_Block = 5;
		public const int intPageIndex_Walls = 6;
		public const int intPageIndex_Dimensions = 7;
		public const int intPageIndex_Windows = 8;
		public const int intPageIndex_Doors = 9;
		public const int intPageIndex_Floors = 10;
		public const int intPageIndex_Roofs = 11;
		public const int intPageIndex_RoomsInRoof = 12;
		public const int intPageIndex_Conservatory = 13;
		public const int intPageIndex_MainHeating1 = 14;
		public const int intPageIndex_MainHeating2 = 15;
		public const int intPageIndex_CommunityHeating = 16;
		public const int intPageIndex_CommunityHeatNetwork = 17;
		public const int intPageIndex_SecondaryHeating = 18;
		public const int intPageIndex_WaterHeating = 19;
		public const int intPageIndex_EnergySaving = 20;
		public const int intPageIndex_SpecialFeatures = 21;
		public const int intPageIndex_Addenda = 22;
		public const int intPageIndex_CavityWalls = 23;
		/// <summary>
		/// From 24 onward the indices name pages such as notes, summaries, lodgement and viewers,
		/// several of which have no strPageName partner among these constants.
		/// </summary>
		public const int intPageIndex_EPCNotes = 24;
		public const int intPageIndex_EPCPhotographs = 25;
		public const int intPageIndex_DataSummary = 26;
		public const int intPageIndex_PhotographsSummary = 27;
		public const int intPageIndex_EPCLodgement = 28;
		public const int intPageIndex_PCDF = 29;
		public const int intPageIndex_ChangePresets = 30;
		public const int intPageIndex_PhotographViewer = 31;
		/// <summary>
		/// The highest main index is 32; no constant here uses 33 to 37, so the main and
		/// occupancy-assessment ranges cannot collide.
		/// </summary>
		public const int intPageIndex_FindEPC = 32;

		/// <summary>
		/// Occupancy-assessment pages take 38 to 46 in the same order as their title constants.
		/// </summary>
		public const int intPageIndex_OA_SurveyDetails = 38;
		public const int intPageIndex_OA_OccupantsShowersBaths = 39;
		public const int intPageIndex_OA_HeatingSystems = 40;
		public const int intPageIndex_OA_ProportionOfHeat = 41;
		public const int intPageIndex_OA_HeatingPatterns = 42;
		public const int intPageIndex_OA_AppliancesCookingDrying = 43;
		public const int intPageIndex_OA_FuelBillInfo = 44;
		public const int intPageIndex_OA_CalculateEnergyCosts = 45;
		public const int intPageIndex_OA_ImprovementIssues = 46;

		/// <summary>
		/// The First and Last pair spans 1 to 23, ending at CavityWalls; a loop from First to Last
		/// inclusive visits 23 pages and never reaches the notes, photographs, summary or lodgement
		/// pages at 24 and above.
		/// </summary>
		public const int intPageIndex_First = 1;
		public const int intPageIndex_Last = 23;

		/// <summary>
		/// The occupancy-assessment span runs from 38 to 46 inclusive, nine pages.
		/// </summary>
		public const int intPageIndex_OA_First = 38;
		public const int intPageIndex_OA_Last = 46;

		/// <summary>
		/// These offsets number the five building-part pages 1 to 5 in order: Walls (index 6),
		/// Dimensions (7), Floors (10), Roofs (11) and Roof Rooms (12). Windows (8) and Doors (9)
		/// are skipped, so no single subtraction maps an index to its offset: 6 − 5 gives 1 for
		/// Walls, but 10 − 5 gives 5 for Floors, not 3.
		/// </summary>
		public const int intPageIndex_Walls_Offset = 1;
		public const int intPageIndex_Dimensions_Offset = 2;
		public const int intPageIndex_Floors_Offset = 3;
		public const int intPageIndex_Roofs_Offset = 4;
		public const int intPageIndex_RoomsInRoof_Offset = 5;

		/// <summary>
		/// Here the offset always equals the page index minus 37: 38 → 1 for Assessment Details and
		/// 46 → 9 for Improvement Issues; every pair in this group keeps that constant difference,
		/// unlike the building-part offsets.
		/// </summary>
		public const int intPageIndex_OA_SurveyDetails_Offset = 1;
		public const int intPageIndex_OA_OccupantsShowersBaths_Offset = 2;
		public const int intPageIndex_OA_HeatingSystems_Offset = 3;
		public const int intPageIndex_OA_ProportionOfHeat_Offset = 4;
		public const int intPageIndex_OA_HeatingPatterns_Offset = 5;
		public const int intPageIndex_OA_AppliancesCookingDrying_Offset = 6;
		public const int intPageIndex_OA_FuelBillInfo_Offset = 7;
		public const int intPageIndex_OA_CalculateEnergyCosts_Offset = 8;
		public const int intPageIndex_OA_ImprovementIssues_Offset = 9;

		/// <summary>
		/// Bounds of the building-part offsets, 1 to 5, matching Walls_Offset and
		/// RoomsInRoof_Offset.
		/// </summary>
		public const int intPageIndex_First_Offset = 1;
		public const int intPageIndex_Last_Offset = 5;

		/// <summary>
		/// Bounds of the occupancy-assessment offsets, 1 to 9, matching SurveyDetails_Offset and
		/// ImprovementIssues_Offset.
		/// </summary>
		public const int intPageIndex_OA_First_Offset = 1;
		public const int intPageIndex_OA_Last_Offset = 9;
		#endregion

		#region PartIndex
		/// <summary>
		/// Each intPartIndexN holds N + 1, so the suffix is zero-based while the value is
		/// one-based, and 0 is kept for no part: intPartIndex0 is 1 and intPartIndex11 is 12.
		/// </summary>
		public const int intPartIndexNone = 0;
		public const int intPartIndex0 = 1;
		public const int intPartIndex1 = 2;
		public const int intPartIndex2 = 3;
		public const int intPartIndex3 = 4;
		public const int intPartIndex4 = 5;
		public const int intPartIndex5 = 6;
		public const int intPartIndex6 = 7;
		public const int intPartIndex7 = 8;
		public const int intPartIndex8 = 9;
		public const int intPartIndex9 = 10;
		public const int intPartIndex10 = 11;
		public const int intPartIndex11 = 12;
		/// <summary>
		/// First and Last span 1 to 12, exactly intPartIndex0 to intPartIndex11.
		/// </summary>
		public const int intPartIndexFirst = 1;
		public const int intPartIndexLast = 12;

		/// <summary>
		/// intPartIndex12 to intPartIndex24 continue the same N + 1 rule with values 13 to 25, all
		/// above intPartIndexLast, so a loop bounded by First and Last never visits them.
		/// </summary>
		public const int intPartIndex12 = 13;
		public const int intPartIndex13 = 14;
		public const int intPartIndex14 = 15;
		public const int intPartIndex15 = 16;
		public const int intPartIndex16 = 17;
		public const int intPartIndex17 = 18;
		public const int intPartIndex18 = 19;
		public const int intPartIndex19 = 20;
		public const int intPartIndex20 = 21;
		public const int intPartIndex21 = 22;
		public const int intPartIndex22 = 23;
		public const int intPartIndex23 = 24;
		public const int intPartIndex24 = 25;

		/// <summary>
		/// A literal count that is not computed from the index constants, so adding or removing a
		/// part index leaves it unchanged.
		/// </summary>
		public const int intNoOfParts = 24;
		#endregion

		#region ScrollViewIndex
		/// <summary>
		/// Scroll view indices follow the same one-based shift as the part indices: Index0 is 1 and
		/// Index4 is 5.
		/// </summary>
		public const int intScrollViewIndex0 = 1;
		public const int intScrollViewIndex1 = 2;
		public const int intScrollViewIndex2 = 3;
		public const int intScrollViewIndex3 = 4;
		public const int intScrollViewIndex4 = 5;
		#endregion

		#region Miscellaneous
		/// <summary>
		/// Placeholder text in upper case and parentheses, distinct from the mixed-case "Not
		/// Applicable" below.
		/// </summary>
		public const string strNotRecorded = "(NOT RECORDED)";
		public const string strNotApplicable = "Not Applicable";
		public const string strNullString = "";

		/// <summary>
		/// Country names as full words; the validation message strError_Region labels this field
		/// "Country", while strError_Region2 labels a separate "Region" field.
		/// </summary>
		public const string strCountry_England = "England";
		public const string strCountry_Wales = "Wales";
		public const string strCountry_Scotland = "Scotland";
		public const string strCountry_NI = "Northern Ireland";

		/// <summary>
		/// Three combined purposes, each ending in "and EPC", pair with the standalone Stock
		/// Condition Survey, ECO and Other purposes; EPC stands alone, and Retrofit has no combined
		/// form among these constants.
		/// </summary>
		public const string strAnalysisType_EPC = "EPC";
		public const string strAnalysisType_EPCandSCS = "Stock Condition Survey and EPC";
		public const string strAnalysisType_EPCandECO = "ECO Assessment and EPC";
		public const string strAnalysisType_EPCandOther = "Other Assessment and EPC";
		public const string strAnalysisType_SCS = "Stock Condition Survey";
		public const string strAnalysisType_ECO = "ECO Assessment";
		public const string strAnalysisType_Other = "Other Assessment";
		public const string strAnalysisType_Retrofit = "Retrofit Assessment";

		/// <summary>
		/// The one corridor type named here; a comparison against this string matches no other
		/// corridor value.
		/// </summary>
		public const string strBlockCorridorType_Unheated = "Unheated Corridor";

		public const string strWallConstruction_Pre992 = "No Information (pre 9.92 survey)";
		public const string strWallConstruction_UnableToDetermine = "Unable to Determine";

		/// <summary>
		/// Three floor insulation answers; the text "Unknown" is identical to
		/// strRoofInsulation_Unknown, so the string alone does not say whether it came from a floor
		/// or a roof field.
		/// </summary>
		public const string strFloorInsulation_AsBuilt = "As Built";
		public const string strFloorInsulation_RetroFitted = "Retro Fitted";
		public const string strFloorInsulation_Unknown = "Unknown";

		/// <summary>
		/// Roof insulation answers; "None" is the same text as strHeatingSource_None and "Unknown"
		/// the same as strFloorInsulation_Unknown, so equality tests only make sense against the
		/// field they belong to.
		/// </summary>
		public const string strRoofInsulation_None = "None";
		public const string strRoofInsulation_Joists = "Between Joists";
		public const string strRoofInsulation_Rafters = "Between Rafters";
		public const string strRoofInsulation_Flat = "Flat Roof Insulation";
		public const string strRoofInsulation_SlopingCeiling = "Sloping Ceiling Insulation";
		public const string strRoofInsulation_Unknown = "Unknown";

		/// <summary>
		/// The three community scheme values share the prefix "Community scheme - ", while the heat
		/// network value does not, so a prefix test on that text matches boilers, CHP and heat pump
		/// but not the heat network.
		/// </summary>
		public const string strHeatingSource_None = "None";
		public const string strHeatingSource_Individual = "Individual heating system";
		public const string strHeatingSource_CommunityScheme_Boilers = "Community scheme - boilers";
		public const string strHeatingSource_CommunityScheme_CHP = "Community scheme - CHP";
		public const string strHeatingSource_CommunityScheme_HeatPump = "Community scheme - heat pump";
		public const string strHeatingSource_CommunityHeatNetwork = "Community Heat Network";

		/// <summary>
		/// These efficiencies pair by name with the three community scheme sources above; the
		/// heat-pump value, 300, is the only one above 100, and the heat network has no efficiency
		/// constant here.
		/// </summary>
		public const double dblHeatingEfficiency_CommunityScheme_Boilers = 80;
		public const double dblHeatingEfficiency_CommunityScheme_CHP = 50;
		public const double dblHeatingEfficiency_CommunityScheme_HeatPump = 300;

		/// <summary>
		/// Tariff labels; the electricity fuel names below embed the same hour counts, but the
		/// 24-hour fuel reads "24 hour" without the hyphen, so a substring search for "24-hour"
		/// finds the tariff and not that fuel.
		/// </summary>
		public const string strTariff_Standard = "Standard";
		public const string strTariff_7 = "7-hour";
		public const string strTariff_10 = "10-hour";
		public const string strTariff_18 = "18-hour";
		public const string strTariff_24 = "24-hour";

		/// <summary>
		/// "LPG" appears inside the bottled, Special Condition 18 and community-boiler LPG names,
		/// so a Contains test on it matches all of those; use exact equality to pick one.
		/// </summary>
		public const string strFuel_Gas = "Gas";
		public const string strFuel_LNG = "LNG";
		public const string strFuel_LPG = "LPG";
		public const string strFuel_LPGBottled = "Bottled LPG";
		public const string strFuel_LPG18 = "LPG (subject to Special Condition 18)";
		public const string strFuel_Oil = "Oil";
		public const string strFuel_BiodieselFromBiomass = "Biodiesel from any biomass source";
		public const string strFuel_BiodieselFromVegetableOil = "Biodiesel from vegetable oil only";
		/// <summary>
		/// B30K is kept as a bare code in its text, unlike the descriptive wording of the biodiesel
		/// and bioethanol entries around it.
		/// </summary>
		public const string strFuel_B30K = "B30K";
		public const string strFuel_BioethanolFromBiomass = "Bioethanol from any biomass source";
		public const string strFuel_Biogas = "Biogas (including anaerobic digestion)";
		public const string strFuel_MineralOilOrBiodiesel = "Mineral oil or biodiesel";
		public const string strFuel_Coal = "House coal";
		public const string strFuel_AnthraciteNuts = "Anthracite nuts";
		public const string strFuel_AnthraciteGrains = "Anthracite grains";
		public const string strFuel_SmokelessFuel = "Smokeless fuel";
		/// <summary>
		/// Wood pellets have two separate entries whose text differs only in the parenthesised
		/// heating role, so they never compare equal.
		/// </summary>
		public const string strFuel_Wood_Logs = "Wood logs";
		public const string strFuel_Wood_PelletsSecondaryHeating = "Wood pellets (secondary heating)";
		public const string strFuel_Wood_PelletsMainHeating = "Wood pellets (main heating)";
		public const string strFuel_Wood_Chips = "Wood chips";
		public const string strFuel_DualFuelMineralAndWood = "Dual fuel (mineral and wood)";
		/// <summary>
		/// Off-peak and on-peak pairs differ only in the parenthesised word; identifiers ending L
		/// hold the off-peak text and those ending H the on-peak text.
		/// </summary>
		public const string strFuel_Electricity_Standard = "Electricity (standard tariff)";
		public const string strFuel_Electricity_7L = "Electricity (7-hour off-peak)";
		public const string strFuel_Electricity_7H = "Electricity (7-hour on-peak)";
		public const string strFuel_Electricity_10L = "Electricity (10-hour off-peak)";
		public const string strFuel_Electricity_10H = "Electricity (10-hour on-peak)";
		public const string strFuel_Electricity_18L = "Electricity (18-hour off-peak)";
		public const string strFuel_Electricity_18H = "Electricity (18-hour on-peak)";
		public const string strFuel_Electricity_24 = "Electricity (24 hour heating tariff)";
		/// <summary>
		/// The sold-to-grid, displaced-from-grid and unspecified-tariff entries are electricity
		/// strings that share the "Electricity (" prefix with the tariff entries above, so a prefix
		/// test cannot separate them.
		/// </summary>
		public const string strFuel_Electricity_SoldToGrid = "Electricity (sold to grid)";
		public const string strFuel_Electricity_DisplacedFromGrid = "Electricity (displaced from grid)";
		public const string strFuel_Electricity_Unspecified = "Electricity (unspecified tariff)";
		/// <summary>
		/// Each community boiler fuel follows the pattern "Community scheme - boilers (X)", but the
		/// case inside the parentheses varies (Gas, LPG and Oil against waste combustion and
		/// biodiesel), so matching must use the exact text.
		/// </summary>
		public const string strFuel_CommunityScheme_Boilers_Gas = "Community scheme - boilers (Gas)";
		public const string strFuel_CommunityScheme_Boilers_LPG = "Community scheme - boilers (LPG)";
		public const string strFuel_CommunityScheme_Boilers_Oil = "Community scheme - boilers (Oil)";
		public const string strFuel_CommunityScheme_Boilers_B30D = "Community scheme - boilers (B30D)";
		public const string strFuel_CommunityScheme_Boilers_Coal = "Community scheme - boilers (Coal)";
		public const string strFuel_CommunityScheme_Boilers_WastCombustion = "Community scheme - boilers (waste combustion)";
		public const string strFuel_CommunityScheme_Boilers_Biomass = "Community scheme - boilers (Biomass)";
		public const string strFuel_CommunityScheme_Boilers_Biogas = "Community scheme - boilers (Biogas)";
		public const string strFuel_CommunityScheme_Boilers_MineralOilOrBiodiesel = "Community scheme - boilers (mineral oil or biodiesel)";
		public const string strFuel_CommunityScheme_Boilers_BiodieselFromBiomass = "Community scheme - boilers (biodiesel from any biomass source)";
		public const string strFuel_CommunityScheme_Boilers_BiodieselFromVegetableOil = "Community scheme - boilers (biodiesel from vegetable oil only)";
		/// <summary>
		/// Community sources that are not boilers; the heat pump entry shares the "Community scheme
		/// - " prefix, while the power station, geothermal and CHP entries do not.
		/// </summary>
		public const string strFuel_CommunityScheme_ElectricHeatPump = "Community scheme - electric heat pump";
		public const string strFuel_Community_WasteHeatFromPowerStations = "Waste heat from power stations";
		public const string strFuel_Community_Geothermal = "Geothermal heat source";
		public const string strFuel_Community_HeatFromCHP = "Heat from CHP";
		public const string strFuel_Community_ElectricityGeneratedByCHP = "Electricity generated by CHP";
		public const string strFuel_Community_ElectricityPumpingInDistributionNetwork = "Electricity for pumping in distribution network";
		/// <summary>
		/// The only heat network fuel string; its numeric code is intFuelCode_CommunityHeatNetwork,
		/// 99.
		/// </summary>
		public const string strFuel_CommunityHeatNetwork = "Community Heat Network Fuel";

		/// <summary>
		/// The first entry names a table rather than a database; the eight "Product Database (...)"
		/// entries share that prefix, and the last names manufacturers' data.
		/// </summary>
		public const string strBoilerSource_List = "SAP 2012 Table 4b";
		public const string strBoilerSource_DatabaseGas = "Product Database (Gas and Oil Boilers)";
		public const string strBoilerSource_DatabaseSolidFuel = "Product Database (Solid Fuel Boilers)";
		public const string strBoilerSource_DatabaseCooker = "Product Database (Gas and Oil Range Cooker Boilers)";
		public const string strBoilerSource_DatabaseCogen = "Product Database (Micro-Cogeneration)";
		public const string strBoilerSource_DatabaseHeatPump = "Product Database (Electric Heat Pumps)";
		public const string strBoilerSource_DatabaseWarmAir = "Product Database (Gas and Oil Warm Air Systems)";
		public const string strBoilerSource_DatabaseStorageHeaters = "Product Database (Electric Storage Heaters)";
		public const string strBoilerSource_DatabaseCommunityHeatNetwork = "Product Database (Community Heat Networks)";
		public const string strBoilerSource_Manufacturer = "Manufacturers Data - SEDBUK 2012";

		/// <summary>
		/// Categories run from 1 to 11 with None at 1, so an int left at 0 matches no category at
		/// all.
		/// </summary>
		public const int intHeatingCategoryNone = 1;
		public const int intHeatingCategoryBoiler = 2;
		public const int intHeatingCategoryCogen = 3;
		public const int intHeatingCategoryHeatPump_Radiators = 4;
		public const int intHeatingCategoryHeatPump_WarmAir = 5;
		public const int intHeatingCategoryCommunity = 6;
		public const int intHeatingCategoryElectricStorage = 7;
		public const int intHeatingCategoryElectricUnderfloor = 8;
		public const int intHeatingCategoryWarmAir = 9;
		public const int intHeatingCategoryRoomHeater = 10;
		public const int intHeatingCategoryOther = 11;

		/// <summary>
		/// Control types 1 to 7 have no None member and a numbering independent of the heating
		/// categories: community is 6 as a heating category but 3 as a control type, so the two
		/// sets cannot be used in place of each other.
		/// </summary>
		public const int intControlTypeBoiler = 1;
		public const int intControlTypeHeatPump = 2;
		public const int intControlTypeCommunity = 3;
		public const int intControlTypeElectricStorage = 4;
		public const int intControlTypeWarmAir = 5;
		public const int intControlTypeRoomHeater = 6;
		public const int intControlTypeOther = 7;

		/// <summary>
		/// Space-heating codes are not listed in numeric order, and 999 is shared with
		/// intHeatingCode_WaterNone, so a bare 999 does not say which list it came from.
		/// </summary>
		public const int intHeatingCode_None = 999;
		public const int intHeatingCode_PortableElectricHeaters = 693;
		public const int intHeatingCode_HighHeatRetentionStorageHeaters = 409;
		/// <summary>
		/// The four community codes are not consecutive: 301, 302, 304 and 310, with no constant
		/// here for the numbers between them.
		/// </summary>
		public const int intHeatingCode_CommunityBoilers = 301;
		public const int intHeatingCode_CommunityCHP = 302;
		public const int intHeatingCode_CommunityHeatPump = 304;
		public const int intHeatingCode_CommunityHeatNetwork = 310;

		/// <summary>
		/// Water-heating codes use the 9xx range; the main-system entries are 901 and 914, not
		/// neighbours, so a range test from 901 upward also takes in 902, 903 and 911.
		/// </summary>
		public const int intHeatingCode_WaterNone = 999;
		public const int intHeatingCode_Water_FromMainHeatingSystem = 901;
		public const int intHeatingCode_Water_FromMainHeatingSystem2 = 914;
		public const int intHeatingCode_Water_FromSecondaryHeatingSystem = 902;
		public const int intHeatingCode_Water_ElectricImmersion = 903;
		public const int intHeatingCode_Water_GasBoilerCirculator = 911;
		/// <summary>
		/// The DHW-only community codes 950 to 953 follow the same order, boilers, CHP, heat pump,
		/// heat network, as the space-heating community codes 301, 302, 304 and 310.
		/// </summary>
		public const int intHeatingCode_CommunityDHWOnly_Boilers = 950;
		public const int intHeatingCode_CommunityDHWOnly_CHP = 951;
		public const int intHeatingCode_CommunityDHWOnly_HeatPump = 952;
		public const int intHeatingCode_CommunityDHWOnly_HeatNetwork = 953;

		/// <summary>
		/// The TTZC control has two codes, 2112 for boilers and 2208 for heat pumps, so choosing
		/// one depends on the system type; 2699 is the no-control code.
		/// </summary>
		public const int intControlCode_None = 2699;
		public const int intControlCode_TTZC_Boilers = 2112;
		public const int intControlCode_TTZC_HeatPumps = 2208;

		/// <summary>
		/// Fuel codes are not in numeric order: 30 and 99 stand apart, 41 to 46 cover the
		/// non-boiler community sources plus two boiler fuels, and 51 to 58 cover the remaining
		/// boiler fuels but are declared out of sequence (56 to 58, then 55 and 54).
		/// </summary>
		public const int intFuelCode_ElectricityStandardTariff = 30;
		public const int intFuelCode_CommunityHeatNetwork = 99;
		public const int intFuelCode_CommunityScheme_Boilers_Gas = 51;
		public const int intFuelCode_CommunityScheme_Boilers_LPG = 52;
		public const int intFuelCode_CommunityScheme_Boilers_Oil = 53;
		public const int intFuelCode_CommunityScheme_Boilers_MineralOilOrBiodiesel = 56;
		public const int intFuelCode_CommunityScheme_Boilers_BiodieselFromAnyBiomassSource = 57;
		public const int intFuelCode_CommunityScheme_Boilers_BiodieselFromVegetableOilOnly = 58;
		public const int intFuelCode_CommunityScheme_Boilers_B30D = 55;
		public const int intFuelCode_CommunityScheme_Boilers_HouseCoal = 54;
		public const int intFuelCode_CommunityScheme_ElectricHeatPump = 41;
		public const int intFuelCode_CommunityScheme_Boilers_WasteCombustion = 42;
		public const int intFuelCode_CommunityScheme_Boilers_Biomass = 43;
		public const int intFuelCode_CommunityScheme_Boilers_BiogasLandfillOrSewageGas = 44;
		public const int intFuelCode_CommunityScheme_WasteHeatFromPowerStations = 45;
		public const int intFuelCode_CommunityScheme_GeothermalHeatSource = 46;

		/// <summary>
		/// Control type texts compared as whole strings; the TTZC and weather/load compensation
		/// wordings match the abbreviations used in the TTZC and WLC validation messages.
		/// </summary>
		public const string strControlType_None = "No time or thermostatic control of room temperature";
		public const string strControlType_NotRelevant = "Not relevant (supplies DHW only)";
		public const string strControlType_TTZC = "Time and Temperature Zone Control";
		public const string strControlType_WC = "Weather/Load Compensation";

		/// <summary>
		/// A long literal that has to match a stored or displayed value character for character,
		/// including the "100C" wording and the commas.
		/// </summary>
		public const string strMainsDistributionType_Community = "Pre-insulated mains piping system installed in 1990 or earlier, low temperature distribution (100C or below), full flow system";

		public const string strWaterHeatingOnly = "Water heating only";

		/// <summary>
		/// Four special-feature types: energy only, energy with ACR, CO2 only and ACR only.
		/// </summary>
		public const string strNTType_Energy = "Energy Saving Only";
		public const string strNTType_EnergyACR = "Energy Saving and ACR";
		public const string strNTType_CO2Emissions = "CO2 Reduction Only";
		public const string strNTType_ACR = "ACR Only";

		/// <summary>
		/// The FGHRS type is stored as the string "313", not an int, so it compares equal only to
		/// the text "313" and never to the number 313 without a conversion.
		/// </summary>
		public const string strTypeFGHRS = "313";

		/// <summary>
		/// The value is a check mark, its parentheses and two trailing spaces; code that strips
		/// this prefix from a label must match all of those characters, and the file must keep an
		/// encoding that preserves the non-ASCII mark.
		/// </summary>
		public const string strIndicatorYes = "(√)  ";

		/// <summary>
		/// The photo prefix ends with a space after the hyphen, so a name built from it reads "EPC
		/// - " followed by the rest.
		/// </summary>
		public const string strPhotoPrefix = "EPC - ";
		/// <summary>
		/// Categories use the plural "Photos" and types the singular "Photograph"; apart from "All
		/// Photos", each category has a matching type (Mandatory, Applicable, Optional, User
		/// Defined), but the texts differ, so they cannot be compared with each other directly.
		/// </summary>
		public const string strPhotoCategory_All = "All Photos";
		public const string strPhotoCategory_Mandatory = "Mandatory Photos";
		public const string strPhotoCategory_Applicable = "Applicable Photos";
		public const string strPhotoCategory_Optional = "Optional Photos";
		public const string strPhotoCategory_UserDefined = "User Defined Photos";
		public const string strPhotoType_Mandatory = "Mandatory Photograph";
		public const string strPhotoType_Applicable = "Applicable Photograph";
		public const string strPhotoType_Optional = "Optional Photograph";
		public const string strPhotoType_UserDefined = "User Defined Photograph";
		/// <summary>
		/// The six leading spaces and the upper-case parentheses are part of the value, so this
		/// entry stays distinct from any real photo type name.
		/// </summary>
		public const string strPhotoNew = "      (CREATE NEW PHOTO TYPE)";

		/// <summary>
		/// An integer value; arithmetic that mixes it with doubles promotes it to double, while
		/// integer-only arithmetic keeps whole numbers.
		/// </summary>
		public const int intHeatingTemperature = 21;

		/// <summary>
		/// The bounds are 12 − 1 and 12 + 1 and are typed double, so a value such as 12.5 lies
		/// between them; the constants alone do not decide whether the ends are inclusive.
		/// </summary>
		public const double dblBillingPeriod_Min = 11;
		public const double dblBillingPeriod_Max = 13;
		#endregion

		#region Validation Errors
		/// <summary>
		/// Every strError constant below begins with the same "INVALID " text as this prefix, but
		/// as a literal rather than built from it, so editing the prefix does not update them, and
		/// code that tests or strips the prefix depends on the two staying identical. The
		/// missing-photo prefix also ends in a space.
		/// </summary>
		public const string strErrorPrefix_InvalidEntry = "INVALID ";
		public const string strErrorPrefix_MissingPhoto = "MISSING PHOTO ";

		/// <summary>
		/// The messages follow the format "INVALID [label]", where the label is the on-screen field
		/// name and, for building parts, reads "Part - Element - Field".
		/// </summary>
		public const string strError_UPRN = "INVALID [UPRN]";
		public const string strError_Address1 = "INVALID [Address (1)]";
		public const string strError_Postcode = "INVALID [Postcode]";
		/// <summary>
		/// Despite the identifier, the label shown is "Country"; the Region2 message carries the
		/// "Region" label.
		/// </summary>
		public const string strError_Region = "INVALID [Country]";
		public const string strError_Region2 = "INVALID [Region]";
		public const string strError_AnalysisType = "INVALID [Purpose of Analysis]";
		/// <summary>
		/// Two messages cover the register check and the reason for a new assessment as separate
		/// fields.
		/// </summary>
		public const string strError_PreviousEPC_Checked = "INVALID [EPC Register Checked for an Existing EPC]";
		public const string strError_PreviousEPC_Reason = "INVALID [Reason for Undertaking Another Energy Assessment]";
		public const string strError_Competency = "INVALID [Evidence of Competency]";
		public const string strError_RPD = "INVALID [Related Party Disclosure]";
		public const string strError_TransactionType = "INVALID [Transaction Type]";
		public const string strError_TenureType = "INVALID [Tenure Type]";
		/// <summary>
		/// The three dwelling-type messages label three different fields: Dwelling Type, Detachment
		/// and Flat/Maisonette Position.
		/// </summary>
		public const string strError_DwellingType1 = "INVALID [Dwelling Type]";
		public const string strError_DwellingType2 = "INVALID [Detachment]";
		public const string strError_DwellingType3 = "INVALID [Flat/Maisonette Position]";
		/// <summary>
		/// Five building parts recur through every element group below: Main Property, then
		/// Extensions (1) to (4); identifiers with a bare "Extension" suffix refer to Extension
		/// (1), and numbered ones to (2) to (4).
		/// </summary>
		public const string strError_AgeBandMain = "INVALID [Main Property - Age Band]";
		public const string strError_AgeBandExtension = "INVALID [Extension (1) - Age Band]";
		public const string strError_AgeBandExtension2 = "INVALID [Extension (2) - Age Band]";
		public const string strError_AgeBandExtension3 = "INVALID [Extension (3) - Age Band]";
		public const string strError_AgeBandExtension4 = "INVALID [Extension (4) - Age Band]";
		public const string strError_ConservatoryType = "INVALID [Conservatory Type]";
		public const string strError_VentilationType = "INVALID [Ventilation Type]";
		public const string strError_TerrainType = "INVALID [Terrain Type]";
		/// <summary>
		/// The identifiers say storeys while the labels say "Number of Floors".
		/// </summary>
		public const string strError_NoOfStoreys = "INVALID [Main Property - Number of Floors]";
		public const string strError_NoOfStoreysExtension = "INVALID [Extension (1) - Number of Floors]";
		public const string strError_NoOfStoreysExtension2 = "INVALID [Extension (2) - Number of Floors]";
		public const string strError_NoOfStoreysExtension3 = "INVALID [Extension (3) - Number of Floors]";
		public const string strError_NoOfStoreysExtension4 = "INVALID [Extension (4) - Number of Floors]";
		/// <summary>
		/// Block messages cover corridor type, wall length to the corridor and floors in the block;
		/// the wall length is bounded by dblBlockWallLengthMin and dblBlockWallLengthMax.
		/// </summary>
		public const string strError_BlockCorridorType = "INVALID [Heat Loss Corridor Type]";
		public const string strError_BlockWallLength = "INVALID [Length of Wall Between Flat and Corridor (m)]";
		public const string strError_BlockNoOfStoreys = "INVALID [Number of Floors in Block]";
		public const string strError_NoOfLights = "INVALID [Number of Fixed Lighting Outlets]";
		/// <summary>
		/// Each building part has eighteen wall messages in a fixed order: seven for the main wall,
		/// three for the party wall, seven for the alternative wall, and one for the sheltered wall
		/// area.
		/// </summary>
		public const string strError_WallConstructionMain = "INVALID [Main Property - Main Wall - Construction Type]";
		public const string strError_WallInsulationMain = "INVALID [Main Property - Main Wall - Insulation Type]";
		public const string strError_WallInsulationThicknessMain = "INVALID [Main Property - Main Wall - Insulation Thickness]";
		public const string strError_WallInsulationEvidenceMain = "INVALID [Main Property - Main Wall - Insulation Evidence]";
		public const string strError_WallUValueMain = "INVALID [Main Property - Main Wall - U-Value (W/m²K)]";
		public const string strError_WallUValueEvidenceMain = "INVALID [Main Property - Main Wall - U-Value Evidence]";
		public const string strError_WallThicknessMain = "INVALID [Main Property - Main Wall - Wall Thickness (m)]";
		/// <summary>
		/// Party walls carry only construction, U-value and U-value evidence messages, not
		/// insulation or thickness.
		/// </summary>
		public const string strError_PartyWallConstruction = "INVALID [Main Property - Party Wall - Construction Type]";
		public const string strError_PartyWallUValue = "INVALID [Main Property - Party Wall - U-Value (W/m²K)]";
		public const string strError_PartyWallUValueEvidence = "INVALID [Main Property - Party Wall - U-Value Evidence]";
		/// <summary>
		/// The Alt suffix marks the alternative-wall messages; the label text repeats the word
		/// "Wall", and any comparison against these messages has to use that text as written.
		/// </summary>
		public const string strError_WallConstructionAlt = "INVALID [Main Property - Alternative Wall Wall - Construction Type]";
		public const string strError_WallInsulationAlt = "INVALID [Main Property - Alternative Wall Wall - Insulation Type]";
		public const string strError_WallInsulationThicknessAlt = "INVALID [Main Property - Alternative Wall Wall - Insulation Thickness]";
		public const string strError_WallInsulationEvidenceAlt = "INVALID [Main Property - Alternative Wall Wall - Insulation Evidence]";
		public const string strError_WallUValueAlt = "INVALID [Main Property - Alternative Wall Wall - U-Value (W/m²K)]";
		public const string strError_WallUValueEvidenceAlt = "INVALID [Main Property - Alternative Wall Wall - U-Value Evidence]";
		public const string strError_WallThicknessAlt = "INVALID [Main Property - Alternative Wall Wall - Wall Thickness (m)]";
		/// <summary>
		/// Named as an alternative-wall field, but the label reads "Sheltered Wall Area (m²)"; the
		/// superscript ² is a non-ASCII character in the text.
		/// </summary>
		public const string strError_WallAreaAlt = "INVALID [Main Property - Sheltered Wall Area (m²)]";
		/// <summary>
		/// Extension (1) repeats the main-property layout of eighteen messages with "Extension"
		/// before any Alt in the identifier, for example strError_WallInsulationExtensionAlt.
		/// </summary>
		public const string strError_WallConstructionExtension = "INVALID [Extension (1) - Main Wall - Construction Type]";
		public const string strError_WallInsulationExtension = "INVALID [Extension (1) - Main Wall - Insulation Type]";
		public const string strError_WallInsulationThicknessExtension = "INVALID [Extension (1) - Main Wall - Insulation Thickness]";
		public const string strError_WallInsulationEvidenceExtension = "INVALID [Extension (1) - Main Wall - Insulation Evidence]";
		public const string strError_WallUValueExtension = "INVALID [Extension (1) - Main Wall - U-Value (W/m²K)]";
		public const string strError_WallUValueEvidenceExtension = "INVALID [Extension (1) - Main Wall - U-Value Evidence]";
		public const string strError_WallThicknessExtension = "INVALID [Extension (1) - Main Wall - Wall Thickness (m)]";
		public const string strError_PartyWallConstructionExtension = "INVALID [Extension (1) - Party Wall - Construction Type]";
		public const string strError_PartyWallUValueExtension = "INVALID [Extension (1) - Party Wall - U-Value (W/m²K)]";
		public const string strError_PartyWallUValueEvidenceExtension = "INVALID [Extension (1) - Party Wall - U-Value Evidence]";
		public const string strError_WallConstructionExtensionAlt = "INVALID [Extension (1) - Alternative Wall Wall - Construction Type]";
		public const string strError_WallInsulationExtensionAlt = "INVALID [Extension (1) - Alternative Wall Wall - Insulation Type]";
		public const string strError_WallInsulationThicknessExtensionAlt = "INVALID [Extension (1) - Alternative Wall Wall - Insulation Thickness]";
		public const string strError_WallInsulationEvidenceExtensionAlt = "INVALID [Extension (1) - Alternative Wall Wall - Insulation Evidence]";
		public const string strError_WallUValueExtensionAlt = "INVALID [Extension (1) - Alternative Wall Wall - U-Value (W/m²K)]";
		public const string strError_WallUValueEvidenceExtensionAlt = "INVALID [Extension (1) - Alternative Wall Wall - U-Value Evidence]";
		public const string strError_WallThicknessExtensionAlt = "INVALID [Extension (1) - Alternative Wall Wall - Wall Thickness (m)]";
		public const string strError_WallAreaExtensionAlt = "INVALID [Extension (1) - Sheltered Wall Area (m²)]";
		/// <summary>
		/// Extension (2) uses the same layout; for example strError_WallUValueExtension2Alt reads
		/// "Extension (2) - Alternative Wall Wall - U-Value (W/m²K)".
		/// </summary>
		public const string strError_WallConstructionExtension2 = "INVALID [Extension (2) - Main Wall - Construction Type]";
		public const string strError_WallInsulationExtension2 = "INVALID [Extension (2) - Main Wall - Insulation Type]";
		public const string strError_WallInsulationThicknessExtension2 = "INVALID [Extension (2) - Main Wall - Insulation Thickness]";
		public const string strError_WallInsulationEvidenceExtension2 = "INVALID [Extension (2) - Main Wall - Insulation Evidence]";
		public const string strError_WallUValueExtension2 = "INVALID [Extension (2) - Main Wall - U-Value (W/m²K)]";
		public const string strError_WallUValueEvidenceExtension2 = "INVALID [Extension (2) - Main Wall - U-Value Evidence]";
		public const string strError_WallThicknessExtension2 = "INVALID [Extension (2) - Main Wall - Wall Thickness (m)]";
		public const string strError_PartyWallConstructionExtension2 = "INVALID [Extension (2) - Party Wall - Construction Type]";
		public const string strError_PartyWallUValueExtension2 = "INVALID [Extension (2) - Party Wall - U-Value (W/m²K)]";
		public const string strError_PartyWallUValueEvidenceExtension2 = "INVALID [Extension (2) - Party Wall - U-Value Evidence]";
		public const string strError_WallConstructionExtension2Alt = "INVALID [Extension (2) - Alternative Wall Wall - Construction Type]";
		public const string strError_WallInsulationExtension2Alt = "INVALID [Extension (2) - Alternative Wall Wall - Insulation Type]";
		public const string strError_WallInsulationThicknessExtension2Alt = "INVALID [Extension (2) - Alternative Wall Wall - Insulation Thickness]";
		public const string strError_WallInsulationEvidenceExtension2Alt = "INVALID [Extension (2) - Alternative Wall Wall - Insulation Evidence]";
		public const string strError_WallUValueExtension2Alt = "INVALID [Extension (2) - Alternative Wall Wall - U-Value (W/m²K)]";
		public const string strError_WallUValueEvidenceExtension2Alt = "INVALID [Extension (2) - Alternative Wall Wall - U-Value Evidence]";
		public const string strError_WallThicknessExtension2Alt = "INVALID [Extension (2) - Alternative Wall Wall - Wall Thickness (m)]";
		public const string strError_WallAreaExtension2Alt = "INVALID [Extension (2) - Sheltered Wall Area (m²)]";
		/// <summary>
		/// Extension (3) follows the same eighteen-message order, with the part number placed
		/// before Alt in each identifier.
		/// </summary>
		public const string strError_WallConstructionExtension3 = "INVALID [Extension (3) - Main Wall - Construction Type]";
		public const string strError_WallInsulationExtension3 = "INVALID [Extension (3) - Main Wall - Insulation Type]";
		public const string strError_WallInsulationThicknessExtension3 = "INVALID [Extension (3) - Main Wall - Insulation Thickness]";
		public const string strError_WallInsulationEvidenceExtension3 = "INVALID [Extension (3) - Main Wall - Insulation Evidence]";
		public const string strError_WallUValueExtension3 = "INVALID [Extension (3) - Main Wall - U-Value (W/m²K)]";
		public const string strError_WallUValueEvidenceExtension3 = "INVALID [Extension (3) - Main Wall - U-Value Evidence]";
		public const string strError_WallThicknessExtension3 = "INVALID [Extension (3) - Main Wall - Wall Thickness (m)]";
		public const string strError_PartyWallConstructionExtension3 = "INVALID [Extension (3) - Party Wall - Construction Type]";
		public const string strError_PartyWallUValueExtension3 = "INVALID [Extension (3) - Party Wall - U-Value (W/m²K)]";
		public const string strError_PartyWallUValueEvidenceExtension3 = "INVALID [Extension (3) - Party Wall - U-Value Evidence]";
		public const string strError_WallConstructionExtension3Alt = "INVALID [Extension (3) - Alternative Wall Wall - Construction Type]";
		public const string strError_WallInsulationExtension3Alt = "INVALID [Extension (3) - Alternative Wall Wall - Insulation Type]";
		public const string strError_WallInsulationThicknessExtension3Alt = "INVALID [Extension (3) - Alternative Wall Wall - Insulation Thickness]";
		public const string strError_WallInsulationEvidenceExtension3Alt = "INVALID [Extension (3) - Alternative Wall Wall - Insulation Evidence]";
		public const string strError_WallUValueExtension3Alt = "INVALID [Extension (3) - Alternative Wall Wall - U-Value (W/m²K)]";
		public const string strError_WallUValueEvidenceExtension3Alt = "INVALID [Extension (3) - Alternative Wall Wall - U-Value Evidence]";
		public const string strError_WallThicknessExtension3Alt = "INVALID [Extension (3) - Alternative Wall Wall - Wall Thickness (m)]";
		public const string strError_WallAreaExtension3Alt = "INVALID [Extension (3) - Sheltered Wall Area (m²)]";
		/// <summary>
		/// Extension (4) closes the wall group with the same eighteen messages, so the five parts
		/// give ninety wall messages in all.
		/// </summary>
		public const string strError_WallConstructionExtension4 = "INVALID [Extension (4) - Main Wall - Construction Type]";
		public const string strError_WallInsulationExtension4 = "INVALID [Extension (4) - Main Wall - Insulation Type]";
		public const string strError_WallInsulationThicknessExtension4 = "INVALID [Extension (4) - Main Wall - Insulation Thickness]";
		public const string strError_WallInsulationEvidenceExtension4 = "INVALID [Extension (4) - Main Wall - Insulation Evidence]";
		public const string strError_WallUValueExtension4 = "INVALID [Extension (4) - Main Wall - U-Value (W/m²K)]";
		public const string strError_WallUValueEvidenceExtension4 = "INVALID [Extension (4) - Main Wall - U-Value Evidence]";
		public const string strError_WallThicknessExtension4 = "INVALID [Extension (4) - Main Wall - Wall Thickness (m)]";
		public const string strError_PartyWallConstructionExtension4 = "INVALID [Extension (4) - Party Wall - Construction Type]";
		public const string strError_PartyWallUValueExtension4 = "INVALID [Extension (4) - Party Wall - U-Value (W/m²K)]";
		public const string strError_PartyWallUValueEvidenceExtension4 = "INVALID [Extension (4) - Party Wall - U-Value Evidence]";
		public const string strError_WallConstructionExtension4Alt = "INVALID [Extension (4) - Alternative Wall Wall - Construction Type]";
		public const string strError_WallInsulationExtension4Alt = "INVALID [Extension (4) - Alternative Wall Wall - Insulation Type]";
		public const string strError_WallInsulationThicknessExtension4Alt = "INVALID [Extension (4) - Alternative Wall Wall - Insulation Thickness]";
		public const string strError_WallInsulationEvidenceExtension4Alt = "INVALID [Extension (4) - Alternative Wall Wall - Insulation Evidence]";
		public const string strError_WallUValueExtension4Alt = "INVALID [Extension (4) - Alternative Wall Wall - U-Value (W/m²K)]";
		public const string strError_WallUValueEvidenceExtension4Alt = "INVALID [Extension (4) - Alternative Wall Wall - U-Value Evidence]";
		public const string strError_WallThicknessExtension4Alt = "INVALID [Extension (4) - Alternative Wall Wall - Wall Thickness (m)]";
		public const string strError_WallAreaExtension4Alt = "INVALID [Extension (4) - Sheltered Wall Area (m²)]";
		/// <summary>
		/// A single dimensions-type message applies to the whole dwelling rather than to one part.
		/// </summary>
		public const string strError_DimensionType = "INVALID [Dimensions Type]";
		/// <summary>
		/// Each part has thirty-three dimension messages: four per floor (area, height, exposed
		/// perimeter, party wall length) for Ground to Seventh Floor, eight floors in all, plus one
		/// roof-room floor area.
		/// </summary>
		public const string strError_GroundFloorArea = "INVALID [Main Property - Ground Floor - Floor Area (m²)]";
		public const string strError_GroundFloorHeight = "INVALID [Main Property - Ground Floor - Room Height (m)]";
		public const string strError_GroundFloorPerimeter = "INVALID [Main Property - Ground Floor - Exposed Perimeter (m)]";
		public const string strError_GroundFloorPWLength = "INVALID [Main Property - Ground Floor - Party Wall Length (m)]";
		public const string strError_FirstFloorArea = "INVALID [Main Property - First Floor - Floor Area (m²)]";
		public const string strError_FirstFloorHeight = "INVALID [Main Property - First Floor - Room Height (m)]";
		public const string strError_FirstFloorPerimeter = "INVALID [Main Property - First Floor - Exposed Perimeter (m)]";
		public const string strError_FirstFloorPWLength = "INVALID [Main Property - First Floor - Party Wall Length (m)]";
		public const string strError_SecondFloorArea = "INVALID [Main Property - Second Floor - Floor Area (m²)]";
		public const string strError_SecondFloorHeight = "INVALID [Main Property - Second Floor - Room Height (m)]";
		public const string strError_SecondFloorPerimeter = "INVALID [Main Property - Second Floor - Exposed Perimeter (m)]";
		public const string strError_SecondFloorPWLength = "INVALID [Main Property - Second Floor - Party Wall Length (m)]";
		public const string strError_ThirdFloorArea = "INVALID [Main Property - Third Floor - Floor Area (m²)]";
		public const string strError_ThirdFloorHeight = "INVALID [Main Property - Third Floor - Room Height (m)]";
		public const string strError_ThirdFloorPerimeter = "INVALID [Main Property - Third Floor - Exposed Perimeter (m)]";
		public const string strError_ThirdFloorPWLength = "INVALID [Main Property - Third Floor - Party Wall Length (m)]";
		public const string strError_FourthFloorArea = "INVALID [Main Property - Fourth Floor - Floor Area (m²)]";
		public const string strError_FourthFloorHeight = "INVALID [Main Property - Fourth Floor - Room Height (m)]";
		public const string strError_FourthFloorPerimeter = "INVALID [Main Property - Fourth Floor - Exposed Perimeter (m)]";
		public const string strError_FourthFloorPWLength = "INVALID [Main Property - Fourth Floor - Party Wall Length (m)]";
		public const string strError_FifthFloorArea = "INVALID [Main Property - Fifth Floor - Floor Area (m²)]";
		public const string strError_FifthFloorHeight = "INVALID [Main Property - Fifth Floor - Room Height (m)]";
		public const string strError_FifthFloorPerimeter = "INVALID [Main Property - Fifth Floor - Exposed Perimeter (m)]";
		public const string strError_FifthFloorPWLength = "INVALID [Main Property - Fifth Floor - Party Wall Length (m)]";
		public const string strError_SixthFloorArea = "INVALID [Main Property - Sixth Floor - Floor Area (m²)]";
		public const string strError_SixthFloorHeight = "INVALID [Main Property - Sixth Floor - Room Height (m)]";
		public const string strError_SixthFloorPerimeter = "INVALID [Main Property - Sixth Floor - Exposed Perimeter (m)]";
		public const string strError_SixthFloorPWLength = "INVALID [Main Property - Sixth Floor - Party Wall Length (m)]";
		public const string strError_SeventhFloorArea = "INVALID [Main Property - Seventh Floor - Floor Area (m²)]";
		public const string strError_SeventhFloorHeight = "INVALID [Main Property - Seventh Floor - Room Height (m)]";
		public const string strError_SeventhFloorPerimeter = "INVALID [Main Property - Seventh Floor - Exposed Perimeter (m)]";
		public const string strError_SeventhFloorPWLength = "INVALID [Main Property - Seventh Floor - Party Wall Length (m)]";
		/// <summary>
		/// The roof-room floor area has its own bounds, dblRoofFloorAreaMin (1) and
		/// dblRoofFloorAreaMax, stricter at the low end than the 0.01 minimum for other floor
		/// areas.
		/// </summary>
		public const string strError_RoofFloorArea = "INVALID [Main Property - Roof Room - Floor Area (m²)]";
		/// <summary>
		/// Extension (1) dimension messages repeat the thirty-three-message layout with "Extension"
		/// after the floor and field in the identifier.
		/// </summary>
		public const string strError_GroundFloorAreaExtension = "INVALID [Extension (1) - Ground Floor - Floor Area (m²)]";
		public const string strError_GroundFloorHeightExtension = "INVALID [Extension (1) - Ground Floor - Room Height (m)]";
		public const string strError_GroundFloorPerimeterExtension = "INVALID [Extension (1) - Ground Floor - Exposed Perimeter (m)]";
		public const string strError_GroundFloorPWLengthExtension = "INVALID [Extension (1) - Ground Floor - Party Wall Length (m)]";
		public const string strError_FirstFloorAreaExtension = "INVALID [Extension (1) - First Floor - Floor Area (m²)]";
		public const string strError_FirstFloorHeightExtension = "INVALID [Extension (1) - First Floor - Room Height (m)]";
		public const string strError_FirstFloorPerimeterExtension = "INVALID [Extension (1) - First Floor - Exposed Perimeter (m)]";
		public const string strError_FirstFloorPWLengthExtension = "INVALID [Extension (1) - First Floor - Party Wall Length (m)]";
		public const string strError_SecondFloorAreaExtension = "INVALID [Extension (1) - Second Floor - Floor Area (m²)]";
		public const string strError_SecondFloorHeightExtension = "INVALID [Extension (1) - Second Floor - Room Height (m)]";
		public const string strError_SecondFloorPerimeterExtension = "INVALID [Extension (1) - Second Floor - Exposed Perimeter (m)]";
		public const string strError_SecondFloorPWLengthExtension = "INVALID [Extension (1) - Second Floor - Party Wall Length (m)]";
		public const string strError_ThirdFloorAreaExtension = "INVALID [Extension (1) - Third Floor - Floor Area (m²)]";
		public const string strError_ThirdFloorHeightExtension = "INVALID [Extension (1) - Third Floor - Room Height (m)]";
		public const string strError_ThirdFloorPerimeterExtension = "INVALID [Extension (1) - Third Floor - Exposed Perimeter (m)]";
		public const string strError_ThirdFloorPWLengthExtension = "INVALID [Extension (1) - Third Floor - Party Wall Length (m)]";
		public const string strError_FourthFloorAreaExtension = "INVALID [Extension (1) - Fourth Floor - Floor Area (m²)]";
		public const string strError_FourthFloorHeightExtension = "INVALID [Extension (1) - Fourth Floor - Room Height (m)]";
		public const string strError_FourthFloorPerimeterExtension = "INVALID [Extension (1) - Fourth Floor - Exposed Perimeter (m)]";
		public const string strError_FourthFloorPWLengthExtension = "INVALID [Extension (1) - Fourth Floor - Party Wall Length (m)]";
		public const string strError_FifthFloorAreaExtension = "INVALID [Extension (1) - Fifth Floor - Floor Area (m²)]";
		public const string strError_FifthFloorHeightExtension = "INVALID [Extension (1) - Fifth Floor - Room Height (m)]";
		public const string strError_FifthFloorPerimeterExtension = "INVALID [Extension (1) - Fifth Floor - Exposed Perimeter (m)]";
		public const string strError_FifthFloorPWLengthExtension = "INVALID [Extension (1) - Fifth Floor - Party Wall Length (m)]";
		public const string strError_SixthFloorAreaExtension = "INVALID [Extension (1) - Sixth Floor - Floor Area (m²)]";
		public const string strError_SixthFloorHeightExtension = "INVALID [Extension (1) - Sixth Floor - Room Height (m)]";
		public const string strError_SixthFloorPerimeterExtension = "INVALID [Extension (1) - Sixth Floor - Exposed Perimeter (m)]";
		public const string strError_SixthFloorPWLengthExtension = "INVALID [Extension (1) - Sixth Floor - Party Wall Length (m)]";
		public const string strError_SeventhFloorAreaExtension = "INVALID [Extension (1) - Seventh Floor - Floor Area (m²)]";
		public const string strError_SeventhFloorHeightExtension = "INVALID [Extension (1) - Seventh Floor - Room Height (m)]";
		public const string strError_SeventhFloorPerimeterExtension = "INVALID [Extension (1) - Seventh Floor - Exposed Perimeter (m)]";
		public const string strError_SeventhFloorPWLengthExtension = "INVALID [Extension (1) - Seventh Floor - Party Wall Length (m)]";
		public const string strError_RoofFloorAreaExtension = "INVALID [Extension (1) - Roof Room - Floor Area (m²)]";
		/// <summary>
		/// Extension (2) dimension messages follow the same layout.
		/// </summary>
		public const string strError_GroundFloorAreaExtension2 = "INVALID [Extension (2) - Ground Floor - Floor Area (m²)]";
		public const string strError_GroundFloorHeightExtension2 = "INVALID [Extension (2) - Ground Floor - Room Height (m)]";
		public const string strError_GroundFloorPerimeterExtension2 = "INVALID [Extension (2) - Ground Floor - Exposed Perimeter (m)]";
		public const string strError_GroundFloorPWLengthExtension2 = "INVALID [Extension (2) - Ground Floor - Party Wall Length (m)]";
		public const string strError_FirstFloorAreaExtension2 = "INVALID [Extension (2) - First Floor - Floor Area (m²)]";
		public const string strError_FirstFloorHeightExtension2 = "INVALID [Extension (2) - First Floor - Room Height (m)]";
		public const string strError_FirstFloorPerimeterExtension2 = "INVALID [Extension (2) - First Floor - Exposed Perimeter (m)]";
		public const string strError_FirstFloorPWLengthExtension2 = "INVALID [Extension (2) - First Floor - Party Wall Length (m)]";
		public const string strError_SecondFloorAreaExtension2 = "INVALID [Extension (2) - Second Floor - Floor Area (m²)]";
		public const string strError_SecondFloorHeightExtension2 = "INVALID [Extension (2) - Second Floor - Room Height (m)]";
		public const string strError_SecondFloorPerimeterExtension2 = "INVALID [Extension (2) - Second Floor - Exposed Perimeter (m)]";
		public const string strError_SecondFloorPWLengthExtension2 = "INVALID [Extension (2) - Second Floor - Party Wall Length (m)]";
		public const string strError_ThirdFloorAreaExtension2 = "INVALID [Extension (2) - Third Floor - Floor Area (m²)]";
		public const string strError_ThirdFloorHeightExtension2 = "INVALID [Extension (2) - Third Floor - Room Height (m)]";
		public const string strError_ThirdFloorPerimeterExtension2 = "INVALID [Extension (2) - Third Floor - Exposed Perimeter (m)]";
		public const string strError_ThirdFloorPWLengthExtension2 = "INVALID [Extension (2) - Third Floor - Party Wall Length (m)]";
		public const string strError_FourthFloorAreaExtension2 = "INVALID [Extension (2) - Fourth Floor - Floor Area (m²)]";
		public const string strError_FourthFloorHeightExtension2 = "INVALID [Extension (2) - Fourth Floor - Room Height (m)]";
		public const string strError_FourthFloorPerimeterExtension2 = "INVALID [Extension (2) - Fourth Floor - Exposed Perimeter (m)]";
		public const string strError_FourthFloorPWLengthExtension2 = "INVALID [Extension (2) - Fourth Floor - Party Wall Length (m)]";
		public const string strError_FifthFloorAreaExtension2 = "INVALID [Extension (2) - Fifth Floor - Floor Area (m²)]";
		public const string strError_FifthFloorHeightExtension2 = "INVALID [Extension (2) - Fifth Floor - Room Height (m)]";
		public const string strError_FifthFloorPerimeterExtension2 = "INVALID [Extension (2) - Fifth Floor - Exposed Perimeter (m)]";
		public const string strError_FifthFloorPWLengthExtension2 = "INVALID [Extension (2) - Fifth Floor - Party Wall Length (m)]";
		public const string strError_SixthFloorAreaExtension2 = "INVALID [Extension (2) - Sixth Floor - Floor Area (m²)]";
		public const string strError_SixthFloorHeightExtension2 = "INVALID [Extension (2) - Sixth Floor - Room Height (m)]";
		public const string strError_SixthFloorPerimeterExtension2 = "INVALID [Extension (2) - Sixth Floor - Exposed Perimeter (m)]";
		public const string strError_SixthFloorPWLengthExtension2 = "INVALID [Extension (2) - Sixth Floor - Party Wall Length (m)]";
		public const string strError_SeventhFloorAreaExtension2 = "INVALID [Extension (2) - Seventh Floor - Floor Area (m²)]";
		public const string strError_SeventhFloorHeightExtension2 = "INVALID [Extension (2) - Seventh Floor - Room Height (m)]";
		public const string strError_SeventhFloorPerimeterExtension2 = "INVALID [Extension (2) - Seventh Floor - Exposed Perimeter (m)]";
		public const string strError_SeventhFloorPWLengthExtension2 = "INVALID [Extension (2) - Seventh Floor - Party Wall Length (m)]";
		public const string strError_RoofFloorAreaExtension2 = "INVALID [Extension (2) - Roof Room - Floor Area (m²)]";
		/// <summary>
		/// Extension (3) dimension messages follow the same layout.
		/// </summary>
		public const string strError_GroundFloorAreaExtension3 = "INVALID [Extension (3) - Ground Floor - Floor Area (m²)]";
		public const string strError_GroundFloorHeightExtension3 = "INVALID [Extension (3) - Ground Floor - Room Height (m)]";
		public const string strError_GroundFloorPerimeterExtension3 = "INVALID [Extension (3) - Ground Floor - Exposed Perimeter (m)]";
		public const string strError_GroundFloorPWLengthExtension3 = "INVALID [Extension (3) - Ground Floor - Party Wall Length (m)]";
		public const string strError_FirstFloorAreaExtension3 = "INVALID [Extension (3) - First Floor - Floor Area (m²)]";
		public const string strError_FirstFloorHeightExtension3 = "INVALID [Extension (3) - First Floor - Room Height (m)]";
		public const string strError_FirstFloorPerimeterExtension3 = "INVALID [Extension (3) - First Floor - Exposed Perimeter (m)]";
		public const string strError_FirstFloorPWLengthExtension3 = "INVALID [Extension (3) - First Floor - Party Wall Length (m)]";
		public const string strError_SecondFloorAreaExtension3 = "INVALID [Extension (3) - Second Floor - Floor Area (m²)]";
		public const string strError_SecondFloorHeightExtension3 = "INVALID [Extension (3) - Second Floor - Room Height (m)]";
		public const string strError_SecondFloorPerimeterExtension3 = "INVALID [Extension (3) - Second Floor - Exposed Perimeter (m)]";
		public const string strError_SecondFloorPWLengthExtension3 = "INVALID [Extension (3) - Second Floor - Party Wall Length (m)]";
		public const string strError_ThirdFloorAreaExtension3 = "INVALID [Extension (3) - Third Floor - Floor Area (m²)]";
		public const string strError_ThirdFloorHeightExtension3 = "INVALID [Extension (3) - Third Floor - Room Height (m)]";
		public const string strError_ThirdFloorPerimeterExtension3 = "INVALID [Extension (3) - Third Floor - Exposed Perimeter (m)]";
		public const string strError_ThirdFloorPWLengthExtension3 = "INVALID [Extension (3) - Third Floor - Party Wall Length (m)]";
		public const string strError_FourthFloorAreaExtension3 = "INVALID [Extension (3) - Fourth Floor - Floor Area (m²)]";
		public const string strError_FourthFloorHeightExtension3 = "INVALID [Extension (3) - Fourth Floor - Room Height (m)]";
		public const string strError_FourthFloorPerimeterExtension3 = "INVALID [Extension (3) - Fourth Floor - Exposed Perimeter (m)]";
		public const string strError_FourthFloorPWLengthExtension3 = "INVALID [Extension (3) - Fourth Floor - Party Wall Length (m)]";
		public const string strError_FifthFloorAreaExtension3 = "INVALID [Extension (3) - Fifth Floor - Floor Area (m²)]";
		public const string strError_FifthFloorHeightExtension3 = "INVALID [Extension (3) - Fifth Floor - Room Height (m)]";
		public const string strError_FifthFloorPerimeterExtension3 = "INVALID [Extension (3) - Fifth Floor - Exposed Perimeter (m)]";
		public const string strError_FifthFloorPWLengthExtension3 = "INVALID [Extension (3) - Fifth Floor - Party Wall Length (m)]";
		public const string strError_SixthFloorAreaExtension3 = "INVALID [Extension (3) - Sixth Floor - Floor Area (m²)]";
		public const string strError_SixthFloorHeightExtension3 = "INVALID [Extension (3) - Sixth Floor - Room Height (m)]";
		public const string strError_SixthFloorPerimeterExtension3 = "INVALID [Extension (3) - Sixth Floor - Exposed Perimeter (m)]";
		public const string strError_SixthFloorPWLengthExtension3 = "INVALID [Extension (3) - Sixth Floor - Party Wall Length (m)]";
		public const string strError_SeventhFloorAreaExtension3 = "INVALID [Extension (3) - Seventh Floor - Floor Area (m²)]";
		public const string strError_SeventhFloorHeightExtension3 = "INVALID [Extension (3) - Seventh Floor - Room Height (m)]";
		public const string strError_SeventhFloorPerimeterExtension3 = "INVALID [Extension (3) - Seventh Floor - Exposed Perimeter (m)]";
		public const string strError_SeventhFloorPWLengthExtension3 = "INVALID [Extension (3) - Seventh Floor - Party Wall Length (m)]";
		public const string strError_RoofFloorAreaExtension3 = "INVALID [Extension (3) - Roof Room - Floor Area (m²)]";
		/// <summary>
		/// Extension (4) dimension messages complete the group of 165, five parts times
		/// thirty-three.
		/// </summary>
		public const string strError_GroundFloorAreaExtension4 = "INVALID [Extension (4) - Ground Floor - Floor Area (m²)]";
		public const string strError_GroundFloorHeightExtension4 = "INVALID [Extension (4) - Ground Floor - Room Height (m)]";
		public const string strError_GroundFloorPerimeterExtension4 = "INVALID [Extension (4) - Ground Floor - Exposed Perimeter (m)]";
		public const string strError_GroundFloorPWLengthExtension4 = "INVALID [Extension (4) - Ground Floor - Party Wall Length (m)]";
		public const string strError_FirstFloorAreaExtension4 = "INVALID [Extension (4) - First Floor - Floor Area (m²)]";
		public const string strError_FirstFloorHeightExtension4 = "INVALID [Extension (4) - First Floor - Room Height (m)]";
		public const string strError_FirstFloorPerimeterExtension4 = "INVALID [Extension (4) - First Floor - Exposed Perimeter (m)]";
		public const string strError_FirstFloorPWLengthExtension4 = "INVALID [Extension (4) - First Floor - Party Wall Length (m)]";
		public const string strError_SecondFloorAreaExtension4 = "INVALID [Extension (4) - Second Floor - Floor Area (m²)]";
		public const string strError_SecondFloorHeightExtension4 = "INVALID [Extension (4) - Second Floor - Room Height (m)]";
		public const string strError_SecondFloorPerimeterExtension4 = "INVALID [Extension (4) - Second Floor - Exposed Perimeter (m)]";
		public const string strError_SecondFloorPWLengthExtension4 = "INVALID [Extension (4) - Second Floor - Party Wall Length (m)]";
		public const string strError_ThirdFloorAreaExtension4 = "INVALID [Extension (4) - Third Floor - Floor Area (m²)]";
		public const string strError_ThirdFloorHeightExtension4 = "INVALID [Extension (4) - Third Floor - Room Height (m)]";
		public const string strError_ThirdFloorPerimeterExtension4 = "INVALID [Extension (4) - Third Floor - Exposed Perimeter (m)]";
		public const string strError_ThirdFloorPWLengthExtension4 = "INVALID [Extension (4) - Third Floor - Party Wall Length (m)]";
		public const string strError_FourthFloorAreaExtension4 = "INVALID [Extension (4) - Fourth Floor - Floor Area (m²)]";
		public const string strError_FourthFloorHeightExtension4 = "INVALID [Extension (4) - Fourth Floor - Room Height (m)]";
		public const string strError_FourthFloorPerimeterExtension4 = "INVALID [Extension (4) - Fourth Floor - Exposed Perimeter (m)]";
		public const string strError_FourthFloorPWLengthExtension4 = "INVALID [Extension (4) - Fourth Floor - Party Wall Length (m)]";
		public const string strError_FifthFloorAreaExtension4 = "INVALID [Extension (4) - Fifth Floor - Floor Area (m²)]";
		public const string strError_FifthFloorHeightExtension4 = "INVALID [Extension (4) - Fifth Floor - Room Height (m)]";
		public const string strError_FifthFloorPerimeterExtension4 = "INVALID [Extension (4) - Fifth Floor - Exposed Perimeter (m)]";
		public const string strError_FifthFloorPWLengthExtension4 = "INVALID [Extension (4) - Fifth Floor - Party Wall Length (m)]";
		public const string strError_SixthFloorAreaExtension4 = "INVALID [Extension (4) - Sixth Floor - Floor Area (m²)]";
		public const string strError_SixthFloorHeightExtension4 = "INVALID [Extension (4) - Sixth Floor - Room Height (m)]";
		public const string strError_SixthFloorPerimeterExtension4 = "INVALID [Extension (4) - Sixth Floor - Exposed Perimeter (m)]";
		public const string strError_SixthFloorPWLengthExtension4 = "INVALID [Extension (4) - Sixth Floor - Party Wall Length (m)]";
		public const string strError_SeventhFloorAreaExtension4 = "INVALID [Extension (4) - Seventh Floor - Floor Area (m²)]";
		public const string strError_SeventhFloorHeightExtension4 = "INVALID [Extension (4) - Seventh Floor - Room Height (m)]";
		public const string strError_SeventhFloorPerimeterExtension4 = "INVALID [Extension (4) - Seventh Floor - Exposed Perimeter (m)]";
		public const string strError_SeventhFloorPWLengthExtension4 = "INVALID [Extension (4) - Seventh Floor - Party Wall Length (m)]";
		public const string strError_RoofFloorAreaExtension4 = "INVALID [Extension (4) - Roof Room - Floor Area (m²)]";
		/// <summary>
		/// Dwelling-wide window messages: total window area plus the multiple-glazing U-value,
		/// g-value, data source, type, installation and air gap fields.
		/// </summary>
		public const string strError_WindowAreaMain = "INVALID [Area of Windows]";
		public const string strError_DoubleGlazingUValue = "INVALID [U-Value (W/m²K)]";
		public const string strError_DoubleGlazingGValue = "INVALID [g-Value (Solar Transmittance)]";
		public const string strError_DoubleGlazingSource = "INVALID [Multiple Glazing Data Source]";
		public const string strError_DoubleGlazingTypeMain = "INVALID [Multiple Glazing Type]";
		public const string strError_DoubleGlazingInstalledMain = "INVALID [Multiple Glazing Installed]";
		public const string strError_DoubleGlazingAirGapMain = "INVALID [Air Gap]";
		/// <summary>
		/// Twelve numbered window types each have eight messages in a fixed order: building part,
		/// orientation, glazing type, area, U-value, g-value, data source and air gap, ninety-six
		/// in all.
		/// </summary>
		public const string strError_WindowLocation1 = "INVALID [Window Type (1) - Building Part]";
		public const string strError_WindowOrientation1 = "INVALID [Window Type (1) - Orientation]";
		public const string strError_WindowType1 = "INVALID [Window Type (1) - Glazing Type]";
		/// <summary>
		/// Window areas are bounded by dblWindowAreaMin and dblWindowAreaMax (0.01 to 50), U-values
		/// by 0.6 to 5.1 and g-values by 0.3 to 0.9.
		/// </summary>
		public const string strError_WindowArea1 = "INVALID [Window Type (1) - Area (m²)]";
		public const string strError_DoubleGlazingUValue1 = "INVALID [Window Type (1) - U-Value (W/m²K)]";
		public const string strError_DoubleGlazingGValue1 = "INVALID [Window Type (1) - g-Value (Solar Transmittance)]";
		public const string strError_DoubleGlazingSource1 = "INVALID [Window Type (1) - Multiple Glazing Data Source]";
		public const string strError_AirGap1 = "INVALID [Window Type (1) - Air Gap]";
		public const string strError_WindowLocation2 = "INVALID [Window Type (2) - Building Part]";
		public const string strError_WindowOrientation2 = "INVALID [Window Type (2) - Orientation]";
		public const string strError_WindowType2 = "INVALID [Window Type (2) - Glazing Type]";
		public const string strError_WindowArea2 = "INVALID [Window Type (2) - Area (m²)]";
		public const string strError_DoubleGlazingUValue2 = "INVALID [Window Type (2) - U-Value (W/m²K)]";
		public const string strError_DoubleGlazingGValue2 = "INVALID [Window Type (2) - g-Value (Solar Transmittance)]";
		public const string strError_DoubleGlazingSource2 = "INVALID [Window Type (2) - Multiple Glazing Data Source]";
		public const string strError_AirGap2 = "INVALID [Window Type (2) - Air Gap]";
		public const string strError_WindowLocation3 = "INVALID [Window Type (3) - Building Part]";
		public const string strError_WindowOrientation3 = "INVALID [Window Type (3) - Orientation]";
		public const string strError_WindowType3 = "INVALID [Window Type (3) - Glazing Type]";
		public const string strError_WindowArea3 = "INVALID [Window Type (3) - Area (m²)]";
		public const string strError_DoubleGlazingUValue3 = "INVALID [Window Type (3) - U-Value (W/m²K)]";
		public const string strError_DoubleGlazingGValue3 = "INVALID [Window Type (3) - g-Value (Solar Transmittance)]";
		public const string strError_DoubleGlazingSource3 = "INVALID [Window Type (3) - Multiple Glazing Data Source]";
		public const string strError_AirGap3 = "INVALID [Window Type (3) - Air Gap]";
		public const string strError_WindowLocation4 = "INVALID [Window Type (4) - Building Part]";
		public const string strError_WindowOrientation4 = "INVALID [Window Type (4) - Orientation]";
		public const string strError_WindowType4 = "INVALID [Window Type (4) - Glazing Type]";
		public const string strError_WindowArea4 = "INVALID [Window Type (4) - Area (m²)]";
		public const string strError_DoubleGlazingUValue4 = "INVALID [Window Type (4) - U-Value (W/m²K)]";
		public const string strError_DoubleGlazingGValue4 = "INVALID [Window Type (4) - g-Value (Solar Transmittance)]";
		public const string strError_DoubleGlazingSource4 = "INVALID [Window Type (4) - Multiple Glazing Data Source]";
		public const string strError_AirGap4 = "INVALID [Window Type (4) - Air Gap]";
		public const string strError_WindowLocation5 = "INVALID [Window Type (5) - Building Part]";
		public const string strError_WindowOrientation5 = "INVALID [Window Type (5) - Orientation]";
		public const string strError_WindowType5 = "INVALID [Window Type (5) - Glazing Type]";
		public const string strError_WindowArea5 = "INVALID [Window Type (5) - Area (m²)]";
		public const string strError_DoubleGlazingUValue5 = "INVALID [Window Type (5) - U-Value (W/m²K)]";
		public const string strError_DoubleGlazingGValue5 = "INVALID [Window Type (5) - g-Value (Solar Transmittance)]";
		public const string strError_DoubleGlazingSource5 = "INVALID [Window Type (5) - Multiple Glazing Data Source]";
		public const string strError_AirGap5 = "INVALID [Window Type (5) - Air Gap]";
		public const string strError_WindowLocation6 = "INVALID [Window Type (6) - Building Part]";
		public const string strError_WindowOrientation6 = "INVALID [Window Type (6) - Orientation]";
		public const string strError_WindowType6 = "INVALID [Window Type (6) - Glazing Type]";
		public const string strError_WindowArea6 = "INVALID [Window Type (6) - Area (m²)]";
		public const string strError_DoubleGlazingUValue6 = "INVALID [Window Type (6) - U-Value (W/m²K)]";
		public const string strError_DoubleGlazingGValue6 = "INVALID [Window Type (6) - g-Value (Solar Transmittance)]";
		public const string strError_DoubleGlazingSource6 = "INVALID [Window Type (6) - Multiple Glazing Data Source]";
		public const string strError_AirGap6 = "INVALID [Window Type (6) - Air Gap]";
		public const string strError_WindowLocation7 = "INVALID [Window Type (7) - Building Part]";
		public const string strError_WindowOrientation7 = "INVALID [Window Type (7) - Orientation]";
		public const string strError_WindowType7 = "INVALID [Window Type (7) - Glazing Type]";
		public const string strError_WindowArea7 = "INVALID [Window Type (7) - Area (m²)]";
		public const string strError_DoubleGlazingUValue7 = "INVALID [Window Type (7) - U-Value (W/m²K)]";
		public const string strError_DoubleGlazingGValue7 = "INVALID [Window Type (7) - g-Value (Solar Transmittance)]";
		public const string strError_DoubleGlazingSource7 = "INVALID [Window Type (7) - Multiple Glazing Data Source]";
		public const string strError_AirGap7 = "INVALID [Window Type (7) - Air Gap]";
		public const string strError_WindowLocation8 = "INVALID [Window Type (8) - Building Part]";
		public const string strError_WindowOrientation8 = "INVALID [Window Type (8) - Orientation]";
		public const string strError_WindowType8 = "INVALID [Window Type (8) - Glazing Type]";
		public const string strError_WindowArea8 = "INVALID [Window Type (8) - Area (m²)]";
		public const string strError_DoubleGlazingUValue8 = "INVALID [Window Type (8) - U-Value (W/m²K)]";
		public const string strError_DoubleGlazingGValue8 = "INVALID [Window Type (8) - g-Value (Solar Transmittance)]";
		public const string strError_DoubleGlazingSource8 = "INVALID [Window Type (8) - Multiple Glazing Data Source]";
		public const string strError_AirGap8 = "INVALID [Window Type (8) - Air Gap]";
		public const string strError_WindowLocation9 = "INVALID [Window Type (9) - Building Part]";
		public const string strError_WindowOrientation9 = "INVALID [Window Type (9) - Orientation]";
		public const string strError_WindowType9 = "INVALID [Window Type (9) - Glazing Type]";
		public const string strError_WindowArea9 = "INVALID [Window Type (9) - Area (m²)]";
		public const string strError_DoubleGlazingUValue9 = "INVALID [Window Type (9) - U-Value (W/m²K)]";
		public const string strError_DoubleGlazingGValue9 = "INVALID [Window Type (9) - g-Value (Solar Transmittance)]";
		public const string strError_DoubleGlazingSource9 = "INVALID [Window Type (9) - Multiple Glazing Data Source]";
		public const string strError_AirGap9 = "INVALID [Window Type (9) - Air Gap]";
		public const string strError_WindowLocation10 = "INVALID [Window Type (10) - Building Part]";
		public const string strError_WindowOrientation10 = "INVALID [Window Type (10) - Orientation]";
		public const string strError_WindowType10 = "INVALID [Window Type (10) - Glazing Type]";
		public const string strError_WindowArea10 = "INVALID [Window Type (10) - Area (m²)]";
		public const string strError_DoubleGlazingUValue10 = "INVALID [Window Type (10) - U-Value (W/m²K)]";
		public const string strError_DoubleGlazingGValue10 = "INVALID [Window Type (10) - g-Value (Solar Transmittance)]";
		public const string strError_DoubleGlazingSource10 = "INVALID [Window Type (10) - Multiple Glazing Data Source]";
		public const string strError_AirGap10 = "INVALID [Window Type (10) - Air Gap]";
		public const string strError_WindowLocation11 = "INVALID [Window Type (11) - Building Part]";
		public const string strError_WindowOrientation11 = "INVALID [Window Type (11) - Orientation]";
		public const string strError_WindowType11 = "INVALID [Window Type (11) - Glazing Type]";
		public const string strError_WindowArea11 = "INVALID [Window Type (11) - Area (m²)]";
		public const string strError_DoubleGlazingUValue11 = "INVALID [Window Type (11) - U-Value (W/m²K)]";
		public const string strError_DoubleGlazingGValue11 = "INVALID [Window Type (11) - g-Value (Solar Transmittance)]";
		public const string strError_DoubleGlazingSource11 = "INVALID [Window Type (11) - Multiple Glazing Data Source]";
		public const string strError_AirGap11 = "INVALID [Window Type (11) - Air Gap]";
		public const string strError_WindowLocation12 = "INVALID [Window Type (12) - Building Part]";
		public const string strError_WindowOrientation12 = "INVALID [Window Type (12) - Orientation]";
		public const string strError_WindowType12 = "INVALID [Window Type (12) - Glazing Type]";
		public const string strError_WindowArea12 = "INVALID [Window Type (12) - Area (m²)]";
		public const string strError_DoubleGlazingUValue12 = "INVALID [Window Type (12) - U-Value (W/m²K)]";
		public const string strError_DoubleGlazingGValue12 = "INVALID [Window Type (12) - g-Value (Solar Transmittance)]";
		public const string strError_DoubleGlazingSource12 = "INVALID [Window Type (12) - Multiple Glazing Data Source]";
		public const string strError_AirGap12 = "INVALID [Window Type (12) - Air Gap]";
		/// <summary>
		/// Door messages cover the door count, the average U-value (bounded 0.01 to 3 by the door
		/// constants) and the insulation evidence.
		/// </summary>
		public const string strError_NoOfDoors = "INVALID [Number of External Doors]";
		public const string strError_InsulatedDoorsUValue = "INVALID [Average U-Value of Insulated External Doors]";
		public const string strError_DoorsInsulationEvidence = "INVALID [External Doors Insulation Evidence]";
		/// <summary>
		/// Each part has twelve floor messages: seven for the ground floor (type, construction,
		/// insulation type, thickness and evidence, U-value and its evidence) and five for the
		/// exposed floor, which has no construction or thickness message.
		/// </summary>
		public const string strError_GroundFloorType = "INVALID [Main Property - Ground Floor - Floor Type]";
		public const string strError_GroundFloorConstruction = "INVALID [Main Property - Ground Floor - Construction Type]";
		public const string strError_GroundFloorInsulation = "INVALID [Main Property - Ground Floor - Insulation Type]";
		public const string strError_GroundFloorInsulationThickness = "INVALID [Main Property - Ground Floor - Insulation Thickness]";
		public const string strError_GroundFloorInsulationEvidence = "INVALID [Main Property - Ground Floor - Insulation Evidence]";
		public const string strError_GroundFloorUValue = "INVALID [Main Property - Ground Floor - U-Value (W/m²K)]";
		public const string strError_GroundFloorUValueEvidence = "INVALID [Main Property - Ground Floor - U-Value Evidence]";
		public const string strError_ExposedFloorType = "INVALID [Main Property - Exposed Floor - Floor Type]";
		public const string strError_ExposedFloorInsulation = "INVALID [Main Property - Exposed Floor - Insulation Type]";
		public const string strError_ExposedFloorInsulationEvidence = "INVALID [Main Property - Exposed Floor - Insulation Evidence]";
		public const string strError_ExposedFloorUValue = "INVALID [Main Property - Exposed Floor - U-Value (W/m²K)]";
		public const string strError_ExposedFloorUValueEvidence = "INVALID [Main Property - Exposed Floor - U-Value Evidence]";
		/// <summary>
		/// Extension (1) floor messages repeat the twelve-message layout.
		/// </summary>
		public const string strError_GroundFloorTypeExtension = "INVALID [Extension (1) - Ground Floor - Floor Type]";
		public const string strError_GroundFloorConstructionExtension = "INVALID [Extension (1) - Ground Floor - Construction Type]";
		public const string strError_GroundFloorInsulationExtension = "INVALID [Extension (1) - Ground Floor - Insulation Type]";
		public const string strError_GroundFloorInsulationThicknessExtension = "INVALID [Extension (1) - Ground Floor - Insulation Thickness]";
		public const string strError_GroundFloorInsulationEvidenceExtension = "INVALID [Extension (1) - Ground Floor - Insulation Evidence]";
		public const string strError_GroundFloorUValueExtension = "INVALID [Extension (1) - Ground Floor - U-Value (W/m²K)]";
		public const string strError_GroundFloorUValueEvidenceExtension = "INVALID [Extension (1) - Ground Floor - U-Value Evidence]";
		public const string strError_ExposedFloorTypeExtension = "INVALID [Extension (1) - Exposed Floor - Floor Type]";
		public const string strError_ExposedFloorInsulationExtension = "INVALID [Extension (1) - Exposed Floor - Insulation Type]";
		public const string strError_ExposedFloorInsulationEvidenceExtension = "INVALID [Extension (1) - Exposed Floor - Insulation Evidence]";
		public const string strError_ExposedFloorUValueExtension = "INVALID [Extension (1) - Exposed Floor - U-Value (W/m²K)]";
		public const string strError_ExposedFloorUValueEvidenceExtension = "INVALID [Extension (1) - Exposed Floor - U-Value Evidence]";
		/// <summary>
		/// Extension (2) floor messages repeat the same twelve.
		/// </summary>
		public const string strError_GroundFloorTypeExtension2 = "INVALID [Extension (2) - Ground Floor - Floor Type]";
		public const string strError_GroundFloorConstructionExtension2 = "INVALID [Extension (2) - Ground Floor - Construction Type]";
		public const string strError_GroundFloorInsulationExtension2 = "INVALID [Extension (2) - Ground Floor - Insulation Type]";
		public const string strError_GroundFloorInsulationThicknessExtension2 = "INVALID [Extension (2) - Ground Floor - Insulation Thickness]";
		public const string strError_GroundFloorInsulationEvidenceExtension2 = "INVALID [Extension (2) - Ground Floor - Insulation Evidence]";
		public const string strError_GroundFloorUValueExtension2 = "INVALID [Extension (2) - Ground Floor - U-Value (W/m²K)]";
		public const string strError_GroundFloorUValueEvidenceExtension2 = "INVALID [Extension (2) - Ground Floor - U-Value Evidence]";
		public const string strError_ExposedFloorTypeExtension2 = "INVALID [Extension (2) - Exposed Floor - Floor Type]";
		public const string strError_ExposedFloorInsulationExtension2 = "INVALID [Extension (2) - Exposed Floor - Insulation Type]";
		public const string strError_ExposedFloorInsulationEvidenceExtension2 = "INVALID [Extension (2) - Exposed Floor - Insulation Evidence]";
		public const string strError_ExposedFloorUValueExtension2 = "INVALID [Extension (2) - Exposed Floor - U-Value (W/m²K)]";
		public const string strError_ExposedFloorUValueEvidenceExtension2 = "INVALID [Extension (2) - Exposed Floor - U-Value Evidence]";
		/// <summary>
		/// Extension (3) floor messages repeat the same twelve.
		/// </summary>
		public const string strError_GroundFloorTypeExtension3 = "INVALID [Extension (3) - Ground Floor - Floor Type]";
		public const string strError_GroundFloorConstructionExtension3 = "INVALID [Extension (3) - Ground Floor - Construction Type]";
		public const string strError_GroundFloorInsulationExtension3 = "INVALID [Extension (3) - Ground Floor - Insulation Type]";
		public const string strError_GroundFloorInsulationThicknessExtension3 = "INVALID [Extension (3) - Ground Floor - Insulation Thickness]";
		public const string strError_GroundFloorInsulationEvidenceExtension3 = "INVALID [Extension (3) - Ground Floor - Insulation Evidence]";
		public const string strError_GroundFloorUValueExtension3 = "INVALID [Extension (3) - Ground Floor - U-Value (W/m²K)]";
		public const string strError_GroundFloorUValueEvidenceExtension3 = "INVALID [Extension (3) - Ground Floor - U-Value Evidence]";
		public const string strError_ExposedFloorTypeExtension3 = "INVALID [Extension (3) - Exposed Floor - Floor Type]";
		public const string strError_ExposedFloorInsulationExtension3 = "INVALID [Extension (3) - Exposed Floor - Insulation Type]";
		public const string strError_ExposedFloorInsulationEvidenceExtension3 = "INVALID [Extension (3) - Exposed Floor - Insulation Evidence]";
		public const string strError_ExposedFloorUValueExtension3 = "INVALID [Extension (3) - Exposed Floor - U-Value (W/m²K)]";
		public const string strError_ExposedFloorUValueEvidenceExtension3 = "INVALID [Extension (3) - Exposed Floor - U-Value Evidence]";
		/// <summary>
		/// Extension (4) floor messages complete the group of sixty.
		/// </summary>
		public const string strError_GroundFloorTypeExtension4 = "INVALID [Extension (4) - Ground Floor - Floor Type]";
		public const string strError_GroundFloorConstructionExtension4 = "INVALID [Extension (4) - Ground Floor - Construction Type]";
		public const string strError_GroundFloorInsulationExtension4 = "INVALID [Extension (4) - Ground Floor - Insulation Type]";
		public const string strError_GroundFloorInsulationThicknessExtension4 = "INVALID [Extension (4) - Ground Floor - Insulation Thickness]";
		public const string strError_GroundFloorInsulationEvidenceExtension4 = "INVALID [Extension (4) - Ground Floor - Insulation Evidence]";
		public const string strError_GroundFloorUValueExtension4 = "INVALID [Extension (4) - Ground Floor - U-Value (W/m²K)]";
		public const string strError_GroundFloorUValueEvidenceExtension4 = "INVALID [Extension (4) - Ground Floor - U-Value Evidence]";
		public const string strError_ExposedFloorTypeExtension4 = "INVALID [Extension (4) - Exposed Floor - Floor Type]";
		public const string strError_ExposedFloorInsulationExtension4 = "INVALID [Extension (4) - Exposed Floor - Insulation Type]";
		public const string strError_ExposedFloorInsulationEvidenceExtension4 = "INVALID [Extension (4) - Exposed Floor - Insulation Evidence]";
		public const string strError_ExposedFloorUValueExtension4 = "INVALID [Extension (4) - Exposed Floor - U-Value (W/m²K)]";
		public const string strError_ExposedFloorUValueEvidenceExtension4 = "INVALID [Extension (4) - Exposed Floor - U-Value Evidence]";
		/// <summary>
		/// Each part has six roof messages: construction, insulation type, thickness, evidence,
		/// U-value and U-value evidence; the U-value is bounded 0.05 to 2.3 by the roof constants.
		/// </summary>
		public const string strError_RoofConstructionMain = "INVALID [Main Property - Roof Construction Type]";
		public const string strError_RoofInsulationTypeMain = "INVALID [Main Property - Roof Insulation Type]";
		public const string strError_RoofInsulationThicknessMain = "INVALID [Main Property - Roof Insulation Thickness]";
		public const string strError_RoofInsulationEvidenceMain = "INVALID [Main Property - Roof Insulation Evidence]";
		public const string strError_RoofUValueMain = "INVALID [Main Property - Roof U-Value (W/m²K)]";
		public const string strError_RoofUValueEvidenceMain = "INVALID [Main Property - Roof U-Value Evidence]";
		/// <summary>
		/// Extension (1) roof messages follow the main-property order.
		/// </summary>
		public const string strError_RoofConstructionExtension = "INVALID [Extension (1) - Roof Construction Type]";
		public const string strError_RoofInsulationTypeExtension = "INVALID [Extension (1) - Roof Insulation Type]";
		public const string strError_RoofInsulationThicknessExtension = "INVALID [Extension (1) - Roof Insulation Thickness]";
		public const string strError_RoofInsulationEvidenceExtension = "INVALID [Extension (1) - Roof Insulation Evidence]";
		public const string strError_RoofUValueExtension = "INVALID [Extension (1) - Roof U-Value (W/m²K)]";
		public const string strError_RoofUValueEvidenceExtension = "INVALID [Extension (1) - Roof U-Value Evidence]";
		/// <summary>
		/// Extensions (2) to (4) repeat the six roof messages, thirty in all across the five parts.
		/// </summary>
		public const string strError_RoofConstructionExtension2 = "INVALID [Extension (2) - Roof Construction Type]";
		public const string strError_RoofInsulationTypeExtension2 = "INVALID [Extension (2) - Roof Insulation Type]";
		public const string strError_RoofInsulationThicknessExtension2 = "INVALID [Extension (2) - Roof Insulation Thickness]";
		public const string strError_RoofInsulationEvidenceExtension2 = "INVALID [Extension (2) - Roof Insulation Evidence]";
		public const string strError_RoofUValueExtension2 = "INVALID [Extension (2) - Roof U-Value (W/m²K)]";
		public const string strError_RoofUValueEvidenceExtension2 = "INVALID [Extension (2) - Roof U-Value Evidence]";
		public const string strError_RoofConstructionExtension3 = "INVALID [Extension (3) - Roof Construction Type]";
		public const string strError_RoofInsulationTypeExtension3 = "INVALID [Extension (3) - Roof Insulation Type]";
		public const string strError_RoofInsulationThicknessExtension3 = "INVALID [Extension (3) - Roof Insulation Thickness]";
		public const string strError_RoofInsulationEvidenceExtension3 = "INVALID [Extension (3) - Roof Insulation Evidence]";
		public const string strError_RoofUValueExtension3 = "INVALID [Extension (3) - Roof U-Value (W/m²K)]";
		public const string strError_RoofUValueEvidenceExtension3 = "INVALID [Extension (3) - Roof U-Value Evidence]";
		public const string strError_RoofConstructionExtension4 = "INVALID [Extension (4) - Roof Construction Type]";
		public const string strError_RoofInsulationTypeExtension4 = "INVALID [Extension (4) - Roof Insulation Type]";
		public const string strError_RoofInsulationThicknessExtension4 = "INVALID [Extension (4) - Roof Insulation Thickness]";
		public const string strError_RoofInsulationEvidenceExtension4 = "INVALID [Extension (4) - Roof Insulation Evidence]";
		public const string strError_RoofUValueExtension4 = "INVALID [Extension (4) - Roof U-Value (W/m²K)]";
		public const string strError_RoofUValueEvidenceExtension4 = "INVALID [Extension (4) - Roof U-Value Evidence]";
		/// <summary>
		/// Each part has thirteen roof-room messages: five general ones for insulation, evidence
		/// and U-value evidence, then an area and a U-value for each of four surfaces, flat
		/// ceiling, sloping roof, stud wall and gable wall, each numbered (1).
		/// </summary>
		public const string strError_RoomsInRoofInsulationTypeMain = "INVALID [Main Property - Roof Room - Insulation Type]";
		public const string strError_RoomsInRoofInsulationThicknessMain = "INVALID [Main Property - Roof Room - Ceiling Insulation Thickness]";
		public const string strError_RoomsInRoofWallInsulationThicknessMain = "INVALID [Main Property - Roof Room - Walls and Sloping Part Insulation Thickness]";
		public const string strError_RoomsInRoofInsulationEvidenceMain = "INVALID [Main Property - Roof Room - Insulation Evidence]";
		public const string strError_RoomsInRoofUValueEvidenceMain = "INVALID [Main Property - Roof Room - U-Value Evidence]";
		/// <summary>
		/// Roof-room U-values are bounded by dblRoomsInRoofUValueMin and dblRoomsInRoofUValueMax
		/// (0.05 to 5.0), a wider ceiling than the 2.3 limit for ordinary roofs.
		/// </summary>
		public const string strError_RoomsInRoofCeilingArea1Main = "INVALID [Main Property - Roof Room - Flat Ceiling (1) - Area (m²)]";
		public const string strError_RoomsInRoofCeilingUValue1Main = "INVALID [Main Property - Roof Room - Flat Ceiling (1) - U-Value (W/m²K)]";
		public const string strError_RoomsInRoofSlopeArea1Main = "INVALID [Main Property - Roof Room - Sloping Roof (1) - Area (m²)]";
		public const string strError_RoomsInRoofSlopeUValue1Main = "INVALID [Main Property - Roof Room - Sloping Roof (1) - U-Value (W/m²K)]";
		public const string strError_RoomsInRoofStudArea1Main = "INVALID [Main Property - Roof Room - Stud Wall (1) - Area (m²)]";
		public const string strError_RoomsInRoofStudUValue1Main = "INVALID [Main Property - Roof Room - Stud Wall (1) - U-Value (W/m²K)]";
		public const string strError_RoomsInRoofGableArea1Main = "INVALID [Main Property - Roof Room - Gable Wall (1) - Area (m²)]";
		public const string strError_RoomsInRoofGableUValue1Main = "INVALID [Main Property - Roof Room - Gable Wall (1) - U-Value (W/m²K)]";
		/// <summary>
		/// Extension (1) roof-room messages repeat the thirteen-message layout.
		/// </summary>
		public const string strError_RoomsInRoofInsulationTypeExtension = "INVALID [Extension (1) - Roof Room - Insulation Type]";
		public const string strError_RoomsInRoofInsulationThicknessExtension = "INVALID [Extension (1) - Roof Room - Ceiling Insulation Thickness]";
		public const string strError_RoomsInRoofWallInsulationThicknessExtension = "INVALID [Extension (1) - Roof Room - Walls and Sloping Part Insulation Thickness]";
		public const string strError_RoomsInRoofInsulationEvidenceExtension = "INVALID [Extension (1) - Roof Room - Insulation Evidence]";
		public const string strError_RoomsInRoofUValueEvidenceExtension = "INVALID [Extension (1) - Roof Room - U-Value Evidence]";
		public const string strError_RoomsInRoofCeilingArea1Extension = "INVALID [Extension (1) - Roof Room - Flat Ceiling (1) - Area (m²)]";
		public const string strError_RoomsInRoofCeilingUValue1Extension = "INVALID [Extension (1) - Roof Room - Flat Ceiling (1) - U-Value (W/m²K)]";
		public const string strError_RoomsInRoofSlopeArea1Extension = "INVALID [Extension (1) - Roof Room - Sloping Roof (1) - Area (m²)]";
		public const string strError_RoomsInRoofSlopeUValue1Extension = "INVALID [Extension (1) - Roof Room - Sloping Roof (1) - U-Value (W/m²K)]";
		public const string strError_RoomsInRoofStudArea1Extension = "INVALID [Extension (1) - Roof Room - Stud Wall (1) - Area (m²)]";
		public const string strError_RoomsInRoofStudUValue1Extension = "INVALID [Extension (1) - Roof Room - Stud Wall (1) - U-Value (W/m²K)]";
		public const string strError_RoomsInRoofGableArea1Extension = "INVALID [Extension (1) - Roof Room - Gable Wall (1) - Area (m²)]";
		public const string strError_RoomsInRoofGableUValue1Extension = "INVALID [Extension (1) - Roof Room - Gable Wall (1) - U-Value (W/m²K)]";
		/// <summary>
		/// Extension (2) roof-room messages repeat the same thirteen.
		/// </summary>
		public const string strError_RoomsInRoofInsulationTypeExtension2 = "INVALID [Extension (2) - Roof Room - Insulation Type]";
		public const string strError_RoomsInRoofInsulationThicknessExtension2 = "INVALID [Extension (2) - Roof Room - Ceiling Insulation Thickness]";
		public const string strError_RoomsInRoofWallInsulationThicknessExtension2 = "INVALID [Extension (2) - Roof Room - Walls and Sloping Part Insulation Thickness]";
		public const string strError_RoomsInRoofInsulationEvidenceExtension2 = "INVALID [Extension (2) - Roof Room - Insulation Evidence]";
		public const string strError_RoomsInRoofUValueEvidenceExtension2 = "INVALID [Extension (2) - Roof Room - U-Value Evidence]";
		public const string strError_RoomsInRoofCeilingArea1Extension2 = "INVALID [Extension (2) - Roof Room - Flat Ceiling (1) - Area (m²)]";
		public const string strError_RoomsInRoofCeilingUValue1Extension2 = "INVALID [Extension (2) - Roof Room - Flat Ceiling (1) - U-Value (W/m²K)]";
		public const string strError_RoomsInRoofSlopeArea1Extension2 = "INVALID [Extension (2) - Roof Room - Sloping Roof (1) - Area (m²)]";
		public const string strError_RoomsInRoofSlopeUValue1Extension2 = "INVALID [Extension (2) - Roof Room - Sloping Roof (1) - U-Value (W/m²K)]";
		public const string strError_RoomsInRoofStudArea1Extension2 = "INVALID [Extension (2) - Roof Room - Stud Wall (1) - Area (m²)]";
		public const string strError_RoomsInRoofStudUValue1Extension2 = "INVALID [Extension (2) - Roof Room - Stud Wall (1) - U-Value (W/m²K)]";
		public const string strError_RoomsInRoofGableArea1Extension2 = "INVALID [Extension (2) - Roof Room - Gable Wall (1) - Area (m²)]";
		public const string strError_RoomsInRoofGableUValue1Extension2 = "INVALID [Extension (2) - Roof Room - Gable Wall (1) - U-Value (W/m²K)]";
		/// <summary>
		/// Extension (3) roof-room messages repeat the same thirteen.
		/// </summary>
		public const string strError_RoomsInRoofInsulationTypeExtension3 = "INVALID [Extension (3) - Roof Room - Insulation Type]";
		public const string strError_RoomsInRoofInsulationThicknessExtension3 = "INVALID [Extension (3) - Roof Room - Ceiling Insulation Thickness]";
		public const string strError_RoomsInRoofWallInsulationThicknessExtension3 = "INVALID [Extension (3) - Roof Room - Walls and Sloping Part Insulation Thickness]";
		public const string strError_RoomsInRoofInsulationEvidenceExtension3 = "INVALID [Extension (3) - Roof Room - Insulation Evidence]";
		public const string strError_RoomsInRoofUValueEvidenceExtension3 = "INVALID [Extension (3) - Roof Room - U-Value Evidence]";
		public const string strError_RoomsInRoofCeilingArea1Extension3 = "INVALID [Extension (3) - Roof Room - Flat Ceiling (1) - Area (m²)]";
		public const string strError_RoomsInRoofCeilingUValue1Extension3 = "INVALID [Extension (3) - Roof Room - Flat Ceiling (1) - U-Value (W/m²K)]";
		public const string strError_RoomsInRoofSlopeArea1Extension3 = "INVALID [Extension (3) - Roof Room - Sloping Roof (1) - Area (m²)]";
		public const string strError_RoomsInRoofSlopeUValue1Extension3 = "INVALID [Extension (3) - Roof Room - Sloping Roof (1) - U-Value (W/m²K)]";
		public const string strError_RoomsInRoofStudArea1Extension3 = "INVALID [Extension (3) - Roof Room - Stud Wall (1) - Area (m²)]";
		public const string strError_RoomsInRoofStudUValue1Extension3 = "INVALID [Extension (3) - Roof Room - Stud Wall (1) - U-Value (W/m²K)]";
		public const string strError_RoomsInRoofGableArea1Extension3 = "INVALID [Extension (3) - Roof Room - Gable Wall (1) - Area (m²)]";
		public const string strError_RoomsInRoofGableUValue1Extension3 = "INVALID [Extension (3) - Roof Room - Gable Wall (1) - U-Value (W/m²K)]";
		/// <summary>
		/// Extension (4) roof-room messages complete the group of sixty-five.
		/// </summary>
		public const string strError_RoomsInRoofInsulationTypeExtension4 = "INVALID [Extension (4) - Roof Room - Insulation Type]";
		public const string strError_RoomsInRoofInsulationThicknessExtension4 = "INVALID [Extension (4) - Roof Room - Ceiling Insulation Thickness]";
		public const string strError_RoomsInRoofWallInsulationThicknessExtension4 = "INVALID [Extension (4) - Roof Room - Walls and Sloping Part Insulation Thickness]";
		public const string strError_RoomsInRoofInsulationEvidenceExtension4 = "INVALID [Extension (4) - Roof Room - Insulation Evidence]";
		public const string strError_RoomsInRoofUValueEvidenceExtension4 = "INVALID [Extension (4) - Roof Room - U-Value Evidence]";
		public const string strError_RoomsInRoofCeilingArea1Extension4 = "INVALID [Extension (4) - Roof Room - Flat Ceiling (1) - Area (m²)]";
		public const string strError_RoomsInRoofCeilingUValue1Extension4 = "INVALID [Extension (4) - Roof Room - Flat Ceiling (1) - U-Value (W/m²K)]";
		public const string strError_RoomsInRoofSlopeArea1Extension4 = "INVALID [Extension (4) - Roof Room - Sloping Roof (1) - Area (m²)]";
		public const string strError_RoomsInRoofSlopeUValue1Extension4 = "INVALID [Extension (4) - Roof Room - Sloping Roof (1) - U-Value (W/m²K)]";
		public const string strError_RoomsInRoofStudArea1Extension4 = "INVALID [Extension (4) - Roof Room - Stud Wall (1) - Area (m²)]";
		public const string strError_RoomsInRoofStudUValue1Extension4 = "INVALID [Extension (4) - Roof Room - Stud Wall (1) - U-Value (W/m²K)]";
		public const string strError_RoomsInRoofGableArea1Extension4 = "INVALID [Extension (4) - Roof Room - Gable Wall (1) - Area (m²)]";
		public const string strError_RoomsInRoofGableUValue1Extension4 = "INVALID [Extension (4) - Roof Room - Gable Wall (1) - U-Value (W/m²K)]";
		/// <summary>
		/// Conservatory area and perimeter are each bounded 1 to 999 by their constants; the height
		/// message names no unit.
		/// </summary>
		public const string strError_ConservatoryArea = "INVALID [Conservatory Area (m²)]";
		public const string strError_ConservatoryPerimeter = "INVALID [Conservatory Perimeter (m)]";
		public const string strError_ConservatoryHeight = "INVALID [Conservatory Height]";
		/// <summary>
		/// The identifier numbers do not follow the labels: PrimaryHeatingType1 is the heating
		/// source, Type2 the fuel, and Type3 and Type4 the table heating type and description
		/// further down.
		/// </summary>
		public const string strError_PrimaryHeatingType1 = "INVALID [Main Heating System (1) - Heating Source]";
		public const string strError_PrimaryHeatingType2 = "INVALID [Main Heating System (1) - Heating Fuel]";
		/// <summary>
		/// Efficiency source, then brand, model and qualifier for the boiler, in the same
		/// three-field naming used by the TTZC, WLC, storage heater, FGHRS and WWHRS messages.
		/// </summary>
		public const string strError_BoilerSelect = "INVALID [Main Heating System (1) - Efficiency Source]";
		public const string strError_BoilerManufacturer = "INVALID [Main Heating System (1) - Boiler - Brand Name]";
		public const string strError_BoilerModel = "INVALID [Main Heating System (1) - Boiler - Model Name]";
		public const string strError_BoilerVersion = "INVALID [Main Heating System (1) - Boiler - Model Qualifier]";
		public const string strError_BoilerHeatDistributionType = "INVALID [Main Heating System (1) - Heat Pump - Heat Distribution Type]";
		/// <summary>
		/// Four storage heater types each have quantity, brand, model and qualifier messages in
		/// that order, sixteen for this system.
		/// </summary>
		public const string strError_SHQuantity1 = "INVALID [Main Heating System (1) - Storage Heaters Type (1) - Quantity]";
		public const string strError_SHManufacturer1 = "INVALID [Main Heating System (1) - Storage Heaters Type (1) - Brand Name]";
		public const string strError_SHModel1 = "INVALID [Main Heating System (1) - Storage Heaters Type (1) - Model Name]";
		public const string strError_SHVersion1 = "INVALID [Main Heating System (1) - Storage Heaters Type (1) - Model Qualifier]";
		public const string strError_SHQuantity2 = "INVALID [Main Heating System (1) - Storage Heaters Type (2) - Quantity]";
		public const string strError_SHManufacturer2 = "INVALID [Main Heating System (1) - Storage Heaters Type (2) - Brand Name]";
		public const string strError_SHModel2 = "INVALID [Main Heating System (1) - Storage Heaters Type (2) - Model Name]";
		public const string strError_SHVersion2 = "INVALID [Main Heating System (1) - Storage Heaters Type (2) - Model Qualifier]";
		public const string strError_SHQuantity3 = "INVALID [Main Heating System (1) - Storage Heaters Type (3) - Quantity]";
		public const string strError_SHManufacturer3 = "INVALID [Main Heating System (1) - Storage Heaters Type (3) - Brand Name]";
		public const string strError_SHModel3 = "INVALID [Main Heating System (1) - Storage Heaters Type (3) - Model Name]";
		public const string strError_SHVersion3 = "INVALID [Main Heating System (1) - Storage Heaters Type (3) - Model Qualifier]";
		public const string strError_SHQuantity4 = "INVALID [Main Heating System (1) - Storage Heaters Type (4) - Quantity]";
		public const string strError_SHManufacturer4 = "INVALID [Main Heating System (1) - Storage Heaters Type (4) - Brand Name]";
		public const string strError_SHModel4 = "INVALID [Main Heating System (1) - Storage Heaters Type (4) - Model Name]";
		public const string strError_SHVersion4 = "INVALID [Main Heating System (1) - Storage Heaters Type (4) - Model Qualifier]";
		public const string strError_PrimaryHeatingType3 = "INVALID [Main Heating System (1) - SAP 2012 Table 4b - Heating Type]";
		public const string strError_PrimaryHeatingType4 = "INVALID [Main Heating System (1) - SAP 2012 Table 4b - Heating Description]";
		/// <summary>
		/// Control type, then the TTZC and WLC product messages, which line up with
		/// strControlType_TTZC and strControlType_WC by abbreviation.
		/// </summary>
		public const string strError_PrimaryHeatingControlType = "INVALID [Main Heating System (1) - Control Type]";
		public const string strError_TTZCManufacturer = "INVALID [Main Heating System (1) - TTZC - Brand Name]";
		public const string strError_TTZCModel = "INVALID [Main Heating System (1) - TTZC - Model Name]";
		public const string strError_TTZCVersion = "INVALID [Main Heating System (1) - TTZC - Model Qualifier]";
		public const string strError_WCManufacturer = "INVALID [Main Heating System (1) - WLC - Brand Name]";
		public const string strError_WCModel = "INVALID [Main Heating System (1) - WLC - Model Name]";
		public const string strError_WCVersion = "INVALID [Main Heating System (1) - WLC - Model Qualifier]";
		/// <summary>
		/// Flue, emitter and pump age messages, followed by design flow temperature and electricity
		/// meter type; of the two main systems, only system (1) has a meter type message.
		/// </summary>
		public const string strError_FlueType = "INVALID [Main Heating System (1) - Flue Type]";
		public const string strError_PrimaryHeatingEmitterType = "INVALID [Main Heating System (1) - Heat Emitter Type]";
		public const string strError_PumpAge = "INVALID [Main Heating System (1) - Central Heating Pump Age]";
		public const string strError_DesignFlowTemperature = "INVALID [Main Heating System (1) - Design Flow Temperature of Heat Generator]";
		public const string strError_MeterType = "INVALID [Main Heating System (1) - Electricity Meter Type]";
		/// <summary>
		/// The FGHRS messages include a PV unit with power, angle, orientation and shading, the
		/// same four fields as the stand-alone photovoltaic units.
		/// </summary>
		public const string strError_FGHRSManufacturer1 = "INVALID [Main Heating System (1) - FGHRS - Brand Name]";
		public const string strError_FGHRSModel1 = "INVALID [Main Heating System (1) - FGHRS - Model Name]";
		public const string strError_FGHRSVersion1 = "INVALID [Main Heating System (1) - FGHRS - Model Qualifier]";
		public const string strError_FGHRSPVPower1 = "INVALID [Main Heating System (1) - FGHRS - PV Unit - Power (kWp)]";
		public const string strError_FGHRSPVAngle1 = "INVALID [Main Heating System (1) - FGHRS - PV Unit - Angle]";
		public const string strError_FGHRSPVOrientation1 = "INVALID [Main Heating System (1) - FGHRS - PV Unit - Orientation]";
		public const string strError_FGHRSPVShading1 = "INVALID [Main Heating System (1) - FGHRS - PV Unit - Shading]";
		/// <summary>
		/// System (2) identifiers mix two suffix styles, "_2" (strError_BoilerSelect_2) and a bare
		/// "2" (strError_TTZCManufacturer2, strError_PumpAge2), so a search for its messages has to
		/// try both forms.
		/// </summary>
		public const string strError_PrimaryHeatingType1_2 = "INVALID [Main Heating System (2) - Heating Source]";
		public const string strError_PrimaryHeatingType2_2 = "INVALID [Main Heating System (2) - Heating Fuel]";
		public const string strError_BoilerSelect_2 = "INVALID [Main Heating System (2) - Efficiency Source]";
		public const string strError_BoilerManufacturer_2 = "INVALID [Main Heating System (2) - Boiler - Brand Name]";
		public const string strError_BoilerModel_2 = "INVALID [Main Heating System (2) - Boiler - Model Name]";
		public const string strError_BoilerVersion_2 = "INVALID [Main Heating System (2) - Boiler - Model Qualifier]";
		public const string strError_BoilerHeatDistributionType_2 = "INVALID [Main Heating System (2) - Heat Pump - Heat Distribution Type]";
		/// <summary>
		/// The storage heater messages for system (2) end in "1_2" to "4_2": the first digit is the
		/// heater type and "_2" the system.
		/// </summary>
		public const string strError_SHQuantity1_2 = "INVALID [Main Heating System (2) - Storage Heaters Type (1) - Quantity]";
		public const string strError_SHManufacturer1_2 = "INVALID [Main Heating System (2) - Storage Heaters Type (1) - Brand Name]";
		public const string strError_SHModel1_2 = "INVALID [Main Heating System (2) - Storage Heaters Type (1) - Model Name]";
		public const string strError_SHVersion1_2 = "INVALID [Main Heating System (2) - Storage Heaters Type (1) - Model Qualifier]";
		public const string strError_SHQuantity2_2 = "INVALID [Main Heating System (2) - Storage Heaters Type (2) - Quantity]";
		public const string strError_SHManufacturer2_2 = "INVALID [Main Heating System (2) - Storage Heaters Type (2) - Brand Name]";
		public const string strError_SHModel2_2 = "INVALID [Main Heating System (2) - Storage Heaters Type (2) - Model Name]";
		public const string strError_SHVersion2_2 = "INVALID [Main Heating System (2) - Storage Heaters Type (2) - Model Qualifier]";
		public const string strError_SHQuantity3_2 = "INVALID [Main Heating System (2) - Storage Heaters Type (3) - Quantity]";
		public const string strError_SHManufacturer3_2 = "INVALID [Main Heating System (2) - Storage Heaters Type (3) - Brand Name]";
		public const string strError_SHModel3_2 = "INVALID [Main Heating System (2) - Storage Heaters Type (3) - Model Name]";
		public const string strError_SHVersion3_2 = "INVALID [Main Heating System (2) - Storage Heaters Type (3) - Model Qualifier]";
		public const string strError_SHQuantity4_2 = "INVALID [Main Heating System (2) - Storage Heaters Type (4) - Quantity]";
		public const string strError_SHManufacturer4_2 = "INVALID [Main Heating System (2) - Storage Heaters Type (4) - Brand Name]";
		public const string strError_SHModel4_2 = "INVALID [Main Heating System (2) - Storage Heaters Type (4) - Model Name]";
		public const string strError_SHVersion4_2 = "INVALID [Main Heating System (2) - Storage Heaters Type (4) - Model Qualifier]";
		public const string strError_PrimaryHeatingType3_2 = "INVALID [Main Heating System (2) - SAP 2012 Table 4b - Heating Type]";
		public const string strError_PrimaryHeatingType4_2 = "INVALID [Main Heating System (2) - SAP 2012 Table 4b - Heating Description]";
		/// <summary>
		/// Only system (2) has a percentage-of-heated-floor-area message, the share served by the
		/// second system.
		/// </summary>
		public const string strError_BoilerFraction_2 = "INVALID [Main Heating System (2) - Percentage of Heated Floor Area Served by 2nd System]";
		public const string strError_PrimaryHeatingControlType_2 = "INVALID [Main Heating System (2) - Control Type]";
		public const string strError_TTZCManufacturer2 = "INVALID [Main Heating System (2) - TTZC - Brand Name]";
		public const string strError_TTZCModel2 = "INVALID [Main Heating System (2) - TTZC - Model Name]";
		public const string strError_TTZCVersion2 = "INVALID [Main Heating System (2) - TTZC - Model Qualifier]";
		public const string strError_WCManufacturer2 = "INVALID [Main Heating System (2) - WLC - Brand Name]";
		public const string strError_WCModel2 = "INVALID [Main Heating System (2) - WLC - Model Name]";
		public const string strError_WCVersion2 = "INVALID [Main Heating System (2) - WLC - Model Qualifier]";
		public const string strError_FlueType_2 = "INVALID [Main Heating System (2) - Flue Type]";
		public const string strError_PrimaryHeatingEmitterType_2 = "INVALID [Main Heating System (2) - Heat Emitter Type]";
		public const string strError_PumpAge2 = "INVALID [Main Heating System (2) - Central Heating Pump Age]";
		public const string strError_DesignFlowTemperature2 = "INVALID [Main Heating System (2) - Design Flow Temperature of Heat Generator]";
		public const string strError_FGHRSManufacturer2 = "INVALID [Main Heating System (2) - FGHRS - Brand Name]";
		public const string strError_FGHRSModel2 = "INVALID [Main Heating System (2) - FGHRS - Model Name]";
		public const string strError_FGHRSVersion2 = "INVALID [Main Heating System (2) - FGHRS - Model Qualifier]";
		public const string strError_FGHRSPVPower2 = "INVALID [Main Heating System (2) - FGHRS - PV Unit - Power (kWp)]";
		public const string strError_FGHRSPVAngle2 = "INVALID [Main Heating System (2) - FGHRS - PV Unit - Angle]";
		public const string strError_FGHRSPVOrientation2 = "INVALID [Main Heating System (2) - FGHRS - PV Unit - Orientation]";
		public const string strError_FGHRSPVShading2 = "INVALID [Main Heating System (2) - FGHRS - PV Unit - Shading]";
		/// <summary>
		/// The CHP fuel message belongs to the community heating page; the network-name message
		/// belongs to the heat network page.
		/// </summary>
		public const string strError_CHPFuel = "INVALID [Community Heating System - CHP Fuel]";
		public const string strError_CommunityHeatNetworkCode = "INVALID [Community Heat Network - Network Name]";
		/// <summary>
		/// As with the main systems, Type1 labels the fuel and Type2 the heating type.
		/// </summary>
		public const string strError_SecondaryHeatingType1 = "INVALID [Secondary Heating System - Heating Fuel]";
		public const string strError_SecondaryHeatingType2 = "INVALID [Secondary Heating System - Heating Type]";
		/// <summary>
		/// Water heating messages for type, fuel, cylinder volume and total storage volume;
		/// cylinder volume is bounded 0 to 800 by intCylinderVolumeMin and intCylinderVolumeMax.
		/// </summary>
		public const string strError_WaterHeatingType = "INVALID [Water Heating System - Water Heating Type]";
		public const string strError_WaterHeatingFuel = "INVALID [Water Heating System - Water Heating Fuel]";
		public const string strError_CylinderSize = "INVALID [Water Heating System - Cylinder Volume]";
		public const string strError_OtherCylinderSize = "INVALID [Water Heating System - Total Hot Water Storage Volume (including Solar Part)]";
		public const string strError_CylinderInsulationType = "INVALID [Water Heating System - Cylinder Insulation Type]";
		public const string strError_CylinderInsulationThickness = "INVALID [Water Heating System - Cylinder Insulation Thickness]";
		/// <summary>
		/// Separate messages cover DHW-only supply from a community scheme (source, fuel, charging,
		/// distribution) and from a heat network (network name, charging).
		/// </summary>
		public const string strError_DHWOnlySource = "INVALID [Water Heating System - Community Scheme - Heat Source]";
		public const string strError_DHWOnlyFuel = "INVALID [Water Heating System - Community Scheme - Heating Fuel]";
		public const string strError_DHWOnlyCharging = "INVALID [Water Heating System - Community Scheme - Charging Method]";
		public const string strError_DHWOnlyMainsDistributionType = "INVALID [Water Heating System - Community Scheme - Heat Distribution System]";
		public const string strError_DHWOnlyCommunityHeatNetworkCode = "INVALID [Water Heating System - Community Heat Network - Network Name]";
		public const string strError_DHWOnlyCommunityHeatNetworkCharging = "INVALID [Water Heating System - Community Heat Network - Charging Method]";
		/// <summary>
		/// The text contains the token "&lt;int1&gt;"; it shows literally unless the token is
		/// replaced with a number before display.
		/// </summary>
		public const string strError_WWHRSRooms = "INVALID [Water Heating System - Number of Rooms with Bath and/or Shower MUST be a Minimum of <int1>]";
		/// <summary>
		/// System (1) has extra storage-total and routing messages that system (2) does not.
		/// </summary>
		public const string strError_WWHRSCount = "INVALID [Waste Water Heat Recovery Systems - Number of Systems]";
		public const string strError_WWHRSManufacturer1 = "INVALID [Waste Water Heat Recovery System (1) - Brand Name]";
		public const string strError_WWHRSModel1 = "INVALID [Waste Water Heat Recovery System (1) - Model Name]";
		public const string strError_WWHRSVersion1 = "INVALID [Waste Water Heat Recovery System (1) - Model Qualifier]";
		public const string strError_WWHRSShowersBath1 = "INVALID [Waste Water Heat Recovery System (1) - Number of Mixer Showers with WWHRS in Rooms with Bath]";
		public const string strError_WWHRSShowersNoBath1 = "INVALID [Waste Water Heat Recovery System (1) - Number of Mixer Showers with WWHRS in Rooms without Bath]";
		/// <summary>
		/// Two total-count messages: one requires a value above zero, and the other carries an
		/// "&lt;int1&gt;" minimum that has to be substituted before display.
		/// </summary>
		public const string strError_WWHRSStorageTotal1 = "INVALID [Waste Water Heat Recovery System (1) - Total Number of Showers and Baths MUST be Greater than Zero]";
		public const string strError_WWHRSStorageTotal1_Minimum = "INVALID [Waste Water Heat Recovery System (1) - Total Number of Showers and Baths MUST be a Minimum of <int1>]";
		public const string strError_WWHRSStorageRecovery1 = "INVALID [Waste Water Heat Recovery System (1) - Number of Showers and Baths Routed through WWHRS MUST be Greater than Zero]";
		public const string strError_WWHRSManufacturer2 = "INVALID [Waste Water Heat Recovery System (2) - Brand Name]";
		public const string strError_WWHRSModel2 = "INVALID [Waste Water Heat Recovery System (2) - Model Name]";
		public const string strError_WWHRSVersion2 = "INVALID [Waste Water Heat Recovery System (2) - Model Qualifier]";
		public const string strError_WWHRSShowersBath2 = "INVALID [Waste Water Heat Recovery System (2) - Number of Mixer Showers with WWHRS in Rooms with Bath]";
		public const string strError_WWHRSShowersNoBath2 = "INVALID [Waste Water Heat Recovery System (2) - Number of Mixer Showers with WWHRS in Rooms without Bath]";
		/// <summary>
		/// Solar water heating has two evidence messages, one for the installation details and one
		/// for the collector details.
		/// </summary>
		public const string strError_SolarHeatingEvidence1 = "INVALID [Solar Water Heating - Solar Water Heating Details Evidence]";
		public const string strError_SolarHeatingCollectorAngle = "INVALID [Solar Water Heating - Collector Angle]";
		public const string strError_SolarHeatingCollectorOrientation = "INVALID [Solar Water Heating - Collector Orientation]";
		public const string strError_SolarHeatingShading = "INVALID [Solar Water Heating - Shading]";
		public const string strError_SolarHeatingPumpType = "INVALID [Solar Water Heating - Solar Water Pump Type]";
		public const string strError_SolarHeatingShowerType = "INVALID [Solar Water Heating - Shower Type(s)]";
		public const string strError_SolarHeatingEvidence2 = "INVALID [Solar Water Heating - Solar Collector Details Evidence]";
		public const string strError_SolarHeatingCollectorType = "INVALID [Solar Water Heating - Collector Type]";
		/// <summary>
		/// The collector figures carry their own bounds: aperture area 0.5 to 10, zero-loss
		/// efficiency 0.3 to 0.9, linear heat loss 0.5 to 20 and second-order heat loss 0 to 0.1.
		/// </summary>
		public const string strError_SolarHeatingArea = "INVALID [Solar Water Heating - Collector Aperture Area (m²)]";
		public const string strError_SolarHeatingZLCEfficiency = "INVALID [Solar Water Heating - Collector Zero-Loss Efficiency]";
		public const string strError_SolarHeatingAreaCollectorHeatLoss = "INVALID [Solar Water Heating - Collector Linear Heat Loss Coefficient]";
		public const string strError_SolarHeatingAreaCollectorHeatLoss2 = "INVALID [Solar Water Heating - Collector 2nd Order Heat Loss Coefficient]";
		public const string strError_SolarHeatingStorageVolume = "INVALID [Solar Water Heating - Dedicated Solar Volume (litres)]";
		/// <summary>
		/// A relation between two fields rather than a range: the dedicated solar volume must be
		/// below the total storage volume. Each can sit inside its own range and still break it,
		/// for example a dedicated volume of 200 (range 0 to 500) with a total of 150 (range 100 to
		/// 999).
		/// </summary>
		public const string strError_SolarHeatingStorageVolume_TooLarge = "INVALID [(Dedicated Solar Volume) MUST be Less than (Total Hot Water Storage Volume)]";
		/// <summary>
		/// Two messages cover the PV units as a whole, then each of three units has power, angle,
		/// orientation and shading; unit (1) has no digit in its identifiers, while units (2) and
		/// (3) do.
		/// </summary>
		public const string strError_PVEvidence = "INVALID [Photovoltaic Units - PV Unit Evidence]";
		public const string strError_PVPercentage = "INVALID [Photovoltaic Units - Percentage of External Roof Area with PVs]";
		public const string strError_PVPower = "INVALID [Photovoltaic Unit (1) - PV Unit Power (kWp)]";
		public const string strError_PVAngle = "INVALID [Photovoltaic Unit (1) - PV Angle]";
		public const string strError_PVOrientation = "INVALID [Photovoltaic Unit (1) - PV Orientation]";
		public const string strError_PVShading = "INVALID [Photovoltaic Unit (1) - PV Shading]";
		public const string strError_PVPower2 = "INVALID [Photovoltaic Unit (2) - PV Unit Power (kWp)]";
		public const string strError_PVAngle2 = "INVALID [Photovoltaic Unit (2) - PV Angle]";
		public const string strError_PVOrientation2 = "INVALID [Photovoltaic Unit (2) - PV Orientation]";
		public const string strError_PVShading2 = "INVALID [Photovoltaic Unit (2) - PV Shading]";
		public const string strError_PVPower3 = "INVALID [Photovoltaic Unit (3) - PV Unit Power (kWp)]";
		public const string strError_PVAngle3 = "INVALID [Photovoltaic Unit (3) - PV Angle]";
		public const string strError_PVOrientation3 = "INVALID [Photovoltaic Unit (3) - PV Orientation]";
		public const string strError_PVShading3 = "INVALID [Photovoltaic Unit (3) - PV Shading]";
		/// <summary>
		/// Wind turbine messages; rotor diameter is bounded 1 to 5 and hub height 1 to 12.
		/// </summary>
		public const string strError_WTEvidence = "INVALID [Micro Wind Turbines - Wind Turbine Evidence]";
		public const string strError_WTNoOfTurbines = "INVALID [Micro Wind Turbines - Number of Wind Turbines]";
		public const string strError_WTRotorDiameter = "INVALID [Micro Wind Turbines - Rotor Diameter (m)]";
		public const string strError_WTTurbineHeight = "INVALID [Micro Wind Turbines - Height of Turbine Hub above Ridge of Roof (m)]";
		/// <summary>
		/// Six special features each have seven messages: description, then energy, fuel and CO₂
		/// for savings and for use; the labels write "kWH" in that case and use a subscript ₂, so
		/// the text holds non-ASCII characters.
		/// </summary>
		public const string strError_NTDescription1 = "INVALID [Special Feature (1) - Technology Description]";
		/// <summary>
		/// Savings have a minimum of 1 while use has a minimum of 0 (dblNTEnergySavedMin against
		/// dblNTEnergyUsedMin), so a zero saving falls outside its range but a zero use does not.
		/// </summary>
		public const string strError_NTEnergySaved1 = "INVALID [Special Feature (1) - Energy Savings (kWH/year)]";
		public const string strError_NTFuelSaved1 = "INVALID [Special Feature (1) - Fuel Type Saved]";
		public const string strError_NTCO2Saved1 = "INVALID [Special Feature (1) - CO₂ Reduction (kg/year)]";
		public const string strError_NTEnergyUsed1 = "INVALID [Special Feature (1) - Energy Used (kWH/year)]";
		public const string strError_NTFuelUsed1 = "INVALID [Special Feature (1) - Fuel Type Used]";
		public const string strError_NTCO2Used1 = "INVALID [Special Feature (1) - CO₂ Emissions (kg/year)]";
		public const string strError_NTDescription2 = "INVALID [Special Feature (2) - Technology Description]";
		public const string strError_NTEnergySaved2 = "INVALID [Special Feature (2) - Energy Savings (kWH/year)]";
		public const string strError_NTFuelSaved2 = "INVALID [Special Feature (2) - Fuel Type Saved]";
		public const string strError_NTCO2Saved2 = "INVALID [Special Feature (2) - CO₂ Reduction (kg/year)]";
		public const string strError_NTEnergyUsed2 = "INVALID [Special Feature (2) - Energy Used (kWH/year)]";
		public const string strError_NTFuelUsed2 = "INVALID [Special Feature (2) - Fuel Type Used]";
		public const string strError_NTCO2Used2 = "INVALID [Special Feature (2) - CO₂ Emissions (kg/year)]";
		public const string strError_NTDescription3 = "INVALID [Special Feature (3) - Technology Description]";
		public const string strError_NTEnergySaved3 = "INVALID [Special Feature (3) - Energy Savings (kWH/year)]";
		public const string strError_NTFuelSaved3 = "INVALID [Special Feature (3) - Fuel Type Saved]";
		public const string strError_NTCO2Saved3 = "INVALID [Special Feature (3) - CO₂ Reduction (kg/year)]";
		public const string strError_NTEnergyUsed3 = "INVALID [Special Feature (3) - Energy Used (kWH/year)]";
		public const string strError_NTFuelUsed3 = "INVALID [Special Feature (3) - Fuel Type Used]";
		public const string strError_NTCO2Used3 = "INVALID [Special Feature (3) - CO₂ Emissions (kg/year)]";
		public const string strError_NTDescription4 = "INVALID [Special Feature (4) - Technology Description]";
		public const string strError_NTEnergySaved4 = "INVALID [Special Feature (4) - Energy Savings (kWH/year)]";
		public const string strError_NTFuelSaved4 = "INVALID [Special Feature (4) - Fuel Type Saved]";
		public const string strError_NTCO2Saved4 = "INVALID [Special Feature (4) - CO₂ Reduction (kg/year)]";
		public const string strError_NTEnergyUsed4 = "INVALID [Special Feature (4) - Energy Used (kWH/year)]";
		public const string strError_NTFuelUsed4 = "INVALID [Special Feature (4) - Fuel Type Used]";
		public const string strError_NTCO2Used4 = "INVALID [Special Feature (4) - CO₂ Emissions (kg/year)]";
		public const string strError_NTDescription5 = "INVALID [Special Feature (5) - Technology Description]";
		public const string strError_NTEnergySaved5 = "INVALID [Special Feature (5) - Energy Savings (kWH/year)]";
		public const string strError_NTFuelSaved5 = "INVALID [Special Feature (5) - Fuel Type Saved]";
		public const string strError_NTCO2Saved5 = "INVALID [Special Feature (5) - CO₂ Reduction (kg/year)]";
		public const string strError_NTEnergyUsed5 = "INVALID [Special Feature (5) - Energy Used (kWH/year)]";
		public const string strError_NTFuelUsed5 = "INVALID [Special Feature (5) - Fuel Type Used]";
		public const string strError_NTCO2Used5 = "INVALID [Special Feature (5) - CO₂ Emissions (kg/year)]";
		public const string strError_NTDescription6 = "INVALID [Special Feature (6) - Technology Description]";
		public const string strError_NTEnergySaved6 = "INVALID [Special Feature (6) - Energy Savings (kWH/year)]";
		public const string strError_NTFuelSaved6 = "INVALID [Special Feature (6) - Fuel Type Saved]";
		public const string strError_NTCO2Saved6 = "INVALID [Special Feature (6) - CO₂ Reduction (kg/year)]";
		public const string strError_NTEnergyUsed6 = "INVALID [Special Feature (6) - Energy Used (kWH/year)]";
		public const string strError_NTFuelUsed6 = "INVALID [Special Feature (6) - Fuel Type Used]";
		public const string strError_NTCO2Used6 = "INVALID [Special Feature (6) - CO₂ Emissions (kg/year)]";
		/// <summary>
		/// The digit in each identifier is the calendar month number, from NTACR1 for January to
		/// NTACR12 for December; every month shares the bounds dblNTACRMin and dblNTACRMax (0 to
		/// 3).
		/// </summary>
		public const string strError_NTACR1 = "INVALID [Special Features - Monthly Effective Air Change Rate (January)]";
		public const string strError_NTACR2 = "INVALID [Special Features - Monthly Effective Air Change Rate (February)]";
		public const string strError_NTACR3 = "INVALID [Special Features - Monthly Effective Air Change Rate (March)]";
		public const string strError_NTACR4 = "INVALID [Special Features - Monthly Effective Air Change Rate (April)]";
		public const string strError_NTACR5 = "INVALID [Special Features - Monthly Effective Air Change Rate (May)]";
		public const string strError_NTACR6 = "INVALID [Special Features - Monthly Effective Air Change Rate (June)]";
		public const string strError_NTACR7 = "INVALID [Special Features - Monthly Effective Air Change Rate (July)]";
		public const string strError_NTACR8 = "INVALID [Special Features - Monthly Effective Air Change Rate (August)]";
		public const string strError_NTACR9 = "INVALID [Special Features - Monthly Effective Air Change Rate (September)]";
		public const string strError_NTACR10 = "INVALID [Special Features - Monthly Effective Air Change Rate (October)]";
		public const string strError_NTACR11 = "INVALID [Special Features - Monthly Effective Air Change Rate (November)]";
		public const string strError_NTACR12 = "INVALID [Special Features - Monthly Effective Air Change Rate (December)]";
		/// <summary>
		/// The occupancy-assessment competency and related-party messages have the same text as
		/// strError_Competency and strError_RPD, so the text alone does not tell which assessment
		/// raised them.
		/// </summary>
		public const string strError_OA_Competency = "INVALID [Evidence of Competency]";
		public const string strError_OA_RPD = "INVALID [Related Party Disclosure]";
		public const string strError_OA_NoOfOccupants = "INVALID [Number of Occupants]";
		public const string strError_OA_ShowerType = "INVALID [Shower Type]";
		public const string strError_OA_NoOfShowersPerDay = "INVALID [Number of Showers per Day (per Household)]";
		public const string strError_OA_NoOfBathsPerDay = "INVALID [Number of Baths per Day (per Household)]";
		/// <summary>
		/// Source and fuel messages match the main-assessment heating labels, while the OA "Type"
		/// message carries its own "Heating Type" label.
		/// </summary>
		public const string strError_OA_PrimaryHeating1Source = "INVALID [Main Heating System (1) - Heating Source]";
		public const string strError_OA_PrimaryHeating1Fuel = "INVALID [Main Heating System (1) - Heating Fuel]";
		public const string strError_OA_PrimaryHeating1Type = "INVALID [Main Heating System (1) - Heating Type]";
		public const string strError_OA_PrimaryHeating2Source = "INVALID [Main Heating System (2) - Heating Source]";
		public const string strError_OA_PrimaryHeating2Fuel = "INVALID [Main Heating System (2) - Heating Fuel]";
		public const string strError_OA_PrimaryHeating2Type = "INVALID [Main Heating System (2) - Heating Type]";
		public const string strError_OA_SecondaryHeatingSource = "INVALID [Secondary Heating System - Heating Source]";
		public const string strError_OA_SecondaryHeatingFuel = "INVALID [Secondary Heating System - Heating Fuel]";
		public const string strError_OA_SecondaryHeatingType = "INVALID [Secondary Heating System - Heating Type]";
		/// <summary>
		/// The living room temperature message is labelled in °C, a non-ASCII character;
		/// intHeatingTemperature holds 21 as an integer.
		/// </summary>
		public const string strError_OA_LivingRoomTemperature = "INVALID [Living Room Temperature (°C)]";
		/// <summary>
		/// The living room and each other room allow two heating systems, labelled (1) and (2).
		/// </summary>
		public const string strError_OA_LivingRoomHeatingSystem = "INVALID [Living Room - Room Heating System (1)]";
		public const string strError_OA_LivingRoomHeatingSystem2 = "INVALID [Living Room - Room Heating System (2)]";
		/// <summary>
		/// Eleven other rooms each have four messages: room type, heat type and two heating
		/// systems, forty-four in all.
		/// </summary>
		public const string strError_OA_OtherRoom1Type = "INVALID [Other Room (1) - Habitable Room Type]";
		public const string strError_OA_OtherRoom1HeatType = "INVALID [Other Room (1) - Room Heat Type]";
		public const string strError_OA_OtherRoom1HeatingSystem = "INVALID [Other Room (1) - Room Heating System (1)]";
		public const string strError_OA_OtherRoom1HeatingSystem2 = "INVALID [Other Room (1) - Room Heating System (2)]";
		public const string strError_OA_OtherRoom2Type = "INVALID [Other Room (2) - Habitable Room Type]";
		public const string strError_OA_OtherRoom2HeatType = "INVALID [Other Room (2) - Room Heat Type]";
		public const string strError_OA_OtherRoom2HeatingSystem = "INVALID [Other Room (2) - Room Heating System (1)]";
		public const string strError_OA_OtherRoom2HeatingSystem2 = "INVALID [Other Room (2) - Room Heating System (2)]";
		public const string strError_OA_OtherRoom3Type = "INVALID [Other Room (3) - Habitable Room Type]";
		public const string strError_OA_OtherRoom3HeatType = "INVALID [Other Room (3) - Room Heat Type]";
		public const string strError_OA_OtherRoom3HeatingSystem = "INVALID [Other Room (3) - Room Heating System (1)]";
		public const string strError_OA_OtherRoom3HeatingSystem2 = "INVALID [Other Room (3) - Room Heating System (2)]";
		public const string strError_OA_OtherRoom4Type = "INVALID [Other Room (4) - Habitable Room Type]";
		public const string strError_OA_OtherRoom4HeatType = "INVALID [Other Room (4) - Room Heat Type]";
		public const string strError_OA_OtherRoom4HeatingSystem = "INVALID [Other Room (4) - Room Heating System (1)]";
		public const string strError_OA_OtherRoom4HeatingSystem2 = "INVALID [Other Room (4) - Room Heating System (2)]";
		public const string strError_OA_OtherRoom5Type = "INVALID [Other Room (5) - Habitable Room Type]";
		public const string strError_OA_OtherRoom5HeatType = "INVALID [Other Room (5) - Room Heat Type]";
		public const string strError_OA_OtherRoom5HeatingSystem = "INVALID [Other Room (5) - Room Heating System (1)]";
		public const string strError_OA_OtherRoom5HeatingSystem2 = "INVALID [Other Room (5) - Room Heating System (2)]";
		public const string strError_OA_OtherRoom6Type = "INVALID [Other Room (6) - Habitable Room Type]";
		public const string strError_OA_OtherRoom6HeatType = "INVALID [Other Room (6) - Room Heat Type]";
		public const string strError_OA_OtherRoom6HeatingSystem = "INVALID [Other Room (6) - Room Heating System (1)]";
		public const string strError_OA_OtherRoom6HeatingSystem2 = "INVALID [Other Room (6) - Room Heating System (2)]";
		public const string strError_OA_OtherRoom7Type = "INVALID [Other Room (7) - Habitable Room Type]";
		public const string strError_OA_OtherRoom7HeatType = "INVALID [Other Room (7) - Room Heat Type]";
		public const string strError_OA_OtherRoom7HeatingSystem = "INVALID [Other Room (7) - Room Heating System (1)]";
		public const string strError_OA_OtherRoom7HeatingSystem2 = "INVALID [Other Room (7) - Room Heating System (2)]";
		public const string strError_OA_OtherRoom8Type = "INVALID [Other Room (8) - Habitable Room Type]";
		public const string strError_OA_OtherRoom8HeatType = "INVALID [Other Room (8) - Room Heat Type]";
		public const string strError_OA_OtherRoom8HeatingSystem = "INVALID [Other Room (8) - Room Heating System (1)]";
		public const string strError_OA_OtherRoom8HeatingSystem2 = "INVALID [Other Room (8) - Room Heating System (2)]";
		public const string strError_OA_OtherRoom9Type = "INVALID [Other Room (9) - Habitable Room Type]";
		public const string strError_OA_OtherRoom9HeatType = "INVALID [Other Room (9) - Room Heat Type]";
		public const string strError_OA_OtherRoom9HeatingSystem = "INVALID [Other Room (9) - Room Heating System (1)]";
		public const string strError_OA_OtherRoom9HeatingSystem2 = "INVALID [Other Room (9) - Room Heating System (2)]";
		public const string strError_OA_OtherRoom10Type = "INVALID [Other Room (10) - Habitable Room Type]";
		public const string strError_OA_OtherRoom10HeatType = "INVALID [Other Room (10) - Room Heat Type]";
		public const string strError_OA_OtherRoom10HeatingSystem = "INVALID [Other Room (10) - Room Heating System (1)]";
		public const string strError_OA_OtherRoom10HeatingSystem2 = "INVALID [Other Room (10) - Room Heating System (2)]";
		public const string strError_OA_OtherRoom11Type = "INVALID [Other Room (11) - Habitable Room Type]";
		public const string strError_OA_OtherRoom11HeatType = "INVALID [Other Room (11) - Room Heat Type]";
		public const string strError_OA_OtherRoom11HeatingSystem = "INVALID [Other Room (11) - Room Heating System (1)]";
		public const string strError_OA_OtherRoom11HeatingSystem2 = "INVALID [Other Room (11) - Room Heating System (2)]";
		/// <summary>
		/// One message covers how many days use the alternative pattern, then four heating patterns
		/// each have on and off times for normal and alternative days, sixteen messages.
		/// </summary>
		public const string strError_OA_HeatingAltNoOfDays = "INVALID [Number of Days per Week using Alternative Heating Pattern]";
		public const string strError_OA_HeatingNormalOn1 = "INVALID [Heating Pattern (1) - Normal Days - Heating On Time]";
		public const string strError_OA_HeatingNormalOff1 = "INVALID [Heating Pattern (1) - Normal Days - Heating Off Time]";
		public const string strError_OA_HeatingAltOn1 = "INVALID [Heating Pattern (1) - Alternative Days - Heating On Time]";
		public const string strError_OA_HeatingAltOff1 = "INVALID [Heating Pattern (1) - Alternative Days - Heating Off Time]";
		public const string strError_OA_HeatingNormalOn2 = "INVALID [Heating Pattern (2) - Normal Days - Heating On Time]";
		public const string strError_OA_HeatingNormalOff2 = "INVALID [Heating Pattern (2) - Normal Days - Heating Off Time]";
		public const string strError_OA_HeatingAltOn2 = "INVALID [Heating Pattern (2) - Alternative Days - Heating On Time]";
		public const string strError_OA_HeatingAltOff2 = "INVALID [Heating Pattern (2) - Alternative Days - Heating Off Time]";
		public const string strError_OA_HeatingNormalOn3 = "INVALID [Heating Pattern (3) - Normal Days - Heating On Time]";
		public const string strError_OA_HeatingNormalOff3 = "INVALID [Heating Pattern (3) - Normal Days - Heating Off Time]";
		public const string strError_OA_HeatingAltOn3 = "INVALID [Heating Pattern (3) - Alternative Days - Heating On Time]";
		public const string strError_OA_HeatingAltOff3 = "INVALID [Heating Pattern (3) - Alternative Days - Heating Off Time]";
		public const string strError_OA_HeatingNormalOn4 = "INVALID [Heating Pattern (4) - Normal Days - Heating On Time]";
		public const string strError_OA_HeatingNormalOff4 = "INVALID [Heating Pattern (4) - Normal Days - Heating Off Time]";
		public const string strError_OA_HeatingAltOn4 = "INVALID [Heating Pattern (4) - Alternative Days - Heating On Time]";
		public const string strError_OA_HeatingAltOff4 = "INVALID [Heating Pattern (4) - Alternative Days - Heating Off Time]";
		/// <summary>
		/// Cooker type and fuel, then the description and fuel of one unusual energy-using item.
		/// </summary>
		public const string strError_OA_CookerType = "INVALID [Cooker Type]";
		public const string strError_OA_CookerFuel = "INVALID [Cooker Fuel]";
		public const string strError_OA_UnusualEnergyUseDescription = "INVALID [Unusual Energy Using Item - Description]";
		public const string strError_OA_UnusualEnergyUseFuel = "INVALID [Unusual Energy Using Item - Fuel Used]";
		/// <summary>
		/// Electricity on the standard tariff has two charging layouts: the Standard1 messages
		/// cover a standing charge and one unit price, and the Standard2 messages cover an initial
		/// block of units at one price with a follow-on price.
		/// </summary>
		public const string strError_OA_ElectricityStandard_BillType = "INVALID [Electricity (Standard Tariff) - Meter Reading Type]";
		public const string strError_OA_ElectricityStandard_EnergyUsed = "INVALID [Electricity (Standard Tariff) - Energy Used (kWh)]";
		public const string strError_OA_ElectricityStandard_Period = "INVALID [Electricity (Standard Tariff) - Period to which Energy Used Relates (months)]";
		public const string strError_OA_ElectricityStandard_ChargingType = "INVALID [Electricity (Standard Tariff) - Charging Method]";
		/// <summary>
		/// Three generated-energy messages in kWh per year for photovoltaics, micro-CHP and wind
		/// turbines, which belong only to the standard electricity tariff.
		/// </summary>
		public const string strError_OA_ElectricityStandard_EnergyGeneratedPV = "INVALID [Electricity (Standard Tariff) - Photovoltaics (kWh/year)]";
		public const string strError_OA_ElectricityStandard_EnergyGeneratedMC = "INVALID [Electricity (Standard Tariff) - Micro-CHP (kWh/year)]";
		public const string strError_OA_ElectricityStandard_EnergyGeneratedWT = "INVALID [Electricity (Standard Tariff) - Wind Turbines (kWh/year)]";
		public const string strError_OA_ElectricityStandard1_StandingChargeBillingPeriod = "INVALID [Electricity (Standard Tariff) - Standing Charge Type]";
		public const string strError_OA_ElectricityStandard1_StandingChargeCost = "INVALID [Electricity (Standard Tariff) - Standing Charge Cost]";
		public const string strError_OA_ElectricityStandard1_UnitPrice = "INVALID [Electricity (Standard Tariff) - Unit Price]";
		public const string strError_OA_ElectricityStandard2_BillingPeriod1 = "INVALID [Electricity (Standard Tariff) - Initial Unit Price Type]";
		public const string strError_OA_ElectricityStandard2_NoOfUnits1 = "INVALID [Electricity (Standard Tariff) - Initial Number of Units]";
		public const string strError_OA_ElectricityStandard2_UnitPrice1 = "INVALID [Electricity (Standard Tariff) - Initial Unit Price]";
		public const string strError_OA_ElectricityStandard2_UnitPrice2 = "INVALID [Electricity (Standard Tariff) - Follow-on Unit Price]";
		/// <summary>
		/// The off-peak tariff splits energy and prices into high-rate and low-rate parts; in its
		/// second layout only the high rate has an initial block and a follow-on price, while the
		/// low rate keeps one price.
		/// </summary>
		public const string strError_OA_ElectricityOffPeak_BillType = "INVALID [Electricity (Off-Peak Tariff) - Meter Reading Type]";
		public const string strError_OA_ElectricityOffPeak_HighRateEnergyUsed = "INVALID [Electricity (Off-Peak Tariff) - High-Rate Energy Used (kWh)]";
		public const string strError_OA_ElectricityOffPeak_LowRateEnergyUsed = "INVALID [Electricity (Off-Peak Tariff) - Low-Rate Energy Used (kWh)]";
		public const string strError_OA_ElectricityOffPeak_Period = "INVALID [Electricity (Off-Peak Tariff) - Period to which Energy Used Relates (months)]";
		public const string strError_OA_ElectricityOffPeak_ChargingType = "INVALID [Electricity (Off-Peak Tariff) - Charging Method]";
		public const string strError_OA_ElectricityOffPeak1_StandingChargeBillingPeriod = "INVALID [Electricity (Off-Peak Tariff) - Standing Charge Type]";
		public const string strError_OA_ElectricityOffPeak1_StandingChargeCost = "INVALID [Electricity (Off-Peak Tariff) - Standing Charge Cost]";
		public const string strError_OA_ElectricityOffPeak1_HighRateUnitPrice = "INVALID [Electricity (Off-Peak Tariff) - High-Rate Unit Price]";
		public const string strError_OA_ElectricityOffPeak1_LowRateUnitPrice = "INVALID [Electricity (Off-Peak Tariff) - Low-Rate Unit Price]";
		public const string strError_OA_ElectricityOffPeak2_HighRateBillingPeriod1 = "INVALID [Electricity (Off-Peak Tariff) - Initial High-Rate Unit Price Type]";
		public const string strError_OA_ElectricityOffPeak2_HighRateNoOfUnits1 = "INVALID [Electricity (Off-Peak Tariff) - Initial High-Rate Number of Units]";
		public const string strError_OA_ElectricityOffPeak2_HighRateUnitPrice1 = "INVALID [Electricity (Off-Peak Tariff) - Initial High-Rate Unit Price]";
		public const string strError_OA_ElectricityOffPeak2_HighRateUnitPrice2 = "INVALID [Electricity (Off-Peak Tariff) - Follow-on High-Rate Unit Price]";
		public const string strError_OA_ElectricityOffPeak2_LowRateUnitPrice = "INVALID [Electricity (Off-Peak Tariff) - Low-Rate Unit Price]";
		/// <summary>
		/// Gas uses the same two charging layouts as standard electricity, without the
		/// generated-energy messages.
		/// </summary>
		public const string strError_OA_Gas_BillType = "INVALID [Gas Tariff - Meter Reading Type]";
		public const string strError_OA_Gas_EnergyUsed = "INVALID [Gas Tariff - Energy Used (kWh)]";
		public const string strError_OA_Gas_Period = "INVALID [Gas Tariff - Period to which Energy Used Relates (months)]";
		public const string strError_OA_Gas_ChargingType = "INVALID [Gas Tariff - Charging Method]";
		public const string strError_OA_Gas1_StandingChargeBillingPeriod = "INVALID [Gas Tariff - Standing Charge Type]";
		public const string strError_OA_Gas1_StandingChargeCost = "INVALID [Gas Tariff - Standing Charge Cost]";
		public const string strError_OA_Gas1_UnitPrice = "INVALID [Gas Tariff - Unit Price]";
		public const string strError_OA_Gas2_BillingPeriod1 = "INVALID [Gas Tariff - Initial Unit Price Type]";
		public const string strError_OA_Gas2_NoOfUnits1 = "INVALID [Gas Tariff - Initial Number of Units]";
		public const string strError_OA_Gas2_UnitPrice1 = "INVALID [Gas Tariff - Initial Unit Price]";
		public const string strError_OA_Gas2_UnitPrice2 = "INVALID [Gas Tariff - Follow-on Unit Price]";
		/// <summary>
		/// Community heating has just four messages: meter reading type, energy used, period and
		/// one unit price.
		/// </summary>
		public const string strError_OA_Community_BillType = "INVALID [Community Heating Tariff - Meter Reading Type]";
		public const string strError_OA_Community_EnergyUsed = "INVALID [Community Heating Tariff - Energy Used (kWh)]";
		public const string strError_OA_Community_Period = "INVALID [Community Heating Tariff - Period to which Energy Used Relates (months)]";
		public const string strError_OA_Community_UnitPrice = "INVALID [Community Heating Tariff - Unit Price]";
		/// <summary>
		/// Four other-fuel tariffs each have seven messages: fuel, bill type, cost type, units
		/// purchased, unit price, total cost and period; the total cost label carries the non-ASCII
		/// "£".
		/// </summary>
		public const string strError_OA_OtherFuel1_FuelType = "INVALID [Other Fuel Tariff (1) - Fuel Type]";
		public const string strError_OA_OtherFuel1_BillType = "INVALID [Other Fuel Tariff (1) - Bill Type]";
		public const string strError_OA_OtherFuel1_CostType = "INVALID [Other Fuel Tariff (1) - Cost Type]";
		public const string strError_OA_OtherFuel1_NoOfUnits = "INVALID [Other Fuel Tariff (1) - Number of Units Purchased]";
		public const string strError_OA_OtherFuel1_UnitPrice = "INVALID [Other Fuel Tariff (1) - Unit Price]";
		public const string strError_OA_OtherFuel1_TotalCost = "INVALID [Other Fuel Tariff (1) - Total Cost (£)]";
		public const string strError_OA_OtherFuel1_Period = "INVALID [Other Fuel Tariff (1) - Period to which Energy Used Relates (months)]";
		public const string strError_OA_OtherFuel2_FuelType = "INVALID [Other Fuel Tariff (2) - Fuel Type]";
		public const string strError_OA_OtherFuel2_BillType = "INVALID [Other Fuel Tariff (2) - Bill Type]";
		public const string strError_OA_OtherFuel2_CostType = "INVALID [Other Fuel Tariff (2) - Cost Type]";
		public const string strError_OA_OtherFuel2_NoOfUnits = "INVALID [Other Fuel Tariff (2) - Number of Units Purchased]";
		public const string strError_OA_OtherFuel2_UnitPrice = "INVALID [Other Fuel Tariff (2) - Unit Price]";
		public const string strError_OA_OtherFuel2_TotalCost = "INVALID [Other Fuel Tariff (2) - Total Cost (£)]";
		public const string strError_OA_OtherFuel2_Period = "INVALID [Other Fuel Tariff (2) - Period to which Energy Used Relates (months)]";
		public const string strError_OA_OtherFuel3_FuelType = "INVALID [Other Fuel Tariff (3) - Fuel Type]";
		public const string strError_OA_OtherFuel3_BillType = "INVALID [Other Fuel Tariff (3) - Bill Type]";
		public const string strError_OA_OtherFuel3_CostType = "INVALID [Other Fuel Tariff (3) - Cost Type]";
		public const string strError_OA_OtherFuel3_NoOfUnits = "INVALID [Other Fuel Tariff (3) - Number of Units Purchased]";
		public const string strError_OA_OtherFuel3_UnitPrice = "INVALID [Other Fuel Tariff (3) - Unit Price]";
		public const string strError_OA_OtherFuel3_TotalCost = "INVALID [Other Fuel Tariff (3) - Total Cost (£)]";
		public const string strError_OA_OtherFuel3_Period = "INVALID [Other Fuel Tariff (3) - Period to which Energy Used Relates (months)]";
		public const string strError_OA_OtherFuel4_FuelType = "INVALID [Other Fuel Tariff (4) - Fuel Type]";
		public const string strError_OA_OtherFuel4_BillType = "INVALID [Other Fuel Tariff (4) - Bill Type]";
		public const string strError_OA_OtherFuel4_CostType = "INVALID [Other Fuel Tariff (4) - Cost Type]";
		public const string strError_OA_OtherFuel4_NoOfUnits = "INVALID [Other Fuel Tariff (4) - Number of Units Purchased]";
		public const string strError_OA_OtherFuel4_UnitPrice = "INVALID [Other Fuel Tariff (4) - Unit Price]";
		public const string strError_OA_OtherFuel4_TotalCost = "INVALID [Other Fuel Tariff (4) - Total Cost (£)]";
		public const string strError_OA_OtherFuel4_Period = "INVALID [Other Fuel Tariff (4) - Period to which Energy Used Relates (months)]";
		#endregion

		#region Data Constraints
		/// <summary>
		/// Each Min and Max pair below bounds one input field; the constants alone do not decide
		/// whether a value equal to a bound passes.
		/// </summary>
		public const double dblBlockWallLengthMin = 0.01;
		public const double dblBlockWallLengthMax = 999;

		/// <summary>
		/// Wall U-values range from 0.01 to 2.5 and wall thickness from 0.05 to 1.5; a thickness of
		/// 0.04, for example, falls below the minimum.
		/// </summary>
		public const double dblWallUValueMin = 0.01;
		public const double dblWallUValueMax = 2.5;
		public const double dblWallThicknessMin = 0.05;
		public const double dblWallThicknessMax = 1.5;

		/// <summary>
		/// Floor area and exposed perimeter share the range 0.01 to 999.
		/// </summary>
		public const double dblFloorAreaMin = 0.01;
		public const double dblFloorAreaMax = 999;

		/// <summary>
		/// Room height is bounded 1 to 9 rather than starting at 0.01 like the other dimensions.
		/// </summary>
		public const double dblFloorHeightMin = 1;
		public const double dblFloorHeightMax = 9;

		public const double dblFloorPerimeterMin = 0.01;
		public const double dblFloorPerimeterMax = 999;

		/// <summary>
		/// The none value 0 sits below the minimum of 0.01, so 0 stays separate from the measured
		/// range, and a value such as 0.005 matches neither.
		/// </summary>
		public const double dblFloorPWLengthNone = 0;
		public const double dblFloorPWLengthMin = 0.01;
		public const double dblFloorPWLengthMax = 999;

		/// <summary>
		/// Roof-room floor area starts at 1, a hundred times the 0.01 minimum for ordinary floor
		/// area.
		/// </summary>
		public const double dblRoofFloorAreaMin = 1;
		public const double dblRoofFloorAreaMax = 999;

		/// <summary>
		/// Window area tops out at 50, well below the 999 used for floor figures; the U-value range
		/// 0.6 to 5.1 and the g-value range 0.3 to 0.9 apply to both dwelling-wide and per-type
		/// windows by label.
		/// </summary>
		public const double dblWindowAreaMin = 0.01;
		public const double dblWindowAreaMax = 50;
		public const double dblWindowUValueMin = 0.6;
		public const double dblWindowUValueMax = 5.1;
		public const double dblWindowGValueMin = 0.3;
		public const double dblWindowGValueMax = 0.9;

		/// <summary>
		/// Door U-values range from 0.01 to 3.
		/// </summary>
		public const double dblDoorsUValueMin = 0.01;
		public const double dblDoorsUValueMax = 3;

		/// <summary>
		/// Ground floor U-values share the 2.3 maximum of ordinary roofs but start lower, at 0.01
		/// against 0.05.
		/// </summary>
		public const double dblGroundFloorUValueMin = 0.01;
		public const double dblGroundFloorUValueMax = 2.3;

		/// <summary>
		/// Roof U-values stop at 2.3, while roof-room U-values below go up to 5.0 from the same
		/// 0.05 minimum.
		/// </summary>
		public const double dblRoofUValueMin = 0.05;
		public const double dblRoofUValueMax = 2.3;

		public const double dblRoomsInRoofUValueMin = 0.05;
		public const double dblRoomsInRoofUValueMax = 5.0;

		/// <summary>
		/// Conservatory area and perimeter both run from 1 to 999.
		/// </summary>
		public const double dblConservatoryAreaMin = 1;
		public const double dblConservatoryAreaMax = 999;

		public const double dblConservatoryPerimeterMin = 1;
		public const double dblConservatoryPerimeterMax = 999;

		/// <summary>
		/// Typed int, so a cylinder volume is a whole number from 0 to 800; a fractional entry
		/// cannot be stored in these bounds without conversion.
		/// </summary>
		public const int intCylinderVolumeMin = 0;
		public const int intCylinderVolumeMax = 800;

		/// <summary>
		/// The combined volume is also an int, from 100 to 999, while the collector area is a
		/// double from 0.5 to 10.
		/// </summary>
		public const int intSolarHeatingCombinedVolumeMin = 100;
		public const int intSolarHeatingCombinedVolumeMax = 999;
		public const double dblSolarHeatingAreaMin = 0.5;
		public const double dblSolarHeatingAreaMax = 10;

		/// <summary>
		/// The zero-loss efficiency range, 0.3 to 0.9, is numerically the same as the window
		/// g-value range but belongs to a different field.
		/// </summary>
		public const double dblSolarHeatingZLCEffMin = 0.3;
		public const double dblSolarHeatingZLCEffMax = 0.9;

		/// <summary>
		/// The linear heat loss coefficient runs from 0.5 to 20; the second-order coefficient below
		/// is far smaller, 0 to 0.1.
		/// </summary>
		public const double dblSolarHeatingHeatLossMin = 0.5;
		public const double dblSolarHeatingHeatLossMax = 20;

		public const double dblSolarHeatingHeatLoss2Min = 0;
		public const double dblSolarHeatingHeatLoss2Max = 0.1;

		/// <summary>
		/// The dedicated solar volume is a double from 0 to 500, while the total volume it is
		/// compared with is an int; C# promotes the int to double when the two are compared.
		/// </summary>
		public const double dblSolarHeatingDedicatedVolumeMin = 0;
		public const double dblSolarHeatingDedicatedVolumeMax = 500;

		/// <summary>
		/// PV power ranges from 0.2 to 15 for each unit, including the FGHRS PV unit by label.
		/// </summary>
		public const double dblPVPowerMin = 0.2;
		public const double dblPVPowerMax = 15;

		/// <summary>
		/// The rotor diameter runs from 1 to 5, while hub height above the ridge, below, runs from
		/// 1 to 12.
		/// </summary>
		public const double dblWTRotorDiameterMin = 1;
		public const double dblWTRotorDiameterMax = 5;

		public const double dblWTTurbineHeightMin = 1;
		public const double dblWTTurbineHeightMax = 12;

		/// <summary>
		/// The savings ranges start at 1 and the use ranges at 0, and all four stop at 999999, six
		/// digits.
		/// </summary>
		public const double dblNTEnergySavedMin = 1;
		public const double dblNTEnergySavedMax = 999999;

		public const double dblNTCO2SavedMin = 1;
		public const double dblNTCO2SavedMax = 999999;

		public const double dblNTEnergyUsedMin = 0;
		public const double dblNTEnergyUsedMax = 999999;

		public const double dblNTCO2UsedMin = 0;
		public const double dblNTCO2UsedMax = 999999;

		/// <summary>
		/// Air change rates share the range 0 to 3 for every month.
		/// </summary>
		public const double dblNTACRMin = 0;
		public const double dblNTACRMax = 3;

		#endregion

		#region Variables
		/// <summary>
		/// Public instance fields that start at 0; the _2 copy follows the same suffix style as the
		/// main heating system (2) messages, and any code holding the instance can change either
		/// value.
		/// </summary>
		public int _intControlCapabilities = 0;
		public int _intControlCapabilities_2 = 0;

		/// <summary>
		/// Display flags that start false on each new instance; being public, any code holding the
		/// instance can set them.
		/// </summary>
		public bool bShowFlue = false;
		public bool bShowPrimaryHeatingEmitterType = false;
		public bool bShowPumpAge = false;

		/// <summary>
		/// Exclusion flags that all start false, so nothing is excluded until code sets a flag;
		/// each instance keeps its own set.
		/// </summary>
		public bool bExcludeNone = false;
		public bool bExcludeMain = false;
		public bool bExcludeMain2 = false;
		public bool bExcludeImmersion = false;
		public bool bExcludeInstantaneous = false;
		public bool bExcludeBoilerCirculator = false;
		public bool bExcludeRangeCooker = false;
		public bool bExcludeCommunitySchemeDHW = false;
		public bool bExcludeCommunityHeatNetworkDHW = false;
		public bool bExcludeElectricHeatPump = false;
		#endregion

		#region Record Ids
		/// <summary>
		/// Private, so only code inside RdSAP_994 can read or change it; it starts at 0.
		/// </summary>
		private int intAttachmentId = 0;
		/// <summary>
		/// Field initialisers run when each instance is created, before the constructor body, so
		/// these entity fields are non-null from the start and every instance gets its own objects,
		/// whose 994_1 to 994_3 suffixes match the NEW data table names.
		/// </summary>
		private EntityRdSAPData_994_1 objEntityData1 = new EntityRdSAPData_994_1();
		private EntityRdSAPData_994_2 objEntityData2 = new EntityRdSAPData_994_2();
		private EntityRdSAPData_994_3 objEntityData3 = new EntityRdSAPData_994_3();
		/// <summary>
		/// The two improvement entities match the split of the NEW improvements into two tables,
		/// while the OLD set keeps a single improvements table.
		/// </summary>
		private EntityRdSAPImprovements_994_1 objEntityImprovements1 = new EntityRdSAPImprovements_994_1();
		private EntityRdSAPImprovements_994_2 objEntityImprovements2 = new EntityRdSAPImprovements_994_2();
		/// <summary>
		/// Created alongside the other entities, independent of intAttachmentId, which starts at 0.
		/// </summary>
		private EntityAttachment objEntityAttachment = new EntityAttachment();

		/// <summary>
		/// The occupancy-assessment entity carries the 992 suffix, the same as strTableOA, and is
		/// created for every instance like the others.
		/// </summary>
		private EntityOAData_992 objEntityOA = new EntityOAData_992();
		#endregion
		#endregion

	}
}
