/*
 * Holds the shared state behind the UserInterface partial class: small enums for modules, media,
 * network results, platforms and attribute page modes, a palette of Color values parsed from hex
 * text, two system fonts, and static slots for pages, layouts, selections and reference links.
 * Every field is static, so every method in every part of UserInterface reads and writes one
 * shared copy, and a value set by one page is seen by the next. The page, layout and control slots
 * start null and the selection ids start at 0, so code that reads them must handle that unset
 * state. Within this file, initializers run once, in declaration order, before the type's static
 * fields are first used.
 */
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using System.Reflection;
using Xamarin.Forms.Xaml;

using DralaVio.Util;
using DralaVio.Pages;
using SkiaSharp;

using DralaVio.Core;
using DralaVio.Core.Modules;
using static DralaVio.Common.UserInterface;
using Plugin.Media.Abstractions;

namespace DralaVio.Common
{
	public partial class UserInterface
	{

		/// <summary>
		/// Stored as short with explicit numbers, so a value that is saved or compared keeps its
		/// meaning if members are reordered. None (0) is the default of a fresh ModuleType and the
		/// starting value of intSelectedModuleType.
		/// </summary>
		public enum ModuleType : short
		{
			None = 0,
			EnergyAssessment = 1,
			MPS = 2,
			PropertyAttributes = 3,
			DecentHomes = 4,
			WHQS = 5,
			SHQS = 6,
			ARA = 7,
			FRA = 8,
			Photos = 9
		}

		/// <summary>
		/// Undefined is 0, so an unassigned MediaType reads as Undefined rather than Photo.
		/// </summary>
		public enum MediaType : short
		{
			Undefined = 0,
			Photo = 1,
			Movie = 2
		}

		/// <summary>
		/// No member is 0, so default(NetworkConnection) is an unnamed value; intNetworkConnection
		/// is therefore set to Success explicitly.
		/// </summary>
		public enum NetworkConnection : short
		{
			Success = 1,
			InvalidNetworkConnection = 2,
			InvalidURL = 3
		}

		/// <summary>
		/// Like NetworkConnection, numbering starts at 1, so a default PlatformType matches no
		/// named member.
		/// </summary>
		public enum PlatformType : short
		{
			iOS = 1,
			Android = 2,
			WinPhone = 3
		}

		/// <summary>
		/// The shared intPAMode field starts in AppendUpdateDeleteAttributes mode until code
		/// switches it to CopyAttributes.
		/// </summary>
		public enum PropertyAttributePageMode : short
		{
			AppendUpdateDeleteAttributes = 1,
			CopyAttributes = 2
		}

		/* 'Global' colours -------------------------------------------------------------------------------------------------------- */

		public static Color objColorBlack = Color.FromHex("#000000");
		/// <summary>
		/// The colours are plain static fields, not readonly, so any code can reassign them. Color
		/// is a struct, so a widget that was given a colour keeps its copy; only later reads see
		/// the new value.
		/// </summary>
		public static Color objColorWhite = Color.FromHex("#FFFFFF");

		public static Color objColorGranite = Color.FromHex("#837E7C");
		public static Color objColorGraniteLight = Color.FromHex("#D3CECC");
		public static Color objColorDarkRed = Color.FromHex("#C11B17");
		public static Color objColorPurpleIris = Color.FromHex("#571B7E");
		public static Color objColorPurpleJam = Color.FromHex("#6A287E");
		public static Color objColorChartreuse = Color.FromHex("#8AFB17");
		public static Color objColorPink = Color.FromHex("#F3E9F5");

		/// <summary>
		/// Medium uses the same hex text as this field, and so do objColorQuestionPrimary,
		/// objColorSeparator, objColorButtonBorder, objColorUPRN, objColorBorderButton and
		/// objColorBgSelected. Each is a separate field, so changing one leaves the others as they
		/// are.
		/// </summary>
		public static Color objColorDralaVio = Color.FromHex("#B0306B");
		/// <summary>
		/// objColorBgSelectedLight and objColorFrameSelected use this same hex value.
		/// </summary>
		public static Color objColorDralaVioLight = Color.FromHex("#E63271");
		public static Color objColorDralaVioMedium = Color.FromHex("#B0306B");
		/// <summary>
		/// objColorSeparatorDark, objColorFgTitle, objColorFgHeader and objColorBgSelectedDark
		/// repeat this hex value.
		/// </summary>
		public static Color objColorDralaVioDark = Color.FromHex("#7C2B63");

