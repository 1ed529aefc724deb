/*
 * Keeps the fuel bill detail page's electricity off-peak, gas, community and other-fuel fields
 * consistent after the user edits them. Each callback runs after one control changes. The
 * charging-type and cost-type callbacks first enable one group of controls and disable the other,
 * writing neutral values into the disabled controls. The period callbacks clamp the entry to 11–13
 * while the section's switch is on. Every callback then calls SetData after any layout change, so
 * it reads the reset values, and clears the error marker on the field's label; for picker buttons
 * this happens only once the text is no longer "(NOT RECORDED)".
 */
using DralaVio.Access.Entities;
using DralaVio.Core;
using DralaVio.Core.Modules;

using Rg.Plugins.Popup.Extensions;


using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using static DralaVio.Core.Modules.RdSAP_994;

namespace DralaVio.Pages
{
    public partial class EnergyOA_Detail_FuelBill : ContentPage
    {
        // Electricity -------------------------------

        public void Callback_OA_ElectricityOffPeak_ChargingType()
        {
            // The button text is mapped back to OA_ChargingType, and only two values have their
            // own layout. Any other result goes to the default branch, which disables both groups.
            switch (GetEnumValue_OA_ChargingType(btnElectricityOffPeak_ChargingType.Text))
            {
                // Group 1 (standing charge with high and low unit prices) is turned on, and group
                // 2 (billing period, number of units and per-period prices) is turned off and
                // reset.
                case OA_ChargingType.StandingChargeAndUnitPrice:
                    lblElectricityOffPeak1_StandingChargeBillingPeriod.IsEnabled = true;
                    btnElectricityOffPeak1_StandingChargeBillingPeriod.IsEnabled = true;
                    // "Not Applicable" is written only by the branches that disable this button,
                    // so seeing it means the group was off. It is turned back into the "(NOT
                    // RECORDED)" prompt so the billing period callback keeps the error until a
                    // real period is picked; a period already chosen is left as it is.
                    if (btnElectricityOffPeak1_StandingChargeBillingPeriod.Text == "Not Applicable") btnElectricityOffPeak1_StandingChargeBillingPeriod.Text = "(NOT RECORDED)";
                    btnElectricityOffPeak1_StandingChargeBillingPeriodDefault.IsEnabled = true;
                    lblElectricityOffPeak1_StandingChargeCost.IsEnabled = true;
                    // Entries being re-enabled keep their current text. If the group was disabled
                    // earlier, the other branch has already overwritten that text with "0", so the
                    // user sees "0" rather than the earlier value.
                    entElectricityOffPeak1_StandingChargeCost.IsEnabled = true;
                    lblElectricityOffPeak1_HighRateUnitPrice.IsEnabled = true;
                    entElectricityOffPeak1_HighRateUnitPrice.IsEnabled = true;
                    lblElectricityOffPeak1_LowRateUnitPrice.IsEnabled = true;
                    entElectricityOffPeak1_LowRateUnitPrice.IsEnabled = true;

                    // Every control in the unused group is disabled and given a neutral value
                    // ("Not Applicable" or "0"), so SetData stores placeholders instead of figures
                    // left over from the other charging type.
                    lblElectricityOffPeak2_HighRateBillingPeriod1.IsEnabled = false;
                    btnElectricityOffPeak2_HighRateBillingPeriod1.IsEnabled = false;
                    btnElectricityOffPeak2_HighRateBillingPeriod1.Text = "Not Applicable";
                    btnElectricityOffPeak2_HighRateBillingPeriod1Default.IsEnabled = false;
                    lblElectricityOffPeak2_HighRateNoOfUnits1.IsEnabled = false;
                    entElectricityOffPeak2_HighRateNoOfUnits1.IsEnabled = false;
                    entElectricityOffPeak2_HighRateNoOfUnits1.Text = "0";
                    lblElectricityOffPeak2_HighRateUnitPrice1.IsEnabled = false;
                    entElectricityOffPeak2_HighRateUnitPrice1.IsEnabled = false;
                    entElectricityOffPeak2_HighRateUnitPrice1.Text = "0";
                    lblElectricityOffPeak2_HighRateUnitPrice2.IsEnabled = false;
                    entElectricityOffPeak2_HighRateUnitPrice2.IsEnabled = false;
                    entElectricityOffPeak2_HighRateUnitPrice2.Text = "0";
                    lblElectricityOffPeak2_LowRateUnitPrice.IsEnabled = false;
                    entElectricityOffPeak2_LowRateUnitPrice.IsEnabled = false;
                    entElectricityOffPeak2_LowRateUnitPrice.Text = "0";
                    break;

                // This is the mirror of the first case: group 1 is disabled and zeroed, and group
                // 2 is enabled.
                case OA_ChargingType.TwoHighRateUnitPrices:
                    lblElectricityOffPeak1_StandingChargeBillingPeriod.IsEnabled = false;
                    btnElectricityOffPeak1_StandingChargeBillingPeriod.IsEnabled = false;
                    btnElectricityOffPeak1_StandingChargeBillingPeriod.Text = "Not Applicable";
                    btnElectricityOffPeak1_StandingChargeBillingPeriodDefault.IsEnabled = false;
                    lblElectricityOffPeak1_StandingChargeCost.IsEnabled = false;
                    entElectricityOffPeak1_StandingChargeCost.IsEnabled = false;
                    entElectricityOffPeak1_StandingChargeCost.Text = "0";
                    lblElectricityOffPeak1_HighRateUnitPrice.IsEnabled = false;
                    entElectricityOffPeak1_HighRateUnitPrice.IsEnabled = false;
                    entElectricityOffPeak1_HighRateUnitPrice.Text = "0";
                    lblElectricityOffPeak1_LowRateUnitPrice.IsEnabled = false;
                    entElectricityOffPeak1_LowRateUnitPrice.IsEnabled = false;
                    entElectricityOffPeak1_LowRateUnitPrice.Text = "0";

                    lblElectricityOffPeak2_HighRateBillingPeriod1.IsEnabled = true;
                    btnElectricityOffPeak2_HighRateBillingPeriod1.IsEnabled = true;
                    // The same placeholder-to-prompt swap as in group 1, applied to the group 2
                    // billing period button.
                    if (btnElectricityOffPeak2_HighRateBillingPeriod1.Text == "Not Applicable") btnElectricityOffPeak2_HighRateBillingPeriod1.Text = "(NOT RECORDED)";
                    btnElectricityOffPeak2_HighRateBillingPeriod1Default.IsEnabled = true;
                    lblElectricityOffPeak2_HighRateNoOfUnits1.IsEnabled = true;
                    entElectricityOffPeak2_HighRateNoOfUnits1.IsEnabled = true;
                    lblElectricityOffPeak2_HighRateUnitPrice1.IsEnabled = true;
                    entElectricityOffPeak2_HighRateUnitPrice1.IsEnabled = true;
                    lblElectricityOffPeak2_HighRateUnitPrice2.IsEnabled = true;
                    entElectricityOffPeak2_HighRateUnitPrice2.IsEnabled = true;
                    lblElectricityOffPeak2_LowRateUnitPrice.IsEnabled = true;
                    entElectricityOffPeak2_LowRateUnitPrice.IsEnabled = true;
                    break;

                // With no recognised charging type, neither group applies. Both are disabled and
                // zeroed, so SetData sees only neutral values.
                default:
                    lblElectricityOffPeak1_StandingChargeBillingPeriod.IsEnabled = false;
                    btnElectricityOffPeak1_StandingChargeBillingPeriod.IsEnabled = false;
                    btnElectricityOffPeak1_StandingChargeBillingPeriod.Text = "Not Applicable";
                    btnElectricityOffPeak1_StandingChargeBillingPeriodDefault.IsEnabled = false;
                    lblElectricityOffPeak1_StandingChargeCost.IsEnabled = false;
                    entElectricityOffPeak1_StandingChargeCost.IsEnabled = false;
                    entElectricityOffPeak1_StandingChargeCost.Text = "0";
                    lblElectricityOffPeak1_HighRateUnitPrice.IsEnabled = false;
                    entElectricityOffPeak1_HighRateUnitPrice.IsEnabled = false;
                    entElectricityOffPeak1_HighRateUnitPrice.Text = "0";
                    lblElectricityOffPeak1_LowRateUnitPrice.IsEnabled = false;
                    entElectricityOffPeak1_LowRateUnitPrice.IsEnabled = false;
                    entElectricityOffPeak1_LowRateUnitPrice.Text = "0";

                    lblElectricityOffPeak2_HighRateBillingPeriod1.IsEnabled = false;
                    btnElectricityOffPeak2_HighRateBillingPeriod1.IsEnabled = false;
                    btnElectricityOffPeak2_HighRateBillingPeriod1.Text = "Not Applicable";
                    btnElectricityOffPeak2_HighRateBillingPeriod1Default.IsEnabled = false;
                    lblElectricityOffPeak2_HighRateNoOfUnits1.IsEnabled = false;
                    entElectricityOffPeak2_HighRateNoOfUnits1.IsEnabled = false;
                    entElectricityOffPeak2_HighRateNoOfUnits1.Text = "0";
                    lblElectricityOffPeak2_HighRateUnitPrice1.IsEnabled = false;
                    entElectricityOffPeak2_HighRateUnitPrice1.IsEnabled = false;
                    entElectricityOffPeak2_HighRateUnitPrice1.Text = "0";
                    lblElectricityOffPeak2_HighRateUnitPrice2.IsEnabled = false;
                    entElectricityOffPeak2_HighRateUnitPrice2.IsEnabled = false;
                    entElectricityOffPeak2_HighRateUnitPrice2.Text = "0";
                    lblElectricityOffPeak2_LowRateUnitPrice.IsEnabled = false;
                    entElectricityOffPeak2_LowRateUnitPrice.IsEnabled = false;
                    entElectricityOffPeak2_LowRateUnitPrice.Text = "0";
                    break;
            }
            // SetData runs after the switch so it reads the texts the branches just rewrote, not
            // the values from before the charging type changed.
            SetData();
            // The charging type error is cleared only once a real option is shown. If the button
            // still reads "(NOT RECORDED)", the marker stays.
            if (btnElectricityOffPeak_ChargingType.Text != "(NOT RECORDED)") RemoveError(ref lblElectricityOffPeak_ChargingType);
        }

