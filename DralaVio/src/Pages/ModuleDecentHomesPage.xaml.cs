using dic = System.Collections.Generic;
using sys = System;
using fo = Xamarin.Forms;
using ui = DralaVio.Common;
using acc = DralaVio.Access;
using xl = Xamarin.Forms.Xaml;
using ln = Plugin.ExternalMaps;
using po = Rg.Plugins.Popup;

namespace DralaVio.Pages
{
	/// <summary>
	/// Used to enter data on the DECENT HOMES MODULE.
	/// </summary>
	public partial class ModuleDecentHomesPage : fo.ContentPage
	{
		#region Constants

		/// <summary>
		/// Defines the name of the class or form where the code appears. Required for error handling.
		/// </summary>
		public const string strClassName = "ModuleDecentHomesPage.xaml.cs";

		/// <summary>
		/// Defines the Padding on the Left.
		/// </summary>
		private const int intPaddingLeft = 10;

		/// <summary>
		/// Defines the Padding on the Right.
		/// </summary>
		private const int intPaddingRight = 10;

		/// <summary>
		/// Defines the Padding on the Top.
		/// </summary>
		private const int intPaddingTop = 0;

		/// <summary>
		/// Defines the Padding on the Bottom.
		/// </summary>
		private const int intPaddingBottom = 0;

		/// <summary>
		/// Defines the ColumnSpacing of the NAV Grids on Android.
		/// </summary>
		private const int intColSpacingNavAndroid = 3;

		/// <summary>
		/// Defines the RowSpacing of the NAV Grids on Android.
		/// </summary>
		private const int intRowSpacingNavAndroid = 2;

		/// <summary>
		/// Defines the ColumnSpacing of the NAV Grids on iOS.
		/// </summary>
		private const int intColSpacingNavIOS = 2;

		/// <summary>
		/// Defines the RowSpacing of the NAV Grids on iOS.
		/// </summary>
		private const int intRowSpacingNavIOS = 2;

		/// <summary>
		/// Defines the ColumnSpacing of the Body Grids on Android.
		/// </summary>
		private const int intColSpacingAndroid = 3;

		/// <summary>
		/// Defines the RowSpacing of the Body Grids on Android.
		/// </summary>
		private const int intRowSpacingAndroid = 6;

		/// <summary>
		/// Defines the ColumnSpacing of the Body Grids on iOS.
		/// </summary>
		private const int intColSpacingIOS = 2;

		/// <summary>
		/// Defines the RowSpacing of the Body Grids on iOS.
		/// </summary>
		private const int intRowSpacingIOS = 6;

		/// <summary>
		/// Defines the BorderRadius of the NAV Buttons.
		/// </summary>
		private const int intButtonNavBorderRadius = 8;

		/// <summary>
		/// Defines the BorderWidth of the NAV Buttons.
		/// </summary>
		private const int intButtonNavBorderWidth = 2;

		/// <summary>
		/// Defines the BorderRadius of the Buttons.
		/// </summary>
		private const int intButtonBorderRadius = 6;

		/// <summary>
		/// Defines the BorderWidth of the Buttons.
		/// </summary>
		private const int intButtonBorderWidth = 1;

		/// <summary>
		/// Defines the width of each column which will be divided by 2 to get the width of each side.
		/// </summary>
		private const int intWidthDivider = 2;

		/// <summary>
		/// Defines the width of a thin vertical separator line.
		/// </summary>
		private const int intWidthSeparator = 1;

		/// <summary>
		/// Defines the Width of the NAV buttons.
		/// </summary>
		private const int intWidthNav = 90;

		/// <summary>
		/// Defines the Width of the PREVIOUS button.
		/// </summary>
		private const int intWidthPrevious = 130;

		/// <summary>
		/// Defines the Width of the NEXT button.
		/// </summary>
		private const int intWidthNext = 130;

		/// <summary>
		/// Defines the Width of the CALCULATE button.
		/// </summary>
		private const int intWidthCalculate = 130;

		/// <summary>
		/// Defines the Width of the SAVE button.
		/// </summary>
		private const int intWidthSave = 100;

		/// <summary>
		/// Defines the Width of the INSERT button.
		/// </summary>
		private const int intWidthInsert = 100;

		/// <summary>
		/// Defines the Width of the COL2 buttons.
		/// </summary>
		private const int intWidthCol2 = 300;

		/// <summary>
		/// Defines the Height of a spacer line.
		/// </summary>
		private const int intHeightSpacer = 10;

		/// <summary>
		/// Defines the Height of a Header.
		/// </summary>
		private const int intHeightHeader = 54;

		/// <summary>
		/// Defines the Height of Header 1 for iOS.
		/// </summary>
		private const int intHeightHeader1_IOS = 40;

		/// <summary>
		/// Defines the Height of Header 2 for iOS.
		/// </summary>
		private const int intHeightHeader2_IOS = 60;

		/// <summary>
		/// Defines the Height of a Text.
		/// </summary>
		private const int intHeightText = 26;

		/// <summary>
		/// Defines the Height of a Question in the Header.
		/// </summary>
		private const double dblQuestionHeight = 24;

		/// <summary>
		/// Defines the Height of a Question in the Header for iOS.
		/// </summary>
		private const double dblQuestionHeightIOS = 20;

		/// <summary>
		/// Hazard column in the HHSRS grid.
		/// </summary>
		private const int intWidthHHSRSHazard = 275;

		/// <summary>
		/// Risk column in the HHSRS grid.
		/// </summary>
		private const int intWidthHHSRSRisk = 175;

		/// <summary>
		/// Score column in the HHSRS grid.
		/// </summary>
		private const int intWidthHHSRSScore = 60;

		/// <summary>
		/// RiskCategory column in the HHSRS grid.
		/// </summary>
		private const int intWidthHHSRSRiskCategory = 150;

		/// <summary>
		/// RiskAll column in the HHSRS grid.
		/// </summary>
		private const int intWidthHHSRSRiskAll = 150;

		/// <summary>
		/// Component column in the DH2 grids.
		/// </summary>
		private const int intWidthDH2Component = 175;

		/// <summary>
		/// Age column in the DH2 grids.
		/// </summary>
		private const int intWidthDH2Age = 175;

		/// <summary>
		/// Poor column in the DH2 grids.
		/// </summary>
		private const int intWidthDH2Poor = 85;

		/// <summary>
		/// Works column in the DH2 grids.
		/// </summary>
		private const int intWidthDH2Works = 140;

		/// <summary>
		/// Cost column in the DH2 grids.
		/// </summary>
		private const int intWidthDH2Cost = 75;

		/// <summary>
		/// Component column in the DH3 grid.
		/// </summary>
		private const int intWidthDH3Component = 225;

		/// <summary>
		/// Compliant column in the DH3 grid.
		/// </summary>
		private const int intWidthDH3Compliant = 50;

		/// <summary>
		/// Works column in the DH3 grid.
		/// </summary>
		private const int intWidthDH3Works = 175;

		/// <summary>
		/// Cost column in the DH3 grid.
		/// </summary>
		private const int intWidthDH3Cost = 75;

		/// <summary>
		/// CompliantAll column in the DH3 grid.
		/// </summary>
		private const int intWidthDH3CompliantAll = 150;

		/// <summary>
		/// Component column in the DH4 grid.
		/// </summary>
		private const int intWidthDH4Component = 185;

		/// <summary>
		/// Type column in the DH4 grid.
		/// </summary>
		private const int intWidthDH4Type = 325;

		/// <summary>
		/// Works column in the DH4 grid.
		/// </summary>
		private const int intWidthDH4Works = 140;

		/// <summary>
		/// Cost column in the DH4 grid.
		/// </summary>
		private const int intWidthDH4Cost = 75;

