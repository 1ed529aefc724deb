/*
 * Records the answer chosen for each item on the page, along with the works chosen for it. Each
 * answer-button handler passes the item key, the clicked button, the item's eight buttons, its
 * cost label, works picker and comments editor to Compliance_ButtonClicked, then calls SetItem
 * with the key and a fixed answer string. SetItem copies WorkId, RateId and Cost from the shared
 * objLinkedItem into that key's fields on the shared objData, and stores the answer as the item's
 * class when it is not empty. Because SetItem reads objLinkedItem only when it runs, it copies
 * whatever that field holds after the call made just before it. Works picker handlers pass the
 * selected entry and the cost label to Works_SelectedIndexChanged, then call SetItem with the key
 * alone.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
    public partial class ModuleWHQSPage : ContentPage
    {
		/// <summary>
		/// Finds the objData fields for an item key by exact, case-sensitive string comparison,
		/// testing keys in the order written. For a matched key, WorkId, RateId and Cost are always
		/// overwritten from objLinkedItem, whatever the answer. Class changes only when strAnswer
		/// differs from "". For example, SetItem("R1_2", "") refreshes R1_2WorkId, R1_2RateId and
		/// R1_2Cost but keeps whatever R1_2Class held before. A key that matches no branch, such as
		/// "r1_2" or "R1_2 " with a trailing space, passes every test and changes nothing, without
		/// raising an error.
		/// </summary>
		protected void SetItem(String strFieldname, String strAnswer)
		{
			// Each branch has the same four-field shape: three copies from objLinkedItem, then a
			// conditional class write. A new item needs its own branch here, naming its own four
			// objData fields.
			if (strFieldname == "R1_1")
			{
				// These three copies read objLinkedItem at call time, so the values stored are
				// whatever that object holds now. Calling again after objLinkedItem changes
				// overwrites the earlier work, rate and cost for this key.
				objData.R1_1WorkId = objLinkedItem.WorkId;
				objData.R1_1RateId = objLinkedItem.RateId;
				objData.R1_1Cost = objLinkedItem.Cost;
				// The guard compares against "" only, so a null answer passes it and is stored as
				// the class. The empty string is the single value that means "leave the class as
				// it is".
				if (strAnswer != "")
				{
					objData.R1_1Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R1_2")
			{
				objData.R1_2WorkId = objLinkedItem.WorkId;
				objData.R1_2RateId = objLinkedItem.RateId;
				objData.R1_2Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R1_2Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R1_3")
			{
				objData.R1_3WorkId = objLinkedItem.WorkId;
				objData.R1_3RateId = objLinkedItem.RateId;
				objData.R1_3Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R1_3Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R2_1")
			{
				// R2_x keys start here. Matching is on the whole key, so "R2_1" does not also
				// match "R2_10" through "R2_17" further down. Each of those has its own branch and
				// fields.
				objData.R2_1WorkId = objLinkedItem.WorkId;
				objData.R2_1RateId = objLinkedItem.RateId;
				objData.R2_1Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R2_1Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R2_2")
			{
				objData.R2_2WorkId = objLinkedItem.WorkId;
				objData.R2_2RateId = objLinkedItem.RateId;
				objData.R2_2Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R2_2Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R2_3")
			{
				objData.R2_3WorkId = objLinkedItem.WorkId;
				objData.R2_3RateId = objLinkedItem.RateId;
				objData.R2_3Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R2_3Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R2_4")
			{
				objData.R2_4WorkId = objLinkedItem.WorkId;
				objData.R2_4RateId = objLinkedItem.RateId;
				objData.R2_4Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R2_4Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R2_5")
			{
				objData.R2_5WorkId = objLinkedItem.WorkId;
				objData.R2_5RateId = objLinkedItem.RateId;
				objData.R2_5Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R2_5Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R2_6")
			{
				objData.R2_6WorkId = objLinkedItem.WorkId;
				objData.R2_6RateId = objLinkedItem.RateId;
				objData.R2_6Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R2_6Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R2_7")
			{
				objData.R2_7WorkId = objLinkedItem.WorkId;
				objData.R2_7RateId = objLinkedItem.RateId;
				objData.R2_7Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R2_7Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R2_7a")
			{
				objData.R2_7aWorkId = objLinkedItem.WorkId;
				objData.R2_7aRateId = objLinkedItem.RateId;
				objData.R2_7aCost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R2_7aClass = strAnswer;
				}
				return;
			} else if (strFieldname == "R2_8")
			{
				objData.R2_8WorkId = objLinkedItem.WorkId;
				objData.R2_8RateId = objLinkedItem.RateId;
				objData.R2_8Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R2_8Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R2_9")
			{
				objData.R2_9WorkId = objLinkedItem.WorkId;
				objData.R2_9RateId = objLinkedItem.RateId;
				objData.R2_9Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R2_9Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R2_10")
			{
				objData.R2_10WorkId = objLinkedItem.WorkId;
				objData.R2_10RateId = objLinkedItem.RateId;
				objData.R2_10Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R2_10Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R2_11")
			{
				objData.R2_11WorkId = objLinkedItem.WorkId;
				objData.R2_11RateId = objLinkedItem.RateId;
				objData.R2_11Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R2_11Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R2_12")
			{
				objData.R2_12WorkId = objLinkedItem.WorkId;
				objData.R2_12RateId = objLinkedItem.RateId;
				objData.R2_12Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R2_12Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R2_13")
			{
				objData.R2_13WorkId = objLinkedItem.WorkId;
				objData.R2_13RateId = objLinkedItem.RateId;
				objData.R2_13Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R2_13Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R2_14")
			{
				objData.R2_14WorkId = objLinkedItem.WorkId;
				objData.R2_14RateId = objLinkedItem.RateId;
				objData.R2_14Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R2_14Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R2_15")
			{
				objData.R2_15WorkId = objLinkedItem.WorkId;
				objData.R2_15RateId = objLinkedItem.RateId;
				objData.R2_15Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R2_15Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R2_17")
			{
				objData.R2_17WorkId = objLinkedItem.WorkId;
				objData.R2_17RateId = objLinkedItem.RateId;
				objData.R2_17Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R2_17Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R3_1")
			{
				objData.R3_1WorkId = objLinkedItem.WorkId;
				objData.R3_1RateId = objLinkedItem.RateId;
				objData.R3_1Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R3_1Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R3_2")
			{
				objData.R3_2WorkId = objLinkedItem.WorkId;
				objData.R3_2RateId = objLinkedItem.RateId;
				objData.R3_2Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R3_2Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R3_3")
			{
				objData.R3_3WorkId = objLinkedItem.WorkId;
				objData.R3_3RateId = objLinkedItem.RateId;
				objData.R3_3Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R3_3Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R3_4")
			{
				objData.R3_4WorkId = objLinkedItem.WorkId;
				objData.R3_4RateId = objLinkedItem.RateId;
				objData.R3_4Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R3_4Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R3_5")
			{
				objData.R3_5WorkId = objLinkedItem.WorkId;
				objData.R3_5RateId = objLinkedItem.RateId;
				objData.R3_5Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R3_5Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R3_10")
			{
				objData.R3_10WorkId = objLinkedItem.WorkId;
				objData.R3_10RateId = objLinkedItem.RateId;
				objData.R3_10Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R3_10Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R3_10a")
			{
				objData.R3_10aWorkId = objLinkedItem.WorkId;
				objData.R3_10aRateId = objLinkedItem.RateId;
				objData.R3_10aCost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R3_10aClass = strAnswer;
				}
				return;
			} else if (strFieldname == "R4_1")
			{
				objData.R4_1WorkId = objLinkedItem.WorkId;
				objData.R4_1RateId = objLinkedItem.RateId;
				objData.R4_1Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R4_1Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R4_2")
			{
				objData.R4_2WorkId = objLinkedItem.WorkId;
				objData.R4_2RateId = objLinkedItem.RateId;
				objData.R4_2Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R4_2Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R4_4")
			{
				objData.R4_4WorkId = objLinkedItem.WorkId;
				objData.R4_4RateId = objLinkedItem.RateId;
				objData.R4_4Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R4_4Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R4_8")
			{
				objData.R4_8WorkId = objLinkedItem.WorkId;
				objData.R4_8RateId = objLinkedItem.RateId;
				objData.R4_8Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R4_8Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R4_9")
			{
				objData.R4_9WorkId = objLinkedItem.WorkId;
				objData.R4_9RateId = objLinkedItem.RateId;
				objData.R4_9Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R4_9Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R4_10")
			{
				objData.R4_10WorkId = objLinkedItem.WorkId;
				objData.R4_10RateId = objLinkedItem.RateId;
				objData.R4_10Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R4_10Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R5_1")
			{
				objData.R5_1WorkId = objLinkedItem.WorkId;
				objData.R5_1RateId = objLinkedItem.RateId;
				objData.R5_1Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R5_1Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R6_1")
			{
				objData.R6_1WorkId = objLinkedItem.WorkId;
				objData.R6_1RateId = objLinkedItem.RateId;
				objData.R6_1Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R6_1Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R6_2")
			{
				objData.R6_2WorkId = objLinkedItem.WorkId;
				objData.R6_2RateId = objLinkedItem.RateId;
				objData.R6_2Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R6_2Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R6_3")
			{
				objData.R6_3WorkId = objLinkedItem.WorkId;
				objData.R6_3RateId = objLinkedItem.RateId;
				objData.R6_3Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R6_3Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R6_4")
			{
				objData.R6_4WorkId = objLinkedItem.WorkId;
				objData.R6_4RateId = objLinkedItem.RateId;
				objData.R6_4Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R6_4Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R6_5")
			{
				objData.R6_5WorkId = objLinkedItem.WorkId;
				objData.R6_5RateId = objLinkedItem.RateId;
				objData.R6_5Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R6_5Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R6_6")
			{
				objData.R6_6WorkId = objLinkedItem.WorkId;
				objData.R6_6RateId = objLinkedItem.RateId;
				objData.R6_6Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R6_6Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R6_7")
			{
				objData.R6_7WorkId = objLinkedItem.WorkId;
				objData.R6_7RateId = objLinkedItem.RateId;
				objData.R6_7Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R6_7Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R6_8")
			{
				objData.R6_8WorkId = objLinkedItem.WorkId;
				objData.R6_8RateId = objLinkedItem.RateId;
				objData.R6_8Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R6_8Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R7_1")
			{
				objData.R7_1WorkId = objLinkedItem.WorkId;
				objData.R7_1RateId = objLinkedItem.RateId;
				objData.R7_1Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R7_1Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R7_4")
			{
				objData.R7_4WorkId = objLinkedItem.WorkId;
				objData.R7_4RateId = objLinkedItem.RateId;
				objData.R7_4Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R7_4Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R7_5")
			{
				objData.R7_5WorkId = objLinkedItem.WorkId;
				objData.R7_5RateId = objLinkedItem.RateId;
				objData.R7_5Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R7_5Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R7_6")
			{
				objData.R7_6WorkId = objLinkedItem.WorkId;
				objData.R7_6RateId = objLinkedItem.RateId;
				objData.R7_6Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R7_6Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R7_8")
			{
				objData.R7_8WorkId = objLinkedItem.WorkId;
				objData.R7_8RateId = objLinkedItem.RateId;
				objData.R7_8Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R7_8Class = strAnswer;
				}
				return;
			} else if (strFieldname == "R7_9")
			{
				objData.R7_9WorkId = objLinkedItem.WorkId;
				objData.R7_9RateId = objLinkedItem.RateId;
				objData.R7_9Cost = objLinkedItem.Cost;
				if (strAnswer != "")
				{
					objData.R7_9Class = strAnswer;
				}
				return;
			}
		}
        /// <summary>
        /// Every answer handler has this shape. The clicked button is passed twice: first as the
        /// button that fired, then in its fixed slot among the eight (Pass, NA, NI, AFCost,
        /// AFTiming, AFResident, AFPhysical, Fail). The slot order is the same in every handler.
        /// </summary>
        protected void btnR1_1Pass_OnButtonClicked(object sender, EventArgs e)
        {
            // All controls are passed by ref, so Compliance_ButtonClicked may assign new objects
            // to any of these control fields. SetItem runs only after that call returns.
            Compliance_ButtonClicked("R1_1", ref btnR1_1Pass, ref btnR1_1Pass, ref btnR1_1NA, ref btnR1_1NI, ref btnR1_1AFCost, ref btnR1_1AFTiming, ref btnR1_1AFResident, ref btnR1_1AFPhysical, ref btnR1_1Fail, ref lblR1_1Cost, ref pR1_1Works, ref edR1_1Comments);
            // "Pass" is the literal that ends up in R1_1Class. Every Pass handler in this file
            // uses the same literal, so items with the same answer hold identical class strings.
            SetItem("R1_1", "Pass");
        }

        protected void btnR1_1NA_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_1", ref btnR1_1NA, ref btnR1_1Pass, ref btnR1_1NA, ref btnR1_1NI, ref btnR1_1AFCost, ref btnR1_1AFTiming, ref btnR1_1AFResident, ref btnR1_1AFPhysical, ref btnR1_1Fail, ref lblR1_1Cost, ref pR1_1Works, ref edR1_1Comments);
            // The NA and NI buttons store full phrases ("Not Applicable", "No Information"). The
            // four AF buttons store "AF - " followed by one word.
            SetItem("R1_1", "Not Applicable");
        }

        protected void btnR1_1NI_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_1", ref btnR1_1NI, ref btnR1_1Pass, ref btnR1_1NA, ref btnR1_1NI, ref btnR1_1AFCost, ref btnR1_1AFTiming, ref btnR1_1AFResident, ref btnR1_1AFPhysical, ref btnR1_1Fail, ref lblR1_1Cost, ref pR1_1Works, ref edR1_1Comments);
            // A non-empty answer always overwrites the class. Clicking NI after Pass leaves "No
            // Information" in R1_1Class, because the last click wins.
            SetItem("R1_1", "No Information");
        }

        protected void btnR1_1AFCost_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_1", ref btnR1_1AFCost, ref btnR1_1Pass, ref btnR1_1NA, ref btnR1_1NI, ref btnR1_1AFCost, ref btnR1_1AFTiming, ref btnR1_1AFResident, ref btnR1_1AFPhysical, ref btnR1_1Fail, ref lblR1_1Cost, ref pR1_1Works, ref edR1_1Comments);
            // Like every answer, this also refreshes R1_1WorkId, R1_1RateId and R1_1Cost from
            // objLinkedItem, not just the class.
            SetItem("R1_1", "AF - Cost");
        }

        protected void btnR1_1AFTiming_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_1", ref btnR1_1AFTiming, ref btnR1_1Pass, ref btnR1_1NA, ref btnR1_1NI, ref btnR1_1AFCost, ref btnR1_1AFTiming, ref btnR1_1AFResident, ref btnR1_1AFPhysical, ref btnR1_1Fail, ref lblR1_1Cost, ref pR1_1Works, ref edR1_1Comments);
            SetItem("R1_1", "AF - Timing");

        }

        protected void btnR1_1AFResident_OnButtonClicked(object sender, EventArgs e)
        {
            // The clicked button here is btnR1_1AFResident. It goes in first position and again in
            // the sixth slot of the group.
            Compliance_ButtonClicked("R1_1", ref btnR1_1AFResident, ref btnR1_1Pass, ref btnR1_1NA, ref btnR1_1NI, ref btnR1_1AFCost, ref btnR1_1AFTiming, ref btnR1_1AFResident, ref btnR1_1AFPhysical, ref btnR1_1Fail, ref lblR1_1Cost, ref pR1_1Works, ref edR1_1Comments);
            SetItem("R1_1", "AF - Resident");

        }

        protected void btnR1_1AFPhysical_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_1", ref btnR1_1AFPhysical, ref btnR1_1Pass, ref btnR1_1NA, ref btnR1_1NI, ref btnR1_1AFCost, ref btnR1_1AFTiming, ref btnR1_1AFResident, ref btnR1_1AFPhysical, ref btnR1_1Fail, ref lblR1_1Cost, ref pR1_1Works, ref edR1_1Comments);
            SetItem("R1_1", "AF - Physical");
        }

        protected void btnR1_1Fail_OnButtonClicked(object sender, EventArgs e)
        {
            // "Fail" is written the same way as "Pass"; SetItem does nothing different for a
            // failing answer.
            Compliance_ButtonClicked("R1_1", ref btnR1_1Fail, ref btnR1_1Pass, ref btnR1_1NA, ref btnR1_1NI, ref btnR1_1AFCost, ref btnR1_1AFTiming, ref btnR1_1AFResident, ref btnR1_1AFPhysical, ref btnR1_1Fail, ref lblR1_1Cost, ref pR1_1Works, ref edR1_1Comments);
            SetItem("R1_1", "Fail");
        }

        /// <summary>
        /// Fires when the works picker selection changes. It reads the selected text straight from
        /// the picker's Items list.
        /// </summary>
        protected void pR1_1Works_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This relies on a selection existing. Picker.SelectedIndex is -1 when nothing is
            // selected, and -1 is outside the range of Items, so the indexer would throw. Only the
            // cost label is passed by ref, not the buttons or editor.
            Works_SelectedIndexChanged("R1_1", pR1_1Works.Items[pR1_1Works.SelectedIndex], ref lblR1_1Cost);
            // SetItem is called with the key alone, so this path passes no answer string, unlike
            // the button handlers.
            SetItem("R1_1");
        }

        /// <summary>
        /// The R1_2 handlers repeat the R1_1 pattern. Only the key string and the R1_2 control
        /// fields change.
        /// </summary>
        protected void btnR1_2Pass_OnButtonClicked(object sender, EventArgs e)
        {
            // The key string and control names must agree. Passing "R1_2" with R1_3 controls would
            // send R1_3's buttons to Compliance_ButtonClicked while SetItem wrote the R1_2 fields.
            Compliance_ButtonClicked("R1_2", ref btnR1_2Pass, ref btnR1_2Pass, ref btnR1_2NA, ref btnR1_2NI, ref btnR1_2AFCost, ref btnR1_2AFTiming, ref btnR1_2AFResident, ref btnR1_2AFPhysical, ref btnR1_2Fail, ref lblR1_2Cost, ref pR1_2Works, ref edR1_2Comments);
            SetItem("R1_2", "Pass");
        }

        protected void btnR1_2NA_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_2", ref btnR1_2NA, ref btnR1_2Pass, ref btnR1_2NA, ref btnR1_2NI, ref btnR1_2AFCost, ref btnR1_2AFTiming, ref btnR1_2AFResident, ref btnR1_2AFPhysical, ref btnR1_2Fail, ref lblR1_2Cost, ref pR1_2Works, ref edR1_2Comments);
            SetItem("R1_2", "Not Applicable");
        }

        protected void btnR1_2NI_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_2", ref btnR1_2NI, ref btnR1_2Pass, ref btnR1_2NA, ref btnR1_2NI, ref btnR1_2AFCost, ref btnR1_2AFTiming, ref btnR1_2AFResident, ref btnR1_2AFPhysical, ref btnR1_2Fail, ref lblR1_2Cost, ref pR1_2Works, ref edR1_2Comments);
            SetItem("R1_2", "No Information");
        }

        protected void btnR1_2AFCost_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_2", ref btnR1_2AFCost, ref btnR1_2Pass, ref btnR1_2NA, ref btnR1_2NI, ref btnR1_2AFCost, ref btnR1_2AFTiming, ref btnR1_2AFResident, ref btnR1_2AFPhysical, ref btnR1_2Fail, ref lblR1_2Cost, ref pR1_2Works, ref edR1_2Comments);
            // "AF - Cost" is stored in R1_2Class. It uses the same literal as the R1_1 and R1_3
            // AFCost handlers.
            SetItem("R1_2", "AF - Cost");
        }

        protected void btnR1_2AFTiming_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_2", ref btnR1_2AFTiming, ref btnR1_2Pass, ref btnR1_2NA, ref btnR1_2NI, ref btnR1_2AFCost, ref btnR1_2AFTiming, ref btnR1_2AFResident, ref btnR1_2AFPhysical, ref btnR1_2Fail, ref lblR1_2Cost, ref pR1_2Works, ref edR1_2Comments);
            SetItem("R1_2", "AF - Timing");
        }

        protected void btnR1_2AFResident_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_2", ref btnR1_2AFResident, ref btnR1_2Pass, ref btnR1_2NA, ref btnR1_2NI, ref btnR1_2AFCost, ref btnR1_2AFTiming, ref btnR1_2AFResident, ref btnR1_2AFPhysical, ref btnR1_2Fail, ref lblR1_2Cost, ref pR1_2Works, ref edR1_2Comments);
            // The clicked AFResident button is repeated in the sixth slot, the same position it
            // takes in every handler.
            SetItem("R1_2", "AF - Resident");
        }

        protected void btnR1_2AFPhysical_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_2", ref btnR1_2AFPhysical, ref btnR1_2Pass, ref btnR1_2NA, ref btnR1_2NI, ref btnR1_2AFCost, ref btnR1_2AFTiming, ref btnR1_2AFResident, ref btnR1_2AFPhysical, ref btnR1_2Fail, ref lblR1_2Cost, ref pR1_2Works, ref edR1_2Comments);
            SetItem("R1_2", "AF - Physical");
        }

        protected void btnR1_2Fail_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_2", ref btnR1_2Fail, ref btnR1_2Pass, ref btnR1_2NA, ref btnR1_2NI, ref btnR1_2AFCost, ref btnR1_2AFTiming, ref btnR1_2AFResident, ref btnR1_2AFPhysical, ref btnR1_2Fail, ref lblR1_2Cost, ref pR1_2Works, ref edR1_2Comments);
            SetItem("R1_2", "Fail");
        }

        protected void pR1_2Works_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same precondition as the R1_1 picker: a valid SelectedIndex is needed before Items
            // is indexed.
            Works_SelectedIndexChanged("R1_2", pR1_2Works.Items[pR1_2Works.SelectedIndex], ref lblR1_2Cost);
            // Calls SetItem with just "R1_2", after Works_SelectedIndexChanged has returned.
            SetItem("R1_2");
        }

        /// <summary>
        /// Handlers for R1_3 use the R1_3 key with R1_3 controls. SetItem's "R1_3" branch is the
        /// one that runs.
        /// </summary>
        protected void btnR1_3Pass_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_3", ref btnR1_3Pass, ref btnR1_3Pass, ref btnR1_3NA, ref btnR1_3NI, ref btnR1_3AFCost, ref btnR1_3AFTiming, ref btnR1_3AFResident, ref btnR1_3AFPhysical, ref btnR1_3Fail, ref lblR1_3Cost, ref pR1_3Works, ref edR1_3Comments);
            SetItem("R1_3", "Pass");
        }

        protected void btnR1_3NA_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_3", ref btnR1_3NA, ref btnR1_3Pass, ref btnR1_3NA, ref btnR1_3NI, ref btnR1_3AFCost, ref btnR1_3AFTiming, ref btnR1_3AFResident, ref btnR1_3AFPhysical, ref btnR1_3Fail, ref lblR1_3Cost, ref pR1_3Works, ref edR1_3Comments);
            // Stores "Not Applicable" as R1_3Class, and also refreshes R1_3WorkId, R1_3RateId and
            // R1_3Cost from objLinkedItem.
            SetItem("R1_3", "Not Applicable");
        }

        protected void btnR1_3NI_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_3", ref btnR1_3NI, ref btnR1_3Pass, ref btnR1_3NA, ref btnR1_3NI, ref btnR1_3AFCost, ref btnR1_3AFTiming, ref btnR1_3AFResident, ref btnR1_3AFPhysical, ref btnR1_3Fail, ref lblR1_3Cost, ref pR1_3Works, ref edR1_3Comments);
            SetItem("R1_3", "No Information");
        }

        protected void btnR1_3AFCost_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_3", ref btnR1_3AFCost, ref btnR1_3Pass, ref btnR1_3NA, ref btnR1_3NI, ref btnR1_3AFCost, ref btnR1_3AFTiming, ref btnR1_3AFResident, ref btnR1_3AFPhysical, ref btnR1_3Fail, ref lblR1_3Cost, ref pR1_3Works, ref edR1_3Comments);
            SetItem("R1_3", "AF - Cost");
        }

        protected void btnR1_3AFTiming_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_3", ref btnR1_3AFTiming, ref btnR1_3Pass, ref btnR1_3NA, ref btnR1_3NI, ref btnR1_3AFCost, ref btnR1_3AFTiming, ref btnR1_3AFResident, ref btnR1_3AFPhysical, ref btnR1_3Fail, ref lblR1_3Cost, ref pR1_3Works, ref edR1_3Comments);
            // The AFTiming button goes in first position and again in the fifth slot.
            SetItem("R1_3", "AF - Timing");
        }

        protected void btnR1_3AFResident_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_3", ref btnR1_3AFResident, ref btnR1_3Pass, ref btnR1_3NA, ref btnR1_3NI, ref btnR1_3AFCost, ref btnR1_3AFTiming, ref btnR1_3AFResident, ref btnR1_3AFPhysical, ref btnR1_3Fail, ref lblR1_3Cost, ref pR1_3Works, ref edR1_3Comments);
            SetItem("R1_3", "AF - Resident");
        }

        protected void btnR1_3AFPhysical_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_3", ref btnR1_3AFPhysical, ref btnR1_3Pass, ref btnR1_3NA, ref btnR1_3NI, ref btnR1_3AFCost, ref btnR1_3AFTiming, ref btnR1_3AFResident, ref btnR1_3AFPhysical, ref btnR1_3Fail, ref lblR1_3Cost, ref pR1_3Works, ref edR1_3Comments);
            SetItem("R1_3", "AF - Physical");
        }

        protected void btnR1_3Fail_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R1_3", ref btnR1_3Fail, ref btnR1_3Pass, ref btnR1_3NA, ref btnR1_3NI, ref btnR1_3AFCost, ref btnR1_3AFTiming, ref btnR1_3AFResident, ref btnR1_3AFPhysical, ref btnR1_3Fail, ref lblR1_3Cost, ref pR1_3Works, ref edR1_3Comments);
            // "Fail" is written with the same rule: non-empty, so it replaces any earlier
            // R1_3Class.
            SetItem("R1_3", "Fail");
        }

        protected void pR1_3Works_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same precondition: a selection must exist, or Items[-1] throws before SetItem is
            // reached.
            Works_SelectedIndexChanged("R1_3", pR1_3Works.Items[pR1_3Works.SelectedIndex], ref lblR1_3Cost);
            // Runs after Works_SelectedIndexChanged, with the R1_3 key only.
            SetItem("R1_3");
        }

        /// <summary>
        /// Start of the R2_1 handlers. SetItem("R2_1", …) matches the "R2_1" branch exactly, never
        /// "R2_10" or later R2_ keys.
        /// </summary>
        protected void btnR2_1Pass_OnButtonClicked(object sender, EventArgs e)
        {
            // Same eight-slot order as the R1_x handlers, with the R2_1 cost label, works picker
            // and comments editor last.
            Compliance_ButtonClicked("R2_1", ref btnR2_1Pass, ref btnR2_1Pass, ref btnR2_1NA, ref btnR2_1NI, ref btnR2_1AFCost, ref btnR2_1AFTiming, ref btnR2_1AFResident, ref btnR2_1AFPhysical, ref btnR2_1Fail, ref lblR2_1Cost, ref pR2_1Works, ref edR2_1Comments);
            SetItem("R2_1", "Pass");
        }

        protected void btnR2_1NA_OnButtonClicked(object sender, EventArgs e)
        {
            Compliance_ButtonClicked("R2_1", ref btnR2_1NA, ref btnR2_1Pass, ref btnR2_1NA, ref btnR2_1NI, ref btnR2_1AFCost, ref btnR2_1AFTiming, ref btnR2_1AFResident, ref btnR2_1AFPhysical, ref btnR2_1Fail, ref lblR2_1Cost, ref pR2_1Works, ref edR2_1Comments);
            // "Not Applicable" becomes R2_1Class, and R2_1WorkId, R2_1RateId and R2_1Cost are
            // refreshed from objLinkedItem in the same call.
            SetItem("R2_1", "Not Applicable");
        }

        protected void btnR2_1NI_OnButtonClicked(object sender, EventArgs e)
        {
            // btnR2_1NI goes first and again in the third slot, matching the NI position used by
            // every other handler.
            Compliance_ButtonClicked("R2_1", ref btnR2_1NI, ref btnR2_1Pass, ref btnR2_1NA, ref btnR2_1NI, ref btnR2_1AFCost, ref btnR2_1AFTiming, ref btnR2_1AFResident, ref btnR2_1AFPhysical, ref btnR2_1Fail, ref lblR2_1Cost, ref pR2_1Works, ref edR2_1Comments);
            // Stores "No Information". A later Pass or Fail click on this item would overwrite it,
            // since any non-empty answer replaces the class.
            SetItem("R2_1", "No Information");
        }
	}
}
