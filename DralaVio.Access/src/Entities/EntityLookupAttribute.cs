/*
 * Row of the SQLite table LookupAttribute: a named attribute with a data type, list position and
 * pick-list, cloning and mobile flags.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("LookupAttribute")]
    public class EntityLookupAttribute 
        : EntityBase
    {
        [PrimaryKey]
        public int Id { get; set; }

        public string Name { get; set; }

        public string DataType { get; set; }

        public bool IsPickList { get; set; }

        public Int16 ListOrder { get; set; }

        public bool IsCloneable { get; set; }

        public bool IsMobile { get; set; }

        /// <summary>
        /// Ignore keeps Reference out of the table, so a save and reload loses its value.
        /// </summary>
        [Ignore]
        public int Reference { get; set; }
    }
}
