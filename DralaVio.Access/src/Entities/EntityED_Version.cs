/*
 * Maps rows of the ED_Version table, each holding a version string and its date.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("ED_Version")]
    public class EntityED_Version : EntityBase
    {
        public Int32 Code { get; set; }
        public String EDVersion { get; set; }
        public DateTime EDDate { get; set; }
    }
}
