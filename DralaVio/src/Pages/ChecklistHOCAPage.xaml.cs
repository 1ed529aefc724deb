/*
 * Handles the status buttons and works pickers for checklist items R6_4 through R7_4 on a partial
 * page whose controls are fields declared elsewhere in the class. Each status button handler
 * passes the clicked button to Compliance_ButtonClicked, followed by all eight status buttons of
 * the same item in a fixed order, then its cost label, works picker and comments editor. It then
 * passes the item key and a fixed status text to SetItem. Each picker handler passes the selected
 * entry's text and the cost label to Works_SelectedIndexChanged, then calls SetItem with the key
 * alone. In every handler the shared helper runs first, and the key string must name the same item
 * as every control passed with it.
 */
using System;
using Xamarin.Forms;


namespace DralaVio.Pages
{
	public partial class ModuleWHQSPage : ContentPage
	{	
		/*
		 * Phase R6-4
		 */

		protected void btnR6_4NA_OnButtonClicked (object sender, EventArgs e)
		{
			// The first control argument is the button that was clicked. The next eight are every
			// status button of R6_4 in the order Pass, NA, NI, AFCost, AFTiming, AFResident,
			// AFPhysical, Fail, so btnR6_4NA appears twice: as the clicked button and in the
			// second slot. All are passed by ref, so the helper works on the page's own fields,
			// and any reassignment it makes replaces them.
			Compliance_ButtonClicked ("R6_4", ref btnR6_4NA, ref btnR6_4Pass, ref btnR6_4NA, ref btnR6_4NI, ref btnR6_4AFCost, ref btnR6_4AFTiming, ref btnR6_4AFResident, ref btnR6_4AFPhysical, ref btnR6_4Fail, ref lblR6_4Cost, ref pR6_4Works, ref edR6_4Comments);
			// Called only after Compliance_ButtonClicked returns; 'Not Applicable' is the same
			// literal every NA handler here sends, differing only in the key.
			SetItem ("R6_4", "Not Applicable");
		}

		/// <summary>
		/// Differs from the NA handler above only in the clicked button and the status text; that
		/// pair is the one thing that varies between handlers of one item.
		/// </summary>
		protected void btnR6_4NI_OnButtonClicked (object sender, EventArgs e)
		{
			// btnR6_4NI leads the list and also fills the third of the eight status slots.
			Compliance_ButtonClicked ("R6_4", ref btnR6_4NI, ref btnR6_4Pass, ref btnR6_4NA, ref btnR6_4NI, ref btnR6_4AFCost, ref btnR6_4AFTiming, ref btnR6_4AFResident, ref btnR6_4AFPhysical, ref btnR6_4Fail, ref lblR6_4Cost, ref pR6_4Works, ref edR6_4Comments);
			// The key and status are string literals, so a typo in either is not caught at compile
			// time, unlike a wrong control name.
			SetItem ("R6_4", "No Information");
		}

		/// <summary>
		/// The four AF handlers share one shape: each passes its own button first and saves a
		/// status text that starts with 'AF - ' followed by the reason.
		/// </summary>
		protected void btnR6_4AFCost_OnButtonClicked (object sender, EventArgs e)
		{
			// btnR6_4AFCost is both the clicked button and the fourth of the eight status slots.
			Compliance_ButtonClicked ("R6_4", ref btnR6_4AFCost, ref btnR6_4Pass, ref btnR6_4NA, ref btnR6_4NI, ref btnR6_4AFCost, ref btnR6_4AFTiming, ref btnR6_4AFResident, ref btnR6_4AFPhysical, ref btnR6_4Fail, ref lblR6_4Cost, ref pR6_4Works, ref edR6_4Comments);
			SetItem ("R6_4", "AF - Cost");
		}

		protected void btnR6_4AFTiming_OnButtonClicked (object sender, EventArgs e)
		{
			// Example: tapping AF Timing on R6_4 sends btnR6_4AFTiming, then the eight buttons
			// with btnR6_4AFTiming again in slot five, then saves 'AF - Timing' under 'R6_4'.
			Compliance_ButtonClicked ("R6_4", ref btnR6_4AFTiming, ref btnR6_4Pass, ref btnR6_4NA, ref btnR6_4NI, ref btnR6_4AFCost, ref btnR6_4AFTiming, ref btnR6_4AFResident, ref btnR6_4AFPhysical, ref btnR6_4Fail, ref lblR6_4Cost, ref pR6_4Works, ref edR6_4Comments);
			SetItem ("R6_4", "AF - Timing");
		}

