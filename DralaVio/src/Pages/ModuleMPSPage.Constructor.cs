/*
 * Builds the whole survey page for one MPS module in code. A left column holds property type,
 * elevations, filter and a grouped attribute list. A right column holds photo-slot buttons, a
 * scrolling stack of content grids (attribute details, maintenance with calculator, declaration
 * and signature, photos, house picture with filters) and an action footer, and three help panels
 * start hidden. Controls are placed by row and column through the shared intRow, colCount and
 * objTap fields and wired to handlers in the partial class. The property type and elevation range
 * come from the module data, then the show and fill routines run before bInitialized is set.
 */
using System;
using System.Diagnostics;
using Switch = Xamarin.Forms.Switch;
using System.Collections.Generic;
using System.Collections.ObjectModel; // for ObservableCollection
using System.ComponentModel; // for System.ComponentModel.PropertyChangedEventArgs
using Rg.Plugins.Popup.Services;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using DralaVio.Common;
using DralaVio.ViewModels;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Core.Extensions;
using Plugin.FilePicker.Abstractions;

namespace DralaVio.Pages
{
    public partial class ModuleMPSPage : ContentPage
    {
        /// <summary>
        /// Takes the module to survey and the survey type chosen for it. The survey type is kept in
        /// CurrentSurveyType and decides the toolbar items, the allowed elevations and whether the
        /// elevations button shows. Every step runs inside one try block, so a failure part way
        /// leaves the page partly built.
        /// </summary>
        public ModuleMPSPage(MPS module, EntityMPS_LUT_SurveyType selectedSurveyType)
        {
            // These locals are reused many times. Each separator and shading is assigned a new box
            // view in turn, so only the last one assigned is still held in the variable after
            // construction; the grids keep the earlier ones as children.
            DataTemplate templateHeader, templateCell, templateTOC;
            BoxView boxviewSeparator, boxviewShading;
            // Filled below as the navigation row height times 0.5 minus 1. With a nav height of 50
            // that gives 24, and on Windows Phone the fixed 54 gives 26. It sizes the last two
            // rows of the list column, which hold the two count labels.
            double dblHeight;

            // constructor for the MODULE MPS Data Survey page.
            try
            {
                // Loads any markup-defined parts of the page first; the code below later replaces
                // Content with the layout it builds.
                InitializeComponent();

                // Set before anything reads it: the title, the EEM toolbar check and the
                // elevations defaults all use CurrentSurveyType.
                CurrentSurveyType = selectedSurveyType;

                //===================================================================================

                this.IsBusy = true;
                // Stays false for the whole build and becomes true only after the final setup
                // calls; if anything throws, it is never set true. IsBusy, set just above, is
                // cleared at the same point.
                bInitialized = false;

                // The module is both the binding context and the objModule field, so bindings and
                // code-behind read the same object.
                BindingContext = module;
                this.objModule = module;
                // Publishes this page on the shared UserInterface class, so other code can reach
                // the current module page through ModulePage.
                UserInterface.ModulePage = this;
                // The title is the survey type description, then the property's formatted address
                // in brackets. objModule.Property must be non-null here, or the constructor drops
                // into its catch block before any toolbar item exists.
                Title = CurrentSurveyType.Description + " (" + objModule.Property.FormattedAddress + ")";

                // Starts the unit cost at zero for this page instance.
                dblUnitCost = 0;

                //=======================================================
                // TOOL BAR
                //=======================================================

                // ToolbarItems

                objShowHouseExternalSeparator = new ToolbarItem{ Text = "|" };
                // Toolbar items are added in display order: a "|" separator, exterior, separator,
                // interior, separator, Settings, and for EEM survey types one more separator and
                // User Guide.
                this.ToolbarItems.Add(objShowHouseExternalSeparator);

                // Device.OnPlatform takes the iOS, Android and Windows Phone values in that order.
                // Only Android gets the longer "House Exterior" text and the HouseBlue.png icon;
                // iOS and Windows Phone get "Exterior" with no icon file.
                objShowHouseExternal = new ToolbarItem{ Text = Device.OnPlatform("Exterior", "House Exterior", "Exterior"), Icon = (FileImageSource)Device.OnPlatform(default(string), "HouseBlue.png", default(string)), Command = new Command(ShowHouseExternal_Clicked) };
                // The item's Command calls ShowHouseExternal_Clicked directly. Its separator was
                // added just before it and is kept in objShowHouseExternalSeparator.
                this.ToolbarItems.Add(objShowHouseExternal);

                objShowHouseInternalSeparator = new ToolbarItem{ Text = "|" };
                this.ToolbarItems.Add(objShowHouseInternalSeparator);

                // Uses the same platform split as the exterior item, with HouseOrange.png as the
                // Android icon and ShowHouseInternal_Clicked as the command.
                objShowHouseInternal = new ToolbarItem{ Text = Device.OnPlatform("Interior", "House Interior", "Interior"), Icon = (FileImageSource)Device.OnPlatform(default(string), "HouseOrange.png", default(string)), Command = new Command(ShowHouseInternal_Clicked) };
                this.ToolbarItems.Add(objShowHouseInternal);

                // Unlike the two separators above, this one is not stored in a field, so it can
                // only be reached through ToolbarItems.
                this.ToolbarItems.Add(new ToolbarItem {Text = "|"});

                // Command wraps the async Settings_Clicked in an async lambda, so the task is
                // awaited inside the command's action.
                objSettings = new ToolbarItem{ Text = "Settings", Command = new Command(async () => {await Settings_Clicked();}) };
                this.ToolbarItems.Add(objSettings);

                // The User Guide item, and the separator before it, exist only when
                // MPS.IsSurveyType_EEM accepts the survey type. For any other type, this
                // constructor leaves objShowEEMUserGuide unassigned.
                if (MPS.IsSurveyType_EEM(CurrentSurveyType) == true)
                {
                    this.ToolbarItems.Add(new ToolbarItem { Text = "|" });
                    objShowEEMUserGuide = new ToolbarItem { Text = "User Guide", Command = new Command(ShowEEMUserGuide_Clicked) };
                    this.ToolbarItems.Add(objShowEEMUserGuide);
                }


                //=======================================================
                dblHeight = Device.OnPlatform(UserInterface.intHeightNavGrid, UserInterface.intHeightNavGrid, 54) * 0.5 - 1;
                // Fixed height of 300, used for both the signature pad and the stored signature
                // image further down.
                double dblHeightH = 300;

                //=======================================================
                // Create a Property Filter List
                //=======================================================

                objGridListView = new Grid
                {
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    HorizontalOptions = LayoutOptions.Start,
                    RowDefinitions =
                    {
                        new RowDefinition {Height = new GridLength(Device.OnPlatform(UserInterface.intHeightNavGrid, UserInterface.intHeightNavGrid, 54), GridUnitType.Absolute)},
                        new RowDefinition {Height = new GridLength(Device.OnPlatform(UserInterface.intHeightNavGrid, UserInterface.intHeightNavGrid, 54), GridUnitType.Absolute)},
                        new RowDefinition {Height = new GridLength(Device.OnPlatform(UserInterface.intHeightNavGrid, UserInterface.intHeightNavGrid, 54), GridUnitType.Absolute)},
                        new RowDefinition {Height = new GridLength(1, GridUnitType.Absolute)},
                        new RowDefinition {Height = new GridLength(1, GridUnitType.Star)},
                        new RowDefinition {Height = new GridLength(1, GridUnitType.Absolute)},
                        new RowDefinition {Height = new GridLength(dblHeight, GridUnitType.Absolute)},
                        new RowDefinition {Height = new GridLength(dblHeight, GridUnitType.Absolute)}
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition {Width = new GridLength(dblWidthListView, GridUnitType.Absolute)},
                        new ColumnDefinition {Width = new GridLength(1, GridUnitType.Absolute)}
                    },
                    BackgroundColor = UserInterface.objColorBgHeader,
                    RowSpacing = Device.OnPlatform(2, 2, 2),
                    ColumnSpacing = Device.OnPlatform(2, 3, 3),
                    Padding = new Thickness(0, 0, 0, 0),
                };

                // The list column grid has eight rows. Row 0 is property type, 1 elevations, 2
                // filter and Find, 3 a 1-pixel separator, 4 the attribute list taking the
                // remaining height, 5 another separator, and 6 and 7 the two count labels. Column
                // 0 is dblWidthListView wide and column 1 is a 1-pixel divider.
                intRow = 0;
                boxviewSeparator = UserInterface.CreateSeparatorVerticalNavigationButtons();
                // Children.Add(view, left, right, top, bottom) treats right and bottom as
                // exclusive edges. So this divider sits in column 1 and spans rows 0 to 7, the
                // full height of the list column.
                objGridListView.Children.Add(boxviewSeparator, 1, 2, intRow, intRow + 8);

                intRow = 0;
                // Created with strShowHouse as placeholder text; near the end of the constructor
                // the text is replaced by the resolved PropertyType.
                btnPropertyType = UserInterface.CreateButtonNav(strShowHouse, true, dblWidthListView);
                // Takes the dark DralaVio colour, as do the elevations and filter buttons below;
                // Find is not given a background colour here.
                btnPropertyType.BackgroundColor = UserInterface.objColorDralaVioDark;
                // Like the elevations, filter and Find buttons, this uses an async lambda Command,
                // so the awaited handler runs inside the command.
                btnPropertyType.Command = new Command(async () => {await btnPropertyType_OnButtonClicked();});
                // Goes in row 0, column 0. intRow was reset to 0 after the divider, so the buttons
                // count rows from the top.
                objGridListView.Children.Add(btnPropertyType, 0, intRow);

                // Keeps Elevations inside the range each survey type allows. Each branch tests a
                // type and whether the current value is outside that type's allowed strings; when
                // both hold, the value is replaced by the type's default. For example, an "EEM
                // Pre-design survey" holding "Elevations = 7" is reset to "Elevations = 5", while
                // "Elevations = 3" is kept.
                if (Core.Extensions.MPSEntityExtensions.IsOfType(CurrentSurveyType, "EEM Pre-design survey") &&
                        Elevations != "Elevations = 1" &&
                        Elevations != "Elevations = 2" &&
                        Elevations != "Elevations = 3" &&
                        Elevations != "Elevations = 4" &&
                        Elevations != "Elevations = 5"
                   )
                {
                    // For the pre-design survey, a value outside 1 to 5 resets to the top of that
                    // range.
                    Elevations = "Elevations = 5";
                }
                else if (Core.Extensions.MPSEntityExtensions.IsOfType(CurrentSurveyType, "EEM Pre-design survey - Internal") &&
                            Elevations != "Rooms = 1" &&
                            Elevations != "Rooms = 2" &&
                            Elevations != "Rooms = 3" &&
                            Elevations != "Rooms = 4" &&
                            Elevations != "Rooms = 5" &&
                            Elevations != "Rooms = 6" &&
                            Elevations != "Rooms = 7" &&
                            Elevations != "Rooms = 8" &&
                            Elevations != "Rooms = 9" &&
                            Elevations != "Rooms = 10" &&
                            Elevations != "Rooms = 11" &&
                            Elevations != "Rooms = 12"
                   )
                {
                    // The internal variant counts rooms rather than elevations. Any value other
                    // than "Rooms = 1" to "Rooms = 12" resets to "Rooms = 8", not to the maximum
                    // of 12, so a held "Elevations = 3" becomes "Rooms = 8".
                    Elevations = "Rooms = 8";

                }
                else if (Core.Extensions.MPSEntityExtensions.IsOfType(CurrentSurveyType, "External Wall High Rise Building Survey") &&
                        Elevations != "Elevations = 1" &&
                        Elevations != "Elevations = 2" &&
                        Elevations != "Elevations = 3" &&
                        Elevations != "Elevations = 4" &&
                        Elevations != "Elevations = 5" &&
                        Elevations != "Elevations = 6" &&
                        Elevations != "Elevations = 7" &&
                        Elevations != "Elevations = 8" &&
                        Elevations != "Elevations = 9" &&
                        Elevations != "Elevations = 10"
                   )
                {
                    // For the high-rise external wall survey, a value outside 1 to 10 resets to
                    // "Elevations = 10".
                    Elevations = "Elevations = 10";
                }
                else if (Core.Extensions.MPSEntityExtensions.IsOfType(CurrentSurveyType, "Retrofit Assessment") &&
                        Elevations != "Elevations = 1" &&
                        Elevations != "Elevations = 2" &&
                        Elevations != "Elevations = 3" &&
                        Elevations != "Elevations = 4" &&
                        Elevations != "Elevations = 5" &&
                        Elevations != "Elevations = 6"
                   )
                {
                    // For the retrofit assessment, a value outside 1 to 6 resets to "Elevations =
                    // 6".
                    Elevations = "Elevations = 6";
                }
                else if (Core.Extensions.MPSEntityExtensions.IsOfType(CurrentSurveyType, "Asset Survey"))
                {
                    // Asset Survey has no range test; the value is set to "Elevations = 5"
                    // whatever it held before.
                    Elevations = "Elevations = 5";
                }

                // Elevations button - - only show in certain modules.
                intRow++;
                // The button shows whatever Elevations holds after the range checks above; the
                // text is assigned again from Elevations near the end of the constructor.
                btnElevations = UserInterface.CreateButtonNav(Elevations, true, dblWidthListView);
                btnElevations.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnElevations.Command = new Command(async () => {await btnElevations_OnButtonClicked();});
                // The button is added to row 1 for every survey type; the check below only hides
                // it.
                objGridListView.Children.Add(btnElevations, 0, intRow);

                // Survey types without elevations do not remove the button. They hide it and
                // collapse row 1 to zero height, so the rows below move up while their row indexes
                // stay the same.
                if (MPS.IsSurveyType_ShowElevationButton(CurrentSurveyType) == true)
                {
                    btnElevations.IsVisible = true;
                    // Restores the full navigation row height, using the same per-platform value
                    // as the row definition.
                    this.objGridListView.RowDefinitions[1].Height = new GridLength(Device.OnPlatform(UserInterface.intHeightNavGrid, UserInterface.intHeightNavGrid, 54), GridUnitType.Absolute);
                }
                else
                {
                    // Keeping row 1 at zero height, rather than deleting it, leaves lvAttributes
                    // on row 4 and the count labels on rows 6 and 7.
                    btnElevations.IsVisible = false;
                    this.objGridListView.RowDefinitions[1].Height = new GridLength(0, GridUnitType.Absolute);
                }
                


                //=======================
                intRow++;
                // Filter and Find share row 2. The filter button is dblWidthEntryShort wide and
                // aligned Start, and Find is 70 wide and aligned End, so both fit side by side in
                // the one cell.
                btnFilter = UserInterface.CreateButtonNav(strShowAllAttributes, true, dblWidthEntryShort);
                btnFilter.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnFilter.HorizontalOptions = LayoutOptions.Start;
                // This command awaits btnFilter_OnButtonClicked. The filter buttons on the house
                // picture further down use a separate Clicked handler, btnFilter_Clicked.
                btnFilter.Command = new Command(async () => {await btnFilter_OnButtonClicked();});
                objGridListView.Children.Add(btnFilter, 0, intRow);

                btnFind = UserInterface.CreateButtonNav("Find", true, 70);
                btnFind.HorizontalOptions = LayoutOptions.End;
                btnFind.Command = new Command(async () => {await btnFind_OnButtonClicked();});
                objGridListView.Children.Add(btnFind, 0, intRow);


                intRow ++;
                boxviewSeparator = UserInterface.CreateSeparatorHorizontalNavigationButtons();
                // The span 0 to 1 on row 3 covers column 0 only, leaving the vertical divider in
                // column 1 uncovered.
                objGridListView.Children.Add(boxviewSeparator, 0, 1, intRow, intRow + 1);

                // Table View
                intRow++;
                // Group headers render as MPSHeaderCell and rows as MPSCell. Grouping is switched
                // on below, so each MPSGroupData in lstGroupsLV is treated as one group of items.
                templateHeader = new DataTemplate(typeof(MPSHeaderCell));
                templateCell = new DataTemplate(typeof(MPSCell));
                // An ObservableCollection, so adding or removing groups later updates the list
                // view without reassigning ItemsSource.
                lstGroupsLV = new ObservableCollection<MPSGroupData>();

                // The list is created with 0 as its argument and then configured. Templates,
                // ItemsSource and grouping are all set before any group is added to lstGroupsLV.
                lvAttributes = UserInterface.CreateListView(0);
                lvAttributes.GroupHeaderTemplate = templateHeader;
                lvAttributes.ItemTemplate = templateCell;
                lvAttributes.ItemsSource = lstGroupsLV;
                lvAttributes.IsGroupingEnabled = true;
                lvAttributes.ItemTapped += lvAttributes_ItemTapped;
                // Placed in the star-height row 4, so the list takes whatever height the fixed
                // rows leave; taps go to lvAttributes_ItemTapped.
                objGridListView.Children.Add(lvAttributes, 0, intRow);

                intRow++;
                boxviewSeparator = UserInterface.CreateSeparatorHorizontalNavigationButtons();
                // Same span as the separator on row 3, here on row 5 between the list and the
                // counts.
                objGridListView.Children.Add(boxviewSeparator, 0, 1, intRow, intRow + 1);

                //====

                intRow++;
                // Both count labels start at zero, and each sits in one of the two half-height
                // rows sized by dblHeight.
                lblCountMatching = UserInterface.CreateLabel("  Matching Attributes = 0");
                lblCountMatching.TextColor = UserInterface.objColorQuestionPrimary;
                objGridListView.Children.Add(lblCountMatching, 0, intRow);
                intRow++;
                lblCountRecorded = UserInterface.CreateLabel("  Recorded Attributes = 0");
                // The matching count uses the primary question colour and the recorded count uses
                // the pass colour.
                lblCountRecorded.TextColor = UserInterface.objColorPass;
                objGridListView.Children.Add(lblCountRecorded, 0, intRow);


                //=======================================================
                // Create the Header Row - buttons in horizontal
                //=======================================================

                objGridHeader = new Grid
                {
                    VerticalOptions = LayoutOptions.Start,
                    RowDefinitions = { new RowDefinition { Height = new GridLength(Device.OnPlatform(UserInterface.intHeightNavGrid, UserInterface.intHeightNavGrid, 54), GridUnitType.Absolute) },
                                        new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) }
                    },
                    ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(70, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(60, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                                            new ColumnDefinition{  Width = GridLength.Auto }
                    },
                    BackgroundColor = UserInterface.objColorBgHeader,
                    RowSpacing = Device.OnPlatform(2, 2, 2),
                    ColumnSpacing = 2,
                    Padding = new Thickness(0, 0, 5, 0),
                };


                // Header grid of photo-slot buttons. Column 0 (70 wide) holds MAIN, columns 1 to 9
                // hold P1 to P9 at dblWidthPhotoButton each, and column 10 (60 wide) holds P10.
                // Column 11 takes the spare width, column 12 sizes to its content, and row 1 is a
                // 1-pixel separator.
                intRow = 0;
                btnData = UserInterface.CreateButtonNav("MAIN", true, 70);
                // MAIN and all ten photo buttons start disabled; nothing in this constructor
                // enables them.
                btnData.IsEnabled = false;
                // These buttons use the Clicked event rather than a Command, so their handlers
                // take the sender and EventArgs signature.
                btnData.Clicked += btnData_OnButtonClicked;
                objGridHeader.Children.Add(btnData, 0, intRow);

                btnPhoto1 = UserInterface.CreateButtonNav("P1", false, dblWidthPhotoButton);
                btnPhoto1.IsEnabled = false;
                btnPhoto1.Clicked += btnPhoto1_OnButtonClicked;
                objGridHeader.Children.Add(btnPhoto1, 1, intRow);

                btnPhoto2 = UserInterface.CreateButtonNav("P2", false, dblWidthPhotoButton);
                btnPhoto2.IsEnabled = false;
                btnPhoto2.Clicked += btnPhoto2_OnButtonClicked;
                objGridHeader.Children.Add(btnPhoto2, 2, intRow);

                btnPhoto3 = UserInterface.CreateButtonNav("P3", false, dblWidthPhotoButton);
                btnPhoto3.IsEnabled = false;
                btnPhoto3.Clicked += btnPhoto3_OnButtonClicked;
                objGridHeader.Children.Add(btnPhoto3, 3, intRow);

                btnPhoto4 = UserInterface.CreateButtonNav("P4", false, dblWidthPhotoButton);
                btnPhoto4.IsEnabled = false;
                btnPhoto4.Clicked += btnPhoto4_OnButtonClicked;
                objGridHeader.Children.Add(btnPhoto4, 4, intRow);

                btnPhoto5 = UserInterface.CreateButtonNav("P5", false, dblWidthPhotoButton);
                btnPhoto5.IsEnabled = false;
                btnPhoto5.Clicked += btnPhoto5_OnButtonClicked;
                objGridHeader.Children.Add(btnPhoto5, 5, intRow);

                btnPhoto6 = UserInterface.CreateButtonNav("P6", false, dblWidthPhotoButton);
                btnPhoto6.IsEnabled = false;
                btnPhoto6.Clicked += btnPhoto6_OnButtonClicked;
                objGridHeader.Children.Add(btnPhoto6, 6, intRow);

                btnPhoto7 = UserInterface.CreateButtonNav("P7", false, dblWidthPhotoButton);
                btnPhoto7.IsEnabled = false;
                btnPhoto7.Clicked += btnPhoto7_OnButtonClicked;
                objGridHeader.Children.Add(btnPhoto7, 7, intRow);

                btnPhoto8 = UserInterface.CreateButtonNav("P8", false, dblWidthPhotoButton);
                btnPhoto8.IsEnabled = false;
                btnPhoto8.Clicked += btnPhoto8_OnButtonClicked;
                objGridHeader.Children.Add(btnPhoto8, 8, intRow);

                btnPhoto9 = UserInterface.CreateButtonNav("P9", false, dblWidthPhotoButton);
                btnPhoto9.IsEnabled = false;
                btnPhoto9.Clicked += btnPhoto9_OnButtonClicked;
                objGridHeader.Children.Add(btnPhoto9, 9, intRow);

                // P10 is requested at 60 wide, matching its 60-wide column 10, instead of
                // dblWidthPhotoButton.
                btnPhoto10 = UserInterface.CreateButtonNav("P10", false, 60);
                btnPhoto10.IsEnabled = false;
                btnPhoto10.Clicked += btnPhoto10_OnButtonClicked;
                objGridHeader.Children.Add(btnPhoto10, 10, intRow);


                intRow++;
                boxviewSeparator = UserInterface.CreateSeparatorHorizontalNavigationButtons();
                // The right edge 12 is exclusive, so the separator spans columns 0 to 11 and
                // leaves out the final auto-width column.
                objGridHeader.Children.Add(boxviewSeparator, 0, 12, intRow, intRow + 1);

                //=====
                // Blank
                //=====

                objGridBlank = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowDefinitions = {  new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                    },
                    ColumnDefinitions = {  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                    },
                    BackgroundColor = UserInterface.objColorGrid,
                    RowSpacing = Device.OnPlatform(2, 2, 2),
                    ColumnSpacing = Device.OnPlatform(2, 3, 3),
                    Padding = new Thickness(0, 0, 5, 0),
                };


