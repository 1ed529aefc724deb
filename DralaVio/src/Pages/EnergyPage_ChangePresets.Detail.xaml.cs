/*
 * Builds a page for editing the preset values kept in the *_Default string properties of
 * Core.Modules.RdSAP_994. The constructor lays out one fixed grid of caption and button pairs,
 * grouped into numbered sections. GetData then copies each stored value into its button's text.
 * Tapping a button asks the energy master page to show a popup menu for that field. Leaving the
 * page, or any of the three callbacks, runs SetData, which writes every button's text back to its
 * property; SetData does nothing until construction has finished. While the page is showing it
 * sits in UserInterface.EnergyDetailPage_ChangePresets, and LargeText_Clicked switches every
 * control between two font sizes and button heights.
 */
using DralaVio.Common;
using System;
using Xamarin.Forms;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_ChangePresets : ContentPage
    {
        #region Variables

        /// <summary>
        /// The file's name, kept as a string constant.
        /// </summary>
        private const string strClassName = "EnergyPage_ChangePresets.Detail.xaml.cs";

        /// <summary>
        /// Stays false while the constructor runs and becomes true only after GetData has filled
        /// the buttons. SetData checks it, so a call made earlier cannot copy the constructor's
        /// placeholder texts over the stored defaults.
        /// </summary>
        private bool bInitialized;
        /// <summary>
        /// Row cursor used only while the constructor places controls. Each placement reads it,
        /// then it moves by one for a header or field row, or by two to step over a 5-unit spacer
        /// row. Its path must match the row table defined for objGridContent, or controls land in
        /// spacer or separator rows.
        /// </summary>
        private int intRow;

        /// <summary>
        /// Vertical wrapper whose only child is objGridContent. It is handed by reference to the
        /// master page, which builds the page content around it.
        /// </summary>
        private StackLayout objStackLayoutContent;
        /// <summary>
        /// Sub-header grid, created hidden and empty. It is passed by reference to CreateDetailPage
        /// together with the content stack, so the callee may replace the instance this field
        /// holds.
        /// </summary>
        private Grid objGridSubHeader = new Grid() { IsVisible = false };
        /// <summary>
        /// Two-column grid holding every section. Column 0 is a fixed 210 units wide and holds the
        /// field captions; column 1 takes the remaining width and holds the action buttons.
        /// Headers, shading strips and separators span both columns.
        /// </summary>
        private Grid objGridContent;

        /// <summary>
        /// Section header labels are kept as fields only so LargeText_Clicked can resize them after
        /// construction; nothing else reads them.
        /// </summary>
        Label lblSubTitle1;
        
        /// <summary>
        /// Each field is a caption and button pair. The public LabelEx shows the caption in column
        /// 0. The ButtonEx beside it shows the current preset text and opens that field's popup
        /// menu.
        /// </summary>
        public LabelEx lblAnalysisType;
        ButtonEx btnAnalysisType;

        Label lblSubTitle2;

        public LabelEx lblCompetency;
        ButtonEx btnCompetency;

        public LabelEx lblRPD;
        ButtonEx btnRPD;

        /// <summary>
        /// Sections with sub-groups use two header levels: a main header from CreateLabelSubHeader,
        /// then smaller sub-headers from CreateLabelExSubHeader2. Both levels take the header font
        /// size in LargeText_Clicked.
        /// </summary>
        Label lblSubTitle3;
        Label lblSubTitle3_1;

        public LabelEx lblTransactionType;
        ButtonEx btnTransactionType;

        public LabelEx lblTenureType;
        ButtonEx btnTenureType;

        /// <summary>
        /// Dwelling type is split over three buttons, captioned Dwelling Type, Detachment and
        /// Flat/Maisonette Position. Each button reads and writes its own numbered default
        /// property.
        /// </summary>
        public LabelEx lblDwellingType1;
        ButtonEx btnDwellingType1;

        public LabelEx lblDwellingType2;
        ButtonEx btnDwellingType2;

        public LabelEx lblDwellingType3;
        ButtonEx btnDwellingType3;

        Label lblSubTitle3_2;
        public LabelEx lblAgeBandMain;
        ButtonEx btnAgeBandMain;

        Label lblSubTitle4;
        Label lblSubTitle4_1;

        public LabelEx lblNoOfRooms;
        ButtonEx btnNoOfRooms;

        public LabelEx lblConservatoryType;
        ButtonEx btnConservatoryType;

        public LabelEx lblVentilationType;
        ButtonEx btnVentilationType;

        public LabelEx lblTerrainType;
        ButtonEx btnTerrainType;

        Label lblSubTitle4_2;
        public LabelEx lblNoOfLights;
        ButtonEx btnNoOfLights;

        Label lblSubTitle6;
        Label lblSubTitle6_1;

        public LabelEx lblWallConstructionMain;
        ButtonEx btnWallConstructionMain;

        public LabelEx lblWallInsulationMain;
        ButtonEx btnWallInsulationMain;

        Label lblSubTitle6_2;
        public LabelEx lblPartyWallConstruction;
        ButtonEx btnPartyWallConstruction;

        Label lblSubTitle8;
        Label lblSubTitle8_1;
        public LabelEx lblWindowAreaMain;
        ButtonEx btnWindowAreaMain;

        Label lblSubTitle10;
        Label lblSubTitle10_1;

        public LabelEx lblGroundFloorType;
        ButtonEx btnGroundFloorType;

        public LabelEx lblGroundFloorConstruction;
        ButtonEx btnGroundFloorConstruction;

        public LabelEx lblGroundFloorInsulation;
        ButtonEx btnGroundFloorInsulation;


        Label lblSubTitle11;
        Label lblSubTitle11_1;
        public LabelEx lblRoofConstruction;
        ButtonEx btnRoofConstruction;

        Label lblSubTitle14;
        Label lblSubTitle14_1;
        public LabelEx lblPrimaryHeatingType1;
        ButtonEx btnPrimaryHeatingType1;

        public LabelEx lblPrimaryHeatingType2;
        ButtonEx btnPrimaryHeatingType2;

        public LabelEx lblBoilerSelect;
        ButtonEx btnBoilerSelect;

        Label lblSubTitle14_2;

        public LabelEx lblFlueType;
        ButtonEx btnFlueType;

        public LabelEx lblPrimaryHeatingEmitterType;
        ButtonEx btnPrimaryHeatingEmitterType;

        public LabelEx lblPumpAge;
        ButtonEx btnPumpAge;

        public LabelEx lblDesignFlowTemperature;
        ButtonEx btnDesignFlowTemperature;

        Label lblSubTitle18;
        public LabelEx lblSecondaryHeatingType1;
        ButtonEx btnSecondaryHeatingType1;

        Label lblSubTitle38;
        /// <summary>
        /// The occupancy-assessment competency and disclosure pair are separate controls from the
        /// section 2 pair. They use their own OA_ default properties and popup types, even though
        /// their captions are the same.
        /// </summary>
        public LabelEx lblCompetency_OA;
        ButtonEx btnCompetency_OA;

        public LabelEx lblRPD_OA;
        ButtonEx btnRPD_OA;

        Label lblSubTitle39;
        public LabelEx lblShowerType_OA;
        ButtonEx btnShowerType_OA;

        Label lblSubTitle43;
        public LabelEx lblCookerType_OA;
        ButtonEx btnCookerType_OA;

        #endregion

        #region Navigation Overrides

        /// <summary>
        /// Runs only the base ContentPage.OnAppearing. Unlike the override below, it does not store
        /// this page in UserInterface.EnergyDetailPage_ChangePresets.
        /// </summary>
        public void OnAppearing_Execute()
        {
            base.OnAppearing();
        }

        /// <summary>
        /// Runs the base handler, then registers this instance as the live presets page each time
        /// the page appears.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            UserInterface.EnergyDetailPage_ChangePresets = this;
        }

        /// <summary>
        /// Saves the presets when the page goes away, then drops the static reference set in
        /// OnAppearing.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // SetData runs before the reference is cleared and reads the buttons' current texts.
            // Whatever the user last picked is therefore written back to the RdSAP_994 defaults on
            // every exit from the page.
            SetData();

            // After this, anything that looks up the presets page through UserInterface finds null
            // until the page appears again.
            UserInterface.EnergyDetailPage_ChangePresets = null;
            // Requests a full garbage collection straight after the page reference is released.
            GC.Collect();
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Subscribed at the end of the constructor, so it only runs for size changes after the
        /// layout exists. It reads the current orientation from UserInterface.
        /// </summary>
        void Page_SizeChanged(object sender, EventArgs e)
        {
            bool bIsLandscape = UserInterface.IsOrientationLandscape();
        }

        /// <summary>
        /// Builds the whole form in one pass. It defines the row table, walks intRow down that
        /// table placing headers, caption/button pairs, shading strips and separators, wraps the
        /// grid in a stack, and hands it to the master page. Only then does it load the stored
        /// defaults. The order matters: GetData needs every button to exist, and bInitialized may
        /// only become true after GetData.
        /// </summary>
        public Energy_Detail_ChangePresets()
        {
            InitializeComponent();
            // IsBusy stays true for the whole build and is cleared on the constructor's last line.
            IsBusy = true;
            // Explicitly false, so no SetData call made during construction writes anything.
            bInitialized = false;
            
            // No page padding; the gap around the form comes from the grid's own 10-unit margin
            // set below.
            Padding = new Thickness(0, 0, 0, 0);

            //
            //Page Data
            //

            objGridContent = new Grid()
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },     //0 = Sub-Title 1
                    new RowDefinition { Height = GridLength.Auto },     //1 = Data #1

                    new RowDefinition { Height = new GridLength(5) },   //2
                    new RowDefinition { Height = new GridLength(3) },   //3 = Separator
                    new RowDefinition { Height = new GridLength(5) },   //4

                    new RowDefinition { Height = GridLength.Auto },     //5 = Sub-Title 2
                    new RowDefinition { Height = GridLength.Auto },     //6 = Data #1
                    new RowDefinition { Height = GridLength.Auto },     //7 = Data #2

                    new RowDefinition { Height = new GridLength(5) },   //8
                    new RowDefinition { Height = new GridLength(3) },   //9 = Separator
                    new RowDefinition { Height = new GridLength(5) },   //10

                    new RowDefinition { Height = GridLength.Auto },     //11 = Sub-Title 3
                    new RowDefinition { Height = GridLength.Auto },     //12 = Sub-Title 3.1
                    new RowDefinition { Height = GridLength.Auto },     //13 = Data #1
                    new RowDefinition { Height = GridLength.Auto },     //14 = Data #2
                    new RowDefinition { Height = GridLength.Auto },     //15 = Data #3
                    new RowDefinition { Height = GridLength.Auto },     //16 = Data #4
                    new RowDefinition { Height = GridLength.Auto },     //17 = Data #5

                    new RowDefinition { Height = GridLength.Auto },     //18 = Sub-Title 3.2
                    new RowDefinition { Height = GridLength.Auto },     //19 = Data #1

                    new RowDefinition { Height = new GridLength(5) },   //20
                    new RowDefinition { Height = new GridLength(3) },   //21 = Separator
                    new RowDefinition { Height = new GridLength(5) },   //22

                    new RowDefinition { Height = GridLength.Auto },     //23 = Sub-Title 4
                    new RowDefinition { Height = GridLength.Auto },     //24 = Sub-Title 4.1
                    new RowDefinition { Height = GridLength.Auto },     //25 = Data #1
                    new RowDefinition { Height = GridLength.Auto },     //26 = Data #2
                    new RowDefinition { Height = GridLength.Auto },     //27 = Data #3
                    new RowDefinition { Height = GridLength.Auto },     //28 = Data #4

                    new RowDefinition { Height = GridLength.Auto },     //29 = Sub-Title 4.2
                    new RowDefinition { Height = GridLength.Auto },     //30 = Data #1

                    new RowDefinition { Height = new GridLength(5) },   //31
                    new RowDefinition { Height = new GridLength(3) },   //32 = Separator
                    new RowDefinition { Height = new GridLength(5) },   //33

                    new RowDefinition { Height = GridLength.Auto },     //34 = Sub-Title 6
                    new RowDefinition { Height = GridLength.Auto },     //35 = Sub-Title 6.1
                    new RowDefinition { Height = GridLength.Auto },     //36 = Data #1
                    new RowDefinition { Height = GridLength.Auto },     //37 = Data #2
                    new RowDefinition { Height = GridLength.Auto },     //38 = Sub-Title 6.2
                    new RowDefinition { Height = GridLength.Auto },     //39 = Data #1

                    new RowDefinition { Height = new GridLength(5) },   //40
                    new RowDefinition { Height = new GridLength(3) },   //41 = Separator
                    new RowDefinition { Height = new GridLength(5) },   //42

                    new RowDefinition { Height = GridLength.Auto },     //43 = Sub-Title 8
                    new RowDefinition { Height = GridLength.Auto },     //44 = Sub-Title 8.1
                    new RowDefinition { Height = GridLength.Auto },     //45 = Data #1
                    
                    new RowDefinition { Height = new GridLength(5) },   //46
                    new RowDefinition { Height = new GridLength(3) },   //47 = Separator
                    new RowDefinition { Height = new GridLength(5) },   //48

                    new RowDefinition { Height = GridLength.Auto },     //49 = Sub-Title 10
                    new RowDefinition { Height = GridLength.Auto },     //50 = Sub-Title 10.1
                    new RowDefinition { Height = GridLength.Auto },     //51 = Data #1
                    new RowDefinition { Height = GridLength.Auto },     //52 = Data #2
                    new RowDefinition { Height = GridLength.Auto },     //53 = Data #3
                    
                    new RowDefinition { Height = new GridLength(5) },   //54
                    new RowDefinition { Height = new GridLength(3) },   //55 = Separator
                    new RowDefinition { Height = new GridLength(5) },   //56

                    new RowDefinition { Height = GridLength.Auto },     //57 = Sub-Title 11
                    new RowDefinition { Height = GridLength.Auto },     //58 = Sub-Title 11.1
                    new RowDefinition { Height = GridLength.Auto },     //59 = Data #1
                    
                    new RowDefinition { Height = new GridLength(5) },   //60
                    new RowDefinition { Height = new GridLength(3) },   //61 = Separator
                    new RowDefinition { Height = new GridLength(5) },   //62

                    new RowDefinition { Height = GridLength.Auto },     //63 = Sub-Title 14-15
                    new RowDefinition { Height = GridLength.Auto },     //64 = Sub-Title 14.1
                    new RowDefinition { Height = GridLength.Auto },     //65 = Data #1
                    new RowDefinition { Height = GridLength.Auto },     //66 = Data #2
                    new RowDefinition { Height = GridLength.Auto },     //67 = Data #3
                    new RowDefinition { Height = GridLength.Auto },     //68 = Sub-Title 14.2
                    new RowDefinition { Height = GridLength.Auto },     //69 = Data #1
                    new RowDefinition { Height = GridLength.Auto },     //70 = Data #2
                    new RowDefinition { Height = GridLength.Auto },     //71 = Data #3
                    new RowDefinition { Height = GridLength.Auto },     //72 = Data #4

                    new RowDefinition { Height = new GridLength(5) },   //73
                    new RowDefinition { Height = new GridLength(3) },   //74 = Separator
                    new RowDefinition { Height = new GridLength(5) },   //75

                    new RowDefinition { Height = GridLength.Auto },     //76 = Sub-Title 18
                    new RowDefinition { Height = GridLength.Auto },     //77 = Data #1

                    new RowDefinition { Height = new GridLength(5) },   //78
                    new RowDefinition { Height = new GridLength(3) },   //79 = Separator
                    new RowDefinition { Height = new GridLength(5) },   //80

                    new RowDefinition { Height = GridLength.Auto },     //81 = Sub-Title 38
                    new RowDefinition { Height = GridLength.Auto },     //82 = Data #1
                    new RowDefinition { Height = GridLength.Auto },     //83 = Data #2

                    new RowDefinition { Height = new GridLength(5) },   //84
                    new RowDefinition { Height = new GridLength(3) },   //85 = Separator
                    new RowDefinition { Height = new GridLength(5) },   //86

                    new RowDefinition { Height = GridLength.Auto },     //87 = Sub-Title 39
                    new RowDefinition { Height = GridLength.Auto },     //88 = Data #1

                    new RowDefinition { Height = new GridLength(5) },   //89
                    new RowDefinition { Height = new GridLength(3) },   //90 = Separator
                    new RowDefinition { Height = new GridLength(5) },   //91

                    new RowDefinition { Height = GridLength.Auto },     //92 = Sub-Title 43
                    new RowDefinition { Height = GridLength.Auto },     //93 = Data #1

                    new RowDefinition { Height = new GridLength(5) },   //94
                    new RowDefinition { Height = new GridLength(3) },   //95 = Separator
                    new RowDefinition { Height = new GridLength(5) },   //96
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(210) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                },
            };

            // The row table above has 97 rows, indexed 0 to 96. Headers and fields use Auto-height
            // rows. Each separator takes three rows sized 5, 3 and 5, with the separator in the
            // 3-unit middle row. Adding a field means adding a row definition in the right place
            // and keeping every later intRow step in line with it.
            objGridContent.BackgroundColor = UserInterface.objColorGrid;
            // Row and column spacing add 5 units between every pair of rows and columns, spacer
            // and separator rows included, so the visible gap around a separator is larger than
            // the spacer rows alone.
            objGridContent.RowSpacing = 5;
            objGridContent.ColumnSpacing = 5;
            objGridContent.Padding = new Thickness(0, 0, 0, 0);
            // A 10-unit margin on all sides insets the grid from the page edge.
            objGridContent.Margin = new Thickness(10, 10, 10, 10);
            // Placement starts at row 0. From here on intRow is the only source of row indices,
            // and every step below is traced against the row table.
            intRow = 0;


            //
            //1. Address Details
            //

            //Sub-Header 1
            lblSubTitle1 = UserInterface.CreateLabelSubHeader("1. Address Details", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1);
            // The four-argument Children.Add spans columns 0 to 1 and the single row intRow, so
            // the header covers the full width. A header takes one row, so the cursor moves by
            // one, to row 1.
            intRow++;


            //Analysis Type
            lblAnalysisType = UserInterface.CreateLabelEx("Purpose of Analysis :", true);
            // The caption fills its column-0 cell horizontally; every caption below is set up the
            // same way.
            lblAnalysisType.HorizontalOptions = LayoutOptions.FillAndExpand;
            // Every button starts with the placeholder text (NOT RECORDED). GetData, later in the
            // constructor, replaces it with the stored default before the page is shown.
            btnAnalysisType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnAnalysisType.Capitals = "false";
            // Each button gets its own handler, which opens the popup menu for that one field.
            btnAnalysisType.Clicked += btnAnalysisType_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblAnalysisType, 0, intRow);
            // The three-argument Children.Add takes column then row, so the caption goes to column
            // 0 and the button to column 1 of the same row.
            objGridContent.Children.Add(btnAnalysisType, 1, intRow);
            // Steps by two at the end of a section, past this field row and the 5-unit spacer row,
            // landing on the 3-unit separator row. For section 1 that is row 1 to row 3.
            intRow += 2;


            //Separator
            objGridContent.Children.Add(UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.50), 0, 2, intRow, intRow + 1);
            // Steps past the separator row and the second 5-unit spacer to the next section
            // header, here row 5.
            intRow += 2;



            //
            //2. Assessment Details
            //

            //Sub-Header 2
            lblSubTitle2 = UserInterface.CreateLabelSubHeader("2. Assessment Details", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle2, 0, 2, intRow, intRow + 1);
            // Row 6 is the first field of section 2.
            intRow++;


            
            //Competency
            lblCompetency = UserInterface.CreateLabelEx("Evidence of Competency :", true);
            lblCompetency.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnCompetency = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnCompetency.Capitals = "false";
            btnCompetency.Clicked += btnCompetency_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblCompetency, 0, intRow);
            objGridContent.Children.Add(btnCompetency, 1, intRow);
            // The next row gets a shading strip spanning both columns before its caption and
            // button are added. Grid children added later draw over earlier ones, so the strip
            // sits behind them. Shading goes on the second and fourth field rows of each group,
            // giving alternate banding.
            intRow++;


            //Shading
            objGridContent.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);
            
            //Related Party Disclosure
            lblRPD = UserInterface.CreateLabelEx("Related Party Disclosure :", true);
            lblRPD.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnRPD = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnRPD.Capitals = "false";
            btnRPD.Clicked += btnRPD_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblRPD, 0, intRow);
            objGridContent.Children.Add(btnRPD, 1, intRow);
            // Related Party Disclosure is the last field of section 2, on row 7; adding two
            // reaches separator row 9.
            intRow += 2;


            //Separator
            objGridContent.Children.Add(UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.50), 0, 2, intRow, intRow + 1);
            // Lands on row 11, the section 3 header.
            intRow += 2;



            //
            //3. Classification
            //

            //Sub-Header 3
            lblSubTitle3 = UserInterface.CreateLabelSubHeader("3. Classification", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle3, 0, 2, intRow, intRow + 1);
            // Section 3 puts its main header and the Property Type sub-header on rows 11 and 12.
            intRow++;


            //3.1 - PROPERTY TYPE

            //Sub-Header 3.1
            lblSubTitle3_1 = UserInterface.CreateLabelExSubHeader2("Property Type", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle3_1, 0, 2, intRow, intRow + 1);
            // First field row of the Property Type group, row 13.
            intRow++;


            //Select Transaction Type
            lblTransactionType = UserInterface.CreateLabelEx("Transaction Type :", true);
            lblTransactionType.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnTransactionType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnTransactionType.Capitals = "false";
            btnTransactionType.Clicked += btnTransactionType_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblTransactionType, 0, intRow);
            objGridContent.Children.Add(btnTransactionType, 1, intRow);
            intRow++;


            //Tenure Type
            objGridContent.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            // Tenure Type shares row 14 with the shading strip added just above it.
            lblTenureType = UserInterface.CreateLabelEx("Tenure Type :", true);
            lblTenureType.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnTenureType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnTenureType.Capitals = "false";
            btnTenureType.Clicked += btnTenureType_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblTenureType, 0, intRow);
            objGridContent.Children.Add(btnTenureType, 1, intRow);
            intRow++;


            //Select Dwelling Type
            lblDwellingType1 = UserInterface.CreateLabelEx("Dwelling Type :", true);
            lblDwellingType1.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnDwellingType1 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnDwellingType1.Capitals = "false";
            btnDwellingType1.Clicked += btnDwellingType1_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblDwellingType1, 0, intRow);
            objGridContent.Children.Add(btnDwellingType1, 1, intRow);
            // Detachment goes on row 16, the second shaded row of the group.
            intRow++;


            //Shading
            objGridContent.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            //Select Detachment Type
            lblDwellingType2 = UserInterface.CreateLabelEx("Detachment :", true);
            lblDwellingType2.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnDwellingType2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnDwellingType2.Capitals = "false";
            btnDwellingType2.Clicked += btnDwellingType2_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblDwellingType2, 0, intRow);
            objGridContent.Children.Add(btnDwellingType2, 1, intRow);
            intRow++;


            //Select Position Type
            lblDwellingType3 = UserInterface.CreateLabelEx("Flat/Maisonette Position :", true);
            lblDwellingType3.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnDwellingType3 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnDwellingType3.Capitals = "false";
            btnDwellingType3.Clicked += btnDwellingType3_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblDwellingType3, 0, intRow);
            objGridContent.Children.Add(btnDwellingType3, 1, intRow);
            // Flat/Maisonette Position ends the group on row 17. The age band sub-header follows
            // at row 18 without a separator, because it is still in section 3.
            intRow++;



            //3.2 - AGE BANDS

            //Sub-Header 3.2
            lblSubTitle3_2 = UserInterface.CreateLabelExSubHeader2("Age Band (of Building Parts)", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle3_2, 0, 2, intRow, intRow + 1);
            intRow++;


            //Main Property
            lblAgeBandMain = UserInterface.CreateLabelEx("Main Property :", true);
            lblAgeBandMain.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnAgeBandMain = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnAgeBandMain.Capitals = "false";
            btnAgeBandMain.Clicked += btnAgeBandMain_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblAgeBandMain, 0, intRow);
            objGridContent.Children.Add(btnAgeBandMain, 1, intRow);
            // Main Property age band is the last field of section 3, on row 19; adding two reaches
            // separator row 21.
            intRow += 2;

            
            //Separator
            objGridContent.Children.Add(UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.50), 0, 2, intRow, intRow + 1);
            // Row 23, the section 4 header.
            intRow += 2;



            //
            //4. General Details
            //

            //Sub-Header 4
            lblSubTitle4 = UserInterface.CreateLabelSubHeader("4. General Details", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle4, 0, 2, intRow, intRow + 1);
            intRow++;


            //4.1 - GENERAL DETAIL

            //Sub-Header 4.1
            lblSubTitle4_1 = UserInterface.CreateLabelExSubHeader2("General Details", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle4_1, 0, 2, intRow, intRow + 1);
            // Sub-header 4.1 is on row 24; its four fields run from row 25 to row 28, with shading
            // on rows 26 and 28.
            intRow++;


            //Number of Habitable Rooms
            lblNoOfRooms = UserInterface.CreateLabelEx("Number of Habitable Rooms :", true);
            lblNoOfRooms.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnNoOfRooms = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnNoOfRooms.Capitals = "false";
            btnNoOfRooms.Clicked += btnNoOfRooms_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblNoOfRooms, 0, intRow);
            objGridContent.Children.Add(btnNoOfRooms, 1, intRow);
            intRow++;


            //Shading
            objGridContent.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            //Conservatory Type
            lblConservatoryType = UserInterface.CreateLabelEx("Conservatory Type :", true);
            lblConservatoryType.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnConservatoryType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnConservatoryType.Capitals = "false";
            btnConservatoryType.Clicked += btnConservatoryType_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblConservatoryType, 0, intRow);
            objGridContent.Children.Add(btnConservatoryType, 1, intRow);
            intRow++;


            //Ventilation Type
            lblVentilationType = UserInterface.CreateLabelEx("Ventilation Type :", true);
            lblVentilationType.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnVentilationType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnVentilationType.Capitals = "false";
            btnVentilationType.Clicked += btnVentilationType_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblVentilationType, 0, intRow);
            objGridContent.Children.Add(btnVentilationType, 1, intRow);
            intRow++;


            //Shading
            objGridContent.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            //Terrain Type
            lblTerrainType = UserInterface.CreateLabelEx("Terrain Type :", true);
            lblTerrainType.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnTerrainType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnTerrainType.Capitals = "false";
            btnTerrainType.Clicked += btnTerrainType_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblTerrainType, 0, intRow);
            objGridContent.Children.Add(btnTerrainType, 1, intRow);
            // Row 29 holds the Lighting Details sub-header. It is inside section 4, so no
            // separator comes before it.
            intRow++;


            //4.2 - LIGHTING DETAILS

            //Sub-Header 4.2
            lblSubTitle4_2 = UserInterface.CreateLabelExSubHeader2("Lighting Details", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle4_2, 0, 2, intRow, intRow + 1);
            intRow++;


            //Number of Fixed Lighting Outlets
            lblNoOfLights = UserInterface.CreateLabelEx("Number of Fixed Lighting Outlets :", true);
            lblNoOfLights.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnNoOfLights = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnNoOfLights.Capitals = "false";
            btnNoOfLights.Clicked += btnNoOfLights_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblNoOfLights, 0, intRow);
            objGridContent.Children.Add(btnNoOfLights, 1, intRow);
            // Lighting outlets is on row 30; adding two reaches separator row 32.
            intRow += 2;


            //Separator
            objGridContent.Children.Add(UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.50), 0, 2, intRow, intRow + 1);
            // Row 34, the Walls header. The section numbers in the captions skip values, which has
            // no effect on placement: intRow only counts what is actually placed.
            intRow += 2;



            //
            //6. Walls
            //

            //Sub-Header 6
            lblSubTitle6 = UserInterface.CreateLabelSubHeader("6. Walls", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle6, 0, 2, intRow, intRow + 1);
            intRow++;


            //6.1 - EXTERNAL WALLS DETAILS

            //Sub-Header 6.1
            lblSubTitle6_1 = UserInterface.CreateLabelExSubHeader2("Main Wall Details", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle6_1, 0, 2, intRow, intRow + 1);
            // Main wall fields use rows 36 and 37, with the second row shaded.
            intRow++;


            //Wall Construction Main
            lblWallConstructionMain = UserInterface.CreateLabelEx("Construction Type :", true);
            lblWallConstructionMain.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnWallConstructionMain = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnWallConstructionMain.Capitals = "false";
            btnWallConstructionMain.Clicked += btnWallConstructionMain_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblWallConstructionMain, 0, intRow);
            objGridContent.Children.Add(btnWallConstructionMain, 1, intRow);
            intRow++;


            //Shading
            objGridContent.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            //Wall Insulation Main
            lblWallInsulationMain = UserInterface.CreateLabelEx("Insulation Type :", true);
            lblWallInsulationMain.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnWallInsulationMain = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnWallInsulationMain.Capitals = "false";
            btnWallInsulationMain.Clicked += btnWallInsulationMain_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblWallInsulationMain, 0, intRow);
            objGridContent.Children.Add(btnWallInsulationMain, 1, intRow);
            // The Party Wall sub-header is on row 38, directly after the two main wall rows.
            intRow++;


            //6.2 - SHARED WALLS DETAILS

            //Sub-Header 6.2
            lblSubTitle6_2 = UserInterface.CreateLabelExSubHeader2("Party Wall Details", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle6_2, 0, 2, intRow, intRow + 1);
            intRow++;


            //Party Wall Construction
            lblPartyWallConstruction = UserInterface.CreateLabelEx("Construction Type :", true);
            lblPartyWallConstruction.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnPartyWallConstruction = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPartyWallConstruction.Capitals = "false";
            btnPartyWallConstruction.Clicked += btnPartyWallConstruction_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblPartyWallConstruction, 0, intRow);
            objGridContent.Children.Add(btnPartyWallConstruction, 1, intRow);
            // Party wall construction is on row 39; adding two reaches separator row 41.
            intRow += 2;


            //Separator
            objGridContent.Children.Add(UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.50), 0, 2, intRow, intRow + 1);
            // Row 43, the Windows header, followed by its sub-header on row 44.
            intRow += 2;



            //
            //8. Windows
            //

            //Sub-Header 8
            lblSubTitle8 = UserInterface.CreateLabelSubHeader("8. Windows", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle8, 0, 2, intRow, intRow + 1);
            intRow++;


            //8.1 - WINDOW DETAILS

            //Sub-Header 8.1
            lblSubTitle8_1 = UserInterface.CreateLabelExSubHeader2("Window Details", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle8_1, 0, 2, intRow, intRow + 1);
            intRow++;


            //Window Area Main
            lblWindowAreaMain = UserInterface.CreateLabelEx("Area of Windows :", true);
            lblWindowAreaMain.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnWindowAreaMain = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnWindowAreaMain.Capitals = "false";
            btnWindowAreaMain.Clicked += btnWindowAreaMain_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblWindowAreaMain, 0, intRow);
            objGridContent.Children.Add(btnWindowAreaMain, 1, intRow);
            // Windows has one field, on row 45, then separator row 47.
            intRow += 2;

            
            //Separator
            objGridContent.Children.Add(UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.50), 0, 2, intRow, intRow + 1);
            // Row 49, the Floors header; its sub-header is on row 50.
            intRow += 2;



            //
            //10. Floors
            //

            //Sub-Header 10
            lblSubTitle10 = UserInterface.CreateLabelSubHeader("10. Floors", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle10, 0, 2, intRow, intRow + 1);
            intRow++;


            //10.1 - GROUND FLOOR DETAILS

            //Sub-Header 10.1
            lblSubTitle10_1 = UserInterface.CreateLabelExSubHeader2("Ground Floor Details", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle10_1, 0, 2, intRow, intRow + 1);
            intRow++;


            //Ground Floor Type
            lblGroundFloorType = UserInterface.CreateLabelEx("Floor Type :", true);
            lblGroundFloorType.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnGroundFloorType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnGroundFloorType.Capitals = "false";
            btnGroundFloorType.Clicked += btnGroundFloorType_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblGroundFloorType, 0, intRow);
            objGridContent.Children.Add(btnGroundFloorType, 1, intRow);
            // Ground floor fields run from row 51 to row 53, with row 52 shaded.
            intRow++;


            //Shading
            objGridContent.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            //Ground Floor Construction
            lblGroundFloorConstruction = UserInterface.CreateLabelEx("Construction Type :", true);
            lblGroundFloorConstruction.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnGroundFloorConstruction = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnGroundFloorConstruction.Capitals = "false";
            btnGroundFloorConstruction.Clicked += btnGroundFloorConstruction_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblGroundFloorConstruction, 0, intRow);
            objGridContent.Children.Add(btnGroundFloorConstruction, 1, intRow);
            intRow++;


            //Ground Floor Insulation
            lblGroundFloorInsulation = UserInterface.CreateLabelEx("Insulation Type :", true);
            lblGroundFloorInsulation.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnGroundFloorInsulation = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnGroundFloorInsulation.Capitals = "false";
            btnGroundFloorInsulation.Clicked += btnGroundFloorInsulation_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblGroundFloorInsulation, 0, intRow);
            objGridContent.Children.Add(btnGroundFloorInsulation, 1, intRow);

            // Ground floor insulation is on row 53; adding two reaches separator row 55.
            intRow += 2;


            //Separator
            objGridContent.Children.Add(UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.50), 0, 2, intRow, intRow + 1);
            // Row 57, the Roofs header; its sub-header is on row 58.
            intRow += 2;



            //
            //11. Roof
            //

            //Sub-Header 11
            lblSubTitle11 = UserInterface.CreateLabelSubHeader("11. Roofs", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle11, 0, 2, intRow, intRow + 1);
            intRow++;


            //11.1 - ROOF DETAILS

            //Sub-Header 11.1
            lblSubTitle11_1 = UserInterface.CreateLabelExSubHeader2("Roof Details", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle11_1, 0, 2, intRow, intRow + 1);
            intRow++;


            //Roof Construction
            lblRoofConstruction = UserInterface.CreateLabelEx("Construction Type :", true);
            lblRoofConstruction.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnRoofConstruction = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnRoofConstruction.Capitals = "false";
            btnRoofConstruction.Clicked += btnRoofConstruction_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblRoofConstruction, 0, intRow);
            objGridContent.Children.Add(btnRoofConstruction, 1, intRow);

            // Roof construction is on row 59; the separator follows on row 61.
            intRow += 2;


            //Separator
            objGridContent.Children.Add(UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.50), 0, 2, intRow, intRow + 1);
            // Row 63 holds the heating system header. This is the largest section, with two
            // sub-groups of three and four fields.
            intRow += 2;



            //
            //14-15. Heating System
            //

            //Sub-Header 14-15
            lblSubTitle14 = UserInterface.CreateLabelSubHeader("14-15. Main Heating System(s)", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle14, 0, 2, intRow, intRow + 1);
            intRow++;




            //14.1 - HEATING TYPE / SYSTEM

            //Sub-Header 14.1
            lblSubTitle14_1 = UserInterface.CreateLabelExSubHeader2("Main Heating Type", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle14_1, 0, 2, intRow, intRow + 1);
            // Heating type fields occupy rows 65 to 67, with the fuel row shaded.
            intRow++;


            //Heating Source 1
            lblPrimaryHeatingType1 = UserInterface.CreateLabelEx("Heating Source :", true);
            lblPrimaryHeatingType1.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnPrimaryHeatingType1 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPrimaryHeatingType1.Capitals = "false";
            btnPrimaryHeatingType1.Clicked += btnPrimaryHeatingType1_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblPrimaryHeatingType1, 0, intRow);
            objGridContent.Children.Add(btnPrimaryHeatingType1, 1, intRow);
            intRow++;


            //Shading
            objGridContent.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            //Fuel Type 1
            lblPrimaryHeatingType2 = UserInterface.CreateLabelEx("Heating Fuel :", true);
            lblPrimaryHeatingType2.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnPrimaryHeatingType2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPrimaryHeatingType2.Capitals = "false";
            btnPrimaryHeatingType2.Clicked += btnPrimaryHeatingType2_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblPrimaryHeatingType2, 0, intRow);
            objGridContent.Children.Add(btnPrimaryHeatingType2, 1, intRow);
            // Efficiency Source follows on row 67, without shading.
            intRow++;

            
            //Efficiency Source
            lblBoilerSelect = UserInterface.CreateLabelEx("Efficiency Source :", true);
            lblBoilerSelect.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnBoilerSelect = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnBoilerSelect.Capitals = "false";
            btnBoilerSelect.Clicked += btnBoilerSelect_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblBoilerSelect, 0, intRow);
            objGridContent.Children.Add(btnBoilerSelect, 1, intRow);
            // Row 68 holds the second sub-header of the heating section.
            intRow++;



            //14.2 - OTHER MAIN HEATING DETAILS

            //Sub-Header 14.2
            lblSubTitle14_2 = UserInterface.CreateLabelExSubHeader2("Other Main Heating Details", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle14_2, 0, 2, intRow, intRow + 1);
            // The other heating fields occupy rows 69 to 72, with shading on rows 70 and 72.
            intRow++;


            //Flue Type
            lblFlueType = UserInterface.CreateLabelEx("Flue Type :", true);
            lblFlueType.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnFlueType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnFlueType.Capitals = "false";
            btnFlueType.Clicked += btnFlueType_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblFlueType, 0, intRow);
            objGridContent.Children.Add(btnFlueType, 1, intRow);
            intRow++;


            //Show Shading
            objGridContent.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            //Emitter type
            lblPrimaryHeatingEmitterType = UserInterface.CreateLabelEx("Heat Emitter Type :", true);
            lblPrimaryHeatingEmitterType.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnPrimaryHeatingEmitterType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPrimaryHeatingEmitterType.Capitals = "false";
            btnPrimaryHeatingEmitterType.Clicked += btnPrimaryHeatingEmitterType_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblPrimaryHeatingEmitterType, 0, intRow);
            objGridContent.Children.Add(btnPrimaryHeatingEmitterType, 1, intRow);
            intRow++;


            //Pump Age
            lblPumpAge = UserInterface.CreateLabelEx("Central Heating Pump Age :", true);
            lblPumpAge.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnPumpAge = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnPumpAge.Capitals = "false";
            btnPumpAge.Clicked += btnPumpAge_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblPumpAge, 0, intRow);
            objGridContent.Children.Add(btnPumpAge, 1, intRow);
            intRow++;

            
            //Shading
            objGridContent.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            //Temperature
            lblDesignFlowTemperature = UserInterface.CreateLabelEx("Design Flow Temperature of Heat Generator :", true);
            lblDesignFlowTemperature.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnDesignFlowTemperature = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnDesignFlowTemperature.Capitals = "false";
            btnDesignFlowTemperature.Clicked += btnDesignFlowTemperature_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblDesignFlowTemperature, 0, intRow);
            objGridContent.Children.Add(btnDesignFlowTemperature, 1, intRow);

            // Design flow temperature is on row 72; adding two reaches separator row 74.
            intRow += 2;
                     

            //Separator
            objGridContent.Children.Add(UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.50), 0, 2, intRow, intRow + 1);
            // Row 76, the secondary heating header.
            intRow += 2;


            //
            //18. Secondary Heating System
            //

            //Sub-Header 18
            lblSubTitle18 = UserInterface.CreateLabelSubHeader("18. Secondary Heating System", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle18, 0, 2, intRow, intRow + 1);
            // Secondary heating has a single field on row 77 and no sub-header.
            intRow++;


            //SecondHeatingType
            lblSecondaryHeatingType1 = UserInterface.CreateLabelEx("Heating Fuel :", true);
            lblSecondaryHeatingType1.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnSecondaryHeatingType1 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnSecondaryHeatingType1.Capitals = "false";
            btnSecondaryHeatingType1.Clicked += btnSecondaryHeatingType1_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblSecondaryHeatingType1, 0, intRow);
            objGridContent.Children.Add(btnSecondaryHeatingType1, 1, intRow);

            intRow += 2;


            //Separator
            objGridContent.Children.Add(UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.50), 0, 2, intRow, intRow + 1);
            // Row 81, the first occupancy assessment section.
            intRow += 2;


            //
            //38. OCCUPANCY ASSESSMENT - Assessment Details
            //

            //Sub-Header 38
            lblSubTitle38 = UserInterface.CreateLabelSubHeader("38. OCCUPANCY ASSESSMENT - Assessment Details", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle38, 0, 2, intRow, intRow + 1);
            intRow++;


            //Competency
            lblCompetency_OA = UserInterface.CreateLabelEx("Evidence of Competency :", true);
            lblCompetency_OA.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnCompetency_OA = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnCompetency_OA.Capitals = "false";
            btnCompetency_OA.Clicked += btnCompetency_OA_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblCompetency_OA, 0, intRow);
            objGridContent.Children.Add(btnCompetency_OA, 1, intRow);
            // The disclosure field below sits on shaded row 83.
            intRow++;


            //Shading
            objGridContent.Children.Add(UserInterface.CreateShading(), 0, 2, intRow, intRow + 1);

            //Related Party Disclosure
            lblRPD_OA = UserInterface.CreateLabelEx("Related Party Disclosure :", true);
            lblRPD_OA.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnRPD_OA = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnRPD_OA.Capitals = "false";
            btnRPD_OA.Clicked += btnRPD_OA_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblRPD_OA, 0, intRow);
            objGridContent.Children.Add(btnRPD_OA, 1, intRow);

            // Row 83 to separator row 85.
            intRow += 2;


            //Separator
            objGridContent.Children.Add(UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.50), 0, 2, intRow, intRow + 1);
            intRow += 2;



            //
            //39. OCCUPANCY ASSESSMENT - Occupants, Showers and Baths
            //

            //Sub-Header 39
            lblSubTitle39 = UserInterface.CreateLabelSubHeader("39. OCCUPANCY ASSESSMENT - Occupants, Showers and Baths", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle39, 0, 2, intRow, intRow + 1);
            // Shower type sits on row 88, directly under its header.
            intRow++;
            

            //Shower Type
            lblShowerType_OA = UserInterface.CreateLabelEx("Shower Type :", true);
            lblShowerType_OA.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnShowerType_OA = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnShowerType_OA.Capitals = "false";
            btnShowerType_OA.Clicked += btnShowerType_OA_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblShowerType_OA, 0, intRow);
            objGridContent.Children.Add(btnShowerType_OA, 1, intRow);

            intRow += 2;


            //Separator
            objGridContent.Children.Add(UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.50), 0, 2, intRow, intRow + 1);
            // Row 92, the cooking and appliances header.
            intRow += 2;



            //
            //43. OCCUPANCY ASSESSMENT - Appliances, Cooking and Drying
            //

            //Sub-Header 43
            lblSubTitle43 = UserInterface.CreateLabelSubHeader("43. OCCUPANCY ASSESSMENT - Appliances, Cooking and Drying", true);

            //Add to Grid
            objGridContent.Children.Add(lblSubTitle43, 0, 2, intRow, intRow + 1);
            // Cooker type is on row 93.
            intRow++;


            //Cooker Type
            lblCookerType_OA = UserInterface.CreateLabelEx("Cooker Type :", true);
            lblCookerType_OA.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnCookerType_OA = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
            btnCookerType_OA.Capitals = "false";
            btnCookerType_OA.Clicked += btnCookerType_OA_OnButtonClicked;

            //Add to Grid
            objGridContent.Children.Add(lblCookerType_OA, 0, intRow);
            objGridContent.Children.Add(btnCookerType_OA, 1, intRow);

            // Lands on row 95, the last separator. The cursor is not advanced after it, which
            // leaves row 96 as a trailing 5-unit spacer.
            intRow += 2;


            //Separator
            objGridContent.Children.Add(UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.50), 0, 2, intRow, intRow + 1);


            //
            //Add to Grid
            //
            objStackLayoutContent = new StackLayout
            {
                Children = { objGridContent },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid
            };

            // The energy master page builds the final page content from the hidden sub-header grid
            // and the content stack. Both are passed by reference, so after this call the two
            // fields hold whatever instances the callee leaves in them.
            Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);


            //
            //Set Data
            //
            GetData();

            // Only now, with the buttons showing the stored defaults, may SetData write them back.
            bInitialized = true;
            // The size handler is attached last, after the content exists.
            this.SizeChanged += Page_SizeChanged;

            // Marks the page as no longer busy once layout and data loading are done.
            IsBusy = false;
        }

        #endregion

        #region Methods / Functions

        /// <summary>
        /// Forwards the enabled flag to UserInterface.MasterPage, not to the EnergyMasterPage used
        /// elsewhere on this page.
        /// </summary>
        protected void EnableControls(bool bEnabled)
        {
            UserInterface.MasterPage.EnableControls(bEnabled);
        }

        /// <summary>
        /// Copies each RdSAP_994 default string into the matching button's text, one assignment per
        /// field. It is the exact mirror of SetData, so a field added to one must be added to the
        /// other with the same property and button pair, or its value will not round-trip.
        /// </summary>
        protected void GetData()
        {
            // Called from the constructor after every button has been created, so none of these
            // buttons is null here.
            btnAnalysisType.Text = Core.Modules.RdSAP_994.AnalysisType_Default;

            btnCompetency.Text = Core.Modules.RdSAP_994.Competency_Default;
            btnRPD.Text = Core.Modules.RdSAP_994.RPD_Default;


            btnTransactionType.Text = Core.Modules.RdSAP_994.TransactionType_Default;
            btnTenureType.Text = Core.Modules.RdSAP_994.TenureType_Default;
            btnDwellingType1.Text = Core.Modules.RdSAP_994.DwellingType1_Default;
            btnDwellingType2.Text = Core.Modules.RdSAP_994.DwellingType2_Default;
            btnDwellingType3.Text = Core.Modules.RdSAP_994.DwellingType3_Default;
            btnAgeBandMain.Text = Core.Modules.RdSAP_994.AgeBandMain_Default;


            btnNoOfRooms.Text = Core.Modules.RdSAP_994.NoOfRooms_Default;
            btnConservatoryType.Text = Core.Modules.RdSAP_994.ConservatoryType_Default;
            btnVentilationType.Text = Core.Modules.RdSAP_994.VentilationType_Default;
            btnTerrainType.Text = Core.Modules.RdSAP_994.TerrainType_Default;
            btnNoOfLights.Text = Core.Modules.RdSAP_994.NoOfLights_Default;


            btnWallConstructionMain.Text = Core.Modules.RdSAP_994.WallConstructionMain_Default;
            btnWallInsulationMain.Text = Core.Modules.RdSAP_994.WallInsulationMain_Default;
            btnPartyWallConstruction.Text = Core.Modules.RdSAP_994.PartyWallConstruction_Default;


            btnWindowAreaMain.Text = Core.Modules.RdSAP_994.WindowAreaMain_Default;


            btnGroundFloorType.Text = Core.Modules.RdSAP_994.GroundFloorType_Default;
            btnGroundFloorConstruction.Text = Core.Modules.RdSAP_994.GroundFloorConstruction_Default;
            btnGroundFloorInsulation.Text = Core.Modules.RdSAP_994.GroundFloorInsulation_Default;


            btnRoofConstruction.Text = Core.Modules.RdSAP_994.RoofConstruction_Default;


            btnPrimaryHeatingType1.Text = Core.Modules.RdSAP_994.PrimaryHeatingType1_Default;
            btnPrimaryHeatingType2.Text = Core.Modules.RdSAP_994.PrimaryHeatingType2_Default;
            btnBoilerSelect.Text = Core.Modules.RdSAP_994.BoilerSelect_Default;

            btnFlueType.Text = Core.Modules.RdSAP_994.FlueType_Default;
            btnPrimaryHeatingEmitterType.Text = Core.Modules.RdSAP_994.PrimaryHeatingEmitterType_Default;
            btnPumpAge.Text = Core.Modules.RdSAP_994.PumpAge_Default;
            btnDesignFlowTemperature.Text = Core.Modules.RdSAP_994.DesignFlowTemperature_Default;


            btnSecondaryHeatingType1.Text = Core.Modules.RdSAP_994.SecondaryHeatingType1_Default;


            // The occupancy-assessment values use the OA_-prefixed properties, kept apart from
            // Competency_Default and RPD_Default above.
            btnCompetency_OA.Text = Core.Modules.RdSAP_994.OA_Competency_Default;
            btnRPD_OA.Text = Core.Modules.RdSAP_994.OA_RPD_Default;

            
            btnShowerType_OA.Text = Core.Modules.RdSAP_994.OA_ShowerType_Default;


            btnCookerType_OA.Text = Core.Modules.RdSAP_994.OA_CookerType_Default;
        }

        /// <summary>
        /// Writes every button's current text back into its RdSAP_994 default property. It runs
        /// when the page disappears and from the three callbacks. Values are copied as displayed
        /// text, so a suffix added by a callback, such as ' x Habitable Rooms', is stored as part
        /// of the value.
        /// </summary>
        public void SetData()
        {
            // Skipped entirely until the constructor sets bInitialized, so nothing is written
            // during the build.
            if (bInitialized)
            {
                // The assignments follow the page layout and do not depend on each other, so their
                // order has no effect.
                Core.Modules.RdSAP_994.AnalysisType_Default = btnAnalysisType.Text;
                
                Core.Modules.RdSAP_994.Competency_Default = btnCompetency.Text;
                Core.Modules.RdSAP_994.RPD_Default = btnRPD.Text;
                
                Core.Modules.RdSAP_994.TransactionType_Default = btnTransactionType.Text;
                Core.Modules.RdSAP_994.TenureType_Default = btnTenureType.Text;
                Core.Modules.RdSAP_994.DwellingType1_Default = btnDwellingType1.Text;
                Core.Modules.RdSAP_994.DwellingType2_Default = btnDwellingType2.Text;
                Core.Modules.RdSAP_994.DwellingType3_Default = btnDwellingType3.Text;
                Core.Modules.RdSAP_994.AgeBandMain_Default = btnAgeBandMain.Text;
                
                Core.Modules.RdSAP_994.NoOfRooms_Default = btnNoOfRooms.Text;
                Core.Modules.RdSAP_994.ConservatoryType_Default = btnConservatoryType.Text;
                Core.Modules.RdSAP_994.VentilationType_Default = btnVentilationType.Text;
                Core.Modules.RdSAP_994.TerrainType_Default = btnTerrainType.Text;
                Core.Modules.RdSAP_994.NoOfLights_Default = btnNoOfLights.Text;
                
                Core.Modules.RdSAP_994.WallConstructionMain_Default = btnWallConstructionMain.Text;
                Core.Modules.RdSAP_994.WallInsulationMain_Default = btnWallInsulationMain.Text;
                Core.Modules.RdSAP_994.PartyWallConstruction_Default = btnPartyWallConstruction.Text;

                Core.Modules.RdSAP_994.WindowAreaMain_Default = btnWindowAreaMain.Text;

                Core.Modules.RdSAP_994.GroundFloorType_Default = btnGroundFloorType.Text;
                Core.Modules.RdSAP_994.GroundFloorConstruction_Default = btnGroundFloorConstruction.Text;
                Core.Modules.RdSAP_994.GroundFloorInsulation_Default = btnGroundFloorInsulation.Text;

                Core.Modules.RdSAP_994.RoofConstruction_Default = btnRoofConstruction.Text;

                Core.Modules.RdSAP_994.PrimaryHeatingType1_Default = btnPrimaryHeatingType1.Text;
                Core.Modules.RdSAP_994.PrimaryHeatingType2_Default = btnPrimaryHeatingType2.Text;
                Core.Modules.RdSAP_994.BoilerSelect_Default = btnBoilerSelect.Text;

                Core.Modules.RdSAP_994.FlueType_Default = btnFlueType.Text;
                Core.Modules.RdSAP_994.PrimaryHeatingEmitterType_Default = btnPrimaryHeatingEmitterType.Text;
                Core.Modules.RdSAP_994.PumpAge_Default = btnPumpAge.Text;
                Core.Modules.RdSAP_994.DesignFlowTemperature_Default = btnDesignFlowTemperature.Text;

                Core.Modules.RdSAP_994.SecondaryHeatingType1_Default = btnSecondaryHeatingType1.Text;

                Core.Modules.RdSAP_994.OA_Competency_Default = btnCompetency_OA.Text;
                Core.Modules.RdSAP_994.OA_RPD_Default = btnRPD_OA.Text;
                
                Core.Modules.RdSAP_994.OA_ShowerType_Default = btnShowerType_OA.Text;

                Core.Modules.RdSAP_994.OA_CookerType_Default = btnCookerType_OA.Text;
            }
        }

        /// <summary>
        /// Switches the page between normal and large text. Large text uses font size 18 and button
        /// height 46; normal uses 14 and 38. Headers, sub-headers and field captions take the
        /// header size; the buttons take the field size and a height request. A control added to
        /// the page needs adding here too, or it keeps its original size.
        /// </summary>
        public void LargeText_Clicked(bool bLargeText)
        {
            double dblHeaderFontSize;
            double dblFieldFontSize;
            int intControlHeight;

            // Header and field sizes hold the same value in each branch. Changing one branch's
            // pair is enough to make captions and buttons differ in that mode.
            if (bLargeText)
            {
                dblHeaderFontSize = 18;
                dblFieldFontSize = 18;
                intControlHeight = 46;
            }
            else
            {
                dblHeaderFontSize = 14;
                dblFieldFontSize = 14;
                intControlHeight = 38;
            }

            // Section 1 controls. The caption uses the header size like the sub-header above it;
            // the button uses the field size.
            lblSubTitle1.FontSize = dblHeaderFontSize;
            lblAnalysisType.FontSize = dblHeaderFontSize;
            btnAnalysisType.FontSize = dblFieldFontSize;


            lblSubTitle2.FontSize = dblHeaderFontSize;
            lblCompetency.FontSize = dblHeaderFontSize;
            lblRPD.FontSize = dblHeaderFontSize;
            btnCompetency.FontSize = dblFieldFontSize;
            btnRPD.FontSize = dblFieldFontSize;


            lblSubTitle3.FontSize = dblHeaderFontSize;
            lblSubTitle3_1.FontSize = dblHeaderFontSize;
            lblTransactionType.FontSize = dblHeaderFontSize;
            lblTenureType.FontSize = dblHeaderFontSize;
            lblDwellingType1.FontSize = dblHeaderFontSize;
            lblDwellingType2.FontSize = dblHeaderFontSize;
            lblDwellingType3.FontSize = dblHeaderFontSize;
            lblSubTitle3_2.FontSize = dblHeaderFontSize;
            lblAgeBandMain.FontSize = dblHeaderFontSize;

            btnTransactionType.FontSize = dblFieldFontSize;
            btnTenureType.FontSize = dblFieldFontSize;
            btnDwellingType1.FontSize = dblFieldFontSize;
            btnDwellingType2.FontSize = dblFieldFontSize;
            btnDwellingType3.FontSize = dblFieldFontSize;
            btnAgeBandMain.FontSize = dblFieldFontSize;


            lblSubTitle4.FontSize = dblHeaderFontSize;
            lblSubTitle4_1.FontSize = dblHeaderFontSize;
            lblNoOfRooms.FontSize = dblHeaderFontSize;
            lblConservatoryType.FontSize = dblHeaderFontSize;
            lblVentilationType.FontSize = dblHeaderFontSize;
            lblTerrainType.FontSize = dblHeaderFontSize;
            lblSubTitle4_2.FontSize = dblHeaderFontSize;
            lblNoOfLights.FontSize = dblHeaderFontSize;

            btnNoOfRooms.FontSize = dblFieldFontSize;
            btnConservatoryType.FontSize = dblFieldFontSize;
            btnVentilationType.FontSize = dblFieldFontSize;
            btnTerrainType.FontSize = dblFieldFontSize;
            btnNoOfLights.FontSize = dblFieldFontSize;


            lblSubTitle6.FontSize = dblHeaderFontSize;
            lblSubTitle6_1.FontSize = dblHeaderFontSize;
            lblWallConstructionMain.FontSize = dblHeaderFontSize;
            lblWallInsulationMain.FontSize = dblHeaderFontSize;
            lblPartyWallConstruction.FontSize = dblHeaderFontSize;


            btnWallConstructionMain.FontSize = dblFieldFontSize;
            btnWallInsulationMain.FontSize = dblFieldFontSize;
            btnPartyWallConstruction.FontSize = dblFieldFontSize;


            lblSubTitle8.FontSize = dblHeaderFontSize;
            lblSubTitle8_1.FontSize = dblHeaderFontSize;
            lblWindowAreaMain.FontSize = dblHeaderFontSize;


            btnWindowAreaMain.FontSize = dblFieldFontSize;


            lblSubTitle10.FontSize = dblHeaderFontSize;
            lblSubTitle10_1.FontSize = dblHeaderFontSize;
            lblGroundFloorType.FontSize = dblHeaderFontSize;
            lblGroundFloorConstruction.FontSize = dblHeaderFontSize;
            lblGroundFloorInsulation.FontSize = dblHeaderFontSize;
            
            btnGroundFloorType.FontSize = dblFieldFontSize;
            btnGroundFloorConstruction.FontSize = dblFieldFontSize;
            btnGroundFloorInsulation.FontSize = dblFieldFontSize;


            lblSubTitle11.FontSize = dblHeaderFontSize;
            lblSubTitle11_1.FontSize = dblHeaderFontSize;
            lblRoofConstruction.FontSize = dblHeaderFontSize;

            btnRoofConstruction.FontSize = dblFieldFontSize;


            lblSubTitle14.FontSize = dblHeaderFontSize;
            lblSubTitle14_1.FontSize = dblHeaderFontSize;
            lblPrimaryHeatingType1.FontSize = dblHeaderFontSize;
            lblPrimaryHeatingType2.FontSize = dblHeaderFontSize;
            lblBoilerSelect.FontSize = dblHeaderFontSize;
            lblFlueType.FontSize = dblHeaderFontSize;
            lblPrimaryHeatingEmitterType.FontSize = dblHeaderFontSize;
            lblPumpAge.FontSize = dblHeaderFontSize;
            lblDesignFlowTemperature.FontSize = dblHeaderFontSize;


            btnPrimaryHeatingType1.FontSize = dblFieldFontSize;
            btnPrimaryHeatingType2.FontSize = dblFieldFontSize;
            btnBoilerSelect.FontSize = dblFieldFontSize;

            btnFlueType.FontSize = dblFieldFontSize;
            btnPrimaryHeatingEmitterType.FontSize = dblFieldFontSize;
            btnPumpAge.FontSize = dblFieldFontSize;
            btnDesignFlowTemperature.FontSize = dblFieldFontSize;


            lblSubTitle18.FontSize = dblHeaderFontSize;
            lblSecondaryHeatingType1.FontSize = dblHeaderFontSize;


            btnSecondaryHeatingType1.FontSize = dblFieldFontSize;

            
            lblSubTitle38.FontSize = dblHeaderFontSize;
            lblCompetency_OA.FontSize = dblHeaderFontSize;
            lblRPD_OA.FontSize = dblHeaderFontSize;

            btnCompetency_OA.FontSize = dblFieldFontSize;
            btnRPD_OA.FontSize = dblFieldFontSize;


            lblSubTitle39.FontSize = dblHeaderFontSize;
            lblShowerType_OA.FontSize = dblHeaderFontSize;
            
            btnShowerType_OA.FontSize = dblFieldFontSize;


            lblSubTitle43.FontSize = dblHeaderFontSize;
            lblCookerType_OA.FontSize = dblHeaderFontSize;
            
            btnCookerType_OA.FontSize = dblFieldFontSize;


            // Height is set only on the buttons. Labels get no height request, and their
            // Auto-height grid rows grow with the font.
            btnAnalysisType.HeightRequest = intControlHeight;
            btnCompetency.HeightRequest = intControlHeight;
            btnRPD.HeightRequest = intControlHeight;
            btnTransactionType.HeightRequest = intControlHeight;
            btnTenureType.HeightRequest = intControlHeight;
            btnDwellingType1.HeightRequest = intControlHeight;
            btnDwellingType2.HeightRequest = intControlHeight;
            btnDwellingType3.HeightRequest = intControlHeight;
            btnAgeBandMain.HeightRequest = intControlHeight;
            btnNoOfRooms.HeightRequest = intControlHeight;
            btnConservatoryType.HeightRequest = intControlHeight;
            btnVentilationType.HeightRequest = intControlHeight;
            btnTerrainType.HeightRequest = intControlHeight;
            btnNoOfLights.HeightRequest = intControlHeight;
            btnWallConstructionMain.HeightRequest = intControlHeight;
            btnWallInsulationMain.HeightRequest = intControlHeight;
            btnPartyWallConstruction.HeightRequest = intControlHeight;
            btnWindowAreaMain.HeightRequest = intControlHeight;
            btnGroundFloorType.HeightRequest = intControlHeight;
            btnGroundFloorConstruction.HeightRequest = intControlHeight;
            btnGroundFloorInsulation.HeightRequest = intControlHeight;
            btnRoofConstruction.HeightRequest = intControlHeight;
            btnPrimaryHeatingType1.HeightRequest = intControlHeight;
            btnPrimaryHeatingType2.HeightRequest = intControlHeight;
            btnBoilerSelect.HeightRequest = intControlHeight;
            btnFlueType.HeightRequest = intControlHeight;
            btnPrimaryHeatingEmitterType.HeightRequest = intControlHeight;
            btnPumpAge.HeightRequest = intControlHeight;
            btnDesignFlowTemperature.HeightRequest = intControlHeight;
            btnSecondaryHeatingType1.HeightRequest = intControlHeight;
            btnCompetency_OA.HeightRequest = intControlHeight;
            btnRPD_OA.HeightRequest = intControlHeight;
            btnShowerType_OA.HeightRequest = intControlHeight;
            btnCookerType_OA.HeightRequest = intControlHeight;
        }

        #endregion

        #region Button Events

        /// <summary>
        /// Every button handler follows one pattern. It asks EnergyMasterPage to show the popup
        /// menu for the field's PopupType, passing the button field by reference, the menu title
        /// and the normal popup width. The handler returns right after this call. Saving happens in
        /// the callbacks or when the page disappears.
        /// </summary>
        protected void btnAnalysisType_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_AnalysisType_Default, ref btnAnalysisType, "Purpose of Analysis", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnCompetency_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_Competency_Default, ref btnCompetency, "Evidence of Competency", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnRPD_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_RPD_Default, ref btnRPD, "Related Party Disclosure", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnTransactionType_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_TransactionType_Default, ref btnTransactionType, "Transaction Type", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnTenureType_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_TenureType_Default, ref btnTenureType, "Tenure Type", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnDwellingType1_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_DwellingType1_Default, ref btnDwellingType1, "Dwelling Type", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnDwellingType2_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_DwellingType2_Default, ref btnDwellingType2, "Detachment", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnDwellingType3_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_DwellingType3_Default, ref btnDwellingType3, "Flat/Maisonette Position", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnAgeBandMain_OnButtonClicked(object sender, EventArgs e)
        {
            // The title adds the building part, since the caption on the page reads only 'Main
            // Property'.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_AgeBandMain_Default, ref btnAgeBandMain, "Age Band - Main Property", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnNoOfRooms_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_NoOfRooms_Default, ref btnNoOfRooms, "Number of Habitable Rooms", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnConservatoryType_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_ConservatoryType_Default, ref btnConservatoryType, "Conservatory Type", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnVentilationType_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_VentilationType_Default, ref btnVentilationType, "Ventilation Type", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnTerrainType_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_TerrainType_Default, ref btnTerrainType, "Terrain Type", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnNoOfLights_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_NoOfLights_Default, ref btnNoOfLights, "Number of Fixed Lighting Outlets", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnWallConstructionMain_OnButtonClicked(object sender, EventArgs e)
        {
            // Popup titles name the building part because several captions on the page, such as
            // 'Construction Type' and 'Insulation Type', appear on more than one row.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_WallConstructionMain_Default, ref btnWallConstructionMain, "Main Wall - Construction Type", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnWallInsulationMain_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_WallInsulationMain_Default, ref btnWallInsulationMain, "Main Wall - Insulation Type", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnPartyWallConstruction_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_PartyWallConstruction_Default, ref btnPartyWallConstruction, "Party Wall - Construction Type", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnWindowAreaMain_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_WindowAreaMain_Default, ref btnWindowAreaMain, "Area of Windows", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnGroundFloorType_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_GroundFloorType_Default, ref btnGroundFloorType, "Ground Floor - Floor Type", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnGroundFloorConstruction_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_GroundFloorConstruction_Default, ref btnGroundFloorConstruction, "Ground Floor - Construction Type", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnGroundFloorInsulation_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_GroundFloorInsulation_Default, ref btnGroundFloorInsulation, "Ground Floor - Insulation Type", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnRoofConstruction_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_RoofConstruction_Default, ref btnRoofConstruction, "Roof Construction Type", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnPrimaryHeatingType1_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_PrimaryHeatingType1_Default, ref btnPrimaryHeatingType1, "Heating Source", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnPrimaryHeatingType2_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_PrimaryHeatingType2_Default, ref btnPrimaryHeatingType2, "Heating Fuel", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnBoilerSelect_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_BoilerSelect_Default, ref btnBoilerSelect, "Efficiency Source", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnFlueType_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_FlueType_Default, ref btnFlueType, "Flue Type", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnPrimaryHeatingEmitterType_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_PrimaryHeatingEmitterType_Default, ref btnPrimaryHeatingEmitterType, "Heat Emitter Type", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnPumpAge_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_PumpAge_Default, ref btnPumpAge, "Central Heating Pump Age", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnDesignFlowTemperature_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_DesignFlowTemperature_Default, ref btnDesignFlowTemperature, "Design Flow Temperature of Heat Generator", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnSecondaryHeatingType1_OnButtonClicked(object sender, EventArgs e)
        {
            // Secondary heating uses the title 'Heating Fuel', the same as the primary fuel popup;
            // only the PopupType tells the two apart.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_SecondaryHeatingType1_Default, ref btnSecondaryHeatingType1, "Heating Fuel", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnCompetency_OA_OnButtonClicked(object sender, EventArgs e)
        {
            // The occupancy-assessment popups use OA_ PopupType values, without the Energy_
            // prefix, and share their titles with the section 2 pair.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.OA_Competency_Default, ref btnCompetency_OA, "Evidence of Competency", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnRPD_OA_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.OA_RPD_Default, ref btnRPD_OA, "Related Party Disclosure", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnShowerType_OA_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.OA_ShowerType_Default, ref btnShowerType_OA, "Shower Type", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnCookerType_OA_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.OA_CookerType_Default, ref btnCookerType_OA, "Cooker Type", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        #endregion

        #region Callback Events

        /// <summary>
        /// Saves the whole form at once by running SetData, whatever field was changed.
        /// </summary>
        public void Callback_SavePresets()
        {
            SetData();
        }

        /// <summary>
        /// Appends ' x Habitable Rooms' to the button's current text and stores the result; for
        /// example, a text of 6 becomes '6 x Habitable Rooms'. The suffix is added to whatever text
        /// is there, so the text must hold only the bare number when this runs; a second call would
        /// append it again.
        /// </summary>
        public void Callback_NoOfRooms()
        {
            string strValue = btnNoOfRooms.Text + " x Habitable Rooms";
            btnNoOfRooms.Text = strValue;
            // Saved at once rather than waiting for the page to disappear, so the suffixed text is
            // what RdSAP_994 holds.
            SetData();
        }

        /// <summary>
        /// Works like the rooms callback with ' x Fixed Lighting Outlets': a text of 12 becomes '12
        /// x Fixed Lighting Outlets', and SetData then writes it to NoOfLights_Default.
        /// </summary>
        public void Callback_NoOfLights()
        {
            string strValue = btnNoOfLights.Text + " x Fixed Lighting Outlets";
            btnNoOfLights.Text = strValue;
            SetData();
        }

        #endregion
    }
}