		/* Discrete item display colours -------------------------------------------------------------------------------------------- */

		public static Color objColorGrid = Color.FromHex("#FFFFFF");
		/// <summary>
		/// Matches objColorLabelDisabled and objColorBorderButtonDisabled, so disabled grids,
		/// labels and borders share one shade unless they are changed separately.
		/// </summary>
		public static Color objColorGridDisabled = Color.FromHex("#ABA6A4");
		public static Color objColorQuestionPrimary = Color.FromHex("#B0306B");
		public static Color objColorQuestionSecondary = Color.FromHex("#6D6363");
		/// <summary>
		/// The main status foreground and the ordinary status foreground are two separate values.
		/// </summary>
		public static Color objColorFgStatusMain = Color.FromHex("#FF0000");
		public static Color objColorFgStatus = Color.FromHex("#E41B17");
		public static Color objColorBgStatus = Color.FromHex("#FDEEF4");
		/// <summary>
		/// The error foreground and background pair, with a third value for an error row that is
		/// selected.
		/// </summary>
		public static Color objColorFgError = Color.FromHex("#FFFFFF");
		public static Color objColorBgError = Color.FromHex("#F87217");
		/// <summary>
		/// objColorFgStatus, objColorSeparatorBright and objColorFail use the same hex text.
		/// </summary>
		public static Color objColorBgErrorSelected = Color.FromHex("#E41B17");
		public static Color objColorSeparator = Color.FromHex("#B0306B");
		public static Color objColorSeparatorAlt = Color.FromHex("#837E7C");
		public static Color objColorSeparatorDark = Color.FromHex("#7C2B63");
		public static Color objColorSeparatorBright = Color.FromHex("#E41B17");
		public static Color objColorFgTitle = Color.FromHex("#7C2B63");
		public static Color objColorFgHeader = Color.FromHex("#7C2B63");
		public static Color objColorBgHeader = Color.FromHex("#E5E4E2");
		public static Color objColorBgRowAlt = Color.FromHex("#F9F8F6");
		/// <summary>
		/// The list view header and the alternate list row share a value with
		/// objColorImageBackground and objColorSignatureBackground.
		/// </summary>
		public static Color objColorBgListViewHeader = Color.FromHex("#EFEEEC");
		public static Color objColorBgRowAltListView = Color.FromHex("#EFEEEC");
		/* etc -------------------------------------------------------------------------------------------------------- */

		public static Color objColorFgGeneral = Color.FromHex("#6D6363");
		/// <summary>
		/// Together with objColorFgGeneral, this is the default text and background pair for
		/// general content.
		/// </summary>
		public static Color objColorBgGeneral = Color.FromHex("#FFFFFF");

		/* Pages -------------------------------------------------------------------------------------------------- */

		public static Color objColorLabelEnabled = Color.FromHex("#6D6363");
		/// <summary>
		/// Pairs with objColorLabelEnabled for labels that are switched on and off.
		/// </summary>
		public static Color objColorLabelDisabled = Color.FromHex("#ABA6A4");

		/// <summary>
		/// These three set the border, text and fill of page buttons. objColorFgButton and
		/// objColorBgButton below hold the same text and fill values.
		/// </summary>
		public static Color objColorButtonBorder = Color.FromHex("#B0306B");
		public static Color objColorButtonText = Color.FromHex("#6D6363");
		public static Color objColorButtonBackground = Color.FromHex("#FFFFFF");

		/* Widgets -------------------------------------------------------------------------------------------------- */

		public static Color objColorUPRN = Color.FromHex("#B0306B");

		/// <summary>
		/// Pass, a lighter pass and fail are the result colours. PassLight repeats
		/// objColorChartreuse and objColorEntryHighlighted.
		/// </summary>
		public static Color objColorPass = Color.FromHex("#008000");
		public static Color objColorPassLight = Color.FromHex("#8AFB17");
		public static Color objColorFail = Color.FromHex("#E41B17");

		/// <summary>
		/// The neutral pair is for results that are neither pass nor fail.
		/// </summary>
		public static Color objColorNeutral = Color.FromHex("#F88017");
		public static Color objColorNeutralLight = Color.FromHex("#FDD017");

