/*
 * Maps a row of the SAP_VariableHeatingDuration table through sqlite-net: a double PSR and three
 * integer day columns named Days24_16, Days24_9 and Days16_9.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("SAP_VariableHeatingDuration")]
    public class EntitySAP_VariableHeatingDuration : EntityBase
    {
        public int Code { get; set; }
        public double PSR { get; set; }
        public int Days24_16 { get; set; }
        public int Days24_9 { get; set; }
        public int Days16_9 { get; set; }
    }
}
