/*
 * Builds the compliance grids on the Decent Homes module page for the HHSRS, DH2, DH3 and DH4
 * sections, and holds the small view factories those grids use: separators, shading, spacers and a
 * progress bar. CreateGridCompliance lays out the rows and columns. CreateRowHeader, the
 * per-section row builders and CreateRowFooter then fill them, each advancing the shared field
 * intRow, so calls must follow the grid's row order. The four CreateRowCompliance wrappers pass
 * null controls and handlers for the slots a section leaves empty to one common
 * CreateRowCompliance method. Size changes re-run ChangeDimensions, and voice recordings are
 * appended to one of three editors.
 */
using System;
using static DralaVio.Core.Modules.DecentHomes;
using DralaVio.Common;
using Xamarin.Forms;

namespace DralaVio.Pages
{
    public partial class ModuleDecentHomesPage : ContentPage
    {
        /// <summary>
        /// Resizes one column per DH grid to fit the orientation: 340 when landscape, 140
        /// otherwise. It assumes objGrid2, objGrid3 and objGrid4 already exist; a null grid throws
        /// here.
        /// </summary>
        void ChangeDimensions()
        {
            double dblWidth;

            // Equal sides count as portrait. So do the -1 values Xamarin.Forms reports before the
            // first layout, which gives 140.
            if (Width > Height)
            {
                dblWidth = 340;
            }
            else
            {
                dblWidth = 140;
            }

            // DH2
            objGrid2.ColumnDefinitions[3].Width = dblWidth;

            // DH3
            objGrid3.ColumnDefinitions[2].Width = dblWidth;

            // DH4
            objGrid4.ColumnDefinitions[2].Width = dblWidth;
        }

        /// <summary>
        /// Runs on every page size change, so rotating the device re-applies the column widths.
        /// </summary>
        void ModuleDecentHomesPage_SizeChanged(object sender, EventArgs e)
        {
            ChangeDimensions();
        }

        /// <summary>
        /// Records speech, then appends the transcript to the editor that matches the tapped
        /// button's Name. Being async void, any exception from the recording call is not observed
        /// by the caller.
        /// </summary>
        protected async void btnVoiceRecorder_OnButtonClicked(object sender, EventArgs e)
        {
            ButtonEx btn;
            EditorEx ed = null;

            // Throws InvalidCastException if the handler is wired to anything but a ButtonEx.
            btn = (ButtonEx)sender;
            string strName = btn.Name;
            string strRecording = await UserInterface.VoiceRecording_Start(false);

            // An empty or whitespace-only recording, such as a cancelled one, leaves every editor
            // unchanged and nothing is spoken.
            if (!string.IsNullOrWhiteSpace(strRecording))
            {
                if (strName == "btnHHSRSComments")
                {
                    ed = edHHSRSComments;
                }
                else if (strName == "btnComments")
                {
                    ed = edComments;
                }
                else if (strName == "btnCompliantOverrideReason")
                {
                    ed = edCompliantOverrideReason;
                }

                // An unrecognised button name leaves ed null, so no text is changed, but the
                // recording is still passed to Speek below.
                if (ed != null)
                {
                    // Passes the editor's current text along with the recording, so the new text
                    // is built from both rather than simply overwriting it.
                    ed.Text = UserInterface.VoiceRecorder_BuildText(ed.Text, strRecording);
                }

                UserInterface.Speek(strRecording);
            }
        }

