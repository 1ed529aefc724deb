/*
 * Downloads mobile survey definitions and FRA lookup questions from the service and writes them
 * into local lookup tables over one shared connection. Each public method sends a progress update
 * at `progress` when it starts and at `progress + progressStep` when it ends, and records the
 * outcome in SyncHistory. Any exception is recorded as a failure and then rethrown, so the closing
 * update is sent only on a normal return. Each survey definition is matched to a local survey
 * type, and duplicate matches are first merged by CleanupMobileSurveyTypes. The type's selected
 * attributes and parts are then rebuilt from the input codes the service returns for it. FRA
 * questions are inserted or updated by QuestionRef, and afterwards the in-memory question list in
 * Modules.Fire is emptied.
 */
#region using

using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;
using DralaVio.Core.Transfer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
#endregion using

namespace DralaVio.Core.Sync
{
    public partial class Sync : IErrorCallback
    {

        /// <summary>
        /// Upserts one survey type per downloaded definition and rebuilds that type's selected
        /// attributes and parts. On a normal return the result is always true, because every
        /// failure path records history and rethrows.
        /// </summary>
        public async Task<bool> AppendSurveyorSurveyDefinition(int progress, int progressStep, LifespanSharedConnection con)
        {
            bool success;

            SendUpdate(CategoryCore, "Downloading Mobile Surveys...", progress);
            // Starts false so the history entries written in the catch blocks record a failure.
            success = false;

            try
            {
                Log.Info("Downloading surveyor survey definitions...");

                TransferMobileSurveyDefinition[] definitions = await IssueGetRequest<TransferMobileSurveyDefinition>(GetServiceUrl("mobile/survey", "definition/v2"));

                if (definitions != null && definitions.Length > 0)
                {
                    var surveyTypes = LifespanDatabaseAccess<EntityMPS_LUT_SurveyType>.Create(con);
                    var attributes = LifespanDatabaseAccess<EntityMPS_LUT_Attribute>.Create(con);
                    var selectedAttributes = LifespanDatabaseAccess<EntityMPS_LUT_SelectedAttribute>.Create(con);
                    var selectedParts = LifespanDatabaseAccess<EntityMPS_LUT_SelectedSurveyPart>.Create(con);

                    var existingAttributes = attributes.GetAll(); //Retrieve all the MPS_LUTS_Attributes for fetching the part id
                    // Maps attribute id to attribute so each input code can be turned into its
                    // SurveyPartId without a query per code. ToDictionary throws if two local rows
                    // share an AttributeId, which aborts the sync through the catch blocks.
                    var attributesForProcessing = existingAttributes.ToDictionary(k => k.AttributeId);
                    short listOrder = 0;
                    foreach (var definition in definitions)
                    {
                        // Incremented before use, so definitions get ListOrder 1, 2, 3 in the
                        // order the service returned them.
                        listOrder++;
                        Log.Info("Downloading and importing survey definition '" + definition.DefinitionName + "'...");

                        Log.Debug("Start downloading Lookup Survey Type Data for "+ definition.DefinitionName);
                        // Matches case-insensitively on either Description or Name against the
                        // definition name, so a row found under its old name is still reused.
                        var type = surveyTypes.Find(x => x.Description.ToLower().Equals(definition.DefinitionName.ToLower())  || x.Name.ToLower().Equals(definition.DefinitionName.ToLower()));
                        // Several matches are merged into the one with the lowest SurveyTypeId,
                        // leaving a single-element list.
                        if (type.Count > 1)
                        {
                            Log.Info("Duplicate records found in MPS_LUT_SurveyType table. Name : "+definition.ToString());
                            type = CleanupMobileSurveyTypes(con, surveyTypes, type);
                        }
                        else if(type.Count == 0) {
                            Log.Info(string.Format("No records found in MPS_LUT_SurveyType table. Name : {0}.  Checking old survey types...", definition));
                            type = surveyTypes.Find(x => x.Name.ToLower().Equals(definition.DefinitionName.ToLower()));
                        }
                        
                        // When no row matched, surveyType is null and the id below becomes 0,
                        // which selects the insert branch.
                        EntityMPS_LUT_SurveyType surveyType = type.FirstOrDefault();
                        // Built fresh rather than edited, so an update overwrites every listed
                        // column. For example, a match with id 7 is rewritten with Name from
                        // definition.SurveyType, Description from the definition name, the new
                        // ListOrder and IsMobile true.
                        EntityMPS_LUT_SurveyType t = new EntityMPS_LUT_SurveyType
                        {
                            SurveyTypeId = surveyType != null ? surveyType.SurveyTypeId : 0,
                            Name = definition.SurveyType,
                            Description = definition.DefinitionName,
                            ListOrder = listOrder,
                            IsMobile = true,
                        };


                        if (t.SurveyTypeId == 0)
                        {
                            surveyTypes.Insert(t);
                            Log.Info("MPS_LUT_SurveyType successfully added with Name : " + t.Name + " and Description: " + t.Description);
                        }
                        else
                        {
                            surveyTypes.Update(t);
                            Log.Info("MPS_LUT_SurveyType successfully updated with Name : " + t.Name + " and Description: " + t.Description);
                        }

                        Log.Debug("Calling API for definition input codes - "+definition.DefinitionName);
                        // A second request per definition, with the escaped definition name in the
                        // path, returns the attribute ids (input codes) that belong to this survey
                        // type.
                        var inputCodes = await IssueGetRequest<int>(GetServiceUrl("mobile/survey/definition/" + RestService.Escape(definition.DefinitionName)));
                        // A null response leaves the existing selections untouched. An empty array
                        // still deletes them all and inserts nothing.
                        if (inputCodes != null)
                        {
                            Log.Debug(inputCodes.Length + " input codes returned from API");

                            Log.Debug("Deleting all selected attributes and parts from survey definition...");
                            // Both selection tables are cleared for this type before they are
                            // refilled, so codes dropped on the server disappear locally.
                            selectedAttributes.Delete("MPS_LUT_SelectedAttribute", string.Format("SurveyTypeId = {0}", t.SurveyTypeId));
                            selectedParts.Delete("MPS_LUT_SelectedSurveyPart", string.Format("SurveyTypeId = {0}", t.SurveyTypeId));
                            // A set, so a part is saved once however many of its attributes were
                            // selected. For example, codes 10 and 11 in part 3 plus code 12 in
                            // part 5 give three attribute rows and two part rows.
                            var selParts = new HashSet<int>();

                            Log.Debug("Importing all input codes for survey definition...");
                            foreach (var id in inputCodes)
                            {
                                // A code with no local attribute throws, which ends the whole
                                // download and is logged in history as a failure.
                                if (!attributesForProcessing.ContainsKey(id))
                                {
                                    Log.Debug("Attribute Id not found in table MPS_LUT_Attribute.Attribute ID: "+id);
                                    throw new InvalidDataException("Attribute Id not found in table MPS_LUT_Attribute. Attribute ID : "+id);
                                }

                                var att = attributesForProcessing[id];
                                var sa = new EntityMPS_LUT_SelectedAttribute()
                                {
                                    SurveyTypeId = t.SurveyTypeId,
                                    AttributeId = id
                                };

                                selectedAttributes.Insert(sa);
                                selParts.Add(att.SurveyPartId);
                            }

                            Log.Debug("Saving " + selParts.Count + " selected Survey Parts...");
                            foreach (var id in selParts)
                            {
                                var n = new EntityMPS_LUT_SelectedSurveyPart() { SurveyPartId = id, SurveyTypeId = t.SurveyTypeId };
                                selectedParts.Insert(n);
                            }
                        }
                        else
                        {
                            Log.Debug("Definition codes not returned with definition " + definition.DefinitionName);
                        }

                        t = null;
                    }

                    surveyTypes = null;
                    selectedAttributes = null;
                    selectedParts = null;
                }
                else
                {
                    Log.Debug("Surveyor had no mobile survey definitions assigned to him/her.");
                }

                // Reached only after every definition has been handled. An empty or null
                // definition list also counts as success.
                success = true;
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Mobile Surveys definition downloaded", success);
            }
            catch (SyncException e)
            {
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Mobile Surveys download definition failed. " + e.Message, success);
                // `throw;` keeps the original stack trace after the failure has been recorded.
                throw;
            }
            catch (Exception e)
            {
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Mobile Surveys download definition failed. " + e.Message, success);
                throw;
            }

            // Sent only on a normal return, at the end of this step's share of the progress range.
            SendUpdate(CategoryCore, "Mobile Surveys download complete.", progress + progressStep, success);

            return success;
        }

