/*
 * Maps one row of the sqlite-net table FRAComments: comment text tied to a PropertyId and
 * LifespanReference, with a Sequence number and an IsAction flag.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("FRAComments")]
    public class EntityFRAComments : EntityModifiableBase
    {
        #region Constructors
        public EntityFRAComments(String key, Int32 propertyId, Int32 lifespanReference, String comments, Int32 sequence, Boolean isAction)
        {
            Key = key;
            PropertyId = propertyId;
            LifespanReference = lifespanReference;
            Comments = comments;
            Sequence = sequence;
            IsAction = isAction;
        }

        /// <summary>
        /// sqlite-net needs this parameterless constructor to create objects for the rows it reads.
        /// </summary>
        public EntityFRAComments() { }
        #endregion

        #region Properties

        /// <summary>
        /// Key is not auto-incremented, so the caller supplies it, and inserting a duplicate Key
        /// fails.
        /// </summary>
        [PrimaryKey]
        public string Key { get; set; }
        public int PropertyId { get; set; }
        public int LifespanReference { get; set; }
        public string Comments { get; set; }
        public int Sequence { get; set; }
        public bool IsAction { get; set; }
        #endregion
    }
}
