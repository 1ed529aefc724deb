/*
 * Lets the user view and edit draught-proofing and external-door figures for the RdSAP 994 module
 * on a Xamarin.Forms page whose layout is built entirely in code. The constructor lays out a
 * two-column grid and then calls GetData, which loads three entity objects from Module_RdSAP_994
 * and copies objEntity2's fields into button texts and entries. User edits come in through
 * quick-pick buttons, popup menus and a calculator popup; these rewrite control texts, and
 * ValidateData or the public Callback_ methods then push them back through SetData. SetData parses
 * the control texts back into objEntity2 only once bInitialized is true, so the loading phase
 * never writes back. OnAppearing registers the page in UserInterface.EnergyDetailPage_Doors, and
 * OnDisappearing saves and clears that reference.
 */
using System;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core;
using static DralaVio.ViewModels.PopupMenu;
using Xamarin.Forms;

namespace DralaVio.Pages
{
  // RdSAP pg 144 Section 7 Estimate fabric heat loss - External Doors
  // SAP Appendix U 4. Ventilation heat loss
  public partial class Energy_Detail_Doors : ContentPage
  {
    private const string strClassName = "EnergyPage_Doors.Detail.xaml.cs";

    /// <summary>
    /// Stays false while the constructor fills the controls, so SetData and ValidateData do nothing
    /// during loading, including the calls made inside the callbacks that GetData runs; it is set
    /// true only at the end of the constructor.
    /// </summary>
    private bool bInitialized = false;

    /// <summary>
    /// Row cursor used while building the grid: +1 moves to the next content row, and +2 skips a
    /// 5-pixel spacer row, which is how the first two separators land in the 3-pixel rows 3 and 9.
    /// </summary>
    int intRow = 0;

    /// <summary>
    /// Both layout references are passed by ref to CreateDetailPage, so that call is free to
    /// replace them.
    /// </summary>
    StackLayout objStackLayoutContent;
    Grid objGridSubHeader;    
    private Grid objGridContent;

    private Label lblSubTitle1;
    /// <summary>
    /// The draught-proofing label, action-list button and four percentage buttons all share one
    /// row, with the quick-pick buttons overlapping the action-list button's grid cell.
    /// </summary>
    private LabelEx lblPercentDraughtStripped;
    private ButtonEx btnPercentDraughtStripped;
    private ButtonEx btnPercentDraughtStripped25;
    private ButtonEx btnPercentDraughtStripped50;
    private ButtonEx btnPercentDraughtStripped75;
    private ButtonEx btnPercentDraughtStripped100;

    private Label lblSubTitle2;
    public LabelEx lblNoOfDoors;
    private ButtonEx btnNoOfDoors;
    private ButtonEx btnNoOfDoorsDefault1;
    private ButtonEx btnNoOfDoorsDefault2;

    private LabelEx lblUninsulatedDoorsUValue;
    private EntryEx entUninsulatedDoorsUValue;

    private Label lblSubTitle3;
    private LabelEx lblNoOfInsulatedDoors;
    private ButtonEx btnNoOfInsulatedDoors;
    private ButtonEx btnNoOfInsulatedDoorsDefault;
    public LabelEx lblInsulatedDoorsUValue;
    private EntryEx entInsulatedDoorsUValue;
    public LabelEx lblDoorsInsulationEvidence;
    private ButtonEx btnDoorsInsulationEvidence;

    /// <summary>
    /// Filled by reference in GetData and handed back in SetData; only objEntity2's fields are read
    /// or changed in this class, and the other two pass through unchanged.
    /// </summary>
    private EntityRdSAPData_994_1 objEntity1;
    private EntityRdSAPData_994_2 objEntity2;
    private EntityRdSAPData_994_3 objEntity3;

    /// <summary>
    /// Public entry point that lets outside code run the protected OnAppearing and so re-register
    /// this page in UserInterface.
    /// </summary>
    public void OnAppearing_Execute()
    {
      OnAppearing();
    }

    protected override void OnAppearing()
    {
      base.OnAppearing();
      // Publishes this instance in a static slot on UserInterface, which OnDisappearing clears
      // again.
      UserInterface.EnergyDetailPage_Doors = this;
    }

    protected override void OnDisappearing()
    {
      base.OnDisappearing();
      // Saves the page's values before the static reference is dropped; when bInitialized is still
      // false, this does nothing.
      SetData();
      UserInterface.EnergyDetailPage_Doors = null;
      System.GC.Collect();
    }