		public static Color objColorNotApplicable = Color.FromHex("#E5E4E2");

		public static Color objColorStatus = Color.FromHex("#800517");

		/// <summary>
		/// The border has three states: selected, normal and disabled.
		/// </summary>
		public static Color objColorBorderButtonSelected = Color.FromHex("#000000");
		public static Color objColorBorderButton = Color.FromHex("#B0306B");
		public static Color objColorBorderButtonDisabled = Color.FromHex("#ABA6A4");

		public static Color objColorFgButton = Color.FromHex("#6D6363");
		public static Color objColorBgButton = Color.FromHex("#FFFFFF");

		/// <summary>
		/// The selected foreground is paired with three background strengths for selected items.
		/// </summary>
		public static Color objColorFgSelected = Color.FromHex("#FFFFFF");
		public static Color objColorBgSelected = Color.FromHex("#B0306B");
		public static Color objColorBgSelectedLight = Color.FromHex("#E63271");
		public static Color objColorBgSelectedDark = Color.FromHex("#7C2B63");

		public static Color objColorImageBackground = Color.FromHex("#EFEEEC");
		public static Color objColorImageBackgroundLight = Color.FromHex("#F9F8F6");

		/// <summary>
		/// Frame shades. Dark repeats objColorGranite, objColorSeparatorAlt and objColorMask, and
		/// Light repeats objColorGraniteLight and objColorListViewGroup.
		/// </summary>
		public static Color objColorFrame = Color.FromHex("#BFBAB8");
		public static Color objColorFrameDark = Color.FromHex("#837E7C");
		public static Color objColorFrameLight = Color.FromHex("#D3CECC");
		public static Color objColorFrameSelected = Color.FromHex("#E63271");
		public static Color objColorFrameHighlighted = Color.FromHex("#41A317");

		public static Color objColorBackground = Color.FromHex("#FFFFFF");

		public static Color objColorWebLink = Color.FromHex("#1589FF");
		public static Color objColorEnergyLink = Color.FromHex("#B87333");

		/// <summary>
		/// Colours for list items, groups, mandatory entries, overlays and the signature area.
		/// </summary>
		public static Color objColorSelectedItem = Color.FromHex("#82CAFA");
		public static Color objColorListViewItem = Color.FromHex("#0020C2");
		public static Color objColorListViewGroup = Color.FromHex("#D3CECC");
		public static Color objColorListViewMandatory = Color.FromHex("#F87217");
		public static Color objColorOverlayDisabled = Color.FromHex("#2C3539");
		public static Color objColorOverlaySelected = Color.FromHex("#F87217");
		public static Color objColorSignatureBackground = Color.FromHex("#EFEEEC");
		public static Color objColorHelpTOC = Color.FromHex("#000000");

		public static Color objColorBgListView = Color.FromHex("#FFFFFF");
		public static Color objColorEntryHighlighted = Color.FromHex("#8AFB17");

		public static Color objColorMask = Color.FromHex("#837E7C");
		/// <summary>
		/// Input state marks: a new value, a modified value and a moved value each get their own
		/// colour.
		/// </summary>
		public static Color objColorInputNew = Color.FromHex("#BCE954");
		public static Color objColorInputModified = Color.FromHex("#8EEBEC");
		public static Color objColorInputMoved = Color.FromHex("#FDD017");

		/// <summary>
		/// The border, text and fill used to show a record.
		/// </summary>
		public static Color objColorRecordBorder = Color.FromHex("#000000");
		public static Color objColorRecordFg = Color.FromHex("#FFFFFF");
		public static Color objColorRecordBg = Color.FromHex("#FF0000");

		/* Fonts -------------------------------------------------------------------------------------------------------- */

		public static Font objFontMedium = Font.SystemFontOfSize(NamedSize.Medium);
		/// <summary>
		/// Each font is resolved once from a platform named size when the type is first used. Later
		/// changes to the system font size are not picked up unless the field is reassigned.
		/// </summary>
		public static Font objFontSmall = Font.SystemFontOfSize(NamedSize.Small);

		/* 'Shared' variables -------------------------------------------------------------------------------------------------------- */

		// Singletons
		private static DralaVio.Pages.MainPage objMainPage = null;

		// Hold any page

		private static Xamarin.Forms.Page objCurrentPage = null;

