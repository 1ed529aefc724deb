/*
 * Row of the SQLite table MPS_LUT_Component: a named component carrying an AttributeId and rate
 * details (reference, type, cost, life and units).
 */
using SQLite;
using System;

namespace DralaVio.Access.Entities
{
    [Table("MPS_LUT_Component")]
    public class EntityMPS_LUT_Component
        : EntityBase
    {
        public int AttributeId { get; set; }

        /// <summary>
        /// The database assigns ComponentId on insert.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int ComponentId { get; set; }

        public String Name { get; set; }

        public String Reference { get; set; }

        public String RateType { get; set; }

        public float Cost { get; set; }

        public int Life { get; set; }

        public String UOM { get; set; }

        public String LifeUnit { get; set; }

    }
}
