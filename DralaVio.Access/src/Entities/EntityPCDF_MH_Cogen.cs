/*
 * Maps one row of the SQLite table PCDF_MH_Cogen to an object through the sqlite-net table
 * attribute, and each public read-write property becomes a column of the same name. The class
 * holds values only. No member reads, checks or derives anything, so any rule on these fields has
 * to be applied where rows are loaded or used.
 */
using System;

namespace DralaVio.Access.Entities
{
    [SQLite.TableAttribute("PCDF_MH_Cogen")]
	public class EntityPCDF_MH_Cogen:EntityBase
	{
		/// <summary>
		/// BoilerCode is a plain int column. This class puts no key or index attribute on it, so
		/// nothing here declares it unique.
		/// </summary>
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
        /// The years are stored as text, so sorting or comparing them orders characters, not
        /// numbers. For example, "2010" sorts before "990".
        /// </summary>
        public string FirstYearOfManufacture { get; set; }
        public string LastYearOfManufacture { get; set; }
		public string Fuel { get; set; }
		public string Condensing { get; set; }
		public string FlueType { get; set; }
		public string ServiceProvision { get; set; }
		public string HWVessel { get; set; }
		public string EfficiencyClass { get; set; }
		/// <summary>
		/// The _2 and _3 suffixes pair a water heating efficiency with an electricity figure. Each
		/// pair is two independent columns, and nothing requires both to be filled.
		/// </summary>
		public double EfficiencyWaterHeating_2 { get; set; }
		public double ElectricityUsed_2 { get; set; }
		public double EfficiencyWaterHeating_3 { get; set; }
		public double ElectricityUsed_3 { get; set; }
		public double CogenPowerBottomOfRange { get; set; }
		public double CogenPowerTopOfRange { get; set; }
		public string HeatingDuration { get; set; }
		public string SeparateCirculator { get; set; }
		/// <summary>
		/// This count sits beside the seven lettered slots A to G, but the class does not tie the
		/// two together. A reader must use the count to know how many slots hold data, because
		/// unset doubles read as 0.
		/// </summary>
		public int TotalPlantSizeRatios { get; set; }
		public double PlantSizeRatio_A { get; set; }
		public double Efficiency_A { get; set; }
		public double Electricity_A { get; set; }
		public double PlantSizeRatio_B { get; set; }
		public double Efficiency_B { get; set; }
		public double Electricity_B { get; set; }
		public double PlantSizeRatio_C { get; set; }
		public double Efficiency_C { get; set; }
		public double Electricity_C { get; set; }
		public double PlantSizeRatio_D { get; set; }
		public double Efficiency_D { get; set; }
		public double Electricity_D { get; set; }
		public double PlantSizeRatio_E { get; set; }
		public double Efficiency_E { get; set; }
		public double Electricity_E { get; set; }
		public double PlantSizeRatio_F { get; set; }
		public double Efficiency_F { get; set; }
		public double Electricity_F { get; set; }
		public double PlantSizeRatio_G { get; set; }
		public double Efficiency_G { get; set; }
		public double Electricity_G { get; set; }
	}
}
