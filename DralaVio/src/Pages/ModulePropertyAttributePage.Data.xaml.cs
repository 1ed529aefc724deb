/*
 * Holds the data side of the property attribute editing page: it sizes the work grids, captures
 * and describes photos, reads the form into entities, validates them and saves the attribute, its
 * work schedule and its photos, and persists view settings. SaveData drives a save: SetData (and
 * through it SetDataPhoto) rebuilds objDataPropertyAttribute and objDataWork from the controls,
 * ValidateData checks them, and then the attribute, work rows and changed photos are written
 * before the list entry is updated. These methods share objSelectedItem, objDataPropertyAttribute,
 * objDataWork, lstAttachment and intSelectedPhotoNumber. The view settings are stored as strings
 * in Application.Current.Properties.
 */
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Dependency;
using DralaVio.Core.Modules;
using DralaVio.ViewModels;
using PropertyAttribute = DralaVio.Core.Modules.PropertyAttribute;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.ComponentModel;
using DralaVio.Access;
using Application = Xamarin.Forms.Application;
using Button = Xamarin.Forms.Button;
using ContentPage = Xamarin.Forms.ContentPage;
using Convert = System.Convert;
using DateTime = System.DateTime;
using Entry = Xamarin.Forms.Entry;
using FlexLayout = Xamarin.Forms.FlexLayout;

namespace DralaVio.Pages {
    public partial class ModulePropertyAttributePage : ContentPage {
        /// <summary>
        /// Collapses or expands the work rows and cost columns to suit the selected item. With no
        /// selection, or a selection with no existing attribute or work data, every row and column
        /// below is set to zero except column 0, which keeps dblWidthLabel.
        /// </summary>
        protected void ResizeGrids() {
            // True when the page is wider than it is tall; the flag picks the extra cost column
            // width below.
            bool bPortrait = (Width > Height);
            double dblWorkHeight = 0;
            double dblWorkSpacer1Height = 0;
            double dblWorkWidthCondition = 0;
            double dblWorkWidthQuantity = 0;
            double dblWorkSpacer3Height = 0;
            double dblWorkWidthCost = dblWidthLabel;
            double dblWorkWidthCostSpacer = 0;
            double dblWorkWidthCostExtra = 0;
            double dblWorkWidthCostExtraSpacer = 0;
            if (objSelectedItem != null) {
                // Fixed heights apply only when the item already has attribute or work data saved.
                if (objSelectedItem.HasExistingDataAttribute || objSelectedItem.HasExistingDataWork) {
                    dblWorkHeight = 2;
                    dblWorkSpacer1Height = 40;
                    dblWorkWidthCondition = 2;
                    dblWorkWidthQuantity = 3;
                    dblWorkSpacer3Height = 5;
                    dblWorkWidthCost = dblWidthLabel;
                    dblWorkWidthCostSpacer = 1;
                    // Example: with the item list shown and width greater than height the extra
                    // column is 265; with the list hidden it is 395, or 280 when height is not
                    // less than width.
                    if (ShowItemList) {
                        if (bPortrait)
                            dblWorkWidthCostExtra = 265;
                        else
                            dblWorkWidthCostExtra = dblWidthLabelShort;
                    } else {
                        if (bPortrait)
                            dblWorkWidthCostExtra = 395;
                        else
                            dblWorkWidthCostExtra = 280;
                    }
                    dblWorkWidthCostExtraSpacer = 1;
                }
            }
            // Rows 3 to 7 and columns 0 to 3 must already exist in the XAML grid, or these
            // indexers throw.
            objGridPropertyAttribute.RowDefinitions[3].Height = new GridLength(dblWorkHeight, GridUnitType.Absolute);
            objGridPropertyAttribute.RowDefinitions[4].Height = new GridLength(dblWorkSpacer1Height, GridUnitType.Absolute);
            objGridPropertyAttribute.RowDefinitions[5].Height = new GridLength(dblWorkWidthCondition, GridUnitType.Absolute);
            objGridPropertyAttribute.RowDefinitions[6].Height = new GridLength(dblWorkWidthQuantity, GridUnitType.Absolute);
            objGridPropertyAttribute.RowDefinitions[7].Height = new GridLength(dblWorkSpacer3Height, GridUnitType.Absolute);
            objGridPropertyAttribute.ColumnDefinitions[0].Width = new GridLength(dblWorkWidthCost, GridUnitType.Absolute);
            objGridPropertyAttribute.ColumnDefinitions[1].Width = new GridLength(dblWorkWidthCostSpacer, GridUnitType.Absolute);
            objGridPropertyAttribute.ColumnDefinitions[2].Width = new GridLength(dblWorkWidthCostExtra, GridUnitType.Absolute);
            objGridPropertyAttribute.ColumnDefinitions[3].Width = new GridLength(dblWorkWidthCostExtraSpacer, GridUnitType.Absolute);
            // The maintenance grid gets the same column widths so its columns line up with the
            // attribute grid above it.
            objGridMaintenance.ColumnDefinitions[0].Width = new GridLength(dblWorkWidthCost, GridUnitType.Absolute);
            objGridMaintenance.ColumnDefinitions[1].Width = new GridLength(dblWorkWidthCostSpacer, GridUnitType.Absolute);
            objGridMaintenance.ColumnDefinitions[2].Width = new GridLength(dblWorkWidthCostExtra, GridUnitType.Absolute);
            objGridMaintenance.ColumnDefinitions[3].Width = new GridLength(dblWorkWidthCostExtraSpacer, GridUnitType.Absolute);
        }
        /// <summary>
        /// Captures a new photo into imgPhoto and, when a file name comes back, saves straight away
        /// so the photo is not lost.
        /// </summary>
        private async void
            btnTakePhoto_OnButtonClicked(object sender,
                EventArgs e) {
            // These are shared General settings, so full size and full quality stay in force for
            // later captures as well.
            General.PhotoRestrictions = true;
            General.PhotoSize = "Full Size (100%)";
            General.PhotoQuality = "100%";

            var sFileName = await UserInterface.CrossMedia_TakePhoto(imgPhoto);

            // The returned name is shown even when empty; only a non-blank name triggers the save.
            edFileName.Text = sFileName;
            if (!string.IsNullOrWhiteSpace(sFileName))
                btnSave_Clicked(false);
        }

