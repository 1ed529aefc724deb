/*
 * Maps a row of the SAP_HeatingSystemControls table through sqlite-net: a HeatingCode column,
 * integer and double adjustments, bool flags, an EnergyRating and ControlType text with a Welsh
 * counterpart.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("SAP_HeatingSystemControls")]
    public class EntitySAP_HeatingSystemControls : EntityBase
    {
        public int Code { get; set; }
        public int ControlNumber { get; set; }
        public int ControlOrder { get; set; }
        public int HeatingCode { get; set; }
        public string ControlType { get; set; }
        public int EfficiencyAdjustment { get; set; }
        public int Group { get; set; }
        public double TemperatureAdjustment { get; set; }
        /// <summary>
        /// sqlite-net stores the four bool columns as integers 0 and 1.
        /// </summary>
        public bool Compliant { get; set; }
        public bool CompliantElectric { get; set; }
        public bool Exclude { get; set; }
        public bool ExcludeRDSAP { get; set; }
        public int EnergyRating { get; set; }
        public string ControlType_Welsh { get; set; }
    }
}