		/// <summary>
		/// Common column position taking it left, start and design column.
		/// </summary>
		private const int intCol1 = 0;

		/// <summary>
		/// Common column position taking it left after the left column.
		/// </summary>
		private const int intCol2 = 1;

		/// <summary>
		/// Common column position taking it right before the right column.
		/// </summary>
		private const int intCol3 = 2;

		/// <summary>
		/// Common column position taking it right before the right column.
		/// </summary>
		private const int intCol4 = 3;

		/// <summary>
		/// Common column position taking it finish, right and build column.
		/// </summary>
		private const int intCol5 = 4;

		/// <summary>
		/// Common column position taking it right before the right column.
		/// </summary>
		private const int intCol6 = 5;

		/// <summary>
		/// Common column position taking it right before the right column.
		/// </summary>
		private const int intCol7 = 6;

		/// <summary>
		/// Common column position taking it right before the right column.
		/// </summary>
		private const int intCol8 = 7;

		/// <summary>
		/// Common column position taking it right before the right column.
		/// </summary>
		private const int intCol9 = 8;

		/// <summary>
		/// Common column position of the first column.
		/// </summary>
		private const int intFirstCol = intCol1;

		/// <summary>
		/// Common column position of the last column.
		/// </summary>
		private const int intLastCol = intCol5;

		/// <summary>
		/// Hazard column in the HHSRS grid.
		/// </summary>
		private const int intColHHSRSHazard = 0;

		/// <summary>
		/// Risk column in the HHSRS grid.
		/// </summary>
		private const int intColHHSRSRisk = 1;

		/// <summary>
		/// Score column in the HHSRS grid.
		/// </summary>
		private const int intColHHSRSScore = 2;

		/// <summary>
		/// RiskCategory column in the HHSRS grid.
		/// </summary>
		private const int intColHHSRSRiskCategory = 3;

		/// <summary>
		/// RiskAll column in the HHSRS grid.
		/// </summary>
		private const int intColHHSRSRiskAll = 4;

		/// <summary>
		/// Component column in the DH2 grids.
		/// </summary>
		private const int intColDH2Component = 0;

		/// <summary>
		/// Age column in the DH2 grids.
		/// </summary>
		private const int intColDH2Age = 1;

		/// <summary>
		/// Poor column in the DH2 grids.
		/// </summary>
		private const int intColDH2Poor = 2;

		/// <summary>
		/// Works column in the DH2 grids.
		/// </summary>
		private const int intColDH2Works = 3;

		/// <summary>
		/// Cost column in the DH2 grids.
		/// </summary>
		private const int intColDH2Cost = 4;

		/// <summary>
		/// Component column in the DH3 grid.
		/// </summary>
		private const int intColDH3Component = 0;

		/// <summary>
		/// Compliant column in the DH3 grid.
		/// </summary>
		private const int intColDH3Compliant = 1;

		/// <summary>
		/// Works column in the DH3 grid.
		/// </summary>
		private const int intColDH3Works = 2;

		/// <summary>
		/// Cost column in the DH3 grid.
		/// </summary>
		private const int intColDH3Cost = 3;

		/// <summary>
		/// CompliantAll column in the DH3 grid.
		/// </summary>
		private const int intColDH3CompliantAll = 4;

		/// <summary>
		/// Component column in the DH4 grid.
		/// </summary>
		private const int intColDH4Component = 0;

		/// <summary>
		/// Type column in the DH4 grid.
		/// </summary>
		private const int intColDH4Type = 1;

		/// <summary>
		/// Works column in the DH4 grid.
		/// </summary>
		private const int intColDH4Works = 2;

		/// <summary>
		/// Cost column in the DH4 grid.
		/// </summary>
		private const int intColDH4Cost = 3;

		/// <summary>
		/// Defines the pipe character used as a vertical separator.
		/// </summary>
		private const string strVerticalSeparator = "|";

		/// <summary>
		/// Defines the Column header for Column 1 (Hazard) in the HHSRS grid.
		/// </summary>
		private const string strColHeaderHHSRSHazard = "Hazard Type";

		/// <summary>
		/// Defines the Column header for Column 2 (Risk) in the HHSRS grid.
		/// </summary>
		private const string strColHeaderHHSRSRisk = "Risk (Indicative)";

		/// <summary>
		/// Defines the Column header for Column 3 (Score) in the HHSRS grid.
		/// </summary>
		private const string strColHeaderHHSRSScore = "Score";

		/// <summary>
		/// Defines the Column header for Column 1 (Component) in the DH2 grids.
		/// </summary>
		private const string strColHeaderDH2Component = "Component Name";

		/// <summary>
		/// Defines the Column header for Column 2 (Age) in the DH2 grids.
		/// </summary>
		private const string strColHeaderDH2Age = "Age (Years)";

		/// <summary>
		/// Defines the Column header for Column 3 (Poor) in the DH2 grids.
		/// </summary>
		private const string strColHeaderDH2Poor = "Poor Cond.";

		/// <summary>
		/// Defines the Column header for Column 4 (Works) in the DH2 grids.
		/// </summary>
		private const string strColHeaderDH2Works = "Works";

		/// <summary>
		/// Defines the Column header for Column 5 (Cost) in the DH2 grids.
		/// </summary>
		private const string strColHeaderDH2Cost = "Cost";

		/// <summary>
		/// Defines the Column header for Column 1 (Component) in the DH3 grid.
		/// </summary>
		private const string strColHeaderDH3Component = "Facility Name";

		/// <summary>
		/// Defines the Column header for Column 2 (Compliant) in the DH3 grid.
		/// </summary>
		private const string strColHeaderDH3Compliant = "(N/Y)?";

		/// <summary>
		/// Defines the Column header for Column 3 (Works) in the DH3 grid.
		/// </summary>
		private const string strColHeaderDH3Works = "Works";

		/// <summary>
		/// Defines the Column header for Column 4 (Cost) in the DH3 grid.
		/// </summary>
		private const string strColHeaderDH3Cost = "Cost";

		/// <summary>
		/// Defines the Column header for Column 1 (Component) in the DH4 grid.
		/// </summary>
		private const string strColHeaderDH4Component = "Component Name";

		/// <summary>
		/// Defines the Column header for Column 2 (Type) in the DH4 grid.
		/// </summary>
		private const string strColHeaderDH4Type = "Component Type";

		/// <summary>
		/// Defines the Column header for Column 3 (Works) in the DH4 grid.
		/// </summary>
		private const string strColHeaderDH4Works = "Works";

		/// <summary>
		/// Defines the Column header for Column 4 (Cost) in the DH4 grid.
		/// </summary>
		private const string strColHeaderDH4Cost = "Cost";

		/// <summary>
		/// Defines the Column header for Column 5 (Cost) in the DH2-DH4 grids.
		/// </summary>
		private const string strColHeaderCost = "Cost";

		/// <summary>
		/// Defines the Status message for an Error.
		/// </summary>
		private const string strStatus_Invalid = "IMPORTANT : You MUST Fully Answer ALL the Highlighted Questions Before Proceeeding.";

		/// <summary>
		/// Defines the Status message for an Error.
		/// </summary>
		private const string strStatus_HHSRSComments_Invalid = "IMPORTANT : You MUST Provide HHSRS Comments for ALL the SEVERE RISKS Before Proceeeding.";

		#endregion Constants

		#region Private Properties

		/// <summary>
		/// Colour fields for the page. None of them has an initializer, so each holds the default
		/// value of fo.Color until code assigns it. Assign them before building any control that
		/// reads them.
		/// </summary>
		private fo.Color objColorDralaVio;

