/*
 * Maps a row of the SAP_DistributionLossFactors table through sqlite-net: a Code, an integer
 * Order, a double Factor and a MainsDistributionType text.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("SAP_DistributionLossFactors")]
    public class EntitySAP_DistributionLossFactors : EntityBase
    {
        public int Code { get; set; }
        public int Order { get; set; }
        public double Factor { get; set; }
        public string MainsDistributionType { get; set; }
    }
}