		/// <summary>
		/// Master and detail page slots used alongside objMainPage. Each holds one page at a time
		/// and stays null until code assigns it.
		/// </summary>
		private static DralaVio.Pages.Main_Master objMasterPage = null;

		private static DralaVio.Pages.Main_Detail objDetailPage = null;

		/// <summary>
		/// Each module page type gets its own slot, while objModulePage holds a page of any type.
		/// </summary>
		private static DralaVio.Pages.ModuleMPSPage objModulePage_MPS = null;
		private static DralaVio.Pages.ModulePropertyAttributePage objModulePage_PA = null;
		private static DralaVio.Pages.ModuleAsbestosPage objModulePage_ARA = null;
		private static DralaVio.Pages.ModuleAttachmentPage objModulePage_Photos = null;
		private static Xamarin.Forms.Page objModulePage = null;

		/// <summary>
		/// Each layout slot keeps one StackLayout. Assigning a new one releases the reference to
		/// the previous layout.
		/// </summary>
		private static Xamarin.Forms.StackLayout objCurrentStackLayout1 = null; // Python page browser
		private static Xamarin.Forms.StackLayout objCurrentStackLayout2 = null; // Local page browser
		private static Xamarin.Forms.StackLayout objCurrentStackLayout3 = null; // Attachment page browser
		private static Xamarin.Forms.StackLayout objCurrentStackLayout4 = null; // Media page browser
		private static Xamarin.Forms.StackLayout objCurrentStackLayout5 = null; // EPC page browser

		//Master page

		private static Xamarin.Forms.ListView objAddressList = null;
		/// <summary>
		/// Flag paired with objAddressList. It starts false and is shared with every reader.
		/// </summary>
		private static bool bAddressList_ItemToggled = false;

		private static Xamarin.Forms.ListView objPropertyGroupingsList = null;
		/// <summary>
		/// Flag paired with objPropertyGroupingsList. It starts false.
		/// </summary>
		private static bool bPropertyGroupingsList_ItemClicked = false;

		/// <summary>
		/// The selection names start as "" and the ids start at 0. This is the state before any
		/// group, location or property has been stored.
		/// </summary>
		private static string strSelectedGroupName = "";
		private static int intSelectedLocationId = 0;
		private static string strSelectedLocationName = "";
		private static int intSelectedPropertyLocationId = 0;
		private static int intSelectedPropertyId = 0;

		/// <summary>
		/// Stays null until an address is selected, so readers must check for null before using it.
		/// </summary>
		private static Address objSelectedAddress = null;

		/// <summary>
		/// The attachment id starts at 0.
		/// </summary>
		private static int intSelectedAttachmentId = 0;
		/// <summary>
		/// This name starts as null, unlike the group and location names, which start as "". A
		/// check for empty text alone does not catch the unset case.
		/// </summary>
		private static string strSelectedFileName = null;

		// Module

		private static RdSAP_994 objModule_RdSAP_994 = null;

		// MPS

		private static PropertyAttributePageMode intPAMode = PropertyAttributePageMode.AppendUpdateDeleteAttributes;
		/// <summary>
		/// The default survey type text, kept until code replaces it.
		/// </summary>
		private static string strMPSSurveyType = "EEM Pre-design survey";

		// Detail

		private static ModuleType intSelectedModuleType = ModuleType.None;

		/// <summary>
		/// Starts as an empty filter string.
		/// </summary>
		private static string strPAFilter = "";

		/* Conditional -------------------------------------------------------------------------------------------------------- */

		private static string strSelectedFieldName = "(NOT SELECTED)";
		/// <summary>
		/// lblSelectedField and lblPreviousField hold the current and the prior label. Both start
		/// null, while strSelectedFieldName starts with the placeholder text "(NOT SELECTED)".
		/// </summary>
		private static LabelEx lblSelectedField = null;
		private static LabelEx lblPreviousField = null;

		/* SAP declarations -------------------------------------------------------------------------------------------------- */

