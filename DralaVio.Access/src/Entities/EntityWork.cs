/*
 * Maps one row of the sqlite-net table Work: quantity, cost, action date, completion flag,
 * condition and priority for a RateId and PropertyAttributeId.
 */
using System;
using SQLite;
using DralaVio.Access.Net;

namespace DralaVio.Access.Entities
{
    [Table("Work")]
    public class EntityWork : EntityModifiableBase
    {
        #region Properties
        /// <summary>
        /// On insert, sqlite-net sets Id from SQLite.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public int RateId { get; set; }
        public int PropertyAttributeId { get; set; }
        public float Quantity { get; set; }
        public DateTime ActionDate { get; set; }
        public float Cost { get; set; }
        public bool Completed { get; set; }
        public string Condition { get; set; }
        public string Priority { get; set; }
        #endregion End Properties
    }
}
