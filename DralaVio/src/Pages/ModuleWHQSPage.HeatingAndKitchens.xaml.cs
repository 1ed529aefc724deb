 /*
  * Routes each outcome-button tap and each works-picker change for the items coded R3_4, R3_5,
  * R3_10, R3_10a, R4_1, R4_2, R4_4 and R4_8 to shared helpers of the page. A button handler calls
  * Compliance_ButtonClicked with these arguments, all by reference after the code: the item code,
  * the tapped button, that item's eight outcome buttons in one fixed order, its cost label, its
  * works picker and its comments editor. It then calls SetItem with the code and a fixed outcome
  * text. A picker handler passes the code, the chosen entry's text and the cost label to
  * Works_SelectedIndexChanged, then calls SetItem with the code alone. Each handler names only
  * controls that carry its own item code.
  */
 using System;
 using DralaVio.Access;
 using Rg.Plugins.Popup.Extensions;
 using Rg.Plugins.Popup.Services;
 using Xamarin.Forms;
 using Xamarin.Forms.Xaml;
 

 namespace DralaVio.Pages
 {
 	public partial class ModuleWHQSPage
 	{
 		/// <summary>
 		/// Handles a tap on the R3_4 AF - Resident button. sender and e are ignored and the button
 		/// field is named directly, so the handler acts on R3_4's controls whichever control raised
 		/// the event.
 		/// </summary>
 		protected void btnR3_4AFResident_OnButtonClicked(object sender, EventArgs e)
 		{
 		    // The tapped button goes first and again in its own slot, seventh of the nine button
 		    // arguments. This gives the helper both the button that fired and the whole group in
 		    // the order Pass, NA, NI, AFCost, AFTiming, AFResident, AFPhysical, Fail. Both ref
 		    // parameters alias the same field, so an assignment through either one is seen through
 		    // the other and lands in the page's field.
 		    Compliance_ButtonClicked("R3_4", ref btnR3_4AFResident, ref btnR3_4Pass, ref btnR3_4NA, ref btnR3_4NI, 
 		        ref btnR3_4AFCost, ref btnR3_4AFTiming, ref btnR3_4AFResident, ref btnR3_4AFPhysical, ref btnR3_4Fail, 
 		        ref lblR3_4Cost, ref pR3_4Works, ref edR3_4Comments);
 		    // Runs only after the helper returns, so SetItem sees the controls as that call left
 		    // them. The helper gets no outcome text, so this literal is the only place the handler
 		    // states which outcome was chosen, and it has to match the button.
 		    SetItem("R3_4", "AF - Resident");
 		}
 
 	    /// <summary>
 	    /// Same pattern as the resident handler above, for R3_4's AF - Physical button.
 	    /// </summary>
 	    protected void btnR3_4AFPhysical_OnButtonClicked(object sender, EventArgs e)
 	    {
 	        // btnR3_4AFPhysical fills the first slot and the eighth button slot. The rest of the
 	        // list is identical in every R3_4 handler; only the first argument changes.
 	        Compliance_ButtonClicked("R3_4", ref btnR3_4AFPhysical, ref btnR3_4Pass, ref btnR3_4NA, ref btnR3_4NI, 
 	            ref btnR3_4AFCost, ref btnR3_4AFTiming, ref btnR3_4AFResident, ref btnR3_4AFPhysical, ref btnR3_4Fail, 
 	            ref lblR3_4Cost, ref pR3_4Works, ref edR3_4Comments);
 	        // The AF outcomes share the "AF - " prefix with spaces around the dash. Each is a
 	        // separate literal with no shared constant, so editing one does not change the others.
 	        SetItem("R3_4", "AF - Physical");
 	    }
 
 	    /// <summary>
 	    /// Handles the R3_4 Fail button.
 	    /// </summary>
 	    protected void btnR3_4Fail_OnButtonClicked(object sender, EventArgs e)
 	    {
 	        // Fail is the last member of the group, so the tapped button appears first and ninth.
 	        // The cost label, works picker and comments editor follow the buttons in the same
 	        // order for every item.
 	        Compliance_ButtonClicked("R3_4", ref btnR3_4Fail, ref btnR3_4Pass, ref btnR3_4NA, ref btnR3_4NI, 
 	            ref btnR3_4AFCost, ref btnR3_4AFTiming, ref btnR3_4AFResident, ref btnR3_4AFPhysical, ref btnR3_4Fail, 
 	            ref lblR3_4Cost, ref pR3_4Works, ref edR3_4Comments);
 	        SetItem("R3_4", "Fail");
 	    }
 
 	    /// <summary>
 	    /// Runs when the R3_4 works picker selection changes. It forwards the selected entry's text
 	    /// rather than its index.
 	    /// </summary>
 	    protected void pR3_4Works_SelectedIndexChanged(object sender, EventArgs e)
 	    {
 	        // Items[SelectedIndex] needs a current selection. With SelectedIndex at -1 the list
 	        // lookup throws ArgumentOutOfRangeException before either helper runs. Only the cost
 	        // label goes by ref here; the buttons and the comments editor are not passed.
 	        Works_SelectedIndexChanged("R3_4", pR3_4Works.Items[pR3_4Works.SelectedIndex], ref lblR3_4Cost);
 	        // SetItem takes just the code here, so no outcome text goes with a works change.
 	        // Outcome literals are passed only by the button handlers.
 	        SetItem("R3_4");
 	    }
 	    /// <summary>
 	    /// The R3_5 handlers repeat the R3_4 pattern with every control name and the code string
 	    /// switched to R3_5. A name left over from another item would make a tap here change that
 	    /// item's controls instead.
 	    /// </summary>
 	    protected void btnR3_5Pass_OnButtonClicked(object sender, EventArgs e)
         {
             // For Pass the tapped button is also the first group member, so btnR3_5Pass is passed
             // twice in a row, in the first and second button slots. A tap therefore gives the
             // helper "R3_5" and the same field in both places.
             Compliance_ButtonClicked("R3_5", ref btnR3_5Pass, ref btnR3_5Pass, ref btnR3_5NA, ref btnR3_5NI, 
                 ref btnR3_5AFCost, ref btnR3_5AFTiming, ref btnR3_5AFResident, ref btnR3_5AFPhysical, ref btnR3_5Fail, 
                 ref lblR3_5Cost, ref pR3_5Works, ref edR3_5Comments);
            // "Pass" is the outcome text SetItem receives for R3_5, once the helper call has
            // finished.
            SetItem("R3_5", "Pass");
         }
     
         /// <summary>
         /// Handles the R3_5 Not Applicable button.
         /// </summary>
         protected void btnR3_5NA_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR3_5NA fills the first and the third button slots.
             Compliance_ButtonClicked("R3_5", ref btnR3_5NA, ref btnR3_5Pass, ref btnR3_5NA, ref btnR3_5NI, 
                 ref btnR3_5AFCost, ref btnR3_5AFTiming, ref btnR3_5AFResident, ref btnR3_5AFPhysical, ref btnR3_5Fail, 
                 ref lblR3_5Cost, ref pR3_5Works, ref edR3_5Comments);
            // The text is spelled out as "Not Applicable" although the control name only says NA,
            // so a search for NA will not find this literal.
            SetItem("R3_5", "Not Applicable");
         }
     
         /// <summary>
         /// Handles the R3_5 No Information button.
         /// </summary>
         protected void btnR3_5NI_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR3_5NI fills the first and the fourth button slots.
             Compliance_ButtonClicked("R3_5", ref btnR3_5NI, ref btnR3_5Pass, ref btnR3_5NA, ref btnR3_5NI, 
                 ref btnR3_5AFCost, ref btnR3_5AFTiming, ref btnR3_5AFResident, ref btnR3_5AFPhysical, ref btnR3_5Fail, 
                 ref lblR3_5Cost, ref pR3_5Works, ref edR3_5Comments);
            // Likewise, "No Information" is the full text sent for the NI button.
            SetItem("R3_5", "No Information");
         }
     
         /// <summary>
         /// Handles the R3_5 AF - Cost button.
         /// </summary>
         protected void btnR3_5AFCost_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR3_5AFCost fills the first and the fifth button slots. lblR3_5Cost is the label
             // that goes with this item; the button does not reach it in any other way.
             Compliance_ButtonClicked("R3_5", ref btnR3_5AFCost, ref btnR3_5Pass, ref btnR3_5NA, ref btnR3_5NI, 
                 ref btnR3_5AFCost, ref btnR3_5AFTiming, ref btnR3_5AFResident, ref btnR3_5AFPhysical, ref btnR3_5Fail, 
                 ref lblR3_5Cost, ref pR3_5Works, ref edR3_5Comments);
            SetItem("R3_5", "AF - Cost");
         }
     
         /// <summary>
         /// Handles the R3_5 AF - Timing button.
         /// </summary>
         protected void btnR3_5AFTiming_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR3_5AFTiming fills the first and the sixth button slots.
             Compliance_ButtonClicked("R3_5", ref btnR3_5AFTiming, ref btnR3_5Pass, ref btnR3_5NA, ref btnR3_5NI, 
                 ref btnR3_5AFCost, ref btnR3_5AFTiming, ref btnR3_5AFResident, ref btnR3_5AFPhysical, ref btnR3_5Fail, 
                 ref lblR3_5Cost, ref pR3_5Works, ref edR3_5Comments);
            SetItem("R3_5", "AF - Timing");
         }
     
         /// <summary>
         /// Handles the R3_5 AF - Resident button.
         /// </summary>
         protected void btnR3_5AFResident_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR3_5AFResident fills the first and the seventh button slots.
             Compliance_ButtonClicked("R3_5", ref btnR3_5AFResident, ref btnR3_5Pass, ref btnR3_5NA, ref btnR3_5NI, 
                 ref btnR3_5AFCost, ref btnR3_5AFTiming, ref btnR3_5AFResident, ref btnR3_5AFPhysical, ref btnR3_5Fail, 
                 ref lblR3_5Cost, ref pR3_5Works, ref edR3_5Comments);
            SetItem("R3_5", "AF - Resident");
         }
     
         /// <summary>
         /// Handles the R3_5 AF - Physical button.
         /// </summary>
         protected void btnR3_5AFPhysical_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR3_5AFPhysical fills the first and the eighth button slots.
             Compliance_ButtonClicked("R3_5", ref btnR3_5AFPhysical, ref btnR3_5Pass, ref btnR3_5NA, ref btnR3_5NI, 
                 ref btnR3_5AFCost, ref btnR3_5AFTiming, ref btnR3_5AFResident, ref btnR3_5AFPhysical, ref btnR3_5Fail, 
                 ref lblR3_5Cost, ref pR3_5Works, ref edR3_5Comments);
            SetItem("R3_5", "AF - Physical");
         }
     
         /// <summary>
         /// Handles the R3_5 Fail button.
         /// </summary>
         protected void btnR3_5Fail_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR3_5Fail fills the first and the ninth button slots.
             Compliance_ButtonClicked("R3_5", ref btnR3_5Fail, ref btnR3_5Pass, ref btnR3_5NA, ref btnR3_5NI, 
                 ref btnR3_5AFCost, ref btnR3_5AFTiming, ref btnR3_5AFResident, ref btnR3_5AFPhysical, ref btnR3_5Fail, 
                 ref lblR3_5Cost, ref pR3_5Works, ref edR3_5Comments);
            SetItem("R3_5", "Fail");
         }
     
         /// <summary>
         /// Handles a change to the R3_5 works picker.
         /// </summary>
         protected void pR3_5Works_SelectedIndexChanged(object sender, EventArgs e)
         {
             // The list and the index are both read from pR3_5Works, so the forwarded text comes
             // from the picker that raised the event. As with R3_4, this needs a selection to be
             // present.
             Works_SelectedIndexChanged("R3_5", pR3_5Works.Items[pR3_5Works.SelectedIndex], ref lblR3_5Cost);
            // The one-argument SetItem is used for every picker change in the code shown.
            SetItem("R3_5");
         }

         /// <summary>
         /// R3_10 and R3_10a differ only by the trailing letter, in both their code strings and
         /// their control names. These handlers use the plain R3_10 set throughout.
         /// </summary>
         protected void btnR3_10Pass_OnButtonClicked(object sender, EventArgs e)
         {
             // A Pass tap passes btnR3_10Pass in the first two button slots, then the other seven
             // R3_10 buttons, lblR3_10Cost, pR3_10Works and edR3_10Comments.
             Compliance_ButtonClicked("R3_10", ref btnR3_10Pass, ref btnR3_10Pass, ref btnR3_10NA, ref btnR3_10NI, 
                 ref btnR3_10AFCost, ref btnR3_10AFTiming, ref btnR3_10AFResident, ref btnR3_10AFPhysical, ref btnR3_10Fail, 
                 ref lblR3_10Cost, ref pR3_10Works, ref edR3_10Comments);
             // The code string here has to match the one given to Compliance_ButtonClicked just
             // above, or the two calls would refer to different items.
             SetItem("R3_10", "Pass");
         }

         /// <summary>
         /// Handles the R3_10 Not Applicable button.
         /// </summary>
         protected void btnR3_10NA_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR3_10NA fills the first and the third button slots.
             Compliance_ButtonClicked("R3_10", ref btnR3_10NA, ref btnR3_10Pass, ref btnR3_10NA, ref btnR3_10NI, 
                 ref btnR3_10AFCost, ref btnR3_10AFTiming, ref btnR3_10AFResident, ref btnR3_10AFPhysical, ref btnR3_10Fail, 
                 ref lblR3_10Cost, ref pR3_10Works, ref edR3_10Comments);
             SetItem("R3_10", "Not Applicable");
         }

         /// <summary>
         /// Handles the R3_10 No Information button.
         /// </summary>
         protected void btnR3_10NI_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR3_10NI fills the first and the fourth button slots.
             Compliance_ButtonClicked("R3_10", ref btnR3_10NI, ref btnR3_10Pass, ref btnR3_10NA, ref btnR3_10NI, 
                 ref btnR3_10AFCost, ref btnR3_10AFTiming, ref btnR3_10AFResident, ref btnR3_10AFPhysical, ref btnR3_10Fail, 
                 ref lblR3_10Cost, ref pR3_10Works, ref edR3_10Comments);
             SetItem("R3_10", "No Information");
         }

         /// <summary>
         /// Handles the R3_10 AF - Cost button.
         /// </summary>
         protected void btnR3_10AFCost_OnButtonClicked(object sender, EventArgs e)
         {
             // A tap here runs Compliance_ButtonClicked("R3_10", btnR3_10AFCost, ...) and then
             // SetItem("R3_10", "AF - Cost").
             Compliance_ButtonClicked("R3_10", ref btnR3_10AFCost, ref btnR3_10Pass, ref btnR3_10NA, ref btnR3_10NI, 
                 ref btnR3_10AFCost, ref btnR3_10AFTiming, ref btnR3_10AFResident, ref btnR3_10AFPhysical, ref btnR3_10Fail, 
                 ref lblR3_10Cost, ref pR3_10Works, ref edR3_10Comments);
             SetItem("R3_10", "AF - Cost");
         }

         /// <summary>
         /// Handles the R3_10 AF - Timing button.
         /// </summary>
         protected void btnR3_10AFTiming_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR3_10AFTiming fills the first and the sixth button slots.
             Compliance_ButtonClicked("R3_10", ref btnR3_10AFTiming, ref btnR3_10Pass, ref btnR3_10NA, ref btnR3_10NI, 
                 ref btnR3_10AFCost, ref btnR3_10AFTiming, ref btnR3_10AFResident, ref btnR3_10AFPhysical, ref btnR3_10Fail, 
                 ref lblR3_10Cost, ref pR3_10Works, ref edR3_10Comments);
             SetItem("R3_10", "AF - Timing");
         }

         /// <summary>
         /// Handles the R3_10 AF - Resident button.
         /// </summary>
         protected void btnR3_10AFResident_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R3_10", ref btnR3_10AFResident, ref btnR3_10Pass, ref btnR3_10NA, ref btnR3_10NI, 
                 ref btnR3_10AFCost, ref btnR3_10AFTiming, ref btnR3_10AFResident, ref btnR3_10AFPhysical, ref btnR3_10Fail, 
                 ref lblR3_10Cost, ref pR3_10Works, ref edR3_10Comments);
             SetItem("R3_10", "AF - Resident");
         }

         /// <summary>
         /// Handles the R3_10 AF - Physical button.
         /// </summary>
         protected void btnR3_10AFPhysical_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R3_10", ref btnR3_10AFPhysical, ref btnR3_10Pass, ref btnR3_10NA, ref btnR3_10NI, 
                 ref btnR3_10AFCost, ref btnR3_10AFTiming, ref btnR3_10AFResident, ref btnR3_10AFPhysical, ref btnR3_10Fail, 
                 ref lblR3_10Cost, ref pR3_10Works, ref edR3_10Comments);
             SetItem("R3_10", "AF - Physical");
         }

         /// <summary>
         /// Handles the R3_10 Fail button.
         /// </summary>
         protected void btnR3_10Fail_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR3_10Fail fills the first and the ninth button slots.
             Compliance_ButtonClicked("R3_10", ref btnR3_10Fail, ref btnR3_10Pass, ref btnR3_10NA, ref btnR3_10NI, 
                 ref btnR3_10AFCost, ref btnR3_10AFTiming, ref btnR3_10AFResident, ref btnR3_10AFPhysical, ref btnR3_10Fail, 
                 ref lblR3_10Cost, ref pR3_10Works, ref edR3_10Comments);
             SetItem("R3_10", "Fail");
         }

         /// <summary>
         /// Handles a change to the R3_10 works picker.
         /// </summary>
         protected void pR3_10Works_SelectedIndexChanged(object sender, EventArgs e)
         {
             // The entry text and lblR3_10Cost go to the helper; the R3_10 buttons are left out of
             // this call.
             Works_SelectedIndexChanged("R3_10", pR3_10Works.Items[pR3_10Works.SelectedIndex], ref lblR3_10Cost);
             SetItem("R3_10");
         }

         /// <summary>
         /// The R3_10a handlers start here. Each name carries the extra "a", for example
         /// btnR3_10aPass rather than btnR3_10Pass.
         /// </summary>
         protected void btnR3_10aPass_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR3_10aPass is passed twice, as the tapped button and as the Pass member.
             // "R3_10a" is a different code string from "R3_10".
             Compliance_ButtonClicked("R3_10a", ref btnR3_10aPass, ref btnR3_10aPass, ref btnR3_10aNA, ref btnR3_10aNI, 
                 ref btnR3_10aAFCost, ref btnR3_10aAFTiming, ref btnR3_10aAFResident, ref btnR3_10aAFPhysical, ref btnR3_10aFail, 
                 ref lblR3_10aCost, ref pR3_10aWorks, ref edR3_10aComments);
             // Sends "R3_10a" with "Pass". Dropping the trailing letter here would name R3_10
             // instead.
             SetItem("R3_10a", "Pass");
         }

         /// <summary>
         /// Handles the R3_10a Not Applicable button.
         /// </summary>
         protected void btnR3_10aNA_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR3_10aNA fills the first and the third button slots.
             Compliance_ButtonClicked("R3_10a", ref btnR3_10aNA, ref btnR3_10aPass, ref btnR3_10aNA, ref btnR3_10aNI, 
                 ref btnR3_10aAFCost, ref btnR3_10aAFTiming, ref btnR3_10aAFResident, ref btnR3_10aAFPhysical, ref btnR3_10aFail, 
                 ref lblR3_10aCost, ref pR3_10aWorks, ref edR3_10aComments);
             SetItem("R3_10a", "Not Applicable");
         }

         /// <summary>
         /// Handles the R3_10a No Information button.
         /// </summary>
         protected void btnR3_10aNI_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R3_10a", ref btnR3_10aNI, ref btnR3_10aPass, ref btnR3_10aNA, ref btnR3_10aNI, 
                 ref btnR3_10aAFCost, ref btnR3_10aAFTiming, ref btnR3_10aAFResident, ref btnR3_10aAFPhysical, ref btnR3_10aFail, 
                 ref lblR3_10aCost, ref pR3_10aWorks, ref edR3_10aComments);
             SetItem("R3_10a", "No Information");
         }

         /// <summary>
         /// Handles the R3_10a AF - Cost button.
         /// </summary>
         protected void btnR3_10aAFCost_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R3_10a", ref btnR3_10aAFCost, ref btnR3_10aPass, ref btnR3_10aNA, ref btnR3_10aNI, 
                 ref btnR3_10aAFCost, ref btnR3_10aAFTiming, ref btnR3_10aAFResident, ref btnR3_10aAFPhysical, ref btnR3_10aFail, 
                 ref lblR3_10aCost, ref pR3_10aWorks, ref edR3_10aComments);
             SetItem("R3_10a", "AF - Cost");
         }

         /// <summary>
         /// Handles the R3_10a AF - Timing button.
         /// </summary>
         protected void btnR3_10aAFTiming_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R3_10a", ref btnR3_10aAFTiming, ref btnR3_10aPass, ref btnR3_10aNA, ref btnR3_10aNI, 
                 ref btnR3_10aAFCost, ref btnR3_10aAFTiming, ref btnR3_10aAFResident, ref btnR3_10aAFPhysical, ref btnR3_10aFail, 
                 ref lblR3_10aCost, ref pR3_10aWorks, ref edR3_10aComments);
             SetItem("R3_10a", "AF - Timing");
         }

         /// <summary>
         /// Handles the R3_10a AF - Resident button.
         /// </summary>
         protected void btnR3_10aAFResident_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R3_10a", ref btnR3_10aAFResident, ref btnR3_10aPass, ref btnR3_10aNA, ref btnR3_10aNI, 
                 ref btnR3_10aAFCost, ref btnR3_10aAFTiming, ref btnR3_10aAFResident, ref btnR3_10aAFPhysical, ref btnR3_10aFail, 
                 ref lblR3_10aCost, ref pR3_10aWorks, ref edR3_10aComments);
             SetItem("R3_10a", "AF - Resident");
         }

         /// <summary>
         /// Handles the R3_10a AF - Physical button.
         /// </summary>
         protected void btnR3_10aAFPhysical_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R3_10a", ref btnR3_10aAFPhysical, ref btnR3_10aPass, ref btnR3_10aNA, ref btnR3_10aNI, 
                 ref btnR3_10aAFCost, ref btnR3_10aAFTiming, ref btnR3_10aAFResident, ref btnR3_10aAFPhysical, ref btnR3_10aFail, 
                 ref lblR3_10aCost, ref pR3_10aWorks, ref edR3_10aComments);
             SetItem("R3_10a", "AF - Physical");
         }

         /// <summary>
         /// Handles the R3_10a Fail button.
         /// </summary>
         protected void btnR3_10aFail_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R3_10a", ref btnR3_10aFail, ref btnR3_10aPass, ref btnR3_10aNA, ref btnR3_10aNI, 
                 ref btnR3_10aAFCost, ref btnR3_10aAFTiming, ref btnR3_10aAFResident, ref btnR3_10aAFPhysical, ref btnR3_10aFail, 
                 ref lblR3_10aCost, ref pR3_10aWorks, ref edR3_10aComments);
             SetItem("R3_10a", "Fail");
         }

         /// <summary>
         /// Handles a change to the R3_10a works picker. It needs a selection, as for the other
         /// pickers.
         /// </summary>
         protected void pR3_10aWorks_SelectedIndexChanged(object sender, EventArgs e)
         {
             Works_SelectedIndexChanged("R3_10a", pR3_10aWorks.Items[pR3_10aWorks.SelectedIndex], ref lblR3_10aCost);
             SetItem("R3_10a");
         }

         /// <summary>
         /// The R4_1 handlers follow, the first of the R4 codes. Their arguments keep the same
         /// order as the R3 items, so the helper's parameter positions mean the same thing for
         /// every item.
         /// </summary>
         protected void btnR4_1Pass_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR4_1Pass fills the first and the second button slots.
             Compliance_ButtonClicked("R4_1", ref btnR4_1Pass, ref btnR4_1Pass, ref btnR4_1NA, ref btnR4_1NI, 
                 ref btnR4_1AFCost, ref btnR4_1AFTiming, ref btnR4_1AFResident, ref btnR4_1AFPhysical, ref btnR4_1Fail, 
                 ref lblR4_1Cost, ref pR4_1Works, ref edR4_1Comments);
             // Sends "R4_1" with "Pass".
             SetItem("R4_1", "Pass");
         }

         /// <summary>
         /// Handles the R4_1 Not Applicable button.
         /// </summary>
         protected void btnR4_1NA_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_1", ref btnR4_1NA, ref btnR4_1Pass, ref btnR4_1NA, ref btnR4_1NI, 
                 ref btnR4_1AFCost, ref btnR4_1AFTiming, ref btnR4_1AFResident, ref btnR4_1AFPhysical, ref btnR4_1Fail, 
                 ref lblR4_1Cost, ref pR4_1Works, ref edR4_1Comments);
             SetItem("R4_1", "Not Applicable");
         }

         /// <summary>
         /// Handles the R4_1 No Information button.
         /// </summary>
         protected void btnR4_1NI_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_1", ref btnR4_1NI, ref btnR4_1Pass, ref btnR4_1NA, ref btnR4_1NI, 
                 ref btnR4_1AFCost, ref btnR4_1AFTiming, ref btnR4_1AFResident, ref btnR4_1AFPhysical, ref btnR4_1Fail, 
                 ref lblR4_1Cost, ref pR4_1Works, ref edR4_1Comments);
             SetItem("R4_1", "No Information");
         }

         /// <summary>
         /// Handles the R4_1 AF - Cost button.
         /// </summary>
         protected void btnR4_1AFCost_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_1", ref btnR4_1AFCost, ref btnR4_1Pass, ref btnR4_1NA, ref btnR4_1NI, 
                 ref btnR4_1AFCost, ref btnR4_1AFTiming, ref btnR4_1AFResident, ref btnR4_1AFPhysical, ref btnR4_1Fail, 
                 ref lblR4_1Cost, ref pR4_1Works, ref edR4_1Comments);
             SetItem("R4_1", "AF - Cost");
         }

         /// <summary>
         /// Handles the R4_1 AF - Timing button.
         /// </summary>
         protected void btnR4_1AFTiming_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_1", ref btnR4_1AFTiming, ref btnR4_1Pass, ref btnR4_1NA, ref btnR4_1NI, 
                 ref btnR4_1AFCost, ref btnR4_1AFTiming, ref btnR4_1AFResident, ref btnR4_1AFPhysical, ref btnR4_1Fail, 
                 ref lblR4_1Cost, ref pR4_1Works, ref edR4_1Comments);
             SetItem("R4_1", "AF - Timing");
         }

         /// <summary>
         /// Handles the R4_1 AF - Resident button.
         /// </summary>
         protected void btnR4_1AFResident_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_1", ref btnR4_1AFResident, ref btnR4_1Pass, ref btnR4_1NA, ref btnR4_1NI, 
                 ref btnR4_1AFCost, ref btnR4_1AFTiming, ref btnR4_1AFResident, ref btnR4_1AFPhysical, ref btnR4_1Fail, 
                 ref lblR4_1Cost, ref pR4_1Works, ref edR4_1Comments);
             SetItem("R4_1", "AF - Resident");
         }

         /// <summary>
         /// Handles the R4_1 AF - Physical button.
         /// </summary>
         protected void btnR4_1AFPhysical_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_1", ref btnR4_1AFPhysical, ref btnR4_1Pass, ref btnR4_1NA, ref btnR4_1NI, 
                 ref btnR4_1AFCost, ref btnR4_1AFTiming, ref btnR4_1AFResident, ref btnR4_1AFPhysical, ref btnR4_1Fail, 
                 ref lblR4_1Cost, ref pR4_1Works, ref edR4_1Comments);
             SetItem("R4_1", "AF - Physical");
         }

         /// <summary>
         /// Handles the R4_1 Fail button.
         /// </summary>
         protected void btnR4_1Fail_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_1", ref btnR4_1Fail, ref btnR4_1Pass, ref btnR4_1NA, ref btnR4_1NI, 
                 ref btnR4_1AFCost, ref btnR4_1AFTiming, ref btnR4_1AFResident, ref btnR4_1AFPhysical, ref btnR4_1Fail, 
                 ref lblR4_1Cost, ref pR4_1Works, ref edR4_1Comments);
             SetItem("R4_1", "Fail");
         }

         /// <summary>
         /// Handles a change to the R4_1 works picker.
         /// </summary>
         protected void pR4_1Works_SelectedIndexChanged(object sender, EventArgs e)
         {
             // Forwards the chosen entry text of pR4_1Works with lblR4_1Cost.
             Works_SelectedIndexChanged("R4_1", pR4_1Works.Items[pR4_1Works.SelectedIndex], ref lblR4_1Cost);
             SetItem("R4_1");
         }

         /// <summary>
         /// The R4_2 handlers use the same layout with the R4_2 names.
         /// </summary>
         protected void btnR4_2Pass_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR4_2Pass fills the first and the second button slots.
             Compliance_ButtonClicked("R4_2", ref btnR4_2Pass, ref btnR4_2Pass, ref btnR4_2NA, ref btnR4_2NI, 
                 ref btnR4_2AFCost, ref btnR4_2AFTiming, ref btnR4_2AFResident, ref btnR4_2AFPhysical, ref btnR4_2Fail, 
                 ref lblR4_2Cost, ref pR4_2Works, ref edR4_2Comments);
             SetItem("R4_2", "Pass");
         }

         /// <summary>
         /// Handles the R4_2 Not Applicable button.
         /// </summary>
         protected void btnR4_2NA_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_2", ref btnR4_2NA, ref btnR4_2Pass, ref btnR4_2NA, ref btnR4_2NI, 
                 ref btnR4_2AFCost, ref btnR4_2AFTiming, ref btnR4_2AFResident, ref btnR4_2AFPhysical, ref btnR4_2Fail, 
                 ref lblR4_2Cost, ref pR4_2Works, ref edR4_2Comments);
             SetItem("R4_2", "Not Applicable");
         }

         /// <summary>
         /// Handles the R4_2 No Information button.
         /// </summary>
         protected void btnR4_2NI_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_2", ref btnR4_2NI, ref btnR4_2Pass, ref btnR4_2NA, ref btnR4_2NI, 
                 ref btnR4_2AFCost, ref btnR4_2AFTiming, ref btnR4_2AFResident, ref btnR4_2AFPhysical, ref btnR4_2Fail, 
                 ref lblR4_2Cost, ref pR4_2Works, ref edR4_2Comments);
             SetItem("R4_2", "No Information");
         }

         /// <summary>
         /// Handles the R4_2 AF - Cost button.
         /// </summary>
         protected void btnR4_2AFCost_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_2", ref btnR4_2AFCost, ref btnR4_2Pass, ref btnR4_2NA, ref btnR4_2NI, 
                 ref btnR4_2AFCost, ref btnR4_2AFTiming, ref btnR4_2AFResident, ref btnR4_2AFPhysical, ref btnR4_2Fail, 
                 ref lblR4_2Cost, ref pR4_2Works, ref edR4_2Comments);
             SetItem("R4_2", "AF - Cost");
         }

         /// <summary>
         /// Handles the R4_2 AF - Timing button.
         /// </summary>
         protected void btnR4_2AFTiming_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_2", ref btnR4_2AFTiming, ref btnR4_2Pass, ref btnR4_2NA, ref btnR4_2NI, 
                 ref btnR4_2AFCost, ref btnR4_2AFTiming, ref btnR4_2AFResident, ref btnR4_2AFPhysical, ref btnR4_2Fail, 
                 ref lblR4_2Cost, ref pR4_2Works, ref edR4_2Comments);
             SetItem("R4_2", "AF - Timing");
         }

         /// <summary>
         /// Handles the R4_2 AF - Resident button.
         /// </summary>
         protected void btnR4_2AFResident_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_2", ref btnR4_2AFResident, ref btnR4_2Pass, ref btnR4_2NA, ref btnR4_2NI, 
                 ref btnR4_2AFCost, ref btnR4_2AFTiming, ref btnR4_2AFResident, ref btnR4_2AFPhysical, ref btnR4_2Fail, 
                 ref lblR4_2Cost, ref pR4_2Works, ref edR4_2Comments);
             SetItem("R4_2", "AF - Resident");
         }

         /// <summary>
         /// Handles the R4_2 AF - Physical button.
         /// </summary>
         protected void btnR4_2AFPhysical_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_2", ref btnR4_2AFPhysical, ref btnR4_2Pass, ref btnR4_2NA, ref btnR4_2NI, 
                 ref btnR4_2AFCost, ref btnR4_2AFTiming, ref btnR4_2AFResident, ref btnR4_2AFPhysical, ref btnR4_2Fail, 
                 ref lblR4_2Cost, ref pR4_2Works, ref edR4_2Comments);
             SetItem("R4_2", "AF - Physical");
         }

         /// <summary>
         /// Handles the R4_2 Fail button.
         /// </summary>
         protected void btnR4_2Fail_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_2", ref btnR4_2Fail, ref btnR4_2Pass, ref btnR4_2NA, ref btnR4_2NI, 
                 ref btnR4_2AFCost, ref btnR4_2AFTiming, ref btnR4_2AFResident, ref btnR4_2AFPhysical, ref btnR4_2Fail, 
                 ref lblR4_2Cost, ref pR4_2Works, ref edR4_2Comments);
             SetItem("R4_2", "Fail");
         }

         /// <summary>
         /// Handles a change to the R4_2 works picker.
         /// </summary>
         protected void pR4_2Works_SelectedIndexChanged(object sender, EventArgs e)
         {
             Works_SelectedIndexChanged("R4_2", pR4_2Works.Items[pR4_2Works.SelectedIndex], ref lblR4_2Cost);
             SetItem("R4_2");
         }

         /// <summary>
         /// Next come the R4_4 handlers. The codes jump from R4_2 to R4_4 with no R4_3 handlers in
         /// between.
         /// </summary>
         protected void btnR4_4Pass_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR4_4Pass fills the first and the second button slots.
             Compliance_ButtonClicked("R4_4", ref btnR4_4Pass, ref btnR4_4Pass, ref btnR4_4NA, ref btnR4_4NI, 
                 ref btnR4_4AFCost, ref btnR4_4AFTiming, ref btnR4_4AFResident, ref btnR4_4AFPhysical, ref btnR4_4Fail, 
                 ref lblR4_4Cost, ref pR4_4Works, ref edR4_4Comments);
             SetItem("R4_4", "Pass");
         }

         /// <summary>
         /// Handles the R4_4 Not Applicable button.
         /// </summary>
         protected void btnR4_4NA_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_4", ref btnR4_4NA, ref btnR4_4Pass, ref btnR4_4NA, ref btnR4_4NI, 
                 ref btnR4_4AFCost, ref btnR4_4AFTiming, ref btnR4_4AFResident, ref btnR4_4AFPhysical, ref btnR4_4Fail, 
                 ref lblR4_4Cost, ref pR4_4Works, ref edR4_4Comments);
             SetItem("R4_4", "Not Applicable");
         }

         /// <summary>
         /// Handles the R4_4 No Information button.
         /// </summary>
         protected void btnR4_4NI_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_4", ref btnR4_4NI, ref btnR4_4Pass, ref btnR4_4NA, ref btnR4_4NI, 
                 ref btnR4_4AFCost, ref btnR4_4AFTiming, ref btnR4_4AFResident, ref btnR4_4AFPhysical, ref btnR4_4Fail, 
                 ref lblR4_4Cost, ref pR4_4Works, ref edR4_4Comments);
             SetItem("R4_4", "No Information");
         }

         /// <summary>
         /// Handles the R4_4 AF - Cost button.
         /// </summary>
         protected void btnR4_4AFCost_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_4", ref btnR4_4AFCost, ref btnR4_4Pass, ref btnR4_4NA, ref btnR4_4NI, 
                 ref btnR4_4AFCost, ref btnR4_4AFTiming, ref btnR4_4AFResident, ref btnR4_4AFPhysical, ref btnR4_4Fail, 
                 ref lblR4_4Cost, ref pR4_4Works, ref edR4_4Comments);
             SetItem("R4_4", "AF - Cost");
         }

         /// <summary>
         /// Handles the R4_4 AF - Timing button.
         /// </summary>
         protected void btnR4_4AFTiming_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_4", ref btnR4_4AFTiming, ref btnR4_4Pass, ref btnR4_4NA, ref btnR4_4NI, 
                 ref btnR4_4AFCost, ref btnR4_4AFTiming, ref btnR4_4AFResident, ref btnR4_4AFPhysical, ref btnR4_4Fail, 
                 ref lblR4_4Cost, ref pR4_4Works, ref edR4_4Comments);
             SetItem("R4_4", "AF - Timing");
         }

         /// <summary>
         /// Handles the R4_4 AF - Resident button.
         /// </summary>
         protected void btnR4_4AFResident_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_4", ref btnR4_4AFResident, ref btnR4_4Pass, ref btnR4_4NA, ref btnR4_4NI, 
                 ref btnR4_4AFCost, ref btnR4_4AFTiming, ref btnR4_4AFResident, ref btnR4_4AFPhysical, ref btnR4_4Fail, 
                 ref lblR4_4Cost, ref pR4_4Works, ref edR4_4Comments);
             SetItem("R4_4", "AF - Resident");
         }

         /// <summary>
         /// Handles the R4_4 AF - Physical button.
         /// </summary>
         protected void btnR4_4AFPhysical_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_4", ref btnR4_4AFPhysical, ref btnR4_4Pass, ref btnR4_4NA, ref btnR4_4NI, 
                 ref btnR4_4AFCost, ref btnR4_4AFTiming, ref btnR4_4AFResident, ref btnR4_4AFPhysical, ref btnR4_4Fail, 
                 ref lblR4_4Cost, ref pR4_4Works, ref edR4_4Comments);
             SetItem("R4_4", "AF - Physical");
         }

         /// <summary>
         /// Handles the R4_4 Fail button.
         /// </summary>
         protected void btnR4_4Fail_OnButtonClicked(object sender, EventArgs e)
         {
             Compliance_ButtonClicked("R4_4", ref btnR4_4Fail, ref btnR4_4Pass, ref btnR4_4NA, ref btnR4_4NI, 
                 ref btnR4_4AFCost, ref btnR4_4AFTiming, ref btnR4_4AFResident, ref btnR4_4AFPhysical, ref btnR4_4Fail, 
                 ref lblR4_4Cost, ref pR4_4Works, ref edR4_4Comments);
             SetItem("R4_4", "Fail");
         }

         /// <summary>
         /// Handles a change to the R4_4 works picker.
         /// </summary>
         protected void pR4_4Works_SelectedIndexChanged(object sender, EventArgs e)
         {
             Works_SelectedIndexChanged("R4_4", pR4_4Works.Items[pR4_4Works.SelectedIndex], ref lblR4_4Cost);
             SetItem("R4_4");
         }

         /// <summary>
         /// The R4_8 handlers follow the same pattern with the R4_8 controls.
         /// </summary>
         protected void btnR4_8Pass_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR4_8Pass fills the first and the second button slots.
             Compliance_ButtonClicked("R4_8", ref btnR4_8Pass, ref btnR4_8Pass, ref btnR4_8NA, ref btnR4_8NI, 
                 ref btnR4_8AFCost, ref btnR4_8AFTiming, ref btnR4_8AFResident, ref btnR4_8AFPhysical, ref btnR4_8Fail, 
                 ref lblR4_8Cost, ref pR4_8Works, ref edR4_8Comments);
             // Sends "R4_8" with "Pass".
             SetItem("R4_8", "Pass");
         }

         /// <summary>
         /// Handles the R4_8 Not Applicable button.
         /// </summary>
         protected void btnR4_8NA_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR4_8NA fills the first and the third button slots.
             Compliance_ButtonClicked("R4_8", ref btnR4_8NA, ref btnR4_8Pass, ref btnR4_8NA, ref btnR4_8NI, 
                 ref btnR4_8AFCost, ref btnR4_8AFTiming, ref btnR4_8AFResident, ref btnR4_8AFPhysical, ref btnR4_8Fail, 
                 ref lblR4_8Cost, ref pR4_8Works, ref edR4_8Comments);
             SetItem("R4_8", "Not Applicable");
         }

         /// <summary>
         /// Handles the R4_8 No Information button.
         /// </summary>
         protected void btnR4_8NI_OnButtonClicked(object sender, EventArgs e)
         {
             // btnR4_8NI fills the first and the fourth button slots. The label, picker and editor
             // are the R4_8 ones.
             Compliance_ButtonClicked("R4_8", ref btnR4_8NI, ref btnR4_8Pass, ref btnR4_8NA, ref btnR4_8NI, 
                 ref btnR4_8AFCost, ref btnR4_8AFTiming, ref btnR4_8AFResident, ref btnR4_8AFPhysical, ref btnR4_8Fail, 
                 ref lblR4_8Cost, ref pR4_8Works, ref edR4_8Comments);
             // Sends "R4_8" with "No Information", the same literal the other NI handlers use.
             SetItem("R4_8", "No Information");
         }
     }
 }
