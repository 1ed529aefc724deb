/*
 * Builds a detail page with one centered notice label in a one-cell grid, wraps it in a vertical
 * stack layout, and passes that stack to the energy master page's CreateDetailPage, which returns
 * the page Content. The constructor does every step in a fixed order: build the layout, assign
 * Content, call LargeText_Clicked while bInitialized is false, set the flag, call LoadData, then
 * subscribe to SizeChanged. IsBusy stays true for the whole of construction.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using DralaVio.Common;
using static DralaVio.Common.UserInterface;
using SkiaSharp;
using SkiaSharp.Views.Forms;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_BLANK : ContentPage
    {
        const string strClassName = "EnergyPage_BLANK.Detail.xaml.cs";
        /// <summary>
        /// The constructor clears this before the LargeText_Clicked call and sets it before
        /// LoadData.
        /// </summary>
        bool bInitialized = false;
        /// <summary>
        /// Grid row index for the next child, reset to 0 so the notice sits in the first row.
        /// </summary>
        int intRow = 0;

        // LAYOUT
        StackLayout objStackLayoutContent;
        /// <summary>
        /// Starts null and is passed by ref to CreateDetailPage, which may assign it.
        /// </summary>
        Grid objGridSubHeader;
        Grid objGridContent;

        // OLD Controls
        Label lblNotice;

        /// <summary>
        /// Public so a host that embeds this page's content can run the appearing logic directly.
        /// </summary>
        public void OnAppearing_Execute()
        {
            // NOTE: OnAppearing is no longer called when another content page is put into a contentview.  Furthermore, changing sizes does not cause Disappear or appear.
            OnAppearing();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            GC.Collect(); // Not sure why, but there is a memory leak that was causing the app to crash
        }

        void Page_SizeChanged(object sender, EventArgs e)
        {
            // Chooses between a landscape branch and a portrait branch, and both branches are
            // empty.
            if (UserInterface.IsOrientationLandscape())
            {
            } // Landscape
            else
            {
            } // Portrait
        }


        /* CONSTRUCTORS */
        public Energy_Detail_BLANK()
        {
            InitializeComponent();

            IsBusy = true;

            Padding = new Thickness(0, 0, 0, 0);

            // A single star-sized row and column let the notice take the whole grid area.
            objGridContent = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Fill,
                RowDefinitions =
                {
                    new RowDefinition {Height = new GridLength(1, GridUnitType.Star)}
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)}
                }
            }; ;
            objGridContent.BackgroundColor = UserInterface.objColorGrid;

            objGridContent.RowSpacing = 5;
            objGridContent.ColumnSpacing = 5;
            objGridContent.Padding = new Thickness(0, 0, 0, 0);
            objGridContent.Margin = new Thickness(10, 10, 10, 10);

            intRow = 0;

            lblNotice = UserInterface.CreateLabelHeader("This Page is Currently Under Development", true);
            lblNotice.TextColor = UserInterface.objColorDralaVioLight;
            lblNotice.FontSize = 48;
            lblNotice.HorizontalOptions = LayoutOptions.Center;
            lblNotice.VerticalOptions = LayoutOptions.Center;
            lblNotice.HorizontalTextAlignment = TextAlignment.Center;
            // Placed in column 0 at row intRow, which is 0 here.
            objGridContent.Children.Add(lblNotice, 0, intRow);

            objStackLayoutContent = new StackLayout
            {
                Children = { objGridContent },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid
            }; ;

            // Both layout fields are passed by ref, so CreateDetailPage can replace either one.
            Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);

            bInitialized = false;

            LargeText_Clicked();

            bInitialized = true;

            LoadData();

            // Attached after setup, so Page_SizeChanged only runs for size changes after
            // construction.
            this.SizeChanged += Page_SizeChanged;

            IsBusy = false;
        }

        protected void EnableControls(bool bEnabled)
        {
            // Goes to the shared MasterPage rather than EnergyMasterPage.
            UserInterface.MasterPage.EnableControls(bEnabled);
        }

        protected void LoadData()
        {
        }

        /* LARGE TEXT */
        protected void LargeText_Clicked()
        {
        }
    }
}
