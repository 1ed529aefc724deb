/*
 * Drives the on-screen checks of a dwelling assessment page, grouped into three element sections
 * (DH2, DH3 and DH4), plus the calculate and save actions. Each row handler passes a key string
 * such as "DH2Key3", together with that row's own controls, to one of the shared helpers
 * (DH2Age_ButtonClicked, DH2Poor_Toggled, DH2Works_ButtonClicked and their DH3 and DH4
 * counterparts), so the key and the controls must always belong to the same row. The "all" buttons
 * copy the first element's state into every other row of their section, both on screen and in the
 * shared objEntityDH entity, and then set that section's compliance and cost labels. Calculate and
 * save run CalculateDH and SaveDH first and act only when those return true.
 */
namespace DralaVio.Pages {
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using Microsoft.AppCenter.Analytics;
    using Rg.Plugins.Popup.Extensions;

    using DralaVio.Common;
    using DralaVio.Core.Modules;
    using DralaVio.Access;
    using DralaVio.Access.Entities;
    using System.Linq;

    public partial class ModuleDecentHomesPage : ContentPage {
        
        /// <summary>
        /// Copies element 1's age and poor-condition state to the other thirteen DH2 rows (Key2 to
        /// Key11 and Other1 to Other3). An age is not copied verbatim: each row's text comes from
        /// DH2_AgeLimit, using element 1's age text and that row's own maximum age for the dwelling
        /// type, so rows with different limits can end up with different texts. The section summary
        /// then follows element 1 alone: its compliance comes from DH2_IsElementCompliant and its
        /// cost is zero.
        /// </summary>
        protected void btnDH2AgeAll_OnButtonClicked(object sender, EventArgs e) {
            string strAge1 = btnDH2KeyAge1.Text;
            bool blnPoor1 = swDH2KeyPoor1.IsToggled;
            bool blnDH2Key1Compliant = DecentHomes.DH2_IsElementCompliant(strAge1, blnPoor1);
            // This value is never changed in this method, so the DH2 total cost stored and shown
            // at the end is always zero, formatted as a zero currency amount.
            float decDH2Key1Cost = 0F;

            // The dwelling type is read once, so all thirteen maximum-age lookups below use the
            // same type.
            string strDwellingType = objEntityDH.DwellingType;
            Color objColour;

            // The limits depend only on the dwelling type, not on element 1's age. Each limit is
            // paired with its own row in the DH2_AgeLimit calls further down.
            int intMaxYears_Key2 = DralaVio.Core.Modules.DecentHomes.DH2Key2_MaxAge(strDwellingType);
            int intMaxYears_Key3 = DralaVio.Core.Modules.DecentHomes.DH2Key3_MaxAge(strDwellingType);
            int intMaxYears_Key4 = DralaVio.Core.Modules.DecentHomes.DH2Key4_MaxAge(strDwellingType);
            int intMaxYears_Key5 = DralaVio.Core.Modules.DecentHomes.DH2Key5_MaxAge(strDwellingType);
            int intMaxYears_Key6 = DralaVio.Core.Modules.DecentHomes.DH2Key6_MaxAge(strDwellingType);
            int intMaxYears_Key7 = DralaVio.Core.Modules.DecentHomes.DH2Key7_MaxAge(strDwellingType);
            int intMaxYears_Key8 = DralaVio.Core.Modules.DecentHomes.DH2Key8_MaxAge(strDwellingType);
            int intMaxYears_Key9 = DralaVio.Core.Modules.DecentHomes.DH2Key9_MaxAge(strDwellingType);
            int intMaxYears_Key10 = DralaVio.Core.Modules.DecentHomes.DH2Key10_MaxAge(strDwellingType);
            int intMaxYears_Key11 = DralaVio.Core.Modules.DecentHomes.DH2Key11_MaxAge(strDwellingType);
            int intMaxYears_Other1 = DralaVio.Core.Modules.DecentHomes.DH2Other1_MaxAge(strDwellingType);
            int intMaxYears_Other2 = DralaVio.Core.Modules.DecentHomes.DH2Other2_MaxAge(strDwellingType);
            int intMaxYears_Other3 = DralaVio.Core.Modules.DecentHomes.DH2Other3_MaxAge(strDwellingType);

            // Colour is chosen from element 1's compliance only, because every other row is about
            // to be set to match element 1.
            if (blnDH2Key1Compliant) {
                objColour = UserInterface.objColorPass;
            } else {
                objColour = UserInterface.objColorFail;
            }

            // Each computed text goes onto the button first. The entity fields are then filled by
            // reading the button text back, so the screen and the entity hold the same string for
            // every row.
            btnDH2KeyAge2.Text = DralaVio.Core.Modules.DecentHomes.DH2_AgeLimit(strAge1, intMaxYears_Key2);
            btnDH2KeyAge3.Text = DralaVio.Core.Modules.DecentHomes.DH2_AgeLimit(strAge1, intMaxYears_Key3);
            btnDH2KeyAge4.Text = DralaVio.Core.Modules.DecentHomes.DH2_AgeLimit(strAge1, intMaxYears_Key4);
            btnDH2KeyAge5.Text = DralaVio.Core.Modules.DecentHomes.DH2_AgeLimit(strAge1, intMaxYears_Key5);
            btnDH2KeyAge6.Text = DralaVio.Core.Modules.DecentHomes.DH2_AgeLimit(strAge1, intMaxYears_Key6);
            btnDH2KeyAge7.Text = DralaVio.Core.Modules.DecentHomes.DH2_AgeLimit(strAge1, intMaxYears_Key7);
            btnDH2KeyAge8.Text = DralaVio.Core.Modules.DecentHomes.DH2_AgeLimit(strAge1, intMaxYears_Key8);
            btnDH2KeyAge9.Text = DralaVio.Core.Modules.DecentHomes.DH2_AgeLimit(strAge1, intMaxYears_Key9);
            btnDH2KeyAge10.Text = DralaVio.Core.Modules.DecentHomes.DH2_AgeLimit(strAge1, intMaxYears_Key10);
            btnDH2KeyAge11.Text = DralaVio.Core.Modules.DecentHomes.DH2_AgeLimit(strAge1, intMaxYears_Key11);
            btnDH2OtherAge1.Text = DralaVio.Core.Modules.DecentHomes.DH2_AgeLimit(strAge1, intMaxYears_Other1);
            btnDH2OtherAge2.Text = DralaVio.Core.Modules.DecentHomes.DH2_AgeLimit(strAge1, intMaxYears_Other2);
            btnDH2OtherAge3.Text = DralaVio.Core.Modules.DecentHomes.DH2_AgeLimit(strAge1, intMaxYears_Other3);

            // These assignments mirror the thirteen button texts just set. If a row is added
            // above, it needs a matching line here, or its entity field keeps its old age.
            objEntityDH.DH2KeyAge2 = btnDH2KeyAge2.Text;
            objEntityDH.DH2KeyAge3 = btnDH2KeyAge3.Text;
            objEntityDH.DH2KeyAge4 = btnDH2KeyAge4.Text;
            objEntityDH.DH2KeyAge5 = btnDH2KeyAge5.Text;
            objEntityDH.DH2KeyAge6 = btnDH2KeyAge6.Text;
            objEntityDH.DH2KeyAge7 = btnDH2KeyAge7.Text;
            objEntityDH.DH2KeyAge8 = btnDH2KeyAge8.Text;
            objEntityDH.DH2KeyAge9 = btnDH2KeyAge9.Text;
            objEntityDH.DH2KeyAge10 = btnDH2KeyAge10.Text;
            objEntityDH.DH2KeyAge11 = btnDH2KeyAge11.Text;
            objEntityDH.DH2OtherAge1 = btnDH2OtherAge1.Text;
            objEntityDH.DH2OtherAge2 = btnDH2OtherAge2.Text;
            objEntityDH.DH2OtherAge3 = btnDH2OtherAge3.Text;

            // A Xamarin.Forms Switch raises Toggled only when IsToggled actually changes. So only
            // rows whose switch differed from element 1 run their attached Toggled handlers here;
            // rows that already matched raise nothing.
            swDH2KeyPoor2.IsToggled = blnPoor1;
            swDH2KeyPoor3.IsToggled = blnPoor1;
            swDH2KeyPoor4.IsToggled = blnPoor1;
            swDH2KeyPoor5.IsToggled = blnPoor1;
            swDH2KeyPoor6.IsToggled = blnPoor1;
            swDH2KeyPoor7.IsToggled = blnPoor1;
            swDH2KeyPoor8.IsToggled = blnPoor1;
            swDH2KeyPoor9.IsToggled = blnPoor1;
            swDH2KeyPoor10.IsToggled = blnPoor1;
            swDH2KeyPoor11.IsToggled = blnPoor1;
            swDH2OtherPoor1.IsToggled = blnPoor1;
            swDH2OtherPoor2.IsToggled = blnPoor1;
            swDH2OtherPoor3.IsToggled = blnPoor1;

            // The poor flags are also written straight into the entity. That way, every row holds
            // element 1's value even when its switch was already in that state and raised no
            // Toggled event.
            objEntityDH.DH2KeyPoor2 = blnPoor1;
            objEntityDH.DH2KeyPoor3 = blnPoor1;
            objEntityDH.DH2KeyPoor4 = blnPoor1;
            objEntityDH.DH2KeyPoor5 = blnPoor1;
            objEntityDH.DH2KeyPoor6 = blnPoor1;
            objEntityDH.DH2KeyPoor7 = blnPoor1;
            objEntityDH.DH2KeyPoor8 = blnPoor1;
            objEntityDH.DH2KeyPoor9 = blnPoor1;
            objEntityDH.DH2KeyPoor10 = blnPoor1;
            objEntityDH.DH2KeyPoor11 = blnPoor1;
            objEntityDH.DH2OtherPoor1 = blnPoor1;
            objEntityDH.DH2OtherPoor2 = blnPoor1;
            objEntityDH.DH2OtherPoor3 = blnPoor1;

            // These refresh calls come only after both the controls and the entity fields have
            // been updated for all rows.
            RefreshDH2Key_5();

            RefreshDH3_1();
            RefreshDH3_3();

            // The section result is taken from element 1's compliance as computed at the start of
            // the method, before any switch changes or refresh calls.
            objEntityDH.DH2Compliant = blnDH2Key1Compliant;
            objEntityDH.DH2TotalCost = decDH2Key1Cost;
            // Both summary labels get the same pass or fail colour, so a cost of zero is still
            // shown in the fail colour when element 1 is non-compliant.
            lblDH2Compliant.Text = General.BooleanToCompliant(objEntityDH.DH2Compliant);
            lblDH2Cost.Text = decDH2Key1Cost.ToString("C0");
            lblDH2Compliant.TextColor = objColour;
            lblDH2Cost.TextColor = objColour;
        }

