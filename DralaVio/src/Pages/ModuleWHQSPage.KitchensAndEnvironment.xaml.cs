/*
 * Handles the taps on the outcome buttons and the changes on the works pickers for the inspection
 * items keyed R4_8 to R4_10, R5_1 and R6_1 to R6_4 of ModuleWHQSPage. Every button handler first
 * calls Compliance_ButtonClicked with the item key, the tapped button, that item's nine outcome
 * buttons, its cost label, its works picker and its comments editor. It then calls SetItem with
 * the key and the outcome text the button stands for. Every picker handler passes the key, the
 * chosen entry's text and the cost label to Works_SelectedIndexChanged, then calls SetItem with
 * the key alone. The key string is the only thing that ties a handler's controls to the item the
 * helpers act on.
 */
using System;
using DralaVio.Controls;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
    public partial class ModuleWHQSPage : ContentPage
    {
        #region 4 Building - General

        /// <summary>
        /// The tapped button is passed twice: first as the selected button, and again in its own
        /// slot of the group that follows. The group order is Pass, NA, NI, AFCost, AFTiming,
        /// AFResident, AFPhysical, Fail. The helper therefore gets both the chosen button and every
        /// button it sits with.
        /// </summary>
        protected void btnR4_8AFCost_OnButtonClicked(object sender, EventArgs e)
        {
            // Every control is a page field passed by ref, so Compliance_ButtonClicked can
            // reassign the field itself, not only change the object it points to. The argument
            // order must follow the helper's parameter order: label, then picker, then editor,
            // after the nine buttons.
            Compliance_ButtonClicked("R4_8", ref btnR4_8AFCost, ref btnR4_8Pass, ref btnR4_8NA, ref btnR4_8NI,
                ref btnR4_8AFCost, ref btnR4_8AFTiming, ref btnR4_8AFResident, ref btnR4_8AFPhysical, ref btnR4_8Fail,
                ref lblR4_8Cost, ref pR4_8Works, ref edR4_8Comments);
            // SetItem gets a fixed display string for each button rather than anything taken from
            // the button. Here AFCost becomes "AF - Cost", so editing this literal changes what
            // SetItem receives for R4_8 without touching the button.
            SetItem("R4_8", "AF - Cost");
        }

        /// <summary>
        /// Only the first button argument and the status string change between the handlers of one
        /// item. Here AFTiming goes into the selected slot and "AF - Timing" goes to SetItem.
        /// </summary>
        protected void btnR4_8AFTiming_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_8", ref btnR4_8AFTiming, ref btnR4_8Pass, ref btnR4_8NA, ref btnR4_8NI,
                ref btnR4_8AFCost, ref btnR4_8AFTiming, ref btnR4_8AFResident, ref btnR4_8AFPhysical, ref btnR4_8Fail,
                ref lblR4_8Cost, ref pR4_8Works, ref edR4_8Comments);
            SetItem("R4_8", "AF - Timing");
        }

        /// <summary>
        /// The argument list after the selected button is the same in every R4_8 handler. Whichever
        /// button is tapped, the helper can reach the whole R4_8 group together with its cost
        /// label, works picker and comments editor.
        /// </summary>
        protected void btnR4_8AFResident_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_8", ref btnR4_8AFResident, ref btnR4_8Pass, ref btnR4_8NA, ref btnR4_8NI,
                ref btnR4_8AFCost, ref btnR4_8AFTiming, ref btnR4_8AFResident, ref btnR4_8AFPhysical, ref btnR4_8Fail,
                ref lblR4_8Cost, ref pR4_8Works, ref edR4_8Comments);
            SetItem("R4_8", "AF - Resident");
        }

        /// <summary>
        /// Each of the four AF buttons sends its own "AF - " string. The item's outcome therefore
        /// shows which of the four was chosen, not only that some AF outcome applied.
        /// </summary>
        protected void btnR4_8AFPhysical_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_8", ref btnR4_8AFPhysical, ref btnR4_8Pass, ref btnR4_8NA, ref btnR4_8NI,
                ref btnR4_8AFCost, ref btnR4_8AFTiming, ref btnR4_8AFResident, ref btnR4_8AFPhysical, ref btnR4_8Fail,
                ref lblR4_8Cost, ref pR4_8Works, ref edR4_8Comments);
            SetItem("R4_8", "AF - Physical");
        }

        /// <summary>
        /// Fail is the last of the nine buttons, so btnR4_8Fail appears both first in the call and
        /// directly before lblR4_8Cost.
        /// </summary>
        protected void btnR4_8Fail_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_8", ref btnR4_8Fail, ref btnR4_8Pass, ref btnR4_8NA, ref btnR4_8NI,
                ref btnR4_8AFCost, ref btnR4_8AFTiming, ref btnR4_8AFResident, ref btnR4_8AFPhysical, ref btnR4_8Fail,
                ref lblR4_8Cost, ref pR4_8Works, ref edR4_8Comments);
            SetItem("R4_8", "Fail");
        }

        /// <summary>
        /// Runs when the R4_8 works picker changes, and hands the chosen works entry to the cost
        /// logic before SetItem is called.
        /// </summary>
        protected void pR4_8Works_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The entry's text is read by indexing Items with SelectedIndex, so the handler
            // expects a current selection. A SelectedIndex of -1, as on a cleared picker, would
            // throw on this lookup before either helper runs.
            Works_SelectedIndexChanged("R4_8", pR4_8Works.Items[pR4_8Works.SelectedIndex], ref lblR4_8Cost);
            // SetItem gets the key alone, with no outcome string. A change of works therefore
            // passes no Pass, Fail or AF text for R4_8, only the key after the cost label has been
            // handled.
            SetItem("R4_8");
        }

        /// <summary>
        /// In the Pass handlers, the selected slot and the Pass slot come next to each other.
        /// btnR4_9Pass therefore appears twice in a row at the start of the list.
        /// </summary>
        protected void btnR4_9Pass_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_9", ref btnR4_9Pass, ref btnR4_9Pass, ref btnR4_9NA, ref btnR4_9NI,
                ref btnR4_9AFCost, ref btnR4_9AFTiming, ref btnR4_9AFResident, ref btnR4_9AFPhysical, ref btnR4_9Fail,
                ref lblR4_9Cost, ref pR4_9Works, ref edR4_9Comments);
            // The key "R4_9" appears in both calls and must match the R4_9 controls passed above.
            // Otherwise the status would go to a different key than the buttons the helper just
            // handled.
            SetItem("R4_9", "Pass");
        }

        /// <summary>
        /// NA is sent to SetItem as "Not Applicable". The abbreviation in the field name is not the
        /// text SetItem receives.
        /// </summary>
        protected void btnR4_9NA_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_9", ref btnR4_9NA, ref btnR4_9Pass, ref btnR4_9NA, ref btnR4_9NI,
                ref btnR4_9AFCost, ref btnR4_9AFTiming, ref btnR4_9AFResident, ref btnR4_9AFPhysical, ref btnR4_9Fail,
                ref lblR4_9Cost, ref pR4_9Works, ref edR4_9Comments);
            SetItem("R4_9", "Not Applicable");
        }

        /// <summary>
        /// NI is sent as "No Information". The group order stays the same, with NI third after Pass
        /// and NA.
        /// </summary>
        protected void btnR4_9NI_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_9", ref btnR4_9NI, ref btnR4_9Pass, ref btnR4_9NA, ref btnR4_9NI,
                ref btnR4_9AFCost, ref btnR4_9AFTiming, ref btnR4_9AFResident, ref btnR4_9AFPhysical, ref btnR4_9Fail,
                ref lblR4_9Cost, ref pR4_9Works, ref edR4_9Comments);
            SetItem("R4_9", "No Information");
        }

        /// <summary>
        /// This is the R4_8 cost handler with every control and both key strings changed to R4_9.
        /// Copying a handler to a new item means updating all twelve control references and the two
        /// "R4_9" literals together.
        /// </summary>
        protected void btnR4_9AFCost_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_9", ref btnR4_9AFCost, ref btnR4_9Pass, ref btnR4_9NA, ref btnR4_9NI,
                ref btnR4_9AFCost, ref btnR4_9AFTiming, ref btnR4_9AFResident, ref btnR4_9AFPhysical, ref btnR4_9Fail,
                ref lblR4_9Cost, ref pR4_9Works, ref edR4_9Comments);
            SetItem("R4_9", "AF - Cost");
        }

        /// <summary>
        /// The selected slot holds btnR4_9AFTiming, and the status text is "AF - Timing".
        /// </summary>
        protected void btnR4_9AFTiming_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_9", ref btnR4_9AFTiming, ref btnR4_9Pass, ref btnR4_9NA, ref btnR4_9NI,
                ref btnR4_9AFCost, ref btnR4_9AFTiming, ref btnR4_9AFResident, ref btnR4_9AFPhysical, ref btnR4_9Fail,
                ref lblR4_9Cost, ref pR4_9Works, ref edR4_9Comments);
            SetItem("R4_9", "AF - Timing");
        }

        /// <summary>
        /// The selected slot holds btnR4_9AFResident, and "AF - Resident" goes to SetItem for R4_9.
        /// </summary>
        protected void btnR4_9AFResident_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_9", ref btnR4_9AFResident, ref btnR4_9Pass, ref btnR4_9NA, ref btnR4_9NI,
                ref btnR4_9AFCost, ref btnR4_9AFTiming, ref btnR4_9AFResident, ref btnR4_9AFPhysical, ref btnR4_9Fail,
                ref lblR4_9Cost, ref pR4_9Works, ref edR4_9Comments);
            SetItem("R4_9", "AF - Resident");
        }

        /// <summary>
        /// The selected slot holds btnR4_9AFPhysical, and the status text is "AF - Physical".
        /// </summary>
        protected void btnR4_9AFPhysical_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_9", ref btnR4_9AFPhysical, ref btnR4_9Pass, ref btnR4_9NA, ref btnR4_9NI,
                ref btnR4_9AFCost, ref btnR4_9AFTiming, ref btnR4_9AFResident, ref btnR4_9AFPhysical, ref btnR4_9Fail,
                ref lblR4_9Cost, ref pR4_9Works, ref edR4_9Comments);
            SetItem("R4_9", "AF - Physical");
        }

        /// <summary>
        /// btnR4_9Fail is passed as the selected button and again as the last button of the group,
        /// with "Fail" as the status.
        /// </summary>
        protected void btnR4_9Fail_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_9", ref btnR4_9Fail, ref btnR4_9Pass, ref btnR4_9NA, ref btnR4_9NI,
                ref btnR4_9AFCost, ref btnR4_9AFTiming, ref btnR4_9AFResident, ref btnR4_9AFPhysical, ref btnR4_9Fail,
                ref lblR4_9Cost, ref pR4_9Works, ref edR4_9Comments);
            SetItem("R4_9", "Fail");
        }

        /// <summary>
        /// Example: choosing the third picker entry sets SelectedIndex to 2. Items[2], that entry's
        /// text, then goes to Works_SelectedIndexChanged with "R4_9" and lblR4_9Cost.
        /// </summary>
        protected void pR4_9Works_SelectedIndexChanged(object sender, EventArgs e)
        {
            Works_SelectedIndexChanged("R4_9", pR4_9Works.Items[pR4_9Works.SelectedIndex], ref lblR4_9Cost);
            // As for R4_8, the picker path calls SetItem with the key only, after the cost label
            // helper has run.
            SetItem("R4_9");
        }

        /// <summary>
        /// The R4_10 handlers wrap their argument lists differently, with btnR4_10Fail on its own
        /// line in some. The order of the twelve controls is still the same as for the other items.
        /// </summary>
        protected void btnR4_10Pass_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_10", ref btnR4_10Pass, ref btnR4_10Pass, ref btnR4_10NA, ref btnR4_10NI,
                ref btnR4_10AFCost, ref btnR4_10AFTiming, ref btnR4_10AFResident, ref btnR4_10AFPhysical,
                ref btnR4_10Fail,
                ref lblR4_10Cost, ref pR4_10Works, ref edR4_10Comments);
            SetItem("R4_10", "Pass");
        }

        /// <summary>
        /// "Not Applicable" is the status for the R4_10 NA button. The same literal is used by
        /// every NA handler in this class.
        /// </summary>
        protected void btnR4_10NA_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_10", ref btnR4_10NA, ref btnR4_10Pass, ref btnR4_10NA, ref btnR4_10NI,
                ref btnR4_10AFCost, ref btnR4_10AFTiming, ref btnR4_10AFResident, ref btnR4_10AFPhysical,
                ref btnR4_10Fail, ref lblR4_10Cost, ref pR4_10Works, ref edR4_10Comments);
            SetItem("R4_10", "Not Applicable");
        }

        /// <summary>
        /// "No Information" is the status for the R4_10 NI button, passed once the helper has
        /// handled the R4_10 group.
        /// </summary>
        protected void btnR4_10NI_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_10", ref btnR4_10NI, ref btnR4_10Pass, ref btnR4_10NA, ref btnR4_10NI,
                ref btnR4_10AFCost, ref btnR4_10AFTiming, ref btnR4_10AFResident, ref btnR4_10AFPhysical,
                ref btnR4_10Fail, ref lblR4_10Cost, ref pR4_10Works, ref edR4_10Comments);
            SetItem("R4_10", "No Information");
        }

        /// <summary>
        /// The cost-reason AF button for R4_10 sends "AF - Cost". It is the fourth button of the
        /// group, so it also appears as the fourth button argument.
        /// </summary>
        protected void btnR4_10AFCost_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_10", ref btnR4_10AFCost, ref btnR4_10Pass, ref btnR4_10NA, ref btnR4_10NI,
                ref btnR4_10AFCost, ref btnR4_10AFTiming, ref btnR4_10AFResident, ref btnR4_10AFPhysical,
                ref btnR4_10Fail,
                ref lblR4_10Cost, ref pR4_10Works, ref edR4_10Comments);
            SetItem("R4_10", "AF - Cost");
        }

        /// <summary>
        /// The R4_10 timing AF button sends "AF - Timing", with btnR4_10AFTiming as the selected
        /// button and again as the fifth button of the group.
        /// </summary>
        protected void btnR4_10AFTiming_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_10", ref btnR4_10AFTiming, ref btnR4_10Pass, ref btnR4_10NA, ref btnR4_10NI,
                ref btnR4_10AFCost, ref btnR4_10AFTiming, ref btnR4_10AFResident, ref btnR4_10AFPhysical,
                ref btnR4_10Fail,
                ref lblR4_10Cost, ref pR4_10Works, ref edR4_10Comments);
            SetItem("R4_10", "AF - Timing");
        }

        /// <summary>
        /// The R4_10 resident AF button sends "AF - Resident", with btnR4_10AFResident as the
        /// selected button and again as the sixth button of the group.
        /// </summary>
        protected void btnR4_10AFResident_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_10", ref btnR4_10AFResident, ref btnR4_10Pass, ref btnR4_10NA, ref btnR4_10NI,
                ref btnR4_10AFCost, ref btnR4_10AFTiming, ref btnR4_10AFResident, ref btnR4_10AFPhysical,
                ref btnR4_10Fail,
                ref lblR4_10Cost, ref pR4_10Works, ref edR4_10Comments);
            SetItem("R4_10", "AF - Resident");
        }

        /// <summary>
        /// The R4_10 physical AF button sends "AF - Physical", with btnR4_10AFPhysical as the
        /// selected button and again as the seventh button of the group.
        /// </summary>
        protected void btnR4_10AFPhysical_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_10", ref btnR4_10AFPhysical, ref btnR4_10Pass, ref btnR4_10NA, ref btnR4_10NI,
                ref btnR4_10AFCost, ref btnR4_10AFTiming, ref btnR4_10AFResident, ref btnR4_10AFPhysical,
                ref btnR4_10Fail,
                ref lblR4_10Cost, ref pR4_10Works, ref edR4_10Comments);
            SetItem("R4_10", "AF - Physical");
        }

        /// <summary>
        /// The R4_10 Fail button passes btnR4_10Fail as the selected button and again as the ninth
        /// button, then sends "Fail".
        /// </summary>
        protected void btnR4_10Fail_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R4_10", ref btnR4_10Fail, ref btnR4_10Pass, ref btnR4_10NA, ref btnR4_10NI,
                ref btnR4_10AFCost, ref btnR4_10AFTiming, ref btnR4_10AFResident, ref btnR4_10AFPhysical,
                ref btnR4_10Fail,
                ref lblR4_10Cost, ref pR4_10Works, ref edR4_10Comments);
            SetItem("R4_10", "Fail");
        }

        /// <summary>
        /// The R4_10 picker handler reads the chosen entry at SelectedIndex, so a selection must
        /// exist when it fires. It then passes the key alone to SetItem.
        /// </summary>
        protected void pR4_10Works_SelectedIndexChanged(object sender, EventArgs e)
        {
            Works_SelectedIndexChanged("R4_10", pR4_10Works.Items[pR4_10Works.SelectedIndex], ref lblR4_10Cost);
            SetItem("R4_10");
        }

        #endregion

        #region 5 Building - Residential

        /// <summary>
        /// Region 5 handles the item R5_1. It uses the same nine outcome buttons, cost label, works
        /// picker and comments editor as the region 4 items, and the same helper calls.
        /// </summary>
        protected void btnR5_1Pass_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R5_1", ref btnR5_1Pass, ref btnR5_1Pass, ref btnR5_1NA, ref btnR5_1NI,
                ref btnR5_1AFCost, ref btnR5_1AFTiming, ref btnR5_1AFResident, ref btnR5_1AFPhysical, ref btnR5_1Fail,
                ref lblR5_1Cost, ref pR5_1Works, ref edR5_1Comments);
            // "Pass" goes to SetItem under "R5_1", the same key given to Compliance_ButtonClicked
            // just above.
            SetItem("R5_1", "Pass");
        }

        protected void btnR5_1NA_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R5_1", ref btnR5_1NA, ref btnR5_1Pass, ref btnR5_1NA, ref btnR5_1NI,
                ref btnR5_1AFCost, ref btnR5_1AFTiming, ref btnR5_1AFResident, ref btnR5_1AFPhysical, ref btnR5_1Fail,
                ref lblR5_1Cost, ref pR5_1Works, ref edR5_1Comments);
            // The R5_1 NA button sends "Not Applicable", following the NA mapping used for the
            // other keys.
            SetItem("R5_1", "Not Applicable");
        }

        protected void btnR5_1NI_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R5_1", ref btnR5_1NI, ref btnR5_1Pass, ref btnR5_1NA, ref btnR5_1NI,
                ref btnR5_1AFCost, ref btnR5_1AFTiming, ref btnR5_1AFResident, ref btnR5_1AFPhysical, ref btnR5_1Fail,
                ref lblR5_1Cost, ref pR5_1Works, ref edR5_1Comments);
            // The R5_1 NI button sends "No Information", following the NI mapping used for the
            // other keys.
            SetItem("R5_1", "No Information");
        }

        protected void btnR5_1AFCost_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R5_1", ref btnR5_1AFCost, ref btnR5_1Pass, ref btnR5_1NA, ref btnR5_1NI,
                ref btnR5_1AFCost, ref btnR5_1AFTiming, ref btnR5_1AFResident, ref btnR5_1AFPhysical, ref btnR5_1Fail,
                ref lblR5_1Cost, ref pR5_1Works, ref edR5_1Comments);
            // The R5_1 cost AF button sends "AF - Cost" after the R5_1 group has been handed to
            // the helper.
            SetItem("R5_1", "AF - Cost");
        }

        protected void btnR5_1AFTiming_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R5_1", ref btnR5_1AFTiming, ref btnR5_1Pass, ref btnR5_1NA, ref btnR5_1NI,
                ref btnR5_1AFCost, ref btnR5_1AFTiming, ref btnR5_1AFResident, ref btnR5_1AFPhysical, ref btnR5_1Fail,
                ref lblR5_1Cost, ref pR5_1Works, ref edR5_1Comments);
            // The R5_1 timing AF button sends "AF - Timing", with btnR5_1AFTiming as the selected
            // button.
            SetItem("R5_1", "AF - Timing");
        }

        protected void btnR5_1AFResident_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R5_1", ref btnR5_1AFResident, ref btnR5_1Pass, ref btnR5_1NA, ref btnR5_1NI,
                ref btnR5_1AFCost, ref btnR5_1AFTiming, ref btnR5_1AFResident, ref btnR5_1AFPhysical, ref btnR5_1Fail,
                ref lblR5_1Cost, ref pR5_1Works, ref edR5_1Comments);
            // The R5_1 resident AF button sends "AF - Resident", with btnR5_1AFResident as the
            // selected button.
            SetItem("R5_1", "AF - Resident");
        }

        protected void btnR5_1AFPhysical_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R5_1", ref btnR5_1AFPhysical, ref btnR5_1Pass, ref btnR5_1NA, ref btnR5_1NI,
                ref btnR5_1AFCost, ref btnR5_1AFTiming, ref btnR5_1AFResident, ref btnR5_1AFPhysical, ref btnR5_1Fail,
                ref lblR5_1Cost, ref pR5_1Works, ref edR5_1Comments);
            // The R5_1 physical AF button sends "AF - Physical", with btnR5_1AFPhysical as the
            // selected button.
            SetItem("R5_1", "AF - Physical");
        }

        protected void btnR5_1Fail_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R5_1", ref btnR5_1Fail, ref btnR5_1Pass, ref btnR5_1NA, ref btnR5_1NI,
                ref btnR5_1AFCost, ref btnR5_1AFTiming, ref btnR5_1AFResident, ref btnR5_1AFPhysical, ref btnR5_1Fail,
                ref lblR5_1Cost, ref pR5_1Works, ref edR5_1Comments);
            // The R5_1 Fail button sends "Fail", with btnR5_1Fail passed both as the selected
            // button and as the last button of the group.
            SetItem("R5_1", "Fail");
        }

        protected void pR5_1Works_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The R5_1 entry text comes from Items[SelectedIndex], so the picker must hold a
            // selection when this runs. lblR5_1Cost is passed by ref for the cost helper.
            Works_SelectedIndexChanged("R5_1", pR5_1Works.Items[pR5_1Works.SelectedIndex], ref lblR5_1Cost);
            // SetItem receives "R5_1" with no outcome string, as in every picker handler here.
            SetItem("R5_1");
        }

        #endregion

        #region 6 Building - Hotels

        /// <summary>
        /// Region 6 covers the keys R6_1 to R6_4, and each key has its own full set of controls.
        /// The R6_1 Pass handler starts that pattern.
        /// </summary>
        protected void btnR6_1Pass_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_1", ref btnR6_1Pass, ref btnR6_1Pass, ref btnR6_1NA, ref btnR6_1NI,
                ref btnR6_1AFCost, ref btnR6_1AFTiming, ref btnR6_1AFResident, ref btnR6_1AFPhysical, ref btnR6_1Fail,
                ref lblR6_1Cost, ref pR6_1Works, ref edR6_1Comments);
            SetItem("R6_1", "Pass");
        }

        protected void btnR6_1NA_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_1", ref btnR6_1NA, ref btnR6_1Pass, ref btnR6_1NA, ref btnR6_1NI,
                ref btnR6_1AFCost, ref btnR6_1AFTiming, ref btnR6_1AFResident, ref btnR6_1AFPhysical, ref btnR6_1Fail,
                ref lblR6_1Cost, ref pR6_1Works, ref edR6_1Comments);
            // The R6_1 NA button sends "Not Applicable" once the R6_1 controls have gone through
            // Compliance_ButtonClicked.
            SetItem("R6_1", "Not Applicable");
        }

        protected void btnR6_1NI_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_1", ref btnR6_1NI, ref btnR6_1Pass, ref btnR6_1NA, ref btnR6_1NI,
                ref btnR6_1AFCost, ref btnR6_1AFTiming, ref btnR6_1AFResident, ref btnR6_1AFPhysical, ref btnR6_1Fail,
                ref lblR6_1Cost, ref pR6_1Works, ref edR6_1Comments);
            // The R6_1 NI button sends "No Information".
            SetItem("R6_1", "No Information");
        }

        protected void btnR6_1AFCost_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_1", ref btnR6_1AFCost, ref btnR6_1Pass, ref btnR6_1NA, ref btnR6_1NI,
                ref btnR6_1AFCost, ref btnR6_1AFTiming, ref btnR6_1AFResident, ref btnR6_1AFPhysical, ref btnR6_1Fail,
                ref lblR6_1Cost, ref pR6_1Works, ref edR6_1Comments);
            // The R6_1 cost AF button sends "AF - Cost".
            SetItem("R6_1", "AF - Cost");
        }

        protected void btnR6_1AFTiming_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_1", ref btnR6_1AFTiming, ref btnR6_1Pass, ref btnR6_1NA, ref btnR6_1NI,
                ref btnR6_1AFCost, ref btnR6_1AFTiming, ref btnR6_1AFResident, ref btnR6_1AFPhysical, ref btnR6_1Fail,
                ref lblR6_1Cost, ref pR6_1Works, ref edR6_1Comments);
            // The R6_1 timing AF button sends "AF - Timing".
            SetItem("R6_1", "AF - Timing");
        }

        protected void btnR6_1AFResident_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_1", ref btnR6_1AFResident, ref btnR6_1Pass, ref btnR6_1NA, ref btnR6_1NI,
                ref btnR6_1AFCost, ref btnR6_1AFTiming, ref btnR6_1AFResident, ref btnR6_1AFPhysical, ref btnR6_1Fail,
                ref lblR6_1Cost, ref pR6_1Works, ref edR6_1Comments);
            // The R6_1 resident AF button sends "AF - Resident".
            SetItem("R6_1", "AF - Resident");
        }

        protected void btnR6_1AFPhysical_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_1", ref btnR6_1AFPhysical, ref btnR6_1Pass, ref btnR6_1NA, ref btnR6_1NI,
                ref btnR6_1AFCost, ref btnR6_1AFTiming, ref btnR6_1AFResident, ref btnR6_1AFPhysical, ref btnR6_1Fail,
                ref lblR6_1Cost, ref pR6_1Works, ref edR6_1Comments);
            // The R6_1 physical AF button sends "AF - Physical".
            SetItem("R6_1", "AF - Physical");
        }

        protected void btnR6_1Fail_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_1", ref btnR6_1Fail, ref btnR6_1Pass, ref btnR6_1NA, ref btnR6_1NI,
                ref btnR6_1AFCost, ref btnR6_1AFTiming, ref btnR6_1AFResident, ref btnR6_1AFPhysical, ref btnR6_1Fail,
                ref lblR6_1Cost, ref pR6_1Works, ref edR6_1Comments);
            // The R6_1 Fail button sends "Fail".
            SetItem("R6_1", "Fail");
        }

        protected void pR6_1Works_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The entry at SelectedIndex and lblR6_1Cost go to the works helper, keyed "R6_1". A
            // SelectedIndex of -1 would throw here.
            Works_SelectedIndexChanged("R6_1", pR6_1Works.Items[pR6_1Works.SelectedIndex], ref lblR6_1Cost);
            SetItem("R6_1");
        }

        /// <summary>
        /// R6_2 repeats the R6_1 handlers with every control and both key strings changed to R6_2.
        /// A mix-up between the two items would pass one item's controls under the other's key.
        /// </summary>
        protected void btnR6_2Pass_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_2", ref btnR6_2Pass, ref btnR6_2Pass, ref btnR6_2NA, ref btnR6_2NI,
                ref btnR6_2AFCost, ref btnR6_2AFTiming, ref btnR6_2AFResident, ref btnR6_2AFPhysical, ref btnR6_2Fail,
                ref lblR6_2Cost, ref pR6_2Works, ref edR6_2Comments);
            SetItem("R6_2", "Pass");
        }

        protected void btnR6_2NA_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_2", ref btnR6_2NA, ref btnR6_2Pass, ref btnR6_2NA, ref btnR6_2NI,
                ref btnR6_2AFCost, ref btnR6_2AFTiming, ref btnR6_2AFResident, ref btnR6_2AFPhysical, ref btnR6_2Fail,
                ref lblR6_2Cost, ref pR6_2Works, ref edR6_2Comments);
            // The R6_2 NA button sends "Not Applicable".
            SetItem("R6_2", "Not Applicable");
        }

        protected void btnR6_2NI_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_2", ref btnR6_2NI, ref btnR6_2Pass, ref btnR6_2NA, ref btnR6_2NI,
                ref btnR6_2AFCost, ref btnR6_2AFTiming, ref btnR6_2AFResident, ref btnR6_2AFPhysical, ref btnR6_2Fail,
                ref lblR6_2Cost, ref pR6_2Works, ref edR6_2Comments);
            // The R6_2 NI button sends "No Information".
            SetItem("R6_2", "No Information");
        }

        protected void btnR6_2AFCost_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_2", ref btnR6_2AFCost, ref btnR6_2Pass, ref btnR6_2NA, ref btnR6_2NI,
                ref btnR6_2AFCost, ref btnR6_2AFTiming, ref btnR6_2AFResident, ref btnR6_2AFPhysical, ref btnR6_2Fail,
                ref lblR6_2Cost, ref pR6_2Works, ref edR6_2Comments);
            // The R6_2 cost AF button sends "AF - Cost".
            SetItem("R6_2", "AF - Cost");
        }

        protected void btnR6_2AFTiming_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_2", ref btnR6_2AFTiming, ref btnR6_2Pass, ref btnR6_2NA, ref btnR6_2NI,
                ref btnR6_2AFCost, ref btnR6_2AFTiming, ref btnR6_2AFResident, ref btnR6_2AFPhysical, ref btnR6_2Fail,
                ref lblR6_2Cost, ref pR6_2Works, ref edR6_2Comments);
            // The R6_2 timing AF button sends "AF - Timing".
            SetItem("R6_2", "AF - Timing");
        }

        protected void btnR6_2AFResident_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_2", ref btnR6_2AFResident, ref btnR6_2Pass, ref btnR6_2NA, ref btnR6_2NI,
                ref btnR6_2AFCost, ref btnR6_2AFTiming, ref btnR6_2AFResident, ref btnR6_2AFPhysical, ref btnR6_2Fail,
                ref lblR6_2Cost, ref pR6_2Works, ref edR6_2Comments);
            // The R6_2 resident AF button sends "AF - Resident".
            SetItem("R6_2", "AF - Resident");
        }

        protected void btnR6_2AFPhysical_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_2", ref btnR6_2AFPhysical, ref btnR6_2Pass, ref btnR6_2NA, ref btnR6_2NI,
                ref btnR6_2AFCost, ref btnR6_2AFTiming, ref btnR6_2AFResident, ref btnR6_2AFPhysical, ref btnR6_2Fail,
                ref lblR6_2Cost, ref pR6_2Works, ref edR6_2Comments);
            // The R6_2 physical AF button sends "AF - Physical".
            SetItem("R6_2", "AF - Physical");
        }

        protected void btnR6_2Fail_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_2", ref btnR6_2Fail, ref btnR6_2Pass, ref btnR6_2NA, ref btnR6_2NI,
                ref btnR6_2AFCost, ref btnR6_2AFTiming, ref btnR6_2AFResident, ref btnR6_2AFPhysical, ref btnR6_2Fail,
                ref lblR6_2Cost, ref pR6_2Works, ref edR6_2Comments);
            // The R6_2 Fail button sends "Fail".
            SetItem("R6_2", "Fail");
        }

        protected void pR6_2Works_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen entry from pR6_2Works and lblR6_2Cost go to Works_SelectedIndexChanged
            // under "R6_2". SetItem is then called with the key only.
            Works_SelectedIndexChanged("R6_2", pR6_2Works.Items[pR6_2Works.SelectedIndex], ref lblR6_2Cost);
            SetItem("R6_2");
        }

        /// <summary>
        /// R6_3 follows the same layout: the selected button, then the nine buttons, then the
        /// label, picker and editor.
        /// </summary>
        protected void btnR6_3Pass_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_3", ref btnR6_3Pass, ref btnR6_3Pass, ref btnR6_3NA, ref btnR6_3NI,
                ref btnR6_3AFCost, ref btnR6_3AFTiming, ref btnR6_3AFResident, ref btnR6_3AFPhysical, ref btnR6_3Fail,
                ref lblR6_3Cost, ref pR6_3Works, ref edR6_3Comments);
            SetItem("R6_3", "Pass");
        }

        protected void btnR6_3NA_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_3", ref btnR6_3NA, ref btnR6_3Pass, ref btnR6_3NA, ref btnR6_3NI,
                ref btnR6_3AFCost, ref btnR6_3AFTiming, ref btnR6_3AFResident, ref btnR6_3AFPhysical, ref btnR6_3Fail,
                ref lblR6_3Cost, ref pR6_3Works, ref edR6_3Comments);
            // The R6_3 NA button sends "Not Applicable".
            SetItem("R6_3", "Not Applicable");
        }

        protected void btnR6_3NI_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_3", ref btnR6_3NI, ref btnR6_3Pass, ref btnR6_3NA, ref btnR6_3NI,
                ref btnR6_3AFCost, ref btnR6_3AFTiming, ref btnR6_3AFResident, ref btnR6_3AFPhysical, ref btnR6_3Fail,
                ref lblR6_3Cost, ref pR6_3Works, ref edR6_3Comments);
            // The R6_3 NI button sends "No Information".
            SetItem("R6_3", "No Information");
        }

        protected void btnR6_3AFCost_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_3", ref btnR6_3AFCost, ref btnR6_3Pass, ref btnR6_3NA, ref btnR6_3NI,
                ref btnR6_3AFCost, ref btnR6_3AFTiming, ref btnR6_3AFResident, ref btnR6_3AFPhysical, ref btnR6_3Fail,
                ref lblR6_3Cost, ref pR6_3Works, ref edR6_3Comments);
            // The R6_3 cost AF button sends "AF - Cost".
            SetItem("R6_3", "AF - Cost");
        }

        protected void btnR6_3AFTiming_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_3", ref btnR6_3AFTiming, ref btnR6_3Pass, ref btnR6_3NA, ref btnR6_3NI,
                ref btnR6_3AFCost, ref btnR6_3AFTiming, ref btnR6_3AFResident, ref btnR6_3AFPhysical, ref btnR6_3Fail,
                ref lblR6_3Cost, ref pR6_3Works, ref edR6_3Comments);
            // The R6_3 timing AF button sends "AF - Timing".
            SetItem("R6_3", "AF - Timing");
        }

        protected void btnR6_3AFResident_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_3", ref btnR6_3AFResident, ref btnR6_3Pass, ref btnR6_3NA, ref btnR6_3NI,
                ref btnR6_3AFCost, ref btnR6_3AFTiming, ref btnR6_3AFResident, ref btnR6_3AFPhysical, ref btnR6_3Fail,
                ref lblR6_3Cost, ref pR6_3Works, ref edR6_3Comments);
            // The R6_3 resident AF button sends "AF - Resident".
            SetItem("R6_3", "AF - Resident");
        }

        protected void btnR6_3AFPhysical_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_3", ref btnR6_3AFPhysical, ref btnR6_3Pass, ref btnR6_3NA, ref btnR6_3NI,
                ref btnR6_3AFCost, ref btnR6_3AFTiming, ref btnR6_3AFResident, ref btnR6_3AFPhysical, ref btnR6_3Fail,
                ref lblR6_3Cost, ref pR6_3Works, ref edR6_3Comments);
            // The R6_3 physical AF button sends "AF - Physical".
            SetItem("R6_3", "AF - Physical");
        }

        protected void btnR6_3Fail_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_3", ref btnR6_3Fail, ref btnR6_3Pass, ref btnR6_3NA, ref btnR6_3NI,
                ref btnR6_3AFCost, ref btnR6_3AFTiming, ref btnR6_3AFResident, ref btnR6_3AFPhysical, ref btnR6_3Fail,
                ref lblR6_3Cost, ref pR6_3Works, ref edR6_3Comments);
            // The R6_3 Fail button sends "Fail".
            SetItem("R6_3", "Fail");
        }

        protected void pR6_3Works_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The R6_3 picker handler reads Items at SelectedIndex, so a selection is required.
            // The text and lblR6_3Cost go to the works helper under "R6_3".
            Works_SelectedIndexChanged("R6_3", pR6_3Works.Items[pR6_3Works.SelectedIndex], ref lblR6_3Cost);
            SetItem("R6_3");
        }

        /// <summary>
        /// The R6_4 Pass handler still passes the whole R6_4 group, cost label, works picker and
        /// comments editor. The helper therefore gets the same inputs as for any other item, and
        /// "Pass" goes to SetItem under "R6_4".
        /// </summary>
        protected void btnR6_4Pass_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R6_4", ref btnR6_4Pass, ref btnR6_4Pass, ref btnR6_4NA, ref btnR6_4NI,
                ref btnR6_4AFCost, ref btnR6_4AFTiming, ref btnR6_4AFResident, ref btnR6_4AFPhysical, ref btnR6_4Fail,
                ref lblR6_4Cost, ref pR6_4Works, ref edR6_4Comments);
            SetItem("R6_4", "Pass");
        }

        #endregion
    }
}
