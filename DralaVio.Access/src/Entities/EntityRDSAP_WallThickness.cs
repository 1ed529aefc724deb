/*
 * Maps a row of the RDSAP_WallThickness table through sqlite-net: a Code and WallConstruction
 * text, with one double for each age band.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("RDSAP_WallThickness")]
    public class EntityRDSAP_WallThickness : EntityBase
    {
        public int Code { get; set; }
        public string WallConstruction { get; set; }
        /// <summary>
        /// Age bands are columns rather than rows, so a lookup picks the row by construction and
        /// the column by band letter; band C reads AgeBandC, out of twelve columns from A to L.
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
