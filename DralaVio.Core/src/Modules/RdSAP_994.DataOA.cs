/*
 * Fills, loads, stores and saves the occupancy assessment (OA) record for the current property,
 * and builds the list of photograph labels asked for in an EPC survey. AssignStandardDataOA writes
 * a full set of default answers into an OA entity the first time it is called on it. A few of
 * those defaults come from the dwelling data held in objEntityData1 and objEntityData3.
 * LoadDataOA, GetDataOA, SetDataOA and SaveDataOA share the objEntityOA field: loading passes it
 * to InitDataOA and then replaces it from objAccessOA when a record exists, Get and Set swap it
 * with the caller's variable, and saving writes it back as an update or an insert keyed on
 * Property.Id. CreatePhotographsList reads objEntityData1, objEntityData2 and objEntityData3, so
 * these must hold the current property's data before it is called.
 */
using System.Collections.Generic;
using System.Linq;
using DralaVio.Core;
using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Modules
{
    public partial class RdSAP_994 : ModuleBase
    {
        #region "Data Handling Methods - OA Module"

        /// <summary>
        /// Writes a default for every OA answer, but only while DwellingUnoc is false. Its first
        /// write sets DwellingUnoc to true, so a second call on the same entity changes nothing and
        /// any later edits to the entity survive repeat calls. It reads the room count from
        /// objEntityData1 and heating and mains gas details from objEntityData3, so both must be
        /// loaded first.
        /// </summary>
        public void AssignStandardDataOA(ref EntityOAData_992 objData)
        {
            if (objData.DwellingUnoc == false)
            {
                bool blnCookerIsMainsGas;

                int m;
                OA_RoomType enmOADwllRoomType;
                OA_RoomHeatType enmOADwllRoomHeatType;
                OA_RoomHeatingSystem enmOADwllRoomHeatingSystem;
                OA_RoomHeatingSystem enmOADwllRoomHeatingSystem2;

                // The flag is true whenever PrimaryHeatingType1_2 holds anything other than the
                // literal "None". It is decided from that heating field alone and drives only the
                // second heating system for the living room and the other rooms. The cooker fuel
                // further down is set separately, from MainsGasAvailable.
                blnCookerIsMainsGas = objEntityData3.PrimaryHeatingType1_2 != "None";

                // Setting this first is what makes the method one-shot: the guard above fails on
                // every later call for this entity.
                objData.DwellingUnoc = true;
                objData.NoOfOccupants = intFuelCode_CommunityHeatNetwork; //99.
                objData.ShowerType = OA_ShowerType.None;
                objData.NoOfShowersPerDayKnown = false;
                objData.NoOfShowersPerDay = 99;
                objData.NoOfBathsPerDayKnown = false;
                objData.NoOfBathsPerDay = 99;
                // Both primary heating systems and the secondary system start with no source,
                // NotApplicable fuel and a Regular type, and every one of their extra type text
                // fields is strNotApplicable.
                objData.PrimaryHeating1Source = OA_HeatingSource.None;
                objData.PrimaryHeating1Fuel = OA_FuelType.NotApplicable;
                objData.PrimaryHeating1Type = OA_HeatingType.Regular;
                objData.PrimaryHeating1Type2 = strNotApplicable;
                objData.PrimaryHeating1Type3 = strNotApplicable;
                objData.PrimaryHeating1Type4 = strNotApplicable;
                objData.PrimaryHeating2Source = OA_HeatingSource.None;
                objData.PrimaryHeating2Fuel = OA_FuelType.NotApplicable;
                objData.PrimaryHeating2Type = OA_HeatingType.Regular;
                objData.PrimaryHeating2Type2 = strNotApplicable;
                objData.PrimaryHeating2Type3 = strNotApplicable;
                objData.PrimaryHeating2Type4 = strNotApplicable;
                objData.SecondaryHeatingSource = OA_HeatingSource.None;
                objData.SecondaryHeatingFuel = OA_FuelType.NotApplicable;
                objData.SecondaryHeatingType = OA_HeatingType.Regular;
                objData.SecondaryHeatingType1 = strNotApplicable;
                objData.SecondaryHeatingType2 = strNotApplicable;
                // Tariff and meter type are text fields, so they take strNotApplicable rather than
                // an enum member.
                objData.ElectricityTariff = strNotApplicable;
                objData.MeterType = strNotApplicable;
                objData.LivingRoomTemperatureKnown = false;
                objData.LivingRoomTemperature = 21;
                // The living room gets radiators fed by the boiler, the same defaults a real other
                // room gets in the loop below; only its second system is chosen differently.
                objData.LivingRoomType = OA_RoomType.LivingRoom;
                objData.LivingRoomHeatType = OA_RoomHeatType.Radiators;
                objData.LivingRoomHeatingSystem = OA_RoomHeatingSystem.Boiler;
                // Second living-room system: with the flag set, Secondary when objEntityData3
                // records a secondary heating type other than "None", otherwise Fires; with the
                // flag clear, NotApplicable. Only the living room looks at the secondary heating
                // type; the other rooms below do not.
                if (blnCookerIsMainsGas == true)
                {
                    if (objEntityData3.SecondaryHeatingType1 != "None")
                    {
                        objData.LivingRoomHeatingSystem2 = OA_RoomHeatingSystem.Secondary;
                    }
                    else
                    {
                        objData.LivingRoomHeatingSystem2 = OA_RoomHeatingSystem.Fires;
                    }
                }
                else
                {
                    objData.LivingRoomHeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
                }
                // Fills the 24 other-room slots. Slot i counts as a real room when NoOfRooms is at
                // least i + 1, because the living room takes one of the rooms. For example,
                // NoOfRooms = 3 gives slots 1 and 2 radiators with a boiler, and slots 3 to 24 all
                // NotApplicable. NoOfRooms of 1 or less leaves every slot NotApplicable, and rooms
                // past the 25th have no slot.
                for (int i = 1; i <= 24; i++)
                {
                    m = i + 1;
                    if (objEntityData1.NoOfRooms >= m)
                    {
                        // Room type stays NotApplicable even for real rooms; only the heat type
                        // and the two heating systems differ between this branch and the one
                        // below.
                        enmOADwllRoomType = OA_RoomType.NotApplicable;
                        enmOADwllRoomHeatType = OA_RoomHeatType.Radiators;
                        enmOADwllRoomHeatingSystem = OA_RoomHeatingSystem.Boiler;
                        // For real rooms the second system is Fires whenever the flag is set, with
                        // no look at the secondary heating type as the living room has.
                        if (blnCookerIsMainsGas == true)
                        {
                            enmOADwllRoomHeatingSystem2 = OA_RoomHeatingSystem.Fires;
                        }
                        else
                        {
                            enmOADwllRoomHeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
                        }
                    }
                    else
                    {
                        enmOADwllRoomType = OA_RoomType.NotApplicable;
                        enmOADwllRoomHeatType = OA_RoomHeatType.NotApplicable;
                        enmOADwllRoomHeatingSystem = OA_RoomHeatingSystem.NotApplicable;
                        enmOADwllRoomHeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
                    }
                    // Each slot is a separate set of properties, so every index needs its own
                    // branch. Adding a slot means raising the loop bound and extending this chain
                    // together.
                    if (i == 1)
                    {
                        objData.OtherRoom1Type = enmOADwllRoomType;
                        objData.OtherRoom1HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom1HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom1HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 2)
                    {
                        objData.OtherRoom2Type = enmOADwllRoomType;
                        objData.OtherRoom2HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom2HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom2HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 3)
                    {
                        objData.OtherRoom3Type = enmOADwllRoomType;
                        objData.OtherRoom3HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom3HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom3HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 4)
                    {
                        objData.OtherRoom4Type = enmOADwllRoomType;
                        objData.OtherRoom4HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom4HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom4HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 5)
                    {
                        objData.OtherRoom5Type = enmOADwllRoomType;
                        objData.OtherRoom5HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom5HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom5HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 6)
                    {
                        objData.OtherRoom6Type = enmOADwllRoomType;
                        objData.OtherRoom6HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom6HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom6HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 7)
                    {
                        objData.OtherRoom7Type = enmOADwllRoomType;
                        objData.OtherRoom7HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom7HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom7HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 8)
                    {
                        objData.OtherRoom8Type = enmOADwllRoomType;
                        objData.OtherRoom8HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom8HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom8HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 9)
                    {
                        objData.OtherRoom9Type = enmOADwllRoomType;
                        objData.OtherRoom9HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom9HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom9HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 10)
                    {
                        objData.OtherRoom10Type = enmOADwllRoomType;
                        objData.OtherRoom10HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom10HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom10HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 11)
                    {
                        objData.OtherRoom11Type = enmOADwllRoomType;
                        objData.OtherRoom11HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom11HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom11HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 12)
                    {
                        objData.OtherRoom12Type = enmOADwllRoomType;
                        objData.OtherRoom12HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom12HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom12HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 13)
                    {
                        objData.OtherRoom13Type = enmOADwllRoomType;
                        objData.OtherRoom13HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom13HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom13HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 14)
                    {
                        objData.OtherRoom14Type = enmOADwllRoomType;
                        objData.OtherRoom14HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom14HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom14HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 15)
                    {
                        objData.OtherRoom15Type = enmOADwllRoomType;
                        objData.OtherRoom15HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom15HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom15HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 16)
                    {
                        objData.OtherRoom16Type = enmOADwllRoomType;
                        objData.OtherRoom16HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom16HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom16HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 17)
                    {
                        objData.OtherRoom17Type = enmOADwllRoomType;
                        objData.OtherRoom17HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom17HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom17HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 18)
                    {
                        objData.OtherRoom18Type = enmOADwllRoomType;
                        objData.OtherRoom18HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom18HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom18HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 19)
                    {
                        objData.OtherRoom19Type = enmOADwllRoomType;
                        objData.OtherRoom19HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom19HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom19HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 20)
                    {
                        objData.OtherRoom20Type = enmOADwllRoomType;
                        objData.OtherRoom20HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom20HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom20HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 21)
                    {
                        objData.OtherRoom21Type = enmOADwllRoomType;
                        objData.OtherRoom21HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom21HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom21HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 22)
                    {
                        objData.OtherRoom22Type = enmOADwllRoomType;
                        objData.OtherRoom22HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom22HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom22HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 23)
                    {
                        objData.OtherRoom23Type = enmOADwllRoomType;
                        objData.OtherRoom23HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom23HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom23HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                    else if (i == 24)
                    {
                        objData.OtherRoom24Type = enmOADwllRoomType;
                        objData.OtherRoom24HeatType = enmOADwllRoomHeatType;
                        objData.OtherRoom24HeatingSystem = enmOADwllRoomHeatingSystem;
                        objData.OtherRoom24HeatingSystem2 = enmOADwllRoomHeatingSystem2;
                    }
                }
                // Default heating pattern: two alternative days. Normal days are heated 07:00 to
                // 09:00 and 16:00 to 23:00, and alternative days in one 07:00 to 23:00 period.
                // Every unused period is unselected with "00:00" for both on and off, keeping the
                // same "HH:mm" text form.
                objData.HeatingAltNoOfDays = 2;
                objData.HeatingNormalSelected1 = true;
                objData.HeatingNormalOn1 = "07:00";
                objData.HeatingNormalOff1 = "09:00";
                objData.HeatingAltSelected1 = true;
                objData.HeatingAltOn1 = "07:00";
                objData.HeatingAltOff1 = "23:00";
                objData.HeatingNormalSelected2 = true;
                objData.HeatingNormalOn2 = "16:00";
                objData.HeatingNormalOff2 = "23:00";
                objData.HeatingAltSelected2 = false;
                objData.HeatingAltOn2 = "00:00";
                objData.HeatingAltOff2 = "00:00";
                objData.HeatingNormalSelected3 = false;
                objData.HeatingNormalOn3 = "00:00";
                objData.HeatingNormalOff3 = "00:00";
                objData.HeatingAltSelected3 = false;
                objData.HeatingAltOn3 = "00:00";
                objData.HeatingAltOff3 = "00:00";
                objData.HeatingNormalSelected4 = false;
                objData.HeatingNormalOn4 = "00:00";
                objData.HeatingNormalOff4 = "00:00";
                objData.HeatingAltSelected4 = false;
                objData.HeatingAltOn4 = "00:00";
                objData.HeatingAltOff4 = "00:00";
                // Appliance defaults: tumble dryer at 25 percent, one fridge, one freezer, no
                // fridge-freezers and a normal cooker.
                objData.TumbleDryerPercentage = 25;
                objData.NoOfFridges = 1;
                objData.NoOfFreezers = 1;
                objData.NoOfFridgeFreezers = 0;
                objData.CookerType = OA_CookerType.Normal;
                // Cooker fuel follows MainsGasAvailable, not the heating-derived flag above. For
                // example, MainsGasAvailable true with PrimaryHeatingType1_2 equal to "None" gives
                // a gas cooker alongside NotApplicable second heating systems.
                if (objEntityData3.MainsGasAvailable == true)
                {
                    objData.CookerFuel = OA_CookerFuel.Gas;
                }
                else
                {
                    objData.CookerFuel = OA_CookerFuel.Electric;
                }
                // Every bill section is marked not applicable: standard and off-peak electricity,
                // gas, community and the four other fuels. Each gets zero amounts and periods, a
                // WholeYear_Monetary bill type, NotRecorded billing periods where it has them, and
                // VAT-inclusive false.
                objData.UnusualEnergyUsePresent = false;
                objData.UnusualEnergyUseDescription = "";
                objData.UnusualEnergyUseFuel = OA_FuelType.NotApplicable;
                objData.ElectricityStandard_Applicable = false;
                objData.ElectricityStandard_BillType = OA_BillType.WholeYear_Monetary;
                objData.ElectricityStandard_EnergyUsed = 0;
                objData.ElectricityStandard_Period = 0;
                objData.ElectricityStandard_EnergyGenerationPresent = false;
                objData.ElectricityStandard_EnergyGeneratedPV = 0;
                objData.ElectricityStandard_EnergyGeneratedMC = 0;
                objData.ElectricityStandard_EnergyGeneratedWT = 0;
                objData.ElectricityStandard_ChargingType = OA_ChargingType.NotApplicable;
                objData.ElectricityStandard1_StandingChargeBillingPeriod = OA_BillingPeriod.NotRecorded;
                objData.ElectricityStandard1_StandingChargeCost = 0;
                objData.ElectricityStandard1_UnitPrice = 0;
                objData.ElectricityStandard2_BillingPeriod1 = OA_BillingPeriod.NotRecorded;
                objData.ElectricityStandard2_NoOfUnits1 = 0;
                objData.ElectricityStandard2_UnitPrice1 = 0;
                objData.ElectricityStandard2_UnitPrice2 = 0;
                objData.ElectricityStandard_VATInclusive = false;
                objData.ElectricityOffPeak_Applicable = false;
                objData.ElectricityOffPeak_BillType = OA_BillType.WholeYear_Monetary;
                objData.ElectricityOffPeak_HighRateEnergyUsed = 0;
                objData.ElectricityOffPeak_LowRateEnergyUsed = 0;
                objData.ElectricityOffPeak_Period = 0;
                objData.ElectricityOffPeak_ChargingType = OA_ChargingType.NotApplicable;
                objData.ElectricityOffPeak1_StandingChargeBillingPeriod = OA_BillingPeriod.NotRecorded;
                objData.ElectricityOffPeak1_StandingChargeCost = 0;
                objData.ElectricityOffPeak1_HighRateUnitPrice = 0;
                objData.ElectricityOffPeak1_LowRateUnitPrice = 0;
                objData.ElectricityOffPeak2_HighRateBillingPeriod1 = OA_BillingPeriod.NotRecorded;
                objData.ElectricityOffPeak2_HighRateNoOfUnits1 = 0;
                objData.ElectricityOffPeak2_HighRateUnitPrice1 = 0;
                objData.ElectricityOffPeak2_HighRateUnitPrice2 = 0;
                objData.ElectricityOffPeak2_LowRateUnitPrice = 0;
                objData.ElectricityOffPeak_VATInclusive = false;
                objData.Gas_Applicable = false;
                objData.Gas_BillType = OA_BillType.WholeYear_Monetary;
                objData.Gas_EnergyUsed = 0;
                objData.Gas_Period = 0;
                objData.Gas_ChargingType = OA_ChargingType.NotApplicable;
                objData.Gas1_StandingChargeBillingPeriod = OA_BillingPeriod.NotRecorded;
                objData.Gas1_StandingChargeCost = 0;
                objData.Gas1_UnitPrice = 0;
                objData.Gas2_BillingPeriod1 = OA_BillingPeriod.NotRecorded;
                objData.Gas2_NoOfUnits1 = 0;
                objData.Gas2_UnitPrice1 = 0;
                objData.Gas2_UnitPrice2 = 0;
                objData.Gas_VATInclusive = false;
                objData.Community_Applicable = false;
                objData.Community_BillType = OA_BillType.WholeYear_Monetary;
                objData.Community_EnergyUsed = 0;
                objData.Community_Period = 0;
                objData.Community_FixedCost = 0;
                objData.Community_UnitPrice = 0;
                objData.Community_VATInclusive = false;
                objData.OtherFuel1_Applicable = false;
                objData.OtherFuel1_FuelType = OA_FuelType.NotApplicable;
                objData.OtherFuel1_BillType = OA_BillType.WholeYear_Monetary;
                objData.OtherFuel1_FixedCost = 0;
                objData.OtherFuel1_CostType = OA_CostType.NotApplicable;
                objData.OtherFuel1_NoOfUnits = 0;
                objData.OtherFuel1_UnitPrice = 0;
                objData.OtherFuel1_TotalCost = 0;
                objData.OtherFuel1_Period = 0;
                objData.OtherFuel1_VATInclusive = false;
                objData.OtherFuel2_Applicable = false;
                objData.OtherFuel2_FuelType = OA_FuelType.NotApplicable;
                objData.OtherFuel2_BillType = OA_BillType.WholeYear_Monetary;
                objData.OtherFuel2_FixedCost = 0;
                objData.OtherFuel2_CostType = OA_CostType.NotApplicable;
                objData.OtherFuel2_NoOfUnits = 0;
                objData.OtherFuel2_UnitPrice = 0;
                objData.OtherFuel2_TotalCost = 0;
                objData.OtherFuel2_Period = 0;
                objData.OtherFuel2_VATInclusive = false;
                objData.OtherFuel3_Applicable = false;
                objData.OtherFuel3_FuelType = OA_FuelType.NotApplicable;
                objData.OtherFuel3_BillType = OA_BillType.WholeYear_Monetary;
                objData.OtherFuel3_FixedCost = 0;
                objData.OtherFuel3_CostType = OA_CostType.NotApplicable;
                objData.OtherFuel3_NoOfUnits = 0;
                objData.OtherFuel3_UnitPrice = 0;
                objData.OtherFuel3_TotalCost = 0;
                objData.OtherFuel3_Period = 0;
                objData.OtherFuel3_VATInclusive = false;
                objData.OtherFuel4_Applicable = false;
                objData.OtherFuel4_FuelType = OA_FuelType.NotApplicable;
                objData.OtherFuel4_BillType = OA_BillType.WholeYear_Monetary;
                objData.OtherFuel4_FixedCost = 0;
                objData.OtherFuel4_CostType = OA_CostType.NotApplicable;
                objData.OtherFuel4_NoOfUnits = 0;
                objData.OtherFuel4_UnitPrice = 0;
                objData.OtherFuel4_TotalCost = 0;
                objData.OtherFuel4_Period = 0;
                objData.OtherFuel4_VATInclusive = false;
                return;
            }
        }

        /// <summary>
        /// True once objEntityOA holds an entity, whether it came from LoadDataOA or SetDataOA. It
        /// says nothing about whether storage has a record for the property.
        /// </summary>
        public bool IsDataInitializedOA()
        {
            return (objEntityOA != null);
        }

        /// <summary>
        /// Reports whether storage holds an OA record for the property, with a zero id meaning the
        /// current Property.Id. When IsAssessmentTypeOA is false the store is not queried and the
        /// result is false, so a non-OA assessment always reads as having no data.
        /// </summary>
        public bool HasDataOA(int intPropertyId = 0)
        {
            bool tempHasDataOA = false;

            if (intPropertyId == 0)
                intPropertyId = Property.Id;

            if (IsAssessmentTypeOA == true)
                tempHasDataOA = objAccessOA.Exists(f => f.PropertyCode == intPropertyId);

            return tempHasDataOA;
        }

        /// <summary>
        /// Passes objEntityOA to InitDataOA first, then replaces it with the stored record only
        /// when HasDataOA finds one. The result is true only in that case. On false, objEntityOA
        /// holds whatever InitDataOA left there, and because HasDataOA answers false for non-OA
        /// assessments, those never load a stored record.
        /// </summary>
        public bool LoadDataOA(int intPropertyId = 0)
        {
            bool blnHasData;

            blnHasData = false;

            if (intPropertyId == 0)
                intPropertyId = Property.Id;

            InitDataOA(ref objEntityOA);
            if (HasDataOA(intPropertyId) == true)
            {
                blnHasData = true;
                // Assigning the fetched record replaces the entity InitDataOA prepared, so nothing
                // from that preparation remains when a record exists.
                objEntityOA = objAccessOA.Get(intPropertyId);
            }
            return blnHasData;
        }

        /// <summary>
        /// Hands the caller the entity currently held in objEntityOA. Nothing is read from storage,
        /// so LoadDataOA must run first for the caller to get the stored record.
        /// </summary>
        public void GetDataOA(ref EntityOAData_992 objEntity)
        {
            objEntity = objEntityOA;
        }

        /// <summary>
        /// Replaces the held entity with the caller's. Nothing is written until SaveDataOA runs,
        /// and IsDataInitializedOA follows whatever is set here.
        /// </summary>
        public void SetDataOA(ref EntityOAData_992 objEntity)
        {
            objEntityOA = objEntity;
        }

        /// <summary>
        /// Writes objEntityOA back only when this is an OA assessment and an entity is held. The
        /// result is true in that case and false otherwise, so it tells only whether a write was
        /// attempted. The save always uses the current Property.Id, even if the entity was loaded
        /// through LoadDataOA with another id.
        /// </summary>
        public bool SaveDataOA()
        {
            bool tempSaveDataOA = false;

            if (IsAssessmentTypeOA == true && (objEntityOA != null))
            {
                tempSaveDataOA = true;
                // The key is stamped before the existence check, so the update or insert below
                // uses the same id that was looked up. An entity carrying another property's code
                // is saved under this property instead.
                objEntityOA.PropertyCode = Property.Id;

                // Works as an upsert: an existing record for the property is updated, otherwise a
                // new one is inserted.
                if (objAccessOA.Exists(f => f.PropertyCode == Property.Id))
                {
                    objAccessOA.Update(objEntityOA);
                }
                else
                {
                    objAccessOA.Insert(objEntityOA);
                }
            }
            return tempSaveDataOA;
        }

        #endregion

        #region "Static/Internal DB Handling"
        #region "Open Secondary Tables"

        /// <summary>
        /// This body is empty, as is every other open and close method in this region, so a call
        /// has no effect.
        /// </summary>
        private void OpenData_SAPHeatingSystems()
        {
        }

        private void OpenData_SAPHeatingSystemControls()
        {
        }

        private void OpenData_SAPSecondaryHeating()
        {
        }

        private void OpenData_SAPWaterHeatingSystems()
        {
        }

        private void OpenData_EDVersion()
        {
        }

        private void OpenData_EDPreviousEPCReason()
        {
        }

        private void OpenData_PCDFVersion()
        {
        }

        private void OpenData_PCDFFuelPrices()
        {
        }

        private void OpenData_PCDFPostcodes()
        {
        }

        private void OpenData_PCDFGasOil()
        {
        }

        private void OpenData_PCDFSolidFuel()
        {
        }

        private void OpenData_PCDFCooker()
        {
        }

        private void OpenData_PCDFCogen()
        {
        }

        private void OpenData_PCDFHeatPump()
        {
        }

        private void OpenData_PCDFWarmAir()
        {
        }

        private void OpenData_PCDFStorageHeaters()
        {
        }

        private void OpenData_PCDFCommunityHeat()
        {
        }

        private void OpenData_PCDFHeatingControls()
        {
        }

        private void OpenData_PCDF_FGHRS()
        {
        }

        private void OpenData_PCDF_WWHRS()
        {
        }
        #endregion

        #region "Close Secondary Tables"

        /// <summary>
        /// Empty, like the open methods above and the other close methods below.
        /// </summary>
        private void CloseData_SAPHeatingSystems()
        {
        }

        private void CloseData_SAPHeatingSystemControls()
        {
        }

        private void CloseData_SAPSecondaryHeating()
        {
        }

        private void CloseData_SAPWaterHeatingSystems()
        {
        }

        private void CloseData_EDVersion()
        {
        }

        private void CloseData_EDPreviousEPCReason()
        {
        }

        private void CloseData_PCDFVersion()
        {
        }

        private void CloseData_PCDFFuelPrices()
        {
        }

        private void CloseData_PCDFPostcodes()
        {
        }

        private void CloseData_PCDFGasOil()
        {
        }

        private void CloseData_PCDFSolidFuel()
        {
        }

        private void CloseData_PCDFCooker()
        {
        }

        private void CloseData_PCDFCogen()
        {
        }

        private void CloseData_PCDFHeatPump()
        {
        }

        private void CloseData_PCDFWarmAir()
        {
        }

        private void CloseData_PCDFStorageHeaters()
        {
        }

        private void CloseData_PCDFCommunityHeat()
        {
        }

        private void CloseData_PCDFHeatingControls()
        {
        }

        private void CloseData_PCDF_FGHRS()
        {
        }

        private void CloseData_PCDF_WWHRS()
        {
        }
        #endregion
        #endregion
        #region "Methods - Photograph Handling"

        /// <summary>
        /// Builds the photo labels for an EPC survey in a fixed order: the Mandatory group, then
        /// Applicable, then Optional. All returns all three groups; each other value returns only
        /// its own group, and a value matching none of the checks gives an empty list. Only the
        /// Mandatory group depends on property data; the other two are fixed lists.
        /// </summary>
        public List<string> CreatePhotographsList(EPCPhotoType intPhotoType = EPCPhotoType.All)
        {
            List<string> lstPhotos = new List<string>() { };

            if ((intPhotoType == EPCPhotoType.All) || intPhotoType == EPCPhotoType.Mandatory)
            {
                lstPhotos.Add("EPC - Front Elevation");
                // The rear elevation, and the back door further down, are mandatory only when
                // IsDwellingTypeHouseOrBungalow accepts DwellingType1.
                if (IsDwellingTypeHouseOrBungalow(objEntityData1.DwellingType1))
                    lstPhotos.Add("EPC - Rear Elevation");

                // The wall construction, insulation and thickness photos for the main property are
                // listed for every property.
                lstPhotos.Add("EPC - Main Property - Wall Construction");

                lstPhotos.Add("EPC - Main Property - Wall Insulation");

                lstPhotos.Add("EPC - Main Property - Wall Thickness");

                // The alternative wall thickness and party wall photos are mandatory only when
                // their construction fields differ from strNotApplicable.
                if (objEntityData1.WallConstructionAlt != strNotApplicable)
                    lstPhotos.Add("EPC - Main Property - Alternative Wall Thickness");

                if (objEntityData1.PartyWallConstructionMain != strNotApplicable)
                    lstPhotos.Add("EPC - Main Property - Party Wall Construction");

                // Roof photos need a roof as judged by IsRoofPresent. The insulation photo also
                // needs an insulation type other than "None", so a roof with no insulation asks
                // only for its construction.
                if (IsRoofPresent(objEntityData2.RoofConstructionMain) == true)
                {
                    lstPhotos.Add("EPC - Main Property - Roof Construction");

                    if (objEntityData2.RoofInsulationTypeMain != "None")
                        lstPhotos.Add("EPC - Main Property - Roof Insulation");
                }

                // Floor construction, the first window photo and the front door are listed for
                // every property.
                lstPhotos.Add("EPC - Main Property - Floor Construction");

                lstPhotos.Add("EPC - Windows (1)");

                // A second window photo is mandatory either when the main double-glazing
                // percentage lies between 1 and 99 as judged by General.Between, such as 50, or
                // when a second window type is recorded. At 0 or 100 with no second window type,
                // only Windows (1) is listed.
                if (General.Between(objEntityData2.DoubleGlazingPercentageMain, 1, 99) || objEntityData2.WindowType2 != strNotApplicable)
                    lstPhotos.Add("EPC - Windows (2)");

                // Windows 3 to 12 are each listed only when their own window type is recorded. A
                // later one is listed even if an earlier one is not, so the numbering can have
                // gaps, such as (4) without (3).
                if (objEntityData2.WindowType3 != strNotApplicable)
                    lstPhotos.Add("EPC - Windows (3)");

                if (objEntityData2.WindowType4 != strNotApplicable)
                    lstPhotos.Add("EPC - Windows (4)");

                if (objEntityData2.WindowType5 != strNotApplicable)
                    lstPhotos.Add("EPC - Windows (5)");

                if (objEntityData2.WindowType6 != strNotApplicable)
                    lstPhotos.Add("EPC - Windows (6)");

                if (objEntityData2.WindowType7 != strNotApplicable)
                    lstPhotos.Add("EPC - Windows (7)");

                if (objEntityData2.WindowType8 != strNotApplicable)
                    lstPhotos.Add("EPC - Windows (8)");

                if (objEntityData2.WindowType9 != strNotApplicable)
                    lstPhotos.Add("EPC - Windows (9)");

                if (objEntityData2.WindowType10 != strNotApplicable)
                    lstPhotos.Add("EPC - Windows (10)");

                if (objEntityData2.WindowType11 != strNotApplicable)
                    lstPhotos.Add("EPC - Windows (11)");

                if (objEntityData2.WindowType12 != strNotApplicable)
                    lstPhotos.Add("EPC - Windows (12)");

                lstPhotos.Add("EPC - Front Door");

                if (IsDwellingTypeHouseOrBungalow(objEntityData1.DwellingType1))
                    lstPhotos.Add("EPC - Back Door");

                // ---------------------------------------------
                // General Property - Main Heating 1 (Mandatory)
                // ---------------------------------------------
                if (objEntityData3.PrimaryHeatingType1 != "None")
                    lstPhotos.Add("EPC - Main Heating System (1) - Heat Source");

                // The controls photo is mandatory whenever the primary control type is anything
                // other than strControlType_None. This does not depend on whether the heat source
                // photo above was listed.
                if (objEntityData3.PrimaryHeatingControlType != strControlType_None)
                    lstPhotos.Add("EPC - Main Heating System (1) - Controls");

                // The room thermostat photo is mandatory when the control type names one, as in
                // "Programmer and room thermostat", and not for "Programmer, no room thermostat".
                if (objEntityData3.PrimaryHeatingControlType.ToLower().Contains("room thermostat") && !objEntityData3.PrimaryHeatingControlType.Contains("no room thermostat"))
                    lstPhotos.Add("EPC - Main Heating System (1) - Room Thermostat");

                // The radiator thermostat photo needs the emitter type to equal "Radiators"
                // exactly, letter case included.
                if (objEntityData3.PrimaryHeatingEmitterType == "Radiators")
                    lstPhotos.Add("EPC - Main Heating System (1) - Radiator Thermostat");

                // The electricity meter and the first floor plan are listed for every property.
                lstPhotos.Add("EPC - Electricity Meter");

                lstPhotos.Add("EPC - Floor Plan (1)");

                // One floor plan is listed per storey, up to eight. NoOfStoreys = 3 adds plans 2
                // and 3 after plan 1. Ten storeys still stop at plan 8, and 0 or 1 storey gives
                // plan 1 only.
                if (objEntityData1.NoOfStoreys >= 2)
                    lstPhotos.Add("EPC - Floor Plan (2)");

                if (objEntityData1.NoOfStoreys >= 3)
                    lstPhotos.Add("EPC - Floor Plan (3)");

                if (objEntityData1.NoOfStoreys >= 4)
                    lstPhotos.Add("EPC - Floor Plan (4)");

                if (objEntityData1.NoOfStoreys >= 5)
                    lstPhotos.Add("EPC - Floor Plan (5)");

                if (objEntityData1.NoOfStoreys >= 6)
                    lstPhotos.Add("EPC - Floor Plan (6)");

                if (objEntityData1.NoOfStoreys >= 7)
                    lstPhotos.Add("EPC - Floor Plan (7)");

                if (objEntityData1.NoOfStoreys >= 8)
                    lstPhotos.Add("EPC - Floor Plan (8)");
            }

            // Applicable photos are a fixed set. They are listed without checking whether the
            // property has those features, such as a second heating system, a roof room or a
            // conservatory.
            if (intPhotoType == EPCPhotoType.All || intPhotoType == EPCPhotoType.Applicable)
            {
                lstPhotos.Add("EPC - Side Elevation (1)");
                lstPhotos.Add("EPC - Side Elevation (2)");
                lstPhotos.Add("EPC - Side Door (1)");
                lstPhotos.Add("EPC - Side Door (2)");
                lstPhotos.Add("EPC - Roof Room");
                lstPhotos.Add("EPC - Conservatory");
                lstPhotos.Add("EPC - Main Heating System (2) - Heat Source");
                lstPhotos.Add("EPC - Main Heating System (2) - Controls");
                lstPhotos.Add("EPC - Main Heating System (2) - Room Thermostat");
                lstPhotos.Add("EPC - Main Heating System (2) - Radiator Thermostat");
                lstPhotos.Add("EPC - Community Heating System");
                lstPhotos.Add("EPC - Central Heating Pump");
                lstPhotos.Add("EPC - Secondary Heating System");
                lstPhotos.Add("EPC - Water Heating System");
                lstPhotos.Add("EPC - Site Notes (1)");
                lstPhotos.Add("EPC - Site Notes (2)");
                lstPhotos.Add("EPC - Site Notes (3)");

            }

            // Optional photos are likewise fixed, ending with ten numbered additional slots.
            if (intPhotoType == EPCPhotoType.All || intPhotoType == EPCPhotoType.Optional)
            {
                lstPhotos.Add("EPC - Chimney");
                lstPhotos.Add("EPC - Low Energy Lighting");
                lstPhotos.Add("EPC - Photovoltaic Unit");
                lstPhotos.Add("EPC - Shower");
                lstPhotos.Add("EPC - Gas Meter");
                lstPhotos.Add("EPC - Additional (1)");
                lstPhotos.Add("EPC - Additional (2)");
                lstPhotos.Add("EPC - Additional (3)");
                lstPhotos.Add("EPC - Additional (4)");
                lstPhotos.Add("EPC - Additional (5)");
                lstPhotos.Add("EPC - Additional (6)");
                lstPhotos.Add("EPC - Additional (7)");
                lstPhotos.Add("EPC - Additional (8)");
                lstPhotos.Add("EPC - Additional (9)");
                lstPhotos.Add("EPC - Additional (10)");
            }

            // A new list is built on every call, so a caller adding to or removing from it does
            // not affect later calls.
            return lstPhotos;
        }

        #endregion
    }
}
