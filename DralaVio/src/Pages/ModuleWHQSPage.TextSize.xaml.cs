/*
 * Sets the text size of the page's controls to one of two tiers, chosen by the LargeText flag. In
 * the large tier every size category sits one NamedSize step above the normal tier, and the survey
 * date picker's height rises from 38 to 46. ChangeTextSize first calls FindGridContent. It then
 * takes the navigation grid, the footer grid and the left scroll view out of their stack layouts,
 * plus the right scroll view when ShowGlossary is true. Next it assigns four shared sizes to every
 * named control by category, and finally puts those views back. Each named control is read
 * directly, so all of them must be non-null when it runs.
 */
using DralaVio.Core;
using SkiaSharp;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
    public partial class ModuleWHQSPage : ContentPage
    {
        /// <summary>
        /// Recomputes every size from the current flags on each call, so calling it twice with the
        /// same LargeText value leaves the page in the same state, and calling it after LargeText
        /// flips moves every control to the other tier in one pass. All the work is synchronous:
        /// the containers are out of the layouts for the whole body and come back only at the end,
        /// so an exception partway through leaves them detached.
        /// </summary>
        protected void ChangeTextSize()
        {
            // FindGridContent runs before any container is touched, so whatever it does has
            // finished before the detach and reattach steps read objStackLayoutMain,
            // objStackLayoutContent, the two grids and the scroll views.
            FindGridContent();

            // Four sizes are resolved once here and reused for every control in a category, so a
            // control added to the page needs an assignment from the matching variable rather than
            // its own GetNamedSize call. editorFontSize and notesEditorFontSize are computed
            // identically in both branches, from the Editor named size at the same step. They are
            // still kept separate, so the works controls and the comment editors can be given
            // different sizes by changing one branch line.
            double headerFontSize, notesLabelFontSize, editorFontSize, notesEditorFontSize;
            // Buttons are sized through Button.Font, which takes a whole Font value rather than a
            // double, so the button size is built with Font.SystemFontOfSize from a NamedSize
            // instead of with Device.GetNamedSize.
            Font navButtonFontSize;
            // Only used for dpSurveyDate.HeightRequest further down; like any HeightRequest it is
            // in device-independent units, not pixels.
            int height;

            // Any value of LargeText other than true takes the smaller tier in the else branch, so
            // the smaller tier is what a page gets before the flag is ever set to true.
            if (LargeText == true)
            {
                // Device.GetNamedSize turns a NamedSize into a concrete point size for the given
                // control type on the running platform, so Large for a Label and Large for an
                // Editor need not be the same number.
                headerFontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
                // notesLabelFontSize is the body size for nearly every label on the page: the
                // status label, the rule column headers, element labels, cost labels, tallies,
                // override labels and all the help text.
                notesLabelFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
                // editorFontSize feeds the works controls and the date picker, where it is
                // narrowed to float at each use; notesEditorFontSize goes unchanged to the comment
                // editors.
                editorFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Editor));
                notesEditorFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Editor));
                // The button Font is one step below the header size, the same step as body text,
                // so in the large tier button labels match label text rather than headers.
                navButtonFontSize = Font.SystemFontOfSize(NamedSize.Medium);
                // Example: switching LargeText from false to true raises
                // dpSurveyDate.HeightRequest from 38 to 46 and its text from the Small to the
                // Medium Editor size, so the picker's box grows along with its text.
                height = 46;
            }
            else
            {
                // Normal tier: headers drop from Large to Medium and every other category from
                // Medium to Small, so in both tiers headers stay exactly one NamedSize step above
                // body text.
                headerFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
                notesLabelFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
                editorFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Editor));
                notesEditorFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Editor));
                navButtonFontSize = Font.SystemFontOfSize(NamedSize.Small);
                height = 38;
            }

            // The navigation grid, footer grid and left scroll view come out of their layouts
            // before any size is changed, so the hundreds of property changes below happen on
            // views that are not children of those containers, and the containers take in the new
            // sizes when the views return at the end. Children.Remove returns false instead of
            // throwing when the view is not a child, so a view that is already detached is simply
            // passed over here and still appended or inserted at the end.
            objStackLayoutMain.Children.Remove(objGridNav);
            objStackLayoutMain.Children.Remove(objGridFooter);
            objStackLayoutContent.Children.Remove(objScrollViewLeft);
            // The same ShowGlossary test is repeated at the reattach step; when it is false the
            // right scroll view is neither removed here nor added back later, and stays wherever
            // it already is.
            if (ShowGlossary == true)
                objStackLayoutContent.Children.Remove(objScrollViewRight);

            //Nav Buttons
            btnNavStart.Font = navButtonFontSize;
            // The step buttons run Start, 1, 2, 2b, 3 to 7 and End, matching the lblHeader labels
            // set below, with Prev and Next last; all twelve get the same button Font as the
            // answer buttons, Calculate and Save.
            btnNav1.Font = navButtonFontSize;
            btnNav2.Font = navButtonFontSize;
            btnNav2b.Font = navButtonFontSize;
            btnNav3.Font = navButtonFontSize;
            btnNav4.Font = navButtonFontSize;
            btnNav5.Font = navButtonFontSize;
            btnNav6.Font = navButtonFontSize;
            btnNav7.Font = navButtonFontSize;
            btnNavEnd.Font = navButtonFontSize;
            btnPrev.Font = navButtonFontSize;
            btnNext.Font = navButtonFontSize;
            //Notes Labels
            lblStatus.FontSize = notesLabelFontSize;
            //Headers
            lblHeaderStart.FontSize = headerFontSize;
            // Section headers are the only labels besides lblHelpHeader given headerFontSize;
            // everything else on the page, including the rule column headers, uses the label size
            // one step smaller.
            lblHeader1.FontSize = headerFontSize;
            lblHeader2.FontSize = headerFontSize;
            lblHeader2b.FontSize = headerFontSize;
            lblHeader3.FontSize = headerFontSize;
            lblHeader4.FontSize = headerFontSize;
            lblHeader5.FontSize = headerFontSize;
            lblHeader6.FontSize = headerFontSize;
            lblHeader7.FontSize = headerFontSize;
            lblHeaderEnd.FontSize = headerFontSize;
            lblHelpHeader.FontSize = headerFontSize;
            //Start
            lblPreset.FontSize = notesLabelFontSize;
            // On the start section the two labels take the label size and the preset and survey
            // date buttons take the button Font, so the buttons match the navigation row rather
            // than the labels beside them.
            lblSurveyDate.FontSize = notesLabelFontSize;
            btnPreset.Font = navButtonFontSize;
            // The date picker's FontSize is given the Editor named size narrowed to float, the
            // same treatment as the works controls in each rule.
            dpSurveyDate.FontSize = (float)editorFontSize;
            btnSurveyDate.Font = navButtonFontSize;
            // dpSurveyDate is the only control in this method given an explicit height; every
            // other control keeps whatever height it already had.
            dpSurveyDate.HeightRequest = height;
            //Rule 1
            //Rule 1 Headers
            lblHeaderR1Compliant.FontSize = notesLabelFontSize;
            // The three column headers above the rule's rows are set at label size, so in either
            // tier they sit one step below the section header above them.
            lblHeaderR1Works.FontSize = notesLabelFontSize;
            lblHeaderR1Cost.FontSize = notesLabelFontSize;
            //Rule 1 element a
            lblR1_1Element.FontSize = notesLabelFontSize;
            // Every element block from here to the end of Rule 7 has the same twelve assignments:
            // the element label, eight answer buttons (Pass, NA, NI, the four AF buttons and
            // Fail), the works control, the cost label and the comments editor. A new element
            // needs all twelve, or the controls left out keep their old size when the tier
            // changes.
            btnR1_1Pass.Font = navButtonFontSize;
            btnR1_1NA.Font = navButtonFontSize;
            btnR1_1NI.Font = navButtonFontSize;
            btnR1_1AFCost.Font = navButtonFontSize;
            btnR1_1AFTiming.Font = navButtonFontSize;
            btnR1_1AFResident.Font = navButtonFontSize;
            btnR1_1AFPhysical.Font = navButtonFontSize;
            btnR1_1Fail.Font = navButtonFontSize;
            // The works control gets editorFontSize narrowed to float, while the comments editor
            // below gets notesEditorFontSize as a double; since both come from the same Editor
            // named size, the cast is the only difference between them.
            pR1_1Works.FontSize = (float)editorFontSize;
            lblR1_1Cost.FontSize = notesLabelFontSize;
            // Comment editors use the notes-editor size, which both tiers set to the same named
            // size as the works control, so a row's two entry controls show matching text.
            edR1_1Comments.FontSize = notesEditorFontSize;
            //Rule 1 element b
            lblR1_2Element.FontSize = notesLabelFontSize;
            // Element b repeats the pattern with the R1_2 controls; the block order follows the
            // element letters in the comments, not the visual order of the grid, which this method
            // never reads.
            btnR1_2Pass.Font = navButtonFontSize;
            btnR1_2NA.Font = navButtonFontSize;
            btnR1_2NI.Font = navButtonFontSize;
            btnR1_2AFCost.Font = navButtonFontSize;
            btnR1_2AFTiming.Font = navButtonFontSize;
            btnR1_2AFResident.Font = navButtonFontSize;
            btnR1_2AFPhysical.Font = navButtonFontSize;
            btnR1_2Fail.Font = navButtonFontSize;
            pR1_2Works.FontSize = (float)editorFontSize;
            lblR1_2Cost.FontSize = notesLabelFontSize;
            edR1_2Comments.FontSize = notesEditorFontSize;
            //Rule 1 element c
            lblR1_3Element.FontSize = notesLabelFontSize;
            btnR1_3Pass.Font = navButtonFontSize;
            btnR1_3NA.Font = navButtonFontSize;
            btnR1_3NI.Font = navButtonFontSize;
            btnR1_3AFCost.Font = navButtonFontSize;
            btnR1_3AFTiming.Font = navButtonFontSize;
            btnR1_3AFResident.Font = navButtonFontSize;
            btnR1_3AFPhysical.Font = navButtonFontSize;
            btnR1_3Fail.Font = navButtonFontSize;
            pR1_3Works.FontSize = (float)editorFontSize;
            lblR1_3Cost.FontSize = notesLabelFontSize;
            edR1_3Comments.FontSize = notesEditorFontSize;
            //Rule 1 tallies
            lblR1Compliant.FontSize = notesLabelFontSize;
            // The rule's Compliant and Cost tallies use the label size, the same as the rows
            // above, so totals do not stand out by size.
            lblR1Cost.FontSize = notesLabelFontSize;

            //Rule 2
            //Rule 2 Headers
            lblHeaderR2Compliant.FontSize = notesLabelFontSize;
            // Rule 2 has two sets of column headers, the R2 set and a second R2b set, each with
            // Compliant, Works and Cost; both use the label size, and each set has its own pair of
            // tallies after the last element.
            lblHeaderR2Works.FontSize = notesLabelFontSize;
            lblHeaderR2Cost.FontSize = notesLabelFontSize;
            lblHeaderR2bCompliant.FontSize = notesLabelFontSize;
            lblHeaderR2bWorks.FontSize = notesLabelFontSize;
            lblHeaderR2bCost.FontSize = notesLabelFontSize;
            //Rule 2 element a
            lblR2_1Element.FontSize = notesLabelFontSize;
            // Rule 2 element a starts the longest run of blocks on the page; each one uses R2_n
            // names and carries the full twelve assignments.
            btnR2_1Pass.Font = navButtonFontSize;
            btnR2_1NA.Font = navButtonFontSize;
            btnR2_1NI.Font = navButtonFontSize;
            btnR2_1AFCost.Font = navButtonFontSize;
            btnR2_1AFTiming.Font = navButtonFontSize;
            btnR2_1AFResident.Font = navButtonFontSize;
            btnR2_1AFPhysical.Font = navButtonFontSize;
            btnR2_1Fail.Font = navButtonFontSize;
            pR2_1Works.FontSize = (float)editorFontSize;
            lblR2_1Cost.FontSize = notesLabelFontSize;
            edR2_1Comments.FontSize = notesEditorFontSize;
            //Rule 2 element b
            lblR2_2Element.FontSize = notesLabelFontSize;
            btnR2_2Pass.Font = navButtonFontSize;
            btnR2_2NA.Font = navButtonFontSize;
            btnR2_2NI.Font = navButtonFontSize;
            btnR2_2AFCost.Font = navButtonFontSize;
            btnR2_2AFTiming.Font = navButtonFontSize;
            btnR2_2AFResident.Font = navButtonFontSize;
            btnR2_2AFPhysical.Font = navButtonFontSize;
            btnR2_2Fail.Font = navButtonFontSize;
            pR2_2Works.FontSize = (float)editorFontSize;
            lblR2_2Cost.FontSize = notesLabelFontSize;
            edR2_2Comments.FontSize = notesEditorFontSize;
            //Rule 2 element c
            lblR2_3Element.FontSize = notesLabelFontSize;
            btnR2_3Pass.Font = navButtonFontSize;
            btnR2_3NA.Font = navButtonFontSize;
            btnR2_3NI.Font = navButtonFontSize;
            btnR2_3AFCost.Font = navButtonFontSize;
            btnR2_3AFTiming.Font = navButtonFontSize;
            btnR2_3AFResident.Font = navButtonFontSize;
            btnR2_3AFPhysical.Font = navButtonFontSize;
            btnR2_3Fail.Font = navButtonFontSize;
            pR2_3Works.FontSize = (float)editorFontSize;
            lblR2_3Cost.FontSize = notesLabelFontSize;
            edR2_3Comments.FontSize = notesEditorFontSize;
            //Rule 2 element d
            lblR2_4Element.FontSize = notesLabelFontSize;
            btnR2_4Pass.Font = navButtonFontSize;
            btnR2_4NA.Font = navButtonFontSize;
            btnR2_4NI.Font = navButtonFontSize;
            btnR2_4AFCost.Font = navButtonFontSize;
            btnR2_4AFTiming.Font = navButtonFontSize;
            btnR2_4AFResident.Font = navButtonFontSize;
            btnR2_4AFPhysical.Font = navButtonFontSize;
            btnR2_4Fail.Font = navButtonFontSize;
            pR2_4Works.FontSize = (float)editorFontSize;
            lblR2_4Cost.FontSize = notesLabelFontSize;
            edR2_4Comments.FontSize = notesEditorFontSize;
            //Rule 2 element e
            lblR2_5Element.FontSize = notesLabelFontSize;
            btnR2_5Pass.Font = navButtonFontSize;
            btnR2_5NA.Font = navButtonFontSize;
            btnR2_5NI.Font = navButtonFontSize;
            btnR2_5AFCost.Font = navButtonFontSize;
            btnR2_5AFTiming.Font = navButtonFontSize;
            btnR2_5AFResident.Font = navButtonFontSize;
            btnR2_5AFPhysical.Font = navButtonFontSize;
            btnR2_5Fail.Font = navButtonFontSize;
            pR2_5Works.FontSize = (float)editorFontSize;
            lblR2_5Cost.FontSize = notesLabelFontSize;
            edR2_5Comments.FontSize = notesEditorFontSize;
            //Rule 2 element f
            lblR2_6Element.FontSize = notesLabelFontSize;
            btnR2_6Pass.Font = navButtonFontSize;
            btnR2_6NA.Font = navButtonFontSize;
            btnR2_6NI.Font = navButtonFontSize;
            btnR2_6AFCost.Font = navButtonFontSize;
            btnR2_6AFTiming.Font = navButtonFontSize;
            btnR2_6AFResident.Font = navButtonFontSize;
            btnR2_6AFPhysical.Font = navButtonFontSize;
            btnR2_6Fail.Font = navButtonFontSize;
            pR2_6Works.FontSize = (float)editorFontSize;
            lblR2_6Cost.FontSize = notesLabelFontSize;
            edR2_6Comments.FontSize = notesEditorFontSize;
            //Rule 2 element g
            lblR2_7Element.FontSize = notesLabelFontSize;
            btnR2_7Pass.Font = navButtonFontSize;
            btnR2_7NA.Font = navButtonFontSize;
            btnR2_7NI.Font = navButtonFontSize;
            btnR2_7AFCost.Font = navButtonFontSize;
            btnR2_7AFTiming.Font = navButtonFontSize;
            btnR2_7AFResident.Font = navButtonFontSize;
            btnR2_7AFPhysical.Font = navButtonFontSize;
            btnR2_7Fail.Font = navButtonFontSize;
            pR2_7Works.FontSize = (float)editorFontSize;
            lblR2_7Cost.FontSize = notesLabelFontSize;
            edR2_7Comments.FontSize = notesEditorFontSize;
            //Rule 2 element g-a
            lblR2_7aElement.FontSize = notesLabelFontSize;
            // The g-a sub-element uses the R2_7a controls and is placed right after R2_7, with the
            // same twelve assignments.
            btnR2_7aPass.Font = navButtonFontSize;
            btnR2_7aNA.Font = navButtonFontSize;
            btnR2_7aNI.Font = navButtonFontSize;
            btnR2_7aAFCost.Font = navButtonFontSize;
            btnR2_7aAFTiming.Font = navButtonFontSize;
            btnR2_7aAFResident.Font = navButtonFontSize;
            btnR2_7aAFPhysical.Font = navButtonFontSize;
            btnR2_7aFail.Font = navButtonFontSize;
            pR2_7aWorks.FontSize = (float)editorFontSize;
            lblR2_7aCost.FontSize = notesLabelFontSize;
            edR2_7aComments.FontSize = notesEditorFontSize;
            //Rule 2 element h
            lblR2_8Element.FontSize = notesLabelFontSize;
            btnR2_8Pass.Font = navButtonFontSize;
            btnR2_8NA.Font = navButtonFontSize;
            btnR2_8NI.Font = navButtonFontSize;
            btnR2_8AFCost.Font = navButtonFontSize;
            btnR2_8AFTiming.Font = navButtonFontSize;
            btnR2_8AFResident.Font = navButtonFontSize;
            btnR2_8AFPhysical.Font = navButtonFontSize;
            btnR2_8Fail.Font = navButtonFontSize;
            pR2_8Works.FontSize = (float)editorFontSize;
            lblR2_8Cost.FontSize = notesLabelFontSize;
            edR2_8Comments.FontSize = notesEditorFontSize;
            //Rule 2 element i
            lblR2_9Element.FontSize = notesLabelFontSize;
            btnR2_9Pass.Font = navButtonFontSize;
            btnR2_9NA.Font = navButtonFontSize;
            btnR2_9NI.Font = navButtonFontSize;
            btnR2_9AFCost.Font = navButtonFontSize;
            btnR2_9AFTiming.Font = navButtonFontSize;
            btnR2_9AFResident.Font = navButtonFontSize;
            btnR2_9AFPhysical.Font = navButtonFontSize;
            btnR2_9Fail.Font = navButtonFontSize;
            pR2_9Works.FontSize = (float)editorFontSize;
            lblR2_9Cost.FontSize = notesLabelFontSize;
            edR2_9Comments.FontSize = notesEditorFontSize;
            //Rule 2 element j
            lblR2_10Element.FontSize = notesLabelFontSize;
            btnR2_10Pass.Font = navButtonFontSize;
            btnR2_10NA.Font = navButtonFontSize;
            btnR2_10NI.Font = navButtonFontSize;
            btnR2_10AFCost.Font = navButtonFontSize;
            btnR2_10AFTiming.Font = navButtonFontSize;
            btnR2_10AFResident.Font = navButtonFontSize;
            btnR2_10AFPhysical.Font = navButtonFontSize;
            btnR2_10Fail.Font = navButtonFontSize;
            pR2_10Works.FontSize = (float)editorFontSize;
            lblR2_10Cost.FontSize = notesLabelFontSize;
            edR2_10Comments.FontSize = notesEditorFontSize;
            //Rule 2 element k
            lblR2_11Element.FontSize = notesLabelFontSize;
            btnR2_11Pass.Font = navButtonFontSize;
            btnR2_11NA.Font = navButtonFontSize;
            btnR2_11NI.Font = navButtonFontSize;
            btnR2_11AFCost.Font = navButtonFontSize;
            btnR2_11AFTiming.Font = navButtonFontSize;
            btnR2_11AFResident.Font = navButtonFontSize;
            btnR2_11AFPhysical.Font = navButtonFontSize;
            btnR2_11Fail.Font = navButtonFontSize;
            pR2_11Works.FontSize = (float)editorFontSize;
            lblR2_11Cost.FontSize = notesLabelFontSize;
            edR2_11Comments.FontSize = notesEditorFontSize;
            //Rule 2 element l
            lblR2_12Element.FontSize = notesLabelFontSize;
            btnR2_12Pass.Font = navButtonFontSize;
            btnR2_12NA.Font = navButtonFontSize;
            btnR2_12NI.Font = navButtonFontSize;
            btnR2_12AFCost.Font = navButtonFontSize;
            btnR2_12AFTiming.Font = navButtonFontSize;
            btnR2_12AFResident.Font = navButtonFontSize;
            btnR2_12AFPhysical.Font = navButtonFontSize;
            btnR2_12Fail.Font = navButtonFontSize;
            pR2_12Works.FontSize = (float)editorFontSize;
            lblR2_12Cost.FontSize = notesLabelFontSize;
            edR2_12Comments.FontSize = notesEditorFontSize;
            //Rule 2 element m
            lblR2_13Element.FontSize = notesLabelFontSize;
            btnR2_13Pass.Font = navButtonFontSize;
            btnR2_13NA.Font = navButtonFontSize;
            btnR2_13NI.Font = navButtonFontSize;
            btnR2_13AFCost.Font = navButtonFontSize;
            btnR2_13AFTiming.Font = navButtonFontSize;
            btnR2_13AFResident.Font = navButtonFontSize;
            btnR2_13AFPhysical.Font = navButtonFontSize;
            btnR2_13Fail.Font = navButtonFontSize;
            pR2_13Works.FontSize = (float)editorFontSize;
            lblR2_13Cost.FontSize = notesLabelFontSize;
            edR2_13Comments.FontSize = notesEditorFontSize;
            //Rule 2 element n
            lblR2_14Element.FontSize = notesLabelFontSize;
            btnR2_14Pass.Font = navButtonFontSize;
            btnR2_14NA.Font = navButtonFontSize;
            btnR2_14NI.Font = navButtonFontSize;
            btnR2_14AFCost.Font = navButtonFontSize;
            btnR2_14AFTiming.Font = navButtonFontSize;
            btnR2_14AFResident.Font = navButtonFontSize;
            btnR2_14AFPhysical.Font = navButtonFontSize;
            btnR2_14Fail.Font = navButtonFontSize;
            pR2_14Works.FontSize = (float)editorFontSize;
            lblR2_14Cost.FontSize = notesLabelFontSize;
            edR2_14Comments.FontSize = notesEditorFontSize;
            //Rule 2 element o
            lblR2_15Element.FontSize = notesLabelFontSize;
            btnR2_15Pass.Font = navButtonFontSize;
            btnR2_15NA.Font = navButtonFontSize;
            btnR2_15NI.Font = navButtonFontSize;
            btnR2_15AFCost.Font = navButtonFontSize;
            btnR2_15AFTiming.Font = navButtonFontSize;
            btnR2_15AFResident.Font = navButtonFontSize;
            btnR2_15AFPhysical.Font = navButtonFontSize;
            btnR2_15Fail.Font = navButtonFontSize;
            pR2_15Works.FontSize = (float)editorFontSize;
            lblR2_15Cost.FontSize = notesLabelFontSize;
            edR2_15Comments.FontSize = notesEditorFontSize;
            //Rule 2 element p
            lblR2_17Element.FontSize = notesLabelFontSize;
            // Element p is driven by the R2_17 controls, not R2_16, so look up these blocks by
            // control name rather than by the letter in the comment.
            btnR2_17Pass.Font = navButtonFontSize;
            btnR2_17NA.Font = navButtonFontSize;
            btnR2_17NI.Font = navButtonFontSize;
            btnR2_17AFCost.Font = navButtonFontSize;
            btnR2_17AFTiming.Font = navButtonFontSize;
            btnR2_17AFResident.Font = navButtonFontSize;
            btnR2_17AFPhysical.Font = navButtonFontSize;
            btnR2_17Fail.Font = navButtonFontSize;
            pR2_17Works.FontSize = (float)editorFontSize;
            lblR2_17Cost.FontSize = notesLabelFontSize;
            edR2_17Comments.FontSize = notesEditorFontSize;
            //Rule 2 tallies
            lblR2Compliant.FontSize = notesLabelFontSize;
            // Four tally labels close Rule 2: the R2 Compliant and Cost pair and the R2b Compliant
            // and Cost pair, matching its two header sets.
            lblR2Cost.FontSize = notesLabelFontSize;
            lblR2bCompliant.FontSize = notesLabelFontSize;
            lblR2bCost.FontSize = notesLabelFontSize;

            //Rule 3
            //Rule 3 Headers
            lblHeaderR3Compliant.FontSize = notesLabelFontSize;
            // Rule 3 has a single header set of three labels at label size, like Rules 1 and 4 to
            // 7.
            lblHeaderR3Works.FontSize = notesLabelFontSize;
            lblHeaderR3Cost.FontSize = notesLabelFontSize;

            //Rule 3 element a
            lblR3_1Element.FontSize = notesLabelFontSize;
            btnR3_1Pass.Font = navButtonFontSize;
            btnR3_1NA.Font = navButtonFontSize;
            btnR3_1NI.Font = navButtonFontSize;
            btnR3_1AFCost.Font = navButtonFontSize;
            btnR3_1AFTiming.Font = navButtonFontSize;
            btnR3_1AFResident.Font = navButtonFontSize;
            btnR3_1AFPhysical.Font = navButtonFontSize;
            btnR3_1Fail.Font = navButtonFontSize;
            pR3_1Works.FontSize = (float)editorFontSize;
            lblR3_1Cost.FontSize = notesLabelFontSize;
            edR3_1Comments.FontSize = notesEditorFontSize;
            //Rule 3 element b
            lblR3_2Element.FontSize = notesLabelFontSize;
            btnR3_2Pass.Font = navButtonFontSize;
            btnR3_2NA.Font = navButtonFontSize;
            btnR3_2NI.Font = navButtonFontSize;
            btnR3_2AFCost.Font = navButtonFontSize;
            btnR3_2AFTiming.Font = navButtonFontSize;
            btnR3_2AFResident.Font = navButtonFontSize;
            btnR3_2AFPhysical.Font = navButtonFontSize;
            btnR3_2Fail.Font = navButtonFontSize;
            pR3_2Works.FontSize = (float)editorFontSize;
            lblR3_2Cost.FontSize = notesLabelFontSize;
            edR3_2Comments.FontSize = notesEditorFontSize;
            //Rule 3 element c
            lblR3_3Element.FontSize = notesLabelFontSize;
            btnR3_3Pass.Font = navButtonFontSize;
            btnR3_3NA.Font = navButtonFontSize;
            btnR3_3NI.Font = navButtonFontSize;
            btnR3_3AFCost.Font = navButtonFontSize;
            btnR3_3AFTiming.Font = navButtonFontSize;
            btnR3_3AFResident.Font = navButtonFontSize;
            btnR3_3AFPhysical.Font = navButtonFontSize;
            btnR3_3Fail.Font = navButtonFontSize;
            pR3_3Works.FontSize = (float)editorFontSize;
            lblR3_3Cost.FontSize = notesLabelFontSize;
            edR3_3Comments.FontSize = notesEditorFontSize;
            //Rule 3 element d
            lblR3_4Element.FontSize = notesLabelFontSize;
            btnR3_4Pass.Font = navButtonFontSize;
            btnR3_4NA.Font = navButtonFontSize;
            btnR3_4NI.Font = navButtonFontSize;
            btnR3_4AFCost.Font = navButtonFontSize;
            btnR3_4AFTiming.Font = navButtonFontSize;
            btnR3_4AFResident.Font = navButtonFontSize;
            btnR3_4AFPhysical.Font = navButtonFontSize;
            btnR3_4Fail.Font = navButtonFontSize;
            pR3_4Works.FontSize = (float)editorFontSize;
            lblR3_4Cost.FontSize = notesLabelFontSize;
            edR3_4Comments.FontSize = notesEditorFontSize;
            //Rule 3 element e
            lblR3_5Element.FontSize = notesLabelFontSize;
            btnR3_5Pass.Font = navButtonFontSize;
            btnR3_5NA.Font = navButtonFontSize;
            btnR3_5NI.Font = navButtonFontSize;
            btnR3_5AFCost.Font = navButtonFontSize;
            btnR3_5AFTiming.Font = navButtonFontSize;
            btnR3_5AFResident.Font = navButtonFontSize;
            btnR3_5AFPhysical.Font = navButtonFontSize;
            btnR3_5Fail.Font = navButtonFontSize;
            pR3_5Works.FontSize = (float)editorFontSize;
            lblR3_5Cost.FontSize = notesLabelFontSize;
            edR3_5Comments.FontSize = notesEditorFontSize;
            //Rule 3 element f
            lblR3_10Element.FontSize = notesLabelFontSize;
            // Rule 3 element f uses the R3_10 controls and its f-b sub-element uses R3_10a; the
            // numbers jump from 5 to 10, so the letters in the comments are the only guide to
            // order.
            btnR3_10Pass.Font = navButtonFontSize;
            btnR3_10NA.Font = navButtonFontSize;
            btnR3_10NI.Font = navButtonFontSize;
            btnR3_10AFCost.Font = navButtonFontSize;
            btnR3_10AFTiming.Font = navButtonFontSize;
            btnR3_10AFResident.Font = navButtonFontSize;
            btnR3_10AFPhysical.Font = navButtonFontSize;
            btnR3_10Fail.Font = navButtonFontSize;
            pR3_10Works.FontSize = (float)editorFontSize;
            lblR3_10Cost.FontSize = notesLabelFontSize;
            edR3_10Comments.FontSize = notesEditorFontSize;
            //Rule 3 element f-b
            lblR3_10aElement.FontSize = notesLabelFontSize;
            btnR3_10aPass.Font = navButtonFontSize;
            btnR3_10aNA.Font = navButtonFontSize;
            btnR3_10aNI.Font = navButtonFontSize;
            btnR3_10aAFCost.Font = navButtonFontSize;
            btnR3_10aAFTiming.Font = navButtonFontSize;
            btnR3_10aAFResident.Font = navButtonFontSize;
            btnR3_10aAFPhysical.Font = navButtonFontSize;
            btnR3_10aFail.Font = navButtonFontSize;
            pR3_10aWorks.FontSize = (float)editorFontSize;
            lblR3_10aCost.FontSize = notesLabelFontSize;
            edR3_10aComments.FontSize = notesEditorFontSize;
            //Rule 3 tallies
            lblR3Compliant.FontSize = notesLabelFontSize;
            // Rule 3 tallies, set after its seven element blocks (R3_1 to R3_5, R3_10 and R3_10a).
            lblR3Cost.FontSize = notesLabelFontSize;

            //Rule 4
            //Rule 4 Headers
            lblHeaderR4Compliant.FontSize = notesLabelFontSize;
            lblHeaderR4Works.FontSize = notesLabelFontSize;
            lblHeaderR4Cost.FontSize = notesLabelFontSize;
            //Rule 4 element a
            lblR4_1Element.FontSize = notesLabelFontSize;
            // Rule 4's element letters a to f map to the R4_1, R4_2, R4_4, R4_8, R4_9 and R4_10
            // controls in that order.
            btnR4_1Pass.Font = navButtonFontSize;
            btnR4_1NA.Font = navButtonFontSize;
            btnR4_1NI.Font = navButtonFontSize;
            btnR4_1AFCost.Font = navButtonFontSize;
            btnR4_1AFTiming.Font = navButtonFontSize;
            btnR4_1AFResident.Font = navButtonFontSize;
            btnR4_1AFPhysical.Font = navButtonFontSize;
            btnR4_1Fail.Font = navButtonFontSize;
            pR4_1Works.FontSize = (float)editorFontSize;
            lblR4_1Cost.FontSize = notesLabelFontSize;
            edR4_1Comments.FontSize = notesEditorFontSize;
            //Rule 4 element b
            lblR4_2Element.FontSize = notesLabelFontSize;
            btnR4_2Pass.Font = navButtonFontSize;
            btnR4_2NA.Font = navButtonFontSize;
            btnR4_2NI.Font = navButtonFontSize;
            btnR4_2AFCost.Font = navButtonFontSize;
            btnR4_2AFTiming.Font = navButtonFontSize;
            btnR4_2AFResident.Font = navButtonFontSize;
            btnR4_2AFPhysical.Font = navButtonFontSize;
            btnR4_2Fail.Font = navButtonFontSize;
            pR4_2Works.FontSize = (float)editorFontSize;
            lblR4_2Cost.FontSize = notesLabelFontSize;
            edR4_2Comments.FontSize = notesEditorFontSize;
            //Rule 4 element c
            lblR4_4Element.FontSize = notesLabelFontSize;
            btnR4_4Pass.Font = navButtonFontSize;
            btnR4_4NA.Font = navButtonFontSize;
            btnR4_4NI.Font = navButtonFontSize;
            btnR4_4AFCost.Font = navButtonFontSize;
            btnR4_4AFTiming.Font = navButtonFontSize;
            btnR4_4AFResident.Font = navButtonFontSize;
            btnR4_4AFPhysical.Font = navButtonFontSize;
            btnR4_4Fail.Font = navButtonFontSize;
            pR4_4Works.FontSize = (float)editorFontSize;
            lblR4_4Cost.FontSize = notesLabelFontSize;
            edR4_4Comments.FontSize = notesEditorFontSize;
            //Rule 4 element d
            lblR4_8Element.FontSize = notesLabelFontSize;
            btnR4_8Pass.Font = navButtonFontSize;
            btnR4_8NA.Font = navButtonFontSize;
            btnR4_8NI.Font = navButtonFontSize;
            btnR4_8AFCost.Font = navButtonFontSize;
            btnR4_8AFTiming.Font = navButtonFontSize;
            btnR4_8AFResident.Font = navButtonFontSize;
            btnR4_8AFPhysical.Font = navButtonFontSize;
            btnR4_8Fail.Font = navButtonFontSize;
            pR4_8Works.FontSize = (float)editorFontSize;
            lblR4_8Cost.FontSize = notesLabelFontSize;
            edR4_8Comments.FontSize = notesEditorFontSize;
            //Rule 4 element e
            lblR4_9Element.FontSize = notesLabelFontSize;
            btnR4_9Pass.Font = navButtonFontSize;
            btnR4_9NA.Font = navButtonFontSize;
            btnR4_9NI.Font = navButtonFontSize;
            btnR4_9AFCost.Font = navButtonFontSize;
            btnR4_9AFTiming.Font = navButtonFontSize;
            btnR4_9AFResident.Font = navButtonFontSize;
            btnR4_9AFPhysical.Font = navButtonFontSize;
            btnR4_9Fail.Font = navButtonFontSize;
            pR4_9Works.FontSize = (float)editorFontSize;
            lblR4_9Cost.FontSize = notesLabelFontSize;
            edR4_9Comments.FontSize = notesEditorFontSize;
            //Rule 4 element f
            lblR4_10Element.FontSize = notesLabelFontSize;
            btnR4_10Pass.Font = navButtonFontSize;
            btnR4_10NA.Font = navButtonFontSize;
            btnR4_10NI.Font = navButtonFontSize;
            btnR4_10AFCost.Font = navButtonFontSize;
            btnR4_10AFTiming.Font = navButtonFontSize;
            btnR4_10AFResident.Font = navButtonFontSize;
            btnR4_10AFPhysical.Font = navButtonFontSize;
            btnR4_10Fail.Font = navButtonFontSize;
            pR4_10Works.FontSize = (float)editorFontSize;
            lblR4_10Cost.FontSize = notesLabelFontSize;
            edR4_10Comments.FontSize = notesEditorFontSize;
            //Rule 4 tallies
            lblR4Compliant.FontSize = notesLabelFontSize;
            // Closes Rule 4 with its Compliant and Cost tally pair, like every other rule.
            lblR4Cost.FontSize = notesLabelFontSize;

            //Rule 5
            //Rule 5 Headers
            lblHeaderR5Compliant.FontSize = notesLabelFontSize;
            lblHeaderR5Works.FontSize = notesLabelFontSize;
            lblHeaderR5Cost.FontSize = notesLabelFontSize;
            //Rule 5 element a
            lblR5_1Element.FontSize = notesLabelFontSize;
            // Rule 5 has only one element block, R5_1, so its tallies follow directly after it.
            btnR5_1Pass.Font = navButtonFontSize;
            btnR5_1NA.Font = navButtonFontSize;
            btnR5_1NI.Font = navButtonFontSize;
            btnR5_1AFCost.Font = navButtonFontSize;
            btnR5_1AFTiming.Font = navButtonFontSize;
            btnR5_1AFResident.Font = navButtonFontSize;
            btnR5_1AFPhysical.Font = navButtonFontSize;
            btnR5_1Fail.Font = navButtonFontSize;
            pR5_1Works.FontSize = (float)editorFontSize;
            lblR5_1Cost.FontSize = notesLabelFontSize;
            edR5_1Comments.FontSize = notesEditorFontSize;
            //Rule 5 tallies
            lblR5Compliant.FontSize = notesLabelFontSize;
            lblR5Cost.FontSize = notesLabelFontSize;

            //Rule 6
            //Rule 6 Headers
            lblHeaderR6Compliant.FontSize = notesLabelFontSize;
            lblHeaderR6Works.FontSize = notesLabelFontSize;
            lblHeaderR6Cost.FontSize = notesLabelFontSize;
            //Rule 6 element a
            lblR6_1Element.FontSize = notesLabelFontSize;
            // Rule 6 elements a to h map to R6_1 through R6_8 in order, with no gaps in the
            // numbering.
            btnR6_1Pass.Font = navButtonFontSize;
            btnR6_1NA.Font = navButtonFontSize;
            btnR6_1NI.Font = navButtonFontSize;
            btnR6_1AFCost.Font = navButtonFontSize;
            btnR6_1AFTiming.Font = navButtonFontSize;
            btnR6_1AFResident.Font = navButtonFontSize;
            btnR6_1AFPhysical.Font = navButtonFontSize;
            btnR6_1Fail.Font = navButtonFontSize;
            pR6_1Works.FontSize = (float)editorFontSize;
            lblR6_1Cost.FontSize = notesLabelFontSize;
            edR6_1Comments.FontSize = notesEditorFontSize;
            //Rule 6 element b
            lblR6_2Element.FontSize = notesLabelFontSize;
            btnR6_2Pass.Font = navButtonFontSize;
            btnR6_2NA.Font = navButtonFontSize;
            btnR6_2NI.Font = navButtonFontSize;
            btnR6_2AFCost.Font = navButtonFontSize;
            btnR6_2AFTiming.Font = navButtonFontSize;
            btnR6_2AFResident.Font = navButtonFontSize;
            btnR6_2AFPhysical.Font = navButtonFontSize;
            btnR6_2Fail.Font = navButtonFontSize;
            pR6_2Works.FontSize = (float)editorFontSize;
            lblR6_2Cost.FontSize = notesLabelFontSize;
            edR6_2Comments.FontSize = notesEditorFontSize;
            //Rule 6 element c
            lblR6_3Element.FontSize = notesLabelFontSize;
            btnR6_3Pass.Font = navButtonFontSize;
            btnR6_3NA.Font = navButtonFontSize;
            btnR6_3NI.Font = navButtonFontSize;
            btnR6_3AFCost.Font = navButtonFontSize;
            btnR6_3AFTiming.Font = navButtonFontSize;
            btnR6_3AFResident.Font = navButtonFontSize;
            btnR6_3AFPhysical.Font = navButtonFontSize;
            btnR6_3Fail.Font = navButtonFontSize;
            pR6_3Works.FontSize = (float)editorFontSize;
            lblR6_3Cost.FontSize = notesLabelFontSize;
            edR6_3Comments.FontSize = notesEditorFontSize;
            //Rule 6 element d
            lblR6_4Element.FontSize = notesLabelFontSize;
            btnR6_4Pass.Font = navButtonFontSize;
            btnR6_4NA.Font = navButtonFontSize;
            btnR6_4NI.Font = navButtonFontSize;
            btnR6_4AFCost.Font = navButtonFontSize;
            btnR6_4AFTiming.Font = navButtonFontSize;
            btnR6_4AFResident.Font = navButtonFontSize;
            btnR6_4AFPhysical.Font = navButtonFontSize;
            btnR6_4Fail.Font = navButtonFontSize;
            pR6_4Works.FontSize = (float)editorFontSize;
            lblR6_4Cost.FontSize = notesLabelFontSize;
            edR6_4Comments.FontSize = notesEditorFontSize;
            //Rule 6 element e
            lblR6_5Element.FontSize = notesLabelFontSize;
            btnR6_5Pass.Font = navButtonFontSize;
            btnR6_5NA.Font = navButtonFontSize;
            btnR6_5NI.Font = navButtonFontSize;
            btnR6_5AFCost.Font = navButtonFontSize;
            btnR6_5AFTiming.Font = navButtonFontSize;
            btnR6_5AFResident.Font = navButtonFontSize;
            btnR6_5AFPhysical.Font = navButtonFontSize;
            btnR6_5Fail.Font = navButtonFontSize;
            pR6_5Works.FontSize = (float)editorFontSize;
            lblR6_5Cost.FontSize = notesLabelFontSize;
            edR6_5Comments.FontSize = notesEditorFontSize;
            //Rule 6 element f
            lblR6_6Element.FontSize = notesLabelFontSize;
            btnR6_6Pass.Font = navButtonFontSize;
            btnR6_6NA.Font = navButtonFontSize;
            btnR6_6NI.Font = navButtonFontSize;
            btnR6_6AFCost.Font = navButtonFontSize;
            btnR6_6AFTiming.Font = navButtonFontSize;
            btnR6_6AFResident.Font = navButtonFontSize;
            btnR6_6AFPhysical.Font = navButtonFontSize;
            btnR6_6Fail.Font = navButtonFontSize;
            pR6_6Works.FontSize = (float)editorFontSize;
            lblR6_6Cost.FontSize = notesLabelFontSize;
            edR6_6Comments.FontSize = notesEditorFontSize;
            //Rule 6 element g
            lblR6_7Element.FontSize = notesLabelFontSize;
            btnR6_7Pass.Font = navButtonFontSize;
            btnR6_7NA.Font = navButtonFontSize;
            btnR6_7NI.Font = navButtonFontSize;
            btnR6_7AFCost.Font = navButtonFontSize;
            btnR6_7AFTiming.Font = navButtonFontSize;
            btnR6_7AFResident.Font = navButtonFontSize;
            btnR6_7AFPhysical.Font = navButtonFontSize;
            btnR6_7Fail.Font = navButtonFontSize;
            pR6_7Works.FontSize = (float)editorFontSize;
            lblR6_7Cost.FontSize = notesLabelFontSize;
            edR6_7Comments.FontSize = notesEditorFontSize;
            //Rule 6 element h
            lblR6_8Element.FontSize = notesLabelFontSize;
            btnR6_8Pass.Font = navButtonFontSize;
            btnR6_8NA.Font = navButtonFontSize;
            btnR6_8NI.Font = navButtonFontSize;
            btnR6_8AFCost.Font = navButtonFontSize;
            btnR6_8AFTiming.Font = navButtonFontSize;
            btnR6_8AFResident.Font = navButtonFontSize;
            btnR6_8AFPhysical.Font = navButtonFontSize;
            btnR6_8Fail.Font = navButtonFontSize;
            pR6_8Works.FontSize = (float)editorFontSize;
            lblR6_8Cost.FontSize = notesLabelFontSize;
            edR6_8Comments.FontSize = notesEditorFontSize;
            //Rule 6 tallies
            lblR6Compliant.FontSize = notesLabelFontSize;
            // Rule 6 tallies follow its eight element blocks, sized like the rows above.
            lblR6Cost.FontSize = notesLabelFontSize;

            //Rule 7
            //Rule 7 Headers
            lblHeaderR7Compliant.FontSize = notesLabelFontSize;
            lblHeaderR7Works.FontSize = notesLabelFontSize;
            lblHeaderR7Cost.FontSize = notesLabelFontSize;
            //Rule 7 element a
            lblR7_1Element.FontSize = notesLabelFontSize;
            // Rule 7 elements a to f map to the R7_1, R7_4, R7_5, R7_6, R7_8 and R7_9 controls in
            // that order.
            btnR7_1Pass.Font = navButtonFontSize;
            btnR7_1NA.Font = navButtonFontSize;
            btnR7_1NI.Font = navButtonFontSize;
            btnR7_1AFCost.Font = navButtonFontSize;
            btnR7_1AFTiming.Font = navButtonFontSize;
            btnR7_1AFResident.Font = navButtonFontSize;
            btnR7_1AFPhysical.Font = navButtonFontSize;
            btnR7_1Fail.Font = navButtonFontSize;
            pR7_1Works.FontSize = (float)editorFontSize;
            lblR7_1Cost.FontSize = notesLabelFontSize;
            edR7_1Comments.FontSize = notesEditorFontSize;
            //Rule 7 element b
            lblR7_4Element.FontSize = notesLabelFontSize;
            btnR7_4Pass.Font = navButtonFontSize;
            btnR7_4NA.Font = navButtonFontSize;
            btnR7_4NI.Font = navButtonFontSize;
            btnR7_4AFCost.Font = navButtonFontSize;
            btnR7_4AFTiming.Font = navButtonFontSize;
            btnR7_4AFResident.Font = navButtonFontSize;
            btnR7_4AFPhysical.Font = navButtonFontSize;
            btnR7_4Fail.Font = navButtonFontSize;
            pR7_4Works.FontSize = (float)editorFontSize;
            lblR7_4Cost.FontSize = notesLabelFontSize;
            edR7_4Comments.FontSize = notesEditorFontSize;
            //Rule 7 element c
            lblR7_5Element.FontSize = notesLabelFontSize;
            btnR7_5Pass.Font = navButtonFontSize;
            btnR7_5NA.Font = navButtonFontSize;
            btnR7_5NI.Font = navButtonFontSize;
            btnR7_5AFCost.Font = navButtonFontSize;
            btnR7_5AFTiming.Font = navButtonFontSize;
            btnR7_5AFResident.Font = navButtonFontSize;
            btnR7_5AFPhysical.Font = navButtonFontSize;
            btnR7_5Fail.Font = navButtonFontSize;
            pR7_5Works.FontSize = (float)editorFontSize;
            lblR7_5Cost.FontSize = notesLabelFontSize;
            edR7_5Comments.FontSize = notesEditorFontSize;
            //Rule 7 element d
            lblR7_6Element.FontSize = notesLabelFontSize;
            btnR7_6Pass.Font = navButtonFontSize;
            btnR7_6NA.Font = navButtonFontSize;
            btnR7_6NI.Font = navButtonFontSize;
            btnR7_6AFCost.Font = navButtonFontSize;
            btnR7_6AFTiming.Font = navButtonFontSize;
            btnR7_6AFResident.Font = navButtonFontSize;
            btnR7_6AFPhysical.Font = navButtonFontSize;
            btnR7_6Fail.Font = navButtonFontSize;
            pR7_6Works.FontSize = (float)editorFontSize;
            lblR7_6Cost.FontSize = notesLabelFontSize;
            edR7_6Comments.FontSize = notesEditorFontSize;
            //Rule 7 element e
            lblR7_8Element.FontSize = notesLabelFontSize;
            btnR7_8Pass.Font = navButtonFontSize;
            btnR7_8NA.Font = navButtonFontSize;
            btnR7_8NI.Font = navButtonFontSize;
            btnR7_8AFCost.Font = navButtonFontSize;
            btnR7_8AFTiming.Font = navButtonFontSize;
            btnR7_8AFResident.Font = navButtonFontSize;
            btnR7_8AFPhysical.Font = navButtonFontSize;
            btnR7_8Fail.Font = navButtonFontSize;
            pR7_8Works.FontSize = (float)editorFontSize;
            lblR7_8Cost.FontSize = notesLabelFontSize;
            edR7_8Comments.FontSize = notesEditorFontSize;
            //Rule 7 element f
            lblR7_9Element.FontSize = notesLabelFontSize;
            btnR7_9Pass.Font = navButtonFontSize;
            btnR7_9NA.Font = navButtonFontSize;
            btnR7_9NI.Font = navButtonFontSize;
            btnR7_9AFCost.Font = navButtonFontSize;
            btnR7_9AFTiming.Font = navButtonFontSize;
            btnR7_9AFResident.Font = navButtonFontSize;
            btnR7_9AFPhysical.Font = navButtonFontSize;
            btnR7_9Fail.Font = navButtonFontSize;
            pR7_9Works.FontSize = (float)editorFontSize;
            lblR7_9Cost.FontSize = notesLabelFontSize;
            edR7_9Comments.FontSize = notesEditorFontSize;
            //Rule 7 tallies
            lblR7Compliant.FontSize = notesLabelFontSize;
            // Last of the per-rule tallies; the override, comment and help controls that follow
            // are page-wide rather than tied to one rule.
            lblR7Cost.FontSize = notesLabelFontSize;

            // The override labels and the page comments label use the label size, and the two
            // editors below use the notes-editor size, the same sizes as each element row's cost
            // label and comments editor.
            lblCompliantOverride.FontSize = notesLabelFontSize;
            lblCompliantOverrideReason.FontSize = notesLabelFontSize;
            lblComments.FontSize = notesLabelFontSize;
            // Both free-text editors take notesEditorFontSize as a double, with no float cast,
            // unlike the works controls and the date picker.
            edCompliantOverrideReason.FontSize = notesEditorFontSize;
            edComments.FontSize = notesEditorFontSize;

            //Toggle Header Text size
            lblHelpHeader.FontSize = headerFontSize;
            //Toggle SubHeader Text size
            lblHelpSubHeader1.FontSize = notesLabelFontSize;
            // Help sub-headers and sub-sub-headers take the label size, the same as the help body
            // text, so within the help content only lblHelpHeader differs in size.
            lblHelpSubHeader2.FontSize = notesLabelFontSize;
            lblHelpSubHeader3.FontSize = notesLabelFontSize;
            lblHelpSubHeader4.FontSize = notesLabelFontSize;
            lblHelpSubHeader5.FontSize = notesLabelFontSize;
            lblHelpSubHeader6.FontSize = notesLabelFontSize;
            lblHelpSubHeader7.FontSize = notesLabelFontSize;
            lblHelpSubHeader8.FontSize = notesLabelFontSize;
            lblHelpSubHeader9.FontSize = notesLabelFontSize;
            lblHelpSubHeader10.FontSize = notesLabelFontSize;
            lblHelpSubHeader11.FontSize = notesLabelFontSize;
            lblHelpSubHeader12.FontSize = notesLabelFontSize;
            //Toggle SubSubHeader Text size
            lblHelpSubSubHeader1.FontSize = notesLabelFontSize;
            // The four sub-sub-headers share the body size too; any distinction from the text
            // beneath them has to come from other properties, since this method sets only size.
            lblHelpSubSubHeader2.FontSize = notesLabelFontSize;
            lblHelpSubSubHeader3.FontSize = notesLabelFontSize;
            lblHelpSubSubHeader4.FontSize = notesLabelFontSize;
            //Toggle Body Text size
            lblHelpText1.FontSize = notesLabelFontSize;
            // Twenty help text labels, lblHelpText1 to lblHelpText20, are set one by one; after
            // these come Calculate and Save, which take the button Font, and the Compliant, Cost
            // and SAP totals, which take the label size.
            lblHelpText2.FontSize = notesLabelFontSize;
            lblHelpText3.FontSize = notesLabelFontSize;
            lblHelpText4.FontSize = notesLabelFontSize;
            lblHelpText5.FontSize = notesLabelFontSize;
            lblHelpText6.FontSize = notesLabelFontSize;
            lblHelpText7.FontSize = notesLabelFontSize;
            lblHelpText8.FontSize = notesLabelFontSize;
            lblHelpText9.FontSize = notesLabelFontSize;
            lblHelpText10.FontSize = notesLabelFontSize;
            lblHelpText11.FontSize = notesLabelFontSize;
            lblHelpText12.FontSize = notesLabelFontSize;
            lblHelpText13.FontSize = notesLabelFontSize;
            lblHelpText14.FontSize = notesLabelFontSize;
            lblHelpText15.FontSize = notesLabelFontSize;
            lblHelpText16.FontSize = notesLabelFontSize;
            lblHelpText17.FontSize = notesLabelFontSize;
            lblHelpText18.FontSize = notesLabelFontSize;
            lblHelpText19.FontSize = notesLabelFontSize;
            lblHelpText20.FontSize = notesLabelFontSize;

            //Calculate Button
            btnCalculate.Font = navButtonFontSize;

            //Save Button
            btnSave.Font = navButtonFontSize;

            //Totals
            //Tiny tally Compliant
            lblCompliant.FontSize = notesLabelFontSize;
            //Tiny tally Cost
            lblCost.FontSize = notesLabelFontSize;
            //Tiny tally SAP
            lblSAP.FontSize = notesLabelFontSize;

            // Reattach order matters. The navigation grid goes back at index 0 first, then the
            // footer at index 2, an index that counts the nav grid just inserted. With one other
            // child X left in objStackLayoutMain, the layout goes from X to nav, X and then nav,
            // X, footer. Insert throws ArgumentOutOfRangeException when the index is beyond the
            // child count, so the main layout must keep at least one other child while the grids
            // are out. With two or more, the footer lands before the last of them.
            objStackLayoutMain.Children.Insert(0, objGridNav);
            objStackLayoutMain.Children.Insert(2, objGridFooter);
            // The left scroll view is appended at the end of objStackLayoutContent rather than put
            // back at its old index, so it ends up after any children that stayed in that layout.
            objStackLayoutContent.Children.Add(objScrollViewLeft);
            // ShowGlossary is read a second time here and must still have the value it had at the
            // removal step. When it is true, the right scroll view is appended after the left one,
            // giving the order left, then right, at the end of the content layout.
            if (ShowGlossary == true)
                objStackLayoutContent.Children.Add(objScrollViewRight);

        }
    }
}
