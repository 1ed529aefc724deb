/*
 * Shows and edits one heating pattern of an EntityOAData_992 record. The record holds one
 * days-per-week count for the alternative pattern, shared by all patterns, plus on/off hour and
 * minute values for normal and alternative days, each picked from a popup menu. The pattern number
 * comes from UserInterface.EnergyMasterPage.intPartIndex_OA_HeatingPatterns: 1 to 3 pick their own
 * fields, and any other value falls to the fourth set. The constructor builds two grids, hands
 * them to the master page, then loads through GetData while bInitialized is false, so the handlers
 * it reuses only set control states and write nothing back. After that, each switch change,
 * callback and page disappearance copies all control values back through SetData into
 * Module_RdSAP_994, and switch changes also ask the master page to revalidate.
 */
using System;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core.Modules;
using Rg.Plugins.Popup.Services;
using static DralaVio.ViewModels.PopupMenu;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
    public partial class EnergyOA_Detail_HeatingPatterns : ContentPage
    {
        private const string strClassName = "EnergyPageOA_HeatingPatterns.Detail.xaml.cs";
        /// <summary>
        /// Gate for all write-back: while false, SetData, ValidateData and RemoveError do nothing.
        /// This lets GetData drive the same handlers a user triggers without saving half-loaded
        /// values.
        /// </summary>
        private bool bInitialized;
        /// <summary>
        /// Row cursor shared by both grid builds in the constructor. It is reset to 0 before each
        /// grid and advanced by 1 per row, or by 2 to step over a spacer row.
        /// </summary>
        private int intRow;

        /// <summary>
        /// Wraps objGridContent. It is passed by ref, together with objGridSubHeader, to
        /// CreateDetailPage, whose result becomes the page Content.
        /// </summary>
        private StackLayout objStackLayoutContent;
        /// <summary>
        /// Top grid holding the section title and the days-per-week row; it sits above
        /// objStackLayoutContent in the detail layout.
        /// </summary>
        private Grid objGridSubHeader;
        private Grid objGridContent;

        private Label lblSubTitle1;
        /// <summary>
        /// Public, like the four on/off time labels, so code outside the page can reach it. These
        /// are the labels handed to RemoveError once their value is chosen.
        /// </summary>
        public LabelEx lblHeatingAltNoOfDays;
        private ButtonEx btnHeatingAltNoOfDays;

        private Label lblSubTitle2;
        private Label lblSubTitle2Normal;

        private LabelEx lblHeatingNormalSelected;
        private Switch swHeatingNormalSelected;

        public LabelEx lblHeatingNormalOn;
        private ButtonEx btnHeatingNormalOnH;
        private ButtonEx btnHeatingNormalOnM;

        public LabelEx lblHeatingNormalOff;
        private ButtonEx btnHeatingNormalOffH;
        private ButtonEx btnHeatingNormalOffM;

        private Label lblSubTitle2Alt;

        private LabelEx lblHeatingAltSelected;
        private Switch swHeatingAltSelected;

        public LabelEx lblHeatingAltOn;
        private ButtonEx btnHeatingAltOnH;
        private ButtonEx btnHeatingAltOnM;

        public LabelEx lblHeatingAltOff;
        private ButtonEx btnHeatingAltOffH;
        private ButtonEx btnHeatingAltOffM;

        /// <summary>
        /// Filled by GetData and saved by SetData, both through Module_RdSAP_994 by ref. It carries
        /// the fields of all four patterns, but this page reads and writes only the set for the
        /// current index plus the shared HeatingAltNoOfDays.
        /// </summary>
        private EntityOAData_992 objEntityOA;

        #region Page METHODS

        /// <summary>
        /// Public entry that runs the protected OnAppearing from outside the page, which
        /// re-registers this instance as the global reference.
        /// </summary>
        public void OnAppearing_Execute()
        {
            this.OnAppearing();
        }

        protected override void OnAppearing()
        {
            // After the base call, publishes this instance through
            // UserInterface.EnergyOADetailPage_HeatingPatterns so other code can reach the live
            // page.
            base.OnAppearing();

            // Update Global Reference
            UserInterface.EnergyOADetailPage_HeatingPatterns = this;
        }

        protected override void OnDisappearing()
        {
            // The save runs before the global reference is cleared, so the current control values
            // reach the record as the page leaves. SetData skips this if loading never finished.
            base.OnDisappearing();

            // SAVE DATA
            SetData();

            // Clear Global Reference
            UserInterface.EnergyOADetailPage_HeatingPatterns = null;
            // Forces a garbage collection once the page's global reference has been dropped.
            GC.Collect();
        }

        void Page_SizeChanged(object sender, EventArgs e)
        {
        }

        #endregion Page METHODS

        #region PAGE BUILD

        /// <summary>
        /// The grids must be fully built before CreateDetailPage takes them, and GetData runs last
        /// so that every control it fills already exists. IsBusy is true for the whole build and
        /// released at the end.
        /// </summary>
        public EnergyOA_Detail_HeatingPatterns()
        {
            #region Page Build

            // GRID CONTROLS
            objGridSubHeader = new Grid { IsVisible = false };

            // BUILD SCREEN
            InitializeComponent();
            IsBusy = true;

            Padding = new Thickness(0, 0, 0, 0);

            // Sub-Header Title Grid
            objGridSubHeader = new Grid
            {
                IsVisible = true,

                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill
            };

            // Sub-header rows: 0 holds the title, 1 the days-per-week choice, and 2 is a fixed
            // 5-unit spacer.
            objGridSubHeader.RowDefinitions.Add(new RowDefinition()
            {
                Height = GridLength.Auto
            });
            objGridSubHeader.RowDefinitions.Add(new RowDefinition()
            {
                Height = GridLength.Auto
            });
            objGridSubHeader.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(5, GridUnitType.Absolute)
            });
            // LABEL
            objGridSubHeader.ColumnDefinitions.Add(new ColumnDefinition()
            {
                Width = new GridLength(210, GridUnitType.Absolute)
            });
            // BUTTONS
            objGridSubHeader.ColumnDefinitions.Add(new ColumnDefinition()
            {
                Width = new GridLength(1, GridUnitType.Star)
            });

            // Both grids share objColorGrid as background, 5-unit row and column spacing and
            // 10-unit side margins.
            objGridSubHeader.BackgroundColor = UserInterface.objColorGrid;
            objGridSubHeader.RowSpacing = 5;
            objGridSubHeader.ColumnSpacing = 5;
            objGridSubHeader.Padding = new Thickness(0, 0, 0, 0);
            objGridSubHeader.Margin = new Thickness(10, 5, 10, 0);


            // Set Start Row
            intRow = 0;

            // SUB-HEADER
            lblSubTitle1 = UserInterface.CreateLabelSubHeader("Heating Patterns");
            // Children.Add with left 0 and right 2 spans columns 0 and 1, because the right and
            // bottom bounds are exclusive. Every spanning child below uses the same form.
            objGridSubHeader.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1);
            intRow++;

            // Heating Patterns SECTION
            lblHeatingAltNoOfDays = UserInterface.CreateLabelEx("Days per Week using Alternative Htg Pattern :");
            lblHeatingAltNoOfDays.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridSubHeader.Children.Add(lblHeatingAltNoOfDays, 0, intRow);

            // Every action button starts as (NOT RECORDED), which the callbacks treat as no value
            // yet. GetData replaces the text from the record.
            btnHeatingAltNoOfDays = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 114);
            btnHeatingAltNoOfDays.Capitals = "false";
            btnHeatingAltNoOfDays.Clicked += btnHeatingAltNoOfDays_OnButtonClicked;
            objGridSubHeader.Children.Add(btnHeatingAltNoOfDays, 1, intRow);

            #region Content

            // Content Grid
            objGridContent = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill
            };

            // Fifteen content rows, traced from the row cursor below: 0 pattern title, 1 normal
            // heading, 2 normal switch, 3 on time, 4 off time, 5 spacer, 6 one-unit separator row,
            // 7 spacer, 8 alternative heading, 9 alternative switch, 10 on time, 11 off time, 12
            // spacer, 13 three-unit separator row, 14 spacer.
            objGridContent.RowDefinitions.Add(new RowDefinition()
            {
                Height = GridLength.Auto
            });
            objGridContent.RowDefinitions.Add(new RowDefinition()
            {
                Height = GridLength.Auto
            });
            objGridContent.RowDefinitions.Add(new RowDefinition()
            {
                Height = GridLength.Auto
            });
            objGridContent.RowDefinitions.Add(new RowDefinition()
            {
                Height = GridLength.Auto
            });
            objGridContent.RowDefinitions.Add(new RowDefinition()
            {
                Height = GridLength.Auto
            });
            objGridContent.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(5, GridUnitType.Absolute)
            });

            // Only 1 unit high, matching the thin separator placed in row 6.
            objGridContent.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(1, GridUnitType.Absolute)
            });
            objGridContent.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(5, GridUnitType.Absolute)
            });

            objGridContent.RowDefinitions.Add(new RowDefinition()
            {
                Height = GridLength.Auto
            });
            objGridContent.RowDefinitions.Add(new RowDefinition()
            {
                Height = GridLength.Auto
            });
            objGridContent.RowDefinitions.Add(new RowDefinition()
            {
                Height = GridLength.Auto
            });
            objGridContent.RowDefinitions.Add(new RowDefinition()
            {
                Height = GridLength.Auto
            });
            objGridContent.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(5, GridUnitType.Absolute)
            });

            // Three units high, holding the closing separator placed in row 13.
            objGridContent.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(3, GridUnitType.Absolute)
            });
            objGridContent.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(5, GridUnitType.Absolute)
            });

            // Label -FIXED
            objGridContent.ColumnDefinitions.Add(new ColumnDefinition()
            {
                Width = new GridLength(210, GridUnitType.Absolute)
            });
            // Column 1 holds switches and hour buttons at 114 units, the same figure passed to
            // CreateButtonActionList. Column 2 takes the remaining width for the minute buttons.
            objGridContent.ColumnDefinitions.Add(new ColumnDefinition()
            {
                Width = new GridLength(114, GridUnitType.Absolute)
            });
            objGridContent.ColumnDefinitions.Add(new ColumnDefinition()
            {
                Width = new GridLength(1, GridUnitType.Star)
            });

            objGridContent.BackgroundColor = UserInterface.objColorGrid;
            objGridContent.RowSpacing = 5;
            objGridContent.ColumnSpacing = 5;
            objGridContent.Padding = new Thickness(0, 0, 0, 0);
            objGridContent.Margin = new Thickness(10, 0, 10, 10);

            // * * * * * * * * * * * * * * * * * * * * *

            // Set Start Row
            intRow = 0;

            // HEATING PATTERN 1
            lblSubTitle2 = UserInterface.CreateLabelSubHeader("Heating Pattern (1)");
            // The 1 is a starting text only; GetData overwrites this title with the current
            // pattern index.
            objGridContent.Children.Add(lblSubTitle2, 0, 2, intRow, intRow + 1);
            intRow++;

            // NORMAL DAY SECTION
            lblSubTitle2Normal = UserInterface.CreateLabelExSubHeader2("Normal Days Schedule");
            objGridContent.Children.Add(lblSubTitle2Normal, 0, 2, intRow, intRow + 1);
            intRow++;

            // Row 2: the switch in column 1 drives the enabled state of the time controls in rows
            // 3 and 4 through its Toggled handler.
            lblHeatingNormalSelected = UserInterface.CreateLabelEx("Heating Scheduled :");
            objGridContent.Children.Add(lblHeatingNormalSelected, 0, intRow);

            swHeatingNormalSelected = UserInterface.CreateSwitch();
            swHeatingNormalSelected.VerticalOptions = LayoutOptions.Center;
            swHeatingNormalSelected.Toggled += swHeatingNormalSelected_Toggled;
            objGridContent.Children.Add(swHeatingNormalSelected, 1, intRow);
            intRow++;

            // ROW SHADING
            BoxView objShading = UserInterface.CreateShading();
            // The shading is added before the label and buttons of the same row, so they are drawn
            // over it. It spans columns 0 and 1 only, leaving the minute column unshaded.
            objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            lblHeatingNormalOn = UserInterface.CreateLabelEx("Heating On Time :");
            objGridContent.Children.Add(lblHeatingNormalOn, 0, intRow);

            // Hour goes in column 1 and minute in column 2 of the same row; SetData later joins
            // the two with a colon.
            btnHeatingNormalOnH = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 114);
            btnHeatingNormalOnH.Capitals = "false";
            btnHeatingNormalOnH.Clicked += btnHeatingNormalOnH_OnButtonClicked;
            objGridContent.Children.Add(btnHeatingNormalOnH, 1, intRow);

            btnHeatingNormalOnM = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 114);
            btnHeatingNormalOnM.Capitals = "false";
            btnHeatingNormalOnM.Clicked += btnHeatingNormalOnM_OnButtonClicked;
            objGridContent.Children.Add(btnHeatingNormalOnM, 2, intRow);
            intRow++;

            lblHeatingNormalOff = UserInterface.CreateLabelEx("Heating Off Time :");
            objGridContent.Children.Add(lblHeatingNormalOff, 0, intRow);

            btnHeatingNormalOffH = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 114);
            btnHeatingNormalOffH.Capitals = "false";
            btnHeatingNormalOffH.Clicked += btnHeatingNormalOffH_OnButtonClicked;
            objGridContent.Children.Add(btnHeatingNormalOffH, 1, intRow);

            btnHeatingNormalOffM = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 114);
            btnHeatingNormalOffM.Capitals = "false";
            btnHeatingNormalOffM.Clicked += btnHeatingNormalOffM_OnButtonClicked;
            objGridContent.Children.Add(btnHeatingNormalOffM, 2, intRow);
            // Skips row 5, the 5-unit spacer, so the separator lands in row 6.
            intRow += 2;

            // Spans all three columns (right bound 3) inside row 6, which is defined 1 unit high.
            BoxView objSeparator0 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1, 0.5);
            objGridContent.Children.Add(objSeparator0, 0, 3, intRow, intRow + 1);
            // Steps over spacer row 7 so the alternative section starts at row 8.
            intRow += 2;

            // ALTERNATIVE DAY SECTION
            lblSubTitle2Alt = UserInterface.CreateLabelExSubHeader2("Alternative Days Schedule");
            objGridContent.Children.Add(lblSubTitle2Alt, 0, 2, intRow, intRow + 1);
            intRow++;

            // Same layout as the normal section, shifted to rows 9 to 11.
            lblHeatingAltSelected = UserInterface.CreateLabelEx("Heating Scheduled :");
            objGridContent.Children.Add(lblHeatingAltSelected, 0, intRow);

            swHeatingAltSelected = UserInterface.CreateSwitch();
            swHeatingAltSelected.VerticalOptions = LayoutOptions.Center;
            swHeatingAltSelected.Toggled += swHeatingAltSelected_Toggled;
            objGridContent.Children.Add(swHeatingAltSelected, 1, intRow);
            intRow++;

            // ROW SHADING
            objShading = UserInterface.CreateShading();
            objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            lblHeatingAltOn = UserInterface.CreateLabelEx("Heating On Time :");
            objGridContent.Children.Add(lblHeatingAltOn, 0, intRow);

            btnHeatingAltOnH = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 114);
            btnHeatingAltOnH.Capitals = "false";
            btnHeatingAltOnH.Clicked += btnHeatingAltOnH_OnButtonClicked;
            objGridContent.Children.Add(btnHeatingAltOnH, 1, intRow);

            btnHeatingAltOnM = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 114);
            btnHeatingAltOnM.Capitals = "false";
            btnHeatingAltOnM.Clicked += btnHeatingAltOnM_OnButtonClicked;
            objGridContent.Children.Add(btnHeatingAltOnM, 2, intRow);
            intRow++;

            lblHeatingAltOff = UserInterface.CreateLabelEx("Heating Off Time :");
            objGridContent.Children.Add(lblHeatingAltOff, 0, intRow);

            btnHeatingAltOffH = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 114);
            btnHeatingAltOffH.Capitals = "false";
            btnHeatingAltOffH.Clicked += btnHeatingAltOffH_OnButtonClicked;
            objGridContent.Children.Add(btnHeatingAltOffH, 1, intRow);

            btnHeatingAltOffM = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 114);
            btnHeatingAltOffM.Capitals = "false";
            btnHeatingAltOffM.Clicked += btnHeatingAltOffM_OnButtonClicked;
            objGridContent.Children.Add(btnHeatingAltOffM, 2, intRow);
            // Skips spacer row 12; the separator goes in the 3-unit row 13, and row 14 stays as
            // bottom spacing.
            intRow += 2;

            BoxView objSeparator1 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objSeparator1, 0, 3, intRow, intRow + 1);

            // End of Content Grid
            #endregion Content

            #endregion Page Build

            // BIND CONTROLS INTO SCROLL VIEW VIEW
            objStackLayoutContent = new StackLayout
              {
                  Orientation = StackOrientation.Vertical,
                  HorizontalOptions = LayoutOptions.Fill,
                  VerticalOptions = LayoutOptions.Fill,
                  BackgroundColor = UserInterface.objColorGrid,
                  Children = { objGridContent }
              };

            // CREATE 3-PANEL MASTER DETAIL LAYOUT MASTERPAGE v ENERGYPAGE v MASTER/DETAIL
            Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent);

            // * * * * * * * *  DETAIL DATA ASSIGNMENT * * * * * * * *

            // START DATA UPDATE
            bInitialized = false;

            // Retrieve Database Record
            GetData();

            // ALLOW CHANGES
            bInitialized = true;

            SizeChanged += Page_SizeChanged;

            // RELEASE SCREEN
            IsBusy = false;
        }

        // * * * * * * * * * * * * * * * * * * * * * * *

        protected void EnableControls(bool bEnabled)
        {
        }

        #endregion PAGE BUILD

        #region DETAIL DATA

        // * * * * * * * * * * * * * * * * * * *

        protected void EnableHeatingAlt()
        {
            // Reapplies the locking rules after a load. Pattern 1 forces normal heating on and
            // ties the alternative switch to the shared day count. Patterns 2 to 4 leave the
            // normal switch to the user and allow the alternative switch only when the count is
            // non-zero. The count is read from the record, not from the button text that
            // Callback_OA_HeatingAltNoOfDays uses.
            int intPattern = UserInterface.EnergyMasterPage.intPartIndex_OA_HeatingPatterns;
            int intHeatingAltNoOfDays = objEntityOA.HeatingAltNoOfDays;

            // Pattern 1: both switches are disabled, so their values come only from this rule.
            if (intPattern == 1) // Pattern 1
            {
                lblHeatingNormalSelected.IsEnabled = false;
                swHeatingNormalSelected.IsEnabled = false;
                // If this changes the value, the switch raises Toggled and
                // swHeatingNormalSelected_Toggled enables the time buttons.
                swHeatingNormalSelected.IsToggled = true;

                if (intHeatingAltNoOfDays == 0)
                    lblSubTitle2Alt.IsEnabled = false;
                else
                    lblSubTitle2Alt.IsEnabled = true;

                lblHeatingAltSelected.IsEnabled = false;
                swHeatingAltSelected.IsEnabled = false;
    
                // Example: 0 days turns the alternative switch off, and if that changes its value
                // the handler resets the four alternative buttons to 00; 2 days turns it on.
                if (intHeatingAltNoOfDays == 0)
                    swHeatingAltSelected.IsToggled = false;
                else
                    swHeatingAltSelected.IsToggled = true;
            }
            else // Pattern 2-4
            {
                lblHeatingNormalSelected.IsEnabled = true;
                swHeatingNormalSelected.IsEnabled = true;

                // With no alternative days the section is disabled and switched off. Otherwise the
                // loaded toggle state is kept, and the user may change it.
                if (intHeatingAltNoOfDays == 0)
                {
                    lblSubTitle2Alt.IsEnabled = false;
                    lblHeatingAltSelected.IsEnabled = false;
                    swHeatingAltSelected.IsEnabled = false;
                    swHeatingAltSelected.IsToggled = false;
                }
                else
                {
                    lblSubTitle2Alt.IsEnabled = true;
                    lblHeatingAltSelected.IsEnabled = true;
                    swHeatingAltSelected.IsEnabled = true;
                }
            }
        }

        // * * * * * * * * * * * * * * * * * * *

        public void GetData()
        {
            // Cleared here as well as by the constructor, so the callbacks and handlers below only
            // set text and enabled states. The single save and revalidation happen through
            // ValidateData at the end.
            bInitialized = false;

            // Refills objEntityOA from Module_RdSAP_994; the record is passed by ref.
            UserInterface.Module_RdSAP_994.GetDataOA(ref objEntityOA);

            // HEATING PATTERN
            int intPattern = UserInterface.EnergyMasterPage.intPartIndex_OA_HeatingPatterns;
            int intHeatingAltNoOfDays = objEntityOA.HeatingAltNoOfDays;

            // Example: an index of 3 gives the title Heating Pattern (3).
            lblSubTitle2.Text = "Heating Pattern (" + intPattern + ")";

            bool bNormalHeatingSelected;
            string[] strNormalOnTime, strNormalOffTime, strAltOnTime, strAltOffTime;
            bool bAltHeatingSelected;

            // Picks the field set for the pattern; this index mapping matches the one in SetData.
            if (intPattern == 1)
            {
                bNormalHeatingSelected = objEntityOA.HeatingNormalSelected1;
                // Times are stored as hour and minute joined by a colon, the form SetData writes;
                // a stored 07:30 splits into 07 and 30.
                strNormalOnTime = objEntityOA.HeatingNormalOn1.Split(':');
                strNormalOffTime = objEntityOA.HeatingNormalOff1.Split(':');

                bAltHeatingSelected = objEntityOA.HeatingAltSelected1;
                strAltOnTime = objEntityOA.HeatingAltOn1.Split(':');
                strAltOffTime = objEntityOA.HeatingAltOff1.Split(':');
            }
            else if (intPattern == 2)
            {
                bNormalHeatingSelected = objEntityOA.HeatingNormalSelected2;
                strNormalOnTime = objEntityOA.HeatingNormalOn2.Split(':');
                strNormalOffTime = objEntityOA.HeatingNormalOff2.Split(':');

                bAltHeatingSelected = objEntityOA.HeatingAltSelected2;
                strAltOnTime = objEntityOA.HeatingAltOn2.Split(':');
                strAltOffTime = objEntityOA.HeatingAltOff2.Split(':');
            }
            else if (intPattern == 3)
            {
                bNormalHeatingSelected = objEntityOA.HeatingNormalSelected3;
                strNormalOnTime = objEntityOA.HeatingNormalOn3.Split(':');
                strNormalOffTime = objEntityOA.HeatingNormalOff3.Split(':');

                bAltHeatingSelected = objEntityOA.HeatingAltSelected3;
                strAltOnTime = objEntityOA.HeatingAltOn3.Split(':');
                strAltOffTime = objEntityOA.HeatingAltOff3.Split(':');
            }
            else
            {
                // Set 4 is used for any index other than 1, 2 or 3, including 0 or values above 4.
                bNormalHeatingSelected = objEntityOA.HeatingNormalSelected4;
                strNormalOnTime = objEntityOA.HeatingNormalOn4.Split(':');
                strNormalOffTime = objEntityOA.HeatingNormalOff4.Split(':');

                bAltHeatingSelected = objEntityOA.HeatingAltSelected4;
                strAltOnTime = objEntityOA.HeatingAltOn4.Split(':');
                strAltOffTime = objEntityOA.HeatingAltOff4.Split(':');
            }

            // Index 1 requires each stored time to contain a colon; any part after a second colon
            // is ignored.
            string strNormalOnH = strNormalOnTime[0];
            string strNormalOnM = strNormalOnTime[1];
            string strNormalOffH = strNormalOffTime[0];
            string strNormalOffM = strNormalOffTime[1];

            string strAltOnH = strAltOnTime[0];
            string strAltOnM = strAltOnTime[1];
            string strAltOffH = strAltOffTime[0];
            string strAltOffM = strAltOffTime[1];

            // HEATING - ALTERNATIVE PATTERN
            btnHeatingAltNoOfDays.Text = objEntityOA.HeatingAltNoOfDays.ToString();
            // Sets the alternative section's enabled state from the day count before the
            // alternative switch is loaded. Its SetData and RemoveError calls do nothing yet.
            Callback_OA_HeatingAltNoOfDays();

            // * * * * * * * * * * * * * * * * 

            // 1. ON TIME o HOURS
            swHeatingNormalSelected.IsToggled = bNormalHeatingSelected;
            // Setting IsToggled raises Toggled only when the value changes, so the handler is also
            // called directly. It runs before the texts are set, because switching off resets the
            // buttons to 00, and the stored times must then overwrite that.
            swHeatingNormalSelected_Toggled(new object(), new ToggledEventArgs(bNormalHeatingSelected));

            btnHeatingNormalOnH.Text = strNormalOnH;
            Callback_OA_HeatingNormalOnH();

            btnHeatingNormalOnM.Text = strNormalOnM;
            Callback_OA_HeatingNormalOnM();

            btnHeatingNormalOffH.Text = strNormalOffH;
            Callback_OA_HeatingNormalOffH();

            btnHeatingNormalOffM.Text = strNormalOffM;
            Callback_OA_HeatingNormalOffM();

            // * * * * * * * * * * * * * * * *

            // 2. ON TIME o HOURS
            swHeatingAltSelected.IsToggled = bAltHeatingSelected;
            // Replaces any toggle state the day-count callback set, then applies the matching
            // enabled states the same way as for the normal switch.
            swHeatingAltSelected_Toggled(new object(), new ToggledEventArgs(bAltHeatingSelected));

            btnHeatingAltOnH.Text = strAltOnH;
            Callback_OA_HeatingAltOnH();

            btnHeatingAltOnM.Text = strAltOnM;
            Callback_OA_HeatingAltOnM();

            btnHeatingAltOffH.Text = strAltOffH;
            Callback_OA_HeatingAltOffH();

            btnHeatingAltOffM.Text = strAltOffM;
            Callback_OA_HeatingAltOffM();

            // Runs last so the pattern 1 locks override the stored switch values just loaded.
            EnableHeatingAlt();

            // Writing is allowed again only from here; ValidateData then saves the loaded values
            // back and asks the master page to recheck.
            bInitialized = true;

            // VALIDATE VALUES
            ValidateData();
        }

        // * * * * * * * * * * * * * * * * * * *

        public void SetData()
        {
            // Copies every control on the page into objEntityOA and saves the record. It does
            // nothing until loading has finished.
            if (bInitialized)
            {
                // The index is reread on each call, so values go to whichever pattern the master
                // page holds as current at save time.
                int intPattern = UserInterface.EnergyMasterPage.intPartIndex_OA_HeatingPatterns;

                // HEATING PATTERN
                bool bNormalHeatingSelected = swHeatingNormalSelected.IsToggled;
                string strNormalOnH = btnHeatingNormalOnH.Text;
                string strNormalOnM = btnHeatingNormalOnM.Text;
                string strNormalOffH = btnHeatingNormalOffH.Text;
                string strNormalOffM = btnHeatingNormalOffM.Text;

                bool bAltHeatingSelected = swHeatingAltSelected.IsToggled;
                string strAltOnH = btnHeatingAltOnH.Text;
                string strAltOnM = btnHeatingAltOnM.Text;
                string strAltOffH = btnHeatingAltOffH.Text;
                string strAltOffM = btnHeatingAltOffM.Text;

                // The day count is one field shared by all patterns. The button text, which may
                // still read (NOT RECORDED), is converted by General.StringToInt.
                objEntityOA.HeatingAltNoOfDays = General.StringToInt(btnHeatingAltNoOfDays.Text);

                if (intPattern == 1)
                {
                    objEntityOA.HeatingNormalSelected1 = bNormalHeatingSelected;
                    // Joins hour and minute back into the colon form that GetData splits. Buttons
                    // 07 and 30 give 07:30, and a switched-off schedule gives 00:00.
                    objEntityOA.HeatingNormalOn1 = strNormalOnH + ":" + strNormalOnM;
                    objEntityOA.HeatingNormalOff1 = strNormalOffH + ":" + strNormalOffM;

                    objEntityOA.HeatingAltSelected1 = bAltHeatingSelected;
                    objEntityOA.HeatingAltOn1 = strAltOnH + ":" + strAltOnM;
                    objEntityOA.HeatingAltOff1 = strAltOffH + ":" + strAltOffM;
                }
                else if (intPattern == 2)
                {
                    objEntityOA.HeatingNormalSelected2 = bNormalHeatingSelected;
                    objEntityOA.HeatingNormalOn2 = strNormalOnH + ":" + strNormalOnM;
                    objEntityOA.HeatingNormalOff2 = strNormalOffH + ":" + strNormalOffM;

                    objEntityOA.HeatingAltSelected2 = bAltHeatingSelected;
                    objEntityOA.HeatingAltOn2 = strAltOnH + ":" + strAltOnM;
                    objEntityOA.HeatingAltOff2 = strAltOffH + ":" + strAltOffM;
                }
                else if (intPattern == 3)
                {
                    objEntityOA.HeatingNormalSelected3 = bNormalHeatingSelected;
                    objEntityOA.HeatingNormalOn3 = strNormalOnH + ":" + strNormalOnM;
                    objEntityOA.HeatingNormalOff3 = strNormalOffH + ":" + strNormalOffM;

                    objEntityOA.HeatingAltSelected3 = bAltHeatingSelected;
                    objEntityOA.HeatingAltOn3 = strAltOnH + ":" + strAltOnM;
                    objEntityOA.HeatingAltOff3 = strAltOffH + ":" + strAltOffM;
                }
                else // Pattern 4
                {
                    // Any index other than 1, 2 or 3 writes set 4, the same fallback GetData
                    // reads.
                    objEntityOA.HeatingNormalSelected4 = bNormalHeatingSelected;
                    objEntityOA.HeatingNormalOn4 = strNormalOnH + ":" + strNormalOnM;
                    objEntityOA.HeatingNormalOff4 = strNormalOffH + ":" + strNormalOffM;

                    objEntityOA.HeatingAltSelected4 = bAltHeatingSelected;
                    objEntityOA.HeatingAltOn4 = strAltOnH + ":" + strAltOnM;
                    objEntityOA.HeatingAltOff4 = strAltOffH + ":" + strAltOffM;
                }

                // The whole record goes back by ref; the other patterns' fields are left as they
                // were loaded.
                UserInterface.Module_RdSAP_994.SetDataOA(ref objEntityOA);
            }
        }

        /// <summary>
        /// Saves first so the master page checks current values, then passes 42, false and true to
        /// EnergyMasterPage.ValidateData.
        /// </summary>
        protected void ValidateData()
        {
            // Skipped during loading; the explicit call at the end of GetData does the single
            // post-load check.
            if (bInitialized)
            {
                // Call before to force update
                SetData();

                // IS THIS PART COMPLETE?
                UserInterface.EnergyMasterPage.ValidateData(42, false, true);
            }
        }

        /// <summary>
        /// Hands the label to UserInterface.LabelEx_RemoveError by ref, except while loading, so
        /// stored values do not clear the label during GetData.
        /// </summary>
        protected void RemoveError(ref LabelEx lbl)
        {
            if (bInitialized)
            {
                UserInterface.LabelEx_RemoveError(ref lbl);
            }
        }

        /// <summary>
        /// Switches every label and action button between two sizes: text 18 with 46-unit buttons
        /// when large text is on, text 14 with 38-unit buttons otherwise. Switches keep their size.
        /// </summary>
        public void LargeText_Clicked(bool bLargeText)
        {
            double dblFontSizeBody;
            double dblFontSizeButton;
            int intButtonHeight;
            if (bLargeText)
            {
                dblFontSizeBody = 18;
                dblFontSizeButton = 18;
                intButtonHeight = 46;
            }
            else
            {
                dblFontSizeBody = 14;
                dblFontSizeButton = 14;
                intButtonHeight = 38;
            }

            lblSubTitle1.FontSize = dblFontSizeBody;
            lblHeatingAltNoOfDays.FontSize = dblFontSizeBody;
            btnHeatingAltNoOfDays.FontSize = dblFontSizeButton;

            lblSubTitle2.FontSize = dblFontSizeBody;
            lblSubTitle2Normal.FontSize = dblFontSizeBody;
            lblHeatingNormalSelected.FontSize = dblFontSizeBody;
            lblHeatingNormalOn.FontSize = dblFontSizeBody;
            btnHeatingNormalOnH.FontSize = dblFontSizeButton;
            btnHeatingNormalOnM.FontSize = dblFontSizeButton;
            lblHeatingNormalOff.FontSize = dblFontSizeBody;
            btnHeatingNormalOffH.FontSize = dblFontSizeButton;
            btnHeatingNormalOffM.FontSize = dblFontSizeButton;

            lblSubTitle2Alt.FontSize = dblFontSizeBody;
            lblHeatingAltSelected.FontSize = dblFontSizeBody;
            lblHeatingAltOn.FontSize = dblFontSizeBody;
            btnHeatingAltOnH.FontSize = dblFontSizeButton;
            btnHeatingAltOnM.FontSize = dblFontSizeButton;
            lblHeatingAltOff.FontSize = dblFontSizeBody;
            btnHeatingAltOffH.FontSize = dblFontSizeButton;
            btnHeatingAltOffM.FontSize = dblFontSizeButton;

            btnHeatingAltNoOfDays.HeightRequest = intButtonHeight;

            btnHeatingNormalOnH.HeightRequest = intButtonHeight;
            btnHeatingNormalOnM.HeightRequest = intButtonHeight;
            btnHeatingNormalOffH.HeightRequest = intButtonHeight;
            btnHeatingNormalOffM.HeightRequest = intButtonHeight;

            btnHeatingAltOnH.HeightRequest = intButtonHeight;
            btnHeatingAltOnM.HeightRequest = intButtonHeight;
            btnHeatingAltOffH.HeightRequest = intButtonHeight;
            btnHeatingAltOffM.HeightRequest = intButtonHeight;
        }

        // * * * * * * * * * * * * * * * * * * *

        protected void btnHeatingAltNoOfDays_OnButtonClicked(object sender, EventArgs e)
        {
            // Passes the button by ref with the popup type and title to the master page's menu;
            // this handler saves nothing itself.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.OA_HeatingAltNoOfDays, ref btnHeatingAltNoOfDays, "Number of Days per Week using Alternative Heating Pattern");
        }

        // * * * * * * * * * * * * * * * * * *

        protected void swHeatingNormalSelected_Toggled(object sender, ToggledEventArgs e)
        {
            // When on, enables the label and both time buttons of each row. When off, it also
            // resets the hours and minutes to 00, so a switched-off schedule is saved as 00:00 and
            // earlier choices are lost. ValidateData then saves and revalidates unless loading.
            if (swHeatingNormalSelected.IsToggled)
            {
                // Normal ON
                lblHeatingNormalOn.IsEnabled = true;
                btnHeatingNormalOnH.IsEnabled = true;
                btnHeatingNormalOnM.IsEnabled = true;

                // Normal OFF
                lblHeatingNormalOff.IsEnabled = true;
                btnHeatingNormalOffH.IsEnabled = true;
                btnHeatingNormalOffM.IsEnabled = true;
            }
            else
            {
                // Normal ON
                lblHeatingNormalOn.IsEnabled = false;
                btnHeatingNormalOnH.IsEnabled = false;
                btnHeatingNormalOnH.Text = "00";
                btnHeatingNormalOnM.IsEnabled = false;
                btnHeatingNormalOnM.Text = "00";

                // Normal OFF
                lblHeatingNormalOff.IsEnabled = false;
                btnHeatingNormalOffH.IsEnabled = false;
                btnHeatingNormalOffH.Text = "00";
                btnHeatingNormalOffM.IsEnabled = false;
                btnHeatingNormalOffM.Text = "00";
            }

            // Update Data
            ValidateData();
        }

        // NORMAL ON TIME
        protected void btnHeatingNormalOnH_OnButtonClicked(object sender, EventArgs e)
        {
            // Each time-button handler differs only in the popup type, the button passed by ref
            // and the menu title.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.OA_HeatingNormalOnH, ref btnHeatingNormalOnH, "Normal Heating - On Time (Hours)");
        }

        protected void btnHeatingNormalOnM_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.OA_HeatingNormalOnM, ref btnHeatingNormalOnM, "Normal Heating - On Time (Minutes)");
        }

        // NORMAL OFF TIME
        protected void btnHeatingNormalOffH_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.OA_HeatingNormalOffH, ref btnHeatingNormalOffH, "Normal Heating - Off Time (Hours)");
        }

        protected void btnHeatingNormalOffM_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.OA_HeatingNormalOffM, ref btnHeatingNormalOffM, "Normal Heating - Off Time (Minutes)");
        }

        // * * * * * * * * * * * * * * * * * *

        protected void swHeatingAltSelected_Toggled(object sender, ToggledEventArgs e)
        {
            // Same logic as the normal switch handler, for the alternative schedule. GetData and
            // Callback_OA_HeatingAltNoOfDays also call it directly, so the enabled states follow
            // switch values set in code.
            if (swHeatingAltSelected.IsToggled)
            {
                // Alt ON
                lblHeatingAltOn.IsEnabled = true;
                btnHeatingAltOnH.IsEnabled = true;
                btnHeatingAltOnM.IsEnabled = true;

                // Alt OFF
                lblHeatingAltOff.IsEnabled = true;
                btnHeatingAltOffH.IsEnabled = true;
                btnHeatingAltOffM.IsEnabled = true;
            }
            else
            {
                // Alt ON
                lblHeatingAltOn.IsEnabled = false;
                btnHeatingAltOnH.IsEnabled = false;
                btnHeatingAltOnH.Text = "00";
                btnHeatingAltOnM.IsEnabled = false;
                btnHeatingAltOnM.Text = "00";

                // Alt OFF
                lblHeatingAltOff.IsEnabled = false;
                btnHeatingAltOffH.IsEnabled = false;
                btnHeatingAltOffH.Text = "00";
                btnHeatingAltOffM.IsEnabled = false;
                btnHeatingAltOffM.Text = "00";
            }

            // Update Data
            ValidateData();
        }

        // ALT ON TIME
        protected void btnHeatingAltOnH_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.OA_HeatingAltOnH, ref btnHeatingAltOnH, "Alternative Heating - On Time (Hours)");
        }

        protected void btnHeatingAltOnM_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.OA_HeatingAltOnM, ref btnHeatingAltOnM, "Alternative Heating - On Time (Minutes)");
        }

        // ALT OFF TIME
        protected void btnHeatingAltOffH_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.OA_HeatingAltOffH, ref btnHeatingAltOffH, "Alternative Heating - Off Time (Hours)");
        }

        protected void btnHeatingAltOffM_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.OA_HeatingAltOffM, ref btnHeatingAltOffM, "Alternative Heating - Off Time (Minutes)");
        }

        // * * * * * * * * * * * * * * * * * *

        #region CALLBACKS

        public void Callback_OA_HeatingAltNoOfDays()
        {
            // Applies the day count shown on the button. Text 0 disables and switches off the
            // alternative section, while any other text, (NOT RECORDED) included, enables its
            // heading.
            int intPattern = UserInterface.EnergyMasterPage.intPartIndex_OA_HeatingPatterns;
            string strHeatingAltNoOfDays = btnHeatingAltNoOfDays.Text;

            if (strHeatingAltNoOfDays == "0")
            {
                lblSubTitle2Alt.IsEnabled = false;
                lblHeatingAltSelected.IsEnabled = false;
                swHeatingAltSelected.IsEnabled = false;
                swHeatingAltSelected.IsToggled = false;
            }
            else
            {
                lblSubTitle2Alt.IsEnabled = true;
                // Pattern 1 locks the alternative switch on; patterns 2 to 4 unlock it and keep
                // its current value.
                if (intPattern == 1)
                {
                    lblHeatingAltSelected.IsEnabled = false;
                    swHeatingAltSelected.IsEnabled = false;
                    swHeatingAltSelected.IsToggled = true;
                }
                else
                {
                    lblHeatingAltSelected.IsEnabled = true;
                    swHeatingAltSelected.IsEnabled = true;
                }
            }

            // Called directly because setting IsToggled to its current value raises no event; this
            // keeps the time buttons' enabled state and the 00 reset in step with the switch.
            swHeatingAltSelected_Toggled(new object(), new ToggledEventArgs(swHeatingAltSelected.IsToggled));
            // Saves after the switch handler so any 00 reset is included; once loading has
            // finished, the handler's ValidateData will have saved once already.
            SetData();

            // The days label's error is cleared only once a real value has been chosen.
            if (strHeatingAltNoOfDays != "(NOT RECORDED)")
            {
                RemoveError(ref lblHeatingAltNoOfDays);
            }
        }

        // NORMAL ON TIME
        public void Callback_OA_HeatingNormalOnH()
        {
            // Saves the whole page, then clears the on-time label's error once the hour holds a
            // value. The minute callback clears the same label.
            SetData();
            if (btnHeatingNormalOnH.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblHeatingNormalOn);
            }
        }

        public void Callback_OA_HeatingNormalOnM()
        {
            SetData();
            if (btnHeatingNormalOnM.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblHeatingNormalOn);
            }
        }

        // NORMAL OFF TIME
        public void Callback_OA_HeatingNormalOffH()
        {
            // Same steps for the off-time hour; both off-time callbacks share lblHeatingNormalOff.
            SetData();
            if (btnHeatingNormalOffH.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblHeatingNormalOff);
            }
        }

        public void Callback_OA_HeatingNormalOffM()
        {
            SetData();
            if (btnHeatingNormalOffM.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblHeatingNormalOff);
            }
        }

        // ALT ON TIME
        public void Callback_OA_HeatingAltOnH()
        {
            // Alternative on-time hour: save, then clear lblHeatingAltOn unless the text is still
            // (NOT RECORDED).
            SetData();
            if (btnHeatingAltOnH.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblHeatingAltOn);
            }
        }

        public void Callback_OA_HeatingAltOnM()
        {
            SetData();
            if (btnHeatingAltOnM.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblHeatingAltOn);
            }
        }

        // ALT OFF TIME
        public void Callback_OA_HeatingAltOffH()
        {
            // Alternative off-time hour: save, then clear lblHeatingAltOff, which the minute
            // callback also clears.
            SetData();
            if (btnHeatingAltOffH.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblHeatingAltOff);
            }
        }

        public void Callback_OA_HeatingAltOffM()
        {
            SetData();
            if (btnHeatingAltOffM.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblHeatingAltOff);
            }
        }

        #endregion
        #endregion

        // #################################################################################

    }
}
