/*
 * Event handlers for the off-peak electricity, gas and community sections of the fuel bill detail
 * page, plus the VAT switch of the standard electricity section. Each section's "Applicable"
 * switch enables or disables that section's labels, entries and buttons. Turning a section off
 * also blanks its values: entries become "0", picker buttons read "Not Applicable" and the VAT
 * switch is cleared. Picker buttons open a popup menu through EnergyMasterPage and entries open
 * its calculator on focus, handing over the control by ref. Default buttons write a preset value
 * and then call ValidateData and RemoveError on the row's label; the period and charging-type
 * defaults also run a callback first.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Access;
using DralaVio.Common;
using static DralaVio.Common.UserInterface;
using DralaVio.ViewModels;
using Microsoft.AppCenter.Analytics;

namespace DralaVio.Pages
{
    public partial class EnergyOA_Detail_FuelBill : ContentPage
    {
        /// <summary>
        /// Only calls SetData. Unlike the Applicable handlers, it neither enables controls nor
        /// calls ValidateData.
        /// </summary>
        protected void swElectricityStandard_VATInclusive_Toggled(object sender, ToggledEventArgs e)
        {
            // Set Data
            SetData();
        }

        /// <summary>
        /// Mirrors swGas_Applicable_Toggled for the off-peak section. When on, it enables every row
        /// and turns a "Not Applicable" picker text into "(NOT RECORDED)". When off, it disables
        /// the rows and overwrites their values. In both branches it then runs
        /// Callback_OA_ElectricityOffPeak_ChargingType and ValidateData, in that order.
        /// </summary>
        protected void swElectricityOffPeak_Applicable_Toggled(object sender, ToggledEventArgs e)
        {
            // Get State of Mutator Switch
            if (swElectricityOffPeak_Applicable.IsToggled)
            {
                // Enable Items
                lblElectricityOffPeak_BillType.IsEnabled = true;
                // The "Not Applicable" check below compares the exact string written by the off
                // branch. If either literal is changed, the other must change with it, or
                // re-enabling leaves "Not Applicable" on the button.
                btnElectricityOffPeak_BillType.IsEnabled = true;

                // Set Fuel Bill Type Button
                if (btnElectricityOffPeak_BillType.Text == "Not Applicable") btnElectricityOffPeak_BillType.Text = "(NOT RECORDED)";
                btnElectricityOffPeak_BillTypeDefault.IsEnabled = true;

                // Enable Items
                lblElectricityOffPeak_HighRateEnergyUsed.IsEnabled = true;
                entElectricityOffPeak_HighRateEnergyUsed.IsEnabled = true;

                // Enable Items
                lblElectricityOffPeak_LowRateEnergyUsed.IsEnabled = true;
                entElectricityOffPeak_LowRateEnergyUsed.IsEnabled = true;

                // Enable Items
                lblElectricityOffPeak_Period.IsEnabled = true;
                // The period row has its own default button, which is enabled together with the
                // entry.
                entElectricityOffPeak_Period.IsEnabled = true;
                btnElectricityOffPeak_PeriodDefault.IsEnabled = true;

                // Enable Items
                lblElectricityOffPeak_ChargingType.IsEnabled = true;
                btnElectricityOffPeak_ChargingType.IsEnabled = true;

                // Set Charging Type Button
                if (btnElectricityOffPeak_ChargingType.Text == "Not Applicable") btnElectricityOffPeak_ChargingType.Text = "(NOT RECORDED)";
                btnElectricityOffPeak_ChargingTypeDefault.IsEnabled = true;

                // Enable Items
                lblElectricityOffPeak_VATInclusive.IsEnabled = true;
                swElectricityOffPeak_VATInclusive.IsEnabled = true;
            }
            else
            {
                // Disable Items
                lblElectricityOffPeak_BillType.IsEnabled = false;
                btnElectricityOffPeak_BillType.IsEnabled = false;

                // Set Fuel Bill Type Button
                btnElectricityOffPeak_BillType.Text = "Not Applicable";
                btnElectricityOffPeak_BillTypeDefault.IsEnabled = false;

                // Disable Items
                lblElectricityOffPeak_HighRateEnergyUsed.IsEnabled = false;
                entElectricityOffPeak_HighRateEnergyUsed.IsEnabled = false;
                // Zeroed values are not restored when the switch is turned back on. After off then
                // on, the three entries still read "0" until the user edits them.
                entElectricityOffPeak_HighRateEnergyUsed.Text = "0";

                // Disable Items
                lblElectricityOffPeak_LowRateEnergyUsed.IsEnabled = false;
                entElectricityOffPeak_LowRateEnergyUsed.IsEnabled = false;
                entElectricityOffPeak_LowRateEnergyUsed.Text = "0";

                // Disable Items
                lblElectricityOffPeak_Period.IsEnabled = false;
                entElectricityOffPeak_Period.IsEnabled = false;
                entElectricityOffPeak_Period.Text = "0";
                btnElectricityOffPeak_PeriodDefault.IsEnabled = false;

                // Disable Items
                lblElectricityOffPeak_ChargingType.IsEnabled = false;
                btnElectricityOffPeak_ChargingType.IsEnabled = false;

                // Set Charging Type Button
                btnElectricityOffPeak_ChargingType.Text = "Not Applicable";
                btnElectricityOffPeak_ChargingTypeDefault.IsEnabled = false;

                // Disable Items
                lblElectricityOffPeak_VATInclusive.IsEnabled = false;
                swElectricityOffPeak_VATInclusive.IsEnabled = false;
                // Clearing IsToggled raises this switch's Toggled event whenever the switch was
                // on. That runs swElectricityOffPeak_VATInclusive_Toggled and so SetData, before
                // the charging-type callback and ValidateData that follow the if/else.
                swElectricityOffPeak_VATInclusive.IsToggled = false;
            }

            // Callback
            Callback_OA_ElectricityOffPeak_ChargingType();

            // Validate Data
            ValidateData();
        }
        /// <summary>
        /// Opens the "Meter Reading Type" menu for the bill type button, passed by ref. This
        /// handler calls neither ValidateData nor RemoveError, unlike the Default handler.
        /// </summary>
        protected void btnElectricityOffPeak_BillType_OnButtonClicked(object sender, EventArgs e)
        {
            // Show Popup Menu
            EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.OA_ElectricityOffPeak_BillType, ref this.btnElectricityOffPeak_BillType, "Meter Reading Type", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }
        /// <summary>
        /// Copies the text shown on the companion default button instead of using a literal.
        /// ValidateData runs before RemoveError, so the bill type label's error is removed after
        /// validation.
        /// </summary>
        protected void btnElectricityOffPeak_BillTypeDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // Set Title
            btnElectricityOffPeak_BillType.Text = btnElectricityOffPeak_BillTypeDefault.Text;

            // Validate Data
            ValidateData();

            // Remove Error
            RemoveError(ref lblElectricityOffPeak_BillType);
        }

        /// <summary>
        /// Focusing the entry opens the calculator popup. The entry is passed by ref and the
        /// CalculatorType value names which field is being edited.
        /// </summary>
        protected void entElectricityOffPeak_HighRateEnergyUsed_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entElectricityOffPeak_HighRateEnergyUsed, PopupMenu.CalculatorType.OA_ElectricityOffPeak_HighRateEnergyUsed, false);
        }
        /// <summary>
        /// Same calculator pattern as the high-rate entry, with the low-rate CalculatorType.
        /// </summary>
        protected void entElectricityOffPeak_LowRateEnergyUsed_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entElectricityOffPeak_LowRateEnergyUsed, PopupMenu.CalculatorType.OA_ElectricityOffPeak_LowRateEnergyUsed, false);
        }

        /// <summary>
        /// Opens the calculator for the off-peak period. btnElectricityOffPeak_PeriodDefault offers
        /// a quicker way to set "12".
        /// </summary>
        protected void entElectricityOffPeak_Period_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entElectricityOffPeak_Period, PopupMenu.CalculatorType.OA_ElectricityOffPeak_Period, false);
        }
        /// <summary>
        /// Writes the literal "12" into the period entry. Callback_OA_ElectricityOffPeak_Period
        /// runs before ValidateData, so validation sees the state as the callback leaves it.
        /// RemoveError on the period label comes last.
        /// </summary>
        protected void btnElectricityOffPeak_PeriodDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // Set Default Value
            entElectricityOffPeak_Period.Text = "12";

            // Call back
            Callback_OA_ElectricityOffPeak_Period();

            // Validate
            ValidateData();

            // Remove Error Label
            RemoveError(ref lblElectricityOffPeak_Period);
        }

        /// <summary>
        /// Opens the "Charging Method" menu for the off-peak charging type button. The Applicable
        /// handler also calls Callback_OA_ElectricityOffPeak_ChargingType, but this handler does
        /// not.
        /// </summary>
        protected void btnElectricityOffPeak_ChargingType_OnButtonClicked(object sender, EventArgs e)
        {
            // Show Popup Menu
            EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.OA_ElectricityOffPeak_ChargingType, ref this.btnElectricityOffPeak_ChargingType, "Charging Method", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }
        /// <summary>
        /// Copies the default button's text, then runs the charging-type callback, ValidateData and
        /// RemoveError in that order. It also calls HidePopup_Calculator, which only the two
        /// ChargingType default handlers here do.
        /// </summary>
        protected void btnElectricityOffPeak_ChargingTypeDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // Set Title
            btnElectricityOffPeak_ChargingType.Text = btnElectricityOffPeak_ChargingTypeDefault.Text;

            // Callback
            Callback_OA_ElectricityOffPeak_ChargingType();

            // Validate Data
            ValidateData();

            // Remove Error
            RemoveError(ref lblElectricityOffPeak_ChargingType);

            // Hide Calculator
            EnergyMasterPage.HidePopup_Calculator();
        }

        /// <summary>
        /// Opens the "Standing Charge Type" menu for the off-peak standing charge period button.
        /// </summary>
        protected void btnElectricityOffPeak1_StandingChargeBillingPeriod_OnButtonClicked(object sender, EventArgs e)
        {
            // Show Popup Menu
            EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.OA_ElectricityOffPeak1_StandingChargeBillingPeriod, ref this.btnElectricityOffPeak1_StandingChargeBillingPeriod, "Standing Charge Type", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }
        /// <summary>
        /// Copies the default button's text into the standing charge period button, validates, then
        /// removes the label's error. No callback is run here.
        /// </summary>
        protected void btnElectricityOffPeak1_StandingChargeBillingPeriodDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // Set Title
            btnElectricityOffPeak1_StandingChargeBillingPeriod.Text = btnElectricityOffPeak1_StandingChargeBillingPeriodDefault.Text;

            // Validate Data
            ValidateData();

            // Remove Error
            RemoveError(ref lblElectricityOffPeak1_StandingChargeBillingPeriod);
        }
        /// <summary>
        /// Calculator popup for the off-peak standing charge cost entry.
        /// </summary>
        protected void entElectricityOffPeak1_StandingChargeCost_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entElectricityOffPeak1_StandingChargeCost, PopupMenu.CalculatorType.OA_ElectricityOffPeak1_StandingChargeCost, false);
        }

        /// <summary>
        /// Calculator popup for the off-peak high-rate unit price entry.
        /// </summary>
        protected void entElectricityOffPeak1_HighRateUnitPrice_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entElectricityOffPeak1_HighRateUnitPrice, PopupMenu.CalculatorType.OA_ElectricityOffPeak1_HighRateUnitPrice, false);
        }
        /// <summary>
        /// Calculator popup for the off-peak low-rate unit price entry.
        /// </summary>
        protected void entElectricityOffPeak1_LowRateUnitPrice_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entElectricityOffPeak1_LowRateUnitPrice, PopupMenu.CalculatorType.OA_ElectricityOffPeak1_LowRateUnitPrice, false);
        }

        /// <summary>
        /// Opens the "Initial High-Rate Unit Price Type" menu for the first high-rate billing
        /// period button.
        /// </summary>
        protected void btnElectricityOffPeak2_HighRateBillingPeriod1_OnButtonClicked(object sender, EventArgs e)
        {
            // Show Popup Menu
            EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.OA_ElectricityOffPeak2_HighRateBillingPeriod1, ref this.btnElectricityOffPeak2_HighRateBillingPeriod1, "Initial High-Rate Unit Price Type", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }
        /// <summary>
        /// Copies the default button's text into the first high-rate billing period button, then
        /// runs ValidateData and RemoveError.
        /// </summary>
        protected void btnElectricityOffPeak2_HighRateBillingPeriod1Default_OnButtonClicked(object sender, EventArgs e)
        {
            // Set Title
            btnElectricityOffPeak2_HighRateBillingPeriod1.Text = btnElectricityOffPeak2_HighRateBillingPeriod1Default.Text;

            // Validate Data
            ValidateData();

            // Remove Error
            RemoveError(ref lblElectricityOffPeak2_HighRateBillingPeriod1);
        }

        /// <summary>
        /// Calculator popup for the number of units billed at the first high rate.
        /// </summary>
        protected void entElectricityOffPeak2_HighRateNoOfUnits1_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entElectricityOffPeak2_HighRateNoOfUnits1, PopupMenu.CalculatorType.OA_ElectricityOffPeak2_HighRateNoOfUnits1, false);
        }
        /// <summary>
        /// Calculator popup for the first high-rate unit price.
        /// </summary>
        protected void entElectricityOffPeak2_HighRateUnitPrice1_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entElectricityOffPeak2_HighRateUnitPrice1, PopupMenu.CalculatorType.OA_ElectricityOffPeak2_HighRateUnitPrice1, false);
        }

        /// <summary>
        /// Calculator popup for the second high-rate unit price.
        /// </summary>
        protected void entElectricityOffPeak2_HighRateUnitPrice2_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entElectricityOffPeak2_HighRateUnitPrice2, PopupMenu.CalculatorType.OA_ElectricityOffPeak2_HighRateUnitPrice2, false);
        }
        /// <summary>
        /// Calculator popup for the low-rate unit price of this group.
        /// </summary>
        protected void entElectricityOffPeak2_LowRateUnitPrice_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entElectricityOffPeak2_LowRateUnitPrice, PopupMenu.CalculatorType.OA_ElectricityOffPeak2_LowRateUnitPrice, false);
        }

        /// <summary>
        /// Also runs when the off-peak Applicable handler clears this switch in code and the switch
        /// was on.
        /// </summary>
        protected void swElectricityOffPeak_VATInclusive_Toggled(object sender, ToggledEventArgs e)
        {
            // Set Data
            SetData();
        }

        /// <summary>
        /// Gas has the same structure as the off-peak handler, but a single energy-used entry
        /// replaces the high and low rate pair. The handler ends with Callback_OA_Gas_ChargingType
        /// and then ValidateData.
        /// </summary>
        protected void swGas_Applicable_Toggled(object sender, ToggledEventArgs e)
        {
            // Get State of Mutator Switch
            if (swGas_Applicable.IsToggled)
            {
                // Enable Items
                lblGas_BillType.IsEnabled = true;
                btnGas_BillType.IsEnabled = true;

                // Set Fuel Bill Type Button
                if (btnGas_BillType.Text == "Not Applicable") btnGas_BillType.Text = "(NOT RECORDED)";
                btnGas_BillTypeDefault.IsEnabled = true;

                // Enable Items
                lblGas_EnergyUsed.IsEnabled = true;
                entGas_EnergyUsed.IsEnabled = true;

                // Enable Items
                lblGas_Period.IsEnabled = true;
                entGas_Period.IsEnabled = true;
                btnGas_PeriodDefault.IsEnabled = true;

                // Enable Items
                lblGas_ChargingType.IsEnabled = true;
                btnGas_ChargingType.IsEnabled = true;

                // Set Charging Type Button
                if (btnGas_ChargingType.Text == "Not Applicable") btnGas_ChargingType.Text = "(NOT RECORDED)";
                btnGas_ChargingTypeDefault.IsEnabled = true;

                // Enable Items
                lblGas_VATInclusive.IsEnabled = true;
                swGas_VATInclusive.IsEnabled = true;
            }
            else
            {
                // Disable Items
                lblGas_BillType.IsEnabled = false;
                btnGas_BillType.IsEnabled = false;

                // Set Fuel Bill Type Button
                btnGas_BillType.Text = "Not Applicable";
                btnGas_BillTypeDefault.IsEnabled = false;

                // Disable Items
                lblGas_EnergyUsed.IsEnabled = false;
                entGas_EnergyUsed.IsEnabled = false;
                // The entries are zeroed rather than cleared to empty text. Later reads of a
                // disabled section see "0".
                entGas_EnergyUsed.Text = "0";

                // Disable Items
                lblGas_Period.IsEnabled = false;
                entGas_Period.IsEnabled = false;
                entGas_Period.Text = "0";
                btnGas_PeriodDefault.IsEnabled = false;

                // Disable Items
                lblGas_ChargingType.IsEnabled = false;
                btnGas_ChargingType.IsEnabled = false;

                // Set Charging Type Button
                btnGas_ChargingType.Text = "Not Applicable";
                btnGas_ChargingTypeDefault.IsEnabled = false;

                // Disable Items
                lblGas_VATInclusive.IsEnabled = false;
                swGas_VATInclusive.IsEnabled = false;
                // If this switch was on, clearing it raises swGas_VATInclusive_Toggled and so
                // SetData, before the callback and ValidateData below.
                swGas_VATInclusive.IsToggled = false;
            }

            // Callback
            Callback_OA_Gas_ChargingType();

            // Validate Data
            ValidateData();
        }
        /// <summary>
        /// Opens the "Meter Reading Type" menu for the gas bill type button.
        /// </summary>
        protected void btnGas_BillType_OnButtonClicked(object sender, EventArgs e)
        {
            // Show Popup Menu
            EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.OA_Gas_BillType, ref this.btnGas_BillType, "Meter Reading Type", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }
        /// <summary>
        /// Copies the default button's text, validates, then removes the gas bill type label's
        /// error.
        /// </summary>
        protected void btnGas_BillTypeDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // Set Title
            btnGas_BillType.Text = btnGas_BillTypeDefault.Text;

            // Validate Data
            ValidateData();

            // Remove Error
            RemoveError(ref lblGas_BillType);
        }

        /// <summary>
        /// Calculator popup for gas energy used.
        /// </summary>
        protected void entGas_EnergyUsed_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entGas_EnergyUsed, PopupMenu.CalculatorType.OA_Gas_EnergyUsed, false);
        }
        /// <summary>
        /// Calculator popup for the gas period.
        /// </summary>
        protected void entGas_Period_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entGas_Period, PopupMenu.CalculatorType.OA_Gas_Period, false);
        }
        /// <summary>
        /// Writes the literal "12", then runs Callback_OA_Gas_Period before ValidateData and
        /// RemoveError, as the off-peak period default does.
        /// </summary>
        protected void btnGas_PeriodDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // Set Default Value
            entGas_Period.Text = "12";

            // Call back
            Callback_OA_Gas_Period();

            // Validate
            ValidateData();

            // Remove Error Label
            RemoveError(ref lblGas_Period);
        }
        /// <summary>
        /// Opens the "Charging Method" menu for the gas charging type button.
        /// </summary>
        protected void btnGas_ChargingType_OnButtonClicked(object sender, EventArgs e)
        {
            // Show Popup Menu
            EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.OA_Gas_ChargingType, ref this.btnGas_ChargingType, "Charging Method", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }
        /// <summary>
        /// Runs the same sequence as the off-peak charging-type default: copy the text, run the
        /// callback, validate, remove the error, hide the calculator.
        /// </summary>
        protected void btnGas_ChargingTypeDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // Set Title
            btnGas_ChargingType.Text = btnGas_ChargingTypeDefault.Text;

            // Callback
            Callback_OA_Gas_ChargingType();

            // Validate Data
            ValidateData();

            // Remove Error
            RemoveError(ref lblGas_ChargingType);

            // Hide Calculator
            EnergyMasterPage.HidePopup_Calculator();
        }

        /// <summary>
        /// Opens the "Standing Charge Type" menu for the gas standing charge period button.
        /// </summary>
        protected void btnGas1_StandingChargeBillingPeriod_OnButtonClicked(object sender, EventArgs e)
        {
            // Show Popup Menu
            EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.OA_Gas1_StandingChargeBillingPeriod, ref this.btnGas1_StandingChargeBillingPeriod, "Standing Charge Type", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }
        /// <summary>
        /// Copies the default button's text, validates, then removes the label's error.
        /// </summary>
        protected void btnGas1_StandingChargeBillingPeriodDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // Set Title
            btnGas1_StandingChargeBillingPeriod.Text = btnGas1_StandingChargeBillingPeriodDefault.Text;

            // Validate Data
            ValidateData();

            // Remove Error
            RemoveError(ref lblGas1_StandingChargeBillingPeriod);
        }
        /// <summary>
        /// Calculator popup for the gas standing charge cost.
        /// </summary>
        protected void entGas1_StandingChargeCost_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entGas1_StandingChargeCost, PopupMenu.CalculatorType.OA_Gas1_StandingChargeCost, false);
        }

        /// <summary>
        /// Calculator popup for the gas unit price.
        /// </summary>
        protected void entGas1_UnitPrice_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entGas1_UnitPrice, PopupMenu.CalculatorType.OA_Gas1_UnitPrice, false);
        }

        /// <summary>
        /// Opens the "Initial Unit Price Type" menu for the first gas billing period button.
        /// </summary>
        protected void btnGas2_BillingPeriod1_OnButtonClicked(object sender, EventArgs e)
        {
            // Show Popup Menu
            EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.OA_Gas2_BillingPeriod1, ref this.btnGas2_BillingPeriod1, "Initial Unit Price Type", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }
        /// <summary>
        /// Copies the default button's text into the first billing period button, validates, then
        /// removes the label's error.
        /// </summary>
        protected void btnGas2_BillingPeriod1Default_OnButtonClicked(object sender, EventArgs e)
        {
            // Set Title
            btnGas2_BillingPeriod1.Text = btnGas2_BillingPeriod1Default.Text;

            // Validate Data
            ValidateData();

            // Remove Error
            RemoveError(ref lblGas2_BillingPeriod1);
        }

        /// <summary>
        /// Calculator popup for the number of units billed at the first gas price.
        /// </summary>
        protected void entGas2_NoOfUnits1_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entGas2_NoOfUnits1, PopupMenu.CalculatorType.OA_Gas2_NoOfUnits1, false);
        }
        /// <summary>
        /// Calculator popup for the first gas unit price.
        /// </summary>
        protected void entGas2_UnitPrice1_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entGas2_UnitPrice1, PopupMenu.CalculatorType.OA_Gas2_UnitPrice1, false);
        }

        /// <summary>
        /// Calculator popup for the second gas unit price.
        /// </summary>
        protected void entGas2_UnitPrice2_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entGas2_UnitPrice2, PopupMenu.CalculatorType.OA_Gas2_UnitPrice2, false);
        }
        /// <summary>
        /// Only calls SetData. It also runs when the gas Applicable handler clears this switch in
        /// code.
        /// </summary>
        protected void swGas_VATInclusive_Toggled(object sender, ToggledEventArgs e)
        {
            // Set Data
            SetData();
        }

        /// <summary>
        /// The community section has no charging type row, so no callback runs here, only
        /// ValidateData. It also has no bill type default button to toggle. Instead, the fixed cost
        /// and unit price entries are enabled, or zeroed and disabled, along with the other rows.
        /// </summary>
        protected void swCommunity_Applicable_Toggled(object sender, ToggledEventArgs e)
        {
            // Get State of Mutator Switch
            if (swCommunity_Applicable.IsToggled)
            {
                // Enable Items
                lblCommunity_BillType.IsEnabled = true;
                // Exact-string match against the "Not Applicable" text set in the off branch.
                btnCommunity_BillType.IsEnabled = true;

                // Set Fuel Bill Type Button
                if (btnCommunity_BillType.Text == "Not Applicable") btnCommunity_BillType.Text = "(NOT RECORDED)";

                // Enable Items
                lblCommunity_EnergyUsed.IsEnabled = true;
                entCommunity_EnergyUsed.IsEnabled = true;

                // Enable Items
                lblCommunity_Period.IsEnabled = true;
                entCommunity_Period.IsEnabled = true;
                btnCommunity_PeriodDefault.IsEnabled = true;

                // Enable Items
                lblCommunity_FixedCost.IsEnabled = true;
                entCommunity_FixedCost.IsEnabled = true;

                // Enable Items
                lblCommunity_UnitPrice.IsEnabled = true;
                entCommunity_UnitPrice.IsEnabled = true;

                // Enable Items
                lblCommunity_VATInclusive.IsEnabled = true;
                swCommunity_VATInclusive.IsEnabled = true;
            }
            else
            {
                // Disable Items
                lblCommunity_BillType.IsEnabled = false;
                btnCommunity_BillType.IsEnabled = false;

                // Set Fuel Bill Type Button
                btnCommunity_BillType.Text = "Not Applicable";

                // Disable Items
                lblCommunity_EnergyUsed.IsEnabled = false;
                entCommunity_EnergyUsed.IsEnabled = false;
                entCommunity_EnergyUsed.Text = "0";

                // Disable Items
                lblCommunity_Period.IsEnabled = false;
                entCommunity_Period.IsEnabled = false;
                entCommunity_Period.Text = "0";
                btnCommunity_PeriodDefault.IsEnabled = false;

                // Disable Items
                lblCommunity_FixedCost.IsEnabled = false;
                entCommunity_FixedCost.IsEnabled = false;
                // The fixed cost and unit price are zeroed along with energy used and period, so
                // all four community entries read "0" when the section is off.
                entCommunity_FixedCost.Text = "0";

                // Disable Items
                lblCommunity_UnitPrice.IsEnabled = false;
                entCommunity_UnitPrice.IsEnabled = false;
                entCommunity_UnitPrice.Text = "0";

                // Disable Items
                lblCommunity_VATInclusive.IsEnabled = false;
                swCommunity_VATInclusive.IsEnabled = false;
                // If this switch was on, clearing it raises swCommunity_VATInclusive_Toggled and
                // so SetData, before the ValidateData call that ends this handler.
                swCommunity_VATInclusive.IsToggled = false;
            }

            // Validate Data
            ValidateData();
        }
        /// <summary>
        /// Opens the menu for the community bill type button, titled "Bill Type" rather than "Meter
        /// Reading Type".
        /// </summary>
        protected void btnCommunity_BillType_OnButtonClicked(object sender, EventArgs e)
        {
            // Show Popup Menu
            EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.OA_Community_BillType, ref this.btnCommunity_BillType, "Bill Type", PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        /// <summary>
        /// Calculator popup for community energy used.
        /// </summary>
        protected void entCommunity_EnergyUsed_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entCommunity_EnergyUsed, PopupMenu.CalculatorType.OA_Community_EnergyUsed, false);
        }
        /// <summary>
        /// Calculator popup for the community period.
        /// </summary>
        protected void entCommunity_Period_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entCommunity_Period, PopupMenu.CalculatorType.OA_Community_Period, false);
        }
        /// <summary>
        /// Writes the literal "12", then runs Callback_OA_Community_Period, ValidateData and
        /// RemoveError in that order.
        /// </summary>
        protected void btnCommunity_PeriodDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // Set Default Value
            entCommunity_Period.Text = "12";

            // Callback
            Callback_OA_Community_Period();

            // Validate
            ValidateData();

            // Remove Error Label
            RemoveError(ref lblCommunity_Period);
        }
        /// <summary>
        /// Calculator popup for the community fixed cost.
        /// </summary>
        protected void entCommunity_FixedCost_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entCommunity_FixedCost, PopupMenu.CalculatorType.OA_Community_FixedCost, false);
        }

        /// <summary>
        /// Calculator popup for the community unit price.
        /// </summary>
        protected void entCommunity_UnitPrice_Focused(object sender, EventArgs e)
        {
            // Show Calculator
            EnergyMasterPage.ShowPopup_Calculator(ref entCommunity_UnitPrice, PopupMenu.CalculatorType.OA_Community_UnitPrice, false);
        }
        /// <summary>
        /// Only calls SetData. It also runs when the community Applicable handler clears this
        /// switch in code.
        /// </summary>
        protected void swCommunity_VATInclusive_Toggled(object sender, ToggledEventArgs e)
        {
            // Set Data
            SetData();
        }
    }
}
