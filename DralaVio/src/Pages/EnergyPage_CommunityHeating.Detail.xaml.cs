/*
 * Shows and edits the community-heating fields of one RdSAP 9.94 record: CHP fuel, CHP heat and
 * electrical efficiency, fraction of heat from CHP, and heat distribution system. The constructor
 * builds a two-column grid, wraps it through the energy master page, then calls GetData. GetData
 * loads three entity objects from UserInterface.Module_RdSAP_994 and copies the third one's values
 * into the controls. SetData copies the controls back into that entity and hands all three
 * entities to the module; it runs from the callbacks, from ValidateData and when the page
 * disappears. The bInitialized flag stays false until GetData has finished, so nothing is written
 * back while the page is still being built.
 */
using System;
using Xamarin.Forms;
using Plugin.ExternalMaps;
using Plugin.ExternalMaps.Abstractions;
using DralaVio.Common;
using DralaVio.Pages;
using static DralaVio.ViewModels.PopupMenu;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_CommunityHeating : ContentPage
    {
        private const string strClassName = "EnergyPage_CommunityHeating.Detail.xaml.cs";
        /// <summary>
        /// False during construction; SetData, ValidateData and RemoveError all check it, so the
        /// callbacks that GetData triggers neither save half-loaded controls nor clear error marks.
        /// </summary>
        private bool bInitialized;

        /// <summary>
        /// Row cursor used only while the constructor lays out the grid; when the constructor ends
        /// it points at the last separator row, 11.
        /// </summary>
        private int intRow;
        private StackLayout objStackLayoutContent;
        /// <summary>
        /// Not assigned in this page; it is passed by ref to CreateDetailPage together with the
        /// content stack.
        /// </summary>
        private Grid objGridSubHeader;
        private Grid objGridContent;
        private Label lblSubTitle1;  // DONT CHANGE to LabelSubHeader Community Schemes - CHP
        /// <summary>
        /// Public and passed by ref to RemoveError, which clears its error mark once a fuel other
        /// than the placeholder is set.
        /// </summary>
        public LabelEx lblCHPFuel;
        private ButtonEx btnCHPFuel;

        private LabelEx lblCHPHeatEfficiency;
        private EntryEx entCHPHeatEfficiency;
        private LabelEx lblCHPElectricalEfficiency;
        private EntryEx entCHPElectricalEfficiency;
        private LabelEx lblCHPFraction;
        private EntryEx entCHPFraction;

        private Label lblSubTitle2;  // DONT CHANGE to LabelSubHeader Community Schemes - ALL
        private LabelEx lblMainsDistributionType;
        private ButtonEx btnMainsDistributionType;

        /// <summary>
        /// All three entities are loaded and saved together through the module, but this page reads
        /// and changes only the third.
        /// </summary>
        private Access.Entities.EntityRdSAPData_994_1 objEntity1;
        private Access.Entities.EntityRdSAPData_994_2 objEntity2;
        private Access.Entities.EntityRdSAPData_994_3 objEntity3;

        // **************************************************************
        // **************************************************************
        public void OnAppearing_Execute()
        {
            // Public so code outside the page can run the same registration that a normal
            // appearance performs.
            OnAppearing();
        }

        // **************************************************************
        // **************************************************************
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Registers this instance in UserInterface while the page is visible; OnDisappearing
            // resets the reference to null.
            UserInterface.EnergyDetailPage_CommunityHeating = this;
        }

        // ************************************************************
        // ************************************************************
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Saves before the global reference is dropped, so the current control values reach
            // the module when the user leaves the page.
            SetData();
            UserInterface.EnergyDetailPage_CommunityHeating = null;

            GC.Collect();
        }

        // ************************************************************
        // ************************************************************
        private void Page_SizeChanged(object sender, System.EventArgs e)
        {
            // Re-evaluates orientation on each resize; the handler is attached only at the end of
            // the constructor, after the layout exists.
            UserInterface.IsOrientationLandscape();
        }

        // **************************************************************
        // **************************************************************
        public Energy_Detail_CommunityHeating()
        {
            InitializeComponent();
            // The page is marked busy and uninitialized until the layout is built and the data
            // loaded; both flags are reset at the end of the constructor.
            IsBusy = true;
            bInitialized = false;

            Padding = new Thickness(0, 0, 0, 0);

            //=============================================================================================================================
            // Energy --> RdSAP 9.94 --> Community Heating
            //=============================================================================================================================
            objGridContent = new Grid()
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                        new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                        new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                        new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                        new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }
                    },
                ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    }
            };
            objGridContent.BackgroundColor = UserInterface.objColorGrid;
            objGridContent.RowSpacing = 5;
            objGridContent.ColumnSpacing = 5;
            objGridContent.Padding = new Thickness(0, 0, 0, 0);
            objGridContent.Margin = new Thickness(10, 10, 10, 10);
            // Rows in use: 0 first sub-header, 1 fuel, 2 heat efficiency, 3 electrical efficiency,
            // 4 fraction, 6 separator (3 px between 5 px spacers 5 and 7), 8 second sub-header, 9
            // distribution system, 11 separator between spacers 10 and 12. Column 0 is fixed at
            // 210 for labels and column 1 takes the remaining width.
            intRow = 0;

            lblSubTitle1 = UserInterface.CreateLabelSubHeader("Community Schemes - CHP", true);
            // Spans both columns: columns 0 to 2 and rows intRow to intRow + 1.
            objGridContent.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1);
            intRow++;

            lblCHPFuel = UserInterface.CreateLabelEx("CHP Fuel :", true);
            objGridContent.Children.Add(lblCHPFuel, 0, intRow);
            // Starts with the placeholder text; GetData overwrites it with the stored fuel before
            // the page is shown.
            btnCHPFuel = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnCHPFuel.Capitals = "false";
            btnCHPFuel.Clicked += new EventHandler(btnCHPFuel_OnButtonClicked);
            objGridContent.Children.Add(btnCHPFuel, 1, intRow);
            intRow++;

            // The shading box spans the full row and is added before that row's label and entry,
            // so it is drawn behind them; rows 2 and 4 are shaded, giving alternating bands.
            var objBoxView = UserInterface.CreateShading();
            objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            lblCHPHeatEfficiency = UserInterface.CreateLabelEx("Heat Efficiency of CHP Unit :", true);
            // The three CHP numeric rows start disabled and nothing in this page enables them, so
            // their values pass from GetData to SetData without user edits.
            lblCHPHeatEfficiency.IsEnabled = false;
            objGridContent.Children.Add(lblCHPHeatEfficiency, 0, intRow);
            entCHPHeatEfficiency = UserInterface.CreateEntryNumeric(200);
            entCHPHeatEfficiency.IsEnabled = false;
            objGridContent.Children.Add(entCHPHeatEfficiency, 1, intRow);
            intRow++;

            lblCHPElectricalEfficiency = UserInterface.CreateLabelEx("Electrical Efficiency of CHP Unit :", true);
            lblCHPElectricalEfficiency.IsEnabled = false;
            objGridContent.Children.Add(lblCHPElectricalEfficiency, 0, intRow);
            entCHPElectricalEfficiency = UserInterface.CreateEntryNumeric(200);
            entCHPElectricalEfficiency.IsEnabled = false;
            objGridContent.Children.Add(entCHPElectricalEfficiency, 1, intRow);
            intRow++;

            objBoxView = UserInterface.CreateShading();
            objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            lblCHPFraction = UserInterface.CreateLabelEx("Fraction of Heat from CHP Unit :", true);
            lblCHPFraction.IsEnabled = false;
            objGridContent.Children.Add(lblCHPFraction, 0, intRow);
            entCHPFraction = UserInterface.CreateEntryNumeric(200);
            entCHPFraction.IsEnabled = false;
            objGridContent.Children.Add(entCHPFraction, 1, intRow);
            // Skips spacer row 5 so the separator lands on the 3 px row 6.
            intRow += 2;

            var objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);
            // Skips spacer row 7; the second sub-header goes on row 8.
            intRow += 2;

            lblSubTitle2 = UserInterface.CreateLabelSubHeader("Community Schemes - ALL", true);
            objGridContent.Children.Add(lblSubTitle2, 0, 2, intRow, intRow + 1);
            intRow++;

            lblMainsDistributionType = UserInterface.CreateLabelEx("Heat Distribution System :", true);
            lblMainsDistributionType.IsEnabled = false;
            objGridContent.Children.Add(lblMainsDistributionType, 0, intRow);
            btnMainsDistributionType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnMainsDistributionType.Capitals = "false";
            // Starts disabled like its label; GetData sets its text but does not change IsEnabled.
            btnMainsDistributionType.IsEnabled = false;
            btnMainsDistributionType.Clicked += new EventHandler(btnMainsDistributionType_OnButtonClicked);
            objGridContent.Children.Add(btnMainsDistributionType, 1, intRow);
            // Skips spacer row 10 so the closing separator sits on the 3 px row 11.
            intRow += 2;

            objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

            StackLayout objStackContent = new StackLayout
            {
                Children = { objGridContent },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid
            };

            objStackLayoutContent = objStackContent;
            // CreateDetailPage receives the content stack and the sub-header grid by ref and
            // returns the view used as this page's content.
            Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);

            //============================================================================================================================
            GetData();
            // Set only after GetData, so the callbacks GetData calls skip saving and error
            // clearing during construction.
            bInitialized = true;

            SizeChanged += new System.EventHandler(Page_SizeChanged);
            IsBusy = false;
        }

        // ************************************************************
        // ************************************************************
        protected void EnableControls(bool bEnabled)
        {
            // Passes the flag straight to the master page.
            UserInterface.MasterPage.EnableControls(bEnabled);
        }

        // ************************************************************
        // ************************************************************
        protected void GetData()
        {
            // Fills the three entity fields by ref; only objEntity3 is read below.
            UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);

            btnCHPFuel.Text = objEntity3.CHPFuel;
            entCHPHeatEfficiency.Text = objEntity3.CHPHeatEfficiency.ToString();
            entCHPElectricalEfficiency.Text = objEntity3.CHPElectricalEfficiency.ToString();
            entCHPFraction.Text = objEntity3.CHPFraction.ToString();
            btnMainsDistributionType.Text = objEntity3.MainsDistributionType;

            // CHP fuel applies only when the first primary heating type is exactly "Community
            // scheme - CHP", compared case-sensitively. Example: a stored "Not Applicable" with
            // that type becomes "(NOT RECORDED)" so a fuel must be picked. Any other type forces
            // "Not Applicable" and disables the choice.
            if (objEntity3.PrimaryHeatingType1 == "Community scheme - CHP")
            {
                lblCHPFuel.IsEnabled = true;
                btnCHPFuel.IsEnabled = true;
                if (btnCHPFuel.Text == "Not Applicable")
                {
                    btnCHPFuel.Text = "(NOT RECORDED)";
                }
            }
            else
            {
                lblCHPFuel.IsEnabled = false;
                btnCHPFuel.IsEnabled = false;
                btnCHPFuel.Text = "Not Applicable";
            }

            // Both callbacks call SetData, which does nothing yet because bInitialized is still
            // false, and RemoveError is skipped too; the texts forced above are saved later, for
            // example when the page disappears.
            Callback_CHPFuel();
            Callback_MainsDistributionType();
        }

        // ************************************************************
        // ************************************************************
        public void SetData()
        {
            // Skipped until the constructor finishes, so half-filled controls never overwrite the
            // entity.
            if (bInitialized == true)
            {
                objEntity3.CHPFuel = btnCHPFuel.Text;
                objEntity3.CHPHeatEfficiency = Convert.ToDouble(entCHPHeatEfficiency.Text);
                objEntity3.CHPElectricalEfficiency = Convert.ToDouble(entCHPElectricalEfficiency.Text);
                objEntity3.CHPFraction = Convert.ToDouble(entCHPFraction.Text);
                objEntity3.MainsDistributionType = btnMainsDistributionType.Text;

                // All three entities go back to the module together, even though only the third
                // was changed here.
                UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
            }
        }

        // ************************************************************
        // ************************************************************
        protected void ValidateData()
        {
            if (bInitialized == true)
            {
                // Saves first so the master page validates the current control values rather than
                // the last saved ones.
                SetData();
                UserInterface.EnergyMasterPage.ValidateData(16, false, true);
            }
        }

        // ************************************************************
        // ************************************************************
        protected void RemoveError(ref LabelEx lbl)
        {
            if (bInitialized == true)
            {
                // Guarded like SetData, so no error state is touched during construction.
                UserInterface.LabelEx_RemoveError(ref lbl);
            }
        }

        // **************************************************************
        // **************************************************************
        public void LargeText_Clicked(bool bLargeText)
        {
            double dHeaderFontSize;
            double dFontSize;
            double dEntryFontSize;
            int intRowHeight;
            //-------------------------------------
            if (bLargeText == true)
            {
                // Large text uses 18 for every font and 46 for control heights; normal text uses
                // 14 and 38.
                dHeaderFontSize = 17 + 1;
                dFontSize = 17 + 1;
                dEntryFontSize = 17 + 1;
                intRowHeight = 36 + 8 + 2;
            }
            else
            {
                dHeaderFontSize = 14;
                dFontSize = 14;
                dEntryFontSize = 14;
                intRowHeight = 38;
            }

            //------------------------------------------------
            lblSubTitle1.FontSize = dHeaderFontSize;
            lblCHPFuel.FontSize = dFontSize;
            lblCHPHeatEfficiency.FontSize = dFontSize;
            lblCHPElectricalEfficiency.FontSize = dFontSize;
            lblCHPFraction.FontSize = dFontSize;
            lblSubTitle2.FontSize = dHeaderFontSize;
            lblMainsDistributionType.FontSize = dFontSize;

            //-----------------------------
            btnCHPFuel.FontSize = dFontSize;
            entCHPHeatEfficiency.FontSize = dEntryFontSize;
            entCHPElectricalEfficiency.FontSize = dEntryFontSize;
            entCHPFraction.FontSize = dEntryFontSize;
            btnMainsDistributionType.FontSize = dFontSize;
            //------------------------------------------------
            btnCHPFuel.HeightRequest = intRowHeight;
            entCHPHeatEfficiency.HeightRequest = intRowHeight;
            entCHPElectricalEfficiency.HeightRequest = intRowHeight;
            entCHPFraction.HeightRequest = intRowHeight;
            btnMainsDistributionType.HeightRequest = intRowHeight;
        }

        // ************************************************************
        // ************************************************************
        protected void btnCHPFuel_OnButtonClicked(object sender, System.EventArgs e)
        {
            // The button is passed by ref, together with the popup type for the CHP fuel menu and
            // a normal width.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_CHPFuel, ref btnCHPFuel, "CHP Fuel", PopupWidth.Normal, false, PopupAnimationType.None);
        }

        // ************************************************************
        // ************************************************************
        protected void btnMainsDistributionType_OnButtonClicked(object sender, System.EventArgs e)
        {
            // Uses the extra-wide popup, unlike the normal width of the fuel menu.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_MainsDistributionType, ref btnMainsDistributionType, "Heat Distribution System", PopupWidth.ExtraWide, false, PopupAnimationType.None);
        }

        // **************************************************************
        // **************************************************************
        public void Callback_CHPFuel()
        {
            // Any value other than the placeholder, including "Not Applicable", clears the error
            // mark on the fuel label after the data is saved.
            string strFuel = btnCHPFuel.Text;
            SetData(); // Save data
            if (strFuel != "(NOT RECORDED)")
            {
                RemoveError(ref lblCHPFuel);
            }
        }

        // **************************************************************
        // **************************************************************
        public void Callback_MainsDistributionType()
        {
            // Only saves; no error mark is cleared for the distribution system.
            SetData(); // Save data
        }
    }
}
