/*
 * Shows the details of a community heat network on a page the user can only read, and lets the
 * user pick which network applies by keeping its code on the third of the three RdSAP data
 * entities. The constructor builds one two-column grid of label and entry rows and hands it to the
 * energy master page to wrap. It then calls GetData, which loads the entities from the RdSAP 994
 * module and turns the stored code into a network name on the selector button.
 * Callback_CommunityHeatingName takes whatever name the button shows, looks the network up, copies
 * its fields into the disabled entries, writes its code back and passes the entities to SetData.
 * bInitialized stays false until the constructor ends, so the write-back and error clearing
 * reached during construction do nothing. After that, leaving the page or validating writes the
 * entities back, and while the page is shown it registers itself on UserInterface.
 */
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core.Modules;
using static DralaVio.ViewModels.PopupMenu;
using Xamarin.Forms;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_CommunityHeatNetwork : ContentPage
    {
        const string strClassName = "EnergyPage_CommunityHeatNetwork.Detail.xaml.cs";

        /// <summary>
        /// False while the constructor builds the page and loads data, true from then on. SetData,
        /// ValidateData and RemoveError all test it and do nothing while it is false. As a result,
        /// the SetData and RemoveError calls that GetData reaches through
        /// Callback_CommunityHeatingName during construction are skipped, and nothing is written
        /// back to the module until the page is fully built.
        /// </summary>
        bool bInitialized;

        /// <summary>
        /// Row cursor used only by the constructor. Each block places its label and entry at this
        /// row and then moves the cursor by one. A block moves it by two when the next row is a
        /// 5-pixel spacer, so the cursor lands on the separator row that follows. The cursor is not
        /// read after construction.
        /// </summary>
        int intRow;

        /// <summary>
        /// Wraps objGridContent. It is passed by ref to CreateDetailPage, so that call may replace
        /// the reference held here.
        /// </summary>
        StackLayout objStackLayoutContent;

        /// <summary>
        /// Used only as the first ref argument to CreateDetailPage. The constructor assigns it
        /// nothing before that call, so any value it has comes from that call.
        /// </summary>
        Grid objGridSubHeader;
        /// <summary>
        /// The single grid that holds every row of the page. Column 0 is a fixed 210-pixel label
        /// column and column 1 takes the remaining width; subheaders, separators and shading boxes
        /// span both columns.
        /// </summary>
        Grid objGridContent;

        /// <summary>
        /// Subheader text for the first section; LargeText_Clicked resizes it along with the
        /// labels.
        /// </summary>
        Label lblSubTitle_Network;

        /// <summary>
        /// The only control field declared public. Callback_CommunityHeatingName passes it to
        /// RemoveError once the button held a name other than the placeholder text when the
        /// callback started.
        /// </summary>
        public LabelEx     lblCommunityHeatingName;
        /// <summary>
        /// The one control the constructor leaves enabled. Its text is the network name, and
        /// Callback_CommunityHeatingName uses that text as the key for its lookup, so the name
        /// shown on the button is also the current selection.
        /// </summary>
        ButtonEx           btnCommunityHeatingName;
        LabelEx            lblCommunityHeatingVersionNumber;
        /// <summary>
        /// The constructor disables this entry, and every entry and the editor after it, so these
        /// controls only display values copied from the chosen network.
        /// </summary>
        EntryEx            entCommunityHeatingVersionNumber;
        LabelEx            lblCommunityHeatingDescription;
        EditorEx           edCommunityHeatingDescription;
        LabelEx            lblCommunityHeatingServiceProvision;
        EntryEx            entCommunityHeatingServiceProvision;
        LabelEx            lblCommunityHeatingDataType;
        EntryEx            entCommunityHeatingDataType;
        LabelEx            lblMainsDistributionLossFactor;
        EntryEx            entMainsDistributionLossFactor;
        LabelEx            lblPumpingElectricalEnergyDwelling;
        EntryEx            entPumpingElectricalEnergyDwelling;
        LabelEx            lblCommunityHeatingTotalHeatSources;
        /// <summary>
        /// Filled with the network's stated number of heat sources. The page always lays out five
        /// heat source blocks whatever this number is, because nothing here hides a block by count.
        /// </summary>
        EntryEx            entCommunityHeatingTotalHeatSources;

        /// <summary>
        /// Subheader for the locality, town, area and postcode rows.
        /// </summary>
        Label lblSubTitle_Location;

        LabelEx            lblCommunityHeatingLocality;
        EntryEx            entCommunityHeatingLocality;
        LabelEx            lblCommunityHeatingTown;
        EntryEx            entCommunityHeatingTown;
        LabelEx            lblCommunityHeatingArea;
        EntryEx            entCommunityHeatingArea;
        LabelEx            lblCommunityHeatingPostcode;
        EntryEx            entCommunityHeatingPostcode;

        /// <summary>
        /// Subheader for the three dwelling count rows. It is not among the controls resized in
        /// LargeText_Clicked.
        /// </summary>
        Label lblSubTitle_NumberOfDwellings;
        LabelEx            lblCommunityHeatingTotalDwellings;
        EntryEx            entCommunityHeatingTotalDwellings;
        LabelEx            lblCommunityHeatingTotalFlats;
        EntryEx            entCommunityHeatingTotalFlats;
        LabelEx            lblCommunityHeatingTotalExistingDwellings;
        EntryEx            entCommunityHeatingTotalExistingDwellings;

        /// <summary>
        /// Heat source 1 is the only block with a CHP electrical efficiency row. Sources 2 to 5
        /// have six data rows each.
        /// </summary>
        Label lblSubTitle_HeatSource1;
        LabelEx            lblCommunityHeatingType1;
        EntryEx            entCommunityHeatingType1;
        LabelEx            lblCommunityHeatingFuel1;
        EntryEx            entCommunityHeatingFuel1;
        LabelEx            lblCommunityHeatingCO2EmissionFactor1;
        EntryEx            entCommunityHeatingCO2EmissionFactor1;
        LabelEx            lblCommunityHeatingPrimaryEnergyFactor1;
        EntryEx            entCommunityHeatingPrimaryEnergyFactor1;
        LabelEx            lblCommunityHeatingEfficiency1;
        EntryEx            entCommunityHeatingEfficiency1;
        LabelEx            lblCommunityHeatingFraction1;
        EntryEx            entCommunityHeatingFraction1;
        LabelEx            lblCHPElectricalEfficiency1;
        EntryEx            entCHPElectricalEfficiency1;

        /// <summary>
        /// Heat source blocks 2 to 5 repeat the same control set as block 1, minus the CHP row.
        /// </summary>
        Label lblSubTitle_HeatSource2;
        LabelEx            lblCommunityHeatingType2;
        EntryEx            entCommunityHeatingType2;
        LabelEx            lblCommunityHeatingFuel2;
        EntryEx            entCommunityHeatingFuel2;
        LabelEx            lblCommunityHeatingCO2EmissionFactor2;
        EntryEx            entCommunityHeatingCO2EmissionFactor2;
        LabelEx            lblCommunityHeatingPrimaryEnergyFactor2;
        EntryEx            entCommunityHeatingPrimaryEnergyFactor2;
        LabelEx            lblCommunityHeatingEfficiency2;
        EntryEx            entCommunityHeatingEfficiency2;
        LabelEx            lblCommunityHeatingFraction2;
        EntryEx            entCommunityHeatingFraction2;

        Label lblSubTitle_HeatSource3;
        LabelEx            lblCommunityHeatingType3;
        EntryEx            entCommunityHeatingType3;
        LabelEx            lblCommunityHeatingFuel3;
        EntryEx            entCommunityHeatingFuel3;
        LabelEx            lblCommunityHeatingCO2EmissionFactor3;
        EntryEx            entCommunityHeatingCO2EmissionFactor3;
        LabelEx            lblCommunityHeatingPrimaryEnergyFactor3;
        EntryEx            entCommunityHeatingPrimaryEnergyFactor3;
        LabelEx            lblCommunityHeatingEfficiency3;
        EntryEx            entCommunityHeatingEfficiency3;
        LabelEx            lblCommunityHeatingFraction3;
        EntryEx            entCommunityHeatingFraction3;

        Label lblSubTitle_HeatSource4;
        LabelEx            lblCommunityHeatingType4;
        EntryEx            entCommunityHeatingType4;
        LabelEx            lblCommunityHeatingFuel4;
        EntryEx            entCommunityHeatingFuel4;
        LabelEx            lblCommunityHeatingCO2EmissionFactor4;
        EntryEx            entCommunityHeatingCO2EmissionFactor4;
        LabelEx            lblCommunityHeatingPrimaryEnergyFactor4;
        EntryEx            entCommunityHeatingPrimaryEnergyFactor4;
        LabelEx            lblCommunityHeatingEfficiency4;
        EntryEx            entCommunityHeatingEfficiency4;
        LabelEx            lblCommunityHeatingFraction4;
        EntryEx            entCommunityHeatingFraction4;

        Label lblSubTitle_HeatSource5;
        LabelEx            lblCommunityHeatingType5;
        EntryEx            entCommunityHeatingType5;
        LabelEx            lblCommunityHeatingFuel5;
        EntryEx            entCommunityHeatingFuel5;
        LabelEx            lblCommunityHeatingCO2EmissionFactor5;
        EntryEx            entCommunityHeatingCO2EmissionFactor5;
        LabelEx            lblCommunityHeatingPrimaryEnergyFactor5;
        EntryEx            entCommunityHeatingPrimaryEnergyFactor5;
        LabelEx            lblCommunityHeatingEfficiency5;
        EntryEx            entCommunityHeatingEfficiency5;
        LabelEx            lblCommunityHeatingFraction5;
        EntryEx            entCommunityHeatingFraction5;

        /// <summary>
        /// The module's GetData fills these three by ref and its SetData takes them back by ref. Of
        /// the three, this page reads and changes only CommunityHeatNetworkCode on objEntity3;
        /// objEntity1 and objEntity2 appear only in those two calls.
        /// </summary>
        EntityRdSAPData_994_1 objEntity1;
        EntityRdSAPData_994_2 objEntity2;
        EntityRdSAPData_994_3 objEntity3;

        /// <summary>
        /// Public wrapper, so code outside the page can run the protected OnAppearing, which
        /// registers this page on UserInterface again.
        /// </summary>
        public void OnAppearing_Execute()
        {
            OnAppearing();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Makes this instance the current community heat network page on UserInterface.
            // OnDisappearing sets the same property back to null, so the property only refers to
            // this page between those two events.
            UserInterface.EnergyDetailPage_CommunityHeatNetwork = this;
        }

        protected override void OnDisappearing()
        {
            // The base handler runs first. The write-back below then happens before the
            // registration is cleared, so the entities reach the module each time the page leaves
            // the screen.
            base.OnDisappearing();

            //Save Data
            SetData();

            // Cleared only after SetData, so the page is still registered while its data is being
            // written back.
            UserInterface.EnergyDetailPage_CommunityHeatNetwork = null;

            //Perform garbage collection - an attempt to reduce memory
            System.GC.Collect();
        }

        /// <summary>
        /// Runs on every size change of the page. It is hooked at the very end of the constructor,
        /// and all it does is call UserInterface.IsOrientationLandscape.
        /// </summary>
        void Page_SizeChanged(object sender, System.EventArgs e)
        {
            UserInterface.IsOrientationLandscape();
        }
        
        /// <summary>
        /// Builds the whole page in one pass. The grid rows are declared first, and the controls
        /// are then added top to bottom using intRow. The grid is wrapped and handed to the master
        /// page, and only then is data loaded, so GetData writes into controls that already exist.
        /// </summary>
        public Energy_Detail_CommunityHeatNetwork()
        {
            // Loads the XAML half of this partial class before any content is built in code.
            InitializeComponent();

            // Marks the page busy while it is being built; the flag is cleared at the end of the
            // constructor.
            IsBusy = true;

            // Kept false until GetData has run, so the load cannot trigger a write-back.
            bInitialized = false;

            // No padding - use grid full screen
            this.Padding = new Thickness(0, 0, 0, 0);

            // Rows 0 to 80 are declared up front, and they must match the order in which the code
            // below fills them. Auto rows hold a label and its entry. Each separator row sits
            // between two 5-pixel spacer rows, so a block that ends with intRow += 2 lands on the
            // separator. Adding a field means adding a RowDefinition at the same place in this
            // list; otherwise every later control falls onto a row of the wrong kind.
            objGridContent = new Grid()
            {
                VerticalOptions     = LayoutOptions.Fill,
                HorizontalOptions   = LayoutOptions.Fill,

                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },  // Title
                    new RowDefinition { Height = GridLength.Auto },  // Name

                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },  //
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },  // Separator line
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },  //

                    new RowDefinition { Height = GridLength.Auto },  // Version Number

                    new RowDefinition { Height = GridLength.Auto },  // Description
                    new RowDefinition { Height = GridLength.Auto },  // Service Provision
                    new RowDefinition { Height = GridLength.Auto },  // Actual Data

                    new RowDefinition { Height = GridLength.Auto },  // Distribution Loss Factor
                    new RowDefinition { Height = GridLength.Auto },  // Pumping Electrical Energy

                    new RowDefinition { Height = GridLength.Auto },  // Number of heat sources

                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },  //
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },  // Separator line
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },  //

                    new RowDefinition { Height = GridLength.Auto },  // Title

                    new RowDefinition { Height = GridLength.Auto },  // Address
                    new RowDefinition { Height = GridLength.Auto },  // Town
                    new RowDefinition { Height = GridLength.Auto },  // Area
                    new RowDefinition { Height = GridLength.Auto },  // Postcode

                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },  //
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },  // Separator line
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },  //

                    new RowDefinition { Height = GridLength.Auto },  // Title
                    
                    new RowDefinition { Height = GridLength.Auto },  // Number of Dwellings in Network
                    new RowDefinition { Height = GridLength.Auto },  // Number of Flats in Network

                    new RowDefinition { Height = GridLength.Auto },  // Number of Existing Dwellings

                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },  //
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },  // Separator line
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },  //

                    new RowDefinition { Height = GridLength.Auto },  // Title

                    new RowDefinition { Height = GridLength.Auto },  // Heat Source Type
                    new RowDefinition { Height = GridLength.Auto },  // Fuel Type
                    new RowDefinition { Height = GridLength.Auto },  // CO2 Emission Factor
                    new RowDefinition { Height = GridLength.Auto },  // Primary Energy Factor
                    new RowDefinition { Height = GridLength.Auto },  // Efficiency
                    new RowDefinition { Height = GridLength.Auto },  // Fraction of Heat

                    new RowDefinition { Height = GridLength.Auto },  // CHP Electrical Efficiency

                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },  //
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },  // Separator line
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },  //

                    new RowDefinition { Height = GridLength.Auto },  // Title

                    new RowDefinition { Height = GridLength.Auto },  // Heat Source Type
                    new RowDefinition { Height = GridLength.Auto },  // Fuel Type
                    new RowDefinition { Height = GridLength.Auto },  // CO2 Emission Factor
                    new RowDefinition { Height = GridLength.Auto },  // Primary Energy Factor
                    new RowDefinition { Height = GridLength.Auto },  // Efficiency
                    new RowDefinition { Height = GridLength.Auto },  // Fraction of Heat

                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },  //
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },  // Separator line
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },  //

                    new RowDefinition { Height = GridLength.Auto },  // Title

                    new RowDefinition { Height = GridLength.Auto },  // Heat Source Type
                    new RowDefinition { Height = GridLength.Auto },  // Fuel Type
                    new RowDefinition { Height = GridLength.Auto },  // CO2 Emission Factor
                    new RowDefinition { Height = GridLength.Auto },  // Primary Energy Factor
                    new RowDefinition { Height = GridLength.Auto },  // Efficiency
                    new RowDefinition { Height = GridLength.Auto },  // Fraction of Heat

                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },  //
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },  // Separator line
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },  //

                    new RowDefinition { Height = GridLength.Auto },  // Title

                    new RowDefinition { Height = GridLength.Auto },  // Heat Source Type
                    new RowDefinition { Height = GridLength.Auto },  // Fuel Type
                    new RowDefinition { Height = GridLength.Auto },  // CO2 Emission Factor
                    new RowDefinition { Height = GridLength.Auto },  // Primary Energy Factor
                    new RowDefinition { Height = GridLength.Auto },  // Efficiency
                    new RowDefinition { Height = GridLength.Auto },  // Fraction of Heat

                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },  //
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },  // Separator line
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },  //

                    new RowDefinition { Height = GridLength.Auto },  // Title

                    new RowDefinition { Height = GridLength.Auto },  // Heat Source Type
                    new RowDefinition { Height = GridLength.Auto },  // Fuel Type
                    new RowDefinition { Height = GridLength.Auto },  // CO2 Emission Factor
                    new RowDefinition { Height = GridLength.Auto },  // Primary Energy Factor
                    new RowDefinition { Height = GridLength.Auto },  // Efficiency
                    new RowDefinition { Height = GridLength.Auto },  // Fraction of Heat

                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },  //
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },  // Separator line
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },  //

                },

                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }

            };
            // The grid background is the shared grid colour from UserInterface, the same colour
            // given to the stack layout that wraps it.
            objGridContent.BackgroundColor = UserInterface.objColorGrid;

            // The spacing of 5 between rows applies on top of the 5-pixel spacer rows, so each
            // separator sits a little further from its neighbours than the spacer height alone.
            objGridContent.RowSpacing = 5;
            objGridContent.ColumnSpacing = 5;
            // The grid has no padding, so the 10-pixel margin alone sets it in from the page
            // edges.
            objGridContent.Padding = new Thickness(0, 0, 0, 0);
            objGridContent.Margin = new Thickness(10, 10, 10, 10);

            // Starts the row cursor at the title row. Each block's starting row is traced in the
            // comments below, so they can be checked against the RowDefinitions above.
            intRow = 0;

            // Network Details
            lblSubTitle_Network = UserInterface.CreateLabelSubHeader("Community Heat Network", true);
            // This form of Children.Add takes left, right, top and bottom, with right and bottom
            // exclusive. The arguments 0, 2 therefore cover columns 0 and 1, and intRow, intRow +
            // 1 covers the single row 0.
            objGridContent.Children.Add(lblSubTitle_Network, 0, 2, intRow, intRow + 1);
            intRow++;

            // Row 1 holds the network name label and the selector button. The button starts with
            // the placeholder text, which Find_CommunityHeatingName overwrites during GetData.
            lblCommunityHeatingName = UserInterface.CreateLabelEx("Network Name :", true);
            objGridContent.Children.Add(lblCommunityHeatingName, 0, intRow);
            btnCommunityHeatingName = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnCommunityHeatingName.Capitals = "false";
            // Clicking the button opens the network name popup. It is the only input on the page.
            btnCommunityHeatingName.Clicked += btnCommunityHeatingName_OnButtonClicked;
            objGridContent.Children.Add(btnCommunityHeatingName, 1, intRow);
            // Moves from row 1 past spacer row 2, so the separator lands on row 3, the only
            // 1-pixel separator row.
            intRow += 2;

            // Thickness 1 matches the 1-pixel height declared for row 3; the section separators
            // further down use 3.
            BoxView objBox = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1, 0.5);
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);
            // Moves past spacer row 4 to row 5, where the version number goes.
            intRow += 2;

            lblCommunityHeatingVersionNumber = UserInterface.CreateLabelEx("Version Number :", true);
            lblCommunityHeatingVersionNumber.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingVersionNumber, 0, intRow);
            // A text entry, because the version number is copied as a string, unlike the numeric
            // fields that are converted with ToString.
            entCommunityHeatingVersionNumber = UserInterface.CreateEntryText(200, false);
            entCommunityHeatingVersionNumber.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingVersionNumber, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            // The shading box is added before the row's label and editor, so they are drawn on top
            // of it. Shaded rows in this section are 6, 8 and 10, which is every other row.
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingDescription = UserInterface.CreateLabelEx("Description of the Network :", true);
            lblCommunityHeatingDescription.IsEnabled = false;
            // Pins the label to the top of its cell, so it stays level with the first line of the
            // taller editor beside it.
            lblCommunityHeatingDescription.VerticalOptions = LayoutOptions.Start;
            objGridContent.Children.Add(lblCommunityHeatingDescription, 0, intRow);
            // An editor, the multi-line text control, is used here instead of a single-line entry.
            edCommunityHeatingDescription = UserInterface.CreateEditor(150, 0);
            // An empty placeholder, so a network with no description shows a blank box.
            edCommunityHeatingDescription.Placeholder = "";
            edCommunityHeatingDescription.IsEnabled = false;
            objGridContent.Children.Add(edCommunityHeatingDescription, 1, intRow);
            intRow++;

            lblCommunityHeatingServiceProvision = UserInterface.CreateLabelEx("Service Provision :", true);
            lblCommunityHeatingServiceProvision.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingServiceProvision, 0, intRow);
            // The text entries for service provision and data type are 470 wide, the same width as
            // the button; the numeric entries below are 200 wide.
            entCommunityHeatingServiceProvision = UserInterface.CreateEntryText(470, false);
            entCommunityHeatingServiceProvision.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingServiceProvision, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            // Row 8 shows the network's data type text exactly as the record holds it.
            lblCommunityHeatingDataType = UserInterface.CreateLabelEx("Estimated or Actual Data :", true);
            lblCommunityHeatingDataType.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingDataType, 0, intRow);
            entCommunityHeatingDataType = UserInterface.CreateEntryText(470,false);
            entCommunityHeatingDataType.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingDataType, 1, intRow);
            intRow++;

            lblMainsDistributionLossFactor = UserInterface.CreateLabelEx("Distribution Loss Factor :", true);
            lblMainsDistributionLossFactor.IsEnabled = false;
            objGridContent.Children.Add(lblMainsDistributionLossFactor,0, intRow);
            // Numeric entries are used for the fields that Callback_CommunityHeatingName fills
            // from numbers with ToString and resets to "0". Text entries are reset to an empty
            // string instead.
            entMainsDistributionLossFactor = UserInterface.CreateEntryNumeric(200);
            entMainsDistributionLossFactor.IsEnabled = false;
            objGridContent.Children.Add(entMainsDistributionLossFactor,1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblPumpingElectricalEnergyDwelling = UserInterface.CreateLabelEx("Pumping Electrical Energy (per dwelling) :", true);
            lblPumpingElectricalEnergyDwelling.IsEnabled = false;
            objGridContent.Children.Add(lblPumpingElectricalEnergyDwelling, 0, intRow);
            // Row 10 holds the pumping electrical energy per dwelling, as a number.
            entPumpingElectricalEnergyDwelling = UserInterface.CreateEntryNumeric(200);
            entPumpingElectricalEnergyDwelling.IsEnabled = false;
            objGridContent.Children.Add(entPumpingElectricalEnergyDwelling, 1, intRow);
            intRow++;

            lblCommunityHeatingTotalHeatSources = UserInterface.CreateLabelEx("Total Number of Heat Sources :", true);
            lblCommunityHeatingTotalHeatSources.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingTotalHeatSources, 0, intRow);
            // Row 11 holds the heat source count, the last row of the network section.
            entCommunityHeatingTotalHeatSources = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingTotalHeatSources.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingTotalHeatSources, 1, intRow);
            // Moves from row 11 past spacer row 12 to row 13, the first 3-pixel section separator.
            intRow += 2;

            // Section separators use thickness 3, matching the 3-pixel rows declared for them.
            objBox = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);
            // Moves past spacer row 14 to row 15, the location title.
            intRow += 2;

            // Location Details
            lblSubTitle_Location = UserInterface.CreateLabelSubHeader("Community Scheme Location", true);
            objGridContent.Children.Add(lblSubTitle_Location, 0, 2, intRow, intRow + 1);
            intRow++;
            // Locality, town, area and postcode fill rows 16 to 19, with shading on rows 17 and
            // 19.
            lblCommunityHeatingLocality = UserInterface.CreateLabelEx("Locality :", true);
            lblCommunityHeatingLocality.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingLocality, 0, intRow);
            entCommunityHeatingLocality = UserInterface.CreateEntryText(470, false);
            entCommunityHeatingLocality.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingLocality, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingTown = UserInterface.CreateLabelEx("Town :", true);
            lblCommunityHeatingTown.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingTown, 0, intRow);
            entCommunityHeatingTown = UserInterface.CreateEntryText(470, false);
            entCommunityHeatingTown.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingTown, 1, intRow);
            intRow++;

            lblCommunityHeatingArea = UserInterface.CreateLabelEx("Administrative Area :", true);
            lblCommunityHeatingArea.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingArea, 0, intRow);
            entCommunityHeatingArea = UserInterface.CreateEntryText(470, false);
            entCommunityHeatingArea.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingArea, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingPostcode = UserInterface.CreateLabelEx("Postcode of the Primary Energy Centre :", true);
            lblCommunityHeatingPostcode.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingPostcode, 0, intRow);
            // The postcode entry is 200 wide, narrower than the other location entries.
            entCommunityHeatingPostcode = UserInterface.CreateEntryText(200, false);
            entCommunityHeatingPostcode.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingPostcode, 1, intRow);
            // Moves from postcode row 19 past spacer 20 to separator row 21; the next += 2 reaches
            // title row 23.
            intRow += 2;

            objBox = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);
            intRow += 2;

            // Number of Dwellings
            lblSubTitle_NumberOfDwellings = UserInterface.CreateLabelSubHeader("Number of Dwellings in the Community Scheme", true);
            objGridContent.Children.Add(lblSubTitle_NumberOfDwellings, 0, 2, intRow, intRow + 1);
            intRow++;

            // The three dwelling counts fill rows 24 to 26 with numeric entries.
            lblCommunityHeatingTotalDwellings = UserInterface.CreateLabelEx("Number of Dwellings (including Not Yet Constructed) :", true);
            lblCommunityHeatingTotalDwellings.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingTotalDwellings, 0, intRow);
            entCommunityHeatingTotalDwellings = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingTotalDwellings.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingTotalDwellings, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingTotalFlats = UserInterface.CreateLabelEx("Number of Flats (including Not Yet Constructed) :", true);
            lblCommunityHeatingTotalFlats.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingTotalFlats, 0, intRow);
            entCommunityHeatingTotalFlats = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingTotalFlats.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingTotalFlats, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingTotalExistingDwellings = UserInterface.CreateLabelEx("Number of Existing Dwellings :", true);
            lblCommunityHeatingTotalExistingDwellings.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingTotalExistingDwellings, 0, intRow);
            entCommunityHeatingTotalExistingDwellings = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingTotalExistingDwellings.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingTotalExistingDwellings, 1, intRow);
            // Moves from row 26 to separator row 28; the next += 2 reaches row 30, the title of
            // heat source 1.
            intRow += 2;

            objBox = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);
            intRow += 2;

            // Heat Source (1) Details
            lblSubTitle_HeatSource1 = UserInterface.CreateLabelSubHeader("Heat Source (1)", true);
            // Heat source 1 takes rows 30 to 37: title, type, fuel, CO₂ factor, primary energy
            // factor, efficiency, fraction and CHP electrical efficiency.
            objGridContent.Children.Add(lblSubTitle_HeatSource1, 0, 2, intRow, intRow + 1);
            intRow++;

            lblCommunityHeatingType1 = UserInterface.CreateLabelEx("Heat Source Type :", true);
            lblCommunityHeatingType1.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingType1, 0, intRow);
            // Type and fuel are text entries 470 wide, and the factors below are numeric entries
            // 200 wide; the same split is repeated for every source.
            entCommunityHeatingType1 = UserInterface.CreateEntryText(470,false);
            entCommunityHeatingType1.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingType1, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingFuel1 = UserInterface.CreateLabelEx("Fuel Type :", true);
            lblCommunityHeatingFuel1.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingFuel1, 0, intRow);
            entCommunityHeatingFuel1 = UserInterface.CreateEntryText(470, false);
            entCommunityHeatingFuel1.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingFuel1, 1, intRow);
            intRow ++;

            // For each source, Callback_CommunityHeatingName may later hide this CO₂ row together
            // with the primary energy row. Their RowDefinitions stay declared as Auto either way.
            lblCommunityHeatingCO2EmissionFactor1 = UserInterface.CreateLabelEx("CO₂ Emissions Factor :", true);
            lblCommunityHeatingCO2EmissionFactor1.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingCO2EmissionFactor1, 0, intRow);
            entCommunityHeatingCO2EmissionFactor1 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingCO2EmissionFactor1.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingCO2EmissionFactor1, 1, intRow);
            intRow ++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingPrimaryEnergyFactor1 = UserInterface.CreateLabelEx("Primary Energy Factor :", true);
            lblCommunityHeatingPrimaryEnergyFactor1.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingPrimaryEnergyFactor1, 0, intRow);
            entCommunityHeatingPrimaryEnergyFactor1 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingPrimaryEnergyFactor1.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingPrimaryEnergyFactor1, 1, intRow);
            intRow ++;

            lblCommunityHeatingEfficiency1 = UserInterface.CreateLabelEx("Heat Efficiency (%) :", true);
            lblCommunityHeatingEfficiency1.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingEfficiency1, 0, intRow);
            // The efficiency is labelled as a percentage and shown exactly as the record's number
            // converts to text.
            entCommunityHeatingEfficiency1 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingEfficiency1.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingEfficiency1, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingFraction1 = UserInterface.CreateLabelEx("Fraction of Heat :", true);
            lblCommunityHeatingFraction1.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingFraction1, 0, intRow);
            entCommunityHeatingFraction1 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingFraction1.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingFraction1, 1, intRow);
            intRow++;

            // Only heat source 1 has this CHP row, and nothing hides it, whatever the factor
            // values are.
            lblCHPElectricalEfficiency1 = UserInterface.CreateLabelEx("CHP Electrical Efficiency (%) :", true);
            lblCHPElectricalEfficiency1.IsEnabled = false;
            objGridContent.Children.Add(lblCHPElectricalEfficiency1, 0, intRow);
            entCHPElectricalEfficiency1 = UserInterface.CreateEntryNumeric(200);
            entCHPElectricalEfficiency1.IsEnabled = false;
            objGridContent.Children.Add(entCHPElectricalEfficiency1, 1, intRow);
            // Moves from CHP row 37 past spacer 38 to separator row 39.
            intRow += 2;

            //Separator Line
            objBox = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);
            // Moves past spacer 40 to row 41, the title of heat source 2.
            intRow += 2;

            // Heat Source (2) Details
            lblSubTitle_HeatSource2 = UserInterface.CreateLabelSubHeader("Heat Source (2)", true);
            // Heat source 2 fills rows 41 to 47: the same rows as source 1, without the CHP row.
            objGridContent.Children.Add(lblSubTitle_HeatSource2, 0, 2, intRow, intRow + 1);
            intRow++;

            lblCommunityHeatingType2 = UserInterface.CreateLabelEx("Heat Source Type :", true);
            lblCommunityHeatingType2.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingType2, 0, intRow);
            entCommunityHeatingType2 = UserInterface.CreateEntryText(470, false);
            entCommunityHeatingType2.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingType2, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingFuel2 = UserInterface.CreateLabelEx("Fuel Type :", true);
            lblCommunityHeatingFuel2.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingFuel2, 0, intRow);
            entCommunityHeatingFuel2 = UserInterface.CreateEntryText(470, false);
            entCommunityHeatingFuel2.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingFuel2, 1, intRow);
            intRow++;

            lblCommunityHeatingCO2EmissionFactor2 = UserInterface.CreateLabelEx("CO₂ Emissions Factor :", true);
            lblCommunityHeatingCO2EmissionFactor2.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingCO2EmissionFactor2, 0, intRow);
            entCommunityHeatingCO2EmissionFactor2 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingCO2EmissionFactor2.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingCO2EmissionFactor2, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingPrimaryEnergyFactor2 = UserInterface.CreateLabelEx("Primary Energy Factor :", true);
            lblCommunityHeatingPrimaryEnergyFactor2.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingPrimaryEnergyFactor2, 0, intRow);
            entCommunityHeatingPrimaryEnergyFactor2 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingPrimaryEnergyFactor2.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingPrimaryEnergyFactor2, 1, intRow);
            intRow++;

            lblCommunityHeatingEfficiency2 = UserInterface.CreateLabelEx("Heat Efficiency (%) :", true);
            lblCommunityHeatingEfficiency2.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingEfficiency2, 0, intRow);
            entCommunityHeatingEfficiency2 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingEfficiency2.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingEfficiency2, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingFraction2 = UserInterface.CreateLabelEx("Fraction of Heat :", true);
            lblCommunityHeatingFraction2.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingFraction2, 0, intRow);
            entCommunityHeatingFraction2 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingFraction2.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingFraction2, 1, intRow);
            // Moves from fraction row 47 to separator row 49.
            intRow += 2;

            //Separator Line
            objBox = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);
            // Moves past spacer 50 to row 51, the title of heat source 3.
            intRow += 2;

            // Heat Source (3) Details
            lblSubTitle_HeatSource3 = UserInterface.CreateLabelSubHeader("Heat Source (3)", true);
            // Heat source 3 fills rows 51 to 57.
            objGridContent.Children.Add(lblSubTitle_HeatSource3, 0, 2, intRow, intRow + 1);
            intRow++;

            lblCommunityHeatingType3 = UserInterface.CreateLabelEx("Heat Source Type :", true);
            lblCommunityHeatingType3.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingType3, 0, intRow);
            entCommunityHeatingType3 = UserInterface.CreateEntryText(470, false);
            entCommunityHeatingType3.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingType3, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingFuel3 = UserInterface.CreateLabelEx("Fuel Type :", true);
            lblCommunityHeatingFuel3.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingFuel3, 0, intRow);
            entCommunityHeatingFuel3 = UserInterface.CreateEntryText(470, false);
            entCommunityHeatingFuel3.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingFuel3, 1, intRow);
            intRow++;

            lblCommunityHeatingCO2EmissionFactor3 = UserInterface.CreateLabelEx("CO₂ Emissions Factor :", true);
            lblCommunityHeatingCO2EmissionFactor3.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingCO2EmissionFactor3, 0, intRow);
            entCommunityHeatingCO2EmissionFactor3 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingCO2EmissionFactor3.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingCO2EmissionFactor3, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingPrimaryEnergyFactor3 = UserInterface.CreateLabelEx("Primary Energy Factor :", true);
            lblCommunityHeatingPrimaryEnergyFactor3.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingPrimaryEnergyFactor3, 0, intRow);
            entCommunityHeatingPrimaryEnergyFactor3 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingPrimaryEnergyFactor3.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingPrimaryEnergyFactor3, 1, intRow);
            intRow++;

            lblCommunityHeatingEfficiency3 = UserInterface.CreateLabelEx("Heat Efficiency (%) :", true);
            lblCommunityHeatingEfficiency3.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingEfficiency3, 0, intRow);
            entCommunityHeatingEfficiency3 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingEfficiency3.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingEfficiency3, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingFraction3 = UserInterface.CreateLabelEx("Fraction of Heat :", true);
            lblCommunityHeatingFraction3.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingFraction3, 0, intRow);
            entCommunityHeatingFraction3 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingFraction3.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingFraction3, 1, intRow);
            // Moves from row 57 to separator row 59; the next step reaches title row 61.
            intRow += 2;

            //Separator Line
            objBox = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);
            intRow += 2;

            // Heat Source (4) Details
            lblSubTitle_HeatSource4 = UserInterface.CreateLabelSubHeader("Heat Source (4)", true);
            // Heat source 4 fills rows 61 to 67.
            objGridContent.Children.Add(lblSubTitle_HeatSource4, 0, 2, intRow, intRow + 1);
            intRow++;

            lblCommunityHeatingType4 = UserInterface.CreateLabelEx("Heat Source Type :", true);
            lblCommunityHeatingType4.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingType4, 0, intRow);
            entCommunityHeatingType4 = UserInterface.CreateEntryText(470, false);
            entCommunityHeatingType4.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingType4, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingFuel4 = UserInterface.CreateLabelEx("Fuel Type :", true);
            lblCommunityHeatingFuel4.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingFuel4, 0, intRow);
            entCommunityHeatingFuel4 = UserInterface.CreateEntryText(470, false);
            entCommunityHeatingFuel4.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingFuel4, 1, intRow);
            intRow++;

            lblCommunityHeatingCO2EmissionFactor4 = UserInterface.CreateLabelEx("CO₂ Emissions Factor :", true);
            lblCommunityHeatingCO2EmissionFactor4.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingCO2EmissionFactor4, 0, intRow);
            entCommunityHeatingCO2EmissionFactor4 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingCO2EmissionFactor4.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingCO2EmissionFactor4, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingPrimaryEnergyFactor4 = UserInterface.CreateLabelEx("Primary Energy Factor :", true);
            lblCommunityHeatingPrimaryEnergyFactor4.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingPrimaryEnergyFactor4, 0, intRow);
            entCommunityHeatingPrimaryEnergyFactor4 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingPrimaryEnergyFactor4.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingPrimaryEnergyFactor4, 1, intRow);
            intRow++;

            lblCommunityHeatingEfficiency4 = UserInterface.CreateLabelEx("Heat Efficiency (%) :", true);
            lblCommunityHeatingEfficiency4.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingEfficiency4, 0, intRow);
            entCommunityHeatingEfficiency4 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingEfficiency4.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingEfficiency4, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingFraction4 = UserInterface.CreateLabelEx("Fraction of Heat :", true);
            lblCommunityHeatingFraction4.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingFraction4, 0, intRow);
            entCommunityHeatingFraction4 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingFraction4.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingFraction4, 1, intRow);
            // Moves from row 67 to separator row 69, then to row 71 for source 5.
            intRow += 2;

            //Separator Line
            objBox = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);
            intRow += 2;

            // Heat Source (5) Details
            lblSubTitle_HeatSource5 = UserInterface.CreateLabelSubHeader("Heat Source (5)", true);
            // Heat source 5 fills rows 71 to 77, the last data rows of the grid.
            objGridContent.Children.Add(lblSubTitle_HeatSource5, 0, 2, intRow, intRow + 1);
            intRow++;

            lblCommunityHeatingType5 = UserInterface.CreateLabelEx("Heat Source Type :", true);
            lblCommunityHeatingType5.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingType5, 0, intRow);
            entCommunityHeatingType5 = UserInterface.CreateEntryText(470, false);
            entCommunityHeatingType5.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingType5, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingFuel5 = UserInterface.CreateLabelEx("Fuel Type :", true);
            lblCommunityHeatingFuel5.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingFuel5, 0, intRow);
            entCommunityHeatingFuel5 = UserInterface.CreateEntryText(470, false);
            entCommunityHeatingFuel5.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingFuel5, 1, intRow);
            intRow++;

            lblCommunityHeatingCO2EmissionFactor5 = UserInterface.CreateLabelEx("CO₂ Emissions Factor :", true);
            lblCommunityHeatingCO2EmissionFactor5.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingCO2EmissionFactor5, 0, intRow);
            entCommunityHeatingCO2EmissionFactor5 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingCO2EmissionFactor5.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingCO2EmissionFactor5, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingPrimaryEnergyFactor5 = UserInterface.CreateLabelEx("Primary Energy Factor :", true);
            lblCommunityHeatingPrimaryEnergyFactor5.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingPrimaryEnergyFactor5, 0, intRow);
            entCommunityHeatingPrimaryEnergyFactor5 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingPrimaryEnergyFactor5.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingPrimaryEnergyFactor5, 1, intRow);
            intRow++;

            lblCommunityHeatingEfficiency5 = UserInterface.CreateLabelEx("Heat Efficiency (%) :", true);
            lblCommunityHeatingEfficiency5.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingEfficiency5, 0, intRow);
            entCommunityHeatingEfficiency5 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingEfficiency5.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingEfficiency5, 1, intRow);
            intRow++;

            // Shading rows
            objBox = UserInterface.CreateShading();
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            lblCommunityHeatingFraction5 = UserInterface.CreateLabelEx("Fraction of Heat :", true);
            lblCommunityHeatingFraction5.IsEnabled = false;
            objGridContent.Children.Add(lblCommunityHeatingFraction5, 0, intRow);
            entCommunityHeatingFraction5 = UserInterface.CreateEntryNumeric(200);
            entCommunityHeatingFraction5.IsEnabled = false;
            objGridContent.Children.Add(entCommunityHeatingFraction5, 1, intRow);
            // Moves from row 77 to the final separator on row 79. Spacer row 80 stays empty, and
            // the cursor is not moved again.
            intRow += 2;

            //Separator Line
            objBox = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objBox, 0, 2, intRow, intRow + 1);

            // Add stack layouts to the shell page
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

            // CreateDetailPage builds this page's content around the stack layout and the
            // sub-header grid. Both are passed by ref, so the call may replace the field values,
            // and its result becomes the page's Content.
            Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);

            // Runs only after Content is set and every control exists, because GetData ends by
            // writing into those controls. bInitialized is still false at this point, so the
            // SetData made inside Callback_CommunityHeatingName is skipped and nothing is written
            // back during construction.
            GetData();

            // From here on, SetData, ValidateData and RemoveError take effect.
            bInitialized = true;
            // Hooked last, so size changes raised while the page is being built do not reach
            // Page_SizeChanged.
            SizeChanged += Page_SizeChanged;

            //Allow data to be entered 
            IsBusy = false;
        }

        /// <summary>
        /// Passes the flag on to the master page's EnableControls; it does not itself touch the
        /// controls built on this page.
        /// </summary>
        protected void EnableControls(bool bEnabled)
        {
            UserInterface.MasterPage.EnableControls(bEnabled);
        }

        /// <summary>
        /// Gets the three entities by ref from the module, then resolves the stored network code to
        /// a name on the button and lets Callback_CommunityHeatingName fill every field from that
        /// name. Example: a stored code of 0 gives "(NOT RECORDED)", so the callback skips the
        /// lookup, clears the fields and keeps the code at 0.
        /// </summary>
        protected void GetData()
        {
            // Passing by ref lets the module assign all three fields, and whatever it hands back
            // replaces any entities this page held before.
            UserInterface.Module_RdSAP_994.GetData(
                ref objEntity1,
                ref objEntity2,
                ref objEntity3);

            // Must run before the callback, because the callback reads the button text that this
            // call sets.
            Find_CommunityHeatingName();
            Callback_CommunityHeatingName();
        }

        /// <summary>
        /// Writes the entities back to the module by ref. It does nothing until the constructor has
        /// finished. It is called when the page disappears, from ValidateData and at the end of
        /// Callback_CommunityHeatingName.
        /// </summary>
        public void SetData()
        {
            if (bInitialized)
                UserInterface.Module_RdSAP_994.SetData(
                    ref objEntity1,
                    ref objEntity2,
                    ref objEntity3);
        }

        /// <summary>
        /// Writes back first, so the module holds this page's values when the energy master page is
        /// asked to validate. Both steps are skipped before initialization.
        /// </summary>
        protected void ValidateData()
        {
            if (bInitialized)
            {
                SetData();

                UserInterface.EnergyMasterPage.ValidateData(17, false, true);
            }
        }

        /// <summary>
        /// Clears the error state of the given label through UserInterface, passing the label on by
        /// ref. The call is skipped during construction.
        /// </summary>
        protected void RemoveError(ref LabelEx lbl)
        {
            if (bInitialized)
                UserInterface.LabelEx_RemoveError(ref lbl);
        }

        /// <summary>
        /// Switches the page between normal and large text. Font sizes go from 14 to 18, and the
        /// button and entry heights go from 38 to 46. Only the controls named below change, so a
        /// control added to the page keeps its size until it is added to these lists.
        /// </summary>
        public void LargeText_Clicked(bool bLargeText)
        {
            double intFontSize_Control = 14;
            double intFontSize_Entry = 14;
            double intFontSize_Button = 14;
            int intSize = 38;

            // Example: true sets all three font sizes to 18 and the height to 46; false keeps the
            // defaults of 14 and 38.
            if (bLargeText)
            {
                intFontSize_Control = 18;
                intFontSize_Entry = 18;
                intFontSize_Button = 18;
                intSize = 46;
            }

            // Subheaders and labels take the control font size.
            lblSubTitle_Network.FontSize = intFontSize_Control;
            lblCommunityHeatingName.FontSize = intFontSize_Control;
            lblCommunityHeatingVersionNumber.FontSize = intFontSize_Control;
            lblCommunityHeatingServiceProvision.FontSize = intFontSize_Control;
            lblCommunityHeatingDataType.FontSize = intFontSize_Control;
            lblMainsDistributionLossFactor.FontSize = intFontSize_Control;
            lblPumpingElectricalEnergyDwelling.FontSize = intFontSize_Control;
            lblCommunityHeatingTotalHeatSources.FontSize = intFontSize_Control;
            lblSubTitle_Location.FontSize = intFontSize_Control;
            lblCommunityHeatingLocality.FontSize = intFontSize_Control;
            lblCommunityHeatingTown.FontSize = intFontSize_Control;
            lblCommunityHeatingArea.FontSize = intFontSize_Control;
            lblCommunityHeatingPostcode.FontSize = intFontSize_Control;
            lblCommunityHeatingTotalDwellings.FontSize = intFontSize_Control;
            lblCommunityHeatingTotalFlats.FontSize = intFontSize_Control;
            lblCommunityHeatingTotalExistingDwellings.FontSize = intFontSize_Control;
            lblCommunityHeatingType1.FontSize = intFontSize_Control;
            lblCommunityHeatingFuel1.FontSize = intFontSize_Control;
            lblCommunityHeatingCO2EmissionFactor1.FontSize = intFontSize_Control;
            lblCommunityHeatingPrimaryEnergyFactor1.FontSize = intFontSize_Control;
            lblCommunityHeatingEfficiency1.FontSize = intFontSize_Control;
            lblCommunityHeatingFraction1.FontSize = intFontSize_Control;
            lblCHPElectricalEfficiency1.FontSize = intFontSize_Control;
            lblCommunityHeatingType2.FontSize = intFontSize_Control;
            lblCommunityHeatingFuel2.FontSize = intFontSize_Control;
            lblCommunityHeatingCO2EmissionFactor2.FontSize = intFontSize_Control;
            lblCommunityHeatingPrimaryEnergyFactor2.FontSize = intFontSize_Control;
            lblCommunityHeatingEfficiency2.FontSize = intFontSize_Control;
            lblCommunityHeatingFraction2.FontSize = intFontSize_Control;
            lblCommunityHeatingType3.FontSize = intFontSize_Control;
            lblCommunityHeatingFuel3.FontSize = intFontSize_Control;
            lblCommunityHeatingCO2EmissionFactor3.FontSize = intFontSize_Control;
            lblCommunityHeatingPrimaryEnergyFactor3.FontSize = intFontSize_Control;
            lblCommunityHeatingEfficiency3.FontSize = intFontSize_Control;
            lblCommunityHeatingFraction3.FontSize = intFontSize_Control;
            lblCommunityHeatingType4.FontSize = intFontSize_Control;
            lblCommunityHeatingFuel4.FontSize = intFontSize_Control;
            lblCommunityHeatingCO2EmissionFactor4.FontSize = intFontSize_Control;
            lblCommunityHeatingPrimaryEnergyFactor4.FontSize = intFontSize_Control;
            lblCommunityHeatingEfficiency4.FontSize = intFontSize_Control;
            lblCommunityHeatingFraction4.FontSize = intFontSize_Control;
            lblCommunityHeatingType5.FontSize = intFontSize_Control;
            lblCommunityHeatingFuel5.FontSize = intFontSize_Control;
            lblCommunityHeatingCO2EmissionFactor5.FontSize = intFontSize_Control;
            lblCommunityHeatingPrimaryEnergyFactor5.FontSize = intFontSize_Control;
            lblCommunityHeatingEfficiency5.FontSize = intFontSize_Control;
            lblCommunityHeatingFraction5.FontSize = intFontSize_Control;

            // The button and entries take the button and entry sizes, which are equal in both
            // modes but set from separate variables.
            btnCommunityHeatingName.FontSize = intFontSize_Button;
            entCommunityHeatingVersionNumber.FontSize = intFontSize_Entry;
            entCommunityHeatingServiceProvision.FontSize = intFontSize_Entry;
            entCommunityHeatingDataType.FontSize = intFontSize_Entry;
            entMainsDistributionLossFactor.FontSize = intFontSize_Entry;
            entPumpingElectricalEnergyDwelling.FontSize = intFontSize_Entry;
            entCommunityHeatingTotalHeatSources.FontSize = intFontSize_Entry;
            entCommunityHeatingLocality.FontSize = intFontSize_Entry;
            entCommunityHeatingTown.FontSize = intFontSize_Entry;
            entCommunityHeatingArea.FontSize = intFontSize_Entry;
            entCommunityHeatingPostcode.FontSize = intFontSize_Entry;
            entCommunityHeatingTotalDwellings.FontSize = intFontSize_Entry;
            entCommunityHeatingTotalFlats.FontSize = intFontSize_Entry;
            entCommunityHeatingTotalExistingDwellings.FontSize = intFontSize_Entry;
            entCommunityHeatingType1.FontSize = intFontSize_Entry;
            entCommunityHeatingFuel1.FontSize = intFontSize_Entry;
            entCommunityHeatingCO2EmissionFactor1.FontSize = intFontSize_Entry;
            entCommunityHeatingPrimaryEnergyFactor1.FontSize = intFontSize_Entry;
            entCommunityHeatingEfficiency1.FontSize = intFontSize_Entry;
            entCommunityHeatingFraction1.FontSize = intFontSize_Entry;
            entCHPElectricalEfficiency1.FontSize = intFontSize_Entry;
            entCommunityHeatingType2.FontSize = intFontSize_Entry;
            entCommunityHeatingFuel2.FontSize = intFontSize_Entry;
            entCommunityHeatingCO2EmissionFactor2.FontSize = intFontSize_Entry;
            entCommunityHeatingPrimaryEnergyFactor2.FontSize = intFontSize_Entry;
            entCommunityHeatingEfficiency2.FontSize = intFontSize_Entry;
            entCommunityHeatingFraction2.FontSize = intFontSize_Entry;
            entCommunityHeatingType3.FontSize = intFontSize_Entry;
            entCommunityHeatingFuel3.FontSize = intFontSize_Entry;
            entCommunityHeatingCO2EmissionFactor3.FontSize = intFontSize_Entry;
            entCommunityHeatingPrimaryEnergyFactor3.FontSize = intFontSize_Entry;
            entCommunityHeatingEfficiency3.FontSize = intFontSize_Entry;
            entCommunityHeatingFraction3.FontSize = intFontSize_Entry;
            entCommunityHeatingType4.FontSize = intFontSize_Entry;
            entCommunityHeatingFuel4.FontSize = intFontSize_Entry;
            entCommunityHeatingCO2EmissionFactor4.FontSize = intFontSize_Entry;
            entCommunityHeatingPrimaryEnergyFactor4.FontSize = intFontSize_Entry;
            entCommunityHeatingEfficiency4.FontSize = intFontSize_Entry;
            entCommunityHeatingFraction4.FontSize = intFontSize_Entry;
            entCommunityHeatingType5.FontSize = intFontSize_Entry;
            entCommunityHeatingFuel5.FontSize = intFontSize_Entry;
            entCommunityHeatingCO2EmissionFactor5.FontSize = intFontSize_Entry;
            entCommunityHeatingPrimaryEnergyFactor5.FontSize = intFontSize_Entry;
            entCommunityHeatingEfficiency5.FontSize = intFontSize_Entry;
            entCommunityHeatingFraction5.FontSize = intFontSize_Entry;

            // Height requests go only to the button and the entries; labels get no height request
            // here.
            btnCommunityHeatingName.HeightRequest = intSize;
            entCommunityHeatingVersionNumber.HeightRequest = intSize;
            entCommunityHeatingServiceProvision.HeightRequest = intSize;
            entCommunityHeatingDataType.HeightRequest = intSize;
            entMainsDistributionLossFactor.HeightRequest = intSize;
            entPumpingElectricalEnergyDwelling.HeightRequest = intSize;
            entCommunityHeatingTotalHeatSources.HeightRequest = intSize;
            entCommunityHeatingLocality.HeightRequest = intSize;
            entCommunityHeatingTown.HeightRequest = intSize;
            entCommunityHeatingArea.HeightRequest = intSize;
            entCommunityHeatingPostcode.HeightRequest = intSize;
            entCommunityHeatingTotalDwellings.HeightRequest = intSize;
            entCommunityHeatingTotalFlats.HeightRequest = intSize;
            entCommunityHeatingTotalExistingDwellings.HeightRequest = intSize;
            entCommunityHeatingType1.HeightRequest = intSize;
            entCommunityHeatingFuel1.HeightRequest = intSize;
            entCommunityHeatingCO2EmissionFactor1.HeightRequest = intSize;
            entCommunityHeatingPrimaryEnergyFactor1.HeightRequest = intSize;
            entCommunityHeatingEfficiency1.HeightRequest = intSize;
            entCommunityHeatingFraction1.HeightRequest = intSize;
            entCHPElectricalEfficiency1.HeightRequest = intSize;
            entCommunityHeatingType2.HeightRequest = intSize;
            entCommunityHeatingFuel2.HeightRequest = intSize;
            entCommunityHeatingCO2EmissionFactor2.HeightRequest = intSize;
            entCommunityHeatingPrimaryEnergyFactor2.HeightRequest = intSize;
            entCommunityHeatingEfficiency2.HeightRequest = intSize;
            entCommunityHeatingFraction2.HeightRequest = intSize;
            entCommunityHeatingType3.HeightRequest = intSize;
            entCommunityHeatingFuel3.HeightRequest = intSize;
            entCommunityHeatingCO2EmissionFactor3.HeightRequest = intSize;
            entCommunityHeatingPrimaryEnergyFactor3.HeightRequest = intSize;
            entCommunityHeatingEfficiency3.HeightRequest = intSize;
            entCommunityHeatingFraction3.HeightRequest = intSize;
            entCommunityHeatingType4.HeightRequest = intSize;
            entCommunityHeatingFuel4.HeightRequest = intSize;
            entCommunityHeatingCO2EmissionFactor4.HeightRequest = intSize;
            entCommunityHeatingPrimaryEnergyFactor4.HeightRequest = intSize;
            entCommunityHeatingEfficiency4.HeightRequest = intSize;
            entCommunityHeatingFraction4.HeightRequest = intSize;
            entCommunityHeatingType5.HeightRequest = intSize;
            entCommunityHeatingFuel5.HeightRequest = intSize;
            entCommunityHeatingCO2EmissionFactor5.HeightRequest = intSize;
            entCommunityHeatingPrimaryEnergyFactor5.HeightRequest = intSize;
            entCommunityHeatingEfficiency5.HeightRequest = intSize;
            entCommunityHeatingFraction5.HeightRequest = intSize;
        }
                
        /// <summary>
        /// Opens the popup menu for network names, anchored to the button and titled "Network
        /// Name". The handler does nothing more, so the page's fields are refilled only when
        /// Callback_CommunityHeatingName runs after the button text changes.
        /// </summary>
        protected void btnCommunityHeatingName_OnButtonClicked(object sender, System.EventArgs e)
        {

            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_CommunityHeatingName,
                                        ref btnCommunityHeatingName,
                                        "Network Name",
                                        PopupWidth.Normal,
                                        false,
                                        PopupAnimationType.None);
        }
                
        /// <summary>
        /// Turns the stored network code into the button text. A code above 0 is looked up with
        /// Find_PCDF_MH_CommunityHeat. A code of zero or below, or a code with no match, leaves
        /// "(NOT RECORDED)". Only the button text is set; the other fields and the entity are left
        /// alone.
        /// </summary>
        public void Find_CommunityHeatingName()
        {
            EntityPCDF_MH_CommunityHeat objItem = null;
            // Starts from the placeholder, which is also one of the texts
            // Callback_CommunityHeatingName checks before skipping its lookup.
            string strItem = "(NOT RECORDED)";
            // Reads the code that GetData loaded into objEntity3.
            int intItemCode = objEntity3.CommunityHeatNetworkCode;

            if (intItemCode > 0)
            {
                objItem = UserInterface.Module_RdSAP_994.Find_PCDF_MH_CommunityHeat(intItemCode);
                if (objItem != null)
                {
                    // The record's name becomes the button text, which the callback then uses to
                    // look the same network up again by name.
                    strItem = objItem.Name;
                }
            }

            btnCommunityHeatingName.Text = strItem;
        }
                
        /// <summary>
        /// Treats the button text as the selected network name and looks it up. On a match, it
        /// copies the network's fields into the page and stores its code in objEntity3; with no
        /// match, it clears the fields and sets the code to 0. Either way it then calls SetData,
        /// and it clears the name label's error unless the starting text was "(NOT RECORDED)".
        /// </summary>
        public void Callback_CommunityHeatingName()
        {
            EntityPCDF_MH_CommunityHeat objItem = null;
            // Read once at the start. The final RemoveError check compares this original text, not
            // the text the method sets on the button later.
            string strItem = btnCommunityHeatingName.Text;

            // The two placeholder texts are never looked up; they go straight to the clearing
            // branch.
            if ((!((strItem == "(NOT RECORDED)") || (strItem == "Not Applicable"))))
            {
                // A lookup by name, unlike the lookup by code in Find_CommunityHeatingName.
                objItem = UserInterface.Module_RdSAP_994.Find_PCDF_MH_CommunityHeat(strItem, false);
            }

            // On a match, the record's BoilerCode becomes the stored selection. No match,
            // including the two placeholder texts, resets the stored code to 0.
            if (objItem != null)
            {
                // Update the community heating data object
                objEntity3.CommunityHeatNetworkCode = objItem.BoilerCode;
                // Rewrites the button with the name exactly as the record holds it.
                btnCommunityHeatingName.Text = objItem.Name;
                // String fields are copied as they are; the numeric fields below go through
                // ToString.
                entCommunityHeatingVersionNumber.Text = objItem.VersionNumber;
                edCommunityHeatingDescription.Text = objItem.Description;
                entCommunityHeatingServiceProvision.Text = objItem.ServiceProvision;
                entCommunityHeatingDataType.Text = objItem.DataType;
                // ToString follows the current culture, so a value such as 1.5 may show with a
                // comma as the decimal separator under some cultures.
                entMainsDistributionLossFactor.Text = objItem.LossFactor.ToString();
                entPumpingElectricalEnergyDwelling.Text = objItem.PumpingElectricalEnergyDwelling.ToString();
                entCommunityHeatingTotalHeatSources.Text = objItem.TotalHeatSources.ToString();
                entCommunityHeatingLocality.Text = objItem.Locality;
                entCommunityHeatingTown.Text = objItem.Town;
                entCommunityHeatingArea.Text = objItem.Area;
                entCommunityHeatingPostcode.Text = objItem.Postcode;
                entCommunityHeatingTotalDwellings.Text = objItem.TotalDwellings.ToString();
                entCommunityHeatingTotalFlats.Text = objItem.TotalFlats.ToString();
                entCommunityHeatingTotalExistingDwellings.Text = objItem.TotalExistingDwellings.ToString();
                
                // Record source A fills on-screen source 1, B fills 2, and so on through E and 5.
                entCommunityHeatingType1.Text = objItem.HeatSourceType_A;
                // The stored fuel description is used when it has text. Only when it is null or
                // empty is a fuel text built from the fuel code through GetFuelTypeCommunity.
                if (string.IsNullOrEmpty(objItem.FuelDescription_A))
                {
                    entCommunityHeatingFuel1.Text = RdSAP_994.GetFuelTypeCommunity(objItem.FuelCode_A);
                }
                else
                {
                    entCommunityHeatingFuel1.Text = objItem.FuelDescription_A;
                }

                entCommunityHeatingCO2EmissionFactor1.Text = objItem.CO2emissionFactor_A.ToString();
                entCommunityHeatingPrimaryEnergyFactor1.Text = objItem.PrimaryEnergyFactor_A.ToString();
                entCommunityHeatingEfficiency1.Text = objItem.EfficiencyHeat_A.ToString();
                entCommunityHeatingFraction1.Text = objItem.HeatFraction_A.ToString();
                // The CHP electrical efficiency exists only for source A, and it is always filled.
                entCHPElectricalEfficiency1.Text = objItem.EfficiencyPower_A.ToString();

                // Both the CO₂ factor and the primary energy factor must be above 0 for the pair
                // of rows to show. Example: 0.2 and 1.1 show both rows, while 0.2 and 0 hide both
                // even though the CO₂ value is not zero. The entry texts are set either way.
                if ((objItem.CO2emissionFactor_A > 0) && (objItem.PrimaryEnergyFactor_A > 0))
                {
                    lblCommunityHeatingCO2EmissionFactor1.IsVisible = true;
                    entCommunityHeatingCO2EmissionFactor1.IsVisible = true;
                    lblCommunityHeatingPrimaryEnergyFactor1.IsVisible = true;
                    entCommunityHeatingPrimaryEnergyFactor1.IsVisible = true;
                }
                else
                {
                    lblCommunityHeatingCO2EmissionFactor1.IsVisible = false;
                    entCommunityHeatingCO2EmissionFactor1.IsVisible = false;
                    lblCommunityHeatingPrimaryEnergyFactor1.IsVisible = false;
                    entCommunityHeatingPrimaryEnergyFactor1.IsVisible = false;
                }

                // Source B follows the same fuel fallback and visibility rule as source A, without
                // a CHP value.
                entCommunityHeatingType2.Text = objItem.HeatSourceType_B;
                if (string.IsNullOrEmpty(objItem.FuelDescription_B))
                {
                    entCommunityHeatingFuel2.Text = RdSAP_994.GetFuelTypeCommunity(objItem.FuelCode_B);
                }
                else
                {
                    entCommunityHeatingFuel2.Text = objItem.FuelDescription_B;
                }

                entCommunityHeatingCO2EmissionFactor2.Text = objItem.CO2emissionFactor_B.ToString();
                entCommunityHeatingPrimaryEnergyFactor2.Text = objItem.PrimaryEnergyFactor_B.ToString();
                entCommunityHeatingEfficiency2.Text = objItem.EfficiencyHeat_B.ToString();
                entCommunityHeatingFraction2.Text = objItem.HeatFraction_B.ToString();

                // The same rule as for source A: both factors above 0, or both rows hidden.
                if ((objItem.CO2emissionFactor_B > 0) && (objItem.PrimaryEnergyFactor_B > 0))
                {
                    lblCommunityHeatingCO2EmissionFactor2.IsVisible = true;
                    entCommunityHeatingCO2EmissionFactor2.IsVisible = true;
                    lblCommunityHeatingPrimaryEnergyFactor2.IsVisible = true;
                    entCommunityHeatingPrimaryEnergyFactor2.IsVisible = true;
                }
                else
                {
                    lblCommunityHeatingCO2EmissionFactor2.IsVisible = false;
                    entCommunityHeatingCO2EmissionFactor2.IsVisible = false;
                    lblCommunityHeatingPrimaryEnergyFactor2.IsVisible = false;
                    entCommunityHeatingPrimaryEnergyFactor2.IsVisible = false;
                }

                // Source C: the description is used if present, otherwise the text from the fuel
                // code.
                entCommunityHeatingType3.Text = objItem.HeatSourceType_C;
                if (string.IsNullOrEmpty(objItem.FuelDescription_C))
                {
                    entCommunityHeatingFuel3.Text = RdSAP_994.GetFuelTypeCommunity(objItem.FuelCode_C);
                }
                else
                {
                    entCommunityHeatingFuel3.Text = objItem.FuelDescription_C; 
                }
                entCommunityHeatingCO2EmissionFactor3.Text = objItem.CO2emissionFactor_C.ToString();
                entCommunityHeatingPrimaryEnergyFactor3.Text = objItem.PrimaryEnergyFactor_C.ToString();
                entCommunityHeatingEfficiency3.Text = objItem.EfficiencyHeat_C.ToString();
                entCommunityHeatingFraction3.Text = objItem.HeatFraction_C.ToString();

                // The CO₂ and primary energy rows of source C show only when both values are
                // positive.
                if ((objItem.CO2emissionFactor_C > 0) && (objItem.PrimaryEnergyFactor_C > 0))
                {
                    lblCommunityHeatingCO2EmissionFactor3.IsVisible = true;
                    entCommunityHeatingCO2EmissionFactor3.IsVisible = true;
                    lblCommunityHeatingPrimaryEnergyFactor3.IsVisible = true;
                    entCommunityHeatingPrimaryEnergyFactor3.IsVisible = true;
                }
                else
                {
                    lblCommunityHeatingCO2EmissionFactor3.IsVisible = false;
                    entCommunityHeatingCO2EmissionFactor3.IsVisible = false;
                    lblCommunityHeatingPrimaryEnergyFactor3.IsVisible = false;
                    entCommunityHeatingPrimaryEnergyFactor3.IsVisible = false;
                }

                // Source D follows the same rules as the others.
                entCommunityHeatingType4.Text = objItem.HeatSourceType_D;
                if (string.IsNullOrEmpty(objItem.FuelDescription_D))
                {
                    entCommunityHeatingFuel4.Text = RdSAP_994.GetFuelTypeCommunity(objItem.FuelCode_D);
                }
                else
                {
                    entCommunityHeatingFuel4.Text = objItem.FuelDescription_D;
                }
                entCommunityHeatingCO2EmissionFactor4.Text = objItem.CO2emissionFactor_D.ToString();
                entCommunityHeatingPrimaryEnergyFactor4.Text = objItem.PrimaryEnergyFactor_D.ToString();
                entCommunityHeatingEfficiency4.Text = objItem.EfficiencyHeat_D.ToString();
                entCommunityHeatingFraction4.Text = objItem.HeatFraction_D.ToString();

                // The rows for source D are hidden unless both factors are above 0.
                if ((objItem.CO2emissionFactor_D > 0) && (objItem.PrimaryEnergyFactor_D > 0))
                {
                    lblCommunityHeatingCO2EmissionFactor4.IsVisible = true;
                    entCommunityHeatingCO2EmissionFactor4.IsVisible = true;
                    lblCommunityHeatingPrimaryEnergyFactor4.IsVisible = true;
                    entCommunityHeatingPrimaryEnergyFactor4.IsVisible = true;
                }
                else
                {
                    lblCommunityHeatingCO2EmissionFactor4.IsVisible = false;
                    entCommunityHeatingCO2EmissionFactor4.IsVisible = false;
                    lblCommunityHeatingPrimaryEnergyFactor4.IsVisible = false;
                    entCommunityHeatingPrimaryEnergyFactor4.IsVisible = false;
                }

                // Source E is the last source filled, with the same fuel fallback.
                entCommunityHeatingType5.Text = objItem.HeatSourceType_E;
                if (string.IsNullOrEmpty(objItem.FuelDescription_E))
                {
                    entCommunityHeatingFuel5.Text = RdSAP_994.GetFuelTypeCommunity(objItem.FuelCode_E);
                }
                else
                {
                    entCommunityHeatingFuel5.Text = objItem.FuelDescription_E;
                }
                entCommunityHeatingCO2EmissionFactor5.Text = objItem.CO2emissionFactor_E.ToString();
                entCommunityHeatingPrimaryEnergyFactor5.Text = objItem.PrimaryEnergyFactor_E.ToString();
                entCommunityHeatingEfficiency5.Text = objItem.EfficiencyHeat_E.ToString();
                entCommunityHeatingFraction5.Text = objItem.HeatFraction_E.ToString();

                // The same visibility test as for sources A to D.
                if ((objItem.CO2emissionFactor_E > 0) && (objItem.PrimaryEnergyFactor_E > 0))
                {
                    lblCommunityHeatingCO2EmissionFactor5.IsVisible = true;
                    entCommunityHeatingCO2EmissionFactor5.IsVisible = true;
                    lblCommunityHeatingPrimaryEnergyFactor5.IsVisible = true;
                    entCommunityHeatingPrimaryEnergyFactor5.IsVisible = true;
                }
                else
                {
                    lblCommunityHeatingCO2EmissionFactor5.IsVisible = false;
                    entCommunityHeatingCO2EmissionFactor5.IsVisible = false;
                    lblCommunityHeatingPrimaryEnergyFactor5.IsVisible = false;
                    entCommunityHeatingPrimaryEnergyFactor5.IsVisible = false;
                }
            }
            else
            {
                //Update the community heating data object
                objEntity3.CommunityHeatNetworkCode = 0;
                // With no match, the button returns to the placeholder text. The visibility of
                // each source's CO₂ and primary energy rows is not touched in this branch, so it
                // stays as the last matched network left it, or visible if no network has matched
                // yet.
                btnCommunityHeatingName.Text = "(NOT RECORDED)";
                entCommunityHeatingVersionNumber.Text = "";
                edCommunityHeatingDescription.Text = "";
                entCommunityHeatingServiceProvision.Text = "";
                entCommunityHeatingDataType.Text = "";
                // Numeric entries are reset to "0" rather than emptied, which matches the numeric
                // controls the constructor chose for them.
                entMainsDistributionLossFactor.Text = "0";
                entPumpingElectricalEnergyDwelling.Text = "0";
                entCommunityHeatingTotalHeatSources.Text = "0"; 
                entCommunityHeatingLocality.Text = "";
                entCommunityHeatingTown.Text = "";
                entCommunityHeatingArea.Text = "";
                entCommunityHeatingPostcode.Text = "";
                entCommunityHeatingTotalDwellings.Text = "0";
                entCommunityHeatingTotalFlats.Text = "0";
                entCommunityHeatingTotalExistingDwellings.Text = "0";

                // For each source, the type and fuel texts are emptied and every number is set to
                // "0", including the CHP value of source 1.
                entCommunityHeatingType1.Text = "";
                entCommunityHeatingFuel1.Text = "";
                entCommunityHeatingCO2EmissionFactor1.Text = "0";
                entCommunityHeatingPrimaryEnergyFactor1.Text = "0";
                entCommunityHeatingEfficiency1 .Text = "0";
                entCommunityHeatingFraction1.Text = "0";
                entCHPElectricalEfficiency1.Text = "0";
                entCommunityHeatingType2.Text = "";
                entCommunityHeatingFuel2.Text = "";
                entCommunityHeatingCO2EmissionFactor2.Text = "0";
                entCommunityHeatingPrimaryEnergyFactor2.Text = "0";
                entCommunityHeatingEfficiency2.Text = "0";
                entCommunityHeatingFraction2.Text = "0";
                entCommunityHeatingType3.Text = "";
                entCommunityHeatingFuel3.Text = "";
                entCommunityHeatingCO2EmissionFactor3.Text = "0";
                entCommunityHeatingPrimaryEnergyFactor3.Text = "0";
                entCommunityHeatingEfficiency3.Text = "0";
                entCommunityHeatingFraction3.Text = "0";
                entCommunityHeatingType4.Text = "";
                entCommunityHeatingFuel4.Text = "";
                entCommunityHeatingCO2EmissionFactor4.Text = "0";
                entCommunityHeatingPrimaryEnergyFactor4.Text = "0";
                entCommunityHeatingEfficiency4.Text = "0";
                entCommunityHeatingFraction4.Text = "0";
                entCommunityHeatingType5.Text = "";
                entCommunityHeatingFuel5.Text = "";
                entCommunityHeatingCO2EmissionFactor5.Text = "0";
                entCommunityHeatingPrimaryEnergyFactor5.Text = "0";
                entCommunityHeatingEfficiency5.Text = "0";
                entCommunityHeatingFraction5.Text = "0";
               
            }

            // Writes back the code just set, either the match's code or 0. During construction
            // bInitialized is false, so this call does nothing.
            SetData(); 

            // Example: with the text "Not Applicable" the lookup is skipped and the code is reset
            // to 0, yet the error is still removed, because this check compares only against "(NOT
            // RECORDED)". A name with no match gives the same result.
            if (strItem != "(NOT RECORDED)")
                RemoveError(ref lblCommunityHeatingName);
        }
    }
}
