/*
 * Copies the survey record held in objData onto this page's controls, then works out the summary
 * display from it. ShowData is the single refresh path. It sets the preset and date and hands each
 * listed row's stored values and controls to RefreshRowCompliance. It then writes each section's
 * compliance and cost labels, colours them with objColorPass or objColorFail, and sets the
 * override controls and summary visibility from the overall result. LoadData and GetData both
 * obtain objData from objModule first and only then call ShowData, because ShowData reads objData
 * throughout. The fields objData, objModule and WelshLanguage, and the colour fields, are shared
 * with the rest of this partial class.
 */
using DralaVio.Core;
using DralaVio.Access;
using Plugin.FilePicker;
using Plugin.FilePicker.Abstractions;
using Plugin.Media;
using Rg.Plugins.Popup.Extensions;
using System.Net.Http;
using Xamarin.Forms;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

using DeviceMotion.Plugin;
using static DralaVio.Core.Modules.WHQS;

namespace DralaVio.Pages
{
    public partial class ModuleWHQSPage : ContentPage
    {
        /// <summary>
        /// The statements in this method read objData and set controls, and none of them assigns to
        /// objData. It can therefore be called again after any change to objData to bring the whole
        /// page back in line with the record.
        /// </summary>
        private void ShowData()
        {
            // The preset button's caption is the record's Preset value itself, not a translation
            // key.
            btnPreset.Text = objData.Preset;

            // The survey date control takes the stored SurveyDate directly, before any row is
            // refreshed.
            dpSurveyDate.Date = objData.SurveyDate;

            // Each call passes one row's five stored values (class, cost, work id, rate id,
            // comments), then that row's eleven controls: eight status buttons, the cost label,
            // the works control and the comments control. The controls go by ref, so the callee
            // works on the page fields themselves, while the five data values are plain arguments.
            // Argument order must match the helper's parameters exactly, because swapping two
            // buttons of the same type still compiles but wires the wrong control.
            RefreshRowCompliance(objData.R1_1Class, objData.R1_1Cost, objData.R1_1WorkId, objData.R1_1RateId, objData.R1_1Comments,
                ref btnR1_1Pass, ref btnR1_1NA, ref btnR1_1NI, ref btnR1_1AFCost, ref btnR1_1AFTiming, ref btnR1_1AFResident, ref btnR1_1AFPhysical, ref btnR1_1Fail, ref lblR1_1Cost, ref pR1_1Works, ref edR1_1Comments);

            RefreshRowCompliance(objData.R1_2Class, objData.R1_2Cost, objData.R1_2WorkId, objData.R1_2RateId, objData.R1_2Comments,
                ref btnR1_2Pass, ref btnR1_2NA, ref btnR1_2NI, ref btnR1_2AFCost, ref btnR1_2AFTiming, ref btnR1_2AFResident, ref btnR1_2AFPhysical, ref btnR1_2Fail, ref lblR1_2Cost, ref pR1_2Works, ref edR1_2Comments);

            RefreshRowCompliance(objData.R1_3Class, objData.R1_3Cost, objData.R1_3WorkId, objData.R1_3RateId, objData.R1_3Comments,
                ref btnR1_3Pass, ref btnR1_3NA, ref btnR1_3NI, ref btnR1_3AFCost, ref btnR1_3AFTiming, ref btnR1_3AFResident, ref btnR1_3AFPhysical, ref btnR1_3Fail, ref lblR1_3Cost, ref pR1_3Works, ref edR1_3Comments);

            // Section 2 has the most row calls in this method: R2_1 to R2_15, the lettered R2_7a,
            // and R2_17.
            RefreshRowCompliance(objData.R2_1Class, objData.R2_1Cost, objData.R2_1WorkId, objData.R2_1RateId, objData.R2_1Comments,
                ref btnR2_1Pass, ref btnR2_1NA, ref btnR2_1NI, ref btnR2_1AFCost, ref btnR2_1AFTiming, ref btnR2_1AFResident, ref btnR2_1AFPhysical, ref btnR2_1Fail, ref lblR2_1Cost, ref pR2_1Works, ref edR2_1Comments);

            RefreshRowCompliance(objData.R2_2Class, objData.R2_2Cost, objData.R2_2WorkId, objData.R2_2RateId, objData.R2_2Comments,
                ref btnR2_2Pass, ref btnR2_2NA, ref btnR2_2NI, ref btnR2_2AFCost, ref btnR2_2AFTiming, ref btnR2_2AFResident, ref btnR2_2AFPhysical, ref btnR2_2Fail, ref lblR2_2Cost, ref pR2_2Works, ref edR2_2Comments);

            RefreshRowCompliance(objData.R2_3Class, objData.R2_3Cost, objData.R2_3WorkId, objData.R2_3RateId, objData.R2_3Comments,
                ref btnR2_3Pass, ref btnR2_3NA, ref btnR2_3NI, ref btnR2_3AFCost, ref btnR2_3AFTiming, ref btnR2_3AFResident, ref btnR2_3AFPhysical, ref btnR2_3Fail, ref lblR2_3Cost, ref pR2_3Works, ref edR2_3Comments);

            RefreshRowCompliance(objData.R2_4Class, objData.R2_4Cost, objData.R2_4WorkId, objData.R2_4RateId, objData.R2_4Comments,
                ref btnR2_4Pass, ref btnR2_4NA, ref btnR2_4NI, ref btnR2_4AFCost, ref btnR2_4AFTiming, ref btnR2_4AFResident, ref btnR2_4AFPhysical, ref btnR2_4Fail, ref lblR2_4Cost, ref pR2_4Works, ref edR2_4Comments);

            RefreshRowCompliance(objData.R2_5Class, objData.R2_5Cost, objData.R2_5WorkId, objData.R2_5RateId, objData.R2_5Comments,
                ref btnR2_5Pass, ref btnR2_5NA, ref btnR2_5NI, ref btnR2_5AFCost, ref btnR2_5AFTiming, ref btnR2_5AFResident, ref btnR2_5AFPhysical, ref btnR2_5Fail, ref lblR2_5Cost, ref pR2_5Works, ref edR2_5Comments);

            RefreshRowCompliance(objData.R2_6Class, objData.R2_6Cost, objData.R2_6WorkId, objData.R2_6RateId, objData.R2_6Comments,
                ref btnR2_6Pass, ref btnR2_6NA, ref btnR2_6NI, ref btnR2_6AFCost, ref btnR2_6AFTiming, ref btnR2_6AFResident, ref btnR2_6AFPhysical, ref btnR2_6Fail, ref lblR2_6Cost, ref pR2_6Works, ref edR2_6Comments);

            RefreshRowCompliance(objData.R2_7Class, objData.R2_7Cost, objData.R2_7WorkId, objData.R2_7RateId, objData.R2_7Comments,
                ref btnR2_7Pass, ref btnR2_7NA, ref btnR2_7NI, ref btnR2_7AFCost, ref btnR2_7AFTiming, ref btnR2_7AFResident, ref btnR2_7AFPhysical, ref btnR2_7Fail, ref lblR2_7Cost, ref pR2_7Works, ref edR2_7Comments);

            // Lettered rows such as R2_7a follow the same pattern with their own fields and
            // controls, and the suffix appears in every name in the call.
            RefreshRowCompliance(objData.R2_7aClass, objData.R2_7aCost, objData.R2_7aWorkId, objData.R2_7aRateId, objData.R2_7aComments,
                ref btnR2_7aPass, ref btnR2_7aNA, ref btnR2_7aNI, ref btnR2_7aAFCost, ref btnR2_7aAFTiming, ref btnR2_7aAFResident, ref btnR2_7aAFPhysical, ref btnR2_7aFail, ref lblR2_7aCost, ref pR2_7aWorks, ref edR2_7aComments);

            RefreshRowCompliance(objData.R2_8Class, objData.R2_8Cost, objData.R2_8WorkId, objData.R2_8RateId, objData.R2_8Comments,
                ref btnR2_8Pass, ref btnR2_8NA, ref btnR2_8NI, ref btnR2_8AFCost, ref btnR2_8AFTiming, ref btnR2_8AFResident, ref btnR2_8AFPhysical, ref btnR2_8Fail, ref lblR2_8Cost, ref pR2_8Works, ref edR2_8Comments);

            RefreshRowCompliance(objData.R2_9Class, objData.R2_9Cost, objData.R2_9WorkId, objData.R2_9RateId, objData.R2_9Comments,
                ref btnR2_9Pass, ref btnR2_9NA, ref btnR2_9NI, ref btnR2_9AFCost, ref btnR2_9AFTiming, ref btnR2_9AFResident, ref btnR2_9AFPhysical, ref btnR2_9Fail, ref lblR2_9Cost, ref pR2_9Works, ref edR2_9Comments);

            RefreshRowCompliance(objData.R2_10Class, objData.R2_10Cost, objData.R2_10WorkId, objData.R2_10RateId, objData.R2_10Comments,
                ref btnR2_10Pass, ref btnR2_10NA, ref btnR2_10NI, ref btnR2_10AFCost, ref btnR2_10AFTiming, ref btnR2_10AFResident, ref btnR2_10AFPhysical, ref btnR2_10Fail, ref lblR2_10Cost, ref pR2_10Works, ref edR2_10Comments);

            RefreshRowCompliance(objData.R2_11Class, objData.R2_11Cost, objData.R2_11WorkId, objData.R2_11RateId, objData.R2_11Comments,
                ref btnR2_11Pass, ref btnR2_11NA, ref btnR2_11NI, ref btnR2_11AFCost, ref btnR2_11AFTiming, ref btnR2_11AFResident, ref btnR2_11AFPhysical, ref btnR2_11Fail, ref lblR2_11Cost, ref pR2_11Works, ref edR2_11Comments);

            RefreshRowCompliance(objData.R2_12Class, objData.R2_12Cost, objData.R2_12WorkId, objData.R2_12RateId, objData.R2_12Comments,
                ref btnR2_12Pass, ref btnR2_12NA, ref btnR2_12NI, ref btnR2_12AFCost, ref btnR2_12AFTiming, ref btnR2_12AFResident, ref btnR2_12AFPhysical, ref btnR2_12Fail, ref lblR2_12Cost, ref pR2_12Works, ref edR2_12Comments);

            RefreshRowCompliance(objData.R2_13Class, objData.R2_13Cost, objData.R2_13WorkId, objData.R2_13RateId, objData.R2_13Comments,
                ref btnR2_13Pass, ref btnR2_13NA, ref btnR2_13NI, ref btnR2_13AFCost, ref btnR2_13AFTiming, ref btnR2_13AFResident, ref btnR2_13AFPhysical, ref btnR2_13Fail, ref lblR2_13Cost, ref pR2_13Works, ref edR2_13Comments);

            RefreshRowCompliance(objData.R2_14Class, objData.R2_14Cost, objData.R2_14WorkId, objData.R2_14RateId, objData.R2_14Comments,
                ref btnR2_14Pass, ref btnR2_14NA, ref btnR2_14NI, ref btnR2_14AFCost, ref btnR2_14AFTiming, ref btnR2_14AFResident, ref btnR2_14AFPhysical, ref btnR2_14Fail, ref lblR2_14Cost, ref pR2_14Works, ref edR2_14Comments);

            RefreshRowCompliance(objData.R2_15Class, objData.R2_15Cost, objData.R2_15WorkId, objData.R2_15RateId, objData.R2_15Comments,
                ref btnR2_15Pass, ref btnR2_15NA, ref btnR2_15NI, ref btnR2_15AFCost, ref btnR2_15AFTiming, ref btnR2_15AFResident, ref btnR2_15AFPhysical, ref btnR2_15Fail, ref lblR2_15Cost, ref pR2_15Works, ref edR2_15Comments);

            // Rows are refreshed only for the identifiers written out in this list. A new row
            // added to objData and to the page shows nothing here until its own call is added.
            RefreshRowCompliance(objData.R2_17Class, objData.R2_17Cost, objData.R2_17WorkId, objData.R2_17RateId, objData.R2_17Comments,
                ref btnR2_17Pass, ref btnR2_17NA, ref btnR2_17NI, ref btnR2_17AFCost, ref btnR2_17AFTiming, ref btnR2_17AFResident, ref btnR2_17AFPhysical, ref btnR2_17Fail, ref lblR2_17Cost, ref pR2_17Works, ref edR2_17Comments);

            // Section 3 rows. The section's SAP figure is not passed to any row call and appears
            // only in the summary label further down.
            RefreshRowCompliance(objData.R3_1Class, objData.R3_1Cost, objData.R3_1WorkId, objData.R3_1RateId, objData.R3_1Comments,
                ref btnR3_1Pass, ref btnR3_1NA, ref btnR3_1NI, ref btnR3_1AFCost, ref btnR3_1AFTiming, ref btnR3_1AFResident, ref btnR3_1AFPhysical, ref btnR3_1Fail, ref lblR3_1Cost, ref pR3_1Works, ref edR3_1Comments);

            RefreshRowCompliance(objData.R3_2Class, objData.R3_2Cost, objData.R3_2WorkId, objData.R3_2RateId, objData.R3_2Comments,
                ref btnR3_2Pass, ref btnR3_2NA, ref btnR3_2NI, ref btnR3_2AFCost, ref btnR3_2AFTiming, ref btnR3_2AFResident, ref btnR3_2AFPhysical, ref btnR3_2Fail, ref lblR3_2Cost, ref pR3_2Works, ref edR3_2Comments);

            RefreshRowCompliance(objData.R3_3Class, objData.R3_3Cost, objData.R3_3WorkId, objData.R3_3RateId, objData.R3_3Comments,
                ref btnR3_3Pass, ref btnR3_3NA, ref btnR3_3NI, ref btnR3_3AFCost, ref btnR3_3AFTiming, ref btnR3_3AFResident, ref btnR3_3AFPhysical, ref btnR3_3Fail, ref lblR3_3Cost, ref pR3_3Works, ref edR3_3Comments);

            RefreshRowCompliance(objData.R3_4Class, objData.R3_4Cost, objData.R3_4WorkId, objData.R3_4RateId, objData.R3_4Comments,
                ref btnR3_4Pass, ref btnR3_4NA, ref btnR3_4NI, ref btnR3_4AFCost, ref btnR3_4AFTiming, ref btnR3_4AFResident, ref btnR3_4AFPhysical, ref btnR3_4Fail, ref lblR3_4Cost, ref pR3_4Works, ref edR3_4Comments);

            RefreshRowCompliance(objData.R3_5Class, objData.R3_5Cost, objData.R3_5WorkId, objData.R3_5RateId, objData.R3_5Comments,
                ref btnR3_5Pass, ref btnR3_5NA, ref btnR3_5NI, ref btnR3_5AFCost, ref btnR3_5AFTiming, ref btnR3_5AFResident, ref btnR3_5AFPhysical, ref btnR3_5Fail, ref lblR3_5Cost, ref pR3_5Works, ref edR3_5Comments);

            // R3_10 and R3_10a are separate rows with separate controls, each refreshed by its own
            // call.
            RefreshRowCompliance(objData.R3_10Class, objData.R3_10Cost, objData.R3_10WorkId, objData.R3_10RateId, objData.R3_10Comments,
                ref btnR3_10Pass, ref btnR3_10NA, ref btnR3_10NI, ref btnR3_10AFCost, ref btnR3_10AFTiming, ref btnR3_10AFResident, ref btnR3_10AFPhysical, ref btnR3_10Fail, ref lblR3_10Cost, ref pR3_10Works, ref edR3_10Comments);

            RefreshRowCompliance(objData.R3_10aClass, objData.R3_10aCost, objData.R3_10aWorkId, objData.R3_10aRateId, objData.R3_10aComments,
                ref btnR3_10aPass, ref btnR3_10aNA, ref btnR3_10aNI, ref btnR3_10aAFCost, ref btnR3_10aAFTiming, ref btnR3_10aAFResident, ref btnR3_10aAFPhysical, ref btnR3_10aFail, ref lblR3_10aCost, ref pR3_10aWorks, ref edR3_10aComments);

            // Section 4 rows are R4_1, R4_2, R4_4, R4_8, R4_9 and R4_10, each with the same
            // eleven-control layout.
            RefreshRowCompliance(objData.R4_1Class, objData.R4_1Cost, objData.R4_1WorkId, objData.R4_1RateId, objData.R4_1Comments,
                ref btnR4_1Pass, ref btnR4_1NA, ref btnR4_1NI, ref btnR4_1AFCost, ref btnR4_1AFTiming, ref btnR4_1AFResident, ref btnR4_1AFPhysical, ref btnR4_1Fail, ref lblR4_1Cost, ref pR4_1Works, ref edR4_1Comments);

            RefreshRowCompliance(objData.R4_2Class, objData.R4_2Cost, objData.R4_2WorkId, objData.R4_2RateId, objData.R4_2Comments,
                ref btnR4_2Pass, ref btnR4_2NA, ref btnR4_2NI, ref btnR4_2AFCost, ref btnR4_2AFTiming, ref btnR4_2AFResident, ref btnR4_2AFPhysical, ref btnR4_2Fail, ref lblR4_2Cost, ref pR4_2Works, ref edR4_2Comments);

            RefreshRowCompliance(objData.R4_4Class, objData.R4_4Cost, objData.R4_4WorkId, objData.R4_4RateId, objData.R4_4Comments,
                ref btnR4_4Pass, ref btnR4_4NA, ref btnR4_4NI, ref btnR4_4AFCost, ref btnR4_4AFTiming, ref btnR4_4AFResident, ref btnR4_4AFPhysical, ref btnR4_4Fail, ref lblR4_4Cost, ref pR4_4Works, ref edR4_4Comments);

            RefreshRowCompliance(objData.R4_8Class, objData.R4_8Cost, objData.R4_8WorkId, objData.R4_8RateId, objData.R4_8Comments,
                ref btnR4_8Pass, ref btnR4_8NA, ref btnR4_8NI, ref btnR4_8AFCost, ref btnR4_8AFTiming, ref btnR4_8AFResident, ref btnR4_8AFPhysical, ref btnR4_8Fail, ref lblR4_8Cost, ref pR4_8Works, ref edR4_8Comments);

            RefreshRowCompliance(objData.R4_9Class, objData.R4_9Cost, objData.R4_9WorkId, objData.R4_9RateId, objData.R4_9Comments,
                ref btnR4_9Pass, ref btnR4_9NA, ref btnR4_9NI, ref btnR4_9AFCost, ref btnR4_9AFTiming, ref btnR4_9AFResident, ref btnR4_9AFPhysical, ref btnR4_9Fail, ref lblR4_9Cost, ref pR4_9Works, ref edR4_9Comments);

            RefreshRowCompliance(objData.R4_10Class, objData.R4_10Cost, objData.R4_10WorkId, objData.R4_10RateId, objData.R4_10Comments,
                ref btnR4_10Pass, ref btnR4_10NA, ref btnR4_10NI, ref btnR4_10AFCost, ref btnR4_10AFTiming, ref btnR4_10AFResident, ref btnR4_10AFPhysical, ref btnR4_10Fail, ref lblR4_10Cost, ref pR4_10Works, ref edR4_10Comments);

            // Section 5 has a single row call.
            RefreshRowCompliance(objData.R5_1Class, objData.R5_1Cost, objData.R5_1WorkId, objData.R5_1RateId, objData.R5_1Comments,
                ref btnR5_1Pass, ref btnR5_1NA, ref btnR5_1NI, ref btnR5_1AFCost, ref btnR5_1AFTiming, ref btnR5_1AFResident, ref btnR5_1AFPhysical, ref btnR5_1Fail, ref lblR5_1Cost, ref pR5_1Works, ref edR5_1Comments);

            // Section 6 rows run from R6_1 to R6_8, one call each.
            RefreshRowCompliance(objData.R6_1Class, objData.R6_1Cost, objData.R6_1WorkId, objData.R6_1RateId, objData.R6_1Comments,
                ref btnR6_1Pass, ref btnR6_1NA, ref btnR6_1NI, ref btnR6_1AFCost, ref btnR6_1AFTiming, ref btnR6_1AFResident, ref btnR6_1AFPhysical, ref btnR6_1Fail, ref lblR6_1Cost, ref pR6_1Works, ref edR6_1Comments);

            RefreshRowCompliance(objData.R6_2Class, objData.R6_2Cost, objData.R6_2WorkId, objData.R6_2RateId, objData.R6_2Comments,
                ref btnR6_2Pass, ref btnR6_2NA, ref btnR6_2NI, ref btnR6_2AFCost, ref btnR6_2AFTiming, ref btnR6_2AFResident, ref btnR6_2AFPhysical, ref btnR6_2Fail, ref lblR6_2Cost, ref pR6_2Works, ref edR6_2Comments);

            RefreshRowCompliance(objData.R6_3Class, objData.R6_3Cost, objData.R6_3WorkId, objData.R6_3RateId, objData.R6_3Comments,
                ref btnR6_3Pass, ref btnR6_3NA, ref btnR6_3NI, ref btnR6_3AFCost, ref btnR6_3AFTiming, ref btnR6_3AFResident, ref btnR6_3AFPhysical, ref btnR6_3Fail, ref lblR6_3Cost, ref pR6_3Works, ref edR6_3Comments);

            RefreshRowCompliance(objData.R6_4Class, objData.R6_4Cost, objData.R6_4WorkId, objData.R6_4RateId, objData.R6_4Comments,
                ref btnR6_4Pass, ref btnR6_4NA, ref btnR6_4NI, ref btnR6_4AFCost, ref btnR6_4AFTiming, ref btnR6_4AFResident, ref btnR6_4AFPhysical, ref btnR6_4Fail, ref lblR6_4Cost, ref pR6_4Works, ref edR6_4Comments);

            RefreshRowCompliance(objData.R6_5Class, objData.R6_5Cost, objData.R6_5WorkId, objData.R6_5RateId, objData.R6_5Comments,
                ref btnR6_5Pass, ref btnR6_5NA, ref btnR6_5NI, ref btnR6_5AFCost, ref btnR6_5AFTiming, ref btnR6_5AFResident, ref btnR6_5AFPhysical, ref btnR6_5Fail, ref lblR6_5Cost, ref pR6_5Works, ref edR6_5Comments);

            RefreshRowCompliance(objData.R6_6Class, objData.R6_6Cost, objData.R6_6WorkId, objData.R6_6RateId, objData.R6_6Comments,
                ref btnR6_6Pass, ref btnR6_6NA, ref btnR6_6NI, ref btnR6_6AFCost, ref btnR6_6AFTiming, ref btnR6_6AFResident, ref btnR6_6AFPhysical, ref btnR6_6Fail, ref lblR6_6Cost, ref pR6_6Works, ref edR6_6Comments);

            RefreshRowCompliance(objData.R6_7Class, objData.R6_7Cost, objData.R6_7WorkId, objData.R6_7RateId, objData.R6_7Comments,
                ref btnR6_7Pass, ref btnR6_7NA, ref btnR6_7NI, ref btnR6_7AFCost, ref btnR6_7AFTiming, ref btnR6_7AFResident, ref btnR6_7AFPhysical, ref btnR6_7Fail, ref lblR6_7Cost, ref pR6_7Works, ref edR6_7Comments);

            RefreshRowCompliance(objData.R6_8Class, objData.R6_8Cost, objData.R6_8WorkId, objData.R6_8RateId, objData.R6_8Comments,
                ref btnR6_8Pass, ref btnR6_8NA, ref btnR6_8NI, ref btnR6_8AFCost, ref btnR6_8AFTiming, ref btnR6_8AFResident, ref btnR6_8AFPhysical, ref btnR6_8Fail, ref lblR6_8Cost, ref pR6_8Works, ref edR6_8Comments);

            // Section 7 rows are refreshed here, before any section or overall totals are touched.
            RefreshRowCompliance(objData.R7_1Class, objData.R7_1Cost, objData.R7_1WorkId, objData.R7_1RateId, objData.R7_1Comments,
                ref btnR7_1Pass, ref btnR7_1NA, ref btnR7_1NI, ref btnR7_1AFCost, ref btnR7_1AFTiming, ref btnR7_1AFResident, ref btnR7_1AFPhysical, ref btnR7_1Fail, ref lblR7_1Cost, ref pR7_1Works, ref edR7_1Comments);

            RefreshRowCompliance(objData.R7_4Class, objData.R7_4Cost, objData.R7_4WorkId, objData.R7_4RateId, objData.R7_4Comments,
                ref btnR7_4Pass, ref btnR7_4NA, ref btnR7_4NI, ref btnR7_4AFCost, ref btnR7_4AFTiming, ref btnR7_4AFResident, ref btnR7_4AFPhysical, ref btnR7_4Fail, ref lblR7_4Cost, ref pR7_4Works, ref edR7_4Comments);

            RefreshRowCompliance(objData.R7_5Class, objData.R7_5Cost, objData.R7_5WorkId, objData.R7_5RateId, objData.R7_5Comments,
                ref btnR7_5Pass, ref btnR7_5NA, ref btnR7_5NI, ref btnR7_5AFCost, ref btnR7_5AFTiming, ref btnR7_5AFResident, ref btnR7_5AFPhysical, ref btnR7_5Fail, ref lblR7_5Cost, ref pR7_5Works, ref edR7_5Comments);

            RefreshRowCompliance(objData.R7_6Class, objData.R7_6Cost, objData.R7_6WorkId, objData.R7_6RateId, objData.R7_6Comments,
                ref btnR7_6Pass, ref btnR7_6NA, ref btnR7_6NI, ref btnR7_6AFCost, ref btnR7_6AFTiming, ref btnR7_6AFResident, ref btnR7_6AFPhysical, ref btnR7_6Fail, ref lblR7_6Cost, ref pR7_6Works, ref edR7_6Comments);

            RefreshRowCompliance(objData.R7_8Class, objData.R7_8Cost, objData.R7_8WorkId, objData.R7_8RateId, objData.R7_8Comments,
                ref btnR7_8Pass, ref btnR7_8NA, ref btnR7_8NI, ref btnR7_8AFCost, ref btnR7_8AFTiming, ref btnR7_8AFResident, ref btnR7_8AFPhysical, ref btnR7_8Fail, ref lblR7_8Cost, ref pR7_8Works, ref edR7_8Comments);

            // This is the last row call. Everything after it works from section and overall values
            // in objData rather than from individual rows.
            RefreshRowCompliance(objData.R7_9Class, objData.R7_9Cost, objData.R7_9WorkId, objData.R7_9RateId, objData.R7_9Comments,
                ref btnR7_9Pass, ref btnR7_9NA, ref btnR7_9NI, ref btnR7_9AFCost, ref btnR7_9AFTiming, ref btnR7_9AFResident, ref btnR7_9AFPhysical, ref btnR7_9Fail, ref lblR7_9Cost, ref pR7_9Works, ref edR7_9Comments);



            // BooleanToCompliant turns each section's flag into label text. lblR2bCompliant reads
            // R2Compliant, the same flag as lblR2Compliant, so the two section-2 labels always
            // show the same value.
            lblR1Compliant.Text = Core.Modules.General.BooleanToCompliant(objData.R1Compliant);
            lblR2Compliant.Text = Core.Modules.General.BooleanToCompliant(objData.R2Compliant);
            lblR2bCompliant.Text = Core.Modules.General.BooleanToCompliant(objData.R2Compliant);
            lblR3Compliant.Text = Core.Modules.General.BooleanToCompliant(objData.R3Compliant);
            lblR4Compliant.Text = Core.Modules.General.BooleanToCompliant(objData.R4Compliant);
            lblR5Compliant.Text = Core.Modules.General.BooleanToCompliant(objData.R5Compliant);
            lblR6Compliant.Text = Core.Modules.General.BooleanToCompliant(objData.R6Compliant);
            lblR7Compliant.Text = Core.Modules.General.BooleanToCompliant(objData.R7Compliant);

            // C0 formats as currency with no decimal places in the current culture, so under en-GB
            // a cost of 1234.56 becomes £1,235. lblR2bCost repeats R2Cost in the same way as the
            // compliance labels.
            lblR1Cost.Text = objData.R1Cost.ToString("C0");
            lblR2Cost.Text = objData.R2Cost.ToString("C0");
            lblR2bCost.Text = objData.R2Cost.ToString("C0");
            lblR3Cost.Text = objData.R3Cost.ToString("C0");
            lblR4Cost.Text = objData.R4Cost.ToString("C0");
            lblR5Cost.Text = objData.R5Cost.ToString("C0");
            lblR6Cost.Text = objData.R6Cost.ToString("C0");
            lblR7Cost.Text = objData.R7Cost.ToString("C0");

            // The override switch and reason editor are filled before their enabled states are
            // worked out below. The user therefore sees the stored values even when these controls
            // end up disabled.
            swCompliantOverride.IsToggled = objData.CompliantOverride;
            edCompliantOverrideReason.Text = objData.CompliantOverrideReason;
            edComments.Text = objData.Comments;

            // The overall label's text comes from a translation key chosen by the Compliant flag.
            // TranslateLabelText receives the lblCompliant field by ref.
            if (objData.Compliant) TranslateLabelText("CompliantShort_Yes", ref lblCompliant);
            else TranslateLabelText("CompliantShort_No", ref lblCompliant);
            // PadLabel runs after the text is final, on the same field. The cost and SAP summary
            // labels get the same treatment below.
            PadLabel(ref lblCompliant);

            // This variable is reused for every section below. It is set to the pass or fail
            // colour, copied to that section's labels, then overwritten for the next section.
            Color objColorToUse;

            // The cost label is built from the translated short caption, a colon and the overall
            // cost in whole currency units. A caption T and a cost of 2500 give "T: £2,500" under
            // en-GB. The text is set even when the label ends up hidden.
            string strText = objModule.TranslateText(WelshLanguage, "CostShort");
            lblCost.Text = strText + ": " + objData.Cost.ToString("C0");
            PadLabel(ref lblCost);

            // The SAP label uses the same caption-colon layout, but with plain ToString and no
            // format string, so the value shows as stored.
            strText = objModule.TranslateText(WelshLanguage, "SAPRatingShort");
            lblSAP.Text = strText + ": " + objData.R3_SAP.ToString();
            PadLabel(ref lblSAP);

            // Each section's compliance label and cost label share one colour, driven by that
            // section's flag.
            if (objData.R1Compliant) objColorToUse = objColorPass;
            else objColorToUse = objColorFail;
            lblR1Compliant.TextColor = objColorToUse;
            lblR1Cost.TextColor = objColorToUse;

            // Section 2 colours four labels, with the b pair taking the same colour from
            // R2Compliant.
            if (objData.R2Compliant) objColorToUse = objColorPass;
            else objColorToUse = objColorFail;
            lblR2Compliant.TextColor = objColorToUse;
            lblR2Cost.TextColor = objColorToUse;
            lblR2bCompliant.TextColor = objColorToUse;
            lblR2bCost.TextColor = objColorToUse;

            if (objData.R3Compliant) objColorToUse = objColorPass;
            else objColorToUse = objColorFail;
            lblR3Compliant.TextColor = objColorToUse;
            lblR3Cost.TextColor = objColorToUse;

            if (objData.R4Compliant) objColorToUse = objColorPass;
            else objColorToUse = objColorFail;
            lblR4Compliant.TextColor = objColorToUse;
            lblR4Cost.TextColor = objColorToUse;

            if (objData.R5Compliant) objColorToUse = objColorPass;
            else objColorToUse = objColorFail;
            lblR5Compliant.TextColor = objColorToUse;
            lblR5Cost.TextColor = objColorToUse;

            if (objData.R6Compliant) objColorToUse = objColorPass;
            else objColorToUse = objColorFail;
            lblR6Compliant.TextColor = objColorToUse;
            lblR6Cost.TextColor = objColorToUse;

            if (objData.R7Compliant) objColorToUse = objColorPass;
            else objColorToUse = objColorFail;
            lblR7Compliant.TextColor = objColorToUse;
            lblR7Cost.TextColor = objColorToUse;

            // The overall Compliant flag colours all three summary labels, including SAP, which
            // has no flag of its own.
            if (objData.Compliant) objColorToUse = objColorPass;
            else objColorToUse = objColorFail;
            lblCompliant.TextColor = objColorToUse;
            lblCost.TextColor = objColorToUse;
            lblSAP.TextColor = objColorToUse;

            // The single & and | here are logical operators on bool and give the same results as
            // && and ||, without short-circuiting. The override switch and its label are enabled
            // when the record is not compliant or the override is already on. Compliant false
            // gives enabled, and Compliant true with the override off gives disabled. Compliant
            // true with the override on stays enabled, so the switch can still be turned off.
            lblCompliantOverride.IsEnabled = !objData.Compliant | objData.CompliantOverride;
            swCompliantOverride.IsEnabled = !objData.Compliant | objData.CompliantOverride;
            // The reason controls use a stricter rule: they are enabled only when the record is
            // not compliant and the override is on. Compliant true therefore disables them even
            // when the override is on.
            lblCompliantOverrideReason.IsEnabled = !objData.Compliant & objData.CompliantOverride;

            // This reads the IsEnabled value just assigned above, so it must stay after that
            // assignment. The label's colour then matches its enabled state.
            if (lblCompliantOverrideReason.IsEnabled) lblCompliantOverrideReason.TextColor = objColorLabelEnabled;
            else lblCompliantOverrideReason.TextColor = objColorLabelDisabled;

            // The reason button and editor use the same condition as the reason label, so all
            // three are enabled or disabled together.
            btnCompliantOverrideReason.IsEnabled = !objData.Compliant & objData.CompliantOverride;
            edCompliantOverrideReason.IsEnabled = !objData.Compliant & objData.CompliantOverride;

            bool blnCostVisible;
            bool blnSAPVisible;

            // SAP shows only for a non-compliant record whose SAP lies strictly between 0 and 65:
            // a value of 64 shows, while 65 and 0 both hide it.
            blnSAPVisible = (!objData.Compliant & objData.R3_SAP > 0 & objData.R3_SAP < 65);
            // Cost shows only for a non-compliant record with a cost above zero. A compliant
            // record hides both summary figures whatever their values.
            blnCostVisible = (!objData.Compliant & objData.Cost > 0f);

            // Visibility is applied last, after the text and colour of both labels have already
            // been set above.
            lblCost.IsVisible = blnCostVisible;
            lblSAP.IsVisible = blnSAPVisible;
        }

        /// <summary>
        /// objData is passed by ref, so objModule.LoadData can fill or replace the page's own field
        /// before ShowData reads it. ShowData must come second, or the page would keep showing the
        /// previous record.
        /// </summary>
        private void LoadData()
        {
            objModule.LoadData(ref objData);
            ShowData();
        }

        /// <summary>
        /// objData is replaced with whatever objModule.GetData returns, and then the page is
        /// redisplayed. ShowData reads objData.Preset on its first line, so a null result throws
        /// NullReferenceException there.
        /// </summary>
        private void GetData()
        {
            objData = objModule.GetData();
            ShowData();
        }
    }
}
