/*
 * Maps a row of the SAP_Orientation table through sqlite-net: an integer code, an Orientation text
 * and a double Degrees.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("SAP_Orientation")]
    public class EntitySAP_Orientation : EntityBase
    {
        public int OrientationCode { get; set; }
        public string Orientation { get; set; }
        public double Degrees { get; set; }
    }
}
