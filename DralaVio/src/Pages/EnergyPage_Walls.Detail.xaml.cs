/*
 * Builds and runs an editing page for the wall details of one building part: a main wall, a party
 * wall and an alternative wall, each shown as rows of labelled buttons, switches and numeric
 * entries in a two-column grid laid out in code. GetData pulls three entity objects from
 * UserInterface.Module_RdSAP_994 and copies the field group chosen by the master page's walls part
 * index into the controls. SetData copies the controls back into the same group and returns the
 * entities to the module. After loading, most edits follow one path: write the controls back with
 * SetData, run a *Changed method that enables, disables or resets dependent controls and clamps
 * numbers, and in several cases ask the master page to validate. The *Changed methods share state
 * through SetWall, which points a set of underscore alias fields and two strings at one wall's
 * controls. The bInitialized flag keeps the switch handlers, SetData and RemoveError inert while
 * GetData pushes stored values into the controls.
 */
using System;
using Xamarin.Forms;
using DralaVio.Common;
using DralaVio.Core.Modules;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_Walls : ContentPage
    {
        private const string strClassName = "EnergyPage_Walls.Detail.xaml.cs";
        //
        // Private
        //
        private bool bInitialized;
        /// <summary>
        /// Next free grid row while the constructor places controls. Each field row advances it by
        /// one, and a jump of two leaves an empty spacer row before and after each separator. It is
        /// not read after construction.
        /// </summary>
        private int intRow;
        /// <summary>
        /// Construction text of the wall last passed to SetWall, or "(NOT RECORDED)" if that wall's
        /// construction alias is null. The *Changed methods compare it against literal option names
        /// right after calling SetWall.
        /// </summary>
        private string strWallConstruction;
        /// <summary>
        /// Insulation text of the wall last passed to SetWall. For the party wall, which has no
        /// insulation button, SetWall sets it to "(NOT RECORDED)".
        /// </summary>
        private string strWallInsulation;

        // Layout
        StackLayout objStackLayoutContent = null;
        /// <summary>
        /// Created hidden and handed by reference to the master page's CreateDetailPage together
        /// with objStackLayoutContent; nothing on this page adds children to it.
        /// </summary>
        Grid objGridSubHeader = new Grid { IsVisible = false };
        /// <summary>
        /// Holds every row of the page. The constructor defines 39 rows and two columns, then
        /// places all labels, inputs, shading and separators in it by row index.
        /// </summary>
        Grid objGridContent = null;

        // Common
        Xamarin.Forms.Label lblSubTitle1;

        /// <summary>
        /// Main wall controls follow. Each input has a LabelEx beside it whose IsEnabled is
        /// switched together with the input and whose error marker RemoveError clears; the labels
        /// are public and the inputs private.
        /// </summary>
        public LabelEx lblWallConstructionMain;
        private ButtonEx btnWallConstructionMain;
        /// <summary>
        /// Inline shortcut drawn inside the same grid cell as btnWallConstructionMain. Its text
        /// starts as RdSAP_994.WallConstructionMain_Default, and a click copies that text into the
        /// main construction button.
        /// </summary>
        private ButtonEx btnWallConstructionMainDefault;

        public LabelEx lblWallInsulationMain;
        private ButtonEx btnWallInsulationMain;
        private ButtonEx btnWallInsulationMainDefault;

        public LabelEx lblWallUValueKnownMain;
        /// <summary>
        /// Off by default. When on, WallUValueKnownChanged enables the U-value entry and its
        /// evidence button and disables the insulation thickness button.
        /// </summary>
        private Xamarin.Forms.Switch swWallUValueKnownMain;

        public LabelEx lblWallInsulationThicknessMain;
        private ButtonEx btnWallInsulationThicknessMain;
        /// <summary>
        /// Shortcut that writes the literal "Unknown" into the insulation thickness button. It is
        /// enabled and disabled in step with that button, and exists for the main wall only.
        /// </summary>
        private ButtonEx btnWallInsulationThicknessMainDefault;

        public LabelEx lblWallInsulationEvidenceMain;
        private ButtonEx btnWallInsulationEvidenceMain;
        /// <summary>
        /// Shortcut that writes the literal "Observed" into the insulation evidence button, enabled
        /// and disabled in step with it.
        /// </summary>
        private ButtonEx btnWallInsulationEvidenceMainDefault;

        public LabelEx lblWallUValueMain;
        /// <summary>
        /// Numeric entry created disabled. Focusing it opens the master page's calculator popup for
        /// this entry, and WallUValueChanged clamps its value to the range 0.01 to 2.5 when the
        /// U-value is known.
        /// </summary>
        private EntryEx entWallUValueMain;

        public LabelEx lblWallUValueEvidenceMain;
        private ButtonEx btnWallUValueEvidenceMain;

        public LabelEx lblWallThicknessKnownMain;
        /// <summary>
        /// Gates the wall thickness entry: WallThicknessKnownChanged enables the entry only while
        /// this switch is on.
        /// </summary>
        private Xamarin.Forms.Switch swWallThicknessKnownMain;

        public LabelEx lblWallThicknessMain;
        /// <summary>
        /// Wall thickness in metres; WallThicknessChanged clamps it to 0.05 to 1.5 while the
        /// thickness-known switch is on.
        /// </summary>
        private EntryEx entWallThicknessMain;

        public LabelEx lblWallDryLiningPresentMain;
        /// <summary>
        /// Enabled only for stone or solid brick walls whose insulation is As Built or Unknown; in
        /// other cases it is disabled and turned off.
        /// </summary>
        private Xamarin.Forms.Switch swWallDryLiningPresentMain;

        // Common
        Xamarin.Forms.Label lblSubTitle2;

        /// <summary>
        /// Party wall controls. Only construction, U-value known, U-value and U-value evidence
        /// exist, so SetWall leaves the insulation, thickness and dry lining aliases null for this
        /// wall type.
        /// </summary>
        public LabelEx lblPartyWallConstruction;
        private ButtonEx btnPartyWallConstruction;
        /// <summary>
        /// Shortcut whose text starts as RdSAP_994.PartyWallConstruction_Default. A click copies it
        /// into btnPartyWallConstruction and runs Callback_PartyWallConstruction.
        /// </summary>
        private ButtonEx btnPartyWallConstructionDefault;

        public LabelEx lblPartyWallUValueKnown;
        /// <summary>
        /// Enabled only when RdSAP_994.IsPartyWallRequired accepts the party wall construction;
        /// otherwise PartyWallConstructionChanged turns it off and disables it.
        /// </summary>
        private Xamarin.Forms.Switch swPartyWallUValueKnown;

        public LabelEx lblPartyWallUValue;
        /// <summary>
        /// Clamped to 0.01 to 2.5 by PartyWallUValueChanged. PartyWallUValueKnownChanged resets it
        /// to "0" when the construction does not require a party wall.
        /// </summary>
        private EntryEx entPartyWallUValue;

        public LabelEx lblPartyWallUValueEvidence;
        private ButtonEx btnPartyWallUValueEvidence;

        // Common
        Xamarin.Forms.Label lblSubTitle3;

        /// <summary>
        /// Alternative wall controls mirror the main wall set without any default buttons. They add
        /// the sheltered switch, the notice and the area entry, which only the alternative wall
        /// has.
        /// </summary>
        public LabelEx lblWallConstructionAlt;
        private ButtonEx btnWallConstructionAlt;

        public LabelEx lblWallInsulationAlt;
        private ButtonEx btnWallInsulationAlt;

        public LabelEx lblWallUValueKnownAlt;
        private Xamarin.Forms.Switch swWallUValueKnownAlt;

        public LabelEx lblWallInsulationThicknessAlt;
        private ButtonEx btnWallInsulationThicknessAlt;

        public LabelEx lblWallInsulationEvidenceAlt;
        private ButtonEx btnWallInsulationEvidenceAlt;

        public LabelEx lblWallUValueAlt;
        private EntryEx entWallUValueAlt;

        public LabelEx lblWallUValueEvidenceAlt;
        private ButtonEx btnWallUValueEvidenceAlt;

        public LabelEx lblWallThicknessKnownAlt;
        private Xamarin.Forms.Switch swWallThicknessKnownAlt;

        public LabelEx lblWallThicknessAlt;
        private EntryEx entWallThicknessAlt;

        public LabelEx lblWallDryLiningPresentAlt;
        private Xamarin.Forms.Switch swWallDryLiningPresentAlt;

        public LabelEx lblWallShelteredAlt;
        /// <summary>
        /// Enabled only for a flat or maisonette whose block corridor type is "Unheated Corridor".
        /// When it is on, WallShelteredAltChanged disables the area entry.
        /// </summary>
        private Xamarin.Forms.Switch swWallShelteredAlt;

        /// <summary>
        /// Status-coloured notice row spanning both columns. Its IsEnabled is set together with the
        /// sheltered switch's.
        /// </summary>
        private LabelEx lblNotice;

        public LabelEx lblWallAreaAlt;
        /// <summary>
        /// Alternative wall area. Focusing it opens the calculator, and Callback_entWallAreaAlt
        /// parses it before saving.
        /// </summary>
        private EntryEx entWallAreaAlt;

        // -------------
        // Class Methods
        // -------------

        // Temporary
        private LabelEx _lblWallConstruction;
        /// <summary>
        /// Together with _lblWallConstruction above, these underscore fields are aliases that
        /// SetWall points at one wall's controls. This lets the *Changed methods share one body for
        /// the main, party and alternative walls. An alias is null where that wall type has no such
        /// control.
        /// </summary>
        private ButtonEx _btnWallConstruction;
        private LabelEx _lblWallInsulation;
        private ButtonEx _btnWallInsulation;
        private LabelEx _lblWallUValueKnown;
        private Switch _swWallUValueKnown;
        private LabelEx _lblWallInsulationThickness;
        private ButtonEx _btnWallInsulationThickness;
        private LabelEx _lblWallInsulationEvidence;
        private ButtonEx _btnWallInsulationEvidence;
        private LabelEx _lblWallUValue;
        private EntryEx _entWallUValue;
        private LabelEx _lblWallUValueEvidence;
        private ButtonEx _btnWallUValueEvidence;
        private LabelEx _lblWallThicknessKnown;
        private Switch _swWallThicknessKnown;
        private LabelEx _lblWallThickness;
        private EntryEx _entWallThickness;
        private LabelEx _lblWallDryLiningPresent;
        private Switch _swWallDryLiningPresent;
        /// <summary>
        /// The sheltered and area aliases are set only for the alternative wall and are null for
        /// the main and party walls. Only code handling the alternative wall may use them.
        /// </summary>
        private LabelEx _lblWallSheltered;
        private Switch _swWallSheltered;
        private LabelEx _lblWallArea;
        private EntryEx _entWallArea;

        // Entity classes
        Access.Entities.EntityRdSAPData_994_1 objEntity1;
        /// <summary>
        /// Loaded by GetData and handed back by SetData together with the other two entities; this
        /// page reads and writes none of its fields.
        /// </summary>
        Access.Entities.EntityRdSAPData_994_2 objEntity2;
        /// <summary>
        /// Source of BlockCorridorType, which gates the sheltered switch, and of the per-floor
        /// party wall lengths that PartyWallConstructionChanged zeroes.
        /// </summary>
        Access.Entities.EntityRdSAPData_994_3 objEntity3;

        //
        // Override
        //
        public void OnAppearing_Execute()
        {
            // Calls only the base class OnAppearing and skips this page's override, so it does not
            // register the page on UserInterface.
            base.OnAppearing();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Publishes this instance so code outside the page can reach it while it is shown, for
            // example to call the public Callback_ methods. OnDisappearing clears the reference
            // again.
            UserInterface.EnergyDetailPage_Walls = this;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Saves before the static reference is cleared. SetData does nothing if loading never
            // finished, because bInitialized is still false then.
            SetData();
            UserInterface.EnergyDetailPage_Walls = null;
            // Forces a full garbage collection once the page has been detached.
            GC.Collect();
        }

        /// <summary>
        /// On every size change, resizes the main construction, main insulation and party
        /// construction buttons and the two alternative construction and insulation buttons. Other
        /// action buttons keep the fixed widths they were created with.
        /// </summary>
        private void Page_SizeChanged(object sender, EventArgs e)
        {
            double dblWidthMain = 0.0;
            double dblWidthAlt = 0.0;
            // Landscape uses the narrower widths: main 295 and alternative 470, which match the
            // widths passed at construction. Portrait adds 65 to each, giving 360 and 535.
            if (UserInterface.IsOrientationLandscape())
            {
                dblWidthAlt = 470.0;
                dblWidthMain = 295.0;
            }
            else
            {
                dblWidthAlt = 535.0;
                dblWidthMain = 360.0;
            }
            btnWallConstructionMain.WidthRequest = dblWidthMain;
            btnWallInsulationMain.WidthRequest = dblWidthMain;
            btnPartyWallConstruction.WidthRequest = dblWidthMain;
            btnWallConstructionAlt.WidthRequest = dblWidthAlt;
            btnWallInsulationAlt.WidthRequest = dblWidthAlt;
        }

        //
        // Constructor
        //
        public Energy_Detail_Walls()
        {
            // Loads the XAML part. Everything visible is then built in code below and replaces
            // Content.
            InitializeComponent();
            // Kept busy until the grid is built, the data is loaded and the SizeChanged handler is
            // attached.
            IsBusy = true;

            Padding = new Thickness(0, 0, 0, 0);

            // Add content to the grid
            // -----------------------

            objGridContent = new Grid { VerticalOptions = LayoutOptions.Fill, HorizontalOptions = LayoutOptions.Fill };
            // Row heights follow the content placed later by index. Most field rows are Auto, and
            // most switch rows and the notice row are 44. The 5-3-5 triples at rows 11-13, 19-21
            // and 36-38 put a 3-unit separator between two spacer rows. Adding or moving a control
            // means keeping this list and the intRow steps in agreement.
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = 44 });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = 44 });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = 44 });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = 5 });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = 3 });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = 5 });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = 44 });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = 5 });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = 3 });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = 5 });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = 44 });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = 44 });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = 44 });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = 44 });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = 5 });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = 3 });
            objGridContent.RowDefinitions.Add(new RowDefinition { Height = 5 });
            // Column 0 is a fixed 210-wide label column. Column 1 takes the remaining width and
            // holds the inputs and their inline default buttons.
            objGridContent.ColumnDefinitions.Add(new ColumnDefinition { Width = 210 });
            objGridContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            objGridContent.BackgroundColor = UserInterface.objColorGrid;
            objGridContent.RowSpacing = 5;
            objGridContent.ColumnSpacing = 5;
            objGridContent.Padding = new Thickness(0, 0, 0, 0);
            objGridContent.Margin = new Thickness(10, 10, 10, 10);
            intRow = 0;

            // Main Wall Details
            // -----------------
            lblSubTitle1 = UserInterface.CreateLabelSubHeader("Main Wall Details");
            // Columns 0 to 2 and rows intRow to intRow+1 make the sub-header span both columns of
            // a single row.
            objGridContent.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1);
            intRow++;

            lblWallConstructionMain = UserInterface.CreateLabelEx("Construction Type :");
            lblWallConstructionMain.Name = "Construction Type - Main Wall";
            lblWallConstructionMain.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallConstructionMain, 0, intRow);
            // Action buttons start as "(NOT RECORDED)" and GetData replaces the text. The *Changed
            // methods treat this text, like "Not Applicable", as meaning no construction has been
            // chosen.
            btnWallConstructionMain = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295.0);
            btnWallConstructionMain.Capitals = "false";
            btnWallConstructionMain.Clicked += btnWallConstructionMain_OnButtonClicked;
            objGridContent.Children.Add(btnWallConstructionMain, 1, intRow);
            // Added to the same cell as the action button but with HorizontalOptions End, so it
            // sits on top of the right-hand part of that cell.
            btnWallConstructionMainDefault = UserInterface.CreateButtonInline(RdSAP_994.WallConstructionMain_Default, true, 170.0);
            btnWallConstructionMainDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
            btnWallConstructionMainDefault.Capitals = "false";
            btnWallConstructionMainDefault.HorizontalOptions = LayoutOptions.End;
            btnWallConstructionMainDefault.Clicked += btnWallConstructionMainDefault_OnButtonClicked;
            objGridContent.Children.Add(btnWallConstructionMainDefault, 1, intRow);
            intRow++;

            // Shading is added to the row before its label and input, so it draws beneath them;
            // roughly every other field row gets it.
            BoxView boxView = UserInterface.CreateShading();
            objGridContent.Children.Add(boxView, 0, 2, intRow, intRow + 1);

            lblWallInsulationMain = UserInterface.CreateLabelEx("Insulation Type :");
            lblWallInsulationMain.Name = "Insulation Type - Main Wall";
            lblWallInsulationMain.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallInsulationMain, 0, intRow);
            btnWallInsulationMain = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295.0);
            btnWallInsulationMain.Capitals = "false";
            btnWallInsulationMain.Clicked += btnWallInsulationMain_OnButtonClicked;
            objGridContent.Children.Add(btnWallInsulationMain, 1, intRow);
            btnWallInsulationMainDefault = UserInterface.CreateButtonInline(RdSAP_994.WallInsulationMain_Default, true, 170.0);
            btnWallInsulationMainDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
            btnWallInsulationMainDefault.Capitals = "false";
            btnWallInsulationMainDefault.HorizontalOptions = LayoutOptions.End;
            btnWallInsulationMainDefault.Clicked += btnWallInsulationMainDefault_OnButtonClicked;
            objGridContent.Children.Add(btnWallInsulationMainDefault, 1, intRow);
            intRow++;

            lblWallUValueKnownMain = UserInterface.CreateLabelEx("U-Value Known :");
            lblWallUValueKnownMain.Name = "U-Value Known - Main Wall";
            lblWallUValueKnownMain.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallUValueKnownMain, 0, intRow);
            // Switches start off. The Toggled handlers are attached here but ignore events until
            // bInitialized is true.
            swWallUValueKnownMain = UserInterface.CreateSwitch(false);
            swWallUValueKnownMain.VerticalOptions = LayoutOptions.Center;
            swWallUValueKnownMain.Toggled += swWallUValueKnownMain_Toggled;
            objGridContent.Children.Add(swWallUValueKnownMain, 1, intRow);
            intRow++;

            boxView = UserInterface.CreateShading();
            objGridContent.Children.Add(boxView, 0, 2, intRow, intRow + 1);

            lblWallInsulationThicknessMain = UserInterface.CreateLabelEx("Insulation Thickness :");
            lblWallInsulationThicknessMain.Name = "Insulation Thickness - Main Wall";
            lblWallInsulationThicknessMain.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallInsulationThicknessMain, 0, intRow);
            btnWallInsulationThicknessMain = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200.0);
            btnWallInsulationThicknessMain.Capitals = "false";
            btnWallInsulationThicknessMain.Clicked += btnWallInsulationThicknessMain_OnButtonClicked;
            objGridContent.Children.Add(btnWallInsulationThicknessMain, 1, intRow);
            // Unlike the construction and insulation shortcuts, this text is a literal, and the
            // button uses a different background colour from those shortcuts.
            btnWallInsulationThicknessMainDefault = UserInterface.CreateButtonInline("Unknown", true, 170.0);
            btnWallInsulationThicknessMainDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnWallInsulationThicknessMainDefault.Capitals = "false";
            btnWallInsulationThicknessMainDefault.HorizontalOptions = LayoutOptions.End;
            btnWallInsulationThicknessMainDefault.Clicked += btnWallInsulationThicknessMainDefault_OnButtonClicked;
            objGridContent.Children.Add(btnWallInsulationThicknessMainDefault, 1, intRow);
            intRow++;

            lblWallInsulationEvidenceMain = UserInterface.CreateLabelEx("Insulation Evidence :");
            lblWallInsulationEvidenceMain.Name = "Insulation Evidence - Main Wall";
            lblWallInsulationEvidenceMain.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallInsulationEvidenceMain, 0, intRow);
            btnWallInsulationEvidenceMain = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200.0);
            btnWallInsulationEvidenceMain.Capitals = "false";
            btnWallInsulationEvidenceMain.Clicked += btnWallInsulationEvidenceMain_OnButtonClicked;
            objGridContent.Children.Add(btnWallInsulationEvidenceMain, 1, intRow);
            btnWallInsulationEvidenceMainDefault = UserInterface.CreateButtonInline("Observed", true, 170.0);
            btnWallInsulationEvidenceMainDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnWallInsulationEvidenceMainDefault.Capitals = "false";
            btnWallInsulationEvidenceMainDefault.HorizontalOptions = LayoutOptions.End;
            btnWallInsulationEvidenceMainDefault.Clicked += btnWallInsulationEvidenceMainDefault_OnButtonClicked;
            objGridContent.Children.Add(btnWallInsulationEvidenceMainDefault, 1, intRow);
            intRow++;

            boxView = UserInterface.CreateShading();
            objGridContent.Children.Add(boxView, 0, 2, intRow, intRow + 1);

            lblWallUValueMain = UserInterface.CreateLabelEx("U-Value (W/m²K) :");
            lblWallUValueMain.Name = "U-Value (W/m²K) - Main Wall";
            lblWallUValueMain.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallUValueMain, 0, intRow);
            // Numeric entries start disabled and are enabled only by the *Changed rules.
            entWallUValueMain = UserInterface.CreateEntryNumeric(200.0);
            entWallUValueMain.IsEnabled = false;
            entWallUValueMain.Focused += entWallUValueMain_Focused;
            objGridContent.Children.Add(entWallUValueMain, 1, intRow);
            intRow++;

            lblWallUValueEvidenceMain = UserInterface.CreateLabelEx("U-Value Evidence :");
            lblWallUValueEvidenceMain.Name = "U-Value Evidence - Main Wall";
            lblWallUValueEvidenceMain.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallUValueEvidenceMain, 0, intRow);
            btnWallUValueEvidenceMain = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200.0);
            btnWallUValueEvidenceMain.Capitals = "false";
            btnWallUValueEvidenceMain.Clicked += btnWallUValueEvidenceMain_OnButtonClicked;
            objGridContent.Children.Add(btnWallUValueEvidenceMain, 1, intRow);
            intRow++;

            boxView = UserInterface.CreateShading();
            objGridContent.Children.Add(boxView, 0, 2, intRow, intRow + 1);

            lblWallThicknessKnownMain = UserInterface.CreateLabelEx("Wall Thickness Known :");
            lblWallThicknessKnownMain.Name = "Wall Thickness Known - Main Wall";
            lblWallThicknessKnownMain.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallThicknessKnownMain, 0, intRow);
            swWallThicknessKnownMain = UserInterface.CreateSwitch(false);
            swWallThicknessKnownMain.VerticalOptions = LayoutOptions.Center;
            swWallThicknessKnownMain.Toggled += swWallThicknessKnownMain_Toggled;
            objGridContent.Children.Add(swWallThicknessKnownMain, 1, intRow);
            intRow++;

            lblWallThicknessMain = UserInterface.CreateLabelEx("Wall Thickness (m) :");
            lblWallThicknessMain.Name = "Wall Thickness (m) - Main Wall";
            lblWallThicknessMain.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallThicknessMain, 0, intRow);
            entWallThicknessMain = UserInterface.CreateEntryNumeric(200.0);
            entWallThicknessMain.IsEnabled = false;
            entWallThicknessMain.Focused += entWallThicknessMain_Focused;
            objGridContent.Children.Add(entWallThicknessMain, 1, intRow);
            intRow++;

            boxView = UserInterface.CreateShading();
            objGridContent.Children.Add(boxView, 0, 2, intRow, intRow + 1);

            lblWallDryLiningPresentMain = UserInterface.CreateLabelEx("Dry Lining/Lath and Plaster Present :");
            lblWallDryLiningPresentMain.Name = "Dry Lining/Lath and Plaster Present - Main Wall";
            lblWallDryLiningPresentMain.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallDryLiningPresentMain, 0, intRow);
            swWallDryLiningPresentMain = UserInterface.CreateSwitch(false);
            swWallDryLiningPresentMain.VerticalOptions = LayoutOptions.Center;
            swWallDryLiningPresentMain.Toggled += swWallDryLiningPresentMain_Toggled;
            objGridContent.Children.Add(swWallDryLiningPresentMain, 1, intRow);
            // Skips one row so row 11 stays an empty 5-unit spacer above the separator.
            intRow = intRow + 2;

            Xamarin.Forms.BoxView boxSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(boxSeparator, 0, 2, intRow, intRow + 1);
            // Skips the spacer row after the separator, so the party wall sub-header lands in row
            // 14.
            intRow = intRow + 2;

            // Party Wall Details
            // ------------------

            lblSubTitle2 = UserInterface.CreateLabelSubHeader("Party Wall Details");
            objGridContent.Children.Add(lblSubTitle2, 0, 2, intRow, intRow + 1);
            intRow++;

            lblPartyWallConstruction = UserInterface.CreateLabelEx("Construction Type :");
            lblPartyWallConstruction.Name = "Construction Type - Party Wall";
            lblPartyWallConstruction.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblPartyWallConstruction, 0, intRow);
            btnPartyWallConstruction = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295.0);
            btnPartyWallConstruction.Capitals = "false";
            btnPartyWallConstruction.Clicked += btnPartyWallConstruction_OnButtonClicked;
            objGridContent.Children.Add(btnPartyWallConstruction, 1, intRow);
            btnPartyWallConstructionDefault = UserInterface.CreateButtonInline(RdSAP_994.PartyWallConstruction_Default, true, 170.0);
            btnPartyWallConstructionDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
            btnPartyWallConstructionDefault.Capitals = "false";
            btnPartyWallConstructionDefault.HorizontalOptions = LayoutOptions.End;
            btnPartyWallConstructionDefault.Clicked += btnPartyWallConstructionDefault_OnButtonClicked;
            objGridContent.Children.Add(btnPartyWallConstructionDefault, 1, intRow);
            intRow++;

            boxView = UserInterface.CreateShading();
            objGridContent.Children.Add(boxView, 0, 2, intRow, intRow + 1);

            lblPartyWallUValueKnown = UserInterface.CreateLabelEx("U-Value Known :");
            lblPartyWallUValueKnown.Name = "U-Value Known - Party Wall";
            lblPartyWallUValueKnown.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblPartyWallUValueKnown, 0, intRow);
            swPartyWallUValueKnown = UserInterface.CreateSwitch(false);
            swPartyWallUValueKnown.VerticalOptions = LayoutOptions.Center;
            swPartyWallUValueKnown.Toggled += swPartyWallUValueKnown_Toggled;
            objGridContent.Children.Add(swPartyWallUValueKnown, 1, intRow);
            intRow++;

            lblPartyWallUValue = UserInterface.CreateLabelEx("U-Value (W/m²K) :");
            lblPartyWallUValue.Name = "U-Value (W/m²K) - Party Wall";
            lblPartyWallUValue.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblPartyWallUValue, 0, intRow);
            entPartyWallUValue = UserInterface.CreateEntryNumeric(200.0);
            entPartyWallUValue.IsEnabled = false;
            entPartyWallUValue.Focused += entPartyWallUValue_Focused;
            objGridContent.Children.Add(entPartyWallUValue, 1, intRow);
            intRow++;

            boxView = UserInterface.CreateShading();
            objGridContent.Children.Add(boxView, 0, 2, intRow, intRow + 1);

            lblPartyWallUValueEvidence = UserInterface.CreateLabelEx("U-Value Evidence :");
            lblPartyWallUValueEvidence.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblPartyWallUValueEvidence, 0, intRow);
            btnPartyWallUValueEvidence = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200.0);
            btnPartyWallUValueEvidence.Capitals = "false";
            btnPartyWallUValueEvidence.Clicked += btnPartyWallUValueEvidence_OnButtonClicked;
            objGridContent.Children.Add(btnPartyWallUValueEvidence, 1, intRow);
            // Skips spacer row 19, so the separator goes in row 20 and the next sub-header in row
            // 22.
            intRow = intRow + 2;

            boxSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(boxSeparator, 0, 2, intRow, intRow + 1);
            intRow = intRow + 2;

            // Alternative Wall Details
            // ------------------------

            lblSubTitle3 = UserInterface.CreateLabelSubHeader("Alternative Wall Details");
            objGridContent.Children.Add(lblSubTitle3, 0, 2, intRow, intRow + 1);
            intRow++;

            lblWallConstructionAlt = UserInterface.CreateLabelEx("Construction Type :");
            lblWallConstructionAlt.Name = "Construction Type - Alternative Wall";
            lblWallConstructionAlt.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallConstructionAlt, 0, intRow);
            // The alternative construction and insulation buttons use the wider 470 width; no
            // default button shares their cell.
            btnWallConstructionAlt = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470.0);
            btnWallConstructionAlt.Capitals = "false";
            btnWallConstructionAlt.Clicked += btnWallConstructionAlt_OnButtonClicked;
            objGridContent.Children.Add(btnWallConstructionAlt, 1, intRow);
            intRow++;

            boxView = UserInterface.CreateShading();
            objGridContent.Children.Add(boxView, 0, 2, intRow, intRow + 1);

            lblWallInsulationAlt = UserInterface.CreateLabelEx("Insulation Type :");
            lblWallInsulationAlt.Name = "Insulation Type - Alternative Wall";
            lblWallInsulationAlt.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallInsulationAlt, 0, intRow);
            btnWallInsulationAlt = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470.0);
            btnWallInsulationAlt.Capitals = "false";
            btnWallInsulationAlt.Clicked += btnWallInsulationAlt_OnButtonClicked;
            objGridContent.Children.Add(btnWallInsulationAlt, 1, intRow);
            intRow++;

            lblWallUValueKnownAlt = UserInterface.CreateLabelEx("U-Value Known :");
            lblWallUValueKnownAlt.Name = "U-Value Known - Alternative Wall";
            lblWallUValueKnownAlt.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallUValueKnownAlt, 0, intRow);
            swWallUValueKnownAlt = UserInterface.CreateSwitch(false);
            swWallUValueKnownAlt.VerticalOptions = LayoutOptions.Center;
            swWallUValueKnownAlt.Toggled += swWallUValueKnownAlt_Toggled;
            objGridContent.Children.Add(swWallUValueKnownAlt, 1, intRow);
            intRow++;

            boxView = UserInterface.CreateShading();
            objGridContent.Children.Add(boxView, 0, 2, intRow, intRow + 1);

            lblWallInsulationThicknessAlt = UserInterface.CreateLabelEx("Insulation Thickness :");
            lblWallInsulationThicknessAlt.Name = "Insulation Thickness - Alternative Wall";
            lblWallInsulationThicknessAlt.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallInsulationThicknessAlt, 0, intRow);
            btnWallInsulationThicknessAlt = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200.0);
            btnWallInsulationThicknessAlt.Capitals = "false";
            btnWallInsulationThicknessAlt.Clicked += btnWallInsulationThicknessAlt_OnButtonClicked;
            objGridContent.Children.Add(btnWallInsulationThicknessAlt, 1, intRow);
            intRow++;

            lblWallInsulationEvidenceAlt = UserInterface.CreateLabelEx("Insulation Evidence :");
            lblWallInsulationEvidenceAlt.Name = "Insulation Evidence - Alternative Wall";
            lblWallInsulationEvidenceAlt.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallInsulationEvidenceAlt, 0, intRow);
            btnWallInsulationEvidenceAlt = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200.0);
            btnWallInsulationEvidenceAlt.Capitals = "false";
            btnWallInsulationEvidenceAlt.Clicked += btnWallInsulationEvidenceAlt_OnButtonClicked;
            objGridContent.Children.Add(btnWallInsulationEvidenceAlt, 1, intRow);
            intRow++;

            boxView = UserInterface.CreateShading();
            objGridContent.Children.Add(boxView, 0, 2, intRow, intRow + 1);

            lblWallUValueAlt = UserInterface.CreateLabelEx("U-Value (W/m²K) :");
            lblWallUValueAlt.Name = "U-Value (W/m²K) - Alternative Wall";
            lblWallUValueAlt.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallUValueAlt, 0, intRow);
            entWallUValueAlt = UserInterface.CreateEntryNumeric(200.0);
            entWallUValueAlt.IsEnabled = false;
            entWallUValueAlt.Focused += entWallUValueAlt_Focused;
            objGridContent.Children.Add(entWallUValueAlt, 1, intRow);
            intRow++;

            lblWallUValueEvidenceAlt = UserInterface.CreateLabelEx("U-Value Evidence :");
            lblWallUValueEvidenceAlt.Name = "U-Value Evidence - Alternative Wall";
            lblWallUValueEvidenceAlt.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallUValueEvidenceAlt, 0, intRow);
            btnWallUValueEvidenceAlt = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200.0);
            btnWallUValueEvidenceAlt.Capitals = "false";
            btnWallUValueEvidenceAlt.Clicked += btnWallUValueEvidenceAlt_OnButtonClicked;
            objGridContent.Children.Add(btnWallUValueEvidenceAlt, 1, intRow);
            intRow++;

            boxView = UserInterface.CreateShading();
            objGridContent.Children.Add(boxView, 0, 2, intRow, intRow + 1);

            lblWallThicknessKnownAlt = UserInterface.CreateLabelEx("Wall Thickness Known :");
            lblWallThicknessKnownAlt.Name = "Wall Thickness Known - Alternative Wall";
            lblWallThicknessKnownAlt.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallThicknessKnownAlt, 0, intRow);
            swWallThicknessKnownAlt = UserInterface.CreateSwitch(false);
            swWallThicknessKnownAlt.VerticalOptions = LayoutOptions.Center;
            swWallThicknessKnownAlt.Toggled += swWallThicknessKnownAlt_Toggled;
            objGridContent.Children.Add(swWallThicknessKnownAlt, 1, intRow);
            intRow++;

            lblWallThicknessAlt = UserInterface.CreateLabelEx("Wall Thickness (m) :");
            lblWallThicknessAlt.Name = "Wall Thickness (m) - Alternative Wall";
            lblWallThicknessAlt.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallThicknessAlt, 0, intRow);
            entWallThicknessAlt = UserInterface.CreateEntryNumeric(200.0);
            entWallThicknessAlt.IsEnabled = false;
            entWallThicknessAlt.Focused += entWallThicknessAlt_Focused;
            objGridContent.Children.Add(entWallThicknessAlt, 1, intRow);
            intRow++;

            boxView = UserInterface.CreateShading();
            objGridContent.Children.Add(boxView, 0, 2, intRow, intRow + 1);

            lblWallDryLiningPresentAlt = UserInterface.CreateLabelEx("Dry Lining/Lath and Plaster Present :");
            lblWallDryLiningPresentAlt.Name = "Dry Lining/Lath and Plaster Present - Alternative Wall";
            lblWallDryLiningPresentAlt.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallDryLiningPresentAlt, 0, intRow);
            swWallDryLiningPresentAlt = UserInterface.CreateSwitch(false);
            swWallDryLiningPresentAlt.VerticalOptions = LayoutOptions.Center;
            swWallDryLiningPresentAlt.Toggled += swWallDryLiningPresentAlt_Toggled;
            objGridContent.Children.Add(swWallDryLiningPresentAlt, 1, intRow);
            intRow++;

            lblWallShelteredAlt = UserInterface.CreateLabelEx("Sheltered Wall Present :");
            lblWallShelteredAlt.Name = "Sheltered Wall Present - Alternative Wall";
            lblWallShelteredAlt.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallShelteredAlt, 0, intRow);
            swWallShelteredAlt = UserInterface.CreateSwitch(false);
            swWallShelteredAlt.VerticalOptions = LayoutOptions.Center;
            swWallShelteredAlt.Toggled += swWallShelteredAlt_Toggled;
            objGridContent.Children.Add(swWallShelteredAlt, 1, intRow);
            intRow++;

            // Status shading and the notice label both span the two columns of one row, with the
            // notice drawn over the shading.
            boxView = UserInterface.CreateShading(UserInterface.objColorBgStatus);
            objGridContent.Children.Add(boxView, 0, 2, intRow, intRow + 1);
            lblNotice = UserInterface.CreateLabelEx("*NOTE: The alternative wall is sheltered only when it is between the dwelling and an unheated corridor or stairwell (flats and maisonettes only).", true);
            lblNotice.TextColor = UserInterface.objColorFgStatus;
            objGridContent.Children.Add(lblNotice, 0, 2, intRow, intRow + 1);
            intRow++;

            boxView = UserInterface.CreateShading();
            objGridContent.Children.Add(boxView, 0, 2, intRow, intRow + 1);

            lblWallAreaAlt = UserInterface.CreateLabelEx("Area (m²) :");
            lblWallAreaAlt.Name = "Sheltered Wall Area (m²) - Alternative Wall";
            lblWallAreaAlt.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblWallAreaAlt, 0, intRow);
            entWallAreaAlt = UserInterface.CreateEntryNumeric(200.0);
            entWallAreaAlt.IsEnabled = false;
            entWallAreaAlt.Focused += entWallAreaAlt_Focused;
            objGridContent.Children.Add(entWallAreaAlt, 1, intRow);
            // Skips spacer row 36, so the last separator lands in row 37 and row 38 stays empty.
            intRow = intRow + 2;

            boxSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(boxSeparator, 0, 2, intRow, intRow + 1);

            // Add the sub-header and content grids to the stack layout
            // --------------------------------------------------------

            objStackLayoutContent = new StackLayout
            {
                Children =
                        {
                        objGridContent
                        },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid
            };

            // Add the stack layout to the page content
            // ----------------------------------------

            Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent);

            // Get Data
            // --------

            bInitialized = false;
            // Fills the controls from the stored entities. GetData manages bInitialized itself and
            // ends with ValidateData, which saves and validates because the flag is true by then.
            GetData();

            // Highlight all inputs where they are invalid
            // -------------------------------------------

            HighlightInputs();
            // Sets again the flag that GetData already left true, so the toggle handlers react to
            // the user from here on.
            bInitialized = true;

            // Handle Events
            // -------------

            SizeChanged += new EventHandler(Page_SizeChanged);

            IsBusy = false;
        }

        // ---------------
        // Class Functions
        // ---------------

        //
        // EnableControls - Enable All Controls
        // ------------------------------------
        protected void EnableControls(bool bEnabled)
        {

        }

        //
        // HighlightInputs - Highlight all inputs where they are invalid
        // -------------------------------------------------------------
        public void HighlightInputs(bool bChangePartyWallConstruction = true, bool bChangeWallUValueAlt = true)
        {

        }

        //
        // GetData - Loads data from database and assigns values to controls on screen
        // ---------------------------------------------------------------------------
        public void GetData()
        {
            // Set first so that changing IsToggled below, which raises Toggled, cannot reach
            // SetData through the switch handlers while some controls still hold old values.
            bInitialized = false;
            // Fills all three entities by reference from the module. The page then works on these
            // objects until SetData hands them back.
            UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);
            int intPartIndex;

            // Load Data for visible index
            intPartIndex = UserInterface.EnergyMasterPage.intPartIndex_Walls;
            // One local per control, filled from whichever field group the part index selects, so
            // the control assignments below are written once for all groups.
            string strPartWallConstruction;
            string strPartWallInsulation;
            bool blnPartWallUValueKnown;
            string strPartWallInsulationThickness;
            string strPartWallInsulationEvidence;
            double dblPartWallUValue;
            string strPartWallUValueEvidence;
            bool blnPartWallThicknessKnown;
            double dblPartWallThickness;
            bool blnPartWallDryLiningPresent;
            string strPartPartyWallConstruction;
            bool blnPartPartyWallUValueKnown;
            double dblPartPartyWallUValue;
            string strPartPartyWallUValueEvidence;
            string strPartWallConstructionAlt;
            string strPartWallInsulationAlt;
            bool blnPartWallUValueKnownAlt;
            string strPartWallInsulationThicknessAlt;
            string strPartWallInsulationEvidenceAlt;
            double dblPartWallUValueAlt;
            string strPartWallUValueEvidenceAlt;
            bool blnPartWallThicknessKnownAlt;
            double dblPartWallThicknessAlt;
            bool blnPartWallDryLiningPresentAlt;
            bool blnPartWallShelteredAlt;
            double dblPartWallAreaAlt;

            // Part index 2 reads the Extension fields, 3 the Extension2 fields, 4 Extension3 and 5
            // Extension4. Any other value, including 0 and 1, reads the Main and plain Alt fields.
            // For example, index 3 loads WallConstructionExtension2 into the main construction
            // button and WallConstructionExtension2Alt into the alternative one. SetData uses the
            // same mapping.
            if (intPartIndex == 2)
            {
                strPartWallConstruction = objEntity1.WallConstructionExtension;
                strPartWallInsulation = objEntity1.WallInsulationExtension;
                blnPartWallUValueKnown = objEntity1.WallUValueKnownExtension;
                strPartWallInsulationThickness = objEntity1.WallInsulationThicknessExtension;
                strPartWallInsulationEvidence = objEntity1.WallInsulationEvidenceExtension;
                dblPartWallUValue = objEntity1.WallUValueExtension;
                strPartWallUValueEvidence = objEntity1.WallUValueEvidenceExtension;
                blnPartWallThicknessKnown = objEntity1.WallThicknessKnownExtension;
                dblPartWallThickness = objEntity1.WallThicknessExtension;
                blnPartWallDryLiningPresent = objEntity1.WallDryLiningPresentExtension;
                strPartPartyWallConstruction = objEntity1.PartyWallConstructionExtension;
                blnPartPartyWallUValueKnown = objEntity1.PartyWallUValueKnownExtension;
                dblPartPartyWallUValue = objEntity1.PartyWallUValueExtension;
                strPartPartyWallUValueEvidence = objEntity1.PartyWallUValueEvidenceExtension;
                strPartWallConstructionAlt = objEntity1.WallConstructionExtensionAlt;
                strPartWallInsulationAlt = objEntity1.WallInsulationExtensionAlt;
                blnPartWallUValueKnownAlt = objEntity1.WallUValueKnownExtensionAlt;
                strPartWallInsulationThicknessAlt = objEntity1.WallInsulationThicknessExtensionAlt;
                strPartWallInsulationEvidenceAlt = objEntity1.WallInsulationEvidenceExtensionAlt;
                dblPartWallUValueAlt = objEntity1.WallUValueExtensionAlt;
                strPartWallUValueEvidenceAlt = objEntity1.WallUValueEvidenceExtensionAlt;
                blnPartWallThicknessKnownAlt = objEntity1.WallThicknessKnownExtensionAlt;
                dblPartWallThicknessAlt = objEntity1.WallThicknessExtensionAlt;
                blnPartWallDryLiningPresentAlt = objEntity1.WallDryLiningPresentExtensionAlt;
                blnPartWallShelteredAlt = objEntity1.WallShelteredExtensionAlt;
                dblPartWallAreaAlt = objEntity1.WallAreaExtensionAlt;
            }
            else if (intPartIndex == 3)
            {
                strPartWallConstruction = objEntity1.WallConstructionExtension2;
                strPartWallInsulation = objEntity1.WallInsulationExtension2;
                blnPartWallUValueKnown = objEntity1.WallUValueKnownExtension2;
                strPartWallInsulationThickness = objEntity1.WallInsulationThicknessExtension2;
                strPartWallInsulationEvidence = objEntity1.WallInsulationEvidenceExtension2;
                dblPartWallUValue = objEntity1.WallUValueExtension2;
                strPartWallUValueEvidence = objEntity1.WallUValueEvidenceExtension2;
                blnPartWallThicknessKnown = objEntity1.WallThicknessKnownExtension2;
                dblPartWallThickness = objEntity1.WallThicknessExtension2;
                blnPartWallDryLiningPresent = objEntity1.WallDryLiningPresentExtension2;
                strPartPartyWallConstruction = objEntity1.PartyWallConstructionExtension2;
                blnPartPartyWallUValueKnown = objEntity1.PartyWallUValueKnownExtension2;
                dblPartPartyWallUValue = objEntity1.PartyWallUValueExtension2;
                strPartPartyWallUValueEvidence = objEntity1.PartyWallUValueEvidenceExtension2;
                strPartWallConstructionAlt = objEntity1.WallConstructionExtension2Alt;
                strPartWallInsulationAlt = objEntity1.WallInsulationExtension2Alt;
                blnPartWallUValueKnownAlt = objEntity1.WallUValueKnownExtension2Alt;
                strPartWallInsulationThicknessAlt = objEntity1.WallInsulationThicknessExtension2Alt;
                strPartWallInsulationEvidenceAlt = objEntity1.WallInsulationEvidenceExtension2Alt;
                dblPartWallUValueAlt = objEntity1.WallUValueExtension2Alt;
                strPartWallUValueEvidenceAlt = objEntity1.WallUValueEvidenceExtension2Alt;
                blnPartWallThicknessKnownAlt = objEntity1.WallThicknessKnownExtension2Alt;
                dblPartWallThicknessAlt = objEntity1.WallThicknessExtension2Alt;
                blnPartWallDryLiningPresentAlt = objEntity1.WallDryLiningPresentExtension2Alt;
                blnPartWallShelteredAlt = objEntity1.WallShelteredExtension2Alt;
                dblPartWallAreaAlt = objEntity1.WallAreaExtension2Alt;
            }
            else if (intPartIndex == 4)
            {
                strPartWallConstruction = objEntity1.WallConstructionExtension3;
                strPartWallInsulation = objEntity1.WallInsulationExtension3;
                blnPartWallUValueKnown = objEntity1.WallUValueKnownExtension3;
                strPartWallInsulationThickness = objEntity1.WallInsulationThicknessExtension3;
                strPartWallInsulationEvidence = objEntity1.WallInsulationEvidenceExtension3;
                dblPartWallUValue = objEntity1.WallUValueExtension3;
                strPartWallUValueEvidence = objEntity1.WallUValueEvidenceExtension3;
                blnPartWallThicknessKnown = objEntity1.WallThicknessKnownExtension3;
                dblPartWallThickness = objEntity1.WallThicknessExtension3;
                blnPartWallDryLiningPresent = objEntity1.WallDryLiningPresentExtension3;
                strPartPartyWallConstruction = objEntity1.PartyWallConstructionExtension3;
                blnPartPartyWallUValueKnown = objEntity1.PartyWallUValueKnownExtension3;
                dblPartPartyWallUValue = objEntity1.PartyWallUValueExtension3;
                strPartPartyWallUValueEvidence = objEntity1.PartyWallUValueEvidenceExtension3;
                strPartWallConstructionAlt = objEntity1.WallConstructionExtension3Alt;
                strPartWallInsulationAlt = objEntity1.WallInsulationExtension3Alt;
                blnPartWallUValueKnownAlt = objEntity1.WallUValueKnownExtension3Alt;
                strPartWallInsulationThicknessAlt = objEntity1.WallInsulationThicknessExtension3Alt;
                strPartWallInsulationEvidenceAlt = objEntity1.WallInsulationEvidenceExtension3Alt;
                dblPartWallUValueAlt = objEntity1.WallUValueExtension3Alt;
                strPartWallUValueEvidenceAlt = objEntity1.WallUValueEvidenceExtension3Alt;
                blnPartWallThicknessKnownAlt = objEntity1.WallThicknessKnownExtension3Alt;
                dblPartWallThicknessAlt = objEntity1.WallThicknessExtension3Alt;
                blnPartWallDryLiningPresentAlt = objEntity1.WallDryLiningPresentExtension3Alt;
                blnPartWallShelteredAlt = objEntity1.WallShelteredExtension3Alt;
                dblPartWallAreaAlt = objEntity1.WallAreaExtension3Alt;
            }
            else if (intPartIndex == 5)
            {
                strPartWallConstruction = objEntity1.WallConstructionExtension4;
                strPartWallInsulation = objEntity1.WallInsulationExtension4;
                blnPartWallUValueKnown = objEntity1.WallUValueKnownExtension4;
                strPartWallInsulationThickness = objEntity1.WallInsulationThicknessExtension4;
                strPartWallInsulationEvidence = objEntity1.WallInsulationEvidenceExtension4;
                dblPartWallUValue = objEntity1.WallUValueExtension4;
                strPartWallUValueEvidence = objEntity1.WallUValueEvidenceExtension4;
                blnPartWallThicknessKnown = objEntity1.WallThicknessKnownExtension4;
                dblPartWallThickness = objEntity1.WallThicknessExtension4;
                blnPartWallDryLiningPresent = objEntity1.WallDryLiningPresentExtension4;
                strPartPartyWallConstruction = objEntity1.PartyWallConstructionExtension4;
                blnPartPartyWallUValueKnown = objEntity1.PartyWallUValueKnownExtension4;
                dblPartPartyWallUValue = objEntity1.PartyWallUValueExtension4;
                strPartPartyWallUValueEvidence = objEntity1.PartyWallUValueEvidenceExtension4;
                strPartWallConstructionAlt = objEntity1.WallConstructionExtension4Alt;
                strPartWallInsulationAlt = objEntity1.WallInsulationExtension4Alt;
                blnPartWallUValueKnownAlt = objEntity1.WallUValueKnownExtension4Alt;
                strPartWallInsulationThicknessAlt = objEntity1.WallInsulationThicknessExtension4Alt;
                strPartWallInsulationEvidenceAlt = objEntity1.WallInsulationEvidenceExtension4Alt;
                dblPartWallUValueAlt = objEntity1.WallUValueExtension4Alt;
                strPartWallUValueEvidenceAlt = objEntity1.WallUValueEvidenceExtension4Alt;
                blnPartWallThicknessKnownAlt = objEntity1.WallThicknessKnownExtension4Alt;
                dblPartWallThicknessAlt = objEntity1.WallThicknessExtension4Alt;
                blnPartWallDryLiningPresentAlt = objEntity1.WallDryLiningPresentExtension4Alt;
                blnPartWallShelteredAlt = objEntity1.WallShelteredExtension4Alt;
                dblPartWallAreaAlt = objEntity1.WallAreaExtension4Alt;
            }
            else
            {
                strPartWallConstruction = objEntity1.WallConstructionMain;
                strPartWallInsulation = objEntity1.WallInsulationMain;
                blnPartWallUValueKnown = objEntity1.WallUValueKnownMain;
                strPartWallInsulationThickness = objEntity1.WallInsulationThicknessMain;
                strPartWallInsulationEvidence = objEntity1.WallInsulationEvidenceMain;
                dblPartWallUValue = objEntity1.WallUValueMain;
                strPartWallUValueEvidence = objEntity1.WallUValueEvidenceMain;
                blnPartWallThicknessKnown = objEntity1.WallThicknessKnownMain;
                dblPartWallThickness = objEntity1.WallThicknessMain;
                blnPartWallDryLiningPresent = objEntity1.WallDryLiningPresentMain;
                strPartPartyWallConstruction = objEntity1.PartyWallConstructionMain;
                blnPartPartyWallUValueKnown = objEntity1.PartyWallUValueKnownMain;
                dblPartPartyWallUValue = objEntity1.PartyWallUValueMain;
                strPartPartyWallUValueEvidence = objEntity1.PartyWallUValueEvidenceMain;
                strPartWallConstructionAlt = objEntity1.WallConstructionAlt;
                strPartWallInsulationAlt = objEntity1.WallInsulationAlt;
                blnPartWallUValueKnownAlt = objEntity1.WallUValueKnownAlt;
                strPartWallInsulationThicknessAlt = objEntity1.WallInsulationThicknessAlt;
                strPartWallInsulationEvidenceAlt = objEntity1.WallInsulationEvidenceAlt;
                dblPartWallUValueAlt = objEntity1.WallUValueAlt;
                strPartWallUValueEvidenceAlt = objEntity1.WallUValueEvidenceAlt;
                blnPartWallThicknessKnownAlt = objEntity1.WallThicknessKnownAlt;
                dblPartWallThicknessAlt = objEntity1.WallThicknessAlt;
                blnPartWallDryLiningPresentAlt = objEntity1.WallDryLiningPresentAlt;
                blnPartWallShelteredAlt = objEntity1.WallShelteredAlt;
                dblPartWallAreaAlt = objEntity1.WallAreaAlt;
            }

            // Exceptions
            if (RdSAP_994.IsDwellingTypeParkHome(objEntity1.DwellingType1) == true)
            {
                // For a park home the three construction values are forced whatever is stored, and
                // they reach the entity only when SetData next runs. A stored insulation of "Not
                // Applicable" is turned back into "(NOT RECORDED)", so it has to be chosen again.
                strPartWallConstruction = "Park Home Wall";
                strPartPartyWallConstruction = "Not Applicable";
                strPartWallConstructionAlt = "Not Applicable";
                if (strPartWallInsulation == "Not Applicable")
                {
                    strPartWallInsulation = "(NOT RECORDED)";
                }
            }

            // Main Wall
            btnWallConstructionMain.Text = strPartWallConstruction;
            // Each value is set and then its *Changed method runs, in field order, so the enabling
            // rules see the values loaded so far. Assignments after this call overwrite the resets
            // it makes. With a "Not Applicable" construction, the stored switch states and numbers
            // still appear, while the controls stay disabled.
            WallConstructionChanged(RdSAP_994.WallType.MainWall);

            btnWallInsulationMain.Text = strPartWallInsulation;
            WallInsulationChanged(RdSAP_994.WallType.MainWall);

            swWallUValueKnownMain.IsToggled = blnPartWallUValueKnown;
            WallUValueKnownChanged(RdSAP_994.WallType.MainWall);

            btnWallInsulationThicknessMain.Text = strPartWallInsulationThickness;
            WallInsulationThicknessChanged(RdSAP_994.WallType.MainWall);

            // Evidence buttons have no *Changed method; their text is only loaded.
            btnWallInsulationEvidenceMain.Text = strPartWallInsulationEvidence;

            entWallUValueMain.Text = dblPartWallUValue.ToString();
            // Clamps the loaded U-value when the known switch is on, unless the master page's
            // calculator is open at that moment.
            WallUValueChanged(RdSAP_994.WallType.MainWall);

            btnWallUValueEvidenceMain.Text = strPartWallUValueEvidence;

            swWallThicknessKnownMain.IsToggled = blnPartWallThicknessKnown;
            WallThicknessKnownChanged(RdSAP_994.WallType.MainWall);

            entWallThicknessMain.Text = dblPartWallThickness.ToString();
            WallThicknessChanged(RdSAP_994.WallType.MainWall);

            swWallDryLiningPresentMain.IsToggled = blnPartWallDryLiningPresent;
            WallDryLiningPresentChanged(RdSAP_994.WallType.MainWall);

            // Party Wall
            btnPartyWallConstruction.Text = strPartPartyWallConstruction;
            // Also zeroes the per-floor party wall lengths in objEntity3 when the stored
            // construction for this part needs no party wall. Its closing SetData does nothing
            // here because bInitialized is false.
            PartyWallConstructionChanged();

            swPartyWallUValueKnown.IsToggled = blnPartPartyWallUValueKnown;
            // PartyWallConstructionChanged also fires the switch handler, but that handler ignores
            // calls during loading, so this direct call is what applies the U-value rules at load.
            PartyWallUValueKnownChanged();

            entPartyWallUValue.Text = dblPartPartyWallUValue.ToString();
            // Clamps the loaded party U-value only for a required party wall whose U-value known
            // switch is on.
            PartyWallUValueChanged();

            btnPartyWallUValueEvidence.Text = strPartPartyWallUValueEvidence;

            // Alternative Wall
            btnWallConstructionAlt.Text = strPartWallConstructionAlt;
            // The alternative wall repeats the main wall sequence. WallConstructionChanged for
            // this wall also decides the sheltered switch, the notice and the area entry.
            WallConstructionChanged(RdSAP_994.WallType.AlternativeWall);

            btnWallInsulationAlt.Text = strPartWallInsulationAlt;
            WallInsulationChanged(RdSAP_994.WallType.AlternativeWall);

            swWallUValueKnownAlt.IsToggled = blnPartWallUValueKnownAlt;
            WallUValueKnownChanged(RdSAP_994.WallType.AlternativeWall);

            btnWallInsulationThicknessAlt.Text = strPartWallInsulationThicknessAlt;
            WallInsulationThicknessChanged(RdSAP_994.WallType.AlternativeWall);

            btnWallInsulationEvidenceAlt.Text = strPartWallInsulationEvidenceAlt;

            entWallUValueAlt.Text = dblPartWallUValueAlt.ToString();
            WallUValueChanged(RdSAP_994.WallType.AlternativeWall);

            btnWallUValueEvidenceAlt.Text = strPartWallUValueEvidenceAlt;

            swWallThicknessKnownAlt.IsToggled = blnPartWallThicknessKnownAlt;
            WallThicknessKnownChanged(RdSAP_994.WallType.AlternativeWall);

            entWallThicknessAlt.Text = dblPartWallThicknessAlt.ToString();
            WallThicknessChanged(RdSAP_994.WallType.AlternativeWall);

            swWallDryLiningPresentAlt.IsToggled = blnPartWallDryLiningPresentAlt;
            WallDryLiningPresentChanged(RdSAP_994.WallType.AlternativeWall);

            swWallShelteredAlt.IsToggled = blnPartWallShelteredAlt;
            // Applies the area rule for the loaded sheltered state. The area text that follows
            // gets no change method at load.
            WallShelteredAltChanged();

            entWallAreaAlt.Text = dblPartWallAreaAlt.ToString();

            // Park Home Exceptions
            if (RdSAP_994.IsDwellingTypeParkHome(objEntity1.DwellingType1) == true)
            {
                // Park homes lock every construction control, including the main and party default
                // shortcuts, because the construction values were forced above.
                lblWallConstructionMain.IsEnabled = false;
                btnWallConstructionMain.IsEnabled = false;
                btnWallConstructionMainDefault.IsEnabled = false;
                lblPartyWallConstruction.IsEnabled = false;
                btnPartyWallConstruction.IsEnabled = false;
                btnPartyWallConstructionDefault.IsEnabled = false;
                lblWallConstructionAlt.IsEnabled = false;
                btnWallConstructionAlt.IsEnabled = false;
            }
            else
            {
                // Otherwise the same controls are enabled, so calling GetData again after the
                // dwelling type stops being a park home unlocks them.
                lblWallConstructionMain.IsEnabled = true;
                btnWallConstructionMain.IsEnabled = true;
                btnWallConstructionMainDefault.IsEnabled = true;
                lblPartyWallConstruction.IsEnabled = true;
                btnPartyWallConstruction.IsEnabled = true;
                lblWallConstructionAlt.IsEnabled = true;
                btnWallConstructionAlt.IsEnabled = true;
                btnPartyWallConstructionDefault.IsEnabled = true;
            }

            // Done
            // ----

            bInitialized = true;
            // Runs with bInitialized true, so it writes every control back, including any park
            // home overrides, and asks the master page to validate.
            ValidateData();
        }

        //
        // SetData - Sets corresponding variables in the SAP data class
        // ------------------------------------------------------------
        public void SetData()
        {
            // Writes nothing until loading has finished, so events raised while GetData fills the
            // controls cannot store partial values.
            if (bInitialized == true)
            {
                int intPartIndex;
                // Uses the same part-index mapping as GetData. The index is read again here, so
                // values go to whichever group the master page points at when SetData runs.
                intPartIndex = UserInterface.EnergyMasterPage.intPartIndex_Walls;

                if (intPartIndex == 2)
                {
                    objEntity1.WallConstructionExtension = btnWallConstructionMain.Text;
                    objEntity1.WallInsulationExtension = btnWallInsulationMain.Text;
                    objEntity1.WallUValueKnownExtension = swWallUValueKnownMain.IsToggled;
                    objEntity1.WallInsulationThicknessExtension = btnWallInsulationThicknessMain.Text;
                    objEntity1.WallInsulationEvidenceExtension = btnWallInsulationEvidenceMain.Text;
                    objEntity1.WallUValueExtension = Convert.ToDouble(entWallUValueMain.Text);
                    objEntity1.WallUValueEvidenceExtension = btnWallUValueEvidenceMain.Text;
                    objEntity1.WallThicknessKnownExtension = swWallThicknessKnownMain.IsToggled;
                    objEntity1.WallThicknessExtension = Convert.ToDouble(entWallThicknessMain.Text);
                    objEntity1.WallDryLiningPresentExtension = swWallDryLiningPresentMain.IsToggled;
                    objEntity1.PartyWallConstructionExtension = btnPartyWallConstruction.Text;
                    objEntity1.PartyWallUValueKnownExtension = swPartyWallUValueKnown.IsToggled;
                    objEntity1.PartyWallUValueExtension = Convert.ToDouble(entPartyWallUValue.Text);
                    objEntity1.PartyWallUValueEvidenceExtension = btnPartyWallUValueEvidence.Text;
                    objEntity1.WallConstructionExtensionAlt = btnWallConstructionAlt.Text;
                    objEntity1.WallInsulationExtensionAlt = btnWallInsulationAlt.Text;
                    objEntity1.WallUValueKnownExtensionAlt = swWallUValueKnownAlt.IsToggled;
                    objEntity1.WallInsulationThicknessExtensionAlt = btnWallInsulationThicknessAlt.Text;
                    objEntity1.WallInsulationEvidenceExtensionAlt = btnWallInsulationEvidenceAlt.Text;
                    objEntity1.WallUValueExtensionAlt = Convert.ToDouble(entWallUValueAlt.Text);
                    objEntity1.WallUValueEvidenceExtensionAlt = btnWallUValueEvidenceAlt.Text;
                    objEntity1.WallThicknessKnownExtensionAlt = swWallThicknessKnownAlt.IsToggled;
                    objEntity1.WallThicknessExtensionAlt = Convert.ToDouble(entWallThicknessAlt.Text);
                    objEntity1.WallDryLiningPresentExtensionAlt = swWallDryLiningPresentAlt.IsToggled;
                    objEntity1.WallShelteredExtensionAlt = swWallShelteredAlt.IsToggled;
                    objEntity1.WallAreaExtensionAlt = Convert.ToDouble(entWallAreaAlt.Text);
                }
                else if (intPartIndex == 3)
                {
                    objEntity1.WallConstructionExtension2 = btnWallConstructionMain.Text;
                    objEntity1.WallInsulationExtension2 = btnWallInsulationMain.Text;
                    objEntity1.WallUValueKnownExtension2 = swWallUValueKnownMain.IsToggled;
                    objEntity1.WallInsulationThicknessExtension2 = btnWallInsulationThicknessMain.Text;
                    objEntity1.WallInsulationEvidenceExtension2 = btnWallInsulationEvidenceMain.Text;
                    objEntity1.WallUValueExtension2 = Convert.ToDouble(entWallUValueMain.Text);
                    objEntity1.WallUValueEvidenceExtension2 = btnWallUValueEvidenceMain.Text;
                    objEntity1.WallThicknessKnownExtension2 = swWallThicknessKnownMain.IsToggled;
                    objEntity1.WallThicknessExtension2 = Convert.ToDouble(entWallThicknessMain.Text);
                    objEntity1.WallDryLiningPresentExtension2 = swWallDryLiningPresentMain.IsToggled;
                    objEntity1.PartyWallConstructionExtension2 = btnPartyWallConstruction.Text;
                    objEntity1.PartyWallUValueKnownExtension2 = swPartyWallUValueKnown.IsToggled;
                    objEntity1.PartyWallUValueExtension2 = Convert.ToDouble(entPartyWallUValue.Text);
                    objEntity1.PartyWallUValueEvidenceExtension2 = btnPartyWallUValueEvidence.Text;
                    objEntity1.WallConstructionExtension2Alt = btnWallConstructionAlt.Text;
                    objEntity1.WallInsulationExtension2Alt = btnWallInsulationAlt.Text;
                    objEntity1.WallUValueKnownExtension2Alt = swWallUValueKnownAlt.IsToggled;
                    objEntity1.WallInsulationThicknessExtension2Alt = btnWallInsulationThicknessAlt.Text;
                    objEntity1.WallInsulationEvidenceExtension2Alt = btnWallInsulationEvidenceAlt.Text;
                    objEntity1.WallUValueExtension2Alt = Convert.ToDouble(entWallUValueAlt.Text);
                    objEntity1.WallUValueEvidenceExtension2Alt = btnWallUValueEvidenceAlt.Text;
                    objEntity1.WallThicknessKnownExtension2Alt = swWallThicknessKnownAlt.IsToggled;
                    objEntity1.WallThicknessExtension2Alt = Convert.ToDouble(entWallThicknessAlt.Text);
                    objEntity1.WallDryLiningPresentExtension2Alt = swWallDryLiningPresentAlt.IsToggled;
                    objEntity1.WallShelteredExtension2Alt = swWallShelteredAlt.IsToggled;
                    objEntity1.WallAreaExtension2Alt = Convert.ToDouble(entWallAreaAlt.Text);
                }
                else if (intPartIndex == 4)
                {
                    objEntity1.WallConstructionExtension3 = btnWallConstructionMain.Text;
                    objEntity1.WallInsulationExtension3 = btnWallInsulationMain.Text;
                    objEntity1.WallUValueKnownExtension3 = swWallUValueKnownMain.IsToggled;
                    objEntity1.WallInsulationThicknessExtension3 = btnWallInsulationThicknessMain.Text;
                    objEntity1.WallInsulationEvidenceExtension3 = btnWallInsulationEvidenceMain.Text;
                    objEntity1.WallUValueExtension3 = Convert.ToDouble(entWallUValueMain.Text);
                    objEntity1.WallUValueEvidenceExtension3 = btnWallUValueEvidenceMain.Text;
                    objEntity1.WallThicknessKnownExtension3 = swWallThicknessKnownMain.IsToggled;
                    objEntity1.WallThicknessExtension3 = Convert.ToDouble(entWallThicknessMain.Text);
                    objEntity1.WallDryLiningPresentExtension3 = swWallDryLiningPresentMain.IsToggled;
                    objEntity1.PartyWallConstructionExtension3 = btnPartyWallConstruction.Text;
                    objEntity1.PartyWallUValueKnownExtension3 = swPartyWallUValueKnown.IsToggled;
                    objEntity1.PartyWallUValueExtension3 = Convert.ToDouble(entPartyWallUValue.Text);
                    objEntity1.PartyWallUValueEvidenceExtension3 = btnPartyWallUValueEvidence.Text;
                    objEntity1.WallConstructionExtension3Alt = btnWallConstructionAlt.Text;
                    objEntity1.WallInsulationExtension3Alt = btnWallInsulationAlt.Text;
                    objEntity1.WallUValueKnownExtension3Alt = swWallUValueKnownAlt.IsToggled;
                    objEntity1.WallInsulationThicknessExtension3Alt = btnWallInsulationThicknessAlt.Text;
                    objEntity1.WallInsulationEvidenceExtension3Alt = btnWallInsulationEvidenceAlt.Text;
                    objEntity1.WallUValueExtension3Alt = Convert.ToDouble(entWallUValueAlt.Text);
                    objEntity1.WallUValueEvidenceExtension3Alt = btnWallUValueEvidenceAlt.Text;
                    objEntity1.WallThicknessKnownExtension3Alt = swWallThicknessKnownAlt.IsToggled;
                    objEntity1.WallThicknessExtension3Alt = Convert.ToDouble(entWallThicknessAlt.Text);
                    objEntity1.WallDryLiningPresentExtension3Alt = swWallDryLiningPresentAlt.IsToggled;
                    objEntity1.WallShelteredExtension3Alt = swWallShelteredAlt.IsToggled;
                    objEntity1.WallAreaExtension3Alt = Convert.ToDouble(entWallAreaAlt.Text);
                }
                else if (intPartIndex == 5)
                {
                    objEntity1.WallConstructionExtension4 = btnWallConstructionMain.Text;
                    objEntity1.WallInsulationExtension4 = btnWallInsulationMain.Text;
                    objEntity1.WallUValueKnownExtension4 = swWallUValueKnownMain.IsToggled;
                    objEntity1.WallInsulationThicknessExtension4 = btnWallInsulationThicknessMain.Text;
                    objEntity1.WallInsulationEvidenceExtension4 = btnWallInsulationEvidenceMain.Text;
                    objEntity1.WallUValueExtension4 = Convert.ToDouble(entWallUValueMain.Text);
                    objEntity1.WallUValueEvidenceExtension4 = btnWallUValueEvidenceMain.Text;
                    objEntity1.WallThicknessKnownExtension4 = swWallThicknessKnownMain.IsToggled;
                    objEntity1.WallThicknessExtension4 = Convert.ToDouble(entWallThicknessMain.Text);
                    objEntity1.WallDryLiningPresentExtension4 = swWallDryLiningPresentMain.IsToggled;
                    objEntity1.PartyWallConstructionExtension4 = btnPartyWallConstruction.Text;
                    objEntity1.PartyWallUValueKnownExtension4 = swPartyWallUValueKnown.IsToggled;
                    objEntity1.PartyWallUValueExtension4 = Convert.ToDouble(entPartyWallUValue.Text);
                    objEntity1.PartyWallUValueEvidenceExtension4 = btnPartyWallUValueEvidence.Text;
                    objEntity1.WallConstructionExtension4Alt = btnWallConstructionAlt.Text;
                    objEntity1.WallInsulationExtension4Alt = btnWallInsulationAlt.Text;
                    objEntity1.WallUValueKnownExtension4Alt = swWallUValueKnownAlt.IsToggled;
                    objEntity1.WallInsulationThicknessExtension4Alt = btnWallInsulationThicknessAlt.Text;
                    objEntity1.WallInsulationEvidenceExtension4Alt = btnWallInsulationEvidenceAlt.Text;
                    objEntity1.WallUValueExtension4Alt = Convert.ToDouble(entWallUValueAlt.Text);
                    objEntity1.WallUValueEvidenceExtension4Alt = btnWallUValueEvidenceAlt.Text;
                    objEntity1.WallThicknessKnownExtension4Alt = swWallThicknessKnownAlt.IsToggled;
                    objEntity1.WallThicknessExtension4Alt = Convert.ToDouble(entWallThicknessAlt.Text);
                    objEntity1.WallDryLiningPresentExtension4Alt = swWallDryLiningPresentAlt.IsToggled;
                    objEntity1.WallShelteredExtension4Alt = swWallShelteredAlt.IsToggled;
                    objEntity1.WallAreaExtension4Alt = Convert.ToDouble(entWallAreaAlt.Text);
                }
                else
                {
                    objEntity1.WallConstructionMain = btnWallConstructionMain.Text;
                    objEntity1.WallInsulationMain = btnWallInsulationMain.Text;
                    objEntity1.WallUValueKnownMain = swWallUValueKnownMain.IsToggled;
                    objEntity1.WallInsulationThicknessMain = btnWallInsulationThicknessMain.Text;
                    objEntity1.WallInsulationEvidenceMain = btnWallInsulationEvidenceMain.Text;
                    objEntity1.WallUValueMain = Convert.ToDouble(entWallUValueMain.Text);
                    objEntity1.WallUValueEvidenceMain = btnWallUValueEvidenceMain.Text;
                    objEntity1.WallThicknessKnownMain = swWallThicknessKnownMain.IsToggled;
                    objEntity1.WallThicknessMain = Convert.ToDouble(entWallThicknessMain.Text);
                    objEntity1.WallDryLiningPresentMain = swWallDryLiningPresentMain.IsToggled;
                    objEntity1.PartyWallConstructionMain = btnPartyWallConstruction.Text;
                    objEntity1.PartyWallUValueKnownMain = swPartyWallUValueKnown.IsToggled;
                    objEntity1.PartyWallUValueMain = Convert.ToDouble(entPartyWallUValue.Text);
                    objEntity1.PartyWallUValueEvidenceMain = btnPartyWallUValueEvidence.Text;
                    objEntity1.WallConstructionAlt = btnWallConstructionAlt.Text;
                    objEntity1.WallInsulationAlt = btnWallInsulationAlt.Text;
                    objEntity1.WallUValueKnownAlt = swWallUValueKnownAlt.IsToggled;
                    objEntity1.WallInsulationThicknessAlt = btnWallInsulationThicknessAlt.Text;
                    objEntity1.WallInsulationEvidenceAlt = btnWallInsulationEvidenceAlt.Text;
                    objEntity1.WallUValueAlt = Convert.ToDouble(entWallUValueAlt.Text);
                    objEntity1.WallUValueEvidenceAlt = btnWallUValueEvidenceAlt.Text;
                    objEntity1.WallThicknessKnownAlt = swWallThicknessKnownAlt.IsToggled;
                    objEntity1.WallThicknessAlt = Convert.ToDouble(entWallThicknessAlt.Text);
                    objEntity1.WallDryLiningPresentAlt = swWallDryLiningPresentAlt.IsToggled;
                    objEntity1.WallShelteredAlt = swWallShelteredAlt.IsToggled;
                    objEntity1.WallAreaAlt = Convert.ToDouble(entWallAreaAlt.Text);
                }

                // Hands all three entities back to the module, including objEntity3 changes such
                // as zeroed party wall lengths.
                UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
            }
        }

        //
        // ValidateData - Validates data on the screen to ensure user has entered all required values
        // ------------------------------------------------------------------------------------------
        protected void ValidateData()
        {
            if (bInitialized == true)
            {
                // Saves first so the master page validates the values now on screen.
                SetData();
                UserInterface.EnergyMasterPage.ValidateData(6, false, true);
            }
        }

        //
        // RemoveError - Removes asterisk (*) on the label control to indicate it is does not need input
        // ---------------------------------------------------------------------------------------------
        protected void RemoveError(ref LabelEx lbl)
        {
            // Does nothing before loading finishes. Some change methods call
            // UserInterface.LabelEx_RemoveError directly instead and so clear markers even during
            // loading.
            if (bInitialized == true)
            {
                UserInterface.LabelEx_RemoveError(ref lbl);
            }
        }

        //
        // LargeText_Clicked - called when user changes to/from Large Text button
        // ----------------------------------------------------------------------
        public void LargeText_Clicked(bool bLargeText)
        {
            // Set variables
            // -------------

            double dblFontSize, dblEntryFontSize, dblButtonFontSize;
            int intHeight;

            // Large text uses 18-point fonts and 46-unit control heights; normal text uses 14 and
            // 38. Labels, entries and buttons take separate font variables even though the values
            // are equal.
            if (bLargeText == true)
            {
                dblFontSize = 18.0;
                dblEntryFontSize = 18.0;
                dblButtonFontSize = 18.0;
                intHeight = 46;
            }
            else
            {
                dblFontSize = 14.0;
                dblEntryFontSize = 14.0;
                dblButtonFontSize = 14.0;
                intHeight = 38;
            }

            // Apply large text to controls
            // ----------------------------

            // Font Size
            lblSubTitle1.FontSize = dblFontSize;

            // Every label gets the label size, the sub-headers and the notice included; switches
            // are not touched.
            lblWallConstructionMain.FontSize = dblFontSize;
            lblWallInsulationMain.FontSize = dblFontSize;
            lblWallUValueKnownMain.FontSize = dblFontSize;
            lblWallInsulationThicknessMain.FontSize = dblFontSize;
            lblWallInsulationEvidenceMain.FontSize = dblFontSize;
            lblWallUValueMain.FontSize = dblFontSize;
            lblWallUValueEvidenceMain.FontSize = dblFontSize;
            lblWallThicknessKnownMain.FontSize = dblFontSize;
            lblWallThicknessMain.FontSize = dblFontSize;
            lblWallDryLiningPresentMain.FontSize = dblFontSize;

            lblSubTitle2.FontSize = dblFontSize;

            lblPartyWallConstruction.FontSize = dblFontSize;
            lblPartyWallUValueKnown.FontSize = dblFontSize;
            lblPartyWallUValue.FontSize = dblFontSize;
            lblPartyWallUValueEvidence.FontSize = dblFontSize;

            lblSubTitle3.FontSize = dblFontSize;

            lblWallConstructionAlt.FontSize = dblFontSize;
            lblWallInsulationAlt.FontSize = dblFontSize;
            lblWallUValueKnownAlt.FontSize = dblFontSize;
            lblWallInsulationThicknessAlt.FontSize = dblFontSize;
            lblWallInsulationEvidenceAlt.FontSize = dblFontSize;
            lblWallUValueAlt.FontSize = dblFontSize;
            lblWallUValueEvidenceAlt.FontSize = dblFontSize;
            lblWallThicknessKnownAlt.FontSize = dblFontSize;
            lblWallThicknessAlt.FontSize = dblFontSize;
            lblWallDryLiningPresentAlt.FontSize = dblFontSize;
            lblWallShelteredAlt.FontSize = dblFontSize;
            lblNotice.FontSize = dblFontSize;
            lblWallAreaAlt.FontSize = dblFontSize;

            // Buttons, including the inline default buttons, and entries get their own font sizes.
            btnWallConstructionMain.FontSize = dblButtonFontSize;
            btnWallInsulationMain.FontSize = dblButtonFontSize;
            btnWallInsulationThicknessMain.FontSize = dblButtonFontSize;
            btnWallInsulationEvidenceMain.FontSize = dblButtonFontSize;
            entWallUValueMain.FontSize = dblEntryFontSize;
            btnWallUValueEvidenceMain.FontSize = dblButtonFontSize;
            entWallThicknessMain.FontSize = dblEntryFontSize;
            btnWallConstructionMainDefault.FontSize = dblButtonFontSize;
            btnWallInsulationMainDefault.FontSize = dblButtonFontSize;
            btnWallInsulationThicknessMainDefault.FontSize = dblButtonFontSize;
            btnWallInsulationEvidenceMainDefault.FontSize = dblButtonFontSize;
            btnPartyWallConstruction.FontSize = dblButtonFontSize;
            entPartyWallUValue.FontSize = dblEntryFontSize;
            btnPartyWallUValueEvidence.FontSize = dblButtonFontSize;
            btnPartyWallConstructionDefault.FontSize = dblButtonFontSize;
            btnWallConstructionAlt.FontSize = dblButtonFontSize;
            btnWallInsulationAlt.FontSize = dblButtonFontSize;
            btnWallInsulationThicknessAlt.FontSize = dblButtonFontSize;
            btnWallInsulationEvidenceAlt.FontSize = dblButtonFontSize;
            entWallUValueAlt.FontSize = dblEntryFontSize;
            btnWallUValueEvidenceAlt.FontSize = dblButtonFontSize;
            entWallThicknessAlt.FontSize = dblEntryFontSize;
            entWallAreaAlt.FontSize = dblEntryFontSize;

            // Height
            btnWallConstructionMain.HeightRequest = intHeight;
            // Height requests go to the buttons and entries only; labels and switches are left as
            // they are.
            btnWallInsulationMain.HeightRequest = intHeight;
            btnWallInsulationThicknessMain.HeightRequest = intHeight;
            btnWallInsulationEvidenceMain.HeightRequest = intHeight;
            entWallUValueMain.HeightRequest = intHeight;
            btnWallUValueEvidenceMain.HeightRequest = intHeight;
            entWallThicknessMain.HeightRequest = intHeight;
            btnWallConstructionMainDefault.HeightRequest = intHeight;
            btnWallInsulationMainDefault.HeightRequest = intHeight;
            btnWallInsulationThicknessMainDefault.HeightRequest = intHeight;
            btnWallInsulationEvidenceMainDefault.HeightRequest = intHeight;
            btnPartyWallConstruction.HeightRequest = intHeight;
            entPartyWallUValue.HeightRequest = intHeight;
            btnPartyWallUValueEvidence.HeightRequest = intHeight;
            btnPartyWallConstructionDefault.HeightRequest = intHeight;
            btnWallConstructionAlt.HeightRequest = intHeight;
            btnWallInsulationAlt.HeightRequest = intHeight;
            btnWallInsulationThicknessAlt.HeightRequest = intHeight;
            btnWallInsulationEvidenceAlt.HeightRequest = intHeight;
            entWallUValueAlt.HeightRequest = intHeight;
            btnWallUValueEvidenceAlt.HeightRequest = intHeight;
            entWallThicknessAlt.HeightRequest = intHeight;
            entWallAreaAlt.HeightRequest = intHeight;
        }

        //
        // SetWall - SetWall corresponding wall type controls
        // --------------------------------------------------
        protected void SetWall(RdSAP_994.WallType intWallType)
        {
            // Any value other than MainWall or PartyWall selects the alternative wall's controls.
            // The aliases are shared, so a method must call SetWall for its wall type before using
            // them. Nested calls such as WallConstructionChanged to WallInsulationChanged to
            // WallUValueKnownChanged each call it again with the same type.
            switch (intWallType)
            {
                case RdSAP_994.WallType.MainWall:
                    _lblWallConstruction = lblWallConstructionMain;
                    _btnWallConstruction = btnWallConstructionMain;
                    _lblWallInsulation = lblWallInsulationMain;
                    _btnWallInsulation = btnWallInsulationMain;
                    _lblWallUValueKnown = lblWallUValueKnownMain;
                    _swWallUValueKnown = swWallUValueKnownMain;
                    _lblWallInsulationThickness = lblWallInsulationThicknessMain;
                    _btnWallInsulationThickness = btnWallInsulationThicknessMain;
                    _lblWallInsulationEvidence = lblWallInsulationEvidenceMain;
                    _btnWallInsulationEvidence = btnWallInsulationEvidenceMain;
                    _lblWallUValue = lblWallUValueMain;
                    _entWallUValue = entWallUValueMain;
                    _lblWallUValueEvidence = lblWallUValueEvidenceMain;
                    _btnWallUValueEvidence = btnWallUValueEvidenceMain;
                    _lblWallThicknessKnown = lblWallThicknessKnownMain;
                    _swWallThicknessKnown = swWallThicknessKnownMain;
                    _lblWallThickness = lblWallThicknessMain;
                    _entWallThickness = entWallThicknessMain;
                    _lblWallDryLiningPresent = lblWallDryLiningPresentMain;
                    _swWallDryLiningPresent = swWallDryLiningPresentMain;
                    // The main wall has no sheltered or area controls.
                    _lblWallSheltered = null;
                    _swWallSheltered = null;
                    _lblWallArea = null;
                    _entWallArea = null;
                    break;

                case RdSAP_994.WallType.PartyWall:
                    _lblWallConstruction = lblPartyWallConstruction;
                    _btnWallConstruction = btnPartyWallConstruction;
                    // Null aliases mark the controls the party wall lacks. The party wall methods
                    // use only the construction, U-value known, U-value and evidence aliases.
                    _lblWallInsulation = null;
                    _btnWallInsulation = null;
                    _lblWallUValueKnown = lblPartyWallUValueKnown;
                    _swWallUValueKnown = swPartyWallUValueKnown;
                    _lblWallInsulationThickness = null;
                    _btnWallInsulationThickness = null;
                    _lblWallInsulationEvidence = null;
                    _btnWallInsulationEvidence = null;
                    _lblWallUValue = lblPartyWallUValue;
                    _entWallUValue = entPartyWallUValue;
                    _lblWallUValueEvidence = lblPartyWallUValueEvidence;
                    _btnWallUValueEvidence = btnPartyWallUValueEvidence;
                    _lblWallThicknessKnown = null;
                    _swWallThicknessKnown = null;
                    _lblWallThickness = null;
                    _entWallThickness = null;
                    _lblWallDryLiningPresent = null;
                    _swWallDryLiningPresent = null;
                    _lblWallSheltered = null;
                    _swWallSheltered = null;
                    _lblWallArea = null;
                    _entWallArea = null;
                    break;

                default:
                    _lblWallConstruction = lblWallConstructionAlt;
                    _btnWallConstruction = btnWallConstructionAlt;
                    _lblWallInsulation = lblWallInsulationAlt;
                    _btnWallInsulation = btnWallInsulationAlt;
                    _lblWallUValueKnown = lblWallUValueKnownAlt;
                    _swWallUValueKnown = swWallUValueKnownAlt;
                    _lblWallInsulationThickness = lblWallInsulationThicknessAlt;
                    _btnWallInsulationThickness = btnWallInsulationThicknessAlt;
                    _lblWallInsulationEvidence = lblWallInsulationEvidenceAlt;
                    _btnWallInsulationEvidence = btnWallInsulationEvidenceAlt;
                    _lblWallUValue = lblWallUValueAlt;
                    _entWallUValue = entWallUValueAlt;
                    _lblWallUValueEvidence = lblWallUValueEvidenceAlt;
                    _btnWallUValueEvidence = btnWallUValueEvidenceAlt;
                    _lblWallThicknessKnown = lblWallThicknessKnownAlt;
                    _swWallThicknessKnown = swWallThicknessKnownAlt;
                    _lblWallThickness = lblWallThicknessAlt;
                    _entWallThickness = entWallThicknessAlt;
                    _lblWallDryLiningPresent = lblWallDryLiningPresentAlt;
                    _swWallDryLiningPresent = swWallDryLiningPresentAlt;
                    _lblWallSheltered = lblWallShelteredAlt;
                    _swWallSheltered = swWallShelteredAlt;
                    _lblWallArea = lblWallAreaAlt;
                    _entWallArea = entWallAreaAlt;
                    break;
            }

            // Takes a copy of the construction text so later string checks never see a null alias;
            // a null button counts as "(NOT RECORDED)".
            if (_btnWallConstruction == null)
            {
                strWallConstruction = "(NOT RECORDED)";
            }
            else
            {
                strWallConstruction = _btnWallConstruction.Text;
            }

            // For the party wall this yields "(NOT RECORDED)", since its insulation alias is null.
            if (_btnWallInsulation == null)
            {
                strWallInsulation = "(NOT RECORDED)";
            }
            else
            {
                strWallInsulation = _btnWallInsulation.Text;
            }
        }

        //
        // CalculateWallThickness - calculates wall thickness for current wall type
        // ------------------------------------------------------------------------
        protected void CalculateWallThickness(RdSAP_994.WallType intWallType)
        {
            // Party walls return before SetWall, so the aliases keep pointing at whichever wall
            // was set last.
            if (intWallType == RdSAP_994.WallType.PartyWall) return;

            // Refreshes strWallConstruction for this wall, so the guard below tests its current
            // button text.
            SetWall(intWallType);
            if (General.EqualsString(strWallConstruction, new string[] { "Not Applicable", "(NOT RECORDED)" })) return;

            // Do Nothing
            // ----------
            // At this stage, the UI does not need to calculate wall thickness. We will
            // retain this function in case we decide to calculate wall thickness.
        }

        //
        // CalculateWallUValue - calculates the wall u-value for current wall type
        // -----------------------------------------------------------------------
        protected void CalculateWallUValue(RdSAP_994.WallType intWallType)
        {
            // Uses the same two guards as CalculateWallThickness. For PartyWall it returns before
            // touching the aliases, so the call from PartyWallUValueKnownChanged changes nothing.
            if (intWallType == RdSAP_994.WallType.PartyWall) return;

            SetWall(intWallType);
            if (General.EqualsString(strWallConstruction, new string[] { "Not Applicable", "(NOT RECORDED)" })) return;
        }

        //
        // WallConstructionChanged
        // -----------------------
        protected void WallConstructionChanged(RdSAP_994.WallType intWallType)
        {
            // Party wall construction is handled by PartyWallConstructionChanged instead.
            if (intWallType == RdSAP_994.WallType.PartyWall) return;

            SetWall(intWallType);

            // With no construction chosen ("Not Applicable" or "(NOT RECORDED)") the insulation
            // button is disabled; any other construction enables it.
            if (General.EqualsString(strWallConstruction, new string[] { "Not Applicable", "(NOT RECORDED)" }) == true)
            {
                _lblWallInsulation.IsEnabled = false;
                UserInterface.DisableButton(ref _btnWallInsulation);
            }
            else
            {
                _lblWallInsulation.IsEnabled = true;
                UserInterface.EnableButton(ref _btnWallInsulation);
            }

            // In the no-construction case every dependent input is disabled and reset to a neutral
            // value: switches off and numeric entries "0". The next SetData stores those resets.
            if (General.EqualsString(strWallConstruction, new string[] { "Not Applicable", "(NOT RECORDED)" }) == true)
            {
                _lblWallUValueKnown.IsEnabled = false;
                _swWallUValueKnown.IsEnabled = false;
                // Turning the switch off raises Toggled. After loading, its handler calls SetData
                // and re-enters WallUValueKnownChanged for the same wall, which returns early
                // because no construction is chosen.
                _swWallUValueKnown.IsToggled = false;
                _lblWallInsulationThickness.IsEnabled = false;
                UserInterface.DisableButton(ref _btnWallInsulationThickness);
                // Default shortcuts exist only for the main wall, so they are switched explicitly
                // rather than through an alias.
                if (intWallType == RdSAP_994.WallType.MainWall)
                {
                    btnWallInsulationThicknessMainDefault.IsEnabled = false;
                }
                _lblWallInsulationEvidence.IsEnabled = false;
                UserInterface.DisableButton(ref _btnWallInsulationEvidence);
                if (intWallType == RdSAP_994.WallType.MainWall)
                {
                    btnWallInsulationEvidenceMainDefault.IsEnabled = false;
                }
                _lblWallUValue.IsEnabled = false;
                _entWallUValue.IsEnabled = false;
                _entWallUValue.Text = "0";
                _lblWallUValueEvidence.IsEnabled = false;
                UserInterface.DisableButton(ref _btnWallUValueEvidence);
                _lblWallThicknessKnown.IsEnabled = false;
                _swWallThicknessKnown.IsEnabled = false;
                // This can likewise run the thickness-known handler, which returns early in
                // WallThicknessKnownChanged and then also calls ValidateData.
                _swWallThicknessKnown.IsToggled = false;
                _lblWallThickness.IsEnabled = false;
                _entWallThickness.IsEnabled = false;
                _entWallThickness.Text = "0";
                _lblWallDryLiningPresent.IsEnabled = false;
                _swWallDryLiningPresent.IsEnabled = false;
                _swWallDryLiningPresent.IsToggled = false;
                // The alternative wall also loses its sheltered switch, notice and area entry,
                // with the switch turned off and the area reset to "0".
                if (intWallType == RdSAP_994.WallType.AlternativeWall)
                {
                    lblNotice.IsEnabled = false;
                    lblWallShelteredAlt.IsEnabled = false;
                    swWallShelteredAlt.IsEnabled = false;
                    swWallShelteredAlt.IsToggled = false;
                    lblWallAreaAlt.IsEnabled = false;
                    entWallAreaAlt.IsEnabled = false;
                    entWallAreaAlt.Text = "0";
                }
            }
            else
            {
                // With a construction chosen, everything is first enabled, and the calls that
                // follow narrow this down.
                _lblWallUValueKnown.IsEnabled = true;
                _swWallUValueKnown.IsEnabled = true;
                _lblWallInsulationThickness.IsEnabled = true;
                UserInterface.EnableButton(ref _btnWallInsulationThickness);
                if (intWallType == RdSAP_994.WallType.MainWall)
                {
                    btnWallInsulationThicknessMainDefault.IsEnabled = true;
                }
                _lblWallInsulationEvidence.IsEnabled = true;
                UserInterface.EnableButton(ref _btnWallInsulationEvidence);
                if (intWallType == RdSAP_994.WallType.MainWall)
                {
                    btnWallInsulationEvidenceMainDefault.IsEnabled = true;
                }
                _lblWallUValue.IsEnabled = true;
                _entWallUValue.IsEnabled = true;
                _lblWallUValueEvidence.IsEnabled = true;
                UserInterface.EnableButton(ref _btnWallUValueEvidence);
                _lblWallThicknessKnown.IsEnabled = true;
                _swWallThicknessKnown.IsEnabled = true;
                _lblWallThickness.IsEnabled = true;
                _entWallThickness.IsEnabled = true;
                _lblWallDryLiningPresent.IsEnabled = true;
                _swWallDryLiningPresent.IsEnabled = true;
                if (intWallType == RdSAP_994.WallType.AlternativeWall)
                {
                    // The sheltered switch is offered only for a Flat or Maisonette whose block
                    // corridor type is "Unheated Corridor". For any other dwelling type or
                    // corridor type it is disabled and turned off.
                    if (General.EqualsString(objEntity1.DwellingType1, new string[] { "Flat", "Maisonette" }) == true
                           && objEntity3.BlockCorridorType == "Unheated Corridor"
                           && btnWallConstructionAlt.Text != "Not Applicable")
                    {
                        lblNotice.IsEnabled = true;
                        lblWallShelteredAlt.IsEnabled = true;
                        swWallShelteredAlt.IsEnabled = true;
                    }
                    else
                    {
                        lblNotice.IsEnabled = false;
                        lblWallShelteredAlt.IsEnabled = false;
                        swWallShelteredAlt.IsEnabled = false;
                        swWallShelteredAlt.IsToggled = false;
                    }
                    // Calls the sheltered switch handler directly with a dummy sender. The handler
                    // checks only bInitialized: after loading it saves, re-runs
                    // WallShelteredAltChanged and validates, and during GetData it does nothing.
                    // The true in the event args is not read.
                    swWallShelteredAlt_Toggled(new Object(), new ToggledEventArgs(true));
                    lblWallAreaAlt.IsEnabled = true;
                    entWallAreaAlt.IsEnabled = true;
                }
                // Runs last so the insulation, U-value and thickness rules narrow the blanket
                // enabling above. For example, with the U-value known switch off,
                // WallUValueKnownChanged disables the U-value entry this branch has just enabled.
                WallInsulationChanged(intWallType);
            }
        }

        //
        // WallInsulationChanged
        // ---------------------
        protected void WallInsulationChanged(RdSAP_994.WallType intWallType)
        {
            // The party wall has no insulation controls.
            if (intWallType == RdSAP_994.WallType.PartyWall) return;

            SetWall(intWallType);

            // Nothing is adjusted without a construction; WallConstructionChanged has already
            // disabled these controls.
            if (General.EqualsString(strWallConstruction, new string[] { "Not Applicable", "(NOT RECORDED)" }) == true)
            {
            }
            else
            {
                // A Park Home Wall with External or Internal insulation locks the U-value known
                // switch, and WallUValueKnownChanged forces it on for that case.
                if ((strWallConstruction == "Park Home Wall")
                           && (General.EqualsString(strWallInsulation, new string[] { "External", "Internal" }) == true))
                {
                    _lblWallUValueKnown.IsEnabled = false;
                    _swWallUValueKnown.IsEnabled = false;
                }
                else
                {
                    _lblWallUValueKnown.IsEnabled = true;
                    _swWallUValueKnown.IsEnabled = true;
                }

                // For External, Internal and the two Filled Cavity plus combinations, the
                // thickness button's state is left to WallUValueKnownChanged. For other insulation
                // it is disabled and its error marker cleared. The clearing goes straight to
                // UserInterface, so it happens during loading too.
                if (General.EqualsString(strWallInsulation, new string[] { "External", "Internal", "Filled Cavity plus Internal", "Filled Cavity plus External" }) == true)
                {
                    WallUValueKnownChanged(intWallType);
                }
                else
                {
                    _lblWallInsulationThickness.IsEnabled = false;
                    UserInterface.DisableButton(ref _btnWallInsulationThickness);
                    UserInterface.LabelEx_RemoveError(ref _lblWallInsulationThickness);
                    if (intWallType == RdSAP_994.WallType.MainWall)
                    {
                        btnWallInsulationThicknessMainDefault.IsEnabled = false;
                    }
                }

                // Insulation evidence is enabled for those four types plus plain "Filled Cavity".
                // For example, "Filled Cavity" enables evidence while leaving thickness disabled,
                // and "As Built" disables both.
                if (General.EqualsString(strWallInsulation, new string[] { "Filled Cavity", "External", "Internal", "Filled Cavity plus Internal", "Filled Cavity plus External" }) == true)
                {
                    _lblWallInsulationEvidence.IsEnabled = true;
                    UserInterface.EnableButton(ref _btnWallInsulationEvidence);
                    if (intWallType == RdSAP_994.WallType.MainWall)
                    {
                        btnWallInsulationEvidenceMainDefault.IsEnabled = true;
                    }
                }
                else
                {
                    _lblWallInsulationEvidence.IsEnabled = false;
                    UserInterface.DisableButton(ref _btnWallInsulationEvidence);
                    UserInterface.LabelEx_RemoveError(ref _lblWallInsulationEvidence);
                    if (intWallType == RdSAP_994.WallType.MainWall)
                    {
                        btnWallInsulationEvidenceMainDefault.IsEnabled = false;
                    }
                }

                // Dry lining applies only to stone or solid brick walls that are As Built or of
                // Unknown insulation. For example, Solid Brick with Internal insulation disables
                // the switch and turns it off.
                if (General.EqualsString(strWallConstruction, new string[] { "Stone (Granite or Whinstone)", "Stone (Sandstone or Limestone)", "Solid Brick" }) == true
                        && General.EqualsString(strWallInsulation, new string[] { "As Built", "Unknown" }) == true)
                {
                    _lblWallDryLiningPresent.IsEnabled = true;
                    _swWallDryLiningPresent.IsEnabled = true;
                }
                else
                {
                    _lblWallDryLiningPresent.IsEnabled = false;
                    _swWallDryLiningPresent.IsEnabled = false;
                    _swWallDryLiningPresent.IsToggled = false;
                }

                // WallUValueKnownChanged may already have run above. It decides from the same
                // control state, so the repeat makes the same choices. WallThicknessKnownChanged
                // then sets the thickness entry from its switch.
                WallUValueKnownChanged(intWallType);
                WallThicknessKnownChanged(intWallType);
            }
        }

        //
        // WallUValueKnownChanged
        // ----------------------
        protected void WallUValueKnownChanged(RdSAP_994.WallType intWallType)
        {
            // Skips the party wall, whose U-value switch PartyWallUValueKnownChanged handles.
            if (intWallType == RdSAP_994.WallType.PartyWall) return;

            SetWall(intWallType);

            if (General.EqualsString(strWallConstruction, new string[] { "Not Applicable", "(NOT RECORDED)" }) == true)
            {
                // Do Nothing!
            }
            else
            {
                // For a Park Home Wall with External or Internal insulation the switch is forced
                // on. Changing IsToggled raises Toggled, so after loading the handler saves and
                // re-enters this method once; on re-entry the switch is already on and nothing
                // toggles again.
                if ((strWallConstruction == "Park Home Wall")
                           && (General.EqualsString(strWallInsulation, new string[] { "External", "Internal" }) == true))
                {
                    _swWallUValueKnown.IsToggled = true;
                }

                // Switch off: insulation thickness is offered only when the construction is
                // neither Park Home Wall nor Timber Frame and the insulation is External, Internal
                // or a Filled Cavity plus type. For example, Solid Brick with Internal enables it,
                // and Timber Frame with Internal disables it.
                if (_swWallUValueKnown.IsToggled == false)
                {
                    if (General.EqualsString(strWallConstruction, new string[] { "Park Home Wall", "Timber Frame" }) == false && General.EqualsString(strWallInsulation, new string[] { "External", "Internal", "Filled Cavity plus Internal", "Filled Cavity plus External" }) == true)
                    {
                        _lblWallInsulationThickness.IsEnabled = true;
                        UserInterface.EnableButton(ref _btnWallInsulationThickness);
                        if (intWallType == RdSAP_994.WallType.MainWall)
                        {
                            btnWallInsulationThicknessMainDefault.IsEnabled = true;
                        }
                    }
                    else
                    {
                        _lblWallInsulationThickness.IsEnabled = false;
                        UserInterface.DisableButton(ref _btnWallInsulationThickness);
                        if (intWallType == RdSAP_994.WallType.MainWall)
                        {
                            btnWallInsulationThicknessMainDefault.IsEnabled = false;
                        }
                    }

                    // With the U-value unknown, the entry and its evidence are disabled and their
                    // error markers cleared. The entry keeps its text, which SetData still stores.
                    _lblWallUValue.IsEnabled = false;
                    _entWallUValue.IsEnabled = false;
                    UserInterface.LabelEx_RemoveError(ref _lblWallUValue);
                    _lblWallUValueEvidence.IsEnabled = false;
                    UserInterface.DisableButton(ref _btnWallUValueEvidence);
                    UserInterface.LabelEx_RemoveError(ref _lblWallUValueEvidence);
                }
                else
                {
                    // Switch on: the thickness button and the main shortcut are disabled, and the
                    // U-value entry and evidence are enabled.
                    _lblWallInsulationThickness.IsEnabled = false;
                    UserInterface.DisableButton(ref _btnWallInsulationThickness);
                    if (intWallType == RdSAP_994.WallType.MainWall)
                    {
                        btnWallInsulationThicknessMainDefault.IsEnabled = false;
                    }

                    _lblWallUValue.IsEnabled = true;
                    _entWallUValue.IsEnabled = true;
                    _lblWallUValueEvidence.IsEnabled = true;
                    UserInterface.EnableButton(ref _btnWallUValueEvidence);
                }

                // Calculate Wall U-Value
                CalculateWallThickness(intWallType);
                CalculateWallUValue(intWallType);
            }
        }

        //
        // WallUValueChanged
        // -----------------
        protected void WallUValueChanged(RdSAP_994.WallType intWallType)
        {
            // There is no PartyWall guard here; its callers pass only the main or alternative
            // wall.
            if (UserInterface.EnergyMasterPage.IsCalculatorActive() == true) return;

            SetWall(intWallType);

            if (General.EqualsString(strWallConstruction, new string[] { "Not Applicable", "(NOT RECORDED)" }) == true)
            {
                return;
            }

            // Do not check if wall is unknown
            if (_swWallUValueKnown.IsToggled == true)
            {
                // Check minimum and maximum
                double dblWallUValue = Convert.ToDouble(_entWallUValue.Text);

                if (dblWallUValue < 0.01)
                {
                    // The bound is written back as text in the current culture, which SetData
                    // parses again.
                    _entWallUValue.Text = 0.01.ToString();
                }
                else
                {
                    if (dblWallUValue > 2.5)
                    {
                        _entWallUValue.Text = 2.5.ToString();
                    }
                }

                // Calculate Wall Thickness
                CalculateWallThickness(intWallType);
            }
        }

        //
        // WallInsulationThicknessChanged
        // ------------------------------
        protected void WallInsulationThicknessChanged(RdSAP_994.WallType intWallType)
        {
            // Party walls have no insulation thickness.
            if (intWallType == RdSAP_994.WallType.PartyWall) return;

            SetWall(intWallType);

            if (General.EqualsString(strWallConstruction, new string[] { "Not Applicable", "(NOT RECORDED)" }) == true)
            {
                return;
            }

            CalculateWallThickness(intWallType);
            CalculateWallUValue(intWallType);
        }

        //
        // WallThicknessKnownChanged
        // -------------------------
        protected void WallThicknessKnownChanged(RdSAP_994.WallType intWallType)
        {
            // Party walls have no thickness controls.
            if (intWallType == RdSAP_994.WallType.PartyWall) return;

            SetWall(intWallType);

            if (General.EqualsString(strWallConstruction, new string[] { "Not Applicable", "(NOT RECORDED)" }) == true)
            {
                return;
            }

            // Show Wall Thickness
            if (_swWallThicknessKnown.IsToggled == true)
            {
                // The thickness entry follows the switch. Turning the switch off keeps the entry
                // text, which SetData still stores.
                _lblWallThickness.IsEnabled = true;
                _entWallThickness.IsEnabled = true;
            }
            else
            {
                _lblWallThickness.IsEnabled = false;
                _entWallThickness.IsEnabled = false;
            }

            // Calculate Wall Parameters
            CalculateWallThickness(intWallType);
            CalculateWallUValue(intWallType);
        }

        //
        // WallThicknessChanged
        // --------------------
        protected void WallThicknessChanged(RdSAP_994.WallType intWallType)
        {
            // The calculator check comes before the party wall check, so nothing at all runs while
            // the popup is open.
            if (UserInterface.EnergyMasterPage.IsCalculatorActive() == true)
            {
                return;
            }

            if (intWallType == RdSAP_994.WallType.PartyWall)
            {
                return;
            }

            SetWall(intWallType);

            if (General.EqualsString(strWallConstruction, new string[] { "Not Applicable", "(NOT RECORDED)" }) == true)
            {
                return;
            }

            // Do not check if wall is unknown
            if (_swWallThicknessKnown.IsToggled == true)
            {
                // Check minimum and maximum
                double dblWallThickness = Convert.ToDouble(_entWallThickness.Text);

                // A known thickness is clamped to 0.05 to 1.5 metres: "2" becomes "1.5" and "0.02"
                // becomes "0.05". An unknown thickness is left as it stands.
                if (dblWallThickness < 0.05)
                {
                    _entWallThickness.Text = 0.05.ToString();
                }
                else
                {
                    if (dblWallThickness > 1.5)
                    {
                        _entWallThickness.Text = 1.5.ToString();
                    }
                }

                // Calculate Wall Parameters
                CalculateWallUValue(intWallType);
            }
        }

        //
        // WallDryLiningPresentChanged
        // ---------------------------
        protected void WallDryLiningPresentChanged(RdSAP_994.WallType intWallType)
        {
            // Party walls have no dry lining switch.
            if (intWallType == RdSAP_994.WallType.PartyWall) return;

            SetWall(intWallType);

            if (General.EqualsString(strWallConstruction, new string[] { "Not Applicable", "(NOT RECORDED)" }) == true)
            {
                return;
            }

            CalculateWallThickness(intWallType);
            CalculateWallUValue(intWallType);

        }

        //
        // WallShelteredAltChanged
        // -----------------------
        protected void WallShelteredAltChanged()
        {
            // Always works on the alternative wall, so _lblWallArea, _entWallArea and
            // _swWallSheltered are set.
            SetWall(RdSAP_994.WallType.AlternativeWall);

            // Only the exact text "Not Applicable" disables the area here; "(NOT RECORDED)" falls
            // through to the sheltered test.
            if (strWallConstruction == "Not Applicable")
            {
                _lblWallArea.IsEnabled = false;
                _entWallArea.IsEnabled = false;
            }
            else
            {
                // A sheltered alternative wall of a flat or maisonette next to an unheated
                // corridor disables the area entry; any other combination enables it. For example,
                // a flat with "Unheated Corridor" and the switch on gives a disabled entry, and
                // the same flat with the switch off gives an enabled one.
                if (RdSAP_994.IsDwellingTypeFlatOrMaisonette(objEntity1.DwellingType1) == true
                       && objEntity3.BlockCorridorType == "Unheated Corridor"
                       && strWallConstruction != "Not Applicable"
                       && _swWallSheltered.IsToggled == true)
                {
                    _lblWallArea.IsEnabled = false;
                    _entWallArea.IsEnabled = false;
                }
                else
                {
                    _lblWallArea.IsEnabled = true;
                    _entWallArea.IsEnabled = true;
                }
            }
        }

        //
        // WallAreaAltChanged
        // ------------------
        protected void WallAreaAltChanged()
        {
            if (UserInterface.EnergyMasterPage.IsCalculatorActive() == true) return;

            // Points _entWallArea at the alternative area entry.
            SetWall(RdSAP_994.WallType.AlternativeWall);

            double dblValue = Convert.ToDouble(_entWallArea.Text);
        }

        //
        // PartyWallConstructionChanged
        // ----------------------------
        protected void PartyWallConstructionChanged()
        {
            int intPartIndex;
            intPartIndex = UserInterface.EnergyMasterPage.intPartIndex_Walls;

            // Sets the party wall aliases: construction, U-value known, U-value and evidence.
            SetWall(RdSAP_994.WallType.PartyWall);

            // When RdSAP_994.IsPartyWallRequired rejects the construction text, the U-value known
            // switch is turned off and disabled.
            if (RdSAP_994.IsPartyWallRequired(strWallConstruction) == false)
            {
                lblPartyWallUValueKnown.IsEnabled = false;
                swPartyWallUValueKnown.IsEnabled = false;
                swPartyWallUValueKnown.IsToggled = false;
            }
            else
            {
                lblPartyWallUValueKnown.IsEnabled = true;
                swPartyWallUValueKnown.IsEnabled = true;
            }

            // Invokes the switch handler directly with a dummy sender. After loading it saves and
            // re-runs PartyWallUValueKnownChanged; during GetData it does nothing.
            swPartyWallUValueKnown_Toggled(new Object(), new ToggledEventArgs(swPartyWallUValueKnown.IsToggled));

            // Erase Party Walls when not required
            if (intPartIndex == 2)
            {
                // Tests the construction stored in objEntity1 for this part, not the button text;
                // Callback_PartyWallConstruction calls SetData first so the two agree. When no
                // party wall is required, the lengths for all eight floors, ground to seventh, are
                // set to 0 in objEntity3.
                if (RdSAP_994.IsPartyWallRequired(objEntity1.PartyWallConstructionExtension) == false)
                {
                    objEntity3.GroundFloorPWLengthExtension = 0;
                    objEntity3.FirstFloorPWLengthExtension = 0;
                    objEntity3.SecondFloorPWLengthExtension = 0;
                    objEntity3.ThirdFloorPWLengthExtension = 0;
                    objEntity3.FourthFloorPWLengthExtension = 0;
                    objEntity3.FifthFloorPWLengthExtension = 0;
                    objEntity3.SixthFloorPWLengthExtension = 0;
                    objEntity3.SeventhFloorPWLengthExtension = 0;
                }
            }
            else if (intPartIndex == 3)
            {
                if (RdSAP_994.IsPartyWallRequired(objEntity1.PartyWallConstructionExtension2) == false)
                {
                    objEntity3.GroundFloorPWLengthExtension2 = 0;
                    objEntity3.FirstFloorPWLengthExtension2 = 0;
                    objEntity3.SecondFloorPWLengthExtension2 = 0;
                    objEntity3.ThirdFloorPWLengthExtension2 = 0;
                    objEntity3.FourthFloorPWLengthExtension2 = 0;
                    objEntity3.FifthFloorPWLengthExtension2 = 0;
                    objEntity3.SixthFloorPWLengthExtension2 = 0;
                    objEntity3.SeventhFloorPWLengthExtension2 = 0;
                }
            }
            else if (intPartIndex == 4)
            {
                if (RdSAP_994.IsPartyWallRequired(objEntity1.PartyWallConstructionExtension3) == false)
                {
                    objEntity3.GroundFloorPWLengthExtension3 = 0;
                    objEntity3.FirstFloorPWLengthExtension3 = 0;
                    objEntity3.SecondFloorPWLengthExtension3 = 0;
                    objEntity3.ThirdFloorPWLengthExtension3 = 0;
                    objEntity3.FourthFloorPWLengthExtension3 = 0;
                    objEntity3.FifthFloorPWLengthExtension3 = 0;
                    objEntity3.SixthFloorPWLengthExtension3 = 0;
                    objEntity3.SeventhFloorPWLengthExtension3 = 0;
                }
            }
            else if (intPartIndex == 5)
            {
                if (RdSAP_994.IsPartyWallRequired(objEntity1.PartyWallConstructionExtension4) == false)
                {
                    objEntity3.GroundFloorPWLengthExtension4 = 0;
                    objEntity3.FirstFloorPWLengthExtension4 = 0;
                    objEntity3.SecondFloorPWLengthExtension4 = 0;
                    objEntity3.ThirdFloorPWLengthExtension4 = 0;
                    objEntity3.FourthFloorPWLengthExtension4 = 0;
                    objEntity3.FifthFloorPWLengthExtension4 = 0;
                    objEntity3.SixthFloorPWLengthExtension4 = 0;
                    objEntity3.SeventhFloorPWLengthExtension4 = 0;
                }
            }
            else
            {
                if (RdSAP_994.IsPartyWallRequired(objEntity1.PartyWallConstructionMain) == false)
                {
                    // Part indexes other than 2 to 5 use the unsuffixed floor length fields,
                    // matching the default group in GetData.
                    objEntity3.GroundFloorPWLength = 0;
                    objEntity3.FirstFloorPWLength = 0;
                    objEntity3.SecondFloorPWLength = 0;
                    objEntity3.ThirdFloorPWLength = 0;
                    objEntity3.FourthFloorPWLength = 0;
                    objEntity3.FifthFloorPWLength = 0;
                    objEntity3.SixthFloorPWLength = 0;
                    objEntity3.SeventhFloorPWLength = 0;
                }
            }
            // Saves the new state and the zeroed lengths. During GetData this is skipped, so
            // zeroing done at load stays in memory until a later SetData.
            SetData();
        }

        //
        // PartyWallUValueKnownChanged
        // ---------------------------
        protected void PartyWallUValueKnownChanged()
        {
            RdSAP_994.WallType intWallType = RdSAP_994.WallType.PartyWall;

            SetWall(intWallType);

            // Only for a required party wall does the switch decide the U-value and evidence
            // controls; otherwise they are disabled. The CalculateWallUValue call in the required
            // branch returns at once for the party wall type.
            if (RdSAP_994.IsPartyWallRequired(strWallConstruction) == true)
            {
                if (_swWallUValueKnown.IsToggled == false)
                {
                    _lblWallUValue.IsEnabled = false;
                    _entWallUValue.IsEnabled = false;
                    _lblWallUValueEvidence.IsEnabled = false;
                    UserInterface.DisableButton(ref _btnWallUValueEvidence);
                }
                else
                {
                    _lblWallUValue.IsEnabled = true;
                    _entWallUValue.IsEnabled = true;
                    _lblWallUValueEvidence.IsEnabled = true;
                    UserInterface.EnableButton(ref _btnWallUValueEvidence);
                }

                // Calculate Wall U-Value
                CalculateWallUValue(intWallType);
            }
            else
            {
                // Resetting to "0" means SetData stores 0 for a party wall that needs no U-value.
                _lblWallUValue.IsEnabled = false;
                _entWallUValue.IsEnabled = false;
                _entWallUValue.Text = "0";
                _lblWallUValueEvidence.IsEnabled = false;
                UserInterface.DisableButton(ref _btnWallUValueEvidence);
            }
        }

        //
        // PartyWallUValueChanged
        // ----------------------
        protected void PartyWallUValueChanged()
        {
            RdSAP_994.WallType intWallType = RdSAP_994.WallType.PartyWall;

            // Checked before SetWall, so the aliases stay untouched while the calculator is open.
            if (UserInterface.EnergyMasterPage.IsCalculatorActive() == true) return;

            SetWall(intWallType);

            // Clamping applies only to a required party wall with a known U-value.
            if (RdSAP_994.IsPartyWallRequired(strWallConstruction) == false) return;
            if (_swWallUValueKnown.IsToggled == false) return;

            // Check minimum and maximum
            double dblWallUValue = Convert.ToDouble(_entWallUValue.Text);

            // Same 0.01 to 2.5 range as the walls: "0" becomes "0.01" and returns early, and "4"
            // becomes "2.5".
            if (dblWallUValue < 0.01)
            {
                _entWallUValue.Text = 0.01.ToString();
                return;
            }

            if (dblWallUValue > 2.5)
            {
                _entWallUValue.Text = 2.5.ToString();
            }
        }

        // --------
        // Controls
        // --------

        // Main Wall Details
        // -----------------

        // Button - Construction Type
        // --------------------------
        protected void btnWallConstructionMain_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            // Opens the master page's menu popup, passing the button by reference with a popup
            // type and a title. This handler does not call Callback_WallConstructionMain, which
            // applies the dependent rules.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_WallConstructionMain,
                ref btnWallConstructionMain, "Main Wall - Construction Type");
        }
        protected void btnWallConstructionMainDefault_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            // Copies the default text into the action button, runs the same callback that handles
            // a construction change, then validates.
            btnWallConstructionMain.Text = btnWallConstructionMainDefault.Text;
            Callback_WallConstructionMain();
            ValidateData();
        }

        // Button - Insulation Type
        // ------------------------
        protected void btnWallInsulationMain_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_WallInsulationMain,
                ref btnWallInsulationMain, "Main Wall - Insulation Type");
        }
        protected void btnWallInsulationMainDefault_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            // Same pattern for insulation: copy the default, re-run the insulation rules with
            // saves on both sides, then validate.
            btnWallInsulationMain.Text = btnWallInsulationMainDefault.Text;
            Callback_WallInsulationMain();
            ValidateData();
        }

        // Switch - Wall U-Value Known
        // ---------------------------
        protected void swWallUValueKnownMain_Toggled(System.Object sender, ToggledEventArgs e)
        {
            // Ignored during loading. Saves first so the entity holds the new switch state, then
            // applies the U-value rules and closes any open calculator popup.
            if (bInitialized == true)
            {
                SetData();
                WallUValueKnownChanged(RdSAP_994.WallType.MainWall);
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
            }
        }

        // Entry - Wall U-Value
        // -------------------
        protected void entWallUValueMain_Focused(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entWallUValueMain, ViewModels.PopupMenu.CalculatorType.Energy_WallUValueMain);
        }

        // Button - Insulation Thickness
        // -----------------------------
        protected void btnWallInsulationThicknessMain_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_WallInsulationThicknessMain,
                ref btnWallInsulationThicknessMain, "Main Wall - Insulation Thickness");
        }

        protected void btnWallInsulationThicknessMainDefault_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            // Writes "Unknown" into the thickness button, then saves, re-runs the thickness hooks
            // and validates.
            btnWallInsulationThicknessMain.Text = btnWallInsulationThicknessMainDefault.Text;
            Callback_WallInsulationThicknessMain();
            ValidateData();
        }

        // Button - Insulation Evidence
        // ----------------------------
        protected void btnWallInsulationEvidenceMain_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_WallInsulationEvidenceMain,
                ref btnWallInsulationEvidenceMain, "Main Wall - Insulation Evidence");
        }

        protected void btnWallInsulationEvidenceMainDefault_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            // Writes "Observed" into the evidence button; the callback only saves and clears the
            // marker before validation.
            btnWallInsulationEvidenceMain.Text = btnWallInsulationEvidenceMainDefault.Text;
            Callback_WallInsulationEvidenceMain();
            ValidateData();
        }

        // Wall - U-Value Evidence
        // -----------------------
        protected void btnWallUValueEvidenceMain_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_WallUValueEvidenceMain,
                ref btnWallUValueEvidenceMain, "Main Wall - U-Value Evidence");
        }

        // Switch - Wall Thickness Known
        // -----------------------------
        protected void swWallThicknessKnownMain_Toggled(System.Object sender, ToggledEventArgs e)
        {
            if (bInitialized == true)
            {
                SetData();
                WallThicknessKnownChanged(RdSAP_994.WallType.MainWall);
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                // Unlike the U-value and dry lining switches, this handler also re-validates.
                // ValidateData saves once more before asking the master page.
                ValidateData();
            }
        }

        // Entry - Wall Thickness
        // ----------------------
        protected void entWallThicknessMain_Focused(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entWallThicknessMain, ViewModels.PopupMenu.CalculatorType.Energy_WallThicknessMain);
        }

        // Switch - Dry Line Present
        // -------------------------
        protected void swWallDryLiningPresentMain_Toggled(System.Object sender, ToggledEventArgs e)
        {
            if (bInitialized == true)
            {
                SetData();
                WallDryLiningPresentChanged(RdSAP_994.WallType.MainWall);
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
            }
        }

        // Party Wall Details
        // ------------------

        // Button - Construction Type
        // --------------------------
        protected void btnPartyWallConstruction_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_PartyWallConstruction,
                ref btnPartyWallConstruction, "Party Wall - Construction Type");
        }
        protected void btnPartyWallConstructionDefault_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            // Copies the party default text, then re-runs the party wall rules, which may zero the
            // per-floor lengths for this part.
            btnPartyWallConstruction.Text = btnPartyWallConstructionDefault.Text;
            Callback_PartyWallConstruction();
            ValidateData();
        }
        // Switch - Party Wall U-Value Known
        // ---------------------------------
        protected void swPartyWallUValueKnown_Toggled(System.Object sender, ToggledEventArgs e)
        {
            // Ignored during loading, including the direct call from PartyWallConstructionChanged.
            if (bInitialized == true)
            {
                SetData();
                PartyWallUValueKnownChanged();
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
            }
        }

        // Entry - Party Wall U-Value
        // --------------------------
        protected void entPartyWallUValue_Focused(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entPartyWallUValue, ViewModels.PopupMenu.CalculatorType.Energy_PartyWallUValue);
        }

        // Button - Party Wall U-Value Evidence
        // ------------------------------------
        protected void btnPartyWallUValueEvidence_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_PartyWallUValueEvidence,
                ref btnPartyWallUValueEvidence, "Party Wall - U-Value Evidence");
        }

        // Alternative Wall Details
        // ------------------------

        // Button - Construction Type Alt
        // ------------------------------
        protected void btnWallConstructionAlt_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_WallConstructionAlt,
                ref btnWallConstructionAlt, "Alternative Wall - Construction Type");
        }

        // Button - Insulation Type Alt
        // ----------------------------
        protected void btnWallInsulationAlt_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_WallInsulationAlt,
                ref btnWallInsulationAlt, "Alternative Wall - Insulation Type");
        }

        // Switch - Wall U-Value Known Alt
        // -------------------------------
        protected void swWallUValueKnownAlt_Toggled(System.Object sender, ToggledEventArgs e)
        {
            if (bInitialized == true)
            {
                SetData();
                WallUValueKnownChanged(RdSAP_994.WallType.AlternativeWall);
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
            }
        }

        // Entry - Wall UValue Alt
        // -----------------------
        protected void entWallUValueAlt_Focused(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entWallUValueAlt, ViewModels.PopupMenu.CalculatorType.Energy_WallUValueAlt);
        }

        // Button - Insulation Thickness Alt
        // ---------------------------------
        protected void btnWallInsulationThicknessAlt_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_WallInsulationThicknessAlt,
                ref btnWallInsulationThicknessAlt, "Alternative Wall - Insulation Thickness");
        }

        // Button - Insulation Evidence Alt
        // --------------------------------
        protected void btnWallInsulationEvidenceAlt_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_WallInsulationEvidenceAlt,
                ref btnWallInsulationEvidenceAlt, "Alternative Wall - Insulation Evidence");
        }

        // Button - Wall U-Value Evidence Alt
        // ----------------------------------
        protected void btnWallUValueEvidenceAlt_OnButtonClicked(System.Object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_WallUValueEvidenceAlt,
                ref btnWallUValueEvidenceAlt, "Alternative Wall - U-Value Evidence");
        }

        // Switch - Wall Thickness Known Alt
        // ---------------------------------
        protected void swWallThicknessKnownAlt_Toggled(System.Object sender, ToggledEventArgs e)
        {
            if (bInitialized == true)
            {
                SetData();
                WallThicknessKnownChanged(RdSAP_994.WallType.AlternativeWall);
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                ValidateData();
            }
        }

        // Entry - Wall Thickness Alternative
        // ----------------------------------
        protected void entWallThicknessAlt_Focused(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entWallThicknessAlt, ViewModels.PopupMenu.CalculatorType.Energy_WallThicknessAlt);
        }

        // Switch - Dry Line Present Alt
        // -----------------------------
        protected void swWallDryLiningPresentAlt_Toggled(System.Object sender, ToggledEventArgs e)
        {
            if (bInitialized == true)
            {
                SetData();
                WallDryLiningPresentChanged(RdSAP_994.WallType.AlternativeWall);
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
            }
        }

        // Switch - Sheltered Wall Present Alt
        // -----------------------------------
        protected void swWallShelteredAlt_Toggled(System.Object sender, ToggledEventArgs e)
        {
            // Also called by WallConstructionChanged with a dummy sender; neither the sender nor
            // the event args are read.
            if (bInitialized == true)
            {
                SetData();
                WallShelteredAltChanged();
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                ValidateData();
            }
        }

        // Entry - Wall Area Alternative
        // -----------------------------
        protected void entWallAreaAlt_Focused(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entWallAreaAlt, ViewModels.PopupMenu.CalculatorType.Energy_WallAreaAlt);
        }

        // ----------------
        // Popup Menu Items
        // ----------------

        // Main Wall
        // ---------
        public void Callback_WallConstructionMain()
        {
            // SetData runs before and after. The first call stores the new construction text; the
            // second stores the resets WallConstructionChanged made, such as entries set to "0"
            // and switches turned off.
            SetData();
            WallConstructionChanged(RdSAP_994.WallType.MainWall);
            SetData();
            // The error marker clears once any value other than "(NOT RECORDED)" is shown; "Not
            // Applicable" counts as a value here.
            if (btnWallConstructionMain.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblWallConstructionMain);
            }
        }
        public void Callback_WallInsulationMain()
        {
            SetData();
            WallInsulationChanged(RdSAP_994.WallType.MainWall);
            SetData();
            if (btnWallInsulationMain.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblWallInsulationMain);
            }
        }
        public void Callback_WallInsulationThicknessMain()
        {
            // Only one SetData here, before the hooks run; WallInsulationThicknessChanged changes
            // no control text.
            SetData();
            WallInsulationThicknessChanged(RdSAP_994.WallType.MainWall);
            if (btnWallInsulationThicknessMain.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblWallInsulationThicknessMain);
            }
        }
        public void Callback_WallInsulationEvidenceMain()
        {
            // Evidence changes drive no other control, so saving and clearing the marker is all
            // that happens.
            SetData();
            if (btnWallInsulationEvidenceMain.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblWallInsulationEvidenceMain);
            }
        }
        public void Callback_entWallUValueMain()
        {
            // Clamps before saving, so the bounded U-value is what gets stored. The marker is then
            // cleared without checking the text.
            WallUValueChanged(RdSAP_994.WallType.MainWall);
            SetData();
            RemoveError(ref lblWallUValueMain);
        }
        public void Callback_WallUValueEvidenceMain()
        {
            SetData();
            if (btnWallUValueEvidenceMain.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblWallUValueEvidenceMain);
            }
        }
        public void Callback_entWallThicknessMain()
        {
            // Same order for thickness: clamp to 0.05 to 1.5, save, then clear the marker.
            WallThicknessChanged(RdSAP_994.WallType.MainWall);
            SetData();
            RemoveError(ref lblWallThicknessMain);
        }

        // Party Wall
        // ----------
        public void Callback_PartyWallConstruction()
        {
            SetData();
            // PartyWallConstructionChanged ends with its own SetData, so the following call saves
            // the same state again.
            PartyWallConstructionChanged();
            SetData();
            if (btnPartyWallConstruction.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblPartyWallConstruction);
                // Runs HighlightInputs with only its first flag set.
                HighlightInputs(true, false);
            }
        }
        public void Callback_entPartyWallUValue()
        {
            PartyWallUValueChanged();
            SetData();
            RemoveError(ref lblPartyWallUValue);
        }
        public void Callback_PartyWallUValueEvidence()
        {
            SetData();
            if (btnPartyWallUValueEvidence.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblPartyWallUValueEvidence);
            }
        }

        // Alternative Wall
        // ----------------
        public void Callback_WallConstructionAlt()
        {
            SetData();
            // Same save, change and save sequence as the main wall callback, applied to the
            // alternative wall.
            WallConstructionChanged(RdSAP_994.WallType.AlternativeWall);
            SetData();
            if (btnWallConstructionAlt.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblWallConstructionAlt);
            }
        }
        public void Callback_WallInsulationAlt()
        {
            SetData();
            WallInsulationChanged(RdSAP_994.WallType.AlternativeWall);
            SetData();
            if (btnWallInsulationAlt.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblWallInsulationAlt);
            }
        }
        public void Callback_WallInsulationThicknessAlt()
        {
            SetData();
            WallInsulationThicknessChanged(RdSAP_994.WallType.AlternativeWall);
            if (btnWallInsulationThicknessAlt.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblWallInsulationThicknessAlt);
            }
        }
        public void Callback_WallInsulationEvidenceAlt()
        {
            SetData();
            if (btnWallInsulationEvidenceAlt.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblWallInsulationEvidenceAlt);
            }
        }
        public void Callback_entWallUValueAlt()
        {
            WallUValueChanged(RdSAP_994.WallType.AlternativeWall);
            SetData();
            RemoveError(ref lblWallUValueAlt);
            // Runs HighlightInputs with only its second flag set.
            HighlightInputs(false, true);
        }
        public void Callback_WallUValueEvidenceAlt()
        {
            SetData();
            if (btnWallUValueEvidenceAlt.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblWallUValueEvidenceAlt);
            }
        }
        public void Callback_entWallThicknessAlt()
        {
            WallThicknessChanged(RdSAP_994.WallType.AlternativeWall);
            SetData();
            RemoveError(ref lblWallThicknessAlt);
        }
        public void Callback_entWallAreaAlt()
        {
            // If the area text is not a number, WallAreaAltChanged throws before SetData runs.
            WallAreaAltChanged();
            SetData();
            RemoveError(ref lblWallAreaAlt);
        }
    }
}
