/*
 * Holds one flattened record per PropertyCode in the P_Data_OA_992 table, mapped by the SQLite
 * library's Table and PrimaryKey attributes, with every answer in its own column. Repeated
 * structures are unrolled into numbered properties rather than child tables: a living room plus 24
 * other rooms, four heating-period slots and four other-fuel blocks. Choice answers are mostly
 * enum-typed columns, while times and some descriptive answers are plain strings. Bill data is
 * grouped by supply: standard and off-peak electricity, gas, community and other fuels. Every
 * group opens with an Applicable flag and ends with a VATInclusive flag.
 */
using SQLite;
using System;

namespace DralaVio.Access.Entities
{
    [Table("P_Data_OA_992")]
    public class EntityOAData_992 : EntityModifiableBase
    {
        /// <summary>
        /// PrimaryKey makes PropertyCode the unique key, so the table holds at most one row per
        /// property code. Storing a second record with the same value collides with the existing
        /// row instead of adding another.
        /// </summary>
        [PrimaryKey]
        public Int32 PropertyCode { get; set; }
        /// <summary>
        /// SourcePropertyCode is a column of its own, separate from the PropertyCode key, so the
        /// two values need not be equal.
        /// </summary>
        public OA_ProjectDataSource ProjectDataSource { get; set; }
        public String SourceFileName { get; set; }
        public Int32 SourcePropertyCode { get; set; }
        public String SourcePostcode { get; set; }
        public String SourceAddress1 { get; set; }

        /// <summary>
        /// DataEnabled and DataEnabledReason are independent columns, so nothing here forces a
        /// reason to be set or cleared when the flag changes.
        /// </summary>
        public Boolean DataEnabled { get; set; }
        public OA_DataEnabledReason DataEnabledReason { get; set; }
        public Int32 RoofOrientation { get; set; }
        /// <summary>
        /// SurveyDate and CertificateDate are non-nullable DateTime values. A record whose dates
        /// were never assigned therefore carries DateTime.MinValue rather than an empty value, so
        /// check for that before treating either as a real date.
        /// </summary>
        public DateTime SurveyDate { get; set; }
        public DateTime CertificateDate { get; set; }
        public OA_Competency Competency { get; set; }

        public String Comments { get; set; }
        public OA_RPD RPD { get; set; }
        /// <summary>
        /// DwellingUnoc and NoOfOccupants are stored separately, and no rule here ties an occupant
        /// count of zero to the flag.
        /// </summary>
        public Boolean DwellingUnoc { get; set; }
        public Int32 NoOfOccupants { get; set; }

        public OA_ShowerType ShowerType { get; set; }
        /// <summary>
        /// Each Known flag sits beside its count, so an unknown value and a recorded zero can be
        /// stored apart. The counts are Double, so a rate such as 1.5 a day is kept as given.
        /// </summary>
        public Boolean NoOfShowersPerDayKnown { get; set; }
        public Double NoOfShowersPerDay { get; set; }
        public Boolean NoOfBathsPerDayKnown { get; set; }
        public Double NoOfBathsPerDay { get; set; }

        /// <summary>
        /// Each primary heating block holds Source, Fuel and Type as enums, followed by three free
        /// strings, Type2 to Type4, which the schema does not validate.
        /// </summary>
        public OA_HeatingSource PrimaryHeating1Source { get; set; }
        public OA_FuelType PrimaryHeating1Fuel { get; set; }
        public OA_HeatingType PrimaryHeating1Type { get; set; }
        public String PrimaryHeating1Type2 { get; set; }
        public String PrimaryHeating1Type3 { get; set; }
        public String PrimaryHeating1Type4 { get; set; }

        /// <summary>
        /// The second primary block mirrors the first column for column, so code that reads or
        /// writes one block by name has a matching set here.
        /// </summary>
        public OA_HeatingSource PrimaryHeating2Source { get; set; }
        public OA_FuelType PrimaryHeating2Fuel { get; set; }
        public OA_HeatingType PrimaryHeating2Type { get; set; }
        public String PrimaryHeating2Type2 { get; set; }
        public String PrimaryHeating2Type3 { get; set; }
        public String PrimaryHeating2Type4 { get; set; }

