/*
 * Row of the SQLite table LookupAsbestosLocation1: a code, a list position and a description under
 * a caller-assigned Id.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("LookupAsbestosLocation1")]
    public class EntityLookupAsbestosLocation1 
        : EntityBase
    {
        [PrimaryKey]
        public int Id { get; set; }

        public int Code { get; set; }

        public int ListOrder { get; set; }

        public string Description { get; set; }
    }
}
