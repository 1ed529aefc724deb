/*
 * Declares the fuel bill detail page as a Xamarin.Forms ContentPage, with fields for five
 * sections: electricity standard, electricity off-peak, gas, community and other fuel. When the
 * page appears it publishes itself through the static UserInterface.EnergyOADetailPage_FuelBill.
 * When it disappears it first calls SetData, then clears that static reference and forces a
 * garbage collection. On every size change, Page_SizeChanged picks one width by orientation and
 * gives it to the main selector buttons. The layouts, grids, labels, entries, switches and entity
 * objects below are fields of this partial class.
 */
using DralaVio.Common;
using DralaVio.Access.Entities;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EnergyOA_Detail_FuelBill : ContentPage
	{
        /// <summary>
        /// Class Name used in logging
        /// </summary>
        private const string strClassName = "EnergyPageOA_FuelBill.Detail.xaml.cs";
        /// <summary>
        /// Runs only the base ContentPage.OnAppearing and skips the override below, so calling it
        /// does not register this page in UserInterface.EnergyOADetailPage_FuelBill.
        /// </summary>
        public void OnAppearing_Execute() => base.OnAppearing();
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The static property holds a single page reference, so whichever instance appeared
            // last is the one it points to.
            UserInterface.EnergyOADetailPage_FuelBill = this;
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // SetData runs before the static reference is cleared, so the page is still registered
            // in UserInterface while it executes.
            SetData();
            UserInterface.EnergyOADetailPage_FuelBill = null;
            // Clearing the static reference first removes that root to this page, so the forced
            // collection can reclaim the page once nothing else holds it.
            GC.Collect();
        }

        private void Page_SizeChanged(object sender, EventArgs e)
        {
            // Landscape gives 295 and portrait 360, so rotating from portrait to landscape narrows
            // each button below from 360 to 295 units.
            double dLabelSizeRequest = UserInterface.IsOrientationLandscape() ? 295 : 360;
            // Only the sixteen main selector buttons are resized; the Default buttons and the
            // entries are not touched here.
            btnElectricityStandard_BillType.WidthRequest = dLabelSizeRequest;
            btnElectricityStandard_ChargingType.WidthRequest = dLabelSizeRequest;
            btnElectricityStandard1_StandingChargeBillingPeriod.WidthRequest = dLabelSizeRequest;
            btnElectricityStandard2_BillingPeriod1.WidthRequest = dLabelSizeRequest;
            btnElectricityOffPeak_BillType.WidthRequest = dLabelSizeRequest;
            btnElectricityOffPeak_ChargingType.WidthRequest = dLabelSizeRequest;
            btnElectricityOffPeak1_StandingChargeBillingPeriod.WidthRequest = dLabelSizeRequest;
            btnElectricityOffPeak2_HighRateBillingPeriod1.WidthRequest = dLabelSizeRequest;
            btnGas_BillType.WidthRequest = dLabelSizeRequest;
            btnGas_ChargingType.WidthRequest = dLabelSizeRequest;
            btnGas1_StandingChargeBillingPeriod.WidthRequest = dLabelSizeRequest;
            btnGas2_BillingPeriod1.WidthRequest = dLabelSizeRequest;
            btnCommunity_BillType.WidthRequest = dLabelSizeRequest;
            btnOtherFuel_FuelType.WidthRequest = dLabelSizeRequest;
            btnOtherFuel_BillType.WidthRequest = dLabelSizeRequest;
            btnOtherFuel_CostType.WidthRequest = dLabelSizeRequest;
        }

        int intRow = 0;
        bool bInitialized = false;

        /// <summary>
        /// One StackLayout and one Grid for each of the five fuel sections, plus one sub-header
        /// grid.
        /// </summary>
        StackLayout objStackLayoutContent_Electricity_Standard;
        StackLayout objStackLayoutContent_Electricity_OffPeak;
        StackLayout objStackLayoutContent_Gas;
        StackLayout objStackLayoutContent_Community;
        StackLayout objStackLayoutContent_Other;
        Grid objGridSubHeader;
        Grid objGridContent_Electricity_Standard;
        Grid objGridContent_Electricity_OffPeak;
        Grid objGridContent_Gas;
        Grid objGridContent_Community;
        Grid objGridContent_Other;

        /// <summary>
        /// Electricity standard section, which begins with an Applicable label and switch and then
        /// pairs each LabelEx with an EntryEx or a ButtonEx; bill type, period and charging type
        /// also have a ButtonEx ending in Default.
        /// </summary>
        Label lblSubTitle1;
        LabelEx lblElectricityStandard_Applicable;
        Switch swElectricityStandard_Applicable;

        /// <summary>
        /// Most value labels are public while their entries and buttons stay private, so code
        /// outside the class can reach a label but not its input control; the Applicable and
        /// VATInclusive labels are private.
        /// </summary>
        public LabelEx lblElectricityStandard_BillType;
        ButtonEx btnElectricityStandard_BillType;
        ButtonEx btnElectricityStandard_BillTypeDefault;

        public LabelEx lblElectricityStandard_EnergyUsed;
        EntryEx entElectricityStandard_EnergyUsed;

        public LabelEx lblElectricityStandard_Period;
        EntryEx entElectricityStandard_Period;
        ButtonEx btnElectricityStandard_PeriodDefault;

        public LabelEx lblElectricityStandard_ChargingType;
        ButtonEx btnElectricityStandard_ChargingType;
        ButtonEx btnElectricityStandard_ChargingTypeDefault;

        /// <summary>
        /// Generation sub-block: a presence switch followed by three generated-energy entries with
        /// the suffixes PV, MC and WT.
        /// </summary>
        Label lblSubTitle1a;
        LabelEx lblElectricityStandard_EnergyGenerationPresent;
        Switch swElectricityStandard_EnergyGenerationPresent;

        public LabelEx lblElectricityStandard_EnergyGeneratedPV;
        EntryEx entElectricityStandard_EnergyGeneratedPV;

        public LabelEx lblElectricityStandard_EnergyGeneratedMC;
        EntryEx entElectricityStandard_EnergyGeneratedMC;

        public LabelEx lblElectricityStandard_EnergyGeneratedWT;
        EntryEx entElectricityStandard_EnergyGeneratedWT;

        /// <summary>
        /// Fields prefixed ElectricityStandard1 hold a standing charge billing period with a
        /// Default button, a standing charge cost and one unit price, under their own subtitle
        /// label.
        /// </summary>
        Label lblSubTitle1b;
        public LabelEx lblElectricityStandard1_StandingChargeBillingPeriod;
        ButtonEx btnElectricityStandard1_StandingChargeBillingPeriod;
        ButtonEx btnElectricityStandard1_StandingChargeBillingPeriodDefault;

        public LabelEx lblElectricityStandard1_StandingChargeCost;
        EntryEx entElectricityStandard1_StandingChargeCost;

        public LabelEx lblElectricityStandard1_UnitPrice;
        EntryEx entElectricityStandard1_UnitPrice;

        /// <summary>
        /// Fields prefixed ElectricityStandard2 hold a billing period with a Default button, a
        /// number of units and two unit prices, under a separate subtitle label.
        /// </summary>
        Label lblSubTitle1c;
        public LabelEx lblElectricityStandard2_BillingPeriod1;
        ButtonEx btnElectricityStandard2_BillingPeriod1;
        ButtonEx btnElectricityStandard2_BillingPeriod1Default;

        public LabelEx lblElectricityStandard2_NoOfUnits1;
        EntryEx entElectricityStandard2_NoOfUnits1;

        public LabelEx lblElectricityStandard2_UnitPrice1;
        EntryEx entElectricityStandard2_UnitPrice1;

        public LabelEx lblElectricityStandard2_UnitPrice2;
        EntryEx entElectricityStandard2_UnitPrice2;

        /// <summary>
        /// Each of the five sections has its own VATInclusive label and switch.
        /// </summary>
        Label lblSubTitle1d;
        LabelEx lblElectricityStandard_VATInclusive;
        Switch swElectricityStandard_VATInclusive;

        /// <summary>
        /// The off-peak section follows the standard layout but splits energy used and unit prices
        /// into high-rate and low-rate fields, and it has no generation sub-block.
        /// </summary>
        Label lblSubTitle2;
        LabelEx lblElectricityOffPeak_Applicable;
        Switch swElectricityOffPeak_Applicable;

        public LabelEx lblElectricityOffPeak_BillType;
        ButtonEx btnElectricityOffPeak_BillType;
        ButtonEx btnElectricityOffPeak_BillTypeDefault;

        public LabelEx lblElectricityOffPeak_HighRateEnergyUsed;
        EntryEx entElectricityOffPeak_HighRateEnergyUsed;

        public LabelEx lblElectricityOffPeak_LowRateEnergyUsed;
        EntryEx entElectricityOffPeak_LowRateEnergyUsed;

        public LabelEx lblElectricityOffPeak_Period;
        EntryEx entElectricityOffPeak_Period;
        ButtonEx btnElectricityOffPeak_PeriodDefault;

        public LabelEx lblElectricityOffPeak_ChargingType;
        ButtonEx btnElectricityOffPeak_ChargingType;
        ButtonEx btnElectricityOffPeak_ChargingTypeDefault;

        Label lblSubTitle2a;
        public LabelEx lblElectricityOffPeak1_StandingChargeBillingPeriod;
        ButtonEx btnElectricityOffPeak1_StandingChargeBillingPeriod;
        ButtonEx btnElectricityOffPeak1_StandingChargeBillingPeriodDefault;

        public LabelEx lblElectricityOffPeak1_StandingChargeCost;
        EntryEx entElectricityOffPeak1_StandingChargeCost;

        public LabelEx lblElectricityOffPeak1_HighRateUnitPrice;
        EntryEx entElectricityOffPeak1_HighRateUnitPrice;

        public LabelEx lblElectricityOffPeak1_LowRateUnitPrice;
        EntryEx entElectricityOffPeak1_LowRateUnitPrice;

        /// <summary>
        /// Block 2 of the off-peak section has two high-rate unit prices but only one low-rate unit
        /// price.
        /// </summary>
        Label lblSubTitle2b;
        public LabelEx lblElectricityOffPeak2_HighRateBillingPeriod1;
        ButtonEx btnElectricityOffPeak2_HighRateBillingPeriod1;
        ButtonEx btnElectricityOffPeak2_HighRateBillingPeriod1Default;

        public LabelEx lblElectricityOffPeak2_HighRateNoOfUnits1;
        EntryEx entElectricityOffPeak2_HighRateNoOfUnits1;

        public LabelEx lblElectricityOffPeak2_HighRateUnitPrice1;
        EntryEx entElectricityOffPeak2_HighRateUnitPrice1;

        public LabelEx lblElectricityOffPeak2_HighRateUnitPrice2;
        EntryEx entElectricityOffPeak2_HighRateUnitPrice2;

        public LabelEx lblElectricityOffPeak2_LowRateUnitPrice;
        EntryEx entElectricityOffPeak2_LowRateUnitPrice;

        Label lblSubTitle2c;
        LabelEx lblElectricityOffPeak_VATInclusive;
        Switch swElectricityOffPeak_VATInclusive;

        /// <summary>
        /// The gas section repeats the electricity standard layout without the generation
        /// sub-block, with prefixes Gas1 and Gas2 for its two sub-blocks.
        /// </summary>
        Label lblSubTitle3;
        LabelEx lblGas_Applicable;
        Switch swGas_Applicable;

        public LabelEx lblGas_BillType;
        ButtonEx btnGas_BillType;
        ButtonEx btnGas_BillTypeDefault;

        public LabelEx lblGas_EnergyUsed;
        EntryEx entGas_EnergyUsed;

        public LabelEx lblGas_Period;
        EntryEx entGas_Period;
        ButtonEx btnGas_PeriodDefault;

        public LabelEx lblGas_ChargingType;
        ButtonEx btnGas_ChargingType;
        ButtonEx btnGas_ChargingTypeDefault;

        Label lblSubTitle3a;
        public LabelEx lblGas1_StandingChargeBillingPeriod;
        ButtonEx btnGas1_StandingChargeBillingPeriod;
        ButtonEx btnGas1_StandingChargeBillingPeriodDefault;

        public LabelEx lblGas1_StandingChargeCost;
        EntryEx entGas1_StandingChargeCost;

        public LabelEx lblGas1_UnitPrice;
        EntryEx entGas1_UnitPrice;

        Label lblSubTitle3b;
        public LabelEx lblGas2_BillingPeriod1;
        ButtonEx btnGas2_BillingPeriod1;
        ButtonEx btnGas2_BillingPeriod1Default;

        public LabelEx lblGas2_NoOfUnits1;
        EntryEx entGas2_NoOfUnits1;

        public LabelEx lblGas2_UnitPrice1;
        EntryEx entGas2_UnitPrice1;

        public LabelEx lblGas2_UnitPrice2;
        EntryEx entGas2_UnitPrice2;

        Label lblSubTitle3c;
        LabelEx lblGas_VATInclusive;
        Switch swGas_VATInclusive;

        /// <summary>
        /// The community section has no charging type and no lettered sub-blocks. Its bill type
        /// button has no Default companion, and it carries a fixed cost and a unit price directly.
        /// </summary>
        Label lblSubTitle4;
        LabelEx lblCommunity_Applicable;
        Switch swCommunity_Applicable;

        public LabelEx lblCommunity_BillType;
        ButtonEx btnCommunity_BillType;

        public LabelEx lblCommunity_EnergyUsed;
        EntryEx entCommunity_EnergyUsed;

        public LabelEx lblCommunity_Period;
        EntryEx entCommunity_Period;
        ButtonEx btnCommunity_PeriodDefault;

        public LabelEx lblCommunity_FixedCost;
        EntryEx entCommunity_FixedCost;

        public LabelEx lblCommunity_UnitPrice;
        EntryEx entCommunity_UnitPrice;

        LabelEx lblCommunity_VATInclusive;
        Switch swCommunity_VATInclusive;

        /// <summary>
        /// The other fuel section adds fuel type and cost type selectors. Besides fixed cost,
        /// number of units and unit price it has a separate total cost entry, and only its period
        /// has a Default button.
        /// </summary>
        Label lblSubTitle5;
        LabelEx lblOtherFuel_Applicable;
        Switch swOtherFuel_Applicable;

        public LabelEx lblOtherFuel_FuelType;
        ButtonEx btnOtherFuel_FuelType;

        public LabelEx lblOtherFuel_BillType;
        ButtonEx btnOtherFuel_BillType;

        public LabelEx lblOtherFuel_FixedCost;
        EntryEx entOtherFuel_FixedCost;

        public LabelEx lblOtherFuel_CostType;
        ButtonEx btnOtherFuel_CostType;

        public LabelEx lblOtherFuel_NoOfUnits;
        EntryEx entOtherFuel_NoOfUnits;

        public LabelEx lblOtherFuel_UnitPrice;
        EntryEx entOtherFuel_UnitPrice;

        public LabelEx lblOtherFuel_TotalCost;
        EntryEx entOtherFuel_TotalCost;

        public LabelEx lblOtherFuel_Period;
        EntryEx entOtherFuel_Period;
        ButtonEx btnOtherFuel_PeriodDefault;

        LabelEx lblOtherFuel_VATInclusive;
        Switch swOtherFuel_VATInclusive;

        /// <summary>
        /// Entity fields declared without initializers, so both are null until assigned.
        /// </summary>
        EntityRdSAPData_994_3 objEntityData3;
        EntityOAData_992 objEntityOA;
    }
}
