/*
 * Uploads an address's pending assessment data (HHSRS, RdSAP 9.93, RdSAP 9.94 and asbestos) to a
 * REST service. Each method first queries a local table for that address's records that have no
 * DownloadedOn stamp or have a ModifiedOn stamp; if there are none, it returns true without
 * contacting the server. Otherwise it builds the module object from the address, turns it into a
 * transfer object and PUTs it to a URL from GetServiceUrlForAddress, using the logged-in user's
 * name and password hash. On success it clears the modified state and saves; on failure it writes
 * a SyncHistory entry and returns false. Only RestServiceException is caught, so any other
 * exception reaches the caller.
 */
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;
using DralaVio.Core.Modules;
using DralaVio.Core.Transfer;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;

namespace DralaVio.Core.Sync
{
    public partial class Sync : IErrorCallback
    {
        /// <summary>
        /// Returns true when nothing is pending or the PUT succeeds. If LoadDataHHSRS returns
        /// false, it returns false without writing a history entry and without trying the upload.
        /// </summary>
        private async Task<bool> UploadHHSRSAssessment(Core.Address address)
        {
            {
                var success = false;

                // get HHSRS records
                var hhsrsTasks = LifespanDatabaseAccess<EntityHHSRS>.Create()
                    .Find(f =>
                        f.PropertyId == address.Id &&
                        (f.DownloadedOn == null || f.ModifiedOn != null)
                    );

                // A null result and an empty list both mean nothing to send, and both count as
                // success.
                if (hhsrsTasks == null || hhsrsTasks.Count < 1)
                {
                    success = true;
                }
                else
                {
                    try
                    {
                        Log.Debug("Uploading HHSRS...");

                        // The matched records are not passed on; they only decide whether an
                        // upload happens. The content sent comes from a DecentHomes object built
                        // from the address.
                        var hhsrs = new DecentHomes(address);

                        // load all data
                        if (hhsrs.LoadDataHHSRS())
                        {
                            // to facades
                            TransferHHSRS hhsrsTransferObject = hhsrs.ToHHSRSTransferObject();

                            // upload
                            success = await new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash).Put(GetServiceUrlForAddress("decenthome", address.UPRN, "HHSRS"), hhsrsTransferObject);

                            // Modified state is cleared only after the server accepts the PUT, so
                            // after a failure the local data stays as it was.
                            if (!success)
                            {
                                SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, string.Format("Could not upload HHSRS for UPRN '{0}'", address.UPRN), false);
                            }
                            else
                            {
                                // clear modified
                                hhsrs.ClearModified();
                                // This path saves with SaveNoModify, while the RdSAP and asbestos
                                // paths call Save.
                                hhsrs.SaveNoModify();
                            }
                        }
                    } 
                    catch (RestServiceException rsex)
                    {
                        Log.Error("Upload of HHSRS failed due to REST Exception.", rsex);

                        // The message always names the UPRN, and the server's error text is
                        // appended only when the exception carries an error.
                        var logMessage = "Could not upload HHSRS assessment for UPRN '" + address.UPRN + "'. ";
                        if (rsex.HasError)
                        {
                            logMessage += rsex.Error.Message;
                        }
                        SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, logMessage, false);
                        success = false;
                    }
                }

