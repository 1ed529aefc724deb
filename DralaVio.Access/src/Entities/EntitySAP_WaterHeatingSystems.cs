/*
 * Maps a row of the SAP_WaterHeatingSystems table through sqlite-net: an Order and a bool
 * Separator beside the HeatingCode, Category and SubCategory texts, the water heating type, an
 * integer Efficiency and an ExcludeRDSAP flag.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("SAP_WaterHeatingSystems")]
    public class EntitySAP_WaterHeatingSystems : EntityBase
    {
        public int Code { get; set; }
        public int Order { get; set; }
        public bool Separator { get; set; }
        public int HeatingCode { get; set; }
        public string Category { get; set; }
        public string SubCategory { get; set; }
        public string WaterHeatingType { get; set; }
        public int Efficiency { get; set; }
        public bool ExcludeRDSAP { get; set; }
    }
}