        /// <summary>
        /// Secondary heating has a single block, and its extra strings are numbered Type1 and Type2
        /// rather than following the primary blocks' Type2 to Type4 pattern. Code that builds these
        /// property names from a number must treat the two kinds separately.
        /// </summary>
        public OA_HeatingSource SecondaryHeatingSource { get; set; }
        public OA_FuelType SecondaryHeatingFuel { get; set; }
        public OA_HeatingType SecondaryHeatingType { get; set; }
        public String SecondaryHeatingType1 { get; set; }
        public String SecondaryHeatingType2 { get; set; }

        /// <summary>
        /// Tariff and meter type are free strings, not enums, so any text is accepted and
        /// comparisons against them depend on exact spelling and case.
        /// </summary>
        public String ElectricityTariff { get; set; }
        public String MeterType { get; set; }

        /// <summary>
        /// The temperature is stored as a whole-number Int32 next to its Known flag, so a reading
        /// such as 20.5 must be rounded before assignment.
        /// </summary>
        public Boolean LivingRoomTemperatureKnown { get; set; }
        public Int32 LivingRoomTemperature { get; set; }
        public OA_RoomType LivingRoomType { get; set; }
        public OA_RoomHeatType LivingRoomHeatType { get; set; }
        public OA_RoomHeatingSystem LivingRoomHeatingSystem { get; set; }
        /// <summary>
        /// Each room carries two heating-system columns, HeatingSystem and HeatingSystem2, so each
        /// room can record at most two systems.
        /// </summary>
        public OA_RoomHeatingSystem LivingRoomHeatingSystem2 { get; set; }

        /// <summary>
        /// Other rooms are unrolled into 24 numbered groups of the same four columns as the living
        /// room. A 25th room has no column to go into; adding one means four new properties named
        /// in the same pattern.
        /// </summary>
        public OA_RoomType OtherRoom1Type { get; set; }
        public OA_RoomHeatType OtherRoom1HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom1HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom1HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom2Type { get; set; }
        public OA_RoomHeatType OtherRoom2HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom2HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom2HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom3Type { get; set; }
        public OA_RoomHeatType OtherRoom3HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom3HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom3HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom4Type { get; set; }
        public OA_RoomHeatType OtherRoom4HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom4HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom4HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom5Type { get; set; }
        public OA_RoomHeatType OtherRoom5HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom5HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom5HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom6Type { get; set; }
        public OA_RoomHeatType OtherRoom6HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom6HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom6HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom7Type { get; set; }
        public OA_RoomHeatType OtherRoom7HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom7HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom7HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom8Type { get; set; }
        public OA_RoomHeatType OtherRoom8HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom8HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom8HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom9Type { get; set; }
        public OA_RoomHeatType OtherRoom9HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom9HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom9HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom10Type { get; set; }
        public OA_RoomHeatType OtherRoom10HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom10HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom10HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom11Type { get; set; }
        public OA_RoomHeatType OtherRoom11HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom11HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom11HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom12Type { get; set; }
        public OA_RoomHeatType OtherRoom12HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom12HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom12HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom13Type { get; set; }
        public OA_RoomHeatType OtherRoom13HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom13HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom13HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom14Type { get; set; }
        public OA_RoomHeatType OtherRoom14HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom14HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom14HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom15Type { get; set; }
        public OA_RoomHeatType OtherRoom15HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom15HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom15HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom16Type { get; set; }
        public OA_RoomHeatType OtherRoom16HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom16HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom16HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom17Type { get; set; }
        public OA_RoomHeatType OtherRoom17HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom17HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom17HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom18Type { get; set; }
        public OA_RoomHeatType OtherRoom18HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom18HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom18HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom19Type { get; set; }
        public OA_RoomHeatType OtherRoom19HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom19HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom19HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom20Type { get; set; }
        public OA_RoomHeatType OtherRoom20HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom20HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom20HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom21Type { get; set; }
        public OA_RoomHeatType OtherRoom21HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom21HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom21HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom22Type { get; set; }
        public OA_RoomHeatType OtherRoom22HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom22HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom22HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom23Type { get; set; }
        public OA_RoomHeatType OtherRoom23HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom23HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom23HeatingSystem2 { get; set; }