        /// <summary>
        /// This is a picker button, so it uses the same "(NOT RECORDED)" guard as the charging
        /// type. A disabled button reading "Not Applicable" also passes the guard and clears its
        /// error.
        /// </summary>
        public void Callback_OA_ElectricityOffPeak1_StandingChargeBillingPeriod()
        {
            SetData();
            if (btnElectricityOffPeak1_StandingChargeBillingPeriod.Text != "(NOT RECORDED)") RemoveError(ref lblElectricityOffPeak1_StandingChargeBillingPeriod);
        }

        /// <summary>
        /// For free-text entries the error is cleared on any change, whatever was typed, including
        /// "0" or an empty entry. This callback does no range check of its own.
        /// </summary>
        public void Callback_OA_ElectricityOffPeak1_StandingChargeCost()
        {
            SetData();
            RemoveError(ref lblElectricityOffPeak1_StandingChargeCost);
        }

        public void Callback_OA_ElectricityOffPeak1_HighRateUnitPrice()
        {
            SetData();
            RemoveError(ref lblElectricityOffPeak1_HighRateUnitPrice);
        }

        public void Callback_OA_ElectricityOffPeak1_LowRateUnitPrice()
        {
            SetData();
            RemoveError(ref lblElectricityOffPeak1_LowRateUnitPrice);
        }

