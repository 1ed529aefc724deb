/*
 * Wraps one sync history item, either created new for a run in progress or loaded from the
 * database, and saves it under its parent run's key. IsSaved chooses between insert and update.
 */
using DralaVio.Access;
using DralaVio.Access.Entities;
using System;

namespace DralaVio.Core.Sync
{
    public class HistoryItem
    {
        public enum Type
        {
            Download = 1,
            Upload = 2,
            Error = 3
        }


        private EntitySyncHistoryItem EntityItem { get; set; }
        private Boolean IsSaved { get; set; }

        public String Description
        {
            get
            {
                return EntityItem.Description;
            }
        }

        public String ItemType
        {
            get
            {
                // Returns the enum member name, so a stored 3 reads as Error.
                return ((HistoryItem.Type)EntityItem.ItemType).ToString();
            }
        }

        public Boolean IsSuccess
        {
            get
            {
                return EntityItem.IsSuccess;
            }
        }

        private History History { get; set; }

        internal HistoryItem(History history, Type type, String description, Boolean success)
        {
            this.History = history;
            EntityItem = new EntitySyncHistoryItem();
            EntityItem.ItemType = (Int32)type;
            EntityItem.Description = description;
            EntityItem.IsSuccess = success;
            IsSaved = false;
        }

        internal HistoryItem(History history, EntitySyncHistoryItem item)
        {
            this.History = history;
            EntityItem = item;
            IsSaved = true;
        }

        public void Save()
        {
            Save(LifespanDatabaseAccess<EntitySyncHistoryItem>.Create());
        }

        public void Save(LifespanDatabaseAccess<EntitySyncHistoryItem> access)
        {
            // Copied from the parent on each save, so the parent run must already hold its key.
            EntityItem.HistoryId = History.Id;

            // New items are inserted, and items loaded from the database are updated.
            if (!IsSaved)
                access.Insert(EntityItem);
            else
                access.Update(EntityItem);
        }

    }
}