                //=======================================================
                // Create the ATTRIBUTE GRID
                //=======================================================

                objGridPropertyAttribute = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowDefinitions = { new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute)},
                                        new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                                        new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                                        new RowDefinition { Height = GridLength.Auto },
                                        new RowDefinition { Height = GridLength.Auto },
                                        new RowDefinition { Height = GridLength.Auto },
                                        new RowDefinition { Height = GridLength.Auto }
                    },
                    ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(dblWidthLabel, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                    },
                    BackgroundColor = UserInterface.objColorGrid,
                    RowSpacing = 4,
                    ColumnSpacing = 5,
                    Padding = new Thickness(0, 0, 5, 0),

                };

                // Attribute grid rows: 0 header (40), 1 bright separator (3), 2 an empty 5-pixel
                // gap, 3 special instructions, 4 attribute type, 5 value, 6 comments. Rows 3 to 6
                // size to their content. Column 0 is dblWidthLabel wide for labels, and column 1
                // takes the rest.
                intRow = 0;
                lblHeaderPropertyAttribute = UserInterface.CreateLabelHeader("Property Attribute Details");
                objGridPropertyAttribute.Children.Add(lblHeaderPropertyAttribute, 0, 2, intRow, intRow + 1);

                // The ComponentID label starts as "ComponentID = 0" in the fail colour.
                lblHeaderPropertyAttributeId = UserInterface.CreateLabel("ComponentID = 0");
                lblHeaderPropertyAttributeId.HorizontalOptions = LayoutOptions.End;
                lblHeaderPropertyAttributeId.TextColor = UserInterface.objColorFail;
                // Added to column 1 of the header row and aligned End, so it overlays the right
                // side of the header, which spans both columns.
                objGridPropertyAttribute.Children.Add(lblHeaderPropertyAttributeId, 1, intRow);


                // SEPARATOR
                intRow++;
                boxviewSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparatorBright, 3, 0.5);
                objGridPropertyAttribute.Children.Add(boxviewSeparator, 0, 2, intRow, intRow + 1); 

                // Moves from row 1 past the empty 5-pixel row 2 to row 3. There the light DralaVio
                // shading is added before the instructions label, so the label draws over it.
                intRow += 2;
                boxviewShading = UserInterface.CreateShading(UserInterface.objColorDralaVioLight);
                objGridPropertyAttribute.Children.Add(boxviewShading, 0, 2, intRow, intRow + 1);

                // Special Instructions
                lblSpecialInstructions = UserInterface.CreateLabelEx("Not Applicable");
                // The special instructions start as "Not Applicable", in the page background
                // colour, bold, with a margin of 10.
                lblSpecialInstructions.TextColor = UserInterface.objColorBackground;
                lblSpecialInstructions.FontAttributes = FontAttributes.Bold;
                lblSpecialInstructions.HorizontalOptions = LayoutOptions.StartAndExpand;
                lblSpecialInstructions.VerticalOptions = LayoutOptions.CenterAndExpand;
                lblSpecialInstructions.Margin = 10;
                objGridPropertyAttribute.Children.Add(lblSpecialInstructions, 0, 2, intRow, intRow + 1);


                intRow++;
                boxviewShading = UserInterface.CreateShading();
                // Plain shading marks the attribute type row 4 and the comments row 6; the value
                // row 5 has none.
                objGridPropertyAttribute.Children.Add(boxviewShading, 0, 2, intRow, intRow + 1);

                // attribute
                lblAttribute = UserInterface.CreateLabelEx("Attribute Type :");
                // Attribute type is display-only: both its label and its entry are disabled.
                lblAttribute.IsEnabled = false;
                objGridPropertyAttribute.Children.Add(lblAttribute, 0, intRow);
                entAttribute = UserInterface.CreateEntryText(dblWidthEntryLongH, false);
                entAttribute.IsEnabled = false;
                objGridPropertyAttribute.Children.Add(entAttribute, 1, intRow);

                //=====

                intRow++;
                // As with Replacement, Condition, Priority and Quantity on the maintenance grid,
                // this label starts with an asterisk and uses objColorQuestionPrimary.
                lblValue = UserInterface.CreateLabelEx("*Description :");
                lblValue.TextColor = UserInterface.objColorQuestionPrimary;
                lblValue.VerticalOptions = LayoutOptions.StartAndExpand;
                objGridPropertyAttribute.Children.Add(lblValue, 0, intRow);

                lblValueNote = UserInterface.CreateLabelEx("(n1 to n2)");
                lblValueNote.IsVisible = false;
                lblValueNote.TextColor = UserInterface.objColorFail;
                lblValueNote.VerticalOptions = LayoutOptions.StartAndExpand;
                // The "(n1 to n2)" note starts hidden and is offset 70 right and 10 down inside
                // column 0, so it overlaps the label cell when shown.
                lblValueNote.TranslationX = 70;
                lblValueNote.TranslationY = 10;
                objGridPropertyAttribute.Children.Add(lblValueNote, 0, intRow);

                // The label, the note and this REC button all share column 0 of row 5. The button
                // is 60 wide and pushed to the end of the cell, beside the label text.
                btnValueVR = UserInterface.CreateButtonVoiceRecorderRounded("btnValueVR", true);
                btnValueVR.Text = "REC";
                btnValueVR.WidthRequest = 60;
                btnValueVR.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnValueVR.VerticalOptions = LayoutOptions.StartAndExpand;
                // All three REC buttons (value, comments, quantity) share
                // btnVoiceRecorder_OnButtonClicked, and each is created with its own name string.
                btnValueVR.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridPropertyAttribute.Children.Add(btnValueVR, 0, intRow);

                // Column 1 of the value row holds seven alternative inputs in one cell: an entry,
                // an editor, a switch, the action-list button, a date picker, a Today button and a
                // Preset button. Only the action-list button is left visible here; the other six
                // start hidden.
                entValue = UserInterface.CreateEntryText(dblWidthEntryLongH, false);
                entValue.IsVisible = false;
                // Each value input has its own handler. The entry raises entValue_TextChanged, the
                // editor edValue_TextChanged, the switch swValue_Toggled, the picker
                // dpValue_DateSelected and the action list btnValue_OnButtonClicked.
                entValue.TextChanged += entValue_TextChanged;
                objGridPropertyAttribute.Children.Add(entValue, 1, intRow);

                edValue = UserInterface.CreateEditor(150, dblWidthEntryLongH);
                edValue.IsVisible = false;
                edValue.TextChanged += edValue_TextChanged;
                objGridPropertyAttribute.Children.Add(edValue, 1, intRow);

                swValue = UserInterface.CreateSwitch(false);
                swValue.IsVisible = false;
                swValue.Toggled += swValue_Toggled;
                objGridPropertyAttribute.Children.Add(swValue, 1, intRow);

                // Starts as "(NOT RECORDED)"; on this control type Capitals is given the string
                // "false".
                btnValue = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, dblWidthEntryLongH);
                btnValue.Capitals = "false";
                btnValue.Clicked += btnValue_OnButtonClicked;
                objGridPropertyAttribute.Children.Add(btnValue, 1, intRow);

                dpValue = UserInterface.CreateDatePicker(dblWidthEntryShort);
                dpValue.IsVisible = false;
                dpValue.DateSelected += dpValue_DateSelected;
                objGridPropertyAttribute.Children.Add(dpValue, 1, intRow);

                btnToday = UserInterface.CreateButtonInline("Today", true, 90);
                btnToday.IsVisible = false;
                btnToday.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnToday.HorizontalOptions = LayoutOptions.StartAndExpand;
                // TranslationX moves the Today button 205 to the right of its Start position
                // inside the shared value cell.
                btnToday.TranslationX = 205;
                btnToday.Clicked += btnToday_OnButtonClicked;
                objGridPropertyAttribute.Children.Add(btnToday, 1, intRow);

                btnValuePreset = UserInterface.CreateButtonInline("Preset", true, 90);
                btnValuePreset.IsVisible = false;
                btnValuePreset.BackgroundColor = UserInterface.objColorDralaVioDark;
                // Preset is aligned End, so it sits at the far right of the shared value cell.
                btnValuePreset.HorizontalOptions = LayoutOptions.End;
                btnValuePreset.Clicked += btnValuePreset_OnButtonClicked;
                objGridPropertyAttribute.Children.Add(btnValuePreset, 1, intRow);


                //=====

                intRow++;
                // Comments take row 6. Unlike the value inputs, the comments editor is never
                // hidden by this constructor.
                boxviewShading = UserInterface.CreateShading();
                objGridPropertyAttribute.Children.Add(boxviewShading, 0, 2, intRow, intRow + 1);

                // Comments
                lblComments = UserInterface.CreateLabelEx("Comments :");
                lblComments.VerticalOptions = LayoutOptions.StartAndExpand;
                objGridPropertyAttribute.Children.Add(lblComments, 0, intRow);

                btnCommentsVR = UserInterface.CreateButtonVoiceRecorderRounded("btnCommentsVR", true);
                btnCommentsVR.Text = "REC";
                btnCommentsVR.WidthRequest = 60;
                btnCommentsVR.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnCommentsVR.VerticalOptions = LayoutOptions.StartAndExpand;
                btnCommentsVR.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridPropertyAttribute.Children.Add(btnCommentsVR, 0, intRow);

                edComments = UserInterface.CreateEditor(150, dblWidthEntryLongH);
                objGridPropertyAttribute.Children.Add(edComments, 1, intRow);


                //=======================================================
                // Create the SIGNATURE GRID
                //=======================================================

                objGridSignature = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowDefinitions = { new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) },
                                        new RowDefinition { Height = new GridLength(2, GridUnitType.Absolute) },
                                        new RowDefinition { Height = new GridLength(0, GridUnitType.Absolute) },
                                        new RowDefinition { Height = GridLength.Auto },
                                        new RowDefinition { Height = new GridLength(0, GridUnitType.Absolute) },
                                        new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                                        new RowDefinition { Height = GridLength.Auto },
                                        new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                                        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                    },
                    ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(dblWidthLabel, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                    },
                    BackgroundColor = UserInterface.objColorGrid,
                    RowSpacing = 4,
                    ColumnSpacing = 5,
                    Padding = new Thickness(0, 0, 5, 0),

                };

                // Signature grid rows: 0 header (40), 1 bright shading (2), 2 zero height, 3
                // declaration text, 4 zero height, 5 alt shading (1), 6 signature, 7 alt shading
                // (1), 8 spare height. bChangeSignature is set true before the pad is created.
                bChangeSignature = true;

                intRow = 0;
                lblHeaderSignature = UserInterface.CreateLabelHeader("DECLARATION");
                objGridSignature.Children.Add(lblHeaderSignature, 0, 2, intRow, intRow + 1);

                // SEPARATOR
                intRow++;
                boxviewShading = UserInterface.CreateShading(UserInterface.objColorSeparatorBright);
                objGridSignature.Children.Add(boxviewShading, 0, 2, intRow, intRow + 1);

                // Steps over the zero-height row 2, so the declaration lands on row 3.
                intRow+= 2;
                lblSignatureDeclaration = UserInterface.CreateLabelEx("Not Applicable");
                // The declaration starts as "Not Applicable" in dark DralaVio text across both
                // columns.
                lblSignatureDeclaration.TextColor = UserInterface.objColorDralaVioDark;
                lblSignatureDeclaration.HorizontalOptions = LayoutOptions.StartAndExpand;
                objGridSignature.Children.Add(lblSignatureDeclaration, 0, 2, intRow, intRow + 1);

                // Steps over the zero-height row 4 to the 1-pixel shading on row 5.
                intRow += 2;
                boxviewShading = UserInterface.CreateShading(UserInterface.objColorSeparatorAlt);
                objGridSignature.Children.Add(boxviewShading, 0, 2, intRow, intRow + 1);
                intRow ++;
                // signature pad/image
                objSignatureShading = UserInterface.CreateShading(UserInterface.objColorSignatureBackground);
                // The signature shading covers only column 1 of row 6, behind the pad and the
                // image; the instruction label stays in column 0.
                objGridSignature.Children.Add(objSignatureShading, 1, 2, intRow, intRow + 1);
                lblSignature = UserInterface.CreateLabelEx("Please Sign Here (use tablet pen or finger) :");
                lblSignature.TextColor = UserInterface.objColorQuestionPrimary;
                lblSignature.FontAttributes = FontAttributes.Bold;
                lblSignature.VerticalOptions = LayoutOptions.StartAndExpand;
                objGridSignature.Children.Add(lblSignature, 0, intRow);

                // The pad, the stored-signature image and the CLEAR SIGNATURE button all share
                // column 1 of row 6 at height 300. The image and the clear button start hidden, so
                // only the pad shows at first.
                objSignaturePad = UserInterface.CreateSignaturePadView("", dblHeightH);
                objGridSignature.Children.Add(objSignaturePad, 1, intRow);

                imgSignature = new ImageEx
                {
                    IsVisible = false,
                    Aspect = Aspect.AspectFit,
                    BackgroundColor = UserInterface.objColorSignatureBackground,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start,
                    HeightRequest = dblHeightH,
                };
                // The stored image uses AspectFit on the same background colour as the signature
                // shading.
                objGridSignature.Children.Add(imgSignature, 1, intRow);

                // clear signature button
                btnClearSignature = UserInterface.CreateButtonClearSignature("CLEAR SIGNATURE");
                btnClearSignature.IsVisible = false;
                // Clicks go to btnClearSignature_OnButtonClicked.
                btnClearSignature.Clicked += btnClearSignature_OnButtonClicked;
                objGridSignature.Children.Add(btnClearSignature, 1, intRow);

                // SEPARATOR
                intRow++;
                boxviewShading = UserInterface.CreateShading(UserInterface.objColorSeparatorAlt);
                // A second 1-pixel alt shading on row 7 closes the signature block, and row 8
                // takes the spare height.
                objGridSignature.Children.Add(boxviewShading, 0, 2, intRow, intRow + 1);

                //========================================================================================
                // create maintenance grid

                objGridMaintenance = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowDefinitions = { new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                                        new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                                        new RowDefinition { Height = GridLength.Auto },
                                        new RowDefinition { Height = GridLength.Auto },
                                        new RowDefinition { Height = GridLength.Auto },
                                        new RowDefinition { Height = GridLength.Auto },
                                        new RowDefinition { Height = GridLength.Auto },
                                        new RowDefinition { Height = GridLength.Auto },
                                        new RowDefinition { Height = GridLength.Auto },
                                        new RowDefinition { Height = GridLength.Auto },
                                        new RowDefinition { Height = GridLength.Auto },
                                        new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                                        new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                                        new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                                        new RowDefinition { Height = GridLength.Auto },
                                        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                    },
                    ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(dblWidthLabel, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                                            new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) }
                    },
                    BackgroundColor = UserInterface.objColorGrid,
                    RowSpacing = 4,
                    ColumnSpacing = 5,
                    Padding = new Thickness(0, 0, 5, 0),

                };

                // Maintenance grid has six columns: labels, a star-width input column and four
                // dblWidthPhotoButton columns for calculator keys. Its sixteen rows are: 0
                // separator, 1 gap, 2 replacement, 3 action type, 4 condition, 5 priority, 6
                // quantity, 7 UOM, 8 total cost, 9 design life, 10 completion date, 11 gap, 12
                // separator, 13 gap, 14 work completed, 15 spare height.
                intRow = 0;
                // SEPARATOR
                boxviewSeparator = UserInterface.CreateSeparatorHorizontal();
                // The right edge 6 makes the separator span all six columns.
                objGridMaintenance.Children.Add(boxviewSeparator, 0, 6, intRow, intRow + 1);

                // Steps over the 1-pixel row 1, so replacement lands on row 2.
                intRow+=2;
                boxviewShading = UserInterface.CreateShading();
                objGridMaintenance.Children.Add(boxviewShading, 0, 6, intRow, intRow + 1);

                lblValueNew = UserInterface.CreateLabelEx("*Replacement :");
                lblValueNew.TextColor = UserInterface.objColorQuestionPrimary;
                objGridMaintenance.Children.Add(lblValueNew, 0, intRow);

                btnValueNew = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, dblWidthEntryLongH);
                btnValueNew.Capitals = "false";
                btnValueNew.Clicked += btnValueNew_OnButtonClicked;
                // The replacement button spans columns 1 to 5, over the calculator columns. The
                // calculator starts two rows lower at row 4, so the two do not overlap.
                objGridMaintenance.Children.Add(btnValueNew, 1, 6, intRow, intRow + 1);

                //======

                intRow++;
                lblAction = UserInterface.CreateLabelEx("Action Type :");
                lblAction.IsEnabled = false;
                objGridMaintenance.Children.Add(lblAction, 0, intRow);

                // As created here, action type, UOM, total cost, design life and completion date
                // are display-only: both label and input are disabled.
                entAction = UserInterface.CreateEntryText(dblWidthEntryShort, false);
                entAction.IsEnabled = false;
                objGridMaintenance.Children.Add(entAction, 1, intRow);

                //======

                intRow++;
                boxviewShading = UserInterface.CreateShading();
                objGridMaintenance.Children.Add(boxviewShading, 0, 6, intRow, intRow + 1);

                lblCondition = UserInterface.CreateLabelEx("*Condition :");
                lblCondition.TextColor = UserInterface.objColorQuestionPrimary;
                objGridMaintenance.Children.Add(lblCondition, 0, intRow);

                // Condition and Priority use short-width action-list buttons starting at "(NOT
                // RECORDED)".
                btnCondition = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, dblWidthEntryShort);
                btnCondition.Capitals = "false";
                btnCondition.Clicked += btnCondition_OnButtonClicked;
                objGridMaintenance.Children.Add(btnCondition, 1, intRow);

                //======

                intRow++;
                lblPriority = UserInterface.CreateLabelEx("*Priority :");
                lblPriority.TextColor = UserInterface.objColorQuestionPrimary;
                objGridMaintenance.Children.Add(lblPriority, 0, intRow);

                btnPriority = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, dblWidthEntryShort);
                btnPriority.Capitals = "false";
                btnPriority.Clicked += btnPriority_OnButtonClicked;
                objGridMaintenance.Children.Add(btnPriority, 1, intRow);

                //======

                intRow++;
                boxviewShading = UserInterface.CreateShading();
                objGridMaintenance.Children.Add(boxviewShading, 0, 6, intRow, intRow + 1);

                lblQuantity = UserInterface.CreateLabelEx("*Quantity :");
                lblQuantity.TextColor = UserInterface.objColorQuestionPrimary;
                objGridMaintenance.Children.Add(lblQuantity, 0, intRow);

                // Only this REC button has IsEnabled set, following UserInterface.HasMicrophone();
                // IsEnabled is not set for the value and comments REC buttons.
                btnQuantityVR = UserInterface.CreateButtonVoiceRecorderRounded("btnQuantityVR", true);
                btnQuantityVR.Text = "REC";
                btnQuantityVR.IsEnabled = UserInterface.HasMicrophone();
                btnQuantityVR.WidthRequest = 60;
                btnQuantityVR.HorizontalOptions = LayoutOptions.EndAndExpand;
                btnQuantityVR.Clicked += btnVoiceRecorder_OnButtonClicked;
                objGridMaintenance.Children.Add(btnQuantityVR, 0, intRow);

                // The quantity entry is 154 wide. The calculator icon below is translated 154 to
                // the right, so it starts where the entry ends.
                entQuantity = UserInterface.CreateEntryNumeric(154);
                entQuantity.TextChanged += entQuantity_TextChanged;
                objGridMaintenance.Children.Add(entQuantity, 1, intRow);

                imgQuantityCalc = new ImageEx
                {
                    Aspect = Aspect.AspectFit,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };
                // The icon comes from the Calculator image file and is 46 high, the same height as
                // the calculator keys.
                imgQuantityCalc.Source = ImageSource.FromFile("Calculator");
                imgQuantityCalc.HeightRequest = 46;
                imgQuantityCalc.TranslationX = 154;
                objGridMaintenance.Children.Add(imgQuantityCalc, 1, intRow);
                // objTap is a scratch field. Each time it gets a new TapGestureRecognizer, so each
                // image keeps its own recognizer; this one calls imgQuantityCalc_OnButtonClicked.
                objTap = new TapGestureRecognizer();
                objTap.Tapped += imgQuantityCalc_OnButtonClicked;
                imgQuantityCalc.GestureRecognizers.Add(objTap);

                //======

                intRow++;
                lblUOM = UserInterface.CreateLabelEx("UOM :");
                lblUOM.IsEnabled = false;
                objGridMaintenance.Children.Add(lblUOM, 0, intRow);

                entUOM = UserInterface.CreateEntryText(dblWidthEntryShort, false);
                entUOM.IsEnabled = false;
                objGridMaintenance.Children.Add(entUOM, 1, intRow);

                //======

                intRow++;
                boxviewShading = UserInterface.CreateShading();
                objGridMaintenance.Children.Add(boxviewShading, 0, 6, intRow, intRow + 1);

                lblCost = UserInterface.CreateLabelEx("Total Cost :");
                lblCost.IsEnabled = false;
                objGridMaintenance.Children.Add(lblCost, 0, intRow);

                entCost = UserInterface.CreateEntryNumeric(154);
                // Total cost and design life are numeric entries of the same 154 width as
                // quantity, and both are disabled.
                entCost.IsEnabled = false;
                objGridMaintenance.Children.Add(entCost, 1, intRow);

                //======

                intRow++;
                lblLife = UserInterface.CreateLabelEx("Design Life :");
                lblLife.IsEnabled = false;
                objGridMaintenance.Children.Add(lblLife, 0, intRow);

                entLife = UserInterface.CreateEntryNumeric(154);
                entLife.IsEnabled = false;
                objGridMaintenance.Children.Add(entLife, 1, intRow);

                //======

                intRow++;
                boxviewShading = UserInterface.CreateShading();
                objGridMaintenance.Children.Add(boxviewShading, 0, 6, intRow, intRow + 1);

                lblActionDate = UserInterface.CreateLabelEx("Completion Date :");
                lblActionDate.IsEnabled = false;
                objGridMaintenance.Children.Add(lblActionDate, 0, intRow);

                dpActionDate = UserInterface.CreateDatePicker(dblWidthEntryShort);
                // This completion date picker is disabled, unlike dpValue on the attribute grid.
                dpActionDate.IsEnabled = false;
                objGridMaintenance.Children.Add(dpActionDate, 1, intRow);

                // Steps over the 5-pixel gap row 11 to the separator on row 12; the next step
                // skips gap row 13 to reach row 14.
                intRow+= 2;
                boxviewSeparator = UserInterface.CreateSeparatorHorizontal();
                objGridMaintenance.Children.Add(boxviewSeparator, 0, 6, intRow, intRow + 1);

                //======

                intRow += 2;
                lblCompleted = UserInterface.CreateLabelEx("Work Completed :");
                objGridMaintenance.Children.Add(lblCompleted, 0, intRow);

                swCompleted = UserInterface.CreateSwitch(false);
                // Work Completed is a switch whose toggles go to swCompleted_Toggled.
                swCompleted.Toggled += swCompleted_Toggled;
                objGridMaintenance.Children.Add(swCompleted, 1, intRow);

                // intRow is reset to 4 to overlay the calculator. Its shading spans columns 2 to 5
                // and rows 4 to 8, beside the condition to total cost rows. Clear fills row 4
                // across the four columns; rows 5 to 8 hold 7 8 9 divide, 4 5 6 multiply, 1 2 3
                // minus, and 0, point, equals and plus.
                intRow = 4;
                objShadingCalc = UserInterface.CreateShading(UserInterface.objColorBgHeader);
                objGridMaintenance.Children.Add(objShadingCalc, 2, 6, intRow, intRow + 5);

                btnCalcClear = UserInterface.CreateButtonCalculator("Clear", true, 215, 46);
                // Every calculator key, Clear included, shares btnCalc_OnButtonClicked, so any
                // distinction between keys comes from the sender passed to it.
                btnCalcClear.Clicked += btnCalc_OnButtonClicked;
                // Clear is created 215 wide and 46 high and spans columns 2 to 5 of row 4.
                objGridMaintenance.Children.Add(btnCalcClear, 2, 6, intRow, intRow + 1);

                btnCalc7 = UserInterface.CreateButtonCalculator("7", false, dblWidthPhotoButton, 46);
                btnCalc7.Clicked += btnCalc_OnButtonClicked;
                objGridMaintenance.Children.Add(btnCalc7, 2, intRow + 1);

                btnCalc8 = UserInterface.CreateButtonCalculator("8", false, dblWidthPhotoButton, 46);
                btnCalc8.Clicked += btnCalc_OnButtonClicked;
                objGridMaintenance.Children.Add(btnCalc8, 3, intRow + 1);

                btnCalc9 = UserInterface.CreateButtonCalculator("9", false, dblWidthPhotoButton, 46);
                btnCalc9.Clicked += btnCalc_OnButtonClicked;
                objGridMaintenance.Children.Add(btnCalc9, 4, intRow + 1);

                btnCalcDivide = UserInterface.CreateButtonCalculator("÷", true, dblWidthPhotoButton, 46);
                btnCalcDivide.FontAttributes = FontAttributes.Bold;
                btnCalcDivide.Clicked += btnCalc_OnButtonClicked;
                objGridMaintenance.Children.Add(btnCalcDivide, 5, intRow + 1);

                //======

                btnCalc4 = UserInterface.CreateButtonCalculator("4", false, dblWidthPhotoButton, 46);
                btnCalc4.Clicked += btnCalc_OnButtonClicked;
                objGridMaintenance.Children.Add(btnCalc4, 2, intRow + 2);

                btnCalc5 = UserInterface.CreateButtonCalculator("5", false, dblWidthPhotoButton, 46);
                btnCalc5.Clicked += btnCalc_OnButtonClicked;
                objGridMaintenance.Children.Add(btnCalc5, 3, intRow + 2);

                btnCalc6 = UserInterface.CreateButtonCalculator("6", false, dblWidthPhotoButton, 46);
                btnCalc6.Clicked += btnCalc_OnButtonClicked;
                objGridMaintenance.Children.Add(btnCalc6, 4, intRow + 2);

                btnCalcMultiply = UserInterface.CreateButtonCalculator("ᵡ", true, dblWidthPhotoButton, 46);
                btnCalcMultiply.FontAttributes = FontAttributes.Bold;
                btnCalcMultiply.Clicked += btnCalc_OnButtonClicked;
                objGridMaintenance.Children.Add(btnCalcMultiply, 5, intRow + 2);

                //======

                btnCalc1 = UserInterface.CreateButtonCalculator("1", false, dblWidthPhotoButton, 46);
                btnCalc1.Clicked += btnCalc_OnButtonClicked;
                objGridMaintenance.Children.Add(btnCalc1, 2, intRow + 3);

                btnCalc2 = UserInterface.CreateButtonCalculator("2", false, dblWidthPhotoButton, 46);
                btnCalc2.Clicked += btnCalc_OnButtonClicked;
                objGridMaintenance.Children.Add(btnCalc2, 3, intRow + 3);

                btnCalc3 = UserInterface.CreateButtonCalculator("3", false, dblWidthPhotoButton, 46);
                btnCalc3.Clicked += btnCalc_OnButtonClicked;
                objGridMaintenance.Children.Add(btnCalc3, 4, intRow + 3);

                btnCalcMinus = UserInterface.CreateButtonCalculator("-", true, dblWidthPhotoButton, 46);
                btnCalcMinus.FontAttributes = FontAttributes.Bold;
                btnCalcMinus.Clicked += btnCalc_OnButtonClicked;
                objGridMaintenance.Children.Add(btnCalcMinus, 5, intRow + 3);

                //======

                btnCalc0 = UserInterface.CreateButtonCalculator("0", false, dblWidthPhotoButton, 46);
                btnCalc0.Clicked += btnCalc_OnButtonClicked;
                objGridMaintenance.Children.Add(btnCalc0, 2, intRow + 4);

                btnCalcDecimalPoint = UserInterface.CreateButtonCalculator(".", false, dblWidthPhotoButton, 46);
                btnCalcDecimalPoint.FontAttributes = FontAttributes.Bold;
                btnCalcDecimalPoint.Clicked += btnCalc_OnButtonClicked;
                objGridMaintenance.Children.Add(btnCalcDecimalPoint, 3, intRow + 4);

                btnCalcEquals = UserInterface.CreateButtonCalculator("=", true, dblWidthPhotoButton, 46);
                btnCalcEquals.FontAttributes = FontAttributes.Bold;
                btnCalcEquals.Clicked += btnCalc_OnButtonClicked;
                objGridMaintenance.Children.Add(btnCalcEquals, 4, intRow + 4);

                btnCalcPlus = UserInterface.CreateButtonCalculator("+", true, dblWidthPhotoButton, 46);
                btnCalcPlus.FontAttributes = FontAttributes.Bold;
                btnCalcPlus.Clicked += btnCalc_OnButtonClicked;
                objGridMaintenance.Children.Add(btnCalcPlus, 5, intRow + 4);

                //=======================================================

                lstAttachment = new List<EntityMPS_DT_Attachment>();

                //========================================================================================
                // create photo page grid
                //========================================================================================

                objGridPhoto = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowDefinitions = { new RowDefinition { Height = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
                                        new RowDefinition { Height = new GridLength(2, GridUnitType.Absolute) },
                                        new RowDefinition { Height = GridLength.Auto },
                                        new RowDefinition { Height = GridLength.Auto },
                                        new RowDefinition { Height = GridLength.Auto }
                    },
                    ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(dblWidthLabel, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(dblWidthEntryLongH, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                    },
                    BackgroundColor = UserInterface.objColorGrid,
                    RowSpacing = 6,
                    ColumnSpacing = 5,
                    Padding = new Thickness(0, 0, 5, 0),

                };

                // Photo grid rows: 0 header and source buttons (height dblWidthPhotoButton), 1
                // separator (2), 2 filename, 3 description, 4 the photo frame. The columns are
                // labels, dblWidthEntryLongH and a star column. lstAttachment, created just above,
                // starts as an empty list each time the page is built.
                intRow = 0;
                lblHeaderPhoto = UserInterface.CreateLabelHeader("Photographic Record (1)");
                objGridPhoto.Children.Add(lblHeaderPhoto, 0, 2, intRow, intRow + 1);

                // Three source buttons share column 1 of row 0, all aligned End and pulled left by
                // translation. Camera (120 wide) sits at the edge and Gallery (120) is moved 125
                // left, which is 120 plus a 5 gap. The file button (150) is moved 250 left, which
                // is 125 plus 120 plus 5.
                btnSelectFile = UserInterface.CreateButtonCamera("DWG/DXF/PDF", 150);
                btnSelectFile.TextColor = UserInterface.objColorFgButton;
                btnSelectFile.BackgroundColor = UserInterface.objColorBgStatus;
                btnSelectFile.VerticalOptions = LayoutOptions.Start;
                btnSelectFile.HorizontalOptions = LayoutOptions.End;
                btnSelectFile.TranslationX = -250;
                // The file picker button is visible only when UserInterface.DeviceType_Android is
                // true.
                btnSelectFile.IsVisible = UserInterface.DeviceType_Android; // only on Android
                btnSelectFile.Clicked += btnSelectFile_OnButtonClicked;
                objGridPhoto.Children.Add(btnSelectFile, 1, intRow);

                btnSelectPhoto = UserInterface.CreateButtonCamera("Gallery", 120);
                btnSelectPhoto.BackgroundColor = UserInterface.objColorDralaVioLight;
                btnSelectPhoto.VerticalOptions = LayoutOptions.Start;
                btnSelectPhoto.HorizontalOptions = LayoutOptions.End;
                btnSelectPhoto.TranslationX = -125;
                btnSelectPhoto.WidthRequest = 120;
                btnSelectPhoto.Clicked += btnSelectPhoto_OnButtonClicked;
                objGridPhoto.Children.Add(btnSelectPhoto, 1, intRow);
                
                btnCamera = UserInterface.CreateButtonCamera("Camera", 120);                
                btnCamera.Clicked += btnTakePhoto_OnButtonClicked;
                btnCamera.VerticalOptions = LayoutOptions.Start;
                btnCamera.HorizontalOptions = LayoutOptions.End;
                btnCamera.WidthRequest = 120;
                objGridPhoto.Children.Add(btnCamera, 1, intRow);

                intRow++;
                boxviewSeparator = UserInterface.CreateShading(UserInterface.objColorSeparatorBright);
                // A bright shading, not a separator box, fills the 2-pixel row 1 under the header.
                objGridPhoto.Children.Add(boxviewSeparator, 0, 2, intRow, intRow + 1);

                // filename
                intRow++;
                lblFileName = UserInterface.CreateLabelEx("Filename :");
                lblFileName.VerticalOptions = LayoutOptions.Start;
                objGridPhoto.Children.Add(lblFileName, 0, intRow);
                // The filename editor is created with 80 and dblWidthEntryLongH and starts at the
                // top of row 2.
                edFileName = UserInterface.CreateEditorFilename(80, dblWidthEntryLongH);
                objGridPhoto.Children.Add(edFileName, 1, intRow);

                //======

                intRow++;
                boxviewShading = UserInterface.CreateShading();
                objGridPhoto.Children.Add(boxviewShading, 0, 2, intRow, intRow + 1);

                lblDescription = UserInterface.CreateLabelEx("Description :");
                objGridPhoto.Children.Add(lblDescription, 0, intRow);

                // The description entry is 325 wide and shares column 1 with the three buttons
                // aligned End.
                entDescription = UserInterface.CreateEntryText(325, false);


                objGridPhoto.Children.Add(entDescription, 1, intRow);

                // The description buttons repeat the pattern with 70-wide buttons: Delete at the
                // end, Save 75 left and Select 150 left, each 5 apart.
                btnDescriptionPreset = UserInterface.CreateButtonInline("Select", true, 70);
                btnDescriptionPreset.BackgroundColor = UserInterface.objColorDralaVioLight;
                btnDescriptionPreset.Capitals = "false";
                btnDescriptionPreset.HorizontalOptions = LayoutOptions.End;
                btnDescriptionPreset.TranslationX = -150;
                btnDescriptionPreset.Clicked += btnDescriptionPreset_OnButtonClicked;
                objGridPhoto.Children.Add(btnDescriptionPreset, 1, intRow);

                btnDescriptionSave = UserInterface.CreateButtonInline("Save", true, 70);
                btnDescriptionSave.Capitals = "false";
                btnDescriptionSave.HorizontalOptions = LayoutOptions.End;
                btnDescriptionSave.TranslationX = -75;
                btnDescriptionSave.Clicked += btnDescriptionSave_OnButtonClicked;
                objGridPhoto.Children.Add(btnDescriptionSave, 1, intRow);

                btnDescriptionDelete = UserInterface.CreateButtonInline("Delete", true, 70);
                btnDescriptionDelete.Capitals = "false";
                btnDescriptionDelete.HorizontalOptions = LayoutOptions.End;
                btnDescriptionDelete.Clicked += btnDescriptionDelete_OnButtonClicked;
                objGridPhoto.Children.Add(btnDescriptionDelete, 1, intRow);

                //=======

                intRow++;
                imgPhoto = new ImageEx();
                imgPhoto.Aspect = Aspect.AspectFit;
                imgPhoto.BackgroundColor = UserInterface.objColorImageBackground;
                imgPhoto.VerticalOptions = LayoutOptions.StartAndExpand;
                imgPhoto.HorizontalOptions = LayoutOptions.StartAndExpand;
                // The photo is requested 690 wide, and its height is that width multiplied by
                // dblOpacitySelected.
                imgPhoto.WidthRequest = 690;
                imgPhoto.HeightRequest = (imgPhoto.WidthRequest)*dblOpacitySelected;

                objTap = new TapGestureRecognizer();
                // Tapping the photo goes to OnPhoto_Tapped.
                objTap.Tapped += OnPhoto_Tapped;
                imgPhoto.GestureRecognizers.Add(objTap);

                // The image is passed by ref to CreatePictureFrame. The returned frame, not the
                // image, is placed across columns 0 and 1 of row 4, leaving column 2 as spare
                // width.
                fraPhoto = UserInterface.CreatePictureFrame(ref imgPhoto);
                fraPhoto.VerticalOptions = LayoutOptions.Start;
                fraPhoto.HorizontalOptions = LayoutOptions.Start;

                objGridPhoto.Children.Add(fraPhoto, 0, 2, intRow, intRow + 1);


                //========================================================================================
                // create house layout grid
                //========================================================================================

                objGridHouse = new Grid
                {
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    RowDefinitions = {  new RowDefinition { Height = GridLength.Auto }
                    },
                    ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(245, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(245, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(dblWidthFilter, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                    },
                    BackgroundColor = UserInterface.objColorBgRowAlt,
                    RowSpacing = 5,
                    ColumnSpacing = 0,
                    Padding = new Thickness(0, 0, 5, 0),
                };


                // House grid is a single auto-height row over columns of 245, 245, dblWidthFilter
                // and a star column. Both framed pictures go into that one cell across all four
                // columns, so they overlap, and the interior frame starts hidden.
                intRow = 0;
                // The Filter value on each picture travels with the image:
                // strShowExternalAttributes here, strShowInternalAttributes on the interior. Both
                // pictures share imgHouse_Clicked as their tap handler.
                imgHouseExternal = new ImageEx
                {
                    Filter = strShowExternalAttributes, // external visible filter
                    Source = ImageSource.FromFile("HouseExternal"),
                    Aspect = Aspect.AspectFit,
                    BackgroundColor = UserInterface.objColorGrid,
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                };

                objTap = new TapGestureRecognizer();
                objTap.Tapped += imgHouse_Clicked;
                imgHouseExternal.GestureRecognizers.Add(objTap);

                fraHouseExternal = UserInterface.CreatePictureFrame(ref imgHouseExternal);
                fraHouseExternal.BackgroundColor = UserInterface.objColorBgHeader;
                fraHouseExternal.Padding = new Thickness(5, 5, 5, 5);
                fraHouseExternal.VerticalOptions = LayoutOptions.FillAndExpand;
                fraHouseExternal.HorizontalOptions = LayoutOptions.FillAndExpand;

                // Both frames get padding of 5 on the header colour and fill the shared cell.
                objGridHouse.Children.Add(fraHouseExternal, 0, 4, intRow, intRow + 1);

                intRow = 0;
                imgHouseInternal = new ImageEx
                {
                    Filter = strShowInternalAttributes, // internal visible filter
                    Source = ImageSource.FromFile("HouseInternal"),
                    Aspect = Aspect.AspectFit,
                    BackgroundColor = UserInterface.objColorGrid,
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                };

                objTap = new TapGestureRecognizer();
                objTap.Tapped += imgHouse_Clicked;
                imgHouseInternal.GestureRecognizers.Add(objTap);

                fraHouseInternal = UserInterface.CreatePictureFrame(ref imgHouseInternal);
                fraHouseInternal.BackgroundColor = UserInterface.objColorBgHeader;
                fraHouseInternal.Padding = new Thickness(5, 5, 5, 5);
                fraHouseInternal.VerticalOptions = LayoutOptions.FillAndExpand;
                fraHouseInternal.HorizontalOptions = LayoutOptions.FillAndExpand;
                // Hidden at start; the exterior frame is the one shown, matching bShowExternal
                // being set true below.
                fraHouseInternal.IsVisible = false;

                objGridHouse.Children.Add(fraHouseInternal, 0, 4, intRow, intRow + 1);

                // Show overlays
                this.bShowExternal = true;

                // The Show Overlays label and its switch start hidden and sit 15 down over the top
                // of the picture. The label is in column 0, and the switch is in column 1 pulled
                // 90 left, with toggles going to swShowHouseOverlays_Toggled.
                lblShowHouseOverlays = UserInterface.CreateLabelEx("Show Overlays :");
                lblShowHouseOverlays.TextColor = UserInterface.objColorFail;
                lblShowHouseOverlays.HorizontalOptions = LayoutOptions.StartAndExpand;
                lblShowHouseOverlays.VerticalOptions = LayoutOptions.StartAndExpand;
                lblShowHouseOverlays.TranslationX = 15;
                lblShowHouseOverlays.TranslationY = 15;
                lblShowHouseOverlays.IsVisible = false;
                objGridHouse.Children.Add(lblShowHouseOverlays, 0, intRow);

                swShowHouseOverlays = UserInterface.CreateSwitch(false);
                swShowHouseOverlays.TranslationX = -90;
                swShowHouseOverlays.TranslationY = 15;
                swShowHouseOverlays.IsVisible = false;
                swShowHouseOverlays.Toggled += swShowHouseOverlays_Toggled;
                objGridHouse.Children.Add(swShowHouseOverlays, 1, intRow);


                // Runs with false and then true, after both frames and the overlay switch exist.
                LoadHouseOverlays(false);
                LoadHouseOverlays(true);


                intRow = 0;

                // Filter buttons float over the picture in three columns, pushed down by
                // TranslationY in steps of 55 (387, 442, 497). Column 0 holds General and NROSH,
                // both hidden; column 1 holds all attributes, property attributes and maintenance;
                // column 2 holds recorded, not recorded and non-core. All eight call
                // btnFilter_Clicked.
                btnGeneralInfo = UserInterface.CreateButtonNav(strShowGroup_General, true, dblWidthFilter);
                btnGeneralInfo.VerticalOptions = LayoutOptions.StartAndExpand;
                btnGeneralInfo.TranslationY = 387;
                btnGeneralInfo.IsVisible = false;
                btnGeneralInfo.Clicked += btnFilter_Clicked;
                objGridHouse.Children.Add(btnGeneralInfo, 0, intRow);

                btnNROSH = UserInterface.CreateButtonNav("NROSH", true, dblWidthFilter);
                btnNROSH.VerticalOptions = LayoutOptions.StartAndExpand;
                btnNROSH.TranslationY = 442;
                btnNROSH.IsVisible = false;
                btnNROSH.Clicked += btnFilter_Clicked;
                objGridHouse.Children.Add(btnNROSH, 0, intRow);

                btnAllAttributes = UserInterface.CreateButtonNav(strShowAllAttributes, false, dblWidthFilter);
                // Only the all-attributes button has its background colour set here, to the status
                // colour.
                btnAllAttributes.BackgroundColor = UserInterface.objColorBgStatus;
                btnAllAttributes.VerticalOptions = LayoutOptions.StartAndExpand;
                btnAllAttributes.TranslationY = 387;
                btnAllAttributes.Clicked += btnFilter_Clicked;
                objGridHouse.Children.Add(btnAllAttributes, 1, intRow);

                btnPropertyAttributes = UserInterface.CreateButtonNav(strShowPropertyAttributes, false, dblWidthFilter);
                btnPropertyAttributes.VerticalOptions = LayoutOptions.StartAndExpand;
                btnPropertyAttributes.TranslationY = 442;
                btnPropertyAttributes.Clicked += btnFilter_Clicked;
                objGridHouse.Children.Add(btnPropertyAttributes, 1, intRow);

                btnMaintenance = UserInterface.CreateButtonNav(strShowMaintenance, false, dblWidthFilter);
                btnMaintenance.VerticalOptions = LayoutOptions.StartAndExpand;
                btnMaintenance.TranslationY = 497;
                btnMaintenance.Clicked += btnFilter_Clicked;
                objGridHouse.Children.Add(btnMaintenance, 1, intRow);

                btnRecorded = UserInterface.CreateButtonNav(strShowRecorded, false, dblWidthFilter);
                btnRecorded.VerticalOptions = LayoutOptions.StartAndExpand;
                btnRecorded.TranslationY = 387;
                btnRecorded.Clicked += btnFilter_Clicked;
                objGridHouse.Children.Add(btnRecorded, 2, intRow);

                btnNotRecorded = UserInterface.CreateButtonNav(strShowNotRecorded, false, dblWidthFilter);
                btnNotRecorded.VerticalOptions = LayoutOptions.StartAndExpand;
                btnNotRecorded.TranslationY = 442;
                btnNotRecorded.Clicked += btnFilter_Clicked;
                objGridHouse.Children.Add(btnNotRecorded, 2, intRow);

                btnNonCore = UserInterface.CreateButtonNav(strShowNonCore, false, dblWidthFilter);
                btnNonCore.VerticalOptions = LayoutOptions.StartAndExpand;
                btnNonCore.TranslationY = 497;
                btnNonCore.Clicked += btnFilter_Clicked;
                objGridHouse.Children.Add(btnNonCore, 2, intRow);

                //=======================================================
                // create the FOOTER grid
                //=======================================================

                objGridFooter = new Grid
                {
                    VerticalOptions = LayoutOptions.Start,
                    RowDefinitions = {  new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                                        new RowDefinition { Height = new GridLength(Device.OnPlatform(UserInterface.intHeightNavGrid, UserInterface.intHeightNavGrid, 54), GridUnitType.Absolute) }
                    },
                    ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(110, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(110, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(110, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(110, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(110, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) }
                    },
                    BackgroundColor = UserInterface.objColorBgHeader,
                    RowSpacing = Device.OnPlatform(2, 2, 2),
                    ColumnSpacing = Device.OnPlatform(2, 3, 3),
                    Padding = new Thickness(0, 0, 5, 0),
                };

                // Footer rows are a 1-pixel separator across all seven columns, then the actions.
                // Five 110-wide action columns are followed by a star column for the activity
                // indicator and an auto column for the validation status.
                intRow = 0;
                boxviewSeparator = UserInterface.CreateSeparatorHorizontalNavigationButtons();
                objGridFooter.Children.Add(boxviewSeparator, 0, 7, intRow, intRow + 1);
                intRow++;

                btnSave = UserInterface.CreateButtonNav("Save", false, 110);
                btnSave.Clicked += btnSave_OnButtonClicked;
                // Save, Delete and Validate take columns 0 to 2. Insert, in column 3, uses the
                // energy-link text colour, as does Import.
                objGridFooter.Children.Add(btnSave, 0, intRow);

                btnDelete = UserInterface.CreateButtonNav("Delete", false, 110);
                btnDelete.Clicked += btnDelete_OnButtonClicked;
                objGridFooter.Children.Add(btnDelete, 1, intRow);

                btnValidateSurvey = UserInterface.CreateButtonNav("Validate", false, 110);
                btnValidateSurvey.Clicked += btnValidateSurvey_OnButtonClicked;
                objGridFooter.Children.Add(btnValidateSurvey, 2, intRow);

                btnInsert = UserInterface.CreateButtonNav("Insert", false, 110);
                btnInsert.TextColor = UserInterface.objColorEnergyLink;
                btnInsert.Clicked += btnInsert_OnButtonClicked;
                objGridFooter.Children.Add(btnInsert, 3, intRow);

                // Import is always created and wired, but added to the footer only when the module
                // has unassigned survey values; otherwise column 4 stays empty.
                btnImport = UserInterface.CreateButtonNav("Import", false, 110);
                btnImport.TextColor = UserInterface.objColorEnergyLink;
                btnImport.Clicked += btnImport_OnButtonClicked;
                if (objModule.HasUnassignedSurveyValules() == true)
                {
                    objGridFooter.Children.Add(btnImport, 4, intRow);
                }

                // activity indicator
                objIndicator = UserInterface.CreateActivityIndicator();
                // The activity indicator sits in the star column 5, so it absorbs any spare footer
                // width.
                objGridFooter.Children.Add(objIndicator, 5, intRow);

                // status 
                if (objModule.Property.DataValidated_EEMPreDesign == DataValidated.Valid)
                {
                    // The status text follows the property's EEM pre-design validation state.
                    // Valid shows success in the pass colour, Invalid shows failure in the fail
                    // colour, and any other value shows NOT Actioned in the neutral colour.
                    lblStatus = UserInterface.CreateLabel("Data Validation: Successful");
                    lblStatus.TextColor = UserInterface.objColorPass;
                }
                else if (objModule.Property.DataValidated_EEMPreDesign == DataValidated.Invalid)
                {
                    lblStatus = UserInterface.CreateLabel("Data Validation: Unsuccessful");
                    lblStatus.TextColor = UserInterface.objColorFail;
                }
                else
                {
                    lblStatus = UserInterface.CreateLabel("Data Validation: NOT Actioned");
                    lblStatus.TextColor = UserInterface.objColorNeutral;
                }
                // Right-aligned text in the auto-width last column keeps the status against the
                // footer's right edge.
                lblStatus.HorizontalTextAlignment = TextAlignment.End;
                objGridFooter.Children.Add(lblStatus, 6, intRow);



                //=======================================================
                // page 5 create help/hide grid
                //=======================================================

                objGridHelpHide = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    RowDefinitions = { new RowDefinition { Height = new GridLength(1, GridUnitType.Star) } },
                    ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(26, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Absolute) },
                                        },
                    BackgroundColor = UserInterface.objColorBgHeader,
                    RowSpacing = 0,
                    ColumnSpacing = 0,
                    Padding = new Thickness(0, 0, 0, 0),
                };

                // The help hide strip is a 26-wide Contents button, 160 high with padding 12, and
                // a 1-pixel vertical divider. colCount steps across columns the way intRow steps
                // down rows.
                intRow = 0;
                int colCount = 0;

                btnHelpTOC = UserInterface.CreateButtonNav("Contents", true, 26);
                btnHelpTOC.FontAttributes = FontAttributes.Bold;
                btnHelpTOC.BackgroundColor = UserInterface.objColorDralaVioLight;
                btnHelpTOC.HeightRequest = 160;
                btnHelpTOC.Padding = 12;
                // The Contents button's clicks go to btnHelpTOC_OnButtonClicked.
                btnHelpTOC.Clicked += btnHelpTOC_OnButtonClicked;
                objGridHelpHide.Children.Add(btnHelpTOC, colCount, intRow);

                colCount++;
                boxviewSeparator = UserInterface.CreateSeparatorVerticalNavigationButtons();
                objGridHelpHide.Children.Add(boxviewSeparator, colCount, colCount + 1, intRow, intRow + 1);

                //=======================================================
                // create the page 4 [left] HELP TOC grid - - hidden
                //=======================================================

                objGridHelpTOC = new Grid
                {
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    HorizontalOptions = LayoutOptions.Start,
                    RowDefinitions = {  new RowDefinition { Height = new GridLength(Device.OnPlatform(UserInterface.intHeightNavGrid, UserInterface.intHeightNavGrid, 54), GridUnitType.Absolute) },
                                        new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                                        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                    },
                    ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(250, GridUnitType.Absolute) },
                                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Absolute) }
                    },
                    BackgroundColor = UserInterface.objColorDralaVioDark,
                    RowSpacing = 0,
                    ColumnSpacing = 0,
                    Padding = new Thickness(0, 0, 0, 0),
                };


                // The help table of contents is 250 wide: a header row, a 1-pixel separator and
                // the star-height list, with a 1-pixel vertical divider in column 1.
                templateTOC= new DataTemplate(typeof(HelpTOCCell));

                // Another ObservableCollection. It is bound to lvHelpTOC below and filled by
                // lvHelpTOC_Fill near the end of the constructor.
                lstHelpTOC = new ObservableCollection<HelpTOCCellData>();

                intRow = 0;
                lblHelpTOC = UserInterface.CreateLabelHeader("  Table of Contents");
                // The header uses the medium named label size, in the background colour on the
                // dark DralaVio grid.
                lblHelpTOC.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
                lblHelpTOC.TextColor = UserInterface.objColorBackground;
                objGridHelpTOC.Children.Add(lblHelpTOC, 0, intRow);

                intRow = 0;
                boxviewSeparator = UserInterface.CreateSeparatorVerticalNavigationButtons();
                // With a bottom edge of 3, the vertical divider spans rows 0 to 2 in column 1.
                objGridHelpTOC.Children.Add(boxviewSeparator, 1, 2, intRow, intRow + 3);

                intRow++;
                colCount = 0;
                boxviewSeparator = UserInterface.CreateSeparatorHorizontalNavigationButtons();
                objGridHelpTOC.Children.Add(boxviewSeparator, colCount, colCount + 1, intRow, intRow + 1);
		
                intRow++;
                lvHelpTOC = UserInterface.CreateListView(0);
                lvHelpTOC.ItemTemplate = templateTOC;
                lvHelpTOC.ItemsSource = lstHelpTOC;
                lvHelpTOC.BackgroundColor = UserInterface.objColorBgRowAlt;
                // Taps go to lvHelpTOC_ItemTapped, and the list uses the alternate row background.
                lvHelpTOC.ItemTapped += lvHelpTOC_ItemTapped;
                objGridHelpTOC.Children.Add(lvHelpTOC, colCount, intRow);



                //=======================================================
                //page 4 url HELP TITLE grid
                //=======================================================

                objGridHelpTitle = new Grid
                {
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.Start,
                    ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) },
                                        new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) },
                                        new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) },
                                        new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) },
                                        new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) },
                                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                                        new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) }
                    },
                    RowDefinitions = { new RowDefinition { Height = new GridLength(Device.OnPlatform(UserInterface.intHeightNavGrid, UserInterface.intHeightNavGrid, 54), GridUnitType.Absolute) },
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) }
                    },
                    BackgroundColor = UserInterface.objColorBgHeader,
                    RowSpacing = 0,
                    ColumnSpacing = Device.OnPlatform(2, 3, 3),
                    Padding = new Thickness(0, 0, 0, 0),
                };

                // Help title bar has five 75-wide buttons (Home, Prev, Next, Speek, Stop), the
                // search entry in the star column, and Find in the last 75-wide column. Row 1 is a
                // separator across all seven columns.
                intRow = 0;
                colCount = 0;

                btnHelpHome = UserInterface.CreateButtonNav("Home", false, 75);
                btnHelpHome.IsEnabled = true;
                btnHelpHome.Clicked += btnHelpHome_OnButtonClicked;
                objGridHelpTitle.Children.Add(btnHelpHome, colCount, intRow);
                colCount++;

                btnHelpPrev = UserInterface.CreateButtonNav("< Prev", false, 75);
                // Prev and Next start disabled; Home is explicitly enabled.
                btnHelpPrev.IsEnabled = false;
                btnHelpPrev.Clicked += btnHelpPrev_OnButtonClicked;
                objGridHelpTitle.Children.Add(btnHelpPrev, colCount, intRow);
                colCount++;

                btnHelpNext = UserInterface.CreateButtonNav("Next >", false, 75);
                btnHelpNext.IsEnabled = false;
                btnHelpNext.Clicked += btnHelpNext_OnButtonClicked;
                objGridHelpTitle.Children.Add(btnHelpNext, colCount, intRow);
                colCount++;

                // speek
                btnHelpSpeek = UserInterface.CreateButtonNav("Speek", false, 75);
                btnHelpSpeek.BackgroundColor = UserInterface.objColorBgStatus;
                // Speek follows the General.EnableSpeech setting, and Stop starts disabled.
                btnHelpSpeek.IsEnabled = General.EnableSpeech;
                btnHelpSpeek.Clicked += btnHelpSpeek_OnButtonClicked;
                objGridHelpTitle.Children.Add(btnHelpSpeek, colCount, intRow);
                colCount++;

                btnHelpSpeekFinish = UserInterface.CreateButtonNav("Stop", false, 75);
                btnHelpSpeekFinish.BackgroundColor = UserInterface.objColorBgStatus;
                btnHelpSpeekFinish.IsEnabled = false;
                btnHelpSpeekFinish.Clicked += btnHelpSpeekFinish_OnButtonClicked;
                objGridHelpTitle.Children.Add(btnHelpSpeekFinish, colCount, intRow);
                colCount++;

                entHelpFind = UserInterface.CreateEntryText();
                entHelpFind.Placeholder = "Enter Search Text and Tap [FIND]...";
                entHelpFind.VerticalOptions = LayoutOptions.CenterAndExpand;
                entHelpFind.HeightRequest = Device.OnPlatform(50, 50, 50);
                // On this entry type, border width and colour are given as strings.
                entHelpFind.BorderWidth = "5";
                entHelpFind.BorderColor = "#F87217";
                objGridHelpTitle.Children.Add(entHelpFind, colCount, intRow);
                colCount++;

                btnHelpFind = UserInterface.CreateButtonNav("Find", true, 75);
                btnHelpFind.Clicked += btnHelpFind_OnButtonClicked;
                objGridHelpTitle.Children.Add(btnHelpFind, colCount, intRow);

                intRow++;
                colCount = 0;

                boxviewSeparator = UserInterface.CreateSeparatorHorizontalNavigationButtons();
                objGridHelpTitle.Children.Add(boxviewSeparator, colCount, colCount + 7, intRow, intRow + 1);



                //=======================================================
                // page 4 create help content grid
                //=======================================================

                objGridHelpContent = new Grid
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                    },
                    RowDefinitions = { new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                    },
                    BackgroundColor = UserInterface.objColorBgGeneral,
                    Padding = new Thickness(0, 0, 0, 0),
                    ColumnSpacing = 0,
                };

                // Help content is a single cell holding the web view. bHomePage starts true, and
                // the guide HTML is read with pageNumber passed by ref; the value written back to
                // pageNumber is not read afterwards.
                bHomePage = true;
                intRow = 0;
                colCount = 0;
                int pageNumber = 0;
                wvHelp = UserInterface.CreateWebView_String(UserInterface.ReadEEMUserGuide_HTML(ref pageNumber)); // page number / by ref - not used here
                wvHelp.HeightRequest = 575;
                wvHelp.WidthRequest = 775;
                // Navigating and Navigated both go to handlers in the partial class; the view is
                // requested at 775 by 575.
                wvHelp.Navigating += wvHelp_Navigating;
                wvHelp.Navigated += wvHelp_Navigated;
                objGridHelpContent.Children.Add(wvHelp, colCount, intRow);


                //=======================================================
                // page 4 create the help status grid
                //=======================================================

                objGridHelpStatus = new Grid
                {
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.Start,
                    ColumnDefinitions = {   new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                    },
                    RowDefinitions = { new RowDefinition { Height = new GridLength(6, GridUnitType.Absolute) },
                                        new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) }
                    },
                    BackgroundColor = UserInterface.objColorBgHeader,
                    RowSpacing = 0,
                    ColumnSpacing = 5,
                    Padding = new Thickness(0, 0, 0, 0),
                };

                // The help status bar holds a 6-pixel dark separator and the "Local HTML Content"
                // label, which starts hidden.
                intRow = 0;
                colCount = 0;
                boxviewSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparatorDark, 6, 0.5);
                objGridHelpStatus.Children.Add(boxviewSeparator, colCount, colCount + 1, intRow, intRow + 1);

                intRow++;
                lblStatusWeb = UserInterface.CreateLabelEx("Local HTML Content");
                lblStatusWeb.TextColor = UserInterface.objColorFail;
                lblStatusWeb.FontAttributes = FontAttributes.Bold;
                lblStatusWeb.IsVisible = false;
                objGridHelpStatus.Children.Add(lblStatusWeb, colCount, intRow);



                //=======================================================
                // page 5 create layout
                //=======================================================

                objStackLayoutLeft = new StackLayout
                {
                    Children = { objGridListView },
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill
                };

                // All six content grids, from the blank grid to the house grid, are children of
                // one vertical stack inside a scroll view. This constructor sets no visibility on
                // those grids itself, so which of them show is left to the calls made after
                // Content is assigned.
                objStackLayoutContent = new StackLayout
                {
                    Children = { objGridBlank,
                                objGridPropertyAttribute, objGridMaintenance, objGridSignature, objGridPhoto, objGridHouse },
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill
                };

                // The scroll view is FillAndExpand vertically, so it takes the height left between
                // the header grid and the footer grid.
                objScrollViewContent = new ScrollView
                {
                    Orientation = ScrollOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Content = objStackLayoutContent
                };

                // The right column stacks the header, the scrolling content and the footer; the
                // left column stack, created above, holds only the list grid.
                objStackLayoutRight = new StackLayout
                {
                    Children = { objGridHeader, objScrollViewContent, objGridFooter },
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Fill,
                };

                objStackLayoutHelpHide = new StackLayout
                {
                    Children = { objGridHelpHide },
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill,
                };

                objStackLayoutHelpLeft = new StackLayout
                {
                    Children = { objGridHelpTOC },
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill,
                };

                objStackLayoutHelpContent = new StackLayout
                {
                    Children = { objGridHelpContent },
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };
                // The general background colour is set both on this stack and on the help content
                // grid inside it.
                objStackLayoutHelpContent.BackgroundColor = UserInterface.objColorBgGeneral;

                objScrollViewHelpContent = new ScrollView
                {
                    Orientation = ScrollOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Content = objStackLayoutHelpContent
                };

                // Spacing 0 keeps the help title, content and status flush against each other.
                objStackLayoutHelpRight = new StackLayout
                {
                    Children = { objGridHelpTitle, objScrollViewHelpContent, objGridHelpStatus },
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Spacing = 0
                };


                // All three help stacks start hidden and ShowHelp is set false, so the page opens
                // with only the survey columns.
                objStackLayoutHelpHide.IsVisible = false;
                objStackLayoutHelpLeft.IsVisible = false;
                objStackLayoutHelpRight.IsVisible = false;

                ShowHelp = false;

                // The main horizontal layout runs in order: list column, survey column, help
                // strip, help contents, help page, each 3 apart.
                objStackLayoutMain = new StackLayout
                {
                    Children = { objStackLayoutLeft, objStackLayoutRight, objStackLayoutHelpHide, objStackLayoutHelpLeft, objStackLayoutHelpRight },
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill,
                    Spacing = 3
                };

                //========================================================================================
                this.Content = objStackLayoutMain;


                //=======================================================
                // up and running
                //=======================================================
                ClearScreen();

                // Resolves the property type. FindDwellingTypeRDSAP is tried first;
                // FindPropertyType runs only if it returns false, and the block name is tested
                // only if both return false. If no branch assigns it, PropertyType keeps the value
                // it already had.
                string dwelling = null, unit = null;
                string propertyDwelling = null, block = null;
                bool bUnit = false;

                // Accepted dwellings are the house, bungalow, Flat, Maisonette and park home
                // types. Flat and Maisonette are refined by unit. For example, a Flat with unit
                // "Mid-Floor" becomes strShowFlatMidFloor, "Basement" or "Ground-Floor" give the
                // bottom-floor type, and "Top-Floor" gives the top-floor type.
                if (objModule.FindDwellingTypeRDSAP(ref dwelling, ref unit) == true)
                {
                    // Only valid for House and Flat
                    if (General.EqualsString(dwelling, new[] { strShowHouse, strShowBungalow, "Flat", "Maisonette", strShowParkHome }) == true)
                    {
                        if ((dwelling == "Flat") || (dwelling == "Maisonette"))
                        {

                            if ((unit == "Basement") || (unit == "Ground-Floor"))
                            {
                                dwelling = strShowFlatBottomFloor;
                            }
                            else if (unit == "Mid-Floor")
                            {
                                dwelling = strShowFlatMidFloor;
                            }
                            else if (unit == "Top-Floor")
                            {
                                dwelling = strShowFlatTopFloor;
                            }
                            else
                            {
                                // Any other unit value, null included, ends here with the
                                // all-floors type.
                                dwelling = strShowFlatAllFloors;
                            }

                        }

                        // set PropertyType
                        PropertyType = dwelling;
                    }

                }
                else if (objModule.FindPropertyType(ref propertyDwelling, ref bUnit, ref block) == true)
                {
                    // Only valid for House and Flat
                    if (General.EqualsString(propertyDwelling, new[] { strShowHouse, strShowBungalow, "Flat", "Maisonette", "Single Park Home", "Double Park Home" }) == true)
                    {
                        // This source gives no floor. So every Flat or Maisonette maps to the
                        // all-floors type, single and double park homes both map to
                        // strShowParkHome, and houses and bungalows pass through unchanged.
                        if ((propertyDwelling == "Flat") || (propertyDwelling == "Maisonette"))
                        {
                            propertyDwelling = strShowFlatAllFloors;

                        }
                        else if ((propertyDwelling == "Single Park Home") || (propertyDwelling == "Double Park Home"))
                        {
                            propertyDwelling = strShowParkHome;
                        }

                        // set PropertyType
                        PropertyType = propertyDwelling;

                    }
                    
                }
                else if (!string.IsNullOrWhiteSpace(block) && block.StartsWith("Block -"))
                {
                    // Reached only when both finders return false. A block value starting with
                    // "Block -" sets the block type; a null or blank block is stopped by the
                    // IsNullOrWhiteSpace test before StartsWith runs.
                    propertyDwelling = strShowBlock;
                    PropertyType = propertyDwelling;
                }
                // Replaces the strShowHouse placeholder the button was created with.
                btnPropertyType.Text = PropertyType;

                // select Page Title Range
                btnElevations.Text = Elevations;

                // These show routines run after the property type and elevations are on their
                // buttons, and before bInitialized becomes true; ShowFilterButtons is then set
                // true before LargeText_Clicked.
                ShowHouseButtons_Clicked();
                ShowCalculator_Clicked();
                ShowNonCore_Clicked();
                ShowNonEssential_Clicked();

                ShowFilterButtons = true;

                LargeText_Clicked();


                // MoveCalculator and the help list fill run before the imgPhoto PropertyChanged
                // and page SizeChanged handlers are attached. Changes made during these calls
                // therefore do not reach those two handlers.
                MoveCalculator();

                // Home HELP table of contents
                lvHelpTOC_Fill();

                ((ImageEx)imgPhoto).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(imgPhoto_PropertyChanged);



                //=======================================================
                // page 5 create the page change event handler
                //=======================================================


                this.SizeChanged += Page_SizeChanged;


                // updated class initialization
                bInitialized = true;
                // Reached only if no step threw; on the catch path IsBusy stays true and
                // bInitialized stays false.
                this.IsBusy = false;
                
            }
            catch (System.Exception ex)
            {
                // Any exception is reported through Alert_ErrorMessage with the label
                // "ModulePropertyAttributePage()", the class name, the message and the stack
                // trace. It is not rethrown, so the constructor still completes and the partly
                // built page is returned.
                DralaVio.Common.UserInterface.Alert_ErrorMessage("ModulePropertyAttributePage()", strClassName, ex.Message, ex.StackTrace);
            }
        }
    }
}