        /// <summary>
        /// The group 2 billing period uses the same guard as the group 1 billing period above.
        /// </summary>
        public void Callback_OA_ElectricityOffPeak2_HighRateBillingPeriod1()
        {
            SetData();
            if (btnElectricityOffPeak2_HighRateBillingPeriod1.Text != "(NOT RECORDED)") RemoveError(ref lblElectricityOffPeak2_HighRateBillingPeriod1);
        }

        /// <summary>
        /// Number-of-units and unit-price entries in group 2 clear their errors unconditionally,
        /// like the group 1 cost entries.
        /// </summary>
        public void Callback_OA_ElectricityOffPeak2_HighRateNoOfUnits1()
        {
            SetData();
            RemoveError(ref lblElectricityOffPeak2_HighRateNoOfUnits1);
        }

        public void Callback_OA_ElectricityOffPeak2_HighRateUnitPrice1()
        {
            SetData();
            RemoveError(ref lblElectricityOffPeak2_HighRateUnitPrice1);
        }

        public void Callback_OA_ElectricityOffPeak2_HighRateUnitPrice2()
        {
            SetData();
            RemoveError(ref lblElectricityOffPeak2_HighRateUnitPrice2);
        }

        public void Callback_OA_ElectricityOffPeak2_LowRateUnitPrice()
        {
            SetData();
            RemoveError(ref lblElectricityOffPeak2_LowRateUnitPrice);
        }

