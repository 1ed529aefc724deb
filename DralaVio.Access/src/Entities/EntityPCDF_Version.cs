/*
 * Maps rows of the PCDF_Version table, each holding a PCDFVersion string and its PCDFDate.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("PCDF_Version")]
    public class EntityPCDF_Version : EntityBase
    {
        public Int32 Code { get; set; }
        public String PCDFVersion { get; set; }
        public DateTime PCDFDate { get; set; }
    }
}
