/*
 * Checks every WHQS survey element on the page before the survey is accepted, and marks each
 * failing element's label with the status colours. It first puts every element label back to its
 * normal colours, then runs the element checks in a fixed order and remembers the stage code of
 * the first failure. That code picks one navigation handler, so the user lands on the tab holding
 * the earliest problem. If anything failed, a translated alert is shown. The result is false in
 * that case and true otherwise. The method relies on objData, the pickers and the labels holding
 * the current values, and on the colour fields and objModule being set up.
 */
using System;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Common;
using DralaVio.Core.Modules;

namespace DralaVio.Pages
{
    /// <summary>
    /// Module WHQS Pages
    /// </summary>    
    public partial class ModuleWHQSPage : ContentPage
    {
        /// <summary>
        /// Returns true only when no element check and no override check fails. Besides giving a
        /// result, it changes label colours, may switch the visible tab and may show an alert.
        /// tSearchOrder carries both the pass/fail answer and the tab to open: it stays -1 when
        /// everything passes, and otherwise holds the stage code set by the first failing check.
        /// </summary>
        private bool ValidateWHQS()
        {
            // a search order for any invalid element, the first search order rule is used
            int tSearchOrder = -1;

            // clear any element shown being invalid
            lblSurveyDate.TextColor = Color.Black;
            // Every label is reset before any check runs. An element that was highlighted on an
            // earlier call but has since been corrected therefore goes back to its normal look.
            // Without this reset, stale highlights would stay on screen after the data became
            // valid.
            lblSurveyDate.BackgroundColor = Color.Transparent;
            // Each element label is reset to either objColorQuestionPrimary or
            // objColorQuestionSecondary, pair by pair, as written here. An element added to the
            // checks below needs its own reset pair with the matching colour, or its highlight
            // will never clear.
            lblR1_1Element.TextColor = objColorQuestionPrimary;
            lblR1_1Element.BackgroundColor = Color.Transparent;
            lblR1_2Element.TextColor = objColorQuestionPrimary;
            lblR1_2Element.BackgroundColor = Color.Transparent;
            lblR1_3Element.TextColor = objColorQuestionPrimary;
            lblR1_3Element.BackgroundColor = Color.Transparent;
            lblR2_1Element.TextColor = objColorQuestionPrimary;
            lblR2_1Element.BackgroundColor = Color.Transparent;
            // Elements R2_2 to R2_8 go back to the secondary question colour, while R2_1 above
            // uses the primary one. The choice is made per label and does not follow section
            // boundaries.
            lblR2_2Element.TextColor = objColorQuestionSecondary;
            lblR2_2Element.BackgroundColor = Color.Transparent;
            lblR2_3Element.TextColor = objColorQuestionSecondary;
            lblR2_3Element.BackgroundColor = Color.Transparent;
            lblR2_4Element.TextColor = objColorQuestionSecondary;
            lblR2_4Element.BackgroundColor = Color.Transparent;
            lblR2_5Element.TextColor = objColorQuestionSecondary;
            lblR2_5Element.BackgroundColor = Color.Transparent;
            lblR2_6Element.TextColor = objColorQuestionSecondary;
            lblR2_6Element.BackgroundColor = Color.Transparent;
            lblR2_7Element.TextColor = objColorQuestionSecondary;
            lblR2_7Element.BackgroundColor = Color.Transparent;
            lblR2_7aElement.TextColor = objColorQuestionSecondary;
            lblR2_7aElement.BackgroundColor = Color.Transparent;
            lblR2_8Element.TextColor = objColorQuestionSecondary;
            lblR2_8Element.BackgroundColor = Color.Transparent;
            // R2_9, R2_11, R2_13, R2_14, R2_15 and R2_17 use the primary colour; R2_10 and R2_12
            // use the secondary one.
            lblR2_9Element.TextColor = objColorQuestionPrimary;
            lblR2_9Element.BackgroundColor = Color.Transparent;
            lblR2_10Element.TextColor = objColorQuestionSecondary;
            lblR2_10Element.BackgroundColor = Color.Transparent;
            lblR2_11Element.TextColor = objColorQuestionPrimary;
            lblR2_11Element.BackgroundColor = Color.Transparent;
            lblR2_12Element.TextColor = objColorQuestionSecondary;
            lblR2_12Element.BackgroundColor = Color.Transparent;
            lblR2_13Element.TextColor = objColorQuestionPrimary;
            lblR2_13Element.BackgroundColor = Color.Transparent;
            lblR2_14Element.TextColor = objColorQuestionPrimary;
            lblR2_14Element.BackgroundColor = Color.Transparent;
            lblR2_15Element.TextColor = objColorQuestionPrimary;
            lblR2_15Element.BackgroundColor = Color.Transparent;
            lblR2_17Element.TextColor = objColorQuestionPrimary;
            lblR2_17Element.BackgroundColor = Color.Transparent;
            lblR3_1Element.TextColor = objColorQuestionPrimary;
            lblR3_1Element.BackgroundColor = Color.Transparent;
            lblR3_2Element.TextColor = objColorQuestionPrimary;
            lblR3_2Element.BackgroundColor = Color.Transparent;
            lblR3_3Element.TextColor = objColorQuestionPrimary;
            lblR3_3Element.BackgroundColor = Color.Transparent;
            lblR3_4Element.TextColor = objColorQuestionSecondary;
            lblR3_4Element.BackgroundColor = Color.Transparent;
            lblR3_5Element.TextColor = objColorQuestionPrimary;
            lblR3_5Element.BackgroundColor = Color.Transparent;
            lblR3_10Element.TextColor = objColorQuestionSecondary;
            lblR3_10Element.BackgroundColor = Color.Transparent;
            lblR3_10aElement.TextColor = objColorQuestionSecondary;
            lblR3_10aElement.BackgroundColor = Color.Transparent;
            lblR4_1Element.TextColor = objColorQuestionPrimary;
            lblR4_1Element.BackgroundColor = Color.Transparent;
            lblR4_2Element.TextColor = objColorQuestionPrimary;
            lblR4_2Element.BackgroundColor = Color.Transparent;
            lblR4_4Element.TextColor = objColorQuestionSecondary;
            lblR4_4Element.BackgroundColor = Color.Transparent;
            lblR4_8Element.TextColor = objColorQuestionPrimary;
            lblR4_8Element.BackgroundColor = Color.Transparent;
            lblR4_9Element.TextColor = objColorQuestionPrimary;
            lblR4_9Element.BackgroundColor = Color.Transparent;
            lblR4_10Element.TextColor = objColorQuestionPrimary;
            lblR4_10Element.BackgroundColor = Color.Transparent;
            // The labels from R5_1 through all of R6 and R7 are reset to the secondary question
            // colour.
            lblR5_1Element.TextColor = objColorQuestionSecondary;
            lblR5_1Element.BackgroundColor = Color.Transparent;
            lblR6_1Element.TextColor = objColorQuestionSecondary;
            lblR6_1Element.BackgroundColor = Color.Transparent;
            lblR6_2Element.TextColor = objColorQuestionSecondary;
            lblR6_2Element.BackgroundColor = Color.Transparent;
            lblR6_3Element.TextColor = objColorQuestionSecondary;
            lblR6_3Element.BackgroundColor = Color.Transparent;
            lblR6_4Element.TextColor = objColorQuestionSecondary;
            lblR6_4Element.BackgroundColor = Color.Transparent;
            lblR6_5Element.TextColor = objColorQuestionSecondary;
            lblR6_5Element.BackgroundColor = Color.Transparent;
            lblR6_6Element.TextColor = objColorQuestionSecondary;
            lblR6_6Element.BackgroundColor = Color.Transparent;
            lblR6_7Element.TextColor = objColorQuestionSecondary;
            lblR6_7Element.BackgroundColor = Color.Transparent;
            lblR6_8Element.TextColor = objColorQuestionSecondary;
            lblR6_8Element.BackgroundColor = Color.Transparent;
            lblR7_1Element.TextColor = objColorQuestionSecondary;
            lblR7_1Element.BackgroundColor = Color.Transparent;
            lblR7_4Element.TextColor = objColorQuestionSecondary;
            lblR7_4Element.BackgroundColor = Color.Transparent;
            lblR7_5Element.TextColor = objColorQuestionSecondary;
            lblR7_5Element.BackgroundColor = Color.Transparent;
            lblR7_6Element.TextColor = objColorQuestionSecondary;
            lblR7_6Element.BackgroundColor = Color.Transparent;
            lblR7_8Element.TextColor = objColorQuestionSecondary;
            lblR7_8Element.BackgroundColor = Color.Transparent;
            lblR7_9Element.TextColor = objColorQuestionSecondary;
            lblR7_9Element.BackgroundColor = Color.Transparent;
            // The override reason label is reset to plain black, like the survey date label,
            // rather than to a question colour.
            lblCompliantOverrideReason.TextColor = Color.Black;
            lblCompliantOverrideReason.BackgroundColor = Color.Transparent;

            // check each element, and highlight the invalid ones and the tab to find them
            if (WHQS.IsElementInvalid(objData.R1_1Class, objData.R1_1Comments, pR1_1Works.SelectedIndex, pR1_1Works.Items.Count))
            {
                // The -1 guard means only the first failing check sets the stage code, and later
                // failures leave it alone. The order of these blocks is therefore the priority
                // order for navigation. For example, if R2_3 and R4_1 both fail, tSearchOrder
                // becomes 2 at R2_3 and stays 2, so the section 2 tab opens.
                if (tSearchOrder == -1) tSearchOrder = 1;
                // A failing element's label takes the foreground and background status colours.
                // The reset block above undoes this on the next call.
                lblR1_1Element.TextColor = objColorFgStatus;
                lblR1_1Element.BackgroundColor = objColorBgStatus;
            }
            // Each check is a separate if with no else and no early exit. Every failing element is
            // highlighted, even after the stage code is fixed, so the user can see all problems
            // once they reach a tab.
            if (WHQS.IsElementInvalid(objData.R1_2Class, objData.R1_2Comments, pR1_2Works.SelectedIndex, pR1_2Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 1;
                lblR1_2Element.TextColor = objColorFgStatus;
                lblR1_2Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R1_3Class, objData.R1_3Comments, pR1_3Works.SelectedIndex, pR1_3Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 1;
                lblR1_3Element.TextColor = objColorFgStatus;
                lblR1_3Element.BackgroundColor = objColorBgStatus;
            }
            // Section 2 elements up to R2_8 record stage 2, which the switch below maps to
            // btnNav2_OnButtonClicked.
            if (WHQS.IsElementInvalid(objData.R2_1Class, objData.R2_1Comments, pR2_1Works.SelectedIndex, pR2_1Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 2;
                lblR2_1Element.TextColor = objColorFgStatus;
                lblR2_1Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R2_2Class, objData.R2_2Comments, pR2_2Works.SelectedIndex, pR2_2Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 2;
                lblR2_2Element.TextColor = objColorFgStatus;
                lblR2_2Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R2_3Class, objData.R2_3Comments, pR2_3Works.SelectedIndex, pR2_3Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 2;
                lblR2_3Element.TextColor = objColorFgStatus;
                lblR2_3Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R2_4Class, objData.R2_4Comments, pR2_4Works.SelectedIndex, pR2_4Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 2;
                lblR2_4Element.TextColor = objColorFgStatus;
                lblR2_4Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R2_5Class, objData.R2_5Comments, pR2_5Works.SelectedIndex, pR2_5Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 2;
                lblR2_5Element.TextColor = objColorFgStatus;
                lblR2_5Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R2_6Class, objData.R2_6Comments, pR2_6Works.SelectedIndex, pR2_6Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 2;
                lblR2_6Element.TextColor = objColorFgStatus;
                lblR2_6Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R2_7Class, objData.R2_7Comments, pR2_7Works.SelectedIndex, pR2_7Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 2;
                lblR2_7Element.TextColor = objColorFgStatus;
                lblR2_7Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R2_7aClass, objData.R2_7aComments, pR2_7aWorks.SelectedIndex, pR2_7aWorks.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 2;
                lblR2_7aElement.TextColor = objColorFgStatus;
                lblR2_7aElement.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R2_8Class, objData.R2_8Comments, pR2_8Works.SelectedIndex, pR2_8Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 2;
                lblR2_8Element.TextColor = objColorFgStatus;
                lblR2_8Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R2_9Class, objData.R2_9Comments, pR2_9Works.SelectedIndex, pR2_9Works.Items.Count))
            {
                // From R2_9 on, section 2 elements record 202 instead of 2, and 202 is handled by
                // btnNav2b_OnButtonClicked. For example, if only R2_11 fails, tSearchOrder becomes
                // 202 and the btnNav2b handler runs. If R2_5 also fails, the earlier check sets 2
                // first and the btnNav2 handler runs instead.
                if (tSearchOrder == -1) tSearchOrder = 202;
                lblR2_9Element.TextColor = objColorFgStatus;
                lblR2_9Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R2_10Class, objData.R2_10Comments, pR2_10Works.SelectedIndex, pR2_10Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 202;
                lblR2_10Element.TextColor = objColorFgStatus;
                lblR2_10Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R2_11Class, objData.R2_11Comments, pR2_11Works.SelectedIndex, pR2_11Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 202;
                lblR2_11Element.TextColor = objColorFgStatus;
                lblR2_11Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R2_12Class, objData.R2_12Comments, pR2_12Works.SelectedIndex, pR2_12Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 202;
                lblR2_12Element.TextColor = objColorFgStatus;
                lblR2_12Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R2_13Class, objData.R2_13Comments, pR2_13Works.SelectedIndex, pR2_13Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 202;
                lblR2_13Element.TextColor = objColorFgStatus;
                lblR2_13Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R2_14Class, objData.R2_14Comments, pR2_14Works.SelectedIndex, pR2_14Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 202;
                lblR2_14Element.TextColor = objColorFgStatus;
                lblR2_14Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R2_15Class, objData.R2_15Comments, pR2_15Works.SelectedIndex, pR2_15Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 202;
                lblR2_15Element.TextColor = objColorFgStatus;
                lblR2_15Element.BackgroundColor = objColorBgStatus;
            }
            // R2_17 is the last check that records 202. Any failure before it has already fixed
            // the code, so 202 survives only when nothing from R1_1 to R2_8 failed.
            if (WHQS.IsElementInvalid(objData.R2_17Class, objData.R2_17Comments, pR2_17Works.SelectedIndex, pR2_17Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 202;
                lblR2_17Element.TextColor = objColorFgStatus;
                lblR2_17Element.BackgroundColor = objColorBgStatus;
            }
            // Section 3 elements record stage 3. These checks come after the 202 group, so a
            // failure here decides the tab only when all of section 1 and section 2 passed.
            if (WHQS.IsElementInvalid(objData.R3_1Class, objData.R3_1Comments, pR3_1Works.SelectedIndex, pR3_1Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 3;
                lblR3_1Element.TextColor = objColorFgStatus;
                lblR3_1Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R3_2Class, objData.R3_2Comments, pR3_2Works.SelectedIndex, pR3_2Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 3;
                lblR3_2Element.TextColor = objColorFgStatus;
                lblR3_2Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R3_3Class, objData.R3_3Comments, pR3_3Works.SelectedIndex, pR3_3Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 3;
                lblR3_3Element.TextColor = objColorFgStatus;
                lblR3_3Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R3_4Class, objData.R3_4Comments, pR3_4Works.SelectedIndex, pR3_4Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 3;
                lblR3_4Element.TextColor = objColorFgStatus;
                lblR3_4Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R3_5Class, objData.R3_5Comments, pR3_5Works.SelectedIndex, pR3_5Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 3;
                lblR3_5Element.TextColor = objColorFgStatus;
                lblR3_5Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R3_10Class, objData.R3_10Comments, pR3_10Works.SelectedIndex, pR3_10Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 3;
                lblR3_10Element.TextColor = objColorFgStatus;
                lblR3_10Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R3_10aClass, objData.R3_10aComments, pR3_10aWorks.SelectedIndex, pR3_10aWorks.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 3;
                lblR3_10aElement.TextColor = objColorFgStatus;
                lblR3_10aElement.BackgroundColor = objColorBgStatus;
            }
            // Section 4 elements record stage 4, handled by btnNav4_OnButtonClicked.
            if (WHQS.IsElementInvalid(objData.R4_1Class, objData.R4_1Comments, pR4_1Works.SelectedIndex, pR4_1Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 4;
                lblR4_1Element.TextColor = objColorFgStatus;
                lblR4_1Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R4_2Class, objData.R4_2Comments, pR4_2Works.SelectedIndex, pR4_2Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 4;
                lblR4_2Element.TextColor = objColorFgStatus;
                lblR4_2Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R4_4Class, objData.R4_4Comments, pR4_4Works.SelectedIndex, pR4_4Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 4;
                lblR4_4Element.TextColor = objColorFgStatus;
                lblR4_4Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R4_8Class, objData.R4_8Comments, pR4_8Works.SelectedIndex, pR4_8Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 4;
                lblR4_8Element.TextColor = objColorFgStatus;
                lblR4_8Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R4_9Class, objData.R4_9Comments, pR4_9Works.SelectedIndex, pR4_9Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 4;
                lblR4_9Element.TextColor = objColorFgStatus;
                lblR4_9Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R4_10Class, objData.R4_10Comments, pR4_10Works.SelectedIndex, pR4_10Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 4;
                lblR4_10Element.TextColor = objColorFgStatus;
                lblR4_10Element.BackgroundColor = objColorBgStatus;
            }
            // R5_1 is the only element checked that records stage 5.
            if (WHQS.IsElementInvalid(objData.R5_1Class, objData.R5_1Comments, pR5_1Works.SelectedIndex, pR5_1Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 5;
                lblR5_1Element.TextColor = objColorFgStatus;
                lblR5_1Element.BackgroundColor = objColorBgStatus;
            }
            // Section 6 elements record stage 6, handled by btnNav6_OnButtonClicked.
            if (WHQS.IsElementInvalid(objData.R6_1Class, objData.R6_1Comments, pR6_1Works.SelectedIndex, pR6_1Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 6;
                lblR6_1Element.TextColor = objColorFgStatus;
                lblR6_1Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R6_2Class, objData.R6_2Comments, pR6_2Works.SelectedIndex, pR6_2Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 6;
                lblR6_2Element.TextColor = objColorFgStatus;
                lblR6_2Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R6_3Class, objData.R6_3Comments, pR6_3Works.SelectedIndex, pR6_3Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 6;
                lblR6_3Element.TextColor = objColorFgStatus;
                lblR6_3Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R6_4Class, objData.R6_4Comments, pR6_4Works.SelectedIndex, pR6_4Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 6;
                lblR6_4Element.TextColor = objColorFgStatus;
                lblR6_4Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R6_5Class, objData.R6_5Comments, pR6_5Works.SelectedIndex, pR6_5Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 6;
                lblR6_5Element.TextColor = objColorFgStatus;
                lblR6_5Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R6_6Class, objData.R6_6Comments, pR6_6Works.SelectedIndex, pR6_6Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 6;
                lblR6_6Element.TextColor = objColorFgStatus;
                lblR6_6Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R6_7Class, objData.R6_7Comments, pR6_7Works.SelectedIndex, pR6_7Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 6;
                lblR6_7Element.TextColor = objColorFgStatus;
                lblR6_7Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R6_8Class, objData.R6_8Comments, pR6_8Works.SelectedIndex, pR6_8Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 6;
                lblR6_8Element.TextColor = objColorFgStatus;
                lblR6_8Element.BackgroundColor = objColorBgStatus;
            }
            // Section 7 elements record stage 7. They are the last element checks before the
            // override rule.
            if (WHQS.IsElementInvalid(objData.R7_1Class, objData.R7_1Comments, pR7_1Works.SelectedIndex, pR7_1Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 7;
                lblR7_1Element.TextColor = objColorFgStatus;
                lblR7_1Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R7_4Class, objData.R7_4Comments, pR7_4Works.SelectedIndex, pR7_4Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 7;
                lblR7_4Element.TextColor = objColorFgStatus;
                lblR7_4Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R7_5Class, objData.R7_5Comments, pR7_5Works.SelectedIndex, pR7_5Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 7;
                lblR7_5Element.TextColor = objColorFgStatus;
                lblR7_5Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R7_6Class, objData.R7_6Comments, pR7_6Works.SelectedIndex, pR7_6Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 7;
                lblR7_6Element.TextColor = objColorFgStatus;
                lblR7_6Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R7_8Class, objData.R7_8Comments, pR7_8Works.SelectedIndex, pR7_8Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 7;
                lblR7_8Element.TextColor = objColorFgStatus;
                lblR7_8Element.BackgroundColor = objColorBgStatus;
            }
            if (WHQS.IsElementInvalid(objData.R7_9Class, objData.R7_9Comments, pR7_9Works.SelectedIndex, pR7_9Works.Items.Count))
            {
                if (tSearchOrder == -1) tSearchOrder = 7;
                lblR7_9Element.TextColor = objColorFgStatus;
                lblR7_9Element.BackgroundColor = objColorBgStatus;
            }
            // The override reason is only required when the override is set. It counts as missing
            // when it is null or equals the empty string.
            if (objData.CompliantOverride && string.IsNullOrEmpty(objData.CompliantOverrideReason))
            {
                // The override check runs last, so stage 8 wins only when every element check
                // passed. For example, if CompliantOverride is true, the reason is an empty string
                // and all elements pass, tSearchOrder becomes 8 and the end navigation handler
                // runs. With CompliantOverride false, the reason is not checked at all.
                if (tSearchOrder == -1) tSearchOrder = 8;
                lblCompliantOverrideReason.TextColor = objColorFgStatus;
                lblCompliantOverrideReason.BackgroundColor = objColorBgStatus;
            }

            // set the valid flag to true if we have no invalid data
            bool tValidData = tSearchOrder == -1;

            // select the nav button to move to the first invalid search stage, otherwise if valid stay on this page
            if (tSearchOrder != -1)
            {
                // Each case calls a navigation button's click handler directly, passing a new
                // object as sender and new EventArgs. This reuses the handler's own tab switching
                // instead of repeating it here. A stage code with no matching case leaves the page
                // where it is, but still returns false and shows the alert.
                switch (tSearchOrder)
                {
                    case 0:
                        // select the notes tab
                        btnNavStart_OnButtonClicked(new object(), new EventArgs());
                        break;
                    // Stage 1 comes from the R1 element checks.
                    case 1:
                        // select the mould tab
                        btnNav1_OnButtonClicked(new object(), new EventArgs());
                        break;
                    // Stage 2 comes from R2_1 to R2_8, including R2_7a.
                    case 2:
                        // select the kitchen tab
                        btnNav2_OnButtonClicked(new object(), new EventArgs());
                        break;
                    // Stage 202 comes from R2_9 to R2_17 and goes to the btnNav2b handler rather
                    // than the btnNav2 one.
                    case 202:
                        // select the kitchen tab
                        btnNav2b_OnButtonClicked(new object(), new EventArgs());
                        break;
                    // Stage 3 comes from R3_1 to R3_5 and R3_10/R3_10a.
                    case 3:
                        // select the bathroom tab
                        btnNav3_OnButtonClicked(new object(), new EventArgs());
                        break;
                    // Stage 4 comes from R4_1, R4_2, R4_4, R4_8, R4_9 and R4_10.
                    case 4:
                        // select the bedroom tab
                        btnNav4_OnButtonClicked(new object(), new EventArgs());
                        break;
                    // Stage 5 comes only from R5_1.
                    case 5:
                        // select the overall external tab
                        btnNav5_OnButtonClicked(new object(), new EventArgs());
                        break;
                    // Stage 6 comes from R6_1 to R6_8.
                    case 6:
                        // select the communal areas tab
                        btnNav6_OnButtonClicked(new object(), new EventArgs());
                        break;
                    // Stage 7 comes from R7_1, R7_4, R7_5, R7_6, R7_8 and R7_9.
                    case 7:
                        // select the services tab
                        btnNav7_OnButtonClicked(new object(), new EventArgs());
                        break;
                    // Stage 8 comes only from the missing override reason.
                    case 8:
                        // select the override tab
                        btnNavEnd_OnButtonClicked(new object(), new EventArgs());
                        break;
                }
            }

            // indicate any probelms
            if (!tValidData)
            {
                // The alert text comes from objModule.TranslateText using the "Status_Invalid" key
                // and the WelshLanguage setting. It is shown after navigation, so the target tab
                // is already selected when the message appears.
                UserInterface.Alert(objModule.TranslateText(WelshLanguage, "Status_Invalid"), true);
            }

            // Callers get false whenever any check failed. In that case highlights, navigation and
            // the alert have all already happened, so the caller only needs to decide whether to
            // go on.
            return tValidData;
        }
    }
}