                return success;
            }
        }

        /// <summary>
        /// The RdSAP 9.93 upload filters on PropertyCode instead of PropertyId, and the try block
        /// also covers the pending-record query.
        /// </summary>
        private async Task<bool> UploadRdSAPSAssessment(Core.Address address)
        {
            var success = false;
            try
            {
                // get RdSAP records
                var tasks = LifespanDatabaseAccess<EntityRdSAPData_992_1>.Create()
                    .Find(f =>
                        f.PropertyCode == address.Id &&
                        (f.DownloadedOn == null || f.ModifiedOn != null)
                        );

                if (tasks == null || tasks.Count < 1)
                {
                    success = true;
                }
                else
                {
                    // The result of Load is not checked here, so the upload goes ahead whatever it
                    // returns, unlike the HHSRS path.
                    var RdSAP = new RdSAP(address);
                    RdSAP.Load();

                    var service = new RestService(this, User.LoggedInUser.Username,
                        User.LoggedInUser.PasswordHash);
                    var rdsapData = RdSAP.ToTransferObject();

                    // The URL segments "993" and "data" choose the 9.93 endpoint, and the extra
                    // false argument is passed to GetServiceUrlForAddress unchanged.
                    success = await service.Put(
                        GetServiceUrlForAddress("rdsap", address.UPRN, "993", "data", false), rdsapData);

                    if (!success)
                    {
                        // The service instance is passed with the message, so the history helper
                        // gets both the text and the RestService that made the call.
                        this.WriteServiceFailedHistoryItem(HistoryItem.Type.Upload,
                            $"Could not upload RdSAP 9.93 Assessment for UPRN '{address.UPRN}'.", service);
                    }
                    else
                    {
                        RdSAP.ClearModified();
                        RdSAP.Save();
                        success = true;
                    }
                }
            }
            catch (RestServiceException rsex)
            {
                Log.Error("Upload of RdSAP 9.93 failed due to REST Exception.", rsex);

                var logMessage = $"Could not upload RdSAP 9.93 Assessment for UPRN '{address.UPRN}'. ";
                if (rsex.HasError)
                {
                    logMessage += rsex.Error.Message;
                }
                SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, logMessage, false);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Works the same way as the 9.93 upload, but uses the 9.94 table, RdSAP_994,
        /// ToTransferObject994 and the "994" URL segment.
        /// </summary>
        private async Task<bool> UploadRdSAP994Assessment(Core.Address address)
        {
            var success = false;
            try
            {
                // get RdSAP records
                var tasks = LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create()
                    .Find(f =>
                        f.PropertyCode == address.Id &&
                        (f.DownloadedOn == null || f.ModifiedOn != null)
                        );

                if (tasks == null || tasks.Count < 1)
                {
                    success = true;
                }
                else
                {
                    var RdSAP = new RdSAP_994(address);
                    RdSAP.Load();

                    var service = new RestService(this, User.LoggedInUser.Username,
                        User.LoggedInUser.PasswordHash);
                    var rdsapData = RdSAP.ToTransferObject994();

                    success = await service.Put(
                        GetServiceUrlForAddress("rdsap", address.UPRN, "994", "data", false), rdsapData);

                    if (!success)
                    {
                        this.WriteServiceFailedHistoryItem(HistoryItem.Type.Upload,
                            $"Could not upload RdSAP 9.94 Assessment for UPRN '{address.UPRN}'.", service);
                    }
                    else
                    {
                        RdSAP.ClearModified();
                        RdSAP.Save();
                        success = true;
                    }
                }
            }
            catch (RestServiceException rsex)
            {
                Log.Error("Upload of RdSAP 9.94 failed due to REST Exception.", rsex);

                var logMessage = $"Could not upload RdSAP 9.94 Assessment for UPRN '{address.UPRN}'. ";
                if (rsex.HasError)
                {
                    logMessage += rsex.Error.Message;
                }
                SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, logMessage, false);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Unlike the other uploads, this one sends a separate PUT for each matched record, and its
        /// try/catch sits inside the loop.
        /// </summary>
        private async Task<bool> UploadAsbestos(Core.Address address)
        {
            {
                var success = false;

                // get Asbestos records
                IList<EntityAsbestos> tasks = LifespanDatabaseAccess<EntityAsbestos>.Create()
                    .Find(f =>
                        f.PropertyId == address.Id &&
                        (f.DownloadedOn == null || f.ModifiedOn != null)
                        );

                if (tasks == null || tasks.Count < 1)
                {
                    success = true;
                }
                else
                {
                    // success is reassigned on every pass, so the return value is the outcome of
                    // the last pass only. For example, with three records where the first PUT
                    // fails and the other two succeed, the method returns true even though a
                    // history entry was written for the first.
                    foreach (var RdSAPTask in tasks)
                    {
                        try
                        {
                            Log.Debug("Uploading Asbestos...");

                            // Each pass builds a new Asbestos object from the address, not from
                            // the loop's record.
                            var RdSAP = new Asbestos(address);

                            var RdSAPData = RdSAP.ToTransferObject();

                            // upload
                            var service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
                            // The SampleID from the transfer object becomes the last URL segment,
                            // so the target resource is set by that sample.
                            success = await service.Put(GetServiceUrlForAddress("asbestos", address.UPRN, RdSAPData.SampleID), RdSAPData);

                            if (!success)
                            {
                                this.WriteServiceFailedHistoryItem(HistoryItem.Type.Upload, string.Format("Could not upload Asbestos for UPRN '{0}'.", address.UPRN), service);
                            }
                            else
                            {
                                // clear modified
                                RdSAP.ClearModified();
                                RdSAP.Save();
                                success = true;
                            }
                        }
                        catch (RestServiceException rsex)
                        {
                            // Because this catch is inside the loop, a REST error on one record is
                            // logged and recorded in history, and the loop goes on to the next
                            // record.
                            Log.Error("Upload of Asbestos failed due to REST Exception.", rsex);

                            var logMessage = "Could not upload Asbestos for UPRN '" + address.UPRN + "'. ";
                            if (rsex.HasError)
                            {
                                logMessage += rsex.Error.Message;
                            }
                            SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, logMessage, false);
                            success = false;
                        }
                    }
                }

                // If the list was empty or null, success was set to true above, and the loop never
                // ran.
                return success;
            }
        }
    }
}
