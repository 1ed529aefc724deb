/*
 * Pushes locally changed data for one address to the remote service during a sync: attachment
 * records with their files, and property attributes. Both paths pick rows that were never
 * downloaded or have a modification time, send them, then clear the modification time and stamp a
 * download time on success. This keeps them out of the next pass's query. Failures are written to
 * the sync history and reported as a false result, and the rows are left untouched so a later sync
 * retries them.
 */
namespace DralaVio.Core.Sync
{
	using System;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.Threading.Tasks;
	using System.Net;
	using Access;
	using Access.Entities;
	using Access.Net;
	using System.Linq;
	using Transfer;
	using Xamarin.Forms;

	public partial class Sync : DralaVio.Access.Net.IErrorCallback
	{
		private async Task<bool> UploadAttachmentsByAddress(Core.Address address)
		{
			var dbEntityAttachment = LifespanDatabaseAccess<EntityAttachment>.Create();

			// The filter matches rows that originated on the device (no download time) or were
			// edited since their last download.
			var entityAttachments =
				dbEntityAttachment.Find(
					f => f.PropertyId == address.Id && (f.DownloadedOn == null || f.ModifiedOn != null));

			int successCount = 0;

			// A failed attachment does not stop the loop; the rest are still attempted.
			foreach (var entityAttachment in entityAttachments)
			{
				var attachment = new AttachmentObj(entityAttachment);
				if (await DoUploadAttachment(address, attachment))
				{
					successCount++;
				}
			}

			// True only if every matched attachment went through. An address with no pending
			// attachments gives 0 == 0 and so returns true.
			return successCount == entityAttachments.Count;
		}

