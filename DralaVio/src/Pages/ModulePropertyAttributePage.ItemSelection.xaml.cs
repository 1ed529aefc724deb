/*
 * Handles a tap on a row in the attribute list. The row is copied into objSelectedItem, the input
 * controls are reset and chosen by data type, and saved attribute, work and rate records are
 * looked up to fill the before-values. Photos live in a fixed list of ten EntityAttachment slots
 * that lstPhoto_Init builds and lstPhoto_Fill fills from saved attachments.
 * intSelectedPhotoNumber, counted from 1, picks the slot that SelectPhoto copies into imgPhoto and
 * ShowPhoto displays. Because these methods share page fields such as objSelectedItem,
 * lstAttachment, intNumPhotos and dblUnitCost, the tap handler copies the row before building
 * photo slots and looks up record ids before loading photos. ApplyFilter separately decides
 * whether a list row passes the chosen filter.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;
using DralaVio.Common;
using DralaVio.Access.Entities;
using DralaVio.Core.Modules;
using DralaVio.ViewModels;

namespace DralaVio.Pages
{
    public partial class ModulePropertyAttributePage : ContentPage
    {
        /// <summary>
        /// Copies the list's current SelectedItem field by field into a new
        /// PropertyAttributeCellData held in objSelectedItem. Later changes to objSelectedItem,
        /// such as the id resets in the tap handler, therefore leave the row shown in the list
        /// untouched. With no selection, objSelectedItem becomes null.
        /// </summary>
        protected void CopySelectedItem()
        {
            if (lvAttributes.SelectedItem != null)
            {
                var objData = lvAttributes.SelectedItem as PropertyAttributeCellData;
                objSelectedItem = new PropertyAttributeCellData();
                objSelectedItem.LookupAttributeId = objData.LookupAttributeId;
                objSelectedItem.LookupValueId = objData.LookupValueId;
                objSelectedItem.LookupRateId = objData.LookupRateId;
                objSelectedItem.PropertyAttributeId = objData.PropertyAttributeId;
                objSelectedItem.WorkId = objData.WorkId;
                objSelectedItem.Location = objData.Location;
                objSelectedItem.SubLocation = objData.SubLocation;
                objSelectedItem.Attribute = objData.Attribute;
                objSelectedItem.Value = objData.Value;
                objSelectedItem.DataType = objData.DataType;
                objSelectedItem.IsPickList = objData.IsPickList;
                objSelectedItem.IsWork = objData.IsWork;
                objSelectedItem.HasExistingDataAttribute = objData.HasExistingDataAttribute;
                objSelectedItem.HasExistingDataWork = objData.HasExistingDataWork;
                objSelectedItem.IsCloneable = objData.IsCloneable;
                objSelectedItem.Status = objData.Status;
                objSelectedItem.DataChanged = objData.DataChanged;
            }
            else
            {
                objSelectedItem = null;
            }
        }

        /// <summary>
        /// Rebuilds lstAttachment as exactly ten blank image slots and resets intNumPhotos to zero,
        /// discarding any photos held before. Each slot takes its PropertyId from the module. Its
        /// ReferenceId is objSelectedItem's PropertyAttributeId at the time of the call, or 0 when
        /// nothing is selected, so callers must set that id first if blank slots should point at
        /// the saved record.
        /// </summary>
        protected void lstPhoto_Init()
        {
            int intNum;
            EntityAttachment objAttachment;

            lstAttachment = new List<EntityAttachment>();
            intNumPhotos = 0;

            // The loop bound fixes the slot count at ten. lstPhoto_Fill and SelectPhoto index into
            // this list and rely on that size.
            for (intNum = 1; intNum <= 10; intNum++)
            {
                objAttachment = new EntityAttachment();
                objAttachment.AttachmentId = 0;
                objAttachment.PropertyId = objModule.GetPropertyId();
                objAttachment.FileName = "";
                objAttachment.Description = "";
                objAttachment.Show = false;
                objAttachment.FileType = "Image";
                if (objSelectedItem != null)
                {
                    objAttachment.ReferenceId = objSelectedItem.PropertyAttributeId;
                }
                else
                {
                    objAttachment.ReferenceId = 0;
                }
                objAttachment.CreatedOn = DateTime.Now;
                objAttachment.IsDeleted = false;
                objAttachment.AttachmentType = "Property Attribute";
                objAttachment.DataChanged = false;

                lstAttachment.Add(objAttachment);
            }
        }

        /// <summary>
        /// Loads saved attachments for a property attribute into the ten slots, and only a positive
        /// id does anything. The slots are rebuilt and each attachment is copied into the next slot
        /// in order: with three attachments, slots 0 to 2 are filled, intNumPhotos ends at 3 and
        /// slots 3 to 9 stay blank. An id of 0 or below leaves lstAttachment and intNumPhotos as
        /// they were, which is why the tap handler calls lstPhoto_Init itself in that case.
        /// </summary>
        protected void lstPhoto_Fill(int intPropertyAttributeId)
        {
            int intRecLoop;

            try
            {
                if (intPropertyAttributeId > 0)
                {
                    var lstData = objModule.FindAttachments(intPropertyAttributeId);
                    var intRecCount = lstData.Count;

                    intRecLoop = 0;
                    // The slots are cleared here, after FindAttachments returns, so intNumPhotos
                    // counts only the attachments loaded by this call.
                    lstPhoto_Init();

                    foreach (EntityAttachment item in lstData)
                    {
                        lstAttachment[intRecLoop].AttachmentId = item.AttachmentId;
                        lstAttachment[intRecLoop].PropertyId = item.PropertyId;
                        lstAttachment[intRecLoop].FileName = item.FileName;
                        lstAttachment[intRecLoop].Description = item.Description;
                        lstAttachment[intRecLoop].Show = item.Show;
                        lstAttachment[intRecLoop].FileType = item.FileType;
                        lstAttachment[intRecLoop].ReferenceId = item.ReferenceId;
                        lstAttachment[intRecLoop].CreatedOn = item.CreatedOn;
                        lstAttachment[intRecLoop].IsDeleted = item.IsDeleted;
                        // AttachmentType is forced to the page's fixed value and DataChanged to
                        // false, so a freshly loaded slot counts as unchanged whatever the stored
                        // record holds.
                        lstAttachment[intRecLoop].AttachmentType = "Property Attribute";
                        lstAttachment[intRecLoop].DataChanged = false;

                        intRecLoop++;
                        intNumPhotos++;

                        // Stops at ten because there are only ten slots. With twelve attachments
                        // the last two are not loaded and intNumPhotos stays at 10.
                        if (intNumPhotos >= 10)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from the attachment query, is shown as an alert, and
                // the slots are left as far as the loop got.
                UserInterface.Alert_ErrorMessage("lstPhoto_Fill()", strClassName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Empties imgPhoto's attachment fields and image so that no slot is shown.
        /// </summary>
        protected void InitPhoto()
        {
            imgPhoto.AttachmentId = 0;
            imgPhoto.FileName = "";
            imgPhoto.Description = "";
            imgPhoto.ReferenceId = 0;
            imgPhoto.Source = null;
        }

        /// <summary>
        /// Copies the slot picked by intSelectedPhotoNumber into imgPhoto. The number counts from
        /// 1, so photo 3 maps to index 2, and it is expected to lie within 1 to 10 to match the
        /// slot count. A number of 0 or below clears the photo through InitPhoto. The image itself
        /// is left null here and is loaded by ShowPhoto.
        /// </summary>
        protected void SelectPhoto()
        {
            int intPhotoIndex;
            intPhotoIndex = intSelectedPhotoNumber - 1;

            if (intSelectedPhotoNumber > 0)
            {
                imgPhoto.AttachmentId = lstAttachment[intPhotoIndex].AttachmentId;
                imgPhoto.FileName = lstAttachment[intPhotoIndex].FileName;
                imgPhoto.Description = lstAttachment[intPhotoIndex].Description;
                imgPhoto.ReferenceId = lstAttachment[intPhotoIndex].ReferenceId;
                imgPhoto.Source = null;
            }
            else
            {
                InitPhoto();
            }
        }

        /// <summary>
        /// Displays the current photo slot in the file name and description fields and loads its
        /// image file. It does nothing when no photo number is selected.
        /// </summary>
        public void ShowPhoto()
        {
            if (intSelectedPhotoNumber > 0)
            {
                // A slot with no saved attachment or no file gets a generated description built
                // from the photo number and the selected attribute and value. This needs
                // objSelectedItem to be set.
                if (imgPhoto.AttachmentId == 0 || imgPhoto.FileName == "")
                {
                    imgPhoto.Description = FormatAttachmentDescription(intSelectedPhotoNumber, objSelectedItem.Attribute, objSelectedItem.Value);
                }

                try
                {
                    edFileName.Text = imgPhoto.FileName;
                    entDescription.Text = imgPhoto.Description;

                    // Clear image resource.
                    GC.Collect();

                    // An empty file name shows no image rather than trying to load a file.
                    if (imgPhoto.FileName != "")
                    {
                        imgPhoto.Source = ImageSource.FromFile(imgPhoto.FileName);
                    }
                    else
                    {
                        imgPhoto.Source = null;
                    }

                    // Clear image resource.
                    GC.Collect();
                }
                catch (Exception ex)
                {
                    UserInterface.Alert_ErrorMessage("ShowPhoto()", strClassName, ex.Message, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Refreshes the file name and description fields from imgPhoto and drops the displayed
        /// image, leaving imgPhoto's attachment fields as they are.
        /// </summary>
        protected void ClearPhoto()
        {
            try
            {
                edFileName.Text = imgPhoto.FileName;
                entDescription.Text = imgPhoto.Description;

                // Clear image resource.
                GC.Collect();

                imgPhoto.Source = null;

                // Clear image resource.
                GC.Collect();

            }
            catch (Exception ex)
            {
                UserInterface.Alert_ErrorMessage("ClearPhoto()", strClassName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Sets the photo header to the current number, for example "Photographic Record (3)" for
        /// photo 3. With no photo selected the header keeps its previous text.
        /// </summary>
        protected void ChangeTitle()
        {
            int PhotoNumber;

            if (intSelectedPhotoNumber > 0)
            {
                PhotoNumber = intSelectedPhotoNumber;
                lblHeaderPhoto.Text = "Photographic Record" + " (" + PhotoNumber.ToString() + ")";
            }
        }
        
        /// <summary>
        /// Repopulates the whole detail area for the tapped row. It chooses the value input from
        /// the data type, resets every before and current field to its default, and fills the
        /// before-values from the first saved attribute, work and rate records found. It then
        /// reloads the photo slots and sets labels, visibility, enabled states and the mode header.
        /// </summary>
        protected void lvAttributes_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Orientation is captured at the start and used only at the end, to decide whether the
            // item list is hidden in portrait.
            var bIsLandscape = Width > Height;
            var objData = e.Item as PropertyAttributeCellData;
            intSelectedItemNumber = objData.ItemNumber;

            Int32 intLookupAttributeId;
            Int32 intLookupAttributeIdOld;

            intLookupAttributeId = objData.LookupAttributeId;
            intLookupAttributeIdOld = 0;
            // The previous attribute type is read before CopySelectedItem replaces
            // objSelectedItem. With nothing selected before, 0 is used, so the first tap on a row
            // with a nonzero LookupAttributeId always resets the photo slots.
            if (objSelectedItem != null)
            {
                intLookupAttributeIdOld = objSelectedItem.LookupAttributeId;
            }

            InitCalculator();
            btnSelect_Clicked();

            // CopySelectedItem reads lvAttributes.SelectedItem rather than e.Item, and everything
            // after this point works on that copy.
            CopySelectedItem();

            // Photo slots are reset here when the tapped row is a different attribute type.
            // Below they are rebuilt by lstPhoto_Fill when a saved record ID is found, and reset
            // when none is.
            if (intLookupAttributeId != intLookupAttributeIdOld)
            {
                lstPhoto_Init();
            }

            String strAttribute;
            String strValue;

            strAttribute = objSelectedItem.Attribute;
            // The value is trimmed so that the comparisons with "(NOT RECORDED)" below still match
            // when it carries surrounding spaces.
            strValue = objSelectedItem.Value.Trim();

            // bInitialized stays false for the whole repopulation and is set back to true only
            // near the end of this handler. Any code that reads it therefore sees the page as
            // mid-setup while the controls are rewritten.
            bInitialized = false;

            btnLocation.BackgroundColor = UserInterface.objColorBgButton;

            btnValue.BackgroundColor = UserInterface.objColorBgButton;

            btnValueNew.BackgroundColor = UserInterface.objColorBgButton;

            btnCondition.BackgroundColor = UserInterface.objColorBgButton;

            btnPriority.BackgroundColor = UserInterface.objColorBgButton;

            entQuantity.BackgroundColor = UserInterface.objColorBgButton;

            dpActionDate.BackgroundColor = UserInterface.objColorBgButton;

            // All value inputs are hidden first, so that each data-type branch below makes exactly
            // one of them visible.
            btnValueVR.IsVisible = false;
            entValue.IsVisible = false;
            edValue.IsVisible = false;
            dpValue.IsVisible = false;
            btnValue.IsVisible = false;

            // A FreeText pick list uses the button, and FreeText whose attribute name ends in
            // "Notes" or "Comments" uses the multiline editor. Other FreeText uses a single-line
            // entry. FreeTextMultiline uses the editor, Date uses the date picker, and any other
            // data type gets a plain text entry with no voice recorder button.
            if (objSelectedItem.DataType == "FreeText")
            {
                if (objSelectedItem.IsPickList == true)
                {
                    intInputType = PropertyAttribute.InputType.Button;
                    btnValue.IsVisible = true;
                }
                else
                {
                    if (strAttribute.EndsWith("Notes") == true || strAttribute.EndsWith("Comments") == true)
                    {
                        intInputType = PropertyAttribute.InputType.Editor;
                        btnValueVR.IsVisible = General.EnableVoiceRecorder;
                        edValue.IsVisible = true;
                    }
                    else
                    {
                        intInputType = PropertyAttribute.InputType.Entry;
                        btnValueVR.IsVisible = General.EnableVoiceRecorder;
                        entValue.IsVisible = true;

                        // Names worded like numbers get the numeric keyboard, for example "Year
                        // Built" or "Floor Area (m2)". All others get the text keyboard.
                        if (strAttribute.StartsWith("Number of") == true || strAttribute.StartsWith("Year") == true || strAttribute.EndsWith("(m2)") == true)
                        {
                            entValue.Keyboard = Keyboard.Numeric;
                        }
                        else
                        {
                            entValue.Keyboard = Keyboard.Text;
                        }
                    }
                }
            }
            else if (objSelectedItem.DataType == "FreeTextMultiline")
            {
                intInputType = PropertyAttribute.InputType.Editor;
                btnValueVR.IsVisible = General.EnableVoiceRecorder;
                edValue.IsVisible = true;
            }
            else if (objSelectedItem.DataType == "Date")
            {
                intInputType = PropertyAttribute.InputType.DatePicker;
                dpValue.IsVisible = true;
            }
            else
            {
                intInputType = PropertyAttribute.InputType.Entry;
                entValue.IsVisible = true;
                entValue.Keyboard = Keyboard.Text;
            }

            // Every before and current field is reset to its default here, so nothing from the
            // previously tapped row survives when no saved records are found below.
            btnLocation_Before.Text = "(NOT RECORDED)";
            btnLocation.Text = "(NOT RECORDED)";

            entAttribute_Before.Text = strAttribute;
            entAttribute.Text = strAttribute;

            btnValue_Before.Text = "";
            entValue.Text = "";
            edValue.Text = "";
            dpValue.Date = DateTime.Now;
            btnValue.Text = "(NOT RECORDED)";

            btnValueNew_Before.Text = "(NOT RECORDED)";
            btnValueNew.Text = "(NOT RECORDED)";

            entAction_Before.Text = "";
            entAction.Text = "";

            // The unit cost is reset so that a row with no rate record found keeps a unit cost of
            // 0.
            dblUnitCost = 0.0;

            btnCondition_Before.Text = "(NOT RECORDED)";
            btnCondition.Text = "(NOT RECORDED)";

            btnPriority_Before.Text = "(NOT RECORDED)";
            btnPriority.Text = "(NOT RECORDED)";

            btnQuantity_Before.Text = "0";
            entQuantity.Text = "0";

            entUOM_Before.Text = "";
            entUOM.Text = "";

            entCost_Before.Text = "0";
            entCost.Text = "0";

            entLife_Before.Text = "0";
            entLife.Text = "0";

            dpActionDate_Before.Date = DateTime.Now;
            dpActionDate.Date = DateTime.Now;

            swCompleted_Before.IsToggled = false;
            swCompleted.IsToggled = false;

            lblValue.VerticalOptions = LayoutOptions.CenterAndExpand;

            // A pick-list value is shown as is, even "(NOT RECORDED)". For entry and editor types,
            // "(NOT RECORDED)" becomes an empty string. For the date picker it becomes the current
            // date and time.
            if (intInputType == PropertyAttribute.InputType.Button)
            {
                btnValue_Before.Text = strValue;
            }
            else if (intInputType == PropertyAttribute.InputType.Entry)
            {
                if (strValue == "(NOT RECORDED)")
                {
                    btnValue_Before.Text = "";
                }
                else
                {
                    btnValue_Before.Text = strValue;
                }
            }
            else if (intInputType == PropertyAttribute.InputType.Editor)
            {
                // The label is aligned to the top for the editor, instead of the centre default
                // set above.
                lblValue.VerticalOptions = LayoutOptions.StartAndExpand;

                if (strValue == "(NOT RECORDED)")
                {
                    btnValue_Before.Text = "";
                }
                else
                {
                    btnValue_Before.Text = strValue;
                }
            }
            else if (intInputType == PropertyAttribute.InputType.DatePicker)
            {
                if (strValue == "(NOT RECORDED)")
                {
                    btnValue_Before.Text = DateTime.Now.ToString();
                }
                else
                {
                    btnValue_Before.Text = strValue;
                }
            }
            else
            {
                if (strValue == "(NOT RECORDED)")
                {
                    btnValue_Before.Text = "";
                }
                else
                {
                    btnValue_Before.Text = strValue;
                }
            }

            // The record ids on the copy are cleared so they hold only what the lookups below
            // find. If no saved attribute is found, PropertyAttributeId stays 0, and that later
            // causes the photo slots to be reset rather than loaded.
            objSelectedItem.LookupValueId = 0;
            objSelectedItem.LookupRateId = 0;
            objSelectedItem.PropertyAttributeId = 0;
            objSelectedItem.WorkId = 0;

            if (objSelectedItem.HasExistingDataAttribute == true)
            {
                IList<EntityPropertyAttribute> lstPropertyAttribute;

                // The lookup narrows by what the row carries. It uses location and sub-location
                // when both are non-empty, location alone when only it is, and otherwise just the
                // property and attribute type. Only the first record returned is used.
                if (objSelectedItem.Location != null && objSelectedItem.Location != ""
                    && objSelectedItem.SubLocation != null && objSelectedItem.SubLocation != "")
                {
                    lstPropertyAttribute = objModule.FindPropertyAttributes(
                        objModule.GetPropertyId(), objSelectedItem.LookupAttributeId, objSelectedItem.Location, objSelectedItem.SubLocation);
                }
                else if (objSelectedItem.Location != null && objSelectedItem.Location != "")
                {
                    lstPropertyAttribute = objModule.FindPropertyAttributes(
                        objModule.GetPropertyId(), objSelectedItem.LookupAttributeId, objSelectedItem.Location);
                }
                else
                {
                    lstPropertyAttribute = objModule.FindPropertyAttributes(
                        objModule.GetPropertyId(), objSelectedItem.LookupAttributeId);
                }

                if (lstPropertyAttribute.Count > 0)
                {
                    EntityPropertyAttribute objPropertyAttribute;
                    objPropertyAttribute = lstPropertyAttribute.First();

                    objSelectedItem.LookupValueId = objPropertyAttribute.ValueId;
                    objSelectedItem.PropertyAttributeId = objPropertyAttribute.Id;

                    // An empty stored location is shown as "(NOT RECORDED)".
                    if (objPropertyAttribute.Location == "")
                    {
                        btnLocation_Before.Text = "(NOT RECORDED)";
                        btnLocation.Text = "(NOT RECORDED)";
                    }
                    else
                    {
                        btnLocation_Before.Text = objPropertyAttribute.Location;
                        btnLocation.Text = objPropertyAttribute.Location;
                    }
                }
            }

            if (objSelectedItem.IsWork == true)
            {
                if (objSelectedItem.HasExistingDataWork == true)
                {
                    IList<EntityWork> lstWork;

                    // Works are found by the PropertyAttributeId set just above. If no saved
                    // attribute was found, this searches with id 0.
                    lstWork = objModule.FindWorks(objSelectedItem.PropertyAttributeId);

                    if (lstWork.Count > 0)
                    {
                        EntityWork objWork;

                        objWork = lstWork.First();
                        objSelectedItem.LookupRateId = objWork.RateId;
                        objSelectedItem.WorkId = objWork.Id;

                        btnCondition_Before.Text = objWork.Condition;

                        btnPriority_Before.Text = objWork.Priority;

                        btnQuantity_Before.Text = objWork.Quantity.ToString();

                        entCost_Before.Text = objWork.Cost.ToString();

                        dpActionDate_Before.Date = objWork.ActionDate;

                        swCompleted_Before.IsToggled = objWork.Completed;

                        // Completed work locks the condition and priority buttons, while the
                        // completed switch is enabled only when the work is already completed.
                        btnCondition_Before.IsEnabled = !(objWork.Completed);
                        btnPriority_Before.IsEnabled = !(objWork.Completed);
                        swCompleted_Before.IsEnabled = objWork.Completed;

                        IList<EntityLookupRate> lstLookupRate;

                        // Rate details fill the new-value, action, unit, life and unit cost
                        // fields. If no rate is found, those keep their defaults and dblUnitCost
                        // is still 0 when CalculateCost runs.
                        lstLookupRate = objModule.FindLookupRates(objWork.RateId);

                        if (lstLookupRate.Count > 0)
                        {
                            EntityLookupRate objLookupRate;

                            objLookupRate = lstLookupRate.First();

                            btnValueNew_Before.Text = objLookupRate.Description;

                            entAction_Before.Text = objLookupRate.RateType;

                            entUOM_Before.Text = objLookupRate.UOM;

                            entLife_Before.Text = objLookupRate.Life.ToString();

                            dblUnitCost = objLookupRate.Cost;
                        }

                        CalculateCost();
                    }
                }
            }

            // With no saved attribute, the slots are reset and lstPhoto_Fill then does nothing
            // because the id is not positive; otherwise saved attachments are loaded. Setting the
            // photo number to 0 makes SelectPhoto clear imgPhoto. It also leaves the header text
            // unchanged and makes ShowPhoto skip its work.
            if (objSelectedItem.PropertyAttributeId <= 0)
            {
                lstPhoto_Init();
            }
            lstPhoto_Fill(objSelectedItem.PropertyAttributeId);
            intSelectedPhotoNumber = 0;
            SelectPhoto();
            ChangeTitle();
            ShowPhoto();

            // Work items are labelled as building components, and other rows as property
            // attributes.
            if (objSelectedItem.IsWork == true)
            {
                objGridPropertyAttribute.VerticalOptions = LayoutOptions.Start;
                lblHeaderPropertyAttribute.Text = "Building Component Details";

                lblLocation.Text = "Component Number :";
                lblAttribute.Text = "Component Type :";
                lblValue.Text = "*Component Name :";
            }
            else
            {
                objGridPropertyAttribute.VerticalOptions = LayoutOptions.FillAndExpand;
                lblHeaderPropertyAttribute.Text = "Property Attribute Details";

                lblLocation.Text = "Attribute Number :";
                lblAttribute.Text = "Attribute Type :";
                lblValue.Text = "*Value :";
            }

            objGridBlank.IsVisible = false;
            objGridNav.IsVisible = true;
            objGridPropertyAttribute.IsVisible = true;
            // The maintenance grid follows IsWork here, but the location check below may hide it
            // again.
            objGridMaintenance.IsVisible = objSelectedItem.IsWork;
            objGridPhoto.IsVisible = false;
            btnFilter.IsEnabled = true;

            // These quantity, cost and life settings are applied only for work items; the handler
            // does not change them for other rows.
            if (objSelectedItem.IsWork == true)
            {
                lblValueNew.IsVisible = true;
                btnValueNew.IsVisible = true;
                lblQuantity.IsEnabled = true;
                btnQuantityVR.IsVisible = General.EnableVoiceRecorder;
                entQuantity.IsEnabled = true;
                entQuantity.WidthRequest = 154;
                imgQuantityCalc.IsVisible = true;
                lblCost.IsEnabled = false;
                entCost.IsEnabled = false;
                entCost.WidthRequest = 200;
                lblLife.Text = "Component Life :";
                lblLife.IsEnabled = false;
                entLife.IsEnabled = false;
                entLife.WidthRequest = 200;
            }

            // A row whose location is "Not Applicable" has every value input disabled and the
            // maintenance grid hidden, even for work items. The test uses the location copied from
            // the row, not the one read from the saved record.
            if (objSelectedItem.Location == "Not Applicable")
            {
                lblValue.IsEnabled = false;
                btnValueVR.IsEnabled = false;
                btnValue.IsEnabled = false;
                entValue.IsEnabled = false;
                edValue.IsEnabled = false;
                dpValue.IsEnabled = false;
                objGridMaintenance.IsVisible = false;
            }
            else
            {
                lblValue.IsEnabled = true;
                btnValueVR.IsEnabled = true;
                btnValue.IsEnabled = true;
                entValue.IsEnabled = true;
                edValue.IsEnabled = true;
                dpValue.IsEnabled = true;
                objGridMaintenance.IsVisible = objSelectedItem.IsWork;
            }

            // Enable buttons
            btnSave.IsEnabled = true;
            btnNew.IsEnabled = true;

            // Delete is offered only when the row already has a saved attribute.
            if (objSelectedItem.HasExistingDataAttribute)
            {
                btnDelete.IsEnabled = true;
            }
            else
            {
                btnDelete.IsEnabled = false;
            }

            // Copy-attributes mode takes precedence over the recorded and not-recorded headers.
            if (UserInterface.PAMode == UserInterface.PropertyAttributePageMode.CopyAttributes)
            {
                lblHeaderPropertyAttributeMode.Text = "ACTION = Select/Unselect";
            }
            else if (objSelectedItem.HasExistingDataAttribute)
            {
                lblHeaderPropertyAttributeMode.Text = "ACTION = Update, Copy, Delete";
            }
            else
            {
                lblHeaderPropertyAttributeMode.Text = "ACTION = Append";
            }

            NavButtons_Refresh(ref btnData);
            ShowCalculator_Clicked();

            bInitialized = true;

            // ShowItemList_Clicked is called only in portrait and only when ShowItemList is set;
            // landscape leaves the item list as it is.
            if (!bIsLandscape)
            {
                if (ShowItemList == true)
                {
                    ShowItemList_Clicked();
                }
            }

            // Grids are resized last, after all the visibility changes above.
            ResizeGrids();
        }

        /// <summary>
        /// Decides whether a list row passes strFilter. The named filters are tested in order and
        /// the first match sets the result. A filter that matches none of them fails when the
        /// classification is empty. A row that passes is then dropped if its attribute is
        /// mandatory, so mandatory attributes never pass.
        /// </summary>
        protected Boolean ApplyFilter(String strFilter, String strClassification, String strAttribute, bool bIsWork, bool bHasExistingDataAttribute, bool bIsMobile, String strEnergySection)
        {
            Boolean bFilter = false;

            // strEnergySection must not be null, because ToUpper runs before the empty checks
            // below; an empty string is accepted and skips the energy branches. Upper-casing makes
            // the row side case-insensitive. strFilter is compared as given, so it only matches
            // when written in upper case.
            strEnergySection = strEnergySection.ToUpper();

            if (strFilter == strShowAllAttributes)
            {
                bFilter = true;
            }
            else if (strFilter == strShowPropertyAttributes)
            {
                bFilter = !bIsWork;
            }
            else if (strFilter == strShowMaintenance)
            {
                bFilter = bIsWork;
            }
            else if (strFilter == strShowRecorded)
            {
                bFilter = bHasExistingDataAttribute;
            }
            else if (strFilter == strShowNotRecorded)
            {
                bFilter = !bHasExistingDataAttribute;
            }
            else if (strFilter == strShowNonCore)
            {
                bFilter = !bIsMobile;
            }
            else if (String.IsNullOrEmpty(strEnergySection) == false && General.EqualsString(strFilter, "ENERGY - CLASSIFICATION", "ENERGY - GENERAL", "ENERGY - WALLS", "ENERGY - WINDOWS", "ENERGY - DOORS", "ENERGY - FLOORS", "ENERGY - ROOFS", "ENERGY - MAIN HEATING", "ENERGY - SECONDARY HEATING", "ENERGY - WATER HEATING", "ENERGY - ENERGY SAVING") == true)
            {
                bFilter = strEnergySection == strFilter;
            }
            else if (String.IsNullOrEmpty(strEnergySection) == false && strFilter == "ENERGY - ALL")
            {
                bFilter = General.EqualsString(strEnergySection, "ENERGY - CLASSIFICATION", "ENERGY - GENERAL", "ENERGY - WALLS", "ENERGY - WINDOWS", "ENERGY - DOORS", "ENERGY - FLOORS", "ENERGY - ROOFS", "ENERGY - MAIN HEATING", "ENERGY - SECONDARY HEATING", "ENERGY - WATER HEATING", "ENERGY - ENERGY SAVING");
            }
            else if (String.IsNullOrEmpty(strClassification) == false)
            {
                bFilter = strClassification.ToUpper() == strFilter;
            }

            if (bFilter == true)
            {
                bFilter = !(PropertyAttribute.IsAttributeMandatory(strAttribute));
            }

            return bFilter;
        }
    }
}
