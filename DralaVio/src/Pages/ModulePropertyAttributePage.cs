/*
 * Drives one shared popup list on the property-attribute page. ShowPopup_Menu fills lstGeneral for
 * one PopupMenu.PopupType, sizes lvGeneral and fades the general popup in. lvGeneral_ItemTapped
 * then reads PopupMenu.Type to decide which field the tapped row writes to. In continuous mode for
 * work items, each tap reopens the menu for the next field, chaining location, existing item,
 * replacement, condition and priority. CreateLayout stacks the main view and the overlay views in
 * one AbsoluteLayout, and Page_SizeChanged resizes the form and photo controls for orientation and
 * for whether the item list is shown.
 */
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core.Modules;
using DralaVio.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
    public partial class ModulePropertyAttributePage : ContentPage
    {
        /// <summary>
        /// Builds and opens the shared popup for the given type, or closes whatever popup is open
        /// when called while one is active, so the same call toggles. Header text, width, rows,
        /// height and the pre-selected row are each chosen by type in separate passes. A new type
        /// needs a branch in each pass and in lvGeneral_ItemTapped.
        /// </summary>
        protected void ShowPopup_Menu(PopupMenu.PopupType intPopupType)
        {
            // Upper limit for the list height, so a long menu scrolls inside the page instead of
            // growing past it; the summed row heights below are clamped to it.
            double dblMaxHeight = this.Height - 170;
            PopupMenuCellData objHeader, objCell;
            string strHeader = "";
            double dblHeight = 0;
            double dblWidth = 0;
            string[] strMethods;
            string strSelected = "";
            string strGroup;
            bool bHasGroup = false;
            int intFilters = 0;

            if (IsPopupActive() == false)
            {
                // The type is stored before any rows are built because lvGeneral_ItemTapped and
                // the continuous-mode chain branch on PopupMenu.Type, not on this argument.
                PopupMenu.Type = intPopupType;

                if (intPopupType == PopupMenu.PopupType.PA_Filter)
                {
                    // The filter popup serves two modes: with bApplyFilter set it offers filters
                    // for the attribute list, otherwise it offers categories to jump to through
                    // FindGroup.
                    if (bApplyFilter == true)
                    {
                        strHeader = "APPLY A FILTER";
                    }
                    else
                    {
                        strHeader = "FIND A CATEGORY";
                    }
                }
                else if (intPopupType == PopupMenu.PopupType.PA_Location)
                {
                    strHeader = "SELECT AN ITEM NUMBER";
                }
                else if (intPopupType == PopupMenu.PopupType.PA_ComponentExisting)
                {
                    if (objSelectedItem.IsWork == true)
                    {
                        strHeader = "SELECT AN EXISTING ITEM";
                    }
                    else
                    {
                        strHeader = "SELECT AN ITEM";
                    }
                }
                else if (intPopupType == PopupMenu.PopupType.PA_ComponentReplacement)
                {
                    strHeader = "SELECT A REPLACEMENT ITEM";
                }
                else if (intPopupType == PopupMenu.PopupType.PA_Condition)
                {
                    strHeader = "SELECT A CONDITION";
                }
                else if (intPopupType == PopupMenu.PopupType.PA_Priority)
                {
                    strHeader = "SELECT A PRIORITY";
                }
                else if (intPopupType == PopupMenu.PopupType.PA_ActionDate)
                {
                    strHeader = "ADD OR DEDUCT YEARS";
                }
                else if (intPopupType == PopupMenu.PopupType.PA_PhotographDescription)
                {
                    strHeader = "SELECT A PHOTOGRAPH DESCRIPTION";
                }

                lblGeneralHeader.Text = strHeader;
                // Widths depend on the type: 400 for the filter, location and component lists, 350
                // for the short condition, priority and year lists, and 450 for photograph
                // descriptions. A type not listed here keeps a width of 0.
                if (intPopupType == PopupMenu.PopupType.PA_Filter)
                {
                    dblWidth = 400;
                }
                else if (intPopupType == PopupMenu.PopupType.PA_Location)
                {
                    dblWidth = 400;
                }
                else if (intPopupType == PopupMenu.PopupType.PA_ComponentExisting)
                {
                    dblWidth = 400;
                }
                else if (intPopupType == PopupMenu.PopupType.PA_ComponentReplacement)
                {
                    dblWidth = 400;
                }
                else if (intPopupType == PopupMenu.PopupType.PA_Condition)
                {
                    dblWidth = 350;
                }
                else if (intPopupType == PopupMenu.PopupType.PA_Priority)
                {
                    dblWidth = 350;
                }
                else if (intPopupType == PopupMenu.PopupType.PA_ActionDate)
                {
                    dblWidth = 350;
                }
                else if (intPopupType == PopupMenu.PopupType.PA_PhotographDescription)
                {
                    dblWidth = 450;
                }

                // A new collection is built on every open. lstGeneral is a field because the tap
                // handler and the PopupMenu group helpers read and change it after this method
                // returns.
                lstGeneral = new ObservableCollection<PopupMenuCellData>();

                // Apply menu items
                if (intPopupType == PopupMenu.PopupType.PA_Filter)
                {
                    // Only the filter popup has group headers, and this flag decides between
                    // ShowGroups and HideGroups further down.
                    bHasGroup = true;

                    // LookupClassification
                    IList<EntityClassification> lstClassification = objModule.FindClassification();

                    // Each row, header or item, adds 48 to the height in large-text mode and 38
                    // otherwise, so the list is sized to its content. For example, the
                    // find-category popup with no matching classifications has two headers and one
                    // item: 3 × 38 = 114.
                    dblHeight = dblHeight + (LargeText ? 48 : 38);
                    if (bApplyFilter == true)
                        objHeader = PopupMenu.CreateGroup("1.  MAIN FILTERS", LargeText, 3);
                    else
                        objHeader = PopupMenu.CreateGroup("1.  PROPERTY ATTRIBUTES", LargeText, 1);

                    lstGeneral.Add(objHeader);

                    if (bApplyFilter == true)
                        strMethods = new string[] { strShowAllAttributes, strShowPropertyAttributes, strShowMaintenance };
                    else
                        strMethods = new string[] { strShowPropertyAttributes };

                    foreach (string strMethod in strMethods)
                    {
                        dblHeight = dblHeight + (LargeText ? 48 : 38);
                        objCell = PopupMenu.CreateItem(strMethod, LargeText, true, false, false, "", false);
                        lstGeneral.Add(objCell);
                    }

                    dblHeight = dblHeight + (LargeText ? 48 : 38);
                    if (bApplyFilter == true)
                        objHeader = PopupMenu.CreateGroup("2.  BUILDING COMPONENT FILTERS", LargeText, 0);
                    else
                        objHeader = PopupMenu.CreateGroup("2.  BUILDING COMPONENTS", LargeText, 0);
                    lstGeneral.Add(objHeader);

                    // A classification gets a row only when its lookup chain resolves. The first
                    // rate classification gives a rate id, the first lookup rate for that id gives
                    // a Collection name, and that collection must have at least one lookup
                    // attribute under the current ShowNonCore setting. An empty result at any step
                    // skips the classification silently.
                    foreach (EntityClassification objClassification in lstClassification)
                    {
                        int intClassificationId = objClassification.Id;
                        IList<EntityRateClassification> lstRateClassification = objModule.FindRateClassification_ClassificationId(intClassificationId);
                        if (lstRateClassification.Count > 0)
                        {
                            int intRateId = lstRateClassification.First().LookupRate_Id;
                            IList<EntityLookupRate> lstRate = objModule.FindLookupRates(intRateId);
                            if (lstRate.Count > 0)
                            {
                                strGroup = lstRate.First().Collection;
                                IList<EntityLookupAttribute> lstAttributes = objModule.FindLookupAttributes(ShowNonCore, strGroup);
                                if (lstAttributes.Count > 0)
                                {
                                    intFilters = intFilters + 1;

                                    dblHeight = dblHeight + (LargeText ? 48 : 38);
                                    objCell = PopupMenu.CreateItem(objClassification.Name.ToUpper(), LargeText, true, false, false, "", false);
                                    lstGeneral.Add(objCell);
                                }
                            }
                        }
                    }

                    // The header was created with a count of 0 because the number of
                    // classification rows is known only after the loop; here it is set to the rows
                    // actually added.
                    objHeader.GroupCount = intFilters;

                    // Groups 3 and 4 exist only in apply-filter mode; in find-category mode the
                    // menu ends after the component categories.
                    if (bApplyFilter == true)
                    {
                        dblHeight = dblHeight + (LargeText ? 48 : 38);
                        objHeader = PopupMenu.CreateGroup("3.  OTHER FILTERS", LargeText, 3);
                        lstGeneral.Add(objHeader);

                        strMethods = new string[] { strShowRecorded, strShowNotRecorded, strShowNonCore };
                        foreach (string strMethod in strMethods)
                        {
                            dblHeight = dblHeight + (LargeText ? 48 : 38);
                            objCell = PopupMenu.CreateItem(strMethod, LargeText, true, false, false, "", false);
                            lstGeneral.Add(objCell);
                        }
                    }

                    if (bApplyFilter == true)
                    {
                        dblHeight = dblHeight + (LargeText ? 48 : 38);
                        objHeader = PopupMenu.CreateGroup("4.  ENERGY FILTERS", LargeText, 12);
                        lstGeneral.Add(objHeader);

                        // These energy names must match the list in lvGeneral_ItemTapped exactly,
                        // because only a tapped name found in that list sets
                        // UserInterface.PAFilter.
                        strMethods = General.CreateArrayString(new string[]
                            { "ENERGY - ALL", "ENERGY - CLASSIFICATION", "ENERGY - GENERAL",
                            "ENERGY - WALLS", "ENERGY - WINDOWS", "ENERGY - DOORS", "ENERGY - FLOORS", "ENERGY - ROOFS",
                            "ENERGY - MAIN HEATING", "ENERGY - SECONDARY HEATING", "ENERGY - WATER HEATING", "ENERGY - ENERGY SAVING" });

                        foreach (string strMethod in strMethods)
                        {
                            dblHeight = dblHeight + (LargeText ? 48 : 38);
                            objCell = PopupMenu.CreateItem(strMethod, LargeText, true, false, false, "", false);
                            lstGeneral.Add(objCell);
                        }
                    }
                }
                else if (intPopupType == PopupMenu.PopupType.PA_Location)
                {
                    // Location rows are the attribute text with the suffixes (1) to (10), after a
                    // first (NOT RECORDED) row, so this popup always has 11 rows. An attribute
                    // text of WALL gives WALL (1) through WALL (10).
                    strGroup = entAttribute.Text;
                    dblHeight = dblHeight + (LargeText ? 48 : 38);
                    objCell = PopupMenu.CreateItem("(NOT RECORDED)", LargeText, false, false, false, "", false);
                    lstGeneral.Add(objCell);

                    for (int i = 1; i <= 10; i++)
                    {
                        dblHeight = dblHeight + (LargeText ? 48 : 38);
                        objCell = PopupMenu.CreateItem(strGroup + " (" + i.ToString() + ")", LargeText, false, false, false, "", false);
                        lstGeneral.Add(objCell);
                    }
                }
                else if (intPopupType == PopupMenu.PopupType.PA_ComponentExisting || intPopupType == PopupMenu.PopupType.PA_ComponentReplacement)
                {
                    // The existing and replacement popups share one value list, looked up by the
                    // selected item's attribute id. When the list is empty, no rows are added and
                    // the popup is not shown, with no message.
                    IList<EntityLookupValue> lstValues = objModule.FindLookupValues(objSelectedItem.LookupAttributeId);
                    if (lstValues.Count > 0)
                    {
                        foreach (EntityLookupValue objValue in lstValues)
                        {
                            dblHeight = dblHeight + (LargeText ? 48 : 38);
                            objCell = PopupMenu.CreateItem(objValue.Name, LargeText, false, false, false, "", false);
                            lstGeneral.Add(objCell);
                        }
                    }
                }
                else if (intPopupType == PopupMenu.PopupType.PA_Condition || intPopupType == PopupMenu.PopupType.PA_Priority || intPopupType == PopupMenu.PopupType.PA_ActionDate)
                {
                    if (intPopupType == PopupMenu.PopupType.PA_Condition)
                    {
                        // Condition and priority rows are fixed labels. The whole label, letter or
                        // number included, is what lands on the button and is matched again on the
                        // next open.
                        strMethods = new string[] { "A - Very Good", "B - Good", "C - Average", "D - Poor", "E - Very Poor" };
                    }
                    else if (intPopupType == PopupMenu.PopupType.PA_Priority)
                    {
                        strMethods = new string[] { "0 - Not Prioritised", "1 - Loss of Amenity", "2 - High Cost", "3 - Serious Risk", "4 - Dangerous" };
                    }
                    else
                    {
                        // Action-date choices are year offsets, not years. The low bound is the
                        // negative of how far the picker's year lies ahead of the current year, so
                        // picking it brings the date back to the current year. With the picker
                        // five years ahead, intDifference is 5 and the range runs from -5 to 100.
                        // A picker year in the past gives a positive low bound.
                        int intDifference = (dpActionDate.Date.Year - DateTime.Now.Year);
                        int.TryParse(entLife.Text, out int intLife);
                        int intLow = (intDifference * -1);
                        int intHigh = 100;
                        strMethods = General.CreateArrayString_Numbers(intLow, intHigh, false);
                    }

                    foreach (string strMethod in strMethods)
                    {
                        dblHeight = dblHeight + (LargeText ? 48 : 38);
                        objCell = PopupMenu.CreateItem(strMethod, LargeText, false, false, false, "", false);
                        lstGeneral.Add(objCell);
                    }
                }
                else if (intPopupType == PopupMenu.PopupType.PA_PhotographDescription)
                {
                    IList<EntityLookupDescription> lstDescriptions = objModule.FindLookupDescription("PHOTOGRAPHS");
                    if (lstDescriptions.Count > 0)
                    {
                        foreach (EntityLookupDescription objDescription in lstDescriptions)
                        {
                            dblHeight = dblHeight + (LargeText ? 48 : 38);
                            objCell = PopupMenu.CreateItem(objDescription.Description, LargeText, false, false, false, "", false);
                            lstGeneral.Add(objCell);
                        }
                    }
                    else
                    {
                        // With no descriptions the list stays empty, so only this notification
                        // appears and the popup itself is not opened.
                        UserInterface.NotifyLongSmall("No Photograph Descriptions Found.", "#9F000F", "#FFFFFF", true, true);
                    }

                }

                // Group mode is applied before binding; ShowGroups takes lstGeneral by reference,
                // so it may change the collection before it becomes the ItemsSource.
                if (bHasGroup == true)
                    PopupMenu.ShowGroups(ref lstGeneral);
                else
                    PopupMenu.HideGroups();

                lvGeneral.ItemsSource = lstGeneral;

                // The height is clamped after summing, so short menus fit their rows exactly and
                // long ones stop at dblMaxHeight.
                if (dblHeight > dblMaxHeight)
                    dblHeight = dblMaxHeight;

                lvGeneral.HeightRequest = dblHeight;
                objContentViewGeneral.WidthRequest = dblWidth;

                // The current text of the field the popup edits is used to pre-select the matching
                // row, so the popup opens on the present value. The action-date popup has no such
                // text and passes an empty string.
                if (intPopupType == PopupMenu.PopupType.PA_Filter)
                {
                    strSelected = btnFilter.Text;
                }
                else if (intPopupType == PopupMenu.PopupType.PA_Location)
                {
                    strSelected = btnLocation.Text;
                }
                else if (intPopupType == PopupMenu.PopupType.PA_ComponentExisting)
                {
                    strSelected = btnValue.Text;
                }
                else if (intPopupType == PopupMenu.PopupType.PA_ComponentReplacement)
                {
                    strSelected = btnValueNew.Text;
                }
                else if (intPopupType == PopupMenu.PopupType.PA_Condition)
                {
                    strSelected = btnCondition.Text;
                }
                else if (intPopupType == PopupMenu.PopupType.PA_Priority)
                {
                    strSelected = btnPriority.Text;
                }
                else if (intPopupType == PopupMenu.PopupType.PA_ActionDate)
                {
                    strSelected = "";
                }
                else if (intPopupType == PopupMenu.PopupType.PA_PhotographDescription)
                {
                    strSelected = btnDescriptionPreset.Text;
                }

                lvGeneral.SelectedItem = PopupMenu.FindSelectedItem(ref lstGeneral, strSelected);

                // The mask and popup are shown only when rows exist. The popup starts at opacity 0
                // and fades to 1 over 100 milliseconds.
                if (lstGeneral.Count > 0)
                {
                    objContentViewMask.IsVisible = true;
                    objContentViewGeneral.Opacity = 0.0;
                    objContentViewGeneral.IsVisible = true;
                    objContentViewGeneral.FadeTo(1, 100);
                }
            }
            else
            {
                HidePopups();
            }
        }
        /// <summary>
        /// Handles a tap in the shared popup. Group headers expand or collapse in place and leave
        /// the popup open. Any other row writes its text to the field chosen by PopupMenu.Type,
        /// closes the popup and, in continuous mode, may open the next popup.
        /// </summary>
        protected async void lvGeneral_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            PopupMenuCellData objCell = e.Item as PopupMenuCellData;

            if (objCell.GroupHeader == true)
            {
                // Expand or collapse group
                PopupMenu.ExpandOrCollapseGroup(ref lstGeneral, ref objCell);
                // After the list is regrouped, the selection is reset through PopupMenu rather
                // than left on the tapped header.
                lvGeneral.SelectedItem = PopupMenu.ResetSelectedItem(ref lstGeneral);
            }
            else
            {
                string strItem = objCell.Name;
                int intValue;
                // Fields take the normal button colour, and switch to the status colour when the
                // selected item already has attribute or work data, so a value set on such an item
                // shows in the status colour.
                Color objBackground = UserInterface.objColorBgButton;

                // The tapped text is kept in strLastAction before any branch runs, for filter taps
                // as well as field values.
                strLastAction = strItem;

                if (objSelectedItem != null)
                {
                    if (objSelectedItem.HasExistingDataAttribute == true || objSelectedItem.HasExistingDataWork == true)
                        objBackground = UserInterface.objColorBgStatus;
                }

                if (PopupMenu.Type == PopupMenu.PopupType.PA_Filter)
                {
                    // Only the energy names set UserInterface.PAFilter. Any other filter or
                    // category clears it, so choosing a main or component filter drops an earlier
                    // energy filter.
                    if (General.EqualsString(strItem, new string[] {
                        "ENERGY - ALL", "ENERGY - CLASSIFICATION", "ENERGY - GENERAL",
                        "ENERGY - WALLS", "ENERGY - WINDOWS", "ENERGY - DOORS", "ENERGY - FLOORS", "ENERGY - ROOFS",
                        "ENERGY - MAIN HEATING", "ENERGY - SECONDARY HEATING", "ENERGY - WATER HEATING", "ENERGY - ENERGY SAVING" }))
                    {
                        UserInterface.PAFilter = strItem;
                    }
                    else
                    {
                        UserInterface.PAFilter = "";
                    }

                    if (bApplyFilter == true)
                    {
                        btnFilter.Text = strItem;
                        // ClearScreen runs only after the awaited refill of the attribute list
                        // completes.
                        await lvAttributes_Fill();

                        ClearScreen();
                    }
                    else
                    {
                        // In find-category mode the filter is not applied and the tapped name goes
                        // to FindGroup instead, though PAFilter is still set or cleared above.
                        FindGroup(strItem);
                    }
                }
                else if (PopupMenu.Type == PopupMenu.PopupType.PA_Location)
                {
                    btnLocation.BackgroundColor = objBackground;
                    btnLocation.Text = strItem;
                }
                else if (PopupMenu.Type == PopupMenu.PopupType.PA_ComponentExisting)
                {
                    btnValue.BackgroundColor = objBackground;
                    btnValue.Text = strItem;
                    // Value_Changed2 receives false for the existing value and true for the
                    // replacement value.
                    Value_Changed2(false);
                }
                else if (PopupMenu.Type == PopupMenu.PopupType.PA_ComponentReplacement)
                {
                    btnValueNew.BackgroundColor = objBackground;
                    // The quantity entry takes the same colour as the replacement value.
                    entQuantity.BackgroundColor = objBackground;
                    btnValueNew.Text = strItem;
                    Value_Changed2(true);
                }
                else if (PopupMenu.Type == PopupMenu.PopupType.PA_Condition)
                {
                    btnCondition.BackgroundColor = objBackground;
                    btnCondition.Text = strItem;
                    // Changing the condition recalculates the action date, so in continuous mode
                    // this happens before the priority popup opens.
                    CalculateActionDate();
                }
                else if (PopupMenu.Type == PopupMenu.PopupType.PA_Priority)
                {
                    btnPriority.BackgroundColor = objBackground;
                    btnPriority.Text = strItem;
                }
                else if (PopupMenu.Type == PopupMenu.PopupType.PA_ActionDate)
                {
                    // The tapped row is a signed year count added to the picker's current date, so
                    // repeated picks accumulate. Convert.ToInt32 depends on every row in this
                    // popup being a plain integer.
                    intValue = Convert.ToInt32(strItem);

                    dpActionDate.Date = dpActionDate.Date.AddYears(intValue);
                    dpActionDate.BackgroundColor = objBackground;
                }
                else if (PopupMenu.Type == PopupMenu.PopupType.PA_PhotographDescription)
                {
                    entDescription.Text = strItem;
                }

                // Popups are hidden before the chain below because ShowPopup_Menu builds a new
                // menu only when IsPopupActive returns false; otherwise the call would just close
                // popups.
                HidePopups();

                // Continuous mode applies only to work items, and the chain stops after priority.
                // The action-date and photograph popups are never opened from here.
                if (ContinuousMode == true)
                {
                    if (objSelectedItem != null && objSelectedItem.IsWork == true)
                    {
                        if (PopupMenu.Type == PopupMenu.PopupType.PA_Location)
                        {
                            // Existing value
                            ShowPopup_Menu(PopupMenu.PopupType.PA_ComponentExisting);
                        }
                        else if (PopupMenu.Type == PopupMenu.PopupType.PA_ComponentExisting)
                        {
                            // Replacement value
                            ShowPopup_Menu(PopupMenu.PopupType.PA_ComponentReplacement);
                        }
                        else if (PopupMenu.Type == PopupMenu.PopupType.PA_ComponentReplacement)
                        {
                            // Condition
                            ShowPopup_Menu(PopupMenu.PopupType.PA_Condition);
                        }
                        else if (PopupMenu.Type == PopupMenu.PopupType.PA_Condition)
                        {
                            // Priority
                            ShowPopup_Menu(PopupMenu.PopupType.PA_Priority);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stacks the main content and four overlays in one AbsoluteLayout. Every child gets
        /// proportional bounds (0, 0, 1, 1) with all flags, so each covers the whole page. Later
        /// children draw over earlier ones, so the mask covers the main and calculator views while
        /// settings and the general popup sit above it. Changing the Children order changes this
        /// layering.
        /// </summary>
        private void CreateLayout()
        {
            objAbsoluteLayoutMain = new AbsoluteLayout
            {
                Children =
                {
                   objStackLayoutMain,
                   objContentViewCalc,
                   objContentViewMask,
                   objContentViewSettings,
                   objContentViewGeneral
                },

                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = 0
            };

            AbsoluteLayout.SetLayoutBounds(objStackLayoutMain, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(objStackLayoutMain, AbsoluteLayoutFlags.All);

            AbsoluteLayout.SetLayoutBounds(objContentViewCalc, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(objContentViewCalc, AbsoluteLayoutFlags.All);

            AbsoluteLayout.SetLayoutBounds(objContentViewMask, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(objContentViewMask, AbsoluteLayoutFlags.All);

            AbsoluteLayout.SetLayoutBounds(objContentViewSettings, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(objContentViewSettings, AbsoluteLayoutFlags.All);

            AbsoluteLayout.SetLayoutBounds(objContentViewGeneral, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(objContentViewGeneral, AbsoluteLayoutFlags.All);

            // The child views are referenced in the initializer above, so they must exist before
            // this method runs.
            base.Content = objAbsoluteLayoutMain;
        }
        /// <summary>
        /// Resizes the form for the current orientation and item-list visibility, treating width
        /// greater than height as landscape. The first photo column stays 115 wide. The second
        /// column and the long entries widen when the item list is hidden. The image is always the
        /// second column plus 80, for example 610 + 80 = 690 in landscape with the list shown.
        /// </summary>
        private void Page_SizeChanged(object sender, EventArgs e)
        {
            double dblEntryLongW, dblColumnX1, dblColumnX2, dblImageWidth;

            if (this.Width > this.Height) // Landscape
            {
                if (ShowItemList == true)
                {
                    dblEntryLongW = dblWidthEntryLongH;
                    dblColumnX1 = 115;
                    dblColumnX2 = 610;
                    dblImageWidth = 690;
                }
                else
                {
                    dblEntryLongW = dblWidthEntryLongH2;
                    dblColumnX1 = 115;
                    dblColumnX2 = 890;
                    dblImageWidth = 970;
                }
            }
            else
            {
                if (ShowItemList == true)
                {
                    dblEntryLongW = dblWidthEntryLongP;
                    dblColumnX1 = 115;
                    dblColumnX2 = 355;
                    dblImageWidth = 435;
                }
                else
                {
                    dblEntryLongW = dblWidthEntryLongP2;
                    dblColumnX1 = 115;
                    dblColumnX2 = 635;
                    dblImageWidth = 715;
                }
            }

            this.objGridPhoto.ColumnDefinitions[0].Width = dblColumnX1;
            this.objGridPhoto.ColumnDefinitions[1].Width = dblColumnX2;

            // All long entries and value buttons share the single width chosen above, while the
            // file name and description follow the second photo column instead.
            this.btnLocation.WidthRequest = dblEntryLongW;
            this.entAttribute.WidthRequest = dblEntryLongW;
            this.entValue.WidthRequest = dblEntryLongW;
            this.edValue.WidthRequest = dblEntryLongW;
            this.btnValue.WidthRequest = dblEntryLongW;
            this.btnValueNew.WidthRequest = dblEntryLongW;

            this.edFileName.WidthRequest = dblColumnX2;
            this.entDescription.WidthRequest = dblColumnX2;

            this.imgPhoto.WidthRequest = dblImageWidth;
            // The height is three quarters of the width, a 4:3 frame, so an image 690 wide is
            // 517.5 high.
            this.imgPhoto.HeightRequest = dblImageWidth * 0.75;

            // Grid and calculator popup sizes are recomputed after the fields on every size
            // change.
            ResizeGrids();
            ResizePopup_Calc();
        }
    }
}