		protected void btnR6_4AFResident_OnButtonClicked (object sender, EventArgs e)
		{
			// Slot six of the eight holds the same field as the clicked-button argument here.
			Compliance_ButtonClicked ("R6_4", ref btnR6_4AFResident, ref btnR6_4Pass, ref btnR6_4NA, ref btnR6_4NI, ref btnR6_4AFCost, ref btnR6_4AFTiming, ref btnR6_4AFResident, ref btnR6_4AFPhysical, ref btnR6_4Fail, ref lblR6_4Cost, ref pR6_4Works, ref edR6_4Comments);
			SetItem ("R6_4", "AF - Resident");
		}

		protected void btnR6_4AFPhysical_OnButtonClicked (object sender, EventArgs e)
		{
			// btnR6_4AFPhysical fills slot seven, the last AF slot before Fail.
			Compliance_ButtonClicked ("R6_4", ref btnR6_4AFPhysical, ref btnR6_4Pass, ref btnR6_4NA, ref btnR6_4NI, ref btnR6_4AFCost, ref btnR6_4AFTiming, ref btnR6_4AFResident, ref btnR6_4AFPhysical, ref btnR6_4Fail, ref lblR6_4Cost, ref pR6_4Works, ref edR6_4Comments);
			SetItem ("R6_4", "AF - Physical");
		}

		protected void btnR6_4Fail_OnButtonClicked (object sender, EventArgs e)
		{
			// Fail occupies the eighth and final status slot, so here the clicked button and the
			// last slot are one field.
			Compliance_ButtonClicked ("R6_4", ref btnR6_4Fail, ref btnR6_4Pass, ref btnR6_4NA, ref btnR6_4NI, ref btnR6_4AFCost, ref btnR6_4AFTiming, ref btnR6_4AFResident, ref btnR6_4AFPhysical, ref btnR6_4Fail, ref lblR6_4Cost, ref pR6_4Works, ref edR6_4Comments);
			// Every R6_4 handler passes the same key 'R6_4', differing only in the status text.
			SetItem ("R6_4", "Fail");
		}

		// Event handler for controlling which items can be selected from the picker according to the 
		// compliance status
		protected void pR6_4Works_SelectedIndexChanged (object sender, EventArgs e)
		{
			// Reads the chosen entry through Items[SelectedIndex], so it relies on SelectedIndex
			// pointing at an existing entry. The text, not the index, is handed on, together with
			// only the cost label. Example: with three entries and the second chosen,
			// SelectedIndex is 1 and Items[1] is passed.
			Works_SelectedIndexChanged ("R6_4", pR6_4Works.Items[pR6_4Works.SelectedIndex], ref lblR6_4Cost);

			// Save progress
			SetItem ("R6_4");
		}

		/*
		 * Phase R6-5
		 */

		protected void btnR6_5Pass_OnButtonClicked (object sender, EventArgs e)
		{
			// For Pass, the clicked-button argument and the first of the eight slots are the same
			// field, btnR6_5Pass; the argument order matches R6_4 exactly.
			Compliance_ButtonClicked ("R6_5", ref btnR6_5Pass, ref btnR6_5Pass, ref btnR6_5NA, ref btnR6_5NI, ref btnR6_5AFCost, ref btnR6_5AFTiming, ref btnR6_5AFResident, ref btnR6_5AFPhysical, ref btnR6_5Fail, ref lblR6_5Cost, ref pR6_5Works, ref edR6_5Comments);
			// The key switches to 'R6_5' together with every control prefix above; a mismatch
			// would update one item's controls while SetItem receives another item's key.
			SetItem ("R6_5", "Pass");
		}

		protected void btnR6_5NA_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_5", ref btnR6_5NA, ref btnR6_5Pass, ref btnR6_5NA, ref btnR6_5NI, ref btnR6_5AFCost, ref btnR6_5AFTiming, ref btnR6_5AFResident, ref btnR6_5AFPhysical, ref btnR6_5Fail, ref lblR6_5Cost, ref pR6_5Works, ref edR6_5Comments);
			SetItem ("R6_5", "Not Applicable");
		}

