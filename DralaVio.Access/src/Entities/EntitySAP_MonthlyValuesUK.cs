/*
 * Maps a row of the SAP_MonthlyValuesUK table through sqlite-net; unlike SAP_Climate, months here
 * are rows keyed by the Month column, each with day counts and monthly doubles.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("SAP_MonthlyValuesUK")]
    public class EntitySAP_MonthlyValuesUK : EntityBase
    {
        public int Code { get; set; }
        public int Month { get; set; }
        public string Name { get; set; }
        public int NoOfDays { get; set; }
        public double HotWaterUse { get; set; }
        public double TemperatureRise { get; set; }
        public double SolarRadiation { get; set; }
        public double SolarDeclination { get; set; }
        public double WindSpeed { get; set; }
        public double ExternalTemperature { get; set; }
        public double WWHRS_G2 { get; set; }
        public double Solar_H4 { get; set; }
        /// <summary>
        /// WeekEndDays and WeekDays are separate ints from NoOfDays, and the class does not check
        /// them against its value.
        /// </summary>
        public int WeekEndDays { get; set; }
        public int WeekDays { get; set; }
    }
}
