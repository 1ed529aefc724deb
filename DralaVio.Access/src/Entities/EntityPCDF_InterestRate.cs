/*
 * Maps rows of the PCDF_InterestRate table, each holding one Double rate with its update date.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("PCDF_InterestRate")]
    public class EntityPCDF_InterestRate : EntityBase
    {
        public Int32 Code { get; set; }
        public Double InterestRate { get; set; }
        public DateTime DateUpdated { get; set; }
    }
}
