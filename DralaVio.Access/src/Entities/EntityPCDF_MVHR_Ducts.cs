/*
 * Maps a row of the PCDF_MVHR_Ducts table through sqlite-net: the ten shared product header
 * columns plus a single DuctType text column, matched to properties by name.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("PCDF_MVHR_Ducts")]
    public class EntityPCDF_MVHR_Ducts : EntityBase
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
        public string DuctType { get; set; }
    }
}
