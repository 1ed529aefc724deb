using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;
using DralaVio.Core.Transfer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Diagnostics;

namespace DralaVio.Core.Sync
{
    public partial class Sync : IErrorCallback
    {
        #region Private Methods - Upload

        /// <summary>
        /// Upload the works that have been done for this address, both completed and not completed.
        /// </summary>
        /// <param name="address">Address to upload works for.</param>
        /// <returns>Returns if the process ran successfully.</returns>
        private async Task<bool> UploadWorks(Core.Address address)
        {
            bool result = false;
            // This service is built without an error callback, unlike the one in
            // UploadDecentHomes, so REST errors reach the catch block below.
            RestService service = new RestService(User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
            result = true;

            // Get all work we need to upload so we know what to replace.
            LifespanDatabaseAccess<EntityPropertyAttribute> attrAccess = LifespanDatabaseAccess<EntityPropertyAttribute>.Create();
            LifespanDatabaseAccess<EntityLookupAttribute> lookupAttrAccess = LifespanDatabaseAccess<EntityLookupAttribute>.Create();
            LifespanDatabaseAccess<EntityLookupRate> lookupAccess = LifespanDatabaseAccess<EntityLookupRate>.Create();
            LifespanDatabaseAccess<EntityWork> workAccess = LifespanDatabaseAccess<EntityWork>.Create();

            // Get a list of attributes to avoid repeated queries of the database
            List<EntityPropertyAttribute> attributeList = attrAccess.Find(p => p.PropertyId == address.Id).ToList();
            
            foreach (var attr in attributeList)
            {
                // Get a distinct list of all rates we need to upload (i.e. not uploaded before or modified)
                List<int> rate = (from w in workAccess.Find(w => w.PropertyAttributeId == attr.Id)
                                  where w.DownloadedOn == null || w.ModifiedOn != null
                                  select w.RateId).Distinct().ToList();

                // For each rate to upload...
                if (rate != null && rate.Count > 0)
                {
                    // This is an int we use to track that we are not uploading a future or modified rate AFTER a normal rate.
                    // Basically this ensures the date of the rate is always the same as the server side version.
                    int lastUploadedRateId = -1;

                    // Upload in chronological order.
                    List<EntityWork> works = (from o in workAccess.Find(w => w.PropertyAttributeId == attr.Id && rate.Contains(w.RateId))
                              orderby o.RateId, o.ActionDate
                              select o).ToList();

                    foreach (var work in works)
                    {
                        // Create our transfer object
                        TransferWork transObj = new TransferWork()
                        {
                            ActionDate = work.ActionDate,
                            Condition = work.Condition,
                            Location = attr.Location,
                            SubLocation = attr.SubLocation,
                            Priority = work.Priority,
                            Quantity = Math.Round(work.Quantity, 3),
                            Completed = work.Completed
                        };

                        // Get our attribute details
                        List<EntityLookupAttribute> attrs = lookupAttrAccess.Find(i => i.Id == attr.AttributeId).ToList();
                        // Only the first lookup match is used. With no match, Attribute stays
                        // unset and the history message shows an empty name.
                        if (attrs != null && attrs.Count > 0) transObj.Attribute = attrs.First().Name;

                        // Get our rate details.
                        List<EntityLookupRate> rates = lookupAccess.Find(r => r.RateId == work.RateId).ToList();
                        if(rates != null && rates.Count > 0)
                        {
                            transObj.Reference = rates.First().Reference;
                            // Cost uses the quantity already rounded to 3 places, so a quantity of
                            // 2.00049 at a rate cost of 10 gives 2.0 * 10 = 20.0. With no matching
                            // rate, Reference and Cost stay unset and the work is still uploaded.
                            transObj.Cost = Math.Round(rates.First().Cost * transObj.Quantity, 3);
                        }

                        try
                        {
                            // Don't upload another RateID after uploading a future rate.. we should be fine.
                            if (lastUploadedRateId == work.RateId)
                            {
                                Log.Debug(string.Format("Skipping upload of rate '{0}' because its rate has already been uploaded, therefore is a Future replacement.", transObj.Reference));
                                work.ModifiedOn = null;
                                // An existing DownloadedOn is kept. Only a work that was never
                                // downloaded is stamped with the current time, so it no longer
                                // matches the upload filter.
                                work.DownloadedOn = work.DownloadedOn.HasValue ? work.DownloadedOn : DateTime.Now;
                                workAccess.Update(work);
                                continue;
                            }

                            Log.Debug(string.Format("Uploading rate '{0}' with replacement date '{1}'.", transObj.Reference, transObj.ActionDate.ToString()));

                            // Another rate ID so we can reset what we're uploading.
                            lastUploadedRateId = work.RateId;

                            // A false result leaves the work's ModifiedOn and DownloadedOn
                            // untouched, so it matches the upload filter again on the next sync.
                            result = await service.Put<TransferWork>(GetServiceUriForWork("work", address.UPRN), transObj);

                            if (!result)
                            {
                                // The work was not uploaded.
                                // That means we need to tell the attribute it was modified (so we don't ignore its work on the next sync),
                                // and add a history entry.
                                EntityPropertyAttribute entAttr = attrAccess.Get(work.PropertyAttributeId);
                                // Only an attribute that was downloaded and is not yet modified is
                                // flagged. One that is new or already modified is uploaded again
                                // on the next sync anyway.
                                if (entAttr.DownloadedOn != null && entAttr.ModifiedOn == null)
                                {
                                    Log.Debug("Marking attribute as modified as works upload failed.  Attribute id " +
                                        work.PropertyAttributeId);
                                    entAttr.ModifiedOn = DateTime.Today;
                                    attrAccess.Update(entAttr);
                                }
                                SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, 
                                    String.Format("Could not upload '{0}''s work for UPRN '{1}'", 
                                    transObj.Attribute, address.UPRN), false);
                            }
                            else
                            {
                                work.ModifiedOn = null;
                                work.DownloadedOn = work.DownloadedOn.HasValue ? work.DownloadedOn : DateTime.Now;
                                workAccess.Update(work);
                            }
                        }
                        catch (RestServiceException rse)
                        {
                            Log.Error("Upload of Works failed due to REST Exception.", rse);

                            string message = "Could not upload work for UPRN '" + address.UPRN + "'. ";
                            if (transObj != null && (!String.IsNullOrWhiteSpace(transObj.Reference)))
                            {
                                message += "Rate reference was '" + transObj.Reference + "'. ";
                            }
                            if (rse.HasError) message += rse.Error.Message;
                            SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, message, false);
                            // A later successful work in this loop sets result back to true. The
                            // method's result only reflects the last work attempted, and failures
                            // are recorded only in the sync history.
                            result = false; // Will remain false until we get a good upload result!
                        }
                    }
                }
            }

