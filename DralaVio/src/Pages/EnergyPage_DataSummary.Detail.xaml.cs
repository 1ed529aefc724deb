/*
 * Shows a summary of RdSAP data for the selected address as HTML in a web view inside the energy
 * master page's detail layout. The constructor gets three entity objects from the RdSAP module,
 * wraps them in a summary object and loads its short content into a one-cell grid. On Android it
 * also writes detailed and brief print-size HTML files to the documents folder. GetData later
 * switches the web view between short and long content based on the master page's part index.
 * OnAppearing and OnDisappearing set and clear this page's reference on UserInterface.
 */
using System;

using DralaVio.Common;
using DralaVio.Access.Entities;
using DralaVio.Core.Modules;

using Xamarin.Forms;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_DataSummary : ContentPage
    {
        const string strClassName = "EnergyPage_DataSummary.Detail.xaml.cs";

        bool bInitialized;

        int intRow;

        StackLayout objStackLayoutContent;
        Grid objGridSubHeader;

        Grid objGridContent;
        WebView wvSummary;

        EntityRdSAPData_994_1 objEntity1;
        EntityRdSAPData_994_2 objEntity2;
        EntityRdSAPData_994_3 objEntity3;

        DataSummary_RdSAP_994 objDataSummary;

        /// <summary>
        /// Gives outside callers a way to run the protected OnAppearing, which registers this page
        /// on UserInterface again.
        /// </summary>
        public void OnAppearing_Execute()
        {
            OnAppearing();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Lets other code reach this page while it is shown; OnDisappearing sets it back to
            // null.
            UserInterface.EnergyDetailPage_DataSummary = this;
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            UserInterface.EnergyDetailPage_DataSummary = null;

            System.GC.Collect();
        } // OnDisappearing

        void Page_SizeChanged(object sender, System.EventArgs e)
        {
            UserInterface.IsOrientationLandscape();
        } // Page_SizeChanged

        public Energy_Detail_DataSummary()
        {
            // The sub-header is built hidden before InitializeComponent and is passed by ref to
            // CreateDetailPage further down.
            objGridSubHeader = new Grid { IsVisible = false };

            InitializeComponent();

            // Stays true for the whole constructor and is reset at its end.
            IsBusy = true;

            Padding = new Thickness(0, 0, 0, 0);

            // Fills the three entity fields by ref; this must come before the summary object is
            // built from them.
            UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);

            objGridContent = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Fill,
                RowDefinitions = {
                    new RowDefinition { Height = new GridLength (1, GridUnitType.Star) }
                },
                ColumnDefinitions = {
                    new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) }
                }
            };
            objGridContent.BackgroundColor = UserInterface.objColorGrid;
            objGridContent.RowSpacing = 5;
            objGridContent.ColumnSpacing = 5;
            objGridContent.Padding = new Thickness(0, 0, 0, 0);
            objGridContent.Margin = new Thickness(10, 10, 10, 10);

            objDataSummary = new DataSummary_RdSAP_994(ref objEntity1, ref objEntity2, ref objEntity3);

            // Row 0 is the grid's only row, which is one star high, so the web view takes up the
            // whole grid.
            intRow = 0;
            // The page always opens on the short content, with the web view sized by the summary's
            // short height and width.
            wvSummary = UserInterface.CreateWebView_String(objDataSummary.GetContent_Short());
            wvSummary.HeightRequest = objDataSummary.GetHeight_Short();
            wvSummary.WidthRequest = objDataSummary.GetWidth_Short();
            objGridContent.Children.Add(wvSummary, 0, intRow);

            objStackLayoutContent = new StackLayout
            {
                Children = { objGridContent },
                Orientation = StackOrientation.Vertical, // layout children horizontally or vertically.
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorBgRowAlt
            };

            Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, true);

            if (UserInterface.DeviceType_Android)
            {
                UserInterface.FolderCreateDocuments();
                // With a UPRN of 123, this gives the path
                // "<documents>/123_DataSummaryDetailed.htm".
                string strFilename = UserInterface.GetFolderPathDocuments() + "/" + UserInterface.SelectedAddress.UPRN + "_DataSummaryDetailed.htm";
                byte[] arrBytes = General.StringToByteArray(objDataSummary.GetContent_Long_PrintSize());
                // Any file left by an earlier visit is deleted, so the new bytes replace it.
                if (UserInterface.FileExists(strFilename))
                    UserInterface.FileDelete(strFilename);
                UserInterface.FileWrite(strFilename, arrBytes);
                // The brief file follows the same steps as the detailed one: build the name,
                // convert the text to bytes, delete any old file, then write.
                strFilename = UserInterface.GetFolderPathDocuments() + "/" + UserInterface.SelectedAddress.UPRN + "_DataSummaryBrief.htm";
                arrBytes = General.StringToByteArray(objDataSummary.GetContent_Short_PrintSize());
                if (UserInterface.FileExists(strFilename))
                    UserInterface.FileDelete(strFilename);
                UserInterface.FileWrite(strFilename, arrBytes);
            }

            SizeChanged += Page_SizeChanged;

            IsBusy = false;
        }
        protected void EnableControls(bool bEnabled)
        {
            UserInterface.MasterPage.EnableControls(bEnabled);
        }
        public void GetData()
        {
            // A part index of 1 shows the short content; any other value shows the long content.
            if (UserInterface.EnergyMasterPage.intPartIndex_DataSummary == 1)
            {
                wvSummary.Source = new HtmlWebViewSource { Html = objDataSummary.GetContent_Short() };
                wvSummary.HeightRequest = objDataSummary.GetHeight_Short();
                wvSummary.WidthRequest = objDataSummary.GetWidth_Short();
            }
            else
            {
                wvSummary.Source = new HtmlWebViewSource { Html = objDataSummary.GetContent_Long() };
                wvSummary.HeightRequest = objDataSummary.GetHeight_Long();
                wvSummary.WidthRequest = objDataSummary.GetWidth_Long();
            }
            // The new content may be a different height, so the detail scroll view is moved back
            // to the top.
            UserInterface.EnergyMasterPage.objScrollViewContent_Detail_GotoTop();
        }
        public void LargeText_Clicked(bool bLargeText)
        {
        }
    }
}
