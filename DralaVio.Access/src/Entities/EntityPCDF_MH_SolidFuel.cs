/*
 * Maps one row of the SQLite table PCDF_MH_SolidFuel to an object through the sqlite-net table
 * attribute, with one column per public read-write property and no logic of its own.
 */
using System;

namespace DralaVio.Access.Entities
{
	[SQLite.TableAttribute("PCDF_MH_SolidFuel")]
	public class EntityPCDF_MH_SolidFuel:EntityBase
	{
		public int BoilerCode { get; set; }
        public int ManufacturerCode { get; set; }
		public string Status { get; set; }
		public DateTime DateUpdated { get; set; }
		public string OriginalManufacturer { get; set; }
		public string Brand { get; set; }
		public string Model { get; set; }
		public string Version { get; set; }
		public string ID { get; set; }
        public string FirstYearOfManufacture { get; set; }
        public string LastYearOfManufacture { get; set; }
		public string Fuel { get; set; }
		public string MainType { get; set; }
		public string FlueType { get; set; }
		public string FanAssistance { get; set; }
		public string FuelFeed { get; set; }
		public double BoilerPowerBottomOfRange { get; set; }
		public double BoilerPowerTopOfRange { get; set; }
		/// <summary>
		/// The minimum burn rate sits beside the power range, but nothing checks that it lies
		/// between BottomOfRange and TopOfRange.
		/// </summary>
		public double BoilerPowerMinimumBurnRate { get; set; }
		public string EfficiencyClass { get; set; }
		public double Efficiency { get; set; }
		public string EfficiencyCategory { get; set; }
		/// <summary>
		/// The full and partial load tests each store a fuel input, with heat output split between
		/// water and room. All of these are separate columns, and no efficiency is derived from
		/// them inside this class.
		/// </summary>
		public double FuelInputFull { get; set; }
		public double HeatOutputWaterFull { get; set; }
		public double HeatOutputRoomFull { get; set; }
		public double FuelInputPartial { get; set; }
		public double HeatOutputWaterPartial { get; set; }
		public double HeatOutputRoomPartial { get; set; }
		public string PLETestMethod { get; set; }
		public string BurnerControl { get; set; }
		public double ElectricalPowerBoilerFiring { get; set; }
		public double ElectricalPowerBoilerNotFiring { get; set; }
		public double VentilationRate { get; set; }
	}
}
