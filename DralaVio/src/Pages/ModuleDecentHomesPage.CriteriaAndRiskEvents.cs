/*
 * Handles the inputs of a housing-condition survey page: component ages, poor-condition switches,
 * compliance switches, component-type pickers and hazard risk buttons. The criterion handlers
 * share one pattern. Each reads the control that changed and works out a compliance flag through
 * DecentHomes. It then reinitialises objLinkedItem through WHQS and passes the flag to
 * FindLinkedData_Default_Wrapper, which gets the works button and cost label by ref. Last, it
 * stores the value in the objEntityDH property picked by strFieldname. The risk-category buttons
 * copy one risk value across a group of hazards, rescore that group, and recompute the total score
 * and overall compliance over all 29 hazards held in objEntityHHSRS.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Media;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using DralaVio.Common;
using DralaVio.Core.Modules;

namespace DralaVio.Pages
{
    public partial class ModuleDecentHomesPage : ContentPage
    {
        /// <summary>
        /// Lets the user pick an age for one element from an action sheet and saves it. The choices
        /// run from 0 up to a per-element maximum that depends on the dwelling type, followed by
        /// "Old" and "Not Applicable". The two buttons and the switch identify the element's row
        /// controls; lblElement is not read here.
        /// </summary>
        private async void DH2Age_ButtonClicked(string strFieldname, Label lblElement, ButtonEx btnAge, Switch swPoor, Label lblCost, ButtonEx btnWorks)
        {
            // Button Process

            try
            {
                // Stays 0 when strFieldname matches none of the names below, and the list then
                // offers only "Not Applicable".
                int i_MaxAge = 0;

                // The switch is read before the await further down, so the compliance check uses
                // the poor flag as it stood when the button was clicked.
                bool bPoor = swPoor.IsToggled;

                // The button's current text is handed to the action sheet with the options, so the
                // existing value goes along with the new list.
                string strCurrent = btnAge.Text;
                // The dwelling type stored on the entity is passed to each per-element lookup, so
                // the same element can have a different maximum age for different dwelling types.
                string strType = objEntityDH.DwellingType;

                // Each recognised field name selects its own DecentHomes maximum-age method. All
                // fourteen branches take the same dwelling type.
                if (strFieldname == "DH2Key1")
                {
                    i_MaxAge = DecentHomes.DH2Key1_MaxAge(strType);
                }
                else if (strFieldname == "DH2Key2")
                {
                    i_MaxAge = DecentHomes.DH2Key2_MaxAge(strType);
                }
                else if (strFieldname == "DH2Key3")
                {
                    i_MaxAge = DecentHomes.DH2Key3_MaxAge(strType);
                }
                else if (strFieldname == "DH2Key4")
                {
                    i_MaxAge = DecentHomes.DH2Key4_MaxAge(strType);
                }
                else if (strFieldname == "DH2Key5")
                {
                    i_MaxAge = DecentHomes.DH2Key5_MaxAge(strType);
                }
                else if (strFieldname == "DH2Key6")
                {
                    i_MaxAge = DecentHomes.DH2Key6_MaxAge(strType);
                }
                else if (strFieldname == "DH2Key7")
                {
                    i_MaxAge = DecentHomes.DH2Key7_MaxAge(strType);
                }
                else if (strFieldname == "DH2Key8")
                {
                    i_MaxAge = DecentHomes.DH2Key8_MaxAge(strType);
                }
                else if (strFieldname == "DH2Key9")
                {
                    i_MaxAge = DecentHomes.DH2Key9_MaxAge(strType);
                }
                else if (strFieldname == "DH2Key10")
                {
                    i_MaxAge = DecentHomes.DH2Key10_MaxAge(strType);
                }
                else if (strFieldname == "DH2Key11")
                {
                    i_MaxAge = DecentHomes.DH2Key11_MaxAge(strType);
                }
                else if (strFieldname == "DH2Other1")
                {
                    i_MaxAge = DecentHomes.DH2Other1_MaxAge(strType);
                }
                else if (strFieldname == "DH2Other2")
                {
                    i_MaxAge = DecentHomes.DH2Other2_MaxAge(strType);
                }
                else if (strFieldname == "DH2Other3")
                {
                    i_MaxAge = DecentHomes.DH2Other3_MaxAge(strType);
                }

                // Both are assigned in each branch of the test below before they are used.
                int length;
                string[] listSelect;

                // Worked example: with i_MaxAge 3, length is 1 + 3 + 2 = 6. The loop fills indices
                // 0 to 3 with "0" to "3", index 4 gets "Old" and index 5 gets "Not Applicable".
                // The leading 1 counts the age 0 itself.
                if (i_MaxAge > 0)
                {
                    length = 1 + i_MaxAge + 2;
                    listSelect = new string[length];

                    // The bound is inclusive, so the maximum age itself is offered and exactly the
                    // first i_MaxAge + 1 slots are filled. The last two slots are left for the
                    // text choices.
                    for (int i = 0; i <= i_MaxAge; i++)
                    {
                        listSelect[i] = i.ToString();
                    }

                    listSelect[length - 2] = "Old";
                    listSelect[length - 1] = "Not Applicable";
                }
                else
                {
                    // A maximum of zero or less gives a one-entry list, so the element can only be
                    // marked "Not Applicable".
                    length = 1;
                    listSelect = new string[length];
                    listSelect[length - 1] = "Not Applicable";
                }

                var response = await UserInterface.ActionSheet_SelectBulleted("SELECT A COMPONENT AGE (YEARS)", strCurrent, listSelect);

                // A cancel, the separator line, an empty reply or null all skip the block. Button
                // text, compliance and the entity then stay as they were.
                if (response != "Cancel" && response != "────────────────────────────" && response != "" && response != null)
                {
                    string strNewSelection = response;
                    // The chosen text goes onto the button. Later the poor-switch handler reads it
                    // back from there as the element's age.
                    btnAge.Text = response;

                    // Compliance is judged from the selected text, which may be a number, "Old" or
                    // "Not Applicable", together with the poor flag captured before the await.
                    bool comp = DecentHomes.DH2_IsElementCompliant(strNewSelection, bPoor);

                    // objLinkedItem is reinitialised on every change, before the wrapper runs.
                    // Every handler in this file does the same before calling
                    // FindLinkedData_Default_Wrapper.
                    objLinkedItem = WHQS.WHQS_LinkedItemInit();

                    // The works button and cost label go in by ref so the wrapper can update them
                    // from the compliance flag and the field name.
                    FindLinkedData_Default_Wrapper(comp, strFieldname, ref btnWorks, ref lblCost);
                    // Runs after the wrapper with the same field name. It is called on each
                    // successful selection here, as in the compliance and type handlers.
                    SetItem(strFieldname);

                    // The selection is stored only in the property that matches the field name.
                    // Each branch returns at once, so no later branch runs.
                    if (strFieldname == "DH2Key1")
                    {
                        objEntityDH.DH2KeyAge1 = strNewSelection;
                        return;
                    }
                    else if (strFieldname == "DH2Key2")
                    {
                        objEntityDH.DH2KeyAge2 = strNewSelection;
                        return;
                    }
                    else if (strFieldname == "DH2Key3")
                    {
                        objEntityDH.DH2KeyAge3 = strNewSelection;
                        return;
                    }
                    else if (strFieldname == "DH2Key4")
                    {
                        objEntityDH.DH2KeyAge4 = strNewSelection;
                        return;
                    }
                    else if (strFieldname == "DH2Key5")
                    {
                        objEntityDH.DH2KeyAge5 = strNewSelection;
                        return;
                    }
                    else if (strFieldname == "DH2Key6")
                    {
                        objEntityDH.DH2KeyAge6 = strNewSelection;
                        return;
                    }
                    else if (strFieldname == "DH2Key7")
                    {
                        objEntityDH.DH2KeyAge7 = strNewSelection;
                        return;
                    }
                    else if (strFieldname == "DH2Key8")
                    {
                        objEntityDH.DH2KeyAge8 = strNewSelection;
                        return;
                    }
                    else if (strFieldname == "DH2Key9")
                    {
                        objEntityDH.DH2KeyAge9 = strNewSelection;
                        return;
                    }
                    else if (strFieldname == "DH2Key10")
                    {
                        objEntityDH.DH2KeyAge10 = strNewSelection;
                        return;
                    }
                    else if (strFieldname == "DH2Key11")
                    {
                        objEntityDH.DH2KeyAge11 = strNewSelection;
                        return;
                    }
                    else if (strFieldname == "DH2Other1")
                    {
                        // The first and second "Other" elements store their age and then call a
                        // DH3 refresh. Storing comes first, so the refresh sees the new age.
                        objEntityDH.DH2OtherAge1 = strNewSelection;
                        RefreshDH3_1();
                        return;
                    }
                    else if (strFieldname == "DH2Other2")
                    {
                        objEntityDH.DH2OtherAge2 = strNewSelection;
                        RefreshDH3_3();
                        return;
                    }
                    else if (strFieldname == "DH2Other3")
                    {
                        // The third "Other" element only stores its age and triggers no refresh.
                        objEntityDH.DH2OtherAge3 = strNewSelection;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // The method is async void, so exceptions raised after the await can only be
                // handled here. They are shown as an alert naming this method and the page class.
                UserInterface.Alert_ErrorMessage("DH2Age_ButtonClicked()", strClassName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Recomputes an element's compliance when its poor-condition switch changes. It reuses the
        /// age already shown on the age button. Unlike the age handler, it does not call SetItem,
        /// and its body does not assign any of the ref parameters.
        /// </summary>
        private void DH2Poor_Toggled(string strFieldname, ref Label lblElement, ref ButtonEx btnAge, ref Switch swPoor, ref Label lblCost, ref ButtonEx btnWorks)
        {
            // Switch Click

            try
            {
                // The age comes from the button text that DH2Age_ButtonClicked keeps in step with
                // the stored age.
                string ageBtn = btnAge.Text;
                bool isPoor = swPoor.IsToggled;
                
                // Same compliance test as the age handler, but with the new switch state and the
                // existing age.
                bool comp = DecentHomes.DH2_IsElementCompliant(ageBtn, isPoor);
                objLinkedItem = WHQS.WHQS_LinkedItemInit();

                // Only the works button and cost label travel on to the wrapper. The other
                // controls are used only for reading, or not at all.
                FindLinkedData_Default_Wrapper(comp, strFieldname, ref btnWorks, ref lblCost);

                // The poor flag is stored in the property matching the field name. An unknown name
                // stores nothing, although the wrapper above has already run with that name.
                if (strFieldname == "DH2Key1")
                {
                    objEntityDH.DH2KeyPoor1 = isPoor;
                }
                else if (strFieldname == "DH2Key2")
                {
                    objEntityDH.DH2KeyPoor2 = isPoor;
                }
                else if (strFieldname == "DH2Key3")
                {
                    objEntityDH.DH2KeyPoor3 = isPoor;
                }
                else if (strFieldname == "DH2Key4")
                {
                    objEntityDH.DH2KeyPoor4 = isPoor;
                }
                else if (strFieldname == "DH2Key5")
                {
                    objEntityDH.DH2KeyPoor5 = isPoor;
                }
                else if (strFieldname == "DH2Key6")
                {
                    objEntityDH.DH2KeyPoor6 = isPoor;
                }
                else if (strFieldname == "DH2Key7")
                {
                    objEntityDH.DH2KeyPoor7 = isPoor;
                }
                else if (strFieldname == "DH2Key8")
                {
                    objEntityDH.DH2KeyPoor8 = isPoor;
                }
                else if (strFieldname == "DH2Key9")
                {
                    objEntityDH.DH2KeyPoor9 = isPoor;
                }
                else if (strFieldname == "DH2Key10")
                {
                    objEntityDH.DH2KeyPoor10 = isPoor;
                }
                else if (strFieldname == "DH2Key11")
                {
                    objEntityDH.DH2KeyPoor11 = isPoor;
                }
                else if (strFieldname == "DH2Other1")
                {
                    objEntityDH.DH2OtherPoor1 = isPoor;
                }
                else if (strFieldname == "DH2Other2")
                {
                    objEntityDH.DH2OtherPoor2 = isPoor;
                }
                else if (strFieldname == "DH2Other3")
                {
                    objEntityDH.DH2OtherPoor3 = isPoor;
                }
            }
            catch (Exception ex)
            {
                UserInterface.Alert_ErrorMessage("DH2Poor_Toggled()", strClassName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Declared async but awaits nothing, so it returns as soon as Works_ButtonClicked returns.
        /// The same holds for the DH3 and DH4 works handlers below.
        /// </summary>
        private async void DH2Works_ButtonClicked(string strFieldname, ButtonEx btnWorks, Label lblCost)
        {
            Works_ButtonClicked(strFieldname, btnWorks, lblCost);
        }

        /// <summary>
        /// Handles a switch where the user states compliance directly. Unlike the age and type
        /// handlers, no rule is applied: the switch state itself is the compliance flag.
        /// </summary>
        private void DH3Compliant_Toggled(string strFieldname, ref Label lblElement, ref Switch swCompliant, ref Label lblCost, ref ButtonEx btnWorks)
        {
            // Switch Click

            try
            {
                // Read once and used for the wrapper call and for the stored property alike, so
                // the two always agree.
                var isCompliant = swCompliant.IsToggled;

                // Same reset before the lookup as in the age and poor handlers.
                objLinkedItem = WHQS.WHQS_LinkedItemInit();

                FindLinkedData_Default_Wrapper(isCompliant, strFieldname, ref btnWorks, ref lblCost);
                // SetItem follows the wrapper, in the same order as in the age handler.
                SetItem(strFieldname);

                // Six DH3 flags are stored by name. Any other name leaves the entity unchanged
                // after the wrapper has run.
                if (strFieldname == "DH3_1")
                {
                    objEntityDH.DH3_1 = isCompliant;
                }
                else if (strFieldname == "DH3_2")
                {
                    objEntityDH.DH3_2 = isCompliant;
                }
                else if (strFieldname == "DH3_3")
                {
                    objEntityDH.DH3_3 = isCompliant;
                }
                else if (strFieldname == "DH3_4")
                {
                    objEntityDH.DH3_4 = isCompliant;
                }
                else if (strFieldname == "DH3_5")
                {
                    objEntityDH.DH3_5 = isCompliant;
                }
                else if (strFieldname == "DH3_6")
                {
                    objEntityDH.DH3_6 = isCompliant;
                }
            }
            catch (Exception ex)
            {
                UserInterface.Alert_ErrorMessage("Compliant_Toggled()", strClassName, ex.Message, ex.StackTrace);
            }
        }

        private async void DH3Works_ButtonClicked(string strFieldname, ButtonEx btnWorks, Label lblCost)
        {
            Works_ButtonClicked(strFieldname, btnWorks, lblCost);
        }

        /// <summary>
        /// Lets the user pick a component type from a fixed list for one of three elements. It then
        /// judges compliance with that element's own DecentHomes rule and stores the chosen text.
        /// </summary>
        private async void DH4Type_ButtonClicked(string strFieldname, Label lblElement, ButtonEx btnType, Label lblCost, ButtonEx btnWorks)
        {
            // Button Process

            try
            {
                // i_Max is the size of the option array, and it includes the "Not Applicable"
                // slot. The heating list has 13 entries (1 + 12), the walls list 6 (1 + 5) and the
                // roof list 7 (1 + 6).
                int i_Max = 0;

                // The button's current text goes to the action sheet along with the options, as in
                // the age picker.
                string strCurrent = btnType.Text;

                if (strFieldname == "DH4_1")
                {
                    i_Max = 13;
                }
                else if (strFieldname == "DH4_2")
                {
                    i_Max = 6;
                }
                else if (strFieldname == "DH4_3")
                {
                    i_Max = 7;
                }

                // The array size must match the number of options filled in below. Adding an
                // option to a list means raising its i_Max by one.
                string[] listSelect = new string[i_Max];

                // "Not Applicable" is the first option in all three lists.
                listSelect[0] = "Not Applicable";

                // The option text is the full coded label, and that whole string is what the
                // compliance check and the entity later receive.
                if (strFieldname == "DH4_1")
                {
                    listSelect[1] = "A1 - Gas/Oil Central Heating System";
                    listSelect[2] = "A2 - Gas Individual Heaters";
                    listSelect[3] = "A3 - Electric Storage Heaters";
                    listSelect[4] = "A4 - Gas/Oil Underfloor Heating";
                    listSelect[5] = "A5 - Electric Underfloor Heating";
                    listSelect[6] = "A6 - Electric Individual Heaters";
                    listSelect[7] = "A7 - Gas/Oil Warm Air Heating";
                    listSelect[8] = "A8 - Electric Warm Air Heating";
                    listSelect[9] = "A9 - No Heating";
                    listSelect[10] = "A10 - Solid Fuel Heating";
                    listSelect[11] = "A11 - Programmable LPG";
                    listSelect[12] = "A12 - Air/Ground Source Heat Pumps";
                }
                else if (strFieldname == "DH4_2")
                {
                    listSelect[1] = "B1 - Cavity Wall - Uninsulated";
                    listSelect[2] = "B2 - Cavity Wall - Insulated";
                    listSelect[3] = "B3 - Solid Wall - Insulated";
                    listSelect[4] = "B4 - Solid Wall - Uninsulated";
                    listSelect[5] = "B5 - Insulation Not Feasible";
                }
                else if (strFieldname == "DH4_3")
                {
                    listSelect[1] = "C1 - No Roof Insulation";
                    listSelect[2] = "C2 - 50mm";
                    listSelect[3] = "C3 - 50-150mm";
                    listSelect[4] = "C4 - 200mm or Greater";
                    listSelect[5] = "C5 - No Heat Loss through Roof";
                    listSelect[6] = "C6 - Insulation Not Feasible";
                }

                var response = await UserInterface.ActionSheet_SelectBulleted("SELECT A COMPONENT TYPE", strCurrent, listSelect);

                // Same filter as the age picker: cancel, separator, empty or null leave everything
                // unchanged.
                if (response != "Cancel" && response != "────────────────────────────" && response != "" && response != null)
                {
                    string strNewSelection = response;
                    btnType.Text = response;

                    bool comp;
                    // Each element has its own compliance method that takes the chosen label text.
                    // A field name outside the three gives false.
                    if (strFieldname == "DH4_1")
                        comp = DecentHomes.DH4_1_IsCompliant(strNewSelection);
                    else if (strFieldname == "DH4_2")
                        comp = DecentHomes.DH4_2_IsCompliant(strNewSelection);
                    else if (strFieldname == "DH4_3")
                        comp = DecentHomes.DH4_3_IsCompliant(strNewSelection);
                    else
                        comp = false;

                    // Reset and lookup in the same order as the other criterion handlers.
                    objLinkedItem = WHQS.WHQS_LinkedItemInit();

                    FindLinkedData_Default_Wrapper(comp, strFieldname, ref btnWorks, ref lblCost);
                    SetItem(strFieldname);

                    // The chosen label is stored verbatim in the matching entity property. Each
                    // branch returns at once.
                    if (strFieldname == "DH4_1")
                    {
                        objEntityDH.DH4_1 = strNewSelection;
                        return;
                    }
                    else if (strFieldname == "DH4_2")
                    {
                        objEntityDH.DH4_2 = strNewSelection;
                        return;
                    }
                    else if (strFieldname == "DH4_3")
                    {
                        objEntityDH.DH4_3 = strNewSelection;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                UserInterface.Alert_ErrorMessage("DH4Type_ButtonClicked()", strClassName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Thin pass-through to the shared works handler, like the DH2 and DH3 versions.
        /// </summary>
        private async void DH4Works_ButtonClicked(string strFieldname, ButtonEx btnWorks, Label lblCost)
        {
            Works_ButtonClicked(strFieldname, btnWorks, lblCost);
        }

        /// <summary>
        /// Copies one risk value across a group of hazards, or across all of them. It then rescores
        /// that group, and finally rebuilds the total score and the overall compliance over all 29
        /// stored hazards. Button text, entity risk strings, score labels and entity scores are all
        /// updated for the same groups.
        /// </summary>
        protected void btnRiskAll_ButtonClicked(string strFieldname)
        {
            // "ALL" selects every group at once. Each group block below tests this flag or its own
            // key.
            bool bAll = strFieldname == "ALL";


            // The source value is always taken from the first button of the group. For "ALL" it
            // comes from btnRiskA_1.
            string strCurrent;

            if (bAll)
            {
                strCurrent = btnRiskA_1.Text;
            }
            else if (strFieldname == "A1")
            {
                strCurrent = btnRiskA_1.Text;
            }
            else if (strFieldname == "A4")
            {
                strCurrent = btnRiskA_4.Text;
            }
            else if (strFieldname == "B11")
            {
                strCurrent = btnRiskB_11.Text;
            }
            else if (strFieldname == "C15")
            {
                strCurrent = btnRiskC_15.Text;
            }
            else if (strFieldname == "D19")
            {
                strCurrent = btnRiskD_19.Text;
            }
            else if (strFieldname == "D23")
            {
                strCurrent = btnRiskD_23.Text;
            }
            else if (strFieldname == "D26")
            {
                strCurrent = btnRiskD_26.Text;
            }
            else
            {
                // An unrecognised key also reads btnRiskA_1, but no group block below matches it.
                // Only the total and compliance recompute then runs.
                strCurrent = btnRiskA_1.Text;
            }

            // One score is computed from the source text and then given to every hazard in the
            // affected groups.
            int i_Score = DecentHomes.HHSRS_CalculateScore(strCurrent);
            int i_Total;

            string strScore = i_Score.ToString();

            // Groups and members: A1 covers hazards 1 to 3, A4 covers 4 to 10, B11 covers 11 to
            // 14, C15 covers 15 to 18, D19 covers 19 to 22, D23 covers 23 to 25 and D26 covers 26
            // to 29. That is 29 hazards, each in exactly one group.
            if (strFieldname == "A1" || bAll == true)
            {
                // Writing the source button's own text back to it changes nothing. It keeps the
                // block uniform with the members after it.
                btnRiskA_1.Text = strCurrent;
                btnRiskA_2.Text = strCurrent;
                btnRiskA_3.Text = strCurrent;
            }

            if (strFieldname == "A4" || bAll == true)
            {
                btnRiskA_4.Text = strCurrent;
                btnRiskA_5.Text = strCurrent;
                btnRiskA_6.Text = strCurrent;
                btnRiskA_7.Text = strCurrent;
                btnRiskA_8.Text = strCurrent;
                btnRiskA_9.Text = strCurrent;
                btnRiskA_10.Text = strCurrent;
            }

            if (strFieldname == "B11" || bAll == true)
            {
                btnRiskB_11.Text = strCurrent;
                btnRiskB_12.Text = strCurrent;
                btnRiskB_13.Text = strCurrent;
                btnRiskB_14.Text = strCurrent;
            }

            if (strFieldname == "C15" || bAll == true)
            {
                btnRiskC_15.Text = strCurrent;
                btnRiskC_16.Text = strCurrent;
                btnRiskC_17.Text = strCurrent;
                btnRiskC_18.Text = strCurrent;
            }

            if (strFieldname == "D19" || bAll == true)
            {
                btnRiskD_19.Text = strCurrent;
                btnRiskD_20.Text = strCurrent;
                btnRiskD_21.Text = strCurrent;
                btnRiskD_22.Text = strCurrent;
            }

            if (strFieldname == "D23" || bAll == true)
            {
                btnRiskD_23.Text = strCurrent;
                btnRiskD_24.Text = strCurrent;
                btnRiskD_25.Text = strCurrent;
            }

            if (strFieldname == "D26" || bAll == true)
            {
                btnRiskD_26.Text = strCurrent;
                btnRiskD_27.Text = strCurrent;
                btnRiskD_28.Text = strCurrent;
                btnRiskD_29.Text = strCurrent;
            }

            // The entity's risk strings get the same value as the buttons. The severity test
            // further down reads these entity fields, not the buttons.
            if (strFieldname == "A1" || bAll == true)
            {
                objEntityHHSRS.RiskA_1 = strCurrent;
                objEntityHHSRS.RiskA_2 = strCurrent;
                objEntityHHSRS.RiskA_3 = strCurrent;
            }

            if (strFieldname == "A4" || bAll == true)
            {
                objEntityHHSRS.RiskA_4 = strCurrent;
                objEntityHHSRS.RiskA_5 = strCurrent;
                objEntityHHSRS.RiskA_6 = strCurrent;
                objEntityHHSRS.RiskA_7 = strCurrent;
                objEntityHHSRS.RiskA_8 = strCurrent;
                objEntityHHSRS.RiskA_9 = strCurrent;
                objEntityHHSRS.RiskA_10 = strCurrent;
            }

            if (strFieldname == "B11" || bAll == true)
            {
                objEntityHHSRS.RiskB_11 = strCurrent;
                objEntityHHSRS.RiskB_12 = strCurrent;
                objEntityHHSRS.RiskB_13 = strCurrent;
                objEntityHHSRS.RiskB_14 = strCurrent;
            }

            if (strFieldname == "C15" || bAll == true)
            {
                objEntityHHSRS.RiskC_15 = strCurrent;
                objEntityHHSRS.RiskC_16 = strCurrent;
                objEntityHHSRS.RiskC_17 = strCurrent;
                objEntityHHSRS.RiskC_18 = strCurrent;
            }

            if (strFieldname == "D19" || bAll == true)
            {
                objEntityHHSRS.RiskD_19 = strCurrent;
                objEntityHHSRS.RiskD_20 = strCurrent;
                objEntityHHSRS.RiskD_21 = strCurrent;
                objEntityHHSRS.RiskD_22 = strCurrent;
            }

            if (strFieldname == "D23" || bAll == true)
            {
                objEntityHHSRS.RiskD_23 = strCurrent;
                objEntityHHSRS.RiskD_24 = strCurrent;
                objEntityHHSRS.RiskD_25 = strCurrent;
            }

            if (strFieldname == "D26" || bAll == true)
            {
                objEntityHHSRS.RiskD_26 = strCurrent;
                objEntityHHSRS.RiskD_27 = strCurrent;
                objEntityHHSRS.RiskD_28 = strCurrent;
                objEntityHHSRS.RiskD_29 = strCurrent;
            }

            // The score labels show the single group score as text on every hazard row of the
            // group.
            if (strFieldname == "A1" || bAll == true)
            {
                lblScoreA_1.Text = strScore;
                lblScoreA_2.Text = strScore;
                lblScoreA_3.Text = strScore;
            }

            if (strFieldname == "A4" || bAll == true)
            {
                lblScoreA_4.Text = strScore;
                lblScoreA_5.Text = strScore;
                lblScoreA_6.Text = strScore;
                lblScoreA_7.Text = strScore;
                lblScoreA_8.Text = strScore;
                lblScoreA_9.Text = strScore;
                lblScoreA_10.Text = strScore;
            }

            if (strFieldname == "B11" || bAll == true)
            {
                lblScoreB_11.Text = strScore;
                lblScoreB_12.Text = strScore;
                lblScoreB_13.Text = strScore;
                lblScoreB_14.Text = strScore;
            }

            if (strFieldname == "C15" || bAll == true)
            {
                lblScoreC_15.Text = strScore;
                lblScoreC_16.Text = strScore;
                lblScoreC_17.Text = strScore;
                lblScoreC_18.Text = strScore;
            }

            if (strFieldname == "D19" || bAll == true)
            {
                lblScoreD_19.Text = strScore;
                lblScoreD_20.Text = strScore;
                lblScoreD_21.Text = strScore;
                lblScoreD_22.Text = strScore;
            }

            if (strFieldname == "D23" || bAll == true)
            {
                lblScoreD_23.Text = strScore;
                lblScoreD_24.Text = strScore;
                lblScoreD_25.Text = strScore;
            }

            if (strFieldname == "D26" || bAll == true)
            {
                lblScoreD_26.Text = strScore;
                lblScoreD_27.Text = strScore;
                lblScoreD_28.Text = strScore;
                lblScoreD_29.Text = strScore;
            }

            // The numeric scores are stored on the entity, and the total below is summed from
            // them.
            if (strFieldname == "A1" || bAll == true)
            {
                objEntityHHSRS.ScoreA_1 = i_Score;
                objEntityHHSRS.ScoreA_2 = i_Score;
                objEntityHHSRS.ScoreA_3 = i_Score;
            }

            if (strFieldname == "A4" || bAll == true)
            {
                objEntityHHSRS.ScoreA_4 = i_Score;
                objEntityHHSRS.ScoreA_5 = i_Score;
                objEntityHHSRS.ScoreA_6 = i_Score;
                objEntityHHSRS.ScoreA_7 = i_Score;
                objEntityHHSRS.ScoreA_8 = i_Score;
                objEntityHHSRS.ScoreA_9 = i_Score;
                objEntityHHSRS.ScoreA_10 = i_Score;
            }

            if (strFieldname == "B11" || bAll == true)
            {
                objEntityHHSRS.ScoreB_11 = i_Score;
                objEntityHHSRS.ScoreB_12 = i_Score;
                objEntityHHSRS.ScoreB_13 = i_Score;
                objEntityHHSRS.ScoreB_14 = i_Score;
            }

            if (strFieldname == "C15" || bAll == true)
            {
                objEntityHHSRS.ScoreC_15 = i_Score;
                objEntityHHSRS.ScoreC_16 = i_Score;
                objEntityHHSRS.ScoreC_17 = i_Score;
                objEntityHHSRS.ScoreC_18 = i_Score;
            }

            if (strFieldname == "D19" || bAll == true)
            {
                objEntityHHSRS.ScoreD_19 = i_Score;
                objEntityHHSRS.ScoreD_20 = i_Score;
                objEntityHHSRS.ScoreD_21 = i_Score;
                objEntityHHSRS.ScoreD_22 = i_Score;
            }

            if (strFieldname == "D23" || bAll == true)
            {
                objEntityHHSRS.ScoreD_23 = i_Score;
                objEntityHHSRS.ScoreD_24 = i_Score;
                objEntityHHSRS.ScoreD_25 = i_Score;
            }

            if (strFieldname == "D26" || bAll == true)
            {
                objEntityHHSRS.ScoreD_26 = i_Score;
                objEntityHHSRS.ScoreD_27 = i_Score;
                objEntityHHSRS.ScoreD_28 = i_Score;
                objEntityHHSRS.ScoreD_29 = i_Score;
            }

            // The total is rebuilt from all 29 stored scores, not just the group that changed, so
            // untouched groups keep their stored values. Example: if A1 scores 5 and every other
            // stored score is 0, the total is 3 × 5 = 15.
            i_Total = 0;

            i_Total += objEntityHHSRS.ScoreA_1;
            i_Total += objEntityHHSRS.ScoreA_2;
            i_Total += objEntityHHSRS.ScoreA_3;
            i_Total += objEntityHHSRS.ScoreA_4;
            i_Total += objEntityHHSRS.ScoreA_5;
            i_Total += objEntityHHSRS.ScoreA_6;
            i_Total += objEntityHHSRS.ScoreA_7;
            i_Total += objEntityHHSRS.ScoreA_8;
            i_Total += objEntityHHSRS.ScoreA_9;
            i_Total += objEntityHHSRS.ScoreA_10;
            i_Total += objEntityHHSRS.ScoreB_11;
            i_Total += objEntityHHSRS.ScoreB_12;
            i_Total += objEntityHHSRS.ScoreB_13;
            i_Total += objEntityHHSRS.ScoreB_14;
            i_Total += objEntityHHSRS.ScoreC_15;
            i_Total += objEntityHHSRS.ScoreC_16;
            i_Total += objEntityHHSRS.ScoreC_17;
            i_Total += objEntityHHSRS.ScoreC_18;
            i_Total += objEntityHHSRS.ScoreD_19;
            i_Total += objEntityHHSRS.ScoreD_20;
            i_Total += objEntityHHSRS.ScoreD_21;
            i_Total += objEntityHHSRS.ScoreD_22;
            i_Total += objEntityHHSRS.ScoreD_23;
            i_Total += objEntityHHSRS.ScoreD_24;
            i_Total += objEntityHHSRS.ScoreD_25;
            i_Total += objEntityHHSRS.ScoreD_26;
            i_Total += objEntityHHSRS.ScoreD_27;
            i_Total += objEntityHHSRS.ScoreD_28;
            i_Total += objEntityHHSRS.ScoreD_29;

            // Compliant holds only while no stored hazard risk is severe, and the total covers every hazard.
            bool bIsCompliant = !(DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskA_1)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskA_2)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskA_3)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskA_4)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskA_5)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskA_6)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskA_7)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskA_8)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskA_9)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskA_10)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskB_11)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskB_12)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskB_13)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskB_14)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskC_15)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskC_16)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskC_17)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskC_18)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskD_19)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskD_20)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskD_21)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskD_22)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskD_23)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskD_24)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskD_25)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskD_26)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskD_27)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskD_28)
                || DecentHomes.HHSRS_IsRiskSevere(objEntityHHSRS.RiskD_29));
            // One colour is chosen from the overall result and reused for both summary labels.
            Color colorCompliant = bIsCompliant ? UserInterface.objColorPass : UserInterface.objColorFail;
            // Compliance and total are written to the entity before the labels, which then read
            // them back from it.
            objEntityHHSRS.Compliant = bIsCompliant;
            objEntityHHSRS.TotalScore = i_Total;

            // The compliance label text comes from General.BooleanToCompliant on the stored flag.
            lblHHSRSCompliant.Text = General.BooleanToCompliant(objEntityHHSRS.Compliant);
            lblHHSRSTotalScore.Text = objEntityHHSRS.TotalScore.ToString();

            // Both summary labels share the pass or fail colour of the overall result.
            lblHHSRSCompliant.TextColor = colorCompliant;
            lblHHSRSTotalScore.TextColor = colorCompliant;
        }

        /// <summary>
        /// Each category button passes its group key. The shared method copies the group's first
        /// risk value across the group.
        /// </summary>
        protected void btnRiskCategoryA_1_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            btnRiskAll_ButtonClicked("A1");
        }

        /// <summary>
        /// Group A4 runs from hazard 4 to hazard 10, the largest group.
        /// </summary>
        protected void btnRiskCategoryA_4_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            btnRiskAll_ButtonClicked("A4");
        }

        /// <summary>
        /// Group B11 takes its value from btnRiskB_11 and applies it to hazards 11 to 14.
        /// </summary>
        protected void btnRiskCategoryB_11_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            btnRiskAll_ButtonClicked("B11");
        }
        /// <summary>
        /// Group C15 takes its value from btnRiskC_15 and applies it to hazards 15 to 18.
        /// </summary>
        protected void btnRiskCategoryC_15_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            btnRiskAll_ButtonClicked("C15");
        }

        /// <summary>
        /// Group D19 takes its value from btnRiskD_19 and applies it to hazards 19 to 22.
        /// </summary>
        protected void btnRiskCategoryD_19_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            btnRiskAll_ButtonClicked("D19");
        }

        /// <summary>
        /// Group D23 has three members, hazards 23 to 25.
        /// </summary>
        protected void btnRiskCategoryD_23_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            btnRiskAll_ButtonClicked("D23");
        }

        /// <summary>
        /// Group D26 closes the list with hazards 26 to 29.
        /// </summary>
        protected void btnRiskCategoryD_26_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            btnRiskAll_ButtonClicked("D26");
        }

        /// <summary>
        /// Applies btnRiskA_1's value to all 29 hazards in one pass.
        /// </summary>
        protected void btnRiskAll_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            btnRiskAll_ButtonClicked("ALL");
        }

        /// <summary>
        /// Each single-hazard button passes its field name, its hazard label, its own button and
        /// its score label to HHSRSRisk_ButtonClicked. The field name string matches the entity
        /// property of the same name, such as RiskA_1.
        /// </summary>
        protected void btnRiskA_1_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskA_1", lblHazardA_1, btnRiskA_1, lblScoreA_1);
        }

        /// <summary>
        /// Same pattern for the second hazard of group A1.
        /// </summary>
        protected void btnRiskA_2_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskA_2", lblHazardA_2, btnRiskA_2, lblScoreA_2);
        }

        protected void btnRiskA_3_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskA_3", lblHazardA_3, btnRiskA_3, lblScoreA_3);
        }

        protected void btnRiskA_4_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskA_4", lblHazardA_4, btnRiskA_4, lblScoreA_4);
        }

        protected void btnRiskA_5_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskA_5", lblHazardA_5, btnRiskA_5, lblScoreA_5);
        }

        protected void btnRiskA_6_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskA_6", lblHazardA_6, btnRiskA_6, lblScoreA_6);
        }

        protected void btnRiskA_7_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskA_7", lblHazardA_7, btnRiskA_7, lblScoreA_7);
        }

        protected void btnRiskA_8_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskA_8", lblHazardA_8, btnRiskA_8, lblScoreA_8);
        }

        protected void btnRiskA_9_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskA_9", lblHazardA_9, btnRiskA_9, lblScoreA_9);
        }

        /// <summary>
        /// Last member of group A4, whose shared value comes from btnRiskA_4.
        /// </summary>
        protected void btnRiskA_10_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskA_10", lblHazardA_10, btnRiskA_10, lblScoreA_10);
        }

        /// <summary>
        /// First member of group B11. Its button is also the source the B11 category button reads.
        /// </summary>
        protected void btnRiskB_11_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskB_11", lblHazardB_11, btnRiskB_11, lblScoreB_11);
        }

        protected void btnRiskB_12_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskB_12", lblHazardB_12, btnRiskB_12, lblScoreB_12);
        }

        protected void btnRiskB_13_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskB_13", lblHazardB_13, btnRiskB_13, lblScoreB_13);
        }

        protected void btnRiskB_14_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskB_14", lblHazardB_14, btnRiskB_14, lblScoreB_14);
        }

        /// <summary>
        /// First member of group C15. Its button is also the source the C15 category button reads.
        /// </summary>
        protected void btnRiskC_15_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskC_15", lblHazardC_15, btnRiskC_15, lblScoreC_15);
        }

        protected void btnRiskC_16_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskC_16", lblHazardC_16, btnRiskC_16, lblScoreC_16);
        }

        protected void btnRiskC_17_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskC_17", lblHazardC_17, btnRiskC_17, lblScoreC_17);
        }

        protected void btnRiskC_18_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskC_18", lblHazardC_18, btnRiskC_18, lblScoreC_18);
        }

        /// <summary>
        /// First member of group D19. Its button is also the source the D19 category button reads.
        /// </summary>
        protected void btnRiskD_19_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskD_19", lblHazardD_19, btnRiskD_19, lblScoreD_19);
        }

        protected void btnRiskD_20_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskD_20", lblHazardD_20, btnRiskD_20, lblScoreD_20);
        }

        protected void btnRiskD_21_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskD_21", lblHazardD_21, btnRiskD_21, lblScoreD_21);
        }

        protected void btnRiskD_22_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskD_22", lblHazardD_22, btnRiskD_22, lblScoreD_22);
        }

        /// <summary>
        /// First member of group D23. Its button is also the source the D23 category button reads.
        /// </summary>
        protected void btnRiskD_23_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskD_23", lblHazardD_23, btnRiskD_23, lblScoreD_23);
        }

        protected void btnRiskD_24_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskD_24", lblHazardD_24, btnRiskD_24, lblScoreD_24);
        }

        protected void btnRiskD_25_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskD_25", lblHazardD_25, btnRiskD_25, lblScoreD_25);
        }

        /// <summary>
        /// First member of group D26. Its button is also the source the D26 category button reads.
        /// </summary>
        protected void btnRiskD_26_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskD_26", lblHazardD_26, btnRiskD_26, lblScoreD_26);
        }

        protected void btnRiskD_27_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskD_27", lblHazardD_27, btnRiskD_27, lblScoreD_27);
        }

        protected void btnRiskD_28_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskD_28", lblHazardD_28, btnRiskD_28, lblScoreD_28);
        }

        /// <summary>
        /// Hazard 29 is the last of the 29 summed into the total and checked for severity.
        /// </summary>
        protected void btnRiskD_29_OnButtonClicked(object sender, EventArgs e)
        {
            // Button Process

            HHSRSRisk_ButtonClicked("RiskD_29", lblHazardD_29, btnRiskD_29, lblScoreD_29);
        }
    }
}
