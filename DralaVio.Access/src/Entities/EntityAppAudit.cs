/*
 * Row of the SQLite table AppAudit, mapped by sqlite-net, holding an audit entry's date, numeric
 * type, text and technical detail.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("AppAudit")]
    public class EntityAppAudit : EntityBase
    {
        /// <summary>
        /// SQLite assigns Id on insert, and sqlite-net writes it back to the object.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public uint Id { get; set; }

        public DateTime AuditDate { get; set; }

        public int AuditType { get; set; }

        public string Text { get; set; }

        public string Technical { get; set; }
    }
}