        /// <summary>
        /// Row 1's age button. The key string "DH2Key1" and the row's element label, age button,
        /// poor switch, cost label and works button go to the shared age helper. The other age
        /// handlers differ only in the row number and key.
        /// </summary>
        protected void btnDH2KeyAge1_OnButtonClicked(object sender, EventArgs e) {
            DH2Age_ButtonClicked("DH2Key1", lblDH2KeyElement1, btnDH2KeyAge1, swDH2KeyPoor1, lblDH2KeyCost1, btnDH2KeyWorks1);
        }

        /// <summary>
        /// The controls are passed by ref, so the helper receives the page fields themselves and
        /// could reassign them, not just change their properties. Each switch handler names its own
        /// row's fields.
        /// </summary>
        protected void swDH2KeyPoor1_Toggled(object sender, ToggledEventArgs e) {
            DH2Poor_Toggled("DH2Key1", ref lblDH2KeyElement1, ref btnDH2KeyAge1, ref swDH2KeyPoor1, ref lblDH2KeyCost1, ref btnDH2KeyWorks1);
        }

        /// <summary>
        /// Tapping the poor-condition indicator shows that element's poor-condition rule as a long
        /// notification. All fourteen rule messages use the same pair of colour codes and the same
        /// two flags.
        /// </summary>
        protected void btnDH2KeyPoor1_OnTapped(object sender, EventArgs e) {
            string strMessage = "1. WALL STRUCTURE (POOR CONDITION) : Replace 10% or more or repair 30% or more.";

            UserInterface.NotifyLongXS(strMessage, "#9F000F", "#FFFFFF", true, true);
        }

