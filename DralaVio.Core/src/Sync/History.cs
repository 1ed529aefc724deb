/*
 * Records a single sync run and its step items, and reads past runs back from the database. A new
 * run is made with the parameterless constructor, started with BeginSyncHistory, filled with
 * AddHistoryItem and stored by EndSyncHistory, which inserts the run before its items. Runs built
 * from a stored entity are read only and load their items on demand with LoadHistoryItems.
 */
using DralaVio.Access;
using DralaVio.Access.Entities;
using System;
using System.Collections.Generic;

namespace DralaVio.Core.Sync
{
    public class History
    {
        /// <summary>
        /// Reads the key of the wrapped entity, so it needs an entity to be set. Items use it as
        /// their parent key when saved.
        /// </summary>
        internal Int32 Id
        {
            get
            {
                return HistoryEntity.HistoryId;
            }
        }

        public Boolean CanStart { get; private set; }
        public IList<HistoryItem> HistoryItems { get; internal set; }

        public String TimeOfSync
        {
            get
            {
                // Uses a 12-hour clock with an AM/PM designator, so 14:05:09 shows as 02:05:09 PM.
                return HistoryEntity.SyncOn.ToString("hh:mm:ss tt");
            }
        }


        public DateTime SyncDateTime
        {
            get
            {
                return HistoryEntity.SyncOn;
            }
        }

        public Boolean IsOverallSuccess
        {
            get
            {
                return HistoryEntity.IsSuccess;
            }
        }

        public Type SyncType
        {
            get
            {
                // Casts the stored integer back to the enum. A value outside 1 to 3 still casts,
                // but it matches no named member.
                return (Type) HistoryEntity.SyncType;
            }
        }


        public enum Type
        {
            CoreDownload = 1,
            AddressDownload = 2,
            AddressUpload = 3
        }

        internal History()
        {
            CanStart = true;
            HistoryItems = new List<HistoryItem>();
        }


        internal History(EntitySyncHistory entity) : this()
        {
            // Loaded runs start blocked, so BeginSyncHistory throws on them instead of replacing
            // the stored entity.
            CanStart = false;
            HistoryEntity = entity;
        }

        private EntitySyncHistory HistoryEntity { get; set; }

        public void BeginSyncHistory(Type syncType)
        {

            if (!CanStart)
                throw new SyncException("Cannot start to record SyncHistory.  This sync history object is now read only.");

            // Blocks a second start, so each object records at most one run.
            CanStart = false;
            HistoryItems.Clear();

            HistoryEntity = new EntitySyncHistory();
            HistoryEntity.SyncOn = DateTime.Now;
            HistoryEntity.SyncType = (Int32)syncType;
            HistoryEntity.IsSuccess = true;

        }

        /// <summary>
        /// Needs BeginSyncHistory first, since that is where the entity written here is created.
        /// </summary>
        public void EndSyncHistory(Boolean successful)
        {

            HistoryEntity.IsSuccess = successful;

            // The run is inserted before its items, so each item reads History.Id after this
            // insert.
            LifespanDatabaseAccess<EntitySyncHistory>.Create().Insert(HistoryEntity);

            var historyItemAccess = LifespanDatabaseAccess<EntitySyncHistoryItem>.Create();
            
            foreach (HistoryItem item in HistoryItems)
                item.Save(historyItemAccess);

        }

        /// <summary>
        /// Items written without a flag are failure notes, so the flag defaults to false.
        /// </summary>
        public void AddHistoryItem(HistoryItem.Type itemType, String description, Boolean isSuccess = false)
        {
            HistoryItem item = new HistoryItem(this, itemType, description, isSuccess);
            HistoryItems.Add(item);

        }

        public void LoadHistoryItems()
        {
            LoadHistoryItems(LifespanDatabaseAccess<EntitySyncHistoryItem>.Create());
        }

        internal void LoadHistoryItems(LifespanDatabaseAccess<EntitySyncHistoryItem> access)
        {
            // Loads only for a stored run and only while the list is empty, so repeated calls add
            // no duplicates.
            if (Id > 0 && HistoryItems.Count == 0)
            {
                foreach (EntitySyncHistoryItem item in access.Find(f=> f.HistoryId == Id))
                {
                    HistoryItems.Add(new HistoryItem(this, item));
                }
            }
        }

        public static void ClearHistory()
        {
            LifespanDatabaseAccess<EntitySyncHistory>.Create().DeleteAll();
        }
     }
}
