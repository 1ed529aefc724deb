/*
 * Builds and sizes the compliance grids of the WHQS page. CreateGridCompliance creates each grid
 * with fixed row and column definitions. CreateRowHeader, one CreateRowCompliance per question and
 * CreateRowFooter then fill it, each advancing the shared intRow counter and placing controls
 * relative to it. Each question row gets answer buttons, a works picker, a cost label, a hidden
 * comments editor and a voice-recorder button whose name ties it back to an editor in
 * btnVoiceRecorder_OnButtonClicked. ChangeDimensions, run from the SizeChanged handler, resizes
 * the works column of the grids and splits the width between the left and glossary scroll views,
 * while the remaining methods build separators, spacers, shading, the progress bar and styled
 * buttons from the page's shared colour fields.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaVio.Common;
using DralaVio.Core;
using static DralaVio.Core.Modules.WHQS;

using Diagnostics = System.Diagnostics;

namespace DralaVio.Pages
{
    public partial class ModuleWHQSPage : ContentPage
    {
        /// <summary>
        /// Recomputes the layout from the page's current Width and Height, treating Width &gt;
        /// Height as landscape, so a square page counts as portrait. It has to run again whenever
        /// orientation or ShowGlossary changes, because nothing else here resets the column or
        /// scroll widths.
        /// </summary>
        private void ChangeDimensions()
        {
            double intWidthWorks;

            // Only landscape looks at ShowGlossary for the works column; portrait uses the
            // per-platform portrait width whether or not the glossary is shown.
            if (Width > Height)
            {
                if (ShowGlossary == true)
                {
                    // Device.OnPlatform takes iOS, Android and Windows Phone values in that order;
                    // the Windows Phone slot reuses the Android constant.
                    intWidthWorks = Device.OnPlatform(intWidthWorksLandscape_HelpYes_IOS, intWidthWorksLandscape_HelpYes_Android, intWidthWorksLandscape_HelpYes_Android);
                }
                else
                {
                    // With the glossary hidden in landscape the works column is 300 on every
                    // platform, the same width CreateGridCompliance gives column 8 when a grid is
                    // created.
                    intWidthWorks = Device.OnPlatform(300, 300, 300);
                }
            }
            else
            {
                intWidthWorks = Device.OnPlatform(intWidthWorksPortrait_IOS, intWidthWorksPortrait_Android, intWidthWorksPortrait_Android);
            }

            // Column 8 is the works picker column in every grid built by CreateGridCompliance, so
            // all eight grids are kept at the same width; a grid that is not listed here keeps its
            // creation width for that column.
            objGrid1.ColumnDefinitions[8].Width = intWidthWorks;
            objGrid2.ColumnDefinitions[8].Width = intWidthWorks;
            objGrid2b.ColumnDefinitions[8].Width = intWidthWorks;
            objGrid3.ColumnDefinitions[8].Width = intWidthWorks;
            objGrid4.ColumnDefinitions[8].Width = intWidthWorks;
            objGrid5.ColumnDefinitions[8].Width = intWidthWorks;
            objGrid6.ColumnDefinitions[8].Width = intWidthWorks;
            objGrid7.ColumnDefinitions[8].Width = intWidthWorks;

            ScrollOrientation strOrientation;
            double dblWidthRight;

            // With the glossary shown, the right scroll view gets 30% of the width in landscape
            // and 50% in portrait, where the left view may also scroll sideways; without the
            // glossary the left view gets the full width.
            if (ShowGlossary == true)
            {
                if (Width > Height)
                {
                    strOrientation = ScrollOrientation.Vertical;
                    dblWidthRight = 0.3;
                }
                else
                {
                    strOrientation = ScrollOrientation.Both;
                    dblWidthRight = 0.5;
                }
            }
            else
            {
                strOrientation = ScrollOrientation.Vertical;
                dblWidthRight = 0;
            }

            // Example: a 1024-wide landscape page with the glossary shown gives a split of 307.2
            // and a left width of 716.8; with the glossary hidden the split is 0 and the left view
            // requests the full 1024.
            double intWidthSplit = Width * dblWidthRight;
            double intWidthLeft = Width - intWidthSplit;

            objScrollViewLeft.Orientation = strOrientation;
            objScrollViewLeft.WidthRequest = intWidthLeft;

            // The right view's width is only written while the glossary is shown, so hiding the
            // glossary leaves its last WidthRequest unchanged.
            if (ShowGlossary == true)
            {
                objScrollViewRight.WidthRequest = intWidthSplit;
            }
        }

        /// <summary>
        /// Reflows on every size change, including rotation, by delegating to ChangeDimensions.
        /// </summary>
        private void ModuleWHQSPage_SizeChanged(object sender, EventArgs e)
        {
            ChangeDimensions();
        }

        //
        // Voice Recording
        //
        protected async void btnVoiceRecorder_OnButtonClicked(object sender, EventArgs e)
        {
            // The cast assumes the handler is attached only to ButtonEx controls, as
            // CreateRowCompliance does; any other sender throws InvalidCastException.
            ButtonEx btn = (ButtonEx)sender;
            EditorEx ed = null;

            // The name is read before the await and is the only key that selects which editor
            // receives the recorded text.
            string strButtonName = btn.Name;

            // A null, empty or whitespace result leaves every editor untouched and skips speaking.
            var strRecording = await UserInterface.VoiceRecording_Start(false);

            if (string.IsNullOrWhiteSpace(strRecording) == false)
            {
                // Each case must match a name built in CreateRowCompliance as "btn" + field name +
                // "VR", so field "R2_7a" arrives here as "btnR2_7aVR". A name with no case leaves
                // ed null, so no editor changes but the text is still passed to Speek.
                switch (strButtonName)
                {
                    case "btnR1_1VR":
                        ed = edR1_1Comments;
                        break;

                    case "btnR1_2VR":
                        ed = edR1_2Comments;
                        break;

                    case "btnR1_3VR":
                        ed = edR1_3Comments;
                        break;

                    case "btnR2_1VR":
                        ed = edR2_1Comments;
                        break;
                    case "btnR2_2VR":
                        ed = edR2_2Comments;
                        break;
                    case "btnR2_3VR":
                        ed = edR2_3Comments;
                        break;
                    case "btnR2_4VR":
                        ed = edR2_4Comments;
                        break;
                    case "btnR2_5VR":
                        ed = edR2_5Comments;
                        break;
                    case "btnR2_6VR":
                        ed = edR2_6Comments;
                        break;
                    case "btnR2_7VR":
                        ed = edR2_7Comments;
                        break;
                    case "btnR2_7aVR":
                        ed = edR2_7aComments;
                        break;
                    case "btnR2_8VR":
                        ed = edR2_8Comments;
                        break;
                    case "btnR2_9VR":
                        ed = edR2_9Comments;
                        break;
                    case "btnR2_10VR":
                        ed = edR2_10Comments;
                        break;
                    case "btnR2_11VR":
                        ed = edR2_11Comments;
                        break;
                    case "btnR2_12VR":
                        ed = edR2_12Comments;
                        break;
                    case "btnR2_13VR":
                        ed = edR2_13Comments;
                        break;
                    case "btnR2_14VR":
                        ed = edR2_14Comments;
                        break;
                    case "btnR2_15VR":
                        ed = edR2_15Comments;
                        break;
                    case "btnR2_17VR":
                        ed = edR2_17Comments;
                        break;

                    case "btnR3_1VR":
                        ed = edR3_1Comments;
                        break;
                    case "btnR3_2VR":
                        ed = edR3_2Comments;
                        break;
                    case "btnR3_3VR":
                        ed = edR3_3Comments;
                        break;
                    case "btnR3_4VR":
                        ed = edR3_4Comments;
                        break;
                    case "btnR3_5VR":
                        ed = edR3_5Comments;
                        break;
                    case "btnR3_10VR":
                        ed = edR3_10Comments;
                        break;
                    case "btnR3_10aVR":
                        ed = edR3_10aComments;
                        break;

                    case "btnR4_1VR":
                        ed = edR4_1Comments;
                        break;
                    case "btnR4_2VR":
                        ed = edR4_2Comments;
                        break;
                    case "btnR4_4VR":
                        ed = edR4_4Comments;
                        break;
                    case "btnR4_8VR":
                        ed = edR4_8Comments;
                        break;
                    case "btnR4_9VR":
                        ed = edR4_9Comments;
                        break;
                    case "btnR4_10VR":
                        ed = edR4_10Comments;
                        break;


                    case "btnR5_1VR":
                        ed = edR5_1Comments;
                        break;

                    case "btnR6_1VR":
                        ed = edR6_1Comments;
                        break;
                    case "btnR6_2VR":
                        ed = edR6_2Comments;
                        break;
                    case "btnR6_3VR":
                        ed = edR6_3Comments;
                        break;
                    case "btnR6_4VR":
                        ed = edR6_4Comments;
                        break;
                    case "btnR6_5VR":
                        ed = edR6_5Comments;
                        break;
                    case "btnR6_6VR":
                        ed = edR6_6Comments;
                        break;
                    case "btnR6_7VR":
                        ed = edR6_7Comments;
                        break;
                    case "btnR6_8VR":
                        ed = edR6_8Comments;
                        break;


                    case "btnR7_1VR":
                        ed = edR7_1Comments;
                        break;
                    case "btnR7_4VR":
                        ed = edR7_4Comments;
                        break;
                    case "btnR7_5VR":
                        ed = edR7_5Comments;
                        break;
                    case "btnR7_6VR":
                        ed = edR7_6Comments;
                        break;
                    case "btnR7_8VR":
                        ed = edR7_8Comments;
                        break;
                    case "btnR7_9VR":
                        ed = edR7_9Comments;
                        break;


                    // These two names belong to page-level editors outside the question rows.
                    case "btnComments":
                        ed = edComments;
                        break;
                    case "btnCompliantOverrideReason":
                        ed = edCompliantOverrideReason;
                        break;
                }

                if (ed != null)
                {
                    // VoiceRecorder_BuildText receives both the editor's existing text and the new
                    // recording, and its result replaces the whole editor text.
                    ed.Text = UserInterface.VoiceRecorder_BuildText(ed.Text, strRecording);
                }

                // Runs for any non-blank recording, whether or not an editor was matched.
                UserInterface.Speek(strRecording);
            }
        }

        //
        // Progress Bar
        //
        protected ProgressBarEx CreateProgressBar()
        {
            // The bar starts at 0.10 rather than empty, with its colours taken from the page's
            // progress and track colour fields.
            ProgressBarEx objPBar = new ProgressBarEx
            {
                Progress = 0.10,
                BackgroundColor = Color.Transparent,

                ProgressColor = strColorProgress,
                TrackColor = strColorTrack,

                Margin = 10,
                VerticalOptions = LayoutOptions.CenterAndExpand

            };

            return objPBar;
        }

        /// <summary>
        /// Writes to pbStatus, not to a bar returned by CreateProgressBar, so a created bar must be
        /// stored in pbStatus before updates reach it.
        /// </summary>
        protected void UpdateProgressBar(double dblValue)
        {
            pbStatus.Progress = dblValue;
        }

        // Horizontal
        protected BoxView CreateSeparatorHorizontalNavigationButtons()
        {
            // Navigation separators use objColorSeparator, while the plain horizontal separator
            // uses objColorSeparatorAlt; both are 1 thick.
            return CreateSeparatorHorizontal(objColorSeparator, 1);
        }

        protected BoxView CreateSeparatorVerticalNavigationButtons()
        {
            return CreateSeparatorVertical(1);
        }

        protected BoxView CreateSeparatorHorizontal()
        {
            return CreateSeparatorHorizontal(objColorSeparatorAlt, 1);
        }

        /// <summary>
        /// Drawn at half opacity; the thickness becomes the height request and the width request is
        /// 100.
        /// </summary>
        protected BoxView CreateSeparatorHorizontal(Color objColor, double dblThickness)
        {
            var boxSeparatorHorizontal = new BoxView()
            {
                Color = objColor,

                HeightRequest = dblThickness,
                WidthRequest = 100,

                Opacity = 0.5
            };

            return boxSeparatorHorizontal;
        }

        // Vertical
        protected BoxView CreateSeparatorVertical(double dblThickness)
        {
            // Vertical separators always take objColorSeparator; only the thickness varies,
            // applied as the width request.
            var objColor = objColorSeparator;

            var boxSeparatorVertical = new BoxView()
            {
                Color = objColor,

                WidthRequest = dblThickness,

                Opacity = 0.5
            };

            return boxSeparatorVertical;
        }

        protected BoxView CreateShading()
        {
            return CreateShading(objColorBgRowAlt);
        }

        protected BoxView CreateShading(Color objColor)
        {

            // A height request of 0 keeps the shading from asking for space of its own, so it only
            // covers the grid cells it is placed across.
            BoxView boxShading = new BoxView()
            {
                Color = objColor,

                HeightRequest = 0

            };

            return boxShading;
        }

        /// <summary>
        /// Transparent, so it only adds dblHeight of vertical space.
        /// </summary>
        protected BoxView CreateSpacer(double dblHeight)
        {
            BoxView boxSpacer = new BoxView()
            {
                Color = Color.Transparent,

                HeightRequest = dblHeight,

                WidthRequest = 100
            };

            return boxSpacer;
        }

        /// <summary>
        /// Creates an empty grid whose rows match what the row builders later place: one leading
        /// row, three header rows, three rows per question and three footer rows. Example: 5
        /// questions give 4 + 15 + 3 = 22 rows. Columns 0–7 hold the eight answer buttons, 8 the
        /// works picker, 9 the cost label and voice button, and 10 takes whatever width remains.
        /// </summary>
        protected Grid CreateGridCompliance(string strGridName, int intNoOfQuestions)
        {
            Grid objGrid;

            double dblQuestionHeight;
            // Grid7's leading row is taller on iOS, 60 against 40; other platforms use 50 for
            // every grid.
            if (strGridName == "Grid7")
            {
                dblQuestionHeight = 60;
            }
            else
            {
                dblQuestionHeight = 40;
            }

            objGrid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // Rows 1–3 are sized 1, 32 and 1, the same pattern CreateRowHeader places as top
            // separator, column headers and divider.
            objGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(Device.OnPlatform(dblQuestionHeight, 50.0, 50.0), GridUnitType.Absolute) });
            objGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });
            objGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(Device.OnPlatform(32.0, 32.0, 32.0), GridUnitType.Absolute) });
            objGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });

            // The first eight widths match the widths CreateRowCompliance passes to the answer
            // buttons (75, five of 60, 70, 75); column 8 starts at 300 until ChangeDimensions
            // resizes it.
            objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) });
            objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60, GridUnitType.Absolute) });
            objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60, GridUnitType.Absolute) });
            objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60, GridUnitType.Absolute) });
            objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60, GridUnitType.Absolute) });
            objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60, GridUnitType.Absolute) });
            objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(70, GridUnitType.Absolute) });
            objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) });
            objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(300, GridUnitType.Absolute) });
            objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100, GridUnitType.Absolute) });
            objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            for (int intQuestionNo = 1; intQuestionNo <= intNoOfQuestions; intQuestionNo++)
            {
                // Qualified with the class name to read the class member rather than the local
                // dblQuestionHeight declared above, which only sizes the leading row.
                var dblQuestionHeightOnPlatform = Device.OnPlatform(dblQuestionHeightIOS, ModuleWHQSPage.dblQuestionHeight, ModuleWHQSPage.dblQuestionHeight);

                // Work around for question 'Acceptable Fail Reason not visible when the explanation is larger (wraps over more than one line)
                if (strGridName == "Grid2b")
                {
                    // Questions 5, 6 and 8 of Grid2b get taller element rows, 2.5 times on iOS and
                    // twice elsewhere, so a base of 40 becomes 100 or 80.
                    if (intQuestionNo == 5 || intQuestionNo == 6 || intQuestionNo == 8)
                    {
                        dblQuestionHeightOnPlatform *= Device.OnPlatform(2.5, 2, 2);
                    }
                }

                // Each question takes three rows in the order CreateRowCompliance fills them:
                // element title, 36-high buttons row, and the comments row created at height 0.
                objGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(dblQuestionHeightOnPlatform, GridUnitType.Absolute) });
                objGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(Device.OnPlatform(36, 36, 36), GridUnitType.Absolute) });
                objGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Absolute) });

            }

            // The closing 1, 32, 1 rows match the separator, totals row and divider laid out by
            // CreateRowFooter.
            objGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });
            objGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(Device.OnPlatform(32.0, 32.0, 32.0), GridUnitType.Absolute) });
            objGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });

            objGrid.RowSpacing = Device.OnPlatform(6, 6, 6);
            objGrid.ColumnSpacing = Device.OnPlatform(2, 3, 3);

            // The bottom padding reuses the iOS question height on every platform.
            objGrid.Padding = new Thickness(10, 0, 10, dblQuestionHeightIOS);
            objGrid.BackgroundColor = objColorGrid;

            return objGrid;
        }

        // Headers and Footers

        protected void CreateRowHeader(ref Grid objGrid, ref Label lblCompliant, ref Label lblWorks, ref Label lblCost)
        {
            // Advances the shared intRow before each placement, so on return intRow points at the
            // divider row and the next builder starts one row below it. The labels go back to the
            // caller through ref so it can keep and update them.
            intRow = intRow + 1;

            // Top Divider
            BoxView objBoxSeparator = CreateSeparatorHorizontal();
            // Children.Add(view, left, right, top, bottom) treats right and bottom as exclusive,
            // so this fills one row from column 0 up to intCol12.
            objGrid.Children.Add(objBoxSeparator, 0, intCol12, intRow, intRow + 1);

            // Column Headers
            intRow = intRow + 1;

            // Highlight Column Headers
            objGrid.Children.Add(new BoxView { Color = objColorBgHeader, HeightRequest = 0 }, 0, intCol12, intRow, intRow + 1);

            lblCompliant = CreateLabelColHeader(strColHeaderCompliance, true);
            objGrid.Children.Add(lblCompliant, 0, intCol12, intRow, intRow + 1);

            lblWorks = CreateLabelColHeader(strColHeaderWorks, true);
            // The works and cost headers start at columns 8 and 9, over the picker and cost
            // columns, and span to intCol12 like the compliance header.
            objGrid.Children.Add(lblWorks, 8, intCol12, intRow, intRow + 1);

            lblCost = CreateLabelColHeader(strColHeaderCost, true);
            objGrid.Children.Add(lblCost, 9, intCol12, intRow, intRow + 1);

            // Spacer
            intRow = intRow + 1;

            // Divider
            objBoxSeparator = CreateSeparatorHorizontal();
            objGrid.Children.Add(objBoxSeparator, 0, intCol12, intRow, intRow + 1);
        }

        protected void CreateRowFooter(ref Grid objGrid, ref Label lblCompliant, ref Label lblCost)
        {
            // Same three-row shape as the header (separator, highlighted totals row, divider),
            // leaving intRow on the divider.
            intRow = intRow + 1;

            // Top Divider
            BoxView objBoxSeparator = CreateSeparatorHorizontal();
            objGrid.Children.Add(objBoxSeparator, 0, intCol12, intRow, intRow + 1);

            // Column Footers
            intRow = intRow + 1;

            // Highlight Column Footers
            objGrid.Children.Add(new BoxView { Color = objColorBgHeader, HeightRequest = 0 }, 0, intCol12, intRow, intRow + 1);

            // Compliant

            lblCompliant = CreateLabelSectionCompliance("Non-Compliant", false, true);
            // The totals start as "Non-Compliant" and a zero cost, and the labels are handed back
            // through ref so they can be changed later.
            objGrid.Children.Add(lblCompliant, 0, intCol12, intRow, intRow + 1);

            // Cost

            lblCost = CreateLabelSectionCompliance((0).ToString("C0"), false, true);
            // "C0" formats zero as currency with no decimals in the current culture; unlike the
            // header labels, this cost sits alone in column 9 without a span.
            objGrid.Children.Add(lblCost, 9, intRow);

            // Spacer
            intRow = intRow + 1;

            // Bottom Divider
            objBoxSeparator = CreateSeparatorHorizontal();
            objGrid.Children.Add(objBoxSeparator, 0, intCol12, intRow, intRow + 1);
        }

        // Compliance

        protected void CreateRowCompliance(ref Grid objGrid, bool bAlternateRow,
                                           bool bPrimary,
                                           string strFieldName,
                                           string strElementTitle,
                                           ref Label lblElement,
                                           ref ButtonEx btnPass,
                                           ref ButtonEx btnNA,
                                           ref ButtonEx btnNI,
                                           ref ButtonEx btnAFCost,
                                           ref ButtonEx btnAFTiming,
                                           ref ButtonEx btnAFResident,
                                           ref ButtonEx btnAFPhysical,
                                           ref ButtonEx btnFail,
                                           ref Label lblCost,
                                           ref PickerEx pWorks,
                                           ref EditorEx edAFComments,
                                           ref ButtonEx btnVR,
                                           EventHandler btnPass_OnButtonClicked,
                                           EventHandler btnNA_OnButtonClicked,
                                           EventHandler btnNI_OnButtonClicked,
                                           EventHandler btnAFCost_OnButtonClicked,
                                           EventHandler btnAFTiming_OnButtonClicked,
                                           EventHandler btnAFResident_OnButtonClicked,
                                           EventHandler btnAFPhysical_OnButtonClicked,
                                           EventHandler btnFail_OnButtonClicked,
                                           EventHandler pWorks_SelectedIndexChanged)
        {
            // Uses three rows: the element title, the buttons row and the comments row. It leaves
            // intRow on the comments row so the next call starts below it.
            intRow = intRow + 1;

            if (bAlternateRow == true)
            {
                // The shading spans all three rows of the question, since the bottom bound intRow
                // + 3 is exclusive, and is added first so the controls draw above it.
                objGrid.Children.Add(new BoxView { Color = objColorBgRowAlt, HeightRequest = 0 }, 0, intCol12, intRow, intRow + 3);
            }

            // Element Row

            lblElement = CreateLabelCompliance(strElementTitle, bPrimary, true);

            // Only R2_13, R2_14 and R2_17 wrap their titles; every other title stays on one line.
            if (strFieldName == "R2_13" || strFieldName == "R2_14" || strFieldName == "R2_17")
                lblElement.LineBreakMode = LineBreakMode.WordWrap;
            else
                lblElement.LineBreakMode = LineBreakMode.NoWrap;

            // The title spans columns 0–9, leaving the star column 10 empty.
            objGrid.Children.Add(lblElement, 0, 10, intRow, intRow + 1);
            intRow = intRow + 1;

            // Buttons Row

            // 1st column
            btnPass = CreateButtonCompliance(AnswerType.Pass, bPrimary, 75);
            // Each answer button's width equals its column width from CreateGridCompliance, and
            // the caller supplies every click handler, so one builder serves all questions.
            btnPass.Clicked += btnPass_OnButtonClicked;
            objGrid.Children.Add(btnPass, 0, intRow);

            // 2nd column
            btnNA = CreateButtonCompliance(AnswerType.NotApplicable, bPrimary, 60);
            btnNA.Clicked += btnNA_OnButtonClicked;
            objGrid.Children.Add(btnNA, 1, intRow);

            // 3rd column
            btnNI = CreateButtonCompliance(AnswerType.NoInformation, bPrimary, 60);
            btnNI.Clicked += btnNI_OnButtonClicked;
            objGrid.Children.Add(btnNI, 2, intRow);

            // 4th column
            btnAFCost = CreateButtonCompliance(AnswerType.AF_Cost, bPrimary, 60);
            btnAFCost.Clicked += btnAFCost_OnButtonClicked;
            objGrid.Children.Add(btnAFCost, 3, intRow);

            // 5th column
            btnAFTiming = CreateButtonCompliance(AnswerType.AF_Timing, bPrimary, 60);
            btnAFTiming.Clicked += btnAFTiming_OnButtonClicked;
            objGrid.Children.Add(btnAFTiming, 4, intRow);

            // 6th column
            btnAFResident = CreateButtonCompliance(AnswerType.AF_Resident, bPrimary, 60);
            btnAFResident.Clicked += btnAFResident_OnButtonClicked;
            objGrid.Children.Add(btnAFResident, 5, intRow);

            // 7th column
            btnAFPhysical = CreateButtonCompliance(AnswerType.AF_Physical, bPrimary, 70);
            btnAFPhysical.Clicked += btnAFPhysical_OnButtonClicked;
            objGrid.Children.Add(btnAFPhysical, 6, intRow);

            // 8th column
            btnFail = CreateButtonCompliance(AnswerType.Fail, bPrimary, 75);
            btnFail.Clicked += btnFail_OnButtonClicked;
            objGrid.Children.Add(btnFail, 7, intRow);

            // 9th column
            pWorks = CreatePickerLinkedItems(strFieldName);
            // SelectedIndex is set before the handler is attached, so this initial selection
            // cannot raise pWorks_SelectedIndexChanged; the picker starts disabled.
            pWorks.SelectedIndex = 0;
            pWorks.IsEnabled = false;
            pWorks.SelectedIndexChanged += pWorks_SelectedIndexChanged;

            objGrid.Children.Add(pWorks, 8, intRow);

            // 10th column
            lblCost = CreateLabelComplianceCost((0).ToString("C0"), true);
            // The cost label starts at a zero currency amount and disabled, matching the disabled
            // picker.
            lblCost.IsEnabled = false;

            objGrid.Children.Add(lblCost, 9, intRow);

            intRow = intRow + 1;

            // Acceptable Fail Comments - is AF selected

            edAFComments = CreateEditor(100);
            // The comments editor starts hidden and spans columns 0–8, with the voice button
            // beside it in column 9.
            edAFComments.Placeholder = "(IMPORTANT: Acceptable Fail Comments are Required)";
            edAFComments.IsVisible = false;
            objGrid.Children.Add(edAFComments, 0, 9, intRow, intRow + 1);

            // Column 10: Voice Recorder

            var strButtonName = "btn" + strFieldName + "VR";

            // The button name is the only link back to an editor: btnVoiceRecorder_OnButtonClicked
            // maps it, so a field with no case there records and speaks but fills no editor.
            btnVR = UserInterface.CreateButtonVoiceRecorderRounded(strButtonName, true);
            btnVR.Text = "VR";
            btnVR.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnVR.VerticalOptions = LayoutOptions.StartAndExpand; // Top Align
            btnVR.Clicked += btnVoiceRecorder_OnButtonClicked;

            objGrid.Children.Add(btnVR, 9, intRow);
        }

        //
        // Button Control Styles
        //
        protected ButtonEx CreateButtonTest(string strText)
        {
            // Test buttons use the normal button colours with bold text, moving from Small to
            // Medium when LargeText is on.
            Color objBorderColor = objColorBorderButton;
            Color objTextColor = objColorFgButton;
            Color objButtonColor = objColorBgButton;

            Font objFont = Font.SystemFontOfSize(NamedSize.Small);
            if (LargeText == true)
            {
                objFont = Font.SystemFontOfSize(NamedSize.Medium);
            }

            var btn = new ButtonEx
            {
                Text = strText,
                TextColor = objTextColor,
                BackgroundColor = objButtonColor,
                BorderColor = objBorderColor,
                Font = objFont,
                FontAttributes = FontAttributes.Bold,
                BorderWidth = 2,
                BorderRadius = 8
            };

            btn.VerticalOptions = LayoutOptions.StartAndExpand;

            return btn;
        }

        protected ButtonEx CreateButtonNav(string strText, bool bSelected)
        {
            // Defaults the width to 75, the same as the Pass and Fail columns of the grid.
            return CreateButtonNav(strText, bSelected, 75);
        }

        protected ButtonEx CreateButtonNav(string strText, bool bSelected, double dblWidth)
        {
            Color objBorderColor = objColorBorderButton;
            Color objTextColor = objColorFgButton;
            Color objButtonColor = objColorBgButton;

            Font objFont = Font.SystemFontOfSize(NamedSize.Small);
            if (LargeText == true)
            {
                objFont = Font.SystemFontOfSize(NamedSize.Medium);
            }

            // Selected navigation buttons swap to the selected text and background colours; the
            // border colour stays the same.
            if (bSelected == true)
            {
                objTextColor = objColorFgSelected;
                objButtonColor = objColorBgSelected;
            }

            // The height is intHeightHeader on every platform, and the text is not bold, unlike
            // CreateButtonTest.
            var btn = new ButtonEx
            {
                Text = strText,
                TextColor = objTextColor,
                BackgroundColor = objButtonColor,
                BorderColor = objBorderColor,
                Font = objFont,
                FontAttributes = FontAttributes.None,
                BorderWidth = 2,
                BorderRadius = 8,
                WidthRequest = dblWidth,
                HeightRequest = Device.OnPlatform(intHeightHeader, intHeightHeader, intHeightHeader),
            };

            btn.HorizontalOptions = LayoutOptions.CenterAndExpand;
            btn.VerticalOptions = LayoutOptions.CenterAndExpand;

            return btn;
        }
    }
}