        /// <summary>
        /// Same flow as taking a photo but picks an existing image, and leaves the General photo
        /// settings unchanged.
        /// </summary>
        private async void btnSelectPhoto_OnButtonClicked(object sender,
            EventArgs e) {
            var sFileName = await UserInterface.CrossMedia_SelectPhoto(imgPhoto);

            edFileName.Text = sFileName;
            if (!string.IsNullOrWhiteSpace(sFileName))
                btnSave_Clicked(false);
        }

        /// <summary>
        /// Shows the popup menu when popups are enabled, otherwise the action sheet in
        /// SelectDescriptionPreset; both offer stored photograph descriptions.
        /// </summary>
        private async void
            btnDescriptionPreset_OnButtonClicked(object sender,
                EventArgs e) {
            if (UserInterface.ShowPopups)
                ShowPopup_Menu(PopupMenu.PopupType.PA_PhotographDescription);
            else
                await SelectDescriptionPreset();
        }

        /// <summary>
        /// Stores the current description text as a reusable preset under the "PHOTOGRAPHS"
        /// category; only a successful save shows a notice, a failure is silent.
        /// </summary>
        private void
            btnDescriptionSave_OnButtonClicked(object sender,
                EventArgs e) {
            var objData = new EntityLookupDescription();
            objData.Category = "PHOTOGRAPHS";
            objData.Description = entDescription.Text;
            if (objModule.SaveLookupDescription(ref objData)) {
                UserInterface.NotifyLongSmall(
                    "Photograph Description SAVED.",
                    "#347235",
                    "#FFFFFF");
            }
        }

        /// <summary>
        /// Removes the preset matching the current description text in the "PHOTOGRAPHS" category;
        /// the notice appears only when the delete reports success.
        /// </summary>
        private void
            btnDescriptionDelete_OnButtonClicked(object sender,
                EventArgs e) {
            var objData = new EntityLookupDescription();
            objData.Category = "PHOTOGRAPHS";
            objData.Description = entDescription.Text;
            if (objModule.DeleteLookupDescription(ref objData)) {
                UserInterface.NotifyLongSmall(
                    "Photograph Description DELETED.",
                    "#347235",
                    "#FFFFFF");
            }
        }

