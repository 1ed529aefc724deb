/*
 * Maps each row of the ED_PreviousEPCReason table to a country, a numeric reason code, its text
 * and a display order.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("ED_PreviousEPCReason")]
    public class EntityED_PreviousEPCReason : EntityBase
    {
        public Int32 Code { get; set; }
        public String Country { get; set; }
        public Int32 ReasonCode { get; set; }
        public String ReasonText { get; set; }
        public Int32 DisplayOrder { get; set; }
    }
}
