/*
 * Carries block 3 of a 9.94 energy survey as plain settable properties with no logic of their own.
 * On top of everything inherited from the 9.92 block, it adds six numbered NT slots, a present
 * flag and twelve NTACR values, floor area and volume, assumed and actual occupancy and
 * living-area temperature, energy figures split by use, and two boiler types. Whatever fills or
 * reads the block copies each value in and out by name, and any slot left unset stays null.
 */
namespace DralaVio.Core.Transfer
{
	/// <summary>
	/// Energy survey data block 3 of version 9.94, mirroring EntityRdSAPData_994_3 field for field: the fields of
	/// block 3 of version 9.92 and those below. Every field is nullable, so null means "not recorded".
	/// </summary>
	public class TransferRdSAPData_994_3 : TransferRdSAPData_992_3
	{
		/// <summary>
		/// Six NT slots follow, numbered 1 to 6, and each has the same eight fields. Type,
		/// description and the two fuels are text, while the energy and CO2 figures, saved and
		/// used, are numbers. Code that walks the slots must keep the suffix digit the same across
		/// all eight fields of a slot.
		/// </summary>
		public string NTType1 { get; set; }
		public string NTDescription1 { get; set; }
		public double? NTEnergySaved1 { get; set; }
		public double? NTCO2Saved1 { get; set; }
		public string NTFuelSaved1 { get; set; }
		public double? NTEnergyUsed1 { get; set; }
		public double? NTCO2Used1 { get; set; }
		public string NTFuelUsed1 { get; set; }
		public string NTType2 { get; set; }
		public string NTDescription2 { get; set; }
		public double? NTEnergySaved2 { get; set; }
		public double? NTCO2Saved2 { get; set; }
		public string NTFuelSaved2 { get; set; }
		public double? NTEnergyUsed2 { get; set; }
		public double? NTCO2Used2 { get; set; }
		public string NTFuelUsed2 { get; set; }
		public string NTType3 { get; set; }
		public string NTDescription3 { get; set; }
		public double? NTEnergySaved3 { get; set; }
		public double? NTCO2Saved3 { get; set; }
		public string NTFuelSaved3 { get; set; }
		public double? NTEnergyUsed3 { get; set; }
		public double? NTCO2Used3 { get; set; }
		public string NTFuelUsed3 { get; set; }
		public string NTType4 { get; set; }
		public string NTDescription4 { get; set; }
		public double? NTEnergySaved4 { get; set; }
		public double? NTCO2Saved4 { get; set; }
		public string NTFuelSaved4 { get; set; }
		public double? NTEnergyUsed4 { get; set; }
		public double? NTCO2Used4 { get; set; }
		public string NTFuelUsed4 { get; set; }
		public string NTType5 { get; set; }
		public string NTDescription5 { get; set; }
		public double? NTEnergySaved5 { get; set; }
		public double? NTCO2Saved5 { get; set; }
		public string NTFuelSaved5 { get; set; }
		public double? NTEnergyUsed5 { get; set; }
		public double? NTCO2Used5 { get; set; }
		public string NTFuelUsed5 { get; set; }
		public string NTType6 { get; set; }
		public string NTDescription6 { get; set; }
		public double? NTEnergySaved6 { get; set; }
		public double? NTCO2Saved6 { get; set; }
		public string NTFuelSaved6 { get; set; }
		public double? NTEnergyUsed6 { get; set; }
		public double? NTCO2Used6 { get; set; }
		public string NTFuelUsed6 { get; set; }
		/// <summary>
		/// NTACRPresent is a three-state flag, where null means not recorded. NTACRNumber is text,
		/// and NTACR1 to NTACR12 are twelve separate numeric values.
		/// </summary>
		public bool? NTACRPresent { get; set; }
		public string NTACRNumber { get; set; }
		public double? NTACR1 { get; set; }
		public double? NTACR2 { get; set; }
		public double? NTACR3 { get; set; }
		public double? NTACR4 { get; set; }
		public double? NTACR5 { get; set; }
		public double? NTACR6 { get; set; }
		public double? NTACR7 { get; set; }
		public double? NTACR8 { get; set; }
		public double? NTACR9 { get; set; }
		public double? NTACR10 { get; set; }
		public double? NTACR11 { get; set; }
		public double? NTACR12 { get; set; }
		/// <summary>
		/// Each assumed and actual pair keeps both values side by side, so setting one never
		/// replaces the other.
		/// </summary>
		public double? TotalFloorArea { get; set; }
		public double? TotalVolume { get; set; }
		public double? OccupancyAssumed { get; set; }
		public double? OccupancyActual { get; set; }
		public double? LivingAreaTemperatureAssumed { get; set; }
		public double? LivingAreaTemperatureActual { get; set; }
		/// <summary>
		/// The used and saved energy figures are stored separately. EnergyUsed_Total is its own
		/// stored field and is not computed from the others in this class.
		/// </summary>
		public double? EnergyUsed_MH1 { get; set; }
		public double? EnergyUsed_MH2 { get; set; }
		public double? EnergyUsed_SH { get; set; }
		public double? EnergyUsed_WH { get; set; }
		public double? EnergyUsed_PumpsAndFans { get; set; }
		public double? EnergyUsed_Lighting { get; set; }
		public double? EnergyUsed_Community_MH { get; set; }
		public double? EnergyUsed_Community_WH { get; set; }
		public double? EnergySaved_PV { get; set; }
		public double? EnergySaved_WT { get; set; }
		public double? EnergyUsed_Total { get; set; }
		/// <summary>
		/// Two boiler types held as text, the second in BoilerType_2.
		/// </summary>
		public string BoilerType { get; set; }
		public string BoilerType_2 { get; set; }
	}
}
