/*
 * Builds and runs a three-tab Xamarin.Forms page for editing one property. The tabs cover its
 * address, its survey details and its property groupings, backed by a Core.Address module and the
 * Lifespan database tables. The constructor builds all three content grids up front, but only one
 * is shown at a time inside a scroll view, and the navigation buttons swap which grid is the
 * single child of the content stack. GetData loads the address entity and the survey values, which
 * are stored as property attributes and as a Survey Type property location, keeps a baseline copy,
 * and ShowData pushes them into the controls. Saving runs SetData, ValidateData and SaveData in
 * that order, writing the address through the module and then only the survey values and group
 * choices that changed. Several values are shared through static UserInterface and General
 * members, such as the current module page, consultant defaults and the group selection read back
 * in the list view's PropertyChanged handler.
 */
namespace DralaVio.Pages
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    using DralaVio.Access;
    using DralaVio.Access.Entities;
    using DralaVio.Common;
    using DralaVio.Core;
    using DralaVio.Core.Modules;
    using DralaVio.ViewModels;

    public partial class AddressPage : ContentPage, IAddressMatchObserver
    {
        public const string strClassName = "AddressPage.xaml.cs";

        /// <summary>
        /// Widths in device-independent units used by the grid builders. dblWidthLabel sets the
        /// fixed first column of the address and survey grids. The UPRN and postcode widths also
        /// drive the TranslationX offsets that place the inline buttons just right of their
        /// entries.
        /// </summary>
        private const double dblWidthLabel = 200;
        private const double dblWidthEntry = 500;
        private const double dblWidthPicker = 500;
        private const double dblWidthEntry_UPRN = 250;
        private const double dblWidthEntry_Postcode = 250;
        private const double dblWidthListView = 700;

        /// <summary>
        /// Value type holding the survey fields, which are kept as property attributes and a
        /// property location rather than on the address entity. Being a struct, each copy held in a
        /// field is independent, so edits to the working copy never reach the baseline.
        /// </summary>
        private struct SurveyDetails
        {
            /// <summary>
            /// objSurveyDate holds the parsed date used to fill the picker. strSurveyDate is filled
            /// only by SetData, as the picker date in dd/MM/yyyy form, and is the text that is
            /// validated and saved.
            /// </summary>
            public DateTime objSurveyDate;
            public string strSurveyDate;
            /// <summary>
            /// Id of the existing PropertyLocation row for the survey type, written through a ref
            /// by FindPropertyLocation. A value of 0 means no row was found, which makes
            /// SavePropertyLocation insert a row instead of updating one.
            /// </summary>
            public int intSurveyType_PropertyLocationId;
            public string strSurveyType;
            public string strConsultantName;
            public string strSurveyorName;
            public string strSurveyorNotes;
            /// <summary>
            /// Loaded from the Cloned From attribute and shown only in a disabled entry; SaveData
            /// never writes it.
            /// </summary>
            public string strClonedFrom;
        }

        /// <summary>
        /// objSurveyDetails holds the working values and objSurveyDetails_Original the snapshot
        /// taken in GetData. SaveData writes a survey attribute or location only where the two
        /// strings differ.
        /// </summary>
        private SurveyDetails objSurveyDetails;
        private SurveyDetails objSurveyDetails_Original;

        /// <summary>
        /// objModule supplies the property Id that keys every attribute and location query in this
        /// class, and loads and saves the EntityAddress held in objData.
        /// </summary>
        private Core.Address objModule;
        private EntityAddress objData;
        private bool bInitialized;

        /// <summary>
        /// Records which of the three tabs was chosen last; it is set only by NavButtonClicked.
        /// </summary>
        private PropertyAddress.PartIndex intPartIndex;

        // -------------------------
        // Master Layout Containers
        // -------------------------
        private StackLayout objStackLayoutMain;
        /// <summary>
        /// objStackLayoutContent always holds exactly one child, the grid of the active tab.
        /// NavButtonClicked relies on this by removing index 0 before adding the newly chosen grid.
        /// </summary>
        private StackLayout objStackLayoutContent;
        private ScrollView objScrollViewContent;
        private ToolbarItem objShowHelp;

        private Grid objGridNav;
        private Grid objGridContent1;
        private Grid objGridContent2;
        private Grid objGridContent3;
        private Grid objGridFooter;

        private ButtonEx btnNav1;
        private ButtonEx btnNav2;
        private ButtonEx btnNav3;

        /// <summary>
        /// Row cursor shared by the layout code in the constructor. It is reset to 0 before each
        /// grid is filled, so the rows it reaches must stay in step with the comments in that
        /// grid's RowDefinitions list.
        /// </summary>
        private int intRow;

        // --------------------
        // AddressPage Controls
        // --------------------
        private Label lblHeaderAddressDetails;

        private Label lblUPRN;
        private EntryEx entUPRN;

        private Label lblGovUPRN;
        private EntryEx entGovUPRN;
        private ButtonEx btnGovAddressMatch;

        private Label lblAddress1;
        private EntryEx entAddress1;

        private Label lblAddress2;
        private EntryEx entAddress2;

        private Label lblAddress3;
        private EntryEx entAddress3;

        private Label lblAddress4;
        private EntryEx entAddress4;

        private Label lblPostcode;
        private EntryEx entPostcode;

        // ------------------------
        // Survey Controls
        // ------------------------
        private Label lblHeaderSurveyDetails;

        private Label lblSurveyType;
        private ButtonEx btnSurveyType;

        private Label lblSurveyDate;
        private DatePickerEx dpSurveyDate;
        private ButtonEx btnSurveyDate;

        private Label lblConsultantName;
        private EntryEx entConsultantName;

        private Label lblConsultantTelephone;
        private EntryEx entConsultantTelephone;

        private Label lblConsultantEmail;
        private EntryEx entConsultantEmail;

        private Label lblSurveyorName;
        private EntryEx entSurveyorName;

        private Label lblSurveyorNotes;
        private ButtonEx btnSurveyorsNotes;
        private EditorEx edSurveyorNotes;

        private LabelEx lblClonedFrom;
        private EntryEx entClonedFrom;

        // ---------------------------
        // Property Groupings Controls
        // ---------------------------
        private Label lblHeaderPropertyGroupings;
        private ListView lvPropertyGroupings;
        /// <summary>
        /// Items bound to lvPropertyGroupings. Because the collection is observable, the Clear and
        /// Add calls in lvPropertyGroupings_Fill update the list view without reassigning
        /// ItemsSource. Each item carries both its loaded and its current location, which lets
        /// SaveData tell which groups changed.
        /// </summary>
        private ObservableCollection<PropertyGroupingsCellData> lstPropertyGroupings;

        // -----------
        // Footer(s)
        // -----------
        private ButtonEx btnSave;
        private ButtonEx btnCancel;
        private Label lblStatus;

        /// <summary>
        /// Registers this page as the static UserInterface.ModulePage while it is on screen, and
        /// OnDisappearing clears it. Pushing AddressMatchPage therefore clears the reference, and
        /// returning to this page sets it again.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            UserInterface.ModulePage = this;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            UserInterface.ModulePage = null;
        }


        /// <summary>
        /// Builds the whole page in code: toolbar, navigation grid, three content grids and footer,
        /// and then loads data. Only the address grid is placed in the content stack at first; the
        /// survey and groupings grids are built now and swapped in later by the navigation buttons.
        /// IsBusy stays true until the data and the groupings list have been loaded.
        /// </summary>
        public AddressPage(Core.Address module)
        {
            // Common height given to every single-line entry and to the date picker, so that the
            // label and control rows line up.
            int intHeightRequest = 46;

            // The initialization control takes care of the design layout, using Xamarin Designer
            InitializeComponent();

            this.IsBusy = true;

            this.BindingContext = module;

            this.objModule = module;

            DralaVio.Common.UserInterface.ModulePage = this;

            // Show Appropriate Title
            if (this.objModule.Id == 0)
            {
                // An Id of 0 marks a property that has not yet been saved, so the title shows NEW;
                // any other Id shows EDIT.
                this.Title = "Property Details (NEW)";
            }
            else
            {
                this.Title = "Property Details (EDIT)";
            }

            // Create the Toolbar
            // 01. Right Padder
            ToolbarItem objShowRightPadder = new ToolbarItem
            {
                Text = "|"
            };
            // A toolbar item whose text is a single bar, added ahead of Help to act as a spacer
            // beside it.
            this.ToolbarItems.Add(objShowRightPadder);

            // 02. Help
            this.objShowHelp = new ToolbarItem
            {
                Text = "Help",
                Command = new Command(this.ShowHelp_Clicked)
            };
            this.ToolbarItems.Add(this.objShowHelp);


            // :::::::::::
            // Nav Control
            // :::::::::::
            this.objGridNav = new Grid
            {
                VerticalOptions = LayoutOptions.Start,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(Device.OnPlatform<int>(54, 54, 54), GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(250, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(250, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(250, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                },
                BackgroundColor = UserInterface.objColorBgHeader,
                RowSpacing = Device.OnPlatform<int>(2, 2, 2),
                ColumnSpacing = Device.OnPlatform<int>(2, 3, 3),
                Padding = new Thickness(Device.OnPlatform<int>(2, 3, 3), 0, 10, 0)
            };

            // The nav grid has one 54-unit button row and a 1-unit separator row. Its three
            // 250-unit columns match the width passed to CreateButtonNav, and the star column
            // takes whatever width remains.
            this.intRow = 0;

            // btnNav1 is created with true and keeps its default background. The other two buttons
            // pass false and take objColorBgStatus, the colour NavButtonClicked uses for inactive
            // tabs, which matches objGridContent1 being the grid shown first.
            this.btnNav1 = UserInterface.CreateButtonNav("Address Details", true, 250);
            this.btnNav1.FontSize = 18;
            this.btnNav1.Clicked += this.btnNav1_OnButtonClicked;
            this.objGridNav.Children.Add(this.btnNav1, 0, this.intRow);

            this.btnNav2 = UserInterface.CreateButtonNav("Survey Details", false, 250);
            this.btnNav2.BackgroundColor = UserInterface.objColorBgStatus;
            this.btnNav2.FontSize = 18;
            this.btnNav2.Clicked += this.btnNav2_OnButtonClicked;
            this.objGridNav.Children.Add(this.btnNav2, 1, this.intRow);

            this.btnNav3 = UserInterface.CreateButtonNav("Property Groupings", false, 250);
            this.btnNav3.BackgroundColor = UserInterface.objColorBgStatus;
            this.btnNav3.FontSize = 18;
            this.btnNav3.Clicked += this.btnNav3_OnButtonClicked;
            this.objGridNav.Children.Add(this.btnNav3, 2, this.intRow);

            this.intRow++;

            BoxView objSeparator3 = UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);  // 1 px Line
            // Spans columns 0 to 2 (left 0, right 3) in row 1, so the rule runs under the three
            // tab buttons but not under the star column.
            this.objGridNav.Children.Add(objSeparator3, 0, 3, this.intRow, this.intRow + 1);

            // :::::::::::::::::::::::
            // AddressPage Controls
            // :::::::::::::::::::::::
            this.objGridContent1 = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) },    // 00 HEADER
                    new RowDefinition { Height = new GridLength( 2, GridUnitType.Absolute) },    // 01 RULE 2 PIXELS
                    new RowDefinition { Height = new GridLength( 5, GridUnitType.Absolute) },    // 02 SPACER
                    new RowDefinition { Height = GridLength.Auto },                              // 03 UPRN
                    new RowDefinition { Height = GridLength.Auto },                              // 04 GOVERNMENT UPRN
                    new RowDefinition { Height = GridLength.Auto },                              // 05 ADDRESS LINE 1 (SHADED)
                    new RowDefinition { Height = GridLength.Auto },                              // 06 ADDRESS LINE 2
                    new RowDefinition { Height = GridLength.Auto },                              // 07 ADDRESS LINE 3 (SHADED)
                    new RowDefinition { Height = GridLength.Auto },                              // 08 ADDRESS LINE 4
                    new RowDefinition { Height = GridLength.Auto },                              // 09 POSTCODE (SHADED)
                    new RowDefinition { Height = new GridLength( 1, GridUnitType.Star) }         // 10 [SPACER ROW] Absorb Extra Height
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(dblWidthLabel, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                },
                Padding = new Thickness(10, 10, 10, 10),
                BackgroundColor = UserInterface.objColorGrid
            };

            this.intRow = 0;
            this.lblHeaderAddressDetails = UserInterface.CreateLabelHeader("Property Address Details", true);
            this.objGridContent1.Children.Add(this.lblHeaderAddressDetails, 0, 2, this.intRow, this.intRow + 1);

            // Row 0 holds the header and row 1 the rule. The later increment of two skips the
            // 5-unit spacer in row 2.
            this.intRow++;
            BoxView objSeparator1a = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorDralaVioLight, 2, 0.5);  // 3 px Lines
            this.objGridContent1.Children.Add(objSeparator1a, 0, 2, this.intRow, this.intRow + 1);

            // ::::
            // UPRN
            // ::::
            this.intRow += 2;
            // UPRN lands in row 3, as the RowDefinitions comments expect. Its label, like the
            // other labels marked with an asterisk, starts in the primary question colour;
            // ValidateData later resets and recolours these labels.
            this.lblUPRN = UserInterface.CreateLabel("*UPRN :", true);
            this.lblUPRN.TextColor = UserInterface.objColorQuestionPrimary;
            this.objGridContent1.Children.Add(this.lblUPRN, 0, this.intRow);

            this.entUPRN = UserInterface.CreateEntryText(dblWidthEntry_UPRN, false);
            this.entUPRN.HeightRequest = intHeightRequest;
            this.objGridContent1.Children.Add(this.entUPRN, 1, this.intRow);

            // :::::::::::::
            // GOVERNMENT UPRN
            // :::::::::::::
            this.intRow++;
            this.lblGovUPRN = UserInterface.CreateLabel("Government UPRN :", true);
            this.objGridContent1.Children.Add(this.lblGovUPRN, 0, this.intRow);

            this.entGovUPRN = UserInterface.CreateEntryText(dblWidthEntry_UPRN, false);
            this.entGovUPRN.HeightRequest = intHeightRequest;
            // Read-only and disabled. Its text comes only from objData.GovernmentUPRN in ShowData,
            // and SetData never copies it back, so it changes only when GetData reloads the
            // entity, as after address matching.
            this.entGovUPRN.IsReadOnly = true;  // Cannot Be Edited Be User
            this.entGovUPRN.IsEnabled = false;
            this.objGridContent1.Children.Add(this.entGovUPRN, 1, this.intRow);

            this.btnGovAddressMatch = UserInterface.CreateButtonInline("Address Match", true, 180);
            this.btnGovAddressMatch.BackgroundColor = UserInterface.objColorDralaVioDark;
            this.btnGovAddressMatch.HorizontalOptions = LayoutOptions.StartAndExpand;
            // The button shares column 1 with the UPRN entry. Shifting it by the 250-unit entry
            // width plus 5, which is 255, places it just right of the entry instead of on top of
            // it.
            this.btnGovAddressMatch.TranslationX = dblWidthEntry_UPRN + 5;
            this.btnGovAddressMatch.Clicked += this.BtnGovAddressMatch_Clicked;
            this.objGridContent1.Children.Add(this.btnGovAddressMatch, 1, this.intRow);

            // ::::::::
            // SHADING
            // ::::::::
            this.intRow++;
            // Shading is added to a row before that row's label and entry, so it is drawn beneath
            // them. It spans both columns and falls on rows 5, 7 and 9, giving the alternate bands
            // noted in the RowDefinitions.
            BoxView objShading2 = UserInterface.CreateShading();
            this.objGridContent1.Children.Add(objShading2, 0, 2, this.intRow, this.intRow + 1);

            // :::::::::::::
            // ADDRESS_LINE 1
            // :::::::::::::
            this.lblAddress1 = UserInterface.CreateLabel("*Address Line (1) :", true);
            this.lblAddress1.TextColor = UserInterface.objColorQuestionPrimary;
            this.objGridContent1.Children.Add(this.lblAddress1, 0, this.intRow);

            this.entAddress1 = UserInterface.CreateEntryText(dblWidthEntry, false);
            this.entAddress1.HeightRequest = intHeightRequest;
            this.objGridContent1.Children.Add(this.entAddress1, 1, this.intRow);

            // :::::::::::::
            // ADDRESS_LINE 2
            // :::::::::::::
            this.intRow++;
            this.lblAddress2 = UserInterface.CreateLabel("*Address Line (2) :", true);
            this.lblAddress2.TextColor = UserInterface.objColorQuestionPrimary;
            this.objGridContent1.Children.Add(this.lblAddress2, 0, this.intRow);

            this.entAddress2 = UserInterface.CreateEntryText(dblWidthEntry, false);
            this.entAddress2.HeightRequest = intHeightRequest;
            this.objGridContent1.Children.Add(this.entAddress2, 1, this.intRow);

            // ::::::::
            // SHADING
            // ::::::::
            this.intRow++;
            BoxView objShading3 = UserInterface.CreateShading();
            this.objGridContent1.Children.Add(objShading3, 0, 2, this.intRow, this.intRow + 1);

            // :::::::::::::
            // ADDRESS_LINE 3
            // :::::::::::::
            this.lblAddress3 = UserInterface.CreateLabel("Address Line (3) :", true);
            this.objGridContent1.Children.Add(this.lblAddress3, 0, this.intRow);

            this.entAddress3 = UserInterface.CreateEntryText(dblWidthEntry, false);
            this.entAddress3.HeightRequest = intHeightRequest;
            this.objGridContent1.Children.Add(this.entAddress3, 1, this.intRow);

            // :::::::::::::
            // ADDRESS_LINE 4
            // :::::::::::::
            this.intRow++;
            this.lblAddress4 = UserInterface.CreateLabel("Address Line (4) :", true);
            this.objGridContent1.Children.Add(this.lblAddress4, 0, this.intRow);

            this.entAddress4 = UserInterface.CreateEntryText(dblWidthEntry, false);
            this.entAddress4.HeightRequest = intHeightRequest;
            this.objGridContent1.Children.Add(this.entAddress4, 1, this.intRow);

            // ::::::::
            // SHADING
            // ::::::::
            this.intRow++;
            BoxView objShading4 = UserInterface.CreateShading();
            this.objGridContent1.Children.Add(objShading4, 0, 2, this.intRow, this.intRow + 1);

            // ::::::::::
            // POST_CODE
            // ::::::::::
            this.lblPostcode = UserInterface.CreateLabel("*Postcode :", true);
            this.lblPostcode.TextColor = UserInterface.objColorQuestionPrimary;
            this.objGridContent1.Children.Add(this.lblPostcode, 0, this.intRow);

            this.entPostcode = UserInterface.CreateEntryText(dblWidthEntry_Postcode, false);
            this.entPostcode.HeightRequest = intHeightRequest;
            this.objGridContent1.Children.Add(this.entPostcode, 1, this.intRow);

            // :::::::::::::::::::::::
            // SurveyInformation Details ( ***** MANDATORY PROPERTY ATTRIBUTES *****)
            // :::::::::::::::::::::::
            this.objGridContent2 = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) },      // 00 HEADER
                    new RowDefinition { Height = new GridLength( 2, GridUnitType.Absolute) },      // 01 RULE 2 PIXELS
                    new RowDefinition { Height = new GridLength( 5, GridUnitType.Absolute) },      // 02 SPACER
                    new RowDefinition { Height = GridLength.Auto },                                // 03 SURVEY DATE
                    new RowDefinition { Height = GridLength.Auto },                                // 04 SURVEY TYPE
                    new RowDefinition { Height = GridLength.Auto },                                // 05 CONSULTANT NAME
                    new RowDefinition { Height = GridLength.Auto },                                // 06 CONSULTANT TELEPHONE
                    new RowDefinition { Height = GridLength.Auto },                                // 07 CONSULTANT EMAIL
                    new RowDefinition { Height = GridLength.Auto },                                // 08 SURVEYOR NAME
                    new RowDefinition { Height = GridLength.Auto },                                // 09 SURVEYOR NOTES
                    new RowDefinition { Height = GridLength.Auto },                                // 10 Cloned_From
                    new RowDefinition { Height = new GridLength( 1, GridUnitType.Star) }           // 11 [SPACER ROW] Absorb Extra Height
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(dblWidthLabel, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                },
                Padding = new Thickness(10, 10, 10, 10),
                BackgroundColor = UserInterface.objColorGrid
            };

            this.intRow = 0;
            this.lblHeaderSurveyDetails = UserInterface.CreateLabelHeader("Survey Details (Mandatory Property Attributes)", true);
            this.objGridContent2.Children.Add(this.lblHeaderSurveyDetails, 0, 2, this.intRow, this.intRow + 1);

            this.intRow++;
            BoxView objSeparator2a = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorDralaVioLight, 2, 0.5);  // 3 px Lines
            this.objGridContent2.Children.Add(objSeparator2a, 0, 2, this.intRow, this.intRow + 1);

            // ::::::::::
            // SURVEY_DATE
            // ::::::::::
            this.intRow += 2;
            this.lblSurveyDate = UserInterface.CreateLabel("*Survey Date :", true);
            this.lblSurveyDate.TextColor = UserInterface.objColorQuestionPrimary;
            this.objGridContent2.Children.Add(this.lblSurveyDate, 0, this.intRow);

            // The date picker uses the postcode width. The Today button below is offset by that
            // same width plus 5 so that it sits beside the picker.
            this.dpSurveyDate = UserInterface.CreateDatePicker(dblWidthEntry_Postcode);
            this.dpSurveyDate.HeightRequest = intHeightRequest;
            this.objGridContent2.Children.Add(this.dpSurveyDate, 1, this.intRow);

            this.btnSurveyDate = UserInterface.CreateButtonInline("Today", true, 90);
            this.btnSurveyDate.BackgroundColor = UserInterface.objColorDralaVioDark;
            this.btnSurveyDate.HorizontalOptions = LayoutOptions.StartAndExpand;
            this.btnSurveyDate.TranslationX = dblWidthEntry_Postcode + 5;
            this.btnSurveyDate.Clicked += this.btnSurveyDate_OnButtonClicked;
            this.objGridContent2.Children.Add(this.btnSurveyDate, 1, this.intRow);

            // ::::::::
            // SHADING
            // ::::::::
            this.intRow++;
            BoxView objShading5 = UserInterface.CreateShading();
            this.objGridContent2.Children.Add(objShading5, 0, 2, this.intRow, this.intRow + 1);

            // :::::::::::
            // SURVEY_TYPE
            // :::::::::::
            this.lblSurveyType = UserInterface.CreateLabel("*Survey Type :", true);
            this.lblSurveyType.TextColor = UserInterface.objColorQuestionPrimary;
            this.objGridContent2.Children.Add(this.lblSurveyType, 0, this.intRow);

            // Survey type is picked from an action sheet rather than typed, and the button's own
            // Text holds the choice. It starts as (NOT RECORDED) until ShowData replaces it, and
            // SetData later reads it back from the button.
            this.btnSurveyType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, dblWidthEntry);

            this.btnSurveyType.Clicked += this.btnSurveyType_OnButtonClicked;
            this.objGridContent2.Children.Add(this.btnSurveyType, 1, this.intRow);

            // :::::::::::::::::::
            // CONSULTANT COMPANY
            // :::::::::::::::::::
            this.intRow++;
            this.lblConsultantName = UserInterface.CreateLabel("*Company Name :", true);
            this.lblConsultantName.TextColor = UserInterface.objColorQuestionPrimary;
            this.objGridContent2.Children.Add(this.lblConsultantName, 0, this.intRow);

            this.entConsultantName = UserInterface.CreateEntryText(dblWidthEntry, true);

            this.entConsultantName.HeightRequest = intHeightRequest;
            this.objGridContent2.Children.Add(this.entConsultantName, 1, this.intRow);

            // ::::::::
            // SHADING
            // ::::::::
            this.intRow++;
            BoxView objShading6 = UserInterface.CreateShading();
            this.objGridContent2.Children.Add(objShading6, 0, 2, this.intRow, this.intRow + 1);

            // ::::::::::::::::::::::
            // CONSULTANT TELEPHONE
            // ::::::::::::::::::::::
            this.lblConsultantTelephone = UserInterface.CreateLabel("*Company Telephone :", true);
            this.lblConsultantTelephone.TextColor = UserInterface.objColorQuestionPrimary;
            this.objGridContent2.Children.Add(this.lblConsultantTelephone, 0, this.intRow);

            // Telephone and email are not property attributes. ShowData fills them from General
            // and SetData writes them back there, so they carry over between properties rather
            // than being stored per property.
            this.entConsultantTelephone = UserInterface.CreateEntryTelephone(dblWidthEntry, true);
            this.entConsultantTelephone.HeightRequest = intHeightRequest;
            this.objGridContent2.Children.Add(this.entConsultantTelephone, 1, this.intRow);

            // :::::::::::::::::
            // CONSULTANT_EMAIL
            // :::::::::::::::::
            this.intRow++;
            this.lblConsultantEmail = UserInterface.CreateLabel("*Company Email :", true);
            this.lblConsultantEmail.TextColor = UserInterface.objColorQuestionPrimary;
            this.objGridContent2.Children.Add(this.lblConsultantEmail, 0, this.intRow);

            this.entConsultantEmail = UserInterface.CreateEntryEmail(dblWidthEntry, true);
            this.entConsultantEmail.HeightRequest = intHeightRequest;
            this.objGridContent2.Children.Add(this.entConsultantEmail, 1, this.intRow);

            // ::::::::
            // SHADING
            // ::::::::
            this.intRow++;
            BoxView objShading7 = UserInterface.CreateShading();
            this.objGridContent2.Children.Add(objShading7, 0, 2, this.intRow, this.intRow + 1);

            // ::::::::::::::
            // SURVEYOR_NAME
            // ::::::::::::::
            this.lblSurveyorName = UserInterface.CreateLabel("*Surveyor's Name :", true);
            this.lblSurveyorName.TextColor = UserInterface.objColorQuestionPrimary;
            this.objGridContent2.Children.Add(this.lblSurveyorName, 0, this.intRow);

            this.entSurveyorName = UserInterface.CreateEntryText(dblWidthEntry, true);
            this.entSurveyorName.HeightRequest = intHeightRequest;
            this.objGridContent2.Children.Add(this.entSurveyorName, 1, this.intRow);

            // :::::::::::::::
            // SURVEYOR_NOTES
            // :::::::::::::::
            this.intRow++;
            this.lblSurveyorNotes = UserInterface.CreateLabel("Surveyor's Notes :", true);
            // Top-aligned so the label stays level with the top of the 150-unit editor instead of
            // being centred beside it.
            this.lblSurveyorNotes.VerticalOptions = LayoutOptions.Start;
            this.objGridContent2.Children.Add(this.lblSurveyorNotes, 0, this.intRow);

            // The name given here is the one btnVoiceRecorder_OnButtonClicked compares against to
            // find the editor to append to, so both strings must stay equal.
            this.btnSurveyorsNotes = UserInterface.CreateButtonVoiceRecorderRounded("btnSurveyorsNotes", true);
            this.btnSurveyorsNotes.Clicked += this.btnVoiceRecorder_OnButtonClicked;
            this.objGridContent2.Children.Add(this.btnSurveyorsNotes, 0, this.intRow);

            this.edSurveyorNotes = UserInterface.CreateEditor(150, dblWidthEntry);
            this.objGridContent2.Children.Add(this.edSurveyorNotes, 1, this.intRow);

            // ::::::::
            // SHADING
            // ::::::::
            this.intRow++;
            BoxView objShading12 = UserInterface.CreateShading();
            this.objGridContent2.Children.Add(objShading12, 0, 2, this.intRow, this.intRow + 1);

            // :::::::::::::::::::::
            // PREVIOUS SURVEY UPRN
            // :::::::::::::::::::::
            this.lblClonedFrom = UserInterface.CreateLabelEx("Cloned From (UPRN) :", true);
            // Label and entry are both disabled, so the cloned-from value is shown but cannot be
            // edited on this page.
            this.lblClonedFrom.IsEnabled = false;
            this.objGridContent2.Children.Add(this.lblClonedFrom, 0, this.intRow);

            this.entClonedFrom = UserInterface.CreateEntryText(dblWidthEntry, false);
            this.entClonedFrom.HeightRequest = intHeightRequest;
            this.entClonedFrom.IsEnabled = false;
            this.objGridContent2.Children.Add(this.entClonedFrom, 1, this.intRow);

            // :::::::::::::::::::::::
            // PropertyGroupings ListView
            // :::::::::::::::::::::::
            this.objGridContent3 = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) },      // 00 HEADER
                    new RowDefinition { Height = new GridLength( 2, GridUnitType.Absolute) },      // 01 RULE 2 PIXELS
                    new RowDefinition { Height = new GridLength( 0, GridUnitType.Absolute) },      // 02 INSTRUCTIONS
                    new RowDefinition { Height = GridLength.Auto },                                // 03 LISTVIEW
                    new RowDefinition { Height = new GridLength( 5, GridUnitType.Absolute) }       // 04 SPACER
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(dblWidthListView, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                },
                Padding = new Thickness(10, 10, 10, 10),
                BackgroundColor = UserInterface.objColorGrid
            };

            // Row 2 has zero height, so the list view in row 3 follows the rule directly. The list
            // column is a fixed 700 units wide.
            this.intRow = 0;

            this.lblHeaderPropertyGroupings = UserInterface.CreateLabelHeader("Property Groupings", true);
            this.objGridContent3.Children.Add(this.lblHeaderPropertyGroupings, 0, 2, this.intRow, this.intRow + 1);

            this.intRow++;
            BoxView objSeparator4a = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorDralaVioLight, 2, 0.5);  // 3 px Lines
            this.objGridContent3.Children.Add(objSeparator4a, 0, 2, this.intRow, this.intRow + 1);

            // :::::::::::::::::::::
            // LIST VIEW SURVEY LIST
            // :::::::::::::::::::::
            DataTemplate ptListCellTemplate = new DataTemplate(typeof(PropertyGroupingsCell));

            this.lstPropertyGroupings = new ObservableCollection<PropertyGroupingsCellData>();

            this.intRow += 2;
            // The list view is bound to the observable collection, so lvPropertyGroupings_Fill
            // only has to change the collection for the rows to update.
            this.lvPropertyGroupings = UserInterface.CreateListView(56);

            this.lvPropertyGroupings.ItemTemplate = ptListCellTemplate;
            this.lvPropertyGroupings.ItemsSource = lstPropertyGroupings;

            this.lvPropertyGroupings.HorizontalOptions = LayoutOptions.FillAndExpand;
            this.lvPropertyGroupings.VerticalOptions = LayoutOptions.FillAndExpand;

            this.lvPropertyGroupings.ItemTapped += this.lvPropertyGroupings_ItemTapped;

            this.objGridContent3.Children.Add(this.lvPropertyGroupings, 0, this.intRow);

            // :::::::::::::::::::
            // CREATE GRID FOOTER
            // :::::::::::::::::::
            this.objGridFooter = new Grid
            {
                VerticalOptions = LayoutOptions.Start,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(Device.OnPlatform<int>(54, 54, 54), GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                BackgroundColor = UserInterface.objColorBgHeader,
                RowSpacing = Device.OnPlatform<int>(2, 2, 2),
                ColumnSpacing = Device.OnPlatform<int>(2, 3, 3),
                Padding = new Thickness(Device.OnPlatform<int>(2, 3, 3), 0, 10, 0)
            };

            this.intRow = 0;
            BoxView objSeparator = UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);  // 1 px Line
            // The footer rule spans all four columns in row 0. In row 1, Save sits in column 0 and
            // the required-field note sits in the auto-sized column 3.
            this.objGridFooter.Children.Add(objSeparator, 0, 4, this.intRow, this.intRow + 1);

            this.intRow++;
            this.btnSave = UserInterface.CreateButtonNav("Save", false, 120);
            this.btnSave.FontSize = 18;
            this.btnSave.Clicked += this.btnSave_OnButtonClicked;
            this.objGridFooter.Children.Add(this.btnSave, 0, this.intRow);


            // Explains the asterisks on the required labels and uses the same primary question
            // colour as those labels.
            this.lblStatus = UserInterface.CreateLabel("(*) Required", true);
            this.lblStatus.TextColor = UserInterface.objColorQuestionPrimary;
            this.objGridFooter.Children.Add(this.lblStatus, 3, this.intRow);

            // Create Layout Content StackLayout
            this.objStackLayoutContent = new StackLayout
            {
                Children = { this.objGridContent1 },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };

            // Only the content stack scrolls. The nav grid and the footer sit outside the
            // ScrollView in objStackLayoutMain, so they stay in place while the content scrolls.
            this.objScrollViewContent = new ScrollView
            {
                Orientation = ScrollOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,

                // Is where the question will be drawn for the current section
                Content = objStackLayoutContent
            };

            // Set the Main Content StackLayout NavGrid & Content Scroller
            this.objStackLayoutMain = new StackLayout
            {
                Children = { this.objGridNav, this.objScrollViewContent, this.objGridFooter },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };

            // Display the main StackLayout content control
            this.Content = this.objStackLayoutMain;

            // Get Data & Fill In Data Entry Controls
            this.GetData();

            // Fill the Property Groupings Listview with all data
            this.bInitialized = false;
            // GetData has already run before the groupings are filled. bInitialized is false only
            // while this first fill runs.
            this.lvPropertyGroupings_Fill();
            this.bInitialized = true;

            // The list view is shared through the static UserInterface.PropertyGroupingsList. Its
            // PropertyChanged handler, subscribed only after the first fill, applies group
            // selections that are signalled through UserInterface flags.
            UserInterface.PropertyGroupingsList = this.lvPropertyGroupings;
            this.lvPropertyGroupings.PropertyChanged += this.lvPropertyGroupings_PropertyChanged;

            this.SizeChanged += this.Page_SizeChanged;

            this.IsBusy = false;
        }

        /// <summary>
        /// Copies the on-screen address into objData and the module before opening
        /// AddressMatchPage, so the match page works from what has been typed so far. The page
        /// passes itself as the IAddressMatchObserver, whose AddressMatchComplete reloads the data
        /// afterwards.
        /// </summary>
        private void BtnGovAddressMatch_Clicked(object sender, EventArgs e)
        {
            SetData();

            AddressMatchPage objAddressMatchPage = new AddressMatchPage(this.objModule, this);
            this.Navigation.PushAsync(objAddressMatchPage);
        }

        private void ChangeDimensions()
        {
            double dblPageWidth = this.Width;
            double dblPageHeight = this.Height;
        }

        private void Page_SizeChanged(object sender, System.EventArgs e)
        {
            this.ChangeDimensions();
        }


        /// <summary>
        /// Maps an attribute name to its lookup Id by exact name match, taking the first row if
        /// several share the name. Returns 0 when nothing matches, and SavePropertyAttribute then
        /// stores that 0 as the AttributeId of a new row.
        /// </summary>
        private int FindLookupAttribute_Id(string strAttributeName)
        {
            int intAttributeId = 0;

            LifespanDatabaseAccess<EntityLookupAttribute> objLocGrpDatabase = LifespanDatabaseAccess<EntityLookupAttribute>.Create();
            IList<EntityLookupAttribute> lstLookupAttribute = objLocGrpDatabase.Find(f => f.Name == strAttributeName);
            if (lstLookupAttribute.Count > 0)
            {
                EntityLookupAttribute objLookupAttribute = lstLookupAttribute.First();
                intAttributeId = objLookupAttribute.Id;
            }

            return intAttributeId;
        }

        /// <summary>
        /// Returns the stored Value of a named attribute for this property. Returns an empty string
        /// when either the lookup or the property attribute row is missing.
        /// </summary>
        private string FindPropertyAttribute_Value(string strAttributeName)
        {
            string strValue = "";

            EntityPropertyAttribute objPropertyAttribute = this.FindPropertyAttribute(strAttributeName);
            if (objPropertyAttribute != null)
            {
                strValue = objPropertyAttribute.Value;
            }

            return strValue;
        }

        /// <summary>
        /// Two-step lookup: the attribute name gives a lookup Id, then the first
        /// EntityPropertyAttribute matching both the current property Id and that attribute Id is
        /// returned. Returns null when either step finds nothing. The Id is resolved again on every
        /// call, so one save in SavePropertyAttribute queries the lookup table twice.
        /// </summary>
        private EntityPropertyAttribute FindPropertyAttribute(string strAttributeName)
        {
            int intAttributeId;
            int intPropertyId = this.objModule.Id;

            LifespanDatabaseAccess<EntityLookupAttribute> objLookupAttributeDatabase = LifespanDatabaseAccess<EntityLookupAttribute>.Create();
            LifespanDatabaseAccess<EntityPropertyAttribute> objPropertyAttributeDatabase = LifespanDatabaseAccess<EntityPropertyAttribute>.Create();
            IList<EntityLookupAttribute> lstLookupAttribute = objLookupAttributeDatabase.Find(f => f.Name == strAttributeName);
            IList<EntityPropertyAttribute> lstPropertyAttribute;

            EntityPropertyAttribute objPropertyAttribute = null;

            if (lstLookupAttribute.Count > 0)
            {
                EntityLookupAttribute objLookupAttribute = lstLookupAttribute.First();
                intAttributeId = objLookupAttribute.Id;

                // The lambda captures the locals intPropertyId and intAttributeId, so the filter
                // uses the values read just above.
                lstPropertyAttribute = objPropertyAttributeDatabase.Find(f => f.PropertyId == intPropertyId && f.AttributeId == intAttributeId);
                if (lstPropertyAttribute.Count > 0)
                {
                    objPropertyAttribute = lstPropertyAttribute.First();
                }
            }

            return objPropertyAttribute;
        }

        /// <summary>
        /// Upserts or removes one named attribute of this property. A blank value, or the (NOT
        /// RECORDED) placeholder, deletes any existing row instead of storing it. Otherwise an
        /// existing row gets the new value, and a missing one is built with empty Location and
        /// SubLocation and a ValueId of 0. Returns true whenever a value was written, whether by
        /// update or insert, and false when the delete branch ran.
        /// </summary>
        private bool SavePropertyAttribute(string strAttributeName, string strValue)
        {
            bool bNewRecord;

            if ((!String.IsNullOrWhiteSpace(strValue)) && (strValue != "(NOT RECORDED)"))
            {
                bNewRecord = true;

                EntityPropertyAttribute objPropertyAttribute = new EntityPropertyAttribute();
                int intPropertyId = this.objModule.Id;
                int intAttributeId = this.FindLookupAttribute_Id(strAttributeName);

                objPropertyAttribute = FindPropertyAttribute(strAttributeName);
                if (objPropertyAttribute != null)
                {
                    objPropertyAttribute.Value = strValue;
                }
                else
                {
                    objPropertyAttribute = new EntityPropertyAttribute();
                    objPropertyAttribute.PropertyId = intPropertyId;
                    objPropertyAttribute.AttributeId = intAttributeId;
                    objPropertyAttribute.Location = "";
                    objPropertyAttribute.SubLocation = "";
                    objPropertyAttribute.ValueId = 0;
                    objPropertyAttribute.Value = strValue;
                }

                // The write goes through the PropertyAttribute module, which is constructed with
                // this module and objPropertyAttribute.Id; on an update that Id is the existing
                // row's.
                DralaVio.Core.Modules.PropertyAttribute obbPropertyAttribute = new DralaVio.Core.Modules.PropertyAttribute(this.objModule, objPropertyAttribute.Id);
                obbPropertyAttribute.SaveDataPropertyAttribute(objPropertyAttribute);
            }
            else
            {
                bNewRecord = false;

                // The delete goes straight to the database access object. When no row exists,
                // nothing is deleted.
                LifespanDatabaseAccess<EntityPropertyAttribute> objPropertyAttributeDatabase = LifespanDatabaseAccess<EntityPropertyAttribute>.Create();
                EntityPropertyAttribute objPropertyAttribute = this.FindPropertyAttribute(strAttributeName);
                if (objPropertyAttribute != null)
                {
                    objPropertyAttributeDatabase.Delete(objPropertyAttribute);
                }
            }


            return bNewRecord;
        }

        /// <summary>
        /// Finds which location of the named group is assigned to this property. It walks the
        /// group's locations in name order and stops at the first one that has a PropertyLocation
        /// row for this property, so if several are assigned only the alphabetically first is
        /// reported. The three ref outputs are reset to 0 and empty first, so the caller sees these
        /// defaults whenever false is returned.
        /// </summary>
        private bool FindPropertyLocation(string strGroupName, ref int intLocationId, ref string strLocationName, ref int intPropertyLocationId)
        {
            bool blnFoundPropertyLocation = false;

            // Defaults
            intLocationId = 0;
            strLocationName = "";
            intPropertyLocationId = 0;

            LifespanDatabaseAccess<EntityPropertyLocation> objPropLocDatabase = LifespanDatabaseAccess<EntityPropertyLocation>.Create();

            int intPropertyId = this.objModule.Id;

            IList<EntityLocation> lstLocations = this.FindLocations(strGroupName);
            if (lstLocations != null)
            {
                foreach (EntityLocation objLocation in lstLocations)
                {
                    // The lambda captures the current loop variable, so each query filters on that
                    // location's Id.
                    IList<EntityPropertyLocation> lstPropertyLocations = objPropLocDatabase.Find(f => f.Property_Id == intPropertyId && f.Location_Id == objLocation.Id);
                    if (lstPropertyLocations.Count > 0)
                    {
                        blnFoundPropertyLocation = true;

                        EntityPropertyLocation objPropertyLocation = lstPropertyLocations.First();

                        intLocationId = objLocation.Id;
                        strLocationName = objLocation.Name;
                        intPropertyLocationId = objPropertyLocation.PropertyLocation_Id;

                        break;
                    }
                }
            }

            return blnFoundPropertyLocation;
        }


        /// <summary>
        /// Assigns a location, given by name within a group, to this property. Empty names and the
        /// (DELETE EXISTING) marker do nothing here. The name is matched exactly against the
        /// group's locations; with no match, intLocationId stays 0 and the method returns false
        /// without writing. With a match, an existing row found by intPropertyLocationId is
        /// updated, otherwise a new row is inserted, and either way ModifiedOn gets local time.
        /// </summary>
        private bool SavePropertyLocation(string strGroupName, string strLocationName, int intPropertyLocationId)
        {
            int intPropertyId = this.objModule.Id;
            int intLocationId = 0;
            bool bPropertyLocationExists = false;
            bool bDataSaved = false;

            if ((strLocationName != "") && (strLocationName != "(DELETE EXISTING)"))
            {

                LifespanDatabaseAccess<EntityPropertyLocation> objPropLocDatabase = LifespanDatabaseAccess<EntityPropertyLocation>.Create();
                IList<EntityPropertyLocation> lstPropertyLocations = null;
                EntityPropertyLocation objPropertyLocation = null;

                IList<EntityLocation> lstLocations = FindLocations(strGroupName);
                foreach (EntityLocation objTemp in lstLocations)
                {
                    if (objTemp.Name == strLocationName)
                    {
                        intLocationId = objTemp.Id;
                        break;
                    }
                }

                if (intLocationId > 0)
                {
                    // A PropertyLocationId of 0, which FindPropertyLocation reports when nothing
                    // was assigned, skips the lookup and forces an insert. Example: an unassigned
                    // group set to a location gets one new row, while a group already assigned
                    // through row 12 has that row's Location_Id replaced.
                    if (intPropertyLocationId > 0)
                    {
                        lstPropertyLocations = objPropLocDatabase.Find(f => f.Property_Id == intPropertyId && f.PropertyLocation_Id == intPropertyLocationId);
                        bPropertyLocationExists = (lstPropertyLocations.Count > 0);
                    }
                    else
                    {
                        bPropertyLocationExists = false;
                    }

                    if (bPropertyLocationExists)
                    {
                        objPropertyLocation = lstPropertyLocations.First();
                        objPropertyLocation.Location_Id = intLocationId;
                        objPropertyLocation.ModifiedOn = DateTime.Now;
                        objPropLocDatabase.Update(objPropertyLocation);
                    }
                    else
                    {
                        objPropertyLocation = new EntityPropertyLocation();
                        objPropertyLocation.Property_Id = intPropertyId;
                        objPropertyLocation.Location_Id = intLocationId;
                        objPropertyLocation.ModifiedOn = DateTime.Now;
                        objPropLocDatabase.Insert(objPropertyLocation);
                    }

                    bDataSaved = true;
                }
            }

            return bDataSaved;
        }

        /// <summary>
        /// Acts only when the name is the (DELETE EXISTING) marker. SaveData passes the group's
        /// originally loaded location Id, and every PropertyLocation row pairing this property with
        /// that location is removed through a text filter. Returns true when the delete call
        /// reports more than 0.
        /// </summary>
        private bool DeletePropertyLocation(int intLocationId, string strLocationName)
        {
            bool bRecordDeleted = false;

            if (strLocationName == "(DELETE EXISTING)")
            {
                LifespanDatabaseAccess<EntityPropertyLocation> objPropLocDatabase = LifespanDatabaseAccess<EntityPropertyLocation>.Create();

                int intPropertyId = this.objModule.Id;

                // Example: property 7 and location 3 give the filter Property_Id = 7 AND
                // Location_Id = 3, applied to the PropertyLocation table.
                string strFilter = "Property_Id = " + intPropertyId.ToString() + " AND Location_Id = " + intLocationId.ToString();

                int intDataReturned = objPropLocDatabase.Delete("PropertyLocation", strFilter);

                bRecordDeleted = (intDataReturned > 0);
            }

            return bRecordDeleted;
        }


        /// <summary>
        /// Returns only groups flagged IsMobile, sorted by name. These groups drive the rows of the
        /// groupings list.
        /// </summary>
        private IList<EntityLocationGroup> FindGroups()
        {
            LifespanDatabaseAccess<EntityLocationGroup> objLocationGroupDatabase = LifespanDatabaseAccess<EntityLocationGroup>.Create();
            IList<EntityLocationGroup> lstLocationGroups = objLocationGroupDatabase.Find(f => f.IsMobile == true).OrderBy(o => o.Name).ToList();

            return lstLocationGroups ?? new List<EntityLocationGroup>();
        }

        /// <summary>
        /// Looks up a group by exact name and returns its locations sorted by name. When no group
        /// has that name, the result is an empty list rather than null, so callers can take Count
        /// or enumerate it directly. If several groups share the name, the first after sorting by
        /// name is used.
        /// </summary>
        private IList<EntityLocation> FindLocations(string strGroupName)
        {
            LifespanDatabaseAccess<EntityLocationGroup> objLocationGroupDatabase = LifespanDatabaseAccess<EntityLocationGroup>.Create();
            LifespanDatabaseAccess<EntityLocation> objLocationDatabase = LifespanDatabaseAccess<EntityLocation>.Create();

            EntityLocationGroup objGroup;
            IList<EntityLocationGroup> lstGroups = objLocationGroupDatabase.Find(f => f.Name == strGroupName).OrderBy(o => o.Name).ToList();

            IList<EntityLocation> lstLocations = null;
            if (lstGroups.Count > 0)
            {
                objGroup = lstGroups.First();
                lstLocations = objLocationDatabase.Find(f => f.Group_Id == objGroup.Id).OrderBy(o => o.Name).ToList();

            }

            return lstLocations ?? new List<EntityLocation>();
        }


        /// <summary>
        /// Loads the address entity from the module, rebuilds both survey snapshots from the
        /// database, and then fills the controls. It runs from the constructor and again from
        /// AddressMatchComplete, so each call replaces unsaved survey edits on screen and resets
        /// the baseline that SaveData compares against.
        /// </summary>
        private void GetData()
        {
            string strDate;
            int intLocationId = 0;
            string strLocationName = "";

            this.objData = this.objModule.GetData();

            this.objSurveyDetails_Original = new SurveyDetails();

            this.objSurveyDetails = new SurveyDetails();

            strDate = FindPropertyAttribute_Value("Survey Date");
            // Only the first ten characters are parsed, which is enough for a dd/MM/yyyy or
            // yyyy-MM-dd date. A longer stored value, such as one with a time part after the date,
            // is cut before GetDate sees it.
            if (strDate.Length > 10)
            {
                strDate = strDate.Substring(0, 10);
            }

            // With no stored date, the picker starts at the current date and time.
            if (strDate != "")
            {
                this.objSurveyDetails.objSurveyDate = GetDate(strDate);
            }
            else
            {
                this.objSurveyDetails.objSurveyDate = DateTime.Now;
            }

            // The PropertyLocation row Id is written by ref straight into the struct field, so the
            // working snapshot keeps the Id that SavePropertyLocation needs in order to update
            // rather than insert. The location name becomes the survey type, or (NOT RECORDED)
            // when no location of the Survey Type group is assigned.
            if (FindPropertyLocation("Survey Type", ref intLocationId, ref strLocationName, ref this.objSurveyDetails.intSurveyType_PropertyLocationId))
            {
                this.objSurveyDetails.strSurveyType = strLocationName;
            }
            else
            {
                this.objSurveyDetails.strSurveyType = "(NOT RECORDED)";
            }

            this.objSurveyDetails.strConsultantName = FindPropertyAttribute_Value("Consultant Name");
            this.objSurveyDetails.strSurveyorName = FindPropertyAttribute_Value("Surveyor Name");
            this.objSurveyDetails.strSurveyorNotes = FindPropertyAttribute_Value("Surveyor Notes");
            this.objSurveyDetails.strClonedFrom = FindPropertyAttribute_Value("Cloned From");

            // Blank consultant and surveyor names fall back to the last non-blank names that
            // SetData stored in General.
            if (string.IsNullOrWhiteSpace(this.objSurveyDetails.strConsultantName))
            {
                this.objSurveyDetails.strConsultantName = General.ConsultantName;
            }

            if (string.IsNullOrWhiteSpace(this.objSurveyDetails.strSurveyorName))
            {
                this.objSurveyDetails.strSurveyorName = General.SurveyorName;
            }

            // Take A Copy (For Comparison Prior To Save)
            this.objSurveyDetails_Original.objSurveyDate = this.objSurveyDetails.objSurveyDate;
            // The fallback names are copied into the baseline as well, so a name taken only from
            // General does not count as a change and is not written as an attribute unless it is
            // edited.
            this.objSurveyDetails_Original.strSurveyType = this.objSurveyDetails.strSurveyType;
            this.objSurveyDetails_Original.strConsultantName = this.objSurveyDetails.strConsultantName;
            this.objSurveyDetails_Original.strSurveyorName = this.objSurveyDetails.strSurveyorName;
            this.objSurveyDetails_Original.strSurveyorNotes = this.objSurveyDetails.strSurveyorNotes;
            this.objSurveyDetails_Original.strClonedFrom = this.objSurveyDetails.strClonedFrom;

            //Fill The Visible User Interface
            this.ShowData();
        }

        /// <summary>
        /// Tries four fixed formats in turn using the current UI culture, then dd/MM/yyyy with
        /// slashes. An empty or blank string returns today.
        /// </summary>
        private DateTime GetDate(string strDate)
        {
            // Each TryParseExact call overwrites dtTest through its out parameter, so the starting
            // value of today survives only for a blank string. Example: text in yyyy-MM-dd form
            // fails the first pattern and is read by the second.
            DateTime dtTest = DateTime.Today;

            try
            {
                if (!String.IsNullOrWhiteSpace(strDate))
                {
                    bool bOK = DateTime.TryParseExact(strDate, "dd/MM/yyyy", CultureInfo.CurrentUICulture, DateTimeStyles.None, out dtTest);
                    if (!bOK)
                    {
                        bOK = DateTime.TryParseExact(strDate, "yyyy-MM-dd", CultureInfo.CurrentUICulture, DateTimeStyles.None, out dtTest);
                    }

                    if (!bOK)
                    {
                        bOK = DateTime.TryParseExact(strDate, "dd MMM yyyy", CultureInfo.CurrentUICulture, DateTimeStyles.None, out dtTest);
                    }

                    if (!bOK)
                    {
                        bOK = DateTime.TryParseExact(strDate, "dd MMMM yyyy", CultureInfo.CurrentUICulture, DateTimeStyles.None, out dtTest);
                    }

                    if (!bOK)
                    {
                        bOK = DateTime.TryParseExact(strDate, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtTest);
                    }
                }
            }
            catch (Exception)
            {
                dtTest = DateTime.Today;
            }

            return dtTest;
        }

        /// <summary>
        /// Pushes objData and objSurveyDetails into the controls. A locked address disables the
        /// four address lines and the postcode, while the UPRN entry is left as it is. Telephone
        /// and email come from General rather than from the property, matching where SetData stores
        /// them.
        /// </summary>
        private void ShowData()
        {
            this.entUPRN.Text = this.objData.UPRN;
            this.entGovUPRN.Text = this.objData.GovernmentUPRN;
            this.entAddress1.Text = this.objData.Address1;
            this.entAddress2.Text = this.objData.Address2;
            this.entAddress3.Text = this.objData.Address3;
            this.entAddress4.Text = this.objData.Address4;
            this.entPostcode.Text = this.objData.Postcode;

            this.entAddress1.IsEnabled = !(this.objData.IsLocked);
            this.entAddress2.IsEnabled = !(this.objData.IsLocked);
            this.entAddress3.IsEnabled = !(this.objData.IsLocked);
            this.entAddress4.IsEnabled = !(this.objData.IsLocked);
            this.entPostcode.IsEnabled = !(this.objData.IsLocked);

            this.dpSurveyDate.Date = this.objSurveyDetails.objSurveyDate;
            this.btnSurveyType.Text = this.objSurveyDetails.strSurveyType;
            this.entConsultantName.Text = this.objSurveyDetails.strConsultantName;
            this.entSurveyorName.Text = this.objSurveyDetails.strSurveyorName;
            this.edSurveyorNotes.Text = this.objSurveyDetails.strSurveyorNotes;
            this.entClonedFrom.Text = this.objSurveyDetails.strClonedFrom;

            this.entConsultantTelephone.Text = General.ConsultantTelephone;
            this.entConsultantEmail.Text = General.ConsultantEmail;
        }


        /// <summary>
        /// Copies the control values back into objData, the module and objSurveyDetails, and
        /// updates the General defaults. It has to run before ValidateData, which checks objData
        /// and objSurveyDetails rather than the controls, except for telephone and email. objData
        /// is created when the module returned none, and its Id is always taken from the module.
        /// </summary>
        private void SetData()
        {
            if (this.objData == null)
            {
                this.objData = new EntityAddress();
            }

            this.objData.Id = this.objModule.Id;
            this.objData.UPRN = this.entUPRN.Text;
            this.objData.Address1 = this.entAddress1.Text;
            this.objData.Address2 = this.entAddress2.Text;
            this.objData.Address3 = this.entAddress3.Text;
            this.objData.Address4 = this.entAddress4.Text;
            this.objData.Postcode = this.entPostcode.Text;

            this.objModule.SetData(this.objData);

            // The picker date is formatted as dd/MM/yyyy, the first pattern GetDate tries, so a
            // saved date can be read back on the next load.
            this.objSurveyDetails.strSurveyDate = this.dpSurveyDate.Date.ToString("dd/MM/yyyy");
            this.objSurveyDetails.strSurveyType = this.btnSurveyType.Text;
            this.objSurveyDetails.strConsultantName = this.entConsultantName.Text;
            this.objSurveyDetails.strSurveyorName = this.entSurveyorName.Text;
            this.objSurveyDetails.strSurveyorNotes = this.edSurveyorNotes.Text;

            // Only non-blank names overwrite the General defaults, so clearing a name here leaves
            // the last names in place. Telephone and email below are always copied, even when
            // blank.
            if (!string.IsNullOrWhiteSpace(this.objSurveyDetails.strConsultantName))
            {
                General.ConsultantName = this.objSurveyDetails.strConsultantName;
            }

            if (!string.IsNullOrWhiteSpace(this.objSurveyDetails.strSurveyorName))
            {
                General.SurveyorName = this.objSurveyDetails.strSurveyorName;
            }

            General.ConsultantTelephone = this.entConsultantTelephone.Text;
            General.ConsultantEmail = this.entConsultantEmail.Text;
        }

        /// <summary>
        /// Runs SetData and then ValidateData, writes nothing when validation fails, and returns
        /// the validation result, which decides whether the page closes. On success the address is
        /// saved through the module first. After that come each survey value whose text differs
        /// from the load-time baseline, and then each grouping whose choice changed. Attribute and
        /// location rows are keyed by objModule.Id as read after the module save.
        /// </summary>
        private bool SaveData()
        {
            string strAttributeName;
            int intOriginalLocationId;
            string strOriginalLocationName;
            int intLocationId;
            string strLocationName;
            int intPropertyLocationId;

            this.SetData();

            bool bDataValid = this.ValidateData();
            if (bDataValid)
            {
                this.objModule.SaveData();
            }

            if (bDataValid)
            {
                if (this.objSurveyDetails.strSurveyDate != this.objSurveyDetails_Original.strSurveyDate)
                {
                    SavePropertyAttribute("Survey Date", this.objSurveyDetails.strSurveyDate);
                }

                // A survey type still equal to its loaded value is skipped. A changed one is saved
                // by name within the Survey Type group, using the PropertyLocation Id found at
                // load so an existing row is updated rather than duplicated.
                if (this.objSurveyDetails.strSurveyType != this.objSurveyDetails_Original.strSurveyType)
                {
                    SavePropertyLocation("Survey Type", this.objSurveyDetails.strSurveyType, this.objSurveyDetails.intSurveyType_PropertyLocationId);
                }


                // Consultant name, surveyor name and notes follow the same rule: each is written
                // only when changed, and a change to blank deletes the stored attribute through
                // SavePropertyAttribute.
                if (this.objSurveyDetails.strConsultantName != this.objSurveyDetails_Original.strConsultantName)
                {
                    SavePropertyAttribute("Consultant Name", this.objSurveyDetails.strConsultantName);
                }

                if (this.objSurveyDetails.strSurveyorName != this.objSurveyDetails_Original.strSurveyorName)
                {
                    SavePropertyAttribute("Surveyor Name", this.objSurveyDetails.strSurveyorName);
                }

                if (this.objSurveyDetails.strSurveyorNotes != this.objSurveyDetails_Original.strSurveyorNotes)
                {
                    SavePropertyAttribute("Surveyor Notes", this.objSurveyDetails.strSurveyorNotes);
                }
            }

            if (bDataValid)
            {
                // Each grouping row carries its loaded and its current location. Rows with no
                // current name are skipped, and the (DELETE EXISTING) marker deletes the row for
                // the original location. Any other name that differs from the original is saved,
                // updating the existing row when PropertyLocationId is set. Example: a row loaded
                // with one location and changed to another calls SavePropertyLocation with the new
                // name and the old row Id.
                foreach (PropertyGroupingsCellData objGroup in this.lstPropertyGroupings)
                {
                    strAttributeName = objGroup.GroupName;

                    // For Comparison
                    intOriginalLocationId = objGroup.LocationId_Original;
                    strOriginalLocationName = objGroup.LocationName_Original;

                    // For Save
                    intLocationId = objGroup.LocationId;
                    strLocationName = objGroup.LocationName;
                    intPropertyLocationId = objGroup.PropertyLocationId;

                    if (!String.IsNullOrEmpty(strLocationName))
                    {
                        if (strLocationName == "(DELETE EXISTING)")
                        {
                            DeletePropertyLocation(intOriginalLocationId, strLocationName);
                        }
                        else if (strLocationName != strOriginalLocationName)
                        {
                            SavePropertyLocation(strAttributeName, strLocationName, intPropertyLocationId);
                        }
                    }
                } // End of For Each
            } // End of If bDataValid

            return bDataValid;
        }

        /// <summary>
        /// Checks the required fields, highlights the label of each one that fails, and shows a
        /// single alert if any fail. It reads objData and objSurveyDetails, so SetData must already
        /// have run.
        /// </summary>
        private bool ValidateData()
        {
            Color objColorQuestionSecondary = UserInterface.objColorLabelEnabled;
            Color objClearColor = Color.Transparent;

            string strMsg = "IMPORTANT : You MUST Complete ALL the Highlighted Fields Before Proceeeding.";
            bool bTest = true;

            // Every label is reset first, so a field corrected since the last attempt loses its
            // highlight. After the first run, the required labels show the enabled label colour
            // instead of the primary question colour set at construction.
            this.lblUPRN.TextColor = objColorQuestionSecondary;
            this.lblUPRN.BackgroundColor = objClearColor;

            this.lblAddress1.TextColor = objColorQuestionSecondary;
            this.lblAddress1.BackgroundColor = objClearColor;

            this.lblAddress2.TextColor = objColorQuestionSecondary;
            this.lblAddress2.BackgroundColor = objClearColor;

            this.lblAddress3.TextColor = objColorQuestionSecondary;
            this.lblAddress3.BackgroundColor = objClearColor;

            this.lblAddress4.TextColor = objColorQuestionSecondary;
            this.lblAddress4.BackgroundColor = objClearColor;

            this.lblPostcode.TextColor = objColorQuestionSecondary;
            this.lblPostcode.BackgroundColor = objClearColor;

            this.lblSurveyDate.TextColor = objColorQuestionSecondary;
            this.lblSurveyDate.BackgroundColor = objClearColor;

            this.lblSurveyType.TextColor = objColorQuestionSecondary;
            this.lblSurveyType.BackgroundColor = objClearColor;

            this.lblConsultantName.TextColor = objColorQuestionSecondary;
            this.lblConsultantName.BackgroundColor = objClearColor;

            this.lblConsultantTelephone.TextColor = objColorQuestionSecondary;
            this.lblConsultantTelephone.BackgroundColor = objClearColor;

            this.lblConsultantEmail.TextColor = objColorQuestionSecondary;
            this.lblConsultantEmail.BackgroundColor = objClearColor;

            this.lblSurveyorName.TextColor = objColorQuestionSecondary;
            this.lblSurveyorName.BackgroundColor = objClearColor;


            // UPRN must pass both the generic string check and IsValidUPRN, which reports success
            // by returning the text OK. Either failure marks the same label.
            if (UserInterface.IsStringInvalid(this.objData.UPRN, false))
            {
                bTest = false;
                this.lblUPRN.TextColor = UserInterface.objColorFgStatus;
                this.lblUPRN.BackgroundColor = UserInterface.objColorBgStatus;
            }

            if (UserInterface.IsValidUPRN(this.objData.UPRN) != "OK")
            {
                bTest = false;
                this.lblUPRN.TextColor = UserInterface.objColorFgStatus;
                this.lblUPRN.BackgroundColor = UserInterface.objColorBgStatus;
            }

            if (UserInterface.IsStringInvalid(this.objData.Address1, false))
            {
                bTest = false;
                this.lblAddress1.TextColor = UserInterface.objColorFgStatus;
                this.lblAddress1.BackgroundColor = UserInterface.objColorBgStatus;
            }

            if ((UserInterface.IsStringInvalid(this.objData.Address2, false))
            && (UserInterface.IsStringInvalid(this.objData.Address3, false))
            && (UserInterface.IsStringInvalid(this.objData.Address4, false)))
            {
                bTest = false;
                this.lblAddress2.TextColor = UserInterface.objColorFgStatus;
                this.lblAddress2.BackgroundColor = UserInterface.objColorBgStatus;
            }

            if (UserInterface.IsStringInvalid(this.objData.Postcode, false))
            {
                bTest = false;
                this.lblPostcode.TextColor = UserInterface.objColorFgStatus;
                this.lblPostcode.BackgroundColor = UserInterface.objColorBgStatus;
            }

            if (UserInterface.IsStringInvalid(this.objSurveyDetails.strSurveyDate, false))
            {
                bTest = false;
                this.lblSurveyDate.TextColor = UserInterface.objColorFgStatus;
                this.lblSurveyDate.BackgroundColor = UserInterface.objColorBgStatus;
            }

            // Survey type is the only check that passes true as the second argument to
            // IsStringInvalid.
            if (UserInterface.IsStringInvalid(this.objSurveyDetails.strSurveyType, true))
            {
                bTest = false;
                this.lblSurveyType.TextColor = UserInterface.objColorFgStatus;
                this.lblSurveyType.BackgroundColor = UserInterface.objColorBgStatus;
            }

            if (UserInterface.IsStringInvalid(this.objSurveyDetails.strConsultantName, false))
            {
                bTest = false;
                this.lblConsultantName.TextColor = UserInterface.objColorFgStatus;
                this.lblConsultantName.BackgroundColor = UserInterface.objColorBgStatus;
            }

            // Telephone and email are checked straight from their entries, since they are kept in
            // General rather than in objSurveyDetails.
            if (UserInterface.IsStringInvalid(this.entConsultantTelephone.Text, false))
            {
                bTest = false;
                this.lblConsultantTelephone.TextColor = UserInterface.objColorFgStatus;
                this.lblConsultantTelephone.BackgroundColor = UserInterface.objColorBgStatus;
            }

            if (UserInterface.IsStringInvalid(this.entConsultantEmail.Text, false))
            {
                bTest = false;
                this.lblConsultantEmail.TextColor = UserInterface.objColorFgStatus;
                this.lblConsultantEmail.BackgroundColor = UserInterface.objColorBgStatus;
            }

            if (UserInterface.IsStringInvalid(this.objSurveyDetails.strSurveyorName, false))
            {
                bTest = false;
                this.lblSurveyorName.TextColor = UserInterface.objColorFgStatus;
                this.lblSurveyorName.BackgroundColor = UserInterface.objColorBgStatus;
            }

            // One alert covers all failures; the highlighted labels show which fields need
            // attention.
            if (!bTest)
            {
                UserInterface.Alert(strMsg, true);
            }

            return bTest;
        }

        protected void ShowHelp_Clicked()
        {
            UserInterface.OpenHelp();
        }

        /// <summary>
        /// Sets the picker to now. Only the date part matters later, because SetData formats it as
        /// dd/MM/yyyy.
        /// </summary>
        protected void btnSurveyDate_OnButtonClicked(object sender, System.EventArgs e)
        {
            this.dpSurveyDate.Date = DateTime.Now;
        }

        /// <summary>
        /// Offers the locations of the Survey Type group, in name order, as a bulleted action
        /// sheet, passing the current button text as the present selection. Only a choice accepted
        /// by IsActionValid replaces the text, and nothing is saved until SaveData compares it with
        /// the loaded type. When no locations are configured, an alert is shown and the text is
        /// left unchanged.
        /// </summary>
        protected async void btnSurveyType_OnButtonClicked(object sender, EventArgs e)
        {
            IList<EntityLocation> lstLocations = null;

            lstLocations = this.FindLocations("Survey Type");
            int intLocations = lstLocations.Count;

            string strOriginalSelection = this.btnSurveyType.Text;

            if (intLocations > 0)
            {
                string[] objLocations = new string[intLocations];
                int intCounter = 0;

                foreach (EntityLocation objLocation in lstLocations)
                {
                    objLocations[intCounter++] = objLocation.Name;
                }

                string strChosen = await UserInterface.ActionSheet_SelectBulleted("SELECT A SURVEY TYPE", strOriginalSelection, objLocations);
                if (UserInterface.IsActionValid(strChosen))
                {
                    this.btnSurveyType.Text = strChosen;
                }
            }
            else
            {
                UserInterface.Alert("No 'Survey Types' Found.  You MUST Configure your 'Property Groupings' Correctly in Lifespan Housing Web Software.", true);
            }

        }



        /// <summary>
        /// Switches tabs: it resets all three buttons to the inactive colours, marks the chosen one
        /// as selected, and replaces the single child of objStackLayoutContent with the chosen
        /// grid. Removing index 0 before adding keeps the stack at one child, and clicking the
        /// active tab removes and re-adds the same grid. Controls keep their values across switches
        /// because each grid is built once in the constructor.
        /// </summary>
        private void NavButtonClicked(PropertyAddress.PartIndex intIndex, ref ButtonEx btnNav, ref Grid objGridNew)
        {
            Color objColor_TextForBackground = UserInterface.objColorFgButton;
            Color objColor_InactiveButton = UserInterface.objColorBgStatus;

            this.intPartIndex = intIndex;

            this.btnNav1.TextColor = objColor_TextForBackground;
            this.btnNav1.BackgroundColor = objColor_InactiveButton;

            this.btnNav2.TextColor = objColor_TextForBackground;
            this.btnNav2.BackgroundColor = objColor_InactiveButton;

            this.btnNav3.TextColor = objColor_TextForBackground;
            this.btnNav3.BackgroundColor = objColor_InactiveButton;

            this.objStackLayoutContent.Children.RemoveAt(0);

            btnNav.TextColor = UserInterface.objColorFgSelected;
            btnNav.BackgroundColor = UserInterface.objColorBgSelected;

            this.objStackLayoutContent.Children.Add(objGridNew);
        }

        protected void btnNav1_OnButtonClicked(object sender, System.EventArgs e)
        {
            this.NavButtonClicked(PropertyAddress.PartIndex.AddressDetails, ref this.btnNav1, ref this.objGridContent1);
        }

        protected void btnNav2_OnButtonClicked(object sender, System.EventArgs e)
        {
            this.NavButtonClicked(PropertyAddress.PartIndex.SurveyDetails, ref this.btnNav2, ref this.objGridContent2);
        }

        // Property Groupings
        protected void btnNav3_OnButtonClicked(object sender, System.EventArgs e)
        {
            this.NavButtonClicked(PropertyAddress.PartIndex.PropertyGroupings, ref this.btnNav3, ref this.objGridContent3);
        }

        /// <summary>
        /// Closes the page only after a valid save; on failure the page stays open with the
        /// highlighted labels. When the address list shows stats or a schedule, the refresh flag is
        /// set, and the master page, if registered, refreshes its selected item.
        /// </summary>
        protected void btnSave_OnButtonClicked(object sender, System.EventArgs e)
        {
            if (this.SaveData())
            {
                if ((General.AddressListShowStats) || (General.AddressListShowSchedule))
                {
                    General.AddressListRefresh_SelectedItem = true;

                    if (UserInterface.MasterPage != null)
                    {
                        UserInterface.MasterPage.lvAddressList_RefreshSelectedItem();
                    }
                }

                this.Navigation.PopAsync();
            }
        }

        /// <summary>
        /// Pops the page without calling SetData or SaveData, so nothing entered on screen is
        /// stored.
        /// </summary>
        protected void btnCancel_OnButtonClicked(object sender, System.EventArgs e)
        {
            this.Navigation.PopAsync();
        }

        /// <summary>
        /// Records speech and appends the recognised text to the editor chosen by the sending
        /// button's Name. Only btnSurveyorsNotes maps to an editor here. A blank or empty result
        /// changes nothing and is not passed on.
        /// </summary>
        protected async void btnVoiceRecorder_OnButtonClicked(object sender, System.EventArgs e)
        {
            ButtonEx btn = (ButtonEx)sender;

            EditorEx ed = null;

            string strName = btn.Name;

            string strText = await UserInterface.VoiceRecording_Start(false);
            if (!string.IsNullOrWhiteSpace(strText))
            {
                if (strName == "btnSurveyorsNotes")
                {
                    ed = this.edSurveyorNotes;
                }

                if (ed != null)
                {
                    // VoiceRecorder_BuildText receives both the editor's current text and the new
                    // text, and its result replaces the editor contents.
                    ed.Text = UserInterface.VoiceRecorder_BuildText(ed.Text, strText);
                }

                UserInterface.Speek(strText);
            }
        }

        /// <summary>
        /// Rebuilds the groupings collection from the mobile groups, one row per group except
        /// Survey Type, which has its own control on the survey tab. Each row stores the currently
        /// assigned location as both its original and its current value, so SaveData sees no change
        /// until a selection is made. Rows are added only when FindGroups returns at least two
        /// groups, because the test is on the count minus one. The header then shows the final row
        /// count.
        /// </summary>
        protected void lvPropertyGroupings_Fill()
        {
            int intLocationId = 0;
            string strLocationName = "";
            int intPropertyLocationId = 0;
            int intCounter = 1;

            IList<EntityLocationGroup> lstGroups = FindGroups();
            int intCount = lstGroups.Count - 1;

            PropertyGroupingsCellData objCell;

            this.lstPropertyGroupings.Clear();

            if (intCount > 0)
            {
                foreach (EntityLocationGroup objGroup in lstGroups)
                {
                    if (objGroup.Name != "Survey Type")
                    {
                        objCell = new PropertyGroupingsCellData();
                        objCell.ItemIndex = intCounter.ToString() + ".";
                        objCell.GroupId = objGroup.Id;
                        objCell.GroupName = objGroup.Name;

                        if (FindPropertyLocation(objCell.GroupName, ref intLocationId, ref strLocationName, ref intPropertyLocationId))
                        {
                            objCell.LocationId_Original = intLocationId;
                            objCell.LocationName_Original = strLocationName;

                            objCell.LocationId = intLocationId;
                            objCell.LocationName = strLocationName;
                            objCell.PropertyLocationId = intPropertyLocationId;
                        }
                        else
                        {
                            objCell.LocationId_Original = 0;
                            objCell.LocationName_Original = "";

                            objCell.LocationId = 0;
                            objCell.LocationName = "";
                            objCell.PropertyLocationId = 0;
                        }

                        // intCounter is tested before it is incremented. The first row added,
                        // numbered 1., gets the general background, the second, numbered 2., gets
                        // the alternate colour, and so on. Survey Type is skipped before the
                        // counter moves, so the numbering has no gap.
                        if ((intCounter++ % 2) == 0)
                        {
                            objCell.BackgroundColor = UserInterface.objColorBgRowAlt;
                        }
                        else
                        {
                            objCell.BackgroundColor = UserInterface.objColorBgGeneral;
                        }

                        this.lstPropertyGroupings.Add(objCell);
                    } // End of Not Equal Survey Type
                } // End of For Each
            } // End of If intCount > 0

            // Update Groups Header With Count
            this.lblHeaderPropertyGroupings.Text = "Property Groupings (" + this.lstPropertyGroupings.Count.ToString() + ")";
        }

        /// <summary>
        /// Clears the selection after each tap so that no row stays selected. Changes to a row's
        /// location arrive through lvPropertyGroupings_PropertyChanged instead.
        /// </summary>
        protected void lvPropertyGroupings_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            this.lvPropertyGroupings.SelectedItem = null;
        }

        /// <summary>
        /// Any property change on the list view runs this handler, but it acts only when
        /// UserInterface.PropertyGroupingsList_ItemClicked is set. It copies the selected location
        /// Id and name from UserInterface into the row whose GroupName equals SelectedGroupName,
        /// then clears the flag so later property changes do not apply the same selection again.
        /// Only the current values change; the originals stay as they are for SaveData's
        /// comparison.
        /// </summary>
        protected void lvPropertyGroupings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            string strGroupName;
            PropertyGroupingsCellData objCell;

            if (UserInterface.PropertyGroupingsList_ItemClicked)
            {
                strGroupName = UserInterface.SelectedGroupName;

                objCell = (from f in this.lstPropertyGroupings where f.GroupName == strGroupName select f).First();
                if (objCell != null)
                {
                    objCell.LocationId = UserInterface.SelectedLocationId;
                    objCell.LocationName = UserInterface.SelectedLocationName;
                }

                UserInterface.PropertyGroupingsList_ItemClicked = false;
            }
        }


        /// <summary>
        /// Called back through IAddressMatchObserver once address matching finishes. It reloads the
        /// address and survey details from the module so that values changed by matching appear on
        /// screen, which also resets the survey baseline. It then asks the master list to refresh
        /// its selected item under the same conditions as a save.
        /// </summary>
        public void AddressMatchComplete()
        {
            this.GetData();
            this.ShowData();

            if ((General.AddressListShowStats) || (General.AddressListShowSchedule))
            {
                General.AddressListRefresh_SelectedItem = true;

                if (UserInterface.MasterPage != null)
                {
                    UserInterface.MasterPage.lvAddressList_RefreshSelectedItem();
                }
            }
        }
    }
}
