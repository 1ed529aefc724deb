/*
 * Maps rows of the PCDF_Amendments table, each tying a ProductCode to a numbered amendment with
 * its description and two dates.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("PCDF_Amendments")]
    public class EntityPCDF_Amendments : EntityBase
    {
        public Int32 Code { get; set; }
        public Int32 ProductCode { get; set; }
        public Int32 AmendmentNumber { get; set; }
        public DateTime AmendmentDate { get; set; }
        public DateTime DateUpdated { get; set; }
        public String AmendmentDescription { get; set; }
        public String Internet { get; set; }
    }
}