		protected void btnR6_5NI_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_5", ref btnR6_5NI, ref btnR6_5Pass, ref btnR6_5NA, ref btnR6_5NI, ref btnR6_5AFCost, ref btnR6_5AFTiming, ref btnR6_5AFResident, ref btnR6_5AFPhysical, ref btnR6_5Fail, ref lblR6_5Cost, ref pR6_5Works, ref edR6_5Comments);
			SetItem ("R6_5", "No Information");
		}

		protected void btnR6_5AFCost_OnButtonClicked (object sender, EventArgs e)
		{
			// Example: AF Cost on R6_5 passes btnR6_5AFCost first and in slot four, then saves 'AF
			// - Cost' under 'R6_5'.
			Compliance_ButtonClicked ("R6_5", ref btnR6_5AFCost, ref btnR6_5Pass, ref btnR6_5NA, ref btnR6_5NI, ref btnR6_5AFCost, ref btnR6_5AFTiming, ref btnR6_5AFResident, ref btnR6_5AFPhysical, ref btnR6_5Fail, ref lblR6_5Cost, ref pR6_5Works, ref edR6_5Comments);
			SetItem ("R6_5", "AF - Cost");
		}

		protected void btnR6_5AFTiming_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_5", ref btnR6_5AFTiming, ref btnR6_5Pass, ref btnR6_5NA, ref btnR6_5NI, ref btnR6_5AFCost, ref btnR6_5AFTiming, ref btnR6_5AFResident, ref btnR6_5AFPhysical, ref btnR6_5Fail, ref lblR6_5Cost, ref pR6_5Works, ref edR6_5Comments);
			SetItem ("R6_5", "AF - Timing");
		}

		protected void btnR6_5AFResident_OnButtonClicked (object sender, EventArgs e)
		{
			// Only the clicked button changes from the AF Timing handler above; the eight-button
			// list, label, picker and editor stay the same.
			Compliance_ButtonClicked ("R6_5", ref btnR6_5AFResident, ref btnR6_5Pass, ref btnR6_5NA, ref btnR6_5NI, ref btnR6_5AFCost, ref btnR6_5AFTiming, ref btnR6_5AFResident, ref btnR6_5AFPhysical, ref btnR6_5Fail, ref lblR6_5Cost, ref pR6_5Works, ref edR6_5Comments);
			SetItem ("R6_5", "AF - Resident");
		}

		protected void btnR6_5AFPhysical_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_5", ref btnR6_5AFPhysical, ref btnR6_5Pass, ref btnR6_5NA, ref btnR6_5NI, ref btnR6_5AFCost, ref btnR6_5AFTiming, ref btnR6_5AFResident, ref btnR6_5AFPhysical, ref btnR6_5Fail, ref lblR6_5Cost, ref pR6_5Works, ref edR6_5Comments);
			SetItem ("R6_5", "AF - Physical");
		}

		protected void btnR6_5Fail_OnButtonClicked (object sender, EventArgs e)
		{
			// Fail for R6_5 mirrors R6_4: the clicked button repeats in the eighth slot, and
			// 'Fail' is saved after the helper returns.
			Compliance_ButtonClicked ("R6_5", ref btnR6_5Fail, ref btnR6_5Pass, ref btnR6_5NA, ref btnR6_5NI, ref btnR6_5AFCost, ref btnR6_5AFTiming, ref btnR6_5AFResident, ref btnR6_5AFPhysical, ref btnR6_5Fail, ref lblR6_5Cost, ref pR6_5Works, ref edR6_5Comments);
			SetItem ("R6_5", "Fail");
		}

		// Event handler for controlling which items can be selected from the picker according to the 
		// compliance status
		protected void pR6_5Works_SelectedIndexChanged (object sender, EventArgs e)
		{
			// The picker's selected text goes to the helper keyed 'R6_5', with lblR6_5Cost passed
			// by ref; the same valid-selection precondition as the R6_4 picker applies.
			Works_SelectedIndexChanged ("R6_5", pR6_5Works.Items[pR6_5Works.SelectedIndex], ref lblR6_5Cost);

			// Save progress
			SetItem ("R6_5");
		}

		/*
		 * Phase R6-6
		 */

		protected void btnR6_6Pass_OnButtonClicked (object sender, EventArgs e)
		{
			// R6_6 repeats the R6_5 layout; btnR6_6Pass is passed twice, once as the clicked
			// button and once as slot one.
			Compliance_ButtonClicked ("R6_6", ref btnR6_6Pass, ref btnR6_6Pass, ref btnR6_6NA, ref btnR6_6NI, ref btnR6_6AFCost, ref btnR6_6AFTiming, ref btnR6_6AFResident, ref btnR6_6AFPhysical, ref btnR6_6Fail, ref lblR6_6Cost, ref pR6_6Works, ref edR6_6Comments);
			SetItem ("R6_6", "Pass");
		}

		protected void btnR6_6NA_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_6", ref btnR6_6NA, ref btnR6_6Pass, ref btnR6_6NA, ref btnR6_6NI, ref btnR6_6AFCost, ref btnR6_6AFTiming, ref btnR6_6AFResident, ref btnR6_6AFPhysical, ref btnR6_6Fail, ref lblR6_6Cost, ref pR6_6Works, ref edR6_6Comments);
			// The status literal matches the other NA handlers exactly, so the key is the only
			// argument that differs from the R6_5 NA call.
			SetItem ("R6_6", "Not Applicable");
		}

		protected void btnR6_6NI_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_6", ref btnR6_6NI, ref btnR6_6Pass, ref btnR6_6NA, ref btnR6_6NI, ref btnR6_6AFCost, ref btnR6_6AFTiming, ref btnR6_6AFResident, ref btnR6_6AFPhysical, ref btnR6_6Fail, ref lblR6_6Cost, ref pR6_6Works, ref edR6_6Comments);
			SetItem ("R6_6", "No Information");
		}

		protected void btnR6_6AFCost_OnButtonClicked (object sender, EventArgs e)
		{
			// btnR6_6AFCost goes first and again as slot four of the eight.
			Compliance_ButtonClicked ("R6_6", ref btnR6_6AFCost, ref btnR6_6Pass, ref btnR6_6NA, ref btnR6_6NI, ref btnR6_6AFCost, ref btnR6_6AFTiming, ref btnR6_6AFResident, ref btnR6_6AFPhysical, ref btnR6_6Fail, ref lblR6_6Cost, ref pR6_6Works, ref edR6_6Comments);
			SetItem ("R6_6", "AF - Cost");
		}

		protected void btnR6_6AFTiming_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_6", ref btnR6_6AFTiming, ref btnR6_6Pass, ref btnR6_6NA, ref btnR6_6NI, ref btnR6_6AFCost, ref btnR6_6AFTiming, ref btnR6_6AFResident, ref btnR6_6AFPhysical, ref btnR6_6Fail, ref lblR6_6Cost, ref pR6_6Works, ref edR6_6Comments);
			SetItem ("R6_6", "AF - Timing");
		}

		protected void btnR6_6AFResident_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_6", ref btnR6_6AFResident, ref btnR6_6Pass, ref btnR6_6NA, ref btnR6_6NI, ref btnR6_6AFCost, ref btnR6_6AFTiming, ref btnR6_6AFResident, ref btnR6_6AFPhysical, ref btnR6_6Fail, ref lblR6_6Cost, ref pR6_6Works, ref edR6_6Comments);
			// 'AF - Resident' follows the same 'AF - ' prefix pattern as the other three AF status
			// texts.
			SetItem ("R6_6", "AF - Resident");
		}

		protected void btnR6_6AFPhysical_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_6", ref btnR6_6AFPhysical, ref btnR6_6Pass, ref btnR6_6NA, ref btnR6_6NI, ref btnR6_6AFCost, ref btnR6_6AFTiming, ref btnR6_6AFResident, ref btnR6_6AFPhysical, ref btnR6_6Fail, ref lblR6_6Cost, ref pR6_6Works, ref edR6_6Comments);
			SetItem ("R6_6", "AF - Physical");
		}

		protected void btnR6_6Fail_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_6", ref btnR6_6Fail, ref btnR6_6Pass, ref btnR6_6NA, ref btnR6_6NI, ref btnR6_6AFCost, ref btnR6_6AFTiming, ref btnR6_6AFResident, ref btnR6_6AFPhysical, ref btnR6_6Fail, ref lblR6_6Cost, ref pR6_6Works, ref edR6_6Comments);
			// After the helper returns, 'Fail' is passed under 'R6_6'; the helper call and SetItem
			// keep this order in every handler here.
			SetItem ("R6_6", "Fail");
		}

		// Event handler for controlling which items can be selected from the picker according to the 
		// compliance status
		protected void pR6_6Works_SelectedIndexChanged (object sender, EventArgs e)
		{
			// Example: choosing the entry at index 0 passes pR6_6Works.Items[0] and lblR6_6Cost,
			// then SetItem receives 'R6_6' with no status text, so the picker path never sends a
			// status string.
			Works_SelectedIndexChanged ("R6_6", pR6_6Works.Items[pR6_6Works.SelectedIndex], ref lblR6_6Cost);

			// Save progress
			SetItem ("R6_6");
		}

		/*
		 * Phase R6-7
		 */

		protected void btnR6_7Pass_OnButtonClicked (object sender, EventArgs e)
		{
			// btnR6_7Pass leads the argument list and also sits in the first of the eight slots.
			Compliance_ButtonClicked ("R6_7", ref btnR6_7Pass, ref btnR6_7Pass, ref btnR6_7NA, ref btnR6_7NI, ref btnR6_7AFCost, ref btnR6_7AFTiming, ref btnR6_7AFResident, ref btnR6_7AFPhysical, ref btnR6_7Fail, ref lblR6_7Cost, ref pR6_7Works, ref edR6_7Comments);
			SetItem ("R6_7", "Pass");
		}

		protected void btnR6_7NA_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_7", ref btnR6_7NA, ref btnR6_7Pass, ref btnR6_7NA, ref btnR6_7NI, ref btnR6_7AFCost, ref btnR6_7AFTiming, ref btnR6_7AFResident, ref btnR6_7AFPhysical, ref btnR6_7Fail, ref lblR6_7Cost, ref pR6_7Works, ref edR6_7Comments);
			// Saves 'Not Applicable' under 'R6_7' once the helper has run.
			SetItem ("R6_7", "Not Applicable");
		}

		protected void btnR6_7NI_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_7", ref btnR6_7NI, ref btnR6_7Pass, ref btnR6_7NA, ref btnR6_7NI, ref btnR6_7AFCost, ref btnR6_7AFTiming, ref btnR6_7AFResident, ref btnR6_7AFPhysical, ref btnR6_7Fail, ref lblR6_7Cost, ref pR6_7Works, ref edR6_7Comments);
			SetItem ("R6_7", "No Information");
		}

		protected void btnR6_7AFCost_OnButtonClicked (object sender, EventArgs e)
		{
			// Example: AF Cost on R6_7 sends btnR6_7AFCost, the eight R6_7 buttons, lblR6_7Cost,
			// pR6_7Works and edR6_7Comments, all by ref.
			Compliance_ButtonClicked ("R6_7", ref btnR6_7AFCost, ref btnR6_7Pass, ref btnR6_7NA, ref btnR6_7NI, ref btnR6_7AFCost, ref btnR6_7AFTiming, ref btnR6_7AFResident, ref btnR6_7AFPhysical, ref btnR6_7Fail, ref lblR6_7Cost, ref pR6_7Works, ref edR6_7Comments);
			SetItem ("R6_7", "AF - Cost");
		}

		protected void btnR6_7AFTiming_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_7", ref btnR6_7AFTiming, ref btnR6_7Pass, ref btnR6_7NA, ref btnR6_7NI, ref btnR6_7AFCost, ref btnR6_7AFTiming, ref btnR6_7AFResident, ref btnR6_7AFPhysical, ref btnR6_7Fail, ref lblR6_7Cost, ref pR6_7Works, ref edR6_7Comments);
			SetItem ("R6_7", "AF - Timing");
		}

		protected void btnR6_7AFResident_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_7", ref btnR6_7AFResident, ref btnR6_7Pass, ref btnR6_7NA, ref btnR6_7NI, ref btnR6_7AFCost, ref btnR6_7AFTiming, ref btnR6_7AFResident, ref btnR6_7AFPhysical, ref btnR6_7Fail, ref lblR6_7Cost, ref pR6_7Works, ref edR6_7Comments);
			// Status text 'AF - Resident' goes with key 'R6_7'; the helper has already been given
			// btnR6_7AFResident as the clicked button.
			SetItem ("R6_7", "AF - Resident");
		}

		protected void btnR6_7AFPhysical_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_7", ref btnR6_7AFPhysical, ref btnR6_7Pass, ref btnR6_7NA, ref btnR6_7NI, ref btnR6_7AFCost, ref btnR6_7AFTiming, ref btnR6_7AFResident, ref btnR6_7AFPhysical, ref btnR6_7Fail, ref lblR6_7Cost, ref pR6_7Works, ref edR6_7Comments);
			SetItem ("R6_7", "AF - Physical");
		}

		protected void btnR6_7Fail_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_7", ref btnR6_7Fail, ref btnR6_7Pass, ref btnR6_7NA, ref btnR6_7NI, ref btnR6_7AFCost, ref btnR6_7AFTiming, ref btnR6_7AFResident, ref btnR6_7AFPhysical, ref btnR6_7Fail, ref lblR6_7Cost, ref pR6_7Works, ref edR6_7Comments);
			// 'Fail' is the last status literal for R6_7; the key matches the prefix of every
			// control passed above.
			SetItem ("R6_7", "Fail");
		}

		// Event handler for controlling which items can be selected from the picker according to the 
		// compliance status
		protected void pR6_7Works_SelectedIndexChanged (object sender, EventArgs e)
		{
			// Only the cost label, not the status buttons or the comments editor, travels with the
			// selected text to Works_SelectedIndexChanged for R6_7.
			Works_SelectedIndexChanged ("R6_7", pR6_7Works.Items[pR6_7Works.SelectedIndex], ref lblR6_7Cost);

			// Save progress
			SetItem ("R6_7");
		}

		/*
		 * Phase R6-8
		 */

		protected void btnR6_8Pass_OnButtonClicked (object sender, EventArgs e)
		{
			// R6_8 keeps the same twelve-argument control order; here btnR6_8Pass fills both the
			// first control argument and slot one.
			Compliance_ButtonClicked ("R6_8", ref btnR6_8Pass, ref btnR6_8Pass, ref btnR6_8NA, ref btnR6_8NI, ref btnR6_8AFCost, ref btnR6_8AFTiming, ref btnR6_8AFResident, ref btnR6_8AFPhysical, ref btnR6_8Fail, ref lblR6_8Cost, ref pR6_8Works, ref edR6_8Comments);
			SetItem ("R6_8", "Pass");
		}

		protected void btnR6_8NA_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_8", ref btnR6_8NA, ref btnR6_8Pass, ref btnR6_8NA, ref btnR6_8NI, ref btnR6_8AFCost, ref btnR6_8AFTiming, ref btnR6_8AFResident, ref btnR6_8AFPhysical, ref btnR6_8Fail, ref lblR6_8Cost, ref pR6_8Works, ref edR6_8Comments);
			SetItem ("R6_8", "Not Applicable");
		}

		protected void btnR6_8NI_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_8", ref btnR6_8NI, ref btnR6_8Pass, ref btnR6_8NA, ref btnR6_8NI, ref btnR6_8AFCost, ref btnR6_8AFTiming, ref btnR6_8AFResident, ref btnR6_8AFPhysical, ref btnR6_8Fail, ref lblR6_8Cost, ref pR6_8Works, ref edR6_8Comments);
			// 'No Information' follows the NI call for R6_8, with the key unchanged from the other
			// R6_8 handlers.
			SetItem ("R6_8", "No Information");
		}

		protected void btnR6_8AFCost_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_8", ref btnR6_8AFCost, ref btnR6_8Pass, ref btnR6_8NA, ref btnR6_8NI, ref btnR6_8AFCost, ref btnR6_8AFTiming, ref btnR6_8AFResident, ref btnR6_8AFPhysical, ref btnR6_8Fail, ref lblR6_8Cost, ref pR6_8Works, ref edR6_8Comments);
			SetItem ("R6_8", "AF - Cost");
		}

		protected void btnR6_8AFTiming_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_8", ref btnR6_8AFTiming, ref btnR6_8Pass, ref btnR6_8NA, ref btnR6_8NI, ref btnR6_8AFCost, ref btnR6_8AFTiming, ref btnR6_8AFResident, ref btnR6_8AFPhysical, ref btnR6_8Fail, ref lblR6_8Cost, ref pR6_8Works, ref edR6_8Comments);
			// Example: AF Timing on R6_8 places btnR6_8AFTiming first and in slot five, then saves
			// 'AF - Timing' under 'R6_8'.
			SetItem ("R6_8", "AF - Timing");
		}

		protected void btnR6_8AFResident_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_8", ref btnR6_8AFResident, ref btnR6_8Pass, ref btnR6_8NA, ref btnR6_8NI, ref btnR6_8AFCost, ref btnR6_8AFTiming, ref btnR6_8AFResident, ref btnR6_8AFPhysical, ref btnR6_8Fail, ref lblR6_8Cost, ref pR6_8Works, ref edR6_8Comments);
			SetItem ("R6_8", "AF - Resident");
		}

		protected void btnR6_8AFPhysical_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_8", ref btnR6_8AFPhysical, ref btnR6_8Pass, ref btnR6_8NA, ref btnR6_8NI, ref btnR6_8AFCost, ref btnR6_8AFTiming, ref btnR6_8AFResident, ref btnR6_8AFPhysical, ref btnR6_8Fail, ref lblR6_8Cost, ref pR6_8Works, ref edR6_8Comments);
			// Saves 'AF - Physical' for R6_8 after btnR6_8AFPhysical was passed as both the
			// clicked button and slot seven.
			SetItem ("R6_8", "AF - Physical");
		}

		protected void btnR6_8Fail_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R6_8", ref btnR6_8Fail, ref btnR6_8Pass, ref btnR6_8NA, ref btnR6_8NI, ref btnR6_8AFCost, ref btnR6_8AFTiming, ref btnR6_8AFResident, ref btnR6_8AFPhysical, ref btnR6_8Fail, ref lblR6_8Cost, ref pR6_8Works, ref edR6_8Comments);
			// The Fail handler for R6_8 repeats btnR6_8Fail in the eighth slot before this save.
			SetItem ("R6_8", "Fail");
		}

		// Event handler for controlling which items can be selected from the picker according to the 
		// compliance status
		protected void pR6_8Works_SelectedIndexChanged (object sender, EventArgs e)
		{
			// Same precondition as the other picker handlers: SelectedIndex must index an existing
			// entry of pR6_8Works.Items before its text is passed with lblR6_8Cost.
			Works_SelectedIndexChanged ("R6_8", pR6_8Works.Items[pR6_8Works.SelectedIndex], ref lblR6_8Cost);

			// Save progress
			SetItem ("R6_8");
		}

		/*
		 * Phase R7-1
		 */

		protected void btnR7_1Pass_OnButtonClicked (object sender, EventArgs e)
		{
			// Item keys move from the R6 group to R7_1 here, but the argument order and the status
			// literals are unchanged.
			Compliance_ButtonClicked ("R7_1", ref btnR7_1Pass, ref btnR7_1Pass, ref btnR7_1NA, ref btnR7_1NI, ref btnR7_1AFCost, ref btnR7_1AFTiming, ref btnR7_1AFResident, ref btnR7_1AFPhysical, ref btnR7_1Fail, ref lblR7_1Cost, ref pR7_1Works, ref edR7_1Comments);
			SetItem ("R7_1", "Pass");
		}

		protected void btnR7_1NA_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R7_1", ref btnR7_1NA, ref btnR7_1Pass, ref btnR7_1NA, ref btnR7_1NI, ref btnR7_1AFCost, ref btnR7_1AFTiming, ref btnR7_1AFResident, ref btnR7_1AFPhysical, ref btnR7_1Fail, ref lblR7_1Cost, ref pR7_1Works, ref edR7_1Comments);
			// Key 'R7_1' must stay in step with the btnR7_1 prefix of every control passed by the
			// helper call.
			SetItem ("R7_1", "Not Applicable");
		}

		protected void btnR7_1NI_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R7_1", ref btnR7_1NI, ref btnR7_1Pass, ref btnR7_1NA, ref btnR7_1NI, ref btnR7_1AFCost, ref btnR7_1AFTiming, ref btnR7_1AFResident, ref btnR7_1AFPhysical, ref btnR7_1Fail, ref lblR7_1Cost, ref pR7_1Works, ref edR7_1Comments);
			SetItem ("R7_1", "No Information");
		}

		protected void btnR7_1AFCost_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R7_1", ref btnR7_1AFCost, ref btnR7_1Pass, ref btnR7_1NA, ref btnR7_1NI, ref btnR7_1AFCost, ref btnR7_1AFTiming, ref btnR7_1AFResident, ref btnR7_1AFPhysical, ref btnR7_1Fail, ref lblR7_1Cost, ref pR7_1Works, ref edR7_1Comments);
			SetItem ("R7_1", "AF - Cost");
		}

		protected void btnR7_1AFTiming_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R7_1", ref btnR7_1AFTiming, ref btnR7_1Pass, ref btnR7_1NA, ref btnR7_1NI, ref btnR7_1AFCost, ref btnR7_1AFTiming, ref btnR7_1AFResident, ref btnR7_1AFPhysical, ref btnR7_1Fail, ref lblR7_1Cost, ref pR7_1Works, ref edR7_1Comments);
			// The R7_1 AF Timing handler saves 'AF - Timing' after passing btnR7_1AFTiming first
			// and in slot five.
			SetItem ("R7_1", "AF - Timing");
		}

		protected void btnR7_1AFResident_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R7_1", ref btnR7_1AFResident, ref btnR7_1Pass, ref btnR7_1NA, ref btnR7_1NI, ref btnR7_1AFCost, ref btnR7_1AFTiming, ref btnR7_1AFResident, ref btnR7_1AFPhysical, ref btnR7_1Fail, ref lblR7_1Cost, ref pR7_1Works, ref edR7_1Comments);
			SetItem ("R7_1", "AF - Resident");
		}

		protected void btnR7_1AFPhysical_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R7_1", ref btnR7_1AFPhysical, ref btnR7_1Pass, ref btnR7_1NA, ref btnR7_1NI, ref btnR7_1AFCost, ref btnR7_1AFTiming, ref btnR7_1AFResident, ref btnR7_1AFPhysical, ref btnR7_1Fail, ref lblR7_1Cost, ref pR7_1Works, ref edR7_1Comments);
			SetItem ("R7_1", "AF - Physical");
		}

		protected void btnR7_1Fail_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R7_1", ref btnR7_1Fail, ref btnR7_1Pass, ref btnR7_1NA, ref btnR7_1NI, ref btnR7_1AFCost, ref btnR7_1AFTiming, ref btnR7_1AFResident, ref btnR7_1AFPhysical, ref btnR7_1Fail, ref lblR7_1Cost, ref pR7_1Works, ref edR7_1Comments);
			// 'Fail' for R7_1 is recorded only after the helper has received btnR7_1Fail twice,
			// first and in slot eight.
			SetItem ("R7_1", "Fail");
		}

		// Event handler for controlling which items can be selected from the picker according to the 
		// compliance status
		protected void pR7_1Works_SelectedIndexChanged (object sender, EventArgs e)
		{
			// The R7_1 picker text and lblR7_1Cost go to the helper; the key argument is the same
			// literal used by the R7_1 button handlers.
			Works_SelectedIndexChanged ("R7_1", pR7_1Works.Items[pR7_1Works.SelectedIndex], ref lblR7_1Cost);

			// Save progress
			SetItem ("R7_1");
		}

		/*
		 * Phase R7-4
		 */

		protected void btnR7_4Pass_OnButtonClicked (object sender, EventArgs e)
		{
			// For R7_4, the clicked button btnR7_4Pass again doubles as slot one of the eight
			// status buttons.
			Compliance_ButtonClicked ("R7_4", ref btnR7_4Pass, ref btnR7_4Pass, ref btnR7_4NA, ref btnR7_4NI, ref btnR7_4AFCost, ref btnR7_4AFTiming, ref btnR7_4AFResident, ref btnR7_4AFPhysical, ref btnR7_4Fail, ref lblR7_4Cost, ref pR7_4Works, ref edR7_4Comments);
			SetItem ("R7_4", "Pass");
		}

		protected void btnR7_4NA_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R7_4", ref btnR7_4NA, ref btnR7_4Pass, ref btnR7_4NA, ref btnR7_4NI, ref btnR7_4AFCost, ref btnR7_4AFTiming, ref btnR7_4AFResident, ref btnR7_4AFPhysical, ref btnR7_4Fail, ref lblR7_4Cost, ref pR7_4Works, ref edR7_4Comments);
			// Saves 'Not Applicable' under 'R7_4'; the call order, helper then SetItem, is the
			// same as in every other handler.
			SetItem ("R7_4", "Not Applicable");
		}

		protected void btnR7_4NI_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R7_4", ref btnR7_4NI, ref btnR7_4Pass, ref btnR7_4NA, ref btnR7_4NI, ref btnR7_4AFCost, ref btnR7_4AFTiming, ref btnR7_4AFResident, ref btnR7_4AFPhysical, ref btnR7_4Fail, ref lblR7_4Cost, ref pR7_4Works, ref edR7_4Comments);
			SetItem ("R7_4", "No Information");
		}

		protected void btnR7_4AFCost_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R7_4", ref btnR7_4AFCost, ref btnR7_4Pass, ref btnR7_4NA, ref btnR7_4NI, ref btnR7_4AFCost, ref btnR7_4AFTiming, ref btnR7_4AFResident, ref btnR7_4AFPhysical, ref btnR7_4Fail, ref lblR7_4Cost, ref pR7_4Works, ref edR7_4Comments);
			// Example: AF Cost on R7_4 passes btnR7_4AFCost first and in slot four, then saves 'AF
			// - Cost' under 'R7_4'.
			SetItem ("R7_4", "AF - Cost");
		}

		protected void btnR7_4AFTiming_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R7_4", ref btnR7_4AFTiming, ref btnR7_4Pass, ref btnR7_4NA, ref btnR7_4NI, ref btnR7_4AFCost, ref btnR7_4AFTiming, ref btnR7_4AFResident, ref btnR7_4AFPhysical, ref btnR7_4Fail, ref lblR7_4Cost, ref pR7_4Works, ref edR7_4Comments);
			SetItem ("R7_4", "AF - Timing");
		}

		protected void btnR7_4AFResident_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R7_4", ref btnR7_4AFResident, ref btnR7_4Pass, ref btnR7_4NA, ref btnR7_4NI, ref btnR7_4AFCost, ref btnR7_4AFTiming, ref btnR7_4AFResident, ref btnR7_4AFPhysical, ref btnR7_4Fail, ref lblR7_4Cost, ref pR7_4Works, ref edR7_4Comments);
			// 'AF - Resident' for R7_4 uses the same literal as every other item's AF Resident
			// handler here.
			SetItem ("R7_4", "AF - Resident");
		}

		protected void btnR7_4AFPhysical_OnButtonClicked (object sender, EventArgs e)
		{
			Compliance_ButtonClicked ("R7_4", ref btnR7_4AFPhysical, ref btnR7_4Pass, ref btnR7_4NA, ref btnR7_4NI, ref btnR7_4AFCost, ref btnR7_4AFTiming, ref btnR7_4AFResident, ref btnR7_4AFPhysical, ref btnR7_4Fail, ref lblR7_4Cost, ref pR7_4Works, ref edR7_4Comments);
			SetItem ("R7_4", "AF - Physical");
		}

		protected void btnR7_4Fail_OnButtonClicked (object sender, EventArgs e)
		{
			// btnR7_4Fail is passed first and again in the eighth slot, with lblR7_4Cost,
			// pR7_4Works and edR7_4Comments by ref after it.
			Compliance_ButtonClicked ("R7_4", ref btnR7_4Fail, ref btnR7_4Pass, ref btnR7_4NA, ref btnR7_4NI, ref btnR7_4AFCost, ref btnR7_4AFTiming, ref btnR7_4AFResident, ref btnR7_4AFPhysical, ref btnR7_4Fail, ref lblR7_4Cost, ref pR7_4Works, ref edR7_4Comments);
			// Saves 'Fail' under 'R7_4', the same status literal every Fail handler here uses.
			SetItem ("R7_4", "Fail");
		}
	}
}
