/*
 * Builds an energy-survey detail page in code on a two-column grid. It shows room counts,
 * conservatory, ventilation and terrain choices, floor counts for the main property and up to four
 * extensions, lighting counts and a cooling switch. The constructor places the controls, then
 * GetData loads three entities from UserInterface.Module_RdSAP_994 into shared fields and copies
 * the first one into button texts, so from then on those texts are the working values. SetData
 * parses the texts back into the first entity and hands all three entities back to the module; it
 * runs from every default-button click, every callback, every validation and whenever the page
 * disappears. Value buttons open popup menus, default buttons write a fixed value into their row,
 * and the public Callback_ methods clear dependent floor or conservatory dimensions in the third
 * entity before saving and validating.
 */
using System;
using Xamarin.Forms;

using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.ViewModels;


namespace DralaVio.Pages
{
    public partial class Energy_Detail_GeneralDetails : ContentPage
    {
        const string strClassName = "EnergyPage_GeneralDetails.Detail.xaml.cs";

        /// <summary>
        /// False until the constructor has finished GetData. SetData, the three ValidateData
        /// variants and RemoveError do nothing while it is false, so they never try to parse the
        /// "(NOT RECORDED)" captions the value buttons are created with.
        /// </summary>
        private Boolean bInitialized;
        
        /// <summary>
        /// Row cursor used only while the constructor places controls. It climbs from 0 to 28,
        /// moving by 1 between field rows and by 2 to step over the spacer rows around each
        /// separator.
        /// </summary>
        int intRow;
        /// <summary>
        /// Wraps objGridContent and is handed by ref to CreateDetailPage, whose result becomes the
        /// page's Content.
        /// </summary>
        private StackLayout objStackLayoutContent;
        /// <summary>
        /// No code in this class assigns it; it is only passed by ref to CreateDetailPage together
        /// with the content stack.
        /// </summary>
        private Grid objGridSubHeader;
        /// <summary>
        /// The single grid holding every caption, value button, default button, shading strip and
        /// separator on the page.
        /// </summary>
        private Grid objGridContent;

        private Label lblSubTitle1;
        private LabelEx lblNoOfRooms;
        /// <summary>
        /// Action-list buttons like this one hold the field's current value in their Text. SetData
        /// parses that text, so between GetData and a save the button text, not the entity, is the
        /// value that counts.
        /// </summary>
        private ButtonEx btnNoOfRooms;
        /// <summary>
        /// Each default button shares its grid cell with the value button, right-aligned and drawn
        /// on top of it. Tapping it writes a fixed value into the value button's text.
        /// </summary>
        private ButtonEx btnNoOfRoomsDefault;
        private LabelEx lblNoOfHeatedRooms;
        private ButtonEx btnNoOfHeatedRooms;
        private ButtonEx btnNoOfHeatedRoomsDefault;
        public LabelEx lblConservatoryType;
        private ButtonEx btnConservatoryType;
        private ButtonEx btnConservatoryTypeDefault;
        public LabelEx lblVentilationType;
        private ButtonEx btnVentilationType;
        private ButtonEx btnVentilationTypeDefault;
        public LabelEx lblTerrainType;
        private ButtonEx btnTerrainType;
        private ButtonEx btnTerrainTypeDefault;

        private Label lblSubTitle2;
        public LabelEx lblNoOfStoreys;
        private ButtonEx btnNoOfStoreys;
        /// <summary>
        /// The two shortcut buttons on each floor row set the count to 1 or 2 and replace the
        /// single 220-wide default used on other rows.
        /// </summary>
        private ButtonEx btnNoOfStoreysDefault1;
        private ButtonEx btnNoOfStoreysDefault2;
        public LabelEx lblNoOfStoreysExtension;
        private ButtonEx btnNoOfStoreysExtension;
        private ButtonEx btnNoOfStoreysExtensionDefault1;
        private ButtonEx btnNoOfStoreysExtensionDefault2;
        public LabelEx lblNoOfStoreysExtension2;
        private ButtonEx btnNoOfStoreysExtension2;
        private ButtonEx btnNoOfStoreysExtension2Default1;
        private ButtonEx btnNoOfStoreysExtension2Default2;
        public LabelEx lblNoOfStoreysExtension3;
        private ButtonEx btnNoOfStoreysExtension3;
        private ButtonEx btnNoOfStoreysExtension3Default1;
        private ButtonEx btnNoOfStoreysExtension3Default2;
        public LabelEx lblNoOfStoreysExtension4;
        private ButtonEx btnNoOfStoreysExtension4;
        private ButtonEx btnNoOfStoreysExtension4Default1;
        private ButtonEx btnNoOfStoreysExtension4Default2;

        private Label lblSubTitle3;
        private LabelEx lblNoOfLights;
        private ButtonEx btnNoOfLights;
        private ButtonEx btnNoOfLightsDefault;
        private LabelEx lblNoOfLEL;
        private ButtonEx btnNoOfLEL;
        private ButtonEx btnNoOfLELDefault;
        private LabelEx lblLELPercentage;
        /// <summary>
        /// Read-only display of the computed low-energy lighting percentage. SetData still parses
        /// its text back into the entity, so the text must stay numeric.
        /// </summary>
        private EntryEx entLELPercentage;

        private Label lblSubTitle4;
        private LabelEx lblFixedAirConditioningPresent;
        /// <summary>
        /// Bound to FixedAirConditioningPresent in the first entity. It has no callback here and is
        /// read only when SetData runs.
        /// </summary>
        private Switch swFixedAirConditioningPresent;

        // Working Variables
        private EntityRdSAPData_994_1 objEntity1;
        /// <summary>
        /// Loaded by GetData and returned by SetData by ref, but no code on this page reads or
        /// changes it.
        /// </summary>
        private EntityRdSAPData_994_2 objEntity2;
        /// <summary>
        /// Holds the floor and conservatory dimensions that the callbacks zero when a storey count
        /// or conservatory type changes. These edits reach the module only through the SetData call
        /// inside each callback.
        /// </summary>
        private EntityRdSAPData_994_3 objEntity3;

        /// <summary>
        /// Runs only the base page's appearing logic. It skips the registration in
        /// UserInterface.EnergyDetailPage_GeneralDetails that the override below performs.
        /// </summary>
        public void OnAppearing_Execute()
        {
            base.OnAppearing();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Publishes this instance in a static slot while it is on screen. OnDisappearing sets
            // the slot back to null.
            UserInterface.EnergyDetailPage_GeneralDetails = this;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Saves the controls every time the page is left, so changes made through popups or
            // the switch persist even when no callback or validation ran after them.
            SetData();

            // The static reference is dropped after the save, so the page is no longer registered
            // once it is off screen.
            UserInterface.EnergyDetailPage_GeneralDetails = null;

            // Forces a full garbage collection on every disappearance, after the page's static
            // reference has been removed.
            GC.Collect();
        }

        /// <summary>
        /// Hooked only at the end of the constructor, so it runs on later size changes once all
        /// buttons exist. Landscape gives the twelve value buttons the 245 width they were created
        /// with; portrait widens them to 310. Default buttons keep 220 or 107, and the percentage
        /// entry keeps 245.
        /// </summary>
        private void Page_SizeChanged(object sender, EventArgs e)
        {
            double btnWidth;

            if (UserInterface.IsOrientationLandscape())
            {
                btnWidth = 245;
            }
            else
            {
                btnWidth = 310;
            }

            btnNoOfRooms.WidthRequest = btnWidth;
            btnNoOfHeatedRooms.WidthRequest = btnWidth;
            btnConservatoryType.WidthRequest = btnWidth;
            btnVentilationType.WidthRequest = btnWidth;
            btnTerrainType.WidthRequest = btnWidth;
            btnNoOfStoreys.WidthRequest = btnWidth;
            btnNoOfStoreysExtension.WidthRequest = btnWidth;
            btnNoOfStoreysExtension2.WidthRequest = btnWidth;
            btnNoOfStoreysExtension3.WidthRequest = btnWidth;
            btnNoOfStoreysExtension4.WidthRequest = btnWidth;
            btnNoOfLights.WidthRequest = btnWidth;
            btnNoOfLEL.WidthRequest = btnWidth;
        }

