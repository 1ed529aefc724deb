/*
 * Wires up the R7_4 to R7_9 checklist rows, the calculate, save and test buttons, four persisted
 * display settings, text translation helpers and grid lookup for a multi-part WHQS assessment
 * page. Each outcome button handler passes the shared Compliance_ButtonClicked helper the clicked
 * button plus that item's eight outcome buttons, cost label, works picker and comments editor. It
 * then calls SetItem with the item's field name and an outcome string. Works pickers go through
 * Works_SelectedIndexChanged and then SetItem with the field name alone. The settings are kept as
 * strings in Application.Current.Properties, and FindGridContent and FindGridRowNumber turn the
 * current part and a field name into a grid and a row offset.
 */
using Rg.Plugins.Popup.Services;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core.Modules;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Media;

namespace DralaVio.Pages
{
    public partial class ModuleWHQSPage : ContentPage
    {
        /// <summary>
        /// Reads the chosen entry by indexing Items with SelectedIndex, so it relies on
        /// SelectedIndex being a valid index (0 or more) whenever the event fires.
        /// Works_SelectedIndexChanged receives the selected text, not the index, together with the
        /// item's cost label.
        /// </summary>
        protected void pR7_4Works_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            Works_SelectedIndexChanged("R7_4", pR7_4Works.Items[pR7_4Works.SelectedIndex], ref lblR7_4Cost);
            // SetItem gets only the field name here, unlike the outcome buttons, which also pass
            // the outcome text. It runs after the helper has handled the new works choice.
            SetItem("R7_4");
        }

