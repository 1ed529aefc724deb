/*
 * Builds a Xamarin.Forms detail page with three switches for hard-to-treat cavity wall flags,
 * loads their states from the third entity returned by UserInterface.Module_RdSAP_994.GetData, and
 * writes them back through SetData. The constructor lays out a two-column grid, hands it to
 * EnergyMasterPage.CreateDetailPage to build the page content, then calls GetData while
 * bInitialized is false. OnAppearing registers the page in
 * UserInterface.EnergyDetailPage_CavityWalls. OnDisappearing saves the switch states, clears that
 * reference and forces a garbage collection.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaVio.Common;
using DralaVio.Access.Entities;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_CavityWalls : ContentPage
    {
        private const string strClassName = "EnergyPage_CavityWalls.Detail.xaml.cs";

        /// <summary>
        /// Stays false until GetData has run in the constructor. SetData and ValidateData do
        /// nothing while it is false, because before GetData objEntity3 is still null and writing
        /// to it would throw.
        /// </summary>
        private bool bInitialized;

        /// <summary>
        /// Index of the grid row that the constructor is currently filling. It is used only while
        /// the controls are being added.
        /// </summary>
        private int intRow;

        private StackLayout objStackLayoutContent;
        private Grid objGridSubHeader;
        private Grid objGridContent;

        private Label lblSubTitle1;
        private LabelEx lblCWAccessIssues;
        private Switch swCWAccessIssues;
        private LabelEx lblCWNarrowCavity;
        private Switch swCWNarrowCavity;
        private LabelEx lblCWHighExposure;
        private Switch swCWHighExposure;

        /// <summary>
        /// The module fills these three entities by ref. Only objEntity3 is read or changed here,
        /// but SetData passes all three back together.
        /// </summary>
        private EntityRdSAPData_994_1 objEntity1;
        private EntityRdSAPData_994_2 objEntity2;
        private EntityRdSAPData_994_3 objEntity3;


        /// <summary>
        /// Public entry point that lets other code run the protected OnAppearing, which registers
        /// this page again.
        /// </summary>
        public void OnAppearing_Execute()
        {
            OnAppearing();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Update page reference in user interface
            UserInterface.EnergyDetailPage_CavityWalls = this;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Saves before the page reference is cleared, so the switch states are stored whenever
            // the page goes away.
            SetData();

            // Reset page reference in user interface
            UserInterface.EnergyDetailPage_CavityWalls = null;

            // Call garbage collection
            GC.Collect();
        }

        /// <summary>
        /// Rechecks orientation on every resize. The result is not used here.
        /// </summary>
        private void Page_SizeChanged(object sender, EventArgs e)
        {
            UserInterface.IsOrientationLandscape();
        }


        public Energy_Detail_CavityWalls()
        {
            InitializeComponent();

            // Marks the page busy for the whole construction. It is reset as the constructor's
            // last step.
            IsBusy = true;

            Padding = new Thickness(0, 0, 0, 0);

            // Row 0 sizes to the header and rows 1 to 3 hold the 44-point switch rows. Rows 4 to 6
            // are a 5-point gap, a 3-point separator and another 5-point gap. Labels sit in a
            // fixed 210-point column and the switches take the remaining width.
            objGridContent = new Grid()
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                RowDefinitions =
                {
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = new GridLength(44, GridUnitType.Absolute) },
                    new RowDefinition() { Height = new GridLength(44, GridUnitType.Absolute) },
                    new RowDefinition() { Height = new GridLength(44, GridUnitType.Absolute) },
                    new RowDefinition() { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition() { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition() { Height = new GridLength(5, GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition() { Width = new GridLength(210, GridUnitType.Absolute) },
                    new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) }
                }
            };
            objGridContent.BackgroundColor = UserInterface.objColorGrid;
            objGridContent.RowSpacing = 5;
            objGridContent.ColumnSpacing = 5;
            objGridContent.Padding = new Thickness(0, 0, 0, 0);
            objGridContent.Margin = new Thickness(10, 10, 10, 10);

            intRow = 0;

            lblSubTitle1 = UserInterface.CreateLabelSubHeader("Hard-to-Treat Cavity Walls", true);
            // The left and right arguments 0 and 2 are exclusive at the end, so the header spans
            // both columns of row 0.
            objGridContent.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1);

            intRow += 1;

            lblCWAccessIssues = UserInterface.CreateLabelEx("Access Issues :", true);
            objGridContent.Children.Add(lblCWAccessIssues, 0, intRow);

            swCWAccessIssues = UserInterface.CreateSwitch(false);
            swCWAccessIssues.VerticalOptions = LayoutOptions.Center;
            swCWAccessIssues.Toggled += swCWAccessIssues_Toggled;
            objGridContent.Children.Add(swCWAccessIssues, 1, intRow);

            intRow += 1;

            // The shading box spans both columns of the narrow-cavity row. It is added before that
            // row's label and switch so it is drawn behind them.
            var objBoxShadingSIM = UserInterface.CreateShading();
            objGridContent.Children.Add(objBoxShadingSIM, 0, 2, intRow, intRow + 1);

            lblCWNarrowCavity = UserInterface.CreateLabelEx("Narrow Cavity (less than 50mm) :", true);
            objGridContent.Children.Add(lblCWNarrowCavity, 0, intRow);

            swCWNarrowCavity = UserInterface.CreateSwitch(false);
            swCWNarrowCavity.VerticalOptions = LayoutOptions.Center;
            swCWNarrowCavity.Toggled += swCWNarrowCavity_Toggled;
            objGridContent.Children.Add(swCWNarrowCavity, 1, intRow);

            intRow += 1;

            lblCWHighExposure = UserInterface.CreateLabelEx("High Exposure :", true);
            objGridContent.Children.Add(lblCWHighExposure, 0, intRow);

            swCWHighExposure = UserInterface.CreateSwitch(false);
            swCWHighExposure.VerticalOptions = LayoutOptions.Center;
            swCWHighExposure.Toggled += swCWHighExposure_Toggled;
            objGridContent.Children.Add(swCWHighExposure, 1, intRow);

            // Skips the 5-point gap row. Rows run header 0, access 1, narrow 2 and high exposure
            // 3, so the separator lands in row 5, the 3-point row.
            intRow += 2;

            var lblSeparator1 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(lblSeparator1, 0, 2, intRow, intRow + 1);

            objStackLayoutContent = new StackLayout()
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid,
                Children =
                {
                    objGridContent
                }
            };
            // CreateDetailPage receives the sub-header grid, still null at this point, and the
            // content stack by ref, and its result becomes the page content.
            Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);

            // Keeps the guard off while GetData sets the switches, so loading does not count as a
            // user edit.
            bInitialized = false;

            GetData();

            bInitialized = true;

            SizeChanged += Page_SizeChanged;

            IsBusy = false;
        }


        protected void EnableControls(bool bEnabled)
        {
            UserInterface.MasterPage.EnableControls(bEnabled);
        }

        /// <summary>
        /// Passing the fields by ref lets the module fill them. The switches are then set from
        /// objEntity3.
        /// </summary>
        protected void GetData()
        {
            UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);

            swCWAccessIssues.IsToggled = objEntity3.CWAccessIssues;
            swCWNarrowCavity.IsToggled = objEntity3.CWNarrowCavity;
            swCWHighExposure.IsToggled = objEntity3.CWHighExposure;
        }

        /// <summary>
        /// Copies all three switch states into objEntity3, then returns every entity to the module
        /// in one call.
        /// </summary>
        public void SetData()
        {
            if (bInitialized)
            {
                objEntity3.CWAccessIssues = swCWAccessIssues.IsToggled;
                objEntity3.CWNarrowCavity = swCWNarrowCavity.IsToggled;
                objEntity3.CWHighExposure = swCWHighExposure.IsToggled;

                UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
            }
        }

        protected void ValidateData()
        {
            if (bInitialized)
            {
                // Saves first so that validation sees the current switch values.
                SetData();

                UserInterface.EnergyMasterPage.ValidateData(23, false, true);
            }
        }

        /// <summary>
        /// Selects 18 for large text and 14 otherwise. Only the labels are resized and the switches
        /// keep their size.
        /// </summary>
        public void LargeText_Clicked(bool bLargeText)
        {
            double dblFontSize = 14;

            if (bLargeText == true)
            {
                dblFontSize = 18;
            }
            else
            {
                dblFontSize = 14;
            }

            lblSubTitle1.FontSize = dblFontSize;

            lblCWAccessIssues.FontSize = dblFontSize;
            lblCWNarrowCavity.FontSize = dblFontSize;
            lblCWHighExposure.FontSize = dblFontSize;
        }

        /// <summary>
        /// Nothing is stored when a switch changes. Its state is read only when SetData runs.
        /// </summary>
        protected void swCWAccessIssues_Toggled(object sender, ToggledEventArgs e)
        {
            if (bInitialized)
            {
            }
        }

        protected void swCWNarrowCavity_Toggled(object sender, ToggledEventArgs e)
        {
            if (bInitialized)
            {
            }
        }

        protected void swCWHighExposure_Toggled(object sender, ToggledEventArgs e)
        {
            if (bInitialized)
            {
            }
        }

    }
}