        /// <summary>
        /// Lists stored photograph descriptions in an action sheet and copies the choice into the
        /// description entry. Returns null, with a red notice, when there are none.
        /// </summary>
        protected async Task<string>
            SelectDescriptionPreset() {
            string[] arrList;
            string sTitle;
            string sDesc = null;
            int intCount = 0;

            var objDescriptions = objModule.FindLookupDescription(
                "PHOTOGRAPHS");
            if (objDescriptions.Count == 0) {
                UserInterface.NotifyLongSmall(
                    "No Photograph Descriptions Found.",
                    "#9F000F",
                    "#FFFFFF");
                return null;
            }

            // The array is sized from the lookup count so each description fills one slot, in the
            // order the lookup returns them.
            arrList = new string[objDescriptions.Count];
            foreach (var objDescription in objDescriptions) {
                arrList[intCount] = objDescription.Description;
                intCount++;
            }

            // The current description is passed as the sheet's second argument, so the user sees
            // what is being replaced.
            sTitle = entDescription.Text;
            sDesc = await UserInterface.ActionSheet_SelectBulleted(
                "SELECT A PHOTOGRAPH DESCRIPTION",
                sTitle,
                arrList);
            // A cancelled or otherwise invalid choice is returned as is and the entry text is left
            // unchanged.
            if (!UserInterface.IsActionValid(sDesc))
                return sDesc;
            entDescription.Text = sDesc;

            return sDesc;
        }

