/*
 * Handles taps and picker changes for a series of inspection items keyed "R2_13", "R2_14",
 * "R2_15", "R2_17" and "R3_1" to "R3_4", each with a row of outcome buttons, a works picker, a
 * cost label and a comments editor. An outcome button handler passes its item key, the pressed
 * button and that item's whole control group to Compliance_ButtonClicked, then records the outcome
 * text through the two-argument SetItem. A picker handler passes the selected works text and the
 * item's cost label to Works_SelectedIndexChanged, then calls the one-argument SetItem for the
 * same key. In every handler here the shared UI routine runs before SetItem, and both calls use
 * the same key literal.
 */
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using System;
using SkiaSharp;
using Plugin.Media.Abstractions;
using Rg.Plugins.Popup.Extensions;
using DralaVio.Core;

namespace DralaVio.Pages
{
    public partial class ModuleWHQSPage : ContentPage
    {
        /// <summary>
        /// Records a Fail for item R2_13: btnR2_13Fail goes first as the pressed button and again
        /// in the eighth and last button slot of the group, and the text stored is "Fail".
        /// </summary>
        protected void btnR2_13Fail_OnButtonClicked(object sender, System.EventArgs e)
        {
            // Argument order is fixed: key, pressed button, then Pass, NA, NI, AFCost, AFTiming,
            // AFResident, AFPhysical and Fail, then cost label, works picker and comments editor.
            // Swapping two same-typed arguments still compiles but hands the routine the wrong
            // control for that slot.
            Compliance_ButtonClicked("R2_13", ref btnR2_13Fail, ref btnR2_13Pass, ref btnR2_13NA, ref btnR2_13NI, ref btnR2_13AFCost, ref btnR2_13AFTiming, ref btnR2_13AFResident, ref btnR2_13AFPhysical, ref btnR2_13Fail, ref lblR2_13Cost, ref pR2_13Works, ref edR2_13Comments);
            // Runs only after Compliance_ButtonClicked returns, so if that routine throws, no
            // outcome is recorded for the item.
            SetItem("R2_13", "Fail");
        }

        /// <summary>
        /// Reacts to a new works choice for R2_13 by handing the selected entry's text, not its
        /// index, to Works_SelectedIndexChanged together with the item's cost label.
        /// </summary>
        protected void pR2_13Works_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Reading Items[SelectedIndex] needs a current selection: with nothing selected
            // SelectedIndex is -1 and the list indexer throws ArgumentOutOfRangeException before
            // either call completes.
            Works_SelectedIndexChanged("R2_13", pR2_13Works.Items[pR2_13Works.SelectedIndex], ref lblR2_13Cost);
            // Unlike the button handlers, which each pass an outcome string, this calls SetItem
            // with the key alone.
            SetItem("R2_13");
        }