    private void Page_SizeChanged(object sender, System.EventArgs e)
    {
      // Runs on every size change of the page, such as a rotation; the handler is subscribed at
      // the end of the constructor.
      UserInterface.IsOrientationLandscape();
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public Energy_Detail_Doors()
    {
      // XAML
      InitializeComponent();

      // Marks the page busy while the layout is built and loaded; the constructor clears it once
      // GetData has run.
      this.IsBusy = true;
      // Page
      // C# - NEED TO KEEP THESE LINES ELSE THE GRID ASPECT RATIO IS MESSED UP!
      this.Padding = new Thickness(0, 0, 0, 0);

      // Content
      objGridContent = new Grid
      {
        VerticalOptions = LayoutOptions.Fill,
        HorizontalOptions = LayoutOptions.Fill,
        RowDefinitions =
        {
          new RowDefinition { Height = GridLength.Auto },
          new RowDefinition { Height = GridLength.Auto },
          new RowDefinition { Height = new GridLength(5) },
          new RowDefinition { Height = new GridLength(3) },
          new RowDefinition { Height = new GridLength(5) },
          new RowDefinition { Height = GridLength.Auto },
          new RowDefinition { Height = GridLength.Auto },
          new RowDefinition { Height = GridLength.Auto },
          new RowDefinition { Height = new GridLength(5) },
          new RowDefinition { Height = new GridLength(3) },
          new RowDefinition { Height = new GridLength(5) },
          new RowDefinition { Height = GridLength.Auto },
          new RowDefinition { Height = GridLength.Auto },
          new RowDefinition { Height = GridLength.Auto },
          new RowDefinition { Height = GridLength.Auto },
          new RowDefinition { Height = GridLength.Auto },
          new RowDefinition { Height = new GridLength(5) },
          new RowDefinition { Height = new GridLength(3) },
          new RowDefinition { Height = new GridLength(5) }
        },
        ColumnDefinitions =
        {
          new ColumnDefinition { Width = new GridLength(210) },
          new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
        }
      };
      // The grid above has 19 rows: Auto rows for content and 5/3/5-pixel rows around each
      // separator. Column 0 is a fixed 210 pixels wide for the labels, and column 1 takes the
      // remaining width for the controls.
      objGridContent.BackgroundColor = UserInterface.objColorGrid;
      objGridContent.RowSpacing = 5;
      objGridContent.ColumnSpacing = 5;
      objGridContent.Padding = new Thickness(0, 0, 0, 0);
      objGridContent.Margin = new Thickness(10, 10, 10, 10);

      // ROW: Sub Title 1
      intRow = 0;
      // Sub-headers and separators use the span overload (columns 0 to 2, one row) so they stretch
      // across both columns.
      lblSubTitle1 = UserInterface.CreateLabelSubHeader("Draught Proofing", true);
      objGridContent.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1);
      intRow += 1;

      lblPercentDraughtStripped = UserInterface.CreateLabelEx("Percentage of Windows and Doors Draught Proofed :", true);
      objGridContent.Children.Add(lblPercentDraughtStripped, 0, intRow);
      // The action-list button is 200 wide in column 1; the quick-pick buttons added below sit in
      // the same cell and are shifted left of it.
      btnPercentDraughtStripped = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
      btnPercentDraughtStripped.Capitals = "false";
      btnPercentDraughtStripped.Clicked += btnPercentDraughtStripped_OnButtonClicked;
      objGridContent.Children.Add(btnPercentDraughtStripped, 1, intRow);
      btnPercentDraughtStripped25 = UserInterface.CreateButtonInline("25%", true, 63);
      btnPercentDraughtStripped25.BackgroundColor = UserInterface.objColorDralaVio;
      btnPercentDraughtStripped25.Capitals = "false";
      btnPercentDraughtStripped25.HorizontalOptions = LayoutOptions.End;
      // All four percentage buttons are 63 wide and aligned to the cell's end, so they are spaced
      // by 67 (63 plus a 4-pixel gap): 100% stays unshifted at the right edge, 75% moves -67, 50%
      // moves -134 and 25% moves -201, which is 3 × 67.
      btnPercentDraughtStripped25.TranslationX = -(200 + 1);
      btnPercentDraughtStripped25.Clicked += btnPercentDraughtStripped25_OnButtonClicked;
      objGridContent.Children.Add(btnPercentDraughtStripped25, 1, intRow);
      btnPercentDraughtStripped50 = UserInterface.CreateButtonInline("50%", true, 63);
      btnPercentDraughtStripped50.BackgroundColor = UserInterface.objColorDralaVioLight;
      btnPercentDraughtStripped50.Capitals = "false";
      btnPercentDraughtStripped50.HorizontalOptions = LayoutOptions.End;
      btnPercentDraughtStripped50.TranslationX = -134;
      btnPercentDraughtStripped50.Clicked += btnPercentDraughtStripped50_OnButtonClicked;
      objGridContent.Children.Add(btnPercentDraughtStripped50, 1, intRow);
      btnPercentDraughtStripped75 = UserInterface.CreateButtonInline("75%", true, 63);
      btnPercentDraughtStripped75.BackgroundColor = UserInterface.objColorNeutral;
      btnPercentDraughtStripped75.Capitals = "false";
      btnPercentDraughtStripped75.HorizontalOptions = LayoutOptions.End;
      btnPercentDraughtStripped75.TranslationX = -67;
      btnPercentDraughtStripped75.Clicked += btnPercentDraughtStripped75_OnButtonClicked;
      objGridContent.Children.Add(btnPercentDraughtStripped75, 1, intRow);
      btnPercentDraughtStripped100 = UserInterface.CreateButtonInline("100%", true, 63);
      btnPercentDraughtStripped100.BackgroundColor = UserInterface.objColorPass;
      btnPercentDraughtStripped100.Capitals = "false";
      btnPercentDraughtStripped100.HorizontalOptions = LayoutOptions.End;
      btnPercentDraughtStripped100.Clicked += btnPercentDraughtStripped100_OnButtonClicked;
      objGridContent.Children.Add(btnPercentDraughtStripped100, 1, intRow);
      // Skips the 5-pixel spacer at row 2 so the separator goes into row 3.
      intRow += 2;

      // ROW: Separator
      BoxView objBoxView = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
      objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);
      intRow += 2;