        /// <summary>
        /// The works button passes only the key, the works button itself and the cost label for its
        /// row.
        /// </summary>
        protected void btnDH2KeyWorks1_OnButtonClicked(object sender, EventArgs e) {
            DH2Works_ButtonClicked("DH2Key1", btnDH2KeyWorks1, lblDH2KeyCost1);
        }

        /// <summary>
        /// Row 2 follows the same pattern as row 1, with key "DH2Key2" and the row-2 controls.
        /// </summary>
        protected void btnDH2KeyAge2_OnButtonClicked(object sender, EventArgs e) {
            DH2Age_ButtonClicked("DH2Key2", lblDH2KeyElement2, btnDH2KeyAge2, swDH2KeyPoor2, lblDH2KeyCost2, btnDH2KeyWorks2);
        }

        protected void swDH2KeyPoor2_Toggled(object sender, ToggledEventArgs e) {
            DH2Poor_Toggled("DH2Key2", ref lblDH2KeyElement2, ref btnDH2KeyAge2, ref swDH2KeyPoor2, ref lblDH2KeyCost2, ref btnDH2KeyWorks2);
        }

        protected void btnDH2KeyPoor2_OnTapped(object sender, EventArgs e) {
            string strMessage = "2. WALL FINISH (POOR CONDITION) : Replace/repoint/renew 50% or more.";

            UserInterface.NotifyLongXS(strMessage, "#9F000F", "#FFFFFF", true, true);
        }

        protected void btnDH2KeyWorks2_OnButtonClicked(object sender, EventArgs e) {
            DH2Works_ButtonClicked("DH2Key2", btnDH2KeyWorks2, lblDH2KeyCost2);
        }

        protected void btnDH2KeyAge3_OnButtonClicked(object sender, EventArgs e) {
            DH2Age_ButtonClicked("DH2Key3", lblDH2KeyElement3, btnDH2KeyAge3, swDH2KeyPoor3, lblDH2KeyCost3, btnDH2KeyWorks3);
        }

        protected void swDH2KeyPoor3_Toggled(object sender, ToggledEventArgs e) {
            DH2Poor_Toggled("DH2Key3", ref lblDH2KeyElement3, ref btnDH2KeyAge3, ref swDH2KeyPoor3, ref lblDH2KeyCost3, ref btnDH2KeyWorks3);
        }

        protected void btnDH2KeyPoor3_OnTapped(object sender, EventArgs e) {
            string strMessage = "3. ROOF STRUCTURE (POOR CONDITION) : Replace 10% or more or strengthen 30% or more.";

            UserInterface.NotifyLongXS(strMessage, "#9F000F", "#FFFFFF", true, true);
        }

