/*
 * Shows and edits the occupant, shower and bath figures of one entity loaded through
 * UserInterface.Module_RdSAP_994, laid out in a two-column grid inside the energy master page's
 * detail frame. The constructor builds the controls, fills them with GetData, then runs the two
 * Callback methods so the derived fields and enabled states match the loaded values, and only then
 * sets bInitialized. After that, button clicks, switch toggles and the public Callback methods
 * recompute the per-day estimates, write every control back to the entity with SetData, and run
 * validation through EnergyMasterPage. While visible, the page registers itself in
 * UserInterface.EnergyOADetailPage_Occupants; on leaving it saves once more and clears that slot.
 */
using System;

using Xamarin.Forms;

using DralaVio.Common;

using DralaVio.Core.Modules;
using DralaVio.Access.Entities;


namespace DralaVio.Pages
{
  public partial class EnergyOA_Detail_Occupants : ContentPage
  {
    private const string strClassName = "EnergyPageOA_Occupants.Detail.xaml.cs";

    /// <summary>
    /// Stays false for the whole constructor; SetData, ValidateData and RemoveError do nothing
    /// until it is true, so the callbacks and toggle handlers that run during setup only adjust
    /// controls and never write to the entity or validate.
    /// </summary>
    private bool bInitialized;
    /// <summary>
    /// Running row index used only while the constructor places controls; it moves by 1 for a
    /// content row and by 2 to step over the 5-unit gap rows around each separator.
    /// </summary>
    private int intRow;

    private StackLayout objStackLayoutContent;
    /// <summary>
    /// Only passed by ref to CreateDetailPage; nothing else here reads it.
    /// </summary>
    private Grid objGridSubHeader;
    private Grid objGridContent;

    private Label lblSubTitle1;
    public LabelEx lblNoOfOccupants;
    private ButtonEx btnNoOfOccupants;
    private ButtonEx btnNoOfOccupants1;
    private ButtonEx btnNoOfOccupants2;
    private ButtonEx btnNoOfOccupants3;
    private ButtonEx btnNoOfOccupants4;

    private Label lblSubTitle2;
    public LabelEx lblShowerType;
    private ButtonEx btnShowerType;
    private ButtonEx btnShowerTypeDefault;
    private LabelEx lblNoOfShowersPerDayKnown;
    private Switch swNoOfShowersPerDayKnown;
    public LabelEx lblNoOfShowersPerDay;
    private EntryEx entNoOfShowersPerDay;
    private ButtonEx btnNoOfShowersPerDayDefault1;
    private ButtonEx btnNoOfShowersPerDayDefault2;

    private Label lblSubTitle3;
    private LabelEx lblNoOfBathsPerDayKnown;
    private Switch swNoOfBathsPerDayKnown;
    public LabelEx lblNoOfBathsPerDay;
    private EntryEx entNoOfBathsPerDay;
    private ButtonEx btnNoOfBathsPerDayDefault1;
    private ButtonEx btnNoOfBathsPerDayDefault2;

    /// <summary>
    /// Filled by GetDataOA through ref in GetData, updated field by field in SetData and handed
    /// back through SetDataOA.
    /// </summary>
    private EntityOAData_992 objEntityOA;


    /// <summary>
    /// Public wrapper so outside code can run the protected OnAppearing and re-register this page
    /// in the shared slot.
    /// </summary>
    public void OnAppearing_Execute()
    {
      OnAppearing();
    }

    protected override void OnAppearing()
    {
      base.OnAppearing();

      // Makes this instance reachable through UserInterface while it is on screen.
      UserInterface.EnergyOADetailPage_Occupants = this;
    }

    protected override void OnDisappearing()
    {
      base.OnDisappearing();

      // Saves before the slot is cleared so edits made on this page reach the module when the user
      // leaves it.
      SetData();

      UserInterface.EnergyOADetailPage_Occupants = null;

      GC.Collect();
    }

    private void Page_SizeChanged(object sender, EventArgs e)
    {
      double dblRequest;


      // Only the shower type picker is resized: 245 in landscape, 310 in portrait, replacing the
      // 295 it gets at creation.
      if (UserInterface.IsOrientationLandscape() == true)
      {
        dblRequest = 245;
      }
      else
      {
        dblRequest = 310;
      }

      btnShowerType.WidthRequest = dblRequest;
    }




