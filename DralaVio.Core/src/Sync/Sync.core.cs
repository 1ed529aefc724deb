/*
 * Pulls reference data from the server's service URLs into the local database over a shared
 * connection, with one Download method per kind of data. Each Download method normally reports
 * progress at the start and progress + progressStep at the end, and writes one history entry for
 * success or failure. Attributes, rates, location groups and locations are merged into the stored
 * rows by key, while lookup values, translations, compliance links, asbestos lookups and FRA
 * priorities are replaced outright. DownloadRateGrouping and DownloadComplianceLinks match rate
 * references against the stored lookup rates, so rates need to be downloaded before them for those
 * links to be made. Failures are recorded and rethrown, except that the two location methods
 * return false on a SyncException.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;
using DralaVio.Core.Transfer;

namespace DralaVio.Core.Sync
{
    public partial class Sync : IErrorCallback
    {
        #region Core

        //  s i n g l e   d o w n l o a d s


        private async Task<bool> DownloadLookupAttributes(LifespanSharedConnection con, int progress, int progressStep)
        {
            // Merges server attributes into the stored ones. Stored rows are keyed by Id, and a
            // server attribute matches when its Reference equals a stored Id, because new
            // attributes are stored with Id set to their Reference. A null or empty reply changes
            // nothing and still counts as success.
            SendUpdate(CategoryCore, "Downloading Attributes...", progress);
            var wasSuccessful = false;
            try
            {
                var entities = await IssueGetRequest<EntityLookupAttribute>(GetServiceUrl("attributes") + "&IsMobile=true", singleInstance: false);

                if (entities != null && entities.Count() > 0)
                {
                    // Update current entities with new attribute values
                    var accessAttributes = LifespanDatabaseAccess<EntityLookupAttribute>.Create(con);
                    var currentAttributes = accessAttributes.GetAll().ToDictionary(k => k.Id, v => v);

                    foreach (var attrib in entities)
                    {
                        // A match copies only the six fields below onto the stored row and updates
                        // it; any other stored field keeps its local value.
                        if (currentAttributes.ContainsKey(attrib.Reference))
                        {
                            EntityLookupAttribute currentAttrib = currentAttributes[attrib.Reference];
                            currentAttrib.Name = attrib.Name;
                            currentAttrib.DataType = attrib.DataType;
                            currentAttrib.IsPickList = attrib.IsPickList;
                            currentAttrib.ListOrder = attrib.ListOrder;
                            currentAttrib.IsCloneable = attrib.IsCloneable;
                            currentAttrib.IsMobile = attrib.IsMobile;
                            accessAttributes.Update(currentAttrib);
                        }
                        else
                        {
                            // Storing the server Reference as the local Id is what lets the next
                            // sync find this row. A server attribute whose Reference is R is
                            // inserted with Id R, and on the next sync ContainsKey(R) takes the
                            // update branch.
                            attrib.Id = attrib.Reference;
                            accessAttributes.Insert(attrib);
                        }
                    }
                }

                wasSuccessful = true;
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Attributes downloaded", wasSuccessful);
            }
            catch (SyncException ex)
            {
                // Both catch blocks record the failure with wasSuccessful still false and rethrow
                // with the original stack, so the closing progress update is skipped and the
                // caller sees the exception.
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Attributes download failed. " + ex.Message, wasSuccessful);
                throw;
            }
            catch (Exception ex)
            {
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Attributes download failed. " + ex.Message, wasSuccessful);
                throw;
            }

            // This line is reached only on success, so the closing update reports true here.
            SendUpdate(CategoryCore, "Attribute download complete.", progress + progressStep, wasSuccessful);
            return wasSuccessful;
        }

        /// <summary>
        /// Replaces all stored lookup values with the server's list.
        /// </summary>
        private async Task<bool> DownloadLookupValues(LifespanSharedConnection con, int progress, int progressStep)
		{
			SendUpdate(CategoryCore, "Obtaining Additional information ...", progress);

			var wasSuccessful = false;
			try
			{
                var entities = await IssueGetRequest<EntityLookupValue>(GetServiceUrl("values"), singleInstance: false);

				var accessAttributes = LifespanDatabaseAccess<EntityLookupValue>.Create(con);
				accessAttributes.CanDelete = false;
				// The table is cleared only after the request has returned, so a request that
				// throws leaves the old values in place; a null reply, though, leaves the table
				// empty.
				accessAttributes.DeleteAll();

				if (entities != null)
				{
					foreach (var val in entities)
					{
						accessAttributes.Insert(val);
					}
				}

 				wasSuccessful = true;
				SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Additional information download complete", wasSuccessful);
			}
			catch (SyncException ex)
			{
				SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Additional information download failed. " + ex.Message,wasSuccessful);
				throw;
			}
            catch ( Exception ex)
            {
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Additional information download failed. " + ex.Message, wasSuccessful);
                throw;
            }

            SendUpdate(CategoryCore, "Additional information downloaded", progress + progressStep, wasSuccessful);
            return wasSuccessful;
        }


		private async Task<bool> DownloadRateGrouping(LifespanSharedConnection con, int progress, int progressStep)
		{
			// Rebuilds the links between rate classifications, their groups and the stored lookup
			// rates from the first grouping the server returns. It works in two passes: the first
			// creates missing groups and classifications, and the second sets parent links and
			// adds rate links once the new rows can be read back.
			SendUpdate(CategoryCore, "Downloading Rate Grouping...", progress);

			var wasSuccessful = false;
			try
			{
				// get current values from DB
				var classificationGroupAccess = LifespanDatabaseAccess<EntityClassificationGroup>.Create(con);
				var classificationAccess = LifespanDatabaseAccess<EntityClassification>.Create(con);
				var rateClassificationAccess = LifespanDatabaseAccess<EntityRateClassification>.Create(con);
				var rateAccess = LifespanDatabaseAccess<EntityLookupRate>.Create(con);
                
				// Lookup rates are only read here, never cleared; they are the set that rate
				// references in the reply are matched against.
				var existingLookupRates = rateAccess.GetAll();

				// The three classification tables are cleared before the request is made, so a
				// failed or empty request leaves them cleared. Link rows go first, then
				// classifications, then groups, so child tables are cleared before their parents.
				rateClassificationAccess.DeleteAll();
				classificationAccess.DeleteAll();
				classificationGroupAccess.DeleteAll();

				// These lists are read after the deletes, so they hold whatever rows the deletes
				// left.
				var currentClassificationGroups = classificationGroupAccess.GetAll();
				var currentClassifications = classificationAccess.GetAll();
				var currentRateClassifications = rateClassificationAccess.GetAll();

				var groupings = await IssueGetRequest<TransferRateGrouping>(GetServiceUrl("rates/classifications"));
                // With no grouping, the method records the message with wasSuccessful still false,
                // returns true and sends no closing progress update.
                if (groupings == null || groupings.Count() == 0)
                {
                    SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "No Rate Grouping (Classification) has been found.  Check one exists within Housing.", wasSuccessful);
                    return true;
                }

				// Only the first grouping in the reply is used; any others are ignored.
				var transferRateGrouping = groupings.First();

				// phase 1 - create any missing groups / classifications
				foreach (var sGroup in transferRateGrouping.Groups)
				{
					// Group names match ignoring case by lowering both sides, so a server group
					// "Roofs" finds a stored "ROOFS".
					var entityGroup = currentClassificationGroups.Where(x => x.Name.ToLower() == sGroup.Name.ToLower()).FirstOrDefault();
					if (entityGroup == null)
					{
						entityGroup = new EntityClassificationGroup();
						entityGroup.Name = sGroup.Name;

						classificationGroupAccess.Insert(entityGroup);
					}

					foreach (var sClassification in sGroup.Items)
					{
						// A classification matches only by name within its own group, so the same
						// name under two groups gives two rows.
						var existingClassification = currentClassifications.Where(x => x.Name.ToLower() == sClassification.Name.ToLower() && x.Group_Id == entityGroup.Id).FirstOrDefault();
						if (existingClassification == null)
						{
							existingClassification = new EntityClassification();
							existingClassification.Name = sClassification.Name;
							// The new classification is tied to the group's Id as it stands after
							// the insert above.
							existingClassification.Group_Id = entityGroup.Id;

							classificationAccess.Insert(existingClassification);
						}
					}
				}

				// phase 2 - update/link classifications and link rates
                currentClassificationGroups = classificationGroupAccess.GetAll();
                currentClassifications = classificationAccess.GetAll();
                currentRateClassifications = rateClassificationAccess.GetAll();


				foreach (var sGroup in transferRateGrouping.Groups)
				{
					var existingGroup = currentClassificationGroups.Where(x => x.Name.ToLower() == sGroup.Name.ToLower()).FirstOrDefault();

					foreach (var sClassification in sGroup.Items)
					{
						// Phase 1 created every group and classification named in the reply, so
						// these lookups are expected to find a row.
						var existingClassification = currentClassifications.Where(x => x.Name.ToLower() == sClassification.Name.ToLower() && x.Group_Id == existingGroup.Id).FirstOrDefault();

						// link to parent (if parent exists)
						if (!string.IsNullOrEmpty(sClassification.Parent))
						{
							// The parent is any top-level classification (Parent_Id 0) with the
							// given name, searched across all groups and not just this
							// classification's group.
							var parentClass = currentClassifications.Where(x => x.Name.ToLower() == sClassification.Parent.ToLower() && x.Parent_Id == 0).FirstOrDefault();
							if (parentClass != null)
							{
								existingClassification.Parent_Id = parentClass.Id;
								classificationAccess.Update(existingClassification);
							}
						}

						// link rates
						foreach (var strRate in sClassification.Rates)
						{
							// Rate references are matched against the stored rates ignoring case.
							var entityRate = existingLookupRates.Where(x => x.Reference.ToLower() == strRate.ToLower()).FirstOrDefault();
							// A rate that is not stored locally is left unlinked.
							if (entityRate == null)
							{
								continue;
							}
                            
							// A link is keyed by the rate's RateId and the classification's Id;
							// one already present in the list read before this phase is not added
							// again.
							var existingRateLink = currentRateClassifications.Where(x => x.LookupRate_Id == entityRate.RateId && x.Classification_Id == existingClassification.Id).FirstOrDefault();
                            if (existingRateLink == null)  // does it exist on mobile?
							{
								existingRateLink = new EntityRateClassification();
								existingRateLink.Classification_Id = existingClassification.Id;
                                existingRateLink.LookupRate_Id = entityRate.RateId;
								rateClassificationAccess.Insert(existingRateLink);
							}
						}
					}
				}

				

				wasSuccessful = true;

				SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Rate Grouping download complete", wasSuccessful);
			}
            catch (SyncException ex)
            {
                // Both catch blocks record the failure without the exception message and rethrow
                // the caught exception.
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Rate Grouping download failed.", wasSuccessful);
                throw ex;
            }
            catch (Exception ex)
            {
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Rate Grouping download failed.", wasSuccessful);
                throw ex;
            }

			// This closing update passes no success flag, unlike several of the other downloads.
			SendUpdate(CategoryCore, "Rate Grouping downloaded", progress + progressStep);
			return wasSuccessful;
		}

        private async Task<bool> DownloadLookupRates(LifespanSharedConnection con, int progress, int progressStep)
        {
            // Merges the server's schedule of rates into the stored rates by Reference, ignoring
            // case; a null or empty reply leaves the table as it is.
            SendUpdate(CategoryCore, "Downloading Schedule of Rates...", progress);

            var wasSuccessful = false;
            try
            {
                var entities = await IssueGetRequest<EntityLookupRate>(GetServiceUrl("rates"), singleInstance: false);

                if (entities != null && entities.Count() > 0)
                {
                    // Update current schedule of rates with new values
                    var accessLookupRates = LifespanDatabaseAccess<EntityLookupRate>.Create(con);
                    // ToDictionary throws ArgumentException when two stored rates share a
                    // reference ignoring case, for example "R1" and "r1"; the first catch below
                    // turns that into the duplicate-references history message.
                    var currentRates = accessLookupRates.GetAll().ToDictionary(k => k.Reference, v => v, StringComparer.CurrentCultureIgnoreCase);

                    foreach (var rate in entities)
                    {
                        if (currentRates.ContainsKey(rate.Reference))
                        {
                            // A match copies the seven fields below; the stored RateId is kept, so
                            // classifications and compliance links already tied to this rate by
                            // RateId still point to it.
                            EntityLookupRate currentLookupRate = currentRates[rate.Reference];
                            currentLookupRate.Collection = rate.Collection;
                            currentLookupRate.Description = rate.Description;
                            currentLookupRate.RateType = rate.RateType;
                            currentLookupRate.Cost = rate.Cost;
                            currentLookupRate.Life = rate.Life;
                            currentLookupRate.UOM = rate.UOM;
                            currentLookupRate.LifeUnit = rate.LifeUnit;
                            accessLookupRates.Update(currentLookupRate);
                        }
                        else
                        {
                            // A rate with no stored match is inserted as received.
                            accessLookupRates.Insert(rate);
                        }
                    }
                }

                wasSuccessful = true;
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Schedule of Rates download complete", wasSuccessful);
            }
            catch (ArgumentException aex)
            {
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Schedule of Rates download failed: Lifespan rates contained duplicate rate references.  DralaVio cannot be used until this is resolved - all rate references must be unique.", wasSuccessful);
                throw aex;
            }
            catch (SyncException ex)
            {
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Schedule of Rates download failed.", wasSuccessful);
                throw ex;
            }
            catch (Exception ex)
            {
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Schedule of Rates download failed.", wasSuccessful);
                throw ex;
            }

            SendUpdate(CategoryCore, "Schedule of Rates downloaded", progress + progressStep);
            return wasSuccessful;
        }

		private async Task<bool> DownloadTranslations(LifespanSharedConnection con, int progress, int progressStep)
		{
			// Replaces all stored translations with the server's list.
			SendUpdate(CategoryCore, "Downloading text translations...", progress);

			var wasSuccessful = false;
			try
			{
				// The second argument is passed by position; the other calls name it
				// singleInstance.
				var entities = await IssueGetRequest<EntityTranslation>(GetServiceUrl("translations"),false);

				var accessTranslations = LifespanDatabaseAccess<EntityTranslation>.Create(con);
				// As with lookup values, clearing follows the request, so a failed request keeps
				// the old rows while a null reply leaves the table empty.
				accessTranslations.DeleteAll();

				if (entities != null)
				{
					foreach (var translation in entities)
					{
						accessTranslations.Insert(translation);
					}
				}

				wasSuccessful = true;
				SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Translations text download complete", wasSuccessful);
			}
			catch (SyncException ex)
			{
				SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Translations text download failed. " + ex.Message,wasSuccessful);
				throw;
            }
            catch (Exception ex)
            {
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Translations text download failed. " + ex.Message, wasSuccessful);
                throw;
            }

            SendUpdate(CategoryCore, "Translation text downloaded", progress+progressStep,wasSuccessful);
            return wasSuccessful;
        }

		private async Task<bool> DownloadComplianceLinks(LifespanSharedConnection con, int progress, int progressStep)
		{
			// Rebuilds the compliance links from the server, turning each link's rate reference
			// into the stored rate's RateId.
			SendUpdate(CategoryCore, "Downloading compliance links...", progress);

			var wasSuccessful = false;
			try
			{
				// get rates
				var accessRates = LifespanDatabaseAccess<EntityLookupRate>.Create(con);
				// Maps each stored rate reference to its RateId, ignoring case, so a link with
				// RateReference "abc" gets the RateId of a stored rate "ABC". A duplicate
				// reference among stored rates makes ToDictionary throw, which the general catch
				// records and rethrows.
				var ratemap = accessRates.GetAll().ToDictionary(k => k.Reference, v => v.RateId, StringComparer.CurrentCultureIgnoreCase);

				var entities = await IssueGetRequest<TransferComplianceLink>(GetServiceUrl("compliancelinks"),singleInstance: false);

				var accessLinks = LifespanDatabaseAccess<EntityComplianceLink>.Create(con);
				// All links are cleared once the reply is in, so a null or empty reply leaves no
				// links stored.
				accessLinks.DeleteAll();

				if (entities != null && entities.Count() > 0)
				{
					foreach (var link in entities)
					{
						var transfer = new EntityComplianceLink();
						transfer.Fieldname = link.Fieldname;
						transfer.AttributeReference = link.AttributeReference;
						transfer.Section = link.Section;
						transfer.UpdateToValue = link.UpdateToValue;

						// A blank rate reference, or one not stored locally, leaves RateId at its
						// default, so the link is not tied to any rate.
						if (!string.IsNullOrWhiteSpace(link.RateReference) && ratemap.ContainsKey(link.RateReference))
						{
							transfer.RateId = ratemap[link.RateReference];
						}

						accessLinks.Insert(transfer);
					}
				}

				wasSuccessful = true;
				SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Compliance links download complete", wasSuccessful);
			}
			catch (SyncException ex)
			{
				SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Compliance links download failed. " + ex.Message, wasSuccessful);
				throw;
			}
            catch (Exception ex)
            {
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Compliance links download failed. " + ex.Message, wasSuccessful);
                throw;
            }

			SendUpdate(CategoryCore, "Compliance links downloaded", progress + progressStep, wasSuccessful);
			return wasSuccessful;
		}
        

		private async Task<bool> DownloadLocations(LifespanSharedConnection con, int progress, int progressStep)
		{
            // Merges location groups, and the locations each one lists, into the stored rows by
            // name, ignoring case.
            SendUpdate(CategoryCore, "Downloading locations...", progress);

            var wasSuccessful = false;
			try
			{

				var accessLocation = LifespanDatabaseAccess<EntityLocation>.Create(con);
				var accessLocationGroup = LifespanDatabaseAccess<EntityLocationGroup>.Create(con);

				// Each item in the reply is one location group together with its locations.
				var entities = await IssueGetRequest<TransferLocation>(GetServiceUrl("locations")+ "&IsMobile=true",singleInstance: false);
				if (entities!=null && entities.Count() > 0)
				{
					Log.Info("Location : Number of locations returned - " + entities.Count());
					Log.Debug("Location Group : Getting existing Location Group from database ");
					// Both maps are read once, before the loop, and are not updated as rows are
					// inserted, so a name repeated in the reply takes the insert branch again.
					var currentLGroups = accessLocationGroup.GetAll().ToDictionary(k => k.Name, v => v, StringComparer.CurrentCultureIgnoreCase);

					Log.Debug("Location : Getting existing Location from database ");
					var locationMap = accessLocation.GetAll().ToDictionary(k => k.Name, v => v, StringComparer.CurrentCultureIgnoreCase);


					foreach (var lgroup in entities)
					{
						// A fresh entity is built rather than the stored one edited, so an update
						// carries only IsMobile, Name, Id and, when a parent is found, ParentId;
						// otherwise ParentId keeps its default.
						var locationGroup = new EntityLocationGroup()
						{
							IsMobile = lgroup.IsMobile,
							Name = lgroup.LocationGroupName                            
						};

						if (!string.IsNullOrEmpty(lgroup.Parent))
						{
							// The parent is looked up in the store when the child is reached, so
							// it is found only if a group of that name is stored at that point.
							EntityLocationGroup pGroup = GetParentLocationGroup(lgroup.Parent);

							if (pGroup != null)
							{
								locationGroup.ParentId = pGroup.Id;
							}
						}
						if (currentLGroups.ContainsKey(lgroup.LocationGroupName))
						{
							var currentGroup = currentLGroups[lgroup.LocationGroupName];
							locationGroup.Id = currentGroup.Id;
							accessLocationGroup.Update(locationGroup);
						}
						else
						{
							accessLocationGroup.Insert(locationGroup);
							// The Id of the new group is read back by exact name. Single throws if
							// no row, or more than one row, has that name, for example when the
							// reply repeats a group name, and the general catch rethrows that.
							var LocationGroup = accessLocationGroup.GetQuery().Where(X => X.Name == locationGroup.Name).Single();

							locationGroup.Id = LocationGroup.Id;
						}

						if (lgroup.Locations != null && lgroup.Locations.Count() > 0)
						{
							foreach (var item in lgroup.Locations)
							{
								EntityLocation location = new EntityLocation();
								location.IsMobile = item.IsMobile;
								location.Name = item.Name;
								location.Group_Id = locationGroup.Id;
								// Locations match by name across all groups, so a stored location
								// listed under another group is updated and moved to this group's
								// Id.
								if (locationMap.ContainsKey(item.Name))
								{
									var currentLocation = locationMap[item.Name];
									location.Id = currentLocation.Id;


									accessLocation.Update(location);

								}
								else
								{
									accessLocation.Insert(location);
								}
							}
						}
						else
						{
							Log.Info("Location Group : No Location returned for " + lgroup.LocationGroupName + " location group");
						}
					}
				}
				else
				{
					Log.Info("Location Group : No data returned from API");
				}
				// An empty or null reply is only logged and still counts as success.
				wasSuccessful = true;
				SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Location download complete", wasSuccessful);
			}
			catch (SyncException ex)
			{
				// A SyncException is recorded but not rethrown, so the method goes on to the
				// closing update and returns false; other exceptions are rethrown.
				SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Location download failed. " + ex.Message, wasSuccessful);

			}
            catch (Exception ex)
            {
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Location download failed. " + ex.Message, wasSuccessful);
                throw;
            }

            SendUpdate(CategoryCore, "Location downloaded", progress+progressStep,wasSuccessful);
            return wasSuccessful;
        }
        /// <summary>
        /// The stored location group of that name (ignoring case), or null when there is none.
        /// </summary>
        private EntityLocationGroup GetParentLocationGroup(string name)
        {
            // Uses an access created without the shared connection, and compares lowered names on
            // both sides.
            return LifespanDatabaseAccess<EntityLocationGroup>.Create().Find(f => f.Name.ToLower() == name.ToLower()).FirstOrDefault();
        }

        private async Task<bool> DownloadLocationGroups(LifespanSharedConnection con, int progress, int progressStep)
        {
            // Merges only the location groups, by name ignoring case, without their locations or
            // parent links.
            SendUpdate(CategoryCore, "Downloading location groups...", progress);

            // Here the flag starts true, and only the catch blocks set it to false.
            var wasSuccessful = true;
            try
            {
                var accessLocationGroup = LifespanDatabaseAccess<EntityLocationGroup>.Create(con);

                Log.Info("Location Group : Calling API ........");

                var entities = await IssueGetRequest<TransferLocation>(GetServiceUrl("locations") + "&IsMobile=true", singleInstance: false);


                if (entities != null && entities.Count() > 0)
                {
                    Log.Info("Location Group : Number of location groups returned - " + entities.Count());

                    Log.Debug("Location Group : Getting existing location group from database ");
                    var currentLGroups = accessLocationGroup.GetAll().ToDictionary(k => k.Name, v => v, StringComparer.CurrentCultureIgnoreCase);

                    foreach (var lGroup in entities)
                    {
                        // As in DownloadLocations, the update carries a fresh entity, so it holds
                        // only IsMobile, Name and Id and a default ParentId.
                        var locationGroup = new EntityLocationGroup()
                        {
                            IsMobile = lGroup.IsMobile,
                            Name = lGroup.LocationGroupName
                        };

                        // The map is not updated after an insert, so a name repeated in the reply
                        // is inserted again.
                        if (currentLGroups.ContainsKey(lGroup.LocationGroupName))
                        {
                            var currentGroup = currentLGroups[lGroup.LocationGroupName];
                            locationGroup.Id = currentGroup.Id;
                            accessLocationGroup.Update(locationGroup);
                            Log.Debug("Location Group : Updated Location Group " + locationGroup.Name);
                        }
                        else
                        {
                            accessLocationGroup.Insert(locationGroup);
                            Log.Debug("Location Group : Inserted Location Group " + locationGroup.Name);
                        }
                    }
                }
                else
                {
                    Log.Info("Location Group : No data returned from API");
                }
                // Both location methods write the same "Location download" history text.
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Location download complete", wasSuccessful);
            }
            catch (SyncException ex)
            {
                // As in DownloadLocations, a SyncException is recorded and swallowed, giving a
                // false result instead of an exception.
                wasSuccessful = false;
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Location download failed. " + ex.Message, wasSuccessful);
            }
            catch (Exception ex)
            {
                wasSuccessful = false;
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Location download failed. " + ex.Message, wasSuccessful);
                throw;
            }

            SendUpdate(CategoryCore, "Location downloaded", progress + progressStep, wasSuccessful);
            return wasSuccessful;
        }
        
        /// <summary>
        /// Replaces the six asbestos lookup tables with the server's lists (lookupasbestos/action,
        /// element, location1, location2, material and priority).
        /// </summary>
        private async Task<bool> DownloadLookupAsbestos(LifespanSharedConnection con, int progress, int progressStep)
        {
            // The tables are replaced one after another; if one request throws, the rest are
            // skipped and the tables already replaced stay replaced.
            SendUpdate(CategoryCore, "Downloading Asbestos Lookups...", progress);

            var wasSuccessful = false;
            try
            {
                await ReplaceLookupTable<EntityLookupAsbestosAction>(con, GetServiceUrl(Api.LookupAsbestos, "action"));
                await ReplaceLookupTable<EntityLookupAsbestosElement>(con, GetServiceUrl(Api.LookupAsbestos, "element"));
                await ReplaceLookupTable<EntityLookupAsbestosLocation1>(con, GetServiceUrl(Api.LookupAsbestos, "location1"));
                await ReplaceLookupTable<EntityLookupAsbestosLocation2>(con, GetServiceUrl(Api.LookupAsbestos, "location2"));
                await ReplaceLookupTable<EntityLookupAsbestosMaterial>(con, GetServiceUrl(Api.LookupAsbestos, "material"));
                await ReplaceLookupTable<EntityLookupAsbestosPriority>(con, GetServiceUrl(Api.LookupAsbestos, "priority"));

                wasSuccessful = true;
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Asbestos Lookups downloaded", wasSuccessful);
            }
            catch (Exception ex)
            {
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Asbestos Lookups download failed. " + ex.Message, wasSuccessful);
                throw;
            }

            SendUpdate(CategoryCore, "Asbestos Lookups downloaded", progress + progressStep);
            return wasSuccessful;
        }

        /// <summary>
        /// Replaces the FRA action plan priorities with the server's list.
        /// </summary>
        private async Task<bool> DownloadLookupFRAActionPriorities(LifespanSharedConnection con, int progress, int progressStep)
        {
            SendUpdate(CategoryCore, "Downloading FRA Action Priorities...", progress);

            var wasSuccessful = false;
            try
            {
                // This request passes no singleInstance argument, so the parameter's default
                // applies.
                var priorities = await IssueGetRequest<TransferLookupFRAActionPriority>(GetServiceUrl(Api.LookupFRAActionPriorities));

                // A null reply (nothing held on the server) leaves the stored priorities as they are.
                if (priorities != null)
                {
                    var access = LifespanDatabaseAccess<EntityLookupFRAActionPriorities>.Create(con);
                    access.DeleteAll();
                    foreach (var priority in priorities)
                    {
                        // Only the four priority fields are copied from each transfer item into a
                        // new row.
                        access.Insert(new EntityLookupFRAActionPriorities { PriorityCode = priority.PriorityCode, PriorityValue = priority.PriorityValue, TimeframeInMonths = priority.TimeframeInMonths, TimeframeInDays = priority.TimeframeInDays });
                    }
                }

                wasSuccessful = true;
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "FRA Action Priorities downloaded", wasSuccessful);
            }
            catch (Exception ex)
            {
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "FRA Action Priorities download failed. " + ex.Message, wasSuccessful);
                throw;
            }

            SendUpdate(CategoryCore, "FRA Action Priorities downloaded", progress + progressStep);
            return wasSuccessful;
        }

        /// <summary>
        /// Replaces every row of a lookup table with the list at url; a null reply (nothing held on
        /// the server) leaves the table as it is.
        /// </summary>
        private async Task ReplaceLookupTable<T>(LifespanSharedConnection con, string url) where T : EntityBase, new()
        {
            // The request finishes before the table is touched, so a request that throws leaves
            // the table intact, while an empty list clears it.
            var entities = await IssueGetRequest<T>(url);
            if (entities != null)
            {
                var access = LifespanDatabaseAccess<T>.Create(con);
                access.DeleteAll();
                foreach (var entity in entities)
                {
                    access.Insert(entity);
                }
            }
        }

        #endregion
	}
}
