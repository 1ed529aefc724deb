/*
 * Copies the WHQS form's control values into the page's entity and hands it to the module.
 * CalculateWHQS and SaveWHQS then validate, run the module's calculation and call GetData. Every
 * route starts with SetData, so objModule always works on the current control values.
 * CalculateWHQS also fires the R3_1 and R3_2 fail handlers when a calculation newly classes either
 * one as "Fail".
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Pages;

namespace DralaVio.Pages
{
    public partial class ModuleWHQSPage : ContentPage
    {
        /// <summary>
        /// Set data
        /// </summary>
        private void SetData()
        {
            // The entity is created only on first use and reused afterwards, so properties not
            // assigned below, such as R3_1Class and R3_2Class, keep their earlier values.
            if (objData == null)
            {
                objData = new EntityWhqs();
            }

            objData.PropertyId = objModule.GetPropertyId();
            objData.Preset = btnPreset.Text;
            objData.SurveyDate = dpSurveyDate.Date;
            objData.R1_1Comments = edR1_1Comments.Text;
            objData.R1_2Comments = edR1_2Comments.Text;
            objData.R1_3Comments = edR1_3Comments.Text;
            objData.R2_1Comments = edR2_1Comments.Text;
            objData.R2_2Comments = edR2_2Comments.Text;
            objData.R2_3Comments = edR2_3Comments.Text;
            objData.R2_4Comments = edR2_4Comments.Text;
            objData.R2_5Comments = edR2_5Comments.Text;
            objData.R2_6Comments = edR2_6Comments.Text;
            objData.R2_7Comments = edR2_7Comments.Text;
            objData.R2_7aComments = edR2_7aComments.Text;
            objData.R2_8Comments = edR2_8Comments.Text;
            objData.R2_9Comments = edR2_9Comments.Text;
            objData.R2_10Comments = edR2_10Comments.Text;
            objData.R2_11Comments = edR2_11Comments.Text;
            objData.R2_12Comments = edR2_12Comments.Text;
            objData.R2_13Comments = edR2_13Comments.Text;
            objData.R2_14Comments = edR2_14Comments.Text;
            objData.R2_15Comments = edR2_15Comments.Text;
            objData.R2_17Comments = edR2_17Comments.Text;
            objData.R3_1Comments = edR3_1Comments.Text;
            objData.R3_2Comments = edR3_2Comments.Text;
            objData.R3_3Comments = edR3_3Comments.Text;
            objData.R3_4Comments = edR3_4Comments.Text;
            objData.R3_5Comments = edR3_5Comments.Text;
            objData.R3_10Comments = edR3_10Comments.Text;
            objData.R3_10aComments = edR3_10aComments.Text;
            objData.R4_1Comments = edR4_1Comments.Text;
            objData.R4_2Comments = edR4_2Comments.Text;
            objData.R4_4Comments = edR4_4Comments.Text;
            objData.R4_8Comments = edR4_8Comments.Text;
            objData.R4_9Comments = edR4_9Comments.Text;
            objData.R4_10Comments = edR4_10Comments.Text;
            objData.R5_1Comments = edR5_1Comments.Text;
            objData.R6_1Comments = edR6_1Comments.Text;
            objData.R6_2Comments = edR6_2Comments.Text;
            objData.R6_3Comments = edR6_3Comments.Text;
            objData.R6_4Comments = edR6_4Comments.Text;
            objData.R6_5Comments = edR6_5Comments.Text;
            objData.R6_6Comments = edR6_6Comments.Text;
            objData.R6_7Comments = edR6_7Comments.Text;
            objData.R6_8Comments = edR6_8Comments.Text;
            objData.R7_1Comments = edR7_1Comments.Text;
            objData.R7_4Comments = edR7_4Comments.Text;
            objData.R7_5Comments = edR7_5Comments.Text;
            objData.R7_6Comments = edR7_6Comments.Text;
            objData.R7_8Comments = edR7_8Comments.Text;
            objData.R7_9Comments = edR7_9Comments.Text;
            objData.CompliantOverride = swCompliantOverride.IsToggled;
            objData.CompliantOverrideReason = edCompliantOverrideReason.Text;
            objData.Comments = edComments.Text;
            
            // Passing the filled entity to the module must happen before objModule.Calculate,
            // which is why both callers run SetData first.
            objModule.SetData(objData);
        }

        /// <summary>
        /// Calcuate the WHQS
        /// </summary>
        private bool CalculateWHQS()
        {
            // The current part index is saved here so it can be restored after being switched to
            // Part3 below.
            WHQS.PartIndex intPartIndexOld = intPartIndex;

            // SetData runs even if validation then fails, so the module still receives the edited
            // values.
            SetData();

            bool blnResult = ValidateWHQS();
            if (blnResult)
            {
                // These classes are captured before Calculate so the code can detect a change to
                // "Fail" afterwards.
                string strR3_1Class = objData.R3_1Class;
                string strR3_2Class = objData.R3_2Class;

                objModule.Calculate();

                GetData();

                // Part3 is the active part index only while the fail handlers run.
                intPartIndex = WHQS.PartIndex.Part3;

                // The handler fires only on a change to "Fail". For example, "Pass" before and
                // "Fail" after fires it, while "Fail" both times does not, and a null value before
                // counts as not "Fail". The sender is a new placeholder object and the arguments
                // are empty.
                if ((strR3_1Class != "Fail") && (objData.R3_1Class == "Fail")) btnR3_1Fail_OnButtonClicked(new Object(), new EventArgs());
                if ((strR3_2Class != "Fail") && (objData.R3_2Class == "Fail")) btnR3_2Fail_OnButtonClicked(new Object(), new EventArgs());

                // Restoring the saved index keeps the caller's current part unchanged.
                intPartIndex = intPartIndexOld;
            }

            // When the result is false, Calculate and GetData are skipped, but SetData has already
            // passed the values to the module.
            return blnResult;
        }

        /// <summary>
        /// Save WHQS
        /// </summary>
        private Boolean SaveWHQS()
        {
            SetData();

            Boolean blnResult = ValidateWHQS();
            if (blnResult)
            {
                // Saving repeats the calculation, so SaveData always follows a fresh Calculate.
                // Unlike CalculateWHQS, it skips the fail handlers and leaves the part index
                // untouched.
                objModule.Calculate();
                objModule.SaveData();
                GetData();
            }

            return blnResult;
        }
    }
}
