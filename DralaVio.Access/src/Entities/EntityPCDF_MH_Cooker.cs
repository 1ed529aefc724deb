/*
 * Maps one row of the SQLite table PCDF_MH_Cooker to an object through the sqlite-net table
 * attribute, with one column per public read-write property. It shares many column names with the
 * gas and oil entity, but it is a separate type and table, so changing one class leaves the other
 * untouched.
 */
using System;

namespace DralaVio.Access.Entities
{
	[SQLite.TableAttribute("PCDF_MH_Cooker")]
	public class EntityPCDF_MH_Cooker:EntityBase
	{
		public int BoilerCode { get; set; }
        public int ManufacturerCode { get; set; }
		public string Status { get; set; }
		public DateTime DateUpdated { get; set; }
		public string OriginalManufacturer { get; set; }
		public string Brand { get; set; }
		public string Model { get; set; }
		public string Version { get; set; }
		/// <summary>
		/// ID is a text column, separate from the integer BoilerCode, and the class keeps no link
		/// between them.
		/// </summary>
		public string ID { get; set; }
        public string FirstYearOfManufacture { get; set; }
        public string LastYearOfManufacture { get; set; }
		public string Fuel { get; set; }
		public string MainType { get; set; }
		public string Condensing { get; set; }
		public string FlueType { get; set; }
		public string FanAssistance { get; set; }
		public double BoilerPowerBottomOfRange { get; set; }
		public double BoilerPowerTopOfRange { get; set; }
		public double CaseLoss { get; set; }
		public double OutputPower { get; set; }
		public string EfficiencyClass { get; set; }
		public double Efficiency { get; set; }
		public double EfficiencyWinter { get; set; }
		public double EfficiencySummer { get; set; }
		public double EfficiencyHotWater { get; set; }
		/// <summary>
		/// The seasonal and hot water efficiencies are independent doubles, and none is derived
		/// from another here. Each must be set explicitly, and any left unset reads as 0.
		/// </summary>
		public double EfficiencySAP2005 { get; set;}
		public string EfficiencyCategory { get; set; }
		public string TestGasForLPG { get; set; }
		public string SAPequationUsed { get; set; }
		public string Ignition { get; set; }
		public string BurnerControl { get; set; }
		public double ElectricalPowerBoilerFiring { get; set; }
		public double ElectricalPowerBoilerNotFiring { get; set; }
	}
}