        /// <summary>
        /// Inserts new FRA questions and updates existing ones, matched by QuestionRef. Returns
        /// false when fewer rows were written than were downloaded, and rethrows any exception
        /// after recording it.
        /// </summary>
        public async Task<bool> AppendLookupFRAQuestionSync(int progress, int progressStep, LifespanSharedConnection con)
        {
            bool success;

            SendUpdate(CategoryCore, "Downloading Lookup FRA Questions...", progress);
            success = false;

            try
            {
                var lookup = LifespanDatabaseAccess<EntityLookupFRAQuestion>.Create(con);

                // The IsMobile flag is appended to the service URL, so only questions for the
                // mobile client are requested.
                var LookupFRAQuestions = await IssueGetRequest<TransferLookupFRAQuestion>(GetServiceUrl("lookupfraquestions") + "&IsMobile=true");

                if (LookupFRAQuestions != null && LookupFRAQuestions.Length > 0)
                {
                    // Read once into a dictionary keyed by QuestionRef to decide between update
                    // and insert. Duplicate local refs make ToDictionary throw.
                    var localQuestions = LifespanDatabaseAccess<EntityLookupFRAQuestion>.Create(con).GetAll();
                    var localQuestionsList = localQuestions.ToDictionary(k => k.QuestionRef, v => v);

                    var count = 0;
                    foreach (var lookupQuestion in LookupFRAQuestions)
                    {
                        if (localQuestionsList.ContainsKey(lookupQuestion.QuestionRef))
                        {
                            // Re-queries the table for the matching row, and only the first row
                            // returned is updated.
                            var result = lookup.Find(f => f.QuestionRef == lookupQuestion.QuestionRef);
                            if (result != null)
                            {
                                var entity = result[0];

                                // Replace changes every occurrence, so "30.2" becomes "33.2", but
                                // "130.1" also becomes "133.1".
                                entity.QuestionNumber = lookupQuestion.QuestionNumber.Replace("30.", "33.");
                                entity.QuestionText = lookupQuestion.QuestionText;
                                entity.QuestionOrder = lookupQuestion.QuestionOrder;
                                entity.FollowsPASQuestion = lookupQuestion.FollowsPASQuestion;
                                entity.DataType = lookupQuestion.DataType;
                                entity.Classification = lookupQuestion.Classification;
                                entity.IsMandatory = lookupQuestion.IsMandatory;
                                entity.IsDeleted = lookupQuestion.IsDeleted;

                                lookup.Update(entity);
                                count++;
                            }

                        }
                        else
                        {
                            var entity = new EntityLookupFRAQuestion
                            {
                                QuestionRef = lookupQuestion.QuestionRef,
                                QuestionNumber = lookupQuestion.QuestionNumber.Replace("30.", "33."),
                                QuestionText = lookupQuestion.QuestionText,
                                QuestionOrder = lookupQuestion.QuestionOrder,
                                FollowsPASQuestion = lookupQuestion.FollowsPASQuestion,
                                DataType = lookupQuestion.DataType,
                                Classification = lookupQuestion.Classification,
                                IsMandatory = lookupQuestion.IsMandatory,
                                IsDeleted = lookupQuestion.IsDeleted,

                            };


                            lookup.Insert(entity);
                            count++;
                        }


                    }

                    // The count falls short only when an existing ref's Find returns null. For
                    // example, 20 downloaded questions with 19 writes gives false.
                    success = count == LookupFRAQuestions.Length;
                }
                else
                {
                    // An empty or null download is treated as success.
                    success = true;
                }

                if (success)
                {
                    SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Lookup FRA questions downloaded", success);
                }
                else
                {
                    SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Not all lookup FRA questions could be downloaded", success);
                }

                lookup = null;

            }
            catch (SyncException e)
            {
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "LookupFRAQuestions download failed. " + e.Message, success);
                throw;
            }
            catch (Exception e)
            {
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "LookupFRAQuestions download failed. " + e.Message, success);
                throw;
            }

