/*
 * Uploads locally created or changed records for one address to the REST service: asbestos
 * assessments, the FRA and the FRA action plan items. Each method reads rows from
 * LifespanDatabaseAccess filtered by the address's Id, turns them into transfer objects and sends
 * them through a RestService built from the logged-in user's username and password hash, passing
 * this Sync as the error callback. Failures are written to SyncHistory, and most are also logged.
 * Each method returns true when there is nothing to send, and otherwise whether the upload went
 * through.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;
using DralaVio.Core.Modules;
using DralaVio.Core.Transfer;

#endregion

namespace DralaVio.Core.Sync
{
    public partial class
        Sync : IErrorCallback
    {
              /// <summary>
              /// Sends each selected assessment on its own, so one failure does not stop the rest.
              /// The result is true only when every selected entity uploaded.
              /// </summary>
              private async Task<bool> DoUploadAsbestosAssessments(
		     Core.Address address)
	  {
		    int uploadCount = 0;

		    // DownloadedOn == null marks a record created on the device, which is POSTed.
		    // ModifiedOn != null marks a record changed after download, which is PUT.
		    IList<EntityAsbestos> asbestosAssessments = LifespanDatabaseAccess<EntityAsbestos>.Create()
			    .Find(f => f.PropertyId == address.Id
			               && (f.DownloadedOn == null
			                   || f.ModifiedOn != null));

		    // A null result from Find is treated like an empty one: nothing to send, so the method
		    // reports success.
		    if (asbestosAssessments != null)
		    {
			    foreach (EntityAsbestos entity in asbestosAssessments)
			    {
				    Asbestos asbestos = new Asbestos(address, entity);
				    TransferAsbestos transfer = asbestos.ToTransferObject();

				    try
				    {
					    // A new service is created for each entity, so one entity's failure state
					    // is not carried over to the next.
					    RestService service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
					    bool success = false;

					    // An entity that was never downloaded is POSTed even if ModifiedOn is also
					    // set, because this branch is checked first.
					    if (entity.DownloadedOn == null)
					    {
						    success = await service.Post(
							    GetServiceUrlForAddress(MODULE_ASBESTOS, address.UPRN), transfer);
					    }
					    else if (entity.ModifiedOn != null)
					    {
						    // The PUT URL also carries the SampleID, naming the existing record on
						    // the server.
						    success = await service.Put(
							    GetServiceUrlForAddress(MODULE_ASBESTOS, address.UPRN, transfer.SampleID),
							    transfer);
					    }

					    if (success)
					    {
						    // Only entities that uploaded have their modified state cleared and
						    // saved, and only they are counted.
						    asbestos.ClearModified();
						    asbestos.Save();

						    uploadCount++;
					    }
					    else
					    {
						    // A false result with no exception is reported through
						    // WriteServiceFailedHistoryItem, which is given the service that made
						    // the call.
						    WriteServiceFailedHistoryItem(HistoryItem.Type.Upload,
							    "Asbestos Assessment '" + transfer.SampleID + "' failed to be uploaded.",
							    service);
					    }
				    }
				    catch (RestServiceException ex)
				    {
					    Log.Error("Upload of Asbestos failed due to REST Exception.", ex);

					    string message = "Asbestos Assessment '" + transfer.SampleID +
					                     "' failed to be uploaded due to an error.  ";

					    // The server's error message and code are preferred when the exception
					    // carries them; otherwise the exception's own message is used.
					    if (ex.HasError)
					    {
						    message += ex.Error.Message + "(" + ex.Error.Code + ").";
					    }
					    else
					    {
						    message += ex.Message;
					    }

					    SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, message, false);
				    }
				    catch (Exception ex)
				    {
					    Log.Error("Upload of Asbestos failed due to an Exception.", ex);

					    SyncHistory.AddHistoryItem(HistoryItem.Type.Upload,
						    "Asbestos Assessment '" + transfer.SampleID
						    + "' failed to be uploaded due to an error. " + ex.Message, false);
				    }
			    }

			    // Example: three entities are selected and two upload, so 2 != 3 and the method
			    // returns false. An exception counts as a failure because uploadCount is not
			    // incremented.
			    return uploadCount == asbestosAssessments.Count;
		    }

		    return true;
	  }
              /// <summary>
              /// Only the first FRA entity for the address is used. Its ActiveFRAVersion chooses
              /// the module class: 4 gives Fire2020_1, 5 gives Fire2020_2, and any other value
              /// gives Fire.
              /// </summary>
              private async Task<bool> DoUploadFRA(Core.Address address)
        {
            bool uploadResult = false;

            EntityFra fra = LifespanDatabaseAccess<EntityFra>.Create().Find(f => f.PropertyId == address.Id).FirstOrDefault();

            // With no FRA row, no FRA in the module or no modification, there is nothing to upload
            // and the method returns true.
            if (fra == null)
            {
                return true;
            }

            IFire module = null;
            if (fra.ActiveFRAVersion == 4) {
                module = new Fire2020_1(address);
            } 
            else if (fra.ActiveFRAVersion == 5) {
                module = new Fire2020_2(address);
            } 
            else {
                module = new Fire(address);
            }

            if (!module.HasFRA() || !module.IsFRAModified())
            {
                return true;
            }

            try
            {
                bool uploadOk = true;

                // Upload any attachments
                AttachmentObj[] modifiedAttachments = module.GetModifiedAttachments();
                if (modifiedAttachments != null && modifiedAttachments.Length > 0)
                {
                    foreach (AttachmentObj attachment in modifiedAttachments)
                    {
                        // Every modified attachment is attempted even after one fails. A single
                        // failure flags uploadOk so that the FRA itself is held back.
                        if (await DoUploadAttachment(address, attachment) == false)
                        {
                            Log.Debug("Attachment with filename " + attachment.Entity.FileName +
                                                 " failed to upload.");

                            uploadOk = false;
                        }
                    }
                }

                // A failed attachment upload is recorded here and the FRA is not sent, so it stays
                // modified for the next sync. The attachments that did upload are not rolled back.
                if (uploadOk == false)
                {
                    SyncHistory.AddHistoryItem(HistoryItem.Type.Upload,
                        "Could not upload FRA due to an attachment upload failure. Please try again.",
                        false);
                    return false;
                }

                // Convert FRA to transport.
                ITransferFRA transferFra = module.ToTransferObject();
                RestService service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
    
                // requireAction starts true and means the FRA may be sent. It turns false when any
                // comment is flagged RequiresAction but has exactly empty text; a null CommentText
                // does not match. Each such comment adds its own history item naming the question.
                bool requireAction = true;
                if (transferFra.Comments.Count > 0)
                {
                    foreach (TransferFRA2020_2.Comment todo in transferFra.Comments)
                    {
                        if (todo.CommentText == "" && todo.RequiresAction == true)
                        {
                            requireAction = false;
                            string QuestionNumber = todo.QuestionNumber;
                            SyncHistory.AddHistoryItem(HistoryItem.Type.Upload,
                                    $"Could not import FRA. Comment/s for question '{QuestionNumber}' are not filled properly (Action Required: √).",
                                    false);
                        }
                    }
                }

                if (requireAction) { 
                    // The endpoint, part parameter and serialisation type follow the same version
                    // split as the module choice above. Version 4 uses fra2020_1 with part=1 and
                    // TransferFRA2020_1; version 5 uses fra2020_2 with part=2 and
                    // TransferFRA2020_V2; any other version uses fra2020 with part=2 and
                    // TransferFRA2020_2.
                    if (fra.ActiveFRAVersion == 4) {
                        uploadResult = await service.Put<ITransferFRA>(
                            GetServiceUrlForAddress("fra2020_1", address.UPRN) + "&part=1",
                            transferFra, typeof(TransferFRA2020_1));
                    } 
                    else if (fra.ActiveFRAVersion == 5) {
                        uploadResult = await service.Put<ITransferFRA>(
                            GetServiceUrlForAddress("fra2020_2", address.UPRN) + "&part=2",
                            transferFra, typeof(TransferFRA2020_V2));
                    } 
                    else {
                        uploadResult = await service.Put<ITransferFRA>(
                            GetServiceUrlForAddress("fra2020", address.UPRN) + "&part=2",
                            transferFra, typeof(TransferFRA2020_2));
                    }

                    if (uploadResult == true)
                    {
                        // Clearing the modified flag only after a successful PUT means a failed
                        // FRA stays modified and is retried on the next sync.
                        module.ClearModified();
                    }
                    else
                    {
                       SyncHistory.AddHistoryItem(HistoryItem.Type.Upload,
                            $"Could not upload FRA for UPRN '{address.UPRN}'", false);
                    }
                }
                else
                {
                    // A blocked upload also gets this generic UPRN entry, in addition to the
                    // per-question entries added above.
                    SyncHistory.AddHistoryItem(HistoryItem.Type.Upload,
                            $"Could not upload FRA for UPRN '{address.UPRN}'", false);
                }


            }
            catch (RestServiceException ex)
            {
                Log.Error("Upload of FRA failed due to REST Exception.", ex);

                string message = "Could not upload FRA for UPRN '" + address.UPRN + "'. ";
                // Unlike the asbestos path, only the server's error message is added here, and
                // nothing is added when the exception carries no error.
                if (ex.HasError)
                {
                    message += ex.Error.Message;
                }

                SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, message, false);

                uploadResult = false;
            }
            catch (Exception ex)
            {
                // Any other exception is only logged, with no history entry. The method then
                // returns whatever uploadResult held when the exception was thrown.
                Log.Error("Upload of FRA failed due to Exception.", ex);
            }

            return uploadResult;
        }

              /// <summary>
              /// All new or modified action plan items for the address are copied field by field
              /// and sent together in a single PUT. The result is true only if that one call
              /// succeeds.
              /// </summary>
              private async Task<bool> DoUploadFRAActionPlan(Core.Address address)
        {
            IList<EntityFRAActionPlanItem> entities =
                LifespanDatabaseAccess<EntityFRAActionPlanItem>.Create()
                    .Find(f => f.PropertyId == address.Id && (f.DownloadedOn == null || f.ModifiedOn != null));

            List<TransferFRAActionPlanItem> actionPlanItems = new List<TransferFRAActionPlanItem>();

            if (entities != null && entities.Count > 0)
            {
                foreach (var item in entities)
                {
                    var tItem = new TransferFRAActionPlanItem();

                    tItem.LifespanReference = item.LifespanReference;
                    tItem.Priority = item.Priority;
                    tItem.Quantity = item.Quantity;
                    tItem.QuestionReference = item.QuestionReference; 
                    tItem.RateDescription = item.RateDescription; 
                    tItem.Cost = item.Cost;
                    // ActionSequence is narrowed to short, so only values from -32768 to 32767 fit
                    // unchanged.
                    tItem.ActionSequence = (short)item.ActionSequence; 
                    tItem.DeadlineDate = item.DeadlineDate;
                       
                    actionPlanItems.Add(tItem);
                }
            }
            else
            {
                // A null or empty item list means nothing to send, so the method reports success.
                return true;
            }

            // Only RestServiceException is caught here. Any other exception reaches the caller,
            // unlike in the two methods above.
            try
            {
                var uploads = actionPlanItems.ToArray();

                RestService service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
                bool uploadResult= await service.Put<TransferFRAActionPlanItem[]>(GetServiceUrlForAddress("fraactionplan", address.UPRN), uploads);
                
               
                if (!uploadResult) {
                    SyncHistory.AddHistoryItem(HistoryItem.Type.Upload,
                        $"Could not upload FRAActionPlan for UPRN '{address.UPRN}'",
                        false);
                }

                return uploadResult;
            }
            catch (RestServiceException ex)
            {
                Log.Error("Upload of FRAActionPlans failed due to REST Exception.", ex);

                string message = "Could not upload FRA Action Plans for UPRN '" + address.UPRN + "'. ";
                if (ex.HasError)
                {
                    message += ex.Error.Message;
                }

                SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, message, false);

                return false;
            }
        }	
    }
}
