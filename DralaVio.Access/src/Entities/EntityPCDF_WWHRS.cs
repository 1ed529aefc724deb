/*
 * Maps a row of the PCDF_WWHRS table through sqlite-net: the shared product header, three type
 * texts, an integer HeatingCategory, the Efficiency, Factor and Fraction doubles, three integer
 * volumes and an Electricity double.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("PCDF_WWHRS")]
    public class EntityPCDF_WWHRS : EntityBase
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
        public string Type { get; set; }
        public string SystemType { get; set; }
        public string StorageType { get; set; }
        public int HeatingCategory { get; set; }
        public double Efficiency { get; set; }
        public double Factor { get; set; }
        public double Fraction { get; set; }
        /// <summary>
        /// The three volumes are whole numbers, while Efficiency, Factor, Fraction and Electricity
        /// are doubles.
        /// </summary>
        public int TestVolume { get; set; }
        public int LowVolume { get; set; }
        public int HighVolume { get; set; }
        public double Electricity { get; set; }
    }
}
