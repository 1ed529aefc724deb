/*
 * Row of the SQLite table LookupRate: a rate with reference, collection, description, type, cost,
 * life with its unit, and unit of measure.
 */
using SQLite;
using System;

namespace DralaVio.Access.Entities
{
    [Table("LookupRate")]
    public class EntityLookupRate
        : EntityBase
    {
        /// <summary>
        /// SQLite assigns RateId on insert, and sqlite-net copies it back onto the object.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int RateId { get; set; }

        public String Reference { get; set; }

        public String Collection { get; set; }

        public String Description { get; set; }

        public String RateType { get; set; }

        public float Cost { get; set; }

        public int Life { get; set; }

        public String UOM { get; set; }

        public String LifeUnit { get; set; }
    }
}
