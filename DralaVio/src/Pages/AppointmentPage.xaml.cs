/*
 * Builds a page for viewing and editing the single appointment record tied to an Address. A
 * read-only address section and editable date, AM/PM, number and visited fields sit in a grid
 * above a footer with a Save button. The constructor creates every control, then GetData loads the
 * first stored appointment whose PropertyId matches the address Id, or a default one, and ShowData
 * copies it into the controls. Saving runs SetData to copy the controls back into that record,
 * ValidateData to check it and mark failing labels, and SaveAppointment to update or insert
 * depending on what GetData found. A successful save may ask the master page to refresh the
 * selected address entry, and then pops the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;

using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Pages
{
#pragma warning disable CS1591, CS1587
    public partial class AppointmentPage : ContentPage
    {
        public const string strClassName = "AppointmentsPage.xaml.cs";

        private const double dblWidthLabel = 200;
        private const double dblWidthEntry = 500;

        /// <summary>
        /// Width shared by the UPRN entry, the date picker, the AM/PM button and the number entry.
        /// </summary>
        private const double dblWidthEntry_UPRN = 250;

        /// <summary>
        /// Address passed to the constructor; its Id keys the appointment lookup and becomes
        /// PropertyId on save, and its UPRN and FormattedAddress fill the read-only entries.
        /// </summary>
        private Address objModule;

        /// <summary>
        /// Working record: either the first stored appointment for the property or a new default
        /// one; SetData overwrites it from the controls before every validation.
        /// </summary>
        private EntityAppointment objDataAppt;

        private Boolean bInitialized;

        /// <summary>
        /// Set once by GetData and read by SaveAppointment to choose Update over Insert.
        /// </summary>
        private Boolean bAppointmentFound;

        /// <summary>
        /// Row cursor used while building both grids; it is reset to 0 before the footer is built.
        /// </summary>
        private int intRow;

        private ScrollView objScrollViewContent;
        private StackLayout objStackLayoutContent;

        private StackLayout objStackLayoutMain;

        private ToolbarItem objShowHelp;

        private Grid objGridAddress;

        private Grid objGridFooter;

        private Label lblHeaderAddress;

        private LabelEx lblUPRN;
        private EntryEx entUPRN;

        private LabelEx lblAddress;
        private EntryEx entAddress;

        private Label lblHeaderGeneral;

        private Label lblAppointmentDate;
        private DatePickerEx dpAppointmentDate;

        private Label lblAmPm;
        private ButtonEx btnAmPm;

        private Label lblAmPmNumber;
        private EntryEx entAmPmNumber;

        private Label lblVisited;
        private Switch swVisited;

        private ButtonEx btnSave;
        private ButtonEx btnCancel;

        private Label lblStatus;


        // ************************************************************************
        // CONSTRUCTOR
        // ************************************************************************

        public AppointmentPage(Address module)
        {
            ToolbarItem tbISeparator;

            BoxView bxv;

            int intRowHeight = 46;

            InitializeComponent();

            // IsBusy stays true for the whole construction, including the database read in
            // GetData, and is cleared at the end.
            IsBusy = true;

            BindingContext = module;

            objModule = module;

            // Registers this page as the current module page; OnAppearing sets it again and
            // OnDisappearing clears it.
            UserInterface.ModulePage = this;

            bAppointmentFound = false;

            Title = "Appointment Details";

            tbISeparator = new ToolbarItem { Text = "|" };
            ToolbarItems.Add(tbISeparator);

            objShowHelp = new ToolbarItem
            {
                Text = "Help",
                Command = new Command(ShowHelp_Clicked)
            };
            ToolbarItems.Add(objShowHelp);

            // Row indexes in the trailing comments must match the intRow arithmetic below; the
            // unlabelled 5-unit rows (2, 5 and 9) are spacers the cursor jumps over, and the final
            // star row takes any leftover height.
            objGridAddress = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) },      // 00 Address Header
                    new RowDefinition { Height = new GridLength(1.0, GridUnitType.Absolute) },                              // 01 Separator
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition {Height = GridLength.Auto },      // 03 UPRN
                    new RowDefinition {Height = GridLength.Auto },      // 04 Address
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1.0, GridUnitType.Absolute) },                              // 06 Separator
                    new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) },      // 07 General Header
                    new RowDefinition { Height = new GridLength(1.0, GridUnitType.Absolute) },                              // 08 Separator
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },

                    new RowDefinition {Height = GridLength.Auto },      // 10 AppointmentDate
                    new RowDefinition {Height = GridLength.Auto },      // 11 AmPm
                    new RowDefinition {Height = GridLength.Auto },      // 12 AmPmNumber
                    new RowDefinition {Height = GridLength.Auto },      // 13 Visited

                    new RowDefinition { Height = new GridLength(1.0, GridUnitType.Star) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width =  new GridLength(dblWidthLabel, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) }
                }
            };

            objGridAddress.Padding = new Thickness(10);
            objGridAddress.BackgroundColor = UserInterface.objColorGrid;

            // Trace: header at 0, separator at 1, skip spacer to UPRN at 3, address at 4, skip
            // spacer to separator at 6, header at 7, separator at 8, skip spacer to date at 10,
            // then time at 11, number at 12 and visited at 13.
            intRow = 0;

            lblHeaderAddress = UserInterface.CreateLabelHeader("Property Address Details", true);
            objGridAddress.Children.Add(lblHeaderAddress, 0, 2, intRow, intRow + 1);

            intRow++;

            bxv = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1.0, 0.5);
            objGridAddress.Children.Add(bxv, 0, 2, intRow, intRow + 1);

            // Jumps over spacer row 2 so the UPRN lands on row 3.
            intRow = intRow + 2;

            //  ---------------------
            //  UPRN
            //  ---------------------

            lblUPRN = UserInterface.CreateLabelEx("UPRN :", true);
            // The address fields are display only; their values come from the Address, not the
            // appointment, and SetData never reads them back.
            lblUPRN.IsEnabled = false;
            objGridAddress.Children.Add(lblUPRN, 0, intRow);

            entUPRN = UserInterface.CreateEntryText(dblWidthEntry_UPRN, false);
            entUPRN.HeightRequest = intRowHeight;
            entUPRN.IsEnabled = false;
            objGridAddress.Children.Add(entUPRN, 1, intRow);

            intRow++;

            // The shading is added to row 4 ahead of the address label and entry, so one row index
            // holds both the band and the controls; rows 11 and 13 follow the same pattern.
            bxv = UserInterface.CreateShading();
            objGridAddress.Children.Add(bxv, 0, 2, intRow, intRow + 1);

            //  ---------------------
            //  Address
            //  ---------------------

            lblAddress = UserInterface.CreateLabelEx("Property Address :", true);
            lblAddress.IsEnabled = false;
            objGridAddress.Children.Add(lblAddress, 0, intRow);

            entAddress = UserInterface.CreateEntryText(0, false);
            entAddress.HeightRequest = intRowHeight;
            entAddress.IsEnabled = false;
            objGridAddress.Children.Add(entAddress, 1, intRow);

            // Skips spacer row 5 to reach the separator in row 6.
            intRow = intRow + 2;

            bxv = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1.0, 0.5);
            objGridAddress.Children.Add(bxv, 0, 2, intRow, intRow + 1);

            intRow++;

            lblHeaderGeneral = UserInterface.CreateLabelHeader("Apppointment Details", true);
            objGridAddress.Children.Add(lblHeaderGeneral, 0, 2, intRow, intRow + 1);

            intRow++;

            bxv = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1.0, 0.5);
            objGridAddress.Children.Add(bxv, 0, 2, intRow, intRow + 1);

            // Skips spacer row 9 so the appointment date sits in row 10.
            intRow = intRow + 2;

            //  ---------------------
            //  AppointmentDate
            //  ---------------------

            lblAppointmentDate = UserInterface.CreateLabel("*Appointment Date :", true);
            // Required labels start in objColorQuestionPrimary; after the first validation,
            // ValidateData resets them to objColorLabelEnabled and marks only the failing ones
            // with the status colours.
            lblAppointmentDate.TextColor = UserInterface.objColorQuestionPrimary;
            objGridAddress.Children.Add(lblAppointmentDate, 0, intRow);

            dpAppointmentDate = UserInterface.CreateDatePicker(dblWidthEntry_UPRN);
            dpAppointmentDate.HeightRequest = intRowHeight;
            objGridAddress.Children.Add(dpAppointmentDate, 1, intRow);

            intRow++;

            bxv = UserInterface.CreateShading();
            objGridAddress.Children.Add(bxv, 0, 2, intRow, intRow + 1);

            //  ---------------------
            //  AmPm
            //  ---------------------

            lblAmPm = UserInterface.CreateLabel("*Appointment Time :", true);
            lblAmPm.TextColor = UserInterface.objColorQuestionPrimary;
            objGridAddress.Children.Add(lblAmPm, 0, intRow);

            // The starting text matches the default AmPm that GetData gives a new record; ShowData
            // then replaces it with the loaded value.
            btnAmPm = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, dblWidthEntry_UPRN);
            // The button text itself holds the chosen time, and SetData reads it back into AmPm.
            btnAmPm.Clicked += btnAmPm_OnButtonClicked;
            objGridAddress.Children.Add(btnAmPm, 1, intRow);

            intRow++;

            //  ---------------------
            //  AppointmentNumber
            //  ---------------------

            lblAmPmNumber = UserInterface.CreateLabel("*Appointment Number :", true);
            lblAmPmNumber.TextColor = UserInterface.objColorQuestionPrimary;
            objGridAddress.Children.Add(lblAmPmNumber, 0, intRow);

            // Whatever is typed here is parsed by SetData; text that does not parse becomes 0.
            entAmPmNumber = UserInterface.CreateEntryNumeric(dblWidthEntry_UPRN);
            entAmPmNumber.HeightRequest = intRowHeight;
            objGridAddress.Children.Add(entAmPmNumber, 1, intRow);

            intRow++;

            bxv = UserInterface.CreateShading();
            objGridAddress.Children.Add(bxv, 0, 2, intRow, intRow + 1);

            //  ---------------------
            //  VISITED
            //  ---------------------

            lblVisited = UserInterface.CreateLabel("Visited :", true);
            objGridAddress.Children.Add(lblVisited, 0, intRow);

            swVisited = UserInterface.CreateSwitch(false);
            objGridAddress.Children.Add(swVisited, 1, intRow);

            //  ---------------------
            //  FOOTER
            //  ---------------------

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
                    new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            // Footer layout: row 0 is a 1-unit separator across all four columns. Row 1 holds Save
            // in the first 120-unit column and the required-field note in the Auto column at the
            // right. The second 120-unit column stays empty and the star column absorbs the
            // remaining width.
            objGridFooter.BackgroundColor = UserInterface.objColorBgHeader;

            // Device.OnPlatform takes iOS, Android and Windows Phone values in that order, so
            // column spacing and left padding are 2 on iOS and 3 elsewhere, while row spacing and
            // button row height are the same on all three.
            objGridFooter.RowSpacing = Device.OnPlatform(2, 2, 2);
            objGridFooter.ColumnSpacing = Device.OnPlatform(2, 3, 3);

            objGridFooter.Padding = new Thickness(Device.OnPlatform(2, 3, 3), 0, 10, 0);

            // Reuses the cursor for the footer grid: separator in row 0, buttons in row 1.
            intRow = 0;

            bxv = UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
            objGridFooter.Children.Add(bxv, 0, 4, intRow, intRow + 1);

            intRow++;

            btnSave = UserInterface.CreateButtonNav("Save", false, 120);
            btnSave.Clicked += btnSave_OnButtonClicked;
            objGridFooter.Children.Add(btnSave, 0, intRow);

            lblStatus = UserInterface.CreateLabel("(*) Required", true);
            lblStatus.TextColor = UserInterface.objColorQuestionPrimary;
            objGridFooter.Children.Add(lblStatus, 3, intRow);

            //  ---------------------
            //  MAIN
            //  ---------------------

            objStackLayoutContent = new StackLayout
            {
                Children = { objGridAddress },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // Only the form scrolls; the footer sits outside the ScrollView in the main stack, so
            // Save stays below the scrolled content.
            objScrollViewContent = new ScrollView
            {
                Orientation = ScrollOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Content = objStackLayoutContent
            };

            objStackLayoutMain = new StackLayout
            {
                Children = { objScrollViewContent, objGridFooter },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };

            Content = objStackLayoutMain;

            // Must run after the controls exist, because GetData calls ShowData, which writes into
            // entUPRN, entAddress, dpAppointmentDate, btnAmPm, entAmPmNumber and swVisited.
            GetData();

            bInitialized = false;

            bInitialized = true;

            // Subscribed only after the layout and data are in place.
            SizeChanged += Page_SizeChanged;

            IsBusy = false;
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Restores the module page reference when the user navigates back to this page.
            UserInterface.ModulePage = this;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Cleared so UserInterface no longer points at a page that is off screen.
            UserInterface.ModulePage = null;
        }


        /// <summary>
        /// Change Page Dimensions:  NOT REQUIRED
        /// </summary>
        private void ChangeDimensions()
        {
            double dblPageWidth = Width;
            double dblPageHeight = Height;
        }

        /// <summary>
        /// Handle event when Size of Page Changes
        /// </summary>
        private void Page_SizeChanged(object sender, EventArgs e)
        {
            ChangeDimensions();
        }


        // ************************************************************************
        // GET / SAVE DATA
        // ************************************************************************

        /// <summary>
        /// GET Appointment Data 
        /// </summary>
        private void GetData()
        {

            System.Collections.Generic.IList<EntityAppointment> data;

            // The Id is copied into a local so the lambda captures just this value.
            var intPropertyId = objModule.Id;

            // Any number of rows may match; only the first returned is edited, and an empty result
            // leads to a new default record.
            data = LifespanDatabaseAccess<EntityAppointment>.Create().Find(f => f.PropertyId == intPropertyId);

            if (data.Count > 0)
            {
                bAppointmentFound = true;
                objDataAppt = data.First();
            }
            else
            {
                bAppointmentFound = false;

                // Defaults for a new appointment are AppointmentId 0, the current date, the "(NOT
                // RECORDED)" time text, number 0 and not visited; SaveAppointment later inserts
                // this record.
                objDataAppt = new EntityAppointment();

                objDataAppt.AppointmentId = 0;

                objDataAppt.PropertyId = objModule.Id;

                objDataAppt.AppointmentDate = System.DateTime.Now;

                objDataAppt.AmPm = "(NOT RECORDED)";

                objDataAppt.AmPmNumber = 0;

                objDataAppt.Visited = false;
            }

            ShowData();

        }

        /// <summary>
        /// SHOW Data 
        /// </summary>
        private void ShowData()
        {
            // The address entries come from objModule every time, so they show the same values
            // whether or not an appointment was found.
            entUPRN.Text = objModule.UPRN;
            entAddress.Text = objModule.FormattedAddress;

            dpAppointmentDate.Date = objDataAppt.AppointmentDate;

            btnAmPm.Text = objDataAppt.AmPm;

            // A new record shows "0" here; leaving it unchanged fails the number check in
            // ValidateData.
            entAmPmNumber.Text = objDataAppt.AmPmNumber.ToString();

            swVisited.IsToggled = objDataAppt.Visited;
        }


        /// <summary>
        /// SAVE Data 
        /// 
        /// Save returns a boolean value after validating the data that has been entered
        /// </summary>
        private Boolean SaveData()
        {
            // SetData must run first because ValidateData checks objDataAppt, not the controls.
            // objDataAppt keeps the copied values even when validation fails, but nothing reaches
            // the database in that case.
            SetData();

            Boolean boolValidated = ValidateData();

            if (boolValidated == true)
            {
                // The write happens only after every check passes; the returned flag tells the
                // caller whether to leave the page.
                SaveAppointment();
            }

            return boolValidated;
        }

        /// <summary>
        /// SET Data 
        /// </summary>
        private void SetData()
        {
            int intAmPmNumber;

            // PropertyId is set from the address again so an inserted record is linked to this
            // property.
            objDataAppt.PropertyId = objModule.Id;

            objDataAppt.AppointmentDate = dpAppointmentDate.Date;

            objDataAppt.AmPm = btnAmPm.Text;

            // TryParse yields 0 when the text is empty, non-numeric or out of int range, so "abc"
            // or "" become 0, which ValidateData then rejects; a value such as "-2" parses and
            // passes the zero check.
            int.TryParse(entAmPmNumber.Text, out intAmPmNumber);
            objDataAppt.AmPmNumber = intAmPmNumber;

            objDataAppt.Visited = swVisited.IsToggled;
        }

        /// <summary>
        /// INSERT or UPDATE Appointment
        /// </summary>
        private void SaveAppointment()
        {

            // A new access object is created for each save; the branch below picks Update when
            // GetData found a stored row and Insert for the default record.
            LifespanDatabaseAccess<EntityAppointment> access = LifespanDatabaseAccess<EntityAppointment>.Create();

            if (bAppointmentFound == true)
            {
                access.Update(objDataAppt);
            }
            else
            {
                access.Insert(objDataAppt);
            }

        }

        /// <summary>
        /// VALIDATE input DATA - Return a BOOLEAN value 
        /// </summary>
        private Boolean ValidateData()
        {
            // All four labels are reset first, so highlighting from an earlier failed save
            // disappears once a field is corrected.
            Color objColorValid = UserInterface.objColorLabelEnabled;
            Color objColorBg = Color.Transparent;

            string strMessage_Status = "IMPORTANT : You MUST Complete ALL the Highlighted Fields Before Proceeeding.";

            Boolean boolValidated = true;

            // Set Colours on Required Fields to Valid / Default

            lblAppointmentDate.TextColor = objColorValid;
            lblAppointmentDate.BackgroundColor = objColorBg;

            lblAmPm.TextColor = objColorValid;
            lblAmPm.BackgroundColor = objColorBg;

            lblAmPmNumber.TextColor = objColorValid;
            lblAmPmNumber.BackgroundColor = objColorBg;

            lblVisited.TextColor = objColorValid;
            lblVisited.BackgroundColor = objColorBg;

            // --------------------------------------------------------------------------
            //  APPOINTMENT DATE
            // --------------------------------------------------------------------------

            DateTime datAppt = objDataAppt.AppointmentDate;

            // --------------------------------------------------------------------------
            //  AM PM
            // --------------------------------------------------------------------------

            if ((UserInterface.IsStringInvalid(objDataAppt.AmPm, true)))
            {
                // The AmPm text is judged by UserInterface.IsStringInvalid with true as its second
                // argument; a failure clears the flag and highlights the time label with the
                // status colours.
                boolValidated = false;
                lblAmPm.TextColor = UserInterface.objColorFgStatus;
                lblAmPm.BackgroundColor = UserInterface.objColorBgStatus;
            }

            // --------------------------------------------------------------------------
            //  AM PM NUMBER
            // --------------------------------------------------------------------------

            if (objDataAppt.AmPmNumber == 0)
            {
                // Zero is the only rejected number; it covers both an untouched new record and
                // text that failed to parse in SetData.
                boolValidated = false;
                lblAmPmNumber.TextColor = UserInterface.objColorFgStatus;
                lblAmPmNumber.BackgroundColor = UserInterface.objColorBgStatus;
            }

            // --------------------------------------------------------------------------
            //  HANDLE reselt of VALIDATION
            // --------------------------------------------------------------------------

            if (boolValidated == false)
            {
                // One alert is shown however many fields failed, after all checks have run, so
                // every failing label is highlighted together.
                UserInterface.Alert(strMessage_Status, true);
            }

            // --------------------------------------------------------------------------

            return boolValidated;
        }

        //  --------------------------------------------------------------------
        //  EVENTS
        //  --------------------------------------------------------------------

        /// <summary>
        /// Show Help Page for current Module
        /// </summary>
        protected void ShowHelp_Clicked()
        {
            // Reached through the Command on the Help toolbar item created in the constructor.
            UserInterface.OpenHelp();
        }


        /// <summary>
        /// Button+ Event:  ACTION LIST
        /// </summary>
        protected async void btnAmPm_OnButtonClicked(object sender, EventArgs e)
        {

            // The current text is passed as the initial choice, so the sheet can show which option
            // is already selected.
            var strInitialChoice = btnAmPm.Text;

            string strChoice = await UserInterface.ActionSheet_SelectBulleted("SELECT AN APPOINTMENT TIME", strInitialChoice, "AM", "PM");

            // If the sheet returns something IsActionValid rejects, the button keeps its previous
            // text.
            if (UserInterface.IsActionValid(strChoice))
            {
                btnAmPm.Text = strChoice;
            }

        }


        /// <summary>
        /// Button Event:  SAVE
        /// </summary>
        protected void btnSave_OnButtonClicked(object sender, System.EventArgs e)
        {

            // SaveData returns false when validation fails, and the page then stays open with the
            // failing labels highlighted.
            Boolean boolSave = SaveData();

            if (boolSave == true)
            {

                // Refresh Selected Property in Address List
                //  - IF Schedule is Set to Show 
                //  - OR Stats are Set to Show (because Visited Status Changed)

                if ((General.AddressListShowStats == true) || (General.AddressListShowSchedule == true))
                {

                    // The flag is set even when MasterPage is null, leaving the refresh request
                    // recorded in General.
                    General.AddressListRefresh_SelectedItem = true;

                    if (UserInterface.MasterPage != null)
                    {
                        UserInterface.MasterPage.lvAddressList_RefreshSelectedItem();
                    }

                }

                // Called without await; the page is popped only after the record has been written.
                Navigation.PopAsync();

            }

        }

        /// <summary>
        /// Button Event:  CANCEL
        /// </summary>
        protected void btnCancel_OnButtonClicked(object sender, System.EventArgs e)
        {
            // Pops the page without calling SetData or SaveData, so any edits left in the controls
            // are discarded.
            Navigation.PopAsync();
        }
    }
#pragma warning restore CS1591
}