    public EnergyOA_Detail_Occupants()
    {
      InitializeComponent();

      // Marked busy until the last line of the constructor, after data is loaded and handlers are
      // attached.
      IsBusy = true;
      bInitialized = false;

      Padding = new Thickness(0, 0, 0, 0);


      // Eighteen rows: Auto rows hold content, and each group of 5/3/5 absolute rows is a gap, a
      // separator, and a gap. Column 0 is a fixed 210 wide for labels; column 1 takes the rest for
      // inputs.
      objGridContent = new Grid()
      {
        VerticalOptions = LayoutOptions.Fill,
        HorizontalOptions = LayoutOptions.Fill,
        RowDefinitions =
          {
            new RowDefinition() { Height = GridLength.Auto },
            new RowDefinition() { Height = GridLength.Auto },
            new RowDefinition() { Height = new GridLength(5, GridUnitType.Absolute) },
            new RowDefinition() { Height = new GridLength(3, GridUnitType.Absolute) },
            new RowDefinition() { Height = new GridLength(5, GridUnitType.Absolute) },
            new RowDefinition() { Height = GridLength.Auto },
            new RowDefinition() { Height = GridLength.Auto },
            new RowDefinition() { Height = GridLength.Auto },
            new RowDefinition() { Height = GridLength.Auto },
            new RowDefinition() { Height = new GridLength(5, GridUnitType.Absolute) },
            new RowDefinition() { Height = new GridLength(3, GridUnitType.Absolute) },
            new RowDefinition() { Height = new GridLength(5, GridUnitType.Absolute) },
            new RowDefinition() { Height = GridLength.Auto },
            new RowDefinition() { Height = GridLength.Auto },
            new RowDefinition() { Height = GridLength.Auto },
            new RowDefinition() { Height = new GridLength(5, GridUnitType.Absolute) },
            new RowDefinition() { Height = new GridLength(3, GridUnitType.Absolute) },
            new RowDefinition() { Height = new GridLength(5, GridUnitType.Absolute) }
          },
        ColumnDefinitions =
          {
            new ColumnDefinition() { Width = new GridLength(210, GridUnitType.Absolute) },
            new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) }
          },
        BackgroundColor = UserInterface.objColorGrid,
        RowSpacing = 5,
        ColumnSpacing = 5,
        Padding = new Thickness(0, 0, 0, 0),
        Margin = new Thickness(10, 10, 10, 10)
      };


      // Row trace: 0 Occupants header, 1 occupants, 3 separator, 5 Showers header, 6 shower type,
      // 7 showers known, 8 showers per day, 10 separator, 12 Baths header, 13 baths known, 14
      // baths per day, 16 separator. Inserting a row means adding a RowDefinition and shifting
      // every later step.
      intRow = 0;

