/*
 * Maps rows of the PCDF_Postcodes table, each holding a postcode's region, country, data type,
 * height and position plus three sets of twelve monthly values.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("PCDF_Postcodes")]
    public class EntityPCDF_Postcodes : EntityBase
    {
        public Int32 Code { get; set; }
        public String Postcode { get; set; }
        public DateTime DateUpdated { get; set; }
        public String Region { get; set; }
        public String Country { get; set; }
        public String DataType { get; set; }
        public Double HeightAboveSeaLevel { get; set; }
        /// <summary>
        /// Latitude and Longitude are plain Doubles, and the class does not constrain their ranges.
        /// </summary>
        public Double Latitude { get; set; }
        public Double Longitude { get; set; }
        /// <summary>
        /// MET, WS and SR each run from January to December as twelve named columns rather than an
        /// array. Code reading a month by index must map the index to the property name itself, for
        /// example month 3 to MET_Mar, WS_Mar and SR_Mar.
        /// </summary>
        public Double MET_Jan { get; set; }
        public Double MET_Feb { get; set; }
        public Double MET_Mar { get; set; }
        public Double MET_Apr { get; set; }
        public Double MET_May { get; set; }
        public Double MET_Jun { get; set; }
        public Double MET_Jul { get; set; }
        public Double MET_Aug { get; set; }
        public Double MET_Sep { get; set; }
        public Double MET_Oct { get; set; }
        public Double MET_Nov { get; set; }
        public Double MET_Dec { get; set; }
        /// <summary>
        /// The WS set uses the same month suffixes in the same order as MET, so one list of month
        /// names serves both.
        /// </summary>
        public Double WS_Jan { get; set; }
        public Double WS_Feb { get; set; }
        public Double WS_Mar { get; set; }
        public Double WS_Apr { get; set; }
        public Double WS_May { get; set; }
        public Double WS_Jun { get; set; }
        public Double WS_Jul { get; set; }
        public Double WS_Aug { get; set; }
        public Double WS_Sep { get; set; }
        public Double WS_Oct { get; set; }
        public Double WS_Nov { get; set; }
        public Double WS_Dec { get; set; }
        /// <summary>
        /// SR completes the third set. All 36 monthly columns are non-nullable Doubles that default
        /// to 0 on a new instance, so an unset month cannot be told apart from a zero reading.
        /// </summary>
        public Double SR_Jan { get; set; }
        public Double SR_Feb { get; set; }
        public Double SR_Mar { get; set; }
        public Double SR_Apr { get; set; }
        public Double SR_May { get; set; }
        public Double SR_Jun { get; set; }
        public Double SR_Jul { get; set; }
        public Double SR_Aug { get; set; }
        public Double SR_Sep { get; set; }
        public Double SR_Oct { get; set; }
        public Double SR_Nov { get; set; }
        public Double SR_Dec { get; set; }
    }
}
