/*
 * Shows the energy assessment photographs for the selected address as a grid of framed thumbnails,
 * three per row, filtered by the photo type shown on a button. The constructor builds a fixed
 * sub-header with New, View, Delete, the type button and a total, passes it with a content stack
 * to the energy master page, and then calls LoadData. LoadData fetches the attachments, counts the
 * ones that match, rebuilds the content grid and records every frame in lstPictureFrame. Tapping
 * an image sets the selection fields and frame colours, which the View and Delete handlers then
 * read. The page registers itself on UserInterface while it is visible and clears that reference
 * when it disappears.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

using DralaVio.Common;
using DralaVio.Core.Modules;
using DralaVio.Access.Entities;
using DralaVio.ViewModels;
using System.Runtime.CompilerServices;

namespace DralaVio.Pages
{
	public partial class Energy_Detail_PhotographsSummary : ContentPage
	{
		/// <summary>
		/// Passed as the class name to the error alert in OnImage_Tapped.
		/// </summary>
		private const string strClassName = "EnergyPage_PhotographsSummary.Detail.xaml.cs";

		private bool bInitialized;

		/// <summary>
		/// Row cursor for the sub-header built in the constructor only; LoadData declares a local
		/// intRow of the same name that hides this field.
		/// </summary>
		private int intRow;
		/// <summary>
		/// Id of the selected photo, where 0 means nothing is selected; the View and Delete
		/// handlers do nothing while it is 0, and LoadData or a second tap on the same image sets
		/// it back to 0.
		/// </summary>
		private int intSelectedAttachmentId = 0;
		/// <summary>
		/// File name of the selected photo; it is handed to the viewer and removed from storage on
		/// delete.
		/// </summary>
		private string strSelectedFileName = "";
		/// <summary>
		/// Description of the tapped image, copied into RdSAP_994.AttachmentDescription before the
		/// viewer opens.
		/// </summary>
		private string strSelectedDescription = "";

		/// <summary>
		/// One frame per displayed photo, in display order, recreated on every LoadData;
		/// OnImage_Tapped walks it to recolour frames by AttachmentId.
		/// </summary>
		private List<FrameEx> lstPictureFrame;

		// ********************************************************************
		// Layouts
		// ********************************************************************
		private StackLayout objStackLayoutContent;

		/// <summary>
		/// Fixed sub-header above the scrolling area; objGridContent below is replaced each time
		/// LoadData runs.
		/// </summary>
		private Grid objGridSubHeader;
		private Grid objGridContent;

		// ********************************************************************
		// Fields
		// ********************************************************************
		private ButtonEx btnNew;
		private ButtonEx btnEdit;
		private ButtonEx btnDelete;

		private ButtonEx btnPhotoType;

		private Label lblCount;
		private Label lblNotice;

		private Label lblPhotoCategory;
		private Label lblPhotoDescription;

		// ********************************************************************
		// Public OnAppearing
		// ********************************************************************
		public void OnAppearing_Execute()
		{
			// Public entry point so code outside the page can re-run the OnAppearing registration.
			OnAppearing();
		}

		// ********************************************************************
		// OnAppearing
		// ********************************************************************
		protected override void OnAppearing()
		{
			// The base call runs first, then the page is stored on UserInterface so other code can
			// reach it while it is shown.
			base.OnAppearing();

			// Supply Reference to the Global Interface (2 WAY DATA BINDING)
			UserInterface.EnergyDetailPage_PhotographsSummary = this;
		}

		// ********************************************************************
		// OnDisappearing
		// ********************************************************************
		protected override void OnDisappearing()
		{
			base.OnDisappearing();

			// Reset Reference to the Global Interface (2 WAY DATA BINDING)
			UserInterface.EnergyDetailPage_PhotographsSummary = null;

			// Forces a full garbage collection once the page is hidden and unregistered.
			GC.Collect();
		}

		// ********************************************************************
		// Handle Page Size Changes (e.g. Landscape to Portrait)
		// ********************************************************************
		private void Page_SizeChanged(object sender, EventArgs e)
		{
			// Change Orientation via the Master Page
			UserInterface.IsOrientationLandscape();
		}

		// ********************************************************************
		// Constructor
		// ********************************************************************
		public Energy_Detail_PhotographsSummary()
		{
			// Default Values
			objGridSubHeader = new Grid { IsVisible = false };

			// objGridSubHeader held only a hidden placeholder up to this point and is replaced by
			// the full grid just below.
			InitializeComponent();

			// Show Busy
			IsBusy = true;

			// Page Settings
			Padding = new Thickness(0, 0, 0, 0);

			// Create the Sub-Menu Grid (FIXED Grid)
			objGridSubHeader = new Grid
			{
				IsVisible = true,
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) }
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(110, GridUnitType.Absolute) },	// New
					new ColumnDefinition { Width = new GridLength(110, GridUnitType.Absolute) },	// Edit
					new ColumnDefinition { Width = new GridLength(110, GridUnitType.Absolute) },	// Delete
					new ColumnDefinition { Width = new GridLength(230, GridUnitType.Absolute) },	// Photo Type
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }			// Total
				},
				BackgroundColor = UserInterface.objColorGrid,
				RowSpacing = 5,
				ColumnSpacing = 5,
				Padding = new Thickness(0, 0, 0, 0),
				Margin = new Thickness(10, 0, 10, 0)
			};

			// Row 0 holds the buttons and the total; intRow++ then moves to row 1, the 3-unit
			// separator row.
			intRow = 0;

			// ********************************************************************
			// Row 0: New, Edit, Delete, Total
			// ********************************************************************

			// New
			btnNew = UserInterface.CreateButtonNavRounded("New", false, 110);
			btnNew.BackgroundColor = UserInterface.objColorBgStatus;
			btnNew.HeightRequest = 46;
			btnNew.Clicked += btnNew_OnButtonClicked;
			objGridSubHeader.Children.Add(btnNew, 0, intRow);

			// Edit
			btnEdit = UserInterface.CreateButtonNavRounded("View", false, 110);
			btnEdit.BackgroundColor = UserInterface.objColorBgStatus;
			btnEdit.HeightRequest = 46;
			// View starts disabled, and OnImage_Tapped enables it only while a photo is selected;
			// Delete below follows the same rule.
			btnEdit.IsEnabled = false;
			btnEdit.Clicked += btnEdit_OnButtonClicked;
			objGridSubHeader.Children.Add(btnEdit, 1, intRow);

			// Delete
			btnDelete = UserInterface.CreateButtonNavRounded("Delete", false, 110);
			btnDelete.BackgroundColor = UserInterface.objColorBgStatus;
			btnDelete.HeightRequest = 46;
			btnDelete.IsEnabled = false;
			btnDelete.Clicked += btnDelete_OnButtonClicked;
			objGridSubHeader.Children.Add(btnDelete, 2, intRow);

			// Photo Type
			btnPhotoType = UserInterface.CreateButtonNav(Core.Modules.RdSAP_994.AttachmentType, false, 230);
			btnPhotoType.HeightRequest = 46;
			btnPhotoType.Clicked += btnPhotoType_OnButtonClicked;
			objGridSubHeader.Children.Add(btnPhotoType, 3, intRow);

			// Total
			lblCount = UserInterface.CreateLabelSubHeader("TOTAL = 0", true);
			// Placeholder text; LoadData overwrites it with the real count.
			lblCount.TextColor = UserInterface.objColorFail;
			lblCount.HorizontalOptions = LayoutOptions.End;
			objGridSubHeader.Children.Add(lblCount, 4, intRow);

			intRow++;

			// Separator
			var objBoxSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
			// The left, right, top, bottom form spans columns 0 to 4 (right bound 5) across row 1
			// only.
			objGridSubHeader.Children.Add(objBoxSeparator, 0, 5, intRow, intRow + 1);

			// Create the Content Grid (SCROLLABLE CONTENT)
			objGridContent = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Fill
			};

			// Create the Content StackLayout
			objStackLayoutContent = new StackLayout
			{
				Children =
				{
					objGridContent
				},
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill,
				BackgroundColor = UserInterface.objColorGrid
			};

			// Assign to the Content Page
			Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);

			bInitialized = false;

			// Load some Data
			bInitialized = true;
			// Must run after the buttons, the count label and objStackLayoutContent exist, because
			// LoadData reads and updates all of them.
			LoadData();

			// Event Handler
			SizeChanged += Page_SizeChanged;

			// Hide Busy
			IsBusy = false;
		}

		// ********************************************************************
		// Toggle Enabled / Disabled
		// ********************************************************************
		protected void EnableControls(bool bEnabled)
		{
			// Delegate to Master Page
			UserInterface.MasterPage.EnableControls(bEnabled);
		}

		// ********************************************************************
		// Load Data into Controls
		// ********************************************************************
		protected void LoadData()
		{
			// Create Class object
			Core.Modules.Attachment objAttachment = new Core.Modules.Attachment(UserInterface.SelectedAddress);

			// Remember the Attachment Type
			string strSavedAttachmentType = General.AttachmentType;

			// Photograph Types
			string strPhotoType = btnPhotoType.Text;

			// Reset the Content
			objStackLayoutContent.Children.Clear();
			// A new grid is built on each load; the old one leaves the page when the stack's
			// children are cleared above.
			objGridContent = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Fill
			};
			objGridContent.BackgroundColor = UserInterface.objColorGrid;
			objGridContent.RowSpacing = 0;
			objGridContent.ColumnSpacing = 10;
			objGridContent.Padding = new Thickness(0, 0, 0, 0);
			objGridContent.Margin = new Thickness(10, 5, 10, 5);

			// Photo Details
			General.AttachmentType = "Show Energy Assessment Photos";
			// General.AttachmentType is set to a fixed value only for the duration of this call
			// and is then restored, so the shared setting keeps its previous value afterwards.
			IList<EntityAttachment> objAttachments = objAttachment.FindAttachments();
			General.AttachmentType = strSavedAttachmentType;

			// Photo Type Totals
			int intCountTotal = 0;
			// The first pass only counts matches, to choose between the empty notice and the photo
			// grid; it uses the same filter as the second pass, so the total equals the number of
			// photos drawn.
			foreach (EntityAttachment rdrDetail in objAttachments)
			{
				string strDescription = rdrDetail.Description;

				// The category comes from the photo's description alone.
				string strPhotographCategory = UserInterface.Module_RdSAP_994.FindPhotographCategory(strDescription);

				// "All Photos" counts every attachment; each other type counts one category, and
				// button text outside these five values matches nothing, giving a total of 0 and
				// the notice.
				if (strPhotoType == "All Photos")
					intCountTotal++;
				else
				{
					if (strPhotoType == "Mandatory Photos" && strPhotographCategory == "Mandatory Photograph")
						intCountTotal++;

					if (strPhotoType == "Applicable Photos" && strPhotographCategory == "Applicable Photograph")
						intCountTotal++;

					if (strPhotoType == "Optional Photos" && strPhotographCategory == "Optional Photograph")
						intCountTotal++;

					if (strPhotoType == "User Defined Photos" && strPhotographCategory == "User Defined Photograph")
						intCountTotal++;
				}
			}


			// Initialise Values
			intSelectedAttachmentId = 0;
			// Every frame is rebuilt, so any earlier selection is dropped and View and Delete are
			// disabled until the next tap.
			strSelectedFileName = "";
			btnEdit.IsEnabled = false;
			btnDelete.IsEnabled = false;
			lblCount.Text = "TOTAL = " + intCountTotal.ToString();

			// Clear Lists
			lstPictureFrame = new List<FrameEx>();

			// Adding Rows
			int intRow = 0;

			// Empty List
			if (intCountTotal == 0)
			{
				// Row View
				objGridContent.VerticalOptions = LayoutOptions.FillAndExpand;
				// A single star row and star column let the centred notice fill the whole area.
				objGridContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

				// Column View
				objGridContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

				intRow = 0;

				lblNotice = UserInterface.CreateLabelHeader("No Matching Photos Found", true);
				lblNotice.TextColor = UserInterface.objColorDralaVioLight;
				lblNotice.FontSize = 48;
				lblNotice.HorizontalOptions = LayoutOptions.Center;
				lblNotice.VerticalOptions = LayoutOptions.Center;
				lblNotice.HorizontalTextAlignment = TextAlignment.Center;
				objGridContent.Children.Add(lblNotice, 0, intRow);
			}

			// Bind Data to List
			else
			{
				intRow = 0;

				int intColumn = 0;
				// Used as the width of the labels and the image; the image height is 201 × 0.75 =
				// 150.75.
				int intColumnSpan = 201;
				// Passed unchanged to ResizeImageSource with the file name and width.
				int intPictureSize = 50;

				// Photo Grid
				objGridContent.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
				objGridContent.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
				objGridContent.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

				GC.Collect();

				// Photo Details
				foreach (EntityAttachment rdrDetail in objAttachments)
				{
					string strDescription = rdrDetail.Description;

					string strPhotographCategory = UserInterface.Module_RdSAP_994.FindPhotographCategory(strDescription);

					// Filter
					bool bMatching = false;
					// Same filter rules as the counting pass above.
					if (strPhotoType == "All Photos")
						bMatching = true;
					else
					{
						if (strPhotoType == "Mandatory Photos" && strPhotographCategory == "Mandatory Photograph")
							bMatching = true;

						if (strPhotoType == "Applicable Photos" && strPhotographCategory == "Applicable Photograph")
							bMatching = true;

						if (strPhotoType == "Optional Photos" && strPhotographCategory == "Optional Photograph")
							bMatching = true;

						if (strPhotoType == "User Defined Photos" && strPhotographCategory == "User Defined Photograph")
							bMatching = true;
					}

					// Show Photo
					if (bMatching == true)
					{
						// Grid
						if (intColumn == 0)
						{
							// Each band of three photos takes four rows: 18 for the category, 36
							// for the description, auto for the image and 10 as a spacer. They are
							// added only when a band starts at column 0.
							objGridContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(18, GridUnitType.Absolute) });
							objGridContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(36, GridUnitType.Absolute) });
							objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
							objGridContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10, GridUnitType.Absolute) });
						}

						// Create a BoxView for shading
						int intRowSave = intRow;
						// The shading spans the category, description and image rows (intRow to
						// intRow + 2) of the current column, behind the other views.
						var objBoxView = UserInterface.CreateShading(UserInterface.objColorImageBackgroundLight);
						objGridContent.Children.Add(objBoxView, intColumn, intColumn + 1, intRow, intRow + 3);

						// Photo Type
						lblPhotoCategory = UserInterface.CreateLabel(strPhotographCategory, true);
						lblPhotoCategory.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
						lblPhotoCategory.WidthRequest = intColumnSpan;
						// Mandatory photos use the brand colour; every other category uses the
						// pass colour.
						if (strPhotographCategory == "Mandatory Photograph")
							lblPhotoCategory.TextColor = UserInterface.objColorDralaVio;
						else
							lblPhotoCategory.TextColor = UserInterface.objColorPass;
						objGridContent.Children.Add(lblPhotoCategory, intColumn, intRow);
						// Moves from the category row to the description row.
						intRow++;

						// Description
						lblPhotoDescription = UserInterface.CreateLabel(strDescription, true);
						lblPhotoDescription.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
						lblPhotoDescription.WidthRequest = intColumnSpan;
						lblPhotoDescription.VerticalOptions = LayoutOptions.StartAndExpand;
						objGridContent.Children.Add(lblPhotoDescription, intColumn, intRow);
						intRow++;

						// Create Objects
						ImageEx objImage = new ImageEx
						{
							Aspect = Aspect.AspectFit,
							HorizontalOptions = LayoutOptions.Start,
							VerticalOptions = LayoutOptions.Start
						};
						// The same object under a second name; it goes by ref to
						// CreatePictureFrame.
						ImageEx objImageSaved = objImage;

						// Format Image
						objImageSaved.WidthRequest = intColumnSpan;
						objImageSaved.HeightRequest = intColumnSpan * 0.75;
						// The image carries its id, description and file name, so the tap handler
						// can read the selection from the sender alone.
						objImageSaved.AttachmentId = rdrDetail.AttachmentId;
						objImageSaved.Description = rdrDetail.Description;
						objImageSaved.FileName = rdrDetail.FileName;
						// When the file is missing, a fixed "CustomerLogo" image is shown in its
						// place.
						if (UserInterface.FileExists(rdrDetail.FileName) == true)
						{
							objImageSaved.Source = UserInterface.ResizeImageSource(rdrDetail.FileName, intPictureSize, intColumnSpan, 0);
						}
						else
						{
							objImageSaved.Source = ImageSource.FromFile("CustomerLogo");
						}

						// Selection
						var objGestureRecognizer = new TapGestureRecognizer();
						// Each image gets its own tap recognizer, and all of them route to
						// OnImage_Tapped.
						objGestureRecognizer.Tapped += OnImage_Tapped;
						objImageSaved.GestureRecognizers.Add(objGestureRecognizer);

						// Assign Frame
						double dblCornerRadius = (double)10;
						FrameEx objFrame = UserInterface.CreatePictureFrame(ref objImageSaved, dblCornerRadius);
						objFrame.BackgroundColor = UserInterface.objColorFrameLight;
						objFrame.VerticalOptions = LayoutOptions.Start;
						objFrame.HorizontalOptions = LayoutOptions.Start;
						// OnImage_Tapped matches this id against the tapped image's id.
						objFrame.AttachmentId = rdrDetail.AttachmentId;

						// Opacity
						double dblOpacity = (double)1.0;
						// Full opacity is applied to the shading, description, image and frame.
						objBoxView.Opacity = dblOpacity;
						lblPhotoDescription.Opacity = dblOpacity;
						objImageSaved.Opacity = dblOpacity;
						objFrame.Opacity = dblOpacity;

						// Assign the Frame to the Grid
						objGridContent.Children.Add(objFrame, intColumn, intRow);

						// Store present Row as Image Reference
						lstPictureFrame.Add(objFrame);

						// Increment Rows
						if (intColumn == 2)
						{
							// For a band starting at row 0, intRow is 2 (the image row) at this
							// point: after column 2 it becomes 4, skipping spacer row 3 to start
							// the next band; otherwise it returns to 0 for the next column. With
							// four matches, three fill columns 0 to 2 of rows 0 to 2 and the
							// fourth goes to column 0 of rows 4 to 6.
							intRow = intRow + 2;
							intColumn = 0;
						}
						else
						{
							intRow = intRowSave;
							intColumn++;
						}
					}
				}

				GC.Collect();
			}

			// The new grid goes into the same stack layout that the constructor placed in the
			// page.
			objStackLayoutContent.Children.Add(objGridContent);

		}

		// ********************************************************************
		// Adjust controls for Portrait / Landscape
		// ********************************************************************
		public void LargeText_Clicked(bool bLargeText)
		{
			// Variables
			double dblFontSize_List;
			// Both branches below overwrite these starting values.
			double dblFontSize_Button = 14;

			int intHeight = 38;

			if (bLargeText == true)
			{
				dblFontSize_List = 18;
				dblFontSize_Button = 18;
				intHeight = 46;
			}
			else
			{
				dblFontSize_List = 14;
				dblFontSize_Button = 14;
				intHeight = 38;
			}

			// Sub-Header
			btnNew.FontSize = dblFontSize_Button;
			btnEdit.FontSize = dblFontSize_Button;
			btnDelete.FontSize = dblFontSize_Button;
			btnPhotoType.FontSize = dblFontSize_Button;
			lblCount.FontSize = dblFontSize_List;

			// Buttons
			btnNew.HeightRequest = intHeight;
			btnEdit.HeightRequest = intHeight;
			btnDelete.HeightRequest = intHeight;
			btnPhotoType.HeightRequest = intHeight;
		}

		// ********************************************************************
		// btnNew OnClick
		// ********************************************************************
		protected void btnNew_OnButtonClicked(object sender, EventArgs e)
		{
			// Prepare the Description
			Core.Modules.RdSAP_994.AttachmentDescription = "";

			// Navigate
			UserInterface.EnergyMasterPage.lvEnergyPages_Navigate_EPCPhotographs();
		}

		// ********************************************************************
		// OnEdit_Clicked
		// ********************************************************************
		protected void btnEdit_OnButtonClicked(object sender, EventArgs e)
		{
			// Guard for a click with no selection; while the id is 0 the button is disabled
			// anyway.
			if (intSelectedAttachmentId > 0)
			{
				// Prepare the Global Attachment Id
				UserInterface.SelectedAttachmentId = intSelectedAttachmentId;
				// The id, file name and description are stored globally before navigating, for use
				// after the page changes.
				UserInterface.SelectedFileName = strSelectedFileName;
				Core.Modules.RdSAP_994.AttachmentDescription = strSelectedDescription;

				// Navigate
				UserInterface.EnergyMasterPage.lvEnergyPages_Navigate_PhotographViewer();
			}
		}

		// ********************************************************************
		// OnDelete_Clicked
		// ********************************************************************
		protected async void btnDelete_OnButtonClicked(object sender, EventArgs e)
		{
			// Nothing happens unless a photo is selected and the user confirms.
			if (intSelectedAttachmentId > 0)
			{
				// Alert Confirm
				bool bConfirmed = await UserInterface.Alert_Confirm("You have chosen to DELETE an EPC Photograph.\n\nDo you wish to continue?", true);
				if (bConfirmed == true)
				{
					// Delete data
					Core.Modules.Attachment objAttachment = new Core.Modules.Attachment(UserInterface.SelectedAddress) { AttachmentId = intSelectedAttachmentId };
					// The database record, identified only by AttachmentId, is removed before the
					// image file.
					objAttachment.DeleteData();

					// Delete the Photo
					UserInterface.FileDelete(strSelectedFileName);

					// Reflect Changes
					LoadData();

					// Notify back on the Photo List
					Core.Modules.General.PhotoListRefresh = true;

					// Display Notice
					UserInterface.NotifyLong("EPC Photograph Successfully Deleted.", "#347235", "#FFFFFF", 14, true, true);
				}
			}
		}

		// ********************************************************************
		// OnPhotoType Clicked
		// ********************************************************************
		protected void btnPhotoType_OnButtonClicked(object sender, EventArgs e)
		{
			// The button goes by ref with the Energy_PhotographType popup kind.
			UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_PhotographType, ref btnPhotoType, "Photograph Type", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
		}

		// ********************************************************************
		// OnImage_Tapped
		// ********************************************************************
		protected void OnImage_Tapped(object sender, EventArgs e)
		{
			// Any failure, including a sender that is not an ImageEx, is shown as an error alert
			// rather than thrown.
			try
			{
				// Save the Attahcment Id
				ImageEx objImage = (ImageEx)sender;
				// The previous id tells a new selection apart from a second tap on the photo that
				// is already selected.
				int intRememberAttachmentId = intSelectedAttachmentId;
				intSelectedAttachmentId = objImage.AttachmentId;
				strSelectedFileName = objImage.FileName;
				strSelectedDescription = objImage.Description;

				// Change Frame Colors
				foreach (FrameEx frmPhoto in lstPictureFrame)
				{
					// Example: tapping id 7 while 3 is selected colours frame 7 as selected and
					// resets the rest; tapping 7 again sees 7 equal to the remembered 7, clears
					// the selection and resets frame 7 as well.
					if (frmPhoto.AttachmentId == intSelectedAttachmentId)
					{
						if (intSelectedAttachmentId != intRememberAttachmentId)
						{
							frmPhoto.BackgroundColor = UserInterface.objColorFrameSelected;
						}
						else
						{
							intSelectedAttachmentId = 0;
							strSelectedFileName = "";
							strSelectedDescription = "";
							frmPhoto.BackgroundColor = UserInterface.objColorFrameLight;
						}
					}
					else
					{
						frmPhoto.BackgroundColor = UserInterface.objColorFrameLight;
					}
				}

				// Enable Edit and Delete
				bool bEnabled = intSelectedAttachmentId > 0;
				// Both buttons are enabled exactly when an id greater than 0 remains selected.
				btnEdit.IsEnabled = bEnabled;
				btnDelete.IsEnabled = bEnabled;
			}
			catch (Exception ex)
			{
				// The method name and class name label the error alert.
				UserInterface.Alert_ErrorMessage("OnImage_Tapped()", strClassName, ex.Message, ex.StackTrace);
			}
		}

		// ********************************************************************
		// Callback: PhotoType
		// ********************************************************************
		public void Callback_PhotoType()
		{
			// Reload Data
			Core.Modules.RdSAP_994.AttachmentType = btnPhotoType.Text;
			// The button's current text is copied to RdSAP_994.AttachmentType first, so the filter
			// is kept for later pages; LoadData then redraws using that text.
			LoadData();
		}
	}
}
