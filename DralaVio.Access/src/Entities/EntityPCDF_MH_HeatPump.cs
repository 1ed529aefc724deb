/*
 * Maps one row of the SQLite table PCDF_MH_HeatPump to an object through the sqlite-net table
 * attribute, and each public read-write property becomes a column of the same name. After the
 * identity, vessel and ventilation fields, it holds a grid of performance data. There are seven
 * plant size ratio slots, A to G, repeated for three sets numbered 1 to 3, and each slot holds a
 * ratio, an efficiency, an electricity figure and hours. Counts stored beside the air flow rates
 * and the slots record how many are in use, but the class enforces none of this.
 */
using System;

namespace DralaVio.Access.Entities
{
    [SQLite.TableAttribute("PCDF_MH_HeatPump")]
	public class EntityPCDF_MH_HeatPump:EntityBase
	{
		public int BoilerCode { get; set; }
        public int ManufacturerCode { get; set; }
		public string Status { get; set; }
		public DateTime DateUpdated { get; set; }
		public double APMVersionNumber { get; set; }
		public string OriginalManufacturer { get; set; }
		public string Brand { get; set; }
		public string Model { get; set; }
		public string Version { get; set; }
		/// <summary>
		/// VersionRDSAP is a second text version column beside Version, and each is stored exactly
		/// as given.
		/// </summary>
		public string VersionRDSAP { get; set; }
        public string FirstYearOfManufacture { get; set; }
        public string LastYearOfManufacture { get; set; }
		public string DataQuality { get; set; }
		public string Fuel { get; set; }
		public string HeatDistributionType { get; set; }
		public string FlueType { get; set; }
		public string HeatSource { get; set; }
		public string ServiceProvision { get; set; }
		public string HWVessel { get; set; }
		/// <summary>
		/// Vessel volume, heat loss and exchanger area are doubles that stay 0 on a new object
		/// until set. A 0 read back therefore cannot be told apart from a value that was never set.
		/// </summary>
		public double VesselVolume { get; set; }
		public double VesselHeatLoss { get; set; }
		public double VesselHeatExchangerArea { get; set; }
		public string EfficiencyClass { get; set; }
		public double EfficiencyWaterHeating_2 { get; set; }
		public double ElectricityUsed_2 { get; set; }
		public double EfficiencyWaterHeating_3 { get; set; }
		public double ElectricityUsed_3 { get; set; }
		public int ControlCapabilities { get; set; }
		/// <summary>
		/// Reversible is text, not a bool, so whatever values the table uses must be matched as
		/// strings.
		/// </summary>
		public string Reversible { get; set; }
		public double EER { get; set; }
		public double MaximumOutput { get; set; }
		public string HeatingDuration { get; set; }
		public int VentilationCode { get; set; }
		public string CompensatorEffect { get; set; }
		public string SeparateCirculator { get; set; }
		/// <summary>
		/// This counts up to three air flow rates. Slots beyond the count are still stored and
		/// default to 0.
		/// </summary>
		public int TotalAirFlowRates { get; set; }
		public double AirFlowRate_1 { get; set; }
		public double AirFlowRate_2 { get; set; }
		public double AirFlowRate_3 { get; set; }
		/// <summary>
		/// There is one count but three sets of slots, and the class holds no count per set.
		/// </summary>
		public int TotalPlantSizeRatios { get; set; }
		/// <summary>
		/// Each slot name joins a letter from A to G with a set number from 1 to 3. That gives 21
		/// slots of four columns each, 84 columns in all, and each one is a separate property.
		/// </summary>
		public double PlantSizeRatio_A1 { get; set; }
		public double Efficiency_A1 { get; set; }
		public double Electricity_A1 { get; set; }
		/// <summary>
		/// Hours is an int, unlike the other three columns in the slot, so it holds whole hours
		/// only.
		/// </summary>
		public int Hours_A1 { get; set; }
		public double PlantSizeRatio_B1 { get; set; }
		public double Efficiency_B1 { get; set; }
		public double Electricity_B1 { get; set; }
		public int Hours_B1 { get; set; }
		public double PlantSizeRatio_C1 { get; set; }
		public double Efficiency_C1 { get; set; }
		public double Electricity_C1 { get; set; }
		public int Hours_C1 { get; set; }
		public double PlantSizeRatio_D1 { get; set; }
		public double Efficiency_D1 { get; set; }
		public double Electricity_D1 { get; set; }
		public int Hours_D1 { get; set; }
		public double PlantSizeRatio_E1 { get; set; }
		public double Efficiency_E1 { get; set; }
		public double Electricity_E1 { get; set; }
		public int Hours_E1 { get; set; }
		public double PlantSizeRatio_F1 { get; set; }
		public double Efficiency_F1 { get; set; }
		public double Electricity_F1 { get; set; }
		public int Hours_F1 { get; set; }
		public double PlantSizeRatio_G1 { get; set; }
		public double Efficiency_G1 { get; set; }
		public double Electricity_G1 { get; set; }
		public int Hours_G1 { get; set; }
		/// <summary>
		/// Set 2 repeats the set 1 layout column for column. Because each set is spelled out
		/// separately, a column added to one set is missing from the others until it is added there
		/// too.
		/// </summary>
		public double PlantSizeRatio_A2 { get; set; }
		public double Efficiency_A2 { get; set; }
		public double Electricity_A2 { get; set; }
		public int Hours_A2 { get; set; }
		public double PlantSizeRatio_B2 { get; set; }
		public double Efficiency_B2 { get; set; }
		public double Electricity_B2 { get; set; }
		public int Hours_B2 { get; set; }
		public double PlantSizeRatio_C2 { get; set; }
		public double Efficiency_C2 { get; set; }
		public double Electricity_C2 { get; set; }
		public int Hours_C2 { get; set; }
		public double PlantSizeRatio_D2 { get; set; }
		public double Efficiency_D2 { get; set; }
		public double Electricity_D2 { get; set; }
		public int Hours_D2 { get; set; }
		public double PlantSizeRatio_E2 { get; set; }
		public double Efficiency_E2 { get; set; }
		public double Electricity_E2 { get; set; }
		public int Hours_E2 { get; set; }
		public double PlantSizeRatio_F2 { get; set; }
		public double Efficiency_F2 { get; set; }
		public double Electricity_F2 { get; set; }
		public int Hours_F2 { get; set; }
		public double PlantSizeRatio_G2 { get; set; }
		public double Efficiency_G2 { get; set; }
		public double Electricity_G2 { get; set; }
		public int Hours_G2 { get; set; }
		/// <summary>
		/// Set 3 is the last set and G3 is its final slot, so no set can hold more than seven
		/// lettered slots.
		/// </summary>
		public double PlantSizeRatio_A3 { get; set; }
		public double Efficiency_A3 { get; set; }
		public double Electricity_A3 { get; set; }
		public int Hours_A3 { get; set; }
		public double PlantSizeRatio_B3 { get; set; }
		public double Efficiency_B3 { get; set; }
		public double Electricity_B3 { get; set; }
		public int Hours_B3 { get; set; }
		public double PlantSizeRatio_C3 { get; set; }
		public double Efficiency_C3 { get; set; }
		public double Electricity_C3 { get; set; }
		public int Hours_C3 { get; set; }
		public double PlantSizeRatio_D3 { get; set; }
		public double Efficiency_D3 { get; set; }
		public double Electricity_D3 { get; set; }
		public int Hours_D3 { get; set; }
		public double PlantSizeRatio_E3 { get; set; }
		public double Efficiency_E3 { get; set; }
		public double Electricity_E3 { get; set; }
		public int Hours_E3 { get; set; }
		public double PlantSizeRatio_F3 { get; set; }
		public double Efficiency_F3 { get; set; }
		public double Electricity_F3 { get; set; }
		public int Hours_F3 { get; set; }
		public double PlantSizeRatio_G3 { get; set; }
		public double Efficiency_G3 { get; set; }
		public double Electricity_G3 { get; set; }
		public int Hours_G3 { get; set; }
	}
}
