/*
 * Builds the whole assessment screen for one DecentHomes module in code: a navigation bar, a
 * hidden status banner, a start grid, four compliance grids (HHSRS hazards, then Decent Homes
 * parts B, C and D), a finish grid and a footer holding calculate, save and insert buttons next to
 * compliance and cost readouts. The module's DecentHomesType chooses the title and which
 * navigation buttons and footer items are enabled or visible. Each grid is filled top to bottom
 * using the row cursor intRow, which is reset to 0 before each grid; the CreateRow helpers receive
 * the grid and the row's controls by ref and attach each control to its own handler. Only the
 * navigation bar, a scroll view holding the status and start grids, and the footer go on screen
 * here. LoadData, LargeText_Clicked and ShowNext_Clicked then run before bInitialized turns true,
 * and an HHSRS-only module is moved straight to Part A.
 */
using System;

using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Modules;

using Microsoft.AppCenter.Crashes;
using Plugin.Media;
using Plugin.Media.Abstractions;

using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

using SkiaSharp;
using SkiaSharp.Views.Forms;

using SignaturePad.Forms;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
	public partial class ModuleDecentHomesPage : ContentPage
	{
		#region Methods - Module

		/// <summary>
		/// Takes the module to be assessed and builds every control up front. The steps run in a
		/// set order: the XAML part first, then fields that later sections read, then the grids,
		/// then the on-screen layout, and finally data loading and the initial view.
		/// </summary>
		public ModuleDecentHomesPage (DecentHomes module)
		{
			// Must run first so that anything declared in the page's XAML exists before the code
			// below adds toolbar items and replaces Content.
			InitializeComponent ();

            // IsBusy is set to true for the whole construction and set back to false only at the
            // very end of the constructor, after the initial navigation has run.
            IsBusy                      = true;
            BindingContext              = module;

            // The module type is copied once into intDecentHomesType, and every visibility and
            // enabled test below reads that field. The two status colours come from UserInterface
            // and are used later for the status label and its frame.
            objModule                   = module;
            intDecentHomesType          = module.DecentHomesType;
            objColorFgStatus            = UserInterface.objColorFgStatus;
            objColorBgStatus            = UserInterface.objColorBgStatus;

            // Registers this instance as the current module page on UserInterface, so any code
            // that reads UserInterface.ModulePage gets this page once construction has reached
            // this point.
            UserInterface.ModulePage    = this;

            // The HHSRS type gets its own title. DecentHomes and every other value, Both included,
            // get the same upper-cased Decent Homes title. Both branches append the property's
            // formatted address in brackets.
            if (intDecentHomesType == ModuleDecentHomesEnum.HHSRS)
                Title = "HOUSING HEALTH AND SAFETY RATING SYSTEM (" + objModule.Property.FormattedAddress + ")";
            else if (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes)
                Title = "Decent Homes Standard Assessment".ToUpper() + " (" + objModule.Property.FormattedAddress + ")";
            else
                Title = "Decent Homes Standard Assessment".ToUpper() + " (" + objModule.Property.FormattedAddress + ")";

            #region HHSRS - Options

            // Toolbar items whose text is "|" have no command and only act as visible dividers
            // between the real items. The items are added in order: divider, Settings, divider,
            // Glossary, divider, Help.
            ToolbarItem ti1                 = new ToolbarItem () { Text = "|" };
			ToolbarItems.Add (ti1);

			// The command wraps an async lambda that awaits Settings_Clicked, so the command
			// returns to the caller at the first await inside that method.
			objSettings                     = new ToolbarItem () { Text = "Settings", Command = new Command (async () => { await Settings_Clicked (); } ) };
			ToolbarItems.Add (objSettings);

            ToolbarItem ti2				    = new ToolbarItem () { Text = "|" };
            ToolbarItems.Add (ti2);

            objShowGlossary                 = new ToolbarItem() { Text = "HHSRS Glossary", Command = new Command (ShowGlossary_Clicked) };
            ToolbarItems.Add(objShowGlossary);

            ToolbarItem ti3                 = new ToolbarItem() { Text = "|" };
            ToolbarItems.Add(ti3);

            objShowHelp                 = new ToolbarItem () { Text = "Help", Command = new Command (ShowHelp_Clicked) };
			ToolbarItems.Add (objShowHelp);

            #endregion

            #region NAVIGATION

            // The navigation bar is a grid with two rows, the button row at intHeightHeader (the
            // same value on every platform) and a 1-unit separator row. It has nine columns: six
            // 90-wide part buttons, two 130-wide Previous and Next buttons, and a star column that
            // takes the rest of the width.
            objGridNav                          = new Grid
            {
                VerticalOptions                 = LayoutOptions.Start,

                RowDefinitions                  =
                {
                    new RowDefinition { Height = new GridLength (Device.OnPlatform (intHeightHeader, intHeightHeader, intHeightHeader) )},    // Navigation
                    new RowDefinition { Height = new GridLength (1, GridUnitType.Absolute) }                                                    // Browser
                },

                ColumnDefinitions               =
                {
                    new ColumnDefinition { Width = new GridLength (90, GridUnitType.Absolute )},      // Begin
                    new ColumnDefinition { Width = new GridLength (90, GridUnitType.Absolute )},      // Page 1
                    new ColumnDefinition { Width = new GridLength (90, GridUnitType.Absolute )},      // Page 2
                    new ColumnDefinition { Width = new GridLength (90, GridUnitType.Absolute )},      // Page 3
                    new ColumnDefinition { Width = new GridLength (90, GridUnitType.Absolute )},      // Page 4
                    new ColumnDefinition { Width = new GridLength (90, GridUnitType.Absolute )},      // Finish
                    new ColumnDefinition { Width = new GridLength (130, GridUnitType.Absolute )},     // Previous
                    new ColumnDefinition { Width = new GridLength (130, GridUnitType.Absolute )},     // Next
                    new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star )}            // Blank
                }
            };

            objGridNav.BackgroundColor          = objColorBgHeader;
            // Device.OnPlatform takes its values in iOS, Android, Windows Phone order, so column
            // spacing is 2 on iOS and 3 on the other two, while row spacing is 2 everywhere.
            objGridNav.RowSpacing				= Device.OnPlatform (2, 2, 2);
			objGridNav.ColumnSpacing			= Device.OnPlatform (2, 3, 3);

            // The whole bar is shown only for DecentHomes and Both. For an HHSRS-only module it
            // stays hidden, and the constructor ends by moving to Part A directly.
            objGridNav.IsVisible                = (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes || intDecentHomesType == ModuleDecentHomesEnum.Both);

            intRow                              = 0;

            // The second argument of CreateButtonNav appears to mark the starting button: Begin
            // gets it for DecentHomes or Both, and Part A gets it only for HHSRS. Enabled state
            // per type, traced through the lines below: for DecentHomes, Begin and Parts B to D
            // are enabled, while Part A and Finish are not; for HHSRS, only Part A is enabled; for
            // Both, all six are enabled.
            btnNavStart                         = CreateButtonNav ("Begin", (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes || intDecentHomesType == ModuleDecentHomesEnum.Both), 90);
            btnNavStart.IsEnabled               = (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes || intDecentHomesType == ModuleDecentHomesEnum.Both);
            btnNavStart.Clicked					+= btnNavStart_OnButtonClicked;
			objGridNav.Children.				Add (btnNavStart, 0, intRow);

            btnNav1                             = CreateButtonNav("Part A", intDecentHomesType == ModuleDecentHomesEnum.HHSRS);
            btnNav1.IsEnabled                   = (intDecentHomesType == ModuleDecentHomesEnum.HHSRS || intDecentHomesType == ModuleDecentHomesEnum.Both);
            btnNav1.Clicked                     += btnNav1_OnButtonClicked;
            objGridNav.Children.                Add(btnNav1, 1, intRow);

            btnNav2                             = CreateButtonNav("Part B", false);
            btnNav2.IsEnabled                   = (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes || intDecentHomesType == ModuleDecentHomesEnum.Both);
            btnNav2.Clicked                     += btnNav2_OnButtonClicked;
            objGridNav.Children.                Add(btnNav2, 2, intRow);

            btnNav3                             = CreateButtonNav("Part C", false);
            btnNav3.IsEnabled                   = (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes || intDecentHomesType == ModuleDecentHomesEnum.Both);
            btnNav3.Clicked                      += btnNav3_OnButtonClicked;
            objGridNav.Children.                 Add(btnNav3, 3, intRow);

            btnNav4                             = CreateButtonNav("Part D", false);
            btnNav4.IsEnabled                   = (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes || intDecentHomesType == ModuleDecentHomesEnum.Both);
            btnNav4.Clicked                     += btnNav4_OnButtonClicked;
            objGridNav.Children.                Add(btnNav4, 4, intRow);

            // Finish is enabled only for Both, so a DecentHomes-only module cannot reach
            // objGridEnd from this button.
            btnNavEnd                           = CreateButtonNav("Finish", false, 90);
            btnNavEnd.IsEnabled                 = (intDecentHomesType == ModuleDecentHomesEnum.Both);
            btnNavEnd.Clicked                   += btnNavEnd_OnButtonClicked;
            objGridNav.Children.                Add(btnNavEnd, 5, intRow);

            // Previous starts disabled. Next keeps whatever enabled state CreateButtonNav gives
            // it. Both sit in columns 6 and 7 with a width of 130 to match those columns.
            btnPrev                             = CreateButtonNav("< Previous", false, 130);
            btnPrev.IsEnabled                   = false;
            btnPrev.Clicked                     += btnPrev_OnButtonClicked;
            objGridNav.Children.                Add(btnPrev, 6, intRow);

            btnNext                             = CreateButtonNav("Next >", false, 130);
            btnNext.Clicked                     += btnNext_OnButtonClicked;
            objGridNav.Children.                Add(btnNext, 7, intRow);

            intRow++;

            // Add(view, left, right, top, bottom) uses exclusive right and bottom bounds, so 0 to
            // 9 spans all nine columns of row 1 under the buttons.
            BoxView objHorizontalSeparatorNav		= CreateSeparatorHorizontalNavigationButtons ();
			objGridNav.Children.				Add(objHorizontalSeparatorNav, 0, 9, intRow, intRow+1);

			#endregion

			#region HHSRS STATUS

            // The status grid has one auto-height row and one star column holding a framed bold
            // label. Its first text is strStatus_Invalid, and the grid itself is hidden just
            // before LoadData runs.
            objGridStatus                       = new Grid
            {
                VerticalOptions                 = LayoutOptions.Start,

                Padding                         = new Thickness(10, 0, 10, 0),

                RowSpacing						= 0,

                RowDefinitions                  =
                {
                    new RowDefinition { Height = GridLength.Auto }
                },

                ColumnDefinitions               =
                {
                    new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) }  // Blank
                }
            };

            intRow                              = 0;

            lblStatus                           = CreateLabel(strStatus_Invalid, true);
            lblStatus.TextColor                 = objColorFgStatus;
            lblStatus.FontAttributes            = FontAttributes.Bold;

            // The frame takes its outline from objColorSeparator and its fill from the status
            // background colour copied earlier, and the status label is its only content.
            objFrameStatus                          = new Frame { OutlineColor = objColorSeparator };
            objFrameStatus.BackgroundColor          = objColorBgStatus;
            objFrameStatus.HorizontalOptions        = LayoutOptions.FillAndExpand;
            objFrameStatus.VerticalOptions          = LayoutOptions.FillAndExpand;
            objFrameStatus.Content                  = lblStatus;

            objGridStatus.Children.                 Add(objFrameStatus, 0, intRow);

            #endregion

            #region DECENT HOMES START

            // Start grid rows in order: a 54 header, a 1 separator, a 5 spacer, then two 50-high
            // question rows (dwelling type and assessment date). It has a 250-wide question column
            // and a star answer column.
            objGridStart                            = new Grid
            {
                VerticalOptions                     = LayoutOptions.FillAndExpand,

                Padding                             = new Thickness(10, 0, 10, 0),

                BackgroundColor                     = objColorGrid,

                RowDefinitions                      =
                {
                    new RowDefinition { Height = new GridLength (54,  GridUnitType.Absolute) }, // Header
                    new RowDefinition { Height = new GridLength (1,  GridUnitType.Absolute) }, // Separator
                    new RowDefinition { Height = new GridLength (5,  GridUnitType.Absolute) }, // Space 

                    new RowDefinition { Height = new GridLength (50,  GridUnitType.Absolute) }, // Dwelling Type
                    new RowDefinition { Height = new GridLength (50,  GridUnitType.Absolute) }  // Date of Assessment
                },

                ColumnDefinitions                   =
                {
                    new ColumnDefinition { Width = new GridLength (250, GridUnitType.Absolute) },      // Questions
                    new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) }              // Answers
                }
            };

            // Header and separator each span both columns of rows 0 and 1. Adding 2 afterwards
            // skips the 5-unit spacer row, so the dwelling type question lands on row 3.
            intRow	= 0;

			lblHeaderStart      = CreateLabelHeader("BEGIN the Decent Homes Standard Assessment", true);
			objGridStart.Children.Add(lblHeaderStart, 0, 2, 			intRow, intRow+1);

			intRow++;

			BoxView objHorizontalSeparatorBegin1	= UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1, 0.5);
			objGridStart.Children.Add(objHorizontalSeparatorBegin1, 0, 2, 		intRow, intRow+1);

            intRow += 2;

            lblDwellingType                         = CreateLabel("Dwelling Type", true);
            lblDwellingType.VerticalOptions         = LayoutOptions.CenterAndExpand;
            objGridStart.Children.Add(lblDwellingType, 0, intRow);
            
            // The dwelling type answer is a list button that starts with the text "(NOT
            // RECORDED)". Choosing a value is left to btnDwellingType_OnButtonClicked.
            btnDwellingType                         = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 300);
            btnDwellingType.Clicked                 += btnDwellingType_OnButtonClicked;
            objGridStart.Children.                  Add(btnDwellingType, 1, intRow);

            intRow++;

            // A grid draws its children in the order they were added. Adding the shading box to
            // row 4 before the date label, picker and button keeps it behind them as a background
            // band across both columns.
            BoxView objShading1				        = CreateShading();
            objGridStart.Children.			        Add(objShading1, 0, 2, intRow, intRow+1);

            lblSurveyDate                           = CreateLabel("Date of this Assessment", true);
            lblSurveyDate.VerticalOptions           = LayoutOptions.CenterAndExpand;
            objGridStart.Children.Add(lblSurveyDate, 0, intRow);

            // The picker and the Today button share answer column 1 on row 4. The picker asks for
            // a width of 205, and the button is shifted right by 210, so when both start at the
            // cell's left edge the button sits 5 units past the picker instead of on top of it.
            dpSurveyDate                            = UserInterface.CreateDatePicker(205);
            objGridStart.Children.                  Add(dpSurveyDate, 1, intRow);

            btnSurveyDate                           = UserInterface.CreateButtonInline("Today", true, 90);
            btnSurveyDate.BackgroundColor           = UserInterface.objColorDralaVioDark;
            btnSurveyDate.HorizontalOptions         = LayoutOptions.StartAndExpand;
            btnSurveyDate.TranslationX              = 210;
            btnSurveyDate.Clicked                   += btnSurveyDate_OnButtonClicked;
            objGridStart.Children.                  Add(btnSurveyDate, 1, intRow);

            #endregion

            #region HHSRS - PART 1

            // Part A holds the HHSRS hazard grid. The figure 46 passed with the section index goes
            // to CreateGridCompliance, and rows below are resized by index through
            // RowDefinitions[intRow], so those rows must already exist in the grid it returns.
            DecentHomes.SectionIndex objSectionHHSRS1   = DecentHomes.SectionIndex.HHSRS;
            objGrid1                        = CreateGridCompliance(objSectionHHSRS1, 46);

            intRow                          = 0;

            // The heading drops its "PART A :" prefix when HHSRS is the only assessment, because
            // there are then no other parts to tell apart. It spans columns 0 through 5 of row 0.
            if (intDecentHomesType == ModuleDecentHomesEnum.HHSRS)
                lblHeader1                  = CreateLabelHeader("Does the Dwelling Comply with the Housing Health and Safety Rating System (HHSRS)?", true);
            else
                lblHeader1                  = CreateLabelHeader("PART A : Does the Dwelling Comply with the Housing Health and Safety Rating System (HHSRS)?", true);
            objGrid1.Children.Add(lblHeader1, 0, 6,         intRow, intRow+1);

            // CreateRowHeader fills the column heading labels through its ref parameters. In this
            // section the last two are passed as the NotUsed labels, because the HHSRS columns
            // only need Hazard, Risk and Score headings.
            CreateRowHeader (objSectionHHSRS1, ref objGrid1, ref lblHeader1Hazard, ref lblHeader1Risk, ref lblHeader1Score, ref lblHeader1NotUsed4, ref lblHeader1NotUsed5);

            // 1. PHYSIOLOGICAL REQUIREMENTS

            intRow++;
            // Heading rows are resized to dblQuestionHeight. Separator rows are set to 1 between
            // sub-groups and 2 between the four main groups. Assigning a number to Height converts
            // it into an absolute GridLength.
            objGrid1.RowDefinitions[intRow].Height          = dblQuestionHeight;

            lblHeader1A                     = CreateLabelSubHeader("PHYSIOLOGICAL REQUIREMENTS", true);
            objGrid1.Children.              Add(lblHeader1A, 0, 6, intRow, intRow+1);
            
            // 1.1. Hygrothermal Conditions

            intRow++;
            objGrid1.RowDefinitions[intRow].Height          = dblQuestionHeight;

            lblHeader1A1                     = CreateLabelSubHeader2("Hygrothermal Conditions", true);
            objGrid1.Children.              Add(lblHeader1A1, 0, 6, intRow, intRow+1);

            // Each hazard row passes its key (such as "HazardA_1"), its caption, ref fields for
            // the hazard label, risk button and score label, and its own risk click handler. The
            // first boolean goes false, true, false and so on, and starts again at false under
            // each sub-heading.
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, false, false, "HazardA_1", "1. Damp and Mould Growth", ref lblHazardA_1, ref btnRiskA_1, btnRiskA_1_OnButtonClicked, ref lblScoreA_1);    

            // An Apply button is added in column 3 on the row where intRow stands after the first
            // hazard of each sub-group (hazards 1, 4, 11, 15, 19, 23 and 26). Each has its own
            // category handler.
            btnRiskCategoryA_1                  = CreateButtonNav("Apply", true, 150);
            btnRiskCategoryA_1.BackgroundColor  = UserInterface.objColorDralaVio;
            btnRiskCategoryA_1.Clicked          += btnRiskCategoryA_1_OnButtonClicked;
            objGrid1.Children.                  Add(btnRiskCategoryA_1, 3, intRow);

            // Only the row of hazard 1 also has Apply To All, in column 4 and in the darker
            // colour, handled by btnRiskAll_OnButtonClicked.
            btnRiskAll                          = CreateButtonNav("Apply To All", true, 150);
            btnRiskAll.BackgroundColor          = UserInterface.objColorDralaVioDark;
            btnRiskAll.Clicked                  += btnRiskAll_OnButtonClicked;
            objGrid1.Children.                  Add(btnRiskAll, 4, intRow);

            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, true, false, "HazardA_2", "2. Excess Cold", ref lblHazardA_2, ref btnRiskA_2, btnRiskA_2_OnButtonClicked, ref lblScoreA_2);    
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, false, false, "HazardA_3", "3. Excess Heat", ref lblHazardA_3, ref btnRiskA_3, btnRiskA_3_OnButtonClicked, ref lblScoreA_3);    

            intRow++;
            // This 1-unit row separates the Hygrothermal group from the Pollutants group. The same
            // section grid is reused, and objHorizontalSeparator is assigned a new BoxView for
            // each separator.
            objGrid1.RowDefinitions[intRow].Height          = 1;

            BoxView objHorizontalSeparator	                = CreateSeparatorHorizontal();
            objGrid1.Children.				                Add(objHorizontalSeparator, 0, 6, intRow, intRow+1);

            // 1.2. Pollutants (Non-Microbial)

            intRow++;
            objGrid1.RowDefinitions[intRow].Height          = dblQuestionHeight;

            lblHeader1A2                     = CreateLabelSubHeader2("Pollutants (Non-Microbial)", true);
            objGrid1.Children.              Add(lblHeader1A2, 0, 6, intRow, intRow+1);

            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, false, false, "HazardA_4",  "4. Asbestos and Manufactured Mineral Fibre", ref lblHazardA_4, ref btnRiskA_4, btnRiskA_4_OnButtonClicked, ref lblScoreA_4);
            btnRiskCategoryA_4                  = CreateButtonNav("Apply", true, 150);
            btnRiskCategoryA_4.BackgroundColor  = UserInterface.objColorDralaVio;
            btnRiskCategoryA_4.Clicked          += btnRiskCategoryA_4_OnButtonClicked;
            objGrid1.Children.                  Add(btnRiskCategoryA_4, 3, intRow);
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, true, false, "HazardA_5",   "5. Biocides", ref lblHazardA_5, ref btnRiskA_5, btnRiskA_5_OnButtonClicked, ref lblScoreA_5);
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, false, false, "HazardA_6",  "6. Carbon Monoxide and Fuel Combustion Products", ref lblHazardA_6, ref btnRiskA_6, btnRiskA_6_OnButtonClicked, ref lblScoreA_6);
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, true, false, "HazardA_7",   "7. Lead", ref lblHazardA_7, ref btnRiskA_7, btnRiskA_7_OnButtonClicked, ref lblScoreA_7);    
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, false, false, "HazardA_8",  "8. Radiation", ref lblHazardA_8, ref btnRiskA_8, btnRiskA_8_OnButtonClicked, ref lblScoreA_8);    
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, true, false, "HazardA_9",   "9. Uncombusted Fuel Gas", ref lblHazardA_9, ref btnRiskA_9, btnRiskA_9_OnButtonClicked, ref lblScoreA_9);    
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, false, false, "HazardA_10", "10. Volatile Organic Compounds", ref lblHazardA_10, ref btnRiskA_10, btnRiskA_10_OnButtonClicked, ref lblScoreA_10);

            intRow++;

            // A 2-unit separator closes a main requirement group (physiological here). The same
            // pattern with height 2 also closes the psychological and infection groups.
            objGrid1.RowDefinitions[intRow].Height          = 2;

            objHorizontalSeparator                          = CreateSeparatorHorizontal();
            objGrid1.Children.				                Add(objHorizontalSeparator, 0, 6, intRow, intRow+1);

            // 2. PSYCHOLOGICAL REQUIREMENTS

            intRow++;
            objGrid1.RowDefinitions[intRow].Height          = dblQuestionHeight;

            lblHeader1B                     = CreateLabelSubHeader("PSYCHOLOGICAL REQUIREMENTS", true);
            objGrid1.Children.              Add(lblHeader1B, 0, 6, intRow, intRow+1);

            // 2.1 Space, Security, Light and Noise

            intRow++;
            objGrid1.RowDefinitions[intRow].Height          = dblQuestionHeight;

            lblHeader1B1                     = CreateLabelSubHeader2("Space, Security, Light and Noise", true);
            objGrid1.Children.              Add(lblHeader1B1, 0, 6, intRow, intRow+1);
            
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, false, false, "HazardB_11", "11. Crowding and Space", ref lblHazardB_11, ref btnRiskB_11, btnRiskB_11_OnButtonClicked, ref lblScoreB_11);    
            btnRiskCategoryB_11                 = CreateButtonNav("Apply", true, 150);
            btnRiskCategoryB_11.BackgroundColor = UserInterface.objColorDralaVio;
            btnRiskCategoryB_11.Clicked         += btnRiskCategoryB_11_OnButtonClicked;
            objGrid1.Children.                  Add(btnRiskCategoryB_11, 3, intRow);
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, true, false, "HazardB_12", "12. Entry by Intruders", ref lblHazardB_12, ref btnRiskB_12, btnRiskB_12_OnButtonClicked, ref lblScoreB_12);    
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, false, false, "HazardB_13", "13. Lighting", ref lblHazardB_13, ref btnRiskB_13, btnRiskB_13_OnButtonClicked, ref lblScoreB_13);    
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, true, false, "HazardB_14",  "14. Noise", ref lblHazardB_14, ref btnRiskB_14, btnRiskB_14_OnButtonClicked, ref lblScoreB_14);    

            intRow++;

            objGrid1.RowDefinitions[intRow].Height          = 2;

            objHorizontalSeparator			                = CreateSeparatorHorizontal();
            objGrid1.Children.				                Add(objHorizontalSeparator, 0, 6, intRow, intRow+1);

            // 3. PROTECTION AGAINST INFECTION

            intRow++;
            objGrid1.RowDefinitions[intRow].Height          = dblQuestionHeight;

            lblHeader1C                     = CreateLabelSubHeader("PROTECTION AGAINST INFECTION", true);
            objGrid1.Children.              Add(lblHeader1C, 0, 6, intRow, intRow+1);

            // 3.1 Hygiene, Sanitation and Water Supply

            intRow++;
            objGrid1.RowDefinitions[intRow].Height          = dblQuestionHeight;

            lblHeader1C1                     = CreateLabelSubHeader2("Hygiene, Sanitation and Water Supply", true);
            objGrid1.Children.              Add(lblHeader1C1, 0, 6, intRow, intRow+1);

            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, false, false, "HazardC_15",    "15. Domestic Hygiene, Pests and Refuse", ref lblHazardC_15, ref btnRiskC_15, btnRiskC_15_OnButtonClicked, ref lblScoreC_15);    
            btnRiskCategoryC_15                 = CreateButtonNav("Apply", true, 150);
            btnRiskCategoryC_15.BackgroundColor = UserInterface.objColorDralaVio;
            btnRiskCategoryC_15.Clicked         += btnRiskCategoryC_15_OnButtonClicked;
            objGrid1.Children.                  Add(btnRiskCategoryC_15, 3, intRow);
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, true, false, "HazardC_16",     "16. Food Safety", ref lblHazardC_16, ref btnRiskC_16, btnRiskC_16_OnButtonClicked, ref lblScoreC_16);    
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, false, false, "HazardC_17",    "17. Personal Hygiene, Sanitation and Drainage", ref lblHazardC_17, ref btnRiskC_17, btnRiskC_17_OnButtonClicked, ref lblScoreC_17);    
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, true, false, "HazardC_18",     "18. Water Supply", ref lblHazardC_18, ref btnRiskC_18, btnRiskC_18_OnButtonClicked, ref lblScoreC_18);    

            intRow++;

            objGrid1.RowDefinitions[intRow].Height          = 2;

            objHorizontalSeparator			                = CreateSeparatorHorizontal();
            objGrid1.Children.				                Add(objHorizontalSeparator, 0, 6, intRow, intRow+1);

            // 4. PROTECTION AGAINST ACCIDENTS

            intRow++;
            objGrid1.RowDefinitions[intRow].Height          = dblQuestionHeight;

            lblHeader1D                     = CreateLabelSubHeader("PROTECTION AGAINST ACCIDENTS", true);
            objGrid1.Children.              Add(lblHeader1D, 0, 6, intRow, intRow+1);

            // 4.1 Falls

            intRow++;
            objGrid1.RowDefinitions[intRow].Height          = dblQuestionHeight;

            lblHeader1D1                     = CreateLabelSubHeader2("Falls", true);
            objGrid1.Children.              Add(lblHeader1D1, 0, 6, intRow, intRow+1);
            
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, false, false, "HazardD_19", "19. Falls Associated with Baths, etc", ref lblHazardD_19, ref btnRiskD_19, btnRiskD_19_OnButtonClicked, ref lblScoreD_19);    
            btnRiskCategoryD_19                 = CreateButtonNav("Apply", true, 150);
            btnRiskCategoryD_19.BackgroundColor = UserInterface.objColorDralaVio;
            btnRiskCategoryD_19.Clicked         += btnRiskCategoryD_19_OnButtonClicked;
            objGrid1.Children.                  Add(btnRiskCategoryD_19, 3, intRow);
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, true, false, "HazardD_20",  "20. Falling on Level Surfaces, etc", ref lblHazardD_20, ref btnRiskD_20, btnRiskD_20_OnButtonClicked, ref lblScoreD_20);    
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, false, false, "HazardD_21", "21. Falling on Stairs, etc", ref lblHazardD_21, ref btnRiskD_21, btnRiskD_21_OnButtonClicked, ref lblScoreD_21);    
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, true, false, "HazardD_22",     "22. Falling Between Levels", ref lblHazardD_22, ref btnRiskD_22, btnRiskD_22_OnButtonClicked, ref lblScoreD_22);    

            intRow++;
            objGrid1.RowDefinitions[intRow].Height          = 1;

            objHorizontalSeparator			                = CreateSeparatorHorizontal();
            objGrid1.Children.				                Add(objHorizontalSeparator, 0, 6, intRow, intRow+1);

            // 4.2 Electric Shocks, Fires, Burns and Scalds

            intRow++;
            objGrid1.RowDefinitions[intRow].Height          = dblQuestionHeight;

            lblHeader1D2                     = CreateLabelSubHeader2("Electric Shocks, Fires, Burns and Scalds", true);
            objGrid1.Children.              Add(lblHeader1D2, 0, 6, intRow, intRow+1);
            
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, false, false, "HazardD_23", "23. Electrical Hazards", ref lblHazardD_23, ref btnRiskD_23, btnRiskD_23_OnButtonClicked, ref lblScoreD_23);    
            btnRiskCategoryD_23                 = CreateButtonNav("Apply", true, 150);
            btnRiskCategoryD_23.BackgroundColor = UserInterface.objColorDralaVio;
            btnRiskCategoryD_23.Clicked         += btnRiskCategoryD_23_OnButtonClicked;
            objGrid1.Children.                  Add(btnRiskCategoryD_23, 3, intRow);
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, true, false, "HazardD_24",     "24. Fire", ref lblHazardD_24, ref btnRiskD_24, btnRiskD_24_OnButtonClicked, ref lblScoreD_24);    
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, false, false, "HazardD_25",    "25. Flames, Hot Surfaces, etc", ref lblHazardD_25, ref btnRiskD_25, btnRiskD_25_OnButtonClicked, ref lblScoreD_25);    

            intRow++;
            objGrid1.RowDefinitions[intRow].Height          = 1;

            objHorizontalSeparator			                = CreateSeparatorHorizontal();
            objGrid1.Children.				                Add(objHorizontalSeparator, 0, 6, intRow, intRow+1);

            // 4.3 Collisions, Cuts and Strains

            intRow++;
            objGrid1.RowDefinitions[intRow].Height          = dblQuestionHeight;

            lblHeader1D3                     = CreateLabelSubHeader2("Collisions, Cuts and Strains", true);
            objGrid1.Children.              Add(lblHeader1D3, 0, 6, intRow, intRow+1);
            
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, false, false, "HazardD_26", "26. Collision and Entrapment", ref lblHazardD_26, ref btnRiskD_26, btnRiskD_26_OnButtonClicked, ref lblScoreD_26);    
            btnRiskCategoryD_26                 = CreateButtonNav("Apply", true, 150);
            btnRiskCategoryD_26.BackgroundColor = UserInterface.objColorDralaVio;
            btnRiskCategoryD_26.Clicked         += btnRiskCategoryD_26_OnButtonClicked;
            objGrid1.Children.                  Add(btnRiskCategoryD_26, 3, intRow);
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, true, false, "HazardD_27",     "27. Explosions", ref lblHazardD_27, ref btnRiskD_27, btnRiskD_27_OnButtonClicked, ref lblScoreD_27);    
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, false, false, "HazardD_28",    "28. Position and Operability of Amenities, etc", ref lblHazardD_28, ref btnRiskD_28, btnRiskD_28_OnButtonClicked, ref lblScoreD_28);    
            CreateRowComplianceHHSRS(objSectionHHSRS1, ref objGrid1, true, false, "HazardD_29", "29. Structural Collapse and Failing Elements", ref lblHazardD_29, ref btnRiskD_29, btnRiskD_29_OnButtonClicked, ref lblScoreD_29);   

            // TOTAL

            CreateRowFooter (objSectionHHSRS1, ref objGrid1, ref lblHHSRSCompliant, ref lblHHSRSTotalScore, ref imgHHSRSCompliant);

            intRow++;
            // From the footer on, rows are appended with RowDefinitions.Add instead of being
            // resized by index: a 10 spacer, a comments heading at dblQuestionHeight, and a 150
            // row for the comments question.
            objGrid1.RowDefinitions.    Add(new RowDefinition { Height = new GridLength(10, GridUnitType.Absolute) });

            // HHSRS COMMENTS

            intRow++;
            objGrid1.RowDefinitions.    Add(new RowDefinition { Height = new GridLength(dblQuestionHeight, GridUnitType.Absolute) });

            lblHeaderHHSRSComments               = CreateLabelSubHeader("HHSRS COMMENTS", true);
            objGrid1.Children.					Add(lblHeaderHHSRSComments, 0, 6, intRow, intRow+1);

            intRow++;
            objGrid1.RowDefinitions.    Add(new RowDefinition { Height = new GridLength(150, GridUnitType.Absolute) });

            lblHHSRSComments                = CreateLabel("Would you like to Make any Final Comments Regarding HHSRS?", true);
            lblHHSRSComments.VerticalOptions = LayoutOptions.StartAndExpand;
            objGrid1.Children.				Add(lblHHSRSComments, 0, intRow);
            
            // The voice recorder button shares column 0 of the 150-high row with the question
            // label, which is pinned to the top of the cell. The shared
            // btnVoiceRecorder_OnButtonClicked handler gets "btnHHSRSComments" passed to
            // CreateButtonVoiceRecorderRounded, and the same handler serves the override reason
            // and final comments buttons.
            btnHHSRSComments                   = UserInterface.CreateButtonVoiceRecorderRounded("btnHHSRSComments", true);
            btnHHSRSComments.Clicked           += btnVoiceRecorder_OnButtonClicked;
            objGrid1.Children.					Add(btnHHSRSComments, 0, intRow);

            // The editor is 150 high to match its row and spans columns 1 through 5.
            edHHSRSComments                    = CreateEditor (150);
            objGrid1.Children.					Add(edHHSRSComments, 1, 6, intRow, intRow+1);

            #endregion

            #region DECENT HOMES - PART 2

            // Part B lists building elements. Each row has an age button, a poor-condition switch
            // together with a tappable poor button, a works button and a cost label, all returned
            // through ref for the Key and Other series.
            DecentHomes.SectionIndex objSectionDH2      = DecentHomes.SectionIndex.DH2;
            objGrid2                        = CreateGridCompliance(objSectionDH2, 17);

            intRow                              = 0;
            lblHeader2                          = CreateLabelHeader("PART B : Is the Dwelling in a Reasonable State of Repair?", true);
            objGrid2.Children.Add(lblHeader2, 0, 6,             intRow, intRow+1);

            // For Part B the five header labels are element, age, poor, works and cost, so all
            // five header slots are used here.
            CreateRowHeader (objSectionDH2, ref objGrid2, ref lblHeaderDH2Element, ref lblHeaderDH2Age, ref lblHeaderDH2Poor, ref lblHeaderDH2Works, ref lblHeaderDH2Cost);

            intRow++;

            lblHeader2A                       = CreateLabelSubHeader("KEY COMPONENTS", true);
            lblHeader2A.VerticalOptions         = LayoutOptions.CenterAndExpand;
            objGrid2.Children.                  Add(lblHeader2A, 0, 6, intRow, intRow+1);

            // KEY COMPONENTS

            // 1. Wall Structure
            btnDH2AgeAll                                = CreateButtonNav("Apply (1. Wall Structure) To All Components", true, 450);
            // This button is added after the KEY COMPONENTS sub-heading on the same row and spans
            // columns 1 through 5. It is therefore drawn over the heading, aligned to the left,
            // with left-aligned text. Its caption says it applies the wall structure age to all
            // components.
            btnDH2AgeAll.BackgroundColor                = UserInterface.objColorDralaVioDark;
            btnDH2AgeAll.HorizontalOptions              = LayoutOptions.Start;
            btnDH2AgeAll.TextAlign                      = "left";
            btnDH2AgeAll.Clicked                        += btnDH2AgeAll_OnButtonClicked;
            objGrid2.Children.                          Add(btnDH2AgeAll, 1, 6, intRow, intRow+1);
            // Each component row passes its key (DH2Key1 to DH2Key11, then DH2Other1 to DH2Other3)
            // and its numbered caption. The ref fields and handlers carry the same number, so
            // changing one row means changing its fields, handlers and key together.
            CreateRowComplianceDH2(objSectionDH2, ref objGrid2, false, false, "DH2Key1", "1. Wall Structure", 
                ref lblDH2KeyElement1, 
                ref btnDH2KeyAge1, btnDH2KeyAge1_OnButtonClicked, 
                ref swDH2KeyPoor1, swDH2KeyPoor1_Toggled, 
                ref btnDH2KeyPoor1, btnDH2KeyPoor1_OnTapped, 
                ref btnDH2KeyWorks1, btnDH2KeyWorks1_OnButtonClicked, 
                ref lblDH2KeyCost1
                );    

            CreateRowComplianceDH2(objSectionDH2, ref objGrid2, true, false, "DH2Key2", "2. Wall Finish", 
                ref lblDH2KeyElement2, 
                ref btnDH2KeyAge2, btnDH2KeyAge2_OnButtonClicked, 
                ref swDH2KeyPoor2, swDH2KeyPoor2_Toggled, 
                ref btnDH2KeyPoor2, btnDH2KeyPoor2_OnTapped, 
                ref btnDH2KeyWorks2, btnDH2KeyWorks2_OnButtonClicked, 
                ref lblDH2KeyCost2
                );    

            CreateRowComplianceDH2(objSectionDH2, ref objGrid2, false, false, "DH2Key3", "3. Roof Structure", 
                ref lblDH2KeyElement3, 
                ref btnDH2KeyAge3, btnDH2KeyAge3_OnButtonClicked, 
                ref swDH2KeyPoor3, swDH2KeyPoor3_Toggled, 
                ref btnDH2KeyPoor3, btnDH2KeyPoor3_OnTapped, 
                ref btnDH2KeyWorks3, btnDH2KeyWorks3_OnButtonClicked, 
                ref lblDH2KeyCost3
                );    

            CreateRowComplianceDH2(objSectionDH2, ref objGrid2, true, false, "DH2Key4", "4. Roof Covering", 
                ref lblDH2KeyElement4, 
                ref btnDH2KeyAge4, btnDH2KeyAge4_OnButtonClicked, 
                ref swDH2KeyPoor4, swDH2KeyPoor4_Toggled, 
                ref btnDH2KeyPoor4, btnDH2KeyPoor4_OnTapped, 
                ref btnDH2KeyWorks4, btnDH2KeyWorks4_OnButtonClicked, 
                ref lblDH2KeyCost4
                );    

            CreateRowComplianceDH2(objSectionDH2, ref objGrid2, false, false, "DH2Key5", "5. Chimneys", 
                ref lblDH2KeyElement5, 
                ref btnDH2KeyAge5, btnDH2KeyAge5_OnButtonClicked, 
                ref swDH2KeyPoor5, swDH2KeyPoor5_Toggled, 
                ref btnDH2KeyPoor5, btnDH2KeyPoor5_OnTapped, 
                ref btnDH2KeyWorks5, btnDH2KeyWorks5_OnButtonClicked, 
                ref lblDH2KeyCost5
                );    

            CreateRowComplianceDH2(objSectionDH2, ref objGrid2, true, false, "DH2Key6", "6. Windows", 
                ref lblDH2KeyElement6, 
                ref btnDH2KeyAge6, btnDH2KeyAge6_OnButtonClicked, 
                ref swDH2KeyPoor6, swDH2KeyPoor6_Toggled, 
                ref btnDH2KeyPoor6, btnDH2KeyPoor6_OnTapped, 
                ref btnDH2KeyWorks6, btnDH2KeyWorks6_OnButtonClicked, 
                ref lblDH2KeyCost6
                );    

            CreateRowComplianceDH2(objSectionDH2, ref objGrid2, false, false, "DH2Key7", "7. External Doors", 
                ref lblDH2KeyElement7, 
                ref btnDH2KeyAge7, btnDH2KeyAge7_OnButtonClicked, 
                ref swDH2KeyPoor7, swDH2KeyPoor7_Toggled, 
                ref btnDH2KeyPoor7, btnDH2KeyPoor7_OnTapped, 
                ref btnDH2KeyWorks7, btnDH2KeyWorks7_OnButtonClicked, 
                ref lblDH2KeyCost7
                );    

            CreateRowComplianceDH2(objSectionDH2, ref objGrid2, true, false, "DH2Key8", "8. Gas Boilers/Fires", 
                ref lblDH2KeyElement8, 
                ref btnDH2KeyAge8, btnDH2KeyAge8_OnButtonClicked, 
                ref swDH2KeyPoor8, swDH2KeyPoor8_Toggled, 
                ref btnDH2KeyPoor8, btnDH2KeyPoor8_OnTapped, 
                ref btnDH2KeyWorks8, btnDH2KeyWorks8_OnButtonClicked, 
                ref lblDH2KeyCost8
                );    

            CreateRowComplianceDH2(objSectionDH2, ref objGrid2, false, false, "DH2Key9", "9. Storage Heaters", 
                ref lblDH2KeyElement9, 
                ref btnDH2KeyAge9, btnDH2KeyAge9_OnButtonClicked, 
                ref swDH2KeyPoor9, swDH2KeyPoor9_Toggled, 
                ref btnDH2KeyPoor9, btnDH2KeyPoor9_OnTapped, 
                ref btnDH2KeyWorks9, btnDH2KeyWorks9_OnButtonClicked, 
                ref lblDH2KeyCost9
                );    

            CreateRowComplianceDH2(objSectionDH2, ref objGrid2, true, false, "DH2Key10", "10. Electrics", 
                ref lblDH2KeyElement10, 
                ref btnDH2KeyAge10, btnDH2KeyAge10_OnButtonClicked, 
                ref swDH2KeyPoor10, swDH2KeyPoor10_Toggled, 
                ref btnDH2KeyPoor10, btnDH2KeyPoor10_OnTapped, 
                ref btnDH2KeyWorks10, btnDH2KeyWorks10_OnButtonClicked, 
                ref lblDH2KeyCost10
                );    

            CreateRowComplianceDH2(objSectionDH2, ref objGrid2, false, false, "DH2Key11", "11. Gas System", 
                ref lblDH2KeyElement11, 
                ref btnDH2KeyAge11, btnDH2KeyAge11_OnButtonClicked, 
                ref swDH2KeyPoor11, swDH2KeyPoor11_Toggled, 
                ref btnDH2KeyPoor11, btnDH2KeyPoor11_OnTapped, 
                ref btnDH2KeyWorks11, btnDH2KeyWorks11_OnButtonClicked, 
                ref lblDH2KeyCost11
                );

            // OTHER COMPONENTS

            intRow++;
            // This 1-unit separator and the OTHER COMPONENTS heading are set by index, like the
            // HHSRS rows. Numbering carries on from 11 to 12 in the Other series even though its
            // fields restart at 1.
            objGrid2.RowDefinitions[intRow].Height          = 1;

            objHorizontalSeparator                          = CreateSeparatorHorizontal();
            objGrid2.Children.                              Add(objHorizontalSeparator, 0, 6, intRow, intRow+1);

            intRow++;
            objGrid2.RowDefinitions[intRow].Height          = dblQuestionHeight;

            lblHeader2B                                     = CreateLabelSubHeader("OTHER COMPONENTS", true);
            objGrid2.Children.                              Add(lblHeader2B, 0, 6, intRow, intRow + 1);

            CreateRowComplianceDH2(objSectionDH2, ref objGrid2, false, false, "DH2Other1", "12. Kitchen", 
                ref lblDH2OtherElement1, 
                ref btnDH2OtherAge1, btnDH2OtherAge1_OnButtonClicked, 
                ref swDH2OtherPoor1, swDH2OtherPoor1_Toggled, 
                ref btnDH2OtherPoor1, btnDH2OtherPoor1_OnTapped, 
                ref btnDH2OtherWorks1, btnDH2OtherWorks1_OnButtonClicked, 
                ref lblDH2OtherCost1
                );    
            
            CreateRowComplianceDH2(objSectionDH2, ref objGrid2, true, false, "DH2Other2", "13. Bathroom", 
                ref lblDH2OtherElement2, 
                ref btnDH2OtherAge2, btnDH2OtherAge2_OnButtonClicked, 
                ref swDH2OtherPoor2, swDH2OtherPoor2_Toggled, 
                ref btnDH2OtherPoor2, btnDH2OtherPoor2_OnTapped, 
                ref btnDH2OtherWorks2, btnDH2OtherWorks2_OnButtonClicked, 
                ref lblDH2OtherCost2
                );    

            CreateRowComplianceDH2(objSectionDH2, ref objGrid2, false, false, "DH2Other3", "14. Central Heating/Boiler Distribution", 
                ref lblDH2OtherElement3, 
                ref btnDH2OtherAge3, btnDH2OtherAge3_OnButtonClicked, 
                ref swDH2OtherPoor3, swDH2OtherPoor3_Toggled, 
                ref btnDH2OtherPoor3, btnDH2OtherPoor3_OnTapped, 
                ref btnDH2OtherWorks3, btnDH2OtherWorks3_OnButtonClicked, 
                ref lblDH2OtherCost3
                );    

            CreateRowFooter(objSectionDH2, ref objGrid2, ref lblDH2Compliant, ref lblDH2Cost, ref imgDH2Compliant);

            #endregion

            #region DECENT HOMES - PART 3

            // Part C asks six yes/no questions. Each row has an element label, a compliance
            // switch, a works button and a cost label; the last header slot is passed as an unused
            // label.
            DecentHomes.SectionIndex objSectionDH3  = DecentHomes.SectionIndex.DH3;
            objGrid3                    = CreateGridCompliance(objSectionDH3, 6);

            intRow                      = 0;
            lblHeader3                  = CreateLabelHeader("PART C : Does the Dwelling have Reasonably Modern Facilities and Services?", true);
            objGrid3.Children.Add(lblHeader3, 0, 6, intRow, intRow+1);

            CreateRowHeader(objSectionDH3, ref objGrid3, ref lblHeaderDH3Element, ref lblHeaderDH3Compliant, ref lblHeaderDH3Works, ref lblHeaderDH3Cost, ref lblHeaderDH3NotUsed5);

            CreateRowComplianceDH3(objSectionDH3, ref objGrid3, false, false, "DH3_1", "1. Is the Kitchen Reasonably Modern (20 Years Old or Less)?", 
                ref lblDH3Element1, 
                ref swDH3Compliant1, swDH3Compliant1_Toggled, 
                ref btnDH3Works1, btnDH3Works1_OnButtonClicked, 
                ref lblDH3Cost1
                );
            // Only the switches for questions 1 and 3 (kitchen and bathroom age) are disabled
            // here. The other four keep the state CreateRowComplianceDH3 gives them.
            swDH3Compliant1.IsEnabled                   = false;

            // Apply To All goes in column 4 on the row where intRow stands after question 1, and
            // uses btnDH3CompliantAll_OnButtonClicked.
            btnDH3CompliantAll                          = CreateButtonNav("Apply To All", true, 150);
            btnDH3CompliantAll.BackgroundColor          = UserInterface.objColorDralaVioDark;
            btnDH3CompliantAll.Clicked                  += btnDH3CompliantAll_OnButtonClicked;
            objGrid3.Children.                          Add(btnDH3CompliantAll, 4, intRow);

            CreateRowComplianceDH3(objSectionDH3, ref objGrid3, true, false, "DH3_2", "2. Does the Kitchen have Adequate Space and Layout?", 
                ref lblDH3Element2, 
                ref swDH3Compliant2, swDH3Compliant2_Toggled, 
                ref btnDH3Works2, btnDH3Works2_OnButtonClicked, 
                ref lblDH3Cost2
                );

            CreateRowComplianceDH3(objSectionDH3, ref objGrid3, false, false, "DH3_3", "3. Is the Bathroom Reasonably Modern (30 Years Old or Less)?", 
                ref lblDH3Element3, 
                ref swDH3Compliant3, swDH3Compliant3_Toggled, 
                ref btnDH3Works3, btnDH3Works3_OnButtonClicked, 
                ref lblDH3Cost3
                );
            swDH3Compliant3.IsEnabled                   = false;

            CreateRowComplianceDH3(objSectionDH3, ref objGrid3, true, false, "DH3_4", "4. Is the Bathroom and WC Appropriately Located?", 
                ref lblDH3Element4, 
                ref swDH3Compliant4, swDH3Compliant4_Toggled, 
                ref btnDH3Works4, btnDH3Works4_OnButtonClicked, 
                ref lblDH3Cost4
                );
            
            CreateRowComplianceDH3(objSectionDH3, ref objGrid3, false, false, "DH3_5", "5. Does the Dwelling have Adequate External Noise Insulation (if External Noise is a Problem)?", 
                ref lblDH3Element5, 
                ref swDH3Compliant5, swDH3Compliant5_Toggled, 
                ref btnDH3Works5, btnDH3Works5_OnButtonClicked, 
                ref lblDH3Cost5
                );

            CreateRowComplianceDH3(objSectionDH3, ref objGrid3, true, false, "DH3_6", "6. Do the Common Entrance Areas have Adequate Size and Layout (for Blocks of Flats Only)?", 
                ref lblDH3Element6, 
                ref swDH3Compliant6, swDH3Compliant6_Toggled, 
                ref btnDH3Works6, btnDH3Works6_OnButtonClicked, 
                ref lblDH3Cost6
                );

            // TOTAL

            CreateRowFooter(objSectionDH3, ref objGrid3, ref lblDH3Compliant, ref lblDH3Cost, ref imgDH3Compliant);

            #endregion

            #region DECENT HOMES - PART 4

            // Part D has three rows (heating system, wall type, roof insulation). Each has a type
            // button in place of a switch, plus a works button and a cost label.
            DecentHomes.SectionIndex objSectionDH4  = DecentHomes.SectionIndex.DH4;
            objGrid4                    = CreateGridCompliance(objSectionDH4, 3);

            intRow                      = 0;
            lblHeader4                  = CreateLabelHeader("PART D : Does the Dwelling Provide a Reasonable Degree of Thermal Comfort?", true);
            objGrid4.Children.Add(lblHeader4, 0, 6,          intRow, intRow+1);

            CreateRowHeader(objSectionDH4, ref objGrid4, ref lblHeaderDH4Element, ref lblHeaderDH4Type, ref lblHeaderDH4Works, ref lblHeaderDH4Cost, ref lblHeaderDH4NotUsed5);

            CreateRowComplianceDH4(objSectionDH4, ref objGrid4, false, false, "DH4_1", "1. Heating System", 
                ref lblDH4Element1, 
                ref btnDH4Type1, btnDH4Type1_OnButtonClicked, 
                ref btnDH4Works1, btnDH4Works1_OnButtonClicked, 
                ref lblDH4Cost1
                );
           
            CreateRowComplianceDH4(objSectionDH4, ref objGrid4, true, false, "DH4_2", "2. Wall Type", 
                ref lblDH4Element2, 
                ref btnDH4Type2, btnDH4Type2_OnButtonClicked, 
                ref btnDH4Works2, btnDH4Works2_OnButtonClicked, 
                ref lblDH4Cost2
                );
            
            CreateRowComplianceDH4(objSectionDH4, ref objGrid4, false, false, "DH4_3", "3. Roof Insulation", 
                ref lblDH4Element3, 
                ref btnDH4Type3, btnDH4Type3_OnButtonClicked, 
                ref btnDH4Works3, btnDH4Works3_OnButtonClicked, 
                ref lblDH4Cost3
                );

            // TOTAL

            CreateRowFooter(objSectionDH4, ref objGrid4, ref lblDH4Compliant, ref lblDH4Cost, ref imgDH4Compliant);

            #endregion

            #region HHSRS and DH - END

            // Finish grid rows in order: a 54 header, a 1 separator, a 5 spacer, a 60 override
            // question, a 150 override reason, a 10 spacer and a 150 final comments row, with the
            // same 250 and star columns as the start grid.
            objGridEnd                              = new Grid
            {
                VerticalOptions                     = LayoutOptions.FillAndExpand,

                Padding                             = new Thickness(10, 0, 10, 0),

                BackgroundColor                     = objColorGrid,

                RowDefinitions                      =
                {
                    new RowDefinition { Height = new GridLength (54,  GridUnitType.Absolute) }, // Header
                    new RowDefinition { Height = new GridLength (1,  GridUnitType.Absolute) }, // Separator
                    new RowDefinition { Height = new GridLength (5,  GridUnitType.Absolute) }, // Space
                    
                    new RowDefinition { Height = new GridLength (60,  GridUnitType.Absolute) }, // Non-Compilant Override
                    new RowDefinition { Height = new GridLength (150,  GridUnitType.Absolute) }, // Non-Compilant Override Reason

                    new RowDefinition { Height = new GridLength (10, GridUnitType.Absolute) }, // Space

                    new RowDefinition { Height = new GridLength (150,  GridUnitType.Absolute) } // Comments
                },

                ColumnDefinitions               =
                {
                    new ColumnDefinition { Width = new GridLength (250, GridUnitType.Absolute) },       // Questions
                    new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) }              // Answers
                }
            };

            // Other

            intRow	= 0;
			lblHeaderEnd            = CreateLabelHeader("FINISH the Decent Homes Standard Assessment", true);
			objGridEnd.Children.Add(lblHeaderEnd, 0, 2, 			intRow, intRow+1);

			intRow++;
            BoxView objHorizontalSeparatorEnd1	= UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1, 0.5);
            objGridEnd.Children.    Add(objHorizontalSeparatorEnd1, 0, 2,  intRow, intRow+1);

			// Adding 2 skips the spacer so the override question lands on row 3. Adding 2 again
			// after the reason row skips the 10 spacer, so the comments land on row 6.
			intRow += 2;
			lblCompliantOverride              = CreateLabel("Would you like to Make this Dwelling Compliant?", true);
			objGridEnd.Children.					Add(lblCompliantOverride, 0, intRow);

            // The override switch starts off, and its Toggled handler is attached only after the
            // switch is in the grid. The reason label, recorder button and editor share row 4 on
            // top of a shading band that is added first.
            swCompliantOverride                 = UserInterface.CreateSwitch (false);
            objGridEnd.Children.				    Add(swCompliantOverride, 1, intRow);
            swCompliantOverride.Toggled         += swCompliantOverride_Toggled;

            intRow++;
            BoxView objShadingEndr				    = CreateShading();
            objGridEnd.Children.				    Add(objShadingEndr, 0, 2, intRow, intRow+1);

            lblCompliantOverrideReason          = CreateLabel("Why Would you like to Make this Dwelling Compliant?", true);
            lblCompliantOverrideReason.VerticalOptions = LayoutOptions.StartAndExpand;
            objGridEnd.Children.				    Add(lblCompliantOverrideReason, 0, intRow);
            
            btnCompliantOverrideReason          = UserInterface.CreateButtonVoiceRecorderRounded("btnCompliantOverrideReason", true);
            btnCompliantOverrideReason.Clicked  += btnVoiceRecorder_OnButtonClicked;
            objGridEnd.Children.					Add(btnCompliantOverrideReason, 0, intRow);

            edCompliantOverrideReason           = CreateEditor(150);
            objGridEnd.Children.				    Add(edCompliantOverrideReason, 1, intRow);
            
            intRow += 2;
            lblComments                         = CreateLabel("Would you like to Make any Final Comments Regarding this Assessment?", true);
			lblComments.VerticalOptions			= LayoutOptions.StartAndExpand;
            objGridEnd.Children.				Add(lblComments, 0, intRow);
            
            btnComments                         = UserInterface.CreateButtonVoiceRecorderRounded("btnComments", true);
            btnComments.Clicked                 += btnVoiceRecorder_OnButtonClicked;
            objGridEnd.Children.				Add(btnComments, 0, intRow);
            
            edComments                          = CreateEditor (150);
            objGridEnd.Children.				Add(edComments, 1, intRow);

            #endregion

            #region HHSRS FOOTER

            // The footer repeats the navigation bar's height and spacing but puts the 1-unit
            // separator in row 0 above the buttons. Its columns hold Calculate, Save and Insert, a
            // star column, 1-unit separators and auto-width readouts.
            objGridFooter                               = new Grid
            {
                VerticalOptions                         = LayoutOptions.Start,

                RowDefinitions                          =
                {
                    new RowDefinition { Height = new GridLength (1, GridUnitType.Absolute) }, // BrowserV2
                    new RowDefinition { Height = new GridLength (Device.OnPlatform (intHeightHeader, intHeightHeader, intHeightHeader), GridUnitType.Absolute) } // Navigation
                },

                ColumnDefinitions                       =
                {
                    new ColumnDefinition { Width = new GridLength (130, GridUnitType.Absolute )},      // Calculate HHRS
                    new ColumnDefinition { Width = new GridLength (100, GridUnitType.Absolute )},      // Save
                    new ColumnDefinition { Width = new GridLength (100, GridUnitType.Absolute )},      // Insert

                    new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star )},            // Blank
                    new ColumnDefinition { Width = new GridLength (1, GridUnitType.Absolute )},        // Separator

                    new ColumnDefinition { Width = GridLength.Auto },                                   // HHSRS Class
                    new ColumnDefinition { Width = GridLength.Auto },                                   // Cost

                    new ColumnDefinition { Width = new GridLength (1, GridUnitType.Absolute )},        // Separator

                    new ColumnDefinition { Width = GridLength.Auto }                                    // Indicator
                }
            };

            objGridFooter.BackgroundColor          = objColorBgHeader;
			objGridFooter.RowSpacing				= Device.OnPlatform (2, 2, 2);
			objGridFooter.ColumnSpacing			= Device.OnPlatform (2, 3, 3);

            intRow      = 0;
            
            objHorizontalSeparator              = CreateSeparatorHorizontalNavigationButtons ();
			objGridFooter.Children.				Add(objHorizontalSeparator, 0, 9, intRow, intRow+1);

			intRow++;

            // The white band covers columns 4 to 8 of the button row behind the readouts and
            // separators. Like them, it shows only for DecentHomes and Both.
            BoxView objShading4                 = CreateShading(Color.White);
            objShading4.IsVisible               = (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes || intDecentHomesType == ModuleDecentHomesEnum.Both);
            objGridFooter.Children.			    Add(objShading4, 4, 9, intRow, intRow+1);

            // Calculate and Save are shown for every type. Insert, the progress bar, both vertical
            // separators and the cost label only appear when the type includes Decent Homes.
            btnCalculate                        = CreateButtonNav("Calculate", false, 130);
            btnCalculate.Clicked                += btnCalculate_OnButtonClicked;
            objGridFooter.Children.			    Add(btnCalculate, 0, intRow);

            btnSave                             = CreateButtonNav("Save", false, 100);
            btnSave.Clicked                     += btnSave_OnButtonClicked;
            objGridFooter.Children.			    Add(btnSave, 1, intRow);
                        
            btnInsert                           = CreateButtonNav("Insert", false, 100);
            btnInsert.IsVisible                 = (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes || intDecentHomesType == ModuleDecentHomesEnum.Both);
            btnInsert.Clicked                   += btnInsert_OnButtonClicked;
            btnInsert.TextColor                 = UserInterface.objColorEnergyLink;
            objGridFooter.Children.			    Add(btnInsert, 2, intRow);

            pbStatus                            = CreateProgressBar();
            pbStatus.IsVisible                  = (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes || intDecentHomesType == ModuleDecentHomesEnum.Both);
            objGridFooter.Children.			    Add(pbStatus, 3, intRow);

            BoxView objVerticalSeparator        = CreateSeparatorVerticalNavigationButtons ();
            objVerticalSeparator.IsVisible      = (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes || intDecentHomesType == ModuleDecentHomesEnum.Both);
            objGridFooter.Children.				Add(objVerticalSeparator, 4, 5, intRow, intRow+1);

            // The compliance label (column 5) and indicator image (column 6) are shown only for
            // Both, because they reflect the combined result. The label starts as "Non-Compliant"
            // while the image starts as GoIndicator.
            lblCompliant                        = CreateLabelDHInfo("  Non-Compliant  ", false, true);
            lblCompliant.IsVisible              = (intDecentHomesType == ModuleDecentHomesEnum.Both);
            objGridFooter.Children.				Add(lblCompliant, 5, intRow);

            string strCompliantImage            = "GoIndicator";
            imgCompliant                        = new ImageEx { Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.Start, VerticalOptions = LayoutOptions.Center };
            imgCompliant.IsVisible              = (intDecentHomesType == ModuleDecentHomesEnum.Both);
            imgCompliant.Source                 = ImageSource.FromFile (strCompliantImage);
            imgCompliant.FileName               = strCompliantImage;
            // All three OnPlatform arguments are the same, so the height is always
            // intWidthDH3Compliant minus 6. The image spans rows 0 and 1 (intRow - 1 to intRow +
            // 1), so it also covers the separator row above.
            imgCompliant.HeightRequest          = Device.OnPlatform (intWidthDH3Compliant, intWidthDH3Compliant, intWidthDH3Compliant) - 6;
            imgCompliant.BackgroundColor        = UserInterface.objColorBackground;
            imgCompliant.Margin					= new Thickness (0, 0, 5, 0);
            objGridFooter.Children.			    Add(imgCompliant, 6, 7, intRow - 1, intRow + 1);

            objVerticalSeparator                = CreateSeparatorVerticalNavigationButtons ();
            objVerticalSeparator.IsVisible      = (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes || intDecentHomesType == ModuleDecentHomesEnum.Both);
            objGridFooter.Children.				Add(objVerticalSeparator, 7, 8, intRow, intRow+1);

            // C0 formats zero as currency in the current culture with no decimal places, padded
            // with two spaces on each side. The label sits in the last column.
            lblCost                             = CreateLabelDHInfo("  Cost: " + 0.ToString("C0") + "  ", false, true);
            lblCost.IsVisible                   = (intDecentHomesType == ModuleDecentHomesEnum.DecentHomes || intDecentHomesType == ModuleDecentHomesEnum.Both);
            objGridFooter.Children.				Add(lblCost, 8, intRow);

            #endregion

            #region LAYOUT

            // Only the status and start grids are placed in the content stack. The four compliance
            // grids and the finish grid are built above but are not attached here.
            objStackLayoutContent			= new StackLayout {
                                                            Orientation                 = StackOrientation.Vertical,
                                                            HorizontalOptions           = LayoutOptions.Fill,
                                                            VerticalOptions             = LayoutOptions.FillAndExpand,

                                                            Children                    = { objGridStatus, objGridStart }
                                                        };

            // Only the content stack scrolls. The navigation bar and footer sit outside the
            // ScrollView in the main stack, so they stay fixed above and below it.
            objScrollViewContent		= new ScrollView {
                                                            Orientation                 = ScrollOrientation.Vertical,
                                                            HorizontalOptions           = LayoutOptions.Fill,
                                                            VerticalOptions             = LayoutOptions.FillAndExpand,

                                                            Content                     = objStackLayoutContent
                                                        };

            objStackLayoutMain			= new StackLayout {
                                                            Orientation                 = StackOrientation.Vertical,
                                                            HorizontalOptions           = LayoutOptions.Fill,
                                                            VerticalOptions             = LayoutOptions.Fill,

                                                            Children                    = { objGridNav, objScrollViewContent, objGridFooter }
                                                        };

            // Assigning Content replaces whatever InitializeComponent set as the page's content
            // with the stack built here.
            this.Content				= objStackLayoutMain;

            #endregion

            // SETUP 

            objGridStatus.IsVisible    	= false; 
            
            // LoadData runs only after every control above exists and the page layout is in place,
            // with the status grid hidden just before.
            LoadData ();
            
            // bInitialized is false while LargeText_Clicked and ShowNext_Clicked run, and becomes
            // true only once they return, so any code that checks it during those two calls sees
            // false.
            bInitialized				= false; 
            
            // ADD OTHER DATA

            LargeText_Clicked ();
            ShowNext_Clicked ();

            // FINISHED

            bInitialized				= true; 
            
            // SizeChanged is subscribed only after setup, so the handler is not attached during
            // the calls above. For an HHSRS-only module, NavButtonClicked is then called for Part
            // A with btnNav1 and objGrid1 by ref, because the navigation bar is hidden for that
            // type.
            SizeChanged					+= ModuleDecentHomesPage_SizeChanged;

            // Automatic for Decent Homes Select the HHSRS Element

            if (intDecentHomesType == ModuleDecentHomesEnum.HHSRS)
                NavButtonClicked (DecentHomes.PartIndex.PartA, ref btnNav1, ref objGrid1);

            // END
            
            IsBusy                  = false; 
        }

        #endregion
    }
}