      lblSubTitle1 = UserInterface.CreateLabelSubHeader("Occupants", true);
      // The (left, right, top, bottom) overload makes the header span both columns.
      objGridContent.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1);
      intRow++;


      lblNoOfOccupants = UserInterface.CreateLabelEx("Number of Occupants :", true);
      lblNoOfOccupants.HorizontalOptions = LayoutOptions.FillAndExpand;
      objGridContent.Children.Add(lblNoOfOccupants, 0, intRow);

      // Holds the current occupant count as text; SetData parses this text, so it is the stored
      // value, not just a caption.
      btnNoOfOccupants = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
      btnNoOfOccupants.Capitals = "false";
      btnNoOfOccupants.Clicked += new EventHandler(btnNoOfOccupants_OnButtonClicked);
      objGridContent.Children.Add(btnNoOfOccupants, 1, intRow);

      // Quick-pick buttons 1 to 4 share the cell with btnNoOfOccupants, all aligned End and each
      // 63 wide. They are shifted left in steps of 67 (63 plus a 4-unit gap), so 4 sits at the
      // right edge and 3, 2 and 1 sit at -67, -134 and -201.
      btnNoOfOccupants1 = UserInterface.CreateButtonInline("1", true, 63);
      btnNoOfOccupants1.BackgroundColor = UserInterface.objColorDralaVio;
      btnNoOfOccupants1.Capitals = "false";
      btnNoOfOccupants1.HorizontalOptions = LayoutOptions.End;
      btnNoOfOccupants1.TranslationX = -201;
      btnNoOfOccupants1.Clicked += new EventHandler(btnNoOfOccupants1_OnButtonClicked);
      objGridContent.Children.Add(btnNoOfOccupants1, 1, intRow);

      btnNoOfOccupants2 = UserInterface.CreateButtonInline("2", true, 63);
      btnNoOfOccupants2.BackgroundColor = UserInterface.objColorDralaVioLight;
      btnNoOfOccupants2.Capitals = "false";
      btnNoOfOccupants2.HorizontalOptions = LayoutOptions.End;
      btnNoOfOccupants2.TranslationX = -134;
      btnNoOfOccupants2.Clicked += new EventHandler(btnNoOfOccupants2_OnButtonClicked);
      objGridContent.Children.Add(btnNoOfOccupants2, 1, intRow);

      btnNoOfOccupants3 = UserInterface.CreateButtonInline("3", true, 63);
      btnNoOfOccupants3.BackgroundColor = UserInterface.objColorNeutral;
      btnNoOfOccupants3.Capitals = "false";
      btnNoOfOccupants3.HorizontalOptions = LayoutOptions.End;
      btnNoOfOccupants3.TranslationX = -67;
      btnNoOfOccupants3.Clicked += new EventHandler(btnNoOfOccupants3_OnButtonClicked);
      objGridContent.Children.Add(btnNoOfOccupants3, 1, intRow);

      btnNoOfOccupants4 = UserInterface.CreateButtonInline("4", true, 63);
      btnNoOfOccupants4.BackgroundColor = UserInterface.objColorPass;
      btnNoOfOccupants4.Capitals = "false";
      btnNoOfOccupants4.HorizontalOptions = LayoutOptions.End;
      btnNoOfOccupants4.Clicked += new EventHandler(btnNoOfOccupants4_OnButtonClicked);
      objGridContent.Children.Add(btnNoOfOccupants4, 1, intRow);

      // Skips the gap row so the separator lands on row 3.
      intRow += 2;


      BoxView boxSeparator1 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
      objGridContent.Children.Add(boxSeparator1, 0, 2, intRow, intRow + 1);
      intRow += 2;


      lblSubTitle2 = UserInterface.CreateLabelSubHeader("Showers", true);
      objGridContent.Children.Add(lblSubTitle2, 0, 2, intRow, intRow + 1);
      intRow++;


      lblShowerType = UserInterface.CreateLabelEx("Shower Type :", true);
      lblShowerType.HorizontalOptions = LayoutOptions.FillAndExpand;
      objGridContent.Children.Add(lblShowerType, 0, intRow);

      btnShowerType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
      btnShowerType.Capitals = "false";
      btnShowerType.Clicked += new EventHandler(btnShowerType_OnButtonClicked);
      objGridContent.Children.Add(btnShowerType, 1, intRow);

      // The caption comes from RdSAP_994.OA_ShowerType_Default; clicking copies this caption into
      // btnShowerType, so it must be text that GetEnumValue_OA_ShowerType can map back.
      btnShowerTypeDefault = UserInterface.CreateButtonInline(Core.Modules.RdSAP_994.OA_ShowerType_Default, true, 220);
      btnShowerTypeDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
      btnShowerTypeDefault.Capitals = "false";
      btnShowerTypeDefault.HorizontalOptions = LayoutOptions.End;
      btnShowerTypeDefault.Clicked += new EventHandler(btnShowerTypeDefault_OnButtonClicked);
      objGridContent.Children.Add(btnShowerTypeDefault, 1, intRow);

      intRow++;


      // Added before the label and switch of row 7, so they are drawn over the shading.
      BoxView boxShade1 = UserInterface.CreateShading();
      objGridContent.Children.Add(boxShade1, 0, 2, intRow, intRow + 1);


      lblNoOfShowersPerDayKnown = UserInterface.CreateLabelEx("Number of Showers per Day Known :", true);
      objGridContent.Children.Add(lblNoOfShowersPerDayKnown, 0, intRow);

      swNoOfShowersPerDayKnown = UserInterface.CreateSwitch(false);
      swNoOfShowersPerDayKnown.VerticalOptions = LayoutOptions.Center;
      swNoOfShowersPerDayKnown.Toggled += new EventHandler<ToggledEventArgs>(swNoOfShowersPerDayKnown_Toggled);
      objGridContent.Children.Add(swNoOfShowersPerDayKnown, 1, intRow);

      intRow++;

      lblNoOfShowersPerDay = UserInterface.CreateLabelEx("Number of Showers per Day (per Household) :", true);
      lblNoOfShowersPerDay.HorizontalOptions = LayoutOptions.FillAndExpand;
      objGridContent.Children.Add(lblNoOfShowersPerDay, 0, intRow);

      entNoOfShowersPerDay = UserInterface.CreateEntryNumeric(200);
      // Starts disabled; only swNoOfShowersPerDayKnown_Toggled enables it, and only when a shower
      // type is set and the switch is on.
      entNoOfShowersPerDay.IsEnabled = false;
      // Focusing the entry opens a calculator popup bound to it by ref.
      entNoOfShowersPerDay.Focused += new EventHandler<FocusEventArgs>(entNoOfShowersPerDay_Focused);
      objGridContent.Children.Add(entNoOfShowersPerDay, 1, intRow);

      // Two 107-wide default buttons aligned End, the first shifted by -112 (107 plus a 5-unit
      // gap) so both sit side by side at the cell's right.
      btnNoOfShowersPerDayDefault1 = UserInterface.CreateButtonInline("1 x Occ", true, 107);
      btnNoOfShowersPerDayDefault1.BackgroundColor = UserInterface.objColorDralaVio;
      btnNoOfShowersPerDayDefault1.Capitals = "false";
      btnNoOfShowersPerDayDefault1.HorizontalOptions = LayoutOptions.End;
      btnNoOfShowersPerDayDefault1.TranslationX = -112;
      btnNoOfShowersPerDayDefault1.Clicked += new EventHandler(btnNoOfShowersPerDayDefault1_OnButtonClicked);
      objGridContent.Children.Add(btnNoOfShowersPerDayDefault1, 1, intRow);

      btnNoOfShowersPerDayDefault2 = UserInterface.CreateButtonInline("2 x Occ", true, 107);
      btnNoOfShowersPerDayDefault2.BackgroundColor = UserInterface.objColorDralaVioLight;
      btnNoOfShowersPerDayDefault2.Capitals = "false";
      btnNoOfShowersPerDayDefault2.HorizontalOptions = LayoutOptions.End;
      btnNoOfShowersPerDayDefault2.Clicked += new EventHandler(btnNoOfShowersPerDayDefault2_OnButtonClicked);
      objGridContent.Children.Add(btnNoOfShowersPerDayDefault2, 1, intRow);

      intRow += 2;


      BoxView boxSeparator2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
      objGridContent.Children.Add(boxSeparator2, 0, 2, intRow, intRow + 1);
      intRow += 2;


      lblSubTitle3 = UserInterface.CreateLabelSubHeader("Baths", true);
      objGridContent.Children.Add(lblSubTitle3, 0, 2, intRow, intRow + 1);
      intRow++;


      lblNoOfBathsPerDayKnown = UserInterface.CreateLabelEx("Number of Baths per Day Known :", true);
      objGridContent.Children.Add(lblNoOfBathsPerDayKnown, 0, intRow);

      swNoOfBathsPerDayKnown = UserInterface.CreateSwitch(false);
      swNoOfBathsPerDayKnown.VerticalOptions = LayoutOptions.Center;
      swNoOfBathsPerDayKnown.Toggled += new EventHandler<ToggledEventArgs>(swNoOfBathsPerDayKnown_Toggled);
      objGridContent.Children.Add(swNoOfBathsPerDayKnown, 1, intRow);

      intRow++;


      // The variable is reused for a new shading box; in this section it sits behind the per-day
      // row (14), not the switch row.
      boxShade1 = UserInterface.CreateShading();
      objGridContent.Children.Add(boxShade1, 0, 2, intRow, intRow + 1);


      lblNoOfBathsPerDay = UserInterface.CreateLabelEx("Number of Baths per Day (per Household) :", true);
      lblNoOfBathsPerDay.HorizontalOptions = LayoutOptions.FillAndExpand;
      objGridContent.Children.Add(lblNoOfBathsPerDay, 0, intRow);

      entNoOfBathsPerDay = UserInterface.CreateEntryNumeric(200);
      entNoOfBathsPerDay.IsEnabled = false;
      entNoOfBathsPerDay.Focused += new EventHandler<FocusEventArgs>(entNoOfBathsPerDay_Focused);
      objGridContent.Children.Add(entNoOfBathsPerDay, 1, intRow);

      btnNoOfBathsPerDayDefault1 = UserInterface.CreateButtonInline("1 x Occ", true, 107);
      btnNoOfBathsPerDayDefault1.BackgroundColor = UserInterface.objColorDralaVio;
      btnNoOfBathsPerDayDefault1.Capitals = "false";
      btnNoOfBathsPerDayDefault1.HorizontalOptions = LayoutOptions.End;
      btnNoOfBathsPerDayDefault1.TranslationX = -112;
      btnNoOfBathsPerDayDefault1.Clicked += new EventHandler(btnNoOfBathsPerDayDefault1_OnButtonClicked);
      objGridContent.Children.Add(btnNoOfBathsPerDayDefault1, 1, intRow);

      btnNoOfBathsPerDayDefault2 = UserInterface.CreateButtonInline("2 x Occ", true, 107);
      btnNoOfBathsPerDayDefault2.BackgroundColor = UserInterface.objColorDralaVioLight;
      btnNoOfBathsPerDayDefault2.Capitals = "false";
      btnNoOfBathsPerDayDefault2.HorizontalOptions = LayoutOptions.End;
      btnNoOfBathsPerDayDefault2.Clicked += new EventHandler(btnNoOfBathsPerDayDefault2_OnButtonClicked);
      objGridContent.Children.Add(btnNoOfBathsPerDayDefault2, 1, intRow);

      intRow += 2;


      // Reuses the variable for the third separator, on row 16.
      boxSeparator2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
      objGridContent.Children.Add(boxSeparator2, 0, 2, intRow, intRow + 1);





      objStackLayoutContent = new StackLayout()
      {
        Children = { objGridContent },
        Orientation = StackOrientation.Vertical,
        HorizontalOptions = LayoutOptions.Fill,
        VerticalOptions = LayoutOptions.Fill,
        BackgroundColor = UserInterface.objColorGrid
      };


      // The master page wraps the content into the detail layout; the ref arguments let it work on
      // the grid and stack layout built here.
      Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);



      // Must follow the creation of every control it writes to. The callbacks then derive the
      // estimates and enabled states from the loaded values; when a "known" switch is off, its
      // stored per-day number is replaced on screen by the estimate.
      GetData();

      Callback_OA_NoOfOccupants();
      Callback_OA_ShowerType();

      bInitialized = true;

      // Attached only after btnShowerType exists, so the size handler never sees it unset.
      SizeChanged += new EventHandler(Page_SizeChanged);

      IsBusy = false;
    }




    /// <summary>
    /// Passes the enabled state straight to the main master page; nothing on this page is switched
    /// individually.
    /// </summary>
    protected void EnableControls(bool bEnabled)
    {


      UserInterface.MasterPage.EnableControls(bEnabled);

    }



    /// <summary>
    /// Control order matters. Setting IsToggled can raise Toggled when the value changes, and those
    /// handlers read btnNoOfOccupants and btnShowerType, which are filled first. The per-day
    /// entries are set after the switches, so the loaded numbers replace any estimate a handler
    /// wrote.
    /// </summary>
    protected void GetData()
    {


      UserInterface.Module_RdSAP_994.GetDataOA(ref objEntityOA);

      btnNoOfOccupants.Text = objEntityOA.NoOfOccupants.ToString();
      btnShowerType.Text = Core.Modules.RdSAP_994.GetEnumText_OA_ShowerType(objEntityOA.ShowerType);
      swNoOfShowersPerDayKnown.IsToggled = objEntityOA.NoOfShowersPerDayKnown;
      entNoOfShowersPerDay.Text = objEntityOA.NoOfShowersPerDay.ToString();
      swNoOfBathsPerDayKnown.IsToggled = objEntityOA.NoOfBathsPerDayKnown;
      entNoOfBathsPerDay.Text = objEntityOA.NoOfBathsPerDay.ToString();
    }

    /// <summary>
    /// The reverse of GetData: each control's text or state is parsed back into the entity, and the
    /// whole entity is then handed back to the module. It is skipped until construction has
    /// finished.
    /// </summary>
    public void SetData()
    {
      if (bInitialized == true)
      {
        objEntityOA.NoOfOccupants = General.StringToInt(btnNoOfOccupants.Text);
        objEntityOA.ShowerType = Core.Modules.RdSAP_994.GetEnumValue_OA_ShowerType(btnShowerType.Text);
        objEntityOA.NoOfShowersPerDayKnown = swNoOfShowersPerDayKnown.IsToggled;
        objEntityOA.NoOfShowersPerDay = General.StringToFloat(entNoOfShowersPerDay.Text);
        objEntityOA.NoOfBathsPerDayKnown = swNoOfBathsPerDayKnown.IsToggled;
        objEntityOA.NoOfBathsPerDay = General.StringToFloat(entNoOfBathsPerDay.Text);

        UserInterface.Module_RdSAP_994.SetDataOA(ref objEntityOA);
      }
    }

    /// <summary>
    /// Saves first so the master page validates the values now on screen; the arguments are passed
    /// as fixed values.
    /// </summary>
    protected void ValidateData()
    {
      if (bInitialized == true)
      {
        SetData();
        UserInterface.EnergyMasterPage.ValidateData(39, false, true);
      }
    }

    /// <summary>
    /// Clearing a label's error is skipped during construction.
    /// </summary>
    protected void RemoveError(ref LabelEx lbl)
    {
      if (bInitialized == true)
      {
        UserInterface.LabelEx_RemoveError(ref lbl);
      }
    }

    /// <summary>
    /// Large text uses 18 for all three font sizes with controls 46 high; normal text uses 14 with
    /// a height of 38. Labels get only the font size, while buttons and entries get both.
    /// </summary>
    public void LargeText_Clicked(bool bLargeText)
    {
      double dblSmall;
      double dblLarge;
      double dblCalculator;
      int intHeight;

      if (bLargeText == true)
      {
        dblSmall = 18;
        dblLarge = 18;
        dblCalculator = 18;
        intHeight = 46;
      }
      else
      {
        dblSmall = 14;
        dblLarge = 14;
        dblCalculator = 14;
        intHeight = 38;
      }

      lblSubTitle1.FontSize = dblSmall;
      lblNoOfOccupants.FontSize = dblSmall;
      lblShowerType.FontSize = dblSmall;
      lblNoOfShowersPerDayKnown.FontSize = dblSmall;
      lblNoOfShowersPerDay.FontSize = dblSmall;
      lblNoOfBathsPerDayKnown.FontSize = dblSmall;
      lblNoOfBathsPerDay.FontSize = dblSmall;

      btnNoOfOccupants.FontSize = dblLarge;
      btnNoOfOccupants1.FontSize = dblLarge;
      btnNoOfOccupants2.FontSize = dblLarge;
      btnNoOfOccupants3.FontSize = dblLarge;
      btnNoOfOccupants4.FontSize = dblLarge;
      btnShowerType.FontSize = dblLarge;
      btnShowerTypeDefault.FontSize = dblLarge;
      entNoOfShowersPerDay.FontSize = dblCalculator;
      btnNoOfShowersPerDayDefault1.FontSize = dblLarge;
      btnNoOfShowersPerDayDefault2.FontSize = dblLarge;
      entNoOfBathsPerDay.FontSize = dblCalculator;
      btnNoOfBathsPerDayDefault1.FontSize = dblLarge;
      btnNoOfBathsPerDayDefault2.FontSize = dblLarge;

      btnNoOfOccupants.HeightRequest = intHeight;
      btnNoOfOccupants1.HeightRequest = intHeight;
      btnNoOfOccupants2.HeightRequest = intHeight;
      btnNoOfOccupants3.HeightRequest = intHeight;
      btnNoOfOccupants4.HeightRequest = intHeight;
      btnShowerType.HeightRequest = intHeight;
      btnShowerTypeDefault.HeightRequest = intHeight;
      entNoOfShowersPerDay.HeightRequest = intHeight;
      btnNoOfShowersPerDayDefault1.HeightRequest = intHeight;
      btnNoOfShowersPerDayDefault2.HeightRequest = intHeight;
      entNoOfBathsPerDay.HeightRequest = intHeight;
      btnNoOfBathsPerDayDefault1.HeightRequest = intHeight;
      btnNoOfBathsPerDayDefault2.HeightRequest = intHeight;
    }




    /// <summary>
    /// The popup receives the button by ref so it can write the chosen count into its text.
    /// </summary>
    protected void btnNoOfOccupants_OnButtonClicked(Object sender, EventArgs e)
    {
      UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.OA_NoOfOccupants, ref btnNoOfOccupants, "Number of Occupants", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None);
    }

    /// <summary>
    /// Each quick pick writes its number as text and then runs the same callback as the popup, so
    /// the estimates and stored value follow the new count.
    /// </summary>
    protected void btnNoOfOccupants1_OnButtonClicked(Object sender, EventArgs e)
    {
      btnNoOfOccupants.Text = "1";
      Callback_OA_NoOfOccupants();
    }

    protected void btnNoOfOccupants2_OnButtonClicked(Object sender, EventArgs e)
    {
      btnNoOfOccupants.Text = "2";
      Callback_OA_NoOfOccupants();
    }

    protected void btnNoOfOccupants3_OnButtonClicked(Object sender, EventArgs e)
    {
      btnNoOfOccupants.Text = "3";
      Callback_OA_NoOfOccupants();
    }

    protected void btnNoOfOccupants4_OnButtonClicked(Object sender, EventArgs e)
    {
      btnNoOfOccupants.Text = "4";
      Callback_OA_NoOfOccupants();
    }


    protected void btnShowerType_OnButtonClicked(Object sender, EventArgs e)
    {
      UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.OA_ShowerType, ref btnShowerType, "Shower Type", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None);
    }

    /// <summary>
    /// Applies the default shower type, saves and validates, then clears any error on the shower
    /// type label.
    /// </summary>
    protected void btnShowerTypeDefault_OnButtonClicked(Object sender, EventArgs e)
    {
      btnShowerType.Text = btnShowerTypeDefault.Text;
      ValidateData();
      RemoveError(ref lblShowerType);
    }

    /// <summary>
    /// The sender and event arguments are ignored and the live switch state is read instead, so
    /// internal calls can pass placeholders. There are three cases: with no shower type the count
    /// is forced to "0" and locked; with the switch on, manual entry and the default buttons are
    /// enabled; with it off, the count is estimated from occupants and locked.
    /// </summary>
    protected void swNoOfShowersPerDayKnown_Toggled(object sender, ToggledEventArgs e)
    {
      if (Core.Modules.RdSAP_994.GetEnumValue_OA_ShowerType(btnShowerType.Text) == OA_ShowerType.None)
      {
        lblNoOfShowersPerDay.IsEnabled = false;
        entNoOfShowersPerDay.IsEnabled = false;
        entNoOfShowersPerDay.Text = "0";
        btnNoOfShowersPerDayDefault1.IsEnabled = false;
        btnNoOfShowersPerDayDefault2.IsEnabled = false;
      }
      else
        if (swNoOfShowersPerDayKnown.IsToggled == true)
        {
          lblNoOfShowersPerDay.IsEnabled = true;
          entNoOfShowersPerDay.IsEnabled = true;
          btnNoOfShowersPerDayDefault1.IsEnabled = true;
          btnNoOfShowersPerDayDefault2.IsEnabled = true;
        }
        else
        {
          // Estimate of 0.45 per occupant plus 0.65, then passed to General.RoundUp with 2
          // decimals; for example, 4 occupants gives 0.45 × 4 + 0.65 = 2.45 before rounding.
          double dblResult = (0.45 * General.StringToDouble(btnNoOfOccupants.Text)) + 0.65;
          dblResult = General.RoundUp(dblResult, 2);

          lblNoOfShowersPerDay.IsEnabled = false;
          entNoOfShowersPerDay.IsEnabled = false;
          entNoOfShowersPerDay.Text = dblResult.ToString();
          btnNoOfShowersPerDayDefault1.IsEnabled = false;
          btnNoOfShowersPerDayDefault2.IsEnabled = false;
        }

      // Runs on every call, including the internal ones from the callbacks; during construction it
      // returns without doing anything.
      ValidateData();
    }

    protected void entNoOfShowersPerDay_Focused(object sender, EventArgs e)
    {
      UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entNoOfShowersPerDay, ViewModels.PopupMenu.CalculatorType.OA_NoOfShowersPerDay, false);
    }

    /// <summary>
    /// One shower per occupant: the occupant text is copied as it is, so the entry shows exactly
    /// what the occupants button shows.
    /// </summary>
    protected void btnNoOfShowersPerDayDefault1_OnButtonClicked(Object sender, EventArgs e)
    {
      entNoOfShowersPerDay.Text = btnNoOfOccupants.Text;
      ValidateData();
      RemoveError(ref lblNoOfShowersPerDay);
    }

    protected void btnNoOfShowersPerDayDefault2_OnButtonClicked(Object sender, EventArgs e)
    {
      // Two per occupant using integer parsing; for example, 3 occupants gives "6".
      int intResult = General.StringToInt(btnNoOfOccupants.Text) * 2;

      entNoOfShowersPerDay.Text = intResult.ToString();
      ValidateData();
      RemoveError(ref lblNoOfShowersPerDay);
    }


    /// <summary>
    /// Unlike showers, baths stay editable whatever the shower type; the shower type only changes
    /// which estimate is used when the switch is off.
    /// </summary>
    protected void swNoOfBathsPerDayKnown_Toggled(object sender, ToggledEventArgs e)
    {
      OA_ShowerType eShowerType = Core.Modules.RdSAP_994.GetEnumValue_OA_ShowerType(btnShowerType.Text);

      if (swNoOfBathsPerDayKnown.IsToggled == true)
      {
        lblNoOfBathsPerDay.IsEnabled = true;
        entNoOfBathsPerDay.IsEnabled = true;
        btnNoOfBathsPerDayDefault1.IsEnabled = true;
        btnNoOfBathsPerDayDefault2.IsEnabled = true;
      }
      else
      {
        double dblResult;

        if (eShowerType == OA_ShowerType.None)
        {
          // Estimate with no shower of 0.35 per occupant plus 0.5; for example, 2 occupants gives
          // 1.2 before RoundUp.
          dblResult = (0.35 * General.StringToDouble(btnNoOfOccupants.Text)) + 0.5;
        }
        else
        {
          // Estimate when a shower exists of 0.13 per occupant plus 0.19; for example, 2 occupants
          // gives 0.45 before RoundUp.
          dblResult = (0.13 * General.StringToDouble(btnNoOfOccupants.Text)) + 0.19;
        }

        dblResult = General.RoundUp(dblResult, 2);

        lblNoOfBathsPerDay.IsEnabled = false;
        entNoOfBathsPerDay.IsEnabled = false;
        entNoOfBathsPerDay.Text = dblResult.ToString();
        btnNoOfBathsPerDayDefault1.IsEnabled = false;
        btnNoOfBathsPerDayDefault2.IsEnabled = false;
      }

      ValidateData();
    }

    protected void entNoOfBathsPerDay_Focused(object sender, EventArgs e)
    {
      UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entNoOfBathsPerDay, ViewModels.PopupMenu.CalculatorType.OA_NoOfBathsPerDay, false);
    }

    protected void btnNoOfBathsPerDayDefault1_OnButtonClicked(Object sender, EventArgs e)
    {
      // Same shortcut as for showers: baths per day become the occupant count text.
      entNoOfBathsPerDay.Text = btnNoOfOccupants.Text;
      ValidateData();
      RemoveError(ref lblNoOfBathsPerDay);
    }

    protected void btnNoOfBathsPerDayDefault2_OnButtonClicked(Object sender, EventArgs e)
    {
      int intResult = General.StringToInt(btnNoOfOccupants.Text) * 2;

      entNoOfBathsPerDay.Text = intResult.ToString();
      ValidateData();
      RemoveError(ref lblNoOfBathsPerDay);
    }


    /// <summary>
    /// Both estimates depend on the occupant count, so both toggle handlers are re-run here; each
    /// of them also validates, which already saves, and the SetData call that follows saves again.
    /// </summary>
    public void Callback_OA_NoOfOccupants()
    {
      string strText = btnNoOfOccupants.Text;

      swNoOfShowersPerDayKnown_Toggled(new object(), new ToggledEventArgs(false));
      swNoOfBathsPerDayKnown_Toggled(new object(), new ToggledEventArgs(false));

      SetData();

      // "0" is treated as no count given, so the occupants error stays in that case.
      if (strText != "0")
      {
        RemoveError(ref lblNoOfOccupants);
      }
    }

    /// <summary>
    /// With shower type None, the showers-known switch is disabled and forced off; turning it off
    /// from on raises Toggled as well. Both handlers then run, because the shower type affects both
    /// the shower count and the choice of bath formula.
    /// </summary>
    public void Callback_OA_ShowerType()
    {
      string strText = btnShowerType.Text;

      if (Core.Modules.RdSAP_994.GetEnumValue_OA_ShowerType(strText) == OA_ShowerType.None)
      {
        lblNoOfShowersPerDayKnown.IsEnabled = false;
        swNoOfShowersPerDayKnown.IsEnabled = false;
        swNoOfShowersPerDayKnown.IsToggled = false;
      }
      else
      {
        lblNoOfShowersPerDayKnown.IsEnabled = true;
        swNoOfShowersPerDayKnown.IsEnabled = true;
      }
      swNoOfShowersPerDayKnown_Toggled(new object(), new ToggledEventArgs(false));
      swNoOfBathsPerDayKnown_Toggled(new object(), new ToggledEventArgs(false));

      SetData();

      // "(NOT RECORDED)" is the placeholder caption given at creation, so any other text counts as
      // a choice and clears the error.
      if (strText != "(NOT RECORDED)")
      {
        RemoveError(ref lblShowerType);
      }
    }

    /// <summary>
    /// Saves a per-day value set from outside the page's own handlers and clears that field's
    /// error; it does no validation.
    /// </summary>
    public void Callback_OA_NoOfShowersPerDay()
    {
      SetData();
      RemoveError(ref lblNoOfShowersPerDay);
    }

    public void Callback_OA_NoOfBathsPerDay()
    {
      SetData();
      RemoveError(ref lblNoOfBathsPerDay);
    }
  }
}
