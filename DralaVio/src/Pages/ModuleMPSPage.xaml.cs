/*
 * Builds and maintains the grouped, filtered list of survey attributes shown in lvAttributes, and
 * keeps the list in step as values are saved or deleted. lvAttributes_Fill reads the lookup
 * attributes. For each one it looks up the survey part, any component link, the recorded data rows
 * and the attachment count. It passes each candidate through ApplyFilter and adds the ones that
 * pass to numbered MPSCellData groups. The matching and recorded totals are set by the fill and
 * then moved by one at a time through the Count*_Refresh methods. Save and delete change
 * objSelectedItem, then copy its state onto the list item whose ItemNumber equals
 * intSelectedItemNumber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.ViewModels;

namespace DralaVio.Pages
{
	public partial class ModuleMPSPage : ContentPage
	{
		#region Events

		/// <summary>
		/// Decides in two stages whether one attribute is shown. Stage one checks the attribute's
		/// ApplicableTo value against the set allowed for the chosen dwelling type. Stage two runs
		/// only if stage one passed, and tests the chosen filter against the attribute's flags, its
		/// survey part name or substrings of its name. For example, a roof attribute with MandRoof
		/// under the bottom-floor flat type fails stage one, so the filter is never looked at.
		/// </summary>
		protected bool ApplyFilter(string strDwellingType, string strFilter, string strAttribute, ApplicableTo intApplicableTo, string strSurveyPart, bool bIsMandatory, bool bIsComponent, bool bHasExistingDataAttribute, bool bIsMobile)
		{
			// Starts false, so a dwelling type that matches none of the branches below hides every
			// attribute.
			bool bApply = false;

			//STEP 1 : Check the Dwelling Type using the ApplicableTo Bitwise Enumerator

			if (strDwellingType == strShowHouse)
			{
				// The house set is the bungalow set plus MandChimneys; every other member listed
				// is the same in both.
				if ((intApplicableTo == ApplicableTo.All) || (intApplicableTo == ApplicableTo.MandHome) || (intApplicableTo == ApplicableTo.MandHouse) ||
					(intApplicableTo == ApplicableTo.MandDwelling) || (intApplicableTo == ApplicableTo.MandMixed) || (intApplicableTo == ApplicableTo.MandOutbuilding) ||
					(intApplicableTo == ApplicableTo.MandProperty) || (intApplicableTo == ApplicableTo.MandBottom) || (intApplicableTo == ApplicableTo.MandMid) ||
					(intApplicableTo == ApplicableTo.MandTop) || (intApplicableTo == ApplicableTo.MandWindows) || (intApplicableTo == ApplicableTo.MandDoors)
					|| (intApplicableTo == ApplicableTo.MandRoof) || (intApplicableTo == ApplicableTo.MandBungalow) || (intApplicableTo == ApplicableTo.MandChimneys))
				{
					bApply = true;
				}
			}
			else if (strDwellingType == strShowBungalow)
			{
				if ((intApplicableTo == ApplicableTo.All) || (intApplicableTo == ApplicableTo.MandHome) || (intApplicableTo == ApplicableTo.MandHouse) ||
					(intApplicableTo == ApplicableTo.MandDwelling) || (intApplicableTo == ApplicableTo.MandMixed) || (intApplicableTo == ApplicableTo.MandOutbuilding) ||
					(intApplicableTo == ApplicableTo.MandProperty) || (intApplicableTo == ApplicableTo.MandBottom) || (intApplicableTo == ApplicableTo.MandMid) ||
					(intApplicableTo == ApplicableTo.MandTop) || (intApplicableTo == ApplicableTo.MandWindows) || (intApplicableTo == ApplicableTo.MandDoors)
					|| (intApplicableTo == ApplicableTo.MandRoof) || (intApplicableTo == ApplicableTo.MandBungalow))
				{
					bApply = true;
				}
			}
			else if (strDwellingType == strShowFlatAllFloors)
			{
				// The all-floors set is the union of the three single-floor flat sets below:
				// common members plus Bottom and Windows, Mid and Doors, Top and Roof, and Walls.
				if ((intApplicableTo == ApplicableTo.All) || (intApplicableTo == ApplicableTo.MandHome) || (intApplicableTo == ApplicableTo.MandFlat) ||
					(intApplicableTo == ApplicableTo.MandDwelling) || (intApplicableTo == ApplicableTo.MandOutbuilding) || (intApplicableTo == ApplicableTo.MandProperty) ||
					(intApplicableTo == ApplicableTo.MandBottom) || (intApplicableTo == ApplicableTo.MandWindows) || (intApplicableTo == ApplicableTo.MandMid) ||
					(intApplicableTo == ApplicableTo.MandDoors) || (intApplicableTo == ApplicableTo.MandTop) || (intApplicableTo == ApplicableTo.MandRoof) ||
					(intApplicableTo == ApplicableTo.MandWalls))
				{
					bApply = true;
				}
			}
			else if (strDwellingType == strShowFlatBottomFloor)
			{
				// A bottom-floor flat takes MandWindows but not MandDoors or MandRoof; mid floor
				// takes MandDoors, and top floor takes MandRoof.
				if ((intApplicableTo == ApplicableTo.All) || (intApplicableTo == ApplicableTo.MandHome) || (intApplicableTo == ApplicableTo.MandFlat) ||
					(intApplicableTo == ApplicableTo.MandDwelling) || (intApplicableTo == ApplicableTo.MandOutbuilding) || (intApplicableTo == ApplicableTo.MandProperty) ||
					(intApplicableTo == ApplicableTo.MandBottom) || (intApplicableTo == ApplicableTo.MandWindows) || (intApplicableTo == ApplicableTo.MandWalls))
				{
					bApply = true;
				}
			}
			else if (strDwellingType == strShowFlatMidFloor)
			{
				if ((intApplicableTo == ApplicableTo.All) || (intApplicableTo == ApplicableTo.MandHome) || (intApplicableTo == ApplicableTo.MandFlat) ||
					(intApplicableTo == ApplicableTo.MandDwelling) || (intApplicableTo == ApplicableTo.MandOutbuilding) || (intApplicableTo == ApplicableTo.MandProperty) ||
					(intApplicableTo == ApplicableTo.MandMid) || (intApplicableTo == ApplicableTo.MandDoors) || (intApplicableTo == ApplicableTo.MandWalls))
				{
					bApply = true;
				}
			}
			else if (strDwellingType == strShowFlatTopFloor)
			{
				if ((intApplicableTo == ApplicableTo.All) || (intApplicableTo == ApplicableTo.MandHome) || (intApplicableTo == ApplicableTo.MandFlat) ||
					(intApplicableTo == ApplicableTo.MandDwelling) || (intApplicableTo == ApplicableTo.MandOutbuilding) || (intApplicableTo == ApplicableTo.MandProperty) ||
					(intApplicableTo == ApplicableTo.MandTop) || (intApplicableTo == ApplicableTo.MandRoof) || (intApplicableTo == ApplicableTo.MandWalls))
				{
					bApply = true;
				}
			}
			else if (strDwellingType == strShowParkHome)
			{
				// Park homes accept MandPark, but not MandDwelling, MandMixed, MandOutbuilding or
				// MandWalls.
				if ((intApplicableTo == ApplicableTo.All) || (intApplicableTo == ApplicableTo.MandHome) || (intApplicableTo == ApplicableTo.MandPark) ||
					(intApplicableTo == ApplicableTo.MandProperty) || (intApplicableTo == ApplicableTo.MandBottom) || (intApplicableTo == ApplicableTo.MandMid)
					|| (intApplicableTo == ApplicableTo.MandTop) || (intApplicableTo == ApplicableTo.MandWindows) || (intApplicableTo == ApplicableTo.MandDoors)
					|| (intApplicableTo == ApplicableTo.MandRoof))
				{
					bApply = true;
				}
			}
			else if (strDwellingType == strShowBlock)
			{
				// Blocks accept MandBlock and MandChimneys, but not MandHome or MandDwelling.
				if ((intApplicableTo == ApplicableTo.All) || (intApplicableTo == ApplicableTo.MandBlock) || (intApplicableTo == ApplicableTo.MandMixed) ||
					(intApplicableTo == ApplicableTo.MandOutbuilding) || (intApplicableTo == ApplicableTo.MandProperty) || (intApplicableTo == ApplicableTo.MandBottom) ||
					(intApplicableTo == ApplicableTo.MandMid) || (intApplicableTo == ApplicableTo.MandTop) || (intApplicableTo == ApplicableTo.MandWalls) ||
					(intApplicableTo == ApplicableTo.MandChimneys))
				{
					bApply = true;
				}
			}


			//STEP 2 : Check the Selected Filter Type

			if (bApply)
			{
				// Cleared again so that stage two must pass on its own merits. Only the first
				// else-if branch whose test holds is taken, so order matters when an attribute
				// could match more than one branch.
				bApply = false;
				if (strFilter == strShowAllAttributes)
				{
					bApply = true;
				}
				else if ((strFilter == strShowPropertyAttributes) && (!bIsComponent))
				{
					bApply = true;
				}
				else if ((strFilter == strShowMaintenance) && (bIsComponent))
				{
					bApply = true;
				}
				else if ((strFilter == strShowRecorded) && (bHasExistingDataAttribute))
				{
					bApply = true;
				}
				else if ((strFilter == strShowNotRecorded) && (!bHasExistingDataAttribute))
				{
					bApply = true;
				}
				else if ((strFilter == strShowNonCore) && (!bIsMobile))
				{
					bApply = true;
				}
				else if ((strFilter == strShowInvalid) && (!bHasExistingDataAttribute) && (bIsMandatory))
				{
					bApply = true;
				}
				// check the selected section of MPS
				else if (strFilter == strSurveyPart)
				{
					bApply = true;
				}
				else if (((strFilter == strShowGroup_RoofFabric) || (strFilter == strShowExternalAttributes)) &&
					(strAttribute.Contains("ROOFS -") || (strAttribute.Contains("EXTERNAL - Roof (1) condition")) || (strAttribute.Contains("EXTERNAL - Roof (2) condition")) || (strAttribute.Contains("EXTERNAL - Roof (3) condition"))))
				{
					// The combined external and internal filters reuse the per-group name tests.
					// Each test is an ordinal, case-sensitive Contains on the attribute name, so
					// "ROOFS - Type" passes under both the roof-fabric filter and the external
					// filter.
					bApply = true;
				}
				else if (((strFilter == strShowComponent_Chimney) || (strFilter == strShowExternalAttributes)) &&
					(strAttribute.Contains(strShowComponent_Chimney) || (strAttribute.Contains("DETAILING - Are there any external chimneys on the wall"))))
				{
					bApply = true;
				}
				else if (((strFilter == strShowComponent_Wall) || (strFilter == strShowExternalAttributes)) &&
					(strAttribute.Contains("Are there any Party Wall Awards needed") || strAttribute.Contains("EXTERNAL WALLS -") || strAttribute.Contains("PLUMBING - Rainwater pipes type") || strAttribute.Contains("PLUMBING - Soil pipes type") || strAttribute.Contains("EXTERNAL - External wall condition") ||
						strAttribute.Contains("EXTERNAL - Are there any signs of wall tie failure") || strAttribute.Contains("EXTERNAL - Rainwater and waste water pipes condition") || strAttribute.Contains("Are you proposing to insulate any cavity party walls") || strAttribute.Contains("Total Unheated Internal Walls Area") ||
						strAttribute.Contains("Total External Wall Area to be insulated") || strAttribute.Contains("Elevation - External Wall Area to be insulated") || strAttribute.Contains("Elevation - Description") || strAttribute.Contains("CAVITY WALL - Area to be insulated") || strAttribute.Contains("SOLID WALL - Area to be insulated") || strAttribute.Contains("SOLID BRICK - Area to be insulated") ||
						strAttribute.Contains("SYSTEM BUILD - Area to be insulated") || strAttribute.Contains("TIMBER FRAME - Area to be insulated") || strAttribute.Contains("PARK HOME WALL - Area to be insulated") || strAttribute.Contains("Substrate") || strAttribute.Contains("DETAILING -")))
				{
					// The chimney-on-wall detailing question fails the chimney branch under the
					// wall filter, but "DETAILING -" still matches it here. That attribute
					// therefore shows under both the chimney and the wall filters.
					bApply = true;
				}
				else if (((strFilter == strShowComponent_Door) || (strFilter == strShowExternalAttributes)) &&
					(strAttribute.Contains(strShowComponent_Door) || strAttribute.Contains("DOORS -") || strAttribute.Contains("EXTERNAL - External doors condition") || strAttribute.Contains("Depth of door reveals")))
				{
					bApply = true;
				}
				else if (((strFilter == strShowComponent_Window) || (strFilter == strShowExternalAttributes)) &&
					(strAttribute.Contains(strShowComponent_Window) || strAttribute.Contains("WINDOWS -") || strAttribute.Contains("EXTERNAL - Windows condition") ||
						strAttribute.Contains("Can the window reveals be insulated") || strAttribute.Contains("Depth of window reveals") || strAttribute.Contains("Window cills type")))
				{
					bApply = true;
				}
				else if (((strFilter == strShowGroup_RoofSpace) || (strFilter == strShowInternalAttributes)) &&
					(strAttribute.Contains("OTHER - Is a loft hatch present") || strAttribute.Contains("OTHER - Is the loft hatch insulated") || strAttribute.Contains("INTERNAL - Is the roof space adequately ventilated") ||
						strAttribute.Contains("Does the roof ventilation need consideration")))
				{
					bApply = true;
				}
				else if (((strFilter == strShowGroup_Kitchen) || (strFilter == strShowInternalAttributes)) &&
					(strAttribute.Contains("INTERNAL - Are there extract fans to kitchens and bathrooms present")))
				{
					// The extract-fan question is matched by the kitchen, bathroom and services
					// groups alike, so it shows under each of them.
					bApply = true;
				}
				else if (((strFilter == strShowGroup_BathroomWC) || (strFilter == strShowInternalAttributes)) &&
					(strAttribute.Contains("INTERNAL - Are there extract fans to kitchens and bathrooms present")))
				{
					bApply = true;
				}
				else if (((strFilter == strShowGroup_Services) || (strFilter == strShowInternalAttributes)) &&
					(strAttribute.Contains("HEATING - Main heating type") || strAttribute.Contains("INTERNAL - Are there extract fans to kitchens and bathrooms present") ||
						strAttribute.Contains("INTERNAL - Is the property adequately (whole house) ventilated") || strAttribute.Contains("Are fire stopping measures required")))
				{
					bApply = true;
				}
				else if (((strFilter == strShowComponent_HeatingSystem) || (strFilter == strShowInternalAttributes)) &&
					(strAttribute.Contains("HEATING - Main heating type")))
				{
					// The main heating type appears under both the services group and the
					// heating-system component filter.
					bApply = true;
				}
			}

			return bApply;
		}

		/// <summary>
		/// Has no await in its body, so it runs to the end before returning a completed Task. A
		/// caller may pass an already-loaded attribute list; with null, it reads the list for the
		/// current survey type and elevation.
		/// </summary>
		protected async Task lvAttributes_Fill(IList<EntityMPS_LUT_Attribute> lstLookupAttribute = null)
		{
			MPSCellData objItemTemp;

			// Group numbers start at 1 and rise when a new survey part is first met, in the order
			// the attributes arrive. Groups left empty are dropped later, so shown numbers can
			// skip: parts A, B, C with B empty show "1." and "3.".
			int intGroupOffset = 1;

			// READ THE ATTRIBUTES
			int intLookupSurveyPartId;
			// Working values for one attribute. They are reset at the top of each pass so nothing
			// carries over from the previous attribute.
			int intLookupAttributeId;
			int intDataAttributeId;
			int intDataComponentId;
			int intDataValueId;
			int intLookupComponentId;
			string strLookupName;
			string strStatus;
			// Set outside the loop and updated only when a survey part is found. An attribute
			// whose part lookup returns nothing is filtered against the previous attribute's
			// section name.
			string strLookupSectionDescription = string.Empty;
			string strLookupValue;
			bool bHasExistingDataAttribute;
			bool bHasExistingDataComponent;
			bool bIsComponent;
			bool bIsMandatory;
			InputType eInputType;
			LinkedFieldRDSAP eLinkedFieldRDSAP;
			bool bIsMobile;
			bool bIsCloneable;
			ApplicableTo eApplicableTo;
			int intMaxPhotosAllowed;

			// Both totals are rebuilt from zero on every fill. The Count*_Refresh methods later
			// adjust these same fields.
			intCountMatching = 0;
			intCountRecorded = 0;

			// PROPERTY TYPE
			string strPropertyType;
			// An empty button caption falls back to the house dwelling type. The elevation and
			// filter buttons below follow the same rule with their own defaults.
			if (string.IsNullOrEmpty(btnPropertyType.Text))
			{
				strPropertyType = strShowHouse;
			}
			else
			{
				strPropertyType = btnPropertyType.Text;
			}

			// ELEVATION
			string strElevation;
			if (string.IsNullOrEmpty(btnElevations.Text))
			{
				strElevation = objModule.GetDefaultElevations(CurrentSurveyType);
			}
			else
			{
				strElevation = btnElevations.Text;
			}

			// FILTER
			string strFilter;
			if (string.IsNullOrEmpty(btnFilter.Text))
			{
				strFilter = strShowAllAttributes;
			}
			else
			{
				strFilter = btnFilter.Text;
			}

			// FILL THE LIST OBJECT
			lstGroupsLV.Clear();
			// Wrapped with EndRefresh below; on a Xamarin.Forms ListView these set IsRefreshing on
			// and off while the groups are rebuilt.
			lvAttributes.BeginRefresh();

			// If not passed in then get the lookup attributes for this MPS from Access database

			if (lstLookupAttribute == null)
			{
				lstLookupAttribute = objModule.FindLookupAttributes(CurrentSurveyType.Name, CurrentSurveyType.SurveyTypeId, strElevation, ShowNonCore, false);
			}

			IList<EntityMPS_LUT_SurveyPart> lstLookupSurveyPart;
			IList<EntityMPS_LUT_Component> lstLookupComponent;
			IList<EntityMPS_DT_Attribute> lstDataAttribute = null;
			IList<EntityMPS_DT_Component> lstDataComponent;
			EntityMPS_LUT_SurveyPart objLookupSurveyPart = null;

			// Groups keyed by SurveyPartId. Each attribute's SurveyPartId must resolve to a survey
			// part, because items are added by indexing this dictionary with that id.
			Dictionary<int, MPSGroupData> lstGroups = new Dictionary<int, MPSGroupData>();

			foreach (EntityMPS_LUT_Attribute item in lstLookupAttribute)
			{
				intLookupSurveyPartId = item.SurveyPartId;
				intLookupAttributeId = item.AttributeId;
				intDataAttributeId = 0;
				intDataComponentId = 0;
				intDataValueId = 0;
				intLookupComponentId = 0;
				strLookupName = item.Name;
				strStatus = "";
				bHasExistingDataAttribute = false;
				bHasExistingDataComponent = false;
				bIsComponent = false;
				bIsMandatory = item.IsMandatory;
				eInputType = item.InputType;
				eLinkedFieldRDSAP = item.LinkedFieldRDSAP;
				bIsMobile = item.IsMobile;
				bIsCloneable = item.IsCloneable; // planned for future use
				eApplicableTo = item.ApplicableTo;
				intMaxPhotosAllowed = item.MaxPhotosAllowed;

				// FIND THE MPS SECTION FOR THIS ATTRIBUTE
				lstLookupSurveyPart = objModule.FindLookupSurveyParts(intLookupSurveyPartId);

				// Only the first matching survey part is used, and a group is created for it only
				// on first sight.
				if (lstLookupSurveyPart.Count > 0)
				{
					objLookupSurveyPart = lstLookupSurveyPart.First();
					strLookupSectionDescription = objLookupSurveyPart.Name;
					if (!lstGroups.ContainsKey(objLookupSurveyPart.SurveyPartId))
					{
						lstGroups.Add(objLookupSurveyPart.SurveyPartId, new MPSGroupData((intGroupOffset++) + ".  " + strLookupSectionDescription){LargeText = LargeText});
					}
				}

				// CHECK WHETHER THIS IS BASED ON A COMPONENT	
				lstLookupComponent = objModule.FindLookupComponents(intLookupAttributeId);

				// An attribute counts as a component when any lookup component exists for it.
				if (lstLookupComponent.Count > 0)
				{
					bIsComponent = true;
					var t = lstLookupComponent.First().RateType; // UNUSED - CONSIDERED FOR FUTURE FUNCTION IMPLEMENTATION
				}

				// CHECK IF THIS ATTRIBUTE HAS BEEN RECORDED AND HENCE ISEN'T NEW
				lstDataAttribute = objModule.FindDataAttributes(objModule.GetPropertyId(), CurrentSurveyType.SurveyTypeId, intLookupAttributeId);

				// Each recorded row for the attribute becomes its own list item. An attribute
				// recorded three times appears three times, each with its own ItemNumber.
				if (lstDataAttribute.Count > 0)
				{
					foreach (EntityMPS_DT_Attribute itemEx in lstDataAttribute)
					{
						// Reset for each row so component ids and status from an earlier row of
						// the same attribute do not leak into this one.
						bHasExistingDataAttribute = true;
						strStatus = "";
						bHasExistingDataComponent = false;
						intLookupComponentId = 0;
						intDataComponentId = 0;
						intDataValueId = itemEx.ValueId;
						intDataAttributeId = itemEx.DataAttributeId;
						var dtDataChanged = itemEx.DataChanged;

						// IF THIS IS ALSO A COMPONENT, CHECK TO SEE THAT A DATA COMPONENT HAS BEEN CREATED	
						if (bIsComponent)
						{
							lstDataComponent = objModule.FindDataComponents(intDataAttributeId);

							// Only the first data component for the row is used for its ids.
							if (lstDataComponent.Count > 0)
							{
								bHasExistingDataComponent = true;
								EntityMPS_DT_Component datItem = lstDataComponent.First();
								intLookupComponentId = datItem.ComponentId;
								intDataComponentId = datItem.DataComponentId;
							}
						}

						// GET ATTACHMENTS COUNT (note this could have been obtained with combined SQL)
						int intCount = objModule.CountAttachments(intDataAttributeId);
						// Three attachments give the status " P3 "; none leaves the status empty.
						if (intCount > 0)
						{
							strStatus = " P" + intCount.ToString() + " ";
						}

						// APPLY FILTERS TO DATA STRUCTURE AND ADD CELL DATA
						if (ApplyFilter(strPropertyType, strFilter, strLookupName, eApplicableTo, strLookupSectionDescription, bIsMandatory, bIsComponent, bHasExistingDataAttribute, bIsMobile))
						{
							// ItemNumber runs across all groups in the order items pass the
							// filter, so the third passing item gets 2. objSelectedItem_Find and
							// SelectNextItem search by this number.
							intCountMatching++;
							if (bHasExistingDataAttribute)
							{
								intCountRecorded++;
							}

							// Always true in this branch, since it was set at the top of the row
							// loop, so the recorded value is shown.
							if (bHasExistingDataAttribute)
							{
								strLookupValue = itemEx.Value;
							}
							else
							{
								strLookupValue = "(NOT RECORDED)";
							}

							objItemTemp = new MPSCellData();
							objItemTemp.ItemNumber = intCountMatching - 1; // Zero based index
							objItemTemp.LookupAttributeId = intLookupAttributeId;
							objItemTemp.LookupValueId = intDataValueId;
							objItemTemp.LookupComponentId = intLookupComponentId;
							objItemTemp.DataAttributeId = intDataAttributeId;
							objItemTemp.DataComponentId = intDataComponentId;
							objItemTemp.Attribute = strLookupName;
							objItemTemp.Value = strLookupValue;
							objItemTemp.HasExistingDataAttribute = bHasExistingDataAttribute;
							objItemTemp.HasExistingDataComponent = bHasExistingDataComponent;
							objItemTemp.IsComponent = bIsComponent;
							objItemTemp.InputType = eInputType;
							objItemTemp.LinkedFieldRDSAP = eLinkedFieldRDSAP;
							objItemTemp.MaxPhotosAllowed = intMaxPhotosAllowed;
							objItemTemp.IsMandatory = bIsMandatory;
							objItemTemp.Status = strStatus;
							objItemTemp.LargeText = LargeText;
							lstGroups[intLookupSurveyPartId].Add(objItemTemp);	// Add item to group
						}
					}
				}
				else
				{
					// APPLY FILTERS TO DATA STRUCTURE AND ADD CELL DATA
					if (ApplyFilter(strPropertyType, strFilter, strLookupName, eApplicableTo, strLookupSectionDescription, bIsMandatory, bIsComponent, bHasExistingDataAttribute, bIsMobile))
					{
						// In this branch nothing is recorded, so the recorded total never rises
						// here, and all data ids stay 0 for the new item.
						intCountMatching++;
						if (bHasExistingDataAttribute)
						{
							intCountRecorded++;
						}

						strLookupValue = "(NOT RECORDED)";

						objItemTemp = new MPSCellData();
						objItemTemp.ItemNumber = intCountMatching - 1; // Zero based index
						objItemTemp.LookupAttributeId = intLookupAttributeId;
						objItemTemp.LookupValueId = intDataValueId;
						objItemTemp.LookupComponentId = intLookupComponentId;
						objItemTemp.DataAttributeId = intDataAttributeId;
						objItemTemp.DataComponentId = intDataComponentId;
						objItemTemp.Attribute = strLookupName;
						objItemTemp.Value = strLookupValue;
						objItemTemp.HasExistingDataAttribute = bHasExistingDataAttribute;
						objItemTemp.HasExistingDataComponent = bHasExistingDataComponent;
						objItemTemp.IsComponent = bIsComponent;
						objItemTemp.InputType = eInputType;
						objItemTemp.LinkedFieldRDSAP = eLinkedFieldRDSAP;
						objItemTemp.MaxPhotosAllowed = intMaxPhotosAllowed;
						objItemTemp.IsMandatory = bIsMandatory;
						objItemTemp.Status = strStatus;
						objItemTemp.LargeText = LargeText;
						lstGroups[intLookupSurveyPartId].Add(objItemTemp);	// Add item to group
					}
				}
			} 

			// Only groups holding at least one item reach the bound list.
			lstGroups.Values.Where(w => w.Count > 0).ForEach(f => lstGroupsLV.Add(f));

			lvAttributes.EndRefresh();

			// ensure that the new list items are not preset to be selected (particularly a problem on Andriod)
			lvAttributes.SelectedItem = null;
			objSelectedItem = null;
			intSelectedItemNumber = -1;

			// Same label text as the Count*_Refresh methods write, so later single-step updates
			// stay in the same format.
			lblCountMatching.Text = "  Matching Attributes = " + intCountMatching.ToString();
			lblCountRecorded.Text = "  Recorded Attributes = " + intCountRecorded.ToString();
		}

		/// <summary>
		/// Moves the matching total by exactly one and rewrites its label; it does not rescan the
		/// list.
		/// </summary>
		protected void CountMatching_Refresh(bool bDelete)
		{
			// Should be called if a new recording is added
			if (bDelete)
			{
				intCountMatching--;
			}
			else
			{
				intCountMatching++;
			}
			lblCountMatching.Text = "  Matching Attributes = " + intCountMatching.ToString();
		}

		/// <summary>
		/// Called with false by the save handler only for an item not yet recorded, and with true
		/// after a delete. The label therefore follows the fill's total plus these steps.
		/// </summary>
		protected void CountRecorded_Refresh(bool bDelete)
		{
			// Should be called if a new recording is added
			if (bDelete)
			{
				intCountRecorded--;
			}
			else
			{
				intCountRecorded++;
			}
			lblCountRecorded.Text = "  Recorded Attributes = " + intCountRecorded.ToString();
		}

		/// <summary>
		/// Acts only while the list has a selection. It updates objSelectedItem first, then copies
		/// its value, flags and status onto the list item found by intSelectedItemNumber, so the
		/// row shows the change without a refill.
		/// </summary>
		protected void objSelectedItem_Refresh(bool bDelete, string strValue = null)
		{
			MPSCellData objItemTemp = null;

			// Should be called if a new recording is made and structure needs refreshing
			if (lvAttributes.SelectedItem != null)
			{
				if (bDelete)
				{
					// A delete puts the item back to the same state the fill gives an unrecorded
					// attribute, and resets the photo area.
					objSelectedItem.Value = "(NOT RECORDED)";
					objSelectedItem.HasExistingDataAttribute = false;
					objSelectedItem.HasExistingDataComponent = false;
					objSelectedItem.Status = "";
					InitPhoto();
				}
				else
				{
					objSelectedItem.Value = strValue;
					objSelectedItem.HasExistingDataAttribute = true;
					// A save marks the component as recorded exactly when the item is a component.
					objSelectedItem.HasExistingDataComponent = objSelectedItem.IsComponent;
				}

				// objItemTemp stays null unless a match is found, so the copy runs only on
				// success.
				if (objSelectedItem_Find(ref objItemTemp))
				{
					objItemTemp.Value = objSelectedItem.Value;
					objItemTemp.HasExistingDataAttribute = objSelectedItem.HasExistingDataAttribute;
					objItemTemp.HasExistingDataComponent = objSelectedItem.HasExistingDataComponent;
					objItemTemp.IsMandatory = objSelectedItem.IsMandatory;
					objItemTemp.Status = objSelectedItem.Status;
				}

				// When the address list shows statistics, it is flagged and asked to redraw its
				// selected entry, and only if the master page exists.
				if (General.AddressListShowStats)
				{
					General.AddressListRefresh_SelectedItem = true;
					if (UserInterface.MasterPage != null)
					{
						UserInterface.MasterPage.lvAddressList_RefreshSelectedItem();
					}
				}
			}
		}

		/// <summary>
		/// Linear search over every group for the item whose ItemNumber equals
		/// intSelectedItemNumber. The inner break leaves only the inner loop, so bFound is checked
		/// again to stop the outer one. When nothing matches, objItemTemp is left as passed in.
		/// </summary>
		protected bool objSelectedItem_Find(ref MPSCellData objItemTemp)
		{
			bool bFound = false;

			foreach (MPSGroupData itemGr in lstGroupsLV)
			{
				foreach (MPSCellData item in itemGr)
				{
					if (intSelectedItemNumber == item.ItemNumber)
					{
						bFound = true;
						objItemTemp = item;
						break;
					}
				}
				if (bFound)
				{
					break;
				}
			}
			return bFound;
		}

		/// <summary>
		/// Moves the selection to the next item in the same group. It never crosses into the next
		/// group.
		/// </summary>
		protected bool SelectNextItem()
		{
			// CALLED AFTER NAVIGING BACK FROM PHOTO/NOTES PAGES
			bool bFound = false;
			if (bInitialized)
			{
				// Cleared on entry, so a later call does nothing until bInitialized is set true
				// again.
				bInitialized = false; // Cancels re-entry
				foreach (MPSGroupData itemGr in lstGroupsLV)
				{
					// intPos is raised before the compare, so when the match is found it already
					// holds the index of the following item. In a group of three, a match at index
					// 1 gives intPos 2, which is within intEOL 2, so index 2 is selected. A match
					// at index 2 gives 3, so nothing is selected and false is returned.
					int intEOL = itemGr.Count - 1;
					int intPos = 0;
					foreach (MPSCellData item in itemGr)
					{
						intPos++;
						if (intSelectedItemNumber == item.ItemNumber)
						{
							if (intPos <= intEOL)
							{
								bFound = true;
								lvAttributes.SelectedItem = itemGr[intPos];
								CopySelectedItem();
								// Raises the tap handler by hand so the newly selected item gets
								// the same handling as a real tap.
								lvAttributes_ItemTapped(lvAttributes, new ItemTappedEventArgs(itemGr, lvAttributes.SelectedItem));
							}
							break;
						}
					}
					if (bFound)
					{
						break;
					}
				}
			}
			return bFound;
		}

		/// <summary>
		/// Reads the value from whichever input control matches intInputType. Dates are written as
		/// day/month/four-digit year, and switches become yes/no text through the General helper.
		/// </summary>
		protected async void btnSave_Clicked()
		{
			string strValue = "";

			if (objSelectedItem == null)
			{
				return;
			}

			// assigns the value from the form object
			if (intInputType == DralaVio.Core.Modules.MPS.InputType.Button)
			{
				strValue = btnValue.Text;
			}
			else if (intInputType == DralaVio.Core.Modules.MPS.InputType.Entry)
			{
				strValue = entValue.Text;
			}
			else if (intInputType == DralaVio.Core.Modules.MPS.InputType.Editor)
			{
				strValue = edValue.Text;
			}
			else if (intInputType == DralaVio.Core.Modules.MPS.InputType.Switch)
			{
				strValue = DralaVio.Core.Modules.General.BooleanToYesNo(swValue.IsToggled);
			}
			else if (intInputType == DralaVio.Core.Modules.MPS.InputType.DatePicker)
			{
				strValue = dpValue.Date.ToString("dd/MM/yyyy");
			}
			else
			{
				// Types without their own branch read the text entry.
				strValue = entValue.Text; // some other type (eg Distance) using string entry but with different keyboard options
			}

			// saves the data
			if (!objSelectedItem.HasExistingDataAttribute)
			{
				// Raised before the save runs, and only for an item not yet recorded, so saving
				// over an existing value leaves the total unchanged.
				CountRecorded_Refresh(false);
			}
			// The list item and the delete button are updated only when SaveData reports success.
			if (await SaveData())
			{
				// refreshes the object
				objSelectedItem_Refresh(false, strValue);
				btnDelete.IsEnabled = true;
			}
		}

		/// <summary>
		/// Starts the async save without waiting for it, since btnSave_Clicked is async void.
		/// </summary>
		protected void btnSave_OnButtonClicked(object sender, EventArgs e)
		{
			btnSave_Clicked();
		}

		/// <summary>
		/// After confirmation, deletes the data attribute, its component if the item is one, and
		/// every attachment record with its file. It then resets the list item and steps the
		/// recorded total down by one.
		/// </summary>
		protected async void btnDelete_OnButtonClicked(object sender, EventArgs e)
		{
			bool bDeleted = false;

			string strText;
			if (objSelectedItem.IsComponent)
			{
				strText = "Building Component";
			}
			else
			{
				strText = "Property Attribute";
			}
			// The message names the item kind shown, so the confirmation says whether a component
			// or a property attribute is going.
			if (await UserInterface.Alert_Confirm("You have Chosen to DELETE a " + strText + ".", "ALL Associated Photographic Records will also be Deleted.  Do you wish to continue?", true))
			{
				// DELETE THE ATTRIBUTE
				objModule.DataAttributeId = objSelectedItem.DataAttributeId;
				objModule.DeleteDataAttribute();

				// DELETE THE COMPONENT IF NEEDED
				if (objSelectedItem.IsComponent)
				{
					objModule.DeleteDataComponent();
				}

				// DELETE ALL ASSOCIATED PHOTOGRAPHIC RECORDS & IMAGES
				foreach (EntityMPS_DT_Attachment itemAttach in lstAttachment)
				{
					bDeleted = true;
					objModule.DataAttachmentId = itemAttach.AttachmentId;
					objModule.DeleteDataAttachment();
					UserInterface.FileDelete(itemAttach.FileName);
				}
				// Initialise the photo local object
				lstPhoto_Init();
				// The photo list is flagged for refresh only when at least one attachment was
				// removed.
				if (bDeleted)
				{
					General.PhotoListRefresh = true;
					RefreshDetailPage();
				}

				// ALTER THE DATA IN THE MAIN PAGE OBJECT DATA FOR THIS ATTRIBUTE
				objSelectedItem_Refresh(true);
				// objSelectedItem_Refresh has to run before the selection and objSelectedItem are
				// cleared, because it does nothing without a selection and reads objSelectedItem.
				ClearScreen();
				lvAttributes.SelectedItem = null;
				objSelectedItem = null;
				// UPDATE THE RECORDED ATTRIBUTE COUNT ON THE MAIN PAGE
				CountRecorded_Refresh(true);
			}
		}
		#endregion

	}
}
