/*
 * Drives the display side of the asbestos record page: it sizes the grids and inputs to the page's
 * orientation, loads a tapped list item's record and photo attachment into the controls, and
 * switches between four form sections and a photo section. Tapping a row clears bAppend and sets
 * objSelectedItem, then runs EnableControls, LoadData (fetch or create the record, stamp the
 * names, ShowData), LoadPhoto (fetch or create the attachment, ShowPhoto), shows section one and
 * applies the sample logic. ShowPhoto reads objData, so LoadData has to run before LoadPhoto. The
 * settings, glossary, help, filter and survey-type handlers open pickers or alerts through
 * UserInterface, and the large-text flag persists in the application properties as a string.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaVio.Core;
using DralaVio.Core.Modules;

using DralaVio.Access;
using DralaVio.Access.Entities;

using DralaVio.Common;
using DralaVio.ViewModels;

namespace DralaVio.Pages
{
    public partial class ModuleAsbestosPage : ContentPage
    {
        /// <summary>
        /// Recomputes every width on each size change, so rotating the device re-lays out the page
        /// without reloading any data.
        /// </summary>
        private void Page_SizeChanged(object sender, EventArgs e)
        {
            double dblWidth;
            double dblWidthPhoto1;
            double dblWidthPhoto2;
            double dblHeightPhoto;

            // A square page (Width equal to Height) takes the portrait branch, since only a
            // strictly wider page counts as landscape.
            if (this.Width > this.Height)
            {
                dblWidth = dblWidthEntryLongH;
                dblWidthPhoto1 = 115;
                dblWidthPhoto2 = 610;
                dblHeightPhoto = 690;
            }
            else
            {
                dblWidth = dblWidthEntryLongP;
                dblWidthPhoto1 = 115;
                dblWidthPhoto2 = 355;
                dblHeightPhoto = 435;
            }

            // All four section grids share one value column width, so each of them must define at
            // least two columns or indexing column 1 throws.
            objGridAsbestos1.ColumnDefinitions[1].Width = new GridLength(dblWidth);
            objGridAsbestos2.ColumnDefinitions[1].Width = new GridLength(dblWidth);
            objGridAsbestos3.ColumnDefinitions[1].Width = new GridLength(dblWidth);
            objGridAsbestos4.ColumnDefinitions[1].Width = new GridLength(dblWidth);

            objGridPhoto.ColumnDefinitions[0].Width = new GridLength(dblWidthPhoto1);
            objGridPhoto.ColumnDefinitions[1].Width = new GridLength(dblWidthPhoto2);

            btnSurveyType.WidthRequest = dblWidth;
            btnSampleType.WidthRequest = dblWidth;
            // Inputs that share their row with another control are narrowed by 90 + 5 = 95 units,
            // e.g. a landscape column width W gives W - 95, while full-row inputs such as the name
            // entries take the whole column width.
            entSampleID.WidthRequest = dblWidth - 90 - 5;
            btnSampleResults.WidthRequest = dblWidth;
            entLocation1.WidthRequest = dblWidth - 90 - 5;
            entLocation2.WidthRequest = dblWidth - 90 - 5;
            entElementType.WidthRequest = dblWidth - 90 - 5;
            entActionRequired.WidthRequest = dblWidth - 90 - 5;
            entConsultantName.WidthRequest = dblWidth;
            entSurveyorName.WidthRequest = dblWidth;
            entActionTaken.WidthRequest = dblWidth - 90 - 5;

            btnMADescription1.WidthRequest = dblWidth - 90 - 5;
            btnMADescription2.WidthRequest = dblWidth - 90 - 5;
            btnMADescription3.WidthRequest = dblWidth - 90 - 5;
            btnMADescription4.WidthRequest = dblWidth - 90 - 5;

            btnPADescription1.WidthRequest = dblWidth - 90 - 5;
            btnPADescription2.WidthRequest = dblWidth - 90 - 5;
            btnPADescription3.WidthRequest = dblWidth - 90 - 5;
            btnPADescription4.WidthRequest = dblWidth - 90 - 5;
            btnPADescription5.WidthRequest = dblWidth - 90 - 5;
            btnPADescription6.WidthRequest = dblWidth - 90 - 5;
            btnPADescription7.WidthRequest = dblWidth - 90 - 5;
            btnPADescription8.WidthRequest = dblWidth - 90 - 5;
            btnPADescription9.WidthRequest = dblWidth - 90 - 5;

            edFileName.WidthRequest = dblWidthPhoto2;
            entDescription.WidthRequest = dblWidthPhoto2;
            // The image width comes from dblHeightPhoto and its height is three quarters of that,
            // so landscape gives 690 by 517.5 and portrait gives 435 by 326.25.
            imgPhoto.WidthRequest = dblHeightPhoto;
            imgPhoto.HeightRequest = dblHeightPhoto * 0.75;
        }

        /// <summary>
        /// Defaults to true when the key has never been stored, so a fresh install starts with the
        /// large font size.
        /// </summary>
        public bool LargeText
        {
            get
            {
                bool bValue = true;

                if (Application.Current.Properties.ContainsKey("ARA_LargeText"))
                {
                    // The value is stored as "True" or "False" through bool.ToString, which
                    // Convert.ToBoolean parses back into a bool.
                    bValue = Convert.ToBoolean(Application.Current.Properties["ARA_LargeText"]);
                }

                return bValue;
            }
            set
            {
                Application.Current.Properties["ARA_LargeText"] = value.ToString();
                // The save is not awaited, so the setter returns before the properties are written
                // to storage.
                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Offers a single option whose label flips with the current font setting, and toggles it
        /// only when the user picks exactly that label; cancelling or choosing anything else
        /// changes nothing, and the method always returns true.
        /// </summary>
        protected async Task<bool> Settings_Clicked()
        {
            bool bOK = true;
            string strLargeText;
            string strMsg;

            if (LargeText == true)
            {
                strLargeText = "Use Small Font Size";
            }
            else
            {
                strLargeText = "Use Large Font Size";
            }

            strMsg = await UserInterface.ActionSheet_Select("CHANGE A SETTING", strLargeText);

            if (strMsg == strLargeText)
            {
                LargeText_Clicked();
            }

            return bOK;
        }

        /// <summary>
        /// Shows fixed explanatory text on how the risk scores and categories relate; it computes
        /// nothing and reads no record data.
        /// </summary>
        protected void ShowGlossary_Clicked() {
            string strMsg = "";

            strMsg += UserInterface.GetAction_Separator() + "\n";
            strMsg += "CALCULATION OF ASBESTOS RISK SCORES\n";
            strMsg += "\n";
            strMsg += "Priority Assessment Score = [Occupant Activity Score] + [Likelihood of Disturbance (Average) Score] + [Human Exposure Potential (Average) Score] + [Maintenance Activity (Average) Score].\n";
            strMsg += "\n";
            strMsg += "Total Score = [Material Assessment Score] + [Priority Assessment Score].\n";
            strMsg += "\n";
            strMsg += "NOTE: The Total Score is between 0-24.\n";
            strMsg += UserInterface.GetAction_Separator() + "\n";
            strMsg += "ASBESTOS RISK CATEGORY\n";
            strMsg += "\n";
            strMsg += "No Risk (total score = 0)\n";
            strMsg += "Low Risk (total score is between 1-7)\n";
            strMsg += "Medium Risk (total score is between 8-13)\n";
            strMsg += "High Risk (total score is between 14-19)\n";
            strMsg += "Very High Risk (total score is between 20-24)\n";
            strMsg += "\n";
            strMsg += "NOTE: The [Asbestos Risk Category] is derived from the [Total Score]\n";
            strMsg += UserInterface.GetAction_Separator();

            UserInterface.Alert("Asbestos Glossary Terms", strMsg, true);
        }

        protected void ShowHelp_Clicked() {
            UserInterface.OpenHelp();
        }

        /// <summary>
        /// The current filter text is passed as the highlighted choice, and the list offers the
        /// show-all entry, a divider and the five sample types.
        /// </summary>
        protected async Task<bool> btnFilter_OnButtonClicked() {
            string strTarget = btnFilter.Text;
            string strMsg = await UserInterface.ActionSheet_SelectBulleted("APPLY A [SAMPLE TYPE] FILTER", strTarget, strShowAll, "────────────────────────────", "Sampled", "Presumed", "Discounted", "Presumed No Access", "No Suspect Material");

            // On a valid choice the button text itself becomes the active filter, the list is
            // refilled from it, and the new-record handler runs with placeholder sender and
            // arguments to reset the form.
            if (UserInterface.IsActionValid(strMsg)) {
                btnFilter.Text = strMsg;
                lvAsbestos_Fill();
                btnNew_OnButtonClicked(new object(), new EventArgs());
            }

            return true;
        }

        protected void lvAsbestos_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clearing bAppend makes LoadPhoto look up the stored attachment for this record
            // instead of starting a blank one.
            bAppend = false;
            objSelectedItem = lvAsbestos.SelectedItem as AsbestosCellData;

            // Order matters here: LoadData fills objData before LoadPhoto, whose ShowPhoto builds
            // a default description from objData's location and element fields.
            EnableControls();
            LoadData();
            LoadPhoto();

            btnNav1_Clicked();
            ApplyLogic_Sample();
        }

        private void LoadData()
        {
            // A null lookup result means no stored record exists, so a fresh record from InitData
            // is shown instead.
            objData = objModule.FindDataAsbestos(objSelectedItem.AsbestosId);

            if (objData == null)
            {
                objData = objModule.InitData();
            }

            // The consultant and surveyor names are always overwritten from the General settings,
            // replacing any names stored with the record.
            objData.ConsultantName = General.ConsultantName;
            objData.SurveyorName = General.SurveyorName;

            ShowData();
        }

        protected void LoadPhoto()
        {
            // When not appending, the stored attachment for the selected record is reused, or a
            // new one is created and tied to the record through ReferenceId; when appending, a
            // blank attachment is created with no reference set here.
            if (bAppend == false)
            {
                objDataAttachment = objModule.FindAttachment(objSelectedItem.AsbestosId);

                if (objDataAttachment == null)
                {
                    objDataAttachment = objModule.InitDataAttachment();
                }

                objDataAttachment.ReferenceId = objSelectedItem.AsbestosId;
            }
            else
            {
                objDataAttachment = objModule.InitDataAttachment();
            }

            ShowPhoto();
        }

        /// <summary>
        /// Copies every record field into its control, turning numeric scores, totals, quantities
        /// and costs into text with ToString and putting the two totals into labels rather than
        /// entries.
        /// </summary>
        private void ShowData() {
            btnSurveyType.Text = objData.SurveyType;
            btnSampleType.Text = objData.SampleType;
            entSampleID.Text = objData.SampleID;
            btnSampleResults.Text = objData.SampleResults;
            entLocation1.Text = objData.Location1;
            entLocation2.Text = objData.Location2;
            entElementType.Text = objData.ElementType;
            entActionRequired.Text = objData.ActionRequired;
            dpAssessmentDate.Date = objData.AssessmentDate;
            entConsultantName.Text = objData.ConsultantName;
            entSurveyorName.Text = objData.SurveyorName;
            entActionTaken.Text = objData.ActionTaken;
            dpLastReviewDate.Date = objData.LastReviewDate;
            dpNextReviewDate.Date = objData.NextReviewDate;

            btnMADescription1.Text = objData.MADescription1;
            btnMADescription2.Text = objData.MADescription2;
            btnMADescription3.Text = objData.MADescription3;
            btnMADescription4.Text = objData.MADescription4;

            entMAScore1.Text = objData.MAScore1.ToString();
            entMAScore2.Text = objData.MAScore2.ToString();
            entMAScore3.Text = objData.MAScore3.ToString();
            entMAScore4.Text = objData.MAScore4.ToString();
            lblMATotal.Text = objData.MATotal.ToString();

            btnPADescription1.Text = objData.PADescription1;
            btnPADescription2.Text = objData.PADescription2;
            btnPADescription3.Text = objData.PADescription3;
            btnPADescription4.Text = objData.PADescription4;
            btnPADescription5.Text = objData.PADescription5;
            btnPADescription6.Text = objData.PADescription6;
            btnPADescription7.Text = objData.PADescription7;
            btnPADescription8.Text = objData.PADescription8;
            btnPADescription9.Text = objData.PADescription9;

            entPAScore1.Text = objData.PAScore1.ToString();
            entPAScore2.Text = objData.PAScore2.ToString();
            entPAScore3.Text = objData.PAScore3.ToString();
            entPAScore4.Text = objData.PAScore4.ToString();
            entPAScore5.Text = objData.PAScore5.ToString();
            entPAScore6.Text = objData.PAScore6.ToString();
            entPAScore7.Text = objData.PAScore7.ToString();
            entPAScore8.Text = objData.PAScore8.ToString();
            entPAScore9.Text = objData.PAScore9.ToString();

            lblPATotal.Text = objData.PATotal.ToString();

            swLicencedWork.IsToggled = objData.LicencedWork;
            btnUOM.Text = objData.UOM;
            entQuantity.Text = objData.Quantity.ToString();
            entUnitCostEstimatedMinimum.Text = objData.UnitCostEstimatedMinimum.ToString();
            entUnitCostEstimatedMaximum.Text = objData.UnitCostEstimatedMaximum.ToString();
            entTotalCostEstimatedMinimum.Text = objData.TotalCostEstimatedMinimum.ToString();
            entTotalCostEstimatedMaximum.Text = objData.TotalCostEstimatedMaximum.ToString();

            edComments.Text = objData.Comments;

        }

        public void ShowPhoto()
        {
            // An attachment that is unsaved (id 0) or has no file gets its description rebuilt
            // from the current locations and element type; a saved attachment with a file keeps
            // its stored description.
            if (objDataAttachment.AttachmentId == 0 || objDataAttachment.FileName == "")
            {
                objDataAttachment.Description = FormatAttachmentDescription(objData.Location1, objData.Location2, objData.ElementType);
            }

            try
            {
                edFileName.Text = objDataAttachment.FileName;
                entDescription.Text = objDataAttachment.Description;

                // Collects garbage before and after swapping the image source, around the point
                // where the previous image is replaced.
                GC.Collect();

                // An empty file name clears the image rather than loading from a path.
                if (objDataAttachment.FileName != "")
                {
                    imgPhoto.Source = ImageSource.FromFile(objDataAttachment.FileName);
                }
                else
                {
                    imgPhoto.Source = null;
                }

                GC.Collect();
            }
            catch (Exception ex)
            {
                // Any exception while showing the photo is reported through an error alert instead
                // of propagating to the caller.
                UserInterface.Alert_ErrorMessage("ShowPhoto()", strClassName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Joins whichever locations are present and then the element type, e.g. "Block A", "Room
        /// 2", "Ceiling" gives "Block A - Room 2 - Ceiling", only "Room 2" gives "Room 2 -
        /// Ceiling", and no locations give "Photo - Ceiling".
        /// </summary>
        protected string FormatAttachmentDescription(string strLocation1, string strLocation2, string strElementType)
        {
            string strDescription = "";

            if (string.IsNullOrWhiteSpace(strLocation1) == false && string.IsNullOrWhiteSpace(strLocation2) == false)
            {
                strDescription = strLocation1 + " - " + strLocation2;
            }
            else if (string.IsNullOrWhiteSpace(strLocation1) == false)
            {
                strDescription = strLocation1;
            }
            else if (string.IsNullOrWhiteSpace(strLocation2) == false)
            {
                strDescription = strLocation2;
            }
            else
            {
                strDescription = "Photo";
            }

            // The element type is appended even when it is empty, so blank locations and a blank
            // element type give "Photo - ".
            strDescription = strDescription + " - " + strElementType;

            return strDescription;
        }

        /// <summary>
        /// Resets all five navigation buttons to the default colours and hides all five grids, then
        /// highlights the given button and shows the given grid, so one section is visible at a
        /// time.
        /// </summary>
        private void NavButtonClicked(Asbestos.PartIndex intIndex, ref ButtonEx btnNav, ref Grid objGridNew)
        {
            Color objColorColorBG = UserInterface.objColorBgButton;
            Color objColorColorFG = UserInterface.objColorFgButton;

            // Records the visible section in intPartIndex before the visual switch.
            intPartIndex = intIndex;

            btnNav1.TextColor = objColorColorFG;
            btnNav1.BackgroundColor = objColorColorBG;
            btnNav2.TextColor = objColorColorFG;
            btnNav2.BackgroundColor = objColorColorBG;
            btnNav3.TextColor = objColorColorFG;
            btnNav3.BackgroundColor = objColorColorBG;
            btnNav4.TextColor = objColorColorFG;
            btnNav4.BackgroundColor = objColorColorBG;
            btnNavPhoto.TextColor = objColorColorFG;
            btnNavPhoto.BackgroundColor = objColorColorBG;

            objGridAsbestos1.IsVisible = false;
            objGridAsbestos2.IsVisible = false;
            objGridAsbestos3.IsVisible = false;
            objGridAsbestos4.IsVisible = false;
            objGridPhoto.IsVisible = false;

            btnNav.TextColor = UserInterface.objColorFgSelected;
            btnNav.BackgroundColor = UserInterface.objColorBgSelected;
            objGridNew.IsVisible = true;


        }

        /// <summary>
        /// A parameterless wrapper so that code such as the item-tap handler can open section one
        /// without supplying event arguments.
        /// </summary>
        protected void btnNav1_Clicked()
        {
            NavButtonClicked(Asbestos.PartIndex.Part1, ref btnNav1, ref objGridAsbestos1);
        }

        protected void btnNav1_OnButtonClicked(object sender, EventArgs e)
        {
            btnNav1_Clicked();
        }

        protected void btnNav2_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(Asbestos.PartIndex.Part2, ref btnNav2, ref objGridAsbestos2);
        }

        protected void btnNav3_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(Asbestos.PartIndex.Part3, ref btnNav3, ref objGridAsbestos3);
        }

        protected void btnNav4_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(Asbestos.PartIndex.Part4, ref btnNav4, ref objGridAsbestos4);
        }

        protected void btnNavPhoto_OnButtonClicked(object sender, EventArgs e)
        {
            NavButtonClicked(Asbestos.PartIndex.Photo, ref btnNavPhoto, ref objGridPhoto);
        }

        protected void btnSampleID_OnButtonClicked(object sender, EventArgs e)
        {
            // GetSampleID receives the record by reference, so objData may be changed or replaced
            // before the entry is refreshed from it.
            objModule.GetSampleID(ref objData, true);
            entSampleID.Text = objData.SampleID;
        }

        protected async void btnSurveyType_OnButtonClicked(object sender, EventArgs e)
        {
            string strTarget = objData.SurveyType;
            string strMsg;

            // The record's current survey type is passed as the highlighted choice among the three
            // survey types.
            strMsg = await UserInterface.ActionSheet_SelectBulleted("SELECT THE SURVEY TYPE", strTarget, "Management", "Demolition and Refurbishment", "Re-Inspection");

            // Only a valid choice updates both the button and the record, so cancelling leaves
            // both as they were.
            if (UserInterface.IsActionValid(strMsg) == true)
            {
                btnSurveyType.Text = strMsg;
                objData.SurveyType = strMsg;
            }
        }
    }
}