        // Gas -------------------------------

        public void Callback_OA_Gas_BillType()
        {
            // The gas bill type is a picker, so its error clears only after a value other than
            // "(NOT RECORDED)" is chosen.
            SetData();
            if (btnGas_BillType.Text != "(NOT RECORDED)") RemoveError(ref lblGas_BillType);
        }

        public void Callback_OA_Gas_EnergyUsed()
        {
            // Energy used is free text, and its error marker is removed after every change.
            SetData();
            RemoveError(ref lblGas_EnergyUsed);
        }

        /// <summary>
        /// The period is clamped only while the gas section's switch is on; with the switch off the
        /// text passes to SetData unchanged.
        /// </summary>
        public void Callback_OA_Gas_Period()
        {
            if (swGas_Applicable.IsToggled)
            {
                // Worked example: "9" becomes 11, "14.5" becomes 13, and "12" stays 12. The bounds
                // are inclusive, so 11 and 13 themselves are accepted.
                double _value = General.StringToDouble(entGas_Period.Text);
                bool _change = false;
                if (_value < 11) { _change = true; _value = 11; }
                else if (_value > 13) { _change = true; _value = 13; }
                // The text is rewritten only when clamping happened, so an in-range entry such as
                // "12.0" keeps the user's own formatting.
                if (_change) entGas_Period.Text = _value.ToString();
            }
            SetData();
            RemoveError(ref lblGas_Period);
        }