        public OA_RoomType OtherRoom24Type { get; set; }
        public OA_RoomHeatType OtherRoom24HeatType { get; set; }
        public OA_RoomHeatingSystem OtherRoom24HeatingSystem { get; set; }
        public OA_RoomHeatingSystem OtherRoom24HeatingSystem2 { get; set; }

        /// <summary>
        /// HeatingAltNoOfDays is a single column, not one per slot, so it covers all four alternate
        /// periods below.
        /// </summary>
        public Int32 HeatingAltNoOfDays { get; set; }
        /// <summary>
        /// Four numbered slots follow, each with a Normal and an Alt period made of a Selected flag
        /// plus On and Off times held as strings. The times are not parsed or range-checked here,
        /// so a value like 25:00 would be stored as given.
        /// </summary>
        public Boolean HeatingNormalSelected1 { get; set; }
        public String HeatingNormalOn1 { get; set; }
        public String HeatingNormalOff1 { get; set; }
        public Boolean HeatingAltSelected1 { get; set; }
        public String HeatingAltOn1 { get; set; }
        public String HeatingAltOff1 { get; set; }

        public Boolean HeatingNormalSelected2 { get; set; }
        public String HeatingNormalOn2 { get; set; }
        public String HeatingNormalOff2 { get; set; }
        public Boolean HeatingAltSelected2 { get; set; }
        public String HeatingAltOn2 { get; set; }
        public String HeatingAltOff2 { get; set; }

        public Boolean HeatingNormalSelected3 { get; set; }
        public String HeatingNormalOn3 { get; set; }
        public String HeatingNormalOff3 { get; set; }
        public Boolean HeatingAltSelected3 { get; set; }
        public String HeatingAltOn3 { get; set; }
        public String HeatingAltOff3 { get; set; }

        public Boolean HeatingNormalSelected4 { get; set; }
        public String HeatingNormalOn4 { get; set; }
        public String HeatingNormalOff4 { get; set; }
        public Boolean HeatingAltSelected4 { get; set; }
        public String HeatingAltOn4 { get; set; }
        public String HeatingAltOff4 { get; set; }

        /// <summary>
        /// TumbleDryerPercentage is a whole-number Int32 with no range enforced by the property, so
        /// values below 0 or above 100 are stored unchanged.
        /// </summary>
        public Int32 TumbleDryerPercentage { get; set; }
        public Boolean DryingClothesSpaceAvailable { get; set; }
        public Int32 NoOfFridges { get; set; }
        public Int32 NoOfFreezers { get; set; }
        public Int32 NoOfFridgeFreezers { get; set; }
        public OA_CookerType CookerType { get; set; }
        public OA_CookerFuel CookerFuel { get; set; }

        /// <summary>
        /// UnusualEnergyUseDescription and UnusualEnergyUseFuel keep whatever was assigned,
        /// whatever the Present flag says; nothing here clears them when it is false.
        /// </summary>
        public Boolean UnusualEnergyUsePresent { get; set; }
        public String UnusualEnergyUseDescription { get; set; }
        public OA_FuelType UnusualEnergyUseFuel { get; set; }

