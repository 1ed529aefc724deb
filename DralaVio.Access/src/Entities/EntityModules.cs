/*
 * Row of the SQLite table Modules linking a UserId to a module name under an auto-incremented Id.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("Modules")]
    public class EntityModules
        : EntityBase
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public int UserId { get; set; }

        public string Module { get; set; }
    }
}
