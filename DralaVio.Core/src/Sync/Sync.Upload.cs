/*
 * Uploads locally stored survey data for a list of addresses to a REST server, one address at a
 * time. UploadAddresses walks the UPRNs and calls UploadSurvey for each one, then counts each
 * outcome into an UploadResult. UploadSurvey starts the survey, finds the address and sends its
 * details. It then sends the changed property locations through UploadPropertyLocations, runs each
 * permitted module upload, sends the mobile survey and finally records the survey state. All steps
 * write to the shared SyncHistory, which UploadAddresses opens before the loop and closes after
 * the global files are sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;
using DralaVio.Core.Transfer;

namespace DralaVio.Core.Sync {
    public partial class Sync: IErrorCallback {

        #region Upload Functions

        /// <summary>Uploads each address with the modules the user may use, then the global
        /// files, and counts how each address went.</summary>
        public async Task<Sync.UploadResult> UploadAddresses(IList<string> uprns)
        {
            // RequestedUploadCount is the list length cast to uint, and the final success test
            // compares the success tally against it.
            Sync.UploadResult result = new Sync.UploadResult() { RequestedUploadCount = (uint) uprns.Count };
            // The history session is opened before any per-address items are added, because
            // UploadSurvey writes its history items into this session; EndSyncHistory closes it at
            // the end.
            this.SyncHistory.BeginSyncHistory(History.Type.AddressUpload);
            // Permissions are read once and the same module list is reused for every address.
            IList<string> modules = User.LoggedInUser.GetPermissions();
            int done = 0;

            foreach (string uprn in uprns)
            {
                // Progress is reported before each upload, so it shows the share already finished,
                // using integer division. With 4 UPRNs, the third one reports 2 * 100 / 4 = 50. An
                // empty list never enters the loop, so there is no division by zero.
                this.SendUpdate(CategoryAddresses, "Uploading UPRN '" + uprn + "'...", done * 100 / uprns.Count);
                // Any state other than Success or Partial, including Failed, goes into the failed
                // tally.
                switch (await this.UploadSurvey(uprn, modules))
                {
                    case Sync.UploadState.Success:
                        result.SuccessfulUploadCount++;
                        break;
                    case Sync.UploadState.Partial:
                        result.PartialUploadCount++;
                        break;
                    default:
                        result.FailedUploadCount++;
                        break;
                }
                done++;
            }

            // Global files are sent after every address, whatever the per-address outcomes were;
            // their result is not checked and does not affect success.
            await this.UploadGlobalFiles();
            result.IsPartialUpload = result.PartialUploadCount > 0;
            // Success needs every requested address to be fully uploaded, so a single Partial
            // makes the run unsuccessful. An empty list gives 0 == 0 and reports success.
            bool success = result.SuccessfulUploadCount == result.RequestedUploadCount;
            this.SendUpdate(CategoryAddresses, "Upload complete", 100, success);
            this.SyncHistory.EndSyncHistory(success);
            return result;
        }


        /// <summary>Uploads the given survey and all associated data to the server.  Any changes made to the
        /// data are persisted.</summary>
        /// <param name="uprn">The UPRN of the survey to upload.</param>
        /// <param name="modules">The modules whose data is uploaded.</param>
        public async Task<Sync.UploadState> UploadSurvey(string uprn, IList<string> modules)
        {
            Log.Debug("Uploading UPRN " + uprn + "...");
            Sync.UploadState result = Sync.UploadState.Failed;
            // The service is given this object as its error callback, and GetErrorFromService
            // reads the service's last error to build the SyncException messages below.
            RestService restService =
                new RestService((IErrorCallback) this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
            uint modulesUploaded = 0;
            bool stepFailed = false;
            bool surveyStarted = false;
            try
            {
                // Only SyncException is caught below, so any other exception from here on leaves
                // the method without a history item or a survey-state update.
                await this.StartSurvey(uprn);
                surveyStarted = true;
                IList<EntityAddress> addressList =
                    LifespanDatabaseAccess<EntityAddress>.Create().Find((Expression <Func<EntityAddress, bool>>) (f => f.UPRN.ToLower() == uprn.ToLower()));
                if (addressList != null && addressList.Count > 0)
                {
                    Core.Address address = new Core.Address(addressList.First<EntityAddress>());
                    bool isModified = address.IsModified;
                    // The modified check comes first, so an address that is both modified and new
                    // is sent with PUT, not POST.
                    if (isModified)
                    {
                        Log.Debug("Address modified.  Uploading address details...");
                        address.ToTransferObject();
                        // A rejected PUT throws a SyncException. It is caught before any module
                        // has run, so the address ends as Failed.
                        bool addressSent = await restService.Put<TransferProperty>(this.GetServiceUrl("properties", uprn),address.ToTransferObject(), (System.Type[]) null);
                        if (!addressSent)
                            throw new SyncException("Failed to update address.  " + this.GetErrorFromService(restService).Message);
                    }
                    else if (address.IsNew)
                    {
                        Log.Debug("Address is new.  Creating address details on server...");
                        bool addressSent = await restService.Post<TransferProperty>(this.GetServiceUrl("properties"),address.ToTransferObject());
                        if (!addressSent)
                            throw new SyncException("Failed to add address.  " + this.GetErrorFromService(restService).Message);
                    }
                    // A location failure does not stop the upload; modules still run, but the
                    // result can be at most Partial.
                    bool locationsUploaded = await this.UploadPropertyLocations(address);
                    if (locationsUploaded)
                    {
                        // The modified flags are cleared and saved only after both the address
                        // details and its locations have been sent.
                        address.ClearModified();
                        address.Save();
                    }
                    else
                        stepFailed = true;
                    // Module names come from the user's permissions. A name that matches no case
                    // leaves moduleUploaded at its initial true, so it is counted as uploaded.
                    foreach (string current in modules)
                    {
                        try
                        {
                            bool firstUploaded;
                            bool moduleUploaded = true;
                            switch (current)
                            {
                              case MODULE_ATTACHMENTS:
                                moduleUploaded = await this.UploadAttachmentsByAddress(address);
                                break;
                              case MODULE_ATTRIBUTES:
                                // Both the attributes and the works uploads always run, and the
                                // module counts as uploaded only if both succeed.
                                moduleUploaded = await this.UploadPropertyAttributesByAddress(address);
                                firstUploaded = moduleUploaded;
                                moduleUploaded = await this.UploadWorks(address);
                                moduleUploaded = firstUploaded && moduleUploaded;
                                break;
                              case MODULE_DECENTHOMES:
                                moduleUploaded = await this.UploadDecentHomes(address);
                                break;
                              case MODULE_HHSRS:
                                moduleUploaded = await this.UploadHHSRSAssessment(address);
                                break;
                              // Both RdSAP keys run both uploads, so selecting both modules sends
                              // the data twice and counts twice in modulesUploaded. Both calls always run even
                              // if the first fails.
                              case MODULE_RDSAP:
                              case MODULE_RDSAP994:
                                moduleUploaded = await this.UploadRdSAPSAssessment(address);
                                firstUploaded = moduleUploaded;
                                moduleUploaded = await this.UploadRdSAP994Assessment(address);
                                moduleUploaded = firstUploaded && moduleUploaded;
                                break;
                              case MODULE_ASBESTOS:
                                moduleUploaded = await this.UploadAsbestos(address);
                                break;
                              case MODULE_FRA:
                                // The FRA assessment and its action plan are both sent, and the
                                // module needs both to succeed.
                                moduleUploaded = await this.DoUploadFRA(address);
                                firstUploaded = moduleUploaded;
                                moduleUploaded = await this.DoUploadFRAActionPlan(address);
                                moduleUploaded = firstUploaded && moduleUploaded;
                                break;
                              case MODULE_WHQS:
                                moduleUploaded = await this.UploadWHQS(address);
                                break;
                            }
                            if (!moduleUploaded)
                            {
                                Log.Debug("Module Upload Failed : " + current);
                                stepFailed = true;
                            }
                            else
                            {
                                modulesUploaded = modulesUploaded + 1U;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A module that throws is written to history and sets stepFailed, so the
                            // result is at most Partial. It does not count toward modulesUploaded.
                            this.SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, "UPRN '" + uprn + "'  upload of module:"+current+" unsuccessful. " + ex.Message, false);
                            stepFailed = true;
                        }
                    }
                    // The mobile survey is sent for every found address, even after earlier steps
                    // have failed; a failure here alone turns Success into Partial.
                    var uploadMobileSurveyTask = this.UploadMobileSurvey(address);
                    if (!await uploadMobileSurveyTask)
                    {
                        Log.Debug("Mobile Surveys Upload Failed.");
                        stepFailed = true;
                    }
                    // The result of the DEA sync request is not checked, so it never changes the
                    // upload state.
                    await this.RequestLifespanDEASync(address);
                    // Success needs no failed step and at least one module counted as uploaded. An
                    // empty module list, or one whose modules all threw, leaves modulesUploaded at 0 and is
                    // reported as Partial even when everything else succeeded.
                    if (!stepFailed && modulesUploaded > 0U)
                    {
                        this.SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, "UPRN '" + uprn + "' uploaded successfully.", true);
                        result = Sync.UploadState.Success;
                    }
                    else
                    {
                        result = Sync.UploadState.Partial;
                        this.SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, "UPRN '" + uprn + "' was only partially uploaded.", false);
                    }
                }
                else
                {
                    // When no address is found, no module runs and nothing is sent, but the survey
                    // state is still updated as Failed below.
                    result = Sync.UploadState.Failed;
                    this.SyncHistory.AddHistoryItem(
                        HistoryItem.Type.Upload, "Failed to upload UPRN '" + uprn + "'.  No address was found.",
                        false);
                }
            }
            catch (SyncException ex)
            {
                Log.Error("Address upload failed due to a sync exception.", (Exception) ex);
                this.SyncHistory.AddHistoryItem(HistoryItem.Type.Upload,
                    "Failed to upload UPRN '" + uprn + "'. " + ex.Message, false);
                // A SyncException from the address or location stage comes before any module runs,
                // so modulesUploaded is still 0 and the result stays Failed. Partial is possible only when a
                // later step throws one after modules succeeded.
                if (modulesUploaded > 0U)
                    result = Sync.UploadState.Partial;
            }
            // surveyStarted is set only once StartSurvey(uprn) has returned. If that call
            // throws a SyncException, the survey state is left untouched; otherwise it is updated
            // with whatever result was reached, including Failed for a missing address.
            if (surveyStarted)
                await this.UpdateSurveyState(uprn, result);
            Log.Debug("Upload result was " + result.ToString());
            return result;
        }

        /// <summary>
        /// Sends the location groupings of one address that have a ModifiedOn value. It returns
        /// true when none are pending, and false when any attempted grouping fails or when no
        /// grouping could be attempted. This service has no error callback, so failures are read
        /// from RestServiceException instead.
        /// </summary>
        private async Task<bool> UploadPropertyLocations(Core.Address address)
        {
            bool retVal = false;
            bool failed = false;
            Log.Debug("Uploading Address locations...");
            RestService service = new RestService(User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
            LifespanDatabaseAccess<EntityPropertyLocation> pl_access = LifespanDatabaseAccess<EntityPropertyLocation>.Create();
            LifespanDatabaseAccess<EntityLocation> l_access = LifespanDatabaseAccess<EntityLocation>.Create();
            LifespanDatabaseAccess<EntityLocationGroup> g_access = LifespanDatabaseAccess<EntityLocationGroup>.Create();
            // The database query filters on the property id, and the pending-only filter on
            // ModifiedOn is then applied in memory.
            List<EntityPropertyLocation> locations = pl_access.Find((Expression<Func<EntityPropertyLocation, bool>>)(p => p.Property_Id == address.Id)).Where(u => u.ModifiedOn.HasValue).ToList<EntityPropertyLocation>();
            if (locations != null && locations.Count > 0)
            {
                retVal = false;
                foreach (EntityPropertyLocation loc in locations)
                {
                    // A grouping whose location row is missing is only logged and skipped; it sets
                    // neither retVal nor failed.
                    EntityLocation lo = l_access.Get((object) loc.Location_Id);
                    if (lo == null)
                    {
                        Log.Debug("An invalid location was found (" + loc.Location_Id.ToString() + ").  Cannot upload this grouping.");
                        this.SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, string.Format("Invalid Property Grouping found for uprn '{0}'.  This grouping will not be uploaded.", (object) address.UPRN), false);
                    }
                    else
                    {
                        // If the group row is missing, the group name is null, and the check below
                        // skips the grouping without sending it.
                        TransferLocation transferLocation = new TransferLocation()
                        {
                            LocationGroupName = g_access.Get((object) lo.Group_Id)?.Name,
                            LocationName = lo.Name
                        };
                        if (!string.IsNullOrEmpty(transferLocation.LocationGroupName) && !string.IsNullOrEmpty(transferLocation.LocationName))
                        {
                            try
                            {
                                // retVal is overwritten by each Put; any failed grouping is also
                                // recorded in failed, which makes the method return false.
                                // Groupings skipped for a missing location or empty names do not
                                // change either; if none was attempted, false is returned.
                                retVal = await service.Put<TransferLocation>(this.GetServiceUrlForAddress("locations", address.UPRN), transferLocation, (System.Type[]) null);
                                if (retVal)
                                {
                                    // Clearing ModifiedOn takes the grouping out of the pending
                                    // set, so a later run does not send it again.
                                    loc.ModifiedOn = new DateTime?();
                                    pl_access.Update(loc);
                                }
                                else
                                    this.SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, string.Format("Could not upload property location for UPRN '{0}'", (object) address.UPRN), false);
                            }
                            catch (RestServiceException ex)
                            {
                                Log.Error("Upload locations failed due to a REST exception.", (Exception) ex);
                                retVal = false;
                                string message = "Could not upload property location for UPRN '" + address.UPRN + "'. ";
                                if (ex.HasError)
                                    message += ex.Error.Message;
                                this.SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, message, false);
                            }
                            // For example, with three groupings whose PUTs return true, false and
                            // true, retVal ends as true but failed is true, so the method returns
                            // false.
                            failed |= !retVal;
                        }
                    }
                }
            }
            else
                retVal = true;
            return retVal && !failed;
        }
        #endregion
    }
}