        protected void btnDH2KeyWorks3_OnButtonClicked(object sender, EventArgs e) {
            DH2Works_ButtonClicked("DH2Key3", btnDH2KeyWorks3, lblDH2KeyCost3);
        }

        /// <summary>
        /// Row 4 follows the same pattern. A mismatched key and control set here would send row-4
        /// controls to another element's data.
        /// </summary>
        protected void btnDH2KeyAge4_OnButtonClicked(object sender, EventArgs e) {
            DH2Age_ButtonClicked("DH2Key4", lblDH2KeyElement4, btnDH2KeyAge4, swDH2KeyPoor4, lblDH2KeyCost4, btnDH2KeyWorks4);
        }

        protected void swDH2KeyPoor4_Toggled(object sender, ToggledEventArgs e) {
            DH2Poor_Toggled("DH2Key4", ref lblDH2KeyElement4, ref btnDH2KeyAge4, ref swDH2KeyPoor4, ref lblDH2KeyCost4, ref btnDH2KeyWorks4);
        }

        protected void btnDH2KeyPoor4_OnTapped(object sender, EventArgs e) {
            string strMessage = "4. ROOF COVERING (POOR CONDITION) : Replace or isolated repairs to 50% or more.";

            UserInterface.NotifyLongXS(strMessage, "#9F000F", "#FFFFFF", true, true);
        }

        protected void btnDH2KeyWorks4_OnButtonClicked(object sender, EventArgs e) {
            DH2Works_ButtonClicked("DH2Key4", btnDH2KeyWorks4, lblDH2KeyCost4);
        }

        protected void btnDH2KeyAge5_OnButtonClicked(object sender, EventArgs e) {
            DH2Age_ButtonClicked("DH2Key5", lblDH2KeyElement5, btnDH2KeyAge5, swDH2KeyPoor5, lblDH2KeyCost5, btnDH2KeyWorks5);
        }

        protected void swDH2KeyPoor5_Toggled(object sender, ToggledEventArgs e) {
            DH2Poor_Toggled("DH2Key5", ref lblDH2KeyElement5, ref btnDH2KeyAge5, ref swDH2KeyPoor5, ref lblDH2KeyCost5, ref btnDH2KeyWorks5);
        }

        protected void btnDH2KeyPoor5_OnTapped(object sender, EventArgs e) {
            string strMessage = "5. CHIMNEYS (POOR CONDITION) : 1 or more chimneys need partial rebuilding.";

            UserInterface.NotifyLongXS(strMessage, "#9F000F", "#FFFFFF", true, true);
        }

        protected void btnDH2KeyWorks5_OnButtonClicked(object sender, EventArgs e) {
            DH2Works_ButtonClicked("DH2Key5", btnDH2KeyWorks5, lblDH2KeyCost5);
        }

        protected void btnDH2KeyAge6_OnButtonClicked(object sender, EventArgs e) {
            DH2Age_ButtonClicked("DH2Key6", lblDH2KeyElement6, btnDH2KeyAge6, swDH2KeyPoor6, lblDH2KeyCost6, btnDH2KeyWorks6);
        }

        protected void swDH2KeyPoor6_Toggled(object sender, ToggledEventArgs e) {
            DH2Poor_Toggled("DH2Key6", ref lblDH2KeyElement6, ref btnDH2KeyAge6, ref swDH2KeyPoor6, ref lblDH2KeyCost6, ref btnDH2KeyWorks6);
        }

        protected void btnDH2KeyPoor6_OnTapped(object sender, EventArgs e) {
            string strMessage = "6. WINDOWS (POOR CONDITION) : Replace at least one window or repair/replace sash or member to least two (excluding easing sashes, reglazing painting).";

            UserInterface.NotifyLongXS(strMessage, "#9F000F", "#FFFFFF", true, true);
        }

        protected void btnDH2KeyWorks6_OnButtonClicked(object sender, EventArgs e) {
            DH2Works_ButtonClicked("DH2Key6", btnDH2KeyWorks6, lblDH2KeyCost6);
        }

        /// <summary>
        /// Row 7 follows the same pattern, with key "DH2Key7".
        /// </summary>
        protected void btnDH2KeyAge7_OnButtonClicked(object sender, EventArgs e) {
            DH2Age_ButtonClicked("DH2Key7", lblDH2KeyElement7, btnDH2KeyAge7, swDH2KeyPoor7, lblDH2KeyCost7, btnDH2KeyWorks7);
        }

        protected void swDH2KeyPoor7_Toggled(object sender, ToggledEventArgs e) {
            DH2Poor_Toggled("DH2Key7", ref lblDH2KeyElement7, ref btnDH2KeyAge7, ref swDH2KeyPoor7, ref lblDH2KeyCost7, ref btnDH2KeyWorks7);
        }

