/*
 * Holds the state and controls for the MPS module page, plus the hooks that link it to the app's
 * shared pages. Each time the page appears, it records itself in the static UserInterface
 * references. When it disappears, it clears only the general ModulePage reference and keeps
 * ModulePage_MPS. Two helpers pass changes to other pages. RefreshDetailPage reloads the detail
 * page's photo view when General.PhotoListRefresh is set. AddressListRefresh_SelectedItem marks
 * the master page's selected address row for refresh, but only when that list shows stats or a
 * schedule.
 */
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core.Modules;
using DralaVio.ViewModels;
using SignaturePad.Forms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace DralaVio.Pages
{
    public partial class ModuleMPSPage : ContentPage
    {
        #region " ---------------- CONSTANTS ----------------- "

        /// <summary>
        /// Passed as the class-name argument to UserInterface.Alert_ErrorMessage so that error
        /// reports name this page. Because it is public and const, its value is compiled into any
        /// code that reads it.
        /// </summary>
        public const string strClassName = "ModuleMPSPage.xaml.cs";

        #endregion

        #region " ------------------ MODULES ----------------- "

        /// <summary>
        /// Module object for this page; the field stays null until something assigns it.
        /// </summary>
        private MPS objModule;

        #endregion

        #region " ------------- PRIVATE PROPERTIES ---------- "

        /// <summary>
        /// Survey type currently in use by the page; it starts null.
        /// </summary>
        private EntityMPS_LUT_SurveyType CurrentSurveyType { get; set; }

        #endregion

        #region " ------------- PRIVATE VARIABLES ------------ "

        // CONSTANTS
        private const string strShowHouse = "House";
        /// <summary>
        /// Fixed text values; any code that compares against them or displays them sees exactly
        /// these literals, so editing one changes every place that uses it.
        /// </summary>
        private const string strShowBungalow = "Bungalow";
        private const string strShowFlatBottomFloor = "Flat - Bottom Floor";
        private const string strShowFlatMidFloor = "Flat - Mid Floor";
        private const string strShowFlatTopFloor = "Flat - Top Floor";
        private const string strShowFlatAllFloors = "Flat - All Floors";
        private const string strShowHMO = "HMO";
        private const string strShowParkHome = "Park Home";
        private const string strShowBlock = "Block";
        private const string strShowAllAttributes = "ALL Attributes";
        private const string strShowPropertyAttributes = "Property Attributes";
        private const string strShowMaintenance = "Building Components";
        private const string strShowNROSH = "National Register of Social Housing (NROSH)";
        private const string strShowRecorded = "Recorded Attributes";
        private const string strShowNotRecorded = "Unrecorded Attributes";
        private const string strShowNonCore = "Non-Core Attributes";
        private const string strShowInvalid = "Missing Attributes";
        private const string strShowGroup_General = "General Information";
        private const string strShowGroup_BathroomWC = "Bathroom/WC";
        private const string strShowGroup_Kitchen = "Kitchen";
        private const string strShowGroup_RoofFabric = "Roof Fabric";
        private const string strShowGroup_RoofSpace = "Roof Space";
        private const string strShowGroup_Services = "Services";
        private const string strShowExternalAttributes = "ALL Exterior Attributes";
        private const string strShowInternalAttributes = "ALL Interior Attributes";
        private const string strShowComponent_Wall = "Walls";
        private const string strShowComponent_Door = "Doors";
        private const string strShowComponent_Window = "Windows";
        private const string strShowComponent_Chimney = "Chimney";
        private const string strShowComponent_HeatingSystem = "Heating System";

        /// <summary>
        /// The only integer size in this block; the sizes after it are doubles, so they can be
        /// assigned directly to double-typed layout properties such as WidthRequest.
        /// </summary>
        private const int intWidthCommandButtons = 110;
        private const double dblWidthListView = 275;
        private const double dblWidthFind = 70;
        private const double dblWidthLabel = 175;
        /// <summary>
        /// The H and P variants are two widths for the same long entry field (550 and 295); the
        /// names are kept as they stand.
        /// </summary>
        private const double dblWidthEntryLongH = 550;
        private const double dblWidthEntryLongP = 295;
        private const double dblWidthEntryShort = 200;
        private const double dblWidthFilter = 240;
        private const double dblWidthDataButton = 70;
        private const double dblWidthPhotoButton = 50;
        /// <summary>
        /// Spacing values, in the same layout units as the widths above.
        /// </summary>
        private const double dblColSpacing = 5;
        private const double dblRowSpacingPhoto = 6;
        private const double dblColSpacingPhoto = 5;
        /// <summary>
        /// Opacity values lie in the 0 to 1 range: 0 is fully transparent, 0.25 is faint and 0.75
        /// is mostly opaque.
        /// </summary>
        private const double dblOpacitySemi = 0.25;
        private const double dblOpacityNone = 0;
        private const double dblOpacitySelected = 0.75;
        /// <summary>
        /// Fixed string key; it is a constant, so any lookup that uses it matches only this exact
        /// text.
        /// </summary>
        private const string strKeyElevations = "MPS_Elevations";

        /// <summary>
        /// Both flags start false and stay false until code sets them.
        /// </summary>
        private bool bInitialized;
        private bool bPageSizeChanged;
        /// <summary>
        /// Starts at the Unknown member of the MPS.InputType enum, so no input type is chosen until
        /// one is assigned.
        /// </summary>
        private DralaVio.Core.Modules.MPS.InputType intInputType = DralaVio.Core.Modules.MPS.InputType.Unknown;
        /// <summary>
        /// Starts at -1, which lies outside any zero-based index, so it cannot match a real row
        /// before it is set.
        /// </summary>
        private int intRow = -1;
        /// <summary>
        /// Both counters start at zero.
        /// </summary>
        private int intCountMatching;
        private int intCountRecorded;
        /// <summary>
        /// Visibility flags for the page's panels; all start false.
        /// </summary>
        private bool bPropertyAttributeVisible;
        private bool bMaintenanceVisible;
        private bool bSignatureVisible;
        private bool bPhotoVisible;
        private bool bBlankVisible;

        /// <summary>
        /// Stays null until an item is assigned, so code that reads it must allow for null.
        /// </summary>
        private MPSCellData objSelectedItem;
        /// <summary>
        /// Numeric state that starts at zero.
        /// </summary>
        private int intNumPhotos;
        private double dblUnitCost;

        // COMMON
        private StackLayout objStackLayoutMain;
        private StackLayout objStackLayoutLeft;
        private ScrollView objScrollViewContent;
        private StackLayout objStackLayoutContent;
        private StackLayout objStackLayoutRight;

        private ToolbarItem objShowHouseExternalSeparator;
        private ToolbarItem objShowHouseExternal;
        private ToolbarItem objShowHouseInternalSeparator;
        private ToolbarItem objShowHouseInternal;
        private ToolbarItem objSettings;
        private ToolbarItem objShowEEMUserGuide;

        private Grid objGridListView;
        private Grid objGridHeader;
        private Grid objGridPropertyAttribute;
        private Grid objGridSignature;
        private Grid objGridMaintenance;
        private Grid objGridPhoto;
        private Grid objGridHouse;
        private Grid objGridBlank;
        private Grid objGridFooter;

        private ButtonEx btnPropertyType;
        private ButtonEx btnElevations;

        private ButtonEx btnFilter;
        private ButtonEx btnFind;
        private ListView lvAttributes;
        /// <summary>
        /// ObservableCollection raises change notifications, so a ListView bound to it updates when
        /// groups are added or removed.
        /// </summary>
        private ObservableCollection<MPSGroupData> lstGroupsLV;
        private Label lblCountMatching;
        private Label lblCountRecorded;
        private ButtonEx btnData;
        private ButtonEx btnPhoto1;
        private ButtonEx btnPhoto2;
        private ButtonEx btnPhoto3;
        private ButtonEx btnPhoto4;
        private ButtonEx btnPhoto5;
        private ButtonEx btnPhoto6;
        private ButtonEx btnPhoto7;
        private ButtonEx btnPhoto8;
        private ButtonEx btnPhoto9;
        private ButtonEx btnPhoto10;

        private Label lblHeaderPropertyAttribute;
        private Label lblHeaderPropertyAttributeId;
        private LabelEx lblAttribute;
        private EntryEx entAttribute;
        private LabelEx lblValue;
        private LabelEx lblValueNote;
        private ButtonEx btnValueVR;
        private EntryEx entValue;
        private ButtonEx btnValuePreset;
        private EditorEx edValue;
        private DatePickerEx dpValue;
        private ButtonEx btnToday;
        private Switch swValue;
        private ButtonEx btnValue;
        private LabelEx lblComments;
        private ButtonEx btnCommentsVR;
        private EditorEx edComments;
        private LabelEx lblSpecialInstructions;

        private Label lblHeaderSignature;
        private LabelEx lblSignatureDeclaration;
        private LabelEx lblSignature;
        private BoxView objSignatureShading;
        private SignaturePadView objSignaturePad;
        private ImageEx imgSignature;
        private ButtonEx btnClearSignature;

        private LabelEx lblValueNew;
        private ButtonEx btnValueNew;
        private LabelEx lblAction;
        private EntryEx entAction;
        private LabelEx lblCondition;
        private ButtonEx btnCondition;
        private LabelEx lblPriority;
        private ButtonEx btnPriority;
        private LabelEx lblUOM;
        private EntryEx entUOM;
        private LabelEx lblQuantity;
        private ButtonEx btnQuantityVR;
        private EntryEx entQuantity;
        private ImageEx imgQuantityCalc;
        private LabelEx lblCost;
        private EntryEx entCost;
        private LabelEx lblLife;
        private EntryEx entLife;
        private LabelEx lblActionDate;
        private DatePickerEx dpActionDate;
        private LabelEx lblCompleted;
        private Switch swCompleted;
        private BoxView objShadingCalc;
        private ButtonEx btnCalc0;
        private ButtonEx btnCalc1;
        private ButtonEx btnCalc2;
        private ButtonEx btnCalc3;
        private ButtonEx btnCalc4;
        private ButtonEx btnCalc5;
        private ButtonEx btnCalc6;
        private ButtonEx btnCalc7;
        private ButtonEx btnCalc8;
        private ButtonEx btnCalc9;
        private ButtonEx btnCalcDecimalPoint;
        private ButtonEx btnCalcEquals;
        private ButtonEx btnCalcPlus;
        private ButtonEx btnCalcMinus;
        private ButtonEx btnCalcMultiply;
        private ButtonEx btnCalcDivide;
        private ButtonEx btnCalcClear;

        private Label lblHeaderPhoto;
        private Label lblFileName;
        private EditorEx edFileName;
        private Label lblDescription;
        private EntryEx entDescription;
        private ButtonEx btnDescriptionPreset;
        private ButtonEx btnDescriptionSave;
        private ButtonEx btnDescriptionDelete;
        private ButtonEx btnCamera;
        private ButtonEx btnSelectPhoto;
        private ButtonEx btnSelectFile;
        private FrameEx fraPhoto;
        private ImageEx imgPhoto;

        /// <summary>
        /// Attachment list; it is null until assigned, not an empty list.
        /// </summary>
        private List<EntityMPS_DT_Attachment> lstAttachment;

        private FrameEx fraHouseExternal;
        private ImageEx imgHouseExternal;
        /// <summary>
        /// Separate overlay lists for the external and internal house images; each starts null.
        /// </summary>
        private List<BoxViewEx> lstOverlayExternal;
        private FrameEx fraHouseInternal;
        private ImageEx imgHouseInternal;
        private List<BoxViewEx> lstOverlayInternal;
        private TapGestureRecognizer objTap;
        private LabelEx lblShowHouseOverlays;
        private Switch swShowHouseOverlays;

        private ButtonEx btnGeneralInfo;

        private ButtonEx btnNROSH;
        private ButtonEx btnAllAttributes;
        private ButtonEx btnPropertyAttributes;
        private ButtonEx btnMaintenance;
        private ButtonEx btnRecorded;
        private ButtonEx btnNotRecorded;
        private ButtonEx btnNonCore;

        private ButtonEx btnSave;
        private ButtonEx btnDelete;
        private ButtonEx btnValidateSurvey;

        private ButtonEx btnInsert;
        private ButtonEx btnImport;

        private ActivityIndicator objIndicator;
        private Label lblStatus;

        // HELP
        private StackLayout objStackLayoutHelpHide;
        private StackLayout objStackLayoutHelpLeft;

        private ScrollView objScrollViewHelpContent;
        private StackLayout objStackLayoutHelpContent;
        private StackLayout objStackLayoutHelpRight;

        private Grid objGridHelpHide;
        private Grid objGridHelpTOC;
        private Grid objGridHelpTitle;
        private Grid objGridHelpContent;
        private Grid objGridHelpStatus;

        private Label lblHelpTOC;
        private ListView lvHelpTOC;
        /// <summary>
        /// Table-of-contents items for the help panel; an ObservableCollection, so a bound list
        /// view follows its changes.
        /// </summary>
        private ObservableCollection<HelpTOCCellData> lstHelpTOC;
        private ButtonEx btnHelpTOC;
        private ButtonEx btnHelpFind;
        private ButtonEx btnHelpSpeek;
        private ButtonEx btnHelpSpeekFinish;
        private ButtonEx btnHelpHome;
        private ButtonEx btnHelpPrev;
        private ButtonEx btnHelpNext;
        private EntryEx entHelpFind;
        private WebView wvHelp;
        private LabelEx lblStatusWeb;

        // MODEL
        private BoxViewEx objOverlayModel;
        private LabelEx lblWidth;
        private LabelEx lblHeight;
        private LabelEx lblTranslationX;
        private LabelEx lblTranslationY;
        private LabelEx lblRotation;
        private LabelEx lblRotationX;
        private LabelEx lblAnchorX;
        private LabelEx lblRotationY;
        private LabelEx lblAnchorY;
        private Slider slModel;
        private EntryEx entModel;

        #endregion

        #region " ------------- EVENT HANDLERS -------------- "

        /// <summary>
        /// Calls the base method first, then registers this instance, so code reached through
        /// UserInterface can find the visible page.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Sets the MPS-specific reference as well as the general one. Only the general one is
            // cleared later, so ModulePage_MPS still points at this page after it disappears.
            UserInterface.ModulePage_MPS = this;
            UserInterface.ModulePage = this;
        }

        /// <summary>
        /// Calls the base method first, then clears the general module-page reference. This stops
        /// code from treating a hidden page as the current one.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // ModulePage_MPS is left as it is on purpose in this method, so callers that need the
            // MPS page can still reach it.
            UserInterface.ModulePage = null;
        }

        /// <summary>
        /// Does nothing unless General.PhotoListRefresh is true. When it is, the method clears the
        /// detail page's photo selection and then reruns that page's appearing logic, so the reload
        /// begins with nothing selected.
        /// </summary>
        protected void RefreshDetailPage()
        {
            if (General.PhotoListRefresh)
            {
                // Any exception is caught here, including a NullReferenceException if
                // UserInterface.DetailPage is null. The error is shown as an alert instead of
                // stopping the caller.
                try
                {
                    // Runs before OnAppearing_Execute, so the detail page rebuilds its state
                    // without a photo still selected.
                    UserInterface.DetailPage.UnselectPhoto();
                    UserInterface.DetailPage.OnAppearing_Execute();
                }
                catch (Exception ex)
                {
                    // Reports the method name, this class's name and the exception's message and
                    // stack trace.
                    UserInterface.Alert_ErrorMessage("RefreshDetailPage()", strClassName, ex.Message, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Acts only when the address list shows stats or a schedule. If neither option is on, the
        /// method does nothing, so it is cheap to call after any change.
        /// </summary>
        protected void AddressListRefresh_SelectedItem()
        {
            if (General.AddressListShowStats || General.AddressListShowSchedule)
            {
                // Set before the null check, so the refresh request is kept even when no master
                // page exists yet.
                General.AddressListRefresh_SelectedItem = true;

                // The master page may not exist, so the refresh call is made only when the
                // reference is non-null. No exception handling wraps this call.
                if (UserInterface.MasterPage != null)
                {
                    UserInterface.MasterPage.lvAddressList_RefreshSelectedItem();
                }
            }
        }

        #endregion
    }
}
