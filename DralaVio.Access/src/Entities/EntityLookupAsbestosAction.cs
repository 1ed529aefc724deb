/*
 * Row of the SQLite table LookupAsbestosAction: a code, a list position, a description and an
 * Active flag.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("LookupAsbestosAction")]
    public class EntityLookupAsbestosAction 
        : EntityBase
    {
        /// <summary>
        /// Id is a plain primary key with no AutoIncrement, so every insert must set it.
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; }

        public int Code { get; set; }

        public int OrderList { get; set; }

        public string Description { get; set; }

        public bool Active { get; set; }
    }
}