        public void Callback_OA_Gas_ChargingType()
        {
            // This follows the same pattern as the electricity charging type, but for gas the
            // second option is TwoUnitPrices, and each group has one fewer price field.
            switch (GetEnumValue_OA_ChargingType(btnGas_ChargingType.Text))
            {
                // Group 1 (standing charge and a single unit price) is enabled, and group 2
                // (billing period, units and two unit prices) is disabled and reset.
                case OA_ChargingType.StandingChargeAndUnitPrice:
                    lblGas1_StandingChargeBillingPeriod.IsEnabled = true;
                    btnGas1_StandingChargeBillingPeriod.IsEnabled = true;
                    // "Not Applicable" is turned back into "(NOT RECORDED)" so the standing charge
                    // period again counts as unanswered and keeps its error.
                    if (btnGas1_StandingChargeBillingPeriod.Text == "Not Applicable") btnGas1_StandingChargeBillingPeriod.Text = "(NOT RECORDED)";
                    btnGas1_StandingChargeBillingPeriodDefault.IsEnabled = true;
                    lblGas1_StandingChargeCost.IsEnabled = true;
                    entGas1_StandingChargeCost.IsEnabled = true;
                    lblGas1_UnitPrice.IsEnabled = true;
                    entGas1_UnitPrice.IsEnabled = true;

                    lblGas2_BillingPeriod1.IsEnabled = false;
                    btnGas2_BillingPeriod1.IsEnabled = false;
                    // The disabled group 2 controls get "Not Applicable" or "0", matching the
                    // neutral values used in the electricity section.
                    btnGas2_BillingPeriod1.Text = "Not Applicable";
                    btnGas2_BillingPeriod1Default.IsEnabled = false;
                    lblGas2_NoOfUnits1.IsEnabled = false;
                    entGas2_NoOfUnits1.IsEnabled = false;
                    entGas2_NoOfUnits1.Text = "0";
                    lblGas2_UnitPrice1.IsEnabled = false;
                    entGas2_UnitPrice1.IsEnabled = false;
                    entGas2_UnitPrice1.Text = "0";
                    lblGas2_UnitPrice2.IsEnabled = false;
                    entGas2_UnitPrice2.IsEnabled = false;
                    entGas2_UnitPrice2.Text = "0";
                    break;

                // This mirrors the previous case: the standing charge group is zeroed and
                // disabled, and the two-price group is enabled.
                case OA_ChargingType.TwoUnitPrices:
                    lblGas1_StandingChargeBillingPeriod.IsEnabled = false;
                    btnGas1_StandingChargeBillingPeriod.IsEnabled = false;
                    btnGas1_StandingChargeBillingPeriod.Text = "Not Applicable";
                    btnGas1_StandingChargeBillingPeriodDefault.IsEnabled = false;
                    lblGas1_StandingChargeCost.IsEnabled = false;
                    entGas1_StandingChargeCost.IsEnabled = false;
                    entGas1_StandingChargeCost.Text = "0";
                    lblGas1_UnitPrice.IsEnabled = false;
                    entGas1_UnitPrice.IsEnabled = false;
                    entGas1_UnitPrice.Text = "0";

                    lblGas2_BillingPeriod1.IsEnabled = true;
                    btnGas2_BillingPeriod1.IsEnabled = true;
                    // This is the same placeholder-to-prompt swap, applied to the group 2 billing
                    // period button.
                    if (btnGas2_BillingPeriod1.Text == "Not Applicable") btnGas2_BillingPeriod1.Text = "(NOT RECORDED)";
                    btnGas2_BillingPeriod1Default.IsEnabled = true;
                    lblGas2_NoOfUnits1.IsEnabled = true;
                    entGas2_NoOfUnits1.IsEnabled = true;
                    lblGas2_UnitPrice1.IsEnabled = true;
                    entGas2_UnitPrice1.IsEnabled = true;
                    lblGas2_UnitPrice2.IsEnabled = true;
                    entGas2_UnitPrice2.IsEnabled = true;
                    break;

                // An unrecognised gas charging type disables and zeroes both groups.
                default:
                    lblGas1_StandingChargeBillingPeriod.IsEnabled = false;
                    btnGas1_StandingChargeBillingPeriod.IsEnabled = false;
                    btnGas1_StandingChargeBillingPeriod.Text = "Not Applicable";
                    btnGas1_StandingChargeBillingPeriodDefault.IsEnabled = false;
                    lblGas1_StandingChargeCost.IsEnabled = false;
                    entGas1_StandingChargeCost.IsEnabled = false;
                    entGas1_StandingChargeCost.Text = "0";
                    lblGas1_UnitPrice.IsEnabled = false;
                    entGas1_UnitPrice.IsEnabled = false;
                    entGas1_UnitPrice.Text = "0";

                    lblGas2_BillingPeriod1.IsEnabled = false;
                    btnGas2_BillingPeriod1.IsEnabled = false;
                    btnGas2_BillingPeriod1.Text = "Not Applicable";
                    btnGas2_BillingPeriod1Default.IsEnabled = false;
                    lblGas2_NoOfUnits1.IsEnabled = false;
                    entGas2_NoOfUnits1.IsEnabled = false;
                    entGas2_NoOfUnits1.Text = "0";
                    lblGas2_UnitPrice1.IsEnabled = false;
                    entGas2_UnitPrice1.IsEnabled = false;
                    entGas2_UnitPrice1.Text = "0";
                    lblGas2_UnitPrice2.IsEnabled = false;
                    entGas2_UnitPrice2.IsEnabled = false;
                    entGas2_UnitPrice2.Text = "0";
                    break;
            }
            // As in the electricity callback, SetData follows the layout switch so the reset texts
            // are stored.
            SetData();
            if (btnGas_ChargingType.Text != "(NOT RECORDED)") RemoveError(ref lblGas_ChargingType);
        }