		/// <summary>
		/// Colour of a question's main text.
		/// </summary>
		private fo.Color objColorQuestionPrimary;

		/// <summary>
		/// Colour of a question's secondary text.
		/// </summary>
		private fo.Color objColorQuestionSecondary;

		/// <summary>
		/// Text colour of the status message shown in the status frame.
		/// </summary>
		private fo.Color objColorFgStatus;

		/// <summary>
		/// Background colour of the status frame behind lblStatus.
		/// </summary>
		private fo.Color objColorBgStatus;

		/// <summary>
		/// Colour of control borders.
		/// </summary>
		private fo.Color objColorBorder;

		/// <summary>
		/// Text colour of an option or button that is not selected.
		/// </summary>
		private fo.Color objColorFgUnselected;

		/// <summary>
		/// Background colour of an option or button that is not selected.
		/// </summary>
		private fo.Color objColorBgUnselected;

		/// <summary>
		/// Text colour of an option or button that is selected.
		/// </summary>
		private fo.Color objColorFgSelected;

		/// <summary>
		/// Background colour of an option or button that is selected.
		/// </summary>
		private fo.Color objColorBgSelected;

		/// <summary>
		/// Colour that marks a passing result, such as a compliant section.
		/// </summary>
		private fo.Color objColorPass;

		/// <summary>
		/// Colour that marks a failing result, such as a non-compliant section.
		/// </summary>
		private fo.Color objColorFail;

		/// <summary>
		/// Text colour of titles.
		/// </summary>
		private fo.Color objColorFgTitle;

		/// <summary>
		/// Text colour of header rows.
		/// </summary>
		private fo.Color objColorFgHeader;

		/// <summary>
		/// Background colour of header rows.
		/// </summary>
		private fo.Color objColorBgHeader;

		/// <summary>
		/// Colour of grid backgrounds and lines.
		/// </summary>
		private fo.Color objColorGrid;

		/// <summary>
		/// Text colour of help content.
		/// </summary>
		private fo.Color objColorFgHelp;

		/// <summary>
		/// Background colour of help content.
		/// </summary>
		private fo.Color objColorBgHelp;

		/// <summary>
		/// Background colour of alternate rows in the grids.
		/// </summary>
		private fo.Color objColorBgRowAlt;

		/// <summary>
		/// Border colour of buttons.
		/// </summary>
		private fo.Color objColorBorderButton;

		/// <summary>
		/// Text colour of buttons.
		/// </summary>
		private fo.Color objColorFgButton;

		/// <summary>
		/// Background colour of buttons.
		/// </summary>
		private fo.Color objColorBgButton;

		/// <summary>
		/// Text colour for general content.
		/// </summary>
		private fo.Color objColorFgGeneral;

		/// <summary>
		/// Background colour for general content.
		/// </summary>
		private fo.Color objColorBgGeneral;

		/// <summary>
		/// Colour of separator lines.
		/// </summary>
		private fo.Color objColorSeparator;

		/// <summary>
		/// Other colour for separator lines.
		/// </summary>
		private fo.Color objColorSeparatorAlt;

		/// <summary>
		/// Text colour of a label whose control is enabled.
		/// </summary>
		private fo.Color objColorLabelEnabled;

		/// <summary>
		/// Text colour of a label whose control is disabled.
		/// </summary>
		private fo.Color objColorLabelDisabled;

		/// <summary>
		/// This one and the next two are strings, not fo.Color values. They are held as text, so
		/// whatever uses them has to accept the colour in that form.
		/// </summary>
		private string strColorProgress;

		/// <summary>
		/// Track colour for the progress display, held as a string like strColorProgress.
		/// </summary>
		private string strColorTrack;

		/// <summary>
		/// Border colour for pickers, held as a string.
		/// </summary>
		private string strColorPickerBorder;

		#endregion Private Properties

		#region Class Variables

		/// <summary>
		/// Module Object containing not only data but also messages from the module.
		/// </summary>
		private Core.Modules.DecentHomes objModule;

		/// <summary>
		/// Keeps track of the Decent Homes Type.
		/// </summary>
		private Core.Modules.ModuleDecentHomesEnum intDecentHomesType;

		/// <summary>
		/// Entity objects for HHSRS data.
		/// </summary>
		private acc.Entities.EntityHHSRS objEntityHHSRS;

		/// <summary>
		/// Entity object for Decent Homes data.
		/// </summary>
		private acc.Entities.EntityDecentHomes objEntityDH;

		/// <summary>
		/// Entity object for the linked item.
		/// </summary>
		private acc.Entities.EntityWHQS_LinkedItem objLinkedItem;

		/// <summary>
		/// Keeps track of the initialized data so that other events are not fired including Status Changed, etc.
		/// </summary>
		private bool bInitialized;

		/// <summary>
		/// Keeps track of the data page type we are currently rendering.
		/// </summary>
		private Core.Modules.DecentHomes.PartIndex intPartIndex;

		/// <summary>
		/// Keeps track of the Row as we build the content grid.
		/// </summary>
		private int intRow;

		#endregion Class Variables

		#region Grid Declarations

		/// <summary>
		/// Defines the Main Stack Layout in the Page.
		/// </summary>
		private fo.StackLayout objStackLayoutMain;

		/// <summary>
		/// Defines the Scroll view that will display the Content.
		/// </summary>
		private fo.ScrollView objScrollViewContent;

		/// <summary>
		/// Defines the Stack to contain the form Content.
		/// </summary>
		private fo.StackLayout objStackLayoutContent;

		/// <summary>
		/// Defines the Settings Toolbar Item.
		/// </summary>
		private fo.ToolbarItem objSettings;

		/// <summary>
		/// Defines the Glossary Toolbar Item.
		/// </summary>
		private fo.ToolbarItem objShowGlossary;

		/// <summary>
		/// Defines the Help Toolbar Item.
		/// </summary>
		private fo.ToolbarItem objShowHelp;

		/// <summary>
		/// Defines the Blue Navigation Button which take us to the Start of the form.
		/// </summary>
        private ui.ButtonEx btnNavStart;

		/// <summary>
		/// Defines the Red Navigation Button which take us to Page 1 of the form.
		/// </summary>
        private ui.ButtonEx btnNav1;

		/// <summary>
		/// Defines the Red Navigation Button which take us to Page 2 of the form.
		/// </summary>
        private ui.ButtonEx btnNav2;

        /// <summary>
        /// Defines the Red Navigation Button which take us to Page 3 of the form.
        /// </summary>
        private ui.ButtonEx btnNav3;

        /// <summary>
        /// Defines the Red Navigation Button which take us to Page 4 of the form.
        /// </summary>
        private ui.ButtonEx btnNav4;

        /// <summary>
        /// Defines the Blue Navigation Button which take us to the End of the form.
        /// </summary>
        private ui.ButtonEx btnNavEnd;

		/// <summary>
		/// Defines the Navigation Grid.
		/// </summary>
		private fo.Grid objGridNav;

		/// <summary>
		/// Defines the Status Grid.
		/// </summary>
		private fo.Grid objGridStatus;

		/// <summary>
		/// Defines the Start Grid.
		/// </summary>
		private fo.Grid objGridStart;

		/// <summary>
		/// Defines the PAGE 1 Grid.
		/// </summary>
		private fo.Grid objGrid1;

		/// <summary>
		/// Defines the PAGE 2 Grid.
		/// </summary>
		private fo.Grid objGrid2;

		/// <summary>
		/// Defines the PAGE 3 Grid.
		/// </summary>
		private fo.Grid objGrid3;

		/// <summary>
		/// Defines the PAGE 4 Grid.
		/// </summary>
		private fo.Grid objGrid4;

