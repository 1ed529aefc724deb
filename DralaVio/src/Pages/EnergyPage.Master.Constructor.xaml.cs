/*
 * Builds the energy assessment page entirely in code and holds the per-page state it starts from:
 * calculator text, the current and previous page index, and one part counter per form section. The
 * constructor runs in a fixed order. It loads the XAML part and registers the page in the shared
 * user-interface holder. It then builds the master column (a header with a filter button, the
 * energy page list, legend rows and the completion status) and fills the list. Next it builds the
 * detail header, part navigation and footer grids and creates the popups and layout. Last, it
 * applies text sizing with bInitialized cleared, sets the flag, refreshes the status and hooks
 * size changes.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;

using Xamarin.Forms;
using Rg.Plugins.Popup.Pages;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
    public partial class Energy_Master : ContentPage
    {
        /// <summary>
        /// Backing collection for popup menu cells; as an ObservableCollection it raises change
        /// notifications to any list bound to it when items are added or removed.
        /// </summary>
        private ObservableCollection<DralaVio.ViewModels.PopupMenuCellData> lstPopupMenu = new ObservableCollection<DralaVio.ViewModels.PopupMenuCellData>();
        /// <summary>
        /// Calculator working values kept as strings; all four start empty, so the page opens with
        /// no operand or operator held.
        /// </summary>
        private string strCalcValue1 = "";
        private string strCalcOperator = "";
        private string strCalcValue2 = "";
        private string strCalcValueCopy = "";
        /// <summary>
        /// Page indices start at 1, not 0, and current and previous begin equal, so there is no
        /// earlier page when the page opens.
        /// </summary>
        private int intPageIndex = 1;
        private int intPageIndexPrevious = 1;
		/// <summary>
		/// One part counter per form section, each starting at 1 and public, so code outside this
		/// class can read or set the part shown for any section independently of the others.
		/// </summary>
		public int intPartIndex_Walls = 1;
		public int intPartIndex_Dimensions = 1;
		public int intPartIndex_Windows = 1;
		public int intPartIndex_Floors = 1;
		public int intPartIndex_Roofs = 1;
		public int intPartIndex_RoomsInRoof = 1;
		public int intPartIndex_MainHeating1 = 1;
		public int intPartIndex_MainHeating2 = 1;
		public int intPartIndex_WaterHeating = 1;
		public int intPartIndex_EnergySaving = 1;
		public int intPartIndex_SpecialFeatures = 1;
		public int intPartIndex_DataSummary = 1;
		public int intPartIndex_EPCLodgement = 1;
		public int intPartIndex_FindEPC = 1;
        public int intPartIndex_OA_ProportionOfHeat = 1;
        public int intPartIndex_OA_HeatingPatterns = 1;
        public int intPartIndex_OA_FuelBillInfo = 1;
        /// <summary>
        /// Starts at 1, like the page and part indices.
        /// </summary>
        private int intErrorScrollViewIndex = 1;
        /// <summary>
        /// Starts true, the state in effect before lvEnergyPages_Fill first runs.
        /// </summary>
        private bool bShowEnergyPagesAll = true;

        /// <summary>
        /// Builds every view in code, wires its handlers and places it in a grid; none of the grids
        /// built here is shown until the popups and CreateLayout_Master have run.
        /// </summary>
        public Energy_Master()
        {
            // Device.OnPlatform returns the same 54 on iOS, Android and Windows, so this is a
            // fixed 54-unit header height; it is halved below to size the two legend rows.
            double dblRowHeight = Device.OnPlatform(54, 54, 54);
            ToolbarItem objToolBar;
            BoxView objBoxView;
            TapGestureRecognizer objTapGestureRecognizer;
            DataTemplate objDataTemplate;

            // Loads the XAML part first, so the property settings below, such as Padding, are
            // applied after it and take precedence.
            InitializeComponent();

            // Stays false for the whole build and becomes true only at the end, after the text
            // sizing calls.
            bInitialized = false;
            // Publishes this instance through the shared user-interface holder before the rest of
            // construction, so code reached from the calls below can find the page.
            Common.UserInterface.EnergyMasterPage = this;
            this.Padding = new Thickness(0, 0, 0, 0);

            // Made with empty text and zero width and not added to any grid in this constructor.
            btnNotUsed = Common.UserInterface.CreateButtonNav("", false, 0);

            // The toolbar alternates "|" separator items with real items: Show List is a primary
            // item, while Settings, Resources and Help use ToolbarItemOrder.Secondary, which puts
            // them in the overflow menu on platforms that have one.
            objShowMasterSeparator = new ToolbarItem { Text = "|" };
            this.ToolbarItems.Add(objShowMasterSeparator);
            // On iOS the icon value is null, so Show List appears there as text only; Android and
            // Windows load the ItemList image.
            objShowMaster = new ToolbarItem { Text = "Show List", Icon = (FileImageSource)Device.OnPlatform<string>(null, "ItemList", "ItemList"), Command = new Command(ShowMaster_Clicked) };
            this.ToolbarItems.Add(objShowMaster);
            // objToolBar is reused for each separator, so after construction it refers only to the
            // last separator added; the earlier ones are reachable only through ToolbarItems.
            objToolBar = new ToolbarItem { Text = "|" };
            this.ToolbarItems.Add(objToolBar);

            objSettings = new ToolbarItem { Text = "Settings", Command = new Command(Settings_Clicked), Order = ToolbarItemOrder.Secondary };
            this.ToolbarItems.Add(objSettings);

            objToolBar = new ToolbarItem { Text = "|" };
            this.ToolbarItems.Add(objToolBar);
            objResources = new ToolbarItem { Text = "Resources", Command = new Command(Resources_Clicked), Order = ToolbarItemOrder.Secondary };
            this.ToolbarItems.Add(objResources);

            objToolBar = new ToolbarItem { Text = "|" };
            this.ToolbarItems.Add(objToolBar);
            objHelp = new ToolbarItem { Text = "Help", Command = new Command(Help_Clicked), Order = ToolbarItemOrder.Secondary };
            this.ToolbarItems.Add(objHelp);


            // Splits the header height in two for the legend rows: 54 * 0.5 - 1 = 26, and each of
            // the last two grid rows gets an absolute height of 26.
            dblRowHeight = (dblRowHeight) * (0.5) - 1;

            // Six rows from the top: a 54-unit header, a 1-unit separator, a star row for the page
            // list, another 1-unit separator and two 26-unit legend rows. Column 0 takes all
            // remaining width and column 1 is a 1-unit strip for the vertical separator.
            objGrid_Master = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(Device.OnPlatform(54, 54, 54), GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(100, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(dblRowHeight, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(dblRowHeight, GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Absolute) }
                },
                BackgroundColor = Common.UserInterface.objColorBgHeader,
                RowSpacing = Device.OnPlatform(2, 2, 2),
                ColumnSpacing = Device.OnPlatform(2, 3, 3),
                Padding = new Thickness(0, 0, 0, 0)
            };
            // Children.Add(view, left, right, top, bottom) treats right and bottom as exclusive,
            // so this separator fills column 1 across rows 0 to 5, the whole height of the master
            // column.
            intRow = 0;
            objBoxView = Common.UserInterface.CreateSeparatorVerticalNavigationButtons(0.5);
            objGrid_Master.Children.Add(objBoxView, 1, 2, intRow, intRow + 6);

            intRow = 0;
            // Spans columns 0 to 1 and rows 0 to 1, shading the header and its separator row with
            // the background colour.
            objBoxView = Common.UserInterface.CreateShading(Common.UserInterface.objColorBackground);
            objGrid_Master.Children.Add(objBoxView, 0, 2, intRow, intRow + 2);
            // The filter button (263 wide, start aligned) and the Extra button (50 wide, end
            // aligned) share row 0, column 0; their horizontal options push them to opposite ends
            // of the same cell.
            btnFilter_Master = Common.UserInterface.CreateButtonNav("RdSAP 2012 (9.94) - Full", false, 263);
            btnFilter_Master.TextColor = Common.UserInterface.objColorDralaVioMedium;
            btnFilter_Master.FontAttributes = FontAttributes.Bold;
            btnFilter_Master.Capitals = "false";
            btnFilter_Master.HorizontalOptions = LayoutOptions.StartAndExpand;
            btnFilter_Master.Clicked += btnFilter_Master_OnButtonClicked;
            objGrid_Master.Children.Add(btnFilter_Master, 0, intRow);
            btnExtra_Master = Common.UserInterface.CreateButtonNav("Ξ", true, 50);
            btnExtra_Master.BackgroundColor = Common.UserInterface.objColorDralaVioDark;
            btnExtra_Master.FontAttributes = FontAttributes.Bold;
            btnExtra_Master.HorizontalOptions = LayoutOptions.End;
            btnExtra_Master.Clicked += btnExtra_Master_OnButtonClicked;
            objGrid_Master.Children.Add(btnExtra_Master, 0, intRow);

            intRow++;
            objBoxView = Common.UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
            objGrid_Master.Children.Add(objBoxView, 0, 1, intRow, intRow + 1);

            intRow++;
            // Each row is an EnergyCell built from an EnergyCellData item. Because ItemsSource is
            // the observable collection itself, lvEnergyPages_Fill below only has to change
            // lstEnergyPages for rows to appear.
            objDataTemplate = new DataTemplate(typeof(DralaVio.ViewModels.EnergyCell));
            lstEnergyPages = new ObservableCollection<DralaVio.ViewModels.EnergyCellData>();
            lvEnergyPages = Common.UserInterface.CreateListView(0);
            lvEnergyPages.ItemTemplate = objDataTemplate;
            lvEnergyPages.ItemsSource = lstEnergyPages;
            lvEnergyPages.BackgroundColor = Common.UserInterface.objColorBgRowAlt;
            lvEnergyPages.ItemTapped += lvEnergyPages_ItemTapped;
            lvEnergyPages.ItemAppearing += lvEnergyPages_ItemAppearing;
            lvEnergyPages.ItemDisappearing += lvEnergyPages_ItemDisappearing;
            objGrid_Master.Children.Add(lvEnergyPages, 0, intRow);

            intRow++;
            objBoxView = Common.UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
            objGrid_Master.Children.Add(objBoxView, 0, 1, intRow, intRow + 1);

            intRow++;
            // Legend row for new inputs: a 35-wide frame holds a label filled with the new-input
            // colour as a colour swatch, and the caption label is shifted 45 units right to clear
            // it. Swatch and caption both start hidden.
            lblNewIndicator = Common.UserInterface.CreateLabel("", true);
            lblNewIndicator.BackgroundColor = Common.UserInterface.objColorInputNew;
            lblNewIndicator.HorizontalOptions = LayoutOptions.FillAndExpand;
            fraNewIndicator = Common.UserInterface.CreateFrame();
            fraNewIndicator.BackgroundColor = Common.UserInterface.objColorFrameDark;
            fraNewIndicator.WidthRequest = 35;
            fraNewIndicator.HorizontalOptions = LayoutOptions.Start;
            fraNewIndicator.Padding = new Thickness(1, 1, 1, 1);
            fraNewIndicator.Content = lblNewIndicator;
            fraNewIndicator.IsVisible = false;
            objGrid_Master.Children.Add(fraNewIndicator, 0, 1, intRow, intRow + 1);
            lblNewText = Common.UserInterface.CreateLabel("NEW INPUTS", true);
            lblNewText.HorizontalOptions = LayoutOptions.Start;
            lblNewText.TranslationX = 45;
            lblNewText.IsVisible = false;
            objGrid_Master.Children.Add(lblNewText, 0, intRow);

            intRow++;
            // Same structure as the new-input legend, in the relocated-input colour and one row
            // lower.
            lblModifiedIndicator = Common.UserInterface.CreateLabel("", true);
            lblModifiedIndicator.BackgroundColor = Common.UserInterface.objColorInputMoved;
            lblModifiedIndicator.HorizontalOptions = LayoutOptions.FillAndExpand;
            fraModifiedIndicator = Common.UserInterface.CreateFrame();
            fraModifiedIndicator.BackgroundColor = Common.UserInterface.objColorFrameDark;
            fraModifiedIndicator.WidthRequest = 35;
            fraModifiedIndicator.HorizontalOptions = LayoutOptions.Start;
            fraModifiedIndicator.Padding = new Thickness(1, 1, 1, 1);
            fraModifiedIndicator.Content = lblModifiedIndicator;
            fraModifiedIndicator.IsVisible = false;
            objGrid_Master.Children.Add(fraModifiedIndicator, 0, 1, intRow, intRow + 1);
            lblModifiedText = Common.UserInterface.CreateLabel("RELOCATED INPUTS", true);
            lblModifiedText.HorizontalOptions = LayoutOptions.Start;
            lblModifiedText.TranslationX = 45;
            lblModifiedText.IsVisible = false;
            objGrid_Master.Children.Add(lblModifiedText, 0, intRow);

            // Added with top intRow - 1 and bottom intRow + 1, so the status label spans both
            // legend rows (rows 4 and 5). It shares those cells with the hidden legend views, and
            // the completion picture sits at the end of the same span.
            lblStatus = Common.UserInterface.CreateLabelHeader("  Assessment Completed", true);
            lblStatus.TextColor = Common.UserInterface.objColorPass;
            lblStatus.FontAttributes = FontAttributes.Bold;
            objGrid_Master.Children.Add(lblStatus, 0, 1, intRow - 1, intRow + 1);
            imgCompleted = new Common.ImageEx { Source = ImageSource.FromFile("GoIndicator"), FileName = "GoIndicator", Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.Start, VerticalOptions = LayoutOptions.Center, HeightRequest = 38, BackgroundColor = Common.UserInterface.objColorBackground };
            fraCompleted = Common.UserInterface.CreatePictureFrame(ref imgCompleted, 0);
            fraCompleted.BackgroundColor = Common.UserInterface.objColorBackground;
            fraCompleted.HorizontalOptions = LayoutOptions.End;
            fraCompleted.Padding = new Thickness(5, 5, 5, 5);
            fraCompleted.Margin = new Thickness(10, 3, 0, 3);
            objGrid_Master.Children.Add(fraCompleted, 0, 1, intRow - 1, intRow + 1);

            // A second vertical separator in column 1, covering rows 0 to 3; the full-height one
            // added earlier already covers these rows.
            objBoxView = Common.UserInterface.CreateSeparatorVertical(1, 0.5);
            objGrid_Master.Children.Add(objBoxView, 1, 2, 0, 4);

            // Filling happens here, after the list view has its template and ItemsSource, so the
            // items added are displayed at once.
            lvEnergyPages_Fill();

            // Detail header: a 54-unit row and a 1-unit separator row. Column 0 takes the
            // remaining width for the title, and the five auto columns hold, in order, camera,
            // notes, Prev, Next and PgDn.
            objGridHeader_Detail = new Grid
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(Device.OnPlatform(54, 54, 54), GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                BackgroundColor = Common.UserInterface.objColorBgHeader,
                RowSpacing = Device.OnPlatform(2, 2, 2),
                ColumnSpacing = 2,
                Padding = new Thickness(0, 0, 5, 0)
            };
            intRow = 0;
            // The title starts as the RdSAP_994 page title, shifted 10 units in from the left
            // edge.
            lblTitle_Detail = Common.UserInterface.CreateLabelHeader(DralaVio.Core.Modules.RdSAP_994.strPageTitle, true);
            lblTitle_Detail.TranslationX = 10;
            objGridHeader_Detail.Children.Add(lblTitle_Detail, 0, intRow);

			// Image has no Clicked event, so the camera and notes icons each get their own
			// TapGestureRecognizer. A new recognizer is created for each icon rather than shared.
			imgCamera = new Common.ImageEx { Source = ImageSource.FromFile("Camera"), Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.StartAndExpand, VerticalOptions = LayoutOptions.Center, HeightRequest = Device.OnPlatform(54, 54, 54), BackgroundColor = Common.UserInterface.objColorBackground };
            fraCamera = Common.UserInterface.CreateFrame();
            fraCamera.BackgroundColor = Common.UserInterface.objColorBgHeader;
            fraCamera.Padding = new Thickness(0, 0, 5, 0);
            fraCamera.Content = imgCamera;
            objGridHeader_Detail.Children.Add(fraCamera, 1, intRow);
            objTapGestureRecognizer = new TapGestureRecognizer();
            objTapGestureRecognizer.Tapped += OnCamera_Tapped;
            imgCamera.GestureRecognizers.Add(objTapGestureRecognizer);

            imgNotes = new Common.ImageEx { Source = ImageSource.FromFile("NotepadBlack"), Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, HeightRequest = Device.OnPlatform(54, 54, 54), BackgroundColor = Common.UserInterface.objColorBackground };
            fraNotes = Common.UserInterface.CreateFrame();
            fraNotes.BackgroundColor = Common.UserInterface.objColorBgHeader;
            fraNotes.Padding = new Thickness(0, 0, 5, 0);
            fraNotes.Content = imgNotes;
            objGridHeader_Detail.Children.Add(fraNotes, 2, intRow);
            objTapGestureRecognizer = new TapGestureRecognizer();
            objTapGestureRecognizer.Tapped += OnNotes_Tapped;
            imgNotes.GestureRecognizers.Add(objTapGestureRecognizer);

            // Prev starts disabled and Next enabled; PgDn below also starts disabled.
            btnPrev = Common.UserInterface.CreateButtonNav("◄ Prev", false, 100);
            btnPrev.FontAttributes = FontAttributes.Bold;
            btnPrev.IsEnabled = false;
            btnPrev.Clicked += btnPrev_OnButtonClicked;
            objGridHeader_Detail.Children.Add(btnPrev, 3, intRow);
            btnNext = Common.UserInterface.CreateButtonNav("Next ►", false, 100);
            btnNext.FontAttributes = FontAttributes.Bold;
            btnNext.Clicked += btnNext_OnButtonClicked;
            objGridHeader_Detail.Children.Add(btnNext, 4, intRow);
            btnPgDn = Common.UserInterface.CreateButtonPgDn(true);
            btnPgDn.IsEnabled = false;
            btnPgDn.Clicked += btnPgDn_OnButtonClicked;
            objGridHeader_Detail.Children.Add(btnPgDn, 5, intRow);

            intRow++;
            objBoxView = Common.UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
            // The separator spans all six header columns (0 to 5).
            objGridHeader_Detail.Children.Add(objBoxView, 0, 6, intRow, intRow + 1);

            // Part navigation bar, hidden at first. A 50-unit button row sits between two 1-unit
            // separators. Columns 0 to 10 size to their buttons and column 11 takes the remaining
            // width.
            objGridNavigation_Detail = new Grid
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(Device.OnPlatform(50, 50, 50), GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                },
                IsVisible = false,
                BackgroundColor = Common.UserInterface.objColorBgHeader,
                RowSpacing = Device.OnPlatform(2, 2, 2),
                ColumnSpacing = 2,
                Padding = new Thickness(5, 0, 5, 0)
            };
            intRow = 0;
            objBoxView = Common.UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
            // Spans columns 0 to 11, the full width of the navigation bar.
            objGridNavigation_Detail.Children.Add(objBoxView, 0, 12, intRow, intRow + 1);
            
            intRow++;
            // Part buttons 0 to 4 are 137 wide with text labels. Buttons 5 to 11 are 56 wide and
            // show their index plus one, so btnPart5 reads "6" and btnPart11 reads "12". Only
            // btnPart0 is created with true as the second argument, and each button is in the
            // column that matches its index.
            btnPart0 = Common.UserInterface.CreateButtonNavRounded("Main Property", true, 137);
            btnPart0.BackgroundColor = Common.UserInterface.objColorBgStatus;
            btnPart0.Capitals = "false";
            btnPart0.Clicked += btnPart0_OnButtonClicked;
            objGridNavigation_Detail.Children.Add(btnPart0, 0, intRow);
            btnPart1 = Common.UserInterface.CreateButtonNavRounded("Extension (1)", false, 137);
            btnPart1.BackgroundColor = Common.UserInterface.objColorBgStatus;
            btnPart1.Capitals = "false";
            btnPart1.Clicked += btnPart1_OnButtonClicked;
            objGridNavigation_Detail.Children.Add(btnPart1, 1, intRow);
            btnPart2 = Common.UserInterface.CreateButtonNavRounded("Extension (2)", false, 137);
            btnPart2.BackgroundColor = Common.UserInterface.objColorBgStatus;
            btnPart2.Capitals = "false";
            btnPart2.Clicked += btnPart2_OnButtonClicked;
            objGridNavigation_Detail.Children.Add(btnPart2, 2, intRow);
            btnPart3 = Common.UserInterface.CreateButtonNavRounded("Extension (3)", false, 137);
            btnPart3.BackgroundColor = Common.UserInterface.objColorBgStatus;
            btnPart3.Capitals = "false";
            btnPart3.Clicked += btnPart3_OnButtonClicked;
            objGridNavigation_Detail.Children.Add(btnPart3, 3, intRow);
            btnPart4 = Common.UserInterface.CreateButtonNavRounded("Extension (4)", false, 137);
            btnPart4.BackgroundColor = Common.UserInterface.objColorBgStatus;
            btnPart4.Capitals = "false";
            btnPart4.Clicked += btnPart4_OnButtonClicked;
            objGridNavigation_Detail.Children.Add(btnPart4, 4, intRow);
            btnPart5 = Common.UserInterface.CreateButtonNavRounded("6", false, 56);
            btnPart5.BackgroundColor = Common.UserInterface.objColorBgStatus;
            btnPart5.Capitals = "false";
            btnPart5.Clicked += btnPart5_OnButtonClicked;
            objGridNavigation_Detail.Children.Add(btnPart5, 5, intRow);
            btnPart6 = Common.UserInterface.CreateButtonNavRounded("7", false, 56);
            btnPart6.BackgroundColor = Common.UserInterface.objColorBgStatus;
            btnPart6.Capitals = "false";
            btnPart6.Clicked += btnPart6_OnButtonClicked;
            objGridNavigation_Detail.Children.Add(btnPart6, 6, intRow);
            btnPart7 = Common.UserInterface.CreateButtonNavRounded("8", false, 56);
            btnPart7.BackgroundColor = Common.UserInterface.objColorBgStatus;
            btnPart7.Capitals = "false";
            btnPart7.Clicked += btnPart7_OnButtonClicked;
            objGridNavigation_Detail.Children.Add(btnPart7, 7, intRow);
            btnPart8 = Common.UserInterface.CreateButtonNavRounded("9", false, 56);
            btnPart8.BackgroundColor = Common.UserInterface.objColorBgStatus;
            btnPart8.Capitals = "false";
            btnPart8.Clicked += btnPart8_OnButtonClicked;
            objGridNavigation_Detail.Children.Add(btnPart8, 8, intRow);
            btnPart9 = Common.UserInterface.CreateButtonNavRounded("10", false, 56);
            btnPart9.BackgroundColor = Common.UserInterface.objColorBgStatus;
            btnPart9.Capitals = "false";
            btnPart9.Clicked += btnPart9_OnButtonClicked;
            objGridNavigation_Detail.Children.Add(btnPart9, 9, intRow);
            btnPart10 = Common.UserInterface.CreateButtonNavRounded("11", false, 56);
            btnPart10.BackgroundColor = Common.UserInterface.objColorBgStatus;
            btnPart10.Capitals = "false";
            btnPart10.Clicked += btnPart10_OnButtonClicked;
            objGridNavigation_Detail.Children.Add(btnPart10, 10, intRow);
            // Column 11 is the star column, so the last part button sits in the cell that also
            // absorbs the spare width.
            btnPart11 = Common.UserInterface.CreateButtonNavRounded("12", false, 56);
            btnPart11.BackgroundColor = Common.UserInterface.objColorBgStatus;
            btnPart11.Capitals = "false";
            btnPart11.Clicked += btnPart11_OnButtonClicked;
            objGridNavigation_Detail.Children.Add(btnPart11, 11, intRow);

            intRow++;
            objBoxView = Common.UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
            objGridNavigation_Detail.Children.Add(objBoxView, 0, 12, intRow, intRow + 1);

            // Footer: a 1-unit separator row above a 54-unit row. The columns hold the page status
            // label, its picture, an empty star spacer, Import, Validate (110), Save (110) and
            // PgUp (70). The empty star column pushes the buttons to the right edge.
            objGridFooter_Detail = new Grid
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(Device.OnPlatform(54, 54, 54), GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = new GridLength(110, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(110, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(70, GridUnitType.Absolute) }
                },
                BackgroundColor = Common.UserInterface.objColorBgHeader,
                RowSpacing = Device.OnPlatform(2, 2, 2),
                ColumnSpacing = 2,
                Padding = new Thickness(0, 0, 5, 0)
            };
            intRow = 0;
            objBoxView = Common.UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
            objGridFooter_Detail.Children.Add(objBoxView, 0, 7, intRow, intRow + 1);

            intRow++;
            // Starts with a completed-style caption and the pass colour, shifted 10 units to the
            // right.
            lblPageStatus = Common.UserInterface.CreateLabelHeader("PART (1) Completed", true);
            lblPageStatus.TextColor = Common.UserInterface.objColorPass;
            lblPageStatus.FontAttributes = FontAttributes.Bold;
            lblPageStatus.TranslationX += 10;
            objGridFooter_Detail.Children.Add(lblPageStatus, 0, intRow);
            imgPageCompleted = new Common.ImageEx { Source = ImageSource.FromFile("GoIndicator"), FileName = "GoIndicator", Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.Start, VerticalOptions = LayoutOptions.Center, HeightRequest = 38, BackgroundColor = Common.UserInterface.objColorBackground };
            fraPageCompleted = Common.UserInterface.CreatePictureFrame(ref imgPageCompleted, 0);
            fraPageCompleted.BackgroundColor = Common.UserInterface.objColorBackground;
            fraPageCompleted.Padding = new Thickness(5, 5, 5, 5);
            fraPageCompleted.Margin = new Thickness(10, 3, 0, 3);
            fraPageCompleted.TranslationX = 10;
            objGridFooter_Detail.Children.Add(fraPageCompleted, 1, intRow);
            btnImport = Common.UserInterface.CreateButtonNav("Import", false, 100);
            btnImport.BackgroundColor = Common.UserInterface.objColorBgStatus;
            btnImport.FontAttributes = FontAttributes.Bold;
            btnImport.Clicked += btnImport_OnButtonClicked;
            objGridFooter_Detail.Children.Add(btnImport, 3, intRow);
            btnValidate = Common.UserInterface.CreateButtonNav("Validate", false, 110);
            btnValidate.FontAttributes = FontAttributes.Bold;
            btnValidate.Clicked += btnValidate_OnButtonClicked;
            objGridFooter_Detail.Children.Add(btnValidate, 4, intRow);
            btnSave = Common.UserInterface.CreateButtonNav("Save", false, 110);
            btnSave.FontAttributes = FontAttributes.Bold;
            btnSave.Clicked += btnSave_OnButtonClicked;
            objGridFooter_Detail.Children.Add(btnSave, 5, intRow);
            // CreateButtonPgDn builds both paging buttons; false here and true for btnPgDn in the
            // header select the variant. PgUp starts disabled, like PgDn.
            btnPgUp = Common.UserInterface.CreateButtonPgDn(false);
			btnPgUp.IsEnabled = false;
			btnPgUp.Clicked += btnPgUp_OnButtonClicked;
            objGridFooter_Detail.Children.Add(btnPgUp, 6, intRow);

			// Wraps the master grid in a horizontal stack that fills both directions; it is built
			// before CreateLayout_Master runs below.
			objStackLayout_Master = new StackLayout
			{
				Children = { objGrid_Master },
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand                
			};

            // The master mask popup is always created. The calculator, menu and compass popups are
            // created only when PutPopupMaster returns true.
            CreatePopup_Mask_Master();
            if (PutPopupMaster())
            {
                CreatePopup_Calc();
                CreatePopup_Menu();
                CreatePopup_Compass();
            }
			// Runs after every grid and popup exists, so the layout can use any of them.
			CreateLayout_Master();

			// The flag is set false again so both text sizing calls run in the not-yet-initialized
			// state; it becomes true only once both have returned.
			bInitialized = false;
            LargeText_Clicked_Master();
            LargeText_Clicked_Detail();
			bInitialized = true;

			// Runs once the flag is true and every status label, indicator and picture exists.
			ChangeStatus();
            // Subscribed last, so Page_SizeChanged can never run against a partly built page.
            this.SizeChanged += new EventHandler(Page_SizeChanged);
        }
    }
}