        protected void btnDH2KeyPoor7_OnTapped(object sender, EventArgs e) {
            string strMessage = "7. EXTERNAL DOORS (POOR CONDITION) : Replace at least one door.";

            UserInterface.NotifyLongXS(strMessage, "#9F000F", "#FFFFFF", true, true);
        }

        protected void btnDH2KeyWorks7_OnButtonClicked(object sender, EventArgs e) {
            DH2Works_ButtonClicked("DH2Key7", btnDH2KeyWorks7, lblDH2KeyCost7);
        }

        protected void btnDH2KeyAge8_OnButtonClicked(object sender, EventArgs e) {
            DH2Age_ButtonClicked("DH2Key8", lblDH2KeyElement8, btnDH2KeyAge8, swDH2KeyPoor8, lblDH2KeyCost8, btnDH2KeyWorks8);
        }

        protected void swDH2KeyPoor8_Toggled(object sender, ToggledEventArgs e) {
            DH2Poor_Toggled("DH2Key8", ref lblDH2KeyElement8, ref btnDH2KeyAge8, ref swDH2KeyPoor8, ref lblDH2KeyCost8, ref btnDH2KeyWorks8);
        }

        protected void btnDH2KeyPoor8_OnTapped(object sender, EventArgs e) {
            string strMessage = "8. GAS BOILERS/FIRES (POOR CONDITION) : Replace or major repair.";

            UserInterface.NotifyLongXS(strMessage, "#9F000F", "#FFFFFF", true, true);
        }

        protected void btnDH2KeyWorks8_OnButtonClicked(object sender, EventArgs e) {
            DH2Works_ButtonClicked("DH2Key8", btnDH2KeyWorks8, lblDH2KeyCost8);
        }

        protected void btnDH2KeyAge9_OnButtonClicked(object sender, EventArgs e) {
            DH2Age_ButtonClicked("DH2Key9", lblDH2KeyElement9, btnDH2KeyAge9, swDH2KeyPoor9, lblDH2KeyCost9, btnDH2KeyWorks9);
        }

        protected void swDH2KeyPoor9_Toggled(object sender, ToggledEventArgs e) {
            DH2Poor_Toggled("DH2Key9", ref lblDH2KeyElement9, ref btnDH2KeyAge9, ref swDH2KeyPoor9, ref lblDH2KeyCost9, ref btnDH2KeyWorks9);
        }

        protected void btnDH2KeyPoor9_OnTapped(object sender, EventArgs e) {
            string strMessage = "9. STORAGE HEATERS (POOR CONDITION) : Replace or major repair.";

            UserInterface.NotifyLongXS(strMessage, "#9F000F", "#FFFFFF", true, true);
        }

        protected void btnDH2KeyWorks9_OnButtonClicked(object sender, EventArgs e) {
            DH2Works_ButtonClicked("DH2Key9", btnDH2KeyWorks9, lblDH2KeyCost9);
        }

        protected void btnDH2KeyAge10_OnButtonClicked(object sender, EventArgs e) {
            DH2Age_ButtonClicked("DH2Key10", lblDH2KeyElement10, btnDH2KeyAge10, swDH2KeyPoor10, lblDH2KeyCost10, btnDH2KeyWorks10);
        }

        protected void swDH2KeyPoor10_Toggled(object sender, ToggledEventArgs e) {
            DH2Poor_Toggled("DH2Key10", ref lblDH2KeyElement10, ref btnDH2KeyAge10, ref swDH2KeyPoor10, ref lblDH2KeyCost10, ref btnDH2KeyWorks10);
        }

        protected void btnDH2KeyPoor10_OnTapped(object sender, EventArgs e) {
            string strMessage = "10. ELECTRICS (POOR CONDITION) : Replace or major repair.";

            UserInterface.NotifyLongXS(strMessage, "#9F000F", "#FFFFFF", true, true);
        }

        protected void btnDH2KeyWorks10_OnButtonClicked(object sender, EventArgs e) {
            DH2Works_ButtonClicked("DH2Key10", btnDH2KeyWorks10, lblDH2KeyCost10);
        }

        /// <summary>
        /// Row 11 is the last of the Key rows. The rows after it use keys "DH2Other1" to
        /// "DH2Other3".
        /// </summary>
        protected void btnDH2KeyAge11_OnButtonClicked(object sender, EventArgs e) {
            DH2Age_ButtonClicked("DH2Key11", lblDH2KeyElement11, btnDH2KeyAge11, swDH2KeyPoor11, lblDH2KeyCost11, btnDH2KeyWorks11);
        }

        protected void swDH2KeyPoor11_Toggled(object sender, ToggledEventArgs e) {
            DH2Poor_Toggled("DH2Key11", ref lblDH2KeyElement11, ref btnDH2KeyAge11, ref swDH2KeyPoor11, ref lblDH2KeyCost11, ref btnDH2KeyWorks11);
        }

        protected void btnDH2KeyPoor11_OnTapped(object sender, EventArgs e) {
            string strMessage = "11. GAS SYSTEM (POOR CONDITION) : Replace or major repair.";

            UserInterface.NotifyLongXS(strMessage, "#9F000F", "#FFFFFF", true, true);
        }