		/// <summary>
		/// Defines the End Grid.
		/// </summary>
		private fo.Grid objGridEnd;

		/// <summary>
		/// Defines the Buttons Footer Grid.
		/// </summary>
		private fo.Grid objGridFooter;

		/// <summary>
		/// Defines the Status Frame.
		/// </summary>
		private fo.Frame objFrameStatus;

		/// <summary>
		/// Defines the Label that will be displayed in the Status Frame.
		/// </summary>
		private fo.Label lblStatus;

		#endregion Grid Declarations

		#region Start Declarations

		/// <summary>
		/// Defines the Header 1 Label.
		/// </summary>
		private fo.Label lblHeaderStart;

		/// <summary>
		/// Defines the Question Label.
		/// </summary>
		private fo.Label lblDwellingType;

		/// <summary>
		/// Dwelling Type.
		/// </summary>
        private ui.ButtonEx btnDwellingType;

		/// <summary>
		/// Defines the Question Label.
		/// </summary>
		private fo.Label lblSurveyDate;

		/// <summary>
		/// Defines the Date of the HHSRS Report
		/// </summary>
        private ui.DatePickerEx dpSurveyDate;

		/// <summary>
		/// SurveyDate Acknowledgement.
		/// </summary>
        private ui.ButtonEx btnSurveyDate;

		#endregion Start Declarations

		#region Page 1 Declarations

		/// <summary>
		/// Defines the Header 1 Label.
		/// </summary>
		private fo.Label lblHeader1;

		/// <summary>
		/// Defines the Header Hazard Label.
		/// </summary>
		private fo.Label lblHeader1Hazard;

		/// <summary>
		/// Defines the Header Risk Label.
		/// </summary>
		private fo.Label lblHeader1Risk;

		/// <summary>
		/// Defines the Header Score Label.
		/// </summary>
		private fo.Label lblHeader1Score;

		/// <summary>
		/// Defines the Header NotUsed4 Label.
		/// </summary>
		private fo.Label lblHeader1NotUsed4;

		/// <summary>
		/// Defines the Header NotUsed5 Label.
		/// </summary>
		private fo.Label lblHeader1NotUsed5;

		/// <summary>
		/// Defines the Group A Header 1 Label.
		/// </summary>
		private fo.Label lblHeader1A;

		/// <summary>
		/// Defines the Group A Header 1 Label.
		/// </summary>
		private ui.LabelEx lblHeader1A1;

		/// <summary>
		/// Defines the Hazard_1 Label.
		/// </summary>
		private fo.Label lblHazardA_1;

		/// <summary>
		/// Risk_1 Button.
		/// </summary>
        private ui.ButtonEx btnRiskA_1;

		/// <summary>
		/// Score_1 Label.
		/// </summary>
		private fo.Label lblScoreA_1;

		/// <summary>
		/// RiskCategory_1 Button.
		/// </summary>
        private ui.ButtonEx btnRiskCategoryA_1;

		/// <summary>
		/// Risk_All Button.
		/// </summary>
        private ui.ButtonEx btnRiskAll;

		/// <summary>
		/// Defines the Hazard_2 Label.
		/// </summary>
		private fo.Label lblHazardA_2;

		/// <summary>
		/// Risk_2 Button.
		/// </summary>
        private ui.ButtonEx btnRiskA_2;

		/// <summary>
		/// Score_2 Label.
		/// </summary>
		private fo.Label lblScoreA_2;

		/// <summary>
		/// Defines the Hazard_3 Label.
		/// </summary>
		private fo.Label lblHazardA_3;

		/// <summary>
		/// Risk_3 Button.
		/// </summary>
        private ui.ButtonEx btnRiskA_3;

		/// <summary>
		/// Score_3 Label.
		/// </summary>
		private fo.Label lblScoreA_3;

		/// <summary>
		/// Defines the Group A2 Header 1 Label.
		/// </summary>
        private ui.LabelEx lblHeader1A2;

		/// <summary>
		/// Defines the Hazard_4 Label.
		/// </summary>
		private fo.Label lblHazardA_4;

		/// <summary>
		/// Risk_4 Button.
		/// </summary>
		private ui.ButtonEx btnRiskA_4;

		/// <summary>
		/// Score_4 Label.
		/// </summary>
		private fo.Label lblScoreA_4;

		/// <summary>
		/// RiskCategory_4 Button.
		/// </summary>
        private ui.ButtonEx btnRiskCategoryA_4;

		/// <summary>
		/// Defines the Hazard_5 Label.
		/// </summary>
		private fo.Label lblHazardA_5;

		/// <summary>
		/// Risk_5 Button.
		/// </summary>
        private ui.ButtonEx btnRiskA_5;

		/// <summary>
		/// Score_5 Label.
		/// </summary>
		private fo.Label lblScoreA_5;

		/// <summary>
		/// Defines the Hazard_6 Label.
		/// </summary>
		private fo.Label lblHazardA_6;

		/// <summary>
		/// Risk_6 Button.
		/// </summary>
        private ui.ButtonEx btnRiskA_6;

		/// <summary>
		/// Score_6 Label.
		/// </summary>
		private fo.Label lblScoreA_6;

		/// <summary>
		/// Defines the Hazard_7 Label.
		/// </summary>
		private fo.Label lblHazardA_7;

		/// <summary>
		/// Risk_7 Button.
		/// </summary>
        private ui.ButtonEx btnRiskA_7;

		/// <summary>
		/// Score_7 Label.
		/// </summary>
		private fo.Label lblScoreA_7;

		/// <summary>
		/// Defines the Hazard_8 Label.
		/// </summary>
		private fo.Label lblHazardA_8;

		/// <summary>
		/// Risk_8 Button.
		/// </summary>
        private ui.ButtonEx btnRiskA_8;

		/// <summary>
		/// Score_8 Label.
		/// </summary>
		private fo.Label lblScoreA_8;

		/// <summary>
		/// Defines the Hazard_9 Label.
		/// </summary>
		private fo.Label lblHazardA_9;

		/// <summary>
		/// Risk_9 Button.
		/// </summary>
        private ui.ButtonEx btnRiskA_9;

		/// <summary>
		/// Score_9 Label.
		/// </summary>
		private fo.Label lblScoreA_9;

		/// <summary>
		/// Defines the Hazard_10 Label.
		/// </summary>
		private fo.Label lblHazardA_10;

		/// <summary>
		/// Risk_10 Button.
		/// </summary>
        private ui.ButtonEx btnRiskA_10;

		/// <summary>
		/// Score_10 Label.
		/// </summary>
		private fo.Label lblScoreA_10;

		/// <summary>
		/// Defines the Group B Header 1 Label.
		/// </summary>
		private fo.Label lblHeader1B;

		/// <summary>
		/// Defines the Group B Header 1 Label 1.
		/// </summary>
        private ui.LabelEx lblHeader1B1;

		/// <summary>
		/// Defines the Hazard_11 Label.
		/// </summary>
		private fo.Label lblHazardB_11;

		/// <summary>
		/// Risk_11 Button.
		/// </summary>
        private ui.ButtonEx btnRiskB_11;

		/// <summary>
		/// Score_11 Label.
		/// </summary>
		private fo.Label lblScoreB_11;

		/// <summary>
		/// RiskCategory_11 Button.
		/// </summary>
        private ui.ButtonEx btnRiskCategoryB_11;

		/// <summary>
		/// Defines the Hazard_12 Label.
		/// </summary>
		private fo.Label lblHazardB_12;

		/// <summary>
		/// Risk_12 Button.
		/// </summary>
        private ui.ButtonEx btnRiskB_12;

		/// <summary>
		/// Score_12 Label.
		/// </summary>
		private fo.Label lblScoreB_12;

