/*
 * Maps rows of the PCDF_MH_HeatingControlsRequirements table. BitNumber is held as a string, so it
 * must be parsed before any numeric use.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("PCDF_MH_HeatingControlsRequirements")]
    public class EntityPCDF_MH_HeatingControlsRequirements : EntityBase
    {
        public Int32 Code { get; set; }
        public String BitNumber { get; set; }
        public String Description { get; set; }
        public DateTime DateUpdated { get; set; }
    }
}
