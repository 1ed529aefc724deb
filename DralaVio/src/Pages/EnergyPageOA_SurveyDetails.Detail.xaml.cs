/*
 * Builds a survey-details form in code and binds it to the OA entity from the RdSAP module. The
 * form is a two-column grid holding the assessment date, competency, site notes, related party
 * disclosure and an unoccupied switch, all wrapped in a detail page built by the energy master
 * page. The constructor lays out the controls row by row and then calls GetData to load the entity
 * into them. SetData copies the controls back into the entity and passes it to the module; it is
 * called on disappearing, by the Today button, through ValidateData, by the switch handler and by
 * the popup callbacks. While it is shown, the page stores itself in
 * UserInterface.EnergyOADetailPage_SurveyDetails.
 */
#region Using
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaVio.Common;
using DralaVio.Controls;
using DralaVio.Access.Entities;

using static DralaVio.ViewModels.PopupMenu;
using DralaVio.Core.Modules;

using Rg.Plugins.Popup.Services;
#endregion

namespace DralaVio.Pages
{
    public partial class EnergyOA_Detail_SurveyDetails : ContentPage
        {
        #region Variables
        private const string strClassName = "EnergyPageOA_SurveyDetails.Detail.xaml.cs";
        /// <summary>
        /// Stays false until the constructor has built the controls and run GetData. SetData,
        /// ValidateData, RemoveError and the switch handler all do nothing while it is false, so
        /// values loaded by GetData are not written straight back.
        /// </summary>
        private bool bInitialized;
        /// <summary>
        /// Row cursor used only while the constructor builds the grid. Each section places its
        /// controls at intRow and then moves it on. Steps of two skip the fixed spacer rows, which
        /// stay empty.
        /// </summary>
        int intRow;
        #endregion

        #region Components
        private StackLayout objStackLayoutContent;
        private Grid objGridSubHeader;
        private Grid objGridContent;

        private Label lblSubTitle1;

        private LabelEx lblSurveyDate;
        private DatePickerEx dpSurveyDate;
        private ButtonEx btnSurveyDate;

        public LabelEx lblCompetency;
        private ButtonEx btnCompetency;
        private ButtonEx btnCompetencyDefault;
        private Label lblComments;
        private ButtonEx btnComments;
        private EditorEx edComments;

        public LabelEx lblRPD;
        private ButtonEx btnRPD;
        private ButtonEx btnRPDDefault;

        private Label lblSubTitle2;

        private LabelEx lblDwellingUnoc;
        private Switch swDwellingUnoc;

        /// <summary>
        /// The one entity that every handler reads and writes. GetDataOA fills it by ref, and
        /// SetDataOA hands it back to the module.
        /// </summary>
        private EntityOAData_992 objEntityOA;
        #endregion

        #region Generic_Event_Handlers
        /// <summary>
        /// Public entry point that runs the OnAppearing logic, so the page registers itself again
        /// without a real appearing event.
        /// </summary>
        public void OnAppearing_Execute()
            {
            OnAppearing();
            }

        protected override void OnAppearing()
            {
            base.OnAppearing();

            UserInterface.EnergyOADetailPage_SurveyDetails = this;
            }

        protected override void OnDisappearing()
            {
            base.OnDisappearing();
            // Saves the current control values before the page reference is cleared, so leaving
            // the page keeps the user's edits.
            SetData();

            UserInterface.EnergyOADetailPage_SurveyDetails = null;
            GC.Collect();
            }
        #endregion

        #region Changed_Height_Width
        /// <summary>
        /// The two list buttons get 295 wide in landscape and 360 in portrait. The constructor
        /// creates them at 295, which is the landscape width.
        /// </summary>
        private void Page_SizeChanged(object sender, EventArgs e)
            {
            double dbWidth;

            if (UserInterface.IsOrientationLandscape())
                dbWidth = 295;
            else
                dbWidth = 360;

            btnCompetency.WidthRequest = dbWidth;
            btnRPD.WidthRequest = dbWidth;
            }
        #endregion