		/// <summary>
		/// Defines the Hazard_13 Label.
		/// </summary>
		private fo.Label lblHazardB_13;

		/// <summary>
		/// Risk_13 Button.
		/// </summary>
        private ui.ButtonEx btnRiskB_13;

		/// <summary>
		/// Score_13 Label.
		/// </summary>
		private fo.Label lblScoreB_13;

		/// <summary>
		/// Defines the Hazard_14 Label.
		/// </summary>
		private fo.Label lblHazardB_14;

		/// <summary>
		/// Risk_14 Button.
		/// </summary>
        private ui.ButtonEx btnRiskB_14;

		/// <summary>
		/// Score_14 Label.
		/// </summary>
		private fo.Label lblScoreB_14;

		/// <summary>
		/// Defines the Group C Header 1 Label.
		/// </summary>
		private fo.Label lblHeader1C;

		/// <summary>
		/// Defines the Group C Header 1 Label 1.
		/// </summary>
        private ui.LabelEx lblHeader1C1;

		/// <summary>
		/// Defines the Hazard_15 Label.
		/// </summary>
		private fo.Label lblHazardC_15;

		/// <summary>
		/// Risk_15 Button.
		/// </summary>
        private ui.ButtonEx btnRiskC_15;

		/// <summary>
		/// Score_15 Label.
		/// </summary>
		private fo.Label lblScoreC_15;

		/// <summary>
		/// RiskCategory_15 Button.
		/// </summary>
        private ui.ButtonEx btnRiskCategoryC_15;

		/// <summary>
		/// Defines the Hazard_16 Label.
		/// </summary>
		private fo.Label lblHazardC_16;

		/// <summary>
		/// Risk_16 Button.
		/// </summary>
        private ui.ButtonEx btnRiskC_16;

		/// <summary>
		/// Score_16 Label.
		/// </summary>
		private fo.Label lblScoreC_16;

		/// <summary>
		/// Defines the Hazard_17 Label.
		/// </summary>
		private fo.Label lblHazardC_17;

		/// <summary>
		/// Risk_17 Button.
		/// </summary>
        private ui.ButtonEx btnRiskC_17;

		/// <summary>
		/// Score_17 Label.
		/// </summary>
		private fo.Label lblScoreC_17;

		/// <summary>
		/// Defines the Hazard_18 Label.
		/// </summary>
		private fo.Label lblHazardC_18;

		/// <summary>
		/// Risk_18 Button.
		/// </summary>
        private ui.ButtonEx btnRiskC_18;

		/// <summary>
		/// Score_18 Label.
		/// </summary>
		private fo.Label lblScoreC_18;

		/// <summary>
		/// Defines the Group D Header 1 Label.
		/// </summary>
		private fo.Label lblHeader1D;

		/// <summary>
		/// Defines the Group D Header 1 Label 1.
		/// </summary>
        private ui.LabelEx lblHeader1D1;

		/// <summary>
		/// Defines the Hazard_19 Label.
		/// </summary>
		private fo.Label lblHazardD_19;

		/// <summary>
		/// Risk_19 Button.
		/// </summary>
        private ui.ButtonEx btnRiskD_19;

		/// <summary>
		/// Score_19 Label.
		/// </summary>
		private fo.Label lblScoreD_19;

		/// <summary>
		/// RiskCategory_19 Button.
		/// </summary>
        private ui.ButtonEx btnRiskCategoryD_19;

		/// <summary>
		/// Defines the Hazard_20 Label.
		/// </summary>
		private fo.Label lblHazardD_20;

		/// <summary>
		/// Risk_20 Button.
		/// </summary>
        private ui.ButtonEx btnRiskD_20;

		/// <summary>
		/// Score_20 Label.
		/// </summary>
		private fo.Label lblScoreD_20;

		/// <summary>
		/// Defines the Hazard_21 Label.
		/// </summary>
		private fo.Label lblHazardD_21;

		/// <summary>
		/// Risk_21 Button.
		/// </summary>
        private ui.ButtonEx btnRiskD_21;

		/// <summary>
		/// Score_21 Label.
		/// </summary>
		private fo.Label lblScoreD_21;

		/// <summary>
		/// Defines the Hazard_22 Label.
		/// </summary>
		private fo.Label lblHazardD_22;

		/// <summary>
		/// Risk_22 Button.
		/// </summary>
        private ui.ButtonEx btnRiskD_22;

		/// <summary>
		/// Score_22 Label.
		/// </summary>
		private fo.Label lblScoreD_22;

		/// <summary>
		/// Defines the Group D2 Header 1 Label.
		/// </summary>
        private ui.LabelEx lblHeader1D2;

		/// <summary>
		/// Defines the Hazard_23 Label.
		/// </summary>
		private fo.Label lblHazardD_23;

		/// <summary>
		/// Risk_23 Button.
		/// </summary>
        private ui.ButtonEx btnRiskD_23;

		/// <summary>
		/// Score_23 Label.
		/// </summary>
		private fo.Label lblScoreD_23;

		/// <summary>
		/// RiskCategory_23 Button.
		/// </summary>
        private ui.ButtonEx btnRiskCategoryD_23;

		/// <summary>
		/// Defines the Hazard_24 Label.
		/// </summary>
		private fo.Label lblHazardD_24;

		/// <summary>
		/// Risk_24 Button.
		/// </summary>
        private ui.ButtonEx btnRiskD_24;

		/// <summary>
		/// Score_24 Label.
		/// </summary>
		private fo.Label lblScoreD_24;

		/// <summary>
		/// Defines the Hazard_25 Label.
		/// </summary>
		private fo.Label lblHazardD_25;

		/// <summary>
		/// Risk_25 Button.
		/// </summary>
        private ui.ButtonEx btnRiskD_25;

		/// <summary>
		/// Score_25 Label.
		/// </summary>
		private fo.Label lblScoreD_25;

		/// <summary>
		/// Defines the Group D3 Header 1 Label.
		/// </summary>
        private ui.LabelEx lblHeader1D3;

		/// <summary>
		/// Defines the Hazard_26 Label.
		/// </summary>
		private fo.Label lblHazardD_26;

		/// <summary>
		/// Risk_26 Button.
		/// </summary>
        private ui.ButtonEx btnRiskD_26;

		/// <summary>
		/// Score_26 Label.
		/// </summary>
		private fo.Label lblScoreD_26;

		/// <summary>
		/// RiskCategory_26 Button.
		/// </summary>
        private ui.ButtonEx btnRiskCategoryD_26;

		/// <summary>
		/// Defines the Hazard_27 Label.
		/// </summary>
		private fo.Label lblHazardD_27;

		/// <summary>
		/// Risk_27 Button.
		/// </summary>
        private ui.ButtonEx btnRiskD_27;

		/// <summary>
		/// Score_27 Label.
		/// </summary>
		private fo.Label lblScoreD_27;

		/// <summary>
		/// Defines the Hazard_28 Label.
		/// </summary>
		private fo.Label lblHazardD_28;

		/// <summary>
		/// Risk_28 Button.
		/// </summary>
        private ui.ButtonEx btnRiskD_28;

		/// <summary>
		/// Score_28 Label.
		/// </summary>
		private fo.Label lblScoreD_28;

		/// <summary>
		/// Defines the Hazard_29 Label.
		/// </summary>
		private fo.Label lblHazardD_29;

		/// <summary>
		/// Risk_29 Button.
		/// </summary>
        private ui.ButtonEx btnRiskD_29;

		/// <summary>
		/// Score_29 Label.
		/// </summary>
		private fo.Label lblScoreD_29;

