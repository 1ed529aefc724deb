/*
 * Downloads an address's location links and photograph attachments from a REST service and writes
 * them to the local database over a shared connection. SyncLocations fetches locations for the
 * address's UPRN and matches each to an existing group and location by name, ignoring case. It
 * adds a property-location link only where one is missing, and skips locations whose group or name
 * is not found locally. SyncAttachment fetches attachment details and checks each file name is
 * relative. It then stores the record under the attachment folder and downloads the file content
 * only when no local file exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;
using DralaVio.Core.Dependency;
using Xamarin.Forms;
using System.Diagnostics;
using System.Linq.Expressions;
using DralaVio.Core.Transfer;
using DralaVio.Access;
using System.IO;
using System.Net;
using System.Resources;

namespace DralaVio.Core.Sync
{
    public partial class Sync : IErrorCallback
    {
        public async Task SyncLocations(EntityAddress entityAddress, LifespanSharedConnection connection)
        {
            var locationService = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
            var locationList = await locationService.Get<Transfer.TransferLocation[]>(
                GetServiceUrlForAddress("locations", entityAddress.UPRN));

            // A null or empty response returns early, and no existing links are removed for
            // locations the server no longer lists.
            if (locationList == null || locationList.Length <= 0)
                return;

            var dbLocationG = LifespanDatabaseAccess<EntityLocationGroup>.Create(connection);
            var dbLocation = LifespanDatabaseAccess<EntityLocation>.Create(connection);
            var dbLocationProp = LifespanDatabaseAccess<EntityPropertyLocation>.Create(connection);

            foreach (var location in locationList)
            {
                // Only the first group whose lowercased name equals the lowercased group name is
                // used.
                var exLocationG = dbLocationG.Find(i => i.Name.ToLower()
                    .Equals(location.LocationGroupName.ToLower())).FirstOrDefault();
                if (exLocationG != null)
                {
                    // The lookup is limited to the matched group, so the same location name under
                    // two groups resolves to different rows.
                    var exLocation = dbLocation.Find(i => i.Name.ToLower()
                        .Equals(location.LocationName.ToLower()) && i.Group_Id == exLocationG.Id).FirstOrDefault();                        
                    
                    if (exLocation != null)
                    {
                        var exPropLocation = dbLocationProp.Find(i => i.Location_Id == exLocation.Id
                            && i.Property_Id == entityAddress.Id).FirstOrDefault();
                        // Checking for an existing link first keeps repeated syncs from inserting
                        // duplicate property-location rows.
                        if (exPropLocation == null)
                        {
                            EntityPropertyLocation entityPropLocation = new EntityPropertyLocation()
                            {
                                Location_Id = exLocation.Id,
                                Property_Id = entityAddress.Id
                            };
                            dbLocationProp.Insert(entityPropLocation);
                        }
                    }
                }
            }
        }

        public async Task<bool> SyncAttachment(EntityAddress address, LifespanSharedConnection connection)
        {
            LifespanDatabaseAccess<EntityAttachment> dbAttachment
                = LifespanDatabaseAccess<EntityAttachment>.Create(connection);
            
            // This stays true unless fetching the attachment list throws a RestServiceException
            // other than 404. Failures on single files never change it.
            bool bRet = true;

            var dservice = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

            try
            {
                var attachList = await dservice.Get<IList<TransferAttachment>>(
                GetServiceUrlForAddress("photographs", address.UPRN));

                if (attachList != null && attachList.Count > 0)
                {
                    Log.Debug("Received Number of Attachments from server: " + attachList.Count());
                    IServiceUtility service = DependencyService.Get<IServiceUtility>();
                    foreach (var sa in attachList)
                    {
                        try
                        {
                            if (sa != null)
                            {
                                var path = AttachmentObj.GetAttachmentPath();
                                var fName = sa.FileName;
                                // This runs before Path.Combine, which drops the folder when its
                                // second argument is rooted. A ".." segment could also lead
                                // outside the folder.
                                if (!IsRelativeFileName(fName))
                                    throw new ArgumentException("Attachment file name must be a relative path inside the attachment folder: " + fName);
                                sa.FileName = System.IO.Path.Combine(path, fName);
                                Log.Debug("Received  Attachment from server: " + fName);
                                // The match uses the combined path, ignoring case, plus the
                                // property id. A match is passed to CloneId before Save.
                                var exAttach = dbAttachment.Find(f => f.FileName.ToLower().Equals(sa.FileName.ToLower()) && f.PropertyId.Equals(address.Id)).FirstOrDefault();

                                var attachObj = AttachmentObj.FromTransferObject(address.Id, sa);
                                if (exAttach != null)
                                    attachObj.CloneId(exAttach);
                                attachObj.Save(connection);

                                // An existing local file is kept as it is, even if the record
                                // changed. The download URL uses the relative name fName, not the
                                // combined path.
                                if (!service.DoesFileExist(sa.FileName))
                                {
                                    await dservice.GetFile(GetServiceUrlForAddress("attachments", address.UPRN, fName, "content", true), service.CreateFile(sa.FileName));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one attachment is logged and recorded in history, and
                            // the loop goes on to the next. If the name check failed, sa.FileName
                            // still holds the raw name.
                            Log.Error("DOWNLOAD - ATTACHMENT - Attachments file download failed. UPRN : " + address.UPRN + " File Name : " + sa.FileName, ex);
                            SyncHistory.AddHistoryItem(HistoryItem.Type.Download,
                                "UPRN : '" + address.UPRN + "' Attachment details were downloaded successfully, however the file '"
                                + sa.FileName + "' could not be downloaded.", false);
                        }
                    }
                    service = null;
                }                    
            }
            catch (RestServiceException ex)
            {
                // A 404 is only logged and the result stays true. Other REST errors also add a
                // history item and return false. Exceptions of other types are not caught here.
                if (ex.StatusCode != null && ex.StatusCode == System.Net.HttpStatusCode.NotFound)
                    Log.Error("DOWNLOAD - ATTACHMENT UPRN : " + address.UPRN, ex);
                else
                {
                    Log.Error("DOWNLOAD - ATTACHMENT UPRN : " + address.UPRN, ex);
                    SyncHistory.AddHistoryItem(HistoryItem.Type.Download,
                        "UPRN : '" + address.UPRN + "' Service Error - Attachments couldn't be downloaded.", false);
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Returns false for null, empty or rooted names, or any '/' or '\' segment that trims to
        /// "..". For example, "a/../b.jpg" gives false and "photos/a.jpg" gives true.
        /// </summary>
        private static bool IsRelativeFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || System.IO.Path.IsPathRooted(fileName))
                return false;
            return !fileName.Split('/', '\\').Any(s => s.Trim() == "..");
        }
    }
}