        /// <summary>
        /// Pass for R2_14: the pressed button and the first button slot of the group are both
        /// btnR2_14Pass, and "Pass" is stored under "R2_14".
        /// </summary>
        protected void btnR2_14Pass_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_14", ref btnR2_14Pass, ref btnR2_14Pass, ref btnR2_14NA, ref btnR2_14NI, ref btnR2_14AFCost, ref btnR2_14AFTiming, ref btnR2_14AFResident, ref btnR2_14AFPhysical, ref btnR2_14Fail, ref lblR2_14Cost, ref pR2_14Works, ref edR2_14Comments);
            SetItem("R2_14", "Pass");
        }

        /// <summary>
        /// The stored text is the full phrase "Not Applicable", which differs from the NA suffix in
        /// the control name.
        /// </summary>
        protected void btnR2_14NA_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_14", ref btnR2_14NA, ref btnR2_14Pass, ref btnR2_14NA, ref btnR2_14NI, ref btnR2_14AFCost, ref btnR2_14AFTiming, ref btnR2_14AFResident, ref btnR2_14AFPhysical, ref btnR2_14Fail, ref lblR2_14Cost, ref pR2_14Works, ref edR2_14Comments);
            SetItem("R2_14", "Not Applicable");
        }

        /// <summary>
        /// No Information for R2_14: btnR2_14NI fills the pressed slot and the third group slot,
        /// and the stored text is "No Information".
        /// </summary>
        protected void btnR2_14NI_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_14", ref btnR2_14NI, ref btnR2_14Pass, ref btnR2_14NA, ref btnR2_14NI, ref btnR2_14AFCost, ref btnR2_14AFTiming, ref btnR2_14AFResident, ref btnR2_14AFPhysical, ref btnR2_14Fail, ref lblR2_14Cost, ref pR2_14Works, ref edR2_14Comments);
            SetItem("R2_14", "No Information");
        }

        /// <summary>
        /// The four AF outcomes share the "AF - " prefix with a space, hyphen, space separator;
        /// here the suffix is "Cost", from btnR2_14AFCost in the fourth slot.
        /// </summary>
        protected void btnR2_14AFCost_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_14", ref btnR2_14AFCost, ref btnR2_14Pass, ref btnR2_14NA, ref btnR2_14NI, ref btnR2_14AFCost, ref btnR2_14AFTiming, ref btnR2_14AFResident, ref btnR2_14AFPhysical, ref btnR2_14Fail, ref lblR2_14Cost, ref pR2_14Works, ref edR2_14Comments);
            SetItem("R2_14", "AF - Cost");
        }

        /// <summary>
        /// AF - Timing for R2_14; btnR2_14AFTiming also occupies the fifth slot of the group.
        /// </summary>
        protected void btnR2_14AFTiming_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_14", ref btnR2_14AFTiming, ref btnR2_14Pass, ref btnR2_14NA, ref btnR2_14NI, ref btnR2_14AFCost, ref btnR2_14AFTiming, ref btnR2_14AFResident, ref btnR2_14AFPhysical, ref btnR2_14Fail, ref lblR2_14Cost, ref pR2_14Works, ref edR2_14Comments);
            SetItem("R2_14", "AF - Timing");
        }

        /// <summary>
        /// AF - Resident for R2_14; btnR2_14AFResident is both the pressed button and the sixth
        /// slot.
        /// </summary>
        protected void btnR2_14AFResident_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_14", ref btnR2_14AFResident, ref btnR2_14Pass, ref btnR2_14NA, ref btnR2_14NI, ref btnR2_14AFCost, ref btnR2_14AFTiming, ref btnR2_14AFResident, ref btnR2_14AFPhysical, ref btnR2_14Fail, ref lblR2_14Cost, ref pR2_14Works, ref edR2_14Comments);
            SetItem("R2_14", "AF - Resident");
        }

        /// <summary>
        /// AF - Physical for R2_14; btnR2_14AFPhysical fills the pressed slot and the seventh group
        /// slot, the last of the four AF buttons.
        /// </summary>
        protected void btnR2_14AFPhysical_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_14", ref btnR2_14AFPhysical, ref btnR2_14Pass, ref btnR2_14NA, ref btnR2_14NI, ref btnR2_14AFCost, ref btnR2_14AFTiming, ref btnR2_14AFResident, ref btnR2_14AFPhysical, ref btnR2_14Fail, ref lblR2_14Cost, ref pR2_14Works, ref edR2_14Comments);
            SetItem("R2_14", "AF - Physical");
        }

        /// <summary>
        /// Fail for R2_14 sits in the eighth button slot, after the four AF buttons, even though
        /// Pass comes first.
        /// </summary>
        protected void btnR2_14Fail_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_14", ref btnR2_14Fail, ref btnR2_14Pass, ref btnR2_14NA, ref btnR2_14NI, ref btnR2_14AFCost, ref btnR2_14AFTiming, ref btnR2_14AFResident, ref btnR2_14AFPhysical, ref btnR2_14Fail, ref lblR2_14Cost, ref pR2_14Works, ref edR2_14Comments);
            SetItem("R2_14", "Fail");
        }


        /// <summary>
        /// Works picker for R2_14; the cost label passed is lblR2_14Cost, the same label the
        /// outcome buttons for this item pass in the slot right after the Fail button.
        /// </summary>
        protected void pR2_14Works_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The key literal here and in SetItem below must match the item's control names; a
            // block copied for a new item but left with the old key would report this picker's
            // choice under another item.
            Works_SelectedIndexChanged("R2_14", pR2_14Works.Items[pR2_14Works.SelectedIndex], ref lblR2_14Cost);
            SetItem("R2_14");
        }

        /// <summary>
        /// Pass for R2_15, traced: Compliance_ButtonClicked("R2_15", btnR2_15Pass, btnR2_15Pass,
        /// btnR2_15NA, ...) runs, then SetItem("R2_15", "Pass").
        /// </summary>
        protected void btnR2_15Pass_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_15", ref btnR2_15Pass, ref btnR2_15Pass, ref btnR2_15NA, ref btnR2_15NI, ref btnR2_15AFCost, ref btnR2_15AFTiming, ref btnR2_15AFResident, ref btnR2_15AFPhysical, ref btnR2_15Fail, ref lblR2_15Cost, ref pR2_15Works, ref edR2_15Comments);
            SetItem("R2_15", "Pass");
        }

        /// <summary>
        /// The button handlers for one item differ only in the pressed button and the status
        /// string, so adding an outcome takes both a new handler and a new string.
        /// </summary>
        protected void btnR2_15NA_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_15", ref btnR2_15NA, ref btnR2_15Pass, ref btnR2_15NA, ref btnR2_15NI, ref btnR2_15AFCost, ref btnR2_15AFTiming, ref btnR2_15AFResident, ref btnR2_15AFPhysical, ref btnR2_15Fail, ref lblR2_15Cost, ref pR2_15Works, ref edR2_15Comments);
            SetItem("R2_15", "Not Applicable");
        }

        /// <summary>
        /// No Information for R2_15, stored as the text "No Information".
        /// </summary>
        protected void btnR2_15NI_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_15", ref btnR2_15NI, ref btnR2_15Pass, ref btnR2_15NA, ref btnR2_15NI, ref btnR2_15AFCost, ref btnR2_15AFTiming, ref btnR2_15AFResident, ref btnR2_15AFPhysical, ref btnR2_15Fail, ref lblR2_15Cost, ref pR2_15Works, ref edR2_15Comments);
            SetItem("R2_15", "No Information");
        }

        /// <summary>
        /// AF - Cost for R2_15; pressing it after another outcome for the same item calls SetItem
        /// again with the new text, so the latest press is the last value handed to SetItem.
        /// </summary>
        protected void btnR2_15AFCost_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_15", ref btnR2_15AFCost, ref btnR2_15Pass, ref btnR2_15NA, ref btnR2_15NI, ref btnR2_15AFCost, ref btnR2_15AFTiming, ref btnR2_15AFResident, ref btnR2_15AFPhysical, ref btnR2_15Fail, ref lblR2_15Cost, ref pR2_15Works, ref edR2_15Comments);
            SetItem("R2_15", "AF - Cost");
        }

        /// <summary>
        /// AF - Timing for R2_15; btnR2_15AFTiming appears twice in the argument list, first as the
        /// pressed button and then in its own fifth slot.
        /// </summary>
        protected void btnR2_15AFTiming_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_15", ref btnR2_15AFTiming, ref btnR2_15Pass, ref btnR2_15NA, ref btnR2_15NI, ref btnR2_15AFCost, ref btnR2_15AFTiming, ref btnR2_15AFResident, ref btnR2_15AFPhysical, ref btnR2_15Fail, ref lblR2_15Cost, ref pR2_15Works, ref edR2_15Comments);
            SetItem("R2_15", "AF - Timing");
        }

        /// <summary>
        /// AF - Resident for R2_15; pressing the same button twice repeats both calls with
        /// identical arguments.
        /// </summary>
        protected void btnR2_15AFResident_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_15", ref btnR2_15AFResident, ref btnR2_15Pass, ref btnR2_15NA, ref btnR2_15NI, ref btnR2_15AFCost, ref btnR2_15AFTiming, ref btnR2_15AFResident, ref btnR2_15AFPhysical, ref btnR2_15Fail, ref lblR2_15Cost, ref pR2_15Works, ref edR2_15Comments);
            SetItem("R2_15", "AF - Resident");
        }

        /// <summary>
        /// AF - Physical for R2_15, passed as the pressed button and as the seventh button in the
        /// group.
        /// </summary>
        protected void btnR2_15AFPhysical_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_15", ref btnR2_15AFPhysical, ref btnR2_15Pass, ref btnR2_15NA, ref btnR2_15NI, ref btnR2_15AFCost, ref btnR2_15AFTiming, ref btnR2_15AFResident, ref btnR2_15AFPhysical, ref btnR2_15Fail, ref lblR2_15Cost, ref pR2_15Works, ref edR2_15Comments);
            SetItem("R2_15", "AF - Physical");
        }

        /// <summary>
        /// Fail for R2_15; here the status text "Fail" matches the button-name suffix, unlike the
        /// NA, NI and AF handlers.
        /// </summary>
        protected void btnR2_15Fail_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_15", ref btnR2_15Fail, ref btnR2_15Pass, ref btnR2_15NA, ref btnR2_15NI, ref btnR2_15AFCost, ref btnR2_15AFTiming, ref btnR2_15AFResident, ref btnR2_15AFPhysical, ref btnR2_15Fail, ref lblR2_15Cost, ref pR2_15Works, ref edR2_15Comments);
            SetItem("R2_15", "Fail");
        }


        /// <summary>
        /// Works picker for R2_15: with entries A and B and B picked, SelectedIndex is 1 and the
        /// string B, read from Items, is what Works_SelectedIndexChanged receives.
        /// </summary>
        protected void pR2_15Works_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Works_SelectedIndexChanged("R2_15", pR2_15Works.Items[pR2_15Works.SelectedIndex], ref lblR2_15Cost);
            SetItem("R2_15");
        }

        /// <summary>
        /// Pass for R2_17; every control passed carries the R2_17 prefix, matching the key string
        /// given to both calls.
        /// </summary>
        protected void btnR2_17Pass_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_17", ref btnR2_17Pass, ref btnR2_17Pass, ref btnR2_17NA, ref btnR2_17NI, ref btnR2_17AFCost, ref btnR2_17AFTiming, ref btnR2_17AFResident, ref btnR2_17AFPhysical, ref btnR2_17Fail, ref lblR2_17Cost, ref pR2_17Works, ref edR2_17Comments);
            SetItem("R2_17", "Pass");
        }

        /// <summary>
        /// Not Applicable for R2_17; btnR2_17NA is passed by ref twice, so two ref parameters of
        /// the callee alias the same field, and an assignment through either is seen through the
        /// other.
        /// </summary>
        protected void btnR2_17NA_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_17", ref btnR2_17NA, ref btnR2_17Pass, ref btnR2_17NA, ref btnR2_17NI, ref btnR2_17AFCost, ref btnR2_17AFTiming, ref btnR2_17AFResident, ref btnR2_17AFPhysical, ref btnR2_17Fail, ref lblR2_17Cost, ref pR2_17Works, ref edR2_17Comments);
            SetItem("R2_17", "Not Applicable");
        }

        /// <summary>
        /// No Information for R2_17; the key and status are plain string literals, so a misspelling
        /// in either still compiles and runs.
        /// </summary>
        protected void btnR2_17NI_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_17", ref btnR2_17NI, ref btnR2_17Pass, ref btnR2_17NA, ref btnR2_17NI, ref btnR2_17AFCost, ref btnR2_17AFTiming, ref btnR2_17AFResident, ref btnR2_17AFPhysical, ref btnR2_17Fail, ref lblR2_17Cost, ref pR2_17Works, ref edR2_17Comments);
            SetItem("R2_17", "No Information");
        }

        /// <summary>
        /// AF - Cost for R2_17, pressed button in the fourth group slot.
        /// </summary>
        protected void btnR2_17AFCost_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_17", ref btnR2_17AFCost, ref btnR2_17Pass, ref btnR2_17NA, ref btnR2_17NI, ref btnR2_17AFCost, ref btnR2_17AFTiming, ref btnR2_17AFResident, ref btnR2_17AFPhysical, ref btnR2_17Fail, ref lblR2_17Cost, ref pR2_17Works, ref edR2_17Comments);
            SetItem("R2_17", "AF - Cost");
        }

        /// <summary>
        /// AF - Timing for R2_17, pressed button in the fifth group slot.
        /// </summary>
        protected void btnR2_17AFTiming_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_17", ref btnR2_17AFTiming, ref btnR2_17Pass, ref btnR2_17NA, ref btnR2_17NI, ref btnR2_17AFCost, ref btnR2_17AFTiming, ref btnR2_17AFResident, ref btnR2_17AFPhysical, ref btnR2_17Fail, ref lblR2_17Cost, ref pR2_17Works, ref edR2_17Comments);
            SetItem("R2_17", "AF - Timing");
        }

        /// <summary>
        /// AF - Resident for R2_17, pressed button in the sixth group slot.
        /// </summary>
        protected void btnR2_17AFResident_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_17", ref btnR2_17AFResident, ref btnR2_17Pass, ref btnR2_17NA, ref btnR2_17NI, ref btnR2_17AFCost, ref btnR2_17AFTiming, ref btnR2_17AFResident, ref btnR2_17AFPhysical, ref btnR2_17Fail, ref lblR2_17Cost, ref pR2_17Works, ref edR2_17Comments);
            SetItem("R2_17", "AF - Resident");
        }

        /// <summary>
        /// AF - Physical for R2_17, pressed button in the seventh group slot.
        /// </summary>
        protected void btnR2_17AFPhysical_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_17", ref btnR2_17AFPhysical, ref btnR2_17Pass, ref btnR2_17NA, ref btnR2_17NI, ref btnR2_17AFCost, ref btnR2_17AFTiming, ref btnR2_17AFResident, ref btnR2_17AFPhysical, ref btnR2_17Fail, ref lblR2_17Cost, ref pR2_17Works, ref edR2_17Comments);
            SetItem("R2_17", "AF - Physical");
        }

        /// <summary>
        /// Fail for R2_17, pressed button in the eighth group slot, followed by lblR2_17Cost,
        /// pR2_17Works and edR2_17Comments.
        /// </summary>
        protected void btnR2_17Fail_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R2_17", ref btnR2_17Fail, ref btnR2_17Pass, ref btnR2_17NA, ref btnR2_17NI, ref btnR2_17AFCost, ref btnR2_17AFTiming, ref btnR2_17AFResident, ref btnR2_17AFPhysical, ref btnR2_17Fail, ref lblR2_17Cost, ref pR2_17Works, ref edR2_17Comments);
            SetItem("R2_17", "Fail");
        }


        /// <summary>
        /// Works picker for R2_17; SetItem runs only after Works_SelectedIndexChanged has returned,
        /// having had lblR2_17Cost passed by ref.
        /// </summary>
        protected void pR2_17Works_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Works_SelectedIndexChanged("R2_17", pR2_17Works.Items[pR2_17Works.SelectedIndex], ref lblR2_17Cost);
            SetItem("R2_17");
        }

        /// <summary>
        /// Pass for R3_1, the first item keyed with the R3 prefix here; the handler shape is the
        /// same as for the R2 items.
        /// </summary>
        protected void btnR3_1Pass_OnButtonClicked(object sender, System.EventArgs e)
        {
            // All twelve controls passed belong to R3_1; mixing in one from another item would
            // link the two items' controls in the call.
            Compliance_ButtonClicked("R3_1", ref btnR3_1Pass, ref btnR3_1Pass, ref btnR3_1NA, ref btnR3_1NI, ref btnR3_1AFCost, ref btnR3_1AFTiming, ref btnR3_1AFResident, ref btnR3_1AFPhysical, ref btnR3_1Fail, ref lblR3_1Cost, ref pR3_1Works, ref edR3_1Comments);
            SetItem("R3_1", "Pass");
        }

        /// <summary>
        /// Not Applicable for R3_1, stored as "Not Applicable".
        /// </summary>
        protected void btnR3_1NA_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_1", ref btnR3_1NA, ref btnR3_1Pass, ref btnR3_1NA, ref btnR3_1NI, ref btnR3_1AFCost, ref btnR3_1AFTiming, ref btnR3_1AFResident, ref btnR3_1AFPhysical, ref btnR3_1Fail, ref lblR3_1Cost, ref pR3_1Works, ref edR3_1Comments);
            SetItem("R3_1", "Not Applicable");
        }

        /// <summary>
        /// No Information for R3_1, stored as "No Information".
        /// </summary>
        protected void btnR3_1NI_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_1", ref btnR3_1NI, ref btnR3_1Pass, ref btnR3_1NA, ref btnR3_1NI, ref btnR3_1AFCost, ref btnR3_1AFTiming, ref btnR3_1AFResident, ref btnR3_1AFPhysical, ref btnR3_1Fail, ref lblR3_1Cost, ref pR3_1Works, ref edR3_1Comments);
            SetItem("R3_1", "No Information");
        }

        /// <summary>
        /// AF - Cost for R3_1, with btnR3_1AFCost in the pressed slot and the fourth group slot.
        /// </summary>
        protected void btnR3_1AFCost_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_1", ref btnR3_1AFCost, ref btnR3_1Pass, ref btnR3_1NA, ref btnR3_1NI, ref btnR3_1AFCost, ref btnR3_1AFTiming, ref btnR3_1AFResident, ref btnR3_1AFPhysical, ref btnR3_1Fail, ref lblR3_1Cost, ref pR3_1Works, ref edR3_1Comments);
            SetItem("R3_1", "AF - Cost");
        }

        /// <summary>
        /// AF - Timing for R3_1, with btnR3_1AFTiming in the pressed slot and the fifth group slot.
        /// </summary>
        protected void btnR3_1AFTiming_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_1", ref btnR3_1AFTiming, ref btnR3_1Pass, ref btnR3_1NA, ref btnR3_1NI, ref btnR3_1AFCost, ref btnR3_1AFTiming, ref btnR3_1AFResident, ref btnR3_1AFPhysical, ref btnR3_1Fail, ref lblR3_1Cost, ref pR3_1Works, ref edR3_1Comments);
            SetItem("R3_1", "AF - Timing");
        }

        /// <summary>
        /// AF - Resident for R3_1, with btnR3_1AFResident in the pressed slot and the sixth group
        /// slot.
        /// </summary>
        protected void btnR3_1AFResident_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_1", ref btnR3_1AFResident, ref btnR3_1Pass, ref btnR3_1NA, ref btnR3_1NI, ref btnR3_1AFCost, ref btnR3_1AFTiming, ref btnR3_1AFResident, ref btnR3_1AFPhysical, ref btnR3_1Fail, ref lblR3_1Cost, ref pR3_1Works, ref edR3_1Comments);
            SetItem("R3_1", "AF - Resident");
        }

        /// <summary>
        /// AF - Physical for R3_1, with btnR3_1AFPhysical in the pressed slot and the seventh group
        /// slot.
        /// </summary>
        protected void btnR3_1AFPhysical_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_1", ref btnR3_1AFPhysical, ref btnR3_1Pass, ref btnR3_1NA, ref btnR3_1NI, ref btnR3_1AFCost, ref btnR3_1AFTiming, ref btnR3_1AFResident, ref btnR3_1AFPhysical, ref btnR3_1Fail, ref lblR3_1Cost, ref pR3_1Works, ref edR3_1Comments);
            SetItem("R3_1", "AF - Physical");
        }

        /// <summary>
        /// Fail for R3_1, with btnR3_1Fail in the pressed slot and the eighth group slot.
        /// </summary>
        protected void btnR3_1Fail_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_1", ref btnR3_1Fail, ref btnR3_1Pass, ref btnR3_1NA, ref btnR3_1NI, ref btnR3_1AFCost, ref btnR3_1AFTiming, ref btnR3_1AFResident, ref btnR3_1AFPhysical, ref btnR3_1Fail, ref lblR3_1Cost, ref pR3_1Works, ref edR3_1Comments);
            SetItem("R3_1", "Fail");
        }


        /// <summary>
        /// Works picker for R3_1; it needs a selected entry, since SelectedIndex -1 makes the Items
        /// lookup throw.
        /// </summary>
        protected void pR3_1Works_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Works_SelectedIndexChanged("R3_1", pR3_1Works.Items[pR3_1Works.SelectedIndex], ref lblR3_1Cost);
            SetItem("R3_1");
        }

        /// <summary>
        /// Pass for R3_2: Compliance_ButtonClicked gets "R3_2" and btnR3_2Pass twice, then SetItem
        /// stores "Pass".
        /// </summary>
        protected void btnR3_2Pass_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_2", ref btnR3_2Pass, ref btnR3_2Pass, ref btnR3_2NA, ref btnR3_2NI, ref btnR3_2AFCost, ref btnR3_2AFTiming, ref btnR3_2AFResident, ref btnR3_2AFPhysical, ref btnR3_2Fail, ref lblR3_2Cost, ref pR3_2Works, ref edR3_2Comments);
            SetItem("R3_2", "Pass");
        }

        /// <summary>
        /// Not Applicable for R3_2; the pressed button is btnR3_2NA, also passed in the second
        /// group slot.
        /// </summary>
        protected void btnR3_2NA_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_2", ref btnR3_2NA, ref btnR3_2Pass, ref btnR3_2NA, ref btnR3_2NI, ref btnR3_2AFCost, ref btnR3_2AFTiming, ref btnR3_2AFResident, ref btnR3_2AFPhysical, ref btnR3_2Fail, ref lblR3_2Cost, ref pR3_2Works, ref edR3_2Comments);
            SetItem("R3_2", "Not Applicable");
        }

        /// <summary>
        /// No Information for R3_2; the pressed button is btnR3_2NI, also passed in the third group
        /// slot.
        /// </summary>
        protected void btnR3_2NI_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_2", ref btnR3_2NI, ref btnR3_2Pass, ref btnR3_2NA, ref btnR3_2NI, ref btnR3_2AFCost, ref btnR3_2AFTiming, ref btnR3_2AFResident, ref btnR3_2AFPhysical, ref btnR3_2Fail, ref lblR3_2Cost, ref pR3_2Works, ref edR3_2Comments);
            SetItem("R3_2", "No Information");
        }

        /// <summary>
        /// AF - Cost for R3_2; the status string keeps the spaces around the hyphen, as in every AF
        /// handler here.
        /// </summary>
        protected void btnR3_2AFCost_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_2", ref btnR3_2AFCost, ref btnR3_2Pass, ref btnR3_2NA, ref btnR3_2NI, ref btnR3_2AFCost, ref btnR3_2AFTiming, ref btnR3_2AFResident, ref btnR3_2AFPhysical, ref btnR3_2Fail, ref lblR3_2Cost, ref pR3_2Works, ref edR3_2Comments);
            SetItem("R3_2", "AF - Cost");
        }

        /// <summary>
        /// AF - Timing for R3_2, with the AFTiming button as the pressed control.
        /// </summary>
        protected void btnR3_2AFTiming_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_2", ref btnR3_2AFTiming, ref btnR3_2Pass, ref btnR3_2NA, ref btnR3_2NI, ref btnR3_2AFCost, ref btnR3_2AFTiming, ref btnR3_2AFResident, ref btnR3_2AFPhysical, ref btnR3_2Fail, ref lblR3_2Cost, ref pR3_2Works, ref edR3_2Comments);
            SetItem("R3_2", "AF - Timing");
        }

        /// <summary>
        /// AF - Resident for R3_2, with the AFResident button as the pressed control.
        /// </summary>
        protected void btnR3_2AFResident_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_2", ref btnR3_2AFResident, ref btnR3_2Pass, ref btnR3_2NA, ref btnR3_2NI, ref btnR3_2AFCost, ref btnR3_2AFTiming, ref btnR3_2AFResident, ref btnR3_2AFPhysical, ref btnR3_2Fail, ref lblR3_2Cost, ref pR3_2Works, ref edR3_2Comments);
            SetItem("R3_2", "AF - Resident");
        }

        /// <summary>
        /// AF - Physical for R3_2, with the AFPhysical button as the pressed control.
        /// </summary>
        protected void btnR3_2AFPhysical_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_2", ref btnR3_2AFPhysical, ref btnR3_2Pass, ref btnR3_2NA, ref btnR3_2NI, ref btnR3_2AFCost, ref btnR3_2AFTiming, ref btnR3_2AFResident, ref btnR3_2AFPhysical, ref btnR3_2Fail, ref lblR3_2Cost, ref pR3_2Works, ref edR3_2Comments);
            SetItem("R3_2", "AF - Physical");
        }

        /// <summary>
        /// Fail for R3_2; the editor edR3_2Comments is passed last, as in every button handler in
        /// this file.
        /// </summary>
        protected void btnR3_2Fail_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_2", ref btnR3_2Fail, ref btnR3_2Pass, ref btnR3_2NA, ref btnR3_2NI, ref btnR3_2AFCost, ref btnR3_2AFTiming, ref btnR3_2AFResident, ref btnR3_2AFPhysical, ref btnR3_2Fail, ref lblR3_2Cost, ref pR3_2Works, ref edR3_2Comments);
            SetItem("R3_2", "Fail");
        }


        /// <summary>
        /// Works picker for R3_2; only the cost label among the item's controls is passed, not the
        /// buttons or the editor.
        /// </summary>
        protected void pR3_2Works_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Works_SelectedIndexChanged("R3_2", pR3_2Works.Items[pR3_2Works.SelectedIndex], ref lblR3_2Cost);
            SetItem("R3_2");
        }

        /// <summary>
        /// Pass for R3_3, recorded as "Pass" after Compliance_ButtonClicked has run with the whole
        /// R3_3 group.
        /// </summary>
        protected void btnR3_3Pass_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_3", ref btnR3_3Pass, ref btnR3_3Pass, ref btnR3_3NA, ref btnR3_3NI, ref btnR3_3AFCost, ref btnR3_3AFTiming, ref btnR3_3AFResident, ref btnR3_3AFPhysical, ref btnR3_3Fail, ref lblR3_3Cost, ref pR3_3Works, ref edR3_3Comments);
            SetItem("R3_3", "Pass");
        }

        /// <summary>
        /// Not Applicable for R3_3, recorded as "Not Applicable".
        /// </summary>
        protected void btnR3_3NA_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_3", ref btnR3_3NA, ref btnR3_3Pass, ref btnR3_3NA, ref btnR3_3NI, ref btnR3_3AFCost, ref btnR3_3AFTiming, ref btnR3_3AFResident, ref btnR3_3AFPhysical, ref btnR3_3Fail, ref lblR3_3Cost, ref pR3_3Works, ref edR3_3Comments);
            SetItem("R3_3", "Not Applicable");
        }

        /// <summary>
        /// No Information for R3_3, recorded as "No Information".
        /// </summary>
        protected void btnR3_3NI_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_3", ref btnR3_3NI, ref btnR3_3Pass, ref btnR3_3NA, ref btnR3_3NI, ref btnR3_3AFCost, ref btnR3_3AFTiming, ref btnR3_3AFResident, ref btnR3_3AFPhysical, ref btnR3_3Fail, ref lblR3_3Cost, ref pR3_3Works, ref edR3_3Comments);
            SetItem("R3_3", "No Information");
        }

        /// <summary>
        /// AF - Cost for R3_3, recorded as "AF - Cost".
        /// </summary>
        protected void btnR3_3AFCost_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_3", ref btnR3_3AFCost, ref btnR3_3Pass, ref btnR3_3NA, ref btnR3_3NI, ref btnR3_3AFCost, ref btnR3_3AFTiming, ref btnR3_3AFResident, ref btnR3_3AFPhysical, ref btnR3_3Fail, ref lblR3_3Cost, ref pR3_3Works, ref edR3_3Comments);
            SetItem("R3_3", "AF - Cost");
        }

        /// <summary>
        /// AF - Timing for R3_3, recorded as "AF - Timing".
        /// </summary>
        protected void btnR3_3AFTiming_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_3", ref btnR3_3AFTiming, ref btnR3_3Pass, ref btnR3_3NA, ref btnR3_3NI, ref btnR3_3AFCost, ref btnR3_3AFTiming, ref btnR3_3AFResident, ref btnR3_3AFPhysical, ref btnR3_3Fail, ref lblR3_3Cost, ref pR3_3Works, ref edR3_3Comments);
            SetItem("R3_3", "AF - Timing");
        }

        /// <summary>
        /// AF - Resident for R3_3, recorded as "AF - Resident".
        /// </summary>
        protected void btnR3_3AFResident_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_3", ref btnR3_3AFResident, ref btnR3_3Pass, ref btnR3_3NA, ref btnR3_3NI, ref btnR3_3AFCost, ref btnR3_3AFTiming, ref btnR3_3AFResident, ref btnR3_3AFPhysical, ref btnR3_3Fail, ref lblR3_3Cost, ref pR3_3Works, ref edR3_3Comments);
            SetItem("R3_3", "AF - Resident");
        }

        /// <summary>
        /// AF - Physical for R3_3, recorded as "AF - Physical".
        /// </summary>
        protected void btnR3_3AFPhysical_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_3", ref btnR3_3AFPhysical, ref btnR3_3Pass, ref btnR3_3NA, ref btnR3_3NI, ref btnR3_3AFCost, ref btnR3_3AFTiming, ref btnR3_3AFResident, ref btnR3_3AFPhysical, ref btnR3_3Fail, ref lblR3_3Cost, ref pR3_3Works, ref edR3_3Comments);
            SetItem("R3_3", "AF - Physical");
        }

        /// <summary>
        /// Fail for R3_3, recorded as "Fail".
        /// </summary>
        protected void btnR3_3Fail_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_3", ref btnR3_3Fail, ref btnR3_3Pass, ref btnR3_3NA, ref btnR3_3NI, ref btnR3_3AFCost, ref btnR3_3AFTiming, ref btnR3_3AFResident, ref btnR3_3AFPhysical, ref btnR3_3Fail, ref lblR3_3Cost, ref pR3_3Works, ref edR3_3Comments);
            SetItem("R3_3", "Fail");
        }


        /// <summary>
        /// Works picker for R3_3: the selected text goes to Works_SelectedIndexChanged with
        /// lblR3_3Cost, then SetItem("R3_3") runs with no outcome string.
        /// </summary>
        protected void pR3_3Works_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Works_SelectedIndexChanged("R3_3", pR3_3Works.Items[pR3_3Works.SelectedIndex], ref lblR3_3Cost);
            SetItem("R3_3");
        }

        /// <summary>
        /// Pass for R3_4; like every outcome handler here, it does not read sender and takes the
        /// pressed button from the field named in the call.
        /// </summary>
        protected void btnR3_4Pass_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_4", ref btnR3_4Pass, ref btnR3_4Pass, ref btnR3_4NA, ref btnR3_4NI, ref btnR3_4AFCost, ref btnR3_4AFTiming, ref btnR3_4AFResident, ref btnR3_4AFPhysical, ref btnR3_4Fail, ref lblR3_4Cost, ref pR3_4Works, ref edR3_4Comments);
            SetItem("R3_4", "Pass");
        }

        /// <summary>
        /// Not Applicable for R3_4, with btnR3_4NA passed as the pressed button.
        /// </summary>
        protected void btnR3_4NA_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_4", ref btnR3_4NA, ref btnR3_4Pass, ref btnR3_4NA, ref btnR3_4NI, ref btnR3_4AFCost, ref btnR3_4AFTiming, ref btnR3_4AFResident, ref btnR3_4AFPhysical, ref btnR3_4Fail, ref lblR3_4Cost, ref pR3_4Works, ref edR3_4Comments);
            SetItem("R3_4", "Not Applicable");
        }

        /// <summary>
        /// No Information for R3_4, with btnR3_4NI passed as the pressed button.
        /// </summary>
        protected void btnR3_4NI_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_4", ref btnR3_4NI, ref btnR3_4Pass, ref btnR3_4NA, ref btnR3_4NI, ref btnR3_4AFCost, ref btnR3_4AFTiming, ref btnR3_4AFResident, ref btnR3_4AFPhysical, ref btnR3_4Fail, ref lblR3_4Cost, ref pR3_4Works, ref edR3_4Comments);
            SetItem("R3_4", "No Information");
        }

        /// <summary>
        /// AF - Cost for R3_4, with btnR3_4AFCost passed as the pressed button.
        /// </summary>
        protected void btnR3_4AFCost_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_4", ref btnR3_4AFCost, ref btnR3_4Pass, ref btnR3_4NA, ref btnR3_4NI, ref btnR3_4AFCost, ref btnR3_4AFTiming, ref btnR3_4AFResident, ref btnR3_4AFPhysical, ref btnR3_4Fail, ref lblR3_4Cost, ref pR3_4Works, ref edR3_4Comments);
            SetItem("R3_4", "AF - Cost");
        }

        /// <summary>
        /// AF - Timing for R3_4, with btnR3_4AFTiming passed as the pressed button and in the fifth
        /// group slot.
        /// </summary>
        protected void btnR3_4AFTiming_OnButtonClicked(object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R3_4", ref btnR3_4AFTiming, ref btnR3_4Pass, ref btnR3_4NA, ref btnR3_4NI, ref btnR3_4AFCost, ref btnR3_4AFTiming, ref btnR3_4AFResident, ref btnR3_4AFPhysical, ref btnR3_4Fail, ref lblR3_4Cost, ref pR3_4Works, ref edR3_4Comments);
            SetItem("R3_4", "AF - Timing");
        }
    }
}