      // ROW: Sub Title 2
      lblSubTitle2 = UserInterface.CreateLabelSubHeader("External Doors", true);
      objGridContent.Children.Add(lblSubTitle2, 0, 2, intRow, intRow + 1);
      intRow += 1;

      lblNoOfDoors = UserInterface.CreateLabelEx("Number of External Doors :", true);
      objGridContent.Children.Add(lblNoOfDoors, 0, intRow);
      btnNoOfDoors = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
      btnNoOfDoors.Capitals = "false";
      btnNoOfDoors.Clicked += btnNoOfDoors_OnButtonClicked;
      objGridContent.Children.Add(btnNoOfDoors, 1, intRow);
      btnNoOfDoorsDefault1 = UserInterface.CreateButtonInline("1 x Door",true, 107);
      btnNoOfDoorsDefault1.BackgroundColor = UserInterface.objColorDralaVio;
      btnNoOfDoorsDefault1.Capitals = "false";
      btnNoOfDoorsDefault1.HorizontalOptions = LayoutOptions.End;
      // Shifts this button left by 112, its width of 107 plus a 5-pixel gap, so that it sits just
      // left of "2 x Doors", which stays at the right edge.
      btnNoOfDoorsDefault1.TranslationX = -107-5;
      btnNoOfDoorsDefault1.Clicked += btnNoOfDoorsDefault1_OnButtonClicked;
      objGridContent.Children.Add(btnNoOfDoorsDefault1, 1, intRow);
      btnNoOfDoorsDefault2 = UserInterface.CreateButtonInline("2 x Doors", true, 107);
      btnNoOfDoorsDefault2.BackgroundColor = UserInterface.objColorDralaVio;
      btnNoOfDoorsDefault2.Capitals = "false";
      btnNoOfDoorsDefault2.HorizontalOptions = LayoutOptions.End;
      btnNoOfDoorsDefault2.Clicked += btnNoOfDoorsDefault2_OnButtonClicked;
      objGridContent.Children.Add(btnNoOfDoorsDefault2, 1, intRow);
      intRow += 1;

      // The shading box is added to row 7 before that row's label and entry, so those later
      // children are drawn above it.
      var objBoxView2 = UserInterface.CreateShading();
      objGridContent.Children.Add(objBoxView2, 0, 2, intRow, intRow + 1);

