/*
 * Switches the page between a data section and ten photo sections, and applies the display
 * settings chosen from popups or action sheets. It also builds the filter and find menus over the
 * attribute list and runs a small calculator that writes into the quantity entry. Every section
 * button goes through GotoPart_Clicked, which saves the photo being left, sets
 * intSelectedPhotoNumber (0 for data, 1 to 10 for photos), redraws the grids and highlights the
 * chosen button. The toggle handlers share the bInitialized flag: when it is true they flip their
 * setting, and when it is false they only reapply the current one. bApplyFilter decides whether
 * SelectFilter filters the list or scrolls to a category, and strCalcValue1, strCalcOperator and
 * strCalcValue2 hold the calculator's state between key presses.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core.Modules;
using DralaVio.ViewModels;
using Plugin.ExternalMaps;

namespace DralaVio.Pages
{
    public partial class ModulePropertyAttributePage : ContentPage
    {
        /// <summary>
        /// Chooses the visible grids from intSelectedPhotoNumber. Part 0 shows the attribute grid,
        /// and shows the maintenance grid only when the selected item is work. Any other number
        /// hides both and shows the photo grid. The navigation grid stays visible and the filter
        /// button stays enabled in both cases.
        /// </summary>
        protected void ShowPart()
        {
            if (intSelectedPhotoNumber == 0)
            {
                objGridNav.IsVisible = true;
                objGridPropertyAttribute.IsVisible = true;
                objGridMaintenance.IsVisible = objSelectedItem.IsWork;
                objGridPhoto.IsVisible = false;
                btnFilter.IsEnabled = true;
                // Going back to the data part resets and then clears the photo area, in that
                // order, so no photo from the last photo part is left behind.
                InitPhoto();
                ClearPhoto();
            }
            else
            {
                objGridNav.IsVisible = true;
                objGridPropertyAttribute.IsVisible = false;
                objGridMaintenance.IsVisible = false;
                objGridPhoto.IsVisible = true;
                btnFilter.IsEnabled = true;
                // The title is changed first, then the photo for the new number is selected and
                // shown. All three run after intSelectedPhotoNumber already holds the new part.
                ChangeTitle();
                SelectPhoto();
                ShowPhoto();
            }
        }

        /// <summary>
        /// Shared body of the eleven section button handlers. intPart is 0 for data or 1 to 10 for
        /// a photo, and btnSelected is the button to highlight. The button is passed by ref but is
        /// only read here.
        /// </summary>
        protected void GotoPart_Clicked(int intPart, ref DralaVio.Common.ButtonEx btnSelected)
        {			
			// When the current part is a photo, its data is saved before intSelectedPhotoNumber
			// changes, so the save still refers to the photo being left. Leaving the data part
			// saves nothing here.
			if (intSelectedPhotoNumber > 0)
			{
				SetDataPhoto();
			}
            intSelectedPhotoNumber = intPart;
            ShowPart();
            NavButtons_Refresh(ref btnSelected);
			// With bInitialized cleared, ShowCalculator_Clicked keeps the ShowCalculator setting
			// and only recomputes visibility for the new part. The flag is restored afterwards.
			// For example, with ShowCalculator on and a work item selected, moving to photo 3
			// hides the calculator and returning to part 0 shows it again.
			bInitialized = false;
			ShowCalculator_Clicked();
			bInitialized = true;
        }

        /// <summary>
        /// Resets the data button and all ten photo buttons to the default foreground and status
        /// background. It then gives only btnSelected the selected colours, so exactly one section
        /// button stands out.
        /// </summary>
        protected void NavButtons_Refresh(ref DralaVio.Common.ButtonEx btnSelected)
        {
            btnData.TextColor = DralaVio.Common.UserInterface.objColorFgButton;
            btnPhoto1.TextColor = DralaVio.Common.UserInterface.objColorFgButton;
            btnPhoto2.TextColor = DralaVio.Common.UserInterface.objColorFgButton;
            btnPhoto3.TextColor = DralaVio.Common.UserInterface.objColorFgButton;
            btnPhoto4.TextColor = DralaVio.Common.UserInterface.objColorFgButton;
            btnPhoto5.TextColor = DralaVio.Common.UserInterface.objColorFgButton;
            btnPhoto6.TextColor = DralaVio.Common.UserInterface.objColorFgButton;
            btnPhoto7.TextColor = DralaVio.Common.UserInterface.objColorFgButton;
            btnPhoto8.TextColor = DralaVio.Common.UserInterface.objColorFgButton;
            btnPhoto9.TextColor = DralaVio.Common.UserInterface.objColorFgButton;
            btnPhoto10.TextColor = DralaVio.Common.UserInterface.objColorFgButton;
            btnData.BackgroundColor = DralaVio.Common.UserInterface.objColorBgStatus;
            btnPhoto1.BackgroundColor = DralaVio.Common.UserInterface.objColorBgStatus;
            btnPhoto2.BackgroundColor = DralaVio.Common.UserInterface.objColorBgStatus;
            btnPhoto3.BackgroundColor = DralaVio.Common.UserInterface.objColorBgStatus;
            btnPhoto4.BackgroundColor = DralaVio.Common.UserInterface.objColorBgStatus;
            btnPhoto5.BackgroundColor = DralaVio.Common.UserInterface.objColorBgStatus;
            btnPhoto6.BackgroundColor = DralaVio.Common.UserInterface.objColorBgStatus;
            btnPhoto7.BackgroundColor = DralaVio.Common.UserInterface.objColorBgStatus;
            btnPhoto8.BackgroundColor = DralaVio.Common.UserInterface.objColorBgStatus;
            btnPhoto9.BackgroundColor = DralaVio.Common.UserInterface.objColorBgStatus;
            btnPhoto10.BackgroundColor = DralaVio.Common.UserInterface.objColorBgStatus;
            // The selected colours are set after the reset, so they override the default just
            // given to this button.
            btnSelected.TextColor = DralaVio.Common.UserInterface.objColorFgSelected;
            btnSelected.BackgroundColor = DralaVio.Common.UserInterface.objColorBgSelected;
        }

        /// <summary>
        /// Each section button maps to a fixed part number, from 0 for data up to 10 for the last
        /// photo.
        /// </summary>
        protected void btnData_OnButtonClicked(object sender, EventArgs e)
        {
            GotoPart_Clicked(0, ref btnData);
        }

        protected void btnPhoto1_OnButtonClicked(object sender, EventArgs e)
        {
            GotoPart_Clicked(1, ref btnPhoto1);
        }

        protected void btnPhoto2_OnButtonClicked(object sender, EventArgs e)
        {
            GotoPart_Clicked(2, ref btnPhoto2);
        }

        protected void btnPhoto3_OnButtonClicked(object sender, EventArgs e)
        {
            GotoPart_Clicked(3, ref btnPhoto3);
        }

        protected void btnPhoto4_OnButtonClicked(object sender, EventArgs e)
        {
            GotoPart_Clicked(4, ref btnPhoto4);
        }

        protected void btnPhoto5_OnButtonClicked(object sender, EventArgs e)
        {
            GotoPart_Clicked(5, ref btnPhoto5);
        }

        protected void btnPhoto6_OnButtonClicked(object sender, EventArgs e)
        {
            GotoPart_Clicked(6, ref btnPhoto6);
        }

        protected void btnPhoto7_OnButtonClicked(object sender, EventArgs e)
        {
            GotoPart_Clicked(7, ref btnPhoto7);
        }

        protected void btnPhoto8_OnButtonClicked(object sender, EventArgs e)
        {
            GotoPart_Clicked(8, ref btnPhoto8);
        }

        protected void btnPhoto9_OnButtonClicked(object sender, EventArgs e)
        {
            GotoPart_Clicked(9, ref btnPhoto9);
        }

        protected void btnPhoto10_OnButtonClicked(object sender, EventArgs e)
        {
            GotoPart_Clicked(10, ref btnPhoto10);
        }
		
        /// <summary>
        /// Flips the item list's visibility, updates the toggle text to name the next action, and
        /// forces a layout pass. Nothing changes while a popup is active. It contains no await and
        /// always returns true.
        /// </summary>
        protected async Task<bool> ShowItemList_Clicked()
		{
			if (!IsPopupActive())
			{			
		        // When bInitialized is false, the current ShowItemList value is only applied to
		        // the label and grid, not flipped.
		        if (bInitialized == true)
		        {
		            ShowItemList = !ShowItemList;
		        }
		        if (ShowItemList == true)
		        {
		            objShowItemList.Text = "Hide List";
		        }
		        else
		        {
		            objShowItemList.Text = "Show List";
		        }
		        objGridListView.IsVisible = ShowItemList;
				// Page_SizeChanged is called directly, with a throwaway sender, so the layout is
				// recomputed once the list grid's visibility has changed.
				Page_SizeChanged(new object(), new EventArgs());
			}
			return true;
		}

        /// <summary>
        /// Opens the settings popup when popups are enabled. Otherwise it offers the same choices
        /// in an action sheet and runs the handler whose label was picked. Every path in this
        /// method returns true, because the two awaited handlers also return true.
        /// </summary>
        protected async Task<bool> Settings_Clicked()
        {
            bool bOK = true;
            List<string> lst = new List<string>();
            string[] arr;
            string strResult = "";
            string strSortOrder;
            string strShowNonCore;
            string strShowNonEssential;
            string strContinuousMode;
            string strLargeText;
            if (UserInterface.ShowPopups == true)
            {
                ShowPopup_Settings();
            }
            else
            {
                // Each label names the action that picking it will perform, which is the opposite
                // of the current state. For example, when SortOrderAlpha is true, the entry offers
                // the predefined numeric order.
                if (SortOrderAlpha == true)
                {
                    strSortOrder = "Sort Items by Predefined Numeric Order";
                }
                else
                {
                    strSortOrder = "Sort Items by Alphabetic Order";
                }
                if (ShowNonCore == true)
                {
                    strShowNonCore = "Hide Non-Core Items";
                }
                else
                {
                    strShowNonCore = "Show Non-Core Items";
                }
                if (ShowNonEssential == true)
                {
                    // iOS gets short labels, and other platforms get labels that also list the
                    // fields affected.
                    if (UserInterface.DeviceType_iOS == true)
                    {
                        strShowNonEssential = "Hide Non-Essential Information";
                    }
                    else
                    {
                        strShowNonEssential = "Hide Non-Essential Information (Component Type, Action Type, UOM, Total Cost and Component Life)";
                    }
                }
                else
                {
                    if (UserInterface.DeviceType_iOS == true)
                    {
                        strShowNonEssential = "Show Non-Essential Information";
                    }
                    else
                    {
                        strShowNonEssential = "Show Non-Essential Information (Component Type, Action Type, UOM, Total Cost and Component Life)";
                    }
                }
                if (ContinuousMode == true)
                {
                    if (UserInterface.DeviceType_iOS == true)
                    {
                        strContinuousMode = "Use Single Selection Mode";
                    }
                    else
                    {
                        strContinuousMode = "Use Single Selection Mode (for Component Number, Existing Component Name, Replacement Component Name, Condition and Priority)";
                    }
                }
                else
                {
                    if (UserInterface.DeviceType_iOS == true)
                    {
                        strContinuousMode = "Use Continuous Selection Mode";
                    }
                    else
                    {
                        strContinuousMode = "Use Continuous Selection Mode (for Component Number, Existing Component Name, Replacement Component Name, Condition and Priority)";
                    }
                }
                if (LargeText == true)
                {
                    strLargeText = "Use Small Font Size";
                }
                else
                {
                    strLargeText = "Use Large Font Size";
                }
                // The section headers are added only off iOS. They match none of the label
                // strings, so picking one, or cancelling, falls through every branch below and
                // changes nothing.
                if (UserInterface.DeviceType_iOS == false)
                {
                    lst.Add("ITEM LIST ────────────────────");
                }
                lst.Add(strSortOrder);
                lst.Add(strShowNonCore);
                if (UserInterface.DeviceType_iOS == false)
                {
                    lst.Add("DETAIL SECTION ────────────────────");
                }
                lst.Add(strShowNonEssential);
                lst.Add(strContinuousMode);
                if (UserInterface.DeviceType_iOS == false)
                {
                    lst.Add("GENERAL ────────────────────");
                }
                lst.Add(strLargeText);
                arr = lst.ToArray();
                strResult = await DralaVio.Common.UserInterface.ActionSheet_Select("CHANGE A SETTING", arr);
                // The result is matched by exact string comparison against the labels built above,
                // so any change to a label text stays consistent here.
                if (strResult == strSortOrder)
                {
                    bOK = await SortOrderAlpha_Clicked();
                }
                else if (strResult == strShowNonCore)
                {
                    bOK = await ShowNonCore_Clicked();
                }
                else if (strResult == strShowNonEssential)
                {
                    ShowNonEssential_Clicked();
                }
                else if (strResult == strContinuousMode)
                {
                    // Continuous mode is only flipped here. No list refill or redraw follows it.
                    ContinuousMode = !ContinuousMode;
                }
                else if (strResult == strLargeText)
                {
                    LargeText_Clicked();
                }
            }
            return bOK;
        }

        /// <summary>
        /// Flips the sort order, but only after initialisation, and then rebuilds the list. The
        /// refill comes after the flip so the new order is used, and ClearScreen runs after the
        /// refill. It always returns true.
        /// </summary>
        protected async Task<bool> SortOrderAlpha_Clicked()
        {
            bool bOK = true;
            if (bInitialized == true)
            {
                SortOrderAlpha = !SortOrderAlpha;
            }
            await lvAttributes_Fill();
            ClearScreen();
            return bOK;
        }

        /// <summary>
        /// Same sequence as SortOrderAlpha_Clicked, but it flips whether non-core items are
        /// included before refilling the list.
        /// </summary>
        protected async Task<bool> ShowNonCore_Clicked()
        {
            bool bOK = true;
            if (bInitialized == true)
            {
                ShowNonCore = !ShowNonCore;
            }
            await lvAttributes_Fill();
            ClearScreen();
            return bOK;
        }

        /// <summary>
        /// Shows the calculator only when four conditions all hold: the setting is on, an item is
        /// selected, the item is work, and the data part (0) is showing. In any other case the
        /// calculator view is hidden, even if the setting stays on.
        /// </summary>
        protected void ShowCalculator_Clicked()
        {
            if (bInitialized == true)
            {
                ShowCalculator = !ShowCalculator;
            }
			bool bShowCalculator = false;
			if (ShowCalculator == true && objSelectedItem != null)
			{
				if ((objSelectedItem.IsWork == true) && (intSelectedPhotoNumber == 0))
				{
					bShowCalculator = true;
				}
			}
            objContentViewCalc.IsVisible = bShowCalculator;
        }

        /// <summary>
        /// Hides the calculator view without touching the ShowCalculator setting, so a later
        /// ShowCalculator_Clicked with bInitialized false can show it again.
        /// </summary>
        protected void HideCalculator()
        {
            objContentViewCalc.IsVisible = false;
        }

        /// <summary>
        /// Flips the setting when initialised, then shows or hides five field groups together:
        /// attribute, action, cost, UOM and life. Each group has a label, a before-value entry and
        /// a current-value entry.
        /// </summary>
        protected void ShowNonEssential_Clicked()
        {
            if (bInitialized == true)
            {
                ShowNonEssential = !ShowNonEssential;
            }
            lblAttribute.IsVisible = ShowNonEssential;
            entAttribute_Before.IsVisible = ShowNonEssential;
            entAttribute.IsVisible = ShowNonEssential;
            lblAction.IsVisible = ShowNonEssential;
            entAction_Before.IsVisible = ShowNonEssential;
            entAction.IsVisible = ShowNonEssential;
            lblCost.IsVisible = ShowNonEssential;
            entCost_Before.IsVisible = ShowNonEssential;
            entCost.IsVisible = ShowNonEssential;
            lblUOM.IsVisible = ShowNonEssential;
            entUOM_Before.IsVisible = ShowNonEssential;
            entUOM.IsVisible = ShowNonEssential;
			lblLife.IsVisible = ShowNonEssential;
			entLife_Before.IsVisible = ShowNonEssential;
			entLife.IsVisible = ShowNonEssential;
		}

        /// <summary>
        /// Flips LargeText when initialised and applies one of two size sets across the page. Large
        /// text uses font sizes 22 and 18 with heights 46, 56 and 50. Normal text uses 18 and 14
        /// with heights 38, 46 and 40. The initial values declared at the top are overwritten in
        /// both branches.
        /// </summary>
        protected void LargeText_Clicked()
        {
            double dSmall = 18;
            double dMedium = 14;
            double dNormal = 14;
            double dNormalSmall = 14;
            double dLarge = 14;
            int heightNormalSmall;
            int heightNormal;
            int heightLarge;
            if (bInitialized == true)
            {
                LargeText = !LargeText;
            }
            if (LargeText == true)
            {
                dSmall = 22;
                dMedium = 18;
                dNormal = 18;
                dNormalSmall = 18;
                dLarge = 18;
                heightNormalSmall = 46;
                heightNormal = 56;
                heightLarge = 50;
            }
            else
            {
                dSmall = 18;
                dMedium = 14;
                dNormal = 14;
                dNormalSmall = 14;
                dLarge = 14;
                heightNormalSmall = 38;
                heightNormal = 46;
                heightLarge = 40;
            }
            // Section buttons and most other buttons use dNormal. Headers use dSmall, labels use
            // dMedium, and entries use dNormalSmall. Date pickers and editors use dLarge.
            btnData.FontSize = dNormal;
            btnPhoto1.FontSize = dNormal;
            btnPhoto2.FontSize = dNormal;
            btnPhoto3.FontSize = dNormal;
            btnPhoto4.FontSize = dNormal;
            btnPhoto5.FontSize = dNormal;
            btnPhoto6.FontSize = dNormal;
            btnPhoto7.FontSize = dNormal;
            btnPhoto8.FontSize = dNormal;
            btnPhoto9.FontSize = dNormal;
            btnPhoto10.FontSize = dNormal;
            lblHeaderPropertyAttribute.FontSize = dSmall;
			lblHeaderPropertyAttributeMode.FontSize = dMedium;
            lblHeaderName.FontSize = dMedium;
            lblHeaderBefore.FontSize = dMedium;
            lblHeaderAfter.FontSize = dMedium;
			lblLocation.FontSize = dMedium;
			lblAttribute.FontSize = dMedium;
			lblValue.FontSize = dMedium;
			lblValueNew.FontSize = dMedium;
			lblAction.FontSize = dMedium;
			lblCondition.FontSize = dMedium;
            lblPriority.FontSize = dMedium;
            lblQuantity.FontSize = dMedium;
            lblUOM.FontSize = dMedium;
			lblCost.FontSize = dMedium;
			lblLife.FontSize = dMedium;
            lblActionDate.FontSize = dMedium;
            lblCompleted.FontSize = dMedium;
            lblHeaderPhoto.FontSize = dSmall;
            lblFileName.FontSize = dMedium;
            lblDescription.FontSize = dMedium;
            btnLocation_Before.FontSize = dNormal;
            entAttribute_Before.FontSize = dNormalSmall;
            btnValue_Before.FontSize = dNormal;
            btnValueNew_Before.FontSize = dNormal;
            entAction_Before.FontSize = dNormalSmall;
            btnCondition_Before.FontSize = dNormal;
            btnPriority_Before.FontSize = dNormal;
            btnQuantity_Before.FontSize = dNormalSmall;
			entUOM_Before.FontSize = dNormalSmall;
			entCost_Before.FontSize = dNormalSmall;
			entLife_Before.FontSize = dNormalSmall;
            dpActionDate_Before.FontSize = (float)dLarge;
            btnLocation.FontSize = dNormal;
            entAttribute.FontSize = dNormalSmall;
            btnValue.FontSize = dNormal;
            entValue.FontSize = dNormalSmall;
            edValue.FontSize = dLarge;
            dpValue.FontSize = (float)dLarge;
            btnValueNew.FontSize = dNormal;
            entAction.FontSize = dNormalSmall;
            btnCondition.FontSize = dNormal;
            btnPriority.FontSize = dNormal;
            entQuantity.FontSize = dNormalSmall;
			entUOM.FontSize = dNormalSmall;
			entCost.FontSize = dNormalSmall;
			entLife.FontSize = dNormalSmall;
            dpActionDate.FontSize = (float)dLarge;
            btnActionDate.FontSize = dNormalSmall;
            edFileName.FontSize = dLarge;
            entDescription.FontSize = dNormalSmall;
            btnValueVR.FontSize = dNormal;
            btnQuantityVR.FontSize = dNormal;
			// The backspace key gets only a height here, the same height as the field rows, while
			// the other calculator keys get a font size and the taller heightNormal.
			btnCalcBackSpace.HeightRequest = heightNormalSmall;
			btnCalcClear.FontSize = dNormal;
			btnCalc0.FontSize = dNormal;
			btnCalc1.FontSize = dNormal;
			btnCalc2.FontSize = dNormal;
			btnCalc3.FontSize = dNormal;
			btnCalc4.FontSize = dNormal;
			btnCalc5.FontSize = dNormal;
			btnCalc6.FontSize = dNormal;
			btnCalc7.FontSize = dNormal;
			btnCalc8.FontSize = dNormal;
			btnCalc9.FontSize = dNormal;
			btnCalcDecimalPoint.FontSize = dNormal;
			btnCalcEquals.FontSize = dNormal;
			btnCalcPlus.FontSize = dNormal;
			btnCalcMinus.FontSize = dNormal;
			btnCalcMultiply.FontSize = dNormal;
			btnCalcDivide.FontSize = dNormal;
            btnFilter.FontSize = dNormal;
            btnFind.FontSize = dNormal;
            // The setting is copied onto each group and each cell in lstGroupsLV, so the list rows
            // follow the same size as the rest of the page.
            foreach (PropertyAttributeGroupData grpData in lstGroupsLV)
            {
                grpData.LargeText = LargeText;
                foreach (PropertyAttributeCellData cellData in grpData)
                {
                    cellData.LargeText = LargeText;
                }
            }
            lblCountMatching.FontSize = dMedium;
            lblCountRecorded.FontSize = dMedium;
            btnSelectPhoto.FontSize = dNormal;
            btnCamera.FontSize = dNormal;
            btnSelectAll.FontSize = dNormal;
            btnUnselectAll.FontSize = dNormal;
            btnSave.FontSize = dNormal;
            btnNew.FontSize = dNormal;
            btnDelete.FontSize = dNormal;
			lblStatus.FontSize = dMedium;
            // Field rows use heightNormalSmall, calculator keys use heightNormal, and the close
            // key uses heightLarge. In large mode these are 46, 56 and 50.
            btnLocation_Before.HeightRequest = heightNormalSmall;
			entAttribute_Before.HeightRequest = heightNormalSmall;
			btnValue_Before.HeightRequest = heightNormalSmall;
			btnValueNew_Before.HeightRequest = heightNormalSmall;
			entAction_Before.HeightRequest = heightNormalSmall;
			btnCondition_Before.HeightRequest = heightNormalSmall;
			btnPriority_Before.HeightRequest = heightNormalSmall;
			btnQuantity_Before.HeightRequest = heightNormalSmall;
			entUOM_Before.HeightRequest = heightNormalSmall;
			entCost_Before.HeightRequest = heightNormalSmall;
			entLife_Before.HeightRequest = heightNormalSmall;
			dpActionDate_Before.HeightRequest = heightNormalSmall;
			btnActionDate.HeightRequest = heightNormalSmall;
            btnLocation.HeightRequest = heightNormalSmall;
			entAttribute.HeightRequest = heightNormalSmall;
			btnValue.HeightRequest = heightNormalSmall;
			entValue.HeightRequest = heightNormalSmall;
			dpValue.HeightRequest = heightNormalSmall;
			btnValueNew.HeightRequest = heightNormalSmall;
			entAction.HeightRequest = heightNormalSmall;
			btnCondition.HeightRequest = heightNormalSmall;
            btnPriority.HeightRequest = heightNormalSmall;
			entQuantity.HeightRequest = heightNormalSmall;
			entUOM.HeightRequest = heightNormalSmall;
			entCost.HeightRequest = heightNormalSmall;
			entLife.HeightRequest = heightNormalSmall;
			dpActionDate.HeightRequest = heightNormalSmall;
			entDescription.HeightRequest = heightNormalSmall;
			imgQuantityCalc.HeightRequest = heightNormalSmall;
			btnValueVR.HeightRequest = heightNormalSmall;
			btnQuantityVR.HeightRequest = heightNormalSmall;
			btnCalc0.HeightRequest = heightNormal;
			btnCalc1.HeightRequest = heightNormal;
			btnCalc2.HeightRequest = heightNormal;
			btnCalc3.HeightRequest = heightNormal;
			btnCalc4.HeightRequest = heightNormal;
			btnCalc5.HeightRequest = heightNormal;
			btnCalc6.HeightRequest = heightNormal;
			btnCalc7.HeightRequest = heightNormal;
			btnCalc8.HeightRequest = heightNormal;
			btnCalc9.HeightRequest = heightNormal;
			btnCalcDecimalPoint.HeightRequest = heightNormal;
			btnCalcEquals.HeightRequest = heightNormal;
			btnCalcPlus.HeightRequest = heightNormal;
			btnCalcMinus.HeightRequest = heightNormal;
			btnCalcMultiply.HeightRequest = heightNormal;
			btnCalcDivide.HeightRequest = heightNormal;
			btnCalcClear.HeightRequest = heightNormal;
			btnCalcClose.HeightRequest = heightLarge;
        }

        /// <summary>
        /// Opens help only when no popup is active, so help cannot open over a popup.
        /// </summary>
        protected void ShowHelp_Clicked()
        {
			if (!IsPopupActive())
			{			
	            UserInterface.OpenHelp();
			}
        }

        /// <summary>
        /// Opens the filter chooser in "apply" mode by setting bApplyFilter before either path
        /// runs. The popup path returns true, and the action sheet path returns SelectFilter's
        /// result, which is always true.
        /// </summary>
        protected async Task<bool> btnFilter_OnButtonClicked()
		{
			bool bOK = true;
			bApplyFilter = true;
			if (UserInterface.ShowPopups == true)
			{
				ShowPopup_Menu(PopupMenu.PopupType.PA_Filter);
			}
			else
			{
				bOK = await SelectFilter();
			}
			return bOK;
		}

        /// <summary>
        /// Uses the same chooser as the filter button but clears bApplyFilter, so the choice
        /// scrolls to a category instead of filtering. The popup path returns false, and the action
        /// sheet path returns true.
        /// </summary>
        protected async Task<bool> btnFind_OnButtonClicked()
        {
            bool bOK = false;
			bApplyFilter = false;
            if (UserInterface.ShowPopups == true)
            {
                ShowPopup_Menu(PopupMenu.PopupType.PA_Filter);
            }
            else
            {
                bOK = await SelectFilter();
            }
			return bOK;
		}

        /// <summary>
        /// Builds the menu for both filter and find mode, shows it with the current filter text
        /// passed as the current choice, and acts on a valid result. It always returns true.
        /// </summary>
        protected async Task<bool> SelectFilter()
		{
            string[] arr;
            string strResult;
            string strCurrent = btnFilter.Text;
            IList<EntityClassification> iCollClassification = objModule.FindClassification();
            List<string> lst = new List<string>();
            // Filter mode starts with the three general views. Find mode offers only the property
            // attributes entry, which FindGroup maps to its group heading.
            if (bApplyFilter == true)
            {
                lst.Add(strShowAllAttributes);
                lst.Add(strShowPropertyAttributes);
                lst.Add(strShowMaintenance);
            }
            else
            {
                lst.Add(strShowPropertyAttributes);
            }
            if (Common.UserInterface.DeviceType_iOS == false)
            {
                lst.Add("BUILDING COMPONENT CATEGORIES " + DralaVio.Common.UserInterface.GetAction_Separator_VeryShort());
            }
            else
            {
                lst.Add(Common.UserInterface.GetAction_Separator());
            }
            // A classification is listed, in upper case, only if three lookups succeed. It needs a
            // rate classification, that record's lookup rate must exist, and that rate's
            // collection must yield at least one lookup attribute under the current ShowNonCore
            // setting.
            foreach (EntityClassification entClassification in iCollClassification)
            {
                int intClassificationId = entClassification.Id;
                IList<EntityRateClassification> iCollRateClassification = objModule.FindRateClassification_ClassificationId(intClassificationId);
                if (iCollRateClassification.Count > 0)
                {
                    // Only the first rate classification and the first lookup rate are used. Any
                    // further matches are ignored.
                    int intLookupRate_Id = iCollRateClassification.First().LookupRate_Id;
                    IList<EntityLookupRate> iCollLookupRate = objModule.FindLookupRates(intLookupRate_Id);
                    if (iCollLookupRate.Count > 0)
                    {
                        //---- Collection
                        string strCollection = iCollLookupRate.First().Collection;
                        //---- Corresponding Attributes
                        IList<EntityLookupAttribute> iCollAttributes = objModule.FindLookupAttributes(ShowNonCore, strCollection);
                        if (iCollAttributes.Count > 0)
                        {
                            lst.Add(entClassification.Name.ToUpper());
                        }
                    }
                }
            }
            // Filter mode also adds recorded and not-recorded entries, a non-core entry when
            // non-core items are shown, and the fixed energy entries, with separators between the
            // groups.
            if (bApplyFilter == true)
            {
                lst.Add(DralaVio.Common.UserInterface.GetAction_Separator());
                lst.Add(strShowRecorded);
                lst.Add(strShowNotRecorded);
                if (ShowNonCore == true)
                {
                    lst.Add(DralaVio.Common.UserInterface.GetAction_Separator());
                    lst.Add(strShowNonCore);
                }
                lst.Add(DralaVio.Common.UserInterface.GetAction_Separator());
                lst.Add("ENERGY - ALL");
                lst.Add("ENERGY - CLASSIFICATION");
                lst.Add("ENERGY - GENERAL");
                lst.Add("ENERGY - WALLS");
                lst.Add("ENERGY - WINDOWS");
                lst.Add("ENERGY - DOORS");
                lst.Add("ENERGY - FLOORS");
                lst.Add("ENERGY - ROOFS");
                lst.Add("ENERGY - MAIN HEATING");
                lst.Add("ENERGY - SECONDARY HEATING");
                lst.Add("ENERGY - WATER HEATING");
                lst.Add("ENERGY - ENERGY SAVING");
            }
            arr = lst.ToArray();
			if (bApplyFilter == true)
			{
				strResult = await DralaVio.Common.UserInterface.ActionSheet_SelectBulleted("APPLY A FILTER", strCurrent, arr);
			}
			else
			{
                strResult = await DralaVio.Common.UserInterface.ActionSheet_SelectBulleted("FIND A CATEGORY", strCurrent, arr);
			}
			// A result that fails IsActionValid leaves everything unchanged.
			if (DralaVio.Common.UserInterface.IsActionValid(strResult) == true)
			{
				if (bApplyFilter == true)
				{
					// In filter mode the choice becomes the filter button's text before the list
					// is refilled and the screen cleared. That text is also passed as the current
					// choice the next time the menu opens.
					btnFilter.Text = strResult;
					await lvAttributes_Fill();
					ClearScreen();
				}
				else
				{
					FindGroup(strResult);
				}
			}
			return true;
		}
		
        /// <summary>
        /// Scrolls the list to the first group whose Classification contains strGroup. The match is
        /// a plain substring test, so the first group in list order that contains the text wins. If
        /// no group matches, nothing happens.
        /// </summary>
        protected void FindGroup(string strGroup)
        {
            PropertyAttributeGroupData grpData = null;
            PropertyAttributeCellData cellData = null;
            bool bFound = false;
            // The menu entry for property attributes is turned into its group heading, because the
            // menu text and the heading differ.
            if (strGroup == strShowPropertyAttributes)
            {
                strGroup = "PROPERTY ATTRIBUTES";
            }
            foreach (PropertyAttributeGroupData iCurGrpData in lstGroupsLV)
            {
                if (iCurGrpData.Classification.Contains(strGroup) == true)
                {
                    bFound = true;
                    grpData = iCurGrpData;
                    cellData = iCurGrpData.First();
                    break;
                }
            }
            if (bFound == true)
            {
                // Scrolls without animation so the first cell of the group sits at the top of the
                // list.
                lvAttributes.ScrollTo(cellData, grpData, ScrollToPosition.Start, false);
            }
        }
		
        /// <summary>
        /// Empties both operands and the operator. The next digit then starts a new number instead
        /// of extending the quantity shown.
        /// </summary>
        protected void InitCalculator()
		{
			strCalcValue1 = "";
            strCalcOperator = "";
            strCalcValue2 = "";
		}
	        
        /// <summary>
        /// Both the calculator image and the close key reset the calculator state and then toggle
        /// its visibility, so reopening it always starts with a new calculation.
        /// </summary>
        protected void imgQuantityCalc_OnButtonClicked(object sender, EventArgs e)
        {
			InitCalculator();
            ShowCalculator_Clicked();
		}
		
        protected void btnCalcClose_OnButtonClicked(object sender, EventArgs e)
        {
			InitCalculator();
            ShowCalculator_Clicked();
		}

    	/// <summary>
    	/// Handles one calculator key, using the key's text to choose an action, then writes the
    	/// result into entQuantity. For example, the keys 1 2 + 3 = show 1, 12, 12, 3 and then 15,
    	/// and 15 becomes the first operand. Pressing * 2 = next shows 30.
    	/// </summary>
    	protected void btnCalc_OnButtonClicked(object sender, EventArgs e)
        {
			string strText = (sender as ButtonEx).Text;
			string strValue = "";
			// The display starts as the current quantity text, so a key that changes nothing
			// writes back the same text.
			strValue = entQuantity.Text;
			if ("0123456789.".Contains(strText) == true)
			{
				// Once a first operand and an operator exist, digits build the second operand, and
				// only that operand is displayed.
				if (strCalcValue1 != "" && strCalcOperator != "")
				{
					strCalcValue2 = strCalcValue2 + strText;
					strValue = strCalcValue2;
				}
				else
				{
					// With no first operand yet, the existing quantity is dropped and the digit
					// starts a new number. For example, a quantity of 5 followed by the key 1
					// shows 1, not 51.
					if (strCalcValue1.Length == 0)
					{
						strValue = "";
					}
					strValue = strValue + strText;
					strCalcValue1 = strCalcValue1 + strText;
				}
			}
			else if ("+-*ᵡ/÷".Contains(strText) == true)
			{
				// An operator is taken only right after a first operand, when neither an operator
				// nor a second operand is present. Further operator presses are ignored until "=",
				// so the operator cannot be replaced.
				if (strCalcValue1 != "" && strCalcOperator == "" && strCalcValue2 == "")
				{
					strCalcOperator = strText;
				}
			}
			else if (strText == "=")
			{
				// Nothing is evaluated until both operands and the operator are present and both
				// operands read as numbers, so pressing "=" early leaves the display unchanged.
				double dblValue1 = 0;
				// Both operands are parsed with the current culture's decimal separator turned
				// into "." and then read as invariant. The result's ToString uses the current
				// culture, so it parses again if it is used in a chained calculation.
				double dblValue2 = 0;
				if (strCalcValue1 != "" && strCalcOperator != "" && strCalcValue2 != ""
					&& double.TryParse(strCalcValue1.Replace(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dblValue1)
					&& double.TryParse(strCalcValue2.Replace(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dblValue2))
				{
					if (strCalcOperator == "+")
					{
						strValue = (dblValue1 + dblValue2).ToString();
					}
					else if (strCalcOperator == "-")
					{
						strValue = (dblValue1 - dblValue2).ToString();
					}
					else if (strCalcOperator == "*" || strCalcOperator == "ᵡ")
					{
						strValue = (dblValue1 * dblValue2).ToString();
					}
					else if (strCalcOperator == "/" || strCalcOperator == "÷")
					{
						strValue = (dblValue1 / dblValue2).ToString();
					}
					// The result becomes the first operand and the operator and second operand are
					// cleared, so the next operator continues from it.
					strCalcValue1 = strValue;
					strCalcOperator = "";
					strCalcValue2 = "";
				}
			}
			else if (strText == "Clear")
			{
				strCalcValue1 = "";
	            strCalcOperator = "";
	            strCalcValue2 = "";
				strValue = "0";
			}
			else if (strText == "BS" || strText == "←")
			{
				if (strValue.Length > 0)
				{
					strValue = DralaVio.Core.Modules.General.Left(strValue, strValue.Length - 1);
					strCalcValue1 = strValue;
					strCalcOperator = "";
					strCalcValue2 = "";
		            if (strValue.Length == 0)
					{
						strValue = "0";
					}
				}
				else
				{
					strCalcValue1 = "";
					strCalcOperator = "";
					strCalcValue2 = "";
					strValue = "0";
				}
			}
			// The quantity entry gets the status background when the selected item already has
			// attribute or work data, and the default button background otherwise. This is
			// reapplied on every key press.
			Color bgColor = UserInterface.objColorBgButton;
			if (objSelectedItem != null)
			{
				if (objSelectedItem.HasExistingDataAttribute == true || objSelectedItem.HasExistingDataWork == true)
				{
					bgColor = UserInterface.objColorBgStatus;
				}
			}
			entQuantity.BackgroundColor = bgColor;
			entQuantity.Text = strValue;
		}
    }
}
