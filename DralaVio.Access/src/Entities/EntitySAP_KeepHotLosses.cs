/*
 * Maps a row of the SAP_KeepHotLosses table through sqlite-net: construction type and keep-hot
 * facility text, a bool CalculateKeepHotLoss flag and a double KeepHotLoss.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("SAP_KeepHotLosses")]
    public class EntitySAP_KeepHotLosses : EntityBase
    {
        public int Code { get; set; }
        public int Order { get; set; }
        public bool CalculateKeepHotLoss { get; set; }
        public string ConstructionType { get; set; }
        public string KeepHotFacility { get; set; }
        public double KeepHotLoss { get; set; }
    }
}
