/*
 * Event handlers for the items keyed "R2_1" through "R2_7a" on the module page, grouped into
 * regions by index. Each status button handler passes the item key, the clicked button, that
 * item's eight status buttons, its cost label, its works picker and its comments editor to the
 * shared Compliance_ButtonClicked helper. It then passes the key and a fixed status text to
 * SetItem. Each works picker handler sends the chosen picker entry and the item's cost label to
 * Works_SelectedIndexChanged, then calls SetItem with the key alone. The handlers keep no state of
 * their own, and every one calls its helper before SetItem.
 */
using DralaVio.Access;
using Xamarin.Forms;

namespace DralaVio.Pages
{
    public partial class ModuleWHQSPage
    {
        #region Index 7

        /// <summary>
        /// Records the "AF - Cost" status for item "R2_1". The helper always receives the item's
        /// eight buttons in one order (Pass, NA, NI, AFCost, AFTiming, AFResident, AFPhysical,
        /// Fail), with the clicked button placed first. So btnR2_1AFCost appears twice: as the
        /// clicked argument and again in the fourth button slot.
        /// </summary>
        protected void btnR2_1AFCost_OnButtonClicked(object sender, System.EventArgs e)
        {
            // Every control is passed by ref, so Compliance_ButtonClicked may reassign these page
            // fields and not only change the controls they refer to. The helper matches buttons by
            // position, not by name, so the eight-button order must stay the same in every
            // handler.
            Compliance_ButtonClicked("R2_1", ref btnR2_1AFCost, ref btnR2_1Pass, ref btnR2_1NA, ref btnR2_1NI, ref btnR2_1AFCost, ref btnR2_1AFTiming, ref btnR2_1AFResident, ref btnR2_1AFPhysical, ref btnR2_1Fail, ref lblR2_1Cost, ref pR2_1Works, ref edR2_1Comments);
            // Runs after the helper. The status text is not the button suffix: AFCost becomes "AF
            // - Cost".
            SetItem("R2_1", "AF - Cost");
        }

        /// <summary>
        /// Same call shape as the cost button. Here btnR2_1AFTiming is the clicked argument and
        /// also sits in the fifth button slot.
        /// </summary>
        protected void btnR2_1AFTiming_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_1", ref btnR2_1AFTiming, ref btnR2_1Pass, ref btnR2_1NA, ref btnR2_1NI, ref btnR2_1AFCost, ref btnR2_1AFTiming, ref btnR2_1AFResident, ref btnR2_1AFPhysical, ref btnR2_1Fail, ref lblR2_1Cost, ref pR2_1Works, ref edR2_1Comments);
            // Stores "AF - Timing" for "R2_1". Keep this key identical to the one given to the
            // helper above, so both calls address the same item.
            SetItem("R2_1", "AF - Timing");
        }

