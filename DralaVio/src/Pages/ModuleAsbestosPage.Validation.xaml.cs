/*
 * Reports whether the asbestos record held in objData has all its required values, switches the
 * page's text and control sizes between two settings, and lets the user pick the action taken from
 * a lookup list. ValidateData first returns every checked prompt label to its normal colours. It
 * then highlights each label whose value in objData fails its check and remembers the first page
 * that holds a failure. Finally it shows that page through the matching navigation handler and
 * raises one alert. LargeText_Clicked reads and flips the shared LargeText flag, then pushes
 * matching font sizes and row heights onto the controls and onto each item in lstAsbestos. The
 * action-taken picker writes its choice into both the entry and objData before the module calls
 * and the score recalculation run.
 */
using System;
using System.Collections.Generic;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.ViewModels;
using Xamarin.Forms;

namespace DralaVio.Pages
{
    public partial class ModuleAsbestosPage
    {
        // Required Text Fields
        /// <summary>
        /// check fields for missing values
        /// </summary>
        /// <returns>true if all required fields are filled in, false otherwise</returns>
        private bool ValidateData()
        {
            // objColorOK and objColorOKbgnd are the normal prompt colours. Every checked label is
            // first set to them, and only failing fields are then switched to
            // UserInterface.objColorFgStatus and objColorBgStatus.
            var objColorOK = UserInterface.objColorLabelEnabled;
            var objColorOKbgnd = Color.Transparent;
            // One shared message is shown however many fields fail; the user finds the fields by
            // their highlighted labels, not from this text.
            var strErrMsg = "IMPORTANT : You MUST Complete ALL the Highlighted Fields Before Proceeeding.";

            // Assume validation is valid
            var intInvalidPage = -1;

            // Initialize field validation display
            lblSurveyType.TextColor = objColorOK;
            // Every prompt that can be highlighted below is reset first, so a field corrected
            // since the last call loses its highlight; without this reset a label would stay
            // marked after its value was fixed. intInvalidPage stays -1 while no check fails and
            // otherwise holds the page number of the first failure.
            lblSurveyType.BackgroundColor = objColorOKbgnd;
            lblSampleType.TextColor = objColorOK;
            lblSampleType.BackgroundColor = objColorOKbgnd;
            lblSampleID.TextColor = objColorOK;
            lblSampleID.BackgroundColor = objColorOKbgnd;
            lblSampleResults.TextColor = objColorOK;
            lblSampleResults.BackgroundColor = objColorOKbgnd;

            // These are the remaining page-1 prompts, matching the location, element, action, date
            // and name checks below.
            lblLocation1.TextColor = objColorOK;
            lblLocation1.BackgroundColor = objColorOKbgnd;
            lblLocation2.TextColor = objColorOK;
            lblLocation2.BackgroundColor = objColorOKbgnd;
            lblElementType.TextColor = objColorOK;
            lblElementType.BackgroundColor = objColorOKbgnd;
            lblActionRequired.TextColor = objColorOK;
            lblActionRequired.BackgroundColor = objColorOKbgnd;
            lblAssessmentDate.TextColor = objColorOK;
            lblAssessmentDate.BackgroundColor = objColorOKbgnd;
            lblConsultantName.TextColor = objColorOK;
            lblConsultantName.BackgroundColor = objColorOKbgnd;
            lblSurveyorName.TextColor = objColorOK;
            lblSurveyorName.BackgroundColor = objColorOKbgnd;

            // Material assessment prompts, which the checks below treat as page 2.
            lblMADescription1.TextColor = objColorOK;
            lblMADescription1.BackgroundColor = objColorOKbgnd;
            lblMADescription2.TextColor = objColorOK;
            lblMADescription2.BackgroundColor = objColorOKbgnd;
            lblMADescription3.TextColor = objColorOK;
            lblMADescription3.BackgroundColor = objColorOKbgnd;
            lblMADescription4.TextColor = objColorOK;
            lblMADescription4.BackgroundColor = objColorOKbgnd;

            // Product assessment prompts, which the checks below treat as page 3.
            lblPADescription1.TextColor = objColorOK;
            lblPADescription1.BackgroundColor = objColorOKbgnd;
            lblPADescription2.TextColor = objColorOK;
            lblPADescription2.BackgroundColor = objColorOKbgnd;
            lblPADescription3.TextColor = objColorOK;
            lblPADescription3.BackgroundColor = objColorOKbgnd;
            lblPADescription4.TextColor = objColorOK;
            lblPADescription4.BackgroundColor = objColorOKbgnd;
            lblPADescription5.TextColor = objColorOK;
            lblPADescription5.BackgroundColor = objColorOKbgnd;
            lblPADescription6.TextColor = objColorOK;
            lblPADescription6.BackgroundColor = objColorOKbgnd;
            lblPADescription7.TextColor = objColorOK;
            lblPADescription7.BackgroundColor = objColorOKbgnd;
            lblPADescription8.TextColor = objColorOK;
            lblPADescription8.BackgroundColor = objColorOKbgnd;
            lblPADescription9.TextColor = objColorOK;
            lblPADescription9.BackgroundColor = objColorOKbgnd;

            // Each check follows one pattern: on failure, set intInvalidPage only if it is still
            // -1, then highlight the label. The page-1 checks run before page 2 and page 2 before
            // page 3, so the lowest page with a failure wins. Example: a blank SampleID plus a
            // failing MADescription2 gives intInvalidPage 1, set by SampleID, because the MA check
            // finds 1 and leaves it. Both labels are highlighted and page 1 is shown.
            if (!UserInterface.IsActionValidNotNR(objData.SurveyType))
            {
                // The -1 guard keeps the first failing page; later failures still highlight their
                // labels but do not move the target page.
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 1;
                }
                lblSurveyType.TextColor = UserInterface.objColorFgStatus;
                lblSurveyType.BackgroundColor = UserInterface.objColorBgStatus;
            }
            if (!UserInterface.IsActionValidNotNR(objData.SampleType))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 1;
                }
                lblSampleType.TextColor = UserInterface.objColorFgStatus;
                lblSampleType.BackgroundColor = UserInterface.objColorBgStatus;
            }
            // Free-text fields fail when null, empty or only whitespace, so a value of spaces
            // counts as missing.
            if (string.IsNullOrWhiteSpace(objData.SampleID))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 1;
                }
                lblSampleID.TextColor = UserInterface.objColorFgStatus;
                lblSampleID.BackgroundColor = UserInterface.objColorBgStatus;
            }
            // Survey type, sample type and sample results are not given a whitespace test; they
            // pass only when UserInterface.IsActionValidNotNR accepts their value.
            if (!UserInterface.IsActionValidNotNR(objData.SampleResults))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 1;
                }
                lblSampleResults.TextColor = UserInterface.objColorFgStatus;
                lblSampleResults.BackgroundColor = UserInterface.objColorBgStatus;
            }

            // Location1 through SurveyorName are all page-1 fields, so any failure among them sets
            // 1 if nothing failed earlier.
            if (string.IsNullOrWhiteSpace(objData.Location1))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 1;
                }
                lblLocation1.TextColor = UserInterface.objColorFgStatus;
                lblLocation1.BackgroundColor = UserInterface.objColorBgStatus;
            }
            if (string.IsNullOrWhiteSpace(objData.Location2))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 1;
                }
                lblLocation2.TextColor = UserInterface.objColorFgStatus;
                lblLocation2.BackgroundColor = UserInterface.objColorBgStatus;
            }
            if (string.IsNullOrWhiteSpace(objData.ElementType))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 1;
                }
                lblElementType.TextColor = UserInterface.objColorFgStatus;
                lblElementType.BackgroundColor = UserInterface.objColorBgStatus;
            }
            if (string.IsNullOrWhiteSpace(objData.ActionRequired))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 1;
                }
                lblActionRequired.TextColor = UserInterface.objColorFgStatus;
                lblActionRequired.BackgroundColor = UserInterface.objColorBgStatus;
            }
            // DateTime.MinValue, the default of an unset DateTime, counts as no assessment date.
            // Any other date passes, since no range is checked.
            if (objData.AssessmentDate == DateTime.MinValue)
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 1;
                }
                lblAssessmentDate.TextColor = UserInterface.objColorFgStatus;
                lblAssessmentDate.BackgroundColor = UserInterface.objColorBgStatus;
            }
            if (string.IsNullOrWhiteSpace(objData.ConsultantName))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 1;
                }
                lblConsultantName.TextColor = UserInterface.objColorFgStatus;
                lblConsultantName.BackgroundColor = UserInterface.objColorBgStatus;
            }
            if (string.IsNullOrWhiteSpace(objData.SurveyorName))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 1;
                }
                lblSurveyorName.TextColor = UserInterface.objColorFgStatus;
                lblSurveyorName.BackgroundColor = UserInterface.objColorBgStatus;
            }

            // Material assessment descriptions are page 2; they set intInvalidPage only when no
            // page-1 check failed.
            if (!UserInterface.IsActionValidNotNR(objData.MADescription1))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 2;
                }
                lblMADescription1.TextColor = UserInterface.objColorFgStatus;
                lblMADescription1.BackgroundColor = UserInterface.objColorBgStatus;
            }
            if (!UserInterface.IsActionValidNotNR(objData.MADescription2))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 2;
                }
                lblMADescription2.TextColor = UserInterface.objColorFgStatus;
                lblMADescription2.BackgroundColor = UserInterface.objColorBgStatus;
            }
            if (!UserInterface.IsActionValidNotNR(objData.MADescription3))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 2;
                }
                lblMADescription3.TextColor = UserInterface.objColorFgStatus;
                lblMADescription3.BackgroundColor = UserInterface.objColorBgStatus;
            }
            if (!UserInterface.IsActionValidNotNR(objData.MADescription4))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 2;
                }
                lblMADescription4.TextColor = UserInterface.objColorFgStatus;
                lblMADescription4.BackgroundColor = UserInterface.objColorBgStatus;
            }

            // Product assessment descriptions are page 3, the last group, so they set the target
            // page only when every earlier check passed.
            if (!UserInterface.IsActionValidNotNR(objData.PADescription1))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 3;
                }
                lblPADescription1.TextColor = UserInterface.objColorFgStatus;
                lblPADescription1.BackgroundColor = UserInterface.objColorBgStatus;
            }
            if (!UserInterface.IsActionValidNotNR(objData.PADescription2))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 3;
                }
                lblPADescription2.TextColor = UserInterface.objColorFgStatus;
                lblPADescription2.BackgroundColor = UserInterface.objColorBgStatus;
            }
            if (!UserInterface.IsActionValidNotNR(objData.PADescription3))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 3;
                }
                lblPADescription3.TextColor = UserInterface.objColorFgStatus;
                lblPADescription3.BackgroundColor = UserInterface.objColorBgStatus;
            }
            if (!UserInterface.IsActionValidNotNR(objData.PADescription4))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 3;
                }
                lblPADescription4.TextColor = UserInterface.objColorFgStatus;
                lblPADescription4.BackgroundColor = UserInterface.objColorBgStatus;
            }
            if (!UserInterface.IsActionValidNotNR(objData.PADescription5))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 3;
                }
                lblPADescription5.TextColor = UserInterface.objColorFgStatus;
                lblPADescription5.BackgroundColor = UserInterface.objColorBgStatus;
            }
            if (!UserInterface.IsActionValidNotNR(objData.PADescription6))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 3;
                }
                lblPADescription6.TextColor = UserInterface.objColorFgStatus;
                lblPADescription6.BackgroundColor = UserInterface.objColorBgStatus;
            }
            if (!UserInterface.IsActionValidNotNR(objData.PADescription7))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 3;
                }
                lblPADescription7.TextColor = UserInterface.objColorFgStatus;
                lblPADescription7.BackgroundColor = UserInterface.objColorBgStatus;
            }
            if (!UserInterface.IsActionValidNotNR(objData.PADescription8))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 3;
                }
                lblPADescription8.TextColor = UserInterface.objColorFgStatus;
                lblPADescription8.BackgroundColor = UserInterface.objColorBgStatus;
            }
            if (!UserInterface.IsActionValidNotNR(objData.PADescription9))
            {
                if (intInvalidPage == -1)
                {
                    intInvalidPage = 3;
                }
                lblPADescription9.TextColor = UserInterface.objColorFgStatus;
                lblPADescription9.BackgroundColor = UserInterface.objColorBgStatus;
            }

            // The result is fixed here, from the checks alone, before any navigation or alert
            // happens.
            bool blnValidationOk = intInvalidPage == -1;

            // On failure the matching navigation handler is called directly, with a new sender
            // object and a new EventArgs, to show the page holding the first missing field. The
            // alert is raised afterwards, and the highlights set above stay in place for the user
            // to follow.
            if (intInvalidPage != -1)
            {
                if (intInvalidPage == 1)
                {
                    btnNav1_OnButtonClicked(new object(), new EventArgs());
                }
                else if (intInvalidPage == 2)
                {
                    btnNav2_OnButtonClicked(new object(), new EventArgs());
                }
                else if (intInvalidPage == 3)
                {
                    btnNav3_OnButtonClicked(new object(), new EventArgs());
                }
                else if (intInvalidPage == 4)
                {
                    btnNav4_OnButtonClicked(new object(), new EventArgs());
                }
                UserInterface.Alert(strErrMsg, true);
            }
            // The method returns true only when no check failed. On false the page has already
            // been switched and the alert raised, so the caller does not need to report the
            // failure again.
            return blnValidationOk;
        }

        /// <summary>
        /// Switches the page between normal and large text. LargeText is flipped only once
        /// bInitialized is set; before that the current value is applied unchanged, so an early
        /// call lays out the stored setting instead of inverting it. Every size below is then
        /// chosen from the flag and written out.
        /// </summary>
        protected void LargeText_Clicked()
        {
            if (bInitialized)
            {
                LargeText = !LargeText; // Toggle the boolean
            }

            // Five font sizes and a row height are picked together so labels, buttons, entries and
            // editors move up or down one named size as a set.
            double dblFontSizeLbl1;
            double dblFontSizeLbl2;
            double dblFontSizeBtn;
            double dblFontSizeEntry;
            double dblFontSizeEditor;
            int intRowHeight;

            if (LargeText)
            {
                // In large mode headings use Large, other text uses Medium and rows are 46 units
                // tall. Normal mode drops each by one named size, to Medium headings and Small
                // text, and uses 38.
                dblFontSizeLbl1 = Device.GetNamedSize(NamedSize.Large, typeof(Label));
                dblFontSizeLbl2 = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
                dblFontSizeBtn = Device.GetNamedSize(NamedSize.Medium, typeof(Button));
                dblFontSizeEntry = Device.GetNamedSize(NamedSize.Medium, typeof(Entry));
                dblFontSizeEditor = Device.GetNamedSize(NamedSize.Medium, typeof(Editor));
                intRowHeight = 46;
            }
            else
            {
                dblFontSizeLbl1 = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
                dblFontSizeLbl2 = Device.GetNamedSize(NamedSize.Small, typeof(Label));
                dblFontSizeBtn = Device.GetNamedSize(NamedSize.Small, typeof(Button));
                dblFontSizeEntry = Device.GetNamedSize(NamedSize.Small, typeof(Entry));
                dblFontSizeEditor = Device.GetNamedSize(NamedSize.Small, typeof(Editor));
                intRowHeight = 38;
            }

            // Buttons
            btnFilter.FontSize = dblFontSizeBtn;

            // The flag is copied into each item of lstAsbestos at the time of this call so the
            // list entries follow the page setting.
            foreach (AsbestosCellData objInfo in lstAsbestos)
            {
                objInfo.LargeText = LargeText;
            }

            // The navigation and record-action buttons use the button size, while the match-count
            // label takes the smaller label size.
            lblCountMatching.FontSize = dblFontSizeLbl2;
            btnNav1.FontSize = dblFontSizeBtn;
            btnNav2.FontSize = dblFontSizeBtn;
            btnNav3.FontSize = dblFontSizeBtn;
            btnNav4.FontSize = dblFontSizeBtn;
            btnNavPhoto.FontSize = dblFontSizeBtn;

            btnNew.FontSize = dblFontSizeBtn;
            btnSave.FontSize = dblFontSizeBtn;
            btnCopy.FontSize = dblFontSizeBtn;
            btnDelete.FontSize = dblFontSizeBtn;

            // Headings
            lblHeaderAsbestos1.FontSize = dblFontSizeLbl1;
            // Section headings are the only controls given dblFontSizeLbl1, one named size above
            // the rest of the labels.
            lblHeaderAsbestos2.FontSize = dblFontSizeLbl1;
            lblHeaderAsbestos3.FontSize = dblFontSizeLbl1;
            lblHeaderAsbestos4.FontSize = dblFontSizeLbl1;
            lblHeaderPhoto.FontSize = dblFontSizeLbl1;

            // Prompts
            lblSurveyType.FontSize = dblFontSizeLbl2;
            // Field prompts, including every label ValidateData highlights, use the smaller label
            // size.
            lblSampleType.FontSize = dblFontSizeLbl2;
            lblSampleID.FontSize = dblFontSizeLbl2;
            lblSampleResults.FontSize = dblFontSizeLbl2;
            lblLocation1.FontSize = dblFontSizeLbl2;
            lblLocation2.FontSize = dblFontSizeLbl2;
            lblElementType.FontSize = dblFontSizeLbl2;
            lblActionRequired.FontSize = dblFontSizeLbl2;
            lblAssessmentDate.FontSize = dblFontSizeLbl2;
            lblConsultantName.FontSize = dblFontSizeLbl2;
            lblSurveyorName.FontSize = dblFontSizeLbl2;
            lblActionTaken.FontSize = dblFontSizeLbl2;
            lblLastReviewDate.FontSize = dblFontSizeLbl2;
            lblNextReviewDate.FontSize = dblFontSizeLbl2;

            // Buttons & Dropdowns Fields
            btnSurveyType.FontSize = dblFontSizeBtn;
            // Choice fields shown as buttons take the button size; entSampleID is an entry and
            // takes the entry size instead.
            btnSampleType.FontSize = dblFontSizeBtn;
            entSampleID.FontSize = dblFontSizeEntry; // Entry field
            btnSampleResults.FontSize = dblFontSizeBtn;

            // Free text Fields
            entLocation1.FontSize = dblFontSizeEntry;
            // The date pickers are given the editor size rather than the entry size, and the same
            // value is used for edComments further down.
            entLocation2.FontSize = dblFontSizeEntry;
            entElementType.FontSize = dblFontSizeEntry;
            entActionRequired.FontSize = dblFontSizeEntry;
            dpAssessmentDate.FontSize = (float)dblFontSizeEditor;
            entConsultantName.FontSize = dblFontSizeEntry;
            entSurveyorName.FontSize = dblFontSizeEntry;
            entActionTaken.FontSize = dblFontSizeEntry;
            dpLastReviewDate.FontSize = (float)dblFontSizeEditor;
            dpNextReviewDate.FontSize = (float)dblFontSizeEditor;

            // Lookup Fields
            btnSampleID.FontSize = dblFontSizeBtn;
            // The lookup buttons beside the fields share the button size.
            btnLocation1.FontSize = dblFontSizeBtn;
            btnLocation2.FontSize = dblFontSizeBtn;
            btnElementType.FontSize = dblFontSizeBtn;
            btnActionRequired.FontSize = dblFontSizeBtn;
            btnAssessmentDate.FontSize = dblFontSizeBtn;
            btnActionTaken.FontSize = dblFontSizeBtn;
            btnLastReviewDate.FontSize = dblFontSizeBtn;
            btnNextReviewDate.FontSize = dblFontSizeBtn;

            // Material Assessment Table Configuration
            lblMAColHeader1.FontSize = dblFontSizeLbl2;
            // Material assessment table: headers, descriptions and notes use the label size,
            // description pickers the button size and score entries the entry size.
            lblMAColHeader2.FontSize = dblFontSizeLbl2;
            lblMAColHeader3.FontSize = dblFontSizeLbl2;
            lblMADescription1.FontSize = dblFontSizeLbl2;
            lblMADescription2.FontSize = dblFontSizeLbl2;
            lblMADescription3.FontSize = dblFontSizeLbl2;
            lblMADescription4.FontSize = dblFontSizeLbl2;
            lblMADescription4Notes1.FontSize = dblFontSizeLbl2;
            lblMADescription4Notes2.FontSize = dblFontSizeLbl2;
            lblMADescription4Notes3.FontSize = dblFontSizeLbl2;
            btnMADescription1.FontSize = dblFontSizeBtn;
            btnMADescription2.FontSize = dblFontSizeBtn;
            btnMADescription3.FontSize = dblFontSizeBtn;
            btnMADescription4.FontSize = dblFontSizeBtn;
            entMAScore1.FontSize = dblFontSizeEntry;
            entMAScore2.FontSize = dblFontSizeEntry;
            entMAScore3.FontSize = dblFontSizeEntry;
            entMAScore4.FontSize = dblFontSizeEntry;
            lblMATotalPrompt.FontSize = dblFontSizeLbl2;
            lblMATotal.FontSize = dblFontSizeLbl2;

            // Product Assessment Table Configuration
            lblPAColHeader1.FontSize = dblFontSizeLbl2;
            // The product assessment table follows the same scheme across its nine rows.
            lblPAColHeader2.FontSize = dblFontSizeLbl2;
            lblPAColHeader3.FontSize = dblFontSizeLbl2;
            lblPASubHeader1.FontSize = dblFontSizeLbl2;
            lblPASubHeader2.FontSize = dblFontSizeLbl2;
            lblPASubHeader3.FontSize = dblFontSizeLbl2;
            lblPASubHeader4.FontSize = dblFontSizeLbl2;
            lblPADescription1.FontSize = dblFontSizeLbl2;
            lblPADescription2.FontSize = dblFontSizeLbl2;
            lblPADescription3.FontSize = dblFontSizeLbl2;
            lblPADescription4.FontSize = dblFontSizeLbl2;
            lblPADescription5.FontSize = dblFontSizeLbl2;
            lblPADescription6.FontSize = dblFontSizeLbl2;
            lblPADescription7.FontSize = dblFontSizeLbl2;
            lblPADescription8.FontSize = dblFontSizeLbl2;
            lblPADescription9.FontSize = dblFontSizeLbl2;
            btnPADescription1.FontSize = dblFontSizeBtn;
            btnPADescription2.FontSize = dblFontSizeBtn;
            btnPADescription3.FontSize = dblFontSizeBtn;
            btnPADescription4.FontSize = dblFontSizeBtn;
            btnPADescription5.FontSize = dblFontSizeBtn;
            btnPADescription6.FontSize = dblFontSizeBtn;
            btnPADescription7.FontSize = dblFontSizeBtn;
            btnPADescription8.FontSize = dblFontSizeBtn;
            btnPADescription9.FontSize = dblFontSizeBtn;
            entPAScore1.FontSize = dblFontSizeEntry;
            entPAScore2.FontSize = dblFontSizeEntry;
            entPAScore3.FontSize = dblFontSizeEntry;
            entPAScore4.FontSize = dblFontSizeEntry;
            entPAScore5.FontSize = dblFontSizeEntry;
            entPAScore6.FontSize = dblFontSizeEntry;
            entPAScore7.FontSize = dblFontSizeEntry;
            entPAScore8.FontSize = dblFontSizeEntry;
            entPAScore9.FontSize = dblFontSizeEntry;
            lblPATotalPrompt.FontSize = dblFontSizeLbl2;
            lblPATotal.FontSize = dblFontSizeLbl2;

            // Remedial Section
            lblRATotal.FontSize = dblFontSizeLbl2;
            // Remedial and cost fields. edComments takes the editor size, while edFileName in the
            // photo section takes the entry size.
            lblRAFactor.FontSize = dblFontSizeLbl2;

            lblLicencedWork.FontSize = dblFontSizeLbl2;
            lblUOM.FontSize = dblFontSizeLbl2;
            lblQuantity.FontSize = dblFontSizeLbl2;
            lblUnitCostEstimatedMinimum.FontSize = dblFontSizeLbl2;
            lblUnitCostEstimatedMaximum.FontSize = dblFontSizeLbl2;
            lblTotalCostEstimatedMinimum.FontSize = dblFontSizeLbl2;
            lblTotalCostEstimatedMaximum.FontSize = dblFontSizeLbl2;
            lblComments.FontSize = dblFontSizeLbl2;

            btnUOM.FontSize = dblFontSizeBtn;
            entQuantity.FontSize = dblFontSizeEntry;
            entUnitCostEstimatedMinimum.FontSize = dblFontSizeEntry;
            entUnitCostEstimatedMaximum.FontSize = dblFontSizeEntry;
            entTotalCostEstimatedMinimum.FontSize = dblFontSizeEntry;
            entTotalCostEstimatedMaximum.FontSize = dblFontSizeEntry;
            edComments.FontSize = dblFontSizeEditor;
            btnComments.FontSize = dblFontSizeBtn;

            // Photo Section
            btnSelectPhoto.FontSize = dblFontSizeBtn;
            // Photo section buttons, labels and fields, sized on the same scheme as the rest of
            // the page.
            btnCamera.FontSize = dblFontSizeBtn;

            lblFileName.FontSize = dblFontSizeLbl2;
            lblDescription.FontSize = dblFontSizeLbl2;
            edFileName.FontSize = dblFontSizeEntry;
            entDescription.FontSize = dblFontSizeEntry;

            // Button & Entry Heights
            btnSurveyType.HeightRequest = intRowHeight; // Button
            // Heights go only to the buttons, entries and date pickers listed. Labels, edComments
            // and edFileName get no HeightRequest and size themselves from their font and content.
            btnSampleType.HeightRequest = intRowHeight; // Button
            entSampleID.HeightRequest = intRowHeight; // Entry field
            btnSampleResults.HeightRequest = intRowHeight; // Button
            entLocation1.HeightRequest = intRowHeight; // Entry field
            entLocation2.HeightRequest = intRowHeight; // Entry field
            entElementType.HeightRequest = intRowHeight; // Entry field
            entActionRequired.HeightRequest = intRowHeight; // Entry field
            dpAssessmentDate.HeightRequest = intRowHeight; // Date picker
            entConsultantName.HeightRequest = intRowHeight; // Entry field
            entSurveyorName.HeightRequest = intRowHeight; // Entry field
            entActionTaken.HeightRequest = intRowHeight; // Entry field
            dpLastReviewDate.HeightRequest = intRowHeight; // Date picker
            dpNextReviewDate.HeightRequest = intRowHeight; // Date picker
            btnSampleID.HeightRequest = intRowHeight; // Button
            btnLocation1.HeightRequest = intRowHeight; // Button
            btnLocation2.HeightRequest = intRowHeight; // Button
            btnElementType.HeightRequest = intRowHeight; // Button
            btnActionRequired.HeightRequest = intRowHeight; // Button
            btnAssessmentDate.HeightRequest = intRowHeight; // Button
            btnActionTaken.HeightRequest = intRowHeight; // Button
            btnLastReviewDate.HeightRequest = intRowHeight; // Button
            btnNextReviewDate.HeightRequest = intRowHeight; // Button

            // Assessment table pickers and score entries take the same row height so each
            // description button lines up with its score entry.
            btnMADescription1.HeightRequest = intRowHeight; // Button
            btnMADescription2.HeightRequest = intRowHeight; // Button
            btnMADescription3.HeightRequest = intRowHeight; // Button
            btnMADescription4.HeightRequest = intRowHeight; // Button
            entMAScore1.HeightRequest = intRowHeight; // Entry field
            entMAScore2.HeightRequest = intRowHeight; // Entry field
            entMAScore3.HeightRequest = intRowHeight; // Entry field
            entMAScore4.HeightRequest = intRowHeight; // Entry field

            btnPADescription1.HeightRequest = intRowHeight; // Button
            btnPADescription2.HeightRequest = intRowHeight; // Button
            btnPADescription3.HeightRequest = intRowHeight; // Button
            btnPADescription4.HeightRequest = intRowHeight; // Button
            btnPADescription5.HeightRequest = intRowHeight; // Button
            btnPADescription6.HeightRequest = intRowHeight; // Button
            btnPADescription7.HeightRequest = intRowHeight; // Button
            btnPADescription8.HeightRequest = intRowHeight; // Button
            btnPADescription9.HeightRequest = intRowHeight; // Button
            entPAScore1.HeightRequest = intRowHeight; // Entry field
            entPAScore2.HeightRequest = intRowHeight; // Entry field
            entPAScore3.HeightRequest = intRowHeight; // Entry field
            entPAScore4.HeightRequest = intRowHeight; // Entry field
            entPAScore5.HeightRequest = intRowHeight; // Entry field
            entPAScore6.HeightRequest = intRowHeight; // Entry field
            entPAScore7.HeightRequest = intRowHeight; // Entry field
            entPAScore8.HeightRequest = intRowHeight; // Entry field
            entPAScore9.HeightRequest = intRowHeight; // Entry field

            btnUOM.HeightRequest = intRowHeight; // Button
            entQuantity.HeightRequest = intRowHeight; // Entry field
            entUnitCostEstimatedMinimum.HeightRequest = intRowHeight; // Entry field
            entUnitCostEstimatedMaximum.HeightRequest = intRowHeight; // Entry field
            entTotalCostEstimatedMinimum.HeightRequest = intRowHeight; // Entry field
            entTotalCostEstimatedMaximum.HeightRequest = intRowHeight; // Entry field
            btnComments.HeightRequest = intRowHeight; // Button

            btnSelectPhoto.HeightRequest = intRowHeight; // Button
            btnCamera.HeightRequest = intRowHeight; // Button

            // entDescription gets the row height, while edFileName above does not.
            entDescription.HeightRequest = intRowHeight; // Entry field
        }

        /// <summary>
        /// Lets the user choose the action taken from the asbestos action lookup. Descriptions are
        /// offered in the order FindLookupAsbestosActionList returns them, and the current
        /// objData.ActionTaken is passed as the current value. An empty lookup list produces an
        /// empty choice array.
        /// </summary>
        private async void OnEntActionTakenClicked(object sender, EventArgs e)
        {
            List<string> lstActionTaken = new List<string>();
            IList<EntityLookupAsbestosAction> lstSource = objModule.FindLookupAsbestosActionList();
            string strCurrentActionTaken = "";
            string[] objActionTakenChoices;
            string strNewActionTaken;

            // The current value is read from objData, not from the entry text.
            strCurrentActionTaken = objData.ActionTaken;
            foreach (EntityLookupAsbestosAction objInfo in lstSource)
            {
                lstActionTaken.Add(objInfo.Description);

            }
            // Only Description is kept from each lookup row, so the choice comes back as
            // description text and is stored in that form.
            objActionTakenChoices = lstActionTaken.ToArray();

            strNewActionTaken = await UserInterface.ActionSheet_SelectBulleted(
                "SELECT THE ACTION TAKEN"
                , strCurrentActionTaken
                , objActionTakenChoices
            );

            // Nothing changes unless UserInterface.IsActionValid accepts the returned string.
            if (UserInterface.IsActionValid(strNewActionTaken))
            {
                // The entry and the record are both updated so the screen and objData agree.
                // ActionTaken must be in objData before the calls below, which receive objData by
                // ref and may also replace the object itself.
                entActionTaken.Text = strNewActionTaken;
                objData.ActionTaken = strNewActionTaken;
#pragma warning disable 4014
                // GetActive returns an awaitable that is not awaited here, which is why warning
                // 4014 is suppressed; GetSortOrder and CalculateAsbestosScores run without waiting
                // for it.
                objModule.GetActive(ref objData);
#pragma warning restore 4014
                objModule.GetSortOrder(ref objData);
                // Scores are recalculated last so they see the record after the module calls
                // above.
                CalculateAsbestosScores();
            }

        }

        /// <summary>
        /// These are parameterless async void wrappers around task-returning handlers, so they can
        /// be invoked without a task. Callers cannot await them, and any exception they throw goes
        /// to the synchronization context instead of back to the caller.
        /// </summary>
        private async void OnSettingsClicked() => await Settings_Clicked();
        private async void OnBtnFilterClicked() => await btnFilter_OnButtonClicked();
    }
}
