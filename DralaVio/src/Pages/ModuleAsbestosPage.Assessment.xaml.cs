/*
 * Applies the asbestos assessment rules to the record in objData and lets the user fill its fields
 * from lookup lists. ApplyLogic_Sample reads SampleType and SampleResults. It then either blanks
 * and locks the action, review-date, material and priority fields or unlocks them, and finally
 * calls CalculateAsbestosScores. Each picker handler loads a lookup list from objModule, turns it
 * into strings, and shows them through UserInterface.ActionSheet_SelectBulleted with the current
 * value. It writes the choice back only when UserInterface.IsActionValid accepts it. The material
 * and priority pickers add score headings or suffixes around lookup descriptions, strip them where
 * needed, and then call CalculateAsbestosScores.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using SignaturePad.Forms;
using DralaVio.Core.Modules;
using DralaVio.Access.Entities;
using DralaVio.Common;

namespace DralaVio.Pages
{
    public partial class ModuleAsbestosPage
    {
        /// <summary>
        /// Brings the form and objData into line with the sample outcome. Two independent checks
        /// run in order: the first covers the action and review fields, the second the material and
        /// priority assessment fields. Both objData and the matching controls are written each time
        /// so they stay in step, and the score calculation at the end runs only after every value
        /// is settled.
        /// </summary>
        protected void ApplyLogic_Sample()
        {
            // Discounted samples, no-access samples, samples with no suspect material and negative
            // results need no action or review. Example: a SampleType outside these three with
            // SampleResults "Negative" takes this branch; the same type with any other result
            // takes the else branch.
            if (objData.SampleType == "Discounted" ||
                objData.SampleType == "Presumed No Access" ||
                objData.SampleType == "No Suspect Material" ||
                objData.SampleResults == "Negative")
            {
                // "Not Applicable" is the placeholder that later steps test for, so it is written
                // to the data and shown in the entry together.
                objData.ActionRequired = "Not Applicable";
                entActionRequired.Text = "Not Applicable";
                lblActionRequired.IsEnabled = false;
                entActionRequired.IsEnabled = false;
                btnActionRequired.IsEnabled = false;

                objData.ActionTaken = "Not Applicable";
                entActionTaken.Text = "Not Applicable";
                lblActionTaken.IsEnabled = false;
                entActionTaken.IsEnabled = false;
                btnActionTaken.IsEnabled = false;

                // Both review dates are cleared to DateTime.MinValue in data and picker. The
                // picker and its today button are hidden and the entry is shown in their place, so
                // the cleared date can't be edited.
                objData.LastReviewDate = DateTime.MinValue;
                dpLastReviewDate.Date = DateTime.MinValue;
                lblLastReviewDate.IsEnabled = false;
                dpLastReviewDate.IsVisible = false;
                btnLastReviewDate.IsVisible = false;
                entLastReviewDate.IsVisible = true;
                
                objData.NextReviewDate = DateTime.MinValue;
                dpNextReviewDate.Date = DateTime.MinValue;
                lblNextReviewDate.IsEnabled = false;
                dpNextReviewDate.IsVisible = false;
                btnNextReviewDate.IsVisible = false;
                entNextReviewDate.IsVisible = true;
            }
            else
            {
                // Only enabled state and visibility are restored here. Values set to "Not
                // Applicable" or DateTime.MinValue by an earlier call stay until the user picks
                // new ones.
                lblActionRequired.IsEnabled = true;
                entActionRequired.IsEnabled = true;
                btnActionRequired.IsEnabled = true;

                lblActionTaken.IsEnabled = true;
                entActionTaken.IsEnabled = true;
                btnActionTaken.IsEnabled = true;

                // The visibility swap is reversed: picker and today button shown, entry hidden.
                lblLastReviewDate.IsEnabled = true;
                dpLastReviewDate.IsVisible = true;
                btnLastReviewDate.IsVisible = true;
                entLastReviewDate.IsVisible = false;

                lblNextReviewDate.IsEnabled = true;
                dpNextReviewDate.IsVisible = true;
                btnNextReviewDate.IsVisible = true;
                entNextReviewDate.IsVisible = false;
            }

            // Unlike the first check, a negative result alone does not reach this branch, so a
            // negative sample of another type keeps its material and priority fields editable.
            if (objData.SampleType == "Discounted" ||
                objData.SampleType == "Presumed No Access" ||
                objData.SampleType == "No Suspect Material")
            {
                // Sample results can't be chosen for these three types.
                lblSampleResults.IsEnabled = false;
                btnSampleResults.IsEnabled = false;

                // The first material field states why no assessment applies. "No Suspect Material"
                // falls to the last branch and gets the same text as "Discounted".
                if (objData.SampleType == "Discounted")
                {
                    objData.MADescription1 = "Discounted suspect material";
                }
                else if (objData.SampleType == "Presumed No Access")
                {
                    objData.MADescription1 = "No access presumed";
                }
                else
                {
                    objData.MADescription1 = "Discounted suspect material";
                }
                // Every material and priority score is zeroed and its field locked, so the later
                // CalculateAsbestosScores call sees all-zero inputs. The score entries take text,
                // hence "0" as a string.
                objData.MAScore1 = 0;
                btnMADescription1.Text = objData.MADescription1;
                entMAScore1.Text = "0";
                lblMADescription1.IsEnabled = false;
                btnMADescription1.IsEnabled = false;

                // The remaining material fields take the general "Not Applicable" placeholder,
                // which the else branch looks for.
                objData.MADescription2 = "Not Applicable";
                objData.MAScore2 = 0;
                btnMADescription2.Text = "Not Applicable";
                entMAScore2.Text = "0";
                lblMADescription2.IsEnabled = false;
                btnMADescription2.IsEnabled = false;

                objData.MADescription3 = "Not Applicable";
                objData.MAScore3 = 0;
                btnMADescription3.Text = "Not Applicable";
                entMAScore3.Text = "0";
                lblMADescription3.IsEnabled = false;
                btnMADescription3.IsEnabled = false;

                objData.MADescription4 = "Not Applicable";
                objData.MAScore4 = 0;
                btnMADescription4.Text = "Not Applicable";
                entMAScore4.Text = "0";
                lblMADescription4.IsEnabled = false;
                btnMADescription4.IsEnabled = false;

                // All nine priority fields get the same reset and lock.
                objData.PADescription1 = "Not Applicable";
                objData.PAScore1 = 0;
                btnPADescription1.Text = "Not Applicable";
                entPAScore1.Text = "0";
                lblPADescription1.IsEnabled = false;
                btnPADescription1.IsEnabled = false;

                objData.PADescription2 = "Not Applicable";
                objData.PAScore2 = 0;
                btnPADescription2.Text = "Not Applicable";
                entPAScore2.Text = "0";
                lblPADescription2.IsEnabled = false;
                btnPADescription2.IsEnabled = false;

                objData.PADescription3 = "Not Applicable";
                objData.PAScore3 = 0;
                btnPADescription3.Text = "Not Applicable";
                entPAScore3.Text = "0";
                lblPADescription3.IsEnabled = false;
                btnPADescription3.IsEnabled = false;

                objData.PADescription4 = "Not Applicable";
                objData.PAScore4 = 0;
                btnPADescription4.Text = "Not Applicable";
                entPAScore4.Text = "0";
                lblPADescription4.IsEnabled = false;
                btnPADescription4.IsEnabled = false;

                objData.PADescription5 = "Not Applicable";
                objData.PAScore5 = 0;
                btnPADescription5.Text = "Not Applicable";
                entPAScore5.Text = "0";
                lblPADescription5.IsEnabled = false;
                btnPADescription5.IsEnabled = false;

                objData.PADescription6 = "Not Applicable";
                objData.PAScore6 = 0;
                btnPADescription6.Text = "Not Applicable";
                entPAScore6.Text = "0";
                lblPADescription6.IsEnabled = false;
                btnPADescription6.IsEnabled = false;

                objData.PADescription7 = "Not Applicable";
                objData.PAScore7 = 0;
                btnPADescription7.Text = "Not Applicable";
                entPAScore7.Text = "0";
                lblPADescription7.IsEnabled = false;
                btnPADescription7.IsEnabled = false;

                objData.PADescription8 = "Not Applicable";
                objData.PAScore8 = 0;
                btnPADescription8.Text = "Not Applicable";
                entPAScore8.Text = "0";
                lblPADescription8.IsEnabled = false;
                btnPADescription8.IsEnabled = false;

                objData.PADescription9 = "Not Applicable";
                objData.PAScore9 = 0;
                btnPADescription9.Text = "Not Applicable";
                entPAScore9.Text = "0";
                lblPADescription9.IsEnabled = false;
                btnPADescription9.IsEnabled = false;

                // Unit of measure and quantity are cleared and locked as well.
                objData.UOM = "Not Applicable";
                btnUOM.Text = "Not Applicable";
                lblUOM.IsEnabled = false;
                btnUOM.IsEnabled = false;

                // Quantity is zeroed here, but the else branch does not restore it, so it stays 0
                // until the user edits it.
                objData.Quantity = 0;
                entQuantity.Text = "0";
                lblQuantity.IsEnabled = false;
                entQuantity.IsEnabled = false;
            }
            else
            {
                // Returning to a sampled type swaps the placeholders written above for "(NOT
                // RECORDED)", so fields that were locked out read as not yet filled in. Values the
                // user chose are left alone.
                lblSampleResults.IsEnabled = true;
                btnSampleResults.IsEnabled = true;

                // Only the two texts written by the branch above are replaced; a real product type
                // chosen earlier is kept.
                if (objData.MADescription1 == "Discounted suspect material" ||
                    objData.MADescription1 == "No access presumed" ||
                    objData.MADescription1 == "Discounted suspect material")
                {
                    objData.MADescription1 = "(NOT RECORDED)";
                    btnMADescription1.Text = "(NOT RECORDED)";
                }
                lblMADescription1.IsEnabled = true;
                btnMADescription1.IsEnabled = true;

                if (objData.MADescription2 == "Not Applicable")
                {
                    objData.MADescription2 = "(NOT RECORDED)";
                    btnMADescription2.Text = "(NOT RECORDED)";
                }
                lblMADescription2.IsEnabled = true;
                btnMADescription2.IsEnabled = true;

                if (objData.MADescription3 == "Not Applicable")
                {
                    objData.MADescription3 = "(NOT RECORDED)";
                    btnMADescription3.Text = "(NOT RECORDED)";
                }
                lblMADescription3.IsEnabled = true;
                btnMADescription3.IsEnabled = true;

                if (objData.MADescription4 == "Not Applicable")
                {
                    objData.MADescription4 = "(NOT RECORDED)";
                    btnMADescription4.Text = "(NOT RECORDED)";
                }
                lblMADescription4.IsEnabled = true;
                btnMADescription4.IsEnabled = true;

                if (objData.PADescription1 == "Not Applicable")
                {
                    objData.PADescription1 = "(NOT RECORDED)";
                    btnPADescription1.Text = "(NOT RECORDED)";
                }
                lblPADescription1.IsEnabled = true;
                btnPADescription1.IsEnabled = true;

                if (objData.PADescription2 == "Not Applicable")
                {
                    objData.PADescription2 = "(NOT RECORDED)";
                    btnPADescription2.Text = "(NOT RECORDED)";
                }
                lblPADescription2.IsEnabled = true;
                btnPADescription2.IsEnabled = true;

                if (objData.PADescription3 == "Not Applicable")
                {
                    objData.PADescription3 = "(NOT RECORDED)";
                    btnPADescription3.Text = "(NOT RECORDED)";
                }
                lblPADescription3.IsEnabled = true;
                btnPADescription3.IsEnabled = true;

                if (objData.PADescription4 == "Not Applicable")
                {
                    objData.PADescription4 = "(NOT RECORDED)";
                    btnPADescription4.Text = "(NOT RECORDED)";
                }
                lblPADescription4.IsEnabled = true;
                btnPADescription4.IsEnabled = true;

                if (objData.PADescription5 == "Not Applicable")
                {
                    objData.PADescription5 = "(NOT RECORDED)";
                    btnPADescription5.Text = "(NOT RECORDED)";
                }
                lblPADescription5.IsEnabled = true;
                btnPADescription5.IsEnabled = true;

                if (objData.PADescription6 == "Not Applicable")
                {
                    objData.PADescription6 = "(NOT RECORDED)";
                    btnPADescription6.Text = "(NOT RECORDED)";
                }
                lblPADescription6.IsEnabled = true;
                btnPADescription6.IsEnabled = true;

                if (objData.PADescription7 == "Not Applicable")
                {
                    objData.PADescription7 = "(NOT RECORDED)";
                    btnPADescription7.Text = "(NOT RECORDED)";
                }
                lblPADescription7.IsEnabled = true;
                btnPADescription7.IsEnabled = true;

                if (objData.PADescription8 == "Not Applicable")
                {
                    objData.PADescription8 = "(NOT RECORDED)";
                    btnPADescription8.Text = "(NOT RECORDED)";
                }
                lblPADescription8.IsEnabled = true;
                btnPADescription8.IsEnabled = true;

                if (objData.PADescription9 == "Not Applicable")
                {
                    objData.PADescription9 = "(NOT RECORDED)";
                    btnPADescription9.Text = "(NOT RECORDED)";
                }
                lblPADescription9.IsEnabled = true;
                btnPADescription9.IsEnabled = true;

                if (objData.UOM == "Not Applicable")
                {
                    objData.UOM = "(NOT RECORDED)";
                    btnUOM.Text = "(NOT RECORDED)";
                }
                lblUOM.IsEnabled = true;
                btnUOM.IsEnabled = true;

                // Quantity has no placeholder to swap, so only its controls are re-enabled.
                lblQuantity.IsEnabled = true;
                entQuantity.IsEnabled = true;
            }

            // Runs last so the scores reflect every value changed above.
            CalculateAsbestosScores();
        }

        /// <summary>
        /// Offers the first location lookup as a bulleted action sheet that marks the current
        /// value, and stores a valid choice in both the entry and objData. An empty lookup gives an
        /// empty sheet. The other location, element type and action-required handlers follow the
        /// same steps with their own lookup and field.
        /// </summary>
        protected async void btnLocation1_OnButtonClicked(object sender, EventArgs e)
        {
            IList<EntityLookupAsbestosLocation1> listObject = objModule.FindLookupAsbestosLocation1List();
            List<string> arrText = new List<string>();
            foreach (EntityLookupAsbestosLocation1 itemObject in listObject)
            {
                arrText.Add(itemObject.Description);
            }

            string[] arrAction = arrText.ToArray();
            string strCurrent = objData.Location1;
            string strSelection = await UserInterface.ActionSheet_SelectBulleted("SELECT THE LOCATION (1)", strCurrent, arrAction);
            if (UserInterface.IsActionValid(strSelection))
            {
                entLocation1.Text = strSelection;
                objData.Location1 = strSelection;
            }
        }

        /// <summary>
        /// Same flow as the first location, over the second location lookup.
        /// </summary>
        protected async void btnLocation2_OnButtonClicked(object sender, EventArgs e)
        {
            IList<EntityLookupAsbestosLocation2> listObject = objModule.FindLookupAsbestosLocation2List();
            List<string> arrText = new List<string>();
            foreach (EntityLookupAsbestosLocation2 itemObject in listObject)
            {
                arrText.Add(itemObject.Description);
            }

            string[] arrAction = arrText.ToArray();
            string strCurrent = objData.Location2;
            string strSelection = await UserInterface.ActionSheet_SelectBulleted("SELECT THE LOCATION (2)", strCurrent, arrAction);
            if (UserInterface.IsActionValid(strSelection))
            {
                entLocation2.Text = strSelection;
                objData.Location2 = strSelection;
            }
        }

        /// <summary>
        /// Element type picker with the same flow; no score recalculation follows.
        /// </summary>
        protected async void btnElementType_OnButtonClicked(object sender, EventArgs e)
        {
            IList<EntityLookupAsbestosElement> listObject = objModule.FindLookupAsbestosElementList();
            List<string> arrText = new List<string>();
            foreach (EntityLookupAsbestosElement itemObject in listObject)
            {
                arrText.Add(itemObject.Description);
            }

            string[] arrAction = arrText.ToArray();
            string strCurrent = objData.ElementType;
            string strSelection = await UserInterface.ActionSheet_SelectBulleted("SELECT THE ELEMENT TYPE", strCurrent, arrAction);
            if (UserInterface.IsActionValid(strSelection))
            {
                entElementType.Text = strSelection;
                objData.ElementType = strSelection;
            }
        }

        /// <summary>
        /// Fills ActionRequired from the action lookup. While ApplyLogic_Sample keeps its button
        /// disabled, the button can't trigger this handler.
        /// </summary>
        protected async void btnActionRequired_OnButtonClicked(object sender, EventArgs e)
        {
            IList<EntityLookupAsbestosAction> listObject = objModule.FindLookupAsbestosActionList();
            List<string> arrText = new List<string>();
            foreach (EntityLookupAsbestosAction itemObject in listObject)
            {
                arrText.Add(itemObject.Description);
            }

            string[] arrAction = arrText.ToArray();
            string strCurrent = objData.ActionRequired;
            string strSelection = await UserInterface.ActionSheet_SelectBulleted("SELECT THE ACTION REQUIRED", strCurrent, arrAction);
            if (UserInterface.IsActionValid(strSelection))
            {
                entActionRequired.Text = strSelection;
                objData.ActionRequired = strSelection;
            }
        }

        /// <summary>
        /// Sets the picker to today's date with the time part removed. Only the picker changes;
        /// objData is not written in this handler.
        /// </summary>
        protected void btnAssessmentDate_OnButtonClicked(object sender, EventArgs e)
        {
            dpAssessmentDate.Date = DateTime.Now.Date;
        }

        /// <summary>
        /// Same as the assessment date button, for the last review picker.
        /// </summary>
        protected void btnLastReviewDate_OnButtonClicked(object sender, EventArgs e)
        {
            dpLastReviewDate.Date = DateTime.Now.Date;
        }

        /// <summary>
        /// Same again, for the next review picker.
        /// </summary>
        protected void btnNextReviewDate_OnButtonClicked(object sender, EventArgs e)
        {
            dpNextReviewDate.Date = DateTime.Now.Date;
        }

        /// <summary>
        /// Builds the heading placed above lookup items that share one score. Scores 0, 1 and 2 map
        /// to no, low and medium risk; any other value, including 3 or a negative number, reads as
        /// high risk. Example: 2 gives "MEDIUM RISK (SCORE = 2) " followed by the value of
        /// UserInterface.GetAction_Separator_Short().
        /// </summary>
        protected string FormatMATitle(int intScore)
        {
            string strRisk;
            if (intScore == 0)
            {
                strRisk = "NO RISK";
            }
            else if (intScore == 1)
            {
                strRisk = "LOW RISK";
            }
            else if (intScore == 2)
            {
                strRisk = "MEDIUM RISK";
            }
            else
            {
                strRisk = "HIGH RISK";
            }

            return (strRisk + " (SCORE = " + intScore.ToString() + ") " + UserInterface.GetAction_Separator_Short());
        }

        /// <summary>
        /// Lists product types grouped under score headings. A "NO RISK" heading is always added
        /// first, even with no score-0 items, then a new heading whenever an item's score differs
        /// from the one before. Example: item scores 1, 1, 2 give NO RISK, LOW RISK, item, item,
        /// MEDIUM RISK, item. The choice is stored unchanged and scores are recalculated; this
        /// handler does not set the button text.
        /// </summary>
        protected async void btnMADescription1_OnButtonClicked(object sender, EventArgs e)
        {
            IList<EntityLookupAsbestosMaterial> listObject = objModule.FindLookupAsbestosMaterialList("Product Type (or debris from product)", false);
            List<string> arrText = new List<string>();
            string strCurrent = objData.MADescription1;
            int intScoreCurrent = 0;
            arrText.Add(FormatMATitle(intScoreCurrent));
            foreach (EntityLookupAsbestosMaterial itemObject in listObject)
            {
                // Only the previous item is compared, so the lookup must come in score order or
                // headings repeat.
                if (itemObject.Score != intScoreCurrent)
                {
                    intScoreCurrent = itemObject.Score;
                    arrText.Add(FormatMATitle(intScoreCurrent));
                }
                arrText.Add(itemObject.ShortDescription);
            }

            string[] arrAction = arrText.ToArray();
            string strSelection = await UserInterface.ActionSheet_SelectBulleted("SELECT THE PRODUCT TYPE (OR DEBRIS FROM PRODUCT)", strCurrent, arrAction);
            if (UserInterface.IsActionValid(strSelection))
            {
                objData.MADescription1 = strSelection;
                CalculateAsbestosScores();
            }
        }

        protected async void btnMADescription2_OnButtonClicked(object sender, EventArgs e)
        {
            // Condition picker. Each item gets a fixed explanation chosen by its score, so the
            // sheet shows longer text than the value that is stored.
            IList<EntityLookupAsbestosMaterial> listObject = objModule.FindLookupAsbestosMaterialList("Extent of damage/deterioration", false);
            List<string> arrText = new List<string>();
            string strCurrent = objData.MADescription2;
            int intScoreCurrent = 0;
            arrText.Add(FormatMATitle(intScoreCurrent));

            // Indexed by score, so every score in this lookup must lie from 0 to 3. A score
            // outside that range throws IndexOutOfRangeException at the line that builds the item
            // text.
            string[] arrDescription = { "no visible damage",
                "a few scratches or surface marks; broken edges on boards, tiles etc",
                "significant breakage of materials or several small areas where material has been damaged revealing loose asbestos fibres",
                "or delamination of materials, sprays and thermal insulation. Visible asbestos debris" };

            foreach (EntityLookupAsbestosMaterial itemObject in listObject)
            {
                if (itemObject.Score != intScoreCurrent)
                {
                    intScoreCurrent = itemObject.Score;
                    arrText.Add(FormatMATitle(intScoreCurrent));
                }
                // Example: an item with score 1 shows its short description followed by " (a few
                // scratches or surface marks; broken edges on boards, tiles etc)".
                string strScoreCurrent = itemObject.ShortDescription + " (" + arrDescription[intScoreCurrent] + ")";
                arrText.Add(strScoreCurrent);
            }

            string[] arrAction = arrText.ToArray();
            string strSelection = await UserInterface.ActionSheet_SelectBulleted("SELECT THE CONDITION", strCurrent, arrAction);
            if (UserInterface.IsActionValid(strSelection))
            {
                string strCondition;
                // The appended explanation is dropped by mapping the selection back to one of four
                // fixed labels by prefix, so the lookup short descriptions must start with these
                // labels. Any selection that starts with none of the first three is stored as
                // "High damage".
                if (strSelection.StartsWith("Good condition"))
                {
                    strCondition = "Good condition";
                }
                else if (strSelection.StartsWith("Low damage"))
                {
                    strCondition = "Low damage";
                }
                else if (strSelection.StartsWith("Medium damage"))
                {
                    strCondition = "Medium damage";
                }
                else
                {
                    strCondition = "High damage";
                }

                objData.MADescription2 = strCondition;
                CalculateAsbestosScores();
            }
        }

        /// <summary>
        /// Surface treatment picker, grouped by score like the product type picker; the selection
        /// is stored unchanged.
        /// </summary>
        protected async void btnMADescription3_OnButtonClicked(object sender, EventArgs e)
        {
            IList<EntityLookupAsbestosMaterial> listObject = objModule.FindLookupAsbestosMaterialList("Surface treatment", false);
            List<string> arrText = new List<string>();
            string strCurrent = objData.MADescription3;
            int intScoreCurrent = 0;
            arrText.Add(FormatMATitle(intScoreCurrent));

            foreach (EntityLookupAsbestosMaterial itemObject in listObject)
            {
                if (itemObject.Score != intScoreCurrent)
                {
                    intScoreCurrent = itemObject.Score;
                    arrText.Add(FormatMATitle(intScoreCurrent));
                }
                arrText.Add(itemObject.ShortDescription);
            }

            string[] arrAction = arrText.ToArray();
            string strSelection = await UserInterface.ActionSheet_SelectBulleted("SELECT THE SURFACE TYPE/TREATMENT", strCurrent, arrAction);
            if (UserInterface.IsActionValid(strSelection))
            {
                objData.MADescription3 = strSelection;
                CalculateAsbestosScores();
            }
        }

        /// <summary>
        /// Asbestos type picker, grouped and stored the same way.
        /// </summary>
        protected async void btnMADescription4_OnButtonClicked(object sender, EventArgs e)
        {
            IList<EntityLookupAsbestosMaterial> listObject = objModule.FindLookupAsbestosMaterialList("Asbestos type", false);
            List<string> arrText = new List<string>();
            string strCurrent = objData.MADescription4;
            int intScoreCurrent = 0;
            arrText.Add(FormatMATitle(intScoreCurrent));

            foreach (EntityLookupAsbestosMaterial itemObject in listObject)
            {
                if (itemObject.Score != intScoreCurrent)
                {
                    intScoreCurrent = itemObject.Score;
                    arrText.Add(FormatMATitle(intScoreCurrent));
                }
                arrText.Add(itemObject.ShortDescription);
            }

            string[] arrAction = arrText.ToArray();
            string strSelection = await UserInterface.ActionSheet_SelectBulleted("SELECT THE ASBESTOS TYPE", strCurrent, arrAction);
            if (UserInterface.IsActionValid(strSelection))
            {
                objData.MADescription4 = strSelection;
                CalculateAsbestosScores();
            }
        }

        /// <summary>
        /// Example: description "X" with score 2 gives "X (SCORE = 2)". Used for both the list
        /// items and the current value so the two have the same form.
        /// </summary>
        protected string FormatPADescription_AddScore(string strDescription, int intScore)
        {
            return (strDescription + " (SCORE = " + intScore.ToString() + ")");
        }

        /// <summary>
        /// Reverses FormatPADescription_AddScore for scores 0 to 3 by deleting each possible suffix
        /// wherever it occurs in the text. A suffix with any other score is left in place. Example:
        /// "X (SCORE = 2)" gives "X".
        /// </summary>
        protected string FormatPADescription_RemoveScore(string strDescription)
        {
            string strCurrent = strDescription;
            for (int intLoop = 0; intLoop <= 3; intLoop++)
            {
                string strScore = " (SCORE = " + intLoop.ToString() + ")";
                strCurrent = strCurrent.Replace(strScore, "");
            }

            return strCurrent;
        }

        /// <summary>
        /// Priority picker for the main activity in the area. The current value gets its stored
        /// score added so it matches the form of the list entries, and no score headings are added,
        /// unlike the material pickers. Only the description, with the suffix removed, goes to
        /// objData. PAScore1 is not written here, and CalculateAsbestosScores runs afterwards.
        /// </summary>
        protected async void btnPADescription1_OnButtonClicked(object sender, EventArgs e)
        {
            IList<EntityLookupAsbestosPriority> listObject = objModule.FindLookupAsbestosPriorityList("Normal occupant activity", "Main type of activity in area");
            List<string> arrText = new List<string>();
            string strCurrent = FormatPADescription_AddScore(objData.PADescription1, objData.PAScore1);
            foreach (EntityLookupAsbestosPriority itemObject in listObject)
            {
                arrText.Add(FormatPADescription_AddScore(itemObject.ShortDescription, itemObject.Score));
            }

            string[] arrAction = arrText.ToArray();
            string strSelection = await UserInterface.ActionSheet_SelectBulleted("SELECT THE MAIN TYPE OF ACTIVITY IN THE AREA", strCurrent, arrAction);
            if (UserInterface.IsActionValid(strSelection))
            {
                objData.PADescription1 = FormatPADescription_RemoveScore(strSelection);
                CalculateAsbestosScores();
            }
        }

        /// <summary>
        /// Same flow for the location factor under likelihood of disturbance.
        /// </summary>
        protected async void btnPADescription2_OnButtonClicked(object sender, EventArgs e)
        {
            IList<EntityLookupAsbestosPriority> listObject = objModule.FindLookupAsbestosPriorityList("Likelihood of disturbance", "Location");
            List<string> arrText = new List<string>();
            string strCurrent = FormatPADescription_AddScore(objData.PADescription2, objData.PAScore2);
            foreach (EntityLookupAsbestosPriority itemObject in listObject)
            {
                arrText.Add(FormatPADescription_AddScore(itemObject.ShortDescription, itemObject.Score));
            }

            string[] arrAction = arrText.ToArray();
            string strSelection = await UserInterface.ActionSheet_SelectBulleted("SELECT THE LOCATION", strCurrent, arrAction);
            if (UserInterface.IsActionValid(strSelection))
            {
                objData.PADescription2 = FormatPADescription_RemoveScore(strSelection);
                CalculateAsbestosScores();
            }
        }

        /// <summary>
        /// Same flow for accessibility.
        /// </summary>
        protected async void btnPADescription3_OnButtonClicked(object sender, EventArgs e)
        {
            IList<EntityLookupAsbestosPriority> listObject = objModule.FindLookupAsbestosPriorityList("Likelihood of disturbance", "Accessibility");
            List<string> arrText = new List<string>();
            string strCurrent = FormatPADescription_AddScore(objData.PADescription3, objData.PAScore3);
            foreach (EntityLookupAsbestosPriority itemObject in listObject)
            {
                arrText.Add(FormatPADescription_AddScore(itemObject.ShortDescription, itemObject.Score));
            }

            string[] arrAction = arrText.ToArray();
            string strSelection = await UserInterface.ActionSheet_SelectBulleted("SELECT THE ACCESSIBILITY", strCurrent, arrAction);
            if (UserInterface.IsActionValid(strSelection))
            {
                objData.PADescription3 = FormatPADescription_RemoveScore(strSelection);
                CalculateAsbestosScores();
            }
        }

        /// <summary>
        /// Same flow for extent or amount.
        /// </summary>
        protected async void btnPADescription4_OnButtonClicked(object sender, EventArgs e)
        {
            IList<EntityLookupAsbestosPriority> listObject = objModule.FindLookupAsbestosPriorityList("Likelihood of disturbance", "Extent/amount");
            List<string> arrText = new List<string>();
            string strCurrent = FormatPADescription_AddScore(objData.PADescription4, objData.PAScore4);
            foreach (EntityLookupAsbestosPriority itemObject in listObject)
            {
                arrText.Add(FormatPADescription_AddScore(itemObject.ShortDescription, itemObject.Score));
            }

            string[] arrAction = arrText.ToArray();
            string strSelection = await UserInterface.ActionSheet_SelectBulleted("SELECT THE EXTENT/AMOUNT", strCurrent, arrAction);
            if (UserInterface.IsActionValid(strSelection))
            {
                objData.PADescription4 = FormatPADescription_RemoveScore(strSelection);
                CalculateAsbestosScores();
            }
        }
    }
}
