/*
 * Fills in and recalculates survey data attributes in bulk, and handles value editing on the
 * attribute detail panel of this page. The four batch routines follow the same path. Each asks for
 * confirmation and takes the elevations from btnElevations or the module default. It then walks
 * the lookup attributes returned by objModule, creates or updates data rows, and saves them
 * through SaveDataAttribute. Finally it refills the list, clears the detail screen with
 * bInitialized briefly false, and reselects the address. The editing handlers share
 * objSelectedItem, strLastAction and dblUnitCost. A value change resets the item's lookup and
 * component ids and may save at once through btnSave_Clicked, while picking a replacement
 * component fills the action, cost, life and action date fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.FilePicker;
using Plugin.FilePicker.Abstractions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core.Modules;
using Plugin.Media;
using SkiaSharp;
using DralaVio.Core;

namespace DralaVio.Pages
{
    public partial class ModuleMPSPage : ContentPage
    {
//*** MISSING VALUES ***

	    protected async void InsertMissingValues_EEMPreDesign_EWIDesignDetailing()
	    {
		    // Read once before confirmation, so every row inserted by this run is stamped with the
		    // same property id.
		    int intPropertyId = objModule.GetPropertyId();
		    int intCountMissing = 0;
		    int intCountSaved = 0;

            //*** WARNING!!! THE BUSINESS LOGIC BELOW ONLY WORKS WITH EEM-Preliminary Design >> External Walls >> Design & Detailing SURVEYS!!! ***

            if (await UserInterface.Alert_Confirm("You have chosen to Insert Missing Values into this " + CurrentSurveyType.Description + ".\n\n" + "Do you wish to continue?", true))
		    {
                string strMessage = "";
    			
			    string strCurrentValues;
			    // Empty elevations text means none were picked, so the survey type's default
			    // elevations decide which lookup attributes are returned.
			    if (string.IsNullOrEmpty(btnElevations.Text))
			    {
				    strCurrentValues = objModule.GetDefaultElevations(CurrentSurveyType);
			    }
			    else
			    {
				    strCurrentValues = btnElevations.Text;
			    }

                // The candidate attributes depend on the current elevations and ShowNonCore, so
                // the same survey can yield a different set when either changes.
                IList<EntityMPS_LUT_Attribute> lstMPS_LUT_Attributes = objModule.FindLookupAttributes(CurrentSurveyType.Name, CurrentSurveyType.SurveyTypeId, strCurrentValues, ShowNonCore, true);
				foreach (EntityMPS_LUT_Attribute obj in lstMPS_LUT_Attributes)
				{
					IList<EntityMPS_DT_Attribute> lstMPS_DT_Attributes = objModule.FindDataAttributes(objModule.GetPropertyId(), CurrentSurveyType.SurveyTypeId, obj.AttributeId);
					// An attribute counts as missing only when it has no data row for this
					// property, survey type and attribute, and ApplyFilter accepts it for the
					// current property type and strShowInvalid setting. Attributes that already
					// hold data are never touched here.
					if (lstMPS_DT_Attributes.Count == 0 && ApplyFilter(btnPropertyType.Text, strShowInvalid, "", obj.ApplicableTo, "", obj.IsMandatory, obj.IsComponent, false, obj.IsMobile))
					{
						intCountMissing = intCountMissing + 1;
						bool bSaved = false;

						LinkedFieldRDSAP linkedFieldRDSAP = obj.LinkedFieldRDSAP;

                        EntityMPS_DT_Attribute objMPS_DT_Attribute = new EntityMPS_DT_Attribute();

                        // The default depends on the linked field kind. Year grid cells get "No"
                        // with ValueId 0, and cost grid cells get "0". Yes/no dropdowns get "No",
                        // and yes/no/NA or boolean fields get "Not Applicable", but only if that
                        // lookup value exists. Any other kind leaves bSaved false and writes
                        // nothing.
                        switch (linkedFieldRDSAP)
                        {
                            case LinkedFieldRDSAP.TableGrid_YearOfDesign:
                            case LinkedFieldRDSAP.TableGrid_YearOfDetailing:

                                bSaved = true;
	                            strMessage += obj.Name + "\n";

	                            objMPS_DT_Attribute.AttributeId = obj.AttributeId;

	                            objMPS_DT_Attribute.ValueId = 0;
	                            objMPS_DT_Attribute.Value = "No";

                                break;

                            case LinkedFieldRDSAP.DropDown_YesNo:

				                string strValue1 = "No";

				                // If the attribute has no "No" lookup value, it is skipped and not
				                // counted as saved.
				                EntityMPS_LUT_Value objMPS_LUT_Value = objModule.FindLookupValue(obj.AttributeId, strValue1);
				                if (objMPS_LUT_Value != null)
				                {
					                bSaved = true;
					                strMessage += obj.Name + "\n";

					                objMPS_DT_Attribute.AttributeId = obj.AttributeId;

					                objMPS_DT_Attribute.ValueId = objMPS_LUT_Value.ValueId;
					                objMPS_DT_Attribute.Value = strValue1;
				                }

                                break;

                            case LinkedFieldRDSAP.DropDown_YesNoNA:
                            case LinkedFieldRDSAP.BooleanField:

				                string strValue2 = "Not Applicable";

				                objMPS_LUT_Value = objModule.FindLookupValue(obj.AttributeId, strValue2);
				                if (objMPS_LUT_Value != null)
				                {
					                bSaved = true;
					                strMessage += obj.Name + "\n";

					                objMPS_DT_Attribute.AttributeId = obj.AttributeId;

					                objMPS_DT_Attribute.ValueId = objMPS_LUT_Value.ValueId;
					                objMPS_DT_Attribute.Value = strValue2;
				                }

                                break;

                            case LinkedFieldRDSAP.TableGrid_CostOfDetailing:

                                bSaved = true;
	                            strMessage += obj.Name + "\n";

	                            objMPS_DT_Attribute.AttributeId = obj.AttributeId;

	                            objMPS_DT_Attribute.ValueId = 0;
	                            objMPS_DT_Attribute.Value = "0";

                                break;
                        }

						// Only attributes that received a default reach here. intCountSaved, not
						// intCountMissing, feeds the closing alert, so skipped attributes are not
						// reported.
						if (bSaved)
						{
							intCountSaved = intCountSaved + 1;

							objMPS_DT_Attribute.PropertyId = intPropertyId;

							objMPS_DT_Attribute.SurveyTypeId = CurrentSurveyType.SurveyTypeId;

							objMPS_DT_Attribute.DataAttributeId = 0;

							objMPS_DT_Attribute.Comments = "";

							objMPS_DT_Attribute.IsDeleted = false;
							
							objMPS_DT_Attribute.DataChanged = true;

							// For inserted rows both the entity's and the module's DataAttributeId
							// are zero when SaveDataAttribute runs.
							objModule.DataAttributeId = 0;
							objModule.SaveDataAttribute(objMPS_DT_Attribute);
						}
					}
				}

				// ClearScreen runs with bInitialized false so it does not zero the ids on
				// objSelectedItem. The flag is restored before the address list reselects its
				// item.
				await lvAttributes_Fill(null);

				bInitialized = false;
				ClearScreen();
				bInitialized = true;

				AddressListRefresh_SelectedItem();

				UserInterface.Alert(intCountSaved + " Missing Values have been Successfully Inserted into this " + CurrentSurveyType.Description, true);
            }
        }

        /// <summary>
        /// Recomputes calculated wall areas and the insulated percentage. Unlike the insert
        /// routine, it also rewrites attributes that already have a data row, not only missing
        /// ones.
        /// </summary>
        protected async void CalculateExternalWallAreas_EEMPreDesign()
        {
            int intPropertyId = objModule.GetPropertyId();
            int intCountMissing = 0;
            int intCountSaved = 0;

            //*** WARNING!!! THE BUSINESS LOGIC BELOW ONLY WORKS WITH EEM-Preliminary Design >> External Walls >> Design & Detailing SURVEYS!!! ***

            if (await UserInterface.Alert_Confirm("You have chosen to Calculate the External Wall Areas for this " + CurrentSurveyType.Description + ".\n\n" + "Do you wish to continue?", true))
            {
                string strMessage = "";

                string strCurrentElevations;
                if (string.IsNullOrEmpty(btnElevations.Text))
                {
                    strCurrentElevations = objModule.GetDefaultElevations(CurrentSurveyType);
                }
                else
                {
                    strCurrentElevations = btnElevations.Text;
                }

                IList<EntityMPS_DT_Attribute> lstMPS_DT_Attributes = null;

                bool bMissing;
                bool bFound;
                IList<EntityMPS_LUT_Attribute> lstMPS_LUT_Attributes = objModule.FindLookupAttributes(CurrentSurveyType.Name, CurrentSurveyType.SurveyTypeId, strCurrentElevations, ShowNonCore, true);

                foreach (EntityMPS_LUT_Attribute obj in lstMPS_LUT_Attributes)
                {
                    lstMPS_DT_Attributes = objModule.FindDataAttributes(objModule.GetPropertyId(), CurrentSurveyType.SurveyTypeId, obj.AttributeId);
                    // Two cases pass the next test. Either there is no data row and ApplyFilter
                    // accepts the attribute (bMissing), or a row already exists (bFound). Existing
                    // rows skip the filter, so their calculated values are always refreshed.
                    if (lstMPS_DT_Attributes.Count == 0)
                    {
                        bMissing = ApplyFilter(btnPropertyType.Text, strShowInvalid, "", obj.ApplicableTo, "", obj.IsMandatory, obj.IsComponent, false, obj.IsMobile);
                        bFound = false;
                    }
                    else
                    {
                        bMissing = false;
                        bFound = true;
                    }

                    if (bMissing || bFound)
                    {
                        intCountMissing = intCountMissing + 1;
                        bool bSaved = false;
                        string strValue = null;

						LinkedFieldRDSAP linkedFieldRDSAP = obj.LinkedFieldRDSAP;

						EntityMPS_DT_Attribute objMPS_DT_Attribute;
						// An existing attribute updates the first row returned by
						// FindDataAttributes in place and keeps its DataAttributeId. A missing one
						// starts from a new entity.
						if (bMissing)
						{
							objMPS_DT_Attribute = new EntityMPS_DT_Attribute();
						}
						else
						{
							objMPS_DT_Attribute = lstMPS_DT_Attributes.First();
						}

                        // Only the elevation area, total area and insulated percentage kinds set
                        // bSaved. None, cost of detailing and every other kind leave bSaved false,
                        // so those rows keep their stored values.
                        if (linkedFieldRDSAP == LinkedFieldRDSAP.None)
                        {

                        }
                        else if (linkedFieldRDSAP == LinkedFieldRDSAP.TableGrid_ExternalWallAreaForElevation)
                        {
                            bSaved = true;
                            // The elevation area is computed per obj.SurveyPartId, so each
                            // elevation attribute gets its own part's area, while the total and
                            // percentage cover the whole survey type. double.ToString formats with
                            // the current culture, so 12.5 may be stored as "12.5" or "12,5".
                            double dblWallArea = objModule.CalculateExternalWallArea_Elevation(CurrentSurveyType.SurveyTypeId, obj.SurveyPartId, ShowNonCore);
                            strValue = dblWallArea.ToString();

							strMessage = strMessage + obj.Name + " = " + strValue + "\n";
                        }
                        else if (linkedFieldRDSAP == LinkedFieldRDSAP.TableGrid_ExternalWallArea)
                        {
                            bSaved = true;
                            double dblWallArea = objModule.CalculateExternalWallArea_Total(CurrentSurveyType.SurveyTypeId, ShowNonCore);
                            strValue = dblWallArea.ToString();

							strMessage = strMessage + obj.Name + " = " + strValue + "\n";
                        }
                        else if (linkedFieldRDSAP == LinkedFieldRDSAP.TableGrid_CostOfDetailing)
                        {
                            strValue = null;
                        }
                        else if (linkedFieldRDSAP == LinkedFieldRDSAP.TableGrid_InsulatedExternalWallPercentage)
                        {
                            bSaved = true;
                            double dblWallPercentage = objModule.CalculateInsulatedExternalWallPercentage_Total(CurrentSurveyType.SurveyTypeId, ShowNonCore);
                            strValue = dblWallPercentage.ToString();

							strMessage = strMessage + obj.Name + " = " + strValue + "\n";
                        }

                        if (bSaved)
                        {
							intCountSaved = intCountSaved + 1;

							objMPS_DT_Attribute.AttributeId = obj.AttributeId;

							// On an existing row any previous lookup ValueId is overwritten with
							// 0, and Comments are cleared to empty.
							objMPS_DT_Attribute.ValueId = 0;
							objMPS_DT_Attribute.SurveyTypeId = CurrentSurveyType.SurveyTypeId;

							objMPS_DT_Attribute.PropertyId = intPropertyId;
							// Only new rows get DataAttributeId 0. An existing row keeps its id,
							// and objModule.DataAttributeId is given that same id before saving,
							// where the insert routines pass 0.
							if (bMissing)
							{
								objMPS_DT_Attribute.DataAttributeId = 0;
							}

							objMPS_DT_Attribute.Value = strValue;

							objMPS_DT_Attribute.Comments = "";

							objMPS_DT_Attribute.IsDeleted = false;
							
							objMPS_DT_Attribute.DataChanged = true;

							objModule.DataAttributeId = objMPS_DT_Attribute.DataAttributeId;
                            objModule.SaveDataAttribute(objMPS_DT_Attribute);
                        }
                    }
                }

                await lvAttributes_Fill(null);

                bInitialized = false;
                ClearScreen();
                bInitialized = true;

                AddressListRefresh_SelectedItem();

                UserInterface.Alert(intCountSaved + " External Wall Areass have been Successfully Calculated for this " + CurrentSurveyType.Description, true);
            }
        }

        /// <summary>
        /// Same flow as the EEM insert routine, but only the importance-of-external-wall-materials
        /// kind gets a default: "Not Applicable", and only when that lookup value exists for the
        /// attribute.
        /// </summary>
        protected async void InsertMissingValues_HRB_EWM()
        {
	        int intPropertyId = objModule.GetPropertyId();
	        int intCountMissing = 0;
	        int intCountSaved = 0;

	        //*** WARNING!!! THE BUSINESS LOGIC BELOW ONLY WORKS WITH HRB-External Walls Module SURVEYS!!! ***

	        if (await UserInterface.Alert_Confirm("You have chosen to Insert Missing Values into this " + CurrentSurveyType.Description + ".\n\n" + "Do you wish to continue?", true))
	        {
		        string strMessage = "";
    			
		        string strCurrentValues;
		        if (string.IsNullOrEmpty(btnElevations.Text))
		        {
			        strCurrentValues = objModule.GetDefaultElevations(CurrentSurveyType);
		        }
		        else
		        {
			        strCurrentValues = btnElevations.Text;
		        }

				IList<EntityMPS_LUT_Attribute> lstMPS_LUT_Attributes = objModule.FindLookupAttributes(CurrentSurveyType.Name, CurrentSurveyType.SurveyTypeId, strCurrentValues, ShowNonCore, true);
				foreach (EntityMPS_LUT_Attribute obj in lstMPS_LUT_Attributes)
				{
					IList<EntityMPS_DT_Attribute> lstMPS_DT_Attributes = objModule.FindDataAttributes(objModule.GetPropertyId(), CurrentSurveyType.SurveyTypeId, obj.AttributeId);
					if (lstMPS_DT_Attributes.Count == 0 && ApplyFilter(btnPropertyType.Text, strShowInvalid, "", obj.ApplicableTo, "", obj.IsMandatory, obj.IsComponent, false, obj.IsMobile))
					{
						intCountMissing = intCountMissing + 1;
						bool bSaved = false;

						LinkedFieldRDSAP linkedFieldRDSAP = obj.LinkedFieldRDSAP;

                        EntityMPS_DT_Attribute objMPS_DT_Attribute = new EntityMPS_DT_Attribute();

                        // None and every kind other than the materials importance grid leave
                        // bSaved false, so those attributes stay without data.
                        if (linkedFieldRDSAP == LinkedFieldRDSAP.None)
                        {

                        }
                        else if (linkedFieldRDSAP == LinkedFieldRDSAP.TableGrid_ImportanceOfExternalWallMaterials)
                        {
	                        string strValue = "Not Applicable";

	                        EntityMPS_LUT_Value objMPS_LUT_Value = objModule.FindLookupValue(obj.AttributeId, strValue);
	                        if (objMPS_LUT_Value != null)
	                        {
		                        bSaved = true;
		                        strMessage += obj.Name + "\n";

		                        objMPS_DT_Attribute.AttributeId = obj.AttributeId;

		                        objMPS_DT_Attribute.ValueId = objMPS_LUT_Value.ValueId;
		                        objMPS_DT_Attribute.Value = strValue;
	                        }
                        }


                        if (bSaved)
						{
							intCountSaved = intCountSaved + 1;

							// Each row saved here is new, so its DataAttributeId is zeroed along
							// with the module's before SaveDataAttribute.
							objMPS_DT_Attribute.PropertyId = intPropertyId;

							objMPS_DT_Attribute.DataAttributeId = 0;

							objMPS_DT_Attribute.SurveyTypeId = CurrentSurveyType.SurveyTypeId;

							objMPS_DT_Attribute.Comments = "";

							objMPS_DT_Attribute.IsDeleted = false;
							
							objMPS_DT_Attribute.DataChanged = true;

							objModule.DataAttributeId = 0;
							objModule.SaveDataAttribute(objMPS_DT_Attribute);
						}
					}
				}

				await lvAttributes_Fill(null);

				bInitialized = false;
				ClearScreen();
				bInitialized = true;

				AddressListRefresh_SelectedItem();

				UserInterface.Alert(intCountSaved + " Missing Values have been Successfully Inserted into this " + CurrentSurveyType.Description, true);
	        }
        }

        /// <summary>
        /// Same existing-or-missing pass as the wall area routine. Here only the
        /// different-materials count attribute is recalculated, through
        /// CalculateDifferentMaterials_Total over the whole survey type.
        /// </summary>
        protected async void CalculateDifferentMaterials_HRB_EWM()
        {
	        int intPropertyId = objModule.GetPropertyId();
	        int intCountMissing = 0;
	        int intCountSaved = 0;

	        //*** WARNING!!! THE BUSINESS LOGIC BELOW ONLY WORKS WITH HRB-External Walls Module SURVEYS!!! ***

	        if (await UserInterface.Alert_Confirm("You have chosen to Calculate the External Wall Areas for this " + CurrentSurveyType.Description + ".\n\n" + "Do you wish to continue?", true))
	        {
		        string strMessage = "";

		        string strCurrentElevations;
		        if (string.IsNullOrEmpty(btnElevations.Text))
		        {
			        strCurrentElevations = objModule.GetDefaultElevations(CurrentSurveyType);
		        }
		        else
		        {
			        strCurrentElevations = btnElevations.Text;
		        }

		        IList<EntityMPS_DT_Attribute> lstMPS_DT_Attributes = null;

		        bool bMissing;
		        bool bFound;
		        IList<EntityMPS_LUT_Attribute> lstMPS_LUT_Attributes = objModule.FindLookupAttributes(CurrentSurveyType.Name, CurrentSurveyType.SurveyTypeId, strCurrentElevations, ShowNonCore, true);

		        foreach (EntityMPS_LUT_Attribute obj in lstMPS_LUT_Attributes)
		        {
			        lstMPS_DT_Attributes = objModule.FindDataAttributes(objModule.GetPropertyId(), CurrentSurveyType.SurveyTypeId, obj.AttributeId);
			        if (lstMPS_DT_Attributes.Count == 0)
			        {
				        bMissing = ApplyFilter(btnPropertyType.Text, strShowInvalid, "", obj.ApplicableTo, "", obj.IsMandatory, obj.IsComponent, false, obj.IsMobile);
				        bFound = false;
			        }
			        else
			        {
				        bMissing = false;
				        bFound = true;
			        }

			        if (bMissing || bFound)
			        {
				        intCountMissing = intCountMissing + 1;
				        bool bSaved = false;
				        string strValue = null;

				        LinkedFieldRDSAP linkedFieldRDSAP = obj.LinkedFieldRDSAP;

				        EntityMPS_DT_Attribute objMPS_DT_Attribute;
				        if (bMissing)
				        {
					        objMPS_DT_Attribute = new EntityMPS_DT_Attribute();
				        }
				        else
				        {
					        objMPS_DT_Attribute = lstMPS_DT_Attributes.First();
				        }

				        if (linkedFieldRDSAP == LinkedFieldRDSAP.None)
				        {

				        }
				        else if (linkedFieldRDSAP == LinkedFieldRDSAP.TableGrid_ExternalWallMaterialDifferentCount)
				        {
					        bSaved = true;
					        // The integer total is stored as text; for example a count of 3 is
					        // saved as "3", with ValueId 0.
					        int intValue = objModule.CalculateDifferentMaterials_Total(CurrentSurveyType.SurveyTypeId, ShowNonCore);
					        strValue = intValue.ToString();

					        strMessage = strMessage + obj.Name + " = " + strValue + "\n";
				        }


				        if (bSaved)
				        {
					        intCountSaved = intCountSaved + 1;

					        objMPS_DT_Attribute.AttributeId = obj.AttributeId;

					        objMPS_DT_Attribute.ValueId = 0;
					        objMPS_DT_Attribute.SurveyTypeId = CurrentSurveyType.SurveyTypeId;

					        objMPS_DT_Attribute.PropertyId = intPropertyId;
					        if (bMissing)
					        {
						        objMPS_DT_Attribute.DataAttributeId = 0;
					        }

					        objMPS_DT_Attribute.Value = strValue;

					        objMPS_DT_Attribute.Comments = "";

					        objMPS_DT_Attribute.IsDeleted = false;
							
					        objMPS_DT_Attribute.DataChanged = true;

					        // An existing row's id is passed to the module, and a new row's zero
					        // id is passed for an insert.
					        objModule.DataAttributeId = objMPS_DT_Attribute.DataAttributeId;
					        objModule.SaveDataAttribute(objMPS_DT_Attribute);
				        }
			        }
		        }

		        await lvAttributes_Fill(null);

		        bInitialized = false;
		        ClearScreen();
		        bInitialized = true;

		        AddressListRefresh_SelectedItem();

		        // This alert names the calculated attribute instead of reporting intCountSaved.
		        UserInterface.Alert("The <Total Number of Different External Facing Materials on the Walls of the Building> have been Successfully Calculated for this " + CurrentSurveyType.Description, true);
	        }
        }

//*** CLEAR SCREEN ***

		protected void ClearScreen()
		{
			// The selected item's lookup and data ids are reset only while bInitialized is true.
			// The batch routines switch it off around their call, so their selection keeps its
			// ids.
			if(bInitialized && objSelectedItem!=null)
			{
				objSelectedItem.LookupValueId = 0;
				objSelectedItem.LookupComponentId = 0;
				objSelectedItem.DataAttributeId = 0;
                objSelectedItem.DataComponentId = 0;
			}
			// Every input returns to its empty default: "(NOT RECORDED)" on picker buttons and "0"
			// in numeric entries. The value entries get "", which their TextChanged handlers
			// ignore, and any date or switch handler that fires reaches Value_Changed. That method
			// does nothing unless bInitialized is true and an item is selected.
			entValue.Text = "";
            edValue.Text = "";
            swValue.IsToggled = false;
            dpValue.Date = DateTime.Now;
            btnValue.Text = "(NOT RECORDED)";
            btnValueNew.Text = "(NOT RECORDED)";
            entAction.Text = "";
            btnCondition.Text = "(NOT RECORDED)";
            btnPriority.Text = "(NOT RECORDED)";
            entQuantity.Text = "0";
            entUOM.Text = "";
            entCost.Text = "0";
            entLife.Text = "0";
            dpActionDate.Date = DateTime.Now;
            swCompleted.IsToggled = false;
            edFileName.Text = "";
			entDescription.Text = "";
			InitPhoto();

			// Only the blank grid stays visible. ShowHouse mirrors objGridHouse.IsVisible, so it
			// ends false.
			objGridBlank.IsVisible = true;
			objGridPropertyAttribute.IsVisible = false;
			objGridMaintenance.IsVisible = false;
			objGridSignature.IsVisible = false;
			objGridPhoto.IsVisible = false;
            objGridHouse.IsVisible = false;
            btnFilter.IsEnabled = true;
            ShowHouse = objGridHouse.IsVisible;
			btnDelete.IsEnabled = false;

            // btnData is refreshed by reference first and then disabled, so it ends disabled
            // whatever the refresh set.
            NavButtons_Refresh(ref btnData);

			btnData.IsEnabled = false;

		}

//*** VOICE BUTTONS ***

		protected async void btnVoiceRecorder_OnButtonClicked(object sender, EventArgs e)
		{
			// The sender's Name picks the field that receives the dictation. An empty or
			// whitespace result changes nothing and is not spoken back.
			ButtonEx btn = (ButtonEx) sender;

			string strName = btn.Name;

			bool bInvalidQuantity = false;

			float fltQuantity;

            string strValue = await UserInterface.VoiceRecording_Start(false);
			if (!string.IsNullOrWhiteSpace(strValue))
			{
				if (strName == "btnValueVR")
				{
                    if (entValue.IsVisible)
                    {
                        // A single-line entry is replaced by the dictated text. The multi-line
                        // editor instead merges old and new text through VoiceRecorder_BuildText.
                        entValue.Text = strValue;
                    }
                    else if (edValue.IsVisible)
                    {
                        edValue.Text = UserInterface.VoiceRecorder_BuildText(edValue.Text, strValue);
                    }
                }
				else if (strName == "btnQuantityVR")
				{
					// The spoken word "one" is mapped to "1" before parsing.
					if (strValue == "one")
					{
						strValue = "1";
					}

					fltQuantity = General.StringToFloat(strValue);
					// A result of -999.99F from StringToFloat is treated as a failed parse. The
					// quantity becomes 0, and an alert is shown instead of reading the text back.
					if (fltQuantity == -999.99F)
					{
						bInvalidQuantity = true;
						fltQuantity = 0;
					}

					entQuantity.Text = fltQuantity.ToString();
				}
				else if (strName == "btnCommentsVR")
				{
					edComments.Text = UserInterface.VoiceRecorder_BuildText(edComments.Text, strValue);
                }

				if (bInvalidQuantity)
				{
					UserInterface.Alert("Invalid Quantity Specified.", true);
				}
				else
				{
					UserInterface.Speek(strValue);
				}
            }
		}

//*** PHOTOGRAPH ***

		protected string FormatAttachmentDescription(int intInstance, string strAttribute, string strValue)
		{
			// Only the attribute is upper-cased; instance 2, attribute "Roof" and value "Slate"
			// give "ROOF - Slate (2)".
			return strAttribute.ToUpper() + " - " + strValue + " (" + intInstance + ")";
		}

//*** ATTRIBUTE DETAILS ***

		protected void Value_Changed()
		{
			// Any change clears the lookup value and component ids but keeps DataAttributeId,
			// unlike ClearScreen.
			if (bInitialized && objSelectedItem!=null)
            {
                EntityMPS_LUT_Attribute objLookupAttribute = objModule.FindLookupAttribute(objSelectedItem.LookupAttributeId);

				objSelectedItem.LookupValueId = 0;
				objSelectedItem.LookupComponentId = 0;
				objSelectedItem.DataComponentId = 0;

			    if (!objSelectedItem.IsComponent)
			    {
				    // Non-component attributes save on every change unless they are numbers with a
				    // limit. A Number with MinValue 0 and MaxValue 0 saves at once, while one with
				    // MaxValue 100 waits for an explicit save.
				    if (objLookupAttribute.InputType != InputType.Number || (objLookupAttribute.MinValue == 0 && objLookupAttribute.MaxValue == 0))
				    {
					    btnSave_Clicked();
				    }
			    }
            }
		}

		protected void entValue_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Empty text, such as ClearScreen setting "", does not count as a change.
			if (!string.IsNullOrEmpty(entValue.Text))
			{
				Value_Changed();
			}
		}

		protected void edValue_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (!string.IsNullOrEmpty(edValue.Text))
			{
				Value_Changed();
			}
		}

		protected void dpValue_DateSelected(object sender, DateChangedEventArgs e)
		{
			Value_Changed();
		}

		protected void btnToday_OnButtonClicked(object sender, EventArgs e)
		{
			// The date is reset to today and Value_Changed is called directly, so the current date
			// is saved for non-component attributes.
			dpValue.Date = DateTime.Now;
			Value_Changed();
		}

		protected void swValue_Toggled(object sender, ToggledEventArgs e)
		{
			Value_Changed();
		}

		protected  void btnClearSignature_OnButtonClicked(object sender, EventArgs e)
		{
            // Hides the stored signature and shows the pad again; bChangeSignature records that
            // the signature was cleared.
            bChangeSignature = true;
            imgSignature.Source = null;
            imgSignature.IsVisible = false;
            btnClearSignature.IsVisible = false;
            objSignaturePad.IsVisible = true;
        }

        /// <summary>
        /// Shows the lookup values of the selected attribute in a picker. bNewValue true edits the
        /// replacement component on btnValueNew, and false edits the existing value on btnValue.
        /// The picked text is returned and kept in strLastAction for continuous mode.
        /// </summary>
        protected async Task<string> Value_Changed(bool bNewValue)
		{
			EntityMPS_LUT_Attribute objLookupAttribute = objModule.FindLookupAttribute(objSelectedItem.LookupAttributeId);

			string strActionption;
			string strValue = "";
            int intCounter = 0;
            string strCurrentValue = objSelectedItem.Value;

            // The caption tells the user what to pick: a component, several items, or one item.
            if (objSelectedItem.IsComponent)
			{
				if (bNewValue)
				{
					strActionption = "SELECT THE REPLACEMENT BUILDING COMPONENT";
				}
				else
				{
					strActionption = "SELECT THE EXISTING BUILDING COMPONENT";
				}
			}
            else if (objSelectedItem.InputType == InputType.MultipleChoice)
            {
                strActionption = "SELECT ONE OR MORE ITEMS FROM THE LIST AND THEN TAP 'SAVE'";
            }
            else
			{
				strActionption = "SELECT AN ITEM FROM THE LIST";
			}

			IList<EntityMPS_LUT_Value> lstLookupValue = objModule.FindLookupValues(objSelectedItem.LookupAttributeId);
			// With no lookup values, the method alerts and returns "" without touching
			// strLastAction.
			if (lstLookupValue.Count == 0)
			{
				UserInterface.Alert("No Matching Items Found!", true);
			}
			else
			{
				if (bNewValue)
				{
                    // Replacement lists start with the current existing value at index 0, with ids
                    // -1, and a separator at index 1, with ids -2.
                    lstLookupValue.Insert(0, new EntityMPS_LUT_Value { ValueId = -1, AttributeId = -1, Name = btnValue.Text });
                    lstLookupValue.Insert(1, new EntityMPS_LUT_Value { ValueId = -2, AttributeId = -2, Name = UserInterface.GetAction_Separator() });
				}

				string[] strOptions = new string[lstLookupValue.Count];

				foreach (EntityMPS_LUT_Value obj in lstLookupValue)
				{
					strOptions[intCounter] = obj.Name;
					intCounter = intCounter + 1;
                }

                if (objSelectedItem.InputType == InputType.MultipleChoice)
                {
                    strValue = await UserInterface.ActionSheet_SelectMultiple(strActionption, strOptions);
                }
                else
                {
                    strValue = await UserInterface.ActionSheet_SelectBulleted(strActionption, strCurrentValue, strOptions);
                }

				strLastAction = strValue;

				// This option text is swapped for the existing component's text, so the
				// replacement copies the existing value.
				if(bNewValue && strValue== "(SAME AS EXISTING BUILDING COMPONENT)")
				{
					strValue = btnValue.Text;
				}
			}

			if (UserInterface.IsActionValid(strValue))
			{
				if (bNewValue)
				{
					btnValueNew.Text = strValue;
				}
				else
				{
					btnValue.Text = strValue;
				}

                // Multiple choice stores the combined selection text with LookupValueId 0. For a
                // single existing value, the ValueId comes from the lookup whose Name equals the
                // text, and the last match wins on duplicates. A replacement pick does not set
                // LookupValueId.
                if (objSelectedItem.InputType == InputType.MultipleChoice)
                {
                    objSelectedItem.LookupValueId = 0;
                    objSelectedItem.Value = strValue;
                }
                else
                {
                    if (!bNewValue)
                    {
                        foreach (EntityMPS_LUT_Value objLookupValue in lstLookupValue)
                        {
                            if (strValue == objLookupValue.Name)
                            {
                                objSelectedItem.LookupValueId = objLookupValue.ValueId;
                                objSelectedItem.Value = strValue;
                            }
                        }
                    }
                }

                if (objSelectedItem.IsComponent)
				{
					if (bNewValue)
					{
						// The first rate row matching the picked replacement fills the action,
						// unit cost, unit of measure and life. A quantity of "0" becomes "1", so a
						// fresh component starts with one unit before CalculateCost. Life must be
						// set before CalculateActionDate, which parses entLife.Text.
						IList<EntityMPS_LUT_Component> lstLookupComponent = objModule.FindLookupComponents(objSelectedItem.LookupAttributeId, strValue);
						if (lstLookupComponent.Count > 0)
						{
							EntityMPS_LUT_Component objLookupComponent = lstLookupComponent.First();

							objSelectedItem.LookupComponentId = objLookupComponent.ComponentId;

							btnValueNew.Text = objLookupComponent.Name;
							entAction.Text = objLookupComponent.RateType;
							dblUnitCost = objLookupComponent.Cost;

							if (entQuantity.Text == "0")
							{
								entQuantity.Text = "1";
							}

							entUOM.Text = objLookupComponent.UOM;
							
							CalculateCost();

							entLife.Text = objLookupComponent.Life.ToString();

							dpActionDate.Date = DateTime.Now;
							CalculateActionDate();

						}
						else
						{

							// When no rate matches, the component ids and cost fields are reset
							// and the user is alerted.
							objSelectedItem.LookupComponentId = 0;
							objSelectedItem.DataComponentId = 0;

							btnValueNew.Text = "(NOT RECORDED)";
							entAction.Text = "";
							dblUnitCost = 0;

							entUOM.Text = "";

							entCost.Text = "0";

							entLife.Text = "0";

							UserInterface.Alert("No Matching Building Component Rates Found!", true);
						}
					}
				}
				else
				{
					// A plain attribute value clears all maintenance fields and is then saved
					// immediately.
					objSelectedItem.LookupComponentId = 0;
					objSelectedItem.DataComponentId = 0;

					dblUnitCost = 0;
					btnValueNew.Text = "(NOT RECORDED)";
					entAction.Text = "";
					btnCondition.Text = "(NOT RECORDED)";
					btnPriority.Text = "(NOT RECORDED)";
					entQuantity.Text = "0";
					entUOM.Text = "";
					entCost.Text = "0";
					entLife.Text = "0";
					dpActionDate.Date = DateTime.Now;
					swCompleted.IsToggled = false;
					edFileName.Text = "";
					entDescription.Text = "";

					if (!objSelectedItem.IsComponent)
                    {
						btnSave_Clicked();
					}
				}
			}

			// Callers receive the raw picker result, even an invalid or empty one, and check it
			// with IsActionValid or IsActionValidNotNR.
			return strValue;
		}

		protected async Task<string> SelectCondition()
		{
			string strValue = await UserInterface.ActionSheet_Select("SELECT A CONDITION", new string[] { "A - Very Good", "B - Good", "C - Average", "D - Poor", "E - Very Poor" });
			strLastAction = strValue;

			// Only a valid choice updates the button and recalculates the action date from the new
			// condition.
			if (UserInterface.IsActionValid(strValue))
			{
				btnCondition.Text = strValue;
                CalculateActionDate();
            }

			return strValue;
		}

		protected async Task<string> SelectPriority()
		{
			string strValue = await UserInterface.ActionSheet_Select("SELECT A PRIORITY", new string[] { "0 - Not Prioritised", "1 - Loss of Amenity", "2 - High Cost", "3 - Serious Risk", "4 - Dangerous" });
			strLastAction = strValue;

			if (UserInterface.IsActionValid(strValue))
			{
				btnPriority.Text = strValue;
			}

			return strValue;
		}

		protected async void btnValue_OnButtonClicked(object sender, EventArgs e)
		{
			await Value_Changed(false);

			// Continuous mode chains existing value, replacement, condition and priority. It stops
			// as soon as strLastAction fails IsActionValidNotNR, and each picker updates
			// strLastAction before the next check.
			if (ContinuousMode && objSelectedItem.IsComponent)
			{
				if (UserInterface.IsActionValidNotNR(strLastAction))
				{
					await Value_Changed(true);
				}

				if (UserInterface.IsActionValidNotNR(strLastAction))
				{
					await SelectCondition();
				}

				if (UserInterface.IsActionValidNotNR(strLastAction))
				{
					await SelectPriority();
				}
			}
		}

		protected async void btnValueNew_OnButtonClicked(object sender, EventArgs e)
		{
			await Value_Changed(true);
		}

		protected async void btnCondition_OnButtonClicked(object sender, EventArgs e)
		{
			await SelectCondition();
		}

		protected void CalculateActionDate()
		{
			// An unparsable life leaves dblLife at 0, so the action date falls on today.
			bool bCompleted = swCompleted.IsToggled;
			string strCondition = btnCondition.Text;
			double.TryParse(entLife.Text, out double dblLife);

			// A completed action is always dated today, whatever the condition.
			if (bCompleted)
			{
				dpActionDate.Date = DateTime.Now;
				return;
			}

            // Only the first letter of the condition text is used, so the button text must not be
            // empty.
            strCondition = strCondition.Substring(0, 1);
			int intNewActionDate;
			double dblNewLife;

			// Each condition grade maps to a fraction of remaining life, from A at 0.9 down to E
			// at 0. Any other first letter, such as the "(" of "(NOT RECORDED)", uses the full
			// life.
			if (strCondition == "A")
			{
				dblNewLife = 0.9;

            }
			else if (strCondition == "B")
			{
				dblNewLife = 0.7;
			}
			else if (strCondition == "C")
			{
				dblNewLife = 0.4;
			}
			else if (strCondition == "D")
			{
				dblNewLife = 0.15;
			}
			else if (strCondition == "E")
			{
				dblNewLife = 0.0;
			}
			else
			{
				dblNewLife = 1.0;
			}
			
			// Years are truncated toward zero. Life 20 with condition C gives 8 years, and life 25
			// with D gives 3.75, which becomes 3.
			intNewActionDate = (int)(dblLife * dblNewLife);
			dpActionDate.Date = DateTime.Now.AddYears(intNewActionDate);
		}

		protected async void btnPriority_OnButtonClicked(object sender, EventArgs e)
		{
			await SelectPriority();
		}

		protected void entQuantity_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Any quantity change recomputes the cost, including programmatic ones such as
			// ClearScreen setting "0" or a new component setting "1".
			CalculateCost();
		}


    }
}
