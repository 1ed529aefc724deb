/*
 * Runs the "other fuel" part of the fuel-bill detail page and the callbacks for the standard and
 * off-peak electricity fields. Toggling whether other fuel applies enables or disables its
 * controls. Disabling resets their values, and re-enabling turns "Not Applicable" back into "(NOT
 * RECORDED)". Buttons and entries open a shared menu or calculator popup on the energy master
 * page, passing the control by ref with an OA_ type that matches the Callback_OA_ method names.
 * Those callbacks call SetData and then clear the matching label's error. The period callbacks
 * first clamp the period to 11–13, and the charging-type callback switches between two groups of
 * electricity fields.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaVio.ViewModels;
using static DralaVio.ViewModels.PopupMenu;
using static DralaVio.Common.UserInterface;

using Core = DralaVio.Core;
using Common = DralaVio.Common;
using Access = DralaVio.Access;

namespace DralaVio.Pages
{
	public partial class EnergyOA_Detail_FuelBill : ContentPage
	{
        /// <summary>
        /// Keeps the other-fuel controls in step with the applicability switch; every label/control
        /// pair in the section is handled in both branches, so a new field must be added to both.
        /// </summary>
        protected void swOtherFuel_Applicable_Toggled(object sender, ToggledEventArgs e)
        {
            if (swOtherFuel_Applicable.IsToggled)
            {
                lblOtherFuel_FuelType.IsEnabled = true;
                btnOtherFuel_FuelType.IsEnabled = true;
                // The placeholder replaces only the "Not Applicable" text, so a fuel type chosen
                // before the section was switched off would survive; the callbacks treat "(NOT
                // RECORDED)" as still unset.
                if (btnOtherFuel_FuelType.Text == "Not Applicable") { btnOtherFuel_FuelType.Text = "(NOT RECORDED)"; }

                lblOtherFuel_BillType.IsEnabled = true;
                btnOtherFuel_BillType.IsEnabled = true;
                if (btnOtherFuel_BillType.Text == "Not Applicable") { btnOtherFuel_BillType.Text = "(NOT RECORDED)"; }

                lblOtherFuel_FixedCost.IsEnabled = true;
                // Numeric entries get no placeholder on re-enable; they keep the "0" written when
                // the section was switched off.
                entOtherFuel_FixedCost.IsEnabled = true;

                lblOtherFuel_CostType.IsEnabled = true;
                btnOtherFuel_CostType.IsEnabled = true;
                if (btnOtherFuel_CostType.Text == "Not Applicable") { btnOtherFuel_CostType.Text = "(NOT RECORDED)"; }

                lblOtherFuel_NoOfUnits.IsEnabled = true;
                entOtherFuel_NoOfUnits.IsEnabled = true;

                lblOtherFuel_UnitPrice.IsEnabled = true;
                entOtherFuel_UnitPrice.IsEnabled = true;

                lblOtherFuel_TotalCost.IsEnabled = true;
                entOtherFuel_TotalCost.IsEnabled = true;

                lblOtherFuel_Period.IsEnabled = true;
                entOtherFuel_Period.IsEnabled = true;
                btnOtherFuel_PeriodDefault.IsEnabled = true;

                lblOtherFuel_VATInclusive.IsEnabled = true;
                swOtherFuel_VATInclusive.IsEnabled = true;
            }
            else
            {
                // Switching off blanks the menu buttons to "Not Applicable" and zeroes every
                // numeric entry, so the record holds neutral values rather than stale figures from
                // before.
                lblOtherFuel_FuelType.IsEnabled = false;
                btnOtherFuel_FuelType.IsEnabled = false;
                btnOtherFuel_FuelType.Text = "Not Applicable";

                lblOtherFuel_BillType.IsEnabled = false;
                btnOtherFuel_BillType.IsEnabled = false;
                btnOtherFuel_BillType.Text = "Not Applicable";

                lblOtherFuel_FixedCost.IsEnabled = false;
                entOtherFuel_FixedCost.IsEnabled = false;
                entOtherFuel_FixedCost.Text = "0";

                lblOtherFuel_CostType.IsEnabled = false;
                btnOtherFuel_CostType.IsEnabled = false;
                btnOtherFuel_CostType.Text = "Not Applicable";

                lblOtherFuel_NoOfUnits.IsEnabled = false;
                entOtherFuel_NoOfUnits.IsEnabled = false;
                entOtherFuel_NoOfUnits.Text = "0";

                lblOtherFuel_UnitPrice.IsEnabled = false;
                entOtherFuel_UnitPrice.IsEnabled = false;
                entOtherFuel_UnitPrice.Text = "0";

                lblOtherFuel_TotalCost.IsEnabled = false;
                entOtherFuel_TotalCost.IsEnabled = false;
                entOtherFuel_TotalCost.Text = "0";

                lblOtherFuel_Period.IsEnabled = false;
                entOtherFuel_Period.IsEnabled = false;
                entOtherFuel_Period.Text = "0";
                btnOtherFuel_PeriodDefault.IsEnabled = false;

                lblOtherFuel_VATInclusive.IsEnabled = false;
                swOtherFuel_VATInclusive.IsEnabled = false;
                // The VAT switch is also forced off, so a non-applicable fuel never carries a
                // VAT-inclusive flag.
                swOtherFuel_VATInclusive.IsToggled = false;
            }

            // Validation runs after either branch, so it sees the controls already enabled or
            // reset rather than their previous state.
            ValidateData();
        }

        protected void btnOtherFuel_FuelType_OnButtonClicked(object sender, EventArgs e)
        {
            // The button is passed by ref so the shared popup menu can write the chosen item
            // straight into its text.
            Common.UserInterface.EnergyMasterPage.ShowPopup_Menu(
                PopupType.OA_OtherFuel_FuelType
                , ref btnOtherFuel_FuelType, "Fuel Type", PopupWidth.Normal, false);
        }

        /// <summary>
        /// Same pattern as the fuel type: the bill-type menu writes its choice into this button.
        /// </summary>
        protected void btnOtherFuel_BillType_OnButtonClicked(object sender, EventArgs e)
        {
            Common.UserInterface.EnergyMasterPage.ShowPopup_Menu(
                PopupType.OA_OtherFuel_BillType
                , ref btnOtherFuel_BillType, "Bill Type", PopupWidth.Normal, false);
        }

        protected void entOtherFuel_FixedCost_Focused(object sender, EventArgs e)
        {
            // Focusing the entry opens the calculator popup for this field instead of editing the
            // text directly; the entry is passed by ref for the result.
            Common.UserInterface.EnergyMasterPage.ShowPopup_Calculator(
                ref entOtherFuel_FixedCost, CalculatorType.OA_OtherFuel_FixedCost, false);
        }

        /// <summary>
        /// The cost-type menu writes its choice into this button by ref, like the other menu-backed
        /// buttons.
        /// </summary>
        protected void btnOtherFuel_CostType_OnButtonClicked(object sender, EventArgs e)
        {
            Common.UserInterface.EnergyMasterPage.ShowPopup_Menu(
                PopupType.OA_OtherFuel_CostType
                , ref btnOtherFuel_CostType, "Cost Type", PopupWidth.Normal, false);
        }

        protected void entOtherFuel_NoOfUnits_Focused(object sender, EventArgs e)
        {
            // Same calculator pattern as the fixed cost, for the number of units.
            Common.UserInterface.EnergyMasterPage.ShowPopup_Calculator(
                ref entOtherFuel_NoOfUnits, CalculatorType.OA_OtherFuel_NoOfUnits, false);
        }

        protected void entOtherFuel_UnitPrice_Focused(object sender, EventArgs e)
        {
            // The calculator type identifies the field, so each numeric entry needs its own
            // CalculatorType value.
            Common.UserInterface.EnergyMasterPage.ShowPopup_Calculator(
                ref entOtherFuel_UnitPrice, CalculatorType.OA_OtherFuel_UnitPrice, false);
        }
        protected void entOtherFuel_TotalCost_Focused(object sender, EventArgs e)
        {
            // Total cost is entered through its own calculator; nothing here derives it from units
            // and unit price.
            Common.UserInterface.EnergyMasterPage.ShowPopup_Calculator(
                ref entOtherFuel_TotalCost, CalculatorType.OA_OtherFuel_TotalCost, false);
        }

        protected void entOtherFuel_Period_Focused(object sender, EventArgs e)
        {
            // The period goes through the calculator like the other numeric entries.
            Common.UserInterface.EnergyMasterPage.ShowPopup_Calculator(
                ref entOtherFuel_Period, CalculatorType.OA_OtherFuel_Period, false);
        }

        protected void btnOtherFuel_PeriodDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // The default period is 12, written as text and then put through the same path a
            // calculator result takes: its callback, then validation.
            entOtherFuel_Period.Text = "12";
            Callback_OA_OtherFuel_Period();
            ValidateData();
            // RemoveError runs after ValidateData, so the period label's error is cleared after
            // validation rather than before it.
            RemoveError(ref lblOtherFuel_Period);
        }

        protected void swOtherFuel_VATInclusive_Toggled(object sender, ToggledEventArgs e)
        {
            // The VAT switch only stores data; it neither validates nor clears any error.
            SetData();
        }

        //------------------------------------------------------------------------

        public void Callback_OA_ElectricityStandard_BillType()
        {
            SetData();
            // For menu-backed fields the error is cleared only once a real choice was made; if the
            // text is still "(NOT RECORDED)", the label keeps its error mark.
            if (btnElectricityStandard_BillType.Text != "(NOT RECORDED)") { RemoveError(ref lblElectricityStandard_BillType); }
        }

        public void Callback_OA_ElectricityStandard_EnergyUsed()
        {
            SetData();
            // Calculator-backed values always produce a number, so the error is cleared
            // unconditionally.
            RemoveError(ref lblElectricityStandard_EnergyUsed);
        }

        public void Callback_OA_ElectricityStandard_Period()
        {
            // The period is clamped only while the standard-electricity section applies; otherwise
            // its text is left untouched.
            if (swElectricityStandard_Applicable.IsToggled)
            {
                var entValue = Core.Modules.General.StringToDouble(entElectricityStandard_Period.Text);
                bool entCorrected = false;

                // Clamps the period to 11–13. For example, 9.5 becomes 11 and 14 becomes 13, while
                // 12 is within range and passes unchanged.
                if (entValue < 11) { entCorrected = true; entValue = 11; }
                else if (entValue > 13) { entCorrected = true; entValue = 13; }

                // The text is rewritten only when a correction happened, so an in-range value
                // keeps whatever text was entered.
                if (entCorrected) { entElectricityStandard_Period.Text = entValue.ToString(); }
            }

            SetData();
            RemoveError(ref lblElectricityStandard_Period);
        }

        //------------------------------------------------------------------------

        public void Callback_OA_ElectricityStandard_ChargingType()
        {
            // The charging type is read back from the button's text, so the text the menu writes
            // must map onto the enum.
            Access.Entities.OA_ChargingType recSel = Core.Modules.RdSAP_994.GetEnumValue_OA_ChargingType(btnElectricityStandard_ChargingType.Text);
            // With a standing charge and unit price, the group-1 fields are enabled and all
            // group-2 fields are reset to "Not Applicable" or "0".
            if (recSel == Access.Entities.OA_ChargingType.StandingChargeAndUnitPrice)
            {
                lblElectricityStandard1_StandingChargeBillingPeriod.IsEnabled = true;
                btnElectricityStandard1_StandingChargeBillingPeriod.IsEnabled = true;
                if (btnElectricityStandard1_StandingChargeBillingPeriod.Text == "Not Applicable") { btnElectricityStandard1_StandingChargeBillingPeriod.Text = "(NOT RECORDED)"; }
                btnElectricityStandard1_StandingChargeBillingPeriodDefault.IsEnabled = true;

                lblElectricityStandard1_StandingChargeCost.IsEnabled = true;
                entElectricityStandard1_StandingChargeCost.IsEnabled = true;

                lblElectricityStandard1_UnitPrice.IsEnabled = true;
                entElectricityStandard1_UnitPrice.IsEnabled = true;

                lblElectricityStandard2_BillingPeriod1.IsEnabled = false;
                btnElectricityStandard2_BillingPeriod1.IsEnabled = false;
                btnElectricityStandard2_BillingPeriod1.Text = "Not Applicable";
                btnElectricityStandard2_BillingPeriod1Default.IsEnabled = false;

                lblElectricityStandard2_NoOfUnits1.IsEnabled = false;
                entElectricityStandard2_NoOfUnits1.IsEnabled = false;
                entElectricityStandard2_NoOfUnits1.Text = "0";

                lblElectricityStandard2_UnitPrice1.IsEnabled = false;
                entElectricityStandard2_UnitPrice1.IsEnabled = false;
                entElectricityStandard2_UnitPrice1.Text = "0";

                lblElectricityStandard2_UnitPrice2.IsEnabled = false;
                entElectricityStandard2_UnitPrice2.IsEnabled = false;
                entElectricityStandard2_UnitPrice2.Text = "0";
            }
            else if (recSel == Access.Entities.OA_ChargingType.TwoUnitPrices)
            {
                // With two unit prices the groups swap: group 1 is disabled and zeroed, and group
                // 2 is enabled with "(NOT RECORDED)" replacing "Not Applicable".
                lblElectricityStandard1_StandingChargeBillingPeriod.IsEnabled = false;
                btnElectricityStandard1_StandingChargeBillingPeriod.IsEnabled = false;
                btnElectricityStandard1_StandingChargeBillingPeriod.Text = "Not Applicable";
                btnElectricityStandard1_StandingChargeBillingPeriodDefault.IsEnabled = false;

                lblElectricityStandard1_StandingChargeCost.IsEnabled = false;
                entElectricityStandard1_StandingChargeCost.IsEnabled = false;
                entElectricityStandard1_StandingChargeCost.Text = "0";

                lblElectricityStandard1_UnitPrice.IsEnabled = false;
                entElectricityStandard1_UnitPrice.IsEnabled = false;
                entElectricityStandard1_UnitPrice.Text = "0";

                lblElectricityStandard2_BillingPeriod1.IsEnabled = true;
                btnElectricityStandard2_BillingPeriod1.IsEnabled = true;
                if (btnElectricityStandard2_BillingPeriod1.Text == "Not Applicable") { btnElectricityStandard2_BillingPeriod1.Text = "(NOT RECORDED)"; }
                btnElectricityStandard2_BillingPeriod1Default.IsEnabled = true;

                lblElectricityStandard2_NoOfUnits1.IsEnabled = true;
                entElectricityStandard2_NoOfUnits1.IsEnabled = true;

                lblElectricityStandard2_UnitPrice1.IsEnabled = true;
                entElectricityStandard2_UnitPrice1.IsEnabled = true;

                lblElectricityStandard2_UnitPrice2.IsEnabled = true;
                entElectricityStandard2_UnitPrice2.IsEnabled = true;
            }
            else
            {
                // Any other result disables and resets both groups, so no charge figures remain
                // for an unselected charging type.
                lblElectricityStandard1_StandingChargeBillingPeriod.IsEnabled = false;
                btnElectricityStandard1_StandingChargeBillingPeriod.IsEnabled = false;
                btnElectricityStandard1_StandingChargeBillingPeriod.Text = "Not Applicable";
                btnElectricityStandard1_StandingChargeBillingPeriodDefault.IsEnabled = false;

                lblElectricityStandard1_StandingChargeCost.IsEnabled = false;
                entElectricityStandard1_StandingChargeCost.IsEnabled = false;
                entElectricityStandard1_StandingChargeCost.Text = "0";

                lblElectricityStandard1_UnitPrice.IsEnabled = false;
                entElectricityStandard1_UnitPrice.IsEnabled = false;
                entElectricityStandard1_UnitPrice.Text = "0";

                lblElectricityStandard2_BillingPeriod1.IsEnabled = false;
                btnElectricityStandard2_BillingPeriod1.IsEnabled = false;
                btnElectricityStandard2_BillingPeriod1.Text = "Not Applicable";
                btnElectricityStandard2_BillingPeriod1Default.IsEnabled = false;

                lblElectricityStandard2_NoOfUnits1.IsEnabled = false;
                entElectricityStandard2_NoOfUnits1.IsEnabled = false;
                entElectricityStandard2_NoOfUnits1.Text = "0";

                lblElectricityStandard2_UnitPrice1.IsEnabled = false;
                entElectricityStandard2_UnitPrice1.IsEnabled = false;
                entElectricityStandard2_UnitPrice1.Text = "0";

                lblElectricityStandard2_UnitPrice2.IsEnabled = false;
                entElectricityStandard2_UnitPrice2.IsEnabled = false;
                entElectricityStandard2_UnitPrice2.Text = "0";
            }

            // SetData runs after the enable/reset step, so the zeros and "Not Applicable" texts
            // written above are what gets stored.
            SetData();
            // As with the bill type, the charging-type error is cleared only when the button no
            // longer shows "(NOT RECORDED)".
            if (btnElectricityStandard_ChargingType.Text != "(NOT RECORDED)") { RemoveError(ref lblElectricityStandard_ChargingType); }
        }

        public void Callback_OA_ElectricityStandard_EnergyGeneratedPV()
        {
            // The three energy-generated callbacks share one shape: store the calculator value,
            // then clear that field's error.
            SetData();
            RemoveError(ref lblElectricityStandard_EnergyGeneratedPV);
        }

        public void Callback_OA_ElectricityStandard_EnergyGeneratedMC()
        {
            SetData();
            RemoveError(ref lblElectricityStandard_EnergyGeneratedMC);
        }

        public void Callback_OA_ElectricityStandard_EnergyGeneratedWT()
        {
            SetData();
            RemoveError(ref lblElectricityStandard_EnergyGeneratedWT);
        }

        public void Callback_OA_ElectricityStandard1_StandingChargeBillingPeriod()
        {
            SetData();
            // This billing period comes from a menu, so its error is cleared only once it leaves
            // "(NOT RECORDED)".
            if (btnElectricityStandard1_StandingChargeBillingPeriod.Text != "(NOT RECORDED)") { RemoveError(ref lblElectricityStandard1_StandingChargeBillingPeriod); }
        }

        public void Callback_OA_ElectricityStandard1_StandingChargeCost()
        {
            // Standing charge cost and unit price are calculator values, so their errors are
            // cleared without checking.
            SetData();
            RemoveError(ref lblElectricityStandard1_StandingChargeCost);
        }

        public void Callback_OA_ElectricityStandard1_UnitPrice()
        {
            SetData();
            RemoveError(ref lblElectricityStandard1_UnitPrice);
        }

        public void Callback_OA_ElectricityStandard2_BillingPeriod1()
        {
            SetData();
            // The group-2 billing period follows the same rule as the group-1 one: its error stays
            // while the text is still "(NOT RECORDED)".
            if (btnElectricityStandard2_BillingPeriod1.Text != "(NOT RECORDED)") { RemoveError(ref lblElectricityStandard2_BillingPeriod1); }
        }

        public void Callback_OA_ElectricityStandard2_NoOfUnits1()
        {
            SetData();
            // The group-2 number-of-units and unit-price callbacks all store the calculator value
            // and then clear their own label's error.
            RemoveError(ref lblElectricityStandard2_NoOfUnits1);
        }

        public void Callback_OA_ElectricityStandard2_UnitPrice1()
        {
            SetData();
            RemoveError(ref lblElectricityStandard2_UnitPrice1);
        }

        public void Callback_OA_ElectricityStandard2_UnitPrice2()
        {
            SetData();
            RemoveError(ref lblElectricityStandard2_UnitPrice2);
        }

        //------------------------------------------------------------------------

        public void Callback_OA_ElectricityOffPeak_BillType()
        {
            // The off-peak section repeats the standard pattern; a menu-backed bill type clears
            // its error only after a real choice.
            SetData();
            if (btnElectricityOffPeak_BillType.Text != "(NOT RECORDED)") { RemoveError(ref lblElectricityOffPeak_BillType); }
        }

        public void Callback_OA_ElectricityOffPeak_HighRateEnergyUsed()
        {
            // The high-rate and low-rate energy values come from calculators and clear their
            // errors unconditionally.
            SetData();
            RemoveError(ref lblElectricityOffPeak_HighRateEnergyUsed);
        }

        public void Callback_OA_ElectricityOffPeak_LowRateEnergyUsed()
        {
            SetData();
            RemoveError(ref lblElectricityOffPeak_LowRateEnergyUsed);
        }

        public void Callback_OA_ElectricityOffPeak_Period()
        {
            // The off-peak period is clamped to the same 11–13 range as the standard period, and
            // only while the off-peak section applies.
            if (swElectricityOffPeak_Applicable.IsToggled)
            {
                var entValue = Core.Modules.General.StringToDouble(entElectricityOffPeak_Period.Text);
                bool entCorrected = false;

                // For example, 10 becomes 11 and 15 becomes 13, while 11, 12 and 13 pass
                // unchanged.
                if (entValue < 11) { entCorrected = true; entValue = 11; }
                else if (entValue > 13) { entCorrected = true; entValue = 13; }

                // The text is rewritten only when the value was corrected, so an in-range entry
                // keeps its original text.
                if (entCorrected) { entElectricityOffPeak_Period.Text = entValue.ToString(); }
            }

            // The clamped value is written to the entry before SetData, so the stored period is
            // always the corrected one.
            SetData();
            RemoveError(ref lblElectricityOffPeak_Period);
        }
    }
}
