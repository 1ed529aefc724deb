/*
 * Wraps one RdSAP improvements entity, fills it from a transfer object and writes it through a
 * shared connection.
 */
using DralaVio.Core.Transfer;
using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Core
{
    public class RdSAPObj : ObjectBase
    {
        /// <summary>
        /// Created empty and reused, so setting from a transfer object touches only the rating and
        /// property id; other fields keep their defaults.
        /// </summary>
        EntityRdSAPImprovements992 mEntityIm;

        public RdSAPObj() { mEntityIm = new EntityRdSAPImprovements992(); }

        /// <summary>
        /// Only the connection overload writes; this one throws.
        /// </summary>
        public override void Save() { throw new System.NotImplementedException(); }

        public override void Save(LifespanSharedConnection connection)
        {
            LifespanDatabaseAccess<EntityRdSAPImprovements992>.Create(connection).InsertOrReplace(mEntityIm);
        }

        public void SetFromTransferObject(int propertyId, TransferRdSAPImprovements improvements)
        {
            mEntityIm.Current_SAPRating = improvements.Saprating;
            mEntityIm.PropertyId = propertyId;
        }

        public static RdSAPObj FromTransferObject(int propertyId, TransferRdSAPImprovements improvements)
        {
            RdSAPObj obj = new RdSAPObj();
            obj.SetFromTransferObject(propertyId, improvements);
            return obj;
        }

    }
}
