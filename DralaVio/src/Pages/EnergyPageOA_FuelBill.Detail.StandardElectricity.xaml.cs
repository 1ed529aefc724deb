/*
 * Switches the fuel bill detail page between a large and a normal text mode, and handles the
 * controls of the standard electricity section. LargeText_Clicked picks one font size and one
 * control height for the mode. It writes them onto the labels, buttons and entries of the standard
 * electricity, off-peak electricity, gas, community and other fuel sections. The handlers turn the
 * standard electricity questions on or clear them when its applicable switch changes, open popup
 * menus from choice buttons and calculator popups from entries through EnergyMasterPage, and copy
 * default values when a default button is pressed. Most handlers that change a value end by
 * calling ValidateData, with the default buttons then calling RemoveError on the matching label;
 * the energy generation switch handler calls SetData instead.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Common;
using DralaVio.ViewModels;
using static DralaVio.Common.UserInterface;


namespace DralaVio.Pages
{
    public partial class EnergyOA_Detail_FuelBill : ContentPage
    {    
        /// <summary>
        /// Takes true for large text and false for normal text and reads no other state, so calling
        /// it twice with the same flag gives the same layout. It sets only FontSize and
        /// HeightRequest and never touches values, enabled state or visibility. Every line
        /// dereferences a XAML-generated control, so those controls must already be created when it
        /// runs.
        /// </summary>
        public void LargeText_Clicked(Boolean bLargeText)
        {
            // The three font sizes are separate variables even though both branches give them
            // equal values, so labels, buttons and entries can later be sized apart by editing one
            // branch.
            double dblLargeText_FontSize_Label, dblLargeText_FontSize_Button, dblLargeText_FontSize_Entry;
            // Held as an int but assigned to the double HeightRequest property through implicit
            // conversion.
            int intLargeText_SetHeightRequest;
            if(bLargeText == true)
            {
                // Large mode uses size 18 text on every kind of control.
                dblLargeText_FontSize_Label = 18;
                dblLargeText_FontSize_Button = 18;
                dblLargeText_FontSize_Entry = 18;
                // Buttons and entries become 46 units tall in large mode so the bigger text fits
                // inside them.
                intLargeText_SetHeightRequest = 46;
            }
            else
            {
                // Normal mode uses size 14 text, so leaving large mode shrinks text by 4 units.
                dblLargeText_FontSize_Label = 14;
                dblLargeText_FontSize_Button = 14;
                dblLargeText_FontSize_Entry = 14;
                // Normal height is 38, 8 units less than large mode.
                intLargeText_SetHeightRequest = 38;
            }
            // Electricity (Standard) :: Required
            lblSubTitle1.FontSize = dblLargeText_FontSize_Label;
            // Question labels take the label size; the switches beside them are not resized by
            // this method.
            lblElectricityStandard_Applicable.FontSize = dblLargeText_FontSize_Label;
            lblElectricityStandard_BillType.FontSize = dblLargeText_FontSize_Label;
            // A choice button and its Default button get the same size so the pair reads as one
            // row.
            btnElectricityStandard_BillType.FontSize = dblLargeText_FontSize_Button;
            btnElectricityStandard_BillTypeDefault.FontSize = dblLargeText_FontSize_Button;
            lblElectricityStandard_EnergyUsed.FontSize = dblLargeText_FontSize_Label;
            // Entries use the entry size, which is set apart from buttons even though both are 18
            // or 14 now.
            entElectricityStandard_EnergyUsed.FontSize = dblLargeText_FontSize_Entry; 
            lblElectricityStandard_Period.FontSize = dblLargeText_FontSize_Label;
            entElectricityStandard_Period.FontSize = dblLargeText_FontSize_Entry; 
            btnElectricityStandard_PeriodDefault.FontSize = dblLargeText_FontSize_Button;
            lblElectricityStandard_ChargingType.FontSize = dblLargeText_FontSize_Label;
            btnElectricityStandard_ChargingType.FontSize = dblLargeText_FontSize_Button;
            btnElectricityStandard_ChargingTypeDefault.FontSize = dblLargeText_FontSize_Button;
            // Electricity (Standard) :: Additional Questions for EPC >= B
            lblSubTitle1a.FontSize = dblLargeText_FontSize_Label;
            // These generation questions are sized even while disabled, so they already match when
            // the generation switch turns them on.
            lblElectricityStandard_EnergyGenerationPresent.FontSize = dblLargeText_FontSize_Label;
            lblElectricityStandard_EnergyGeneratedPV.FontSize = dblLargeText_FontSize_Label;
            entElectricityStandard_EnergyGeneratedPV.FontSize = dblLargeText_FontSize_Entry;
            lblElectricityStandard_EnergyGeneratedMC.FontSize = dblLargeText_FontSize_Label;
            entElectricityStandard_EnergyGeneratedMC.FontSize = dblLargeText_FontSize_Entry;
            lblElectricityStandard_EnergyGeneratedWT.FontSize = dblLargeText_FontSize_Label;
            entElectricityStandard_EnergyGeneratedWT.FontSize = dblLargeText_FontSize_Entry;
            // Electricity (Standard) :: Additional Questions [Single-Rate]
            lblSubTitle1b.FontSize = dblLargeText_FontSize_Label;
            // Single-rate questions pair a standing charge type button with cost and unit price
            // entries.
            lblElectricityStandard1_StandingChargeBillingPeriod.FontSize = dblLargeText_FontSize_Label;
            btnElectricityStandard1_StandingChargeBillingPeriod.FontSize = dblLargeText_FontSize_Button;
            btnElectricityStandard1_StandingChargeBillingPeriod.FontSize = dblLargeText_FontSize_Button;
            lblElectricityStandard1_StandingChargeCost.FontSize = dblLargeText_FontSize_Label;
            entElectricityStandard1_StandingChargeCost.FontSize = dblLargeText_FontSize_Entry;
            lblElectricityStandard1_UnitPrice.FontSize = dblLargeText_FontSize_Label;
            entElectricityStandard1_UnitPrice.FontSize = dblLargeText_FontSize_Entry;
            // Electricity (Standard) :: Additional Questions [Multi-Rate]
            lblSubTitle1c.FontSize = dblLargeText_FontSize_Label;
            // Multi-rate questions hold a billing period button, a unit count and two unit prices.
            lblElectricityStandard2_BillingPeriod1.FontSize = dblLargeText_FontSize_Label;
            btnElectricityStandard2_BillingPeriod1.FontSize = dblLargeText_FontSize_Button;
            btnElectricityStandard2_BillingPeriod1.FontSize = dblLargeText_FontSize_Button;
            lblElectricityStandard2_NoOfUnits1.FontSize = dblLargeText_FontSize_Label;
            entElectricityStandard2_NoOfUnits1.FontSize = dblLargeText_FontSize_Entry;
            lblElectricityStandard2_UnitPrice1.FontSize = dblLargeText_FontSize_Label;
            entElectricityStandard2_UnitPrice1.FontSize = dblLargeText_FontSize_Entry;
            lblElectricityStandard2_UnitPrice2.FontSize = dblLargeText_FontSize_Label;
            entElectricityStandard2_UnitPrice2.FontSize = dblLargeText_FontSize_Entry;
            // Electricity (Standard) :: Footer
            lblSubTitle1d.FontSize = dblLargeText_FontSize_Label;
            lblElectricityStandard_VATInclusive.FontSize = dblLargeText_FontSize_Label;
            // Electricity (Off-Peak) :: Required
            lblSubTitle2.FontSize = dblLargeText_FontSize_Label;
            // Off-peak electricity repeats the standard layout but asks for energy used twice,
            // once at the high rate and once at the low rate.
            lblElectricityOffPeak_Applicable.FontSize = dblLargeText_FontSize_Label;
            lblElectricityOffPeak_BillType.FontSize = dblLargeText_FontSize_Label;
            btnElectricityOffPeak_BillType.FontSize = dblLargeText_FontSize_Button;
            btnElectricityOffPeak_BillTypeDefault.FontSize = dblLargeText_FontSize_Button;
            lblElectricityOffPeak_HighRateEnergyUsed.FontSize = dblLargeText_FontSize_Label;
            entElectricityOffPeak_HighRateEnergyUsed.FontSize = dblLargeText_FontSize_Entry;
            lblElectricityOffPeak_LowRateEnergyUsed.FontSize = dblLargeText_FontSize_Label;
            entElectricityOffPeak_LowRateEnergyUsed.FontSize = dblLargeText_FontSize_Entry;
            lblElectricityOffPeak_Period.FontSize = dblLargeText_FontSize_Label;
            entElectricityOffPeak_Period.FontSize = dblLargeText_FontSize_Entry; 
            btnElectricityOffPeak_PeriodDefault.FontSize = dblLargeText_FontSize_Button;
            lblElectricityOffPeak_ChargingType.FontSize = dblLargeText_FontSize_Label;
            btnElectricityOffPeak_ChargingType.FontSize = dblLargeText_FontSize_Button;
            btnElectricityOffPeak_ChargingTypeDefault.FontSize = dblLargeText_FontSize_Button;
            // Electricity (Off-Peak) :: Additional Questions [Single-Rate]
            lblSubTitle1b.FontSize = dblLargeText_FontSize_Label;
            // The off-peak single-rate block adds separate high and low unit prices where standard
            // electricity has one.
            lblElectricityOffPeak1_StandingChargeBillingPeriod.FontSize = dblLargeText_FontSize_Label;
            btnElectricityOffPeak1_StandingChargeBillingPeriod.FontSize = dblLargeText_FontSize_Button;
            btnElectricityOffPeak1_StandingChargeBillingPeriod.FontSize = dblLargeText_FontSize_Button;
            lblElectricityOffPeak1_StandingChargeCost.FontSize = dblLargeText_FontSize_Label;
            entElectricityOffPeak1_StandingChargeCost.FontSize = dblLargeText_FontSize_Entry;
            lblElectricityOffPeak1_HighRateUnitPrice.FontSize = dblLargeText_FontSize_Label;
            entElectricityOffPeak1_HighRateUnitPrice.FontSize = dblLargeText_FontSize_Entry;
            lblElectricityOffPeak1_LowRateUnitPrice.FontSize = dblLargeText_FontSize_Label;
            entElectricityOffPeak1_LowRateUnitPrice.FontSize = dblLargeText_FontSize_Entry;
            // Electricity (Off-Peak) :: Additional Questions [Multi-Rate]
            lblSubTitle1c.FontSize = dblLargeText_FontSize_Label;
            // The off-peak multi-rate block adds a low rate unit price after the two high rate
            // prices.
            lblElectricityOffPeak2_HighRateBillingPeriod1.FontSize = dblLargeText_FontSize_Label;
            btnElectricityOffPeak2_HighRateBillingPeriod1.FontSize = dblLargeText_FontSize_Button;
            btnElectricityOffPeak2_HighRateBillingPeriod1.FontSize = dblLargeText_FontSize_Button;
            lblElectricityOffPeak2_HighRateNoOfUnits1.FontSize = dblLargeText_FontSize_Label;
            entElectricityOffPeak2_HighRateNoOfUnits1.FontSize = dblLargeText_FontSize_Entry;
            lblElectricityOffPeak2_HighRateUnitPrice1.FontSize = dblLargeText_FontSize_Label;
            entElectricityOffPeak2_HighRateUnitPrice1.FontSize = dblLargeText_FontSize_Entry;
            lblElectricityOffPeak2_HighRateUnitPrice2.FontSize = dblLargeText_FontSize_Label;
            entElectricityOffPeak2_HighRateUnitPrice2.FontSize = dblLargeText_FontSize_Entry;
            lblElectricityOffPeak2_LowRateUnitPrice.FontSize = dblLargeText_FontSize_Label;
            entElectricityOffPeak2_LowRateUnitPrice.FontSize = dblLargeText_FontSize_Entry;
            // Electricity (Off-Peak) :: Footer
            lblSubTitle1d.FontSize = dblLargeText_FontSize_Label;
            lblElectricityOffPeak_VATInclusive.FontSize = dblLargeText_FontSize_Label;
            // Gas (Standard) :: Required
            lblSubTitle1.FontSize = dblLargeText_FontSize_Label;
            // Gas follows the standard electricity layout without the energy generation questions.
            lblGas_Applicable.FontSize = dblLargeText_FontSize_Label;
            lblGas_BillType.FontSize = dblLargeText_FontSize_Label;
            btnGas_BillType.FontSize = dblLargeText_FontSize_Button;
            btnGas_BillTypeDefault.FontSize = dblLargeText_FontSize_Button;
            lblGas_EnergyUsed.FontSize = dblLargeText_FontSize_Label;
            entGas_EnergyUsed.FontSize = dblLargeText_FontSize_Entry; 
            lblGas_Period.FontSize = dblLargeText_FontSize_Label;
            entGas_Period.FontSize = dblLargeText_FontSize_Entry; 
            btnGas_PeriodDefault.FontSize = dblLargeText_FontSize_Button;
            lblGas_ChargingType.FontSize = dblLargeText_FontSize_Label;
            btnGas_ChargingType.FontSize = dblLargeText_FontSize_Button;
            btnGas_ChargingTypeDefault.FontSize = dblLargeText_FontSize_Button;
            // Gas (Standard) :: Additional Questions [Single-Rate]
            lblSubTitle1b.FontSize = dblLargeText_FontSize_Label;
            lblGas1_StandingChargeBillingPeriod.FontSize = dblLargeText_FontSize_Label;
            btnGas1_StandingChargeBillingPeriod.FontSize = dblLargeText_FontSize_Button;
            btnGas1_StandingChargeBillingPeriod.FontSize = dblLargeText_FontSize_Button;
            lblGas1_StandingChargeCost.FontSize = dblLargeText_FontSize_Label;
            entGas1_StandingChargeCost.FontSize = dblLargeText_FontSize_Entry;
            lblGas1_UnitPrice.FontSize = dblLargeText_FontSize_Label;
            entGas1_UnitPrice.FontSize = dblLargeText_FontSize_Entry;
            // Gas (Standard) :: Additional Questions [Multi-Rate]
            lblSubTitle1c.FontSize = dblLargeText_FontSize_Label;
            lblGas2_BillingPeriod1.FontSize = dblLargeText_FontSize_Label;
            btnGas2_BillingPeriod1.FontSize = dblLargeText_FontSize_Button;
            btnGas2_BillingPeriod1.FontSize = dblLargeText_FontSize_Button;
            lblGas2_NoOfUnits1.FontSize = dblLargeText_FontSize_Label;
            entGas2_NoOfUnits1.FontSize = dblLargeText_FontSize_Entry;
            lblGas2_UnitPrice1.FontSize = dblLargeText_FontSize_Label;
            entGas2_UnitPrice1.FontSize = dblLargeText_FontSize_Entry;
            lblGas2_UnitPrice2.FontSize = dblLargeText_FontSize_Label;
            entGas2_UnitPrice2.FontSize = dblLargeText_FontSize_Entry;
            // Gas (Standard) :: Footer
            lblSubTitle1d.FontSize = dblLargeText_FontSize_Label;
            lblGas_VATInclusive.FontSize = dblLargeText_FontSize_Label;
            // Community :: Required            
            lblSubTitle4.FontSize = dblLargeText_FontSize_Label;
            // Community has a bill type button with no Default button beside it and puts fixed
            // cost and unit price in its required block.
            lblCommunity_Applicable.FontSize = dblLargeText_FontSize_Label;
            lblCommunity_BillType.FontSize = dblLargeText_FontSize_Label;
            btnCommunity_BillType.FontSize = dblLargeText_FontSize_Button;
            lblCommunity_EnergyUsed.FontSize = dblLargeText_FontSize_Label;
            entCommunity_EnergyUsed.FontSize = dblLargeText_FontSize_Entry;
            lblCommunity_Period.FontSize = dblLargeText_FontSize_Label;
            entCommunity_Period.FontSize = dblLargeText_FontSize_Entry;
            btnCommunity_PeriodDefault.FontSize = dblLargeText_FontSize_Button;
            lblCommunity_FixedCost.FontSize = dblLargeText_FontSize_Label;
            entCommunity_FixedCost.FontSize = dblLargeText_FontSize_Entry;
            lblCommunity_UnitPrice.FontSize = dblLargeText_FontSize_Label;
            entCommunity_UnitPrice.FontSize = dblLargeText_FontSize_Entry;
            lblCommunity_VATInclusive.FontSize = dblLargeText_FontSize_Label;
            // Other Fuels
            lblSubTitle5.FontSize = dblLargeText_FontSize_Label;
            // Other fuels add a fuel type, a cost type and a total cost to the common bill type
            // and period questions.
            lblOtherFuel_Applicable.FontSize = dblLargeText_FontSize_Label;
            lblOtherFuel_FuelType.FontSize = dblLargeText_FontSize_Label;
            btnOtherFuel_FuelType.FontSize = dblLargeText_FontSize_Button;
            lblOtherFuel_BillType.FontSize = dblLargeText_FontSize_Label;
            btnOtherFuel_BillType.FontSize = dblLargeText_FontSize_Button;
            lblOtherFuel_FixedCost.FontSize = dblLargeText_FontSize_Label;
            entOtherFuel_FixedCost.FontSize = dblLargeText_FontSize_Entry;
            lblOtherFuel_CostType.FontSize = dblLargeText_FontSize_Label;
            btnOtherFuel_CostType.FontSize = dblLargeText_FontSize_Button;
            lblOtherFuel_NoOfUnits.FontSize = dblLargeText_FontSize_Label;
            entOtherFuel_NoOfUnits.FontSize = dblLargeText_FontSize_Entry;
            lblOtherFuel_UnitPrice.FontSize = dblLargeText_FontSize_Label;
            entOtherFuel_UnitPrice.FontSize = dblLargeText_FontSize_Entry;
            lblOtherFuel_TotalCost.FontSize = dblLargeText_FontSize_Label;
            entOtherFuel_TotalCost.FontSize = dblLargeText_FontSize_Entry;
            lblOtherFuel_Period.FontSize = dblLargeText_FontSize_Label;
            entOtherFuel_Period.FontSize = dblLargeText_FontSize_Entry; 
            btnOtherFuel_PeriodDefault.FontSize = dblLargeText_FontSize_Button;
            lblOtherFuel_VATInclusive.FontSize = dblLargeText_FontSize_Label;
            // Electricity (Standard) :: Required
            btnElectricityStandard_BillType.HeightRequest = intLargeText_SetHeightRequest;
            entElectricityStandard_EnergyUsed.HeightRequest = intLargeText_SetHeightRequest;
            entElectricityStandard_Period.HeightRequest = intLargeText_SetHeightRequest;
            btnElectricityStandard_ChargingType.HeightRequest = intLargeText_SetHeightRequest;
            // Default buttons take the same height as the choice buttons and entries in their row
            // so the row lines up.
            btnElectricityStandard_BillTypeDefault.HeightRequest = intLargeText_SetHeightRequest;
            btnElectricityStandard_PeriodDefault.HeightRequest = intLargeText_SetHeightRequest;
            btnElectricityStandard_ChargingTypeDefault.HeightRequest = intLargeText_SetHeightRequest;
            // Electricity (Standard) :: Additional Questions for EPC >= B
            entElectricityStandard_EnergyGeneratedPV.HeightRequest = intLargeText_SetHeightRequest;
            entElectricityStandard_EnergyGeneratedMC.HeightRequest = intLargeText_SetHeightRequest;
            entElectricityStandard_EnergyGeneratedWT.HeightRequest = intLargeText_SetHeightRequest;
            // Electricity (Standard) :: Additional Questions [Single-Rate]
            btnElectricityStandard1_StandingChargeBillingPeriod.HeightRequest = intLargeText_SetHeightRequest;
            entElectricityStandard1_StandingChargeCost.HeightRequest = intLargeText_SetHeightRequest;
            entElectricityStandard1_UnitPrice.HeightRequest = intLargeText_SetHeightRequest;
            // The standing charge Default button is part of this group, so it must exist in the
            // XAML like the others.
            btnElectricityStandard1_StandingChargeBillingPeriodDefault.HeightRequest = intLargeText_SetHeightRequest;
            // Electricity (Standard) :: Additional Questions [Multi-Rate]
            btnElectricityStandard2_BillingPeriod1.HeightRequest = intLargeText_SetHeightRequest;
            entElectricityStandard2_NoOfUnits1.HeightRequest = intLargeText_SetHeightRequest;
            entElectricityStandard2_UnitPrice1.HeightRequest = intLargeText_SetHeightRequest;
            entElectricityStandard2_UnitPrice2.HeightRequest = intLargeText_SetHeightRequest;
            btnElectricityStandard2_BillingPeriod1Default.HeightRequest = intLargeText_SetHeightRequest;
            // Electricity (Off-Peak) :: Required
            btnElectricityOffPeak_BillType.HeightRequest = intLargeText_SetHeightRequest;
            // Both off-peak energy entries get the shared height.
            entElectricityOffPeak_HighRateEnergyUsed.HeightRequest = intLargeText_SetHeightRequest;
            entElectricityOffPeak_LowRateEnergyUsed.HeightRequest = intLargeText_SetHeightRequest;
            entElectricityOffPeak_Period.HeightRequest = intLargeText_SetHeightRequest;
            btnElectricityOffPeak_ChargingType.HeightRequest = intLargeText_SetHeightRequest;
            btnElectricityOffPeak_BillTypeDefault.HeightRequest = intLargeText_SetHeightRequest;
            btnElectricityOffPeak_PeriodDefault.HeightRequest = intLargeText_SetHeightRequest;
            btnElectricityOffPeak_ChargingTypeDefault.HeightRequest = intLargeText_SetHeightRequest;
            // Electricity (Off-Peak) :: Additional Questions [Single-Rate]
            btnElectricityOffPeak1_StandingChargeBillingPeriod.HeightRequest = intLargeText_SetHeightRequest;
            entElectricityOffPeak1_StandingChargeCost.HeightRequest = intLargeText_SetHeightRequest;
            entElectricityOffPeak1_HighRateUnitPrice.HeightRequest = intLargeText_SetHeightRequest;
            entElectricityOffPeak1_LowRateUnitPrice.HeightRequest = intLargeText_SetHeightRequest;
            btnElectricityOffPeak1_StandingChargeBillingPeriodDefault.HeightRequest = intLargeText_SetHeightRequest;
            // Electricity (Off-Peak) :: Additional Questions [Multi-Rate]
            btnElectricityOffPeak2_HighRateBillingPeriod1.HeightRequest = intLargeText_SetHeightRequest;
            entElectricityOffPeak2_HighRateNoOfUnits1.HeightRequest = intLargeText_SetHeightRequest;
            entElectricityOffPeak2_HighRateUnitPrice1.HeightRequest = intLargeText_SetHeightRequest;
            entElectricityOffPeak2_HighRateUnitPrice2.HeightRequest = intLargeText_SetHeightRequest;
            entElectricityOffPeak2_LowRateUnitPrice.HeightRequest = intLargeText_SetHeightRequest;
            btnElectricityOffPeak2_HighRateBillingPeriod1Default.HeightRequest = intLargeText_SetHeightRequest;
            // Gas (Standard) :: Required
            btnGas_BillType.HeightRequest = intLargeText_SetHeightRequest;
            // Gas entries and buttons follow the same order as the standard electricity group
            // above.
            entGas_EnergyUsed.HeightRequest = intLargeText_SetHeightRequest;
            entGas_Period.HeightRequest = intLargeText_SetHeightRequest;
            btnGas_ChargingType.HeightRequest = intLargeText_SetHeightRequest;
            btnGas_BillTypeDefault.HeightRequest = intLargeText_SetHeightRequest;
            btnGas_PeriodDefault.HeightRequest = intLargeText_SetHeightRequest;
            btnGas_ChargingTypeDefault.HeightRequest = intLargeText_SetHeightRequest;
            // Gas (Standard) :: Additional Questions [Single-Rate]
            btnGas1_StandingChargeBillingPeriod.HeightRequest = intLargeText_SetHeightRequest;
            entGas1_StandingChargeCost.HeightRequest = intLargeText_SetHeightRequest;
            entGas1_UnitPrice.HeightRequest = intLargeText_SetHeightRequest;
            btnGas1_StandingChargeBillingPeriodDefault.HeightRequest = intLargeText_SetHeightRequest;
            // Gas (Standard) :: Additional Questions [Multi-Rate]
            btnGas2_BillingPeriod1.HeightRequest = intLargeText_SetHeightRequest;
            entGas2_NoOfUnits1.HeightRequest = intLargeText_SetHeightRequest;
            entGas2_UnitPrice1.HeightRequest = intLargeText_SetHeightRequest;
            entGas2_UnitPrice2.HeightRequest = intLargeText_SetHeightRequest;
            btnGas2_BillingPeriod1Default.HeightRequest = intLargeText_SetHeightRequest;
            // Community :: Required            
            btnCommunity_BillType.HeightRequest = intLargeText_SetHeightRequest;
            entCommunity_EnergyUsed.HeightRequest = intLargeText_SetHeightRequest;
            entCommunity_Period.HeightRequest = intLargeText_SetHeightRequest;
            entCommunity_FixedCost.HeightRequest = intLargeText_SetHeightRequest;
            entCommunity_UnitPrice.HeightRequest = intLargeText_SetHeightRequest;
            btnCommunity_PeriodDefault.HeightRequest = intLargeText_SetHeightRequest;
            // Other Fuels
            btnOtherFuel_FuelType.HeightRequest = intLargeText_SetHeightRequest;
            btnOtherFuel_BillType.HeightRequest = intLargeText_SetHeightRequest;
            entOtherFuel_FixedCost.HeightRequest = intLargeText_SetHeightRequest;
            btnOtherFuel_CostType.HeightRequest = intLargeText_SetHeightRequest;
            entOtherFuel_NoOfUnits.HeightRequest = intLargeText_SetHeightRequest;
            entOtherFuel_UnitPrice.HeightRequest = intLargeText_SetHeightRequest;
            entOtherFuel_TotalCost.HeightRequest = intLargeText_SetHeightRequest;
            entOtherFuel_Period.HeightRequest = intLargeText_SetHeightRequest;
            // Last height assignment; the method returns nothing and raises no event after
            // resizing.
            btnOtherFuel_PeriodDefault.HeightRequest = intLargeText_SetHeightRequest;
        }
        

        #region Controls Handlers
            /// <summary>
            /// Runs when the standard electricity applicable switch changes, and is also called
            /// directly. It turns the whole standard electricity section on or off and resets its
            /// answers when off. It then updates generation, charging type and validation state in
            /// that order.
            /// </summary>
            protected void swElectricityStandard_Applicable_Toggled(object sender, ToggledEventArgs e)
            {
                // Reads the switch itself rather than e.Value, so the result is the same whatever
                // event arguments a direct caller passes.
                if(swElectricityStandard_Applicable.IsToggled == true)
                {
                    lblElectricityStandard_BillType.IsEnabled = true;
                    btnElectricityStandard_BillType.IsEnabled = true;
                    // Only the exact text "Not Applicable" is swapped for "(NOT RECORDED)". A
                    // choice made before the section was switched off has already been
                    // overwritten, so turning the section back on shows the not recorded text and
                    // asks for a fresh answer.
                    if(btnElectricityStandard_BillType.Text == "Not Applicable")
                        btnElectricityStandard_BillType.Text = "(NOT RECORDED)";                      
                    btnElectricityStandard_BillTypeDefault.IsEnabled = true;
                    lblElectricityStandard_EnergyUsed.IsEnabled = true;
                    entElectricityStandard_EnergyUsed.IsEnabled = true;
                    lblElectricityStandard_Period.IsEnabled = true;
                    entElectricityStandard_Period.IsEnabled = true; 
                    btnElectricityStandard_PeriodDefault.IsEnabled = true; 
                    lblElectricityStandard_ChargingType.IsEnabled = true;
                    btnElectricityStandard_ChargingType.IsEnabled = true;
                    if(btnElectricityStandard_ChargingType.Text == "Not Applicable")
                        btnElectricityStandard_ChargingType.Text = "(NOT RECORDED)";
                    btnElectricityStandard_ChargingTypeDefault.IsEnabled = true;
                    // Turning the section on enables the generation switch but leaves it as it
                    // was. Its PV, MC and WT entries follow that switch through the call after
                    // this block.
                    lblElectricityStandard_EnergyGenerationPresent.IsEnabled = true; 
                    swElectricityStandard_EnergyGenerationPresent.IsEnabled = true; 
                    // The VAT switch is enabled but not changed, so it stays off after a previous
                    // disable until the user turns it on.
                    lblElectricityStandard_VATInclusive.IsEnabled = true;
                    swElectricityStandard_VATInclusive.IsEnabled = true;  
                }
                else
                {
                    // Switching the section off disables each question and writes a placeholder
                    // answer, so later validation and saving see fixed values rather than stale
                    // input.
                    lblElectricityStandard_BillType.IsEnabled = false;
                    btnElectricityStandard_BillType.IsEnabled = false;
                    // Any bill type chosen earlier is lost here and is not restored when the
                    // section is switched back on.
                    btnElectricityStandard_BillType.Text = "Not Applicable";                      
                    btnElectricityStandard_BillTypeDefault.IsEnabled = false;                    
                    lblElectricityStandard_EnergyUsed.IsEnabled = false;
                    entElectricityStandard_EnergyUsed.IsEnabled = false;
                    // Energy used and period are set to "0"; turning the section back on does not
                    // restore the earlier numbers.
                    entElectricityStandard_EnergyUsed.Text = "0";
                    lblElectricityStandard_Period.IsEnabled = false;
                    entElectricityStandard_Period.IsEnabled = false;
                    entElectricityStandard_Period.Text = "0";
                    btnElectricityStandard_PeriodDefault.IsEnabled = false; 
                    lblElectricityStandard_ChargingType.IsEnabled = false;
                    btnElectricityStandard_ChargingType.IsEnabled = false;
                    btnElectricityStandard_ChargingType.Text = "Not Applicable";
                    btnElectricityStandard_ChargingTypeDefault.IsEnabled = false;
                    lblElectricityStandard_EnergyGenerationPresent.IsEnabled = false; 
                    swElectricityStandard_EnergyGenerationPresent.IsEnabled = false;
                    // The generation switch is turned off before the generation handler is called
                    // below, so that handler takes its off branch and zeroes the PV, MC and WT
                    // entries.
                    swElectricityStandard_EnergyGenerationPresent.IsToggled = false;
                    lblElectricityStandard_VATInclusive.IsEnabled = false;
                    swElectricityStandard_VATInclusive.IsEnabled = false;
                    // VAT inclusive is cleared as well, so turning the section back on starts with
                    // VAT off.
                    swElectricityStandard_VATInclusive.IsToggled = false;
                }
                // Runs the generation handler by hand so the generation entries match the switch
                // state set above. The new Object sender and the ToggledEventArgs are only there
                // to fit the signature, since that handler reads the switch directly. This call
                // also runs SetData.
                swElectricityStandard_EnergyGenerationPresent_Toggled(new Object(), new ToggledEventArgs(swElectricityStandard_EnergyGenerationPresent.IsToggled));                
                // Called after the charging type text is set, either to "Not Applicable" or kept
                // or swapped to "(NOT RECORDED)", so the callback sees the final text.
                Callback_OA_ElectricityStandard_ChargingType();
                // Validation comes last, after every enabled state and value in the section has
                // been updated.
                ValidateData();
            }
            /// <summary>
            /// Opens the bill type menu for the standard electricity section.
            /// </summary>
            protected void btnElectricityStandard_BillType_OnButtonClicked(System.Object sender, System.EventArgs e)
            {
                // Passes the button field by reference together with the popup type for this
                // question, the title "Meter Reading Type", normal width, a false flag and no
                // animation.
                EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.OA_ElectricityStandard_BillType, ref btnElectricityStandard_BillType, "Meter Reading Type", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None); 
            }            
            /// <summary>
            /// Copies the text of the Default button onto the bill type button, so the default
            /// answer is whatever that button shows.
            /// </summary>
            protected void btnElectricityStandard_BillTypeDefault_OnButtonClicked(object sender, System.EventArgs e)
            {
                // Unlike the charging type default, no callback runs after the bill type changes;
                // only validation follows.
                btnElectricityStandard_BillType.Text = btnElectricityStandard_BillTypeDefault.Text;   
                ValidateData();                  
                // RemoveError takes the question label by reference and runs after ValidateData,
                // so whatever it clears on this label is not set again by that validation.
                RemoveError(ref lblElectricityStandard_BillType);
            }            
            /// <summary>
            /// Focusing the entry opens a calculator popup instead of the keyboard. The entry is
            /// passed by reference with the calculator type that names this question.
            /// </summary>
            protected void entElectricityStandard_EnergyUsed_Focused(Object sender, EventArgs e)
            {
                EnergyMasterPage.ShowPopup_Calculator(ref entElectricityStandard_EnergyUsed, ViewModels.PopupMenu.CalculatorType.OA_ElectricityStandard_EnergyUsed, false);
            }            
            /// <summary>
            /// Same calculator pattern for the billing period entry, using the period calculator
            /// type.
            /// </summary>
            protected void entElectricityStandard_Period_Focused(Object sender, EventArgs e)
            {
                EnergyMasterPage.ShowPopup_Calculator(ref entElectricityStandard_Period, ViewModels.PopupMenu.CalculatorType.OA_ElectricityStandard_Period, false);
            }
            /// <summary>
            /// Sets the period to 12 and then runs the same follow-up work as a calculator result
            /// would need.
            /// </summary>
            protected void btnElectricityStandard_PeriodDefault_OnButtonClicked(object sender, System.EventArgs e)
            {
                // The default period is written as a literal "12" rather than read from the
                // Default button, unlike the bill type and charging type defaults.
                entElectricityStandard_Period.Text = "12";
                // Called by hand because the value is set in code, not through the calculator
                // popup. It runs before ValidateData so validation sees any state the callback
                // changes.
                Callback_OA_ElectricityStandard_Period();
                ValidateData();                
                RemoveError(ref lblElectricityStandard_Period);
            }            
            /// <summary>
            /// Opens the charging method menu for this section with the same popup settings as the
            /// bill type menu.
            /// </summary>
            protected void btnElectricityStandard_ChargingType_OnButtonClicked(System.Object sender, System.EventArgs e)
            {
                EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.OA_ElectricityStandard_ChargingType, ref btnElectricityStandard_ChargingType, "Charging Method", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None); 
            }            
            /// <summary>
            /// Copies the Default button text onto the charging type button and then updates state
            /// that depends on it.
            /// </summary>
            protected void btnElectricityStandard_ChargingTypeDefault_OnButtonClicked(object sender, System.EventArgs e)
            {
                btnElectricityStandard_ChargingType.Text = btnElectricityStandard_ChargingTypeDefault.Text;   
                // The charging type callback must run before ValidateData so validation checks the
                // state that follows the new charging type.
                Callback_OA_ElectricityStandard_ChargingType();
                ValidateData();                  
                RemoveError(ref lblElectricityStandard_ChargingType);
            }        
            /// <summary>
            /// Runs when the energy generation switch changes and also from the applicable switch
            /// handler. It enables the PV, MC and WT questions when on. When off, it disables them
            /// and zeroes their values.
            /// </summary>
            protected void swElectricityStandard_EnergyGenerationPresent_Toggled(object sender, ToggledEventArgs e)
            {
                // Reads the switch directly, so the sender and event arguments are ignored.
                if(swElectricityStandard_EnergyGenerationPresent.IsToggled == true)
                {
                    // Turning generation on enables the entries but keeps their current text,
                    // which is "0" if they were cleared before.
                    lblElectricityStandard_EnergyGeneratedPV.IsEnabled = true;
                    entElectricityStandard_EnergyGeneratedPV.IsEnabled = true; 
                    lblElectricityStandard_EnergyGeneratedMC.IsEnabled = true;
                    entElectricityStandard_EnergyGeneratedMC.IsEnabled = true;
                    lblElectricityStandard_EnergyGeneratedWT.IsEnabled = true;
                    entElectricityStandard_EnergyGeneratedWT.IsEnabled = true; 
                }
                else
                {
                    // Turning generation off writes "0" into each entry, so earlier generation
                    // figures are discarded.
                    lblElectricityStandard_EnergyGeneratedPV.IsEnabled = false;
                    entElectricityStandard_EnergyGeneratedPV.IsEnabled = false; 
                    entElectricityStandard_EnergyGeneratedPV.Text = "0";
                    lblElectricityStandard_EnergyGeneratedMC.IsEnabled = false;
                    entElectricityStandard_EnergyGeneratedMC.IsEnabled = false;
                    entElectricityStandard_EnergyGeneratedMC.Text = "0";
                    lblElectricityStandard_EnergyGeneratedWT.IsEnabled = false;
                    entElectricityStandard_EnergyGeneratedWT.IsEnabled = false; 
                    entElectricityStandard_EnergyGeneratedWT.Text = "0";
                }
                // Ends with SetData rather than ValidateData. When this handler is called from the
                // applicable switch handler, ValidateData still runs right after it there.
                SetData(); 
            }
            /// <summary>
            /// Opens the calculator for PV generation, following the same focus pattern as the
            /// other numeric entries.
            /// </summary>
            protected void entElectricityStandard_EnergyGeneratedPV_Focused(Object sender, EventArgs e)
            {
                EnergyMasterPage.ShowPopup_Calculator(ref entElectricityStandard_EnergyGeneratedPV, ViewModels.PopupMenu.CalculatorType.OA_ElectricityStandard_EnergyGeneratedPV, false);
            }
            /// <summary>
            /// Calculator for the MC generation entry.
            /// </summary>
            protected void entElectricityStandard_EnergyGeneratedMC_Focused(Object sender, EventArgs e)
            {
                EnergyMasterPage.ShowPopup_Calculator(ref entElectricityStandard_EnergyGeneratedMC, ViewModels.PopupMenu.CalculatorType.OA_ElectricityStandard_EnergyGeneratedMC, false);
            }
            /// <summary>
            /// Calculator for the WT generation entry.
            /// </summary>
            protected void entElectricityStandard_EnergyGeneratedWT_Focused(Object sender, EventArgs e)
            {
                EnergyMasterPage.ShowPopup_Calculator(ref entElectricityStandard_EnergyGeneratedWT, ViewModels.PopupMenu.CalculatorType.OA_ElectricityStandard_EnergyGeneratedWT, false);
            }
            /// <summary>
            /// Opens the single-rate standing charge menu titled "Standing Charge Type" with the
            /// same popup settings as the other menus.
            /// </summary>
            protected void btnElectricityStandard1_StandingChargeBillingPeriod_OnButtonClicked(System.Object sender, System.EventArgs e)
            {
                EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.OA_ElectricityStandard1_StandingChargeBillingPeriod, ref btnElectricityStandard1_StandingChargeBillingPeriod, "Standing Charge Type", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None); 
            }            
            /// <summary>
            /// Copies the standing charge Default button text onto the menu button, then validates
            /// and clears the error marking on its label.
            /// </summary>
            protected void btnElectricityStandard1_StandingChargeBillingPeriodDefault_OnButtonClicked(object sender, System.EventArgs e)
            {
                btnElectricityStandard1_StandingChargeBillingPeriod.Text = btnElectricityStandard1_StandingChargeBillingPeriodDefault.Text;   
                ValidateData();                  
                RemoveError(ref lblElectricityStandard1_StandingChargeBillingPeriod);
            }            
            /// <summary>
            /// Calculator for the single-rate standing charge cost.
            /// </summary>
            protected void entElectricityStandard1_StandingChargeCost_Focused(Object sender, EventArgs e)
            {
                EnergyMasterPage.ShowPopup_Calculator(ref entElectricityStandard1_StandingChargeCost, ViewModels.PopupMenu.CalculatorType.OA_ElectricityStandard1_StandingChargeCost, false);
            }
            /// <summary>
            /// Calculator for the single-rate unit price.
            /// </summary>
            protected void entElectricityStandard1_UnitPrice_Focused(Object sender, EventArgs e)
            {
                EnergyMasterPage.ShowPopup_Calculator(ref entElectricityStandard1_UnitPrice, ViewModels.PopupMenu.CalculatorType.OA_ElectricityStandard1_UnitPrice, false);
            }
            /// <summary>
            /// Opens the multi-rate billing period menu titled "Initial Unit Price Type" for this
            /// section.
            /// </summary>
            protected void btnElectricityStandard2_BillingPeriod1_OnButtonClicked(System.Object sender, System.EventArgs e)
            {
                EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.OA_ElectricityStandard2_BillingPeriod1, ref btnElectricityStandard2_BillingPeriod1, "Initial Unit Price Type", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None); 
            }            
            /// <summary>
            /// Copies the billing period Default button text onto the menu button, then validates
            /// and clears the label's error marking, as the other default handlers do.
            /// </summary>
            protected void btnElectricityStandard2_BillingPeriod1Default_OnButtonClicked(object sender, System.EventArgs e)
            {
                btnElectricityStandard2_BillingPeriod1.Text = btnElectricityStandard2_BillingPeriod1Default.Text;   
                ValidateData();                  
                RemoveError(ref lblElectricityStandard2_BillingPeriod1);
            }            
            /// <summary>
            /// Calculator for the number of units billed at the first multi-rate price.
            /// </summary>
            protected void entElectricityStandard2_NoOfUnits1_Focused(Object sender, EventArgs e)
            {
                EnergyMasterPage.ShowPopup_Calculator(ref entElectricityStandard2_NoOfUnits1, ViewModels.PopupMenu.CalculatorType.OA_ElectricityStandard2_NoOfUnits1, false);
            }
            /// <summary>
            /// Calculator for the first multi-rate unit price.
            /// </summary>
            protected void entElectricityStandard2_UnitPrice1_Focused(Object sender, EventArgs e)
            {
                EnergyMasterPage.ShowPopup_Calculator(ref entElectricityStandard2_UnitPrice1, ViewModels.PopupMenu.CalculatorType.OA_ElectricityStandard2_UnitPrice1, false);
            }
            /// <summary>
            /// Calculator for the second multi-rate unit price.
            /// </summary>
            protected void entElectricityStandard2_UnitPrice2_Focused(Object sender, EventArgs e)
            {
                EnergyMasterPage.ShowPopup_Calculator(ref entElectricityStandard2_UnitPrice2, ViewModels.PopupMenu.CalculatorType.OA_ElectricityStandard2_UnitPrice2, false);
            }
        #endregion

    }
}
