using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;
using DralaVio.Core.Transfer;

namespace DralaVio.Core.Sync
{
    /// <summary>
    /// Class that handles data synchronisation with the main database.
    /// </summary>
    public partial class Sync : IErrorCallback
    {
        /// <summary>
        /// Perform the survey download operation.
        /// </summary>
        /// <param name="progress">Percentage complete figure to use for updates.</param>
        /// <returns>Boolean True/False if the download operation was successful.</returns>
        private async Task<bool> PerformSurveyDownloadAsync(LifespanSharedConnection con, int progress, int progressStep)
        {
            // Assume error status until proved otherwise....
            bool downloadSucess = false;

            // Phase 5 - Download and save the mobile survey.
            SendUpdate(CategoryCore, "Downloading Mobile Surveys...", progress, true);

            downloadSucess = false;
            try
            {
                Log.Info("Downloading and importing mobile survey inputs...");
                TransferMobileSurveyLookupInput[] surveyInputs = await IssueGetRequest<TransferMobileSurveyLookupInput>(GetServiceUrl("mobile/survey", "lookups/input"), false);

                var surveyInputAttributeDatabase = LifespanDatabaseAccess<EntityMPS_LUT_Attribute>.Create(con);

                //To improve the performance all records from table will be fetched at one go, so that database hit can be reduced. 
                //Also dictionary type is used so that in-memory lookup can be performed using efficient dictionary look up.
                //	
                // Get all survey part and add it into dictionary with key.
                //
                var surveyPartDatabase = LifespanDatabaseAccess<EntityMPS_LUT_SurveyPart>.Create(con);
                // The dictionary ignores case when looking up keys, so a classification of "Walls"
                // finds a stored part named "walls". The grouping itself uses the default
                // comparer, so two stored names that differ only in case become two groups that
                // land on the same key.
                Dictionary<string, List<EntityMPS_LUT_SurveyPart>> surveyPartDictionary = surveyPartDatabase.GetAll().GroupBy(g => g.Name).ToDictionary(k => k.Key, v => v.ToList(), StringComparer.OrdinalIgnoreCase);

                //
                //	Get all survey input attribute and add it into dictionary with key.
                //
                Dictionary<int, List<EntityMPS_LUT_Attribute>> surveyInputAttributeDictionary = surveyInputAttributeDatabase.GetAll().GroupBy(g => g.AttributeId).ToDictionary(k => k.Key, v => v.ToList());

                // A null or empty input list skips this phase, but values and components are still
                // downloaded. Their checks against existing attributes then rely on what is
                // already stored on the device.
                if (surveyInputs != null && surveyInputs.Any())
                {
                    //  Add the downloaded items to the database.
                    int count = surveyInputs.Length;

                    Log.Info(count + " Survey inputs found");

                    foreach (var surveyInput in surveyInputs)
                    {
                        Log.Info("Start downloading survey input for Input Code : " + surveyInput.InputCode + " Name : " + surveyInput.Name);

                        var classification1 = surveyInput.Classification1;
                        // A null Classification1 throws a NullReferenceException here. A value
                        // made only of spaces fails this check and stops the whole download,
                        // because every input must belong to a named survey part.
                        if (classification1.Trim().Length == 0)
                        {
                            Log.Info("Classification 1,2 or 3 is empty. Survey Part Name can not be empty. ");
                            throw new InvalidOperationException("Classification 1,2 or 3 is empty. Survey Part Name can not be empty.");
                        }
                        Log.Info("Checking Survey Part for Name " + classification1);
                        IEnumerable<EntityMPS_LUT_SurveyPart> surveyPartExist = new EntityMPS_LUT_SurveyPart[0];
                        if (surveyPartDictionary.ContainsKey(classification1))
                        {
                            surveyPartExist = surveyPartDictionary[classification1];
                            // If more than one stored part has this name, the download stops. It
                            // does not pick one, because that could attach inputs to the wrong
                            // part.
                            if (surveyPartExist != null && surveyPartExist.Count() > 1)
                            {
                                //This may occur in the case if duplicates are already there in device.
                                Log.Info("Duplicate name found in MPS_LUT_SurveyPart with name  " + classification1);
                                throw new InvalidOperationException("Duplicate name found in MPS_LUT_SurveyPart with name  " + classification1);
                            }
                        }
                        // When the name is not yet known, this is null and the part gets
                        // SurveyPartId 0, which sends it down the insert branch below.
                        var currentSurveyPart = surveyPartExist.FirstOrDefault();
                        var surveyPart = new EntityMPS_LUT_SurveyPart()
                        {
                            SurveyPartId = currentSurveyPart != null ? currentSurveyPart.SurveyPartId : 0,
                            ParentId  = 0,
                            Name = classification1,
                            ListOrder = surveyInput.ListOrder
                        };

                        //	Insert in case of classification1 not found, otherwise update
                        //
                        if(surveyPart.SurveyPartId==0)
                        {
                            surveyPartDatabase.Insert(surveyPart);

                            //	
                            //  Update dictionary to prevent duplicate operation
                            //
                            surveyPartDictionary.Add(classification1, new List<EntityMPS_LUT_SurveyPart>() { surveyPart } );

                            Log.Info("MPS_LUT_SurveyPart successfully added with name  " + classification1);
                        }
                        else
                        {
                            // ListOrder is overwritten on every update, so the part takes the
                            // order of the last input seen for it in this download.
                            surveyPartDatabase.Update(surveyPart);
                            Log.Info("MPS_LUT_SurveyPart successfully updated with name  " + classification1);
                        }

                        //	
                        // Create or update Survey Input Attribute information
                        // 
                        List<EntityMPS_LUT_Attribute> surveyInputAttributeExist = new List<EntityMPS_LUT_Attribute>();
                        if (surveyInputAttributeDictionary.ContainsKey(surveyInput.InputCode))
                        {
                            surveyInputAttributeExist = surveyInputAttributeDictionary[surveyInput.InputCode];
                            // Two or more stored attributes with one InputCode stop the download
                            // instead of being merged.
                            if (surveyInputAttributeExist.Count > 1)
                            {
                                //This may occur in the case if duplicates are already there in device.
                                Log.Info("Duplicate records found in MPS_LUT_Attribute table. AttributeId : " + surveyInput.InputCode + " and Name : " + surveyInput.Name);
                                throw new InvalidOperationException("Duplicate survey items found. Input code : " + surveyInput.InputCode + " and Name : " + surveyInput.Name);
                            }
                        }
                        // Every downloaded input is stored as enabled, so an update also turns a
                        // disabled attribute back on.
                        const bool IS_ENABLED = true;

                        var currentsurveyInputAttribute = surveyInputAttributeExist.FirstOrDefault();
                        var surveyInputAttribute = new EntityMPS_LUT_Attribute
                        {
                            SurveyPartId = surveyPart.SurveyPartId,
                            AttributeId = surveyInput.InputCode,
                            Name = surveyInput.Name,
                            InputType = (InputType)surveyInput.InputType,
                            ListOrder = surveyInput.ListOrder,
                            IsCloneable = surveyInput.IsCloneable,
                            IsMobile = surveyInput.IsMobile,
                            IsComponent = surveyInput.IsComponent,
                            IsMandatory = surveyInput.IsMandatory,
                            IsEncryptionRequired = surveyInput.IsEncryptionRequired,
                            MaxPhotosAllowed = (int)surveyInput.MaxPhotosAllowed,
                            ApplicableTo = (ApplicableTo)surveyInput.ApplicableTo,
                            IsEnabled = IS_ENABLED,
                            SpecialInstructions = surveyInput.SpecialInstructions,
                            MinValue = surveyInput.MinValue,
                            MaxValue = surveyInput.MaxValue
                        };

                        //	To prevent overriding of linked field
                        //	of RDSAP a null condition has been added.
                        //
                        if (!string.IsNullOrWhiteSpace(surveyInput.DataField) && !string.IsNullOrWhiteSpace(surveyInput.DataSet))
                        {
                            // short.Parse throws on text that is not a number, which aborts the
                            // whole download. The link is set only when both DataSet and DataField
                            // hold text.
                            surveyInputAttribute.LinkedTableRDSAP = (LinkedTableRDSAP)short.Parse(surveyInput.DataSet);
                            surveyInputAttribute.LinkedFieldRDSAP = (LinkedFieldRDSAP)short.Parse(surveyInput.DataField);
                        }

                        //	Insert in case of AttibuteId not found otherwise update
                        //
                        if (currentsurveyInputAttribute == null)
                        {
                            // Inputs are saved one at a time with no surrounding transaction here,
                            // so a throw partway through leaves the earlier rows saved.
                            surveyInputAttributeDatabase.Insert(surveyInputAttribute);

                            //	
                            //  Update Survey Input dictionary to prevent duplicate operation
                            //
                            surveyInputAttributeDictionary.Add(surveyInput.InputCode, new List<EntityMPS_LUT_Attribute>() { surveyInputAttribute });

                            Log.Info("MPS_LUT_Attribute successfully added with AttributeCode  " + surveyInputAttribute.AttributeId);
                        }
                        else
                        {
                            surveyInputAttributeDatabase.Update(surveyInputAttribute);
                            Log.Info("MPS_LUT_Attribute successfully updated with AttributeCode  " + surveyInputAttribute.AttributeId);
                        }

                    }
                }

                Log.Info("Mobile survey input download process successful");

                //There was issue while downloading survey value because there were multiple records with same attribute id and name combination
                //Changed the logic in such a way that fetching called only once. Further modification also avoided which was happening inside loop from value.GetCollection.Where
                Log.Info("Downloading and importing mobile survey input values...");
                TransferMobileSurveyLookupValue[] surveyValues = await IssueGetRequest<TransferMobileSurveyLookupValue>(GetServiceUrl("mobile/survey", "lookups/value"), false);
                var surveyValueDatabase = LifespanDatabaseAccess<EntityMPS_LUT_Value>.Create(con);
                if (surveyValues != null && surveyValues.Count() > 0)
                {
                    foreach (var surveyValue in surveyValues)
                    {
                        Log.Info("Start downloading survey lookup values for Input Code : " + surveyValue.InputCode + " Name : " + surveyValue.Value);
                        // Get parent attribute code for this survey input 
                        if (surveyInputAttributeDatabase.Find(x => x.AttributeId == surveyValue.InputCode).FirstOrDefault() == null)
                        {
                            // This check reads the database, not the dictionary, so it also sees
                            // attributes inserted earlier in this run. A value whose input code is
                            // unknown stops the download.
                            Log.Info("Attribute Id not found in table MPS_LUT_Attribute. Attribute ID : " + surveyValue.InputCode);
                            throw new InvalidDataException("Attribute Id not found in table MPS_LUT_Attribute. Attribute ID : " + surveyValue.InputCode);
                        }

                        //
                        // Get all survey lookup values
                        //
                        var svyvalues = surveyValueDatabase.Find(x => x.AttributeId == surveyValue.InputCode && x.Name.ToLower() == surveyValue.Value.ToLower());

                        // Unlike parts and components, duplicate values are resolved rather than
                        // rejected. Matching uses the attribute plus a lower-cased name, so
                        // "Brick" and "brick" count as the same value.
                        if (svyvalues.Count > 1)
                        {
                            //This may occur in the case if duplicates are already there in device.
                            Log.Info("Duplicate records found in MPS_LUT_Value table. AttributeId : " + surveyValue.InputCode + "Name : " + surveyValue.Value);
                            // The list is reduced to the single record returned here, so the code
                            // below updates exactly that record.
                            var surveyValueexist = ResolveDuplicateMobileSurveyValues(con, svyvalues);
                            svyvalues.Clear();
                            svyvalues.Add(surveyValueexist);
                        }
                        // An empty result means ValueId 0, which sends the value down the insert
                        // branch.
                        var surveyValueExist = svyvalues.FirstOrDefault();
                        var lookup = new EntityMPS_LUT_Value
                        {
                            ValueId = surveyValueExist == null ? 0 : surveyValueExist.ValueId,
                            AttributeId = surveyValue.InputCode,
                            Name = surveyValue.Value,
                            ListOrder = surveyValue.ListOrder,
                        };

                        //	Insert in case of ValueId is 0 otherwise update
                        //	
                        if (lookup.ValueId == 0)
                        {
                            surveyValueDatabase.Insert(lookup);

                            Log.Info("MPS_LUT_Value successfully added with AttributeCode : " + lookup.AttributeId + " Name :" + lookup.Name);
                        }
                        else
                        {
                            surveyValueDatabase.Update(lookup);
                            Log.Info("MPS_LUT_Value successfully updated with AttributeCode : " + lookup.AttributeId + " Name :" + lookup.Name);
                        }
                    }
                }

                Log.Info("Mobile survey value download process successful");


                Log.Info("Downloading and importing mobile survey components...");
                TransferMobileSurveyLookupComponent[] surveyComponents = await IssueGetRequest<TransferMobileSurveyLookupComponent>(GetServiceUrl("mobile/survey", "lookups/component"), false);
                var surveyComponentDatabase = LifespanDatabaseAccess<EntityMPS_LUT_Component>.Create(con);
                // A null or empty component list skips this phase but still counts as success.
                if (surveyComponents != null && surveyComponents.Count() > 0)
                {
                    foreach (var lookupComponent in surveyComponents)
                    {
                        Log.Info("Start downloading lookup Component  for Input Code : " + lookupComponent.InputCode + " Collection : " + lookupComponent.Collection + " Description : " + lookupComponent.Description);
                        // Get parent attribute code for component
                        if (surveyInputAttributeDatabase.Find(x => x.AttributeId == lookupComponent.InputCode).FirstOrDefault() == null)
                        {
                            //
                            //  No entry found in the database..
                            //
                            Log.Info("Attribute Id not found in table MPS_LUT_Attribute. Attribute ID : " + lookupComponent.InputCode);
                            throw new InvalidDataException("Attribute Id not found in table MPS_LUT_Attribute. Attribute ID : " + lookupComponent.InputCode);
                        }

                        // The stored name joins the two parts with a space; for example,
                        // Collection "Roof" and Description "Tiles" become "Roof Tiles". The name
                        // is not used to find matches. Matching uses Reference, compared ignoring
                        // case.
                        var componentName = lookupComponent.Collection + " " + lookupComponent.Description;

                        //
                        // Get all survey component
                        //
                        var lcs = surveyComponentDatabase.Find(x => x.AttributeId == lookupComponent.InputCode && x.Reference.ToLower() == lookupComponent.Reference.ToLower());

                        // Unlike values, duplicate components stop the download instead of being
                        // resolved.
                        if (lcs.Count > 1)
                        {
                            //
                            //	This may occur in the case if the database contains multiple
                            //	entries.
                            //
                            Log.Info("Duplicate records found in MPS_LUT_Component table. AttributeId : " + lookupComponent.InputCode + "Name : " + componentName);
                            throw new InvalidOperationException("Duplicate records found in MPS_LUT_Component table. AttributeId : " + lookupComponent.InputCode + "Name : " + componentName);
                        }
                        var lookupExists = lcs.FirstOrDefault();
                        var component = new EntityMPS_LUT_Component
                        {
                            ComponentId = lookupExists == null ? 0 : lookupExists.ComponentId,
                            Reference = lookupComponent.Reference,
                            Name = componentName,
                            AttributeId = lookupComponent.InputCode,
                            RateType = lookupComponent.RateType,
                            Cost = lookupComponent.Cost,
                            Life = lookupComponent.Life,
                            UOM = lookupComponent.UOM,
                            LifeUnit = lookupComponent.LifeUnit,
                        };

                        //	Insert in case of ComponentId is 0 otherwise update
                        //
                        if (component.ComponentId == 0)
                        {
                            surveyComponentDatabase.Insert(component);

                            Log.Info("MPS_LUT_Component successfully added with AttributeCode : " + component.AttributeId + " Name :" + component.Name);
                        }
                        else
                        {
                            surveyComponentDatabase.Update(component);
                            Log.Info("MPS_LUT_Component successfully updated with AttributeCode : " + component.AttributeId + " Name :" + component.Name);
                        }
                    }
                }

                Log.Info("Mobile survey component download process successful");
                // Success is set only after all three phases have finished. Any throw before this
                // point leaves it false for the history entry and the caller.
                downloadSucess = true;

                // Record the survey download operation in our history.
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Mobile Surveys downloaded", downloadSucess);
                surveyInputAttributeDatabase = null;
            }
            catch (SyncException ex)
            {
                // Record the survey download error in our history.
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, string.Format("Mobile Surveys download failed. {0}", ex.Message), downloadSucess);
                // The failure is recorded in the history and then rethrown with its original
                // stack. Because of this, the final progress update below is never sent on error.
                throw;
            }
            catch (Exception ex)
            {
                // Record the survey download error in our history.
                SyncHistory.AddHistoryItem(HistoryItem.Type.Download, string.Format("Mobile Surveys download failed. {0}", ex.Message), downloadSucess);
                // Any other exception is handled the same way, including duplicate, unknown-code
                // and parse failures. It is recorded with a false result and passed up to the
                // caller.
                throw;
            }

            // Send a final progress update, return the result.
            SendUpdate(CategoryCore, "Mobile Surveys download complete.", progress + progressStep, downloadSucess);
            // This is reached only on success, so the method either returns true or throws.
            return downloadSucess;
        }

        /// <summary>
        /// Keeps the duplicate lookup value with the lowest ValueId, points the survey data that
        /// used the others at it, and deletes the others.
        /// </summary>
        private EntityMPS_LUT_Value ResolveDuplicateMobileSurveyValues(LifespanSharedConnection con, IList<EntityMPS_LUT_Value> values)
        {
            var valueDatabase = LifespanDatabaseAccess<EntityMPS_LUT_Value>.Create(con);
            var dataDatabase = LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create(con);
            var kept = values.OrderBy(o => o.ValueId).First();

            foreach (var duplicate in values.Where(w => w.ValueId != kept.ValueId))
            {
                foreach (var data in dataDatabase.Find(f => f.ValueId == duplicate.ValueId))
                {
                    data.ValueId = kept.ValueId;
                    dataDatabase.Update(data);
                }
                valueDatabase.Delete(duplicate);
            }
            return kept;
        }
    }
}
