/*
 * Handles the taps and button clicks of the energy assessment master page and passes each one to
 * the shared navigation, popup, scroll, validation and save helpers of the partial class. Page
 * changes work on integer page indexes, taken from intPageIndex, intPageIndexPrevious and the
 * selected entry of lvEnergyPages. Those indexes are adjusted against the IsEnabled flags in
 * lstEnergyPages and the bShowEnergyPagesAll and bShowEnergyPagesBP modes before
 * lvEnergyPages_Navigate is called. Validation and saving call SetData first, so the values on
 * screen are written before ValidateData or the Save methods run. The Prev, Next and part handlers
 * do nothing while mMasterEnergy is null.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

using Rg.Plugins.Popup.Extensions;

using DralaVio.Common;
using DralaVio.ViewModels;
using DralaVio.Util;

using DralaVio.Core.Modules;

using static DralaVio.ViewModels.PopupMenu;

namespace DralaVio.Pages
{
    public partial class Energy_Master : ContentPage
    {

        #region On Tapped Events

        /// <summary>
        /// Acts only while RdSAP_994.EnableContent is true, and clears AttachmentDescription before
        /// the alternate navigation to page index 25, so that page starts with an empty
        /// description.
        /// </summary>
        protected void OnCamera_Tapped(object sender, EventArgs e)
        {

            if (RdSAP_994.EnableContent)
            {

                RdSAP_994.AttachmentDescription = "";
                lvEnergyPages_NavigateAlt(25);

            }
        }

        /// <summary>
        /// Uses the same EnableContent guard as the camera tap, but opens page index 24 and leaves
        /// AttachmentDescription as it is.
        /// </summary>
        protected void OnNotes_Tapped(object sender, EventArgs e)
        {

            if (RdSAP_994.EnableContent)
            {
                lvEnergyPages_NavigateAlt(24);
            }
        }



        /// <summary>
        /// The image's FileName doubles as the menu state. "ExpandedIndicator" means the list is
        /// expanded, so a tap collapses it; any other value leads to ExpandAll.
        /// </summary>
        protected void OnPopupMenuCollapse_Tapped(object sender, EventArgs e)
        {

            if (imgPopupMenuCollapse.FileName == "ExpandedIndicator")
            {
                PopupMenu.CollapseAll(ref lstPopupMenu);
                imgPopupMenuCollapse.FileName = "CollapsedIndicator";
            }
            else
            {
                PopupMenu.ExpandAll(ref lstPopupMenu);
                imgPopupMenuCollapse.FileName = "ExpandedIndicator";
            }

            // Source is rebuilt from the FileName just set, so the icon shown matches the new
            // state.
            imgPopupMenuCollapse.Source = ImageSource.FromFile(imgPopupMenuCollapse.FileName);

        }


        #endregion


        #region Button Events

        protected void btnPopupMenuCancel_OnButtonClicked(object sender, EventArgs e)
        {
            // HidePopups(true) closes the popup, and lstDataValidationErrors is replaced with a
            // new empty list, dropping the errors gathered before.
            HidePopups(true);
            lstDataValidationErrors = new List<string>();
        }



        /// <summary>
        /// Finds the first entry, in list order, whose Name starts with strChar1; if there is none,
        /// it takes the first entry starting with strChar2. StartsWith here is case-sensitive, so a
        /// name beginning with a lower-case "a" does not match "A". Example: with "A" and "B" and
        /// no name starting with A, the first B entry is scrolled to. If neither letter matches,
        /// the list does not move.
        /// </summary>
        protected void btnPopupMenuJump_Clicked(string strChar1, string strChar2)
        {

            PopupMenuCellData objPMCD = null;

            foreach (PopupMenuCellData i in lstPopupMenu)
            {

                if (i.Name.StartsWith(strChar1) == true)
                {
                    objPMCD = i;
                    break;
                }

            }

            if (objPMCD == null)
            {

                foreach (PopupMenuCellData i in lstPopupMenu)
                {

                    if (i.Name.StartsWith(strChar2) == true)
                    {
                        objPMCD = i;
                        break;
                    }

                }

            }

            if (objPMCD != null)
            {
                // MakeVisible without animation scrolls only as far as needed to bring the found
                // entry into view.
                lvPopupMenu.ScrollTo(objPMCD, ScrollToPosition.MakeVisible, false);
            }



        }



        /// <summary>
        /// Each jump button covers one letter pair, from A/B through Y/Z, so thirteen buttons span
        /// the alphabet. The second letter is used only when no entry starts with the first.
        /// </summary>
        protected void btnPopupMenuJumpA_OnButtonClicked(object sender, EventArgs e)
        {
            btnPopupMenuJump_Clicked("A", "B");
        }

        protected void btnPopupMenuJumpC_OnButtonClicked(object sender, EventArgs e)
        {
            btnPopupMenuJump_Clicked("C", "D");
        }

        protected void btnPopupMenuJumpE_OnButtonClicked(object sender, EventArgs e)
        {
            btnPopupMenuJump_Clicked("E", "F");
        }

        protected void btnPopupMenuJumpG_OnButtonClicked(object sender, EventArgs e)
        {
            btnPopupMenuJump_Clicked("G", "H");
        }


        protected void btnPopupMenuJumpI_OnButtonClicked(object sender, EventArgs e)
        {
            btnPopupMenuJump_Clicked("I", "J");
        }

        protected void btnPopupMenuJumpK_OnButtonClicked(object sender, EventArgs e)
        {
            btnPopupMenuJump_Clicked("K", "L");
        }

        protected void btnPopupMenuJumpM_OnButtonClicked(object sender, EventArgs e)
        {
            btnPopupMenuJump_Clicked("M", "N");
        }

        protected void btnPopupMenuJumpO_OnButtonClicked(object sender, EventArgs e)
        {
            btnPopupMenuJump_Clicked("O", "P");
        }


        protected void btnPopupMenuJumpQ_OnButtonClicked(object sender, EventArgs e)
        {
            btnPopupMenuJump_Clicked("Q", "R");
        }

        protected void btnPopupMenuJumpS_OnButtonClicked(object sender, EventArgs e)
        {
            btnPopupMenuJump_Clicked("S", "T");
        }

        protected void btnPopupMenuJumpU_OnButtonClicked(object sender, EventArgs e)
        {
            btnPopupMenuJump_Clicked("U", "V");
        }

        protected void btnPopupMenuJumpW_OnButtonClicked(object sender, EventArgs e)
        {
            btnPopupMenuJump_Clicked("W", "X");
        }

        protected void btnPopupMenuJumpY_OnButtonClicked(object sender, EventArgs e)
        {
            btnPopupMenuJump_Clicked("Y", "Z");
        }



        /// <summary>
        /// Steps back one page. It needs mMasterEnergy, and it closes popups before choosing the
        /// target.
        /// </summary>
        protected void btnPrev_OnButtonClicked(object sender, EventArgs e)
        {

            if (mMasterEnergy != null)
            {

                HidePopups(false);

                bool bShowPrevious = false;


                // Page 31 reached from 27 returns to the photographs summary instead of a numbered
                // page and ends the method here.
                if (intPageIndex == 31 && intPageIndexPrevious == 27)
                {
                    lvEnergyPages_Navigate_PhotographsSummary();
                    return;
                }
                else if ((intPageIndex == 24 || intPageIndex == 25
                          || intPageIndex == 26 || intPageIndex == 27
                          || intPageIndex == 28 || intPageIndex == 29
                          || intPageIndex == 30 || intPageIndex == 31
                          || intPageIndex == 32))
                {
                    // Pages 24 to 32 go back to whatever index intPageIndexPrevious holds, rather
                    // than to the list entry before them.
                    bShowPrevious = true;
                }


                int intPageIndex_Previous = 0;
                if (bShowPrevious)
                {
                    intPageIndex_Previous = intPageIndexPrevious;
                }
                else
                {
                    // Dots are removed from the selected entry's PageIndex before parsing, so
                    // "1.4" becomes 14 and the target is 13. A selected EnergyCellData is required
                    // here.
                    intPageIndex_Previous = Convert.ToInt32((lvEnergyPages.SelectedItem as EnergyCellData).PageIndex.Replace(".", "")) - 1;

                    // In all-pages mode, disabled pages are skipped backwards. lstEnergyPages is
                    // indexed at page minus 1, so page 17 is tested through lstEnergyPages[16].
                    // The checks run from 17 down to 5 so that skips chain: stepping back from 18
                    // with pages 17 and 16 disabled gives 17 → 16 → 15. Because 14 is not tested,
                    // the chain stops there.
                    if (bShowEnergyPagesAll == true)
                    {

                        if (intPageIndex_Previous == 17 && lstEnergyPages[intPageIndex_Previous - 1].IsEnabled == false)
                        {
                            intPageIndex_Previous--;
                        }

                        if (intPageIndex_Previous == 16 && lstEnergyPages[intPageIndex_Previous - 1].IsEnabled == false)
                        {
                            intPageIndex_Previous--;
                        }

                        if (intPageIndex_Previous == 15 && lstEnergyPages[intPageIndex_Previous - 1].IsEnabled == false)
                        {
                            intPageIndex_Previous--;
                        }

                        if (intPageIndex_Previous == 13 && lstEnergyPages[intPageIndex_Previous - 1].IsEnabled == false)
                        {
                            intPageIndex_Previous--;
                        }

                        if (intPageIndex_Previous == 12 && lstEnergyPages[intPageIndex_Previous - 1].IsEnabled == false)
                        {
                            intPageIndex_Previous--;
                        }

                        if (intPageIndex_Previous == 5 && lstEnergyPages[intPageIndex_Previous - 1].IsEnabled == false)
                        {
                            intPageIndex_Previous--;
                        }


                    }
                    else
                    {
                        // In BP mode a step back onto 9 lands on 7, so pages 8 and 9 are passed
                        // over going backwards.
                        if (bShowEnergyPagesBP == true && intPageIndex_Previous == 9)
                        {
                            intPageIndex_Previous = 7;
                        }
                    }

                }

                lvEnergyPages_Navigate(intPageIndex_Previous, true);

            }


        }




        /// <summary>
        /// Steps forward from the selected entry's parsed PageIndex plus 1, and saves afterwards
        /// when AutoSave is on.
        /// </summary>
        protected void btnNext_OnButtonClicked(object sender, EventArgs e)
        {

            if (mMasterEnergy != null)
            {

                HidePopups(false);

                int intPageIndex_Next = Convert.ToInt32((lvEnergyPages.SelectedItem as EnergyCellData).PageIndex.Replace(".", "")) + 1;

                if (bShowEnergyPagesAll == true)
                {

                    // All-pages mode mirrors btnPrev with ascending checks, so skips chain upward.
                    // Example: a next of 12 with pages 12 and 13 disabled gives 12 → 13 → 14.
                    if (intPageIndex_Next == 5 && lstEnergyPages[intPageIndex_Next - 1].IsEnabled == false)
                    {
                        intPageIndex_Next++;
                    }

                    if (intPageIndex_Next == 12 && lstEnergyPages[intPageIndex_Next - 1].IsEnabled == false)
                    {
                        intPageIndex_Next++;
                    }

                    if (intPageIndex_Next == 13 && lstEnergyPages[intPageIndex_Next - 1].IsEnabled == false)
                    {
                        intPageIndex_Next++;
                    }

                    if (intPageIndex_Next == 15 && lstEnergyPages[intPageIndex_Next - 1].IsEnabled == false)
                    {
                        intPageIndex_Next++;
                    }

                    if (intPageIndex_Next == 16 && lstEnergyPages[intPageIndex_Next - 1].IsEnabled == false)
                    {
                        intPageIndex_Next++;
                    }

                    if (intPageIndex_Next == 17 && lstEnergyPages[intPageIndex_Next - 1].IsEnabled == false)
                    {
                        intPageIndex_Next++;
                    }

                    // A disabled page 23 is not skipped over. The index drops back to 22, which is
                    // the page just left, so Next stays where it is.
                    if (intPageIndex_Next == 23 && lstEnergyPages[intPageIndex_Next - 1].IsEnabled == false)
                    {
                        intPageIndex_Next--;
                    }


                }
                else
                {

                    if (bShowEnergyPagesBP == true)
                    {

                        // In BP mode 8 jumps to 10, matching the 9 → 7 rule in btnPrev.
                        if (intPageIndex_Next == 8)
                        {
                            intPageIndex_Next = 10;
                        }

                        // Moving to 12 while lstEnergyPages[4], the entry for page 5, is disabled
                        // gives 11, the page just left, so the click does not advance.
                        if (intPageIndex_Next == 12 && lstEnergyPages[4].IsEnabled == false)
                        {
                            intPageIndex_Next = 11;
                        }

                    }
                    else
                    {

                        // In the remaining mode, 46 with lstEnergyPages[8] disabled falls to 45,
                        // and 45 with lstEnergyPages[7] disabled falls to 44. Because the checks
                        // are in descending order, both can apply in one click, so from page 45
                        // Next can stay put or go back to 44.
                        if (intPageIndex_Next == 46 && lstEnergyPages[8].IsEnabled == false)
                        {
                            intPageIndex_Next--;
                        }

                        if (intPageIndex_Next == 45 && lstEnergyPages[7].IsEnabled == false)
                        {
                            intPageIndex_Next--;
                        }


                    }

                }


                lvEnergyPages_Navigate(intPageIndex_Next, true);


                // The save runs after the navigation, through the same handler as the Save button,
                // so SetData, validation and every save step run again on each Next.
                if (AutoSave == true)
                {
                    btnSave_OnButtonClicked(new object(), new EventArgs());
                }

            }


        }




        public void objScrollViewContent_Detail_GotoTop()
        {
            // Moves to the top without animation. The task is not awaited, so the method returns
            // before the scroll ends.
            objScrollViewContent_Detail.ScrollToAsync(0, 0, false);
        }




        /// <summary>
        /// Serves both Page Down (bPgDn true) and Page Up. On pages split into parts it picks the
        /// scroll view and layout height for the part shown: pages 14 and 15 go by the main heating
        /// part, 19 by water heating, 20 by energy saving and 44 by fuel bill. All other pages use
        /// the first view and layout.
        /// </summary>
        protected async void btnPgDn_ButtonClicked(bool bPgDn)
        {

            ScrollView objScrollViewContent = objScrollViewContent_Detail;

            // If a part index on a multi-part page matches no branch, the first view stays
            // selected but the height stays 0, so Page Down leaves the view where it is.
            double dblHeight = 0;


            if (intPageIndex == 14 || intPageIndex == 15)
            {

                if (intPartIndex_MainHeating1 == 1)
                {
                    objScrollViewContent = objScrollViewContent_Detail;
                    dblHeight = UserInterface.CurrentStackLayout1.Height;
                }
                else if (intPartIndex_MainHeating1 == 2)
                {
                    objScrollViewContent = objScrollViewContent_Detail2;
                    dblHeight = UserInterface.CurrentStackLayout2.Height;
                }

            }
            else if (intPageIndex == 19)
            {

                if (intPartIndex_WaterHeating == 1)
                {
                    objScrollViewContent = objScrollViewContent_Detail;
                    dblHeight = UserInterface.CurrentStackLayout1.Height;
                }
                else if (intPartIndex_WaterHeating == 2)
                {
                    objScrollViewContent = objScrollViewContent_Detail2;
                    dblHeight = UserInterface.CurrentStackLayout2.Height;
                }


            }
            else if (intPageIndex == 20)
            {

                if (intPartIndex_EnergySaving == 1)
                {
                    objScrollViewContent = objScrollViewContent_Detail;
                    dblHeight = UserInterface.CurrentStackLayout1.Height;
                }
                else if (intPartIndex_EnergySaving == 2)
                {
                    objScrollViewContent = objScrollViewContent_Detail2;
                    dblHeight = UserInterface.CurrentStackLayout2.Height;
                }
                else if (intPartIndex_EnergySaving == 3)
                {
                    objScrollViewContent = objScrollViewContent_Detail3;
                    dblHeight = UserInterface.CurrentStackLayout3.Height;
                }

            }
            else if (intPageIndex == 44)
            {

                if (intPartIndex_OA_FuelBillInfo == 1)
                {
                    objScrollViewContent = objScrollViewContent_Detail;
                    dblHeight = UserInterface.CurrentStackLayout1.Height;
                }
                else if (intPartIndex_OA_FuelBillInfo == 2)
                {
                    objScrollViewContent = objScrollViewContent_Detail2;
                    dblHeight = UserInterface.CurrentStackLayout2.Height;
                }
                else if (intPartIndex_OA_FuelBillInfo == 3)
                {
                    objScrollViewContent = objScrollViewContent_Detail3;
                    dblHeight = UserInterface.CurrentStackLayout3.Height;
                }
                else if (intPartIndex_OA_FuelBillInfo == 4)
                {
                    objScrollViewContent = objScrollViewContent_Detail4;
                    dblHeight = UserInterface.CurrentStackLayout4.Height;
                }
                else
                {
                    // Any fuel bill part index other than 1 to 4 uses the fifth view and layout.
                    objScrollViewContent = objScrollViewContent_Detail5;
                    dblHeight = UserInterface.CurrentStackLayout5.Height;
                }

            }
            else
            {
                objScrollViewContent = objScrollViewContent_Detail;
                dblHeight = UserInterface.CurrentStackLayout1.Height;
            }


            double dblScrollDistance;

            // The listed pages scroll 500 in landscape and 670 in portrait; all other pages scroll
            // 580 and 750. In each pair the value depends only on orientation, chosen by IIf.
            if (intPageIndex == 6 || intPageIndex == 7 || intPageIndex == 8
                    || intPageIndex == 10 || intPageIndex == 11 || intPageIndex == 12
                    || intPageIndex == 14 || intPageIndex == 15 || intPageIndex == 19
                    || intPageIndex == 20 || intPageIndex == 21
                    || intPageIndex == 28 || intPageIndex == 44)
            {

                //500, 670

                if (UserInterface.IsOrientationLandscape() == true)
                {
                    dblScrollDistance = General.IIf<int>(UserInterface.IsOrientationLandscape(), 500, 670);
                }
                else
                {
                    dblScrollDistance = General.IIf<int>(UserInterface.IsOrientationLandscape(), 500, 670);
                }


            }
            else
            {

                //580, 750

                if (UserInterface.IsOrientationLandscape() == true)
                {
                    dblScrollDistance = General.IIf<int>(UserInterface.IsOrientationLandscape(), 580, 750);
                }
                else
                {
                    dblScrollDistance = General.IIf<int>(UserInterface.IsOrientationLandscape(), 580, 750);
                }

            }


            double dblScrollX = objScrollViewContent.ScrollX;
            double dblScrollY;


            if (bPgDn == true)
            {

                // A step that would go past the content height is dropped, not clamped, so near
                // the bottom the view does not move. Example: portrait, ScrollY 400, height 1000,
                // so 400 + 670 = 1070 > 1000 and the view stays at 400.
                dblScrollY = objScrollViewContent.ScrollY + dblScrollDistance;

                if (dblScrollY > (dblHeight))
                {
                    dblScrollY = objScrollViewContent.ScrollY;
                }

            }
            else
            {

                // Page Up clamps at the top instead. Example: on a listed page in landscape from
                // ScrollY 300, 300 − 500 = −200, which becomes 0.
                dblScrollY = objScrollViewContent.ScrollY - dblScrollDistance;

                if (dblScrollY < 0)
                {
                    dblScrollY = 0;
                }

            }



            // The horizontal offset is kept and the scroll is animated. Because the method is
            // async void, an exception thrown here does not reach the click handler that called
            // it.
            await objScrollViewContent.ScrollToAsync(dblScrollX, dblScrollY, true);

        }



        protected void btnPgDn_OnButtonClicked(object sender, EventArgs e)
        {
            btnPgDn_ButtonClicked(true);
        }



        protected void btnPgUp_OnButtonClicked(object sender, EventArgs e)
        {
            btnPgDn_ButtonClicked(false);
        }



        /// <summary>
        /// Part button N passes part number N + 1 and a reference to itself to GotoPart_Clicked, so
        /// btnPart0 opens part 1 and btnPart11 opens part 12.
        /// </summary>
        public void btnPart0_OnButtonClicked(object sender, EventArgs e)
        {

            if (mMasterEnergy != null)
            {

                GotoPart_Clicked(1, ref btnPart0);

            }

        }



        public void btnPart1_OnButtonClicked(object sender, EventArgs e)
        {

            if (mMasterEnergy != null)
            {

                GotoPart_Clicked(2, ref btnPart1);

            }

        }



        protected void btnPart2_OnButtonClicked(object sender, EventArgs e)
        {

            if (mMasterEnergy != null)
            {

                GotoPart_Clicked(3, ref btnPart2);

            }

        }



        protected void btnPart3_OnButtonClicked(object sender, EventArgs e)
        {

            if (mMasterEnergy != null)
            {

                GotoPart_Clicked(4, ref btnPart3);

            }

        }



        protected void btnPart4_OnButtonClicked(object sender, EventArgs e)
        {

            if (mMasterEnergy != null)
            {

                GotoPart_Clicked(5, ref btnPart4);

            }

        }



        protected void btnPart5_OnButtonClicked(object sender, EventArgs e)
        {

            if (mMasterEnergy != null)
            {

                GotoPart_Clicked(6, ref btnPart5);

            }

        }



        protected void btnPart6_OnButtonClicked(object sender, EventArgs e)
        {

            if (mMasterEnergy != null)
            {

                GotoPart_Clicked(7, ref btnPart6);

            }

        }



        protected void btnPart7_OnButtonClicked(object sender, EventArgs e)
        {

            if (mMasterEnergy != null)
            {

                GotoPart_Clicked(8, ref btnPart7);

            }

        }



        protected void btnPart8_OnButtonClicked(object sender, EventArgs e)
        {

            if (mMasterEnergy != null)
            {

                GotoPart_Clicked(9, ref btnPart8);

            }

        }



        protected void btnPart9_OnButtonClicked(object sender, EventArgs e)
        {

            if (mMasterEnergy != null)
            {

                GotoPart_Clicked(10, ref btnPart9);

            }

        }



        protected void btnPart10_OnButtonClicked(object sender, EventArgs e)
        {

            if (mMasterEnergy != null)
            {

                GotoPart_Clicked(11, ref btnPart10);

            }

        }



        protected void btnPart11_OnButtonClicked(object sender, EventArgs e)
        {

            if (mMasterEnergy != null)
            {

                GotoPart_Clicked(12, ref btnPart11);

            }

        }



        protected void btnImport_OnButtonClicked(object sender, EventArgs e)
        {

            bool isLandscape = UserInterface.IsOrientationLandscape();

            // The import popup opens only when no other popup is active. btnNotUsed is passed by
            // reference as the anchor button for either popup style.
            if (IsPopupActive() == false)
            {

                // UseAnimations chooses between the combined-bottom animated popup and the plain
                // popup with no animation.
                if (UseAnimations == true)
                {
                    ShowPopup_Menu_Animated(PopupType.Energy_ImportEnergyAssessment, ref btnNotUsed, "Import Energy Assessment", PopupAnimationType.CombinedBottom, PopupWidth.Normal);
                }
                else
                {
                    ShowPopup_Menu(PopupType.Energy_ImportEnergyAssessment, ref btnNotUsed, "Import Energy Assessment", PopupWidth.Normal, false, PopupAnimationType.None);
                }

            }

        }

        /// <summary>
        /// Takes the UPRN from the text between the first and second colon of strAddress, so "Flat
        /// 1:12345" gives 12345. A value of 0 or less skips ImportData and shows the failure
        /// notice. A string with no colon, or a non-numeric part, throws instead of reaching that
        /// notice.
        /// </summary>
        protected void btnImport_Callback(string strAddress)
        {
            int intAddressUPRN = Convert.ToInt32(strAddress.Split(':')[1]);

            bool bDataImported = intAddressUPRN > 0;

            if (bDataImported == true)
            {
                bDataImported = UserInterface.Module_RdSAP_994.ImportData(intAddressUPRN);
            }

            if (bDataImported == true)
            {
                // The page on screen is built again from the imported data, or its SetData would
                // write the data it showed before back over it.
                mMasterEnergy.RefreshDetail();
                Detail_Appearing();
                // The imported data is validated with page 0 and the same flags the Save button
                // uses, before the green success notice appears.
                ValidateData(0, false, true);
                UserInterface.NotifyLong("Energy Data Successfully Imported.", "#347235");
            }
            else
            {
                UserInterface.NotifyLong("Energy Data NOT Imported.", "#9F000F");
            }

        }




        protected void btnValidate_OnButtonClicked(object sender, EventArgs e)
        {
            // SetData writes the on-screen values first, so validation sees them. Passing true as
            // the second argument is the only difference from the validation inside Save.
            SetData();
            ValidateData(0, true, true);

        }



        /// <summary>
        /// Validation runs, but its result does not stop the save; only ValidateDataAttachment
        /// gates it. The attachment and occupancy data are saved only after SaveData succeeds.
        /// </summary>
        protected void btnSave_OnButtonClicked(object sender, EventArgs e)
        {

            bool bIsSaved_Data = false;
            bool bIsSaved_DataOA = false;
            bool bIsSaved_DataAttachment = false;

            SetData();
            ValidateData(0, false, true);

            if (ValidateDataAttachment() == true)
            {

                bIsSaved_Data = SaveData();

                if (bIsSaved_Data == true)
                {

                    bIsSaved_DataAttachment = SaveDataAttachment();
                    bIsSaved_DataOA = SaveDataOA();


                    //Need to Refresh AddressListStats

                    if (General.AddressListShowStats == true)
                    {
                        // The refresh flag is set whenever list stats are shown. The selected row
                        // is refreshed only when MasterPage exists.
                        General.AddressListRefresh_SelectedItem = true;

                        if (UserInterface.MasterPage != null)
                        {
                            UserInterface.MasterPage.lvAddressList_RefreshSelectedItem();
                        }


                    }


                }

            }


            // Page 25 is validated again with its own index after the save attempt, whatever that
            // attempt returned.
            if (intPageIndex == 25)
            {
                ValidateData(intPageIndex, false, true);
            }



            // A success notice needs both the main data and the attachment saved; the wording then
            // depends on whether the occupancy data saved too. This method shows no message when
            // either of the first two fails.
            if (bIsSaved_Data == true && bIsSaved_DataAttachment == true)
            {
                if (bIsSaved_DataOA == true)
                {
                    UserInterface.NotifyShort("Energy Data and Occupancy Data Successfully Saved.", "#347235");
                }
                else
                {
                    UserInterface.NotifyShort("Energy Data Successfully Saved.", "#347235");
                }

            }


        }


        /// <summary>
        /// Disabling dims the whole page to 60% opacity and turns off the page list, Prev, Next,
        /// Validate and Save. Other controls keep their state.
        /// </summary>
        public void EnableControls(bool bEnabled)
        {

            //Page
            if (bEnabled == true)
            {
                this.Opacity = 1;
            }
            else
            {
                this.Opacity = 0.6;
            }



            lvEnergyPages.IsEnabled = bEnabled;
            btnPrev.IsEnabled = bEnabled;
            btnNext.IsEnabled = bEnabled;

            btnValidate.IsEnabled = bEnabled;
            btnSave.IsEnabled = bEnabled;



        }





        /// <summary>
        /// Reloads the detail page matching intPageIndex by calling its GetData. A null page
        /// object, or an index with no branch, does nothing. Pages 14 and 15 share the main heating
        /// page.
        /// </summary>
        protected void GetData()
        {

            try
            {

                //GetData() is now called from EnergyMaster as part of the Navigation process.
                //Controls are not immediately available when the pagechange event occurs.

                if (intPageIndex == 6)
                {
                    Energy_Detail_Walls objPage = UserInterface.EnergyDetailPage_Walls;
                    if (objPage != null)
                    {
                        objPage.GetData();
                    }
                }
                else if (intPageIndex == 7)
                {
                    Energy_Detail_Dimensions objPage = UserInterface.EnergyDetailPage_Dimensions;
                    if (objPage != null)
                    {
                        objPage.GetData();
                    }
                }
                else if (intPageIndex == 8)
                {
                    Energy_Detail_Windows objPage = UserInterface.EnergyDetailPage_Windows;
                    if (objPage != null)
                    {
                        // bInitialized is held false while the windows page runs GetData and set
                        // true afterwards. If GetData throws, it stays false, because the catch
                        // below does not restore it.
                        objPage.bInitialized = false;
                        objPage.GetData();
                        objPage.bInitialized = true;
                    }
                }
                else if (intPageIndex == 10)
                {
                    Energy_Detail_Floors objPage = UserInterface.EnergyDetailPage_Floors;
                    if (objPage != null)
                    {
                        objPage.GetData();
                    }
                }
                else if (intPageIndex == 11)
                {
                    Energy_Detail_Roofs objPage = UserInterface.EnergyDetailPage_Roofs;
                    if (objPage != null)
                    {
                        objPage.GetData();
                    }
                }
                else if (intPageIndex == 12)
                {
                    Energy_Detail_RoomsInRoof objPage = UserInterface.EnergyDetailPage_RoomsInRoof;
                    if (objPage != null)
                    {
                        objPage.GetData();
                    }
                }
                else if (intPageIndex == 14)
                {
                    Energy_Detail_MainHeating objPage = UserInterface.EnergyDetailPage_MainHeating;
                    if (objPage != null)
                    {
                        objPage.GetData();
                    }
                }
                else if (intPageIndex == 15)
                {
                    Energy_Detail_MainHeating objPage = UserInterface.EnergyDetailPage_MainHeating;
                    if (objPage != null)
                    {
                        objPage.GetData();
                    }
                }
                else if (intPageIndex == 19)
                {
                    Energy_Detail_WaterHeating objPage = UserInterface.EnergyDetailPage_WaterHeating;
                    if (objPage != null)
                    {
                        objPage.GetData();
                    }
                }
                else if (intPageIndex == 20)
                {
                    Energy_Detail_EnergySaving objPage = UserInterface.EnergyDetailPage_EnergySaving;
                    if (objPage != null)
                    {
                        objPage.GetData();
                    }
                }
                else if (intPageIndex == 21)
                {
                    Energy_Detail_SpecialFeatures objPage = UserInterface.EnergyDetailPage_SpecialFeatures;
                    if (objPage != null)
                    {
                        objPage.GetData();
                    }
                }
                else if (intPageIndex == 26)
                {
                    Energy_Detail_DataSummary objPage = UserInterface.EnergyDetailPage_DataSummary;
                    if (objPage != null)
                    {
                        objPage.GetData();
                    }
                }
                else if (intPageIndex == 28)
                {
                    Energy_Detail_Lodgement objPage = UserInterface.EnergyDetailPage_Lodgement;
                    if (objPage != null)
                    {
                        objPage.GetData();
                    }
                }
                else if (intPageIndex == 32)
                {
                    Energy_Detail_FindEPC objPage = UserInterface.EnergyDetailPage_FindEPC;
                    if (objPage != null)
                    {
                        objPage.GetData();
                    }
                }
                else if (intPageIndex == 41)
                {
                    EnergyOA_Detail_ProportionOfHeat objPage = UserInterface.EnergyOADetailPage_ProportionOfHeat;
                    if (objPage != null)
                    {
                        objPage.GetData();
                    }
                }
                else if (intPageIndex == 42)
                {
                    EnergyOA_Detail_HeatingPatterns objPage = UserInterface.EnergyOADetailPage_HeatingPatterns;
                    if (objPage != null)
                    {
                        objPage.GetData();
                    }
                }
                else if (intPageIndex == 44)
                {
                    EnergyOA_Detail_FuelBill objPage = UserInterface.EnergyOADetailPage_FuelBill;
                    if (objPage != null)
                    {
                        objPage.GetData();
                    }
                }


            }
            catch (Exception ex)
            {
                // An exception from any detail page's GetData becomes an error alert naming this
                // method and strClassName, and is not rethrown to the caller.
                UserInterface.Alert_ErrorMessage("GetData()", strClassName, ex.Message, ex.StackTrace);
            }

        }



        #endregion


    }
}
