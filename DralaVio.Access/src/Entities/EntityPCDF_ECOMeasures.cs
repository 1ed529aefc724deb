/*
 * Maps rows of the PCDF_ECOMeasures table. The three eligibility columns are strings, not
 * Booleans, so their content is compared as text rather than tested as true or false.
 */
using SQLite;
using System;

namespace DralaVio.Access.Entities
{
    [Table("PCDF_ECOMeasures")]
    public class EntityPCDF_ECOMeasures : EntityBase
    {
        public int Code { get; set; }
        public String RecType { get; set; }
        public int LifeTime { get; set; }
        public String CEROEligible { get; set; }
        public String CSCOEligible { get; set; }
        public String HHCROEligible { get; set; }
        public double InUseFactor { get; set; }
        public System.DateTime DateUpdated { get; set; }
    }
}
