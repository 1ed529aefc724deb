/*
 * Pulls one property, and the data of each requested module, from the REST service into the local
 * database on one shared connection inside one transaction. DownloadAddress fetches the address
 * and updates or inserts its local row. It then hands that row and the open connection to one
 * helper per module, and each helper builds its own RestService from the logged-in user's
 * credentials and returns a success flag. The flags are ANDed together, and the transaction is
 * committed only when all of them are true. Helpers turn REST errors into a flag through
 * DownloadModuleFailed, while the outer method records any exception that reaches it in the sync
 * history.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.IO;

using Xamarin.Forms;

using DralaVio.Access;
using DralaVio.Core.Modules;
using DralaVio.Core.Transfer;

using System.Diagnostics;

using DralaVio.Access.Net;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Sync
{
    public partial class Sync : IErrorCallback
    {
        #region Download UPRN

        /// <summary>
        /// Download and Sync a complete address to the device
        /// </summary>
        /// <returns>true if successful</returns>
        /// <param name="uprn">the property to sync</param>
        public async Task<bool> DownloadAddress(string uprn, IList<string> modules)
        {
            // Starts true and is only ever ANDed with module results, so a single false from any
            // module makes the whole download false.
            bool result = true;

            Log.Debug("Downloading UPRN " + uprn + "...");

            // This runs before the try, so an exception here reaches the caller instead of being
            // written to the sync history.
            RestService service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

            try
            {
                string url = GetServiceUrl("properties", uprn);

                var p = await service.Get<EntityAddress>(GetServiceUrl("properties", uprn));

                // The address row and all module data below are written through this one
                // connection and transaction, so they are committed together.
                using (var con = LifespanSharedConnection.Create())
                {
                    con.TransactionBegin();

                    bool exists = false;
                    // The UPRN match ignores case, so a local row stored as 'ab12' is updated when
                    // the server returns 'AB12' and no second row is inserted; the row's UPRN then
                    // takes the server's casing.
                    var latest = LifespanDatabaseAccess<EntityAddress>.Create (con).Find (f => f.UPRN.ToLower () == p.UPRN.ToLower ());
                    EntityAddress property = null;
                    if (latest.Count > 0) 
                    {
                        exists = true;
                        property = latest.First ();
                    }
                    else
                    {
                        exists = false;
                        property = new EntityAddress ();
                    }

                    property.UPRN = p.UPRN;
                    property.Address1 = p.Address1;
                    property.Address2 = p.Address2;
                    property.Address3 = p.Address3;
                    property.Address4 = p.Address4;
                    property.Postcode = p.Postcode;
                    property.Longitude = p.Longitude;
                    property.Latitude = p.Latitude;
                    property.GovernmentUPRN = p.GovernmentUPRN;
                    // Clearing ModifiedOn and stamping DownloadedOn means the row records no local
                    // change made after this download.
                    property.ModifiedOn = null;
                    property.DownloadedOn = DateTime.Now;

                    if (exists)
                    {
                        Log.Error("Updating existing address...");
                        LifespanDatabaseAccess<EntityAddress>.Create(con).Update(property);
                    }
                    else
                    {
                        Log.Error("Creating new address...");
                        LifespanDatabaseAccess<EntityAddress>.Create(con).Insert(property);
                    }

                    // Locations are synced on every download, whatever modules are asked for.
                    await SyncLocations(property, con);

                    // Attachments are handled here rather than in the switch, and their outcome
                    // does not feed result.
                    if (modules.Contains(MODULE_ATTACHMENTS))
                    {
                        Log.Debug("Downloading Attachments...");

                        await SyncAttachment(property, con);
                    }

                    // Modules run in list order, names with no case below are ignored, and a name
                    // listed twice runs its download twice. Because &= evaluates its right side
                    // even when result is already false, a failed module does not stop later ones.
                    foreach (string m in modules)
                    {
                        switch (m)
                        {
                            case MODULE_ATTRIBUTES:

                                Log.Debug("Downloading Attributes...");

                                // Works are fetched only when attributes succeeded; a failed
                                // attributes download still lets the remaining modules run.
                                bool attributes = await DownloadPropertyAttributes(property, con);
                                result &= attributes;

                                if (attributes)
                                {
                                    Log.Debug("Downloading Works...");

                                    result &= await DownloadWorkForAddress(property, con);
                                }

                                break;
                            case MODULE_DECENTHOMES:

                                Log.Debug("Downloading Decent Homes...");

                                result &= await DownloadDecentHomesData(property, con);

                                break;
                            case MODULE_RDSAP:

                                Log.Debug("Downloading RdSAP 993...");

                                result &= await DownloadRdSAP(con, property);

                                break;
                            case MODULE_RDSAP994:

                                Log.Debug("Downloading RdSAP 994...");

                                result &= await DownloadRdSAP994(con, property);

                                break;
                            case MODULE_WHQS:

                                Log.Debug("Downloading WHQS...");

                                result &= await DownloadWHQS(con, property);

                                break;
                            case MODULE_ASBESTOS:

                                Log.Debug("Downloading Asbestos...");

                                result &= await DownloadAsbestosForAddress(property, con);

                                break;
                            case MODULE_MOBILESURVEY:

                                Log.Debug("Downloading Mobile Surveys....");

                                result &= await DownloadMobileSurvey(con, property);

                                break;
                            case MODULE_FRA:

                                Log.Debug("Downloading FRA...");

                                // All three FRA parts run even when an earlier one fails; for
                                // example FRA version false and the other two true still leaves
                                // result false.
                                result &= await DownloadFRAverionForAddress(property, con);
                                result &= await SyncDownloadFRA(con, property);
                                result &= await DownloadFRAActionPlan(con, property);

                                break;
                        }
                    }

                    // Example: with attributes and WHQS requested, a service error from WHQS
                    // leaves result false, so nothing is committed and false is returned; a 404
                    // from WHQS keeps result true and the data is committed.
                    if (result)
                        con.TransactionCommit();

                    // Returning inside the using disposes the connection either after the commit
                    // or with the transaction still uncommitted.
                    return result;
                }
            }
            catch (RestServiceException p)
            {
                // Reached from the address fetch and from any call that lets a
                // RestServiceException escape; the module helpers in this file catch their own.
                Log.Error("Download Address failed with an REST exception.", p);

                string msg = "Failed to download UPRN '" + uprn + "'. ";

                // The server's error message is used when the exception carries one; otherwise the
                // exception's own message is used.
                if (p.HasError)
                    msg += p.Error.Message;
                else
                    msg += p.Message;

                this.SyncHistory.AddHistoryItem(HistoryItem.Type.Download, msg, false);

                result = false;
            }
            catch (Exception p)
            {
                // Any other exception, including one from the database work, is recorded as an
                // Error history item, and because the commit is skipped nothing from this download
                // is committed.
                Log.Error("Download Address failed with an exception.", p);

                this.SyncHistory.AddHistoryItem (HistoryItem.Type.Error, "An error occurred during the download.  " + p.Message, false);

                result = false;
            }


            // Reached only after an exception, since the success path returns inside the using.
            return result;
        }

        /// <summary>
        /// Replaces the property's RdSAP 9.93 assessment with the server's copy.
        /// </summary>
        private async Task<bool> DownloadRdSAP(LifespanSharedConnection con, EntityAddress property)
        {
            // Only RestServiceException is caught here, so database or conversion errors propagate
            // to the general handler in DownloadAddress.
            try
            {
                var service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
                // The URL is built from the segments rdsap, the UPRN, 993 and data.
                var data = await service.Get<TransferRdSAPData>(GetServiceUrlForAddress("rdsap", property.UPRN, "993", "data"));
                // A null body leaves any local RdSAP 9.93 data untouched and still counts as
                // success.
                if (data != null)
                {
                    RdSAP.FromTransferObject(property.Id, data).Save(con);
                }
                return true;
            }
            catch (RestServiceException ex)
            {
                return DownloadModuleFailed(ex, property, "RdSAP 9.93");
            }
        }

        /// <summary>
        /// Replaces the property's RdSAP 9.94 assessment and its occupancy assessment with the
        /// server's copy.
        /// </summary>
        private async Task<bool> DownloadRdSAP994(LifespanSharedConnection con, EntityAddress property)
        {
            try
            {
                var service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
                var data = await service.Get<TransferRdSAP994Data>(GetServiceUrlForAddress("rdsap", property.UPRN, "994", "data"));
                // As in DownloadRdSAP, a null body saves nothing and still returns true.
                if (data != null)
                {
                    RdSAP_994.FromTransferObject(property.Id, data).Save(con);
                }
                return true;
            }
            catch (RestServiceException ex)
            {
                return DownloadModuleFailed(ex, property, "RdSAP 9.94");
            }
        }

        /// <summary>
        /// Replaces the property's WHQS assessment with the server's copy.
        /// </summary>
        private async Task<bool> DownloadWHQS(LifespanSharedConnection con, EntityAddress property)
        {
            try
            {
                var service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
                // Unlike the RdSAP calls, this URL is built from the MODULE_WHQS constant and the
                // UPRN with no further segments.
                var data = await service.Get<TransferWHQS>(GetServiceUrlForAddress(MODULE_WHQS, property.UPRN));
                if (data != null)
                {
                    WHQS.FromTransferObject(property.Id, data).Save(con);
                }
                return true;
            }
            catch (RestServiceException ex)
            {
                return DownloadModuleFailed(ex, property, "WHQS");
            }
        }

        /// <summary>
        /// Replaces the property's fire risk action plan with the server's items.
        /// </summary>
        private async Task<bool> DownloadFRAActionPlan(LifespanSharedConnection con, EntityAddress property)
        {
            try
            {
                var service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
                var items = await service.Get<TransferFRAActionPlanItem[]>(GetServiceUrlForAddress("fraactionplan", property.UPRN));
                // A null response leaves existing items in place, while an empty array deletes
                // them all and inserts nothing.
                if (items != null)
                {
                    var access = LifespanDatabaseAccess<EntityFRAActionPlanItem>.Create(con);
                    // All existing items for the property are deleted first, so items no longer on
                    // the server disappear locally too.
                    foreach (var existing in access.Find(f => f.PropertyId == property.Id))
                    {
                        access.Delete(existing);
                    }
                    foreach (var item in items)
                    {
                        // The key is built as FraComments.SaveActionData builds it.
                        var entity = new EntityFRAActionPlanItem(property.Id + "." + item.LifespanReference + "." + item.ActionSequence, property.Id, item.QuestionReference, item.LifespanReference, item.ActionSequence, item.Priority, item.Quantity, item.Cost, item.RateDescription, item.DeadlineDate);
                        entity.DownloadedOn = DateTime.Now;
                        access.Insert(entity);
                    }
                }
                return true;
            }
            catch (RestServiceException ex)
            {
                return DownloadModuleFailed(ex, property, "FRA Action Plan");
            }
        }

        /// <summary>
        /// Replaces the property's mobile survey data, survey type by survey type, with what the
        /// server holds for it (values, components and attachments).
        /// </summary>
        private async Task<bool> DownloadMobileSurvey(LifespanSharedConnection con, EntityAddress property)
        {
            // Only survey types flagged IsMobile are requested, one call per type, with the type's
            // Description as the last URL segment.
            var surveyTypes = LifespanDatabaseAccess<EntityMPS_LUT_SurveyType>.Create(con).Find(f => f.IsMobile);
            var surveys = LifespanDatabaseAccess<EntityMPS_DT_Surveys>.Create(con);
            var dataAttributes = LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create(con);
            var dataComponents = LifespanDatabaseAccess<EntityMPS_DT_Component>.Create(con);
            var lookupComponents = LifespanDatabaseAccess<EntityMPS_LUT_Component>.Create(con);
            var service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
            bool result = true;

            foreach (var surveyType in surveyTypes)
            {
                // Each survey type has its own try, so a service error for one type is recorded
                // and the loop moves on to the next type.
                try
                {
                    var survey = await service.Get<TransferMobileSurvey>(GetServiceUrlForAddress("mobile/survey", property.UPRN, surveyType.Description));
                    // With no survey or no values, nothing is stored for this type: no components,
                    // no survey row and no attachments.
                    if (survey == null || survey.Values == null)
                    {
                        continue;
                    }

                    foreach (var value in survey.Values)
                    {
                        // Values are upserted by property, survey type and InputCode, and stored
                        // attributes missing from the response are left as they are. Resetting
                        // IsDeleted, DataChanged and ModifiedOn clears any local edit state on
                        // each row written.
                        var dataAttribute = dataAttributes.Find(f => f.PropertyId == property.Id && f.SurveyTypeId == surveyType.SurveyTypeId && f.AttributeId == value.InputCode).FirstOrDefault() ?? new EntityMPS_DT_Attribute { PropertyId = property.Id, SurveyTypeId = surveyType.SurveyTypeId, AttributeId = value.InputCode };
                        dataAttribute.Value = value.Value;
                        dataAttribute.Comments = value.Comments;
                        dataAttribute.IsDeleted = false;
                        dataAttribute.DataChanged = false;
                        dataAttribute.ModifiedOn = null;
                        dataAttribute.DownloadedOn = DateTime.Now;
                        dataAttributes.InsertOrUpdate(dataAttribute);
                    }

                    // Components are handled after the values, so a component whose attribute
                    // arrived in this same response can find its attribute row.
                    if (survey.Components != null)
                    {
                        foreach (var component in survey.Components)
                        {
                            var dataAttribute = dataAttributes.Find(f => f.PropertyId == property.Id && f.SurveyTypeId == surveyType.SurveyTypeId && f.AttributeId == component.InputCode).FirstOrDefault();
                            var lookupComponent = lookupComponents.Find(f => f.AttributeId == component.InputCode && f.Reference == component.Reference).FirstOrDefault();
                            // A component is kept only when its value and its lookup are both
                            // known here, as the upload needs both to send it again.
                            if (dataAttribute == null || lookupComponent == null)
                            {
                                continue;
                            }
                            // Rows are keyed by the pair of data attribute and lookup component,
                            // so downloading again updates them rather than adding duplicates.
                            var dataComponent = dataComponents.Find(f => f.DataAttributeId == dataAttribute.DataAttributeId && f.ComponentId == lookupComponent.ComponentId).FirstOrDefault() ?? new EntityMPS_DT_Component { DataAttributeId = dataAttribute.DataAttributeId, ComponentId = lookupComponent.ComponentId };
                            dataComponent.Quantity = component.Quantity;
                            dataComponent.Cost = component.Cost;
                            dataComponent.Priority = component.Priority;
                            dataComponent.Condition = component.Condition;
                            dataComponent.ActionDate = component.ActionDate;
                            dataComponent.Completed = component.Completed;
                            dataComponent.ModifiedOn = null;
                            dataComponent.DownloadedOn = DateTime.Now;
                            dataComponents.InsertOrUpdate(dataComponent);
                        }
                    }

                    // The survey row links the property to the survey type and is added only once;
                    // an existing row is left alone.
                    if (!surveys.Exists(f => f.PropertyId == property.Id && f.SurveyTypeId == surveyType.SurveyTypeId))
                    {
                        surveys.Insert(new EntityMPS_DT_Surveys { PropertyId = property.Id, SurveyTypeId = surveyType.SurveyTypeId });
                    }

                    if (survey.Attachments != null && survey.Attachments.Count > 0)
                    {
                        // Attachments are passed on only when at least one is present, and that
                        // call's outcome does not feed result.
                        await SyncDownloadSurveyAttachments(con, property, surveyType, survey.Attachments);
                    }
                }
                catch (RestServiceException ex)
                {
                    // The label combines 'Mobile Survey' with the type's Description, so the
                    // history names the exact survey type that failed.
                    result &= DownloadModuleFailed(ex, property, "Mobile Survey " + surveyType.Description);
                }
            }
            return result;
        }

        /// <summary>
        /// A 404 means the server holds nothing for the module, which is no failure; any other
        /// error is written to the history and fails the download.
        /// </summary>
        private bool DownloadModuleFailed(RestServiceException ex, EntityAddress property, string module)
        {
            // Both outcomes are logged, but only the non-404 path adds a Download history item
            // naming the UPRN and the module.
            if (ex.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                Log.Error("DOWNLOAD - " + module + " - Not found. UPRN : " + property.UPRN, ex);
                return true;
            }

            Log.Error("DOWNLOAD - " + module + " - Service error. UPRN : " + property.UPRN, ex);
            SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "UPRN : '" + property.UPRN + "' Service Error - " + module + " failed to download.", false);
            return false;
        }

        #endregion
    }
}