        /// <summary>
        /// The first ref argument is the button that was clicked. The next eight are the item's
        /// whole outcome set in the fixed order Pass, NA, NI, AFCost, AFTiming, AFResident,
        /// AFPhysical, Fail, so the clicked button appears twice. Adding an outcome means extending
        /// this argument list in every handler of every item.
        /// </summary>
        protected void btnR7_5Pass_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_5", ref btnR7_5Pass, ref btnR7_5Pass, ref btnR7_5NA, ref btnR7_5NI,
                                        ref btnR7_5AFCost, ref btnR7_5AFTiming, ref btnR7_5AFResident, ref btnR7_5AFPhysical,
                                        ref btnR7_5Fail, ref lblR7_5Cost, ref pR7_5Works, ref edR7_5Comments);
            // The literal passed to SetItem is the recorded outcome. The eight R7_5 handlers use
            // "Pass", "Not Applicable", "No Information", "AF - Cost", "AF - Timing", "AF -
            // Resident", "AF - Physical" and "Fail", and the same eight strings recur for each
            // item in this file.
            SetItem("R7_5", "Pass");
        }

        /// <summary>
        /// The only argument that differs from the Pass handler is the leading button, NA here; the
        /// rest of the list is identical.
        /// </summary>
        protected void btnR7_5NA_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_5", ref btnR7_5NA, ref btnR7_5Pass, ref btnR7_5NA, ref btnR7_5NI,
                                        ref btnR7_5AFCost, ref btnR7_5AFTiming, ref btnR7_5AFResident, ref btnR7_5AFPhysical,
                                        ref btnR7_5Fail, ref lblR7_5Cost, ref pR7_5Works, ref edR7_5Comments);
            // The NA button records the spelled-out "Not Applicable", not its abbreviation.
            SetItem("R7_5", "Not Applicable");
        }

        protected void btnR7_5NI_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_5", ref btnR7_5NI, ref btnR7_5Pass, ref btnR7_5NA, ref btnR7_5NI,
                                        ref btnR7_5AFCost, ref btnR7_5AFTiming, ref btnR7_5AFResident, ref btnR7_5AFPhysical,
                                        ref btnR7_5Fail, ref lblR7_5Cost, ref pR7_5Works, ref edR7_5Comments);
            // Likewise the NI button records "No Information".
            SetItem("R7_5", "No Information");
        }

        /// <summary>
        /// The four AF handlers follow the same pattern. Each records "AF - " followed by its
        /// reason: Cost, Timing, Resident or Physical.
        /// </summary>
        protected void btnR7_5AFCost_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_5", ref btnR7_5AFCost, ref btnR7_5Pass, ref btnR7_5NA, ref btnR7_5NI,
                                        ref btnR7_5AFCost, ref btnR7_5AFTiming, ref btnR7_5AFResident, ref btnR7_5AFPhysical,
                                        ref btnR7_5Fail, ref lblR7_5Cost, ref pR7_5Works, ref edR7_5Comments);
            SetItem("R7_5", "AF - Cost");
        }
        protected void btnR7_5AFTiming_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_5", ref btnR7_5AFTiming, ref btnR7_5Pass, ref btnR7_5NA, ref btnR7_5NI,
                                        ref btnR7_5AFCost, ref btnR7_5AFTiming, ref btnR7_5AFResident, ref btnR7_5AFPhysical,
                                        ref btnR7_5Fail, ref lblR7_5Cost, ref pR7_5Works, ref edR7_5Comments);
            SetItem("R7_5", "AF - Timing");
        }
        protected void btnR7_5AFResident_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_5", ref btnR7_5AFResident, ref btnR7_5Pass, ref btnR7_5NA, ref btnR7_5NI,
                                        ref btnR7_5AFCost, ref btnR7_5AFTiming, ref btnR7_5AFResident, ref btnR7_5AFPhysical,
                                        ref btnR7_5Fail, ref lblR7_5Cost, ref pR7_5Works, ref edR7_5Comments);
            SetItem("R7_5", "AF - Resident");
        }
        protected void btnR7_5AFPhysical_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_5", ref btnR7_5AFPhysical, ref btnR7_5Pass, ref btnR7_5NA, ref btnR7_5NI,
                                        ref btnR7_5AFCost, ref btnR7_5AFTiming, ref btnR7_5AFResident, ref btnR7_5AFPhysical,
                                        ref btnR7_5Fail, ref lblR7_5Cost, ref pR7_5Works, ref edR7_5Comments);
            SetItem("R7_5", "AF - Physical");
        }
        /// <summary>
        /// Fail is last in the fixed button order and records "Fail".
        /// </summary>
        protected void btnR7_5Fail_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_5", ref btnR7_5Fail, ref btnR7_5Pass, ref btnR7_5NA, ref btnR7_5NI,
                                        ref btnR7_5AFCost, ref btnR7_5AFTiming, ref btnR7_5AFResident, ref btnR7_5AFPhysical,
                                        ref btnR7_5Fail, ref lblR7_5Cost, ref pR7_5Works, ref edR7_5Comments);
            SetItem("R7_5", "Fail");
        }
        /// <summary>
        /// Same precondition as the R7_4 picker: pR7_5Works must have a valid SelectedIndex when
        /// this fires.
        /// </summary>
        protected void pR7_5Works_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            Works_SelectedIndexChanged("R7_5", pR7_5Works.Items[pR7_5Works.SelectedIndex], ref lblR7_5Cost);
            SetItem("R7_5");
        }

        /// <summary>
        /// The R7_6 handlers repeat the R7_5 set using only R7_6 controls. The field name string
        /// and every control name in a call must refer to the same item, since the helper and
        /// SetItem receive both.
        /// </summary>
        protected void btnR7_6Pass_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_6", ref btnR7_6Pass, ref btnR7_6Pass, ref btnR7_6NA, ref btnR7_6NI,
                                        ref btnR7_6AFCost, ref btnR7_6AFTiming, ref btnR7_6AFResident, ref btnR7_6AFPhysical,
                                        ref btnR7_6Fail, ref lblR7_6Cost, ref pR7_6Works, ref edR7_6Comments);
            SetItem("R7_6", "Pass");
        }

        protected void btnR7_6NA_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_6", ref btnR7_6NA, ref btnR7_6Pass, ref btnR7_6NA, ref btnR7_6NI,
                                        ref btnR7_6AFCost, ref btnR7_6AFTiming, ref btnR7_6AFResident, ref btnR7_6AFPhysical,
                                        ref btnR7_6Fail, ref lblR7_6Cost, ref pR7_6Works, ref edR7_6Comments);
            SetItem("R7_6", "Not Applicable");
        }

        protected void btnR7_6NI_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_6", ref btnR7_6NI, ref btnR7_6Pass, ref btnR7_6NA, ref btnR7_6NI,
                                        ref btnR7_6AFCost, ref btnR7_6AFTiming, ref btnR7_6AFResident, ref btnR7_6AFPhysical,
                                        ref btnR7_6Fail, ref lblR7_6Cost, ref pR7_6Works, ref edR7_6Comments);
            SetItem("R7_6", "No Information");
        }

        protected void btnR7_6AFCost_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_6", ref btnR7_6AFCost, ref btnR7_6Pass, ref btnR7_6NA, ref btnR7_6NI,
                                        ref btnR7_6AFCost, ref btnR7_6AFTiming, ref btnR7_6AFResident, ref btnR7_6AFPhysical,
                                        ref btnR7_6Fail, ref lblR7_6Cost, ref pR7_6Works, ref edR7_6Comments);
            SetItem("R7_6", "AF - Cost");
        }
        protected void btnR7_6AFTiming_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_6", ref btnR7_6AFTiming, ref btnR7_6Pass, ref btnR7_6NA, ref btnR7_6NI,
                                        ref btnR7_6AFCost, ref btnR7_6AFTiming, ref btnR7_6AFResident, ref btnR7_6AFPhysical,
                                        ref btnR7_6Fail, ref lblR7_6Cost, ref pR7_6Works, ref edR7_6Comments);
            SetItem("R7_6", "AF - Timing");
        }
        protected void btnR7_6AFResident_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_6", ref btnR7_6AFResident, ref btnR7_6Pass, ref btnR7_6NA, ref btnR7_6NI,
                                        ref btnR7_6AFCost, ref btnR7_6AFTiming, ref btnR7_6AFResident, ref btnR7_6AFPhysical,
                                        ref btnR7_6Fail, ref lblR7_6Cost, ref pR7_6Works, ref edR7_6Comments);
            SetItem("R7_6", "AF - Resident");
        }
        protected void btnR7_6AFPhysical_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_6", ref btnR7_6AFPhysical, ref btnR7_6Pass, ref btnR7_6NA, ref btnR7_6NI,
                                        ref btnR7_6AFCost, ref btnR7_6AFTiming, ref btnR7_6AFResident, ref btnR7_6AFPhysical,
                                        ref btnR7_6Fail, ref lblR7_6Cost, ref pR7_6Works, ref edR7_6Comments);
            SetItem("R7_6", "AF - Physical");
        }
        protected void btnR7_6Fail_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_6", ref btnR7_6Fail, ref btnR7_6Pass, ref btnR7_6NA, ref btnR7_6NI,
                                        ref btnR7_6AFCost, ref btnR7_6AFTiming, ref btnR7_6AFResident, ref btnR7_6AFPhysical,
                                        ref btnR7_6Fail, ref lblR7_6Cost, ref pR7_6Works, ref edR7_6Comments);
            SetItem("R7_6", "Fail");
        }
        /// <summary>
        /// Picker handler for R7_6; it reads the selected text through SelectedIndex just as the
        /// R7_4 picker does.
        /// </summary>
        protected void pR7_6Works_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            Works_SelectedIndexChanged("R7_6", pR7_6Works.Items[pR7_6Works.SelectedIndex], ref lblR7_6Cost);
            SetItem("R7_6");
        }

        /// <summary>
        /// R7_8 follows the same pattern with its own controls. The items handled here run R7_4,
        /// R7_5, R7_6, R7_8, R7_9, which matches the order in FindGridRowNumber, where they take
        /// positions 2 to 6.
        /// </summary>
        protected void btnR7_8Pass_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_8", ref btnR7_8Pass, ref btnR7_8Pass, ref btnR7_8NA, ref btnR7_8NI,
                                        ref btnR7_8AFCost, ref btnR7_8AFTiming, ref btnR7_8AFResident, ref btnR7_8AFPhysical,
                                        ref btnR7_8Fail, ref lblR7_8Cost, ref pR7_8Works, ref edR7_8Comments);
            SetItem("R7_8", "Pass");
        }

        protected void btnR7_8NA_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_8", ref btnR7_8NA, ref btnR7_8Pass, ref btnR7_8NA, ref btnR7_8NI,
                                        ref btnR7_8AFCost, ref btnR7_8AFTiming, ref btnR7_8AFResident, ref btnR7_8AFPhysical,
                                        ref btnR7_8Fail, ref lblR7_8Cost, ref pR7_8Works, ref edR7_8Comments);
            SetItem("R7_8", "Not Applicable");
        }

        protected void btnR7_8NI_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_8", ref btnR7_8NI, ref btnR7_8Pass, ref btnR7_8NA, ref btnR7_8NI,
                                        ref btnR7_8AFCost, ref btnR7_8AFTiming, ref btnR7_8AFResident, ref btnR7_8AFPhysical,
                                        ref btnR7_8Fail, ref lblR7_8Cost, ref pR7_8Works, ref edR7_8Comments);
            SetItem("R7_8", "No Information");
        }

        protected void btnR7_8AFCost_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_8", ref btnR7_8AFCost, ref btnR7_8Pass, ref btnR7_8NA, ref btnR7_8NI,
                                        ref btnR7_8AFCost, ref btnR7_8AFTiming, ref btnR7_8AFResident, ref btnR7_8AFPhysical,
                                        ref btnR7_8Fail, ref lblR7_8Cost, ref pR7_8Works, ref edR7_8Comments);
            SetItem("R7_8", "AF - Cost");
        }
        protected void btnR7_8AFTiming_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_8", ref btnR7_8AFTiming, ref btnR7_8Pass, ref btnR7_8NA, ref btnR7_8NI,
                                        ref btnR7_8AFCost, ref btnR7_8AFTiming, ref btnR7_8AFResident, ref btnR7_8AFPhysical,
                                        ref btnR7_8Fail, ref lblR7_8Cost, ref pR7_8Works, ref edR7_8Comments);
            SetItem("R7_8", "AF - Timing");
        }
        protected void btnR7_8AFResident_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_8", ref btnR7_8AFResident, ref btnR7_8Pass, ref btnR7_8NA, ref btnR7_8NI,
                                        ref btnR7_8AFCost, ref btnR7_8AFTiming, ref btnR7_8AFResident, ref btnR7_8AFPhysical,
                                        ref btnR7_8Fail, ref lblR7_8Cost, ref pR7_8Works, ref edR7_8Comments);
            SetItem("R7_8", "AF - Resident");
        }
        protected void btnR7_8AFPhysical_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_8", ref btnR7_8AFPhysical, ref btnR7_8Pass, ref btnR7_8NA, ref btnR7_8NI,
                                        ref btnR7_8AFCost, ref btnR7_8AFTiming, ref btnR7_8AFResident, ref btnR7_8AFPhysical,
                                        ref btnR7_8Fail, ref lblR7_8Cost, ref pR7_8Works, ref edR7_8Comments);
            SetItem("R7_8", "AF - Physical");
        }
        protected void btnR7_8Fail_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_8", ref btnR7_8Fail, ref btnR7_8Pass, ref btnR7_8NA, ref btnR7_8NI,
                                        ref btnR7_8AFCost, ref btnR7_8AFTiming, ref btnR7_8AFResident, ref btnR7_8AFPhysical,
                                        ref btnR7_8Fail, ref lblR7_8Cost, ref pR7_8Works, ref edR7_8Comments);
            SetItem("R7_8", "Fail");
        }
        /// <summary>
        /// Picker handler for R7_8, with the same valid-index precondition on pR7_8Works.
        /// </summary>
        protected void pR7_8Works_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            Works_SelectedIndexChanged("R7_8", pR7_8Works.Items[pR7_8Works.SelectedIndex], ref lblR7_8Cost);
            SetItem("R7_8");
        }

        /// <summary>
        /// R7_9 is the last item handled here. Its position 6 in FindGridRowNumber gives row 21.
        /// </summary>
        protected void btnR7_9Pass_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_9", ref btnR7_9Pass, ref btnR7_9Pass, ref btnR7_9NA, ref btnR7_9NI,
                                        ref btnR7_9AFCost, ref btnR7_9AFTiming, ref btnR7_9AFResident, ref btnR7_9AFPhysical,
                                        ref btnR7_9Fail, ref lblR7_9Cost, ref pR7_9Works, ref edR7_9Comments);
            SetItem("R7_9", "Pass");
        }

        protected void btnR7_9NA_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_9", ref btnR7_9NA, ref btnR7_9Pass, ref btnR7_9NA, ref btnR7_9NI,
                                        ref btnR7_9AFCost, ref btnR7_9AFTiming, ref btnR7_9AFResident, ref btnR7_9AFPhysical,
                                        ref btnR7_9Fail, ref lblR7_9Cost, ref pR7_9Works, ref edR7_9Comments);
            SetItem("R7_9", "Not Applicable");
        }

        protected void btnR7_9NI_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_9", ref btnR7_9NI, ref btnR7_9Pass, ref btnR7_9NA, ref btnR7_9NI,
                                        ref btnR7_9AFCost, ref btnR7_9AFTiming, ref btnR7_9AFResident, ref btnR7_9AFPhysical,
                                        ref btnR7_9Fail, ref lblR7_9Cost, ref pR7_9Works, ref edR7_9Comments);
            SetItem("R7_9", "No Information");
        }

        protected void btnR7_9AFCost_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_9", ref btnR7_9AFCost, ref btnR7_9Pass, ref btnR7_9NA, ref btnR7_9NI,
                                        ref btnR7_9AFCost, ref btnR7_9AFTiming, ref btnR7_9AFResident, ref btnR7_9AFPhysical,
                                        ref btnR7_9Fail, ref lblR7_9Cost, ref pR7_9Works, ref edR7_9Comments);
            SetItem("R7_9", "AF - Cost");
        }
        protected void btnR7_9AFTiming_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_9", ref btnR7_9AFTiming, ref btnR7_9Pass, ref btnR7_9NA, ref btnR7_9NI,
                                        ref btnR7_9AFCost, ref btnR7_9AFTiming, ref btnR7_9AFResident, ref btnR7_9AFPhysical,
                                        ref btnR7_9Fail, ref lblR7_9Cost, ref pR7_9Works, ref edR7_9Comments);
            SetItem("R7_9", "AF - Timing");
        }
        protected void btnR7_9AFResident_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_9", ref btnR7_9AFResident, ref btnR7_9Pass, ref btnR7_9NA, ref btnR7_9NI,
                                        ref btnR7_9AFCost, ref btnR7_9AFTiming, ref btnR7_9AFResident, ref btnR7_9AFPhysical,
                                        ref btnR7_9Fail, ref lblR7_9Cost, ref pR7_9Works, ref edR7_9Comments);
            SetItem("R7_9", "AF - Resident");
        }
        protected void btnR7_9AFPhysical_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_9", ref btnR7_9AFPhysical, ref btnR7_9Pass, ref btnR7_9NA, ref btnR7_9NI,
                                        ref btnR7_9AFCost, ref btnR7_9AFTiming, ref btnR7_9AFResident, ref btnR7_9AFPhysical,
                                        ref btnR7_9Fail, ref lblR7_9Cost, ref pR7_9Works, ref edR7_9Comments);
            SetItem("R7_9", "AF - Physical");
        }
        protected void btnR7_9Fail_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            Compliance_ButtonClicked("R7_9", ref btnR7_9Fail, ref btnR7_9Pass, ref btnR7_9NA, ref btnR7_9NI,
                                        ref btnR7_9AFCost, ref btnR7_9AFTiming, ref btnR7_9AFResident, ref btnR7_9AFPhysical,
                                        ref btnR7_9Fail, ref lblR7_9Cost, ref pR7_9Works, ref edR7_9Comments);
            SetItem("R7_9", "Fail");
        }
        /// <summary>
        /// Picker handler for R7_9, with the same valid-index precondition on pR7_9Works.
        /// </summary>
        protected void pR7_9Works_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            Works_SelectedIndexChanged("R7_9", pR7_9Works.Items[pR7_9Works.SelectedIndex], ref lblR7_9Cost);
            SetItem("R7_9");
        }


        /// <summary>
        /// Runs CalculateWHQS first. Only when it returns true does the handler read
        /// objData.Compliant, which selects the translation key "CalculateWHQS_Compliant" or
        /// "CalculateWHQS_NonCompliant". A false return shows nothing from this handler.
        /// </summary>
        protected void btnCalculate_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            if (CalculateWHQS())
            {
                string strText;
                if (objData.Compliant)
                {
                    strText = "CalculateWHQS_Compliant";
                }
                else
                {
                    strText = "CalculateWHQS_NonCompliant";
                }
                // The key is translated with the current WelshLanguage setting before display, so
                // the message follows the language stored in the application properties at the
                // moment of the click.
                UserInterface.Alert(objModule.TranslateText(WelshLanguage, strText), true);
            }
        }

        /// <summary>
        /// Only a true result from SaveWHQS leads on to the refresh and navigation. A false one
        /// leaves this page on screen.
        /// </summary>
        protected void btnSave_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            if (SaveWHQS())
            {
                // refresh address list
                if (General.AddressListShowStats)
                {
                    // The flag is set whenever stats are shown, even when no master page exists to
                    // refresh immediately. The direct refresh call below is guarded against a null
                    // MasterPage.
                    General.AddressListRefresh_SelectedItem = true;
                    if (UserInterface.MasterPage != null)
                    {
                        UserInterface.MasterPage.lvAddressList_RefreshSelectedItem();
                    }
                }
                // PopAsync is neither awaited nor checked, so the handler returns while the page
                // is still being removed from the navigation stack.
                Navigation.PopAsync();
            }
        }

        /// <summary>
        /// Calls TestButton_Select on the module, then shows the integer from FindLinkedSAPRating
        /// in an alert as "SAPRating = n", for example "SAPRating = 0".
        /// </summary>
        protected void btnTest_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            objModule.TestButton_Select();
            // The initial 0 is overwritten by the next line.
            int intAlphaRating = 0;
            intAlphaRating = objModule.FindLinkedSAPRating();
            UserInterface.Alert("SAPRating = " +intAlphaRating.ToString(), true);
        }

        /// <summary>
        /// Stored under "WHQS_WelshLanguage" as the text of bool.ToString, "True" or "False". The
        /// getter returns false when the key is absent, and Convert.ToBoolean parses the stored
        /// string back. A stored string that is not a true or false word makes it throw
        /// FormatException. Every read goes to the properties dictionary, so a change takes effect
        /// on the next translation call.
        /// </summary>
        public bool WelshLanguage
        {
            get
            {
                var blnResult = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("WHQS_WelshLanguage"))
                {
                    blnResult = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["WHQS_WelshLanguage"]);
                }
                return blnResult;
            }

            // Writes the string into the dictionary at once, then starts SavePropertiesAsync
            // without awaiting it, so persistence to storage finishes after the setter returns.
            // The other three settings use the same setter pattern.
            set
            {
                Xamarin.Forms.Application.Current.Properties["WHQS_WelshLanguage"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Same storage scheme under "WHQS_LargeText". Unlike the other three settings, it defaults
        /// to true when the key is absent.
        /// </summary>
        public bool LargeText
        {
            get
            {
                var blnResult = true;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("WHQS_LargeText"))
                {
                    blnResult = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["WHQS_LargeText"]);
                }
                return blnResult;
            }

            set
            {
                Xamarin.Forms.Application.Current.Properties["WHQS_LargeText"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Same scheme under "WHQS_ShowGlossary", defaulting to false.
        /// </summary>
        public bool ShowGlossary
        {
            get
            {
                var blnResult = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("WHQS_ShowGlossary"))
                {
                    blnResult = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["WHQS_ShowGlossary"]);
                }
                return blnResult;
            }

            set
            {
                Xamarin.Forms.Application.Current.Properties["WHQS_ShowGlossary"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Same scheme under "WHQS_ShowNext", defaulting to false.
        /// </summary>
        public bool ShowNext
        {
            get
            {
                var blnResult = false;
                if (Xamarin.Forms.Application.Current.Properties.ContainsKey("WHQS_ShowNext"))
                {
                    blnResult = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["WHQS_ShowNext"]);
                }
                return blnResult;
            }

            set
            {
                Xamarin.Forms.Application.Current.Properties["WHQS_ShowNext"] = value.ToString();
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Looks up strItemName through objModule.TranslateText with the current language. An empty
        /// result leaves the button's existing text unchanged, so items without a translation keep
        /// the text they already had.
        /// </summary>
        protected void TranslateButtonText(string strItemName, ref ButtonEx btn)
        {
            string strText = objModule.TranslateText(WelshLanguage, strItemName);
            if (strText != "")
            {
                btn.Text = strText;
            }
        }

        /// <summary>
        /// Same rule applied to an editor's placeholder: an empty translation keeps the current
        /// placeholder.
        /// </summary>
        protected void TranslateEditorPlaceholder(string strItemName, ref EditorEx ed)
        {
            string strText = objModule.TranslateText(WelshLanguage, strItemName);
            if (strText != "")
            {
                ed.Placeholder = strText;
            }
        }

        /// <summary>
        /// Same rule applied to a label's text: an empty translation keeps the current text.
        /// </summary>
        protected void TranslateLabelText(string strItemName, ref Label lbl)
        {
            string strText = objModule.TranslateText(WelshLanguage, strItemName);
            if (strText != "")
            {
                lbl.Text = strText;
            }
        }

        /// <summary>
        /// Adds three spaces on each side, so "Yes" becomes "   Yes   ". Existing padding is not
        /// checked, so a second call gives six spaces on each side. A null Text yields six spaces
        /// in total, since string concatenation treats null as empty.
        /// </summary>
        protected void PadLabel(ref Label lbl)
        {
            lbl.Text = "   " + lbl.Text + "   ";
        }


        /// <summary>
        /// Starts from objGridStart, so a part index matching none of the branches returns the
        /// start grid. Each listed WHQS.PartIndex value, including Part2b, maps to its own grid
        /// field.
        /// </summary>
        protected Grid FindGridContent()
        {
            Grid oGrid = objGridStart;
            if (intPartIndex == WHQS.PartIndex.Start)
            {
                oGrid = objGridStart;
            }
            else if (intPartIndex == WHQS.PartIndex.Part1)
            {
                oGrid = objGrid1;
            }
            else if (intPartIndex == WHQS.PartIndex.Part2)
            {
                oGrid = objGrid2;
            }
            else if (intPartIndex == WHQS.PartIndex.Part2b)
            {
                oGrid = objGrid2b;
            }
            else if (intPartIndex == WHQS.PartIndex.Part3)
            {
                oGrid = objGrid3;
            }
            else if (intPartIndex == WHQS.PartIndex.Part4)
            {
                oGrid = objGrid4;
            }
            else if (intPartIndex == WHQS.PartIndex.Part5)
            {
                oGrid = objGrid5;
            }
            else if (intPartIndex == WHQS.PartIndex.Part6)
            {
                oGrid = objGrid6;
            }
            else if (intPartIndex == WHQS.PartIndex.Part7)
            {
                oGrid = objGrid7;
            }
            else if (intPartIndex == WHQS.PartIndex.End)
            {
                oGrid = objGridEnd;
            }
            return oGrid;
        }

        /// <summary>
        /// Maps a field name to its position within its part, then returns 3 + position × 3. Items
        /// therefore sit three rows apart starting at row 6: position 1 gives 6, position 2 gives
        /// 9, and R7_9 at position 6 gives 21. Matching is exact and case-sensitive.
        /// </summary>
        protected int FindGridRowNumber(string strFieldname)
        {
            // Any name not listed keeps position 1 and so resolves to row 6, the same row as the
            // first item of a part.
            int intItemNo = 1;
            if (strFieldname == "R1_1")
            {
                intItemNo = 1;
            }
            else if (strFieldname == "R1_2")
            {
                intItemNo = 2;
            }
            else if (strFieldname == "R1_3")
            {
                intItemNo = 3;
            }
            else if (strFieldname == "R2_1")
            {
                intItemNo = 1;
            }
            else if (strFieldname == "R2_2")
            {
                intItemNo = 2;
            }
            else if (strFieldname == "R2_3")
            {
                intItemNo = 3;
            }
            else if (strFieldname == "R2_4")
            {
                intItemNo = 4;
            }
            else if (strFieldname == "R2_5")
            {
                intItemNo = 5;
            }
            else if (strFieldname == "R2_6")
            {
                intItemNo = 6;
            }
            else if (strFieldname == "R2_7")
            {
                intItemNo = 7;
            }
            else if (strFieldname == "R2_7a")
            {
                // R2_7a is slotted between R2_7 and R2_8 as position 8, which moves R2_8 to
                // position 9 and row 30.
                intItemNo = 8;
            }
            else if (strFieldname == "R2_8")
            {
                intItemNo = 9;
            }
            else if (strFieldname == "R2_9")
            {
                // Numbering restarts at R2_9, which is position 1 again (row 6) even though it
                // shares the R2 prefix with the items above.
                intItemNo = 1;
            }
            else if (strFieldname == "R2_10")
            {
                intItemNo = 2;
            }
            else if (strFieldname == "R2_11")
            {
                intItemNo = 3;
            }
            else if (strFieldname == "R2_12")
            {
                intItemNo = 4;
            }
            else if (strFieldname == "R2_13")
            {
                intItemNo = 5;
            }
            else if (strFieldname == "R2_14")
            {
                intItemNo = 6;
            }
            else if (strFieldname == "R2_15")
            {
                intItemNo = 7;
            }
            else if (strFieldname == "R2_17")
            {
                // R2_17 follows R2_15 directly as position 8, giving row 27.
                intItemNo = 8;
            }
            else if (strFieldname == "R3_1")
            {
                intItemNo = 1;
            }
            else if (strFieldname == "R3_2")
            {
                intItemNo = 2;
            }
            else if (strFieldname == "R3_3")
            {
                intItemNo = 3;
            }
            else if (strFieldname == "R3_4")
            {
                intItemNo = 4;
            }
            else if (strFieldname == "R3_5")
            {
                intItemNo = 5;
            }
            else if (strFieldname == "R3_10")
            {
                // R3_10 follows R3_5 as position 6, and R3_10a takes position 7 and row 24.
                intItemNo = 6;
            }
            else if (strFieldname == "R3_10a")
            {
                intItemNo = 7;
            }
            else if (strFieldname == "R4_1")
            {
                intItemNo = 1;
            }
            else if (strFieldname == "R4_2")
            {
                intItemNo = 2;
            }
            else if (strFieldname == "R4_4")
            {
                // In the R4 group, positions follow listing order rather than the number in the
                // name: R4_4 is 3, R4_8 is 4 and R4_10 is 6.
                intItemNo = 3;
            }
            else if (strFieldname == "R4_8")
            {
                intItemNo = 4;
            }
            else if (strFieldname == "R4_9")
            {
                intItemNo = 5;
            }
            else if (strFieldname == "R4_10")
            {
                intItemNo = 6;
            }
            else if (strFieldname == "R5_1")
            {
                // R5_1 is the only R5 name, at position 1 and row 6.
                intItemNo = 1;
            }
            else if (strFieldname == "R6_1")
            {
                // R6_1 to R6_8 map straight to positions 1 to 8, which are rows 6 to 27.
                intItemNo = 1;
            }
            else if (strFieldname == "R6_2")
            {
                intItemNo = 2;
            }
            else if (strFieldname == "R6_3")
            {
                intItemNo = 3;
            }
            else if (strFieldname == "R6_4")
            {
                intItemNo = 4;
            }
            else if (strFieldname == "R6_5")
            {
                intItemNo = 5;
            }
            else if (strFieldname == "R6_6")
            {
                intItemNo = 6;
            }
            else if (strFieldname == "R6_7")
            {
                intItemNo = 7;
            }
            else if (strFieldname == "R6_8")
            {
                intItemNo = 8;
            }
            else if (strFieldname == "R7_1")
            {
                // R7_1 is position 1 and R7_4 is position 2, so the R7 items handled in this file
                // occupy positions 2 to 6.
                intItemNo = 1;
            }
            else if (strFieldname == "R7_4")
            {
                intItemNo = 2;
            }
            else if (strFieldname == "R7_5")
            {
                intItemNo = 3;
            }
            else if (strFieldname == "R7_6")
            {
                intItemNo = 4;
            }
            else if (strFieldname == "R7_8")
            {
                intItemNo = 5;
            }
            else if (strFieldname == "R7_9")
            {
                intItemNo = 6;
            }
            // valid for all...
            return 3 + (intItemNo * 3);
        }
    }
}
