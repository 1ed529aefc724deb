/*
 * Maps rows of the PCDF_IndicativeCosts table, each holding cost ranges and in-use factors for one
 * RecType and RecNumber.
 */
using SQLite;
using System;

namespace DralaVio.Access.Entities
{
    [Table("PCDF_IndicativeCosts")]
    public class EntityPCDF_IndicativeCosts : EntityBase
    {
        public int Code { get; set; }
        public String RecType { get; set; }
        /// <summary>
        /// RecNumber is an int here but a String in EntityED_ImprovementMeasures, so matching the
        /// two needs a conversion.
        /// </summary>
        public int RecNumber { get; set; }
        public String CostRange { get; set; }
        public String CostType { get; set; }
        /// <summary>
        /// Costs A and B each have bottom and top values in four separate columns; nothing here
        /// checks that bottom does not exceed top.
        /// </summary>
        public double CostA_BottomOfRange { get; set; }
        public double CostB_BottomOfRange { get; set; }
        public double CostA_TopOfRange { get; set; }
        public double CostB_TopOfRange { get; set; }
        public int GDLifetime { get; set; }
        public double GDCost { get; set; }
        public String GDEligible { get; set; }
        public double SAPInUseFactor { get; set; }
        public double GDInUseFactor { get; set; }
        public double MinSAPIncrease { get; set; }
        public System.DateTime DateUpdated { get; set; }
    }
}
