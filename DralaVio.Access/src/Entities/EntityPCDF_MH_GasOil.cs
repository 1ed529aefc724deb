/*
 * Maps one row of the SQLite table PCDF_MH_GasOil to an object through the sqlite-net table
 * attribute, with one column per public read-write property. Besides identity, range and
 * efficiency figures, it carries a hot water store block, two sets of hot water test results and
 * keep-hot settings. No value in the class is derived from another, so related columns such as the
 * test energies and loss factors must each be set on their own.
 */
using System;
namespace DralaVio.Access.Entities
{
    [SQLite.TableAttribute("PCDF_MH_GasOil")]
    public class EntityPCDF_MH_GasOil : EntityBase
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
        public string MountingPosition { get; set; }
        public string ExposureRating { get; set; }
        public string MainType { get; set; }
        public string SubType { get; set; }
        /// <summary>
        /// SubTypeTable and SubTypeIndex are plain integers stored next to the SubType text. The
        /// class does not check that the three agree.
        /// </summary>
        public int SubTypeTable { get; set; }
        public int SubTypeIndex { get; set; }
        public string Condensing { get; set; }
        public string FlueType { get; set; }
        public string FanAssistance { get; set; }
        public double BoilerPowerBottomOfRange { get; set; }
        public double BoilerPowerTopOfRange { get; set; }
        public string EfficiencyClass { get; set; }
        public double Efficiency { get; set; }
        public double EfficiencyWinter { get; set; }
        public double EfficiencySummer { get; set; }
        public double EfficiencyHotWater { get; set; }
        public double EfficiencyHotWater2 { get; set; }
        public double EfficiencySAP2005 { get; set; }
        public string EfficiencyCategory { get; set; }
        public string TestGasForLPG { get; set; }
        public string TestCorrectionForLPG { get; set; }
        public string SAPequationUsed { get; set; }
        public string Ignition { get; set; }
        public string BurnerControl { get; set; }
        public double ElectricalPowerBoilerFiring { get; set; }
        public double ElectricalPowerBoilerNotFiring { get; set; }
        public string StoreType { get; set; }
        /// <summary>
        /// StoreLoss is text and StoreHeatLoss is an integer. They are separate columns, each set
        /// independently.
        /// </summary>
        public string StoreLoss { get; set; }
        public string SeparateStore { get; set; }
        public double StoreVolume { get; set; }
        public double StoreSolarVolume { get; set; }
        /// <summary>
        /// Insulation thickness, store temperature and store heat loss are ints, so they cannot
        /// hold fractional values.
        /// </summary>
        public int StoreInsulationThickness { get; set; }
        public string StoreInsulationType { get; set; }
        public int StoreTemperature { get; set; }
        public int StoreHeatLoss { get; set; }
        public string SeparateDHWTests { get; set; }
        /// <summary>
        /// Test 1 and Test 2 each store fuel, electrical and rejected energy plus a storage loss
        /// factor. F3 has no test block of its own, and every one of these is an independent
        /// column.
        /// </summary>
        public double FuelEnergyHW_Test1 { get; set; }
        public double ElectricalEnergyHW_Test1 { get; set; }
        public double RejectedEnergyHW_Test1 { get; set; }
        public double StorageLossFactor_F1 { get; set; }
        public double FuelEnergyHW_Test2 { get; set; }
        public double ElectricalEnergyHW_Test2 { get; set; }
        public double RejectedEnergyHW_Test2 { get; set; }
        public double StorageLossFactor_F2 { get; set; }
        public double StorageLossFactor_F3 { get; set; }
        public string KeepHotFacility { get; set; }
        public string KeepHotTimer { get; set; }
        public double KeepHotElectric { get; set; }
        /// <summary>
        /// ControlCapabilities is a single int, and the class does not split it into parts.
        /// </summary>
        public int ControlCapabilities { get; set; }
    }
}