      lblUninsulatedDoorsUValue = UserInterface.CreateLabelEx("Average U-Value of Uninsulated External Doors :", true);
      // The uninsulated U-value label and entry start disabled and nothing in this class enables
      // them, so the value shown is whatever GetData loaded.
      lblUninsulatedDoorsUValue.IsEnabled = false;
      objGridContent.Children.Add(lblUninsulatedDoorsUValue, 0, intRow);
      entUninsulatedDoorsUValue = UserInterface.CreateEntryNumeric(200);
      entUninsulatedDoorsUValue.IsEnabled = false;
      objGridContent.Children.Add(entUninsulatedDoorsUValue, 1, intRow);
      intRow += 2;

      // ROW: Separator
      objBoxView = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
      objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);
      intRow += 2;

      // ROW: Sub Title 3
      lblSubTitle3 = UserInterface.CreateLabelSubHeader("Insulated External Doors", true);
      objGridContent.Children.Add(lblSubTitle3, 0, 2, intRow, intRow + 1);
      intRow += 1;

      lblNoOfInsulatedDoors = UserInterface.CreateLabelEx("Number of Insulated External Doors :", true);
      objGridContent.Children.Add(lblNoOfInsulatedDoors, 0, intRow);
      btnNoOfInsulatedDoors = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
      btnNoOfInsulatedDoors.Capitals = "false";
      btnNoOfInsulatedDoors.Clicked += btnNoOfInsulatedDoors_OnButtonClicked;
      objGridContent.Children.Add(btnNoOfInsulatedDoors, 1, intRow);
      // "Same as Above" copies the total door count into the insulated count.
      btnNoOfInsulatedDoorsDefault = UserInterface.CreateButtonInline("Same as Above", true, 220);
      btnNoOfInsulatedDoorsDefault.BackgroundColor = UserInterface.objColorDralaVio;
      btnNoOfInsulatedDoorsDefault.Capitals = "false";
      btnNoOfInsulatedDoorsDefault.HorizontalOptions = LayoutOptions.End;
      btnNoOfInsulatedDoorsDefault.Clicked += btnNoOfInsulatedDoorsDefault_OnButtonClicked;
      objGridContent.Children.Add(btnNoOfInsulatedDoorsDefault, 1, intRow);
      intRow += 1;

      objBoxView = UserInterface.CreateShading();
      objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

      lblInsulatedDoorsUValue = UserInterface.CreateLabelEx("Average U-Value of Insulated External Doors :", true);
      // Starts disabled; Callback_NoOfInsulatedDoors enables it whenever the insulated count is
      // not "0".
      lblInsulatedDoorsUValue.IsEnabled = false;
      objGridContent.Children.Add(lblInsulatedDoorsUValue, 0, intRow);
      entInsulatedDoorsUValue = UserInterface.CreateEntryNumeric(200);
      entInsulatedDoorsUValue.IsEnabled = false;
      // Focusing the entry opens the calculator popup rather than the keyboard editing it
      // directly.
      entInsulatedDoorsUValue.Focused += entInsulatedDoorsUValue_Focused;
      objGridContent.Children.Add(entInsulatedDoorsUValue, 1, intRow);
      intRow += 1;

      lblDoorsInsulationEvidence = UserInterface.CreateLabelEx("Insulation Evidence :", true);
      lblDoorsInsulationEvidence.IsEnabled = false;
      // Name holds a longer caption than the text shown on screen.
      lblDoorsInsulationEvidence.Name = "Insulation Evidence for External Doors";
      objGridContent.Children.Add(lblDoorsInsulationEvidence, 0, intRow);
      // Starts as "Not Applicable", which matches the zero-count state that
      // Callback_NoOfInsulatedDoors sets.
      btnDoorsInsulationEvidence = UserInterface.CreateButtonActionList("Not Applicable", false, 200);
      btnDoorsInsulationEvidence.Capitals = "false";
      btnDoorsInsulationEvidence.IsEnabled = false;
      btnDoorsInsulationEvidence.Clicked += btnDoorsInsulationEvidence_OnButtonClicked;
      objGridContent.Children.Add(btnDoorsInsulationEvidence, 1, intRow);
      intRow += 2;

      // ROW: Separator
      objBoxView = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
      objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

