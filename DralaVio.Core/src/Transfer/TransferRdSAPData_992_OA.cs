/*
 * Holds one flat record of values with no methods, constructor logic or validation, so every
 * member starts as null until something assigns it. Most members are nullable value types (int?,
 * bool?, double?, DateTime?) or strings, so "not given" stays distinct from 0 or false, and
 * readers must check HasValue before use. Members fall into repeated groups: source identifiers,
 * occupancy, heating systems, 25 room slots, heating periods, appliances, and per-fuel billing
 * blocks. Related members, such as a Known flag and its value or a total and its per-area figure,
 * are stored independently and never kept in step here.
 */
using System;

namespace DralaVio.Core.Transfer
{
	/// <summary>
	/// Members have public getters and setters and the class has an implicit parameterless
	/// constructor, so any code that fills instances by property name is tied to these exact names,
	/// including their underscores and numbering.
	/// </summary>
	public class TransferRdSAPData_992_OA
	{
		/// <summary>
		/// A null here means no value was supplied, which is distinct from a source code of 0.
		/// </summary>
		public int? ProjectDataSource { get; set; }
		/// <summary>
		/// String members can be null, empty or any text; nothing here trims them or checks their
		/// format.
		/// </summary>
		public string SourceFileName { get; set; }
		public int? SourcePropertyCode { get; set; }
		public string SourcePostcode { get; set; }
		public string SourceAddress1 { get; set; }
		/// <summary>
		/// A three-state flag: true, false or null. DataEnabledReason below is not tied to it, so a
		/// reason can be set while this is true or null.
		/// </summary>
		public bool? DataEnabled { get; set; }
		public int? DataEnabledReason { get; set; }
		/// <summary>
		/// Nothing here sets or checks DateTime.Kind, and the two dates are not compared, so
		/// CertificateDate may fall before SurveyDate.
		/// </summary>
		public DateTime? SurveyDate { get; set; }
		public DateTime? CertificateDate { get; set; }
		public int? Competency { get; set; }
		public int? RPD { get; set; }
		public string Comments { get; set; }
		public bool? DwellingUnoc { get; set; }
		public int? NoOfOccupants { get; set; }
		public int? ShowerType { get; set; }
		/// <summary>
		/// Each Known flag is paired with the count after it, but the pair is not enforced:
		/// NoOfShowersPerDay can hold 2 while this flag is false or null.
		/// </summary>
		public bool? NoOfShowersPerDayKnown { get; set; }
		/// <summary>
		/// A double, so fractional rates such as 1.5 fit; negative values are not rejected.
		/// </summary>
		public double? NoOfShowersPerDay { get; set; }
		public bool? NoOfBathsPerDayKnown { get; set; }
		public double? NoOfBathsPerDay { get; set; }
		/// <summary>
		/// The first Type is an int while Type2 to Type4 are strings, so code that treats the four
		/// alike must parse or convert between them.
		/// </summary>
		public int? PrimaryHeating1Source { get; set; }
		public int? PrimaryHeating1Fuel { get; set; }
		public int? PrimaryHeating1Type { get; set; }
		public string PrimaryHeating1Type2 { get; set; }
		public string PrimaryHeating1Type3 { get; set; }
		public string PrimaryHeating1Type4 { get; set; }
		/// <summary>
		/// Mirrors the PrimaryHeating1 group field for field; the two groups are not linked to each
		/// other.
		/// </summary>
		public int? PrimaryHeating2Source { get; set; }
		public int? PrimaryHeating2Fuel { get; set; }
		public int? PrimaryHeating2Type { get; set; }
		public string PrimaryHeating2Type2 { get; set; }
		public string PrimaryHeating2Type3 { get; set; }
		public string PrimaryHeating2Type4 { get; set; }
		/// <summary>
		/// Unlike the primary groups, the string parts here are numbered Type1 and Type2 rather
		/// than Type2 onward, so loops or mappings that share one naming pattern across all heating
		/// groups will miss these.
		/// </summary>
		public int? SecondaryHeatingSource { get; set; }
		public int? SecondaryHeatingFuel { get; set; }
		public int? SecondaryHeatingType { get; set; }
		public string SecondaryHeatingType1 { get; set; }
		public string SecondaryHeatingType2 { get; set; }
		public string ElectricityTariff { get; set; }
		public string MeterType { get; set; }
		/// <summary>
		/// Eight figures in Act/Std and total/M2 pairs. None is derived from another here:
		/// EnergyCostAct of 1200 does not set EnergyCostM2Act, so a caller must fill both.
		/// </summary>
		public double? EnergyCostAct { get; set; }
		public double? EnergyCostM2Act { get; set; }
		public double? EnergyCostStd { get; set; }
		public double? EnergyCostM2Std { get; set; }
		public double? EnergyUseAct { get; set; }
		public double? EnergyUseM2Act { get; set; }
		public double? EnergyUseStd { get; set; }
		public double? EnergyUseM2Std { get; set; }
		/// <summary>
		/// The living room plus OtherRoom1 to OtherRoom24 give 25 room slots. The same 25 slots
		/// repeat in four runs (Type, HeatType, HeatingSystem, HeatingSystem2), and slot n in each
		/// run shares its name prefix; adding a slot means adding a member to all four runs.
		/// </summary>
		public int? LivingRoomType { get; set; }
		public int? OtherRoom1Type { get; set; }
		public int? OtherRoom2Type { get; set; }
		public int? OtherRoom3Type { get; set; }
		public int? OtherRoom4Type { get; set; }
		public int? OtherRoom5Type { get; set; }
		public int? OtherRoom6Type { get; set; }
		public int? OtherRoom7Type { get; set; }
		public int? OtherRoom8Type { get; set; }
		public int? OtherRoom9Type { get; set; }
		public int? OtherRoom10Type { get; set; }
		public int? OtherRoom11Type { get; set; }
		public int? OtherRoom12Type { get; set; }
		public int? OtherRoom13Type { get; set; }
		public int? OtherRoom14Type { get; set; }
		public int? OtherRoom15Type { get; set; }
		public int? OtherRoom16Type { get; set; }
		public int? OtherRoom17Type { get; set; }
		public int? OtherRoom18Type { get; set; }
		public int? OtherRoom19Type { get; set; }
		public int? OtherRoom20Type { get; set; }
		public int? OtherRoom21Type { get; set; }
		public int? OtherRoom22Type { get; set; }
		public int? OtherRoom23Type { get; set; }
		public int? OtherRoom24Type { get; set; }
		/// <summary>
		/// Second run of the 25 room slots, matched to the Type run by name prefix.
		/// </summary>
		public int? LivingRoomHeatType { get; set; }
		public int? OtherRoom1HeatType { get; set; }
		public int? OtherRoom2HeatType { get; set; }
		public int? OtherRoom3HeatType { get; set; }
		public int? OtherRoom4HeatType { get; set; }
		public int? OtherRoom5HeatType { get; set; }
		public int? OtherRoom6HeatType { get; set; }
		public int? OtherRoom7HeatType { get; set; }
		public int? OtherRoom8HeatType { get; set; }
		public int? OtherRoom9HeatType { get; set; }
		public int? OtherRoom10HeatType { get; set; }
		public int? OtherRoom11HeatType { get; set; }
		public int? OtherRoom12HeatType { get; set; }
		public int? OtherRoom13HeatType { get; set; }
		public int? OtherRoom14HeatType { get; set; }
		public int? OtherRoom15HeatType { get; set; }
		public int? OtherRoom16HeatType { get; set; }
		public int? OtherRoom17HeatType { get; set; }
		public int? OtherRoom18HeatType { get; set; }
		public int? OtherRoom19HeatType { get; set; }
		public int? OtherRoom20HeatType { get; set; }
		public int? OtherRoom21HeatType { get; set; }
		public int? OtherRoom22HeatType { get; set; }
		public int? OtherRoom23HeatType { get; set; }
		public int? OtherRoom24HeatType { get; set; }
		/// <summary>
		/// Third run of the 25 room slots.
		/// </summary>
		public int? LivingRoomHeatingSystem { get; set; }
		public int? OtherRoom1HeatingSystem { get; set; }
		public int? OtherRoom2HeatingSystem { get; set; }
		public int? OtherRoom3HeatingSystem { get; set; }
		public int? OtherRoom4HeatingSystem { get; set; }
		public int? OtherRoom5HeatingSystem { get; set; }
		public int? OtherRoom6HeatingSystem { get; set; }
		public int? OtherRoom7HeatingSystem { get; set; }
		public int? OtherRoom8HeatingSystem { get; set; }
		public int? OtherRoom9HeatingSystem { get; set; }
		public int? OtherRoom10HeatingSystem { get; set; }
		public int? OtherRoom11HeatingSystem { get; set; }
		public int? OtherRoom12HeatingSystem { get; set; }
		public int? OtherRoom13HeatingSystem { get; set; }
		public int? OtherRoom14HeatingSystem { get; set; }
		public int? OtherRoom15HeatingSystem { get; set; }
		public int? OtherRoom16HeatingSystem { get; set; }
		public int? OtherRoom17HeatingSystem { get; set; }
		public int? OtherRoom18HeatingSystem { get; set; }
		public int? OtherRoom19HeatingSystem { get; set; }
		public int? OtherRoom20HeatingSystem { get; set; }
		public int? OtherRoom21HeatingSystem { get; set; }
		public int? OtherRoom22HeatingSystem { get; set; }
		public int? OtherRoom23HeatingSystem { get; set; }
		public int? OtherRoom24HeatingSystem { get; set; }
		/// <summary>
		/// Fourth run of the 25 room slots; a room can hold a value here while its HeatingSystem is
		/// null.
		/// </summary>
		public int? LivingRoomHeatingSystem2 { get; set; }
		public int? OtherRoom1HeatingSystem2 { get; set; }
		public int? OtherRoom2HeatingSystem2 { get; set; }
		public int? OtherRoom3HeatingSystem2 { get; set; }
		public int? OtherRoom4HeatingSystem2 { get; set; }
		public int? OtherRoom5HeatingSystem2 { get; set; }
		public int? OtherRoom6HeatingSystem2 { get; set; }
		public int? OtherRoom7HeatingSystem2 { get; set; }
		public int? OtherRoom8HeatingSystem2 { get; set; }
		public int? OtherRoom9HeatingSystem2 { get; set; }
		public int? OtherRoom10HeatingSystem2 { get; set; }
		public int? OtherRoom11HeatingSystem2 { get; set; }
		public int? OtherRoom12HeatingSystem2 { get; set; }
		public int? OtherRoom13HeatingSystem2 { get; set; }
		public int? OtherRoom14HeatingSystem2 { get; set; }
		public int? OtherRoom15HeatingSystem2 { get; set; }
		public int? OtherRoom16HeatingSystem2 { get; set; }
		public int? OtherRoom17HeatingSystem2 { get; set; }
		public int? OtherRoom18HeatingSystem2 { get; set; }
		public int? OtherRoom19HeatingSystem2 { get; set; }
		public int? OtherRoom20HeatingSystem2 { get; set; }
		public int? OtherRoom21HeatingSystem2 { get; set; }
		public int? OtherRoom22HeatingSystem2 { get; set; }
		public int? OtherRoom23HeatingSystem2 { get; set; }
		public int? OtherRoom24HeatingSystem2 { get; set; }
		/// <summary>
		/// LivingRoomTemperature is an int, so only whole degrees fit, and it is not cleared when
		/// this flag is false.
		/// </summary>
		public bool? LivingRoomTemperatureKnown { get; set; }
		public int? LivingRoomTemperature { get; set; }
		/// <summary>
		/// Four numbered heating periods, each with a Selected flag and On and Off strings at the
		/// same index. The times are strings with no format checks, and Off is not compared with
		/// On.
		/// </summary>
		public bool? HeatingNormalSelected1 { get; set; }
		public bool? HeatingNormalSelected2 { get; set; }
		public bool? HeatingNormalSelected3 { get; set; }
		public bool? HeatingNormalSelected4 { get; set; }
		public string HeatingNormalOn1 { get; set; }
		public string HeatingNormalOn2 { get; set; }
		public string HeatingNormalOn3 { get; set; }
		public string HeatingNormalOn4 { get; set; }
		public string HeatingNormalOff1 { get; set; }
		public string HeatingNormalOff2 { get; set; }
		public string HeatingNormalOff3 { get; set; }
		public string HeatingNormalOff4 { get; set; }
		/// <summary>
		/// Mirrors the four Normal periods with the same shape and index pairing.
		/// </summary>
		public bool? HeatingAltSelected1 { get; set; }
		public bool? HeatingAltSelected2 { get; set; }
		public bool? HeatingAltSelected3 { get; set; }
		public bool? HeatingAltSelected4 { get; set; }
		public string HeatingAltOn1 { get; set; }
		public string HeatingAltOn2 { get; set; }
		public string HeatingAltOn3 { get; set; }
		public string HeatingAltOn4 { get; set; }
		public string HeatingAltOff1 { get; set; }
		public string HeatingAltOff2 { get; set; }
		public string HeatingAltOff3 { get; set; }
		public string HeatingAltOff4 { get; set; }
		/// <summary>
		/// An int with no range check, so values outside 0 to 7 are not rejected.
		/// </summary>
		public int? HeatingAltNoOfDays { get; set; }
		/// <summary>
		/// No range check, so values below 0 or above 100 are stored as given.
		/// </summary>
		public int? TumbleDryerPercentage { get; set; }
		public bool? DryingClothesSpaceAvailable { get; set; }
		/// <summary>
		/// Counts are int? with no lower bound, so a negative count is accepted.
		/// </summary>
		public int? NoOfFridges { get; set; }
		public int? NoOfFreezers { get; set; }
		public int? NoOfFridgeFreezers { get; set; }
		public int? CookerType { get; set; }
		public int? CookerFuel { get; set; }
		/// <summary>
		/// UnusualEnergyUseDescription and UnusualEnergyUseFuel are not cleared or checked when
		/// this flag is false.
		/// </summary>
		public bool? UnusualEnergyUsePresent { get; set; }
		public string UnusualEnergyUseDescription { get; set; }
		public int? UnusualEnergyUseFuel { get; set; }
		public int? RoofOrientation { get; set; }
		/// <summary>
		/// Start of the ElectricityStandard block: an Applicable flag, bill and usage figures,
		/// optional generation, then price fields in two numbered groups, 1 and 2. Nothing here
		/// links ChargingType or BillType to either group, so both groups can hold values at once.
		/// </summary>
		public bool? ElectricityStandard_Applicable { get; set; }
		public int? ElectricityStandard_BillType { get; set; }
		public double? ElectricityStandard_EnergyUsed { get; set; }
		/// <summary>
		/// Period is a double, while the billing periods in the numbered groups are ints.
		/// </summary>
		public double? ElectricityStandard_Period { get; set; }
		/// <summary>
		/// The three generation figures below are stored independently; nothing sums them or checks
		/// them against this flag.
		/// </summary>
		public bool? ElectricityStandard_EnergyGenerationPresent { get; set; }
		public double? ElectricityStandard_EnergyGeneratedPV { get; set; }
		public double? ElectricityStandard_EnergyGeneratedMC { get; set; }
		public double? ElectricityStandard_EnergyGeneratedWT { get; set; }
		public int? ElectricityStandard_ChargingType { get; set; }
		/// <summary>
		/// Group 1 holds a standing charge, its billing period and a single unit price.
		/// </summary>
		public double? ElectricityStandard1_StandingChargeCost { get; set; }
		public int? ElectricityStandard1_StandingChargeBillingPeriod { get; set; }
		public double? ElectricityStandard1_UnitPrice { get; set; }
		/// <summary>
		/// Group 2 holds a first price with its unit count and billing period, then a second price
		/// with no unit count of its own.
		/// </summary>
		public double? ElectricityStandard2_UnitPrice1 { get; set; }
		public double? ElectricityStandard2_NoOfUnits1 { get; set; }
		public int? ElectricityStandard2_BillingPeriod1 { get; set; }
		public double? ElectricityStandard2_UnitPrice2 { get; set; }
		/// <summary>
		/// Only a flag; nothing in this class adds or removes VAT from the costs above.
		/// </summary>
		public bool? ElectricityStandard_VATinclusive { get; set; }
		/// <summary>
		/// Follows the ElectricityStandard layout with usage and prices split into high and low
		/// rate, and has no generation fields.
		/// </summary>
		public bool? ElectricityOffPeak_Applicable { get; set; }
		public int? ElectricityOffPeak_BillType { get; set; }
		public double? ElectricityOffPeak_HighRateEnergyUsed { get; set; }
		public double? ElectricityOffPeak_LowRateEnergyUsed { get; set; }
		public double? ElectricityOffPeak_Period { get; set; }
		public int? ElectricityOffPeak_ChargingType { get; set; }
		public double? ElectricityOffPeak1_StandingChargeCost { get; set; }
		public int? ElectricityOffPeak1_StandingChargeBillingPeriod { get; set; }
		public double? ElectricityOffPeak1_HighRateUnitPrice { get; set; }
		public double? ElectricityOffPeak1_LowRateUnitPrice { get; set; }
		/// <summary>
		/// Only the high rate has the two-price split here; the low rate keeps a single price.
		/// </summary>
		public double? ElectricityOffPeak2_HighRateUnitPrice1 { get; set; }
		public double? ElectricityOffPeak2_HighRateNoOfUnits1 { get; set; }
		public int? ElectricityOffPeak2_HighRateBillingPeriod1 { get; set; }
		public double? ElectricityOffPeak2_HighRateUnitPrice2 { get; set; }
		public double? ElectricityOffPeak2_LowRateUnitPrice { get; set; }
		public bool? ElectricityOffPeak_VATinclusive { get; set; }
		/// <summary>
		/// Follows the ElectricityStandard layout without generation fields.
		/// </summary>
		public bool? Gas_Applicable { get; set; }
		public int? Gas_BillType { get; set; }
		public double? Gas_EnergyUsed { get; set; }
		public double? Gas_Period { get; set; }
		public int? Gas_ChargingType { get; set; }
		public double? Gas1_StandingChargeCost { get; set; }
		public int? Gas1_StandingChargeBillingPeriod { get; set; }
		public double? Gas1_UnitPrice { get; set; }
		public double? Gas2_UnitPrice1 { get; set; }
		public double? Gas2_NoOfUnits1 { get; set; }
		public int? Gas2_BillingPeriod1 { get; set; }
		public double? Gas2_UnitPrice2 { get; set; }
		public bool? Gas_VATinclusive { get; set; }
		/// <summary>
		/// Carries a fixed cost and one unit price instead of numbered price groups.
		/// </summary>
		public bool? Community_Applicable { get; set; }
		public int? Community_BillType { get; set; }
		public double? Community_EnergyUsed { get; set; }
		public double? Community_Period { get; set; }
		public double? Community_FixedCost { get; set; }
		public double? Community_UnitPrice { get; set; }
		public bool? Community_VATinclusive { get; set; }
		/// <summary>
		/// First of four OtherFuel blocks, each with the same ten fields. TotalCost is stored, not
		/// computed: NoOfUnits 500 at UnitPrice 0.1 with FixedCost 20 leaves TotalCost at whatever
		/// was assigned, not 70.
		/// </summary>
		public bool? OtherFuel1_Applicable { get; set; }
		public int? OtherFuel1_BillType { get; set; }
		public int? OtherFuel1_FuelType { get; set; }
		public double? OtherFuel1_FixedCost { get; set; }
		public double? OtherFuel1_NoOfUnits { get; set; }
		/// <summary>
		/// CostType is an int with no link to which of UnitPrice or TotalCost is filled.
		/// </summary>
		public int? OtherFuel1_CostType { get; set; }
		public double? OtherFuel1_UnitPrice { get; set; }
		public double? OtherFuel1_TotalCost { get; set; }
		public double? OtherFuel1_Period { get; set; }
		public bool? OtherFuel1_VATinclusive { get; set; }
		/// <summary>
		/// Same ten fields as OtherFuel1; blocks are independent, so two can hold the same
		/// FuelType.
		/// </summary>
		public bool? OtherFuel2_Applicable { get; set; }
		public int? OtherFuel2_BillType { get; set; }
		public int? OtherFuel2_FuelType { get; set; }
		public double? OtherFuel2_FixedCost { get; set; }
		public double? OtherFuel2_NoOfUnits { get; set; }
		public int? OtherFuel2_CostType { get; set; }
		public double? OtherFuel2_UnitPrice { get; set; }
		public double? OtherFuel2_TotalCost { get; set; }
		public double? OtherFuel2_Period { get; set; }
		public bool? OtherFuel2_VATinclusive { get; set; }
		/// <summary>
		/// Same ten-field layout as OtherFuel1.
		/// </summary>
		public bool? OtherFuel3_Applicable { get; set; }
		public int? OtherFuel3_BillType { get; set; }
		public int? OtherFuel3_FuelType { get; set; }
		public double? OtherFuel3_FixedCost { get; set; }
		public double? OtherFuel3_NoOfUnits { get; set; }
		public int? OtherFuel3_CostType { get; set; }
		public double? OtherFuel3_UnitPrice { get; set; }
		public double? OtherFuel3_TotalCost { get; set; }
		public double? OtherFuel3_Period { get; set; }
		public bool? OtherFuel3_VATinclusive { get; set; }
		/// <summary>
		/// Last fuel block, same layout as OtherFuel1.
		/// </summary>
		public bool? OtherFuel4_Applicable { get; set; }
		public int? OtherFuel4_BillType { get; set; }
		public int? OtherFuel4_FuelType { get; set; }
		public double? OtherFuel4_FixedCost { get; set; }
		public double? OtherFuel4_NoOfUnits { get; set; }
		public int? OtherFuel4_CostType { get; set; }
		public double? OtherFuel4_UnitPrice { get; set; }
		public double? OtherFuel4_TotalCost { get; set; }
		public double? OtherFuel4_Period { get; set; }
		public bool? OtherFuel4_VATinclusive { get; set; }
	}
}