		private static EnergyPage objEnergyPage = null;
		/// <summary>
		/// Each energy detail page class has one static slot. At most one instance of each is held
		/// at a time, and each slot starts null.
		/// </summary>
		private static Energy_Master objEnergyMasterPage = null;
		private static Energy_Detail_AddressDetails objEnergyDetailPage_AddressDetails = null;
		private static Energy_Detail_SurveyDetails objEnergyDetailPage_SurveyDetails = null;
		private static Energy_Detail_Classification objEnergyDetailPage_Classification = null;
		private static Energy_Detail_GeneralDetails objEnergyDetailPage_GeneralDetails = null;
		private static Energy_Detail_FlatsAndMaisonettes objEnergyDetailPage_FlatsAndMaisonettes = null;
		private static Energy_Detail_Walls objEnergyDetailPage_Walls = null;
		private static Energy_Detail_Dimensions objEnergyDetailPage_Dimensions = null;
		private static Energy_Detail_Windows objEnergyDetailPage_Windows = null;
		private static Energy_Detail_Doors objEnergyDetailPage_Doors = null;
		private static Energy_Detail_Floors objEnergyDetailPage_Floors = null;
		private static Energy_Detail_Roofs objEnergyDetailPage_Roofs = null;
		private static Energy_Detail_RoomsInRoof objEnergyDetailPage_RoomsInRoof = null;
		private static Energy_Detail_Conservatory objEnergyDetailPage_Conservatory = null;
		private static Energy_Detail_MainHeating objEnergyDetailPage_MainHeating = null;
		private static Energy_Detail_CommunityHeating objEnergyDetailPage_CommunityHeating = null;
		private static Energy_Detail_CommunityHeatNetwork objEnergyDetailPage_CommunityHeatNetwork = null;
		private static Energy_Detail_SecondaryHeating objEnergyDetailPage_SecondaryHeating = null;
		private static Energy_Detail_WaterHeating objEnergyDetailPage_WaterHeating = null;
		private static Energy_Detail_EnergySaving objEnergyDetailPage_EnergySaving = null;
		private static Energy_Detail_SpecialFeatures objEnergyDetailPage_SpecialFeatures = null;
		private static Energy_Detail_Addenda objEnergyDetailPage_Addenda = null;
		private static Energy_Detail_CavityWalls objEnergyDetailPage_CavityWalls = null;
		private static Energy_Detail_Notes objEnergyDetailPage_Notes = null;
		private static Energy_Detail_Photographs objEnergyDetailPage_Photographs = null;
		private static Energy_Detail_PhotographsSummary objEnergyDetailPage_PhotographsSummary = null;
		private static Energy_Detail_DataSummary objEnergyDetailPage_DataSummary = null;
		private static Energy_Detail_Lodgement objEnergyDetailPage_Lodgement = null;
		private static Energy_Detail_ChangePresets objEnergyDetailPage_ChangePresets = null;
		private static Energy_Detail_PhotographViewer objEnergyDetailPage_PhotographViewer = null;
		private static Energy_Detail_FindEPC objEnergyDetailPage_FindEPC = null;

		/// <summary>
		/// A separate set of slots for the OA detail pages. They are independent of the energy
		/// detail slots above.
		/// </summary>
		private static EnergyOA_Detail_SurveyDetails objEnergyOADetailPage_SurveyDetails = null;
		private static EnergyOA_Detail_Occupants objEnergyOADetailPage_Occupants = null;
		private static EnergyOA_Detail_HeatingSystems objEnergyOADetailPage_HeatingSystems = null;
		private static EnergyOA_Detail_ProportionOfHeat objEnergyOADetailPage_ProportionOfHeat = null;
		private static EnergyOA_Detail_HeatingPatterns objEnergyOADetailPage_HeatingPatterns = null;
		private static EnergyOA_Detail_Appliances objEnergyOADetailPage_Appliances = null;
		private static EnergyOA_Detail_FuelBill objEnergyOADetailPage_FuelBill = null;

		/// <summary>
		/// These compass label and button references stay null until a page assigns them.
		/// </summary>
		private static Xamarin.Forms.Label _lblCompassDegrees = null;
		private static ButtonEx _btnCompassOrientation = null;
		private static Xamarin.Forms.Label _lblCompassIndicatorLeft = null;
		private static Xamarin.Forms.Label _lblCompassIndicatorUp = null;
		private static Xamarin.Forms.Label _lblCompassIndicatorRight = null;
		private static Xamarin.Forms.Label _lblCompassIndicatorDown = null;
		/// <summary>
		/// The reading starts at -1 and the orientation text starts as "Unknown". Both are static,
		/// so the last values persist across pages.
		/// </summary>
		private static double _dblCompassDegrees = -1;
		private static string _strCompassOrientation = "Unknown";

