/*
 * Builds and runs the windows detail page. A fixed header asks for the overall window area and
 * whether more than one type of multiple glazing is present. Below it sits either a non-measured
 * grid with whole-dwelling glazing figures or a measured grid showing one window slot at a time.
 * The constructor lays out the three grids in code, hands them to
 * UserInterface.EnergyMasterPage.CreateDetailPage, and loads values through GetData while
 * bInitialized is false, so handlers only adjust enabled states during the load. Later, toggle
 * handlers and the public Callback_ methods enable, disable or reset dependent controls, copy the
 * controls into objEntity2 through SetData, and ask the master page to validate.
 */
using System;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core.Modules;
using static DralaVio.ViewModels.PopupMenu;
using Xamarin.Forms;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_Windows : ContentPage
    {
        #region Declarations

        const string strClassName = "EnergyPage_Windows.Detail.xaml.cs";

        // Initialized
        public bool bInitialized;

        // Controls
        private int intRow;
        /// <summary>
        /// Single vertical stack that holds objGridContent. It is passed by ref, with
        /// objGridSubHeader, to CreateDetailPage, and the returned view becomes this page's
        /// Content.
        /// </summary>
        private StackLayout objStackLayoutContent;
        /// <summary>
        /// Header grid with the window-area button and the multiple-glazing switch.
        /// Callback_btnWindowAreaMain shrinks its rows 3 and 4 to zero height when the measured
        /// grid is shown, and restores them to 5 and 3 otherwise.
        /// </summary>
        private Grid objGridSubHeader;
        private Grid objGridContent;
        /// <summary>
        /// Parent grid that stacks the non-measured grid in its row 0 and the measured grid in its
        /// row 1. Callback_btnWindowAreaMain makes exactly one of the two visible at a time.
        /// </summary>
        private Grid objGridContent_NonMeasured;
        /// <summary>
        /// Measured-window grid. It starts hidden, and all of its controls show the single window
        /// slot picked by UserInterface.EnergyMasterPage.intPartIndex_Windows.
        /// </summary>
        private Grid objGridContent_Measured;

        private Label lblSubTitle1;
        private LabelEx lblNotice;
        /// <summary>
        /// Public labels are the ones passed by ref to RemoveError or
        /// UserInterface.LabelEx_RemoveError, which clear an error mark once a value is recorded.
        /// Their IsEnabled state follows the control beside them.
        /// </summary>
        public LabelEx lblWindowAreaMain;
        private ButtonEx btnWindowAreaMain;
        private ButtonEx btnWindowAreaMainDefault;
        public LabelEx lblDoubleGlazingMultipleMain;
        private Switch swDoubleGlazingMultipleMain;
        /// <summary>
        /// Horizontal separator below the header switch row. It is hidden together with its two
        /// header rows when the measured grid is active.
        /// </summary>
        private BoxView objSeparatorSubHeader;

        private Label lblSubTitle2_NonMeasured;
        public LabelEx lblDoubleGlazingPercentageMain;
        private ButtonEx btnDoubleGlazingPercentageMain;
        /// <summary>
        /// The 25/50/75/100 buttons do not hold a value themselves. Each writes fixed text into
        /// btnDoubleGlazingPercentageMain and then runs Callback_btnDoubleGlazingPercentageMain.
        /// </summary>
        private ButtonEx btnDoubleGlazingPercentageMain25;
        private ButtonEx btnDoubleGlazingPercentageMain50;
        private ButtonEx btnDoubleGlazingPercentageMain75;
        private ButtonEx btnDoubleGlazingPercentageMain100;
        public LabelEx lblDoubleGlazingValuesKnownMain;
        private Switch swDoubleGlazingValuesKnownMain;
        public LabelEx lblDoubleGlazingUValueMain;
        private EntryEx entDoubleGlazingUValueMain;
        public LabelEx lblDoubleGlazingGValueMain;
        private EntryEx entDoubleGlazingGValueMain;
        public LabelEx lblDoubleGlazingSourceMain;
        private ButtonEx btnDoubleGlazingSourceMain;
        public LabelEx lblDoubleGlazingTypeMain;
        private ButtonEx btnDoubleGlazingTypeMain;
        public LabelEx lblDoubleGlazingInstalledMain;
        private ButtonEx btnDoubleGlazingInstalledMain;
        private LabelEx lblSubTitlePVC_NonMeasured;
        public LabelEx lblDoubleGlazingFrameTypePVCMain;
        private Switch swDoubleGlazingFrameTypePVCMain;
        public LabelEx lblDoubleGlazingAirGapMain;
        private ButtonEx btnDoubleGlazingAirGapMain;

        private Label lblSubTitle2_Measured;
        /// <summary>
        /// The measured controls below read and write one numbered slot of objEntity2 (1 to 12),
        /// chosen from intPartIndex_Windows in GetData and SetData.
        /// </summary>
        public LabelEx lblWindowLocation;
        private ButtonEx btnWindowLocation;
        private ButtonEx btnCopyPart;
        public LabelEx lblRooflight;
        private Switch swRooflight;
        public LabelEx lblWindowOrientation;
        private ButtonEx btnWindowOrientation;
        public LabelEx lblDoubleGlazingValuesKnown;
        private Switch swDoubleGlazingValuesKnown;
        public LabelEx lblWindowType;
        private ButtonEx btnWindowType;
        public LabelEx lblWindowArea;
        private EntryEx entWindowArea;
        public LabelEx lblDoubleGlazingUValue;
        private EntryEx entDoubleGlazingUValue;
        public LabelEx lblDoubleGlazingGValue;
        private EntryEx entDoubleGlazingGValue;
        public LabelEx lblDoubleGlazingSource;
        private ButtonEx btnDoubleGlazingSource;
        private LabelEx lblSubTitlePVC_Measured;
        public LabelEx lblFrameTypePVC;
        private Switch swFrameTypePVC;
        public LabelEx lblAirGap;
        private ButtonEx btnAirGap;

        // Entities
        private EntityRdSAPData_994_1 objEntity1;
        /// <summary>
        /// Holds both the single set of non-measured glazing fields and twelve numbered sets of
        /// measured-window fields, such as WindowLocation1 to WindowLocation12. This entity is the
        /// only one the page edits field by field.
        /// </summary>
        private EntityRdSAPData_994_2 objEntity2;
        /// <summary>
        /// objEntity3, and objEntity1 apart from its DwellingType1 check, are only filled and
        /// handed back through Module_RdSAP_994.GetData and SetData.
        /// </summary>
        private EntityRdSAPData_994_3 objEntity3;
        #endregion

        #region Constructor

        /// <summary>
        /// Builds every control up front: the header grid, then the non-measured and measured
        /// grids, then a one-column parent grid and a stack. The parts go to CreateDetailPage, and
        /// GetData runs last so the controls already exist when it fills them.
        /// </summary>
        public Energy_Detail_Windows()
        {
            // Controls
            objGridSubHeader = new Grid() { IsVisible = false };

            // Init
            InitializeComponent();

            // Init components
            IsBusy = true;
            // Zero page padding. The spacing between parts comes from each grid's own Margin
            // instead.
            Padding = new Thickness(0, 0, 0, 0);

            // **********
            // * HEADER *
            // **********

            // Create Grid - Sub Header
            objGridSubHeader = new Grid()
            {
                IsVisible = true,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto }, // Row 0 - Label Header
                    new RowDefinition { Height = GridLength.Auto }, // Row 1 - Notice
                    new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) }, // Row 2 - Switch Controls
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, // Row 3 - Separator
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) }, // Row 4 - Separator
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition
                    {
                        // The label column has a fixed width of 210 and the input column takes the
                        // rest. Both content grids below use the same split, so labels line up
                        // when the grids switch.
                        Width = new GridLength(210, GridUnitType.Absolute)
                    }, // Column 0 - Label
                    new ColumnDefinition
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    } // Column 1 - Entry
                }
            };

            // Apply style to Grid
            objGridSubHeader.BackgroundColor = UserInterface.objColorGrid;
            // Five units of spacing between rows and columns, with a 10-unit side margin, matching
            // the content grids' margins so the header and body align.
            objGridSubHeader.RowSpacing = 5;
            objGridSubHeader.ColumnSpacing = 5;
            objGridSubHeader.Padding = new Thickness(0, 0, 0, 0);
            objGridSubHeader.Margin = new Thickness(10, 5, 10, 0);
            // intRow is the running row cursor for the grid being filled. It is reset to 0 before
            // each grid is built, and each `intRow++` or `intRow += 2` moves the next control
            // down.
            intRow = 0;

            // Row: Label - Sub Title 1
            lblSubTitle1 = UserInterface.CreateLabelSubHeader("Window Details", true);
            // Row 0: the section title goes in column 0 only, because column 1 of the same row
            // holds the notice.
            objGridSubHeader.Children.Add(lblSubTitle1, 0, intRow);

            // Shading
            BoxView objBoxView = UserInterface.CreateShading(UserInterface.objColorBgStatus);
            // Children.Add(view, left, right, top, bottom) spans columns left to right-1. Here (1,
            // 2, 0, 1) puts the status shading in column 1 of row 0, behind the notice text only.
            objGridSubHeader.Children.Add(objBoxView, 1, 2, intRow, intRow + 1);

            // Notice
            lblNotice = UserInterface.CreateLabelEx("*NOTE: Typical is Approx 20% of the Total Floor Area.", true);
            lblNotice.TextColor = UserInterface.objColorFgStatus;
            // The notice shares row 0, column 1 with the shading added just before it, and is
            // drawn on top because it is added later.
            objGridSubHeader.Children.Add(lblNotice, 1, intRow);
            intRow++;

            // Row: Area of Windows

            // Label
            lblWindowAreaMain = UserInterface.CreateLabelEx("*Area of Windows :", true);
            objGridSubHeader.Children.Add(lblWindowAreaMain, 0, intRow);

            // Button
            btnWindowAreaMain = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
            btnWindowAreaMain.Capitals = "false";
            btnWindowAreaMain.Clicked += btnWindowAreaMain_OnButtonClicked;
            // Row 1: the area button and the default button share column 1. The default button is
            // aligned End, so it sits at the right edge over the same cell.
            objGridSubHeader.Children.Add(btnWindowAreaMain, 1, intRow);

            // Button (Default)
            btnWindowAreaMainDefault =
                UserInterface.CreateButtonInline(RdSAP_994.WindowAreaMain_Default, true, 170);
            // Its text is RdSAP_994.WindowAreaMain_Default, and clicking it copies that text into
            // btnWindowAreaMain. The button therefore acts as a one-tap shortcut for the default
            // choice.
            btnWindowAreaMainDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
            btnWindowAreaMainDefault.Capitals = "false";
            btnWindowAreaMainDefault.HorizontalOptions = LayoutOptions.End;
            btnWindowAreaMainDefault.Clicked += btnWindowAreaMainDefault_OnButtonClicked;
            objGridSubHeader.Children.Add(btnWindowAreaMainDefault, 1, intRow);
            intRow++;

            // Shading
            objBoxView = UserInterface.CreateShading();
            // Row 2 gets full-width shading behind the multiple-glazing switch, giving the striped
            // look of alternating rows.
            objGridSubHeader.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            // Row: Multiple Glazing / More than Typical

            // Label
            lblDoubleGlazingMultipleMain =
                UserInterface.CreateLabelEx("More than One Type of Multiple Glazing :", true);
            objGridSubHeader.Children.Add(lblDoubleGlazingMultipleMain, 0, intRow);

            // Switch
            swDoubleGlazingMultipleMain = UserInterface.CreateSwitch(false);
            swDoubleGlazingMultipleMain.VerticalOptions = LayoutOptions.Center;
            swDoubleGlazingMultipleMain.Toggled += swDoubleGlazingMultipleMain_Toggled;
            objGridSubHeader.Children.Add(swDoubleGlazingMultipleMain, 1, intRow);
            // Skips row 3 (the 5-unit spacer) so the separator lands in row 4 (the 3-unit row).
            intRow += 2;

            // Separator
            objSeparatorSubHeader =
                UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            // The separator spans both columns of row 4. When Callback_btnWindowAreaMain collapses
            // rows 3 and 4 to zero, this separator is also hidden.
            objGridSubHeader.Children.Add(objSeparatorSubHeader, 0, 2, intRow, intRow + 1);

            // **********
            // * CONTENT
            // **********

            // ** NON MEASURED **

            // Create Grid - Content
            objGridContent_NonMeasured = new Grid()
            {
                IsVisible = true,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid,
                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 0, 10, 10),
                RowDefinitions =
                {
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 0  - Label Header
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 1  - Select Percentage
                    new RowDefinition {Height = new GridLength(44, GridUnitType.Absolute)},
                    // Row 2  - Select U-Value / G-Value Known?
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 3  - Entry U-Value
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 4  - Entry G-Value
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 5  - Select U-Value / G-Value Data Source
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 6  - Select Type
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 7  - Select Installed
                    new RowDefinition {Height = new GridLength(5, GridUnitType.Absolute)},
                    // Row 8  - Separator
                    new RowDefinition {Height = new GridLength(1, GridUnitType.Absolute)},
                    // Row 9  - Separator
                    new RowDefinition {Height = new GridLength(5, GridUnitType.Absolute)},
                    // Row 10 - Separator
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 11 - Label Header
                    new RowDefinition {Height = new GridLength(44, GridUnitType.Absolute)},
                    // Row 12 - Select PVC Window Frames Present
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 13 - Select Air Gap
                    new RowDefinition {Height = new GridLength(5, GridUnitType.Absolute)},
                    // Row 14 - Separator
                    new RowDefinition {Height = new GridLength(3, GridUnitType.Absolute)},
                    // Row 15 - Separator
                    new RowDefinition {Height = new GridLength(5, GridUnitType.Absolute)}
                    // Row 16 - Separator
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition
                    {
                        // Same 210 / star column split as the header grid.
                        Width = new GridLength(210, GridUnitType.Absolute)
                    },
                    // Column 0 - Label
                    new ColumnDefinition
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    } // Column 1 - Entry
                }
            };

            // *** Clear Last Used Values ***
            intRow = 0;

            // Row: Sub-Title - Non Measured
            lblSubTitle2_NonMeasured = UserInterface.CreateLabelSubHeader("Non-Measured Window Details", true);
            // The non-measured grid fills rows as follows: 0 title, 1 percentage, 2 values-known
            // switch, 3 U-value, 4 g-value, 5 data source, 6 type, 7 installed, 9 thin separator,
            // 11 PVC subtitle, 12 PVC switch, 13 air gap, 15 separator. Rows 8, 10, 14 and 16 stay
            // empty as 5-unit spacers.
            objGridContent_NonMeasured.Children.Add(lblSubTitle2_NonMeasured, 0, 2, intRow, intRow + 1);
            intRow++;

            // Row: Percentage Multiple Glazed
            // Label
            lblDoubleGlazingPercentageMain = UserInterface.CreateLabelEx("Percent Multiple Glazed :", true);
            objGridContent_NonMeasured.Children.Add(lblDoubleGlazingPercentageMain, 0, intRow);

            // Button: Percent Multiple Glazed
            btnDoubleGlazingPercentageMain = UserInterface.CreateButtonActionList("0", false, 200);
            btnDoubleGlazingPercentageMain.Capitals = "false";
            btnDoubleGlazingPercentageMain.Clicked += btnDoubleGlazingPercentageMain_OnButtonClicked;
            // The percentage button and the four preset buttons all occupy row 1, column 1. The
            // presets are placed over the right part of the cell by End alignment plus the
            // TranslationX offsets below.
            objGridContent_NonMeasured.Children.Add(btnDoubleGlazingPercentageMain, 1, intRow);

            // Button: Percent Multiple Glazed - 25%
            btnDoubleGlazingPercentageMain25 = UserInterface.CreateButtonInline("25%", true, 63);
            btnDoubleGlazingPercentageMain25.BackgroundColor = UserInterface.objColorDralaVio;
            btnDoubleGlazingPercentageMain25.Capitals = "false";
            btnDoubleGlazingPercentageMain25.HorizontalOptions = LayoutOptions.End;
            // The offsets step by 67 (-201, -134, -67, then none for 100%), which lays the presets
            // out left to right as 25, 50, 75, 100, with 100% at the right edge.
            btnDoubleGlazingPercentageMain25.TranslationX = -201;
            btnDoubleGlazingPercentageMain25.Clicked += btnDoubleGlazingPercentageMain25_OnButtonClicked;
            objGridContent_NonMeasured.Children.Add(btnDoubleGlazingPercentageMain25, 1, intRow);

            // Button: Percent Multiple Glazed - 50%
            btnDoubleGlazingPercentageMain50 = UserInterface.CreateButtonInline("50%", true, 63);
            btnDoubleGlazingPercentageMain50.BackgroundColor = UserInterface.objColorDralaVioLight;
            btnDoubleGlazingPercentageMain50.Capitals = "false";
            btnDoubleGlazingPercentageMain50.HorizontalOptions = LayoutOptions.End;
            btnDoubleGlazingPercentageMain50.TranslationX = -134;
            btnDoubleGlazingPercentageMain50.Clicked += btnDoubleGlazingPercentageMain50_OnButtonClicked;
            objGridContent_NonMeasured.Children.Add(btnDoubleGlazingPercentageMain50, 1, intRow);

            // Button: Percent Multiple Glazed - 75%
            btnDoubleGlazingPercentageMain75 = UserInterface.CreateButtonInline("75%", true, 63);
            btnDoubleGlazingPercentageMain75.BackgroundColor = UserInterface.objColorNeutral;
            btnDoubleGlazingPercentageMain75.Capitals = "false";
            btnDoubleGlazingPercentageMain75.HorizontalOptions = LayoutOptions.End;
            btnDoubleGlazingPercentageMain75.TranslationX = -67;
            btnDoubleGlazingPercentageMain75.Clicked += btnDoubleGlazingPercentageMain75_OnButtonClicked;
            objGridContent_NonMeasured.Children.Add(btnDoubleGlazingPercentageMain75, 1, intRow);

            // Button: Percent Multiple Glazed - 100%
            btnDoubleGlazingPercentageMain100 = UserInterface.CreateButtonInline("100%", true, 63);
            btnDoubleGlazingPercentageMain100.BackgroundColor = UserInterface.objColorPass;
            btnDoubleGlazingPercentageMain100.Capitals = "false";
            btnDoubleGlazingPercentageMain100.HorizontalOptions = LayoutOptions.End;
            // No TranslationX, so the 100% button sits exactly at the right edge of the cell.
            btnDoubleGlazingPercentageMain100.Clicked += btnDoubleGlazingPercentageMain100_OnButtonClicked;
            objGridContent_NonMeasured.Children.Add(btnDoubleGlazingPercentageMain100, 1, intRow);
            intRow++;

            // Shading
            objBoxView = UserInterface.CreateShading();
            // Shading on row 2, behind the values-known switch. Shading goes on every other row,
            // which gives the alternating stripes.
            objGridContent_NonMeasured.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            // Row: Main Double Glazed U-Value Known
            // Label
            lblDoubleGlazingValuesKnownMain = UserInterface.CreateLabelEx("U-Value and g-Value Known :", true);
            objGridContent_NonMeasured.Children.Add(lblDoubleGlazingValuesKnownMain, 0, intRow);

            // Switch
            swDoubleGlazingValuesKnownMain = UserInterface.CreateSwitch(false);
            swDoubleGlazingValuesKnownMain.VerticalOptions = LayoutOptions.Center;
            swDoubleGlazingValuesKnownMain.Toggled += swDoubleGlazingValuesKnownMain_Toggled;
            // The handler decides whether the U-value, g-value and data-source rows are usable.
            // GetData calls it directly because setting the same IsToggled value raises no event.
            objGridContent_NonMeasured.Children.Add(swDoubleGlazingValuesKnownMain, 1, intRow);
            intRow++;

            // Row: Main Double Glazed U-Value
            // Label
            lblDoubleGlazingUValueMain = UserInterface.CreateLabelEx("U-Value (W/m\u00B2K) :", true);
            objGridContent_NonMeasured.Children.Add(lblDoubleGlazingUValueMain, 0, intRow);

            // Entry
            entDoubleGlazingUValueMain = UserInterface.CreateEntryNumeric(200);
            // Focusing the entry opens the master page's calculator popup for it, tagged with a
            // CalculatorType. Callback_entDoubleGlazingUValueMain then clamps the result.
            entDoubleGlazingUValueMain.Focused += entDoubleGlazingUValueMain_Focused;
            objGridContent_NonMeasured.Children.Add(entDoubleGlazingUValueMain, 1, intRow);
            intRow++;

            // Shading
            objBoxView = UserInterface.CreateShading();
            objGridContent_NonMeasured.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            // Row: Main Double Glazed G-Value
            // Label
            lblDoubleGlazingGValueMain = UserInterface.CreateLabelEx("g-Value (Solar Transmittance) :", true);
            objGridContent_NonMeasured.Children.Add(lblDoubleGlazingGValueMain, 0, intRow);

            // Entry
            entDoubleGlazingGValueMain = UserInterface.CreateEntryNumeric(200);
            entDoubleGlazingGValueMain.Focused += entDoubleGlazingGValueMain_Focused;
            objGridContent_NonMeasured.Children.Add(entDoubleGlazingGValueMain, 1, intRow);
            intRow++;

            // Row: Main Double Glazed U-Value/G-Value Data Source
            // Label
            lblDoubleGlazingSourceMain = UserInterface.CreateLabelEx("Multiple Glazing Data Source :", true);
            objGridContent_NonMeasured.Children.Add(lblDoubleGlazingSourceMain, 0, intRow);

            // Button
            btnDoubleGlazingSourceMain = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnDoubleGlazingSourceMain.Capitals = "false";
            btnDoubleGlazingSourceMain.Clicked += btnDoubleGlazingSourceMain_OnButtonClicked;
            objGridContent_NonMeasured.Children.Add(btnDoubleGlazingSourceMain, 1, intRow);
            intRow++;

            // Shading
            objBoxView = UserInterface.CreateShading();
            objGridContent_NonMeasured.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            // Row: Main Double Glazed Type
            // Label
            lblDoubleGlazingTypeMain = UserInterface.CreateLabelEx("Multiple Glazing Type :", true);
            objGridContent_NonMeasured.Children.Add(lblDoubleGlazingTypeMain, 0, intRow);

            // Button
            btnDoubleGlazingTypeMain = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnDoubleGlazingTypeMain.Capitals = "false";
            btnDoubleGlazingTypeMain.Clicked += btnDoubleGlazingTypeMain_OnButtonClicked;
            objGridContent_NonMeasured.Children.Add(btnDoubleGlazingTypeMain, 1, intRow);
            intRow++;

            // Row: Main Double Glazed Installed
            // Label
            lblDoubleGlazingInstalledMain = UserInterface.CreateLabelEx("Multiple Glazing Installed :", true);
            objGridContent_NonMeasured.Children.Add(lblDoubleGlazingInstalledMain, 0, intRow);

            // Button
            btnDoubleGlazingInstalledMain = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnDoubleGlazingInstalledMain.Capitals = "false";
            btnDoubleGlazingInstalledMain.Clicked += btnDoubleGlazingInstalledMain_OnButtonClicked;
            objGridContent_NonMeasured.Children.Add(btnDoubleGlazingInstalledMain, 1, intRow);
            // Moves from row 7 past the spacer row 8 to the 1-unit separator row 9.
            intRow += 2;

            // Separator
            BoxView objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1, 0.5);
            objGridContent_NonMeasured.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);
            // Skips spacer row 10 so the PVC subtitle lands in row 11.
            intRow += 2;

            // Row: PVC Window Frames - Non Measured
            lblSubTitlePVC_NonMeasured = UserInterface.CreateLabelExSubHeader2("PVC Window Frames", true);
            objGridContent_NonMeasured.Children.Add(lblSubTitlePVC_NonMeasured, 0, 2, intRow, intRow + 1);
            intRow++;

            // Row: PVC Window Frames Present?
            // Label
            lblDoubleGlazingFrameTypePVCMain = UserInterface.CreateLabelEx("PVC Window Frames Present :", true);
            objGridContent_NonMeasured.Children.Add(lblDoubleGlazingFrameTypePVCMain, 0, intRow);

            // Switch
            swDoubleGlazingFrameTypePVCMain = UserInterface.CreateSwitch(false);
            swDoubleGlazingFrameTypePVCMain.VerticalOptions = LayoutOptions.Center;
            swDoubleGlazingFrameTypePVCMain.Toggled += swDoubleGlazingFrameTypePVCMain_Toggled;
            objGridContent_NonMeasured.Children.Add(swDoubleGlazingFrameTypePVCMain, 1, intRow);
            intRow++;

            // Shading
            objBoxView = UserInterface.CreateShading();
            objGridContent_NonMeasured.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            // Row: Air Gap
            // Label
            lblDoubleGlazingAirGapMain = UserInterface.CreateLabelEx("Air Gap :", true);
            objGridContent_NonMeasured.Children.Add(lblDoubleGlazingAirGapMain, 0, intRow);

            // Button - Apply Air Gap?
            btnDoubleGlazingAirGapMain = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnDoubleGlazingAirGapMain.Capitals = "false";
            btnDoubleGlazingAirGapMain.Clicked += btnDoubleGlazingAirGapMain_OnButtonClicked;
            objGridContent_NonMeasured.Children.Add(btnDoubleGlazingAirGapMain, 1, intRow);
            // Skips spacer row 14 so the closing separator lands in the 3-unit row 15.
            intRow += 2;

            // Separator
            objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent_NonMeasured.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

            // ** MEASURED **

            // Create Grid - Content
            objGridContent_Measured = new Grid()
            {
                IsVisible = false,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid,
                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 0, 10, 10),
                RowDefinitions =
                {
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 0  - Label Header
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 1  - Select Building Part / Copy Window
                    new RowDefinition {Height = new GridLength(44, GridUnitType.Absolute)},
                    // Row 2  - Select Rooflight?
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 3  - Select Orientation
                    new RowDefinition {Height = new GridLength(44, GridUnitType.Absolute)},
                    // Row 4  - Select U-Value / G-Value Known?
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 5  - Select Glazing Type
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 6  - Entry Area (m2)
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 7  - Entry U-Value
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 8  - Entry G-Value
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 9  - Select U-Value / G-Value Data Source
                    new RowDefinition {Height = new GridLength(5, GridUnitType.Absolute)},
                    // Row 10 - Separator
                    new RowDefinition {Height = new GridLength(1, GridUnitType.Absolute)},
                    // Row 11 - Separator
                    new RowDefinition {Height = new GridLength(5, GridUnitType.Absolute)},
                    // Row 12 - Separator
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 13 - Label Header
                    new RowDefinition {Height = new GridLength(44, GridUnitType.Absolute)},
                    // Row 14 - Select PVC Window Frames Present
                    new RowDefinition {Height = GridLength.Auto},
                    // Row 15 - Select Air Gap
                    new RowDefinition {Height = new GridLength(5, GridUnitType.Absolute)},
                    // Row 16 - Separator
                    new RowDefinition {Height = new GridLength(3, GridUnitType.Absolute)},
                    // Row 17 - Separator
                    new RowDefinition {Height = new GridLength(5, GridUnitType.Absolute)}
                    // Row 18 - Separator
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition
                    {
                        // Same column split as the other two grids, so the label column lines up
                        // when the visible grid changes.
                        Width = new GridLength(210, GridUnitType.Absolute)
                    },
                    // Column 0 - Label
                    new ColumnDefinition
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    } // Column 1 - Entry
                }
            };

            // *** Clear Last Used Values ***
            intRow = 0;

            // Row: Sub-Title - Measured
            lblSubTitle2_Measured = UserInterface.CreateLabelSubHeader("Measured Window Details", true);
            // The measured grid fills rows as follows: 0 title, 1 building part plus copy, 2 roof
            // window, 3 orientation, 4 values-known, 5 glazing type, 6 area, 7 U-value, 8 g-value,
            // 9 data source, 11 separator, 13 PVC subtitle, 14 PVC switch, 15 air gap, 17
            // separator. The 5-unit rows 10, 12, 16 and 18 stay empty.
            objGridContent_Measured.Children.Add(lblSubTitle2_Measured, 0, 2, intRow, intRow + 1);
            intRow++;

            // Row: Window Location
            // Label
            lblWindowLocation = UserInterface.CreateLabelEx("Building Part :", true);
            objGridContent_Measured.Children.Add(lblWindowLocation, 0, intRow);

            // Button
            btnWindowLocation = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnWindowLocation.Capitals = "false";
            btnWindowLocation.Clicked += btnWindowLocation_OnButtonClicked;
            // The building-part button and the End-aligned copy button share row 1, column 1.
            objGridContent_Measured.Children.Add(btnWindowLocation, 1, intRow);

            // Button - Copy Window
            btnCopyPart = UserInterface.CreateButtonInline("Copy this Window", true, 170);
            btnCopyPart.Capitals = "false";
            btnCopyPart.HorizontalOptions = LayoutOptions.End;
            btnCopyPart.Clicked += btnCopyPart_OnButtonClicked;
            // The copy button is enabled in Callback_btnWindowLocation only when a building part
            // is set and the current slot index is below 12.
            objGridContent_Measured.Children.Add(btnCopyPart, 1, intRow);
            intRow++;

            // Shading
            objBoxView = UserInterface.CreateShading();
            objGridContent_Measured.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            // Row: Rooflight
            // Label
            lblRooflight = UserInterface.CreateLabelEx("This is a Roof Window :", true);
            objGridContent_Measured.Children.Add(lblRooflight, 0, intRow);

            // Switch
            swRooflight = UserInterface.CreateSwitch(false);
            swRooflight.VerticalOptions = LayoutOptions.Center;
            swRooflight.Toggled += swRooflight_Toggled;
            // The roof-window switch only triggers a window-area recheck and validation through
            // swRooflight_Toggled. Its state is saved by SetData into the RooflightN field of the
            // current slot.
            objGridContent_Measured.Children.Add(swRooflight, 1, intRow);
            intRow++;

            // Row: Window Orientation
            // Label
            lblWindowOrientation = UserInterface.CreateLabelEx("Orientation :", true);
            objGridContent_Measured.Children.Add(lblWindowOrientation, 0, intRow);

            // Button
            btnWindowOrientation = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnWindowOrientation.Capitals = "false";
            btnWindowOrientation.Clicked += btnWindowOrientation_OnButtonClicked;
            objGridContent_Measured.Children.Add(btnWindowOrientation, 1, intRow);
            intRow++;

            // Shading
            objBoxView = UserInterface.CreateShading();
            objGridContent_Measured.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            // Row: Window U-Value / G-Value Known
            // Label
            lblDoubleGlazingValuesKnown = UserInterface.CreateLabelEx("U-Value and g-Value Known :", true);
            objGridContent_Measured.Children.Add(lblDoubleGlazingValuesKnown, 0, intRow);

            // Switch
            swDoubleGlazingValuesKnown = UserInterface.CreateSwitch(false);
            swDoubleGlazingValuesKnown.VerticalOptions = LayoutOptions.Center;
            swDoubleGlazingValuesKnown.Toggled += swDoubleGlazingValuesKnown_Toggled;
            objGridContent_Measured.Children.Add(swDoubleGlazingValuesKnown, 1, intRow);
            intRow++;

            // Row: Window Type
            // Label
            lblWindowType = UserInterface.CreateLabelEx("Glazing Type :", true);
            objGridContent_Measured.Children.Add(lblWindowType, 0, intRow);

            // Button
            btnWindowType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnWindowType.Capitals = "false";
            btnWindowType.Clicked += btnWindowType_OnButtonClicked;
            objGridContent_Measured.Children.Add(btnWindowType, 1, intRow);
            intRow++;

            // Shading
            objBoxView = UserInterface.CreateShading();
            objGridContent_Measured.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            // Row: Window Area
            // Label
            lblWindowArea = UserInterface.CreateLabelEx("Area (m\u00B2) :", true);
            objGridContent_Measured.Children.Add(lblWindowArea, 0, intRow);

            // Entry
            entWindowArea = UserInterface.CreateEntryNumeric(200);
            entWindowArea.Focused += entWindowArea_Focused;
            // The area entry opens the calculator on focus. Callback_entWindowArea clamps the
            // returned value to the range 0.01 to 50.
            objGridContent_Measured.Children.Add(entWindowArea, 1, intRow);
            intRow++;

            // Row: Main Double Glazed U-Value
            // Label
            lblDoubleGlazingUValue = UserInterface.CreateLabelEx("U-Value (W/m\u00B2K) :", true);
            objGridContent_Measured.Children.Add(lblDoubleGlazingUValue, 0, intRow);

            // Entry
            entDoubleGlazingUValue = UserInterface.CreateEntryNumeric(200);
            entDoubleGlazingUValue.Focused += entDoubleGlazingUValue_Focused;
            objGridContent_Measured.Children.Add(entDoubleGlazingUValue, 1, intRow);
            intRow++;

            // Shading
            objBoxView = UserInterface.CreateShading();
            objGridContent_Measured.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            // Row: Main Double Glazed G-Value
            // Label

            lblDoubleGlazingGValue = UserInterface.CreateLabelEx("g-Value (Solar Transmittance) :", true);
            objGridContent_Measured.Children.Add(lblDoubleGlazingGValue, 0, intRow);

            // Entry
            entDoubleGlazingGValue = UserInterface.CreateEntryNumeric(200);
            entDoubleGlazingGValue.Focused += entDoubleGlazingGValue_Focused;
            objGridContent_Measured.Children.Add(entDoubleGlazingGValue, 1, intRow);
            intRow++;

            // Row: Main Double Glazed U-Value/G-Value Data Source
            // Label
            lblDoubleGlazingSource = UserInterface.CreateLabelEx("Multiple Glazing Data Source :", true);
            objGridContent_Measured.Children.Add(lblDoubleGlazingSource, 0, intRow);

            // Button
            btnDoubleGlazingSource = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnDoubleGlazingSource.Capitals = "false";
            btnDoubleGlazingSource.Clicked += btnDoubleGlazingSource_OnButtonClicked;
            objGridContent_Measured.Children.Add(btnDoubleGlazingSource, 1, intRow);
            // Moves from row 9 past spacer row 10 to the separator in row 11.
            intRow += 2;

            // Separator
            objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1, 0.5);
            objGridContent_Measured.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);
            // Skips spacer row 12 so the PVC subtitle lands in row 13.
            intRow += 2;

            // Row: PVC Window Frames - Measured
            lblSubTitlePVC_Measured = UserInterface.CreateLabelExSubHeader2("PVC Window Frames", true);
            objGridContent_Measured.Children.Add(lblSubTitlePVC_Measured, 0, 2, intRow, intRow + 1);
            intRow++;

            // Row: PVC Window Frames Present?
            // Label
            lblFrameTypePVC = UserInterface.CreateLabelEx("PVC Window Frames Present :", true);
            objGridContent_Measured.Children.Add(lblFrameTypePVC, 0, intRow);

            // Switch
            swFrameTypePVC = UserInterface.CreateSwitch(false);
            swFrameTypePVC.VerticalOptions = LayoutOptions.Center;
            swFrameTypePVC.Toggled += swFrameTypePVC_Toggled;
            objGridContent_Measured.Children.Add(swFrameTypePVC, 1, intRow);
            intRow++;

            // Shading
            objBoxView = UserInterface.CreateShading();
            objGridContent_Measured.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            // Row: Air Gap
            // Label
            lblAirGap = UserInterface.CreateLabelEx("Air Gap :", true);
            objGridContent_Measured.Children.Add(lblAirGap, 0, intRow);

            // Button - Apply Air Gap?
            btnAirGap = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnAirGap.Capitals = "false";
            btnAirGap.Clicked += btnAirGap_OnButtonClicked;
            objGridContent_Measured.Children.Add(btnAirGap, 1, intRow);
            // Skips spacer row 16 so the closing separator lands in row 17.
            intRow += 2;

            // Separator
            objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent_Measured.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

            // **********
            // * Content
            // **********

            // Create Grid - Content
            objGridContent = new Grid()
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                RowDefinitions =
                {
                    new RowDefinition {Height = GridLength.Auto}, // Row 0 - Controls - Non Measured
                    new RowDefinition {Height = GridLength.Auto}, // Row 1 - Controls - Measured
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition
                    {
                        // The parent grid has one column and no spacing, so the two content grids
                        // stack flush, each keeping its own margin.
                        Width = new GridLength(1, GridUnitType.Star)
                    } // Column 0 - Content
                }
            };

            // Apply style to Grid
            objGridContent.BackgroundColor = UserInterface.objColorGrid;
            objGridContent.RowSpacing = 0;
            objGridContent.ColumnSpacing = 0;
            objGridContent.Padding = new Thickness(0, 0, 0, 0);
            objGridContent.Margin = new Thickness(0, 0, 0, 0);
            intRow = 0;

            // Row: Controls - Non Measured
            objGridContent.Children.Add(objGridContent_NonMeasured, 0, intRow);
            // Row 1 holds the measured grid. Both children stay in the tree, and visibility alone
            // decides which one shows.
            intRow++;

            // Row: Controls - Measured
            objGridContent.Children.Add(objGridContent_Measured, 0, intRow);

            // *************
            // * Stack
            // *************

            objStackLayoutContent = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                Children = {objGridContent},
                BackgroundColor = UserInterface.objColorGrid
            };

            // Apply Master Detail Page
            Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent,
                false);

            // ******************
            // * Initialisation *
            // ******************

            // Get Data
            bInitialized = false;
            // While bInitialized is false, handlers and callbacks skip their SetData,
            // ValidateData, HidePopup_Calculator and cascading calls, and RemoveError does
            // nothing. Loading values therefore only sets text and enabled states, with no saving
            // or validation.
            GetData();
            // From here on, every toggle or callback writes through SetData and asks the master
            // page to validate.
            bInitialized = true;

            // Events
            SizeChanged += Page_SizeChanged;

            // Disable Busy
            IsBusy = false;
        }

        #endregion

        #region List

        #region Methods

        #region General

        /// <summary>
        /// Public entry point that lets other code rerun the protected OnAppearing, which registers
        /// this page as UserInterface.EnergyDetailPage_Windows again.
        /// </summary>
        public void OnAppearing_Execute()
        {
            OnAppearing();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Publishes this instance through a shared UserInterface field while the page is
            // shown. OnDisappearing clears the field again.
            UserInterface.EnergyDetailPage_Windows = this;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Saves the controls into objEntity2 and the module before the shared reference is
            // cleared, so leaving the page keeps edits.
            SetData();
            UserInterface.EnergyDetailPage_Windows = null;

            // Forces a full garbage collection each time the page disappears.
            GC.Collect();
        }

        /// <summary>
        /// Only the area button's width reacts to size changes: 295 in landscape and 360 in
        /// portrait. The constructor starts it at 295.
        /// </summary>
        private void Page_SizeChanged(object sender, EventArgs e)
        {
            double dblWidth;

            if (UserInterface.IsOrientationLandscape())
                dblWidth = 295;
            else
                dblWidth = 360;

            btnWindowAreaMain.WidthRequest = dblWidth;
        }

        protected void EnableControls(bool bEnabled)
        {
        }

        // Get Data - Between UI and Database
        public void GetData()
        {
            // Modules
            UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);

            // Get Current Values for Selected Window
            int intRow = UserInterface.EnergyMasterPage.intPartIndex_Windows;
            // GetData first refreshes all three entities from Module_RdSAP_994, then copies the
            // current slot's measured fields into these locals. Only after that does it push
            // values into controls, so the slot choice happens once.
            string strWindowLocation;
            bool blnRooflight;
            string strWindowOrientation;
            bool blnDoubleGlazingValuesKnown;
            string strWindowType;
            double dblWindowArea, dblDoubleGlazingUValue, dblDoubleGlazingGValue;
            string strDoubleGlazingSource;
            bool blnFrameTypePVC;
            string strAirGap;

            // An index of 1 to 12 selects the numbered fields. Any other value, such as 0 or 13,
            // falls to the final else and reads slot 1.
            if (intRow == 1)
            {
                strWindowLocation = objEntity2.WindowLocation1;
                blnRooflight = objEntity2.Rooflight1;
                strWindowOrientation = objEntity2.WindowOrientation1;
                blnDoubleGlazingValuesKnown = objEntity2.DoubleGlazingValuesKnown1;
                strWindowType = objEntity2.WindowType1;
                dblWindowArea = objEntity2.WindowArea1;
                dblDoubleGlazingUValue = objEntity2.DoubleGlazingUValue1;
                dblDoubleGlazingGValue = objEntity2.DoubleGlazingGValue1;
                strDoubleGlazingSource = objEntity2.DoubleGlazingSource1;
                blnFrameTypePVC = objEntity2.FrameTypePVC1;
                strAirGap = objEntity2.AirGap1;
            }
            else if (intRow == 2)
            {
                strWindowLocation = objEntity2.WindowLocation2;
                blnRooflight = objEntity2.Rooflight2;
                strWindowOrientation = objEntity2.WindowOrientation2;
                blnDoubleGlazingValuesKnown = objEntity2.DoubleGlazingValuesKnown2;
                strWindowType = objEntity2.WindowType2;
                dblWindowArea = objEntity2.WindowArea2;
                dblDoubleGlazingUValue = objEntity2.DoubleGlazingUValue2;
                dblDoubleGlazingGValue = objEntity2.DoubleGlazingGValue2;
                strDoubleGlazingSource = objEntity2.DoubleGlazingSource2;
                blnFrameTypePVC = objEntity2.FrameTypePVC2;
                strAirGap = objEntity2.AirGap2;
            }
            else if (intRow == 3)
            {
                strWindowLocation = objEntity2.WindowLocation3;
                blnRooflight = objEntity2.Rooflight3;
                strWindowOrientation = objEntity2.WindowOrientation3;
                blnDoubleGlazingValuesKnown = objEntity2.DoubleGlazingValuesKnown3;
                strWindowType = objEntity2.WindowType3;
                dblWindowArea = objEntity2.WindowArea3;
                dblDoubleGlazingUValue = objEntity2.DoubleGlazingUValue3;
                dblDoubleGlazingGValue = objEntity2.DoubleGlazingGValue3;
                strDoubleGlazingSource = objEntity2.DoubleGlazingSource3;
                blnFrameTypePVC = objEntity2.FrameTypePVC3;
                strAirGap = objEntity2.AirGap3;
            }
            else if (intRow == 4)
            {
                strWindowLocation = objEntity2.WindowLocation4;
                blnRooflight = objEntity2.Rooflight4;
                strWindowOrientation = objEntity2.WindowOrientation4;
                blnDoubleGlazingValuesKnown = objEntity2.DoubleGlazingValuesKnown4;
                strWindowType = objEntity2.WindowType4;
                dblWindowArea = objEntity2.WindowArea4;
                dblDoubleGlazingUValue = objEntity2.DoubleGlazingUValue4;
                dblDoubleGlazingGValue = objEntity2.DoubleGlazingGValue4;
                strDoubleGlazingSource = objEntity2.DoubleGlazingSource4;
                blnFrameTypePVC = objEntity2.FrameTypePVC4;
                strAirGap = objEntity2.AirGap4;
            }
            else if (intRow == 5)
            {
                strWindowLocation = objEntity2.WindowLocation5;
                blnRooflight = objEntity2.Rooflight5;
                strWindowOrientation = objEntity2.WindowOrientation5;
                blnDoubleGlazingValuesKnown = objEntity2.DoubleGlazingValuesKnown5;
                strWindowType = objEntity2.WindowType5;
                dblWindowArea = objEntity2.WindowArea5;
                dblDoubleGlazingUValue = objEntity2.DoubleGlazingUValue5;
                dblDoubleGlazingGValue = objEntity2.DoubleGlazingGValue5;
                strDoubleGlazingSource = objEntity2.DoubleGlazingSource5;
                blnFrameTypePVC = objEntity2.FrameTypePVC5;
                strAirGap = objEntity2.AirGap5;
            }
            else if (intRow == 6)
            {
                strWindowLocation = objEntity2.WindowLocation6;
                blnRooflight = objEntity2.Rooflight6;
                strWindowOrientation = objEntity2.WindowOrientation6;
                blnDoubleGlazingValuesKnown = objEntity2.DoubleGlazingValuesKnown6;
                strWindowType = objEntity2.WindowType6;
                dblWindowArea = objEntity2.WindowArea6;
                dblDoubleGlazingUValue = objEntity2.DoubleGlazingUValue6;
                dblDoubleGlazingGValue = objEntity2.DoubleGlazingGValue6;
                strDoubleGlazingSource = objEntity2.DoubleGlazingSource6;
                blnFrameTypePVC = objEntity2.FrameTypePVC6;
                strAirGap = objEntity2.AirGap6;
            }
            else if (intRow == 7)
            {
                strWindowLocation = objEntity2.WindowLocation7;
                blnRooflight = objEntity2.Rooflight7;
                strWindowOrientation = objEntity2.WindowOrientation7;
                blnDoubleGlazingValuesKnown = objEntity2.DoubleGlazingValuesKnown7;
                strWindowType = objEntity2.WindowType7;
                dblWindowArea = objEntity2.WindowArea7;
                dblDoubleGlazingUValue = objEntity2.DoubleGlazingUValue7;
                dblDoubleGlazingGValue = objEntity2.DoubleGlazingGValue7;
                strDoubleGlazingSource = objEntity2.DoubleGlazingSource7;
                blnFrameTypePVC = objEntity2.FrameTypePVC7;
                strAirGap = objEntity2.AirGap7;
            }
            else if (intRow == 8)
            {
                strWindowLocation = objEntity2.WindowLocation8;
                blnRooflight = objEntity2.Rooflight8;
                strWindowOrientation = objEntity2.WindowOrientation8;
                blnDoubleGlazingValuesKnown = objEntity2.DoubleGlazingValuesKnown8;
                strWindowType = objEntity2.WindowType8;
                dblWindowArea = objEntity2.WindowArea8;
                dblDoubleGlazingUValue = objEntity2.DoubleGlazingUValue8;
                dblDoubleGlazingGValue = objEntity2.DoubleGlazingGValue8;
                strDoubleGlazingSource = objEntity2.DoubleGlazingSource8;
                blnFrameTypePVC = objEntity2.FrameTypePVC8;
                strAirGap = objEntity2.AirGap8;
            }
            else if (intRow == 9)
            {
                strWindowLocation = objEntity2.WindowLocation9;
                blnRooflight = objEntity2.Rooflight9;
                strWindowOrientation = objEntity2.WindowOrientation9;
                blnDoubleGlazingValuesKnown = objEntity2.DoubleGlazingValuesKnown9;
                strWindowType = objEntity2.WindowType9;
                dblWindowArea = objEntity2.WindowArea9;
                dblDoubleGlazingUValue = objEntity2.DoubleGlazingUValue9;
                dblDoubleGlazingGValue = objEntity2.DoubleGlazingGValue9;
                strDoubleGlazingSource = objEntity2.DoubleGlazingSource9;
                blnFrameTypePVC = objEntity2.FrameTypePVC9;
                strAirGap = objEntity2.AirGap9;
            }
            else if (intRow == 10)
            {
                strWindowLocation = objEntity2.WindowLocation10;
                blnRooflight = objEntity2.Rooflight10;
                strWindowOrientation = objEntity2.WindowOrientation10;
                blnDoubleGlazingValuesKnown = objEntity2.DoubleGlazingValuesKnown10;
                strWindowType = objEntity2.WindowType10;
                dblWindowArea = objEntity2.WindowArea10;
                dblDoubleGlazingUValue = objEntity2.DoubleGlazingUValue10;
                dblDoubleGlazingGValue = objEntity2.DoubleGlazingGValue10;
                strDoubleGlazingSource = objEntity2.DoubleGlazingSource10;
                blnFrameTypePVC = objEntity2.FrameTypePVC10;
                strAirGap = objEntity2.AirGap10;
            }
            else if (intRow == 11)
            {
                strWindowLocation = objEntity2.WindowLocation11;
                blnRooflight = objEntity2.Rooflight11;
                strWindowOrientation = objEntity2.WindowOrientation11;
                blnDoubleGlazingValuesKnown = objEntity2.DoubleGlazingValuesKnown11;
                strWindowType = objEntity2.WindowType11;
                dblWindowArea = objEntity2.WindowArea11;
                dblDoubleGlazingUValue = objEntity2.DoubleGlazingUValue11;
                dblDoubleGlazingGValue = objEntity2.DoubleGlazingGValue11;
                strDoubleGlazingSource = objEntity2.DoubleGlazingSource11;
                blnFrameTypePVC = objEntity2.FrameTypePVC11;
                strAirGap = objEntity2.AirGap11;
            }
            else if (intRow == 12)
            {
                strWindowLocation = objEntity2.WindowLocation12;
                blnRooflight = objEntity2.Rooflight12;
                strWindowOrientation = objEntity2.WindowOrientation12;
                blnDoubleGlazingValuesKnown = objEntity2.DoubleGlazingValuesKnown12;
                strWindowType = objEntity2.WindowType12;
                dblWindowArea = objEntity2.WindowArea12;
                dblDoubleGlazingUValue = objEntity2.DoubleGlazingUValue12;
                dblDoubleGlazingGValue = objEntity2.DoubleGlazingGValue12;
                strDoubleGlazingSource = objEntity2.DoubleGlazingSource12;
                blnFrameTypePVC = objEntity2.FrameTypePVC12;
                strAirGap = objEntity2.AirGap12;
            }
            else
            {
                // Fallback for an index outside 1 to 12: the page shows slot 1. SetData writes
                // such an index to slot 1 as well, so the two stay paired.
                strWindowLocation = objEntity2.WindowLocation1;
                blnRooflight = objEntity2.Rooflight1;
                strWindowOrientation = objEntity2.WindowOrientation1;
                blnDoubleGlazingValuesKnown = objEntity2.DoubleGlazingValuesKnown1;
                strWindowType = objEntity2.WindowType1;
                dblWindowArea = objEntity2.WindowArea1;
                dblDoubleGlazingUValue = objEntity2.DoubleGlazingUValue1;
                dblDoubleGlazingGValue = objEntity2.DoubleGlazingGValue1;
                strDoubleGlazingSource = objEntity2.DoubleGlazingSource1;
                blnFrameTypePVC = objEntity2.FrameTypePVC1;
                strAirGap = objEntity2.AirGap1;
            }

            // For a park home the area button shows fixed text instead of the stored
            // WindowAreaMain, and lines further down disable the whole area row. SetData then
            // saves that fixed text back into WindowAreaMain.
            if (RdSAP_994.IsDwellingTypeParkHome(objEntity1.DwellingType1))
                btnWindowAreaMain.Text = "Much Greater than Typical";
            else
                btnWindowAreaMain.Text = objEntity2.WindowAreaMain;

            // The switch must be set before Callback_btnWindowAreaMain, because the callback
            // decides between the measured and non-measured layouts from both the area text and
            // this switch.
            swDoubleGlazingMultipleMain.IsToggled = objEntity2.DoubleGlazingMultipleMain;
            // This runs before the non-measured controls are filled. InitData_NonMeasured only
            // resets controls, not the entity, so the lines below refill those controls from
            // objEntity2.
            Callback_btnWindowAreaMain();

            // DoubleGlazingPercentageMain is a short. For example, 75 becomes "75", and SetData
            // later parses it back with Convert.ToInt32.
            btnDoubleGlazingPercentageMain.Text = objEntity2.DoubleGlazingPercentageMain.ToString();
            Callback_btnDoubleGlazingPercentageMain();
            swDoubleGlazingValuesKnownMain.IsToggled = objEntity2.DoubleGlazingValuesKnown;
            // The handler reads the switch's own IsToggled, not the event argument, and setting an
            // unchanged IsToggled raises no Toggled event. Calling the handler directly therefore
            // makes sure the U-value, g-value and source rows get the right enabled state.
            swDoubleGlazingValuesKnownMain_Toggled(new object(),
                new ToggledEventArgs(objEntity2.DoubleGlazingValuesKnown));
            // The U-value and g-value are written after the values-known handler, because that
            // handler sets both entries to "0" whenever the switch is off.
            entDoubleGlazingUValueMain.Text = objEntity2.DoubleGlazingUValue.ToString();
            entDoubleGlazingGValueMain.Text = objEntity2.DoubleGlazingGValue.ToString();
            btnDoubleGlazingSourceMain.Text = objEntity2.DoubleGlazingSource;
            Callback_btnDoubleGlazingSourceMain();
            btnDoubleGlazingTypeMain.Text = objEntity2.DoubleGlazingTypeMain;
            Callback_btnDoubleGlazingTypeMain();
            btnDoubleGlazingInstalledMain.Text = objEntity2.DoubleGlazingInstalledMain;
            Callback_btnDoubleGlazingInstalledMain();
            swDoubleGlazingFrameTypePVCMain.IsToggled = objEntity2.DoubleGlazingFrameTypePVCMain;
            swDoubleGlazingFrameTypePVCMain_Toggled(new object(),
                new ToggledEventArgs(objEntity2.DoubleGlazingFrameTypePVCMain));
            btnDoubleGlazingAirGapMain.Text = objEntity2.DoubleGlazingAirGapMain;
            Callback_btnDoubleGlazingAirGapMain();
            // The measured controls are filled from the locals read above, each followed by its
            // callback or toggle handler so the dependent rows are enabled or reset to match.
            btnWindowLocation.Text = strWindowLocation;
            Callback_btnWindowLocation();
            swRooflight.IsToggled = blnRooflight;
            swRooflight_Toggled(new object(), new ToggledEventArgs(blnRooflight));
            btnWindowOrientation.Text = strWindowOrientation;
            Callback_btnWindowOrientation();
            swDoubleGlazingValuesKnown.IsToggled = blnDoubleGlazingValuesKnown;
            swDoubleGlazingValuesKnown_Toggled(new object(),
                new ToggledEventArgs(blnDoubleGlazingValuesKnown));
            btnWindowType.Text = strWindowType;
            Callback_btnWindowType();
            entWindowArea.Text = dblWindowArea.ToString();
            entDoubleGlazingUValue.Text = dblDoubleGlazingUValue.ToString();
            entDoubleGlazingGValue.Text = dblDoubleGlazingGValue.ToString();
            btnDoubleGlazingSource.Text = strDoubleGlazingSource;
            Callback_btnDoubleGlazingSource();
            swFrameTypePVC.IsToggled = blnFrameTypePVC;
            swFrameTypePVC_Toggled(new object(), new ToggledEventArgs(blnFrameTypePVC));
            btnAirGap.Text = strAirGap;
            Callback_btnAirGap();

            // Park homes lock the area label, button and default button. Any other dwelling type
            // unlocks them again, since the page may have been loaded before.
            if (RdSAP_994.IsDwellingTypeParkHome(objEntity1.DwellingType1))
            {
                lblWindowAreaMain.IsEnabled = false;
                btnWindowAreaMain.IsEnabled = false;
                btnWindowAreaMainDefault.IsEnabled = false;
            }
            else
            {
                lblWindowAreaMain.IsEnabled = true;
                btnWindowAreaMain.IsEnabled = true;
                btnWindowAreaMainDefault.IsEnabled = true;
            }
        }

        // Set Data - Between UI and Database
        public void SetData()
        {
            // Does nothing until the constructor's GetData has finished. This guard is what lets
            // callbacks call SetData freely during loading.
            if (bInitialized)
            {
                // Set Current Values for Selected Window
                int intRow = UserInterface.EnergyMasterPage.intPartIndex_Windows;

                // Non-Measured Windows
                objEntity2.WindowAreaMain = btnWindowAreaMain.Text;
                objEntity2.DoubleGlazingMultipleMain = swDoubleGlazingMultipleMain.IsToggled;
                // Parses the percentage button text, for example "50", into a short. The button
                // only receives digit strings from this file.
                objEntity2.DoubleGlazingPercentageMain = (short) Convert.ToInt32(btnDoubleGlazingPercentageMain.Text);
                objEntity2.DoubleGlazingValuesKnown = swDoubleGlazingValuesKnownMain.IsToggled;
                // Entries cleared by the toggle handlers hold "0", which parses to 0.0. Both the
                // parse and the clamps use the current culture.
                objEntity2.DoubleGlazingUValue = Convert.ToDouble(entDoubleGlazingUValueMain.Text);
                objEntity2.DoubleGlazingGValue = Convert.ToDouble(entDoubleGlazingGValueMain.Text);
                objEntity2.DoubleGlazingSource = btnDoubleGlazingSourceMain.Text;
                objEntity2.DoubleGlazingTypeMain = btnDoubleGlazingTypeMain.Text;
                objEntity2.DoubleGlazingInstalledMain = btnDoubleGlazingInstalledMain.Text;
                objEntity2.DoubleGlazingFrameTypePVCMain = swDoubleGlazingFrameTypePVCMain.IsToggled;
                objEntity2.DoubleGlazingAirGapMain = btnDoubleGlazingAirGapMain.Text;

                // Measured Windows
                if (intRow == 1)
                {
                    // Only the slot matching intPartIndex_Windows is overwritten, and the other
                    // eleven measured slots keep their values. After the chain, all three entities
                    // go to Module_RdSAP_994.SetData.
                    objEntity2.WindowLocation1 = btnWindowLocation.Text;
                    objEntity2.Rooflight1 = swRooflight.IsToggled;
                    objEntity2.WindowOrientation1 = btnWindowOrientation.Text;
                    objEntity2.DoubleGlazingValuesKnown1 = swDoubleGlazingValuesKnown.IsToggled;
                    objEntity2.WindowType1 = btnWindowType.Text;
                    objEntity2.WindowArea1 = Convert.ToDouble(entWindowArea.Text);
                    objEntity2.DoubleGlazingUValue1 = Convert.ToDouble(entDoubleGlazingUValue.Text);
                    objEntity2.DoubleGlazingGValue1 = Convert.ToDouble(entDoubleGlazingGValue.Text);
                    objEntity2.DoubleGlazingSource1 = btnDoubleGlazingSource.Text;
                    objEntity2.FrameTypePVC1 = swFrameTypePVC.IsToggled;
                    objEntity2.AirGap1 = btnAirGap.Text;
                }
                else if (intRow == 2)
                {
                    objEntity2.WindowLocation2 = btnWindowLocation.Text;
                    objEntity2.Rooflight2 = swRooflight.IsToggled;
                    objEntity2.WindowOrientation2 = btnWindowOrientation.Text;
                    objEntity2.DoubleGlazingValuesKnown2 = swDoubleGlazingValuesKnown.IsToggled;
                    objEntity2.WindowType2 = btnWindowType.Text;
                    objEntity2.WindowArea2 = Convert.ToDouble(entWindowArea.Text);
                    objEntity2.DoubleGlazingUValue2 = Convert.ToDouble(entDoubleGlazingUValue.Text);
                    objEntity2.DoubleGlazingGValue2 = Convert.ToDouble(entDoubleGlazingGValue.Text);
                    objEntity2.DoubleGlazingSource2 = btnDoubleGlazingSource.Text;
                    objEntity2.FrameTypePVC2 = swFrameTypePVC.IsToggled;
                    objEntity2.AirGap2 = btnAirGap.Text;
                }
                else if (intRow == 3)
                {
                    objEntity2.WindowLocation3 = btnWindowLocation.Text;
                    objEntity2.Rooflight3 = swRooflight.IsToggled;
                    objEntity2.WindowOrientation3 = btnWindowOrientation.Text;
                    objEntity2.DoubleGlazingValuesKnown3 = swDoubleGlazingValuesKnown.IsToggled;
                    objEntity2.WindowType3 = btnWindowType.Text;
                    objEntity2.WindowArea3 = Convert.ToDouble(entWindowArea.Text);
                    objEntity2.DoubleGlazingUValue3 = Convert.ToDouble(entDoubleGlazingUValue.Text);
                    objEntity2.DoubleGlazingGValue3 = Convert.ToDouble(entDoubleGlazingGValue.Text);
                    objEntity2.DoubleGlazingSource3 = btnDoubleGlazingSource.Text;
                    objEntity2.FrameTypePVC3 = swFrameTypePVC.IsToggled;
                    objEntity2.AirGap3 = btnAirGap.Text;
                }
                else if (intRow == 4)
                {
                    objEntity2.WindowLocation4 = btnWindowLocation.Text;
                    objEntity2.Rooflight4 = swRooflight.IsToggled;
                    objEntity2.WindowOrientation4 = btnWindowOrientation.Text;
                    objEntity2.DoubleGlazingValuesKnown4 = swDoubleGlazingValuesKnown.IsToggled;
                    objEntity2.WindowType4 = btnWindowType.Text;
                    objEntity2.WindowArea4 = Convert.ToDouble(entWindowArea.Text);
                    objEntity2.DoubleGlazingUValue4 = Convert.ToDouble(entDoubleGlazingUValue.Text);
                    objEntity2.DoubleGlazingGValue4 = Convert.ToDouble(entDoubleGlazingGValue.Text);
                    objEntity2.DoubleGlazingSource4 = btnDoubleGlazingSource.Text;
                    objEntity2.FrameTypePVC4 = swFrameTypePVC.IsToggled;
                    objEntity2.AirGap4 = btnAirGap.Text;
                }
                else if (intRow == 5)
                {
                    objEntity2.WindowLocation5 = btnWindowLocation.Text;
                    objEntity2.Rooflight5 = swRooflight.IsToggled;
                    objEntity2.WindowOrientation5 = btnWindowOrientation.Text;
                    objEntity2.DoubleGlazingValuesKnown5 = swDoubleGlazingValuesKnown.IsToggled;
                    objEntity2.WindowType5 = btnWindowType.Text;
                    objEntity2.WindowArea5 = Convert.ToDouble(entWindowArea.Text);
                    objEntity2.DoubleGlazingUValue5 = Convert.ToDouble(entDoubleGlazingUValue.Text);
                    objEntity2.DoubleGlazingGValue5 = Convert.ToDouble(entDoubleGlazingGValue.Text);
                    objEntity2.DoubleGlazingSource5 = btnDoubleGlazingSource.Text;
                    objEntity2.FrameTypePVC5 = swFrameTypePVC.IsToggled;
                    objEntity2.AirGap5 = btnAirGap.Text;
                }
                else if (intRow == 6)
                {
                    objEntity2.WindowLocation6 = btnWindowLocation.Text;
                    objEntity2.Rooflight6 = swRooflight.IsToggled;
                    objEntity2.WindowOrientation6 = btnWindowOrientation.Text;
                    objEntity2.DoubleGlazingValuesKnown6 = swDoubleGlazingValuesKnown.IsToggled;
                    objEntity2.WindowType6 = btnWindowType.Text;
                    objEntity2.WindowArea6 = Convert.ToDouble(entWindowArea.Text);
                    objEntity2.DoubleGlazingUValue6 = Convert.ToDouble(entDoubleGlazingUValue.Text);
                    objEntity2.DoubleGlazingGValue6 = Convert.ToDouble(entDoubleGlazingGValue.Text);
                    objEntity2.DoubleGlazingSource6 = btnDoubleGlazingSource.Text;
                    objEntity2.FrameTypePVC6 = swFrameTypePVC.IsToggled;
                    objEntity2.AirGap6 = btnAirGap.Text;
                }
                else if (intRow == 7)
                {
                    objEntity2.WindowLocation7 = btnWindowLocation.Text;
                    objEntity2.Rooflight7 = swRooflight.IsToggled;
                    objEntity2.WindowOrientation7 = btnWindowOrientation.Text;
                    objEntity2.DoubleGlazingValuesKnown7 = swDoubleGlazingValuesKnown.IsToggled;
                    objEntity2.WindowType7 = btnWindowType.Text;
                    objEntity2.WindowArea7 = Convert.ToDouble(entWindowArea.Text);
                    objEntity2.DoubleGlazingUValue7 = Convert.ToDouble(entDoubleGlazingUValue.Text);
                    objEntity2.DoubleGlazingGValue7 = Convert.ToDouble(entDoubleGlazingGValue.Text);
                    objEntity2.DoubleGlazingSource7 = btnDoubleGlazingSource.Text;
                    objEntity2.FrameTypePVC7 = swFrameTypePVC.IsToggled;
                    objEntity2.AirGap7 = btnAirGap.Text;
                }
                else if (intRow == 8)
                {
                    objEntity2.WindowLocation8 = btnWindowLocation.Text;
                    objEntity2.Rooflight8 = swRooflight.IsToggled;
                    objEntity2.WindowOrientation8 = btnWindowOrientation.Text;
                    objEntity2.DoubleGlazingValuesKnown8 = swDoubleGlazingValuesKnown.IsToggled;
                    objEntity2.WindowType8 = btnWindowType.Text;
                    objEntity2.WindowArea8 = Convert.ToDouble(entWindowArea.Text);
                    objEntity2.DoubleGlazingUValue8 = Convert.ToDouble(entDoubleGlazingUValue.Text);
                    objEntity2.DoubleGlazingGValue8 = Convert.ToDouble(entDoubleGlazingGValue.Text);
                    objEntity2.DoubleGlazingSource8 = btnDoubleGlazingSource.Text;
                    objEntity2.FrameTypePVC8 = swFrameTypePVC.IsToggled;
                    objEntity2.AirGap8 = btnAirGap.Text;
                }
                else if (intRow == 9)
                {
                    objEntity2.WindowLocation9 = btnWindowLocation.Text;
                    objEntity2.Rooflight9 = swRooflight.IsToggled;
                    objEntity2.WindowOrientation9 = btnWindowOrientation.Text;
                    objEntity2.DoubleGlazingValuesKnown9 = swDoubleGlazingValuesKnown.IsToggled;
                    objEntity2.WindowType9 = btnWindowType.Text;
                    objEntity2.WindowArea9 = Convert.ToDouble(entWindowArea.Text);
                    objEntity2.DoubleGlazingUValue9 = Convert.ToDouble(entDoubleGlazingUValue.Text);
                    objEntity2.DoubleGlazingGValue9 = Convert.ToDouble(entDoubleGlazingGValue.Text);
                    objEntity2.DoubleGlazingSource9 = btnDoubleGlazingSource.Text;
                    objEntity2.FrameTypePVC9 = swFrameTypePVC.IsToggled;
                    objEntity2.AirGap9 = btnAirGap.Text;
                }
                else if (intRow == 10)
                {
                    objEntity2.WindowLocation10 = btnWindowLocation.Text;
                    objEntity2.Rooflight10 = swRooflight.IsToggled;
                    objEntity2.WindowOrientation10 = btnWindowOrientation.Text;
                    objEntity2.DoubleGlazingValuesKnown10 = swDoubleGlazingValuesKnown.IsToggled;
                    objEntity2.WindowType10 = btnWindowType.Text;
                    objEntity2.WindowArea10 = Convert.ToDouble(entWindowArea.Text);
                    objEntity2.DoubleGlazingUValue10 = Convert.ToDouble(entDoubleGlazingUValue.Text);
                    objEntity2.DoubleGlazingGValue10 = Convert.ToDouble(entDoubleGlazingGValue.Text);
                    objEntity2.DoubleGlazingSource10 = btnDoubleGlazingSource.Text;
                    objEntity2.FrameTypePVC10 = swFrameTypePVC.IsToggled;
                    objEntity2.AirGap10 = btnAirGap.Text;
                }
                else if (intRow == 11)
                {
                    objEntity2.WindowLocation11 = btnWindowLocation.Text;
                    objEntity2.Rooflight11 = swRooflight.IsToggled;
                    objEntity2.WindowOrientation11 = btnWindowOrientation.Text;
                    objEntity2.DoubleGlazingValuesKnown11 = swDoubleGlazingValuesKnown.IsToggled;
                    objEntity2.WindowType11 = btnWindowType.Text;
                    objEntity2.WindowArea11 = Convert.ToDouble(entWindowArea.Text);
                    objEntity2.DoubleGlazingUValue11 = Convert.ToDouble(entDoubleGlazingUValue.Text);
                    objEntity2.DoubleGlazingGValue11 = Convert.ToDouble(entDoubleGlazingGValue.Text);
                    objEntity2.DoubleGlazingSource11 = btnDoubleGlazingSource.Text;
                    objEntity2.FrameTypePVC11 = swFrameTypePVC.IsToggled;
                    objEntity2.AirGap11 = btnAirGap.Text;
                }
                else if (intRow == 12)
                {
                    objEntity2.WindowLocation12 = btnWindowLocation.Text;
                    objEntity2.Rooflight12 = swRooflight.IsToggled;
                    objEntity2.WindowOrientation12 = btnWindowOrientation.Text;
                    objEntity2.DoubleGlazingValuesKnown12 = swDoubleGlazingValuesKnown.IsToggled;
                    objEntity2.WindowType12 = btnWindowType.Text;
                    objEntity2.WindowArea12 = Convert.ToDouble(entWindowArea.Text);
                    objEntity2.DoubleGlazingUValue12 = Convert.ToDouble(entDoubleGlazingUValue.Text);
                    objEntity2.DoubleGlazingGValue12 = Convert.ToDouble(entDoubleGlazingGValue.Text);
                    objEntity2.DoubleGlazingSource12 = btnDoubleGlazingSource.Text;
                    objEntity2.FrameTypePVC12 = swFrameTypePVC.IsToggled;
                    objEntity2.AirGap12 = btnAirGap.Text;
                }
                else
                {
                    // An index outside 1 to 12 saves into slot 1, mirroring the GetData fallback.
                    objEntity2.WindowLocation1 = btnWindowLocation.Text;
                    objEntity2.Rooflight1 = swRooflight.IsToggled;
                    objEntity2.WindowOrientation1 = btnWindowOrientation.Text;
                    objEntity2.DoubleGlazingValuesKnown1 = swDoubleGlazingValuesKnown.IsToggled;
                    objEntity2.WindowType1 = btnWindowType.Text;
                    objEntity2.WindowArea1 = Convert.ToDouble(entWindowArea.Text);
                    objEntity2.DoubleGlazingUValue1 = Convert.ToDouble(entDoubleGlazingUValue.Text);
                    objEntity2.DoubleGlazingGValue1 = Convert.ToDouble(entDoubleGlazingGValue.Text);
                    objEntity2.DoubleGlazingSource1 = btnDoubleGlazingSource.Text;
                    objEntity2.FrameTypePVC1 = swFrameTypePVC.IsToggled;
                    objEntity2.AirGap1 = btnAirGap.Text;
                }

                // Modules
                UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
            }
        }

        /// <summary>
        /// Saves first, then validates, so the master page checks the values just entered. It is
        /// skipped until loading is done.
        /// </summary>
        protected void ValidateData()
        {
            if (bInitialized)
            {
                SetData();
                // Passes 8 to the master page's ValidateData.
                UserInterface.EnergyMasterPage.ValidateData(8);
            }
        }

        /// <summary>
        /// Clearing an error mark is suppressed while loading. Some callbacks below call
        /// UserInterface.LabelEx_RemoveError directly and so bypass this guard.
        /// </summary>
        protected void RemoveError(ref LabelEx lbl)
        {
            if (bInitialized)
                UserInterface.LabelEx_RemoveError(ref lbl);
        }

        /// <summary>
        /// Resets only the non-measured controls to "0", off, or "Not Applicable". objEntity2's
        /// non-measured fields change only when SetData next runs.
        /// </summary>
        protected void InitData_NonMeasured()
        {
            btnDoubleGlazingPercentageMain.Text = "0";
            swDoubleGlazingValuesKnownMain.IsToggled = false;
            entDoubleGlazingUValueMain.Text = "0";
            entDoubleGlazingGValueMain.Text = "0";
            btnDoubleGlazingSourceMain.Text = "Not Applicable";
            btnDoubleGlazingTypeMain.Text = "Not Applicable";
            btnDoubleGlazingInstalledMain.Text = "Not Applicable";
            swDoubleGlazingFrameTypePVCMain.IsToggled = false;
            btnDoubleGlazingAirGapMain.Text = "Not Applicable";
        }

        /// <summary>
        /// Unlike InitData_NonMeasured, this clears objEntity2's measured fields for all twelve
        /// slots and the measured controls, then pushes the entities to the module. It has no
        /// bInitialized check, so it also runs when Callback_btnWindowAreaMain picks the
        /// non-measured layout during GetData.
        /// </summary>
        protected void InitData_Measured()
        {
            objEntity2.WindowLocation1 = "Not Applicable";
            objEntity2.WindowOrientation1 = "Not Applicable";
            objEntity2.DoubleGlazingValuesKnown1 = false;
            objEntity2.DoubleGlazingUValue1 = 0;
            objEntity2.DoubleGlazingGValue1 = 0;
            objEntity2.DoubleGlazingSource1 = "Not Applicable";
            objEntity2.WindowType1 = "Not Applicable";
            objEntity2.FrameTypePVC1 = false;
            objEntity2.AirGap1 = "Not Applicable";
            objEntity2.WindowArea1 = 0;
            objEntity2.Rooflight1 = false;

            objEntity2.WindowLocation2 = "Not Applicable";
            objEntity2.WindowOrientation2 = "Not Applicable";
            objEntity2.DoubleGlazingValuesKnown2 = false;
            objEntity2.DoubleGlazingUValue2 = 0;
            objEntity2.DoubleGlazingGValue2 = 0;
            objEntity2.DoubleGlazingSource2 = "Not Applicable";
            objEntity2.WindowType2 = "Not Applicable";
            objEntity2.FrameTypePVC2 = false;
            objEntity2.AirGap2 = "Not Applicable";
            objEntity2.WindowArea2 = 0;
            objEntity2.Rooflight2 = false;

            objEntity2.WindowLocation3 = "Not Applicable";
            objEntity2.WindowOrientation3 = "Not Applicable";
            objEntity2.DoubleGlazingValuesKnown3 = false;
            objEntity2.DoubleGlazingUValue3 = 0;
            objEntity2.DoubleGlazingGValue3 = 0;
            objEntity2.DoubleGlazingSource3 = "Not Applicable";
            objEntity2.WindowType3 = "Not Applicable";
            objEntity2.FrameTypePVC3 = false;
            objEntity2.AirGap3 = "Not Applicable";
            objEntity2.WindowArea3 = 0;
            objEntity2.Rooflight3 = false;

            objEntity2.WindowLocation4 = "Not Applicable";
            objEntity2.WindowOrientation4 = "Not Applicable";
            objEntity2.DoubleGlazingValuesKnown4 = false;
            objEntity2.DoubleGlazingUValue4 = 0;
            objEntity2.DoubleGlazingGValue4 = 0;
            objEntity2.DoubleGlazingSource4 = "Not Applicable";
            objEntity2.WindowType4 = "Not Applicable";
            objEntity2.FrameTypePVC4 = false;
            objEntity2.AirGap4 = "Not Applicable";
            objEntity2.WindowArea4 = 0;
            objEntity2.Rooflight4 = false;

            objEntity2.WindowLocation5 = "Not Applicable";
            objEntity2.WindowOrientation5 = "Not Applicable";
            objEntity2.DoubleGlazingValuesKnown5 = false;
            objEntity2.DoubleGlazingUValue5 = 0;
            objEntity2.DoubleGlazingGValue5 = 0;
            objEntity2.DoubleGlazingSource5 = "Not Applicable";
            objEntity2.WindowType5 = "Not Applicable";
            objEntity2.FrameTypePVC5 = false;
            objEntity2.AirGap5 = "Not Applicable";
            objEntity2.WindowArea5 = 0;
            objEntity2.Rooflight5 = false;

            objEntity2.WindowLocation6 = "Not Applicable";
            objEntity2.WindowOrientation6 = "Not Applicable";
            objEntity2.DoubleGlazingValuesKnown6 = false;
            objEntity2.DoubleGlazingUValue6 = 0;
            objEntity2.DoubleGlazingGValue6 = 0;
            objEntity2.DoubleGlazingSource6 = "Not Applicable";
            objEntity2.WindowType6 = "Not Applicable";
            objEntity2.FrameTypePVC6 = false;
            objEntity2.AirGap6 = "Not Applicable";
            objEntity2.WindowArea6 = 0;
            objEntity2.Rooflight6 = false;

            objEntity2.WindowLocation7 = "Not Applicable";
            objEntity2.WindowOrientation7 = "Not Applicable";
            objEntity2.DoubleGlazingValuesKnown7 = false;
            objEntity2.DoubleGlazingUValue7 = 0;
            objEntity2.DoubleGlazingGValue7 = 0;
            objEntity2.DoubleGlazingSource7 = "Not Applicable";
            objEntity2.WindowType7 = "Not Applicable";
            objEntity2.FrameTypePVC7 = false;
            objEntity2.AirGap7 = "Not Applicable";
            objEntity2.WindowArea7 = 0;
            objEntity2.Rooflight7 = false;

            objEntity2.WindowLocation8 = "Not Applicable";
            objEntity2.WindowOrientation8 = "Not Applicable";
            objEntity2.DoubleGlazingValuesKnown8 = false;
            objEntity2.DoubleGlazingUValue8 = 0;
            objEntity2.DoubleGlazingGValue8 = 0;
            objEntity2.DoubleGlazingSource8 = "Not Applicable";
            objEntity2.WindowType8 = "Not Applicable";
            objEntity2.FrameTypePVC8 = false;
            objEntity2.AirGap8 = "Not Applicable";
            objEntity2.WindowArea8 = 0;
            objEntity2.Rooflight8 = false;

            objEntity2.WindowLocation9 = "Not Applicable";
            objEntity2.WindowOrientation9 = "Not Applicable";
            objEntity2.DoubleGlazingValuesKnown9 = false;
            objEntity2.DoubleGlazingUValue9 = 0;
            objEntity2.DoubleGlazingGValue9 = 0;
            objEntity2.DoubleGlazingSource9 = "Not Applicable";
            objEntity2.WindowType9 = "Not Applicable";
            objEntity2.FrameTypePVC9 = false;
            objEntity2.AirGap9 = "Not Applicable";
            objEntity2.WindowArea9 = 0;
            objEntity2.Rooflight9 = false;

            objEntity2.WindowLocation10 = "Not Applicable";
            objEntity2.WindowOrientation10 = "Not Applicable";
            objEntity2.DoubleGlazingValuesKnown10 = false;
            objEntity2.DoubleGlazingUValue10 = 0;
            objEntity2.DoubleGlazingGValue10 = 0;
            objEntity2.DoubleGlazingSource10 = "Not Applicable";
            objEntity2.WindowType10 = "Not Applicable";
            objEntity2.FrameTypePVC10 = false;
            objEntity2.AirGap10 = "Not Applicable";
            objEntity2.WindowArea10 = 0;
            objEntity2.Rooflight10 = false;

            objEntity2.WindowLocation11 = "Not Applicable";
            objEntity2.WindowOrientation11 = "Not Applicable";
            objEntity2.DoubleGlazingValuesKnown11 = false;
            objEntity2.DoubleGlazingUValue11 = 0;
            objEntity2.DoubleGlazingGValue11 = 0;
            objEntity2.DoubleGlazingSource11 = "Not Applicable";
            objEntity2.WindowType11 = "Not Applicable";
            objEntity2.FrameTypePVC11 = false;
            objEntity2.AirGap11 = "Not Applicable";
            objEntity2.WindowArea11 = 0;
            objEntity2.Rooflight11 = false;

            objEntity2.WindowLocation12 = "Not Applicable";
            objEntity2.WindowOrientation12 = "Not Applicable";
            objEntity2.DoubleGlazingValuesKnown12 = false;
            objEntity2.DoubleGlazingUValue12 = 0;
            objEntity2.DoubleGlazingGValue12 = 0;
            objEntity2.DoubleGlazingSource12 = "Not Applicable";
            objEntity2.WindowType12 = "Not Applicable";
            objEntity2.FrameTypePVC12 = false;
            objEntity2.AirGap12 = "Not Applicable";
            objEntity2.WindowArea12 = 0;
            objEntity2.Rooflight12 = false;

            // The controls are reset to the same defaults written into every slot above, so the
            // visible measured grid matches slot contents.
            btnWindowLocation.Text = "Not Applicable";
            swRooflight.IsToggled = false;
            btnWindowOrientation.Text = "Not Applicable";
            swDoubleGlazingValuesKnown.IsToggled = false;
            btnWindowType.Text = "Not Applicable";
            entWindowArea.Text = "0";
            entDoubleGlazingUValue.Text = "0";
            entDoubleGlazingGValue.Text = "0";
            btnDoubleGlazingSource.Text = "Not Applicable";
            swFrameTypePVC.IsToggled = false;
            btnAirGap.Text = "Not Applicable";
            // The module is updated directly rather than through SetData, so this write also
            // happens during loading.
            UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
        }

        /// <summary>
        /// Switches between large and normal text: fonts of 18 with control height 46, or 14 with
        /// height 38. The three font variables always get the same value, separately for labels,
        /// buttons and entries.
        /// </summary>
        public void LargeText_Clicked(bool bLargeText)
        {
            double dblText1, dblText2, dblText3;
            int intHeightRequest;
            if (bLargeText == true)
            {
                dblText1 = 18;
                dblText2 = 18;
                dblText3 = 18;
                intHeightRequest = 46;
            }
            else
            {
                dblText1 = 14;
                dblText2 = 14;
                dblText3 = 14;
                intHeightRequest = 38;
            }

            // Labels, subtitles and the notice use dblText1, buttons use dblText2, and entries use
            // dblText3. Switches have no text and are not resized.
            lblSubTitle1.FontSize = dblText1;
            lblNotice.FontSize = dblText1;
            lblWindowAreaMain.FontSize = dblText1;
            btnWindowAreaMain.FontSize = dblText2;
            btnWindowAreaMainDefault.FontSize = dblText2;
            lblDoubleGlazingMultipleMain.FontSize = dblText1;

            lblSubTitle2_NonMeasured.FontSize = dblText1;
            lblDoubleGlazingPercentageMain.FontSize = dblText1;
            btnDoubleGlazingPercentageMain.FontSize = dblText2;
            btnDoubleGlazingPercentageMain25.FontSize = dblText2;
            btnDoubleGlazingPercentageMain50.FontSize = dblText2;
            btnDoubleGlazingPercentageMain75.FontSize = dblText2;
            btnDoubleGlazingPercentageMain100.FontSize = dblText2;
            lblDoubleGlazingValuesKnownMain.FontSize = dblText1;
            lblDoubleGlazingUValueMain.FontSize = dblText1;
            entDoubleGlazingUValueMain.FontSize = dblText3;
            lblDoubleGlazingGValueMain.FontSize = dblText1;
            entDoubleGlazingGValueMain.FontSize = dblText3;
            lblDoubleGlazingSourceMain.FontSize = dblText1;
            btnDoubleGlazingSourceMain.FontSize = dblText2;
            lblDoubleGlazingTypeMain.FontSize = dblText1;
            btnDoubleGlazingTypeMain.FontSize = dblText2;
            lblDoubleGlazingInstalledMain.FontSize = dblText1;
            btnDoubleGlazingInstalledMain.FontSize = dblText2;

            lblSubTitlePVC_NonMeasured.FontSize = dblText1;
            lblDoubleGlazingFrameTypePVCMain.FontSize = dblText1;
            lblDoubleGlazingAirGapMain.FontSize = dblText1;
            btnDoubleGlazingAirGapMain.FontSize = dblText2;

            lblSubTitle2_Measured.FontSize = dblText1;
            lblWindowLocation.FontSize = dblText1;
            btnWindowLocation.FontSize = dblText2;
            btnCopyPart.FontSize = dblText2;
            lblRooflight.FontSize = dblText1;
            lblWindowOrientation.FontSize = dblText1;
            btnWindowOrientation.FontSize = dblText2;
            lblDoubleGlazingValuesKnown.FontSize = dblText1;
            lblWindowType.FontSize = dblText1;
            btnWindowType.FontSize = dblText2;
            lblWindowArea.FontSize = dblText1;
            entWindowArea.FontSize = dblText3;
            lblDoubleGlazingUValue.FontSize = dblText1;
            entDoubleGlazingUValue.FontSize = dblText3;
            lblDoubleGlazingGValue.FontSize = dblText1;
            entDoubleGlazingGValue.FontSize = dblText3;
            lblDoubleGlazingSource.FontSize = dblText1;
            btnDoubleGlazingSource.FontSize = dblText2;
            lblSubTitlePVC_Measured.FontSize = dblText1;
            lblFrameTypePVC.FontSize = dblText1;
            lblAirGap.FontSize = dblText1;
            btnAirGap.FontSize = dblText2;

            // Height of Buttons
            btnWindowAreaMain.HeightRequest = intHeightRequest;
            btnWindowAreaMainDefault.HeightRequest = intHeightRequest;
            // Height requests go to buttons and entries only. Labels and switches keep their
            // layout height, and the 44-unit switch rows are fixed.
            btnDoubleGlazingPercentageMain.HeightRequest = intHeightRequest;
            btnDoubleGlazingPercentageMain25.HeightRequest = intHeightRequest;
            btnDoubleGlazingPercentageMain50.HeightRequest = intHeightRequest;
            btnDoubleGlazingPercentageMain75.HeightRequest = intHeightRequest;
            btnDoubleGlazingPercentageMain100.HeightRequest = intHeightRequest;
            entDoubleGlazingUValueMain.HeightRequest = intHeightRequest;
            entDoubleGlazingGValueMain.HeightRequest = intHeightRequest;
            btnDoubleGlazingSourceMain.HeightRequest = intHeightRequest;
            btnDoubleGlazingTypeMain.HeightRequest = intHeightRequest;
            btnDoubleGlazingInstalledMain.HeightRequest = intHeightRequest;
            btnDoubleGlazingAirGapMain.HeightRequest = intHeightRequest;

            btnWindowLocation.HeightRequest = intHeightRequest;
            btnCopyPart.HeightRequest = intHeightRequest;
            btnWindowOrientation.HeightRequest = intHeightRequest;
            btnWindowType.HeightRequest = intHeightRequest;
            entWindowArea.HeightRequest = intHeightRequest;
            entDoubleGlazingUValue.HeightRequest = intHeightRequest;
            entDoubleGlazingGValue.HeightRequest = intHeightRequest;
            btnDoubleGlazingSource.HeightRequest = intHeightRequest;
            btnAirGap.HeightRequest = intHeightRequest;
        }

        /// <summary>
        /// Clamps a window area after the calculator closes. For example, 0 becomes 0.01 and 75
        /// becomes 50, while 12.5 stays as typed. It does nothing while the calculator popup is
        /// still active, then validates.
        /// </summary>
        protected void AreaChanged(ref EntryEx entArea)
        {
            if (UserInterface.EnergyMasterPage.IsCalculatorActive() == false)
            {
                double dblArea = Convert.ToDouble(entArea.Text);
                // The clamped value is written back as text with ToString, so a later SetData
                // parses the clamped number.
                if (dblArea < 0.01)
                    entArea.Text = 0.01.ToString();
                else if (dblArea > 50)
                    entArea.Text = 50.ToString();
                ValidateData();
            }
        }

        /// <summary>
        /// Clamps a U-value to the range 0.6 to 5.1. For example, 0.4 becomes 0.6 and 6 becomes
        /// 5.1. It is skipped while the calculator is active and validates afterwards.
        /// </summary>
        protected void UValueChanged(ref EntryEx entUValue)
        {
            if (UserInterface.EnergyMasterPage.IsCalculatorActive() == false)
            {
                double dblUValue = Convert.ToDouble(entUValue.Text);
                if (dblUValue < 0.6)
                    entUValue.Text = 0.6.ToString();
                else if (dblUValue > 5.1)
                    entUValue.Text = 5.1.ToString();
                ValidateData();
            }
        }

        /// <summary>
        /// Clamps a g-value to the range 0.3 to 0.9. For example, 0.95 becomes 0.9 and 0.1 becomes
        /// 0.3. It is skipped while the calculator is active and validates afterwards.
        /// </summary>
        protected void GValueChanged(ref EntryEx entGValue)
        {
            if (UserInterface.EnergyMasterPage.IsCalculatorActive() == false)
            {
                double dblGValue = Convert.ToDouble(entGValue.Text);
                if (dblGValue < 0.3)
                    entGValue.Text = 0.3.ToString();
                else if (dblGValue > 0.9)
                    entGValue.Text = 0.9.ToString();
                ValidateData();
            }
        }

        #endregion

        // ****************************
        // * NON MEASURED - CONTROLS ABOVE
        // ****************************

        #region Button - Area of Windows

        // Click
        protected void btnWindowAreaMain_OnButtonClicked(object sender, EventArgs e)
        {
            // Opens the master page's popup menu for the area choices, passing the button by ref
            // with a PopupType and a title. Callback_btnWindowAreaMain holds the follow-up logic
            // for new text on this button.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WindowAreaMain, ref btnWindowAreaMain,
                "Area of Windows");
        }

        protected void btnWindowAreaMainDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // Copies the default text into the area button and runs the same callback as a menu
            // choice, which can switch between the measured and non-measured layouts.
            btnWindowAreaMain.Text = btnWindowAreaMainDefault.Text;
            Callback_btnWindowAreaMain();
        }

        #endregion

        #region Switch - More than Typical / Multiple Glazing

        /// <summary>
        /// Changing the multiple-glazing switch reruns the layout decision in
        /// Callback_btnWindowAreaMain, because IsWindowsMeasured takes both the area text and this
        /// switch.
        /// </summary>
        protected void swDoubleGlazingMultipleMain_Toggled(object sender, ToggledEventArgs e)
        {
            if (bInitialized)
            {
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                Callback_btnWindowAreaMain();
            }
        }

        #endregion

        #region Button - Percentage Double Glazing

        // Click

        protected void btnDoubleGlazingPercentageMain_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_DoubleGlazingPercentageMain,
                ref btnDoubleGlazingPercentageMain, "Percent Multiple Glazed");
        }

        /// <summary>
        /// Each preset writes a fixed percentage as text and reruns the percentage callback, which
        /// enables or disables the glazing rows that depend on it.
        /// </summary>
        protected void btnDoubleGlazingPercentageMain25_OnButtonClicked(object sender, EventArgs e)
        {
            btnDoubleGlazingPercentageMain.Text = "25";
            Callback_btnDoubleGlazingPercentageMain();
        }

        protected void btnDoubleGlazingPercentageMain50_OnButtonClicked(object sender, EventArgs e)
        {
            btnDoubleGlazingPercentageMain.Text = "50";
            Callback_btnDoubleGlazingPercentageMain();
        }

        protected void btnDoubleGlazingPercentageMain75_OnButtonClicked(object sender, EventArgs e)
        {
            btnDoubleGlazingPercentageMain.Text = "75";
            Callback_btnDoubleGlazingPercentageMain();
        }

        protected void btnDoubleGlazingPercentageMain100_OnButtonClicked(object sender, EventArgs e)
        {
            btnDoubleGlazingPercentageMain.Text = "100";
            Callback_btnDoubleGlazingPercentageMain();
        }

        #endregion

        #region Switch - Multiple Glazing U-Value / G-Value Known
        /// <summary>
        /// When the switch is on, the U-value, g-value and source rows become editable. When off,
        /// they are disabled and both values are reset to "0". Once initialized, the handler also
        /// rechecks the type row, the PVC rows and validation.
        /// </summary>
        protected void swDoubleGlazingValuesKnownMain_Toggled(object sender, ToggledEventArgs e)
        {
            if (swDoubleGlazingValuesKnownMain.IsToggled)
            {
                lblDoubleGlazingUValueMain.IsEnabled = true;
                entDoubleGlazingUValueMain.IsEnabled = true;
                lblDoubleGlazingGValueMain.IsEnabled = true;
                entDoubleGlazingGValueMain.IsEnabled = true;
                lblDoubleGlazingSourceMain.IsEnabled = true;
                btnDoubleGlazingSourceMain.IsEnabled = true;
            }
            else
            {
                lblDoubleGlazingUValueMain.IsEnabled = false;
                entDoubleGlazingUValueMain.IsEnabled = false;
                entDoubleGlazingUValueMain.Text = "0";
                lblDoubleGlazingGValueMain.IsEnabled = false;
                entDoubleGlazingGValueMain.IsEnabled = false;
                entDoubleGlazingGValueMain.Text = "0";
                lblDoubleGlazingSourceMain.IsEnabled = false;
                btnDoubleGlazingSourceMain.IsEnabled = false;
                // With the values unknown, the source becomes "Manufacturer" if any percentage is
                // set. For example, "50" gives "Manufacturer" and "0" gives "Not Applicable". This
                // parses the percentage text, so that text must stay numeric.
                if (Convert.ToInt32(btnDoubleGlazingPercentageMain.Text) > 0)
                    btnDoubleGlazingSourceMain.Text = "Manufacturer";
                else
                    btnDoubleGlazingSourceMain.Text = "Not Applicable";
            }

            // These steps run only after loading. Callback_btnDoubleGlazingTypeMain runs before
            // EnablePVC_NonMeasured here, because it may reset the installed text that the PVC
            // check reads.
            if (bInitialized)
            {
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                Callback_btnDoubleGlazingSourceMain();
                Callback_btnDoubleGlazingTypeMain();
                EnablePVC_NonMeasured();
                ValidateData();
            }
        }
        #endregion

        #region Entry - Multiple Glazing U-Value

        /// <summary>
        /// Opens the calculator for the non-measured U-value, tagged with its own CalculatorType so
        /// it differs from the measured entry below.
        /// </summary>
        protected void entDoubleGlazingUValueMain_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entDoubleGlazingUValueMain,
                CalculatorType.Energy_DoubleGlazingUValueMain);
        }

        #endregion

        #region Entry - Multiple Glazing G-Value

        protected void entDoubleGlazingGValueMain_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entDoubleGlazingGValueMain,
                CalculatorType.Energy_DoubleGlazingGValueMain);
        }

        #endregion

        #region Button - Multiple Glazing Data Source

        /// <summary>
        /// Menu for the non-measured data source. Callback_btnDoubleGlazingSourceMain saves the
        /// result and clears the label's error.
        /// </summary>
        protected void btnDoubleGlazingSourceMain_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_DoubleGlazingSourceMain,
                ref btnDoubleGlazingSourceMain, "Multiple Glazing Data Source");
        }

        #endregion

        #region Button - Multiple Glazing Type

        protected void btnDoubleGlazingTypeMain_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_DoubleGlazingTypeMain,
                ref btnDoubleGlazingTypeMain, "Multiple Glazing Type");
        }

        #endregion

        #region Button - Multiple Glazing Installed

        protected void btnDoubleGlazingInstalledMain_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_DoubleGlazingInstalledMain,
                ref btnDoubleGlazingInstalledMain, "Multiple Glazing Installed");
        }

        #endregion

        #region Switch - PVC Window Frames Present
        /// <summary>
        /// The PVC frame and air-gap rows are usable only when the U and g values are unknown, the
        /// type text is "Double", and EqualsString matches the installed text against the two
        /// listed options. Otherwise the frame switch is forced off and the air gap becomes "Not
        /// Applicable".
        /// </summary>
        protected void EnablePVC_NonMeasured()
        {
            if (!swDoubleGlazingValuesKnownMain.IsToggled &&
                btnDoubleGlazingTypeMain.Text == "Double" &&
                General.EqualsString(btnDoubleGlazingInstalledMain.Text, "A] Pre 2002", "C] Unknown Date"))
            {
                lblDoubleGlazingFrameTypePVCMain.IsEnabled = true;
                swDoubleGlazingFrameTypePVCMain.IsEnabled = true;
                lblDoubleGlazingAirGapMain.IsEnabled = true;
                btnDoubleGlazingAirGapMain.IsEnabled = true;

                // A placeholder of "Not Applicable" left from a disabled state becomes "(NOT
                // RECORDED)", while a real air-gap choice is kept.
                if (btnDoubleGlazingAirGapMain.Text == "Not Applicable")
                    btnDoubleGlazingAirGapMain.Text = "(NOT RECORDED)";
            }
            else
            {
                lblDoubleGlazingFrameTypePVCMain.IsEnabled = false;
                swDoubleGlazingFrameTypePVCMain.IsEnabled = false;
                swDoubleGlazingFrameTypePVCMain.IsToggled = false;
                lblDoubleGlazingAirGapMain.IsEnabled = false;
                btnDoubleGlazingAirGapMain.IsEnabled = false;
                btnDoubleGlazingAirGapMain.Text = "Not Applicable";
            }

            // The frame handler reads the switch itself, so passing true here does not turn
            // anything on. It reapplies the air-gap state and validates once initialized.
            if (bInitialized)
                swDoubleGlazingFrameTypePVCMain_Toggled(new object(), new ToggledEventArgs(true));
        }

        /// <summary>
        /// When the PVC switch is on, the air-gap button is enabled and keeps any choice already
        /// made. When off, the button is disabled and its text set to "Not Applicable". Only the
        /// button changes here, and the air-gap label keeps the state EnablePVC_NonMeasured gave
        /// it.
        /// </summary>
        protected void swDoubleGlazingFrameTypePVCMain_Toggled(object sender, ToggledEventArgs e)
        {
            if (swDoubleGlazingFrameTypePVCMain.IsToggled)
            {
                // Enable Buttons
                btnDoubleGlazingAirGapMain.IsEnabled = true;

                // Not Applicable to Not Recorded
                if (btnDoubleGlazingAirGapMain.Text == "Not Applicable")
                    btnDoubleGlazingAirGapMain.Text = "(NOT RECORDED)";
            }
            else
            {
                // Disable Buttons
                btnDoubleGlazingAirGapMain.IsEnabled = false;
                // Turning PVC off always discards the air-gap choice, so switching PVC back on
                // starts again from "(NOT RECORDED)".
                btnDoubleGlazingAirGapMain.Text = "Not Applicable";
            }

            if (bInitialized)
            {
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                ValidateData();
            }
        }
        #endregion

        #region Button - PVC Window Frames Present -> Air Gap

        protected void btnDoubleGlazingAirGapMain_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_DoubleGlazingAirGapMain,
                ref btnDoubleGlazingAirGapMain, "Air Gap");
        }

        #endregion

        // **************************
        // * NON MEASURED - CONTROLS BELOW
        // **************************

        // ************************
        // * MEASURED - CONTROLS ABOVE
        // ************************

        #region Button - Window Location

        protected void btnWindowLocation_OnButtonClicked(object sender, EventArgs e)
        {
            // Menu for the building part of the current measured window.
            // Callback_btnWindowLocation enables or clears the rest of the measured rows from the
            // result.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WindowLocation, ref btnWindowLocation,
                "Building Part");
        }

        #endregion

        #region Button - Copy this Window

        /// <summary>
        /// Asks the master page to copy the current measured window, then shows a short
        /// confirmation with fixed colours.
        /// </summary>
        protected void btnCopyPart_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.CopyMeasuredWindow();
            UserInterface.NotifyShort("Window Successfully Copied.", "#347235", "#FFFFFF");
        }

        #endregion

        #region Switch - Rooflight
        /// <summary>
        /// Changing the roof-window flag reruns the window-area callback, and with it the layout
        /// decision and part buttons, then validates. It does nothing during loading.
        /// </summary>
        protected void swRooflight_Toggled(object sender, ToggledEventArgs e)
        {
            if (bInitialized)
            {
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                Callback_btnWindowAreaMain();
                ValidateData();
            }
        }

        #endregion

        #region Button - Window Orientation

        protected void btnWindowOrientation_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WindowOrientation, ref btnWindowOrientation,
                "Orientation");
        }

        #endregion

        #region Switch - Window U-Value / G-Value Known
        /// <summary>
        /// This mirrors the non-measured handler for the current window, with two differences. When
        /// the switch is on, a source of "Not Applicable" becomes "(NOT RECORDED)". When off, the
        /// source is set to "Manufacturer" whatever else is chosen.
        /// </summary>
        protected void swDoubleGlazingValuesKnown_Toggled(object sender, ToggledEventArgs e)
        {
            if (swDoubleGlazingValuesKnown.IsToggled)
            {
                lblDoubleGlazingUValue.IsEnabled = true;
                entDoubleGlazingUValue.IsEnabled = true;
                lblDoubleGlazingGValue.IsEnabled = true;
                entDoubleGlazingGValue.IsEnabled = true;
                lblDoubleGlazingSource.IsEnabled = true;
                btnDoubleGlazingSource.IsEnabled = true;

                // Turns the placeholder into an unrecorded value so validation can ask for a real
                // source once the values are known.
                if (btnDoubleGlazingSource.Text == "Not Applicable")
                    btnDoubleGlazingSource.Text = "(NOT RECORDED)";
            }
            else
            {
                lblDoubleGlazingUValue.IsEnabled = false;
                entDoubleGlazingUValue.IsEnabled = false;
                entDoubleGlazingUValue.Text = "0";
                lblDoubleGlazingGValue.IsEnabled = false;
                entDoubleGlazingGValue.IsEnabled = false;
                entDoubleGlazingGValue.Text = "0";
                lblDoubleGlazingSource.IsEnabled = false;
                btnDoubleGlazingSource.IsEnabled = false;
                btnDoubleGlazingSource.Text = "Manufacturer";
            }

            if (bInitialized)
            {
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                // Knowing the values changes whether the PVC rows apply, so the PVC state is
                // rechecked before validating.
                EnablePVC_Measured();
                ValidateData();
            }
        }
        #endregion

        #region Button - Window Type

        protected void btnWindowType_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WindowType, ref btnWindowType, "Glazing Type");
        }

        #endregion

        #region Switch - PVC Window Frames Present
        /// <summary>
        /// The measured PVC rows are enabled only when the values are unknown and EqualsString
        /// matches the glazing-type text against the two listed double-glazing options. Otherwise
        /// the switch is forced off, and its own Toggled handler then clears the air gap.
        /// </summary>
        protected void EnablePVC_Measured()
        {
            if (!swDoubleGlazingValuesKnown.IsToggled &&
                General.EqualsString(btnWindowType.Text, "A] Double, Pre 2002", "C] Double, Unknown Date"))
            {
                lblFrameTypePVC.IsEnabled = true;
                swFrameTypePVC.IsEnabled = true;
            }
            else
            {
                lblFrameTypePVC.IsEnabled = false;
                swFrameTypePVC.IsEnabled = false;
                swFrameTypePVC.IsToggled = false;
            }

            // As in the non-measured version, the argument is ignored and the handler re-reads the
            // switch, so the air-gap row ends up matching whatever this method left.
            if (bInitialized)
                swFrameTypePVC_Toggled(new object(), new ToggledEventArgs(true));
        }
        #endregion

        #region Entry - Area of window

        /// <summary>
        /// Opens the calculator for this window's area. Callback_entWindowArea clamps the value and
        /// clears the label error.
        /// </summary>
        protected void entWindowArea_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entWindowArea, CalculatorType.Energy_WindowArea);
        }

        #endregion

        #region Entry - U-Value

        protected void entDoubleGlazingUValue_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entDoubleGlazingUValue,
                CalculatorType.Energy_DoubleGlazingUValue);
        }

        #endregion

        #region Entry - G-Value

        protected void entDoubleGlazingGValue_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entDoubleGlazingGValue,
                CalculatorType.Energy_DoubleGlazingGValue);
        }

        #endregion

        #region Button - Window Data Source

        /// <summary>
        /// Menu for the measured data source. Callback_btnDoubleGlazingSource saves it.
        /// </summary>
        protected void btnDoubleGlazingSource_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_DoubleGlazingSource, ref btnDoubleGlazingSource,
                "Multiple Glazing Data Source");
        }

        #endregion

        #region Switch - PVC => Air Gap

        /// <summary>
        /// Unlike the non-measured handler, this one enables and disables the air-gap label
        /// together with its button. A choice already made survives re-enabling, and only the "Not
        /// Applicable" placeholder turns into "(NOT RECORDED)".
        /// </summary>
        protected void swFrameTypePVC_Toggled(object sender, ToggledEventArgs e)
        {
            if (swFrameTypePVC.IsToggled)
            {
                // Enable Buttons
                lblAirGap.IsEnabled = true;
                btnAirGap.IsEnabled = true;

                // Not Applicable to Not Recorded
                if (btnAirGap.Text == "Not Applicable")
                    btnAirGap.Text = "(NOT RECORDED)";
            }
            else
            {
                // Disable Buttons
                lblAirGap.IsEnabled = false;
                btnAirGap.IsEnabled = false;
                // Turning the frame switch off always overwrites any air-gap choice.
                btnAirGap.Text = "Not Applicable";
            }

            if (bInitialized)
            {
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                ValidateData();
            }
        }
        #endregion

        #region Button - Air Gap

        /// <summary>
        /// Menu for this window's air gap. Callback_btnAirGap saves it and clears the label error
        /// once a value is recorded.
        /// </summary>
        protected void btnAirGap_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_AirGap, ref btnAirGap, "Air Gap");
        }

        #endregion

        // ***********************
        // * MEASURED - CONTROLS BELOW
        // ***********************

        #endregion

        #region Callback

        // ****************************
        // * NON MEASURED - CALLBACKS ABOVE
        // ****************************
        public void Callback_btnWindowAreaMain()
        {
            // Enable More Than Typical?
            if (RdSAP_994.IsWindowsNonTypical(btnWindowAreaMain.Text))
            {
                // The area choice decides two things. For non-typical areas (IsWindowsNonTypical)
                // the multiple-glazing switch is locked off. Then IsWindowsMeasured, given the
                // area text and that switch, picks which grid shows, and the hidden side is reset
                // to defaults. Forcing the switch off raises its Toggled event when it was on,
                // which re-enters this callback once after loading.
                lblDoubleGlazingMultipleMain.IsEnabled = false;
                swDoubleGlazingMultipleMain.IsEnabled = false;
                swDoubleGlazingMultipleMain.IsToggled = false;
            }
            else
            {
                lblDoubleGlazingMultipleMain.IsEnabled = true;
                swDoubleGlazingMultipleMain.IsEnabled = true;
            }

            // Save
            objEntity2.WindowAreaMain = btnWindowAreaMain.Text;
            // The area text and switch go straight into objEntity2 before the layout test, because
            // SetData does nothing during loading.
            objEntity2.DoubleGlazingMultipleMain = swDoubleGlazingMultipleMain.IsToggled;

            // Measured path: the non-measured controls are reset, the header separator and its two
            // rows collapse to zero height, and the measured grid is shown. After loading, the
            // building-part callback also runs so the measured rows match the current slot.
            if (RdSAP_994.IsWindowsMeasured(btnWindowAreaMain.Text, swDoubleGlazingMultipleMain.IsToggled))
            {
                // Only resets controls. Their zeros and "Not Applicable" reach objEntity2 through
                // the SetData call near the end of this method.
                InitData_NonMeasured();
                if (bInitialized)
                    Callback_btnWindowLocation();
                objSeparatorSubHeader.IsVisible = false;
                // Rows 3 and 4 hold the spacer and separator. Setting them to zero removes the gap
                // between header and body, and the else branch restores the 5 and 3 heights.
                objGridSubHeader.RowDefinitions[3].Height = new GridLength(0, GridUnitType.Absolute);
                objGridSubHeader.RowDefinitions[4].Height = new GridLength(0, GridUnitType.Absolute);

                objGridContent_NonMeasured.IsVisible = false;
                objGridContent_Measured.IsVisible = true;
            }
            else
            {
                // Non-measured path: every measured slot in objEntity2 is cleared and saved to the
                // module, then the percentage callback rechecks the glazing rows once loading is
                // done.
                InitData_Measured();
                if (bInitialized)
                    Callback_btnDoubleGlazingPercentageMain();
                objSeparatorSubHeader.IsVisible = true;
                objGridSubHeader.RowDefinitions[3].Height = new GridLength(5, GridUnitType.Absolute);
                objGridSubHeader.RowDefinitions[4].Height = new GridLength(3, GridUnitType.Absolute);

                objGridContent_NonMeasured.IsVisible = true;
                objGridContent_Measured.IsVisible = false;
            }
            // Saves all controls once the layout is settled. This does nothing during loading.
            SetData();
            // Any recorded area choice, even "Not Applicable", clears the error mark. Only the
            // "(NOT RECORDED)" placeholder keeps it.
            if (btnWindowAreaMain.Text != "(NOT RECORDED)")
                RemoveError(ref lblWindowAreaMain);

            // Update Related Parts
            UserInterface.EnergyMasterPage.PartButtons_Show();
        }

        /// <summary>
        /// A percentage above 0 enables the values-known switch and the type row, turning a "Not
        /// Applicable" type into "(NOT RECORDED)". At 0, for example, the switch is forced off, the
        /// type becomes "Not Applicable", and both are disabled. The text must be an integer string
        /// for Convert.ToInt32.
        /// </summary>
        public void Callback_btnDoubleGlazingPercentageMain()
        {
            // Enable Buttons
            if (Convert.ToInt32(btnDoubleGlazingPercentageMain.Text) > 0)
            {
                lblDoubleGlazingValuesKnownMain.IsEnabled = true;
                swDoubleGlazingValuesKnownMain.IsEnabled = true;
                lblDoubleGlazingTypeMain.IsEnabled = true;
                btnDoubleGlazingTypeMain.IsEnabled = true;

                // Only the placeholder is replaced, so an existing type such as "Double" survives
                // a percentage change from 25 to 50.
                if (btnDoubleGlazingTypeMain.Text == "Not Applicable")
                    btnDoubleGlazingTypeMain.Text = "(NOT RECORDED)";
            }
            else
            {
                // Disable Buttons
                lblDoubleGlazingValuesKnownMain.IsEnabled = false;
                swDoubleGlazingValuesKnownMain.IsEnabled = false;
                // Forcing the switch off raises its Toggled event if it was on, and the direct
                // handler call below then applies the same state a second time.
                swDoubleGlazingValuesKnownMain.IsToggled = false;
                lblDoubleGlazingTypeMain.IsEnabled = false;
                btnDoubleGlazingTypeMain.IsEnabled = false;
                btnDoubleGlazingTypeMain.Text = "Not Applicable";
            }

            // After loading, the values-known handler reapplies the U, g and source rows from the
            // new percentage, the PVC rows are rechecked, and everything is saved.
            if (bInitialized)
            {
                // Enable Sub-Set Buttons
                swDoubleGlazingValuesKnownMain_Toggled(new object(), new ToggledEventArgs(true));
                EnablePVC_NonMeasured();
                SetData();
            }
        }

        /// <summary>
        /// Reacts to a new non-measured U-value only when the values-known switch is on. It clamps
        /// the value through UValueChanged, which also validates, then clears the label error.
        /// While the switch is off, the entry keeps the "0" the toggle handler wrote.
        /// </summary>
        public void Callback_entDoubleGlazingUValueMain()
        {
            if (swDoubleGlazingValuesKnownMain.IsToggled)
            {
                UValueChanged(ref entDoubleGlazingUValueMain);
                RemoveError(ref lblDoubleGlazingUValueMain);
            }
        }

        public void Callback_entDoubleGlazingGValueMain()
        {
            if (swDoubleGlazingValuesKnownMain.IsToggled)
            {
                GValueChanged(ref entDoubleGlazingGValueMain);
                RemoveError(ref lblDoubleGlazingGValueMain);
            }
        }

        /// <summary>
        /// Saves and clears the source error for any result, including "(NOT RECORDED)". Both calls
        /// do nothing during loading.
        /// </summary>
        public void Callback_btnDoubleGlazingSourceMain()
        {
            SetData();
            RemoveError(ref lblDoubleGlazingSourceMain);
        }

        /// <summary>
        /// Known values make the installed date irrelevant, so it becomes "Not Applicable".
        /// Otherwise only the type "Double" enables the installed row, turning a placeholder into
        /// "(NOT RECORDED)". Any other type disables it and sets "Not Applicable".
        /// </summary>
        public void Callback_btnDoubleGlazingTypeMain()
        {
            // Enable Buttons
            if (swDoubleGlazingValuesKnownMain.IsToggled)
            {
                // This branch takes priority over the type test, so even "Double" gives "Not
                // Applicable" while the values are known.
                lblDoubleGlazingInstalledMain.IsEnabled = false;
                btnDoubleGlazingInstalledMain.IsEnabled = false;
                btnDoubleGlazingInstalledMain.Text = "Not Applicable";
            }
            else if (btnDoubleGlazingTypeMain.Text == "Double")
            {
                // The installed row is asked for only for "Double", which matches the "Double"
                // test in EnablePVC_NonMeasured.
                lblDoubleGlazingInstalledMain.IsEnabled = true;
                btnDoubleGlazingInstalledMain.IsEnabled = true;
                if (btnDoubleGlazingInstalledMain.Text == "Not Applicable")
                    btnDoubleGlazingInstalledMain.Text = "(NOT RECORDED)";
            }
            else
            {
                // Disable Buttons
                lblDoubleGlazingInstalledMain.IsEnabled = false;
                btnDoubleGlazingInstalledMain.IsEnabled = false;
                btnDoubleGlazingInstalledMain.Text = "Not Applicable";
            }

            // The installed text just set feeds the PVC check, so EnablePVC_NonMeasured must run
            // after the branches above.
            if (bInitialized)
            {
                EnablePVC_NonMeasured();
                SetData();
                if (btnDoubleGlazingTypeMain.Text != "(NOT RECORDED)")
                    RemoveError(ref lblDoubleGlazingTypeMain);
            }
        }

        /// <summary>
        /// A new installed date can switch the PVC rows on or off, so they are rechecked before
        /// saving. The error clears unless the text is still "(NOT RECORDED)".
        /// </summary>
        public void Callback_btnDoubleGlazingInstalledMain()
        {
            if (bInitialized)
            {
                EnablePVC_NonMeasured();
                SetData();
                if (btnDoubleGlazingInstalledMain.Text != "(NOT RECORDED)")
                    RemoveError(ref lblDoubleGlazingInstalledMain);
            }
        }

        /// <summary>
        /// Saves the air-gap choice and clears its error unless it is still the "(NOT RECORDED)"
        /// placeholder.
        /// </summary>
        public void Callback_btnDoubleGlazingAirGapMain()
        {
            SetData();
            if (btnDoubleGlazingAirGapMain.Text != "(NOT RECORDED)")
                RemoveError(ref lblDoubleGlazingAirGapMain);
        }

        // **********************
        // * NON MEASURED - CALLBACKS BELOW
        // **********************

        // **************************
        // * MEASURED - CALLBACKS ABOVE
        // **************************
        public void Callback_btnWindowLocation()
        {
            // Button change
            int intPartIndex = UserInterface.EnergyMasterPage.intPartIndex_Windows;

            // With no building part ("Not Applicable" or "(NOT RECORDED)"), the copy button, roof
            // window, orientation, values-known, type and area rows are disabled and reset. With a
            // part, they are enabled, placeholders become "(NOT RECORDED)", and copying is allowed
            // only for an index below 12, so slot 12 cannot be copied.
            if (General.EqualsString(btnWindowLocation.Text, "Not Applicable", "(NOT RECORDED)"))
            {
                // Disable Buttons
                btnCopyPart.IsEnabled = false;
                lblRooflight.IsEnabled = false;
                swRooflight.IsEnabled = false;
                swRooflight.IsToggled = false;
                lblWindowOrientation.IsEnabled = false;
                btnWindowOrientation.IsEnabled = false;
                btnWindowOrientation.Text = "Not Applicable";
                lblDoubleGlazingValuesKnown.IsEnabled = false;
                swDoubleGlazingValuesKnown.IsEnabled = false;
                swDoubleGlazingValuesKnown.IsToggled = false;
                lblWindowType.IsEnabled = false;
                btnWindowType.IsEnabled = false;
                btnWindowType.Text = "Not Applicable";
                lblWindowArea.IsEnabled = false;
                entWindowArea.IsEnabled = false;
                // The U-value, g-value and source rows are not touched here. They follow
                // swDoubleGlazingValuesKnown, whose Toggled event fires if the line above turned
                // it off.
                entWindowArea.Text = "0";
            }
            else
            {
                // Enable Buttons
                if (intPartIndex < 12)
                    btnCopyPart.IsEnabled = true;
                else
                    btnCopyPart.IsEnabled = false;

                lblRooflight.IsEnabled = true;
                swRooflight.IsEnabled = true;
                lblWindowOrientation.IsEnabled = true;
                btnWindowOrientation.IsEnabled = true;

                // Only the placeholder is replaced, so an orientation kept from this slot survives
                // re-enabling.
                if (btnWindowOrientation.Text == "Not Applicable")
                    btnWindowOrientation.Text = "(NOT RECORDED)";

                lblDoubleGlazingValuesKnown.IsEnabled = true;
                swDoubleGlazingValuesKnown.IsEnabled = true;
                lblWindowType.IsEnabled = true;
                btnWindowType.IsEnabled = true;

                if (btnWindowType.Text == "Not Applicable")
                    btnWindowType.Text = "(NOT RECORDED)";

                lblWindowArea.IsEnabled = true;
                entWindowArea.IsEnabled = true;
            }

            // After loading, the PVC rows are rechecked against the reset or kept type, the slot
            // is saved, and the building-part error is cleared even for a "(NOT RECORDED)" choice.
            if (bInitialized)
            {
                EnablePVC_Measured();
                SetData();
                RemoveError(ref lblWindowLocation);
            }
        }

        /// <summary>
        /// Saves the orientation and clears its error once a real choice replaces "(NOT RECORDED)".
        /// </summary>
        public void Callback_btnWindowOrientation()
        {
            SetData();
            if (btnWindowOrientation.Text != "(NOT RECORDED)")
                RemoveError(ref lblWindowOrientation);
        }

        /// <summary>
        /// The area is clamped without checking any switch, since the area row is tied to the
        /// building part. AreaChanged validates unless the calculator is active, and the error is
        /// then cleared.
        /// </summary>
        public void Callback_entWindowArea()
        {
            AreaChanged(ref entWindowArea);
            RemoveError(ref lblWindowArea);
        }

        /// <summary>
        /// Same as the non-measured U-value callback, but gated by this window's values-known
        /// switch.
        /// </summary>
        public void Callback_entDoubleGlazingUValue()
        {
            if (swDoubleGlazingValuesKnown.IsToggled)
            {
                UValueChanged(ref entDoubleGlazingUValue);
                RemoveError(ref lblDoubleGlazingUValue);
            }
        }

        public void Callback_entDoubleGlazingGValue()
        {
            if (swDoubleGlazingValuesKnown.IsToggled)
            {
                GValueChanged(ref entDoubleGlazingGValue);
                RemoveError(ref lblDoubleGlazingGValue);
            }
        }

        /// <summary>
        /// A new glazing type can enable or disable the PVC rows, so they are rechecked before
        /// saving. This callback calls LabelEx_RemoveError directly, inside its own bInitialized
        /// check.
        /// </summary>
        public void Callback_btnWindowType()
        {
            if (bInitialized)
            {
                EnablePVC_Measured();
                SetData();
                if (btnWindowType.Text != "(NOT RECORDED)")
                    UserInterface.LabelEx_RemoveError(ref lblWindowType);
            }
        }

        /// <summary>
        /// Saves the source and clears its error unless it is "(NOT RECORDED)". It calls
        /// LabelEx_RemoveError directly, so unlike RemoveError the mark is also cleared during
        /// GetData.
        /// </summary>
        public void Callback_btnDoubleGlazingSource()
        {
            SetData();
            if (btnDoubleGlazingSource.Text != "(NOT RECORDED)")
                UserInterface.LabelEx_RemoveError(ref lblDoubleGlazingSource);
        }

        /// <summary>
        /// Saves the air gap and clears its error unless it is "(NOT RECORDED)". Like the source
        /// callback, the direct LabelEx_RemoveError call also runs during loading.
        /// </summary>
        public void Callback_btnAirGap()
        {
            SetData();
            if (btnAirGap.Text != "(NOT RECORDED)")
                UserInterface.LabelEx_RemoveError(ref lblAirGap);
        }

        // **************************
        // * MEASURED - CALLBACKS BELOW
        // **************************

        #endregion

        #endregion
    }
}
