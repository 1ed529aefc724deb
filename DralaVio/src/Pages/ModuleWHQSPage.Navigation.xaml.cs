/*
 * Drives the section navigation and answer controls of a multi-part form page. Toggle handlers
 * flip a setting once the page is initialized and then reapply it, so the same call also restores
 * a stored state during setup. Choosing a part, from its own button or by stepping with
 * previous/next, goes through NavButtonClicked. That method records intPartIndex, highlights the
 * button, puts the part's grid into the left layout and moves the progress bar. A compliance
 * button recolours its group, sets the works picker and cost label through
 * objModule.FindLinkedItem, and shows or hides the comments row. Both leave the result in the
 * shared objLinkedItem.
 */
using System;
using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
    public partial class ModuleWHQSPage
    {
        /// <summary>
        /// Puts the text into the status label and makes the status grid visible. HideMessage
        /// undoes both, resetting the label to strStatus_Invalid rather than leaving the old text
        /// behind.
        /// </summary>
        private void ShowMessage(string strMessage)
        {
            this.lblStatus.Text = strMessage;
            this.objGridStatus.IsVisible = true;
        }

        private void HideMessage()
        {
            lblStatus.Text = strStatus_Invalid;
            this.objGridStatus.IsVisible = false;
        }

        /// <summary>
        /// Before bInitialized is set the flag is not flipped, so the call only applies the current
        /// WelshLanguage value through ChangeLanguage. After initialization each call toggles it
        /// first.
        /// </summary>
        protected void WelshLanguage_Clicked()
        {
            if (bInitialized)
            {
                WelshLanguage = !WelshLanguage;
            }

            ChangeLanguage();
        }

        /// <summary>
        /// Same pattern as the language toggle: flip LargeText only after initialization, then
        /// always reapply it through ChangeTextSize.
        /// </summary>
        protected void LargeText_Clicked()
        {
            if (bInitialized)
            {
                LargeText = !LargeText;
            }

            ChangeTextSize();
        }

        /// <summary>
        /// ChangeDimensions runs before the right-hand scroll view is added or removed. When shown,
        /// the glossary is appended as the last child of the content layout.
        /// </summary>
        protected void ShowGlossary_Clicked()
        {
            if (bInitialized)
            {
                ShowGlossary = !ShowGlossary;
            }

            ChangeDimensions();

            if (ShowGlossary)
            {
                this.objStackLayoutContent.Children.Add(objScrollViewRight);
            }
            else
            {
                this.objStackLayoutContent.Children.Remove(objScrollViewRight);
            }
        }

        protected void ShowHelp_Clicked()
        {
            UserInterface.OpenHelp();
        }

        /// <summary>
        /// Switches the navigation bar between the row of ten part buttons and a compact
        /// previous/next pair. The grid is taken out of the main layout, reconfigured, and then
        /// inserted again at position 0, so it always ends up as the first child.
        /// </summary>
        protected void ShowNext_Clicked()
        {
            if (bInitialized)
            {
                ShowNext = !ShowNext;
            }

            this.objStackLayoutMain.Children.Remove(objGridNav);
            this.btnNavStart.IsVisible = !ShowNext;
            this.btnNav1.IsVisible = !ShowNext;
            this.btnNav2.IsVisible = !ShowNext;
            this.btnNav2b.IsVisible = !ShowNext;
            this.btnNav3.IsVisible = !ShowNext;
            this.btnNav4.IsVisible = !ShowNext;
            this.btnNav5.IsVisible = !ShowNext;
            this.btnNav6.IsVisible = !ShowNext;
            this.btnNav7.IsVisible = !ShowNext;
            this.btnNavEnd.IsVisible = !ShowNext;
            this.btnPrev.IsVisible = ShowNext;
            this.btnNext.IsVisible = ShowNext;

            // In compact mode, columns 0 to 9 (one per part button) shrink to zero width with no
            // spacing. Only column 10 and column intCol12 keep 120 units each, which hold the
            // previous and next buttons.
            if (ShowNext)
            {
                objGridNav.ColumnSpacing = 0;
                objGridNav.ColumnDefinitions[0].Width = new GridLength(0);
                objGridNav.ColumnDefinitions[1].Width = new GridLength(0);
                objGridNav.ColumnDefinitions[2].Width = new GridLength(0);
                objGridNav.ColumnDefinitions[3].Width = new GridLength(0);
                objGridNav.ColumnDefinitions[4].Width = new GridLength(0);
                objGridNav.ColumnDefinitions[5].Width = new GridLength(0);
                objGridNav.ColumnDefinitions[6].Width = new GridLength(0);
                objGridNav.ColumnDefinitions[7].Width = new GridLength(0);
                objGridNav.ColumnDefinitions[8].Width = new GridLength(0);
                objGridNav.ColumnDefinitions[9].Width = new GridLength(0);
                objGridNav.ColumnDefinitions[10].Width = new GridLength(120);
                objGridNav.ColumnDefinitions[intCol12].Width = new GridLength(120);
            }
            else
            {
                // Device.OnPlatform takes the iOS, Android and Windows Phone values in that order,
                // so iOS gets spacing 2 and the others 3. The part columns return to 75 each and
                // the previous/next columns collapse to 0.
                objGridNav.ColumnSpacing = Device.OnPlatform(2, 3, 3);
                objGridNav.ColumnDefinitions[0].Width = new GridLength(75);
                objGridNav.ColumnDefinitions[1].Width = new GridLength(75);
                objGridNav.ColumnDefinitions[2].Width = new GridLength(75);
                objGridNav.ColumnDefinitions[3].Width = new GridLength(75);
                objGridNav.ColumnDefinitions[4].Width = new GridLength(75);
                objGridNav.ColumnDefinitions[5].Width = new GridLength(75);
                objGridNav.ColumnDefinitions[6].Width = new GridLength(75);
                objGridNav.ColumnDefinitions[7].Width = new GridLength(75);
                objGridNav.ColumnDefinitions[8].Width = new GridLength(75);
                objGridNav.ColumnDefinitions[9].Width = new GridLength(75);
                objGridNav.ColumnDefinitions[10].Width = new GridLength(0);
                objGridNav.ColumnDefinitions[intCol12].Width = new GridLength(0);
            }

            this.objStackLayoutMain.Children.Insert(0, objGridNav);
        }

        /// <summary>
        /// Makes the given part current. The ref parameters are only read here, never reassigned,
        /// so the caller's fields stay as they were. The left layout must already hold at least two
        /// children, because index 1 is removed unconditionally.
        /// </summary>
        private void NavButtonClicked(WHQS.PartIndex intIndex, ref ButtonEx btnNav, ref Grid objGridNew)
        {
            Color objColorFgButton2 = objColorFgButton;
            Color objColorBgButton2 = objColorBgButton;

            intPartIndex = intIndex;

            // Previous is disabled on the first part and Next on the last, which together with the
            // range check in NavigateGrid keeps stepping inside Start..End.
            btnPrev.IsEnabled = (int) intIndex > (int) WHQS.PartIndex.Start;
            btnNext.IsEnabled = (int) intIndex < (int) WHQS.PartIndex.End;

            btnNavStart.TextColor = objColorFgButton2;
            btnNavStart.BackgroundColor = objColorBgButton2;
            btnNav1.TextColor = objColorFgButton2;
            btnNav1.BackgroundColor = objColorBgButton2;
            btnNav2.TextColor = objColorFgButton2;
            btnNav2.BackgroundColor = objColorBgButton2;
            btnNav2b.TextColor = objColorFgButton2;
            btnNav2b.BackgroundColor = objColorBgButton2;
            btnNav3.TextColor = objColorFgButton2;
            btnNav3.BackgroundColor = objColorBgButton2;
            btnNav4.TextColor = objColorFgButton2;
            btnNav4.BackgroundColor = objColorBgButton2;
            btnNav5.TextColor = objColorFgButton2;
            btnNav5.BackgroundColor = objColorBgButton2;
            btnNav6.TextColor = objColorFgButton2;
            btnNav6.BackgroundColor = objColorBgButton2;
            btnNav7.TextColor = objColorFgButton2;
            btnNav7.BackgroundColor = objColorBgButton2;
            btnNavEnd.TextColor = objColorFgButton2;
            btnNavEnd.BackgroundColor = objColorBgButton2;

            // Index 1 holds the currently shown part grid. The new grid is appended, so it takes
            // that same slot only while the layout has exactly two children.
            this.objStackLayoutLeft.Children.RemoveAt(1);

            btnNav.TextColor = objColorFgSelected;
            btnNav.BackgroundColor = objColorBgSelected;

            this.objStackLayoutLeft.Children.Add(objGridNew);

            // The progress is (index + 1) × 0.1 using the enum's numeric value. For example, a
            // part whose value is 4 gives 0.5, and ten consecutive values starting at 0 would run
            // from 0.1 to 1.0.
            double dblProgress = ((int) intIndex + 1.0) * 0.1;

            UpdateProgressBar(dblProgress);
        }

        /// <summary>
        /// Steps one part forward or back from intPartIndex. The target button and grid start as
        /// the Start pair, which is what is used if the new index matches none of the listed parts.
        /// </summary>
        protected void NavigateGrid(bool bForward)
        {
            WHQS.PartIndex intIndex = intPartIndex;
            ButtonEx btnNav = btnNavStart;
            Grid objGridNew = objGridStart;

            if (bForward)
            {
                intIndex++;
            }
            else
            {
                intIndex--;
            }

            // A step past either end does nothing at all: no index change, no recolouring, no
            // progress update. The comparison relies on the enum's numeric order running from
            // Start to End.
            if ((bForward && intIndex <= WHQS.PartIndex.End) || (!bForward && intIndex >= WHQS.PartIndex.Start))
            {
                if (intIndex == WHQS.PartIndex.Start)
                {
                    btnNav = btnNavStart;
                    objGridNew = objGridStart;
                }
                else if (intIndex == WHQS.PartIndex.Part1)
                {
                    btnNav = btnNav1;
                    objGridNew = objGrid1;
                }
                else if (intIndex == WHQS.PartIndex.Part2)
                {
                    btnNav = btnNav2;
                    objGridNew = objGrid2;
                }
                else if (intIndex == WHQS.PartIndex.Part2b)
                {
                    btnNav = btnNav2b;
                    objGridNew = objGrid2b;
                }
                else if (intIndex == WHQS.PartIndex.Part3)
                {
                    btnNav = btnNav3;
                    objGridNew = objGrid3;
                }
                else if (intIndex == WHQS.PartIndex.Part4)
                {
                    btnNav = btnNav4;
                    objGridNew = objGrid4;
                }
                else if (intIndex == WHQS.PartIndex.Part5)
                {
                    btnNav = btnNav5;
                    objGridNew = objGrid5;
                }
                else if (intIndex == WHQS.PartIndex.Part6)
                {
                    btnNav = btnNav6;
                    objGridNew = objGrid6;
                }
                else if (intIndex == WHQS.PartIndex.Part7)
                {
                    btnNav = btnNav7;
                    objGridNew = objGrid7;
                }
                else if (intIndex == WHQS.PartIndex.End)
                {
                    btnNav = btnNavEnd;
                    objGridNew = objGridEnd;
                }

                // The locals are passed by ref only to match NavButtonClicked's signature. The
                // chosen field references themselves are not changed.
                NavButtonClicked(intIndex, ref btnNav, ref objGridNew);
            }
        }

        /// <summary>
        /// The previous and next buttons share NavigateGrid, differing only in direction.
        /// </summary>
        protected void btnPrev_OnButtonClicked(object sender, EventArgs e)
        {
            NavigateGrid(false);
        }

        protected void btnNext_OnButtonClicked(object sender, EventArgs e)
        {
            NavigateGrid(true);
        }

        /// <summary>
        /// Each part button passes its own index, button field and grid field straight to
        /// NavButtonClicked, bypassing the stepping logic in NavigateGrid.
        /// </summary>
        protected void btnNavStart_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(WHQS.PartIndex.Start, ref btnNavStart, ref objGridStart);
        }

        protected void btnNav1_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(WHQS.PartIndex.Part1, ref btnNav1, ref objGrid1);
        }

        protected void btnNav2_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(WHQS.PartIndex.Part2, ref btnNav2, ref objGrid2);
        }

        protected void btnNav2b_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(WHQS.PartIndex.Part2b, ref btnNav2b, ref objGrid2b);
        }

        protected void btnNav3_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(WHQS.PartIndex.Part3, ref btnNav3, ref objGrid3);
        }

        protected void btnNav4_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(WHQS.PartIndex.Part4, ref btnNav4, ref objGrid4);
        }

        protected void btnNav5_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(WHQS.PartIndex.Part5, ref btnNav5, ref objGrid5);
        }

        protected void btnNav6_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(WHQS.PartIndex.Part6, ref btnNav6, ref objGrid6);
        }

        protected void btnNav7_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(WHQS.PartIndex.Part7, ref btnNav7, ref objGrid7);
        }

        protected void btnNavEnd_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(WHQS.PartIndex.End, ref btnNavEnd, ref objGridEnd);
        }

        /// <summary>
        /// Picks the default works entry and shows its cost. With three or more items it selects
        /// index 0 and enables the controls. With exactly two it selects index 1 and enables them.
        /// With one it selects index 0 but disables the picker and cost label. The list must hold
        /// at least one item, since Items[intIndex] is read in every case.
        /// </summary>
        private void FindLinkedData_Default(string strFieldname, ref PickerEx pWorks,
                                              ref Label lblCost)
        {
            int intNumItems = pWorks.Items.Count;
            
            string strLinkedValue;
            int intIndex;

            if (intNumItems >= 3)
            {
                intIndex = 0;
                pWorks.IsEnabled = true;
                lblCost.IsEnabled = true;
            }
            else if (intNumItems == 2)
            {
                intIndex = 1;
                pWorks.IsEnabled = true;
                lblCost.IsEnabled = true;
            }
            else
            {
                intIndex = 0;
                pWorks.IsEnabled = false;
                lblCost.IsEnabled = false;
            }

            strLinkedValue = pWorks.Items[intIndex];

            // The linked item is looked up by field name and the selected entry's text, then
            // stored in objLinkedItem for use elsewhere on the page.
            objLinkedItem = objModule.FindLinkedItem(strFieldname,
                                                        strLinkedValue);

            pWorks.SelectedIndex = intIndex;
            // "C0" formats the cost as currency with no decimal places in the current culture, so
            // a cost of 1500 shows as 1,500 with that culture's symbol.
            lblCost.Text = objLinkedItem.Cost.ToString("C0");
        }

        /// <summary>
        /// Applies a compliance answer for one form field. The buttons, picker, cost label and
        /// comments editor all belong to that field's row. Any exception is reported through
        /// UserInterface.Alert_ErrorMessage with this method's name instead of propagating to the
        /// caller.
        /// </summary>
        private void Compliance_ButtonClicked(string strFieldname,
                                                  ref ButtonEx btnSelected,
                                                  ref ButtonEx btnPass,
                                                  ref ButtonEx btnNA,
                                                  ref ButtonEx btnNI,
                                                  ref ButtonEx btnAFCost,
                                                  ref ButtonEx btnAFTiming,
                                                  ref ButtonEx btnAFResident,
                                                  ref ButtonEx btnAFPhysical,
                                                  ref ButtonEx btnFail,
                                                  ref Label lblCost,
                                                  ref PickerEx pWorks,
                                                  ref EditorEx edAFComments)
        {
            try {
                string strValue = btnSelected.Text;
                Grid gridContent = this.FindGridContent();
                // The row index found for strFieldname is used below to size the row holding the
                // comments editor within the current content grid.
                int intRowNumbers = FindGridRowNumber(strFieldname);

                // objLinkedItem is reset first, so a non-failing answer leaves it in its initial
                // state rather than keeping the previous lookup.
                objLinkedItem = WHQS.WHQS_LinkedItemInit();

                // All eight answer buttons are set to unselected before the chosen one is
                // highlighted, giving one highlighted answer per field.
                btnPass.TextColor = objColorFgUnselected;
                btnPass.BackgroundColor = objColorBgUnselected;
                btnNA.TextColor = objColorFgUnselected;
                btnNA.BackgroundColor = objColorBgUnselected;
                btnNI.TextColor = objColorFgUnselected;
                btnNI.BackgroundColor = objColorBgUnselected;
                btnAFCost.TextColor = objColorFgUnselected;
                btnAFCost.BackgroundColor = objColorBgUnselected;
                btnAFTiming.TextColor = objColorFgUnselected;
                btnAFTiming.BackgroundColor = objColorBgUnselected;
                btnAFResident.TextColor = objColorFgUnselected;
                btnAFResident.BackgroundColor = objColorBgUnselected;
                btnAFPhysical.TextColor = objColorFgUnselected;
                btnAFPhysical.BackgroundColor = objColorBgUnselected;
                btnFail.TextColor = objColorFgUnselected;
                btnFail.BackgroundColor = objColorBgUnselected;

                if (btnSelected != null)
                {
                    btnSelected.TextColor = objColorFgSelected;
                    btnSelected.BackgroundColor = objColorBgSelected;
                }

                // The match ignores case because both sides are upper-cased, and either "Fail" or
                // "Methu" counts. Only these answers can enable the works picker, and only when it
                // has at least two entries. Otherwise the picker is forced to its first entry and
                // disabled, and the cost shows zero.
                if (strValue.ToUpper() == "Fail".ToUpper() || strValue.ToUpper() == "Methu".ToUpper())
                {
                    if (pWorks.Items.Count >= 2)
                    {                        
                        // Because this branch needs two or more items, FindLinkedData_Default here
                        // always ends with the picker enabled.
                        FindLinkedData_Default(strFieldname, ref pWorks, ref lblCost);
                    }
                    else
                    {
                        pWorks.SelectedIndex = 0;
                        pWorks.IsEnabled = false;
                        lblCost.Text = 0.ToString("C0");
                        lblCost.IsEnabled = false;
                    }
                }
                else
                {
                    pWorks.SelectedIndex = 0;
                    pWorks.IsEnabled = false;
                    lblCost.Text = 0.ToString("C0");
                    lblCost.IsEnabled = false;
                }

                // An answer recognised by either IsElementAFShort check shows the comments editor
                // and gives its grid row a height of 100.
                if (WHQS.IsElementAFShort(strValue) || WHQS.IsElementAFShort_Welsh(strValue))
                {                    
                    edAFComments.IsVisible = true;
                    gridContent.RowDefinitions[intRowNumbers].Height =
                        new GridLength(100);
                }
                else
                {
                    // For any other answer the comments are cleared, not just hidden, so stale
                    // text is not kept. The row collapses to zero height.
                    edAFComments.Text = "";
                    edAFComments.IsVisible = false;
                    gridContent.RowDefinitions[intRowNumbers].Height =
                        new GridLength(0);
                }

            } catch (Exception rError) {
                UserInterface.Alert_ErrorMessage("Compliance_ButtonClicked()", strClassName, rError.Message, rError.StackTrace);
            }
    }

        /// <summary>
        /// Called when the user picks a different works entry. It looks up the linked item for that
        /// entry, replaces objLinkedItem, and refreshes the cost label in the same "C0" format.
        /// </summary>
        private void Works_SelectedIndexChanged(string strFieldname, string strSelectedItem, ref Label lblCost)
        {
            objLinkedItem = objModule.FindLinkedItem(strFieldname, strSelectedItem);
            lblCost.Text = objLinkedItem.Cost.ToString("C0");
        }

        /// <summary>
        /// Calls the two-argument SetItem overload with an empty string as the second argument.
        /// </summary>
        protected void SetItem(string strFieldname)
        {
            this.SetItem(strFieldname, "");
        }
    }
}
