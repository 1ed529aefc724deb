using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    /// <summary>
    /// Stores named location groups, with a flag that marks groups as mobile.
    /// </summary>
    [Table("LocationGroup")]
    public class EntityLocationGroup
        : EntityBase
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public String Name { get; set; }

        /// <summary>
        /// Stored by SQLite-net as an integer column.
        /// </summary>
        public Boolean IsMobile { get; set; }

        /// <summary>
        /// The Id of the group this one sits under; 0 for a top-level group.
        /// </summary>
        public int ParentId { get; set; }
    }
}
