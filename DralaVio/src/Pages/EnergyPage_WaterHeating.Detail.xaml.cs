/*
 * Backs a Xamarin.Forms content page for a dwelling's water heating details: the heating system,
 * hot water cylinder, community DHW-only scheme, community heat network, bath and shower rooms,
 * and WWHRS entries 1 and 2. Each value shown is a label paired with a ButtonEx, Switch or
 * EntryEx, grouped into grids inside two stack layouts. While the page is visible it registers
 * itself in UserInterface.EnergyDetailPage_WaterHeating, and this reference is how outside code
 * reaches its public labels. On leaving, it calls SetData, clears that reference and forces a
 * garbage collection. Page_SizeChanged gives the wide selectors and text entries one shared width
 * chosen by screen orientation.
 */
using DralaVio.Access.Entities;
using DralaVio.Common;
using System;
using Xamarin.Forms;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_WaterHeating : ContentPage
    {
        #region Declarations

        private const string strClassName = "EnergyPage_WaterHeating.Detail.xaml.cs";

        //page
        private bool bInitialized = false;
        private int intRow = 0;
        private string strWaterHeatingFuel;
        private bool bCylinderNA = false;

        //layout controls
        private StackLayout objStackLayoutContent1;
        private StackLayout objStackLayoutContent2;
        private Grid objGridSubHeader;
        private Grid objGridContent1_WaterHeatingSystem;
        private Grid objGridContent1_HotWaterCylinder;
        private Grid objGridContent1_CommunityScheme;
        private Grid objGridContent1_CommunityHeatNetwork;
        private Grid objGridContent1_BathAndShower;
        private Grid objGridContent2_WWHRS;
        private Grid objGridContent2_WWHRS1;
        private Grid objGridContent2_WWHRS2;

        //section labels
        private Label lblSubTitle_WaterHeatingSystem;
        private Label lblSubTitle_HotWaterCylinder;
        private Label lblSubTitle_CommunityScheme;
        private Label lblSubTitle_CommunityHeatNetwork;
        private Label lblSubTitle_CommunityHeatNetwork_Location;
        private Label lblSubTitle_CommunityHeatNetwork_NumberOfDwellings;
        private Label lblSubTitle_CommunityHeatNetwork_HeatSource;
        private Label lblSubTitle_BathAndShower;
        private Label lblSubTitle_WWHRS;
        private Label lblSubTitle_WWHRS1;
        private LabelEx lblSubTitle_WWHRS1_Instantaneous;
        private LabelEx lblSubTitle_WWHRS1_Storage;
        private Label lblSubTitle_WWHRS2;
        private LabelEx lblSubTitle_WWHRS2_Instantaneous;

        //Water Heating System
        public LabelEx lblWaterHeatingType;
        private ButtonEx btnWaterHeatingType;
        private LabelEx lblElectricImmersionSeparateCylinder;
        private Switch swElectricImmersionSeparateCylinder;
        private LabelEx lblElectricImmersionOffPeak;
        private Switch swElectricImmersionOffPeak;
        public LabelEx lblWaterHeatingFuel;
        private ButtonEx btnWaterHeatingFuel;

        //Hot Water Cylinder
        public LabelEx lblCylinderSize;
        private ButtonEx btnCylinderSize;
        public LabelEx lblOtherCylinderSize;
        private EntryEx entOtherCylinderSize;
        public LabelEx lblCylinderInsulationType;
        private ButtonEx btnCylinderInsulationType;

        public LabelEx lblCylinderInsulationThickness;
        private ButtonEx btnCylinderInsulationThickness;
        private LabelEx lblCylinderStatPresent;
        private Switch swCylinderStatPresent;

        //Community DHW-only
        public LabelEx lblDHWOnlySource;
        private ButtonEx btnDHWOnlySource;
        public LabelEx lblDHWOnlyFuel;
        private ButtonEx btnDHWOnlyFuel;
        private LabelEx lblDHWOnlyHeatEfficiency;
        private EntryEx entDHWOnlyHeatEfficiency;
        private LabelEx lblDHWOnlyFraction;
        private EntryEx entDHWOnlyFraction;
        private LabelEx lblDHWOnlyElectricalEfficiency;
        private EntryEx entDHWOnlyElectricalEfficiency;
        public LabelEx lblDHWOnlyCharging;
        private ButtonEx btnDHWOnlyCharging;
        public LabelEx lblDHWOnlyMainsDistributionType;
        private ButtonEx btnDHWOnlyMainsDistributionType;

        //Community Heat Network
        public LabelEx lblDHWOnlyCommunityHeatNetworkName;
        private ButtonEx btnDHWOnlyCommunityHeatNetworkName;
        public LabelEx lblDHWOnlyCommunityHeatNetworkCharging;
        private ButtonEx btnDHWOnlyCommunityHeatNetworkCharging;
        private LabelEx lblCHNVersionNumber;
        private EntryEx entCHNVersionNumber;
        private LabelEx lblCHNServiceProvision;
        private EntryEx entCHNServiceProvision;
        private LabelEx lblCHNDataType;
        private EntryEx entCHNDataType;
        private LabelEx lblCHNMainsDistributionLossFactor;
        private EntryEx entCHNMainsDistributionLossFactor;
        private LabelEx lblCHNPumpingElectricalEnergyDwelling;
        private EntryEx entCHNPumpingElectricalEnergyDwelling;
        private LabelEx lblCHNTotalHeatSources;
        private EntryEx entCHNTotalHeatSources;
        private LabelEx lblCHNLocality;
        private EntryEx entCHNLocality;
        private LabelEx lblCHNTown;
        private EntryEx entCHNTown;
        private LabelEx lblCHNArea;
        private EntryEx entCHNArea;
        private LabelEx lblCHNPostcode;
        private EntryEx entCHNPostcode;
        private LabelEx lblCHNTotalDwellings;
        private EntryEx entCHNTotalDwellings;
        private LabelEx lblCHNTotalFlats;
        private EntryEx entCHNTotalFlats;
        private LabelEx lblCHNTotalExistingDwellings;
        private EntryEx entCHNTotalExistingDwellings;
        private LabelEx lblCHNType1;
        private EntryEx entCHNType1;
        private LabelEx lblCHNFuel1;
        private EntryEx entCHNFuel1;
        private LabelEx lblCHNCO2EmissionFactor1;
        private EntryEx entCHNCO2EmissionFactor1;
        private LabelEx lblCHNPrimaryEnergyFactor1;
        private EntryEx entCHNPrimaryEnergyFactor1;
        private LabelEx lblCHNEfficiency1;
        private EntryEx entCHNEfficiency1;
        private LabelEx lblCHNFraction1;
        private EntryEx entCHNFraction1;
        private LabelEx lblCHNCHPElectricalEfficiency1;
        private EntryEx entCHNCHPElectricalEfficiency1;

        //Bath And Shower Use Of Hot Water - Other Rooms
        public LabelEx lblWWHRSRooms;
        private ButtonEx btnWWHRSRooms;
        private ButtonEx btnWWHRSRoomsDefault;
        private LabelEx lblWWHRSRooms2;
        private ButtonEx btnWWHRSRooms2;
        private ButtonEx btnWWHRSRooms2Default;
        private LabelEx lblWWHRSRooms3;
        private ButtonEx btnWWHRSRooms3;
        private ButtonEx btnWWHRSRooms3Default;

        //WWHRS 1
        private LabelEx lblWWHRSType;
        private ButtonEx btnWWHRSType;
        public LabelEx lblWWHRSCount;
        private ButtonEx btnWWHRSCount;
        public LabelEx lblWWHRSManufacturer1;
        private ButtonEx btnWWHRSManufacturer1;
        public LabelEx lblWWHRSModel1;
        private ButtonEx btnWWHRSModel1;
        public LabelEx lblWWHRSVersion1;
        private ButtonEx btnWWHRSVersion1;
        public LabelEx lblWWHRSShowersBath1;
        /// <summary>
        /// This is the only button declared public, so outside code can reach this control as well
        /// as its label.
        /// </summary>
        public ButtonEx btnWWHRSShowersBath1;
        public LabelEx lblWWHRSShowersNoBath1;
        private ButtonEx btnWWHRSShowersNoBath1;
        public LabelEx lblWWHRSStorageTotal1;
        private ButtonEx btnWWHRSStorageTotal1;
        public LabelEx lblWWHRSStorageRecovery1;
        private ButtonEx btnWWHRSStorageRecovery1;

        //WWHRS 2
        public LabelEx lblWWHRSManufacturer2;
        private ButtonEx btnWWHRSManufacturer2;
        public LabelEx lblWWHRSModel2;
        private ButtonEx btnWWHRSModel2;
        public LabelEx lblWWHRSVersion2;
        private ButtonEx btnWWHRSVersion2;
        public LabelEx lblWWHRSShowersBath2;
        private ButtonEx btnWWHRSShowersBath2;
        public LabelEx lblWWHRSShowersNoBath2;
        private ButtonEx btnWWHRSShowersNoBath2;

        //entities
        private EntityRdSAPData_994_1 objEntity1;
        private EntityRdSAPData_994_2 objEntity2;
        private EntityRdSAPData_994_3 objEntity3;

        #endregion

        #region Events

        #region OnAppearing_Execute

        /// <summary>
        /// Public method that runs only the base ContentPage.OnAppearing. A base call bypasses this
        /// class's override, so this path does not register the page in UserInterface.
        /// </summary>
        public void OnAppearing_Execute()
        {
            base.OnAppearing();
        }

        #endregion

        #region OnAppearing

        /// <summary>
        /// Runs the base handling first and then publishes this instance, so
        /// UserInterface.EnergyDetailPage_WaterHeating points at the page now on screen. Showing a
        /// second instance replaces the reference.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            UserInterface.EnergyDetailPage_WaterHeating = this;
        }

        /// <summary>
        /// Runs the teardown in a fixed order: base handling, then SetData, then unregistering,
        /// then a forced collection.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // SetData runs before the reference is cleared, so the page is still registered while
            // it executes. Moving this call below the next line would leave
            // UserInterface.EnergyDetailPage_WaterHeating null for its whole duration.
            SetData();
            // Clearing the static reference stops it from holding this page and its many controls
            // alive. The collection that follows can then reclaim them once nothing else refers to
            // the page.
            UserInterface.EnergyDetailPage_WaterHeating = null;
            GC.Collect();
        }

        #endregion

        #region Page_SizeChanged

        /// <summary>
        /// Has the (object, EventArgs) signature of a size-changed handler and touches nothing but
        /// WidthRequest values. It ignores the sender and the new page size, so the result depends
        /// only on orientation and is the same however often it runs.
        /// </summary>
        private void Page_SizeChanged(object sender, EventArgs e)
        {
            double dblWidselect;
            // Orientation comes from UserInterface on every call rather than from the page's own
            // dimensions. Landscape gives 470 and portrait 535, so rotating from portrait to
            // landscape narrows every listed control by 65 units.
            if (UserInterface.IsOrientationLandscape())
            {
                dblWidselect = 470;
            }
            else
            {
                dblWidselect = 535;
            }

            // Only these controls get the shared width. Numeric entries such as
            // entCHNVersionNumber, entCHNTotalDwellings and the efficiency and fraction entries
            // keep their own widths, as do the switches, btnWWHRSCount, the shower, storage and
            // rooms buttons, and the default buttons.
            btnWaterHeatingType.WidthRequest = dblWidselect;
            btnWaterHeatingFuel.WidthRequest = dblWidselect;
            btnCylinderSize.WidthRequest = dblWidselect;
            btnCylinderInsulationType.WidthRequest = dblWidselect;
            btnCylinderInsulationThickness.WidthRequest = dblWidselect;
            btnDHWOnlySource.WidthRequest = dblWidselect;
            btnDHWOnlyFuel.WidthRequest = dblWidselect;
            btnDHWOnlyCharging.WidthRequest = dblWidselect;
            btnDHWOnlyMainsDistributionType.WidthRequest = dblWidselect;
            btnDHWOnlyCommunityHeatNetworkName.WidthRequest = dblWidselect;
            btnDHWOnlyCommunityHeatNetworkCharging.WidthRequest = dblWidselect;
            // The community heat network entries that hold text take the selector width: service
            // provision, data type, the four address parts, and heat source type and fuel. This
            // lines them up with the buttons above.
            entCHNServiceProvision.WidthRequest = dblWidselect;
            entCHNDataType.WidthRequest = dblWidselect;
            entCHNLocality.WidthRequest = dblWidselect;
            entCHNTown.WidthRequest = dblWidselect;
            entCHNArea.WidthRequest = dblWidselect;
            entCHNPostcode.WidthRequest = dblWidselect;
            entCHNType1.WidthRequest = dblWidselect;
            entCHNFuel1.WidthRequest = dblWidselect;
            // The WWHRS type, manufacturer, model and version buttons for both entries follow the
            // same width, so entries 1 and 2 stay aligned with each other.
            btnWWHRSType.WidthRequest = dblWidselect;
            btnWWHRSManufacturer1.WidthRequest = dblWidselect;
            btnWWHRSModel1.WidthRequest = dblWidselect;
            btnWWHRSVersion1.WidthRequest = dblWidselect;
            btnWWHRSManufacturer2.WidthRequest = dblWidselect;
            btnWWHRSModel2.WidthRequest = dblWidselect;
            btnWWHRSVersion2.WidthRequest = dblWidselect;
        }

        #endregion

        #endregion
    }
}
