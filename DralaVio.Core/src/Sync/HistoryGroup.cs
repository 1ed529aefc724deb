/*
 * Reads all stored sync runs newest first and splits them into one group per calendar day for
 * display. Each group is labelled Today, Yesterday or a day-month-year date. Grouping relies on
 * the descending order: a new group starts whenever a run's date differs from the current group's
 * date.
 */
using DralaVio.Access;
using DralaVio.Access.Entities;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace DralaVio.Core.Sync
{
    public class HistoryGroup : ObservableCollection<History>
    {
        #region Properties
        public String SyncDate { get; set; }
        internal DateTime SyncedOn { get; set; }
        #endregion
    }

    public class HistoryGroupCollection : ObservableCollection<HistoryGroup>
    {
        /// <summary>
        /// Protected, so collections are built through Get.
        /// </summary>
        protected HistoryGroupCollection()
        { }

        public static HistoryGroupCollection Get()
        {

            IOrderedEnumerable<EntitySyncHistory> data = LifespanDatabaseAccess<EntitySyncHistory>.Create().GetAll().OrderByDescending(o=> o.SyncOn);

            HistoryGroupCollection groups = new HistoryGroupCollection();
            HistoryGroup currentGroup = null;

            foreach (var item in data)
            {

              if (currentGroup == null)
              {
                    currentGroup = new HistoryGroup();
                    currentGroup.SyncedOn = item.SyncOn.Date;
                    // Only the first group can be labelled Today, since later groups have strictly
                    // earlier dates.
                    if (item.SyncOn.Date == DateTime.Today)
                        currentGroup.SyncDate = "Today";
                    else if (item.SyncOn.Date == DateTime.Today.AddDays(-1).Date)
                        currentGroup.SyncDate = "Yesterday";
                    else
                        currentGroup.SyncDate = item.SyncOn.ToString("dd-MM-yyyy");

                    groups.Add(currentGroup);
              }
              else if (item.SyncOn.Date != currentGroup.SyncedOn)
              {
                    currentGroup = new HistoryGroup();
                    currentGroup.SyncedOn = item.SyncOn.Date;
                    if (item.SyncOn.Date == DateTime.Today.AddDays(-1).Date)
                        currentGroup.SyncDate = "Yesterday";
                    else
                        currentGroup.SyncDate = item.SyncOn.ToString("dd-MM-yyyy");
                    groups.Add(currentGroup);
              }

              currentGroup.Add(new History(item));
            }

            return groups;
        }

    }
}
