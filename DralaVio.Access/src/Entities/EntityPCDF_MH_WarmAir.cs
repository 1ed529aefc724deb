/*
 * Maps one row of the SQLite table PCDF_MH_WarmAir to an object through the sqlite-net table
 * attribute, with one column per public read-write property. The heater data comes first, followed
 * by a region of hot water store and test columns. The region only groups the source and does not
 * change the mapping.
 */
using System;

namespace DralaVio.Access.Entities
{
	[SQLite.TableAttribute("PCDF_MH_WarmAir")]
	public class EntityPCDF_MH_WarmAir:EntityBase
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
        /// <summary>
        /// Fuel is declared on the same line as LastYearOfManufacture, but it is an ordinary
        /// separate property and column.
        /// </summary>
        public string LastYearOfManufacture { get; set; }		public string Fuel { get; set; }
		public string MountingPosition { get; set; }
		public string HeatExchanger { get; set; }
		public string Condensing { get; set; }
		public string FlueType { get; set; }
		public string FanAssistance { get; set; }
		public string FanPosition { get; set; }
		public string FlowDirection { get; set; }
		public double OutputPowerBottomOfRange { get; set; }
		public double OutputPowerTopOfRange { get; set; }
		public string EfficiencyClass { get; set; }
		public string WarmAirFan { get; set; }
		public double SFP { get; set; }
		public string WaterPump { get; set; }
		public double PumpElectricity { get; set; }
		public string Ignition { get; set; }
		public string BurnerControl { get; set; }
		/// <summary>
		/// The firing rates and load efficiencies are independent doubles. The overall Efficiency
		/// has its own column and is not derived here from the full and minimum load figures.
		/// </summary>
		public double MaxFiringRate { get; set; }
		public double MinFiringRate { get; set; }
		public double EfficiencyFullLoad { get; set; }
		public double EfficiencyMinLoad { get; set; }
		public double Efficiency { get; set; }
		public double ElectricalPowerBoilerFiring { get; set; }
		public double ElectricalPowerBoilerNotFiring { get; set; }
		/// <summary>
		/// HWS and HWSType are text columns stored beside the hot water block, and the class does
		/// not tie the block's columns to them.
		/// </summary>
		public string HWS { get; set; }
		public string HWSType { get; set; }
		#region HWS
		public string StoreLoss { get; set; }
		public double StoreVolume { get; set; }
		public int StoreInsulationThickness { get; set; }
		public double StoreLossFactor { get; set; }
		public double EfficiencyHotWater { get; set; }
		public string SeparateDHWTests { get; set; }
		public double FuelEnergyHW_Test1 { get; set; }
		public double ElectricalEnergyHW_Test1 { get; set; }
		public double RejectedEnergyHW_Test1 { get; set; }
		public double StorageLossFactor_F1 { get; set; }
		public double FuelEnergyHW_Test2 { get; set; }
		public double ElectricalEnergyHW_Test2 { get; set; }
		public double RejectedEnergyHW_Test2 { get; set; }
		public double StorageLossFactor_F2 { get; set; }
		/// <summary>
		/// The third factor is named RejectedFactor_F3, unlike StorageLossFactor_F3 in the gas and
		/// oil entity. Code copying values between the two classes must map this field by hand.
		/// </summary>
		public double RejectedFactor_F3 { get; set; }
		#endregion
	}
}
