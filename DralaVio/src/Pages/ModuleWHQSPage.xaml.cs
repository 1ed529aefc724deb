/*
 * Declares the fields for a partial Xamarin.Forms ContentPage: layout constants, per-instance
 * state and one reference per control, with no logic. The constants give padding, spacing, widths
 * and heights, often in separate Android and iOS variants, plus two sets of zero-based grid column
 * indices and fixed header and status text. The instance fields hold color slots, the module and
 * entity objects, a row cursor, and the controls. The controls form a navigation row, ten section
 * grids (Start, 1, 2, 2b, 3 to 7, End), a help panel and a footer. No field has an initializer, so
 * references start null, bools false, numbers 0 and Colors at default(Color).
 */
using System.Linq;
using Xamarin.Forms;
using DralaVio.Core;
using DralaVio.Common;
using DralaVio.Access;
using DralaVio.Access.Entities;
using System.Diagnostics;
using Switch = Xamarin.Forms.Switch;

namespace DralaVio.Pages
{
    public partial class ModuleWHQSPage : ContentPage
    {
        /// <summary>
        /// Because this is a public const, its literal is copied into any assembly that reads it at
        /// compile time, so changing the value needs those assemblies rebuilt. Its text is the
        /// source file name, not the bare type name.
        /// </summary>
        public const string strClassName = "ModuleWHQSPage.xaml.cs";

        #region Constants

        // Page Sizes, Colours and Text
        // ============================

        private const int intPaddingLeft = 10; // Padding gives gap on edge
        /// <summary>
        /// Horizontal padding is symmetric at 10 per side, 20 in total across the width, while top
        /// and bottom are both 0, so only the left and right edges get a gap.
        /// </summary>
        private const int intPaddingRight = 10; // Padding gives gap on edge
        private const int intPaddingTop = 0; // Padding gives gap on edge
        private const int intPaddingBottom = 0; // Padding gives gap on edge

        /// <summary>
        /// Navigation-row spacing is kept apart from the body-grid spacing below, so the two can be
        /// tuned separately. Android nav columns sit 3 apart against 2 on iOS, while nav rows are 2
        /// apart on both platforms.
        /// </summary>
        private const int intColSpacingNavAndroid = 3; // Absolute Col Spacing
        private const int intRowSpacingNavAndroid = 2; // Absolute Row Spacing
        private const int intColSpacingNavIOS = 2; // Absolute Col Spacing
        private const int intRowSpacingNavIOS = 2; // Absolute Row Spacing

        /// <summary>
        /// Body rows are 6 apart on both platforms, three times the nav row spacing of 2. Only the
        /// column gap differs here: 3 on Android, 2 on iOS.
        /// </summary>
        private const int intColSpacingAndroid = 3; // Absolute Col Spacing
        private const int intRowSpacingAndroid = 6; // Absolute Row Spacing
        private const int intColSpacingIOS = 2; // Absolute Col Spacing
        private const int intRowSpacingIOS = 6; // Absolute Row Spacing

        /// <summary>
        /// Navigation buttons get a larger corner radius (8 against 6) and double the border width
        /// (2 against 1) compared with the ordinary button constants that follow.
        /// </summary>
        private const int intButtonNavBorderRadius = 8; // Proportional to highest fixed width items (header and nav buttons)
        private const int intButtonNavBorderWidth = 2;

        private const int intButtonBorderRadius = 6; // Proportional to highest fixed width items
        private const int intButtonBorderWidth = 1;
        
        /// <summary>
        /// Width for separator elements, one unit thick. The strVerticalSeparator text constant
        /// further down is a separate, text-based alternative.
        /// </summary>
        private const int intWidthSeparator = 1;

        /// <summary>
        /// Every navigation width is 75. Ten section buttons side by side (Start, 1, 2a, 2b, 3 to
        /// 7, End) need 10 × 75 = 750. Adding nine gaps gives 777 with the Android nav column
        /// spacing of 3, or 768 with the iOS spacing of 2.
        /// </summary>
        private const int intWidthNavAll = 75;
        private const int intWidthNavStart = 75;
        private const int intWidthNav1 = 75;
        private const int intWidthNav2a = 75;
        private const int intWidthNav2b = 75;
        private const int intWidthNav3 = 75;
        private const int intWidthNav4 = 75;
        private const int intWidthNav5 = 75;
        private const int intWidthNav6 = 75;
        private const int intWidthNav7 = 75;
        private const int intWidthNavEnd = 75;
        /// <summary>
        /// Previous, Next, Calculate and Save share a width of 120, which is 45 wider than each
        /// 75-wide navigation button.
        /// </summary>
        private const int intWidthPrevious = 120;
        private const int intWidthNext = 120;
        private const int intWidthCalculate = 120;
        private const int intWidthSave = 120;

        /// <summary>
        /// Header height has one general value of 50 and two iOS-specific values, 40 and 60. Spacer
        /// rows are 10 high.
        /// </summary>
        private const int intHeightSpacer = 10;
        private const int intHeightHeader = 50;
        private const int intHeightHeader1_IOS = 40;
        private const int intHeightHeader2_IOS = 60;
        /// <summary>
        /// Fixed height for text rows. At 26 it is taller than both question heights declared next
        /// (24 and 20).
        /// </summary>
        private const int intHeightText = 26;

        /// <summary>
        /// Unlike the integer sizes around them, the question heights are doubles. The iOS value is
        /// 4 lower than the general one.
        /// </summary>
        private const double dblQuestionHeight = 24; // Proportional - auto expand when more than 2 lines
        private const double dblQuestionHeightIOS = 20; // Proportional - auto expand when more than 2 lines

        /// <summary>
        /// The eight per-answer compliance widths add up to 75 + 60 + 60 + 60 + 60 + 60 + 70 + 75 =
        /// 520. Pass and Fail are the widest at 75 and Physical is 70. intWidthCompliantAll (60) is
        /// a separate value, not part of that sum.
        /// </summary>
        private const int intWidthCompliantAll = 60; // Widths for Questions/Works/Cost
        private const int intWidthCompliantPass = 75; // Widths for Questions/Works/Cost
        private const int intWidthCompliantNA = 60; // Widths for Questions/Works/Cost
        private const int intWidthCompliantNI = 60; // Widths for Questions/Works/Cost
        private const int intWidthCompliantAFCost = 60; // Widths for Questions/Works/Cost
        private const int intWidthCompliantAFTiming = 60; // Widths for Questions/Works/Cost
        private const int intWidthCompliantAFResident = 60; // Widths for Questions/Works/Cost
        private const int intWidthCompliantAFPhysical = 70; // Widths for Questions/Works/Cost
        private const int intWidthCompliantFail = 75; // Widths for Questions/Works/Cost
        
