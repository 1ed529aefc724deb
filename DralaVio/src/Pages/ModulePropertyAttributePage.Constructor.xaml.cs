/*
 * Builds the whole property attribute screen in code from the module it is given. On the left it
 * places a filter button, a find button, a grouped attribute list and two count labels. On the
 * right it places a bar holding MAIN and ten photo buttons, a scrolling stack of four grids (a
 * blank status grid, attribute details, maintenance fields and a photo record), and a footer of
 * action buttons. Most rows pair a read-only "before review" control in column 2 with an "after
 * review" control in column 4, and the update and copy mode flags read from UserInterface decide
 * what is enabled or visible. After the layout it creates the popups, calls CreateLayout, clears
 * the screen and applies display toggles, and only then marks the page initialized.
 */
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.ViewModels;
using Microsoft.AppCenter.Crashes;
using Plugin.FilePicker;
using Plugin.FilePicker.Abstractions;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace DralaVio.Pages
{
	public partial class ModulePropertyAttributePage : ContentPage
	{
		/// <summary>
		/// Starts as an empty entity rather than null, so the page holds an attribute record object
		/// before any record is loaded.
		/// </summary>
		private EntityPropertyAttribute objDataPropertyAttribute = new EntityPropertyAttribute();
		/// <summary>
		/// Also starts as an empty entity rather than null, for the same reason as the attribute
		/// record above.
		/// </summary>
		private EntityWork objDataWork = new EntityWork();
		/// <summary>
		/// Starts at -1, outside any list position, so no list item counts as selected when the
		/// page opens.
		/// </summary>
		private int intSelectedItemNumber = -1;
		/// <summary>
		/// Starts at 1, which matches the first photo button "P1" and the initial heading
		/// "Photographic Record (1)" set further down.
		/// </summary>
		private int intSelectedPhotoNumber = 1;
		/// <summary>
		/// The calculator's first operand, operator and second operand are held as text, and all
		/// three start empty.
		/// </summary>
		private string strCalcValue1 = "";
		private string strCalcOperator = "";
		private string strCalcValue2 = "";
		/// <summary>
		/// Starts empty, so no previous action is recorded when the page opens.
		/// </summary>
		private string strLastAction = "";
		/// <summary>
		/// Filtering is on by default.
		/// </summary>
		private bool bApplyFilter = true;
		/// <summary>
		/// Field initializers run before the constructor body, so both mode flags already have a
		/// value when the object is created. The constructor reads them again before it builds any
		/// control that depends on them.
		/// </summary>
		private bool bModeUpdate = UserInterface.IsPAMode_Update();
		private bool bModeCopy = UserInterface.IsPAMode_Copy();

        /// <summary>
        /// The module becomes both the binding context and objModule. Its Property.FormattedAddress
        /// is read for the title, so a module without a Property throws there and ends in the catch
        /// block.
        /// </summary>
        public ModulePropertyAttributePage(PropertyAttribute module)
		{
			// The whole build runs inside one try. If a step fails after IsBusy is set, the error
			// goes to an alert, the page stays busy with bInitialized still false, and the
			// remaining controls are never created.
			try
			{
				// All three platform values are 54, so every navigation and footer row is 54 units
				// tall on each platform. This value also sets the height of the list's footer
				// label rows below.
				double dblButtonHeight = Device.OnPlatform<int>(54, 54, 54);

				// Must come first, because it loads the page's markup part. Every control after
				// this is created in code and added to grids.
				InitializeComponent();

				// Busy stays set for the rest of the build and is cleared only on the last
				// successful line.
				this.IsBusy = true;

				// Stays false until the very end of the constructor, which marks the page as still
				// under construction while controls are created and wired.
				this.bInitialized = false;
				// The binding context and objModule both refer to the same module instance.
				this.BindingContext = module;
				this.objModule = module;
				// Registers this page on UserInterface as the current module page before any
				// control exists.
				UserInterface.ModulePage = this;

				// Reads the mode flags again before any enablement or visibility below uses them.
				// All later IsEnabled and IsVisible settings take these values.
				this.bModeUpdate = UserInterface.IsPAMode_Update();
				this.bModeCopy = UserInterface.IsPAMode_Copy();
				// String.Compare returns 0 only when the logged-in user's company name equals this
				// fixed name, ignoring case. A null company name compares as unequal, so the flag
				// is false in that case.
				this.IsCustomFilename = String.Compare(User.LoggedInUser.CompanyName, "Vallario", StringComparison.OrdinalIgnoreCase) == 0;

				// Only the fixed prefix is upper-cased and the address is kept as given. In update
				// mode the title reads "ATTRIBUTE SURVEY (" + address + ")"; otherwise the prefix
				// is "SELECT PROPERTY ATTRIBUTES".
				if (bModeUpdate)
				{
					this.Title = "Attribute Survey".ToUpper() + " (" + objModule.Property.FormattedAddress + ")";
				}
				else
				{
					this.Title = "Select Property Attributes".ToUpper() + " (" + objModule.Property.FormattedAddress + ")";
				}

				// The unit cost starts at zero for a freshly built page.
				this.dblUnitCost = 0.0;

				// *** LAYOUT ********************************************************************************

				this.ToolbarItems.Add(new ToolbarItem { Text = "|" });

				// Items whose text is "|" have no command and act only as separators between the
				// real toolbar buttons. Device.OnPlatform takes iOS, Android and Windows in that
				// order, so the list icon is null on iOS and "ItemList" elsewhere. The text starts
				// as "Hide List" because the list is shown at the end of the constructor.
				this.objShowItemList =
					new ToolbarItem
					{
						Text = "Hide List",
						Icon = (FileImageSource)Device.OnPlatform<string>(null, "ItemList", "ItemList"),
						Command = new Command(async () => { await ShowItemList_Clicked(); })
					};
				// Each toolbar button is added right after its separator, which gives the order |,
				// Hide List, |, Settings, |, Help.
				this.ToolbarItems.Add(this.objShowItemList);

				this.ToolbarItems.Add(new ToolbarItem { Text = "|" });

				// Like the list toggle, the Settings command wraps an awaited async handler inside
				// a lambda.
				this.objSettings =
					new ToolbarItem
					{
						Text = "Settings",
						Command = new Command(async () => { await Settings_Clicked(); })
                    };
				this.ToolbarItems.Add(this.objSettings);

				this.ToolbarItems.Add(new ToolbarItem { Text = "|" });

				// Help binds ShowHelp_Clicked directly as the command action, with no async
				// lambda, unlike the two toolbar buttons before it.
				this.objShowHelp =
					new ToolbarItem
					{
						Text = "Help",
						Command = new Command(ShowHelp_Clicked)
					};
				this.ToolbarItems.Add(this.objShowHelp);

				// LEFT PANEL *****

				double dblItemHeight = dblButtonHeight * 0.5 - 1.0; // half of button height less 1

				// Six rows: the 54 button row, a 1-unit separator, a star row that takes the list,
				// another separator, then two label rows. Each label row is dblItemHeight, 54 ×
				// 0.5 − 1 = 26, so the two rows plus the 2-unit row spacing come to 54, one button
				// height. Column 0 is the list width and column 1 is a 1-unit column for a
				// vertical line.
				this.objGridListView = new Grid
				{
					VerticalOptions = LayoutOptions.StartAndExpand,
					HorizontalOptions = LayoutOptions.Start,
					RowDefinitions =
					{
						new RowDefinition { Height = new GridLength(dblButtonHeight, GridUnitType.Absolute) },
						new RowDefinition { Height = new GridLength(1.0, GridUnitType.Absolute) },
						new RowDefinition { Height = new GridLength(1.0, GridUnitType.Star) },
						new RowDefinition { Height = new GridLength(1.0, GridUnitType.Absolute) },
						new RowDefinition { Height = new GridLength(dblItemHeight, GridUnitType.Absolute) },
						new RowDefinition { Height = new GridLength(dblItemHeight, GridUnitType.Absolute) }
					},
					ColumnDefinitions =
					{
						new ColumnDefinition { Width = new GridLength(dblWidthListView, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Absolute) }
					},
					BackgroundColor = UserInterface.objColorBgHeader,
					RowSpacing = Device.OnPlatform<int>(2, 2, 2),
					ColumnSpacing = Device.OnPlatform<int>(2, 3, 3),
					Padding = new Thickness(0.0, 0.0, 0.0, 0.0)
				};

				// intRow is one field that serves as a row cursor for every grid in turn, so it is
				// reset before each section.
				this.intRow = 0;
				// Spans column 1 (left 1, right 2 exclusive) and rows 0 to 5 (top 0, bottom 6
				// exclusive), which draws a divider down the whole height of the left panel.
				BoxView objLineV15 = UserInterface.CreateSeparatorVerticalNavigationButtons(0.5);
				this.objGridListView.Children.Add(objLineV15, 1, 2, this.intRow, (this.intRow + 6));

				string strFilter;
				// Falls back to strShowAllAttributes when no filter is saved, whether the saved
				// value is null or empty.
				if (String.IsNullOrEmpty(UserInterface.PAFilter))
				{
					strFilter = strShowAllAttributes;
				}
				else
				{
					strFilter = UserInterface.PAFilter;
				}

				this.intRow = 0;
				// The filter and find buttons share cell (0, 0). Start alignment on the 200-wide
				// filter and End alignment on the 70-wide find keep them apart within the list
				// column.
				this.btnFilter = UserInterface.CreateButtonNav(strFilter, true, 200.0);
				this.btnFilter.BackgroundColor = UserInterface.objColorDralaVioDark;
				this.btnFilter.HorizontalOptions = LayoutOptions.Start;
				// The async handlers are awaited inside Command lambdas, so a tap starts the
				// handler without blocking the constructor.
				this.btnFilter.Command = new Command(async () => { await this.btnFilter_OnButtonClicked(); });
				this.objGridListView.Children.Add(this.btnFilter, 0, this.intRow);

				this.btnFind = UserInterface.CreateButtonNav("Find", true, 70.0);
				this.btnFind.HorizontalOptions = LayoutOptions.End;
				this.btnFind.Command = new Command(async () => { await this.btnFind_OnButtonClicked(); });
				this.objGridListView.Children.Add(this.btnFind, 0, this.intRow);
				// The cursor moves to row 1 for the separator below the buttons.
				this.intRow++;

				BoxView objLineH2 = UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
				// This separator spans only column 0 of row 1 and leaves the vertical divider
				// column uncovered.
				this.objGridListView.Children.Add(objLineH2, 0, 1, this.intRow, (this.intRow + 1));
				this.intRow++;

				// The group header cell draws each group, and the option cell draws each attribute
				// inside it.
				var cellCategoryDataTemplate = new DataTemplate(typeof(PropertyAttributeHeaderCell));
				var cellOptionDataTemplate = new DataTemplate(typeof(PropertyAttributeCell));
				// Starts empty. Because it is an ObservableCollection bound as ItemsSource, later
				// adds and removes show in the list without resetting the source.
				this.lstGroupsLV = new ObservableCollection<PropertyAttributeGroupData>();

				this.lvAttributes = UserInterface.CreateListView();

				this.lvAttributes.GroupHeaderTemplate = cellCategoryDataTemplate;
				this.lvAttributes.ItemTemplate = cellOptionDataTemplate;
				this.lvAttributes.ItemsSource = this.lstGroupsLV;
				// With grouping on, each element of lstGroupsLV is rendered as a header followed
				// by its own items, and not as a single row.
				this.lvAttributes.IsGroupingEnabled = true; //make sure grouping is enabled

				// The list background colour is set only on iOS; other platforms keep whatever
				// CreateListView gives.
				if (UserInterface.DeviceType_iOS) { this.lvAttributes.BackgroundColor = UserInterface.objColorBgListView; }
				// Taps are handled through ItemTapped and not through a command binding.
				this.lvAttributes.ItemTapped += lvAttributes_ItemTapped;

				// The list goes into the star row 2, so it takes all the height the other fixed
				// rows leave.
				this.objGridListView.Children.Add(this.lvAttributes, 0, this.intRow);
				this.intRow++;

				BoxView objLineH3 = UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
				this.objGridListView.Children.Add(objLineH3, 0, 1, this.intRow, (this.intRow + 1));
				this.intRow++;

				// Both counters start at 0 and sit in the two 26-unit rows at the bottom, matching
				// in colour first and recorded in pass colour second.
				this.lblCountMatching = UserInterface.CreateLabel("  Matching Attributes = 0", true);
				this.lblCountMatching.TextColor = UserInterface.objColorQuestionPrimary;
				this.objGridListView.Children.Add(this.lblCountMatching, 0, this.intRow);
				this.intRow++;

				// This is the last row of the left grid, so the cursor is not advanced afterwards.
				this.lblCountRecorded = UserInterface.CreateLabel("  Recorded Attributes = 0", true);
				this.lblCountRecorded.TextColor = UserInterface.objColorPass;
				this.objGridListView.Children.Add(this.lblCountRecorded, 0, this.intRow);

				// CENTER PANEL *****

				this.objGridNav = new Grid
				{
					VerticalOptions = LayoutOptions.Start,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					RowDefinitions =
					{
						new RowDefinition { Height = new GridLength(dblButtonHeight, GridUnitType.Absolute) },
						new RowDefinition { Height = new GridLength(1.0, GridUnitType.Absolute) }
					},
					ColumnDefinitions =
					{
						new ColumnDefinition { Width = new GridLength(70.0, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(60.0, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) }
					},
					BackgroundColor = UserInterface.objColorBgHeader,
					RowSpacing = Device.OnPlatform<int>(2, 2, 2),
					ColumnSpacing = 2.0,
					Padding = new Thickness(0.0, 0.0, 5.0, 0.0)
				};

				// The MAIN button fills the 70-wide column 0. P1 to P9 fill columns 1 to 9 at
				// dblWidthPhotoButton each, and the last star column takes the remaining width.
				this.intRow = 0;
				this.btnData = UserInterface.CreateButtonNav("MAIN", true, 70.0);
				this.btnData.HorizontalOptions = LayoutOptions.End;
				this.btnData.Clicked += btnData_OnButtonClicked;
				this.objGridNav.Children.Add(this.btnData, 0, this.intRow);

				this.btnPhoto1 = UserInterface.CreateButtonNav("P1", false, dblWidthPhotoButton);
				this.btnPhoto1.HorizontalOptions = LayoutOptions.End;
				// Each photo button has its own handler, and none of these buttons uses a shared
				// command.
				this.btnPhoto1.Clicked += btnPhoto1_OnButtonClicked;
				this.objGridNav.Children.Add(this.btnPhoto1, 1, this.intRow);

				this.btnPhoto2 = UserInterface.CreateButtonNav("P2", false, dblWidthPhotoButton);
				this.btnPhoto2.HorizontalOptions = LayoutOptions.End;
				this.btnPhoto2.Clicked += btnPhoto2_OnButtonClicked;
				this.objGridNav.Children.Add(this.btnPhoto2, 2, this.intRow);

				this.btnPhoto3 = UserInterface.CreateButtonNav("P3", false, dblWidthPhotoButton);
				this.btnPhoto3.HorizontalOptions = LayoutOptions.End;
				this.btnPhoto3.Clicked += btnPhoto3_OnButtonClicked;
				this.objGridNav.Children.Add(this.btnPhoto3, 3, this.intRow);

				this.btnPhoto4 = UserInterface.CreateButtonNav("P4", false, dblWidthPhotoButton);
				this.btnPhoto4.HorizontalOptions = LayoutOptions.End;
				this.btnPhoto4.Clicked += btnPhoto4_OnButtonClicked;
				this.objGridNav.Children.Add(this.btnPhoto4, 4, this.intRow);

				this.btnPhoto5 = UserInterface.CreateButtonNav("P5", false, dblWidthPhotoButton);
				this.btnPhoto5.HorizontalOptions = LayoutOptions.End;
				this.btnPhoto5.Clicked += btnPhoto5_OnButtonClicked;
				this.objGridNav.Children.Add(this.btnPhoto5, 5, this.intRow);

				this.btnPhoto6 = UserInterface.CreateButtonNav("P6", false, dblWidthPhotoButton);
				this.btnPhoto6.HorizontalOptions = LayoutOptions.End;
				this.btnPhoto6.Clicked += btnPhoto6_OnButtonClicked;
				this.objGridNav.Children.Add(this.btnPhoto6, 6, this.intRow);

				this.btnPhoto7 = UserInterface.CreateButtonNav("P7", false, dblWidthPhotoButton);
				this.btnPhoto7.HorizontalOptions = LayoutOptions.End;
				this.btnPhoto7.Clicked += btnPhoto7_OnButtonClicked;
				this.objGridNav.Children.Add(this.btnPhoto7, 7, this.intRow);

				this.btnPhoto8 = UserInterface.CreateButtonNav("P8", false, dblWidthPhotoButton);
				this.btnPhoto8.HorizontalOptions = LayoutOptions.End;
				this.btnPhoto8.Clicked += btnPhoto8_OnButtonClicked;
				this.objGridNav.Children.Add(this.btnPhoto8, 8, this.intRow);

				this.btnPhoto9 = UserInterface.CreateButtonNav("P9", false, dblWidthPhotoButton);
				this.btnPhoto9.HorizontalOptions = LayoutOptions.End;
				this.btnPhoto9.Clicked += btnPhoto9_OnButtonClicked;
				this.objGridNav.Children.Add(this.btnPhoto9, 9, this.intRow);

				// P10 uses 60 units, matching column 10's fixed width, in place of
				// dblWidthPhotoButton.
				this.btnPhoto10 = UserInterface.CreateButtonNav("P10", false, 60.0);
				this.btnPhoto10.HorizontalOptions = LayoutOptions.End;
				this.btnPhoto10.Clicked += btnPhoto10_OnButtonClicked;
				this.objGridNav.Children.Add(this.btnPhoto10, 10, this.intRow);
				this.intRow++;

				BoxView objLineH1 = UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
				// Spans columns 0 to 11 (right 12 exclusive) on row 1, so the line runs under the
				// whole navigation bar.
				this.objGridNav.Children.Add(objLineH1, 0, 12, this.intRow, (this.intRow + 1));

				// BLANK (SHOW WORK STATUS)

				this.objGridBlank = new Grid
				{
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					RowDefinitions =
					{
						new RowDefinition { Height = new GridLength(1.0, GridUnitType.Star) }
					},
					ColumnDefinitions =
					{
						new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) }
					},
					BackgroundColor = UserInterface.objColorGrid,
					RowSpacing = Device.OnPlatform<int>(2, 2, 2),
					ColumnSpacing = Device.OnPlatform<int>(2, 3, 3),
					Padding = new Thickness(0.0, 0.0, 5.0, 0.0)
				};

				// PROPERTY ATTRIBUTE DETAILS

				this.objGridPropertyAttribute = new Grid
				{
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					RowDefinitions =
					{
						new RowDefinition { Height = new GridLength(2.0, GridUnitType.Absolute) },	// 0
						new RowDefinition { Height = new GridLength(40.0, GridUnitType.Absolute) },	// 1 - Heading
						new RowDefinition { Height = new GridLength(3.0, GridUnitType.Absolute) },	//
						new RowDefinition { Height = new GridLength(2.0, GridUnitType.Absolute) },	// 3
						new RowDefinition { Height = new GridLength(40.0, GridUnitType.Absolute) }, // 4 - Sub Heading
						new RowDefinition { Height = new GridLength(2.0, GridUnitType.Absolute) },	//
						new RowDefinition { Height = new GridLength(3.0, GridUnitType.Absolute) },	//
						new RowDefinition { Height = new GridLength(5.0, GridUnitType.Absolute) },  // 7 - spacing
						new RowDefinition { Height = GridLength.Auto },  // 8 - Attribute Number
						new RowDefinition { Height = GridLength.Auto },  // 9 - Attribute Type
						new RowDefinition { Height = GridLength.Auto }   // 10 - Description
					},
					ColumnDefinitions =
					{
						new ColumnDefinition { Width = new GridLength(dblWidthLabel, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(200.0, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) }
					},
					BackgroundColor = UserInterface.objColorGrid,
					RowSpacing = 2.0,
					ColumnSpacing = 5.0,
					Padding = new Thickness(0.0, 0.0, 5.0, 0.0)
				};

				// HEADING - PROPERTY ATTRIBUTE DETAILS

				this.intRow = 1;
				// Row 1 is the 40-unit heading row. The heading and the mode label both span all
				// five columns, and End alignment puts "Mode = Append" over the right end of the
				// heading.
				this.lblHeaderPropertyAttribute = UserInterface.CreateLabelHeader("Property Attribute Details", true);
				this.objGridPropertyAttribute.Children.Add(this.lblHeaderPropertyAttribute, 0, 5, this.intRow, (this.intRow + 1));

				this.lblHeaderPropertyAttributeMode = UserInterface.CreateLabel("Mode = Append", true);
				this.lblHeaderPropertyAttributeMode.HorizontalOptions = LayoutOptions.End;
				this.lblHeaderPropertyAttributeMode.TextColor = UserInterface.objColorFail;
				this.objGridPropertyAttribute.Children.Add(this.lblHeaderPropertyAttributeMode, 0, 5, this.intRow, (this.intRow + 1));

				this.intRow++;
				// The bright separator goes in row 2. The cursor then skips row 3 and lands on row
				// 4, the sub-heading row.
				BoxView objLine0 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparatorBright);
				this.objGridPropertyAttribute.Children.Add(objLine0, 0, 5, this.intRow, (this.intRow + 1));
				this.intRow += 2;

				// The shading is added to row 4 before the labels. Grid children added later draw
				// on top, so the labels stay visible over it.
				BoxView objShade = UserInterface.CreateShading(UserInterface.objColorBgHeader);
				this.objGridPropertyAttribute.Children.Add(objShade, 0, 5, this.intRow, (this.intRow + 1));

				this.lblHeaderName = UserInterface.CreateLabelSubHeader("NAME", true);
				this.objGridPropertyAttribute.Children.Add(this.lblHeaderName, 0, this.intRow);

				// The before header uses the fail colour and the after header uses the pass
				// colour, which sets the two value columns apart.
				this.lblHeaderBefore = UserInterface.CreateLabelSubHeader("BEFORE REVIEW", true);
				this.lblHeaderBefore.TextColor = UserInterface.objColorFail;
				this.objGridPropertyAttribute.Children.Add(this.lblHeaderBefore, 2, this.intRow);

                // objTap is one field reused for several recognizers. Each use assigns a new
                // instance, so every view keeps its own recognizer and handler.
                this.objTap = new TapGestureRecognizer();
                this.objTap.Tapped += lblHeaderBefore_OnButtonClicked;
                this.lblHeaderBefore.GestureRecognizers.Add(this.objTap);

                this.lblHeaderAfter = UserInterface.CreateLabelSubHeader("AFTER REVIEW", true);
				this.lblHeaderAfter.TextColor = UserInterface.objColorPass;
				this.objGridPropertyAttribute.Children.Add(this.lblHeaderAfter, 4, this.intRow);

				// From row 4, adding 2 gives row 6 for the separator, and adding 2 more gives row
				// 8, the Attribute Number row.
				this.intRow += 2;
				BoxView objLineHeading = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparatorBright);
				this.objGridPropertyAttribute.Children.Add(objLineHeading, 0, 5, this.intRow, (this.intRow + 1));
				this.intRow += 2;

				// LOCATION

				this.lblLocation = UserInterface.CreateLabelEx("Attribute Number :", true);
				// The label, both buttons and the value controls below follow the update flag, so
				// in non-update modes the detail rows cannot be tapped.
				this.lblLocation.IsEnabled = this.bModeUpdate;
				this.objGridPropertyAttribute.Children.Add(this.lblLocation, 0, this.intRow);

				// A before button starts with the "(NOT RECORDED)" placeholder and the status
				// background, which sets it apart from its after counterpart in column 4.
				this.btnLocation_Before = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, dblWidthEntryLongH);
				this.btnLocation_Before.BackgroundColor = UserInterface.objColorBgStatus;
				this.btnLocation_Before.IsEnabled = this.bModeUpdate;
				this.btnLocation_Before.Clicked += btnLocationBefore_OnButtonClicked;
				this.objGridPropertyAttribute.Children.Add(this.btnLocation_Before, 2, this.intRow);

				this.btnLocation = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, dblWidthEntryLongH);
				this.btnLocation.IsEnabled = this.bModeUpdate;
				this.btnLocation.Clicked += btnLocation_OnButtonClicked;
				this.objGridPropertyAttribute.Children.Add(this.btnLocation, 4, this.intRow);
				this.intRow++;

				// ATTRIBUTE TYPE

				objShade = UserInterface.CreateShading();
				// Shading spans all five columns of row 9 and is added before the row's controls,
				// so they draw over it.
				this.objGridPropertyAttribute.Children.Add(objShade, 0, 5, this.intRow, (this.intRow + 1));

				this.lblAttribute = UserInterface.CreateLabelEx("Attribute Type :", true);
				// The Attribute Type label and both entries are always disabled, whatever the
				// mode, so they only display values.
				this.lblAttribute.IsEnabled = false;
				this.objGridPropertyAttribute.Children.Add(this.lblAttribute, 0, this.intRow);

				this.entAttribute_Before = UserInterface.CreateEntryText(dblWidthEntryLongH, false);
				this.entAttribute_Before.IsEnabled = false;
				this.objGridPropertyAttribute.Children.Add(this.entAttribute_Before, 2, this.intRow);

				this.entAttribute = UserInterface.CreateEntryText(dblWidthEntryLongH, false);
				this.entAttribute.IsEnabled = false;
				this.objGridPropertyAttribute.Children.Add(this.entAttribute, 4, this.intRow);
				this.intRow++;

				// VALUE

				this.lblValue = UserInterface.CreateLabelEx("*Description :", true);
				// This row is row 10, the Description row. The label keeps to the top so it lines
				// up with a taller editor if one is shown.
				this.lblValue.TextColor = UserInterface.objColorQuestionPrimary;
				this.lblValue.VerticalOptions = LayoutOptions.StartAndExpand;
				this.lblValue.IsEnabled = this.bModeUpdate;
				this.objGridPropertyAttribute.Children.Add(this.lblValue, 0, this.intRow);

				// The recorder button shares cell (0, 10) with the label, and EndAndExpand pushes
				// it to the right edge of the label column.
				this.btnValueVR = UserInterface.CreateButtonVoiceRecorderRounded("btnValueVR", true);
				this.btnValueVR.Text = "REC";
				this.btnValueVR.IsEnabled = this.bModeUpdate;
				this.btnValueVR.WidthRequest = 60.0;
				this.btnValueVR.HorizontalOptions = LayoutOptions.EndAndExpand;
				this.btnValueVR.VerticalOptions = LayoutOptions.StartAndExpand;
				// The description and quantity REC buttons share this one handler.
				this.btnValueVR.Clicked += btnVoiceRecorder_OnButtonClicked;
				this.objGridPropertyAttribute.Children.Add(this.btnValueVR, 0, this.intRow);

				// BEFORE

				this.btnValue_Before = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, dblWidthEntryLongH);
				// The before value sits in column 2 with the status background, like the other
				// before buttons.
				this.btnValue_Before.BackgroundColor = UserInterface.objColorBgStatus;
				this.btnValue_Before.IsEnabled = this.bModeUpdate;
				this.btnValue_Before.Clicked += btnValueBefore_OnButtonClicked;
				this.objGridPropertyAttribute.Children.Add(this.btnValue_Before, 2, this.intRow);

				// AFTER

				this.entValue = UserInterface.CreateEntryText(200, false);
				this.entValue.IsVisible = false;
				this.entValue.TextChanged += entValue_TextChanged;
				this.entValue.IsEnabled = this.bModeUpdate;
				this.objGridPropertyAttribute.Children.Add(this.entValue, 4, this.intRow);

				this.edValue = UserInterface.CreateEditor(dblWidthLabelShort, dblWidthEntryLongH);
				this.edValue.IsVisible = false;
				this.edValue.TextChanged += edValue_TextChanged;
				this.edValue.IsEnabled = this.bModeUpdate;
				// The editor takes dblWidthLabelShort and dblWidthEntryLongH, where the
				// single-line entry uses a fixed 200.
				this.objGridPropertyAttribute.Children.Add(this.edValue, 4, this.intRow);

				this.dpValue = UserInterface.CreateDatePicker(200.0);
				this.dpValue.IsVisible = false;
				this.dpValue.DateSelected += dpValue_DateSelected;
				this.dpValue.IsEnabled = this.bModeUpdate;
				this.objGridPropertyAttribute.Children.Add(this.dpValue, 4, this.intRow);

				this.btnValue = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, dblWidthEntryLongH);
				// Capitals is set as the string "false", not a bool, on each after-review action
				// button.
				this.btnValue.Capitals = "false";
				this.btnValue.IsEnabled = this.bModeUpdate;
				this.btnValue.Clicked += btnValue_OnButtonClicked;
				this.objGridPropertyAttribute.Children.Add(this.btnValue, 4, this.intRow);

				// VERTICAL 1 and 2

				this.intRow = 2;
				BoxView objLineV1 = UserInterface.CreateSeparatorVertical(UserInterface.objColorSeparatorBright, 1.0);
				this.objGridPropertyAttribute.Children.Add(objLineV1, 1, 2, this.intRow, (this.intRow + 9));

				BoxView objLineV2 = UserInterface.CreateSeparatorVertical(UserInterface.objColorSeparatorBright, 1.0);
				this.objGridPropertyAttribute.Children.Add(objLineV2, 3, 4, this.intRow, (this.intRow + 9));

				// MAINTENANCE

				this.objGridMaintenance = new Grid
				{
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					RowDefinitions =
					{
						new RowDefinition { Height = new GridLength(1.0, GridUnitType.Absolute) },  // 0
						new RowDefinition { Height = new GridLength(1.0, GridUnitType.Absolute) },
						new RowDefinition { Height = GridLength.Auto }, // 2 - Replacement
						new RowDefinition { Height = GridLength.Auto }, // 3 - Action Type
						new RowDefinition { Height = GridLength.Auto }, // 4 - Condition
						new RowDefinition { Height = GridLength.Auto }, // 5 - Priority
						new RowDefinition { Height = GridLength.Auto }, // 6 - Quantity
						new RowDefinition { Height = GridLength.Auto }, // 7 - UOM
						new RowDefinition { Height = GridLength.Auto }, // 8 - Cost
						new RowDefinition { Height = GridLength.Auto }, // 9 - Life
						new RowDefinition { Height = GridLength.Auto }, // 10 - Completion Date
						new RowDefinition { Height = new GridLength(5.0, GridUnitType.Absolute) },  // 11 - Spacing
						new RowDefinition { Height = new GridLength(1.0, GridUnitType.Absolute) },  // 12
						new RowDefinition { Height = new GridLength(5.0, GridUnitType.Absolute) },  // 13
						new RowDefinition { Height = GridLength.Auto }, // 14 - Work Completed
						new RowDefinition { Height = new GridLength(5.0, GridUnitType.Absolute) },  // 15
						new RowDefinition { Height = new GridLength(1.0, GridUnitType.Star) }  // 16
					},
					ColumnDefinitions =
					{
						new ColumnDefinition { Width = new GridLength(dblWidthLabel, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(200.0, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) }
					},
					BackgroundColor = UserInterface.objColorGrid,
					RowSpacing = 2.0,
					ColumnSpacing = 5.0,
					Padding = new Thickness(0.0, 0.0, 5.0, 0.0)
				};

				// In the maintenance grid, row 0 holds a default separator. Adding 2 then skips
				// row 1 and lands on row 2, the Replacement row.
				this.intRow = 0;
				objLine0 = UserInterface.CreateSeparatorHorizontal();
				this.objGridMaintenance.Children.Add(objLine0, 0, 5, this.intRow, (this.intRow + 1));

				this.intRow += 2;
				objShade = UserInterface.CreateShading();
				this.objGridMaintenance.Children.Add(objShade, 0, 5, this.intRow, (this.intRow + 1));

				// A leading "*" marks a required field in the question colour, which matches the
				// "(*) Required" note in the footer.
				this.lblValueNew = UserInterface.CreateLabelEx("*Replacement :", true);
				this.lblValueNew.TextColor = UserInterface.objColorQuestionPrimary;
				this.lblValueNew.IsEnabled = this.bModeUpdate;
				this.objGridMaintenance.Children.Add(this.lblValueNew, 0, this.intRow);

				this.btnValueNew_Before = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, dblWidthEntryLongH);
				this.btnValueNew_Before.BackgroundColor = UserInterface.objColorBgStatus;
				this.btnValueNew_Before.IsEnabled = this.bModeUpdate;
				this.btnValueNew_Before.Clicked += btnValueNewBefore_OnButtonClicked;
				this.objGridMaintenance.Children.Add(this.btnValueNew_Before, 2, this.intRow);

				this.btnValueNew = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, dblWidthEntryLongH);
				this.btnValueNew.Capitals = "false";
				this.btnValueNew.IsEnabled = this.bModeUpdate;
				this.btnValueNew.Clicked += btnValueNew_OnButtonClicked;
				this.objGridMaintenance.Children.Add(this.btnValueNew, 4, this.intRow);
				// Each row ends by advancing the cursor one row, so the rows follow the numbered
				// comments in the grid definition.
				this.intRow++;

				// ACTION

				this.lblAction = UserInterface.CreateLabelEx("Action Type :", true);
				// Action Type is always disabled in both columns, the same as Attribute Type
				// above.
				this.lblAction.IsEnabled = false;
				this.objGridMaintenance.Children.Add(this.lblAction, 0, this.intRow);

				this.entAction_Before = UserInterface.CreateEntryText(200, false);
				this.entAction_Before.IsEnabled = false;
				this.objGridMaintenance.Children.Add(this.entAction_Before, 2, this.intRow);

				this.entAction = UserInterface.CreateEntryText(200, false);
				this.entAction.IsEnabled = false;
				this.objGridMaintenance.Children.Add(this.entAction, 4, this.intRow);
				this.intRow++;

				// CONDITION

				objShade = UserInterface.CreateShading();
				this.objGridMaintenance.Children.Add(objShade, 0, 5, this.intRow, (this.intRow + 1));

				// Condition and Priority use 200-wide buttons in both columns, matching the fixed
				// 200 width of column 2.
				this.lblCondition = UserInterface.CreateLabelEx("*Condition :", true);
				this.lblCondition.TextColor = UserInterface.objColorQuestionPrimary;
				this.lblCondition.IsEnabled = this.bModeUpdate;
				this.objGridMaintenance.Children.Add(this.lblCondition, 0, this.intRow);

				this.btnCondition_Before = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200.0);
				this.btnCondition_Before.BackgroundColor = UserInterface.objColorBgStatus;
				this.btnCondition_Before.IsEnabled = this.bModeUpdate;
				this.btnCondition_Before.Clicked += btnConditionBefore_OnButtonClicked;
				this.objGridMaintenance.Children.Add(this.btnCondition_Before, 2, this.intRow);

				this.btnCondition = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200.0);
				this.btnCondition.Capitals = "false";
				this.btnCondition.IsEnabled = this.bModeUpdate;
				this.btnCondition.Clicked += btnCondition_OnButtonClicked;
				this.objGridMaintenance.Children.Add(this.btnCondition, 4, this.intRow);
				this.intRow++;

				// PRIORITY

				this.lblPriority = UserInterface.CreateLabelEx("*Priority :", true);
				this.lblPriority.TextColor = UserInterface.objColorQuestionPrimary;
				this.lblPriority.IsEnabled = this.bModeUpdate;
				this.objGridMaintenance.Children.Add(this.lblPriority, 0, this.intRow);

				this.btnPriority_Before = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200.0);
				this.btnPriority_Before.BackgroundColor = UserInterface.objColorBgStatus;
				this.btnPriority_Before.IsEnabled = this.bModeUpdate;
				this.btnPriority_Before.Clicked += btnPriorityBefore_OnButtonClicked;
				this.objGridMaintenance.Children.Add(this.btnPriority_Before, 2, this.intRow);

				// Each after button uses lower-case text through Capitals "false", as the other
				// after buttons do.
				this.btnPriority = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200.0);
				this.btnPriority.Capitals = "false";
				this.btnPriority.IsEnabled = this.bModeUpdate;
				this.btnPriority.Clicked += btnPriority_OnButtonClicked;
				this.objGridMaintenance.Children.Add(this.btnPriority, 4, this.intRow);
				this.intRow++;

				// QUANTITY

				objShade = UserInterface.CreateShading();
				this.objGridMaintenance.Children.Add(objShade, 0, 5, this.intRow, (this.intRow + 1));

				// Quantity is the only maintenance row with its own recorder button.
				this.lblQuantity = UserInterface.CreateLabelEx("*Quantity :", true);
				this.lblQuantity.TextColor = UserInterface.objColorQuestionPrimary;
				this.lblQuantity.IsEnabled = this.bModeUpdate;
				this.objGridMaintenance.Children.Add(this.lblQuantity, 0, this.intRow);

				this.btnQuantityVR = UserInterface.CreateButtonVoiceRecorderRounded("btnQuantityVR", true);
				this.btnQuantityVR.Text = "REC";
				// This recorder also needs UserInterface.HasMicrophone(), so without a microphone
				// it stays disabled even in update mode.
				this.btnQuantityVR.IsEnabled = this.bModeUpdate && UserInterface.HasMicrophone();
				this.btnQuantityVR.WidthRequest = 60.0;
				this.btnQuantityVR.HorizontalOptions = LayoutOptions.EndAndExpand;
				this.btnQuantityVR.Clicked += btnVoiceRecorder_OnButtonClicked;
				this.objGridMaintenance.Children.Add(this.btnQuantityVR, 0, this.intRow);

				// BEFORE

				this.btnQuantity_Before = UserInterface.CreateButtonActionList("0", false, 200.0);
				this.btnQuantity_Before.BackgroundColor = UserInterface.objColorBgStatus;
				this.btnQuantity_Before.IsEnabled = this.bModeUpdate;
				this.btnQuantity_Before.Clicked += btnQuantityBefore_OnButtonClicked;
				this.objGridMaintenance.Children.Add(this.btnQuantity_Before, 2, this.intRow);

				// The numeric entry is 154 wide. The calculator image next to it is translated 154
				// to the right in the same cell and is 46 tall, so the pair fills 154 + 46 = 200,
				// the width of the other after controls.
				this.entQuantity = UserInterface.CreateEntryNumeric(154.0);
				this.entQuantity.IsEnabled = this.bModeUpdate;
				this.entQuantity.TextChanged += entQuantity_TextChanged;
				this.objGridMaintenance.Children.Add(this.entQuantity, 4, this.intRow);

				this.imgQuantityCalc = new ImageEx
				{
					Aspect = Aspect.AspectFit,
					HorizontalOptions = LayoutOptions.StartAndExpand,
					VerticalOptions = LayoutOptions.FillAndExpand
				};
				// "Calculator" is loaded as a file image source by name.
				this.imgQuantityCalc.Source = ImageSource.FromFile("Calculator");
				this.imgQuantityCalc.IsEnabled = this.bModeUpdate;
				this.imgQuantityCalc.HeightRequest = 46.0;
				this.imgQuantityCalc.TranslationX = 154;
				this.objGridMaintenance.Children.Add(this.imgQuantityCalc, 4, this.intRow);

				// A fresh recognizer makes the calculator image tappable; the image is not a
				// button.
				this.objTap = new TapGestureRecognizer();
				this.objTap.Tapped += imgQuantityCalc_OnButtonClicked;
				this.imgQuantityCalc.GestureRecognizers.Add(this.objTap);
				this.intRow++;

				// UOM

				this.lblUOM = UserInterface.CreateLabelEx("UOM :", true);
				// UOM is always disabled in both columns.
				this.lblUOM.IsEnabled = false;
				this.objGridMaintenance.Children.Add(this.lblUOM, 0, this.intRow);

				this.entUOM_Before = UserInterface.CreateEntryText(200, false);
				this.entUOM_Before.IsEnabled = false;
				this.objGridMaintenance.Children.Add(this.entUOM_Before, 2, this.intRow);

				this.entUOM = UserInterface.CreateEntryText(200, false);
				this.entUOM.IsEnabled = false;
				this.objGridMaintenance.Children.Add(this.entUOM, 4, this.intRow);
				this.intRow++;

				// COST

				objShade = UserInterface.CreateShading();
				this.objGridMaintenance.Children.Add(objShade, 0, 5, this.intRow, (this.intRow + 1));

				// Total Cost and Design Life are always disabled in both columns, so this page
				// only displays them.
				this.lblCost = UserInterface.CreateLabelEx("Total Cost :", true);
				this.lblCost.IsEnabled = false;
				this.objGridMaintenance.Children.Add(this.lblCost, 0, this.intRow);

				this.entCost_Before = UserInterface.CreateEntryNumeric(200.0);
				this.entCost_Before.IsEnabled = false;
				this.objGridMaintenance.Children.Add(this.entCost_Before, 2, this.intRow);

				this.entCost = UserInterface.CreateEntryNumeric(154.0);
				this.entCost.IsEnabled = false;
				this.objGridMaintenance.Children.Add(this.entCost, 4, this.intRow);
				this.intRow++;

				// LIFE

				this.lblLife = UserInterface.CreateLabelEx("Design Life :", true);
				this.lblLife.IsEnabled = false;
				this.objGridMaintenance.Children.Add(this.lblLife, 0, this.intRow);

				this.entLife_Before = UserInterface.CreateEntryNumeric(200.0);
				this.entLife_Before.IsEnabled = false;
				this.objGridMaintenance.Children.Add(this.entLife_Before, 2, this.intRow);

				this.entLife = UserInterface.CreateEntryNumeric(154.0);
				this.entLife.IsEnabled = false;
				this.objGridMaintenance.Children.Add(this.entLife, 4, this.intRow);
				this.intRow++;

				// ACTIVITY DATE

				objShade = UserInterface.CreateShading();
				this.objGridMaintenance.Children.Add(objShade, 0, 5, this.intRow, (this.intRow + 1));

				// The completion date row is row 10. The before picker is always disabled, and the
				// after picker follows the update flag.
				this.lblActionDate = UserInterface.CreateLabelEx("Completion Date :", true);
				this.lblActionDate.IsEnabled = this.bModeUpdate;
				this.objGridMaintenance.Children.Add(this.lblActionDate, 0, this.intRow);

				this.dpActionDate_Before = UserInterface.CreateDatePicker(200.0);
				this.dpActionDate_Before.IsEnabled = false;
				this.objGridMaintenance.Children.Add(this.dpActionDate_Before, 2, this.intRow);

				this.dpActionDate = UserInterface.CreateDatePicker(154.0);
				this.dpActionDate.IsEnabled = this.bModeUpdate;
				this.objGridMaintenance.Children.Add(this.dpActionDate, 4, this.intRow);

				// The "+ -" button uses the same layout as the calculator image: 154 offset beside
				// a 154-wide picker, at 46 wide, which totals 200.
				this.btnActionDate = UserInterface.CreateButtonInline("+ -", true, 46.0);
				this.btnActionDate.BackgroundColor = UserInterface.objColorDralaVioDark;
				this.btnActionDate.FontAttributes = FontAttributes.Bold;
				this.btnActionDate.HorizontalOptions = LayoutOptions.StartAndExpand;
				this.btnActionDate.TranslationX = 154.0;
				this.btnActionDate.Clicked += btnActionDate_OnButtonClicked;
				this.objGridMaintenance.Children.Add(this.btnActionDate, 4, this.intRow);
				// From row 10, adding 2 gives row 12 for the separator, and adding 2 more gives
				// row 14, the Work Completed row, matching the grid's row comments.
				this.intRow += 2;

				// WORK COMPLETED

				objLine0 = UserInterface.CreateSeparatorHorizontal();   // create a default separator
				this.objGridMaintenance.Children.Add(objLine0, 0, 5, this.intRow, (this.intRow + 1));
				this.intRow += 2;

				this.lblCompleted = UserInterface.CreateLabelEx("Work Completed :", true);
				this.lblCompleted.IsEnabled = this.bModeUpdate;
				this.objGridMaintenance.Children.Add(this.lblCompleted, 0, this.intRow);

				// The before switch is always disabled. Only the after switch raises Toggled, and
				// only when update mode enables it.
				this.swCompleted_Before = UserInterface.CreateSwitch();
				this.swCompleted_Before.IsEnabled = false;
				this.objGridMaintenance.Children.Add(this.swCompleted_Before, 2, this.intRow);

				this.swCompleted = UserInterface.CreateSwitch();
				this.swCompleted.IsEnabled = this.bModeUpdate;
				this.swCompleted.Toggled += swCompleted_Toggled;
				this.objGridMaintenance.Children.Add(this.swCompleted, 4, this.intRow);

				// VERTICAL 1 and 2

				this.intRow = 0;
				// These lines span 15 rows from row 0, covering rows 0 to 14 down to the Work
				// Completed row.
				objLineV1 = UserInterface.CreateSeparatorVertical(UserInterface.objColorSeparatorBright, 1.0);
				this.objGridMaintenance.Children.Add(objLineV1, 1, 2, this.intRow, (this.intRow + 15));

				objLineV2 = UserInterface.CreateSeparatorVertical(UserInterface.objColorSeparatorBright, 1.0);
				this.objGridMaintenance.Children.Add(objLineV2, 3, 4, this.intRow, (this.intRow + 15));

				// The attachment list starts empty, before the photo section that follows is
				// built.
				this.lstAttachment = new List<EntityAttachment>();

				// PHOTOS

				this.objGridPhoto = new Grid
				{
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					RowDefinitions =
					{
						new RowDefinition { Height = new GridLength(2.0, GridUnitType.Absolute) },	// 0
						new RowDefinition { Height = new GridLength(dblWidthPhotoButton, GridUnitType.Absolute) },  // 1
						new RowDefinition { Height = new GridLength(3.0, GridUnitType.Absolute) },	// 2
						new RowDefinition { Height = GridLength.Auto },	// 3 - File Name
						new RowDefinition { Height = GridLength.Auto },	// 4 - Description
						new RowDefinition { Height = GridLength.Auto },	// 5 - Image
						new RowDefinition { Height = new GridLength(5.0, GridUnitType.Absolute) }	// 6
					},
					ColumnDefinitions =
					{
						new ColumnDefinition { Width = new GridLength(dblWidthLabel, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(dblWidthEntryLongH, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) }
					},
					BackgroundColor = UserInterface.objColorGrid,
					RowSpacing = 6.0,
					ColumnSpacing = 5.0,
					Padding = new Thickness(0.0, 0.0, 5.0, 0.0)
				};

				// HEADING - PHOTOS

				this.intRow = 1;
				// The heading spans columns 0 and 1 of row 1, and its "(1)" matches the starting
				// photo number.
				this.lblHeaderPhoto = UserInterface.CreateLabelHeader("Photographic Record (1)", true);
				this.objGridPhoto.Children.Add(this.lblHeaderPhoto, 0, 2, this.intRow, (this.intRow + 1));

				// Both 110-wide buttons sit at the End of column 1 in row 1. Gallery is shifted
				// −115, which places it left of Camera with a 5-unit gap.
				this.btnSelectPhoto = UserInterface.CreateButtonCamera("Gallery", 110.0);
				this.btnSelectPhoto.BackgroundColor = UserInterface.objColorDralaVioLight;
				this.btnSelectPhoto.VerticalOptions = LayoutOptions.Start;
				this.btnSelectPhoto.HorizontalOptions = LayoutOptions.End;
				this.btnSelectPhoto.TranslationX = -115.0;
				this.btnSelectPhoto.WidthRequest = 110.0;
				this.btnSelectPhoto.Clicked += btnSelectPhoto_OnButtonClicked;
				this.objGridPhoto.Children.Add(this.btnSelectPhoto, 1, this.intRow);

				this.btnCamera = UserInterface.CreateButtonCamera("Camera", 110.0);
				this.btnCamera.Clicked += btnTakePhoto_OnButtonClicked;
				this.btnCamera.VerticalOptions = LayoutOptions.Start;
				this.btnCamera.HorizontalOptions = LayoutOptions.End;
				this.btnCamera.WidthRequest = 110.0;
				this.objGridPhoto.Children.Add(this.btnCamera, 1, this.intRow);

				this.intRow++;
				// A bright shading box is used as a separator line in the 3-unit row 2.
				BoxView objLinePh1 = UserInterface.CreateShading(UserInterface.objColorSeparatorBright);
				this.objGridPhoto.Children.Add(objLinePh1, 0, 2, this.intRow, (this.intRow + 1));
				this.intRow++;

				this.lblFileName = UserInterface.CreateLabelEx("Filename :", true);
				this.lblFileName.VerticalOptions = LayoutOptions.Start;
				this.objGridPhoto.Children.Add(this.lblFileName, 0, this.intRow);

				// The filename editor is always disabled, so names can be seen but not typed here.
				this.edFileName = UserInterface.CreateEditorFilename(80, dblWidthEntryLongH);
				this.edFileName.IsEnabled = false;
				this.objGridPhoto.Children.Add(this.edFileName, 1, this.intRow);
				this.intRow++;

				BoxView objLinePh2 = UserInterface.CreateShading();
				this.objGridPhoto.Children.Add(objLinePh2, 0, 2, this.intRow, (this.intRow + 1));

				this.lblDescription = UserInterface.CreateLabelEx("Description :", true);
				this.objGridPhoto.Children.Add(this.lblDescription, 0, this.intRow);

				// The three 70-wide inline buttons share the description cell at offsets −150, −75
				// and 0 from the right edge, each with a 5-unit gap. They sit to the right of the
				// 325-wide entry.
				this.entDescription = UserInterface.CreateEntryText(325.0, false);
				this.objGridPhoto.Children.Add(this.entDescription, 1, this.intRow);

				this.btnDescriptionPreset = UserInterface.CreateButtonInline("Select", true, 70.0);
				this.btnDescriptionPreset.BackgroundColor = UserInterface.objColorDralaVioLight;
				this.btnDescriptionPreset.Capitals = "false";
				this.btnDescriptionPreset.HorizontalOptions = LayoutOptions.End;
				this.btnDescriptionPreset.TranslationX = -150.0;
				this.btnDescriptionPreset.Clicked += btnDescriptionPreset_OnButtonClicked;
				this.objGridPhoto.Children.Add(this.btnDescriptionPreset, 1, this.intRow);

				this.btnDescriptionSave = UserInterface.CreateButtonInline("Save", true, 70.0);
				this.btnDescriptionSave.Capitals = "false";
				this.btnDescriptionSave.HorizontalOptions = LayoutOptions.End;
				this.btnDescriptionSave.TranslationX = -75.0;
				this.btnDescriptionSave.Clicked += btnDescriptionSave_OnButtonClicked;
				this.objGridPhoto.Children.Add(this.btnDescriptionSave, 1, this.intRow);

				this.btnDescriptionDelete = UserInterface.CreateButtonInline("Delete", true, 70.0);
				this.btnDescriptionDelete.Capitals = "false";
				this.btnDescriptionDelete.HorizontalOptions = LayoutOptions.End;
				this.btnDescriptionDelete.Clicked += btnDescriptionDelete_OnButtonClicked;
				this.objGridPhoto.Children.Add(this.btnDescriptionDelete, 1, this.intRow);
				this.intRow++;

				// The requested width is 690. The next line sets the height to 690 × 0.75 = 517.5,
				// a 4:3 frame.
				this.imgPhoto = new ImageEx
				{
					Aspect = Aspect.AspectFit,
					BackgroundColor = UserInterface.objColorImageBackground,
					VerticalOptions = LayoutOptions.StartAndExpand,
					HorizontalOptions = LayoutOptions.StartAndExpand,
					WidthRequest = 690
				};
				this.imgPhoto.HeightRequest = this.imgPhoto.WidthRequest * 0.75;

				// The tap recognizer is attached to imgPhoto before the frame is created around
				// it.
				this.objTap = new TapGestureRecognizer();
				this.objTap.Tapped += OnPhoto_Tapped;
				this.imgPhoto.GestureRecognizers.Add(this.objTap);

				// imgPhoto is passed by ref, so the helper is able to assign to the field itself.
				// The returned frame spans columns 0 and 1 of row 5.
				this.fraPhoto = UserInterface.CreatePictureFrame(ref this.imgPhoto, 0.0);
				this.fraPhoto.VerticalOptions = LayoutOptions.Start;
				this.fraPhoto.HorizontalOptions = LayoutOptions.Start;
				this.objGridPhoto.Children.Add(this.fraPhoto, 0, 2, this.intRow, (this.intRow + 1));

				// FOOTER

				this.objGridFooter = new Grid
				{
					VerticalOptions = LayoutOptions.Start,
					RowDefinitions =
					{
						new RowDefinition { Height = new GridLength(1.0, GridUnitType.Absolute) },
						new RowDefinition { Height = new GridLength(dblButtonHeight, GridUnitType.Absolute) }
					},
					ColumnDefinitions =
					{
						new ColumnDefinition { Width = new GridLength(120.0, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(120.0, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(120.0, GridUnitType.Absolute) },
						new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) },
						new ColumnDefinition { Width = GridLength.Auto }
					},
					BackgroundColor = UserInterface.objColorBgHeader,
					RowSpacing = Device.OnPlatform<int>(2, 2, 2),
					ColumnSpacing = Device.OnPlatform<int>(2, 3, 3),
					Padding = new Thickness(0.0, 0.0, 5.0, 0.0)
				};

				// The footer's row 0 is a 1-unit separator line across all five columns, and its
				// buttons go in row 1.
				this.intRow = 0;

				BoxView objLine = UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
				this.objGridFooter.Children.Add(objLine, 0, 5, this.intRow, (this.intRow + 1));
				this.intRow++;

				// Select All and Unselect All share columns 0 and 1 with Save and Save Copy. The
				// copy flag and the update flag decide which pair is visible.
				this.btnSelectAll = UserInterface.CreateButtonNav("Select All", false, 120.0);
				this.btnSelectAll.IsVisible = this.bModeCopy;
				this.btnSelectAll.Clicked += btnSelectAll_OnButtonClicked;
				this.objGridFooter.Children.Add(this.btnSelectAll, 0, this.intRow);

				this.btnUnselectAll = UserInterface.CreateButtonNav("Unselect All", false, 120.0);
				this.btnUnselectAll.IsVisible = this.bModeCopy;
				this.btnUnselectAll.Clicked += btnUnselectAll_OnButtonClicked;
				this.objGridFooter.Children.Add(this.btnUnselectAll, 1, this.intRow);

				this.btnSave = UserInterface.CreateButtonNav("Save", false, 120.0);
				this.btnSave.IsVisible = this.bModeUpdate;
				this.btnSave.Clicked += btnSave_OnButtonClicked;
				this.objGridFooter.Children.Add(this.btnSave, 0, this.intRow);

				// This button is stored as btnNew but shows the text "Save Copy".
				this.btnNew = UserInterface.CreateButtonNav("Save Copy", false, 120.0);
				this.btnNew.IsVisible = this.bModeUpdate;
				this.btnNew.Clicked += btnNew_OnButtonClicked;
				this.objGridFooter.Children.Add(this.btnNew, 1, this.intRow);

				this.btnDelete = UserInterface.CreateButtonNav("Delete", false, 120.0);
				this.btnDelete.IsVisible = this.bModeUpdate;
				this.btnDelete.Clicked += btnDelete_OnButtonClicked;
				this.objGridFooter.Children.Add(this.btnDelete, 2, this.intRow);

				// The activity indicator takes the star column 3, between the fixed buttons and
				// the status label.
				this.objIndicator = UserInterface.CreateActivityIndicator();
				this.objGridFooter.Children.Add(this.objIndicator, 3, this.intRow);

				// The required-field note sits in the Auto column 4, right-aligned, and shows only
				// in update mode.
				this.lblStatus = UserInterface.CreateLabel("(*) Required", true);
				this.lblStatus.TextColor = UserInterface.objColorQuestionPrimary;
				this.lblStatus.HorizontalTextAlignment = TextAlignment.End;
				this.lblStatus.IsVisible = this.bModeUpdate;
				this.objGridFooter.Children.Add(this.lblStatus, 4, this.intRow);

				// *** LAYOUT *********************************************************************************

				this.objStackLayoutLeft = new StackLayout
				{
					Children =
					{
						this.objGridListView
					},
					Orientation = StackOrientation.Vertical,
					HorizontalOptions = LayoutOptions.Fill,
					VerticalOptions = LayoutOptions.Fill
				};

				// The four content grids are stacked in this fixed order inside one scroll view.
				// The navigation bar and footer sit outside it in the right stack, so they stay in
				// place while the content scrolls.
				this.objStackLayoutContent = new StackLayout
				{
					Children =
					{
						this.objGridBlank,
						this.objGridPropertyAttribute,
						this.objGridMaintenance,
						this.objGridPhoto
					},
					Orientation = StackOrientation.Vertical,
					HorizontalOptions = LayoutOptions.Fill,
					VerticalOptions = LayoutOptions.Fill
				};

				this.objScrollViewContent = new ScrollView
				{
					Orientation = ScrollOrientation.Vertical,
					HorizontalOptions = LayoutOptions.Fill,
					VerticalOptions = LayoutOptions.FillAndExpand,
					Content = this.objStackLayoutContent
				};

				// Spacing 0 stacks the navigation bar, scroll view and footer directly against one
				// another.
				this.objStackLayoutRight = new StackLayout
				{
					Children =
					{
						this.objGridNav,
						this.objScrollViewContent,
						this.objGridFooter
					},
					Orientation = StackOrientation.Vertical,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.Fill,
					Spacing = 0.0
				};

				// The main stack is built here but not assigned to the page in this constructor.
				// CreateLayout runs after the popups, once every panel exists.
				this.objStackLayoutMain = new StackLayout
				{
					Children =
					{
						this.objStackLayoutLeft,
						this.objStackLayoutRight
					},
					Orientation = StackOrientation.Horizontal,
					HorizontalOptions = LayoutOptions.Fill,
					VerticalOptions = LayoutOptions.Fill
				};

				// The popups are created after all grids and controls exist and before
				// CreateLayout, in the order shown.
				CreatePopup_Mask();
				CreatePopup_Settings();
				CreatePopup_Calc();
				CreatePopup_Menu();

				CreateLayout();

				// *** LAYOUT ********************************************************************************

				ClearScreen();

                // These display toggles run once after ClearScreen, while bInitialized is still
                // false.
                this.ShowCalculator_Clicked();
                this.ShowNonCore_Clicked();
				this.ShowNonEssential_Clicked();
				this.LargeText_Clicked();
				// The list is set as shown, which matches the initial "Hide List" toolbar text.
				this.ShowItemList = true;
				// Size changes are subscribed only now, so a resize during construction does not
				// reach Page_SizeChanged.
				this.SizeChanged += Page_SizeChanged;

				// Initialization is flagged before busy is cleared. If any step above throws,
				// neither line runs.
				this.bInitialized = true;
				this.IsBusy = false;
			}
			catch (Exception objException)
			{
				// The error goes to an alert with the method name, class name, message and stack
				// trace, and it is not rethrown, so the caller still gets a page object.
				UserInterface.Alert_ErrorMessage("ModulePropertyAttributePage()", strClassName, objException.Message, objException.StackTrace);
			}
		}
	}
}