        /// <summary>
        /// The standing charge billing period uses the same "(NOT RECORDED)" guard as the other
        /// picker buttons.
        /// </summary>
        public void Callback_OA_Gas1_StandingChargeBillingPeriod()
        {
            SetData();
            if (btnGas1_StandingChargeBillingPeriod.Text != "(NOT RECORDED)") RemoveError(ref lblGas1_StandingChargeBillingPeriod);
        }

        public void Callback_OA_Gas1_StandingChargeCost()
        {
            SetData();
            RemoveError(ref lblGas1_StandingChargeCost);
        }

        public void Callback_OA_Gas1_UnitPrice()
        {
            SetData();
            RemoveError(ref lblGas1_UnitPrice);
        }

        /// <summary>
        /// The group 2 billing period is guarded in the same way before its error is removed.
        /// </summary>
        public void Callback_OA_Gas2_BillingPeriod1()
        {
            SetData();
            if (btnGas2_BillingPeriod1.Text != "(NOT RECORDED)") RemoveError(ref lblGas2_BillingPeriod1);
        }

        /// <summary>
        /// Units and unit prices for gas group 2 are free-text entries and clear their errors on
        /// any change.
        /// </summary>
        public void Callback_OA_Gas2_NoOfUnits1()
        {
            SetData();
            RemoveError(ref lblGas2_NoOfUnits1);
        }

        public void Callback_OA_Gas2_UnitPrice1()
        {
            SetData();
            RemoveError(ref lblGas2_UnitPrice1);
        }

        public void Callback_OA_Gas2_UnitPrice2()
        {
            SetData();
            RemoveError(ref lblGas2_UnitPrice2);
        }

        // Community -------------------------------

        public void Callback_OA_Community_BillType()
        {
            // The community bill type is a picker, and its error clears only once a value other
            // than "(NOT RECORDED)" is chosen.
            SetData();
            if (btnCommunity_BillType.Text != "(NOT RECORDED)") RemoveError(ref lblCommunity_BillType);
        }

        public void Callback_OA_Community_EnergyUsed()
        {
            SetData();
            RemoveError(ref lblCommunity_EnergyUsed);
        }

        /// <summary>
        /// This is the same 11–13 clamp as the gas period, gated here by the community section's
        /// switch.
        /// </summary>
        public void Callback_OA_Community_Period()
        {
            if (swCommunity_Applicable.IsToggled)
            {
                double _value = General.StringToDouble(entCommunity_Period.Text);
                bool _change = false;
                if (_value < 11) { _change = true; _value = 11; }
                else if (_value > 13) { _change = true; _value = 13; }
                // Text is rewritten only after clamping; for example "20" becomes "13", and "11.5"
                // is left alone.
                if (_change) entCommunity_Period.Text = _value.ToString();
            }
            SetData();
            RemoveError(ref lblCommunity_Period);
        }

        /// <summary>
        /// Fixed cost and unit price are free-text entries whose errors clear on every change.
        /// </summary>
        public void Callback_OA_Community_FixedCost()
        {
            SetData();
            RemoveError(ref lblCommunity_FixedCost);
        }

        public void Callback_OA_Community_UnitPrice()
        {
            SetData();
            RemoveError(ref lblCommunity_UnitPrice);
        }

        // OtherFuel -------------------------------

        public void Callback_OA_OtherFuel_FuelType()
        {
            // Fuel type and bill type are both pickers and share the "(NOT RECORDED)" guard before
            // the error is cleared.
            SetData();
            if (btnOtherFuel_FuelType.Text != "(NOT RECORDED)") RemoveError(ref lblOtherFuel_FuelType);
        }

        public void Callback_OA_OtherFuel_BillType()
        {
            SetData();
            if (btnOtherFuel_BillType.Text != "(NOT RECORDED)") RemoveError(ref lblOtherFuel_BillType);
        }

        /// <summary>
        /// The fixed cost error is removed on every change, like the other free-text fields.
        /// </summary>
        public void Callback_OA_OtherFuel_FixedCost()
        {
            SetData();
            RemoveError(ref lblOtherFuel_FixedCost);
        }

