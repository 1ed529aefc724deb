/*
 * Maps a row of the SAP_WSCF table through sqlite-net: TerrainType and Description text, an
 * integer Height and a double Factor.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("SAP_WSCF")]
    public class EntitySAP_WSCF : EntityBase
    {
        public int Code { get; set; }
        public string TerrainType { get; set; }
        public string Description { get; set; }
        public int Height { get; set; }
        public double Factor { get; set; }
    }
}
