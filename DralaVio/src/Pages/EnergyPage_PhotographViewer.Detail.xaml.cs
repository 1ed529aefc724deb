/*
 * Shows one attachment photo across the page and opens a full attachment viewer when the photo is
 * tapped. The constructor builds a one-cell grid holding a framed ImageEx and passes it to
 * EnergyMasterPage.CreateDetailPage. If RdSAP_994.AttachmentDescription is set, it loads that
 * attachment into objData through Module_RdSAP_994.LoadDataAttachment. ShowData then shows the
 * file or blanks the image. OnAppearing clears UserInterface.EnergyDetailPage_Photographs and
 * registers this page in its place.
 */
using System;
using System.Diagnostics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Common;
using DralaVio.Access.Entities;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_PhotographViewer : ContentPage
    {
        private const string strClassName = "EnergyPage_PhotographViewer.Detail.xaml.cs";

        /// <summary>
        /// Filled by reference in LoadData; ShowData reads its FileName to pick which image to
        /// show.
        /// </summary>
        private EntityAttachment objData;

        private bool bInitialized;
        private int intRow;

        private StackLayout objStackLayoutContent;
        private Grid objGridSubHeader;
        private Grid objGridContent;

        private FrameEx fraPhoto;
        private ImageEx imgPhoto;

        public void OnAppearing_Execute()
        {
            OnAppearing();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Don't Reset Photographs data on Reload since we are in the middle of taking the photgraph
            // so create another page to view the photograph 
            UserInterface.EnergyDetailPage_Photographs = null;
            // OnDisappearing does not clear this registration, unlike the FindEPC page.
            UserInterface.EnergyDetailPage_PhotographViewer = this;
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            GC.Collect();
        }
        private void Page_SizeChanged(object sender, EventArgs e)
        {
            UserInterface.IsOrientationLandscape();
        }
        public Energy_Detail_PhotographViewer()
        {
            // Disable Subheader
            objGridSubHeader = new Grid() { IsVisible = false };

            InitializeComponent();
            IsBusy = true;

            Padding = new Thickness(0, 0, 0, 0);

            // Create Content Grid
            objGridContent = new Grid()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Fill,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                }
            };

            objGridContent.BackgroundColor = UserInterface.objColorGrid;

            // Set Tight Margins
            objGridContent.RowSpacing = 0;
            objGridContent.ColumnSpacing = 0;
            // Zero spacing suits the single cell, and the 20-unit padding keeps a border around
            // the framed photo.
            objGridContent.Padding = new Thickness(20, 20, 20, 20);

            // Fill Page
            objGridContent.Margin = new Thickness(0, 0, 0, 0);

            intRow = 0;

            // Photo            
            imgPhoto = new ImageEx();
            // The image starts with AspectFit. ShowData switches to AspectFill once a file loads,
            // so the photo fills the frame and may be cropped, and switches back to AspectFit when
            // there is no file.
            imgPhoto.Aspect = Aspect.AspectFit;
            imgPhoto.VerticalOptions = LayoutOptions.FillAndExpand;
            imgPhoto.HorizontalOptions = LayoutOptions.FillAndExpand;

            var photoTapGestureRecognizer = new TapGestureRecognizer();
            photoTapGestureRecognizer.Tapped += OnPhoto_Tapped;
            // The tap is attached to the image itself, not to the surrounding frame.
            imgPhoto.GestureRecognizers.Add(photoTapGestureRecognizer);

            fraPhoto = UserInterface.CreatePictureFrame(ref imgPhoto, 5);
            // The black frame background shows wherever the image does not cover the frame.
            fraPhoto.BackgroundColor = UserInterface.objColorBlack;
            fraPhoto.VerticalOptions = LayoutOptions.FillAndExpand;
            fraPhoto.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(fraPhoto, 0, intRow);

            // Create content stack layout
            objStackLayoutContent = new StackLayout
            {
                Children = { objGridContent },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };

            objStackLayoutContent.BackgroundColor = UserInterface.objColorGrid;

            // Create detail page Grid for this data entry page (replace main grid with newly created ones)
            Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);

            // Load Photo if set
            if (!String.IsNullOrEmpty(RdSAP_994.AttachmentDescription)) LoadData(RdSAP_994.AttachmentDescription);

            SizeChanged += Page_SizeChanged;

            IsBusy = false;
        }
        protected void EnableControls(Boolean bEnabled)
        {
            // Disable everything but allow routing back to Menu
            UserInterface.MasterPage.EnableControls(bEnabled);
        }
        public void ShowData()
        {
            try
            {
                // A null FileName and an empty FileName both take the blank branch.
                if (objData.FileName != "" && objData.FileName != null)
                {
                    GC.Collect();

                    imgPhoto.FileName = objData.FileName;
                    // The path is also stored on ImageEx.FileName, and the source is built from
                    // that stored value.
                    imgPhoto.Source = ImageSource.FromFile(imgPhoto.FileName);
                    imgPhoto.Aspect = Aspect.AspectFill;
                    imgPhoto.BackgroundColor = Color.Transparent;

                    GC.Collect();
                }
                else
                {
                    GC.Collect();

                    imgPhoto.FileName = "";                    
                    imgPhoto.Source = null;
                    imgPhoto.Aspect = Aspect.AspectFit;
                    // Without a photo, the background colour marks the empty slot.
                    imgPhoto.BackgroundColor = UserInterface.objColorBackground;

                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                // Errors are reported in an alert with the method and class names and are not
                // rethrown, so the page stays open.
                UserInterface.Alert_ErrorMessage("ShowData()", strClassName, ex.Message, ex.StackTrace);
            }
        }
        private void LoadData(string strDescription)
        {
            // objData is passed by ref so the module can replace it. ShowData must follow, or the
            // loaded attachment is not displayed.
            UserInterface.Module_RdSAP_994.LoadDataAttachment(ref objData, strDescription);
            ShowData();
        }        
        protected async void OnPhoto_Tapped(object sender, System.EventArgs e)
        {
            // The shared save-changes flag is turned off before this page is left for the viewer.
            RdSAP_994.ShowSaveChanges = false;

            Core.Modules.Attachment objAttachment = new Core.Modules.Attachment(UserInterface.SelectedAddress);
            // The viewer gets the attachment id from UserInterface.SelectedAttachmentId, not from
            // objData.
            objAttachment.AttachmentId = UserInterface.SelectedAttachmentId;

            // PushAsync is awaited inside an async void handler, so the tap returns at once and
            // the viewer opens on top of this page.
            await Navigation.PushAsync(new ViewAttachmentPage(objAttachment));
        }
    }
}
