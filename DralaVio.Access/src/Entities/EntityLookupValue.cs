/*
 * Row of the SQLite table LookupValue: a named value carrying an AttributeId, with a
 * database-assigned Id.
 */
using SQLite;
using System;

namespace DralaVio.Access.Entities
{
    [Table("LookupValue")]
    public class EntityLookupValue : EntityBase
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public int AttributeId { get; set; }

        public String Name { get; set; }
    }
}