        protected void btnDH2KeyWorks11_OnButtonClicked(object sender, EventArgs e) {
            DH2Works_ButtonClicked("DH2Key11", btnDH2KeyWorks11, lblDH2KeyCost11);
        }

        /// <summary>
        /// The Other rows carry their own keys, while their rule messages continue the numbering
        /// after the eleven Key rows, as 12 to 14.
        /// </summary>
        protected void btnDH2OtherAge1_OnButtonClicked(object sender, EventArgs e) {
            DH2Age_ButtonClicked("DH2Other1", lblDH2OtherElement1, btnDH2OtherAge1, swDH2OtherPoor1, lblDH2OtherCost1, btnDH2OtherWorks1);
        }

        protected void swDH2OtherPoor1_Toggled(object sender, ToggledEventArgs e) {
            DH2Poor_Toggled("DH2Other1", ref lblDH2OtherElement1, ref btnDH2OtherAge1, ref swDH2OtherPoor1, ref lblDH2OtherCost1, ref btnDH2OtherWorks1);
        }

        /// <summary>
        /// The kitchen rule counts items out of six listed in the message. It is text shown to the
        /// user only, and no count is computed here.
        /// </summary>
        protected void btnDH2OtherPoor1_OnTapped(object sender, EventArgs e) {
            string strMessage = "12. KITCHEN (POOR CONDITION) : Major repair or replace 3 or more items out of the 6 (cold water drinking supply, hot water, sink, cooking provision, cupboards, worktop).";

            UserInterface.NotifyLongXS(strMessage, "#9F000F", "#FFFFFF", true, true);
        }

        protected void btnDH2OtherWorks1_OnButtonClicked(object sender, EventArgs e) {
            DH2Works_ButtonClicked("DH2Other1", btnDH2OtherWorks1, lblDH2OtherCost1);
        }

        protected void btnDH2OtherAge2_OnButtonClicked(object sender, EventArgs e) {
            DH2Age_ButtonClicked("DH2Other2", lblDH2OtherElement2, btnDH2OtherAge2, swDH2OtherPoor2, lblDH2OtherCost2, btnDH2OtherWorks2);
        }

        protected void swDH2OtherPoor2_Toggled(object sender, ToggledEventArgs e) {
            DH2Poor_Toggled("DH2Other2", ref lblDH2OtherElement2, ref btnDH2OtherAge2, ref swDH2OtherPoor2, ref lblDH2OtherCost2, ref btnDH2OtherWorks2);
        }

        protected void btnDH2OtherPoor2_OnTapped(object sender, EventArgs e) {
            string strMessage = "13. BATHROOM (POOR CONDITION) : Major repairs or replace 2 or more items (bath, wash hand basin, WC).";

            UserInterface.NotifyLongXS(strMessage, "#9F000F", "#FFFFFF", true, true);
        }

        protected void btnDH2OtherWorks2_OnButtonClicked(object sender, EventArgs e) {
            DH2Works_ButtonClicked("DH2Other2", btnDH2OtherWorks2, lblDH2OtherCost2);
        }

        /// <summary>
        /// Other row 3 is the last DH2 row and the last one copied by the DH2 "all" button.
        /// </summary>
        protected void btnDH2OtherAge3_OnButtonClicked(object sender, EventArgs e) {
            DH2Age_ButtonClicked("DH2Other3", lblDH2OtherElement3, btnDH2OtherAge3, swDH2OtherPoor3, lblDH2OtherCost3, btnDH2OtherWorks3);
        }

        protected void swDH2OtherPoor3_Toggled(object sender, ToggledEventArgs e) {
            DH2Poor_Toggled("DH2Other3", ref lblDH2OtherElement3, ref btnDH2OtherAge3, ref swDH2OtherPoor3, ref lblDH2OtherCost3, ref btnDH2OtherWorks3);
        }

        protected void btnDH2OtherPoor3_OnTapped(object sender, EventArgs e) {
            string strMessage = "14. CENTRAL HEATING/BOILER DISTRIBUTION (POOR CONDITION) : Replace or major repair.";

            UserInterface.NotifyLongXS(strMessage, "#9F000F", "#FFFFFF", true, true);
        }

        protected void btnDH2OtherWorks3_OnButtonClicked(object sender, EventArgs e) {
            DH2Works_ButtonClicked("DH2Other3", btnDH2OtherWorks3, lblDH2OtherCost3);
        }

