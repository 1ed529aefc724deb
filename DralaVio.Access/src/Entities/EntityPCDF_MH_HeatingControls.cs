/*
 * Maps one row of the SQLite table PCDF_MH_HeatingControls to an object through the sqlite-net
 * table attribute. Rows are identified by ProductCode rather than BoilerCode and hold control
 * settings instead of performance data.
 */
using System;

namespace DralaVio.Access.Entities
{
	[SQLite.TableAttribute("PCDF_MH_HeatingControls")]
	public class EntityPCDF_MH_HeatingControls:EntityBase
	{
		public int ProductCode { get; set; }
        public int ManufacturerCode { get; set; }
		public string Status { get; set; }
		public DateTime DateUpdated { get; set; }
		public string OriginalManufacturer { get; set; }
		public string Brand { get; set; }
		public string Model { get; set; }
		public string Version { get; set; }
        public string FirstYearOfManufacture { get; set; }
        public string LastYearOfManufacture { get; set; }
		public string ControlType { get; set; }
		public int HeatingCategory { get; set; }
		public int FuelCode { get; set; }
		public int ControlRequirements { get; set; }
		public double EfficiencyAdjustment { get; set; }
		/// <summary>
		/// HoursOff is a double, so fractional hours such as 0.5 can be stored. DelayedStart is
		/// text.
		/// </summary>
		public double HoursOff { get; set; }
		public string DelayedStart { get; set; }
	}
}
