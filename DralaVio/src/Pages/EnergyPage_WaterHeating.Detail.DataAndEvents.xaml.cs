/*
 * Moves the water heating page's values between the loaded RdSAP entities and its controls,
 * handles its control events and scales its text. GetData pulls three entities from
 * Module_RdSAP_994 and fills each control, running its Callback_ method, in a fixed order with
 * bInitialized cleared; it then sets the flag and validates once. ValidateData saves through
 * SetData before asking EnergyMasterPage to validate, and SetData writes only while bInitialized
 * is set, so handlers run during loading never save a half-filled page. Most event handlers open
 * an EnergyMasterPage popup for one control, while the immersion off-peak handler derives the
 * water heating fuel from the stored heating data.
 */
using System;
using DralaVio.ViewModels;
using static DralaVio.ViewModels.PopupMenu;
using DralaVio.Common;
using static DralaVio.Common.UserInterface;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_WaterHeating : ContentPage
    {
        /// <summary>
        /// Passes the flag straight to MasterPage.EnableControls; this page keeps no enabled state
        /// of its own.
        /// </summary>
        protected void EnableControls(bool bEnabled)
        {
            MasterPage.EnableControls(bEnabled);
        }

        /// <summary>
        /// Fills every control from objEntity3 in dependency order: the type before the immersion
        /// switches and fuel, and the fuel before the cylinder section. Each callback runs after
        /// its control is set, so it sees the loaded value.
        /// </summary>
        public void GetData()
        {
            // Clearing the flag first turns SetData, ValidateData and RemoveError into no-ops
            // while controls are filled one by one. Without it, a handler run mid-load would write
            // a partly filled page back into the entities.
            bInitialized = false;

            // The three entities are passed by ref, so the module may replace the objects held in
            // objEntity1 to objEntity3; every later read uses objEntity3 as it is after this call.
            DralaVio.Common.UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);

            btnWaterHeatingType.Text = objEntity3.WaterHeatingType;
            // The type has to be in place before the switch handlers below, since the off-peak
            // handler and the IsWH check both read btnWaterHeatingType.Text.
            Callback_WaterHeatingType();

            swElectricImmersionSeparateCylinder.IsToggled = objEntity3.ElectricImmersionSeparateCylinder;
            // The handler is called directly so its logic runs for the loaded value whether or not
            // setting IsToggled raised Toggled; the sender is ignored, and its ValidateData call
            // does nothing yet because bInitialized is false.
            swElectricImmersionSeparateCylinder_Toggled(new Object(), new ToggledEventArgs(swElectricImmersionSeparateCylinder.IsToggled));
            swElectricImmersionOffPeak.IsToggled = objEntity3.ElectricImmersionOffPeak;
            // When the type is an electric immersion, this handler derives the fuel, writes it to
            // btnWaterHeatingFuel and disables that control. The stored fuel is then loaded only
            // for the other types.
            swElectricImmersionOffPeak_Toggled(new Object(), new ToggledEventArgs(swElectricImmersionOffPeak.IsToggled));
            // This is the same check the off-peak handler makes, so true here means the button
            // already holds the derived fuel and the stored one must not overwrite it.
            bool bFuelDerived = Core.Modules.RdSAP_994.IsWH_ElectricImmersionSingleOrDual(btnWaterHeatingType.Text);
            if (!bFuelDerived)
            {
                btnWaterHeatingFuel.Text = objEntity3.WaterHeatingFuel;
            }
            // Example: a non-immersion type whose stored fuel is "Not Applicable", while
            // strWaterHeatingFuel holds some other fuel, shows the strWaterHeatingFuel value
            // instead.
            if (!bFuelDerived && strWaterHeatingFuel != "Not Applicable" && objEntity3.WaterHeatingFuel == "Not Applicable")
            {
                btnWaterHeatingFuel.Text = strWaterHeatingFuel;
            }
            // The fuel callback runs whether the fuel was derived, loaded or taken from
            // strWaterHeatingFuel.
            Callback_WaterHeatingFuel();

            // While bCylinderNA is set, the stored cylinder values are not copied into the
            // controls, but each cylinder callback still runs with whatever text its control
            // already holds.
            if (!bCylinderNA)
            {
                btnCylinderSize.Text = objEntity3.CylinderSize;
            }
            Callback_CylinderSize();
            if (!bCylinderNA)
            {
                // The stored integer is shown as text; SetData parses it back with
                // Convert.ToInt32, so the entry must hold a whole number by the time the page
                // saves.
                entOtherCylinderSize.Text = objEntity3.OtherCylinderSize.ToString();
            }
            Callback_OtherCylinderSize();
            if (!bCylinderNA)
            {
                btnCylinderInsulationType.Text = objEntity3.CylinderInsulationType;
            }
            Callback_CylinderInsulationType();
            if (!bCylinderNA)
            {
                btnCylinderInsulationThickness.Text = objEntity3.CylinderInsulationThickness;
            }
            Callback_CylinderInsulationThickness();
            // The thermostat switch is loaded whatever bCylinderNA is, unlike the cylinder fields
            // above it.
            swCylinderStatPresent.IsToggled = objEntity3.CylinderStatPresent;
            swCylinderStatPresent_Toggled(new Object(), new ToggledEventArgs(swCylinderStatPresent.IsToggled));

            btnDHWOnlySource.Text = objEntity3.DHWOnlySource;
            Callback_DHWOnlySource();
            btnDHWOnlyFuel.Text = objEntity3.DHWOnlyFuel;
            Callback_DHWOnlyFuel();
            entDHWOnlyHeatEfficiency.Text = objEntity3.DHWOnlyHeatEfficiency.ToString();
            entDHWOnlyFraction.Text = objEntity3.DHWOnlyFraction.ToString();
            entDHWOnlyElectricalEfficiency.Text = objEntity3.DHWOnlyElectricalEfficiency.ToString();
            btnDHWOnlyCharging.Text = objEntity3.DHWOnlyCharging;
            Callback_DHWOnlyCharging();
            btnDHWOnlyMainsDistributionType.Text = objEntity3.DHWOnlyMainsDistributionType;
            Callback_DHWOnlyMainsDistributionType();

            // The network name is not copied from objEntity3 here; it is left to
            // Find_DHWOnlyCommunityHeatNetworkName, and SetData does not store it.
            Find_DHWOnlyCommunityHeatNetworkName();
            Callback_DHWOnlyCommunityHeatNetworkName();
            btnDHWOnlyCommunityHeatNetworkCharging.Text = objEntity3.DHWonlyCommunityHeatNetworkCharging;
            Callback_DHWOnlyCommunityHeatNetworkCharging();

            // The room counts are integers shown as button text and parsed back with
            // Convert.ToInt32 in SetData.
            btnWWHRSRooms.Text = objEntity3.WWHRSRooms.ToString();
            Callback_WWHRSRooms();
            btnWWHRSRooms2.Text = objEntity3.WWHRSRooms2.ToString();
            Callback_WWHRSRooms2();
            btnWWHRSRooms3.Text = objEntity3.WWHRSRooms3.ToString();
            Callback_WWHRSRooms3();
            btnWWHRSType.Text = objEntity3.WWHRSType;
            Callback_WWHRSType();
            btnWWHRSCount.Text = objEntity3.WWHRSCount.ToString();
            Callback_WWHRSCount();

            // The first system is loaded as manufacturer, then model, then version, with each
            // callback run before the next field is set.
            btnWWHRSManufacturer1.Text = objEntity3.WWHRSManufacturer1;
            Callback_WWHRSManufacturer1();
            btnWWHRSModel1.Text = objEntity3.WWHRSModel1;
            Callback_WWHRSModel1();
            btnWWHRSVersion1.Text = objEntity3.WWHRSVersion1;
            Callback_WWHRSVersion1();
            // These four numbers are set without any callback, unlike the text fields above.
            btnWWHRSShowersBath1.Text = objEntity3.WWHRSShowersBath1.ToString();
            btnWWHRSShowersNoBath1.Text = objEntity3.WWHRSShowersNoBath1.ToString();
            btnWWHRSStorageTotal1.Text = objEntity3.WWHRSStorageTotal1.ToString();
            btnWWHRSStorageRecovery1.Text = objEntity3.WWHRSStorageRecovery1.ToString();

            btnWWHRSManufacturer2.Text = objEntity3.WWHRSManufacturer2;
            Callback_WWHRSManufacturer2();
            btnWWHRSModel2.Text = objEntity3.WWHRSModel2;
            Callback_WWHRSModel2();
            btnWWHRSVersion2.Text = objEntity3.WWHRSVersion2;
            Callback_WWHRSVersion2();
            btnWWHRSShowersBath2.Text = objEntity3.WWHRSShowersBath2.ToString();
            btnWWHRSShowersNoBath2.Text = objEntity3.WWHRSShowersNoBath2.ToString();

            // The flag is set only once every control is filled, so the ValidateData call that
            // follows is the only one during loading that actually saves and validates.
            bInitialized = true;

            ValidateData();
        }

        public void SetData()
        {
            // While GetData is still filling controls this does nothing, so a half-loaded page is
            // never written over the stored data.
            if (bInitialized == true)
            {
                objEntity3.WaterHeatingType = btnWaterHeatingType.Text;
                objEntity3.ElectricImmersionSeparateCylinder = swElectricImmersionSeparateCylinder.IsToggled;
                objEntity3.ElectricImmersionOffPeak = swElectricImmersionOffPeak.IsToggled;
                // When the type is an electric immersion, this stores the fuel the off-peak
                // handler derived, not one the user picked.
                objEntity3.WaterHeatingFuel = btnWaterHeatingFuel.Text;
                objEntity3.CylinderSize = btnCylinderSize.Text;
                // Example: an entry showing "120" stores 120; an empty entry throws instead of
                // storing 0.
                objEntity3.OtherCylinderSize = Convert.ToInt32(entOtherCylinderSize.Text);
                objEntity3.CylinderInsulationType = btnCylinderInsulationType.Text;
                objEntity3.CylinderInsulationThickness = btnCylinderInsulationThickness.Text;
                objEntity3.CylinderStatPresent = swCylinderStatPresent.IsToggled;

                objEntity3.DHWOnlySource = btnDHWOnlySource.Text;
                objEntity3.DHWOnlyFuel = btnDHWOnlyFuel.Text;
                objEntity3.DHWOnlyHeatEfficiency = Convert.ToDouble(entDHWOnlyHeatEfficiency.Text);
                objEntity3.DHWOnlyFraction = Convert.ToDouble(entDHWOnlyFraction.Text);
                objEntity3.DHWOnlyElectricalEfficiency = Convert.ToDouble(entDHWOnlyElectricalEfficiency.Text);
                objEntity3.DHWOnlyCharging = btnDHWOnlyCharging.Text;
                objEntity3.DHWOnlyMainsDistributionType = btnDHWOnlyMainsDistributionType.Text;
                // Only the charging method is stored for the network section; its name and the CHN
                // entry fields are not written here.
                objEntity3.DHWonlyCommunityHeatNetworkCharging = btnDHWOnlyCommunityHeatNetworkCharging.Text;

                objEntity3.WWHRSRooms = Convert.ToInt32(btnWWHRSRooms.Text);
                objEntity3.WWHRSRooms2 = Convert.ToInt32(btnWWHRSRooms2.Text);
                objEntity3.WWHRSRooms3 = Convert.ToInt32(btnWWHRSRooms3.Text);
                objEntity3.WWHRSType = btnWWHRSType.Text;
                objEntity3.WWHRSCount = Convert.ToInt32(btnWWHRSCount.Text);

                objEntity3.WWHRSManufacturer1 = btnWWHRSManufacturer1.Text;
                objEntity3.WWHRSModel1 = btnWWHRSModel1.Text;
                objEntity3.WWHRSVersion1 = btnWWHRSVersion1.Text;
                objEntity3.WWHRSShowersBath1 = Convert.ToInt32(btnWWHRSShowersBath1.Text);
                objEntity3.WWHRSShowersNoBath1 = Convert.ToInt32(btnWWHRSShowersNoBath1.Text);
                objEntity3.WWHRSStorageTotal1 = Convert.ToInt32(btnWWHRSStorageTotal1.Text);
                objEntity3.WWHRSStorageRecovery1 = Convert.ToInt32(btnWWHRSStorageRecovery1.Text);

                objEntity3.WWHRSManufacturer2 = btnWWHRSManufacturer2.Text;
                objEntity3.WWHRSModel2 = btnWWHRSModel2.Text;
                objEntity3.WWHRSVersion2 = btnWWHRSVersion2.Text;
                objEntity3.WWHRSShowersBath2 = Convert.ToInt32(btnWWHRSShowersBath2.Text);
                objEntity3.WWHRSShowersNoBath2 = Convert.ToInt32(btnWWHRSShowersNoBath2.Text);

                // The entities go back by ref, so the module may replace the objects this page
                // holds.
                DralaVio.Common.UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
            }
        }

        /// <summary>
        /// Every switch handler and the default button route through here, so any change on the
        /// page is saved before the master page validates.
        /// </summary>
        protected void ValidateData()
        {
            if (bInitialized == true)
            {
                // Saving first means EnergyMasterPage.ValidateData checks the values now on
                // screen, not the ones loaded earlier.
                SetData();

                // The number and the two flags are passed unchanged to the master page's
                // validation.
                EnergyMasterPage.ValidateData(19, false, true);
            }
        }

        /// <summary>
        /// The label goes by ref to LabelEx_RemoveError. The call is skipped during loading, so
        /// errors on labels stay as they are until GetData finishes.
        /// </summary>
        protected void RemoveError(ref DralaVio.Common.LabelEx lbl)
        {
            if (bInitialized == true)
            {
                DralaVio.Common.UserInterface.LabelEx_RemoveError(ref lbl);
            }
        }

        /// <summary>
        /// Scales the whole page with one switch: the labels get a new font size, while the buttons
        /// and entries get a new font size and a new height.
        /// </summary>
        public void LargeText_Clicked(bool bLargeText)
        {
            double localTextSize;
            double buttonTextSize;
            double entryTextSize;
            int localButtonHeight;
            // Example: true gives 18-point text and 46-unit controls, while false gives 14-point
            // text and 38-unit controls. The three text sizes are always equal within a branch.
            if (bLargeText)
            {
                localTextSize = 18;
                buttonTextSize = 18;
                entryTextSize = 18;
                localButtonHeight = 46;
            }
            else
            {
                localTextSize = 14;
                buttonTextSize = 14;
                entryTextSize = 14;
                localButtonHeight = 38;
            }

            // Labels and section subtitles only get a font size here; none of them is given a
            // height.
            lblSubTitle_WaterHeatingSystem.FontSize = localTextSize;
            lblWaterHeatingType.FontSize = localTextSize;
            lblElectricImmersionSeparateCylinder.FontSize = localTextSize;
            lblElectricImmersionOffPeak.FontSize = localTextSize;
            lblWaterHeatingFuel.FontSize = localTextSize;

            lblSubTitle_HotWaterCylinder.FontSize = localTextSize;
            lblCylinderSize.FontSize = localTextSize;
            lblOtherCylinderSize.FontSize = localTextSize;
            lblCylinderInsulationType.FontSize = localTextSize;
            lblCylinderInsulationThickness.FontSize = localTextSize;
            lblCylinderStatPresent.FontSize = localTextSize;

            lblSubTitle_CommunityScheme.FontSize = localTextSize;
            lblDHWOnlySource.FontSize = localTextSize;
            lblDHWOnlyFuel.FontSize = localTextSize;
            lblDHWOnlyHeatEfficiency.FontSize = localTextSize;
            lblDHWOnlyFraction.FontSize = localTextSize;
            lblDHWOnlyElectricalEfficiency.FontSize = localTextSize;
            lblDHWOnlyCharging.FontSize = localTextSize;
            lblDHWOnlyMainsDistributionType.FontSize = localTextSize;

            lblSubTitle_CommunityHeatNetwork.FontSize = localTextSize;
            lblDHWOnlyCommunityHeatNetworkName.FontSize = localTextSize;
            lblDHWOnlyCommunityHeatNetworkCharging.FontSize = localTextSize;
            lblCHNVersionNumber.FontSize = localTextSize;
            lblCHNServiceProvision.FontSize = localTextSize;
            lblCHNDataType.FontSize = localTextSize;
            lblCHNMainsDistributionLossFactor.FontSize = localTextSize;
            lblCHNPumpingElectricalEnergyDwelling.FontSize = localTextSize;
            lblCHNTotalHeatSources.FontSize = localTextSize;

            lblSubTitle_CommunityHeatNetwork_Location.FontSize = localTextSize;
            lblCHNLocality.FontSize = localTextSize;
            lblCHNTown.FontSize = localTextSize;
            lblCHNArea.FontSize = localTextSize;
            lblCHNPostcode.FontSize = localTextSize;

            lblSubTitle_CommunityHeatNetwork_NumberOfDwellings.FontSize = localTextSize;
            lblCHNTotalDwellings.FontSize = localTextSize;
            lblCHNTotalFlats.FontSize = localTextSize;
            lblCHNTotalExistingDwellings.FontSize = localTextSize;

            lblSubTitle_CommunityHeatNetwork_HeatSource.FontSize = localTextSize;
            lblCHNType1.FontSize = localTextSize;
            lblCHNFuel1.FontSize = localTextSize;
            lblCHNCO2EmissionFactor1.FontSize = localTextSize;
            lblCHNPrimaryEnergyFactor1.FontSize = localTextSize;
            lblCHNEfficiency1.FontSize = localTextSize;
            lblCHNFraction1.FontSize = localTextSize;
            lblCHNCHPElectricalEfficiency1.FontSize = localTextSize;

            lblSubTitle_BathAndShower.FontSize = localTextSize;
            lblWWHRSRooms.FontSize = localTextSize;
            lblWWHRSRooms2.FontSize = localTextSize;
            lblWWHRSRooms3.FontSize = localTextSize;

            lblSubTitle_WWHRS.FontSize = localTextSize;
            lblWWHRSType.FontSize = localTextSize;
            lblWWHRSCount.FontSize = localTextSize;

            lblSubTitle_WWHRS1.FontSize = localTextSize;
            lblWWHRSManufacturer1.FontSize = localTextSize;
            lblWWHRSModel1.FontSize = localTextSize;
            lblWWHRSVersion1.FontSize = localTextSize;

            lblSubTitle_WWHRS1_Instantaneous.FontSize = localTextSize;
            lblWWHRSShowersBath1.FontSize = localTextSize;
            lblWWHRSShowersNoBath1.FontSize = localTextSize;

            lblSubTitle_WWHRS1_Storage.FontSize = localTextSize;
            lblWWHRSStorageTotal1.FontSize = localTextSize;
            lblWWHRSStorageRecovery1.FontSize = localTextSize;

            lblSubTitle_WWHRS2.FontSize = localTextSize;
            lblWWHRSManufacturer2.FontSize = localTextSize;
            lblWWHRSModel2.FontSize = localTextSize;
            lblWWHRSVersion2.FontSize = localTextSize;

            lblSubTitle_WWHRS2_Instantaneous.FontSize = localTextSize;
            lblWWHRSShowersBath2.FontSize = localTextSize;
            lblWWHRSShowersNoBath2.FontSize = localTextSize;

            // Buttons use buttonTextSize and entries use entryTextSize, so either can be changed
            // on its own later without touching the labels.
            btnWaterHeatingType.FontSize = buttonTextSize;
            btnWaterHeatingFuel.FontSize = buttonTextSize;
            btnCylinderSize.FontSize = buttonTextSize;
            entOtherCylinderSize.FontSize = entryTextSize;
            btnCylinderInsulationType.FontSize = buttonTextSize;
            btnCylinderInsulationThickness.FontSize = buttonTextSize;
            btnDHWOnlySource.FontSize = buttonTextSize;
            btnDHWOnlyFuel.FontSize = buttonTextSize;
            entDHWOnlyHeatEfficiency.FontSize = entryTextSize;
            entDHWOnlyFraction.FontSize = entryTextSize;
            entDHWOnlyElectricalEfficiency.FontSize = entryTextSize;
            btnDHWOnlyCharging.FontSize = buttonTextSize;
            btnDHWOnlyMainsDistributionType.FontSize = buttonTextSize;

            btnDHWOnlyCommunityHeatNetworkName.FontSize = buttonTextSize;
            btnDHWOnlyCommunityHeatNetworkCharging.FontSize = buttonTextSize;
            entCHNVersionNumber.FontSize = entryTextSize;
            entCHNServiceProvision.FontSize = entryTextSize;
            entCHNDataType.FontSize = entryTextSize;
            entCHNMainsDistributionLossFactor.FontSize = entryTextSize;
            entCHNPumpingElectricalEnergyDwelling.FontSize = entryTextSize;
            entCHNTotalHeatSources.FontSize = entryTextSize;

            entCHNLocality.FontSize = entryTextSize;
            entCHNTown.FontSize = entryTextSize;
            entCHNArea.FontSize = entryTextSize;
            entCHNPostcode.FontSize = entryTextSize;

            entCHNTotalDwellings.FontSize = entryTextSize;
            entCHNTotalFlats.FontSize = entryTextSize;
            entCHNTotalExistingDwellings.FontSize = entryTextSize;

            entCHNType1.FontSize = entryTextSize;
            entCHNFuel1.FontSize = entryTextSize;
            entCHNCO2EmissionFactor1.FontSize = entryTextSize;
            entCHNPrimaryEnergyFactor1.FontSize = entryTextSize;
            entCHNEfficiency1.FontSize = entryTextSize;
            entCHNFraction1.FontSize = entryTextSize;
            entCHNCHPElectricalEfficiency1.FontSize = entryTextSize;

            btnWWHRSRooms.FontSize = buttonTextSize;
            btnWWHRSRooms2.FontSize = buttonTextSize;
            btnWWHRSRooms3.FontSize = buttonTextSize;
            // The three default buttons beside the room counts are scaled with the rest.
            btnWWHRSRoomsDefault.FontSize = buttonTextSize;
            btnWWHRSRooms2Default.FontSize = buttonTextSize;
            btnWWHRSRooms3Default.FontSize = buttonTextSize;
            btnWWHRSType.FontSize = buttonTextSize;
            btnWWHRSCount.FontSize = buttonTextSize;

            btnWWHRSManufacturer1.FontSize = buttonTextSize;
            btnWWHRSModel1.FontSize = buttonTextSize;
            btnWWHRSVersion1.FontSize = buttonTextSize;
            btnWWHRSShowersBath1.FontSize = buttonTextSize;
            btnWWHRSShowersNoBath1.FontSize = buttonTextSize;
            btnWWHRSStorageTotal1.FontSize = buttonTextSize;
            btnWWHRSStorageRecovery1.FontSize = buttonTextSize;

            btnWWHRSManufacturer2.FontSize = buttonTextSize;
            btnWWHRSModel2.FontSize = buttonTextSize;
            btnWWHRSVersion2.FontSize = buttonTextSize;
            btnWWHRSShowersBath2.FontSize = buttonTextSize;
            btnWWHRSShowersNoBath2.FontSize = buttonTextSize;

            // The same height goes to every button and entry, so rows with mixed control types
            // line up at 38 or 46.
            btnWaterHeatingType.HeightRequest = localButtonHeight;
            btnWaterHeatingFuel.HeightRequest = localButtonHeight;
            btnCylinderSize.HeightRequest = localButtonHeight;
            entOtherCylinderSize.HeightRequest = localButtonHeight;
            btnCylinderInsulationType.HeightRequest = localButtonHeight;
            btnCylinderInsulationThickness.HeightRequest = localButtonHeight;
            btnDHWOnlySource.HeightRequest = localButtonHeight;
            btnDHWOnlyFuel.HeightRequest = localButtonHeight;
            entDHWOnlyHeatEfficiency.HeightRequest = localButtonHeight;
            entDHWOnlyFraction.HeightRequest = localButtonHeight;
            entDHWOnlyElectricalEfficiency.HeightRequest = localButtonHeight;
            btnDHWOnlyCharging.HeightRequest = localButtonHeight;
            btnDHWOnlyMainsDistributionType.HeightRequest = localButtonHeight;

            btnDHWOnlyCommunityHeatNetworkName.HeightRequest = localButtonHeight;
            btnDHWOnlyCommunityHeatNetworkCharging.HeightRequest = localButtonHeight;
            entCHNVersionNumber.HeightRequest = localButtonHeight;
            entCHNServiceProvision.HeightRequest = localButtonHeight;
            entCHNDataType.HeightRequest = localButtonHeight;
            entCHNMainsDistributionLossFactor.HeightRequest = localButtonHeight;
            entCHNPumpingElectricalEnergyDwelling.HeightRequest = localButtonHeight;
            entCHNTotalHeatSources.HeightRequest = localButtonHeight;

            entCHNLocality.HeightRequest = localButtonHeight;
            entCHNTown.HeightRequest = localButtonHeight;
            entCHNArea.HeightRequest = localButtonHeight;
            entCHNPostcode.HeightRequest = localButtonHeight;

            entCHNTotalDwellings.HeightRequest = localButtonHeight;
            entCHNTotalFlats.HeightRequest = localButtonHeight;
            entCHNTotalExistingDwellings.HeightRequest = localButtonHeight;

            entCHNType1.HeightRequest = localButtonHeight;
            entCHNFuel1.HeightRequest = localButtonHeight;
            entCHNCO2EmissionFactor1.HeightRequest = localButtonHeight;
            entCHNPrimaryEnergyFactor1.HeightRequest = localButtonHeight;
            entCHNEfficiency1.HeightRequest = localButtonHeight;
            entCHNFraction1.HeightRequest = localButtonHeight;
            entCHNCHPElectricalEfficiency1.HeightRequest = localButtonHeight;

            btnWWHRSRooms.HeightRequest = localButtonHeight;
            btnWWHRSRooms2.HeightRequest = localButtonHeight;
            btnWWHRSRooms3.HeightRequest = localButtonHeight;
            btnWWHRSRoomsDefault.HeightRequest = localButtonHeight;
            btnWWHRSRooms2Default.HeightRequest = localButtonHeight;
            btnWWHRSRooms3Default.HeightRequest = localButtonHeight;
            btnWWHRSType.HeightRequest = localButtonHeight;
            btnWWHRSCount.HeightRequest = localButtonHeight;

            btnWWHRSManufacturer1.HeightRequest = localButtonHeight;
            btnWWHRSModel1.HeightRequest = localButtonHeight;
            btnWWHRSVersion1.HeightRequest = localButtonHeight;
            btnWWHRSShowersBath1.HeightRequest = localButtonHeight;
            btnWWHRSShowersNoBath1.HeightRequest = localButtonHeight;
            btnWWHRSStorageTotal1.HeightRequest = localButtonHeight;
            btnWWHRSStorageRecovery1.HeightRequest = localButtonHeight;

            btnWWHRSManufacturer2.HeightRequest = localButtonHeight;
            btnWWHRSModel2.HeightRequest = localButtonHeight;
            btnWWHRSVersion2.HeightRequest = localButtonHeight;
            btnWWHRSShowersBath2.HeightRequest = localButtonHeight;
            btnWWHRSShowersNoBath2.HeightRequest = localButtonHeight;
        }
        
        /// <summary>
        /// Each popup handler differs only in the popup type, the button passed by ref and the
        /// title shown.
        /// </summary>
        protected void btnWaterHeatingType_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WaterHeatingType, ref btnWaterHeatingType, "Water Heating Type", PopupWidth.Normal, false, PopupAnimationType.None);
        }

        /// <summary>
        /// Flipping the switch only validates, and that validation saves the new switch state
        /// through SetData.
        /// </summary>
        protected void swElectricImmersionSeparateCylinder_Toggled(object sender, ToggledEventArgs e)
        {
            ValidateData();
        }

        /// <summary>
        /// For an electric immersion type, derives the water heating fuel from the stored heating
        /// setup and the off-peak switch, then locks the fuel control. For any other type it leaves
        /// the fuel and its controls untouched and only validates.
        /// </summary>
        protected void swElectricImmersionOffPeak_Toggled(object sender, ToggledEventArgs e)
        {
            // These values come from objEntity3, the last saved state; only the water heating type
            // is read from this page's control.
            string primaryHeatingType2Value = objEntity3.PrimaryHeatingType2;
            string boilerSelectValue = objEntity3.BoilerSelect;
            string primaryHeatingType3Value = objEntity3.PrimaryHeatingType3;
            string primaryHeatingType4Value = objEntity3.PrimaryHeatingType4;
            string meterTypeValue = objEntity3.MeterType;
            string primaryHeatingType2_2Value = objEntity3.PrimaryHeatingType2_2;
            string secondaryHeatingType1Value = objEntity3.SecondaryHeatingType1;
            string waterHeatingTypeValue = btnWaterHeatingType.Text;

            // Re-assign the water heating fuel if this is required
            if (Core.Modules.RdSAP_994.IsWH_ElectricImmersionSingleOrDual(waterHeatingTypeValue))
            {
                // The tariff is worked out from the meter type, the boiler selection and primary
                // heating types 3 and 4, with the last four arguments passed as empty strings.
                string electricityTariff = Core.Modules.RdSAP_994.RDGetElectricityTariff(meterTypeValue, boilerSelectValue, primaryHeatingType3Value, primaryHeatingType4Value, "", "", "", "");
                string primary1FuelTypeValue = Core.Modules.RdSAP_994.GetPrimaryFuelType(primaryHeatingType2Value);
                string primary2FuelTypeValue = Core.Modules.RdSAP_994.GetPrimaryFuelType(primaryHeatingType2_2Value);
                string secondary1FuelTypeValue = Core.Modules.RdSAP_994.GetSecondaryFuelType(secondaryHeatingType1Value);
                bool isElectricImmersionOffPeakSelected = swElectricImmersionOffPeak.IsToggled;
                // The fuel depends on the tariff, the fuel types of primary heating 1 and 2, the
                // fuel type of secondary heating 1, the water heating type and the off-peak
                // switch.
                string waterFuelTypeValue = Core.Modules.RdSAP_994.GetWaterFuelType(electricityTariff, primary1FuelTypeValue, primary2FuelTypeValue, secondary1FuelTypeValue, waterHeatingTypeValue, isElectricImmersionOffPeakSelected);

                // The label and button are disabled so the derived fuel cannot be changed by hand.
                lblWaterHeatingFuel.IsEnabled = false;
                btnWaterHeatingFuel.IsEnabled = false;

                btnWaterHeatingFuel.Text = waterFuelTypeValue;
            }

            // Once loading is done, this saves the derived fuel into objEntity3.WaterHeatingFuel
            // before the master page validates.
            ValidateData();
        }
        
        protected void btnWaterHeatingFuel_OnButtonClicked(object sender, EventArgs e)
        {
            // Opens the fuel menu; for the electric immersion types this button is disabled by the
            // off-peak handler.
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WaterHeatingFuel, ref btnWaterHeatingFuel, "Water Heating Fuel", PopupWidth.Normal, false, PopupAnimationType.None);
        }
        
        protected void btnCylinderSize_OnButtonClicked(object sender, EventArgs e)
        {
            // The menu title reads "Cylinder Volume" although the field is the cylinder size.
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_CylinderSize, ref btnCylinderSize, "Cylinder Volume", PopupWidth.Normal, false, PopupAnimationType.None);
        }

        /// <summary>
        /// Focusing the entry opens the calculator popup for the other cylinder size, with the
        /// entry passed by ref.
        /// </summary>
        protected void entOtherCylinderSize_Focused(Object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Calculator(ref entOtherCylinderSize, DralaVio.ViewModels.PopupMenu.CalculatorType.Energy_OtherCylinderSize, false);
        }

        protected void btnCylinderInsulationType_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_CylinderInsulationType, ref btnCylinderInsulationType, "Cylinder Insulation Type", PopupWidth.Normal, false, PopupAnimationType.None);
        }

        protected void btnCylinderInsulationThickness_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_CylinderInsulationThickness, ref btnCylinderInsulationThickness, "Cylinder Insulation Thickness", PopupWidth.Normal, false, PopupAnimationType.None);
        }

        /// <summary>
        /// Like the separate-cylinder switch, this only validates, which saves the switch state.
        /// </summary>
        protected void swCylinderStatPresent_Toggled(object sender, ToggledEventArgs e)
        {
            ValidateData();
        }

        protected void btnDHWOnlySource_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_DHWOnlySource, ref btnDHWOnlySource, "Heat Source", PopupWidth.Normal, false, PopupAnimationType.None);
        }

        protected void btnDHWOnlyFuel_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_DHWOnlyFuel, ref btnDHWOnlyFuel, "Heating Fuel", PopupWidth.Normal, false, PopupAnimationType.None);
        }

        protected void btnDHWOnlyCharging_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_DHWOnlyCharging, ref btnDHWOnlyCharging, "Charging Method", PopupWidth.Normal, false, PopupAnimationType.None);
        }

        protected void btnDHWOnlyMainsDistributionType_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_DHWOnlyMainsDistributionType, ref btnDHWOnlyMainsDistributionType, "Heat Distribution System", PopupWidth.Normal, false, PopupAnimationType.None);
        }

        protected void btnDHWOnlyCommunityHeatNetworkName_OnButtonClicked(object sender, EventArgs e)
        {
            // The network name is picked here but is not stored by SetData.
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_DHWOnlyCommunityHeatNetworkName, ref btnDHWOnlyCommunityHeatNetworkName, "Network Name", PopupWidth.Normal, false, PopupAnimationType.None);
        }

        protected void btnDHWOnlyCommunityHeatNetworkCharging_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_DHWOnlyCommunityHeatNetworkCharging, ref btnDHWOnlyCommunityHeatNetworkCharging, "Charging Method", PopupWidth.Normal, false, PopupAnimationType.None);
        }

        protected void btnWWHRSRooms_OnButtonClicked(object sender, EventArgs e)
        {
            // The room count is chosen from a menu rather than typed, and SetData parses the
            // chosen text with Convert.ToInt32.
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WWHRSRooms, ref btnWWHRSRooms, "Number of Rooms with Bath and/or Shower", PopupWidth.Normal, false, PopupAnimationType.None);
        }

        /// <summary>
        /// Resets the first room count to its default. Example: the button shows "1", the same
        /// callback as during loading runs, and ValidateData then saves 1 into WWHRSRooms.
        /// </summary>
        protected void btnWWHRSRoomsDefault_OnButtonClicked(object sender, EventArgs e)
        {
            btnWWHRSRooms.Text = "1";

            Callback_WWHRSRooms();

            ValidateData();
        }
    }
}