        /// <summary>
        /// Sets every DH3 row to element 1's state. Element 1's state is read from the entity field
        /// DH3_1, not from swDH3Compliant1, so it reflects whatever was last stored in the entity.
        /// </summary>
        protected void btnDH3CompliantAll_OnButtonClicked(object sender, EventArgs e) {
            bool blnDH3_1 = objEntityDH.DH3_1; //all toggles have to match DH3_1
            // This value is never changed here, so the DH3 total cost becomes zero whatever the
            // rows held before.
            float decDH3Cost = 0;
            
            Color objColour;
            if (blnDH3_1) {
                objColour = UserInterface.objColorPass;
            } else {
                objColour = UserInterface.objColorFail;
            }

            // As in the DH2 copy, each switch raises Toggled only if its value actually changes.
            // The entity fields are therefore also set directly below.
            swDH3Compliant2.IsToggled = blnDH3_1;
            swDH3Compliant3.IsToggled = blnDH3_1;
            swDH3Compliant4.IsToggled = blnDH3_1;
            swDH3Compliant5.IsToggled = blnDH3_1;

            // Element 6 is skipped when the dwelling type is exactly "House or Bungalow". The
            // comparison is case-sensitive, so any other spelling, or a null type, counts as a
            // different type and element 6 is set.
            if (objEntityDH.DwellingType != "House or Bungalow") {
                swDH3Compliant6.IsToggled = blnDH3_1;
            }

            objEntityDH.DH3_2 = blnDH3_1;
            objEntityDH.DH3_3 = blnDH3_1;
            objEntityDH.DH3_4 = blnDH3_1;
            objEntityDH.DH3_5 = blnDH3_1;

            // This uses the same condition as the switch above, so for a house or bungalow both
            // the switch and the entity keep element 6's earlier value.
            if (objEntityDH.DwellingType != "House or Bungalow") {
                objEntityDH.DH3_6 = blnDH3_1;
            }

            // The section result follows element 1 even when element 6 was skipped, whatever
            // element 6 holds.
            objEntityDH.DH3Compliant = blnDH3_1;
            objEntityDH.DH3TotalCost = decDH3Cost;
            lblDH3Compliant.Text = General.BooleanToCompliant(objEntityDH.DH3Compliant);
            lblDH3Cost.Text = decDH3Cost.ToString("C0");
            lblDH3Compliant.TextColor = objColour;
            lblDH3Cost.TextColor = objColour;
        }

        /// <summary>
        /// DH3 rows have no age button or poor switch. Each row only has a compliance switch,
        /// passed with its label, cost label and works button by ref.
        /// </summary>
        protected void swDH3Compliant1_Toggled(object sender, ToggledEventArgs e) {
            DH3Compliant_Toggled("DH3_1", ref lblDH3Element1, ref swDH3Compliant1, ref lblDH3Cost1, ref btnDH3Works1);
        }

        /// <summary>
        /// The DH3 works button passes only the key, the works button itself and the cost label for
        /// its row.
        /// </summary>
        protected void btnDH3Works1_OnButtonClicked(object sender, EventArgs e) {
            DH3Works_ButtonClicked("DH3_1", btnDH3Works1, lblDH3Cost1);
        }

        protected void swDH3Compliant2_Toggled(object sender, ToggledEventArgs e) {
            DH3Compliant_Toggled("DH3_2", ref lblDH3Element2, ref swDH3Compliant2, ref lblDH3Cost2, ref btnDH3Works2);
        }

        protected void btnDH3Works2_OnButtonClicked(object sender, EventArgs e) {
            DH3Works_ButtonClicked("DH3_2", btnDH3Works2, lblDH3Cost2);
        }

        protected void swDH3Compliant3_Toggled(object sender, ToggledEventArgs e) {
            DH3Compliant_Toggled("DH3_3", ref lblDH3Element3, ref swDH3Compliant3, ref lblDH3Cost3, ref btnDH3Works3);
        }

        protected void btnDH3Works3_OnButtonClicked(object sender, EventArgs e) {
            DH3Works_ButtonClicked("DH3_3", btnDH3Works3, lblDH3Cost3);
        }

        protected void swDH3Compliant4_Toggled(object sender, ToggledEventArgs e) {
            DH3Compliant_Toggled("DH3_4", ref lblDH3Element4, ref swDH3Compliant4, ref lblDH3Cost4, ref btnDH3Works4);
        }

        protected void btnDH3Works4_OnButtonClicked(object sender, EventArgs e) {
            DH3Works_ButtonClicked("DH3_4", btnDH3Works4, lblDH3Cost4);
        }

        protected void swDH3Compliant5_Toggled(object sender, ToggledEventArgs e) {
            DH3Compliant_Toggled("DH3_5", ref lblDH3Element5, ref swDH3Compliant5, ref lblDH3Cost5, ref btnDH3Works5);
        }

        protected void btnDH3Works5_OnButtonClicked(object sender, EventArgs e) {
            DH3Works_ButtonClicked("DH3_5", btnDH3Works5, lblDH3Cost5);
        }

        /// <summary>
        /// Element 6 is handled like the others here; only the "all" button treats it differently
        /// by dwelling type.
        /// </summary>
        protected void swDH3Compliant6_Toggled(object sender, ToggledEventArgs e) {
            DH3Compliant_Toggled("DH3_6", ref lblDH3Element6, ref swDH3Compliant6, ref lblDH3Cost6, ref btnDH3Works6);
        }

        protected void btnDH3Works6_OnButtonClicked(object sender, EventArgs e) {
            DH3Works_ButtonClicked("DH3_6", btnDH3Works6, lblDH3Cost6);
        }