      objStackLayoutContent = new StackLayout
      {
        Children = { objGridContent },
        Orientation = StackOrientation.Vertical,
        HorizontalOptions = LayoutOptions.Fill,
        VerticalOptions = LayoutOptions.Fill,
        BackgroundColor = UserInterface.objColorGrid
      };
      // CreateDetailPage combines the sub-header and the content stack into the view that becomes
      // this page's Content.
      Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);

      bInitialized = false;
      GetData();
      bInitialized = true;

      this.SizeChanged += Page_SizeChanged;
      this.IsBusy = false;
    }

    protected void EnableControls(bool bEnabled)
    {
      // Delegates enabling or disabling of controls to the master page.
      UserInterface.MasterPage.EnableControls(bEnabled);
    }

    protected void GetData()
    {
      // Replaces all three entity fields through the ref arguments with the module's current data.
      UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);

      // Numbers are stored as their ToString text, and SetData later parses them back with
      // Convert, so these control texts must stay numeric for the save to succeed.
      btnPercentDraughtStripped.Text = objEntity2.PercentDraughtStripped.ToString();
      btnNoOfDoors.Text = objEntity2.NoOfDoors.ToString();
      entUninsulatedDoorsUValue.Text = objEntity2.UninsulatedDoorsUValue.ToString();
      btnNoOfInsulatedDoors.Text = objEntity2.NoOfInsulatedDoors.ToString();
      entInsulatedDoorsUValue.Text = objEntity2.InsulatedDoorsUValue.ToString();
      btnDoorsInsulationEvidence.Text = objEntity2.DoorsInsulationEvidence;

      // Brings the loaded values into line with the page's rules: the insulated count is capped at
      // the total, and the insulated U-value and evidence controls are enabled or disabled to
      // match the insulated count.
      Callback_NoOfDoors();
      Callback_NoOfInsulatedDoors();
    }

    /// <summary>
    /// Set All Data
    /// </summary>
    public void SetData()
    {
      if (bInitialized)
      {
        objEntity2.PercentDraughtStripped = Convert.ToInt32(btnPercentDraughtStripped.Text);
        objEntity2.NoOfDoors = Convert.ToInt32(btnNoOfDoors.Text);
        objEntity2.UninsulatedDoorsUValue = Convert.ToDouble(entUninsulatedDoorsUValue.Text);
        objEntity2.NoOfInsulatedDoors = Convert.ToInt32(btnNoOfInsulatedDoors.Text);
        objEntity2.InsulatedDoorsUValue = Convert.ToDouble(entInsulatedDoorsUValue.Text);
        objEntity2.DoorsInsulationEvidence = btnDoorsInsulationEvidence.Text;

        // Set data
        UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
      }
    }


    /// <summary>
    /// Validate Data
    /// </summary>
    protected void ValidateData()
    {
      if (bInitialized)
      {
        // Saves first so that the master page's validation for the doors page index sees the
        // values currently shown.
        SetData();
        UserInterface.EnergyMasterPage.ValidateData(Core.Modules.RdSAP_994.intPageIndex_Doors, false, true);
      }
    }

    public void LargeText_Clicked(bool bLargeText)
    {
      double dblFontSizeMediumLabel;
      double dblFontSizeMediumButton;
      double dblFontSizeMediumEntry;
      int intHeight;

      // Large text uses font size 18 and a control height of 46, while normal text uses 14 and 38;
      // labels, buttons and entries all get the same size.
      if (bLargeText)
      {
        dblFontSizeMediumLabel = 18;
        dblFontSizeMediumButton = 18;
        dblFontSizeMediumEntry = 18;
        intHeight = 46;
      }
      else
      {
        dblFontSizeMediumLabel = 14;
        dblFontSizeMediumButton = 14;
        dblFontSizeMediumEntry = 14;
        intHeight = 38;
      }

      lblSubTitle1.FontSize= dblFontSizeMediumLabel;
      lblPercentDraughtStripped.FontSize = dblFontSizeMediumLabel;
      lblSubTitle2.FontSize = dblFontSizeMediumLabel;
      lblNoOfDoors.FontSize = dblFontSizeMediumLabel;
      lblUninsulatedDoorsUValue.FontSize = dblFontSizeMediumLabel;
      lblSubTitle3.FontSize = dblFontSizeMediumLabel;
      lblNoOfInsulatedDoors.FontSize = dblFontSizeMediumLabel;
      lblInsulatedDoorsUValue.FontSize = dblFontSizeMediumLabel;
      lblDoorsInsulationEvidence.FontSize = dblFontSizeMediumLabel;
      btnPercentDraughtStripped.FontSize = dblFontSizeMediumButton;
      btnPercentDraughtStripped25.FontSize = dblFontSizeMediumButton;
      btnPercentDraughtStripped50.FontSize = dblFontSizeMediumButton;
      btnPercentDraughtStripped75.FontSize = dblFontSizeMediumButton;
      btnPercentDraughtStripped100.FontSize = dblFontSizeMediumButton;
      btnNoOfDoors.FontSize = dblFontSizeMediumButton;
      entUninsulatedDoorsUValue.FontSize = dblFontSizeMediumEntry;
      btnNoOfInsulatedDoors.FontSize = dblFontSizeMediumButton;
      btnNoOfInsulatedDoorsDefault.FontSize = dblFontSizeMediumButton;
      entInsulatedDoorsUValue.FontSize = dblFontSizeMediumEntry;
      btnDoorsInsulationEvidence.FontSize = dblFontSizeMediumButton;

      btnPercentDraughtStripped.HeightRequest = intHeight;
      btnPercentDraughtStripped25.HeightRequest = intHeight;
      btnPercentDraughtStripped50.HeightRequest = intHeight;
      btnPercentDraughtStripped75.HeightRequest = intHeight;
      btnPercentDraughtStripped100.HeightRequest = intHeight;
      btnNoOfDoors.HeightRequest = intHeight;
      entUninsulatedDoorsUValue.HeightRequest = intHeight;
      btnNoOfInsulatedDoors.HeightRequest = intHeight;
      btnNoOfInsulatedDoorsDefault.HeightRequest = intHeight;
      entInsulatedDoorsUValue.HeightRequest = intHeight;
      btnDoorsInsulationEvidence.HeightRequest = intHeight;
    }

    protected void btnPercentDraughtStripped_OnButtonClicked(object sender, System.EventArgs e)
    {
      // The button is passed by ref so the popup can act on it directly; the title string becomes
      // the popup's heading.
      UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_PercentDraughtStripped, ref btnPercentDraughtStripped, "Percentage of Windows and Doors Draught Proofed", PopupWidth.Normal, false, PopupAnimationType.None);
    }

    protected void btnPercentDraughtStripped25_OnButtonClicked(object sender, System.EventArgs e)
    {
      // Each quick pick writes the percentage as plain digits, so SetData can parse it, and then
      // ValidateData saves and re-validates.
      btnPercentDraughtStripped.Text = "25";
      ValidateData();
    }

    protected void btnPercentDraughtStripped50_OnButtonClicked(object sender, System.EventArgs e)
    {
      btnPercentDraughtStripped.Text = "50";
      ValidateData();
    }

    protected void btnPercentDraughtStripped75_OnButtonClicked(object sender, System.EventArgs e)
    {
      btnPercentDraughtStripped.Text = "75";
      ValidateData();
    }

    protected void btnPercentDraughtStripped100_OnButtonClicked(object sender, System.EventArgs e)
    {
      btnPercentDraughtStripped.Text = "100";
      ValidateData();
    }

    protected void btnNoOfDoors_OnButtonClicked(object sender, System.EventArgs e)
    {
      UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_NoOfDoors, ref btnNoOfDoors, "Number of External Doors", PopupWidth.Normal, false, PopupAnimationType.None);
    }

    protected void btnNoOfDoorsDefault1_OnButtonClicked(object sender, System.EventArgs e)
    {
      // Sets the total to 1 and validates; Callback_NoOfDoors is not called on this path.
      btnNoOfDoors.Text = "1";
      ValidateData();
    }

    protected void btnNoOfDoorsDefault2_OnButtonClicked(object sender, System.EventArgs e)
    {
      // Sets the total to 2 and validates; Callback_NoOfDoors is not called on this path.
      btnNoOfDoors.Text = "2";
      ValidateData();
    }

    protected void btnNoOfInsulatedDoors_OnButtonClicked(object sender, System.EventArgs e)
    {
      UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_NoOfInsulatedDoors, ref btnNoOfInsulatedDoors, "Number of Insulated External Doors", PopupWidth.Normal, false, PopupAnimationType.None);
    }

    protected void btnNoOfInsulatedDoorsDefault_OnButtonClicked(object sender, System.EventArgs e)
    {
      // Copies the total count, then runs the callback so the U-value and evidence controls are
      // enabled when that count is non-zero, and finally saves and validates.
      btnNoOfInsulatedDoors.Text = btnNoOfDoors.Text;
      Callback_NoOfInsulatedDoors();
      ValidateData();
    }

    protected void entInsulatedDoorsUValue_Focused(object sender, System.EventArgs e)
    {
      // Passes the entry by ref, so the calculator works on this control, with the
      // Energy_InsulatedDoorsUValue calculator type.
      UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entInsulatedDoorsUValue, CalculatorType.Energy_InsulatedDoorsUValue, false);
    }

    protected void btnDoorsInsulationEvidence_OnButtonClicked(object sender, System.EventArgs e)
    {
      UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_DoorsInsulationEvidence, ref btnDoorsInsulationEvidence, "Insulation Evidence", PopupWidth.Normal, false, PopupAnimationType.None);
    }

    public void Callback_PercentDraughtStripped()
    {
      // Only saves; the chosen percentage is already in the button's text.
      SetData();
    }

    public void Callback_NoOfDoors()
    {
      // Caps the insulated count at the total: with 1 door and 2 insulated, the insulated count
      // becomes "1", while 2 insulated out of 3 is left unchanged.
      if (Convert.ToInt32(btnNoOfInsulatedDoors.Text) > Convert.ToInt32(btnNoOfDoors.Text))
      {
        btnNoOfInsulatedDoors.Text = btnNoOfDoors.Text;
      }
      SetData();
      // Clears the error marker on the door-count label once a count is chosen.
      UserInterface.LabelEx_RemoveError(ref lblNoOfDoors);
    }

    public void Callback_NoOfInsulatedDoors()
    {
      // An exact "0" text means there are no insulated doors: the U-value is forced to "0" and the
      // evidence to "Not Applicable", and both controls are disabled.
      if (btnNoOfInsulatedDoors.Text == "0")
      {
        lblInsulatedDoorsUValue.IsEnabled = false;
        entInsulatedDoorsUValue.IsEnabled = false;
        entInsulatedDoorsUValue.Text = "0";

        lblDoorsInsulationEvidence.IsEnabled = false;
        btnDoorsInsulationEvidence.IsEnabled = false;
        btnDoorsInsulationEvidence.Text = "Not Applicable";
      }
      else
      {
        lblInsulatedDoorsUValue.IsEnabled = true;
        entInsulatedDoorsUValue.IsEnabled = true;

        lblDoorsInsulationEvidence.IsEnabled = true;
        btnDoorsInsulationEvidence.IsEnabled = true;
        // When the count goes from zero to non-zero, the "Not Applicable" placeholder becomes
        // "(NOT RECORDED)" so that evidence has to be picked; an evidence value already chosen is
        // kept.
        if (btnDoorsInsulationEvidence.Text == @"Not Applicable")
        {
          btnDoorsInsulationEvidence.Text = "(NOT RECORDED)";
        }

      }
      // Saves the forced or kept values; during GetData this is a no-op because bInitialized is
      // false.
      SetData();
    }

    public void Callback_entInsulatedDoorsUValue()
    {
      // Runs only once the calculator popup has closed, so values are not clamped while they are
      // still being typed.
      if (!UserInterface.EnergyMasterPage.IsCalculatorActive())
      {
        var dblValue = Convert.ToDouble(entInsulatedDoorsUValue.Text);
        // Clamps the entered value to the range 0.01 to 3: for example 0 becomes 0.01, 4.5 becomes
        // 3, and 1.2 is left unchanged. The clamped text is written back before saving.
        if (dblValue < 0.01)
        {
          dblValue = 0.01;
        }
        else if (dblValue > 3)
        {
          dblValue = 3;
        }
        entInsulatedDoorsUValue.Text = dblValue.ToString();
        SetData();

        // The label's error marker is removed only if the module accepts the clamped value;
        // otherwise it stays.
        if (Core.Modules.RdSAP_994.IsDoorsUValueValid(dblValue))
        {
          UserInterface.LabelEx_RemoveError(ref lblInsulatedDoorsUValue);
        }
      }
    }

    public void Callback_DoorsInsulationEvidence()
    {
      // Saves the chosen evidence and clears the error marker on its label.
      SetData();
      UserInterface.LabelEx_RemoveError(ref lblDoorsInsulationEvidence);
    }
  }
}
