/*
 * Row of the SQLite table LookupAsbestosLocation2 with a caller-assigned Id, a code and a
 * description.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("LookupAsbestosLocation2")]
    public class EntityLookupAsbestosLocation2 
        : EntityBase
    {
        [PrimaryKey]
        public int Id { get; set; }

        public int Code { get; set; }

        /// <summary>
        /// Nullable, so a row may have no ordering value.
        /// </summary>
        public Nullable<int> OrderList { get; set; }

        public string Description { get; set; }
    }
}
