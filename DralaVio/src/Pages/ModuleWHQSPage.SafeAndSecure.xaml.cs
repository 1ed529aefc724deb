/*
 * Handles taps on the status buttons and changes of the works picker for items R2_7a to R2_13 of
 * the page, with each handler tied to one control of one item. Every button handler passes the
 * item key, the tapped button and that item's full set of controls to Compliance_ButtonClicked,
 * then passes the same key and a fixed status text to SetItem. Picker handlers instead pass the
 * key, the chosen entry and the cost label to Works_SelectedIndexChanged, then call SetItem with
 * the key alone. The page's control fields are the shared state: every call passes them by
 * reference, so all handlers of one item work on the same eleven controls.
 */
using System;
using Microsoft.AppCenter.Crashes;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Core;
using System.Runtime.CompilerServices;

namespace DralaVio.Pages
{
    public partial class ModuleWHQSPage : ContentPage
    {
        /// <summary>
        /// Marks item R2_7a as not applicable. The tapped button goes first. The eight status
        /// buttons follow in a fixed order: Pass, NA, NI, AFCost, AFTiming, AFResident, AFPhysical,
        /// Fail. The cost label, the works picker and the comments editor come last.
        /// </summary>
        protected void btnR2_7aNA_OnButtonClicked(object sender, EventArgs e)
        {
            // Each control is passed by ref, so the callee receives the page field itself, and any
            // assignment it makes to that parameter rebinds the field. The tapped button therefore
            // arrives twice: once as the first argument and once in its own slot of the fixed
            // order, here the second.
            Compliance_ButtonClicked("R2_7a", ref btnR2_7aNA, ref btnR2_7aPass, ref btnR2_7aNA, ref btnR2_7aNI, ref btnR2_7aAFCost, ref btnR2_7aAFTiming, ref btnR2_7aAFResident, ref btnR2_7aAFPhysical, ref btnR2_7aFail, ref lblR2_7aCost, ref pR2_7aWorks, ref edR2_7aComments);
            // Runs after Compliance_ButtonClicked returns. The status text is passed to SetItem
            // verbatim, so its exact wording and capitalisation reach SetItem unchanged.
            SetItem("R2_7a", "Not Applicable");
        }
        /// <summary>
        /// The No Information handler for R2_7a is identical to the NA handler, except that
        /// btnR2_7aNI leads the argument list and the status text differs.
        /// </summary>
        protected void btnR2_7aNI_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_7a", ref btnR2_7aNI, ref btnR2_7aPass, ref btnR2_7aNA, ref btnR2_7aNI, ref btnR2_7aAFCost, ref btnR2_7aAFTiming, ref btnR2_7aAFResident, ref btnR2_7aAFPhysical, ref btnR2_7aFail, ref lblR2_7aCost, ref pR2_7aWorks, ref edR2_7aComments);
            // NI maps to the spelled-out text No Information, just as NA maps to Not Applicable.
            SetItem("R2_7a", "No Information");
        }
        /// <summary>
        /// The first of four AF handlers for R2_7a. Each one passes its own AF button first, and a
        /// status made of AF - followed by its suffix; for example, btnR2_7aAFCost gives AF - Cost.
        /// </summary>
        protected void btnR2_7aAFCost_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_7a", ref btnR2_7aAFCost, ref btnR2_7aPass, ref btnR2_7aNA, ref btnR2_7aNI, ref btnR2_7aAFCost, ref btnR2_7aAFTiming, ref btnR2_7aAFResident, ref btnR2_7aAFPhysical, ref btnR2_7aFail, ref lblR2_7aCost, ref pR2_7aWorks, ref edR2_7aComments);
            // The status keeps a space on each side of the hyphen, and every AF handler in this
            // file uses that same form.
            SetItem("R2_7a", "AF - Cost");
        }
        /// <summary>
        /// The timing variant. The leading argument is btnR2_7aAFTiming, which also fills the fifth
        /// slot of the fixed button list.
        /// </summary>
        protected void btnR2_7aAFTiming_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_7a", ref btnR2_7aAFTiming, ref btnR2_7aPass, ref btnR2_7aNA, ref btnR2_7aNI, ref btnR2_7aAFCost, ref btnR2_7aAFTiming, ref btnR2_7aAFResident, ref btnR2_7aAFPhysical, ref btnR2_7aFail, ref lblR2_7aCost, ref pR2_7aWorks, ref edR2_7aComments);
            SetItem("R2_7a", "AF - Timing");
        }
        /// <summary>
        /// Neither sender nor e is read here or in any other handler. The item and the status come
        /// only from which handler runs, not from the event arguments.
        /// </summary>
        protected void btnR2_7aAFResident_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_7a", ref btnR2_7aAFResident, ref btnR2_7aPass, ref btnR2_7aNA, ref btnR2_7aNI, ref btnR2_7aAFCost, ref btnR2_7aAFTiming, ref btnR2_7aAFResident, ref btnR2_7aAFPhysical, ref btnR2_7aFail, ref lblR2_7aCost, ref pR2_7aWorks, ref edR2_7aComments);
            SetItem("R2_7a", "AF - Resident");
        }
        /// <summary>
        /// The physical variant. btnR2_7aAFPhysical leads the list and also sits in the seventh
        /// slot, just before Fail.
        /// </summary>
        protected void btnR2_7aAFPhysical_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_7a", ref btnR2_7aAFPhysical, ref btnR2_7aPass, ref btnR2_7aNA, ref btnR2_7aNI, ref btnR2_7aAFCost, ref btnR2_7aAFTiming, ref btnR2_7aAFResident, ref btnR2_7aAFPhysical, ref btnR2_7aFail, ref lblR2_7aCost, ref pR2_7aWorks, ref edR2_7aComments);
            SetItem("R2_7a", "AF - Physical");
        }
        /// <summary>
        /// The Fail handler for R2_7a. The tapped btnR2_7aFail is also the last of the eight status
        /// buttons, directly before the cost label.
        /// </summary>
        protected void btnR2_7aFail_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_7a", ref btnR2_7aFail, ref btnR2_7aPass, ref btnR2_7aNA, ref btnR2_7aNI, ref btnR2_7aAFCost, ref btnR2_7aAFTiming, ref btnR2_7aAFResident, ref btnR2_7aAFPhysical, ref btnR2_7aFail, ref lblR2_7aCost, ref pR2_7aWorks, ref edR2_7aComments);
            SetItem("R2_7a", "Fail");
        }
        /// <summary>
        /// Reacts to a new works choice for R2_7a. The chosen entry is read by indexing Items with
        /// SelectedIndex, which assumes an entry is selected: Picker uses -1 for no selection, and
        /// that index lies outside Items.
        /// </summary>
        protected void pR2_7aWorks_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the key, the chosen entry text and the cost label go to
            // Works_SelectedIndexChanged. The status buttons and the comments editor are not
            // passed.
            Works_SelectedIndexChanged("R2_7a", pR2_7aWorks.Items[pR2_7aWorks.SelectedIndex], ref lblR2_7aCost);
            // Unlike the button handlers, this call gives SetItem the key alone, with no status
            // text.
            SetItem("R2_7a");
        }

        /// <summary>
        /// The Pass handler for R2_8. The tapped button and the first slot are both btnR2_8Pass, so
        /// the same field is passed by ref twice, back to back.
        /// </summary>
        protected void btnR2_8Pass_OnButtonClicked(object sender, EventArgs e)
        {
            // Worked trace: a tap here sends key R2_8, then btnR2_8Pass twice, then NA through
            // Fail, then lblR2_8Cost, pR2_8Works and edR2_8Comments, thirteen arguments in all.
            Compliance_ButtonClicked("R2_8", ref btnR2_8Pass, ref btnR2_8Pass, ref btnR2_8NA, ref btnR2_8NI, ref btnR2_8AFCost, ref btnR2_8AFTiming, ref btnR2_8AFResident, ref btnR2_8AFPhysical, ref btnR2_8Fail, ref lblR2_8Cost, ref pR2_8Works, ref edR2_8Comments);
            // The key string appears in both calls of every handler. When a handler is copied for
            // a new item, both keys must change together with the control names; otherwise SetItem
            // would get a different key from the item whose controls were passed.
            SetItem("R2_8", "Pass");
        }
        protected void btnR2_8NA_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_8", ref btnR2_8NA, ref btnR2_8Pass, ref btnR2_8NA, ref btnR2_8NI, ref btnR2_8AFCost, ref btnR2_8AFTiming, ref btnR2_8AFResident, ref btnR2_8AFPhysical, ref btnR2_8Fail, ref lblR2_8Cost, ref pR2_8Works, ref edR2_8Comments);
            SetItem("R2_8", "Not Applicable");
        }
        protected void btnR2_8NI_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_8", ref btnR2_8NI, ref btnR2_8Pass, ref btnR2_8NA, ref btnR2_8NI, ref btnR2_8AFCost, ref btnR2_8AFTiming, ref btnR2_8AFResident, ref btnR2_8AFPhysical, ref btnR2_8Fail, ref lblR2_8Cost, ref pR2_8Works, ref edR2_8Comments);
            SetItem("R2_8", "No Information");
        }
        protected void btnR2_8AFCost_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_8", ref btnR2_8AFCost, ref btnR2_8Pass, ref btnR2_8NA, ref btnR2_8NI, ref btnR2_8AFCost, ref btnR2_8AFTiming, ref btnR2_8AFResident, ref btnR2_8AFPhysical, ref btnR2_8Fail, ref lblR2_8Cost, ref pR2_8Works, ref edR2_8Comments);
            SetItem("R2_8", "AF - Cost");
        }
        protected void btnR2_8AFTiming_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_8", ref btnR2_8AFTiming, ref btnR2_8Pass, ref btnR2_8NA, ref btnR2_8NI, ref btnR2_8AFCost, ref btnR2_8AFTiming, ref btnR2_8AFResident, ref btnR2_8AFPhysical, ref btnR2_8Fail, ref lblR2_8Cost, ref pR2_8Works, ref edR2_8Comments);
            SetItem("R2_8", "AF - Timing");
        }
        protected void btnR2_8AFResident_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_8", ref btnR2_8AFResident, ref btnR2_8Pass, ref btnR2_8NA, ref btnR2_8NI, ref btnR2_8AFCost, ref btnR2_8AFTiming, ref btnR2_8AFResident, ref btnR2_8AFPhysical, ref btnR2_8Fail, ref lblR2_8Cost, ref pR2_8Works, ref edR2_8Comments);
            SetItem("R2_8", "AF - Resident");
        }
        protected void btnR2_8AFPhysical_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_8", ref btnR2_8AFPhysical, ref btnR2_8Pass, ref btnR2_8NA, ref btnR2_8NI, ref btnR2_8AFCost, ref btnR2_8AFTiming, ref btnR2_8AFResident, ref btnR2_8AFPhysical, ref btnR2_8Fail, ref lblR2_8Cost, ref pR2_8Works, ref edR2_8Comments);
            SetItem("R2_8", "AF - Physical");
        }
        protected void btnR2_8Fail_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_8", ref btnR2_8Fail, ref btnR2_8Pass, ref btnR2_8NA, ref btnR2_8NI, ref btnR2_8AFCost, ref btnR2_8AFTiming, ref btnR2_8AFResident, ref btnR2_8AFPhysical, ref btnR2_8Fail, ref lblR2_8Cost, ref pR2_8Works, ref edR2_8Comments);
            SetItem("R2_8", "Fail");
        }
        /// <summary>
        /// Same lookup as the R2_7a picker, but bound to pR2_8Works and lblR2_8Cost. Passing
        /// another item's label here would send this item's works choice to that label.
        /// </summary>
        protected void pR2_8Works_SelectedIndexChanged(object sender, EventArgs e)
        {
            Works_SelectedIndexChanged("R2_8", pR2_8Works.Items[pR2_8Works.SelectedIndex], ref lblR2_8Cost);
            SetItem("R2_8");
        }

        /// <summary>
        /// The Pass handler for R2_9. Every control name carries the R2_9 prefix, so the handlers
        /// of this item pass only this item's controls.
        /// </summary>
        protected void btnR2_9Pass_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_9", ref btnR2_9Pass, ref btnR2_9Pass, ref btnR2_9NA, ref btnR2_9NI, ref btnR2_9AFCost, ref btnR2_9AFTiming, ref btnR2_9AFResident, ref btnR2_9AFPhysical, ref btnR2_9Fail, ref lblR2_9Cost, ref pR2_9Works, ref edR2_9Comments);
            SetItem("R2_9", "Pass");
        }
        protected void btnR2_9NA_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_9", ref btnR2_9NA, ref btnR2_9Pass, ref btnR2_9NA, ref btnR2_9NI, ref btnR2_9AFCost, ref btnR2_9AFTiming, ref btnR2_9AFResident, ref btnR2_9AFPhysical, ref btnR2_9Fail, ref lblR2_9Cost, ref pR2_9Works, ref edR2_9Comments);
            SetItem("R2_9", "Not Applicable");
        }
        protected void btnR2_9NI_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_9", ref btnR2_9NI, ref btnR2_9Pass, ref btnR2_9NA, ref btnR2_9NI, ref btnR2_9AFCost, ref btnR2_9AFTiming, ref btnR2_9AFResident, ref btnR2_9AFPhysical, ref btnR2_9Fail, ref lblR2_9Cost, ref pR2_9Works, ref edR2_9Comments);
            SetItem("R2_9", "No Information");
        }
        /// <summary>
        /// The AF cost handler for R2_9 follows the R2_7a pattern: btnR2_9AFCost leads the list and
        /// also fills the fourth slot, and the status is AF - Cost.
        /// </summary>
        protected void btnR2_9AFCost_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_9", ref btnR2_9AFCost, ref btnR2_9Pass, ref btnR2_9NA, ref btnR2_9NI, ref btnR2_9AFCost, ref btnR2_9AFTiming, ref btnR2_9AFResident, ref btnR2_9AFPhysical, ref btnR2_9Fail, ref lblR2_9Cost, ref pR2_9Works, ref edR2_9Comments);
            SetItem("R2_9", "AF - Cost");
        }
        protected void btnR2_9AFTiming_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_9", ref btnR2_9AFTiming, ref btnR2_9Pass, ref btnR2_9NA, ref btnR2_9NI, ref btnR2_9AFCost, ref btnR2_9AFTiming, ref btnR2_9AFResident, ref btnR2_9AFPhysical, ref btnR2_9Fail, ref lblR2_9Cost, ref pR2_9Works, ref edR2_9Comments);
            SetItem("R2_9", "AF - Timing");
        }
        protected void btnR2_9AFResident_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_9", ref btnR2_9AFResident, ref btnR2_9Pass, ref btnR2_9NA, ref btnR2_9NI, ref btnR2_9AFCost, ref btnR2_9AFTiming, ref btnR2_9AFResident, ref btnR2_9AFPhysical, ref btnR2_9Fail, ref lblR2_9Cost, ref pR2_9Works, ref edR2_9Comments);
            SetItem("R2_9", "AF - Resident");
        }
        protected void btnR2_9AFPhysical_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_9", ref btnR2_9AFPhysical, ref btnR2_9Pass, ref btnR2_9NA, ref btnR2_9NI, ref btnR2_9AFCost, ref btnR2_9AFTiming, ref btnR2_9AFResident, ref btnR2_9AFPhysical, ref btnR2_9Fail, ref lblR2_9Cost, ref pR2_9Works, ref edR2_9Comments);
            SetItem("R2_9", "AF - Physical");
        }
        /// <summary>
        /// The Fail handler for R2_9. The tapped button fills both the first button position and
        /// the ninth, counting the leading one.
        /// </summary>
        protected void btnR2_9Fail_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_9", ref btnR2_9Fail, ref btnR2_9Pass, ref btnR2_9NA, ref btnR2_9NI, ref btnR2_9AFCost, ref btnR2_9AFTiming, ref btnR2_9AFResident, ref btnR2_9AFPhysical, ref btnR2_9Fail, ref lblR2_9Cost, ref pR2_9Works, ref edR2_9Comments);
            SetItem("R2_9", "Fail");
        }
        /// <summary>
        /// Reads the chosen works entry for R2_9.
        /// </summary>
        protected void pR2_9Works_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items must be indexed with a value from 0 to Items.Count - 1. For example, with
            // three entries only 0, 1 or 2 can be read, and an index of -1 would fail before
            // Works_SelectedIndexChanged runs.
            Works_SelectedIndexChanged("R2_9", pR2_9Works.Items[pR2_9Works.SelectedIndex], ref lblR2_9Cost);
            // SetItem runs only after the cost label call returns, and again receives no status
            // text.
            SetItem("R2_9");
        }

        /// <summary>
        /// The R2_10 handlers differ from the R2_8 ones only in the key text and the field names.
        /// The argument order and the status strings are the same.
        /// </summary>
        protected void btnR2_10Pass_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_10", ref btnR2_10Pass, ref btnR2_10Pass, ref btnR2_10NA, ref btnR2_10NI, ref btnR2_10AFCost, ref btnR2_10AFTiming, ref btnR2_10AFResident, ref btnR2_10AFPhysical, ref btnR2_10Fail, ref lblR2_10Cost, ref pR2_10Works, ref edR2_10Comments);
            SetItem("R2_10", "Pass");
        }
        protected void btnR2_10NA_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_10", ref btnR2_10NA, ref btnR2_10Pass, ref btnR2_10NA, ref btnR2_10NI, ref btnR2_10AFCost, ref btnR2_10AFTiming, ref btnR2_10AFResident, ref btnR2_10AFPhysical, ref btnR2_10Fail, ref lblR2_10Cost, ref pR2_10Works, ref edR2_10Comments);
            SetItem("R2_10", "Not Applicable");
        }
        /// <summary>
        /// NI handler for R2_10. btnR2_10NI is passed first and again in the third slot.
        /// </summary>
        protected void btnR2_10NI_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_10", ref btnR2_10NI, ref btnR2_10Pass, ref btnR2_10NA, ref btnR2_10NI, ref btnR2_10AFCost, ref btnR2_10AFTiming, ref btnR2_10AFResident, ref btnR2_10AFPhysical, ref btnR2_10Fail, ref lblR2_10Cost, ref pR2_10Works, ref edR2_10Comments);
            SetItem("R2_10", "No Information");
        }
        protected void btnR2_10AFCost_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_10", ref btnR2_10AFCost, ref btnR2_10Pass, ref btnR2_10NA, ref btnR2_10NI, ref btnR2_10AFCost, ref btnR2_10AFTiming, ref btnR2_10AFResident, ref btnR2_10AFPhysical, ref btnR2_10Fail, ref lblR2_10Cost, ref pR2_10Works, ref edR2_10Comments);
            SetItem("R2_10", "AF - Cost");
        }
        protected void btnR2_10AFTiming_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_10", ref btnR2_10AFTiming, ref btnR2_10Pass, ref btnR2_10NA, ref btnR2_10NI, ref btnR2_10AFCost, ref btnR2_10AFTiming, ref btnR2_10AFResident, ref btnR2_10AFPhysical, ref btnR2_10Fail, ref lblR2_10Cost, ref pR2_10Works, ref edR2_10Comments);
            SetItem("R2_10", "AF - Timing");
        }
        protected void btnR2_10AFResident_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_10", ref btnR2_10AFResident, ref btnR2_10Pass, ref btnR2_10NA, ref btnR2_10NI, ref btnR2_10AFCost, ref btnR2_10AFTiming, ref btnR2_10AFResident, ref btnR2_10AFPhysical, ref btnR2_10Fail, ref lblR2_10Cost, ref pR2_10Works, ref edR2_10Comments);
            SetItem("R2_10", "AF - Resident");
        }
        protected void btnR2_10AFPhysical_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_10", ref btnR2_10AFPhysical, ref btnR2_10Pass, ref btnR2_10NA, ref btnR2_10NI, ref btnR2_10AFCost, ref btnR2_10AFTiming, ref btnR2_10AFResident, ref btnR2_10AFPhysical, ref btnR2_10Fail, ref lblR2_10Cost, ref pR2_10Works, ref edR2_10Comments);
            SetItem("R2_10", "AF - Physical");
        }
        /// <summary>
        /// The Fail handler for R2_10. The same field, btnR2_10Fail, fills both the first and the
        /// ninth button position.
        /// </summary>
        protected void btnR2_10Fail_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_10", ref btnR2_10Fail, ref btnR2_10Pass, ref btnR2_10NA, ref btnR2_10NI, ref btnR2_10AFCost, ref btnR2_10AFTiming, ref btnR2_10AFResident, ref btnR2_10AFPhysical, ref btnR2_10Fail, ref lblR2_10Cost, ref pR2_10Works, ref edR2_10Comments);
            SetItem("R2_10", "Fail");
        }
        /// <summary>
        /// Works picker handler for R2_10.
        /// </summary>
        protected void pR2_10Works_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picker.Items holds strings, so the chosen entry reaches Works_SelectedIndexChanged
            // as its display text, not as its position.
            Works_SelectedIndexChanged("R2_10", pR2_10Works.Items[pR2_10Works.SelectedIndex], ref lblR2_10Cost);
            SetItem("R2_10");
        }

        /// <summary>
        /// The Pass handler for R2_11. A tap passes the key R2_11 and the eleven R2_11 controls,
        /// with btnR2_11Pass counted twice.
        /// </summary>
        protected void btnR2_11Pass_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_11", ref btnR2_11Pass, ref btnR2_11Pass, ref btnR2_11NA, ref btnR2_11NI, ref btnR2_11AFCost, ref btnR2_11AFTiming, ref btnR2_11AFResident, ref btnR2_11AFPhysical, ref btnR2_11Fail, ref lblR2_11Cost, ref pR2_11Works, ref edR2_11Comments);
            SetItem("R2_11", "Pass");
        }
        protected void btnR2_11NA_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_11", ref btnR2_11NA, ref btnR2_11Pass, ref btnR2_11NA, ref btnR2_11NI, ref btnR2_11AFCost, ref btnR2_11AFTiming, ref btnR2_11AFResident, ref btnR2_11AFPhysical, ref btnR2_11Fail, ref lblR2_11Cost, ref pR2_11Works, ref edR2_11Comments);
            SetItem("R2_11", "Not Applicable");
        }
        /// <summary>
        /// Not to be confused with NA: NI sends No Information, while NA sends Not Applicable. The
        /// two buttons are neighbours in the fixed list, third and second.
        /// </summary>
        protected void btnR2_11NI_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_11", ref btnR2_11NI, ref btnR2_11Pass, ref btnR2_11NA, ref btnR2_11NI, ref btnR2_11AFCost, ref btnR2_11AFTiming, ref btnR2_11AFResident, ref btnR2_11AFPhysical, ref btnR2_11Fail, ref lblR2_11Cost, ref pR2_11Works, ref edR2_11Comments);
            SetItem("R2_11", "No Information");
        }
        protected void btnR2_11AFCost_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_11", ref btnR2_11AFCost, ref btnR2_11Pass, ref btnR2_11NA, ref btnR2_11NI, ref btnR2_11AFCost, ref btnR2_11AFTiming, ref btnR2_11AFResident, ref btnR2_11AFPhysical, ref btnR2_11Fail, ref lblR2_11Cost, ref pR2_11Works, ref edR2_11Comments);
            SetItem("R2_11", "AF - Cost");
        }
        protected void btnR2_11AFTiming_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_11", ref btnR2_11AFTiming, ref btnR2_11Pass, ref btnR2_11NA, ref btnR2_11NI, ref btnR2_11AFCost, ref btnR2_11AFTiming, ref btnR2_11AFResident, ref btnR2_11AFPhysical, ref btnR2_11Fail, ref lblR2_11Cost, ref pR2_11Works, ref edR2_11Comments);
            SetItem("R2_11", "AF - Timing");
        }
        protected void btnR2_11AFResident_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_11", ref btnR2_11AFResident, ref btnR2_11Pass, ref btnR2_11NA, ref btnR2_11NI, ref btnR2_11AFCost, ref btnR2_11AFTiming, ref btnR2_11AFResident, ref btnR2_11AFPhysical, ref btnR2_11Fail, ref lblR2_11Cost, ref pR2_11Works, ref edR2_11Comments);
            SetItem("R2_11", "AF - Resident");
        }
        /// <summary>
        /// The AF physical handler for R2_11 sends AF - Physical, matching the suffix of the button
        /// name after AF.
        /// </summary>
        protected void btnR2_11AFPhysical_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_11", ref btnR2_11AFPhysical, ref btnR2_11Pass, ref btnR2_11NA, ref btnR2_11NI, ref btnR2_11AFCost, ref btnR2_11AFTiming, ref btnR2_11AFResident, ref btnR2_11AFPhysical, ref btnR2_11Fail, ref lblR2_11Cost, ref pR2_11Works, ref edR2_11Comments);
            SetItem("R2_11", "AF - Physical");
        }
        protected void btnR2_11Fail_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_11", ref btnR2_11Fail, ref btnR2_11Pass, ref btnR2_11NA, ref btnR2_11NI, ref btnR2_11AFCost, ref btnR2_11AFTiming, ref btnR2_11AFResident, ref btnR2_11AFPhysical, ref btnR2_11Fail, ref lblR2_11Cost, ref pR2_11Works, ref edR2_11Comments);
            SetItem("R2_11", "Fail");
        }
        /// <summary>
        /// Works picker handler for R2_11.
        /// </summary>
        protected void pR2_11Works_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only lblR2_11Cost is handed over with the selection, so whatever the callee does
            // with the entry can only involve this item's cost label among the passed controls.
            Works_SelectedIndexChanged("R2_11", pR2_11Works.Items[pR2_11Works.SelectedIndex], ref lblR2_11Cost);
            SetItem("R2_11");
        }

        /// <summary>
        /// The Pass handler for R2_12 follows the same pattern of key, tapped button, eight status
        /// buttons, label, picker and editor.
        /// </summary>
        protected void btnR2_12Pass_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_12", ref btnR2_12Pass, ref btnR2_12Pass, ref btnR2_12NA, ref btnR2_12NI, ref btnR2_12AFCost, ref btnR2_12AFTiming, ref btnR2_12AFResident, ref btnR2_12AFPhysical, ref btnR2_12Fail, ref lblR2_12Cost, ref pR2_12Works, ref edR2_12Comments);
            SetItem("R2_12", "Pass");
        }
        protected void btnR2_12NA_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_12", ref btnR2_12NA, ref btnR2_12Pass, ref btnR2_12NA, ref btnR2_12NI, ref btnR2_12AFCost, ref btnR2_12AFTiming, ref btnR2_12AFResident, ref btnR2_12AFPhysical, ref btnR2_12Fail, ref lblR2_12Cost, ref pR2_12Works, ref edR2_12Comments);
            SetItem("R2_12", "Not Applicable");
        }
        protected void btnR2_12NI_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_12", ref btnR2_12NI, ref btnR2_12Pass, ref btnR2_12NA, ref btnR2_12NI, ref btnR2_12AFCost, ref btnR2_12AFTiming, ref btnR2_12AFResident, ref btnR2_12AFPhysical, ref btnR2_12Fail, ref lblR2_12Cost, ref pR2_12Works, ref edR2_12Comments);
            SetItem("R2_12", "No Information");
        }
        /// <summary>
        /// The AF cost handler for R2_12. Its status text is identical to the AF cost text of every
        /// other item; only the key tells the items apart.
        /// </summary>
        protected void btnR2_12AFCost_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_12", ref btnR2_12AFCost, ref btnR2_12Pass, ref btnR2_12NA, ref btnR2_12NI, ref btnR2_12AFCost, ref btnR2_12AFTiming, ref btnR2_12AFResident, ref btnR2_12AFPhysical, ref btnR2_12Fail, ref lblR2_12Cost, ref pR2_12Works, ref edR2_12Comments);
            SetItem("R2_12", "AF - Cost");
        }
        protected void btnR2_12AFTiming_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_12", ref btnR2_12AFTiming, ref btnR2_12Pass, ref btnR2_12NA, ref btnR2_12NI, ref btnR2_12AFCost, ref btnR2_12AFTiming, ref btnR2_12AFResident, ref btnR2_12AFPhysical, ref btnR2_12Fail, ref lblR2_12Cost, ref pR2_12Works, ref edR2_12Comments);
            SetItem("R2_12", "AF - Timing");
        }
        protected void btnR2_12AFResident_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_12", ref btnR2_12AFResident, ref btnR2_12Pass, ref btnR2_12NA, ref btnR2_12NI, ref btnR2_12AFCost, ref btnR2_12AFTiming, ref btnR2_12AFResident, ref btnR2_12AFPhysical, ref btnR2_12Fail, ref lblR2_12Cost, ref pR2_12Works, ref edR2_12Comments);
            SetItem("R2_12", "AF - Resident");
        }
        protected void btnR2_12AFPhysical_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_12", ref btnR2_12AFPhysical, ref btnR2_12Pass, ref btnR2_12NA, ref btnR2_12NI, ref btnR2_12AFCost, ref btnR2_12AFTiming, ref btnR2_12AFResident, ref btnR2_12AFPhysical, ref btnR2_12Fail, ref lblR2_12Cost, ref pR2_12Works, ref edR2_12Comments);
            SetItem("R2_12", "AF - Physical");
        }
        /// <summary>
        /// The Fail handler for R2_12 sends the plain word Fail, the same text used by every Fail
        /// handler here.
        /// </summary>
        protected void btnR2_12Fail_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_12", ref btnR2_12Fail, ref btnR2_12Pass, ref btnR2_12NA, ref btnR2_12NI, ref btnR2_12AFCost, ref btnR2_12AFTiming, ref btnR2_12AFResident, ref btnR2_12AFPhysical, ref btnR2_12Fail, ref lblR2_12Cost, ref pR2_12Works, ref edR2_12Comments);
            SetItem("R2_12", "Fail");
        }
        protected void pR2_12Works_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As with every works picker here, the selected entry is looked up before the callee
            // is entered, so an invalid index fails in this handler rather than inside
            // Works_SelectedIndexChanged.
            Works_SelectedIndexChanged("R2_12", pR2_12Works.Items[pR2_12Works.SelectedIndex], ref lblR2_12Cost);
            // SetItem gets only R2_12 after the works change.
            SetItem("R2_12");
        }

        /// <summary>
        /// The Pass handler for R2_13. Its call passes the key R2_13, btnR2_13Pass twice, the other
        /// seven status buttons, lblR2_13Cost, pR2_13Works and edR2_13Comments.
        /// </summary>
        protected void btnR2_13Pass_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_13", ref btnR2_13Pass, ref btnR2_13Pass, ref btnR2_13NA, ref btnR2_13NI, ref btnR2_13AFCost, ref btnR2_13AFTiming, ref btnR2_13AFResident, ref btnR2_13AFPhysical, ref btnR2_13Fail, ref lblR2_13Cost, ref pR2_13Works, ref edR2_13Comments);
            SetItem("R2_13", "Pass");
        }
        protected void btnR2_13NA_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_13", ref btnR2_13NA, ref btnR2_13Pass, ref btnR2_13NA, ref btnR2_13NI, ref btnR2_13AFCost, ref btnR2_13AFTiming, ref btnR2_13AFResident, ref btnR2_13AFPhysical, ref btnR2_13Fail, ref lblR2_13Cost, ref pR2_13Works, ref edR2_13Comments);
            SetItem("R2_13", "Not Applicable");
        }
        /// <summary>
        /// The No Information handler for R2_13. The same status text, No Information, goes to
        /// SetItem under this item's key.
        /// </summary>
        protected void btnR2_13NI_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_13", ref btnR2_13NI, ref btnR2_13Pass, ref btnR2_13NA, ref btnR2_13NI, ref btnR2_13AFCost, ref btnR2_13AFTiming, ref btnR2_13AFResident, ref btnR2_13AFPhysical, ref btnR2_13Fail, ref lblR2_13Cost, ref pR2_13Works, ref edR2_13Comments);
            SetItem("R2_13", "No Information");
        }
        protected void btnR2_13AFCost_OnButtonClicked(object sender, EventArgs e)
        {
            // btnR2_13AFCost leads the list here and sits again in the fourth slot.
            Compliance_ButtonClicked("R2_13", ref btnR2_13AFCost, ref btnR2_13Pass, ref btnR2_13NA, ref btnR2_13NI, ref btnR2_13AFCost, ref btnR2_13AFTiming, ref btnR2_13AFResident, ref btnR2_13AFPhysical, ref btnR2_13Fail, ref lblR2_13Cost, ref pR2_13Works, ref edR2_13Comments);
            SetItem("R2_13", "AF - Cost");
        }
        protected void btnR2_13AFTiming_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_13", ref btnR2_13AFTiming, ref btnR2_13Pass, ref btnR2_13NA, ref btnR2_13NI, ref btnR2_13AFCost, ref btnR2_13AFTiming, ref btnR2_13AFResident, ref btnR2_13AFPhysical, ref btnR2_13Fail, ref lblR2_13Cost, ref pR2_13Works, ref edR2_13Comments);
            SetItem("R2_13", "AF - Timing");
        }
        /// <summary>
        /// The AF resident handler for R2_13. btnR2_13AFResident leads the list and also fills the
        /// sixth slot.
        /// </summary>
        protected void btnR2_13AFResident_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_13", ref btnR2_13AFResident, ref btnR2_13Pass, ref btnR2_13NA, ref btnR2_13NI, ref btnR2_13AFCost, ref btnR2_13AFTiming, ref btnR2_13AFResident, ref btnR2_13AFPhysical, ref btnR2_13Fail, ref lblR2_13Cost, ref pR2_13Works, ref edR2_13Comments);
            SetItem("R2_13", "AF - Resident");
        }
        /// <summary>
        /// The AF physical handler for R2_13 passes its button first and in the seventh slot.
        /// </summary>
        protected void btnR2_13AFPhysical_OnButtonClicked(object sender, EventArgs e)
        {
            // All thirteen arguments are read from the page fields at call time. Since they are
            // passed by ref, a field reassigned by the callee stays reassigned for later handlers
            // of R2_13.
            Compliance_ButtonClicked("R2_13", ref btnR2_13AFPhysical, ref btnR2_13Pass, ref btnR2_13NA, ref btnR2_13NI, ref btnR2_13AFCost, ref btnR2_13AFTiming, ref btnR2_13AFResident, ref btnR2_13AFPhysical, ref btnR2_13Fail, ref lblR2_13Cost, ref pR2_13Works, ref edR2_13Comments);
            // The status AF - Physical is given to SetItem under the key R2_13.
            SetItem("R2_13", "AF - Physical");
        }
    }
}
