/*
 * Builds and runs a detail page that records solar water heating, up to three photovoltaic arrays
 * and micro wind turbines, all held in the objEntity3 record that UserInterface.Module_RdSAP_994
 * supplies. The constructor lays out three two-column grids in code, hands them to the energy
 * master page's CreateDetailPage3, and then calls GetData. GetData copies stored values into the
 * controls and replays each switch handler and callback so that enabled states and defaults match
 * the data. Switch handlers cascade from a Present switch to a Known switch to sub-section
 * switches, writing placeholder or default values into the fields they disable. Most handlers end
 * in ValidateData, which runs SetData to copy every control back into objEntity3 before the master
 * page validates. The bInitialized flag gates SetData, ValidateData and RemoveError so that
 * nothing is written back while controls are still being filled.
 */
using System;
using System.Diagnostics;
using Switch = Xamarin.Forms.Switch;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Common;
using DralaVio.Access;
using DralaVio.Access.Entities;
using static DralaVio.ViewModels.PopupMenu;
using static DralaVio.Common.UserInterface;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_EnergySaving : ContentPage
    {
        private const string strClassName = "EnergyPage_EnergySaving.Detail.xaml.cs";
		  //------------------------------------------------------------------------------

		  private bool bInitialized;

        /// <summary>
        /// Row cursor shared by the three grid builders in the constructor. It is reset to 0 before
        /// each grid and advanced by 1 per field row, or by 2 around a separator. Its highest value
        /// must stay inside each grid's RowDefinitions: 31 rows for solar, 36 for PV and 10 for
        /// wind.
        /// </summary>
        private int intRow;

        /// <summary>
        /// Each of the three stacks wraps exactly one section grid (solar water heating, PV, wind
        /// turbine). The stacks are passed by ref to CreateDetailPage3 together with the sub-header
        /// grid, so these fields hold whatever instances that call leaves in them.
        /// </summary>
        private StackLayout objStackLayoutContent1;
        private StackLayout objStackLayoutContent2;
        private StackLayout objStackLayoutContent3;
        /// <summary>
        /// Created empty and hidden, and nothing in this class adds children to it. It is passed by
        /// ref to CreateDetailPage3, which may therefore replace the instance stored here.
        /// </summary>
        private Grid       objGridSubHeader = new Grid()     { IsVisible = false };
        private Grid       objGridContent_SWH;
        private Grid       objGridContent_PV;
        private Grid       objGridContent_WT;

        private Label      lblSubTitle_SolarWaterHeatingDetails;
        private LabelEx    lblSolarHeatingPresent;
        private Switch     swSolarHeatingPresent;
        private LabelEx    lblSolarHeatingKnown;
        private Switch     swSolarHeatingKnown;
        /// <summary>
        /// The labels declared public can be reached through the page instance that OnAppearing
        /// stores in UserInterface.EnergyDetailPage_EnergySaving. The private ones are touched only
        /// inside this class. Both kinds are passed by ref to RemoveError to clear their error
        /// marks.
        /// </summary>
        public  LabelEx    lblSolarHeatingEvidence1;
        /// <summary>
        /// Selection buttons keep their chosen value as Text. SetData copies that text straight
        /// into objEntity3, so the placeholders "(NOT RECORDED)" and "Not Applicable" are stored as
        /// ordinary strings alongside real answers.
        /// </summary>
        private ButtonEx   btnSolarHeatingEvidence1;
        public  LabelEx    lblSolarHeatingCollectorAngle;
        private ButtonEx   btnSolarHeatingCollectorAngle;
        public  LabelEx    lblSolarHeatingCollectorOrientation;
        private ButtonEx   btnSolarHeatingCollectorOrientation;
        public  LabelEx    lblSolarHeatingShading;
        private ButtonEx   btnSolarHeatingShading;
        public  LabelEx    lblSolarHeatingPumpType;
        private ButtonEx   btnSolarHeatingPumpType;
        public  LabelEx    lblSolarHeatingShowerType;
        private ButtonEx   btnSolarHeatingShowerType;

        private Label      lblSubTitle_SolarCollectorDetails;
        private LabelEx    lblSolarHeatingCollectorKnown;
        private Switch     swSolarHeatingCollectorKnown;
        public  LabelEx    lblSolarHeatingEvidence2;
        private ButtonEx   btnSolarHeatingEvidence2;
        private LabelEx    lblSolarHeatingCollectorSource;
        /// <summary>
        /// No handler in this class ever enables this entry. Its text is written only by code:
        /// "Declared value" or "SAP default value" from the collector-known handler, or "Not
        /// Applicable" when solar heating is switched off.
        /// </summary>
        private EntryEx    entSolarHeatingCollectorSource;
        public  LabelEx    lblSolarHeatingCollectorType;
        private ButtonEx   btnSolarHeatingCollectorType;
        public  LabelEx    lblSolarHeatingArea;
        private EntryEx    entSolarHeatingArea;
        public  LabelEx    lblSolarHeatingZLCEfficiency;
        private EntryEx    entSolarHeatingZLCEfficiency;
        public  LabelEx    lblSolarHeatingAreaCollectorHeatLoss;
        private EntryEx    entSolarHeatingAreaCollectorHeatLoss;
        public  LabelEx    lblSolarHeatingAreaCollectorHeatLoss2;
        private EntryEx    entSolarHeatingAreaCollectorHeatLoss2;

        private Label      lblSubTitle_SolarStorageDetails;
        private LabelEx    lblSolarHeatingStorageKnown;
        private Switch     swSolarHeatingStorageKnown;
        private LabelEx    lblSolarHeatingStorageCombined;
        private Switch     swSolarHeatingStorageCombined;
        public  LabelEx    lblSolarHeatingStorageVolume;
        private EntryEx    entSolarHeatingStorageVolume;

        private Label      lblSubTitle_PVDetails;
        private LabelEx    lblPVPresent;
        private Switch     swPVPresent;
        private LabelEx    lblPVKnown;
        private Switch     swPVKnown;
        public  LabelEx    lblPVEvidence;
        private ButtonEx   btnPVEvidence;
        public  LabelEx    lblPVPercentage;
        /// <summary>
        /// Unlike the other selection buttons, this one's text is parsed as an integer by
        /// Convert.ToInt32 in SetData and Callback_PVPercentage. The handlers therefore reset it to
        /// "0" instead of "Not Applicable".
        /// </summary>
        private ButtonEx   btnPVPercentage;
        /// <summary>
        /// These are four fixed-value shortcuts placed in the same grid cell as btnPVPercentage.
        /// Each one writes its percentage directly into btnPVPercentage.Text.
        /// </summary>
        private ButtonEx   btnPVPercentage25;
        private ButtonEx   btnPVPercentage50;
        private ButtonEx   btnPVPercentage75;
        private ButtonEx   btnPVPercentage100;
        /// <summary>
        /// Connection switch belonging to the roof-percentage estimate. Each of the three arrays
        /// has its own connection switch further down (swPVConnected1 to swPVConnected3).
        /// </summary>
        private LabelEx    lblPVConnected;
        private Switch     swPVConnected;

        private Label      lblSubTitle_PV1;
        public  LabelEx    lblPVPower;
        private EntryEx    entPVPower;
        public  LabelEx    lblPVAngle;
        private ButtonEx   btnPVAngle;
        public  LabelEx    lblPVOrientation;
        private ButtonEx   btnPVOrientation;
        public  LabelEx    lblPVShading;
        private ButtonEx   btnPVShading;
        private LabelEx    lblPVConnected1;
        private Switch     swPVConnected1;

        private Label      lblSubTitle_PV2;
        public  LabelEx    lblPVPower2;
        private EntryEx    entPVPower2;
        public  LabelEx    lblPVAngle2;
        private ButtonEx   btnPVAngle2;
        public  LabelEx    lblPVOrientation2;
        private ButtonEx   btnPVOrientation2;
        public  LabelEx    lblPVShading2;
        private ButtonEx   btnPVShading2;
        private LabelEx    lblPVConnected2;
        private Switch     swPVConnected2;

        private Label      lblSubTitle_PV3;
        public  LabelEx    lblPVPower3;
        private EntryEx    entPVPower3;
        public  LabelEx    lblPVAngle3;
        private ButtonEx   btnPVAngle3;
        public  LabelEx    lblPVOrientation3;
        private ButtonEx   btnPVOrientation3;
        public  LabelEx    lblPVShading3;
        private ButtonEx   btnPVShading3;
        private LabelEx    lblPVConnected3;
        private Switch     swPVConnected3;

        private Label      lblSubTitle_WTDetails;
        private LabelEx    lblWTPresent;
        private Switch     swWTPresent;
        private LabelEx    lblWTKnown;
        private Switch     swWTKnown;
        public  LabelEx    lblWTEvidence;
        private ButtonEx   btnWTEvidence;
        public  LabelEx    lblWTNoOfTurbines;
        /// <summary>
        /// This button's text is also parsed as an integer by SetData and Callback_WTNoOfTurbines.
        /// The switch handlers here write only "0" or "1" into it.
        /// </summary>
        private ButtonEx   btnWTNoOfTurbines;
        public  LabelEx    lblWTRotorDiameter;
        private EntryEx    entWTRotorDiameter;
        public  LabelEx    lblWTTurbineHeight;
        private EntryEx    entWTTurbineHeight;

        /// <summary>
        /// Module_RdSAP_994.GetData fills all three entities, and all three are handed back to its
        /// SetData by ref. This class reads and writes fields of objEntity3 only. objEntity1 and
        /// objEntity2 pass through exactly as they were loaded.
        /// </summary>
        private EntityRdSAPData_994_1 objEntity1;
        private EntityRdSAPData_994_2 objEntity2;
        private EntityRdSAPData_994_3 objEntity3;

        //------------------------------------------------------------------------------

        public void OnAppearing_Execute()
        {
	        // Runs only ContentPage's own appearing logic. Unlike the override below, it does not
	        // publish this page in UserInterface.
	        base.OnAppearing();
        }
        /// <summary>
        /// Publishes this instance for as long as the page is visible, so code outside the page can
        /// reach its public labels and Callback_ methods.
        /// </summary>
        protected override void OnAppearing()
        {
	        base.OnAppearing();

            UserInterface.EnergyDetailPage_EnergySaving = this;
        }
        /// <summary>
        /// Order matters here: the controls are saved while they still hold the page's values, and
        /// only afterwards is the published reference cleared.
        /// </summary>
        protected override void OnDisappearing()
        {
	        base.OnDisappearing();

            // Copies the controls into objEntity3 and passes the entities back through
            // Module_RdSAP_994 before the page leaves. SetData does nothing if initialization
            // never completed.
            SetData();

            // From this point, anything that goes through
            // UserInterface.EnergyDetailPage_EnergySaving finds no page until OnAppearing runs
            // again.
            UserInterface.EnergyDetailPage_EnergySaving = null;

            // Forces a full garbage collection straight after the page reference has been
            // released.
            GC.Collect();
        }

        //------------------------------------------------------------------------------

        private void Page_SizeChanged(object sender, EventArgs e)
        {
            // Landscape gives 470, the same width the wide selection buttons were built with, and
            // portrait gives 535. Only the fifteen buttons created 470 wide are resized: six solar
            // and nine PV. The evidence, percentage and turbine-count buttons keep their width of
            // 200.
            double width = (UserInterface.IsOrientationLandscape() ? 470 : 535);

            btnSolarHeatingCollectorAngle.WidthRequest          = width;
            btnSolarHeatingCollectorOrientation.WidthRequest    = width;
            btnSolarHeatingShading.WidthRequest                 = width;
            btnSolarHeatingPumpType.WidthRequest                = width;
            btnSolarHeatingShowerType.WidthRequest              = width;
            btnSolarHeatingCollectorType.WidthRequest           = width;

            btnPVAngle.WidthRequest                             = width;
            btnPVOrientation.WidthRequest                       = width;
            btnPVShading.WidthRequest                           = width;

            btnPVAngle2.WidthRequest                            = width;
            btnPVOrientation2.WidthRequest                      = width;
            btnPVShading2.WidthRequest                          = width;

            btnPVAngle3.WidthRequest                            = width;
            btnPVOrientation3.WidthRequest                      = width;
            btnPVShading3.WidthRequest                          = width;
        }

        #region Control Creation Methods

        //------------------------------------------------------------------------------

        public Energy_Detail_EnergySaving()
        {
		      // Loads the XAML part of the page. All of the visible content below is built in code
		      // and assigned to Content near the end of the constructor.
		      InitializeComponent();

		      // IsBusy stays true while the grids are built and GetData runs. It is cleared as the
		      // constructor's last step.
		      base.IsBusy = true;

		      //---

            bInitialized = false;

            // Zero padding lets the body from CreateDetailPage3 reach the page edges. Each section
            // grid carries its own margin of 10.
            base.Padding = new Thickness(0, 0, 0, 0);

		      //---

		      objGridContent_SWH = new Grid()
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid,
                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 10, 10, 10),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width= new GridLength(210, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = GridLength.Star }
                }
		      };

            // The solar grid has 31 rows. Field rows are 0–8, 12–20 and 24–27. Rows 9–11, 21–23
            // and 28–30 each form a 5, 3, 5 band, and the separator goes in the middle row of each
            // band. Switch rows 1, 2, 13, 25 and 26 have a fixed height of 44, and the other field
            // rows size to their content. Column 0 is 210 wide for labels, and column 1 takes the
            // remaining width.
            intRow = 0;

            lblSubTitle_SolarWaterHeatingDetails = CreateLabelSubHeader("Solar Water Heating Details", true);

            // Sub-headers span both columns (column 0 up to 2) within a single row.
            objGridContent_SWH.Children.Add(lblSubTitle_SolarWaterHeatingDetails, 0, 2, intRow, intRow + 1);

            intRow++;

            lblSolarHeatingPresent = UserInterface.CreateLabelEx("Solar Water Heating Present :", true);
            objGridContent_SWH.Children.Add(lblSolarHeatingPresent, 0, intRow);

            // Every switch starts off. GetData later sets each switch to its stored state and
            // calls its handler.
            swSolarHeatingPresent = UserInterface.CreateSwitch(false);
            swSolarHeatingPresent.VerticalOptions = LayoutOptions.Center;
            // Toggled fires only on a real change of IsToggled. That is why GetData and the parent
            // handlers also call these handlers directly.
            swSolarHeatingPresent.Toggled += swSolarHeatingPresent_Toggled;
            objGridContent_SWH.Children.Add(swSolarHeatingPresent, 1, intRow);

            intRow++;

            lblSolarHeatingKnown = UserInterface.CreateLabelEx("Solar Water Heating Details Known :", true);
            objGridContent_SWH.Children.Add(lblSolarHeatingKnown, 0, intRow);

            swSolarHeatingKnown = UserInterface.CreateSwitch(false);
            swSolarHeatingKnown.VerticalOptions = LayoutOptions.Center;
            swSolarHeatingKnown.Toggled += swSolarHeatingKnown_Toggled;
            objGridContent_SWH.Children.Add(swSolarHeatingKnown, 1, intRow);

            intRow++;

            // A shading strip spans both columns of every other field row. It is added before that
            // row's label and control, so it sits beneath them in the grid's drawing order.
            objGridContent_SWH.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            lblSolarHeatingEvidence1 = UserInterface.CreateLabelEx("Solar Water Heating Details Evidence :", true);
            objGridContent_SWH.Children.Add(lblSolarHeatingEvidence1, 0, intRow);

            // Evidence buttons are built 200 wide and start with the "(NOT RECORDED)" placeholder.
            // Page_SizeChanged never changes their width.
            btnSolarHeatingEvidence1 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnSolarHeatingEvidence1.Capitals = "false";
            btnSolarHeatingEvidence1.Clicked += btnSolarHeatingEvidence1_OnButtonClicked;
            objGridContent_SWH.Children.Add(btnSolarHeatingEvidence1, 1, intRow);

            intRow++;

            lblSolarHeatingCollectorAngle = UserInterface.CreateLabelEx("Collector Angle :", true);
            objGridContent_SWH.Children.Add(lblSolarHeatingCollectorAngle, 0, intRow);

            // Built 470 wide to match landscape. Page_SizeChanged widens it to 535 when the device
            // is in portrait.
            btnSolarHeatingCollectorAngle = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnSolarHeatingCollectorAngle.Capitals = "false";
            btnSolarHeatingCollectorAngle.Clicked += btnSolarHeatingCollectorAngle_OnButtonClicked;
            objGridContent_SWH.Children.Add(btnSolarHeatingCollectorAngle, 1, intRow);

            intRow++;

            objGridContent_SWH.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            lblSolarHeatingCollectorOrientation = UserInterface.CreateLabelEx("Collector Orientation :", true);
            objGridContent_SWH.Children.Add(lblSolarHeatingCollectorOrientation, 0, intRow);

            btnSolarHeatingCollectorOrientation = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnSolarHeatingCollectorOrientation.Capitals = "false";
            btnSolarHeatingCollectorOrientation.Clicked += btnSolarHeatingCollectorOrientation_OnButtonClicked;
            objGridContent_SWH.Children.Add(btnSolarHeatingCollectorOrientation, 1, intRow);

            intRow++;

            lblSolarHeatingShading = UserInterface.CreateLabelEx("Shading :", true);
            objGridContent_SWH.Children.Add(lblSolarHeatingShading, 0, intRow);

            btnSolarHeatingShading = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnSolarHeatingShading.Capitals = "false";
            btnSolarHeatingShading.Clicked += btnSolarHeatingShading_OnButtonClicked;
            objGridContent_SWH.Children.Add(btnSolarHeatingShading, 1, intRow);

            intRow++;

            objGridContent_SWH.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            lblSolarHeatingPumpType = UserInterface.CreateLabelEx("Solar Water Pump Type :", true);
            objGridContent_SWH.Children.Add(lblSolarHeatingPumpType, 0, intRow);

            btnSolarHeatingPumpType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnSolarHeatingPumpType.Capitals = "false";
            btnSolarHeatingPumpType.Clicked += btnSolarHeatingPumpType_OnButtonClicked;
            objGridContent_SWH.Children.Add(btnSolarHeatingPumpType, 1, intRow);

            intRow++;

            lblSolarHeatingShowerType = UserInterface.CreateLabelEx("Shower Type(s) :", true);
            objGridContent_SWH.Children.Add(lblSolarHeatingShowerType, 0, intRow);

            btnSolarHeatingShowerType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnSolarHeatingShowerType.Capitals = "false";
            btnSolarHeatingShowerType.Clicked += btnSolarHeatingShowerType_OnButtonClicked;
            objGridContent_SWH.Children.Add(btnSolarHeatingShowerType, 1, intRow);

            // Skipping two rows puts the separator in the 3-unit row 10, between the 5-unit
            // spacers at rows 9 and 11. The following += 2 moves past the second spacer, so the
            // next header lands on row 12.
            intRow += 2;

            // One BoxView variable is reused, but each separator is a fresh instance, because a
            // view can belong to only one parent position.
            BoxView bxSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent_SWH.Children.Add(bxSeparator, 0, 2, intRow, intRow + 1);

            // After this step intRow is 12, the first row of the collector block.
            intRow += 2;

            lblSubTitle_SolarCollectorDetails = UserInterface.CreateLabelSubHeader("Solar Collector Details", true);
            objGridContent_SWH.Children.Add(lblSubTitle_SolarCollectorDetails, 0, 2, intRow, intRow + 1);

            intRow++;

            lblSolarHeatingCollectorKnown = UserInterface.CreateLabelEx("Solar Collector Details Known :", true);
            objGridContent_SWH.Children.Add(lblSolarHeatingCollectorKnown, 0, intRow);

            swSolarHeatingCollectorKnown = UserInterface.CreateSwitch(false);
            swSolarHeatingCollectorKnown.VerticalOptions = LayoutOptions.Center;
            swSolarHeatingCollectorKnown.Toggled += swSolarHeatingCollectorKnown_Toggled;
            objGridContent_SWH.Children.Add(swSolarHeatingCollectorKnown, 1, intRow);

            intRow++;

            objGridContent_SWH.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            lblSolarHeatingEvidence2 = UserInterface.CreateLabelEx("Solar Collector Details Evidence :", true);
            objGridContent_SWH.Children.Add(lblSolarHeatingEvidence2, 0, intRow);

            btnSolarHeatingEvidence2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnSolarHeatingEvidence2.Capitals = "false";
            btnSolarHeatingEvidence2.Clicked += btnSolarHeatingEvidence2_OnButtonClicked;
            objGridContent_SWH.Children.Add(btnSolarHeatingEvidence2, 1, intRow);

            intRow++;

            // The collector data source is display-only. Its label and entry start disabled, and
            // no handler ever enables them.
            lblSolarHeatingCollectorSource = UserInterface.CreateLabelEx("Collector Data Source :", true);
            lblSolarHeatingCollectorSource.IsEnabled = false;
            objGridContent_SWH.Children.Add(lblSolarHeatingCollectorSource, 0, intRow);

            // Created as a text entry rather than a numeric one, because its content is a phrase
            // such as "Declared value" and SetData stores it as a string.
            entSolarHeatingCollectorSource = UserInterface.CreateEntryText(470);
            entSolarHeatingCollectorSource.IsEnabled = false;
            objGridContent_SWH.Children.Add(entSolarHeatingCollectorSource, 1, intRow);

            intRow++;

            objGridContent_SWH.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            lblSolarHeatingCollectorType = UserInterface.CreateLabelEx("Collector Type :", true);
            objGridContent_SWH.Children.Add(lblSolarHeatingCollectorType, 0, intRow);

            btnSolarHeatingCollectorType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnSolarHeatingCollectorType.Capitals = "false";
            btnSolarHeatingCollectorType.Clicked += btnSolarHeatingCollectorType_OnButtonClicked;
            objGridContent_SWH.Children.Add(btnSolarHeatingCollectorType, 1, intRow);

            intRow++;

            // The collector's numeric fields start disabled. swSolarHeatingCollectorKnown_Toggled
            // enables them only when solar heating is present and the collector details are known.
            lblSolarHeatingArea = UserInterface.CreateLabelEx("Collector Aperture Area (m²) :", true);
            lblSolarHeatingArea.IsEnabled = false;
            objGridContent_SWH.Children.Add(lblSolarHeatingArea, 0, intRow);

            entSolarHeatingArea = UserInterface.CreateEntryNumeric(200);
            entSolarHeatingArea.IsEnabled = false;
            // Focusing a numeric entry opens the master page's calculator popup on that entry.
            // Focused is the only entry event handled in this class.
            entSolarHeatingArea.Focused += entSolarHeatingArea_Focused;
            objGridContent_SWH.Children.Add(entSolarHeatingArea, 1, intRow);

            intRow++;

            objGridContent_SWH.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            lblSolarHeatingZLCEfficiency = UserInterface.CreateLabelEx("Collector Zero-Loss Efficiency :", true);
            lblSolarHeatingZLCEfficiency.IsEnabled = false;
            objGridContent_SWH.Children.Add(lblSolarHeatingZLCEfficiency, 0, intRow);

            entSolarHeatingZLCEfficiency = UserInterface.CreateEntryNumeric(200);
            entSolarHeatingZLCEfficiency.IsEnabled = false;
            entSolarHeatingZLCEfficiency.Focused += entSolarHeatingZLCEfficiency_Focused;
            objGridContent_SWH.Children.Add(entSolarHeatingZLCEfficiency, 1, intRow);

            intRow++;

            lblSolarHeatingAreaCollectorHeatLoss = UserInterface.CreateLabelEx("Collector Linear Heat Loss Coefficient :", true);
            lblSolarHeatingAreaCollectorHeatLoss.IsEnabled = false;
            objGridContent_SWH.Children.Add(lblSolarHeatingAreaCollectorHeatLoss, 0, intRow);

            entSolarHeatingAreaCollectorHeatLoss = UserInterface.CreateEntryNumeric(200);
            entSolarHeatingAreaCollectorHeatLoss.IsEnabled = false;
            entSolarHeatingAreaCollectorHeatLoss.Focused += entSolarHeatingAreaCollectorHeatLoss_Focused;
            objGridContent_SWH.Children.Add(entSolarHeatingAreaCollectorHeatLoss, 1, intRow);

            intRow++;

            objGridContent_SWH.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            lblSolarHeatingAreaCollectorHeatLoss2 = UserInterface.CreateLabelEx("Collector 2nd Order Heat Loss Coefficient :", true);
            lblSolarHeatingAreaCollectorHeatLoss2.IsEnabled = false;
            objGridContent_SWH.Children.Add(lblSolarHeatingAreaCollectorHeatLoss2, 0, intRow);

            entSolarHeatingAreaCollectorHeatLoss2 = UserInterface.CreateEntryNumeric(200);
            entSolarHeatingAreaCollectorHeatLoss2.IsEnabled = false;
            entSolarHeatingAreaCollectorHeatLoss2.Focused += entSolarHeatingAreaCollectorHeatLoss2_Focused;
            objGridContent_SWH.Children.Add(entSolarHeatingAreaCollectorHeatLoss2, 1, intRow);

            intRow += 2;

            bxSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent_SWH.Children.Add(bxSeparator, 0, 2, intRow, intRow + 1);

            intRow += 2;

            lblSubTitle_SolarStorageDetails = UserInterface.CreateLabelSubHeader("Solar Storage Details", true);
            objGridContent_SWH.Children.Add(lblSubTitle_SolarStorageDetails, 0, 2, intRow, intRow + 1);

            intRow++;

            lblSolarHeatingStorageKnown = UserInterface.CreateLabelEx("Solar Storage Details Known :", true);
            objGridContent_SWH.Children.Add(lblSolarHeatingStorageKnown, 0, intRow);

            // The storage sub-section has its own Known switch. Its handler enables or resets
            // Combined and Volume, but only while solar heating is present.
            swSolarHeatingStorageKnown = UserInterface.CreateSwitch(false);
            swSolarHeatingStorageKnown.VerticalOptions = LayoutOptions.Center;
            swSolarHeatingStorageKnown.Toggled += swSolarHeatingStorageKnown_Toggled;
            objGridContent_SWH.Children.Add(swSolarHeatingStorageKnown, 1, intRow);

            intRow++;

            objGridContent_SWH.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            // The Combined switch has no dependent fields. Its handler only closes the calculator,
            // saves and validates.
            lblSolarHeatingStorageCombined = UserInterface.CreateLabelEx("Solar Store is Combined :", true);
            objGridContent_SWH.Children.Add(lblSolarHeatingStorageCombined, 0, intRow);

            swSolarHeatingStorageCombined = UserInterface.CreateSwitch(false);
            swSolarHeatingStorageCombined.VerticalOptions = LayoutOptions.Center;
            swSolarHeatingStorageCombined.Toggled += swSolarHeatingStorageCombined_Toggled;
            objGridContent_SWH.Children.Add(swSolarHeatingStorageCombined, 1, intRow);

            intRow++;

            // The dedicated volume starts disabled. It is enabled only when storage details are
            // known, and is reset to "0" otherwise.
            lblSolarHeatingStorageVolume = UserInterface.CreateLabelEx("Dedicated Solar Volume (litres) :", true);
            lblSolarHeatingStorageVolume.IsEnabled = false;
            objGridContent_SWH.Children.Add(lblSolarHeatingStorageVolume, 0, intRow);

            entSolarHeatingStorageVolume = UserInterface.CreateEntryNumeric(200);
            entSolarHeatingStorageVolume.IsEnabled = false;
            entSolarHeatingStorageVolume.Focused += entSolarHeatingStorageVolume_Focused;
            objGridContent_SWH.Children.Add(entSolarHeatingStorageVolume, 1, intRow);

            // After the last field row (27), the cursor moves to 29, the 3-unit separator row of
            // the final band.
            intRow += 2;

            bxSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent_SWH.Children.Add(bxSeparator, 0, 2, intRow, intRow + 1);

			 //--------------------------------------------------------------------------

		      objGridContent_PV = new Grid()
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid,
                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 10, 10, 10),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width= new GridLength(210, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = GridLength.Star }
                }
		      };

            // The PV grid has 36 rows. The general block is rows 0–5, and the three arrays take
            // rows 9–14, 18–23 and 27–32. Each block is followed by a 5, 3, 5 band (6–8, 15–17,
            // 24–26, 33–35) with the separator in the middle row. Switch rows 1, 2, 5, 14, 23 and
            // 32 have a fixed height of 44.
            intRow = 0;

            lblSubTitle_PVDetails = UserInterface.CreateLabelSubHeader("Photovoltaic Unit Details", true);

            // The cursor restarts at 0 for the PV grid; row positions from the solar grid do not
            // carry over.
            objGridContent_PV.Children.Add(lblSubTitle_PVDetails, 0, 2, intRow, intRow + 1);

            intRow++;

            lblPVPresent = UserInterface.CreateLabelEx("PV Unit Present :", true);
            objGridContent_PV.Children.Add(lblPVPresent, 0, intRow);

            // PV Present is the root of the PV cascade. Its handler enables or clears everything
            // beneath it.
            swPVPresent = UserInterface.CreateSwitch(false);
            swPVPresent.VerticalOptions = LayoutOptions.Center;
            swPVPresent.Toggled += swPVPresent_Toggled;
            objGridContent_PV.Children.Add(swPVPresent, 1, intRow);

            intRow++;

            objGridContent_PV.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            lblPVKnown = UserInterface.CreateLabelEx("PV Unit Details Known :", true);
            objGridContent_PV.Children.Add(lblPVKnown, 0, intRow);

            swPVKnown = UserInterface.CreateSwitch(false);
            swPVKnown.VerticalOptions = LayoutOptions.Center;
            swPVKnown.Toggled += swPVKnown_Toggled;
            objGridContent_PV.Children.Add(swPVKnown, 1, intRow);

            intRow++;

            lblPVEvidence = UserInterface.CreateLabelEx("PV Unit Evidence :", true);
            objGridContent_PV.Children.Add(lblPVEvidence, 0, intRow);

            btnPVEvidence = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnPVEvidence.Capitals = "false";
            btnPVEvidence.Clicked += btnPVEvidence_OnButtonClicked;
            objGridContent_PV.Children.Add(btnPVEvidence, 1, intRow);

            intRow++;

            objGridContent_PV.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            // The percentage row holds five views in one cell: the menu button plus four shortcut
            // buttons laid over its right-hand side.
            lblPVPercentage = UserInterface.CreateLabelEx("Percentage of External Roof Area with PVs :", true);
            objGridContent_PV.Children.Add(lblPVPercentage, 0, intRow);

            // Built 200 wide and starting as "(NOT RECORDED)". GetData then replaces that text
            // with the stored integer's digits before anything parses it.
            btnPVPercentage = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnPVPercentage.Capitals = "false";
            btnPVPercentage.Clicked += btnPVPercentage_OnButtonClicked;
            objGridContent_PV.Children.Add(btnPVPercentage, 1, intRow);

            // Each shortcut button is 63 wide, end-aligned in the cell and shifted left by a
            // multiple of 67 (0, 67, 134, 201). They therefore line up side by side from the right
            // edge with 4 units between them: 100% sits at the edge and 25% furthest left.
            btnPVPercentage25 = UserInterface.CreateButtonInline("25%", true, 63);
            btnPVPercentage25.BackgroundColor = UserInterface.objColorDralaVio;
            btnPVPercentage25.Capitals = "false";
            btnPVPercentage25.HorizontalOptions = LayoutOptions.End;
            btnPVPercentage25.TranslationX      = -201;
            btnPVPercentage25.Clicked += btnPVPercentage25_OnButtonClicked;
            objGridContent_PV.Children.Add(btnPVPercentage25, 1, intRow);

            btnPVPercentage50 = UserInterface.CreateButtonInline("50%", true, 63);
            btnPVPercentage50.BackgroundColor = UserInterface.objColorDralaVioLight;
            btnPVPercentage50.Capitals = "false";
            btnPVPercentage50.HorizontalOptions = LayoutOptions.End;
            btnPVPercentage50.TranslationX      = -134;
            btnPVPercentage50.Clicked += btnPVPercentage50_OnButtonClicked;
            objGridContent_PV.Children.Add(btnPVPercentage50, 1, intRow);

            btnPVPercentage75 = UserInterface.CreateButtonInline("75%", true, 63);
            btnPVPercentage75.BackgroundColor = UserInterface.objColorNeutral;
            btnPVPercentage75.Capitals = "false";
            btnPVPercentage75.HorizontalOptions = LayoutOptions.End;
            btnPVPercentage75.TranslationX      = -67;
            btnPVPercentage75.Clicked += btnPVPercentage75_OnButtonClicked;
            objGridContent_PV.Children.Add(btnPVPercentage75, 1, intRow);

            btnPVPercentage100 = UserInterface.CreateButtonInline("100%", true, 63);
            btnPVPercentage100.BackgroundColor = UserInterface.objColorPass;
            btnPVPercentage100.Capitals = "false";
            btnPVPercentage100.HorizontalOptions = LayoutOptions.End;
            // There is no translation here, so the 100% button sits flush against the cell's right
            // edge.
            btnPVPercentage100.Clicked += btnPVPercentage100_OnButtonClicked;
            objGridContent_PV.Children.Add(btnPVPercentage100, 1, intRow);

            intRow++;

            // This connection switch belongs to the roof-percentage estimate. It is enabled only
            // when PV details are not known.
            lblPVConnected = UserInterface.CreateLabelEx("The PV is Connected to the Electricity Meter :", true);
            objGridContent_PV.Children.Add(lblPVConnected, 0, intRow);

            swPVConnected = UserInterface.CreateSwitch(false);
            swPVConnected.VerticalOptions = LayoutOptions.Center;
            swPVConnected.Toggled += swPVConnected_Toggled;
            objGridContent_PV.Children.Add(swPVConnected, 1, intRow);

            intRow += 2;

            bxSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent_PV.Children.Add(bxSeparator, 0, 2, intRow, intRow + 1);

            intRow += 2;

            // The three array blocks are built identically: power, angle, orientation, shading and
            // connection switch. Only the field and handler names differ.
            lblSubTitle_PV1 = UserInterface.CreateLabelSubHeader("Photovoltaic Unit (1)", true);
            objGridContent_PV.Children.Add(lblSubTitle_PV1, 0, 2, intRow, intRow + 1);

            intRow++;

            lblPVPower = UserInterface.CreateLabelEx("PV Unit Power (kWp) :", true);
            objGridContent_PV.Children.Add(lblPVPower, 0, intRow);

            // Array power entries start disabled. The PV Known handler enables all three together.
            entPVPower = UserInterface.CreateEntryNumeric(200);
            entPVPower.IsEnabled = false;
            entPVPower.Focused += entPVPower_Focused;
            objGridContent_PV.Children.Add(entPVPower, 1, intRow);

            intRow++;

            objGridContent_PV.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            lblPVAngle = UserInterface.CreateLabelEx("PV Angle :", true);
            objGridContent_PV.Children.Add(lblPVAngle, 0, intRow);

            btnPVAngle = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPVAngle.Capitals = "false";
            btnPVAngle.Clicked += btnPVAngle_OnButtonClicked;
            objGridContent_PV.Children.Add(btnPVAngle, 1, intRow);

            intRow++;

            lblPVOrientation = UserInterface.CreateLabelEx("PV Orientation :", true);
            objGridContent_PV.Children.Add(lblPVOrientation, 0, intRow);

            btnPVOrientation = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPVOrientation.Capitals = "false";
            btnPVOrientation.Clicked += btnPVOrientation_OnButtonClicked;
            objGridContent_PV.Children.Add(btnPVOrientation, 1, intRow);

            intRow++;

            objGridContent_PV.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            lblPVShading = UserInterface.CreateLabelEx("PV Shading :", true);
            objGridContent_PV.Children.Add(lblPVShading, 0, intRow);

            btnPVShading = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPVShading.Capitals = "false";
            btnPVShading.Clicked += btnPVShading_OnButtonClicked;
            objGridContent_PV.Children.Add(btnPVShading, 1, intRow);

            intRow++;

            lblPVConnected1 = UserInterface.CreateLabelEx("The PV is Connected to the Electricity Meter :", true);
            objGridContent_PV.Children.Add(lblPVConnected1, 0, intRow);

            swPVConnected1 = UserInterface.CreateSwitch(false);
            swPVConnected1.VerticalOptions = LayoutOptions.Center;
            swPVConnected1.Toggled += swPVConnected1_Toggled;
            objGridContent_PV.Children.Add(swPVConnected1, 1, intRow);

            intRow += 2;

            bxSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent_PV.Children.Add(bxSeparator, 0, 2, intRow, intRow + 1);

            intRow += 2;

            lblSubTitle_PV2 = UserInterface.CreateLabelSubHeader("Photovoltaic Unit (2)", true);
            objGridContent_PV.Children.Add(lblSubTitle_PV2, 0, 2, intRow, intRow + 1);

            intRow++;

            lblPVPower2 = UserInterface.CreateLabelEx("PV Unit Power (kWp) :", true);
            objGridContent_PV.Children.Add(lblPVPower2, 0, intRow);

            entPVPower2 = UserInterface.CreateEntryNumeric(200);
            entPVPower2.IsEnabled = false;
            entPVPower2.Focused += entPVPower2_Focused;
            objGridContent_PV.Children.Add(entPVPower2, 1, intRow);

            intRow++;

            objGridContent_PV.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            lblPVAngle2 = UserInterface.CreateLabelEx("PV Angle :", true);
            objGridContent_PV.Children.Add(lblPVAngle2, 0, intRow);

            btnPVAngle2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPVAngle2.Capitals = "false";
            btnPVAngle2.Clicked += btnPVAngle2_OnButtonClicked;
            objGridContent_PV.Children.Add(btnPVAngle2, 1, intRow);

            intRow++;

            lblPVOrientation2 = UserInterface.CreateLabelEx("PV Orientation :", true);
            objGridContent_PV.Children.Add(lblPVOrientation2, 0, intRow);

            btnPVOrientation2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPVOrientation2.Capitals = "false";
            btnPVOrientation2.Clicked += btnPVOrientation2_OnButtonClicked;
            objGridContent_PV.Children.Add(btnPVOrientation2, 1, intRow);

            intRow++;

            objGridContent_PV.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            lblPVShading2 = UserInterface.CreateLabelEx("PV Shading :", true);
            objGridContent_PV.Children.Add(lblPVShading2, 0, intRow);

            btnPVShading2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPVShading2.Capitals = "false";
            btnPVShading2.Clicked += btnPVShading2_OnButtonClicked;
            objGridContent_PV.Children.Add(btnPVShading2, 1, intRow);

            intRow++;

            lblPVConnected2 = UserInterface.CreateLabelEx("The PV is Connected to the Electricity Meter :", true);
            objGridContent_PV.Children.Add(lblPVConnected2, 0, intRow);

            swPVConnected2 = UserInterface.CreateSwitch(false);
            swPVConnected2.VerticalOptions = LayoutOptions.Center;
            swPVConnected2.Toggled += swPVConnected2_Toggled;
            objGridContent_PV.Children.Add(swPVConnected2, 1, intRow);

            intRow += 2;

            bxSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent_PV.Children.Add(bxSeparator, 0, 2, intRow, intRow + 1);

            intRow += 2;

            lblSubTitle_PV3 = UserInterface.CreateLabelSubHeader("Photovoltaic Unit (3)", true);
            objGridContent_PV.Children.Add(lblSubTitle_PV3, 0, 2, intRow, intRow + 1);

            intRow++;

            lblPVPower3 = UserInterface.CreateLabelEx("PV Unit Power (kWp) :", true);
            objGridContent_PV.Children.Add(lblPVPower3, 0, intRow);

            entPVPower3 = UserInterface.CreateEntryNumeric(200);
            entPVPower3.IsEnabled = false;
            entPVPower3.Focused += entPVPower3_Focused;
            objGridContent_PV.Children.Add(entPVPower3, 1, intRow);

            intRow++;

            objGridContent_PV.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            lblPVAngle3 = UserInterface.CreateLabelEx("PV Angle :", true);
            objGridContent_PV.Children.Add(lblPVAngle3, 0, intRow);

            btnPVAngle3 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPVAngle3.Capitals = "false";
            btnPVAngle3.Clicked += btnPVAngle3_OnButtonClicked;
            objGridContent_PV.Children.Add(btnPVAngle3, 1, intRow);

            intRow++;

            lblPVOrientation3 = UserInterface.CreateLabelEx("PV Orientation :", true);
            objGridContent_PV.Children.Add(lblPVOrientation3, 0, intRow);

            btnPVOrientation3 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPVOrientation3.Capitals = "false";
            btnPVOrientation3.Clicked += btnPVOrientation3_OnButtonClicked;
            objGridContent_PV.Children.Add(btnPVOrientation3, 1, intRow);

            intRow++;

            objGridContent_PV.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            lblPVShading3 = UserInterface.CreateLabelEx("PV Shading :", true);
            objGridContent_PV.Children.Add(lblPVShading3, 0, intRow);

            btnPVShading3 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPVShading3.Capitals = "false";
            btnPVShading3.Clicked += btnPVShading3_OnButtonClicked;
            objGridContent_PV.Children.Add(btnPVShading3, 1, intRow);

            intRow++;

            lblPVConnected3 = UserInterface.CreateLabelEx("The PV is Connected to the Electricity Meter :", true);
            objGridContent_PV.Children.Add(lblPVConnected3, 0, intRow);

            swPVConnected3 = UserInterface.CreateSwitch(false);
            swPVConnected3.VerticalOptions = LayoutOptions.Center;
            swPVConnected3.Toggled += swPVConnected3_Toggled;
            objGridContent_PV.Children.Add(swPVConnected3, 1, intRow);

            intRow += 2;

            bxSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent_PV.Children.Add(bxSeparator, 0, 2, intRow, intRow + 1);

		      //--------------------------------------------------------------------------

		      objGridContent_WT = new Grid()
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid,
                RowSpacing = 5,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 0, 0, 0),
                Margin = new Thickness(10, 10, 10, 10),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width= new GridLength(210, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = GridLength.Star }
                }
		      };

            // The wind grid has 10 rows: a header, the Present and Known switches (fixed at 44),
            // then evidence, count, diameter and height. A 5, 3, 5 band closes the grid, with the
            // separator in row 8.
            intRow = 0;

            lblSubTitle_WTDetails = UserInterface.CreateLabelSubHeader("Micro Wind Turbine Details", true);

            objGridContent_WT.Children.Add(lblSubTitle_WTDetails, 0, 2, intRow, intRow + 1);

            intRow++;

            lblWTPresent = UserInterface.CreateLabelEx("Wind Turbine Present :", true);
            objGridContent_WT.Children.Add(lblWTPresent, 0, intRow);

            swWTPresent = UserInterface.CreateSwitch(false);
            swWTPresent.VerticalOptions = LayoutOptions.Center;
            swWTPresent.Toggled += swWTPresent_Toggled;
            objGridContent_WT.Children.Add(swWTPresent, 1, intRow);

            intRow++;

            objGridContent_WT.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            lblWTKnown = UserInterface.CreateLabelEx("Wind Turbine Details Known :", true);
            objGridContent_WT.Children.Add(lblWTKnown, 0, intRow);

            swWTKnown = UserInterface.CreateSwitch(false);
            swWTKnown.VerticalOptions = LayoutOptions.Center;
            swWTKnown.Toggled += swWTKnown_Toggled;
            objGridContent_WT.Children.Add(swWTKnown, 1, intRow);

            intRow++;

            lblWTEvidence = UserInterface.CreateLabelEx("Wind Turbine Evidence :", true);
            objGridContent_WT.Children.Add(lblWTEvidence, 0, intRow);

            btnWTEvidence = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnWTEvidence.Capitals = "false";
            btnWTEvidence.Clicked += btnWTEvidence_OnButtonClicked;
            objGridContent_WT.Children.Add(btnWTEvidence, 1, intRow);

            intRow++;

            objGridContent_WT.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            lblWTNoOfTurbines = UserInterface.CreateLabelEx("Number of Wind Turbines :", true);
            objGridContent_WT.Children.Add(lblWTNoOfTurbines, 0, intRow);

            // The turbine count uses a menu button, not an entry. Its text still has to be integer
            // digits, because SetData parses it with Convert.ToInt32.
            btnWTNoOfTurbines = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnWTNoOfTurbines.Capitals = "false";
            btnWTNoOfTurbines.Clicked += btnWTNoOfTurbines_OnButtonClicked;
            objGridContent_WT.Children.Add(btnWTNoOfTurbines, 1, intRow);

            intRow++;

            lblWTRotorDiameter = UserInterface.CreateLabelEx("Rotor Diameter (m) :", true);
            objGridContent_WT.Children.Add(lblWTRotorDiameter, 0, intRow);

            // Both wind measurements start disabled. The wind Known handler enables them or sets
            // them to defaults.
            entWTRotorDiameter = UserInterface.CreateEntryNumeric(200);
            entWTRotorDiameter.IsEnabled = false;
            entWTRotorDiameter.Focused += entWTRotorDiameter_Focused;
            objGridContent_WT.Children.Add(entWTRotorDiameter, 1, intRow);

            intRow++;

            lblWTTurbineHeight = UserInterface.CreateLabelEx("Height of Turbine Hub above Ridge of Roof (m) :", true);
            objGridContent_WT.Children.Add(lblWTTurbineHeight, 0, intRow);

            entWTTurbineHeight = UserInterface.CreateEntryNumeric(200);
            entWTTurbineHeight.IsEnabled = false;
            entWTTurbineHeight.Focused += entWTTurbineHeight_Focused;
            objGridContent_WT.Children.Add(entWTTurbineHeight, 1, intRow);

            // After the height row (6), this moves the cursor to row 8, the 3-unit separator row.
            intRow += 2;

            bxSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent_WT.Children.Add(bxSeparator, 0, 2, intRow, intRow + 1);

            //---------------------

            objStackLayoutContent1 = new StackLayout
            {
                Children = { objGridContent_SWH },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid
            };

            // Each section grid gets its own vertical stack with the grid background colour. The
            // three stacks are passed separately to CreateDetailPage3.
            objStackLayoutContent2 = new StackLayout
            {
                Children = { objGridContent_PV },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid
            };

            objStackLayoutContent3 = new StackLayout
            {
                Children = { objGridContent_WT },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid
            };

            // The page body is produced by the energy master page around the sub-header grid and
            // the three stacks. All four are passed by ref, so afterwards the fields refer to
            // whatever instances that call leaves in them.
            base.Content = UserInterface.EnergyMasterPage.CreateDetailPage3(ref objGridSubHeader, ref objStackLayoutContent1, ref objStackLayoutContent2, ref objStackLayoutContent3);

            //---------------------

            GetData();

            // GetData has already set the flag true at its end. From here on, SetData,
            // ValidateData and RemoveError all act.
            bInitialized = true;

            //--------------------

            this.SizeChanged += Page_SizeChanged;

            // The size handler is attached only after loading, so widths are first applied on the
            // next size change rather than during construction.
            base.IsBusy = false;
        }

        //--------------------------------------------------------------------------------------------------------------

        protected void EnableControls(bool bEnabled)
        {
            // Forwards to UserInterface.MasterPage. Every other master-page call in this class
            // goes through EnergyMasterPage instead.
            UserInterface.MasterPage.EnableControls(bEnabled);
        }

        //--------------------------------------------------------------------------------------------------------------

        #endregion

        #region Data Methods

        public void GetData()
        {
            // Clears the flag first so that the handlers and callbacks replayed below do not write
            // half-loaded controls back into objEntity3, run validation or clear error marks.
            bInitialized = false;

            // Fills the three entities by ref. Every control below is then set from objEntity3.
            UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);

            // Assigning IsToggled raises Toggled only on a change. The handler is therefore also
            // called directly, so the dependent enabled states and defaults follow the stored
            // value in every case, including a stored false on a switch that already shows false.
            swSolarHeatingPresent.IsToggled = objEntity3.SolarHeatingPresent;
            swSolarHeatingPresent_Toggled(new object(), new ToggledEventArgs(swSolarHeatingPresent.IsToggled));
            // The Present handler may just have forced this switch off. The stored value is
            // restored here, and then the Known handler is called for it.
            swSolarHeatingKnown.IsToggled = objEntity3.SolarHeatingKnown;

            // With solar present and details not known, this call writes the fixed defaults ("30
            // degrees", "South" and so on). The stored texts assigned next replace them.
            swSolarHeatingKnown_Toggled(new object(), new ToggledEventArgs(swSolarHeatingKnown.IsToggled));

            // Stored button texts overwrite whatever placeholders or defaults the replayed
            // handlers wrote. What the page shows is therefore the loaded record, not the handler
            // defaults.
            btnSolarHeatingEvidence1.Text = objEntity3.SolarHeatingEvidence1;
            // Each callback re-derives any dependent state, for example orientation after angle.
            // With bInitialized still false, its SetData and RemoveError calls do nothing.
            Callback_SolarHeatingEvidence1();
            btnSolarHeatingCollectorAngle.Text = objEntity3.SolarHeatingCollectorAngle;
            Callback_SolarHeatingCollectorAngle();
            btnSolarHeatingCollectorOrientation.Text = objEntity3.SolarHeatingCollectorOrientation;
            Callback_SolarHeatingCollectorOrientation();
            btnSolarHeatingShading.Text = objEntity3.SolarHeatingShading;
            Callback_SolarHeatingShading();
            btnSolarHeatingPumpType.Text = objEntity3.SolarHeatingPumpType;
            Callback_SolarHeatingPumpType();
            btnSolarHeatingShowerType.Text = objEntity3.SolarHeatingShowerType;
            Callback_SolarHeatingShowerType();
            swSolarHeatingCollectorKnown.IsToggled = objEntity3.SolarHeatingCollectorKnown;
            swSolarHeatingCollectorKnown_Toggled(new object(), new ToggledEventArgs(swSolarHeatingCollectorKnown.IsToggled));
            btnSolarHeatingEvidence2.Text = objEntity3.SolarHeatingEvidence2;
            Callback_SolarHeatingEvidence2();

            // The source entry has no callback, so its stored text is simply restored.
            entSolarHeatingCollectorSource.Text = objEntity3.SolarHeatingCollectorSource;

            btnSolarHeatingCollectorType.Text = objEntity3.SolarHeatingCollectorType;
            Callback_SolarHeatingCollectorType();

            entSolarHeatingArea.Text = objEntity3.SolarHeatingArea.ToString();
            // Range callbacks clamp only when both solar switches are on and the calculator is
            // closed. For example, a stored area of 12 loads as "10".
            Callback_SolarHeatingArea();
            entSolarHeatingZLCEfficiency.Text = objEntity3.SolarHeatingZLCEfficiency.ToString();
            Callback_SolarHeatingZLCEfficiency();
            entSolarHeatingAreaCollectorHeatLoss.Text = objEntity3.SolarHeatingAreaCollectorHeatLoss.ToString();
            Callback_SolarHeatingAreaCollectorHeatLoss();
            entSolarHeatingAreaCollectorHeatLoss2.Text = objEntity3.SolarHeatingAreaCollectorHeatLoss2.ToString();
            Callback_SolarHeatingAreaCollectorHeatLoss2();
            
            // Storage switches are restored after the collector block. Their handlers only enable,
            // disable or zero the storage fields.
            swSolarHeatingStorageKnown.IsToggled = objEntity3.SolarHeatingStorageKnown;
            swSolarHeatingStorageKnown_Toggled(new object(), new ToggledEventArgs(swSolarHeatingStorageKnown.IsToggled));
            swSolarHeatingStorageCombined.IsToggled = objEntity3.SolarHeatingStorageCombined;
            swSolarHeatingStorageCombined_Toggled(new object(), new ToggledEventArgs(swSolarHeatingStorageCombined.IsToggled));

            entSolarHeatingStorageVolume.Text = objEntity3.SolarHeatingStorageVolume.ToString();
            Callback_SolarHeatingStorageVolume();

            // The PV cascade is restored in the same order as the solar one: Present, then Known,
            // then the values those two may have overwritten.
            swPVPresent.IsToggled = objEntity3.PVpresent;
            swPVPresent_Toggled(new object(), new ToggledEventArgs(swPVPresent.IsToggled));
            swPVKnown.IsToggled = objEntity3.PVKnown;
            swPVKnown_Toggled(new object(), new ToggledEventArgs(swPVKnown.IsToggled));

            btnPVEvidence.Text = objEntity3.PVEvidence;
            Callback_PVEvidence();
            // PVpercentage is a number in the entity and is shown as plain digits such as "50".
            // Callback_PVPercentage and SetData parse those digits back as an integer.
            btnPVPercentage.Text = objEntity3.PVpercentage.ToString();
            Callback_PVPercentage();

            swPVConnected.IsToggled = objEntity3.PVConnected;
            swPVConnected_Toggled(new object(), new ToggledEventArgs(swPVConnected.IsToggled));

            // Array 1 power is restored before its angle. Callback_PVAngle then decides whether
            // the orientation button is enabled.
            entPVPower.Text = objEntity3.PVPower.ToString();
            Callback_PVPower();
            btnPVAngle.Text = objEntity3.PVAngle;
            Callback_PVAngle();
            btnPVOrientation.Text = objEntity3.PVOrientation;
            Callback_PVOrientation();
            btnPVShading.Text = objEntity3.PVShading;
            Callback_PVShading();

            // Each array's connection switch is restored last in its block, and its handler is
            // called so the calculator is closed.
            swPVConnected1.IsToggled = objEntity3.PVConnected1;
            swPVConnected1_Toggled(new object(), new ToggledEventArgs(swPVConnected1.IsToggled));

            entPVPower2.Text = objEntity3.PVPower2.ToString();
            Callback_PVPower2();
            btnPVAngle2.Text = objEntity3.PVAngle2;
            Callback_PVAngle2();
            btnPVOrientation2.Text = objEntity3.PVOrientation2;
            Callback_PVOrientation2();
            btnPVShading2.Text = objEntity3.PVShading2;
            Callback_PVShading2();

            swPVConnected2.IsToggled = objEntity3.PVConnected2;
            swPVConnected2_Toggled(new object(), new ToggledEventArgs(swPVConnected2.IsToggled));

            entPVPower3.Text = objEntity3.PVPower3.ToString();
            Callback_PVPower3();
            btnPVAngle3.Text = objEntity3.PVAngle3;
            Callback_PVAngle3();
            btnPVOrientation3.Text = objEntity3.PVOrientation3;
            Callback_PVOrientation3();
            btnPVShading3.Text = objEntity3.PVShading3;
            Callback_PVShading3();

            swPVConnected3.IsToggled = objEntity3.PVConnected3;
            swPVConnected3_Toggled(new object(), new ToggledEventArgs(swPVConnected3.IsToggled));

            // The wind cascade comes last. With wind present but details not known, its handler
            // writes the defaults 1, 2 and 2, and the stored values below then replace them.
            swWTPresent.IsToggled = objEntity3.WTPresent;
            swWTPresent_Toggled(new object(), new ToggledEventArgs(swWTPresent.IsToggled));
            swWTKnown.IsToggled = objEntity3.WTKnown;
            swWTKnown_Toggled(new object(), new ToggledEventArgs(swWTKnown.IsToggled));

            btnWTEvidence.Text = objEntity3.WTEvidence;
            Callback_WTEvidence();
            // WTNoOfTurbines is a number in the entity and is shown as its digits, ready for
            // Convert.ToInt32.
            btnWTNoOfTurbines.Text = objEntity3.WTNoOfTurbines.ToString();
            Callback_WTNoOfTurbines();
            // Callback_WTRotorDiameter clamps a loaded value into 1–5 only while wind is present
            // and known.
            entWTRotorDiameter.Text = objEntity3.WTRotorDiameter.ToString();
            Callback_WTRotorDiameter();
            entWTTurbineHeight.Text = objEntity3.WTTurbineHeight.ToString();
            Callback_WTTurbineHeight();

            // The flag is set only once every control holds its loaded value, so the single
            // ValidateData below saves and validates the complete state.
            bInitialized = true;

            // Writes the loaded and clamped values back through SetData, then asks the master page
            // to validate them.
            ValidateData();
        }

        //---

        public void SetData()
        {
            // The guard stops write-back while GetData or the constructor is filling the controls.
            // At that point some controls may still show placeholders or defaults from the
            // replayed handlers.
            if (bInitialized)
            {
                // Switch states are copied as they stand. This includes switches disabled by a
                // parent switch, which the handlers have already forced off.
                objEntity3.SolarHeatingPresent              = swSolarHeatingPresent.IsToggled;
                objEntity3.SolarHeatingKnown                = swSolarHeatingKnown.IsToggled;
                // Button texts are saved verbatim, so "(NOT RECORDED)" and "Not Applicable" become
                // the stored values for unanswered or inapplicable fields.
                objEntity3.SolarHeatingEvidence1            = btnSolarHeatingEvidence1.Text;
                objEntity3.SolarHeatingCollectorAngle       = btnSolarHeatingCollectorAngle.Text;
                objEntity3.SolarHeatingCollectorOrientation = btnSolarHeatingCollectorOrientation.Text;
                objEntity3.SolarHeatingShading              = btnSolarHeatingShading.Text;
                objEntity3.SolarHeatingPumpType             = btnSolarHeatingPumpType.Text;
                objEntity3.SolarHeatingShowerType           = btnSolarHeatingShowerType.Text;
                objEntity3.SolarHeatingCollectorKnown       = swSolarHeatingCollectorKnown.IsToggled;
                objEntity3.SolarHeatingEvidence2            = btnSolarHeatingEvidence2.Text;

                // The source phrase is written by the collector handler, so it follows the Known
                // state: "Declared value", "SAP default value" or "Not Applicable".
                objEntity3.SolarHeatingCollectorSource      = entSolarHeatingCollectorSource.Text;

                objEntity3.SolarHeatingCollectorType        = btnSolarHeatingCollectorType.Text;
                objEntity3.SolarHeatingArea                 = Convert.ToDouble(entSolarHeatingArea.Text);
                objEntity3.SolarHeatingZLCEfficiency        = Convert.ToDouble(entSolarHeatingZLCEfficiency.Text);
                objEntity3.SolarHeatingAreaCollectorHeatLoss = Convert.ToDouble(entSolarHeatingAreaCollectorHeatLoss.Text);
                objEntity3.SolarHeatingAreaCollectorHeatLoss2 = Convert.ToDouble(entSolarHeatingAreaCollectorHeatLoss2.Text);

                objEntity3.SolarHeatingStorageKnown         = swSolarHeatingStorageKnown.IsToggled;
                objEntity3.SolarHeatingStorageCombined      = swSolarHeatingStorageCombined.IsToggled;
                objEntity3.SolarHeatingStorageVolume        = Convert.ToDouble(entSolarHeatingStorageVolume.Text);

                objEntity3.PVpresent                        = swPVPresent.IsToggled;
                objEntity3.PVKnown                          = swPVKnown.IsToggled;
                objEntity3.PVEvidence                       = btnPVEvidence.Text;
                // The text is parsed as an int and narrowed to short. All the values written in
                // this class (0, 25, 50, 75, 100) fit in a short.
                objEntity3.PVpercentage                     = (short)Convert.ToInt32(btnPVPercentage.Text);
                objEntity3.PVConnected                      = swPVConnected.IsToggled;
                objEntity3.PVPower                          = Convert.ToDouble(entPVPower.Text);
                objEntity3.PVAngle                          = btnPVAngle.Text;
                objEntity3.PVOrientation                    = btnPVOrientation.Text;
                objEntity3.PVShading                        = btnPVShading.Text;
                objEntity3.PVConnected1                     = swPVConnected1.IsToggled;
                objEntity3.PVPower2                         = Convert.ToDouble(entPVPower2.Text);
                objEntity3.PVAngle2                         = btnPVAngle2.Text;
                objEntity3.PVOrientation2                   = btnPVOrientation2.Text;
                objEntity3.PVShading2                       = btnPVShading2.Text;
                objEntity3.PVConnected2                     = swPVConnected2.IsToggled;
                objEntity3.PVPower3                         = Convert.ToDouble(entPVPower3.Text);
                objEntity3.PVAngle3                         = btnPVAngle3.Text;
                objEntity3.PVOrientation3                   = btnPVOrientation3.Text;
                objEntity3.PVShading3                       = btnPVShading3.Text;
                objEntity3.PVConnected3                     = swPVConnected3.IsToggled;

                objEntity3.WTPresent                        = swWTPresent.IsToggled;
                objEntity3.WTKnown                          = swWTKnown.IsToggled;
                objEntity3.WTEvidence                       = btnWTEvidence.Text;
                // This parse relies on the turbine count button holding only digits. The handlers
                // write "0" or "1", never a placeholder word.
                objEntity3.WTNoOfTurbines                   = Convert.ToInt32(btnWTNoOfTurbines.Text);
                objEntity3.WTRotorDiameter                  = Convert.ToDouble(entWTRotorDiameter.Text);
                objEntity3.WTTurbineHeight                  = Convert.ToDouble(entWTTurbineHeight.Text);

                // Hands all three entities back to the module by ref. Only objEntity3 has been
                // changed by this method.
                UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
            }
        }

        //---

        protected void ValidateData()
        {
            // Does nothing until initialization ends. Otherwise it saves first, so the master page
            // checks the current control values rather than those from the previous save.
            if (bInitialized)
            {
                // SetData repeats the same bInitialized check, so inside this branch the save
                // always takes place.
                SetData();

                UserInterface.EnergyMasterPage.ValidateData(20, false, true);
            }
        }

        //---
        
        protected void RemoveError(ref LabelEx lbl)
        {
            // While loading, error marks are left alone. The ValidateData call at the end of
            // GetData determines them instead.
            if (bInitialized)
            {
                UserInterface.LabelEx_RemoveError(ref lbl);
            }
        }

	     //------------------------------------------------------------------------------

        public void LargeText_Clicked(bool bLargeText)
        {
            // Labels, buttons and entries all get 18 in large-text mode and 14 otherwise. The
            // three variables are kept separate but currently hold the same values.
            double height_label  = (bLargeText ?  18 :  14);

            double height_button = (bLargeText ?  18 :  14);
            double height_entry  = (bLargeText ?  18 :  14);

            // Row height 46 or 38 is applied as HeightRequest to buttons and entries only.
            // Switches and labels keep their size, and grid rows fixed at 44 are not changed here.
            int    height_row    = (bLargeText ?  46 :  38);

            // Every label of all three sections is listed here, including the sub-headers. A label
            // added to the layout must also be added here, or it keeps its old size when large
            // text is toggled.
            lblSubTitle_SolarWaterHeatingDetails.FontSize = height_label;
            lblSolarHeatingPresent.FontSize = height_label;
            lblSolarHeatingKnown.FontSize = height_label;
            lblSolarHeatingEvidence1.FontSize = height_label;
            lblSolarHeatingCollectorAngle.FontSize = height_label;
            lblSolarHeatingCollectorOrientation.FontSize = height_label;
            lblSolarHeatingShading.FontSize = height_label;
            lblSolarHeatingPumpType.FontSize = height_label;
            lblSolarHeatingShowerType.FontSize = height_label;

            lblSubTitle_SolarCollectorDetails.FontSize = height_label;
            lblSolarHeatingCollectorKnown.FontSize = height_label;
            lblSolarHeatingEvidence2.FontSize = height_label;
            lblSolarHeatingCollectorSource.FontSize = height_label;
            lblSolarHeatingCollectorType.FontSize = height_label;
            lblSolarHeatingArea.FontSize = height_label;
            lblSolarHeatingZLCEfficiency.FontSize = height_label;
            lblSolarHeatingAreaCollectorHeatLoss.FontSize = height_label;
            lblSolarHeatingAreaCollectorHeatLoss2.FontSize = height_label;

            lblSubTitle_SolarStorageDetails.FontSize = height_label;
            lblSolarHeatingStorageKnown.FontSize = height_label;
            lblSolarHeatingStorageCombined.FontSize = height_label;
            lblSolarHeatingStorageVolume.FontSize = height_label;

            lblSubTitle_PVDetails.FontSize = height_label;
            lblPVPresent.FontSize = height_label;
            lblPVKnown.FontSize = height_label;
            lblPVEvidence.FontSize = height_label;
            lblPVPercentage.FontSize = height_label;
            lblPVConnected.FontSize = height_label;

            lblSubTitle_PV1.FontSize = height_label;
            lblPVPower.FontSize = height_label;
            lblPVAngle.FontSize = height_label;
            lblPVOrientation.FontSize = height_label;
            lblPVShading.FontSize = height_label;
            lblPVConnected1.FontSize = height_label;

            lblSubTitle_PV2.FontSize = height_label;
            lblPVPower2.FontSize = height_label;
            lblPVAngle2.FontSize = height_label;
            lblPVOrientation2.FontSize = height_label;
            lblPVShading2.FontSize = height_label;
            lblPVConnected2.FontSize = height_label;

            lblSubTitle_PV3.FontSize = height_label;
            lblPVPower3.FontSize = height_label;
            lblPVAngle3.FontSize = height_label;
            lblPVOrientation3.FontSize = height_label;
            lblPVShading3.FontSize = height_label;
            lblPVConnected3.FontSize = height_label;

            lblSubTitle_WTDetails.FontSize = height_label;
            lblWTPresent.FontSize = height_label;
            lblWTKnown.FontSize = height_label;
            lblWTEvidence.FontSize = height_label;
            lblWTNoOfTurbines.FontSize = height_label;
            lblWTRotorDiameter.FontSize = height_label;
            lblWTTurbineHeight.FontSize = height_label;

            //---

            btnSolarHeatingEvidence1.FontSize = height_button;
            // Buttons and entries appear in layout order. Entries take height_entry and buttons
            // take height_button.
            btnSolarHeatingCollectorAngle.FontSize = height_button;
            btnSolarHeatingCollectorOrientation.FontSize = height_button;
            btnSolarHeatingShading.FontSize = height_button;
            btnSolarHeatingPumpType.FontSize = height_button;
            btnSolarHeatingShowerType.FontSize = height_button;
            btnSolarHeatingEvidence2.FontSize = height_button;
            entSolarHeatingCollectorSource.FontSize = height_entry;
            btnSolarHeatingCollectorType.FontSize = height_button;
            entSolarHeatingArea.FontSize = height_entry;
            entSolarHeatingZLCEfficiency.FontSize = height_entry;
            entSolarHeatingAreaCollectorHeatLoss.FontSize = height_entry;
            entSolarHeatingAreaCollectorHeatLoss2.FontSize = height_entry;
            entSolarHeatingStorageVolume.FontSize = height_entry;

            btnPVEvidence.FontSize = height_button;
            btnPVPercentage.FontSize = height_button;
            // The four shortcut buttons change font size too, but their width of 63 and their
            // offsets stay as set in the constructor.
            btnPVPercentage25.FontSize = height_button;
            btnPVPercentage50.FontSize = height_button;
            btnPVPercentage75.FontSize = height_button;
            btnPVPercentage100.FontSize = height_button;

            entPVPower.FontSize = height_entry;
            btnPVAngle.FontSize = height_button;
            btnPVOrientation.FontSize = height_button;
            btnPVShading.FontSize = height_button;

            entPVPower2.FontSize = height_entry;
            btnPVAngle2.FontSize = height_button;
            btnPVOrientation2.FontSize = height_button;
            btnPVShading2.FontSize = height_button;

            entPVPower3.FontSize = height_entry;
            btnPVAngle3.FontSize = height_button;
            btnPVOrientation3.FontSize = height_button;
            btnPVShading3.FontSize = height_button;

            btnWTEvidence.FontSize = height_button;
            btnWTNoOfTurbines.FontSize = height_button;
            entWTRotorDiameter.FontSize = height_entry;
            entWTTurbineHeight.FontSize = height_entry;

            //---

            btnSolarHeatingEvidence1.HeightRequest = height_row;
            // The same controls, in the same order, get the row height. Labels and switches are
            // not included.
            btnSolarHeatingCollectorAngle.HeightRequest = height_row;
            btnSolarHeatingCollectorOrientation.HeightRequest = height_row;
            btnSolarHeatingShading.HeightRequest = height_row;
            btnSolarHeatingPumpType.HeightRequest = height_row;
            btnSolarHeatingShowerType.HeightRequest = height_row;
            btnSolarHeatingEvidence2.HeightRequest = height_row;
            entSolarHeatingCollectorSource.HeightRequest = height_row;
            btnSolarHeatingCollectorType.HeightRequest = height_row;
            entSolarHeatingArea.HeightRequest = height_row;
            entSolarHeatingZLCEfficiency.HeightRequest = height_row;
            entSolarHeatingAreaCollectorHeatLoss.HeightRequest = height_row;
            entSolarHeatingAreaCollectorHeatLoss2.HeightRequest = height_row;
            entSolarHeatingStorageVolume.HeightRequest = height_row;

            btnPVEvidence.HeightRequest = height_row;
            btnPVPercentage.HeightRequest = height_row;
            // The shortcut buttons grow in height only. Their horizontal spacing of 67 is
            // unaffected.
            btnPVPercentage25.HeightRequest = height_row;
            btnPVPercentage50.HeightRequest = height_row;
            btnPVPercentage75.HeightRequest = height_row;
            btnPVPercentage100.HeightRequest = height_row;
            entPVPower.HeightRequest = height_row;
            btnPVAngle.HeightRequest = height_row;
            btnPVOrientation.HeightRequest = height_row;
            btnPVShading.HeightRequest = height_row;

            entPVPower2.HeightRequest = height_row;
            btnPVAngle2.HeightRequest = height_row;
            btnPVOrientation2.HeightRequest = height_row;
            btnPVShading2.HeightRequest = height_row;

            entPVPower3.HeightRequest = height_row;
            btnPVAngle3.HeightRequest = height_row;
            btnPVOrientation3.HeightRequest = height_row;
            btnPVShading3.HeightRequest = height_row;

            btnWTEvidence.HeightRequest = height_row;
            btnWTNoOfTurbines.HeightRequest = height_row;
            entWTRotorDiameter.HeightRequest = height_row;
            entWTTurbineHeight.HeightRequest = height_row;
        }

        //--------------------------------------------------------------------------------------------------------------

        #endregion

        #region Solar Water Heating Details Methods

        protected void swSolarHeatingPresent_Toggled(object sender, ToggledEventArgs e)
        {
            // When switched on, only the Known switch is enabled here. Calling the Known handler
            // then enables or defaults everything beneath it, and that handler also closes the
            // calculator and validates for this branch.
            if (swSolarHeatingPresent.IsToggled)
            {
                lblSolarHeatingKnown.IsEnabled = true;
                swSolarHeatingKnown.IsEnabled = true;
                // The Known switch keeps its previous state, which is off after an earlier
                // switch-off, so the not-known defaults apply until the user turns it on.
                swSolarHeatingKnown_Toggled(new object(), new ToggledEventArgs(swSolarHeatingKnown.IsToggled));
            }
            else
            {
                // Turning solar heating off disables every field in all three solar sub-sections.
                // It writes "Not Applicable" for text choices and the source entry, "0" for
                // numeric entries, and false for nested switches.
                lblSolarHeatingKnown.IsEnabled = false;
                swSolarHeatingKnown.IsEnabled = false;
                // Setting the nested switch to false may raise its Toggled handler. That handler
                // checks swSolarHeatingPresent first, so here it returns without doing anything.
                swSolarHeatingKnown.IsToggled = false;

                lblSolarHeatingEvidence1.IsEnabled = false;
                btnSolarHeatingEvidence1.IsEnabled = false;
                // "Not Applicable" here is the value the Known handler later turns back into "(NOT
                // RECORDED)" when details become known.
                btnSolarHeatingEvidence1.Text = "Not Applicable";
                lblSolarHeatingCollectorAngle.IsEnabled = false;
                btnSolarHeatingCollectorAngle.IsEnabled = false;
                btnSolarHeatingCollectorAngle.Text = "Not Applicable";
                lblSolarHeatingCollectorOrientation.IsEnabled = false;
                btnSolarHeatingCollectorOrientation.IsEnabled = false;
                btnSolarHeatingCollectorOrientation.Text = "Not Applicable";
                lblSolarHeatingShading.IsEnabled = false;
                btnSolarHeatingShading.IsEnabled = false;
                btnSolarHeatingShading.Text = "Not Applicable";
                lblSolarHeatingPumpType.IsEnabled = false;
                btnSolarHeatingPumpType.IsEnabled = false;
                btnSolarHeatingPumpType.Text = "Not Applicable";
                lblSolarHeatingShowerType.IsEnabled = false;
                btnSolarHeatingShowerType.IsEnabled = false;
                btnSolarHeatingShowerType.Text = "Not Applicable";

                // The collector and storage sub-headers are greyed together with their fields,
                // showing that the whole sub-section is inactive.
                lblSubTitle_SolarCollectorDetails.IsEnabled = false;
                lblSolarHeatingCollectorKnown.IsEnabled = false;
                swSolarHeatingCollectorKnown.IsEnabled = false;
                swSolarHeatingCollectorKnown.IsToggled = false;
                lblSolarHeatingEvidence2.IsEnabled = false;
                btnSolarHeatingEvidence2.IsEnabled = false;
                btnSolarHeatingEvidence2.Text = "Not Applicable";

                lblSolarHeatingCollectorSource.IsEnabled = false;
                entSolarHeatingCollectorSource.IsEnabled = false;
                entSolarHeatingCollectorSource.Text = "Not Applicable";

                lblSolarHeatingCollectorType.IsEnabled = false;
                btnSolarHeatingCollectorType.IsEnabled = false;
                btnSolarHeatingCollectorType.Text = "Not Applicable";
                lblSolarHeatingArea.IsEnabled = false;
                entSolarHeatingArea.IsEnabled = false;
                entSolarHeatingArea.Text = "0";
                lblSolarHeatingZLCEfficiency.IsEnabled = false;
                entSolarHeatingZLCEfficiency.IsEnabled = false;
                entSolarHeatingZLCEfficiency.Text = "0";
                lblSolarHeatingAreaCollectorHeatLoss.IsEnabled = false;
                entSolarHeatingAreaCollectorHeatLoss.IsEnabled = false;
                entSolarHeatingAreaCollectorHeatLoss.Text = "0";
                lblSolarHeatingAreaCollectorHeatLoss2.IsEnabled = false;
                entSolarHeatingAreaCollectorHeatLoss2.IsEnabled = false;
                entSolarHeatingAreaCollectorHeatLoss2.Text = "0";

                lblSubTitle_SolarStorageDetails.IsEnabled = false;
                lblSolarHeatingStorageKnown.IsEnabled = false;
                swSolarHeatingStorageKnown.IsEnabled = false;
                swSolarHeatingStorageKnown.IsToggled = false;
                lblSolarHeatingStorageCombined.IsEnabled = false;
                swSolarHeatingStorageCombined.IsEnabled = false;
                swSolarHeatingStorageCombined.IsToggled = false;
                lblSolarHeatingStorageVolume.IsEnabled = false;
                entSolarHeatingStorageVolume.IsEnabled = false;
                entSolarHeatingStorageVolume.Text = "0";

                // Closes the calculator in case it was open on one of the entries just disabled,
                // then saves and validates.
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                ValidateData();
            }
        }

        //--------------------------------------------------------------------------------------------------------------

        protected void swSolarHeatingKnown_Toggled(object sender, ToggledEventArgs e)
        {
            // Does nothing while solar heating is absent. That is what lets the Present handler
            // force this switch off without side effects.
            if (swSolarHeatingPresent.IsToggled)
            {
                if (swSolarHeatingKnown.IsToggled)
                {
                    // Enabling keeps whatever value is already in each button and replaces only
                    // the "Not Applicable" placeholder with "(NOT RECORDED)". For example, after
                    // the not-known branch has written "30 degrees", switching to known leaves "30
                    // degrees" as the starting answer.
                    lblSolarHeatingEvidence1.IsEnabled = true;
                    btnSolarHeatingEvidence1.IsEnabled = true;
                    if (btnSolarHeatingEvidence1.Text == "Not Applicable") btnSolarHeatingEvidence1.Text = "(NOT RECORDED)";

                    lblSolarHeatingCollectorAngle.IsEnabled = true;
                    btnSolarHeatingCollectorAngle.IsEnabled = true;
                    if (btnSolarHeatingCollectorAngle.Text == "Not Applicable") btnSolarHeatingCollectorAngle.Text = "(NOT RECORDED)";

                    // Orientation is not reset here. Callback_SolarHeatingCollectorAngle disables
                    // it as "Not Applicable" when the angle is "Horizontal"; otherwise it enables
                    // it and swaps "Not Applicable" for "(NOT RECORDED)".
                    lblSolarHeatingCollectorOrientation.IsEnabled = true;
                    btnSolarHeatingCollectorOrientation.IsEnabled = true;
                    // Here the callback's SetData call does save, because bInitialized is true
                    // outside loading.
                    Callback_SolarHeatingCollectorAngle();

                    lblSolarHeatingShading.IsEnabled = true;
                    btnSolarHeatingShading.IsEnabled = true;
                    if (btnSolarHeatingShading.Text == "Not Applicable") btnSolarHeatingShading.Text = "(NOT RECORDED)";

                    lblSolarHeatingPumpType.IsEnabled = true;
                    btnSolarHeatingPumpType.IsEnabled = true;
                    if (btnSolarHeatingPumpType.Text == "Not Applicable") btnSolarHeatingPumpType.Text = "(NOT RECORDED)";

                    lblSolarHeatingShowerType.IsEnabled = true;
                    btnSolarHeatingShowerType.IsEnabled = true;
                    if (btnSolarHeatingShowerType.Text == "Not Applicable") btnSolarHeatingShowerType.Text = "(NOT RECORDED)";

                    lblSubTitle_SolarCollectorDetails.IsEnabled = true;
                    lblSolarHeatingCollectorKnown.IsEnabled = true;
                    swSolarHeatingCollectorKnown.IsEnabled = true;
                    // The collector handler is called with the switch's current state, so its
                    // fields become editable or take their defaults to match.
                    swSolarHeatingCollectorKnown_Toggled(new object(), new ToggledEventArgs(swSolarHeatingCollectorKnown.IsToggled));

                    lblSubTitle_SolarStorageDetails.IsEnabled = true;
                    lblSolarHeatingStorageKnown.IsEnabled = true;
                    swSolarHeatingStorageKnown.IsEnabled = true;
                    // The storage handler is called in the same way, enabling Combined and Volume
                    // only if storage details are already known.
                    swSolarHeatingStorageKnown_Toggled(new object(), new ToggledEventArgs(swSolarHeatingStorageKnown.IsToggled));
                }
                else
                {
                    // With details unknown, the fields are disabled and filled with fixed values:
                    // no evidence, "30 degrees", "South", "Modest", "Electrically powered" and
                    // "Both electric and non-electric".
                    lblSolarHeatingEvidence1.IsEnabled = false;
                    btnSolarHeatingEvidence1.IsEnabled = false;
                    btnSolarHeatingEvidence1.Text = "Not Applicable";

                    lblSolarHeatingCollectorAngle.IsEnabled = false;
                    btnSolarHeatingCollectorAngle.IsEnabled = false;
                    btnSolarHeatingCollectorAngle.Text = "30 degrees";

                    lblSolarHeatingCollectorOrientation.IsEnabled = false;
                    btnSolarHeatingCollectorOrientation.IsEnabled = false;
                    btnSolarHeatingCollectorOrientation.Text = "South";

                    lblSolarHeatingShading.IsEnabled = false;
                    btnSolarHeatingShading.IsEnabled = false;
                    btnSolarHeatingShading.Text = "Modest";

                    lblSolarHeatingPumpType.IsEnabled = false;
                    btnSolarHeatingPumpType.IsEnabled = false;
                    btnSolarHeatingPumpType.Text = "Electrically powered";

                    lblSolarHeatingShowerType.IsEnabled = false;
                    btnSolarHeatingShowerType.IsEnabled = false;
                    btnSolarHeatingShowerType.Text = "Both electric and non-electric";

                    lblSubTitle_SolarCollectorDetails.IsEnabled = false;
                    lblSolarHeatingCollectorKnown.IsEnabled = false;
                    swSolarHeatingCollectorKnown.IsEnabled = false;
                    // The sub-section switches are forced off and their handlers called directly,
                    // because assigning false to a switch that is already off raises no Toggled
                    // event.
                    swSolarHeatingCollectorKnown.IsToggled = false;
                    // The collector handler then writes its defaults: type "Flat plate", area 3,
                    // efficiency 0.8, coefficients 4 and 0.01, and source "SAP default value".
                    swSolarHeatingCollectorKnown_Toggled(new object(), new ToggledEventArgs(swSolarHeatingCollectorKnown.IsToggled));

                    lblSubTitle_SolarStorageDetails.IsEnabled = false;
                    lblSolarHeatingStorageKnown.IsEnabled = false;
                    swSolarHeatingStorageKnown.IsEnabled = false;
                    swSolarHeatingStorageKnown.IsToggled = false;
                    swSolarHeatingStorageKnown_Toggled(new object(), new ToggledEventArgs(swSolarHeatingStorageKnown.IsToggled));
                }

                // Calculator hiding and validation run for both branches, but only inside the
                // Present check.
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                ValidateData();
            }
        }

        /// <summary>
        /// Menu buttons only open the popup, passing the button by ref with its PopupType and
        /// title. This handler neither changes the text nor calls the matching Callback_ method.
        /// </summary>
        protected void btnSolarHeatingEvidence1_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SolarHeatingEvidence1, ref btnSolarHeatingEvidence1, "Solar Water Heating Details Evidence", PopupWidth.Normal, false);
        }

        protected void btnSolarHeatingCollectorAngle_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SolarHeatingCollectorAngle, ref btnSolarHeatingCollectorAngle, "Solar Collector Angle", PopupWidth.Normal, false);
        }

        protected void btnSolarHeatingCollectorOrientation_OnButtonClicked(object sender, EventArgs e)
        {
            // When the master page's UseCompass flag is set, orientation is picked on a compass
            // popup instead of a list. Both popups receive the same PopupType and button.
            if (UserInterface.EnergyMasterPage.UseCompass)
            {
                UserInterface.EnergyMasterPage.ShowPopup_Compass(PopupType.Energy_SolarHeatingCollectorOrientation, ref btnSolarHeatingCollectorOrientation, "Solar Collector Orientation");
            }
            else
            {
                UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SolarHeatingCollectorOrientation, ref btnSolarHeatingCollectorOrientation, "Solar Collector Orientation", PopupWidth.Normal, false);
            }
        }

        protected void btnSolarHeatingShading_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SolarHeatingShading, ref btnSolarHeatingShading, "Shading", PopupWidth.Normal, false);
        }

        protected void btnSolarHeatingPumpType_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SolarHeatingPumpType, ref btnSolarHeatingPumpType, "Solar Water Pump Type", PopupWidth.Normal, false);
        }

        protected void btnSolarHeatingShowerType_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SolarHeatingShowerType, ref btnSolarHeatingShowerType, "Shower Type(s)", PopupWidth.Normal, false);
        }

        //--------------------------------------------------------------------------------------------------------------

        protected void swSolarHeatingCollectorKnown_Toggled(object sender, ToggledEventArgs e)
        {
            // Only the Present switch is checked here. When Known is off, the Known handler has
            // already forced this switch off and called it, so the not-known defaults apply.
            if (swSolarHeatingPresent.IsToggled)
            {
                // With collector details known, the type and the four numeric fields become
                // editable and keep their current numbers, for example the defaults 3, 0.8, 4 and
                // 0.01.
                if (swSolarHeatingCollectorKnown.IsToggled)
                {
                    lblSolarHeatingEvidence2.IsEnabled = true;
                    btnSolarHeatingEvidence2.IsEnabled = true;
                    if (btnSolarHeatingEvidence2.Text == "Not Applicable") btnSolarHeatingEvidence2.Text = "(NOT RECORDED)";
                    // The source stays disabled even here. Only its text changes, to "Declared
                    // value".
                    lblSolarHeatingCollectorSource.IsEnabled = false;
                    entSolarHeatingCollectorSource.IsEnabled = false;
                    entSolarHeatingCollectorSource.Text = "Declared value";
                    lblSolarHeatingCollectorType.IsEnabled = true;
                    btnSolarHeatingCollectorType.IsEnabled = true;
                    if (btnSolarHeatingCollectorType.Text == "Not Applicable") btnSolarHeatingCollectorType.Text = "(NOT RECORDED)";
                    lblSolarHeatingArea.IsEnabled = true;
                    entSolarHeatingArea.IsEnabled = true;
                    lblSolarHeatingZLCEfficiency.IsEnabled = true;
                    entSolarHeatingZLCEfficiency.IsEnabled = true;
                    lblSolarHeatingAreaCollectorHeatLoss.IsEnabled = true;
                    entSolarHeatingAreaCollectorHeatLoss.IsEnabled = true;
                    lblSolarHeatingAreaCollectorHeatLoss2.IsEnabled = true;
                    entSolarHeatingAreaCollectorHeatLoss2.IsEnabled = true;
                }
                else 
                {
                    // Unknown collector details fall back to "SAP default value", with type "Flat
                    // plate", area 3, zero-loss efficiency 0.8, linear coefficient 4 and
                    // second-order coefficient 0.01, all disabled.
                    lblSolarHeatingEvidence2.IsEnabled = false;
                    btnSolarHeatingEvidence2.IsEnabled = false;
                    btnSolarHeatingEvidence2.Text = "Not Applicable";
                    lblSolarHeatingCollectorSource.IsEnabled = false;
                    entSolarHeatingCollectorSource.IsEnabled = false;
                    entSolarHeatingCollectorSource.Text = "SAP default value";
                    lblSolarHeatingCollectorType.IsEnabled = false;
                    btnSolarHeatingCollectorType.IsEnabled = false;
                    btnSolarHeatingCollectorType.Text = "Flat plate";
                    lblSolarHeatingArea.IsEnabled = false;
                    entSolarHeatingArea.IsEnabled = false;
                    entSolarHeatingArea.Text = "3";
                    lblSolarHeatingZLCEfficiency.IsEnabled = false;
                    entSolarHeatingZLCEfficiency.IsEnabled = false;
                    entSolarHeatingZLCEfficiency.Text = "0.8";
                    lblSolarHeatingAreaCollectorHeatLoss.IsEnabled = false;
                    entSolarHeatingAreaCollectorHeatLoss.IsEnabled = false;
                    entSolarHeatingAreaCollectorHeatLoss.Text = "4";
                    lblSolarHeatingAreaCollectorHeatLoss2.IsEnabled = false;
                    entSolarHeatingAreaCollectorHeatLoss2.IsEnabled = false;
                    entSolarHeatingAreaCollectorHeatLoss2.Text = "0.01";
                }

                // Closes any open calculator, because the entries it may have been editing have
                // just changed enabled state or text.
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                ValidateData();
            }
        }

        protected void btnSolarHeatingEvidence2_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SolarHeatingEvidence2, ref btnSolarHeatingEvidence2, "Solar Collector Details Evidence", PopupWidth.Normal, false);
        }

        protected void btnSolarHeatingCollectorType_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_SolarHeatingCollectorType, ref btnSolarHeatingCollectorType, "Solar Collector Type", PopupWidth.Normal, false);
        }

        //--------------------------------------

        protected void entSolarHeatingArea_Focused(object sender, EventArgs e)
        {
		      // Opens the calculator popup on the entry by ref with the matching CalculatorType.
		      // While the calculator is active, the range callbacks neither clamp nor save.
		      UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entSolarHeatingArea, CalculatorType.Energy_SolarHeatingArea);
        }
        protected void entSolarHeatingZLCEfficiency_Focused(object sender, EventArgs e)
        {
		      UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entSolarHeatingZLCEfficiency, CalculatorType.Energy_SolarHeatingZLCEfficiency);
        }

        protected void entSolarHeatingAreaCollectorHeatLoss_Focused(object sender, EventArgs e)
        {
		      UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entSolarHeatingAreaCollectorHeatLoss, CalculatorType.Energy_SolarHeatingAreaCollectorHeatLoss);
        }

        protected void entSolarHeatingAreaCollectorHeatLoss2_Focused(object sender, EventArgs e)
        {
		      UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entSolarHeatingAreaCollectorHeatLoss2, CalculatorType.Energy_SolarHeatingAreaCollectorHeatLoss2);
        }

        //-------------------

        protected void swSolarHeatingStorageKnown_Toggled(object sender, ToggledEventArgs e)
        {
            // Storage fields react only while solar heating is present. When it is absent, the
            // Present handler has already cleared them.
            if (swSolarHeatingPresent.IsToggled)
            {
			       if (swSolarHeatingStorageKnown.IsToggled)
			       {
                    lblSolarHeatingStorageCombined.IsEnabled = true;
                    swSolarHeatingStorageCombined.IsEnabled = true;
                    lblSolarHeatingStorageVolume.IsEnabled = true;
                    entSolarHeatingStorageVolume.IsEnabled = true;
			       }
			       else
			       {
                    // Unknown storage forces Combined off and the dedicated volume to "0". Turning
                    // Combined off can raise its own handler, which saves and validates before
                    // this one does.
                    lblSolarHeatingStorageCombined.IsEnabled = false;
                    swSolarHeatingStorageCombined.IsEnabled = false;
                    swSolarHeatingStorageCombined.IsToggled = false;
                    lblSolarHeatingStorageVolume.IsEnabled = false;
                    entSolarHeatingStorageVolume.IsEnabled = false;
                    entSolarHeatingStorageVolume.Text = "0";
			       }

                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                ValidateData();
            }
        }

        /// <summary>
        /// Combined has no dependent fields, so this only closes the calculator and saves and
        /// validates. Unlike the other solar switches, it does not check the Present switch.
        /// </summary>
        protected void swSolarHeatingStorageCombined_Toggled(object sender, ToggledEventArgs e)
        {
            UserInterface.EnergyMasterPage.HidePopup_Calculator();
            ValidateData();
        }

        /// <summary>
        /// Storage volume input goes through the calculator like the other numeric entries.
        /// Callback_SolarHeatingStorageVolume then keeps it within 0–500.
        /// </summary>
        protected void entSolarHeatingStorageVolume_Focused(object sender, EventArgs e)
        {
		      UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entSolarHeatingStorageVolume, CalculatorType.Energy_SolarHeatingStorageVolume);
        }

        #endregion

        #region Photovoltaic Unit Details Methods

        /// <summary>
        /// The PV root switch. Turning it on enables the Known switch and calls the Known handler,
        /// which decides between the roof-percentage estimate and per-array input.
        /// </summary>
        protected void swPVPresent_Toggled(object sender, ToggledEventArgs e)
        {
            if (swPVPresent.IsToggled)
            {
                lblPVKnown.IsEnabled = true;
                swPVKnown.IsEnabled = true;
                swPVKnown_Toggled(new object(), new ToggledEventArgs(swPVKnown.IsToggled));
            }
            else
            {
                // Switching PV off disables the percentage block and all three arrays. Text
                // choices become "Not Applicable", percentage and powers become "0", and every
                // connection switch is turned off.
                lblPVKnown.IsEnabled = false;
                swPVKnown.IsEnabled = false;
                swPVKnown.IsToggled = false;

                lblPVEvidence.IsEnabled = false;
                btnPVEvidence.IsEnabled = false;
                btnPVEvidence.Text = "Not Applicable";
                lblPVPercentage.IsEnabled = false;
                btnPVPercentage.IsEnabled = false;
                // The percentage is set to "0", not a placeholder, because SetData and
                // Callback_PVPercentage parse it as an integer.
                btnPVPercentage.Text = "0";
                btnPVPercentage25.IsEnabled = false;
                btnPVPercentage50.IsEnabled = false;
                btnPVPercentage75.IsEnabled = false;
                btnPVPercentage100.IsEnabled = false;
                lblPVConnected.IsEnabled = false;
                swPVConnected.IsEnabled = false;
                // Turning these switches off may raise their handlers, which close the calculator
                // and validate; the calls below then repeat both steps.
                swPVConnected.IsToggled = false;

                lblPVPower.IsEnabled = false;
                entPVPower.IsEnabled = false;
                entPVPower.Text = "0";
                lblPVAngle.IsEnabled = false;
                btnPVAngle.IsEnabled = false;
                btnPVAngle.Text = "Not Applicable";
                lblPVOrientation.IsEnabled = false;
                btnPVOrientation.IsEnabled = false;
                btnPVOrientation.Text = "Not Applicable";
                lblPVShading.IsEnabled = false;
                btnPVShading.IsEnabled = false;
                btnPVShading.Text = "Not Applicable";
                lblPVConnected1.IsEnabled = false;
                swPVConnected1.IsEnabled = false;
                swPVConnected1.IsToggled = false;

                lblPVPower2.IsEnabled = false;
                entPVPower2.IsEnabled = false;
                entPVPower2.Text = "0";
                lblPVAngle2.IsEnabled = false;
                btnPVAngle2.IsEnabled = false;
                btnPVAngle2.Text = "Not Applicable";
                lblPVOrientation2.IsEnabled = false;
                btnPVOrientation2.IsEnabled = false;
                btnPVOrientation2.Text = "Not Applicable";
                lblPVShading2.IsEnabled = false;
                btnPVShading2.IsEnabled = false;
                btnPVShading2.Text = "Not Applicable";
                lblPVConnected2.IsEnabled = false;
                swPVConnected2.IsEnabled = false;
                swPVConnected2.IsToggled = false;

                lblPVPower3.IsEnabled = false;
                entPVPower3.IsEnabled = false;
                entPVPower3.Text = "0";
                lblPVAngle3.IsEnabled = false;
                btnPVAngle3.IsEnabled = false;
                btnPVAngle3.Text = "Not Applicable";
                lblPVOrientation3.IsEnabled = false;
                btnPVOrientation3.IsEnabled = false;
                btnPVOrientation3.Text = "Not Applicable";
                lblPVShading3.IsEnabled = false;
                btnPVShading3.IsEnabled = false;
                btnPVShading3.Text = "Not Applicable";
                lblPVConnected3.IsEnabled = false;
                swPVConnected3.IsEnabled = false;
                swPVConnected3.IsToggled = false;

                // The off branch saves and validates here, whereas the on branch relies on the
                // Known handler to do so.
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                ValidateData();
            }
        }

        //--------------------------------------------------------------------------------------------------------------

        protected void swPVKnown_Toggled(object sender, ToggledEventArgs e)
        {
            // Does nothing while PV is absent, so the Present handler can force this switch off
            // without side effects.
            if (swPVPresent.IsToggled)
            {
                // Known details mean per-array input. The roof-percentage block is disabled, the
                // percentage reset to "0" and its connection switch turned off, while all three
                // arrays are enabled.
                if (swPVKnown.IsToggled)
                {
                    lblPVEvidence.IsEnabled = true;
                    btnPVEvidence.IsEnabled = true;
                    if (btnPVEvidence.Text == "Not Applicable") btnPVEvidence.Text = "(NOT RECORDED)";

                    lblPVPercentage.IsEnabled   = false;
                    btnPVPercentage.IsEnabled   = false;
                    btnPVPercentage.Text        = "0";
                    btnPVPercentage25.IsEnabled = false;
                    btnPVPercentage50.IsEnabled = false;
                    btnPVPercentage75.IsEnabled = false;
                    btnPVPercentage100.IsEnabled = false;
                    lblPVConnected.IsEnabled = false;
                    swPVConnected.IsEnabled = false;

                    // Turning the estimate's connection switch off raises its handler when it was
                    // on, which saves and validates immediately.
                    swPVConnected.IsToggled = false;

                    // Power entries are enabled with whatever number they hold. Angle and shading
                    // swap "Not Applicable" for "(NOT RECORDED)", and orientation is decided by
                    // Callback_PVAngle.
                    lblPVPower.IsEnabled = true;
                    entPVPower.IsEnabled = true;
                    lblPVAngle.IsEnabled = true;
                    btnPVAngle.IsEnabled = true;
                    if (btnPVAngle.Text == "Not Applicable") btnPVAngle.Text = "(NOT RECORDED)";
                    // Callback_PVAngle sets orientation 1 from angle 1: "Horizontal" keeps it
                    // disabled as "Not Applicable", and any other angle enables it.
                    Callback_PVAngle();

                    lblPVShading.IsEnabled = true;
                    btnPVShading.IsEnabled = true;
                    if (btnPVShading.Text == "Not Applicable") btnPVShading.Text  = "(NOT RECORDED)";
                    lblPVConnected1.IsEnabled = true;
                    swPVConnected1.IsEnabled = true;

                    lblPVPower2.IsEnabled = true;
                    entPVPower2.IsEnabled = true;
                    lblPVAngle2.IsEnabled = true;
                    btnPVAngle2.IsEnabled = true;
                    if (btnPVAngle2.Text == "Not Applicable") btnPVAngle2.Text = "(NOT RECORDED)";
                    Callback_PVAngle2();
                    lblPVShading2.IsEnabled = true;
                    btnPVShading2.IsEnabled = true;
                    if (btnPVShading2.Text == "Not Applicable") btnPVShading2.Text = "(NOT RECORDED)";
                    lblPVConnected2.IsEnabled = true;
                    swPVConnected2.IsEnabled = true;

                    lblPVPower3.IsEnabled = true;
                    entPVPower3.IsEnabled = true;
                    lblPVAngle3.IsEnabled = true;
                    btnPVAngle3.IsEnabled = true;
                    if (btnPVAngle3.Text == "Not Applicable") btnPVAngle3.Text = "(NOT RECORDED)";
                    Callback_PVAngle3();
                    lblPVShading3.IsEnabled = true;
                    btnPVShading3.IsEnabled = true;
                    if (btnPVShading3.Text == "Not Applicable") btnPVShading3.Text = "(NOT RECORDED)";
                    lblPVConnected3.IsEnabled = true;
                    swPVConnected3.IsEnabled = true;
                }
                else 
                {
                    // Unknown details switch to the roof-percentage estimate. Its buttons and
                    // connection switch are enabled and the current percentage is kept, while each
                    // array is cleared to a "0" power, "Not Applicable" choices and connection
                    // off.
                    lblPVEvidence.IsEnabled   = false;
                    btnPVEvidence.IsEnabled   = false;
                    btnPVEvidence.Text        = "Not Applicable";
                    // Coming from the known branch, the percentage still shows "0" until a
                    // shortcut button or the menu sets it, and Callback_PVPercentage leaves a 0
                    // percentage's error mark in place.
                    lblPVPercentage.IsEnabled = true;
                    btnPVPercentage.IsEnabled = true;
                    btnPVPercentage25.IsEnabled = true;
                    btnPVPercentage50.IsEnabled = true;
                    btnPVPercentage75.IsEnabled = true;
                    btnPVPercentage100.IsEnabled = true;
                    lblPVConnected.IsEnabled = true;
                    swPVConnected.IsEnabled = true;

                    lblPVPower.IsEnabled = false;
                    entPVPower.IsEnabled = false;
                    entPVPower.Text = "0";
                    lblPVAngle.IsEnabled = false;
                    btnPVAngle.IsEnabled = false;
                    btnPVAngle.Text = "Not Applicable";
                    lblPVOrientation.IsEnabled = false;
                    btnPVOrientation.IsEnabled = false;
                    btnPVOrientation.Text = "Not Applicable";
                    lblPVShading.IsEnabled = false;
                    btnPVShading.IsEnabled = false;
                    btnPVShading.Text = "Not Applicable";
                    lblPVConnected1.IsEnabled = false;
                    swPVConnected1.IsEnabled = false;
                    swPVConnected1.IsToggled = false;

                    lblPVPower2.IsEnabled = false;
                    entPVPower2.IsEnabled = false;
                    entPVPower2.Text = "0";
                    lblPVAngle2.IsEnabled = false;
                    btnPVAngle2.IsEnabled = false;
                    btnPVAngle2.Text = "Not Applicable";
                    lblPVOrientation2.IsEnabled = false;
                    btnPVOrientation2.IsEnabled = false;
                    btnPVOrientation2.Text = "Not Applicable";
                    lblPVShading2.IsEnabled = false;
                    btnPVShading2.IsEnabled = false;
                    btnPVShading2.Text = "Not Applicable";
                    lblPVConnected2.IsEnabled = false;
                    swPVConnected2.IsEnabled = false;
                    swPVConnected2.IsToggled = false;

                    lblPVPower3.IsEnabled = false;
                    entPVPower3.IsEnabled = false;
                    entPVPower3.Text = "0";
                    lblPVAngle3.IsEnabled = false;
                    btnPVAngle3.IsEnabled = false;
                    btnPVAngle3.Text = "Not Applicable";
                    lblPVOrientation3.IsEnabled = false;
                    btnPVOrientation3.IsEnabled = false;
                    btnPVOrientation3.Text = "Not Applicable";
                    lblPVShading3.IsEnabled = false;
                    btnPVShading3.IsEnabled = false;
                    btnPVShading3.Text = "Not Applicable";
                    lblPVConnected3.IsEnabled = false;
                    swPVConnected3.IsEnabled = false;
                    swPVConnected3.IsToggled = false;
                }

                // Runs for both branches: closes the calculator, then saves and validates.
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                ValidateData();
            }
        }

        protected void btnPVEvidence_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_PVEvidence, ref btnPVEvidence, "PV Unit Evidence", PopupWidth.Normal, false);
        }

        protected void btnPVPercentage_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_PVPercentage, ref btnPVPercentage, "Percentage of External Roof Area with PVs", PopupWidth.Normal, false);
        }

        /// <summary>
        /// Writes the digits straight into btnPVPercentage and validates. Callback_PVPercentage is
        /// not called, so the label's error mark is left for ValidateData to determine.
        /// </summary>
        protected void btnPVPercentage25_OnButtonClicked(object sender, EventArgs e)
        {
            btnPVPercentage.Text = "25";
            ValidateData();
        }
        protected void btnPVPercentage50_OnButtonClicked(object sender, EventArgs e)
        {
            btnPVPercentage.Text = "50";
            ValidateData();
        }
        protected void btnPVPercentage75_OnButtonClicked(object sender, EventArgs e)
        {
            btnPVPercentage.Text = "75";
            ValidateData();
        }
        protected void btnPVPercentage100_OnButtonClicked(object sender, EventArgs e)
        {
            btnPVPercentage.Text = "100";
            ValidateData();
        }

        /// <summary>
        /// Connection switches have no dependent fields. They only close the calculator, then save
        /// and validate.
        /// </summary>
        protected void swPVConnected_Toggled(object sender, ToggledEventArgs e)
        {
            UserInterface.EnergyMasterPage.HidePopup_Calculator();
            ValidateData();
        }

        //------

        protected void entPVPower_Focused(object sender, EventArgs e)
        {
		      // Each array's power entry opens the calculator with its own CalculatorType, so each
		      // has its own Callback_PVPower method.
		      UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entPVPower, CalculatorType.Energy_PVPower);
        }

        protected void btnPVAngle_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_PVAngle, ref btnPVAngle, "PV Angle (1)", PopupWidth.Normal, false);
        }

        protected void btnPVOrientation_OnButtonClicked(object sender, EventArgs e)
        {
            // Each orientation button offers the compass or the list depending on UseCompass,
            // using the array's own PopupType and title.
            if (UserInterface.EnergyMasterPage.UseCompass)
            {
                UserInterface.EnergyMasterPage.ShowPopup_Compass(PopupType.Energy_PVOrientation, ref btnPVOrientation, "PV Orientation (1)");
            }
            else
            {
                UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_PVOrientation, ref btnPVOrientation, "PV Orientation (1)", PopupWidth.Normal, false);
            }
        }

        protected void btnPVShading_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_PVShading, ref btnPVShading, "PV Shading (1)", PopupWidth.Normal, false);
        }

        protected void swPVConnected1_Toggled(object sender, ToggledEventArgs e)
        {
            UserInterface.EnergyMasterPage.HidePopup_Calculator();
            ValidateData();
        }

        //------

        protected void entPVPower2_Focused(object sender, EventArgs e)
        {
		      UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entPVPower2, CalculatorType.Energy_PVPower2);
        }

        protected void btnPVAngle2_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_PVAngle2, ref btnPVAngle2, "PV Angle (2)", PopupWidth.Normal, false);
        }

        protected void btnPVOrientation2_OnButtonClicked(object sender, EventArgs e)
        {
            if (UserInterface.EnergyMasterPage.UseCompass)
            {
                UserInterface.EnergyMasterPage.ShowPopup_Compass(PopupType.Energy_PVOrientation2, ref btnPVOrientation2, "PV Orientation (2)");
            }
            else
            {
                UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_PVOrientation2, ref btnPVOrientation2, "PV Orientation (2)", PopupWidth.Normal, false);
            }
        }

        protected void btnPVShading2_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_PVShading2, ref btnPVShading2, "PV Shading (2)", PopupWidth.Normal, false);
        }

        protected void swPVConnected2_Toggled(object sender, ToggledEventArgs e)
        {
            UserInterface.EnergyMasterPage.HidePopup_Calculator();
            ValidateData();
        }

        //------

        protected void entPVPower3_Focused(object sender, EventArgs e)
        {
		      UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entPVPower3, CalculatorType.Energy_PVPower3);
        }

        protected void btnPVAngle3_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_PVAngle3, ref btnPVAngle3, "PV Angle (3)", PopupWidth.Normal, false);
        }

        protected void btnPVOrientation3_OnButtonClicked(object sender, EventArgs e)
        {
            if (UserInterface.EnergyMasterPage.UseCompass)
            {
                UserInterface.EnergyMasterPage.ShowPopup_Compass(PopupType.Energy_PVOrientation3, ref btnPVOrientation3, "PV Orientation (3)");
            }
            else
            {
                UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_PVOrientation3, ref btnPVOrientation3, "PV Orientation (3)", PopupWidth.Normal, false);
            }
        }

        protected void btnPVShading3_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_PVShading3, ref btnPVShading3, "PV Shading (3)", PopupWidth.Normal, false);
        }

        protected void swPVConnected3_Toggled(object sender, ToggledEventArgs e)
        {
            UserInterface.EnergyMasterPage.HidePopup_Calculator();
            ValidateData();
        }

        #endregion

        #region Micro Wind Turbine Details Methods

        /// <summary>
        /// The wind root switch. Turning it on enables Known and calls the Known handler, which
        /// enables the fields or sets them to defaults.
        /// </summary>
        protected void swWTPresent_Toggled(object sender, ToggledEventArgs e)
        {
            if (swWTPresent.IsToggled)
            {
                lblWTKnown.IsEnabled = true;
                swWTKnown.IsEnabled = true;
                swWTKnown_Toggled(new object(), new ToggledEventArgs(swWTKnown.IsToggled));
            }
            else
            {
                // Switching wind off disables everything. Evidence becomes "Not Applicable", and
                // count, diameter and height become "0".
                lblWTKnown.IsEnabled = false;
                swWTKnown.IsEnabled = false;
                swWTKnown.IsToggled = false;

                lblWTEvidence.IsEnabled = false;
                btnWTEvidence.IsEnabled = false;
                btnWTEvidence.Text = "Not Applicable";
                lblWTNoOfTurbines.IsEnabled = false;
                btnWTNoOfTurbines.IsEnabled = false;
                // The count is "0" rather than a placeholder because SetData and
                // Callback_WTNoOfTurbines parse it as an integer.
                btnWTNoOfTurbines.Text = "0";
                lblWTRotorDiameter.IsEnabled = false;
                entWTRotorDiameter.IsEnabled = false;
                entWTRotorDiameter.Text = "0";
                lblWTTurbineHeight.IsEnabled = false;
                entWTTurbineHeight.IsEnabled = false;
                entWTTurbineHeight.Text = "0";

                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                ValidateData();
            }
        }

        //------

        protected void swWTKnown_Toggled(object sender, ToggledEventArgs e)
        {
            // Does nothing while wind is absent, which lets the Present handler force this switch
            // off quietly.
            if (swWTPresent.IsToggled)
            {
                if (swWTKnown.IsToggled)
                {
                    lblWTEvidence.IsEnabled = true;
                    btnWTEvidence.IsEnabled = true;
                    if (btnWTEvidence.Text == "Not Applicable") btnWTEvidence.Text = "(NOT RECORDED)";

                    // Count, diameter and height are enabled with their current values. Only
                    // evidence swaps "Not Applicable" for "(NOT RECORDED)".
                    lblWTNoOfTurbines.IsEnabled = true;
                    btnWTNoOfTurbines.IsEnabled = true;
                    lblWTRotorDiameter.IsEnabled = true;
                    entWTRotorDiameter.IsEnabled = true;
                    lblWTTurbineHeight.IsEnabled = true;
                    entWTTurbineHeight.IsEnabled = true;
                }
                else
                {
                    // Unknown turbine details default to 1 turbine, rotor diameter 2 and hub
                    // height 2, all disabled. The value 2 lies inside both clamping ranges (1–5
                    // and 1–12).
                    lblWTEvidence.IsEnabled = false;
                    btnWTEvidence.IsEnabled = false;
                    btnWTEvidence.Text = "Not Applicable";

                    lblWTNoOfTurbines.IsEnabled = false;
                    btnWTNoOfTurbines.IsEnabled = false;
                    btnWTNoOfTurbines.Text = "1";
                    lblWTRotorDiameter.IsEnabled = false;
                    entWTRotorDiameter.IsEnabled = false;
                    entWTRotorDiameter.Text = "2";
                    lblWTTurbineHeight.IsEnabled = false;
                    entWTTurbineHeight.IsEnabled = false;
                    entWTTurbineHeight.Text = "2";
                }

                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                ValidateData();
            }
        }

        /// <summary>
        /// Opens the menu for the evidence button. The chosen text lands on the button, and
        /// Callback_WTEvidence is not called from here.
        /// </summary>
        protected void btnWTEvidence_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WTEvidence, ref btnWTEvidence, "Wind Turbine Evidence", PopupWidth.Normal, false);
        }

        protected void btnWTNoOfTurbines_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WTNoOfTurbines, ref btnWTNoOfTurbines, "Number of Wind Turbines", PopupWidth.Normal, false);
        }

        /// <summary>
        /// Opens the calculator on the rotor entry. Callback_WTRotorDiameter clamps the value once
        /// the calculator is no longer active.
        /// </summary>
        protected void entWTRotorDiameter_Focused(object sender, EventArgs e)
        {
		      UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entWTRotorDiameter, CalculatorType.Energy_WTRotorDiameter);
        }

        protected void entWTTurbineHeight_Focused(object sender, EventArgs e)
        {
		      UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entWTTurbineHeight, CalculatorType.Energy_WTTurbineHeight);
        }

        #endregion

        #region Callback Methods

        /// <summary>
        /// Reads the text before saving, and SetData does not change it, so this is the current
        /// value. Any value other than "(NOT RECORDED)", including "Not Applicable", clears the
        /// label's error mark.
        /// </summary>
        public void Callback_SolarHeatingEvidence1()
        {
            var old = btnSolarHeatingEvidence1.Text;

            SetData();

            // During GetData, both the SetData above and this RemoveError do nothing, so loading
            // leaves error marks to ValidateData.
            if (old != "(NOT RECORDED)") RemoveError(ref lblSolarHeatingEvidence1);
        }

        /// <summary>
        /// Acts only when solar heating is present and details are known. Otherwise orientation
        /// keeps whatever the switch handlers wrote.
        /// </summary>
        public void Callback_SolarHeatingCollectorAngle()
        {
            var old = btnSolarHeatingCollectorAngle.Text;

            if (swSolarHeatingPresent.IsToggled)
            {
                if (swSolarHeatingKnown.IsToggled)
                {
                    // A horizontal collector has no orientation, so the button is disabled and set
                    // to "Not Applicable". Any other angle re-enables it, turning "Not Applicable"
                    // into "(NOT RECORDED)" but keeping a real choice such as "South".
                    if (btnSolarHeatingCollectorAngle.Text == "Horizontal")
                    {
                        lblSolarHeatingCollectorOrientation.IsEnabled = false;
                        btnSolarHeatingCollectorOrientation.IsEnabled = false;
                        btnSolarHeatingCollectorOrientation.Text = "Not Applicable";
                    }
                    else
                    {
                        lblSolarHeatingCollectorOrientation.IsEnabled = true;
                        btnSolarHeatingCollectorOrientation.IsEnabled = true;
                        if (btnSolarHeatingCollectorOrientation.Text == "Not Applicable") btnSolarHeatingCollectorOrientation.Text = "(NOT RECORDED)";
                    }

                    SetData();

                    // The angle's error mark is cleared once any value other than "(NOT RECORDED)"
                    // is present.
                    if (old != "(NOT RECORDED)") RemoveError(ref lblSolarHeatingCollectorAngle);
                }
            }
        }

        /// <summary>
        /// Same pattern as Callback_SolarHeatingEvidence1, applied to the orientation button and
        /// its label.
        /// </summary>
        public void Callback_SolarHeatingCollectorOrientation()
        {
            var old = btnSolarHeatingCollectorOrientation.Text;

            SetData();

            if (old != "(NOT RECORDED)") RemoveError(ref lblSolarHeatingCollectorOrientation);
        }

        public void Callback_SolarHeatingShading()
        {
            var old = btnSolarHeatingShading.Text;

            SetData();

            if (old != "(NOT RECORDED)") RemoveError(ref lblSolarHeatingShading);
        }

        public void Callback_SolarHeatingPumpType()
        {
            var old = btnSolarHeatingPumpType.Text;

            SetData();

            if (old != "(NOT RECORDED)") RemoveError(ref lblSolarHeatingPumpType);
        }

        public void Callback_SolarHeatingShowerType()
        {
            var old = btnSolarHeatingShowerType.Text;

            SetData();

            if (old != "(NOT RECORDED)") RemoveError(ref lblSolarHeatingShowerType);
        }

        public void Callback_SolarHeatingEvidence2()
        {
            var old = btnSolarHeatingEvidence2.Text;

            SetData();

            if (old != "(NOT RECORDED)") RemoveError(ref lblSolarHeatingEvidence2);
        }

        public void Callback_SolarHeatingCollectorType()
        {
            var old = btnSolarHeatingCollectorType.Text;
 
            SetData();

            if (old != "(NOT RECORDED)") RemoveError(ref lblSolarHeatingCollectorType);
        }

        /// <summary>
        /// Clamps the aperture area to 0.5–10. For example, "0.2" becomes "0.5", "12" becomes "10"
        /// and "4" is kept. The error mark is cleared after every pass, since the result always
        /// lies in range.
        /// </summary>
        public void Callback_SolarHeatingArea()
        {
            if (swSolarHeatingPresent.IsToggled)
            {
                if (swSolarHeatingKnown.IsToggled)
                {
                    // While the calculator is active, nothing is clamped, saved or cleared; the
                    // value is handled on a later call.
                    if (!UserInterface.EnergyMasterPage.IsCalculatorActive())
                    {
                        double dbl = Convert.ToDouble(entSolarHeatingArea.Text);
                        double dblMin = 0.5;
                        double dblMax = 10;

                        // The clamped value is written back as text with ToString, so a value that
                        // was clamped shows its limit, such as "10".
                        if (dbl < dblMin) entSolarHeatingArea.Text = dblMin.ToString();
                        else if (dbl > dblMax) entSolarHeatingArea.Text = dblMax.ToString();

                        SetData();

                        RemoveError(ref lblSolarHeatingArea);
                    }
                }
            }
        }

        /// <summary>
        /// Zero-loss efficiency is kept within 0.3–0.9. For example, 0.95 becomes 0.9 and 0.2
        /// becomes 0.3, while the not-known default of 0.8 is kept.
        /// </summary>
        public void Callback_SolarHeatingZLCEfficiency()
        {
            if (swSolarHeatingPresent.IsToggled)
            {
                if (swSolarHeatingKnown.IsToggled)
                {
                    if (!UserInterface.EnergyMasterPage.IsCalculatorActive())
                    {
                        double dbl    = Convert.ToDouble(entSolarHeatingZLCEfficiency.Text);
                        double dblMin = 0.3;
                        double dblMax = 0.9;

                        // Only one bound can apply: a value below 0.3 is raised, otherwise a value
                        // above 0.9 is lowered.
                        if (dbl < dblMin) entSolarHeatingZLCEfficiency.Text = dblMin.ToString();
                        else if (dbl > dblMax) entSolarHeatingZLCEfficiency.Text = dblMax.ToString();

                        SetData();

                        RemoveError(ref lblSolarHeatingZLCEfficiency);
                    }
                }
            }
        }

        /// <summary>
        /// The linear heat loss coefficient is kept within 0.5–20. For example, 0.1 becomes 0.5 and
        /// 25 becomes 20, while the not-known default of 4 is in range.
        /// </summary>
        public void Callback_SolarHeatingAreaCollectorHeatLoss()
        {
            if (swSolarHeatingPresent.IsToggled)
            {
                if (swSolarHeatingKnown.IsToggled)
                {
                    if (!UserInterface.EnergyMasterPage.IsCalculatorActive())
                    {
                        double dbl    = Convert.ToDouble(entSolarHeatingAreaCollectorHeatLoss.Text);
                        double dblMin = 0.5;
                        double dblMax = 20;

                        if (dbl < dblMin) entSolarHeatingAreaCollectorHeatLoss.Text = dblMin.ToString();
                        else if (dbl > dblMax) entSolarHeatingAreaCollectorHeatLoss.Text = dblMax.ToString();

                        SetData();

                        RemoveError(ref lblSolarHeatingAreaCollectorHeatLoss);
                    }
                }
            }
        }

        /// <summary>
        /// The second-order coefficient is kept within 0.0–0.1. For example, -0.5 becomes "0" and
        /// 0.3 becomes 0.1, while the not-known default of 0.01 is kept.
        /// </summary>
        public void Callback_SolarHeatingAreaCollectorHeatLoss2()
        {
            if (swSolarHeatingPresent.IsToggled)
            {
                if (swSolarHeatingKnown.IsToggled)
                {
                    if (!UserInterface.EnergyMasterPage.IsCalculatorActive())
                    {
                        double dbl    = Convert.ToDouble(entSolarHeatingAreaCollectorHeatLoss2.Text);
                        double dblMin = 0.0;
                        double dblMax = 0.1;

                        // dblMin.ToString() gives "0" for 0.0, so a negative input is written back
                        // as "0".
                        if (dbl < dblMin) entSolarHeatingAreaCollectorHeatLoss2.Text = dblMin.ToString();
                        else if (dbl > dblMax) entSolarHeatingAreaCollectorHeatLoss2.Text = dblMax.ToString();

                        SetData();

                        RemoveError(ref lblSolarHeatingAreaCollectorHeatLoss2);
                    }
                }
            }
        }

        /// <summary>
        /// The storage volume is gated by three switches: present, known and storage known. Within
        /// that gate it is kept within 0–500, so 600 becomes "500" and -5 becomes "0".
        /// </summary>
        public void Callback_SolarHeatingStorageVolume()
        {
            if (swSolarHeatingPresent.IsToggled)
            {
                if (swSolarHeatingKnown.IsToggled)
                {
                    // When storage is unknown, the storage handler has already set the volume to
                    // "0", so there is nothing to clamp.
                    if (swSolarHeatingStorageKnown.IsToggled)
                    {
                        if (!UserInterface.EnergyMasterPage.IsCalculatorActive())
                        {
                            double dbl    = Convert.ToDouble(entSolarHeatingStorageVolume.Text);
                            double dblMin = 0;
                            double dblMax = 500;

                            if (dbl < dblMin) entSolarHeatingStorageVolume.Text = dblMin.ToString();
                            else if (dbl > dblMax) entSolarHeatingStorageVolume.Text = dblMax.ToString();

                            SetData();

                            RemoveError(ref lblSolarHeatingStorageVolume);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as the solar evidence callbacks: any value other than "(NOT RECORDED)"
        /// clears the PV evidence error mark.
        /// </summary>
        public void Callback_PVEvidence()
        {
            var old = btnPVEvidence.Text;

            SetData();

            if (old != "(NOT RECORDED)") RemoveError(ref lblPVEvidence);
        }

        /// <summary>
        /// Parses the button text as an integer, so it must hold digits. Only a percentage above 0
        /// clears the error mark, so a "0" leaves any existing mark in place.
        /// </summary>
        public void Callback_PVPercentage()
        {
            int old = Convert.ToInt32(btnPVPercentage.Text);

            SetData();

            // For example, after the 75% shortcut writes "75", this clears the mark; the "0"
            // written by the switch handlers does not.
            if (old > 0) RemoveError(ref lblPVPercentage);
        }

        public void Callback_PVPower()
        {
            // Gated on PV present, PV known and a closed calculator, in the same way as the solar
            // range callbacks.
            if (swPVPresent.IsToggled)
            {
                if (swPVKnown.IsToggled)
                {
                    if (!UserInterface.EnergyMasterPage.IsCalculatorActive())
                    {
                        // Array 1 power is kept between 0.2 and 15 kWp once entered while details
                        // are known. For example, 0 becomes 0.2 and 20 becomes 15. A stored value
                        // below the minimum is left as loaded, so an unanswered power stays 0.
                        double dbl    = Convert.ToDouble(entPVPower.Text);
                        double dblMin = 0.2;
                        double dblMax = 15;

                        if (bInitialized && dbl < dblMin) entPVPower.Text = dblMin.ToString();
                        else if (dbl > dblMax) entPVPower.Text = dblMax.ToString();

                        SetData();

                        // RemoveError is reached for any value, including a loaded 0 left
                        // unclamped. During loading, RemoveError itself does nothing.
                        RemoveError(ref lblPVPower);
                    }
                }
            }
        }

        /// <summary>
        /// For array 1, a "Horizontal" angle disables orientation as "Not Applicable", and any
        /// other angle enables it, keeping a real choice.
        /// </summary>
        public void Callback_PVAngle()
        {
            var old = btnPVAngle.Text;

            if (swPVPresent.IsToggled)
            {
                if (swPVKnown.IsToggled)
                {
                    // The comparison is exact and case-sensitive, so only the text "Horizontal"
                    // disables orientation.
                    if (btnPVAngle.Text == "Horizontal")
                    {
                        lblPVOrientation.IsEnabled = false;
                        btnPVOrientation.IsEnabled = false;
                        btnPVOrientation.Text      = "Not Applicable";
                    }
                    else
                    {
                        lblPVOrientation.IsEnabled = true;
                        btnPVOrientation.IsEnabled = true;
                        if (btnPVOrientation.Text == "Not Applicable") btnPVOrientation.Text = "(NOT RECORDED)";
                    }

                    SetData();

                    if (old != "(NOT RECORDED)") RemoveError(ref lblPVAngle);
                }
            }
        }

        public void Callback_PVOrientation()
        {
            var old = btnPVOrientation.Text;

            SetData();

            if (old != "(NOT RECORDED)") RemoveError(ref lblPVOrientation);
        }

        public void Callback_PVShading()
        {
            var old = btnPVShading.Text;

            SetData();

            if (old != "(NOT RECORDED)") RemoveError(ref lblPVShading);
        }

        /// <summary>
        /// Arrays 2 and 3 may be left empty. Zero or negative is written back as "0" and kept,
        /// values between 0 and 0.2 rise to 0.2, and values above 15 drop to 15. For example, -1
        /// gives "0", 0.1 gives "0.2", 18 gives "15" and 3.5 is kept.
        /// </summary>
        public void Callback_PVPower2()
        {
            if (swPVPresent.IsToggled)
            {
                if (swPVKnown.IsToggled)
                {
                    if (!UserInterface.EnergyMasterPage.IsCalculatorActive())
                    {
                        double dbl    = Convert.ToDouble(entPVPower2.Text);
                        double dblMin = 0.2;
                        double dblMax = 15;

                        // Unlike array 1, this rule does not depend on bInitialized, so a loaded
                        // value is clamped in the same way.
                        if (dbl <= 0) entPVPower2.Text = "0";
                        else if (dbl < dblMin) entPVPower2.Text = dblMin.ToString();
                        else if (dbl > dblMax) entPVPower2.Text = dblMax.ToString();

                        SetData();

                        RemoveError(ref lblPVPower2);
                    }
                }
            }
        }

        /// <summary>
        /// Same angle rule for array 2: "Horizontal" disables orientation 2, and any other angle
        /// enables it and swaps "Not Applicable" for "(NOT RECORDED)".
        /// </summary>
        public void Callback_PVAngle2()
        {
            var old = btnPVAngle2.Text;

            if (swPVPresent.IsToggled)
            {
                if (swPVKnown.IsToggled)
                {
                    if (btnPVAngle2.Text == "Horizontal")
                    {
                        lblPVOrientation2.IsEnabled = false;
                        btnPVOrientation2.IsEnabled = false;
                        btnPVOrientation2.Text      = "Not Applicable";
                    }
                    else
                    {
                        lblPVOrientation2.IsEnabled = true;
                        btnPVOrientation2.IsEnabled = true;
                        if (btnPVOrientation2.Text == "Not Applicable") btnPVOrientation2.Text = "(NOT RECORDED)";
                    }

                    SetData();

                    if (old != "(NOT RECORDED)") RemoveError(ref lblPVAngle2);
                }
            }
        }

        /// <summary>
        /// Any value other than "(NOT RECORDED)" clears the error mark for orientation 2.
        /// </summary>
        public void Callback_PVOrientation2()
        {
            var old = btnPVOrientation2.Text;

            SetData();

            if (old != "(NOT RECORDED)") RemoveError(ref lblPVOrientation2);
        }

        public void Callback_PVShading2()
        {
            var old = btnPVShading2.Text;

            SetData();

            if (old != "(NOT RECORDED)") RemoveError(ref lblPVShading2);
        }

        /// <summary>
        /// Same power rule as array 2: 0 or less stays "0", and anything above 0 is kept within
        /// 0.2–15.
        /// </summary>
        public void Callback_PVPower3()
        {
            if (swPVPresent.IsToggled)
            {
                if (swPVKnown.IsToggled)
                {
                    if (!UserInterface.EnergyMasterPage.IsCalculatorActive())
                    {
                        double dbl    = Convert.ToDouble(entPVPower3.Text);
                        double dblMin = 0.2;
                        double dblMax = 15;

                        if (dbl <= 0) entPVPower3.Text = "0";
                        else if (dbl < dblMin) entPVPower3.Text = dblMin.ToString();
                        else if (dbl > dblMax) entPVPower3.Text = dblMax.ToString();

                        SetData();

                        RemoveError(ref lblPVPower3);
                    }
                }
            }
        }

        /// <summary>
        /// Same angle rule for array 3, controlling orientation 3.
        /// </summary>
        public void Callback_PVAngle3()
        {
            var old = btnPVAngle3.Text;

            if (swPVPresent.IsToggled)
            {
                if (swPVKnown.IsToggled)
                {
                    if (btnPVAngle3.Text == "Horizontal")
                    {
                        lblPVOrientation3.IsEnabled = false;
                        btnPVOrientation3.IsEnabled = false;
                        btnPVOrientation3.Text      = "Not Applicable";
                    }
                    else
                    {
                        lblPVOrientation3.IsEnabled = true;
                        btnPVOrientation3.IsEnabled = true;
                        if (btnPVOrientation3.Text == "Not Applicable") btnPVOrientation3.Text = "(NOT RECORDED)";
                    }

                    SetData();

                    if (old != "(NOT RECORDED)") RemoveError(ref lblPVAngle3);
                }
            }
        }

        /// <summary>
        /// Any value other than "(NOT RECORDED)" clears the error mark for orientation 3.
        /// </summary>
        public void Callback_PVOrientation3()
        {
            var old = btnPVOrientation3.Text;

            SetData();

            if (old != "(NOT RECORDED)") RemoveError(ref lblPVOrientation3);
        }

        public void Callback_PVShading3()
        {
            var old = btnPVShading3.Text;

            SetData();

            if (old != "(NOT RECORDED)") RemoveError(ref lblPVShading3);
        }

        /// <summary>
        /// Any value other than "(NOT RECORDED)", including "Not Applicable", clears the wind
        /// evidence error mark.
        /// </summary>
        public void Callback_WTEvidence()
        {
            var old = btnWTEvidence.Text;

            SetData();

            if (old != "(NOT RECORDED)") RemoveError(ref lblWTEvidence);
        }

        /// <summary>
        /// Parsed as an integer. Values above 0 clear the error mark, so the "0" written when no
        /// turbine is present leaves the mark, while the not-known default "1" clears it.
        /// </summary>
        public void Callback_WTNoOfTurbines()
        {
            int old = Convert.ToInt32(btnWTNoOfTurbines.Text);

            SetData();

            if (old > 0) RemoveError(ref lblWTNoOfTurbines);
        }

        /// <summary>
        /// Rotor diameter is kept within 1–5 while wind is present and known and the calculator is
        /// closed. For example, 0.5 becomes 1 and 7 becomes 5, while the default of 2 is unchanged.
        /// </summary>
        public void Callback_WTRotorDiameter()
        {
            if (swWTPresent.IsToggled)
            {
                if (swWTKnown.IsToggled)
                {
                    if (!UserInterface.EnergyMasterPage.IsCalculatorActive())
                    {
                        double dbl    = Convert.ToDouble(entWTRotorDiameter.Text);
                        double dblMin = 1;
                        double dblMax = 5;

                        if (dbl < dblMin) entWTRotorDiameter.Text = dblMin.ToString();
                        else if (dbl > dblMax) entWTRotorDiameter.Text = dblMax.ToString();

                        SetData();

                        RemoveError(ref lblWTRotorDiameter);
                    }
                }
            }
        }

        /// <summary>
        /// Hub height above the ridge is kept within 1–12 under the same gate. For example, 0
        /// becomes 1 and 15 becomes 12, while the default of 2 is unchanged.
        /// </summary>
        public void Callback_WTTurbineHeight()
        {
            if (swWTPresent.IsToggled)
            {
                if (swWTKnown.IsToggled)
                {
                    if (!UserInterface.EnergyMasterPage.IsCalculatorActive())
                    {
                        double dbl    = Convert.ToDouble(entWTTurbineHeight.Text);
                        double dblMin = 1;
                        double dblMax = 12;

                        if (dbl < dblMin) entWTTurbineHeight.Text = dblMin.ToString();
                        else if (dbl > dblMax) entWTTurbineHeight.Text = dblMax.ToString();

                        SetData();

                        RemoveError(ref lblWTTurbineHeight);
                    }
                }
            }
        }

        //--------------------------------------------------------------------------------------------------------------

        #endregion
    }
}