		/// <summary>
		/// Hazards_Compliant Green Tick Image.
		/// </summary>
        private ui.ImageEx imgHHSRSCompliant;

		/// <summary>
		/// Indicates whether the Hazards are Compliant.
		/// </summary>
		private fo.Label lblHHSRSCompliant;

		/// <summary>
		/// Indicates the Total Scre of the HHSRS.
		/// </summary>
		private fo.Label lblHHSRSTotalScore;

		/// <summary>
		/// Indicates the HHSRS Comments.
		/// </summary>
		private fo.Label lblHeaderHHSRSComments;

		/// <summary>
		/// Defines the QUESTION Label.
		/// </summary>
		private fo.Label lblHHSRSComments;

		/// <summary>
		/// HHSRS Comments Picker.
		/// </summary>
        private ui.ButtonEx btnHHSRSComments;

		/// <summary>
		/// HHSRS Comments Editor.
		/// </summary>
        private ui.EditorEx edHHSRSComments;

		#endregion Page 1 Declarations

		#region Page 2 Declarations

		/// <summary>
		/// Defines the Header 2 Label.
		/// </summary>
		private fo.Label lblHeader2;

		/// <summary>
		/// Defines the Header Element Label.
		/// </summary>
		private fo.Label lblHeaderDH2Element;

		/// <summary>
		/// Defines the Header Age Label.
		/// </summary>
		private fo.Label lblHeaderDH2Age;

		/// <summary>
		/// Defines the Header Poor Label.
		/// </summary>
		private fo.Label lblHeaderDH2Poor;

		/// <summary>
		/// Defines the Header Works Label.
		/// </summary>
		private fo.Label lblHeaderDH2Works;

		/// <summary>
		/// Defines the Header Cost Label.
		/// </summary>
		private fo.Label lblHeaderDH2Cost;

		/// <summary>
		/// Defines the Key Element Header 2 Label.
		/// </summary>
		private fo.Label lblHeader2A;

		/// <summary>
		/// Defines the Age_All Button.
		/// </summary>
        private ui.ButtonEx btnDH2AgeAll;

		/// <summary>
		/// Defines the KeyElement_1 Label.
		/// </summary>
		private fo.Label lblDH2KeyElement1;

		/// <summary>
		/// Defines the KeyAge_1 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyAge1;

		/// <summary>
		/// Defines the Poor_1 Switch.
		/// </summary>
		private fo.Switch swDH2KeyPoor1;

		/// <summary>
		/// Defines the KeyPoor_1 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyPoor1;

		/// <summary>
		/// Defines the KeyWorks_1 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyWorks1;

		/// <summary>
		/// Defines the KeyCost_1 Label.
		/// </summary>
		private fo.Label lblDH2KeyCost1;

		/// <summary>
		/// Defines the KeyEement_2 Label.
		/// </summary>
		private fo.Label lblDH2KeyElement2;

		/// <summary>
		/// Defines the KeyAge_2 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyAge2;

		/// <summary>
		/// Defines the Poor_2 Switch.
		/// </summary>
		private fo.Switch swDH2KeyPoor2;

		/// <summary>
		/// Defines the KeyPoor_2 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyPoor2;

		/// <summary>
		/// Defines the KeyWorks_2 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyWorks2;

		/// <summary>
		/// Defines the KeyCost_2 Label.
		/// </summary>
		private fo.Label lblDH2KeyCost2;

		/// <summary>
		/// Defines the KeyEement_3 Label.
		/// </summary>
		private fo.Label lblDH2KeyElement3;

		/// <summary>
		/// Defines the KeyAge_3 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyAge3;

		/// <summary>
		/// Defines the Poor_3 Switch.
		/// </summary>
		private fo.Switch swDH2KeyPoor3;

		/// <summary>
		/// Defines the KeyPoor_3 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyPoor3;

		/// <summary>
		/// Defines the KeyWorks_3 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyWorks3;

		/// <summary>
		/// Defines the KeyCost_3 Label.
		/// </summary>
		private fo.Label lblDH2KeyCost3;

		/// <summary>
		/// Defines the KeyEement_4 Label.
		/// </summary>
		private fo.Label lblDH2KeyElement4;

		/// <summary>
		/// Defines the KeyAge_4 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyAge4;

		/// <summary>
		/// Defines the Poor_4 Switch.
		/// </summary>
		private fo.Switch swDH2KeyPoor4;

		/// <summary>
		/// Defines the KeyPoor_4 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyPoor4;

		/// <summary>
		/// Defines the KeyWorks_4 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyWorks4;

		/// <summary>
		/// Defines the KeyCost_4 Label.
		/// </summary>
		private fo.Label lblDH2KeyCost4;

		/// <summary>
		/// Defines the KeyEement_5 Label.
		/// </summary>
		private fo.Label lblDH2KeyElement5;

		/// <summary>
		/// Defines the KeyAge_5 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyAge5;

		/// <summary>
		/// Defines the Poor_5 Switch.
		/// </summary>
		private fo.Switch swDH2KeyPoor5;

		/// <summary>
		/// Defines the KeyPoor_5 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyPoor5;

		/// <summary>
		/// Defines the KeyWorks_5 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyWorks5;

		/// <summary>
		/// Defines the KeyCost_5 Label.
		/// </summary>
		private fo.Label lblDH2KeyCost5;

		/// <summary>
		/// Defines the KeyEement_6 Label.
		/// </summary>
		private fo.Label lblDH2KeyElement6;

		/// <summary>
		/// Defines the KeyAge_6 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyAge6;

		/// <summary>
		/// Defines the Poor_6 Switch.
		/// </summary>
		private fo.Switch swDH2KeyPoor6;

		/// <summary>
		/// Defines the KeyPoor_6 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyPoor6;

		/// <summary>
		/// Defines the KeyWorks_6 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyWorks6;

		/// <summary>
		/// Defines the KeyCost_6 Label.
		/// </summary>
		private fo.Label lblDH2KeyCost6;

		/// <summary>
		/// Defines the KeyEement_7 Label.
		/// </summary>
		private fo.Label lblDH2KeyElement7;

		/// <summary>
		/// Defines the KeyAge_7 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyAge7;

		/// <summary>
		/// Defines the Poor_7 Switch.
		/// </summary>
		private fo.Switch swDH2KeyPoor7;

		/// <summary>
		/// Defines the KeyPoor_7 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyPoor7;

		/// <summary>
		/// Defines the KeyWorks_7 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyWorks7;

		/// <summary>
		/// Defines the KeyCost_7 Label.
		/// </summary>
		private fo.Label lblDH2KeyCost7;

		/// <summary>
		/// Defines the KeyEement_8 Label.
		/// </summary>
		private fo.Label lblDH2KeyElement8;

		/// <summary>
		/// Defines the KeyAge_8 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyAge8;

		/// <summary>
		/// Defines the Poor_8 Switch.
		/// </summary>
		private fo.Switch swDH2KeyPoor8;

		/// <summary>
		/// Defines the KeyPoor_8 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyPoor8;

		/// <summary>
		/// Defines the KeyWorks_8 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyWorks8;

		/// <summary>
		/// Defines the KeyCost_8 Label.
		/// </summary>
		private fo.Label lblDH2KeyCost8;

		/// <summary>
		/// Defines the KeyEement_9 Label.
		/// </summary>
		private fo.Label lblDH2KeyElement9;

		/// <summary>
		/// Defines the KeyAge_9 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyAge9;

		/// <summary>
		/// Defines the Poor_9 Switch.
		/// </summary>
		private fo.Switch swDH2KeyPoor9;

		/// <summary>
		/// Defines the KeyPoor_9 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyPoor9;

		/// <summary>
		/// Defines the KeyWorks_9 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyWorks9;