        /// <summary>
        /// Saves the attribute, its work schedule and changed photos, then updates the list. With
        /// bSaveAsCopy the attribute is written as a new record and the copy is inserted into the
        /// list; otherwise the existing record and list entry are updated. Returns false only when
        /// validation fails.
        /// </summary>
        private bool SaveData(bool bSaveAsCopy) {
            PropertyAttributeCellData objListItem = null;
            int intId = 0;
            int intIdWork = 0;
            int intYearEndCost = 0;
            int intYearNow = 0;
            int intYearNext = 0;
            int intYearCount = 0;
            bool bReturn;
            bool bCloned = false;
            string sMessage = "";

            // Must run first: validation and every save below read the entities SetData builds
            // from the controls.
            SetData();

            // A location of "Not Applicable" skips validation entirely, so such records save even
            // with blank fields.
            if (objDataPropertyAttribute.Location == "Not Applicable")
                bReturn = true;
            else
                bReturn = ValidateData(bSaveAsCopy);
            if (!bReturn)
                return bReturn;

            // The module id chooses the record to write: 0 for a copy, the selected item's id
            // otherwise. The id is then read back from objDataPropertyAttribute.Id for the work
            // rows and photos.
            if (bSaveAsCopy)
                objModule.PropertyAttributeId = 0;
            else
                objModule.PropertyAttributeId = objSelectedItem.PropertyAttributeId;
            objModule.SaveDataPropertyAttribute(objDataPropertyAttribute);
            intId = objDataPropertyAttribute.Id;

            if (objSelectedItem.IsWork) {
                objDataWork.PropertyAttributeId = intId;
                // When editing, DeleteDataWork is called for this attribute id before the work
                // rows are written again, so the schedule is rebuilt rather than added to; a copy
                // keeps the original's rows.
                if (!bSaveAsCopy) {
                    objModule.PropertyAttributeId = intId;
                    objModule.DeleteDataWork();
                }

                // Resetting WorkId before each SaveDataWork call is done for every row written,
                // the first and each repeat.
                objModule.WorkId = 0;
                objDataWork.ModifiedOn = DateTime.Now;
                objModule.SaveDataWork(objDataWork);
                intIdWork = objDataWork.Id;

                // Component life comes from the entry text, not from objDataWork. A blank or
                // non-numeric entry counts as zero, so no repeats are planned.
                if (!int.TryParse(entLife.Text, out intYearEndCost))
                    intYearEndCost = 0;
                // The schedule runs to 50 years past the current year.
                intYearNow = DateTime.Now.Year + 50;
                // Example: with life 10 and an action year equal to the current year, repeats are
                // saved for 10, 20, 30, 40 and 50 years later, five extra rows, and the summary
                // lines are numbered 1 to 6.
                intYearNext = objDataWork.ActionDate.Year + intYearEndCost;
                intYearCount = 1;

                sMessage += $"Component Life (Years) = {intYearEndCost}\n";
                sMessage += $"Last Year = {intYearNow}\n\n";
                sMessage += $"{intYearCount}. Condition={General.Left(objDataWork.Condition, 1)}, Priority={General.Left(objDataWork.Priority, 1)}, Year={objDataWork.ActionDate.Year}, Completed={objDataWork.Completed}\n";
                if (intYearEndCost > 0)
                    while (intYearNext <= intYearNow) {
                        // Only the first repeat after a completed row gets the "A - Very Good"
                        // condition and unprioritised priority; that repeat is marked not
                        // completed, so each later repeat has blank condition and priority.
                        if (objDataWork.Completed) {
                            objDataWork.Condition = "A - Very Good";
                            objDataWork.Priority = "0 - Not Prioritised";
                            objDataWork.Completed = false;
                        } else {
                            objDataWork.Condition = "";
                            objDataWork.Priority = "";
                        }

                        // Repeats are saved with no modified date, unlike the first row, which is
                        // stamped with the current time.
                        objDataWork.ModifiedOn = default(DateTime?);
                        objDataWork.ActionDate =
                            objDataWork.ActionDate.AddYears(intYearEndCost);
                        objModule.WorkId = 0;
                        objModule.SaveDataWork(objDataWork);

                        intYearNext = intYearNext + intYearEndCost;
                        intYearCount++;

                        // Blank values are written as they are, since General.Left is only applied
                        // when both have text.
                        if (objDataWork.Condition != "" && objDataWork.Priority != "")
                            sMessage += $"{intYearCount}. Condition={General.Left(objDataWork.Condition, 1)}, Priority={General.Left(objDataWork.Priority, 1)}, ";
                        else
                            sMessage += $"{intYearCount}. Condition={objDataWork.Condition}, Priority={objDataWork.Priority}, ";
                        sMessage += $"Year={objDataWork.ActionDate.Year}, Completed={objDataWork.Completed}\n";
                    }
            }

            // A true result means at least one attachment had changes, so the photo list and
            // detail page are refreshed.
            if (SaveDataPhotos(intId)) {
                General.PhotoListRefresh = true;
                RefreshDetailPage();
            }

            // The selected item takes the saved ids and location so later saves and list lookups
            // refer to the stored record.
            objSelectedItem.PropertyAttributeId = intId;
            objSelectedItem.Location = objDataPropertyAttribute.Location;
            objSelectedItem.SubLocation = objDataPropertyAttribute.SubLocation;
            if (objSelectedItem.IsWork)
                objSelectedItem.WorkId = intIdWork;
            objSelectedItem.LargeText = LargeText;

            // For a copy, the list entry whose ItemNumber matches the selected number is found,
            // the selected item is renumbered to intCountMatching and inserted just after it,
            // since intItem is already one past the match's index, and then selected.
            if (bSaveAsCopy) {
                foreach (var objGroup in lstGroupsLV) {
                    int intItem = 0;
                    foreach (var objItem in objGroup) {
                        intItem++;
                        if (objItem.ItemNumber == intSelectedItemNumber) {
                            intSelectedItemNumber = intCountMatching;
                            objSelectedItem.ItemNumber = intSelectedItemNumber;
                            objGroup.Insert(intItem, objSelectedItem);
                            lvAttributes.SelectedItem = objGroup[intItem];
                            bCloned = true;
                            break;
                        }
                    }

                    if (bCloned) break;
                }
            } else {
                // When editing, the matching list entry is found and given the new ids and
                // location so the list reflects the save.
                if (objSelectedItem_Find(ref objListItem)) {
                    objListItem.PropertyAttributeId =
                        objSelectedItem.PropertyAttributeId;
                    objListItem.Location = objSelectedItem.Location;
                    objListItem.SubLocation = objSelectedItem.SubLocation;
                    objListItem.WorkId = objSelectedItem.WorkId;
                }
            }

            return bReturn;
        }