        #region Initializor
        public EnergyOA_Detail_SurveyDetails()
            {
            InitializeComponent();

            // IsBusy is true while the controls are built and the data is loaded, and is reset at
            // the end of the constructor.
            IsBusy = true;
            bInitialized = false;

            Padding = new Thickness(0, 0, 0, 0);

            #region Define_The_Grid
            // Thirteen rows in two columns: a fixed 210-wide label column and a star column for
            // the inputs. The row numbers in the comments are the intRow values the sections below
            // use.
            objGridContent = new Grid
                {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                RowDefinitions =
                    {
                    new RowDefinition {Height = GridLength.Auto},           // 00 - Sub_Title
                    new RowDefinition {Height = GridLength.Auto},           // 01 - Survey_Date
                    new RowDefinition {Height = GridLength.Auto},           // 02 - Competency
                    new RowDefinition {Height = new GridLength(150, GridUnitType.Absolute)},          // 03 - Comments
                    new RowDefinition {Height = GridLength.Auto},           // 04 - RPD
                    new RowDefinition {Height = new GridLength(5, GridUnitType.Absolute)},          // 05 - Spacer
                    new RowDefinition {Height = new GridLength(3, GridUnitType.Absolute)},          // 06 - Separator
                    new RowDefinition {Height = new GridLength(5, GridUnitType.Absolute)},          // 07 - Spacer
                    new RowDefinition {Height = GridLength.Auto},           // 08 - Sub_Title
                    new RowDefinition {Height = GridLength.Auto},           // 09 - Not_Occ
                    new RowDefinition {Height = new GridLength(5, GridUnitType.Absolute)},          // 10 - Spacer
                    new RowDefinition {Height = new GridLength(3, GridUnitType.Absolute)},          // 11 - Separator
                    new RowDefinition {Height = new GridLength(5, GridUnitType.Absolute)}           // 12 - Spacer
                    },
                ColumnDefinitions =
                    {
                    new ColumnDefinition {Width = new GridLength(210, GridUnitType.Absolute)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    }
                };

            objGridContent.BackgroundColor = UserInterface.objColorGrid;
            objGridContent.RowSpacing = 5;
            objGridContent.ColumnSpacing = 5;

            objGridContent.Padding = new Thickness(0, 0, 0, 0);
            objGridContent.Margin = new Thickness(10, 10, 10, 10);
            #endregion

            intRow = 0;
            #region Assessment_Details_Sub_Title
            lblSubTitle1 = UserInterface.CreateLabelSubHeader("Assessment Details", true);
            // Spans column 0 up to, but not including, column 2, so the subtitle covers both
            // columns of row 0.
            objGridContent.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1);

            intRow = intRow + 1;
            #endregion

            #region Survey_Date
            lblSurveyDate = UserInterface.CreateLabelEx("Assessment Date :", true);
            objGridContent.Children.Add(lblSurveyDate, 0, intRow);

            dpSurveyDate = UserInterface.CreateDatePicker(200);
            objGridContent.Children.Add(dpSurveyDate, 1, intRow);

            btnSurveyDate = UserInterface.CreateButtonInline("Today", true, 170);
            btnSurveyDate.BackgroundColor = UserInterface.objColorDralaVio;
            btnSurveyDate.HorizontalOptions = LayoutOptions.Start;
            // The second HorizontalOptions assignment is the one that takes effect, so the Today
            // button sits at the end of the cell it shares with the date picker.
            btnSurveyDate.HorizontalOptions = LayoutOptions.End;
            btnSurveyDate.Capitals = "false";
            btnSurveyDate.Clicked += btnSurveyDate_OnButtonClicked;
            objGridContent.Children.Add(btnSurveyDate, 1, intRow);

            intRow = intRow + 1;
            #endregion

            #region Competency
            // The shading is added before the row's controls, so the controls are drawn on top of
            // it. Rows 2 and 4 are shaded; rows 1 and 3 are not.
            BoxView bxShading = UserInterface.CreateShading();
            objGridContent.Children.Add(bxShading, 0, 2, intRow, intRow + 1);

            lblCompetency = UserInterface.CreateLabelEx("Evidence of Competency :", true);
            lblCompetency.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblCompetency, 0, intRow);

            // The placeholder "(NOT RECORDED)" is the text the callbacks compare against when they
            // decide whether to clear the label error.
            btnCompetency = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
            btnCompetency.Capitals = "false";
            btnCompetency.Clicked += btnCompetency_OnButtonClicked;
            objGridContent.Children.Add(btnCompetency, 1, intRow);

