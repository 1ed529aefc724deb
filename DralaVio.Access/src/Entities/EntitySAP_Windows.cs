/*
 * Maps a row of the SAP_Windows table through sqlite-net: three integer order columns,
 * construction, frame and air gap text, a double UValue with two double adjustments, and a
 * Category text.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("SAP_Windows")]
    public class EntitySAP_Windows : EntityBase
    {
        public int ConstructionCode { get; set; }
        public int ConstructionOrder { get; set; }
        public int FrameOrder { get; set; }
        public int AirGapOrder { get; set; }
        public string ConstructionType { get; set; }
        public string FrameType { get; set; }
        public string AirGap { get; set; }
        public double UValue { get; set; }
        public double ThermalBreakAdjustment { get; set; }
        public double RooflightAdjustment { get; set; }
        public string Category { get; set; }
    }
}