        /// <summary>
        /// Works width depends on platform, orientation and whether help is showing. Landscape
        /// without help is 300 on both platforms. Landscape with help is 240 on Android and 200 on
        /// iOS. Portrait is 165 on Android and 150 on iOS. For example, an Android portrait row of
        /// the eight compliance widths, Works and Cost spans 520 + 165 + 100 = 785 before column
        /// spacing.
        /// </summary>
        private const int intWidthWorksLandscape_HelpNo_Android = 300; // Widths for Works
        private const int intWidthWorksLandscape_HelpYes_Android = 240; // Widths for Works
        private const int intWidthWorksPortrait_Android = 165; // Widths for Works
        private const int intWidthWorksLandscape_HelpNo_IOS = 300; // Widths for Works
        private const int intWidthWorksLandscape_HelpYes_IOS = 200; // Widths for Works
        private const int intWidthWorksPortrait_IOS = 150; // Widths for Works
        private const int intWidthCosts = 100; // Widths for Costs textboxes

        /// <summary>
        /// Equal to the landscape-without-help Works width, 300.
        /// </summary>
        private const int intWidthCol2 = 300;

        /// <summary>
        /// Each intColN is N − 1, which maps a one-based name to a zero-based Grid column index.
        /// For example, intCol1 = 0, intCol5 = 4 and intCol24 = 23, so up to 24 columns can be
        /// addressed by name.
        /// </summary>
        private const int intCol1 = 0;
        private const int intCol2 = 1;
        private const int intCol3 = 2;
        private const int intCol4 = 3;
        private const int intCol5 = 4;
        private const int intCol6 = 5;
        private const int intCol7 = 6;
        private const int intCol8 = 7;
        private const int intCol9 = 8;
        private const int intCol10 = 9;
        private const int intCol11 = 10;
        private const int intCol12 = 11;
        private const int intCol13 = 12;
        private const int intCol14 = 13;
        private const int intCol15 = 14;
        private const int intCol16 = 15;
        private const int intCol17 = 16;
        private const int intCol18 = 17;
        private const int intCol19 = 18;
        private const int intCol20 = 19;
        private const int intCol21 = 20;
        private const int intCol22 = 21;
        private const int intCol23 = 22;
        private const int intCol24 = 23;

        /// <summary>
        /// A second, independent column numbering for question rows. Indices 0 to 7 follow the
        /// answer order Pass, NA, NI, AFCost, AFTiming, AFResident, AFPhysical, Fail, then Works is
        /// 8 and Cost is 9, ten columns in all. Because this set starts at 0 on its own,
        /// intColWorks (8) equals intCol9, not intCol8, so the two sets must not be mixed.
        /// </summary>
        private const int intColCompliantPass = 0;
        private const int intColCompliantNA = 1;
        private const int intColCompliantNI = 2;
        private const int intColCompliantAFCost = 3;
        private const int intColCompliantAFTiming = 4;
        private const int intColCompliantAFResident = 5;
        private const int intColCompliantAFPhysical = 6;
        private const int intColCompliantFail = 7;
        private const int intColWorks = 8;
        private const int intColCost = 9;

        /// <summary>
        /// Text form of a vertical divider, in contrast to the width-based intWidthSeparator.
        /// </summary>
        private const string strVerticalSeparator = "|";

        /// <summary>
        /// Three column-header captions: Questions, Works and Cost. Their order matches the
        /// question-row columns, where the compliance answers come first, then Works at index 8 and
        /// Cost at index 9.
        /// </summary>
        private const string strColHeaderCompliance = "Questions";
        private const string strColHeaderWorks = "Works";
        private const string strColHeaderCost = "Cost";

        /// <summary>
        /// Fixed status-message text held as a compile-time string constant.
        /// </summary>
        private const string strStatus_Invalid = "IMPORTANT : You MUST Fully Answer ALL the Highlighted Questions Before Proceeeding.";



        #endregion Constants


        #region Variables

        // Module specific colors
        private Color objColorDralaVio;
        /// <summary>
        /// Color is a value type, so each of these slots holds default(Color) until assigned, never
        /// null. Several come as foreground/background pairs (status, unselected, selected, header,
        /// help, button, general), and code that sets one half of a pair usually needs the other as
        /// well.
        /// </summary>
        private Color objColorQuestionPrimary;
        private Color objColorQuestionSecondary;
        private Color objColorFgStatus;
        private Color objColorBgStatus;
        private Color objColorBorder;
        private Color objColorFgUnselected;
        private Color objColorBgUnselected;
        private Color objColorFgSelected;
        private Color objColorBgSelected;
        /// <summary>
        /// Pass and Fail get their own colors, separate from the selected/unselected pairs above.
        /// </summary>
        private Color objColorPass;
        private Color objColorFail;
        private Color objColorFgTitle;
        private Color objColorFgHeader;
        private Color objColorBgHeader;
        private Color objColorGrid;
        private Color objColorFgHelp;
        private Color objColorBgHelp;
        private Color objColorBgRowAlt;
        private Color objColorBorderButton;
        private Color objColorFgButton;
        private Color objColorBgButton;
        private Color objColorFgGeneral;
        private Color objColorBgGeneral;
        private Color objColorSeparator; // Question and Compliance Section
        private Color objColorSeparatorAlt; // Works and Costs Section


        // Global colors
        private Color objColorLabelEnabled;
        /// <summary>
        /// Enabled and disabled label colors form a pair, kept apart from the module-specific
        /// colors above.
        /// </summary>
        private Color objColorLabelDisabled;

        // Global color settings that don't change
        private string strColorProgress;
        /// <summary>
        /// These color settings are stored as strings rather than Color values, so they stay in
        /// text form until something converts them.
        /// </summary>
        private string strColorTrack;
        private string strColorPickerBorder; // Keep white to give the extra box outline

        /// <summary>
        /// The module object is named by its full namespace path. It and the two entity objects
        /// after it are references that stay null until assigned.
        /// </summary>
        private DralaVio.Core.Modules.WHQS objModule;
        private EntityWhqs objData;
        /// <summary>
        /// Second entity reference, of the linked-item type from DralaVio.Access.Entities, held
        /// alongside objData.
        /// </summary>
        private EntityWHQS_LinkedItem objLinkedItem;


        // Control flags
        private bool bInitialized;

        // Local parameters
        private DralaVio.Core.Modules.WHQS.PartIndex intPartIndex;
        /// <summary>
        /// Being a field and not a local, the row cursor keeps its value between method calls. It
        /// starts at 0.
        /// </summary>
        private int intRow; // Where we are at from top to bottom


        // *Main stacks
        private StackLayout objStackLayoutMain;

