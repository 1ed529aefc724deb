/*
 * Builds and runs the detail side of the main page for one selected Property, or for none. It
 * shows a header with the address and status, a two-column grid with a button for each Module the
 * signed-in user may use, and a sideways strip of the Property's photos. A Getting Started web
 * view can take the place of the grid. Page_Refresh sets the shared objAddress and rebuilds
 * everything, while OnAppearing_Execute rebuilds the buttons and status each time the page returns
 * and rebuilds the photos only when General.PhotoListRefresh has been set. Module buttons and
 * photo taps pass their choice to other pages through shared UserInterface values.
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


	// ==========================================================================
	// PAGE                                                            MainPage.Detail.cs
	// ==========================================================================
	public partial class Main_Detail  :  ContentPage
	{
		// ----------------------------------------------------------------------
		// Constants                                                     Page Attributes
		// ----------------------------------------------------------------------
		private const string strClassName              = "MainPage.Detail.cs";		// Used mainly for error handling

		/// <summary>
		/// Photo thumbnails are this tall, and the scroll strip uses the same height; they are this
		/// wide, while the fallback background image gets only the height.
		/// </summary>
		private const int intHeightPhoto               = 100;
		private const int intWidthPhoto                = 122;

		// ----------------------------------------------------------------------
		// Attributes                                                    Page Attributes
		// ----------------------------------------------------------------------
		public IAppAudit AppAudit { get; set; }

		/// <summary>
		/// The selected Property, or null when there is none; every refresh method reads it, and
		/// only Page_Refresh changes it.
		/// </summary>
		private Address           objAddress;
		/// <summary>
		/// The Modules behind the current buttons, in grid order; GetModulePA searches this list,
		/// so it must be rebuilt whenever the Property or the user changes.
		/// </summary>
		private IList<ModuleBase> lstModules = new List<ModuleBase> ();

		// ----------------------------------------------------------------------
		// Attributes                                                    Page Controls
		// ----------------------------------------------------------------------
		private Label       lblAddress;
		private Label       lblStatusBar;
		private Grid        objGridModules;
		/// <summary>
		/// Its caption is the current General.AttachmentType.
		/// </summary>
		private ButtonEx    btnPhotoType;
		private StackLayout objStackLayoutPhotos;
		private WebView     webQuickStart;


		// --------------------------------------------------------------------------
		// Event                                                              SetPageConstructor
		// --------------------------------------------------------------------------
		/// <summary>Sets the Constructor for the Page: the selected Property (or none) and its Modules</summary>
		// --------------------------------------------------------------------------
		public Main_Detail (Address objAddress)
		{
			// Created before the try block so the catch below can always audit the error.
			AppAudit = new AppAudit ();

			try
			{
				// The page registers itself as the detail so the master and module pages reach
				// this instance.
				UserInterface.DetailPage = this;

				Title   = UserInterface.strAppTitle;
				Padding = new Thickness (UserInterface.intPaddingLeft, UserInterface.intPaddingTop, UserInterface.intPaddingRight, UserInterface.intPaddingBottom);

				// --------------------------------------------------------------------------------
				// Property Header + Status Bar
				// --------------------------------------------------------------------------------
				this.lblAddress   = UserInterface.CreateLabelHeader ("", false);
				this.lblStatusBar = UserInterface.CreateLabelStatus ("", false);

				// --------------------------------------------------------------------------------
				// One Button per Module the User may use (2 columns)
				// --------------------------------------------------------------------------------
				this.objGridModules = new Grid { RowSpacing = 5, ColumnSpacing = 5 };
				// Two equal star columns split the width in half, so each Module button takes half
				// a row.
				this.objGridModules.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });
				this.objGridModules.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });

				// --------------------------------------------------------------------------------
				// Photos of the Property (the Photo Type button chooses which of them are shown)
				// --------------------------------------------------------------------------------
				this.btnPhotoType = UserInterface.CreateButtonNav (General.AttachmentType, false, 0);
				this.btnPhotoType.Clicked += btnPhotoType_OnButtonClicked;

				this.objStackLayoutPhotos = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 12 };

				// The strip scrolls sideways so any number of photos fits in one row of fixed
				// height.
				ScrollView objScrollViewPhotos = new ScrollView
				{
					Orientation   = ScrollOrientation.Horizontal,
					HeightRequest = intHeightPhoto,
					Content       = this.objStackLayoutPhotos
				};

				// --------------------------------------------------------------------------------
				// Getting Started
				// --------------------------------------------------------------------------------
				this.webQuickStart = UserInterface.CreateWebView ();
				this.webQuickStart.VerticalOptions = LayoutOptions.FillAndExpand;
				// Hidden until QuickStart_Show runs; it then replaces the Module grid.
				this.webQuickStart.IsVisible = false;

				// The order of the children here is the top-to-bottom order on screen.
				Content = new StackLayout
				{
					Spacing  = 10,
					Children = { lblAddress,
								 lblStatusBar,
								 UserInterface.CreateSeparatorHorizontal (UserInterface.objColorSeparatorDark, 1),
								 objGridModules,
								 btnPhotoType,
								 objScrollViewPhotos,
								 webQuickStart }
				};

				// Called only after every control exists, since Page_Refresh writes to the labels,
				// the grid and the photo strip.
				Page_Refresh (objAddress);

				// With no Property selected the Getting Started guide is shown, if it is enabled.
				if (objAddress == null && General.ShowQuickStart)
				{
					QuickStart_Show ();
				}
			}
			catch (Exception ex)
			{
				// A failure while building leaves the page partly built; the error is audited and
				// shown rather than thrown to the caller.
				AppAudit.AuditError ("Error in main Detail Page.", ex);
				UserInterface.Alert_ErrorMessage ("Main_Detail()", strClassName, ex.Message, ex.StackTrace);
			}
		}


		// ----------------------------------------------------------------------
		// Event                                                                                        OnAppearing ()
		// ----------------------------------------------------------------------
		protected override void OnAppearing ()
		{
			base.OnAppearing ();

			// The work lives in the public OnAppearing_Execute, so it can also be called directly.
			OnAppearing_Execute ();
		}

		/// <summary>
		/// Rebuilds the Module buttons (fresh Module objects, so a closed Module page leaves no state
		/// behind), the status bar and, when General.PhotoListRefresh is set, the photos.
		/// </summary>
		public void OnAppearing_Execute ()
		{
			// Set again each time, so the page that is showing is the one registered.
			UserInterface.DetailPage = this;

			Modules_Refresh ();
			UpdateStatusBar ();

			if (General.PhotoListRefresh)
			{
				// The flag is cleared before the refresh, so one flagged change rebuilds the photo
				// strip only once.
				General.PhotoListRefresh = false;
				Photos_Refresh ();
			}
		}


		// ----------------------------------------------------------------------
		// Method                                                                                       Page_Refresh ()
		//
		// Summary : Shows the selected Property Address with its Modules and Photos
		// ----------------------------------------------------------------------
		public void Page_Refresh (Address objAddress)
		{
			// Stored first, because each refresh below reads the field rather than the argument.
			this.objAddress = objAddress;

			if (objAddress != null)
			{
				// The UPRN and the formatted address are shown three spaces apart.
				lblAddress.Text = objAddress.UPRN + "   " + objAddress.FormattedAddress;
			}
			else
			{
				lblAddress.Text = "";
			}

			// Any photo selection belongs to the previous Property, so it is cleared before the
			// strip is rebuilt with every photo dimmed.
			UnselectPhoto ();
			Modules_Refresh ();
			UpdateStatusBar ();
			Photos_Refresh ();

			IsVisible = true;
		}

		// ----------------------------------------------------------------------
		// Method                                                                                       UpdateStatusBar ()
		// ----------------------------------------------------------------------
		public void UpdateStatusBar ()
		{
			if (objAddress != null)
			{
				// The statistics and the scheduled appointment time, both taken from the Address
				// and shown three spaces apart.
				lblStatusBar.Text = objAddress.Statistics + "   " + objAddress.AppointmentTime_Scheduled;
			}
			else
			{
				lblStatusBar.Text = "";
			}
		}

		/// <summary>
		/// The Modules the signed-in User may use for the selected Property, in the order of
		/// User.AddressModules.
		/// </summary>
		private void Modules_Refresh ()
		{
			// The old buttons are removed first, so repeated refreshes never stack duplicates.
			objGridModules.Children.Clear ();

			// With no Property or no signed-in user, the grid stays empty.
			if (objAddress != null && User.IsUserLoggedIn)
			{
				lstModules = User.LoggedInUser.AddressModules (objAddress);
			}
			else
			{
				lstModules = new List<ModuleBase> ();
			}

			int intIndex = 0;

			foreach (ModuleBase objModule in lstModules)
			{
				ButtonEx btnModule = UserInterface.CreateButtonNav (GetModuleName (objModule), false, 0);

				// Each button carries its own Module, so one handler serves every button.
				btnModule.CommandParameter = objModule;
				btnModule.Clicked += btnModule_OnButtonClicked;

				// The grid fills row by row, two buttons to a row: index 0 goes to column 0 row 0,
				// index 1 to column 1 row 0, and index 3 to column 1 row 1.
				objGridModules.Children.Add (btnModule, intIndex % 2, intIndex / 2);
				intIndex++;
			}
		}

		private string GetModuleName (ModuleBase objModule)
		{
			// A Decent Homes Module of the HHSRS type gets this caption instead of its own name;
			// only the caption changes, and the button still opens the Decent Homes page.
			if (objModule.ModuleType == ModuleEnum.DecentHomes && objModule.DecentHomesType == ModuleDecentHomesEnum.HHSRS)
			{
				return "HHSRS";
			}

			return objModule.Name;
		}

		/// <summary>
		/// The Attribute Survey Module of the selected Property (the copy page selects its cloneable
		/// attributes through it).
		/// </summary>
		public PropertyAttribute GetModulePA ()
		{
			// Takes the first PropertyAttribute in the current list; when the user has none for
			// this Property, a new one is made for objAddress and is not added to the list.
			PropertyAttribute objModule = lstModules.OfType<PropertyAttribute> ().FirstOrDefault ();

			if (objModule == null)
			{
				objModule = new PropertyAttribute (objAddress);
			}

			return objModule;
		}


		// ----------------------------------------------------------------------
		// Event                                                                                        btnModule_OnButtonClicked ()
		//
		// Summary : Opens the Module page of the selected Property
		// ----------------------------------------------------------------------
		protected async void btnModule_OnButtonClicked (object sender, EventArgs e)
		{
			try
			{
				// The button's CommandParameter was set to its Module in Modules_Refresh.
				ModuleBase objModule = (ModuleBase) ((ButtonEx) sender).CommandParameter;
				Page       objPage   = null;

				// Module buttons exist only while a Property is selected, so objAddress is set
				// here; these shared values are filled before any Module page is built.
				UserInterface.SelectedAddress    = objAddress;
				UserInterface.SelectedPropertyId = objAddress.Id;

				switch (objModule.ModuleType)
				{
					case ModuleEnum.Energy:
						UserInterface.SelectedModuleType = UserInterface.ModuleType.EnergyAssessment;
						objPage = new EnergyPage ();
						break;

					case ModuleEnum.MPS:
						// The MPS page needs a survey type; when none is chosen, objPage stays
						// null and nothing opens.
						EntityMPS_LUT_SurveyType objSurveyType = await SelectSurveyType_MPS ();

						if (objSurveyType != null)
						{
							UserInterface.SelectedModuleType = UserInterface.ModuleType.MPS;
							objPage = new ModuleMPSPage ((MPS) objModule, objSurveyType);
						}
						break;

					case ModuleEnum.PropertyAttribute:
						UserInterface.SelectedModuleType = UserInterface.ModuleType.PropertyAttributes;
						// Opened from here, the attribute page runs in its full append, update and
						// delete mode.
						UserInterface.PAMode = UserInterface.PropertyAttributePageMode.AppendUpdateDeleteAttributes;
						objPage = new ModulePropertyAttributePage ((PropertyAttribute) objModule);
						break;

					case ModuleEnum.DecentHomes:
						UserInterface.SelectedModuleType = UserInterface.ModuleType.DecentHomes;
						objPage = new ModuleDecentHomesPage ((DecentHomes) objModule);
						break;

					case ModuleEnum.WHQS:
						UserInterface.SelectedModuleType = UserInterface.ModuleType.WHQS;
						objPage = new ModuleWHQSPage ((WHQS) objModule);
						break;

					case ModuleEnum.Fire:
						UserInterface.SelectedModuleType = UserInterface.ModuleType.FRA;
						objPage = new ModuleFirePage ((IFire) objModule);
						break;

					case ModuleEnum.Asbestos:
						UserInterface.SelectedModuleType = UserInterface.ModuleType.ARA;
						objPage = new ModuleAsbestosPage ((Asbestos) objModule);
						break;

					case ModuleEnum.Attachment:
						// The selected photo is opened; with none selected a new photo is recorded.
						UserInterface.SelectedModuleType = UserInterface.ModuleType.Photos;
						((Attachment) objModule).AttachmentId = UserInterface.SelectedAttachmentId;
						objPage = new ModuleAttachmentPage ((Attachment) objModule);
						break;

					default:
						// SHQS has no page.
						UserInterface.Alert_WorkInProgress ();
						break;
				}

				// Only a page that was built is audited and pushed; the work-in-progress case and
				// an MPS choice with no survey type end here without navigating.
				if (objPage != null)
				{
					AppAudit.AuditFeature (objModule.Name + " Module Started");
					await Navigation.PushAsync (objPage);
				}
			}
			catch (Exception ex)
			{
				UserInterface.Alert_ErrorMessage ("btnModule_OnButtonClicked()", strClassName, ex.Message, ex.StackTrace);
			}
		}

		/// <summary>
		/// The MPS survey types that are used on the device; null when the choice is cancelled.
		/// </summary>
		private async System.Threading.Tasks.Task<EntityMPS_LUT_SurveyType> SelectSurveyType_MPS ()
		{
			LifespanDatabaseAccess<EntityMPS_LUT_SurveyType> objDatabase = LifespanDatabaseAccess<EntityMPS_LUT_SurveyType>.Create ();

			// Only survey types flagged for mobile use are offered, sorted by ListOrder.
			List<EntityMPS_LUT_SurveyType> objSurveyTypes = objDatabase.Find (f => f.IsMobile == true).OrderBy (o => o.ListOrder).ToList ();

			string strAction = await UserInterface.ActionSheet_Select ("SURVEY TYPE", objSurveyTypes.Select (o => o.Name).ToArray ());

			// Matches by name, so if two survey types share a name, the first in ListOrder is
			// returned.
			return objSurveyTypes.FirstOrDefault (o => o.Name == strAction);
		}


		// ----------------------------------------------------------------------
		// Method                                                                                       Photos_Refresh ()
		//
		// Summary : Shows the photos of the selected Property, or the default image
		// ----------------------------------------------------------------------
		public void Photos_Refresh ()
		{
			// The strip is rebuilt from scratch on every call.
			objStackLayoutPhotos.Children.Clear ();

			IList<EntityAttachment> lstAttachments = new List<EntityAttachment> ();

			// With no Property, the list stays empty and only the fallback image can show.
			if (objAddress != null)
			{
				lstAttachments = new Attachment (objAddress).FindAttachments ();
			}

			foreach (EntityAttachment objAttachment in lstAttachments)
			{
				// The selected photo is drawn at full opacity and the rest at 0.6, so the
				// highlight follows UserInterface.SelectedAttachmentId.
				ImageEx imgPhoto = new ImageEx
				{
					Aspect        = Aspect.AspectFit,
					HeightRequest = intHeightPhoto,
					WidthRequest  = intWidthPhoto,
					Source        = ImageSource.FromFile (objAttachment.FileName),
					Opacity       = (objAttachment.AttachmentId == UserInterface.SelectedAttachmentId) ? 1.0 : 0.6
				};

				// The attachment travels on the tap gesture and comes back as
				// TappedEventArgs.Parameter in OnPhoto_Tapped.
				TapGestureRecognizer tapPhoto = new TapGestureRecognizer { CommandParameter = objAttachment };
				tapPhoto.Tapped += OnPhoto_Tapped;
				imgPhoto.GestureRecognizers.Add (tapPhoto);

				objStackLayoutPhotos.Children.Add (imgPhoto);
			}

			// With no photos, a placeholder is shown unless the background setting is None: the
			// customer setting uses ic_customer, and any other setting uses ic_header.
			if (lstAttachments.Count == 0 && General.BackgroundImage != General.strBackgroundImage_None)
			{
				string strImage = (General.BackgroundImage == General.strBackgroundImage_Customer) ? "ic_customer" : "ic_header";

				objStackLayoutPhotos.Children.Add (new ImageEx { Aspect = Aspect.AspectFit, HeightRequest = intHeightPhoto, Source = ImageSource.FromFile (strImage) });
			}
		}

		// ----------------------------------------------------------------------
		// Event                                                                                        btnPhotoType_OnButtonClicked ()
		//
		// Summary : Chooses which of the Property's photos are shown (General.AttachmentType)
		// ----------------------------------------------------------------------
		protected async void btnPhotoType_OnButtonClicked (object sender, EventArgs e)
		{
			// The choices that Attachment.FindAttachments tells apart.
			string[] aPhotoTypes = { General.strAttachmentType_None, General.strAttachmentType_All, General.strAttachmentType_Main, General.strAttachmentType_Property,
									 General.strAttachmentType_PA, General.strAttachmentType_Energy, General.strAttachmentType_FRA, General.strAttachmentType_ARA };

			// The current type is passed so the sheet can mark it.
			string strAction = await UserInterface.ActionSheet_SelectBulleted ("PHOTOGRAPHS", General.AttachmentType, aPhotoTypes);

			// Only one of the offered types is accepted; any other result leaves the setting, the
			// caption and the strip unchanged.
			if (aPhotoTypes.Contains (strAction))
			{
				General.AttachmentType = strAction;
				btnPhotoType.Text      = strAction;

				Photos_Refresh ();
			}
		}

		protected void OnPhoto_Tapped (object sender, EventArgs e)
		{
			// The Parameter is the attachment that Photos_Refresh put on the gesture.
			EntityAttachment objAttachment = (EntityAttachment) ((TappedEventArgs) e).Parameter;

			// These shared values are read when the Attachment Module's button is pressed.
			UserInterface.SelectedAttachmentId = objAttachment.AttachmentId;
			UserInterface.SelectedFileName     = objAttachment.FileName;

			// Redrawn so that the new selection is highlighted and the old one is dimmed.
			Photos_Refresh ();
		}

		public void UnselectPhoto ()
		{
			// Zero is the value with no selection, which the Attachment case in
			// btnModule_OnButtonClicked passes on.
			UserInterface.SelectedAttachmentId = 0;
			UserInterface.SelectedFileName     = null;
		}


		// ----------------------------------------------------------------------
		// Method                                                                                       QuickStart ()
		//
		// Summary : The Getting Started guide in place of the Modules
		// ----------------------------------------------------------------------
		public void QuickStart_Clicked_Master ()
		{
			// The visibility of the web view is the only state this toggle uses.
			if (webQuickStart.IsVisible)
			{
				QuickStart_Hide ();
			}
			else
			{
				QuickStart_Show ();
			}
		}

		private void QuickStart_Show ()
		{
			int intCount = 0;

			// The guide is read again on each show; the count returned through intCount is not
			// used here.
			webQuickStart.Source = new HtmlWebViewSource { Html = UserInterface.ReadGettingStarted_HTML (ref intCount) };

			webQuickStart.IsVisible  = true;
			objGridModules.IsVisible = false;
			// The page itself is made visible as well.
			IsVisible = true;
		}

		public void QuickStart_Hide ()
		{
			webQuickStart.IsVisible  = false;
			// This only swaps the two views; the guide's content stays loaded for the next show.
			objGridModules.IsVisible = true;
		}
	}
}