            btnCompetencyDefault = UserInterface.CreateButtonInline(Core.Modules.RdSAP_994.OA_Competency_Default, true, 170);    // Must match the standardly inserted value
            btnCompetencyDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
            btnCompetencyDefault.Capitals = "false";
            btnCompetencyDefault.HorizontalOptions = LayoutOptions.End;
            // A click copies this button's text into btnCompetency, and SetData turns that text
            // back into an enum through GetEnumValue_OA_Competency.
            btnCompetencyDefault.Clicked += btnCompetencyDefault_OnButtonClicked;
            objGridContent.Children.Add(btnCompetencyDefault, 1, intRow);

            intRow = intRow + 1;
            #endregion

            #region Comments
            lblComments = UserInterface.CreateLabelEx("Site Notes :", true);
            lblComments.VerticalOptions = LayoutOptions.StartAndExpand;
            objGridContent.Children.Add(lblComments, 0, intRow);

            // Shares cell (0, row 3) with the Site Notes label. The name given here is what
            // btnVoiceRecorder_OnButtonClicked matches to find edComments.
            btnComments = UserInterface.CreateButtonVoiceRecorderRounded("btnComments", true);
            btnComments.Clicked += btnVoiceRecorder_OnButtonClicked;
            objGridContent.Children.Add(btnComments, 0, intRow);

            edComments = UserInterface.CreateEditor(150);
            objGridContent.Children.Add(edComments, 1, intRow);

            intRow = intRow + 1;
            #endregion

            // Shading for row 4 (RPD). It is placed before the RPD region so it lies under those
            // controls.
            bxShading = UserInterface.CreateShading();
            objGridContent.Children.Add(bxShading, 0, 2, intRow, intRow + 1);

            #region RPD
            lblRPD = UserInterface.CreateLabelEx("Related Party Disclosure :", true);
            lblRPD.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblRPD, 0, intRow);

            btnRPD = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
            btnRPD.Clicked += btnRPD_OnButtonClicked;
            btnRPD.Capitals = "false";
            objGridContent.Children.Add(btnRPD, 1, intRow);

            btnRPDDefault = UserInterface.CreateButtonInline(Core.Modules.RdSAP_994.OA_RPD_Default, true, 170);    // Must match the standardly inserted value
            btnRPDDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
            btnRPDDefault.Capitals = "false";
            btnRPDDefault.HorizontalOptions = LayoutOptions.End;
            btnRPDDefault.Clicked += btnRPDDefault_OnButtonClicked;
            objGridContent.Children.Add(btnRPDDefault, 1, intRow);

            // Moves from row 4 past the spacer in row 5 to the separator row, 6.
            intRow = intRow + 2;
            #endregion

            #region Separator
            BoxView bxSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(bxSeparator, 0, 2, intRow, intRow+1);

            // Moves past the spacer in row 7 to the second subtitle in row 8.
            intRow = intRow+2;
            #endregion

            #region Occupancy_Details_Sub_Title
            lblSubTitle2 = UserInterface.CreateLabelSubHeader("Occupancy Details", true);
            objGridContent.Children.Add(lblSubTitle2, 0, 2, intRow, intRow + 1);

            intRow = intRow + 1;
            #endregion

            #region Unoccupied
            lblDwellingUnoc = UserInterface.CreateLabelEx("The Dwelling is Unoccupied :", true);
            objGridContent.Children.Add(lblDwellingUnoc, 0, intRow);

            swDwellingUnoc = UserInterface.CreateSwitch(false);
            swDwellingUnoc.VerticalOptions = LayoutOptions.Center;
            swDwellingUnoc.Toggled += swDwellingUnoc_Toggled;
            objGridContent.Children.Add(swDwellingUnoc, 1, intRow);
            #endregion

            // Moves from row 9 past the spacer in row 10 to separator row 11. Spacer row 12 stays
            // empty.
            intRow = intRow + 2;
            #region Separator
            bxSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(bxSeparator, 0, 2, intRow, intRow + 1);     // 11 - Separator
            #endregion

            objStackLayoutContent = new StackLayout
                {
                Children =
                    {
                    objGridContent
                    },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid,
                };