		/* URLs -------------------------------------------------------------------------------------------------------- */

		private static NetworkConnection intNetworkConnection = NetworkConnection.Success;

		/// <summary>
		/// The link strings are static and not readonly, so they can be changed while the app runs.
		/// The four entries after this one each add a path to this same base address.
		/// </summary>
		private static string strURL_QuanoVio = "http://software-vendor.example";
		private static string strURL_QuanoVio_Registration = "http://software-vendor.example/whqs";
		private static string strURL_QuanoVio_Housing = "http://software-vendor.example/housing.aspx";
		private static string strURL_QuanoVio_Energy = "http://software-vendor.example/energy.aspx";
		private static string strURL_QuanoVio_Education = "http://software-vendor.example/education.aspx";

		// Housing Microsite URLs
		private static string strURL_WHQS = "http://gov.wales/statistics-and-research/welsh-housing-quality-standard/?lang=en";

		/// <summary>
		/// Reference links for the energy assessment work. The two entries after the support page
		/// add a page path and query to the same host.
		/// </summary>
		private static string strURL_BRE_SAP2012 = "https://www.bre.co.uk/sap2012";
		private static string strURL_BuidlingEnergyPerformanceAssessment_Support = "http://www.ncm-pcdb.org.uk/sap/";
		private static string strURL_BuidlingEnergyPerformanceAssessment_Support_PCDB = "http://www.ncm-pcdb.org.uk/sap/searchpod.jsp?id=17";
		private static string strURL_BuidlingEnergyPerformanceAssessment_Support_AppendixQ = "http://www.ncm-pcdb.org.uk/sap/page.jsp?id=18";

		/// <summary>
		/// A link kept on its own for window ratings.
		/// </summary>
		private static string strURL_BFRC = "http://www.bfrc.org";

		/// <summary>
		/// One online U-value calculator, plus an online calculator and its two mobile app store
		/// listings.
		/// </summary>
		private static string strURL_UValueCalc_BRE = "http://projects.bre.co.uk/uvalues";
		private static string strURL_UValueCalc_KingspanOnline = "https://www.uvalue-calculator.co.uk/calculator";
		private static string strURL_UValueCalc_KingspanAndroid = "https://play.google.com/store/apps/details?id=com.kingspan.uvalue.calculator&hl=en_GB";
		private static string strURL_UValueCalc_KingspanApple = "https://apps.apple.com/gb/app/kingspan-u-value-calculator/id1080712807?mt=8&ign-mpt=uo%3D4";

		/// <summary>
		/// Register links for two regions: a home page, lookup by reference number, lookup by
		/// address and an FAQ. Only the England set has a lodgement statistics page.
		/// </summary>
		private static string strURL_EnglandEPCRegister_Home = "https://www.gov.uk/get-new-energy-certificate";
		private static string strURL_EnglandEPCRegister_RetrieveEPC_RRN = "https://find-energy-certificate.service.gov.uk/find-a-certificate/search-by-reference-number";
		private static string strURL_EnglandEPCRegister_RetrieveEPC_Address = "https://find-energy-certificate.service.gov.uk/find-a-certificate/search-by-postcode?lang=en&property_type=domestic";
		private static string strURL_EnglandEPCRegister_LodgementStats = "https://www.epcregister.com/lodgementStats.html";
		private static string strURL_EnglandEPCRegister_FAQ = "https://www.epcregister.com/faq.html";
		private static string strURL_ScotlandEPCRegister_Home = "https://www.scottishepcregister.org.uk";
		private static string strURL_ScotlandEPCRegister_RetrieveEPC_RRN = "https://www.scottishepcregister.org.uk/CustomerFacingPortal/RRNSearch";
		private static string strURL_ScotlandEPCRegister_RetrieveEPC_Address = "https://www.scottishepcregister.org.uk/CustomerFacingPortal/EPCPostcodeSearch";
		private static string strURL_ScotlandEPCRegister_FAQ = "https://www.energysavingtrust.org.uk/sites/default/files/reports/EPC%20Register%20FAQs%202016-09-27.pdf";
	}

	/// <summary>
	/// Declared outside UserInterface. Undefined is the first member, so it is 0 and is the value
	/// of an unassigned DeviceOrientations.
	/// </summary>
	public enum DeviceOrientations
	{
		Undefined,
		Landscape,
		Portrait
	}
}