		/// <summary>
		/// Sends one attachment's details to the property's photographs, then its file (resized as
		/// every upload is) to the content address that the download reads it from. Only when both
		/// succeed is the attachment marked as sent, so a failed one is tried again next time.
		/// </summary>
		private async Task<bool> DoUploadAttachment(Core.Address address, AttachmentObj attachment)
		{
			try
			{
				// The sync instance is passed as this service's error callback; the attribute
				// upload further down builds its service without one.
				var service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
				TransferAttachment transfer = attachment.ToTransferObject();

				// Details go first, so the file is never sent without them. If the file step
				// fails, the details have already reached the server and are simply sent again on
				// the retry.
				if (!await service.Put(GetServiceUrlForAddress("photographs", address.UPRN), transfer))
				{
					WriteServiceFailedHistoryItem(HistoryItem.Type.Upload, "Could not upload attachment '" + transfer.FileName + "' for UPRN '" + address.UPRN + "'.", service);
					return false;
				}

				byte[] file = await GetResizedImage(attachment.Entity.FileName);
				if (!await service.PutFile(GetServiceUrlForAddress("attachments", address.UPRN, transfer.FileName, "content", true), file))
				{
					SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, "Attachment details were uploaded successfully, however the file '" + transfer.FileName + "' could not be uploaded. UPRN : " + address.UPRN);
					return false;
				}

				attachment.ClearModified();
				attachment.Save();
				return true;
			}
			catch (Exception ex)
			{
				// Any exception from the details, resize or file step ends up here, so this method
				// reports failure rather than throwing.
				Log.Error("Error uploading attachment.", ex);
				SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, "Could not upload attachment for UPRN '" + address.UPRN + "'. " + ex.Message);
				return false;
			}
		}

		private async Task<bool> UploadPropertyAttributesByAddress(Core.Address address)
		{
			var uploadRestService = new RestService(User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
			bool hasFailure = false;

			var entityPropertyAttribute = LifespanDatabaseAccess<EntityPropertyAttribute>.Create();
			LifespanDatabaseAccess<EntityLookupAttribute> entityLookupAttribute = LifespanDatabaseAccess<EntityLookupAttribute>.Create();

			LifespanDatabaseAccess<EntityWork> dbWork = LifespanDatabaseAccess<EntityWork>.Create();

			// Same selection rule as attachments: new on the device, or modified since download.
			var propAttributes =
				entityPropertyAttribute.Find(
					p => p.PropertyId == address.Id && (p.DownloadedOn == null || p.ModifiedOn != null));
			var addNewAttributes = new List<TransferPropertyAttribute>();
			var addUpdateAttributes = new List<TransferPropertyAttribute>();
			var addNewEntityAttributes = new List<EntityPropertyAttribute>();
			var addUpdateEntityAttributes = new List<EntityPropertyAttribute>();
			var delAttributes = new List<EntityPropertyAttribute>();

			// Sorts each pending row into one of three groups: deletions, new rows for a batch
			// POST, and edited rows for a batch PUT.
			foreach (var attr in propAttributes)
			{
				if (attr == null)
					continue;

				TransferPropertyAttribute attrObj = new TransferPropertyAttribute()
				{
					Location = attr.Location,
					SubLocation = attr.SubLocation,
					UPRN = address.UPRN,
					Value = attr.Value
				};

				var attrName = entityLookupAttribute.Get(attr.AttributeId);
				if (attrName != null)
					attrObj.Name = attrName.Name;
				else
				{
					// An attribute whose lookup entry is missing cannot be named for the server.
					// It is marked as synced locally without sending, so it stops reappearing in
					// every sync.
					Log.Info(
						String.Format(
							"Property Attribute was found with ID '{0}' but no matching lookup attribute was found.  Attribute details: '{1}', '{2}', '{3}', '{4}'",
							attr.Id, address.UPRN, attr.Value, attr.Location, attr.SubLocation));
					attr.ModifiedOn = null;
					attr.DownloadedOn = attr.DownloadedOn.HasValue ? attr.DownloadedOn.Value : DateTime.Now;

					entityPropertyAttribute.Update(attr);
					continue;
				}

				// Checked before the download test, so a deleted row goes out as a delete even if
				// it was never downloaded.
				if (attr.IsDeleted)
				{
					delAttributes.Add(attr);
					continue;
				}

				// Given the query filter, a row reaching here with a download time must have a
				// modification time. So every remaining row lands in exactly one of the two
				// batches.
				if (attr.DownloadedOn == null)
				{
					addNewAttributes.Add(attrObj);
					addNewEntityAttributes.Add(attr);
				}
				else
				{
					if (attr.ModifiedOn != null)
					{
						addUpdateAttributes.Add(attrObj);
						addUpdateEntityAttributes.Add(attr);
					}
				}
			}

			if (delAttributes.Count > 0)
			{
				// Deletions are sent one request per attribute. A failure marks the whole result
				// as failed but does not skip the remaining deletions or the batches after them.
				foreach (var attr in delAttributes)
				{
					bool isProcessed = false;
					TransferPropertyAttribute attrName = null;
					
					try
					{
						attrName = new TransferPropertyAttribute();
						attrName.Location = attr.Location;
						attrName.Name = entityLookupAttribute.Get(attr.AttributeId).Name;
						attrName.SubLocation = attr.SubLocation;
						attrName.UPRN = address.UPRN;
						attrName.Value = attr.Value;
						
						isProcessed =
							await
								uploadRestService.Delete(
									GetServiceUriForPropertyAttribute("PropertyAttributes", address.UPRN),
									attrName);

						if (!isProcessed)
						{
							WriteServiceFailedHistoryItem(HistoryItem.Type.Upload,
								String.Format("Could not delete '{0}' attribute for UPRN '{1}'", attrName.Name, address.UPRN), uploadRestService);
							hasFailure = true;
						}
					}
					catch (RestServiceException ex)
					{
						Log.Error("Deletion of attributes failed due to REST Exception.", ex);
						// A not-found status or the service's not-found error code means the
						// server no longer holds the attribute. The delete counts as done and the
						// row is marked synced.
						if (ex.StatusCode == HttpStatusCode.NotFound)
						{
							isProcessed = true;
						}
						else if (ex.HasError && ex.Error.Code == ERR_PROPATTRIB_NOT_FOUND)
						{
							isProcessed = true;
						}
						else
						{
							string message = String.Format("Could not delete Property attribute '{0}' for UPRN '{1}'. ",
								attrName.Name, address.UPRN);
							if (ex.HasError)
							{
								message += ex.Error.Message;
							}

							SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, message);
							hasFailure = true;
						}
					}

					// Only processed deletions are stamped. Failed ones keep their modification
					// time and are retried next sync.
					if (isProcessed)
					{
						attr.ModifiedOn = null;
						attr.DownloadedOn = attr.DownloadedOn ?? DateTime.Now;

						entityPropertyAttribute.Update(attr);
					}
				}
			}

			// New attributes go in one POST, so the batch succeeds or fails as a whole. Exceptions
			// other than RestServiceException are not caught here and leave the method.
			if (addNewAttributes.Count > 0)
			{
				bool isProcessed = false;

				try
				{
					isProcessed =
						await
							uploadRestService.Post(
								GetServiceUriForPropertyAttribute("PropertyAttributes", address.UPRN),
								addNewAttributes.ToArray());
				}
				catch (RestServiceException ex)
				{
					Log.Error("POST Upload of attributes failed due to REST Exception.", ex);
					string message = String.Format("Could not upload Property attribute for UPRN '{0}'. ",
						address.UPRN);
					if (ex.HasError)
					{
						message += ex.Error.Message;
					}

					SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, message);
					isProcessed = false;
				}

				if (isProcessed)
				{
					// Example: a row with no download time and a modification time X becomes
					// download time now and no modification time. Neither clause of the query then
					// matches, so it is not resent.
					foreach (var newAttrEntity in addNewEntityAttributes)
					{
						newAttrEntity.ModifiedOn = null;
						newAttrEntity.DownloadedOn = newAttrEntity.DownloadedOn ?? DateTime.Now;

						entityPropertyAttribute.Update(newAttrEntity);
					}
				}
				else
				{
					// After a caught exception, the batch gets the exception message entry plus
					// one entry per attribute and a summary with the count.
					foreach (var attrFailure in addNewAttributes)
					{
						SyncHistory.AddHistoryItem(HistoryItem.Type.Upload,
							String.Format("Could not upload '{0}' attribute for UPRN '{1}'", attrFailure.Name,
								address.UPRN));
					}
					WriteServiceFailedHistoryItem(HistoryItem.Type.Upload,
						String.Format("{0} Property attributes failed to upload.",
							addNewAttributes.Count), uploadRestService);

					hasFailure = true;
				}
			}

			// Edited attributes go in one PUT, following the same all-or-nothing handling as the
			// POST batch.
			if (addUpdateAttributes.Count > 0)
			{
				bool isProcessed = false;

				try
				{
					isProcessed =
						await
							uploadRestService.Put(
								GetServiceUriForPropertyAttribute("PropertyAttributes", address.UPRN),
								addUpdateAttributes.ToArray());
				}
				catch (RestServiceException ex)
				{
					Log.Error("PUT Upload of attributes failed due to REST Exception.", ex);
					string message = String.Format("Could not upload Property attribute for UPRN '{0}'. ",
						address.UPRN);
					if (ex.HasError)
					{
						message += ex.Error.Message;
					}

					SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, message);
					isProcessed = false;
				}

				if (isProcessed)
				{
					foreach (var newAttrEntity in addUpdateEntityAttributes)
					{
						newAttrEntity.ModifiedOn = null;
						// An edited row already has a download time, so the null-coalesce keeps
						// it; only the modification time is cleared.
						newAttrEntity.DownloadedOn = newAttrEntity.DownloadedOn ?? DateTime.Now;

						entityPropertyAttribute.Update(newAttrEntity);
					}
				}
				else
				{
					foreach (var attrFailure in addUpdateAttributes)
					{
						SyncHistory.AddHistoryItem(HistoryItem.Type.Upload,
							String.Format("Could not upload '{0}' attribute for UPRN '{1}'", attrFailure.Name,
								address.UPRN));
					}

					WriteServiceFailedHistoryItem(HistoryItem.Type.Upload,
						String.Format("{0} Property attributes failed to upload.",
							addUpdateAttributes.Count), uploadRestService);
					hasFailure = true;
				}
			}

			// False if any delete, the POST batch or the PUT batch failed; all three were still
			// attempted.
			return !hasFailure;
		}
	}
}
