/*
 * Row of the SQLite table PropertyLocation pairing a Property_Id with a Location_Id, plus the
 * download and modification times from EntityModifiableBase.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("PropertyLocation")]
    public class EntityPropertyLocation
        : EntityModifiableBase
    {
        [PrimaryKey, AutoIncrement]
        public int PropertyLocation_Id { get; set; }

        public int Property_Id { get; set; }

        public int Location_Id { get; set; }
    }
}
