/*
 * Row of the SQLite table MPS_LUT_Value: a named value with an AttributeId and a list position,
 * keyed by a database-assigned ValueId.
 */
using SQLite;
using System;

namespace DralaVio.Access.Entities
{
    [Table("MPS_LUT_Value")]
    public class EntityMPS_LUT_Value
        : EntityBase
    {
        public int AttributeId { get; set; }

        [PrimaryKey, AutoIncrement]
        public int ValueId { get; set; }

        public String Name { get; set; }

        public Int16 ListOrder { get; set; }
    }
}
