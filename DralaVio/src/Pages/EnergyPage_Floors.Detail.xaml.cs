/*
 * Builds and runs a Xamarin.Forms detail page for entering ground floor and overhanging floor
 * details of one building part. The data lives in three entity objects that are fetched from
 * UserInterface.Module_RdSAP_994 and handed back to it. The constructor lays out a two-column grid
 * of labels, selector buttons, switches and numeric entries, then GetData loads the values for the
 * part chosen by EnergyMasterPage.intPartIndex_Floors. The Enable_ and Callback_ methods cascade
 * each value into the controls that depend on it, enabling them or locking them at "Not
 * Applicable", "(NOT RECORDED)", "0" or off. The bInitialized flag holds back saving, validation
 * and error clearing while loading; after that the callbacks pass changes on to SetData, directly
 * or through ValidateData.
 */
using DralaVio.Access;
using Entities = DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core.Modules;
using DralaVio.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static DralaVio.Common.UserInterface;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_Floors : ContentPage
    {
        private const string strClassName = "EnergyPage_Floors.Detail.xaml.cs";

        /// <summary>
        /// Gate for the side effects. While it is false, ValidateData, RemoveError and the
        /// cascading parts of the callbacks do nothing, so filling controls in GetData does not
        /// save half-loaded values or start validation. GetData clears it on entry and sets it
        /// again just before its final ValidateData.
        /// </summary>
        private bool bInitialized;
        /// <summary>
        /// Row cursor used only while the constructor places controls. Each field advances it by
        /// one, and it advances by two around each separator so that the 5-high gap rows on either
        /// side stay empty.
        /// </summary>
        private int intRow;
        private StackLayout objStackLayoutContent;

        /// <summary>
        /// Kept hidden and passed by reference to CreateDetailPage together with the content stack.
        /// </summary>
        private Grid objGridSubHeader = new Grid() { IsVisible = false };
        private Grid objGridContent;

        private Label lblSubTitle1;
        private ButtonEx btnGroundFloorType;
        private ButtonEx btnGroundFloorTypeDefault;
        public LabelEx lblGroundFloorType;
        private ButtonEx btnGroundFloorConstruction;
        private ButtonEx btnGroundFloorConstructionDefault;
        public LabelEx lblGroundFloorConstruction;
        private ButtonEx btnGroundFloorInsulation;
        private ButtonEx btnGroundFloorInsulationDefault;
        public LabelEx lblGroundFloorInsulation;
        /// <summary>
        /// Decides which of the thickness, insulation evidence, U-value and U-value evidence
        /// controls are usable; see swGroundFloorUValueKnown_Toggled for the full rule.
        /// </summary>
        private Switch swGroundFloorUValueKnown;
        private LabelEx lblGroundFloorUValueKnown;
        private ButtonEx btnGroundFloorInsulationThickness;
        private ButtonEx btnGroundFloorInsulationThicknessDefault;
        public LabelEx lblGroundFloorInsulationThickness;
        private ButtonEx btnGroundFloorInsulationEvidence;
        private ButtonEx btnGroundFloorInsulationEvidenceDefault;
        public LabelEx lblGroundFloorInsulationEvidence;
        /// <summary>
        /// Numeric U-value entry. It is held at "0" whenever the U-Value Known switch is off, and
        /// FloorUValueChanged clamps it into 0.01 to 2.3 when the switch is on.
        /// </summary>
        private EntryEx entGroundFloorUValue;
        public LabelEx lblGroundFloorUValue;
        private ButtonEx btnGroundFloorUValueEvidence;
        public LabelEx lblGroundFloorUValueEvidence;

        private Label lblSubTitle2;
        /// <summary>
        /// Always disabled: its text is the storey number computed by Enable_ExposedFloorType, not
        /// a value typed by the user.
        /// </summary>
        private EntryEx entExposedFloorLevel;
        private LabelEx lblExposedFloorLevel;
        private ButtonEx btnExposedFloorType;
        public LabelEx lblExposedFloorType;
        private ButtonEx btnExposedFloorInsulation;
        public LabelEx lblExposedFloorInsulation;
        private ButtonEx btnExposedFloorInsulationEvidence;
        public LabelEx lblExposedFloorInsulationEvidence;
        private Switch swExposedFloorUValueKnown;
        private LabelEx lblExposedFloorUValueKnown;
        private EntryEx entExposedFloorUValue;
        public LabelEx lblExposedFloorUValue;
        private ButtonEx btnExposedFloorUValueEvidence;
        public LabelEx lblExposedFloorUValueEvidence;

        /// <summary>
        /// Filled by Module_RdSAP_994.GetData and passed back by reference in SetData. The first
        /// supplies the dwelling type and storey counts, the second holds every floor field shown
        /// on this page, and the third supplies the floor area of each storey.
        /// </summary>
        private Entities.EntityRdSAPData_994_1 objEntity1;
        private Entities.EntityRdSAPData_994_2 objEntity2;
        private Entities.EntityRdSAPData_994_3 objEntity3;

        /// <summary>
        /// Runs only the base OnAppearing, without registering this page in UserInterface as the
        /// override does.
        /// </summary>
        public void OnAppearing_Execute()
        {
            base.OnAppearing();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Publishes this instance through UserInterface.EnergyDetailPage_Floors while it is on
            // screen; OnDisappearing clears the reference again.
            UserInterface.EnergyDetailPage_Floors = this;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Saves the current control values into the entities for the selected part before the
            // page reference is dropped, so leaving the page keeps edits that had not yet gone
            // through SetData.
            SetData();
            UserInterface.EnergyDetailPage_Floors = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Resizes the wide selector buttons for the orientation. Landscape gives 470 to the
        /// overhanging floor buttons and 470 - 170 - 5 = 295 to the ground floor buttons, which
        /// share their cell with an inline default button aligned to the end. Portrait gives 535
        /// and 535 - 170 - 5 = 360. The 200-wide selectors keep their width in both orientations.
        /// </summary>
        private void Page_SizeChanged(object sender, System.EventArgs e)
        {
            double dblW1;
            double dblW2;

            if (UserInterface.IsOrientationLandscape())
            {
                dblW2 = 470;
                dblW1 = dblW2 - 170 - 5;
            }
            else
            {
                dblW2 = 535;
                dblW1 = dblW2 - 170 - 5;
            }

            btnGroundFloorType.WidthRequest = dblW1;
            btnGroundFloorConstruction.WidthRequest = dblW1;
            btnGroundFloorInsulation.WidthRequest = dblW1;

            btnExposedFloorType.WidthRequest = dblW2;
            btnExposedFloorInsulation.WidthRequest = dblW2;
        }

        /// <summary>
        /// Builds the whole layout in code, wraps it through EnergyMasterPage.CreateDetailPage, and
        /// then loads data with GetData. IsBusy stays true during all of this, and the SizeChanged
        /// handler is attached only after the controls exist and are filled.
        /// </summary>
        public Energy_Detail_Floors()
        {
            InitializeComponent();
            IsBusy = true;

            Padding = new Thickness(0, 0, 0, 0);

            // The intRow cursor below fills these twenty-three rows in order. Rows 0 and 12 hold
            // the subheaders. Rows 4 and 17 are the fixed 44-high rows that carry the two U-Value
            // Known switches. Rows 9 to 11 and 20 to 22 give 5, 3, 5 spacing around the separators
            // on rows 10 and 21. Column 0 is a fixed 210 for labels and column 1 takes the rest.
            objGridContent = new Grid()
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                RowDefinitions =
                {
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = 44 },
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = 5 },
                    new RowDefinition() { Height = 3 },
                    new RowDefinition() { Height = 5 },
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = 44 },
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = GridLength.Auto },
                    new RowDefinition() { Height = 5 },
                    new RowDefinition() { Height = 3 },
                    new RowDefinition() { Height = 5 },
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition() { Width = new GridLength(210, GridUnitType.Absolute) },
                    new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) },
                }
            };

            objGridContent.BackgroundColor = objColorGrid;
            objGridContent.RowSpacing = 5;
            objGridContent.ColumnSpacing = 5;

            objGridContent.Padding = new Thickness(0, 0, 0, 0);
            objGridContent.Margin = new Thickness(10, 0, 10, 10);

            intRow = 0;

            lblSubTitle1 = CreateLabelSubHeader("Ground Floor Details", true);
            // Spans from column 0 up to column 2 exclusive, so the subheader covers both columns
            // of row 0.
            objGridContent.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1);
            intRow++;

            lblGroundFloorType = CreateLabelEx("Floor Type :");
            objGridContent.Children.Add(lblGroundFloorType, 0, intRow);
            // Shows "(NOT RECORDED)" until GetData fills it. The callbacks treat that same text as
            // "not yet chosen" and keep the label's error mark while it is shown.
            btnGroundFloorType = CreateButtonActionList("(NOT RECORDED)");
            {
                // Starts at the landscape width; Page_SizeChanged replaces it once the page size
                // is known.
                var dblW1 = 470 - 170 - 5;
                btnGroundFloorType.WidthRequest = dblW1;
                btnGroundFloorType.Capitals = "false";
                btnGroundFloorType.Clicked += new System.EventHandler(btnGroundFloorType_OnButtonClicked);
            }
            objGridContent.Children.Add(btnGroundFloorType, 1, intRow);
            // The inline default button carries the default value as its own text and sits at the
            // end of the same cell as the narrowed selector. Tapping it copies that text into the
            // selector.
            btnGroundFloorTypeDefault = CreateButtonInline(RdSAP_994.GroundFloorType_Default);
            {
                btnGroundFloorTypeDefault.BackgroundColor = objColorDralaVioDark;
                btnGroundFloorTypeDefault.Capitals = "false";
                btnGroundFloorTypeDefault.HorizontalOptions = LayoutOptions.End;
                btnGroundFloorTypeDefault.Clicked += new System.EventHandler(btnGroundFloorTypeDefault_OnButtonClicked);
            }
            objGridContent.Children.Add(btnGroundFloorTypeDefault, 1, intRow);
            intRow++;

            // Each shading box is added before the label and controls of its row, so it is drawn
            // behind them. Every other row gets one, giving stripes on rows 2, 4, 6, 8, 14, 16 and
            // 18.
            var objBoxView = CreateShading();
            objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            lblGroundFloorConstruction = CreateLabelEx("Construction Type :");
            objGridContent.Children.Add(lblGroundFloorConstruction, 0, intRow);
            btnGroundFloorConstruction = CreateButtonActionList("(NOT RECORDED)");
            {
                var dblW1 = 470 - 170 - 5;
                btnGroundFloorConstruction.WidthRequest = dblW1;
                btnGroundFloorConstruction.Capitals = "false";
                btnGroundFloorConstruction.Clicked += new System.EventHandler(btnGroundFloorConstruction_OnButtonClicked);
            }
            objGridContent.Children.Add(btnGroundFloorConstruction, 1, intRow);
            btnGroundFloorConstructionDefault = CreateButtonInline(RdSAP_994.GroundFloorConstruction_Default);
            {
                btnGroundFloorConstructionDefault.BackgroundColor = objColorDralaVioDark;
                btnGroundFloorConstructionDefault.Capitals = "false";
                btnGroundFloorConstructionDefault.HorizontalOptions = LayoutOptions.End;
                btnGroundFloorConstructionDefault.Clicked += new System.EventHandler(btnGroundFloorConstructionDefault_OnButtonClicked);
            }
            objGridContent.Children.Add(btnGroundFloorConstructionDefault, 1, intRow);
            intRow++;

            lblGroundFloorInsulation = CreateLabelEx("Insulation Type :");
            objGridContent.Children.Add(lblGroundFloorInsulation, 0, intRow);
            btnGroundFloorInsulation = CreateButtonActionList("(NOT RECORDED)");
            {
                var dblW1 = 470 - 170 - 5;
                btnGroundFloorInsulation.WidthRequest = dblW1;
                btnGroundFloorInsulation.Capitals = "false";
                btnGroundFloorInsulation.Clicked += new System.EventHandler(btnGroundFloorInsulation_OnButtonClicked);
            }
            objGridContent.Children.Add(btnGroundFloorInsulation, 1, intRow);
            btnGroundFloorInsulationDefault = CreateButtonInline(RdSAP_994.GroundFloorInsulation_Default);
            {
                btnGroundFloorInsulationDefault.BackgroundColor = objColorDralaVioDark;
                btnGroundFloorInsulationDefault.Capitals = "false";
                btnGroundFloorInsulationDefault.HorizontalOptions = LayoutOptions.End;
                btnGroundFloorInsulationDefault.Clicked += new System.EventHandler(btnGroundFloorInsulationDefault_OnButtonClicked);
            }
            objGridContent.Children.Add(btnGroundFloorInsulationDefault, 1, intRow);
            intRow++;

            objBoxView = CreateShading();
            objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            lblGroundFloorUValueKnown = CreateLabelEx("U-Value Known :");
            objGridContent.Children.Add(lblGroundFloorUValueKnown, 0, intRow);
            // Toggled fires both when the user flips the switch and when code changes IsToggled,
            // so the callbacks that force the switch on or off also run its handler.
            swGroundFloorUValueKnown = CreateSwitch();
            {
                swGroundFloorUValueKnown.VerticalOptions = LayoutOptions.Center;
                swGroundFloorUValueKnown.Toggled += new System.EventHandler<ToggledEventArgs>(this.swGroundFloorUValueKnown_Toggled);
            }
            objGridContent.Children.Add(swGroundFloorUValueKnown, 1, intRow);
            intRow++;

            lblGroundFloorInsulationThickness = CreateLabelEx("Insulation Thickness :");
            objGridContent.Children.Add(lblGroundFloorInsulationThickness, 0, intRow);
            btnGroundFloorInsulationThickness = CreateButtonActionList("(NOT RECORDED)");
            {
                // The thickness, insulation evidence and U-value evidence selectors keep a fixed
                // 200 width; Page_SizeChanged does not resize them.
                var dblW1 = 200;
                btnGroundFloorInsulationThickness.WidthRequest = dblW1;
                btnGroundFloorInsulationThickness.Capitals = "false";
                btnGroundFloorInsulationThickness.Clicked += new System.EventHandler(btnGroundFloorInsulationThickness_OnButtonClicked);
            }
            objGridContent.Children.Add(btnGroundFloorInsulationThickness, 1, intRow);
            // Unlike the three rows above, these two default buttons use literal values rather
            // than RdSAP_994 defaults, and the lighter colour.
            btnGroundFloorInsulationThicknessDefault = CreateButtonInline("Unknown");
            {
                btnGroundFloorInsulationThicknessDefault.BackgroundColor = objColorDralaVio;
                btnGroundFloorInsulationThicknessDefault.Capitals = "false";
                btnGroundFloorInsulationThicknessDefault.HorizontalOptions = LayoutOptions.End;
                btnGroundFloorInsulationThicknessDefault.Clicked += new System.EventHandler(btnGroundFloorInsulationThicknessDefault_OnButtonClicked);
            }
            objGridContent.Children.Add(btnGroundFloorInsulationThicknessDefault, 1, intRow);
            intRow++;

            objBoxView = CreateShading();
            objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            lblGroundFloorInsulationEvidence = CreateLabelEx("Insulation Evidence :");
            objGridContent.Children.Add(lblGroundFloorInsulationEvidence, 0, intRow);
            btnGroundFloorInsulationEvidence = CreateButtonActionList("(NOT RECORDED)");
            {
                var dblW1 = 200;
                btnGroundFloorInsulationEvidence.WidthRequest = dblW1;
                btnGroundFloorInsulationEvidence.Capitals = "false";
                btnGroundFloorInsulationEvidence.Clicked += new System.EventHandler(btnGroundFloorInsulationEvidence_OnButtonClicked);
            }
            objGridContent.Children.Add(btnGroundFloorInsulationEvidence, 1, intRow);
            btnGroundFloorInsulationEvidenceDefault = CreateButtonInline("Observed");
            {
                btnGroundFloorInsulationEvidenceDefault.BackgroundColor = objColorDralaVio;
                btnGroundFloorInsulationEvidenceDefault.Capitals = "false";
                btnGroundFloorInsulationEvidenceDefault.HorizontalOptions = LayoutOptions.End;
                btnGroundFloorInsulationEvidenceDefault.Clicked += new System.EventHandler(btnGroundFloorInsulationEvidenceDefault_OnButtonClicked);
            }
            objGridContent.Children.Add(btnGroundFloorInsulationEvidenceDefault, 1, intRow);
            intRow++;

            lblGroundFloorUValue = CreateLabelEx("U-Value (W/m²K) :");
            objGridContent.Children.Add(lblGroundFloorUValue, 0, intRow);
            // Focusing the entry opens the calculator popup bound to it; see
            // entGroundFloorUValue_Focused.
            entGroundFloorUValue = CreateEntryNumeric();
            {
                entGroundFloorUValue.Focused += new System.EventHandler<FocusEventArgs>(entGroundFloorUValue_Focused);
            }
            objGridContent.Children.Add(entGroundFloorUValue, 1, intRow);
            intRow++;

            objBoxView = CreateShading();
            objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            lblGroundFloorUValueEvidence = CreateLabelEx("U-Value Evidence :");
            objGridContent.Children.Add(lblGroundFloorUValueEvidence, 0, intRow);
            btnGroundFloorUValueEvidence = CreateButtonActionList("(NOT RECORDED)");
            {
                var dblW1 = 200;
                btnGroundFloorUValueEvidence.WidthRequest = dblW1;
                btnGroundFloorUValueEvidence.Capitals = "false";
                btnGroundFloorUValueEvidence.Clicked += new System.EventHandler(btnGroundFloorUValueEvidence_OnButtonClicked);
            }
            objGridContent.Children.Add(btnGroundFloorUValueEvidence, 1, intRow);
            // Skips row 9, a 5-high gap, so the separator lands on the 3-high row 10. The next +=
            // 2 skips row 11 and places the second subheader on row 12.
            intRow += 2;

            objBoxView = CreateSeparatorHorizontal(objColorSeparator);
            objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);
            intRow += 2;

            lblSubTitle2 = CreateLabelSubHeader("Overhanging Floor Details", true);
            objGridContent.Children.Add(lblSubTitle2, 0, 2, intRow, intRow + 1);
            intRow++;

            // Label and entry both start disabled. Enable_ExposedFloorType enables only the label,
            // and only when it finds an overhanging storey.
            lblExposedFloorLevel = CreateLabelEx("Floor Level :");
            {
                lblExposedFloorLevel.IsEnabled = false;
            }
            objGridContent.Children.Add(lblExposedFloorLevel, 0, intRow);
            entExposedFloorLevel = CreateEntryNumeric();
            {
                entExposedFloorLevel.IsEnabled = false;
            }
            objGridContent.Children.Add(entExposedFloorLevel, 1, intRow);
            intRow++;

            objBoxView = CreateShading();
            objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            lblExposedFloorType = CreateLabelEx("Floor Type :");
            objGridContent.Children.Add(lblExposedFloorType, 0, intRow);
            // The overhanging floor selectors start at "Not Applicable", the value
            // Enable_ExposedFloorType keeps them at while no storey is larger than the one below
            // it.
            btnExposedFloorType = CreateButtonActionList("Not Applicable");
            {
                // Full 470 width, because these selectors share their cell with no inline default
                // button.
                var dblW1 = 470;
                btnExposedFloorType.WidthRequest = dblW1;
                btnExposedFloorType.Capitals = "false";
                btnExposedFloorType.Clicked += new System.EventHandler(btnExposedFloorType_OnButtonClicked);
            }
            objGridContent.Children.Add(btnExposedFloorType, 1, intRow);
            intRow++;

            lblExposedFloorInsulation = CreateLabelEx("Insulation Type :");
            objGridContent.Children.Add(lblExposedFloorInsulation, 0, intRow);
            btnExposedFloorInsulation = CreateButtonActionList("Not Applicable");
            {
                var dblW1 = 470;
                btnExposedFloorInsulation.WidthRequest = dblW1;
                btnExposedFloorInsulation.Capitals = "false";
                btnExposedFloorInsulation.Clicked += new System.EventHandler(btnExposedFloorInsulation_OnButtonClicked);
            }
            objGridContent.Children.Add(btnExposedFloorInsulation, 1, intRow);
            intRow++;

            objBoxView = CreateShading();
            objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            lblExposedFloorInsulationEvidence = CreateLabelEx("Insulation Evidence :");
            objGridContent.Children.Add(lblExposedFloorInsulationEvidence, 0, intRow);
            btnExposedFloorInsulationEvidence = CreateButtonActionList("Not Applicable");
            {
                var dblW1 = 200;
                btnExposedFloorInsulationEvidence.WidthRequest = dblW1;
                btnExposedFloorInsulationEvidence.Capitals = "false";
                btnExposedFloorInsulationEvidence.Clicked += new System.EventHandler(btnExposedFloorInsulationEvidence_OnButtonClicked);
            }
            objGridContent.Children.Add(btnExposedFloorInsulationEvidence, 1, intRow);
            intRow++;

            lblExposedFloorUValueKnown = CreateLabelEx("U-Value Known :");
            objGridContent.Children.Add(lblExposedFloorUValueKnown, 0, intRow);
            swExposedFloorUValueKnown = CreateSwitch();
            {
                swExposedFloorUValueKnown.VerticalOptions = LayoutOptions.Center;
                swExposedFloorUValueKnown.Toggled += new System.EventHandler<ToggledEventArgs>(this.swExposedFloorUValueKnown_Toggled);
            }
            objGridContent.Children.Add(swExposedFloorUValueKnown, 1, intRow);
            intRow++;

            objBoxView = CreateShading();
            objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            lblExposedFloorUValue = CreateLabelEx("U-Value (W/m²K) :");
            objGridContent.Children.Add(lblExposedFloorUValue, 0, intRow);
            entExposedFloorUValue = CreateEntryNumeric();
            {
                entExposedFloorUValue.Focused += new System.EventHandler<FocusEventArgs>(entExposedFloorUValue_Focused);
            }
            objGridContent.Children.Add(entExposedFloorUValue, 1, intRow);
            intRow++;

            lblExposedFloorUValueEvidence = CreateLabelEx("U-Value Evidence :");
            objGridContent.Children.Add(lblExposedFloorUValueEvidence, 0, intRow);
            btnExposedFloorUValueEvidence = CreateButtonActionList("Not Applicable");
            {
                var dblW1 = 200;
                btnExposedFloorUValueEvidence.WidthRequest = dblW1;
                btnExposedFloorUValueEvidence.Capitals = "false";
                btnExposedFloorUValueEvidence.Clicked += new System.EventHandler(btnExposedFloorUValueEvidence_OnButtonClicked);
            }
            objGridContent.Children.Add(btnExposedFloorUValueEvidence, 1, intRow);
            // Leaves row 20 as a gap so the closing separator sits on row 21, the last 3-high row.
            intRow += 2;

            objBoxView = CreateSeparatorHorizontal(objColorSeparator);
            objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            objStackLayoutContent = new StackLayout()
            {
                Children = { objGridContent },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = objColorGrid
            };

            // CreateDetailPage receives both the hidden subheader grid and the content stack by
            // reference and returns the view that becomes the page content.
            Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent);

            // GetData manages the flag the same way itself, so the page is fully loaded and
            // validated before the size handler is attached below.
            bInitialized = false;
            GetData();
            bInitialized = true;

            SizeChanged += Page_SizeChanged;
            IsBusy = false;
        }

        protected void EnableControls(bool bEnabled)
        {
        }

        /// <summary>
        /// Reloads the entities from Module_RdSAP_994 and pushes the values of the selected
        /// building part into the controls. Controls are filled in dependency order: type before
        /// construction and insulation, and insulation before the U-Value Known switch. Each is
        /// followed by its Enable_ or Callback_ method so dependent controls get the right enabled
        /// state. Because bInitialized is false throughout, the callbacks do not cascade or clear
        /// errors. The single ValidateData at the end then saves and validates the complete state.
        /// </summary>
        public void GetData()
        {
            bInitialized = false;

            UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);

            // Part selection: index 2 reads the fields ending in Extension, and indexes 3, 4 and 5
            // read Extension2, Extension3 and Extension4, so an index n above 2 uses suffix n - 1.
            // Any other value, including 1, reads the unsuffixed fields. SetData and
            // Enable_ExposedFloorType use the same mapping.
            var intPartIndex = UserInterface.EnergyMasterPage.intPartIndex_Floors;
            // Every value is copied into these locals before any control changes. Several
            // callbacks below call SetData, which writes the controls back into objEntity2 partway
            // through loading, so reading from the entity later would pick up those partial
            // values.
            string strGroundFloorType;
            string strGroundFloorConstruction;
            string strGroundFloorInsulation;
            bool bGroundFloorUValueKnown;
            string strGroundFloorInsulationThickness;
            string strGroundFloorInsulationEvidence;
            double dblGroundFloorUValue;
            string strGroundFloorUValueEvidence;
            int intExposedFloorLevel;
            string strExposedFloorType;
            string strExposedFloorInsulation;
            string strExposedFloorInsulationEvidence;
            bool bExposedFloorUValueKnown;
            double dblExposedFloorUValue;
            string strExposedFloorUValueEvidence;

            if (intPartIndex == 2)
            {
                strGroundFloorType = objEntity2.GroundFloorTypeExtension;
                strGroundFloorConstruction = objEntity2.GroundFloorConstructionExtension;
                strGroundFloorInsulation = objEntity2.GroundFloorInsulationExtension;
                bGroundFloorUValueKnown = objEntity2.GroundFloorUValueKnownExtension;
                strGroundFloorInsulationThickness = objEntity2.GroundFloorInsulationThicknessExtension;
                strGroundFloorInsulationEvidence = objEntity2.GroundFloorInsulationEvidenceExtension;
                dblGroundFloorUValue = objEntity2.GroundFloorUValueExtension;
                strGroundFloorUValueEvidence = objEntity2.GroundFloorUValueEvidenceExtension;

                intExposedFloorLevel = objEntity2.ExposedFloorLevelExtension;
                strExposedFloorType = objEntity2.ExposedFloorTypeExtension;
                strExposedFloorInsulation = objEntity2.ExposedFloorInsulationExtension;
                strExposedFloorInsulationEvidence = objEntity2.ExposedFloorInsulationEvidenceExtension;
                bExposedFloorUValueKnown = objEntity2.ExposedFloorUValueKnownExtension;
                dblExposedFloorUValue = objEntity2.ExposedFloorUValueExtension;
                strExposedFloorUValueEvidence = objEntity2.ExposedFloorUValueEvidenceExtension;
            }
            else if (intPartIndex == 3)
            {
                strGroundFloorType = objEntity2.GroundFloorTypeExtension2;
                strGroundFloorConstruction = objEntity2.GroundFloorConstructionExtension2;
                strGroundFloorInsulation = objEntity2.GroundFloorInsulationExtension2;
                bGroundFloorUValueKnown = objEntity2.GroundFloorUValueKnownExtension2;
                strGroundFloorInsulationThickness = objEntity2.GroundFloorInsulationThicknessExtension2;
                strGroundFloorInsulationEvidence = objEntity2.GroundFloorInsulationEvidenceExtension2;
                dblGroundFloorUValue = objEntity2.GroundFloorUValueExtension2;
                strGroundFloorUValueEvidence = objEntity2.GroundFloorUValueEvidenceExtension2;

                intExposedFloorLevel = objEntity2.ExposedFloorLevelExtension2;
                strExposedFloorType = objEntity2.ExposedFloorTypeExtension2;
                strExposedFloorInsulation = objEntity2.ExposedFloorInsulationExtension2;
                strExposedFloorInsulationEvidence = objEntity2.ExposedFloorInsulationEvidenceExtension2;
                bExposedFloorUValueKnown = objEntity2.ExposedFloorUValueKnownExtension2;
                dblExposedFloorUValue = objEntity2.ExposedFloorUValueExtension2;
                strExposedFloorUValueEvidence = objEntity2.ExposedFloorUValueEvidenceExtension2;
            }
            else if (intPartIndex == 4)
            {
                strGroundFloorType = objEntity2.GroundFloorTypeExtension3;
                strGroundFloorConstruction = objEntity2.GroundFloorConstructionExtension3;
                strGroundFloorInsulation = objEntity2.GroundFloorInsulationExtension3;
                bGroundFloorUValueKnown = objEntity2.GroundFloorUValueKnownExtension3;
                strGroundFloorInsulationThickness = objEntity2.GroundFloorInsulationThicknessExtension3;
                strGroundFloorInsulationEvidence = objEntity2.GroundFloorInsulationEvidenceExtension3;
                dblGroundFloorUValue = objEntity2.GroundFloorUValueExtension3;
                strGroundFloorUValueEvidence = objEntity2.GroundFloorUValueEvidenceExtension3;

                intExposedFloorLevel = objEntity2.ExposedFloorLevelExtension3;
                strExposedFloorType = objEntity2.ExposedFloorTypeExtension3;
                strExposedFloorInsulation = objEntity2.ExposedFloorInsulationExtension3;
                strExposedFloorInsulationEvidence = objEntity2.ExposedFloorInsulationEvidenceExtension3;
                bExposedFloorUValueKnown = objEntity2.ExposedFloorUValueKnownExtension3;
                dblExposedFloorUValue = objEntity2.ExposedFloorUValueExtension3;
                strExposedFloorUValueEvidence = objEntity2.ExposedFloorUValueEvidenceExtension3;
            }
            else if (intPartIndex == 5)
            {
                strGroundFloorType = objEntity2.GroundFloorTypeExtension4;
                strGroundFloorConstruction = objEntity2.GroundFloorConstructionExtension4;
                strGroundFloorInsulation = objEntity2.GroundFloorInsulationExtension4;
                bGroundFloorUValueKnown = objEntity2.GroundFloorUValueKnownExtension4;
                strGroundFloorInsulationThickness = objEntity2.GroundFloorInsulationThicknessExtension4;
                strGroundFloorInsulationEvidence = objEntity2.GroundFloorInsulationEvidenceExtension4;
                dblGroundFloorUValue = objEntity2.GroundFloorUValueExtension4;
                strGroundFloorUValueEvidence = objEntity2.GroundFloorUValueEvidenceExtension4;

                intExposedFloorLevel = objEntity2.ExposedFloorLevelExtension4;
                strExposedFloorType = objEntity2.ExposedFloorTypeExtension4;
                strExposedFloorInsulation = objEntity2.ExposedFloorInsulationExtension4;
                strExposedFloorInsulationEvidence = objEntity2.ExposedFloorInsulationEvidenceExtension4;
                bExposedFloorUValueKnown = objEntity2.ExposedFloorUValueKnownExtension4;
                dblExposedFloorUValue = objEntity2.ExposedFloorUValueExtension4;
                strExposedFloorUValueEvidence = objEntity2.ExposedFloorUValueEvidenceExtension4;
            }
            else
            {
                strGroundFloorType = objEntity2.GroundFloorType;
                strGroundFloorConstruction = objEntity2.GroundFloorConstruction;
                strGroundFloorInsulation = objEntity2.GroundFloorInsulation;
                bGroundFloorUValueKnown = objEntity2.GroundFloorUValueKnown;
                strGroundFloorInsulationThickness = objEntity2.GroundFloorInsulationThickness;
                strGroundFloorInsulationEvidence = objEntity2.GroundFloorInsulationEvidence;
                dblGroundFloorUValue = objEntity2.GroundFloorUValue;
                strGroundFloorUValueEvidence = objEntity2.GroundFloorUValueEvidence;

                intExposedFloorLevel = objEntity2.ExposedFloorLevel;
                strExposedFloorType = objEntity2.ExposedFloorType;
                strExposedFloorInsulation = objEntity2.ExposedFloorInsulation;
                strExposedFloorInsulationEvidence = objEntity2.ExposedFloorInsulationEvidence;
                bExposedFloorUValueKnown = objEntity2.ExposedFloorUValueKnown;
                dblExposedFloorUValue = objEntity2.ExposedFloorUValue;
                strExposedFloorUValueEvidence = objEntity2.ExposedFloorUValueEvidence;
            }

            // For park homes, a stored "Not Applicable" insulation is shown as "(NOT RECORDED)".
            // Enable_GroundFloorType fixes the park home floor type to "Ground Floor", so
            // insulation remains an active field awaiting a choice rather than showing the value
            // used for locked fields.
            if (RdSAP_994.IsDwellingTypeParkHome(objEntity1.DwellingType1) && strGroundFloorInsulation == "Not Applicable")
            {
                strGroundFloorInsulation = "(NOT RECORDED)";
            }

            // Enable_GroundFloorType may replace the stored type with "Ground Floor" before
            // Callback_GroundFloorType reads it to set construction and insulation.
            btnGroundFloorType.Text = strGroundFloorType;
            Enable_GroundFloorType();
            Callback_GroundFloorType();

            btnGroundFloorConstruction.Text = strGroundFloorConstruction;
            Enable_GroundFloorConstruction();
            Callback_GroundFloorConstruction();

            btnGroundFloorInsulation.Text = strGroundFloorInsulation;
            Callback_GroundFloorInsulation();
            // Setting IsToggled to the value it already has raises no Toggled event, so the
            // handler is also called directly. It reads the switch itself and ignores the
            // placeholder sender and arguments.
            swGroundFloorUValueKnown.IsToggled = bGroundFloorUValueKnown;
            swGroundFloorUValueKnown_Toggled(new object(), new ToggledEventArgs(bGroundFloorUValueKnown));

            // The stored thickness and evidence texts are applied after the switch handler runs.
            // They therefore replace any "Not Applicable" the handler wrote, while the enabled
            // state it chose stays in place.
            btnGroundFloorInsulationThickness.Text = strGroundFloorInsulationThickness;
            Callback_GroundFloorInsulationThickness();

            btnGroundFloorInsulationEvidence.Text = strGroundFloorInsulationEvidence;
            Callback_GroundFloorInsulationEvidence();

            entGroundFloorUValue.Text = dblGroundFloorUValue.ToString();
            Callback_GroundFloorUValue();

            btnGroundFloorUValueEvidence.Text = strGroundFloorUValueEvidence;
            Callback_GroundFloorUValueEvidence();

            // This stored level never survives: Enable_ExposedFloorType just below overwrites the
            // text with the computed level or "0".
            entExposedFloorLevel.Text = intExposedFloorLevel.ToString();

            btnExposedFloorType.Text = strExposedFloorType;
            Enable_ExposedFloorType();
            Callback_ExposedFloorType();

            btnExposedFloorInsulation.Text = strExposedFloorInsulation;
            Callback_ExposedFloorInsulation();

            btnExposedFloorInsulationEvidence.Text = strExposedFloorInsulationEvidence;
            Callback_ExposedFloorInsulationEvidence();

            // Same direct handler call as for the ground floor switch, so the U-value controls
            // match the loaded state even when the switch value is unchanged.
            swExposedFloorUValueKnown.IsToggled = bExposedFloorUValueKnown;
            swExposedFloorUValueKnown_Toggled(new object(), new ToggledEventArgs(bExposedFloorUValueKnown));

            entExposedFloorUValue.Text = dblExposedFloorUValue.ToString();
            Callback_ExposedFloorUValue();

            btnExposedFloorUValueEvidence.Text = strExposedFloorUValueEvidence;
            Callback_ExposedFloorUValueEvidence();

            // Loading is done, so ValidateData now runs: it saves the full set of controls through
            // SetData and asks the master page to validate.
            bInitialized = true;
            ValidateData();
        }

        public void SetData()
        {
            // Read here at call time rather than remembered from GetData, so the values go to
            // whichever part the master page names now. The index-to-suffix mapping mirrors
            // GetData.
            var intPartIndex = UserInterface.EnergyMasterPage.intPartIndex_Floors;

            if (intPartIndex == 2)
            {
                objEntity2.GroundFloorTypeExtension = btnGroundFloorType.Text;
                objEntity2.GroundFloorConstructionExtension = btnGroundFloorConstruction.Text;
                objEntity2.GroundFloorInsulationExtension = btnGroundFloorInsulation.Text;
                objEntity2.GroundFloorUValueKnownExtension = swGroundFloorUValueKnown.IsToggled;
                objEntity2.GroundFloorInsulationThicknessExtension = btnGroundFloorInsulationThickness.Text;
                objEntity2.GroundFloorInsulationEvidenceExtension = btnGroundFloorInsulationEvidence.Text;
                objEntity2.GroundFloorUValueExtension = System.Convert.ToDouble(entGroundFloorUValue.Text);
                objEntity2.GroundFloorUValueEvidenceExtension = btnGroundFloorUValueEvidence.Text;

                objEntity2.ExposedFloorLevelExtension = System.Convert.ToInt32(entExposedFloorLevel.Text);
                objEntity2.ExposedFloorTypeExtension = btnExposedFloorType.Text;
                objEntity2.ExposedFloorInsulationExtension = btnExposedFloorInsulation.Text;
                objEntity2.ExposedFloorInsulationEvidenceExtension = btnExposedFloorInsulationEvidence.Text;
                objEntity2.ExposedFloorUValueKnownExtension = swExposedFloorUValueKnown.IsToggled;
                objEntity2.ExposedFloorUValueExtension = System.Convert.ToDouble(entExposedFloorUValue.Text);
                objEntity2.ExposedFloorUValueEvidenceExtension = btnExposedFloorUValueEvidence.Text;
            }
            else if (intPartIndex == 3)
            {
                objEntity2.GroundFloorTypeExtension2 = btnGroundFloorType.Text;
                objEntity2.GroundFloorConstructionExtension2 = btnGroundFloorConstruction.Text;
                objEntity2.GroundFloorInsulationExtension2 = btnGroundFloorInsulation.Text;
                objEntity2.GroundFloorUValueKnownExtension2 = swGroundFloorUValueKnown.IsToggled;
                objEntity2.GroundFloorInsulationThicknessExtension2 = btnGroundFloorInsulationThickness.Text;
                objEntity2.GroundFloorInsulationEvidenceExtension2 = btnGroundFloorInsulationEvidence.Text;
                objEntity2.GroundFloorUValueExtension2 = System.Convert.ToDouble(entGroundFloorUValue.Text);
                objEntity2.GroundFloorUValueEvidenceExtension2 = btnGroundFloorUValueEvidence.Text;

                objEntity2.ExposedFloorLevelExtension2 = System.Convert.ToInt32(entExposedFloorLevel.Text);
                objEntity2.ExposedFloorTypeExtension2 = btnExposedFloorType.Text;
                objEntity2.ExposedFloorInsulationExtension2 = btnExposedFloorInsulation.Text;
                objEntity2.ExposedFloorInsulationEvidenceExtension2 = btnExposedFloorInsulationEvidence.Text;
                objEntity2.ExposedFloorUValueKnownExtension2 = swExposedFloorUValueKnown.IsToggled;
                objEntity2.ExposedFloorUValueExtension2 = System.Convert.ToDouble(entExposedFloorUValue.Text);
                objEntity2.ExposedFloorUValueEvidenceExtension2 = btnExposedFloorUValueEvidence.Text;
            }
            else if (intPartIndex == 4)
            {
                objEntity2.GroundFloorTypeExtension3 = btnGroundFloorType.Text;
                objEntity2.GroundFloorConstructionExtension3 = btnGroundFloorConstruction.Text;
                objEntity2.GroundFloorInsulationExtension3 = btnGroundFloorInsulation.Text;
                objEntity2.GroundFloorUValueKnownExtension3 = swGroundFloorUValueKnown.IsToggled;
                objEntity2.GroundFloorInsulationThicknessExtension3 = btnGroundFloorInsulationThickness.Text;
                objEntity2.GroundFloorInsulationEvidenceExtension3 = btnGroundFloorInsulationEvidence.Text;
                objEntity2.GroundFloorUValueExtension3 = System.Convert.ToDouble(entGroundFloorUValue.Text);
                objEntity2.GroundFloorUValueEvidenceExtension3 = btnGroundFloorUValueEvidence.Text;

                objEntity2.ExposedFloorLevelExtension3 = System.Convert.ToInt32(entExposedFloorLevel.Text);
                objEntity2.ExposedFloorTypeExtension3 = btnExposedFloorType.Text;
                objEntity2.ExposedFloorInsulationExtension3 = btnExposedFloorInsulation.Text;
                objEntity2.ExposedFloorInsulationEvidenceExtension3 = btnExposedFloorInsulationEvidence.Text;
                objEntity2.ExposedFloorUValueKnownExtension3 = swExposedFloorUValueKnown.IsToggled;
                objEntity2.ExposedFloorUValueExtension3 = System.Convert.ToDouble(entExposedFloorUValue.Text);
                objEntity2.ExposedFloorUValueEvidenceExtension3 = btnExposedFloorUValueEvidence.Text;
            }
            else if (intPartIndex == 5)
            {
                objEntity2.GroundFloorTypeExtension4 = btnGroundFloorType.Text;
                objEntity2.GroundFloorConstructionExtension4 = btnGroundFloorConstruction.Text;
                objEntity2.GroundFloorInsulationExtension4 = btnGroundFloorInsulation.Text;
                objEntity2.GroundFloorUValueKnownExtension4 = swGroundFloorUValueKnown.IsToggled;
                objEntity2.GroundFloorInsulationThicknessExtension4 = btnGroundFloorInsulationThickness.Text;
                objEntity2.GroundFloorInsulationEvidenceExtension4 = btnGroundFloorInsulationEvidence.Text;
                objEntity2.GroundFloorUValueExtension4 = System.Convert.ToDouble(entGroundFloorUValue.Text);
                objEntity2.GroundFloorUValueEvidenceExtension4 = btnGroundFloorUValueEvidence.Text;

                objEntity2.ExposedFloorLevelExtension4 = System.Convert.ToInt32(entExposedFloorLevel.Text);
                objEntity2.ExposedFloorTypeExtension4 = btnExposedFloorType.Text;
                objEntity2.ExposedFloorInsulationExtension4 = btnExposedFloorInsulation.Text;
                objEntity2.ExposedFloorInsulationEvidenceExtension4 = btnExposedFloorInsulationEvidence.Text;
                objEntity2.ExposedFloorUValueKnownExtension4 = swExposedFloorUValueKnown.IsToggled;
                objEntity2.ExposedFloorUValueExtension4 = System.Convert.ToDouble(entExposedFloorUValue.Text);
                objEntity2.ExposedFloorUValueEvidenceExtension4 = btnExposedFloorUValueEvidence.Text;
            }
            else
            {
                objEntity2.GroundFloorType = btnGroundFloorType.Text;
                objEntity2.GroundFloorConstruction = btnGroundFloorConstruction.Text;
                objEntity2.GroundFloorInsulation = btnGroundFloorInsulation.Text;
                objEntity2.GroundFloorUValueKnown = swGroundFloorUValueKnown.IsToggled;
                objEntity2.GroundFloorInsulationThickness = btnGroundFloorInsulationThickness.Text;
                objEntity2.GroundFloorInsulationEvidence = btnGroundFloorInsulationEvidence.Text;
                objEntity2.GroundFloorUValue = System.Convert.ToDouble(entGroundFloorUValue.Text);
                objEntity2.GroundFloorUValueEvidence = btnGroundFloorUValueEvidence.Text;

                objEntity2.ExposedFloorLevel = System.Convert.ToInt32(entExposedFloorLevel.Text);
                objEntity2.ExposedFloorType = btnExposedFloorType.Text;
                objEntity2.ExposedFloorInsulation = btnExposedFloorInsulation.Text;
                objEntity2.ExposedFloorInsulationEvidence = btnExposedFloorInsulationEvidence.Text;
                objEntity2.ExposedFloorUValueKnown = swExposedFloorUValueKnown.IsToggled;
                objEntity2.ExposedFloorUValue = System.Convert.ToDouble(entExposedFloorUValue.Text);
                objEntity2.ExposedFloorUValueEvidence = btnExposedFloorUValueEvidence.Text;
            }

            UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
        }

        /// <summary>
        /// Saves first so the master page validates the current values; the argument 10 is passed
        /// through unchanged. It does nothing until GetData has finished, so loading starts no
        /// validation.
        /// </summary>
        protected void ValidateData()
        {
            if (bInitialized == true)
            {
                SetData();
                UserInterface.EnergyMasterPage.ValidateData(10);
            }
        }

        /// <summary>
        /// Error marks are cleared only after loading, so reloading the page through GetData leaves
        /// existing marks in place.
        /// </summary>
        protected void RemoveError(ref LabelEx lbl)
        {
            if (bInitialized == true)
            {
                UserInterface.LabelEx_RemoveError(ref lbl);
            }
        }

        /// <summary>
        /// Applies one of two size sets to labels, selectors, default buttons and entries: font
        /// size 18 with 46-high controls when large text is on, and 14 with 38-high controls
        /// otherwise. The three font size variables hold the same value in each set. Switches get
        /// no size change.
        /// </summary>
        public void LargeText_Clicked(bool bLargeText)
        {
            double dblFontSize1;
            double dblFontSize2;
            double dblFontSize3;
            int intHeightRequest;

            if (bLargeText == true)
            {
                dblFontSize1 = 18;
                dblFontSize2 = 18;
                dblFontSize3 = 18;
                intHeightRequest = 46;
            }
            else
            {
                dblFontSize1 = 14;
                dblFontSize2 = 14;
                dblFontSize3 = 14;
                intHeightRequest = 38;
            }

            lblSubTitle1.FontSize = dblFontSize1;
            lblGroundFloorType.FontSize = dblFontSize1;
            btnGroundFloorType.FontSize = dblFontSize2;
            btnGroundFloorTypeDefault.FontSize = dblFontSize2;
            lblGroundFloorConstruction.FontSize = dblFontSize1;
            btnGroundFloorConstruction.FontSize = dblFontSize2;
            btnGroundFloorConstructionDefault.FontSize = dblFontSize2;
            lblGroundFloorInsulation.FontSize = dblFontSize1;
            btnGroundFloorInsulation.FontSize = dblFontSize2;
            btnGroundFloorInsulationDefault.FontSize = dblFontSize2;
            lblGroundFloorUValueKnown.FontSize = dblFontSize1;
            lblGroundFloorInsulationThickness.FontSize = dblFontSize1;
            btnGroundFloorInsulationThickness.FontSize = dblFontSize2;
            btnGroundFloorInsulationThicknessDefault.FontSize = dblFontSize2;
            lblGroundFloorInsulationEvidence.FontSize = dblFontSize1;
            btnGroundFloorInsulationEvidence.FontSize = dblFontSize2;
            btnGroundFloorInsulationEvidenceDefault.FontSize = dblFontSize2;
            lblGroundFloorUValue.FontSize = dblFontSize1;
            entGroundFloorUValue.FontSize = dblFontSize3;
            lblGroundFloorUValueEvidence.FontSize = dblFontSize1;
            btnGroundFloorUValueEvidence.FontSize = dblFontSize2;

            lblSubTitle2.FontSize = dblFontSize1;
            lblExposedFloorLevel.FontSize = dblFontSize1;
            entExposedFloorLevel.FontSize = dblFontSize3;
            lblExposedFloorType.FontSize = dblFontSize1;
            btnExposedFloorType.FontSize = dblFontSize2;
            lblExposedFloorInsulation.FontSize = dblFontSize1;
            btnExposedFloorInsulation.FontSize = dblFontSize2;
            lblExposedFloorInsulationEvidence.FontSize = dblFontSize1;
            btnExposedFloorInsulationEvidence.FontSize = dblFontSize2;
            lblExposedFloorUValueKnown.FontSize = dblFontSize1;
            lblExposedFloorUValue.FontSize = dblFontSize1;
            entExposedFloorUValue.FontSize = dblFontSize3;
            lblExposedFloorUValueEvidence.FontSize = dblFontSize1;
            btnExposedFloorUValueEvidence.FontSize = dblFontSize2;

            // Height requests go only to selectors, default buttons and entries; labels and
            // switches keep their own heights.
            btnGroundFloorType.HeightRequest = intHeightRequest;
            btnGroundFloorConstruction.HeightRequest = intHeightRequest;
            btnGroundFloorConstructionDefault.HeightRequest = intHeightRequest;
            btnGroundFloorInsulation.HeightRequest = intHeightRequest;
            btnGroundFloorInsulationThickness.HeightRequest = intHeightRequest;
            btnGroundFloorInsulationEvidence.HeightRequest = intHeightRequest;
            entGroundFloorUValue.HeightRequest = intHeightRequest;
            btnGroundFloorUValueEvidence.HeightRequest = intHeightRequest;

            btnGroundFloorTypeDefault.HeightRequest = intHeightRequest;
            btnGroundFloorInsulationDefault.HeightRequest = intHeightRequest;
            btnGroundFloorInsulationThicknessDefault.HeightRequest = intHeightRequest;
            btnGroundFloorInsulationEvidenceDefault.HeightRequest = intHeightRequest;

            entExposedFloorLevel.HeightRequest = intHeightRequest;
            btnExposedFloorType.HeightRequest = intHeightRequest;
            btnExposedFloorInsulation.HeightRequest = intHeightRequest;
            btnExposedFloorInsulationEvidence.HeightRequest = intHeightRequest;
            entExposedFloorUValue.HeightRequest = intHeightRequest;
            btnExposedFloorUValueEvidence.HeightRequest = intHeightRequest;
        }

        /// <summary>
        /// Locks the ground floor type at "Ground Floor" for a park home. It does the same for a
        /// flat or maisonette on the basement or ground floor, but only when part index 1 is shown.
        /// Otherwise it enables the type and its default without changing the text. Example: a Flat
        /// on the Ground-Floor is locked under part index 1 but stays selectable under part index
        /// 2.
        /// </summary>
        protected void Enable_GroundFloorType()
        {
            var intPartIndex = UserInterface.EnergyMasterPage.intPartIndex_Floors;
            bool bEnabled;

            if (General.EqualsString(objEntity1.DwellingType1, new string[] { "Flat", "Maisonette" }) && General.EqualsString(objEntity1.DwellingType3, new string[] { "Basement", "Ground-Floor" }) && intPartIndex == 1)
            {
                bEnabled = false;
            }
            else if (RdSAP_994.IsDwellingTypeParkHome(objEntity1.DwellingType1))
            {
                bEnabled = false;
            }
            else
            {
                bEnabled = true;
            }

            if (bEnabled == true)
            {
                lblGroundFloorType.IsEnabled = true;
                btnGroundFloorType.IsEnabled = true;
                btnGroundFloorTypeDefault.IsEnabled = true;
            }
            else
            {
                lblGroundFloorType.IsEnabled = false;
                btnGroundFloorType.IsEnabled = false;
                btnGroundFloorType.Text = "Ground Floor";
                btnGroundFloorTypeDefault.IsEnabled = false;
            }
        }

        /// <summary>
        /// Sets the construction selector from the dwelling and floor type. A park home fixes
        /// construction at "Suspended Timber" and locks it. A floor type from the five-value list
        /// that Callback_GroundFloorType also uses sets "Not Applicable" and locks it. Any other
        /// type unlocks construction and turns a leftover "Not Applicable" into "(NOT RECORDED)",
        /// so it shows as not yet chosen.
        /// </summary>
        protected void Enable_GroundFloorConstruction()
        {
            if (RdSAP_994.IsDwellingTypeParkHome(objEntity1.DwellingType1))
            {
                lblGroundFloorConstruction.IsEnabled = false;
                btnGroundFloorConstruction.IsEnabled = false;
                btnGroundFloorConstruction.Text = "Suspended Timber";
                btnGroundFloorConstructionDefault.IsEnabled = false;
            }
            else if (General.EqualsString(btnGroundFloorType.Text, new string[] { "(NOT RECORDED)", "Not Applicable", "Above Partially Heated Space", "Another Dwelling Below", "Same Dwelling Below" }))
            {
                lblGroundFloorConstruction.IsEnabled = false;
                btnGroundFloorConstruction.IsEnabled = false;
                btnGroundFloorConstruction.Text = "Not Applicable";
                btnGroundFloorConstructionDefault.IsEnabled = false;
            }
            else
            {
                lblGroundFloorConstruction.IsEnabled = true;

                btnGroundFloorConstruction.IsEnabled = true;
                if (btnGroundFloorConstruction.Text == "Not Applicable")
                {
                    btnGroundFloorConstruction.Text = "(NOT RECORDED)";
                }

                btnGroundFloorConstructionDefault.IsEnabled = true;
            }
        }

        /// <summary>
        /// Returns the lowest storey whose floor area is larger than the storey directly below it,
        /// or 0 when there is none. Each comparison also needs enough storeys, so with 2 storeys
        /// only first against ground is tested, and nothing above the seventh storey is checked.
        /// Example: 3 storeys with areas 50, 40, 45 give level 2, since 40 is not above 50 but 45
        /// is above 40. Areas 50, 60, 70 give level 1, because the lowest match wins.
        /// </summary>
        protected int GetExposedFloorLevel(int intNoOfStoreys, double dblGroundFloorArea, double dblFirstFloorArea, double dblSecondFloorArea, double dblThirdFloorArea, double dblFourthFloorArea, double dblFifthFloorArea, double dblSixthFloorArea, double dblSeventhFloorArea)
        {
            var intExposedFloorLevel = 0;

            if (intNoOfStoreys >= 2 && dblFirstFloorArea > dblGroundFloorArea)
            {
                intExposedFloorLevel = 1;
            }
            else if (intNoOfStoreys >= 3 && dblSecondFloorArea > dblFirstFloorArea)
            {
                intExposedFloorLevel = 2;
            }
            else if (intNoOfStoreys >= 4 && dblThirdFloorArea > dblSecondFloorArea)
            {
                intExposedFloorLevel = 3;
            }
            else if (intNoOfStoreys >= 5 && dblFourthFloorArea > dblThirdFloorArea)
            {
                intExposedFloorLevel = 4;
            }
            else if (intNoOfStoreys >= 6 && dblFifthFloorArea > dblFourthFloorArea)
            {
                intExposedFloorLevel = 5;
            }
            else if (intNoOfStoreys >= 7 && dblSixthFloorArea > dblFifthFloorArea)
            {
                intExposedFloorLevel = 6;
            }
            else if (intNoOfStoreys >= 8 && dblSeventhFloorArea > dblSixthFloorArea)
            {
                intExposedFloorLevel = 7;
            }
            else
            {
                intExposedFloorLevel = 0;
            }

            return intExposedFloorLevel;
        }

        /// <summary>
        /// Computes the overhanging level for the current part from the storey count in objEntity1
        /// and the storey areas in objEntity3, using the same part mapping as GetData. A level
        /// above zero is shown and unlocks the floor type; after loading it also reruns the type
        /// callback and validation. Zero resets every overhanging floor control and locks it.
        /// </summary>
        protected void Enable_ExposedFloorType()
        {
            var intPartIndex = UserInterface.EnergyMasterPage.intPartIndex_Floors;
            int intExposedFloorLevel;

            if (intPartIndex == 2)
            {
                intExposedFloorLevel = GetExposedFloorLevel(objEntity1.NoOfStoreysExtension, objEntity3.GroundFloorAreaExtension, objEntity3.FirstFloorAreaExtension, objEntity3.SecondFloorAreaExtension, objEntity3.ThirdFloorAreaExtension, objEntity3.FourthFloorAreaExtension, objEntity3.FifthFloorAreaExtension, objEntity3.SixthFloorAreaExtension, objEntity3.SeventhFloorAreaExtension);
            }
            else if (intPartIndex == 3)
            {
                intExposedFloorLevel = GetExposedFloorLevel(objEntity1.NoOfStoreysExtension2, objEntity3.GroundFloorAreaExtension2, objEntity3.FirstFloorAreaExtension2, objEntity3.SecondFloorAreaExtension2, objEntity3.ThirdFloorAreaExtension2, objEntity3.FourthFloorAreaExtension2, objEntity3.FifthFloorAreaExtension2, objEntity3.SixthFloorAreaExtension2, objEntity3.SeventhFloorAreaExtension2);
            }
            else if (intPartIndex == 4)
            {
                intExposedFloorLevel = GetExposedFloorLevel(objEntity1.NoOfStoreysExtension3, objEntity3.GroundFloorAreaExtension3, objEntity3.FirstFloorAreaExtension3, objEntity3.SecondFloorAreaExtension3, objEntity3.ThirdFloorAreaExtension3, objEntity3.FourthFloorAreaExtension3, objEntity3.FifthFloorAreaExtension3, objEntity3.SixthFloorAreaExtension3, objEntity3.SeventhFloorAreaExtension3);
            }
            else if (intPartIndex == 5)
            {
                intExposedFloorLevel = GetExposedFloorLevel(objEntity1.NoOfStoreysExtension4, objEntity3.GroundFloorAreaExtension4, objEntity3.FirstFloorAreaExtension4, objEntity3.SecondFloorAreaExtension4, objEntity3.ThirdFloorAreaExtension4, objEntity3.FourthFloorAreaExtension4, objEntity3.FifthFloorAreaExtension4, objEntity3.SixthFloorAreaExtension4, objEntity3.SeventhFloorAreaExtension4);
            }
            else
            {
                intExposedFloorLevel = GetExposedFloorLevel(objEntity1.NoOfStoreys, objEntity3.GroundFloorArea, objEntity3.FirstFloorArea, objEntity3.SecondFloorArea, objEntity3.ThirdFloorArea, objEntity3.FourthFloorArea, objEntity3.FifthFloorArea, objEntity3.SixthFloorArea, objEntity3.SeventhFloorArea);
            }

            // The floor type is the only overhanging selector unlocked here. Insulation and its
            // evidence are unlocked by Callback_ExposedFloorType and
            // Callback_ExposedFloorInsulation, depending on the values chosen.
            if (intExposedFloorLevel > 0)
            {
                lblExposedFloorLevel.IsEnabled = true;
                entExposedFloorLevel.IsEnabled = false;
                entExposedFloorLevel.Text = intExposedFloorLevel.ToString();

                lblExposedFloorType.IsEnabled = true;
                btnExposedFloorType.IsEnabled = true;
                // A "Not Applicable" left from an earlier reset becomes "(NOT RECORDED)", so the
                // type reads as not yet chosen once an overhanging storey exists.
                if (btnExposedFloorType.Text == "Not Applicable")
                {
                    btnExposedFloorType.Text = "(NOT RECORDED)";
                }

                // Skipped during GetData, which calls Callback_ExposedFloorType itself right after
                // this method.
                if (bInitialized == true)
                {
                    Callback_ExposedFloorType();
                    ValidateData();
                }
            }
            else
            {
                // Each overhanging control is locked and reset, so the next SetData stores level
                // 0, "Not Applicable" texts, U-value 0 and switch false for this part.
                lblExposedFloorLevel.IsEnabled = false;
                entExposedFloorLevel.IsEnabled = false;
                entExposedFloorLevel.Text = "0";

                lblExposedFloorType.IsEnabled = false;
                btnExposedFloorType.IsEnabled = false;
                btnExposedFloorType.Text = "Not Applicable";

                lblExposedFloorInsulation.IsEnabled = false;
                btnExposedFloorInsulation.IsEnabled = false;
                btnExposedFloorInsulation.Text = "Not Applicable";

                lblExposedFloorInsulationEvidence.IsEnabled = false;
                btnExposedFloorInsulationEvidence.IsEnabled = false;
                btnExposedFloorInsulationEvidence.Text = "Not Applicable";

                lblExposedFloorUValueKnown.IsEnabled = false;
                swExposedFloorUValueKnown.IsEnabled = false;
                swExposedFloorUValueKnown.IsToggled = false;

                lblExposedFloorUValue.IsEnabled = false;
                entExposedFloorUValue.IsEnabled = false;
                entExposedFloorUValue.Text = "0";

                lblExposedFloorUValueEvidence.IsEnabled = false;
                btnExposedFloorUValueEvidence.IsEnabled = false;
                btnExposedFloorUValueEvidence.Text = "Not Applicable";

                if (bInitialized == true)
                {
                    ValidateData();
                }
            }
        }

        /// <summary>
        /// Zeroes the ground floor U-value whenever the U-Value Known switch is off, and leaves a
        /// typed value alone when it is on. It then saves and validates through ValidateData, which
        /// does nothing during loading. Construction and thickness changes go through here as well
        /// as the switch handler.
        /// </summary>
        protected void CalculateGroundFloorUValue()
        {
            if (swGroundFloorUValueKnown.IsToggled == false)
            {
                entGroundFloorUValue.Text = "0";
            }

            ValidateData();
        }

        /// <summary>
        /// Same rule as CalculateGroundFloorUValue, applied to the overhanging floor U-value entry.
        /// </summary>
        protected void CalculateExposedFloorUValue()
        {
            if (swExposedFloorUValueKnown.IsToggled == false)
            {
                entExposedFloorUValue.Text = "0";
            }

            ValidateData();
        }

        /// <summary>
        /// Clamps a typed U-value into 0.01 to 2.3 and saves, but only while the master page's
        /// calculator popup is not active; while it is open, nothing is clamped or saved. Examples:
        /// 0 becomes 0.01, 3.5 becomes 2.3, and 0.45 is kept. Callers run it only when the U-Value
        /// Known switch is on, so the "0" held by a switched-off entry is never raised to 0.01.
        /// </summary>
        protected void FloorUValueChanged(ref EntryEx entUValue)
        {
            if (UserInterface.EnergyMasterPage.IsCalculatorActive() == false)
            {
                var dblFloorUValue = System.Convert.ToDouble(entUValue.Text);
                if (dblFloorUValue < 0.01)
                {
                    entUValue.Text = 0.01.ToString();
                }
                else if (dblFloorUValue > 2.3)
                {
                    entUValue.Text = 2.3.ToString();
                }
                SetData();
            }
        }

        /// <summary>
        /// Opens the master page's menu popup of ground floor types for this button, passed by
        /// reference, under the given title. Each selector button below follows the same pattern
        /// with its own popup type and title.
        /// </summary>
        protected void btnGroundFloorType_OnButtonClicked(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_GroundFloorType, ref btnGroundFloorType, "Ground Floor - Floor Type");
        }

        /// <summary>
        /// Copies the default button's text into the selector, then reruns the type callback so
        /// construction, insulation and the controls after them follow the new value.
        /// </summary>
        protected void btnGroundFloorTypeDefault_OnButtonClicked(object sender, System.EventArgs e)
        {
            btnGroundFloorType.Text = btnGroundFloorTypeDefault.Text;
            Callback_GroundFloorType();
        }

        protected void btnGroundFloorConstruction_OnButtonClicked(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_GroundFloorConstruction, ref btnGroundFloorConstruction, "Ground Floor - Construction Type");
        }

        /// <summary>
        /// Same copy-and-callback pattern for construction. The callback zeroes the U-value when it
        /// is not known, saves, validates and clears the error mark.
        /// </summary>
        protected void btnGroundFloorConstructionDefault_OnButtonClicked(object sender, System.EventArgs e)
        {
            btnGroundFloorConstruction.Text = btnGroundFloorConstructionDefault.Text;
            Callback_GroundFloorConstruction();
        }

        protected void btnGroundFloorInsulation_OnButtonClicked(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_GroundFloorInsulation, ref btnGroundFloorInsulation, "Ground Floor - Insulation Type");
        }

        /// <summary>
        /// Copies the default insulation value and reruns Callback_GroundFloorInsulation. That
        /// callback resets whether the U-Value Known switch is usable and, through the switch
        /// handler, the thickness and evidence controls.
        /// </summary>
        protected void btnGroundFloorInsulationDefault_OnButtonClicked(object sender, System.EventArgs e)
        {
            btnGroundFloorInsulation.Text = btnGroundFloorInsulationDefault.Text;
            Callback_GroundFloorInsulation();
        }

        /// <summary>
        /// Sets the dependent ground floor controls from two inputs: the switch, and whether
        /// insulation is "Retro Fitted". Switch on: thickness is locked at "Not Applicable", the
        /// U-value and its evidence open, and insulation evidence opens only for Retro Fitted.
        /// Switch off: thickness and insulation evidence open only for Retro Fitted, the U-value is
        /// forced to "0" and its evidence to "Not Applicable". Example: Retro Fitted with the
        /// switch off opens thickness and evidence but locks the U-value.
        /// </summary>
        protected void swGroundFloorUValueKnown_Toggled(object sender, ToggledEventArgs e)
        {
            if (swGroundFloorUValueKnown.IsToggled == true)
            {
                lblGroundFloorInsulationThickness.IsEnabled = false;
                btnGroundFloorInsulationThickness.IsEnabled = false;
                btnGroundFloorInsulationThickness.Text = "Not Applicable";
                btnGroundFloorInsulationThicknessDefault.IsEnabled = false;

                if (btnGroundFloorInsulation.Text == "Retro Fitted")
                {
                    lblGroundFloorInsulationEvidence.IsEnabled = true;
                    btnGroundFloorInsulationEvidence.IsEnabled = true;
                    // A reopened selector never keeps "Not Applicable"; it reverts to "(NOT
                    // RECORDED)" so it reads as not yet chosen.
                    if (btnGroundFloorInsulationEvidence.Text == "Not Applicable")
                    {
                        btnGroundFloorInsulationEvidence.Text = "(NOT RECORDED)";
                    }
                    btnGroundFloorInsulationEvidenceDefault.IsEnabled = true;
                }
                else
                {
                    lblGroundFloorInsulationEvidence.IsEnabled = false;
                    btnGroundFloorInsulationEvidence.IsEnabled = false;
                    btnGroundFloorInsulationEvidence.Text = "Not Applicable";
                    btnGroundFloorInsulationEvidenceDefault.IsEnabled = false;
                }

                lblGroundFloorUValue.IsEnabled = true;
                entGroundFloorUValue.IsEnabled = true;

                lblGroundFloorUValueEvidence.IsEnabled = true;
                btnGroundFloorUValueEvidence.IsEnabled = true;
                if (btnGroundFloorUValueEvidence.Text == "Not Applicable")
                {
                    btnGroundFloorUValueEvidence.Text = "(NOT RECORDED)";
                }
            }
            else
            {
                // With the switch off, Retro Fitted is the only insulation value for which
                // thickness and evidence are opened.
                if (btnGroundFloorInsulation.Text == "Retro Fitted")
                {
                    lblGroundFloorInsulationThickness.IsEnabled = true;
                    btnGroundFloorInsulationThickness.IsEnabled = true;
                    if (btnGroundFloorInsulationThickness.Text == "Not Applicable")
                    {
                        btnGroundFloorInsulationThickness.Text = "(NOT RECORDED)";
                    }
                    btnGroundFloorInsulationThicknessDefault.IsEnabled = true;

                    lblGroundFloorInsulationEvidence.IsEnabled = true;
                    btnGroundFloorInsulationEvidence.IsEnabled = true;
                    if (btnGroundFloorInsulationEvidence.Text == "Not Applicable")
                    {
                        btnGroundFloorInsulationEvidence.Text = "(NOT RECORDED)";
                    }
                    btnGroundFloorInsulationEvidenceDefault.IsEnabled = true;
                }
                else
                {
                    lblGroundFloorInsulationThickness.IsEnabled = false;
                    btnGroundFloorInsulationThickness.IsEnabled = false;
                    btnGroundFloorInsulationThickness.Text = "Not Applicable";
                    btnGroundFloorInsulationThicknessDefault.IsEnabled = false;

                    lblGroundFloorInsulationEvidence.IsEnabled = false;
                    btnGroundFloorInsulationEvidence.IsEnabled = false;
                    btnGroundFloorInsulationEvidence.Text = "Not Applicable";
                    btnGroundFloorInsulationEvidenceDefault.IsEnabled = false;
                }

                lblGroundFloorUValue.IsEnabled = false;
                entGroundFloorUValue.IsEnabled = false;
                entGroundFloorUValue.Text = "0";

                lblGroundFloorUValueEvidence.IsEnabled = false;
                btnGroundFloorUValueEvidence.IsEnabled = false;
                btnGroundFloorUValueEvidence.Text = "Not Applicable";
            }

            // Skipped during loading. Afterwards it closes any open calculator popup, then applies
            // the U-value rule and validates.
            if (bInitialized == true)
            {
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                CalculateGroundFloorUValue();
            }
        }

        protected void btnGroundFloorInsulationThickness_OnButtonClicked(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_GroundFloorInsulationThickness, ref btnGroundFloorInsulationThickness, "Ground Floor - Insulation Thickness");
        }

        protected void btnGroundFloorInsulationThicknessDefault_OnButtonClicked(object sender, System.EventArgs e)
        {
            btnGroundFloorInsulationThickness.Text = btnGroundFloorInsulationThicknessDefault.Text;
            Callback_GroundFloorInsulationThickness();
        }

        protected void btnGroundFloorInsulationEvidence_OnButtonClicked(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_GroundFloorInsulationEvidence, ref btnGroundFloorInsulationEvidence, "Ground Floor - Insulation Evidence");
        }

        /// <summary>
        /// Besides running the callback, this default also validates explicitly, because the
        /// evidence callback only saves.
        /// </summary>
        protected void btnGroundFloorInsulationEvidenceDefault_OnButtonClicked(object sender, System.EventArgs e)
        {
            btnGroundFloorInsulationEvidence.Text = btnGroundFloorInsulationEvidenceDefault.Text;
            Callback_GroundFloorInsulationEvidence();
            ValidateData();
        }

        /// <summary>
        /// Opens the calculator popup bound to this entry by reference; while it is active,
        /// FloorUValueChanged leaves the value alone.
        /// </summary>
        protected void entGroundFloorUValue_Focused(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entGroundFloorUValue, PopupMenu.CalculatorType.Energy_GroundFloorUValue);
        }

        protected void btnGroundFloorUValueEvidence_OnButtonClicked(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_GroundFloorUValueEvidence, ref btnGroundFloorUValueEvidence, "Ground Floor - U-Value Evidence");
        }

        protected void btnExposedFloorType_OnButtonClicked(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_ExposedFloorType, ref btnExposedFloorType, "Overhanging Floor - Floor Type");
        }

        protected void btnExposedFloorInsulation_OnButtonClicked(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_ExposedFloorInsulation, ref btnExposedFloorInsulation, "Overhanging Floor - Insulation Type");
        }

        protected void btnExposedFloorInsulationEvidence_OnButtonClicked(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_ExposedFloorInsulationEvidence, ref btnExposedFloorInsulationEvidence, "Overhanging Floor - Insulation Evidence");
        }

        /// <summary>
        /// Overhanging floor counterpart of the ground floor switch handler, with no thickness row.
        /// Switch on opens the U-value entry and its evidence. Switch off sets the entry to "0" and
        /// locks the evidence at "Not Applicable".
        /// </summary>
        protected void swExposedFloorUValueKnown_Toggled(object sender, ToggledEventArgs e)
        {
            if (swExposedFloorUValueKnown.IsToggled == true)
            {
                lblExposedFloorUValue.IsEnabled = true;
                entExposedFloorUValue.IsEnabled = true;

                lblExposedFloorUValueEvidence.IsEnabled = true;
                btnExposedFloorUValueEvidence.IsEnabled = true;
                if (btnExposedFloorUValueEvidence.Text == "Not Applicable")
                {
                    btnExposedFloorUValueEvidence.Text = "(NOT RECORDED)";
                }
            }
            else
            {
                lblExposedFloorUValue.IsEnabled = false;
                entExposedFloorUValue.IsEnabled = false;
                entExposedFloorUValue.Text = "0";

                lblExposedFloorUValueEvidence.IsEnabled = false;
                btnExposedFloorUValueEvidence.IsEnabled = false;
                btnExposedFloorUValueEvidence.Text = "Not Applicable";
            }

            // As for the ground floor, and only after loading: closes any open calculator, then
            // zeroes or keeps the U-value and validates.
            if (bInitialized == true)
            {
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                CalculateExposedFloorUValue();
            }
        }

        protected void entExposedFloorUValue_Focused(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entExposedFloorUValue, PopupMenu.CalculatorType.Energy_ExposedFloorUValue);
        }

        protected void btnExposedFloorUValueEvidence_OnButtonClicked(object sender, System.EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_ExposedFloorUValueEvidence, ref btnExposedFloorUValueEvidence, "Overhanging Floor - U-Value Evidence");
        }

        /// <summary>
        /// Applies a ground floor type. The five listed values lock every other ground floor
        /// control at "Not Applicable", off or "0" and, after loading, save directly. Any other
        /// type unlocks construction and insulation; after loading, Callback_GroundFloorInsulation
        /// then sets the switch, thickness and evidence. Example: choosing "Above Partially Heated
        /// Space" leaves the page storing "Not Applicable" everywhere and a U-value of 0.
        /// </summary>
        public void Callback_GroundFloorType()
        {
            var strTemp = btnGroundFloorType.Text;

            if (General.EqualsString(strTemp, new string[] { "(NOT RECORDED)", "Not Applicable", "Above Partially Heated Space", "Another Dwelling Below", "Same Dwelling Below" }))
            {
                lblGroundFloorConstruction.IsEnabled = false;
                btnGroundFloorConstruction.IsEnabled = false;
                btnGroundFloorConstruction.Text = "Not Applicable";
                btnGroundFloorConstructionDefault.IsEnabled = false;

                lblGroundFloorInsulation.IsEnabled = false;
                btnGroundFloorInsulation.IsEnabled = false;
                btnGroundFloorInsulation.Text = "Not Applicable";
                btnGroundFloorInsulationDefault.IsEnabled = false;

                lblGroundFloorUValueKnown.IsEnabled = false;
                swGroundFloorUValueKnown.IsEnabled = false;
                // Turning the switch off here raises Toggled when it was on, so its handler runs
                // as part of this reset.
                swGroundFloorUValueKnown.IsToggled = false;

                lblGroundFloorInsulationThickness.IsEnabled = false;
                btnGroundFloorInsulationThickness.IsEnabled = false;
                btnGroundFloorInsulationThickness.Text = "Not Applicable";
                btnGroundFloorInsulationThicknessDefault.IsEnabled = false;

                lblGroundFloorInsulationEvidence.IsEnabled = false;
                btnGroundFloorInsulationEvidence.IsEnabled = false;
                btnGroundFloorInsulationEvidence.Text = "Not Applicable";
                btnGroundFloorInsulationEvidenceDefault.IsEnabled = false;

                lblGroundFloorUValue.IsEnabled = false;
                entGroundFloorUValue.IsEnabled = false;
                entGroundFloorUValue.Text = "0";

                lblGroundFloorUValueEvidence.IsEnabled = false;
                btnGroundFloorUValueEvidence.IsEnabled = false;
                btnGroundFloorUValueEvidence.Text = "Not Applicable";
                if (bInitialized == true)
                {
                    // No further callback runs in this branch, so the locked values are saved
                    // directly.
                    SetData();
                }
            }
            else
            {
                lblGroundFloorConstruction.IsEnabled = true;

                btnGroundFloorConstruction.IsEnabled = true;
                if (btnGroundFloorConstruction.Text == "Not Applicable")
                {
                    btnGroundFloorConstruction.Text = "(NOT RECORDED)";
                }

                btnGroundFloorConstructionDefault.IsEnabled = true;

                lblGroundFloorInsulation.IsEnabled = true;

                btnGroundFloorInsulation.IsEnabled = true;
                if (btnGroundFloorInsulation.Text == "Not Applicable")
                {
                    btnGroundFloorInsulation.Text = "(NOT RECORDED)";
                }

                btnGroundFloorInsulationDefault.IsEnabled = true;

                // After loading, the insulation callback also reruns the switch handler, so
                // thickness, evidence and U-value controls follow the reopened insulation.
                if (bInitialized == true)
                {
                    Callback_GroundFloorInsulation();
                }
            }

            // The type label's error mark is cleared for any value except "(NOT RECORDED)", and
            // only after loading, because RemoveError is gated.
            if (strTemp != "(NOT RECORDED)")
            {
                RemoveError(ref lblGroundFloorType);
            }
        }

        /// <summary>
        /// Applies the U-value rule (zero when not known, then save and validate) and clears the
        /// construction error mark once a value is recorded.
        /// </summary>
        public void Callback_GroundFloorConstruction()
        {
            CalculateGroundFloorUValue();

            if (btnGroundFloorConstruction.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblGroundFloorConstruction);
            }
        }

        /// <summary>
        /// Decides whether U-Value Known can be changed. Insulation that is not recorded, not
        /// applicable or "Unknown" locks the switch off. "As Built" or "Retro Fitted" unlock it,
        /// except in a park home: there Retro Fitted forces the switch on and As Built keeps its
        /// state, both locked. Other values leave the switch as it is. After loading, the switch
        /// handler is rerun so thickness and evidence follow the insulation value, and the error
        /// mark is cleared.
        /// </summary>
        public void Callback_GroundFloorInsulation()
        {
            var strTemp = btnGroundFloorInsulation.Text;

            if (General.EqualsString(strTemp, new string[] { "(NOT RECORDED)", "Not Applicable", "Unknown" }))
            {
                lblGroundFloorUValueKnown.IsEnabled = false;
                swGroundFloorUValueKnown.IsEnabled = false;
                swGroundFloorUValueKnown.IsToggled = false;
            }
            else if (General.EqualsString(strTemp, new string[] { "As Built", "Retro Fitted" }))
            {
                if (RdSAP_994.IsDwellingTypeParkHome(objEntity1.DwellingType1))
                {
                    if (strTemp == "Retro Fitted")
                    {
                        lblGroundFloorUValueKnown.IsEnabled = false;
                        swGroundFloorUValueKnown.IsEnabled = false;
                        swGroundFloorUValueKnown.IsToggled = true;
                    }
                    else
                    {
                        lblGroundFloorUValueKnown.IsEnabled = false;
                        swGroundFloorUValueKnown.IsEnabled = false;
                    }
                }
                else
                {
                    lblGroundFloorUValueKnown.IsEnabled = true;
                    swGroundFloorUValueKnown.IsEnabled = true;
                }
            }

            if (bInitialized == true)
            {
                // Called directly because the switch may not have changed, yet the handler's Retro
                // Fitted checks depend on the insulation value just chosen.
                swGroundFloorUValueKnown_Toggled(new object(), new ToggledEventArgs(swGroundFloorUValueKnown.IsToggled));

                if (strTemp != "(NOT RECORDED)")
                {
                    RemoveError(ref lblGroundFloorInsulation);
                }
            }
        }

        /// <summary>
        /// Same as the construction callback, applied to insulation thickness.
        /// </summary>
        public void Callback_GroundFloorInsulationThickness()
        {
            CalculateGroundFloorUValue();

            if (btnGroundFloorInsulationThickness.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblGroundFloorInsulationThickness);
            }
        }

        /// <summary>
        /// Evidence has no dependent controls, so this callback only saves and clears the error
        /// mark. Its SetData runs even while loading.
        /// </summary>
        public void Callback_GroundFloorInsulationEvidence()
        {
            SetData();

            if (btnGroundFloorInsulationEvidence.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblGroundFloorInsulationEvidence);
            }
        }

        /// <summary>
        /// Only a known U-value is clamped, saved and cleared of its error mark; with the switch
        /// off, the entry holds "0" and is not touched.
        /// </summary>
        public void Callback_GroundFloorUValue()
        {
            if (swGroundFloorUValueKnown.IsToggled == true)
            {
                FloorUValueChanged(ref entGroundFloorUValue);
                RemoveError(ref lblGroundFloorUValue);
            }
        }

        /// <summary>
        /// Same save-and-clear pattern as the insulation evidence callback.
        /// </summary>
        public void Callback_GroundFloorUValueEvidence()
        {
            SetData();

            if (btnGroundFloorUValueEvidence.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblGroundFloorUValueEvidence);
            }
        }

        /// <summary>
        /// Overhanging floor version of the type rule, using the same five-value list: those values
        /// lock insulation at "Not Applicable" and others unlock it. After loading,
        /// Callback_ExposedFloorInsulation then sets the evidence and U-value controls, and the
        /// error mark is cleared.
        /// </summary>
        public void Callback_ExposedFloorType()
        {
            var strTemp = btnExposedFloorType.Text;

            if (General.EqualsString(strTemp, new string[] { "(NOT RECORDED)", "Not Applicable", "Above Partially Heated Space", "Another Dwelling Below", "Same Dwelling Below" }))
            {
                lblExposedFloorInsulation.IsEnabled = false;
                btnExposedFloorInsulation.IsEnabled = false;
                btnExposedFloorInsulation.Text = "Not Applicable";
            }
            else
            {
                lblExposedFloorInsulation.IsEnabled = true;

                btnExposedFloorInsulation.IsEnabled = true;
                if (btnExposedFloorInsulation.Text == "Not Applicable")
                {
                    btnExposedFloorInsulation.Text = "(NOT RECORDED)";
                }
            }

            if (bInitialized == true)
            {
                Callback_ExposedFloorInsulation();

                if (strTemp != "(NOT RECORDED)")
                {
                    RemoveError(ref lblExposedFloorType);
                }
            }
        }

        /// <summary>
        /// Insulation evidence opens only for "Retro Fitted"; any other value locks it at "Not
        /// Applicable". After loading, the switch handler is rerun so the U-value controls are
        /// refreshed and validation runs, then the error mark is cleared.
        /// </summary>
        public void Callback_ExposedFloorInsulation()
        {
            if (btnExposedFloorInsulation.Text == "Retro Fitted")
            {
                lblExposedFloorInsulationEvidence.IsEnabled = true;
                btnExposedFloorInsulationEvidence.IsEnabled = true;
                if (btnExposedFloorInsulationEvidence.Text == "Not Applicable")
                {
                    btnExposedFloorInsulationEvidence.Text = "(NOT RECORDED)";
                }
            }
            else
            {
                lblExposedFloorInsulationEvidence.IsEnabled = false;
                btnExposedFloorInsulationEvidence.IsEnabled = false;
                btnExposedFloorInsulationEvidence.Text = "Not Applicable";
            }

            if (bInitialized == true)
            {
                swExposedFloorUValueKnown_Toggled(new object(), new ToggledEventArgs(swExposedFloorUValueKnown.IsToggled));

                if (btnExposedFloorInsulation.Text != "(NOT RECORDED)")
                {
                    RemoveError(ref lblExposedFloorInsulation);
                }
            }
        }

        /// <summary>
        /// Saves right away and clears the error mark once evidence is recorded.
        /// </summary>
        public void Callback_ExposedFloorInsulationEvidence()
        {
            SetData();

            if (btnExposedFloorInsulationEvidence.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblExposedFloorInsulationEvidence);
            }
        }

        /// <summary>
        /// Mirrors Callback_GroundFloorUValue for the overhanging floor entry.
        /// </summary>
        public void Callback_ExposedFloorUValue()
        {
            if (swExposedFloorUValueKnown.IsToggled == true)
            {
                FloorUValueChanged(ref entExposedFloorUValue);
                RemoveError(ref lblExposedFloorUValue);
            }
        }

        public void Callback_ExposedFloorUValueEvidence()
        {
            SetData();

            if (btnExposedFloorUValueEvidence.Text != "(NOT RECORDED)")
            {
                RemoveError(ref lblExposedFloorUValueEvidence);
            }
        }
    }
}
