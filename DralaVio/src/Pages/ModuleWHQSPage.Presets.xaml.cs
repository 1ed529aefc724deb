/*
 * Fills in the WHQS survey's answers from a named preset, sets the survey date to now, and enables
 * or disables the compliance-override reason controls. A preset picked from an action sheet is
 * written into btnPreset's text, and btnPreset_Clicked reads that text back to decide which answer
 * handlers to call. Those handlers are called directly, in a fixed order, while the shared
 * intPartIndex field is stepped from Part1 to Part7. The index is then put back to its earlier
 * value and CalculateWHQS runs once at the end.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Modules;
using static DralaVio.Core.Modules.WHQS;
using DralaVio.Controls;
using DralaVio.ViewModels;
using DralaVio.Util;

namespace DralaVio.Pages
{
    public partial class ModuleWHQSPage : ContentPage
    {
        /// <summary>
        /// Runs as an async void event handler, so any exception, including one thrown while the
        /// preset is applied, is caught here and reported through Alert_ErrorMessage instead of
        /// escaping.
        /// </summary>
        protected async void btnPreset_OnButtonClicked(object sender, EventArgs e)
        {
            try
            {
                string strTitle = btnPreset.Text;

                // The button's current text is shown as the sheet's title, so once a preset has
                // been chosen the title names it.
                string strSelection = await UserInterface.ActionSheet_SelectBulleted("SELECT A PRESET", strTitle, new string[] { "(No Preset Applied)", "WHQS Compliant - House", "WHQS Compliant - Flat" });

                // A cancelled or dismissed sheet is filtered out by IsActionValid, and both the
                // button text and the answers stay untouched.
                if (UserInterface.IsActionValid(strSelection))
                {
                    // The text must be set before btnPreset_Clicked runs, because that method
                    // reads the preset from btnPreset.Text rather than taking it as an argument.
                    btnPreset.Text = strSelection;

                    btnPreset_Clicked();
                }
            }
            catch (Exception ex)
            {
                UserInterface.Alert_ErrorMessage("btnPreset_OnButtonClicked()", strClassName, ex.Message, ex.StackTrace);
            }
        }

        protected void btnPreset_Clicked()
        {
            // Saved so the part the user was on can be restored after the preset has stepped
            // through every part.
            PartIndex intPreviousPartIndex = intPartIndex;

            string strPreset = btnPreset.Text;

            // Text that matches none of the cases passes through the switch with no effect.
            switch (strPreset)
            {
                // Choosing no preset changes nothing, and answers set by an earlier preset stay as
                // they are.
                case "(No Preset Applied)":
                    break;

                case "WHQS Compliant - House":
                // House and Flat share most answers and differ only at R2_8, R2_9, R2_17 and R6_5.
                // House gives NA, NA, Pass, NA there, and Flat gives Pass, Pass, NA, Pass.
                case "WHQS Compliant - Flat":
                    // intPartIndex is switched before each group, so every handler runs under the
                    // part its prefix names. The handlers receive a fresh object and EventArgs as
                    // sender and arguments, not the real button.
                    intPartIndex = PartIndex.Part1;

                    btnR1_1Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR1_2Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR1_3Pass_OnButtonClicked(new object(), new EventArgs());

                    intPartIndex = PartIndex.Part2;

                    btnR2_1Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR2_2Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR2_3Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR2_4Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR2_5Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR2_6Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR2_7Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR2_7aPass_OnButtonClicked(new object(), new EventArgs());

                    // Both branches keep the same order: R2_8 runs while the index is still Part2,
                    // and the switch to Part2b comes before R2_9.
                    if (strPreset == "WHQS Compliant - House")
                    {
                        btnR2_8NA_OnButtonClicked(new object(), new EventArgs());

                        intPartIndex = PartIndex.Part2b;

                        btnR2_9NA_OnButtonClicked(new object(), new EventArgs());
                    }
                    else
                    {
                        btnR2_8Pass_OnButtonClicked(new object(), new EventArgs());

                        intPartIndex = PartIndex.Part2b;

                        btnR2_9Pass_OnButtonClicked(new object(), new EventArgs());
                    }

                    // Questions not called anywhere in this switch keep whatever answer they
                    // already had. These are R2_16, R3_6 to R3_9, R4_3, R4_5 to R4_7, R7_2, R7_3
                    // and R7_7.
                    btnR2_10Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR2_11Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR2_12Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR2_13Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR2_14Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR2_15Pass_OnButtonClicked(new object(), new EventArgs());

                    if (strPreset == "WHQS Compliant - House")
                    {
                        btnR2_17Pass_OnButtonClicked(new object(), new EventArgs());
                    }
                    else
                    {
                        btnR2_17NA_OnButtonClicked(new object(), new EventArgs());
                    }

                    intPartIndex = PartIndex.Part3;

                    btnR3_1Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR3_2Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR3_3Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR3_4Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR3_5Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR3_10Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR3_10aPass_OnButtonClicked(new object(), new EventArgs());

                    intPartIndex = PartIndex.Part4;

                    btnR4_1Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR4_2Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR4_4Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR4_8Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR4_9Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR4_10Pass_OnButtonClicked(new object(), new EventArgs());

                    intPartIndex = PartIndex.Part5;

                    btnR5_1Pass_OnButtonClicked(new object(), new EventArgs());

                    intPartIndex = PartIndex.Part6;

                    btnR6_1Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR6_2Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR6_3Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR6_4Pass_OnButtonClicked(new object(), new EventArgs());

                    if (strPreset == "WHQS Compliant - House")
                    {
                        btnR6_5NA_OnButtonClicked(new object(), new EventArgs());
                    }
                    else
                    {
                        btnR6_5Pass_OnButtonClicked(new object(), new EventArgs());
                    }

                    btnR6_6Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR6_7Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR6_8Pass_OnButtonClicked(new object(), new EventArgs());

                    intPartIndex = PartIndex.Part7;

                    btnR7_1Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR7_4Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR7_5Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR7_6Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR7_8Pass_OnButtonClicked(new object(), new EventArgs());
                    btnR7_9Pass_OnButtonClicked(new object(), new EventArgs());

                    // The index is restored before CalculateWHQS runs, so the page's current part
                    // is the one the user started from.
                    intPartIndex = intPreviousPartIndex;

                    CalculateWHQS();
                    break;
            }
        }

        protected void btnSurveyDate_OnButtonClicked(object sender, EventArgs e)
        {
            // Fills the survey date picker with the device's current local date and time.
            dpSurveyDate.Date = DateTime.Now;
        }

        protected void swCompliantOverride_Toggled(object sender, ToggledEventArgs e)
        {
            // Reads IsToggled rather than e.Value. The label colour and the enabled state of the
            // reason label, button and editor always change together.
            if (swCompliantOverride.IsToggled == true)
            {
                lblCompliantOverrideReason.TextColor = objColorLabelEnabled;

                lblCompliantOverrideReason.IsEnabled = true;
                btnCompliantOverrideReason.IsEnabled = true;
                edCompliantOverrideReason.IsEnabled = true;
            }
            else
            {
                lblCompliantOverrideReason.TextColor = objColorLabelDisabled;

                lblCompliantOverrideReason.IsEnabled = false;
                btnCompliantOverrideReason.IsEnabled = false;
                edCompliantOverrideReason.IsEnabled = false;
            }
        }

    }
}
