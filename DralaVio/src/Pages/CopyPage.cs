/*
 * Builds a page that copies chosen survey modules from one source property to any number of other
 * properties, then writes the copies to the database when Save is pressed. The constructor builds
 * everything in code: a scrollable left panel with the source's UPRN and address and one switch
 * per module the user has permission for, a right panel listing the other addresses with per-row
 * selection, and a footer with Save and two live counters. Module rows exist only when their
 * General.Permission flag is set, so every later read of a module switch is guarded by the same
 * flag. SaveData runs ValidateData and a confirmation, then walks every selected address and
 * copies each switched-on module into it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Generic;

using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.ViewModels;

namespace DralaVio.Pages
{
	public partial class CopyPage : ContentPage 
	{
		public const string strClassName = "CopyPage.xaml.cs";

		/// <summary>
		/// Registers this page again as the current module page each time it shows, because
		/// OnDisappearing clears that registration, including when the attribute picker is pushed
		/// on top. Only the attribute count is refreshed here, since CountSelectedPA reads the
		/// database while the address count depends only on the in-memory list.
		/// </summary>
		protected override void OnAppearing()
		{
			base.OnAppearing();
			UserInterface.ModulePage = this;
			ChangeStatus(true, false);
		}

		/// <summary>
		/// Clears the shared page reference so code elsewhere stops treating this page as the
		/// active module page while another page is on top.
		/// </summary>
		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			UserInterface.ModulePage = null;
		}

		// =========================================================================================
		// CONSTANTS
		// =========================================================================================
		private const double dblWidthLabel = 100;
		/// <summary>
		/// Column and entry widths in device units: 100 for the label column of both grids, 200 for
		/// the UPRN entry, and 350 for the address entry and the target grid's address column,
		/// whose width Page_SizeChanged later replaces.
		/// </summary>
		private const double dblWidthUPRN = 200;
		private const double dblWidthAddress = 350;

		// =========================================================================================
		// VARIABLES
		// =========================================================================================
		private Address				objModule;
		private bool				bInitialized = false;
		/// <summary>
		/// Row cursor shared by all three grids built in the constructor; it is reset to 0 before
		/// each grid so children land in the rows just defined.
		/// </summary>
		private int					intRow;

		// =========================================================================================
		// CONTROLS
		// =========================================================================================
		private StackLayout			objStackLayoutLeft;
		/// <summary>
		/// The left panel is wrapped in a scroll view so the module rows, which can grow to six at
		/// 44 units each, stay reachable on short screens.
		/// </summary>
		private ScrollView			objScrollViewLeft;
		private StackLayout			objStackLayoutRight;
		private StackLayout			objStackLayoutContent;
		private StackLayout			objStackLayoutMain;
		private ToolbarItem			objShowHelp;

		// Source Property
		private Grid				objGridSource;
		/// <summary>
		/// Source section: both entries are display-only and are filled once by ShowData from the
		/// module passed to the constructor.
		/// </summary>
		private Label				lblHeaderSource;
		private Label				lblUPRN_Source;
		private EntryEx				entUPRN_Source;
		private Label				lblAddress_Source;
		private EntryEx				entAddress_Source;

		// Modules to Copy
		private Label				lblHeaderOptions;
		/// <summary>
		/// Module switches are created only when their permission flag is set, so any of these
		/// fields can be null for a user who lacks that permission.
		/// </summary>
		private Switch				swSelectAll;
		private LabelEx				lblSelectAll;
		private LabelEx				lblCopyPA;
		private Switch				swCopyPA;
		/// <summary>
		/// Opens the attribute picker; it shares a grid cell with swCopyPA and is visible only
		/// while that switch is on.
		/// </summary>
		private ButtonEx			btnSelectPA;
		private LabelEx				lblCopyHHSRS;
		private Switch				swCopyHHSRS;
		private LabelEx				lblCopyDH;
		private Switch				swCopyDH;
		private LabelEx				lblCopyWHQS;
		private Switch				swCopyWHQS;
		private LabelEx				lblCopySHQS;
		private Switch				swCopySHQS;
		private LabelEx				lblCopyEnergy;
		private Switch				swCopyEnergy;

		// Target Section Header
		private Grid				objGridTarget;
		private Label				lblHeaderTarget;
		private LabelEx				lblCopyAll;
		private Switch				swCopyAll;

		// Target Properties
		private ListView			lvAddresses;
		/// <summary>
		/// Items source of the target list; each entry's Selected flag is the single record of
		/// which properties will be copied into, read by SaveData and CountSelectedAddresses.
		/// </summary>
		private ObservableCollection< AddressCellData >
									lstAddresses;

		// footer - navigation
		private Grid				objGridFooter;

		// navigation left
		private ButtonEx			btnSave;

		// navigation center
		private BoxView				objSeparatorPA;
		/// <summary>
		/// Footer counter for attributes; ChangeStatus hides it and its separator whenever
		/// attributes are not being copied.
		/// </summary>
		private Label				lblCountPA;

		// navigation right
		private BoxView				objSeparatorAddresses;
		private Label				lblCountAddresses;

		/// <summary>
		/// Builds the whole page in code, fills the source fields and the target list, then hooks
		/// the list and size events last so no handler runs against a half-built page. The passed
		/// module is both the binding context and the copy source for SaveData.
		/// </summary>
		public CopyPage (Address module)
		{
			DataTemplate			objDataTemplate;

			ToolbarItem				objToolbarItem;
			BoxView					objBoxView, objSeparator;
			// Shared height for the two read-only source entries.
			int						intHeight = 46;
			// Flips once per module row from HHSRS on; rows where it becomes true get a shading
			// box, giving alternate banding.
			bool					bShade = false;

			InitializeComponent();

			// Marks the page busy while the layout and data are built; cleared as the
			// constructor's last step.
			IsBusy = true;
			BindingContext = module;
			objModule = module;
			// Registered here as well as in OnAppearing so the shared reference is valid while the
			// constructor still runs.
			UserInterface.ModulePage = this;

			// Page
			Title = "Copy SelectedModules from the Selected Property";
			// A toolbar item with no command, so it only shows its text in front of the Help item.
			objToolbarItem = new ToolbarItem
			{
				Text = "|",
			};
			this.ToolbarItems.Add(objToolbarItem);

			objShowHelp = new ToolbarItem
			{
				Text = "Help",
				Command = new Command(ShowHelp_Clicked)
			};
			this.ToolbarItems.Add(objShowHelp);

			// Source Grid
			objGridSource = new Grid
			{
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			// Fixed rows must match the order the constructor fills them: 0 header (40), 1
			// separator (1), 2 spacer (5), 3 UPRN and 4 address (auto), 5 spacer (5), 6 separator
			// (1).
			objGridSource.RowDefinitions.Add(new RowDefinition { Height = new GridLength (40, GridUnitType.Absolute) });
			objGridSource.RowDefinitions.Add(new RowDefinition { Height = new GridLength (1, GridUnitType.Absolute) });
			objGridSource.RowDefinitions.Add(new RowDefinition { Height = new GridLength (5, GridUnitType.Absolute) });
			objGridSource.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			objGridSource.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			objGridSource.RowDefinitions.Add(new RowDefinition { Height = new GridLength (5, GridUnitType.Absolute) });
			objGridSource.RowDefinitions.Add(new RowDefinition { Height = new GridLength (1, GridUnitType.Absolute) });

			// Row 7 holds the Modules header and the select-all switch, row 8 its separator;
			// module rows start at 9.
			objGridSource.RowDefinitions.Add(new RowDefinition { Height = new GridLength (40, GridUnitType.Absolute) });
			objGridSource.RowDefinitions.Add(new RowDefinition { Height = new GridLength (1, GridUnitType.Absolute) });

			// One 44-unit row is added per permitted module, in the same order and under the same
			// conditions as the module blocks below, so the intRow increments there hit exactly
			// these rows. With every permission set, rows 9 to 14 hold the six modules.
			if (General.PermissionPropertyAttribute)
				objGridSource.RowDefinitions.Add(new RowDefinition { Height = new GridLength (44, GridUnitType.Absolute) });
			if (General.PermissionHHSRS)
				objGridSource.RowDefinitions.Add(new RowDefinition { Height = new GridLength (44, GridUnitType.Absolute) });
			if (General.PermissionDecentHomes)
				objGridSource.RowDefinitions.Add(new RowDefinition { Height = new GridLength (44, GridUnitType.Absolute) });
			if (General.PermissionWHQS)
				objGridSource.RowDefinitions.Add(new RowDefinition { Height = new GridLength (44, GridUnitType.Absolute) });
			if (General.PermissionSHQS)
				objGridSource.RowDefinitions.Add(new RowDefinition { Height = new GridLength (44, GridUnitType.Absolute) });
			if (General.PermissionEnergy)
				objGridSource.RowDefinitions.Add(new RowDefinition { Height = new GridLength (44, GridUnitType.Absolute) });
			// Trailing star row takes up spare height so the fixed rows stay packed at the top.
			objGridSource.RowDefinitions.Add(new RowDefinition { Height = new GridLength (1, GridUnitType.Star) });

			// Two columns: a fixed label column and a star column for entries and switches.
			objGridSource.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength (dblWidthLabel, GridUnitType.Absolute) });
			objGridSource.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });

			objGridSource.Padding = new Thickness (10, 10, 10, 10);
			objGridSource.BackgroundColor = UserInterface.objColorGrid;

			// Source Grid
			intRow = 0;

			lblHeaderSource = UserInterface.CreateLabelHeader ("Copy From", true);
			// Headers and separators span both columns (column 0, span 2).
			objGridSource.Children.Add(lblHeaderSource, 0, 2, intRow, intRow+1);
			intRow++;

			objSeparator = UserInterface.CreateSeparatorHorizontal (UserInterface.objColorSeparator, 1, 0.5);
			objGridSource.Children.Add(objSeparator, 0, 2, intRow, intRow+1);

			// Skips the 5-unit spacer row 2, so the UPRN lands on row 3.
			intRow += 2;

			lblUPRN_Source = UserInterface.CreateLabel ("UPRN :", true);
			objGridSource.Children.Add(lblUPRN_Source, 0, intRow);

			entUPRN_Source = UserInterface.CreateEntryText (dblWidthUPRN, false);
			entUPRN_Source.HeightRequest = intHeight;
			// The source entries are disabled because the source property is fixed for the life of
			// the page.
			entUPRN_Source.IsEnabled = false;
			objGridSource.Children.Add(entUPRN_Source, 1, intRow);

			intRow++;

			// Shading is added before the label and entry so it is drawn beneath them in the same
			// row.
			objBoxView = UserInterface.CreateShading ();
			objGridSource.Children.Add(objBoxView, 0, 2, intRow, intRow+1);

			lblAddress_Source = UserInterface.CreateLabel ("Address :", true);
			objGridSource.Children.Add(lblAddress_Source, 0, intRow);

			entAddress_Source = UserInterface.CreateEntryText (dblWidthAddress, false);
			entAddress_Source.HeightRequest = intHeight;
			entAddress_Source.IsEnabled = false;
			objGridSource.Children.Add(entAddress_Source, 1, intRow);

			// Skips spacer row 5 to put the separator on row 6.
			intRow += 2;

			objSeparator = UserInterface.CreateSeparatorHorizontal (UserInterface.objColorSeparator, 1, 0.5);
			objGridSource.Children.Add(objSeparator, 0, 2, intRow, intRow+1);

			intRow++;

			// Modules to Copy
			lblHeaderOptions = UserInterface.CreateLabelHeader ("Modules", true);
			objGridSource.Children.Add(lblHeaderOptions, 0, 2, intRow, intRow+1);

			// The select-all switch sits in the Modules header row, column 1, with its label drawn
			// in the same cell.
			swSelectAll = UserInterface.CreateSwitch (false);
			swSelectAll.VerticalOptions = LayoutOptions.CenterAndExpand;
			swSelectAll.Toggled += swSelectAll_Toggled;
			objGridSource.Children.Add(swSelectAll, 1, intRow);

			lblSelectAll = UserInterface.CreateLabelEx("(Select All)", true);
			lblSelectAll.TextColor = UserInterface.objColorDralaVio;
			// Shifts the label 60 units right so it sits beside the switch rather than on top of
			// it.
			lblSelectAll.TranslationX = 60;
			objGridSource.Children.Add(lblSelectAll, 1, intRow);

			intRow++;

			objSeparator = UserInterface.CreateSeparatorHorizontal (UserInterface.objColorSeparator, 1, 0.5);
			objGridSource.Children.Add(objSeparator, 0, 2, intRow, intRow+1);

			// The Attributes row toggles no shading, so the next present row (HHSRS if permitted)
			// becomes the first shaded one.
			if (General.PermissionPropertyAttribute)
			{
				intRow++;

				lblCopyPA = UserInterface.CreateLabelEx("Attributes :", true);
				lblCopyPA.IsEnabled = General.PermissionPropertyAttribute;
				objGridSource.Children.Add(lblCopyPA, 0, intRow);

				swCopyPA = UserInterface.CreateSwitch(false);
				swCopyPA.VerticalOptions = LayoutOptions.CenterAndExpand;
				swCopyPA.IsEnabled = General.PermissionPropertyAttribute;
				swCopyPA.Toggled += swCopyPA_Toggled;
				objGridSource.Children.Add(swCopyPA, 1, intRow);

				// The button shares swCopyPA's cell, shifted 60 units right of the switch, and
				// starts hidden until swCopyPA_Toggled shows it.
				btnSelectPA = UserInterface.CreateButtonActionList ("Select Attributes", true, 170);
				btnSelectPA.HorizontalOptions = LayoutOptions.Start;
				btnSelectPA.TranslationX = 60;
				btnSelectPA.TextAlign = "center";
				btnSelectPA.IsVisible = false;
				btnSelectPA.IsEnabled = General.PermissionPropertyAttribute;
				btnSelectPA.Clicked += btnSelectPA_OnButtonClicked;
				objGridSource.Children.Add(btnSelectPA, 1, intRow);
			}
			if (General.PermissionHHSRS)
			{
				intRow++;
				// With every permission set, the pattern is: HHSRS shaded, DH plain, WHQS shaded,
				// SHQS plain, Energy & OA shaded.
				bShade = !bShade;
				if (bShade)
				{
					objBoxView = UserInterface.CreateShading ();
					objGridSource.Children.Add(objBoxView, 0, 2, intRow, intRow+1);
				}

				lblCopyHHSRS = UserInterface.CreateLabelEx("HHSRS :", true);
				lblCopyHHSRS.IsEnabled = General.PermissionHHSRS;
				objGridSource.Children.Add(lblCopyHHSRS, 0, intRow);

				swCopyHHSRS = UserInterface.CreateSwitch(false);
				swCopyHHSRS.VerticalOptions = LayoutOptions.CenterAndExpand;
				swCopyHHSRS.IsEnabled = General.PermissionHHSRS;
				objGridSource.Children.Add(swCopyHHSRS, 1, intRow);
			}
			if (General.PermissionDecentHomes)
			{
				intRow++;
				bShade = !bShade;
				if (bShade)
				{
					objBoxView = UserInterface.CreateShading ();
					objGridSource.Children.Add(objBoxView, 0, 2, intRow, intRow+1);
				}

				lblCopyDH = UserInterface.CreateLabelEx("DH :", true);
				lblCopyDH.IsEnabled = General.PermissionDecentHomes;
				objGridSource.Children.Add(lblCopyDH, 0, intRow);

				swCopyDH = UserInterface.CreateSwitch(false);
				swCopyDH.VerticalOptions = LayoutOptions.CenterAndExpand;
				swCopyDH.IsEnabled = General.PermissionDecentHomes;
				objGridSource.Children.Add(swCopyDH, 1, intRow);
			}
			if (General.PermissionWHQS)
			{
				intRow++;
				bShade = !bShade;
				if (bShade)
				{
					objBoxView = UserInterface.CreateShading ();
					objGridSource.Children.Add(objBoxView, 0, 2, intRow, intRow+1);
				}

				lblCopyWHQS = UserInterface.CreateLabelEx("WHQS :", true);
				lblCopyWHQS.IsEnabled = General.PermissionWHQS;
				objGridSource.Children.Add(lblCopyWHQS, 0, intRow);

				swCopyWHQS = UserInterface.CreateSwitch(false);
				swCopyWHQS.VerticalOptions = LayoutOptions.CenterAndExpand;
				swCopyWHQS.IsEnabled = General.PermissionWHQS;
				objGridSource.Children.Add(swCopyWHQS, 1, intRow);
			}
			if (General.PermissionSHQS)
			{
				intRow++;
				bShade = !bShade;
				if (bShade)
				{
					objBoxView = UserInterface.CreateShading ();
					objGridSource.Children.Add(objBoxView, 0, 2, intRow, intRow+1);
				}

				lblCopySHQS = UserInterface.CreateLabelEx("SHQS :", true);
				// The SHQS label and switch are always created disabled, whatever the permission,
				// and SaveData has no SHQS copy step.
				lblCopySHQS.IsEnabled = false;
				objGridSource.Children.Add(lblCopySHQS, 0, intRow);

				swCopySHQS = UserInterface.CreateSwitch(false);
				swCopySHQS.VerticalOptions = LayoutOptions.CenterAndExpand;
				swCopySHQS.IsEnabled = false;
				objGridSource.Children.Add(swCopySHQS, 1, intRow);
			}
			if (General.PermissionEnergy)
			{
				intRow++;
				bShade = !bShade;
				if (bShade)
				{
					objBoxView = UserInterface.CreateShading ();
					objGridSource.Children.Add(objBoxView, 0, 2, intRow, intRow+1);
				}

				lblCopyEnergy = UserInterface.CreateLabelEx("Energy & OA :", true);
				lblCopyEnergy.IsEnabled = General.PermissionEnergy;
				objGridSource.Children.Add(lblCopyEnergy, 0, intRow);

				swCopyEnergy = UserInterface.CreateSwitch(false);
				swCopyEnergy.VerticalOptions = LayoutOptions.CenterAndExpand;
				swCopyEnergy.IsEnabled = General.PermissionEnergy;
				objGridSource.Children.Add(swCopyEnergy, 1, intRow);
			}

			// Target Grid
			objGridTarget = new Grid
			{
				VerticalOptions = LayoutOptions.Fill
			};
			// Target grid rows: header (40), separator (1), then the address list filling the
			// rest.
			objGridTarget.RowDefinitions.Add(new RowDefinition { Height = new GridLength (40, GridUnitType.Absolute) });
			objGridTarget.RowDefinitions.Add(new RowDefinition { Height = new GridLength (1, GridUnitType.Absolute) });
			objGridTarget.RowDefinitions.Add(new RowDefinition { Height = new GridLength (1, GridUnitType.Star) });

			objGridTarget.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength (dblWidthLabel, GridUnitType.Absolute) });
			// The middle column starts at 350 units and is resized by Page_SizeChanged to 400 in
			// landscape or 275 in portrait.
			objGridTarget.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength (dblWidthAddress, GridUnitType.Absolute) });
			objGridTarget.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });

			objGridTarget.Padding = new Thickness (10, 10, 10, 10);
			objGridTarget.BackgroundColor = UserInterface.objColorGrid;

			intRow = 0;

			lblHeaderTarget = UserInterface.CreateLabelHeader ("Copy To", true);
			// The header takes column 0 while the select-all switch and its label share column 1
			// of the same row.
			objGridTarget.Children.Add(lblHeaderTarget, 0, intRow);

			swCopyAll = UserInterface.CreateSwitch(false);
			swCopyAll.HorizontalOptions = LayoutOptions.EndAndExpand;
			swCopyAll.VerticalOptions = LayoutOptions.CenterAndExpand;
			// EndAndExpand puts the switch at the right of column 1; its label is pulled 70 units
			// left so the two sit side by side.
			swCopyAll.TranslationX = -5;
			swCopyAll.Toggled += swCopyAll_Toggled;
			objGridTarget.Children.Add(swCopyAll, 1, intRow);

			lblCopyAll = UserInterface.CreateLabelEx("(Select All)", true);
			lblCopyAll.TextColor = UserInterface.objColorDralaVio;
			lblCopyAll.HorizontalOptions = LayoutOptions.EndAndExpand;
			lblCopyAll.TranslationX = -70;
			objGridTarget.Children.Add(lblCopyAll, 1, intRow);

			intRow++;

			objSeparator = UserInterface.CreateSeparatorHorizontal (UserInterface.objColorSeparator, 1, 0.5);
			objGridTarget.Children.Add(objSeparator, 0, 2, intRow, intRow+1);

			// Each list row is built from the AddressCell template and bound to an AddressCellData
			// item.
			objDataTemplate = new DataTemplate (typeof (AddressCell));

			lstAddresses = new ObservableCollection< AddressCellData >();

			intRow++;

			// The list spans columns 0 and 1, so its width follows the label column plus the
			// resizable middle column.
			lvAddresses = UserInterface.CreateListView (0);
			lvAddresses.ItemTemplate = objDataTemplate;
			lvAddresses.ItemsSource = lstAddresses;
			lvAddresses.HorizontalOptions = LayoutOptions.FillAndExpand;
			lvAddresses.VerticalOptions = LayoutOptions.FillAndExpand;
			lvAddresses.ItemTapped += lvAddresses_ItemTapped;

			// The tap handler only clears selection; choosing a target is done through each row's
			// Selected flag.
			objGridTarget.Children.Add(lvAddresses, 0, 2, intRow, intRow+1);

			// Footer
			objGridFooter = new Grid
			{
				VerticalOptions = LayoutOptions.Start
			};
			objGridFooter.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });
			// Row 0 is a 1-unit separator, row 1 the 54-unit button row; the platform values are
			// the same for every platform.
			objGridFooter.RowDefinitions.Add(new RowDefinition { Height = new GridLength (Device.OnPlatform (54, 54, 54), GridUnitType.Absolute) });

			// Footer columns: 0 Save (120), 1 star filler pushing the counters right, 2 separator,
			// 3 attribute count, 4 separator, 5 address count.
			objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength( 120, GridUnitType.Absolute) });
			objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength( 1, GridUnitType.Star) });
			objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength( 1, GridUnitType.Absolute) });
			objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength( 1, GridUnitType.Auto) });
			objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength( 1, GridUnitType.Absolute) });
			objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength( 1, GridUnitType.Auto) });

			objGridFooter.BackgroundColor = UserInterface.objColorBgHeader;
			objGridFooter.RowSpacing = Device.OnPlatform(2, 2, 2);
			objGridFooter.ColumnSpacing = Device.OnPlatform(2, 3, 3);
			objGridFooter.Padding = new Thickness (Device.OnPlatform(2, 3, 3), 0, 10, 0);

			intRow = 0;
			objSeparator = UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
			// The top separator spans all six footer columns.
			objGridFooter.Children.Add(objSeparator, 0, 6, intRow, intRow+1);

			intRow++;
			// Save is the only action; Clicked runs SaveData and leaves the page only when it
			// returns true.
			btnSave = UserInterface.CreateButtonNav ("Save", false, 120);
			btnSave.Clicked += btnSave_OnButtonClicked;
			objGridFooter.Children.Add(btnSave, 0, intRow);
			objSeparatorPA = UserInterface.CreateSeparatorVerticalNavigationButtons(0.5);
			objGridFooter.Children.Add(objSeparatorPA, 2, intRow);
			// Both counters start at 0; ChangeStatus at the end of the constructor rewrites them.
			lblCountPA = UserInterface.CreateLabel ("Selected Attributes = 0", true);
			lblCountPA.TextColor = UserInterface.objColorQuestionPrimary;
			objGridFooter.Children.Add(lblCountPA, 3, intRow);
			objSeparatorAddresses = UserInterface.CreateSeparatorVerticalNavigationButtons(0.5);
			objGridFooter.Children.Add(objSeparatorAddresses, 4, intRow);
			lblCountAddresses = UserInterface.CreateLabel ("Selected Addresses = 0", true);
			lblCountAddresses.TextColor = UserInterface.objColorQuestionPrimary;
			objGridFooter.Children.Add(lblCountAddresses, 5, intRow);

			// Dual Panels
			objStackLayoutLeft = new StackLayout  
			{ 
				Orientation = StackOrientation.Vertical, 
				HorizontalOptions = LayoutOptions.Fill, 
				VerticalOptions = LayoutOptions.Fill,
				Children = {
					 objGridSource
				}
			};

			// Layout nests as: main vertical stack holding a horizontal content stack (scrolling
			// source panel left, target panel right) above the footer.
			objScrollViewLeft = new ScrollView
			{
				Orientation = ScrollOrientation.Vertical,
				HorizontalOptions = LayoutOptions.Fill, 
				VerticalOptions = LayoutOptions.Fill,
				Content = objStackLayoutLeft
			};

			objStackLayoutRight = new StackLayout  
			{ 
				Orientation = StackOrientation.Vertical, 
				HorizontalOptions = LayoutOptions.Fill, 
				VerticalOptions = LayoutOptions.Fill,
				Children = {
					 objGridTarget
				}
			};

			objStackLayoutContent = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.Fill, 
				VerticalOptions = LayoutOptions.Fill,
				Children = {
					 objScrollViewLeft,
					 objStackLayoutRight
				}
			};

			// Followed by the Page itself
			objStackLayoutMain = new StackLayout  
			{ 
				Orientation = StackOrientation.Vertical, 
				HorizontalOptions = LayoutOptions.Fill, 
				VerticalOptions = LayoutOptions.Fill,
				Children = {
					 objStackLayoutContent,
					 objGridFooter
				}
			};
			// The content must be set before ShowData and the list fill run, since both write into
			// controls now on screen.
			Content = objStackLayoutMain;

			// data fill - settings
			ShowData ();

			// data fill - address list
			bInitialized = false;
			// The fill runs before the PropertyChanged handler is hooked, so adding the initial
			// rows cannot trigger count updates.
			lvAddresses_Fill ();
			bInitialized = true;

			// register the address list
			UserInterface.AddressList = lvAddresses;
			// Called with both defaults true, so both footer counters get their first values.
			ChangeStatus();
			// Item toggles reach this page through the list's PropertyChanged event together with
			// the UserInterface.AddressList_ItemToggled flag, which is why the list is registered
			// with UserInterface just before.
			lvAddresses.PropertyChanged += lvAddresses_PropertyChanged;

			// Hooked last, so the first size pass already sees the finished target grid.
			SizeChanged += Page_SizeChanged;

			IsBusy = false;
		}

		/// <summary>
		/// Sets the target grid's address column from orientation: wider than tall gives 400 units,
		/// otherwise 275. For example, a 1024 by 768 layout uses 400.
		/// </summary>
		void Page_SizeChanged(object sender, EventArgs e)
		{
			double			dblWidth;


			// Restrict the width of the List to ensure
			// front number in the Address is not cut off on narrow tables

			if (Width > Height)
				dblWidth = 400;
			else
				dblWidth = 275;

			// Assigning a double uses the implicit conversion to an absolute GridLength.
			objGridTarget.ColumnDefinitions[1].Width = dblWidth;
		}

		//DISPLAY DATA
		private void ShowData()
		{
			// Copies the source property's UPRN and formatted address into the read-only entries.
			entUPRN_Source.Text = objModule.UPRN;
			entAddress_Source.Text = objModule.FormattedAddress;
		}

		//SAVE DATA
		private async Task<bool> SaveData()
		{
			int						intCount = 0;
			// Validation runs first; it shows its own alert and returns false, which skips the
			// confirmation and the whole copy.
			bool					bResult = ValidateData ();

			if (bResult)
			{
				intCount = CountSelectedAddresses ();
				// The confirmation quotes the selected target count; declining returns false, so
				// the caller stays on the page.
				bResult = await UserInterface.Alert_Confirm("You have Chosen to COPY Selected Modules from the Selected Property into (" + intCount.ToString() + ") Other Properties.", "Do you wish to Continue?", true);
			}

			if (bResult)
			{
				LifespanDatabaseAccess< EntityLookupAttribute >	objLookupAccess;
				LifespanDatabaseAccess< EntityPropertyAttribute >	objPropertyAttributeAccess;
				// The source is identified two ways: by Id for table lookups and by UPRN, which is
				// written into each target's Cloned From attribute.
				int					intPropertyId_Source = objModule.Id;
				string				strPropertyCode_Source = objModule.UPRN;
				string				strExpression_Source;
				string				strExpression_Target;
				string				strExpression_Output;
				int					intPropertyId_Target;
				IList< EntityLookupAttribute >
									objLookupList;
				EntityLookupAttribute
									objItemLookup;
				IList< EntityPropertyAttribute >
									objPropertyAttributeList;
				EntityPropertyAttribute
									objItemPropertyAttribute;				
				int					intLookupAttributeId;
				int					intPropertyAttributeId_Source;
				int					intPropertyAttributeId_Target;
				IList< EntityWork >	objWorkList;
				EntityWork			objItemWork;
				IList< EntityHHSRS > objHHSRSList;
				EntityHHSRS			objItemHHSRS;
				IList< EntityDecentHomes >
									objDecentHomesList;
				EntityDecentHomes	objItemDecentHomes;
				IList< EntityWhqs > objWhqsList;
				EntityWhqs			objItemWhqs;
				bool				bTransfer = false;
				string				strAttributeName = "";
				IList< EntityRdSAPData_994_1 >
									objRdSAPData_994_1List;
				IList< EntityRdSAPData_994_2 >
									objRdSAPData_994_2List;
				IList< EntityRdSAPData_994_3 >
									objRdSAPData_994_3List;
				IList< EntityRdSAPImprovements_994_1 >
									objRdSAPImprovements_994_1List;
				IList< EntityRdSAPImprovements_994_2 >
									objRdSAPImprovements_994_2List;
				IList< EntityOAData_992 >
									objOADataList;
				int					intSurveyType = 0;
				// Declared outside the target loop and never reset, so each attribute alert also
				// repeats the lines logged for earlier targets.
				string				strMessage = "";


				// Targets are handled one at a time in list order; for each, the survey type and
				// Cloned From attribute are written first, then each module whose switch is on.
				foreach (AddressCellData objItem in lstAddresses)
				{
					if (objItem.Selected)
					{
						intPropertyId_Target = objItem.PropertyId;

						// The target filter is used for tables keyed by PropertyId; the
						// PropertyCode filter is used for the Energy and OA tables, which hold the
						// property id in a PropertyCode column.
						strExpression_Target = "PropertyId = " + intPropertyId_Target.ToString();
						strExpression_Output = "PropertyCode = " + intPropertyId_Target.ToString();

						// find Survey Type - Target
						this.FindSurveyType(intPropertyId_Target, ref intSurveyType);

						// save Survey Type - Target
						this.SaveSurveyTypeAsCloned(intPropertyId_Target, intSurveyType);

						// By this point the target's survey-type row has been found and pointed at
						// the Cloned location, or a new one inserted if none was found.
						objLookupAccess = LifespanDatabaseAccess< EntityLookupAttribute >.Create ();
						objPropertyAttributeAccess = LifespanDatabaseAccess< EntityPropertyAttribute >.Create ();

						// find LookupAttribute UPRN
						strExpression_Source = "Name = " + General.sqlText("Cloned From");
						// Looks up the Cloned From attribute definition by name; if it does not
						// exist, the step is skipped and the target gets no source reference.
						objLookupList = objLookupAccess.Select("LookupAttribute", strExpression_Source);
						if (objLookupList.Count > 0)
						{
							objItemLookup = objLookupList.First();
							intLookupAttributeId = objItemLookup.Id;

							// find PropertyAttribute
							objPropertyAttributeList = objPropertyAttributeAccess.Find(f => f.PropertyId == intPropertyId_Target
								&& f.AttributeId == intLookupAttributeId);
							// Keeps one Cloned From value per target: an existing row is
							// overwritten with the source UPRN, otherwise a new row is inserted
							// with empty locations and ValueId 0.
							if (objPropertyAttributeList.Count > 0)
							{
								objItemPropertyAttribute = objPropertyAttributeList.First();
								objItemPropertyAttribute.Value = strPropertyCode_Source;
								objPropertyAttributeAccess.Update(objItemPropertyAttribute);
							}
							else
							{
								objItemPropertyAttribute = new EntityPropertyAttribute();
								objItemPropertyAttribute.Id = 0;
								objItemPropertyAttribute.PropertyId = intPropertyId_Target;
								objItemPropertyAttribute.AttributeId = intLookupAttributeId;
								objItemPropertyAttribute.Location = "";
								objItemPropertyAttribute.SubLocation = "";
								objItemPropertyAttribute.ValueId = 0;
								objItemPropertyAttribute.Value = strPropertyCode_Source;
								objPropertyAttributeAccess.Insert(objItemPropertyAttribute);
							}
						}

						// Every module check repeats the permission test because a switch is never
						// created without it.
						if (General.PermissionPropertyAttribute)
							bTransfer = swCopyPA.IsToggled;
						else
							bTransfer = false;
						if (bTransfer)
						{
							// Attributes are replaced in two passes: first the target's own
							// non-mandatory cloneable attributes and their works are deleted, then
							// the source's matching attributes and works are inserted.
							LifespanDatabaseAccess< EntityWork > objWorkAccess2 = LifespanDatabaseAccess< EntityWork >.Create ();

							// find LookupAttribute - to be deleted
							objPropertyAttributeList = objPropertyAttributeAccess.Find(f => f.PropertyId == intPropertyId_Target);
							// bTransfer is reused per row and reset to false, so a row is deleted
							// only when its lookup exists, its name is not mandatory and the
							// lookup is marked cloneable.
							foreach (EntityPropertyAttribute objItemPropertyAttribute2 in objPropertyAttributeList)
							{
								bTransfer = false;
								strAttributeName = "";

								intLookupAttributeId = objItemPropertyAttribute2.AttributeId;
								objLookupList = objLookupAccess.Find(f => f.Id == intLookupAttributeId);
								if (objLookupList.Count > 0)
								{
									objItemLookup = objLookupList.First();
									strAttributeName = objItemLookup.Name;

									// Delete only those that are "non-mandatory" and "cloneable"
									if (!PropertyAttribute.IsAttributeMandatory(strAttributeName))
										bTransfer = objItemLookup.IsCloneable;
								}

								if (bTransfer)
								{
									intPropertyAttributeId_Target = objItemPropertyAttribute2.Id;

									// Works are deleted before their parent attribute row, so no
									// work is left pointing at a removed attribute.
									objWorkList = objWorkAccess2.Find(f => f.PropertyAttributeId == intPropertyAttributeId_Target);
									foreach (EntityWork objItemWork2 in objWorkList)
									{
										objWorkAccess2.Delete(objItemWork2);
									}

									// The Cloned From row written above is removed here only if
									// its lookup is marked cloneable and not mandatory.
									objPropertyAttributeAccess.Delete(objItemPropertyAttribute2);
								}
							}

							// find LookupAttribute - to be copied
							objPropertyAttributeList = objPropertyAttributeAccess.Find(f => f.PropertyId == intPropertyId_Source
								&& !f.IsDeleted);
							// Only source rows not flagged IsDeleted are copied, with the same
							// cloneable and non-mandatory filter as the delete pass.
							foreach (EntityPropertyAttribute objItemPropertyAttribute2 in objPropertyAttributeList)
							{
								bTransfer = false;
								strAttributeName = "";

								intLookupAttributeId = objItemPropertyAttribute2.AttributeId;
								objLookupList = objLookupAccess.Find(f => f.Id == intLookupAttributeId);
								if (objLookupList.Count > 0)
								{
									objItemLookup = objLookupList.First();
									strAttributeName = objItemLookup.Name;

									// Copy only those that are "non-mandatory" and "cloneable"
									if (!PropertyAttribute.IsAttributeMandatory(strAttributeName))
										bTransfer = objItemLookup.IsCloneable;
								}

								// The copy takes the source row's locations and values, resets Id
								// to 0, and sets IsDeleted and DataChanged to false.
								if (bTransfer)
								{
									// add new Property Attribute
									objItemPropertyAttribute = new EntityPropertyAttribute();
									objItemPropertyAttribute.Id = 0;
									objItemPropertyAttribute.PropertyId = intPropertyId_Target;
									objItemPropertyAttribute.AttributeId = intLookupAttributeId;
									objItemPropertyAttribute.Location = objItemPropertyAttribute2.Location;
									objItemPropertyAttribute.SubLocation = objItemPropertyAttribute2.SubLocation;
									objItemPropertyAttribute.ValueId = objItemPropertyAttribute2.ValueId;
									objItemPropertyAttribute.Value = objItemPropertyAttribute2.Value;
									objItemPropertyAttribute.IsDeleted = false;
									objItemPropertyAttribute.DataChanged = false;
									objPropertyAttributeAccess.Insert(objItemPropertyAttribute);

									intPropertyAttributeId_Source = objItemPropertyAttribute2.Id;
									// The new attribute's Id is read from the object after Insert
									// and becomes the parent key of every copied work.
									intPropertyAttributeId_Target = objItemPropertyAttribute.Id;

									// COPY WORKS
									objWorkList = objWorkAccess2.Find(f => f.PropertyAttributeId == intPropertyAttributeId_Source);
									// Each copied attribute and work adds a line to the log shown
									// once this target's attribute pass ends.
									strMessage += "PROPERTY ATTRIBUTE: Component Number = " + objItemPropertyAttribute.Location
											+ ", LookupAttributeId = " + objItemPropertyAttribute.AttributeId.ToString()
											+ ", PropertyId_Source = " + intPropertyId_Source.ToString()
											+ ", PropertyIdTarget = " + intPropertyId_Target.ToString()
											+ ", PropertyAttributeId_Source = " + intPropertyAttributeId_Source.ToString()
											+ ", PropertyAttributeId_Target = " + intPropertyAttributeId_Target.ToString()
											+ ", AttributeName = " + strAttributeName
											+ ", Value = " + objItemPropertyAttribute.Value
											+ "\n";
									// Each source work gets a new row with Id 0 under the new
									// attribute, copying rate, condition, priority, quantity,
									// cost, action date and completed flag.
									foreach (EntityWork objItemWork2 in objWorkList)
									{
										objItemWork = new EntityWork();
										objItemWork.Id = 0;
										objItemWork.RateId = objItemWork2.RateId;
										objItemWork.PropertyAttributeId = intPropertyAttributeId_Target;
										objItemWork.Condition = objItemWork2.Condition;
										objItemWork.Priority = objItemWork2.Priority;
										objItemWork.Quantity = objItemWork2.Quantity;
										objItemWork.Cost = objItemWork2.Cost;
										objItemWork.ActionDate = objItemWork2.ActionDate;
										objItemWork.Completed = objItemWork2.Completed;
										objWorkAccess2.Insert(objItemWork);
										strMessage += "BUILDING COMPONENT: LookupRateId = " + objItemWork.RateId
												+ ", PropertyAttributeId_Source = " + intPropertyAttributeId_Source.ToString()		
												+ ", PropertyAttributeId_Target = " + objItemWork.PropertyAttributeId.ToString()
												+ ", Condition = " + objItemWork.Condition
												+ ", Priority = " + objItemWork.Priority
												+ ", ActionDate = " + objItemWork.ActionDate.ToString()
												+ "\n";
									}
									strMessage += "\n";
								}
							}

							// The log alert is shown once per target whose attributes were copied.
							UserInterface.Alert ("PROPERTY ATTRIBUTE INFORMATION", strMessage, true);
						}

						if (General.PermissionHHSRS)
							bTransfer = swCopyHHSRS.IsToggled;
						else
							bTransfer = false;
						if (bTransfer)
						{
							// find HHSRS
							LifespanDatabaseAccess< EntityHHSRS > objHHSRSAccess = LifespanDatabaseAccess< EntityHHSRS >.Create ();
							// Only the first HHSRS record of the source is copied; the same
							// first-record rule applies to DH, WHQS, Energy and OA below.
							objHHSRSList = objHHSRSAccess.Find(f => f.PropertyId == intPropertyId_Source);
							if (objHHSRSList.Count > 0)
							{
								objItemHHSRS = objHHSRSList.First();
								// The fetched source entity has its PropertyId changed to the
								// target and is then written, so the one object serves as the
								// target's record.
								objItemHHSRS.PropertyId = intPropertyId_Target;
								// Inserts when the target has no HHSRS row for its PropertyId,
								// otherwise updates; DH and WHQS below follow the same pattern
								// with their own table names.
								if (!objHHSRSAccess.HasRecords ("HHSRS", strExpression_Target))
									objHHSRSAccess.Insert(objItemHHSRS);
								else
									objHHSRSAccess.Update(objItemHHSRS);
							}
						}

						if (General.PermissionDecentHomes)
							bTransfer = swCopyDH.IsToggled;
						else
							bTransfer = false;
						if (bTransfer)
						{
							// find Decent Homes
							LifespanDatabaseAccess< EntityDecentHomes > objDecentHomesAccess = LifespanDatabaseAccess< EntityDecentHomes >.Create ();
							objDecentHomesList = objDecentHomesAccess.Find(f => f.PropertyId == intPropertyId_Source);
							if (objDecentHomesList.Count > 0)
							{
								objItemDecentHomes = objDecentHomesList.First();
								objItemDecentHomes.PropertyId = intPropertyId_Target;
								if (!objDecentHomesAccess.HasRecords ("DecentHomes", strExpression_Target))
									objDecentHomesAccess.Insert(objItemDecentHomes);
								else
									objDecentHomesAccess.Update(objItemDecentHomes);
							}
						}

						if (General.PermissionWHQS)
							bTransfer = swCopyWHQS.IsToggled;
						else
							bTransfer = false;
						if (bTransfer)
						{
							// find WHQS
							LifespanDatabaseAccess< EntityWhqs > objWhqsAccess = LifespanDatabaseAccess< EntityWhqs >.Create ();
							objWhqsList = objWhqsAccess.Find(f => f.PropertyId == intPropertyId_Source);
							if (objWhqsList.Count > 0)
							{
								objItemWhqs = objWhqsList.First();
								objItemWhqs.PropertyId = intPropertyId_Target;
								if (!objWhqsAccess.HasRecords ("WHQS", strExpression_Target))
									objWhqsAccess.Insert(objItemWhqs);
								else
									objWhqsAccess.Update(objItemWhqs);
							}
						}

						if (General.PermissionEnergy)
							bTransfer = swCopyEnergy.IsToggled;
						else
							bTransfer = false;
						if (bTransfer)
						{
							// find RdSAPData_994_1
							LifespanDatabaseAccess< EntityRdSAPData_994_1 > objRdSAPData_994_1Access = LifespanDatabaseAccess< EntityRdSAPData_994_1 >.Create ();
							// The three RdSAP data tables are looked up by PropertyCode compared
							// with the source Id; the two improvement tables use PropertyId.
							objRdSAPData_994_1List = objRdSAPData_994_1Access.Find (f => f.PropertyCode == intPropertyId_Source);

							// find RdSAPData_994_2
							LifespanDatabaseAccess< EntityRdSAPData_994_2 > objRdSAPData_994_2Access = LifespanDatabaseAccess< EntityRdSAPData_994_2 >.Create ();
							objRdSAPData_994_2List = objRdSAPData_994_2Access.Find (f => f.PropertyCode == intPropertyId_Source);

							// find RdSAPData_994_3
							LifespanDatabaseAccess< EntityRdSAPData_994_3 > objRdSAPData_994_3Access = LifespanDatabaseAccess< EntityRdSAPData_994_3 >.Create ();
							objRdSAPData_994_3List = objRdSAPData_994_3Access.Find (f => f.PropertyCode == intPropertyId_Source);

							// find RdSAPImprovements_994_1
							LifespanDatabaseAccess< EntityRdSAPImprovements_994_1 > objRdSAPData_Imp_994_1Access = LifespanDatabaseAccess< EntityRdSAPImprovements_994_1 >.Create ();
							objRdSAPImprovements_994_1List = objRdSAPData_Imp_994_1Access.Find (f => f.PropertyId == intPropertyId_Source);

							// find RdSAPImprovements_994_2
							LifespanDatabaseAccess< EntityRdSAPImprovements_994_2 > objRdSAPData_Imp_994_2Access = LifespanDatabaseAccess< EntityRdSAPImprovements_994_2 >.Create ();
							objRdSAPImprovements_994_2List = objRdSAPData_Imp_994_2Access.Find (f => f.PropertyId == intPropertyId_Source);

							// Each table present in the source is handled on its own: its first
							// record is moved to the target and inserted or updated, so a table
							// missing in the source leaves the target's row unchanged.
							if (objRdSAPData_994_1List.Count > 0)
							{
								objRdSAPData_994_1List.First().PropertyCode = intPropertyId_Target;
								if (!objRdSAPData_994_1Access.HasRecords("P_Data_RDSAP_994_1", strExpression_Output))
									objRdSAPData_994_1Access.Insert(objRdSAPData_994_1List.First());
								else
									objRdSAPData_994_1Access.Update(objRdSAPData_994_1List.First());
							}

							if (objRdSAPData_994_2List.Count > 0)
							{
								objRdSAPData_994_2List.First().PropertyCode = intPropertyId_Target;
								if (!objRdSAPData_994_2Access.HasRecords("P_Data_RDSAP_994_2", strExpression_Output))
									objRdSAPData_994_2Access.Insert(objRdSAPData_994_2List.First());
								else
									objRdSAPData_994_2Access.Update(objRdSAPData_994_2List.First());
							}

							if (objRdSAPData_994_3List.Count > 0)
							{
								objRdSAPData_994_3List.First().PropertyCode = intPropertyId_Target;
								if (!objRdSAPData_994_3Access.HasRecords("P_Data_RDSAP_994_3", strExpression_Output))
									objRdSAPData_994_3Access.Insert(objRdSAPData_994_3List.First());
								else
									objRdSAPData_994_3Access.Update(objRdSAPData_994_3List.First());
							}

							if (objRdSAPImprovements_994_1List.Count > 0)	
							{
								objRdSAPImprovements_994_1List.First().PropertyId = intPropertyId_Target;
								if (!objRdSAPData_Imp_994_1Access.HasRecords("P_Improvements_RDSAP_994_1", strExpression_Target))
									objRdSAPData_Imp_994_1Access.Insert(objRdSAPImprovements_994_1List.First());
								else
									objRdSAPData_Imp_994_1Access.Update(objRdSAPImprovements_994_1List.First());
							}

							if (objRdSAPImprovements_994_2List.Count > 0)	
							{
								objRdSAPImprovements_994_2List.First().PropertyId = intPropertyId_Target;
								if (!objRdSAPData_Imp_994_2Access.HasRecords("P_Improvements_RDSAP_994_2", strExpression_Target))
									objRdSAPData_Imp_994_2Access.Insert(objRdSAPImprovements_994_2List.First());
								else
									objRdSAPData_Imp_994_2Access.Update(objRdSAPImprovements_994_2List.First());
							}
						}

						// OA data is tied to the same Energy switch and permission, so Energy and
						// OA are always copied together.
						if (General.PermissionEnergy)
							bTransfer = swCopyEnergy.IsToggled;
						else
							bTransfer = false;
						if (bTransfer)
						{
							// find OAData_992
							LifespanDatabaseAccess< EntityOAData_992 > objOADataAccess = LifespanDatabaseAccess< EntityOAData_992 >.Create ();
							objOADataList = objOADataAccess.Find (f => f.PropertyCode == intPropertyId_Source);
							if (objOADataList.Count > 0)
							{
								EntityOAData_992 objItemOAData = objOADataList.First();
								objItemOAData.PropertyCode = intPropertyId_Target;
								if (!objOADataAccess.HasRecords("P_Data_OA_992", strExpression_Output))
									objOADataAccess.Insert(objItemOAData);
								else
									objOADataAccess.Update(objItemOAData);
							}
						}
					}
				}

				// The success count is the number of selected addresses taken before the loop.
				UserInterface.Alert ("Modules from the Selected Property have been Successfully Copied into (" + intCount.ToString() + ") Other Properties.", true);
			}

			// True only when validation passed and the user confirmed; the caller uses it to
			// decide whether to leave the page.
			return bResult;
		}

		/// <summary>
		/// Finds the property's survey-type row by checking each location in the Survey Type group
		/// in turn and stopping at the first match. The ref output is reset to 0, so it stays 0
		/// when nothing matches; the result is that row's PropertyLocation_Id, not a location id.
		/// </summary>
		private bool FindSurveyType(int intPropertyId, ref int intPropertyLocationId)
		{
			LifespanDatabaseAccess< EntityPropertyLocation >  objAccess = LifespanDatabaseAccess< EntityPropertyLocation >.Create ();
			IList< EntityPropertyLocation > objSurveyTypeList;
			EntityPropertyLocation objItemSurveyType;
			bool				bSuccess = false;

			intPropertyLocationId = 0;

			// find Survey Type
			foreach (EntityLocation objItemLocation in FindLocations())
			{
				// The loop variable is captured by the lambda; the Find runs at once inside each
				// iteration, so each query sees the current location.
				objSurveyTypeList = objAccess.Find(f => f.Property_Id == intPropertyId
					&& f.Location_Id == objItemLocation.Id);
				if (objSurveyTypeList.Count > 0)
				{
					bSuccess = true;
					objItemSurveyType = objSurveyTypeList.First();
					intPropertyLocationId = objItemSurveyType.PropertyLocation_Id;
					break;
				}
			}

			return bSuccess;
		}

		/// <summary>
		/// Points the property's survey type at the Survey Type location named Cloned. With a
		/// positive id whose row is found, that row's location is updated; otherwise a new row is
		/// inserted. Returns false, writing nothing, when no Cloned location exists.
		/// </summary>
		private bool SaveSurveyTypeAsCloned(int intPropertyId, int intPropertyLocationId)
		{
			int				intLocationId_Cloned = 0;
			bool			bFound = false;
			bool			bSuccess = false;

			LifespanDatabaseAccess< EntityPropertyLocation >  objAccess = LifespanDatabaseAccess< EntityPropertyLocation >.Create ();
			IList< EntityPropertyLocation > objSurveyTypeList = null;
			EntityPropertyLocation objItemSurveyType = null;

			// find LocationId for Cloned
			foreach (EntityLocation objItemLocation in FindLocations())
			{
				// Matching by name is exact and case-sensitive; the first location named Cloned
				// wins.
				if (objItemLocation.Name == "Cloned")
				{
					intLocationId_Cloned = objItemLocation.Id;
					break;
				}
			}

			// A Cloned id of 0 means no such location, so nothing is written.
			if (intLocationId_Cloned > 0)
			{
				// find Survey Type
				if (intPropertyLocationId > 0)
				{
					objSurveyTypeList = objAccess.Find(f => f.Property_Id == intPropertyId
						&& f.PropertyLocation_Id == intPropertyLocationId);
					// An id of 0, as FindSurveyType returns when no row matched, skips the search
					// and goes straight to inserting.
					bFound = (objSurveyTypeList.Count > 0);
				}
				else
					bFound = false;

				if (bFound)
				{
					objItemSurveyType = objSurveyTypeList.First();
					objItemSurveyType.Location_Id = intLocationId_Cloned;
					objAccess.Update(objItemSurveyType);
				}
				else
				{
					// The new row sets only property and location; other fields keep their
					// defaults.
					objItemSurveyType = new EntityPropertyLocation();
					objItemSurveyType.Property_Id = intPropertyId;
					objItemSurveyType.Location_Id = intLocationId_Cloned;
					objAccess.Insert(objItemSurveyType);
				}

				bSuccess = true;
			}

			return bSuccess;
		}

		/// <summary>
		/// Returns the locations belonging to the first group named Survey Type, or null when no
		/// such group exists.
		/// </summary>
		private IList< EntityLocation > FindLocations()
		{
			LifespanDatabaseAccess< EntityLocationGroup >	objGroupAccess = LifespanDatabaseAccess< EntityLocationGroup >.Create ();
			LifespanDatabaseAccess< EntityLocation >		objLocationAccess = LifespanDatabaseAccess< EntityLocation >.Create ();
			IList< EntityLocationGroup > objGroupList;
			EntityLocationGroup objItemLocationGroup;
			IList< EntityLocation > objLocationList = null;

			// find Survey Type
			objGroupList = objGroupAccess.Find(f => f.Name == "Survey Type").OrderBy(o => o.Name).ToList();
			if (objGroupList.Count > 0)
			{
				objItemLocationGroup = objGroupList.First();
				objLocationList = objLocationAccess.Find(f => f.Group_Id == objItemLocationGroup.Id);
			}

			return objLocationList;
		}

		/// <summary>
		/// Checks run in a fixed order and only the first failure is reported: no module switched
		/// on, then attributes on with a count of 0, then no address selected. For example, with
		/// HHSRS on and no address ticked, the third message is shown.
		/// </summary>
		private bool ValidateData()
		{
			bool				bResult = true;
			string				strMessage = "";
			// Both counts are taken up front; CountSelectedPA returns 0 when attributes are off,
			// so bCopyPA matters only in the second check.
			bool				bCopyPA = (this.CountSelectedPA() > 0);
			bool				bCopyAddresses = (this.CountSelectedAddresses() > 0);
			bool				bCopyAttributes = false;
			bool				bCopyHHSRS = false;
			bool				bCopyDH = false;
			bool				bCopyWHQS = false;
			bool				bCopySHQS = false;
			bool				bCopyEnergy = false;

			// Each switch is read only under its permission, since switches for unpermitted
			// modules were never created.
			if (General.PermissionPropertyAttribute)
				bCopyAttributes = swCopyPA.IsToggled;
			if (General.PermissionHHSRS)
				bCopyHHSRS = swCopyHHSRS.IsToggled;
			if (General.PermissionDecentHomes)
				bCopyDH = swCopyDH.IsToggled;
			if (General.PermissionWHQS)
				bCopyWHQS = swCopyWHQS.IsToggled;
			if (General.PermissionSHQS)
				bCopySHQS = swCopySHQS.IsToggled;
			if (General.PermissionEnergy)
				bCopyEnergy = swCopyEnergy.IsToggled;

			// The SHQS switch is counted here even though it is created disabled and has no copy
			// step in SaveData.
			if (!bCopyAttributes && !bCopyHHSRS && !bCopyDH && !bCopyWHQS && !bCopySHQS
				&& !bCopyEnergy)
			{
				bResult = false;
				strMessage = "You MUST Select at Least One Module Before Proceeding.";
			}
			else if (bCopyAttributes && !bCopyPA)
			{
				bResult = false;
				strMessage = "You MUST Select at Least One Property Attribute Before Proceeding.";
			}
			else if (!bCopyAddresses)
			{
				bResult = false;
				strMessage = "You MUST Select at Least One Property Address Before Proceeding.";
			}

			// Raise the Mandatory Warning
			if (!bResult)
			{
				// The alert is shown from here, so callers only need the returned flag.
				UserInterface.Alert (strMessage, true);
			}

			return bResult;
		}

		protected void ShowHelp_Clicked()
		{
			UserInterface.OpenHelp();
		}

		/// <summary>
		/// Returns 0 unless attributes are permitted and switched on; otherwise it counts every
		/// LookupAttribute row with IsCloneable = 1 in the database, independent of the source
		/// property's own attributes.
		/// </summary>
		protected int CountSelectedPA()
		{
			int				intCount = 0;

			if (General.PermissionPropertyAttribute && swCopyPA.IsToggled)
			{
				LifespanDatabaseAccess< EntityLookupAttribute >	objLookupAccess = LifespanDatabaseAccess< EntityLookupAttribute >.Create ();

				intCount = objLookupAccess.Count("LookupAttribute", "IsCloneable = 1");
			}

			return intCount;
		}

		/// <summary>
		/// Counts rows whose Selected flag is set; 0 for an empty list.
		/// </summary>
		protected int CountSelectedAddresses()
		{
			int				intCount = 0;

			foreach (AddressCellData objItem in lstAddresses)
			{
				if (objItem.Selected)
					intCount++;
			}

			return intCount;
		}

		/// <summary>
		/// The two flags let callers refresh only the counter they affect, since the attribute
		/// count costs a database query.
		/// </summary>
		protected void ChangeStatus(bool bCountPA = true, bool bCountAddresses = true)
		{
			if (bCountPA)
			{
				if (General.PermissionPropertyAttribute && swCopyPA.IsToggled)
				{
					objSeparatorPA.IsVisible = true;
					lblCountPA.Text = "Selected Attributes = " + this.CountSelectedPA().ToString();
					UserInterface.PadLabel (ref lblCountPA);
				}
				else
				{
					objSeparatorPA.IsVisible = false;
					// The attribute counter is blanked rather than showing 0 when attributes are
					// not being copied.
					lblCountPA.Text = "";
				}
			}

			if (bCountAddresses)
			{
				lblCountAddresses.Text = "Selected Addresses = " + this.CountSelectedAddresses().ToString();
				UserInterface.PadLabel (ref lblCountAddresses);
			}
		}

		protected void lvAddresses_ItemTapped(object sender, ItemTappedEventArgs e)
		{
			// Clears the list's own selection so a tapped row does not stay highlighted; targets
			// are chosen through each row's Selected flag.
			lvAddresses.SelectedItem = null;
		}

		protected void lvAddresses_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// A List Item was Toggled
			if (UserInterface.AddressList_ItemToggled)
			{
				// Only the address counter changes when a row is toggled, so the attribute query
				// is skipped.
				ChangeStatus (false, true);
			}
		}

		/// <summary>
		/// SHQS is left out of select-all, matching its switch being created disabled. The
		/// attribute picker button follows the select-all state only when the Attributes switch was
		/// created.
		/// </summary>
		protected void swSelectAll_Toggled(object sender, ToggledEventArgs e)
		{
			bool			bSelect = swSelectAll.IsToggled;

			if (General.PermissionPropertyAttribute)
				swCopyPA.IsToggled = bSelect;
			if (General.PermissionHHSRS)
				swCopyHHSRS.IsToggled = bSelect;
			if (General.PermissionDecentHomes)
				swCopyDH.IsToggled = bSelect;
			if (General.PermissionWHQS)
				swCopyWHQS.IsToggled = bSelect;
			if (General.PermissionEnergy)
				swCopyEnergy.IsToggled = bSelect;

			if (General.PermissionPropertyAttribute)
				btnSelectPA.IsVisible = bSelect;
			ChangeStatus (true, false);
		}

		/// <summary>
		/// Shows the picker button only while attributes are switched on and refreshes the
		/// attribute counter.
		/// </summary>
		protected void swCopyPA_Toggled(object sender, ToggledEventArgs e)
		{
			btnSelectPA.IsVisible = swCopyPA.IsToggled;
			ChangeStatus (true, false);
		}

		protected async void btnSelectPA_OnButtonClicked(object sender, EventArgs e)
		{
			// The picker is opened for the detail page's attribute module, with the mode set
			// before the push so the picker knows it was opened for copying.
			Core.Modules.PropertyAttribute objItem = UserInterface.DetailPage.GetModulePA();
			UserInterface.PAMode = UserInterface.PropertyAttributePageMode.CopyAttributes;
			await Navigation.PushAsync(new ModulePropertyAttributePage(objItem));
		}

		/// <summary>
		/// Sets Selected on every row to the switch state.
		/// </summary>
		protected void swCopyAll_Toggled(object sender, ToggledEventArgs e)
		{
			bool			bSelect = swCopyAll.IsToggled;

			foreach (AddressCellData objItem in lstAddresses)
			{
				objItem.Selected = bSelect;
			}
		}

		/// <summary>
		/// Stays on the page when SaveData returns false; on success the shared refresh flag is set
		/// so the address list reloads, then the page is popped.
		/// </summary>
		protected async void btnSave_OnButtonClicked(object sender, EventArgs e)
		{
			if (await this.SaveData ())
			{
				// refresh Addresses
				General.AddressListRefresh = true;

				Navigation.PopAsync();
			}
		}

		/// <summary>
		/// Loads the target rows from the master page's address list, leaving out any address whose
		/// formatted text equals the source's.
		/// </summary>
		protected void lvAddresses_Fill()
		{
			IList< Address > objList = UserInterface.MasterPage.lvAddressList_GetAddresses();
			// intCount is one less than the list size, so the list stays empty unless at least two
			// addresses exist, the source plus one other.
			int intCount = objList.Count - 1;
			AddressCellData objItem;
			int intLine = 1;
			string strAddress = objModule.FormattedAddress;

			lstAddresses.Clear();
			if (intCount > 0)
			{
				foreach (Address objAddress in objList)
				{
					// Rows are matched on formatted address text, not Id, so any address with the
					// same text as the source is also left out.
					if (objAddress.FormattedAddress == strAddress)
						continue;

					// store Cell
					objItem = new AddressCellData();
					objItem.PropertyId = objAddress.Id;
					objItem.UPRN = objAddress.UPRN;
					objItem.Address = objAddress.FormattedAddress;
					objItem.Statistics = objAddress.Statistics;
					objItem.Selected = false;

					// intLine starts at 1 and counts only added rows, so banding stays even after
					// skipped rows: the first added row gets the general colour, the second the
					// alternate colour.
					if ((intLine++ % 2) == 0)
						objItem.BackgroundColor = UserInterface.objColorBgRowAlt;
					else
						objItem.BackgroundColor = UserInterface.objColorBgGeneral;

					lstAddresses.Add(objItem);
				}
			}
		}

	}
}
