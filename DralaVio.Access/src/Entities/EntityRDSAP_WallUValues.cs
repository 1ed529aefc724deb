/*
 * Maps a row of the RDSAP_WallUValues table through sqlite-net: two integer order columns, Region,
 * WallConstruction and WallInsulation text, and one double for each age band from AgeBandA to
 * AgeBandL.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("RDSAP_WallUValues")]
    public class EntityRDSAP_WallUValues : EntityBase
    {
        public int Code { get; set; }
        public int Order1 { get; set; }
        public int Order2 { get; set; }
        public string Region { get; set; }
        public string WallConstruction { get; set; }
        public string WallInsulation { get; set; }
        /// <summary>
        /// These are the same twelve band columns as in RDSAP_WallThickness, so a band letter maps
        /// to the same property name in both tables.
        /// </summary>
        public double AgeBandA { get; set; }
        public double AgeBandB { get; set; }
        public double AgeBandC { get; set; }
        public double AgeBandD { get; set; }
        public double AgeBandE { get; set; }
        public double AgeBandF { get; set; }
        public double AgeBandG { get; set; }
        public double AgeBandH { get; set; }
        public double AgeBandI { get; set; }
        public double AgeBandJ { get; set; }
        public double AgeBandK { get; set; }
        public double AgeBandL { get; set; }
    }
}