        /// <summary>
        /// The columns between Applicable and VATInclusive exist and are stored even when
        /// Applicable is false, so readers should check the flag before using them.
        /// </summary>
        public Boolean ElectricityStandard_Applicable { get; set; }
        public OA_BillType ElectricityStandard_BillType { get; set; }
        public Double ElectricityStandard_EnergyUsed { get; set; }
        public Double ElectricityStandard_Period { get; set; }
        /// <summary>
        /// Generated energy is split into PV, MC and WT columns behind one EnergyGenerationPresent
        /// flag.
        /// </summary>
        public Boolean ElectricityStandard_EnergyGenerationPresent { get; set; }
        public Double ElectricityStandard_EnergyGeneratedPV { get; set; }
        public Double ElectricityStandard_EnergyGeneratedMC { get; set; }
        public Double ElectricityStandard_EnergyGeneratedWT { get; set; }
        /// <summary>
        /// Two sets of charge columns follow ChargingType. The ElectricityStandard1_ set holds a
        /// standing charge with its billing period and one unit price. The ElectricityStandard2_
        /// set holds a billing period, a unit count and two unit prices. Both sets always exist as
        /// columns.
        /// </summary>
        public OA_ChargingType ElectricityStandard_ChargingType { get; set; }
        public OA_BillingPeriod ElectricityStandard1_StandingChargeBillingPeriod { get; set; }
        public Double ElectricityStandard1_StandingChargeCost { get; set; }
        public Double ElectricityStandard1_UnitPrice { get; set; }
        public OA_BillingPeriod ElectricityStandard2_BillingPeriod1 { get; set; }
        public Double ElectricityStandard2_NoOfUnits1 { get; set; }
        public Double ElectricityStandard2_UnitPrice1 { get; set; }
        public Double ElectricityStandard2_UnitPrice2 { get; set; }
        public Boolean ElectricityStandard_VATInclusive { get; set; }

        public Boolean ElectricityOffPeak_Applicable { get; set; }
        public OA_BillType ElectricityOffPeak_BillType { get; set; }
        /// <summary>
        /// Off-peak usage is split into high-rate and low-rate energy. The 1 and 2 charge sets
        /// below follow the standard electricity layout, with the single unit price replaced by
        /// separate high-rate and low-rate prices.
        /// </summary>
        public Double ElectricityOffPeak_HighRateEnergyUsed { get; set; }
        public Double ElectricityOffPeak_LowRateEnergyUsed { get; set; }
        public Double ElectricityOffPeak_Period { get; set; }
        public OA_ChargingType ElectricityOffPeak_ChargingType { get; set; }
        public OA_BillingPeriod ElectricityOffPeak1_StandingChargeBillingPeriod { get; set; }
        public Double ElectricityOffPeak1_StandingChargeCost { get; set; }
        public Double ElectricityOffPeak1_HighRateUnitPrice { get; set; }
        public Double ElectricityOffPeak1_LowRateUnitPrice { get; set; }
        public OA_BillingPeriod ElectricityOffPeak2_HighRateBillingPeriod1 { get; set; }
        public Double ElectricityOffPeak2_HighRateNoOfUnits1 { get; set; }
        public Double ElectricityOffPeak2_HighRateUnitPrice1 { get; set; }
        public Double ElectricityOffPeak2_HighRateUnitPrice2 { get; set; }
        public Double ElectricityOffPeak2_LowRateUnitPrice { get; set; }
        public Boolean ElectricityOffPeak_VATInclusive { get; set; }

        /// <summary>
        /// Gas repeats the standard electricity layout without the generation columns.
        /// </summary>
        public Boolean Gas_Applicable { get; set; }
        public OA_BillType Gas_BillType { get; set; }
        public Double Gas_EnergyUsed { get; set; }
        public Double Gas_Period { get; set; }
        public OA_ChargingType Gas_ChargingType { get; set; }
        public OA_BillingPeriod Gas1_StandingChargeBillingPeriod { get; set; }
        public Double Gas1_StandingChargeCost { get; set; }
        public Double Gas1_UnitPrice { get; set; }
        public OA_BillingPeriod Gas2_BillingPeriod1 { get; set; }
        public Double Gas2_NoOfUnits1 { get; set; }
        public Double Gas2_UnitPrice1 { get; set; }
        public Double Gas2_UnitPrice2 { get; set; }
        public Boolean Gas_VATInclusive { get; set; }

