/*
 * Maps a row of the SAP_HeatingSystems table through sqlite-net, one property per column by name.
 * Each row combines text describing the system and its fuel, integer group, category and type
 * codes, a long run of bool flags for tariffs and boiler features, and three integer efficiencies.
 * It also holds the doubles Responsiveness and SecondaryHeatingFraction and two further texts,
 * FlueType and PrimaryHeatingFuelRDSAP.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("SAP_HeatingSystems")]
    public class EntitySAP_HeatingSystems : EntityBase
    {
        public int Code { get; set; }
        public int HeatingCode { get; set; }
        public string PrimaryHeatingType { get; set; }
        public string PrimaryHeatingFuel { get; set; }
        public string BoilerType { get; set; }
        public string BoilerOptions { get; set; }
        public int Group { get; set; }
        public int HeatingCategory { get; set; }
        /// <summary>
        /// The four Tariff flags and SevenHourOffPeakHeatPumpTariff are separate bools, so one row
        /// can mark several tariffs at once.
        /// </summary>
        public bool TariffStandard { get; set; }
        public bool Tariff7 { get; set; }
        public bool Tariff10 { get; set; }
        public bool Tariff18 { get; set; }
        public bool Tariff24 { get; set; }
        public bool SevenHourOffPeakHeatPumpTariff { get; set; }
        public bool AutoCombi { get; set; }
        public bool AutoFanAssisted { get; set; }
        public bool Combi { get; set; }
        public bool Condensing { get; set; }
        public bool FGHRS { get; set; }
        public int EfficiencyWinter { get; set; }
        public int EfficiencySummer { get; set; }
        public int EfficiencyWater { get; set; }
        public bool ElectricCPSU { get; set; }
        public bool Flue { get; set; }
        public bool FanAssisted { get; set; }
        public bool FluelessGasFire { get; set; }
        public bool WetSystem { get; set; }
        public bool GasOilBoiler { get; set; }
        public bool ElectricBoiler { get; set; }
        public bool SolidFuelBoiler { get; set; }
        public int HeatingType { get; set; }
        public int HeatPumpType { get; set; }
        public int HetasEfficiency { get; set; }
        public bool OilPump { get; set; }
        public double Responsiveness { get; set; }
        public double SecondaryHeatingFraction { get; set; }
        public bool StorageCombi { get; set; }
        public bool SystemTypeThermalStore { get; set; }
        /// <summary>
        /// EmitterType is stored as a bool, so it holds only two states.
        /// </summary>
        public bool EmitterType { get; set; }
        public bool WarmAir { get; set; }
        public bool ExcludeRDSAP { get; set; }
        public string FlueType { get; set; }
        /// <summary>
        /// This is a second fuel text beside PrimaryHeatingFuel, and each caller picks which of the
        /// two it reads.
        /// </summary>
        public string PrimaryHeatingFuelRDSAP { get; set; }
    }
}