        public Energy_Detail_GeneralDetails()
        {
            InitializeComponent();

            // IsBusy stays true for the whole build and load and is cleared at the constructor's
            // last line.
            IsBusy = true;

            bInitialized = false;

            Padding = new Thickness(0, 0, 0, 0);

            // Thirty rows in all. Four groups of auto-height field rows (0-5, 9-14, 18-21, 25-26)
            // are each followed by a 5/3/5 spacer triple whose 3-high middle row (7, 16, 23, 28)
            // carries a separator. If you add a field row, you must also add a RowDefinition to
            // its group; otherwise later controls land in the fixed-height spacer rows.
            this.objGridContent = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,

                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },             // 0
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },

                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },      // 6
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },

                    new RowDefinition { Height = GridLength.Auto },             // 9
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },

                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },      // 15
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },

                    new RowDefinition { Height = GridLength.Auto },             // 18
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },

                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },      // 22
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },

                    new RowDefinition { Height = GridLength.Auto },             // 25
                    new RowDefinition { Height = GridLength.Auto },

                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },      // 27
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }       // 29
                },

                ColumnDefinitions = 
                { 
                    new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };

            objGridContent.BackgroundColor = UserInterface.objColorGrid;
            // Row spacing 5 adds to the 5/3/5 spacer rows, so the gap around each separator is
            // wider than the gap between field rows.
            objGridContent.RowSpacing = 5;
            objGridContent.ColumnSpacing = 5;
            objGridContent.Padding = new Thickness(0, 0, 0, 0);
            objGridContent.Margin = new Thickness(10, 10, 10, 10);

            // The cursor starts at row 0 for the first sub-header; each later block moves it
            // forward by the amounts noted at its jumps.
            intRow = 0;

            // 0

            this.lblSubTitle1 = UserInterface.CreateLabelSubHeader("General Details", true);

            // The column arguments 0 to 2 are start-inclusive and end-exclusive, so the sub-header
            // spans both columns.
            objGridContent.Children.Add(this.lblSubTitle1, 0, 2, intRow, intRow + 1);

            intRow++;

            // 1

            this.lblNoOfRooms = UserInterface.CreateLabelEx("Number of Habitable Rooms :", true);

            objGridContent.Children.Add(this.lblNoOfRooms, 0, intRow);

            // The placeholder caption is replaced by GetData before bInitialized turns true. The
            // 245 width is only the starting value, because Page_SizeChanged later sets 245 or 310
            // depending on orientation.
            this.btnNoOfRooms = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 245);
            this.btnNoOfRooms.Capitals = "false";
            this.btnNoOfRooms.Clicked += btnNoOfRooms_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfRooms, 1, intRow);

            // The caption comes from RdSAP_994.NoOfRooms_Default. When tapped, only the text
            // before the first space is copied into the rooms button and parsed by SetData, so
            // that constant must start with a whole number.
            this.btnNoOfRoomsDefault = UserInterface.CreateButtonInline(Core.Modules.RdSAP_994.NoOfRooms_Default, true, 220);
            this.btnNoOfRoomsDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
            this.btnNoOfRoomsDefault.Capitals = "false";
            // Right alignment puts this 220-wide button at the end of column 1, over part of the
            // 245-wide value button in the same cell. Because it is added after the value button,
            // it is drawn on top.
            this.btnNoOfRoomsDefault.HorizontalOptions = LayoutOptions.End;
            this.btnNoOfRoomsDefault.Clicked += btnNoOfRoomsDefault_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfRoomsDefault, 1, intRow);

            intRow++;

            // 2

            BoxView objShading = UserInterface.CreateShading();

            // Shading strips are added before the row's own controls so they render beneath them.
            // Rows 2, 4, 11, 13 and 20 are shaded, which gives the list alternating bands.
            objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            this.lblNoOfHeatedRooms = UserInterface.CreateLabelEx("Number of Heated Habitable Rooms :", true);

            objGridContent.Children.Add(this.lblNoOfHeatedRooms, 0, intRow);

            this.btnNoOfHeatedRooms = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 245);
            this.btnNoOfHeatedRooms.Capitals = "false";
            this.btnNoOfHeatedRooms.Clicked += btnNoOfHeatedRooms_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfHeatedRooms, 1, intRow);

            // Despite the caption, this button does not hold a fixed value. Its handler copies
            // whatever the rooms button currently shows into the heated-rooms button.
            this.btnNoOfHeatedRoomsDefault = UserInterface.CreateButtonInline("Same as Above", true, 220);
            this.btnNoOfHeatedRoomsDefault.BackgroundColor = UserInterface.objColorDralaVio;
            this.btnNoOfHeatedRoomsDefault.Capitals = "false";
            this.btnNoOfHeatedRoomsDefault.HorizontalOptions = LayoutOptions.End;
            this.btnNoOfHeatedRoomsDefault.Clicked += btnNoOfHeatedRoomsDefault_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfHeatedRoomsDefault, 1, intRow);

            intRow++;

            // 3

            this.lblConservatoryType = UserInterface.CreateLabelEx("Conservatory Type :", true);
            this.lblConservatoryType.HorizontalOptions = LayoutOptions.FillAndExpand;
            
            objGridContent.Children.Add(this.lblConservatoryType, 0, intRow);

            this.btnConservatoryType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 245);
            this.btnConservatoryType.Capitals = "false";
            this.btnConservatoryType.Clicked += btnConservatoryType_OnButtonClicked;

            objGridContent.Children.Add(this.btnConservatoryType, 1, intRow);

            // The conservatory, ventilation and terrain defaults copy their whole caption into the
            // value button, unlike the rooms and lights defaults, which keep only the first word.
            this.btnConservatoryTypeDefault = UserInterface.CreateButtonInline(Core.Modules.RdSAP_994.ConservatoryType_Default, true, 220);
            this.btnConservatoryTypeDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
            this.btnConservatoryTypeDefault.Capitals = "false";
            this.btnConservatoryTypeDefault.HorizontalOptions = LayoutOptions.End;
            this.btnConservatoryTypeDefault.Clicked += btnConservatoryTypeDefault_OnButtonClicked;

            objGridContent.Children.Add(this.btnConservatoryTypeDefault, 1, intRow);

            intRow++;

            // 4

            objShading = UserInterface.CreateShading();

            objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            this.lblVentilationType = UserInterface.CreateLabelEx("Ventilation Type :", true);
            this.lblVentilationType.HorizontalOptions = LayoutOptions.FillAndExpand;
            
            objGridContent.Children.Add(this.lblVentilationType, 0, intRow);

            this.btnVentilationType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 245);
            this.btnVentilationType.Capitals = "false";
            this.btnVentilationType.Clicked += btnVentilationType_OnButtonClicked;

            objGridContent.Children.Add(this.btnVentilationType, 1, intRow);

            this.btnVentilationTypeDefault = UserInterface.CreateButtonInline(Core.Modules.RdSAP_994.VentilationType_Default, true, 220);
            this.btnVentilationTypeDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
            this.btnVentilationTypeDefault.Capitals = "false";
            this.btnVentilationTypeDefault.HorizontalOptions = LayoutOptions.End;
            this.btnVentilationTypeDefault.Clicked += btnVentilationTypeDefault_OnButtonClicked;

            objGridContent.Children.Add(this.btnVentilationTypeDefault, 1, intRow);

            intRow++;

            // 5

            this.lblTerrainType = UserInterface.CreateLabelEx("Terrain Type :", true);
            this.lblTerrainType.HorizontalOptions = LayoutOptions.FillAndExpand;

            objGridContent.Children.Add(this.lblTerrainType, 0, intRow);

            this.btnTerrainType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 245);
            this.btnTerrainType.Capitals = "false";
            this.btnTerrainType.Clicked += btnTerrainType_OnButtonClicked;

            objGridContent.Children.Add(this.btnTerrainType, 1, intRow);

            this.btnTerrainTypeDefault = UserInterface.CreateButtonInline(Core.Modules.RdSAP_994.TerrainType_Default, true, 220);
            this.btnTerrainTypeDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
            this.btnTerrainTypeDefault.Capitals = "false";
            this.btnTerrainTypeDefault.HorizontalOptions = LayoutOptions.End;
            this.btnTerrainTypeDefault.Clicked += btnTerrainTypeDefault_OnButtonClicked;

            objGridContent.Children.Add(this.btnTerrainTypeDefault, 1, intRow);

            // Steps over spacer row 6 to reach row 7, the 3-high row where the separator goes.
            intRow += 2;

            // 7

            BoxView objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);

            objGridContent.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

            // Steps over spacer row 8 to reach row 9, where the floors sub-header starts.
            intRow += 2;

            // 9

            this.lblSubTitle2 = UserInterface.CreateLabelSubHeader("Number of Floors", true);

            objGridContent.Children.Add(this.lblSubTitle2, 0, 2, intRow, intRow + 1);

            intRow++;

            // 10

            this.lblNoOfStoreys = UserInterface.CreateLabelEx("Main Property :", true);
            // The storey labels get a Name that is longer than their visible text and includes the
            // section title.
            this.lblNoOfStoreys.Name = "Number of Floors - Main Property";
            this.lblNoOfStoreys.HorizontalOptions = LayoutOptions.FillAndExpand;
            
            objGridContent.Children.Add(this.lblNoOfStoreys, 0, intRow);

            this.btnNoOfStoreys = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 245);
            this.btnNoOfStoreys.Capitals = "false";
            this.btnNoOfStoreys.Clicked += btnNoOfStoreys_OnButtonClicked;
            
            objGridContent.Children.Add(this.btnNoOfStoreys, 1, intRow);

            // The two floor shortcuts are 107 wide each and both right-aligned in the same cell.
            // TranslationX of -112 (107 width plus a 5 gap) moves this one to the left of the "2 x
            // Floors" button, so the pair spans 219, about the 220 of a single default button.
            this.btnNoOfStoreysDefault1 = UserInterface.CreateButtonInline("1 x Floor", true, 107);
            this.btnNoOfStoreysDefault1.BackgroundColor = UserInterface.objColorDralaVio;
            this.btnNoOfStoreysDefault1.Capitals = "false";
            this.btnNoOfStoreysDefault1.HorizontalOptions = LayoutOptions.End;
            this.btnNoOfStoreysDefault1.TranslationX = -112;
            this.btnNoOfStoreysDefault1.Clicked += btnNoOfStoreysDefault1_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfStoreysDefault1, 1, intRow);

            this.btnNoOfStoreysDefault2 = UserInterface.CreateButtonInline("2 x Floors", true, 107);
            this.btnNoOfStoreysDefault2.BackgroundColor = UserInterface.objColorDralaVioLight;
            this.btnNoOfStoreysDefault2.Capitals = "false";
            this.btnNoOfStoreysDefault2.HorizontalOptions = LayoutOptions.End;
            this.btnNoOfStoreysDefault2.Clicked += btnNoOfStoreysDefault2_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfStoreysDefault2, 1, intRow);

            intRow++;

            // 11

            objShading = UserInterface.CreateShading();

            objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            this.lblNoOfStoreysExtension = UserInterface.CreateLabelEx("Extension (1) :", true);
            this.lblNoOfStoreysExtension.Name = "Number of Floors - Extension (1)";
            this.lblNoOfStoreysExtension.HorizontalOptions = LayoutOptions.FillAndExpand;

            objGridContent.Children.Add(this.lblNoOfStoreysExtension, 0, intRow);

            // Extension rows repeat the main-property pattern. Whether a row can be used is
            // decided later in GetData from NoOfExtensions and the dwelling type, not here.
            this.btnNoOfStoreysExtension = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 245);
            this.btnNoOfStoreysExtension.Capitals = "false";
            this.btnNoOfStoreysExtension.Clicked += btnNoOfStoreysExtension_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfStoreysExtension, 1, intRow);

            this.btnNoOfStoreysExtensionDefault1 = UserInterface.CreateButtonInline("1 x Floor", true, 107);
            this.btnNoOfStoreysExtensionDefault1.BackgroundColor = UserInterface.objColorDralaVio;
            this.btnNoOfStoreysExtensionDefault1.Capitals = "false";
            this.btnNoOfStoreysExtensionDefault1.HorizontalOptions = LayoutOptions.End;
            this.btnNoOfStoreysExtensionDefault1.TranslationX = -112;
            this.btnNoOfStoreysExtensionDefault1.Clicked += btnNoOfStoreysExtensionDefault1_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfStoreysExtensionDefault1, 1, intRow);

            this.btnNoOfStoreysExtensionDefault2 = UserInterface.CreateButtonInline("2 x Floors", true, 107);
            this.btnNoOfStoreysExtensionDefault2.BackgroundColor = UserInterface.objColorDralaVioLight;
            this.btnNoOfStoreysExtensionDefault2.Capitals = "false";
            this.btnNoOfStoreysExtensionDefault2.HorizontalOptions = LayoutOptions.End;
            this.btnNoOfStoreysExtensionDefault2.Clicked += btnNoOfStoreysExtensionDefault2_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfStoreysExtensionDefault2, 1, intRow);

            intRow++;

            // 12

            this.lblNoOfStoreysExtension2 = UserInterface.CreateLabelEx("Extension (2) :", true);
            this.lblNoOfStoreysExtension2.Name = "Number of Floors - Extension (2)";
            this.lblNoOfStoreysExtension2.HorizontalOptions = LayoutOptions.FillAndExpand;
            
            objGridContent.Children.Add(this.lblNoOfStoreysExtension2, 0, intRow);

            this.btnNoOfStoreysExtension2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 245);
            this.btnNoOfStoreysExtension2.Capitals = "false";
            this.btnNoOfStoreysExtension2.Clicked += btnNoOfStoreysExtension2_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfStoreysExtension2, 1, intRow);

            this.btnNoOfStoreysExtension2Default1 = UserInterface.CreateButtonInline("1 x Floor", true, 107);
            this.btnNoOfStoreysExtension2Default1.BackgroundColor = UserInterface.objColorDralaVio;
            this.btnNoOfStoreysExtension2Default1.Capitals = "false";
            this.btnNoOfStoreysExtension2Default1.HorizontalOptions = LayoutOptions.End;
            this.btnNoOfStoreysExtension2Default1.TranslationX = -112;
            this.btnNoOfStoreysExtension2Default1.Clicked += btnNoOfStoreysExtension2Default1_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfStoreysExtension2Default1, 1, intRow);

            this.btnNoOfStoreysExtension2Default2 = UserInterface.CreateButtonInline("2 x Floors", true, 107);
            this.btnNoOfStoreysExtension2Default2.BackgroundColor = UserInterface.objColorDralaVioLight;
            this.btnNoOfStoreysExtension2Default2.Capitals = "false";
            this.btnNoOfStoreysExtension2Default2.HorizontalOptions = LayoutOptions.End;
            this.btnNoOfStoreysExtension2Default2.Clicked += btnNoOfStoreysExtension2Default2_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfStoreysExtension2Default2, 1, intRow);

            intRow++;

            // 13

            objShading = UserInterface.CreateShading();

            objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            this.lblNoOfStoreysExtension3 = UserInterface.CreateLabelEx("Extension (3) :", true);
            this.lblNoOfStoreysExtension3.Name = "Number of Floors - Extension (3)";
            this.lblNoOfStoreysExtension3.HorizontalOptions = LayoutOptions.FillAndExpand;

            objGridContent.Children.Add(this.lblNoOfStoreysExtension3, 0, intRow);

            this.btnNoOfStoreysExtension3 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 245);
            this.btnNoOfStoreysExtension3.Capitals = "false";
            this.btnNoOfStoreysExtension3.Clicked += btnNoOfStoreysExtension3_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfStoreysExtension3, 1, intRow);

            this.btnNoOfStoreysExtension3Default1 = UserInterface.CreateButtonInline("1 x Floor", true, 107);
            this.btnNoOfStoreysExtension3Default1.BackgroundColor = UserInterface.objColorDralaVio;
            this.btnNoOfStoreysExtension3Default1.Capitals = "false";
            this.btnNoOfStoreysExtension3Default1.HorizontalOptions = LayoutOptions.End;
            this.btnNoOfStoreysExtension3Default1.TranslationX = -112;
            this.btnNoOfStoreysExtension3Default1.Clicked += btnNoOfStoreysExtension3Default1_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfStoreysExtension3Default1, 1, intRow);

            this.btnNoOfStoreysExtension3Default2 = UserInterface.CreateButtonInline("2 x Floors", true, 107);
            this.btnNoOfStoreysExtension3Default2.BackgroundColor = UserInterface.objColorDralaVioLight;
            this.btnNoOfStoreysExtension3Default2.Capitals = "false";
            this.btnNoOfStoreysExtension3Default2.HorizontalOptions = LayoutOptions.End;
            this.btnNoOfStoreysExtension3Default2.Clicked += btnNoOfStoreysExtension3Default2_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfStoreysExtension3Default2, 1, intRow);

            intRow++;

            // 14

            this.lblNoOfStoreysExtension4 = UserInterface.CreateLabelEx("Extension (4) :", true);
            this.lblNoOfStoreysExtension4.Name = "Number of Floors - Extension (4)";
            this.lblNoOfStoreysExtension4.HorizontalOptions = LayoutOptions.FillAndExpand;

            objGridContent.Children.Add(this.lblNoOfStoreysExtension4, 0, intRow);

            this.btnNoOfStoreysExtension4 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 245);
            this.btnNoOfStoreysExtension4.Capitals = "false";
            this.btnNoOfStoreysExtension4.Clicked += btnNoOfStoreysExtension4_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfStoreysExtension4, 1, intRow);

            this.btnNoOfStoreysExtension4Default1 = UserInterface.CreateButtonInline("1 x Floor", true, 107);
            this.btnNoOfStoreysExtension4Default1.BackgroundColor = UserInterface.objColorDralaVio;
            this.btnNoOfStoreysExtension4Default1.Capitals = "false";
            this.btnNoOfStoreysExtension4Default1.HorizontalOptions = LayoutOptions.End;
            this.btnNoOfStoreysExtension4Default1.TranslationX = -112;
            this.btnNoOfStoreysExtension4Default1.Clicked += btnNoOfStoreysExtension4Default1_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfStoreysExtension4Default1, 1, intRow);

            this.btnNoOfStoreysExtension4Default2 = UserInterface.CreateButtonInline("2 x Floors", true, 107);
            this.btnNoOfStoreysExtension4Default2.BackgroundColor = UserInterface.objColorDralaVioLight;
            this.btnNoOfStoreysExtension4Default2.Capitals = "false";
            this.btnNoOfStoreysExtension4Default2.HorizontalOptions = LayoutOptions.End;
            this.btnNoOfStoreysExtension4Default2.Clicked += btnNoOfStoreysExtension4Default2_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfStoreysExtension4Default2, 1, intRow);

            // Steps over spacer row 15 to reach separator row 16.
            intRow += 2;

            // 16

            objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);

            objGridContent.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

            // Steps over spacer row 17 to reach row 18, the lighting sub-header.
            intRow += 2;

            // 18

            this.lblSubTitle3 = UserInterface.CreateLabelSubHeader("Lighting Details", true);

            objGridContent.Children.Add(this.lblSubTitle3, 0, 2, intRow, intRow + 1);

            intRow++;

            // 19

            this.lblNoOfLights = UserInterface.CreateLabelEx("Number of Fixed Lighting Outlets :", true);

            objGridContent.Children.Add(this.lblNoOfLights, 0, intRow);

            this.btnNoOfLights = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 245);
            this.btnNoOfLights.Capitals = "false";
            this.btnNoOfLights.Clicked += btnNoOfLights_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfLights, 1, intRow);

            this.btnNoOfLightsDefault = UserInterface.CreateButtonInline(Core.Modules.RdSAP_994.NoOfLights_Default, true, 220);
            this.btnNoOfLightsDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
            this.btnNoOfLightsDefault.Capitals = "false";
            this.btnNoOfLightsDefault.HorizontalOptions = LayoutOptions.End;
            this.btnNoOfLightsDefault.Clicked += btnNoOfLightsDefault_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfLightsDefault, 1, intRow);

            intRow++;

            // 20

            objShading = UserInterface.CreateShading();

            objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            this.lblNoOfLEL = UserInterface.CreateLabelEx("Number of Fixed Low-Energy Lighting Outlets :", true);

            objGridContent.Children.Add(this.lblNoOfLEL, 0, intRow);

            this.btnNoOfLEL = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 245);
            this.btnNoOfLEL.Capitals = "false";
            this.btnNoOfLEL.Clicked += btnNoOfLEL_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfLEL, 1, intRow);

            // Like the heated-rooms default, this button copies the current lights count rather
            // than a fixed value. That makes the low-energy count equal to the total.
            this.btnNoOfLELDefault = UserInterface.CreateButtonInline("Same as Above", true, 220);
            this.btnNoOfLELDefault.BackgroundColor = UserInterface.objColorDralaVio;
            this.btnNoOfLELDefault.Capitals = "false";
            this.btnNoOfLELDefault.HorizontalOptions = LayoutOptions.End;
            this.btnNoOfLELDefault.Clicked += btnNoOfLELDefault_OnButtonClicked;

            objGridContent.Children.Add(this.btnNoOfLELDefault, 1, intRow);

            intRow++;

            // 21

            this.lblLELPercentage = UserInterface.CreateLabelEx("Percentage of Fixed Low-Energy Lighting Outlets :", true);
            // The percentage row is disabled because CalculateLELPercentage derives its value from
            // the two counts above.
            this.lblLELPercentage.IsEnabled = false;

            objGridContent.Children.Add(this.lblLELPercentage, 0, intRow);

            // Created 245 wide, but it is not in Page_SizeChanged's list, so it keeps this width
            // in both orientations.
            this.entLELPercentage = UserInterface.CreateEntryText(245, false);
            this.entLELPercentage.IsEnabled = false;

            objGridContent.Children.Add(this.entLELPercentage, 1, intRow);

            intRow += 2;

            // 23

            objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);

            objGridContent.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

            intRow += 2;

            // 25

            this.lblSubTitle4 = UserInterface.CreateLabelSubHeader("Cooling System", true);

            objGridContent.Children.Add(this.lblSubTitle4, 0, 2, intRow, intRow + 1);

            intRow++;

            // 26

            this.lblFixedAirConditioningPresent = UserInterface.CreateLabelEx("Space Cooling System Present :", true);

            objGridContent.Children.Add(this.lblFixedAirConditioningPresent, 0, intRow);

            // Starts off; GetData sets the stored state before the page is used.
            this.swFixedAirConditioningPresent = UserInterface.CreateSwitch(false);
            this.swFixedAirConditioningPresent.VerticalOptions = LayoutOptions.Center;

            objGridContent.Children.Add(this.swFixedAirConditioningPresent, 1, intRow);

            // Steps over spacer row 27 to reach separator row 28, the grid's last used row; row 29
            // stays empty as bottom spacing.
            intRow += 2;
            
            // 28

            objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);

            objGridContent.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

            //
            // Page
            //

            this.objStackLayoutContent = new StackLayout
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

            // The detail page is built from the stack layout and returned as the page content. The
            // grid must be complete before this call, because the layout is handed over by
            // reference.
            this.Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref this.objGridSubHeader, ref this.objStackLayoutContent, false);

            // Getting Data must be after Loading page!

            GetData();

            // From here on, SetData, validation and error removal take effect, because every value
            // button now holds text parsed from the entity.
            bInitialized = true;

            // Subscribed last, since the handler writes to twelve buttons that only exist after
            // the build above.
            SizeChanged += Page_SizeChanged;

            IsBusy = false;
        }

        protected void EnableControls(Boolean bEnabled)
        {
            // Delegates to UserInterface.MasterPage instead of changing this page's own controls.
            UserInterface.MasterPage.EnableControls(bEnabled);
        }

        protected void GetData()
        {
            // The three entities come back through ref, so the module decides which objects these
            // fields hold. Every later callback and SetData works on those same objects.
            UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);

            //
            // Check and Fix Number of Extensions (if required)
            //
            if (objEntity1.NoOfExtensions <= 0)
            {
                // The four checks zero the storey count of each extension beyond NoOfExtensions.
                // For example, with 2 extensions, extensions 3 and 4 become 0 while 1 and 2 keep
                // their counts; with 0 or less, all four are zeroed. This happens only in memory
                // and is stored when SetData later writes the button texts back.
                objEntity1.NoOfStoreysExtension = 0;
            }
            if (objEntity1.NoOfExtensions <= 1)
            {
                objEntity1.NoOfStoreysExtension2 = 0;
            }
            if (objEntity1.NoOfExtensions <= 2)
            {
                objEntity1.NoOfStoreysExtension3 = 0;
            }
            if (objEntity1.NoOfExtensions <= 3)
            {
                objEntity1.NoOfStoreysExtension4 = 0;
            }

            // Numbers are shown with ToString, so a stored 0 appears as "0" rather than the "(NOT
            // RECORDED)" placeholder.
            btnNoOfRooms.Text = objEntity1.NoOfRooms.ToString();
            btnNoOfHeatedRooms.Text = objEntity1.NoOfHeatedRooms.ToString();

            // Text fields are copied as stored, so a value still at "(NOT RECORDED)" shows that
            // placeholder, and SetData writes it back unchanged.
            btnConservatoryType.Text = objEntity1.ConservatoryType;
            btnVentilationType.Text = objEntity1.VentilationType;
            btnTerrainType.Text = objEntity1.TerrainType;

            btnNoOfStoreys.Text = objEntity1.NoOfStoreys.ToString();
            btnNoOfStoreysExtension.Text = objEntity1.NoOfStoreysExtension.ToString();
            btnNoOfStoreysExtension2.Text = objEntity1.NoOfStoreysExtension2.ToString();
            btnNoOfStoreysExtension3.Text = objEntity1.NoOfStoreysExtension3.ToString();
            btnNoOfStoreysExtension4.Text = objEntity1.NoOfStoreysExtension4.ToString();

            btnNoOfLights.Text = objEntity1.NoOfLights.ToString();
            btnNoOfLEL.Text = objEntity1.NoOfLEL.ToString();
            // The stored percentage is shown as it is; it is recalculated only when a lighting
            // count changes through a callback.
            entLELPercentage.Text = objEntity1.LELPercentage.ToString();

            swFixedAirConditioningPresent.IsToggled = objEntity1.FixedAirConditioningPresent;

            //
            // UI Tweaks
            //

            // Ventilation
            if (Core.Modules.RdSAP_994.IsDwellingTypeParkHome(objEntity1.DwellingType1))
            {
                // For a park home, the ventilation row is locked and its text is forced to
                // "Natural". The entity keeps its old value until SetData writes this text back,
                // which happens at the latest when the page disappears.
                lblVentilationType.IsEnabled = false;
                btnVentilationType.IsEnabled = false;
                btnVentilationType.Text = "Natural";
                btnVentilationTypeDefault.IsEnabled = false;
            }
            else
            {
                // Other dwelling types re-enable the row but keep the stored ventilation text.
                lblVentilationType.IsEnabled = true;
                btnVentilationType.IsEnabled = true;
                btnVentilationTypeDefault.IsEnabled = true;
            }

            // Floors
            if (Core.Modules.RdSAP_994.IsDwellingTypeParkHome(objEntity1.DwellingType1))
            {
                // A park home is locked at one main-property floor. The "1" reaches the entity
                // through the next SetData.
                lblNoOfStoreys.IsEnabled = false;
                btnNoOfStoreys.IsEnabled = false;
                btnNoOfStoreys.Text = "1";
                btnNoOfStoreysDefault1.IsEnabled = false;
                btnNoOfStoreysDefault2.IsEnabled = false;
            }
            else
            {
                lblNoOfStoreys.IsEnabled = true;
                btnNoOfStoreys.IsEnabled = true;
                btnNoOfStoreysDefault1.IsEnabled = true;
                btnNoOfStoreysDefault2.IsEnabled = true;
            }

            if (Core.Modules.RdSAP_994.IsDwellingTypeParkHome(objEntity1.DwellingType1))
            {
                lblNoOfStoreysExtension.IsEnabled = false;
                btnNoOfStoreysExtension.IsEnabled = false;
                // A park home's extension shows "1" if it exists and "0" if not. For example, with
                // NoOfExtensions 2, extensions 1 and 2 show "1" and extensions 3 and 4 show "0";
                // all four rows stay disabled.
                btnNoOfStoreysExtension.Text = General.IIf(objEntity1.NoOfExtensions >= 1, "1", "0");
                btnNoOfStoreysExtensionDefault1.IsEnabled = false;
                btnNoOfStoreysExtensionDefault2.IsEnabled = false;
            }
            else
            {
                // Otherwise each extension row, with both of its shortcuts, is enabled only when
                // NoOfExtensions reaches that extension's number. Disabled rows already hold 0
                // from the check at the top of this method.
                lblNoOfStoreysExtension.IsEnabled = (objEntity1.NoOfExtensions >= 1);
                btnNoOfStoreysExtension.IsEnabled = (objEntity1.NoOfExtensions >= 1);
                btnNoOfStoreysExtensionDefault1.IsEnabled = (objEntity1.NoOfExtensions >= 1);
                btnNoOfStoreysExtensionDefault2.IsEnabled = (objEntity1.NoOfExtensions >= 1);
            }

            if (Core.Modules.RdSAP_994.IsDwellingTypeParkHome(objEntity1.DwellingType1))
            {
                lblNoOfStoreysExtension2.IsEnabled = false;
                btnNoOfStoreysExtension2.IsEnabled = false;
                btnNoOfStoreysExtension2.Text = General.IIf(objEntity1.NoOfExtensions >= 2, "1", "0");
                btnNoOfStoreysExtension2Default1.IsEnabled = false;
                btnNoOfStoreysExtension2Default2.IsEnabled = false;
            }
            else
            {
                lblNoOfStoreysExtension2.IsEnabled = (objEntity1.NoOfExtensions >= 2);
                btnNoOfStoreysExtension2.IsEnabled = (objEntity1.NoOfExtensions >= 2);
                btnNoOfStoreysExtension2Default1.IsEnabled = (objEntity1.NoOfExtensions >= 2);
                btnNoOfStoreysExtension2Default2.IsEnabled = (objEntity1.NoOfExtensions >= 2);
            }

            if (Core.Modules.RdSAP_994.IsDwellingTypeParkHome(objEntity1.DwellingType1))
            {
                lblNoOfStoreysExtension3.IsEnabled = false;
                btnNoOfStoreysExtension3.IsEnabled = false;
                btnNoOfStoreysExtension3.Text = General.IIf(objEntity1.NoOfExtensions >= 3, "1", "0");
                btnNoOfStoreysExtension3Default1.IsEnabled = false;
                btnNoOfStoreysExtension3Default2.IsEnabled = false;
            }
            else
            {
                lblNoOfStoreysExtension3.IsEnabled = (objEntity1.NoOfExtensions >= 3);
                btnNoOfStoreysExtension3.IsEnabled = (objEntity1.NoOfExtensions >= 3);
                btnNoOfStoreysExtension3Default1.IsEnabled = (objEntity1.NoOfExtensions >= 3);
                btnNoOfStoreysExtension3Default2.IsEnabled = (objEntity1.NoOfExtensions >= 3);
            }

            if (Core.Modules.RdSAP_994.IsDwellingTypeParkHome(objEntity1.DwellingType1))
            {
                lblNoOfStoreysExtension4.IsEnabled = false;
                btnNoOfStoreysExtension4.IsEnabled = false;
                btnNoOfStoreysExtension4.Text = General.IIf(objEntity1.NoOfExtensions >= 4, "1", "0");
                btnNoOfStoreysExtension4Default1.IsEnabled = false;
                btnNoOfStoreysExtension4Default2.IsEnabled = false;
            }
            else
            {
                lblNoOfStoreysExtension4.IsEnabled = (objEntity1.NoOfExtensions >= 4);
                btnNoOfStoreysExtension4.IsEnabled = (objEntity1.NoOfExtensions >= 4);
                btnNoOfStoreysExtension4Default1.IsEnabled = (objEntity1.NoOfExtensions >= 4);
                btnNoOfStoreysExtension4Default2.IsEnabled = (objEntity1.NoOfExtensions >= 4);
            }
        }

        public void SetData()
        {
            // Every caller passes through this guard, which is why the early calls made during
            // construction cannot parse the placeholder captions.
            if (bInitialized)
            {                
                // Each numeric text must be a whole number by now, because Convert.ToInt32 throws
                // FormatException on text such as "(NOT RECORDED)". The result is narrowed to
                // short by a plain cast.
                objEntity1.NoOfRooms = (short)Convert.ToInt32(btnNoOfRooms.Text);
                objEntity1.NoOfHeatedRooms = (short)Convert.ToInt32(btnNoOfHeatedRooms.Text);

                // The three type fields are stored exactly as the buttons display them,
                // placeholder included.
                objEntity1.ConservatoryType = btnConservatoryType.Text;
                objEntity1.VentilationType = btnVentilationType.Text;
                objEntity1.TerrainType = btnTerrainType.Text;

                objEntity1.NoOfStoreys = (short)Convert.ToInt32(btnNoOfStoreys.Text);

                objEntity1.NoOfStoreysExtension = (short)Convert.ToInt32(btnNoOfStoreysExtension.Text);
                objEntity1.NoOfStoreysExtension2 = (short)Convert.ToInt32(btnNoOfStoreysExtension2.Text);
                objEntity1.NoOfStoreysExtension3 = (short)Convert.ToInt32(btnNoOfStoreysExtension3.Text);
                objEntity1.NoOfStoreysExtension4 = (short)Convert.ToInt32(btnNoOfStoreysExtension4.Text);

                objEntity1.NoOfLights = (short)Convert.ToInt32(btnNoOfLights.Text);
                objEntity1.NoOfLEL = (short)Convert.ToInt32(btnNoOfLEL.Text);
                objEntity1.LELPercentage = (short)Convert.ToInt32(entLELPercentage.Text);

                objEntity1.FixedAirConditioningPresent = swFixedAirConditioningPresent.IsToggled;

                // Hands back all three entities, including the third one, whose dimensions the
                // callbacks may have just zeroed; objEntity2 goes back untouched.
                UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
            }
        }

        protected void ValidateData()
        {
            if (bInitialized)
            {
                // Saves first, so the master page validates the values now on screen rather than
                // the last stored ones.
                SetData();

                // The general validation uses first argument 4 and true as the last argument; the
                // two variants below pass 7 and 13 with false.
                UserInterface.EnergyMasterPage.ValidateData(4, false, true);
            }
        }

        protected void ValidateData_Dimensions()
        {
            if (bInitialized)
            {
                // Run by the storey callbacks after they clear floor dimensions, so this
                // validation sees the cleared values already saved.
                SetData();

                UserInterface.EnergyMasterPage.ValidateData(7, false, false);
            }
        }

        protected void ValidateData_Conservatory()
        {
            if (bInitialized)
            {
                // Run by Callback_ConservatoryType after it clears or keeps the conservatory
                // dimensions and after the page list is refreshed.
                SetData();

                UserInterface.EnergyMasterPage.ValidateData(13, false, false);
            }
        }

        protected void RemoveError(ref LabelEx lbl)
        {
            // Passing the field by ref hands the UserInterface helper the label itself. Nothing
            // happens before initialization.
            if (bInitialized)
            {
                UserInterface.LabelEx_RemoveError(ref lbl);
            }
        }


        public void LargeText_Clicked(Boolean bLargeText)
        {
            double dLargeFontSize;
            double dFontSize;
            double dPopupFontSize;
            int intButtonHeight;

            // Large text sets fonts to 18 and control heights to 46, otherwise 14 and 38. The
            // three font variables hold the same value in each branch, so labels, buttons and the
            // entry always match.
            if (bLargeText)
            {
                dLargeFontSize = 18;
                dFontSize = 18;
                dPopupFontSize = 18;
                intButtonHeight = 46;
            }
            else
            {
                dLargeFontSize = 14;
                dFontSize = 14;
                dPopupFontSize = 14;
                intButtonHeight = 38;
            }

            // Labels

            lblSubTitle1.FontSize = dLargeFontSize;
            lblNoOfRooms.FontSize = dLargeFontSize;
            lblNoOfHeatedRooms.FontSize = dLargeFontSize;
            lblConservatoryType.FontSize = dLargeFontSize;
            lblVentilationType.FontSize = dLargeFontSize;
            lblTerrainType.FontSize = dLargeFontSize;
            lblSubTitle2.FontSize = dLargeFontSize;
            lblNoOfStoreys.FontSize = dLargeFontSize;
            lblNoOfStoreysExtension.FontSize = dLargeFontSize;
            lblNoOfStoreysExtension2.FontSize = dLargeFontSize;
            lblNoOfStoreysExtension3.FontSize = dLargeFontSize;
            lblNoOfStoreysExtension4.FontSize = dLargeFontSize;
            lblSubTitle3.FontSize = dLargeFontSize;
            lblNoOfLights.FontSize = dLargeFontSize;
            lblNoOfLEL.FontSize = dLargeFontSize;
            lblLELPercentage.FontSize = dLargeFontSize;
            lblSubTitle4.FontSize = dLargeFontSize;
            lblFixedAirConditioningPresent.FontSize = dLargeFontSize;

            // Buttons

            btnNoOfRooms.FontSize = dFontSize;
            btnNoOfHeatedRooms.FontSize = dFontSize;
            btnConservatoryType.FontSize = dFontSize;
            btnVentilationType.FontSize = dFontSize;
            btnTerrainType.FontSize = dFontSize;
            btnNoOfRoomsDefault.FontSize = dFontSize;
            btnNoOfHeatedRoomsDefault.FontSize = dFontSize;
            btnConservatoryTypeDefault.FontSize = dFontSize;
            btnVentilationTypeDefault.FontSize = dFontSize;
            btnTerrainTypeDefault.FontSize = dFontSize;

            btnNoOfStoreys.FontSize = dFontSize;
            btnNoOfStoreysExtension.FontSize = dFontSize;
            btnNoOfStoreysExtension2.FontSize = dFontSize;
            btnNoOfStoreysExtension3.FontSize = dFontSize;
            btnNoOfStoreysExtension4.FontSize = dFontSize;
            btnNoOfStoreysDefault1.FontSize = dFontSize;
            btnNoOfStoreysDefault2.FontSize = dFontSize;
            btnNoOfStoreysExtensionDefault1.FontSize = dFontSize;
            btnNoOfStoreysExtensionDefault2.FontSize = dFontSize;
            btnNoOfStoreysExtension2Default1.FontSize = dFontSize;
            btnNoOfStoreysExtension2Default2.FontSize = dFontSize;
            btnNoOfStoreysExtension3Default1.FontSize = dFontSize;
            btnNoOfStoreysExtension3Default2.FontSize = dFontSize;
            btnNoOfStoreysExtension4Default1.FontSize = dFontSize;
            btnNoOfStoreysExtension4Default2.FontSize = dFontSize;

            btnNoOfLights.FontSize = dFontSize;
            btnNoOfLEL.FontSize = dFontSize;
            entLELPercentage.FontSize = dPopupFontSize;
            btnNoOfLightsDefault.FontSize = dFontSize;
            btnNoOfLELDefault.FontSize = dFontSize;

            // Heights
            btnNoOfRooms.HeightRequest = intButtonHeight;
            btnNoOfHeatedRooms.HeightRequest = intButtonHeight;
            btnConservatoryType.HeightRequest = intButtonHeight;
            btnVentilationType.HeightRequest = intButtonHeight;
            btnTerrainType.HeightRequest = intButtonHeight;
            btnNoOfRoomsDefault.HeightRequest = intButtonHeight;
            btnNoOfHeatedRoomsDefault.HeightRequest = intButtonHeight;
            btnConservatoryTypeDefault.HeightRequest = intButtonHeight;
            btnVentilationTypeDefault.HeightRequest = intButtonHeight;
            btnTerrainTypeDefault.HeightRequest = intButtonHeight;

            btnNoOfStoreys.HeightRequest = intButtonHeight;
            btnNoOfStoreysExtension.HeightRequest = intButtonHeight;
            btnNoOfStoreysExtension2.HeightRequest = intButtonHeight;
            btnNoOfStoreysExtension3.HeightRequest = intButtonHeight;
            btnNoOfStoreysExtension4.HeightRequest = intButtonHeight;
            btnNoOfStoreysDefault1.HeightRequest = intButtonHeight;
            btnNoOfStoreysDefault2.HeightRequest = intButtonHeight;
            btnNoOfStoreysExtensionDefault1.HeightRequest = intButtonHeight;
            btnNoOfStoreysExtensionDefault2.HeightRequest = intButtonHeight;
            btnNoOfStoreysExtension2Default1.HeightRequest = intButtonHeight;
            btnNoOfStoreysExtension2Default2.HeightRequest = intButtonHeight;
            btnNoOfStoreysExtension3Default1.HeightRequest = intButtonHeight;
            btnNoOfStoreysExtension3Default2.HeightRequest = intButtonHeight;
            btnNoOfStoreysExtension4Default1.HeightRequest = intButtonHeight;
            btnNoOfStoreysExtension4Default2.HeightRequest = intButtonHeight;

            btnNoOfLights.HeightRequest = intButtonHeight;
            btnNoOfLEL.HeightRequest = intButtonHeight;
            entLELPercentage.HeightRequest = intButtonHeight;
            btnNoOfLightsDefault.HeightRequest = intButtonHeight;
            btnNoOfLELDefault.HeightRequest = intButtonHeight;
        }


        // Click Events

        protected void btnNoOfRooms_OnButtonClicked(object sender, EventArgs e)
        {
            // Opens the popup menu for this field, passing the value button by ref together with
            // the title shown. This handler itself neither saves nor validates.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_NoOfRooms, ref this.btnNoOfRooms,
                                                          "Number of Habitable Rooms",
                                                          PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnNoOfRoomsDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // The room count is the default caption's leading number ("12 x Habitable Rooms" gives 12).
            btnNoOfRooms.Text = btnNoOfRoomsDefault.Text.Split(' ')[0];

            // Saves and validates straight away, without going through Callback_NoOfRooms.
            SetData();

            ValidateData();
        }

        protected void btnNoOfHeatedRooms_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_NoOfHeatedRooms, ref this.btnNoOfHeatedRooms,
                                                          "Number of Heated Habitable Rooms",
                                                          PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnNoOfHeatedRoomsDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // Copies the rooms text as currently shown, so an unsaved change to the rooms count
            // carries over too.
            btnNoOfHeatedRooms.Text = btnNoOfRooms.Text;

            SetData();

            ValidateData();
        }

        protected void btnConservatoryType_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_ConservatoryType, ref this.btnConservatoryType,
                                                          "Conservatory Type",
                                                          PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnConservatoryTypeDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // The whole caption, taken from RdSAP_994.ConservatoryType_Default, becomes the chosen
            // type.
            btnConservatoryType.Text = btnConservatoryTypeDefault.Text;

            // The callback saves, refreshes the page list and runs the conservatory validation.
            // ValidateData then saves again and runs the general validation, so SetData runs twice
            // on this path.
            Callback_ConservatoryType();

            ValidateData();
        }

        protected void btnVentilationType_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_VentilationType, ref this.btnVentilationType,
                                                          "Ventilation Type",
                                                          PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnVentilationTypeDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // This button is disabled for park homes, so it cannot overwrite the forced "Natural".
            btnVentilationType.Text = btnVentilationTypeDefault.Text;

            Callback_VentilationType();

            ValidateData();
        }

        protected void btnTerrainType_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_TerrainType, ref this.btnTerrainType,
                                                          "Terrain Type",
                                                          PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnTerrainTypeDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // The caption from RdSAP_994.TerrainType_Default is used as the terrain value; the
            // callback saves it and clears the label's error unless it is the placeholder.
            btnTerrainType.Text = btnTerrainTypeDefault.Text;
            
            Callback_TerrainType();

            ValidateData();
        }

        protected void btnNoOfStoreys_OnButtonClicked(object sender, EventArgs e)
        {
            // Disabled for park homes, so their floor count can only be the "1" set by GetData.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_NoOfStoreys, ref this.btnNoOfStoreys,
                                                          "Number of Floors - Main Property",
                                                          PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnNoOfStoreysDefault1_OnButtonClicked(object sender, EventArgs e)
        {
            // The callback reads the count from this button's text. The entity only takes the
            // new text when SetData runs inside the callback.
            btnNoOfStoreys.Text = "1";

            Callback_NoOfStoreys();

            ValidateData();
        }

        protected void btnNoOfStoreysDefault2_OnButtonClicked(object sender, EventArgs e)
        {
            btnNoOfStoreys.Text = "2";

            // The general validation runs after the dimension validation that the callback already
            // triggered.
            Callback_NoOfStoreys();

            ValidateData();
        }

        protected void btnNoOfStoreysExtension_OnButtonClicked(object sender, EventArgs e)
        {
            // Disabled unless at least one extension exists and the dwelling is not a park home.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_NoOfStoreysExtension, ref this.btnNoOfStoreysExtension,
                                                          "Number of Floors - Extension (1)",
                                                          PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnNoOfStoreysExtensionDefault1_OnButtonClicked(object sender, EventArgs e)
        {
            // With 1, the callback zeroes all seven floor dimensions of the first extension.
            btnNoOfStoreysExtension.Text = "1";

            Callback_NoOfStoreysExtension();

            ValidateData();
        }

        protected void btnNoOfStoreysExtensionDefault2_OnButtonClicked(object sender, EventArgs e)
        {
            // With 2, the first extension's FirstFloor dimensions survive and the six higher
            // floors are zeroed.
            btnNoOfStoreysExtension.Text = "2";

            Callback_NoOfStoreysExtension();

            ValidateData();
        }

        protected void btnNoOfStoreysExtension2_OnButtonClicked(object sender, EventArgs e)
        {
            // Enabled only when there are at least two extensions and the dwelling is not a park
            // home.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_NoOfStoreysExtension2, ref this.btnNoOfStoreysExtension2,
                                                          "Number of Floors - Extension (2)",
                                                          PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnNoOfStoreysExtension2Default1_OnButtonClicked(object sender, EventArgs e)
        {
            btnNoOfStoreysExtension2.Text = "1";

            Callback_NoOfStoreysExtension2();

            ValidateData();
        }

        protected void btnNoOfStoreysExtension2Default2_OnButtonClicked(object sender, EventArgs e)
        {
            btnNoOfStoreysExtension2.Text = "2";

            // Same flow as the first extension, acting on the Extension2 dimension fields.
            Callback_NoOfStoreysExtension2();

            ValidateData();
        }

        protected void btnNoOfStoreysExtension3_OnButtonClicked(object sender, EventArgs e)
        {
            // Enabled only when there are at least three extensions and the dwelling is not a park
            // home.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_NoOfStoreysExtension3, ref this.btnNoOfStoreysExtension3,
                                                          "Number of Floors - Extension (3)",
                                                          PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnNoOfStoreysExtension3Default1_OnButtonClicked(object sender, EventArgs e)
        {
            btnNoOfStoreysExtension3.Text = "1";

            Callback_NoOfStoreysExtension3();

            ValidateData();
        }

        protected void btnNoOfStoreysExtension3Default2_OnButtonClicked(object sender, EventArgs e)
        {
            btnNoOfStoreysExtension3.Text = "2";

            Callback_NoOfStoreysExtension3();

            ValidateData();
        }

        protected void btnNoOfStoreysExtension4_OnButtonClicked(object sender, EventArgs e)
        {
            // Enabled only when all four extensions exist and the dwelling is not a park home.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_NoOfStoreysExtension4, ref this.btnNoOfStoreysExtension4,
                                                          "Number of Floors - Extension (4)",
                                                          PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnNoOfStoreysExtension4Default1_OnButtonClicked(object sender, EventArgs e)
        {
            btnNoOfStoreysExtension4.Text = "1";

            Callback_NoOfStoreysExtension4();

            ValidateData();
        }

        protected void btnNoOfStoreysExtension4Default2_OnButtonClicked(object sender, EventArgs e)
        {
            btnNoOfStoreysExtension4.Text = "2";

            Callback_NoOfStoreysExtension4();

            ValidateData();
        }

        protected void btnNoOfLights_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_NoOfLights, ref this.btnNoOfLights,
                                                          "Number of Fixed Lighting Outlets",
                                                          PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnNoOfLightsDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // Takes the default caption's leading number, as with the rooms default.
            btnNoOfLights.Text = btnNoOfLightsDefault.Text.Split(' ')[0];

            // The callback stores the new count and recalculates the percentage before saving, so
            // the read-only entry updates too.
            Callback_NoOfLights();

            ValidateData();
        }

        protected void btnNoOfLEL_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_NoOfLEL, ref this.btnNoOfLEL,
                                                          "Number of Fixed Low-Energy Lighting Outlets",
                                                          PopupMenu.PopupWidth.Normal, false, PopupMenu.PopupAnimationType.None);
        }

        protected void btnNoOfLELDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // Sets the low-energy count equal to the current total count. Callback_NoOfLEL then
            // recomputes the percentage from both counts.
            btnNoOfLEL.Text = btnNoOfLights.Text;

            Callback_NoOfLEL();

            ValidateData();
        }


        // Callbacks

        public void Callback_NoOfRooms()
        {
            // Sets the entity field directly, although the SetData call that follows parses the
            // same button text again.
            objEntity1.NoOfRooms = (short)Convert.ToInt32(btnNoOfRooms.Text);

            SetData();
        }

        public void Callback_NoOfHeatedRooms()
        {
            // Only saves; no validation runs and no label error is removed on this path.
            SetData();
        }

        public void Callback_ConservatoryType()
        {
            string strConservatoryType;

            strConservatoryType = btnConservatoryType.Text;

            objEntity1.ConservatoryType = strConservatoryType;

            // Only "Not Separated" keeps the conservatory dimensions. A height of "Not Applicable"
            // left from an earlier choice is reset to the placeholder so it counts as not
            // recorded. Any other type, including "(NOT RECORDED)", zeroes area, perimeter and U
            // and g values, turns double glazing off and marks the height "Not Applicable".
            if (strConservatoryType == "Not Separated")
            {
                if (objEntity3.ConservatoryHeight == "Not Applicable")
                {
                    objEntity3.ConservatoryHeight = "(NOT RECORDED)";
                }
            }
            else
            {
                objEntity3.ConservatoryArea = 0;
                objEntity3.ConservatoryHeight = "Not Applicable";
                objEntity3.ConservatoryPerimeter = 0;
                objEntity3.ConservatoryDoubleGlazed = false;
                objEntity3.ConservatoryWallsUValue = 0;
                objEntity3.ConservatoryWallsGValue = 0;
                objEntity3.ConservatoryRoofUValue = 0;
                objEntity3.ConservatoryRoofGValue = 0;
            }

            // Saving before the refresh and the validation means both see the new type and the
            // cleared dimensions.
            SetData();

            // The list of energy pages is refreshed after the conservatory type has been saved.
            UserInterface.EnergyMasterPage.lvEnergyPages_Refresh();

            ValidateData_Conservatory();

            // The label's error is cleared only for a real choice; picking the placeholder leaves
            // any existing error in place.
            if (strConservatoryType != "(NOT RECORDED)")
            {
                RemoveError(ref this.lblConservatoryType);
            }
        }

        public void Callback_VentilationType()
        {
            string strVentilationType;

            // The text is captured before SetData so the error check below tests the value that
            // was saved.
            strVentilationType = btnVentilationType.Text;

            SetData();

            if (strVentilationType != "(NOT RECORDED)")
            {
                // Unlike the conservatory callback, nothing else depends on the ventilation type
                // here, so no validation runs in this callback.
                RemoveError(ref this.lblVentilationType);
            }
        }

        public void Callback_TerrainType()
        {
            string strTerrainType;

            strTerrainType = btnTerrainType.Text;

            // Only saves; the error on the terrain label is cleared unless the placeholder is
            // still chosen.
            SetData();

            if (strTerrainType != "(NOT RECORDED)")
            {
                RemoveError(ref this.lblTerrainType);
            }
        }

        /// <summary>
        /// Clears the saved dimensions of every main-property floor above the storey count, so that
        /// figures for floors that no longer exist are not kept or validated. The count is read
        /// from the button, so it is the value just chosen.
        /// Example: with 2 storeys, SecondFloor to SeventhFloor are zeroed and FirstFloor is kept.
        /// With 0 or 1, all seven are zeroed.
        /// </summary>
        public void Callback_NoOfStoreys()
        {
            int intNoOfStoreys;

            // The count comes from the button, not the entity, and must be numeric text, or
            // Convert.ToInt32 throws before anything is cleared.
            intNoOfStoreys = Convert.ToInt32(btnNoOfStoreys.Text);
            
            // Note: This clears old data

            if (intNoOfStoreys <= 1)
            {
                objEntity3.FirstFloorArea = 0;
                objEntity3.FirstFloorHeight = 0;
                objEntity3.FirstFloorPerimeter = 0;
                objEntity3.FirstFloorPWLength = 0;
            }
            if (intNoOfStoreys <= 2)
            {
                objEntity3.SecondFloorArea = 0;
                objEntity3.SecondFloorHeight = 0;
                objEntity3.SecondFloorPerimeter = 0;
                objEntity3.SecondFloorPWLength = 0;
            }
            if (intNoOfStoreys <= 3)
            {
                objEntity3.ThirdFloorArea = 0;
                objEntity3.ThirdFloorHeight = 0;
                objEntity3.ThirdFloorPerimeter = 0;
                objEntity3.ThirdFloorPWLength = 0;
            }
            if (intNoOfStoreys <= 4)
            {
                objEntity3.FourthFloorArea = 0;
                objEntity3.FourthFloorHeight = 0;
                objEntity3.FourthFloorPerimeter = 0;
                objEntity3.FourthFloorPWLength = 0;
            }
            if (intNoOfStoreys <= 5)
            {
                objEntity3.FifthFloorArea = 0;
                objEntity3.FifthFloorHeight = 0;
                objEntity3.FifthFloorPerimeter = 0;
                objEntity3.FifthFloorPWLength = 0;
            }
            if (intNoOfStoreys <= 6)
            {
                objEntity3.SixthFloorArea = 0;
                objEntity3.SixthFloorHeight = 0;
                objEntity3.SixthFloorPerimeter = 0;
                objEntity3.SixthFloorPWLength = 0;
            }
            if (intNoOfStoreys <= 7)
            {
                objEntity3.SeventhFloorArea = 0;
                objEntity3.SeventhFloorHeight = 0;
                objEntity3.SeventhFloorPerimeter = 0;
                objEntity3.SeventhFloorPWLength = 0;
            }

            // Saving before ValidateData_Dimensions means the dimension check sees the floors that
            // were just zeroed.
            SetData();

            ValidateData_Dimensions();

            // A count of 0 or less leaves any error on the main-property storeys label.
            if (intNoOfStoreys > 0)
            {
                RemoveError(ref this.lblNoOfStoreys);
            }
        }

        public void Callback_NoOfStoreysExtension()
        {
            int intNoOfStoreysExtension;

            // Same clearing as Callback_NoOfStoreys, applied to the first extension's Extension
            // fields. With 3, FirstFloor and SecondFloor dimensions stay and Third to Seventh are
            // zeroed; 8 or more clears none, while 0, 1 or a negative value clears all seven.
            intNoOfStoreysExtension = Convert.ToInt32(btnNoOfStoreysExtension.Text);

            // Note: This clears old data

            if (intNoOfStoreysExtension <= 1)
            {
                objEntity3.FirstFloorAreaExtension = 0;
                objEntity3.FirstFloorHeightExtension = 0;
                objEntity3.FirstFloorPerimeterExtension = 0;
                objEntity3.FirstFloorPWLengthExtension = 0;
            }
            if (intNoOfStoreysExtension <= 2)
            {
                objEntity3.SecondFloorAreaExtension = 0;
                objEntity3.SecondFloorHeightExtension = 0;
                objEntity3.SecondFloorPerimeterExtension = 0;
                objEntity3.SecondFloorPWLengthExtension = 0;
            }
            if (intNoOfStoreysExtension <= 3)
            {
                objEntity3.ThirdFloorAreaExtension = 0;
                objEntity3.ThirdFloorHeightExtension = 0;
                objEntity3.ThirdFloorPerimeterExtension = 0;
                objEntity3.ThirdFloorPWLengthExtension = 0;
            }
            if (intNoOfStoreysExtension <= 4)
            {
                objEntity3.FourthFloorAreaExtension = 0;
                objEntity3.FourthFloorHeightExtension = 0;
                objEntity3.FourthFloorPerimeterExtension = 0;
                objEntity3.FourthFloorPWLengthExtension = 0;
            }
            if (intNoOfStoreysExtension <= 5)
            {
                objEntity3.FifthFloorAreaExtension = 0;
                objEntity3.FifthFloorHeightExtension = 0;
                objEntity3.FifthFloorPerimeterExtension = 0;
                objEntity3.FifthFloorPWLengthExtension = 0;
            }
            if (intNoOfStoreysExtension <= 6)
            {
                objEntity3.SixthFloorAreaExtension = 0;
                objEntity3.SixthFloorHeightExtension = 0;
                objEntity3.SixthFloorPerimeterExtension = 0;
                objEntity3.SixthFloorPWLengthExtension = 0;
            }
            if (intNoOfStoreysExtension <= 7)
            {
                objEntity3.SeventhFloorAreaExtension = 0;
                objEntity3.SeventhFloorHeightExtension = 0;
                objEntity3.SeventhFloorPerimeterExtension = 0;
                objEntity3.SeventhFloorPWLengthExtension = 0;
            }

            SetData();

            ValidateData_Dimensions();

            if (intNoOfStoreysExtension > 0)
            {
                // A count of 0 keeps any error on this label, the same rule as for the main
                // property.
                RemoveError(ref this.lblNoOfStoreysExtension);
            }
        }

        public void Callback_NoOfStoreysExtension2()
        {
            int intNoOfStoreysExtension2;

            // Same clearing rule as the other storey callbacks, acting on the second extension's
            // Extension2 fields.
            intNoOfStoreysExtension2 = Convert.ToInt32(btnNoOfStoreysExtension2.Text);

            // Note: This clears old data

            if (intNoOfStoreysExtension2 <= 1)
            {
                objEntity3.FirstFloorAreaExtension2 = 0;
                objEntity3.FirstFloorHeightExtension2 = 0;
                objEntity3.FirstFloorPerimeterExtension2 = 0;
                objEntity3.FirstFloorPWLengthExtension2 = 0;
            }
            if (intNoOfStoreysExtension2 <= 2)
            {
                objEntity3.SecondFloorAreaExtension2 = 0;
                objEntity3.SecondFloorHeightExtension2 = 0;
                objEntity3.SecondFloorPerimeterExtension2 = 0;
                objEntity3.SecondFloorPWLengthExtension2 = 0;
            }
            if (intNoOfStoreysExtension2 <= 3)
            {
                objEntity3.ThirdFloorAreaExtension2 = 0;
                objEntity3.ThirdFloorHeightExtension2 = 0;
                objEntity3.ThirdFloorPerimeterExtension2 = 0;
                objEntity3.ThirdFloorPWLengthExtension2 = 0;
            }
            if (intNoOfStoreysExtension2 <= 4)
            {
                objEntity3.FourthFloorAreaExtension2 = 0;
                objEntity3.FourthFloorHeightExtension2 = 0;
                objEntity3.FourthFloorPerimeterExtension2 = 0;
                objEntity3.FourthFloorPWLengthExtension2 = 0;
            }
            if (intNoOfStoreysExtension2 <= 5)
            {
                objEntity3.FifthFloorAreaExtension2 = 0;
                objEntity3.FifthFloorHeightExtension2 = 0;
                objEntity3.FifthFloorPerimeterExtension2 = 0;
                objEntity3.FifthFloorPWLengthExtension2 = 0;
            }
            if (intNoOfStoreysExtension2 <= 6)
            {
                objEntity3.SixthFloorAreaExtension2 = 0;
                objEntity3.SixthFloorHeightExtension2 = 0;
                objEntity3.SixthFloorPerimeterExtension2 = 0;
                objEntity3.SixthFloorPWLengthExtension2 = 0;
            }
            if (intNoOfStoreysExtension2 <= 7)
            {
                objEntity3.SeventhFloorAreaExtension2 = 0;
                objEntity3.SeventhFloorHeightExtension2 = 0;
                objEntity3.SeventhFloorPerimeterExtension2 = 0;
                objEntity3.SeventhFloorPWLengthExtension2 = 0;
            }

            SetData();

            ValidateData_Dimensions();

            if (intNoOfStoreysExtension2 > 0)
            {
                RemoveError(ref this.lblNoOfStoreysExtension2);
            }
        }

        public void Callback_NoOfStoreysExtension3()
        {
            int intNoOfStoreysExtension;

            // Same rule for the third extension's Extension3 fields; 8 or more keeps every floor.
            intNoOfStoreysExtension = Convert.ToInt32(btnNoOfStoreysExtension3.Text);

            // Note: This clears old data

            if (intNoOfStoreysExtension <= 1)
            {
                objEntity3.FirstFloorAreaExtension3 = 0;
                objEntity3.FirstFloorHeightExtension3 = 0;
                objEntity3.FirstFloorPerimeterExtension3 = 0;
                objEntity3.FirstFloorPWLengthExtension3 = 0;
            }
            if (intNoOfStoreysExtension <= 2)
            {
                objEntity3.SecondFloorAreaExtension3 = 0;
                objEntity3.SecondFloorHeightExtension3 = 0;
                objEntity3.SecondFloorPerimeterExtension3 = 0;
                objEntity3.SecondFloorPWLengthExtension3 = 0;
            }
            if (intNoOfStoreysExtension <= 3)
            {
                objEntity3.ThirdFloorAreaExtension3 = 0;
                objEntity3.ThirdFloorHeightExtension3 = 0;
                objEntity3.ThirdFloorPerimeterExtension3 = 0;
                objEntity3.ThirdFloorPWLengthExtension3 = 0;
            }
            if (intNoOfStoreysExtension <= 4)
            {
                objEntity3.FourthFloorAreaExtension3 = 0;
                objEntity3.FourthFloorHeightExtension3 = 0;
                objEntity3.FourthFloorPerimeterExtension3 = 0;
                objEntity3.FourthFloorPWLengthExtension3 = 0;
            }
            if (intNoOfStoreysExtension <= 5)
            {
                objEntity3.FifthFloorAreaExtension3 = 0;
                objEntity3.FifthFloorHeightExtension3 = 0;
                objEntity3.FifthFloorPerimeterExtension3 = 0;
                objEntity3.FifthFloorPWLengthExtension3 = 0;
            }
            if (intNoOfStoreysExtension <= 6)
            {
                objEntity3.SixthFloorAreaExtension3 = 0;
                objEntity3.SixthFloorHeightExtension3 = 0;
                objEntity3.SixthFloorPerimeterExtension3 = 0;
                objEntity3.SixthFloorPWLengthExtension3 = 0;
            }
            if (intNoOfStoreysExtension <= 7)
            {
                objEntity3.SeventhFloorAreaExtension3 = 0;
                objEntity3.SeventhFloorHeightExtension3 = 0;
                objEntity3.SeventhFloorPerimeterExtension3 = 0;
                objEntity3.SeventhFloorPWLengthExtension3 = 0;
            }

            SetData();

            ValidateData_Dimensions();

            if (intNoOfStoreysExtension > 0)
            {
                RemoveError(ref this.lblNoOfStoreysExtension3);
            }
        }

        public void Callback_NoOfStoreysExtension4()
        {
            int intNoOfStoreysExtension;

            // Same rule for the fourth extension's Extension4 fields; 0 or 1 zeroes all seven
            // floors.
            intNoOfStoreysExtension = Convert.ToInt32(btnNoOfStoreysExtension4.Text);

            // Note: This clears old data

            if (intNoOfStoreysExtension <= 1)
            {
                objEntity3.FirstFloorAreaExtension4 = 0;
                objEntity3.FirstFloorHeightExtension4 = 0;
                objEntity3.FirstFloorPerimeterExtension4 = 0;
                objEntity3.FirstFloorPWLengthExtension4 = 0;
            }
            if (intNoOfStoreysExtension <= 2)
            {
                objEntity3.SecondFloorAreaExtension4 = 0;
                objEntity3.SecondFloorHeightExtension4 = 0;
                objEntity3.SecondFloorPerimeterExtension4 = 0;
                objEntity3.SecondFloorPWLengthExtension4 = 0;
            }
            if (intNoOfStoreysExtension <= 3)
            {
                objEntity3.ThirdFloorAreaExtension4 = 0;
                objEntity3.ThirdFloorHeightExtension4 = 0;
                objEntity3.ThirdFloorPerimeterExtension4 = 0;
                objEntity3.ThirdFloorPWLengthExtension4 = 0;
            }
            if (intNoOfStoreysExtension <= 4)
            {
                objEntity3.FourthFloorAreaExtension4 = 0;
                objEntity3.FourthFloorHeightExtension4 = 0;
                objEntity3.FourthFloorPerimeterExtension4 = 0;
                objEntity3.FourthFloorPWLengthExtension4 = 0;
            }
            if (intNoOfStoreysExtension <= 5)
            {
                objEntity3.FifthFloorAreaExtension4 = 0;
                objEntity3.FifthFloorHeightExtension4 = 0;
                objEntity3.FifthFloorPerimeterExtension4 = 0;
                objEntity3.FifthFloorPWLengthExtension4 = 0;
            }
            if (intNoOfStoreysExtension <= 6)
            {
                objEntity3.SixthFloorAreaExtension4 = 0;
                objEntity3.SixthFloorHeightExtension4 = 0;
                objEntity3.SixthFloorPerimeterExtension4 = 0;
                objEntity3.SixthFloorPWLengthExtension4 = 0;
            }
            if (intNoOfStoreysExtension <= 7)
            {
                objEntity3.SeventhFloorAreaExtension4 = 0;
                objEntity3.SeventhFloorHeightExtension4 = 0;
                objEntity3.SeventhFloorPerimeterExtension4 = 0;
                objEntity3.SeventhFloorPWLengthExtension4 = 0;
            }

            SetData();

            ValidateData_Dimensions();

            if (intNoOfStoreysExtension > 0)
            {
                RemoveError(ref this.lblNoOfStoreysExtension4);
            }
        }

        public void Callback_NoOfLights()
        {
            // The count must be in the entity before the calculation, because
            // CalculateLELPercentage reads entity fields, not button texts.
            objEntity1.NoOfLights = (short)Convert.ToInt32(btnNoOfLights.Text);

            // The entry text is updated here, before SetData. Otherwise SetData would parse the
            // old percentage text and overwrite the new value.
            CalculateLELPercentage();

            SetData();
        }

        public void Callback_NoOfLEL()
        {
            // Same order as the lights callback: store the count, recompute the percentage into
            // the entry, then save.
            objEntity1.NoOfLEL = (short)Convert.ToInt32(btnNoOfLEL.Text);

            CalculateLELPercentage();

            SetData();
        }

        protected void CalculateLELPercentage() 
        {
            // Uses General.Percentage of NoOfLEL against NoOfLights, rounded by General.RoundUp to
            // zero decimal places and cast to short. Both counts come from the entity, so the
            // caller's newly stored count is included.
            objEntity1.LELPercentage = (short)General.RoundUp(General.Percentage(objEntity1.NoOfLEL, objEntity1.NoOfLights), 0);

            // Writing the result into the entry keeps it consistent with the entity, because the
            // next SetData parses this text back into LELPercentage.
            this.entLELPercentage.Text = objEntity1.LELPercentage.ToString();
        }

    }
}