        /// <summary>
        /// Writes every attachment flagged DataChanged under the given attribute id, renaming and
        /// optionally stamping each file. Returns true when any attachment was flagged, whatever
        /// the save results.
        /// </summary>
        private bool SaveDataPhotos(int intPropertyAttributeId) {
            PropertyAttributeCellData objListItem = null;
            EntityAttachment objAttachment;
            int intIdPhoto;
            var intPhotoCount = lstAttachment.Count - 1;
            int intCount;
            var bChange = false;
            var bSave = false;

            for (intCount = 0; intCount <= intPhotoCount; intCount++) {
                objAttachment = lstAttachment[intCount];

                // Untouched photos are skipped, so an unchanged list makes this method return
                // false.
                if (!objAttachment.DataChanged)
                    continue;
                bChange = true;
                objAttachment.ReferenceId = intPropertyAttributeId;
                lstAttachment[intCount].ReferenceId = intPropertyAttributeId;
                // The flag is cleared before the save so the same photo is not written again on
                // the next save.
                lstAttachment[intCount].DataChanged = false;

                // Renaming happens before the save so the stored file name is the final one.
                SetCustomerSpecificFileName(objAttachment);

                // The module id picks the attachment record that SaveDataAttachment writes.
                objModule.AttachmentId = objAttachment.AttachmentId;
                if (!objModule.SaveDataAttachment(ref objAttachment)) {
                    bSave = true;
                    intIdPhoto = objAttachment.AttachmentId;
                    lstAttachment[intCount].AttachmentId = intIdPhoto;
                    intNumPhotos += 1;
                }

                // Stamping uses the file name after any rename.
                if (General.PhotoStamp)
                    UserInterface.StampImageFile(objAttachment.FileName);
            }

            // The photo count shown in Status is recounted from stored attachments instead of
            // using intNumPhotos.
            if (bSave && objSelectedItem_Find(ref objListItem)) {
                var intPhotoNum =
                    objModule.CountAttachments(intPropertyAttributeId);
                objSelectedItem.Status = intPhotoNum.ToString();
                objListItem.Status = intPhotoNum.ToString();
            }

            return bChange;
        }

        /// <summary>
        /// When IsCustomFilename is set, renames the photo file to the property's UPRN, an
        /// underscore, the description and the original extension. Any exception is logged and the
        /// file keeps its name.
        /// </summary>
        private void SetCustomerSpecificFileName(
            EntityAttachment objData) {
            //This code can be used to rename the file based on a customer specific format.
            if (IsCustomFilename)
                try {
                    var sUPRN = objModule.Property.UPRN;
                    var sFilepath =
                        System.IO.Path.GetDirectoryName(objData.FileName);
                    var sFilename =
                        System.IO.Path.GetFileName(objData.FileName);
                    var sDescription = objData.Description;
                    var sExtension =
                        System.IO.Path.GetExtension(objData.FileName);
                    string sFilenameNew;

                    // Only text before the first " - " is kept. Example: description "Roof -
                    // rear", extension ".jpg" gives "{UPRN}_Roof.jpg". A " - " at position 0
                    // leaves the description whole.
                    if (sDescription.Contains(" - ")) {
                        var intLoop = sDescription.IndexOf(" - ");
                        if (intLoop > 0)
                            sDescription = sDescription.Substring(0, intLoop);
                    }

                    sFilenameNew =
                        $"{sUPRN}_{sDescription}{sExtension}";
                    // A file already named this way, including one with a timestamp suffix, is
                    // left alone, so saving again does not rename it twice.
                    if (sFilename.StartsWith(sFilenameNew))
                        return;

                    var sFilepathName =
                        System.IO.Path.Combine(sFilepath, sFilenameNew);

                    var objFS = Xamarin.Forms.DependencyService.Get<IFileSystem>();
                    if (objFS != null) {
                        var bRename = false;
                        // If the target name is free the file is renamed to it; otherwise a
                        // _yyyyMMdd_HHmmss stamp is appended to the combined path as it stands,
                        // and if that also exists no rename happens.
                        if (!objFS.FileExists(sFilepathName)) {
                            objFS.FileRename(objData.FileName, sFilepathName);
                            bRename = true;
                        } else {
                            sFilepathName =
                                string.Format("{0}_{1:yyyyMMdd}_{1:HHmmss}", sFilepathName, DateTime.Now);
                            if (!objFS.FileExists(sFilepathName)) {
                                objFS.FileRename(objData.FileName,
                                    sFilepathName);
                                bRename = true;
                            }
                        }

                        // The attachment and the file name entry change only after a rename, so
                        // both keep pointing to the real file.
                        if (bRename) {
                            objData.FileName = sFilepathName;
                            edFileName.Text = objData.FileName;
                        }
                    }
                } catch (Exception e) {
                    Log.Error(
                        "Could not rename photograph file due to exception.  Filename: " +
                        objData.FileName + ".  Description: " +
                        objData.Description, e);
                }
        }

