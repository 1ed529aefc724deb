/*
 * Maps a row of the SAP_Climate table through sqlite-net. Beside the codes, an Order and the
 * Country and Region text, it holds three monthly series of twelve doubles each, prefixed MET_,
 * WS_ and SR_ and running January to December. Latitude, Longitude and HeightAboveSeaLevel follow
 * the series.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("SAP_Climate")]
    public class EntitySAP_Climate : EntityBase
    {
        public int Code { get; set; }
        /// <summary>
        /// RegionCode and RdRegionCode are two separate integer codes on the same row, so a lookup
        /// has to use whichever one matches its caller's numbering.
        /// </summary>
        public int RegionCode { get; set; }
        public int RdRegionCode { get; set; }
        public int Order { get; set; }
        public string Country { get; set; }
        public string Region { get; set; }
        /// <summary>
        /// Months are columns here, so reading month m means choosing one of twelve property names;
        /// MET_Mar is month 3.
        /// </summary>
        public double MET_Jan { get; set; }
        public double MET_Feb { get; set; }
        public double MET_Mar { get; set; }
        public double MET_Apr { get; set; }
        public double MET_May { get; set; }
        public double MET_Jun { get; set; }
        public double MET_Jul { get; set; }
        public double MET_Aug { get; set; }
        public double MET_Sep { get; set; }
        public double MET_Oct { get; set; }
        public double MET_Nov { get; set; }
        public double MET_Dec { get; set; }
        public double WS_Jan { get; set; }
        public double WS_Feb { get; set; }
        public double WS_Mar { get; set; }
        public double WS_Apr { get; set; }
        public double WS_May { get; set; }
        public double WS_Jun { get; set; }
        public double WS_Jul { get; set; }
        public double WS_Aug { get; set; }
        public double WS_Sep { get; set; }
        public double WS_Oct { get; set; }
        public double WS_Nov { get; set; }
        public double WS_Dec { get; set; }
        public double SR_Jan { get; set; }
        public double SR_Feb { get; set; }
        public double SR_Mar { get; set; }
        public double SR_Apr { get; set; }
        public double SR_May { get; set; }
        public double SR_Jun { get; set; }
        public double SR_Jul { get; set; }
        public double SR_Aug { get; set; }
        public double SR_Sep { get; set; }
        public double SR_Oct { get; set; }
        public double SR_Nov { get; set; }
        public double SR_Dec { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double HeightAboveSeaLevel { get; set; }
    }
}
