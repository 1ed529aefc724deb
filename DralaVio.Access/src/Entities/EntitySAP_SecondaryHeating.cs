/*
 * Maps a row of the SAP_SecondaryHeating table through sqlite-net: two order columns, a
 * HeatingCode, two type texts, integer Efficiency and HetasEfficiency, two bool flags and a
 * FlueType text.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("SAP_SecondaryHeating")]
    public class EntitySAP_SecondaryHeating : EntityBase
    {
        public int Code { get; set; }
        public int Order1 { get; set; }
        public int Order2 { get; set; }
        public int HeatingCode { get; set; }
        public string HeatingType1 { get; set; }
        public string HeatingType2 { get; set; }
        public int Efficiency { get; set; }
        public int HetasEfficiency { get; set; }
        public bool FluelessGasFire { get; set; }
        public bool ExcludeRDSAP { get; set; }
        public string FlueType { get; set; }
    }
}
