/*
 * Copies the values of one fuel-bill section from this page's controls into objEntityOA, hands the
 * entity to Module_RdSAP_994, and then asks the master page to validate it. The master page's
 * intPartIndex_OA_FuelBillInfo picks the section: 1 is the standard electricity tariff, 2 off-peak
 * electricity, 3 gas, 4 community scheme, and 5 or above one of four other-fuel slots. Switches
 * give booleans, button captions are turned into enum values by RdSAP_994 helpers, and entry text
 * is turned into doubles by General.StringToDouble. ValidateData calls SetData first, so
 * validation always sees what is on screen.
 */
using System;
using Xamarin.Forms;
using DralaVio.Access.Entities;
using DralaVio.Common;
using static DralaVio.Common.UserInterface;
using DralaVio.Core.Modules;

namespace DralaVio.Pages
{
    public partial class EnergyOA_Detail_FuelBill : ContentPage
    {
        #region Public Class Methods

        /// <summary>
        /// Writes only the fields of the active section, so the fields of the other sections keep
        /// whatever values objEntityOA already had. The final SetDataOA call sits outside the
        /// bInitialized check, so the entity is passed on by ref even when no controls were read.
        /// </summary>
        public void SetData()
        {
            // Until the page is initialized, no control is read and objEntityOA is passed on
            // unchanged.
            if (bInitialized)
            {

                // The section index is read once from the shared master page, and that one value
                // drives every branch below. A value of 0 or below matches no branch, so nothing
                // is copied. For example, an index of 3 writes only the Gas fields.
                Int32 intPartIndex_OA_FuelBillInfo = UserInterface.EnergyMasterPage.intPartIndex_OA_FuelBillInfo;

                //Fill Element  
                if (intPartIndex_OA_FuelBillInfo == 1)
                {
                    //Electricity standard tariff
                    objEntityOA.ElectricityStandard_Applicable = swElectricityStandard_Applicable.IsToggled;
                    // The enum is taken from the button's displayed Text rather than from a stored
                    // selection, so the caption on screen decides the saved bill type.
                    objEntityOA.ElectricityStandard_BillType = RdSAP_994.GetEnumValue_OA_BillType(btnElectricityStandard_BillType.Text);
                    // Numeric fields are parsed from the entry text at the moment of saving. How
                    // blank or malformed text turns out depends on General.StringToDouble.
                    objEntityOA.ElectricityStandard_EnergyUsed = General.StringToDouble(entElectricityStandard_EnergyUsed.Text);
                    objEntityOA.ElectricityStandard_Period = General.StringToDouble(entElectricityStandard_Period.Text);
                    // The charging type is stored here but does not change which fields are copied
                    // below.
                    objEntityOA.ElectricityStandard_ChargingType = RdSAP_994.GetEnumValue_OA_ChargingType(btnElectricityStandard_ChargingType.Text);
                    objEntityOA.ElectricityStandard_EnergyGenerationPresent = swElectricityStandard_EnergyGenerationPresent.IsToggled;
                    objEntityOA.ElectricityStandard_EnergyGeneratedPV = General.StringToDouble(entElectricityStandard_EnergyGeneratedPV.Text);
                    objEntityOA.ElectricityStandard_EnergyGeneratedMC = General.StringToDouble(entElectricityStandard_EnergyGeneratedMC.Text);
                    objEntityOA.ElectricityStandard_EnergyGeneratedWT = General.StringToDouble(entElectricityStandard_EnergyGeneratedWT.Text);

                    objEntityOA.ElectricityStandard1_StandingChargeBillingPeriod = RdSAP_994.GetEnumValue_OA_BillingPeriod(btnElectricityStandard1_StandingChargeBillingPeriod.Text);
                    objEntityOA.ElectricityStandard1_StandingChargeCost = General.StringToDouble(entElectricityStandard1_StandingChargeCost.Text);
                    objEntityOA.ElectricityStandard1_UnitPrice = General.StringToDouble(entElectricityStandard1_UnitPrice.Text);

                    // Billing period, unit count, and the two unit prices of the second charging
                    // group are all copied together.
                    objEntityOA.ElectricityStandard2_BillingPeriod1 = RdSAP_994.GetEnumValue_OA_BillingPeriod(btnElectricityStandard2_BillingPeriod1.Text);
                    objEntityOA.ElectricityStandard2_NoOfUnits1 = General.StringToDouble(entElectricityStandard2_NoOfUnits1.Text);
                    objEntityOA.ElectricityStandard2_UnitPrice1 = General.StringToDouble(entElectricityStandard2_UnitPrice1.Text);
                    objEntityOA.ElectricityStandard2_UnitPrice2 = General.StringToDouble(entElectricityStandard2_UnitPrice2.Text);
                    // The VAT switch is saved as a plain boolean next to the prices it applies to.
                    objEntityOA.ElectricityStandard_VATInclusive = swElectricityStandard_VATInclusive.IsToggled;

                }
                else if (intPartIndex_OA_FuelBillInfo == 2)
                {

                    //Electricity off-peak tariff
                    objEntityOA.ElectricityOffPeak_Applicable = swElectricityOffPeak_Applicable.IsToggled;
                    // Follows the standard-tariff pattern, but energy used and unit prices are
                    // split into high-rate and low-rate values, and there are no generation
                    // fields.
                    objEntityOA.ElectricityOffPeak_BillType = RdSAP_994.GetEnumValue_OA_BillType(btnElectricityOffPeak_BillType.Text);
                    objEntityOA.ElectricityOffPeak_HighRateEnergyUsed = General.StringToDouble(entElectricityOffPeak_HighRateEnergyUsed.Text);
                    objEntityOA.ElectricityOffPeak_LowRateEnergyUsed = General.StringToDouble(entElectricityOffPeak_LowRateEnergyUsed.Text);
                    objEntityOA.ElectricityOffPeak_Period = General.StringToDouble(entElectricityOffPeak_Period.Text);
                    objEntityOA.ElectricityOffPeak_ChargingType = RdSAP_994.GetEnumValue_OA_ChargingType(btnElectricityOffPeak_ChargingType.Text);

                    // The off-peak standing-charge group, like the standard one, carries separate
                    // high-rate and low-rate unit prices.
                    objEntityOA.ElectricityOffPeak1_StandingChargeBillingPeriod = RdSAP_994.GetEnumValue_OA_BillingPeriod(btnElectricityOffPeak1_StandingChargeBillingPeriod.Text);
                    objEntityOA.ElectricityOffPeak1_StandingChargeCost = General.StringToDouble(entElectricityOffPeak1_StandingChargeCost.Text);
                    objEntityOA.ElectricityOffPeak1_HighRateUnitPrice = General.StringToDouble(entElectricityOffPeak1_HighRateUnitPrice.Text);
                    objEntityOA.ElectricityOffPeak1_LowRateUnitPrice = General.StringToDouble(entElectricityOffPeak1_LowRateUnitPrice.Text);

                    // The second off-peak group has a billing period, unit count, and two unit
                    // prices for the high rate, but only one low-rate price.
                    objEntityOA.ElectricityOffPeak2_HighRateBillingPeriod1 = RdSAP_994.GetEnumValue_OA_BillingPeriod(btnElectricityOffPeak2_HighRateBillingPeriod1.Text);
                    objEntityOA.ElectricityOffPeak2_HighRateNoOfUnits1 = General.StringToDouble(entElectricityOffPeak2_HighRateNoOfUnits1.Text);
                    objEntityOA.ElectricityOffPeak2_HighRateUnitPrice1 = General.StringToDouble(entElectricityOffPeak2_HighRateUnitPrice1.Text);
                    objEntityOA.ElectricityOffPeak2_HighRateUnitPrice2 = General.StringToDouble(entElectricityOffPeak2_HighRateUnitPrice2.Text);
                    objEntityOA.ElectricityOffPeak2_LowRateUnitPrice = General.StringToDouble(entElectricityOffPeak2_LowRateUnitPrice.Text);
                    objEntityOA.ElectricityOffPeak_VATInclusive = swElectricityOffPeak_VATInclusive.IsToggled;

                }
                else if (intPartIndex_OA_FuelBillInfo == 3)
                {

                    //Gas
                    objEntityOA.Gas_Applicable = swGas_Applicable.IsToggled;
                    // Gas uses the same layout as the standard electricity tariff, without the
                    // energy-generation fields.
                    objEntityOA.Gas_BillType = RdSAP_994.GetEnumValue_OA_BillType(btnGas_BillType.Text);
                    objEntityOA.Gas_EnergyUsed = General.StringToDouble(entGas_EnergyUsed.Text);
                    objEntityOA.Gas_Period = General.StringToDouble(entGas_Period.Text);
                    objEntityOA.Gas_ChargingType = RdSAP_994.GetEnumValue_OA_ChargingType(btnGas_ChargingType.Text);

                    // As with electricity, both the 1- and 2-prefixed gas groups are saved
                    // regardless of the gas charging type.
                    objEntityOA.Gas1_StandingChargeBillingPeriod = RdSAP_994.GetEnumValue_OA_BillingPeriod(btnGas1_StandingChargeBillingPeriod.Text);
                    objEntityOA.Gas1_StandingChargeCost = General.StringToDouble(entGas1_StandingChargeCost.Text);
                    objEntityOA.Gas1_UnitPrice = General.StringToDouble(entGas1_UnitPrice.Text);

                    objEntityOA.Gas2_BillingPeriod1 = RdSAP_994.GetEnumValue_OA_BillingPeriod(btnGas2_BillingPeriod1.Text);
                    objEntityOA.Gas2_NoOfUnits1 = General.StringToDouble(entGas2_NoOfUnits1.Text);
                    objEntityOA.Gas2_UnitPrice1 = General.StringToDouble(entGas2_UnitPrice1.Text);
                    objEntityOA.Gas2_UnitPrice2 = General.StringToDouble(entGas2_UnitPrice2.Text);
                    objEntityOA.Gas_VATInclusive = swGas_VATInclusive.IsToggled;

                }
                else if (intPartIndex_OA_FuelBillInfo == 4)
                {

                    //Community scheme
                    objEntityOA.Community_Applicable = swCommunity_Applicable.IsToggled;
                    // The community scheme has no charging type or billing-period buttons, only a
                    // fixed cost and a unit price beside energy used and period.
                    objEntityOA.Community_BillType = RdSAP_994.GetEnumValue_OA_BillType(btnCommunity_BillType.Text);
                    objEntityOA.Community_EnergyUsed = General.StringToDouble(entCommunity_EnergyUsed.Text);
                    objEntityOA.Community_Period = General.StringToDouble(entCommunity_Period.Text);
                    objEntityOA.Community_FixedCost = General.StringToDouble(entCommunity_FixedCost.Text);
                    objEntityOA.Community_UnitPrice = General.StringToDouble(entCommunity_UnitPrice.Text);
                    objEntityOA.Community_VATInclusive = swCommunity_VATInclusive.IsToggled;

                }
                else if (intPartIndex_OA_FuelBillInfo >= 5)
                {

                    // All other-fuel slots share one set of controls, so each value is read into a
                    // local once and then routed to the slot chosen by the index.
                    Boolean OtherFuel_Applicable = swOtherFuel_Applicable.IsToggled;
                    OA_FuelType OtherFuel_FuelType = RdSAP_994.GetEnumValue_OA_FuelType(btnOtherFuel_FuelType.Text);
                    OA_BillType OtherFuel_BillType = RdSAP_994.GetEnumValue_OA_BillType(btnOtherFuel_BillType.Text);

                    Double OtherFuel_FixedCost = General.StringToDouble(entOtherFuel_FixedCost.Text);
                    // The cost type is stored together with fixed cost, unit count, unit price,
                    // and total cost; all of them are copied whichever cost type is selected.
                    OA_CostType OtherFuel_CostType = RdSAP_994.GetEnumValue_OA_CostType(btnOtherFuel_CostType.Text);

                    Double OtherFuel_NoOfUnits = General.StringToDouble(entOtherFuel_NoOfUnits.Text);
                    Double OtherFuel_UnitPrice = General.StringToDouble(entOtherFuel_UnitPrice.Text);
                    Double OtherFuel_TotalCost = General.StringToDouble(entOtherFuel_TotalCost.Text);
                    Double OtherFuel_Period = General.StringToDouble(entOtherFuel_Period.Text);
                    Boolean OtherFuel_VATInclusive = swOtherFuel_VATInclusive.IsToggled;


                    // An index of 5 fills OtherFuel1 and 6 fills OtherFuel2; higher values go on
                    // to the nested check below.
                    if (intPartIndex_OA_FuelBillInfo == 5)
                    {
                        //Other fuel 1 use
                        objEntityOA.OtherFuel1_Applicable = OtherFuel_Applicable;
                        // Each slot receives the same ten values in the same order, so adding a
                        // field to the shared controls means adding it to all four slot blocks.
                        objEntityOA.OtherFuel1_FuelType = OtherFuel_FuelType;
                        objEntityOA.OtherFuel1_BillType = OtherFuel_BillType;

                        objEntityOA.OtherFuel1_FixedCost = OtherFuel_FixedCost;
                        objEntityOA.OtherFuel1_CostType = OtherFuel_CostType;

                        objEntityOA.OtherFuel1_NoOfUnits = OtherFuel_NoOfUnits;
                        objEntityOA.OtherFuel1_UnitPrice = OtherFuel_UnitPrice;
                        objEntityOA.OtherFuel1_TotalCost = OtherFuel_TotalCost;
                        objEntityOA.OtherFuel1_Period = OtherFuel_Period;
                        objEntityOA.OtherFuel1_VATInclusive = OtherFuel_VATInclusive;

                    }
                    else if (intPartIndex_OA_FuelBillInfo == 6)
                    {
                        //Other fuel 2 use
                        objEntityOA.OtherFuel2_Applicable = OtherFuel_Applicable;
                        objEntityOA.OtherFuel2_FuelType = OtherFuel_FuelType;
                        objEntityOA.OtherFuel2_BillType = OtherFuel_BillType;

                        objEntityOA.OtherFuel2_FixedCost = OtherFuel_FixedCost;
                        objEntityOA.OtherFuel2_CostType = OtherFuel_CostType;

                        objEntityOA.OtherFuel2_NoOfUnits = OtherFuel_NoOfUnits;
                        objEntityOA.OtherFuel2_UnitPrice = OtherFuel_UnitPrice;
                        objEntityOA.OtherFuel2_TotalCost = OtherFuel_TotalCost;
                        objEntityOA.OtherFuel2_Period = OtherFuel_Period;
                        objEntityOA.OtherFuel2_VATInclusive = OtherFuel_VATInclusive;

                    }
                    else
                    {
                        // An index of 7 fills OtherFuel3, and any index above 7 falls into the
                        // final else and fills OtherFuel4. For example, an index of 9 also writes
                        // the OtherFuel4 fields.
                        if (intPartIndex_OA_FuelBillInfo == 7)
                        {
                            //Other fuel 3 use
                            objEntityOA.OtherFuel3_Applicable = OtherFuel_Applicable;
                            objEntityOA.OtherFuel3_FuelType = OtherFuel_FuelType;
                            objEntityOA.OtherFuel3_BillType = OtherFuel_BillType;

                            objEntityOA.OtherFuel3_FixedCost = OtherFuel_FixedCost;
                            objEntityOA.OtherFuel3_CostType = OtherFuel_CostType;

                            objEntityOA.OtherFuel3_NoOfUnits = OtherFuel_NoOfUnits;
                            objEntityOA.OtherFuel3_UnitPrice = OtherFuel_UnitPrice;
                            objEntityOA.OtherFuel3_TotalCost = OtherFuel_TotalCost;
                            objEntityOA.OtherFuel3_Period = OtherFuel_Period;
                            objEntityOA.OtherFuel3_VATInclusive = OtherFuel_VATInclusive;

                        }
                        else
                        {
                            //Other fuel 4 use
                            objEntityOA.OtherFuel4_Applicable = OtherFuel_Applicable;
                            objEntityOA.OtherFuel4_FuelType = OtherFuel_FuelType;
                            objEntityOA.OtherFuel4_BillType = OtherFuel_BillType;

                            objEntityOA.OtherFuel4_FixedCost = OtherFuel_FixedCost;
                            objEntityOA.OtherFuel4_CostType = OtherFuel_CostType;

                            objEntityOA.OtherFuel4_NoOfUnits = OtherFuel_NoOfUnits;
                            objEntityOA.OtherFuel4_UnitPrice = OtherFuel_UnitPrice;
                            objEntityOA.OtherFuel4_TotalCost = OtherFuel_TotalCost;
                            objEntityOA.OtherFuel4_Period = OtherFuel_Period;
                            objEntityOA.OtherFuel4_VATInclusive = OtherFuel_VATInclusive;

                        }
                    }




                }


            }



            //set data before validate data
            //Update
            Module_RdSAP_994.SetDataOA(ref objEntityOA);


        }

        /// <summary>
        /// Runs SetData before asking the master page to validate, so both objEntityOA and
        /// Module_RdSAP_994 hold the current control values first. Does nothing until the page is
        /// initialized, and in that case SetData is not called either.
        /// </summary>
        protected void ValidateData()
        {

            if (bInitialized)
            {
                this.SetData();
                // The page is identified by RdSAP_994.intPageIndex_OA_FuelBillInfo, a different
                // member from the master page's part index that SetData reads.
                EnergyMasterPage.ValidateData(RdSAP_994.intPageIndex_OA_FuelBillInfo, false);

            }
        }
        /// <summary>
        /// Clears the error shown on the given label by forwarding it by ref to
        /// UserInterface.LabelEx_RemoveError. Before initialization the label is left untouched.
        /// </summary>
        protected void RemoveError(ref LabelEx lbl)
        {
            if (bInitialized)
            {
                UserInterface.LabelEx_RemoveError(ref lbl);

            }

        }



        #endregion
    }
}
