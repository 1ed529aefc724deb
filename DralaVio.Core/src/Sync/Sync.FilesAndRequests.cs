/*
 * Synchronises files, signatures and RdSAP lodgements with the remote REST API, and supplies the
 * shared request and URL helpers the other Sync parts build on. Each network step creates its own
 * RestService from the logged-in user's username and password hash, with this instance passed as
 * the error callback, so User.LoggedInUser must be set before any of these methods run. URLs are
 * built from Config.Active's API base and version plus a query token made from the API key and
 * username. The generic GET, PUT and POST wrappers turn RestServiceException into SyncException.
 * Upload and signature steps instead report failures through log entries, SyncHistory items and
 * bool or -1 results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;
using DralaVio.Core.Dependency;
using DralaVio.Core.Modules;
using DralaVio.Core.Transfer;
using Xamarin.Forms;

namespace DralaVio.Core.Sync
{
	/// <summary>
	/// This class provides functionality to synchronise data with a remote server.
	/// </summary>
	public partial class Sync : IErrorCallback
	{
        //******************************************************
        //******************************************************
        //*** FILE METHODS - EXPORT / IMPORT
        //******************************************************
        //******************************************************

        #region FILE METHODS - EXPORT / IMPORT

        /// <summary>
        /// Upload all (non-uploaded) global files.
        /// </summary>
        private async Task<bool> UploadGlobalFiles()
        {
            // Only a RestServiceException clears the result flag, and the failure is recorded in
            // SyncHistory. Any other exception escapes to the caller.
            Log.Debug("Uploading global files...");
            bool uploaded = true;
            IServiceUtility service = DependencyService.Get<IServiceUtility>();
            IFileSystem fs = DependencyService.Get<IFileSystem>();
            RestService restService = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
            GlobalFiles gf = new GlobalFiles(fs, service);

            try
            {
                //get global folders
                var globalFolders = gf.GetGlobalFolders();
                // When there are no global folders, no request is made and the method reports
                // success.
                if (globalFolders != null && globalFolders.Length > 0)
                {
                    //obtain previouslyuploaded global files
                    Log.Debug("Fetching previously uploading...");
                    // A single GET fetches the server's list of already-uploaded global files, and
                    // that list is compared against every folder. If the server returns no list,
                    // no folder produces new files and nothing is uploaded.
                    TransferGlobalFileList files = await restService.Get<TransferGlobalFileList>(GetServiceUrl("globalfile"));

                    //iterate through each global folders
                    foreach (string folder in globalFolders)
                    {
                        //Create unuploaded file list (none when the server sent no list)
                        string[] unsentFiles = files != null ? gf.GetNewFiles(files.FileList, folder) : null;

                        //If any unuploaded files exist
                        if (unsentFiles != null && unsentFiles.Length > 0)
                        {
                            //iterate through the files, upload to the REST service
                            foreach (string unsentFile in unsentFiles)
                            {
                                Log.Debug("Uploading global file: " + unsentFile);

                                // Each new file is posted on its own as a file name plus Base64
                                // contents. The server receives the bare file name, not the local
                                // folder path.
                                TransferGlobalInlineFile ti = new TransferGlobalInlineFile();
                                ti.FileName = Path.GetFileName(unsentFile);
                                ti.InlineFile = gf.GetFileContentsAsBase64(unsentFile);
                                await restService.Post<TransferGlobalInlineFile>(GetServiceUrl("globalfile"), ti);
                            }
                        }
                    }
                }
            }
            catch (RestServiceException ex)
            {
                //Log error
                Log.Error("Upload global files failed due to a REST exception.", ex);

                //Set default message
                uploaded = false;
                // The server's error message, when present, is appended to this text. The result
                // becomes, for example, "Could not upload global files. " followed by that
                // message.
                string warning = "Could not upload global files. ";

                //If WCF has error return message
                if (ex.HasError)
                {
                    warning = warning + ex.Error.Message;
                }

                //Write history log
                SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, warning, false);
            }

            return uploaded;
        }

        /// <summary>
        /// Deal with file uploading.
        /// </summary>
        /// <param name="service"></param>
        /// <param name="address"></param>
        /// <param name="attachmentFile"></param>
        private async Task<bool> DoUploadAttachmentFile(RestService service, Core.Address address, UploadAttachmentFile attachmentFile)
        {
            // Uploads one attachment's bytes with a PUT. The result is false when the PUT reports
            // failure or any exception is thrown, and true otherwise.
            Log.Debug("Sync.DoUploadAttachmentFile() - attachmentFile.FilePath = " + attachmentFile.FilePath);

            // First check to see if we need to (and can) resize this image before sending it to the server.  Images need to be resized otherwise they will
            //  exceed the maximum message size and the upload will fail.

            try
            {
                // The existence check only logs. A missing file is still sent, because
                // GetResizedImage then returns an empty byte array.
                if (!DependencyService.Get<IServiceUtility>().DoesFileExist(attachmentFile.FilePath))
                {
                    Log.Debug("File " + attachmentFile.FilePath + " NOT FOUND");
                }
                else
                {
                    Log.Debug("File " + attachmentFile.FilePath + " found");
                }

                string fileName = Path.GetFileName(attachmentFile.FilePath);
                byte[] file = await this.GetResizedImage(attachmentFile.FilePath);

                // With altURL false the path is
                // properties/{uprn}/mobile/survey/{SurveyType}/{fileName} with the token. The
                // input code is appended afterwards as an extra "ic" query value.
                if (!await service.PutFile(this.GetServiceUrlForAddress("mobile/survey", address.UPRN, attachmentFile.SurveyType, fileName, false) + "&ic=" + attachmentFile.InputCode, file))
                {
                    // A rejected PUT is recorded as an unsuccessful history item naming the file
                    // and UPRN.
                    SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Attachment details were uploaded successfully, however the file '" + fileName + "' could not be uploaded. UPRN : " + address.UPRN, false);
                    Log.Debug("Attachment details were uploaded successfully, however the file '" + fileName + "' could not be uploaded. UPRN : " + address.UPRN);
                    return false;
                }
                else
                {
                    Log.Debug("Attachment details were uploaded successfully, and the file '" + fileName + "' was uploaded. UPRN : " + address.UPRN);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the file check, the resize or the PUT are logged and reduced to
                // a false result.
                Log.Error("Error uploading attachment file.", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Create attachment records where signatures have been recorded.
        /// </summary>
        /// <param name="address"></param>
        private void CreateAttachmentsFromSignatures(Core.Address address)
        {
            // Makes sure each signature attribute on the property has a matching attachment row. A
            // row is inserted when none exists, and the first match is refreshed when the
            // signature's value has changed.
            Log.Debug("Creating attachments from signature for property " + address.UPRN + "...");

            LifespanSimpleDatabaseAccess lifespanSimple = LifespanSimpleDatabaseAccess.Create();
            LifespanDatabaseAccess<EntityMPS_DT_Attachment> dbAccess = LifespanDatabaseAccess<EntityMPS_DT_Attachment>.Create();

            // Selects the property's non-deleted attribute rows whose lookup entry has the
            // Signature input type. Both inserted values are integers, the property Id and the
            // enum cast.
            string sql =
            @"
        SELECT DA.* 
                FROM MPS_DT_Attribute DA
			    INNER JOIN MPS_LUT_Attribute LA ON LA.AttributeId = DA.AttributeId
	    WHERE DA.IsDeleted=0 AND DA.PropertyId=" + address.Id.ToString() +
                " AND LA.InputType = " + ((int)InputType.Signature).ToString();

            IList<EntityMPS_DT_Attribute> signatures = lifespanSimple.ReadIntoList<EntityMPS_DT_Attribute>(sql);
            foreach (EntityMPS_DT_Attribute signature in signatures)
            {
                // A match must agree on both the data attribute id and the property id.
                IList<EntityMPS_DT_Attachment> attachments = dbAccess.Find(e => e.DataAttributeId.Equals(signature.DataAttributeId) && e.PropertyId.Equals(address.Id) );
                if (attachments == null
                    || attachments.Count == 0)
                {
                    // A new attachment copies the signature's comments, value and timestamps, and
                    // is marked as a Signature file with DataChanged set to false.
                    Log.Debug("Creating new signature attachment (" + signature.AttributeId + ")...");

                    //Create new attachment object
                    EntityMPS_DT_Attachment attachment = new EntityMPS_DT_Attachment();
                    attachment.DataAttributeId = signature.DataAttributeId;
                    attachment.DataChanged = false;
                    attachment.Description = signature.Comments;
                    attachment.DownloadedOn = signature.DownloadedOn;
                    attachment.FileName = signature.Value;
                    attachment.FileType = FileType.Signature;
                    attachment.ModifiedOn = signature.ModifiedOn;
                    attachment.PropertyId = signature.PropertyId;

                    //Insert attachment
                    dbAccess.Insert(attachment);
                }
                else
                {
                    // Only the first matching attachment is considered, and any further matches
                    // are left untouched.
                    EntityMPS_DT_Attachment toUpdate = attachments[0];
                    if (toUpdate != null)
                    {
                        //If the filename hasn't changed, then do not set the updated date and therefore the 
                        //attachment will not be uploaded.
                        if (toUpdate.FileName != signature.Value)
                        {
                            Log.Debug("Updating existing signature attachment (" + signature.AttributeId + ")...");

                            //Set attachment parameters
                            toUpdate.FileName = signature.Value;
                            // The timestamps are copied only when the file name differs, so an
                            // unchanged signature keeps its attachment's dates.
                            toUpdate.DownloadedOn = signature.DownloadedOn;
                            toUpdate.ModifiedOn = signature.ModifiedOn;

                            //update comment on file                            
                            dbAccess.Update(toUpdate);
                        }
                    }
                    else
                    {
                        // A list with a null first entry is only logged, and the loop moves on to
                        // the next signature.
                        Log.Info("Updating signature attachments, however existing entries were returned but entry object was NULL!");
                    }
                }
            }
        }

        /// <summary>
        /// Request DEA data for an address.
        /// </summary>
        /// <param name="address"></param>
        private async Task RequestLifespanDEASync(Core.Address address)
        {
            // Asks the server to run the RdSAP DEA sync for the property. Failures are only logged
            // and never reach the caller.
            try
            {
                RestService restService = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
                // The URL is properties/{uprn}/attachments/Synch/RdSAP with the token, and the
                // body is an empty object. The bool response is not acted on.
                bool response = await restService.Put<object>(GetServiceUrlForAddress("attachments", address.UPRN, "Synch", "RdSAP", false), new object());
            }
            catch (Exception ex)
            {
                Log.Error("Error synchronising with RdSAP DEA.", ex);
            }
        }

        #endregion

        //******************************************************
        //******************************************************
        //*** OTHER METHODS
        //******************************************************
        //******************************************************

        #region OTHER METHODS

        /// <summary>
        /// Lodge a survey.
        /// </summary>
        /// <returns>The result of the call</returns>
        /// <param name="address">The address to lodge</param>
        /// <param name="previousProject">If lodging an update, the id of the previous project to supercede.</param>
        public async Task<int> LodgeAssessment(Core.Address address, int previousProject)
        {
            // The result stays -1 unless the server returns lodgement details. Callers get -1 on
            // an unexplained failure and a SyncException when the server explains the failure.
            int lodgedProjectID = -1;

            TransferLodgeRdSAP toLodge = new TransferLodgeRdSAP();
            // A positive previous project id makes this an update, with that id placed in the
            // payload and sent as a PUT. A value of 0 or less creates a new lodgement with a POST.
            if (previousProject > 0)
            {
                toLodge.ProjectID = previousProject;
            }

            //Create TransferLodgeRdSAP items
            toLodge.Address = address.ToTransferObject();
            // The address's RdSAP data is loaded and split into three data blocks. This runs
            // before the try block, so a failure here propagates directly to the caller.
            RdSAP_994 modRdsap = new RdSAP_994(address);
            modRdsap.Load();
            var data = modRdsap.ToTransferObject994();
            toLodge.Data1 = data.Data1;
            toLodge.Data2 = data.Data2;
            toLodge.Data3 = data.Data3;
            // A missing survey date falls back to today's date.
            toLodge.SurveyDate = data.Data1.SurveyDate ?? DateTime.Today;

            try
            {
                RestService service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

                bool success = false;
                if (previousProject > 0)
                {
                    // For example, previousProject 57 sends a PUT to Lodgement/57, while 0 sends a
                    // POST to Lodgement.
                    success = await service.Put<TransferLodgeRdSAP>(GetServiceUrl("Lodgement", previousProject.ToString()), toLodge);
                }
                else
                {                    
                    success = await service.Post<TransferLodgeRdSAP>(GetServiceUrl("Lodgement"), toLodge);
                }

                if (success)
                {
                    // On success the project id is read from the response body. That may be the
                    // same id for an update or a new id for a first lodgement.
                    TransferLodgementDetails details = service.ResponseToObject<TransferLodgementDetails>();
                    if (details != null)
                    {
                        lodgedProjectID = details.ProjectID;
                    }
                }
                else
                {
                    // On failure the body is parsed as a BasicError. If none is found, the method
                    // returns -1 without throwing.
                    Log.Debug("Call to Lodgement API resulted in a failed response. Status Code: " + service.StatusCode.ToString());
#pragma warning disable IDE0008 // Use explicit type
                    var error = service.ResponseToObject<BasicError>();
#pragma warning restore IDE0008 // Use explicit type
                    if (error != null)
                    {
                        Log.Info("Error returned while uploading RdSAP data to lodgement account. " + error.Message + " - " + error.Code);
                        throw new SyncException(error.Message);
                    }
                }
            }
            catch (SyncException)
            {
                // Rethrowing keeps the server's error message from being swallowed by the general
                // catch below, which would otherwise turn it into -1.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure is logged and reported as -1.
                Log.Error("Error uploading RdSAP data for lodgement.", ex);
                lodgedProjectID = -1;
            }

            return lodgedProjectID;
        }

        /// <summary>
        /// Fetch the calculated assessment from the lodgement API.
        /// </summary>
        /// <returns>FETCH (awaited task) of a LodgementRecords object</returns>
        /// <param name="projectId">The id of the project to fetch results for</param>
        public async Task<LodgementRecords> FetchCalculatedAssessment(int projectId)
        {
            try
            {
                Log.Debug("Fetching RdSAP Lodgement results for ProjectId " + projectId.ToString());
                RestService service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
                // Sends a GET to Lodgement/{projectId}. A non-null result is wrapped in
                // LodgementRecords.
                TransferLodgementResults results = await service.Get<TransferLodgementResults>(GetServiceUrl("Lodgement", projectId.ToString()));
                if (results != null)
                {
                    LodgementRecords newRec = new LodgementRecords(results);
                    return newRec;
                }
                else
                {
                    // A null result with a parsable BasicError becomes a SyncException. Without
                    // one, the method falls through to return null.
                    Log.Debug("Call to Lodgement API resulted in a failed response. Status Code: " + service.StatusCode.ToString());
#pragma warning disable IDE0008 // Use explicit type
                    var error = service.ResponseToObject<BasicError>();
#pragma warning restore IDE0008 // Use explicit type
                    if (error != null)
                    {
                        Log.Info("Error returned while retrieving RdSAP lodgement details. " + error.Message + " - " + error.Code);
                        throw new SyncException(error.Message);
                    }
                }
            }
            catch (SyncException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Log.Error("Error uploading RdSAP data for lodgement.", ex);
                // Unexpected exceptions are wrapped in a SyncException, so callers get records,
                // null, or a SyncException.
                throw new SyncException("Could not retrieve lodgement details due to an error.", ex);
            }

            return null;
        }

        #endregion

        //******************************************************
        //******************************************************
        //*** HELPER METHODS
        //******************************************************
        //******************************************************

        #region HELPER METHODS

        private void SendUpdate(string category, string msg, int progress, bool isSuccess = true)
        {
            // With no subscribers, nothing is raised and the progress is not logged.
            if (this.OnSyncUpdate != null)
            {
                Log.Debug("PROGRESS: " + msg + " (" + progress.ToString() + ") - " + (isSuccess ? "Success" : "Fail"));
                // Subscribers receive a failure flag, which is the inverse of isSuccess. For
                // example, isSuccess false arrives as true.
                this.OnSyncUpdate(this, progress, category, msg, !isSuccess);
            }
        }

        /// <summary>
        /// Returns an array holding the response items, or null when nothing came back. With
        /// singleInstance set, one T is wrapped in a one-element array; otherwise a list of T is
        /// fetched. An empty list also yields null rather than an empty array.
        /// </summary>
        protected async Task<T[]> IssueGetRequest<T>(string url, bool singleInstance = false)
        {
            T[] results = null;
            
            RestService restService = new RestService(this , User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

            try
            {
                //fetch and obtain all properties in an array
                if (singleInstance)
                {
                    T fetched = await restService.Get<T>(url);
                    if (fetched != null)
                    {
                        results = new T[1] { fetched };
                    }
                }
                else
                {
                    IList<T> fetched = await restService.Get<IList<T>>(url);
                    if (fetched != null && fetched.Count > 0)
                    {
                        results = fetched.ToArray();
                    }
                }
            }
            catch (RestServiceException ex)
            {
                // A RestServiceException becomes a SyncException carrying the server's message
                // when one exists, or a generic message otherwise. Other exceptions pass through
                // unchanged.
                Log.Error("Issue GET request failed.", ex);

                //If error object exists, return plain text
                if (ex.HasError)
                {
                    throw new SyncException(ex.Error.Message, ex);
                }

                throw new SyncException("Download failed.  " + ex.Message);
            }

            return results;
        }

        protected async Task IssuePutRequest<T>(string url, T body)
        {
            // Both public wrappers share IssuePutPostRequest and differ only in the method string
            // they pass.
            await this.IssuePutPostRequest<T>(url, body, "PUT");
        }

        protected async Task IssuePostRequest<T>(string url, T body)
        {
            await this.IssuePutPostRequest<T>(url, body, "POST");
        }

        private async Task IssuePutPostRequest<T>(string url, T body, string method)
        {
            RestService restService = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

            try
            {
                //Fetch and store response
                bool success = false;
                // The method string must be exactly "PUT" or "POST". Any other value sends nothing
                // and ends in the "update request failed" SyncException.
                if (method == "PUT")
                {
                    success = await restService.Put<T>(url, body, null);
                }
                else if (method == "POST")
                {
                    success = await restService.Post<T>(url, body);
                }

                //throw exception if failed
                if (!success)
                {
                    // A request that completes but reports false is turned into a SyncException,
                    // so callers only need to handle exceptions.
                    throw new SyncException("The update request failed.");
                }
            }
            catch (RestServiceException ex)
            {
                Log.Error("Issue " + method + " Request Failed.", ex);

                //If error object exists, return plain text
                if (ex.HasError)
                {
                    throw new SyncException(ex.Error.Message, ex);
                }

                throw new SyncException("Download failed.  " + ex.Message);
            }
        }

        /// <summary>
        /// Returns an error item from the service if one exists.
        /// </summary>
        /// <param name="service"></param>
        protected BasicError GetErrorFromService(RestService service)
        {
            // When the response carries no BasicError, one is built with code 0 and the raw
            // response text as its message. As a result, a non-null error is always returned.
            BasicError err = service.GetErrorResponse<BasicError>();
            if (err == null)
            {
                err = new BasicError() { Code = 0, Message = service.ResponseToString() };
            }
            return err;
        }

        /// <summary>
        /// Writes a failed history item, including the service's error if one exists.
        /// </summary>
        /// <param name="service"></param>
        protected void WriteServiceFailedHistoryItem(HistoryItem.Type type , string message , RestService service)
        {
            BasicError err = GetErrorFromService(service);
            if (err != null)
            {
                // For example, the message "Upload failed." with error "Bad request" and code 400
                // becomes "Upload failed.  Bad request (400).".
                message = string.Format("{0}  {1} ({2}).", message, err.Message, err.Code);
            }
            SyncHistory.AddHistoryItem(type, message, false);
        }

        protected string GetServiceUrl(string api)
        {
            return GetServiceUrl(api, string.Empty);
        }

        protected string GetServiceUrl(string api, string id)
        {
            // The token combines the API key and username with an empty third value, and travels
            // as the "t" query parameter.
            var userToken = RestService.CreateToken(Config.Active.ApiKey, User.LoggedInUser.Username, string.Empty);

            // A null or whitespace id leaves out the id segment. For example,
            // GetServiceUrl("Lodgement", "57") adds an encoded "57" segment after "Lodgement".
            if (string.IsNullOrWhiteSpace(id))
            {
                return RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, api, "?t=" + userToken);
            }

            return RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, api, RestService.Encode(id), "?t=" + userToken);
        }

        protected string GetServiceUrlForAddress(string api , string uprn)
        {
            var userToken = RestService.CreateToken(Config.Active.ApiKey, User.LoggedInUser.Username, string.Empty);

            // Address URLs nest the api under properties/{uprn}. The UPRN is trimmed and encoded
            // first, so " 1001 " becomes "1001".
            return RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, "properties", RestService.Encode(uprn.Trim()) , api, "?t=" + userToken);
        }

        protected string GetServiceUrlForAddress(string api, string uprn, string id)
        {
            var userToken = RestService.CreateToken(Config.Active.ApiKey, User.LoggedInUser.Username, string.Empty);

            return RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, "properties", RestService.Encode(uprn.Trim()), api, RestService.Encode(id), "?t=" + userToken);
        }

        protected string GetServiceUrlForAddress(string api, string uprn, string id, string extraPart, bool altURL = false)
        {
            var userToken = RestService.CreateToken(Config.Active.ApiKey, User.LoggedInUser.Username, string.Empty);

            // altURL swaps the last two segments, putting extraPart before id. Without it, id
            // "Synch" and extraPart "RdSAP" give attachments/Synch/RdSAP.
            if (altURL)
            {
                return RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, "properties", RestService.Encode(uprn.Trim()), api, RestService.Encode(extraPart), RestService.Encode(id), "?t=" + userToken);
            }

            return RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, "properties", RestService.Encode(uprn.Trim()), api, RestService.Encode(id), RestService.Encode(extraPart), "?t=" + userToken);
        }

        /// <summary>
        /// Returns the file's bytes, scaled down first when needed, or an empty array when the file
        /// does not exist.
        /// </summary>
        protected async Task<byte[]> GetResizedImage(string path)
        {
            byte[] fileContent = new byte[0];

            // First check to see if we need to (and can) resize this image before sending it to the server.  Images need to 
            // be resized otherwise they will exceed the maximum message size and the upload will fail.
            var service = DependencyService.Get<IServiceUtility>();
            if (!service.DoesFileExist(path))
            {
                Log.Info("FILE NOT FOUND: " + path);
                return fileContent;
            }

#pragma warning disable IDE0008 // Use explicit type
            var image = DependencyService.Get<IImageMeta>();
            var fileDimensions = image.GetImageDimensions(path);

            // Either side over 1440 triggers scaling with 1440 as the limit. For example,
            // 2000x1000 is scaled, while 1440x1440 is read unchanged.
            if (fileDimensions.Width > 1440 || fileDimensions.Height > 1440)
            {
                fileContent = await image.ScaleImage(path, fileDimensions.Width, fileDimensions.Height, 1440);
            }
            else
            {
                fileContent = service.ReadFileContents(path);
            }
#pragma warning restore IDE0008 // Use explicit type

            return fileContent;
        }

        protected string GetServiceUriForPropertyAttribute(string api, string uprn)
        {
            var userToken = RestService.CreateToken(Config.Active.ApiKey, User.LoggedInUser.Username, string.Empty);

            // Unlike the address helpers, the UPRN is encoded here but not trimmed.
            return RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, "properties", RestService.Encode(uprn), api, "?t=" + userToken);
        }

        protected string GetServiceUriForPropertyAttribute(string api, string uprn, string id, string loc, string subloc)
        {
            var userToken = RestService.CreateToken(Config.Active.ApiKey, User.LoggedInUser.Username, string.Empty);

            // The attribute, location and sublocation values are each encoded and sent as query
            // parameters after the token.
            return RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, "properties", RestService.Encode(uprn), api, "?t=" + userToken + "&attribute=" + RestService.Encode(id) + "&location=" + RestService.Encode(loc) + "&sublocation=" + RestService.Encode(subloc));
        }

        protected string GetServiceUriForWork(string api, string uprn)
        {
            var userToken = RestService.CreateToken(Config.Active.ApiKey, User.LoggedInUser.Username, string.Empty);

            // The work helpers pass the UPRN and the other parts as given, without
            // RestService.Encode.
            return RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, "properties", uprn, api, "?t=" + userToken);
        }

        protected string GetServiceUriForWork(string api, string uprn, string attribute)
        {
            var userToken = RestService.CreateToken(Config.Active.ApiKey, User.LoggedInUser.Username, string.Empty);

            return RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, "properties", uprn, api, attribute, "?t=" + userToken);
        }

        protected string GetServiceUriForWork(string api, string uprn, string attribute, string reference, string location, string sublocation)
        {
            var userToken = RestService.CreateToken(Config.Active.ApiKey, User.LoggedInUser.Username, string.Empty);

            // Location and sublocation open the query string here, and the token follows them as
            // "&t=".
            return RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, "properties", uprn, api, attribute, reference, "?location=" + location + "&sublocation=" + sublocation + "&t=" + userToken);
        }

        protected string GetServiceUrlForRdSAP(string api, string version)
        {
            var userToken = RestService.CreateToken(Config.Active.ApiKey, User.LoggedInUser.Username, string.Empty);
            // The version and table name are appended to the query text as given, without
            // encoding.
            return RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, api, "GetEnergyDatabaseTables/?version=" + version + "&t=" + userToken);
        }

        protected string GetServiceUrlForRdSAP(string api, string version, string tableName)
        {
            var userToken = RestService.CreateToken(Config.Active.ApiKey, User.LoggedInUser.Username, string.Empty);
            return RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, api, "GetEnergyTableScripts/?version=" + version + "&tableName=" + tableName + "&t=" + userToken);
        }

        /// <summary>
        /// These methods are the IErrorCallback implementation that each RestService here receives,
        /// so its errors and warnings end up in the log.
        /// </summary>
        public void OnError(string message, Exception ex)
        {
            Log.Error(message, ex);
        }

        public void OnWarning(string message)
        {
            Log.Info(message);
        }

        public void OnWarning(string message, Exception ex)
        {
            // A warning that carries an exception is logged at error level.
            Log.Error(message, ex);
        }

        #endregion

        #region UploadAttachmentFile class

        /// <summary>
        /// Holds the survey type, file path and input code for a single attachment upload. As a
        /// struct, it is copied when passed to DoUploadAttachmentFile.
        /// </summary>
        struct UploadAttachmentFile
        {
            public string UPRN { get; set; }
            public string SurveyType { get; set; }
            public string FilePath { get; set; }
            public int InputCode { get; set; }
        }

        #endregion
    }
}
