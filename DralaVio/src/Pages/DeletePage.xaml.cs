/*
 * Builds a page that shows one property's UPRN and address and lets the user choose, module by
 * module, which of that property's stored data to erase. It then deletes the chosen rows and their
 * related files. The constructor lays out a scrollable grid whose module rows are added only for
 * permissions the user holds, so each module switch field stays null unless its flag in General is
 * set. Every later method that reads or sets a switch checks the same flag first. Pressing Delete
 * runs btnDelete_OnButtonClicked, which awaits DeleteData; DeleteData calls ValidateData, asks for
 * confirmation, then deletes through LifespanDatabaseAccess, removing child rows before their
 * parents. On success the address list may be refreshed and the page is popped, and while shown
 * the page registers itself in UserInterface.ModulePage.
 */
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Common;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
namespace DralaVio.Pages
{
    public partial class DeletePage : ContentPage
    {
        public const string strClassName = "DeletePage.xaml.cs";
        private const double dblWidthLabel = 300;
        private const double dblWidthUPRN = 200;
        private const double dblWidthAddress = 500;
        /// <summary>
        /// The property whose UPRN, address and Id drive the display and every delete; it is also
        /// the page's BindingContext.
        /// </summary>
        private DralaVio.Core.Address objModule;
        private Boolean bInitialized;
        /// <summary>
        /// Row cursor shared by the layout code: it walks objGridSource while the constructor fills
        /// it, then is reset to 0 and reused for objGridFooter.
        /// </summary>
        private Int32 intRow;
        private ToolbarItem objShowHelp;
        private StackLayout objStackLayoutContent;
        private ScrollView objScrollViewContent;
        /// <summary>
        /// Outermost stack holding the scroll view and the footer; it becomes the page Content.
        /// </summary>
        private StackLayout objStackLayoutMain;
        /// <summary>
        /// Main form grid with a fixed 300-unit label column and a star column; its row definitions
        /// are created up front and must match, one for one and in order, the rows the constructor
        /// fills.
        /// </summary>
        private Grid objGridSource;
        private Grid objGridFooter;
        private Label lblHeaderSource;
        private Label lblUPRN_Source;
        /// <summary>
        /// Disabled entry that only displays objModule.UPRN, filled by ShowData; the Address entry
        /// below works the same way with FormattedAddress.
        /// </summary>
        private EntryEx entUPRN_Source;
        private Label lblAddress_Source;
        private EntryEx entAddress_Source;
        private Label lblHeaderOptions;
        /// <summary>
        /// Master switch in the options header row; toggling it copies its state to the module
        /// switches handled in swSelectAll_Toggled.
        /// </summary>
        private Switch swSelectAll;
        private LabelEx lblSelectAll;
        private LabelEx lblDeletePA;
        /// <summary>
        /// Each module label and switch pair is created only when its permission flag is set, so it
        /// remains null otherwise; code must test the same flag before using it.
        /// </summary>
        private Switch swDeletePA;
        private LabelEx lblDeleteHHSRS;
        private Switch swDeleteHHSRS;
        private LabelEx lblDeleteDH;
        private Switch swDeleteDH;
        private LabelEx lblDeleteWHQS;
        private Switch swDeleteWHQS;
        private LabelEx lblDeleteSHQS;
        private Switch swDeleteSHQS;
        private LabelEx lblDeleteEnergy;
        private Switch swDeleteEnergy;
        private LabelEx lblDeleteFRA;
        private Switch swDeleteFRA;
        private LabelEx lblDeleteARA;
        private Switch swDeleteARA;
        private LabelEx lblDeleteMPS;
        private Switch swDeleteMPS;
        private LabelEx lblDeletePhotos;
        private Switch swDeletePhotos;
        /// <summary>
        /// Footer button that starts the delete sequence through btnDelete_OnButtonClicked.
        /// </summary>
        private ButtonEx btnDelete;
        /// <summary>
        /// Publishes this page as UserInterface.ModulePage whenever it comes on screen, so shared
        /// UI code can reach the active module page; OnDisappearing clears it again.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            UserInterface.ModulePage = this;
        }
        /// <summary>
        /// Clears the registration made in OnAppearing so UserInterface.ModulePage does not keep
        /// pointing at a page that is no longer shown.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            UserInterface.ModulePage = null;
        }
        /// <summary>
        /// Builds the whole page in code: toolbar, the property and module grid inside a scroll
        /// view, and a fixed footer with the Delete button, then fills the read-only entries from
        /// module.
        /// </summary>
        public DeletePage(DralaVio.Core.Address module)
        {
            ToolbarItem objToolbarItem;
            BoxView objBoxView; // Used as a SHADING image background
            // Shared height for the UPRN and Address entries.
            Int32 intHeightEntry = 46;
            // Flipped once per module row from HHSRS onward, so every second such row gets a
            // shading box; the Attribute Survey row never flips it.
            Boolean boolShading = false;
            InitializeComponent();
            // IsBusy stays true while the layout is built and is cleared at the end of the
            // constructor.
            this.IsBusy = true;
            this.BindingContext = module;
            this.objModule = module;
            // Registered here as well as in OnAppearing, so the page is reachable through
            // UserInterface.ModulePage from construction on.
            UserInterface.ModulePage = this;
            this.Title = "Delete Selected Modules from the Selected Property";
            // Menu item to display a bar (used for back navigation as per Android and Windows Phones)
            objToolbarItem = new ToolbarItem() { Text = "|" };
            this.ToolbarItems.Add(objToolbarItem);
            // Help Button
            this.objShowHelp = new ToolbarItem() { Text = "Help", Command = new Command(ShowHelp_Clicked) };
            this.ToolbarItems.Add(this.objShowHelp);
            // Grid inside ScrollView containing batch definition which shrinks or expands with the screen size.
            this.objGridSource = new Grid() { VerticalOptions = LayoutOptions.FillAndExpand };
            // Fixed rows by index: 0 property header (40), 1 separator, 2 gap, 3 UPRN, 4 Address,
            // 5 gap, 6 separator, 7 options header (40), 8 separator; the 44-unit module rows
            // start at index 9.
            this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)40 });
            this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)1 }); // Separator
            this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)5 }); // Gap
            this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto }); // Label UPRN, Entry Text
            this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto }); // Label Address, Entry Text
            this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)5 }); // Gap
            this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)1 }); // Separator
            this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)40 });
            this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)1 }); // Separator
            // Column 0 holds labels at a fixed 300 units; column 1 takes the remaining width for
            // entries and switches.
            this.objGridSource.ColumnDefinitions.Add(new ColumnDefinition() { Width = (GridLength)dblWidthLabel });
            this.objGridSource.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1.0, GridUnitType.Star) });
            // One 44-unit row per granted module, added in the same order as the blocks that fill
            // them below; with only HHSRS and Energy granted, rows 9 and 10 are created and HHSRS
            // lands in 9, Energy in 10.
            if (General.PermissionPropertyAttribute)
                this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)44 });
            if (General.PermissionHHSRS)
                this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)44 });
            if (General.PermissionDecentHomes)
                this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)44 });
            if (General.PermissionWHQS)
                this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)44 });
            if (General.PermissionSHQS)
                this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)44 });
            if (General.PermissionEnergy)
                this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)44 });
            if (General.PermissionFire)
                this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)44 });
            if (General.PermissionAsbestos)
                this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)44 });
            if (General.PermissionMPS)
                this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)44 });
            if (General.PermissionAttachment)
                this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)44 });
            // As the only star row it takes any leftover height below the last module row, keeping
            // the module rows packed at the top of the grid.
            this.objGridSource.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Star) }); // Expander (this NEEDS to be the last definition)
            this.objGridSource.Padding = new Thickness(10, 10, 10, 10);
            this.objGridSource.BackgroundColor = UserInterface.objColorGrid;
            this.intRow = 0;
            // Source Pages
            this.lblHeaderSource = UserInterface.CreateLabelHeader("Selected Property", true);
            // Children.Add with left, right, top and bottom spans columns 0 to 1 (right and bottom
            // are exclusive) across a single row, here row 0.
            this.objGridSource.Children.Add(this.lblHeaderSource, 0, 2, this.intRow, this.intRow + 1);
            this.intRow++;
            objBoxView = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1.0, 0.5);
            this.objGridSource.Children.Add(objBoxView, 0, 2, this.intRow, this.intRow + 1);
            // Jumps from the separator at row 1 past the gap row 2 to row 3 for UPRN.
            this.intRow += 2;
            // Label UPRN and Entry Text
            this.lblUPRN_Source = UserInterface.CreateLabel("UPRN :", true);
            this.objGridSource.Children.Add(this.lblUPRN_Source, 0, this.intRow);
            // The UPRN entry gets a fixed width of 200 units; the Address entry below is created
            // without a width argument.
            this.entUPRN_Source = UserInterface.CreateEntryText(dblWidthUPRN);
            this.entUPRN_Source.HeightRequest = intHeightEntry;
            // Both entries are disabled, so they only display the property and cannot be edited.
            this.entUPRN_Source.IsEnabled = false;
            this.objGridSource.Children.Add(this.entUPRN_Source, 1, this.intRow);
            this.intRow++;
            // The shading box goes into the Address row, row 4, before that row's label and entry,
            // so those added later are drawn over it.
            objBoxView = UserInterface.CreateShading();
            this.objGridSource.Children.Add(objBoxView, 0, 2, this.intRow, this.intRow + 1);
            // Label Address and Entry Text
            this.lblAddress_Source = UserInterface.CreateLabel("Address :", true);
            this.objGridSource.Children.Add(this.lblAddress_Source, 0, this.intRow);
            this.entAddress_Source = UserInterface.CreateEntryText();
            this.entAddress_Source.HeightRequest = intHeightEntry;
            this.entAddress_Source.IsEnabled = false;
            this.objGridSource.Children.Add(this.entAddress_Source, 1, this.intRow);
            // Skips the gap row 5 and lands on the separator at row 6; the next increment reaches
            // the options header at row 7.
            this.intRow += 2;
            objBoxView = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1.0, 0.5);
            this.objGridSource.Children.Add(objBoxView, 0, 2, this.intRow, this.intRow + 1);
            this.intRow++;
            // Delete Options
            this.lblHeaderOptions = UserInterface.CreateLabelHeader("Selected Modules", true);
            this.objGridSource.Children.Add(this.lblHeaderOptions, 0, 2, this.intRow, this.intRow + 1);
            // Created with false, as are all module switches, so nothing is selected when the page
            // opens.
            this.swSelectAll = UserInterface.CreateSwitch(false);
            this.swSelectAll.VerticalOptions = LayoutOptions.CenterAndExpand;
            this.swSelectAll.Toggled += swSelectAll_Toggled;
            // The Select All switch shares the options header row with the header label, sitting
            // in column 1.
            this.objGridSource.Children.Add(this.swSelectAll, 1, this.intRow);
            this.lblSelectAll = UserInterface.CreateLabelEx("(Select All)", true);
            this.lblSelectAll.TextColor = UserInterface.objColorDralaVio;
            // Shifts the caption 60 units right inside the same cell so it sits beside the switch
            // instead of under it.
            this.lblSelectAll.TranslationX = 60;
            this.objGridSource.Children.Add(this.lblSelectAll, 1, this.intRow);
            // Row 8 is the separator; each module block below increments intRow first, so the
            // first granted module lands on row 9.
            this.intRow++;
            objBoxView = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1.0, 0.5);
            this.objGridSource.Children.Add(objBoxView, 0, 2, this.intRow, this.intRow + 1);
            // The Attribute Survey row is never shaded and does not flip boolShading, so whichever
            // module comes next is the first shaded row. With every permission granted: Attribute
            // Survey at 9 plain, HHSRS at 10 shaded, Decent Homes at 11 plain, WHQS at 12 shaded,
            // and so on.
            if (General.PermissionPropertyAttribute)
            {
                this.intRow++;
                this.lblDeletePA = UserInterface.CreateLabelEx("Attribute Survey :", true);
                this.lblDeletePA.IsEnabled = General.PermissionPropertyAttribute;
                this.objGridSource.Children.Add(this.lblDeletePA, 0, this.intRow);
                this.swDeletePA = UserInterface.CreateSwitch(false);
                this.swDeletePA.VerticalOptions = LayoutOptions.CenterAndExpand;
                this.swDeletePA.IsEnabled = General.PermissionPropertyAttribute;
                this.objGridSource.Children.Add(this.swDeletePA, 1, this.intRow);
            }
            if (General.PermissionHHSRS)
            {
                this.intRow++;
                boolShading = !boolShading;
                if (boolShading)
                {
                    objBoxView = UserInterface.CreateShading();
                    this.objGridSource.Children.Add(objBoxView, 0, 2, this.intRow, this.intRow + 1);
                }
                this.lblDeleteHHSRS = UserInterface.CreateLabelEx("HHSRS :", true);
                this.lblDeleteHHSRS.IsEnabled = General.PermissionHHSRS;
                this.objGridSource.Children.Add(this.lblDeleteHHSRS, 0, this.intRow);
                this.swDeleteHHSRS = UserInterface.CreateSwitch(false);
                this.swDeleteHHSRS.VerticalOptions = LayoutOptions.CenterAndExpand;
                this.swDeleteHHSRS.IsEnabled = General.PermissionHHSRS;
                this.objGridSource.Children.Add(this.swDeleteHHSRS, 1, this.intRow);
            }
            if (General.PermissionDecentHomes)
            {
                this.intRow++;
                boolShading = !boolShading;
                if (boolShading)
                {
                    objBoxView = UserInterface.CreateShading();
                    this.objGridSource.Children.Add(objBoxView, 0, 2, this.intRow, this.intRow + 1);
                }
                this.lblDeleteDH = UserInterface.CreateLabelEx("Decent Homes :", true);
                this.lblDeleteDH.IsEnabled = General.PermissionDecentHomes;
                this.objGridSource.Children.Add(this.lblDeleteDH, 0, this.intRow);
                this.swDeleteDH = UserInterface.CreateSwitch(false);
                this.swDeleteDH.VerticalOptions = LayoutOptions.CenterAndExpand;
                this.swDeleteDH.IsEnabled = General.PermissionDecentHomes;
                this.objGridSource.Children.Add(this.swDeleteDH, 1, this.intRow);
            }
            if (General.PermissionWHQS)
            {
                this.intRow++;
                boolShading = !boolShading;
                if (boolShading)
                {
                    objBoxView = UserInterface.CreateShading();
                    this.objGridSource.Children.Add(objBoxView, 0, 2, this.intRow, this.intRow + 1);
                }
                this.lblDeleteWHQS = UserInterface.CreateLabelEx("WHQS :", true);
                this.lblDeleteWHQS.IsEnabled = General.PermissionWHQS;
                this.objGridSource.Children.Add(this.lblDeleteWHQS, 0, this.intRow);
                this.swDeleteWHQS = UserInterface.CreateSwitch(false);
                this.swDeleteWHQS.VerticalOptions = LayoutOptions.CenterAndExpand;
                this.swDeleteWHQS.IsEnabled = General.PermissionWHQS;
                this.objGridSource.Children.Add(this.swDeleteWHQS, 1, this.intRow);
            }
            if (General.PermissionSHQS)
            {
                this.intRow++;
                boolShading = !boolShading;
                if (boolShading)
                {
                    objBoxView = UserInterface.CreateShading();
                    this.objGridSource.Children.Add(objBoxView, 0, 2, this.intRow, this.intRow + 1);
                }
                this.lblDeleteSHQS = UserInterface.CreateLabelEx("SHQS :", true);
                // Unlike most modules, the SHQS label and switch are always disabled, and
                // DeleteData has no SHQS branch, so this row only shows the option.
                this.lblDeleteSHQS.IsEnabled = false;
                this.objGridSource.Children.Add(this.lblDeleteSHQS, 0, this.intRow);
                this.swDeleteSHQS = UserInterface.CreateSwitch(false);
                this.swDeleteSHQS.VerticalOptions = LayoutOptions.CenterAndExpand;
                this.swDeleteSHQS.IsEnabled = false;
                this.objGridSource.Children.Add(this.swDeleteSHQS, 1, this.intRow);
            }
            if (General.PermissionEnergy)
            {
                this.intRow++;
                boolShading = !boolShading;
                if (boolShading)
                {
                    objBoxView = UserInterface.CreateShading();
                    this.objGridSource.Children.Add(objBoxView, 0, 2, this.intRow, this.intRow + 1);
                }
                this.lblDeleteEnergy = UserInterface.CreateLabelEx("Energy and Occupancy Assessment :", true);
                // No IsEnabled is set for the Energy label or switch, so they keep whatever state
                // the UserInterface helpers give them.
                this.objGridSource.Children.Add(this.lblDeleteEnergy, 0, this.intRow);
                this.swDeleteEnergy = UserInterface.CreateSwitch(false);
                this.swDeleteEnergy.VerticalOptions = LayoutOptions.CenterAndExpand;
                this.objGridSource.Children.Add(this.swDeleteEnergy, 1, this.intRow);
            }
            if (General.PermissionFire)
            {
                this.intRow++;
                boolShading = !boolShading;
                if (boolShading)
                {
                    objBoxView = UserInterface.CreateShading();
                    this.objGridSource.Children.Add(objBoxView, 0, 2, this.intRow, this.intRow + 1);
                }
                this.lblDeleteFRA = UserInterface.CreateLabelEx("Fire Risk Assessment :", true);
                // The Fire Risk Assessment row is shown disabled, like SHQS, and DeleteData has no
                // branch for it either.
                this.lblDeleteFRA.IsEnabled = false;
                this.objGridSource.Children.Add(this.lblDeleteFRA, 0, this.intRow);
                this.swDeleteFRA = UserInterface.CreateSwitch(false);
                this.swDeleteFRA.VerticalOptions = LayoutOptions.CenterAndExpand;
                this.swDeleteFRA.IsEnabled = false;
                this.objGridSource.Children.Add(this.swDeleteFRA, 1, this.intRow);
            }
            if (General.PermissionAsbestos)
            {
                this.intRow++;
                boolShading = !boolShading;
                if (boolShading)
                {
                    objBoxView = UserInterface.CreateShading();
                    this.objGridSource.Children.Add(objBoxView, 0, 2, this.intRow, this.intRow + 1);
                }
                this.lblDeleteARA = UserInterface.CreateLabelEx("Asbestos Risk Assessment :", true);
                this.lblDeleteARA.IsEnabled = General.PermissionAsbestos;
                this.objGridSource.Children.Add(this.lblDeleteARA, 0, this.intRow);
                this.swDeleteARA = UserInterface.CreateSwitch(false);
                this.swDeleteARA.VerticalOptions = LayoutOptions.CenterAndExpand;
                this.swDeleteARA.IsEnabled = General.PermissionAsbestos;
                this.objGridSource.Children.Add(this.swDeleteARA, 1, this.intRow);
            }
            if (General.PermissionMPS)
            {
                this.intRow++;
                boolShading = !boolShading;
                if (boolShading)
                {
                    objBoxView = UserInterface.CreateShading();
                    this.objGridSource.Children.Add(objBoxView, 0, 2, this.intRow, this.intRow + 1);
                }
                this.lblDeleteMPS = UserInterface.CreateLabelEx("Housing Survey (EEM Pre-Design, High Rise Building Inspection, PAS2035, etc) :", true);
                this.lblDeleteMPS.IsEnabled = General.PermissionMPS;
                this.objGridSource.Children.Add(this.lblDeleteMPS, 0, this.intRow);
                this.swDeleteMPS = UserInterface.CreateSwitch(false);
                this.swDeleteMPS.VerticalOptions = LayoutOptions.CenterAndExpand;
                this.swDeleteMPS.IsEnabled = General.PermissionMPS;
                this.objGridSource.Children.Add(this.swDeleteMPS, 1, this.intRow);
            }
            if (General.PermissionAttachment)
            {
                this.intRow++;
                boolShading = !boolShading;
                if (boolShading)
                {
                    objBoxView = UserInterface.CreateShading();
                    this.objGridSource.Children.Add(objBoxView, 0, 2, this.intRow, this.intRow + 1);
                }
                this.lblDeletePhotos = UserInterface.CreateLabelEx("Photographs :", true);
                this.lblDeletePhotos.IsEnabled = General.PermissionAttachment;
                this.objGridSource.Children.Add(this.lblDeletePhotos, 0, this.intRow);
                this.swDeletePhotos = UserInterface.CreateSwitch(false);
                this.swDeletePhotos.VerticalOptions = LayoutOptions.CenterAndExpand;
                this.swDeletePhotos.IsEnabled = General.PermissionAttachment;
                this.objGridSource.Children.Add(this.swDeletePhotos, 1, this.intRow);
            }
            // Grid Footer
            this.objGridFooter = new Grid()
            {
                VerticalOptions = LayoutOptions.Start // Prevent grid stretching to fill the page.
            };
            // Footer rows are a 1-unit separator and a 54-unit button row; Device.OnPlatform takes
            // iOS, Android and Windows Phone values in that order, here all 54.
            this.objGridFooter.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)1 }); // Separator
            this.objGridFooter.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)Device.OnPlatform(54, 54, 54) });
            // The first column is 120 wide, matching the width passed to the Delete button below.
            this.objGridFooter.ColumnDefinitions.Add(new ColumnDefinition() { Width = (GridLength)120 });
            this.objGridFooter.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1.0, GridUnitType.Star) });
            this.objGridFooter.BackgroundColor = UserInterface.objColorBgHeader;
            this.objGridFooter.RowSpacing = Device.OnPlatform(2, 2, 2);
            this.objGridFooter.ColumnSpacing = Device.OnPlatform(2, 3, 3); // this column spacing width isn't reliable across all Android & iPhone devices, so I moved it to Padding alseo.
            // Left padding follows the same per-platform values as ColumnSpacing, 2 on iOS and 3
            // elsewhere; right padding is 10.
            this.objGridFooter.Padding = new Thickness(Device.OnPlatform(2, 3, 3), 0, 10, 0);
            // intRow is reused as the footer's row cursor: separator at row 0, Delete button at
            // row 1.
            this.intRow = 0;
            objBoxView = UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
            this.objGridFooter.Children.Add(objBoxView, 0, 2, this.intRow, this.intRow + 1);
            this.intRow++;
            // Created 120 wide so it fills the first footer column exactly.
            this.btnDelete = UserInterface.CreateButtonNav("Delete", false, 120);
            this.btnDelete.Clicked += btnDelete_OnButtonClicked;
            this.objGridFooter.Children.Add(this.btnDelete, 0, this.intRow);
            // Main Page
            this.objStackLayoutContent = new StackLayout
            {
                Children = { this.objGridSource },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // Only the module grid scrolls; the footer sits outside the ScrollView in
            // objStackLayoutMain, so the Delete button stays visible however many module rows
            // there are.
            this.objScrollViewContent = new ScrollView
            {
                Orientation = ScrollOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Content = this.objStackLayoutContent
            };
            this.objStackLayoutMain = new StackLayout
            {
                Children = { this.objScrollViewContent, this.objGridFooter },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            this.Content = this.objStackLayoutMain;
            // Must run after entUPRN_Source and entAddress_Source exist, since ShowData writes
            // straight into them.
            this.ShowData();
            this.bInitialized = false;
            this.bInitialized = true;
            // The handler is attached after the layout is in place; Page_SizeChanged has no
            // statements, so size changes do nothing here.
            this.SizeChanged += Page_SizeChanged;
            this.IsBusy = false;
        }
        /// <summary>
        /// Event called when the Page size changes.
        /// </summary>
        private void Page_SizeChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Display the current UPRN and the FullAddress details.
        /// </summary>
        private void ShowData()
        {
            // Copies UPRN and FormattedAddress from objModule into the disabled entries; objModule
            // must be set before this runs.
            this.entUPRN_Source.Text = objModule.UPRN;
            this.entAddress_Source.Text = objModule.FormattedAddress;
        }
        /// <summary>
        /// Delete the selected data from the Database.
        /// </summary>
        /// <returns></returns>
        private async Task<Boolean> DeleteData()
        {
            // Perform Data Validation first.
            Boolean boolResult = ValidateData();
            // Reused for each module in turn: set from that module's switch when its permission is
            // granted, otherwise false, then tested to decide whether to delete.
            Boolean boolSelected;
            // ValidateData has already shown its own alert when nothing is selected, so only a
            // passing check reaches the confirmation prompt.
            if (boolResult)
            {
                // A declined confirmation leaves boolResult false, which skips every delete and is
                // returned to the caller.
                boolResult = await UserInterface.Alert_Confirm("You have Chosen to DELETE Selected Module(s) from the Selected Property.", "Do you wish to Continue?", true);
            }
            if (boolResult)
            {
                // All where clauses embed the property's integer Id, so Id 42 gives "PropertyId =
                // 42" and "PropertyCode = 42"; tables differ in which column name holds it.
                Int32 intPropertyId = objModule.Id;
                String strWhere_PropertyId = "PropertyId = " + intPropertyId.ToString();
                String strWhere_PropertyCode = "PropertyCode = " + intPropertyId.ToString();
                String strWhere_Property_Id = "Property_Id = " + intPropertyId.ToString();
                // WhereClause Examples are Screen dependent.
                if (General.PermissionPropertyAttribute)
                {
                    // The permission check comes first because swDeletePA is only created when the
                    // permission is granted; reading it otherwise would dereference null.
                    boolSelected = this.swDeletePA.IsToggled;
                }
                else
                {
                    boolSelected = false;
                }
                if (boolSelected)
                {
                    LifespanDatabaseAccess<EntityPropertyAttribute> objDatabase = LifespanDatabaseAccess<EntityPropertyAttribute>.Create();
                    LifespanDatabaseAccess<EntityWork> objDatabaseWork = LifespanDatabaseAccess<EntityWork>.Create();
                    // Work rows are found through each attribute row's Id, so they are removed
                    // before the PropertyAttribute rows; deleting the parents first would leave
                    // Find nothing to return and the Work rows behind.
                    foreach (EntityPropertyAttribute entityPropertyAttribute in objDatabase.Find(f => f.PropertyId == intPropertyId))
                    {
                        // Delete receives a table name and a where-clause string built from the
                        // attribute's Id, such as "PropertyAttributeId = 7".
                        objDatabaseWork.Delete("Work", "PropertyAttributeId = " + entityPropertyAttribute.Id.ToString());
                    }
                    objDatabase.Delete("PropertyAttribute", strWhere_PropertyId);
                }
                if (General.PermissionHHSRS)
                {
                    boolSelected = this.swDeleteHHSRS.IsToggled;
                }
                else
                {
                    boolSelected = false;
                }
                if (boolSelected)
                {
                    LifespanDatabaseAccess<EntityHHSRS> objDatabase = LifespanDatabaseAccess<EntityHHSRS>.Create();
                    // HHSRS, Decent Homes and WHQS each clear a single table by PropertyId, with
                    // no child rows handled here.
                    objDatabase.Delete("HHSRS", strWhere_PropertyId);
                }
                if (General.PermissionDecentHomes)
                {
                    boolSelected = this.swDeleteDH.IsToggled;
                }
                else
                {
                    boolSelected = false;
                }
                if (boolSelected)
                {
                    LifespanDatabaseAccess<EntityDecentHomes> objDatabase = LifespanDatabaseAccess<EntityDecentHomes>.Create();
                    objDatabase.Delete("DecentHomes", strWhere_PropertyId);
                }
                if (General.PermissionWHQS)
                {
                    boolSelected = this.swDeleteWHQS.IsToggled;
                }
                else
                {
                    boolSelected = false;
                }
                if (boolSelected)
                {
                    LifespanDatabaseAccess<EntityWhqs> objDatabase = LifespanDatabaseAccess<EntityWhqs>.Create();
                    objDatabase.Delete("WHQS", strWhere_PropertyId);
                }
                if (General.PermissionEnergy)
                {
                    boolSelected = this.swDeleteEnergy.IsToggled;
                }
                else
                {
                    boolSelected = false;
                }
                if (boolSelected)
                {
                    // Energy removes three RdSAP data tables matched on PropertyCode, then two
                    // improvement tables matched on PropertyId.
                    LifespanDatabaseAccess<EntityRdSAPData_994_1> objDatabaseP_Data_RDSAP_994_1 = LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create();
                    objDatabaseP_Data_RDSAP_994_1.Delete("P_Data_RDSAP_994_1", strWhere_PropertyCode);
                    LifespanDatabaseAccess<EntityRdSAPData_994_2> objDatabaseP_Data_RDSAP_994_2 = LifespanDatabaseAccess<EntityRdSAPData_994_2>.Create();
                    objDatabaseP_Data_RDSAP_994_1.Delete("P_Data_RDSAP_994_2", strWhere_PropertyCode);
                    LifespanDatabaseAccess<EntityRdSAPData_994_3> objDatabaseP_Data_RDSAP_994_3 = LifespanDatabaseAccess<EntityRdSAPData_994_3>.Create();
                    objDatabaseP_Data_RDSAP_994_1.Delete("P_Data_RDSAP_994_3", strWhere_PropertyCode);
                    LifespanDatabaseAccess<EntityRdSAPImprovements_994_1> objDatabaseP_Imp_994_1 = LifespanDatabaseAccess<EntityRdSAPImprovements_994_1>.Create();
                    objDatabaseP_Imp_994_1.Delete("P_Improvements_RDSAP_994_1", strWhere_PropertyId);
                    LifespanDatabaseAccess<EntityRdSAPImprovements_994_2> objDatabaseP_Imp_994_2 = LifespanDatabaseAccess<EntityRdSAPImprovements_994_2>.Create();
                    objDatabaseP_Imp_994_2.Delete("P_Improvements_RDSAP_994_2", strWhere_PropertyId);
                }
                // Delete OA Module which is part of Energy Module
                if (boolSelected)
                {
                    // No switch is read between the Energy block and here, so boolSelected still
                    // holds the Energy choice; the OA data table is therefore cleared, by
                    // PropertyCode, only together with Energy.
                    LifespanDatabaseAccess<EntityOAData_992> objDatabaseP_Data_OA_992 = LifespanDatabaseAccess<EntityOAData_992>.Create();
                    objDatabaseP_Data_OA_992.Delete("P_Data_OA_992", strWhere_PropertyCode);
                }
                if (General.PermissionAsbestos)
                {
                    boolSelected = this.swDeleteARA.IsToggled;
                }
                else
                {
                    boolSelected = false;
                }
                if (boolSelected)
                {
                    LifespanDatabaseAccess<EntityAsbestos> objDatabase = LifespanDatabaseAccess<EntityAsbestos>.Create();
                    // Asbestos data is cleared from one table by PropertyId, guarded like the
                    // other modules by its permission and switch.
                    objDatabase.Delete("Asbestos", strWhere_PropertyId);
                }
                if (General.PermissionMPS)
                {
                    boolSelected = this.swDeleteMPS.IsToggled;
                }
                else
                {
                    boolSelected = false;
                }
                if (boolSelected)
                {
                    LifespanDatabaseAccess<EntityMPS_DT_Attribute> objDatabaseAttribute = LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create();
                    LifespanDatabaseAccess<EntityMPS_DT_Component> objDatabaseComponent = LifespanDatabaseAccess<EntityMPS_DT_Component>.Create();
                    // Components are linked through each attribute's AttributeId, not its Id, so
                    // they are deleted first while the attribute rows can still be found.
                    foreach (EntityMPS_DT_Attribute entityMPS_DT_Attribute in objDatabaseAttribute.Find(f => f.PropertyId == intPropertyId))
                    {
                        objDatabaseComponent.Delete("MPS_DT_Component", "DataAttributeId = " + entityMPS_DT_Attribute.AttributeId.ToString());
                    }
                    objDatabaseAttribute.Delete("MPS_DT_Attribute", strWhere_PropertyId);
                }
                // Delete Attachments in the Database and on File.
                if (General.PermissionAttachment)
                {
                    boolSelected = this.swDeletePhotos.IsToggled;
                }
                else
                {
                    boolSelected = false;
                }
                if (boolSelected)
                {
                    // Attachment rows hold the file names, so each file is deleted from storage
                    // before the rows that reference it are removed.
                    LifespanDatabaseAccess<EntityAttachment> AttachmentDatabase = LifespanDatabaseAccess<EntityAttachment>.Create();
                    // Delete Attachment Files.
                    foreach (EntityAttachment entityAttachment in AttachmentDatabase.Find(f => f.PropertyId == intPropertyId))
                    {
                        UserInterface.FileDelete(entityAttachment.FileName);
                    }
                    AttachmentDatabase.Delete("Attachment", strWhere_PropertyId);
                }
                // Delete MPS Module Attachments in the Database and on File.
                if (boolSelected)
                {
                    // Still governed by the Photographs choice: boolSelected has not changed since
                    // that switch was read, so MPS attachment files and rows are deleted along
                    // with the general attachments.
                    LifespanDatabaseAccess<EntityMPS_DT_Attachment> MpsAttachmentDatabase = LifespanDatabaseAccess<EntityMPS_DT_Attachment>.Create();
                    // Delete Attachment Files.
                    foreach (EntityMPS_DT_Attachment entityMPS_DT_Attachment in MpsAttachmentDatabase.Find(f => f.PropertyId == intPropertyId))
                    {
                        UserInterface.FileDelete(entityMPS_DT_Attachment.FileName);
                    }
                    MpsAttachmentDatabase.Delete("MPS_DT_Attachment", strWhere_PropertyId);
                }
                if (boolSelected)
                {
                    // Marks the photo list for reloading, set only when Photographs was selected.
                    General.PhotoListRefresh = true;
                }
                // End of Processing - Notification
                UserInterface.Alert("The Selected Modules from the Selected Property have been Successfully DELETED.", true);
            }
            // False when validation fails or the user declines; true once the deletes have run and
            // the success alert has been shown.
            return boolResult;
        }
        /// <summary>
        /// Perform local validation just for this Batch.
        /// </summary>
        /// <returns></returns>
        private Boolean ValidateData()
        {
            String strErrorMsg = "";
            // Module / Option Selection
            Boolean boolDeletePA = false;
            // One flag per module, all starting false, so any module whose permission is missing
            // counts as not selected.
            Boolean boolDeleteHH = false;
            Boolean boolDeleteDH = false;
            Boolean boolDeleteWH = false;
            Boolean boolDeleteSH = false;
            Boolean boolDeleteEs = false;
            Boolean boolDeleteFr = false;
            Boolean boolDeleteAR = false;
            Boolean boolDeleteMP = false;
            Boolean boolDeletePh = false;
            Boolean boolResult = true;
            // Each switch is read only under its permission, because the switch field is null when
            // the permission is absent.
            if (General.PermissionPropertyAttribute)
            {
                boolDeletePA = this.swDeletePA.IsToggled;
            }
            if (General.PermissionHHSRS)
            {
                boolDeleteHH = this.swDeleteHHSRS.IsToggled;
            }
            if (General.PermissionDecentHomes)
            {
                boolDeleteDH = this.swDeleteDH.IsToggled;
            }
            if (General.PermissionWHQS)
            {
                boolDeleteWH = this.swDeleteWHQS.IsToggled;
            }
            if (General.PermissionSHQS)
            {
                boolDeleteSH = this.swDeleteSHQS.IsToggled;
            }
            if (General.PermissionEnergy)
            {
                boolDeleteEs = this.swDeleteEnergy.IsToggled;
            }
            if (General.PermissionFire)
            {
                boolDeleteFr = this.swDeleteFRA.IsToggled;
            }
            if (General.PermissionAsbestos)
            {
                boolDeleteAR = this.swDeleteARA.IsToggled;
            }
            if (General.PermissionMPS)
            {
                boolDeleteMP = this.swDeleteMPS.IsToggled;
            }
            if (General.PermissionAttachment)
            {
                boolDeletePh = this.swDeletePhotos.IsToggled;
            }
            // Fails only when every one of the ten flags is false, SHQS and Fire included.
            if (!boolDeletePA && !boolDeleteHH && !boolDeleteDH && !boolDeleteWH && !boolDeleteSH && !boolDeleteEs && !boolDeleteFr && !boolDeleteAR && !boolDeleteMP && !boolDeletePh)
            {
                boolResult = false;
                strErrorMsg = "You MUST Select at Least One Module Before Proceeding.";
            }
            if (!boolResult)
            {
                // The alert is raised here, so callers only need the Boolean result.
                UserInterface.Alert(strErrorMsg, true);
            }
            return boolResult;
        }
        /// <summary>
        /// Event called when the Help button is clicked.
        /// </summary>
        protected void ShowHelp_Clicked()
        {
            // Opens the help through UserInterface; the toolbar Help item's Command calls this.
            UserInterface.OpenHelp();
        }
        /// <summary>
        /// Event called when the Select All switch is toggled.
        /// </summary>
        protected void swSelectAll_Toggled(object sender, ToggledEventArgs e)
        {
            // Copies the master switch's new state onto each permitted module switch; the SHQS and
            // Fire switches are not set here, so they keep their own state.
            Boolean boolSelectAll;
            boolSelectAll = this.swSelectAll.IsToggled;
            // Each assignment is guarded by its permission flag, as the switch is null when the
            // flag is not set.
            if (General.PermissionPropertyAttribute)
            {
                this.swDeletePA.IsToggled = boolSelectAll;
            }
            if (General.PermissionHHSRS)
            {
                this.swDeleteHHSRS.IsToggled = boolSelectAll;
            }
            if (General.PermissionDecentHomes)
            {
                this.swDeleteDH.IsToggled = boolSelectAll;
            }
            if (General.PermissionWHQS)
            {
                this.swDeleteWHQS.IsToggled = boolSelectAll;
            }
            if (General.PermissionEnergy)
            {
                this.swDeleteEnergy.IsToggled = boolSelectAll;
            }
            if (General.PermissionAsbestos)
            {
                this.swDeleteARA.IsToggled = boolSelectAll;
            }
            if (General.PermissionMPS)
            {
                this.swDeleteMPS.IsToggled = boolSelectAll;
            }
            if (General.PermissionAttachment)
            {
                this.swDeletePhotos.IsToggled = boolSelectAll;
            }
        }
        /// <summary>
        /// Event called when the Delete button is clicked.
        /// </summary>
        protected async void btnDelete_OnButtonClicked(object sender, EventArgs e)
        {
            // DeleteData returns true only after deleting; a failed validation or declined
            // confirmation leaves the page open with its selections.
            Boolean boolResult = await DeleteData();
            if (boolResult)
            {
                // When the address list shows statistics, the selected list item is flagged for
                // refresh and, if the master page exists, refreshed at once so its figures reflect
                // the deletion.
                if (General.AddressListShowStats)
                {
                    General.AddressListRefresh_SelectedItem = true;
                    if (UserInterface.MasterPage != null)
                    {
                        UserInterface.MasterPage.lvAddressList_RefreshSelectedItem();
                    }
                }
                // Returns to the previous page after a successful delete.
                this.Navigation.PopAsync();
            }
        }
    }
}