        /// <summary>
        /// Community supply has only a fixed cost and a unit price, with no ChargingType and no
        /// second charge set.
        /// </summary>
        public Boolean Community_Applicable { get; set; }
        public OA_BillType Community_BillType { get; set; }
        public Double Community_EnergyUsed { get; set; }
        public Double Community_Period { get; set; }
        public Double Community_FixedCost { get; set; }
        public Double Community_UnitPrice { get; set; }
        public Boolean Community_VATInclusive { get; set; }

        /// <summary>
        /// Each other-fuel block stores NoOfUnits, UnitPrice and TotalCost side by side, and
        /// nothing in this class derives TotalCost from the other two. For example, a block with
        /// 100 units at 0.5 each keeps whatever TotalCost was assigned, which need not be 50.
        /// </summary>
        public Boolean OtherFuel1_Applicable { get; set; }
        public OA_FuelType OtherFuel1_FuelType { get; set; }
        public OA_BillType OtherFuel1_BillType { get; set; }
        public Double OtherFuel1_FixedCost { get; set; }
        public OA_CostType OtherFuel1_CostType { get; set; }
        public Double OtherFuel1_NoOfUnits { get; set; }
        public Double OtherFuel1_UnitPrice { get; set; }
        public Double OtherFuel1_TotalCost { get; set; }
        public Double OtherFuel1_Period { get; set; }
        public Boolean OtherFuel1_VATInclusive { get; set; }

        /// <summary>
        /// Same ten columns as the OtherFuel1_ block, under the OtherFuel2_ prefix.
        /// </summary>
        public Boolean OtherFuel2_Applicable { get; set; }
        public OA_FuelType OtherFuel2_FuelType { get; set; }
        public OA_BillType OtherFuel2_BillType { get; set; }
        public Double OtherFuel2_FixedCost { get; set; }
        public OA_CostType OtherFuel2_CostType { get; set; }
        public Double OtherFuel2_NoOfUnits { get; set; }
        public Double OtherFuel2_UnitPrice { get; set; }
        public Double OtherFuel2_TotalCost { get; set; }
        public Double OtherFuel2_Period { get; set; }
        public Boolean OtherFuel2_VATInclusive { get; set; }

        /// <summary>
        /// Same ten columns again, under the OtherFuel3_ prefix.
        /// </summary>
        public Boolean OtherFuel3_Applicable { get; set; }
        public OA_FuelType OtherFuel3_FuelType { get; set; }
        public OA_BillType OtherFuel3_BillType { get; set; }
        public Double OtherFuel3_FixedCost { get; set; }
        public OA_CostType OtherFuel3_CostType { get; set; }
        public Double OtherFuel3_NoOfUnits { get; set; }
        public Double OtherFuel3_UnitPrice { get; set; }
        public Double OtherFuel3_TotalCost { get; set; }
        public Double OtherFuel3_Period { get; set; }
        public Boolean OtherFuel3_VATInclusive { get; set; }

        /// <summary>
        /// The fourth and last other-fuel block; a fifth fuel has no columns to go into.
        /// </summary>
        public Boolean OtherFuel4_Applicable { get; set; }
        public OA_FuelType OtherFuel4_FuelType { get; set; }
        public OA_BillType OtherFuel4_BillType { get; set; }
        public Double OtherFuel4_FixedCost { get; set; }
        public OA_CostType OtherFuel4_CostType { get; set; }
        public Double OtherFuel4_NoOfUnits { get; set; }
        public Double OtherFuel4_UnitPrice { get; set; }
        public Double OtherFuel4_TotalCost { get; set; }
        public Double OtherFuel4_Period { get; set; }
        public Boolean OtherFuel4_VATInclusive { get; set; }
    }
}
