/*
 * Pulls four kinds of reference data from the sync service into the local database over the
 * caller's shared connection: locations, mobile-survey lookup attributes, their values and their
 * components. Each method issues one GET request and loads the local rows it needs to resolve
 * links. It then upserts each online record, inserting when no local row matches and otherwise
 * updating under the matched row's Id. Values and components find their attribute by the MobileId
 * that the attribute download in this class writes, so attributes must be downloaded first;
 * locations likewise need location groups already in the table. Every method reports progress
 * through SendUpdate, records a SyncHistory entry on success or failure, and rethrows any
 * exception, so a call that completes always returns true.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core.Transfer;

namespace DralaVio.Core.Sync
{
    public partial class Sync
    {
        /// <summary>
        /// Download Locations
        /// </summary>
        /// <param name="con">Connection</param>
        /// <param name="progress">Progress</param>
        /// <param name="progressStep">Progress Step</param>
        public async Task<bool> DownloadLocationAsync(LifespanSharedConnection con, int progress, int progressStep)
        {
            // The closing update reports progress + progressStep, so with progress 40 and step 10
            // the indicator moves from 40 to 50, but only when the download finishes without
            // throwing.
            SendUpdate(Sync.CategoryCore, "Downloading locations ...", progress, true);
            // Stays false until every record has been written; the catch blocks pass it to the
            // history entry, so a failure anywhere in the try is logged as unsuccessful.
            bool syncSuccessful = false;
            try
            {
                Log.Info("Location : Downloading locations ........");

                var groupRepository = LifespanDatabaseAccess<EntityLocationGroup>.Create(con);
                var locationRepository = LifespanDatabaseAccess<EntityLocation>.Create(con);

                Log.Info("Location : Calling API for locations ........");

                // The IsMobile=true parameter is added to the service URL for this endpoint only;
                // the lookup downloads below call GetServiceUrl without it.
                var onlineLocations = await IssueGetRequest<TransferLocation>(GetServiceUrl("locations", "all") + "&IsMobile=true", false);
                // A null or empty response is not an error: no rows are written, a debug line is
                // logged, and the download is still recorded as complete.
                if (onlineLocations != null && onlineLocations.Count() > 0)
                {
                    var groupsAll = groupRepository.GetAll();
                    // The case-insensitive comparer makes two group names that differ only by case
                    // collide, and ToDictionary then throws ArgumentException, which the general
                    // catch records and rethrows. The dictionary is only iterated below, never
                    // looked up by key.
                    var existingGroups = groupsAll.ToDictionary(k => k.Name, v => v, StringComparer.CurrentCultureIgnoreCase);
                    Log.Debug("Location : Existing location groups returned from database " + existingGroups.Count().ToString());
                    // Locations can only be attached to local groups, so with no groups nothing
                    // could be written; the method fails instead of reporting an empty success.
                    if (existingGroups.Count() == 0)
                    {
                        Log.Info("Location : Can not add location. Location Group table is empty. ");
                        throw new InvalidOperationException("Location : Can not add location. Location Group table is empty.");
                    }
                    Log.Debug("Location : Number of locations returned from API " + onlineLocations.Count().ToString());
                    // The loop runs over local groups rather than online locations, so an online
                    // location whose GroupName matches no local group is never written and is not
                    // logged.
                    foreach (var existingGroup in existingGroups.Values)
                    {
                        Log.Debug("Location : Adding/Updating locations for group " + existingGroup.Name);
                        // This is an ordinal, case-sensitive comparison: an online GroupName of
                        // "north" does not match a local group "North", even though the dictionary
                        // above compared names case-insensitively.
                        var locationsByGroup = onlineLocations.Where(l => l.GroupName == existingGroup.Name);
                        if (locationsByGroup != null && locationsByGroup.Count() > 0)
                        {
                            foreach (var location in locationsByGroup)
                            {
                                // Names are compared lower-cased within the same group, so local
                                // "Gate 1" matches online "GATE 1", and the update then stores the
                                // online casing.
                                var matchingLocations = locationRepository.Find(x => x.Name.ToLower() == location.LocationName.ToLower() && x.Group_Id == existingGroup.Id);
                                // Two local rows matching one online name, such as "Gate 1" and
                                // "gate 1" in the same group, would make the upsert ambiguous, so
                                // the whole download stops here with InvalidDataException.
                                if (matchingLocations.Count > 1)
                                {
                                    Log.Error("Location : duplicate location found with Group : " + existingGroup.Name + " Location : " + location.LocationName);
                                    throw new InvalidDataException("Location: duplicate location found with Group: " + existingGroup.Name + " Location: " + location.LocationName);
                                }
                                var existingLocation = matchingLocations.FirstOrDefault();
                                // Id 0 marks a new row: no local match yields 0 and an insert,
                                // while a match carries its Id so Update targets that row. The
                                // entity passed on is built fresh from the online record, not the
                                // stored row.
                                var newLocation = new EntityLocation { Id = existingLocation?.Id ?? 0, Name = location.LocationName, Group_Id = existingGroup.Id };
                                if (newLocation.Id == 0)
                                {
                                    locationRepository.Insert(newLocation);
                                    Log.Debug("Location : Added location Group : " + existingGroup.Name + " Location : " + newLocation.Name);
                                }
                                else
                                {
                                    locationRepository.Update(newLocation);
                                    Log.Debug("Location : Updated location Group : " + existingGroup.Name + " Location : " + newLocation.Name);
                                }

                            }
                        }
                        else
                        {
                            // existingGroup comes from the dictionary's values and is not null
                            // here; the null-conditional only guards the message.
                            Log.Debug("Location : Locations not found for group " + existingGroup?.ToString());
                        }
                    }
                }
                else
                {
                    Log.Debug("Location : No Locations returned from API ");
                }
                // Reached only after every group has been processed without an exception, or when
                // the API returned nothing.
                syncSuccessful = true;

                this.SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Locations download complete", syncSuccessful);
            }
            catch (SyncException e)
            {
                // Both handlers record the same failed history entry with the exception message
                // and rethrow, so the caller still gets the original exception and the closing
                // progress update is skipped.
                this.SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Locations download failed. " + e.Message, syncSuccessful);
                throw;
            }
            catch (Exception ex)
            {
                this.SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Locations download failed. " + ex.Message, syncSuccessful);
                throw;
            }
            // Only reached on success, so syncSuccessful is true here and the method never returns
            // false.
            SendUpdate(Sync.CategoryCore, "Locations downloaded", progress + progressStep, syncSuccessful);
            return syncSuccessful;
        }

        /// <summary>
        /// Download Mobile Survey Lookup Menu
        /// </summary>
        /// <param name="con">Connection</param>
        /// <param name="progress">Progress</param>
        /// <param name="progressStep">Progress Step</param>
        public async Task<bool> DownloadMobileSurveyLookupMenuAsync(LifespanSharedConnection con, int progress, int progressStep)
        {
            SendUpdate(Sync.CategoryCore, "Downloading Location Lookup Menu ...", progress);
            bool syncSuccessful = false;
            // Created before the try, so an exception from Create propagates without a history
            // entry.
            var lookupAttrRepository = LifespanDatabaseAccess<EntityMPS_LUT_Attribute>.Create(con);
            try
            {
                Log.Debug("Mobile Survey Lookup Input : Downloading lookup attributes. ");
                var onlineInputs = await IssueGetRequest<TransferMobileSurveyLookupInput>(GetServiceUrl(Constants.SyncBusinessType.MOBILESURVEYLOOKUPINPUT, "Online"), false);
                // As with locations, an empty or null response writes nothing and is still
                // recorded as a complete download.
                if (onlineInputs != null && onlineInputs.Count() > 0)
                {
                    Log.Debug("Mobile Survey Lookup Input : Number of Lookup Input returned from API " + onlineInputs.Count().ToString());
                    foreach (var onlineInput in onlineInputs)
                    {
                        // Online records are matched on their ID, stored locally as SAP_Id; if
                        // several local rows share it, only the first is updated and the rest are
                        // left untouched.
                        var matchingLookupInputs = lookupAttrRepository.Find(x => x.SAP_Id == onlineInput.ID);
                        var existingLookupInput = matchingLookupInputs.FirstOrDefault();
                        // MobileId copied here becomes the key the value and component downloads
                        // use to resolve this attribute, so this method must run before them for
                        // those links to be filled in.
                        var newLookupInput = new EntityMPS_LUT_Attribute { Id = existingLookupInput?.Id ?? 0, MobileId = onlineInput.MobileId, Name = onlineInput.Name, Output = onlineInput.Output, Msg = onlineInput.Msg, SAP_Id = onlineInput.ID, IsActive = onlineInput.IsActive };
                        // Id 0 means no local row had this SAP_Id, so the record is inserted;
                        // otherwise the matched row is overwritten with the online fields.
                        if (newLookupInput.Id == 0)
                        {
                            lookupAttrRepository.Insert(newLookupInput);
                            Log.Debug("Mobile Survey Lookup Input : Added Input : " + newLookupInput.SAP_Id);
                        }
                        else
                        {
                            lookupAttrRepository.Update(newLookupInput);
                            Log.Debug("Mobile Survey Lookup Input : Updated Input : " + newLookupInput.SAP_Id);
                        }

                    }
                }
                else
                {
                    Log.Debug("Mobile Survey Lookup Input : No Lookup Input returned from API ");
                }
                // No duplicate check is made here, unlike the location download, so success only
                // means every online record was inserted or updated once.
                syncSuccessful = true;
                this.SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Lookup Input download complete", syncSuccessful);
            }
            catch (SyncException e)
            {
                this.SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Lookup Input download failed. " + e.Message, syncSuccessful);
                throw;
            }
            catch (Exception ex)
            {
                // Failures are recorded under the same "Lookup Input" label as the success entry,
                // so history shows one line per run of this method.
                this.SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Lookup Input download failed. " + ex.Message, syncSuccessful);
                throw;
            }
            SendUpdate(Sync.CategoryCore, "Lookup Input downloaded", progress + progressStep, syncSuccessful);
            return syncSuccessful;
        }

        /// <summary>
        /// Download Mobile Survey Lookup Data
        /// </summary>
        /// <param name="con">Connection</param>
        /// <param name="progress">Progress</param>
        /// <param name="progressStep">Progress Step</param>
        public async Task<bool> DownloadMobileSurveyLookupDataAsync(LifespanSharedConnection con, int progress, int progressStep)
        {
            SendUpdate(Sync.CategoryCore, "Downloading Location Lookup Data ...", progress);
            bool syncSuccessful = false;
            var lookupAttrRepository = LifespanDatabaseAccess<EntityMPS_LUT_Attribute>.Create(con);
            // Both repositories are created outside the try, so a failure creating them is not
            // recorded in the sync history.
            var lookupAttrValueRepository = LifespanDatabaseAccess<EntityMPS_LUT_Attribute_Value>.Create(con);
            try
            {
                Log.Debug("Mobile Survey Lookup Value : Downloading Value for attributes.");
                var onlineValues = await IssueGetRequest<TransferMobileSurveyLookupValue>(GetServiceUrl(Constants.SyncBusinessType.MOBILESURVEYLOOKUPVALUE, "Online"), false);
                if (onlineValues != null && onlineValues.Count() > 0)
                {
                    // Attributes are loaded only when there is something to write and are keyed by
                    // MobileId; a null or duplicate MobileId makes ToDictionary throw, which fails
                    // the whole download.
                    var attributeRaw = lookupAttrRepository.GetAll();
                    var attributeDict = attributeRaw.ToDictionary(k => k.MobileId, value => value);
                    Log.Debug("Mobile Survey Lookup Value : Existing attributes returned from database " + attributeDict.Count().ToString());
                    // With no attributes, no value could be linked to one, so the method fails
                    // rather than inserting every value with attribute Id 0.
                    if (attributeDict.Count() == 0)
                    {
                        Log.Error("Mobile Survey Lookup Value : Can not add value. Attribute table is not up to date. ");
                        throw new InvalidOperationException("Mobile Survey Lookup Value : Can not add value. Attribute table is not up to date.");
                    }
                    Log.Debug("Mobile Survey Lookup Value : Number of value returned from API " + onlineValues.Count().ToString());
                    foreach (var surveyValue in onlineValues)
                    {
                        Log.Debug("Mobile Survey Lookup Value : Adding/Updating Value " + surveyValue.MobileId);
                        // A value is identified by the triple of attribute SAP Id, Value and
                        // attribute text: online (A1, "5", "Size") updates a local row only when
                        // all three match, and a new row is inserted otherwise.
                        var matchingLookupAttrValues = lookupAttrValueRepository.Find(x => x.MPS_LUT_Attribute_SAP_Id == surveyValue.MPS_LUT_AttributeSAPId && x.Value == surveyValue.Value && x.MPS_LUT_Attribute_Text == surveyValue.MPS_LUT_AttributeText);

                        var existingAttrValue = matchingLookupAttrValues.FirstOrDefault();

                        EntityMPS_LUT_Attribute existingAttr;
                        // A null MobileID is looked up as an empty string so TryGetValue does not
                        // throw on a null key; when nothing matches, existingAttr stays null and
                        // the value is still written with MPS_LUT_Attribute_Id 0.
                        attributeDict.TryGetValue(surveyValue.MPS_LUT_Attribute_MobileID ?? "", out existingAttr);

                        // The online Value fills both Value and Value_X_Y, and the online Text
                        // goes only to Text_X_Y; the attribute SAP Id and text are stored so the
                        // match above can find this row on the next run.
                        var newLookupAttrValue = new EntityMPS_LUT_Attribute_Value
                        {
                            Id = existingAttrValue?.Id ?? 0,
                            Value = surveyValue.Value,
                            Value_X_Y = surveyValue.Value,
                            Text_X_Y = surveyValue.Text,
                            MPS_LUT_Attribute_SAP_Id = surveyValue.MPS_LUT_AttributeSAPId,
                            MPS_LUT_Attribute_Text = surveyValue.MPS_LUT_AttributeText,
                            MPS_LUT_Attribute_Id = existingAttr?.Id ?? 0
                        };
                        if (newLookupAttrValue.Id == 0)
                        {
                            lookupAttrValueRepository.Insert(newLookupAttrValue);
                            Log.Debug("Mobile Survey Lookup Value : Added value : " + newLookupAttrValue.MPS_LUT_Attribute_SAP_Id);
                        }
                        else
                        {
                            lookupAttrValueRepository.Update(newLookupAttrValue);
                            Log.Debug("Mobile Survey Lookup Value : Updated value : " + newLookupAttrValue.MPS_LUT_Attribute_SAP_Id);
                        }


                    }
                }
                else
                {
                    Log.Debug("Mobile Survey Lookup Value : No location group type returned from API ");
                }
                // Reached after every online value was written, including those whose attribute
                // could not be resolved.
                syncSuccessful = true;
                this.SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Lookup Value download complete", syncSuccessful);
            }
            catch (SyncException e)
            {
                this.SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Lookup Value download failed. " + e.Message, syncSuccessful);
                throw;
            }
            catch (Exception ex)
            {
                this.SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Lookup Value download failed. " + ex.Message, syncSuccessful);
                throw;
            }
            // Progress advances by one step on success only, as in the other downloads.
            SendUpdate(Sync.CategoryCore, "Lookup Value downloaded", progress + progressStep, syncSuccessful);
            return syncSuccessful;
        }



        /// <summary>
        /// Download Mobile Survey Lookup Component
        /// </summary>
        /// <param name="con">Connection</param>
        /// <param name="progress">Progress</param>
        /// <param name="progressStep">Progress Step</param>
        public async Task<bool> DownloadMobileSurveyLookupComponentAsync(LifespanSharedConnection con, int progress, int progressStep)
        {
            // Three repositories share the same connection: attributes and values are read to
            // resolve links, and only components are written.
            SendUpdate(Sync.CategoryCore, "Downloading Location Lookup Menu ...", progress);
            bool syncSuccessful = false;
            var lookupAttrRepository = LifespanDatabaseAccess<EntityMPS_LUT_Attribute>.Create(con);
            var lookupAttrValueRepository = LifespanDatabaseAccess<EntityMPS_LUT_Attribute_Value>.Create(con);
            var lookupComponentRepository = LifespanDatabaseAccess<EntityMPS_LUT_Component>.Create(con);
            try
            {
                Log.Debug("Mobile Survey Lookup Component : Downloading lookup Component.");
                var onlineComponents = await IssueGetRequest<TransferMobileSurveyLookupComponent>(GetServiceUrl(Constants.SyncBusinessType.MOBILESURVEYLOOKUPCOMPONENT, "Online"), false);
                if (onlineComponents != null && onlineComponents.Count() > 0)
                {
                    var attributeRaw = lookupAttrRepository.GetAll();
                    // Unlike the value download, an empty attribute table is not checked:
                    // components are still written, with attribute Id 0 when no attribute matches.
                    // A null or duplicate attribute MobileId still makes ToDictionary throw.
                    var attributeDict = attributeRaw.ToDictionary(k => k.MobileId, value => value);
                    Log.Debug("Mobile Survey Lookup Component : Existing attributes returned from database " + attributeDict.Count().ToString());

                    var attrValueRaw = lookupAttrValueRepository.GetAll();
                    // Values are keyed by MobileId, which this sync never sets on the value rows
                    // it inserts. Duplicate MobileIds make ToDictionary throw; rows without a
                    // MobileId are left out of the dictionary.
                    var attrValueDict = attrValueRaw.Where(v => v.MobileId != null).ToDictionary(k => k.MobileId, value => value);
                    Log.Debug("Mobile Survey Lookup Component : Existing attribute values returned from database " + attrValueDict.Count().ToString());

                    Log.Debug("Mobile Survey Lookup Component : Number of lookup component returned from API " + onlineComponents.Count().ToString());
                    foreach (var lookupComponent in onlineComponents)
                    {
                        Log.Debug("Mobile Survey Lookup Value : Adding/Updating Component " + lookupComponent.MobileId + " Type " + lookupComponent.MPS_LUT_ComponentType + " Attribute " + lookupComponent.MPS_LUT_ComponentAttributeMobileID + " Value " + lookupComponent.MPS_LUT_ComponentValueMobileID);
                        // The online MobileId is compared with the local SAP_Id, and the same
                        // MobileId is written back into SAP_Id below, so repeated runs find and
                        // update the same row.
                        var matchingLookupComponent = lookupComponentRepository.Find(x => x.SAP_Id == lookupComponent.MobileId);
                        EntityMPS_LUT_Attribute existingAttribute;
                        EntityMPS_LUT_Attribute_Value existingValueAttribute;
                        var existingComponent = matchingLookupComponent.FirstOrDefault();
                        // Both references are resolved by MobileId with null mapped to an empty
                        // string; an unresolved attribute or value leaves its Id at 0 in the
                        // written component rather than failing.
                        attributeDict.TryGetValue(lookupComponent.MPS_LUT_ComponentAttributeMobileID ?? "", out existingAttribute);
                        attrValueDict.TryGetValue(lookupComponent.MPS_LUT_ComponentValueMobileID ?? "", out existingValueAttribute);

                        // The component name comes from the online component text and Type is
                        // copied unchanged; Id 0 again selects insert over update.
                        var newLookupComponent = new EntityMPS_LUT_Component
                        {
                            Id = existingComponent?.Id ?? 0,
                            Name = lookupComponent.MPS_LUT_ComponentText,
                            MPS_LUT_Attribute_Id = existingAttribute?.Id ?? 0,
                            MPS_LUT_Attribute_Value_Id = existingValueAttribute?.Id ?? 0,
                            Type = lookupComponent.MPS_LUT_ComponentType,
                            SAP_Id = lookupComponent.MobileId
                        };
                        if (newLookupComponent.Id == 0)
                        {
                            lookupComponentRepository.Insert(newLookupComponent);
                            Log.Debug("Mobile Survey Lookup Component : Added component : " + newLookupComponent.SAP_Id);
                        }
                        else
                        {
                            lookupComponentRepository.Update(newLookupComponent);
                            Log.Debug("Mobile Survey Lookup Component : Updated component : " + newLookupComponent.SAP_Id);
                        }


                    }
                }
                else
                {
                    Log.Debug("Mobile Survey Lookup Component : No Lookup component returned from API ");
                }
                // Set only after every component was written; an exception from any lookup or
                // write skips it and the history entry records failure.
                syncSuccessful = true;

                this.SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Lookup Component download complete", syncSuccessful);

            }
            catch (SyncException e)
            {
                // The caught exception is rethrown after the history entry, so callers running
                // these downloads in sequence stop at the first one that fails.
                this.SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Lookup Component download failed. " + e.Message, syncSuccessful);
                throw;
            }
            catch (Exception ex)
            {
                this.SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Lookup Component download failed. " + ex.Message, syncSuccessful);
                throw;
            }
            // Reached only on success, so the returned value is always true.
            SendUpdate(Sync.CategoryCore, "Lookup Component downloaded", progress + progressStep, syncSuccessful);
            return syncSuccessful;
        }
    }
}
