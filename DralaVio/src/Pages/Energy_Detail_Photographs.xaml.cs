/*
 * Lets the user attach one photograph with a photo-type description to the current property's
 * energy record. The constructor builds a grid with three rows: a description entry with
 * Select/Save/Delete buttons, a filename editor with camera, gallery and preset controls, and a
 * framed photo preview. It wraps the grid in the energy master page's detail layout. Choices from
 * the popup menus reach Callback_PhotographDescription through the hidden btnTemp button; the
 * callback loads the matching attachment into objData, and ShowData displays it. SetData copies
 * the controls back into objData and hands it to the RdSAP_994 module. SaveData adds validation,
 * persistence, a reload and optional stamping, while static flags on RdSAP_994 and UserInterface
 * coordinate with the viewer and camera pages.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

// Internal Library References
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Common;
using DralaVio.Access.Entities;

using static DralaVio.ViewModels.PopupMenu;

namespace DralaVio.Pages
{
    /// <summary>   Energy Detail_ Photographs. </summary>

    public partial class Energy_Detail_Photographs : ContentPage
    {
        /// <summary>
        /// Passed to the error alert in ShowData to identify where a failure came from.
        /// </summary>
        private const string strClassName = "EnergyPage_Photographs.Detail.xaml.cs";

        // Values
        private EntityAttachment objData;

        private bool bInitialized = false;

        /// <summary>
        /// These three values are captured from objData in ShowData and handed to the viewer page
        /// by OnPhoto_Tapped.
        /// </summary>
        int intSelectedAttachmentId = 0;
        string strSelectedFileName = "";
        string strSelectedDescription = "";

        /// <summary>
        /// Current grid row while the constructor lays out the controls; it is advanced after each
        /// row is filled.
        /// </summary>
        int intRow;

        // Controls
        private ButtonEx btnTemp;

        private StackLayout objStackLayoutContent;
        /// <summary>
        /// Hidden and empty, but CreateDetailPage takes it by reference as the sub-header slot.
        /// </summary>
        private Grid objGridSubHeader = new Grid { IsVisible = false };
        private Grid objGridContent;

        private Label lblFileName;
        private EditorEx edFileName;

        private Label lblDescription;
        private EntryEx entDescription;
        private ButtonEx btnDescriptionSelect, btnDescriptionSave, btnDescriptionDelete;

        private ImageEx imgCamera;
        private ButtonEx btnSelectPhoto;
        private ButtonEx btnDescriptionPreset;

        private FrameEx fraPhoto;
        private ImageEx imgPhoto;

        private List<EntityAttachment> lstAttachment;
        private int intSelectedPhotoNumber = 1;

        /// <summary>
        /// Public entry point so other code can rerun the protected OnAppearing registration.
        /// </summary>
        public void OnAppearing_Execute()
        {
            this.OnAppearing();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Re-enables the save-changes prompt that the camera, gallery and photo-tap handlers
            // switch off before leaving this page.
            RdSAP_994.ShowSaveChanges = true;
            // Registers this instance as the active photographs page and clears any stale viewer
            // page reference.
            UserInterface.EnergyDetailPage_Photographs = this;
            UserInterface.EnergyDetailPage_PhotographViewer = null;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Pushes the on-screen values into the module's attachment each time the page is
            // hidden, including when the viewer page is pushed, so edits are kept without an
            // explicit save.
            SetData();
            GC.Collect();
        }

        /// <summary>   Page size changed. </summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>

        void Page_SizeChanged(object sender, EventArgs e)
        {
            bool bLandscape = UserInterface.IsOrientationLandscape();
        }

        public Energy_Detail_Photographs()
        {
            InitializeComponent();

            // Marks the page busy until construction and data loading finish.
            IsBusy = true;

            Padding = new Thickness(0, 0, 0, 0);

            btnTemp = UserInterface.CreateButtonActionList("", false);

            // Grid

            objGridContent = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Fill,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(100, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(580, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };
            // Columns are a fixed 100-unit label column, a fixed 580-unit content column and a
            // star column that takes the rest; only rows 0 to 2 receive controls.
            objGridContent.BackgroundColor = UserInterface.objColorGrid;
            objGridContent.RowSpacing = 5;
            objGridContent.ColumnSpacing = 5;
            objGridContent.Padding = new Thickness(0, 0, 0, 0);
            objGridContent.Margin = new Thickness(10, 10, 0, 0);

            intRow = 0;

            lblDescription = UserInterface.CreateLabelEx("Photo Type :");
            objGridContent.Children.Add(lblDescription, 0, intRow);

            // Row 0: the photo-type entry holds the description without the "EPC - " prefix that
            // SetData adds.
            entDescription = UserInterface.CreateEntryText(355);
            objGridContent.Children.Add(entDescription, 1, intRow);
            btnDescriptionSelect = UserInterface.CreateButtonInline("Select", true, 70);
            btnDescriptionSelect.Capitals = "false";
            btnDescriptionSelect.HorizontalOptions = LayoutOptions.End;
            // Select, Save and Delete share one cell and are all right-aligned, so TranslationX
            // offsets of -150, -75 and 0 place them side by side (70 wide plus a 5-unit gap each).
            btnDescriptionSelect.TranslationX = -150;
            btnDescriptionSelect.Clicked += btnDescriptionSelect_OnButtonClicked;
            objGridContent.Children.Add(btnDescriptionSelect, 1, intRow);

            btnDescriptionSave = UserInterface.CreateButtonInline("Save", true, 70);
            btnDescriptionSave.Capitals = "false";
            btnDescriptionSave.HorizontalOptions = LayoutOptions.End;
            btnDescriptionSave.TranslationX = -75;
            btnDescriptionSave.Clicked += btnDescriptionSave_OnButtonClicked;
            objGridContent.Children.Add(btnDescriptionSave, 1, intRow);

            btnDescriptionDelete = UserInterface.CreateButtonInline("Delete", true, 70);
            btnDescriptionDelete.Capitals = "false";
            btnDescriptionDelete.HorizontalOptions = LayoutOptions.End;
            btnDescriptionDelete.Clicked += btnDescriptionDelete_OnButtonClicked;
            objGridContent.Children.Add(btnDescriptionDelete, 1, intRow);

            intRow++;

            var cShadingRow1 = UserInterface.CreateShading();
            // Shading spans columns 0 to 1 of row 1 only, behind the filename row.
            objGridContent.Children.Add(cShadingRow1, 0, 2, intRow, (intRow + 1));

            lblFileName = UserInterface.CreateLabelEx("Filename :");
            lblFileName.VerticalOptions = LayoutOptions.Start;
            objGridContent.Children.Add(lblFileName, 0, intRow);

            // The filename editor is the source SetData reads, so the camera and gallery handlers
            // write their returned filename here.
            edFileName = UserInterface.CreateEditorFilename(100, 355);
            objGridContent.Children.Add(edFileName, 1, intRow);

            imgCamera = new ImageEx
            {
                Aspect = Aspect.Fill,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
            };
            imgCamera.Source = ImageSource.FromFile("Camera");
            imgCamera.BackgroundColor = UserInterface.objColorBackground;
            imgCamera.HeightRequest = 46;
            imgCamera.VerticalOptions = LayoutOptions.Start;
            imgCamera.HorizontalOptions = LayoutOptions.End;
            // The camera image, Gallery and Preset buttons use the same right-aligned, offset
            // layout as the row above.
            imgCamera.TranslationX = -150;
            objGridContent.Children.Add(imgCamera, 1, intRow);

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += OnCamera_Tapped;
            imgCamera.GestureRecognizers.Add(tapGestureRecognizer);

            btnSelectPhoto = UserInterface.CreateButtonInline("Gallery", true, 70);
            btnSelectPhoto.BackgroundColor = UserInterface.objColorDralaVioLight;
            btnSelectPhoto.Capitals = "false";
            btnSelectPhoto.VerticalOptions = LayoutOptions.Start;
            btnSelectPhoto.HorizontalOptions = LayoutOptions.End;
            btnSelectPhoto.TranslationX = -75;
            btnSelectPhoto.Clicked += btnSelectPhoto_OnButtonClicked;
            objGridContent.Children.Add(btnSelectPhoto, 1, intRow);

            btnDescriptionPreset = UserInterface.CreateButtonInline("Preset", true, 70);
            btnDescriptionPreset.BackgroundColor = UserInterface.objColorDralaVioDark;
            btnDescriptionPreset.Capitals = "false";
            btnDescriptionPreset.VerticalOptions = LayoutOptions.Start;
            btnDescriptionPreset.HorizontalOptions = LayoutOptions.End;
            btnDescriptionPreset.Clicked += btnDescriptionPreset_OnButtonClicked;
            objGridContent.Children.Add(btnDescriptionPreset, 1, intRow);

            intRow++;

            // Label Image

            imgPhoto = new ImageEx();
            imgPhoto.Aspect = Aspect.Fill;
            imgPhoto.BackgroundColor = UserInterface.objColorImageBackground;
            imgPhoto.VerticalOptions = LayoutOptions.StartAndExpand;
            imgPhoto.HorizontalOptions = LayoutOptions.StartAndExpand;
            imgPhoto.WidthRequest = 645;
            // Keeps a 4:3 preview: 645 × 0.75 gives a height of 483.75.
            imgPhoto.HeightRequest = imgPhoto.WidthRequest * 0.75;
            // Tap Event
            tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += OnPhoto_Tapped;
            imgPhoto.GestureRecognizers.Add(tapGestureRecognizer);
            // Frame
            fraPhoto = UserInterface.CreatePictureFrame(ref imgPhoto);
            fraPhoto.VerticalOptions = LayoutOptions.Start;
            fraPhoto.HorizontalOptions = LayoutOptions.Start;
            // The framed photo spans columns 0 and 1 of row 2.
            objGridContent.Children.Add(fraPhoto, 0, 2, intRow, (intRow + 1));

            StackLayout objStackLayoutTop = new StackLayout { Children = { objGridContent }, Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill, BackgroundColor = UserInterface.objColorGrid };

            objStackLayoutContent = objStackLayoutTop;

            // The master page builds the final page content around the sub-header and the content
            // stack.
            Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);

            // Load Data

            bInitialized = false;

            // Seeds the description entry from the field name selected elsewhere in the interface.
            GetDescription();

            bInitialized = true;

            // Get saved description
            if (!String.IsNullOrEmpty(RdSAP_994.AttachmentDescription))
            {
                lblDescription.IsVisible = false;
                entDescription.IsVisible = false;
                btnDescriptionPreset.IsVisible = false;
                lblFileName.IsVisible = false;
                edFileName.IsVisible = false;
                imgCamera.IsVisible = false;
                btnSelectPhoto.IsVisible = false;

                btnTemp.Text = RdSAP_994.AttachmentDescription;
                Callback_PhotographDescription();
            }

            SizeChanged += Page_SizeChanged;

            IsBusy = false;
        }

        protected void EnableControls(bool bEnabled)
        {
            UserInterface.MasterPage.EnableControls(bEnabled);
        }

        protected void GetDescription()
        {
            // Copies the shared selection text straight into the entry; no prefix is added or
            // removed here.
            entDescription.Text = UserInterface.SelectedFieldName;
        }

        /// <summary>   Shows the Data to the User Interface. </summary>

        public void ShowData()
        {
            try
            {
                // objData must already be set by LoadData or GetData; a null objData ends up in
                // the catch and is reported as an error alert.
                intSelectedAttachmentId = objData.AttachmentId;
                strSelectedFileName = objData.FileName;
                strSelectedDescription = objData.Description;

                edFileName.Text = objData.FileName;

                // Both null and empty filenames take the else branch, which clears the preview.
                if ((objData.FileName != "") && (objData.FileName != null))
                {
                    GC.Collect();
                    ImageEx tempImage = new ImageEx
                    {
                        Aspect = Aspect.Fill,
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                    };
                    tempImage.Source = ImageSource.FromFile(imgPhoto.FileName);

                    // FileName is set before Source because the source is loaded from
                    // imgPhoto.FileName.
                    imgPhoto.FileName = objData.FileName;
                    imgPhoto.Source = ImageSource.FromFile(imgPhoto.FileName);
                    imgPhoto.Aspect = Aspect.Fill;
                    imgPhoto.BackgroundColor = Color.Transparent;
                    GC.Collect();
                }
                else
                {
                    GC.Collect();
                    // Leaving Source null makes ValidateData fail the filename check until a photo
                    // is taken or chosen.
                    imgPhoto.FileName = "";
                    imgPhoto.Source = null;
                    imgPhoto.Aspect = Aspect.Fill;
                    imgPhoto.BackgroundColor = UserInterface.objColorBackground;
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                UserInterface.Alert_ErrorMessage("ShowData()", strClassName, ex.Message, ex.StackTrace);
            }
        }

        private void LoadData(string strDescription)
        {
            // The module fills objData by reference with the attachment that matches the
            // description, then the result is displayed.
            UserInterface.Module_RdSAP_994.LoadDataAttachment(ref objData, strDescription);

            ShowData();
        }

        private void GetData()
        {
            // Reloads the module's current attachment, used after a save so the page shows the
            // stored record.
            objData = UserInterface.Module_RdSAP_994.GetDataAttachment();

            ShowData();
        }

        public void SetData()
        {
            string strDescription;

            // An empty entry keeps the description empty so validation can flag it; otherwise
            // "Front Elevation" becomes "EPC - Front Elevation", and
            // Callback_PhotographDescription strips the prefix again.
            if (entDescription.Text == "")
            {
                strDescription = "";
            }
            else
            {
                strDescription = "EPC - " + entDescription.Text;
            }

            if (objData == null)
            {
                // A fresh entity is created when no attachment has been loaded, so SetData can run
                // before any data exists.
                objData = new EntityAttachment();
            }

            objData.PropertyId = UserInterface.Module_RdSAP_994.Property.Id;

            objData.FileName = edFileName.Text;
            objData.Description = strDescription;
            objData.Show = false;

            objData.ReferenceId = 0;

            objData.FileType = "Image";
            // CreatedOn is reset to the current time on every call, including each time the page
            // disappears.
            objData.CreatedOn = DateTime.Now;
            objData.IsDeleted = false;
            objData.AttachmentType = "Energy";
            objData.DataChanged = false;

            // This only hands the entity to the module; writing to storage happens in SaveData
            // through SaveDataAttachment.
            UserInterface.Module_RdSAP_994.SetDataAttachment(objData);
        }

        public bool SaveData()
        {
            // SetData runs first because ValidateData checks objData, not the controls. On failure
            // the module still holds the updated entity, but SaveDataAttachment is not called.
            SetData();

            bool bValidate = ValidateData();
            if (bValidate == true)
            {
                UserInterface.Module_RdSAP_994.SaveDataAttachment();
                GetData();

                // Save a stamped image

                if (General.PhotoStamp)
                {
                    // Stamping uses the filename of the reloaded record, so it follows GetData.
                    UserInterface.StampImageFile(objData.FileName);
                }

                // Flags the photo list for a reload elsewhere after a successful save.
                General.PhotoListRefresh = true;
            }

            return bValidate;
        }

        public bool ValidateData()
        {
            Color objColorBlack = UserInterface.objColorLabelEnabled;
            Color objColorTransparent = Color.Transparent;

            string strError = "IMPORTANT : You MUST Complete ALL the Highlighted Fields Before Proceeeding.";
            bool bValidate = true;

            // Highlights from an earlier failed validation are cleared first, so only the current
            // problems are shown.
            lblFileName.TextColor = objColorBlack; lblFileName.BackgroundColor = objColorTransparent;
            lblDescription.TextColor = objColorBlack; lblDescription.BackgroundColor = objColorTransparent;

            fraPhoto.BackgroundColor = UserInterface.objColorFrame;

            // Filename

            if ((objData.FileName == null) || (objData.FileName == "") || (imgPhoto.Source == null))
            {
                bValidate = false;
                lblFileName.TextColor = UserInterface.objColorFgStatus; lblFileName.BackgroundColor = UserInterface.objColorBgStatus;
                fraPhoto.BackgroundColor = UserInterface.objColorFgStatus;
            }

            // Description

            if (objData.Description == "")
            {
                bValidate = false;
                lblDescription.TextColor = UserInterface.objColorFgStatus; lblDescription.BackgroundColor = UserInterface.objColorBgStatus;
            }

            // Alert User

            if (bValidate == false)
            {
                UserInterface.Alert(strError, true);
            }

            return bValidate;
        }

        public void LargeText_Clicked(bool bLargeText)
        {
            double dblFontSizeLabel;
            double dblFontSizeLabelBtn;
            double dblFontSizeEntry;
            int intNewHeight;

            // Large text uses size 18 with a height of 46; normal text uses size 14 with a height
            // of 38. The Select/Save/Delete buttons are not resized.
            if (bLargeText == true)
            {
                dblFontSizeLabel = 18;
                dblFontSizeLabelBtn = 18;
                dblFontSizeEntry = 18;
                intNewHeight = 46;
            }
            else
            {
                dblFontSizeLabel = 14;
                dblFontSizeLabelBtn = 14;
                dblFontSizeEntry = 14;
                intNewHeight = 38;
            }

            lblDescription.FontSize = dblFontSizeLabel;
            lblFileName.FontSize = dblFontSizeLabel;

            entDescription.FontSize = dblFontSizeEntry;
            edFileName.FontSize = dblFontSizeEntry;

            btnDescriptionPreset.FontSize = dblFontSizeLabelBtn;
            btnSelectPhoto.FontSize = dblFontSizeLabelBtn;

            entDescription.HeightRequest = intNewHeight;
            btnDescriptionPreset.HeightRequest = intNewHeight;
            imgCamera.HeightRequest = intNewHeight;
            btnSelectPhoto.HeightRequest = intNewHeight;
        }

        private async void OnCamera_Tapped(object sender, EventArgs e)
        {
            // The save prompt is switched off before the camera opens, and photo size and quality
            // are forced to full before capture.
            RdSAP_994.ShowSaveChanges = false;
            General.PhotoRestrictions = true;
            General.PhotoSize = "Full Size (100%)";
            General.PhotoQuality = "100%";
            // The capture routine receives imgPhoto, and its returned filename goes into the
            // editor, which is how a new photo reaches SetData.
            string strFilename = await UserInterface.CrossMedia_TakePhoto(imgPhoto);
            edFileName.Text = strFilename;
        }

        protected async void OnPhoto_Tapped(object sender, EventArgs e)
        {
            // The selection is placed in shared static fields for the viewer; the stored
            // description also drives the constructor branch that reloads the attachment.
            UserInterface.SelectedAttachmentId = intSelectedAttachmentId;
            UserInterface.SelectedFileName = strSelectedFileName;
            RdSAP_994.AttachmentDescription =strSelectedDescription;
            RdSAP_994.ShowSaveChanges = false;

            // The attachment module is built for the selected address and pointed at the chosen
            // attachment id before the viewer page is pushed.
            Attachment objModuleAttachment = new Attachment(UserInterface.SelectedAddress);
            objModuleAttachment.AttachmentId = UserInterface.SelectedAttachmentId;

            await Navigation.PushAsync(new ViewAttachmentPage(objModuleAttachment));
        }

        private async void btnSelectPhoto_OnButtonClicked(object sender, EventArgs e)
        {
            RdSAP_994.ShowSaveChanges = false;
            // Same flow as the camera but picks from the gallery, without changing the photo size
            // or quality settings.
            string strFilename = await UserInterface.CrossMedia_SelectPhoto(imgPhoto);
            edFileName.Text = strFilename;
        }

        protected void btnDescriptionPreset_OnButtonClicked(object sender, EventArgs e)
        {
            // Preset and Select open different popup types, but both return their choice through
            // btnTemp.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_PhotographPreset, ref btnTemp, "Photograph Preset", PopupWidth.NormalWide);
        }

        protected void btnDescriptionSelect_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_PhotographSelect, ref btnTemp, "Photograph Description", PopupWidth.NormalWide);
        }

        protected void btnDescriptionSave_OnButtonClicked(object sender, EventArgs e)
        {
            // This local objData is a lookup entry that hides the attachment field. It stores the
            // entry text without the "EPC - " prefix under the PHOTOGRAPHS category.
            EntityLookupDescription objData = new EntityLookupDescription();
            objData.Category = "PHOTOGRAPHS";
            objData.Description = entDescription.Text;

            // The confirmation is shown only when the module reports success; a failed save shows
            // nothing here.
            if (UserInterface.Module_RdSAP_994.SaveLookupDescription(ref objData))
            {
                UserInterface.NotifyLong("Photograph Description SAVED.", "#347235", "#FFFFFF", 14, true, true);
            }
        }

        protected void btnDescriptionDelete_OnButtonClicked(object sender, EventArgs e)
        {
            EntityLookupDescription objData = new EntityLookupDescription();
            objData.Category = "PHOTOGRAPHS";
            objData.Description = entDescription.Text;

            // Deletes the lookup entry matching the current entry text and category, and confirms
            // only on success.
            if (UserInterface.Module_RdSAP_994.DeleteLookupDescription(ref objData))
            {
                UserInterface.NotifyLong("Photograph Description DELETED.", "#347235", "#FFFFFF", 14, true, true);
            }
        }

        public void Callback_PhotographDescription()
        {
            string newContent = btnTemp.Text;

            // The create-new menu item clears the entry so a new type can be typed; any other
            // choice is shown without its "EPC - " prefix.
            if (newContent == "      (CREATE NEW PHOTO TYPE)")
            {
                entDescription.Text = "";
            }
            else
            {
                entDescription.Text = newContent.Replace("EPC - ", "");
            }

            // LoadData receives the unmodified popup text, prefix or create-new item included,
            // because the module matches on it.
            LoadData(newContent);
        }
    }
}