        /// <summary>
        /// Each side, left and right, is declared as a ScrollView plus a StackLayout. A
        /// Xamarin.Forms ScrollView takes a single Content view, so a StackLayout is the usual way
        /// to give one several children.
        /// </summary>
        private StackLayout objStackLayoutContent;
        private ScrollView objScrollViewLeft;
        private StackLayout objStackLayoutLeft;
        private ScrollView objScrollViewRight;
        private StackLayout objStackLayoutRight;

        // *Toolbar
        private ToolbarItem objWelshLanguage;
        /// <summary>
        /// Six toolbar items in all: Welsh language, large text, glossary, help, next and logo.
        /// </summary>
        private ToolbarItem objLargeText;
        private ToolbarItem objShowGlossary;
        private ToolbarItem objShowHelp;
        private ToolbarItem objShowNext;
        private ToolbarItem objLogo;

        // Navigation Buttons
        private ButtonEx btnNavStart;
        /// <summary>
        /// Ten section buttons: Start, 1, 2, 2b, 3 to 7 and End. btnNav2 pairs with the width
        /// constant intWidthNav2a, and btnNav2b with intWidthNav2b.
        /// </summary>
        private ButtonEx btnNav1;
        private ButtonEx btnNav2;
        private ButtonEx btnNav2b;
        private ButtonEx btnNav3;
        private ButtonEx btnNav4;
        private ButtonEx btnNav5;
        private ButtonEx btnNav6;
        private ButtonEx btnNav7;
        private ButtonEx btnNavEnd;

        /// <summary>
        /// Previous and Next are separate from the per-section buttons. Their width constants are
        /// the 120-wide ones, not the 75-wide nav widths.
        /// </summary>
        private ButtonEx btnPrev;
        private ButtonEx btnNext; // Additionally uses Entry field to show R1 Start Date
        /// <summary>
        /// Navigation and status each get their own Grid, separate from the section grids below.
        /// </summary>
        private Grid objGridNav;
        private Grid objGridStatus;

        // Form Stacks
        private Grid objGridStart;
        /// <summary>
        /// One Grid per section, ten in all. They follow the same set and order as the ten
        /// navigation buttons: Start, 1, 2, 2b, 3 to 7, End.
        /// </summary>
        private Grid objGrid1;
        private Grid objGrid2;
        private Grid objGrid2b;
        private Grid objGrid3;
        private Grid objGrid4;
        private Grid objGrid5;
        private Grid objGrid6;
        private Grid objGrid7;
        private Grid objGridEnd;

        /// <summary>
        /// The help panel and the footer each have their own Grid, apart from the ten section
        /// grids.
        /// </summary>
        private Grid objGridHelp;
        private Grid objGridFooter;

        // Alert Label
        private Frame objFrameStatus;
        /// <summary>
        /// The status Label is declared next to a Frame, the usual Xamarin.Forms way to give a
        /// label a border and background.
        /// </summary>
        private Label lblStatus;

        // Header rows
        private Label lblHeaderStart;

        // Start page
        private Label lblSurveyDate; // Not editable - up to data manager
        /// <summary>
        /// The survey date has three parts: a read-only label, a DatePickerEx and a companion
        /// button.
        /// </summary>
        private DatePickerEx dpSurveyDate;
        private ButtonEx btnSurveyDate;
        private Label lblPreset; // Not editable - up to data manager
        /// <summary>
        /// Companion button for the preset, next to its read-only label.
        /// </summary>
        private ButtonEx btnPreset;

        // Region Headings
        private Label lblHeader1;
        /// <summary>
        /// Region 1 heading set. Each region heading comes with three column headings, Compliant,
        /// Works and Cost, in the same order as the strColHeader captions.
        /// </summary>
        private Label lblHeaderR1Compliant;
        private Label lblHeaderR1Works;
        private Label lblHeaderR1Cost;
        /// <summary>
        /// Region 2 has two heading sets, 2 and 2b, each with its own three column headings. The
        /// same split shows up in the nav buttons and the section grids.
        /// </summary>
        private Label lblHeader2;
        private Label lblHeader2b;
        private Label lblHeaderR2Compliant;
        private Label lblHeaderR2Works;
        private Label lblHeaderR2Cost;
        private Label lblHeaderR2bCompliant;
        private Label lblHeaderR2bWorks;
        private Label lblHeaderR2bCost;
        /// <summary>
        /// Regions 3 to 7 repeat the same four-label pattern: one region heading plus Compliant,
        /// Works and Cost column headings.
        /// </summary>
        private Label lblHeader3;
        private Label lblHeaderR3Compliant;
        private Label lblHeaderR3Works;
        private Label lblHeaderR3Cost;
        private Label lblHeader4;
        private Label lblHeaderR4Compliant;
        private Label lblHeaderR4Works;
        private Label lblHeaderR4Cost;
        private Label lblHeader5;
        private Label lblHeaderR5Compliant;
        private Label lblHeaderR5Works;
        private Label lblHeaderR5Cost;
        private Label lblHeader6;
        private Label lblHeaderR6Compliant;
        private Label lblHeaderR6Works;
        private Label lblHeaderR6Cost;
        private Label lblHeader7;
        private Label lblHeaderR7Compliant;
        private Label lblHeaderR7Works;
        private Label lblHeaderR7Cost;

        // Answers
        private Label lblR1_1Element;
        /// <summary>
        /// Each question row is a group of thirteen members: the element label, eight answer
        /// buttons, a cost label, a works picker, a comments editor and a VR button. The eight
        /// answer buttons carry the same names and order as intColCompliantPass through
        /// intColCompliantFail (0 to 7).
        /// </summary>
        private ButtonEx btnR1_1Pass;
        private ButtonEx btnR1_1NA;
        private ButtonEx btnR1_1NI;
        private ButtonEx btnR1_1AFCost;
        private ButtonEx btnR1_1AFTiming;
        private ButtonEx btnR1_1AFResident;
        private ButtonEx btnR1_1AFPhysical;
        private ButtonEx btnR1_1Fail;
        /// <summary>
        /// After the answer buttons come the cost label, the works picker, the comments editor and
        /// the VR button. Cost and Works are the two extra columns at indices 9 and 8.
        /// </summary>
        private Label lblR1_1Cost;
        private PickerEx pR1_1Works;
        private EditorEx edR1_1Comments;
        private ButtonEx btnR1_1VR;
        /// <summary>
        /// Region 1 declares questions 1, 2 and 3, each with the same thirteen-member layout.
        /// </summary>
        private Label lblR1_2Element;
        private ButtonEx btnR1_2Pass;
        private ButtonEx btnR1_2NA;
        private ButtonEx btnR1_2NI;
        private ButtonEx btnR1_2AFCost;
        private ButtonEx btnR1_2AFTiming;
        private ButtonEx btnR1_2AFResident;
        private ButtonEx btnR1_2AFPhysical;
        private ButtonEx btnR1_2Fail;
        private Label lblR1_2Cost;
        private PickerEx pR1_2Works;
        private EditorEx edR1_2Comments;
        private ButtonEx btnR1_2VR;
        private Label lblR1_3Element;
        private ButtonEx btnR1_3Pass;
        private ButtonEx btnR1_3NA;
        private ButtonEx btnR1_3NI;
        private ButtonEx btnR1_3AFCost;
        private ButtonEx btnR1_3AFTiming;
        private ButtonEx btnR1_3AFResident;
        private ButtonEx btnR1_3AFPhysical;
        private ButtonEx btnR1_3Fail;
        private Label lblR1_3Cost;
        private PickerEx pR1_3Works;
        private EditorEx edR1_3Comments;
        private ButtonEx btnR1_3VR;
        /// <summary>
        /// Region-level summary labels for compliance and cost, which appear once after each
        /// region's question rows.
        /// </summary>
        private Label lblR1Compliant;
        private Label lblR1Cost;

