/*
 * Maps one row of the SQLite table PCDF_MH_StorageHeaters to an object through the sqlite-net
 * table attribute, holding identity, capacity and output figures with no behaviour.
 */
using System;

namespace DralaVio.Access.Entities
{
	[SQLite.TableAttribute("PCDF_MH_StorageHeaters")]
	public class EntityPCDF_MH_StorageHeaters:EntityBase
	{
		public int BoilerCode { get; set; }
        public int ManufacturerCode { get; set; }
		public string Status { get; set; }
		public DateTime DateUpdated { get; set; }
		public string OriginalManufacturer { get; set; }
		public string Brand { get; set; }
		public string Model { get; set; }
		public string Version { get; set; }
        public string FirstYearOfManufacture { get; set; }
        public string LastYearOfManufacture { get; set; }
		public string Fuel { get; set; }
		public double Efficiency { get; set; }
		public double StorageCapacity { get; set; }	
		public double OutputPower { get; set; }
		public double BoostOutput { get; set; }
		/// <summary>
		/// HeatRetention is an int and HighHeatRetention is text. They are separate columns, and
		/// nothing keeps them consistent.
		/// </summary>
		public int HeatRetention { get; set; }
		public string HighHeatRetention { get; set; }
	}
}
