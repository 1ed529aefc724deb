/*
 * Builds and maintains a grouped list of a property's attributes and lets the user edit,
 * copy-flag, delete and voice-fill them. lvAttributes_Fill rebuilds lstGroupsLV from the module:
 * first one group of plain attributes, then one group per component classification. Each row gets
 * a sequential ItemNumber, and later edits find their cell again by that number. Save and delete
 * change the selected cell in place and adjust the two counters shared with the count labels, so
 * the list is only rebuilt when settings or copy flags change. The "Before" buttons put earlier
 * values back into the edit fields, and settings are applied from the popup switches.
 */
using Xamarin.Forms;
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Globalization;

using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.ViewModels;

namespace DralaVio.Pages
{
    public partial class ModulePropertyAttributePage
    {
        #region Overidden Methods
        #endregion

        #region Additional Methods

        #region Init Methods

        ///<summary>
        /// Loads attribute list container label and value fields.
        /// </summary>
        protected async Task lvAttributes_Fill()
        {
            // iCount numbers the group headers across both sections. It keeps counting through the
            // component classifications, so the headers read "1.", "2.", "3." in the order the
            // groups are started.
            int iCount = 0;
            PropertyAttributeGroupData objAttributeGroupData;
            PropertyAttributeCellData objAttributeCellData;

            // These per-row working values are declared once and reset at the start of each
            // attribute, because every cell copies all of them. A missed reset would carry one
            // attribute's ids or flags into the next attribute's cell.
            int iAttributeId = 0;
            int iValueId = 0;
            int iRateId = 0;
            int iAttributeValueId = 0;
            int iWorkId = 0;
            string strLocation = "";
            string strSubLocation = "";

            string strAttributeName = "";
            string strValue = "";
            string strDataType = "";
            bool bAttributeValue = false;
            bool bWorkValue = false;
            bool bIsWork = false;
            bool bIsPickList = false;
            bool bIsEnergyAsset = false;
            bool bIsCloneable = false;
            bool bDataChanged = false;
            string strListIndicate = "";
            string strPreviousClassification = "";
            string strPreviousAttributeName = "";
            string strSection;
            string strFilter;
            string strClassification;

            IList<EntityPropertyAttribute> objListPropertyGeneralAttribute = null;

            // The counters are page fields. They are zeroed here so a refill recounts from
            // scratch. After that, CountMatching_Refresh and CountRecorded_Refresh move them by
            // one at a time without a refill.
            intCountMatching = 0;
            intCountRecorded = 0;

            // An empty or null filter button text is treated as the show-all filter.
            if (btnFilter.Text == "" || btnFilter.Text == null)
                strFilter = strShowAllAttributes;
            else
                strFilter = btnFilter.Text;

            // The group list is emptied before rebuilding. BeginRefresh is paired with the
            // EndRefresh that follows both sections.
            lstGroupsLV.Clear();
            lvAttributes.BeginRefresh();

            // Build Group Data - Attributes
            if (strFilter == strShowAllAttributes ||
                strFilter == strShowPropertyAttributes ||
                strFilter == strShowRecorded ||
                strFilter == strShowNotRecorded ||
                strFilter == strShowNonCore)
            {
                // Only these five filter values include the plain attribute group. Any other
                // filter value goes straight to the component section below.
                IList<EntityLookupAttribute> objListLookupAttribute = objModule.FindLookupAttributes(SortOrderAlpha, ShowNonCore);

                strClassification = "PROPERTY ATTRIBUTES";
                iCount++;
                // The header is the group number, two spaces and the upper-cased name, for example
                // "1.  PROPERTY ATTRIBUTES". A row count is appended later only if the group gets
                // rows.
                objAttributeGroupData = new PropertyAttributeGroupData(iCount.ToString() + ".  " + strClassification.ToUpper());
                objAttributeGroupData.LargeText = LargeText;

                foreach (EntityLookupAttribute objLookupAttribute in objListLookupAttribute)
                {
                    iAttributeId = objLookupAttribute.Id;
                    iValueId = 0;
                    iRateId = 0;
                    iAttributeValueId = 0;
                    iWorkId = 0;
                    strLocation = "";
                    strSubLocation = "";
                    strAttributeName = objLookupAttribute.Name;
                    bAttributeValue = false;
                    bWorkValue = false;
                    bIsWork = false;
                    strDataType = objLookupAttribute.DataType;
                    bIsPickList = objLookupAttribute.IsPickList;
                    bIsEnergyAsset = objLookupAttribute.IsMobile;
                    bIsCloneable = objLookupAttribute.IsCloneable;
                    strListIndicate = "";
                    bDataChanged = false;

                    // Attributes that have any lookup rate entries are left out of this group
                    // entirely. Only attributes with zero rates become rows here.
                    if (objModule.FindLookupRates(strAttributeName).Count == 0)
                    {
                        // Every recorded value for the current property and this attribute becomes
                        // a row of its own. One attribute can therefore appear several times, for
                        // example once per location.
                        objListPropertyGeneralAttribute = objModule.FindPropertyAttributes(objModule.GetPropertyId(), iAttributeId);

                        if (objListPropertyGeneralAttribute.Count > 0)
                        {
                            foreach (EntityPropertyAttribute objPropertyGeneralAttribute in objListPropertyGeneralAttribute)
                            {
                                // Each row shows its own photo count, and none when it has no
                                // photos of its own.
                                bAttributeValue = true;
                                iAttributeValueId = objPropertyGeneralAttribute.Id;
                                strLocation = objPropertyGeneralAttribute.Location;
                                strSubLocation = objPropertyGeneralAttribute.SubLocation;
                                bDataChanged = objPropertyGeneralAttribute.DataChanged;

                                int intCountPhoto = objModule.CountAttachments(iAttributeValueId);
                                if (intCountPhoto > 0)
                                    strListIndicate = intCountPhoto.ToString();
                                else
                                    strListIndicate = "";

                                // Plain attributes have no classification or section, so empty
                                // strings are passed for both. Only rows that pass the filter are
                                // counted and added.
                                if (ApplyFilter(strFilter, "", strAttributeName, bIsWork, bAttributeValue, bIsEnergyAsset, ""))
                                {
                                    intCountMatching++;
                                    if (bAttributeValue) intCountRecorded++;
                                    if (bAttributeValue)
                                        strValue = objPropertyGeneralAttribute.Value;
                                    else
                                        strValue = "(NOT RECORDED)";

                                    objAttributeCellData = new PropertyAttributeCellData();
                                    // ItemNumber is the zero-based position among matching rows
                                    // across all groups, so the third matching row gets 2.
                                    // objSelectedItem_Find and objSelectedItem_Refresh locate
                                    // cells by this number, which is why it comes from the running
                                    // match count and not from the position inside a group.
                                    objAttributeCellData.ItemNumber = intCountMatching - 1;
                                    objAttributeCellData.LookupAttributeId = iAttributeId;
                                    objAttributeCellData.LookupValueId = iValueId;
                                    objAttributeCellData.LookupRateId = iRateId;
                                    objAttributeCellData.PropertyAttributeId = iAttributeValueId;
                                    objAttributeCellData.WorkId = iWorkId;
                                    objAttributeCellData.Location = strLocation;
                                    objAttributeCellData.SubLocation = strSubLocation;
                                    objAttributeCellData.Attribute = strAttributeName;
                                    objAttributeCellData.Value = strValue;
                                    objAttributeCellData.HasExistingDataAttribute = bAttributeValue;
                                    objAttributeCellData.HasExistingDataWork = bWorkValue;
                                    objAttributeCellData.IsWork = bIsWork;
                                    objAttributeCellData.DataType = strDataType;
                                    objAttributeCellData.IsPickList = bIsPickList;
                                    objAttributeCellData.IsCloneable = bIsCloneable;
                                    objAttributeCellData.Status = strListIndicate;
                                    objAttributeCellData.DataChanged = bDataChanged;
                                    objAttributeCellData.LargeText = LargeText;

                                    objAttributeGroupData.Add(objAttributeCellData);       // Details
                                }
                            }
                        }

                        // Initialise - No Data
                        else
                        {
                            // With nothing recorded, one placeholder row is shown with zero ids
                            // and "(NOT RECORDED)". bAttributeValue is still false here, so the
                            // recorded count does not rise.
                            if (ApplyFilter(strFilter, "", strAttributeName, bIsWork, bAttributeValue, bIsEnergyAsset, ""))
                            {
                                intCountMatching++;
                                if (bAttributeValue) intCountRecorded++;
                                strValue = "(NOT RECORDED)";

                                objAttributeCellData = new PropertyAttributeCellData();
                                objAttributeCellData.ItemNumber = intCountMatching - 1;
                                objAttributeCellData.LookupAttributeId = iAttributeId;
                                objAttributeCellData.LookupValueId = iValueId;
                                objAttributeCellData.LookupRateId = iRateId;
                                objAttributeCellData.PropertyAttributeId = iAttributeValueId;
                                objAttributeCellData.WorkId = iWorkId;
                                objAttributeCellData.Location = strLocation;
                                objAttributeCellData.Attribute = strAttributeName;
                                objAttributeCellData.Value = strValue;
                                objAttributeCellData.HasExistingDataAttribute = bAttributeValue;
                                objAttributeCellData.HasExistingDataWork = bWorkValue;
                                objAttributeCellData.IsWork = bIsWork;
                                objAttributeCellData.DataType = strDataType;
                                objAttributeCellData.IsPickList = bIsPickList;
                                objAttributeCellData.IsCloneable = bIsCloneable;
                                objAttributeCellData.Status = strListIndicate;
                                objAttributeCellData.DataChanged = bDataChanged;
                                objAttributeCellData.LargeText = LargeText;

                                objAttributeGroupData.Add(objAttributeCellData);       // Details
                            }
                        }
                    }
                }

                // A group that ended up with no rows is never added, so a filter that matches
                // nothing in it leaves no header. A group that is added gets its row count, as in
                // "1.  PROPERTY ATTRIBUTES (12)".
                if (objAttributeGroupData.Count > 0)
                {
                    objAttributeGroupData.Classification = objAttributeGroupData.Classification + " (" + objAttributeGroupData.Count.ToString() + ")";
                    lstGroupsLV.Add(objAttributeGroupData);                         // Group
                }
            }

            // Build Group Data - Components
            if (strFilter != strShowPropertyAttributes)
            {
                // The component section runs for every filter except the property-attributes-only
                // one, including the five filters above.
                IList<EntityAttributeList_Component> objListAttributeListComponent = 
                    objModule.FindAttributeList_Components(SortOrderAlpha, ShowNonCore);

                // Components arrive as one flat list. A new group starts whenever
                // ClassificationName differs from the previous row's, so rows of one
                // classification must be adjacent to share a group. For example, classifications
                // A, A, B give group A with two rows, then group B.
                strPreviousClassification = "";
                strPreviousAttributeName = "";
                // This empty placeholder gives the first classification change something to test.
                // Because it has no rows it is never added.
                objAttributeGroupData = new PropertyAttributeGroupData("");

                foreach (EntityAttributeList_Component objAttributeListComponent in objListAttributeListComponent)
                {
                    strClassification = objAttributeListComponent.ClassificationName;
                    // Save Classification
                    if (strClassification != strPreviousClassification)
                    {
                        // Save Record
                        if (objAttributeGroupData.Count > 0)
                        {
                            // The group being closed gets its row count appended before it is
                            // added, just as the plain attribute group does.
                            objAttributeGroupData.Classification = objAttributeGroupData.Classification + " (" + objAttributeGroupData.Count.ToString() + ")";
                            lstGroupsLV.Add(objAttributeGroupData);     // Group
                        }

                        // New Classification
                        strPreviousClassification = strClassification;
                        // iCount was already raised for the plain attribute group even if that
                        // group got no rows and was not added. With the show-all filter and no
                        // matching plain attributes, the first component header therefore still
                        // starts at "2.".
                        iCount++;
                        objAttributeGroupData = new PropertyAttributeGroupData(iCount.ToString() + ".  " + strClassification.ToUpper());
                        objAttributeGroupData.LargeText = LargeText;
                    }

                    // Data
                    iRateId = objAttributeListComponent.RateId;
                    strAttributeName = objAttributeListComponent.AttributeName;

                    // Filter out Duplicate Attribute Name
                    if (strAttributeName != strPreviousAttributeName)
                    {
                        strPreviousAttributeName = strAttributeName;    // Save Value

                        iAttributeId = objAttributeListComponent.AttributeId;
                        iValueId = 0;
                        iAttributeValueId = 0;
                        iWorkId = 0;
                        strLocation = "";
                        strSubLocation = "";
                        bAttributeValue = false;
                        bWorkValue = false;
                        // Every component row is flagged as work. The delete prompt uses this flag
                        // to choose its wording, and a save uses it to set HasExistingDataWork.
                        bIsWork = true;
                        strDataType = objAttributeListComponent.DataType;
                        bIsPickList = objAttributeListComponent.IsPickList;
                        bIsEnergyAsset = objAttributeListComponent.IsMobile;
                        bIsCloneable = objAttributeListComponent.IsCloneable;
                        strListIndicate = "";
                        bDataChanged = false;
                        // The section is looked up once per attribute and passed to ApplyFilter
                        // together with the classification, so filters can match on either.
                        strSection = objModule.FindEnergySection(iAttributeId);

                        // As in the plain group, each recorded value of this attribute for the
                        // property becomes its own row.
                        objListPropertyGeneralAttribute = objModule.FindPropertyAttributes(objModule.GetPropertyId(), iAttributeId);

                        if (objListPropertyGeneralAttribute.Count > 0)
                        {
                            foreach (EntityPropertyAttribute objPropertyGeneralAttribute in objListPropertyGeneralAttribute)
                            {
                                bAttributeValue = true;
                                iAttributeValueId = objPropertyGeneralAttribute.Id;
                                strLocation = objPropertyGeneralAttribute.Location;
                                strSubLocation = objPropertyGeneralAttribute.SubLocation;
                                bDataChanged = objPropertyGeneralAttribute.DataChanged;

                                // Only the first work record is linked to the cell. Rows with
                                // no work record get no work id and no work flag.
                                IList<EntityWork> objListWork = objModule.FindWorks(iAttributeValueId);
                                if (objListWork.Count > 0)
                                {
                                    bWorkValue = true;
                                    iWorkId = objListWork.First().Id;
                                }
                                else
                                {
                                    bWorkValue = false;
                                    iWorkId = 0;
                                }

                                int intCountPhoto = objModule.CountAttachments(iAttributeValueId);
                                if (intCountPhoto > 0)
                                    strListIndicate = intCountPhoto.ToString();
                                else
                                    strListIndicate = "";

                                // Unlike the plain group, the filter here also receives the
                                // classification name and section.
                                if (ApplyFilter(strFilter, strClassification, strAttributeName, bIsWork, bAttributeValue, bIsEnergyAsset, strSection))
                                {
                                    intCountMatching++;
                                    if (bAttributeValue) intCountRecorded++;
                                    if (bAttributeValue)
                                        strValue = objPropertyGeneralAttribute.Value;
                                    else
                                        strValue = "(NOT RECORDED)";

                                    objAttributeCellData = new PropertyAttributeCellData();
                                    objAttributeCellData.ItemNumber = intCountMatching - 1;
                                    objAttributeCellData.LookupAttributeId = iAttributeId;
                                    objAttributeCellData.LookupValueId = iValueId;
                                    objAttributeCellData.LookupRateId = iRateId;
                                    objAttributeCellData.PropertyAttributeId = iAttributeValueId;
                                    objAttributeCellData.WorkId = iWorkId;
                                    objAttributeCellData.Location = strLocation;
                                    objAttributeCellData.SubLocation = strSubLocation;
                                    objAttributeCellData.Attribute = strAttributeName;
                                    objAttributeCellData.Value = strValue;
                                    objAttributeCellData.HasExistingDataAttribute = bAttributeValue;
                                    objAttributeCellData.HasExistingDataWork = bWorkValue;
                                    objAttributeCellData.IsWork = bIsWork;
                                    objAttributeCellData.DataType = strDataType;
                                    objAttributeCellData.IsPickList = bIsPickList;
                                    objAttributeCellData.IsCloneable = bIsCloneable;
                                    objAttributeCellData.Status = strListIndicate;
                                    objAttributeCellData.DataChanged = bDataChanged;
                                    objAttributeCellData.LargeText = LargeText;

                                    objAttributeGroupData.Add(objAttributeCellData);       // Details
                                }
                            }
                        }
                        else
                        {
                            // A placeholder row is added when nothing is recorded. Its work id is
                            // zero and its work flag is false, while IsWork stays true.
                            if (ApplyFilter(strFilter, strClassification, strAttributeName, bIsWork, bAttributeValue, bIsEnergyAsset, strSection))
                            {
                                intCountMatching++;
                                if (bAttributeValue) intCountRecorded++;
                                strValue = "(NOT RECORDED)";

                                objAttributeCellData = new PropertyAttributeCellData();
                                objAttributeCellData.ItemNumber = intCountMatching - 1;
                                objAttributeCellData.LookupAttributeId = iAttributeId;
                                objAttributeCellData.LookupValueId = iValueId;
                                objAttributeCellData.LookupRateId = iRateId;
                                objAttributeCellData.PropertyAttributeId = iAttributeValueId;
                                objAttributeCellData.WorkId = iWorkId;
                                objAttributeCellData.Location = strLocation;
                                objAttributeCellData.Attribute = strAttributeName;
                                objAttributeCellData.Value = strValue;
                                objAttributeCellData.HasExistingDataAttribute = bAttributeValue;
                                objAttributeCellData.HasExistingDataWork = bWorkValue;
                                objAttributeCellData.IsWork = bIsWork;
                                objAttributeCellData.DataType = strDataType;
                                objAttributeCellData.IsPickList = bIsPickList;
                                objAttributeCellData.IsCloneable = bIsCloneable;
                                objAttributeCellData.Status = strListIndicate;
                                objAttributeCellData.DataChanged = bDataChanged;
                                objAttributeCellData.LargeText = LargeText;

                                objAttributeGroupData.Add(objAttributeCellData);       // Details
                            }
                        }
                    }
                }

                // Save Record
                if (objAttributeGroupData.Count > 0)
                {
                    // The classification-change test only closes a group when the next
                    // classification begins, so the last group has to be closed here after the
                    // loop.
                    objAttributeGroupData.Classification = objAttributeGroupData.Classification + " (" + objAttributeGroupData.Count.ToString() + ")";
                    lstGroupsLV.Add(objAttributeGroupData);     // Group
                }
            }

            // After the rebuild, the selection is cleared on both the list view and the page. An
            // intSelectedItemNumber of -1 matches no cell, since ItemNumbers start at 0.
            lvAttributes.EndRefresh();
            lvAttributes.SelectedItem = null;

            objSelectedItem = null;
            intSelectedItemNumber = -1;

            // The labels show the totals of the fill just finished: rows that passed the filter,
            // and those among them that had a recorded value.
            lblCountMatching.Text = "  Matching Attributes = " + intCountMatching.ToString();
            lblCountRecorded.Text = "  Recorded Attributes = " + intCountRecorded.ToString();
        }