        /// <summary>
        /// DH4 rows use a type button instead of a switch. These controls are passed by value, so
        /// the helper can change their properties but not replace the page fields.
        /// </summary>
        protected void btnDH4Type1_OnButtonClicked(object sender, EventArgs e) {
            DH4Type_ButtonClicked("DH4_1", lblDH4Element1, btnDH4Type1, lblDH4Cost1, btnDH4Works1);
        }

        /// <summary>
        /// The DH4 works button follows the same key-plus-controls pattern as the DH2 and DH3 works
        /// buttons.
        /// </summary>
        protected void btnDH4Works1_OnButtonClicked(object sender, EventArgs e) {
            DH4Works_ButtonClicked("DH4_1", btnDH4Works1, lblDH4Cost1);
        }

        protected void btnDH4Type2_OnButtonClicked(object sender, EventArgs e) {
            DH4Type_ButtonClicked("DH4_2", lblDH4Element2, btnDH4Type2, lblDH4Cost2, btnDH4Works2);
        }

        protected void btnDH4Works2_OnButtonClicked(object sender, EventArgs e) {
            DH4Works_ButtonClicked("DH4_2", btnDH4Works2, lblDH4Cost2);
        }

        protected void btnDH4Type3_OnButtonClicked(object sender, EventArgs e) {
            DH4Type_ButtonClicked("DH4_3", lblDH4Element3, btnDH4Type3, lblDH4Cost3, btnDH4Works3);
        }

        protected void btnDH4Works3_OnButtonClicked(object sender, EventArgs e) {
            DH4Works_ButtonClicked("DH4_3", btnDH4Works3, lblDH4Cost3);
        }

        /// <summary>
        /// Shows a result message only when CalculateDH returns true; a false result shows nothing
        /// from this handler. Which flag is tested depends on the page's assessment type, and a
        /// type matching none of the three branches shows no message.
        /// </summary>
        protected void btnCalculate_OnButtonClicked(object sender, EventArgs e) {
            if (CalculateDH()) {
                // In HHSRS mode the outcome depends only on DH1Compliant.
                if (intDecentHomesType == ModuleDecentHomesEnum.HHSRS) {
                    if (objEntityDH.DH1Compliant) {
                        UserInterface.NotifyLongSmall("This Dwelling is HHSRS Compliant", "#347235", "#FFFFFF", true, true);
                    } else {
                        UserInterface.NotifyLongSmall("This Dwelling is HHSRS NON-Compliant", "#9F000F", "#FFFFFF", true, true);
                    }
                } else if (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes) {
                    if (objEntityDH.DH2Compliant && objEntityDH.DH3Compliant && objEntityDH.DH4Compliant) {
                        UserInterface.NotifyLongSmall("This Dwelling is Decent Homes NON-Compliant", "#9F000F", "#FFFFFF", true, true);
                    } else {
                        UserInterface.NotifyLongSmall("This Dwelling is Decent Homes NON-Compliant (because HHSRS is MISSING)", "#9F000F", "#FFFFFF", true, true);
                    }
                } else if (intDecentHomesType == ModuleDecentHomesEnum.Both) {
                    // In combined mode the entity's overall Compliant flag decides the message.
                    // The passing message uses a different background code from all the failing
                    // ones.
                    if (objEntityDH.Compliant) {
                        UserInterface.NotifyLongSmall("This Dwelling is Decent Homes Compliant", "#347235", "#FFFFFF", true, true);
                    } else {
                        UserInterface.NotifyLongSmall("This Dwelling is Decent Homes NON-Compliant", "#9F000F", "#FFFFFF", true, true);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the entity and leaves the page only when SaveDH returns true; on false the user
        /// stays on the page with nothing changed here.
        /// </summary>
        protected void btnSave_OnButtonClicked(object sender, EventArgs e) {
            if (SaveDH()) {
                
                // Address-list statistics are refreshed only when they are switched on. The
                // refresh flag is set even when MasterPage is null, while the direct refresh call
                // runs only when a master page exists.
                if (DralaVio.Core.Modules.General.AddressListShowStats) {
                    DralaVio.Core.Modules.General.AddressListRefresh_SelectedItem = true;

                    if (UserInterface.MasterPage != null) {
                        UserInterface.MasterPage.lvAddressList_RefreshSelectedItem();
                    }
                }

                // PopAsync is not awaited, so the handler returns before the page has actually
                // been removed from the navigation stack.
                Navigation.PopAsync();
            }
        }

        /// <summary>
        /// The confirmation dialog is awaited, so this handler is async void, and the dialog's
        /// answer is not used.
        /// </summary>
        protected async void btnInsert_OnButtonClicked(object sender, EventArgs e) {
            await UserInterface.Alert_Confirm("Decent Homes Standard Assessment", "You have chosen to Insert Linked Values (these are taken from the Energy Data, Building Components and Property Attributes).  \n\nDo you wish to continue?", true);
        }

        protected void btnTest_OnButtonClicked(object sender, EventArgs e) {}

    }
    
}
