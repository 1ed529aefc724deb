/*
 * Maps a row of the SAP_SecondaryFraction table through sqlite-net: a double PSR and four doubles
 * for the heating durations 24, 16, 11 and V.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("SAP_SecondaryFraction")]
    public class EntitySAP_SecondaryFraction : EntityBase
    {
        public int Code { get; set; }
        public double PSR { get; set; }
        public double HeatingDuration24 { get; set; }
        public double HeatingDuration16 { get; set; }
        public double HeatingDuration11 { get; set; }
        public double HeatingDurationV { get; set; }
    }
}
