/*
 * Row of the SQLite table LookupAsbestosElement: a code, a sort position and a description.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("LookupAsbestosElement")]
    public class EntityLookupAsbestosElement 
        : EntityBase
    {

        /// <summary>
        /// The caller sets Id, because the database does not generate it.
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; }

        public int Code { get; set; }

        public int OrderList { get; set; }

        public string Description { get; set; }
    }
}
