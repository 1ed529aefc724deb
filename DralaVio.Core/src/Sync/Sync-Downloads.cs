/*
 * Downloads one address's works, asbestos assessments and fire risk assessment version from the
 * REST service, keyed by the address's UPRN, and writes them to the local database through the
 * shared connection. Each method creates its own RestService with the logged-in user's credentials
 * and maps the transfer objects onto entities. A 404 response is only logged, while any other
 * RestServiceException is logged and also added to the sync history. The works and asbestos
 * methods return false on such an error, but the FRA method returns true on every path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;
using DralaVio.Core.Transfer;
using DralaVio.Core.Modules;
using System.Net;

namespace DralaVio.Core.Sync
{
	public partial class Sync 
	{
		/// <summary>
		/// A downloaded work is inserted only when both its rate and a matching attribute on this
		/// property are found; any other work is skipped without a log entry.
		/// </summary>
		async Task<bool> DownloadWorkForAddress(EntityAddress address, LifespanSharedConnection connection)
		{
            bool success = true;

			// This query is deferred, so Safe() runs again each time attributes is enumerated for
			// a work below.
			var attributes = (from i in LifespanDatabaseAccess<EntityPropertyAttribute>.Create(connection).Find (i => i.PropertyId == address.Id)
				select i.Safe());

			LifespanDatabaseAccess<EntityWork> workAccess = LifespanDatabaseAccess<EntityWork>.Create(connection);

			//Find the rate for "concat(unit,code)" and the lookup attriube for "Access Type"

			LifespanDatabaseAccess<EntityLookupRate> rateAccess = LifespanDatabaseAccess<EntityLookupRate>.Create (connection);

			LifespanDatabaseAccess<EntityLookupAttribute> lookupAttributesAccess = LifespanDatabaseAccess<EntityLookupAttribute>.Create (connection);
				
			//Download the Works

			RestService service = new RestService (this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

			try
			{

				TransferWork[] works = await service.Get<TransferWork[]>(this.GetServiceUriForWork("work", address.UPRN));

				if (works != null && works.Count () > 0) {
					foreach (var work in works) {
						int rateid = 0;
						int lookupattributeid = 0;

						// Both sides are lower-cased for a case-insensitive match, and the first
						// matching rate is used if there are several.
						var rates = rateAccess.Find(r => r.Reference.ToLower() == work.Reference.ToLower());
						
						if (rates != null && rates.Count > 0) 
						{
							rateid = rates.First ().RateId;
						}

						var lookAttribute = lookupAttributesAccess.Find (a => a.Name.ToLower () == work.Attribute.ToLower ());

						if (lookAttribute != null && lookAttribute.Count > 0) 
						{

							// The match is on the lookup attribute's Id, but the stored value is
							// the property attribute's own Id. For example, lookup Id 7 matches a
							// property attribute with AttributeId 7 and Id 42, so 42 is stored.
							var matchingEntityAttributes = attributes.Where(a => a.AttributeId == lookAttribute.First().Id);

							if (matchingEntityAttributes != null && matchingEntityAttributes.Count() > 0)
							{
								lookupattributeid = matchingEntityAttributes.First ().Id;
							}
						}

						// Zero means no match was found, because both ids start at 0.
						if (rateid > 0 && lookupattributeid > 0) {

							EntityWork entity = new EntityWork {
								Completed = work.Completed,
								Condition = work.Condition,
								Cost = (float)work.Cost,
								DownloadedOn = DateTime.Now,
								Priority = work.Priority,
								PropertyAttributeId = lookupattributeid,
								Quantity = (float)work.Quantity,
								RateId = rateid,
							};

							// With the LastCompletion setting, LastCompletionDate is preferred and
							// ActionDate is the fallback. Otherwise only ActionDate is used, and
							// if neither date is present, ActionDate keeps its default value.
							if (AppProperties.SyncWorkCompletionDates == Settings.SyncSettingCompletionDates.LastCompletion) {
								if (work.LastCompletionDate.HasValue) {
									entity.ActionDate = work.LastCompletionDate.Value;
								} else if (work.ActionDate.HasValue) {
									entity.ActionDate = work.ActionDate.Value;
								}
							} else {
								if (work.ActionDate.HasValue) {
									entity.ActionDate = work.ActionDate.Value;
								}
							}
								
							workAccess.Insert (entity);
						} 
					}
				}
			}
			catch(RestServiceException rsex)
			{
				// A 404 counts as having no works, so success stays true.
				if (rsex.StatusCode.HasValue && rsex.StatusCode == HttpStatusCode.NotFound) {
					Log.Error ("DOWNLOAD - WORKS NOT FOUND UPRN : " + address.UPRN, rsex);
				} else {
					Log.Error ("DOWNLOAD - WORKS Service Error UPRN : " + address.UPRN, rsex);
					SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "UPRN : '" + address.UPRN + "' Service Error - Failed to download works.", false);
					success = false;
				}
			}

            return success;
		}



		/// <summary>
		/// Saves each downloaded assessment either over the existing row with the same SampleID for
		/// this property or as a new one.
		/// </summary>
		async Task<bool> DownloadAsbestosForAddress(EntityAddress address, LifespanSharedConnection connection)
		{            
			var access = LifespanDatabaseAccess<EntityAsbestos>.Create (connection);

			RestService service = new RestService (this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

			try
			{
				IList<TransferAsbestos> list = await service.Get<IList<TransferAsbestos>>(this.GetServiceUrlForAddress (MODULE_ASBESTOS, address.UPRN));

				if (list != null && list.Count > 0) {

					Log.Debug ("Downloaded " + list.Count + " Asbestos assessments.  Saving them to the Database.");

					foreach (var sa in list) {

						if (sa != null) {

							// This stays 0 when no stored assessment matches, and that 0 is passed
							// to FromTransferObject.
							int assessmentId = 0;

							var existingAssessment = access.Find (f => f.SampleID == sa.SampleID && f.PropertyId == address.Id);
							if (existingAssessment != null && existingAssessment.Count > 0)
							{
								assessmentId = existingAssessment [0].Id;
							}

							Asbestos a = Asbestos.FromTransferObject (address, sa, assessmentId);
							// A null result from the conversion is skipped rather than saved.
							if (a != null) {
								a.Save (connection);
							}

						}
					}
				}
			}
			catch(RestServiceException rsex)
			{
				if (rsex.StatusCode.HasValue && rsex.StatusCode == HttpStatusCode.NotFound) {
					Log.Error ("DOWNLOAD - ASBESTOS Not Found. UPRN : " + address.UPRN, rsex);
				} else  {
					Log.Error ("DOWNLOAD - ASBESTOS Service Error. UPRN : " + address.UPRN, rsex);
					SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "UPRN : '" + address.UPRN + "' Service Error - Asbestos couldn't be downloaded", false);
					return false;
				}
			}

			return true;
		}




		/// <summary>
		/// Replaces the FRA version stored for this property with the one just downloaded.
		/// </summary>
		async Task<bool> DownloadFRAverionForAddress(EntityAddress address, LifespanSharedConnection connection)
		{
			var access = LifespanDatabaseAccess<EntityFra>.Create (connection);	

			RestService service = new RestService (this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

			try{

				TransferFRAVersion fraVersion = await service.Get<TransferFRAVersion>(this.GetServiceUrlForAddress("fraversion", address.UPRN));

				if (fraVersion != null) {

					//Delete the existing FRA versions for the current address
					EntityFra fraEntityToDelete = access.Find(x => x.PropertyId == address.Id).FirstOrDefault();
					// Only the first stored row for the property is deleted before the insert.
					if (fraEntityToDelete != null)
					{
						access.Delete(fraEntityToDelete);
					}

					//Store the downloaded FRA version
					if (fraVersion != null)
					{
						// The UPRN is overwritten with the address's own value before the object
						// is converted and inserted.
						fraVersion.UPRN = address.UPRN;
						Log.Debug("Adding Active FRA Version record into database");
						access.Insert(Fire.ToFRAVersionEntityFromTransferObject(fraVersion, address.Id));
					}


				}

			}
			catch(RestServiceException rsex)
			{
				if (rsex.StatusCode.HasValue && rsex.StatusCode == HttpStatusCode.NotFound) {
					Log.Error ("DOWNLOAD - FRA NOT FOUND UPRN : " + address.UPRN, rsex);
				} else {
					Log.Error ("DOWNLOAD - FRA. Error Downloading FRA.  Rest Exception caught. UPRN : " + address.UPRN, rsex);
					SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "UPRN : '" + address.UPRN + "' Service Error - Could not download FRA", false);
				}
			}

			// A service error is recorded only in the log and the sync history, because the method
			// still returns true.
			return true;
		}


	}
}