            // The master page wraps the sub-header grid and the content stack into the page body,
            // and that result becomes this page's Content.
            Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);

            #region Page Data
            // Runs while bInitialized is still false, so the Toggled event raised by setting
            // swDwellingUnoc.IsToggled returns early.
            GetData();
            #endregion

            bInitialized = true;

            // Subscribed only after every control exists, so Page_SizeChanged can always reach
            // btnCompetency and btnRPD.
            SizeChanged += Page_SizeChanged;
            IsBusy = false;    
            }
        #endregion

        protected void EnableControls(bool bEnabled)
            {
            UserInterface.MasterPage.EnableControls(bEnabled);
            }

        #region Data_Functions
        protected void GetData()
            {
            // The module fills objEntityOA by ref. The enum fields Competency and RPD are turned
            // into display text for the buttons, because the buttons hold the chosen value as
            // text.
            UserInterface.Module_RdSAP_994.GetDataOA(ref objEntityOA);

            dpSurveyDate.Date = objEntityOA.SurveyDate;

            btnCompetency.Text = Core.Modules.RdSAP_994.GetEnumText_OA_Competency(objEntityOA.Competency);
            btnRPD.Text = Core.Modules.RdSAP_994.GetEnumText_OA_RPD(objEntityOA.RPD);
            edComments.Text = objEntityOA.Comments;
            swDwellingUnoc.IsToggled = objEntityOA.DwellingUnoc;
            }

        /// <summary>
        /// Does the reverse of GetData. Competency and RPD are parsed back from the button text, so
        /// whatever the popups or default buttons put in that text is what gets stored.
        /// </summary>
        public void SetData()
            {
            if (bInitialized == true)
                {
                objEntityOA.SurveyDate = dpSurveyDate.Date;

                objEntityOA.Competency = Core.Modules.RdSAP_994.GetEnumValue_OA_Competency(btnCompetency.Text);
                objEntityOA.Comments = edComments.Text;
                objEntityOA.RPD = Core.Modules.RdSAP_994.GetEnumValue_OA_RPD(btnRPD.Text);
                objEntityOA.DwellingUnoc = swDwellingUnoc.IsToggled;

                UserInterface.Module_RdSAP_994.SetDataOA(ref objEntityOA);
                }
            }

        protected void ValidateData()
            {
            if (bInitialized == true)
                {
                SetData();
                // SetData runs first so the master page validates this page's index against the
                // values currently on screen.
                UserInterface.EnergyMasterPage.ValidateData(RdSAP_994.intPageIndex_OA_SurveyDetails, false, true);
                }
            }

        protected void RemoveError(ref LabelEx lbl)
            {
            if (bInitialized == true)
                UserInterface.LabelEx_RemoveError(ref lbl);
            }
        #endregion

        #region Events
        /// <summary>
        /// Large text uses font size 18 and control height 46; normal text uses 14 and 38. The
        /// three font variables are equal in both branches. Only the single-line controls get a new
        /// height; the editor keeps its row height of 150.
        /// </summary>
        public void LargeText_Clicked(bool bLargeText)
            {
            double dbFont1;
            double dbFont2;
            double dbFont3;

            int intNormalControlHeight;

            if (bLargeText == true)
                {
                dbFont1 = 18;
                dbFont2 = 18;
                dbFont3 = 18;

                intNormalControlHeight = 46;
                }
            else
                {
                dbFont1 = 14;
                dbFont2 = 14;
                dbFont3 = 14;

                intNormalControlHeight = 38;
                }

            lblSubTitle1.FontSize = dbFont1;
            lblSurveyDate.FontSize = dbFont1;
            lblCompetency.FontSize = dbFont1;
            lblComments.FontSize = dbFont1;
            lblRPD.FontSize = dbFont1;
            lblSubTitle2.FontSize = dbFont1;
            lblDwellingUnoc.FontSize = dbFont1;

            dpSurveyDate.FontSize = (float)dbFont3;
            btnCompetency.FontSize = dbFont2;
            edComments.FontSize = dbFont3;
            btnRPD.FontSize = dbFont2;
            btnSurveyDate.FontSize = dbFont2;
            btnCompetencyDefault.FontSize = dbFont2;
            btnRPDDefault.FontSize = dbFont2;

            dpSurveyDate.HeightRequest = (double)intNormalControlHeight;
            btnCompetency.HeightRequest = (double)intNormalControlHeight;
            btnRPD.HeightRequest = (double)intNormalControlHeight;
            btnSurveyDate.HeightRequest = (double)intNormalControlHeight;
            btnCompetencyDefault.HeightRequest = (double)intNormalControlHeight;
            btnRPDDefault.HeightRequest = (double)intNormalControlHeight;
            }

        /// <summary>
        /// Waits for a dictation result and ignores empty or whitespace-only results. Only a sender
        /// named "btnComments" maps to an editor; for any other name the dictation is spoken back
        /// but no text is changed.
        /// </summary>
        protected async void btnVoiceRecorder_OnButtonClicked(object sender, EventArgs e)
            {
            ButtonEx btnSender = (ButtonEx)sender;

            EditorEx ed = null;

            string strName = btnSender.Name;

            string strDictation = await UserInterface.VoiceRecording_Start(false);
            if (string.IsNullOrWhiteSpace(strDictation) == false)
                {
                if (strName == "btnComments")
                    {
                    ed = edComments;
                    }

                if (ed != null)
                    ed.Text = UserInterface.VoiceRecorder_BuildText(ed.Text, strDictation);

                UserInterface.Speek(strDictation);
                }
            }

        protected void btnSurveyDate_OnButtonClicked(object sender, EventArgs e)
            {
            // DateTime.Now includes the time of day. SetData saves the date straight away instead
            // of waiting for OnDisappearing.
            dpSurveyDate.Date = DateTime.Now;
            SetData();
            }

        protected void btnCompetency_OnButtonClicked(object sender, EventArgs e)
            {
            // btnCompetency is passed by ref so the popup menu can act on that button directly.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.OA_Competency, ref btnCompetency,
                                            "Evidence of Competency", PopupWidth.Normal, false, PopupAnimationType.None);
            }

        protected void btnCompetencyDefault_OnButtonClicked(object sender, EventArgs e)
            {
            // Copying the default text gives the button a recorded value. ValidateData saves it
            // and re-validates the page, and then the competency label's error is removed.
            btnCompetency.Text = btnCompetencyDefault.Text;
            ValidateData();
            RemoveError(ref lblCompetency);
            }

        protected void btnRPD_OnButtonClicked(object sender, EventArgs e)
            {
            // This opens the popup with PopupType.OA_RPD. The popup result is written into
            // btnRPD, and Callback_OA_RPD then saves it.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.OA_RPD, ref btnRPD,
                                        "Related Party Disclosure", PopupWidth.Normal, false, PopupAnimationType.None);
            }

        protected void btnRPDDefault_OnButtonClicked(object sender, EventArgs e)
            {
            // Same steps as the competency default: set the text, save and validate, then remove
            // the RPD label's error.
            btnRPD.Text = btnRPDDefault.Text;
            ValidateData();
            RemoveError(ref lblRPD);
            }

        protected void swDwellingUnoc_Toggled(object sender, ToggledEventArgs e)
            {
            // Skips the toggle raised while GetData loads the switch, so loading never assigns
            // standard data.
            if (bInitialized == false)
                return;

            if (swDwellingUnoc.IsToggled == true)
                {
                // Unoccupied homes get standard values: they are written to the entity and saved
                // here, while its flag still says occupied. SetData then saves this page's own
                // controls, which the standard values leave alone. Turning the switch off
                // restores nothing.
                UserInterface.Module_RdSAP_994.AssignStandardDataOA(ref objEntityOA);
                UserInterface.Module_RdSAP_994.SetDataOA(ref objEntityOA);
                }

            // Runs for both on and off.
            SetData();
            }
        #endregion

        #region Callback_Functions
        public void Callback_OA_Competency()
            {
            string strValue;

            // The text is captured before SetData runs. The error is removed only when the chosen
            // value is not the "(NOT RECORDED)" placeholder.
            strValue = btnCompetency.Text;
            SetData();
            if (strValue != "(NOT RECORDED)")
                RemoveError(ref lblCompetency);
            }

        public void Callback_OA_RPD()
            {
            string strValue;

            // Same as Callback_OA_Competency, applied to the RPD button and label.
            strValue = btnRPD.Text;
            SetData();
            if (strValue != "(NOT RECORDED)")
                RemoveError(ref lblRPD);
            }
        #endregion

        }
    }
