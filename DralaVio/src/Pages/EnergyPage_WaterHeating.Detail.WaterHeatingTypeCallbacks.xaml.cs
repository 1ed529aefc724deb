/*
 * Handles the water-heating part of an energy-detail page. Each list button opens a shared popup
 * menu through EnergyMasterPage.ShowPopup_Menu, passing the button by ref together with a popup
 * type and a title. Each default button writes "1" straight into its button and then runs the
 * rooms callback and validation. Callback_WaterHeatingType reads heating settings from objEntity3
 * and the selected type text. It derives the heating and fuel codes through RdSAP_994 lookups,
 * then shows, hides, enables or resets the fuel, cylinder, immersion, community and FGHRS fields
 * before validating. Callback_WaterHeatingFuel re-derives the fuel code for range cookers only and
 * then calls SetData; the two strings "(NOT RECORDED)" and "Not Applicable" serve as placeholder
 * states throughout.
 */
using DralaVio.Access.Entities;
using static DralaVio.Common.UserInterface;
using DralaVio.Core.Modules;
using static DralaVio.ViewModels.PopupMenu;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_WaterHeating : ContentPage
    {
        /// <summary>
        /// Opens the popup list for rooms with a mixer shower and no bath, passing the button by
        /// ref with its popup type and the title shown above the list.
        /// </summary>
        protected void btnWWHRSRooms2_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WWHRSRooms2, ref btnWWHRSRooms2, "Number of Rooms with Mixer Shower and No Bath");

        }

        /// <summary>
        /// Skips the popup and sets the count to "1" directly. Callback_WWHRSRooms runs before
        /// ValidateData, so validation checks the state the callback leaves behind.
        /// </summary>
        protected void btnWWHRSRooms2Default_OnButtonClicked(object sender, EventArgs e)
        {
            btnWWHRSRooms2.Text = "1";
            Callback_WWHRSRooms();
            ValidateData();
        }

        /// <summary>
        /// Same popup pattern as above, for rooms with a mixer shower and a bath.
        /// </summary>
        protected void btnWWHRSRooms3_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WWHRSRooms3, ref btnWWHRSRooms3, "Number of Rooms with Mixer Shower and Bath");

        }

        /// <summary>
        /// Same default path as the other rooms button: write "1", run the rooms callback, then
        /// validate.
        /// </summary>
        protected void btnWWHRSRooms3Default_OnButtonClicked(object sender, EventArgs e)
        {
            btnWWHRSRooms3.Text = "1";
            Callback_WWHRSRooms();
            ValidateData();
        }

        /// <summary>
        /// System-type popup; like the other popups here, it only opens the menu and does no work
        /// after the call.
        /// </summary>
        protected void btnWWHRSType_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WWHRSType, ref btnWWHRSType, "System Type");
        }

        /// <summary>
        /// Popup for the number of systems.
        /// </summary>
        protected void btnWWHRSCount_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WWHRSCount, ref btnWWHRSCount, "Number of Systems");
        }

        /// <summary>
        /// The manufacturer, model and qualifier popups come in two sets; the suffix 1 or 2 on the
        /// button and popup type picks which system they belong to.
        /// </summary>
        protected void btnWWHRSManufacturer1_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WWHRSManufacturer1, ref btnWWHRSManufacturer1, "Brand Name");
        }

        protected void btnWWHRSModel1_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WWHRSModel1, ref btnWWHRSModel1, "Model Name");

        }

        protected void btnWWHRSVersion1_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WWHRSVersion1, ref btnWWHRSVersion1, "Model Qualifier");

        }

        /// <summary>
        /// Shower-count popups for system 1, split by rooms with and without a bath.
        /// </summary>
        protected void btnWWHRSShowersBath1_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WWHRSShowersBath1, ref btnWWHRSShowersBath1, "Number of Mixer Showers with WWHRS in Rooms with Bath");

        }

        protected void btnWWHRSShowersNoBath1_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WWHRSShowersNoBath1, ref btnWWHRSShowersNoBath1, "Number of Mixer Showers with WWHRS in Rooms without Bath");

        }

        /// <summary>
        /// Storage counts for system 1: the total number of showers and baths, and how many of them
        /// are routed through the system.
        /// </summary>
        protected void btnWWHRSStorageTotal1_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WWHRSStorageTotal1, ref btnWWHRSStorageTotal1, "Total Number of Showers and Baths");

        }

        protected void btnWWHRSStorageRecovery1_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WWHRSStorageRecovery1, ref btnWWHRSStorageRecovery1, "Number of Showers and Baths Routed through WWHRS");

        }

        /// <summary>
        /// Second set of system popups, mirroring the first set with its own popup types.
        /// </summary>
        protected void btnWWHRSManufacturer2_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WWHRSManufacturer2, ref btnWWHRSManufacturer2, "Brand Name");

        }

        protected void btnWWHRSModel2_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WWHRSModel2, ref btnWWHRSModel2, "Model Name");

        }

        protected void btnWWHRSVersion2_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WWHRSVersion2, ref btnWWHRSVersion2, "Model Qualifier");

        }

        protected void btnWWHRSShowersBath2_OnButtonClicked(object sender, EventArgs e)
        {
            EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WWHRSShowersBath2, ref btnWWHRSShowersBath2, "Number of Mixer Showers with WWHRS in Rooms with Bath");

        }

        protected void btnWWHRSShowersNoBath2_OnButtonClicked(object sender, EventArgs e)
        {
           EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_WWHRSShowersNoBath2, ref btnWWHRSShowersNoBath2, "Number of Mixer Showers with WWHRS in Rooms without Bath");

        }

        

        /// <summary>
        /// Works out the page state for the currently selected water-heating type. It sets
        /// HeatingCodeWater and FuelCodeWater on objEntity3, sets the fuel button, the cylinder
        /// section, the immersion switches, the DHW-only sections and the FGHRS fields, then runs
        /// ValidateData. Each block below is a separate chain in which the first matching case
        /// wins.
        /// </summary>
        public void Callback_WaterHeatingType()
        {
            // The lookup results start as null; each is filled only inside the branch that
            // searches for it.
            EntitySAP_WaterHeatingSystems objSAPWaterHeatingSystems = null;
            EntityPCDF_MH_CommunityHeat objPCDFCommunityHeat = null;
            EntityPCDF_FuelPrices objPCDFFuelPrice = null;
            // enableWWHRS is Enable on every path through this method when it reaches
            // PartButtons_Show.
            RdSAP_994.EnableWWHRS enableWWHRS = RdSAP_994.EnableWWHRS.Enable;

            string waterHeatingFuel = string.Empty;

            // Snapshot of the heating settings on objEntity3. These feed the tariff and fuel-type
            // derivation and the checks on the tertiary heating type and the second boiler further
            // down.
            string mainHeatingType = objEntity3.PrimaryHeatingType2;
            string mainBoilerType = objEntity3.BoilerSelect;
            string secondaryHeatingType = objEntity3.PrimaryHeatingType3;
            string tertiaryHeatingType = objEntity3.PrimaryHeatingType4;
            string mainMeterType = objEntity3.MeterType;

            string secondaryHeatingType1 = objEntity3.PrimaryHeatingType2_2;
            string secondaryBoilerType1 = objEntity3.BoilerSelect_2;

            int mainCommunityFuelCode = objEntity3.CommunityHeatNetworkCode;

            string tertiaryHeatingType1 = objEntity3.SecondaryHeatingType1;

            // The selected type is the button's display text, and every comparison below is an
            // exact string match, such as "None", "(NOT RECORDED)" or "From heat pump".
            string currentWaterHeatingType = btnWaterHeatingType.Text;

            string currentWaterMainPackage = objEntity3._ServiceProvision;
            string currentWaterVessel = objEntity3._HWVessel;

            string currentWaterSecondaryPackage1 = objEntity3._ServiceProvision_2;
            string currentWaterVessel1 = objEntity3._HWVessel_2;

            // Reset on each call. Only the derived-fuel branch, when it finds a nonzero fuel code,
            // replaces it with a real fuel name.
            strWaterHeatingFuel = @"Not Applicable";

            // Cleared here and set to true only when the cylinder section is hidden below.
            bCylinderNA = false;



            // "(NOT RECORDED)" skips the lookup, so it ends with HeatingCodeWater 0, the same as a
            // type with no matching record.
            if (currentWaterHeatingType != @"(NOT RECORDED)")
            {
                objSAPWaterHeatingSystems = Module_RdSAP_994.Find_SAP_WaterHeatingSystems(currentWaterHeatingType);
            }
            

            if (objSAPWaterHeatingSystems != null)
            {
                objEntity3.HeatingCodeWater = objSAPWaterHeatingSystems.HeatingCode;
            }
            else
            {
                objEntity3.HeatingCodeWater = 0;
            }



            // Fuel chain. In every case except the range cooker, the fuel button is disabled
            // because the fuel is derived or does not apply.
            if (currentWaterHeatingType == @"None")
            {
                objEntity3.FuelCodeWater = 0;
                lblWaterHeatingFuel.IsEnabled = false;
                btnWaterHeatingFuel.IsEnabled = false;
                btnWaterHeatingFuel.Text = @"None";
            }
            else if (RdSAP_994.IsWH_FromCommunityHeatNetwork(currentWaterHeatingType))
            {
                // For a community heat network, the fuel comes from the network record keyed by
                // CommunityHeatNetworkCode on objEntity3.
                objPCDFCommunityHeat = Module_RdSAP_994.Find_PCDF_MH_CommunityHeat(mainCommunityFuelCode);
                if(objPCDFCommunityHeat != null)
                {
                    // The record's fuel description is preferred. When it is null or empty, a name
                    // is built from FuelCode_A instead.
                    if(string.IsNullOrEmpty(objPCDFCommunityHeat.FuelDescription_A))
                    {
                        waterHeatingFuel = RdSAP_994.GetFuelTypeCommunity(objPCDFCommunityHeat.FuelCode_A);
                    }
                    else
                    {
                        waterHeatingFuel = objPCDFCommunityHeat.FuelDescription_A;
                    }
                    
                    // The button reads "Not Applicable" while FuelCodeWater still takes the
                    // network's FuelCode_A.
                    lblWaterHeatingFuel.IsEnabled = false;
                    btnWaterHeatingFuel.IsEnabled = false;
                    btnWaterHeatingFuel.Text = @"Not Applicable";
                    objEntity3.FuelCodeWater = objPCDFCommunityHeat.FuelCode_A;
                }
                else
                {
                    // When no network record matches the code, the fuel is shown as unrecorded
                    // with code 0.
                    objEntity3.FuelCodeWater = 0;
                    lblWaterHeatingFuel.IsEnabled = false;
                    btnWaterHeatingFuel.IsEnabled = false;
                    btnWaterHeatingFuel.Text = @"(NOT RECORDED)";
                }

                

            }
            else if(RdSAP_994.IsWH_CommunityHotWaterOnly(currentWaterHeatingType) || RdSAP_994.IsWH_CommunityHeatNetworkHotWaterOnly(currentWaterHeatingType))
            {
                // Hot-water-only community types get fuel code 0 here; their own fuel fields sit
                // in the DHW-only section handled further down.
                objEntity3.FuelCodeWater = 0;
                lblWaterHeatingFuel.IsEnabled = false;
                btnWaterHeatingFuel.IsEnabled = false;
                btnWaterHeatingFuel.Text = @"Not Applicable";
            }
            else if (RdSAP_994.IsWH_RangeCooker(currentWaterHeatingType))
            {
                // The range cooker is the only case where the user picks the fuel. The code is
                // zeroed here and set by Callback_WaterHeatingFuel when a fuel is chosen.
                objEntity3.FuelCodeWater = 0;
                lblWaterHeatingFuel.IsEnabled = true;
                btnWaterHeatingFuel.IsEnabled = true;

                // Placeholder text left by another type becomes "(NOT RECORDED)"; a real fuel name
                // already on the button is kept.
                if (btnWaterHeatingFuel.Text == @"None" || btnWaterHeatingFuel.Text == @"Not Applicable") 
                {
                    btnWaterHeatingFuel.Text = @"(NOT RECORDED)";
                }

            }
            else if (currentWaterHeatingType != @"(NOT RECORDED)")
            {
                // The tariff and the fuel types of the main, second main and secondary heating are
                // combined with the off-peak immersion switch to derive the water fuel name.
                string strElectricityTariff = RdSAP_994.RDGetElectricityTariff(mainMeterType, mainBoilerType, secondaryHeatingType, tertiaryHeatingType);
                string primaryFuelType = RdSAP_994.GetPrimaryFuelType(mainHeatingType);
                string primaryFuelType1 = RdSAP_994.GetPrimaryFuelType(secondaryHeatingType1);
                string secondaryFuelType = RdSAP_994.GetSecondaryFuelType(tertiaryHeatingType1);
                // Reads the switch as currently shown. The switch may be reset further down in
                // this same call.
                bool waterElectricOffpeak = swElectricImmersionOffPeak.IsToggled;

                waterHeatingFuel = RdSAP_994.GetWaterFuelType(strElectricityTariff, primaryFuelType, primaryFuelType1, secondaryFuelType, currentWaterHeatingType, waterElectricOffpeak);

                // Community-scheme types map the fuel name to a community fuel code. Every other
                // type looks the name up in the fuel price table and falls back to 0 when nothing
                // matches.
                if(RdSAP_994.IsWH_FromCommunityScheme(currentWaterHeatingType))
                {
                    objEntity3.FuelCodeWater = RdSAP_994.GetFuelCodeCommunity(waterHeatingFuel);
                }
                else
                {
                    objPCDFFuelPrice = Module_RdSAP_994.Find_PCDFFuelPrices(waterHeatingFuel);

                    if (objPCDFFuelPrice != null)
                    {
                        objEntity3.FuelCodeWater = objPCDFFuelPrice.FuelCode;
                    }
                    else
                    {
                        objEntity3.FuelCodeWater = 0;
                    }
                }
                

                // A zero code leaves the button blank. Otherwise the derived name is shown and
                // kept in strWaterHeatingFuel. In both cases the button stays disabled.
                if (objEntity3.FuelCodeWater == 0)
                {
                    lblWaterHeatingFuel.IsEnabled = false;
                    btnWaterHeatingFuel.IsEnabled = false;
                    btnWaterHeatingFuel.Text = string.Empty;
                }
                else
                {
                    strWaterHeatingFuel = waterHeatingFuel;
                    lblWaterHeatingFuel.IsEnabled = false;
                    btnWaterHeatingFuel.IsEnabled = false;
                    btnWaterHeatingFuel.Text = waterHeatingFuel;
                }
            }
            else
            {
                // Reached only when the type is "(NOT RECORDED)", since every other type has
                // matched a branch above.
                objEntity3.FuelCodeWater = 0;
                lblWaterHeatingFuel.IsEnabled = false;
                btnWaterHeatingFuel.IsEnabled = false;
                btnWaterHeatingFuel.Text = @"Not Applicable";
            }


            // Grid row 2 holds the separate-cylinder switch. It is shown at height 44 only for an
            // electric immersion combined with a direct-acting electric boiler as the tertiary
            // heating type. Otherwise the row collapses to 0 and the switch is turned off, so a
            // hidden switch cannot keep a true value.
            if(RdSAP_994.IsMH_DirectActingElectricBoiler(tertiaryHeatingType) && RdSAP_994.IsWH_ElectricImmersion(currentWaterHeatingType))
            {
                objGridContent1_WaterHeatingSystem.RowDefinitions[2].Height = new GridLength(44.0, GridUnitType.Absolute);
                lblElectricImmersionSeparateCylinder.IsVisible = true;
                swElectricImmersionSeparateCylinder.IsVisible = true;
            }
            else
            {
                objGridContent1_WaterHeatingSystem.RowDefinitions[2].Height = new GridLength(0.0, GridUnitType.Absolute);
                lblElectricImmersionSeparateCylinder.IsVisible = false;
                swElectricImmersionSeparateCylinder.IsVisible = false;
                swElectricImmersionSeparateCylinder.IsToggled = false;
            }




            // Lists the types with no separate cylinder: none, instantaneous, combi, storage
            // combi, CPSU, electric CPSU, cogen, a heat pump package with an integral vessel (main
            // or second), and the two hot-water-only community types. For these the cylinder
            // section is hidden, its fields read "Not Applicable" and the other size is "0".
            if (currentWaterHeatingType == @"None" || RdSAP_994.IsWH_Instantaneous(currentWaterHeatingType) || RdSAP_994.IsWH_FromCombi(currentWaterHeatingType) || RdSAP_994.IsWH_FromStorageCombi(currentWaterHeatingType) || RdSAP_994.IsWH_FromCPSU(currentWaterHeatingType) || RdSAP_994.IsWH_FromElectricCPSU(currentWaterHeatingType) || RdSAP_994.IsWH_FromCogen(currentWaterHeatingType) || (currentWaterHeatingType == @"From heat pump" && RdSAP_994.IsPackageHWPresent(currentWaterMainPackage) && currentWaterVessel == @"Integral") || (currentWaterHeatingType == @"From heat pump (second)" && RdSAP_994.IsPackageHWPresent(currentWaterSecondaryPackage1) && currentWaterVessel1 == @"Integral") || RdSAP_994.IsWH_CommunityHotWaterOnly(currentWaterHeatingType) || RdSAP_994.IsWH_CommunityHeatNetworkHotWaterOnly(currentWaterHeatingType))
            {
                objGridContent1_HotWaterCylinder.IsVisible = false;
                bCylinderNA = true;
                btnCylinderSize.Text = @"Not Applicable";                
                entOtherCylinderSize.Text = @"0";
                btnCylinderInsulationType.Text = @"Not Applicable";
                btnCylinderInsulationThickness.Text = @"Not Applicable";
            }
            else
            {
                // Any "Not Applicable" left by a previous type reverts to "(NOT RECORDED)", so the
                // field no longer claims the cylinder is absent.
                objGridContent1_HotWaterCylinder.IsVisible = true;

                if (btnCylinderSize.Text == @"Not Applicable")
                {
                    btnCylinderSize.Text = @"(NOT RECORDED)";
                }

                if (btnCylinderInsulationType.Text == @"Not Applicable")
                {
                    btnCylinderInsulationType.Text = @"(NOT RECORDED)";
                }

                if (btnCylinderInsulationThickness.Text == @"Not Applicable")
                {
                    btnCylinderInsulationThickness.Text = @"(NOT RECORDED)";
                }

            }


            // Cylinder defaults fill in fields that are still unrecorded. Because this block runs
            // after the one above, switching from combi to electric immersion turns size "Not
            // Applicable" into "(NOT RECORDED)" and then into the default size right away.
            if (RdSAP_994.IsWH_FromMainHeating(currentWaterHeatingType) || RdSAP_994.IsWH_FromSecondaryHeating(currentWaterHeatingType) || RdSAP_994.IsWH_ElectricImmersion(currentWaterHeatingType) || RdSAP_994.IsWH_FromCirculator(currentWaterHeatingType) || RdSAP_994.IsWH_FromGasBackBoiler(currentWaterHeatingType) || RdSAP_994.IsWH_BoilerCirculator(currentWaterHeatingType) || RdSAP_994.IsWH_RangeCookerGasOil(currentWaterHeatingType) || RdSAP_994.IsWH_ElectricHeatPump(currentWaterHeatingType) || (currentWaterHeatingType == @"From heat pump" && RdSAP_994.IsPackageHWPresent(currentWaterMainPackage) && currentWaterVessel != @"Integral") || (currentWaterHeatingType == @"From heat pump (second)" && RdSAP_994.IsPackageHWPresent(currentWaterSecondaryPackage1) && currentWaterVessel1 != @"Integral"))
            {
                if(btnCylinderSize.Text == @"(NOT RECORDED)")
                {
                    // Example: a single or dual immersion gets the Large size, while a gas back
                    // boiler gets Normal. Insulation defaults to Foam at 25mm in both cases.
                    if (RdSAP_994.IsWH_ElectricImmersionSingleOrDual(currentWaterHeatingType))
                    {
                        btnCylinderSize.Text = @"Large (Greater than 170 litres)";
                    }
                    else
                    {
                        btnCylinderSize.Text = @"Normal (90-130 litres)";
                    }
                }
                

                if (btnCylinderInsulationType.Text == @"(NOT RECORDED)")
                {
                    btnCylinderInsulationType.Text = @"Foam";
                }

                if (btnCylinderInsulationThickness.Text == @"(NOT RECORDED)")
                {
                    btnCylinderInsulationThickness.Text = @"25mm";
                }

                // The cylinder thermostat is forced on and locked for an electric immersion or a
                // direct-acting electric boiler; for the other cylinder types the user sets it.
                if (RdSAP_994.IsWH_ElectricImmersion(currentWaterHeatingType) || RdSAP_994.IsMH_DirectActingElectricBoiler(tertiaryHeatingType))
                {
                    lblCylinderStatPresent.IsEnabled = false;
                    swCylinderStatPresent.IsEnabled = false;
                    swCylinderStatPresent.IsToggled = true;
                }
                else
                {
                    lblCylinderStatPresent.IsEnabled = true;
                    swCylinderStatPresent.IsEnabled = true;
                }

            }
            else if (RdSAP_994.IsWH_FromCommunityScheme(currentWaterHeatingType) || RdSAP_994.IsWH_FromCommunityHeatNetwork(currentWaterHeatingType))
            {
                // Community water heating has no user-set cylinder thermostat, so the switch is
                // locked off.
                lblCylinderStatPresent.IsEnabled = false;
                swCylinderStatPresent.IsEnabled = false;
                swCylinderStatPresent.IsToggled = false;
            }
            else if (RdSAP_994.IsWH_FromCPSU(currentWaterHeatingType) || RdSAP_994.IsWH_FromElectricCPSU(currentWaterHeatingType))
            {
                // CPSU types are also locked off.
                lblCylinderStatPresent.IsEnabled = false;
                swCylinderStatPresent.IsEnabled = false;
                swCylinderStatPresent.IsToggled = false;
            }
            else if (RdSAP_994.IsWH_FromCombi(currentWaterHeatingType) || RdSAP_994.IsWH_FromStorageCombi(currentWaterHeatingType))
            {
                // Combi and storage combi leave the switch editable and keep its current value.
                lblCylinderStatPresent.IsEnabled = true;
                swCylinderStatPresent.IsEnabled = true;
            }
            else
            {
                // Every other type locks the switch off.
                lblCylinderStatPresent.IsEnabled = false;
                swCylinderStatPresent.IsEnabled = false;
                swCylinderStatPresent.IsToggled = false;
            }


            // Grid row 3 holds the off-peak switch, shown only for single or dual immersion. When
            // hidden it is reset to false; the fuel derivation above has already read it in this
            // call.
            if (RdSAP_994.IsWH_ElectricImmersionSingleOrDual(currentWaterHeatingType))
            {
                objGridContent1_WaterHeatingSystem.RowDefinitions[3].Height = new GridLength(44.0, GridUnitType.Absolute);
                lblElectricImmersionOffPeak.IsVisible = true;
                swElectricImmersionOffPeak.IsVisible = true;
            }
            else
            {
                objGridContent1_WaterHeatingSystem.RowDefinitions[3].Height = new GridLength(0.0, GridUnitType.Absolute);
                lblElectricImmersionOffPeak.IsVisible = false;
                swElectricImmersionOffPeak.IsVisible = false;
                swElectricImmersionOffPeak.IsToggled = false;
            }


            // In the DHW-only sections, the community hot-water-only type shows the scheme grid
            // and the heat-network hot-water-only type shows the network grid. Each branch clears
            // the codes and fields of whichever grid it hides.
            if (RdSAP_994.IsWH_CommunityHotWaterOnly(currentWaterHeatingType))
            {
                objGridContent1_CommunityScheme.IsVisible = true;
                objGridContent1_CommunityHeatNetwork.IsVisible = false;


                // Zeroes the water heating and fuel codes, overriding the HeatingCodeWater found
                // by the lookup at the top.
                objEntity3.HeatingCodeWater = 0;
                objEntity3.FuelCodeWater = 0;

                if (btnDHWOnlySource.Text == @"Not Applicable")
                {
                    btnDHWOnlySource.Text = @"(NOT RECORDED)";
                }


                if (btnDHWOnlyFuel.Text == @"Not Applicable")
                {
                    btnDHWOnlyFuel.Text = @"(NOT RECORDED)";
                }


                if (btnDHWOnlyCharging.Text == @"Not Applicable")
                {
                    btnDHWOnlyCharging.Text = @"(NOT RECORDED)";
                }

                // Set to this fixed distribution type every time this branch runs, replacing any
                // earlier choice.
                btnDHWOnlyMainsDistributionType.Text = @"Pre-insulated mains piping system installed in 1990 or earlier, low temperature distribution (100C or below), full flow system";
                objEntity3.DHWonlyCommunityHeatNetworkCode = 0;
                objEntity3.DHWonlyCommunityHeatNetworkFuelCode = 0;
                btnDHWOnlyCommunityHeatNetworkName.Text = @"Not Applicable";
                btnDHWOnlyCommunityHeatNetworkCharging.Text = @"Not Applicable";

            }
            else if (RdSAP_994.IsWH_CommunityHeatNetworkHotWaterOnly(currentWaterHeatingType))
            {
                objGridContent1_CommunityScheme.IsVisible = false;
                objGridContent1_CommunityHeatNetwork.IsVisible = true;

                // Network case: the scheme's codes are zeroed, its buttons read "Not Applicable"
                // and its efficiency and fraction entries read "0".
                objEntity3.DHWOnlyHeatingCode = 0;
                objEntity3.DHWOnlyFuelCode = 0;
                btnDHWOnlySource.Text = @"Not Applicable";
                btnDHWOnlyFuel.Text = @"Not Applicable";
                entDHWOnlyHeatEfficiency.Text = @"0";
                entDHWOnlyFraction.Text = @"0";
                entDHWOnlyElectricalEfficiency.Text = @"0";

                btnDHWOnlyCharging.Text = @"Not Applicable";
                btnDHWOnlyMainsDistributionType.Text = @"Not Applicable";

                if (btnDHWOnlyCommunityHeatNetworkName.Text == @"Not Applicable")
                {
                    btnDHWOnlyCommunityHeatNetworkName.Text = @"(NOT RECORDED)";
                }

                if (btnDHWOnlyCommunityHeatNetworkCharging.Text == @"Not Applicable")
                {
                    btnDHWOnlyCommunityHeatNetworkCharging.Text = @"(NOT RECORDED)";
                }

            }
            else
            {
                // Neither hot-water-only type is selected, so both sections are hidden and all
                // their codes and fields are cleared.
                objGridContent1_CommunityScheme.IsVisible = false;
                objGridContent1_CommunityHeatNetwork.IsVisible = false;

                objEntity3.DHWOnlyHeatingCode = 0;
                objEntity3.DHWOnlyFuelCode = 0;
                btnDHWOnlySource.Text = @"Not Applicable";
                btnDHWOnlyFuel.Text = @"Not Applicable";
                entDHWOnlyHeatEfficiency.Text = @"0";
                entDHWOnlyFraction.Text = @"0";
                entDHWOnlyElectricalEfficiency.Text = @"0";

                btnDHWOnlyCharging.Text = @"Not Applicable";
                btnDHWOnlyMainsDistributionType.Text = @"Not Applicable";
                objEntity3.DHWonlyCommunityHeatNetworkCode = 0;
                objEntity3.DHWonlyCommunityHeatNetworkFuelCode = 0;
                btnDHWOnlyCommunityHeatNetworkName.Text = @"Not Applicable";
                btnDHWOnlyCommunityHeatNetworkCharging.Text = @"Not Applicable";
            }


            if (RdSAP_994.IsBoilerEfficiencySourceDatabase_HeatPump(secondaryBoilerType1) && currentWaterHeatingType == @"From heat pump (second)")
            {
                enableWWHRS = RdSAP_994.EnableWWHRS.Enable;
            }
            else
            {
                enableWWHRS = RdSAP_994.EnableWWHRS.Enable;
            }

            // The FGHRS part is always passed as disabled from this callback; the WWHRS part
            // follows enableWWHRS.
            EnergyMasterPage.PartButtons_Show(RdSAP_994.EnableFGHRS.Disable, enableWWHRS);

            // When the water comes from an electric heat pump, any FGHRS entry recorded for system
            // 1 or 2 is cleared to not present. Its strings become "Not Applicable" and its
            // numbers become zero or false. Only objEntity3 fields change here, not page controls.
            if (RdSAP_994.IsWH_ElectricHeatPump(currentWaterHeatingType))
            {
                if (objEntity3.FGHRSPresent1)
                {
                    objEntity3.FGHRSPresent1 = false;
                    objEntity3.FGHRSCode1 = 0;
                    objEntity3.FGHRSManufacturer1 = @"Not Applicable";
                    objEntity3.FGHRSModel1 = @"Not Applicable";
                    objEntity3.FGHRSVersion1 = @"Not Applicable";
                    objEntity3.FGHRSCloseCoupledStore1 = false;
                    objEntity3.FGHRSPVPresent1 = false;
                    objEntity3.FGHRSPVPower1 = 0.0;
                    objEntity3.FGHRSPVAngle1 = @"Not Applicable";
                    objEntity3.FGHRSPVOrientation1 = @"Not Applicable";
                    objEntity3.FGHRSPVShading1 = @"Not Applicable";
                }

                if (objEntity3.FGHRSPresent2)
                {
                    objEntity3.FGHRSPresent2 = false;
                    objEntity3.FGHRSCode2 = 0;
                    objEntity3.FGHRSManufacturer2 = @"Not Applicable";
                    objEntity3.FGHRSModel2 = @"Not Applicable";
                    objEntity3.FGHRSVersion2 = @"Not Applicable";
                    objEntity3.FGHRSCloseCoupledStore2 = false;
                    objEntity3.FGHRSPVPresent2 = false;
                    objEntity3.FGHRSPVPower2 = 0.0;
                    objEntity3.FGHRSPVAngle2 = @"Not Applicable";
                    objEntity3.FGHRSPVOrientation2 = @"Not Applicable";
                    objEntity3.FGHRSPVShading2 = @"Not Applicable";
                }
            }

            // Validation runs only after every field above has been set, so it sees the final
            // state of this call.
            ValidateData();

            // A chosen type removes the error mark from its label; "(NOT RECORDED)" leaves the
            // label as it is.
            if(currentWaterHeatingType != @"(NOT RECORDED)")
            {
                RemoveError(ref lblWaterHeatingType);
            }
        }

        /// <summary>
        /// Updates the stored water fuel code after a fuel choice. Only a range cooker maps the
        /// fuel name to FuelCodeWater here; for other types FuelCodeWater keeps the value set by
        /// Callback_WaterHeatingType.
        /// </summary>
        public void Callback_WaterHeatingFuel()
        {
            EntityPCDF_FuelPrices objPCDFFuelPrice = null;

            string currentWaterHeatingType = btnWaterHeatingType.Text;

            string waterHeatingFuel = btnWaterHeatingFuel.Text;

            if (RdSAP_994.IsWH_RangeCooker(currentWaterHeatingType))
            {
                // Looks up by the button text. When no fuel price record matches, the code becomes
                // 0.
                objPCDFFuelPrice = Module_RdSAP_994.Find_PCDFFuelPrices(waterHeatingFuel);

                if (objPCDFFuelPrice != null)
                {
                    objEntity3.FuelCodeWater = objPCDFFuelPrice.FuelCode;
                }
                else
                {
                    objEntity3.FuelCodeWater = 0;
                }

            }

            // Runs SetData regardless of the water-heating type.
            SetData();


            // A chosen fuel removes the error mark from the fuel label; "(NOT RECORDED)" leaves it
            // as it is.
            if (waterHeatingFuel != @"(NOT RECORDED)")
            {
                RemoveError(ref lblWaterHeatingFuel);
            }

        }

      
    }
}