        /// <summary>
        /// Rebuilds objDataPropertyAttribute, and objDataWork for work items, as new objects from
        /// the current control values, then syncs the selected photo. Ids come from
        /// objSelectedItem, so a record is reused unless SaveData changes the id.
        /// </summary>
        private void SetData() {
            string sValue = "";

            // The value is read from whichever control matches the attribute's input type; an
            // unlisted type falls back to the entry box. Dates are stored as dd/MM/yyyy text.
            if (intInputType == PropertyAttribute.InputType.Button)
                sValue = btnValue.Text;
            else if (intInputType == PropertyAttribute.InputType.Entry)
                sValue = entValue.Text;
            else if (intInputType == PropertyAttribute.InputType.Editor)
                sValue = edValue.Text;
            else if (intInputType == PropertyAttribute.InputType.DatePicker)
                sValue = dpValue.Date.ToString("dd/MM/yyyy");
            else
                sValue = entValue.Text;

            objDataPropertyAttribute = new EntityPropertyAttribute();
            objDataPropertyAttribute.Id = objSelectedItem.PropertyAttributeId;
            objDataPropertyAttribute.PropertyId = objModule.GetPropertyId();
            objDataPropertyAttribute.AttributeId = objSelectedItem.LookupAttributeId;
            // The "(NOT RECORDED)" placeholder is stored as an empty location; sub-location is
            // always blank.
            if (btnLocation.Text == "(NOT RECORDED)")
                objDataPropertyAttribute.Location = "";
            else
                objDataPropertyAttribute.Location = btnLocation.Text;
            objDataPropertyAttribute.SubLocation = "";
            objDataPropertyAttribute.Value = sValue;
            objDataPropertyAttribute.ValueId = objSelectedItem.LookupValueId;
            objDataPropertyAttribute.DataChanged = true;

            if (objSelectedItem.IsWork) {
                objDataWork = new EntityWork();
                objDataWork.Id = objSelectedItem.WorkId;
                objDataWork.RateId = objSelectedItem.LookupRateId;
                objDataWork.PropertyAttributeId = objSelectedItem.PropertyAttributeId;
                objDataWork.Condition = btnCondition.Text;
                objDataWork.Priority = btnPriority.Text;
                // Quantity and cost are parsed with General.StringToFloat; ValidateData then
                // rejects a quantity of zero or less.
                objDataWork.Quantity =
                    General.StringToFloat(entQuantity.Text);
                objDataWork.Cost = General.StringToFloat(entCost.Text);
                objDataWork.ActionDate = dpActionDate.Date;
                objDataWork.Completed = swCompleted.IsToggled;
            }

            SetDataPhoto();
        }

        /// <summary>
        /// Copies the file name and description boxes into the selected attachment and flags it for
        /// saving. Returns true when it changed something. intSelectedPhotoNumber is one-based; 0
        /// means no photo is selected, and the photo area is reset instead.
        /// </summary>
        private bool SetDataPhoto() {
            var intSel = intSelectedPhotoNumber - 1;
            var bChange = false;

            if (intSelectedPhotoNumber > 0) {
                // Both boxes must have text and at least one must differ from the stored
                // attachment; otherwise nothing is flagged.
                if (edFileName.Text != "" && entDescription.Text != "")
                    if (edFileName.Text != lstAttachment[intSel].FileName ||
                        entDescription.Text != lstAttachment[intSel].Description) {
                        bChange = true;
                        imgPhoto.FileName = edFileName.Text;
                        imgPhoto.Description = entDescription.Text;
                        imgPhoto.ReferenceId = objSelectedItem.PropertyAttributeId;
                        lstAttachment[intSel].FileName = imgPhoto.FileName;
                        lstAttachment[intSel].Description = imgPhoto.Description;
                        lstAttachment[intSel].ReferenceId = imgPhoto.ReferenceId;
                        lstAttachment[intSel].DataChanged = true;
                    }
            } else InitPhoto();

            return bChange;
        }

