/*
 * Builds and runs the master pane of a master-detail layout. It lays out, in code, a header grid
 * around the XAML-declared address list lvAddressList: a logo, a "Property Details" button, a
 * filter entry and a count button. It also adds toolbar items for sign-out, sync, settings, help
 * and getting started. Picking an address stores it in UserInterface's shared state, sends it to
 * the parent IMaster's detail and attaches it to btnAddress, whose action sheet then works on that
 * property. List updates are flag-driven: callers set General.AddressListRefresh or
 * General.AddressListRefresh_SelectedItem to true, then call the matching refresh method, which
 * acts only while its flag is set and clears it afterwards.
 */
namespace DralaVio.Pages
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Xamarin.Forms;
	using DralaVio.Access;
	using DralaVio.Access.Entities;
	using DralaVio.Common;
	using DralaVio.Core;
	using DralaVio.Core.Modules;
	using DralaVio.Util;
	using DralaVio.ViewModels;
	

	// ==========================================================================
	// PAGE                                                            MainPage.Master.cs
	// ==========================================================================
	public partial class Main_Master  :  ContentPage, 
										 IAddressMatchObserver
	{
		// ----------------------------------------------------------------------
		// Constants                                                     Page Attributes
		// ----------------------------------------------------------------------
		private const string strClassName              = "MainPageMaster.xaml.cs";		// Used mainly for error handling

		private const int intColSpacingNavAndroid      = 3;							// Grid Columns - Horizontal spacing
		private const int intRowSpacingNavAndroid      = 3;							// Grid Rows    - Horizontal spacing

		private const int intColSpacingNavIOS          = 2;							// Grid Columns - Horizontal spacing
		private const int intRowSpacingNavIOS          = 2;							// Grid Rows    - Horizontal spacing

		private const int intColSpacingAndroid         = 5;							// Grid Columns - Horizontal spacing
		private const int intRowSpacingAndroid         = 5;							// Grid Rows    - Horizontal spacing

		private const int intColSpacingIOS             = 5;							// Grid Columns - Horizontal spacing
		private const int intRowSpacingIOS             = 5;							// Grid Rows    - Horizontal spacing

		private const int intColSpacingPhotoAndroid    = 12;						// Grid Columns - Horizontal spacing
		private const int intRowSpacingPhotoAndroid    = 5;							// Grid Rows    - Horizontal spacing

		private const int intColSpacingPhotoIOS        = 12;						// Grid Columns - Horizontal spacing
		private const int intRowSpacingPhotoIOS        = 5;							// Grid Rows    - Horizontal spacing

		/// <summary>
		/// Nav sizes are picked through Device.OnPlatform. Header row 0 is 58 high on iOS and 60 on
		/// the other platforms, and nav buttons are 54 high on every platform.
		/// </summary>
		private const int intHeightNavButton           = 54;
		private const int intHeightNavGrid             = 60;

		private const int intHeightNavButtonIOS        = 54;
		private const int intHeightNavGridIOS          = 58;

		private const int intWidthSeparator            = 1;

		private const int intButtonBorderRadius        = 8;		// Radius of the button border
		private const int intButtonBorderWidth         = 2;		// Width  of the button border

		/// <summary>
		/// lvAddressList_ChangeRowHeight adds 16 to either base height when large cells are on.
		/// This gives row heights of 96 or 70 with appointments or schedule shown, and 70 or 54
		/// without them.
		/// </summary>
		private const int intAddressListRowHeight_ShowAppointments = 80;		// Height of an Address List row if Address List > Show Appointments is TRUE
		private const int intAddressListRowHeight_HideAppointments = 54;		// Height of an Address List row if Address List > Show Appointments is FALSE



		// ----------------------------------------------------------------------
		// Attributes                                                    Page Attributes
		// ----------------------------------------------------------------------
		public IAppAudit AppAudit { get; set; }

		// ----------------------------------------------------------------------
		// Attributes                                                    Page Controls
		// ----------------------------------------------------------------------
		private ToolbarItem objLogin;
		private ToolbarItem objSync;
		private ToolbarItem objSettings;
		private ToolbarItem objHelp;
		private ToolbarItem objQuickStart;

		private ButtonEx btnAddress;

		private ImageEx  imgLogo;
		private EntryEx  entFilter;
		private ButtonEx btnFilter;

		/// <summary>
		/// Holds the last non-null address picked in the list. The navigation-map actions read it.
		/// A list refresh clears btnAddress.CommandParameter but leaves this field as it is.
		/// </summary>
		private Address  objSelectedAddress;

		/// <summary>
		/// objColorSeparator is used by this page's own separator builders. The button colours are
		/// used by CreateButtonNav, objColorBgRowAlt by CreateShading, and objColorBgHeader as the
		/// header grid background.
		/// </summary>
		private Color objColorSeparator		= Color.FromHex ("#B0306B");
		private Color objColorSeparatorAlt	= Color.FromHex ("#837E7C");
		private Color objColorBgHeader		= Color.FromHex ("#E5E4E2");

		private Color objColorBgRowAlt		= Color.FromHex ("#F9F8F6");

		private Color objColorLabelEnabled	= Color.FromHex ("#6D6363");

		private Color objColorButtonBorder	= Color.FromHex ("#B0306B");
		private Color objColorButtonText	= Color.FromHex ("#6D6363");
		private Color objColorButtonBackground = Color.FromHex ("#FFFFFF");

		private Color objColorUPRN			= Color.FromHex ("#B0306B");

		private Font objFontMedium			= Font.SystemFontOfSize (NamedSize.Medium);

		/// <summary>
		/// Set in OnParentSet from a Parent that implements IMaster. While it is null, list
		/// selections are ignored.
		/// </summary>
		private IMaster mMaster; 
	


		// --------------------------------------------------------------------------
		// Event                                                              SetPageConstructor
		// --------------------------------------------------------------------------
		/// <summary>Sets the Constructor for the Page</summary>
		// --------------------------------------------------------------------------
		public Main_Master ()
		{
			// Created before the try block so that the catch handler can always audit a
			// construction error.
			AppAudit = new AppAudit ();

			try
			{
				// --------------------------------------------------------------------------------------------------------
				// Initialise the Control Positions/Values
				// --------------------------------------------------------------------------------------------------------
				InitializeComponent ();

				// Registers this page as the current master in UserInterface's static state and
				// clears the module and energy pages. OnAppearing repeats this, so the
				// registration is restored whenever the page shows again.
				UserInterface.MasterPage = this;
				UserInterface.ModulePage = null;
				UserInterface.EnergyMasterPage = null;

				// With PhotoRestrictions true, the Settings sheet leaves out "Change Photo Size"
				// and "Change Photo Quality". The quick-start flag follows the WHQS version check.
				General.PhotoRestrictions = true;
				General.ShowQuickStart    = (General.IsSoftwareVersion_WHQS ());

				Padding = new Thickness (0, 0, 0, 0);

				// --------------------------------------------------------------------------------------------------------
				// Define the ToolbarItems
				// --------------------------------------------------------------------------------------------------------
					ToolbarItem objMenuItem = (new ToolbarItem () { Text = "|" });
					// Each "|" item keeps the default Order, unlike the named items, which are all
					// Secondary. The "|" items only act as dividers and have no command.
					this.ToolbarItems.Add (objMenuItem);

					// Sign-out item, bound to Login_Clicked. Its text starts as "Sign out", and
					// OnAppearing resets it to "Sign in" or "Sign out" depending on whether the
					// current user is a guest.
					this.objLogin = new ToolbarItem
					{
						Text  = "Sign out",
						Command = new Command (Login_Clicked),
						Order = ToolbarItemOrder.Secondary,
					};
					this.ToolbarItems.Add (objLogin);

					objMenuItem = (new ToolbarItem () { Text = "|" });
					this.ToolbarItems.Add (objMenuItem);

					this.objSync = new ToolbarItem
					{
						Text  = "Synchronise",
						Command = new Command (Sync_Clicked),
						Order = ToolbarItemOrder.Secondary,
					};
					this.ToolbarItems.Add (objSync);

					objMenuItem = (new ToolbarItem () { Text = "|" });
					this.ToolbarItems.Add (objMenuItem);

					this.objSettings = new ToolbarItem
					{
						Text = "Settings",
						Command = new Command (Settings_Clicked),
						Order = ToolbarItemOrder.Secondary,
					};
					this.ToolbarItems.Add (objSettings);

					objMenuItem = (new ToolbarItem () { Text = "|" });
					this.ToolbarItems.Add (objMenuItem);

					this.objHelp = new ToolbarItem
					{
						Text = "Help",
						Command = new Command (Help_Clicked),
						Order = ToolbarItemOrder.Secondary,
					};
					this.ToolbarItems.Add (objHelp);

					objMenuItem = (new ToolbarItem () { Text = "|" });
					this.ToolbarItems.Add (objMenuItem);

					this.objQuickStart = new ToolbarItem
					{
						Text = "Getting Started",
						Command = new Command (QuickStart_Clicked),
						Order = ToolbarItemOrder.Secondary,
					};
					this.ToolbarItems.Add (objQuickStart);

				// --------------------------------------------------------------------------------------------------------
				// --------------------------------------------------------------------------------------------------------
				// STATUS Header
				// --------------------------------------------------------------------------------------------------------
				// --------------------------------------------------------------------------------------------------------
				GridAddress.RowDefinitions [0].Height = Device.OnPlatform (intHeightNavGridIOS, intHeightNavGrid, intHeightNavGrid);

				// The header uses zero row and column spacing and only 3 units of horizontal
				// padding, so controls and separators sit tight against each other.
				GridAddress.BackgroundColor = objColorBgHeader;

					GridAddress.RowSpacing    = 0;
					GridAddress.ColumnSpacing = 0;

					GridAddress.Padding = new Thickness (3,
														 0,
														 3,
														 0);

				// intCol and intRow give the target cell for each Children.Add. The grid's rows
				// and columns themselves come from the XAML.
				int intCol = 0;
				int intRow = 0;

				// --------------------------------------------------------------------------------
				// Construct the Header Controls
				// --------------------------------------------------------------------------------
				this.imgLogo = new ImageEx { Aspect = Aspect.AspectFit,
											 HorizontalOptions = LayoutOptions.StartAndExpand,
											 VerticalOptions = LayoutOptions.Center };
				
				// The logo sits at cell (0,0) and is aligned to the start, so it shares that cell
				// with btnAddress, which is aligned to the end.
				imgLogo.Source = ImageSource.FromFile ("ic_header");
				imgLogo.HeightRequest = Device.OnPlatform (54,54,54);
				imgLogo.BackgroundColor = UserInterface.objColorBackground;

																	//		 Grid(x=0,y=0)
																	//			Row             ROW COUNT        Image
																	//	      Col             COLUMN COUNT     Image  Button   Button   Button     Label     Button   Button

				GridAddress.Children.Add(this.imgLogo,				intCol, intRow);
		
				// A tap on the logo runs OnLogo_Tapped. That handler offers a full database reset,
				// and shows the About dialog when the reset is declined.
				TapGestureRecognizer tapLogo = new TapGestureRecognizer ();
				tapLogo.Tapped += OnLogo_Tapped;

				imgLogo.GestureRecognizers.Add (tapLogo);

				// --------------------------------------------------------------------------------
				// Construct the Property Header Controls
				// --------------------------------------------------------------------------------
				this.btnAddress = CreateButtonNav ("Property Details");

				this.btnAddress.TextColor = UserInterface.objColorFgSelected;
				this.btnAddress.BackgroundColor = UserInterface.objColorDralaVioDark;
				this.btnAddress.HorizontalOptions = LayoutOptions.End;
				this.btnAddress.WidthRequest = 220;
				// OnActivateModule_PropertyAddress reads the selected Address back from this
				// button's CommandParameter.
				this.btnAddress.Clicked += OnActivateModule_PropertyAddress;

																	//		 Grid(x=0,y=0)
																	//			Row             ROW COUNT        Image
																	//	      Col             COLUMN COUNT     Image  Button   Button   Button     Label     Button   Button
				GridAddress.Children.Add (this.btnAddress,			intCol, intRow);

				// --------------------------------------------------------------------------------
				// Construct the Horizontal + Vertical Separators
				// --------------------------------------------------------------------------------
				intCol = 0;
				intRow = 1;

				// Horizontal separators go in rows 1 and 3 and each spans one column. Both use
				// UserInterface's separator builder rather than this page's
				// CreateSeparatorHorizontal.
				BoxView boxVerticalSeparator = UserInterface.CreateSeparatorHorizontal (UserInterface.objColorSeparatorDark, intWidthSeparator, 0.5);
				GridAddress.Children.Add (boxVerticalSeparator, intCol, intCol + 1, intRow, intRow + 1);

				// On iOS only, the list's background is set explicitly to the shared list colour.
				if (UserInterface.DeviceType_iOS)
				{
						this.lvAddressList.BackgroundColor = UserInterface.objColorBgListView;
				}

				// --------------------------------------------------------------------------------
				// Construct the Horizontal + Vertical Separators
				// --------------------------------------------------------------------------------
				intCol = 0;
				intRow = 3;

				boxVerticalSeparator = UserInterface.CreateSeparatorHorizontal (UserInterface.objColorSeparatorDark, intWidthSeparator, 0.5);
				GridAddress.Children.Add (boxVerticalSeparator, intCol, intCol + 1, intRow, intRow + 1);

				// --------------------------------------------------------------------------------
				// Construct the Horizontal / Vertical Filter Button with Filter Text Entry Box for PROPERTY
				// --------------------------------------------------------------------------------
				intCol = 0;
				intRow = 4;
			
				// The entry is given btnAddress's 220 width. The 90-wide count button shares cell
				// (0,4) with it, pushed to the end.
				int intWidthButton = 90;
				int intWidthEntry  = (int)btnAddress.WidthRequest;

				this.entFilter = UserInterface.CreateEntryText (0.0, false);
				this.entFilter.HorizontalOptions = LayoutOptions.Start;
				this.entFilter.VerticalOptions   = LayoutOptions.FillAndExpand;
				this.entFilter.WidthRequest	     = intWidthEntry;
				// The placeholder shows while the entry is empty. An empty filter is what "FILTER
				// BY : ALL Addresses" sets.
				this.entFilter.Placeholder		 = "(ALL Addresses)...";

																	//	    Grid(x=0,y=4)
																	//			Row             ROW COUNT        Image
																	//	      Col             COLUMN COUNT     Image  Button   Button   Button     Label     Button   Button
				GridAddress.Children.Add (this.entFilter,			intCol, intRow);


				// Starts at "0". lblCount_Refresh later overwrites the text with the number of
				// addresses in the bound view model.
				this.btnFilter = UserInterface.CreateButtonActionList ("0", true, 0.0);

				this.btnFilter.BackgroundColor = UserInterface.objColorDralaVioDark;
				this.btnFilter.HorizontalOptions  = LayoutOptions.End;
				this.btnFilter.WidthRequest = intWidthButton;
				// Tapping the count opens the filter and list-layout menu in btnFilter_Clicked.
				this.btnFilter.Clicked += btnFilter_Clicked;

																	//		 Grid(x=0,y=4)
																	//			Row             ROW COUNT        Image
																	//	      Col             COLUMN COUNT     Image  Button   Button   Button     Label     Button   Button
				GridAddress.Children.Add (this.btnFilter,			intCol, intRow);

				intCol = 1;
				intRow = 0;

				// A vertical separator in column 1 spans five rows, rows 0 to 4, beside the whole
				// header stack.
				boxVerticalSeparator = CreateSeparatorVertical (intWidthSeparator);
				GridAddress.Children.Add (boxVerticalSeparator, intCol, intCol + 1, intRow, intRow + 5);

				// Fills the count now, using whatever BindingContext the XAML has already given
				// lvAddressList.
				lblCount_Refresh ();
				// --------------------------------------------------------------------------------
				SizeChanged += Page_SizeChanged;
			}
			catch (Exception ex)
			{
				// Construction errors are audited and shown in an alert rather than rethrown, so
				// the page can still open even if it was only partly built.
				AppAudit.AuditError ("Error in main Master Page.", ex);
				UserInterface.Alert_ErrorMessage ("Main_Master()", strClassName, ex.Message, ex.StackTrace);
			}
		}


		// ----------------------------------------------------------------------
		// Event                                                                                        OnAppearing ()
		//
		// Summary : Sets the Login Action
		//
		// Version   : 6.8.4
		// ----------------------------------------------------------------------
		protected override void OnAppearing ()
		{
			// Runs each time the page shows, including on return from pages pushed by this one.
			base.OnAppearing ();

			UserInterface.MasterPage = this;
			UserInterface.ModulePage = null;
			UserInterface.EnergyMasterPage = null;

			bool bLoggedIn = (User.IsUserLoggedIn);

			// Permissions are reapplied for whoever is logged in now, since a sign-in or sign-out
			// may have happened elsewhere.
			User.LoggedInUser.SetPermissions ();

				if (User.IsUserGuest)
				{
					// A guest is offered "Sign in". Login_Clicked itself always performs the
					// sign-out steps.
					objLogin.Text = "Sign in";
				}
				else
				{
					objLogin.Text = "Sign out";
				}

			// Row height is set before the refresh so that rebuilt rows use the new height. Each
			// refresh call does nothing unless its General flag was raised elsewhere.
			lvAddressList_ChangeRowHeight ();
			lvAddressList_Refresh ();
			lvAddressList_RefreshSelectedItem ();
		}

		
		// ----------------------------------------------------------------------
		// Event                                                                                        OnParentSet ()
		//
		// Summary : Sets the Master object to the Parent Page, so the Address List Item can be called
		//
		// Version   : 7.2.6
		// ----------------------------------------------------------------------
		protected override void OnParentSet ()
		{
			base.OnParentSet ();

			// The parent becomes the IMaster that receives detail updates and logout. If the
			// parent does not implement IMaster, mMaster stays null and selections are ignored.
			mMaster = Parent as IMaster;
		}

		// ----------------------------------------------------------------------
		// Event                                                                                        Page_SizeChanged ()
		//
		// Summary : Execute Event when the device page is re-sized
		// ----------------------------------------------------------------------
		private void Page_SizeChanged (object sender, EventArgs e)
		{
			// The return value is discarded; the call is made on every resize of the page.
			UserInterface.IsOrientationLandscape ();
		}


		// ----------------------------------------------------------------------
		// Event                                                                          lvAddressList_OnItemSelected()
		//
		// Summary : Update the Detail View with the details of the selected Property Address
		// ----------------------------------------------------------------------
		protected void lvAddressList_OnItemSelected (object sender, SelectedItemChangedEventArgs e)
		{
			// Nothing happens until OnParentSet has supplied a master to send the detail to.
			if (mMaster != null)
			{
				objSelectedAddress = e.SelectedItem as Address;

				if (objSelectedAddress != null)
				{
					// The audit trail records the UPRN of each real selection.
					AppAudit.AuditAction ("Selected UPRN '" + objSelectedAddress.UPRN + "'");
				}

				// A null selection, as after the list is reset, leaves the selected property and the
				// detail as they are.
				if (objSelectedAddress == null)
				{
					return;
				}

				// Shares the selection through UserInterface statics before updating the detail,
				// so pages reading those statics see the new property.
				UserInterface.SelectedPropertyId = objSelectedAddress.Id;
				UserInterface.SelectedAddress    = objSelectedAddress;

				mMaster.UpdateDetail (objSelectedAddress);

				// Storing the address on btnAddress enables the full property action sheet for it.
				btnAddress.CommandParameter = objSelectedAddress;

				// Once a property is chosen, the quick-start panel on the detail page is hidden.
				UserInterface.DetailPage.QuickStart_Hide ();
			}
		}

		/// <summary>
		/// Does nothing unless General.AddressListRefresh is true. It copies entFilter.Text into
		/// the view model's FilterText and re-runs the query, then updates the count. It also
		/// clears the flag and btnAddress.CommandParameter, so only "Create a New Property" is
		/// offered again. Finally it marks the parent MainPage's detail as uninitialised and hides
		/// the detail page.
		/// </summary>
		protected void lvAddressList_Refresh ()
		{
			if (General.AddressListRefresh)
			{
				// lvAddressList.BindingContext must be an AddressListViewModel or null. Any other
				// type makes this cast throw.
				AddressListViewModel objViewModel = (AddressListViewModel) lvAddressList.BindingContext;

				if (objViewModel != null)
				{
					objViewModel.FilterText = this.entFilter.Text;
					objViewModel.Refresh ();

					lblCount_Refresh ();
				}

				// The flag is cleared even when no view model is bound, so one request triggers at
				// most one refresh.
				General.AddressListRefresh = false;

				// Parent is cast directly to MainPage here, so this page must be hosted by a
				// MainPage whenever a refresh actually runs.
				btnAddress.CommandParameter = null;

				((MainPage) Parent).DetailInitialized = false;

				if (UserInterface.DetailPage != null)
				{
					UserInterface.DetailPage.IsVisible = false;
				}
			}
		}

		/// <summary>
		/// Counterpart of lvAddressList_Refresh for the flag
		/// General.AddressListRefresh_SelectedItem. It re-reads only the selected address in the
		/// view model, clears the flag, then updates the detail page's status bar if there is one.
		/// </summary>
		public void lvAddressList_RefreshSelectedItem ()
		{
			if (General.AddressListRefresh_SelectedItem)
			{
				AddressListViewModel objViewModel = (AddressListViewModel) lvAddressList.BindingContext;

				if (objViewModel != null)
				{
					objViewModel.RefreshSelectedAddress ();
				}

				General.AddressListRefresh_SelectedItem = false;

				if (UserInterface.DetailPage != null)
				{
					UserInterface.DetailPage.UpdateStatusBar ();
				}
			}
		}

		/// <summary>
		/// Worked example: large cells with the schedule shown gives 80 + 16 = 96. Small cells with
		/// both appointments and schedule hidden gives 54 + 0 = 54.
		/// </summary>
		private void lvAddressList_ChangeRowHeight ()
		{
			int intHeightAddress;
			if (General.AddressListUseLargeCells)
			{
				intHeightAddress = 16;
			}
			else
			{
				intHeightAddress = 0;
			}

			if (General.AddressListShowAppointments || General.AddressListShowSchedule)
			{
				this.lvAddressList.RowHeight = intAddressListRowHeight_ShowAppointments + intHeightAddress;
			}
			else
			{
				this.lvAddressList.RowHeight = intAddressListRowHeight_HideAppointments + intHeightAddress;
			}
		}

		/// <summary>
		/// Returns the view model's AllAddresses list, or null when the list has no bound view
		/// model.
		/// </summary>
		public IList<Address> lvAddressList_GetAddresses ()
		{
			AddressListViewModel objViewModel = (AddressListViewModel) lvAddressList.BindingContext;

			IList<Address> objAddresses = null;

			if (objViewModel != null)
			{
				objAddresses = objViewModel.AllAddresses;
			}

			return objAddresses;
		}

		/// <summary>
		/// Writes the address count into btnFilter's text, or "0" when no view model is bound. For
		/// example, 37 addresses in AllAddresses make the button read "37".
		/// </summary>
		protected void lblCount_Refresh ()
		{
			AddressListViewModel objViewModel = (AddressListViewModel) lvAddressList.BindingContext;

			IList<Address> objAddresses = null;

			if (objViewModel != null)
			{
				objAddresses = objViewModel.AllAddresses;

				btnFilter.Text = objAddresses.Count ().ToString ();
			}
			else
			{
				btnFilter.Text = "0";
			}
		}


		// ----------------------------------------------------------------------
		// Event                                                          EnableControls()
		//
		// Summary : Enables / Disables the App when work is taking place
		//
		// Version : 5.9.6
		// ----------------------------------------------------------------------
		public void EnableControls (bool bEnabled)
		{
			// Dims the whole page to 0.6 opacity and disables the address button, list, filter
			// entry and count button. Callers pass false before an awaited step and true after it.
			if (bEnabled)
			{
				this.Opacity = 1.0;
			}
			else
			{
				this.Opacity = 0.6;
			}

			this.btnAddress.IsEnabled    = bEnabled;
			this.lvAddressList.IsEnabled = bEnabled;

			this.entFilter.IsEnabled     = bEnabled;
			this.btnFilter.IsEnabled     = bEnabled;
		}


		// ----------------------------------------------------------------------
		// Event                                                          OnActivateModule_PropertyAddress()
		//
		// Summary : This executes the selected Property Address Action
		//
		// Version : 7.3.0
		// ----------------------------------------------------------------------
		protected async void OnActivateModule_PropertyAddress (object sender, EventArgs e)
		{
			// Opens the property action sheet and runs the chosen action. With no address
			// attached, only "Create a New Property" is offered. The full version lists every
			// action, and only on platforms other than iOS does it include "Validate the Selected
			// Property". Other versions leave out Copy and Validate. The choice is matched by
			// exact string equality, so any menu text must stay identical to the string it is
			// compared with below. Separators and cancel match no branch and do nothing.
			try
			{
				Address objAddress;
				string  strCondition;
				string  strAction;

				// Only btnAddress is wired to this handler, so the sender is that button.
				var btn = (ButtonEx) sender;
			
				if (btn.CommandParameter == null)
				{
					strAction = await UserInterface.ActionSheet_Select ("PROPERTY DETAILS", "Create a New Property");
				}
				else if (General.IsSoftwareVersion_Full ())
				{
					if (UserInterface.DeviceType_iOS)
					{
						strAction = await UserInterface.ActionSheet_Select ("PROPERTY DETAILS", "Create a New Property",
																								"Edit the Selected Property",
																								"Delete the Selected Property",
																								"Delete Modules from the Selected Property",
																								"Copy Modules from the Selected Property",
																								UserInterface.GetAction_Separator(),
																								"Match Selected Property to Government UPRN",
																								UserInterface.GetAction_Separator(),
																								"Update the Appointment Details",
																								"Delete the Appointment Details",
																								UserInterface.GetAction_Separator(),
																								"Navigation Map (Find Address and Postcode)",
																								"Navigation Map (Find Postcode ONLY)");
					}
					else
					{
						strAction = await UserInterface.ActionSheet_Select ("PROPERTY DETAILS", "Create a New Property",
																								"Edit the Selected Property",
																								"Delete the Selected Property",
																								"Delete Modules from the Selected Property",
																								"Copy Modules from the Selected Property",
																								"Validate the Selected Property",
																								"────────────────────────────",
																								"Match Selected Property to Government UPRN",
																								UserInterface.GetAction_Separator(),
																								"Update the Appointment Details",
																								"Delete the Appointment Details",
																								"────────────────────────────",
																								"Navigation Map (Find Address and Postcode)",
																								"Navigation Map (Find Postcode ONLY)");
					}
				}
				else
				{
					strAction = await UserInterface.ActionSheet_Select ("PROPERTY DETAILS", "Create a New Property",
																							"Edit the Selected Property",
																							"Delete the Selected Property",
																							"Delete Modules from the Selected Property",
																							"────────────────────────────",
																							"Match Selected Property to Government UPRN",
																							UserInterface.GetAction_Separator(),
																							"Update the Appointment Details",
																							"Delete the Appointment Details",
																							"────────────────────────────",
																							"Navigation Map (Find Address and Postcode)",
																							"Navigation Map (Find Postcode ONLY)");
				}

				// --------------------------------------------------------------------
				if (strAction == "Create a New Property")
				{
					// Controls are disabled around the awaited push, so a second tap cannot start
					// another action during the transition.
					EnableControls (false);

					// An Address built with Id 0 is handed to AddressPage as the property to
					// create.
					objAddress = new Address (0);
					await Navigation.PushAsync (new AddressPage (objAddress));

					EnableControls (true);
				}
				// --------------------------------------------------------------------
				else if (strAction == "Edit the Selected Property")
				{
					EnableControls (false);

					objAddress = (Address) btn.CommandParameter;
					await Navigation.PushAsync (new AddressPage (objAddress));

					EnableControls (true);
				}
				// --------------------------------------------------------------------
				else if (strAction == "Delete the Selected Property")
				{
					// The whole property delete runs only after the user confirms the warning.
					bool blnDelete = await UserInterface.Alert_Confirm ("You have Chosen to DELETE the Selected Property.",
																						  "The Property Address and ALL Modules for this Property will be Permanently DELETED.  Do you wish to continue?",
																						  true);
					if (blnDelete)
					{
						objAddress = (Address) btn.CommandParameter;
						// Child tables key the property in three ways: PropertyId, PropertyCode or
						// Property_Id. So three condition strings are built from the same Id; for
						// Id 42 they are "PropertyId = 42", "PropertyCode = 42" and "Property_Id =
						// 42".
						strCondition = "PropertyId = " + objAddress.Id.ToString ();

						string strConditionCode     = "PropertyCode = " + objAddress.Id.ToString ();
						string strConditionLocation = "Property_Id = " + objAddress.Id.ToString ();

						AppAudit.AuditAction ("Deleted UPRN " + objAddress.UPRN + " and all of it's data");

						// The address's own DeleteData runs first. Every later delete uses only
						// the Id, which is already captured in the condition strings.
						objAddress.DeleteData ();

						LifespanDatabaseAccess<EntityPropertyLocation> objDataPropertyLocation = LifespanDatabaseAccess<EntityPropertyLocation>.Create ();
						objDataPropertyLocation.Delete ("PropertyLocation", strConditionLocation);

						LifespanDatabaseAccess<EntityPropertyAttribute> objDataPropertyAttribute = LifespanDatabaseAccess<EntityPropertyAttribute>.Create ();
						LifespanDatabaseAccess<EntityWork>              objDataWork              = LifespanDatabaseAccess<EntityWork>.Create ();

						// Work rows are found through their PropertyAttributeId. They are removed
						// one attribute at a time before the PropertyAttribute rows themselves,
						// because afterwards the attribute Ids would no longer be found.
						IEnumerable<EntityPropertyAttribute> objPropertyAttributes = objDataPropertyAttribute.Find (f => ((EntityPropertyAttribute) f).PropertyId == objAddress.Id);

						foreach (EntityPropertyAttribute objPropertyAttribute in objPropertyAttributes)
						{
							objDataWork.Delete ("Work", "PropertyAttributeId = " + objPropertyAttribute.Id.ToString ());
						}

						objDataPropertyAttribute.Delete ("PropertyAttribute", strCondition);

						LifespanDatabaseAccess<EntityDecentHomes> objDataDecentHomes = LifespanDatabaseAccess<EntityDecentHomes>.Create ();
						objDataDecentHomes.Delete ("DecentHomes", strCondition);

						LifespanDatabaseAccess<EntityHHSRS> objDataHHSRS = LifespanDatabaseAccess<EntityHHSRS>.Create ();
						objDataHHSRS.Delete ("HHSRS", strCondition);

						LifespanDatabaseAccess<EntityWhqs> objDataWhqs = LifespanDatabaseAccess<EntityWhqs>.Create ();
						objDataWhqs.Delete ("WHQS", strCondition);

						LifespanDatabaseAccess<EntityRdSAPData_994_1> objDataRdSAPData_994_1 = LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create ();
						// The three RdSAP data tables and the OA data table match on PropertyCode.
						// The improvements tables match on PropertyId.
						objDataRdSAPData_994_1.Delete ("P_Data_RDSAP_994_1", strConditionCode);

						LifespanDatabaseAccess<EntityRdSAPData_994_2> objDataRdSAPData_994_2 = LifespanDatabaseAccess<EntityRdSAPData_994_2>.Create ();
						objDataRdSAPData_994_2.Delete ("P_Data_RDSAP_994_2", strConditionCode);

						LifespanDatabaseAccess<EntityRdSAPData_994_3> objDataRdSAPData_994_3 = LifespanDatabaseAccess<EntityRdSAPData_994_3>.Create ();
						objDataRdSAPData_994_3.Delete ("P_Data_RDSAP_994_3", strConditionCode);

						LifespanDatabaseAccess<EntityRdSAPImprovements_994_1> objDataRdSAPImprovements_994_1 = LifespanDatabaseAccess<EntityRdSAPImprovements_994_1>.Create ();
						objDataRdSAPImprovements_994_1.Delete ("P_Improvements_RDSAP_994_1", strCondition);

						LifespanDatabaseAccess<EntityRdSAPImprovements_994_2> objDataRdSAPImprovements_994_2 = LifespanDatabaseAccess<EntityRdSAPImprovements_994_2>.Create ();
						objDataRdSAPImprovements_994_2.Delete ("P_Improvements_RDSAP_994_2", strCondition);

						LifespanDatabaseAccess<EntityOAData_992> objDataOAData_992 = LifespanDatabaseAccess<EntityOAData_992>.Create ();
						objDataOAData_992.Delete ("P_Data_OA_992", strConditionCode);

						LifespanDatabaseAccess<EntityAsbestos> objDataAsbestos = LifespanDatabaseAccess<EntityAsbestos>.Create ();
						objDataAsbestos.Delete ("Asbestos", strCondition);

						LifespanDatabaseAccess<EntityMPS_DT_Attribute> objDataMPS_DT_Attribute = LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create ();
						LifespanDatabaseAccess<EntityMPS_DT_Component> objDataMPS_DT_Component = LifespanDatabaseAccess<EntityMPS_DT_Component>.Create ();

						// As with Work, MPS_DT_Component rows are deleted through each attribute's
						// AttributeId before the MPS_DT_Attribute rows are removed.
						IEnumerable<EntityMPS_DT_Attribute> objMPS_DT_Attributes = objDataMPS_DT_Attribute.Find (f => ((EntityMPS_DT_Attribute) f).PropertyId == objAddress.Id);

						foreach (EntityMPS_DT_Attribute objMPS_DT_Attribute in objMPS_DT_Attributes)
						{
							objDataMPS_DT_Component.Delete ("MPS_DT_Component", "DataAttributeId = " + objMPS_DT_Attribute.AttributeId.ToString ());
						}

						objDataMPS_DT_Attribute.Delete ("MPS_DT_Attribute", strCondition);

						// ------------------------------------------------------------------------------
						// Delete the Picture from the local device Storage before deleting the Images table
						// ------------------------------------------------------------------------------
						LifespanDatabaseAccess<EntityAttachment>        objDataImage = LifespanDatabaseAccess<EntityAttachment>.Create ();

						// The stored file names come from these attachment rows, so the files are
						// deleted from device storage while the rows still exist.
						IEnumerable<EntityAttachment> objAttachments = objDataImage.Find (f => ((EntityAttachment) f).PropertyId == objAddress.Id);

						foreach (EntityAttachment objAttachment in objAttachments)
						{
							UserInterface.FileDelete (objAttachment.FileName);
						}

						objDataImage.Delete ("Attachment", strCondition);
					
						// ------------------------------------------------------------------------------
						// Delete the Picture from the local device Storage before deleting the Images table
						// ------------------------------------------------------------------------------
						LifespanDatabaseAccess<EntityMPS_DT_Attachment> objDataImageMPS_DT = LifespanDatabaseAccess<EntityMPS_DT_Attachment>.Create ();

						IEnumerable<EntityMPS_DT_Attachment> objAttachmentMPS_DTs = objDataImageMPS_DT.Find (f => ((EntityMPS_DT_Attachment) f).PropertyId == objAddress.Id);

						foreach (EntityMPS_DT_Attachment objAttachmentMPS_DT in objAttachmentMPS_DTs)
						{
							UserInterface.FileDelete (objAttachmentMPS_DT.FileName);
						}

						objDataImageMPS_DT.Delete ("MPS_DT_Attachment", strCondition);

						// ------------------------------------------------------------------------------
						LifespanDatabaseAccess<EntityAppointment>       objDataAppointment = LifespanDatabaseAccess<EntityAppointment>.Create ();
						objDataAppointment.Delete ("Appointment", strCondition);

						// Raising the flag forces the refresh, which also clears the now-deleted
						// address from btnAddress.
						General.AddressListRefresh = true;
						lvAddressList_Refresh ();
					}
				}
				// --------------------------------------------------------------------
				else if (strAction == "Delete Modules from the Selected Property")
				{
					EnableControls (false);

					objAddress = (Address) btn.CommandParameter;
					await Navigation.PushAsync (new DeletePage (objAddress));

					EnableControls (true);
				}
				// --------------------------------------------------------------------
				else if (strAction == "Copy Modules from the Selected Property")
				{
					EnableControls (false);

					objAddress = (Address) btn.CommandParameter;
					await Navigation.PushAsync (new CopyPage (objAddress));

					EnableControls (true);
				}
				// --------------------------------------------------------------------
				else if (strAction == "Validate the Selected Property")
				{
					EnableControls (false);

					UserInterface.Alert_WorkInProgress ();
				
					EnableControls (true);
				}
				// --------------------------------------------------------------------
				else if (strAction == "Update the Appointment Details")
				{
					EnableControls (false);

					objAddress = (Address) btn.CommandParameter;
					await Navigation.PushAsync (new AppointmentPage (objAddress));

					EnableControls (true);
				}
				// --------------------------------------------------------------------
				else if (strAction == "Delete the Appointment Details")
				{
					// Deletes only this property's Appointment rows, then refreshes just the
					// selected list item instead of the whole list.
					bool blnDelete = await UserInterface.Alert_Confirm ("You have Chosen to DELETE the Appointment Details from the Selected Property.",
																						 "Do you wish to continue?",
																						 true);
					if (blnDelete)
					{
						LifespanDatabaseAccess<EntityAppointment>       objDataAppointment = LifespanDatabaseAccess<EntityAppointment>.Create ();
						objAddress = (Address) btn.CommandParameter;
						strCondition = "PropertyId = " + objAddress.Id.ToString ();
						objDataAppointment.Delete ("Appointment", strCondition);

						General.AddressListRefresh_SelectedItem = true;
						lvAddressList_RefreshSelectedItem ();
					}
				}
				// --------------------------------------------------------------------
				else if (strAction == "Navigation Map (Find Address and Postcode)")
				{
					// Tries the map with the first address line and the postcode, then falls back
					// to the postcode alone. A notice appears only if both attempts return false.
					bool blnRetVal = await UserInterface.CrossExternalMaps_NavigateTo_Address (objSelectedAddress.Address1, objSelectedAddress.Postcode);

					if (! blnRetVal)
					{
						blnRetVal = await UserInterface.CrossExternalMaps_NavigateTo_Postcode (objSelectedAddress.Postcode);
					}

					if (! blnRetVal)
					{
						UserInterface.Notify_InvalidMapLocation_Address ();
					}
				}
				// --------------------------------------------------------------------
				else if (strAction == "Navigation Map (Find Postcode ONLY)")
				{
					// Tries the postcode alone; if that returns false, a postcode-specific notice
					// is shown.
					bool blnRetVal = await UserInterface.CrossExternalMaps_NavigateTo_Postcode (objSelectedAddress.Postcode);

					if (! blnRetVal)
					{
						UserInterface.Notify_InvalidMapLocation_Postcode ();
					}
				}
				// --------------------------------------------------------------------
				else if (strAction == "Match Selected Property to Government UPRN")
				{
					objAddress = (Address) btn.CommandParameter;

					bool blnContinue;

					// If a government UPRN is already assigned, the user must confirm before
					// matching again. A blank or whitespace UPRN proceeds straight away.
					if (!String.IsNullOrWhiteSpace (objAddress.GovernmentUPRN))
					{
						blnContinue = await UserInterface.Alert_Confirm ("The Selected Property already has a government UPRN assigned.", "Do you still wish to continue?", true);
					}
					else
					{
						blnContinue = true;
					}

					if (blnContinue)
					{
						// The page passes itself as the observer, so AddressMatchComplete can
						// refresh the selected row once a match is finished.
						await Navigation.PushAsync (new AddressMatchPage (objAddress, this));
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception in the chosen action is reported with this method's name rather
				// than thrown from the async void handler.
				UserInterface.Alert_ErrorMessage ("OnActivateModule_PropertyAddress()", strClassName, ex.Message, ex.StackTrace);
			}
		}

		// ----------------------------------------------------------------------
		// Event                                                                                               OnLogo_Tapped ()
		// ----------------------------------------------------------------------
		protected async void OnLogo_Tapped (object sender, EventArgs e)
		{
			// On confirmation, the local database is deleted and recreated, the list is forced to
			// refresh, and a success alert is shown. Declining shows the About dialog instead.
			if (await UserInterface.Alert_Confirm ("Are you sure you wish to Delete the Local Database and create a New Local Database with Sample Data?", "All Property Details will be Created ASSUMING there are NO Synchronise problems.", true))
			{
				EnableControls (false);

				UserInterface.DeleteDatabase ();
				UserInterface.CreateDatabase ();

				General.AddressListRefresh = true;
				lvAddressList_Refresh ();

				EnableControls (true);
				UserInterface.Alert ("The Database has been Successfully INITIALISED", true);
			}
			else
			{
				UserInterface.Alert_About ();
			}
		}


		// ----------------------------------------------------------------------
		// Event                                                                                        Login_Clicked	()
		// Summary : Execute when the btnLogin (App Outdoor Login) is clicked
		// ----------------------------------------------------------------------
		protected void Login_Clicked ()
		{
			// Sign-out is allowed only with a network connection. It clears auto-login, switches
			// to a guest user, relabels the item "Sign in", audits the action and asks the master
			// to log out.
			if (UserInterface.NetworkConnection_IsConnected ())
			{
				Authenticate.ClearAutoLogIn ();
				User.LogUserInAsGuest ();
				objLogin.Text = "Sign in";

				AppAudit.AuditAction ("User Signed Out");

				mMaster.Logout ();
			}
			else
			{
				UserInterface.Alert_InvalidNetworkConnection ();
			}
		}


		// ----------------------------------------------------------------------
		// Event                                                                                        Sync_Clicked	()
		// Summary : Execute when the btnSync (App Outdoor Sync) button is clicked
		// ----------------------------------------------------------------------
		protected async void Sync_Clicked ()
		{
			// Camera and storage permission is checked before anything else, and guests are
			// refused with an invalid-login alert.
			if (await UserInterface.CrossMedia_CheckPermission_CameraAndStorage ())
			{
				if (User.IsUserGuest)
				{
					UserInterface.Alert_InvalidLogin ();
				}
				else
				{
					if (!UserInterface.NetworkConnection_IsConnected ())
					{
						UserInterface.Alert_InvalidNetworkConnection_Sync ();
					}

					AppAudit.AuditFeature ("Sync Module Started");
					Navigation.PushAsync (new SyncPage ());
				}
			}
		}


		// ----------------------------------------------------------------------
		// Event                                                                                        Settings_Clicked	()
		// Summary : Execute when the btnSettings (App Outdoor Settings) button is clicked
		// ----------------------------------------------------------------------
		protected async void Settings_Clicked ()
		{
			// Builds the settings sheet from the current state, so each toggle label names the
			// change it would make. The speech-recording toggle, backup, restore and close items
			// appear only on platforms other than iOS. The photo size and quality items appear
			// only when PhotoRestrictions is false.
			List<string> objActions = new List<string> ();
			string[]     actions;
			string       strAction = "";
			string       strSpeech;

			if (General.EnableSpeech)
			{
				strSpeech = "Disable Speech Commentary";
			}
			else
			{
				strSpeech = "Enable Speech Commentary";
			}

			string strVoice;

			if (General.EnableVoiceRecorder)
			{
				strVoice = "Disable Speech Recording";
			}
			else
			{
				strVoice = "Enable Speech Recording";
			}

			string strPhotoAlbum;

			if (General.PhotoAlbum)
			{
				strPhotoAlbum = "Disable Saving of Photos to Album";
			}
			else
			{
				strPhotoAlbum = "Enable Saving of Photos to Album";
			}

			string strPhotoStamp;

			if (General.PhotoStamp)
			{
				strPhotoStamp = "Disable Photo Date and Time Imprinting";
			}
			else
			{
				strPhotoStamp = "Enable Photo Date and Time Imprinting";
			}

				objActions.Add (strSpeech);

				if (! UserInterface.DeviceType_iOS)
				{
					objActions.Add (strVoice);
				}

				objActions.Add (UserInterface.GetAction_Separator ());

				objActions.Add (strPhotoAlbum);
				objActions.Add (strPhotoStamp);

				if (! General.PhotoRestrictions)
				{
					objActions.Add ("Change Photo Size");
					objActions.Add ("Change Photo Quality");
				}

				objActions.Add (UserInterface.GetAction_Separator ());

				if (! UserInterface.DeviceType_iOS)
				{
					objActions.Add ("Backup Data and Photographs");
					objActions.Add ("Restore Data and Photographs");
					objActions.Add ("────────────────────────────");
				}

				objActions.Add ("Change Default Image");

				if (! UserInterface.DeviceType_iOS)
				{
					objActions.Add ("────────────────────────────");
					objActions.Add ("Close this App");
				}

				actions = objActions.ToArray ();

				// The chosen text is compared with the labels built above. Cancel or a separator
				// matches none of them and changes nothing.
				strAction = await UserInterface.ActionSheet_Select ("SETTINGS", actions);

			if (strAction == strSpeech)
			{
				// The flag is turned on only when the offered label was the "Enable" form. For
				// example, with speech off the sheet offers "Enable Speech Commentary", and
				// picking it sets EnableSpeech to true.
				General.EnableSpeech = (strAction == "Enable Speech Commentary");
			}
			else if (strAction == strVoice)
			{
				General.EnableVoiceRecorder = (strAction == "Enable Speech Recording");
			}
			else if (strAction == strPhotoAlbum)
			{
				// The album and stamp labels follow their flags, so a match simply inverts the
				// current value.
				General.PhotoAlbum = ! General.PhotoAlbum;
			}
			else if (strAction == strPhotoStamp)
			{
				General.PhotoStamp = ! General.PhotoStamp;
			}
			else if (strAction == "Change Photo Size")
			{
				PhotoSize_Clicked ();
			}
			else if (strAction == "Change Photo Quality")
			{
				PhotoQuality_Clicked ();
			}
			else if (strAction == "Backup Data and Photographs")
			{
				BackupData_Clicked ();
			}
			else if (strAction == "Restore Data and Photographs")
			{
				RestoreData_Clicked ();
			}
			else if (strAction == "Change Default Image")
			{
				BackgroundImage_Clicked ();
			}
			else if (strAction == "Close this App")
			{
				Exit_Clicked ();
			}
		}


		// ----------------------------------------------------------------------
		// Event                                                                                        PhotoSize_Clicked()
		// Summary : Execute when the Photo Size is Changed
		// ----------------------------------------------------------------------
		protected async void PhotoSize_Clicked ()
		{
			// The current size is shown bulleted. The chosen label itself, such as "Medium Size
			// (50%)", is stored only if UserInterface.IsActionValid accepts it.
			String strCurrentValue = General.PhotoSize;

			string strAction = await UserInterface.ActionSheet_SelectBulleted ("CHANGE PHOTO SIZE", strCurrentValue,
																			   				 "Full Size (100%)",
																			   				 "Large Size (75%)",
																			   				 "Medium Size (50%)",
																			   				 "Medium-Small Size (38%)",
																							 "Small Size (25%)");

			if (UserInterface.IsActionValid (strAction))
			{
				General.PhotoSize = strAction;
			}
		}

		protected async void PhotoQuality_Clicked ()
		{
			String strCurrentValue = General.PhotoQuality;

			// The chosen label itself, for example "80%", becomes the stored quality.
			string strAction = await UserInterface.ActionSheet_SelectBulleted ("CHANGE PHOTO QUALITY", strCurrentValue,
																			   				 General.PhotoQuality,
																			   				 "100%",
																			   				 "90%",
																			   				 "80%",
																			   				 "70%",
																			   				 "60%",
																							 "50%");

			if (UserInterface.IsActionValid (strAction))
			{
				General.PhotoQuality = strAction;
			}
		}

		protected async void BackupData_Clicked ()
		{
			// Backup and the restore handler below only show the work-in-progress alert.
			UserInterface.Alert_WorkInProgress ();
		}

		protected async void RestoreData_Clicked ()
		{
			UserInterface.Alert_WorkInProgress ();
		}

		protected async void BackgroundImage_Clicked ()
		{
			String strCurrentValue = General.BackgroundImage;

			// Stores the chosen label and refreshes the detail page's photos when a detail page
			// exists, so the new default image appears straight away.
			string strAction = await UserInterface.ActionSheet_SelectBulleted ("CHANGE DEFAULT IMAGE", strCurrentValue,
																			   				 "DralaVio Logo",
																			   				 "Organisation Logo",
																							 "None");

			if (UserInterface.IsActionValid (strAction))
			{
				General.BackgroundImage = strAction;

				if (UserInterface.DetailPage != null)
				{
					UserInterface.DetailPage.Photos_Refresh ();
				}
			}
		}

		// ----------------------------------------------------------------------
		// Event                                                                                        Exit_Clicked()
		//
		// Summary : Execute when the Exit Button is clicked asking to confirm if you want to close the App
		// ----------------------------------------------------------------------
		protected async void Exit_Clicked ()
		{
			// The app closes only after the user confirms.
			if (await UserInterface.Alert_Confirm ("When NOT in Use, it is Highly Recommended that you Close this App to Conserve Battery Power.  " +
					"\n\nAre you Sure you Want to Close this App?", true))
			{
				UserInterface.CloseApp ();
			}
		}


		// ----------------------------------------------------------------------
		// Event                                                          Help_Clicked ()
		// Summary : Displays the Help feature for this module
		// ----------------------------------------------------------------------
		protected async void Help_Clicked ()
		{
			UserInterface.OpenHelp ();
		}

		protected void QuickStart_Clicked ()
		{
			// Forwards the request to the detail page, which handles the quick-start display.
			UserInterface.DetailPage.QuickStart_Clicked_Master ();
		}

		// ----------------------------------------------------------------------
		// Event                                                                                        btnFilter_Clicked ()
		// ----------------------------------------------------------------------
		protected async void btnFilter_Clicked (object sender, EventArgs e)
		{
			// Opens the address-list menu. It holds the filter choices and toggle labels that
			// reflect the current list layout. Text filters need a non-blank entry. Picking a
			// field value writes it into entFilter and clears AddressListSearchUPRN. The cell,
			// appointment and schedule toggles also recompute row height, because
			// lvAddressList_ChangeRowHeight depends on them. Every filter or toggle that succeeds
			// raises General.AddressListRefresh and refreshes the list.
			List<string>           objActions = new List<string> ();
			string[]               objAction;
			string                 strAction  = "";
			string                 strCellHeight;
			string                 strStats;
			string                 strAppointment;
			string                 strSchedule;

			if (General.AddressListUseLargeCells)
			{
				strCellHeight = "Use Small Address Cells";
			}
			else
			{
				strCellHeight = "Use Large Address Cells";
			}

			if (General.AddressListShowStats)
			{
				strStats = "Hide the Property Summary Details";
			}
			else
			{
				strStats = "Show the Property Summary Details";
			}

			if (General.AddressListShowAppointments)
			{
				strAppointment = "Hide the Appointment Details";
			}
			else
			{
				strAppointment = "Show the Appointment Details";
			}

			if (General.AddressListShowSchedule)
			{
				strSchedule = "Hide the Appointments Schedule";
			}
			else
			{
				strSchedule = "Show the Appointments Schedule";
			}

			objActions.Add ("FILTER BY : ALL Addresses");
			objActions.Add ("FILTER BY : Search Text (Look in UPRN)");
			objActions.Add ("FILTER BY : Search Text (Look in Address)");
			objActions.Add ("FILTER BY : Selected Street Name");

			objActions.Add ("FILTER BY : Selected Address Line (2)");
			objActions.Add ("FILTER BY : Selected Address Line (3)");
			objActions.Add ("FILTER BY : Selected Address Line (4)");

			objActions.Add ("FILTER BY : Selected Postcode");
			objActions.Add ("FILTER BY : Selected Postal Region");

				objActions.Add (UserInterface.GetAction_Separator ());

				objActions.Add (strCellHeight);

				objActions.Add (strStats);
				objActions.Add (strAppointment);
				objActions.Add (strSchedule);

				if (! UserInterface.DeviceType_iOS)
				{
					objActions.Add ("────────────────────────────");
					objActions.Add ("View the Appointments Route Map");
				}

				objAction = objActions.ToArray ();

				strAction = await UserInterface.ActionSheet_Select ("PROPERTY ADDRESS LIST", objAction);

					if (strAction == "FILTER BY : ALL Addresses")
					{
						// Clearing the entry makes the next refresh use an empty filter.
						entFilter.Text = "";

						General.AddressListRefresh = true;
						lvAddressList_Refresh ();
					}
					else if ((strAction == "FILTER BY : Search Text (Look in UPRN)") || (strAction == "FILTER BY : Search Text (Look in Address)"))
					{
						if (String.IsNullOrWhiteSpace (entFilter.Text))
						{
							UserInterface.Alert ("The Search Text has NOT been Specified.", true);
						}
						else
						{
							// The same entry text is searched either in the UPRN or in the
							// address, depending on which option was picked.
							General.AddressListSearchUPRN = (strAction == "FILTER BY : Search Text (Look in UPRN)");

							General.AddressListRefresh = true;
							lvAddressList_Refresh ();
						}
					}
					else if (strAction == "FILTER BY : Selected Street Name")
					{
						btnFilter_Clicked_StreetName ();
					}
					else if (strAction == "FILTER BY : Selected Address Line (2)")
					{
						btnFilter_Clicked_Address (2);
					}
					else if (strAction == "FILTER BY : Selected Address Line (3)")
					{
						btnFilter_Clicked_Address (3);
					}
					else if (strAction == "FILTER BY : Selected Address Line (4)")
					{
						btnFilter_Clicked_Address (4);
					}
					else if (strAction == "FILTER BY : Selected Postcode")
					{
						// Field number 5 falls through to the postcode branch of
						// btnFilter_Clicked_Address.
						btnFilter_Clicked_Address (5);
					}
					else if (strAction == "FILTER BY : Selected Postal Region")
					{
						btnFilter_Clicked_PostalRegion ();
					}
					else if (strAction == strCellHeight)
					{
						// The cell label names the size it would switch to, so this sets large
						// cells exactly when "Use Large Address Cells" was offered.
						General.AddressListUseLargeCells = (strAction == "Use Large Address Cells");

						lvAddressList_ChangeRowHeight ();
						General.AddressListRefresh = true;
						lvAddressList_Refresh ();
					}
					else if (strAction == strStats)
					{
						// Row height does not depend on the summary details, so this toggle only
						// refreshes the list.
						General.AddressListShowStats = (strAction == "Show the Property Summary Details");

						General.AddressListRefresh = true;
						lvAddressList_Refresh ();
					}
					else if (strAction == strAppointment)
					{
						General.AddressListShowAppointments = (strAction == "Show the Appointment Details");

						lvAddressList_ChangeRowHeight ();
						General.AddressListRefresh = true;
						lvAddressList_Refresh ();
					}
					else if (strAction == strSchedule)
					{
						General.AddressListShowSchedule = (strAction == "Show the Appointments Schedule");

						lvAddressList_ChangeRowHeight ();
						General.AddressListRefresh = true;
						lvAddressList_Refresh ();
					}
					else if (strAction == "View the Appointments Route Map")
					{
						UserInterface.Alert_WorkInProgress ();
					}
		}

		/// <summary>
		/// Lists street names built from each address's first line. When the line starts with a
		/// digit and has a space after the first character, the text from that space onward is
		/// kept. For example, "12 High Street" becomes " High Street", with its leading space. Rows
		/// come ordered by Address2, and a name is dropped only when it repeats the one just before
		/// it. The chosen name goes into entFilter as typed in the list, and the list is refreshed.
		/// </summary>
		protected async void btnFilter_Clicked_StreetName ()
		{
			// ----------------------------------------------------------------------
			// Build a New List of Streets
			// ----------------------------------------------------------------------
			LifespanDatabaseAccess<EntityAddress> objDatabase = LifespanDatabaseAccess<EntityAddress>.Create ();

			List<EntityAddress> objStreets = objDatabase.GetAll ().OrderBy (o => o.Address2).ToList ();

			List<string> objListStreets = new List<string> ();
			
			string strAddress;
			string strLast = "";
			string strNew = "";

			int    intCountUsed  = 0;

			foreach (EntityAddress o in objStreets)
			{
				// ----------------------------------------------------------------------
				strAddress = o.Address1;
				string strNumber = strAddress.Substring (0, 1);

				int intResult = 0;
				strNew = strAddress;

				if (Int32.TryParse (strNumber, out intResult))
				{
					int intPosition = strAddress.IndexOf (' ');

					if (intPosition > 0)
					{
						strNew = strAddress.Substring (intPosition, strAddress.Length - intPosition);
					}
				}

				if (strNew != strLast)
				{
					strLast = strNew;

					objListStreets.Add (strNew);

					intCountUsed++;
				}
			}

			// intCountUsed equals the list's count here, so the array copy matches objListStreets
			// exactly.
			string[] strStreets = new string[intCountUsed];
			intCountUsed = 0;

			foreach (string s in objListStreets)
			{
				strStreets [intCountUsed++] = s;
			}

			// ----------------------------------------------------------------------
			string strAction = await UserInterface.ActionSheet_Select ("FILTER BY SELECTED STREET NAME", strStreets);

			if (UserInterface.IsActionValid (strAction))
			{
				entFilter.Text = strAction;

				General.AddressListSearchUPRN = false;

				General.AddressListRefresh = true;
				lvAddressList_Refresh ();
			}
		}
					
		/// <summary>
		/// Lists the distinct values of one field for filtering: 2, 3 or 4 mean that address line,
		/// and any other number means the postcode. Rows are sorted on the same field, so equal
		/// values are adjacent and consecutive comparison is enough to drop repeats. Blank values
		/// are marked "(UNSPECIFIED)" for that comparison but are never added to the list.
		/// </summary>
		protected async void btnFilter_Clicked_Address (int intFieldNumber)
		{
			// ----------------------------------------------------------------------
			// Build a New List
			// ----------------------------------------------------------------------
			LifespanDatabaseAccess<EntityAddress> objDatabase = LifespanDatabaseAccess<EntityAddress>.Create ();
			IList<EntityAddress>                  objList;

			List<string> objListValues = new List<string> ();
			
			string strValue;
			string strNew = "";
			string strTitle;

			int    intCountUsed  = 0;

			if (intFieldNumber == 2)
			{
				objList = objDatabase.GetAll().OrderBy (o => o.Address2).ToList ();
			}
			else if (intFieldNumber == 3)
			{
				objList = objDatabase.GetAll().OrderBy (o => o.Address3).ToList ();
			}
			else if (intFieldNumber == 4)
			{
				objList = objDatabase.GetAll().OrderBy (o => o.Address4).ToList ();
			}
			else
			{
				objList = objDatabase.GetAll().OrderBy (o => o.Postcode).ToList ();
			}

			foreach (EntityAddress o in objList)
			{
				if (intFieldNumber == 2)
				{
					strValue = o.Address2;
				}
				else if (intFieldNumber == 3)
				{
					strValue = o.Address3;
				}
				else if (intFieldNumber == 4)
				{
					strValue = o.Address4;
				}
				else
				{
					strValue = o.Postcode;
				}

				if (String.IsNullOrWhiteSpace (strValue))
				{
					strValue = "(UNSPECIFIED)";
				}

				if (strValue != strNew)
				{
					strNew = strValue;

					if (strValue != "(UNSPECIFIED)")
					{
						objListValues.Add (strValue);
						intCountUsed++;
					}
				}
			}

			// If every value is blank, an alert is shown instead of an empty sheet.
			if (objListValues.Count == 0)
			{
				UserInterface.Alert ("The Selected Field has No Data and Cannot be Filtered.", true);
			}
			else
			{

				string[] strValues = new string[intCountUsed];

				intCountUsed = 0;
			
				foreach (string s in objListValues)
				{
					strValues [intCountUsed++] = s;
				}
						
				// ----------------------------------------------------------------------
				if (intFieldNumber <= 4)
				{
					strTitle = "FILTER BY SELECTED ADDRESS LINE (" + intFieldNumber.ToString () + ")";	
				}
				else
				{
					strTitle = "FILTER BY SELECTED POSTCODE";				
				}

				string strAction = await UserInterface.ActionSheet_Select (strTitle, strValues);

				if (UserInterface.IsActionValid (strAction))
				{
					if (strAction == "(UNSPECIFIED)")
					{
						strAction = "";
					}

					entFilter.Text = strAction;

					General.AddressListSearchUPRN = false;

					General.AddressListRefresh = true;
					lvAddressList_Refresh ();
				}
			}
		}


		/// <summary>
		/// Lists postal regions, meaning the part of each postcode before its first space; for
		/// example, "XY1 2AB" gives "XY1". A null postcode is treated as empty. Postcodes with no
		/// space, or that start with a space, give no region. Rows are sorted by postcode, and a
		/// region is dropped only when it equals the one just added.
		/// </summary>
		protected async void btnFilter_Clicked_PostalRegion ()
		{
			// ----------------------------------------------------------------------
			// Build a New List of Postal Regions
			// ----------------------------------------------------------------------
			LifespanDatabaseAccess<EntityAddress> objDatabase = LifespanDatabaseAccess<EntityAddress>.Create ();

			List<EntityAddress> objPostZones = objDatabase.GetAll ().OrderBy (o => o.Postcode).ToList ();

			List<string> objListPostZones = new List<string> ();
			
			string strPostcode;
			string strLast = "";
			string strNew = "";
			int    intPosition;

			int    intCountUsed  = 0;

			foreach (EntityAddress o in objPostZones)
			{
				strPostcode = o.Postcode ?? "";

				// A missing Postcode is treated as empty. Postcodes with no space, or starting with
				// one, are skipped and never offered as a region.
				intPosition = strPostcode.IndexOf (' ');

				if (intPosition > 0)
				{
					// General.Left takes the first intPosition characters, which is the text up to
					// the space without the space itself.
					strNew = General.Left (strPostcode, intPosition);
			
					if (strNew != strLast)
					{
						strLast = strNew;
						objListPostZones.Add (strNew);
						intCountUsed++;
					}
				}
			}

			string[] strPostZones = new string[intCountUsed];
			intCountUsed = 0;

			foreach (string s in objListPostZones)
			{
				strPostZones [intCountUsed++] = s;
			}

			// ----------------------------------------------------------------------
			string strAction = await UserInterface.ActionSheet_Select ("FILTER BY SELECTED POSTAL REGION", strPostZones);

			if (UserInterface.IsActionValid (strAction))
			{
				// The region becomes the filter text, searched in the address rather than the
				// UPRN.
				entFilter.Text = strAction;

				General.AddressListSearchUPRN = false;

				General.AddressListRefresh = true;
				lvAddressList_Refresh ();
			}
		}

		// ----------------------------------------------------------------------
		// Control                                                        CreateShading()
		//
		// Summary :  Adds an alternate shading/tint to rows on a TableView
		//
		// Version : 5.9.7
		// ----------------------------------------------------------------------
		protected BoxView CreateShading ()
		{
			// Uses the page's alternate row colour as the default shade.
			return CreateShading (objColorBgRowAlt);
		}

		protected BoxView CreateShading (Color objColor)
		{
			// Returns a zero-height coloured BoxView. It takes its size from the cell or span it
			// is placed in.
			BoxView boxShading = new BoxView ()
			{
				Color = objColor,
				HeightRequest = 0,
			};
			
			return boxShading;
		}


		// ----------------------------------------------------------------------
		// Control                                                        CreateSeparatorVertical()
		// Control                                                        CreateSeparatorHorizontal()
		//
		// Summary : Create the vertical and horizontal separators on the Module Screen
		// ----------------------------------------------------------------------
		protected BoxView CreateSeparatorVertical (double dblThickness)
		{
			// Vertical separators take the given width. Horizontal separators take the given
			// height and a width of 100. Both use objColorSeparator at half opacity.
			BoxView boxSeparator = new BoxView ()
			{
				Color = objColorSeparator,
				WidthRequest = dblThickness,
				Opacity = 0.5
			};
			
			return boxSeparator;
		}
		protected BoxView CreateSeparatorHorizontal (double dblThickness)
		{
			BoxView boxSeparator = new BoxView ()
			{
				Color = objColorSeparator,
				HeightRequest = dblThickness,
				WidthRequest = 100,
				Opacity = 0.5
			};
			
			return boxSeparator;
		}



		// ----------------------------------------------------------------------
		// Control                                                        CreateButtonNav()
		//
		// Summary :  Returns a Standard Navigation Button
		//
		// Version : 5.9.8
		// ----------------------------------------------------------------------
		protected ButtonEx CreateButtonNav (string strText)
		{
			// Builds a nav button with the page's standard text, border and background colours,
			// medium system font and rounded border, 54 high on every platform.
			ButtonEx btnControl = new ButtonEx() 
			{ 		
				Text = strText,
				TextColor = objColorButtonText, 
				BackgroundColor = objColorButtonBackground,
				BorderColor = objColorButtonBorder,
				Font = objFontMedium,
				FontAttributes = FontAttributes.None,
				BorderWidth = intButtonBorderWidth,
				BorderRadius = intButtonBorderRadius,
				HeightRequest = Device.OnPlatform (intHeightNavButtonIOS,
												   intHeightNavButton,
												   intHeightNavButton)
			};

			btnControl.HorizontalOptions = LayoutOptions.FillAndExpand;
			btnControl.VerticalOptions   = LayoutOptions.CenterAndExpand;

			// A null CommandParameter is what makes the property action sheet offer only "Create a
			// New Property".
			btnControl.CommandParameter = null; 

			return btnControl;
		}


		/// <summary>
		/// Called back through IAddressMatchObserver once an address match finishes. It only
		/// changes the list if General.AddressListRefresh_SelectedItem has been set true.
		/// </summary>
		public void AddressMatchComplete ()
		{
			lvAddressList_RefreshSelectedItem ();
		}
	}
}
