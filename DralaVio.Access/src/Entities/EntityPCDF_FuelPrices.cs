/*
 * Maps rows of the PCDF_FuelPrices table, giving each fuel its category, type, prices and emission
 * and energy factors.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("PCDF_FuelPrices")]
    public class EntityPCDF_FuelPrices : EntityBase
    {
        public int Code { get; set; }
        public int FuelCode { get; set; }
        /// <summary>
        /// FuelCodeOLD is a second, independent code column beside FuelCode.
        /// </summary>
        public int FuelCodeOLD { get; set; }
        public int Order { get; set; }
        public string FuelCategory { get; set; }
        public string FuelType { get; set; }
        public double AdditionalPrice { get; set; }
        public double UnitPrice { get; set; }
        public double CO2Emissions { get; set; }
        public double CO2EmissionsTER { get; set; }
        public double PrimaryEnergyFactor { get; set; }
        public double FuelFactor { get; set; }
        public double EFA { get; set; }
        public double AdditionalPriceLatest { get; set; }
        public double UnitPriceLatest { get; set; }
        /// <summary>
        /// DateUpdated is nullable here, unlike on the other PCDF entities, so a missing date reads
        /// as null rather than DateTime.MinValue.
        /// </summary>
        public System.DateTime? DateUpdated { get; set; }
    }
}