        /// <summary>
        /// Checks the built entities, highlighting each failing field's label, and shows one alert
        /// when any check fails. Returns true straight away, with no checks, until the page is
        /// initialized.
        /// </summary>
        private bool ValidateData(bool bSaveAsCopy) {
            var objColorLblEnabled = UserInterface.objColorLabelEnabled;
            var objColorLblDisabled = Color.Transparent;
            var sMessage =
                "IMPORTANT : You MUST Complete ALL the Highlighted Fields Before Proceeeding.";
            var bReturn = true;

            if (!bInitialized)
                return bReturn;

            // Every label is reset to its normal colours first, so highlights from an earlier
            // failed attempt clear when the field is now valid.
            lblLocation.TextColor = objColorLblEnabled;
            lblLocation.BackgroundColor = objColorLblDisabled;
            lblAttribute.TextColor = objColorLblEnabled;
            lblAttribute.BackgroundColor = objColorLblDisabled;
            lblValue.TextColor = UserInterface.objColorQuestionPrimary;
            lblValue.BackgroundColor = objColorLblDisabled;
            if (objSelectedItem.IsWork) {
                lblValueNew.TextColor = UserInterface.objColorQuestionPrimary;
                lblValueNew.BackgroundColor = objColorLblDisabled;
                lblCondition.TextColor = UserInterface.objColorQuestionPrimary;
                lblCondition.BackgroundColor = objColorLblDisabled;
                lblPriority.TextColor = UserInterface.objColorQuestionPrimary;
                lblPriority.BackgroundColor = objColorLblDisabled;
                lblQuantity.TextColor = UserInterface.objColorQuestionPrimary;
                lblQuantity.BackgroundColor = objColorLblDisabled;
            }

            // A missing location only fails a copy; an edit may be saved without one.
            if ((objDataPropertyAttribute.Location == "(NOT RECORDED)" ||
                 objDataPropertyAttribute.Location == "") && bSaveAsCopy) {
                bReturn = false;
                lblLocation.TextColor = UserInterface.objColorFgStatus;
                lblLocation.BackgroundColor = UserInterface.objColorBgStatus;
            }

            if (objDataPropertyAttribute.AttributeId == 0) {
                bReturn = false;
                lblAttribute.TextColor = UserInterface.objColorFgStatus;
                lblAttribute.BackgroundColor = UserInterface.objColorBgStatus;
            }

            if (objDataPropertyAttribute.Value == "(NOT RECORDED)" ||
                objDataPropertyAttribute.Value == "") {
                bReturn = false;
                lblValue.TextColor = UserInterface.objColorFgStatus;
                lblValue.BackgroundColor = UserInterface.objColorBgStatus;
            }

            // The uniqueness check runs only when the earlier checks passed, and only for a copy
            // or a real location. For a copy any existing record with the same attribute and
            // location fails; for an edit only a record with a different id does.
            if ((bSaveAsCopy ||
                 (objDataPropertyAttribute.Location != "(NOT RECORDED)" &&
                  !string.IsNullOrWhiteSpace(objDataPropertyAttribute.Location))) && bReturn) {
                var lstLoc = objModule.FindPropertyAttributes(
                    objModule.GetPropertyId(),
                    objDataPropertyAttribute.AttributeId,
                    objDataPropertyAttribute.Location);
                if (lstLoc != null && lstLoc.Count > 0)
                    foreach (var objLoc in lstLoc)
                        if (objLoc.Id != objDataPropertyAttribute.Id || bSaveAsCopy) {
                            bReturn = false;
                            sMessage =
                                "IMPORTANT : You MUST Complete ALL of the Highlighted Fields And Ensure They Are Unique Before Proceeding.";
                            lblLocation.TextColor = UserInterface.objColorFgStatus;
                            lblLocation.BackgroundColor = UserInterface.objColorBgStatus;
                            break;
                        }
            }

            // Work items also need a rate, recorded condition and priority, and a positive
            // quantity.
            if (objSelectedItem.IsWork) {
                if (objDataWork.RateId == 0) {
                    bReturn = false;
                    lblValueNew.TextColor = UserInterface.objColorFgStatus;
                    lblValueNew.BackgroundColor = UserInterface.objColorBgStatus;
                }

                if (objDataWork.Condition == "(NOT RECORDED)") {
                    bReturn = false;
                    lblCondition.TextColor = UserInterface.objColorFgStatus;
                    lblCondition.BackgroundColor = UserInterface.objColorBgStatus;
                }

                if (objDataWork.Priority == "(NOT RECORDED)") {
                    bReturn = false;
                    lblPriority.TextColor = UserInterface.objColorFgStatus;
                    lblPriority.BackgroundColor = UserInterface.objColorBgStatus;
                }

                if (objDataWork.Quantity <= 0) {
                    bReturn = false;
                    lblQuantity.TextColor = UserInterface.objColorFgStatus;
                    lblQuantity.BackgroundColor = UserInterface.objColorBgStatus;
                }
            }

            if (!bReturn) UserInterface.Alert(sMessage, true);

            return bReturn;
        }