        /// <summary>
        /// Region 2 declares seventeen question rows: 1 to 15, 7a and 17, in the declared order
        /// 1–7, 7a, 8–15, 17.
        /// </summary>
        private Label lblR2_1Element;
        private ButtonEx btnR2_1Pass;
        private ButtonEx btnR2_1NA;
        private ButtonEx btnR2_1NI;
        private ButtonEx btnR2_1AFCost;
        private ButtonEx btnR2_1AFTiming;
        private ButtonEx btnR2_1AFResident;
        private ButtonEx btnR2_1AFPhysical;
        private ButtonEx btnR2_1Fail;
        private Label lblR2_1Cost;
        private PickerEx pR2_1Works;
        private EditorEx edR2_1Comments;
        private ButtonEx btnR2_1VR;
        private Label lblR2_2Element;
        private ButtonEx btnR2_2Pass;
        private ButtonEx btnR2_2NA;
        private ButtonEx btnR2_2NI;
        private ButtonEx btnR2_2AFCost;
        private ButtonEx btnR2_2AFTiming;
        private ButtonEx btnR2_2AFResident;
        private ButtonEx btnR2_2AFPhysical;
        private ButtonEx btnR2_2Fail;
        private Label lblR2_2Cost;
        private PickerEx pR2_2Works;
        private EditorEx edR2_2Comments;
        private ButtonEx btnR2_2VR;
        private Label lblR2_3Element;
        private ButtonEx btnR2_3Pass;
        private ButtonEx btnR2_3NA;
        private ButtonEx btnR2_3NI;
        private ButtonEx btnR2_3AFCost;
        private ButtonEx btnR2_3AFTiming;
        private ButtonEx btnR2_3AFResident;
        private ButtonEx btnR2_3AFPhysical;
        private ButtonEx btnR2_3Fail;
        private Label lblR2_3Cost;
        private PickerEx pR2_3Works;
        private EditorEx edR2_3Comments;
        private ButtonEx btnR2_3VR;
        private Label lblR2_4Element;
        private ButtonEx btnR2_4Pass;
        private ButtonEx btnR2_4NA;
        private ButtonEx btnR2_4NI;
        private ButtonEx btnR2_4AFCost;
        private ButtonEx btnR2_4AFTiming;
        private ButtonEx btnR2_4AFResident;
        private ButtonEx btnR2_4AFPhysical;
        private ButtonEx btnR2_4Fail;
        private Label lblR2_4Cost;
        private PickerEx pR2_4Works;
        private EditorEx edR2_4Comments;
        private ButtonEx btnR2_4VR;
        private Label lblR2_5Element;
        private ButtonEx btnR2_5Pass;
        private ButtonEx btnR2_5NA;
        private ButtonEx btnR2_5NI;
        private ButtonEx btnR2_5AFCost;
        private ButtonEx btnR2_5AFTiming;
        private ButtonEx btnR2_5AFResident;
        private ButtonEx btnR2_5AFPhysical;
        private ButtonEx btnR2_5Fail;
        private Label lblR2_5Cost;
        private PickerEx pR2_5Works;
        private EditorEx edR2_5Comments;
        private ButtonEx btnR2_5VR;
        private Label lblR2_6Element;
        private ButtonEx btnR2_6Pass;
        private ButtonEx btnR2_6NA;
        private ButtonEx btnR2_6NI;
        private ButtonEx btnR2_6AFCost;
        private ButtonEx btnR2_6AFTiming;
        private ButtonEx btnR2_6AFResident;
        private ButtonEx btnR2_6AFPhysical;
        private ButtonEx btnR2_6Fail;
        private Label lblR2_6Cost;
        private PickerEx pR2_6Works;
        private EditorEx edR2_6Comments;
        private ButtonEx btnR2_6VR;
        private Label lblR2_7Element;
        private ButtonEx btnR2_7Pass;
        private ButtonEx btnR2_7NA;
        private ButtonEx btnR2_7NI;
        private ButtonEx btnR2_7AFCost;
        private ButtonEx btnR2_7AFTiming;
        private ButtonEx btnR2_7AFResident;
        private ButtonEx btnR2_7AFPhysical;
        private ButtonEx btnR2_7Fail;
        private Label lblR2_7Cost;
        private PickerEx pR2_7Works;
        private EditorEx edR2_7Comments;
        private ButtonEx btnR2_7VR;
        /// <summary>
        /// Question 7a uses the full thirteen-member row layout, the same as the numbered
        /// questions.
        /// </summary>
        private Label lblR2_7aElement;
        private ButtonEx btnR2_7aPass;
        private ButtonEx btnR2_7aNA;
        private ButtonEx btnR2_7aNI;
        private ButtonEx btnR2_7aAFCost;
        private ButtonEx btnR2_7aAFTiming;
        private ButtonEx btnR2_7aAFResident;
        private ButtonEx btnR2_7aAFPhysical;
        private ButtonEx btnR2_7aFail;
        private Label lblR2_7aCost;
        private PickerEx pR2_7aWorks;
        private EditorEx edR2_7aComments;
        private ButtonEx btnR2_7aVR;
        private Label lblR2_8Element;
        private ButtonEx btnR2_8Pass;
        private ButtonEx btnR2_8NA;
        private ButtonEx btnR2_8NI;
        private ButtonEx btnR2_8AFCost;
        private ButtonEx btnR2_8AFTiming;
        private ButtonEx btnR2_8AFResident;
        private ButtonEx btnR2_8AFPhysical;
        private ButtonEx btnR2_8Fail;
        private Label lblR2_8Cost;
        private PickerEx pR2_8Works;
        private EditorEx edR2_8Comments;
        private ButtonEx btnR2_8VR;
        private Label lblR2_9Element;
        private ButtonEx btnR2_9Pass;
        private ButtonEx btnR2_9NA;
        private ButtonEx btnR2_9NI;
        private ButtonEx btnR2_9AFCost;
        private ButtonEx btnR2_9AFTiming;
        private ButtonEx btnR2_9AFResident;
        private ButtonEx btnR2_9AFPhysical;
        private ButtonEx btnR2_9Fail;
        private Label lblR2_9Cost;
        private PickerEx pR2_9Works;
        private EditorEx edR2_9Comments;
        private ButtonEx btnR2_9VR;
        private Label lblR2_10Element;
        private ButtonEx btnR2_10Pass;
        private ButtonEx btnR2_10NA;
        private ButtonEx btnR2_10NI;
        private ButtonEx btnR2_10AFCost;
        private ButtonEx btnR2_10AFTiming;
        private ButtonEx btnR2_10AFResident;
        private ButtonEx btnR2_10AFPhysical;
        private ButtonEx btnR2_10Fail;
        private Label lblR2_10Cost;
        private PickerEx pR2_10Works;
        private EditorEx edR2_10Comments;
        private ButtonEx btnR2_10VR;
        private Label lblR2_11Element;
        private ButtonEx btnR2_11Pass;
        private ButtonEx btnR2_11NA;
        private ButtonEx btnR2_11NI;
        private ButtonEx btnR2_11AFCost;
        private ButtonEx btnR2_11AFTiming;
        private ButtonEx btnR2_11AFResident;
        private ButtonEx btnR2_11AFPhysical;
        private ButtonEx btnR2_11Fail;
        private Label lblR2_11Cost;
        private PickerEx pR2_11Works;
        private EditorEx edR2_11Comments;
        private ButtonEx btnR2_11VR;
        private Label lblR2_12Element;
        private ButtonEx btnR2_12Pass;
        private ButtonEx btnR2_12NA;
        private ButtonEx btnR2_12NI;
        private ButtonEx btnR2_12AFCost;
        private ButtonEx btnR2_12AFTiming;
        private ButtonEx btnR2_12AFResident;
        private ButtonEx btnR2_12AFPhysical;
        private ButtonEx btnR2_12Fail;
        private Label lblR2_12Cost;
        private PickerEx pR2_12Works;
        private EditorEx edR2_12Comments;
        private ButtonEx btnR2_12VR;
        private Label lblR2_13Element;
        private ButtonEx btnR2_13Pass;
        private ButtonEx btnR2_13NA;
        private ButtonEx btnR2_13NI;
        private ButtonEx btnR2_13AFCost;
        private ButtonEx btnR2_13AFTiming;
        private ButtonEx btnR2_13AFResident;
        private ButtonEx btnR2_13AFPhysical;
        private ButtonEx btnR2_13Fail;
        private Label lblR2_13Cost;
        private PickerEx pR2_13Works;
        private EditorEx edR2_13Comments;
        private ButtonEx btnR2_13VR;
        private Label lblR2_14Element;
        private ButtonEx btnR2_14Pass;
        private ButtonEx btnR2_14NA;
        private ButtonEx btnR2_14NI;
        private ButtonEx btnR2_14AFCost;
        private ButtonEx btnR2_14AFTiming;
        private ButtonEx btnR2_14AFResident;
        private ButtonEx btnR2_14AFPhysical;
        private ButtonEx btnR2_14Fail;
        private Label lblR2_14Cost;
        private PickerEx pR2_14Works;
        private EditorEx edR2_14Comments;
        private ButtonEx btnR2_14VR;
        private Label lblR2_15Element;
        private ButtonEx btnR2_15Pass;
        private ButtonEx btnR2_15NA;
        private ButtonEx btnR2_15NI;
        private ButtonEx btnR2_15AFCost;
        private ButtonEx btnR2_15AFTiming;
        private ButtonEx btnR2_15AFResident;
        private ButtonEx btnR2_15AFPhysical;
        private ButtonEx btnR2_15Fail;
        private Label lblR2_15Cost;
        private PickerEx pR2_15Works;
        private EditorEx edR2_15Comments;
        private ButtonEx btnR2_15VR;
        /// <summary>
        /// The last question row declared for region 2 is 17.
        /// </summary>
        private Label lblR2_17Element;
        private ButtonEx btnR2_17Pass;
        private ButtonEx btnR2_17NA;
        private ButtonEx btnR2_17NI;
        private ButtonEx btnR2_17AFCost;
        private ButtonEx btnR2_17AFTiming;
        private ButtonEx btnR2_17AFResident;
        private ButtonEx btnR2_17AFPhysical;
        private ButtonEx btnR2_17Fail;
        private Label lblR2_17Cost;
        private PickerEx pR2_17Works;
        private EditorEx edR2_17Comments;
        private ButtonEx btnR2_17VR;
        /// <summary>
        /// Region 2 has two pairs of summary labels, one for 2 and one for 2b. This matches its two
        /// heading sets.
        /// </summary>
        private Label lblR2Compliant;
        private Label lblR2Cost;
        private Label lblR2bCompliant;
        private Label lblR2bCost;

