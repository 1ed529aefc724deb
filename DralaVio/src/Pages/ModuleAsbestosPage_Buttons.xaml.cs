/*
 * Handles two taps on an asbestos record page: one picks the sample type, the other picks the
 * laboratory result, and the results offered depend on the type already stored in objData.
 * Choosing a type may reset or fix the result and enables or disables the result controls, so the
 * type has to be set before the result. After either choice the page reruns ApplyLogic_Sample, has
 * objModule recompute values on objData by reference, then copies them into the controls.
 */
#region Using...
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaVio.Common;
#endregion Using...


namespace DralaVio.Pages
{
	public partial class ModuleAsbestosPage : ContentPage
	{
        #region Buttons...
        /// <summary>
        /// Offers the laboratory results allowed for the current sample type and stores the chosen
        /// one; despite its name, it updates SampleResults, not SampleType.
        /// </summary>
        private async void btnSampleType_Clicked(Object oSender, EventArgs e)
        {
            // "Sampled" allows Pending, Positive or Negative; "Presumed" allows Presumed, Positive
            // or Negative; each of the other three types allows one fixed value.
            List<String> cSampleTypes = new List<String>();
            String sSampleType    = objData.SampleType;
            String sSampleResults = objData.SampleResults;
            if (sSampleType == "Sampled")
            {
                cSampleTypes.Add("Pending");
                cSampleTypes.Add("Positive");
                cSampleTypes.Add("Negative");
            }
            else if (sSampleType == "Presumed")
            {
                cSampleTypes.Add("Presumed");
                cSampleTypes.Add("Positive");
                cSampleTypes.Add("Negative");
            }
            else if (sSampleType == "Discounted")
            {
                cSampleTypes.Add("Discounted");
            }
            else if (sSampleType == "Presumed No Access")
            {
                cSampleTypes.Add("Presumed");
            }
            else if (sSampleType == "No Suspect Material")
            {
                cSampleTypes.Add("Discounted");
            }

            // An empty list means the type is unset or matches none of the five strings exactly
            // (the comparison is case-sensitive), so the user is told to pick a type first.
            if (cSampleTypes.Count > 0)
            {
                String[] sSampleTypes = cSampleTypes.ToArray();

                // The current result is passed so the sheet can mark it; a cancelled or dismissed
                // sheet leaves everything unchanged.
                String sSelection = await UserInterface.ActionSheet_SelectBulleted("SELECT THE LABORATORY RESULT", sSampleResults, sSampleTypes);
                if (UserInterface.IsActionValid(sSelection))
                {
                    objData.SampleResults = sSelection;
                    btnSampleResults.Text = sSelection;
                    ApplyLogic_Sample();
                    // Unlike after a type change, the sample ID is not recomputed here, since only
                    // the result changed.
                    objModule.GetActive  (ref objData);
                    objModule.GetSortOrder(ref objData);
                }
            }
            else
            {
                UserInterface.Alert("You MUST First Select a [SAMPLE TYPE]", true);
            }
        }

        /// <summary>
        /// Lets the user choose one of five sample types and brings the stored result into line
        /// with it.
        /// </summary>
        private async void btnSampleType_Selection_Clicked(Object oSender, EventArgs e)
        {
            Boolean bSampleResultsEnabled = true;
            String sSampleType = objData.SampleType;

            String sSelection = await UserInterface.ActionSheet_SelectBulleted
                ("SELECT THE SAMPLE TYPE", sSampleType,
                 new String[] { "Sampled",
                                "Presumed",
                                "Discounted",
                                "Presumed No Access",
                                "No Suspect Material" });
            if (UserInterface.IsActionValid(sSelection))
            {
                objData.SampleType = sSelection;
                     // For "Sampled" and "Presumed", a result that is still valid is kept. Any
                     // other result becomes "(NOT RECORDED)": for example, switching from
                     // "Discounted" to "Sampled" turns the result "Discounted" into "(NOT
                     // RECORDED)".
                     if (objData.SampleType == "Sampled")
                {
                    if (objData.SampleResults != "Pending" &&
                        objData.SampleResults != "Positive" &&
                        objData.SampleResults != "Negative")
                    {
                        bSampleResultsEnabled = true;
                        objData.SampleResults = "(NOT RECORDED)";
                    }
                }
                else if (objData.SampleType == "Presumed")
                {
                    if (objData.SampleResults != "Presumed" &&
                        objData.SampleResults != "Positive" &&
                        objData.SampleResults != "Negative")
                    {
                        bSampleResultsEnabled = true;
                        objData.SampleResults = "(NOT RECORDED)";
                    }
                }
                else if (objData.SampleType == "Discounted")
                {
                    // The last three types fix the result and lock its controls: "Presumed No
                    // Access" gives "Presumed", while "Discounted" and "No Suspect Material" give
                    // "Discounted".
                    bSampleResultsEnabled = false;
                    objData.SampleResults = "Discounted";
                }
                else if (objData.SampleType == "Presumed No Access")
                {
                    bSampleResultsEnabled = false;
                    objData.SampleResults = "Presumed";
                }
                else if (objData.SampleType == "No Suspect Material")
                {
                    bSampleResultsEnabled = false;
                    objData.SampleResults = "Discounted";
                }

                btnSampleResults.Text = objData.SampleResults;
                lblSampleResults.IsEnabled = bSampleResultsEnabled;
                btnSampleResults.IsEnabled = bSampleResultsEnabled;

                // The sample logic runs after the result is settled, and the sample ID and active
                // state are recomputed from the updated type and result. Sort order is
                // refreshed here as well, since it depends on the result.
                ApplyLogic_Sample();
                objModule.GetSampleID(ref objData, bAppend);
                objModule.GetActive(ref objData);
                objModule.GetSortOrder(ref objData);

                // These controls are filled last so they show the values after objModule has
                // updated objData.
                btnSampleType.Text = objData.SampleType;
                entSampleID.Text   = objData.SampleID;
            }
        }
        #endregion Buttons...
    }
}
