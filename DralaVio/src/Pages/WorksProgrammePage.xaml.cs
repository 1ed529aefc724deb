/*
 * Shows and edits the one appointment record linked to a property Address. The constructor builds
 * three grids: read-only address details, the editable appointment fields, and a footer with Save
 * and a required-fields note. These sit inside a scroll view and stack, and then GetData loads the
 * appointment and ShowData copies it into the controls. On Save, SetData copies the controls back
 * into the shared objDataAppt, and ValidateData highlights a missing time or number.
 * SaveAppointment then inserts or updates according to bAppointmentFound, and the page may flag
 * the address list for a refresh before closing.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core;
using DralaVio.Common;

namespace DralaVio.Pages
{
	public partial class WorksProgrammePage : ContentPage
	{
    // Private Constants

    public const string strClassName = "AppointmentsPage.xaml.cs";
    /// <summary>
    /// Fixed width of the label column in both the address and appointment grids.
    /// </summary>
    private const double dblWidthLabel = 225;
    private const double dblWidthEntry = 500;
    /// <summary>
    /// Also used for the date picker, the AM/PM button and the number entry, not only the UPRN box.
    /// </summary>
    private const double dblWidthEntry_UPRN = 250;

    // Private Variables
    private Address objModule;
    /// <summary>
    /// Record being edited: created or loaded by GetData, written by SetData, then read by
    /// ValidateData and SaveAppointment.
    /// </summary>
    private EntityAppointment objDataAppt;
    private bool bInitialized;
    /// <summary>
    /// Set only in GetData and decides whether SaveAppointment calls Update or Insert.
    /// </summary>
    private bool bAppointmentFound;

    /// <summary>
    /// Running row index shared by all three grids; it is reset to 0 before each grid is filled.
    /// </summary>
    private int intRow;
    private ScrollView objScrollViewContent;
    private StackLayout objStackLayoutContent;
    private StackLayout objStackLayoutMain;
    private ToolbarItem objShowHelp;
    private Grid objGridAddress;
    private Grid objGridAppt;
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

  //=====
  // PAGE
  //=====

  // --------------------------------------------------------------------------------
  // ON EVENTS
  //
  // Manage special actions for forms.
  // --------------------------------------------------------------------------------

  protected override void OnAppearing()
  {
    base.OnAppearing();
    // Registers this page with UserInterface while it is visible; OnDisappearing clears the
    // reference again.
    UserInterface.ModulePage = this;
  }

  protected override void OnDisappearing()
  {
    base.OnDisappearing();
    UserInterface.ModulePage = null;
  }

  // --------------------------------------------------------------------------------
  // CTOR
  //
  // Create the user interface.
  // --------------------------------------------------------------------------------

  public WorksProgrammePage(Address module)
  {
    InitializeComponent();

    IsBusy = true;
    BindingContext = module;

    objModule = module;

    // Registered here as well, so the page is known to UserInterface even before OnAppearing runs.
    UserInterface.ModulePage = this;
    bAppointmentFound = false;

    Title = "Works Programme";

    // Device.OnPlatform takes iOS, Android, then Windows Phone values, so a "|" text separator
    // shows on iOS and Windows Phone and an image separator on Android.
    ToolbarItems.Add(new ToolbarItem
    {
      Text = Device.OnPlatform("|", null, "|"),
      Icon = (FileImageSource)Device.OnPlatform(null,"VerticalSeparator.png",null)
    }
    ); 

    objShowHelp = new ToolbarItem
    {
      Text = "Help",
      Command = new Command(ShowHelp_Clicked)
    };

    ToolbarItems.Add(objShowHelp);

    // ----------------
    // LAYOUT + CONTENT
    // ----------------

    objGridAddress = new Grid //4 * 2
    {
      VerticalOptions = LayoutOptions.Start,
      RowDefinitions = {
        new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) }, //HEADER ADDRESS
        new RowDefinition { Height = GridLength.Auto }, //UPRN
        new RowDefinition { Height = GridLength.Auto }, //ADDRESS
        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) } //EMPTY FILLER
      },
      ColumnDefinitions = {
        new ColumnDefinition {Width = new GridLength(dblWidthLabel, GridUnitType.Absolute)},
        new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)}
      }
    };

    objGridAddress.Padding = new Thickness(10, 10, 10, 10);
    objGridAddress.BackgroundColor = UserInterface.objColorGrid;

 		// PROPERTY ADDRESS

    intRow = 0;

    lblHeaderAddress = UserInterface.CreateLabelHeader("Property Address Details", true);
    // Columns 0 to 2 (end exclusive) make the header span both columns of row 0; intRow then moves
    // to 1.
    objGridAddress.Children.Add(lblHeaderAddress, 0,2, intRow, intRow + 1); intRow++;

    // UPRN

    lblUPRN = UserInterface.CreateLabelEx("Unique Property Reference Number (UPRN) :", true);
    // Address details are display-only: both labels and entries are disabled.
    lblUPRN.IsEnabled = false;
    objGridAddress.Children.Add(lblUPRN, 0, intRow);

    entUPRN = UserInterface.CreateEntryText(dblWidthEntry_UPRN, false);
    entUPRN.IsEnabled = false;
    objGridAddress.Children.Add(entUPRN, 1, intRow);
    intRow++;

    // SHADING

    var objBoxShadingA = UserInterface.CreateShading();
    // Shading is added to row 2 before that row's label and entry, so those later children are
    // drawn on top of it; intRow is not advanced.
    objGridAddress.Children.Add(objBoxShadingA, 0,2, intRow, intRow + 1); 

    // ADDRESS

    lblAddress = UserInterface.CreateLabelEx("Property Address :", true);
    lblAddress.IsEnabled = false;
    objGridAddress.Children.Add(lblAddress, 0, intRow);

    entAddress = UserInterface.CreateEntryText(dblWidthEntry, false);
    entAddress.IsEnabled = false;
    // Row stays at 2, which leaves row 3, the star-height filler, empty.
    objGridAddress.Children.Add(entAddress, 1, intRow);

    // ----

    objGridAppt = new Grid //7 * 2
    {
      VerticalOptions = LayoutOptions.StartAndExpand,
      RowDefinitions = {
        new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) }, //SEPARATOR
        new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) }, //HEADER
        new RowDefinition { Height = GridLength.Auto }, //APPOINTMENT DATE
        new RowDefinition { Height = GridLength.Auto }, //TIME
        new RowDefinition { Height = GridLength.Auto }, //NUMBER
        new RowDefinition { Height = GridLength.Auto }, //VISITED
        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) } //EMPTY FILLER
      },
      ColumnDefinitions = {
        new ColumnDefinition {Width = new GridLength(dblWidthLabel, GridUnitType.Absolute)},
        new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)}
      }
    };

    objGridAppt.Padding = new Thickness(10, 10, 10, 10);
    objGridAppt.BackgroundColor = UserInterface.objColorGrid;

 		// APPOINTMENT

    intRow = 0;

    var objBoxSepA = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparatorAlt, 1, 0.5);
    // Row 0 holds the 1-pixel separator and row 1 the header, so the date lands in row 2.
    objGridAppt.Children.Add(objBoxSepA, 0,2, intRow, intRow + 1); intRow++;

    lblHeaderGeneral = UserInterface.CreateLabelHeader("Apppointment Details", true);
    objGridAppt.Children.Add(lblHeaderGeneral, 0,2, intRow, intRow + 1); intRow++;

    // APPOINTMENT DATE

    lblAppointmentDate = UserInterface.CreateLabel("*Appointment Date :", true);
    lblAppointmentDate.TextColor = UserInterface.objColorQuestionPrimary;
    objGridAppt.Children.Add(lblAppointmentDate, 0, intRow);

    dpAppointmentDate = UserInterface.CreateDatePicker(dblWidthEntry_UPRN);
    objGridAppt.Children.Add(dpAppointmentDate, 1, intRow); intRow++;

    // SHADING

    objBoxShadingA = UserInterface.CreateShading();
    // Shading goes behind the time row (row 3); the number row (4) is left unshaded, so shaded and
    // plain rows alternate.
    objGridAppt.Children.Add(objBoxShadingA, 0,2, intRow, intRow + 1); 

    // AM/PM

    lblAmPm = UserInterface.CreateLabel("*Appointment Time :", true);
    lblAmPm.TextColor = UserInterface.objColorQuestionPrimary;
    objGridAppt.Children.Add(lblAmPm, 0, intRow);

    // The button's text doubles as the stored value: it starts as "(NOT RECORDED)" and SetData
    // later reads btnAmPm.Text straight into AmPm.
    btnAmPm = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, dblWidthEntry_UPRN);
    btnAmPm.Clicked += btnAmPm_OnButtonClicked;
    objGridAppt.Children.Add(btnAmPm, 1, intRow); intRow++;

    // AM/PM NUMBER

    lblAmPmNumber = UserInterface.CreateLabel("*Appointment Number :", true);
    lblAmPmNumber.TextColor = UserInterface.objColorQuestionPrimary;
    objGridAppt.Children.Add(lblAmPmNumber, 0, intRow);

    // Its text is parsed back to an int in SetData.
    entAmPmNumber = UserInterface.CreateEntryNumeric(dblWidthEntry_UPRN);
    objGridAppt.Children.Add(entAmPmNumber, 1, intRow); intRow++;

    // SHADING

    objBoxShadingA = UserInterface.CreateShading();
    // Shading for row 5, behind the Visited switch.
    objGridAppt.Children.Add(objBoxShadingA, 0,2, intRow, intRow + 1); 

    // VISITED

    lblVisited = UserInterface.CreateLabel("Visited :", true);
    objGridAppt.Children.Add(lblVisited, 0, intRow);

    swVisited = UserInterface.CreateSwitch(false);
    objGridAppt.Children.Add(swVisited, 1, intRow);

    // ----

    objGridFooter = new Grid //2 * 4
    {
      VerticalOptions = LayoutOptions.Start,
      RowDefinitions = {
        new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) }, //SEPARATOR
        new RowDefinition { Height = new GridLength(Device.OnPlatform(54,54,54), GridUnitType.Absolute) } //BUTTONS
      },
      ColumnDefinitions = {
        new ColumnDefinition {Width = new GridLength(120, GridUnitType.Absolute)}, //BUTTON WIDTH
        new ColumnDefinition {Width = new GridLength(120, GridUnitType.Absolute)}, //BUTTON WIDTH
        new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)}, //EMPTY FILLER
        new ColumnDefinition {Width = GridLength.Auto} //STATUS PLACEHOLDER
      }
    };

    objGridFooter.BackgroundColor = UserInterface.objColorBgHeader;
    objGridFooter.RowSpacing = Device.OnPlatform(2,2,2);
    objGridFooter.ColumnSpacing = Device.OnPlatform(2,3,3);
    objGridFooter.Padding = new Thickness(Device.OnPlatform(2,3,3), 0, 10, 0);

    intRow = 0;

    var objBoxSepB = UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
    // The footer separator spans all four columns of row 0.
    objGridFooter.Children.Add(objBoxSepB, 0,4, intRow, intRow + 1); intRow++;

    btnSave = UserInterface.CreateButtonNav("Save", false, 120);
    btnSave.Clicked += btnSave_OnButtonClicked;
    objGridFooter.Children.Add(btnSave, 0, intRow); 

    lblStatus = UserInterface.CreateLabel(  "(*) Required", true);
    lblStatus.TextColor = UserInterface.objColorQuestionPrimary;
    // Column 3 is Auto-width after a star filler, so the status note is pushed to the right edge.
    objGridFooter.Children.Add(lblStatus, 3, intRow);

    // ------
    // Layout
    // ------

    objStackLayoutContent = new StackLayout 
    { 
      Children = 
      { 
        objGridAddress,
        objGridAppt
      }, 
      Orientation = StackOrientation.Vertical, 
      HorizontalOptions = LayoutOptions.Fill, 
      VerticalOptions = LayoutOptions.Fill 
    };

    // FillAndExpand lets the scroll area take the spare height, which keeps the footer grid under
    // it at the bottom.
    objScrollViewContent = new ScrollView 
    { 
      Orientation = ScrollOrientation.Vertical, 
      HorizontalOptions = LayoutOptions.Fill, 
      VerticalOptions = LayoutOptions.FillAndExpand, 
      Content = objStackLayoutContent
    };

    objStackLayoutMain = new StackLayout
    {
      Children =
      {
        objScrollViewContent,
        objGridFooter
      },
      Orientation = StackOrientation.Vertical,
      HorizontalOptions = LayoutOptions.Fill, 
      VerticalOptions = LayoutOptions.Fill,
    };
    Content = objStackLayoutMain;

    // --
    // UI
    // --

    GetData();

    bInitialized = false;
    bInitialized = true;
    // Subscribed after loading; Page_SizeChanged calls ChangeDimensions, which only reads Width
    // and Height.
    SizeChanged += Page_SizeChanged;

    IsBusy = false;
  }   // New

  // ********
  // SETTINGS
  // ********

  private void ChangeDimensions()
  {
    double intWidth = Width;
    double intHeight = Height;

  }

  // *************************
  // METHODS : INIT + SETTINGS
  // *************************

  private void Page_SizeChanged(object sender, EventArgs e)
  {
    ChangeDimensions();
  }

  // *************
  // METHODS : DAL
  // *************

  private void GetData()
  {
    int intPropertyId = objModule.Id;
    // Looks up appointments by the address Id through a lambda predicate.
    IList<EntityAppointment> listAppt = LifespanDatabaseAccess<EntityAppointment>.Create().Find((EntityAppointment f) => f.PropertyId == intPropertyId);

    if(listAppt.Count > 0)
    {
      bAppointmentFound = true;
      // When several match, only the first one returned is edited and saved; the others are left
      // as they are.
      objDataAppt = listAppt.First(); // Should really only be one.
    } 
    else
    {
      // New Appointmened

      bAppointmentFound = false;
 
      // Defaults for a new record. AmPmNumber 0 always fails ValidateData, so a new appointment
      // cannot be saved until a non-zero number is entered.
      objDataAppt = new EntityAppointment();
      objDataAppt.AppointmentId = 0;
      objDataAppt.PropertyId = objModule.Id;
      objDataAppt.AppointmentDate = DateTime.Now;
      objDataAppt.AmPm = "(NOT RECORDED)";
      objDataAppt.AmPmNumber = 0;
      objDataAppt.Visited = false;
    }

    ShowData();
  }   // GetData

  private void ShowData()
  {
    // UPRN and address text come from objModule, not from the appointment.
    entUPRN.Text = objModule.UPRN;
    entAddress.Text = objModule.FormattedAddress;

    dpAppointmentDate.Date = objDataAppt.AppointmentDate;
    btnAmPm.Text = objDataAppt.AmPm;
    // A new record therefore shows "0" in the number box.
    entAmPmNumber.Text = objDataAppt.AmPmNumber.ToString();
    swVisited.IsToggled = objDataAppt.Visited;
  }   // ShowData

  private bool SaveData()
  {
    // SetData runs first because ValidateData checks objDataAppt, not the controls. objDataAppt is
    // updated in memory even when validation then fails.
    SetData();

    bool bResult = ValidateData();

    if(bResult)
    {
      // The database is written only when validation passes; the result goes back to the Save
      // handler.
      SaveAppointment();
    }   // If

    return bResult;
  }   // SaveData

  private void SetData()
  {
    objDataAppt.PropertyId = objModule.Id;
    objDataAppt.AppointmentDate = dpAppointmentDate.Date;
    objDataAppt.AmPm = btnAmPm.Text;
    int intAmPmNumber;
    // The TryParse result is ignored, so empty or non-numeric text leaves 0; for example "" or
    // "12a" becomes 0, which ValidateData rejects.
    int.TryParse(entAmPmNumber.Text, out intAmPmNumber);
    objDataAppt.AmPmNumber = intAmPmNumber;
    objDataAppt.Visited = swVisited.IsToggled;
  }   // SetData

  private void SaveAppointment()
  {
    LifespanDatabaseAccess<EntityAppointment> objAccess = LifespanDatabaseAccess<EntityAppointment>.Create();

    // bAppointmentFound comes from GetData: a record found at load time is updated, otherwise the
    // record built there is inserted.
    if(bAppointmentFound)
    {
      objAccess.Update(objDataAppt);
    }
    else
    {
      objAccess.Insert(objDataAppt);
    }   // If..Else
  }   // Save Appointment

  // *************
  // MISC. METHODS
  // *************

  private bool ValidateData()
  {
    // Reset Colours.

    Color objColorFore = UserInterface.objColorLabelEnabled;
    // Default colours used to clear highlights from an earlier failed save before the fields are
    // checked again.
    Color objColorBack = Color.Transparent;

    string strMessage = "IMPORTANT : You MUST Complete ALL the Highlighted Fields Before Proceeeding.";
    bool bResult = true;

    lblAppointmentDate.TextColor = objColorFore; lblAppointmentDate.BackgroundColor = objColorBack; 
    lblAmPm.TextColor = objColorFore; lblAmPm.BackgroundColor = objColorBack; 
    lblAmPmNumber.TextColor = objColorFore; lblAmPmNumber.BackgroundColor = objColorBack; 
    // This reset also replaces the primary colour the constructor gave the required labels.
    lblVisited.TextColor = objColorFore; lblVisited.BackgroundColor = objColorBack; 

    // Check Fields.

    DateTime objAppointmentDate = objDataAppt.AppointmentDate;
    // The time is checked through UserInterface.IsStringInvalid; a failing label is recoloured
    // with the status colours.
    if(UserInterface.IsStringInvalid(objDataAppt.AmPm, true))
    {
      bResult = false;
      lblAmPm.TextColor = UserInterface.objColorFgStatus; lblAmPm.BackgroundColor = UserInterface.objColorBgStatus;
    }   // If

    // Zero covers both "not entered" and "not a number", since SetData maps bad text to 0;
    // negative numbers pass.
    if(objDataAppt.AmPmNumber == 0)
    {
      bResult = false;
      lblAmPmNumber.TextColor = UserInterface.objColorFgStatus; lblAmPmNumber.BackgroundColor = UserInterface.objColorBgStatus;
    }   // If

    // Display Results.

    if(!bResult)
    {
      // One alert is shown, however many fields failed.
      UserInterface.Alert(strMessage, true);
    }   // If

    return bResult;
  }   // ValidateData

  // **************
  // EVENT HANDLERS
  // **************

  protected void ShowHelp_Clicked()
  {
    UserInterface.OpenHelp();
  }   // ShowHelp_Clicked

  protected async void btnAmPm_OnButtonClicked(object sender, EventArgs e)
  {
    // Offers AM and PM in an action sheet; IsActionValid filters the returned string, so the
    // button text changes only for an accepted choice.
    string strInput = await UserInterface.ActionSheet_Select("SELECT AN APPOINTMENT TIME", "AM", "PM");

    if(UserInterface.IsActionValid(strInput))
    {
      btnAmPm.Text = strInput;
    }   // If
  }

  protected void btnSave_OnButtonClicked(object sender, EventArgs e)
  {
    if(SaveData())
    {
      // The address list is refreshed only when it shows stats or a schedule; the flag is set even
      // when no MasterPage exists to refresh now.
      if(Core.Modules.General.AddressListShowStats || Core.Modules.General.AddressListShowSchedule)
      {
        Core.Modules.General.AddressListRefresh_SelectedItem = true;

        if(UserInterface.MasterPage != null)
        {
          UserInterface.MasterPage.lvAddressList_RefreshSelectedItem();
        }   // If
      }   // If

      // The page is popped only after a successful save, so a failed validation keeps it open with
      // the highlights visible.
      Navigation.PopAsync();
    }   // If
  }   // btnSave_OnButtonClicked

  protected void btnCancel_OnButtonClicked(object sender, EventArgs e)
  {
    // Returns without calling SaveData, so edits in the controls are not written.
    Navigation.PopAsync();
  }   // btnCancel_OnButtonClicked
}
}
