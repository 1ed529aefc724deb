/*
 * Relabels the page in the language chosen by WelshLanguage by looking up a fixed key for each
 * translatable control and applying the result to that control. First it takes the navigation
 * grid, the footer grid and the left scroll view out of their stack layouts, along with the right
 * scroll view when ShowGlossary is true. It then sets the page title, menu items, navigation and
 * paging buttons, section headers, each requirement row with its eight answer buttons, the
 * per-requirement compliance footers, the help pane and the summary labels, and finally puts the
 * detached views back. Captions that report compliance, cost and the SAP value are read from
 * objData at the moment of the call, so later changes to those values show up in this text only
 * when the method runs again. The method keeps no state of its own, and WelshLanguage, objModule,
 * objData and ShowGlossary must already be set when it is called.
 */
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Access;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
	public partial class ModuleWHQSPage : ContentPage
	{
        /// <summary>
        /// Takes no arguments and returns nothing; everything it needs comes from fields.
        /// WelshLanguage is the first argument of every direct TranslateText call, objData supplies
        /// the flags and values behind the compliance, cost and SAP captions, and ShowGlossary
        /// decides whether the right-hand scroll view is detached and reattached. Each
        /// TranslateButtonText or TranslateLabelText call pairs one fixed key string with one
        /// control passed by ref. A new translatable control on the page therefore needs its own
        /// call here, with its own key, or this method leaves it untouched.
        /// </summary>
        protected void ChangeLanguage()
        {
            // FindGridContent is the first step, so it completes before any layout field below is
            // read or any child is removed. Each cast to Layout<View> is what exposes Children,
            // and it throws InvalidCastException if a layout field holds some other type. Removing
            // a view that is not currently a child does nothing, yet the Insert and Add calls at
            // the end attach it regardless. While the grids and scroll views are out of the visual
            // tree, the text assignments below land on views that are not part of the page; they
            // rejoin it when put back at the end.
            FindGridContent();

            //Detatches the content that needs to be translated from the visual tree
            //and then re-attaches it after changing the language.
            ((Layout<View>)objStackLayoutMain).Children.Remove(objGridNav);
            ((Layout<View>)objStackLayoutMain).Children.Remove(objGridFooter);
            ((Layout<View>)objStackLayoutContent).Children.Remove(objScrollViewLeft);         
            // The right-hand scroll view is detached only when ShowGlossary is true, and the
            // matching Add at the end tests the same flag. As a result, a page with the glossary
            // hidden never has that view added by this method. Nothing in this method assigns
            // ShowGlossary between the two checks.
            if (ShowGlossary == true)
            {
                ((Layout<View>)objStackLayoutContent).Children.Remove(objScrollViewRight);
            }

            //Update the page title
            this.Title = objModule.TranslateText(WelshLanguage, "PageTitle").ToUpper() + " (" + objModule.Property.FormattedAddress + ")";

            //menu
            objWelshLanguage.Text = objModule.TranslateText(WelshLanguage, "LanguageShort");
            // By this point the title holds the upper-cased PageTitle translation followed by the
            // property's formatted address in brackets: a translation "abc" with address text A
            // gives "ABC (A)". Only the translated part is upper-cased, by the current culture's
            // casing rules, and the address is appended unchanged. If TranslateText returned null
            // there, ToUpper would throw. The menu captions, starting with the language item
            // above, use the short-form keys and are assigned straight from TranslateText rather
            // than through the helper methods.
            objLargeText.Text = objModule.TranslateText(WelshLanguage, "FontShort");
            objShowNext.Text = objModule.TranslateText(WelshLanguage, "NavigationShort");
            objShowGlossary.Text = objModule.TranslateText(WelshLanguage, "GlossaryShort");
            objShowHelp.Text = objModule.TranslateText(WelshLanguage, "HelpShort");

            // Navigation buttons take keys that match their field names: NavStart, then Nav1 to
            // Nav7 with Nav2b between Nav2 and Nav3, then NavEnd. The section headers below repeat
            // that same sequence.
            TranslateButtonText("NavStart", ref btnNavStart);
            TranslateButtonText("Nav1", ref btnNav1);
            TranslateButtonText("Nav2", ref btnNav2);
            TranslateButtonText("Nav2b", ref btnNav2b);
            TranslateButtonText("Nav3", ref btnNav3);
            TranslateButtonText("Nav4", ref btnNav4);
            TranslateButtonText("Nav5", ref btnNav5);
            TranslateButtonText("Nav6", ref btnNav6);
            TranslateButtonText("Nav7", ref btnNav7);
            TranslateButtonText("NavEnd", ref btnNavEnd);
            // The paging buttons use plain Previous and Next keys, which belong to no section
            // number.
            TranslateButtonText("Previous", ref btnPrev);
            TranslateButtonText("Next", ref btnNext);

            TranslateLabelText("Status_Invalid", ref lblStatus);

            // Section headers follow the navigation keys one for one, HeaderStart through
            // HeaderEnd, Header2b included, so the two lists are kept in step when a section is
            // added or removed.
            TranslateLabelText("HeaderStart", ref lblHeaderStart);
            TranslateLabelText("Header1", ref lblHeader1);
            TranslateLabelText("Header2", ref lblHeader2);
            TranslateLabelText("Header2b", ref lblHeader2b);
            TranslateLabelText("Header3", ref lblHeader3);
            TranslateLabelText("Header4", ref lblHeader4);
            TranslateLabelText("Header5", ref lblHeader5);
            TranslateLabelText("Header6", ref lblHeader6);
            TranslateLabelText("Header7", ref lblHeader7);
            TranslateLabelText("HeaderEnd", ref lblHeaderEnd);

            TranslateLabelText("Preset", ref lblPreset);

            TranslateLabelText("SurveyDate", ref lblSurveyDate);

            //Requirement 1 field header
            TranslateLabelText("ColHeaderCompliant", ref lblHeaderR1Compliant);
            // Every requirement section repeats this trio of column headers with the same three
            // keys, so all sections show identical column captions; only the label field changes,
            // for example lblHeaderR4Works for requirement 4. Each "Works" label takes the
            // ColHeaderLink key, so the field name and key name differ for that column.
            TranslateLabelText("ColHeaderLink", ref lblHeaderR1Works);
            TranslateLabelText("ColHeaderCost", ref lblHeaderR1Cost);

            // Each element row has one label keyed by its requirement and element number, R1_1
            // here, followed by the eight calls for its answer buttons.
            TranslateLabelText("R1_1", ref lblR1_1Element);

            // The eight answer buttons of every row share the keys Pass, NA, NI, AFCost, AFTiming,
            // AFResident, AFPhysical and Fail, so every row shows the same eight captions in the
            // chosen language. Only the button field names carry the row, for example btnR1_1Pass
            // versus btnR2_7aPass. Adding a row takes one label call plus these eight calls with
            // the new field names.
            TranslateButtonText("Pass", ref btnR1_1Pass);
            TranslateButtonText("NA", ref btnR1_1NA);
            TranslateButtonText("NI", ref btnR1_1NI);
            TranslateButtonText("AFCost", ref btnR1_1AFCost);
            TranslateButtonText("AFTiming", ref btnR1_1AFTiming);
            TranslateButtonText("AFResident", ref btnR1_1AFResident);
            TranslateButtonText("AFPhysical", ref btnR1_1AFPhysical);
            TranslateButtonText("Fail", ref btnR1_1Fail);

            TranslateLabelText("R1_2", ref lblR1_2Element);

            TranslateButtonText("Pass", ref btnR1_2Pass);
            TranslateButtonText("NA", ref btnR1_2NA);
            TranslateButtonText("NI", ref btnR1_2NI);
            TranslateButtonText("AFCost", ref btnR1_2AFCost);
            TranslateButtonText("AFTiming", ref btnR1_2AFTiming);
            TranslateButtonText("AFResident", ref btnR1_2AFResident);
            TranslateButtonText("AFPhysical", ref btnR1_2AFPhysical);
            TranslateButtonText("Fail", ref btnR1_2Fail);

            TranslateLabelText("R1_3", ref lblR1_3Element);

            TranslateButtonText("Pass", ref btnR1_3Pass);
            TranslateButtonText("NA", ref btnR1_3NA);
            TranslateButtonText("NI", ref btnR1_3NI);
            TranslateButtonText("AFCost", ref btnR1_3AFCost);
            TranslateButtonText("AFTiming", ref btnR1_3AFTiming);
            TranslateButtonText("AFResident", ref btnR1_3AFResident);
            TranslateButtonText("AFPhysical", ref btnR1_3AFPhysical);
            TranslateButtonText("Fail", ref btnR1_3Fail);

            //decide which text to display for Requirement 1 footer based on calculation so far
            if (objData.R1Compliant == true)
            {
                // The footer label reflects objData.R1Compliant as it stands now. Any value other
                // than true, false included, takes the ColFooterCompliant_No key. The choice is
                // made only here, so the footer text follows a later change to the flag only after
                // this method runs again.
                TranslateLabelText("ColFooterCompliant_Yes", ref lblR1Compliant);
            }
            else
            {
                TranslateLabelText("ColFooterCompliant_No", ref lblR1Compliant);
            }

            //Requirement 2 field header
            TranslateLabelText("ColHeaderCompliant", ref lblHeaderR2Compliant);
            // Requirement 2 gets the same three header keys as requirement 1, written to its own
            // labels.
            TranslateLabelText("ColHeaderLink", ref lblHeaderR2Works);
            TranslateLabelText("ColHeaderCost", ref lblHeaderR2Cost);

            //Requirement 2b field header
            TranslateLabelText("ColHeaderCompliant", ref lblHeaderR2bCompliant);
            // Requirement 2b has its own header trio, but every element row translated below this
            // point in the section uses R2 keys and fields; no R2b row label is set in this
            // method.
            TranslateLabelText("ColHeaderLink", ref lblHeaderR2bWorks);
            TranslateLabelText("ColHeaderCost", ref lblHeaderR2bCost);

            // Requirement 2 rows run R2_1 to R2_7, then R2_7a, then R2_8 to R2_15, and end with
            // R2_17. Each key string matches its label field's name, and that match is the only
            // link between a field and its text here.
            TranslateLabelText("R2_1", ref lblR2_1Element);

            TranslateButtonText("Pass", ref btnR2_1Pass);
            TranslateButtonText("NA", ref btnR2_1NA);
            TranslateButtonText("NI", ref btnR2_1NI);
            TranslateButtonText("AFCost", ref btnR2_1AFCost);
            TranslateButtonText("AFTiming", ref btnR2_1AFTiming);
            TranslateButtonText("AFResident", ref btnR2_1AFResident);
            TranslateButtonText("AFPhysical", ref btnR2_1AFPhysical);
            TranslateButtonText("Fail", ref btnR2_1Fail);

            TranslateLabelText("R2_2", ref lblR2_2Element);

            TranslateButtonText("Pass", ref btnR2_2Pass);
            TranslateButtonText("NA", ref btnR2_2NA);
            TranslateButtonText("NI", ref btnR2_2NI);
            TranslateButtonText("AFCost", ref btnR2_2AFCost);
            TranslateButtonText("AFTiming", ref btnR2_2AFTiming);
            TranslateButtonText("AFResident", ref btnR2_2AFResident);
            TranslateButtonText("AFPhysical", ref btnR2_2AFPhysical);
            TranslateButtonText("Fail", ref btnR2_2Fail);

            TranslateLabelText("R2_3", ref lblR2_3Element);

            TranslateButtonText("Pass", ref btnR2_3Pass);
            TranslateButtonText("NA", ref btnR2_3NA);
            TranslateButtonText("NI", ref btnR2_3NI);
            TranslateButtonText("AFCost", ref btnR2_3AFCost);
            TranslateButtonText("AFTiming", ref btnR2_3AFTiming);
            TranslateButtonText("AFResident", ref btnR2_3AFResident);
            TranslateButtonText("AFPhysical", ref btnR2_3AFPhysical);
            TranslateButtonText("Fail", ref btnR2_3Fail);

            TranslateLabelText("R2_4", ref lblR2_4Element);

            TranslateButtonText("Pass", ref btnR2_4Pass);
            TranslateButtonText("NA", ref btnR2_4NA);
            TranslateButtonText("NI", ref btnR2_4NI);
            TranslateButtonText("AFCost", ref btnR2_4AFCost);
            TranslateButtonText("AFTiming", ref btnR2_4AFTiming);
            TranslateButtonText("AFResident", ref btnR2_4AFResident);
            TranslateButtonText("AFPhysical", ref btnR2_4AFPhysical);
            TranslateButtonText("Fail", ref btnR2_4Fail);

            TranslateLabelText("R2_5", ref lblR2_5Element);

            TranslateButtonText("Pass", ref btnR2_5Pass);
            TranslateButtonText("NA", ref btnR2_5NA);
            TranslateButtonText("NI", ref btnR2_5NI);
            TranslateButtonText("AFCost", ref btnR2_5AFCost);
            TranslateButtonText("AFTiming", ref btnR2_5AFTiming);
            TranslateButtonText("AFResident", ref btnR2_5AFResident);
            TranslateButtonText("AFPhysical", ref btnR2_5AFPhysical);
            TranslateButtonText("Fail", ref btnR2_5Fail);

            TranslateLabelText("R2_6", ref lblR2_6Element);

            TranslateButtonText("Pass", ref btnR2_6Pass);
            TranslateButtonText("NA", ref btnR2_6NA);
            TranslateButtonText("NI", ref btnR2_6NI);
            TranslateButtonText("AFCost", ref btnR2_6AFCost);
            TranslateButtonText("AFTiming", ref btnR2_6AFTiming);
            TranslateButtonText("AFResident", ref btnR2_6AFResident);
            TranslateButtonText("AFPhysical", ref btnR2_6AFPhysical);
            TranslateButtonText("Fail", ref btnR2_6Fail);

            TranslateLabelText("R2_7", ref lblR2_7Element);

            TranslateButtonText("Pass", ref btnR2_7Pass);
            TranslateButtonText("NA", ref btnR2_7NA);
            TranslateButtonText("NI", ref btnR2_7NI);
            TranslateButtonText("AFCost", ref btnR2_7AFCost);
            TranslateButtonText("AFTiming", ref btnR2_7AFTiming);
            TranslateButtonText("AFResident", ref btnR2_7AFResident);
            TranslateButtonText("AFPhysical", ref btnR2_7AFPhysical);
            TranslateButtonText("Fail", ref btnR2_7Fail);
            
            // R2_7a has its own key and eight button fields like any numbered row, with the letter
            // suffix kept in both the key and the field names.
            TranslateLabelText("R2_7a", ref lblR2_7aElement);

            TranslateButtonText("Pass", ref btnR2_7aPass);
            TranslateButtonText("NA", ref btnR2_7aNA);
            TranslateButtonText("NI", ref btnR2_7aNI);
            TranslateButtonText("AFCost", ref btnR2_7aAFCost);
            TranslateButtonText("AFTiming", ref btnR2_7aAFTiming);
            TranslateButtonText("AFResident", ref btnR2_7aAFResident);
            TranslateButtonText("AFPhysical", ref btnR2_7aAFPhysical);
            TranslateButtonText("Fail", ref btnR2_7aFail);

            TranslateLabelText("R2_8", ref lblR2_8Element);

            TranslateButtonText("Pass", ref btnR2_8Pass);
            TranslateButtonText("NA", ref btnR2_8NA);
            TranslateButtonText("NI", ref btnR2_8NI);
            TranslateButtonText("AFCost", ref btnR2_8AFCost);
            TranslateButtonText("AFTiming", ref btnR2_8AFTiming);
            TranslateButtonText("AFResident", ref btnR2_8AFResident);
            TranslateButtonText("AFPhysical", ref btnR2_8AFPhysical);
            TranslateButtonText("Fail", ref btnR2_8Fail);

            TranslateLabelText("R2_9", ref lblR2_9Element);

            TranslateButtonText("Pass", ref btnR2_9Pass);
            TranslateButtonText("NA", ref btnR2_9NA);
            TranslateButtonText("NI", ref btnR2_9NI);
            TranslateButtonText("AFCost", ref btnR2_9AFCost);
            TranslateButtonText("AFTiming", ref btnR2_9AFTiming);
            TranslateButtonText("AFResident", ref btnR2_9AFResident);
            TranslateButtonText("AFPhysical", ref btnR2_9AFPhysical);
            TranslateButtonText("Fail", ref btnR2_9Fail);

            TranslateLabelText("R2_10", ref lblR2_10Element);

            TranslateButtonText("Pass", ref btnR2_10Pass);
            TranslateButtonText("NA", ref btnR2_10NA);
            TranslateButtonText("NI", ref btnR2_10NI);
            TranslateButtonText("AFCost", ref btnR2_10AFCost);
            TranslateButtonText("AFTiming", ref btnR2_10AFTiming);
            TranslateButtonText("AFResident", ref btnR2_10AFResident);
            TranslateButtonText("AFPhysical", ref btnR2_10AFPhysical);
            TranslateButtonText("Fail", ref btnR2_10Fail);

            TranslateLabelText("R2_11", ref lblR2_11Element);

            TranslateButtonText("Pass", ref btnR2_11Pass);
            TranslateButtonText("NA", ref btnR2_11NA);
            TranslateButtonText("NI", ref btnR2_11NI);
            TranslateButtonText("AFCost", ref btnR2_11AFCost);
            TranslateButtonText("AFTiming", ref btnR2_11AFTiming);
            TranslateButtonText("AFResident", ref btnR2_11AFResident);
            TranslateButtonText("AFPhysical", ref btnR2_11AFPhysical);
            TranslateButtonText("Fail", ref btnR2_11Fail);

            TranslateLabelText("R2_12", ref lblR2_12Element);

            TranslateButtonText("Pass", ref btnR2_12Pass);
            TranslateButtonText("NA", ref btnR2_12NA);
            TranslateButtonText("NI", ref btnR2_12NI);
            TranslateButtonText("AFCost", ref btnR2_12AFCost);
            TranslateButtonText("AFTiming", ref btnR2_12AFTiming);
            TranslateButtonText("AFResident", ref btnR2_12AFResident);
            TranslateButtonText("AFPhysical", ref btnR2_12AFPhysical);
            TranslateButtonText("Fail", ref btnR2_12Fail);

            TranslateLabelText("R2_13", ref lblR2_13Element);

            TranslateButtonText("Pass", ref btnR2_13Pass);
            TranslateButtonText("NA", ref btnR2_13NA);
            TranslateButtonText("NI", ref btnR2_13NI);
            TranslateButtonText("AFCost", ref btnR2_13AFCost);
            TranslateButtonText("AFTiming", ref btnR2_13AFTiming);
            TranslateButtonText("AFResident", ref btnR2_13AFResident);
            TranslateButtonText("AFPhysical", ref btnR2_13AFPhysical);
            TranslateButtonText("Fail", ref btnR2_13Fail);

            TranslateLabelText("R2_14", ref lblR2_14Element);

            TranslateButtonText("Pass", ref btnR2_14Pass);
            TranslateButtonText("NA", ref btnR2_14NA);
            TranslateButtonText("NI", ref btnR2_14NI);
            TranslateButtonText("AFCost", ref btnR2_14AFCost);
            TranslateButtonText("AFTiming", ref btnR2_14AFTiming);
            TranslateButtonText("AFResident", ref btnR2_14AFResident);
            TranslateButtonText("AFPhysical", ref btnR2_14AFPhysical);
            TranslateButtonText("Fail", ref btnR2_14Fail);

            TranslateLabelText("R2_15", ref lblR2_15Element);

            TranslateButtonText("Pass", ref btnR2_15Pass);
            TranslateButtonText("NA", ref btnR2_15NA);
            TranslateButtonText("NI", ref btnR2_15NI);
            TranslateButtonText("AFCost", ref btnR2_15AFCost);
            TranslateButtonText("AFTiming", ref btnR2_15AFTiming);
            TranslateButtonText("AFResident", ref btnR2_15AFResident);
            TranslateButtonText("AFPhysical", ref btnR2_15AFPhysical);
            TranslateButtonText("Fail", ref btnR2_15Fail);

            // The row after R2_15 is R2_17, and its key and fields use that number as it stands.
            TranslateLabelText("R2_17", ref lblR2_17Element);

            TranslateButtonText("Pass", ref btnR2_17Pass);
            TranslateButtonText("NA", ref btnR2_17NA);
            TranslateButtonText("NI", ref btnR2_17NI);
            TranslateButtonText("AFCost", ref btnR2_17AFCost);
            TranslateButtonText("AFTiming", ref btnR2_17AFTiming);
            TranslateButtonText("AFResident", ref btnR2_17AFResident);
            TranslateButtonText("AFPhysical", ref btnR2_17AFPhysical);
            TranslateButtonText("Fail", ref btnR2_17Fail);

            //decide which text to display for Requirement 2 and 2b footers based on calculation so far
            if (objData.R2Compliant == true)
            {
                // Same Yes/No choice as the requirement 1 footer, driven by objData.R2Compliant.
                TranslateLabelText("ColFooterCompliant_Yes", ref lblR2Compliant);
            }
            else
            {
                TranslateLabelText("ColFooterCompliant_No", ref lblR2Compliant);
            }

            if (objData.R2Compliant == true)
            {
                TranslateLabelText("ColFooterCompliant_Yes", ref lblR2bCompliant);
            }
            else
            {
                TranslateLabelText("ColFooterCompliant_No", ref lblR2bCompliant);
            }

            //Requirement 3 field header
            TranslateLabelText("ColHeaderCompliant", ref lblHeaderR3Compliant);
            TranslateLabelText("ColHeaderLink", ref lblHeaderR3Works);
            TranslateLabelText("ColHeaderCost", ref lblHeaderR3Cost);

            // Requirement 3 rows are R3_1 to R3_5, then R3_10 and R3_10a. The keys follow the
            // field names exactly, including the jump in numbering.
            TranslateLabelText("R3_1", ref lblR3_1Element);

            TranslateButtonText("Pass", ref btnR3_1Pass);
            TranslateButtonText("NA", ref btnR3_1NA);
            TranslateButtonText("NI", ref btnR3_1NI);
            TranslateButtonText("AFCost", ref btnR3_1AFCost);
            TranslateButtonText("AFTiming", ref btnR3_1AFTiming);
            TranslateButtonText("AFResident", ref btnR3_1AFResident);
            TranslateButtonText("AFPhysical", ref btnR3_1AFPhysical);
            TranslateButtonText("Fail", ref btnR3_1Fail);

            TranslateLabelText("R3_2", ref lblR3_2Element);

            TranslateButtonText("Pass", ref btnR3_2Pass);
            TranslateButtonText("NA", ref btnR3_2NA);
            TranslateButtonText("NI", ref btnR3_2NI);
            TranslateButtonText("AFCost", ref btnR3_2AFCost);
            TranslateButtonText("AFTiming", ref btnR3_2AFTiming);
            TranslateButtonText("AFResident", ref btnR3_2AFResident);
            TranslateButtonText("AFPhysical", ref btnR3_2AFPhysical);
            TranslateButtonText("Fail", ref btnR3_2Fail);

            TranslateLabelText("R3_3", ref lblR3_3Element);

            TranslateButtonText("Pass", ref btnR3_3Pass);
            TranslateButtonText("NA", ref btnR3_3NA);
            TranslateButtonText("NI", ref btnR3_3NI);
            TranslateButtonText("AFCost", ref btnR3_3AFCost);
            TranslateButtonText("AFTiming", ref btnR3_3AFTiming);
            TranslateButtonText("AFResident", ref btnR3_3AFResident);
            TranslateButtonText("AFPhysical", ref btnR3_3AFPhysical);
            TranslateButtonText("Fail", ref btnR3_3Fail);

            TranslateLabelText("R3_4", ref lblR3_4Element);

            TranslateButtonText("Pass", ref btnR3_4Pass);
            TranslateButtonText("NA", ref btnR3_4NA);
            TranslateButtonText("NI", ref btnR3_4NI);
            TranslateButtonText("AFCost", ref btnR3_4AFCost);
            TranslateButtonText("AFTiming", ref btnR3_4AFTiming);
            TranslateButtonText("AFResident", ref btnR3_4AFResident);
            TranslateButtonText("AFPhysical", ref btnR3_4AFPhysical);
            TranslateButtonText("Fail", ref btnR3_4Fail);

            TranslateLabelText("R3_5", ref lblR3_5Element);

            TranslateButtonText("Pass", ref btnR3_5Pass);
            TranslateButtonText("NA", ref btnR3_5NA);
            TranslateButtonText("NI", ref btnR3_5NI);
            TranslateButtonText("AFCost", ref btnR3_5AFCost);
            TranslateButtonText("AFTiming", ref btnR3_5AFTiming);
            TranslateButtonText("AFResident", ref btnR3_5AFResident);
            TranslateButtonText("AFPhysical", ref btnR3_5AFPhysical);
            TranslateButtonText("Fail", ref btnR3_5Fail);

            TranslateLabelText("R3_10", ref lblR3_10Element);

            TranslateButtonText("Pass", ref btnR3_10Pass);
            TranslateButtonText("NA", ref btnR3_10NA);
            TranslateButtonText("NI", ref btnR3_10NI);
            TranslateButtonText("AFCost", ref btnR3_10AFCost);
            TranslateButtonText("AFTiming", ref btnR3_10AFTiming);
            TranslateButtonText("AFResident", ref btnR3_10AFResident);
            TranslateButtonText("AFPhysical", ref btnR3_10AFPhysical);
            TranslateButtonText("Fail", ref btnR3_10Fail);

            TranslateLabelText("R3_10a", ref lblR3_10aElement);

            TranslateButtonText("Pass", ref btnR3_10aPass);
            TranslateButtonText("NA", ref btnR3_10aNA);
            TranslateButtonText("NI", ref btnR3_10aNI);
            TranslateButtonText("AFCost", ref btnR3_10aAFCost);
            TranslateButtonText("AFTiming", ref btnR3_10aAFTiming);
            TranslateButtonText("AFResident", ref btnR3_10aAFResident);
            TranslateButtonText("AFPhysical", ref btnR3_10aAFPhysical);
            TranslateButtonText("Fail", ref btnR3_10aFail);

            //decide which text to display for Requirement 3 footer based on calculation so far
            if (objData.R3Compliant == true)
            {
                // The requirement 3 footer uses the same two keys, chosen by objData.R3Compliant.
                TranslateLabelText("ColFooterCompliant_Yes", ref lblR3Compliant);
            }
            else
            {
                TranslateLabelText("ColFooterCompliant_No", ref lblR3Compliant);
            }

            //Requirement 4 field header
            TranslateLabelText("ColHeaderCompliant", ref lblHeaderR4Compliant);
            TranslateLabelText("ColHeaderLink", ref lblHeaderR4Works);
            TranslateLabelText("ColHeaderCost", ref lblHeaderR4Cost);

            // Requirement 4 rows are R4_1, R4_2, R4_4, R4_8, R4_9 and R4_10, each with the
            // standard eight answer buttons.
            TranslateLabelText("R4_1", ref lblR4_1Element);

            TranslateButtonText("Pass", ref btnR4_1Pass);
            TranslateButtonText("NA", ref btnR4_1NA);
            TranslateButtonText("NI", ref btnR4_1NI);
            TranslateButtonText("AFCost", ref btnR4_1AFCost);
            TranslateButtonText("AFTiming", ref btnR4_1AFTiming);
            TranslateButtonText("AFResident", ref btnR4_1AFResident);
            TranslateButtonText("AFPhysical", ref btnR4_1AFPhysical);
            TranslateButtonText("Fail", ref btnR4_1Fail);

            TranslateLabelText("R4_2", ref lblR4_2Element);

            TranslateButtonText("Pass", ref btnR4_2Pass);
            TranslateButtonText("NA", ref btnR4_2NA);
            TranslateButtonText("NI", ref btnR4_2NI);
            TranslateButtonText("AFCost", ref btnR4_2AFCost);
            TranslateButtonText("AFTiming", ref btnR4_2AFTiming);
            TranslateButtonText("AFResident", ref btnR4_2AFResident);
            TranslateButtonText("AFPhysical", ref btnR4_2AFPhysical);
            TranslateButtonText("Fail", ref btnR4_2Fail);

            TranslateLabelText("R4_4", ref lblR4_4Element);

            TranslateButtonText("Pass", ref btnR4_4Pass);
            TranslateButtonText("NA", ref btnR4_4NA);
            TranslateButtonText("NI", ref btnR4_4NI);
            TranslateButtonText("AFCost", ref btnR4_4AFCost);
            TranslateButtonText("AFTiming", ref btnR4_4AFTiming);
            TranslateButtonText("AFResident", ref btnR4_4AFResident);
            TranslateButtonText("AFPhysical", ref btnR4_4AFPhysical);
            TranslateButtonText("Fail", ref btnR4_4Fail);

            TranslateLabelText("R4_8", ref lblR4_8Element);

            TranslateButtonText("Pass", ref btnR4_8Pass);
            TranslateButtonText("NA", ref btnR4_8NA);
            TranslateButtonText("NI", ref btnR4_8NI);
            TranslateButtonText("AFCost", ref btnR4_8AFCost);
            TranslateButtonText("AFTiming", ref btnR4_8AFTiming);
            TranslateButtonText("AFResident", ref btnR4_8AFResident);
            TranslateButtonText("AFPhysical", ref btnR4_8AFPhysical);
            TranslateButtonText("Fail", ref btnR4_8Fail);

            TranslateLabelText("R4_9", ref lblR4_9Element);

            TranslateButtonText("Pass", ref btnR4_9Pass);
            TranslateButtonText("NA", ref btnR4_9NA);
            TranslateButtonText("NI", ref btnR4_9NI);
            TranslateButtonText("AFCost", ref btnR4_9AFCost);
            TranslateButtonText("AFTiming", ref btnR4_9AFTiming);
            TranslateButtonText("AFResident", ref btnR4_9AFResident);
            TranslateButtonText("AFPhysical", ref btnR4_9AFPhysical);
            TranslateButtonText("Fail", ref btnR4_9Fail);

            TranslateLabelText("R4_10", ref lblR4_10Element);

            TranslateButtonText("Pass", ref btnR4_10Pass);
            TranslateButtonText("NA", ref btnR4_10NA);
            TranslateButtonText("NI", ref btnR4_10NI);
            TranslateButtonText("AFCost", ref btnR4_10AFCost);
            TranslateButtonText("AFTiming", ref btnR4_10AFTiming);
            TranslateButtonText("AFResident", ref btnR4_10AFResident);
            TranslateButtonText("AFPhysical", ref btnR4_10AFPhysical);
            TranslateButtonText("Fail", ref btnR4_10Fail);

            //decide which text to display for Requirement 4 footer based on calculation so far
            if (objData.R4Compliant == true)
            {
                // The requirement 4 footer follows objData.R4Compliant, with the No key for
                // anything other than true.
                TranslateLabelText("ColFooterCompliant_Yes", ref lblR4Compliant);
            }
            else
            {
                TranslateLabelText("ColFooterCompliant_No", ref lblR4Compliant);
            }

            //Requirement 5 field header
            TranslateLabelText("ColHeaderCompliant", ref lblHeaderR5Compliant);
            TranslateLabelText("ColHeaderLink", ref lblHeaderR5Works);
            TranslateLabelText("ColHeaderCost", ref lblHeaderR5Cost);

            // Requirement 5 has a single element row, R5_1, with the usual eight answer buttons.
            TranslateLabelText("R5_1", ref lblR5_1Element);

            TranslateButtonText("Pass", ref btnR5_1Pass);
            TranslateButtonText("NA", ref btnR5_1NA);
            TranslateButtonText("NI", ref btnR5_1NI);
            TranslateButtonText("AFCost", ref btnR5_1AFCost);
            TranslateButtonText("AFTiming", ref btnR5_1AFTiming);
            TranslateButtonText("AFResident", ref btnR5_1AFResident);
            TranslateButtonText("AFPhysical", ref btnR5_1AFPhysical);
            TranslateButtonText("Fail", ref btnR5_1Fail);

            //decide which text to display for Requirement 5 footer based on calculation so far
            if (objData.R5Compliant == true)
            {
                // The requirement 5 footer follows objData.R5Compliant in the same way.
                TranslateLabelText("ColFooterCompliant_Yes", ref lblR5Compliant);
            }
            else
            {
                TranslateLabelText("ColFooterCompliant_No", ref lblR5Compliant);
            }

            //Requirement 6 field header
            TranslateLabelText("ColHeaderCompliant", ref lblHeaderR6Compliant);
            TranslateLabelText("ColHeaderLink", ref lblHeaderR6Works);
            TranslateLabelText("ColHeaderCost", ref lblHeaderR6Cost);

            // Requirement 6 rows run without a gap from R6_1 to R6_8.
            TranslateLabelText("R6_1", ref lblR6_1Element);

            TranslateButtonText("Pass", ref btnR6_1Pass);
            TranslateButtonText("NA", ref btnR6_1NA);
            TranslateButtonText("NI", ref btnR6_1NI);
            TranslateButtonText("AFCost", ref btnR6_1AFCost);
            TranslateButtonText("AFTiming", ref btnR6_1AFTiming);
            TranslateButtonText("AFResident", ref btnR6_1AFResident);
            TranslateButtonText("AFPhysical", ref btnR6_1AFPhysical);
            TranslateButtonText("Fail", ref btnR6_1Fail);

            TranslateLabelText("R6_2", ref lblR6_2Element);

            TranslateButtonText("Pass", ref btnR6_2Pass);
            TranslateButtonText("NA", ref btnR6_2NA);
            TranslateButtonText("NI", ref btnR6_2NI);
            TranslateButtonText("AFCost", ref btnR6_2AFCost);
            TranslateButtonText("AFTiming", ref btnR6_2AFTiming);
            TranslateButtonText("AFResident", ref btnR6_2AFResident);
            TranslateButtonText("AFPhysical", ref btnR6_2AFPhysical);
            TranslateButtonText("Fail", ref btnR6_2Fail);

            TranslateLabelText("R6_3", ref lblR6_3Element);

            TranslateButtonText("Pass", ref btnR6_3Pass);
            TranslateButtonText("NA", ref btnR6_3NA);
            TranslateButtonText("NI", ref btnR6_3NI);
            TranslateButtonText("AFCost", ref btnR6_3AFCost);
            TranslateButtonText("AFTiming", ref btnR6_3AFTiming);
            TranslateButtonText("AFResident", ref btnR6_3AFResident);
            TranslateButtonText("AFPhysical", ref btnR6_3AFPhysical);
            TranslateButtonText("Fail", ref btnR6_3Fail);

            TranslateLabelText("R6_4", ref lblR6_4Element);

            TranslateButtonText("Pass", ref btnR6_4Pass);
            TranslateButtonText("NA", ref btnR6_4NA);
            TranslateButtonText("NI", ref btnR6_4NI);
            TranslateButtonText("AFCost", ref btnR6_4AFCost);
            TranslateButtonText("AFTiming", ref btnR6_4AFTiming);
            TranslateButtonText("AFResident", ref btnR6_4AFResident);
            TranslateButtonText("AFPhysical", ref btnR6_4AFPhysical);
            TranslateButtonText("Fail", ref btnR6_4Fail);

            TranslateLabelText("R6_5", ref lblR6_5Element);

            TranslateButtonText("Pass", ref btnR6_5Pass);
            TranslateButtonText("NA", ref btnR6_5NA);
            TranslateButtonText("NI", ref btnR6_5NI);
            TranslateButtonText("AFCost", ref btnR6_5AFCost);
            TranslateButtonText("AFTiming", ref btnR6_5AFTiming);
            TranslateButtonText("AFResident", ref btnR6_5AFResident);
            TranslateButtonText("AFPhysical", ref btnR6_5AFPhysical);
            TranslateButtonText("Fail", ref btnR6_5Fail);

            TranslateLabelText("R6_6", ref lblR6_6Element);

            TranslateButtonText("Pass", ref btnR6_6Pass);
            TranslateButtonText("NA", ref btnR6_6NA);
            TranslateButtonText("NI", ref btnR6_6NI);
            TranslateButtonText("AFCost", ref btnR6_6AFCost);
            TranslateButtonText("AFTiming", ref btnR6_6AFTiming);
            TranslateButtonText("AFResident", ref btnR6_6AFResident);
            TranslateButtonText("AFPhysical", ref btnR6_6AFPhysical);
            TranslateButtonText("Fail", ref btnR6_6Fail);

            TranslateLabelText("R6_7", ref lblR6_7Element);

            TranslateButtonText("Pass", ref btnR6_7Pass);
            TranslateButtonText("NA", ref btnR6_7NA);
            TranslateButtonText("NI", ref btnR6_7NI);
            TranslateButtonText("AFCost", ref btnR6_7AFCost);
            TranslateButtonText("AFTiming", ref btnR6_7AFTiming);
            TranslateButtonText("AFResident", ref btnR6_7AFResident);
            TranslateButtonText("AFPhysical", ref btnR6_7AFPhysical);
            TranslateButtonText("Fail", ref btnR6_7Fail);

            TranslateLabelText("R6_8", ref lblR6_8Element);

            TranslateButtonText("Pass", ref btnR6_8Pass);
            TranslateButtonText("NA", ref btnR6_8NA);
            TranslateButtonText("NI", ref btnR6_8NI);
            TranslateButtonText("AFCost", ref btnR6_8AFCost);
            TranslateButtonText("AFTiming", ref btnR6_8AFTiming);
            TranslateButtonText("AFResident", ref btnR6_8AFResident);
            TranslateButtonText("AFPhysical", ref btnR6_8AFPhysical);
            TranslateButtonText("Fail", ref btnR6_8Fail);

            //decide which text to display for Requirement 6 footer based on calculation so far
            if (objData.R6Compliant == true)
            {
                // The requirement 6 footer follows objData.R6Compliant.
                TranslateLabelText("ColFooterCompliant_Yes", ref lblR6Compliant);
            }
            else
            {
                TranslateLabelText("ColFooterCompliant_No", ref lblR6Compliant);
            }

            //Requirement 7 field header
            TranslateLabelText("ColHeaderCompliant", ref lblHeaderR7Compliant);
            TranslateLabelText("ColHeaderLink", ref lblHeaderR7Works);
            TranslateLabelText("ColHeaderCost", ref lblHeaderR7Cost);


            // Requirement 7 rows are R7_1, R7_4, R7_5, R7_6, R7_8 and R7_9.
            TranslateLabelText("R7_1", ref lblR7_1Element);

            TranslateButtonText("Pass", ref btnR7_1Pass);
            TranslateButtonText("NA", ref btnR7_1NA);
            TranslateButtonText("NI", ref btnR7_1NI);
            TranslateButtonText("AFCost", ref btnR7_1AFCost);
            TranslateButtonText("AFTiming", ref btnR7_1AFTiming);
            TranslateButtonText("AFResident", ref btnR7_1AFResident);
            TranslateButtonText("AFPhysical", ref btnR7_1AFPhysical);
            TranslateButtonText("Fail", ref btnR7_1Fail);

            TranslateLabelText("R7_4", ref lblR7_4Element);

            TranslateButtonText("Pass", ref btnR7_4Pass);
            TranslateButtonText("NA", ref btnR7_4NA);
            TranslateButtonText("NI", ref btnR7_4NI);
            TranslateButtonText("AFCost", ref btnR7_4AFCost);
            TranslateButtonText("AFTiming", ref btnR7_4AFTiming);
            TranslateButtonText("AFResident", ref btnR7_4AFResident);
            TranslateButtonText("AFPhysical", ref btnR7_4AFPhysical);
            TranslateButtonText("Fail", ref btnR7_4Fail);

            TranslateLabelText("R7_5", ref lblR7_5Element);

            TranslateButtonText("Pass", ref btnR7_5Pass);
            TranslateButtonText("NA", ref btnR7_5NA);
            TranslateButtonText("NI", ref btnR7_5NI);
            TranslateButtonText("AFCost", ref btnR7_5AFCost);
            TranslateButtonText("AFTiming", ref btnR7_5AFTiming);
            TranslateButtonText("AFResident", ref btnR7_5AFResident);
            TranslateButtonText("AFPhysical", ref btnR7_5AFPhysical);
            TranslateButtonText("Fail", ref btnR7_5Fail);

            TranslateLabelText("R7_6", ref lblR7_6Element);

            TranslateButtonText("Pass", ref btnR7_6Pass);
            TranslateButtonText("NA", ref btnR7_6NA);
            TranslateButtonText("NI", ref btnR7_6NI);
            TranslateButtonText("AFCost", ref btnR7_6AFCost);
            TranslateButtonText("AFTiming", ref btnR7_6AFTiming);
            TranslateButtonText("AFResident", ref btnR7_6AFResident);
            TranslateButtonText("AFPhysical", ref btnR7_6AFPhysical);
            TranslateButtonText("Fail", ref btnR7_6Fail);

            TranslateLabelText("R7_8", ref lblR7_8Element);

            TranslateButtonText("Pass", ref btnR7_8Pass);
            TranslateButtonText("NA", ref btnR7_8NA);
            TranslateButtonText("NI", ref btnR7_8NI);
            TranslateButtonText("AFCost", ref btnR7_8AFCost);
            TranslateButtonText("AFTiming", ref btnR7_8AFTiming);
            TranslateButtonText("AFResident", ref btnR7_8AFResident);
            TranslateButtonText("AFPhysical", ref btnR7_8AFPhysical);
            TranslateButtonText("Fail", ref btnR7_8Fail);

            TranslateLabelText("R7_9", ref lblR7_9Element);

            TranslateButtonText("Pass", ref btnR7_9Pass);
            TranslateButtonText("NA", ref btnR7_9NA);
            TranslateButtonText("NI", ref btnR7_9NI);
            TranslateButtonText("AFCost", ref btnR7_9AFCost);
            TranslateButtonText("AFTiming", ref btnR7_9AFTiming);
            TranslateButtonText("AFResident", ref btnR7_9AFResident);
            TranslateButtonText("AFPhysical", ref btnR7_9AFPhysical);
            TranslateButtonText("Fail", ref btnR7_9Fail);

            //decide which text to display for Requirement 7 footer based on calculation so far
            if (objData.R7Compliant == true)
            {
                // The requirement 7 footer is the last per-requirement footer and follows
                // objData.R7Compliant.
                TranslateLabelText("ColFooterCompliant_Yes", ref lblR7Compliant);
            }
            else
            {
                TranslateLabelText("ColFooterCompliant_No", ref lblR7Compliant);
            }

            //footer
            TranslateLabelText("CompliantOverride", ref lblCompliantOverride);
            // The override and comment captions take fixed keys with no branching, unlike the
            // compliance footers above.
            TranslateLabelText("CompliantOverrideReason", ref lblCompliantOverrideReason);


            TranslateLabelText("Comments", ref lblComments);

            //help
            TranslateLabelText("HelpHeader", ref lblHelpHeader);
            // The help pane opens with a header, one sub-header and five consecutive texts.
            TranslateLabelText("HelpSubHeader1", ref lblHelpSubHeader1);
            TranslateLabelText("HelpText1", ref lblHelpText1);
            TranslateLabelText("HelpText2", ref lblHelpText2);
            TranslateLabelText("HelpText3", ref lblHelpText3);
            TranslateLabelText("HelpText4", ref lblHelpText4);
            TranslateLabelText("HelpText5", ref lblHelpText5);

            // Under HelpSubHeader2, the keys alternate between sub-sub-headers and their texts.
            TranslateLabelText("HelpSubHeader2", ref lblHelpSubHeader2);
            TranslateLabelText("HelpSubSubHeader1", ref lblHelpSubSubHeader1);
            TranslateLabelText("HelpText6", ref lblHelpText6);
            TranslateLabelText("HelpSubSubHeader2", ref lblHelpSubSubHeader2);
            TranslateLabelText("HelpText7", ref lblHelpText7);
            TranslateLabelText("HelpSubSubHeader3", ref lblHelpSubSubHeader3);
            TranslateLabelText("HelpText8", ref lblHelpText8);
            TranslateLabelText("HelpSubSubHeader4", ref lblHelpSubSubHeader4);
            TranslateLabelText("HelpText4", ref lblHelpText4);

            // From HelpSubHeader3 on, sub-header N is paired with HelpText N+7: HelpSubHeader3
            // with HelpText10, HelpSubHeader4 with HelpText11, and so on up to HelpSubHeader11
            // with HelpText18.
            TranslateLabelText("HelpSubHeader3", ref lblHelpSubHeader3);
            TranslateLabelText("HelpText10", ref lblHelpText10);

            TranslateLabelText("HelpSubHeader4", ref lblHelpSubHeader4);
            TranslateLabelText("HelpText11", ref lblHelpText11);

            TranslateLabelText("HelpSubHeader5", ref lblHelpSubHeader5);
            TranslateLabelText("HelpText12", ref lblHelpText12);

            TranslateLabelText("HelpSubHeader6", ref lblHelpSubHeader6);
            TranslateLabelText("HelpText13", ref lblHelpText13);

            TranslateLabelText("HelpSubHeader7", ref lblHelpSubHeader7);
            TranslateLabelText("HelpText14", ref lblHelpText14);

            TranslateLabelText("HelpSubHeader8", ref lblHelpSubHeader8);
            TranslateLabelText("HelpText15", ref lblHelpText15);

            TranslateLabelText("HelpSubHeader9", ref lblHelpSubHeader9);
            TranslateLabelText("HelpText16", ref lblHelpText16);

            TranslateLabelText("HelpSubHeader10", ref lblHelpSubHeader10);
            TranslateLabelText("HelpText17", ref lblHelpText17);

            TranslateLabelText("HelpSubHeader11", ref lblHelpSubHeader11);
            TranslateLabelText("HelpText18", ref lblHelpText18);

            TranslateLabelText("HelpSubHeader12", ref lblHelpSubHeader12);
            // HelpSubHeader12 is the only sub-header followed by two texts, HelpText19 then
            // HelpText20.
            TranslateLabelText("HelpText19", ref lblHelpText19);
            TranslateLabelText("HelpText20", ref lblHelpText20);


            // The Calculate and Save buttons use short-form keys, like the menu captions.
            TranslateButtonText("CalculateShort", ref btnCalculate);
            TranslateButtonText("SaveShort", ref btnSave);

            if (objData.Compliant)
            {
                // objData.Compliant is used directly as the if condition, so it is a non-nullable
                // bool, and false picks the CompliantShort_No caption.
                TranslateLabelText("CompliantShort_Yes", ref lblCompliant);
            }
            else
            {
                TranslateLabelText("CompliantShort_No", ref lblCompliant);
            }

            // PadLabel is called on each of the three summary labels only after that label's text
            // has been assigned.
            PadLabel(ref lblCompliant);

            // The cost and SAP captions are built here rather than through TranslateLabelText,
            // because a value from objData is appended after the translated prefix and a colon.
            string tempstring = objModule.TranslateText(WelshLanguage, "CostShort");
            // C0 formats Cost as currency with no decimal places using the current thread culture,
            // not WelshLanguage. Under an en-GB culture a cost of 1234.6 becomes "£1,235", so the
            // label reads the CostShort translation followed by ": £1,235".
            lblCost.Text = tempstring + ": " + objData.Cost.ToString("C0");
            PadLabel(ref lblCost);
            // tempstring is overwritten with the SAP prefix before it is used again, so the cost
            // prefix never reaches the SAP label.
            tempstring = objModule.TranslateText(WelshLanguage, "SAPRatingShort");
            // R3_SAP is shown with its type's default ToString and no format string: a value of 65
            // gives the SAPRatingShort translation followed by ": 65".
            lblSAP.Text = tempstring + ": " + objData.R3_SAP.ToString();
            PadLabel(ref lblSAP);

            ((Layout<View>)objStackLayoutMain).Children.Insert(0, objGridNav);
            ((Layout<View>)objStackLayoutMain).Children.Insert(2, objGridFooter);

            //Allow detatched objects back into visual tree
            ((Layout<View>)objStackLayoutContent).Children.Add(objScrollViewLeft);
            // The nav grid was put back at index 0 and the footer grid at index 2, after all text
            // was set. If objStackLayoutMain holds one other child C, the removals leave [C],
            // Insert at 0 gives [nav, C], and Insert at 2 appends the footer to give [nav, C,
            // footer]. Index 2 is valid only while at least one other child remains; with none
            // left it is past the end, and Insert throws ArgumentOutOfRangeException. The scroll
            // views are re-added with Add, so they go to the end of objStackLayoutContent, left
            // before right.
            if (ShowGlossary == true)
            {
                ((Layout<View>)objStackLayoutContent).Children.Add(objScrollViewRight);
            }
        }
    }
}