        /// <summary>
        /// Moves the matching count by one, down when bDelete is true and up otherwise, and
        /// rewrites its label. It is used after a save-as-copy (+1) and after a numbered
        /// sub-location row is removed (-1).
        /// </summary>
        protected void CountMatching_Refresh(bool bDelete)
        {
            if (bDelete)
                intCountMatching--;
            else
                intCountMatching++;

            lblCountMatching.Text = "  Matching Attributes = " + intCountMatching.ToString();
        }

        /// <summary>
        /// Moves the recorded count by one in the same way and rewrites its label. Save raises it
        /// and delete lowers it.
        /// </summary>
        protected void CountRecorded_Refresh(bool bDelete)
        {
            if (bDelete)
                intCountRecorded--;
            else
                intCountRecorded++;

            lblCountRecorded.Text = "  Recorded Attributes = " + intCountRecorded.ToString();
        }

        ///<summary>
        /// Refresh detail cell in the List View - ItemControl Template.
        /// </summary>
        protected void objSelectedItem_Refresh(bool bDelete, string strLocation = null, string strSubLocation = null, string strValue = null)
        {
            // Applies a save or delete to the selected cell without refilling the list. It does
            // nothing unless the list view has a selected item.
            string strSubLocationMask;
            bool bFoundSubLocation = false;
            bool bFoundDetailCell = false;

            PropertyAttributeGroupData objAttributeGroupDataTemp = null;
            PropertyAttributeCellData objAttributeCellDataTemp = null;

            // If Data Refreshed Manually
            if (lvAttributes.SelectedItem != null)
            {
                if (bDelete)
                {
                    // Checks whether the location ends with a numbered suffix from "(2)" to
                    // "(10)". For example, "Bedroom (3)" matches at i = 3, while "(1)" or "(11)"
                    // never match.
                    for (int i = 2; i <= 10; i++)
                    {
                        strSubLocationMask = "(" + i.ToString() + ")";

                        if (strLocation.EndsWith(strSubLocationMask))
                        {
                            bFoundSubLocation = true;
                            break;
                        }
                    }

                    // Deleting returns the selected item to the unrecorded state and clears its
                    // photo indicator. InitPhoto resets the photo area.
                    objSelectedItem.Location = "";
                    objSelectedItem.SubLocation = "";
                    objSelectedItem.Value = "(NOT RECORDED)";
                    objSelectedItem.HasExistingDataAttribute = false;
                    objSelectedItem.HasExistingDataWork = false;
                    objSelectedItem.Status = "";
                    objSelectedItem.DataChanged = false;
                    InitPhoto();
                }
                else
                {
                    // A saved location of "(NOT RECORDED)" is stored as empty. The sub-location is
                    // always cleared. HasExistingDataWork follows IsWork, so a saved component
                    // also counts as having work data.
                    if (strLocation == "(NOT RECORDED)")
                        objSelectedItem.Location = "";
                    else
                        objSelectedItem.Location = strLocation;
                    objSelectedItem.SubLocation = "";
                    objSelectedItem.Value = strValue;
                    objSelectedItem.HasExistingDataAttribute = true;
                    objSelectedItem.HasExistingDataWork = objSelectedItem.IsWork;
                    objSelectedItem.DataChanged = true;
                }

                // When a row with a numbered location suffix is deleted, its cell is removed from
                // its group and the matching count drops by one. In every other case the cell
                // found by ItemNumber takes the selected item's new field values.
                if (bDelete && bFoundSubLocation)
                {
                    foreach (PropertyAttributeGroupData objAttributeGroupData in lstGroupsLV)
                    {
                        foreach (PropertyAttributeCellData objAttributeCellData in objAttributeGroupData)
                        {
                            // Both loops stop at the first cell whose ItemNumber equals the
                            // selected number.
                            if (intSelectedItemNumber == objAttributeCellData.ItemNumber)
                            {
                                bFoundDetailCell = true;
                                objAttributeGroupDataTemp = objAttributeGroupData;
                                objAttributeCellDataTemp = objAttributeCellData;
                                break;
                            }
                        }

                        if (bFoundDetailCell)
                            break;
                    }

                    if (bFoundDetailCell)
                    {
                        objAttributeGroupDataTemp.Remove(objAttributeCellDataTemp);
                        CountMatching_Refresh(true);
                    }
                }
                else
                {
                    // objSelectedItem_Find leaves the temp cell null when nothing matches, so the
                    // copy only happens for a found cell.
                    if (objSelectedItem_Find(ref objAttributeCellDataTemp))
                    {
                        objAttributeCellDataTemp.Location = objSelectedItem.Location;
                        objAttributeCellDataTemp.SubLocation = objSelectedItem.SubLocation;
                        objAttributeCellDataTemp.Value = objSelectedItem.Value;
                        objAttributeCellDataTemp.HasExistingDataAttribute = objSelectedItem.HasExistingDataAttribute;
                        objAttributeCellDataTemp.HasExistingDataWork = objSelectedItem.HasExistingDataWork;
                        objAttributeCellDataTemp.Status = objSelectedItem.Status;
                        objAttributeCellDataTemp.DataChanged = objSelectedItem.DataChanged;
                    }
                }

                // When the address list shows statistics, its selected entry is flagged for
                // refresh, and it is refreshed right away if the master page exists.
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
        /// Finds the cell by linear search over every group and returns the first one whose
        /// ItemNumber equals intSelectedItemNumber. When nothing matches, for example after a fill
        /// has set the number to -1, it returns false and leaves objItemTemp unchanged.
        /// </summary>
        protected bool objSelectedItem_Find(ref PropertyAttributeCellData objItemTemp)
        {
            bool bFound = false;

            // Find Property Attribute
            foreach (PropertyAttributeGroupData objAttributeGroupData in lstGroupsLV)
            {
                foreach (PropertyAttributeCellData objAttributeCellData in objAttributeGroupData)
                {
                    if (intSelectedItemNumber == objAttributeCellData.ItemNumber)
                    {
                        bFound = true;

                        //Save
                        objItemTemp = objAttributeCellData;
                        break;
                    }
                }

                if (bFound)
                    break;
            }

            return bFound;
        }

        #endregion

        #region Event Methods

        /// <summary>
        /// In copy mode, tapping select flips the selected cell's IsCloneable flag and writes the
        /// new value to the LookupAttribute row whose Id is the cell's LookupAttributeId. A cell
        /// with LookupAttributeId 42 gives the criteria "Id = 42". Outside copy mode nothing
        /// happens.
        /// </summary>
        protected void btnSelect_Clicked()
        {
            if (bModeCopy)
            {
                if (lvAttributes.SelectedItem != null)
                {
                    PropertyAttributeCellData objItem = lvAttributes.SelectedItem as PropertyAttributeCellData;
                    objItem.IsCloneable = !objItem.IsCloneable;

                    // The flag is stored on the shared lookup attribute row. Other cells for the
                    // same attribute keep their old flag on screen until the next fill.
                    LifespanDatabaseAccess<EntityLookupAttribute> objLookupAttribute = LifespanDatabaseAccess<EntityLookupAttribute>.Create();

                    string strTable = "LookupAttribute";
                    string strData = "IsCloneable = " + General.BooleanToInt(objItem.IsCloneable).ToString();
                    string strCriteria = "Id = " + objItem.LookupAttributeId.ToString();

                    objLookupAttribute.Update(strTable, strData, strCriteria);
                }
            }
        }

        /// <summary>
        /// The Save Button has been chosen by the User.
        /// A condition of calling this method is that the Update mode is enabled.
        /// </summary>
        protected void btnSave_Clicked(bool bSaveAsCopy = false)
        {
            // Save only acts in update mode. The value is read from whichever control matches
            // intInputType, and an unknown type falls back to the entry field.
            if (bModeUpdate)
            {
                string strLocation = btnLocation.Text;
                string strSubLocation = "";

                string strValue = "";
                if (intInputType == PropertyAttribute.InputType.Button)
                {
                    strValue = btnValue.Text;
                }
                else if (intInputType == PropertyAttribute.InputType.Entry)
                {
                    strValue = entValue.Text;
                }
                else if (intInputType == PropertyAttribute.InputType.Editor)
                {
                    strValue = edValue.Text;
                }
                else if (intInputType == PropertyAttribute.InputType.DatePicker)
                {
                    // A date is stored as a two-digit day, a two-digit month and a four-digit
                    // year, separated by slashes. The value-before handler reads this form back.
                    strValue = dpValue.Date.ToString("dd/MM/yyyy");
                }
                else
                {
                    strValue = entValue.Text;
                }

                // The counts are adjusted before SaveData runs. A copy adds one matching row and
                // one recorded row. A plain save adds a recorded row only when the cell had no
                // existing value.
                if (bSaveAsCopy)
                {
                    CountMatching_Refresh(false);
                }

                if (!objSelectedItem.HasExistingDataAttribute ||
                    bSaveAsCopy)
                {
                    CountRecorded_Refresh(false);
                }

                // After a successful save, the cell shows the location and value read above with
                // an empty sub-location, and delete becomes available.
                if (SaveData(bSaveAsCopy))
                {
                    objSelectedItem_Refresh(false, strLocation, strSubLocation, strValue);
                    btnDelete.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// In copy mode, writes the given IsCloneable value for every cell currently in the list,
        /// so only rows that passed the current filter are affected. A lookup id that appears on
        /// several rows is written once per row. The list is then refilled so the flags show, and
        /// the screen is cleared.
        /// </summary>
        protected async void SelectAll(bool bIsCloneable)
        {
            if (bModeCopy)
            {
                LifespanDatabaseAccess<EntityLookupAttribute> objLookupAttribute = LifespanDatabaseAccess<EntityLookupAttribute>.Create();

                string strTable = "LookupAttribute";
                string strData = "IsCloneable = " + General.BooleanToInt(bIsCloneable).ToString();
                string strCriteria;

                foreach (PropertyAttributeGroupData objAttributeGroupData in lstGroupsLV)
                {
                    foreach (PropertyAttributeCellData objAttributeCellData in objAttributeGroupData)
                    {
                        strCriteria = "Id = " + objAttributeCellData.LookupAttributeId.ToString();
                        objLookupAttribute.Update(strTable, strData, strCriteria);
                    }
                }

                await lvAttributes_Fill();
                ClearScreen();
            }
        }

        /// <summary>
        /// The select-all and unselect-all buttons differ only in the flag passed to SelectAll.
        /// </summary>
        protected async void btnSelectAll_OnButtonClicked(object sender, EventArgs e)
        {
            SelectAll(true);
        }

        protected async void btnUnselectAll_OnButtonClicked(object sender, EventArgs e)
        {
            SelectAll(false);
        }

        #region Pop Up Menu - Settings
        protected async void btnSettingsYes_OnButtonClicked(object sender, EventArgs e)
        {
            // These locals hold the settings as they were before the switches are read, so the
            // comparisons below detect changes. The slider's opacity is applied to the mask at
            // once.
            bool bSortOrderAlphaChanged = SortOrderAlpha;
            bool bShowNonCoreChanged = ShowNonCore;
            bool bShowNonEssentialChanged = ShowNonEssential;
            bool bLargeTextChanged = LargeText;
            double dMaskOpacityChanged = slSettingsOption6.Value;
            objContentViewMask.Opacity = dMaskOpacityChanged;

            HidePopups();
            SortOrderAlpha = swSettingsOption1.IsToggled;
            ShowNonCore = swSettingsOption2.IsToggled;
            ShowNonEssential = swSettingsOption3.IsToggled;
            ContinuousMode = swSettingsOption4.IsToggled;
            LargeText = swSettingsOption5.IsToggled;
            MaskOpacity = dMaskOpacityChanged;

            // Sort order and non-core visibility feed the lookup queries, so only a change to one
            // of them needs a refill.
            if (bSortOrderAlphaChanged != SortOrderAlpha ||
                bShowNonCoreChanged != ShowNonCore)
            {
                await lvAttributes_Fill();
                ClearScreen();
            }

            if (bShowNonEssentialChanged != ShowNonEssential)
            {
                // bInitialized is set false while the view-changing handlers run and set true
                // again at the end. ClearScreen only zeroes the selected item's ids while
                // bInitialized is true.
                bInitialized = false;
                ShowNonEssential_Clicked();
            }

            if (bLargeTextChanged != LargeText)
            {
                bInitialized = false;
                LargeText_Clicked();
            }

            bInitialized = true;
        }

        protected void btnSettingsNo_OnButtonClicked(object sender, EventArgs e)
        {
            // Reset Old Values
            HidePopups();
            // Cancelling puts the switches and slider back to the applied settings, so the popup
            // shows them the next time it opens.
            swSettingsOption1.IsToggled = SortOrderAlpha;
            swSettingsOption2.IsToggled = ShowNonCore;
            swSettingsOption3.IsToggled = ShowNonEssential;
            swSettingsOption4.IsToggled = ContinuousMode;
            swSettingsOption5.IsToggled = LargeText;
            slSettingsOption6.Value = MaskOpacity;
            objContentViewMask.Opacity = MaskOpacity;
        }

        protected void btnGeneralCancel_OnButtonClicked(object sender, EventArgs e)
        {
            HidePopups();
            objContentViewMask.Opacity = MaskOpacity;
        }
        #endregion

        /// <summary>
        /// Save updates the selected record, while New saves the same inputs as an additional copy.
        /// </summary>
        protected void btnSave_OnButtonClicked(object sender, EventArgs e)
        {
            btnSave_Clicked();
        }

        protected void btnNew_OnButtonClicked(object sender, EventArgs e)
        {
            btnSave_Clicked(true);
        }

        /// <summary>
        /// Delete only acts in update mode and after the user confirms. It removes the property
        /// attribute, then its work data for component rows, then each listed attachment record
        /// together with its file.
        /// </summary>
        protected async void btnDelete_OnButtonClicked(object sender, EventArgs e)
        {
            if (bModeUpdate)
            {
                bool bDeleted = false;
                string strItemType;

                if (objSelectedItem.IsWork)
                {
                    strItemType = "Building Component";
                }
                else
                {
                    strItemType = "Property Attribute";
                }

                if (await UserInterface.Alert_Confirm(
                    "You have Chosen to DELETE a " + strItemType + ".",
                    "ALL Associated Photographic Records will also be Deleted.  Do you wish to continue?", true))
                {
                    // The location is read before ClearScreen resets the button to "(NOT
                    // RECORDED)". The sub-location check in objSelectedItem_Refresh needs the real
                    // location.
                    string strLocation = btnLocation.Text;
                    objModule.PropertyAttributeId = objSelectedItem.PropertyAttributeId;
                    objModule.DeleteDataPropertyAttribute();

                    if (objSelectedItem.IsWork)
                    {
                        objModule.DeleteDataWork();
                    }

                    foreach (var value in lstAttachment)
                    {
                        bDeleted = true;
                        objModule.AttachmentId = value.AttachmentId;
                        objModule.DeleteDataAttachment();
                        UserInterface.FileDelete(value.FileName);
                    }

                    // The photo list is rebuilt after the deletions. The detail page is refreshed
                    // only if at least one attachment was removed.
                    lstPhoto_Init();

                    if (bDeleted)
                    {
                        General.PhotoListRefresh = true;
                        RefreshDetailPage();
                    }

                    // This must run before the selection is cleared, because
                    // objSelectedItem_Refresh only acts while the list view has a selected item
                    // and it writes to objSelectedItem.
                    objSelectedItem_Refresh(true, strLocation);

                    ClearScreen();
                    lvAttributes.SelectedItem = null;
                    objSelectedItem = null;
                    CountRecorded_Refresh(true);
                }
            }
        }

        /// <summary>
        /// Resets the edit area to its empty state: every input returns to its default, the blank
        /// grid is shown, and save, new and delete are disabled. The selected item's ids are zeroed
        /// only once the page is initialized and an item is selected.
        /// </summary>
        protected void ClearScreen()
        {
            if (bInitialized && objSelectedItem != null)
            {
                objSelectedItem.LookupValueId = 0;
                objSelectedItem.LookupRateId = 0;
                objSelectedItem.PropertyAttributeId = 0;
                objSelectedItem.WorkId = 0;
            }

            btnLocation.Text = "(NOT RECORDED)";
            entValue.Text = "";
            edValue.Text = "";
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
            objGridNav.IsVisible = false;
            objGridBlank.IsVisible = true;
            objGridPropertyAttribute.IsVisible = false;
            objGridMaintenance.IsVisible = false;
            objGridPhoto.IsVisible = false;
            btnFilter.IsEnabled = true;
            btnSave.IsEnabled = false;
            btnNew.IsEnabled = false;
            btnDelete.IsEnabled = false;
            NavButtons_Refresh(ref btnData);
            HideCalculator();
        }

        /// <summary>
        /// Records speech and routes the text by the name of the button that was pressed. For the
        /// value button, an entry field is replaced, while an editor has the text combined with its
        /// existing content.
        /// </summary>
        protected async void btnVoiceRecorder_OnButtonClicked(object sender, EventArgs e)
        {
            ButtonEx objControl = (ButtonEx)sender;
            string strName = objControl.Name;
            bool bInvalidQuantity = false;
            float objValue;

            string strText = await UserInterface.VoiceRecording_Start(false);

            if (!string.IsNullOrWhiteSpace(strText))
            {
                if (strName == "btnValueVR")
                {
                    if (entValue.IsVisible)
                    {
                        entValue.Text = strText;
                    }
                    else if (edValue.IsVisible)
                    {
                        edValue.Text = UserInterface.VoiceRecorder_BuildText(edValue.Text, strText);
                    }
                }
                else if (strName == "btnQuantityVR")
                {
                    // A spoken "one" is turned into the digit before parsing. StringToFloat's
                    // -999.99 result is treated as invalid, so the quantity becomes 0 and an alert
                    // is shown instead of reading the text back.
                    if (strText == "one")
                    {
                        strText = "1";
                    }

                    objValue = General.StringToFloat(strText);
                    if (objValue == -999.99f)
                    {
                        bInvalidQuantity = true;
                        objValue = 0f;
                    }

                    entQuantity.Text = objValue.ToString();
                }

                if (bInvalidQuantity)
                {
                    UserInterface.Alert("Invalid Quantity Specified.", true);
                }
                else
                {
                    UserInterface.Speek(strText);
                }
            }
        }
        #endregion

        #region Navigation Methods

        protected void lblHeaderBefore_OnButtonClicked(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each "Before" button copies the earlier value into the current field and marks that
        /// field with the status background colour.
        /// </summary>
        protected void btnLocationBefore_OnButtonClicked(object sender, EventArgs e)
        {
            btnLocation.BackgroundColor = UserInterface.objColorBgStatus;
            btnLocation.Text = btnLocation_Before.Text;
        }

        /// <summary>
        /// The earlier value goes to whichever control matches the current input type. For an
        /// editor, the value label is also aligned to the top.
        /// </summary>
        protected void btnValueBefore_OnButtonClicked(object sender, EventArgs e)
        {
            string strValue = btnValue_Before.Text;
            btnValue.BackgroundColor = UserInterface.objColorBgStatus;

            if (intInputType == PropertyAttribute.InputType.Button)
            {
                btnValue.Text = strValue;
            }
            else if (intInputType == PropertyAttribute.InputType.Entry)
            {
                entValue.Text = strValue;
            }
            else if (intInputType == PropertyAttribute.InputType.Editor)
            {
                lblValue.VerticalOptions = LayoutOptions.StartAndExpand;
                edValue.Text = strValue;
            }
            else if (intInputType == PropertyAttribute.InputType.DatePicker)
            {
                // The earlier value is read in the day/month/year form used when saving. Any
                // other form, such as the current date shown for an unrecorded value, is read in
                // the current culture.
                if (!System.DateTime.TryParseExact(strValue, "d/M/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dtValue))
                    dtValue = System.DateTime.Parse(strValue);
                dpValue.Date = dtValue;
            }
            else
            {
                entValue.Text = strValue;
            }
        }

        /// <summary>
        /// Restoring the earlier new value also restores the action, unit of measure, cost and life
        /// fields, but not the quantity.
        /// </summary>
        protected void btnValueNewBefore_OnButtonClicked(object sender, EventArgs e)
        {
            btnValueNew.BackgroundColor = UserInterface.objColorBgStatus;
            btnValueNew.Text = btnValueNew_Before.Text;
            entAction.Text = entAction_Before.Text;
            entUOM.Text = entUOM_Before.Text;
            entCost.Text = entCost_Before.Text;
            entLife.Text = entLife_Before.Text;
        }

        /// <summary>
        /// Restoring the condition also recalculates the action date and marks the date picker with
        /// the status colour.
        /// </summary>
        protected void btnConditionBefore_OnButtonClicked(object sender, EventArgs e)
        {
            btnCondition.BackgroundColor = UserInterface.objColorBgStatus;
            btnCondition.Text = btnCondition_Before.Text;
            CalculateActionDate();
            dpActionDate.BackgroundColor = UserInterface.objColorBgStatus;
        }

        protected void btnPriorityBefore_OnButtonClicked(object sender, EventArgs e)
        {
            btnPriority.BackgroundColor = UserInterface.objColorBgStatus;
            btnPriority.Text = btnPriority_Before.Text;
        }

        protected void btnQuantityBefore_OnButtonClicked(object sender, EventArgs e)
        {
            entQuantity.BackgroundColor = UserInterface.objColorBgStatus;
            entQuantity.Text = btnQuantity_Before.Text;
        }

        /// <summary>
        /// The location is chosen either through the popup menu or directly. The continuous chain
        /// below runs only when no popup is used, continuous mode is on and the selected row is a
        /// component.
        /// </summary>
        protected async void btnLocation_OnButtonClicked(object sender, EventArgs e)
        {
            if (UserInterface.ShowPopups)
            {
                ShowPopup_Menu(PopupMenu.PopupType.PA_Location);
            }
            else
            {
                await SelectLocation();
            }

            // If Continuous is On - goto Value, New Value, Condition and Priority
            if (!UserInterface.ShowPopups)
            {
                if (ContinuousMode)
                {
                    // Each later step runs only if strLastAction is still valid and not "not
                    // recorded" after the step before it. The order is value, new value,
                    // condition, then priority.
                    if (objSelectedItem.IsWork)
                    {
                        if (UserInterface.IsActionValidNotNR(strLastAction)) await Value_Changed(false);

                        if (UserInterface.IsActionValidNotNR(strLastAction)) await Value_Changed(true);

                        if (UserInterface.IsActionValidNotNR(strLastAction)) await SelectCondition();

                        if (UserInterface.IsActionValidNotNR(strLastAction)) await SelectPriority();
                    }
                }
            }
        }
        #endregion

        #endregion
    }
}