        /// <summary>
        /// Creates a styled progress bar using the page's progress and track colours. The caller
        /// adds it to a layout.
        /// </summary>
        protected ProgressBarEx CreateProgressBar()
        {
            ProgressBarEx objProgress;

            // 0.1666 is about one sixth of the full 0 to 1 track.
            objProgress = new ProgressBarEx
            {
                Progress = 0.1666, // Initialise to Score 1
                BackgroundColor = Color.Transparent,
                ProgressColor = strColorProgress,
                TrackColor = strColorTrack,
                Margin = 10,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            return objProgress;
        }

        /// <summary>
        /// Always updates the pbStatus field, not the bar returned by CreateProgressBar, unless
        /// pbStatus was set to that bar.
        /// </summary>
        protected void UpdateProgressBar(double dblValue)
        {
            pbStatus.Progress = dblValue;
        }

        /// <summary>
        /// Navigation separators use objColorSeparator. The plain overload below uses
        /// objColorSeparatorAlt.
        /// </summary>
        protected BoxView CreateSeparatorHorizontalNavigationButtons()
        {
            return (CreateSeparatorHorizontal(objColorSeparator, 1));
        }

        /// <summary>
        /// One unit wide, in objColorSeparator, with the same half opacity as the horizontal lines.
        /// </summary>
        protected BoxView CreateSeparatorVerticalNavigationButtons()
        {
            return (CreateSeparatorVertical(1));
        }

        /// <summary>
        /// Default horizontal rule used between header, question and footer rows, one unit thick.
        /// </summary>
        protected BoxView CreateSeparatorHorizontal()
        {
            return (CreateSeparatorHorizontal(objColorSeparatorAlt, 1));
        }

        /// <summary>
        /// HeightRequest sets the line thickness. WidthRequest of 100 is only a request; when the
        /// line spans grid columns, the cell decides the drawn width.
        /// </summary>
        protected BoxView CreateSeparatorHorizontal(Color objColor, double dblThickness)
        {
            BoxView objSeparator = new BoxView()
            {
                Color = objColor,
                HeightRequest = dblThickness,
                WidthRequest = 100,
                Opacity = 0.5
            };

            return (objSeparator);
        }

        /// <summary>
        /// Sets only a width, so the line's height comes from the layout it is placed in.
        /// </summary>
        protected BoxView CreateSeparatorVertical(double dblThickness)
        {
            BoxView objSeparator = new BoxView()
            {
                Color = objColorSeparator,
                WidthRequest = dblThickness,
                Opacity = 0.5,
            };

            return (objSeparator);
        }

        /// <summary>
        /// Row shading in the alternate-row colour.
        /// </summary>
        protected BoxView CreateShading()
        {
            return (CreateShading(objColorBgRowAlt));
        }

        /// <summary>
        /// HeightRequest is 0 so the box asks for no height of its own and takes its size from the
        /// grid cell. This lets it paint a row background behind labels added to the same cell.
        /// </summary>
        protected BoxView CreateShading(Color objColor)
        {
            BoxView objShading = new BoxView()
            {
                Color = objColor,
                HeightRequest = 0
            };

            return (objShading);
        }

        /// <summary>
        /// Invisible box that reserves dblHeight of vertical space.
        /// </summary>
        protected BoxView CreateSpacer(double dblHeight)
        {
            BoxView objSpacer = new BoxView()
            {
                Color = Color.Transparent,
                HeightRequest = dblHeight,
                WidthRequest = 100
            };

            return (objSpacer);
        }

        /// <summary>
        /// Builds an empty grid for one section, with fixed column widths chosen by the section and
        /// one row per question. Every section gets a trailing star column that takes the remaining
        /// width. So HHSRS, DH2 and DH3 end up with 6 columns and DH4 with 5; any other section
        /// value gets only the star column.
        /// </summary>
        protected Grid CreateGridCompliance(SectionIndex intSectionIndex, int intNoOfQuestions)
        {
            // Four fixed top rows: a first row of 60 on iOS and 54 elsewhere, then a 1-unit
            // separator row, a 32-unit header row and another 1-unit separator row.
            // CreateRowHeader fills rows 1 to 3 when intRow starts at 0.
            Grid objGrid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                    {
                        new RowDefinition {Height = new GridLength(Device.OnPlatform(60d, 54d, 54d), GridUnitType.Absolute)},
                        new RowDefinition {Height = new GridLength(1, GridUnitType.Absolute)},
                        new RowDefinition {Height = new GridLength(Device.OnPlatform(32, 32, 32), GridUnitType.Absolute)},
                        new RowDefinition {Height = new GridLength(1, GridUnitType.Absolute)}
                    }
            };

            // Column widths per section. ChangeDimensions later overrides DH2 column 3, DH3 column
            // 2 and DH4 column 2, so changing the number or order of columns here must be matched
            // there.
            if (intSectionIndex == SectionIndex.HHSRS)
            {
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(275, GridUnitType.Absolute) });
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(175, GridUnitType.Absolute) });
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60, GridUnitType.Absolute) });
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(150, GridUnitType.Absolute) });
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(150, GridUnitType.Absolute) });
            }
            else if (intSectionIndex == SectionIndex.DH2)
            {
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(175, GridUnitType.Absolute) });
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(175, GridUnitType.Absolute) });
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(85, GridUnitType.Absolute) });
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(140, GridUnitType.Absolute) });
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) });
            }
            else if (intSectionIndex == SectionIndex.DH3)
            {
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(225, GridUnitType.Absolute) });
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50, GridUnitType.Absolute) });
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(175, GridUnitType.Absolute) });
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) });
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(150, GridUnitType.Absolute) });
            }
            else if (intSectionIndex == SectionIndex.DH4)
            {
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(185, GridUnitType.Absolute) });
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(325, GridUnitType.Absolute) });
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(140, GridUnitType.Absolute) });
                objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(75, GridUnitType.Absolute) });
            }

            // Cost column header for everybody
            objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // The height depends only on the section, so every question row in a grid is the same
            // height: 90 for DH3, whose rows are taller, and 46 for the rest.
            double dblQuestionHeight;
            for (int intRow = 1; intRow <= intNoOfQuestions; intRow++)
            {
                if (intSectionIndex == SectionIndex.DH3)
                {
                    dblQuestionHeight = 90;
                }
                else
                {
                    dblQuestionHeight = 46;
                }

                objGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(dblQuestionHeight, GridUnitType.Absolute) });
            }

            // Three footer rows mirroring the header (separator, 32-unit footer, separator), which
            // CreateRowFooter fills. For example, DH2 with 10 questions gets 4 + 10 + 3 = 17 rows,
            // with the footer in rows 14 to 16.
            objGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });
            objGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(Device.OnPlatform(32, 32, 32), GridUnitType.Absolute) });
            objGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });

            // Device.OnPlatform takes iOS, Android and Windows Phone values. All three match here,
            // so spacing is 6 everywhere.
            objGrid.RowSpacing = Device.OnPlatform(6, 6, 6);
            objGrid.ColumnSpacing = 15;
            // Bottom padding reuses the dblQuestionHeightIOS field, adding that much empty space
            // below the footer.
            objGrid.Padding = new Thickness(10, 0, 10, dblQuestionHeightIOS);
            objGrid.BackgroundColor = objColorGrid;

            return (objGrid);
        }

        /// <summary>
        /// Adds the top separator, a shaded header row with column titles, and a bottom separator.
        /// It advances intRow three times. Starting from 0, it fills rows 1, 2 and 3 and leaves
        /// intRow on the bottom separator row, so the next builder must increment before placing.
        /// Labels the section does not use keep whatever the caller passed in.
        /// </summary>
        protected void CreateRowHeader(SectionIndex intSectionIndex, ref Grid objGrid, ref Label lblColHeader1, ref Label lblColHeader2, ref Label lblColHeader3, ref Label lblColHeader4, ref Label lblColHeader5)
        {
            BoxView objSeparator;

            string objTextCol1 = "";
            string objTextCol2 = "";
            string objTextCol3 = "";
            string objTextCol4 = "";
            string objTextCol5 = "";

            // Column 4 and column 5 headers are added only when these flags are set: DH2 sets
            // both, DH3 and DH4 set only column 4, and HHSRS sets neither.
            bool bCol4 = false;
            bool bCol5 = false;

            // An unmatched section still gets three header labels, all with empty text.
            if (intSectionIndex == SectionIndex.HHSRS)
            {
                objTextCol1 = strColHeaderHHSRSHazard;
                objTextCol2 = strColHeaderHHSRSRisk;
                objTextCol3 = strColHeaderHHSRSScore;
            }
            else if (intSectionIndex == SectionIndex.DH2)
            {
                bCol4 = true;
                bCol5 = true;

                objTextCol1 = "Component Name";
                objTextCol2 = strColHeaderDH2Age;
                objTextCol3 = strColHeaderDH2Poor;
                objTextCol4 = "Works";
                objTextCol5 = "Cost";
            }
            else if (intSectionIndex == SectionIndex.DH3)
            {
                bCol4 = true;

                objTextCol1 = strColHeaderDH3Component;
                objTextCol2 = strColHeaderDH3Compliant;
                objTextCol3 = "Works";
                objTextCol4 = "Cost";
            }
            else if (intSectionIndex == SectionIndex.DH4)
            {
                bCol4 = true;

                objTextCol1 = "Component Name";
                objTextCol2 = strColHeaderDH4Type;
                objTextCol3 = "Works";
                objTextCol4 = "Cost";
            }

            // Top header separator
            intRow += 1;
            objSeparator = CreateSeparatorHorizontal();
            // Children.Add with left 0 and right 6 spans the separator across grid columns 0 to 5.
            objGrid.Children.Add(objSeparator, 0, 6, intRow, intRow + 1);

            // Shading
            intRow += 1;
            // Shading is added before the labels so it sits beneath them in the same row.
            objGrid.Children.Add(CreateShading(objColorBgHeader), 0, 6, intRow, intRow + 1);

            // Col 1 Header
            lblColHeader1 = CreateLabelColHeader(objTextCol1, true);
            // Each header label spans from its own column to the right edge rather than a single
            // cell, so later labels overlap earlier ones on the right.
            objGrid.Children.Add(lblColHeader1, 0, 6, intRow, intRow + 1);

            // Col 2 Header
            lblColHeader2 = CreateLabelColHeader(objTextCol2, true);
            objGrid.Children.Add(lblColHeader2, 1, 6, intRow, intRow + 1);

            // Col 3 Header
            lblColHeader3 = CreateLabelColHeader(objTextCol3, true);
            // For DH3 and DH4 this third label reads "Works", and column 3 then carries "Cost".
            // For DH2, "Cost" is in column 4.
            objGrid.Children.Add(lblColHeader3, 2, 6, intRow, intRow + 1);

            // Col 4 Header
            if (bCol4)
            {
                lblColHeader4 = CreateLabelColHeader(objTextCol4, true);
                objGrid.Children.Add(lblColHeader4, 3, 6, intRow, intRow + 1);
            }

            // Col 5 Header
            if (bCol5)
            {
                lblColHeader5 = CreateLabelColHeader(objTextCol5, true);
                objGrid.Children.Add(lblColHeader5, 4, 6, intRow, intRow + 1);
            }

            // Leaves intRow pointing at this bottom separator row.
            intRow += 1;
            objSeparator = CreateSeparatorHorizontal();
            objGrid.Children.Add(objSeparator, 0, 6, intRow, intRow + 1);
        }

        /// <summary>
        /// Adds a separator, a shaded status row and a closing separator, using three rows from
        /// intRow + 1 onward. With Q questions after the header, these are rows Q + 4 to Q + 6,
        /// matching the three rows CreateGridCompliance appends. The status label, indicator image
        /// and cost label are returned through the ref parameters.
        /// </summary>
        protected void CreateRowFooter(SectionIndex intSectionIndex, ref Grid objGrid, ref Label lblCompliant, ref Label lblCost, ref ImageEx imgCompliant)
        {
            BoxView objSeparator;
            // The starting 4 is overwritten in every branch below.
            int intColStartCost = 4;
            string strImage;
            double dblImageHeight = Device.OnPlatform(32d, 32, 32);

            intRow += 1;
            objSeparator = CreateSeparatorHorizontal();
            objGrid.Children.Add(objSeparator, 0, 6, intRow, intRow + 1);

            intRow += 1;
            objGrid.Children.Add(CreateShading(objColorBgHeader), 0, 6, intRow, intRow + 1);

            // Starts as "Non-Compliant" across the full row until the caller updates it.
            lblCompliant = CreateLabelSectionCompliance("Non-Compliant", false, true);
            objGrid.Children.Add(lblCompliant, 0, 6, intRow, intRow + 1);

            // The same string sets both the image source and FileName, so code reading FileName
            // sees which image is shown.
            strImage = "GoIndicator";
            imgCompliant = new ImageEx
            {
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };
            imgCompliant.Source = ImageSource.FromFile(strImage);
            imgCompliant.FileName = strImage;
            imgCompliant.HeightRequest = dblImageHeight;
            imgCompliant.BackgroundColor = UserInterface.objColorBackground;
            imgCompliant.Margin = new Thickness(0, 0, 10, 0);


            // The image sits in column 1 and spans three rows, the top separator, the status row
            // and the bottom separator (intRow - 1 up to intRow + 2), so its 32-unit height is not
            // clipped by the 1-unit separator rows.
            objGrid.Children.Add(imgCompliant, 1, 2, intRow - 1, intRow + 2);

            // Cost            
            if (intSectionIndex == SectionIndex.HHSRS)
            {
                // The HHSRS total goes in column 2, under the third header, and is a plain "0"
                // rather than currency.
                intColStartCost = 2;
                lblCost = CreateLabelSectionCompliance("0", false, true);
            }
            else if (intSectionIndex == SectionIndex.DH2)
            {
                intColStartCost = 4;
                // DH2 puts its cost in column 4, under the "Cost" header. The "C0" format shows
                // currency with no decimals in the current culture.
                lblCost = CreateLabelSectionCompliance(0.ToString("C0"), false, true);
            }
            else
            {
                intColStartCost = 3;
                lblCost = CreateLabelSectionCompliance(0.ToString("C0"), false, true);
            }

            // This overload places the label in a single cell of the status row, unlike the
            // spanning adds above.
            objGrid.Children.Add(lblCost, intColStartCost, intRow);

            // Bottom Footer separator
            intRow += 1;
            // Leaves intRow on the last footer row.
            objSeparator = CreateSeparatorHorizontal();
            objGrid.Children.Add(objSeparator, 0, 6, intRow, intRow + 1);
        }

        /// <summary>
        /// Adds one HHSRS question row. The risk button and its handler take the first button slot,
        /// and the score label takes the label slot of CreateRowCompliance. Every other control
        /// slot, including works and cost, is given null.
        /// </summary>
        protected void CreateRowComplianceHHSRS(SectionIndex intSectionIndex, ref Grid objGrid,
                                               bool bAlternateRow, bool bPrimary,
                                               string strFieldName, string strElementName,
                                               ref Label lblElementName, 
                                               ref ButtonEx btnRiskHHSRS, 
                                               EventHandler btnRiskHHSRS_OnButtonClicked, 
                                               ref Label lblScoreHHSRS)
        {
            ButtonEx btn04 = null;
            EventHandler btn04_OnButtonClicked = null;

            Switch sw03 = null;
            EventHandler<ToggledEventArgs> sw03_Toggled = null;
            ButtonEx btn05 = null;
            EventHandler btn05_OnButtonClicked = null;

            Switch sw01 = null;
            EventHandler<ToggledEventArgs> sw01_Toggled = null;

            ButtonEx btnPoor = null;
            EventHandler btnPoor_OnButtonClicked = null;

            ButtonEx btnWorks = null;
            EventHandler btnWorks_OnButtonClicked = null;


            Label lblCost = null;

            // The null locals are passed by ref. Anything CreateRowCompliance assigns to them is
            // discarded when this method returns, and only lblElementName, btnRiskHHSRS and
            // lblScoreHHSRS reach the caller.
            CreateRowCompliance(intSectionIndex, ref objGrid, bAlternateRow, bPrimary, strFieldName, strElementName, ref lblElementName,
                                                 ref btnRiskHHSRS, btnRiskHHSRS_OnButtonClicked,
                                                 ref lblScoreHHSRS,
                                                 ref btn04, btn04_OnButtonClicked,
                                                 ref sw01, sw01_Toggled,
                                                 ref btnPoor, btnPoor_OnButtonClicked,
                                                 ref sw03, sw03_Toggled,
                                                 ref btn05, btn05_OnButtonClicked,
                                                 ref btnWorks, btnWorks_OnButtonClicked,
                                                 ref lblCost);
        }

        /// <summary>
        /// Adds one DH2 question row. The age button takes the second button slot, and the poor
        /// switch and poor button take the first switch slot and the following button slot. Works
        /// and cost are passed through, and the first button, the label and the second switch slots
        /// are null.
        /// </summary>
        protected void CreateRowComplianceDH2(SectionIndex intSectionIndex, ref Grid objGrid,
                                              bool bAlternateRow, bool bPrimary,
                                              string strFieldName, string strElementName,
                                              ref Label lblElementName,
                                              ref ButtonEx btnAgeDH2, EventHandler btnAgeDH2_OnButtonClicked,
                                              ref Switch swPoorDH2, EventHandler<ToggledEventArgs> swPoorDH2_Toggled, 
                                              ref ButtonEx btnPoorDH2, EventHandler btnPoorDH2_OnButtonClicked,
                                              ref ButtonEx btnWorks, EventHandler btnWorks_OnButtonClicked,
                                              ref Label lblCost)
        {
            ButtonEx btn01 = null;
            EventHandler btn01_OnButtonClicked = null;

            Label lbl04 = null;

            Switch sw01 = null;
            EventHandler<ToggledEventArgs> sw01_Toggled = null;

            ButtonEx btn03 = null;
            EventHandler btn03_OnButtonClicked = null;

            // The order of these arguments defines which slot each control fills, so swapping two
            // of the same type compiles but moves them to the wrong place.
            CreateRowCompliance(intSectionIndex, ref objGrid, bAlternateRow, bPrimary, strFieldName, strElementName, ref lblElementName, 
                                                 ref btn01, btn01_OnButtonClicked,
                                                 ref lbl04,
                                                 ref btnAgeDH2, btnAgeDH2_OnButtonClicked,
                                                 ref swPoorDH2, swPoorDH2_Toggled,
                                                 ref btnPoorDH2, btnPoorDH2_OnButtonClicked,
                                                 ref sw01, sw01_Toggled,
                                                 ref btn03, btn03_OnButtonClicked,
                                                 ref btnWorks, btnWorks_OnButtonClicked,
                                                 ref lblCost);
        }

        /// <summary>
        /// Adds one DH3 question row. Only the element label, the compliant switch in the second
        /// switch slot, works and cost are returned to the caller; the other button, label and
        /// first switch slots are null.
        /// </summary>
        protected void CreateRowComplianceDH3(SectionIndex intSectionIndex, ref Grid objGrid,
                                              bool bAlternateRow, bool bPrimary,
                                              string strFieldName, string strElementName,
                                              ref Label lblElementName,
                                              ref Switch swCompliantDH3, EventHandler<ToggledEventArgs> swCompliantDH3_Toggled,
                                              ref ButtonEx btnWorks, EventHandler btnWorks_OnButtonClicked,
                                              ref Label lblCost)
        {
            Label lbl04 = null;

            ButtonEx btn02 = null;
            EventHandler btn02_OnButtonClicked = null;

            ButtonEx btn03 = null;
            EventHandler btn03_OnButtonClicked = null;
            
            ButtonEx btn05 = null;
            EventHandler btn05_OnButtonClicked = null;

            Switch sw02 = null;
            EventHandler<ToggledEventArgs> sw02_Toggled = null;

            ButtonEx btnPoor = null;
            EventHandler btnPoor_OnButtonClicked = null;

            // swCompliantDH3 goes in the second switch slot, the one DH2 leaves null, and the
            // first switch slot gets sw02.
            CreateRowCompliance(intSectionIndex, ref objGrid, bAlternateRow, bPrimary, strFieldName, strElementName, ref lblElementName,
                                                 ref btn02, btn02_OnButtonClicked,
                                                 ref lbl04,
                                                 ref btn03, btn03_OnButtonClicked,
                                                 ref sw02, sw02_Toggled,
                                                 ref btnPoor, btnPoor_OnButtonClicked,
                                                 ref swCompliantDH3, swCompliantDH3_Toggled,
                                                 ref btn05, btn05_OnButtonClicked,
                                                 ref btnWorks, btnWorks_OnButtonClicked,
                                                 ref lblCost);
        }

        /// <summary>
        /// Adds one DH4 question row. The type button takes the last button slot before works, and
        /// works and cost are passed through. Both switch slots and the other button and label
        /// slots are null.
        /// </summary>
        protected void CreateRowComplianceDH4(SectionIndex intSectionIndex, ref Grid objGrid,
                                              bool bAlternateRow, bool bPrimary,
                                              string strFieldName, string strElementName,
                                              ref Label lblElementName,
                                              ref ButtonEx btnTypeDH4, EventHandler btnTypeDH4_OnButtonClicked,
                                              ref ButtonEx btnWorks, EventHandler btnWorks_OnButtonClicked,
                                              ref Label lblCost)
        {
            ButtonEx btn01 = null;
            EventHandler btn01_OnButtonClicked = null;

            Label lbl04 = null;

            ButtonEx btn03 = null;
            EventHandler btn03_OnButtonClicked = null;

            ButtonEx btn05 = null;
            EventHandler btn05_OnButtonClicked = null;

            Switch sw02 = null;
            EventHandler<ToggledEventArgs> sw02_Toggled = null;

            Switch sw03 = null;
            EventHandler<ToggledEventArgs> sw03_Toggled = null;

            // btnTypeDH4 is the argument just before btnWorks, the slot the other wrappers fill
            // with btn05 or null.
            CreateRowCompliance(intSectionIndex, ref objGrid, bAlternateRow, bPrimary, strFieldName, strElementName, ref lblElementName,
                                                 ref btn01, btn01_OnButtonClicked,
                                                 ref lbl04,
                                                 ref btn03, btn03_OnButtonClicked,
                                                 ref sw02, sw02_Toggled,
                                                 ref btn05, btn05_OnButtonClicked,
                                                 ref sw03, sw03_Toggled,
                                                 ref btnTypeDH4, btnTypeDH4_OnButtonClicked,
                                                 ref btnWorks, btnWorks_OnButtonClicked,
                                                 ref lblCost);
        }
    }
}