        /// <summary>
        /// Region 3 declares questions 1 to 5, 10 and 10a, seven rows in all.
        /// </summary>
        private Label lblR3_1Element;
        private ButtonEx btnR3_1Pass;
        private ButtonEx btnR3_1NA;
        private ButtonEx btnR3_1NI;
        private ButtonEx btnR3_1AFCost;
        private ButtonEx btnR3_1AFTiming;
        private ButtonEx btnR3_1AFResident;
        private ButtonEx btnR3_1AFPhysical;
        private ButtonEx btnR3_1Fail;
        private Label lblR3_1Cost;
        private PickerEx pR3_1Works;
        private EditorEx edR3_1Comments;
        private ButtonEx btnR3_1VR;
        private Label lblR3_2Element;
        private ButtonEx btnR3_2Pass;
        private ButtonEx btnR3_2NA;
        private ButtonEx btnR3_2NI;
        private ButtonEx btnR3_2AFCost;
        private ButtonEx btnR3_2AFTiming;
        private ButtonEx btnR3_2AFResident;
        private ButtonEx btnR3_2AFPhysical;
        private ButtonEx btnR3_2Fail;
        private Label lblR3_2Cost;
        private PickerEx pR3_2Works;
        private EditorEx edR3_2Comments;
        private ButtonEx btnR3_2VR;
        private Label lblR3_3Element;
        private ButtonEx btnR3_3Pass;
        private ButtonEx btnR3_3NA;
        private ButtonEx btnR3_3NI;
        private ButtonEx btnR3_3AFCost;
        private ButtonEx btnR3_3AFTiming;
        private ButtonEx btnR3_3AFResident;
        private ButtonEx btnR3_3AFPhysical;
        private ButtonEx btnR3_3Fail;
        private Label lblR3_3Cost;
        private PickerEx pR3_3Works;
        private EditorEx edR3_3Comments;
        private ButtonEx btnR3_3VR;
        private Label lblR3_4Element;
        private ButtonEx btnR3_4Pass;
        private ButtonEx btnR3_4NA;
        private ButtonEx btnR3_4NI;
        private ButtonEx btnR3_4AFCost;
        private ButtonEx btnR3_4AFTiming;
        private ButtonEx btnR3_4AFResident;
        private ButtonEx btnR3_4AFPhysical;
        private ButtonEx btnR3_4Fail;
        private Label lblR3_4Cost;
        private PickerEx pR3_4Works;
        private EditorEx edR3_4Comments;
        private ButtonEx btnR3_4VR;
        private Label lblR3_5Element;
        private ButtonEx btnR3_5Pass;
        private ButtonEx btnR3_5NA;
        private ButtonEx btnR3_5NI;
        private ButtonEx btnR3_5AFCost;
        private ButtonEx btnR3_5AFTiming;
        private ButtonEx btnR3_5AFResident;
        private ButtonEx btnR3_5AFPhysical;
        private ButtonEx btnR3_5Fail;
        private Label lblR3_5Cost;
        private PickerEx pR3_5Works;
        private EditorEx edR3_5Comments;
        private ButtonEx btnR3_5VR;
        private Label lblR3_10Element;
        private ButtonEx btnR3_10Pass;
        private ButtonEx btnR3_10NA;
        private ButtonEx btnR3_10NI;
        private ButtonEx btnR3_10AFCost;
        private ButtonEx btnR3_10AFTiming;
        private ButtonEx btnR3_10AFResident;
        private ButtonEx btnR3_10AFPhysical;
        private ButtonEx btnR3_10Fail;
        private Label lblR3_10Cost;
        private PickerEx pR3_10Works;
        private EditorEx edR3_10Comments;
        private ButtonEx btnR3_10VR;
        /// <summary>
        /// Question 10a, like 7a in region 2, is a full thirteen-member row.
        /// </summary>
        private Label lblR3_10aElement;
        private ButtonEx btnR3_10aPass;
        private ButtonEx btnR3_10aNA;
        private ButtonEx btnR3_10aNI;
        private ButtonEx btnR3_10aAFCost;
        private ButtonEx btnR3_10aAFTiming;
        private ButtonEx btnR3_10aAFResident;
        private ButtonEx btnR3_10aAFPhysical;
        private ButtonEx btnR3_10aFail;
        private Label lblR3_10aCost;
        private PickerEx pR3_10aWorks;
        private EditorEx edR3_10aComments;
        private ButtonEx btnR3_10aVR;
        /// <summary>
        /// Region 3 compliance and cost summary labels.
        /// </summary>
        private Label lblR3Compliant;
        private Label lblR3Cost;
        /// <summary>
        /// Region 4 declares questions 1, 2, 4, 8, 9 and 10, six rows in all.
        /// </summary>
        private Label lblR4_1Element;
        private ButtonEx btnR4_1Pass;
        private ButtonEx btnR4_1NA;
        private ButtonEx btnR4_1NI;
        private ButtonEx btnR4_1AFCost;
        private ButtonEx btnR4_1AFTiming;
        private ButtonEx btnR4_1AFResident;
        private ButtonEx btnR4_1AFPhysical;
        private ButtonEx btnR4_1Fail;
        private Label lblR4_1Cost;
        private PickerEx pR4_1Works;
        private EditorEx edR4_1Comments;
        private ButtonEx btnR4_1VR;
        private Label lblR4_2Element;
        private ButtonEx btnR4_2Pass;
        private ButtonEx btnR4_2NA;
        private ButtonEx btnR4_2NI;
        private ButtonEx btnR4_2AFCost;
        private ButtonEx btnR4_2AFTiming;
        private ButtonEx btnR4_2AFResident;
        private ButtonEx btnR4_2AFPhysical;
        private ButtonEx btnR4_2Fail;
        private Label lblR4_2Cost;
        private PickerEx pR4_2Works;
        private EditorEx edR4_2Comments;
        private ButtonEx btnR4_2VR;
        private Label lblR4_4Element;
        private ButtonEx btnR4_4Pass;
        private ButtonEx btnR4_4NA;
        private ButtonEx btnR4_4NI;
        private ButtonEx btnR4_4AFCost;
        private ButtonEx btnR4_4AFTiming;
        private ButtonEx btnR4_4AFResident;
        private ButtonEx btnR4_4AFPhysical;
        private ButtonEx btnR4_4Fail;
        private Label lblR4_4Cost;
        private PickerEx pR4_4Works;
        private EditorEx edR4_4Comments;
        private ButtonEx btnR4_4VR;
        private Label lblR4_8Element;
        private ButtonEx btnR4_8Pass;
        private ButtonEx btnR4_8NA;
        private ButtonEx btnR4_8NI;
        private ButtonEx btnR4_8AFCost;
        private ButtonEx btnR4_8AFTiming;
        private ButtonEx btnR4_8AFResident;
        private ButtonEx btnR4_8AFPhysical;
        private ButtonEx btnR4_8Fail;
        private Label lblR4_8Cost;
        private PickerEx pR4_8Works;
        private EditorEx edR4_8Comments;
        private ButtonEx btnR4_8VR;
        private Label lblR4_9Element;
        private ButtonEx btnR4_9Pass;
        private ButtonEx btnR4_9NA;
        private ButtonEx btnR4_9NI;
        private ButtonEx btnR4_9AFCost;
        private ButtonEx btnR4_9AFTiming;
        private ButtonEx btnR4_9AFResident;
        private ButtonEx btnR4_9AFPhysical;
        private ButtonEx btnR4_9Fail;
        private Label lblR4_9Cost;
        private PickerEx pR4_9Works;
        private EditorEx edR4_9Comments;
        private ButtonEx btnR4_9VR;
        private Label lblR4_10Element;
        private ButtonEx btnR4_10Pass;
        private ButtonEx btnR4_10NA;
        private ButtonEx btnR4_10NI;
        private ButtonEx btnR4_10AFCost;
        private ButtonEx btnR4_10AFTiming;
        private ButtonEx btnR4_10AFResident;
        private ButtonEx btnR4_10AFPhysical;
        private ButtonEx btnR4_10Fail;
        private Label lblR4_10Cost;
        private PickerEx pR4_10Works;
        private EditorEx edR4_10Comments;
        private ButtonEx btnR4_10VR;
        /// <summary>
        /// Region 4 compliance and cost summary labels.
        /// </summary>
        private Label lblR4Compliant;
        private Label lblR4Cost;
        /// <summary>
        /// Region 5 declares a single question row, 1.
        /// </summary>
        private Label lblR5_1Element;
        private ButtonEx btnR5_1Pass;
        private ButtonEx btnR5_1NA;
        private ButtonEx btnR5_1NI;
        private ButtonEx btnR5_1AFCost;
        private ButtonEx btnR5_1AFTiming;
        private ButtonEx btnR5_1AFResident;
        private ButtonEx btnR5_1AFPhysical;
        private ButtonEx btnR5_1Fail;
        private Label lblR5_1Cost;
        private PickerEx pR5_1Works;
        private EditorEx edR5_1Comments;
        private ButtonEx btnR5_1VR;
        /// <summary>
        /// Region 5 compliance and cost summary labels, following its one question row.
        /// </summary>
        private Label lblR5Compliant;
        private Label lblR5Cost;
        /// <summary>
        /// Region 6 declares questions 1 to 8, each with the usual thirteen members.
        /// </summary>
        private Label lblR6_1Element;
        private ButtonEx btnR6_1Pass;
        private ButtonEx btnR6_1NA;
        private ButtonEx btnR6_1NI;
        private ButtonEx btnR6_1AFCost;
        private ButtonEx btnR6_1AFTiming;
        private ButtonEx btnR6_1AFResident;
        private ButtonEx btnR6_1AFPhysical;
        private ButtonEx btnR6_1Fail;
        private Label lblR6_1Cost;
        private PickerEx pR6_1Works;
        private EditorEx edR6_1Comments;
        private ButtonEx btnR6_1VR;
        private Label lblR6_2Element;
        private ButtonEx btnR6_2Pass;
        private ButtonEx btnR6_2NA;
        private ButtonEx btnR6_2NI;
        private ButtonEx btnR6_2AFCost;
        private ButtonEx btnR6_2AFTiming;
        private ButtonEx btnR6_2AFResident;
        private ButtonEx btnR6_2AFPhysical;
        private ButtonEx btnR6_2Fail;
        private Label lblR6_2Cost;
        private PickerEx pR6_2Works;
        private EditorEx edR6_2Comments;
        private ButtonEx btnR6_2VR;
        private Label lblR6_3Element;
        private ButtonEx btnR6_3Pass;
        private ButtonEx btnR6_3NA;
        private ButtonEx btnR6_3NI;
        private ButtonEx btnR6_3AFCost;
        private ButtonEx btnR6_3AFTiming;
        private ButtonEx btnR6_3AFResident;
        private ButtonEx btnR6_3AFPhysical;
        private ButtonEx btnR6_3Fail;
        private Label lblR6_3Cost;
        private PickerEx pR6_3Works;
        private EditorEx edR6_3Comments;
        private ButtonEx btnR6_3VR;
        private Label lblR6_4Element;
        private ButtonEx btnR6_4Pass;
        private ButtonEx btnR6_4NA;
        private ButtonEx btnR6_4NI;
        private ButtonEx btnR6_4AFCost;
        private ButtonEx btnR6_4AFTiming;
        private ButtonEx btnR6_4AFResident;
        private ButtonEx btnR6_4AFPhysical;
        private ButtonEx btnR6_4Fail;
        private Label lblR6_4Cost;
        private PickerEx pR6_4Works;
        private EditorEx edR6_4Comments;
        private ButtonEx btnR6_4VR;
        private Label lblR6_5Element;
        private ButtonEx btnR6_5Pass;
        private ButtonEx btnR6_5NA;
        private ButtonEx btnR6_5NI;
        private ButtonEx btnR6_5AFCost;
        private ButtonEx btnR6_5AFTiming;
        private ButtonEx btnR6_5AFResident;
        private ButtonEx btnR6_5AFPhysical;
        private ButtonEx btnR6_5Fail;
        private Label lblR6_5Cost;
        private PickerEx pR6_5Works;
        private EditorEx edR6_5Comments;
        private ButtonEx btnR6_5VR;
        private Label lblR6_6Element;
        private ButtonEx btnR6_6Pass;
        private ButtonEx btnR6_6NA;
        private ButtonEx btnR6_6NI;
        private ButtonEx btnR6_6AFCost;
        private ButtonEx btnR6_6AFTiming;
        private ButtonEx btnR6_6AFResident;
        private ButtonEx btnR6_6AFPhysical;
        private ButtonEx btnR6_6Fail;
        private Label lblR6_6Cost;
        private PickerEx pR6_6Works;
        private EditorEx edR6_6Comments;
        private ButtonEx btnR6_6VR;
        private Label lblR6_7Element;
        private ButtonEx btnR6_7Pass;
        private ButtonEx btnR6_7NA;
        private ButtonEx btnR6_7NI;
        private ButtonEx btnR6_7AFCost;
        private ButtonEx btnR6_7AFTiming;
        private ButtonEx btnR6_7AFResident;
        private ButtonEx btnR6_7AFPhysical;
        private ButtonEx btnR6_7Fail;
        private Label lblR6_7Cost;
        private PickerEx pR6_7Works;
        private EditorEx edR6_7Comments;
        private ButtonEx btnR6_7VR;
        private Label lblR6_8Element;
        private ButtonEx btnR6_8Pass;
        private ButtonEx btnR6_8NA;
        private ButtonEx btnR6_8NI;
        private ButtonEx btnR6_8AFCost;
        private ButtonEx btnR6_8AFTiming;
        private ButtonEx btnR6_8AFResident;
        private ButtonEx btnR6_8AFPhysical;
        private ButtonEx btnR6_8Fail;
        private Label lblR6_8Cost;
        private PickerEx pR6_8Works;
        private EditorEx edR6_8Comments;
        private ButtonEx btnR6_8VR;
        /// <summary>
        /// Region 6 compliance and cost summary labels.
        /// </summary>
        private Label lblR6Compliant;
        private Label lblR6Cost;
        /// <summary>
        /// Region 7 declares questions 1, 4, 5, 6, 8 and 9. Across regions 1 to 7 this makes 3 + 17
        /// + 7 + 6 + 1 + 8 + 6 = 48 question rows of thirteen fields each, 624 fields.
        /// </summary>
        private Label lblR7_1Element;
        private ButtonEx btnR7_1Pass;
        private ButtonEx btnR7_1NA;
        private ButtonEx btnR7_1NI;
        private ButtonEx btnR7_1AFCost;
        private ButtonEx btnR7_1AFTiming;
        private ButtonEx btnR7_1AFResident;
        private ButtonEx btnR7_1AFPhysical;
        private ButtonEx btnR7_1Fail;
        private Label lblR7_1Cost;
        private PickerEx pR7_1Works;
        private EditorEx edR7_1Comments;
        private ButtonEx btnR7_1VR;
        private Label lblR7_4Element;
        private ButtonEx btnR7_4Pass;
        private ButtonEx btnR7_4NA;
        private ButtonEx btnR7_4NI;
        private ButtonEx btnR7_4AFCost;
        private ButtonEx btnR7_4AFTiming;
        private ButtonEx btnR7_4AFResident;
        private ButtonEx btnR7_4AFPhysical;
        private ButtonEx btnR7_4Fail;
        private Label lblR7_4Cost;
        private PickerEx pR7_4Works;
        private EditorEx edR7_4Comments;
        private ButtonEx btnR7_4VR;
        private Label lblR7_5Element;
        private ButtonEx btnR7_5Pass;
        private ButtonEx btnR7_5NA;
        private ButtonEx btnR7_5NI;
        private ButtonEx btnR7_5AFCost;
        private ButtonEx btnR7_5AFTiming;
        private ButtonEx btnR7_5AFResident;
        private ButtonEx btnR7_5AFPhysical;
        private ButtonEx btnR7_5Fail;
        private Label lblR7_5Cost;
        private PickerEx pR7_5Works;
        private EditorEx edR7_5Comments;
        private ButtonEx btnR7_5VR;
        private Label lblR7_6Element;
        private ButtonEx btnR7_6Pass;
        private ButtonEx btnR7_6NA;
        private ButtonEx btnR7_6NI;
        private ButtonEx btnR7_6AFCost;
        private ButtonEx btnR7_6AFTiming;
        private ButtonEx btnR7_6AFResident;
        private ButtonEx btnR7_6AFPhysical;
        private ButtonEx btnR7_6Fail;
        private Label lblR7_6Cost;
        private PickerEx pR7_6Works;
        private EditorEx edR7_6Comments;
        private ButtonEx btnR7_6VR;
        private Label lblR7_8Element;
        private ButtonEx btnR7_8Pass;
        private ButtonEx btnR7_8NA;
        private ButtonEx btnR7_8NI;
        private ButtonEx btnR7_8AFCost;
        private ButtonEx btnR7_8AFTiming;
        private ButtonEx btnR7_8AFResident;
        private ButtonEx btnR7_8AFPhysical;
        private ButtonEx btnR7_8Fail;
        private Label lblR7_8Cost;
        private PickerEx pR7_8Works;
        private EditorEx edR7_8Comments;
        private ButtonEx btnR7_8VR;
        private Label lblR7_9Element;
        private ButtonEx btnR7_9Pass;
        private ButtonEx btnR7_9NA;
        private ButtonEx btnR7_9NI;
        private ButtonEx btnR7_9AFCost;
        private ButtonEx btnR7_9AFTiming;
        private ButtonEx btnR7_9AFResident;
        private ButtonEx btnR7_9AFPhysical;
        private ButtonEx btnR7_9Fail;
        private Label lblR7_9Cost;
        private PickerEx pR7_9Works;
        private EditorEx edR7_9Comments;
        private ButtonEx btnR7_9VR;
        /// <summary>
        /// Region 7 compliance and cost summary labels, the last of the per-region pairs.
        /// </summary>
        private Label lblR7Compliant;
        private Label lblR7Cost;