        /// <summary>
        /// The clicked resident button also fills the sixth of the eight button slots.
        /// </summary>
        protected void btnR2_1AFResident_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_1", ref btnR2_1AFResident, ref btnR2_1Pass, ref btnR2_1NA, ref btnR2_1NI, ref btnR2_1AFCost, ref btnR2_1AFTiming, ref btnR2_1AFResident, ref btnR2_1AFPhysical, ref btnR2_1Fail, ref lblR2_1Cost, ref pR2_1Works, ref edR2_1Comments);
            SetItem("R2_1", "AF - Resident");
        }

        /// <summary>
        /// The clicked physical button also fills the seventh slot, just before Fail.
        /// </summary>
        protected void btnR2_1AFPhysical_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_1", ref btnR2_1AFPhysical, ref btnR2_1Pass, ref btnR2_1NA, ref btnR2_1NI, ref btnR2_1AFCost, ref btnR2_1AFTiming, ref btnR2_1AFResident, ref btnR2_1AFPhysical, ref btnR2_1Fail, ref lblR2_1Cost, ref pR2_1Works, ref edR2_1Comments);
            SetItem("R2_1", "AF - Physical");
        }

        /// <summary>
        /// Fail is the eighth and last button. The cost label, works picker and comments editor
        /// follow it in that order.
        /// </summary>
        protected void btnR2_1Fail_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_1", ref btnR2_1Fail, ref btnR2_1Pass, ref btnR2_1NA, ref btnR2_1NI, ref btnR2_1AFCost, ref btnR2_1AFTiming, ref btnR2_1AFResident, ref btnR2_1AFPhysical, ref btnR2_1Fail, ref lblR2_1Cost, ref pR2_1Works, ref edR2_1Comments);
            // Records the plain status text "Fail" under "R2_1".
            SetItem("R2_1", "Fail");
        }

        /// <summary>
        /// Fires when the "R2_1" works picker changes. It updates the cost label from the chosen
        /// entry, then records the item.
        /// </summary>
        protected void pR2_1Works_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Items is indexed directly with SelectedIndex, so this expects SelectedIndex to be a
            // valid position in the picker's Items list. The chosen text, not its index, is what
            // reaches Works_SelectedIndexChanged.
            Works_SelectedIndexChanged("R2_1", pR2_1Works.Items[pR2_1Works.SelectedIndex], ref lblR2_1Cost);
            // The one-argument SetItem is used because the works picker triggered this call, not a
            // status button.
            SetItem("R2_1");
        }
        #endregion

        #region Index 8
        /// <summary>
        /// Region "Index 8" holds item "R2_2", one step on from "Index 7", which holds "R2_1". The
        /// Pass button is both the clicked argument and the first of the eight status buttons.
        /// </summary>
        protected void btnR2_2Pass_OnButtonClicked(object sender, System.EventArgs e)
        {
            // Only the key string and the R2_2 field names differ from the R2_1 calls. Passing
            // another item's field here (lblR2_1Cost, say) would hand that item's control to the
            // helper instead.
            Compliance_ButtonClicked("R2_2", ref btnR2_2Pass, ref btnR2_2Pass, ref btnR2_2NA, ref btnR2_2NI, ref btnR2_2AFCost, ref btnR2_2AFTiming, ref btnR2_2AFResident, ref btnR2_2AFPhysical, ref btnR2_2Fail, ref lblR2_2Cost, ref pR2_2Works, ref edR2_2Comments);
            // Stores "Pass" under "R2_2" once the helper has run.
            SetItem("R2_2", "Pass");
        }

        /// <summary>
        /// The NA button maps to the status text "Not Applicable".
        /// </summary>
        protected void btnR2_2NA_OnButtonClicked(object sender, System.EventArgs e)
        {
            // The clicked NA button also fills the second button slot.
            Compliance_ButtonClicked("R2_2", ref btnR2_2NA, ref btnR2_2Pass, ref btnR2_2NA, ref btnR2_2NI, ref btnR2_2AFCost, ref btnR2_2AFTiming, ref btnR2_2AFResident, ref btnR2_2AFPhysical, ref btnR2_2Fail, ref lblR2_2Cost, ref pR2_2Works, ref edR2_2Comments);
            SetItem("R2_2", "Not Applicable");
        }

        /// <summary>
        /// The NI button maps to "No Information". It appears as the clicked argument and again in
        /// the third button slot.
        /// </summary>
        protected void btnR2_2NI_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_2", ref btnR2_2NI, ref btnR2_2Pass, ref btnR2_2NA, ref btnR2_2NI, ref btnR2_2AFCost, ref btnR2_2AFTiming, ref btnR2_2AFResident, ref btnR2_2AFPhysical, ref btnR2_2Fail, ref lblR2_2Cost, ref pR2_2Works, ref edR2_2Comments);
            SetItem("R2_2", "No Information");
        }

        /// <summary>
        /// Cost variant: it stores "AF - Cost", with btnR2_2AFCost in the fourth slot.
        /// </summary>
        protected void btnR2_2AFCost_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_2", ref btnR2_2AFCost, ref btnR2_2Pass, ref btnR2_2NA, ref btnR2_2NI, ref btnR2_2AFCost, ref btnR2_2AFTiming, ref btnR2_2AFResident, ref btnR2_2AFPhysical, ref btnR2_2Fail, ref lblR2_2Cost, ref pR2_2Works, ref edR2_2Comments);
            SetItem("R2_2", "AF - Cost");
        }

        /// <summary>
        /// Timing variant: it stores "AF - Timing", with the clicked button in the fifth slot.
        /// </summary>
        protected void btnR2_2AFTiming_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_2", ref btnR2_2AFTiming, ref btnR2_2Pass, ref btnR2_2NA, ref btnR2_2NI, ref btnR2_2AFCost, ref btnR2_2AFTiming, ref btnR2_2AFResident, ref btnR2_2AFPhysical, ref btnR2_2Fail, ref lblR2_2Cost, ref pR2_2Works, ref edR2_2Comments);
            SetItem("R2_2", "AF - Timing");
        }

        /// <summary>
        /// Resident variant: it stores "AF - Resident", with the clicked button in the sixth slot.
        /// </summary>
        protected void btnR2_2AFResident_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_2", ref btnR2_2AFResident, ref btnR2_2Pass, ref btnR2_2NA, ref btnR2_2NI, ref btnR2_2AFCost, ref btnR2_2AFTiming, ref btnR2_2AFResident, ref btnR2_2AFPhysical, ref btnR2_2Fail, ref lblR2_2Cost, ref pR2_2Works, ref edR2_2Comments);
            SetItem("R2_2", "AF - Resident");
        }

        /// <summary>
        /// Physical variant: it stores "AF - Physical", with the clicked button in the seventh
        /// slot.
        /// </summary>
        protected void btnR2_2AFPhysical_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_2", ref btnR2_2AFPhysical, ref btnR2_2Pass, ref btnR2_2NA, ref btnR2_2NI, ref btnR2_2AFCost, ref btnR2_2AFTiming, ref btnR2_2AFResident, ref btnR2_2AFPhysical, ref btnR2_2Fail, ref lblR2_2Cost, ref pR2_2Works, ref edR2_2Comments);
            SetItem("R2_2", "AF - Physical");
        }

        /// <summary>
        /// Fail fills the eighth slot and stores "Fail".
        /// </summary>
        protected void btnR2_2Fail_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_2", ref btnR2_2Fail, ref btnR2_2Pass, ref btnR2_2NA, ref btnR2_2NI, ref btnR2_2AFCost, ref btnR2_2AFTiming, ref btnR2_2AFResident, ref btnR2_2AFPhysical, ref btnR2_2Fail, ref lblR2_2Cost, ref pR2_2Works, ref edR2_2Comments);
            SetItem("R2_2", "Fail");
        }

        /// <summary>
        /// Sends the selected entry of pR2_2Works and lblR2_2Cost to Works_SelectedIndexChanged,
        /// then records "R2_2" without a status text.
        /// </summary>
        protected void pR2_2Works_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // This also expects the picker to have a valid SelectedIndex before Items is read.
            Works_SelectedIndexChanged("R2_2", pR2_2Works.Items[pR2_2Works.SelectedIndex], ref lblR2_2Cost);
            SetItem("R2_2");
        }
        #endregion

        #region Index 9
        /// <summary>
        /// Region "Index 9" carries key "R2_3". The region number is the item number plus six (3 +
        /// 6 = 9).
        /// </summary>
        protected void btnR2_3Pass_OnButtonClicked(object sender, System.EventArgs e)
        {
            // Follows the same argument order as every other item: the clicked button, eight
            // status buttons, the cost label, the works picker, then the comments editor.
            Compliance_ButtonClicked("R2_3", ref btnR2_3Pass, ref btnR2_3Pass, ref btnR2_3NA, ref btnR2_3NI, ref btnR2_3AFCost, ref btnR2_3AFTiming, ref btnR2_3AFResident, ref btnR2_3AFPhysical, ref btnR2_3Fail, ref lblR2_3Cost, ref pR2_3Works, ref edR2_3Comments);
            SetItem("R2_3", "Pass");
        }

        /// <summary>
        /// Stores "Not Applicable" for "R2_3". The clicked NA button sits in the second slot.
        /// </summary>
        protected void btnR2_3NA_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_3", ref btnR2_3NA, ref btnR2_3Pass, ref btnR2_3NA, ref btnR2_3NI, ref btnR2_3AFCost, ref btnR2_3AFTiming, ref btnR2_3AFResident, ref btnR2_3AFPhysical, ref btnR2_3Fail, ref lblR2_3Cost, ref pR2_3Works, ref edR2_3Comments);
            SetItem("R2_3", "Not Applicable");
        }

        /// <summary>
        /// Stores "No Information" for "R2_3". The clicked NI button sits in the third slot.
        /// </summary>
        protected void btnR2_3NI_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_3", ref btnR2_3NI, ref btnR2_3Pass, ref btnR2_3NA, ref btnR2_3NI, ref btnR2_3AFCost, ref btnR2_3AFTiming, ref btnR2_3AFResident, ref btnR2_3AFPhysical, ref btnR2_3Fail, ref lblR2_3Cost, ref pR2_3Works, ref edR2_3Comments);
            SetItem("R2_3", "No Information");
        }

        /// <summary>
        /// The four AF handlers for "R2_3" differ only in the clicked button and the status text
        /// after "AF - ".
        /// </summary>
        protected void btnR2_3AFCost_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_3", ref btnR2_3AFCost, ref btnR2_3Pass, ref btnR2_3NA, ref btnR2_3NI, ref btnR2_3AFCost, ref btnR2_3AFTiming, ref btnR2_3AFResident, ref btnR2_3AFPhysical, ref btnR2_3Fail, ref lblR2_3Cost, ref pR2_3Works, ref edR2_3Comments);
            SetItem("R2_3", "AF - Cost");
        }

        protected void btnR2_3AFTiming_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_3", ref btnR2_3AFTiming, ref btnR2_3Pass, ref btnR2_3NA, ref btnR2_3NI, ref btnR2_3AFCost, ref btnR2_3AFTiming, ref btnR2_3AFResident, ref btnR2_3AFPhysical, ref btnR2_3Fail, ref lblR2_3Cost, ref pR2_3Works, ref edR2_3Comments);
            SetItem("R2_3", "AF - Timing");
        }

        protected void btnR2_3AFResident_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_3", ref btnR2_3AFResident, ref btnR2_3Pass, ref btnR2_3NA, ref btnR2_3NI, ref btnR2_3AFCost, ref btnR2_3AFTiming, ref btnR2_3AFResident, ref btnR2_3AFPhysical, ref btnR2_3Fail, ref lblR2_3Cost, ref pR2_3Works, ref edR2_3Comments);
            SetItem("R2_3", "AF - Resident");
        }

        protected void btnR2_3AFPhysical_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_3", ref btnR2_3AFPhysical, ref btnR2_3Pass, ref btnR2_3NA, ref btnR2_3NI, ref btnR2_3AFCost, ref btnR2_3AFTiming, ref btnR2_3AFResident, ref btnR2_3AFPhysical, ref btnR2_3Fail, ref lblR2_3Cost, ref pR2_3Works, ref edR2_3Comments);
            SetItem("R2_3", "AF - Physical");
        }

        /// <summary>
        /// Stores "Fail" for "R2_3" after the helper runs with btnR2_3Fail as the clicked button.
        /// </summary>
        protected void btnR2_3Fail_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_3", ref btnR2_3Fail, ref btnR2_3Pass, ref btnR2_3NA, ref btnR2_3NI, ref btnR2_3AFCost, ref btnR2_3AFTiming, ref btnR2_3AFResident, ref btnR2_3AFPhysical, ref btnR2_3Fail, ref lblR2_3Cost, ref pR2_3Works, ref edR2_3Comments);
            SetItem("R2_3", "Fail");
        }

        /// <summary>
        /// Picker handler for "R2_3". The chosen works entry goes to the helper with lblR2_3Cost,
        /// then SetItem gets the key only.
        /// </summary>
        protected void pR2_3Works_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Works_SelectedIndexChanged("R2_3", pR2_3Works.Items[pR2_3Works.SelectedIndex], ref lblR2_3Cost);
            SetItem("R2_3");
        }
        #endregion

        #region Index 10

        /// <summary>
        /// Region "Index 10" holds "R2_4" (4 + 6 = 10). The Pass handler stores "Pass".
        /// </summary>
        protected void btnR2_4Pass_OnButtonClicked(object sender, System.EventArgs e)
        {
            // The clicked button comes first, so the helper can pick it out from among the eight
            // that follow.
            Compliance_ButtonClicked("R2_4", ref btnR2_4Pass, ref btnR2_4Pass, ref btnR2_4NA, ref btnR2_4NI, ref btnR2_4AFCost, ref btnR2_4AFTiming, ref btnR2_4AFResident, ref btnR2_4AFPhysical, ref btnR2_4Fail, ref lblR2_4Cost, ref pR2_4Works, ref edR2_4Comments);
            SetItem("R2_4", "Pass");
        }

        /// <summary>
        /// The NA button for "R2_4" stores "Not Applicable".
        /// </summary>
        protected void btnR2_4NA_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_4", ref btnR2_4NA, ref btnR2_4Pass, ref btnR2_4NA, ref btnR2_4NI, ref btnR2_4AFCost, ref btnR2_4AFTiming, ref btnR2_4AFResident, ref btnR2_4AFPhysical, ref btnR2_4Fail, ref lblR2_4Cost, ref pR2_4Works, ref edR2_4Comments);
            SetItem("R2_4", "Not Applicable");
        }

        /// <summary>
        /// The NI button for "R2_4" stores "No Information".
        /// </summary>
        protected void btnR2_4NI_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_4", ref btnR2_4NI, ref btnR2_4Pass, ref btnR2_4NA, ref btnR2_4NI, ref btnR2_4AFCost, ref btnR2_4AFTiming, ref btnR2_4AFResident, ref btnR2_4AFPhysical, ref btnR2_4Fail, ref lblR2_4Cost, ref pR2_4Works, ref edR2_4Comments);
            SetItem("R2_4", "No Information");
        }

        /// <summary>
        /// The AF buttons for "R2_4" store "AF - Cost", "AF - Timing", "AF - Resident" and "AF -
        /// Physical" in turn.
        /// </summary>
        protected void btnR2_4AFCost_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_4", ref btnR2_4AFCost, ref btnR2_4Pass, ref btnR2_4NA, ref btnR2_4NI, ref btnR2_4AFCost, ref btnR2_4AFTiming, ref btnR2_4AFResident, ref btnR2_4AFPhysical, ref btnR2_4Fail, ref lblR2_4Cost, ref pR2_4Works, ref edR2_4Comments);
            SetItem("R2_4", "AF - Cost");
        }

        protected void btnR2_4AFTiming_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_4", ref btnR2_4AFTiming, ref btnR2_4Pass, ref btnR2_4NA, ref btnR2_4NI, ref btnR2_4AFCost, ref btnR2_4AFTiming, ref btnR2_4AFResident, ref btnR2_4AFPhysical, ref btnR2_4Fail, ref lblR2_4Cost, ref pR2_4Works, ref edR2_4Comments);
            SetItem("R2_4", "AF - Timing");
        }

        protected void btnR2_4AFResident_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_4", ref btnR2_4AFResident, ref btnR2_4Pass, ref btnR2_4NA, ref btnR2_4NI, ref btnR2_4AFCost, ref btnR2_4AFTiming, ref btnR2_4AFResident, ref btnR2_4AFPhysical, ref btnR2_4Fail, ref lblR2_4Cost, ref pR2_4Works, ref edR2_4Comments);
            SetItem("R2_4", "AF - Resident");
        }

        protected void btnR2_4AFPhysical_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_4", ref btnR2_4AFPhysical, ref btnR2_4Pass, ref btnR2_4NA, ref btnR2_4NI, ref btnR2_4AFCost, ref btnR2_4AFTiming, ref btnR2_4AFResident, ref btnR2_4AFPhysical, ref btnR2_4Fail, ref lblR2_4Cost, ref pR2_4Works, ref edR2_4Comments);
            SetItem("R2_4", "AF - Physical");
        }

        /// <summary>
        /// Fail for "R2_4". The helper call comes before SetItem here, as in every handler.
        /// </summary>
        protected void btnR2_4Fail_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_4", ref btnR2_4Fail, ref btnR2_4Pass, ref btnR2_4NA, ref btnR2_4NI, ref btnR2_4AFCost, ref btnR2_4AFTiming, ref btnR2_4AFResident, ref btnR2_4AFPhysical, ref btnR2_4Fail, ref lblR2_4Cost, ref pR2_4Works, ref edR2_4Comments);
            SetItem("R2_4", "Fail");
        }

        /// <summary>
        /// The "R2_4" works picker updates lblR2_4Cost through the helper, then records the item
        /// with no status text.
        /// </summary>
        protected void pR2_4Works_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Works_SelectedIndexChanged("R2_4", pR2_4Works.Items[pR2_4Works.SelectedIndex], ref lblR2_4Cost);
            SetItem("R2_4");
        }
        #endregion

        #region Index 11
        /// <summary>
        /// Region "Index 11" holds "R2_5" (5 + 6 = 11). The Pass handler uses the standard argument
        /// order.
        /// </summary>
        protected void btnR2_5Pass_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_5", ref btnR2_5Pass, ref btnR2_5Pass, ref btnR2_5NA, ref btnR2_5NI, ref btnR2_5AFCost, ref btnR2_5AFTiming, ref btnR2_5AFResident, ref btnR2_5AFPhysical, ref btnR2_5Fail, ref lblR2_5Cost, ref pR2_5Works, ref edR2_5Comments);
            SetItem("R2_5", "Pass");
        }

        /// <summary>
        /// The NA button for "R2_5" maps to "Not Applicable".
        /// </summary>
        protected void btnR2_5NA_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_5", ref btnR2_5NA, ref btnR2_5Pass, ref btnR2_5NA, ref btnR2_5NI, ref btnR2_5AFCost, ref btnR2_5AFTiming, ref btnR2_5AFResident, ref btnR2_5AFPhysical, ref btnR2_5Fail, ref lblR2_5Cost, ref pR2_5Works, ref edR2_5Comments);
            SetItem("R2_5", "Not Applicable");
        }

        /// <summary>
        /// The NI button for "R2_5" maps to "No Information".
        /// </summary>
        protected void btnR2_5NI_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_5", ref btnR2_5NI, ref btnR2_5Pass, ref btnR2_5NA, ref btnR2_5NI, ref btnR2_5AFCost, ref btnR2_5AFTiming, ref btnR2_5AFResident, ref btnR2_5AFPhysical, ref btnR2_5Fail, ref lblR2_5Cost, ref pR2_5Works, ref edR2_5Comments);
            SetItem("R2_5", "No Information");
        }

        /// <summary>
        /// The AF variants for "R2_5" follow in the same fourth to seventh slot order as the button
        /// list.
        /// </summary>
        protected void btnR2_5AFCost_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_5", ref btnR2_5AFCost, ref btnR2_5Pass, ref btnR2_5NA, ref btnR2_5NI, ref btnR2_5AFCost, ref btnR2_5AFTiming, ref btnR2_5AFResident, ref btnR2_5AFPhysical, ref btnR2_5Fail, ref lblR2_5Cost, ref pR2_5Works, ref edR2_5Comments);
            SetItem("R2_5", "AF - Cost");
        }

        protected void btnR2_5AFTiming_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_5", ref btnR2_5AFTiming, ref btnR2_5Pass, ref btnR2_5NA, ref btnR2_5NI, ref btnR2_5AFCost, ref btnR2_5AFTiming, ref btnR2_5AFResident, ref btnR2_5AFPhysical, ref btnR2_5Fail, ref lblR2_5Cost, ref pR2_5Works, ref edR2_5Comments);
            SetItem("R2_5", "AF - Timing");
        }

        protected void btnR2_5AFResident_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_5", ref btnR2_5AFResident, ref btnR2_5Pass, ref btnR2_5NA, ref btnR2_5NI, ref btnR2_5AFCost, ref btnR2_5AFTiming, ref btnR2_5AFResident, ref btnR2_5AFPhysical, ref btnR2_5Fail, ref lblR2_5Cost, ref pR2_5Works, ref edR2_5Comments);
            SetItem("R2_5", "AF - Resident");
        }

        protected void btnR2_5AFPhysical_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_5", ref btnR2_5AFPhysical, ref btnR2_5Pass, ref btnR2_5NA, ref btnR2_5NI, ref btnR2_5AFCost, ref btnR2_5AFTiming, ref btnR2_5AFResident, ref btnR2_5AFPhysical, ref btnR2_5Fail, ref lblR2_5Cost, ref pR2_5Works, ref edR2_5Comments);
            SetItem("R2_5", "AF - Physical");
        }

        /// <summary>
        /// Fail for "R2_5" stores "Fail".
        /// </summary>
        protected void btnR2_5Fail_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_5", ref btnR2_5Fail, ref btnR2_5Pass, ref btnR2_5NA, ref btnR2_5NI, ref btnR2_5AFCost, ref btnR2_5AFTiming, ref btnR2_5AFResident, ref btnR2_5AFPhysical, ref btnR2_5Fail, ref lblR2_5Cost, ref pR2_5Works, ref edR2_5Comments);
            SetItem("R2_5", "Fail");
        }

        /// <summary>
        /// The "R2_5" works picker passes the selected Items entry and lblR2_5Cost, then calls the
        /// one-argument SetItem.
        /// </summary>
        protected void pR2_5Works_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Works_SelectedIndexChanged("R2_5", pR2_5Works.Items[pR2_5Works.SelectedIndex], ref lblR2_5Cost);
            SetItem("R2_5");
        }
        #endregion

        #region Index 12
        /// <summary>
        /// Region "Index 12" holds "R2_6" (6 + 6 = 12). Its handlers mirror those of "R2_5", with
        /// R2_6 fields.
        /// </summary>
        protected void btnR2_6Pass_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_6", ref btnR2_6Pass, ref btnR2_6Pass, ref btnR2_6NA, ref btnR2_6NI, ref btnR2_6AFCost, ref btnR2_6AFTiming, ref btnR2_6AFResident, ref btnR2_6AFPhysical, ref btnR2_6Fail, ref lblR2_6Cost, ref pR2_6Works, ref edR2_6Comments);
            SetItem("R2_6", "Pass");
        }

        /// <summary>
        /// The NA button for "R2_6" stores "Not Applicable".
        /// </summary>
        protected void btnR2_6NA_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_6", ref btnR2_6NA, ref btnR2_6Pass, ref btnR2_6NA, ref btnR2_6NI, ref btnR2_6AFCost, ref btnR2_6AFTiming, ref btnR2_6AFResident, ref btnR2_6AFPhysical, ref btnR2_6Fail, ref lblR2_6Cost, ref pR2_6Works, ref edR2_6Comments);
            SetItem("R2_6", "Not Applicable");
        }

        /// <summary>
        /// The NI button for "R2_6" stores "No Information".
        /// </summary>
        protected void btnR2_6NI_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_6", ref btnR2_6NI, ref btnR2_6Pass, ref btnR2_6NA, ref btnR2_6NI, ref btnR2_6AFCost, ref btnR2_6AFTiming, ref btnR2_6AFResident, ref btnR2_6AFPhysical, ref btnR2_6Fail, ref lblR2_6Cost, ref pR2_6Works, ref edR2_6Comments);
            SetItem("R2_6", "No Information");
        }

        /// <summary>
        /// The AF cost to physical handlers for "R2_6" store the matching "AF - " texts.
        /// </summary>
        protected void btnR2_6AFCost_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_6", ref btnR2_6AFCost, ref btnR2_6Pass, ref btnR2_6NA, ref btnR2_6NI, ref btnR2_6AFCost, ref btnR2_6AFTiming, ref btnR2_6AFResident, ref btnR2_6AFPhysical, ref btnR2_6Fail, ref lblR2_6Cost, ref pR2_6Works, ref edR2_6Comments);
            SetItem("R2_6", "AF - Cost");
        }

        protected void btnR2_6AFTiming_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_6", ref btnR2_6AFTiming, ref btnR2_6Pass, ref btnR2_6NA, ref btnR2_6NI, ref btnR2_6AFCost, ref btnR2_6AFTiming, ref btnR2_6AFResident, ref btnR2_6AFPhysical, ref btnR2_6Fail, ref lblR2_6Cost, ref pR2_6Works, ref edR2_6Comments);
            SetItem("R2_6", "AF - Timing");
        }

        protected void btnR2_6AFResident_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_6", ref btnR2_6AFResident, ref btnR2_6Pass, ref btnR2_6NA, ref btnR2_6NI, ref btnR2_6AFCost, ref btnR2_6AFTiming, ref btnR2_6AFResident, ref btnR2_6AFPhysical, ref btnR2_6Fail, ref lblR2_6Cost, ref pR2_6Works, ref edR2_6Comments);
            SetItem("R2_6", "AF - Resident");
        }

        protected void btnR2_6AFPhysical_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_6", ref btnR2_6AFPhysical, ref btnR2_6Pass, ref btnR2_6NA, ref btnR2_6NI, ref btnR2_6AFCost, ref btnR2_6AFTiming, ref btnR2_6AFResident, ref btnR2_6AFPhysical, ref btnR2_6Fail, ref lblR2_6Cost, ref pR2_6Works, ref edR2_6Comments);
            SetItem("R2_6", "AF - Physical");
        }

        /// <summary>
        /// Fail for "R2_6" stores "Fail".
        /// </summary>
        protected void btnR2_6Fail_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_6", ref btnR2_6Fail, ref btnR2_6Pass, ref btnR2_6NA, ref btnR2_6NI, ref btnR2_6AFCost, ref btnR2_6AFTiming, ref btnR2_6AFResident, ref btnR2_6AFPhysical, ref btnR2_6Fail, ref lblR2_6Cost, ref pR2_6Works, ref edR2_6Comments);
            SetItem("R2_6", "Fail");
        }

        /// <summary>
        /// The "R2_6" works picker relies on SelectedIndex being valid for pR2_6Works.Items.
        /// </summary>
        protected void pR2_6Works_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Works_SelectedIndexChanged("R2_6", pR2_6Works.Items[pR2_6Works.SelectedIndex], ref lblR2_6Cost);
            SetItem("R2_6");
        }
        #endregion

        #region Index 13
        /// <summary>
        /// Region "Index 13" holds "R2_7" (7 + 6 = 13). This is the last plain-numbered item in
        /// these regions.
        /// </summary>
        protected void btnR2_7Pass_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_7", ref btnR2_7Pass, ref btnR2_7Pass, ref btnR2_7NA, ref btnR2_7NI, ref btnR2_7AFCost, ref btnR2_7AFTiming, ref btnR2_7AFResident, ref btnR2_7AFPhysical, ref btnR2_7Fail, ref lblR2_7Cost, ref pR2_7Works, ref edR2_7Comments);
            SetItem("R2_7", "Pass");
        }

        /// <summary>
        /// The NA button for "R2_7" stores "Not Applicable".
        /// </summary>
        protected void btnR2_7NA_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_7", ref btnR2_7NA, ref btnR2_7Pass, ref btnR2_7NA, ref btnR2_7NI, ref btnR2_7AFCost, ref btnR2_7AFTiming, ref btnR2_7AFResident, ref btnR2_7AFPhysical, ref btnR2_7Fail, ref lblR2_7Cost, ref pR2_7Works, ref edR2_7Comments);
            SetItem("R2_7", "Not Applicable");
        }

        /// <summary>
        /// The NI button for "R2_7" stores "No Information".
        /// </summary>
        protected void btnR2_7NI_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_7", ref btnR2_7NI, ref btnR2_7Pass, ref btnR2_7NA, ref btnR2_7NI, ref btnR2_7AFCost, ref btnR2_7AFTiming, ref btnR2_7AFResident, ref btnR2_7AFPhysical, ref btnR2_7Fail, ref lblR2_7Cost, ref pR2_7Works, ref edR2_7Comments);
            SetItem("R2_7", "No Information");
        }

        /// <summary>
        /// The AF handlers for "R2_7" each pass their own button first and store the matching "AF -
        /// " text.
        /// </summary>
        protected void btnR2_7AFCost_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_7", ref btnR2_7AFCost, ref btnR2_7Pass, ref btnR2_7NA, ref btnR2_7NI, ref btnR2_7AFCost, ref btnR2_7AFTiming, ref btnR2_7AFResident, ref btnR2_7AFPhysical, ref btnR2_7Fail, ref lblR2_7Cost, ref pR2_7Works, ref edR2_7Comments);
            SetItem("R2_7", "AF - Cost");
        }

        protected void btnR2_7AFTiming_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_7", ref btnR2_7AFTiming, ref btnR2_7Pass, ref btnR2_7NA, ref btnR2_7NI, ref btnR2_7AFCost, ref btnR2_7AFTiming, ref btnR2_7AFResident, ref btnR2_7AFPhysical, ref btnR2_7Fail, ref lblR2_7Cost, ref pR2_7Works, ref edR2_7Comments);
            SetItem("R2_7", "AF - Timing");
        }

        protected void btnR2_7AFResident_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_7", ref btnR2_7AFResident, ref btnR2_7Pass, ref btnR2_7NA, ref btnR2_7NI, ref btnR2_7AFCost, ref btnR2_7AFTiming, ref btnR2_7AFResident, ref btnR2_7AFPhysical, ref btnR2_7Fail, ref lblR2_7Cost, ref pR2_7Works, ref edR2_7Comments);
            SetItem("R2_7", "AF - Resident");
        }

        protected void btnR2_7AFPhysical_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_7", ref btnR2_7AFPhysical, ref btnR2_7Pass, ref btnR2_7NA, ref btnR2_7NI, ref btnR2_7AFCost, ref btnR2_7AFTiming, ref btnR2_7AFResident, ref btnR2_7AFPhysical, ref btnR2_7Fail, ref lblR2_7Cost, ref pR2_7Works, ref edR2_7Comments);
            SetItem("R2_7", "AF - Physical");
        }

        /// <summary>
        /// Fail for "R2_7" stores "Fail".
        /// </summary>
        protected void btnR2_7Fail_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_7", ref btnR2_7Fail, ref btnR2_7Pass, ref btnR2_7NA, ref btnR2_7NI, ref btnR2_7AFCost, ref btnR2_7AFTiming, ref btnR2_7AFResident, ref btnR2_7AFPhysical, ref btnR2_7Fail, ref lblR2_7Cost, ref pR2_7Works, ref edR2_7Comments);
            SetItem("R2_7", "Fail");
        }

        /// <summary>
        /// The "R2_7" works picker updates lblR2_7Cost through Works_SelectedIndexChanged, then
        /// records the item.
        /// </summary>
        protected void pR2_7Works_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Works_SelectedIndexChanged("R2_7", pR2_7Works.Items[pR2_7Works.SelectedIndex], ref lblR2_7Cost);
            SetItem("R2_7");
        }
        #endregion

        #region Index 14
        /// <summary>
        /// Region "Index 14" carries the lettered key "R2_7a", which breaks the plus-six pattern.
        /// Its control fields use the same R2_7a prefix as the key.
        /// </summary>
        protected void btnR2_7aPass_OnButtonClicked(object sender, System.EventArgs e)
        {
            // Same call shape as the numbered items, with btnR2_7aPass as the clicked argument and
            // again in the Pass slot.
            Compliance_ButtonClicked("R2_7a", ref btnR2_7aPass, ref btnR2_7aPass, ref btnR2_7aNA, ref btnR2_7aNI, ref btnR2_7aAFCost, ref btnR2_7aAFTiming, ref btnR2_7aAFResident, ref btnR2_7aAFPhysical, ref btnR2_7aFail, ref lblR2_7aCost, ref pR2_7aWorks, ref edR2_7aComments);
            // Stores "Pass" under "R2_7a". This key must match the string given to the helper
            // above.
            SetItem("R2_7a", "Pass");
        }

        #endregion
    }
}