        public void Callback_OA_OtherFuel_CostType()
        {
            // The first switch only changes the unit-price label to show the unit that matches the
            // chosen cost type. Types it does not list fall back to a caption with no unit.
            switch (GetEnumValue_OA_CostType(btnOtherFuel_CostType.Text))
            {
                case OA_CostType.UnitPrice: lblOtherFuel_UnitPrice.Text = "Unit Price (pence/unit) :"; break;
                case OA_CostType.WoodLogs_KG: lblOtherFuel_UnitPrice.Text = "Unit Price (pence/kg) :"; break;
                case OA_CostType.WoodLogs_M3: lblOtherFuel_UnitPrice.Text = "Unit Price (£/m³) :"; break;
                default: lblOtherFuel_UnitPrice.Text = "Unit Price :"; break;
            }

            // The second switch maps the same value again, this time to decide which entry is
            // active. All three per-unit cost types share one layout with unit price on and total
            // cost off.
            switch (GetEnumValue_OA_CostType(btnOtherFuel_CostType.Text))
            {
                case OA_CostType.UnitPrice:
                case OA_CostType.WoodLogs_KG:
                case OA_CostType.WoodLogs_M3:
                    lblOtherFuel_UnitPrice.IsEnabled = true;
                    entOtherFuel_UnitPrice.IsEnabled = true;
                    // Total cost is zeroed while a per-unit type is chosen, so SetData never holds
                    // both a unit price and a total at once.
                    lblOtherFuel_TotalCost.IsEnabled = false;
                    entOtherFuel_TotalCost.IsEnabled = false;
                    entOtherFuel_TotalCost.Text = "0";
                    break;
                // A total-cost bill works the other way round: the unit-price entry is disabled
                // and zeroed, and total cost is enabled.
                case OA_CostType.TotalCost:
                    lblOtherFuel_UnitPrice.IsEnabled = false;
                    entOtherFuel_UnitPrice.IsEnabled = false;
                    entOtherFuel_UnitPrice.Text = "0";
                    lblOtherFuel_TotalCost.IsEnabled = true;
                    entOtherFuel_TotalCost.IsEnabled = true;
                    break;
                // With no recognised cost type, both entries are disabled and zeroed.
                default:
                    lblOtherFuel_UnitPrice.IsEnabled = false;
                    entOtherFuel_UnitPrice.IsEnabled = false;
                    entOtherFuel_UnitPrice.Text = "0";
                    lblOtherFuel_TotalCost.IsEnabled = false;
                    entOtherFuel_TotalCost.IsEnabled = false;
                    entOtherFuel_TotalCost.Text = "0";
                    break;
            }

            // SetData runs after both switches so the new label text and reset entries are in
            // place before the error check.
            SetData();
            if (btnOtherFuel_CostType.Text != "(NOT RECORDED)") RemoveError(ref lblOtherFuel_CostType);
        }

        /// <summary>
        /// Number of units, unit price and total cost are free-text entries whose errors clear
        /// unconditionally.
        /// </summary>
        public void Callback_OA_OtherFuel_NoOfUnits()
        {
            SetData();
            RemoveError(ref lblOtherFuel_NoOfUnits);
        }

        public void Callback_OA_OtherFuel_UnitPrice()
        {
            SetData();
            RemoveError(ref lblOtherFuel_UnitPrice);
        }

        public void Callback_OA_OtherFuel_TotalCost()
        {
            SetData();
            RemoveError(ref lblOtherFuel_TotalCost);
        }

        /// <summary>
        /// The other-fuel period uses the same 11–13 clamp, gated by this section's switch; with
        /// the switch off, out-of-range text reaches SetData unchanged.
        /// </summary>
        public void Callback_OA_OtherFuel_Period()
        {
            if (swOtherFuel_Applicable.IsToggled)
            {
                double _value = General.StringToDouble(entOtherFuel_Period.Text);
                bool _change = false;
                if (_value < 11) { _change = true; _value = 11; }
                else if (_value > 13) { _change = true; _value = 13; }
                if (_change) entOtherFuel_Period.Text = _value.ToString();
            }
            SetData();
            RemoveError(ref lblOtherFuel_Period);
        }
    }
}