        // End page
        private Label lblHeaderEnd;
        /// <summary>
        /// The End section holds a compliance override and an overall comments area.
        /// </summary>
        private Label lblCompliantOverride;
        /// <summary>
        /// The type here is the Switch alias from the file's using directives. In C# an alias wins
        /// over a same-named type brought in by a using-namespace directive, so this is always the
        /// Xamarin.Forms Switch.
        /// </summary>
        private Switch swCompliantOverride;
        /// <summary>
        /// The override reason follows the same three-part pattern as the comments below: a label,
        /// a button and an EditorEx.
        /// </summary>
        private Label lblCompliantOverrideReason;
        private ButtonEx btnCompliantOverrideReason;
        private EditorEx edCompliantOverrideReason;
        /// <summary>
        /// Overall comments: a label, a button and an EditorEx, the same grouping used for the
        /// override reason.
        /// </summary>
        private Label lblComments;
        private ButtonEx btnComments;
        private EditorEx edComments;

        /// <summary>
        /// A standalone button, grouped with neither the navigation controls nor the End section.
        /// </summary>
        private ButtonEx btnTest;

        // HELP
        private Label lblHelpHeader;
        /// <summary>
        /// The help panel has one header label, twelve sub-headers, four sub-sub-headers and twenty
        /// text labels, each set numbered from 1.
        /// </summary>
        private Label lblHelpSubHeader1;
        private Label lblHelpSubHeader2;
        private Label lblHelpSubHeader3;
        private Label lblHelpSubHeader4;
        private Label lblHelpSubHeader5;
        private Label lblHelpSubHeader6;
        private Label lblHelpSubHeader7;
        private Label lblHelpSubHeader8;
        private Label lblHelpSubHeader9;
        private Label lblHelpSubHeader10;
        private Label lblHelpSubHeader11;
        private Label lblHelpSubHeader12;
        /// <summary>
        /// Sub-sub-headers 1 to 4, a third heading level under the twelve sub-headers.
        /// </summary>
        private Label lblHelpSubSubHeader1;
        private Label lblHelpSubSubHeader2;
        private Label lblHelpSubSubHeader3;
        private Label lblHelpSubSubHeader4;
        /// <summary>
        /// Help text labels 1 to 20.
        /// </summary>
        private Label lblHelpText1;
        private Label lblHelpText2;
        private Label lblHelpText3;
        private Label lblHelpText4;
        private Label lblHelpText5;
        private Label lblHelpText6;
        private Label lblHelpText7;
        private Label lblHelpText8;
        private Label lblHelpText9;
        private Label lblHelpText10;
        private Label lblHelpText11;
        private Label lblHelpText12;
        private Label lblHelpText13;
        private Label lblHelpText14;
        private Label lblHelpText15;
        private Label lblHelpText16;
        private Label lblHelpText17;
        private Label lblHelpText18;
        private Label lblHelpText19;
        private Label lblHelpText20;

        // Bottom buttons
        private ButtonEx btnCalculate;
        /// <summary>
        /// Calculate and Save share the 120 width, the same as Previous and Next.
        /// </summary>
        private ButtonEx btnSave;

        // Footer
        private ProgressBarEx pbStatus;
        /// <summary>
        /// Footer values sit beside the progress bar: a compliance label and a cost label.
        /// </summary>
        private Label lblCompliant;
        /// <summary>
        /// Footer cost label, beside the compliance label.
        /// </summary>
        private Label lblCost;
        /// <summary>
        /// Footer SAP label, the last control field.
        /// </summary>
        private Label lblSAP;


        #endregion Variables

    }
}
