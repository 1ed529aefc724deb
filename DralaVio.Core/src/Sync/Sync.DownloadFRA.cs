/*
 * Downloads FRA data and survey attachment records for one address from a REST service and saves
 * them through the shared connection. SyncDownloadFRA looks up the local FRA row for the address
 * and uses its active version to choose a transfer type, an endpoint and an import class.
 * SyncDownloadSurveyAttachments matches the server's attachment list against local rows. It
 * inserts or updates each row, fetches files the device lacks, and then deletes rows the server no
 * longer lists. IsPlainFileName checks each server file name before it is joined to the attachment
 * directory.
 */
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;
using DralaVio.Core.Dependency;
using DralaVio.Core.Modules;
using DralaVio.Core.Transfer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DralaVio.Core.Sync
{
    public partial class Sync : IErrorCallback
    {
        #region Downloading
        /// <summary>
        /// Returns true when nothing is downloaded: no local FRA row, an ActiveFRAVersion other
        /// than 3, 4 or 5, a null response, or a 404. Only other caught exceptions make it return
        /// false.
        /// </summary>
        private async Task<bool> SyncDownloadFRA(LifespanSharedConnection connection, EntityAddress address)
        {
            var isSuccess = true;
            try
            {
                // If several rows share the PropertyId, only the first one returned is used.
                var matchingFRA = LifespanDatabaseAccess<EntityFra>.Create(connection).Find(f => f.PropertyId == address.Id).FirstOrDefault();

                // The logged-in user's credentials authenticate each request, and this class is
                // passed as the IErrorCallback.
                var restService = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

                if (matchingFRA != null)
                {
                    // The version picks the pairing. Version 3 uses Fire with TransferFRA2020_2
                    // from "fra2020" and part=2. Version 4 uses Fire2020_1 with TransferFRA2020_1
                    // from "fra2020_1" and part=1. Version 5 uses Fire2020_2 with
                    // TransferFRA2020_V2 from "fra2020_2" and part=2.
                    if (matchingFRA.ActiveFRAVersion == 3)
                    {
                        var fire = new Fire(new Core.Address(address));
                        // The part number is appended with '&' as a further query parameter on the
                        // URL that GetServiceUrlForAddress builds.
                        var fra2020_Version2 = await restService.Get<TransferFRA2020_2>(GetServiceUrlForAddress("fra2020", address.UPRN) +
                        "&part=2");

                        // A null response imports nothing and still counts as success.
                        if (fra2020_Version2 != null)
                        {
                            Log.Debug("FRA Received from server.  Saving to database.");
                            fire.ImportTransferObject(connection, fra2020_Version2);
                        }
                    }
                    else if (matchingFRA.ActiveFRAVersion == 4)
                    {
                        var fire = new Fire2020_1(new Core.Address(address));
                        var fra2020_Version2 = await restService.Get<TransferFRA2020_1>(GetServiceUrlForAddress("fra2020_1", address.UPRN) +
                        "&part=1");

                        if (fra2020_Version2 != null)
                        {
                            Log.Debug("FRA Received from server.  Saving to database.");
                            fire.ImportTransferObject(connection, fra2020_Version2);
                        }
                    }
                    else if (matchingFRA.ActiveFRAVersion == 5)
                    {
                        var fire = new Fire2020_2(new Core.Address(address));
                        var fra2020Version2 = await restService.Get<TransferFRA2020_V2>(GetServiceUrlForAddress("fra2020_2", address.UPRN) +
                        "&part=2");

                        if (fra2020Version2 != null)
                        {
                            Log.Debug("FRA Received from server.  Saving to database.");
                            fire.ImportTransferObject(connection, fra2020Version2);
                        }
                    }
                   
                }
            }
            catch (RestServiceException rex)
            {
                // A 404 is only logged. isSuccess stays true, so an address with no FRA on the
                // server does not fail the download or add a history item.
                if (rex.StatusCode != null && rex.StatusCode == HttpStatusCode.NotFound)
                    Log.Error("DOWNLOAD - FRA NOT FOUND UPRN : " +                     address.UPRN, rex);
                else
                {
                    Log.Error("DOWNLOAD - FRA. Error Downloading FRA.  Rest Exception caught. UPRN : " + address.UPRN, rex);

                    SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "UPRN : '" + address.UPRN + "' Service Error - Could not download FRA");
                    isSuccess = false;
                }
            }
            catch (Exception ex)
            {
                // This catch also covers exceptions thrown while importing, so a failed save also
                // returns false and is recorded in sync history.
                Log.Error("DOWNLOAD - FRA. Error Downloading FRA.  Rest Exception caught. UPRN : " + address.UPRN ,ex);
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "UPRN : '" + address.UPRN + "' Service Error - Could not download FRA");
                isSuccess = false;
            }
            return isSuccess;   
        }
        
        /// <summary>
        /// Throws InvalidDataException, which is not caught here, when an attachment has no
        /// matching attribute row, has an unusable file name, or matches more than one local row.
        /// Rows written before the throw remain, and the deletion pass at the end is skipped.
        /// </summary>
        private async Task SyncDownloadSurveyAttachments(LifespanSharedConnection connection, EntityAddress address, EntityMPS_LUT_SurveyType surveyType, List<TransferMobileSurveyAttachment> attachments)
        {
            var dataAttributesTable = LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create(connection);
            var attachmentsTable = LifespanDatabaseAccess<EntityMPS_DT_Attachment>.Create(connection);
            var restService = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

            Log.Debug("Downloading Mobile survey data attachment for '" + attachments.Count + "' data attachments");
            // This list holds the IDs of local rows for the address. Each ID reused by an update
            // is removed, and the IDs left at the end are deleted. For example, if local IDs are 5
            // and 7 and only 5 is updated, row 7 is deleted.
            var existingAttachmentIds = attachmentsTable.Find(x => x.PropertyId == address.Id).Select(x => x.AttachmentId).ToList();

            foreach (var attachment in attachments)
            {
                Log.Debug($"Downloading Mobile survey data attachment for file name '{attachment.FileName}");

                // The attachment's InputCode must match an existing attribute row for the
                // property, because its DataAttributeId links the attachment.
                var existingDTAttribute = dataAttributesTable.Find(x => x.PropertyId == address.Id && x.AttributeId == attachment.InputCode).FirstOrDefault();

                if (existingDTAttribute == null)
                {
                    Log.Debug("MPS_DT_Attribute does not exists AttributeID :  '" + attachment.InputCode + " UPRN : " + address.UPRN);
                    throw new InvalidDataException("MPS_DT_Attribute does not exists AttributeID :  '" + attachment.InputCode + " UPRN : " + address.UPRN);
                }

                var objDTAttachment = new EntityMPS_DT_Attachment();
                var fileDirectoryPath = AttachmentObj.GetAttachmentPath();

                 var fileName = attachment.FileName;

                // The check runs before Path.Combine, so a name holding directory parts or a
                // rooted path cannot place the file outside the attachment directory.
                if (!IsPlainFileName(fileName))
                {
                    Log.Debug("Invalid MPS_DT_Attachment FileName :  '" + attachment.FileName + " UPRN : " + address.UPRN);
                    throw new InvalidDataException("Invalid MPS_DT_Attachment FileName :  '" + attachment.FileName + " UPRN : " + address.UPRN);
                }
                
                // The stored FileName is the full path, so the lookup below compares full paths
                // without regard to case.
                objDTAttachment.FileName = Path.Combine(fileDirectoryPath, fileName);

                Log.Debug("Full path of file  :  '" + attachment.FileName);
                var attachmentRecords = attachmentsTable.Find(x => x.PropertyId == address.Id && x.FileName.ToLower() == objDTAttachment.FileName.ToLower());
                // More than one local row with the same path is treated as invalid data instead of
                // guessing which one to update.
                if (attachmentRecords.Count() > 1)
                {
                    Log.Debug("Duplicate MPS_DT_Attachment exists FileName :  '" + attachment.FileName + " UPRN : " + address.UPRN);
                    throw new InvalidDataException("Duplicate MPS_DT_Attachment exists FileName :  '" + attachment.FileName + " UPRN : " + address.UPRN);
                }

                var existingAttachment = attachmentRecords.FirstOrDefault();

                // An AttachmentId of 0 marks a new row. A matched row keeps its ID, so the update
                // below overwrites it.
                objDTAttachment.AttachmentId = existingAttachment?.AttachmentId ?? 0;//To check used for updating.
                objDTAttachment.PropertyId = address.Id;
                objDTAttachment.DataAttributeId = existingDTAttribute.DataAttributeId;
                objDTAttachment.SurveyTypeId = surveyType.SurveyTypeId;
                objDTAttachment.Description = attachment.Description;
                objDTAttachment.FileType = (FileType)attachment.FileType;
                objDTAttachment.DownloadedOn = DateTime.Now;
                // ModifiedOn is reset to null on every download, whether the row is new or
                // updated.
                objDTAttachment.ModifiedOn = null;

                //Attachement Update And Insert
                if (objDTAttachment.AttachmentId == 0)
                {
                    attachmentsTable.Insert(objDTAttachment);
                    Log.Info("Data attachment successfully added FileName:  '" + objDTAttachment.FileName);
                }
                else
                {
                    attachmentsTable.Update(objDTAttachment);
                    // Removing the ID keeps the updated row out of the deletion pass.
                    existingAttachmentIds.Remove(objDTAttachment.AttachmentId);
                    Log.Info("Data attachment successfully updated FileName:  '" + objDTAttachment.FileName);
                }

                //Getting the file data to store on device
                try
                {
                    Log.Info("Getting file data with FileName:  '" + objDTAttachment.FileName);
                    var file = DependencyService.Get<IServiceUtility>();
                    // The file is fetched only when it is not already on the device, so an
                    // existing file with the same path is not refreshed when its row is updated.
                    if (!file.DoesFileExist(objDTAttachment.FileName))
                    {
                        // The URL is built from the UPRN, the survey type's Description and the
                        // checked plain file name. The response is written into the stream
                        // returned by CreateFile.
                        await restService.GetFile(GetServiceUrlForAddress("mobile/survey", address.UPRN, surveyType.Description, fileName), file.CreateFile(objDTAttachment.FileName));
                    }
                    Log.Info("successfully saved file with FileName:  '" + objDTAttachment.FileName + " UPRN : " + address.UPRN);
                }
                catch (Exception ex)
                {
                    Log.Error("Error While downloading/Processing Attachment file " + fileName +  " UPRN : " + address.UPRN, ex);
                    SyncHistory.AddHistoryItem(HistoryItem.Type.Download, $"Attachment details were downloaded successfully, however the file '{fileName}' could not be downloaded. UPRN : {address.UPRN}");
                }
            }
           

            foreach (var existingAttachmentId in existingAttachmentIds)
            {
                    Log.Info("Deleting existing attachment record " + existingAttachmentId);
                    // The row is deleted by a raw where clause built from the numeric ID.
                    attachmentsTable.Delete("MPS_DT_Attachment","AttachmentId=" + existingAttachmentId);
            }
        }

        /// <summary>
        /// Accepts only a bare name with no directory part. For example, "photo.jpg" passes, while
        /// "a/b.jpg" fails because GetFileName returns "b.jpg". Null, empty, ".", ".." and rooted
        /// paths are also rejected.
        /// </summary>
        private static bool IsPlainFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || fileName == "." || fileName == "..")
                return false;
            if (fileName.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || Path.IsPathRooted(fileName))
                return false;
            return Path.GetFileName(fileName) == fileName;
        }

        #endregion
    }
}