            // True when the address has no attributes or no works needing upload, because result
            // is set to true before any work is tried.
            return result;
        }

        /// <summary>
        /// Upload this address's Decent Homes assessment.
        /// </summary>
        /// <param name="address">Address to upload Decent Homes assessment for.</param>
        /// <returns>True if it worked.  False if it didn't.</returns>
        private async Task<bool> UploadDecentHomes(Core.Address address)
        {
            bool result = false;
            try
            {
                LifespanDatabaseAccess<EntityDecentHomes> dhAccess = LifespanDatabaseAccess<EntityDecentHomes>.Create();
                IList<EntityDecentHomes> dh = dhAccess.Find(f => f.PropertyId == address.Id &&
                    (f.DownloadedOn == null || f.ModifiedOn != null));

                if (dh == null || dh.Count < 1)
                {
                    // Nothing pending counts as success.
                    result = true;
                }
                else
                {
                    // Only the first pending assessment for the address is uploaded. Any others
                    // stay pending.
                    EntityDecentHomes dhe = dh.First();
                    RestService service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

                    TransferDecentHomes toUpload = TransferDecentHomes.UpdateForUpload(dhe, address.UPRN);

                    result = await service.Put<TransferDecentHomes>(GetServiceUrlForAddress("decenthome",
                            address.UPRN), toUpload);

                    if (!result)
                    {
                        SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, 
                            String.Format("Could not upload Decent Homes Assessment for UPRN '{0}'", 
                            address.UPRN), false);
                    }
                    else
                    {
                        dhe.ModifiedOn = null;
                        dhe.DownloadedOn = dhe.DownloadedOn.HasValue ? dhe.DownloadedOn : DateTime.Now;
                        dhAccess.Update(dhe);
                    }

                    // HHSRS is uploaded only after the Decent Homes assessment succeeds. If the
                    // assessment fails, the HHSRS data is left unsynced for a later sync.
                    if (result)
                    {
                        Log.Debug("Decent Homes uploaded.  Uploading HHSRS...");

                        // Upload HHSRS
                        Modules.DecentHomes dhmod = new Modules.DecentHomes(address);
                        // When LoadDataHHSRS returns false, nothing is sent and result stays true
                        // from the Decent Homes upload.
                        if (dhmod.LoadDataHHSRS())
                        {
                            TransferHHSRS hhsrsUpload = dhmod.ToHHSRSTransferObject();

                            // An HHSRS failure makes the whole method return false, even though
                            // the Decent Homes record has already been marked as synced.
                            result = await service.Put<TransferHHSRS>(GetServiceUrlForAddress(
                                "decenthome", address.UPRN, "HHSRS"), hhsrsUpload);

                            if (!result)
                            {
                                SyncHistory.AddHistoryItem(HistoryItem.Type.Upload,
                                    String.Format("Could not upload HHSRS for UPRN '{0}'",
                                    address.UPRN), false);
                            }
                            else
                            {
                                // ClearModified and then SaveNoModify are used, so the save does
                                // not flag the HHSRS data as modified again and it is not re-sent
                                // on the next sync.
                                dhmod.ClearModified();
                                dhmod.SaveNoModify();
                            }
                        }
                        dhmod = null;
                    }
                }
            }
            catch (RestServiceException rse)
            {
                Log.Error("Upload of Decent Homes failed due to REST Exception.", rse);

                string message = "Could not upload Decent Home assessment for UPRN '" + address.UPRN + "'. ";
                if (rse.HasError) message += rse.Error.Message;
                SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, message, false);
                // A throw from either PUT ends up here. If the HHSRS PUT throws, the Decent Homes
                // record stays marked as synced.
                result = false; // Will remain false until we get a good upload result!
            }

            return result;
        }

        #endregion 
    }
}