		/// <summary>
		/// Defines the KeyCost_9 Label.
		/// </summary>
		private fo.Label lblDH2KeyCost9;

		/// <summary>
		/// Defines the KeyEement_10 Label.
		/// </summary>
		private fo.Label lblDH2KeyElement10;

		/// <summary>
		/// Defines the KeyAge_10 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyAge10;

		/// <summary>
		/// Defines the Poor_10 Switch.
		/// </summary>
		private fo.Switch swDH2KeyPoor10;

		/// <summary>
		/// Defines the KeyPoor_10 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyPoor10;

		/// <summary>
		/// Defines the KeyWorks_10 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyWorks10;

		/// <summary>
		/// Defines the KeyCost_10 Label.
		/// </summary>
		private fo.Label lblDH2KeyCost10;

		/// <summary>
		/// Defines the KeyEement_11 Label.
		/// </summary>
		private fo.Label lblDH2KeyElement11;

		/// <summary>
		/// Defines the KeyAge_11 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyAge11;

		/// <summary>
		/// Defines the Poor_11 Switch.
		/// </summary>
		private fo.Switch swDH2KeyPoor11;

		/// <summary>
		/// Defines the KeyPoor_11 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyPoor11;

		/// <summary>
		/// Defines the KeyWorks_11 Button.
		/// </summary>
        private ui.ButtonEx btnDH2KeyWorks11;

		/// <summary>
		/// Defines the KeyCost_11 Label.
		/// </summary>
		private fo.Label lblDH2KeyCost11;

		/// <summary>
		/// Defines the Other Element Header 2 Label.
		/// </summary>
		private fo.Label lblHeader2B;

		/// <summary>
		/// Defines the OtherEement_1 Label.
		/// </summary>
		private fo.Label lblDH2OtherElement1;

		/// <summary>
		/// Defines the OtherAge_1 Button.
		/// </summary>
        private ui.ButtonEx btnDH2OtherAge1;

		/// <summary>
		/// Defines the Poor_1 Switch.
		/// </summary>
		private fo.Switch swDH2OtherPoor1;

		/// <summary>
		/// Defines the OtherPoor_1 Button.
		/// </summary>
        private ui.ButtonEx btnDH2OtherPoor1;

		/// <summary>
		/// Defines the OtherWorks_1 Button.
		/// </summary>
        private ui.ButtonEx btnDH2OtherWorks1;

		/// <summary>
		/// Defines the OtherCost_1 Label.
		/// </summary>
		private fo.Label lblDH2OtherCost1;

		/// <summary>
		/// Defines the OtherEement_2 Label.
		/// </summary>
		private fo.Label lblDH2OtherElement2;

		/// <summary>
		/// Defines the OtherAge_2 Button.
		/// </summary>
        private ui.ButtonEx btnDH2OtherAge2;

		/// <summary>
		/// Defines the Poor_2 Switch.
		/// </summary>
		private fo.Switch swDH2OtherPoor2;

		/// <summary>
		/// Defines the OtherPoor_2 Button.
		/// </summary>
        private ui.ButtonEx btnDH2OtherPoor2;

		/// <summary>
		/// Defines the OtherWorks_2 Button.
		/// </summary>
        private ui.ButtonEx btnDH2OtherWorks2;

		/// <summary>
		/// Defines the OtherCost_2 Label.
		/// </summary>
		private fo.Label lblDH2OtherCost2;

		/// <summary>
		/// Defines the OtherEement_3 Label.
		/// </summary>
		private fo.Label lblDH2OtherElement3;

		/// <summary>
		/// Defines the OtherAge_3 Button.
		/// </summary>
        private ui.ButtonEx btnDH2OtherAge3;

		/// <summary>
		/// Defines the Poor_3 Switch.
		/// </summary>
		private fo.Switch swDH2OtherPoor3;

		/// <summary>
		/// Defines the OtherPoor_3 Button.
		/// </summary>
        private ui.ButtonEx btnDH2OtherPoor3;

		/// <summary>
		/// Defines the OtherWorks_3 Button.
		/// </summary>
        private ui.ButtonEx btnDH2OtherWorks3;

		/// <summary>
		/// Defines the OtherCost_3 Label.
		/// </summary>
		private fo.Label lblDH2OtherCost3;

		/// <summary>
		/// Green Tick Image Key Element.
		/// </summary>
        private ui.ImageEx imgDH2Compliant;

		/// <summary>
		/// Indicates whether the Keys are Compliant.
		/// </summary>
		private fo.Label lblDH2Compliant;

		/// <summary>
		/// Indicates the Total scre of the KEYs.
		/// </summary>
		private fo.Label lblDH2Cost;

		#endregion Page 2 Declarations

		#region Page 3 Declarations

		/// <summary>
		/// Defines the Header 3 Label.
		/// </summary>
		private fo.Label lblHeader3;

		/// <summary>
		/// Defines the Header Element Label.
		/// </summary>
		private fo.Label lblHeaderDH3Element;

		/// <summary>
		/// Defines the Header Compliant Label.
		/// </summary>
		private fo.Label lblHeaderDH3Compliant;

		/// <summary>
		/// Defines the Header Works Label.
		/// </summary>
		private fo.Label lblHeaderDH3Works;

		/// <summary>
		/// Defines the Header Cost Label.
		/// </summary>
		private fo.Label lblHeaderDH3Cost;

		/// <summary>
		/// Defines the Header NotUsed5 Label.
		/// </summary>
		private fo.Label lblHeaderDH3NotUsed5;

		/// <summary>
		/// Defines the Element1 Label.
		/// </summary>
		private fo.Label lblDH3Element1;

		/// <summary>
		/// Defines the Compliant_1 Switch.
		/// </summary>
		private fo.Switch swDH3Compliant1;

		/// <summary>
		/// Defines the Works_1 Button.
		/// </summary>
        private ui.ButtonEx btnDH3Works1;

		/// <summary>
		/// Defines the Cost_1 Label.
		/// </summary>
		private fo.Label lblDH3Cost1;

		/// <summary>
		/// Defines the Mixed Ventilation Compliant All Button.
		/// </summary>
        private ui.ButtonEx btnDH3CompliantAll;

		/// <summary>
		/// Defines the Element2 Label.
		/// </summary>
		private fo.Label lblDH3Element2;

		/// <summary>
		/// Defines the Compliant_2 Switch.
		/// </summary>
		private fo.Switch swDH3Compliant2;

		/// <summary>
		/// Defines the Works_2 Button.
		/// </summary>
        private ui.ButtonEx btnDH3Works2;

		/// <summary>
		/// Defines the Cost_2 Label.
		/// </summary>
		private fo.Label lblDH3Cost2;

		/// <summary>
		/// Defines the Element3 Label.
		/// </summary>
		private fo.Label lblDH3Element3;

		/// <summary>
		/// Defines the Compliant_3 Switch.
		/// </summary>
		private fo.Switch swDH3Compliant3;

		/// <summary>
		/// Defines the Works_3 Button.
		/// </summary>
        private ui.ButtonEx btnDH3Works3;

		/// <summary>
		/// Defines the Cost_3 Label.
		/// </summary>
		private fo.Label lblDH3Cost3;

		/// <summary>
		/// Defines the Element4 Label.
		/// </summary>
		private fo.Label lblDH3Element4;

		/// <summary>
		/// Defines the Compliant_4 Switch.
		/// </summary>
		private fo.Switch swDH3Compliant4;

		/// <summary>
		/// Defines the Works_4 Button.
		/// </summary>
        private ui.ButtonEx btnDH3Works4;

		/// <summary>
		/// Defines the Cost_4 Label.
		/// </summary>
		private fo.Label lblDH3Cost4;

