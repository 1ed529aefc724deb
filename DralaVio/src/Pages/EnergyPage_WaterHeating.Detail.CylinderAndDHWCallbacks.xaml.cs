/*
 * Reacts to changes in the water-heating page's cylinder, hot-water-only, community heat network
 * and waste water heat recovery controls. Each callback reads control text and values on
 * objEntity3, enables, disables or resets dependent controls, calls SetData, then calls
 * RemoveError on the matching label once a real value is present. Some callbacks chain to others:
 * cylinder size to insulation type, hot-water-only source to fuel, WWHRS type to WWHRS count, and
 * the second and third WWHRS room counts to the first. All dependent control changes are made
 * before SetData is called, so the controls are settled when it runs.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaVio.Core.Modules;
using DralaVio.Access.Entities;
using static DralaVio.Common.UserInterface;


namespace DralaVio.Pages
{	
    public partial class Energy_Detail_WaterHeating : ContentPage
	{
        /// <summary>
        /// Disables and resets or re-enables the cylinder follow-on fields from the selected
        /// cylinder size, then hands on to the insulation type callback. If the gate below is not
        /// met, the method does nothing at all, not even SetData.
        /// </summary>
        public void Callback_CylinderSize()
        {
            var       strPrimaryHeatingType  = objEntity3.PrimaryHeatingType4;

            var strHeatingType = btnWaterHeatingType.Text;

            var       strCylinderSize        = btnCylinderSize.Text;

            var objServiceProvision1 = objEntity3._ServiceProvision;
            var objServiceProvision2 = objEntity3._ServiceProvision_2;

            var objHW_Vessel1 = objEntity3._HWVessel;
            var objHW_Vessel2 = objEntity3._HWVessel_2;

            // The gate lists the water heating types that use a cylinder. It also lets through
            // "From heat pump" and "From heat pump (second)", but only when that heat pump's own
            // service provision has package hot water and its vessel is not "Integral". The first
            // heat pump is checked against _ServiceProvision and _HWVessel, the second against the
            // _2 fields.
            if (RdSAP_994.IsWH_FromMainHeating(strHeatingType)
                ||
                RdSAP_994.IsWH_FromSecondaryHeating(strHeatingType)
                ||
                RdSAP_994.IsWH_ElectricImmersion(strHeatingType)
                ||
                RdSAP_994.IsWH_FromCirculator(strHeatingType)
                ||
                RdSAP_994.IsWH_FromGasBackBoiler(strHeatingType)
                ||
                RdSAP_994.IsWH_BoilerCirculator(strHeatingType)
                ||
                RdSAP_994.IsWH_RangeCooker(strHeatingType)
                ||
                RdSAP_994.IsWH_ElectricHeatPump(strHeatingType)
                ||
                RdSAP_994.IsWH_FromCommunityScheme(strHeatingType)
                ||
                RdSAP_994.IsWH_FromCommunityHeatNetwork(strHeatingType)
                || (strHeatingType == "From heat pump"
                  && RdSAP_994.IsPackageHWPresent(objServiceProvision1)
                  && objHW_Vessel1 != "Integral")
                ||
                (strHeatingType == "From heat pump (second)"
                  && RdSAP_994.IsPackageHWPresent(objServiceProvision2)
                  && objHW_Vessel2 != "Integral")
                )
            {
                #region Enable/Disable Items

                // With no cylinder, every follow-on field is locked to a fixed value: other size
                // "0", insulation "None", thickness "Not Applicable" and the stat switch off.
                if (strCylinderSize == "None")
                {
                    lblOtherCylinderSize.IsEnabled = false;
                    entOtherCylinderSize.IsEnabled = false;
                    entOtherCylinderSize.Text = "0";

                    lblCylinderInsulationType.IsEnabled = false;
                    btnCylinderInsulationType.IsEnabled = false;
                    btnCylinderInsulationType.Text = "None";

                    lblCylinderInsulationThickness.IsEnabled = false;
                    btnCylinderInsulationThickness.IsEnabled = false;
                    btnCylinderInsulationThickness.Text = "Not Applicable";

                    lblCylinderStatPresent.IsEnabled = false;
                    swCylinderStatPresent.IsEnabled = false;
                    swCylinderStatPresent.IsToggled = false;
                }

                else if (strCylinderSize == "No Access")
                {
                    // "No Access" locks the same fields as "None" but marks insulation as "No
                    // Access" rather than "None", so the two cases stay distinguishable.
                    lblOtherCylinderSize.IsEnabled = false;
                    entOtherCylinderSize.IsEnabled = false;
                    entOtherCylinderSize.Text = "0";

                    lblCylinderInsulationType.IsEnabled = false;
                    btnCylinderInsulationType.IsEnabled = false;
                    btnCylinderInsulationType.Text = "No Access";

                    lblCylinderInsulationThickness.IsEnabled = false;
                    btnCylinderInsulationThickness.IsEnabled = false;
                    btnCylinderInsulationThickness.Text = "Not Applicable";

                    lblCylinderStatPresent.IsEnabled = false;
                    swCylinderStatPresent.IsEnabled = false;
                    // The stat switch stays locked, but its value is forced on when water comes
                    // from an electric immersion or the main heating is a direct-acting electric
                    // boiler. Otherwise it is forced off.
                    if (RdSAP_994.IsWH_ElectricImmersion(strHeatingType)
                        ||
                        RdSAP_994.IsMH_DirectActingElectricBoiler(strPrimaryHeatingType))
                    {
                        swCylinderStatPresent.IsToggled = true;
                    }
                    else
                    {
                        swCylinderStatPresent.IsToggled = false;
                    }
                }

                else
                {
                    // Every other size text reaches this branch, including named sizes and "(NOT
                    // RECORDED)". Only "Other" unlocks the free-size entry, and any other choice
                    // resets that entry to "0".
                    if (strCylinderSize == "Other")
                    {
                        lblOtherCylinderSize.IsEnabled = true;
                        entOtherCylinderSize.IsEnabled = true;
                    }
                    else
                    {
                        lblOtherCylinderSize.IsEnabled = false;
                        entOtherCylinderSize.IsEnabled = false;
                        entOtherCylinderSize.Text = "0";
                    }

                    lblCylinderInsulationType.IsEnabled = true;
                    btnCylinderInsulationType.IsEnabled = true;
                    // "Not Applicable" only comes from an earlier None/No Access state. It becomes
                    // "(NOT RECORDED)" so the field shows as unanswered, while a real choice
                    // already made is kept.
                    if (btnCylinderInsulationType.Text == "Not Applicable")
                    {
                        btnCylinderInsulationType.Text = "(NOT RECORDED)";
                    }

                    lblCylinderInsulationThickness.IsEnabled = true;
                    btnCylinderInsulationThickness.IsEnabled = true;
                    if (btnCylinderInsulationThickness.Text == "Not Applicable")
                    {
                        btnCylinderInsulationThickness.Text = "(NOT RECORDED)";
                    }

                    // For an immersion or direct-acting electric boiler the stat is forced on and
                    // locked. In every other case the switch is unlocked and keeps whatever toggle
                    // state it already had.
                    if (RdSAP_994.IsWH_ElectricImmersion(strHeatingType)
                        ||
                        RdSAP_994.IsMH_DirectActingElectricBoiler(strPrimaryHeatingType))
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

                #endregion


                SetData();


                // Clears the size error once a size is chosen. This method never adds the error
                // back.
                if (strCylinderSize != "(NOT RECORDED)")
                {
                    RemoveError(ref lblCylinderSize);
                }

                // Runs after this method has set the insulation type text, so the thickness field
                // follows it. For example, size "None" sets insulation to "None", and that
                // callback then locks thickness to "Not Applicable".
                Callback_CylinderInsulationType();
            }
        }

        /// <summary>
        /// Validates the free-size entry for an "Other" cylinder by clamping it into a range and
        /// writing the clamped number back to the entry.
        /// </summary>
        public void Callback_OtherCylinderSize()
        {
            var       strCylinderSize      = btnCylinderSize.Text;
            // Nothing happens unless the size is "Other". It is also skipped while
            // EnergyMasterPage reports its calculator as active.
            if (strCylinderSize == "Other" && ! EnergyMasterPage.IsCalculatorActive())
            {
                int CylinderSize;
                int MinValue;
                int MaxValue;

                // Text that is empty, null or not a whole number is read as 0 and then clamped to
                // the range below.
                int.TryParse(entOtherCylinderSize.Text, out CylinderSize);

                // A combined solar store uses the range 100–999, and otherwise the range is 0–800.
                // For example, "1200" with no combined solar becomes 800, and "abc" parses to 0
                // and becomes 100 when solar storage is combined.
                if (   objEntity3.SolarHeatingPresent
                    && objEntity3.SolarHeatingStorageCombined)
                {
                    MinValue = 100;
                    MaxValue = 999;
                }
                else
                {
                    MinValue = 0;
                    MaxValue = 800;
                }

                if (CylinderSize < MinValue)
                {
                    CylinderSize = MinValue;
                }
                else if (CylinderSize > MaxValue)
                {
                    CylinderSize = MaxValue;
                }

                // The clamped value replaces the typed text, so the entry never keeps an
                // out-of-range number.
                entOtherCylinderSize.Text = CylinderSize.ToString();


                SetData();


                if (strCylinderSize == "Other")
                {
                    RemoveError(ref lblOtherCylinderSize);
                }
            }
        }

        /// <summary>
        /// Locks or unlocks the insulation thickness field from the insulation type. It uses the
        /// same cylinder gate as the size callback and does nothing outside it.
        /// </summary>
        public void Callback_CylinderInsulationType()
        {
            var       strPrimaryHeatingType  = objEntity3.PrimaryHeatingType4;

            var strHeatingType = btnWaterHeatingType.Text;

            var strCylinderSize = btnCylinderSize.Text;

            var       strCylinderInsulationType        = btnCylinderInsulationType.Text;

            var objServiceProvision1 = objEntity3._ServiceProvision;
            var objServiceProvision2 = objEntity3._ServiceProvision_2;

            var objHW_Vessel1 = objEntity3._HWVessel;
            var objHW_Vessel2 = objEntity3._HWVessel_2;

            if (RdSAP_994.IsWH_FromMainHeating(strHeatingType)
                ||
                RdSAP_994.IsWH_FromSecondaryHeating(strHeatingType)
                ||
                RdSAP_994.IsWH_ElectricImmersion(strHeatingType)
                ||
                RdSAP_994.IsWH_FromCirculator(strHeatingType)
                ||
                RdSAP_994.IsWH_FromGasBackBoiler(strHeatingType)
                ||
                RdSAP_994.IsWH_BoilerCirculator(strHeatingType)
                ||
                RdSAP_994.IsWH_RangeCooker(strHeatingType)
                ||
                RdSAP_994.IsWH_ElectricHeatPump(strHeatingType)
                ||
                RdSAP_994.IsWH_FromCommunityScheme(strHeatingType)
                ||
                RdSAP_994.IsWH_FromCommunityHeatNetwork(strHeatingType)
                || (strHeatingType == "From heat pump"
                  && RdSAP_994.IsPackageHWPresent(objServiceProvision1)
                  && objHW_Vessel1 != "Integral")
                ||
                (strHeatingType == "From heat pump (second)"
                  && RdSAP_994.IsPackageHWPresent(objServiceProvision2)
                  && objHW_Vessel2 != "Integral")
                )
            {
                // Without insulation, or without access to it, thickness means nothing, so it is
                // locked as "Not Applicable".
                if (strCylinderInsulationType == "None" || strCylinderInsulationType == "No Access")
                {
                    lblCylinderInsulationThickness.IsEnabled = false;
                    btnCylinderInsulationThickness.IsEnabled = false;
                    btnCylinderInsulationThickness.Text = "Not Applicable";
                }

                else
                {
                    lblCylinderInsulationThickness.IsEnabled = true;
                    btnCylinderInsulationThickness.IsEnabled = true;
                    // The placeholder left by the locked state becomes "(NOT RECORDED)" on
                    // re-enable, so that its error stays until a real thickness is picked.
                    if (btnCylinderInsulationThickness.Text == "Not Applicable")
                    {
                        btnCylinderInsulationThickness.Text = "(NOT RECORDED)";
                    }
                }


                SetData();


                // The comparison uses the insulation text read on entry, which this method does
                // not change.
                if (strCylinderInsulationType != "(NOT RECORDED)")
                {
                    RemoveError(ref lblCylinderInsulationType);
                }
            }
        }

        /// <summary>
        /// Stores the current thickness and clears its error once a value other than "(NOT
        /// RECORDED)" is set. The local variable holds the thickness button text despite its name.
        /// </summary>
        public void Callback_CylinderInsulationThickness()
        {
            var       strCylinderStatPresent        = btnCylinderInsulationThickness.Text;


            SetData();


            if (strCylinderStatPresent != "(NOT RECORDED)")
            {
                RemoveError(ref lblCylinderInsulationThickness);
            }
        }

        /// <summary>
        /// Fills the fixed heat efficiency, fraction, electrical efficiency and heating code for a
        /// community hot-water-only source, or resets all hot-water-only fields when the water
        /// heating type is not that kind.
        /// </summary>
        public void Callback_DHWOnlySource()
        {
            var strHeatingType = btnWaterHeatingType.Text;

            var       strDHWOnlySource      = btnDHWOnlySource.Text;


            // Defaults of zero mean an unmatched source text, such as "(NOT RECORDED)", writes
            // code 0 and "0" into all three entries.
            var intCode = 0;
            double dblHeatEfficiency = 0;
            double dblFraction = 0;
            double dblElectricalEfficiency = 0;

            if (RdSAP_994.IsWH_CommunityHotWaterOnly(strHeatingType))
            {
                // Each recognised source maps to one fixed set of values. CHP gives 951, 50, 1 and
                // 25, Boilers give 950, 80, 1 and 0, and Heat pump gives 952, 300, 1 and 0,
                // written as code, heat efficiency, fraction and electrical efficiency.
                if (strDHWOnlySource == "CHP")
                {
                    intCode = 951;
                    dblHeatEfficiency = 50;
                    dblFraction = 1;
                    dblElectricalEfficiency = 25;
                }
                else if (strDHWOnlySource == "Boilers")
                {
                    intCode = 950;
                    dblHeatEfficiency = 80;
                    dblFraction = 1;
                    dblElectricalEfficiency = 0;
                }
                else if (strDHWOnlySource == "Heat pump")
                {
                    intCode = 952;
                    dblHeatEfficiency = 300;
                    dblFraction = 1;
                    dblElectricalEfficiency = 0;
                }

                // The code goes to the entity directly, while the three figures go only to the
                // entries for SetData to pick up.
                objEntity3.DHWOnlyHeatingCode = intCode;
                entDHWOnlyHeatEfficiency.Text = dblHeatEfficiency.ToString();
                entDHWOnlyFraction.Text = dblFraction.ToString();
                entDHWOnlyElectricalEfficiency.Text = dblElectricalEfficiency.ToString();

                #region Enable/Disable Items

                // A heat pump source fixes the fuel to "Electricity" and locks it. Any other
                // source unlocks the fuel, and if the fuel still reads "Electricity" or "Not
                // Applicable" it is reset to "(NOT RECORDED)". That way a fuel left over from a
                // heat pump or an inapplicable state must be chosen again.
                if (strDHWOnlySource == "Heat pump")
                {
                    lblDHWOnlyFuel.IsEnabled = false;
                    btnDHWOnlyFuel.IsEnabled = false;
                    btnDHWOnlyFuel.Text = "Electricity";
                }
                else
                {
                    lblDHWOnlyFuel.IsEnabled = true;
                    btnDHWOnlyFuel.IsEnabled = true;
                    if (btnDHWOnlyFuel.Text == "Electricity" || btnDHWOnlyFuel.Text == "Not Applicable")
                    {
                        btnDHWOnlyFuel.Text = "(NOT RECORDED)";
                    }
                }

                #endregion


                SetData();


                if (strDHWOnlySource != "(NOT RECORDED)")
                {
                    RemoveError(ref lblDHWOnlySource);
                }

                // Recomputes DHWOnlyFuelCode from the fuel text this method may just have changed.
                Callback_DHWOnlyFuel();
            }
            else
            {
                // Outside community hot-water-only, the fuel code is zeroed and every
                // hot-water-only control is set to "Not Applicable" or "0".
                objEntity3.DHWOnlyFuelCode = 0;

                btnDHWOnlySource.Text = "Not Applicable";
                btnDHWOnlyFuel.Text = "Not Applicable";
                entDHWOnlyHeatEfficiency.Text = "0";
                entDHWOnlyFraction.Text = "0";
                entDHWOnlyElectricalEfficiency.Text = "0";
                btnDHWOnlyCharging.Text = "Not Applicable";
                btnDHWOnlyMainsDistributionType.Text = "Not Applicable";


                SetData();


                // Tests the source text read on entry, not the "Not Applicable" just written, so
                // an entry value of "(NOT RECORDED)" leaves the error in place.
                if (strDHWOnlySource != "(NOT RECORDED)")
                {
                    RemoveError(ref lblDHWOnlySource);
                }
            }
        }

        /// <summary>
        /// Converts the fuel text to a community fuel code only for community hot-water-only
        /// heating. For other types, DHWOnlyFuelCode is left as it was.
        /// </summary>
        public void Callback_DHWOnlyFuel()
        {
            var strHeatingType = btnWaterHeatingType.Text;

            var       strDHWOnlyFuel      = btnDHWOnlyFuel.Text;


            if (RdSAP_994.IsWH_CommunityHotWaterOnly(strHeatingType))
            {
                objEntity3.DHWOnlyFuelCode = RdSAP_994.GetFuelCodeCommunity(strDHWOnlyFuel);
            }


            SetData();


            if (strDHWOnlyFuel != "(NOT RECORDED)")
            {
                RemoveError(ref lblDHWOnlyFuel);
            }
        }

        public void Callback_DHWOnlyCharging()
        {
            var strDHWOnlyCharging = btnDHWOnlyCharging.Text;


            SetData();


            if (strDHWOnlyCharging != "(NOT RECORDED)")
            {
                RemoveError(ref lblDHWOnlyCharging);
            }
        }

        public void Callback_DHWOnlyMainsDistributionType()
        {
            var strDHWOnlyMainsDistributionType = btnDHWOnlyMainsDistributionType.Text;


            SetData();


            if (strDHWOnlyMainsDistributionType != "(NOT RECORDED)")
            {
                RemoveError(ref lblDHWOnlyMainsDistributionType);
            }
        }

        /// <summary>
        /// Sets the network name button from the stored network code, the reverse of the name
        /// callback below. It does not call SetData.
        /// </summary>
        public void Find_DHWOnlyCommunityHeatNetworkName()
        {
            var strHeatingType = btnWaterHeatingType.Text;


            var intDHWonlyCommunityHeatNetworkCode = objEntity3.DHWonlyCommunityHeatNetworkCode;
            string strName;


            // For the matching heating type the name starts as "(NOT RECORDED)" and is replaced
            // only when the stored code is above zero and the lookup finds a record. Any other
            // heating type shows "Not Applicable".
            if (RdSAP_994.IsWH_CommunityHeatNetworkHotWaterOnly(strHeatingType))
            {
                strName = "(NOT RECORDED)";

                if (intDHWonlyCommunityHeatNetworkCode > 0)
                {
                    var objCommunityHeat = Module_RdSAP_994.Find_PCDF_MH_CommunityHeat(intDHWonlyCommunityHeatNetworkCode);

                    if (objCommunityHeat != null)
                    {
                        strName = objCommunityHeat.Name;
                    }
                }
            }
            else
            {
                strName = "Not Applicable";
            }

            btnDHWOnlyCommunityHeatNetworkName.Text = strName;
        }

        /// <summary>
        /// Looks up the community heat network record by its displayed name, then either copies the
        /// record's codes and details into the entity and read-only fields, or zeroes and blanks
        /// them all.
        /// </summary>
        public void Callback_DHWOnlyCommunityHeatNetworkName()
        {
            var strHeatingType = btnWaterHeatingType.Text;

            var strDHWOnlyCommunityHeatNetworkName = btnDHWOnlyCommunityHeatNetworkName.Text;


            EntityPCDF_MH_CommunityHeat objCommunityHeat = null;
            if (RdSAP_994.IsWH_CommunityHeatNetworkHotWaterOnly(strHeatingType))
            {
                // The two placeholder names are never looked up, so they always lead to the
                // cleared branch.
                if (strDHWOnlyCommunityHeatNetworkName != "(NOT RECORDED)" && strDHWOnlyCommunityHeatNetworkName != "Not Applicable")
                {
                    objCommunityHeat = Module_RdSAP_994.Find_PCDF_MH_CommunityHeat(strDHWOnlyCommunityHeatNetworkName, true);
                }
            }


            if (objCommunityHeat != null)
            {
                // The entity keeps the record's BoilerCode and first fuel code.
                // Find_DHWOnlyCommunityHeatNetworkName later turns that stored code back into a
                // name.
                objEntity3.DHWonlyCommunityHeatNetworkCode     = objCommunityHeat.BoilerCode;
                objEntity3.DHWonlyCommunityHeatNetworkFuelCode = objCommunityHeat.FuelCode_A;

                // The button text is overwritten with the record's own Name, so the displayed name
                // matches the record that was found.
                btnDHWOnlyCommunityHeatNetworkName.Text = objCommunityHeat.Name;

                entCHNVersionNumber.Text = objCommunityHeat.VersionNumber;
                entCHNServiceProvision.Text = objCommunityHeat.ServiceProvision;
                entCHNDataType.Text = objCommunityHeat.DataType;
                entCHNMainsDistributionLossFactor.Text = objCommunityHeat.LossFactor.ToString();
                entCHNPumpingElectricalEnergyDwelling.Text = objCommunityHeat.PumpingElectricalEnergyDwelling.ToString();
                entCHNTotalHeatSources.Text = objCommunityHeat.TotalHeatSources.ToString();
                entCHNLocality.Text = objCommunityHeat.Locality;
                entCHNTown.Text = objCommunityHeat.Town;
                entCHNArea.Text = objCommunityHeat.Area;
                entCHNPostcode.Text = objCommunityHeat.Postcode;
                entCHNTotalDwellings.Text = objCommunityHeat.TotalDwellings.ToString();
                entCHNTotalFlats.Text = objCommunityHeat.TotalFlats.ToString();
                entCHNTotalExistingDwellings.Text = objCommunityHeat.TotalExistingDwellings.ToString();
                entCHNType1.Text = objCommunityHeat.HeatSourceType_A;

                // An empty or null fuel description falls back to a name derived from FuelCode_A.
                if (string.IsNullOrEmpty(objCommunityHeat.FuelDescription_A))
                {
                    entCHNFuel1.Text = RdSAP_994.GetFuelTypeCommunity(objCommunityHeat.FuelCode_A);
                }
                else
                {
                    entCHNFuel1.Text = objCommunityHeat.FuelDescription_A;
                }

                entCHNCO2EmissionFactor1.Text = objCommunityHeat.CO2emissionFactor_A.ToString();
                entCHNPrimaryEnergyFactor1.Text = objCommunityHeat.PrimaryEnergyFactor_A.ToString();
                entCHNEfficiency1.Text = objCommunityHeat.EfficiencyHeat_A.ToString();
                entCHNFraction1.Text = objCommunityHeat.HeatFraction_A.ToString();
                entCHNCHPElectricalEfficiency1.Text = objCommunityHeat.EfficiencyPower_A.ToString();

                // The two factor fields are shown only when both factors are above zero. For
                // example, a CO2 factor of 0.2 with a primary energy factor of 0 hides both pairs.
                if (objCommunityHeat.CO2emissionFactor_A > 0 && objCommunityHeat.PrimaryEnergyFactor_A > 0)
                {
                    lblCHNCO2EmissionFactor1.IsVisible = true;
                    entCHNCO2EmissionFactor1.IsVisible = true;
                    lblCHNPrimaryEnergyFactor1.IsVisible = true;
                    entCHNPrimaryEnergyFactor1.IsVisible = true;
                }
                else
                {
                    lblCHNCO2EmissionFactor1.IsVisible = false;
                    entCHNCO2EmissionFactor1.IsVisible = false;
                    lblCHNPrimaryEnergyFactor1.IsVisible = false;
                    entCHNPrimaryEnergyFactor1.IsVisible = false;
                }
            }
            else
            {
                // Reached for other heating types, placeholder names or a failed lookup. Both
                // codes are zeroed and every detail field is cleared.
                objEntity3.DHWonlyCommunityHeatNetworkCode     = 0;
                objEntity3.DHWonlyCommunityHeatNetworkFuelCode = 0;

                entCHNVersionNumber.Text = "";
                entCHNServiceProvision.Text = "";
                entCHNDataType.Text = "";
                entCHNMainsDistributionLossFactor.Text = "0";
                entCHNPumpingElectricalEnergyDwelling.Text = "0";
                entCHNTotalHeatSources.Text = "0";
                entCHNLocality.Text = "";
                entCHNTown.Text = "";
                entCHNArea.Text = "";
                entCHNPostcode.Text = "";
                entCHNTotalDwellings.Text = "0";
                entCHNTotalFlats.Text = "0";
                entCHNTotalExistingDwellings.Text = "0";
                entCHNType1.Text = "Not Applicable";
                entCHNFuel1.Text = "Not Applicable";
                entCHNCO2EmissionFactor1.Text = "0";
                entCHNPrimaryEnergyFactor1.Text = "0";
                entCHNEfficiency1.Text = "0";
                entCHNFraction1.Text = "0";
                entCHNCHPElectricalEfficiency1.Text = "0";
            }


            SetData();

            // Uses the name read on entry, before any overwrite from the record.
            if (strDHWOnlyCommunityHeatNetworkName != "(NOT RECORDED)")
            {
                RemoveError(ref lblDHWOnlyCommunityHeatNetworkName);
            }
        }

        public void Callback_DHWOnlyCommunityHeatNetworkCharging()
        {
            var strDHWOnlyCommunityHeatNetworkCharging = btnDHWOnlyCommunityHeatNetworkCharging.Text;


            SetData();


            if (strDHWOnlyCommunityHeatNetworkCharging != "(NOT RECORDED)")
            {
                RemoveError(ref lblDHWOnlyCommunityHeatNetworkCharging);
            }
        }

        /// <summary>
        /// Checks that the first WWHRS room count is at least the sum of the second and third.
        /// Convert.ToInt32 throws FormatException on non-numeric text and returns 0 for null.
        /// </summary>
        public void Callback_WWHRSRooms()
        {
            int intWWHRSRooms;

            var       strWWHRSRooms          = btnWWHRSRooms.Text;
            var       strWWHRSRooms2         = btnWWHRSRooms2.Text;
            var       strWWHRSRooms3         = btnWWHRSRooms3.Text;

            intWWHRSRooms = System.Convert.ToInt32(strWWHRSRooms);
            int intWWHRSRooms2 = System.Convert.ToInt32(strWWHRSRooms2);
            int intWWHRSRooms3 = System.Convert.ToInt32(strWWHRSRooms3);


            SetData();


            // The error is cleared only when the counts fit. For example, 3 against 1 + 2 clears
            // it, but 2 against 1 + 2 leaves it. A failing count never adds the error here.
            if (intWWHRSRooms >= (intWWHRSRooms2 + intWWHRSRooms3))
            {
                RemoveError(ref lblWWHRSRooms);
            }
        }

        /// <summary>
        /// Delegates so the same cross-field check runs whichever of the three room counts changes.
        /// </summary>
        public void Callback_WWHRSRooms2()
        {
            Callback_WWHRSRooms();
        }

        /// <summary>
        /// Delegates to the shared room-count check, as for the second count.
        /// </summary>
        public void Callback_WWHRSRooms3()
        {
            Callback_WWHRSRooms();
        }

        /// <summary>
        /// Sets the WWHRS count from the type: "None" locks it at "0", "Storage" locks it at "1",
        /// and any other type unlocks it.
        /// </summary>
        public void Callback_WWHRSType()
        {
            var       strWWHRSType      = btnWWHRSType.Text;


            if (strWWHRSType == "None")
            {
                lblWWHRSCount.IsEnabled = false;
                btnWWHRSCount.IsEnabled = false;
                btnWWHRSCount.Text = "0";
            }
            else if (strWWHRSType == "Storage")
            {
                lblWWHRSCount.IsEnabled = false;
                btnWWHRSCount.IsEnabled = false;
                btnWWHRSCount.Text = "1";
            }
            else
            {
                lblWWHRSCount.IsEnabled = true;
                btnWWHRSCount.IsEnabled = true;
                // An unlocked count left at "0" by an earlier "None" starts at "1" instead. Any
                // other count already entered is kept.
                if (btnWWHRSCount.Text == "0")
                {
                    btnWWHRSCount.Text = "1";
                }
            }


            SetData();


            // Runs after the count text is final, so the count callback sees the value set above.
            Callback_WWHRSCount();
        }
    }
}