            //Clear list cache
            SendUpdate(CategoryCore, "LookupFRAQuestions download complete.", progress + progressStep, success);
            // The cached list is emptied whenever no exception occurred, even when success is
            // false.
            if (Modules.Fire.LookupFRAQuestions != null)
            {
                Modules.Fire.LookupFRAQuestions.Clear();
            }

            return success;
        }

        /// <summary>
        /// Keeps the duplicate survey type with the lowest SurveyTypeId, points the survey data
        /// that used the others at it, and deletes the others. Returns the list holding only the
        /// kept type.
        /// </summary>
        private IList<EntityMPS_LUT_SurveyType> CleanupMobileSurveyTypes(LifespanSharedConnection con, LifespanDatabaseAccess<EntityMPS_LUT_SurveyType> surveyTypes, IList<EntityMPS_LUT_SurveyType> types)
        {
            var dataAttributes = LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create(con);
            var dataAttachments = LifespanDatabaseAccess<EntityMPS_DT_Attachment>.Create(con);
            var dataSurveys = LifespanDatabaseAccess<EntityMPS_DT_Surveys>.Create(con);
            // The duplicate with the lowest id survives. For example, with ids 4 and 9, every data
            // row that uses 9 is changed to 4, and then type 9 is deleted.
            var kept = types.OrderBy(o => o.SurveyTypeId).First();

            foreach (var duplicate in types.Where(w => w.SurveyTypeId != kept.SurveyTypeId))
            {
                foreach (var data in dataAttributes.Find(f => f.SurveyTypeId == duplicate.SurveyTypeId))
                {
                    data.SurveyTypeId = kept.SurveyTypeId;
                    dataAttributes.Update(data);
                }
                foreach (var data in dataAttachments.Find(f => f.SurveyTypeId == duplicate.SurveyTypeId))
                {
                    data.SurveyTypeId = kept.SurveyTypeId;
                    dataAttachments.Update(data);
                }
                foreach (var data in dataSurveys.Find(f => f.SurveyTypeId == duplicate.SurveyTypeId))
                {
                    data.SurveyTypeId = kept.SurveyTypeId;
                    dataSurveys.Update(data);
                }
                // The type row is deleted only after all three data tables have been pointed at
                // the kept id, so no data row is left pointing at the deleted id.
                surveyTypes.Delete(duplicate);
            }
            // The caller reads this single-element list with FirstOrDefault, so the kept row
            // becomes the one that is updated.
            return new List<EntityMPS_LUT_SurveyType> { kept };
        }
    }
}
