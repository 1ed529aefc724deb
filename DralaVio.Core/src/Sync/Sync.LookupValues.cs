/*
 * Downloads lookup values from the service and stores the new ones locally. Each downloaded value
 * is matched to a pick-list attribute by name, ignoring case, and is inserted only when that
 * attribute has no value of the same name. Progress is reported before and after the step, and a
 * sync history entry records the result.
 */
namespace DralaVio.Core.Sync
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;

    using Access;
    using Access.Net;
    using Access.Entities;

    using Transfer;

    /// <summary>
    /// Handles updating the app's local database
    /// </summary>
    public partial class Sync : IErrorCallback
    {
        /// <summary>
        /// Downloads <see cref="EntityLookupValue"/> records
        /// </summary>
        /// <param name="progress">Starting value for the syncing process</param>
        /// <param name="progressStep">Value to add to <paramref name="progress"/> when step is complete.</param>
        private async Task<bool> UpdateLookupValues(int progress, LifespanSharedConnection con, int progressStep = 5)
        {
            // The final argument is true here, while the completion update passes the computed
            // success flag.
            this.SendUpdate(CategoryCore, "Downloading Lookup Values...", progress, true);
            var success = false;
            try
            {
                var lookuprepo = LifespanDatabaseAccess<EntityLookupValue>.Create(con);
                var transferGroup = await this.IssueGetRequest<TransferLookupValue>(this.GetServiceUrl("lookupvalue") + "&IsMobile=true", false);

                // A null or empty response skips all matching and counts as success.
                if (transferGroup != null && transferGroup.Length > 0)
                {
                    // Pick list attributes by name
                    var valueAttributes = LifespanDatabaseAccess<EntityLookupAttribute>
                        .Create(con)
                        .GetAll()
                        .Where(i => i.IsPickList)
                        .ToDictionary(k => k.Name, v => v, StringComparer.CurrentCultureIgnoreCase);

                    // Counts values whose attribute is a known pick list, whether or not they were
                    // inserted.
                    var valueCount = 0;

                    foreach (var lv in transferGroup)
                    {
                        // Skipped values are not counted, so any unknown attribute makes the step
                        // report failure.
                        if (!valueAttributes.ContainsKey(lv.Attribute))
                        {
                            // what value types are these?!
                            continue;
                        }

                        EntityLookupAttribute valueAttrib = valueAttributes[lv.Attribute];

                        // does this value exist in an attribute list exist?
                        var existing = lookuprepo.Find(f => f.Name.ToLower() == lv.Value.ToLower() && f.AttributeId == valueAttrib.Id);

                        // The lookup compares names in lower case within the same attribute, so
                        // "Red" and "red" count as one value.
                        if (existing == null || existing.Count < 1)
                        {
                            // Create
                            EntityLookupValue entity = new EntityLookupValue
                            {
                                AttributeId = valueAttrib.Id,
                                Name = lv.Value
                            };

                            lookuprepo.Insert(entity);
                        }

                        valueCount++;
                    }

                    // For example, 10 downloaded values with 1 unknown attribute give 9, which is
                    // not 10, so the result is false.
                    success = valueCount == transferGroup.Length;
                }
                else
                {
                    success = true; // no records, still considered successful
                }

                // Write history item
                if (success)
                {
                    this.SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "LookupValue downloaded", success);
                }
                else
                {
                    this.SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Not all lookup values could be downloaded", success);
                }

                // Release our repositories
                lookuprepo = null;
            }
            catch (SyncException syncEx)
            {
                // Adds a history entry and rethrows, so the completion update and return below are
                // skipped.
                this.SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Lookup Values download failed. " + syncEx.Message, success);
                throw;
            }
            catch (Exception ex)
            {
                // This also catches the ArgumentException that ToDictionary throws when two
                // pick-list attributes share a name that differs only in case.
                this.SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Lookup Values download failed. " + ex.Message, success);
                throw;
            }

            // With progress 20 and the default step, this reports 25.
            this.SendUpdate(CategoryCore, "LookupValue download complete.", progress + progressStep, success);

            return success;
        }
    }
}
