/*
 * Maps one row of the SQLite table PCDF_MH_CommunityHeat to an object through the sqlite-net table
 * attribute, with one column per public read-write property. Network-wide figures come first.
 * After them come five repeated groups of eight columns, suffixed A to E, one group per heat
 * source, with TotalHeatSources stored beside them. Nothing here computes or validates a value, so
 * fields go to and from the table exactly as they are.
 */
using System;

namespace DralaVio.Access.Entities
{
    [SQLite.TableAttribute("PCDF_MH_CommunityHeat")]
	public class EntityPCDF_MH_CommunityHeat:EntityBase
	{
		public int BoilerCode { get; set; }
		public string VersionNumber { get; set; }
		public DateTime DateUpdated { get; set; }
		public string Description { get; set; }
		/// <summary>
		/// This date is nullable, so a row can leave it empty and it reads back as null.
		/// DateUpdated has no such empty state.
		/// </summary>
		public DateTime? ValidityEndDate { get; set; }
		public string Name { get; set; }
		public string Postcode { get; set; }
		public string Locality { get; set; }
		public string Town { get; set; }
		public string Area { get; set; }
		/// <summary>
		/// This date is nullable like ValidityEndDate, so an unknown start date can be stored as
		/// null.
		/// </summary>
		public DateTime? DateOfInitialOperation { get; set; }
		public int TotalDwellings { get; set; }
		public int TotalFlats { get; set; }
		public int NonDomesticFloorArea { get; set; }
		public int TotalExistingDwellings { get; set; }
		public string ServiceProvision { get; set; }
		public string DataType { get; set; }
		public int Year { get; set; }
		public string HeatMeteringNetwork { get; set; }
		public double HeatNetwork { get; set; }
		public double HeatCustomer { get; set; }
		public string HeatMeteringDwelling { get; set; }
		public double HeatDwelling { get; set; }
		public int DistributionLength { get; set; }
		public double LinearLoss { get; set; }
		public double LossFactor { get; set; }
		public double PumpingElectricalEnergy { get; set; }
		public double PumpingElectricalEnergyDwelling { set; get; }
		public double CO2Intensity { get; set; }
		public double PrimaryEnergyFactor { get; set; }
		/// <summary>
		/// This is the number of heat sources the row describes. The class always keeps exactly
		/// five groups, A to E, and does not check that the count stays within 0 to 5 or that
		/// unused groups are empty.
		/// </summary>
		public int TotalHeatSources { get; set; }

		/// <summary>
		/// Each lettered group holds the same eight columns for one heat source. HeatFraction
		/// values in different groups are stored independently, so nothing here makes them add up
		/// to any total.
		/// </summary>
		public string HeatSourceType_A { get; set; }
		/// <summary>
		/// Both the numeric fuel code and its text description are stored. If only one of them is
		/// updated, the two can disagree.
		/// </summary>
		public int FuelCode_A { get; set; }
		public string FuelDescription_A { get; set; }
		public double EfficiencyHeat_A { get; set; }
		public double EfficiencyPower_A { get; set; }
		public double HeatFraction_A { get; set; }
		public double CO2emissionFactor_A { get; set; }
		public double PrimaryEnergyFactor_A { get; set; }

		public string HeatSourceType_B { get; set; }
		public int FuelCode_B { get; set; }
		public string FuelDescription_B { get; set; }
		public double EfficiencyHeat_B { get; set; }
		public double EfficiencyPower_B { get; set; }
		public double HeatFraction_B { get; set; }
		public double CO2emissionFactor_B { get; set; }
		public double PrimaryEnergyFactor_B { get; set; }

		public string HeatSourceType_C { get; set; }
		public int FuelCode_C { get; set; }
		public string FuelDescription_C { get; set; }
		public double EfficiencyHeat_C { get; set; }
		public double EfficiencyPower_C { get; set; }
		public double HeatFraction_C { get; set; }
		public double CO2emissionFactor_C { get; set; }
		public double PrimaryEnergyFactor_C { get; set; }

		public string HeatSourceType_D { get; set; }
		public int FuelCode_D { get; set; }
		public string FuelDescription_D { get; set; }
		public double EfficiencyHeat_D { get; set; }
		public double EfficiencyPower_D { get; set; }
		public double HeatFraction_D { get; set; }
		public double CO2emissionFactor_D { get; set; }
		public double PrimaryEnergyFactor_D { get; set; }

		public string HeatSourceType_E { get; set; }
		public int FuelCode_E { get; set; }
		public string FuelDescription_E { get; set; }
		public double EfficiencyHeat_E { get; set; }
		public double EfficiencyPower_E { get; set; }
		public double HeatFraction_E { get; set; }
		public double CO2emissionFactor_E { get; set; }
		public double PrimaryEnergyFactor_E { get; set; }
	}
}
