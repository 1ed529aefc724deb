/*
 * Shows a web view on an EPC register's postcode search page, using the Scottish register when
 * RdSAP_994.IsCountryScotland() is true and the other register otherwise. The constructor builds a
 * one-cell grid holding the web view, wraps it in a stack layout and hands both to
 * EnergyMasterPage.CreateDetailPage. It then calls GetData, which sizes and scales the web view
 * according to EnergyMasterPage.intPartIndex_FindEPC. OnAppearing registers the page in
 * UserInterface.EnergyDetailPage_FindEPC. OnDisappearing clears the shared status label, calls
 * SetData and removes that registration.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Modules;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_FindEPC : ContentPage
    {
        private const string strClassName = "EnergyPage_FindEPC.Detail.xaml.cs";

        private bool bInitialized;
        private int intRow;

        private StackLayout objStackLayoutContent;
        private Grid objGridSubHeader;
        private Grid objGridContent;

        private WebView wvFindEPC;

        /// <summary>
        /// Public entry point that lets other code rerun OnAppearing, which registers this instance
        /// again.
        /// </summary>
        public void OnAppearing_Execute()
        {
            OnAppearing();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Lets other code reach the live page through UserInterface; OnDisappearing sets it
            // back to null.
            UserInterface.EnergyDetailPage_FindEPC = this;
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Clear status
            Label objStatus = UserInterface.EnergyMasterPage.lblStatus;
            // The status label belongs to the master page and is shared, so it is emptied and
            // hidden here to keep this page's text off the next page.
            objStatus.Text = "";
            objStatus.TextColor = UserInterface.objColorQuestionPrimary;
            objStatus.IsVisible = false;

            SetData();

            // Unregisters the page so UserInterface stops referring to a page that is no longer
            // shown.
            UserInterface.EnergyDetailPage_FindEPC = null;

            GC.Collect();
        }
        private void Page_SizeChanged(object sender, EventArgs e)
        {
            UserInterface.IsOrientationLandscape();
        }
        public Energy_Detail_FindEPC()
        {
            // Disable Subheader
            objGridSubHeader = new Grid() { IsVisible = false };

            InitializeComponent();
            IsBusy = true;

            Padding = new Thickness(0, 0, 0, 0);

            string strURL;

            // The country check picks which register's search page is loaded; it is made once, at
            // construction.
            if(RdSAP_994.IsCountryScotland())
            {
                strURL = "https://www.scottishepcregister.org.uk/CustomerFacingPortal/EPCPostcodeSearch";
            }
            else
            {
                strURL = "https://www.epcregister.com/reportSearchAddressByPostcode.html";
            }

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
            objGridContent.RowSpacing = 5;
            objGridContent.ColumnSpacing = 5;
            objGridContent.Padding = new Thickness(0, 0, 0, 0);

            // Fill Page
            objGridContent.Margin = new Thickness(10, 10, 10, 10);

            intRow = 0;

            wvFindEPC = UserInterface.CreateWebView_URL(strURL);
            // Start alignment keeps the web view at the HeightRequest and WidthRequest that
            // GetData sets, instead of stretching it to the cell.
            wvFindEPC.HorizontalOptions = LayoutOptions.Start;
            wvFindEPC.VerticalOptions = LayoutOptions.Start;
            wvFindEPC.Navigating += wvFindEPC_Navigating;
            wvFindEPC.Navigated += wvFindEPC_Navigated;
            // The grid has one row and one column, so the web view goes in row 0, column 0.
            objGridContent.Children.Add(wvFindEPC, 0, intRow);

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

            bInitialized = false;
            bInitialized = true;

            // Force fields to be populated since we don't navigate away from page
            GetData();

            SizeChanged += Page_SizeChanged;

            IsBusy = false;
        }
        protected void wvFindEPC_Navigating(object sender, WebNavigatingEventArgs e)
        {
            Label objStatus = UserInterface.EnergyMasterPage.lblStatus;
            string URL = e.Url;
        }
        protected void wvFindEPC_Navigated(object sender, WebNavigatedEventArgs e)
        {
            Label objStatus = UserInterface.EnergyMasterPage.lblStatus;
            string URL = e.Url;
        }
        protected void EnableControls(bool bEnabled)
        {
            // Disable everything but allow routing back to Menu
            UserInterface.MasterPage.EnableControls(bEnabled);
        }
        public void GetData()
        {
            // This index, read from the master page, selects the normal or the enlarged layout.
            int intWebView = UserInterface.EnergyMasterPage.intPartIndex_FindEPC;

            double dbHeight = 2000;
            double dbWidth = 775;
            double dbScale;

            // Index 1 always gets normal size, and index 2 gets it only in Scotland; index 2
            // elsewhere, or any other index, takes the oversized branch.
            if (intWebView == 1 || (intWebView == 2 && RdSAP_994.IsCountryScotland()))
            {
                // Find EPC
                dbScale = 1;

                wvFindEPC.HeightRequest = dbHeight;
                wvFindEPC.WidthRequest = dbWidth;
                wvFindEPC.Scale = dbScale;

                wvFindEPC.TranslationX = 0;
                wvFindEPC.TranslationY = 0;
            }
            else
            {
                // Find EPC - Oversized
                dbScale = 1.75;

                // Example: the height becomes 2000 × 1.75 = 3500 and the width stays 775. Scale is
                // applied around the view's centre, so the translations of -175 and 1150 move the
                // enlarged view back into place.
                wvFindEPC.HeightRequest = (dbHeight * dbScale);
                wvFindEPC.WidthRequest = dbWidth;
                wvFindEPC.Scale = dbScale;

                wvFindEPC.TranslationX = -175;
                wvFindEPC.TranslationY = 1150;
            }
        }
        /// <summary>
        /// OnDisappearing calls this, but the page has no fields to save.
        /// </summary>
        public void SetData()
        {
            // Nothing to set
        }
        /// <summary>
        /// Accepts the large-text toggle but changes nothing on this page.
        /// </summary>
        public void LargeText_Clicked(Boolean bLargeText)
        {
        }
    }
}
