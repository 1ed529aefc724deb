/*
 * Builds the whole asbestos risk-assessment page in code when it is created for a module. The page
 * has a toolbar and a left column with a filter button, the list of assessments and a match count.
 * A right column holds five section buttons, a scrolling stack of five form grids (Parts 1 to 4
 * and a photo section) and a footer with New, Save, Save Copy and Delete plus two total labels.
 * Each grid is filled top to bottom with the shared counter intRow, reset to 0 per grid and
 * stepped over spacer rows so every control lands on a defined row. Only after the finished layout
 * is assigned to Content does the constructor fill the list, apply text size and run the New
 * handler with bInitialized false, then set the flag and hook SizeChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SkiaSharp;
using System.Collections.ObjectModel;

using Plugin.Media;
using Plugin.Media.Abstractions;

using Xamarin.Forms;

using DralaVio.Common;
using DralaVio.ViewModels;
using DralaVio.Core.Modules;
using DralaVio.Access.Entities;

namespace DralaVio.Pages
{
    public partial class ModuleAsbestosPage : ContentPage
	{
        #region Constructor

        /// <summary>
        /// The module becomes both the BindingContext and objModule, and module.Property must not
        /// be null, because its FormattedAddress goes into the title. The constructor works in
        /// three ordered stages: set shared state, build every control and layout, then run the
        /// initial calls. That last stage comes after every field those calls use has been
        /// assigned, so moving it earlier would make them see unassigned controls.
        /// </summary>
        public ModuleAsbestosPage(Asbestos module)
        {
            // These locals hold only throwaway views. objSep, objShading and objToolbarSpacer are
            // reassigned for every separator, stripe and spacer, each time to a new view. Once the
            // constructor ends, only controls stored in fields can be reached again.
            DataTemplate dtDataTemplate;
            ToolbarItem objToolbarSpacer;
            BoxView objShading, objSep, objShadingTotal;
            // 54 on every platform. It sizes the top and bottom rows of the left column, giving
            // the filter button the same height as the section buttons in the right column's nav
            // row and the count row the same height as the footer row, which is also 54.
            double objHeaderHeight = Device.OnPlatform(54, 54, 54);

            // Content is overwritten near the end with objStackLayoutMain, so whatever view tree
            // this call loads from XAML is replaced by the layout built below.
            InitializeComponent();

            // IsBusy is raised for the whole build and cleared only as the constructor's final
            // statement.
            IsBusy = true;

            BindingContext = module;

            // objModule keeps the module for the other parts of the class.
            // UserInterface.ModulePage now points at this page, so code elsewhere that reads it
            // from here on reaches the page being built.
            objModule = module;
            UserInterface.ModulePage = this;
            // objData is assigned a new EntityAsbestos here, before any handler or initial call
            // below runs, so those calls already have an entity to work with.
            objData = new EntityAsbestos();

            // ToUpper gives the fixed text in capitals and the address follows in brackets. For a
            // FormattedAddress value A the title reads "ASBESTOS RISK ASSESSMENTS (A)".
            Title = "Asbestos Risk Assessments".ToUpper() + " (" + objModule.Property.FormattedAddress + ")";

            // Initialise
            #region Initialise

            #region Toolbar

            objToolbarSpacer = new ToolbarItem { Text = "|" };
            // Toolbar items appear in the order added: a "|" spacer, Settings, spacer, Asbestos
            // Glossary, spacer, Help. Each spacer is its own new ToolbarItem with no command or
            // handler, so tapping one does nothing.
            ToolbarItems.Add(objToolbarSpacer);

            // Settings_Clicked is awaited inside an async lambda, while the glossary and help
            // items pass synchronous methods straight to Command.
            objSettings = new ToolbarItem { Text = "Settings", Command = new Command(async () => await Settings_Clicked()) };
            ToolbarItems.Add(objSettings);

            objToolbarSpacer = new ToolbarItem { Text = "|" };
            ToolbarItems.Add(objToolbarSpacer);

            objShowGlossary = new ToolbarItem { Text = "Asbestos Glossary", Command = new Command(ShowGlossary_Clicked) };
            ToolbarItems.Add(objShowGlossary);

            objToolbarSpacer = new ToolbarItem { Text = "|" };
            ToolbarItems.Add(objToolbarSpacer);

            objShowHelp = new ToolbarItem { Text = "Help", Command = new Command(ShowHelp_Clicked) };
            ToolbarItems.Add(objShowHelp);

            #endregion

            #region Layout

            // Left column grid. Its five rows are: a 54-point filter row, a 1-point separator, a
            // star row that takes all remaining height for the list, a second 1-point separator
            // and a 54-point count row. Its two columns are the list width dblWidthListView and a
            // 1-point column for the vertical divider.
            objGridListView = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Start,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(objHeaderHeight, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(objHeaderHeight, GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(dblWidthListView, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Absolute) }
                }
            };

            objGridListView.BackgroundColor = UserInterface.objColorBgHeader;
            // Device.OnPlatform takes values in the order iOS, Android, Windows Phone. Row spacing
            // is 2 everywhere, and column spacing below is 2 on iOS and 3 on the other two.
            objGridListView.RowSpacing = Device.OnPlatform(2, 2, 2);
            objGridListView.ColumnSpacing = Device.OnPlatform(2, 3, 3);
            objGridListView.Padding = new Thickness(0, 0, 0, 0);

            intRow = 0;

            #region Vertical Separator

            // In Children.Add(view, left, right, top, bottom) the right and bottom bounds are
            // exclusive. This divider therefore sits in column 1 only and spans rows 0 through 4,
            // the full height of the left column.
            objSep = UserInterface.CreateSeparatorVerticalNavigationButtons(0.5);
            objGridListView.Children.Add(objSep, 1, 2, intRow, intRow + 5);

            #endregion

            intRow = 0;

            #region Filter Button

            // The filter button starts with the text held in strShowAll and takes the full list
            // width.
            btnFilter = UserInterface.CreateButtonNav(strShowAll, true, dblWidthListView);
            btnFilter.BackgroundColor = UserInterface.objColorDralaVioDark;

            // Like Settings, the click goes through Command with an async lambda that awaits the
            // handler, whereas most other buttons on the page use Clicked.
            btnFilter.Command = new Command(async () => await btnFilter_OnButtonClicked());

            objGridListView.Children.Add(btnFilter, 0, intRow);

            intRow++;

            #endregion

            #region Horizontal Separator

            objSep = UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
            // Spans column 0 only (0 to 1 exclusive), in the 1-point row between the filter button
            // and the list.
            objGridListView.Children.Add(objSep, 0, 1, intRow, intRow + 1);

            intRow++;

            #endregion
    
            #region List View

            // Every list row is built from AsbestosCell through this template, and the rows come
            // from lstAsbestos. Because that is an ObservableCollection, adding, removing or
            // clearing items in this same instance updates the list view. Assigning a different
            // collection to lstAsbestos would not be seen unless ItemsSource is set again.
            dtDataTemplate = new DataTemplate(typeof(AsbestosCell));

            lstAsbestos = new ObservableCollection<AsbestosCellData>();

            lvAsbestos = UserInterface.CreateListView(0);
            lvAsbestos.ItemTemplate = dtDataTemplate;
            lvAsbestos.ItemsSource = lstAsbestos;

            // Only iOS gets an explicit list background here; on other platforms the list keeps
            // what CreateListView gave it.
            if (UserInterface.DeviceType_iOS)
            {
                lvAsbestos.BackgroundColor = UserInterface.objColorBgListView;
            }

            // Taps on a list row go to lvAsbestos_ItemTapped. The list sits in the star row 2, so
            // it grows and shrinks with the page height.
            lvAsbestos.ItemTapped += lvAsbestos_ItemTapped;

            // Grid Navigation
            objGridListView.Children.Add(lvAsbestos, 0, intRow);

            intRow++;

            #endregion

            #region Horizontal Separator

            objSep = UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
            objGridListView.Children.Add(objSep, 0, 1, intRow, intRow + 1);

            intRow++;

            #endregion

            #region Count

            // Starts at zero with two leading spaces as an indent. intRow is not advanced after
            // this label because row 4 is the last row of the left grid.
            lblCountMatching = UserInterface.CreateLabel("  Matching Assessments = 0", true);
            lblCountMatching.TextColor = UserInterface.objColorQuestionPrimary;

            // Grid Navigation
            objGridListView.Children.Add(lblCountMatching, 0, intRow);

            #endregion

            // Nav grid for the right column. It has a 54-point button row and a 1-point separator
            // row, five fixed 90-point columns for the section buttons, and a star column that
            // takes the remaining width.
            objGridNav = new Grid
            {
                VerticalOptions = LayoutOptions.Start,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(objHeaderHeight, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(90, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(90, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(90, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(90, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(90, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };

            objGridNav.BackgroundColor = UserInterface.objColorBgHeader;
            objGridNav.RowSpacing = Device.OnPlatform(2, 2, 2);
            objGridNav.ColumnSpacing = Device.OnPlatform(2, 3, 3);

            intRow = 0;

            #region Button 1

            // The five section buttons each get their own Clicked handler and take columns 0 to 4
            // of row 0. Only Part 1 is created with true as the second argument; the rest pass
            // false.
            btnNav1 = UserInterface.CreateButtonNav("Part 1", true, 90d);
            btnNav1.Clicked += btnNav1_OnButtonClicked;

            objGridNav.Children.Add(btnNav1, 0, intRow);

            #endregion

            #region Button 2

            btnNav2 = UserInterface.CreateButtonNav("Part 2", false, 90d);
            btnNav2.Clicked += btnNav2_OnButtonClicked;

            objGridNav.Children.Add(btnNav2, 1, intRow);

            #endregion

            #region Button 3

            btnNav3 = UserInterface.CreateButtonNav("Part 3", false, 90d);
            btnNav3.Clicked += btnNav3_OnButtonClicked;

            objGridNav.Children.Add(btnNav3, 2, intRow);

            #endregion

            #region Button 4

            btnNav4 = UserInterface.CreateButtonNav("Part 4", false, 90d);
            btnNav4.Clicked += btnNav4_OnButtonClicked;

            objGridNav.Children.Add(btnNav4, 3, intRow);

            #endregion

            #region Button Photo

            btnNavPhoto = UserInterface.CreateButtonNav("Photo", false, 90d);
            btnNavPhoto.Clicked += btnNavPhoto_OnButtonClicked;

            objGridNav.Children.Add(btnNavPhoto, 4, intRow);

            #endregion

            intRow += 1;

            #region Horizontal Separator

            objSep = UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
            // The span 0 to 6 covers all six columns, including the star column, so the line runs
            // the full width under the buttons.
            objGridNav.Children.Add(objSep, 0, 6, intRow, intRow + 1);

            #endregion

            #region Part 1

            // Part 1 grid with 17 rows: a 40-point header, a 1-point separator, a 5-point gap,
            // then 14 Auto rows (3 to 16) for the fields. Columns are labels (dblWidthLabel),
            // inputs (dblWidthEntryLongH) and a star column for the rest. Each intRow step below
            // must land on one of these rows, so any field added or removed needs a matching row
            // change here.
            objGridAsbestos1 = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(dblWidthLabel, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(dblWidthEntryLongH, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };

            objGridAsbestos1.BackgroundColor = UserInterface.objColorGrid;
            objGridAsbestos1.RowSpacing = 4;
            objGridAsbestos1.ColumnSpacing = 5;
            // Right padding of 5 keeps the inputs off the right edge; the same padding is used by
            // each section grid below.
            objGridAsbestos1.Padding = new Thickness(0, 0, 5, 0);

            intRow = 0;

            #region PART 1 : Sample Details

            // The header and the separator under it span columns 0 and 1 (right bound 2 is
            // exclusive), leaving the star column empty.
            lblHeaderAsbestos1 = UserInterface.CreateLabelHeader("PART 1 : Sample Details", true);

            // Grid Navigation
            objGridAsbestos1.Children.Add(lblHeaderAsbestos1, 0, 2, intRow, intRow + 1);

            intRow++;

            #endregion

            #region Horizontal Separator

            objSep = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1, 0.5);
            objGridAsbestos1.Children.Add(objSep, 0, 2, intRow, intRow + 1);

            // Adding 2 skips row 2, the 5-point gap, so the first field goes on row 3.
            intRow += 2;

            #endregion  

            #region Sample ID

            // Both the Sample ID label and its entry are disabled, so the value cannot be typed
            // here.
            lblSampleID = UserInterface.CreateLabelEx("Sample ID :", true);
            lblSampleID.IsEnabled = false;

            objGridAsbestos1.Children.Add(lblSampleID, 0, intRow);

            // Entry and New button share column 1 of one row. The entry requests 455 points and
            // the 90-point button is pushed to the end of the cell. Both fit side by side only
            // while the column is at least 455 + 90 = 545 points wide and the entry keeps to its
            // request.
            entSampleID = UserInterface.CreateEntryText(455, false);
            entSampleID.IsEnabled = false;

            objGridAsbestos1.Children.Add(entSampleID, 1, intRow);

            btnSampleID = UserInterface.CreateButtonInline("New", true, 90);
            btnSampleID.BackgroundColor = UserInterface.objColorDralaVioDark;
            btnSampleID.HorizontalOptions = LayoutOptions.EndAndExpand;

            btnSampleID.Clicked += btnSampleID_OnButtonClicked;

            objGridAsbestos1.Children.Add(btnSampleID, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Shading

            // Each stripe is added to a row before that row's controls, so the controls are drawn
            // over it. intRow is not advanced here, so Survey Type lands on the same row 4.
            // Stripes go on every second field row of Part 1 (4, 6, 8, 10, 12, 14, 16), spanning
            // columns 0 and 1.
            objShading = UserInterface.CreateShading();
            objGridAsbestos1.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            #endregion

            #region Survey Type

            lblSurveyType = UserInterface.CreateLabelEx("Survey Type :", true);

            objGridAsbestos1.Children.Add(lblSurveyType, 0, intRow);

            // The list buttons show "(NOT RECORDED)" until their handlers change the text. This
            // one takes the full input width dblWidthEntryLongH.
            btnSurveyType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, dblWidthEntryLongH);

            btnSurveyType.Clicked += btnSurveyType_OnButtonClicked;

            objGridAsbestos1.Children.Add(btnSurveyType, 1, intRow);

            intRow++;

            #endregion

            #region Sample Type

            lblSampleType = UserInterface.CreateLabelEx("Sample Type :", true);

            objGridAsbestos1.Children.Add(lblSampleType, 0, intRow);

            btnSampleType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, dblWidthEntryLongH);

            btnSampleType.Clicked += btnSampleType_Selection_Clicked;

            objGridAsbestos1.Children.Add(btnSampleType, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Shading

            objShading = UserInterface.CreateShading();
            objGridAsbestos1.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            #endregion
            
            #region Sample Results

            lblSampleResults = UserInterface.CreateLabelEx("Sample Results :", true);

            objGridAsbestos1.Children.Add(lblSampleResults, 0, intRow);

            btnSampleResults = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, dblWidthEntryLongH);

            btnSampleResults.Clicked += btnSampleType_Clicked;

            objGridAsbestos1.Children.Add(btnSampleResults, 1, intRow);

            intRow++;

            #endregion

            #region Location (1)

            lblLocation1 = UserInterface.CreateLabelEx("Location (1) :", true);

            objGridAsbestos1.Children.Add(lblLocation1, 0, intRow);

            // Location (1) repeats the Sample ID layout: a 455-point entry with a 90-point Preset
            // button at the end of the same cell. Here the entry stays enabled, so text can also
            // be typed by hand. Location (2), Element Type, Action Required and Action Taken
            // follow the same pattern below.
            entLocation1 = UserInterface.CreateEntryText(455, false);

            objGridAsbestos1.Children.Add(entLocation1, 1, intRow);

            btnLocation1 = UserInterface.CreateButtonInline("Preset", true, 90);
            btnLocation1.HorizontalOptions = LayoutOptions.EndAndExpand;

            btnLocation1.Clicked += btnLocation1_OnButtonClicked;

            objGridAsbestos1.Children.Add(btnLocation1, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Shading

            objShading = UserInterface.CreateShading();
            objGridAsbestos1.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            #endregion

            #region Location (2)

            lblLocation2 = UserInterface.CreateLabelEx("Location (2) :", true);

            objGridAsbestos1.Children.Add(lblLocation2, 0, intRow);

            entLocation2 = UserInterface.CreateEntryText(455, false);

            objGridAsbestos1.Children.Add(entLocation2, 1, intRow);

            btnLocation2 = UserInterface.CreateButtonInline("Preset", true, 90);
            btnLocation2.HorizontalOptions = LayoutOptions.EndAndExpand;

            btnLocation2.Clicked += btnLocation2_OnButtonClicked;

            objGridAsbestos1.Children.Add(btnLocation2, 1, intRow);

            intRow++;

            #endregion

            #region Element Type

            lblElementType = UserInterface.CreateLabelEx("Element Type :", true);

            objGridAsbestos1.Children.Add(lblElementType, 0, intRow);

            entElementType = UserInterface.CreateEntryText(455, false);

            objGridAsbestos1.Children.Add(entElementType, 1, intRow);

            btnElementType = UserInterface.CreateButtonInline("Preset", true, 90);
            btnElementType.HorizontalOptions = LayoutOptions.EndAndExpand;

            btnElementType.Clicked += btnElementType_OnButtonClicked;

            objGridAsbestos1.Children.Add(btnElementType, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Shading

            objShading = UserInterface.CreateShading();
            objGridAsbestos1.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            #endregion

            #region Action Required

            lblActionRequired = UserInterface.CreateLabelEx("Action Required :", true);

            objGridAsbestos1.Children.Add(lblActionRequired, 0, intRow);

            entActionRequired = UserInterface.CreateEntryText(455, false);

            objGridAsbestos1.Children.Add(entActionRequired, 1, intRow);

            btnActionRequired = UserInterface.CreateButtonInline("Preset", true, 90);
            btnActionRequired.HorizontalOptions = LayoutOptions.EndAndExpand;

            btnActionRequired.Clicked += btnActionRequired_OnButtonClicked;

            objGridAsbestos1.Children.Add(btnActionRequired, 1, intRow);

            intRow++;

            #endregion

            #region Assessment Date

            lblAssessmentDate = UserInterface.CreateLabelEx("Assessment Date :", true);

            objGridAsbestos1.Children.Add(lblAssessmentDate, 0, intRow);

            // The date picker takes the short width, and the Today button sits at the end of the
            // same cell.
            dpAssessmentDate = UserInterface.CreateDatePicker(dblWidthEntryShort);

            objGridAsbestos1.Children.Add(dpAssessmentDate, 1, intRow);

            btnAssessmentDate = UserInterface.CreateButtonInline("Today", true, 90);
            btnAssessmentDate.BackgroundColor = UserInterface.objColorDralaVioDark;
            btnAssessmentDate.HorizontalOptions = LayoutOptions.EndAndExpand;

            btnAssessmentDate.Clicked += btnAssessmentDate_OnButtonClicked;

            objGridAsbestos1.Children.Add(btnAssessmentDate, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Shading

            objShading = UserInterface.CreateShading();
            objGridAsbestos1.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            #endregion

            #region Consultant Name

            lblConsultantName = UserInterface.CreateLabelEx("Consultant Name :", true);

            objGridAsbestos1.Children.Add(lblConsultantName, 0, intRow);

            // Consultant and Surveyor entries use the full input width because no inline button
            // shares their cell.
            entConsultantName = UserInterface.CreateEntryText(dblWidthEntryLongH, false);

            objGridAsbestos1.Children.Add(entConsultantName, 1, intRow);

            intRow++;

            #endregion

            #region Surveyor Name

            lblSurveyorName = UserInterface.CreateLabelEx("Surveyor Name :", true);

            objGridAsbestos1.Children.Add(lblSurveyorName, 0, intRow);

            entSurveyorName = UserInterface.CreateEntryText(dblWidthEntryLongH, false);

            objGridAsbestos1.Children.Add(entSurveyorName, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Shading

            objShading = UserInterface.CreateShading();
            objGridAsbestos1.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            #endregion

            #region Action Taken

            lblActionTaken = UserInterface.CreateLabelEx("Action Taken :", true);

            objGridAsbestos1.Children.Add(lblActionTaken, 0, intRow);

            entActionTaken = UserInterface.CreateEntryText(455, false);

            objGridAsbestos1.Children.Add(entActionTaken, 1, intRow);

            btnActionTaken = UserInterface.CreateButtonInline("Preset", true, 90);
            btnActionTaken.HorizontalOptions = LayoutOptions.EndAndExpand;

            btnActionTaken.Clicked += OnEntActionTakenClicked;

            objGridAsbestos1.Children.Add(btnActionTaken, 1, intRow);

            intRow++;

            #endregion

            #region Last Review Date

            lblLastReviewDate = UserInterface.CreateLabelEx("Last Review Date :", true);

            objGridAsbestos1.Children.Add(lblLastReviewDate, 0, intRow);

            // Row 15 stacks three views in one cell: the date picker, a disabled "Not Applicable"
            // entry and a Today button. Only the picker starts visible; the entry and button are
            // hidden, and Next Review Date on row 16 repeats the same setup.
            dpLastReviewDate = UserInterface.CreateDatePicker(dblWidthEntryShort);

            objGridAsbestos1.Children.Add(dpLastReviewDate, 1, intRow);

            entLastReviewDate = UserInterface.CreateEntryText(dblWidthEntryShort, false);
            entLastReviewDate.Text = "Not Applicable";
            entLastReviewDate.IsEnabled = false;
            entLastReviewDate.IsVisible = false;

            objGridAsbestos1.Children.Add(entLastReviewDate, 1, intRow);

            btnLastReviewDate = UserInterface.CreateButtonInline("Today", true, 90);
            btnLastReviewDate.BackgroundColor = UserInterface.objColorDralaVioDark;
            btnLastReviewDate.HorizontalOptions = LayoutOptions.EndAndExpand;
            btnLastReviewDate.IsVisible = false;

            btnLastReviewDate.Clicked += btnLastReviewDate_OnButtonClicked;

            objGridAsbestos1.Children.Add(btnLastReviewDate, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Shading

            objShading = UserInterface.CreateShading();
            objGridAsbestos1.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            #endregion

            #region Next Review Date

            lblNextReviewDate = UserInterface.CreateLabelEx("Next Review Date :", true);

            objGridAsbestos1.Children.Add(lblNextReviewDate, 0, intRow);

            dpNextReviewDate = UserInterface.CreateDatePicker(dblWidthEntryShort);

            objGridAsbestos1.Children.Add(dpNextReviewDate, 1, intRow);

            entNextReviewDate = UserInterface.CreateEntryText(dblWidthEntryShort, false);
            entNextReviewDate.Text = "Not Applicable";
            entNextReviewDate.IsEnabled = false;
            entNextReviewDate.IsVisible = false;

            objGridAsbestos1.Children.Add(entNextReviewDate, 1, intRow);


            btnNextReviewDate = UserInterface.CreateButtonInline("Today", true, 90);
            btnNextReviewDate.BackgroundColor = UserInterface.objColorDralaVioDark;
            btnNextReviewDate.HorizontalOptions = LayoutOptions.EndAndExpand;
            btnNextReviewDate.IsVisible = false;

            btnNextReviewDate.Clicked += btnNextReviewDate_OnButtonClicked;

            objGridAsbestos1.Children.Add(btnNextReviewDate, 1, intRow);


            #endregion

            #endregion

            #region Part 2

            // Part 2 grid with 16 rows: a 40-point header, separator, 32-point column headings,
            // separator and an 8-point gap (rows 0 to 4). Seven Auto rows (5 to 11) hold four
            // factors and three note lines. Rows 12 to 15 are an 8-point gap, separator, 32-point
            // total and closing separator.
            objGridAsbestos2 = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(Device.OnPlatform(32d, 32d, 32d), GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(8, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(8, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(Device.OnPlatform(32d, 32d, 32d), GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(dblWidthLabel, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(dblWidthEntryLongH, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };

            objGridAsbestos2.BackgroundColor = UserInterface.objColorGrid;
            objGridAsbestos2.RowSpacing = 4;
            objGridAsbestos2.ColumnSpacing = 5;
            objGridAsbestos2.Padding = new Thickness(0, 0, 5, 0);

            intRow = 0;

            #region PART 2 : Material Assessment (MA) Score

            lblHeaderAsbestos2 = UserInterface.CreateLabelHeader("PART 2 : Material Assessment", true);

            // Grid Navigation
            objGridAsbestos2.Children.Add(lblHeaderAsbestos2, 0, 2, intRow, intRow + 1);

            intRow++;

            #endregion

            #region Horizontal Separator

            // CreateSeparatorHorizontal is called with no arguments here and in Part 3, unlike
            // Part 1, which passes a colour and sizes.
            objSep = UserInterface.CreateSeparatorHorizontal();

            // Grid Navigation
            objGridAsbestos2.Children.Add(objSep, 0, 2, intRow, intRow + 1);

            intRow++;

            #endregion

            #region Heading - Name : Assessment Factor : Score

            // A header-coloured stripe fills row 2 behind the three column headings, which are
            // added afterwards and so drawn on top.
            objShading = UserInterface.CreateShading(UserInterface.objColorBgHeader);

            objGridAsbestos2.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            lblMAColHeader1 = UserInterface.CreateLabelEx("Name", true);
            lblMAColHeader1.TextColor = UserInterface.objColorFgHeader;
            lblMAColHeader1.FontAttributes = FontAttributes.Bold;

            objGridAsbestos2.Children.Add(lblMAColHeader1, 0, intRow);

            lblMAColHeader2 = UserInterface.CreateLabelEx("Assessment Factor", true);
            lblMAColHeader2.TextColor = UserInterface.objColorFgHeader;
            lblMAColHeader2.FontAttributes = FontAttributes.Bold;

            objGridAsbestos2.Children.Add(lblMAColHeader2, 1, intRow);

            lblMAColHeader3 = UserInterface.CreateLabelEx("Score", true);
            lblMAColHeader3.TextColor = UserInterface.objColorFgHeader;
            lblMAColHeader3.FontAttributes = FontAttributes.Bold;
            // "Score" is given the same 90-point width and end alignment as the score entries
            // below, so the heading sits directly above the score column inside column 1.
            lblMAColHeader3.WidthRequest = 90;
            lblMAColHeader3.HorizontalOptions = LayoutOptions.EndAndExpand;

            objGridAsbestos2.Children.Add(lblMAColHeader3, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Separator

            objSep = UserInterface.CreateSeparatorHorizontal();

            // Grid Navigation
            objGridAsbestos2.Children.Add(objSep, 0, 2, intRow, intRow + 1);

            // Adding 2 skips row 4, the 8-point gap, so the first factor is on row 5.
            intRow += 2;

            #endregion

            #region Row1 - Product Type

            lblMADescription1 = UserInterface.CreateLabelEx("Product Type (or debris from product) :", true);

            objGridAsbestos2.Children.Add(lblMADescription1, 0, intRow);

            // Each factor row pairs a 455-point list button with a disabled 90-point score entry
            // at the end of the same cell. The score is shown, not typed.
            btnMADescription1 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 455);

            btnMADescription1.Clicked += btnMADescription1_OnButtonClicked;

            objGridAsbestos2.Children.Add(btnMADescription1, 1, intRow);

            entMAScore1 = UserInterface.CreateEntryText(90, false);
            entMAScore1.HorizontalOptions = LayoutOptions.EndAndExpand;
            entMAScore1.IsEnabled = false;

            objGridAsbestos2.Children.Add(entMAScore1, 1, intRow);

            intRow++;
          
            #endregion

            #region Horizontal Shading

            // Part 2 stripes fall on rows 6 and 8 (Condition and Asbestos Type).
            objShading = UserInterface.CreateShading();
            objGridAsbestos2.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            #endregion

            #region Row2 - Condition

            lblMADescription2 = UserInterface.CreateLabelEx("Condition :", true);

            objGridAsbestos2.Children.Add(lblMADescription2, 0, intRow);

            btnMADescription2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 455);

            btnMADescription2.Clicked += btnMADescription2_OnButtonClicked;

            objGridAsbestos2.Children.Add(btnMADescription2, 1, intRow);

            entMAScore2 = UserInterface.CreateEntryText(90, false);
            entMAScore2.HorizontalOptions = LayoutOptions.EndAndExpand;
            entMAScore2.IsEnabled = false;

            objGridAsbestos2.Children.Add(entMAScore2, 1, intRow);

            intRow++;

            #endregion

            #region Row3 - Surface Type/Treatment

            lblMADescription3 = UserInterface.CreateLabelEx("Surface Type/Treatment :", true);

            objGridAsbestos2.Children.Add(lblMADescription3, 0, intRow);

            btnMADescription3 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 455);

            btnMADescription3.Clicked += btnMADescription3_OnButtonClicked;

            objGridAsbestos2.Children.Add(btnMADescription3, 1, intRow);

            entMAScore3 = UserInterface.CreateEntryText(90, false);
            entMAScore3.HorizontalOptions = LayoutOptions.EndAndExpand;
            entMAScore3.IsEnabled = false;

            objGridAsbestos2.Children.Add(entMAScore3, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Shading

            objShading = UserInterface.CreateShading();
            objGridAsbestos2.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            #endregion

            #region Row4 - Asbestos Type

            lblMADescription4 = UserInterface.CreateLabelEx("Asbestos Type :", true);

            objGridAsbestos2.Children.Add(lblMADescription4, 0, intRow);

            btnMADescription4 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 455);

            btnMADescription4.Clicked += btnMADescription4_OnButtonClicked;

            objGridAsbestos2.Children.Add(btnMADescription4, 1, intRow);

            entMAScore4 = UserInterface.CreateEntryText(90, false);
            entMAScore4.HorizontalOptions = LayoutOptions.EndAndExpand;
            entMAScore4.IsEnabled = false;

            objGridAsbestos2.Children.Add(entMAScore4, 1, intRow);

            intRow++;

            #endregion

            #region Row4 - IMPORTANT

            lblMADescription4Notes1 = UserInterface.CreateLabelEx("IMPORTANT INFORMATION", true);
            lblMADescription4Notes1.TextColor = UserInterface.objColorDralaVio;
            lblMADescription4Notes1.FontAttributes = FontAttributes.Bold;

            // The notes span columns 0 and 1 in Auto rows, so a long note wraps across both
            // columns and its row grows to fit.
            objGridAsbestos2.Children.Add(lblMADescription4Notes1, 0, 2, intRow, intRow + 1);

            intRow++;

            lblMADescription4Notes2 = UserInterface.CreateLabelEx("HSE advise that presumed asbestos containing materials are identified as 'Crocidolite' unless analysis of similar samples from the same building show a different asbestos type, or there is a reasoned argument that another type of asbestos was almost always used.", true);
            lblMADescription4Notes2.TextColor = UserInterface.objColorDralaVio;

            objGridAsbestos2.Children.Add(lblMADescription4Notes2, 0, 2, intRow, intRow + 1);

            intRow++;

            lblMADescription4Notes3 = UserInterface.CreateLabelEx("If in doubt, select an [Asbestos Type] where the Score = 3 (High Risk).", true);
            lblMADescription4Notes3.TextColor = UserInterface.objColorDralaVioLight;
            lblMADescription4Notes3.FontAttributes = FontAttributes.Bold;

            objGridAsbestos2.Children.Add(lblMADescription4Notes3, 0, 2, intRow, intRow + 1);

            // Adding 2 skips row 12, the 8-point gap. The separator lands on row 13, the total on
            // the 32-point row 14 and the closing separator on row 15.
            intRow += 2;

            #endregion

            #region Horizontal Separator

            objSep = UserInterface.CreateSeparatorHorizontal();

            // Grid Navigation
            objGridAsbestos2.Children.Add(objSep, 0, 2, intRow, intRow + 1);

            intRow++;

            #endregion

            #region Materials Total

            objShading = UserInterface.CreateShading(UserInterface.objColorBgHeader);

            objGridAsbestos2.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            lblMATotalPrompt = UserInterface.CreateLabelEx("Material Assessment Score :", true);
            lblMATotalPrompt.TextColor = UserInterface.objColorFgHeader;
            lblMATotalPrompt.FontAttributes = FontAttributes.Bold;

            // The prompt spans both columns, and the total label, added after it in column 1 at
            // the end, is drawn over that span. It starts at "0" and lines up with the score
            // column through the same 90-point width.
            objGridAsbestos2.Children.Add(lblMATotalPrompt, 0, 2, intRow, intRow + 1);

            lblMATotal = UserInterface.CreateLabelEx("0", true);
            lblMATotal.TextColor = UserInterface.objColorFgHeader;
            lblMATotal.FontAttributes = FontAttributes.Bold;
            lblMATotal.WidthRequest = 90;
            lblMATotal.HorizontalOptions = LayoutOptions.EndAndExpand;

            objGridAsbestos2.Children.Add(lblMATotal, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Separator

            objSep = UserInterface.CreateSeparatorHorizontal();

            // Grid Navigation
            objGridAsbestos2.Children.Add(objSep, 0, 2, intRow, intRow + 1);

            #endregion

            #endregion

            #region Part 3

            // Part 3 grid with 24 rows. After the header block (rows 0 to 3) come four groups,
            // each a subheading followed by its factor rows. Rows 6, 11 and 16 are 1-point
            // separators between the groups. The group sizes are 1, 3, 3 and 2 factors. Rows 20 to
            // 23 are an 8-point gap, separator, 32-point total and closing separator.
            objGridAsbestos3 = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(Device.OnPlatform(32d, 32d, 32d), GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(8, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(Device.OnPlatform(32d, 32d, 32d), GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(dblWidthLabel, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(dblWidthEntryLongH, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };

            objGridAsbestos3.BackgroundColor = UserInterface.objColorGrid;
            objGridAsbestos3.RowSpacing = 4;
            objGridAsbestos3.ColumnSpacing = 5;
            objGridAsbestos3.Padding = new Thickness(0, 0, 5, 0);

            intRow = 0;

            #region PART 3 : Priority Assessment (PA) Score

            lblHeaderAsbestos3 = UserInterface.CreateLabelHeader("PART 3 : Priority Assessment", true);

            // Grid Navigation
            objGridAsbestos3.Children.Add(lblHeaderAsbestos3, 0, 2, intRow, intRow + 1);

            intRow++;

            #endregion

            #region Horizontal Separator

            objSep = UserInterface.CreateSeparatorHorizontal();

            // Grid Navigation
            objGridAsbestos3.Children.Add(objSep, 0, 2, intRow, intRow + 1);

            intRow++;

            #endregion

            #region Heading - Name : Assessment Factor : Score

            objShading = UserInterface.CreateShading(UserInterface.objColorBgHeader);

            objGridAsbestos3.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            lblPAColHeader1 = UserInterface.CreateLabelEx("Name", true);
            lblPAColHeader1.TextColor = UserInterface.objColorFgHeader;
            lblPAColHeader1.FontAttributes = FontAttributes.Bold;

            objGridAsbestos3.Children.Add(lblPAColHeader1, 0, intRow);

            lblPAColHeader2 = UserInterface.CreateLabelEx("Assessment Factor", true);
            lblPAColHeader2.TextColor = UserInterface.objColorFgHeader;
            lblPAColHeader2.FontAttributes = FontAttributes.Bold;

            objGridAsbestos3.Children.Add(lblPAColHeader2, 1, intRow);

            lblPAColHeader3 = UserInterface.CreateLabelEx("Score", true);
            lblPAColHeader3.TextColor = UserInterface.objColorFgHeader;
            lblPAColHeader3.FontAttributes = FontAttributes.Bold;
            lblPAColHeader3.WidthRequest = 90;
            lblPAColHeader3.HorizontalOptions = LayoutOptions.EndAndExpand;

            objGridAsbestos3.Children.Add(lblPAColHeader3, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Separator

            objSep = UserInterface.CreateSeparatorHorizontal();

            // Grid Navigation
            objGridAsbestos3.Children.Add(objSep, 0, 2, intRow, intRow + 1);

            intRow++;

            #endregion

            #region Normal Occupant Activity

            // Group subheadings span both columns and use the DralaVio colour in bold to set them
            // apart from the factor rows.
            lblPASubHeader1 = UserInterface.CreateLabelEx("Normal Occupant Activity", true);
            lblPASubHeader1.TextColor = UserInterface.objColorDralaVio;
            lblPASubHeader1.FontAttributes = FontAttributes.Bold;

            objGridAsbestos3.Children.Add(lblPASubHeader1, 0, 2, intRow, intRow + 1);

            intRow++;

            #endregion

            #region Row1 - Occupant Activity

            lblPADescription1 = UserInterface.CreateLabelEx("Main Type of Activity in the Area :", true);

            objGridAsbestos3.Children.Add(lblPADescription1, 0, intRow);

            // Each of the nine factors uses the Part 2 pattern: a 455-point list button and a
            // disabled 90-point score entry in one cell.
            btnPADescription1 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 455);

            btnPADescription1.Clicked += btnPADescription1_OnButtonClicked;

            objGridAsbestos3.Children.Add(btnPADescription1, 1, intRow);

            entPAScore1 = UserInterface.CreateEntryText(90, false);
            entPAScore1.HorizontalOptions = LayoutOptions.EndAndExpand;
            entPAScore1.IsEnabled = false;

            objGridAsbestos3.Children.Add(entPAScore1, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Separator

            objSep = UserInterface.CreateSeparatorHorizontal();

            // Grid Navigation
            objGridAsbestos3.Children.Add(objSep, 0, 2, intRow, intRow + 1);

            intRow++;

            #endregion

            #region Likelihood of Disturbance

            lblPASubHeader2 = UserInterface.CreateLabelEx("Likelihood of Disturbance", true);
            lblPASubHeader2.TextColor = UserInterface.objColorDralaVio;
            lblPASubHeader2.FontAttributes = FontAttributes.Bold;

            objGridAsbestos3.Children.Add(lblPASubHeader2, 0, 2, intRow, intRow + 1);

            intRow++;

            #endregion

            #region Row2 - Location

            lblPADescription2 = UserInterface.CreateLabelEx("Location :", true);

            objGridAsbestos3.Children.Add(lblPADescription2, 0, intRow);

            btnPADescription2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 455);

            btnPADescription2.Clicked += btnPADescription2_OnButtonClicked;

            objGridAsbestos3.Children.Add(btnPADescription2, 1, intRow);

            entPAScore2 = UserInterface.CreateEntryText(90, false);
            entPAScore2.HorizontalOptions = LayoutOptions.EndAndExpand;
            entPAScore2.IsEnabled = false;

            objGridAsbestos3.Children.Add(entPAScore2, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Shading

            // Part 3 stripes fall on the middle factor of each three-factor group (rows 9 and 14)
            // and on the second maintenance factor (row 19).
            objShading = UserInterface.CreateShading();

            objGridAsbestos3.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            #endregion

            #region Row3 - Accessibility

            lblPADescription3 = UserInterface.CreateLabelEx("Accessibility :", true);

            objGridAsbestos3.Children.Add(lblPADescription3, 0, intRow);

            btnPADescription3 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 455);

            btnPADescription3.Clicked += btnPADescription3_OnButtonClicked;

            objGridAsbestos3.Children.Add(btnPADescription3, 1, intRow);

            entPAScore3 = UserInterface.CreateEntryText(90, false);
            entPAScore3.HorizontalOptions = LayoutOptions.EndAndExpand;
            entPAScore3.IsEnabled = false;

            objGridAsbestos3.Children.Add(entPAScore3, 1, intRow);

            intRow++;

            #endregion

            #region Row4 - Quantity/Extent

            lblPADescription4 = UserInterface.CreateLabelEx("Extent/Amount :", true);

            objGridAsbestos3.Children.Add(lblPADescription4, 0, intRow);

            btnPADescription4 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 455);

            btnPADescription4.Clicked += btnPADescription4_OnButtonClicked;

            objGridAsbestos3.Children.Add(btnPADescription4, 1, intRow);

            entPAScore4 = UserInterface.CreateEntryText(90, false);
            entPAScore4.HorizontalOptions = LayoutOptions.EndAndExpand;
            entPAScore4.IsEnabled = false;

            objGridAsbestos3.Children.Add(entPAScore4, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Separator

            objSep = UserInterface.CreateSeparatorHorizontal();

            // Grid Navigation
            objGridAsbestos3.Children.Add(objSep, 0, 2, intRow, intRow + 1);

            intRow++;

            #endregion

            #region Human Exposure Potential

            lblPASubHeader3 = UserInterface.CreateLabelEx("Human Exposure Potential", true);
            lblPASubHeader3.TextColor = UserInterface.objColorDralaVio;
            lblPASubHeader3.FontAttributes = FontAttributes.Bold;

            objGridAsbestos3.Children.Add(lblPASubHeader3, 0, 2, intRow, intRow + 1);

            intRow++;

            #endregion

            #region Row1 - Occupants

            lblPADescription5 = UserInterface.CreateLabelEx("Number of Occupants :", true);

            objGridAsbestos3.Children.Add(lblPADescription5, 0, intRow);

            btnPADescription5 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 455);

            btnPADescription5.Clicked += btnPADescription5_OnButtonClicked;

            objGridAsbestos3.Children.Add(btnPADescription5, 1, intRow);

            entPAScore5 = UserInterface.CreateEntryText(90, false);
            entPAScore5.HorizontalOptions = LayoutOptions.EndAndExpand;
            entPAScore5.IsEnabled = false;

            objGridAsbestos3.Children.Add(entPAScore5, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Shading

            objShading = UserInterface.CreateShading();
            objGridAsbestos3.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            #endregion

            #region Row2 - Frequency Area Is Used

            lblPADescription6 = UserInterface.CreateLabelEx("Frequency of Use of the Area :", true);

            objGridAsbestos3.Children.Add(lblPADescription6, 0, intRow);

            btnPADescription6 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 455);

            btnPADescription6.Clicked += btnPADescription6_OnButtonClicked;

            objGridAsbestos3.Children.Add(btnPADescription6, 1, intRow);

            entPAScore6 = UserInterface.CreateEntryText(90, false);
            entPAScore6.HorizontalOptions = LayoutOptions.EndAndExpand;
            entPAScore6.IsEnabled = false;

            objGridAsbestos3.Children.Add(entPAScore6, 1, intRow);

            intRow++;

            #endregion

            #region Row3 - Average Time The Area Is Used

            lblPADescription7 = UserInterface.CreateLabelEx("Average Time the Area is in Use :", true);

            objGridAsbestos3.Children.Add(lblPADescription7, 0, intRow);

            btnPADescription7 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 455);

            btnPADescription7.Clicked += btnPADescription7_OnButtonClicked;

            objGridAsbestos3.Children.Add(btnPADescription7, 1, intRow);

            entPAScore7 = UserInterface.CreateEntryText(90, false);
            entPAScore7.HorizontalOptions = LayoutOptions.EndAndExpand;
            entPAScore7.IsEnabled = false;

            objGridAsbestos3.Children.Add(entPAScore7, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Separator

            objSep = UserInterface.CreateSeparatorHorizontal();

            // Grid Navigation
            objGridAsbestos3.Children.Add(objSep, 0, 2, intRow, intRow + 1);

            intRow++;

            #endregion

            #region Maintenance Activity

            lblPASubHeader4 = UserInterface.CreateLabelEx("Maintenance Activity", true);
            lblPASubHeader4.TextColor = UserInterface.objColorDralaVio;
            lblPASubHeader4.FontAttributes = FontAttributes.Bold;

            objGridAsbestos3.Children.Add(lblPASubHeader4, 0, 2, intRow, intRow + 1);

            intRow++;

            #endregion

            #region Row1 - Type Of Maintenance Work Is Carried Out

            lblPADescription8 = UserInterface.CreateLabelEx("Type of Maintenance Activity :", true);

            objGridAsbestos3.Children.Add(lblPADescription8, 0, intRow);

            btnPADescription8 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 455);

            btnPADescription8.Clicked += btnPADescription8_OnButtonClicked;

            objGridAsbestos3.Children.Add(btnPADescription8, 1, intRow);

            entPAScore8 = UserInterface.CreateEntryText(90, false);
            entPAScore8.HorizontalOptions = LayoutOptions.EndAndExpand;
            entPAScore8.IsEnabled = false;

            objGridAsbestos3.Children.Add(entPAScore8, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Shading

            objShading = UserInterface.CreateShading();
            objGridAsbestos3.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            #endregion

            #region Row2 - Frequency Of Maintenance Work Is Carried Out

            lblPADescription9 = UserInterface.CreateLabelEx("Frequency of Maintenance Activity :", true);

            objGridAsbestos3.Children.Add(lblPADescription9, 0, intRow);

            btnPADescription9 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 455);

            btnPADescription9.Clicked += btnPADescription9_OnButtonClicked;

            objGridAsbestos3.Children.Add(btnPADescription9, 1, intRow);

            entPAScore9 = UserInterface.CreateEntryText(90, false);
            entPAScore9.HorizontalOptions = LayoutOptions.EndAndExpand;
            entPAScore9.IsEnabled = false;

            objGridAsbestos3.Children.Add(entPAScore9, 1, intRow);

            // Adding 2 skips row 20, the 8-point gap, so the separator, total and closing
            // separator take rows 21, 22 and 23.
            intRow += 2;

            #endregion

            #region Horizontal Separator

            objSep = UserInterface.CreateSeparatorHorizontal();

            // Grid Navigation
            objGridAsbestos3.Children.Add(objSep, 0, 2, intRow, intRow + 1);

            intRow++;

            #endregion          

            #region Total

            objShading = UserInterface.CreateShading(UserInterface.objColorBgHeader);

            objGridAsbestos3.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            lblPATotalPrompt = UserInterface.CreateLabelEx("Priority Assessment Score :", true);
            lblPATotalPrompt.TextColor = UserInterface.objColorFgHeader;
            lblPATotalPrompt.FontAttributes = FontAttributes.Bold;

            objGridAsbestos3.Children.Add(lblPATotalPrompt, 0, 2, intRow, intRow + 1);

            lblPATotal = UserInterface.CreateLabelEx("0", true);
            lblPATotal.TextColor = UserInterface.objColorFgHeader;
            lblPATotal.FontAttributes = FontAttributes.Bold;
            lblPATotal.WidthRequest = 90;
            lblPATotal.HorizontalOptions = LayoutOptions.EndAndExpand;

            // Starts at "0" and, like the Part 2 total, lines up with the score column through its
            // 90-point width and end alignment.
            objGridAsbestos3.Children.Add(lblPATotal, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Separator

            objSep = UserInterface.CreateSeparatorHorizontal();

            // Grid Navigation
            objGridAsbestos3.Children.Add(objSep, 0, 2, intRow, intRow + 1);

            #endregion

            #endregion

            #region Part 4

            // Part 4 grid with 11 rows: a 40-point header, a 1-point divider, a 5-point gap and
            // eight Auto rows (3 to 10) for the switch, UOM, quantity, four cost lines and
            // comments.
            objGridAsbestos4 = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(dblWidthLabel, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(dblWidthEntryLongH, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                },
            };

            objGridAsbestos4.BackgroundColor = UserInterface.objColorGrid;
            objGridAsbestos4.RowSpacing = 4;
            objGridAsbestos4.ColumnSpacing = 5;
            objGridAsbestos4.Padding = new Thickness(0, 0, 5, 0);

            intRow = 0;

            #region PART 4 : Other Details

            lblHeaderAsbestos4 = UserInterface.CreateLabelHeader("PART 4 : Other Details", true);

            // Grid Navigation
            objGridAsbestos4.Children.Add(lblHeaderAsbestos4, 0, 2, intRow, intRow + 1);

            intRow++;

            #endregion

            #region Horizontal Shading

            // Here the 1-point divider is drawn with CreateShading in the separator colour rather
            // than a separator call, and it is stored in objSep. Adding 2 then skips the 5-point
            // gap on row 2.
            objSep = UserInterface.CreateShading(UserInterface.objColorSeparator);
            objGridAsbestos4.Children.Add(objSep, 0, 2, intRow, intRow + 1);

            intRow += 2;

            #endregion

            #region Licenced Work

            lblLicencedWork = UserInterface.CreateLabelEx("Licenced Work :", true);

            objGridAsbestos4.Children.Add(lblLicencedWork, 0, intRow);

            // The switch starts off.
            swLicencedWork = UserInterface.CreateSwitch(false);

            objGridAsbestos4.Children.Add(swLicencedWork, 1, intRow);

            // Licenced Work on row 3 is not striped; the stripes in Part 4 fall on rows 4, 6 and
            // 8.
            intRow += 1;

            #endregion

            #region Horizontal Shading

            objShading = UserInterface.CreateShading();
            objGridAsbestos4.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            #endregion

            #region UOM

            lblUOM = UserInterface.CreateLabelEx("UOM :", true);

            objGridAsbestos4.Children.Add(lblUOM, 0, intRow);

            btnUOM = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, dblWidthEntryShort);

            btnUOM.Clicked += btnUOM_OnButtonClicked;

            objGridAsbestos4.Children.Add(btnUOM, 1, intRow);

            intRow += 1;

            #endregion

            #region Quantity

            lblQuantity = UserInterface.CreateLabelEx("Quantity :", true);

            objGridAsbestos4.Children.Add(lblQuantity, 0, intRow);

            entQuantity = UserInterface.CreateEntryNumeric(dblWidthEntryShort);
            // Quantity is the only editable number in this part, and its changes go to
            // entQuantity_TextChanged.
            entQuantity.TextChanged += entQuantity_TextChanged;

            objGridAsbestos4.Children.Add(entQuantity, 1, intRow);

            intRow += 1;

            #endregion

            #region Horizontal Shading

            objShading = UserInterface.CreateShading();
            objGridAsbestos4.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            #endregion

            #region Unit Cost Estimated

            lblUnitCostEstimatedMinimum = UserInterface.CreateLabelEx("Unit Cost (Min) :", true);
            // Both cost pairs, labels and entries alike, are disabled, so these values are shown
            // but cannot be typed.
            lblUnitCostEstimatedMinimum.IsEnabled = false;

            objGridAsbestos4.Children.Add(lblUnitCostEstimatedMinimum, 0, intRow);

            entUnitCostEstimatedMinimum = UserInterface.CreateEntryNumeric(dblWidthEntryShort);
            entUnitCostEstimatedMinimum.IsEnabled = false;

            objGridAsbestos4.Children.Add(entUnitCostEstimatedMinimum, 1, intRow);

            intRow += 1;

            lblUnitCostEstimatedMaximum = UserInterface.CreateLabelEx("Unit Cost (Max) :", true);
            lblUnitCostEstimatedMaximum.IsEnabled = false;

            objGridAsbestos4.Children.Add(lblUnitCostEstimatedMaximum, 0, intRow);

            entUnitCostEstimatedMaximum = UserInterface.CreateEntryNumeric(dblWidthEntryShort);
            entUnitCostEstimatedMaximum.IsEnabled = false;

            objGridAsbestos4.Children.Add(entUnitCostEstimatedMaximum, 1, intRow);

            intRow += 1;

            #endregion

            #region Horizontal Shading

            objShading = UserInterface.CreateShading();
            objGridAsbestos4.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            #endregion

            #region Total Cost Estimated

            lblTotalCostEstimatedMinimum = UserInterface.CreateLabelEx("Total Cost (Min) :", true);
            lblTotalCostEstimatedMinimum.IsEnabled = false;

            objGridAsbestos4.Children.Add(lblTotalCostEstimatedMinimum, 0, intRow);

            entTotalCostEstimatedMinimum = UserInterface.CreateEntryNumeric(dblWidthEntryShort);
            entTotalCostEstimatedMinimum.IsEnabled = false;

            objGridAsbestos4.Children.Add(entTotalCostEstimatedMinimum, 1, intRow);

            intRow += 1;

            lblTotalCostEstimatedMaximum = UserInterface.CreateLabelEx("Total Cost (Max) :", true);
            lblTotalCostEstimatedMaximum.IsEnabled = false;

            objGridAsbestos4.Children.Add(lblTotalCostEstimatedMaximum, 0, intRow);

            entTotalCostEstimatedMaximum = UserInterface.CreateEntryNumeric(dblWidthEntryShort);
            entTotalCostEstimatedMaximum.IsEnabled = false;

            objGridAsbestos4.Children.Add(entTotalCostEstimatedMaximum, 1, intRow);

            intRow += 1;

            #endregion

            #region Comments

            lblComments = UserInterface.CreateLabelEx("Comments :", true);
            // StartAndExpand keeps the label at the top of its Auto row, which grows to the
            // editor's height.
            lblComments.VerticalOptions = LayoutOptions.StartAndExpand;

            objGridAsbestos4.Children.Add(lblComments, 0, intRow);

            // The voice-recorder button shares column 0 of the Comments row with the label and is
            // added after it, so it is drawn on top where they meet. The editor takes column 1.
            btnComments = UserInterface.CreateButtonVoiceRecorderRounded("btnComments", true);
            btnComments.Clicked += btnVoiceRecorder_OnButtonClicked;

            objGridAsbestos4.Children.Add(btnComments, 0, intRow);
          
            edComments = UserInterface.CreateEditor(150, 0);

            objGridAsbestos4.Children.Add(edComments, 1, intRow);

            #endregion

            #endregion

            #region Photo Grid

            // Photo grid with six rows: a 50-point header, a 1-point divider, a 5-point gap and
            // three Auto rows for filename, description and the picture frame. Row spacing here is
            // 6, compared with 4 in Parts 1 to 4.
            objGridPhoto = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(50, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(dblWidthLabel, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(dblWidthEntryLongH, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                },
            };

            objGridPhoto.BackgroundColor = UserInterface.objColorGrid;
            objGridPhoto.RowSpacing = 6;
            objGridPhoto.ColumnSpacing = 5;
            objGridPhoto.Padding = new Thickness(0, 0, 5, 0);

            intRow = 0;

            #region Photo

            lblHeaderPhoto = UserInterface.CreateLabelHeader("Photographic Record", true);

            // Grid Navigation
            objGridPhoto.Children.Add(lblHeaderPhoto, 0, 2, intRow, intRow + 1);

            // Gallery and Camera are both end-aligned 120-point buttons in column 1 of the header
            // row. TranslationX moves only where Gallery is drawn, not where it is laid out, so
            // Gallery is drawn 125 points left of Camera, leaving a 125 − 120 = 5-point gap.
            btnSelectPhoto = UserInterface.CreateButtonCamera("Gallery", 120d);
            btnSelectPhoto.BackgroundColor = UserInterface.objColorDralaVioLight;
            btnSelectPhoto.VerticalOptions = LayoutOptions.Start;
            btnSelectPhoto.HorizontalOptions = LayoutOptions.End;
            btnSelectPhoto.TranslationX = -125;
            btnSelectPhoto.WidthRequest = 120;

            btnSelectPhoto.Clicked += btnSelectPhoto_OnButtonClicked;

            objGridPhoto.Children.Add(btnSelectPhoto, 1, intRow);

            btnCamera = UserInterface.CreateButtonCamera("Camera", 120d);

            btnCamera.Clicked += btnTakePhoto_OnButtonClicked;

            btnCamera.VerticalOptions = LayoutOptions.Start;
            btnCamera.HorizontalOptions = LayoutOptions.End;
            btnCamera.WidthRequest = 120;

            objGridPhoto.Children.Add(btnCamera, 1, intRow);

            intRow++;

            #endregion

            #region Horizontal Shading

            // Divider on row 1, then adding 2 skips the 5-point gap so the filename goes on row 3.
            objSep = UserInterface.CreateShading(UserInterface.objColorSeparator);

            objGridPhoto.Children.Add(objSep, 0, 2, intRow, intRow + 1);

            intRow += 2;

            #endregion

            #region Filename

            lblFileName = UserInterface.CreateLabelEx("Filename :", true);
            lblFileName.VerticalOptions = LayoutOptions.Start;

            objGridPhoto.Children.Add(lblFileName, 0, intRow);

            edFileName = UserInterface.CreateEditorFilename(80, dblWidthEntryLongH);

            objGridPhoto.Children.Add(edFileName, 1, intRow);

            intRow += 1;

            #endregion

            #region Horizontal Shading

            // The single stripe in this grid sits under the Description row (row 4).
            objShading = UserInterface.CreateShading();

            objGridPhoto.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            #endregion

            #region Description

            lblDescription = UserInterface.CreateLabelEx("Description :", true);

            objGridPhoto.Children.Add(lblDescription, 0, intRow);

            entDescription = UserInterface.CreateEntryText(dblWidthEntryLongH, false);

            objGridPhoto.Children.Add(entDescription, 1, intRow);

            intRow += 1;

            #endregion
            
            #region Photo Section

            // The requested size is 690 by 690 × 0.75 = 517.5 points, a 4:3 box. AspectFit scales
            // the photo to fit inside it without cropping.
            imgPhoto = new ImageEx
            {
                Aspect = Aspect.AspectFit,
                BackgroundColor = UserInterface.objColorImageBackground,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                WidthRequest = 690,
                HeightRequest = 690 * 0.75
            };

            // Tapping the image goes to OnPhoto_Tapped through a gesture recognizer attached
            // before the image is wrapped in its frame.
            objTap = new TapGestureRecognizer();
            objTap.Tapped += OnPhoto_Tapped;
            imgPhoto.GestureRecognizers.Add(objTap);

            // imgPhoto is passed by ref, so after this call the field refers to whatever the
            // method leaves in it. The frame then spans columns 0 and 1 on row 5.
            fraPhoto = UserInterface.CreatePictureFrame(ref imgPhoto, 0);
            fraPhoto.VerticalOptions = LayoutOptions.Start;
            fraPhoto.HorizontalOptions = LayoutOptions.Start;

            objGridPhoto.Children.Add(fraPhoto, 0, 2, intRow, intRow + 1);

            #endregion

            #endregion

            #region Footer

            // Footer with a 1-point separator row and a 54-point button row. Its nine columns are
            // New, Save, Save Copy and Delete (100, 100, 120 and 100 points), a star spacer, a
            // 1-point divider, an Auto total column, a second 1-point divider and an Auto factor
            // column.
            objGridFooter = new Grid
            {
                VerticalOptions = LayoutOptions.Start,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(Device.OnPlatform(54, 54, 54), GridUnitType.Absolute) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(100, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(100, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(100, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            objGridFooter.BackgroundColor = UserInterface.objColorBgHeader;
            objGridFooter.RowSpacing = Device.OnPlatform(2, 2, 2);
            objGridFooter.ColumnSpacing = Device.OnPlatform(2, 3, 3);

            intRow = 0;

            #region Horizontal Separator

            objSep = UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
            // The span 0 to 9 covers all nine footer columns.
            objGridFooter.Children.Add(objSep, 0, 9, intRow, intRow + 1);

            intRow++;

            #endregion

            #region New

            // The footer buttons use Clicked handlers and take columns 0 to 3 of row 1. The same
            // btnNew_OnButtonClicked handler is also called directly at the end of the
            // constructor.
            btnNew = UserInterface.CreateButtonNav("New", false, 100d);
            btnNew.Clicked += btnNew_OnButtonClicked;

            objGridFooter.Children.Add(btnNew, 0, intRow);

            #endregion

            #region Save

            btnSave = UserInterface.CreateButtonNav("Save", false, 100d);
            btnSave.Clicked += btnSave_OnButtonClicked;

            objGridFooter.Children.Add(btnSave, 1, intRow);

            #endregion

            #region Save Copy

            btnCopy = UserInterface.CreateButtonNav("Save Copy", false, 120d);
            btnCopy.Clicked += btnCopy_OnButtonClicked;

            objGridFooter.Children.Add(btnCopy, 2, intRow);

            #endregion

            #region Delete

            btnDelete = UserInterface.CreateButtonNav("Delete", false, 100d);
            btnDelete.Clicked += btnDelete_OnButtonClicked;

            objGridFooter.Children.Add(btnDelete, 3, intRow);

            #endregion

            #region Total Shading

            // A white stripe spans columns 5 to 8 behind the totals. The two vertical dividers are
            // added after it, so they are drawn on top.
            objShadingTotal = UserInterface.CreateShading(Color.White);

            objGridFooter.Children.Add(objShadingTotal, 5, 9, intRow, intRow + 1);

            #endregion

            #region Vertical Separator - Total

            objSep = UserInterface.CreateSeparatorVerticalNavigationButtons(0.5);
            objGridFooter.Children.Add(objSep, 5, 6, intRow, intRow + 1);

            #endregion

            #region Total

            // The total and factor labels start empty. Their columns are Auto, so their width
            // follows their text, and the star column pushes both to the right edge.
            lblRATotal = UserInterface.CreateLabel("", false);
            lblRATotal.FontAttributes = FontAttributes.Bold;

            objGridFooter.Children.Add(lblRATotal, 6, intRow);

            #endregion

            #region Vertical Separator - Factor

            objSep = UserInterface.CreateSeparatorVerticalNavigationButtons(0.5);
            objGridFooter.Children.Add(objSep, 7, 8, intRow, intRow + 1);

            #endregion

            #region Factor

            lblRAFactor = UserInterface.CreateLabel("", false);
            lblRAFactor.FontAttributes = FontAttributes.Bold;

            objGridFooter.Children.Add(lblRAFactor, 8, intRow);

            #endregion

            #endregion

            #region StackLayout - Left

            // The left column contains only the list grid. It keeps the fixed width
            // dblWidthListView from that grid's column.
            objStackLayoutLeft = new StackLayout();
            objStackLayoutLeft.Children.Add(objGridListView);

            objStackLayoutLeft.Orientation = StackOrientation.Vertical;
            objStackLayoutLeft.HorizontalOptions = LayoutOptions.Fill;
            objStackLayoutLeft.VerticalOptions = LayoutOptions.Fill;

            #endregion

            #region StackLayout - Content

            // The five section grids are stacked in this order, which is their top-to-bottom order
            // on screen inside the scroll view.
            objStackLayoutContent = new StackLayout();
            objStackLayoutContent.Children.Add(objGridAsbestos1);
            objStackLayoutContent.Children.Add(objGridAsbestos2);
            objStackLayoutContent.Children.Add(objGridAsbestos3);
            objStackLayoutContent.Children.Add(objGridAsbestos4);
            objStackLayoutContent.Children.Add(objGridPhoto);

            objStackLayoutContent.Orientation = StackOrientation.Vertical;
            objStackLayoutContent.HorizontalOptions = LayoutOptions.Fill;
            objStackLayoutContent.VerticalOptions = LayoutOptions.Fill;

            #endregion

            #region ScrollView - Content

            // The nav grid and footer are start-aligned, and the scroll view is FillAndExpand.
            // That lets the scroll view take the height left between them, so only the form
            // sections scroll.
            objScrollViewContent = new ScrollView();
            objScrollViewContent.Orientation = ScrollOrientation.Vertical;
            objScrollViewContent.HorizontalOptions = LayoutOptions.Fill;
            objScrollViewContent.VerticalOptions = LayoutOptions.FillAndExpand;
            objScrollViewContent.Content = objStackLayoutContent;

            #endregion

            #region Right - StackLayout

            // Right column: nav buttons on top, scrolling sections in the middle, footer at the
            // bottom.
            objStackLayoutRight = new StackLayout();
            objStackLayoutRight.Children.Add(objGridNav);
            objStackLayoutRight.Children.Add(objScrollViewContent);
            objStackLayoutRight.Children.Add(objGridFooter);

            objStackLayoutRight.Orientation = StackOrientation.Vertical;
            objStackLayoutRight.HorizontalOptions = LayoutOptions.FillAndExpand;
            objStackLayoutRight.VerticalOptions = LayoutOptions.Fill;

            #endregion

            #region Main Layout - Horizontal StackLayout

            // Left and right columns side by side; the right column expands horizontally to take
            // the width the list column leaves.
            objStackLayoutMain = new StackLayout();
            objStackLayoutMain.Children.Add(objStackLayoutLeft);
            objStackLayoutMain.Children.Add(objStackLayoutRight);
            
            objStackLayoutMain.Orientation = StackOrientation.Horizontal;
            objStackLayoutMain.HorizontalOptions = LayoutOptions.Fill;
            objStackLayoutMain.VerticalOptions = LayoutOptions.Fill;

            #endregion

            // Replaces any content set by InitializeComponent with the layout built above.
            Content = objStackLayoutMain;
            
            #endregion

            #endregion

            #region Initialisation

            // The flag is false while the list fill, text sizing and New handler run, so any code
            // reading bInitialized can tell these start-up calls from later user actions.
            bInitialized = false;

            // The list is filled first, then LargeText_Clicked runs. Both come after every control
            // field above has been assigned.
            lvAsbestos_Fill();
            LargeText_Clicked();

            // The sender is a plain new object rather than btnNew, so the New handler gets a
            // sender that is not the button when it runs from here.
            btnNew_OnButtonClicked(new object(), new EventArgs());

            // From here on, bInitialized reads true for every handler call.
            bInitialized = true;

            #endregion

            #region Page Events

            // SizeChanged is hooked last, so Page_SizeChanged is never reached through this
            // subscription before construction has finished.
            SizeChanged += Page_SizeChanged;

            #endregion

            // Cleared only after the build and the initial calls above have returned.
            IsBusy = false;
        }

        #endregion
    }
}
