/*
 * Loads the saved bill details for one fuel tariff into the fuel-bill detail page. The tariff is
 * chosen by EnergyMasterPage.intPartIndex_OA_FuelBillInfo: 1 is standard electricity, 2 is
 * off-peak electricity, 3 is gas, 4 is community heating, and every other value is one of four
 * other-fuel slots. Values come from two entity objects that Module_RdSAP_994 fills by reference;
 * enum fields are turned into display text through the RdSAP_994.GetEnumText_* helpers. After the
 * controls are filled, the page's toggle handlers and Callback_ methods are run so that dependent
 * controls match the loaded values. bInitialized stays false for the whole fill and is set to true
 * just before ValidateData runs.
 */
using Plugin.Media;
using Plugin.Media.Abstractions;
using Rg.Plugins.Popup.Extensions;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

using DralaVio.Access.Entities;
using DralaVio.Common;
using static DralaVio.Common.UserInterface;
using DralaVio.Core.Modules;

namespace DralaVio.Pages
{
    public partial class EnergyOA_Detail_FuelBill : ContentPage
    {
        protected void EnableControls(bool bEnabled)
        {
        }

        /// <summary>
        /// Fills the controls for only the selected tariff section, then runs ValidateData once.
        /// Controls for the other sections are not touched, so they keep whatever they held before
        /// this call.
        /// </summary>
        public void GetData()
        {
            // Kept false while controls are written, so any code that checks the flag can tell
            // that the values are still being loaded rather than edited by the user.
            bInitialized = false;

            // Initialize...
            Module_RdSAP_994.GetData3(ref objEntityData3);
            // objEntityOA holds every bill value shown below; each branch reads only the fields of
            // its own tariff.
            Module_RdSAP_994.GetDataOA(ref objEntityOA);

            int intPartIndex = EnergyMasterPage.intPartIndex_OA_FuelBillInfo;
            // Only MeterType is passed in, with the seven other arguments empty; the result is
            // used only in the "24-hour" comparison for the heading.
            string getMeterType = RdSAP_994.RDGetElectricityTariff(objEntityData3.MeterType, "", "", "", "", "", "", "");

            // Set Heading
            string strInfo;
            // Any index outside 1 to 7, including 0 or a negative value, falls through to "Other
            // Fuel Tariff (4)", which matches the other-fuel slot chosen further down.
            if (intPartIndex == 1) strInfo = "Electricity (Standard Tariff)";
            else if (intPartIndex == 2)
            {
                // For index 2, a "24-hour" meter gives the Off-Peak heading and any other result
                // gives the 24-Hour heading. The meter type changes only the heading: the same
                // ElectricityOffPeak fields and controls are filled in both cases.
                if (getMeterType == "24-hour") strInfo = "Electricity (Off-Peak Tariff)";
                else strInfo = "Electricity (24-Hour Tariff)";
            }
            else if (intPartIndex == 3) strInfo = "Gas Tariff";
            else if (intPartIndex == 4) strInfo = "Community Heating Tariff";
            else if (intPartIndex == 5) strInfo = "Other Fuel Tariff (1)";
            else if (intPartIndex == 6) strInfo = "Other Fuel Tariff (2)";
            else if (intPartIndex == 7) strInfo = "Other Fuel Tariff (3)";
            else strInfo = "Other Fuel Tariff (4)";
            // Set before any section is filled, so the heading is right even for an index that
            // falls to the default case.
            lblSubTitle1.Text = strInfo;

            // Electricity - Standard
            if (intPartIndex == 1)
            {
                // Numbers are written with plain ToString(), so the text follows the current
                // culture's default format. Bill type, charging type and billing period are enum
                // fields, shown as button text through the GetEnumText helpers.
                swElectricityStandard_Applicable.IsToggled = objEntityOA.ElectricityStandard_Applicable;
                btnElectricityStandard_BillType.Text = RdSAP_994.GetEnumText_OA_BillType(objEntityOA.ElectricityStandard_BillType);
                entElectricityStandard_EnergyUsed.Text = objEntityOA.ElectricityStandard_EnergyUsed.ToString();
                entElectricityStandard_Period.Text = objEntityOA.ElectricityStandard_Period.ToString();
                btnElectricityStandard_ChargingType.Text = RdSAP_994.GetEnumText_OA_ChargingType(objEntityOA.ElectricityStandard_ChargingType);
                swElectricityStandard_EnergyGenerationPresent.IsToggled = objEntityOA.ElectricityStandard_EnergyGenerationPresent;
                entElectricityStandard_EnergyGeneratedPV.Text = objEntityOA.ElectricityStandard_EnergyGeneratedPV.ToString();
                entElectricityStandard_EnergyGeneratedMC.Text = objEntityOA.ElectricityStandard_EnergyGeneratedMC.ToString();
                entElectricityStandard_EnergyGeneratedWT.Text = objEntityOA.ElectricityStandard_EnergyGeneratedWT.ToString();
                btnElectricityStandard1_StandingChargeBillingPeriod.Text = RdSAP_994.GetEnumText_OA_BillingPeriod(objEntityOA.ElectricityStandard1_StandingChargeBillingPeriod);
                entElectricityStandard1_StandingChargeCost.Text = objEntityOA.ElectricityStandard1_StandingChargeCost.ToString();
                entElectricityStandard1_UnitPrice.Text = objEntityOA.ElectricityStandard1_UnitPrice.ToString();
                btnElectricityStandard2_BillingPeriod1.Text = RdSAP_994.GetEnumText_OA_BillingPeriod(objEntityOA.ElectricityStandard2_BillingPeriod1);
                entElectricityStandard2_NoOfUnits1.Text = objEntityOA.ElectricityStandard2_NoOfUnits1.ToString();
                entElectricityStandard2_UnitPrice1.Text = objEntityOA.ElectricityStandard2_UnitPrice1.ToString();
                entElectricityStandard2_UnitPrice2.Text = objEntityOA.ElectricityStandard2_UnitPrice2.ToString();
                swElectricityStandard_VATInclusive.IsToggled = objEntityOA.ElectricityStandard_VATInclusive;

                // The handlers are called directly with a new sender and the switch's current
                // state. In Xamarin.Forms, setting IsToggled raises Toggled only when the value
                // changes, so a loaded value that matches the switch's current state would leave
                // dependent controls in their old state. Handlers here get a plain object as the
                // sender, not the switch.
                swElectricityStandard_Applicable_Toggled(new object(), new ToggledEventArgs(swElectricityStandard_Applicable.IsToggled));
                // The callbacks run only after every control in this section has been filled, so
                // anything they read from the page already holds the loaded values. Moving these
                // calls above the assignments would have them work on old contents.
                Callback_OA_ElectricityStandard_ChargingType();
                // The standard tariff is the only section with an energy-generation switch and its
                // three generated-energy entries, so only this branch replays that switch's
                // handler.
                swElectricityStandard_EnergyGenerationPresent_Toggled(new object(), new ToggledEventArgs(swElectricityStandard_EnergyGenerationPresent.IsToggled));
                Callback_OA_ElectricityStandard1_StandingChargeBillingPeriod();
                Callback_OA_ElectricityStandard2_BillingPeriod1();
                swElectricityStandard_VATInclusive_Toggled(new object(), new ToggledEventArgs(swElectricityStandard_VATInclusive.IsToggled));
            }
            // Electricity - Off-Peak
            else if (intPartIndex == 2)
            {
                swElectricityOffPeak_Applicable.IsToggled = objEntityOA.ElectricityOffPeak_Applicable;
                btnElectricityOffPeak_BillType.Text = RdSAP_994.GetEnumText_OA_BillType(objEntityOA.ElectricityOffPeak_BillType);
                entElectricityOffPeak_HighRateEnergyUsed.Text = objEntityOA.ElectricityOffPeak_HighRateEnergyUsed.ToString();
                entElectricityOffPeak_LowRateEnergyUsed.Text = objEntityOA.ElectricityOffPeak_LowRateEnergyUsed.ToString();
                entElectricityOffPeak_Period.Text = objEntityOA.ElectricityOffPeak_Period.ToString();
                btnElectricityOffPeak_ChargingType.Text = RdSAP_994.GetEnumText_OA_ChargingType(objEntityOA.ElectricityOffPeak_ChargingType);
                btnElectricityOffPeak1_StandingChargeBillingPeriod.Text = RdSAP_994.GetEnumText_OA_BillingPeriod(objEntityOA.ElectricityOffPeak1_StandingChargeBillingPeriod);
                entElectricityOffPeak1_StandingChargeCost.Text = objEntityOA.ElectricityOffPeak1_StandingChargeCost.ToString();
                entElectricityOffPeak1_HighRateUnitPrice.Text = objEntityOA.ElectricityOffPeak1_HighRateUnitPrice.ToString();
                entElectricityOffPeak1_LowRateUnitPrice.Text = objEntityOA.ElectricityOffPeak1_LowRateUnitPrice.ToString();
                btnElectricityOffPeak2_HighRateBillingPeriod1.Text = RdSAP_994.GetEnumText_OA_BillingPeriod(objEntityOA.ElectricityOffPeak2_HighRateBillingPeriod1);
                entElectricityOffPeak2_HighRateNoOfUnits1.Text = objEntityOA.ElectricityOffPeak2_HighRateNoOfUnits1.ToString();
                entElectricityOffPeak2_HighRateUnitPrice1.Text = objEntityOA.ElectricityOffPeak2_HighRateUnitPrice1.ToString();
                entElectricityOffPeak2_HighRateUnitPrice2.Text = objEntityOA.ElectricityOffPeak2_HighRateUnitPrice2.ToString();
                entElectricityOffPeak2_LowRateUnitPrice.Text = objEntityOA.ElectricityOffPeak2_LowRateUnitPrice.ToString();
                swElectricityOffPeak_VATInclusive.IsToggled = objEntityOA.ElectricityOffPeak_VATInclusive;

                // Same replay pattern as the standard branch, with separate high-rate and low-rate
                // amounts. This section has no energy-generation switch, so that handler is not
                // replayed.
                swElectricityOffPeak_Applicable_Toggled(new object(), new ToggledEventArgs(swElectricityOffPeak_Applicable.IsToggled));
                Callback_OA_ElectricityOffPeak_ChargingType();
                Callback_OA_ElectricityOffPeak1_StandingChargeBillingPeriod();
                Callback_OA_ElectricityOffPeak2_HighRateBillingPeriod1();
                swElectricityOffPeak_VATInclusive_Toggled(new object(), new ToggledEventArgs(swElectricityOffPeak_VATInclusive.IsToggled));
            }
            // GAS
            else if (intPartIndex == 3)
            {
                swGas_Applicable.IsToggled = objEntityOA.Gas_Applicable;
                btnGas_BillType.Text = RdSAP_994.GetEnumText_OA_BillType(objEntityOA.Gas_BillType);
                entGas_EnergyUsed.Text = objEntityOA.Gas_EnergyUsed.ToString();
                entGas_Period.Text = objEntityOA.Gas_Period.ToString();
                btnGas_ChargingType.Text = RdSAP_994.GetEnumText_OA_ChargingType(objEntityOA.Gas_ChargingType);
                btnGas1_StandingChargeBillingPeriod.Text = RdSAP_994.GetEnumText_OA_BillingPeriod(objEntityOA.Gas1_StandingChargeBillingPeriod);
                entGas1_StandingChargeCost.Text = objEntityOA.Gas1_StandingChargeCost.ToString();
                entGas1_UnitPrice.Text = objEntityOA.Gas1_UnitPrice.ToString();
                btnGas2_BillingPeriod1.Text = RdSAP_994.GetEnumText_OA_BillingPeriod(objEntityOA.Gas2_BillingPeriod1);
                entGas2_NoOfUnits1.Text = objEntityOA.Gas2_NoOfUnits1.ToString();
                entGas2_UnitPrice1.Text = objEntityOA.Gas2_UnitPrice1.ToString();
                entGas2_UnitPrice2.Text = objEntityOA.Gas2_UnitPrice2.ToString();
                swGas_VATInclusive.IsToggled = objEntityOA.Gas_VATInclusive;

                // Same replay pattern for gas: the applicable switch first, then the callbacks for
                // charging type and the two billing periods, and the VAT switch last.
                swGas_Applicable_Toggled(new object(), new ToggledEventArgs(swGas_Applicable.IsToggled));
                Callback_OA_Gas_ChargingType();
                Callback_OA_Gas1_StandingChargeBillingPeriod();
                Callback_OA_Gas2_BillingPeriod1();
                swGas_VATInclusive_Toggled(new object(), new ToggledEventArgs(swGas_VATInclusive.IsToggled));
            }
            // Community Heating
            else if (intPartIndex == 4)
            {
                // Community heating has a single fixed cost and unit price, with no charging-type
                // or billing-period buttons, so only its two switch handlers are replayed below.
                swCommunity_Applicable.IsToggled = objEntityOA.Community_Applicable;
                btnCommunity_BillType.Text = RdSAP_994.GetEnumText_OA_BillType(objEntityOA.Community_BillType);
                entCommunity_EnergyUsed.Text = objEntityOA.Community_EnergyUsed.ToString();
                entCommunity_Period.Text = objEntityOA.Community_Period.ToString();
                entCommunity_FixedCost.Text = objEntityOA.Community_FixedCost.ToString();
                entCommunity_UnitPrice.Text = objEntityOA.Community_UnitPrice.ToString();
                swCommunity_VATInclusive.IsToggled = objEntityOA.Community_VATInclusive;

                swCommunity_Applicable_Toggled(new object(), new ToggledEventArgs(swCommunity_Applicable.IsToggled));
                swCommunity_VATInclusive_Toggled(new object(), new ToggledEventArgs(swCommunity_VATInclusive.IsToggled));
            }
            // Other Fuel
            else
            {
                // All four other-fuel slots share one set of controls. These locals take one
                // slot's values, and the single block after the slot selection writes them to the
                // page.
                bool OtherFuel_Applicable;
                string OtherFuel_FuelType, OtherFuel_BillType;
                double OtherFuel_FixedCost;
                string OtherFuel_CostType;
                double OtherFuel_NoOfUnits, OtherFuel_UnitPrice, OtherFuel_TotalCost;
                double OtherFuel_Period;
                bool OtherFuel_VATInclusive;
                // Slot selection: 5 gives slot 1, 6 gives slot 2, 7 gives slot 3, and any other
                // value reaching this branch gives slot 4. For example, index 8 or index 0 both
                // load OtherFuel4.
                if (intPartIndex == 5)
                {
                    OtherFuel_Applicable = objEntityOA.OtherFuel1_Applicable;
                    // Fuel type, bill type and cost type are changed to display text here, so the
                    // shared block below only copies strings to the buttons.
                    OtherFuel_FuelType = RdSAP_994.GetEnumText_OA_FuelType(objEntityOA.OtherFuel1_FuelType);
                    OtherFuel_BillType = RdSAP_994.GetEnumText_OA_BillType(objEntityOA.OtherFuel1_BillType);
                    OtherFuel_FixedCost = objEntityOA.OtherFuel1_FixedCost;
                    OtherFuel_CostType = RdSAP_994.GetEnumText_OA_CostType(objEntityOA.OtherFuel1_CostType);
                    OtherFuel_NoOfUnits = objEntityOA.OtherFuel1_NoOfUnits;
                    OtherFuel_UnitPrice = objEntityOA.OtherFuel1_UnitPrice;
                    OtherFuel_TotalCost = objEntityOA.OtherFuel1_TotalCost;
                    OtherFuel_Period = objEntityOA.OtherFuel1_Period;
                    OtherFuel_VATInclusive = objEntityOA.OtherFuel1_VATInclusive;
                }
                else if (intPartIndex == 6)
                {
                    OtherFuel_Applicable = objEntityOA.OtherFuel2_Applicable;
                    OtherFuel_FuelType = RdSAP_994.GetEnumText_OA_FuelType(objEntityOA.OtherFuel2_FuelType);
                    OtherFuel_BillType = RdSAP_994.GetEnumText_OA_BillType(objEntityOA.OtherFuel2_BillType);
                    OtherFuel_FixedCost = objEntityOA.OtherFuel2_FixedCost;
                    OtherFuel_CostType = RdSAP_994.GetEnumText_OA_CostType(objEntityOA.OtherFuel2_CostType);
                    OtherFuel_NoOfUnits = objEntityOA.OtherFuel2_NoOfUnits;
                    OtherFuel_UnitPrice = objEntityOA.OtherFuel2_UnitPrice;
                    OtherFuel_TotalCost = objEntityOA.OtherFuel2_TotalCost;
                    OtherFuel_Period = objEntityOA.OtherFuel2_Period;
                    OtherFuel_VATInclusive = objEntityOA.OtherFuel2_VATInclusive;
                }
                else if (intPartIndex == 7)
                {
                    OtherFuel_Applicable = objEntityOA.OtherFuel3_Applicable;
                    OtherFuel_FuelType = RdSAP_994.GetEnumText_OA_FuelType(objEntityOA.OtherFuel3_FuelType);
                    OtherFuel_BillType = RdSAP_994.GetEnumText_OA_BillType(objEntityOA.OtherFuel3_BillType);
                    OtherFuel_FixedCost = objEntityOA.OtherFuel3_FixedCost;
                    OtherFuel_CostType = RdSAP_994.GetEnumText_OA_CostType(objEntityOA.OtherFuel3_CostType);
                    OtherFuel_NoOfUnits = objEntityOA.OtherFuel3_NoOfUnits;
                    OtherFuel_UnitPrice = objEntityOA.OtherFuel3_UnitPrice;
                    OtherFuel_TotalCost = objEntityOA.OtherFuel3_TotalCost;
                    OtherFuel_Period = objEntityOA.OtherFuel3_Period;
                    OtherFuel_VATInclusive = objEntityOA.OtherFuel3_VATInclusive;
                }
                else
                {
                    // The fallback slot; the heading chosen earlier also shows "(4)" for these
                    // same indexes.
                    OtherFuel_Applicable = objEntityOA.OtherFuel4_Applicable;
                    OtherFuel_FuelType = RdSAP_994.GetEnumText_OA_FuelType(objEntityOA.OtherFuel4_FuelType);
                    OtherFuel_BillType = RdSAP_994.GetEnumText_OA_BillType(objEntityOA.OtherFuel4_BillType);
                    OtherFuel_FixedCost = objEntityOA.OtherFuel4_FixedCost;
                    OtherFuel_CostType = RdSAP_994.GetEnumText_OA_CostType(objEntityOA.OtherFuel4_CostType);
                    OtherFuel_NoOfUnits = objEntityOA.OtherFuel4_NoOfUnits;
                    OtherFuel_UnitPrice = objEntityOA.OtherFuel4_UnitPrice;
                    OtherFuel_TotalCost = objEntityOA.OtherFuel4_TotalCost;
                    OtherFuel_Period = objEntityOA.OtherFuel4_Period;
                    OtherFuel_VATInclusive = objEntityOA.OtherFuel4_VATInclusive;
                }
                // The shared controls get the chosen slot's values, so one page layout serves all
                // four slots.
                swOtherFuel_Applicable.IsToggled = OtherFuel_Applicable;
                btnOtherFuel_FuelType.Text = OtherFuel_FuelType;
                btnOtherFuel_BillType.Text = OtherFuel_BillType;
                // Fixed cost, unit count, unit price, total cost and period are shown with plain
                // ToString(). For example, a stored total of 250.5 appears as "250.5" under a
                // culture that uses a point as the decimal separator.
                entOtherFuel_FixedCost.Text = OtherFuel_FixedCost.ToString();
                btnOtherFuel_CostType.Text = OtherFuel_CostType;
                entOtherFuel_NoOfUnits.Text = OtherFuel_NoOfUnits.ToString();
                entOtherFuel_UnitPrice.Text = OtherFuel_UnitPrice.ToString();
                entOtherFuel_TotalCost.Text = OtherFuel_TotalCost.ToString();
                entOtherFuel_Period.Text = OtherFuel_Period.ToString();
                swOtherFuel_VATInclusive.IsToggled = OtherFuel_VATInclusive;

                // The local value is passed instead of reading the switch back; the two are equal
                // because the switch was just set from that value.
                swOtherFuel_Applicable_Toggled(new object(), new ToggledEventArgs(OtherFuel_Applicable));
                // A callback runs for each other-fuel field, in the same order the fields were
                // filled, after all of them are on the page.
                Callback_OA_OtherFuel_FuelType();
                Callback_OA_OtherFuel_BillType();
                Callback_OA_OtherFuel_FixedCost();
                Callback_OA_OtherFuel_CostType();
                Callback_OA_OtherFuel_NoOfUnits();
                Callback_OA_OtherFuel_UnitPrice();
                Callback_OA_OtherFuel_TotalCost();
                Callback_OA_OtherFuel_Period();
                // The VAT switch handler runs last in every branch, after the fields it sits with
                // are filled.
                swOtherFuel_VATInclusive_Toggled(new object(), new ToggledEventArgs(OtherFuel_VATInclusive));
            }

            // Set back to true only after the selected section and all its handlers and callbacks
            // have finished.
            bInitialized = true;
            // Validation runs once on the fully loaded state, rather than once for each handler or
            // callback call made during loading.
            ValidateData();
        }
    }
}
