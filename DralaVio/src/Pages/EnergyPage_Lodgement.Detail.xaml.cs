/*
 * Runs the EPC lodgement step of the energy workflow. It builds three stacked sections in code: a
 * send button, an embedded web view, and a retrieve button with read-only result fields. It then
 * takes the user through sending the assessment data, logging into the online lodgement software,
 * and pulling the calculated results back. Sending sets bDataSent; GetData opens the web view only
 * while that flag is true and stores what the open step returned in bEPCLodged; retrieving runs
 * only when both flags are true. Retrieved figures are shown on screen, saved on
 * UserInterface.SelectedAddress, copied into the RdSAP module's result entities, and written into
 * its improvement entities with every per-measure field reset. The status label, the sub-part
 * index and the page frame all come from UserInterface's master page, which this page reads and
 * writes directly.
 */
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Core.Sync;
using Address = DralaVio.Core.Address;
using Microsoft.AppCenter;
using Rg.Plugins.Popup.Services;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_Lodgement : ContentPage
    {
        /// <summary>
        /// Holds the file name as a string constant; the shown methods never read it.
        /// </summary>
        private const string strClassName = "EnergyPage_Lodgement.Detail.xaml.cs";

        /// <summary>
        /// Set to true in the constructor just before InitData runs.
        /// </summary>
        private bool bInitialized;

        /// <summary>
        /// Row cursor shared by the three grid-building passes in the constructor. It is reset to 0
        /// before each grid. It moves by 2 to step over a fixed-height spacer row and by 1 between
        /// two adjacent auto-height rows, so the rows it lands on depend on the RowDefinitions
        /// order of that grid.
        /// </summary>
        private int intRow;

        /// <summary>
        /// Each wraps exactly one content grid and is passed by reference to the master page's
        /// CreateDetailPage3, which assembles the three sections into the page Content.
        /// </summary>
        private StackLayout objStackLayoutContent1;
        private StackLayout objStackLayoutContent2;
        private StackLayout objStackLayoutContent3;

        /// <summary>
        /// Created hidden before InitializeComponent and passed by reference to CreateDetailPage3
        /// with the three content sections; the shown code adds no children to it.
        /// </summary>
        private Grid objGridSubHeader;

        /// <summary>
        /// Grid 1 holds the send section, grid 2 holds only the lodgement web view, and grid 3
        /// holds the retrieve button and all result fields.
        /// </summary>
        private Grid objGridContent1;
        private Grid objGridContent2;
        private Grid objGridContent3;

        private Label lblSubTitle1;

        /// <summary>
        /// Its Clicked event runs btnSendData_OnButtonClicked, which resets the lodged and
        /// retrieved flags before sending.
        /// </summary>
        private ButtonEx btnSendData;
        private BoxView objSeparator1;

        /// <summary>
        /// Starts hidden with an empty source. GetData shows it for sub-part 2 once data has been
        /// sent, and OpenOnlineSoftware loads the auto-login form into it. Its Navigating and
        /// Navigated events copy each URL into the master page's lblPageStatus.
        /// </summary>
        private WebView wvLodgement;

        private Label lblSubTitle3a;
        private ButtonEx btnRetrieveData;
        private Label lblSubTitle3b;
        /// <summary>
        /// Every result entry on this page is created disabled, so these fields only display values
        /// that InitData or the retrieve handler writes.
        /// </summary>
        private LabelEx lblRRN;
        private EntryEx entRRN;
        private LabelEx lblCertificateDate;
        private EntryEx entCertificateDate;
        private Label lblSubTitle3c;
        private Label lblSubTitle3Current;
        private Label lblSubTitle3Potential;
        /// <summary>
        /// Each rating row puts a label in column 0 and two entries in column 1: the current value,
        /// and the potential value shifted right with TranslationX so both fit in one cell.
        /// </summary>
        private LabelEx lblSAPRating;
        private EntryEx entSAPRatingCurrent;
        private EntryEx entSAPRatingPotential;
        private LabelEx lblEIRating;
        private EntryEx entEIRatingCurrent;
        private EntryEx entEIRatingPotential;
        private LabelEx lblCO2Emissions;
        private EntryEx entCO2EmissionsCurrent;
        private EntryEx entCO2EmissionsPotential;
        private LabelEx lblEnergyCost;
        private EntryEx entEnergyCostCurrent;
        private EntryEx entEnergyCostPotential;
        private LabelEx lblPrimaryEnergy;
        private EntryEx entPrimaryEnergyCurrent;
        private EntryEx entPrimaryEnergyPotential;
        /// <summary>
        /// Horizontal rules that split grid 3 into the retrieve button, the certificate details and
        /// the energy results.
        /// </summary>
        private BoxView objSeparator4a;
        private BoxView objSeparator4b;
        private BoxView objSeparator4c;

        /// <summary>
        /// Filled by reference from Module_RdSAP_994.GetData and GetDataImprovements inside the
        /// retrieve handler, edited there, and returned by reference through SetData and
        /// SetDataImprovements. They hold no meaningful value before the first successful retrieve.
        /// </summary>
        private EntityRdSAPData_994_1 objEntity1;
        private EntityRdSAPData_994_2 objEntity2;
        private EntityRdSAPData_994_3 objEntity3;
        private EntityRdSAPImprovements_994_1 objEntityImprovements1;
        private EntityRdSAPImprovements_994_2 objEntityImprovements2;

        /// <summary>
        /// Created in the constructor. It records the send, open-page and download actions, and the
        /// send error.
        /// </summary>
        public IAppAudit AppAudit { get; set; }

        /// <summary>
        /// Result of the last FetchCalculatedAssessment made by RetrieveData, read by the retrieve
        /// handler right after RetrieveData reports success. A null result sets it to null. A call
        /// that throws SyncException leaves the previous record in place.
        /// </summary>
        private LodgementRecords objLodgementRecord;

        /// <summary>
        /// Workflow flags for this page instance, all false on a new page. bDataSent holds the
        /// result of the last SendData. bEPCLodged holds what OpenOnlineSoftware returned, which is
        /// true whenever a positive project ID was found and the login form was loaded.
        /// bDataRetrieved holds the result of the last RetrieveData. Each press of Send clears
        /// bEPCLodged and bDataRetrieved, so after a resend the web view step must run again before
        /// retrieving is allowed.
        /// </summary>
        private bool bDataSent;
        private bool bEPCLodged;
        private bool bDataRetrieved;

        /// <summary>
        /// Public entry point that runs only the base ContentPage.OnAppearing. It skips the
        /// override below, so it does not register this page in
        /// UserInterface.EnergyDetailPage_Lodgement.
        /// </summary>
        public void OnAppearing_Execute()
        {
            base.OnAppearing();
        }
        /// <summary>
        /// Called by the framework each time the page is shown.
        /// </summary>
        protected override void OnAppearing()
        {
            // Runs the base handler first, then publishes this instance as
            // UserInterface.EnergyDetailPage_Lodgement so other code can reach the page while it
            // is on screen. OnDisappearing clears that reference.
            base.OnAppearing();

            UserInterface.EnergyDetailPage_Lodgement = this;
        }
        /// <summary>
        /// Called by the framework when the page leaves the screen.
        /// </summary>
        protected override void OnDisappearing()
        {
            // After the base handler this method clears the master status label, calls SetData,
            // drops the UserInterface reference that OnAppearing set, and forces a full garbage
            // collection. Until the page appears again, code that looks it up through
            // UserInterface gets null.
            base.OnDisappearing();

            // Remove any error messages
            Label lblStatus = UserInterface.EnergyMasterPage.lblStatus;
            // Uses the master page's lblStatus, not the lblPageStatus that the web view handlers
            // write. The text is blanked, the colour reset to the question colour and the label
            // hidden, so the next page does not inherit an error message.
            lblStatus.Text = "";
            lblStatus.TextColor = UserInterface.objColorQuestionPrimary;
            lblStatus.IsVisible = false;

            // Save any info
            SetData();

            // Release memory
            UserInterface.EnergyDetailPage_Lodgement = null;

            // Perform a full Garbage Collection
            GC.Collect();
        }
        /// <summary>
        /// Attached to SizeChanged at the end of the constructor. Every resize calls
        /// UserInterface.IsOrientationLandscape; this handler does nothing else.
        /// </summary>
        private void Page_SizeChanged(object sender, EventArgs e)
        {
            UserInterface.IsOrientationLandscape();
        }

        /// <summary>
        /// Builds the whole layout in code. Each section grid is filled, wrapped in a StackLayout,
        /// and handed to the master page's CreateDetailPage3 to become Content. Only then do
        /// InitData and GetData run, because both write to entries and to the web view created
        /// here. IsBusy stays true for the whole build.
        /// </summary>
        public Energy_Detail_Lodgement()
        {
            // Created before InitializeComponent and kept hidden. Its only use on this page is the
            // by-reference argument to CreateDetailPage3.
            objGridSubHeader = new Grid
            {
                IsVisible = false
            };

            // Loads the XAML half of the partial class. Every control this class uses is created
            // after this call, in code.
            InitializeComponent();

            // The audit helper must exist before any button can be pressed, since both click paths
            // and the helper methods call it.
            AppAudit = new AppAudit();

            // Marks the page busy during the build; the flag is cleared as the last step of the
            // constructor.
            IsBusy = true;
            // Zero page padding leaves spacing to the margins of the section grids.
            Padding = new Thickness(0, 0, 0, 0);

            // Build objGridContent1
            objGridContent1 = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Fill,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };
            // Grid 1 has six rows in this order: subtitle, 5-unit spacer, button, 5-unit spacer,
            // 3-unit separator row, 5-unit spacer. RowSpacing 5 adds a further gap between every
            // pair of rows.
            objGridContent1.BackgroundColor = UserInterface.objColorGrid;
            objGridContent1.RowSpacing = 5;
            objGridContent1.ColumnSpacing = 5;
            objGridContent1.Padding = new Thickness(0, 0, 0, 0);
            // A 10-unit margin on every side insets the send section; grid 2 below uses no margin,
            // so the web view starts at the section edge.
            objGridContent1.Margin = new Thickness(10, 10, 10, 10);

            // Row trace for grid 1: the subtitle goes to row 0, +2 skips the spacer to put the
            // button in row 2, and a further +2 puts the separator in row 4.
            intRow = 0;
            // Subtitle 1
            lblSubTitle1 = UserInterface.CreateLabelSubHeader("Send the Energy Assessment Data to the Online Lifespan RdSAP 2012 (9.94) Energy Calculation and EPC Lodgement Software", true);
            // Add(view, column, row) places the subtitle in the only column, row 0.
            objGridContent1.Children.Add(lblSubTitle1, 0, intRow);
            // Steps over the 5-unit spacer row to the auto-height button row.
            intRow += 2;
            // Send Data Button
            btnSendData = UserInterface.CreateButtonInline("Send Data Now", true, 210);
            // ButtonEx takes Capitals as a string; the retrieve button is given the same value.
            btnSendData.Capitals = "false";
            // Start alignment keeps the button at its requested size on the left instead of
            // stretching it across the star column.
            btnSendData.HorizontalOptions = LayoutOptions.Start;
            // Wires the send workflow; see btnSendData_OnButtonClicked for the flag resets it
            // performs.
            btnSendData.Clicked += new EventHandler(btnSendData_OnButtonClicked);
            objGridContent1.Children.Add(btnSendData, 0, intRow);
            // Steps over the second spacer to the 3-unit separator row.
            intRow += 2;
            // Separator 1
            objSeparator1 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            // Add(view, left, right, top, bottom) takes exclusive right and bottom indices, so
            // column 0 to 1 and row intRow to intRow+1 cover exactly one cell, the separator row.
            objGridContent1.Children.Add(objSeparator1, 0, 1, intRow, (intRow + 1));

            // Build objGridContent2
            objGridContent2 = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Fill,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };
            // Grid 2 has one star row and one star column holding only the web view; margin and
            // padding are zero.
            objGridContent2.BackgroundColor = UserInterface.objColorGrid;
            objGridContent2.RowSpacing = 5;
            objGridContent2.ColumnSpacing = 5;
            objGridContent2.Padding = new Thickness(0, 0, 0, 0);
            objGridContent2.Margin = new Thickness(0, 0, 0, 0);

            intRow = 0;
            // Created with an empty URL and hidden. Content is loaded only later, by
            // OpenOnlineSoftware.
            wvLodgement = UserInterface.CreateWebView_URL("");
            wvLodgement.IsVisible = false;
            // Start alignment on both axes with a fixed 775 by 1200 size request pins the web view
            // to the top-left of its cell instead of letting it fill the section.
            wvLodgement.HorizontalOptions = LayoutOptions.Start;
            wvLodgement.VerticalOptions = LayoutOptions.Start;
            wvLodgement.HeightRequest = 1200;
            wvLodgement.WidthRequest = 775;
            // Both navigation events copy the target URL into the master page's lblPageStatus
            // while the view is visible; see the two handlers below.
            wvLodgement.Navigating += wvLodgement_Navigating;
            wvLodgement.Navigated += wvLodgement_Navigated;
            // Grid 2 has a single cell, so row 0 is the only valid row.
            objGridContent2.Children.Add(wvLodgement, 0, intRow);

            // Build objGridContent3
            objGridContent3 = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Fill,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto }, // Subtitle 3a: Retrieve Data From RdSAP 2012 (9.94) Energy Calculation and EPC Lodgement Software
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto }, // Retrieve Results Now Button
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) }, // Separator 4a
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto }, // Subtitle 3b: Retrieved EPC Details
                    new RowDefinition { Height = GridLength.Auto }, // RRN And Certificate Date
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) }, // Separator 4b
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto }, // Subtitle 3c: Retrieves Energy Ratings
                    new RowDefinition { Height = GridLength.Auto }, // Current and Potential Sub Titles
                    new RowDefinition { Height = GridLength.Auto }, // SAP Ratings
                    new RowDefinition { Height = GridLength.Auto }, // EI Ratings
                    new RowDefinition { Height = GridLength.Auto }, // C02 Emissions
                    new RowDefinition { Height = GridLength.Auto }, // Energy Cost
                    new RowDefinition { Height = GridLength.Auto }, // Primary Energy
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) }, // Separator 4c
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };
            // Grid 3 has two columns: a fixed 210-unit label column and a star column that holds
            // both the current and potential entries of each result row.
            objGridContent3.BackgroundColor = UserInterface.objColorGrid;
            objGridContent3.RowSpacing = 5;
            objGridContent3.ColumnSpacing = 5;
            objGridContent3.Padding = new Thickness(0, 0, 0, 0);
            // Same 10-unit margin as the send section, so both text sections line up around the
            // web view between them.
            objGridContent3.Margin = new Thickness(10, 10, 10, 10);

            // Restarts the row cursor for grid 3. The subtitle goes to row 0, the button to row 2
            // and the first separator to row 4, each +2 stepping over a spacer row.
            intRow = 0;
            // Subtitle 3a
            lblSubTitle3a = UserInterface.CreateLabelSubHeader("Retrieve EPC Details, Energy Calculation Results and Improvement Measures from the Online Lifespan RdSAP 2012 (9.94) Energy Calculation and EPC Lodgement Software", true);
            // Spans columns 0 and 1 so the long subtitle can wrap across the full width instead of
            // being squeezed into the 210-unit label column.
            objGridContent3.Children.Add(lblSubTitle3a, 0, 2, intRow, (intRow + 1));
            intRow += 2;
            // Retrieve Results Now Button
            btnRetrieveData = UserInterface.CreateButtonInline("Retrieve Results Now", true, 210);
            btnRetrieveData.Capitals = "false";
            btnRetrieveData.HorizontalOptions = LayoutOptions.Start;
            // Wires the retrieve workflow. Its handler checks bDataSent and bEPCLodged before any
            // network call.
            btnRetrieveData.Clicked += new EventHandler(btnRetrieveData_OnButtonClicked);
            objGridContent3.Children.Add(btnRetrieveData, 0, intRow);
            intRow += 2;
            // Separator 4a
            objSeparator4a = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            // Spans both columns so the rule runs the full width of the section.
            objGridContent3.Children.Add(objSeparator4a, 0, 2, intRow, (intRow + 1));
            intRow += 2;
            // Subtitle 3b
            lblSubTitle3b = UserInterface.CreateLabelSubHeader("Energy Performance Certificate Details", true);
            // Subtitle for the certificate block. It is followed by +1 because the RRN row is an
            // auto-height row directly after it.
            objGridContent3.Children.Add(lblSubTitle3b, 0, 2, intRow, (intRow + 1));
            intRow++;
            // RRN Label
            lblRRN = UserInterface.CreateLabelEx("Report Reference Number (RRN) :", true);
            // FillAndExpand lets the label use the whole fixed 210-unit column.
            lblRRN.HorizontalOptions = LayoutOptions.FillAndExpand;
            // Disabled like every label and entry in this section; the fields are display-only and
            // are filled by code.
            lblRRN.IsEnabled = false;
            objGridContent3.Children.Add(lblRRN, 0, intRow);
            // RRN Entry Text
            entRRN = UserInterface.CreateEntryText(470, false);
            // Disabled, so the RRN shown can only come from InitData or from a retrieved lodgement
            // record.
            entRRN.IsEnabled = false;
            objGridContent3.Children.Add(entRRN, 1, intRow);
            intRow++;
            // Shading
            BoxView objBoxView = UserInterface.CreateShading();
            // Spans both columns so the shading covers the label and the value.
            objGridContent3.Children.Add(objBoxView, 0, 2, intRow, (intRow + 1));
            // Certificate Date Label
            lblCertificateDate = UserInterface.CreateLabelEx("Certificate Date :", true);
            lblCertificateDate.IsEnabled = false;
            objGridContent3.Children.Add(lblCertificateDate, 0, intRow);
            // Certificate Date Entry Text
            entCertificateDate = UserInterface.CreateEntryText(200, false);
            // Read-only like the RRN; filled as day/month/four-digit year by InitData or the
            // retrieve handler.
            entCertificateDate.IsEnabled = false;
            objGridContent3.Children.Add(entCertificateDate, 1, intRow);
            // Steps over a spacer row before the next separator.
            intRow += 2;
            // Separator4b
            objSeparator4b = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent3.Children.Add(objSeparator4b, 0, 2, intRow, (intRow + 1));
            intRow += 2;
            // Subtitle 3c
            lblSubTitle3c = UserInterface.CreateLabelSubHeader("Energy Calculation Results", true);
            // Full-width subtitle for the energy results block.
            objGridContent3.Children.Add(lblSubTitle3c, 0, 2, intRow, (intRow + 1));
            intRow++;
            // Current Sub Title
            lblSubTitle3Current = UserInterface.CreateLabelExSubHeader2("Current Ratings", true);
            objGridContent3.Children.Add(lblSubTitle3Current, 1, intRow);
            // Potential Sub Title
            lblSubTitle3Potential = UserInterface.CreateLabelExSubHeader2("Potential Ratings", true);
            // Shifted 202 units right, the same TranslationX given to every potential entry, so
            // this header stays above the potential column inside the shared cell.
            lblSubTitle3Potential.TranslationX = 202;
            objGridContent3.Children.Add(lblSubTitle3Potential, 1, intRow);
            intRow++;
            // SAP Rating Label
            lblSAPRating = UserInterface.CreateLabelEx("SAP Rating :", true);
            lblSAPRating.HorizontalOptions = LayoutOptions.FillAndExpand;
            lblSAPRating.IsEnabled = false;
            objGridContent3.Children.Add(lblSAPRating, 0, intRow);
            // SAP Rating Entry Text
            entSAPRatingCurrent = UserInterface.CreateEntryText(200, false);
            entSAPRatingCurrent.IsEnabled = false;
            objGridContent3.Children.Add(entSAPRatingCurrent, 1, intRow);
            entSAPRatingPotential = UserInterface.CreateEntryText(200, false);
            entSAPRatingPotential.IsEnabled = false;
            // The 202-unit shift places the potential value beside the current value in the same
            // cell; TranslationX moves only the drawing, not the layout slot.
            entSAPRatingPotential.TranslationX = 202;
            objGridContent3.Children.Add(entSAPRatingPotential, 1, intRow);
            intRow++;
            // Shading
            objBoxView = UserInterface.CreateShading();
            objGridContent3.Children.Add(objBoxView, 0, 2, intRow, (intRow + 1));
            // EI Rating Label
            lblEIRating = UserInterface.CreateLabelEx("EI Rating :", true);
            lblEIRating.HorizontalOptions = LayoutOptions.FillAndExpand;
            lblEIRating.IsEnabled = false;
            objGridContent3.Children.Add(lblEIRating, 0, intRow);
            // EI Rating Entry Text
            entEIRatingCurrent = UserInterface.CreateEntryText(200, false);
            entEIRatingCurrent.IsEnabled = false;
            objGridContent3.Children.Add(entEIRatingCurrent, 1, intRow);
            entEIRatingPotential = UserInterface.CreateEntryText(200, false);
            entEIRatingPotential.IsEnabled = false;
            entEIRatingPotential.TranslationX = 202;
            objGridContent3.Children.Add(entEIRatingPotential, 1, intRow);
            intRow++;
            // CO2 Emissions Label
            lblCO2Emissions = UserInterface.CreateLabelEx("CO₂ Emissions (tonnes/year) :", true);
            lblCO2Emissions.HorizontalOptions = LayoutOptions.FillAndExpand;
            lblCO2Emissions.IsEnabled = false;
            objGridContent3.Children.Add(lblCO2Emissions, 0, intRow);
            // CO2 Emissions Entry Text
            entCO2EmissionsCurrent = UserInterface.CreateEntryText(200, false);
            entCO2EmissionsCurrent.IsEnabled = false;
            objGridContent3.Children.Add(entCO2EmissionsCurrent, 1, intRow);
            entCO2EmissionsPotential = UserInterface.CreateEntryText(200, false);
            entCO2EmissionsPotential.IsEnabled = false;
            entCO2EmissionsPotential.TranslationX = 202;
            objGridContent3.Children.Add(entCO2EmissionsPotential, 1, intRow);
            intRow++;
            // Shading
            objBoxView = UserInterface.CreateShading();
            objGridContent3.Children.Add(objBoxView, 0, 2, intRow, (intRow + 1));
            // Energy Cost Label
            lblEnergyCost = UserInterface.CreateLabelEx("Energy Cost (£/year) :", true);
            lblEnergyCost.HorizontalOptions = LayoutOptions.FillAndExpand;
            lblEnergyCost.IsEnabled = false;
            objGridContent3.Children.Add(lblEnergyCost, 0, intRow);
            // Energy Cost Entry Text
            entEnergyCostCurrent = UserInterface.CreateEntryText(200, false);
            entEnergyCostCurrent.IsEnabled = false;
            objGridContent3.Children.Add(entEnergyCostCurrent, 1, intRow);
            entEnergyCostPotential = UserInterface.CreateEntryText(200, false);
            entEnergyCostPotential.IsEnabled = false;
            entEnergyCostPotential.TranslationX = 202;
            objGridContent3.Children.Add(entEnergyCostPotential, 1, intRow);
            intRow++;
            // Energy Use Label
            lblPrimaryEnergy = UserInterface.CreateLabelEx("Energy Use (kWh/year) :", true);
            lblPrimaryEnergy.HorizontalOptions = LayoutOptions.FillAndExpand;
            lblPrimaryEnergy.IsEnabled = false;
            objGridContent3.Children.Add(lblPrimaryEnergy, 0, intRow);
            // Energy Use Entry Text
            entPrimaryEnergyCurrent = UserInterface.CreateEntryText(200, false);
            entPrimaryEnergyCurrent.IsEnabled = false;
            objGridContent3.Children.Add(entPrimaryEnergyCurrent, 1, intRow);
            entPrimaryEnergyPotential = UserInterface.CreateEntryText(200, false);
            entPrimaryEnergyPotential.IsEnabled = false;
            entPrimaryEnergyPotential.TranslationX = 202;
            objGridContent3.Children.Add(entPrimaryEnergyPotential, 1, intRow);
            // Steps over the spacer that follows the last result row, to reach the closing
            // separator.
            intRow += 2;
            // Separator 4c
            objSeparator4c = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            // Closing full-width rule under the results block.
            objGridContent3.Children.Add(objSeparator4c, 0, 2, intRow, (intRow + 1));

            //  x ==========================================================================================
            // Build objStackLayout(ContentMaster)
            objStackLayoutContent1 = new StackLayout
            {
                Children =
                {
                    objGridContent1
                },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid
            };
            // Build objStackLayout(ContentDetail2)
            objStackLayoutContent2 = new StackLayout
            {
                Children =
                {
                    objGridContent2
                },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid
            };
            // Build objStackLayout(ContentDetail1)
            objStackLayoutContent3 = new StackLayout
            {
                Children =
                {
                    objGridContent3
                },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid
            };

            //  x    ========================================================================================
            // Create Page
            Content = UserInterface.EnergyMasterPage.CreateDetailPage3(ref objGridSubHeader, ref objStackLayoutContent1, ref objStackLayoutContent2, ref objStackLayoutContent3);

            // Set publish flag
            bInitialized = false;

            // Get data from stored variables
            bInitialized = true;
            // InitData needs the entries built above and reads UserInterface.SelectedAddress
            // without a null check, so an address must be selected before this page is
            // constructed.
            InitData();

            // Layout Page
            UserInterface.EnergyMasterPage.lblPageStatus.Text = "";
            // GetData is async void, so the constructor does not wait for it. On a new instance
            // bDataSent is false, so if the master page's sub-part index is 2 at this point, the
            // web view stays hidden and the "send first" notice is shown.
            GetData();

            // x  ========================================================================================
            SizeChanged += Page_SizeChanged;

            // Construction is complete; clears the busy flag set at the start.
            IsBusy = false;
        }

        /// <summary>
        /// Handles the start of each web view navigation.
        /// </summary>
        protected void wvLodgement_Navigating(object sender, WebNavigatingEventArgs e)
        {
            // The page-level status label on the master page, which is different from the
            // lblStatus cleared in OnDisappearing.
            Label lblStatus = UserInterface.EnergyMasterPage.lblPageStatus;
            string strURL = e.Url;

            // Does nothing if the master page has no status label.
            if (lblStatus != null)
            {
                // Shows the URL only while the web view is visible. Otherwise the label is hidden,
                // so loads in a hidden view leave no text on screen.
                if (wvLodgement != null && wvLodgement.IsVisible)
                {
                    // Shows the URL being loaded in the fail colour without bold. The Navigated
                    // handler repaints the same text in the pass colour when its event arrives.
                    lblStatus.Text = strURL;
                    lblStatus.FontAttributes = FontAttributes.None;
                    lblStatus.TextColor = UserInterface.objColorFail;
                    lblStatus.IsVisible = true;
                }
                else
                {
                    // Hidden rather than cleared, so the previous text stays in the label.
                    lblStatus.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Handles the end of each web view navigation.
        /// </summary>
        protected void wvLodgement_Navigated(object sender, WebNavigatedEventArgs e)
        {
            Label lblStatus = UserInterface.EnergyMasterPage.lblPageStatus;
            string strURL = e.Url;

            if (lblStatus != null)
            {
                // Uses the same visibility rule as the Navigating handler, so the two always agree
                // on whether the label shows.
                if (wvLodgement != null && wvLodgement.IsVisible)
                {
                    lblStatus.Text = strURL;
                    lblStatus.FontAttributes = FontAttributes.None;
                    // Only the colour differs from the Navigating handler: pass here, fail there.
                    lblStatus.TextColor = UserInterface.objColorPass;
                    lblStatus.IsVisible = true;
                }
                else
                {
                    lblStatus.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Forwards to UserInterface.MasterPage rather than EnergyMasterPage, the master page the
        /// rest of this class uses.
        /// </summary>
        protected void EnableControls(bool bEnabled)
        {
            UserInterface.MasterPage.EnableControls(bEnabled);
        }

        /// <summary>
        /// Fills the read-only result fields from UserInterface.SelectedAddress. It shows
        /// placeholders when the address has no usable RRN, and otherwise the values the retrieve
        /// handler saved on that address.
        /// </summary>
        public void InitData()
        {
            // The same object the retrieve handler updates and saves, so values retrieved earlier
            // reappear here when the page is rebuilt.
            Address objAddress = UserInterface.SelectedAddress;

            // An empty RRN and the all-zero RRN pattern both select the placeholder branch. The
            // placeholder writes that same pattern back into the RRN field.
            if (string.IsNullOrEmpty(objAddress.RRN) || objAddress.RRN == "0000-0000-0000-0000-0000")
            {
                // Placeholder values for an address without a certificate: zeros for the ratings,
                // a blank date, and a literal "£0" for cost.
                entRRN.Text = "0000-0000-0000-0000-0000";
                entCertificateDate.Text = "";
                entSAPRatingCurrent.Text = "0";
                entEIRatingCurrent.Text = "0";
                entCO2EmissionsCurrent.Text = "0";
                // A fixed "£0" literal, unlike the data branch, where C0 takes the currency symbol
                // from the current culture.
                entEnergyCostCurrent.Text = "£0";
                entPrimaryEnergyCurrent.Text = "0";
                entSAPRatingPotential.Text = "0";
                entEIRatingPotential.Text = "0";
                entCO2EmissionsPotential.Text = "0";
                entEnergyCostPotential.Text = "£0";
                entPrimaryEnergyPotential.Text = "0";
            }
            else
            {
                // The RRN is shown exactly as stored on the address.
                entRRN.Text = objAddress.RRN;
                // Only the date part is formatted, as two-digit day, two-digit month and
                // four-digit year separated by slashes. A certificate date left at
                // DateTime.MinValue shows as "01/01/0001".
                entCertificateDate.Text = objAddress.CertificateDate.Date.ToString("dd/MM/yyyy");
                // The SAP and EI ratings are strings on the address and are shown as stored, with
                // no number formatting.
                entSAPRatingCurrent.Text = objAddress.SAPRatingCurrent;
                entEIRatingCurrent.Text = objAddress.EIRatingCurrent;
                // N1 gives one decimal with group separators: 3.46 becomes "3.5", and 1234.56
                // becomes "1,234.6" under an English culture.
                entCO2EmissionsCurrent.Text = objAddress.CO2EmissionsCurrent.ToString("N1");
                // C0 rounds to whole currency units using the current culture: 987.6 becomes
                // "£988" under a UK English culture.
                entEnergyCostCurrent.Text = objAddress.EnergyCostCurrent.ToString("C0");
                // N0 drops the decimals and groups thousands: 15234.4 becomes "15,234".
                entPrimaryEnergyCurrent.Text = objAddress.PrimaryEnergyCurrent.ToString("N0");
                entSAPRatingPotential.Text = objAddress.SAPRatingPotential;
                entEIRatingPotential.Text = objAddress.EIRatingPotential;
                entCO2EmissionsPotential.Text = objAddress.CO2EmissionsPotential.ToString("N1");
                entEnergyCostPotential.Text = objAddress.EnergyCostPotential.ToString("C0");
                entPrimaryEnergyPotential.Text = objAddress.PrimaryEnergyPotential.ToString("N0");
            }
        }

        /// <summary>
        /// Sets the web view and status label visibility for the lodgement sub-part selected on the
        /// master page (intPartIndex_EPCLodgement). Any index other than 1, 2 or 3 changes nothing.
        /// </summary>
        public async void GetData()
        {
            // Sub-part index read from the master page at call time.
            int intPart = UserInterface.EnergyMasterPage.intPartIndex_EPCLodgement;
            // The page-level status label; its visibility follows the web view in every branch
            // below.
            Label lblStatus = UserInterface.EnergyMasterPage.lblPageStatus;

            // 1.  Enter RdSAP Data
            if (intPart == 1)
            {
                // Sub-part 1 is data entry, so the web view and its URL label are hidden.
                wvLodgement.IsVisible = false;
                lblStatus.IsVisible = false;
            }

            // 2.  Send EPC Data For Lodgement
            else if (intPart == 2)
            {
                // The web view may open only after a successful SendData on this page instance.
                if (bDataSent)
                {
                    // If data not lodged, open lodgement page
                    if (!bEPCLodged)
                    {
                        // OpenOnlineSoftware returns true whenever a positive project ID exists,
                        // so after the first successful open this branch is skipped. The web view
                        // then keeps whatever it was showing instead of loading the login form
                        // again.
                        bEPCLodged = await OpenOnlineSoftware();
                    }

                    // Shown even when the open step returned false, in which case no source has
                    // been loaded into the view.
                    wvLodgement.IsVisible = true;
                    lblStatus.IsVisible = true;
                }
                else
                {
                    // Without sent data the web view stays hidden and the user is told that
                    // sending comes first.
                    wvLodgement.IsVisible = false;
                    lblStatus.IsVisible = false;
                    // Same wording and arguments as the failure notice in the retrieve handler
                    // when nothing has been sent.
                    UserInterface.NotifyLongXS("Firstly, You MUST Send the Energy Assessment Data", "#9F000F", "#FFFFFF", true, true);
                }
            }

            // 3.  Retrieve EPC Data from RdSAP 2012 (9.94) Energy Calculation and EPC Lodgement Software
            else if (intPart == 3)
            {
                // Sub-part 3 is the retrieve section, which needs no web view, so it and its label
                // are hidden.
                wvLodgement.IsVisible = false;
                lblStatus.IsVisible = false;
            }
        }

        /// <summary>
        /// Called from OnDisappearing each time the page leaves the screen.
        /// </summary>
        public void SetData()
        {

        }

        /// <summary>
        /// Switches every text control and the heights of every button and entry between a normal
        /// and a large size: fonts 14 to 18, heights 38 to 46.
        /// </summary>
        public void LargeText_Clicked(bool bLargeText)
        {
            // The three font sizes always hold equal values, in both modes.
            double dFontSize1 = 14;
            double dFontSize2 = 14;
            double dFontSize4 = 14;
            int intHeight = 38;

            // Large mode raises every font from 14 to 18 and every control height from 38 to 46.
            if (bLargeText)
            {
                dFontSize1 = 18;
                dFontSize2 = 18;
                dFontSize4 = 18;
                intHeight = 46;
            }

            // Set the Font sizes
            lblSubTitle1.FontSize = dFontSize1;
            // Buttons take the same size as the labels.
            btnSendData.FontSize = dFontSize2;
            lblSubTitle3a.FontSize = dFontSize1;
            btnRetrieveData.FontSize = dFontSize2;
            lblSubTitle3b.FontSize = dFontSize1;
            lblRRN.FontSize = dFontSize1;
            lblCertificateDate.FontSize = dFontSize1;
            // Entries use the third size variable, which currently equals the other two.
            entRRN.FontSize = dFontSize4;
            entCertificateDate.FontSize = dFontSize4;
            lblSubTitle3c.FontSize = dFontSize1;
            lblSubTitle3Current.FontSize = dFontSize1;
            lblSubTitle3Potential.FontSize = dFontSize1;
            lblSAPRating.FontSize = dFontSize1;
            lblEIRating.FontSize = dFontSize1;
            lblCO2Emissions.FontSize = dFontSize1;
            lblEnergyCost.FontSize = dFontSize1;
            lblPrimaryEnergy.FontSize = dFontSize1;
            entSAPRatingCurrent.FontSize = dFontSize4;
            entEIRatingCurrent.FontSize = dFontSize4;
            entCO2EmissionsCurrent.FontSize = dFontSize4;
            entEnergyCostCurrent.FontSize = dFontSize4;
            entPrimaryEnergyCurrent.FontSize = dFontSize4;
            entSAPRatingPotential.FontSize = dFontSize4;
            entEIRatingPotential.FontSize = dFontSize4;
            entCO2EmissionsPotential.FontSize = dFontSize4;
            entEnergyCostPotential.FontSize = dFontSize4;
            entPrimaryEnergyPotential.FontSize = dFontSize4;

            // Button heights change with the fonts, so the larger text is not clipped.
            btnSendData.HeightRequest = intHeight;
            btnRetrieveData.HeightRequest = intHeight;

            // Set the Page Entry heights
            entRRN.HeightRequest = intHeight;
            // Every result entry gets the same height, so the current and potential columns stay
            // level.
            entCertificateDate.HeightRequest = intHeight;
            entSAPRatingCurrent.HeightRequest = intHeight;
            entEIRatingCurrent.HeightRequest = intHeight;
            entCO2EmissionsCurrent.HeightRequest = intHeight;
            entEnergyCostCurrent.HeightRequest = intHeight;
            entPrimaryEnergyCurrent.HeightRequest = intHeight;
            entSAPRatingPotential.HeightRequest = intHeight;
            entEIRatingPotential.HeightRequest = intHeight;
            entCO2EmissionsPotential.HeightRequest = intHeight;
            entEnergyCostPotential.HeightRequest = intHeight;
            entPrimaryEnergyPotential.HeightRequest = intHeight;
        }

        // ===========================================================
        // Button Clicks
        // ===========================================================

        protected async void btnSendData_OnButtonClicked(object sender, EventArgs e)
        {
            // Init
            bDataRetrieved = false;
            // Clearing both flags before the new send means the retrieve button stays blocked
            // until GetData has opened the web view again for this send.
            bEPCLodged = false;

            // Logged before the send, so the action is recorded even when SendData fails.
            AppAudit.AuditAction("Sending EPC Data for lodgement");

            // bDataSent holds the result of the latest send. A failed resend sets it back to
            // false, which blocks both the web view step and retrieval.
            bDataSent = await SendData();
            if (bDataSent)
            {
                // Only this branch leads on: it confirms the send, then switches the master page
                // to sub-part 1.
                UserInterface.NotifyLongXS("Energy Assessment Data Successfully Sent.  Accessing Online Software...", "#347235", "#FFFFFF", true, true);

                // Open Part 1
                UserInterface.EnergyMasterPage.btnPart1_OnButtonClicked(new object(), new EventArgs());
            }
            else
            {
                // SendData may already have shown a SyncException message; this notice follows it.
                UserInterface.NotifyLongXS("Energy Assessment NOT Sent", "#9F000F", "#FFFFFF", true, true);
            }
        }

        /// <summary>
        /// Retrieves the calculated assessment and pushes it into three places: the on-screen
        /// fields, UserInterface.SelectedAddress (saved), and the RdSAP module's result and
        /// improvement entities. It runs only after both a send and an open step on this page
        /// instance.
        /// </summary>
        protected async void btnRetrieveData_OnButtonClicked(object sender, EventArgs e)
        {


            // Only Fetch data if we have data sent to be Lodged and it has been lodged on the website. 

            if (bDataSent && bEPCLodged)
            {
                // RetrieveData also stores the fetched record in objLodgementRecord, which the
                // block below reads.
                bDataRetrieved = await RetrieveData();
                // bDataRetrieved is true only when the fetch returned a non-null record.
                if (bDataRetrieved)
                {
                    // Guards the copy; RetrieveData returns true only for a non-null record, so
                    // this check passes on every successful path.
                    if (objLodgementRecord != null)
                    {
                        // Read from the module's Property only to build the combined UPRN below;
                        // objAddress is reassigned to UserInterface.SelectedAddress before
                        // anything is saved.
                        Address objAddress = UserInterface.Module_RdSAP_994.Property;

                        // Update Screen
                        string strRRN = objLodgementRecord.RRN;
                        // A missing certificate date becomes DateTime.MinValue, which is then
                        // shown and saved as "01/01/0001".
                        DateTime objCertificateDate = objLodgementRecord.CertificateDate ?? DateTime.MinValue;
                        // Combines the record's UPRN with the local one in brackets: a
                        // GovernmentUPRN of "100012345678" and a local UPRN of "42" give
                        // "100012345678 (42)".
                        string strUPRN = objLodgementRecord.GovernmentUPRN + " (" + objAddress.UPRN + ")";
                        string strAddress1 = objLodgementRecord.Address1;
                        string strAddress2 = objLodgementRecord.Address2;
                        string strCounty = objLodgementRecord.County;
                        string strTown = objLodgementRecord.Town;
                        string strPostcode = objLodgementRecord.Postcode;
                        double dSAPValue = objLodgementRecord.CurrentSAPRating;
                        // The cast to short drops any fraction, so a rating of 68.7 is stored as
                        // 68 while dSAPValue keeps 68.7.
                        short intSAPRating = (short)objLodgementRecord.CurrentSAPRating;
                        // The band letter is taken as it is from the record.
                        string strSAPBand = objLodgementRecord.CurrentSAPBand;
                        double dEIValue = objLodgementRecord.CurrentEIRating;
                        short intEIRating = (short)objLodgementRecord.CurrentEIRating;
                        string strEIBand = objLodgementRecord.CurrentEIBand;
                        // The string form of the rating is what is displayed and saved on the
                        // address; the numeric forms above go to the module entities.
                        string strSAP = objLodgementRecord.CurrentSAP;
                        string strEI = objLodgementRecord.CurrentEI;
                        double dC02Emissions = objLodgementRecord.CurrentC02Emissions;
                        double dEnergyCost = objLodgementRecord.CurrentEnergyCost;
                        double dPrimaryEnergyUse = objLodgementRecord.CurrentEnergyUse;
                        // The potential values follow the same pattern as the current ones: a full
                        // value, a rating cast to short, a band and a display string.
                        double dSAPValue2 = objLodgementRecord.PotentialSAPRating;
                        short intSAPRating2 = (short)objLodgementRecord.PotentialSAPRating;
                        string strSAPBand2 = objLodgementRecord.PotentialSAPBand;
                        double dEIValue2 = objLodgementRecord.PotentialEIRating;
                        short intEIRating2 = (short)objLodgementRecord.PotentialEIRating;
                        string strEIBand2 = objLodgementRecord.PotentialEIBand;
                        string strSAP2 = objLodgementRecord.PotentialSAP;
                        string strEI2 = objLodgementRecord.PotentialEI;
                        double dC02Emissions2 = objLodgementRecord.PotentialC02Emissions;
                        double dEnergyCost2 = objLodgementRecord.PotentialEnergyCost;
                        // Every value is copied into a local first, so the display, the address
                        // and the entities below all use the same snapshot of the record.
                        double dPrimaryEnergyUse2 = objLodgementRecord.PotentialEnergyUse;

                        // Display the details
                        entRRN.Text = strRRN;
                        // Formats the date as two-digit day, month and four-digit year, the same
                        // format InitData uses.
                        entCertificateDate.Text = objCertificateDate.Date.ToString("dd/MM/yyyy");
                        // The display code matches InitData, so reopening the page shows the same
                        // text as this retrieve.
                        entSAPRatingCurrent.Text = strSAP;
                        entEIRatingCurrent.Text = strEI;
                        // N1, C0 and N0 produce the same formats as InitData: for example 2.35
                        // tonnes, £1,235 and 15,234 kWh under a UK English culture.
                        entCO2EmissionsCurrent.Text = dC02Emissions.ToString("N1");
                        entEnergyCostCurrent.Text = dEnergyCost.ToString("C0");
                        entPrimaryEnergyCurrent.Text = dPrimaryEnergyUse.ToString("N0");
                        entSAPRatingPotential.Text = strSAP2;
                        entEIRatingPotential.Text = strEI2;
                        entCO2EmissionsPotential.Text = dC02Emissions2.ToString("N1");
                        entEnergyCostPotential.Text = dEnergyCost2.ToString("C0");
                        entPrimaryEnergyPotential.Text = dPrimaryEnergyUse2.ToString("N0");

                        // Save details to database ( Update EPC Details)
                        objAddress = UserInterface.SelectedAddress;
                        // From here objAddress is UserInterface.SelectedAddress, not the module's
                        // Property read earlier, so these values land on the selected address.
                        objAddress.RRN = strRRN;
                        objAddress.CertificateDate = objCertificateDate;
                        // The bracketed combined string, not the raw record UPRN, is stored as
                        // GovernmentUPRN.
                        objAddress.GovernmentUPRN = strUPRN;
                        objAddress.GovernmentAddress1 = strAddress1;
                        objAddress.GovernmentAddress2 = strAddress2;
                        // The record's County field is stored in GovernmentAddress3.
                        objAddress.GovernmentAddress3 = strCounty;
                        objAddress.GovernmentTown = strTown;
                        objAddress.GovernmentPostcode = strPostcode;
                        // The address keeps the display strings of the ratings, which InitData
                        // later shows unchanged.
                        objAddress.SAPRatingCurrent = strSAP;
                        objAddress.EIRatingCurrent = strEI;
                        objAddress.CO2EmissionsCurrent = dC02Emissions;
                        objAddress.EnergyCostCurrent = dEnergyCost;
                        objAddress.PrimaryEnergyCurrent = dPrimaryEnergyUse;
                        objAddress.SAPRatingPotential = strSAP2;
                        objAddress.EIRatingPotential = strEI2;
                        objAddress.CO2EmissionsPotential = dC02Emissions2;
                        objAddress.EnergyCostPotential = dEnergyCost2;
                        objAddress.PrimaryEnergyPotential = dPrimaryEnergyUse2;
                        // Assigned back to UserInterface.SelectedAddress before SaveData is called
                        // on that property.
                        UserInterface.SelectedAddress = objAddress;
                        // Persists the updated address, so InitData shows the retrieved values
                        // when the page is next built.
                        UserInterface.SelectedAddress.SaveData();

                        // Save details to database ( Update EPC Results )
                        UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);
                        // objEntity1 was just filled by reference through
                        // Module_RdSAP_994.GetData. Only its headline results are overwritten;
                        // objEntity2 and objEntity3 go back as they came.
                        objEntity1.SAPValue = dSAPValue;
                        // Holds the truncated short form of the current SAP rating, so a record
                        // value of 68.7 becomes 68 while SAPValue keeps 68.7.
                        objEntity1.SAPRating = intSAPRating;
                        objEntity1.SAPBand = strSAPBand;
                        objEntity1.EIValue = dEIValue;
                        objEntity1.EIRating = intEIRating;
                        objEntity1.EIBand = strEIBand;
                        // The lodgement record supplies none of these derived figures (RHI
                        // demands, per-square-metre, per-kilogram, standard-tariff and GD values),
                        // so they are zeroed rather than left holding the figures of an earlier
                        // calculation.
                        objEntity1.RHISpaceHeating = 0;
                        objEntity1.RHIWaterHeating = 0;
                        // CO2Emissions takes the record's figure unchanged, while CO2EmissionsKG
                        // and CO2EmissionsM2 are zeroed below.
                        objEntity1.CO2Emissions = dC02Emissions;
                        objEntity1.CO2EmissionsKG = 0;
                        objEntity1.CO2EmissionsM2 = 0;
                        objEntity1.EnergyCost = dEnergyCost;
                        objEntity1.EnergyCostM2 = 0;
                        objEntity1.EnergyCostStd = 0;
                        objEntity1.EnergyCostM2Std = 0;
                        objEntity1.PrimaryEnergy = dPrimaryEnergyUse;
                        objEntity1.PrimaryEnergyM2 = 0;
                        objEntity1.GDEnergyUse = 0;
                        objEntity1.GDEnergyUseM2 = 0;
                        objEntity1.GDEnergyUseStd = 0;
                        objEntity1.GDEnergyUseM2Std = 0;
                        // SetData hands the three entities back to the module before SaveData
                        // persists them; reversing the two calls would save the values that
                        // GetData read.
                        UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
                        UserInterface.Module_RdSAP_994.SaveData();

                        // Improvement Measures
                        UserInterface.Module_RdSAP_994.GetDataImprovements(ref objEntityImprovements1, ref objEntityImprovements2);
                        // objEntityImprovements1 and 2 have just been filled by reference through
                        // GetDataImprovements. The current block receives the same values as
                        // objEntity1.
                        objEntityImprovements1.Current_SAPvalue = dSAPValue;
                        objEntityImprovements1.Current_SAPrating = intSAPRating;
                        objEntityImprovements1.Current_SAPband = strSAPBand;
                        objEntityImprovements1.Current_EIvalue = dEIValue;
                        objEntityImprovements1.Current_EIrating = intEIRating;
                        objEntityImprovements1.Current_EIband = strEIBand;
                        objEntityImprovements1.Current_CO2emissions = dC02Emissions;
                        objEntityImprovements1.Current_EnergyCost = dEnergyCost;
                        objEntityImprovements1.Current_PrimaryEnergy = dPrimaryEnergyUse;
                        // The S_Potential summary is zeroed and its bands are blank, since the
                        // record provides no figures for it.
                        objEntityImprovements1.S_Potential_SAPvalue = 0;
                        objEntityImprovements1.S_Potential_SAPrating = 0;
                        objEntityImprovements1.S_Potential_SAPband = "";
                        objEntityImprovements1.S_Potential_EIvalue = 0;
                        objEntityImprovements1.S_Potential_EIrating = 0;
                        objEntityImprovements1.S_Potential_EIband = "";
                        objEntityImprovements1.S_Potential_CO2emissions = 0;
                        objEntityImprovements1.S_Potential_EnergyCost = 0;
                        objEntityImprovements1.S_Potential_PrimaryEnergy = 0;
                        // The potential summary takes the record's potential values, with the
                        // rating cast to short.
                        objEntityImprovements1.Potential_SAPvalue = dSAPValue2;
                        objEntityImprovements1.Potential_SAPrating = intSAPRating2;
                        objEntityImprovements1.Potential_SAPband = strSAPBand2;
                        objEntityImprovements1.Potential_EIvalue = dEIValue2;
                        objEntityImprovements1.Potential_EIrating = intEIRating2;
                        objEntityImprovements1.Potential_EIband = strEIBand2;
                        objEntityImprovements1.Potential_CO2emissions = dC02Emissions2;
                        objEntityImprovements1.Potential_EnergyCost = dEnergyCost2;
                        objEntityImprovements1.Potential_PrimaryEnergy = dPrimaryEnergyUse2;
                        // Enhanced receives exactly the same values as Potential, because the
                        // record provides no separate enhanced figures.
                        objEntityImprovements1.Enhanced_SAPvalue = dSAPValue2;
                        objEntityImprovements1.Enhanced_SAPrating = intSAPRating2;
                        objEntityImprovements1.Enhanced_SAPband = strSAPBand2;
                        objEntityImprovements1.Enhanced_EIvalue = dEIValue2;
                        objEntityImprovements1.Enhanced_EIrating = intEIRating2;
                        objEntityImprovements1.Enhanced_EIband = strEIBand2;
                        objEntityImprovements1.Enhanced_CO2emissions = dC02Emissions2;
                        objEntityImprovements1.Enhanced_EnergyCost = dEnergyCost2;
                        objEntityImprovements1.Enhanced_PrimaryEnergy = dPrimaryEnergyUse2;
                        // From here each improvement measure, identified by its field prefix, has
                        // its record number, ratings, bands, costs, savings, changes, selection
                        // and status fields cleared. Numbers become 0, text becomes empty and
                        // flags become false. None of the retrieved measures are written; the
                        // per-measure results are reset instead.
                        objEntityImprovements1.A_RecNumber = 0;
                        objEntityImprovements1.A_SAPvalue = 0;
                        objEntityImprovements1.A_EIvalue = 0;
                        objEntityImprovements1.A_SAPrating = 0;
                        objEntityImprovements1.A_EIrating = 0;
                        objEntityImprovements1.A_SAPband = "";
                        objEntityImprovements1.A_EIband = "";
                        objEntityImprovements1.A_CO2emissions = 0;
                        objEntityImprovements1.A_EnergyCost = 0;
                        objEntityImprovements1.A_IndicativeCost = "";
                        objEntityImprovements1.A_CostSaving = 0;
                        objEntityImprovements1.A_CostSavingStd = 0;
                        objEntityImprovements1.A_CO2reduction = 0;
                        objEntityImprovements1.A_EnergyReduction = 0;
                        objEntityImprovements1.A_SAPchange = 0;
                        objEntityImprovements1.A_EIchange = 0;
                        // A_Selected false marks measure A as not selected; the same reset applies
                        // to every measure group that follows.
                        objEntityImprovements1.A_Selected = false;
                        objEntityImprovements1.A_Status = "";
                        objEntityImprovements1.A_Cancelled = "";
                        objEntityImprovements1.A_GDFinance = "";
                        objEntityImprovements1.A_GDRepayment = 0;
                        // A_Affects is cleared together with the rest of group A.
                        objEntityImprovements1.A_Affects = "";
                        // Group A2 is reset with the same field set as A.
                        objEntityImprovements1.A2_RecNumber = 0;
                        objEntityImprovements1.A2_SAPvalue = 0;
                        objEntityImprovements1.A2_EIvalue = 0;
                        objEntityImprovements1.A2_SAPrating = 0;
                        objEntityImprovements1.A2_EIrating = 0;
                        objEntityImprovements1.A2_SAPband = "";
                        objEntityImprovements1.A2_EIband = "";
                        objEntityImprovements1.A2_CO2emissions = 0;
                        objEntityImprovements1.A2_EnergyCost = 0;
                        objEntityImprovements1.A2_IndicativeCost = "";
                        objEntityImprovements1.A2_CostSaving = 0;
                        objEntityImprovements1.A2_CostSavingStd = 0;
                        objEntityImprovements1.A2_CO2reduction = 0;
                        objEntityImprovements1.A2_EnergyReduction = 0;
                        objEntityImprovements1.A2_SAPchange = 0;
                        objEntityImprovements1.A2_EIchange = 0;
                        objEntityImprovements1.A2_Selected = false;
                        objEntityImprovements1.A2_Status = "";
                        objEntityImprovements1.A2_Cancelled = "";
                        objEntityImprovements1.A2_GDFinance = "";
                        objEntityImprovements1.A2_GDRepayment = 0;
                        objEntityImprovements1.A2_Affects = "";
                        objEntityImprovements1.A3_RecNumber = 0;
                        objEntityImprovements1.A3_SAPvalue = 0;
                        objEntityImprovements1.A3_EIvalue = 0;
                        objEntityImprovements1.A3_SAPrating = 0;
                        objEntityImprovements1.A3_EIrating = 0;
                        objEntityImprovements1.A3_SAPband = "";
                        objEntityImprovements1.A3_EIband = "";
                        objEntityImprovements1.A3_CO2emissions = 0;
                        objEntityImprovements1.A3_EnergyCost = 0;
                        objEntityImprovements1.A3_IndicativeCost = "";
                        objEntityImprovements1.A3_CostSaving = 0;
                        objEntityImprovements1.A3_CostSavingStd = 0;
                        objEntityImprovements1.A3_CO2reduction = 0;
                        objEntityImprovements1.A3_EnergyReduction = 0;
                        objEntityImprovements1.A3_SAPchange = 0;
                        objEntityImprovements1.A3_EIchange = 0;
                        objEntityImprovements1.A3_Selected = false;
                        objEntityImprovements1.A3_Status = "";
                        objEntityImprovements1.A3_Cancelled = "";
                        objEntityImprovements1.A3_GDFinance = "";
                        objEntityImprovements1.A3_GDRepayment = 0;
                        objEntityImprovements1.A3_Affects = "";
                        // Group B gets the same reset; its wall-specific detail fields are cleared
                        // later in the block.
                        objEntityImprovements1.B_RecNumber = 0;
                        objEntityImprovements1.B_SAPvalue = 0;
                        objEntityImprovements1.B_EIvalue = 0;
                        objEntityImprovements1.B_SAPrating = 0;
                        objEntityImprovements1.B_EIrating = 0;
                        objEntityImprovements1.B_SAPband = "";
                        objEntityImprovements1.B_EIband = "";
                        objEntityImprovements1.B_CO2emissions = 0;
                        objEntityImprovements1.B_EnergyCost = 0;
                        objEntityImprovements1.B_IndicativeCost = "";
                        objEntityImprovements1.B_CostSaving = 0;
                        objEntityImprovements1.B_CostSavingStd = 0;
                        objEntityImprovements1.B_CO2reduction = 0;
                        objEntityImprovements1.B_EnergyReduction = 0;
                        objEntityImprovements1.B_SAPchange = 0;
                        objEntityImprovements1.B_EIchange = 0;
                        objEntityImprovements1.B_Selected = false;
                        objEntityImprovements1.B_Status = "";
                        objEntityImprovements1.B_Cancelled = "";
                        objEntityImprovements1.B_GDFinance = "";
                        objEntityImprovements1.B_GDRepayment = 0;
                        objEntityImprovements1.B_Affects = "";
                        objEntityImprovements1.B4_RecNumber = 0;
                        objEntityImprovements1.B4_SAPvalue = 0;
                        objEntityImprovements1.B4_EIvalue = 0;
                        objEntityImprovements1.B4_SAPrating = 0;
                        objEntityImprovements1.B4_EIrating = 0;
                        objEntityImprovements1.B4_SAPband = "";
                        objEntityImprovements1.B4_EIband = "";
                        objEntityImprovements1.B4_CO2emissions = 0;
                        objEntityImprovements1.B4_EnergyCost = 0;
                        objEntityImprovements1.B4_IndicativeCost = "";
                        objEntityImprovements1.B4_CostSaving = 0;
                        objEntityImprovements1.B4_CostSavingStd = 0;
                        objEntityImprovements1.B4_CO2reduction = 0;
                        objEntityImprovements1.B4_EnergyReduction = 0;
                        objEntityImprovements1.B4_SAPchange = 0;
                        objEntityImprovements1.B4_EIchange = 0;
                        objEntityImprovements1.B4_Selected = false;
                        objEntityImprovements1.B4_Status = "";
                        objEntityImprovements1.B4_Cancelled = "";
                        objEntityImprovements1.B4_GDFinance = "";
                        objEntityImprovements1.B4_GDRepayment = 0;
                        objEntityImprovements1.B4_Affects = "";
                        // Group Q gets the same reset; its insulation type, thickness and
                        // percentage detail fields are cleared later in the block.
                        objEntityImprovements1.Q_RecNumber = 0;
                        objEntityImprovements1.Q_SAPvalue = 0;
                        objEntityImprovements1.Q_EIvalue = 0;
                        objEntityImprovements1.Q_SAPrating = 0;
                        objEntityImprovements1.Q_EIrating = 0;
                        objEntityImprovements1.Q_SAPband = "";
                        objEntityImprovements1.Q_EIband = "";
                        objEntityImprovements1.Q_CO2emissions = 0;
                        objEntityImprovements1.Q_EnergyCost = 0;
                        objEntityImprovements1.Q_IndicativeCost = "";
                        objEntityImprovements1.Q_CostSaving = 0;
                        objEntityImprovements1.Q_CostSavingStd = 0;
                        objEntityImprovements1.Q_CO2reduction = 0;
                        objEntityImprovements1.Q_EnergyReduction = 0;
                        objEntityImprovements1.Q_SAPchange = 0;
                        objEntityImprovements1.Q_EIchange = 0;
                        objEntityImprovements1.Q_Selected = false;
                        objEntityImprovements1.Q_Status = "";
                        objEntityImprovements1.Q_Cancelled = "";
                        objEntityImprovements1.Q_GDFinance = "";
                        objEntityImprovements1.Q_GDRepayment = 0;
                        objEntityImprovements1.Q_Affects = "";
                        objEntityImprovements1.W1_RecNumber = 0;
                        objEntityImprovements1.W1_SAPvalue = 0;
                        objEntityImprovements1.W1_EIvalue = 0;
                        objEntityImprovements1.W1_SAPrating = 0;
                        objEntityImprovements1.W1_EIrating = 0;
                        objEntityImprovements1.W1_SAPband = "";
                        objEntityImprovements1.W1_EIband = "";
                        objEntityImprovements1.W1_CO2emissions = 0;
                        objEntityImprovements1.W1_EnergyCost = 0;
                        objEntityImprovements1.W1_IndicativeCost = "";
                        objEntityImprovements1.W1_CostSaving = 0;
                        objEntityImprovements1.W1_CostSavingStd = 0;
                        objEntityImprovements1.W1_CO2reduction = 0;
                        objEntityImprovements1.W1_EnergyReduction = 0;
                        objEntityImprovements1.W1_SAPchange = 0;
                        objEntityImprovements1.W1_EIchange = 0;
                        objEntityImprovements1.W1_Selected = false;
                        objEntityImprovements1.W1_Status = "";
                        objEntityImprovements1.W1_Cancelled = "";
                        objEntityImprovements1.W1_GDFinance = "";
                        objEntityImprovements1.W1_GDRepayment = 0;
                        objEntityImprovements1.W1_Affects = "";
                        objEntityImprovements1.W2_RecNumber = 0;
                        objEntityImprovements1.W2_SAPvalue = 0;
                        objEntityImprovements1.W2_EIvalue = 0;
                        objEntityImprovements1.W2_SAPrating = 0;
                        objEntityImprovements1.W2_EIrating = 0;
                        objEntityImprovements1.W2_SAPband = "";
                        objEntityImprovements1.W2_EIband = "";
                        objEntityImprovements1.W2_CO2emissions = 0;
                        objEntityImprovements1.W2_EnergyCost = 0;
                        objEntityImprovements1.W2_IndicativeCost = "";
                        objEntityImprovements1.W2_CostSaving = 0;
                        objEntityImprovements1.W2_CostSavingStd = 0;
                        objEntityImprovements1.W2_CO2reduction = 0;
                        objEntityImprovements1.W2_EnergyReduction = 0;
                        objEntityImprovements1.W2_SAPchange = 0;
                        objEntityImprovements1.W2_EIchange = 0;
                        objEntityImprovements1.W2_Selected = false;
                        objEntityImprovements1.W2_Status = "";
                        objEntityImprovements1.W2_Cancelled = "";
                        objEntityImprovements1.W2_GDFinance = "";
                        objEntityImprovements1.W2_GDRepayment = 0;
                        objEntityImprovements1.W2_Affects = "";
                        // Group C gets the same reset; its cylinder insulation before/after text
                        // is cleared later in the block.
                        objEntityImprovements1.C_RecNumber = 0;
                        objEntityImprovements1.C_SAPvalue = 0;
                        objEntityImprovements1.C_EIvalue = 0;
                        objEntityImprovements1.C_SAPrating = 0;
                        objEntityImprovements1.C_EIrating = 0;
                        objEntityImprovements1.C_SAPband = "";
                        objEntityImprovements1.C_EIband = "";
                        objEntityImprovements1.C_CO2emissions = 0;
                        objEntityImprovements1.C_EnergyCost = 0;
                        objEntityImprovements1.C_IndicativeCost = "";
                        objEntityImprovements1.C_CostSaving = 0;
                        objEntityImprovements1.C_CostSavingStd = 0;
                        objEntityImprovements1.C_CO2reduction = 0;
                        objEntityImprovements1.C_EnergyReduction = 0;
                        objEntityImprovements1.C_SAPchange = 0;
                        objEntityImprovements1.C_EIchange = 0;
                        objEntityImprovements1.C_Selected = false;
                        objEntityImprovements1.C_Status = "";
                        objEntityImprovements1.C_Cancelled = "";
                        objEntityImprovements1.C_GDFinance = "";
                        objEntityImprovements1.C_GDRepayment = 0;
                        // Groups D and E also have before/after detail fields (draught stripping
                        // and lighting percentage) that are cleared later in the block.
                        objEntityImprovements1.D_RecNumber = 0;
                        objEntityImprovements1.D_SAPvalue = 0;
                        objEntityImprovements1.D_EIvalue = 0;
                        objEntityImprovements1.D_SAPrating = 0;
                        objEntityImprovements1.D_EIrating = 0;
                        objEntityImprovements1.D_SAPband = "";
                        objEntityImprovements1.D_EIband = "";
                        objEntityImprovements1.D_CO2emissions = 0;
                        objEntityImprovements1.D_EnergyCost = 0;
                        objEntityImprovements1.D_IndicativeCost = "";
                        objEntityImprovements1.D_CostSaving = 0;
                        objEntityImprovements1.D_CostSavingStd = 0;
                        objEntityImprovements1.D_CO2reduction = 0;
                        objEntityImprovements1.D_EnergyReduction = 0;
                        objEntityImprovements1.D_SAPchange = 0;
                        objEntityImprovements1.D_EIchange = 0;
                        objEntityImprovements1.D_Selected = false;
                        objEntityImprovements1.D_Status = "";
                        objEntityImprovements1.D_Cancelled = "";
                        objEntityImprovements1.D_GDFinance = "";
                        objEntityImprovements1.D_GDRepayment = 0;
                        objEntityImprovements1.E_RecNumber = 0;
                        objEntityImprovements1.E_SAPvalue = 0;
                        objEntityImprovements1.E_EIvalue = 0;
                        objEntityImprovements1.E_SAPrating = 0;
                        objEntityImprovements1.E_EIrating = 0;
                        objEntityImprovements1.E_SAPband = "";
                        objEntityImprovements1.E_EIband = "";
                        objEntityImprovements1.E_CO2emissions = 0;
                        objEntityImprovements1.E_EnergyCost = 0;
                        objEntityImprovements1.E_IndicativeCost = "";
                        objEntityImprovements1.E_CostSaving = 0;
                        objEntityImprovements1.E_CostSavingStd = 0;
                        objEntityImprovements1.E_CO2reduction = 0;
                        objEntityImprovements1.E_EnergyReduction = 0;
                        objEntityImprovements1.E_SAPchange = 0;
                        objEntityImprovements1.E_EIchange = 0;
                        objEntityImprovements1.E_Selected = false;
                        objEntityImprovements1.E_Status = "";
                        objEntityImprovements1.E_Cancelled = "";
                        objEntityImprovements1.E_GDFinance = "";
                        objEntityImprovements1.E_GDRepayment = 0;
                        objEntityImprovements1.F_RecNumber = 0;
                        objEntityImprovements1.F_SAPvalue = 0;
                        objEntityImprovements1.F_EIvalue = 0;
                        objEntityImprovements1.F_SAPrating = 0;
                        objEntityImprovements1.F_EIrating = 0;
                        objEntityImprovements1.F_SAPband = "";
                        objEntityImprovements1.F_EIband = "";
                        objEntityImprovements1.F_CO2emissions = 0;
                        objEntityImprovements1.F_EnergyCost = 0;
                        objEntityImprovements1.F_IndicativeCost = "";
                        objEntityImprovements1.F_CostSaving = 0;
                        objEntityImprovements1.F_CostSavingStd = 0;
                        objEntityImprovements1.F_CO2reduction = 0;
                        objEntityImprovements1.F_EnergyReduction = 0;
                        objEntityImprovements1.F_SAPchange = 0;
                        objEntityImprovements1.F_EIchange = 0;
                        objEntityImprovements1.F_Selected = false;
                        objEntityImprovements1.F_Status = "";
                        objEntityImprovements1.F_Cancelled = "";
                        objEntityImprovements1.F_GDFinance = "";
                        objEntityImprovements1.F_GDRepayment = 0;
                        // Group G gets the same reset; its control type and heating control
                        // before/after fields are cleared later in the block.
                        objEntityImprovements1.G_RecNumber = 0;
                        objEntityImprovements1.G_SAPvalue = 0;
                        objEntityImprovements1.G_EIvalue = 0;
                        objEntityImprovements1.G_SAPrating = 0;
                        objEntityImprovements1.G_EIrating = 0;
                        objEntityImprovements1.G_SAPband = "";
                        objEntityImprovements1.G_EIband = "";
                        objEntityImprovements1.G_CO2emissions = 0;
                        objEntityImprovements1.G_EnergyCost = 0;
                        objEntityImprovements1.G_IndicativeCost = "";
                        objEntityImprovements1.G_CostSaving = 0;
                        objEntityImprovements1.G_CostSavingStd = 0;
                        objEntityImprovements1.G_CO2reduction = 0;
                        objEntityImprovements1.G_EnergyReduction = 0;
                        objEntityImprovements1.G_SAPchange = 0;
                        objEntityImprovements1.G_EIchange = 0;
                        objEntityImprovements1.G_Selected = false;
                        objEntityImprovements1.G_Status = "";
                        objEntityImprovements1.G_Cancelled = "";
                        objEntityImprovements1.G_GDFinance = "";
                        objEntityImprovements1.G_GDRepayment = 0;
                        objEntityImprovements1.H_RecNumber = 0;
                        objEntityImprovements1.H_SAPvalue = 0;
                        objEntityImprovements1.H_EIvalue = 0;
                        objEntityImprovements1.H_SAPrating = 0;
                        objEntityImprovements1.H_EIrating = 0;
                        objEntityImprovements1.H_SAPband = "";
                        objEntityImprovements1.H_EIband = "";
                        objEntityImprovements1.H_CO2emissions = 0;
                        objEntityImprovements1.H_EnergyCost = 0;
                        objEntityImprovements1.H_IndicativeCost = "";
                        objEntityImprovements1.H_CostSaving = 0;
                        objEntityImprovements1.H_CostSavingStd = 0;
                        objEntityImprovements1.H_CO2reduction = 0;
                        objEntityImprovements1.H_EnergyReduction = 0;
                        objEntityImprovements1.H_SAPchange = 0;
                        objEntityImprovements1.H_EIchange = 0;
                        objEntityImprovements1.H_Selected = false;
                        objEntityImprovements1.H_Status = "";
                        objEntityImprovements1.H_Cancelled = "";
                        objEntityImprovements1.H_GDFinance = "";
                        objEntityImprovements1.H_GDRepayment = 0;
                        // The boiler-related groups from here (J, K, I, R, S, T, L2, M and later
                        // J2 and Z) also have before/after efficiency values that are zeroed
                        // later.
                        objEntityImprovements1.J_RecNumber = 0;
                        objEntityImprovements1.J_SAPvalue = 0;
                        objEntityImprovements1.J_EIvalue = 0;
                        objEntityImprovements1.J_SAPrating = 0;
                        objEntityImprovements1.J_EIrating = 0;
                        objEntityImprovements1.J_SAPband = "";
                        objEntityImprovements1.J_EIband = "";
                        objEntityImprovements1.J_CO2emissions = 0;
                        objEntityImprovements1.J_EnergyCost = 0;
                        objEntityImprovements1.J_IndicativeCost = "";
                        objEntityImprovements1.J_CostSaving = 0;
                        objEntityImprovements1.J_CostSavingStd = 0;
                        objEntityImprovements1.J_CO2reduction = 0;
                        objEntityImprovements1.J_EnergyReduction = 0;
                        objEntityImprovements1.J_SAPchange = 0;
                        objEntityImprovements1.J_EIchange = 0;
                        objEntityImprovements1.J_Selected = false;
                        objEntityImprovements1.J_Status = "";
                        objEntityImprovements1.J_Cancelled = "";
                        objEntityImprovements1.J_GDFinance = "";
                        objEntityImprovements1.J_GDRepayment = 0;
                        objEntityImprovements1.K_RecNumber = 0;
                        objEntityImprovements1.K_SAPvalue = 0;
                        objEntityImprovements1.K_EIvalue = 0;
                        objEntityImprovements1.K_SAPrating = 0;
                        objEntityImprovements1.K_EIrating = 0;
                        objEntityImprovements1.K_SAPband = "";
                        objEntityImprovements1.K_EIband = "";
                        objEntityImprovements1.K_CO2emissions = 0;
                        objEntityImprovements1.K_EnergyCost = 0;
                        objEntityImprovements1.K_IndicativeCost = "";
                        objEntityImprovements1.K_CostSaving = 0;
                        objEntityImprovements1.K_CostSavingStd = 0;
                        objEntityImprovements1.K_CO2reduction = 0;
                        objEntityImprovements1.K_EnergyReduction = 0;
                        objEntityImprovements1.K_SAPchange = 0;
                        objEntityImprovements1.K_EIchange = 0;
                        objEntityImprovements1.K_Selected = false;
                        objEntityImprovements1.K_Status = "";
                        objEntityImprovements1.K_Cancelled = "";
                        objEntityImprovements1.K_GDFinance = "";
                        objEntityImprovements1.K_GDRepayment = 0;
                        objEntityImprovements1.I_RecNumber = 0;
                        objEntityImprovements1.I_SAPvalue = 0;
                        objEntityImprovements1.I_EIvalue = 0;
                        objEntityImprovements1.I_SAPrating = 0;
                        objEntityImprovements1.I_EIrating = 0;
                        objEntityImprovements1.I_SAPband = "";
                        objEntityImprovements1.I_EIband = "";
                        objEntityImprovements1.I_CO2emissions = 0;
                        objEntityImprovements1.I_EnergyCost = 0;
                        objEntityImprovements1.I_IndicativeCost = "";
                        objEntityImprovements1.I_CostSaving = 0;
                        objEntityImprovements1.I_CostSavingStd = 0;
                        objEntityImprovements1.I_CO2reduction = 0;
                        objEntityImprovements1.I_EnergyReduction = 0;
                        objEntityImprovements1.I_SAPchange = 0;
                        objEntityImprovements1.I_EIchange = 0;
                        objEntityImprovements1.I_Selected = false;
                        objEntityImprovements1.I_Status = "";
                        objEntityImprovements1.I_Cancelled = "";
                        objEntityImprovements1.I_GDFinance = "";
                        objEntityImprovements1.I_GDRepayment = 0;
                        objEntityImprovements1.I_Affects = "";
                        objEntityImprovements1.R_RecNumber = 0;
                        objEntityImprovements1.R_SAPvalue = 0;
                        objEntityImprovements1.R_EIvalue = 0;
                        objEntityImprovements1.R_SAPrating = 0;
                        objEntityImprovements1.R_EIrating = 0;
                        objEntityImprovements1.R_SAPband = "";
                        objEntityImprovements1.R_EIband = "";
                        objEntityImprovements1.R_CO2emissions = 0;
                        objEntityImprovements1.R_EnergyCost = 0;
                        objEntityImprovements1.R_IndicativeCost = "";
                        objEntityImprovements1.R_CostSaving = 0;
                        objEntityImprovements1.R_CostSavingStd = 0;
                        objEntityImprovements1.R_CO2reduction = 0;
                        objEntityImprovements1.R_EnergyReduction = 0;
                        objEntityImprovements1.R_SAPchange = 0;
                        objEntityImprovements1.R_EIchange = 0;
                        objEntityImprovements1.R_Selected = false;
                        objEntityImprovements1.R_Status = "";
                        objEntityImprovements1.R_Cancelled = "";
                        objEntityImprovements1.R_GDFinance = "";
                        objEntityImprovements1.R_GDRepayment = 0;
                        objEntityImprovements1.S_RecNumber = 0;
                        objEntityImprovements1.S_SAPvalue = 0;
                        objEntityImprovements1.S_EIvalue = 0;
                        objEntityImprovements1.S_SAPrating = 0;
                        objEntityImprovements1.S_EIrating = 0;
                        objEntityImprovements1.S_SAPband = "";
                        objEntityImprovements1.S_EIband = "";
                        objEntityImprovements1.S_CO2emissions = 0;
                        objEntityImprovements1.S_EnergyCost = 0;
                        objEntityImprovements1.S_IndicativeCost = "";
                        objEntityImprovements1.S_CostSaving = 0;
                        objEntityImprovements1.S_CostSavingStd = 0;
                        objEntityImprovements1.S_CO2reduction = 0;
                        objEntityImprovements1.S_EnergyReduction = 0;
                        objEntityImprovements1.S_SAPchange = 0;
                        objEntityImprovements1.S_EIchange = 0;
                        objEntityImprovements1.S_Selected = false;
                        objEntityImprovements1.S_Status = "";
                        objEntityImprovements1.S_Cancelled = "";
                        objEntityImprovements1.S_GDFinance = "";
                        objEntityImprovements1.S_GDRepayment = 0;
                        objEntityImprovements1.T_RecNumber = 0;
                        objEntityImprovements1.T_SAPvalue = 0;
                        objEntityImprovements1.T_EIvalue = 0;
                        objEntityImprovements1.T_SAPrating = 0;
                        objEntityImprovements1.T_EIrating = 0;
                        objEntityImprovements1.T_SAPband = "";
                        objEntityImprovements1.T_EIband = "";
                        objEntityImprovements1.T_CO2emissions = 0;
                        objEntityImprovements1.T_EnergyCost = 0;
                        objEntityImprovements1.T_IndicativeCost = "";
                        objEntityImprovements1.T_CostSaving = 0;
                        objEntityImprovements1.T_CostSavingStd = 0;
                        objEntityImprovements1.T_CO2reduction = 0;
                        objEntityImprovements1.T_EnergyReduction = 0;
                        objEntityImprovements1.T_SAPchange = 0;
                        objEntityImprovements1.T_EIchange = 0;
                        objEntityImprovements1.T_Selected = false;
                        objEntityImprovements1.T_Status = "";
                        objEntityImprovements1.T_Cancelled = "";
                        objEntityImprovements1.T_GDFinance = "";
                        objEntityImprovements1.T_GDRepayment = 0;
                        objEntityImprovements1.T2_RecNumber = 0;
                        objEntityImprovements1.T2_SAPvalue = 0;
                        objEntityImprovements1.T2_EIvalue = 0;
                        objEntityImprovements1.T2_SAPrating = 0;
                        objEntityImprovements1.T2_EIrating = 0;
                        objEntityImprovements1.T2_SAPband = "";
                        objEntityImprovements1.T2_EIband = "";
                        objEntityImprovements1.T2_CO2emissions = 0;
                        objEntityImprovements1.T2_EnergyCost = 0;
                        objEntityImprovements1.T2_IndicativeCost = "";
                        objEntityImprovements1.T2_CostSaving = 0;
                        objEntityImprovements1.T2_CostSavingStd = 0;
                        objEntityImprovements1.T2_CO2reduction = 0;
                        objEntityImprovements1.T2_EnergyReduction = 0;
                        objEntityImprovements1.T2_SAPchange = 0;
                        objEntityImprovements1.T2_EIchange = 0;
                        objEntityImprovements1.T2_Selected = false;
                        objEntityImprovements1.T2_Status = "";
                        objEntityImprovements1.T2_Cancelled = "";
                        objEntityImprovements1.T2_GDFinance = "";
                        objEntityImprovements1.T2_GDRepayment = 0;
                        objEntityImprovements1.L2_RecNumber = 0;
                        objEntityImprovements1.L2_SAPvalue = 0;
                        objEntityImprovements1.L2_EIvalue = 0;
                        objEntityImprovements1.L2_SAPrating = 0;
                        objEntityImprovements1.L2_EIrating = 0;
                        objEntityImprovements1.L2_SAPband = "";
                        objEntityImprovements1.L2_EIband = "";
                        objEntityImprovements1.L2_CO2emissions = 0;
                        objEntityImprovements1.L2_EnergyCost = 0;
                        objEntityImprovements1.L2_IndicativeCost = "";
                        objEntityImprovements1.L2_CostSaving = 0;
                        objEntityImprovements1.L2_CostSavingStd = 0;
                        objEntityImprovements1.L2_CO2reduction = 0;
                        objEntityImprovements1.L2_EnergyReduction = 0;
                        objEntityImprovements1.L2_SAPchange = 0;
                        objEntityImprovements1.L2_EIchange = 0;
                        objEntityImprovements1.L2_Selected = false;
                        objEntityImprovements1.L2_Status = "";
                        objEntityImprovements1.L2_Cancelled = "";
                        objEntityImprovements1.L2_GDFinance = "";
                        objEntityImprovements1.L2_GDRepayment = 0;
                        objEntityImprovements1.M_RecNumber = 0;
                        objEntityImprovements1.M_SAPvalue = 0;
                        objEntityImprovements1.M_EIvalue = 0;
                        objEntityImprovements1.M_SAPrating = 0;
                        objEntityImprovements1.M_EIrating = 0;
                        objEntityImprovements1.M_SAPband = "";
                        objEntityImprovements1.M_EIband = "";
                        objEntityImprovements1.M_CO2emissions = 0;
                        objEntityImprovements1.M_EnergyCost = 0;
                        objEntityImprovements1.M_IndicativeCost = "";
                        objEntityImprovements1.M_CostSaving = 0;
                        objEntityImprovements1.M_CostSavingStd = 0;
                        objEntityImprovements1.M_CO2reduction = 0;
                        objEntityImprovements1.M_EnergyReduction = 0;
                        objEntityImprovements1.M_SAPchange = 0;
                        objEntityImprovements1.M_EIchange = 0;
                        objEntityImprovements1.M_Selected = false;
                        objEntityImprovements1.M_Status = "";
                        objEntityImprovements1.M_Cancelled = "";
                        objEntityImprovements1.M_GDFinance = "";
                        objEntityImprovements1.M_GDRepayment = 0;
                        // Group N gets the same reset; its solar heating area and orientation text
                        // is cleared later in the block.
                        objEntityImprovements1.N_RecNumber = 0;
                        objEntityImprovements1.N_SAPvalue = 0;
                        objEntityImprovements1.N_EIvalue = 0;
                        objEntityImprovements1.N_SAPrating = 0;
                        objEntityImprovements1.N_EIrating = 0;
                        objEntityImprovements1.N_SAPband = "";
                        objEntityImprovements1.N_EIband = "";
                        objEntityImprovements1.N_CO2emissions = 0;
                        objEntityImprovements1.N_EnergyCost = 0;
                        objEntityImprovements1.N_IndicativeCost = "";
                        objEntityImprovements1.N_CostSaving = 0;
                        objEntityImprovements1.N_CostSavingStd = 0;
                        objEntityImprovements1.N_CO2reduction = 0;
                        objEntityImprovements1.N_EnergyReduction = 0;
                        objEntityImprovements1.N_SAPchange = 0;
                        objEntityImprovements1.N_EIchange = 0;
                        objEntityImprovements1.N_Selected = false;
                        objEntityImprovements1.N_Status = "";
                        objEntityImprovements1.N_Cancelled = "";
                        objEntityImprovements1.N_GDFinance = "";
                        objEntityImprovements1.N_GDRepayment = 0;
                        objEntityImprovements1.Y_RecNumber = 0;
                        objEntityImprovements1.Y_SAPvalue = 0;
                        objEntityImprovements1.Y_EIvalue = 0;
                        objEntityImprovements1.Y_SAPrating = 0;
                        objEntityImprovements1.Y_EIrating = 0;
                        objEntityImprovements1.Y_SAPband = "";
                        objEntityImprovements1.Y_EIband = "";
                        objEntityImprovements1.Y_CO2emissions = 0;
                        objEntityImprovements1.Y_EnergyCost = 0;
                        objEntityImprovements1.Y_IndicativeCost = "";
                        objEntityImprovements1.Y_CostSaving = 0;
                        objEntityImprovements1.Y_CostSavingStd = 0;
                        objEntityImprovements1.Y_CO2reduction = 0;
                        objEntityImprovements1.Y_EnergyReduction = 0;
                        objEntityImprovements1.Y_SAPchange = 0;
                        objEntityImprovements1.Y_EIchange = 0;
                        objEntityImprovements1.Y_Selected = false;
                        objEntityImprovements1.Y_Status = "";
                        objEntityImprovements1.Y_Cancelled = "";
                        objEntityImprovements1.Y_GDFinance = "";
                        objEntityImprovements1.Y_GDRepayment = 0;
                        objEntityImprovements1.O_RecNumber = 0;
                        objEntityImprovements1.O_SAPvalue = 0;
                        objEntityImprovements1.O_EIvalue = 0;
                        objEntityImprovements1.O_SAPrating = 0;
                        objEntityImprovements1.O_EIrating = 0;
                        objEntityImprovements1.O_SAPband = "";
                        objEntityImprovements1.O_EIband = "";
                        objEntityImprovements1.O_CO2emissions = 0;
                        objEntityImprovements1.O_EnergyCost = 0;
                        objEntityImprovements1.O_IndicativeCost = "";
                        objEntityImprovements1.O_CostSaving = 0;
                        objEntityImprovements1.O_CostSavingStd = 0;
                        objEntityImprovements1.O_CO2reduction = 0;
                        objEntityImprovements1.O_EnergyReduction = 0;
                        objEntityImprovements1.O_SAPchange = 0;
                        objEntityImprovements1.O_EIchange = 0;
                        objEntityImprovements1.O_Selected = false;
                        objEntityImprovements1.O_Status = "";
                        objEntityImprovements1.O_Cancelled = "";
                        objEntityImprovements1.O_GDFinance = "";
                        objEntityImprovements1.O_GDRepayment = 0;
                        objEntityImprovements1.O2_RecNumber = 0;
                        objEntityImprovements1.O2_SAPvalue = 0;
                        objEntityImprovements1.O2_EIvalue = 0;
                        objEntityImprovements1.O2_SAPrating = 0;
                        objEntityImprovements1.O2_EIrating = 0;
                        objEntityImprovements1.O2_SAPband = "";
                        objEntityImprovements1.O2_EIband = "";
                        objEntityImprovements1.O2_CO2emissions = 0;
                        objEntityImprovements1.O2_EnergyCost = 0;
                        objEntityImprovements1.O2_IndicativeCost = "";
                        objEntityImprovements1.O2_CostSaving = 0;
                        objEntityImprovements1.O2_CostSavingStd = 0;
                        objEntityImprovements1.O2_CO2reduction = 0;
                        objEntityImprovements1.O2_EnergyReduction = 0;
                        objEntityImprovements1.O2_SAPchange = 0;
                        objEntityImprovements1.O2_EIchange = 0;
                        objEntityImprovements1.O2_Selected = false;
                        objEntityImprovements1.O2_Status = "";
                        objEntityImprovements1.O2_Cancelled = "";
                        objEntityImprovements1.O2_GDFinance = "";
                        objEntityImprovements1.O2_GDRepayment = 0;
                        objEntityImprovements1.O3_RecNumber = 0;
                        objEntityImprovements1.O3_SAPvalue = 0;
                        objEntityImprovements1.O3_EIvalue = 0;
                        objEntityImprovements1.O3_SAPrating = 0;
                        objEntityImprovements1.O3_EIrating = 0;
                        objEntityImprovements1.O3_SAPband = "";
                        objEntityImprovements1.O3_EIband = "";
                        objEntityImprovements1.O3_CO2emissions = 0;
                        objEntityImprovements1.O3_EnergyCost = 0;
                        objEntityImprovements1.O3_IndicativeCost = "";
                        objEntityImprovements1.O3_CostSaving = 0;
                        objEntityImprovements1.O3_CostSavingStd = 0;
                        objEntityImprovements1.O3_CO2reduction = 0;
                        objEntityImprovements1.O3_EnergyReduction = 0;
                        objEntityImprovements1.O3_SAPchange = 0;
                        objEntityImprovements1.O3_EIchange = 0;
                        objEntityImprovements1.O3_Selected = false;
                        objEntityImprovements1.O3_Status = "";
                        objEntityImprovements1.O3_Cancelled = "";
                        objEntityImprovements1.O3_GDFinance = "";
                        objEntityImprovements1.O3_GDRepayment = 0;
                        objEntityImprovements1.P_RecNumber = 0;
                        objEntityImprovements1.P_SAPvalue = 0;
                        objEntityImprovements1.P_EIvalue = 0;
                        objEntityImprovements1.P_SAPrating = 0;
                        objEntityImprovements1.P_EIrating = 0;
                        objEntityImprovements1.P_SAPband = "";
                        objEntityImprovements1.P_EIband = "";
                        objEntityImprovements1.P_CO2emissions = 0;
                        objEntityImprovements1.P_EnergyCost = 0;
                        objEntityImprovements1.P_IndicativeCost = "";
                        objEntityImprovements1.P_CostSaving = 0;
                        objEntityImprovements1.P_CostSavingStd = 0;
                        objEntityImprovements1.P_CO2reduction = 0;
                        objEntityImprovements1.P_EnergyReduction = 0;
                        objEntityImprovements1.P_SAPchange = 0;
                        objEntityImprovements1.P_EIchange = 0;
                        objEntityImprovements1.P_Selected = false;
                        objEntityImprovements1.P_Status = "";
                        objEntityImprovements1.P_Cancelled = "";
                        objEntityImprovements1.P_GDFinance = "";
                        objEntityImprovements1.P_GDRepayment = 0;
                        objEntityImprovements1.X_RecNumber = 0;
                        objEntityImprovements1.X_SAPvalue = 0;
                        objEntityImprovements1.X_EIvalue = 0;
                        objEntityImprovements1.X_SAPrating = 0;
                        objEntityImprovements1.X_EIrating = 0;
                        objEntityImprovements1.X_SAPband = "";
                        objEntityImprovements1.X_EIband = "";
                        objEntityImprovements1.X_CO2emissions = 0;
                        objEntityImprovements1.X_EnergyCost = 0;
                        objEntityImprovements1.X_IndicativeCost = "";
                        objEntityImprovements1.X_CostSaving = 0;
                        objEntityImprovements1.X_CostSavingStd = 0;
                        objEntityImprovements1.X_CO2reduction = 0;
                        objEntityImprovements1.X_EnergyReduction = 0;
                        objEntityImprovements1.X_SAPchange = 0;
                        objEntityImprovements1.X_EIchange = 0;
                        objEntityImprovements1.X_Selected = false;
                        objEntityImprovements1.X_Status = "";
                        objEntityImprovements1.X_Cancelled = "";
                        objEntityImprovements1.X_GDFinance = "";
                        objEntityImprovements1.X_GDRepayment = 0;
                        objEntityImprovements1.X_Affects = "";
                        // Group U gets the same reset; its PV power and orientation text is
                        // cleared later in the block.
                        objEntityImprovements1.U_RecNumber = 0;
                        objEntityImprovements1.U_SAPvalue = 0;
                        objEntityImprovements1.U_EIvalue = 0;
                        objEntityImprovements1.U_SAPrating = 0;
                        objEntityImprovements1.U_EIrating = 0;
                        objEntityImprovements1.U_SAPband = "";
                        objEntityImprovements1.U_EIband = "";
                        objEntityImprovements1.U_CO2emissions = 0;
                        objEntityImprovements1.U_EnergyCost = 0;
                        objEntityImprovements1.U_IndicativeCost = "";
                        objEntityImprovements1.U_CostSaving = 0;
                        objEntityImprovements1.U_CostSavingStd = 0;
                        objEntityImprovements1.U_CO2reduction = 0;
                        objEntityImprovements1.U_EnergyReduction = 0;
                        objEntityImprovements1.U_SAPchange = 0;
                        objEntityImprovements1.U_EIchange = 0;
                        objEntityImprovements1.U_Selected = false;
                        objEntityImprovements1.U_Status = "";
                        objEntityImprovements1.U_Cancelled = "";
                        objEntityImprovements1.U_GDFinance = "";
                        objEntityImprovements1.U_GDRepayment = 0;
                        objEntityImprovements1.U_Affects = "";
                        objEntityImprovements1.V_RecNumber = 0;
                        objEntityImprovements1.V_SAPvalue = 0;
                        objEntityImprovements1.V_EIvalue = 0;
                        objEntityImprovements1.V_SAPrating = 0;
                        objEntityImprovements1.V_EIrating = 0;
                        objEntityImprovements1.V_SAPband = "";
                        objEntityImprovements1.V_EIband = "";
                        objEntityImprovements1.V_CO2emissions = 0;
                        objEntityImprovements1.V_EnergyCost = 0;
                        objEntityImprovements1.V_IndicativeCost = "";
                        objEntityImprovements1.V_CostSaving = 0;
                        objEntityImprovements1.V_CostSavingStd = 0;
                        objEntityImprovements1.V_CO2reduction = 0;
                        objEntityImprovements1.V_EnergyReduction = 0;
                        objEntityImprovements1.V_SAPchange = 0;
                        objEntityImprovements1.V_EIchange = 0;
                        objEntityImprovements1.V_Selected = false;
                        objEntityImprovements1.V_Status = "";
                        objEntityImprovements1.V_Cancelled = "";
                        objEntityImprovements1.V_GDFinance = "";
                        objEntityImprovements1.V_GDRepayment = 0;
                        objEntityImprovements1.V2_RecNumber = 0;
                        objEntityImprovements1.V2_SAPvalue = 0;
                        objEntityImprovements1.V2_EIvalue = 0;
                        objEntityImprovements1.V2_SAPrating = 0;
                        objEntityImprovements1.V2_EIrating = 0;
                        objEntityImprovements1.V2_SAPband = "";
                        objEntityImprovements1.V2_EIband = "";
                        objEntityImprovements1.V2_CO2emissions = 0;
                        objEntityImprovements1.V2_EnergyCost = 0;
                        objEntityImprovements1.V2_IndicativeCost = "";
                        objEntityImprovements1.V2_CostSaving = 0;
                        objEntityImprovements1.V2_CostSavingStd = 0;
                        objEntityImprovements1.V2_CO2reduction = 0;
                        objEntityImprovements1.V2_EnergyReduction = 0;
                        objEntityImprovements1.V2_SAPchange = 0;
                        objEntityImprovements1.V2_EIchange = 0;
                        objEntityImprovements1.V2_Selected = false;
                        objEntityImprovements1.V2_Status = "";
                        objEntityImprovements1.V2_Cancelled = "";
                        objEntityImprovements1.V2_GDFinance = "";
                        objEntityImprovements1.V2_GDRepayment = 0;
                        objEntityImprovements1.Q2_RecNumber = 0;
                        objEntityImprovements1.Q2_SAPvalue = 0;
                        objEntityImprovements1.Q2_EIvalue = 0;
                        objEntityImprovements1.Q2_SAPrating = 0;
                        objEntityImprovements1.Q2_EIrating = 0;
                        objEntityImprovements1.Q2_SAPband = "";
                        objEntityImprovements1.Q2_EIband = "";
                        objEntityImprovements1.Q2_CO2emissions = 0;
                        objEntityImprovements1.Q2_EnergyCost = 0;
                        objEntityImprovements1.Q2_IndicativeCost = "";
                        objEntityImprovements1.Q2_CostSaving = 0;
                        objEntityImprovements1.Q2_CostSavingStd = 0;
                        objEntityImprovements1.Q2_CO2reduction = 0;
                        objEntityImprovements1.Q2_EnergyReduction = 0;
                        objEntityImprovements1.Q2_SAPchange = 0;
                        objEntityImprovements1.Q2_EIchange = 0;
                        objEntityImprovements1.Q2_Selected = false;
                        objEntityImprovements1.Q2_Status = "";
                        objEntityImprovements1.Q2_Cancelled = "";
                        objEntityImprovements1.Q2_GDFinance = "";
                        objEntityImprovements1.Q2_GDRepayment = 0;
                        objEntityImprovements1.J2_RecNumber = 0;
                        objEntityImprovements1.J2_SAPvalue = 0;
                        objEntityImprovements1.J2_EIvalue = 0;
                        objEntityImprovements1.J2_SAPrating = 0;
                        objEntityImprovements1.J2_EIrating = 0;
                        objEntityImprovements1.J2_SAPband = "";
                        objEntityImprovements1.J2_EIband = "";
                        objEntityImprovements1.J2_CO2emissions = 0;
                        objEntityImprovements1.J2_EnergyCost = 0;
                        objEntityImprovements1.J2_IndicativeCost = "";
                        objEntityImprovements1.J2_CostSaving = 0;
                        objEntityImprovements1.J2_CostSavingStd = 0;
                        objEntityImprovements1.J2_CO2reduction = 0;
                        objEntityImprovements1.J2_EnergyReduction = 0;
                        objEntityImprovements1.J2_SAPchange = 0;
                        objEntityImprovements1.J2_EIchange = 0;
                        objEntityImprovements1.J2_Selected = false;
                        objEntityImprovements1.J2_Status = "";
                        objEntityImprovements1.J2_Cancelled = "";
                        objEntityImprovements1.J2_GDFinance = "";
                        objEntityImprovements1.J2_GDRepayment = 0;
                        objEntityImprovements1.Q1_RecNumber = 0;
                        objEntityImprovements1.Q1_SAPvalue = 0;
                        objEntityImprovements1.Q1_EIvalue = 0;
                        objEntityImprovements1.Q1_SAPrating = 0;
                        objEntityImprovements1.Q1_EIrating = 0;
                        objEntityImprovements1.Q1_SAPband = "";
                        objEntityImprovements1.Q1_EIband = "";
                        objEntityImprovements1.Q1_CO2emissions = 0;
                        objEntityImprovements1.Q1_EnergyCost = 0;
                        objEntityImprovements1.Q1_IndicativeCost = "";
                        objEntityImprovements1.Q1_CostSaving = 0;
                        objEntityImprovements1.Q1_CostSavingStd = 0;
                        objEntityImprovements1.Q1_CO2reduction = 0;
                        objEntityImprovements1.Q1_EnergyReduction = 0;
                        objEntityImprovements1.Q1_SAPchange = 0;
                        objEntityImprovements1.Q1_EIchange = 0;
                        objEntityImprovements1.Q1_Selected = false;
                        objEntityImprovements1.Q1_Status = "";
                        objEntityImprovements1.Q1_Cancelled = "";
                        objEntityImprovements1.Q1_GDFinance = "";
                        objEntityImprovements1.Q1_GDRepayment = 0;
                        // Groups Z1 to Z5 get the same reset and also have their heating system
                        // text cleared later.
                        objEntityImprovements1.Z1_RecNumber = 0;
                        objEntityImprovements1.Z1_SAPvalue = 0;
                        objEntityImprovements1.Z1_EIvalue = 0;
                        objEntityImprovements1.Z1_SAPrating = 0;
                        objEntityImprovements1.Z1_EIrating = 0;
                        objEntityImprovements1.Z1_SAPband = "";
                        objEntityImprovements1.Z1_EIband = "";
                        objEntityImprovements1.Z1_CO2emissions = 0;
                        objEntityImprovements1.Z1_EnergyCost = 0;
                        objEntityImprovements1.Z1_IndicativeCost = "";
                        objEntityImprovements1.Z1_CostSaving = 0;
                        objEntityImprovements1.Z1_CostSavingStd = 0;
                        objEntityImprovements1.Z1_CO2reduction = 0;
                        objEntityImprovements1.Z1_EnergyReduction = 0;
                        objEntityImprovements1.Z1_SAPchange = 0;
                        objEntityImprovements1.Z1_EIchange = 0;
                        objEntityImprovements1.Z1_Selected = false;
                        objEntityImprovements1.Z1_Status = "";
                        objEntityImprovements1.Z1_Cancelled = "";
                        objEntityImprovements1.Z1_GDFinance = "";
                        objEntityImprovements1.Z1_GDRepayment = 0;
                        objEntityImprovements1.Z2_RecNumber = 0;
                        objEntityImprovements1.Z2_SAPvalue = 0;
                        objEntityImprovements1.Z2_EIvalue = 0;
                        objEntityImprovements1.Z2_SAPrating = 0;
                        objEntityImprovements1.Z2_EIrating = 0;
                        objEntityImprovements1.Z2_SAPband = "";
                        objEntityImprovements1.Z2_EIband = "";
                        objEntityImprovements1.Z2_CO2emissions = 0;
                        objEntityImprovements1.Z2_EnergyCost = 0;
                        objEntityImprovements1.Z2_IndicativeCost = "";
                        objEntityImprovements1.Z2_CostSaving = 0;
                        objEntityImprovements1.Z2_CostSavingStd = 0;
                        objEntityImprovements1.Z2_CO2reduction = 0;
                        objEntityImprovements1.Z2_EnergyReduction = 0;
                        objEntityImprovements1.Z2_SAPchange = 0;
                        objEntityImprovements1.Z2_EIchange = 0;
                        objEntityImprovements1.Z2_Selected = false;
                        objEntityImprovements1.Z2_Status = "";
                        objEntityImprovements1.Z2_Cancelled = "";
                        objEntityImprovements1.Z2_GDFinance = "";
                        objEntityImprovements1.Z2_GDRepayment = 0;
                        objEntityImprovements1.Z3_RecNumber = 0;
                        objEntityImprovements1.Z3_SAPvalue = 0;
                        objEntityImprovements1.Z3_EIvalue = 0;
                        objEntityImprovements1.Z3_SAPrating = 0;
                        objEntityImprovements1.Z3_EIrating = 0;
                        objEntityImprovements1.Z3_SAPband = "";
                        objEntityImprovements1.Z3_EIband = "";
                        objEntityImprovements1.Z3_CO2emissions = 0;
                        objEntityImprovements1.Z3_EnergyCost = 0;
                        objEntityImprovements1.Z3_IndicativeCost = "";
                        objEntityImprovements1.Z3_CostSaving = 0;
                        objEntityImprovements1.Z3_CostSavingStd = 0;
                        objEntityImprovements1.Z3_CO2reduction = 0;
                        objEntityImprovements1.Z3_EnergyReduction = 0;
                        objEntityImprovements1.Z3_SAPchange = 0;
                        objEntityImprovements1.Z3_EIchange = 0;
                        objEntityImprovements1.Z3_Selected = false;
                        objEntityImprovements1.Z3_Status = "";
                        objEntityImprovements1.Z3_Cancelled = "";
                        objEntityImprovements1.Z3_GDFinance = "";
                        objEntityImprovements1.Z3_GDRepayment = 0;
                        objEntityImprovements1.Z4_RecNumber = 0;
                        objEntityImprovements1.Z4_SAPvalue = 0;
                        objEntityImprovements1.Z4_EIvalue = 0;
                        objEntityImprovements1.Z4_SAPrating = 0;
                        objEntityImprovements1.Z4_EIrating = 0;
                        objEntityImprovements1.Z4_SAPband = "";
                        objEntityImprovements1.Z4_EIband = "";
                        objEntityImprovements1.Z4_CO2emissions = 0;
                        objEntityImprovements1.Z4_EnergyCost = 0;
                        objEntityImprovements1.Z4_IndicativeCost = "";
                        objEntityImprovements1.Z4_CostSaving = 0;
                        objEntityImprovements1.Z4_CostSavingStd = 0;
                        objEntityImprovements1.Z4_CO2reduction = 0;
                        objEntityImprovements1.Z4_EnergyReduction = 0;
                        objEntityImprovements1.Z4_SAPchange = 0;
                        objEntityImprovements1.Z4_EIchange = 0;
                        objEntityImprovements1.Z4_Selected = false;
                        objEntityImprovements1.Z4_Status = "";
                        objEntityImprovements1.Z4_Cancelled = "";
                        objEntityImprovements1.Z4_GDFinance = "";
                        objEntityImprovements1.Z4_GDRepayment = 0;
                        objEntityImprovements1.Z5_RecNumber = 0;
                        objEntityImprovements1.Z5_SAPvalue = 0;
                        objEntityImprovements1.Z5_EIvalue = 0;
                        objEntityImprovements1.Z5_SAPrating = 0;
                        objEntityImprovements1.Z5_EIrating = 0;
                        objEntityImprovements1.Z5_SAPband = "";
                        objEntityImprovements1.Z5_EIband = "";
                        objEntityImprovements1.Z5_CO2emissions = 0;
                        objEntityImprovements1.Z5_EnergyCost = 0;
                        objEntityImprovements1.Z5_IndicativeCost = "";
                        objEntityImprovements1.Z5_CostSaving = 0;
                        objEntityImprovements1.Z5_CostSavingStd = 0;
                        objEntityImprovements1.Z5_CO2reduction = 0;
                        objEntityImprovements1.Z5_EnergyReduction = 0;
                        objEntityImprovements1.Z5_SAPchange = 0;
                        objEntityImprovements1.Z5_EIchange = 0;
                        objEntityImprovements1.Z5_Selected = false;
                        objEntityImprovements1.Z5_Status = "";
                        objEntityImprovements1.Z5_Cancelled = "";
                        objEntityImprovements1.Z5_GDFinance = "";
                        objEntityImprovements1.Z5_GDRepayment = 0;
                        objEntityImprovements1.Q1_RecNumber = 0;
                        objEntityImprovements1.Q1_SAPvalue = 0;
                        objEntityImprovements1.Q1_EIvalue = 0;
                        objEntityImprovements1.Q1_SAPrating = 0;
                        objEntityImprovements1.Q1_EIrating = 0;
                        objEntityImprovements1.Q1_SAPband = "";
                        objEntityImprovements1.Q1_EIband = "";
                        objEntityImprovements1.Q1_CO2emissions = 0;
                        objEntityImprovements1.Q1_EnergyCost = 0;
                        objEntityImprovements1.Q1_IndicativeCost = "";
                        objEntityImprovements1.Q1_CostSaving = 0;
                        objEntityImprovements1.Q1_CostSavingStd = 0;
                        objEntityImprovements1.Q1_CO2reduction = 0;
                        objEntityImprovements1.Q1_EnergyReduction = 0;
                        objEntityImprovements1.Q1_SAPchange = 0;
                        objEntityImprovements1.Q1_EIchange = 0;
                        objEntityImprovements1.Q1_Selected = false;
                        objEntityImprovements1.Q1_Status = "";
                        objEntityImprovements1.Q1_Cancelled = "";
                        objEntityImprovements1.Q1_GDFinance = "";
                        objEntityImprovements1.Q1_GDRepayment = 0;
                        // Measure-specific detail fields: the thicknesses, percentages and heating
                        // system names stored on the measures are set to empty text.
                        objEntityImprovements1.A_RoofInsulationThickness = "";
                        objEntityImprovements1.A2_RoofInsulationThickness = "";
                        objEntityImprovements1.A3_RoomsInRoofInsulationThickness = "";
                        // Every B selection flag, for the main part, each extension and their
                        // alternatives, is cleared.
                        objEntityImprovements1.B_SelectedMain = false;
                        objEntityImprovements1.B_SelectedExtension = false;
                        objEntityImprovements1.B_SelectedExtension2 = false;
                        objEntityImprovements1.B_SelectedExtension3 = false;
                        objEntityImprovements1.B_SelectedExtension4 = false;
                        objEntityImprovements1.B_SelectedAlt = false;
                        objEntityImprovements1.B_SelectedExtensionAlt = false;
                        objEntityImprovements1.B_SelectedExtension2Alt = false;
                        objEntityImprovements1.B_SelectedExtension3Alt = false;
                        objEntityImprovements1.B_SelectedExtension4Alt = false;
                        objEntityImprovements1.Q2_WallInsulationThickness = "";
                        objEntityImprovements1.Q_WallInsulationType = "";
                        objEntityImprovements1.Q_WallInsulationThickness = "";
                        objEntityImprovements1.Q_Percentage = "";
                        objEntityImprovements1.Q1_WallInsulationType = "";
                        objEntityImprovements1.Q1_WallInsulationThickness = "";
                        objEntityImprovements1.Q1_Percentage = "";
                        objEntityImprovements1.W_FloorInsulationThickness = "";
                        objEntityImprovements1.G_ControlType = "";
                        objEntityImprovements1.I_HeatingSystems = "";
                        objEntityImprovements1.S_HeatingSystems = "";
                        objEntityImprovements1.T_HeatingSystems = "";
                        objEntityImprovements1.R_HeatingSystems = "";
                        objEntityImprovements1.J_HeatingSystems = "";
                        objEntityImprovements1.K_HeatingSystems = "";
                        objEntityImprovements1.L_HeatingSystems = "";
                        objEntityImprovements1.M_HeatingSystems = "";
                        objEntityImprovements1.Z1_HeatingSystems = "";
                        objEntityImprovements1.Z4_HeatingSystems = "";
                        objEntityImprovements1.Z2_HeatingSystems = "";
                        objEntityImprovements1.Z5_HeatingSystems = "";
                        objEntityImprovements1.Z3_HeatingSystems = "";
                        objEntityImprovements1.N_SolarHeatingArea = "";
                        objEntityImprovements1.N_SolarHeatingOrientation = "";
                        objEntityImprovements1.O_Percentage = "";
                        objEntityImprovements1.O2_Percentage = "";
                        objEntityImprovements1.P_Percentage = "";
                        objEntityImprovements1.U_PVPower = "";
                        objEntityImprovements1.U_PVOrientation = "";
                        // Every conditional flag is cleared, including the B flags for unknown,
                        // as-built and narrow cavities, access issues, high exposure, system build
                        // and stone.
                        objEntityImprovements1.A_Conditional = false;
                        objEntityImprovements1.A2_Conditional = false;
                        objEntityImprovements1.A3_Conditional = false;
                        objEntityImprovements1.B_Conditional_CavityUnknown = false;
                        objEntityImprovements1.B_Conditional_CavityAsBuilt = false;
                        objEntityImprovements1.B_Conditional_NarrowCavity = false;
                        objEntityImprovements1.B_Conditional_AccessIssues = false;
                        objEntityImprovements1.B_Conditional_HighExposure = false;
                        objEntityImprovements1.B_Conditional_SystemBuild = false;
                        objEntityImprovements1.B_Conditional_Stone = false;
                        objEntityImprovements1.Q_Conditional = false;
                        objEntityImprovements1.Q1_Conditional = false;
                        objEntityImprovements1.C_Conditional = false;
                        objEntityImprovements1.F_Conditional = false;
                        objEntityImprovements1.W_Conditional = false;
                        objEntityImprovements1.T_Conditional = false;
                        // The before/after U-values of the insulation measures are zeroed.
                        objEntityImprovements1.A_UValueBefore = 0;
                        objEntityImprovements1.A_UValueAfter = 0;
                        objEntityImprovements1.A2_UValueBefore = 0;
                        objEntityImprovements1.A2_UValueAfter = 0;
                        objEntityImprovements1.A3_UValueBefore = 0;
                        objEntityImprovements1.A3_UValueAfter = 0;
                        objEntityImprovements1.B_UValueBefore = 0;
                        objEntityImprovements1.B_UValueAfter = 0;
                        objEntityImprovements1.Q_UValueBefore = 0;
                        objEntityImprovements1.Q_UValueAfter = 0;
                        objEntityImprovements1.W1_UValueBefore = 0;
                        objEntityImprovements1.W1_UValueAfter = 0;
                        objEntityImprovements1.W2_UValueBefore = 0;
                        objEntityImprovements1.W2_UValueAfter = 0;
                        // The before/after values held as text are cleared to empty strings; the
                        // numeric ones are zeroed.
                        objEntityImprovements1.C_CylinderInsulationBefore = "";
                        objEntityImprovements1.C_CylinderInsulationAfter = "";
                        objEntityImprovements1.D_PercentDraughtStrippedBefore = "";
                        objEntityImprovements1.D_PercentDraughtStrippedAfter = "";
                        objEntityImprovements1.E_LELpercentageBefore = 0;
                        objEntityImprovements1.E_LELpercentageAfter = 0;
                        objEntityImprovements1.G_HeatingControlTypeBefore = "";
                        objEntityImprovements1.G_HeatingControlTypeAfter = "";
                        objEntityImprovements1.H_HeatingControlTypeBefore = "";
                        objEntityImprovements1.H_HeatingControlTypeAfter = "";
                        // Before/after boiler efficiencies are zeroed for every heating measure
                        // group listed.
                        objEntityImprovements1.J_BoilerEfficiencyBefore = 0;
                        objEntityImprovements1.J_BoilerEfficiencyAfter = 0;
                        objEntityImprovements1.K_BoilerEfficiencyBefore = 0;
                        objEntityImprovements1.K_BoilerEfficiencyAfter = 0;
                        objEntityImprovements1.I_BoilerEfficiencyBefore = 0;
                        objEntityImprovements1.I_BoilerEfficiencyAfter = 0;
                        objEntityImprovements1.R_BoilerEfficiencyBefore = 0;
                        objEntityImprovements1.R_BoilerEfficiencyAfter = 0;
                        objEntityImprovements1.S_BoilerEfficiencyBefore = 0;
                        objEntityImprovements1.S_BoilerEfficiencyAfter = 0;
                        objEntityImprovements1.T_BoilerEfficiencyBefore = 0;
                        objEntityImprovements1.T_BoilerEfficiencyAfter = 0;
                        objEntityImprovements1.L2_BoilerEfficiencyBefore = 0;
                        objEntityImprovements1.L2_BoilerEfficiencyAfter = 0;
                        objEntityImprovements1.M_BoilerEfficiencyBefore = 0;
                        objEntityImprovements1.M_BoilerEfficiencyAfter = 0;
                        objEntityImprovements1.O_UValueBefore = 0;
                        objEntityImprovements1.O_UValueAfter = 0;
                        objEntityImprovements1.P_UValueBefore = 0;
                        objEntityImprovements1.P_UValueAfter = 0;
                        objEntityImprovements1.X_UValueBefore = 0;
                        objEntityImprovements1.X_UValueAfter = 0;
                        objEntityImprovements1.Q2_UValueBefore = 0;
                        objEntityImprovements1.Q2_UValueAfter = 0;
                        objEntityImprovements1.J2_BoilerEfficiencyBefore = 0;
                        objEntityImprovements1.J2_BoilerEfficiencyAfter = 0;
                        objEntityImprovements1.Z1_BoilerEfficiencyBefore = 0;
                        objEntityImprovements1.Z1_BoilerEfficiencyAfter = 0;
                        objEntityImprovements1.Z2_BoilerEfficiencyBefore = 0;
                        objEntityImprovements1.Z2_BoilerEfficiencyAfter = 0;
                        objEntityImprovements1.Z3_BoilerEfficiencyBefore = 0;
                        objEntityImprovements1.Z3_BoilerEfficiencyAfter = 0;
                        // objEntityImprovements2 holds the remaining per-measure figures. The
                        // summary CO2 kilogram totals are zeroed first, because the record gives
                        // only tonnes.
                        objEntityImprovements2.Current_CO2emissionsKG = 0;
                        objEntityImprovements2.Potential_CO2emissionsKG = 0;
                        objEntityImprovements2.Enhanced_CO2emissionsKG = 0;
                        objEntityImprovements2.B4_UValueBefore = 0;
                        objEntityImprovements2.B4_UValueAfter = 0;
                        // Each measure's primary energy, carbon saving, payback, improvement cost,
                        // area and CO2 kilogram figures are zeroed, following the same groups as
                        // the first entity.
                        objEntityImprovements2.A_PrimaryEnergy = 0;
                        objEntityImprovements2.A_CarbonSavingCERO = 0;
                        objEntityImprovements2.A_CarbonSavingCSCO = 0;
                        objEntityImprovements2.A_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.A_Payback = 0;
                        objEntityImprovements2.A_ImprovementCost = 0;
                        objEntityImprovements2.A_Area = 0;
                        objEntityImprovements2.A_CO2emissionsKG = 0;
                        objEntityImprovements2.A_CO2reductionKG = 0;
                        objEntityImprovements2.A2_PrimaryEnergy = 0;
                        objEntityImprovements2.A2_CarbonSavingCERO = 0;
                        objEntityImprovements2.A2_CarbonSavingCSCO = 0;
                        objEntityImprovements2.A2_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.A2_Payback = 0;
                        objEntityImprovements2.A2_ImprovementCost = 0;
                        objEntityImprovements2.A2_CO2emissionsKG = 0;
                        objEntityImprovements2.A2_CO2reductionKG = 0;
                        objEntityImprovements2.A3_PrimaryEnergy = 0;
                        objEntityImprovements2.A3_CarbonSavingCERO = 0;
                        objEntityImprovements2.A3_CarbonSavingCSCO = 0;
                        objEntityImprovements2.A3_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.A3_Payback = 0;
                        objEntityImprovements2.A3_ImprovementCost = 0;
                        objEntityImprovements2.A3_CO2emissionsKG = 0;
                        objEntityImprovements2.A3_CO2reductionKG = 0;
                        objEntityImprovements2.B_PrimaryEnergy = 0;
                        objEntityImprovements2.B_CarbonSavingCERO = 0;
                        objEntityImprovements2.B_CarbonSavingCSCO = 0;
                        objEntityImprovements2.B_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.B_Payback = 0;
                        objEntityImprovements2.B_ImprovementCost = 0;
                        objEntityImprovements2.B_Area = 0;
                        objEntityImprovements2.B_CO2emissionsKG = 0;
                        objEntityImprovements2.B_CO2reductionKG = 0;
                        objEntityImprovements2.B4_PrimaryEnergy = 0;
                        objEntityImprovements2.B4_CarbonSavingCERO = 0;
                        objEntityImprovements2.B4_CarbonSavingCSCO = 0;
                        objEntityImprovements2.B4_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.B4_Payback = 0;
                        objEntityImprovements2.B4_ImprovementCost = 0;
                        objEntityImprovements2.B4_Area = 0;
                        objEntityImprovements2.B4_CO2emissionsKG = 0;
                        objEntityImprovements2.B4_CO2reductionKG = 0;
                        objEntityImprovements2.Q_PrimaryEnergy = 0;
                        objEntityImprovements2.Q_CarbonSavingCERO = 0;
                        objEntityImprovements2.Q_CarbonSavingCSCO = 0;
                        objEntityImprovements2.Q_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.Q_Payback = 0;
                        objEntityImprovements2.Q_ImprovementCost = 0;
                        objEntityImprovements2.Q_Area = 0;
                        objEntityImprovements2.Q_CO2emissionsKG = 0;
                        objEntityImprovements2.Q_CO2reductionKG = 0;
                        objEntityImprovements2.W1_PrimaryEnergy = 0;
                        objEntityImprovements2.W1_CarbonSavingCERO = 0;
                        objEntityImprovements2.W1_CarbonSavingCSCO = 0;
                        objEntityImprovements2.W1_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.W1_Payback = 0;
                        objEntityImprovements2.W1_ImprovementCost = 0;
                        objEntityImprovements2.W1_CO2emissionsKG = 0;
                        objEntityImprovements2.W1_CO2reductionKG = 0;
                        objEntityImprovements2.W2_PrimaryEnergy = 0;
                        objEntityImprovements2.W2_CarbonSavingCERO = 0;
                        objEntityImprovements2.W2_CarbonSavingCSCO = 0;
                        objEntityImprovements2.W2_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.W2_Payback = 0;
                        objEntityImprovements2.W2_ImprovementCost = 0;
                        objEntityImprovements2.W2_CO2emissionsKG = 0;
                        objEntityImprovements2.W2_CO2reductionKG = 0;
                        objEntityImprovements2.C_PrimaryEnergy = 0;
                        objEntityImprovements2.C_CarbonSavingCERO = 0;
                        objEntityImprovements2.C_CarbonSavingCSCO = 0;
                        objEntityImprovements2.C_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.C_Payback = 0;
                        objEntityImprovements2.C_ImprovementCost = 0;
                        objEntityImprovements2.C_CO2emissionsKG = 0;
                        objEntityImprovements2.C_CO2reductionKG = 0;
                        objEntityImprovements2.D_PrimaryEnergy = 0;
                        objEntityImprovements2.D_CarbonSavingCERO = 0;
                        objEntityImprovements2.D_CarbonSavingCSCO = 0;
                        objEntityImprovements2.D_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.D_Payback = 0;
                        objEntityImprovements2.D_ImprovementCost = 0;
                        objEntityImprovements2.D_CO2emissionsKG = 0;
                        objEntityImprovements2.D_CO2reductionKG = 0;
                        objEntityImprovements2.E_PrimaryEnergy = 0;
                        objEntityImprovements2.E_CarbonSavingCERO = 0;
                        objEntityImprovements2.E_CarbonSavingCSCO = 0;
                        objEntityImprovements2.E_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.E_Payback = 0;
                        objEntityImprovements2.E_ImprovementCost = 0;
                        objEntityImprovements2.E_CO2emissionsKG = 0;
                        objEntityImprovements2.E_CO2reductionKG = 0;
                        objEntityImprovements2.F_PrimaryEnergy = 0;
                        objEntityImprovements2.F_CarbonSavingCERO = 0;
                        objEntityImprovements2.F_CarbonSavingCSCO = 0;
                        objEntityImprovements2.F_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.F_Payback = 0;
                        objEntityImprovements2.F_ImprovementCost = 0;
                        objEntityImprovements2.F_CO2emissionsKG = 0;
                        objEntityImprovements2.F_CO2reductionKG = 0;
                        objEntityImprovements2.G_PrimaryEnergy = 0;
                        objEntityImprovements2.G_CarbonSavingCERO = 0;
                        objEntityImprovements2.G_CarbonSavingCSCO = 0;
                        objEntityImprovements2.G_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.G_Payback = 0;
                        objEntityImprovements2.G_ImprovementCost = 0;
                        objEntityImprovements2.G_CO2emissionsKG = 0;
                        objEntityImprovements2.G_CO2reductionKG = 0;
                        objEntityImprovements2.H_PrimaryEnergy = 0;
                        objEntityImprovements2.H_CarbonSavingCERO = 0;
                        objEntityImprovements2.H_CarbonSavingCSCO = 0;
                        objEntityImprovements2.H_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.H_Payback = 0;
                        objEntityImprovements2.H_ImprovementCost = 0;
                        objEntityImprovements2.H_CO2emissionsKG = 0;
                        objEntityImprovements2.H_CO2reductionKG = 0;
                        objEntityImprovements2.J_PrimaryEnergy = 0;
                        objEntityImprovements2.J_CarbonSavingCERO = 0;
                        objEntityImprovements2.J_CarbonSavingCSCO = 0;
                        objEntityImprovements2.J_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.J_Payback = 0;
                        objEntityImprovements2.J_ImprovementCost = 0;
                        objEntityImprovements2.J_CO2emissionsKG = 0;
                        objEntityImprovements2.J_CO2reductionKG = 0;
                        objEntityImprovements2.K_PrimaryEnergy = 0;
                        objEntityImprovements2.K_CarbonSavingCERO = 0;
                        objEntityImprovements2.K_CarbonSavingCSCO = 0;
                        objEntityImprovements2.K_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.K_Payback = 0;
                        objEntityImprovements2.K_ImprovementCost = 0;
                        objEntityImprovements2.K_CO2emissionsKG = 0;
                        objEntityImprovements2.K_CO2reductionKG = 0;
                        objEntityImprovements2.I_PrimaryEnergy = 0;
                        objEntityImprovements2.I_CarbonSavingCERO = 0;
                        objEntityImprovements2.I_CarbonSavingCSCO = 0;
                        objEntityImprovements2.I_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.I_Payback = 0;
                        objEntityImprovements2.I_ImprovementCost = 0;
                        objEntityImprovements2.I_CO2emissionsKG = 0;
                        objEntityImprovements2.I_CO2reductionKG = 0;
                        objEntityImprovements2.R_PrimaryEnergy = 0;
                        objEntityImprovements2.R_CarbonSavingCERO = 0;
                        objEntityImprovements2.R_CarbonSavingCSCO = 0;
                        objEntityImprovements2.R_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.R_Payback = 0;
                        objEntityImprovements2.R_ImprovementCost = 0;
                        objEntityImprovements2.R_CO2emissionsKG = 0;
                        objEntityImprovements2.R_CO2reductionKG = 0;
                        objEntityImprovements2.S_PrimaryEnergy = 0;
                        objEntityImprovements2.S_CarbonSavingCERO = 0;
                        objEntityImprovements2.S_CarbonSavingCSCO = 0;
                        objEntityImprovements2.S_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.S_Payback = 0;
                        objEntityImprovements2.S_ImprovementCost = 0;
                        objEntityImprovements2.S_CO2emissionsKG = 0;
                        objEntityImprovements2.S_CO2reductionKG = 0;
                        objEntityImprovements2.T_PrimaryEnergy = 0;
                        objEntityImprovements2.T_CarbonSavingCERO = 0;
                        objEntityImprovements2.T_CarbonSavingCSCO = 0;
                        objEntityImprovements2.T_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.T_Payback = 0;
                        objEntityImprovements2.T_ImprovementCost = 0;
                        objEntityImprovements2.T_CO2emissionsKG = 0;
                        objEntityImprovements2.T_CO2reductionKG = 0;
                        objEntityImprovements2.T2_PrimaryEnergy = 0;
                        objEntityImprovements2.T2_CarbonSavingCERO = 0;
                        objEntityImprovements2.T2_CarbonSavingCSCO = 0;
                        objEntityImprovements2.T2_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.T2_Payback = 0;
                        objEntityImprovements2.T2_ImprovementCost = 0;
                        objEntityImprovements2.T2_CO2emissionsKG = 0;
                        objEntityImprovements2.T2_CO2reductionKG = 0;
                        objEntityImprovements2.L2_PrimaryEnergy = 0;
                        objEntityImprovements2.L2_CarbonSavingCERO = 0;
                        objEntityImprovements2.L2_CarbonSavingCSCO = 0;
                        objEntityImprovements2.L2_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.L2_Payback = 0;
                        objEntityImprovements2.L2_ImprovementCost = 0;
                        objEntityImprovements2.L2_CO2emissionsKG = 0;
                        objEntityImprovements2.L2_CO2reductionKG = 0;
                        objEntityImprovements2.M_PrimaryEnergy = 0;
                        objEntityImprovements2.M_CarbonSavingCERO = 0;
                        objEntityImprovements2.M_CarbonSavingCSCO = 0;
                        objEntityImprovements2.M_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.M_ImprovementCost = 0;
                        // Group M in this entity has its area zeroed alongside the other figures.
                        objEntityImprovements2.M_Area = 0;
                        objEntityImprovements2.M_CO2emissionsKG = 0;
                        objEntityImprovements2.M_CO2reductionKG = 0;
                        objEntityImprovements2.N_PrimaryEnergy = 0;
                        objEntityImprovements2.N_CarbonSavingCERO = 0;
                        objEntityImprovements2.N_CarbonSavingCSCO = 0;
                        objEntityImprovements2.N_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.N_Payback = 0;
                        objEntityImprovements2.N_ImprovementCost = 0;
                        objEntityImprovements2.N_CO2emissionsKG = 0;
                        objEntityImprovements2.N_CO2reductionKG = 0;
                        objEntityImprovements2.Y_PrimaryEnergy = 0;
                        objEntityImprovements2.Y_CarbonSavingCERO = 0;
                        objEntityImprovements2.Y_CarbonSavingCSCO = 0;
                        objEntityImprovements2.Y_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.Y_Payback = 0;
                        objEntityImprovements2.Y_ImprovementCost = 0;
                        objEntityImprovements2.Y_CO2emissionsKG = 0;
                        objEntityImprovements2.Y_CO2reductionKG = 0;
                        objEntityImprovements2.O_PrimaryEnergy = 0;
                        objEntityImprovements2.O_CarbonSavingCERO = 0;
                        objEntityImprovements2.O_CarbonSavingCSCO = 0;
                        objEntityImprovements2.O_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.O_Payback = 0;
                        objEntityImprovements2.O_ImprovementCost = 0;
                        objEntityImprovements2.O_Area = 0;
                        objEntityImprovements2.O_CO2emissionsKG = 0;
                        objEntityImprovements2.O_CO2reductionKG = 0;
                        objEntityImprovements2.O2_PrimaryEnergy = 0;
                        objEntityImprovements2.O2_CarbonSavingCERO = 0;
                        objEntityImprovements2.O2_CarbonSavingCSCO = 0;
                        objEntityImprovements2.O2_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.O2_Payback = 0;
                        objEntityImprovements2.O2_ImprovementCost = 0;
                        objEntityImprovements2.O2_CO2emissionsKG = 0;
                        objEntityImprovements2.O2_CO2reductionKG = 0;
                        objEntityImprovements2.O3_PrimaryEnergy = 0;
                        objEntityImprovements2.O3_CarbonSavingCERO = 0;
                        objEntityImprovements2.O3_CarbonSavingCSCO = 0;
                        objEntityImprovements2.O3_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.O3_Payback = 0;
                        objEntityImprovements2.O3_ImprovementCost = 0;
                        objEntityImprovements2.O3_Area = 0;
                        objEntityImprovements2.O3_CO2emissionsKG = 0;
                        objEntityImprovements2.O3_CO2reductionKG = 0;
                        objEntityImprovements2.P_PrimaryEnergy = 0;
                        objEntityImprovements2.P_CarbonSavingCERO = 0;
                        objEntityImprovements2.P_CarbonSavingCSCO = 0;
                        objEntityImprovements2.P_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.P_Payback = 0;
                        objEntityImprovements2.P_ImprovementCost = 0;
                        objEntityImprovements2.P_CO2emissionsKG = 0;
                        objEntityImprovements2.P_CO2reductionKG = 0;
                        objEntityImprovements2.X_PrimaryEnergy = 0;
                        objEntityImprovements2.X_CarbonSavingCERO = 0;
                        objEntityImprovements2.X_CarbonSavingCSCO = 0;
                        objEntityImprovements2.X_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.X_Payback = 0;
                        objEntityImprovements2.X_ImprovementCost = 0;
                        objEntityImprovements2.X_CO2emissionsKG = 0;
                        objEntityImprovements2.X_CO2reductionKG = 0;
                        objEntityImprovements2.U_PrimaryEnergy = 0;
                        objEntityImprovements2.U_CarbonSavingCERO = 0;
                        objEntityImprovements2.U_CarbonSavingCSCO = 0;
                        objEntityImprovements2.U_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.U_Payback = 0;
                        objEntityImprovements2.U_ImprovementCost = 0;
                        objEntityImprovements2.U_CO2emissionsKG = 0;
                        objEntityImprovements2.U_CO2reductionKG = 0;
                        objEntityImprovements2.V_PrimaryEnergy = 0;
                        objEntityImprovements2.V_CarbonSavingCERO = 0;
                        objEntityImprovements2.V_CarbonSavingCSCO = 0;
                        objEntityImprovements2.V_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.V_Payback = 0;
                        objEntityImprovements2.V_ImprovementCost = 0;
                        objEntityImprovements2.V_CO2emissionsKG = 0;
                        objEntityImprovements2.V_CO2reductionKG = 0;
                        objEntityImprovements2.V2_PrimaryEnergy = 0;
                        objEntityImprovements2.V2_CarbonSavingCERO = 0;
                        objEntityImprovements2.V2_CarbonSavingCSCO = 0;
                        objEntityImprovements2.V2_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.V2_Payback = 0;
                        objEntityImprovements2.V2_ImprovementCost = 0;
                        objEntityImprovements2.V2_CO2emissionsKG = 0;
                        objEntityImprovements2.V2_CO2reductionKG = 0;
                        objEntityImprovements2.Q2_PrimaryEnergy = 0;
                        objEntityImprovements2.Q2_CarbonSavingCERO = 0;
                        objEntityImprovements2.Q2_CarbonSavingCSCO = 0;
                        objEntityImprovements2.Q2_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.Q2_Payback = 0;
                        objEntityImprovements2.Q2_ImprovementCost = 0;
                        objEntityImprovements2.Q2_CO2emissionsKG = 0;
                        objEntityImprovements2.Q2_CO2reductionKG = 0;
                        objEntityImprovements2.J2_PrimaryEnergy = 0;
                        objEntityImprovements2.J2_CarbonSavingCERO = 0;
                        objEntityImprovements2.J2_CarbonSavingCSCO = 0;
                        objEntityImprovements2.J2_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.J2_Payback = 0;
                        objEntityImprovements2.J2_ImprovementCost = 0;
                        objEntityImprovements2.J2_CO2emissionsKG = 0;
                        objEntityImprovements2.J2_CO2reductionKG = 0;
                        objEntityImprovements2.Q1_PrimaryEnergy = 0;
                        objEntityImprovements2.Q1_CarbonSavingCERO = 0;
                        objEntityImprovements2.Q1_CarbonSavingCSCO = 0;
                        objEntityImprovements2.Q1_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.Q1_Payback = 0;
                        objEntityImprovements2.Q1_ImprovementCost = 0;
                        objEntityImprovements2.Q1_CO2emissionsKG = 0;
                        objEntityImprovements2.Q1_CO2reductionKG = 0;
                        objEntityImprovements2.Z1_PrimaryEnergy = 0;
                        objEntityImprovements2.Z1_CarbonSavingCERO = 0;
                        objEntityImprovements2.Z1_CarbonSavingCSCO = 0;
                        objEntityImprovements2.Z1_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.Z1_Payback = 0;
                        objEntityImprovements2.Z1_ImprovementCost = 0;
                        objEntityImprovements2.Z1_CO2emissionsKG = 0;
                        objEntityImprovements2.Z1_CO2reductionKG = 0;
                        objEntityImprovements2.Z2_PrimaryEnergy = 0;
                        objEntityImprovements2.Z2_CarbonSavingCERO = 0;
                        objEntityImprovements2.Z2_CarbonSavingCSCO = 0;
                        objEntityImprovements2.Z2_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.Z2_Payback = 0;
                        objEntityImprovements2.Z2_ImprovementCost = 0;
                        objEntityImprovements2.Z2_CO2emissionsKG = 0;
                        objEntityImprovements2.Z2_CO2reductionKG = 0;
                        objEntityImprovements2.Z3_PrimaryEnergy = 0;
                        objEntityImprovements2.Z3_CarbonSavingCERO = 0;
                        objEntityImprovements2.Z3_CarbonSavingCSCO = 0;
                        objEntityImprovements2.Z3_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.Z3_Payback = 0;
                        objEntityImprovements2.Z3_ImprovementCost = 0;
                        objEntityImprovements2.Z3_CO2emissionsKG = 0;
                        objEntityImprovements2.Z3_CO2reductionKG = 0;
                        objEntityImprovements2.Z4_PrimaryEnergy = 0;
                        objEntityImprovements2.Z4_CarbonSavingCERO = 0;
                        objEntityImprovements2.Z4_CarbonSavingCSCO = 0;
                        objEntityImprovements2.Z4_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.Z4_Payback = 0;
                        objEntityImprovements2.Z4_ImprovementCost = 0;
                        objEntityImprovements2.Z4_CO2emissionsKG = 0;
                        objEntityImprovements2.Z4_CO2reductionKG = 0;
                        objEntityImprovements2.Z5_PrimaryEnergy = 0;
                        objEntityImprovements2.Z5_CarbonSavingCERO = 0;
                        objEntityImprovements2.Z5_CarbonSavingCSCO = 0;
                        objEntityImprovements2.Z5_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.Z5_Payback = 0;
                        objEntityImprovements2.Z5_ImprovementCost = 0;
                        objEntityImprovements2.Z5_CO2emissionsKG = 0;
                        objEntityImprovements2.Z5_CO2reductionKG = 0;
                        objEntityImprovements2.Q1_PrimaryEnergy = 0;
                        objEntityImprovements2.Q1_CarbonSavingCERO = 0;
                        objEntityImprovements2.Q1_CarbonSavingCSCO = 0;
                        objEntityImprovements2.Q1_CarbonSavingHHCRO = 0;
                        objEntityImprovements2.Q1_Payback = 0;
                        objEntityImprovements2.Q1_ImprovementCost = 0;
                        objEntityImprovements2.Q1_CO2emissionsKG = 0;
                        objEntityImprovements2.Q1_CO2reductionKG = 0;
                        // Hands both edited improvement entities back to the module by reference;
                        // the result entities were already saved above.
                        UserInterface.Module_RdSAP_994.SetDataImprovements(ref objEntityImprovements1, ref objEntityImprovements2);
                    }

                    // Shown after a successful RetrieveData. Since success requires a non-null
                    // record, the copy above always ran before this notice.
                    UserInterface.NotifyLongXS("EPC Details, Energy Calculation Results and Improvement Measures Successfully Retrieved", "#347235", "#FFFFFF", true, true);
                }
                else
                {
                    // Shown when the fetch returned null, the project ID was not positive, or a
                    // SyncException occurred; RetrieveData has already shown the exception message
                    // in the last case.
                    UserInterface.NotifyLongXS("EPC Details, Energy Calculation Results and Improvement Measures NOT Retrieved", "#9F000F", "#FFFFFF", true, true);
                }
            }
            else
            {
                // Reports the first missing precondition only: a missing send is reported before a
                // missing open step.
                if (!bDataSent)
                {
                    UserInterface.NotifyLongXS("Firstly, You MUST Send the Energy Assessment Data", "#9F000F", "#FFFFFF", true, true);
                }
                else if (!bEPCLodged)
                {
                    // Shown when data was sent but the open step has not succeeded for this send.
                    UserInterface.NotifyLongXS("Secondly, You MUST a) Select the EPC Address, b) Calculate the Energy Ratings, c) Save the Results and d) Lodge the EPC (optional)", "#9F000F", "#FFFFFF", true, true);
                }
            }
        }

        /// <summary>
        /// Sends the current RdSAP property to the lodgement service through Sync.LodgeAssessment.
        /// On success it links the new assessment ID to the property and returns true; a returned
        /// ID of zero or less, or a SyncException, gives false.
        /// </summary>
        protected async Task<bool> SendData()
        {
            // Shown before the call starts, so the user sees progress while the await is pending.
            UserInterface.NotifyLongXS("Sending Energy Assessment Data...", "#9F000F", "#FFFFFF", true, true);

            bool bResult;

            // The module's Property is both the data that is sent and the object the new
            // assessment ID is linked to.
            Address objAddress = UserInterface.Module_RdSAP_994.Property;
            // A missing RdSAPProjectID is passed as -1.
            int intRdSAPProjectID = UserInterface.Module_RdSAP_994.Property.RdSAPProjectID ?? -1;

            try
            {
                // A new Sync instance per call. The returned value is taken as the new assessment
                // ID, and only values above zero count as success.
                int intNewAssessmentID = await new DralaVio.Core.Sync.Sync().LodgeAssessment(objAddress, intRdSAPProjectID);
                bResult = (intNewAssessmentID > 0);

                if (bResult)
                {
                    // Only a positive ID is linked to the property, so a failed send leaves the
                    // existing link untouched.
                    UserInterface.Module_RdSAP_994.Property.AssoicateRdSAPAssessment(intNewAssessmentID);
                }
            }
            catch (SyncException e)
            {
                // Only SyncException is caught here. Any other exception leaves SendData and
                // reaches the awaiting click handler.
                bResult = false;
                // The failure is audited with the exception before the message is shown to the
                // user.
                AppAudit.AuditError("EPC Data could not be sent for lodgement", e);
                // The exception's own message is shown, followed by the handler's generic "NOT
                // Sent" notice.
                UserInterface.NotifyLongXS(e.Message, "#9F000F", "#FFFFFF", true, true);
            }

            // The value that btnSendData_OnButtonClicked stores in bDataSent.
            return bResult;
        }

        // Open the online lodgement software, logged in, for the current project
        protected async Task<bool> OpenOnlineSoftware()
        {
            // Starts as true and becomes false only when there is no positive project ID.
            bool bResult = true;
            // A missing RdSAPProjectID becomes -1, which the check below rejects.
            int intRdSAPProjectID = UserInterface.Module_RdSAP_994.Property.RdSAPProjectID ?? -1;

            // The project ID is logged as text, so a missing ID appears as "-1" in the audit.
            AppAudit.AuditAction("Open Lodgement Page (remote)", intRdSAPProjectID.ToString());

            if (intRdSAPProjectID <= 0)
            {
                // Without a positive ID no source is loaded. GetData still shows the web view,
                // with whatever content it already had.
                bResult = false; // Unable to fetch calculation data without an Id
            }
            else
            {
                // The lodgement address comes from the active configuration, read fresh on each
                // call.
                var url = Core.Config.Active.LodgementURL;
                // Loads a locally built HTML page instead of navigating to the URL. That page then
                // posts the login form itself, which fires the Navigating and Navigated handlers.
                wvLodgement.Source = new HtmlWebViewSource
                {
                    Html = GetAutoLoginContent(url, intRdSAPProjectID)
                };
            }

            // True here means the login page was loaded into the web view; GetData stores this
            // value in bEPCLodged.
            return bResult;
        }

        /// <summary>
        /// Builds an HTML page that posts the logged-in user's credentials and the project ID to
        /// the lodgement URL as soon as the web view renders it.
        /// </summary>
        private string GetAutoLoginContent(string url, int projectId)
        {
            // A verbatim string, so each doubled quote becomes one quote in the HTML. The body's
            // onload submits the hidden form named "form", so the page posts without any user
            // action and only the "Logging In" text is visible.
            string autoLoginSource = @"
<html>
<head>
    <title>DralaVio RdSAP Lodgement</title>
    <style type=""text/css"">
        body { font-size: 1em; font-family: Arial; padding-left: 2em; padding-right: 2em; }
        h2 { font-weight: normal; font-size: 1.8em; }
        .error { color: Red; }
    </style>
</head>
<body onload=""form.submit()"">
<h2>
    Logging In
</h2>

<p>
    Logging into your RdSAP account, please wait...
</p>

<div style=""display:none;"">
    <form method=""POST"" action=""{{URL}}"" name=""form"">
        <input type=""hidden"" name=""Username"" value=""{{Username}}""/>
        <input type=""hidden"" name=""Password"" value=""{{Password}}""/>
        <input type=""hidden"" name=""Company"" value=""{{Company}}""/>
        <input type=""hidden"" name=""PropertyCode"" value=""{{Property}}""/>

        <input type=""submit"" value=""Submit""/>
    </form>
</div>
</body>
</html>
";
            // Plain text substitution: each {{...}} token is replaced with its value as given,
            // without HTML encoding. The Password field receives the stored PasswordHash, and the
            // project ID goes into PropertyCode.
            return autoLoginSource
                .Replace("{{URL}}", url)
                .Replace("{{Username}}", User.LoggedInUser.Username)
                .Replace("{{Password}}", User.LoggedInUser.PasswordHash)
                .Replace("{{Company}}", User.LoggedInUser.CompanyName)
                .Replace("{{Property}}", projectId.ToString());
        }

        /// <summary>
        /// Fetches the calculated assessment for the current project ID into objLodgementRecord. It
        /// returns true only for a non-null record; a missing or non-positive ID, a null result or
        /// a SyncException gives false.
        /// </summary>
        protected async Task<bool> RetrieveData()
        {
            // Progress notice shown before the fetch starts.
            UserInterface.NotifyLongXS("Retrieving EPC Details, Energy Calculation Results and Improvement Measures...", "#9F000F", "#FFFFFF", true, true);

            bool bResult;

            // A missing RdSAPProjectID becomes -1 and is rejected before any network call.
            int intRdSAPProjectID = UserInterface.Module_RdSAP_994.Property.RdSAPProjectID ?? -1;

            // Audited even when the ID is invalid, so a failed attempt still leaves a record.
            AppAudit.AuditAction("Download Lodgement record", intRdSAPProjectID.ToString());

            if (intRdSAPProjectID <= 0)
            {
                // objLodgementRecord is not touched here, so it keeps any earlier record.
                bResult = false; // Unable to fetch calculation data without an Id
            }
            else
            {
                try
                {
                    // A new Sync instance per call. The result is stored in the field before it is
                    // tested, so a null result also clears the previous record.
                    objLodgementRecord = await new DralaVio.Core.Sync.Sync().FetchCalculatedAssessment(intRdSAPProjectID);
                    // Success depends only on a non-null record; its contents are not checked
                    // here.
                    bResult = (objLodgementRecord != null);
                }
                catch (SyncException e)
                {
                    // Only SyncException is caught. objLodgementRecord keeps its earlier value
                    // because the assignment never ran.
                    bResult = false;

                    // Shows the exception's message. The caller then adds its own "NOT Retrieved"
                    // notice.
                    UserInterface.NotifyLongXS(e.Message, "#9F000F", "#FFFFFF", true, true);
                }
            }

            // Stored by the retrieve handler in bDataRetrieved.
            return bResult;
        }
    }
}
