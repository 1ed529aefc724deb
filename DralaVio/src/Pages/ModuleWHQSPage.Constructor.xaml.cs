/*
 * Builds the whole WHQS assessment page in code around one module object. It sets colour fields,
 * the toolbar, a navigation bar, a start section, eight compliance grids (Parts 1, 2a, 2b and 3 to
 * 7), an end section, a glossary panel and a footer, then nests them in stack and scroll layouts.
 * The field intRow is a shared row cursor: each section resets it to 0 and advances it as controls
 * are placed. The Create* helpers return many controls through ref parameters straight into page
 * fields, where handlers can reach them later. Only the start section is attached to the visible
 * content. LoadData and four toolbar handlers run with bInitialized held false before SizeChanged
 * is hooked and IsBusy is cleared.
 */
namespace DralaVio.Pages
{
    using DralaVio.Common;
    using DralaVio.Controls;
    using DralaVio.Core;
    using DralaVio.Core.Modules;
    using Xamarin.Forms;

    /// <summary>
    /// WHQSPage xaml.cs
    /// </summary>
    public partial class ModuleWHQSPage : ContentPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleWHQSPage" /> class.
        /// </summary>
        public ModuleWHQSPage(Core.Modules.WHQS module)
        {
            // All colour fields are assigned before any builder below reads them. For example,
            // objGridNav takes objColorBgHeader, lblStatus takes objColorFgStatus, the status
            // frame takes objColorSeparator and objColorBgStatus, and the help grid takes
            // objColorBgHelp. If these lines moved below the builders, those controls would get
            // whatever the fields held before. Seven of these colours, plus strColorPickerBorder,
            // repeat one hex value. Changing that accent therefore means editing every copy, or
            // the page will mix old and new shades.
            objColorDralaVio = Color.FromHex("#B0306B");
            objColorQuestionPrimary = Color.FromHex("#B0306B");
            objColorQuestionSecondary = Color.FromHex("#6D6363");
            objColorFgStatus = Color.FromHex("#E41B17");
            objColorBgStatus = Color.FromHex("#FDEEF4");
            objColorBorder = Color.FromHex("#B0306B");
            objColorFgUnselected = Color.FromHex("#6D6363");
            objColorBgUnselected = Color.FromHex("#FFFFFF");
            objColorFgSelected = Color.FromHex("#FFFFFF");
            objColorBgSelected = Color.FromHex("#B0306B");
            objColorPass = Color.FromHex("#008000");
            objColorFail = Color.FromHex("#E41B17");
            // objColorFgTitle, objColorFgHeader, objColorFgHelp and strColorProgress share a
            // second repeated hex value. objColorQuestionSecondary, objColorFgUnselected,
            // objColorFgButton, objColorFgGeneral and objColorLabelEnabled share a third, so each
            // group has to be changed as a set.
            objColorFgTitle = Color.FromHex("#7C2B63");
            objColorFgHeader = Color.FromHex("#7C2B63");
            objColorBgHeader = Color.FromHex("#E5E4E2");
            objColorGrid = Color.FromHex("#FFFFFF");
            objColorFgHelp = Color.FromHex("#7C2B63");
            objColorBgHelp = Color.FromHex("#FFFFFF");
            objColorBgRowAlt = Color.FromHex("#F9F8F6");
            objColorBorderButton = Color.FromHex("#B0306B");
            objColorFgButton = Color.FromHex("#6D6363");
            objColorBgButton = Color.FromHex("#FFFFFF");
            objColorFgGeneral = Color.FromHex("#6D6363");
            objColorBgGeneral = Color.FromHex("#FFFFFF");
            objColorSeparator = Color.FromHex("#B0306B");
            objColorSeparatorAlt = Color.FromHex("#837E7C");
            objColorLabelEnabled = Color.FromHex("#6D6363");
            objColorLabelDisabled = Color.FromHex("#ABA6A4");
            // These three are kept as hex strings rather than Color values, so any code that reads
            // them must parse them itself. strColorPickerBorder holds the same text as the accent
            // Color fields above, and the two forms only stay matched if both are edited together.
            strColorProgress = "#7C2B63";
            strColorTrack = "#F3E9F5";
            strColorPickerBorder = "#B0306B";

            // InitializeComponent loads the XAML half of this partial class before anything else
            // touches the page. The last layout step assigns Content to the code-built stack, so
            // any Content the XAML sets is replaced; only the other things the XAML declares
            // survive.
            InitializeComponent();
            // The page reports itself busy for the whole build. The flag is cleared only on the
            // constructor's last line, after LoadData and the startup toolbar calls, so anything
            // watching IsBusy sees one continuous busy span.
            IsBusy = true;
            // Bindings resolve against the module passed in. objModule keeps a typed reference for
            // code such as the title line, which dereferences objModule.Property, so a null module
            // or a module with a null Property throws a NullReferenceException here.
            BindingContext = module;
            objModule = module;

            // Publishes this instance through the static UserInterface.ModulePage before any
            // control or handler exists. Code that reaches the module page through that member
            // therefore finds this one, and a later page constructed the same way overwrites the
            // reference.
            UserInterface.ModulePage = this;

            // Only the fixed heading text is upper-cased; FormattedAddress is appended unchanged
            // inside parentheses. A null FormattedAddress concatenates as an empty string, giving
            // a title that ends in " ()".
            Title = "Welsh Housing Quality Standard Assessment".ToUpper() + " (" + objModule.Property.FormattedAddress + ")";

            // One local variable is reused for all five "|" spacer items because they have no
            // command and are never read again. The five items that carry commands each get their
            // own field, so their text or state can be changed later.
            ToolbarItem objToolbarItem;

            // Items are added in display order. The bar reads |, Lang, |, Font, |, Nav, |,
            // Glossary, |, Help, with a spacer before each command item. Reordering these Add
            // calls reorders the bar.
            objToolbarItem = new ToolbarItem { Text = "|" };
            ToolbarItems.Add(objToolbarItem);

            #region WelshLanguage
            // The Command wraps a parameterless method. The constructor also calls
            // WelshLanguage_Clicked directly near its end, so the method must work with no sender
            // or arguments, both from a tap and from startup.
            objWelshLanguage = new ToolbarItem
            {
                Text = "Lang",
                Command = new Command(WelshLanguage_Clicked),
            };
            ToolbarItems.Add(objWelshLanguage);
            #endregion

            objToolbarItem = new ToolbarItem { Text = "|" };
            ToolbarItems.Add(objToolbarItem);

            #region LargeText
            // LargeText_Clicked, like the language handler, runs both from this toolbar item and
            // once directly during startup with bInitialized false.
            objLargeText = new ToolbarItem
            {
                Text = "Font",
                Command = new Command(LargeText_Clicked),
            };
            ToolbarItems.Add(objLargeText);
            #endregion

            objToolbarItem = new ToolbarItem { Text = "|" };
            ToolbarItems.Add(objToolbarItem);

            #region ShowNext
            // ShowNext_Clicked is the third handler that the constructor also runs once at
            // startup, after the language and font handlers and before the glossary handler.
            objShowNext = new ToolbarItem
            {
                Text = "Nav",
                Command = new Command(ShowNext_Clicked),
            };
            ToolbarItems.Add(objShowNext);
            #endregion

            objToolbarItem = new ToolbarItem { Text = "|" };
            ToolbarItems.Add(objToolbarItem);

            #region ShowGlossary
            // ShowGlossary_Clicked is the last of the four handlers run at startup. The glossary
            // panel it relates to, objGridHelp inside objScrollViewRight, is built further down
            // but is not placed in the content stack by this constructor.
            objShowGlossary = new ToolbarItem
            {
                Text = "Glossary",
                Command = new Command(ShowGlossary_Clicked),
            };
            ToolbarItems.Add(objShowGlossary);
            #endregion

            objToolbarItem = new ToolbarItem { Text = "|" };
            ToolbarItems.Add(objToolbarItem);

            #region ShowHelp
            // ShowHelp_Clicked is wired to its toolbar item here but, unlike the other four
            // commands, is not invoked during startup. Its effect appears only after a user tap.
            objShowHelp = new ToolbarItem
            {
                Text = "Help",
                Command = new Command(ShowHelp_Clicked),
            };
            ToolbarItems.Add(objShowHelp);
            #endregion

            #region SetupGridNav
            // The navigation grid has two rows: a 54-unit button row and a 1-unit separator row.
            // Device.OnPlatform returns the same 54 for iOS, Android and Windows Phone, so the
            // height does not actually vary by platform.
            objGridNav = new Grid { VerticalOptions = LayoutOptions.Start };
            objGridNav.RowDefinitions.Add(new RowDefinition { Height = new GridLength(Device.OnPlatform(54, 54, 54), GridUnitType.Absolute) });
            objGridNav.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });
            // There are twelve columns: nine of 75 units (indices 0–8), two of 120 units (indices
            // 9 and 10), then a star column (index 11) that absorbs the remaining width and keeps
            // the buttons packed to the left.
            objGridNav.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) });
            objGridNav.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) });
            objGridNav.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) });
            objGridNav.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) });
            objGridNav.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) });
            objGridNav.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) });
            objGridNav.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) });
            objGridNav.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) });
            objGridNav.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) });
            objGridNav.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) });
            objGridNav.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) });
            objGridNav.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            objGridNav.BackgroundColor = objColorBgHeader;
            // Row spacing is 2 on every platform. Column spacing is 2 on iOS and 3 on Android and
            // Windows Phone, the only real per-platform difference in this bar.
            objGridNav.RowSpacing = Device.OnPlatform(2, 2, 2);
            objGridNav.ColumnSpacing = Device.OnPlatform(2, 3, 3);
            // intRow is a field rather than a local. It is reset here, stays 0 for every button in
            // the bar, and is advanced once to reach the separator row. Each later section resets
            // it again before placing its own controls.
            intRow = 0;
            // Begin is the only navigation button passed true as the second argument, and the
            // start section is the only one shown at construction. Each button follows the same
            // three steps: create it, attach its Clicked handler, then add it at a fixed column of
            // row intRow.
            btnNavStart = CreateButtonNav("Begin", true, 75);
            btnNavStart.Clicked += btnNavStart_OnButtonClicked;
            objGridNav.Children.Add(btnNavStart, 0, intRow);
            btnNav1 = CreateButtonNav("Part 1", false);
            btnNav1.Clicked += btnNav1_OnButtonClicked;
            objGridNav.Children.Add(btnNav1, 1, intRow);
            // Parts 2a and 2b take columns 2 and 3, so every later part sits one column to the
            // right of its part number. For example, Part 3 is at column 4 and Part 7 at column 8.
            btnNav2 = CreateButtonNav("Part 2a", false, 75);
            btnNav2.Clicked += btnNav2_OnButtonClicked;
            objGridNav.Children.Add(btnNav2, 2, intRow);
            btnNav2b = CreateButtonNav("Part 2b", false, 75);
            btnNav2b.Clicked += btnNav2b_OnButtonClicked;
            objGridNav.Children.Add(btnNav2b, 3, intRow);
            btnNav3 = CreateButtonNav("Part 3", false);
            btnNav3.Clicked += btnNav3_OnButtonClicked;
            objGridNav.Children.Add(btnNav3, 4, intRow);
            btnNav4 = CreateButtonNav("Part 4", false);
            btnNav4.Clicked += btnNav4_OnButtonClicked;
            objGridNav.Children.Add(btnNav4, 5, intRow);
            btnNav5 = CreateButtonNav("Part 5", false);
            btnNav5.Clicked += btnNav5_OnButtonClicked;
            objGridNav.Children.Add(btnNav5, 6, intRow);
            btnNav6 = CreateButtonNav("Part 6", false);
            btnNav6.Clicked += btnNav6_OnButtonClicked;
            objGridNav.Children.Add(btnNav6, 7, intRow);
            btnNav7 = CreateButtonNav("Part 7", false);
            btnNav7.Clicked += btnNav7_OnButtonClicked;
            objGridNav.Children.Add(btnNav7, 8, intRow);
            // Finish at column 9 and Previous at column 10 fall in the two 120-unit columns. Next
            // goes to the column index held in the intCol12 field rather than a literal.
            btnNavEnd = CreateButtonNav("Finish", false, 75);
            btnNavEnd.Clicked += btnNavEnd_OnButtonClicked;
            objGridNav.Children.Add(btnNavEnd, 9, intRow);
            btnPrev = CreateButtonNav("< Previous", false, 120);
            // Previous starts disabled while Next stays enabled, since the start section is shown
            // first and nothing precedes it.
            btnPrev.IsEnabled = false;
            btnPrev.Clicked += btnPrev_OnButtonClicked;
            objGridNav.Children.Add(btnPrev, 10, intRow);
            btnNext = CreateButtonNav("Next >", false, 120);
            btnNext.Clicked += btnNext_OnButtonClicked;
            objGridNav.Children.Add(btnNext, intCol12, intRow);
            // intRow moves from 0 to 1, the 1-unit row reserved for the separator below the
            // buttons.
            intRow++;
            BoxView objSeparatorNav;
            objSeparatorNav = CreateSeparatorHorizontalNavigationButtons();
            // The separator spans from column 0 up to the intCol14 field and from row 1 to row 2
            // (exclusive), filling the thin bottom row of the bar.
            objGridNav.Children.Add(objSeparatorNav, 0, intCol14, intRow, intRow + 1);
            #endregion

            #region SetupGridStatus
            // The status grid is a single auto-height row in a single star column with 10 units of
            // padding on the left and right. It is placed above the start section in the left
            // stack.
            objGridStatus = new Grid { VerticalOptions = LayoutOptions.Start };
            objGridStatus.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridStatus.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            objGridStatus.Padding = new Thickness(10, 0, 10, 0);
            objGridStatus.RowSpacing = 0;
            intRow = 0;
            // The label starts with the text in strStatus_Invalid. Colour and bold are applied
            // after the factory call, so they override whatever CreateLabel set.
            lblStatus = CreateLabel(strStatus_Invalid, true);
            lblStatus.TextColor = objColorFgStatus;
            lblStatus.FontAttributes = FontAttributes.Bold;
            // The Frame draws its outline in objColorSeparator and fills with objColorBgStatus.
            // lblStatus is its only content, so later status changes go through lblStatus rather
            // than the frame.
            objFrameStatus = new Frame
            {
                OutlineColor = objColorSeparator,
                BackgroundColor = objColorBgStatus,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Content = lblStatus
            };
            // The frame sits in row 0. Once the page is assembled, the whole status grid is set
            // invisible, so this frame starts hidden even though it is already in the layout.
            objGridStatus.Children.Add(objFrameStatus, 0, intRow);
            #endregion

            // The start grid has five rows: 50 for the header, 1 for the separator, 5 as a gap, 70
            // for the preset question and 40 for the date. Its two columns are 250 units for
            // labels and a star column for inputs.
            objGridStart = new Grid { VerticalOptions = LayoutOptions.FillAndExpand };
            objGridStart.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50, GridUnitType.Absolute) });
            objGridStart.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });
            objGridStart.RowDefinitions.Add(new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) });
            objGridStart.RowDefinitions.Add(new RowDefinition { Height = new GridLength(70, GridUnitType.Absolute) });
            objGridStart.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) });
            objGridStart.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(250, GridUnitType.Absolute) });
            objGridStart.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            objGridStart.Padding = new Thickness(10, 0, 10, 0);
            objGridStart.BackgroundColor = objColorGrid;

            // intRow is reset because the navigation bar left it at 1. Without this reset, the
            // start header would land in the separator row.
            intRow = 0;

            #region CreateBegin
            // The header spans both columns (0 to 2, exclusive) in row 0.
            lblHeaderStart = CreateLabelHeader("BEGIN the Welsh Housing Quality Standard Assessment");
            objGridStart.Children.Add(lblHeaderStart, 0, 2, intRow, intRow + 1);
            intRow++;
            BoxView objSeparatorHorizontal;
            // This separator uses the shared UserInterface helper and
            // UserInterface.objColorSeparator, not the page's own objColorSeparator. Editing the
            // page colour will not change it.
            objSeparatorHorizontal = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            objGridStart.Children.Add(objSeparatorHorizontal, 0, 2, intRow, intRow + 1);
            // intRow jumps from 1 to 3, leaving the 5-unit row 2 empty as a gap. The preset label
            // and button land in the 70-unit row 3.
            intRow = intRow + 2;
            lblPreset = CreateLabel("Would You Like to Apply a Preset Before You Begin this Assessment?");
            objGridStart.Children.Add(lblPreset, 0, intRow);
            // The button shows "(No Preset Applied)" until its text is changed. It is 300 units
            // wide and sits in column 1 of row 3.
            btnPreset = UserInterface.CreateButtonActionList("(No Preset Applied)", false, 300);
            btnPreset.VerticalOptions = LayoutOptions.CenterAndExpand;
            btnPreset.Clicked += btnPreset_OnButtonClicked;
            objGridStart.Children.Add(btnPreset, 1, intRow);
            // intRow moves to 4, the 40-unit date row.
            intRow++;
            BoxView objShading;
            // The shading is added before the date label, picker and button. A Grid draws later
            // children above earlier ones, so the band stays behind them; adding it last would
            // cover them.
            objShading = CreateShading();
            objGridStart.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblSurveyDate = CreateLabel("Date of this Assessment");
            lblSurveyDate.VerticalOptions = LayoutOptions.CenterAndExpand;
            objGridStart.Children.Add(lblSurveyDate, 0, intRow);
            // The picker is 205 units wide. The Today button placed in the same cell depends on
            // this width.
            dpSurveyDate = CreateDatePicker(205);
            objGridStart.Children.Add(dpSurveyDate, 1, intRow);
            // Today shares column 1 of row 4 with the picker. StartAndExpand pins it to the cell's
            // left edge, and TranslationX 210 shifts it past the 205-unit picker with 5 units to
            // spare. TranslationX moves only the drawing, not the layout, so a wider picker needs
            // a larger offset.
            btnSurveyDate = UserInterface.CreateButtonInline("Today", true, 90);
            // The background is set after the factory call, so it replaces whatever colour
            // CreateButtonInline applied.
            btnSurveyDate.BackgroundColor = UserInterface.objColorDralaVioDark;
            btnSurveyDate.HorizontalOptions = LayoutOptions.StartAndExpand;
            btnSurveyDate.TranslationX = 210;
            btnSurveyDate.Clicked += btnSurveyDate_OnButtonClicked;
            objGridStart.Children.Add(btnSurveyDate, 1, intRow);
            #endregion

            #region CreatePart1
            // In every part, the number passed here equals the count of CreateRowCompliance calls
            // that follow. It is 3 here, and 9, 8, 7, 6, 1, 8 and 6 for Parts 2a, 2b and 3 to 7.
            // Adding or removing a question leaves the two out of step unless this number changes
            // too.
            objGrid1 = CreateGridCompliance("Grid1", 3);

            // The cursor is reset so the Part 1 header lands in row 0 of the new grid. Every part
            // repeats this reset.
            intRow = 0;

            lblHeader1 = CreateLabelHeader("PART 1 : Is the Dwelling in a Good State of Repair?");
            // The header sits in row 0 and spans from column 0 to the intCol12 field. Every part
            // header uses the same span.
            objGrid1.Children.Add(lblHeader1, 0, intCol12, intRow, intRow + 1);

            // The grid and three header-label fields are passed by ref, so whatever labels the
            // helper assigns land directly in lblHeaderR1Compliant, lblHeaderR1Works and
            // lblHeaderR1Cost.
            CreateRowHeader(ref objGrid1, ref lblHeaderR1Compliant, ref lblHeaderR1Works, ref lblHeaderR1Cost);

            // Argument order is grid by ref, two flags, a row key and question text. Thirteen ref
            // fields follow: element label, eight choice buttons (Pass, NA, NI, four AF variants,
            // Fail), cost label, works picker, comments editor and btnR1_1VR. The call ends with
            // eight click handlers in the same order as the buttons, then the picker's
            // SelectedIndexChanged handler. The handlers are matched by position, so swapping two
            // handlers would cross-wire those buttons.
            CreateRowCompliance(
                ref objGrid1,
                false,
                true,
                "R1_1",
                "1. Is the Dwelling Structurally Stable?",
                ref lblR1_1Element,
                ref btnR1_1Pass,
                ref btnR1_1NA,
                ref btnR1_1NI,
                ref btnR1_1AFCost,
                ref btnR1_1AFTiming,
                ref btnR1_1AFResident,
                ref btnR1_1AFPhysical,
                ref btnR1_1Fail,
                ref lblR1_1Cost,
                ref pR1_1Works,
                ref edR1_1Comments,
                ref btnR1_1VR,
                btnR1_1Pass_OnButtonClicked,
                btnR1_1NA_OnButtonClicked,
                btnR1_1NI_OnButtonClicked,
                btnR1_1AFCost_OnButtonClicked,
                btnR1_1AFTiming_OnButtonClicked,
                btnR1_1AFResident_OnButtonClicked,
                btnR1_1AFPhysical_OnButtonClicked,
                btnR1_1Fail_OnButtonClicked,
                pR1_1Works_SelectedIndexChanged);

            // In every part, the first flag alternates false, true, false down the rows, starting
            // again at false with each new grid. The second flag varies by question: it is true
            // for all three Part 1 rows and false for every row of Parts 5, 6 and 7.
            CreateRowCompliance(
                ref objGrid1,
                true,
                true,
                "R1_2",
                "2. Is the Dwelling Free from Damp?",
                ref lblR1_2Element,
                ref btnR1_2Pass,
                ref btnR1_2NA,
                ref btnR1_2NI, 
                ref btnR1_2AFCost,
                ref btnR1_2AFTiming,
                ref btnR1_2AFResident,
                ref btnR1_2AFPhysical,
                ref btnR1_2Fail,
                ref lblR1_2Cost,
                ref pR1_2Works,
                ref edR1_2Comments,
                ref btnR1_2VR,
                btnR1_2Pass_OnButtonClicked,
                btnR1_2NA_OnButtonClicked,
                btnR1_2NI_OnButtonClicked,
                btnR1_2AFCost_OnButtonClicked,
                btnR1_2AFTiming_OnButtonClicked,
                btnR1_2AFResident_OnButtonClicked,
                btnR1_2AFPhysical_OnButtonClicked,
                btnR1_2Fail_OnButtonClicked,
                pR1_2Works_SelectedIndexChanged);

            // This is the third and last Part 1 row, so the first flag is back to false.
            CreateRowCompliance(
                ref objGrid1,
                false,
                true,
                "R1_3",
                "3. Is the Dwelling Free from Disrepair?",
                ref lblR1_3Element,
                ref btnR1_3Pass,
                ref btnR1_3NA,
                ref btnR1_3NI,
                ref btnR1_3AFCost,
                ref btnR1_3AFTiming,
                ref btnR1_3AFResident,
                ref btnR1_3AFPhysical,
                ref btnR1_3Fail,
                ref lblR1_3Cost,
                ref pR1_3Works,
                ref edR1_3Comments,
                ref btnR1_3VR,
                btnR1_3Pass_OnButtonClicked,
                btnR1_3NA_OnButtonClicked,
                btnR1_3NI_OnButtonClicked,
                btnR1_3AFCost_OnButtonClicked,
                btnR1_3AFTiming_OnButtonClicked,
                btnR1_3AFResident_OnButtonClicked,
                btnR1_3AFPhysical_OnButtonClicked,
                btnR1_3Fail_OnButtonClicked,
                pR1_3Works_SelectedIndexChanged);

            // Each part ends with a footer whose compliant and cost labels are returned by ref
            // into that part's own fields, here lblR1Compliant and lblR1Cost.
            CreateRowFooter(ref objGrid1, ref lblR1Compliant, ref lblR1Cost);

            #endregion

            #region CreatePart2
            // Part 2a holds nine question rows, from R2_1 to R2_8 plus R2_7a.
            objGrid2 = CreateGridCompliance("Grid2", 9);

            intRow = 0;

            // Part 2a's header uses the same row and column span as every other part header.
            lblHeader2 = CreateLabelHeader("PART 2a : Is the Dwelling Safe and Secure?");
            objGrid2.Children.Add(lblHeader2, 0, intCol12, intRow, intRow + 1);

            // The header labels for this part return into the lblHeaderR2… fields.
            CreateRowHeader(ref objGrid2, ref lblHeaderR2Compliant, ref lblHeaderR2Works, ref lblHeaderR2Cost);

            // R2_1 is the only row in Part 2a whose second flag is true. All eight rows after it
            // pass false.
            CreateRowCompliance(
                ref objGrid2,
                false,
                true,
                "R2_1",
                "1. Are the Staircase and Balustrade Safe?",
                ref lblR2_1Element,
                ref btnR2_1Pass,
                ref btnR2_1NA,
                ref btnR2_1NI,
                ref btnR2_1AFCost,
                ref btnR2_1AFTiming,
                ref btnR2_1AFResident,
                ref btnR2_1AFPhysical,
                ref btnR2_1Fail,
                ref lblR2_1Cost,
                ref pR2_1Works,
                ref edR2_1Comments,
                ref btnR2_1VR,
                btnR2_1Pass_OnButtonClicked,
                btnR2_1NA_OnButtonClicked,
                btnR2_1NI_OnButtonClicked,
                btnR2_1AFCost_OnButtonClicked,
                btnR2_1AFTiming_OnButtonClicked,
                btnR2_1AFResident_OnButtonClicked,
                btnR2_1AFPhysical_OnButtonClicked,
                btnR2_1Fail_OnButtonClicked,
                pR2_1Works_SelectedIndexChanged);

            // Second row of Part 2a: first flag true, second flag false. Its controls return into
            // the R2_2 fields.
            CreateRowCompliance(
                ref objGrid2,
                true,
                false,
                "R2_2",
                "2. Is there Adequate Space for Cooker, Refrigerator and Washing Machine?",
                ref lblR2_2Element,
                ref btnR2_2Pass,
                ref btnR2_2NA,
                ref btnR2_2NI, 
                ref btnR2_2AFCost,
                ref btnR2_2AFTiming,
                ref btnR2_2AFResident,
                ref btnR2_2AFPhysical,
                ref btnR2_2Fail,
                ref lblR2_2Cost,
                ref pR2_2Works,
                ref edR2_2Comments,
                ref btnR2_2VR,
                btnR2_2Pass_OnButtonClicked,
                btnR2_2NA_OnButtonClicked,
                btnR2_2NI_OnButtonClicked,
                btnR2_2AFCost_OnButtonClicked,
                btnR2_2AFTiming_OnButtonClicked,
                btnR2_2AFResident_OnButtonClicked,
                btnR2_2AFPhysical_OnButtonClicked,
                btnR2_2Fail_OnButtonClicked,
                pR2_2Works_SelectedIndexChanged);

            // Third row of Part 2a, with both flags false.
            CreateRowCompliance(
                ref objGrid2,
                false,
                false,
                "R2_3",
                "3. Is there Sufficient Safe, Clear Space in Front for the Appliances?",
                ref lblR2_3Element,
                ref btnR2_3Pass,
                ref btnR2_3NA,
                ref btnR2_3NI,
                ref btnR2_3AFCost,
                ref btnR2_3AFTiming,
                ref btnR2_3AFResident,
                ref btnR2_3AFPhysical,
                ref btnR2_3Fail,
                ref lblR2_3Cost,
                ref pR2_3Works,
                ref edR2_3Comments,
                ref btnR2_3VR,
                btnR2_3Pass_OnButtonClicked,
                btnR2_3NA_OnButtonClicked,
                btnR2_3NI_OnButtonClicked,
                btnR2_3AFCost_OnButtonClicked,
                btnR2_3AFTiming_OnButtonClicked,
                btnR2_3AFResident_OnButtonClicked,
                btnR2_3AFPhysical_OnButtonClicked,
                btnR2_3Fail_OnButtonClicked,
                pR2_3Works_SelectedIndexChanged);

            // Fourth row of Part 2a, first flag true as on every even-positioned row.
            CreateRowCompliance(
                ref objGrid2,
                true,
                false,
                "R2_4",
                "4. Is the Work Surface Sufficient for Safe Food Preparation?",
                ref lblR2_4Element,
                ref btnR2_4Pass,
                ref btnR2_4NA,
                ref btnR2_4NI, 
                ref btnR2_4AFCost,
                ref btnR2_4AFTiming,
                ref btnR2_4AFResident,
                ref btnR2_4AFPhysical,
                ref btnR2_4Fail,
                ref lblR2_4Cost,
                ref pR2_4Works,
                ref edR2_4Comments,
                ref btnR2_4VR,
                btnR2_4Pass_OnButtonClicked,
                btnR2_4NA_OnButtonClicked,
                btnR2_4NI_OnButtonClicked,
                btnR2_4AFCost_OnButtonClicked,
                btnR2_4AFTiming_OnButtonClicked,
                btnR2_4AFResident_OnButtonClicked,
                btnR2_4AFPhysical_OnButtonClicked,
                btnR2_4Fail_OnButtonClicked,
                pR2_4Works_SelectedIndexChanged);

            // Fifth row of Part 2a, with both flags false.
            CreateRowCompliance(
                ref objGrid2,
                false,
                false,
                "R2_5",
                "5. Is the Cupboard Storage Convenient and Adequate?",
                ref lblR2_5Element,
                ref btnR2_5Pass,
                ref btnR2_5NA,
                ref btnR2_5NI,
                ref btnR2_5AFCost,
                ref btnR2_5AFTiming,
                ref btnR2_5AFResident,
                ref btnR2_5AFPhysical,
                ref btnR2_5Fail,
                ref lblR2_5Cost,
                ref pR2_5Works,
                ref edR2_5Comments,
                ref btnR2_5VR,
                btnR2_5Pass_OnButtonClicked,
                btnR2_5NA_OnButtonClicked,
                btnR2_5NI_OnButtonClicked,
                btnR2_5AFCost_OnButtonClicked,
                btnR2_5AFTiming_OnButtonClicked,
                btnR2_5AFResident_OnButtonClicked,
                btnR2_5AFPhysical_OnButtonClicked,
                btnR2_5Fail_OnButtonClicked,
                pR2_5Works_SelectedIndexChanged);

            // Sixth row of Part 2a: first flag true, second flag false.
            CreateRowCompliance(
                ref objGrid2,
                true,
                false,
                "R2_6",
                "6. Are the Number of Convenient Power Sockets in the Kitchen Sufficient?",
                ref lblR2_6Element,
                ref btnR2_6Pass,
                ref btnR2_6NA,
                ref btnR2_6NI,
                ref btnR2_6AFCost,
                ref btnR2_6AFTiming,
                ref btnR2_6AFResident,
                ref btnR2_6AFPhysical,
                ref btnR2_6Fail,
                ref lblR2_6Cost,
                ref pR2_6Works,
                ref edR2_6Comments,
                ref btnR2_6VR,
                btnR2_6Pass_OnButtonClicked,
                btnR2_6NA_OnButtonClicked,
                btnR2_6NI_OnButtonClicked,
                btnR2_6AFCost_OnButtonClicked,
                btnR2_6AFTiming_OnButtonClicked,
                btnR2_6AFResident_OnButtonClicked,
                btnR2_6AFPhysical_OnButtonClicked,
                btnR2_6Fail_OnButtonClicked,
                pR2_6Works_SelectedIndexChanged);

            // Seventh row of Part 2a. It is keyed R2_7 and is followed by the lettered R2_7a row.
            CreateRowCompliance(
                ref objGrid2,
                false,
                false,
                "R2_7",
                "7. Is the Flooring in the Kitchen Save and Suitable for Use?",
                ref lblR2_7Element,
                ref btnR2_7Pass,
                ref btnR2_7NA,
                ref btnR2_7NI,
                ref btnR2_7AFCost,
                ref btnR2_7AFTiming,
                ref btnR2_7AFResident,
                ref btnR2_7AFPhysical,
                ref btnR2_7Fail,
                ref lblR2_7Cost,
                ref pR2_7Works,
                ref edR2_7Comments,
                ref btnR2_7VR,
                btnR2_7Pass_OnButtonClicked,
                btnR2_7NA_OnButtonClicked,
                btnR2_7NI_OnButtonClicked,
                btnR2_7AFCost_OnButtonClicked,
                btnR2_7AFTiming_OnButtonClicked,
                btnR2_7AFResident_OnButtonClicked,
                btnR2_7AFPhysical_OnButtonClicked,
                btnR2_7Fail_OnButtonClicked,
                pR2_7Works_SelectedIndexChanged);

            // The key and every field name carry the letter suffix from the printed question
            // number (R2_7a, btnR2_7aPass and so on), so rows are identified by these names rather
            // than by position.
            CreateRowCompliance(
                ref objGrid2,
                true,
                false,
                "R2_7a",
                "7a. Is the Flooring in the Bathroom Save and Suitable for Use?",
                ref lblR2_7aElement,
                ref btnR2_7aPass,
                ref btnR2_7aNA,
                ref btnR2_7aNI,
                ref btnR2_7aAFCost,
                ref btnR2_7aAFTiming,
                ref btnR2_7aAFResident,
                ref btnR2_7aAFPhysical,
                ref btnR2_7aFail,
                ref lblR2_7aCost,
                ref pR2_7aWorks,
                ref edR2_7aComments,
                ref btnR2_7aVR,
                btnR2_7aPass_OnButtonClicked,
                btnR2_7aNA_OnButtonClicked,
                btnR2_7aNI_OnButtonClicked,
                btnR2_7aAFCost_OnButtonClicked,
                btnR2_7aAFTiming_OnButtonClicked,
                btnR2_7aAFResident_OnButtonClicked,
                btnR2_7aAFPhysical_OnButtonClicked,
                btnR2_7aFail_OnButtonClicked,
                pR2_7aWorks_SelectedIndexChanged);

            // R2_8 is the ninth and last row of Part 2a, matching the 9 passed to
            // CreateGridCompliance for Grid2.
            CreateRowCompliance(
                ref objGrid2,
                false,
                false,
                "R2_8",
                "8. Is there an External Fire Escape (where applicable)?",
                ref lblR2_8Element,
                ref btnR2_8Pass,
                ref btnR2_8NA,
                ref btnR2_8NI,
                ref btnR2_8AFCost,
                ref btnR2_8AFTiming,
                ref btnR2_8AFResident,
                ref btnR2_8AFPhysical,
                ref btnR2_8Fail,
                ref lblR2_8Cost,
                ref pR2_8Works,
                ref edR2_8Comments,
                ref btnR2_8VR,
                btnR2_8Pass_OnButtonClicked,
                btnR2_8NA_OnButtonClicked,
                btnR2_8NI_OnButtonClicked,
                btnR2_8AFCost_OnButtonClicked,
                btnR2_8AFTiming_OnButtonClicked,
                btnR2_8AFResident_OnButtonClicked,
                btnR2_8AFPhysical_OnButtonClicked,
                btnR2_8Fail_OnButtonClicked,
                pR2_8Works_SelectedIndexChanged);

            // The Part 2a footer labels return into lblR2Compliant and lblR2Cost.
            CreateRowFooter(ref objGrid2, ref lblR2Compliant, ref lblR2Cost);

            #endregion

            #region CreatePart2b
            // Part 2b holds eight rows. Its question fields keep the R2_ prefix and continue the
            // Part 2a numbering from R2_9, while its header and footer labels use the R2b prefix.
            objGrid2b = CreateGridCompliance("Grid2b", 8);

            intRow = 0;

            // Part 2b's header uses the same row 0 and intCol12 span as the other parts.
            lblHeader2b = CreateLabelHeader("PART 2b : Is the Dwelling Safe and Secure?");
            objGrid2b.Children.Add(lblHeader2b, 0, intCol12, intRow, intRow + 1);

            // The header labels for Part 2b return into the lblHeaderR2b… fields, not the
            // lblHeaderR2… ones used by Part 2a.
            CreateRowHeader(ref objGrid2b, ref lblHeaderR2bCompliant, ref lblHeaderR2bWorks, ref lblHeaderR2bCost);

            // First row of the new grid, so the first flag restarts at false even though Part 2a
            // ended on false.
            CreateRowCompliance(
                ref objGrid2b,
                false,
                true,
                "R2_9",
                "9. Are there Adequate Fire Alarms and Equipment (where applicable)?",
                ref lblR2_9Element,
                ref btnR2_9Pass,
                ref btnR2_9NA,
                ref btnR2_9NI,
                ref btnR2_9AFCost,
                ref btnR2_9AFTiming,
                ref btnR2_9AFResident,
                ref btnR2_9AFPhysical,
                ref btnR2_9Fail,
                ref lblR2_9Cost,
                ref pR2_9Works,
                ref edR2_9Comments,
                ref btnR2_9VR,
                btnR2_9Pass_OnButtonClicked,
                btnR2_9NA_OnButtonClicked,
                btnR2_9NI_OnButtonClicked,
                btnR2_9AFCost_OnButtonClicked,
                btnR2_9AFTiming_OnButtonClicked,
                btnR2_9AFResident_OnButtonClicked,
                btnR2_9AFPhysical_OnButtonClicked,
                btnR2_9Fail_OnButtonClicked,
                pR2_9Works_SelectedIndexChanged);

            // Second row of Part 2b: first flag true, second flag false.
            CreateRowCompliance(
                ref objGrid2b,
                true,
                false,
                "R2_10",
                "10. Do Rooms Used for Sleeping have Escape Routes Not Passing through another Room?",
                ref lblR2_10Element,
                ref btnR2_10Pass,
                ref btnR2_10NA,
                ref btnR2_10NI,
                ref btnR2_10AFCost,
                ref btnR2_10AFTiming,
                ref btnR2_10AFResident,
                ref btnR2_10AFPhysical,
                ref btnR2_10Fail,
                ref lblR2_10Cost,
                ref pR2_10Works,
                ref edR2_10Comments,
                ref btnR2_10VR,
                btnR2_10Pass_OnButtonClicked,
                btnR2_10NA_OnButtonClicked,
                btnR2_10NI_OnButtonClicked,
                btnR2_10AFCost_OnButtonClicked,
                btnR2_10AFTiming_OnButtonClicked,
                btnR2_10AFResident_OnButtonClicked,
                btnR2_10AFPhysical_OnButtonClicked,
                btnR2_10Fail_OnButtonClicked,
                pR2_10Works_SelectedIndexChanged);

            // Third row of Part 2b, with the second flag true again.
            CreateRowCompliance(
                ref objGrid2b,
                false,
                true,
                "R2_11",
                "11. Are there Mains Powered Smoke Detectors on Each Floor?",
                ref lblR2_11Element,
                ref btnR2_11Pass,
                ref btnR2_11NA,
                ref btnR2_11NI,
                ref btnR2_11AFCost,
                ref btnR2_11AFTiming,
                ref btnR2_11AFResident,
                ref btnR2_11AFPhysical,
                ref btnR2_11Fail,
                ref lblR2_11Cost,
                ref pR2_11Works,
                ref edR2_11Comments,
                ref btnR2_11VR,
                btnR2_11Pass_OnButtonClicked,
                btnR2_11NA_OnButtonClicked,
                btnR2_11NI_OnButtonClicked,
                btnR2_11AFCost_OnButtonClicked,
                btnR2_11AFTiming_OnButtonClicked,
                btnR2_11AFResident_OnButtonClicked,
                btnR2_11AFPhysical_OnButtonClicked,
                btnR2_11Fail_OnButtonClicked,
                pR2_11Works_SelectedIndexChanged);

            // Fourth row of Part 2b: first flag true, second flag false.
            CreateRowCompliance(
                ref objGrid2b,
                true,
                false,
                "R2_12",
                "12. Are there Window Locks without Automatic Locking Action in Rooms used for Sleeping?",
                ref lblR2_12Element,
                ref btnR2_12Pass,
                ref btnR2_12NA,
                ref btnR2_12NI,
                ref btnR2_12AFCost,
                ref btnR2_12AFTiming,
                ref btnR2_12AFResident,
                ref btnR2_12AFPhysical,
                ref btnR2_12Fail,
                ref lblR2_12Cost,
                ref pR2_12Works,
                ref edR2_12Comments,
                ref btnR2_12VR,
                btnR2_12Pass_OnButtonClicked,
                btnR2_12NA_OnButtonClicked,
                btnR2_12NI_OnButtonClicked,
                btnR2_12AFCost_OnButtonClicked,
                btnR2_12AFTiming_OnButtonClicked,
                btnR2_12AFResident_OnButtonClicked,
                btnR2_12AFPhysical_OnButtonClicked,
                btnR2_12Fail_OnButtonClicked,
                pR2_12Works_SelectedIndexChanged);

            // Fifth row of Part 2b, the first of four consecutive rows whose second flag is true.
            CreateRowCompliance(
                ref objGrid2b,
                false,
                true,
                "R2_13",
                "13. Is the Gas, Solid Fuel or Oil Service and Safety Certificate up-to-date, and have all Heating Installations and Appliances been Certified Save by an Appropriately Qualified Person as Required by Law?",
                ref lblR2_13Element,
                ref btnR2_13Pass,
                ref btnR2_13NA,
                ref btnR2_13NI,
                ref btnR2_13AFCost,
                ref btnR2_13AFTiming,
                ref btnR2_13AFResident,
                ref btnR2_13AFPhysical,
                ref btnR2_13Fail,
                ref lblR2_13Cost,
                ref pR2_13Works,
                ref edR2_13Comments,
                ref btnR2_13VR,
                btnR2_13Pass_OnButtonClicked,
                btnR2_13NA_OnButtonClicked,
                btnR2_13NI_OnButtonClicked,
                btnR2_13AFCost_OnButtonClicked,
                btnR2_13AFTiming_OnButtonClicked,
                btnR2_13AFResident_OnButtonClicked,
                btnR2_13AFPhysical_OnButtonClicked,
                btnR2_13Fail_OnButtonClicked,
                pR2_13Works_SelectedIndexChanged);

            // Sixth row of Part 2b, with both flags true.
            CreateRowCompliance(
                ref objGrid2b,
                true,
                true,
                "R2_14",
                "14. Have Electrical Lighting and Power Installations been Checked and Certified Safe by an Appropriately Qualified Person as Required by Law?",
                ref lblR2_14Element,
                ref btnR2_14Pass,
                ref btnR2_14NA,
                ref btnR2_14NI,
                ref btnR2_14AFCost,
                ref btnR2_14AFTiming,
                ref btnR2_14AFResident,
                ref btnR2_14AFPhysical,
                ref btnR2_14Fail,
                ref lblR2_14Cost,
                ref pR2_14Works,
                ref edR2_14Comments,
                ref btnR2_14VR,
                btnR2_14Pass_OnButtonClicked,
                btnR2_14NA_OnButtonClicked,
                btnR2_14NI_OnButtonClicked,
                btnR2_14AFCost_OnButtonClicked,
                btnR2_14AFTiming_OnButtonClicked,
                btnR2_14AFResident_OnButtonClicked,
                btnR2_14AFPhysical_OnButtonClicked,
                btnR2_14Fail_OnButtonClicked,
                pR2_14Works_SelectedIndexChanged);

            // Seventh row of Part 2b: first flag false, second flag true.
            CreateRowCompliance(
                ref objGrid2b,
                false,
                true,
                "R2_15",
                "15. Do External Doors and Windows give a Reasonable Level of Physical Security?",
                ref lblR2_15Element,
                ref btnR2_15Pass,
                ref btnR2_15NA,
                ref btnR2_15NI,
                ref btnR2_15AFCost,
                ref btnR2_15AFTiming,
                ref btnR2_15AFResident,
                ref btnR2_15AFPhysical,
                ref btnR2_15Fail,
                ref lblR2_15Cost,
                ref pR2_15Works,
                ref edR2_15Comments,
                ref btnR2_15VR,
                btnR2_15Pass_OnButtonClicked,
                btnR2_15NA_OnButtonClicked,
                btnR2_15NI_OnButtonClicked,
                btnR2_15AFCost_OnButtonClicked,
                btnR2_15AFTiming_OnButtonClicked,
                btnR2_15AFResident_OnButtonClicked,
                btnR2_15AFPhysical_OnButtonClicked,
                btnR2_15Fail_OnButtonClicked,
                pR2_15Works_SelectedIndexChanged);

            // The key R2_17 follows R2_15 because keys and field names repeat the printed question
            // number. This eighth row matches the 8 passed for Grid2b.
            CreateRowCompliance(
                ref objGrid2b,
                true,
                true,
                "R2_17",
                "17. Is the Rear Garden Easy to Maintain, Reasonably Private, Safe and Suitable for Young Children to Play in?",
                ref lblR2_17Element,
                ref btnR2_17Pass,
                ref btnR2_17NA,
                ref btnR2_17NI,
                ref btnR2_17AFCost,
                ref btnR2_17AFTiming,
                ref btnR2_17AFResident,
                ref btnR2_17AFPhysical,
                ref btnR2_17Fail,
                ref lblR2_17Cost,
                ref pR2_17Works,
                ref edR2_17Comments,
                ref btnR2_17VR,
                btnR2_17Pass_OnButtonClicked,
                btnR2_17NA_OnButtonClicked,
                btnR2_17NI_OnButtonClicked,
                btnR2_17AFCost_OnButtonClicked,
                btnR2_17AFTiming_OnButtonClicked,
                btnR2_17AFResident_OnButtonClicked,
                btnR2_17AFPhysical_OnButtonClicked,
                btnR2_17Fail_OnButtonClicked,
                pR2_17Works_SelectedIndexChanged);

            // The Part 2b footer labels return into lblR2bCompliant and lblR2bCost, separate from
            // Part 2a's footer.
            CreateRowFooter(ref objGrid2b, ref lblR2bCompliant, ref lblR2bCost);

            #endregion

            #region CreatePart3
            // Part 3 holds seven rows. The keys run R3_1 to R3_5, then R3_10 and R3_10a, following
            // the printed numbers.
            objGrid3 = CreateGridCompliance("Grid3", 7);

            intRow = 0;

            // The Part 3 header is placed at row 0 across columns 0 to intCol12.
            lblHeader3 = CreateLabelHeader("PART 3 : Is the Dwelling Adequately Heated, Fuel Efficient and Well Insulated?");
            objGrid3.Children.Add(lblHeader3, 0, intCol12, intRow, intRow + 1);

            // The header labels for Part 3 return into the lblHeaderR3… fields.
            CreateRowHeader(ref objGrid3, ref lblHeaderR3Compliant, ref lblHeaderR3Works, ref lblHeaderR3Cost);

            // First row of Part 3, with the second flag true, as on the first three rows of this
            // part.
            CreateRowCompliance(
                ref objGrid3,
                false,
                true,
                "R3_1",
                "1. Does the Heating System Heat the Dwelling to a Reasonable Level?",
                ref lblR3_1Element,
                ref btnR3_1Pass,
                ref btnR3_1NA,
                ref btnR3_1NI,
                ref btnR3_1AFCost,
                ref btnR3_1AFTiming,
                ref btnR3_1AFResident,
                ref btnR3_1AFPhysical,
                ref btnR3_1Fail,
                ref lblR3_1Cost,
                ref pR3_1Works,
                ref edR3_1Comments,
                ref btnR3_1VR,
                btnR3_1Pass_OnButtonClicked,
                btnR3_1NA_OnButtonClicked,
                btnR3_1NI_OnButtonClicked,
                btnR3_1AFCost_OnButtonClicked,
                btnR3_1AFTiming_OnButtonClicked,
                btnR3_1AFResident_OnButtonClicked,
                btnR3_1AFPhysical_OnButtonClicked,
                btnR3_1Fail_OnButtonClicked,
                pR3_1Works_SelectedIndexChanged);

            // Second row of Part 3, with both flags true.
            CreateRowCompliance(
                ref objGrid3,
                true,
                true,
                "R3_2",
                "2. Is the Heating System Reasonably Economical?",
                ref lblR3_2Element,
                ref btnR3_2Pass,
                ref btnR3_2NA,
                ref btnR3_2NI,
                ref btnR3_2AFCost,
                ref btnR3_2AFTiming,
                ref btnR3_2AFResident,
                ref btnR3_2AFPhysical,
                ref btnR3_2Fail,
                ref lblR3_2Cost,
                ref pR3_2Works,
                ref edR3_2Comments,
                ref btnR3_2VR,
                btnR3_2Pass_OnButtonClicked,
                btnR3_2NA_OnButtonClicked,
                btnR3_2NI_OnButtonClicked,
                btnR3_2AFCost_OnButtonClicked,
                btnR3_2AFTiming_OnButtonClicked,
                btnR3_2AFResident_OnButtonClicked,
                btnR3_2AFPhysical_OnButtonClicked,
                btnR3_2Fail_OnButtonClicked,
                pR3_2Works_SelectedIndexChanged);

            // Third row of Part 3: first flag false, second flag true.
            CreateRowCompliance(
                ref objGrid3,
                false,
                true,
                "R3_3",
                "3. Are External Doors and Windows Adequately Draught Proofed?",
                ref lblR3_3Element,
                ref btnR3_3Pass,
                ref btnR3_3NA,
                ref btnR3_3NI,
                ref btnR3_3AFCost,
                ref btnR3_3AFTiming,
                ref btnR3_3AFResident,
                ref btnR3_3AFPhysical,
                ref btnR3_3Fail,
                ref lblR3_3Cost,
                ref pR3_3Works,
                ref edR3_3Comments,
                ref btnR3_3VR,
                btnR3_3Pass_OnButtonClicked,
                btnR3_3NA_OnButtonClicked,
                btnR3_3NI_OnButtonClicked,
                btnR3_3AFCost_OnButtonClicked,
                btnR3_3AFTiming_OnButtonClicked,
                btnR3_3AFResident_OnButtonClicked,
                btnR3_3AFPhysical_OnButtonClicked,
                btnR3_3Fail_OnButtonClicked,
                pR3_3Works_SelectedIndexChanged);

            // Fourth row of Part 3, the first in this part with the second flag false.
            CreateRowCompliance(
                ref objGrid3,
                true,
                false,
                "R3_4",
                "4. Is the Living Room Separated from the Main Entrance Door?",
                ref lblR3_4Element,
                ref btnR3_4Pass,
                ref btnR3_4NA,
                ref btnR3_4NI,
                ref btnR3_4AFCost,
                ref btnR3_4AFTiming,
                ref btnR3_4AFResident,
                ref btnR3_4AFPhysical,
                ref btnR3_4Fail,
                ref lblR3_4Cost,
                ref pR3_4Works,
                ref edR3_4Comments,
                ref btnR3_4VR,
                btnR3_4Pass_OnButtonClicked,
                btnR3_4NA_OnButtonClicked,
                btnR3_4NI_OnButtonClicked,
                btnR3_4AFCost_OnButtonClicked,
                btnR3_4AFTiming_OnButtonClicked,
                btnR3_4AFResident_OnButtonClicked,
                btnR3_4AFPhysical_OnButtonClicked,
                btnR3_4Fail_OnButtonClicked,
                pR3_4Works_SelectedIndexChanged);

            // Fifth row of Part 3, with the second flag true again.
            CreateRowCompliance(
                ref objGrid3,
                false,
                true,
                "R3_5",
                "5. Is the Hot Water Tank Effectively Insulated?",
                ref lblR3_5Element,
                ref btnR3_5Pass,
                ref btnR3_5NA,
                ref btnR3_5NI,
                ref btnR3_5AFCost,
                ref btnR3_5AFTiming,
                ref btnR3_5AFResident,
                ref btnR3_5AFPhysical,
                ref btnR3_5Fail,
                ref lblR3_5Cost,
                ref pR3_5Works,
                ref edR3_5Comments,
                ref btnR3_5VR,
                btnR3_5Pass_OnButtonClicked,
                btnR3_5NA_OnButtonClicked,
                btnR3_5NI_OnButtonClicked,
                btnR3_5AFCost_OnButtonClicked,
                btnR3_5AFTiming_OnButtonClicked,
                btnR3_5AFResident_OnButtonClicked,
                btnR3_5AFPhysical_OnButtonClicked,
                btnR3_5Fail_OnButtonClicked,
                pR3_5Works_SelectedIndexChanged);

            // The key jumps from R3_5 to R3_10 to match the printed question number. Row position
            // in the grid stays sixth.
            CreateRowCompliance(
                ref objGrid3,
                true,
                false,
                "R3_10",
                "10. Is there Adequate Mechanical Extract Ventilation in the Kitchen?",
                ref lblR3_10Element,
                ref btnR3_10Pass,
                ref btnR3_10NA,
                ref btnR3_10NI,
                ref btnR3_10AFCost,
                ref btnR3_10AFTiming,
                ref btnR3_10AFResident,
                ref btnR3_10AFPhysical,
                ref btnR3_10Fail,
                ref lblR3_10Cost,
                ref pR3_10Works,
                ref edR3_10Comments,
                ref btnR3_10VR,
                btnR3_10Pass_OnButtonClicked,
                btnR3_10NA_OnButtonClicked,
                btnR3_10NI_OnButtonClicked,
                btnR3_10AFCost_OnButtonClicked,
                btnR3_10AFTiming_OnButtonClicked,
                btnR3_10AFResident_OnButtonClicked,
                btnR3_10AFPhysical_OnButtonClicked,
                btnR3_10Fail_OnButtonClicked,
                pR3_10Works_SelectedIndexChanged);

            // The lettered key R3_10a carries its suffix into every field name, as R2_7a does in
            // Part 2a.
            CreateRowCompliance(
                ref objGrid3,
                false,
                false,
                "R3_10a",
                "10a. Is there Adequate Mechanical Extract Ventilation in the Bathroom?",
                ref lblR3_10aElement,
                ref btnR3_10aPass,
                ref btnR3_10aNA,
                ref btnR3_10aNI,
                ref btnR3_10aAFCost,
                ref btnR3_10aAFTiming,
                ref btnR3_10aAFResident,
                ref btnR3_10aAFPhysical,
                ref btnR3_10aFail,
                ref lblR3_10aCost,
                ref pR3_10aWorks,
                ref edR3_10aComments,
                ref btnR3_10aVR,
                btnR3_10aPass_OnButtonClicked,
                btnR3_10aNA_OnButtonClicked,
                btnR3_10aNI_OnButtonClicked,
                btnR3_10aAFCost_OnButtonClicked,
                btnR3_10aAFTiming_OnButtonClicked,
                btnR3_10aAFResident_OnButtonClicked,
                btnR3_10aAFPhysical_OnButtonClicked,
                btnR3_10aFail_OnButtonClicked,
                pR3_10aWorks_SelectedIndexChanged);

            // The Part 3 footer labels return into lblR3Compliant and lblR3Cost.
            CreateRowFooter(ref objGrid3, ref lblR3Compliant, ref lblR3Cost);

            #endregion

            #region CreatePart4
            // Part 4 holds six rows, keyed R4_1, R4_2, R4_4, R4_8, R4_9 and R4_10 after their
            // printed numbers.
            objGrid4 = CreateGridCompliance("Grid4", 6);

            intRow = 0;

            // The Part 4 header uses the shared header span.
            lblHeader4 = CreateLabelHeader("PART 4 : Does the Dwelling Contain up-to-date Kitchens and Bathrooms?");
            objGrid4.Children.Add(lblHeader4, 0, intCol12, intRow, intRow + 1);

            // The header labels for Part 4 return into the lblHeaderR4… fields.
            CreateRowHeader(ref objGrid4, ref lblHeaderR4Compliant, ref lblHeaderR4Works, ref lblHeaderR4Cost);

            // First row of Part 4, with the second flag true.
            CreateRowCompliance(
                ref objGrid4,
                false,
                true,
                "R4_1",
                "1. Is the Kitchen 15 Years Old or Less?",
                ref lblR4_1Element,
                ref btnR4_1Pass,
                ref btnR4_1NA,
                ref btnR4_1NI,
                ref btnR4_1AFCost,
                ref btnR4_1AFTiming,
                ref btnR4_1AFResident,
                ref btnR4_1AFPhysical,
                ref btnR4_1Fail,
                ref lblR4_1Cost,
                ref pR4_1Works,
                ref edR4_1Comments,
                ref btnR4_1VR,
                btnR4_1Pass_OnButtonClicked,
                btnR4_1NA_OnButtonClicked,
                btnR4_1NI_OnButtonClicked,
                btnR4_1AFCost_OnButtonClicked,
                btnR4_1AFTiming_OnButtonClicked,
                btnR4_1AFResident_OnButtonClicked,
                btnR4_1AFPhysical_OnButtonClicked,
                btnR4_1Fail_OnButtonClicked,
                pR4_1Works_SelectedIndexChanged);

            // Second row of Part 4, with both flags true.
            CreateRowCompliance(
                ref objGrid4,
                true,
                true,
                "R4_2",
                "2. Is the Kitchen in Good Condition?",
                ref lblR4_2Element,
                ref btnR4_2Pass,
                ref btnR4_2NA,
                ref btnR4_2NI,
                ref btnR4_2AFCost,
                ref btnR4_2AFTiming,
                ref btnR4_2AFResident,
                ref btnR4_2AFPhysical,
                ref btnR4_2Fail,
                ref lblR4_2Cost,
                ref pR4_2Works,
                ref edR4_2Comments,
                ref btnR4_2VR,
                btnR4_2Pass_OnButtonClicked,
                btnR4_2NA_OnButtonClicked,
                btnR4_2NI_OnButtonClicked,
                btnR4_2AFCost_OnButtonClicked,
                btnR4_2AFTiming_OnButtonClicked,
                btnR4_2AFResident_OnButtonClicked,
                btnR4_2AFPhysical_OnButtonClicked,
                btnR4_2Fail_OnButtonClicked,
                pR4_2Works_SelectedIndexChanged);

            // R4_4 is the only row in Part 4 whose second flag is false.
            CreateRowCompliance(
                ref objGrid4,
                false,
                false,
                "R4_4",
                "4. Are there Adequate Facilities for Washing, Drying and Airing Clothes?",
                ref lblR4_4Element,
                ref btnR4_4Pass,
                ref btnR4_4NA,
                ref btnR4_4NI,
                ref btnR4_4AFCost,
                ref btnR4_4AFTiming,
                ref btnR4_4AFResident,
                ref btnR4_4AFPhysical,
                ref btnR4_4Fail,
                ref lblR4_4Cost,
                ref pR4_4Works,
                ref edR4_4Comments,
                ref btnR4_4VR,
                btnR4_4Pass_OnButtonClicked,
                btnR4_4NA_OnButtonClicked,
                btnR4_4NI_OnButtonClicked,
                btnR4_4AFCost_OnButtonClicked,
                btnR4_4AFTiming_OnButtonClicked,
                btnR4_4AFResident_OnButtonClicked,
                btnR4_4AFPhysical_OnButtonClicked,
                btnR4_4Fail_OnButtonClicked,
                pR4_4Works_SelectedIndexChanged);

            // Fourth row of Part 4, with both flags true.
            CreateRowCompliance(
                ref objGrid4,
                true,
                true,
                "R4_8",
                "8. Are the Bathroom and WC Facilities 25 Years Old or Less?",
                ref lblR4_8Element,
                ref btnR4_8Pass,
                ref btnR4_8NA,
                ref btnR4_8NI,
                ref btnR4_8AFCost,
                ref btnR4_8AFTiming,
                ref btnR4_8AFResident,
                ref btnR4_8AFPhysical,
                ref btnR4_8Fail,
                ref lblR4_8Cost,
                ref pR4_8Works,
                ref edR4_8Comments,
                ref btnR4_8VR,
                btnR4_8Pass_OnButtonClicked,
                btnR4_8NA_OnButtonClicked,
                btnR4_8NI_OnButtonClicked,
                btnR4_8AFCost_OnButtonClicked,
                btnR4_8AFTiming_OnButtonClicked,
                btnR4_8AFResident_OnButtonClicked,
                btnR4_8AFPhysical_OnButtonClicked,
                btnR4_8Fail_OnButtonClicked,
                pR4_8Works_SelectedIndexChanged);

            // Fifth row of Part 4: first flag false, second flag true.
            CreateRowCompliance(
                ref objGrid4,
                false,
                true,
                "R4_9",
                "9. Are the Bathroom and WC Facilities in Good Condition?",
                ref lblR4_9Element,
                ref btnR4_9Pass,
                ref btnR4_9NA,
                ref btnR4_9NI,
                ref btnR4_9AFCost,
                ref btnR4_9AFTiming,
                ref btnR4_9AFResident,
                ref btnR4_9AFPhysical,
                ref btnR4_9Fail,
                ref lblR4_9Cost,
                ref pR4_9Works,
                ref edR4_9Comments,
                ref btnR4_9VR,
                btnR4_9Pass_OnButtonClicked,
                btnR4_9NA_OnButtonClicked,
                btnR4_9NI_OnButtonClicked,
                btnR4_9AFCost_OnButtonClicked,
                btnR4_9AFTiming_OnButtonClicked,
                btnR4_9AFResident_OnButtonClicked,
                btnR4_9AFPhysical_OnButtonClicked,
                btnR4_9Fail_OnButtonClicked,
                pR4_9Works_SelectedIndexChanged);

            // Sixth and last row of Part 4, matching the 6 passed for Grid4.
            CreateRowCompliance(
                ref objGrid4,
                true,
                true,
                "R4_10",
                "10. Does the Dwelling have both a Shower and a Bath?",
                ref lblR4_10Element,
                ref btnR4_10Pass,
                ref btnR4_10NA,
                ref btnR4_10NI,
                ref btnR4_10AFCost,
                ref btnR4_10AFTiming,
                ref btnR4_10AFResident,
                ref btnR4_10AFPhysical,
                ref btnR4_10Fail,
                ref lblR4_10Cost,
                ref pR4_10Works,
                ref edR4_10Comments,
                ref btnR4_10VR,
                btnR4_10Pass_OnButtonClicked,
                btnR4_10NA_OnButtonClicked,
                btnR4_10NI_OnButtonClicked,
                btnR4_10AFCost_OnButtonClicked,
                btnR4_10AFTiming_OnButtonClicked,
                btnR4_10AFResident_OnButtonClicked,
                btnR4_10AFPhysical_OnButtonClicked,
                btnR4_10Fail_OnButtonClicked,
                pR4_10Works_SelectedIndexChanged);

            // The Part 4 footer labels return into lblR4Compliant and lblR4Cost.
            CreateRowFooter(ref objGrid4, ref lblR4Compliant, ref lblR4Cost);

            #endregion

            #region CreatePart5
            // Part 5 has a single question row, so its grid is created with 1.
            objGrid5 = CreateGridCompliance("Grid5", 1);

            intRow = 0;

            // The Part 5 header sits at row 0 across the shared span.
            lblHeader5 = CreateLabelHeader("PART 5 : Is the Dwelling Well Managed (for Rented Housing ONLY)?");
            objGrid5.Children.Add(lblHeader5, 0, intCol12, intRow, intRow + 1);

            // The header labels for Part 5 return into the lblHeaderR5… fields.
            CreateRowHeader(ref objGrid5, ref lblHeaderR5Compliant, ref lblHeaderR5Works, ref lblHeaderR5Cost);

            // Being the only row, R5_1 takes the first flag's starting value of false. Its second
            // flag is false too.
            CreateRowCompliance(
                ref objGrid5,
                false,
                false,
                "R5_1",
                "1. Is the Dwelling Fairly, Efficiently and Well Managed?",
                ref lblR5_1Element,
                ref btnR5_1Pass,
                ref btnR5_1NA,
                ref btnR5_1NI,
                ref btnR5_1AFCost,
                ref btnR5_1AFTiming,
                ref btnR5_1AFResident,
                ref btnR5_1AFPhysical,
                ref btnR5_1Fail,
                ref lblR5_1Cost,
                ref pR5_1Works,
                ref edR5_1Comments,
                ref btnR5_1VR,
                btnR5_1Pass_OnButtonClicked,
                btnR5_1NA_OnButtonClicked,
                btnR5_1NI_OnButtonClicked,
                btnR5_1AFCost_OnButtonClicked,
                btnR5_1AFTiming_OnButtonClicked,
                btnR5_1AFResident_OnButtonClicked,
                btnR5_1AFPhysical_OnButtonClicked,
                btnR5_1Fail_OnButtonClicked,
                pR5_1Works_SelectedIndexChanged);

            // The Part 5 footer follows directly after its single row.
            CreateRowFooter(ref objGrid5, ref lblR5Compliant, ref lblR5Cost);

            #endregion

            #region CreatePart6
            // Part 6 holds eight rows, R6_1 to R6_8, and every one passes false as the second
            // flag.
            objGrid6 = CreateGridCompliance("Grid6", 8);

            intRow = 0;

            // The Part 6 header sits at row 0 across the shared span.
            lblHeader6 = CreateLabelHeader("PART 6 : Is the Dwelling Located in Attractive and Safe Environments?");
            objGrid6.Children.Add(lblHeader6, 0, intCol12, intRow, intRow + 1);

            // The header labels for Part 6 return into the lblHeaderR6… fields.
            CreateRowHeader(ref objGrid6, ref lblHeaderR6Compliant, ref lblHeaderR6Works, ref lblHeaderR6Cost);

            // First row of Part 6, with both flags false.
            CreateRowCompliance(
                ref objGrid6,
                false,
                false,
                "R6_1",
                "1. Are Roads and Footpaths Accessible, Providing Safety for Residents, Pedestrians and Children?",
                ref lblR6_1Element,
                ref btnR6_1Pass,
                ref btnR6_1NA,
                ref btnR6_1NI,
                ref btnR6_1AFCost,
                ref btnR6_1AFTiming,
                ref btnR6_1AFResident,
                ref btnR6_1AFPhysical,
                ref btnR6_1Fail,
                ref lblR6_1Cost,
                ref pR6_1Works,
                ref edR6_1Comments,
                ref btnR6_1VR,
                btnR6_1Pass_OnButtonClicked,
                btnR6_1NA_OnButtonClicked,
                btnR6_1NI_OnButtonClicked,
                btnR6_1AFCost_OnButtonClicked,
                btnR6_1AFTiming_OnButtonClicked,
                btnR6_1AFResident_OnButtonClicked,
                btnR6_1AFPhysical_OnButtonClicked,
                btnR6_1Fail_OnButtonClicked,
                pR6_1Works_SelectedIndexChanged);

            // Second row of Part 6: first flag true, second flag false.
            CreateRowCompliance(
                ref objGrid6,
                true,
                false,
                "R6_2",
                "2. Is there Soft and Hard Landscaping with Planting in Protected Areas?",
                ref lblR6_2Element,
                ref btnR6_2Pass,
                ref btnR6_2NA,
                ref btnR6_2NI,
                ref btnR6_2AFCost,
                ref btnR6_2AFTiming,
                ref btnR6_2AFResident,
                ref btnR6_2AFPhysical,
                ref btnR6_2Fail,
                ref lblR6_2Cost,
                ref pR6_2Works,
                ref edR6_2Comments,
                ref btnR6_2VR,
                btnR6_2Pass_OnButtonClicked,
                btnR6_2NA_OnButtonClicked,
                btnR6_2NI_OnButtonClicked,
                btnR6_2AFCost_OnButtonClicked,
                btnR6_2AFTiming_OnButtonClicked,
                btnR6_2AFResident_OnButtonClicked,
                btnR6_2AFPhysical_OnButtonClicked,
                btnR6_2Fail_OnButtonClicked,
                pR6_2Works_SelectedIndexChanged);

            // Third row of Part 6, with both flags false.
            CreateRowCompliance(
                ref objGrid6,
                false,
                false,
                "R6_3",
                "3. Is there Adequate Street Lighting?",
                ref lblR6_3Element,
                ref btnR6_3Pass,
                ref btnR6_3NA,
                ref btnR6_3NI,
                ref btnR6_3AFCost,
                ref btnR6_3AFTiming,
                ref btnR6_3AFResident,
                ref btnR6_3AFPhysical,
                ref btnR6_3Fail,
                ref lblR6_3Cost,
                ref pR6_3Works,
                ref edR6_3Comments,
                ref btnR6_3VR,
                btnR6_3Pass_OnButtonClicked,
                btnR6_3NA_OnButtonClicked,
                btnR6_3NI_OnButtonClicked,
                btnR6_3AFCost_OnButtonClicked,
                btnR6_3AFTiming_OnButtonClicked,
                btnR6_3AFResident_OnButtonClicked,
                btnR6_3AFPhysical_OnButtonClicked,
                btnR6_3Fail_OnButtonClicked,
                pR6_3Works_SelectedIndexChanged);

            // Fourth row of Part 6: first flag true, second flag false.
            CreateRowCompliance(
                ref objGrid6,
                true,
                false,
                "R6_4",
                "4. Is there Adequate and Safe Play Space for Young Childeren?",
                ref lblR6_4Element,
                ref btnR6_4Pass,
                ref btnR6_4NA,
                ref btnR6_4NI,
                ref btnR6_4AFCost,
                ref btnR6_4AFTiming,
                ref btnR6_4AFResident,
                ref btnR6_4AFPhysical,
                ref btnR6_4Fail,
                ref lblR6_4Cost,
                ref pR6_4Works,
                ref edR6_4Comments,
                ref btnR6_4VR,
                btnR6_4Pass_OnButtonClicked,
                btnR6_4NA_OnButtonClicked,
                btnR6_4NI_OnButtonClicked,
                btnR6_4AFCost_OnButtonClicked,
                btnR6_4AFTiming_OnButtonClicked,
                btnR6_4AFResident_OnButtonClicked,
                btnR6_4AFPhysical_OnButtonClicked,
                btnR6_4Fail_OnButtonClicked,
                pR6_4Works_SelectedIndexChanged);

            // Fifth row of Part 6, with both flags false.
            CreateRowCompliance(
                ref objGrid6,
                false,
                false,
                "R6_5",
                "5. Are there Adequate, Practical and Maintainable Communal Areas?",
                ref lblR6_5Element,
                ref btnR6_5Pass,
                ref btnR6_5NA,
                ref btnR6_5NI,
                ref btnR6_5AFCost,
                ref btnR6_5AFTiming,
                ref btnR6_5AFResident,
                ref btnR6_5AFPhysical,
                ref btnR6_5Fail,
                ref lblR6_5Cost,
                ref pR6_5Works,
                ref edR6_5Comments,
                ref btnR6_5VR,
                btnR6_5Pass_OnButtonClicked,
                btnR6_5NA_OnButtonClicked,
                btnR6_5NI_OnButtonClicked,
                btnR6_5AFCost_OnButtonClicked,
                btnR6_5AFTiming_OnButtonClicked,
                btnR6_5AFResident_OnButtonClicked,
                btnR6_5AFPhysical_OnButtonClicked,
                btnR6_5Fail_OnButtonClicked,
                pR6_5Works_SelectedIndexChanged);

            // Sixth row of Part 6: first flag true, second flag false.
            CreateRowCompliance(
                ref objGrid6,
                true,
                false,
                "R6_6",
                "6. Are Dwellings Clearly Identifiable with Defined Boundaries?",
                ref lblR6_6Element,
                ref btnR6_6Pass,
                ref btnR6_6NA,
                ref btnR6_6NI,
                ref btnR6_6AFCost,
                ref btnR6_6AFTiming,
                ref btnR6_6AFResident,
                ref btnR6_6AFPhysical,
                ref btnR6_6Fail,
                ref lblR6_6Cost,
                ref pR6_6Works,
                ref edR6_6Comments,
                ref btnR6_6VR,
                btnR6_6Pass_OnButtonClicked,
                btnR6_6NA_OnButtonClicked,
                btnR6_6NI_OnButtonClicked,
                btnR6_6AFCost_OnButtonClicked,
                btnR6_6AFTiming_OnButtonClicked,
                btnR6_6AFResident_OnButtonClicked,
                btnR6_6AFPhysical_OnButtonClicked,
                btnR6_6Fail_OnButtonClicked,
                pR6_6Works_SelectedIndexChanged);

            // Seventh row of Part 6, with both flags false.
            CreateRowCompliance(
                ref objGrid6,
                false,
                false,
                "R6_7",
                "7. Are Utility Services Practically Located and Well Identified?",
                ref lblR6_7Element,
                ref btnR6_7Pass,
                ref btnR6_7NA,
                ref btnR6_7NI,
                ref btnR6_7AFCost,
                ref btnR6_7AFTiming,
                ref btnR6_7AFResident,
                ref btnR6_7AFPhysical,
                ref btnR6_7Fail,
                ref lblR6_7Cost,
                ref pR6_7Works,
                ref edR6_7Comments,
                ref btnR6_7VR,
                btnR6_7Pass_OnButtonClicked,
                btnR6_7NA_OnButtonClicked,
                btnR6_7NI_OnButtonClicked,
                btnR6_7AFCost_OnButtonClicked,
                btnR6_7AFTiming_OnButtonClicked,
                btnR6_7AFResident_OnButtonClicked,
                btnR6_7AFPhysical_OnButtonClicked,
                btnR6_7Fail_OnButtonClicked,
                pR6_7Works_SelectedIndexChanged);

            // Eighth and last row of Part 6, matching the 8 passed for Grid6.
            CreateRowCompliance(
                ref objGrid6,
                true,
                false,
                "R6_8",
                "8. Is there Adequate and Practically Located Car Parking Clearly Visible to Residents?",
                ref lblR6_8Element,
                ref btnR6_8Pass,
                ref btnR6_8NA,
                ref btnR6_8NI,
                ref btnR6_8AFCost,
                ref btnR6_8AFTiming,
                ref btnR6_8AFResident,
                ref btnR6_8AFPhysical,
                ref btnR6_8Fail,
                ref lblR6_8Cost,
                ref pR6_8Works,
                ref edR6_8Comments,
                ref btnR6_8VR,
                btnR6_8Pass_OnButtonClicked,
                btnR6_8NA_OnButtonClicked,
                btnR6_8NI_OnButtonClicked,
                btnR6_8AFCost_OnButtonClicked,
                btnR6_8AFTiming_OnButtonClicked,
                btnR6_8AFResident_OnButtonClicked,
                btnR6_8AFPhysical_OnButtonClicked,
                btnR6_8Fail_OnButtonClicked,
                pR6_8Works_SelectedIndexChanged);

            // The Part 6 footer labels return into lblR6Compliant and lblR6Cost.
            CreateRowFooter(ref objGrid6, ref lblR6Compliant, ref lblR6Cost);

            #endregion

            #region CreatePart7
            // Part 7 holds six rows, keyed R7_1, R7_4, R7_5, R7_6, R7_8 and R7_9. All of them pass
            // false as the second flag.
            objGrid7 = CreateGridCompliance("Grid7", 6);

            intRow = 0;

            // The Part 7 header is the longest header text. It uses the same row 0 and intCol12
            // span as the others, so it has no wider cell.
            lblHeader7 = CreateLabelHeader("PART 7 : As Far as Possible, Does the Dwelling Suit the Specific Requirements of the Household (ie, specific disabilities)?");
            objGrid7.Children.Add(lblHeader7, 0, intCol12, intRow, intRow + 1);

            // The header labels for Part 7 return into the lblHeaderR7… fields.
            CreateRowHeader(ref objGrid7, ref lblHeaderR7Compliant, ref lblHeaderR7Works, ref lblHeaderR7Cost);

            // First row of Part 7, with both flags false.
            CreateRowCompliance(
                ref objGrid7,
                false,
                false,
                "R7_1",
                "1. Is there Sufficient Space in the Dwelling for Every Day Living?",
                ref lblR7_1Element,
                ref btnR7_1Pass,
                ref btnR7_1NA,
                ref btnR7_1NI,
                ref btnR7_1AFCost,
                ref btnR7_1AFTiming,
                ref btnR7_1AFResident,
                ref btnR7_1AFPhysical,
                ref btnR7_1Fail,
                ref lblR7_1Cost,
                ref pR7_1Works,
                ref edR7_1Comments,
                ref btnR7_1VR,
                btnR7_1Pass_OnButtonClicked,
                btnR7_1NA_OnButtonClicked,
                btnR7_1NI_OnButtonClicked,
                btnR7_1AFCost_OnButtonClicked,
                btnR7_1AFTiming_OnButtonClicked,
                btnR7_1AFResident_OnButtonClicked,
                btnR7_1AFPhysical_OnButtonClicked,
                btnR7_1Fail_OnButtonClicked,
                pR7_1Works_SelectedIndexChanged);

            // Second row of Part 7: first flag true, second flag false.
            CreateRowCompliance(
                ref objGrid7,
                true,
                false,
                "R7_4",
                "4. Are Internal and External General Storage Space Adequate?",
                ref lblR7_4Element,
                ref btnR7_4Pass,
                ref btnR7_4NA,
                ref btnR7_4NI,
                ref btnR7_4AFCost,
                ref btnR7_4AFTiming,
                ref btnR7_4AFResident,
                ref btnR7_4AFPhysical,
                ref btnR7_4Fail,
                ref lblR7_4Cost,
                ref pR7_4Works,
                ref edR7_4Comments,
                ref btnR7_4VR,
                btnR7_4Pass_OnButtonClicked,
                btnR7_4NA_OnButtonClicked,
                btnR7_4NI_OnButtonClicked,
                btnR7_4AFCost_OnButtonClicked,
                btnR7_4AFTiming_OnButtonClicked,
                btnR7_4AFResident_OnButtonClicked,
                btnR7_4AFPhysical_OnButtonClicked,
                btnR7_4Fail_OnButtonClicked,
                pR7_4Works_SelectedIndexChanged);

            // Third row of Part 7, with both flags false.
            CreateRowCompliance(
                ref objGrid7,
                false,
                false,
                "R7_5",
                "5. Does the Dwelling Layout Meet the Special Cultural Needs of the Residents?",
                ref lblR7_5Element,
                ref btnR7_5Pass,
                ref btnR7_5NA,
                ref btnR7_5NI,
                ref btnR7_5AFCost,
                ref btnR7_5AFTiming,
                ref btnR7_5AFResident,
                ref btnR7_5AFPhysical,
                ref btnR7_5Fail,
                ref lblR7_5Cost,
                ref pR7_5Works,
                ref edR7_5Comments,
                ref btnR7_5VR,
                btnR7_5Pass_OnButtonClicked,
                btnR7_5NA_OnButtonClicked,
                btnR7_5NI_OnButtonClicked,
                btnR7_5AFCost_OnButtonClicked,
                btnR7_5AFTiming_OnButtonClicked,
                btnR7_5AFResident_OnButtonClicked,
                btnR7_5AFPhysical_OnButtonClicked,
                btnR7_5Fail_OnButtonClicked,
                pR7_5Works_SelectedIndexChanged);

            // Fourth row of Part 7: first flag true, second flag false.
            CreateRowCompliance(
                ref objGrid7,
                true,
                false,
                "R7_6",
                "6. Does the Dwelling have the Necessary Physical Aids to Suit the Requirements of the Residents?",
                ref lblR7_6Element,
                ref btnR7_6Pass,
                ref btnR7_6NA,
                ref btnR7_6NI,
                ref btnR7_6AFCost,
                ref btnR7_6AFTiming,
                ref btnR7_6AFResident,
                ref btnR7_6AFPhysical,
                ref btnR7_6Fail,
                ref lblR7_6Cost,
                ref pR7_6Works,
                ref edR7_6Comments,
                ref btnR7_6VR,
                btnR7_6Pass_OnButtonClicked,
                btnR7_6NA_OnButtonClicked,
                btnR7_6NI_OnButtonClicked,
                btnR7_6AFCost_OnButtonClicked,
                btnR7_6AFTiming_OnButtonClicked,
                btnR7_6AFResident_OnButtonClicked,
                btnR7_6AFPhysical_OnButtonClicked,
                btnR7_6Fail_OnButtonClicked,
                pR7_6Works_SelectedIndexChanged);

            // Fifth row of Part 7, with both flags false.
            CreateRowCompliance(
                ref objGrid7,
                false,
                false,
                "R7_8",
                "8. Is there a Level Area No Smaller than 10m² Directly Accessible from the Dwelling?",
                ref lblR7_8Element,
                ref btnR7_8Pass,
                ref btnR7_8NA,
                ref btnR7_8NI,
                ref btnR7_8AFCost,
                ref btnR7_8AFTiming,
                ref btnR7_8AFResident,
                ref btnR7_8AFPhysical,
                ref btnR7_8Fail,
                ref lblR7_8Cost,
                ref pR7_8Works,
                ref edR7_8Comments,
                ref btnR7_8VR,
                btnR7_8Pass_OnButtonClicked,
                btnR7_8NA_OnButtonClicked,
                btnR7_8NI_OnButtonClicked,
                btnR7_8AFCost_OnButtonClicked,
                btnR7_8AFTiming_OnButtonClicked,
                btnR7_8AFResident_OnButtonClicked,
                btnR7_8AFPhysical_OnButtonClicked,
                btnR7_8Fail_OnButtonClicked,
                pR7_8Works_SelectedIndexChanged);

            // Sixth and last row of Part 7, matching the 6 passed for Grid7.
            CreateRowCompliance(
                ref objGrid7,
                true,
                false,
                "R7_9",
                "9. Is there a Paved Access to the Drying Line and Any Garden Gate?",
                ref lblR7_9Element,
                ref btnR7_9Pass,
                ref btnR7_9NA,
                ref btnR7_9NI,
                ref btnR7_9AFCost,
                ref btnR7_9AFTiming,
                ref btnR7_9AFResident,
                ref btnR7_9AFPhysical,
                ref btnR7_9Fail,
                ref lblR7_9Cost,
                ref pR7_9Works,
                ref edR7_9Comments,
                ref btnR7_9VR,
                btnR7_9Pass_OnButtonClicked,
                btnR7_9NA_OnButtonClicked,
                btnR7_9NI_OnButtonClicked,
                btnR7_9AFCost_OnButtonClicked,
                btnR7_9AFTiming_OnButtonClicked,
                btnR7_9AFResident_OnButtonClicked,
                btnR7_9AFPhysical_OnButtonClicked,
                btnR7_9Fail_OnButtonClicked,
                pR7_9Works_SelectedIndexChanged);

            // The Part 7 footer labels return into lblR7Compliant and lblR7Cost, ending the
            // compliance grids.
            CreateRowFooter(ref objGrid7, ref lblR7Compliant, ref lblR7Cost);

            #endregion

            #region CreateEnd
            // The end grid has seven rows: 50 header, 1 separator, 5 gap, 60 override switch, 150
            // reason, 10 gap and 150 comments. Its columns match the start grid: 250 units for
            // labels, then a star column.
            objGridEnd = new Grid { VerticalOptions = LayoutOptions.FillAndExpand };
            objGridEnd.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50, GridUnitType.Absolute) });
            objGridEnd.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });
            objGridEnd.RowDefinitions.Add(new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) });
            objGridEnd.RowDefinitions.Add(new RowDefinition { Height = new GridLength(60, GridUnitType.Absolute) });
            objGridEnd.RowDefinitions.Add(new RowDefinition { Height = new GridLength(150, GridUnitType.Absolute) });
            objGridEnd.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10, GridUnitType.Absolute) });
            objGridEnd.RowDefinitions.Add(new RowDefinition { Height = new GridLength(150, GridUnitType.Absolute) });
            objGridEnd.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(250, GridUnitType.Absolute) });
            objGridEnd.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            objGridEnd.Padding = new Thickness(10, 0, 10, 0);
            objGridEnd.BackgroundColor = objColorGrid;

            // The cursor is reset because Part 7 left it at its own last row.
            intRow = 0;

            #region CreateComplete
            // The header spans both columns in row 0.
            lblHeaderEnd = CreateLabelHeader("FINISH the Welsh Housing Quality Standard Assessment");
            objGridEnd.Children.Add(lblHeaderEnd, 0, 2, intRow, intRow + 1);
            intRow++;
            BoxView objSeparatorHorizontalEnd;
            // Like the start section, this separator uses the shared UserInterface colour rather
            // than the page's own field.
            objSeparatorHorizontalEnd = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
            objGridEnd.Children.Add(objSeparatorHorizontalEnd, 0, 2, intRow, intRow + 1);
            // intRow goes from 1 to 3, skipping the 5-unit gap row 2, so the switch lands in the
            // 60-unit row 3.
            intRow += 2;

            lblCompliantOverride = CreateLabel("Would you like to Make this Dwelling Compliant?");
            objGridEnd.Children.Add(lblCompliantOverride, 0, intRow);
            // The switch is created off.
            swCompliantOverride = CreateSwitch(false);
            objGridEnd.Children.Add(swCompliantOverride, 1, intRow);
            // Toggled is subscribed only after the switch exists with its initial value, so
            // setting up the switch raises no call into swCompliantOverride_Toggled.
            swCompliantOverride.Toggled += swCompliantOverride_Toggled;

            // intRow moves to 4, the first 150-unit row.
            intRow++;
            BoxView objShadingFinish;
            // The shading is added before the reason label, button and editor, so it draws behind
            // them in row 4. Row 6 gets no shading, which alternates the bands.
            objShadingFinish = CreateShading();
            objGridEnd.Children.Add(objShadingFinish, 0, 2, intRow, intRow + 1);

            lblCompliantOverrideReason = CreateLabel("Why Would you like to Make this Dwelling Compliant?");
            // StartAndExpand keeps the label at the top of its 150-unit cell.
            lblCompliantOverrideReason.VerticalOptions = LayoutOptions.StartAndExpand;
            objGridEnd.Children.Add(lblCompliantOverrideReason, 0, intRow);
            // The recorder button is placed in the same column 0 cell as the label and draws above
            // it, since it is added later. It is named with its own field name string.
            btnCompliantOverrideReason = UserInterface.CreateButtonVoiceRecorderRounded("btnCompliantOverrideReason");
            // Both recorder buttons on this grid share btnVoiceRecorder_OnButtonClicked. The name
            // string given to each factory call is the only per-button difference created here.
            btnCompliantOverrideReason.Clicked += btnVoiceRecorder_OnButtonClicked;
            objGridEnd.Children.Add(btnCompliantOverrideReason, 0, intRow);
            // The editor is 150 units tall, the same as the row it sits in.
            edCompliantOverrideReason = CreateEditor(150);

            objGridEnd.Children.Add(edCompliantOverrideReason, 1, intRow);

            // intRow jumps from 4 to 6, leaving the 10-unit row 5 as a gap before the comments
            // row.
            intRow = intRow + 2;

            // The comments row repeats the reason row's pattern: a top-aligned label with a
            // recorder button over it in column 0, and a 150-unit editor in column 1.
            lblComments = CreateLabel("Would you like to Make any Final Comments Regarding this Assessment?");
            lblComments.VerticalOptions = LayoutOptions.StartAndExpand;
            objGridEnd.Children.Add(lblComments, 0, intRow);
            // The name string "btnComments" distinguishes this button from
            // btnCompliantOverrideReason, since both use the same click handler.
            btnComments = UserInterface.CreateButtonVoiceRecorderRounded("btnComments");
            btnComments.Clicked += btnVoiceRecorder_OnButtonClicked;
            objGridEnd.Children.Add(btnComments, 0, intRow);
            edComments = CreateEditor(150);
            objGridEnd.Children.Add(edComments, 1, intRow);
            #endregion
            #endregion

            #region CreateHelp
            // The glossary grid has 48 rows in three kinds. 26-unit rows hold single-line headings
            // and bullets, Auto rows hold paragraphs that wrap to any height, and 10-unit rows are
            // spacers. Adding text means adding a row of the right kind at the right index.
            objGridHelp = new Grid { VerticalOptions = LayoutOptions.Start, BackgroundColor = objColorBgHelp };
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26, GridUnitType.Absolute) });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridHelp.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // Columns are 1 unit (vertical rule), 1 unit, then a star column that holds every
            // label. All text is added at column 2.
            objGridHelp.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Absolute) });
            objGridHelp.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Absolute) });
            objGridHelp.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            // The bottom padding comes from the dblQuestionHeightIOS field. The other sides are 5
            // on the left, 0 at the top and 10 on the right.
            objGridHelp.Padding = new Thickness(5, 0, 10, dblQuestionHeightIOS);

            intRow = 0;

            BoxView objSeparatorVerticalHelp;
            objSeparatorVerticalHelp = CreateSeparatorVertical(1);
            // The vertical rule sits in column 0 and spans from row 0 down by the intHeightHeader
            // field's count of rows.
            objGridHelp.Children.Add(objSeparatorVerticalHelp, 0, 1, intRow, intRow + intHeightHeader);
            // LineBreakMode is set after creation, so NoWrap overrides whatever the helper chose
            // and keeps the heading on one line in its 50-unit row.
            lblHelpHeader = CreateLabelHeader("Glossary Information", true);
            lblHelpHeader.LineBreakMode = LineBreakMode.NoWrap;
            objGridHelp.Children.Add(lblHelpHeader, 2, intRow);
            // Row 1 (26 units) holds the first sub-heading, and row 2 (Auto) holds the wrapping
            // paragraph below it.
            intRow++;
            lblHelpSubHeader1 = CreateLabelGlossaryHeader("Acceptable Fails", true);
            objGridHelp.Children.Add(lblHelpSubHeader1, 2, intRow);
            intRow++;
            lblHelpText1 = CreateLabel("An acceptable fail is only possible on individual elements and not the dwelling as a whole. An acceptable fail may only be used in one or a combination of the following situations:-", true);
            objGridHelp.Children.Add(lblHelpText1, 2, intRow);
            intRow++;
            // Rows 3 to 6 are fixed 26-unit rows, so each bullet is forced to NoWrap. Wrapped text
            // would be clipped by the fixed height.
            lblHelpText2 = CreateLabel("●   Cost of Remedy (AF-C)", true);
            lblHelpText2.LineBreakMode = LineBreakMode.NoWrap;
            objGridHelp.Children.Add(lblHelpText2, 2, intRow);
            intRow++;
            lblHelpText3 = CreateLabel("●   Timing of Remedy (AF-T)", true);
            lblHelpText3.LineBreakMode = LineBreakMode.NoWrap;
            objGridHelp.Children.Add(lblHelpText3, 2, intRow);
            intRow++;
            lblHelpText4 = CreateLabel("●   Resident's Choice (AF-R)", true);
            lblHelpText4.LineBreakMode = LineBreakMode.NoWrap;
            objGridHelp.Children.Add(lblHelpText4, 2, intRow);
            intRow++;
            lblHelpText5 = CreateLabel("●   Physical Constraint (AF-P)", true);
            lblHelpText5.LineBreakMode = LineBreakMode.NoWrap;
            objGridHelp.Children.Add(lblHelpText5, 2, intRow);
            // intRow goes from 6 to 8, skipping the 10-unit spacer row 7. Each later "+ 2" step
            // skips one such spacer in the same way.
            intRow = intRow + 2;
            lblHelpSubHeader2 = CreateLabelGlossaryHeader("Valid Reasons for Acceptable Fails", true);
            objGridHelp.Children.Add(lblHelpSubHeader2, 2, intRow);
            intRow++;
            // From row 9, sub-sub-headings in 26-unit rows alternate with Auto paragraph rows (10,
            // 12, 14, 16), so long explanations can wrap freely.
            lblHelpSubSubHeader1 = CreateLabelSubHeader("Cost of Remedy (AF-C)", true);
            objGridHelp.Children.Add(lblHelpSubSubHeader1, 2, intRow);
            intRow++;
            lblHelpText6 = CreateLabel("This could be where a solid walled dwelling would benefit from external wall insulation in order to bring the energy rating above SAP 65 and where this is practical, but not cost effective due to the high cost and where other grant support is not available.", true);
            objGridHelp.Children.Add(lblHelpText6, 2, intRow);
            intRow++;
            lblHelpSubSubHeader2 = CreateLabelSubHeader("Timing of Remedy (AF-T)", true);
            objGridHelp.Children.Add(lblHelpSubSubHeader2, 2, intRow);
            intRow++;
            string strHelpText7;
            // The text is built in two pieces. The second piece begins with a space so the joined
            // sentence reads correctly, and it ends up in Auto row 12.
            strHelpText7 = "The roof of a property may need structural repairs planned within 2 years time and also needs the loft insulation upgrading to comply with the energy efficiency target of SAP 65. Although the loft insulation could be provided in advance of repairing the roof, and then renewed again following the structural works, it would not be cost-effective to provide the insulation twice. In this case the reason for recording";
            strHelpText7 += " the roof insulation as an acceptable fail would be both ‘cost of remedy’ and ‘timing of remedy’, but using the hierarchy above, the main reason should be recorded as ‘timing of remedy’";
            lblHelpText7 = CreateLabel(strHelpText7, true);
            objGridHelp.Children.Add(lblHelpText7, 2, intRow);
            intRow++;
            lblHelpSubSubHeader3 = CreateLabelSubHeader("Resident's Choice (AF-R)", true);
            objGridHelp.Children.Add(lblHelpSubSubHeader3, 2, intRow);
            intRow++;
            lblHelpText8 = CreateLabel("A property may contain more than one element that acceptably fails WHQS e.g. where a resident has refused a new bathroom, but also the resident has accepted a new kitchen and the kitchen is too small to fully meet WHQS. In this case, using the hierarchy above, the main reason for the property containing an ‘acceptable fail’ should be recorded as ‘resident choice’.", true);
            objGridHelp.Children.Add(lblHelpText8, 2, intRow);
            intRow++;
            lblHelpSubSubHeader4 = CreateLabelSubHeader("Physical Constraint (AF-P)", true);
            objGridHelp.Children.Add(lblHelpSubSubHeader4, 2, intRow);
            intRow++;
            lblHelpText9 = CreateLabel("A steeply sloping rear garden may make it difficult, at reasonable cost, to provide a level area of 10m² due to the physical constraint. Again using the hierarchy the main reason should be recorded as ‘physical constraint’ not ‘cost of remedy’", true);
            objGridHelp.Children.Add(lblHelpText9, 2, intRow);
            // intRow goes from 16 to 18, past the 10-unit spacer at row 17. From there each topic
            // takes three rows: a 26-unit heading, an Auto paragraph and a 10-unit spacer.
            intRow = intRow + 2;
            lblHelpSubHeader3 = CreateLabelGlossaryHeader("Bathrooms", true);
            objGridHelp.Children.Add(lblHelpSubHeader3, 2, intRow);
            intRow++;
            lblHelpText10 = CreateLabel("Bathrooms in a property should include a shower as well as a bath and be safe, convenient, adequately ventilated and include the appropriate fittings and flooring.", true);
            objGridHelp.Children.Add(lblHelpText10, 2, intRow);
            intRow = intRow + 2;
            lblHelpSubHeader4 = CreateLabelGlossaryHeader("Central Heating Systems", true);
            objGridHelp.Children.Add(lblHelpSubHeader4, 2, intRow);
            intRow++;
            lblHelpText11 = CreateLabel("The heating system to a dwelling must be appropriately sized and be reasonably economic to run and programmable, so that a resident can control the temperature and timing.", true);
            objGridHelp.Children.Add(lblHelpText11, 2, intRow);
            intRow = intRow + 2;
            lblHelpSubHeader5 = CreateLabelGlossaryHeader("Electrical Systems", true);
            objGridHelp.Children.Add(lblHelpSubHeader5, 2, intRow);
            intRow++;
            lblHelpText12 = CreateLabel("The electrical installation must be safe with the appropriate number of conveniently located fittings.", true);
            objGridHelp.Children.Add(lblHelpText12, 2, intRow);
            intRow = intRow + 2;
            // This topic's heading lands in row 27 and its text in Auto row 28, following the
            // heading, paragraph and spacer cycle.
            lblHelpSubHeader6 = CreateLabelGlossaryHeader("Energy Rating (SAP >= 55)", true);
            objGridHelp.Children.Add(lblHelpSubHeader6, 2, intRow);
            intRow++;
            lblHelpText13 = CreateLabel("The annual energy consumption for the space and water heating for a dwelling must be estimated using the Government’s Standard Assessment Procedure for Energy Rating of Dwellings 2005 (SAP2005) method. A minimum rating of 65 out of 100 must be achieved.", true);
            objGridHelp.Children.Add(lblHelpText13, 2, intRow);
            intRow = intRow + 2;
            lblHelpSubHeader7 = CreateLabelGlossaryHeader("External Doors", true);
            objGridHelp.Children.Add(lblHelpSubHeader7, 2, intRow);
            intRow++;
            lblHelpText14 = CreateLabel("The external doors to a dwelling should be safe, secure, with adequate thermal performance and adequately draught proofed. In a block of flats all the separate flats should be considered compliant/non-compliant according to the assessment of the communal doors of the block as a whole, alongside the assessment required of individual doors to each property within the block.", true);
            objGridHelp.Children.Add(lblHelpText14, 2, intRow);
            intRow = intRow + 2;
            lblHelpSubHeader8 = CreateLabelGlossaryHeader("Gardens and External Storage Up To and Including the Boundary of the Property", true);
            objGridHelp.Children.Add(lblHelpSubHeader8, 2, intRow);
            intRow++;
            lblHelpText15 = CreateLabel("The external and communal areas around a dwelling should be an attractive and safe environment. Achievement of this standard should exclude any assessment of elements under Part 6 of the standard as outlined in the WHQS 2008 revised guidance.", true);
            objGridHelp.Children.Add(lblHelpText15, 2, intRow);
            intRow = intRow + 2;
            lblHelpSubHeader9 = CreateLabelGlossaryHeader("Kitchens", true);
            objGridHelp.Children.Add(lblHelpSubHeader9, 2, intRow);
            intRow++;
            lblHelpText16 = CreateLabel("Kitchens should be safe, convenient, adequately ventilated and include the appropriate space, fittings, storage, electrical sockets and flooring.", true);
            objGridHelp.Children.Add(lblHelpText16, 2, intRow);
            intRow = intRow + 2;
            lblHelpSubHeader10 = CreateLabelGlossaryHeader("Mains Powered Smoke Detectors", true);
            objGridHelp.Children.Add(lblHelpSubHeader10, 2, intRow);
            intRow++;
            lblHelpText17 = CreateLabel("Dwellings must have suitably located, mains powered (with back up power source such as a sealed lithium battery) smoke alarm on each floor of a dwelling.", true);
            objGridHelp.Children.Add(lblHelpText17, 2, intRow);
            intRow = intRow + 2;
            lblHelpSubHeader11 = CreateLabelGlossaryHeader("Roofs and Associated Components", true);
            objGridHelp.Children.Add(lblHelpSubHeader11, 2, intRow);
            intRow++;
            lblHelpText18 = CreateLabel("The roof structure, coverings, fascias, soffits, bargeboards and chimney to a dwelling should be free from disrepair and in good condition. In respect of the roof for a block of flats, all the separate flats should be considered compliant/non-compliant according to the assessment of the communal roof of the block as a whole.", true);
            objGridHelp.Children.Add(lblHelpText18, 2, intRow);
            intRow = intRow + 2;
            // The last topic, Windows, uses row 45 for its heading and two Auto rows, 46 and 47,
            // for its paragraphs. This is the only topic without a spacer between heading cycles,
            // and it matches the final two Auto definitions.
            lblHelpSubHeader12 = CreateLabelGlossaryHeader("Windows", true);
            objGridHelp.Children.Add(lblHelpSubHeader12, 2, intRow);
            intRow++;
            lblHelpText19 = CreateLabel("The windows to a dwelling should be safe, secure, with adequate thermal performance and adequately draught proofed.", true);
            objGridHelp.Children.Add(lblHelpText19, 2, intRow);
            intRow++;
            lblHelpText20 = CreateLabel("In a block of flats all the separate flats should be considered compliant/non-compliant according to the assessment of the communal windows of the block as a whole, alongside the assessment required of individual windows of each property within the block.", true);
            objGridHelp.Children.Add(lblHelpText20, 2, intRow);
            #endregion

            #region CreateFooter
            // The footer grid has two rows, a 1-unit separator and a 54-unit button row, with the
            // same background and spacing as the navigation bar. Nine columns: 120 and 120 for the
            // buttons, a star column for the progress bar, then three pairs of a 1-unit rule and
            // an Auto label.
            objGridFooter = new Grid { VerticalOptions = LayoutOptions.Start };
            objGridFooter.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });
            objGridFooter.RowDefinitions.Add(new RowDefinition { Height = new GridLength(Device.OnPlatform(54, 54, 54), GridUnitType.Absolute) });
            objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) });
            objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) });
            objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Absolute) });
            objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Absolute) });
            objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Absolute) });
            objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            objGridFooter.BackgroundColor = objColorBgHeader;
            objGridFooter.RowSpacing = Device.OnPlatform(2, 2, 2);
            objGridFooter.ColumnSpacing = Device.OnPlatform(2, 3, 3);

            // The cursor is reset for the footer's two rows.
            intRow = 0;

            BoxView objSeparatorFooter;
            objSeparatorFooter = CreateSeparatorHorizontalNavigationButtons();
            // The top separator spans all nine columns of row 0.
            objGridFooter.Children.Add(objSeparatorFooter, 0, 9, intRow, intRow + 1);
            intRow++;
            BoxView objShadingFooter;
            // White shading covers columns 3 to 8 of row 1 and is added first, so it sits behind
            // the three info labels and their rules.
            objShadingFooter = CreateShading(Color.White);
            objGridFooter.Children.Add(objShadingFooter, 3, 9, intRow, intRow + 1);
            // Calculate and Save fill the two 120-unit columns at the left. The progress bar takes
            // the star column and stretches to the remaining width.
            btnCalculate = CreateButtonNav("Calculate", false, 120);
            btnCalculate.Clicked += btnCalculate_OnButtonClicked;
            objGridFooter.Children.Add(btnCalculate, 0, intRow);
            btnSave = CreateButtonNav("Save", false, 120);
            btnSave.Clicked += btnSave_OnButtonClicked;
            objGridFooter.Children.Add(btnSave, 1, intRow);
            pbStatus = CreateProgressBar();
            objGridFooter.Children.Add(pbStatus, 2, intRow);
            // The same local variable is reassigned to create three vertical rules at columns 3, 5
            // and 7, separating the Auto-sized labels in columns 4, 6 and 8.
            objSeparatorFooter = CreateSeparatorVerticalNavigationButtons();
            objGridFooter.Children.Add(objSeparatorFooter, 3, 4, intRow, intRow + 1);
            // The info labels are padded with two spaces on each side so their Auto columns leave
            // room around the text. They start at Non-Compliant, a cost of 0 and a SAP rating of
            // 0.
            lblCompliant = CreateLabelWHQSInfo("  Non-Compliant  ", false, true);
            objGridFooter.Children.Add(lblCompliant, 4, intRow);
            objSeparatorFooter = CreateSeparatorVerticalNavigationButtons();
            objGridFooter.Children.Add(objSeparatorFooter, 5, 6, intRow, intRow + 1);
            // "C0" formats zero as currency in the current culture with no decimal places. The
            // symbol and its placement follow the device's culture, not a fixed currency.
            lblCost = CreateLabelWHQSInfo("  Cost: " + 0.ToString("C0") + "  ", false, true);
            objGridFooter.Children.Add(lblCost, 6, intRow);
            objSeparatorFooter = CreateSeparatorVerticalNavigationButtons();
            objGridFooter.Children.Add(objSeparatorFooter, 7, 8, intRow, intRow + 1);
            lblSAP = CreateLabelWHQSInfo("  SAP Rating: 0  ", false, true);
            objGridFooter.Children.Add(lblSAP, 8, intRow);
            #endregion

            #region CreatePage;
            // The left stack puts the status grid above the start grid. Of all the section grids,
            // only objGridStart is attached here; the part grids and objGridEnd stay in fields and
            // are not in the visual tree at this point.
            objStackLayoutLeft = new StackLayout
            {
                Children = { objGridStatus, objGridStart },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // The left scroll view scrolls in both directions, so the wide part grids can scroll
            // sideways as well as down.
            objScrollViewLeft = new ScrollView
            {
                Orientation = ScrollOrientation.Both,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Content = objStackLayoutLeft
            };
            // The glossary grid goes into its own stack and vertical scroll view. The content
            // stack below is given only the left scroll view, so this panel is built but not shown
            // by the constructor.
            objStackLayoutRight = new StackLayout
            {
                Children = { objGridHelp },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            objScrollViewRight = new ScrollView
            {
                Orientation = ScrollOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                Content = objStackLayoutRight
            };
            // The content stack is horizontal, so a second child added beside the left scroll view
            // would sit to its right.
            objStackLayoutContent = new StackLayout
            {
                Children = { objScrollViewLeft },
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // The main stack orders the page top to bottom: navigation bar, content area and
            // footer. Only the content area expands, so the two bars keep their fixed heights.
            objStackLayoutMain = new StackLayout
            {
                Children = { objGridNav, objStackLayoutContent, objGridFooter },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            // Assigning Content replaces whatever the XAML set and makes the code-built tree the
            // page's visible layout.
            Content = objStackLayoutMain;
            #endregion

            // The status grid is hidden after being placed in the left stack, so it takes no space
            // until something sets it visible again.
            objGridStatus.IsVisible = false;

            // LoadData runs only after every control field has been filled by the builders above.
            // The toolbar handlers that follow therefore run against loaded data.
            LoadData();

            // bInitialized is held false around the four startup calls and set true only after
            // them, so code that reads the flag can tell these calls apart from later user taps.
            bInitialized = false;
            // The four handlers run in the same order as their toolbar items. ShowHelp_Clicked is
            // left out.
            WelshLanguage_Clicked();
            LargeText_Clicked();
            ShowNext_Clicked();
            ShowGlossary_Clicked();
            // From here on, any toolbar tap runs its handler with bInitialized true.
            bInitialized = true;

            // SizeChanged is hooked only after the full layout exists and the startup handlers
            // have run, so the resize handler never sees a half-built page from this constructor.
            SizeChanged += ModuleWHQSPage_SizeChanged;

            // Clearing IsBusy last ends the busy span that began before InitializeComponent.
            IsBusy = false;
        }
    }
}
