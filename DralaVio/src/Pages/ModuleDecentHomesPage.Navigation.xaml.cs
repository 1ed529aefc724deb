/*
 * Runs the section navigation, the settings menu, the help and glossary popups, and the works and
 * risk pickers for the Decent Homes / HHSRS page. The six section buttons and the Prev/Next pair
 * all end in NavButtonClicked. That method records intPartIndex, places the chosen section grid in
 * objStackLayoutContent, recolours the buttons and moves the progress bar. The works pickers look
 * up a linked item through objModule.FindLinkedItem and keep it in the shared objLinkedItem field.
 * SetItem then copies that field into objEntityDH, so the lookup must happen before SetItem is
 * called. The risk picker scores the chosen level and writes both the level and the score into
 * objEntityHHSRS.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaVio.Common;
using static DralaVio.Core.Modules.DecentHomes;

namespace DralaVio.Pages
{
    public partial class ModuleDecentHomesPage
    {
        /// <summary>
        /// Puts the given text in the status label and makes the status grid visible; HideMessage
        /// undoes this.
        /// </summary>
        void ShowMessage(string strMessage)
        {
            lblStatus.Text = strMessage;
            objGridStatus.IsVisible = true;
        }

        void HideMessage()
        {
            // Resets the label to strStatus_Invalid rather than leaving the last message in place
            // while the grid is hidden.
            lblStatus.Text = strStatus_Invalid;
            objGridStatus.IsVisible = false;
        }

        /// <summary>
        /// Shows an action sheet whose option texts describe the action each choice would take. The
        /// returned text is matched back against those same strings to decide which toggle to run.
        /// The method returns bOK, which keeps its initial value of true.
        /// </summary>
        protected async Task<bool> Settings_Clicked()
        {
            bool bOK = true;
            string c;

            // Each label is worded as the opposite of the current state. For example, with
            // ShowNext true the option reads "Hide Previous/Next Navigation Buttons".
            string strShowNext = "Show Previous/Next Navigation Buttons";
            if (ShowNext)
            {
                strShowNext = "Hide Previous/Next Navigation Buttons";
            }

            string strLargeText = "Use Large Font Size";
            if (LargeText)
            {
                strLargeText = "Use Small Font Size";
            }

            // HHSRS pages offer only the font option, because NavButtonClicked keeps Prev and Next
            // disabled for that type.
            if (intDecentHomesType == Core.Modules.ModuleDecentHomesEnum.HHSRS)
            {
                c = await UserInterface.ActionSheet_Select("CHANGE A SETTING", strLargeText);
            }
            else
            {
                c = await UserInterface.ActionSheet_Select("CHANGE A SETTING", strShowNext, strLargeText);
            }

            // Matching is by exact string equality, so a cancelled sheet or any other returned
            // text matches neither option and changes nothing.
            if (c == strShowNext)
            {
                ShowNext_Clicked();
            }
            else if (c == strLargeText)
            {
                LargeText_Clicked();
            }

            return bOK;
        }

        /// <summary>
        /// The flag flips only once bInitialized is set, but ChangeTextSize runs on every call. A
        /// call before initialization therefore applies the stored LargeText value without toggling
        /// it.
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
        /// Switches the navigation bar between the six section buttons and the Prev/Next pair. As
        /// with LargeText_Clicked, ShowNext flips only after initialization, while the layout below
        /// is rebuilt on every call.
        /// </summary>
        protected void ShowNext_Clicked()
        {
            int intCol;

            if (bInitialized)
            {
                ShowNext = !ShowNext;
            }

            // The nav grid is taken out here and inserted back at position 0 once its layout is
            // changed, so after this call it is the first child of objStackLayoutMain.
            objStackLayoutMain.Children.Remove(objGridNav);

            // Section buttons and Prev/Next are shown in opposite states, so exactly one of the
            // two sets is visible.
            btnNavStart.IsVisible = !ShowNext;
            btnNav1.IsVisible = !ShowNext;
            btnNav2.IsVisible = !ShowNext;
            btnNav3.IsVisible = !ShowNext;
            btnNav4.IsVisible = !ShowNext;
            btnNavEnd.IsVisible = !ShowNext;

            btnPrev.IsVisible = ShowNext;
            btnNext.IsVisible = ShowNext;

            // objGridNav must have at least eight column definitions: the first six hold the
            // section buttons and the last two hold Prev and Next. Hidden columns get width 0. For
            // example, with ShowNext true the widths are 0,0,0,0,0,0,130,130 with no spacing, and
            // otherwise 90 six times followed by 0,0.
            if (ShowNext)
            {
                objGridNav.ColumnSpacing = 0;

                intCol = 0;
                objGridNav.ColumnDefinitions[intCol++].Width = 0;
                objGridNav.ColumnDefinitions[intCol++].Width = 0;
                objGridNav.ColumnDefinitions[intCol++].Width = 0;
                objGridNav.ColumnDefinitions[intCol++].Width = 0;
                objGridNav.ColumnDefinitions[intCol++].Width = 0;
                objGridNav.ColumnDefinitions[intCol++].Width = 0;
                objGridNav.ColumnDefinitions[intCol++].Width = 130;
                objGridNav.ColumnDefinitions[intCol++].Width = 130;
            }
            else
            {
                // Device.OnPlatform takes iOS, Android and Windows Phone values in that order,
                // giving 2 on iOS and 3 on the others.
                objGridNav.ColumnSpacing = Device.OnPlatform<int>(2, 3, 3);

                intCol = 0;
                objGridNav.ColumnDefinitions[intCol++].Width = 90;
                objGridNav.ColumnDefinitions[intCol++].Width = 90;
                objGridNav.ColumnDefinitions[intCol++].Width = 90;
                objGridNav.ColumnDefinitions[intCol++].Width = 90;
                objGridNav.ColumnDefinitions[intCol++].Width = 90;
                objGridNav.ColumnDefinitions[intCol++].Width = 90;
                objGridNav.ColumnDefinitions[intCol++].Width = 0;
                objGridNav.ColumnDefinitions[intCol++].Width = 0;
            }

            objStackLayoutMain.Children.Insert(0, objGridNav);
        }
        /// <summary>
        /// Builds a fixed text block of hazard categories and indicative risk scores, framed by the
        /// shared separator line, and shows it in an alert.
        /// </summary>
        protected void ShowGlossary_Clicked()
        {
            string strMessage = "";

            strMessage += UserInterface.GetAction_Separator() + "\n";
            strMessage += "HAZARDS\n";
            strMessage += "\n";
            strMessage += "Category 1 Hazard (serious) - This occurs when a Risk has a score of 1,000 or more.\n";
            strMessage += "\n";
            strMessage += "Category 2 Hazard (non-serious) - This occurs when a Risk has a score lower than 1,000.\n";

            strMessage += UserInterface.GetAction_Separator() + "\n";
            strMessage += "RISKS (INDICATIVE)\n";
            strMessage += "\n";
            strMessage += "1 - None (score = 0)\n";
            strMessage += "2 - Typical (score = 0)\n";
            strMessage += "3 - Slight (score = 350)\n";
            strMessage += "4 - Moderate (score = 750)\n";
            strMessage += "5 - Severe (score = 1,500)\n";
            strMessage += UserInterface.GetAction_Separator();

            UserInterface.Alert("HHSRS Glossary Terms", strMessage, true);
        }

        /// <summary>
        /// Delegates entirely to UserInterface.OpenHelp.
        /// </summary>
        protected void ShowHelp_Clicked()
        {
            UserInterface.OpenHelp();
        }

        /// <summary>
        /// Single entry point for changing section; both the section-button handlers and
        /// NavigateGrid call it. It stores the new intPartIndex, sets which of Prev/Next can be
        /// used, clears all six highlights before marking btnNav, swaps in objGridNew and updates
        /// the progress bar.
        /// </summary>
        void NavButtonClicked(Core.Modules.DecentHomes.PartIndex intIndex, ref ButtonEx btnNav, ref Grid objGridNew)
        {
            Color objFgColor = objColorFgButton;
            Color objBgColor = objColorBgButton;

            intPartIndex = intIndex;

            // Prev is enabled only for the DecentHomes and Both types, and then only when the
            // index is above 0. Any other type keeps it disabled.
            if (intDecentHomesType == Core.Modules.ModuleDecentHomesEnum.DecentHomes || intDecentHomesType == Core.Modules.ModuleDecentHomesEnum.Both)
            {
                btnPrev.IsEnabled = ((int)intIndex > 0);
            }
            else
            {
                btnPrev.IsEnabled = false;
            }

            // HHSRS always disables Next; every other type enables it until the index reaches
            // PartIndex.End.
            switch (intDecentHomesType)
            {
                case Core.Modules.ModuleDecentHomesEnum.HHSRS:
                    btnNext.IsEnabled = false;
                    break;

                default:
                    btnNext.IsEnabled = ((int)intIndex < (int)PartIndex.End);
                    break;
            }

            // Clear Selections
            btnNavStart.TextColor = objFgColor;
            btnNavStart.BackgroundColor = objBgColor;
            btnNav1.TextColor = objFgColor;
            btnNav1.BackgroundColor = objBgColor;
            btnNav2.TextColor = objFgColor;
            btnNav2.BackgroundColor = objBgColor;
            btnNav3.TextColor = objFgColor;
            btnNav3.BackgroundColor = objBgColor;
            btnNav4.TextColor = objFgColor;
            btnNav4.BackgroundColor = objBgColor;
            btnNavEnd.TextColor = objFgColor;
            btnNavEnd.BackgroundColor = objBgColor;

            // Assumes objStackLayoutContent holds the current section grid at position 1. Removing
            // it before adding objGridNew keeps just one section grid in the stack, placed last.
            // If fewer than two children exist, RemoveAt throws.
            objStackLayoutContent.Children.RemoveAt(1);

            // Make Selection
            btnNav.TextColor = objColorFgSelected;
            btnNav.BackgroundColor = objColorBgSelected;

            objStackLayoutContent.Children.Add(objGridNew);

            // Progress grows by 0.17 per section, counted from one. For example, an index whose
            // integer value is 2 gives (2 + 1) × 0.17 = 0.51.
            double dbScroll = (((int)intIndex + 1) * 0.17);
            UpdateProgressBar(dbScroll);
        }

        /// <summary>
        /// Moves one section forward or back from intPartIndex and maps the new index to its button
        /// and grid pair. The pair defaults to Start/objGridStart if the index matches no case.
        /// </summary>
        protected void NavigateGrid(bool bForward)
        {
            Core.Modules.DecentHomes.PartIndex intIndex = intPartIndex;
            ButtonEx btnControl = btnNavStart;
            Grid objGrid = objGridStart;

            if (bForward)
            {
                // Enum arithmetic is not range-checked, so stepping back from 0 gives -1; the
                // bounds test below catches that.
                intIndex++;
            }
            else
            {
                intIndex--;
            }

            // An out-of-range step does nothing at all, so Next at End and Prev at index 0 are
            // silent no-ops even if the button is enabled.
            if ((bForward && (int)intIndex <= (int)PartIndex.End) || (!bForward && (int)intIndex >= 0))
            {
                // This mapping must match the pair each btnNav*_OnButtonClicked handler passes, or
                // Prev/Next would highlight a different button than the grid shown.
                switch (intIndex)
                {
                    case Core.Modules.DecentHomes.PartIndex.Start:
                        btnControl = btnNavStart;
                        objGrid = objGridStart;
                        break;

                    case Core.Modules.DecentHomes.PartIndex.PartA:
                        btnControl = btnNav1;
                        objGrid = objGrid1;
                        break;

                    case Core.Modules.DecentHomes.PartIndex.PartB:
                        btnControl = btnNav2;
                        objGrid = objGrid2;
                        break;

                    case Core.Modules.DecentHomes.PartIndex.PartC:
                        btnControl = btnNav3;
                        objGrid = objGrid3;
                        break;

                    case Core.Modules.DecentHomes.PartIndex.PartD:
                        btnControl = btnNav4;
                        objGrid = objGrid4;
                        break;

                    case Core.Modules.DecentHomes.PartIndex.End:
                        btnControl = btnNavEnd;
                        objGrid = objGridEnd;
                        break;
                }

                NavButtonClicked(intIndex, ref btnControl, ref objGrid);
            }
        }

        /// <summary>
        /// Prev and Next differ only in the direction passed to NavigateGrid.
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
        /// Each section button passes its own index, button and grid, bypassing the range check in
        /// NavigateGrid.
        /// </summary>
        protected void btnNavStart_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(Core.Modules.DecentHomes.PartIndex.Start, ref btnNavStart, ref objGridStart);
        }

        protected void btnNav1_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(Core.Modules.DecentHomes.PartIndex.PartA, ref btnNav1, ref objGrid1);
        }

        protected void btnNav2_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(Core.Modules.DecentHomes.PartIndex.PartB, ref btnNav2, ref objGrid2);
        }

        protected void btnNav3_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(Core.Modules.DecentHomes.PartIndex.PartC, ref btnNav3, ref objGrid3);
        }

        protected void btnNav4_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(Core.Modules.DecentHomes.PartIndex.PartD, ref btnNav4, ref objGrid4);
        }

        protected void btnNavEnd_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(Core.Modules.DecentHomes.PartIndex.End, ref btnNavEnd, ref objGridEnd);
        }

        /// <summary>
        /// Picks a default works entry from the button's item count and enables the controls when
        /// there is a real choice. It then looks up the linked item for the resulting text. With 3
        /// or more items it selects index 0. With exactly 2 it selects index 1, the second item.
        /// With 0 or 1 it selects index 0 and disables the controls.
        /// </summary>
        void FindLinkedData_Default(string strFieldname, ref ButtonEx btnWorks, ref Label lblCost)
        {
            int intItemCount = btnWorks.ItemCount;
            string strText;
            int intIndex;

            if (intItemCount >= 3)
            {
                intIndex = 0;
                btnWorks.IsEnabled = true;
                lblCost.IsEnabled = true;
            }
            else if (intItemCount == 2)
            {
                intIndex = 1;
                btnWorks.IsEnabled = true;
                lblCost.IsEnabled = true;
            }
            else
            {
                intIndex = 0;
                btnWorks.IsEnabled = false;
                lblCost.IsEnabled = false;
            }

            btnWorks.SelectedIndex = intIndex;
            // The text is read after SelectedIndex is assigned, so the lookup uses whatever text
            // the button shows for that index.
            strText = btnWorks.Text;

            // Only objLinkedItem and the label change here. The entity fields are written solely
            // by SetItem. "C0" formats the cost as currency with no decimal places in the current
            // culture.
            objLinkedItem = objModule.FindLinkedItem(strFieldname, strText);
            lblCost.Text = objLinkedItem.Cost.ToString("C0");
        }

        /// <summary>
        /// A compliant item, or one with fewer than two works entries, is reset to index 0 with a
        /// zero cost and both controls disabled. Because of the ItemCount check,
        /// FindLinkedData_Default is reached only with two or more items from here, so its
        /// low-count branch is not used on this path. The reset paths leave objLinkedItem holding
        /// whatever value it had before.
        /// </summary>
        void FindLinkedData_Default_Wrapper(bool bCompliant, string strFieldname, ref ButtonEx btnWorks, ref Label lblCost)
        {
            if (bCompliant)
            {
                btnWorks.SelectedIndex = 0;
                btnWorks.IsEnabled = false;
                lblCost.Text = 0.ToString("C0");
                lblCost.IsEnabled = false;
            }
            else
            {
                if (btnWorks.ItemCount >= 2)
                {
                    FindLinkedData_Default(strFieldname, ref btnWorks, ref lblCost);
                }
                else
                {
                    btnWorks.SelectedIndex = 0;
                    btnWorks.IsEnabled = false;
                    lblCost.Text = 0.ToString("C0");
                    lblCost.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Copies WorkId, RateId and Cost from objLinkedItem into the objEntityDH fields chosen by
        /// name. It recognises DH2Key1–11, DH2Other1–3, DH3_1–6 and DH4_1–3; any other name changes
        /// nothing. Callers must refresh objLinkedItem first, as Works_ButtonClicked does just
        /// before calling it.
        /// </summary>
        protected void SetItem(string strFieldname)
        {
            if (strFieldname == "DH2Key1")
            {
                objEntityDH.DH2KeyWorkId1 = objLinkedItem.WorkId;
                objEntityDH.DH2KeyRateId1 = objLinkedItem.RateId;
                objEntityDH.DH2Key1Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH2Key2")
            {
                objEntityDH.DH2KeyWorkId2 = objLinkedItem.WorkId;
                objEntityDH.DH2KeyRateId2 = objLinkedItem.RateId;
                objEntityDH.DH2Key2Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH2Key3")
            {
                objEntityDH.DH2KeyWorkId3 = objLinkedItem.WorkId;
                objEntityDH.DH2KeyRateId3 = objLinkedItem.RateId;
                objEntityDH.DH2Key3Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH2Key4")
            {
                objEntityDH.DH2KeyWorkId4 = objLinkedItem.WorkId;
                objEntityDH.DH2KeyRateId4 = objLinkedItem.RateId;
                objEntityDH.DH2Key4Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH2Key5")
            {
                objEntityDH.DH2KeyWorkId5 = objLinkedItem.WorkId;
                objEntityDH.DH2KeyRateId5 = objLinkedItem.RateId;
                objEntityDH.DH2Key5Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH2Key6")
            {
                objEntityDH.DH2KeyWorkId6 = objLinkedItem.WorkId;
                objEntityDH.DH2KeyRateId6 = objLinkedItem.RateId;
                objEntityDH.DH2Key6Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH2Key7")
            {
                objEntityDH.DH2KeyWorkId7 = objLinkedItem.WorkId;
                objEntityDH.DH2KeyRateId7 = objLinkedItem.RateId;
                objEntityDH.DH2Key7Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH2Key8")
            {
                objEntityDH.DH2KeyWorkId8 = objLinkedItem.WorkId;
                objEntityDH.DH2KeyRateId8 = objLinkedItem.RateId;
                objEntityDH.DH2Key8Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH2Key9")
            {
                objEntityDH.DH2KeyWorkId9 = objLinkedItem.WorkId;
                objEntityDH.DH2KeyRateId9 = objLinkedItem.RateId;
                objEntityDH.DH2Key9Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH2Key10")
            {
                objEntityDH.DH2KeyWorkId10 = objLinkedItem.WorkId;
                objEntityDH.DH2KeyRateId10 = objLinkedItem.RateId;
                objEntityDH.DH2Key10Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH2Key11")
            {
                objEntityDH.DH2KeyWorkId11 = objLinkedItem.WorkId;
                objEntityDH.DH2KeyRateId11 = objLinkedItem.RateId;
                objEntityDH.DH2Key11Cost = objLinkedItem.Cost;
            }

            else if (strFieldname == "DH2Other1")
            {
                objEntityDH.DH2OtherWorkId1 = objLinkedItem.WorkId;
                objEntityDH.DH2OtherRateId1 = objLinkedItem.RateId;
                objEntityDH.DH2Other1Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH2Other2")
            {
                objEntityDH.DH2OtherWorkId2 = objLinkedItem.WorkId;
                objEntityDH.DH2OtherRateId2 = objLinkedItem.RateId;
                objEntityDH.DH2Other2Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH2Other3")
            {
                objEntityDH.DH2OtherWorkId3 = objLinkedItem.WorkId;
                objEntityDH.DH2OtherRateId3 = objLinkedItem.RateId;
                objEntityDH.DH2Other3Cost = objLinkedItem.Cost;
            }

            else if (strFieldname == "DH3_1")
            {
                objEntityDH.DH3_1WorkId = objLinkedItem.WorkId;
                objEntityDH.DH3_1RateId = objLinkedItem.RateId;
                objEntityDH.DH3_1Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH3_2")
            {
                objEntityDH.DH3_2WorkId = objLinkedItem.WorkId;
                objEntityDH.DH3_2RateId = objLinkedItem.RateId;
                objEntityDH.DH3_2Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH3_3")
            {
                objEntityDH.DH3_3WorkId = objLinkedItem.WorkId;
                objEntityDH.DH3_3RateId = objLinkedItem.RateId;
                objEntityDH.DH3_3Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH3_4")
            {
                objEntityDH.DH3_4WorkId = objLinkedItem.WorkId;
                objEntityDH.DH3_4RateId = objLinkedItem.RateId;
                objEntityDH.DH3_4Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH3_5")
            {
                objEntityDH.DH3_5WorkId = objLinkedItem.WorkId;
                objEntityDH.DH3_5RateId = objLinkedItem.RateId;
                objEntityDH.DH3_5Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH3_6")
            {
                objEntityDH.DH3_6WorkId = objLinkedItem.WorkId;
                objEntityDH.DH3_6RateId = objLinkedItem.RateId;
                objEntityDH.DH3_6Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH4_1")
            {
                objEntityDH.DH4_1WorkId = objLinkedItem.WorkId;
                objEntityDH.DH4_1RateId = objLinkedItem.RateId;
                objEntityDH.DH4_1Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH4_2")
            {
                objEntityDH.DH4_2WorkId = objLinkedItem.WorkId;
                objEntityDH.DH4_2RateId = objLinkedItem.RateId;
                objEntityDH.DH4_2Cost = objLinkedItem.Cost;
            }
            else if (strFieldname == "DH4_3")
            {
                objEntityDH.DH4_3WorkId = objLinkedItem.WorkId;
                objEntityDH.DH4_3RateId = objLinkedItem.RateId;
                objEntityDH.DH4_3Cost = objLinkedItem.Cost;
            }
        }

        /// <summary>
        /// Shows the works list as a bulleted action sheet with the current text marked. The list
        /// comes from splitting btnWorks.Items on '|'. The method is async void, so the try/catch
        /// here is the only place its exceptions are handled, and they are reported through an
        /// error alert.
        /// </summary>
        private async void Works_ButtonClicked(string strFieldname, ButtonEx btnWorks, Label lblCost)
        {
            try
            {
                string strValue = btnWorks.Text;
                string[] strValues = btnWorks.Items.Split('|');
                string strSelected = await UserInterface.ActionSheet_SelectBulleted(
                                         "SELECT THE ASSOCIATED WORKS",
                                         strValue,
                                         strValues);

                // Annoyingly Android thinks these are clickable options but iOS does not!
                if (strSelected != "Cancel" && strSelected != "────────────────────────────" && strSelected != "" && strSelected != null)
                {
                    // Order matters. The lookup uses the new selection, SelectedIndex is then
                    // taken from btnWorks.FindSelectedIndex after the new Text is set, and SetItem
                    // runs last so it reads the objLinkedItem assigned two lines earlier.
                    btnWorks.Text = strSelected;
                    objLinkedItem = objModule.FindLinkedItem(strFieldname, strSelected);
                    lblCost.Text = objLinkedItem.Cost.ToString("C0");

                    btnWorks.SelectedIndex = btnWorks.FindSelectedIndex;

                    SetItem(strFieldname);
                }
            }
            catch (Exception e)
            {
                UserInterface.Alert_ErrorMessage("DH2Works_ButtonClicked()", strClassName, e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Offers the five indicative risk levels, with the shared separator placed before "5 -
        /// Severe". A valid choice updates the button text and the score label, then stores both
        /// the level text and its score under the named objEntityHHSRS fields.
        /// </summary>
        private async void HHSRSRisk_ButtonClicked(string strFieldname, Label lblHazard, ButtonEx btnRisk, Label lblScore)
        {
            try
            {
                string strValue = btnRisk.Text;
                string strSelected = await UserInterface.ActionSheet_SelectBulleted(
                                         "SELECT A RISK (INDICATIVE)",
                                         strValue,
                                         "1 - None",
                                         "2 - Typical",
                                         "3 - Slight",
                                         "4 - Moderate",
                                         UserInterface.GetAction_Separator(),
                                         "5 - Severe");

                // Rejected selections, as judged by HHSRS_IsInvalid, leave the button, the label
                // and the entity untouched.
                if ((HHSRS_IsInvalid(strSelected) == false))
                {
                    btnRisk.Text = strSelected;
                    // The score comes from HHSRS_CalculateScore on the chosen text. The glossary
                    // above lists the scores shown to the user for each level.
                    int intScore = HHSRS_CalculateScore(strSelected);
                    lblScore.Text = intScore.ToString();

                    // The fields run RiskA_1–10, RiskB_11–14, RiskC_15–18 and RiskD_19–29. An
                    // unmatched name still updates the button and the score label, but writes
                    // nothing to the entity.
                    if (strFieldname == "RiskA_1")
                    {
                        objEntityHHSRS.RiskA_1 = strSelected;
                        objEntityHHSRS.ScoreA_1 = intScore;
                    }
                    else if (strFieldname == "RiskA_2")
                    {
                        objEntityHHSRS.RiskA_2 = strSelected;
                        objEntityHHSRS.ScoreA_2 = intScore;
                    }
                    else if (strFieldname == "RiskA_3")
                    {
                        objEntityHHSRS.RiskA_3 = strSelected;
                        objEntityHHSRS.ScoreA_3 = intScore;
                    }
                    else if (strFieldname == "RiskA_4")
                    {
                        objEntityHHSRS.RiskA_4 = strSelected;
                        objEntityHHSRS.ScoreA_4 = intScore;
                    }
                    else if (strFieldname == "RiskA_5")
                    {
                        objEntityHHSRS.RiskA_5 = strSelected;
                        objEntityHHSRS.ScoreA_5 = intScore;
                    }
                    else if (strFieldname == "RiskA_6")
                    {
                        objEntityHHSRS.RiskA_6 = strSelected;
                        objEntityHHSRS.ScoreA_6 = intScore;
                    }
                    else if (strFieldname == "RiskA_7")
                    {
                        objEntityHHSRS.RiskA_7 = strSelected;
                        objEntityHHSRS.ScoreA_7 = intScore;
                    }
                    else if (strFieldname == "RiskA_8")
                    {
                        objEntityHHSRS.RiskA_8 = strSelected;
                        objEntityHHSRS.ScoreA_8 = intScore;
                    }
                    else if (strFieldname == "RiskA_9")
                    {
                        objEntityHHSRS.RiskA_9 = strSelected;
                        objEntityHHSRS.ScoreA_9 = intScore;
                    }
                    else if (strFieldname == "RiskA_10")
                    {
                        objEntityHHSRS.RiskA_10 = strSelected;
                        objEntityHHSRS.ScoreA_10 = intScore;
                    }
                    else if (strFieldname == "RiskB_11")
                    {
                        objEntityHHSRS.RiskB_11 = strSelected;
                        objEntityHHSRS.ScoreB_11 = intScore;
                    }
                    else if (strFieldname == "RiskB_12")
                    {
                        objEntityHHSRS.RiskB_12 = strSelected;
                        objEntityHHSRS.ScoreB_12 = intScore;
                    }
                    else if (strFieldname == "RiskB_13")
                    {
                        objEntityHHSRS.RiskB_13 = strSelected;
                        objEntityHHSRS.ScoreB_13 = intScore;
                    }
                    else if (strFieldname == "RiskB_14")
                    {
                        objEntityHHSRS.RiskB_14 = strSelected;
                        objEntityHHSRS.ScoreB_14 = intScore;
                    }
                    else if (strFieldname == "RiskC_15")
                    {
                        objEntityHHSRS.RiskC_15 = strSelected;
                        objEntityHHSRS.ScoreC_15 = intScore;
                    }
                    else if (strFieldname == "RiskC_16")
                    {
                        objEntityHHSRS.RiskC_16 = strSelected;
                        objEntityHHSRS.ScoreC_16 = intScore;
                    }
                    else if (strFieldname == "RiskC_17")
                    {
                        objEntityHHSRS.RiskC_17 = strSelected;
                        objEntityHHSRS.ScoreC_17 = intScore;
                    }
                    else if (strFieldname == "RiskC_18")
                    {
                        objEntityHHSRS.RiskC_18 = strSelected;
                        objEntityHHSRS.ScoreC_18 = intScore;
                    }
                    else if (strFieldname == "RiskD_19")
                    {
                        objEntityHHSRS.RiskD_19 = strSelected;
                        objEntityHHSRS.ScoreD_19 = intScore;
                    }
                    else if (strFieldname == "RiskD_20")
                    {
                        objEntityHHSRS.RiskD_20 = strSelected;
                        objEntityHHSRS.ScoreD_20 = intScore;
                    }
                    else if (strFieldname == "RiskD_21")
                    {
                        objEntityHHSRS.RiskD_21 = strSelected;
                        objEntityHHSRS.ScoreD_21 = intScore;
                    }
                    else if (strFieldname == "RiskD_22")
                    {
                        objEntityHHSRS.RiskD_22 = strSelected;
                        objEntityHHSRS.ScoreD_22 = intScore;
                    }
                    else if (strFieldname == "RiskD_23")
                    {
                        objEntityHHSRS.RiskD_23 = strSelected;
                        objEntityHHSRS.ScoreD_23 = intScore;
                    }
                    else if (strFieldname == "RiskD_24")
                    {
                        objEntityHHSRS.RiskD_24 = strSelected;
                        objEntityHHSRS.ScoreD_24 = intScore;
                    }
                    else if (strFieldname == "RiskD_25")
                    {
                        objEntityHHSRS.RiskD_25 = strSelected;
                        objEntityHHSRS.ScoreD_25 = intScore;
                    }
                    else if (strFieldname == "RiskD_26")
                    {
                        objEntityHHSRS.RiskD_26 = strSelected;
                        objEntityHHSRS.ScoreD_26 = intScore;
                    }
                    else if (strFieldname == "RiskD_27")
                    {
                        objEntityHHSRS.RiskD_27 = strSelected;
                        objEntityHHSRS.ScoreD_27 = intScore;
                    }
                    else if (strFieldname == "RiskD_28")
                    {
                        objEntityHHSRS.RiskD_28 = strSelected;
                        objEntityHHSRS.ScoreD_28 = intScore;
                    }
                    else if (strFieldname == "RiskD_29")
                    {
                        objEntityHHSRS.RiskD_29 = strSelected;
                        objEntityHHSRS.ScoreD_29 = intScore;
                    }
                }
            }
            catch (Exception e)
            {
                // The error is reported under this method's name and strClassName; nothing is
                // written to the entity when an exception is caught.
                UserInterface.Alert_ErrorMessage("HHSRSRisk_ButtonClicked()", strClassName, e.Message, e.StackTrace);
            }
        }
    }
}
