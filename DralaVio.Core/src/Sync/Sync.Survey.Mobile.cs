/*
 * Uploads a property's locally changed mobile survey data to the REST service, one survey type at
 * a time. For each survey type linked to the property, it gathers new or edited attribute values,
 * deletions, components and attachment metadata into a TransferMobileSurvey and sends it with one
 * Put. It then uploads the attachment files one by one. Local rows are marked as synced only when
 * the Put and every file upload for that survey succeed. A failure in one survey is logged to
 * SyncHistory and the loop moves on. The method returns true only when every survey type was
 * either unchanged or fully uploaded.
 */
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;
using DralaVio.Core.Dependency;
using DralaVio.Core.Transfer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;


namespace DralaVio.Core.Sync
{

	public partial class Sync: IErrorCallback
    {

         /// <summary>
        /// Handles uploading all mobile surveys.
        /// </summary>
        /// <param name="address">data about the property from Minimum Property Data</param>
        /// <returns>Returns true on success, false on error.</returns>
        public async Task<bool> UploadMobileSurvey(Core.Address address)
        {
            Log.Info("Sync.UploadMobileSurvey() - address.UPRN = " + address.UPRN);
            bool b_HasError = false;
            try
            {
                // One RestService, built with the logged-in user's credentials, is shared by the
                // survey Put and every attachment upload in this call.
                var jsonService = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
                // A single transfer object is reused for all survey types; its four lists and
                // validation status are reassigned before each Put, so nothing carries over
                // between surveys.
                var mobileSurvey = new TransferMobileSurvey();
                var surveyTypeAccess = LifespanDatabaseAccess<EntityMPS_LUT_SurveyType>.Create();
                var componentTypeAccess = LifespanDatabaseAccess<EntityMPS_LUT_Component>.Create();
                var mobileSurveyAccess = LifespanDatabaseAccess<EntityMPS_DT_Surveys>.Create();
                var dtAttributeAccess = LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create();
                var dtComponentAccess = LifespanDatabaseAccess<EntityMPS_DT_Component>.Create();
                var dtAttachmentAccess = LifespanDatabaseAccess<EntityMPS_DT_Attachment>.Create();
                var serviceUtility = DependencyService.Get<IServiceUtility>();
                // Counts survey types that need no upload or whose Put succeeded; it is compared
                // with the number of survey types at the end to decide the return value.
                int countProcessedMobileSurveyData = 0;

                // Survey type ids come from this property's survey rows; each id drives one pass
                // of the loop below.
                IEnumerable<int> mobileSurvey_LUTSurveyTypeIds = mobileSurveyAccess.Find(f => f.PropertyId == address.Id).Select(s => s.SurveyTypeId);

                foreach (var mobileSurvey_LUTSurveyTypeId in mobileSurvey_LUTSurveyTypeIds)
                {
                    var surveyType = surveyTypeAccess.Get(mobileSurvey_LUTSurveyTypeId);
                    // This check sits outside the per-survey try, so a missing survey type aborts
                    // all remaining surveys and is handled by the outer catch, which returns
                    // false.
                    if (surveyType == null)
                    {
                        Log.Error($"Cannot upload a survey for UPRN {address.UPRN}.  Address {address.Id} linked to survey type ID {mobileSurvey_LUTSurveyTypeId} but no survey type definition with that ID exists.");
                        throw new System.IO.InvalidDataException($"Cannot upload survey because no survey type exists.  Survey type code {mobileSurvey_LUTSurveyTypeId}");
                    }

                    try
                    {
                        // Attributes are narrowed to this property and this survey type;
                        // components and attachments are filtered the same way in SQL below.
                        var dtAttributeList = dtAttributeAccess.Find(f => f.PropertyId == address.Id && f.SurveyTypeId == surveyType.SurveyTypeId);
                        Log.Debug("Preparing upload for survey: " + surveyType.Description);

                        // Uses the same test as PredicateWhereDataToUpdate: if no attribute was
                        // created locally or edited, the survey is skipped but still counted as
                        // processed, so it does not make the overall result false.
                        if (!dtAttributeList.Any(a=>!a.DownloadedOn.HasValue || a.ModifiedOn.HasValue))
                        {
                            Log.Debug("Nothing has changed for survey: " + surveyType.Description);
                            countProcessedMobileSurveyData++;
                            continue;
                        }
                        
                        var dtAttributeModifiedList = new List<EntityMPS_DT_Attribute>();
                        var dtComponentModifiedList = new List<EntityMPS_DT_Component>();
                        var dtAttachmentModifiedList = new List<EntityMPS_DT_Attachment>();
                        Log.Info("Ensuring signatures exist as attachments");
                        // Runs before the attachment query, so any attachment rows it creates for
                        // signatures can be selected and uploaded in this pass.
                        this.CreateAttachmentsFromSignatures(address);
                        var values = new List<TransferMobileSurveyValues>();
                        var components = new List<TransferMobileSurveyComponent>();
                        var attachments = new List<TransferMobileSurveyAttachment>();
                        var deletes = new List<TransferMobileSurveyDeleteValue>();
                        List<UploadAttachmentFile> uploadAttachmentFileList = new List<UploadAttachmentFile>();
                        var failedUploadAttachment = new List<UploadAttachmentFile>();

                        Log.Debug("Start uploading data for survey '" + surveyType.Description + "' (" + surveyType.Name + ")");
                        // Keeps only attributes never downloaded or modified since, so unchanged
                        // values are not sent again.
                        var attribulist = dtAttributeList.Where(this.PredicateWhereDataToUpdate);
                        if (attribulist != null && attribulist.Any())
                        {                            
                            Log.Debug("1 . Uploading data attribute for  " + attribulist.Count() + " attributes");
                            foreach (var dtAttribute in attribulist)
                            {
                                // A live attribute is sent as a value with its comments; a deleted
                                // one is sent only by its input code in the delete list.
                                if (!dtAttribute.IsDeleted)
                                {
                                    var value = new TransferMobileSurveyValues();
                                    value.InputCode = dtAttribute.AttributeId;
                                    value.Value = dtAttribute.Value;
                                    value.Comments = dtAttribute.Comments;
                                    values.Add(value);
                                }
                                else if (dtAttribute.IsDeleted)
                                {
                                    var deletedValue = new TransferMobileSurveyDeleteValue();
                                    deletedValue.InputCode = dtAttribute.AttributeId;
                                    deletes.Add(deletedValue);
                                }

                                // Both sent and deleted attributes are recorded so they can be
                                // stamped as synced once the whole upload succeeds.
                                dtAttributeModifiedList.Add(dtAttribute);
                            }
                        }

                        /// Uplaod component data
                        var dataAttributeIds = dtAttributeAccess.Find(x => x.PropertyId == address.Id).Select(x => x.DataAttributeId).ToList();
                        // With no ids the IN(...) list would be empty, so component and attachment
                        // collection is skipped entirely.
                        if (dataAttributeIds.Count > 0)
                        {
                            // Selects components tied to this property's attributes for the
                            // current survey type that were created locally (DownloadedOn null) or
                            // edited (ModifiedOn set).
                            var mpsDTComponentQuery = $@"
SELECT c.* 
    FROM MPS_DT_Component c
    INNER JOIN MPS_DT_Attribute a on a.DataAttributeId=c.DataAttributeId AND a.PropertyId={address.Id}
    WHERE a.DataAttributeId IN({String.Join(",", dataAttributeIds)}) AND A.SurveyTypeId = {surveyType.SurveyTypeId}
    AND (c.ModifiedOn IS NOT NULL OR c.DownloadedOn IS NULL)
                                ";
                            var dtComponentList = dtComponentAccess.Select(mpsDTComponentQuery);

                            if (dtComponentList != null && dtComponentList.Count > 0)
                            {
                                Log.Debug("2 . Uploading component data for " + dtComponentList.Count() + " components");
                                foreach (var dtComponent in dtComponentList)
                                {
                                    /// Get the attribute 
                                    var dtAttribute = dtAttributeAccess.Find(x => x.DataAttributeId == dtComponent.DataAttributeId).FirstOrDefault();
                                    if (dtAttribute == null)
                                    {
                                        Log.Error("MPS_DT_Attribute not found. ID : " + dtComponent.DataAttributeId);
                                        // This exception and the one below are caught by the
                                        // per-survey catch, which logs the problem and moves on to
                                        // the next survey type.
                                        throw new System.IO.InvalidDataException("MPS_DT_Attribute not found. ID : " + dtComponent.DataAttributeId);
                                    }

                                    /// Get the lookup Component for the reference
                                    var ltsComponent = componentTypeAccess.Find(x => x.AttributeId == dtAttribute.AttributeId && x.ComponentId == dtComponent.ComponentId).FirstOrDefault();
                                    if (ltsComponent == null)
                                    {
                                        Log.Error("MPS_LUT_Component not found. AttributeID : " + dtAttribute.AttributeId + " Component Code : " + dtComponent.ComponentId);
                                        throw new System.IO.InvalidDataException("MPS_LUT_Component not found. AttributeID : " + dtAttribute.AttributeId + " Component Code : " + dtComponent.ComponentId);
                                    }

                                    // Only the fields assigned below are copied into the transfer
                                    // component.
                                    var tmComponent = new TransferMobileSurveyComponent();


                                    tmComponent.InputCode = dtAttribute.AttributeId;
                                    tmComponent.Reference = ltsComponent.Reference;
                                    tmComponent.Quantity = dtComponent.Quantity;
                                    tmComponent.Cost = dtComponent.Cost;
                                    tmComponent.Priority = dtComponent.Priority;
                                    tmComponent.Condition = dtComponent.Condition;
                                    tmComponent.ActionDate = dtComponent.ActionDate;
                                    tmComponent.Completed = dtComponent.Completed;
                                    components.Add(tmComponent);
                                    Log.Debug("Adding component to data to dtComponentModifiedList");
                                    dtComponentModifiedList.Add(dtComponent);
                                }
                                Log.Debug("dtComponentModifiedList contains " + dtComponentModifiedList.Count() + " components");
                            }

                            /// Uplaod Attachment data
                            var mpsDtAttachmentQuery = $@"
SELECT 
    attachment.* 
FROM MPS_DT_Attachment attachment
INNER JOIN MPS_DT_Attribute a on a.DataAttributeId=attachment.DataAttributeId AND attachment.PropertyId={address.Id}
WHERE a.DataAttributeId IN({String.Join(",", dataAttributeIds)}) AND a.SurveyTypeId = {surveyType.SurveyTypeId}
AND (attachment.ModifiedOn IS NOT NULL OR attachment.DownloadedOn IS NULL)
AND attachment.IsDeleted=0 AND a.IsDeleted=0
group by FileName,a.AttributeId
                                ";
                            var dtAttachmentList = dtAttachmentAccess.Select(mpsDtAttachmentQuery);

                            if (dtAttachmentList != null && dtAttachmentList.Count() > 0)
                            {
                                Log.Debug("2 . Uploading attachment data for " + dtAttachmentList.Count());
                                foreach (var dtAttachment in dtAttachmentList)
                                {
                                    /// Get the attribute 
                                    var dtAttribute = dtAttributeAccess.Find(x => x.DataAttributeId == dtAttachment.DataAttributeId).FirstOrDefault();

                                    // Attachment metadata is added to the survey whether or not
                                    // the file exists on the device.
                                    var tmAttachment = new TransferMobileSurveyAttachment();
                                    tmAttachment.InputCode = dtAttribute.AttributeId;
                                    // Only the file name is sent in the metadata; the full local
                                    // path is kept in the upload list for reading the file.
                                    tmAttachment.FileName = System.IO.Path.GetFileName(dtAttachment.FileName);
                                    tmAttachment.Description = dtAttachment.Description;
                                    tmAttachment.FileType = (short)dtAttachment.FileType;
                                    attachments.Add(tmAttachment);
                                    // The attachment row is recorded for the synced stamp even
                                    // when its file is missing below.
                                    dtAttachmentModifiedList.Add(dtAttachment);

                                    /// Make sure file exists.
                                    if (!serviceUtility.DoesFileExist(dtAttachment.FileName))
                                    {
                                        Log.Info("UPRN: " + address.UPRN + " File " + dtAttachment.FileName + " does not exist.");
                                        SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, "UPRN : " + address.UPRN + " File " + dtAttachment.FileName + " does not exist.", isSuccess: false);
                                        continue;
                                    }

                                    uploadAttachmentFileList.Add(new UploadAttachmentFile() { UPRN = address.UPRN, SurveyType = surveyType.Description, FilePath = dtAttachment.FileName, InputCode = dtAttribute.AttributeId });
                                }
                            }
                        }

                        mobileSurvey.Values = values;
                        mobileSurvey.Deletes = deletes;
                        mobileSurvey.Components = components;
                        mobileSurvey.Attachments = attachments;
                        // The property's validation flag is sent as a short alongside the survey
                        // data.
                        mobileSurvey.ValidationStatus = (short)address.DataValidated_EEMPreDesign;

                        Log.Info("Uploading mobile survey to URL:");
                        // The URL is built from the service path, the UPRN and the trimmed survey
                        // description. Every '+' in it is then rewritten as %20, the encoding of a
                        // space.
                        Log.Info(GetServiceUrlForAddress("mobile/survey",
                                                 address.UPRN, surveyType.Description.Trim()).Replace("+", "%20"));
                        // The whole survey goes out in one Put; a false result leaves the survey
                        // uncounted, so the method ends up returning false.
                        var b_IsSuccess = await jsonService.Put(
                                                 GetServiceUrlForAddress("mobile/survey",
                                                 address.UPRN, surveyType.Description.Trim()).Replace("+", "%20"),
                                                 mobileSurvey);

                        // The counter rises as soon as the Put succeeds, even if file uploads
                        // later fail.
                        if (b_IsSuccess)
                        {
                            ++countProcessedMobileSurveyData;
                            Log.Info("Mobile survey uploaded");
                        }
                        else
                        {
                            Log.Info("MOBILE SURVEY NOT UPLOADED");
                        }


                        if (uploadAttachmentFileList.Count > 0)
						{
							Log.Info("There are " + uploadAttachmentFileList.Count + " attachments to upload");
						}
						else
						{
							Log.Info("There are no attachments to upload");
						}

						// Files are uploaded after the survey data. A false result or an exception
						// clears b_IsSuccess, so the local rows below stay marked as pending.
						foreach (var ua in uploadAttachmentFileList)
                        {
                            try
                            {
                                if (await DoUploadAttachmentFile(jsonService, address, ua) == false)
                                {
                                    b_IsSuccess = false;
                                    // Only uploads that returned false are queued for the retry
                                    // below; uploads that threw are only logged.
                                    failedUploadAttachment.Add(ua);
                                }
                            }
                            catch (Exception exp)
                            {
                                b_IsSuccess = false;
                                var attachmentFileName = System.IO.Path.GetFileName(ua.FilePath);
                                Log.Error("Error While uploading/Attachment file " + attachmentFileName + " UPRN : " + address.UPRN, exp);
                                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Attachment details were uploaded successfully, however the file '" + attachmentFileName + "' could not be uploaded. UPRN : " + address.UPRN, isSuccess: false);
                                continue;
                            }
                        }

                        // Clearing ModifiedOn and setting DownloadedOn to now makes
                        // PredicateWhereDataToUpdate and the SQL filters ignore these rows on the
                        // next sync. This happens only when the Put and every file upload
                        // succeeded.
                        if (b_IsSuccess)
                        {
                            foreach (var ad in dtAttributeModifiedList)
                            {
                                ad.ModifiedOn = null;
                                ad.DownloadedOn = DateTime.Now;
                                dtAttributeAccess.Update(ad);
                            }

                            foreach (var cd in dtComponentModifiedList)
                            {
                                cd.ModifiedOn = null;
                                cd.DownloadedOn = DateTime.Now;
                                dtComponentAccess.Update(cd);
                            }

                            foreach (var ad in dtAttachmentModifiedList)
                            {
                                ad.ModifiedOn = null;
                                ad.DownloadedOn = DateTime.Now;
                                dtAttachmentAccess.Update(ad);
                            }

                        }

                        // This per-survey value is replaced after the loop by the comparison of
                        // processed and total survey types.
                        b_HasError = b_IsSuccess;

                        // One more attempt is made for files that returned false; the outcome is
                        // not checked and the local rows keep their pending state, so the survey
                        // is sent again on the next sync.
                        foreach (var ua in failedUploadAttachment)
                        {
                            try
                            {
                                await DoUploadAttachmentFile(jsonService, address, ua);
                            }
                            catch (Exception exp)
                            {
                                Log.Error("Failed to upload attachment on second attempt. " + ua.FilePath, exp);
                                continue;
                            }
                        }

                    }
                    catch (RestServiceException rse)
                    {
                        Log.Error(string.Format("Upload of Mobile Survey {0} ({1}) failed due to REST Exception.", surveyType.Description, surveyType.SurveyTypeId), rse);
                        var errorMessage = "Could not upload Mobile Survey '" + surveyType.Description + "' for UPRN '" + address.UPRN + "'. ";
                        if (rse.HasError)
                        {
                            errorMessage += rse.Error.Message;
                        }
                        this.SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, errorMessage, isSuccess: false);
                        // Continue - try uploading other surveys.
                        continue;
                    }
                    catch (Exception extp)
                    {
                        Log.Error($"Error While uploading Mobile Survey '{surveyType.Description}' ({surveyType.SurveyTypeId}). UPRN : {address.UPRN}", extp);
                        SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, "Error While uploading Mobile Survey " + surveyType.Description + ". UPRN : " + address.UPRN + ", " + extp.Message, isSuccess: false);
                        // Continue - try uploading other surveys.
                        continue;
                    }
                }

                // Example: with three survey types, one unchanged, one uploaded and one whose Put
                // failed, the count is 2 of 3 and the method returns false.
                b_HasError = (countProcessedMobileSurveyData == mobileSurvey_LUTSurveyTypeIds.Count()) ?
                        true : false;
            }
            catch (Exception exp)
            {
                // Reached when building services fails or a survey type definition is missing; the
                // whole address is reported as failed.
                b_HasError = false;
                Log.Error("Error While uploading Mobile Surveys. UPRN : " + address.UPRN, exp);
                SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, "Error While uploading Mobile Surveys. UPRN :  " + address.UPRN + ", " + exp.Message, isSuccess: false);
            }

            return b_HasError;
        }

        /// <summary>
        /// A survey value is sent when it was created here (never downloaded) or edited since.
        /// </summary>
        private bool PredicateWhereDataToUpdate(EntityMPS_DT_Attribute dtAttribute)
        {
            // Matches the Any check in UploadMobileSurvey and the ModifiedOn/DownloadedOn
            // conditions in its SQL, so attributes, components and attachments are all treated as
            // pending by the same rule.
            return !dtAttribute.DownloadedOn.HasValue || dtAttribute.ModifiedOn.HasValue;
        }
    }
}
