/*
 * Holds the layout constants and the control, data and state fields of an asbestos assessment
 * page: a list view with a filter and match count, navigation buttons for four numbered assessment
 * grids plus a photo grid, New/Save/Delete/Copy commands and a footer. While the page is visible
 * it registers itself on the static UserInterface holder. OnAppearing stores the page in both
 * UserInterface.ModulePage_ARA and UserInterface.ModulePage. OnDisappearing clears only
 * ModulePage, so ModulePage_ARA keeps pointing at this page after it leaves the screen.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Core.Modules;
using DralaVio.ViewModels;
using DralaVio.Common;
using DralaVio.Access.Entities;
using Microsoft.AppCenter.Crashes;

namespace DralaVio.Pages
{
    public partial class ModuleAsbestosPage : ContentPage
    {
        /// <summary>
        /// Public string constant naming the class; its text differs from this page's type name.
        /// </summary>
        public const string strClassName = "AsbestosPage.xaml.cs";

        /// <summary>
        /// Fixed caption text kept in one constant so every use shares the same spelling.
        /// </summary>
        private const string strShowAll = "ALL Assessments";

        /// <summary>
        /// Widths for navigation and command buttons, in Xamarin.Forms device-independent units.
        /// </summary>
        private const int intWidthNav = 90;
        private const int intWidthCommand = 100;

        /// <summary>
        /// Widths for the list view, the two long-entry variants (550 and 295), short entries and
        /// labels, in Xamarin.Forms device-independent units.
        /// </summary>
        private const double dblWidthListView = 275;
        private const double dblWidthEntryLongH = 550;
        private const double dblWidthEntryLongP = 295;
        private const double dblWidthEntryShort = 200;
        private const double dblWidthLabel = 175;

        /// <summary>
        /// Spacing for the data-entry grids.
        /// </summary>
        private const double dblRowSpacing = 4;
        private const double dblColSpacing = 5;

        /// <summary>
        /// The photo grid has its own spacing, with row spacing 6 against 4 for the other grids.
        /// </summary>
        private const double dblRowSpacingPhoto = 6;
        private const double dblColSpacingPhoto = 5;

        /// <summary>
        /// Module object, the asbestos record and the attachment record this page works on.
        /// </summary>
        private Asbestos objModule;
        private EntityAsbestos objData;
        private EntityAttachment objDataAttachment;
        /// <summary>
        /// Flags and a row counter held as page state between calls.
        /// </summary>
        private bool bInitialized;
        private bool bAppend;
        private int intRow;

        /// <summary>
        /// Value of the nested Asbestos.PartIndex type, kept alongside the five content grids and
        /// their matching navigation buttons.
        /// </summary>
        private Asbestos.PartIndex intPartIndex;

        /// <summary>
        /// Layout containers: a main stack, a left column, and a scrollable content stack between
        /// them and the right column.
        /// </summary>
        private StackLayout objStackLayoutMain;

        private StackLayout objStackLayoutLeft;

        private ScrollView objScrollViewContent;
        private StackLayout objStackLayoutContent;

        private StackLayout objStackLayoutRight;

        // menu placeholders
        private ToolbarItem objSettings;
        /// <summary>
        /// Toolbar items for glossary and help.
        /// </summary>
        private ToolbarItem objShowGlossary;
        private ToolbarItem objShowHelp;

        // List Entries
        private Grid objGridListView;
        /// <summary>
        /// Grids for navigation, the four numbered assessment sections, the photo section and the
        /// footer.
        /// </summary>
        private Grid objGridNav;
        private Grid objGridAsbestos1;
        private Grid objGridAsbestos2;
        private Grid objGridAsbestos3;
        private Grid objGridAsbestos4;
        private Grid objGridPhoto;
        private Grid objGridFooter;

        private ButtonEx btnFilter;
        private ListView lvAsbestos;
        /// <summary>
        /// When an ObservableCollection is set as a ListView's ItemsSource, adds and removes show
        /// in the list without the source being reset.
        /// </summary>
        private ObservableCollection<AsbestosCellData> lstAsbestos;
        /// <summary>
        /// Cell data for the row currently chosen in the list.
        /// </summary>
        private AsbestosCellData objSelectedItem;
        private Label lblCountMatching;
        private ButtonEx btnNav1;
        private ButtonEx btnNav2;
        private ButtonEx btnNav3;
        private ButtonEx btnNav4;
        private ButtonEx btnNavPhoto;
        /// <summary>
        /// Labels for the overall total and the factor shown beside the navigation buttons.
        /// </summary>
        private Label lblRATotal;
        private Label lblRAFactor;
        private ButtonEx btnNew;
        private ButtonEx btnSave;
        private ButtonEx btnDelete;

        private ButtonEx btnCopy;

        // Page Header Entries
        private Label lblHeaderAsbestos1;
        private Label lblSurveyType;
        private Label lblSampleType;
        private Label lblSampleID;
        private Label lblSampleResults;
        private Label lblLocation1;
        private Label lblLocation2;
        private Label lblElementType;
        private Label lblActionRequired;
        private Label lblAssessmentDate;
        private Label lblConsultantName;
        private Label lblSurveyorName;
        private Label lblActionTaken;
        private Label lblLastReviewDate;
        private Label lblNextReviewDate;
        private ButtonEx btnSurveyType;
        private ButtonEx btnSampleType;
        private EntryEx entSampleID;
        private ButtonEx btnSampleResults;
        private EntryEx entLocation1;
        private EntryEx entLocation2;
        private EntryEx entElementType;
        private EntryEx entActionRequired;
        private DatePickerEx dpAssessmentDate;
        private EntryEx entConsultantName;
        private EntryEx entSurveyorName;
        private EntryEx entActionTaken;
        private DatePickerEx dpLastReviewDate;
        private DatePickerEx dpNextReviewDate;
        private ButtonEx btnSampleID;
        private ButtonEx btnLocation1;
        private ButtonEx btnLocation2;
        private ButtonEx btnElementType;
        private ButtonEx btnActionRequired;
        private ButtonEx btnAssessmentDate;
        private ButtonEx btnActionTaken;
        private EntryEx entLastReviewDate;
        private EntryEx entNextReviewDate;
        private ButtonEx btnLastReviewDate;
        private ButtonEx btnNextReviewDate;

        /// <summary>
        /// Section 2 has four description rows, each with a button and a score entry, three note
        /// labels under the fourth row, and a total label.
        /// </summary>
        private Label lblHeaderAsbestos2;
        private Label lblMAColHeader1;
        private Label lblMAColHeader2;
        private Label lblMAColHeader3;
        private Label lblMADescription1;
        private Label lblMADescription2;
        private Label lblMADescription3;
        private Label lblMADescription4;
        private Label lblMADescription4Notes1;
        private Label lblMADescription4Notes2;
        private Label lblMADescription4Notes3;
        private ButtonEx btnMADescription1;
        private ButtonEx btnMADescription2;
        private ButtonEx btnMADescription3;
        private ButtonEx btnMADescription4;
        private EntryEx entMAScore1;
        private EntryEx entMAScore2;
        private EntryEx entMAScore3;
        private EntryEx entMAScore4;
        private Label lblMATotalPrompt;
        private Label lblMATotal;

        /// <summary>
        /// Section 3 has nine description rows under four sub-headers, each with a button and a
        /// score entry, and a total label.
        /// </summary>
        private Label lblHeaderAsbestos3;
        private Label lblPAColHeader1;
        private Label lblPAColHeader2;
        private Label lblPAColHeader3;
        private Label lblPASubHeader1;
        private Label lblPASubHeader2;
        private Label lblPASubHeader3;
        private Label lblPASubHeader4;
        private Label lblPADescription1;
        private Label lblPADescription2;
        private Label lblPADescription3;
        private Label lblPADescription4;
        private Label lblPADescription5;
        private Label lblPADescription6;
        private Label lblPADescription7;
        private Label lblPADescription8;
        private Label lblPADescription9;
        private ButtonEx btnPADescription1;
        private ButtonEx btnPADescription2;
        private ButtonEx btnPADescription3;
        private ButtonEx btnPADescription4;
        private ButtonEx btnPADescription5;
        private ButtonEx btnPADescription6;
        private ButtonEx btnPADescription7;
        private ButtonEx btnPADescription8;
        private ButtonEx btnPADescription9;
        private EntryEx entPAScore1;
        private EntryEx entPAScore2;
        private EntryEx entPAScore3;
        private EntryEx entPAScore4;
        private EntryEx entPAScore5;
        private EntryEx entPAScore6;
        private EntryEx entPAScore7;
        private EntryEx entPAScore8;
        private EntryEx entPAScore9;
        private Label lblPATotalPrompt;
        private Label lblPATotal;

        /// <summary>
        /// Section 4 holds the licensed-work switch, unit of measure, quantity, minimum and maximum
        /// unit and total cost estimates, and comments.
        /// </summary>
        private Label lblHeaderAsbestos4;
        private Label lblLicencedWork;
        private Label lblUOM;
        private Label lblQuantity;
        private Label lblUnitCostEstimatedMinimum;
        private Label lblUnitCostEstimatedMaximum;
        private Label lblTotalCostEstimatedMinimum;
        private Label lblTotalCostEstimatedMaximum;
        private Label lblComments;
        private Switch swLicencedWork;
        private ButtonEx btnUOM;
        private EntryEx entQuantity;
        private EntryEx entUnitCostEstimatedMinimum;
        private EntryEx entUnitCostEstimatedMaximum;
        private EntryEx entTotalCostEstimatedMinimum;
        private EntryEx entTotalCostEstimatedMaximum;
        private EditorEx edComments;
        private ButtonEx btnComments;

        /// <summary>
        /// Photo section: file name, description, gallery and camera buttons, and a framed image.
        /// </summary>
        private Label lblHeaderPhoto;
        private Label lblFileName;
        private EditorEx edFileName;
        private Label lblDescription;
        private EntryEx entDescription;
        private ButtonEx btnSelectPhoto;
        private ButtonEx btnCamera;
        private FrameEx fraPhoto;
        private ImageEx imgPhoto;

        /// <summary>
        /// Tap gesture recognizer held as a field so the page keeps a reference to it.
        /// </summary>
        private TapGestureRecognizer objTap;

        protected override void OnAppearing()
        {
            // The base call runs before the static references are set.
            base.OnAppearing();
            // Both static properties point to this page while it is shown, so other code can reach
            // the live page through them.
            UserInterface.ModulePage_ARA = this;
            UserInterface.ModulePage = this;
        }

        protected override void OnDisappearing()
        {
            // The base call runs before the static reference is cleared.
            base.OnDisappearing();
            // Only ModulePage is cleared; ModulePage_ARA still holds this page after it
            // disappears.
            UserInterface.ModulePage = null;
        }
    }
}
