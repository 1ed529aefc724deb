/*
 * Serves as the page for recording property attributes and building components. When it appears it
 * registers itself with UserInterface as both the property-attribute page and the current module
 * page. When it disappears it clears only the current-module reference. Its fields hold fixed
 * caption strings, layout sizes and references to the controls of a settings overlay, a calculator
 * keypad, a popup list, an attribute list, paired before/after field editors and a photo panel.
 * RefreshDetailPage asks the shared detail page to drop its photo selection and rerun its
 * appearing logic, but only when the photo list refresh flag is set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Switch = Xamarin.Forms.Switch;
using Plugin.FilePicker;
using Plugin.FilePicker.Abstractions;
using Rg.Plugins.Popup.Extensions;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Plugin.ExternalMaps;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SignaturePad.Forms;
using Plugin.Media;
using Plugin.Media.Abstractions;
using DralaVio.Common;
using DralaVio.Core;
using DralaVio.ViewModels;
using DralaVio.Access;
using DralaVio.Access.Entities;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

namespace DralaVio.Pages
{
    public partial class ModulePropertyAttributePage : ContentPage
    {
        /// <summary>
        /// Passed as the class-name argument to UserInterface.Alert_ErrorMessage, so error alerts
        /// raised here identify this page.
        /// </summary>
        public const string strClassName = "ModulePropertyAttributePage.xaml.cs";

        #region "Properties"

        /// <summary>
        /// Six upper-case caption constants. Because they are const, each is a fixed literal used
        /// wherever it is referenced.
        /// </summary>
        private const string strShowAllAttributes = "ALL ITEMS";
        private const string strShowPropertyAttributes = "ALL PROPERTY ATTRIBUTES";
        private const string strShowMaintenance = "ALL BUILDING COMPONENTS";
        private const string strShowRecorded = "ALL RECORDED ITEMS";
        private const string strShowNotRecorded = "ALL UNRECORDED ITEMS";
        private const string strShowNonCore = "ALL NON-CORE ITEMS";

        /// <summary>
        /// The H and P entry widths come in pairs that each differ by 280 units (830 − 550 and 575
        /// − 295). Resizing one member of a pair changes that gap unless its partner is changed
        /// too.
        /// </summary>
        private const double dblWidthListView = 275;
        private const double dblWidthFind = 70;
        private const double dblWidthLabel = 175;
        private const double dblWidthLabelShort = 150;
        private const double dblWidthBefore = 200;
        private const double dblWidthEntryLongH = 550;
        private const double dblWidthEntryLongH2 = 830;
        private const double dblWidthEntryLongP = 295;
        private const double dblWidthEntryLongP2 = 575;
        private const double dblWidthEntryShort = 200;
        private const double dblWidthFilter = 240;

        /// <summary>
        /// Spacing and button sizes are in Xamarin.Forms device-independent units, like the widths
        /// above.
        /// </summary>
        private const double dblLocationHeight = 20;

        private const double dblWidthDataButton = 70;
        private const double dblWidthPhotoButton = 50;
        private const double dblWidthSaveButton = 120;
        private const double dblWidthCopyButton = 120;
        private const double dblWidthDeleteButton = 120;

        private const double dblRowSpacing = 4;
        private const double dblColSpacing = 5;

        private const double dblRowSpacingPhoto = 6;
        private const double dblColSpacingPhoto = 5;
        private const int intHeightHeaderSpacer = 2;

        /// <summary>
        /// The single PropertyAttribute module object held by this page.
        /// </summary>
        private Core.Modules.PropertyAttribute objModule;
        /// <summary>
        /// Both flags start false for each new page instance.
        /// </summary>
        private bool IsCustomFilename = false;
        private bool bInitialized = false;
        /// <summary>
        /// Typed by the module's own InputType enum, so it can only hold values that the enum
        /// defines.
        /// </summary>
        private Core.Modules.PropertyAttribute.InputType intInputType;
        private int intRow;
        private int intCountMatching;
        private int intCountRecorded;
        private PropertyAttributeCellData objSelectedItem;
        private int intNumPhotos;
        private double dblUnitCost;

        /// <summary>
        /// Root absolute layout. An AbsoluteLayout lets the mask, settings, calculator and general
        /// views be positioned over other content.
        /// </summary>
        private AbsoluteLayout objAbsoluteLayoutMain;
        private ContentView objContentViewMask;
        private ContentView objContentViewSettings;
        private StackLayout objStackLayoutSettings;
        private Grid objGridSettings;
        private Grid objGridSettingsFooter;
        private Label lblSettingsHeader;
        private ButtonEx btnSettingsClose;
        private LabelEx lblSettingsOption1;
        private LabelEx lblSettingsOption2;
        private LabelEx lblSettingsOption3;
        private LabelEx lblSettingsOption4;
        private LabelEx lblSettingsOption5;
        private LabelEx lblSettingsOption6;
        private Switch swSettingsOption1;
        private Switch swSettingsOption2;
        private Switch swSettingsOption3;
        private Switch swSettingsOption4;
        private Switch swSettingsOption5;
        private Slider slSettingsOption6;
        private ButtonEx btnSettingsYes;
        private ButtonEx btnSettingsNo;

        /// <summary>
        /// Calculator keypad controls: digits 0 to 9, a decimal point, the four operators, equals,
        /// clear, backspace, and two close buttons, one of which is named for the background.
        /// </summary>
        private ContentView objContentViewCalc;
        private StackLayout objStackLayoutCalc;
        private Grid objGridCalc;
        private ButtonEx btnCalcClear;
        private ButtonEx btnCalcBackSpace;
        private ButtonEx btnCalcClose;
        private ButtonEx btnCalcCloseBackground;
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

        private ContentView objContentViewGeneral;
        private StackLayout objStackLayoutGeneral;
        private Grid objGridGeneral;
        private Label lblGeneralHeader;
        private ButtonEx btnGeneralClose;
        /// <summary>
        /// The popup list's rows are PopupMenuCellData items held in an ObservableCollection. A
        /// ListView using that collection as its ItemsSource updates on adds and removes without
        /// the source being reassigned.
        /// </summary>
        private ListView lvGeneral;
        private ObservableCollection<PopupMenuCellData> lstGeneral;
        private ButtonEx btnGeneralCancel;

        private StackLayout objStackLayoutMain;

        private StackLayout objStackLayoutLeft;
        private ScrollView objScrollViewContent;
        private StackLayout objStackLayoutContent;

        private StackLayout objStackLayoutRight;

        private ToolbarItem objShowItemList;
        private ToolbarItem objSettings;
        private ToolbarItem objShowHelp;

        private Grid objGridListView;
        private Grid objGridNav;
        private Grid objGridPropertyAttribute;
        private Grid objGridMaintenance;
        private Grid objGridPhoto;
        private Grid objGridBlank;
        private Grid objGridFooter;

        private ButtonEx btnFilter;
        private ButtonEx btnFind;

        private ListView lvAttributes;
        /// <summary>
        /// Attribute list data is grouped as PropertyAttributeGroupData. The two labels below sit
        /// beside this list and the intCountMatching and intCountRecorded fields.
        /// </summary>
        private ObservableCollection<PropertyAttributeGroupData> lstGroupsLV;
        private Label lblCountMatching;
        private Label lblCountRecorded;

        private ButtonEx btnData;
        /// <summary>
        /// Ten photo buttons are declared individually, from btnPhoto1 to btnPhoto10, rather than
        /// held in a collection.
        /// </summary>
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
        private Label lblHeaderPropertyAttributeMode;
        private Label lblHeaderName;
        private Label lblHeaderBefore;
        private Label lblHeaderAfter;

        /// <summary>
        /// Most fields come as a label, a "_Before" control and a current control of the same kind.
        /// Value is the exception: it has an entry, an editor, a date picker and a button as
        /// alternative editors, plus a VR button. Quantity also has a VR button and a calculator
        /// image.
        /// </summary>
        private LabelEx lblLocation;
        private ButtonEx btnLocation_Before;
        private ButtonEx btnLocation;
        private LabelEx lblAttribute;
        private EntryEx entAttribute_Before;
        private EntryEx entAttribute;
        private LabelEx lblValue;
        private ButtonEx btnValueVR;
        private ButtonEx btnValue_Before;
        private EntryEx entValue;
        private EditorEx edValue;
        private DatePickerEx dpValue;
        private ButtonEx btnValue;
        private LabelEx lblValueNew;
        private ButtonEx btnValueNew_Before;
        private ButtonEx btnValueNew;
        private LabelEx lblAction;
        private EntryEx entAction_Before;
        private EntryEx entAction;
        private LabelEx lblCondition;
        private ButtonEx btnCondition_Before;
        private ButtonEx btnCondition;
        private LabelEx lblPriority;
        private ButtonEx btnPriority_Before;
        private ButtonEx btnPriority;
        private LabelEx lblUOM;
        private EntryEx entUOM_Before;
        private EntryEx entUOM;
        private LabelEx lblQuantity;
        private ButtonEx btnQuantityVR;
        private ButtonEx btnQuantity_Before;
        private EntryEx entQuantity;
        private ImageEx imgQuantityCalc;
        private LabelEx lblCost;
        private EntryEx entCost_Before;
        private EntryEx entCost;
        private LabelEx lblLife;
        private EntryEx entLife_Before;
        private EntryEx entLife;
        private LabelEx lblActionDate;
        private DatePickerEx dpActionDate_Before;
        private DatePickerEx dpActionDate;
        private ButtonEx btnActionDate;
        private LabelEx lblCompleted;
        private Switch swCompleted_Before;
        private Switch swCompleted;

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
        private FrameEx fraPhoto;
        private ImageEx imgPhoto;

        /// <summary>
        /// Attachments are EntityAttachment records in a plain List, so changing it raises no
        /// change notifications.
        /// </summary>
        private List<EntityAttachment> lstAttachment;
        private TapGestureRecognizer objTap;
        private ButtonEx btnSelectAll;
        private ButtonEx btnUnselectAll;

        private ButtonEx btnSave;
        private ButtonEx btnNew;
        private ButtonEx btnDelete;

        private ActivityIndicator objIndicator;
        private Label lblStatus;

        #endregion "Properties"

        #region "Events"

        /// <summary>
        /// The base call runs first. This page is then stored in both ModulePage_PA and ModulePage,
        /// so code reaching either static sees this instance.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            UserInterface.ModulePage_PA = this; 
            UserInterface.ModulePage = this;
        }

        /// <summary>
        /// Only ModulePage is cleared here. ModulePage_PA keeps pointing at this page after it
        /// disappears, until another OnAppearing replaces it.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            UserInterface.ModulePage = null;
        }
        #endregion "Events"

        #region "Methods"

        /// <summary>
        /// Does nothing unless the PhotoListRefresh flag compares equal to true. This method does
        /// not reset the flag, so repeated calls keep refreshing while it stays set.
        /// </summary>
        protected void RefreshDetailPage()
        {
            if (Core.Modules.General.PhotoListRefresh == true)
            {
                try
                {
                    // Clearing the photo selection first means OnAppearing_Execute then runs with
                    // no selected photo. If this call throws, the rerun below is skipped.
                    UserInterface.DetailPage.UnselectPhoto();

                    // Reruns the detail page's appearing logic directly, without navigation, so it
                    // reloads its state in place.
                    UserInterface.DetailPage.OnAppearing_Execute();
                }
                catch (Exception ex)
                {
                    // Any exception, including a NullReferenceException when
                    // UserInterface.DetailPage is null, is caught and shown as an alert with the
                    // method name, this class's name, the message and the stack trace. The caller
                    // never sees the failure.
                    UserInterface.Alert_ErrorMessage("RefreshDetailPage()", strClassName, ex.Message, ex.StackTrace);
                }
            }
        }
        #endregion "Methods"
    }
}