		/// <summary>
		/// Defines the Element5 Label.
		/// </summary>
		private fo.Label lblDH3Element5;

		/// <summary>
		/// Defines the Compliant_5 Switch.
		/// </summary>
		private fo.Switch swDH3Compliant5;

		/// <summary>
		/// Defines the Works_5 Button.
		/// </summary>
        private ui.ButtonEx btnDH3Works5;

		/// <summary>
		/// Defines the Cost_5 Label.
		/// </summary>
		private fo.Label lblDH3Cost5;

		/// <summary>
		/// Defines the Element6 Label.
		/// </summary>
		private fo.Label lblDH3Element6;

		/// <summary>
		/// Defines the Compliant_6 Switch.
		/// </summary>
		private fo.Switch swDH3Compliant6;

		/// <summary>
		/// Defines the Works_6 Button.
		/// </summary>
        private ui.ButtonEx btnDH3Works6;

		/// <summary>
		/// Defines the Cost_6 Label.
		/// </summary>
		private fo.Label lblDH3Cost6;

		/// <summary>
		/// Green Tick Image Key Element.
		/// </summary>
        private ui.ImageEx imgDH3Compliant;

		/// <summary>
		/// Indicates whether the Keys are Compliant.
		/// </summary>
		private fo.Label lblDH3Compliant;

		/// <summary>
		/// Indicates the Total scre of the KEYs.
		/// </summary>
		private fo.Label lblDH3Cost;

		#endregion Page 3 Declarations

		#region Page 4 Declarations

		/// <summary>
		/// Defines the Header 4 Label.
		/// </summary>
		private fo.Label lblHeader4;

		/// <summary>
		/// Defines the Header Element Label.
		/// </summary>
		private fo.Label lblHeaderDH4Element;

		/// <summary>
		/// Defines the Header Type Label.
		/// </summary>
		private fo.Label lblHeaderDH4Type;

		/// <summary>
		/// Defines the Header Works Label.
		/// </summary>
		private fo.Label lblHeaderDH4Works;

		/// <summary>
		/// Defines the Header Cost Label.
		/// </summary>
		private fo.Label lblHeaderDH4Cost;

		/// <summary>
		/// Defines the Header NotUsed5 Label.
		/// </summary>
		private fo.Label lblHeaderDH4NotUsed5;

		/// <summary>
		/// Defines the Element1 Label.
		/// </summary>
		private fo.Label lblDH4Element1;

		/// <summary>
		/// Defines the Type_1 Button.
		/// </summary>
        private ui.ButtonEx btnDH4Type1;

		/// <summary>
		/// Defines the Works_1 Button.
		/// </summary>
        private ui.ButtonEx btnDH4Works1;

		/// <summary>
		/// Defines the Cost_1 Label.
		/// </summary>
		private fo.Label lblDH4Cost1;

		/// <summary>
		/// Defines the Element2 Label.
		/// </summary>
		private fo.Label lblDH4Element2;

		/// <summary>
		/// Defines the Type_2 Button.
		/// </summary>
        private ui.ButtonEx btnDH4Type2;

		/// <summary>
		/// Defines the Works_2 Button.
		/// </summary>
        private ui.ButtonEx btnDH4Works2;

		/// <summary>
		/// Defines the Cost_2 Label.
		/// </summary>
		private fo.Label lblDH4Cost2;

		/// <summary>
		/// Defines the Element3 Label.
		/// </summary>
		private fo.Label lblDH4Element3;

		/// <summary>
		/// Defines the Type_3 Button.
		/// </summary>
        private ui.ButtonEx btnDH4Type3;

		/// <summary>
		/// Defines the Works_3 Button.
		/// </summary>
        private ui.ButtonEx btnDH4Works3;

		/// <summary>
		/// Defines the Cost_3 Label.
		/// </summary>
		private fo.Label lblDH4Cost3;

		/// <summary>
		/// Green Tick Image for Energy Compliant.
		/// </summary>
        private ui.ImageEx imgDH4Compliant;

		/// <summary>
		/// Indicates whether the Energies are Compliant.
		/// </summary>
		private fo.Label lblDH4Compliant;

		/// <summary>
		/// Indicates the Total scre of the Energies.
		/// </summary>
		private fo.Label lblDH4Cost;

		#endregion Page 4 Declarations

		#region End Declarations

		/// <summary>
		/// Defines the Header 1 Label.
		/// </summary>
		private fo.Label lblHeaderEnd;

		/// <summary>
		/// Defines the Question Label.
		/// </summary>
		private fo.Label lblCompliantOverride;

		/// <summary>
		/// CompliantOverride Control.
		/// </summary>
		private fo.Switch swCompliantOverride;

		/// <summary>
		/// Defines the Question Label.
		/// </summary>
		private fo.Label lblCompliantOverrideReason;

		/// <summary>
		/// Defines the Answer Control.
		/// </summary>
        private ui.ButtonEx btnCompliantOverrideReason;

		/// <summary>
		/// Defines the Editor when someone selects OTHER.
		/// </summary>
        private ui.EditorEx edCompliantOverrideReason;

		/// <summary>
		/// Defines the COMMENTS.
		/// </summary>
		private fo.Label lblComments;

		/// <summary>
		/// Defines the COMMENTS.
		/// </summary>
        private ui.ButtonEx btnComments;

		/// <summary>
		/// Defines the Editor when someone selects OTHER.
		/// </summary>
        private ui.EditorEx edComments;

		#endregion End Declarations

		#region Footer Declarations

		/// <summary>
		/// Defines the Buttons that lets us Calculate the Truths against the Entity
		/// </summary>
        private ui.ButtonEx btnCalculate;

		/// <summary>
		/// Defines the Buttons that lets us Save the Updates made on the form.
		/// </summary>
        private ui.ButtonEx btnSave;

		/// <summary>
		/// Defines the Buttons that lets us Insert a nwe email in the Updates.
		/// </summary>
        private ui.ButtonEx btnInsert;

        /// <summary>
        /// Defines the Previous Button.
        /// </summary>
        private ui.ButtonEx btnPrev;

        /// <summary>
        /// Defines the Next Button.
        /// </summary>
        private ui.ButtonEx btnNext;

		/// <summary>
		/// Defines the Progress Bar.
		/// </summary>
        private ui.ProgressBarEx pbStatus;

		/// <summary>
		/// Keys_Compliant Green Tick Image.
		/// </summary>
        private ui.ImageEx imgCompliant;

		/// <summary>
		/// Indicates whether the Keys are Compliant.
		/// </summary>
		private fo.Label lblCompliant;

		/// <summary>
		/// Indicates the Total mark of the KEYs.
		/// </summary>
		private fo.Label lblCost;

		#endregion Footer Declarations

		#region OnAppearing/OnDisappearing

		/// <summary>
		/// Each time the page comes into view it registers itself as the shared module page in
		/// ui.UserInterface. The base OnAppearing runs first, and only then does the page publish
		/// itself.
		/// </summary>
		protected override void OnAppearing()
		{
			base.OnAppearing();
			// From this point on, shared code that reads ui.UserInterface.ModulePage reaches this
			// page. The reference stays in place until OnDisappearing clears it.
			ui.UserInterface.ModulePage = this;
		}

		/// <summary>
		/// Each time the page leaves the screen it withdraws its registration, so the shared
		/// reference does not keep pointing at a page that is no longer shown.
		/// </summary>
		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			// After this line ModulePage is null. Code that reads it while no module page is
			// showing must allow for null. If another page has already registered itself here,
			// this line overwrites that registration as well.
			ui.UserInterface.ModulePage = null;
		}

		#endregion OnAppearing/OnDisappearing
	}
}
