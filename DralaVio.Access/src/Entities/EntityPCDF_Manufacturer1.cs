/*
 * Maps rows of the PCDF_Manufacturer1 table, each holding a manufacturer's name, four address
 * lines with town, county, postcode and country, and telephone and Internet text.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("PCDF_Manufacturer1")]
    public class EntityPCDF_Manufacturer1 : EntityBase
    {
        /// <summary>
        /// ManufacturerCode takes the place of the Code column that the other entities in this
        /// namespace declare.
        /// </summary>
        public Int32 ManufacturerCode { get; set; }
        public String Manufacturer { get; set; }
        public String Address1 { get; set; }
        public String Address2 { get; set; }
        public String Address3 { get; set; }
        public String Address4 { get; set; }
        public String Town { get; set; }
        public String County { get; set; }
        public String Postcode { get; set; }
        public String Country { get; set; }
        public String Telephone { get; set; }
        public String Internet { get; set; }
    }
}
