/*
 * Maps a row of the PCDF_MV_Factors table through sqlite-net: a Code and MainType, two numbered
 * sets of five double factors, and a DateUpdated column placed after them.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [TableAttribute("PCDF_MV_Factors")]
    public class EntityPCDF_MV_Factors: EntityBase
    {
        public int Code { get; set; }
        public string MainType { get; set; }
        /// <summary>
        /// Sets 1 and 2 share one layout: three SFP values named Flexible, Rigid and None, then
        /// MVHR Insulated and Uninsulated.
        /// </summary>
        public double SFP_Flexible_1 { get; set; }
        public double SFP_Rigid_1 { get; set; }
        public double SFP_None_1 { get; set; }
        public double MVHR_Insulated_1 { get; set; }
        public double MVHR_Uninsulated_1 { get; set; }

        public double SFP_Flexible_2 { get; set; }
        public double SFP_Rigid_2 { get; set; }
        public double SFP_None_2 { get; set; }
        public double MVHR_Insulated_2 { get; set; }
        public double MVHR_Uninsulated_2 { get; set; }
        public DateTime DateUpdated { get; set; }
    }
}
