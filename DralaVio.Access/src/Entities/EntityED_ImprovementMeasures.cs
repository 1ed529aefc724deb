/*
 * Maps rows of the ED_ImprovementMeasures table onto plain settable properties through the SQLite
 * library's Table attribute. The recommendation text has a base set of RecAction, RecTitle and
 * RecText columns, plus a parallel set for each of three further variants named by suffix.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("ED_ImprovementMeasures")]
    public class EntityED_ImprovementMeasures : EntityBase
    {
        public Int32 Code { get; set; }
        public Int32 Order { get; set; }
        public String RecNumber { get; set; }
        public String ItemCode { get; set; }
        public String Category { get; set; }
        public String Measure { get; set; }
        public String RecAction { get; set; }
        public String RecTitle { get; set; }
        public String RecText { get; set; }
        /// <summary>
        /// Each suffixed group repeats the same three columns, so adding a variant means adding all
        /// three properties with matching suffixes.
        /// </summary>
        public String RecAction_Welsh { get; set; }
        public String RecTitle_Welsh { get; set; }
        public String RecText_Welsh { get; set; }
        public String RecAction_Scotland { get; set; }
        public String RecTitle_Scotland { get; set; }
        public String RecText_Scotland { get; set; }
        public String RecAction_NI { get; set; }
        public String RecTitle_NI { get; set; }
        public String RecText_NI { get; set; }
    }
}