        /// <summary>
        /// Sort order setting; defaults to true when nothing has been stored.
        /// </summary>
        private bool SortOrderAlpha {
            get {
                var bReturn = true;
                // Stored as the text from bool.ToString, which Convert.ToBoolean reads back. The
                // other settings below use the same scheme with their own keys and defaults.
                if (Application.Current.Properties.ContainsKey("PA_SortOrderAlpha"))
                    bReturn = Convert.ToBoolean(
                        Application.Current.Properties["PA_SortOrderAlpha"]);
                return bReturn;
            }
            set {
                Application.Current.Properties["PA_SortOrderAlpha"] =
                    value.ToString();
                // SavePropertiesAsync is not awaited, so the setter returns before the write to
                // storage finishes.
                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Defaults to false when never set.
        /// </summary>
        private bool ShowNonCore {
            get {
                var bReturn = false;
                if (Application.Current.Properties.ContainsKey("PA_ShowNonCore"))
                    bReturn = Convert.ToBoolean(
                        Application.Current.Properties["PA_ShowNonCore"]);
                return bReturn;
            }
            set {
                Application.Current.Properties["PA_ShowNonCore"] = value.ToString();
                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Defaults to false when never set.
        /// </summary>
        private bool ShowCalculator {
            get {
                var bReturn = false;
                if (Application.Current.Properties.ContainsKey("PA_ShowCalculator"))
                    bReturn = Convert.ToBoolean(
                        Application.Current.Properties["PA_ShowCalculator"]);
                return bReturn;
            }
            set {
                Application.Current.Properties["PA_ShowCalculator"] = value.ToString();
                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Defaults to false when never set.
        /// </summary>
        private bool ContinuousMode {
            get {
                var bReturn = false;
                if (Application.Current.Properties.
                    ContainsKey("PA_ContinuousMode"))
                    bReturn = Convert.ToBoolean(
                        Application.Current.Properties["PA_ContinuousMode"]);
                return bReturn;
            }
            set {
                Application.Current.Properties["PA_ContinuousMode"] = value.ToString();
                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Defaults to true when never set.
        /// </summary>
        private bool ShowNonEssential {
            get {
                var bReturn = true;
                if (Application.Current.Properties.ContainsKey("PA_ShowNonEssential"))
                    bReturn = Convert.ToBoolean(
                        Application.Current.Properties["PA_ShowNonEssential"]);
                return bReturn;
            }
            set {
                Application.Current.Properties["PA_ShowNonEssential"] =
                    value.ToString();
                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Defaults to true when never set; SaveData copies it onto the saved list item.
        /// </summary>
        private bool LargeText {
            get {
                var bReturn = true;
                if (Application.Current.Properties.ContainsKey("PA_LargeText"))
                    bReturn = Convert.ToBoolean(
                        Application.Current.Properties["PA_LargeText"]);
                return bReturn;
            }
            set {
                Application.Current.Properties["PA_LargeText"] =
                    value.ToString();
                Application.Current.SavePropertiesAsync();
            }
        }

        private double MaskOpacity {
            get {
                var dblReturn = 0.5;
                if (Application.Current.Properties
                    .ContainsKey("PA_MaskOpacity"))
                    dblReturn = Convert.ToDouble(
                        Application.Current.Properties["PA_MaskOpacity"]);
                return dblReturn;
            }
            set {
                Application.Current.Properties["PA_MaskOpacity"] =
                    value.ToString();
                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Defaults to true when never set; ResizeGrids reads it to pick the extra cost column
        /// width.
        /// </summary>
        private bool ShowItemList {
            get {
                var bReturn = true;
                if (Application.Current.Properties.ContainsKey("PA_ShowItemList"))
                    bReturn = Convert.ToBoolean(
                        Application.Current.Properties["PA_ShowItemList"]);
                return bReturn;
            }
            set {
                Application.Current.Properties["PA_ShowItemList"] =
                    value.ToString();
                Application.Current.SavePropertiesAsync();
            }
        }
    }
}
