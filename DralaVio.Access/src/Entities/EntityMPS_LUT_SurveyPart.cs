/*
 * Row of the SQLite table MPS_LUT_SurveyPart: a named survey part with a ParentId and a list
 * position, keyed by a database-assigned SurveyPartId.
 */
using SQLite;
using System;

namespace DralaVio.Access.Entities
{
    [Table("MPS_LUT_SurveyPart")]
    public class EntityMPS_LUT_SurveyPart : EntityBase
    {
        [PrimaryKey, AutoIncrement]
        public int SurveyPartId { get; set; }

        public int ParentId { get; set; }

        public String Name { get; set; }

        public Int16 ListOrder { get; set; }
    }
}
