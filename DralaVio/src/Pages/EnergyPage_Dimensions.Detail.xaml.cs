using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core.Modules;
using PopupMenu = DralaVio.ViewModels.PopupMenu;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_Dimensions : ContentPage
    {
        private const string strClassName = "EnergyPage_Dimensions.Detail.xaml.cs";
        #region Control Declarations ***

        /// <summary>
        /// The field initializer builds a hidden grid, but the constructor replaces it with a
        /// visible one before it is used. From then on it holds the dimension type row and is
        /// handed by ref to CreateDetailPage together with objStackLayoutContent.
        /// </summary>
        Grid objGridSubHeader = new Grid
        {
            IsVisible = false
        };

        /// <summary>
        /// Main table of the page. Column 0 (210 wide) holds the row captions, columns 1 to 4 (114
        /// each, the same width as the numeric entries) hold area, height, perimeter and party wall
        /// length, and column 5 takes the remaining width. The constructor fills its rows in a
        /// fixed order that must line up with its 21 row definitions.
        /// </summary>
        Grid objGridContent;

        /// <summary>
        /// Public caption for the dimension type row. RemoveError clears its error state after a
        /// dimension type is chosen, and EnableControls disables it when RdSAP_994 classes the
        /// dwelling as neither house-or-bungalow nor park home.
        /// </summary>
        public LabelEx lblDimensionType;
        /// <summary>
        /// Shows the current dimension type, and its Text is the exact value SetData stores in
        /// objEntity3.DimensionType. Whatever text it holds is what gets saved, including the
        /// "Internal" that EnableControls forces.
        /// </summary>
        ButtonEx btnDimensionType;
        /// <summary>
        /// Shortcut button created with the caption "External". Clicking it copies its own caption
        /// into btnDimensionType, so changing this caption also changes the value that is stored.
        /// </summary>
        ButtonEx btnDimensionTypeDefault;

        /// <summary>
        /// Column headings of the dimension table. Of these, EnableControls only ever disables the
        /// party wall heading, and it does so when no party wall construction applies.
        /// </summary>
        Label lblHeaderStoreyLevel;
        Label lblHeaderFloorArea;
        Label lblHeaderFloorHeight;
        Label lblHeaderFloorPerimeter;
        Label lblHeaderFloorPWLength;

        /// <summary>
        /// Caption for storey level 0 at grid row 5, the first auto-height row, which has no
        /// shading. RemoveError_FloorDimensions(0) clears this label's error, and the constructor
        /// sets its Name to a longer description than the caption.
        /// </summary>
        public LabelEx lblGroundFloorStoreyLevel;
        /// <summary>
        /// The ground floor entries are the source that btnCopyGroundFloor copies from.
        /// RemoveError_FloorDimensions also parses them as its starting values before it reads the
        /// chosen row.
        /// </summary>
        EntryEx entGroundFloorArea;
        EntryEx entGroundFloorHeight;
        EntryEx entGroundFloorPerimeter;
        EntryEx entGroundFloorPWLength;

        /// <summary>
        /// First floor row at grid row 6, which is shaded, and it is enabled from 2 storeys. Having
        /// this row is also what enables btnCopyGroundFloor and sets bShowCopyPaste.
        /// </summary>
        public LabelEx lblFirstFloorStoreyLevel;
        EntryEx entFirstFloorArea;
        EntryEx entFirstFloorHeight;
        EntryEx entFirstFloorPerimeter;
        EntryEx entFirstFloorPWLength;

        /// <summary>
        /// Second floor row at grid row 7, unshaded, enabled from 3 storeys. Its perimeter and
        /// party wall calculators open with BottomLeft placement, and so do those of every higher
        /// row.
        /// </summary>
        public LabelEx lblSecondFloorStoreyLevel;
        EntryEx entSecondFloorArea;
        EntryEx entSecondFloorHeight;
        EntryEx entSecondFloorPerimeter;
        EntryEx entSecondFloorPWLength;

        /// <summary>
        /// Third floor row at grid row 8, shaded, enabled from 4 storeys.
        /// </summary>
        public LabelEx lblThirdFloorStoreyLevel;
        EntryEx entThirdFloorArea;
        EntryEx entThirdFloorHeight;
        EntryEx entThirdFloorPerimeter;
        EntryEx entThirdFloorPWLength;

        /// <summary>
        /// Fourth floor row at grid row 9, unshaded, enabled from 5 storeys.
        /// </summary>
        public LabelEx lblFourthFloorStoreyLevel;
        EntryEx entFourthFloorArea;
        EntryEx entFourthFloorHeight;
        EntryEx entFourthFloorPerimeter;
        EntryEx entFourthFloorPWLength;

        /// <summary>
        /// Fifth floor row at grid row 10, shaded, enabled from 6 storeys.
        /// </summary>
        public LabelEx lblFifthFloorStoreyLevel;
        EntryEx entFifthFloorArea;
        EntryEx entFifthFloorHeight;
        EntryEx entFifthFloorPerimeter;
        EntryEx entFifthFloorPWLength;

        /// <summary>
        /// Sixth floor row at grid row 11, unshaded, enabled from 7 storeys.
        /// </summary>
        public LabelEx lblSixthFloorStoreyLevel;
        EntryEx entSixthFloorArea;
        EntryEx entSixthFloorHeight;
        EntryEx entSixthFloorPerimeter;
        EntryEx entSixthFloorPWLength;

        /// <summary>
        /// Last storey row at grid row 12, shaded, with the caption "7th and Other Floors". It is
        /// enabled from 8 storeys upward, and RemoveError_FloorDimensions falls back to it for any
        /// level other than 0 to 6.
        /// </summary>
        public LabelEx lblSeventhFloorStoreyLevel;
        EntryEx entSeventhFloorArea;
        EntryEx entSeventhFloorHeight;
        EntryEx entSeventhFloorPerimeter;
        EntryEx entSeventhFloorPWLength;

        /// <summary>
        /// The roof room row at grid row 13 has only an area entry. It is enabled unless the part's
        /// roof age band is "Not Applicable", and its clamp range is 1 to 999 rather than the 0.01
        /// lower bound used for storey areas.
        /// </summary>
        public LabelEx lblRoofRoom;
        EntryEx entRoofFloorArea;

        /// <summary>
        /// Copies the ground floor texts into the upper rows that exist. It sits over shading at
        /// grid row 17 and is enabled only from 2 storeys.
        /// </summary>
        ButtonEx btnCopyGroundFloor;

        #endregion

        #region Variable Declarations ***

        /// <summary>
        /// Vertical wrapper around objGridContent. It is passed by ref to CreateDetailPage, which
        /// builds the page Content from it and the sub-header grid.
        /// </summary>
        StackLayout objStackLayoutContent;

        /// <summary>
        /// False while GetData fills the entries and until the constructor has loaded data.
        /// SetData, ValidateData and RemoveError return at once while it is false, and the
        /// per-entry Callback_ methods check it too, so setting entry text during loading cannot
        /// write half-loaded values into objEntity3.
        /// </summary>
        bool bInitialized = false;
        /// <summary>
        /// Row cursor used only while the constructor lays out the two grids. Each of its
        /// increments must land on the intended row definition; the trace is given where the
        /// content rows start.
        /// </summary>
        int intRow = 0;

        /// <summary>
        /// Filled by reference in GetData from UserInterface.Module_RdSAP_994 and handed back in
        /// SetData. objEntity1 supplies the storey counts, dwelling type, roof age band and party
        /// wall construction, and objEntity3 receives every dimension plus DimensionType. They are
        /// null until GetData runs, so every method that reads them depends on the constructor
        /// having called GetData first.
        /// </summary>
        EntityRdSAPData_994_1 objEntity1 = null;
        /// <summary>
        /// Passed through to the module in both directions; this page neither reads nor writes any
        /// of its members.
        /// </summary>
        EntityRdSAPData_994_2 objEntity2 = null;
        EntityRdSAPData_994_3 objEntity3 = null;

        /// <summary>
        /// Set by EnableControls to whether the part has at least 2 storeys. Every storey entry
        /// passes it to its calculator popup, while the roof room entry always passes false
        /// instead.
        /// </summary>
        bool bShowCopyPaste = false;

        #endregion

        #region Page Events ***
        /// <summary>
        /// OnAppearing_Execute
        /// </summary>
        public void OnAppearing_Execute()
        {
            // Public way for code outside the page to run the protected OnAppearing, which
            // registers this page in UserInterface again.
            OnAppearing();
        }

        /// <summary>
        /// OnAppearing
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Registers this instance as the current dimensions page in UserInterface, and
            // OnDisappearing sets that slot back to null.
            UserInterface.EnergyDetailPage_Dimensions = this;
        }

        /// <summary>
        /// OnDisappearing
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Saves the entries before the page drops its registration, so edits made since the
            // last callback reach the module. If GetData never finished, SetData returns without
            // writing anything.
            SetData();
            UserInterface.EnergyDetailPage_Dimensions = null;
            GC.Collect();
        }

        /// <summary>
        /// Page_SizeChanged
        /// </summary>
        private void Page_SizeChanged(object sender, EventArgs e)
        {
            double dblWidth;

            // The landscape width of 295 equals the width the constructor gave the button, and
            // portrait widens it to 360. Only the dimension type button is resized here; the table
            // columns keep fixed widths.
            if (UserInterface.IsOrientationLandscape())
            {
                dblWidth = 295;
            }
            else
            {
                dblWidth = 360;
            }

            btnDimensionType.WidthRequest = dblWidth;
        }
        #endregion

        #region Constructors/Destructors
        /// <summary>
        /// Energy_Detail_Dimensions Constructor
        /// </summary>
        public Energy_Detail_Dimensions()
        {
            #region Construct Page
            // Builds every control in code and then loads the data. IsBusy stays true for the
            // whole build, including GetData, and is cleared at the end.
            InitializeComponent();

            IsBusy = true;

            Padding = new Thickness(0,0,0,0);

            // Replaces the hidden grid from the field initializer with a single auto-height row.
            // Its 210-wide first column matches the content grid's caption column so the captions
            // line up, and a star column holds the buttons.
            objGridSubHeader = new Grid
            {
                IsVisible = true,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,

                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto }
                },

                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(210) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };

            // Both grids share the background colour, spacing of 5 and zero padding. The
            // sub-header has 5 above and below it, while the content grid has no top margin and 10
            // below, so the two blocks sit close together.
            objGridSubHeader.BackgroundColor = UserInterface.objColorGrid;
            objGridSubHeader.RowSpacing = 5;
            objGridSubHeader.ColumnSpacing = 5;
            objGridSubHeader.Padding = new Thickness(0, 0, 0, 0);
            objGridSubHeader.Margin = new Thickness(10, 5, 10, 5);

            // The sub-header uses only row 0.
            intRow = 0;
            
            lblDimensionType = UserInterface.CreateLabelEx("Dimension Type :");
            objGridSubHeader.Children.Add(lblDimensionType, 0, intRow);

            // The placeholder "(NOT RECORDED)" is overwritten by GetData with
            // objEntity3.DimensionType. The width of 295 is later switched between 295 and 360 by
            // Page_SizeChanged.
            btnDimensionType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
            btnDimensionType.Capitals = "false";
            btnDimensionType.Clicked += btnDimensionType_OnButtonClicked;
            objGridSubHeader.Children.Add(btnDimensionType, 1, intRow);

            // Placed in the same cell as btnDimensionType but aligned to the end, so it sits at
            // the right edge of that cell. The 170-wide caption "External" is the value its click
            // handler copies.
            btnDimensionTypeDefault = UserInterface.CreateButtonInline("External", true, 170);
            btnDimensionTypeDefault.Capitals = "false";
            btnDimensionTypeDefault.HorizontalOptions = LayoutOptions.End;
            btnDimensionTypeDefault.Clicked += btnDimensionTypeDefault_OnButtonClicked;
            objGridSubHeader.Children.Add(btnDimensionTypeDefault, 1, intRow);

            // 21 rows. Rows 0 and 4 are 5-high spacers, and rows 1 and 3 are 3-high separators
            // around the 50-high header row 2. Rows 5 to 13 are auto rows for the eight storeys
            // and the roof room. Rows 14 to 16 are spacer, separator and spacer, row 17 holds the
            // copy button, and rows 18 to 20 close with spacer, separator and spacer.
            objGridContent = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,

                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(5) },
                    new RowDefinition { Height = new GridLength(3) },
                    new RowDefinition { Height = new GridLength(50) },
                    new RowDefinition { Height = new GridLength(3) },

                    new RowDefinition { Height = new GridLength(5) },

                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },

                    new RowDefinition { Height = new GridLength(5) },
                    new RowDefinition { Height = new GridLength(3) },
                    new RowDefinition { Height = new GridLength(5) },

                    new RowDefinition { Height = GridLength.Auto },

                    new RowDefinition { Height = new GridLength(5) },
                    new RowDefinition { Height = new GridLength(3) },
                    new RowDefinition { Height = new GridLength(5) }
                },

                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(210) },
                    new ColumnDefinition { Width = new GridLength(114) },
                    new ColumnDefinition { Width = new GridLength(114) },
                    new ColumnDefinition { Width = new GridLength(114) },
                    new ColumnDefinition { Width = new GridLength(114) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };
            
            objGridContent.BackgroundColor = UserInterface.objColorGrid;
            objGridContent.RowSpacing = 5;
            objGridContent.ColumnSpacing = 5;
            objGridContent.Padding = new Thickness(0, 0, 0, 0);
            objGridContent.Margin = new Thickness(10, 0, 10, 10);

            // Layout trace: row 1 is a separator, row 2 the header and row 3 a separator. intRow
            // then jumps by 2 to row 5 for the ground floor and moves up 1 per storey to row 12
            // for the seventh, and row 13 is the roof room. Steps of 2 then reach row 15
            // (separator), row 17 (copy button) and row 19 (separator). Changing any step shifts
            // controls onto rows of the wrong height.
            intRow = 1;

            BoxView objBOX = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            // Children.Add(view, left, right, top, bottom) treats right and bottom as exclusive,
            // so 0, 6 spans all six columns of a single row.
            objGridContent.Children.Add(objBOX, 0, 6, intRow, intRow + 1);
            intRow++;

            // The shading is added before the header labels in the same cell so that it is drawn
            // beneath them. Each shaded storey row below keeps the same order.
            objBOX = UserInterface.CreateShading();
            objGridContent.Children.Add(objBOX, 0, 6, intRow, intRow + 1);

            lblHeaderStoreyLevel = UserInterface.CreateLabelSubHeader("Floor Level");
            // The headings are aligned to the top of the fixed 50-high header row rather than
            // centred in it.
            lblHeaderStoreyLevel.VerticalOptions = LayoutOptions.Start;
            objGridContent.Children.Add(lblHeaderStoreyLevel, 0, intRow);

            lblHeaderFloorArea = UserInterface.CreateLabelSubHeader("Floor Area (m²)");
            lblHeaderFloorArea.VerticalOptions = LayoutOptions.Start;
            objGridContent.Children.Add(lblHeaderFloorArea, 1, intRow);

            lblHeaderFloorHeight = UserInterface.CreateLabelSubHeader("Room Height (m)");
            lblHeaderFloorHeight.VerticalOptions = LayoutOptions.Start;
            objGridContent.Children.Add(lblHeaderFloorHeight, 2, intRow);

            lblHeaderFloorPerimeter = UserInterface.CreateLabelSubHeader("Exposed Perimeter (m)");
            lblHeaderFloorPerimeter.VerticalOptions = LayoutOptions.Start;
            objGridContent.Children.Add(lblHeaderFloorPerimeter, 3, intRow);

            lblHeaderFloorPWLength = UserInterface.CreateLabelSubHeader("Party Wall Length (m)");
            lblHeaderFloorPWLength.VerticalOptions = LayoutOptions.Start;
            objGridContent.Children.Add(lblHeaderFloorPWLength, 4, intRow);

            intRow++;
            objBOX = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objBOX, 0, 6, intRow, intRow + 1);
            
            // Steps over row 4, the 5-high spacer, to reach row 5, the first auto row.
            intRow += 2;
            lblGroundFloorStoreyLevel = UserInterface.CreateLabelEx("Ground Floor :");
            // Name holds a longer description than the on-screen caption. Every storey row and the
            // roof room follow the same pattern.
            lblGroundFloorStoreyLevel.Name = "Ground Floor Dimensions";
            objGridContent.Children.Add(lblGroundFloorStoreyLevel, 0, intRow);

            // Each numeric entry is 114 wide to fit its column. Its Focused handler opens the
            // master page's calculator popup with a CalculatorType that is specific to this field.
            entGroundFloorArea = UserInterface.CreateEntryNumeric(114);
            entGroundFloorArea.Focused += entGroundFloorArea_Focused;
            objGridContent.Children.Add(entGroundFloorArea, 1, intRow);

            entGroundFloorHeight = UserInterface.CreateEntryNumeric(114);
            entGroundFloorHeight.Focused += entGroundFloorHeight_Focused;
            objGridContent.Children.Add(entGroundFloorHeight, 2, intRow);

            entGroundFloorPerimeter = UserInterface.CreateEntryNumeric(114);
            entGroundFloorPerimeter.Focused += entGroundFloorPerimeter_Focused;
            objGridContent.Children.Add(entGroundFloorPerimeter, 3, intRow);

            entGroundFloorPWLength = UserInterface.CreateEntryNumeric(114);
            entGroundFloorPWLength.Focused += entGroundFloorPWLength_Focused;
            objGridContent.Children.Add(entGroundFloorPWLength, 4, intRow);

            intRow++;
            // Shading alternates from here on. Rows 6, 8, 10 and 12 (the first, third, fifth and
            // seventh storeys) are shaded, while the ground floor, the even storeys and the roof
            // room are not.
            objBOX = UserInterface.CreateShading();
            objGridContent.Children.Add(objBOX, 0, 6, intRow, intRow + 1);

            lblFirstFloorStoreyLevel = UserInterface.CreateLabelEx("1st Floor :");
            lblFirstFloorStoreyLevel.Name = "1st Floor Dimensions";
            objGridContent.Children.Add(lblFirstFloorStoreyLevel, 0, intRow);

            entFirstFloorArea = UserInterface.CreateEntryNumeric(114);
            entFirstFloorArea.Focused += entFirstFloorArea_Focused;
            objGridContent.Children.Add(entFirstFloorArea, 1, intRow);

            entFirstFloorHeight = UserInterface.CreateEntryNumeric(114);
            entFirstFloorHeight.Focused += entFirstFloorHeight_Focused;
            objGridContent.Children.Add(entFirstFloorHeight, 2, intRow);

            entFirstFloorPerimeter = UserInterface.CreateEntryNumeric(114);
            entFirstFloorPerimeter.Focused += entFirstFloorPerimeter_Focused;
            objGridContent.Children.Add(entFirstFloorPerimeter, 3, intRow);

            entFirstFloorPWLength = UserInterface.CreateEntryNumeric(114);
            entFirstFloorPWLength.Focused += entFirstFloorPWLength_Focused;
            objGridContent.Children.Add(entFirstFloorPWLength, 4, intRow);

            intRow++;
            lblSecondFloorStoreyLevel = UserInterface.CreateLabelEx("2nd Floor :");
            lblSecondFloorStoreyLevel.Name = "2nd Floor Dimensions";
            objGridContent.Children.Add(lblSecondFloorStoreyLevel, 0, intRow);

            entSecondFloorArea = UserInterface.CreateEntryNumeric(114);
            entSecondFloorArea.Focused += entSecondFloorArea_Focused;
            objGridContent.Children.Add(entSecondFloorArea, 1, intRow);

            entSecondFloorHeight = UserInterface.CreateEntryNumeric(114);
            entSecondFloorHeight.Focused += entSecondFloorHeight_Focused;
            objGridContent.Children.Add(entSecondFloorHeight, 2, intRow);

            entSecondFloorPerimeter = UserInterface.CreateEntryNumeric(114);
            entSecondFloorPerimeter.Focused += entSecondFloorPerimeter_Focused;
            objGridContent.Children.Add(entSecondFloorPerimeter, 3, intRow);

            entSecondFloorPWLength = UserInterface.CreateEntryNumeric(114);
            entSecondFloorPWLength.Focused += entSecondFloorPWLength_Focused;
            objGridContent.Children.Add(entSecondFloorPWLength, 4, intRow);

            intRow++;
            objBOX = UserInterface.CreateShading();
            objGridContent.Children.Add(objBOX, 0, 6, intRow, intRow + 1);
            
            lblThirdFloorStoreyLevel = UserInterface.CreateLabelEx("3rd Floor :");
            lblThirdFloorStoreyLevel.Name = "3rd Floor Dimensions";
            objGridContent.Children.Add(lblThirdFloorStoreyLevel, 0, intRow);

            entThirdFloorArea = UserInterface.CreateEntryNumeric(114);
            entThirdFloorArea.Focused += entThirdFloorArea_Focused;
            objGridContent.Children.Add(entThirdFloorArea, 1, intRow);

            entThirdFloorHeight = UserInterface.CreateEntryNumeric(114);
            entThirdFloorHeight.Focused += entThirdFloorHeight_Focused;
            objGridContent.Children.Add(entThirdFloorHeight, 2, intRow);

            entThirdFloorPerimeter = UserInterface.CreateEntryNumeric(114);
            entThirdFloorPerimeter.Focused += entThirdFloorPerimeter_Focused;
            objGridContent.Children.Add(entThirdFloorPerimeter, 3, intRow);

            entThirdFloorPWLength = UserInterface.CreateEntryNumeric(114);
            entThirdFloorPWLength.Focused += entThirdFloorPWLength_Focused;
            objGridContent.Children.Add(entThirdFloorPWLength, 4, intRow);

            intRow++;
            lblFourthFloorStoreyLevel = UserInterface.CreateLabelEx("4th Floor :");
            lblFourthFloorStoreyLevel.Name = "4th Floor Dimensions";
            objGridContent.Children.Add(lblFourthFloorStoreyLevel, 0, intRow);

            entFourthFloorArea = UserInterface.CreateEntryNumeric(114);
            entFourthFloorArea.Focused += entFourthFloorArea_Focused;
            objGridContent.Children.Add(entFourthFloorArea, 1, intRow);

            entFourthFloorHeight = UserInterface.CreateEntryNumeric(114);
            entFourthFloorHeight.Focused += entFourthFloorHeight_Focused;
            objGridContent.Children.Add(entFourthFloorHeight, 2, intRow);

            entFourthFloorPerimeter = UserInterface.CreateEntryNumeric(114);
            entFourthFloorPerimeter.Focused += entFourthFloorPerimeter_Focused;
            objGridContent.Children.Add(entFourthFloorPerimeter, 3, intRow);

            entFourthFloorPWLength = UserInterface.CreateEntryNumeric(114);
            entFourthFloorPWLength.Focused += entFourthFloorPWLength_Focused;
            objGridContent.Children.Add(entFourthFloorPWLength, 4, intRow);

            intRow++;
            objBOX = UserInterface.CreateShading();
            objGridContent.Children.Add(objBOX, 0, 6, intRow, intRow + 1);

            lblFifthFloorStoreyLevel = UserInterface.CreateLabelEx("5th Floor :");
            lblFifthFloorStoreyLevel.Name = "5th Floor Dimensions";
            objGridContent.Children.Add(lblFifthFloorStoreyLevel, 0, intRow);

            entFifthFloorArea = UserInterface.CreateEntryNumeric(114);
            entFifthFloorArea.Focused += entFifthFloorArea_Focused;
            objGridContent.Children.Add(entFifthFloorArea, 1, intRow);

            entFifthFloorHeight = UserInterface.CreateEntryNumeric(114);
            entFifthFloorHeight.Focused += entFifthFloorHeight_Focused;
            objGridContent.Children.Add(entFifthFloorHeight, 2, intRow);

            entFifthFloorPerimeter = UserInterface.CreateEntryNumeric(114);
            entFifthFloorPerimeter.Focused += entFifthFloorPerimeter_Focused;
            objGridContent.Children.Add(entFifthFloorPerimeter, 3, intRow);

            entFifthFloorPWLength = UserInterface.CreateEntryNumeric(114);
            entFifthFloorPWLength.Focused += entFifthFloorPWLength_Focused;
            objGridContent.Children.Add(entFifthFloorPWLength, 4, intRow);

            intRow++;
            lblSixthFloorStoreyLevel = UserInterface.CreateLabelEx("6th Floor :");
            lblSixthFloorStoreyLevel.Name = "6th Floor Dimensions";
            objGridContent.Children.Add(lblSixthFloorStoreyLevel, 0, intRow);

            entSixthFloorArea = UserInterface.CreateEntryNumeric(114);
            entSixthFloorArea.Focused += entSixthFloorArea_Focused;
            objGridContent.Children.Add(entSixthFloorArea, 1, intRow);

            entSixthFloorHeight = UserInterface.CreateEntryNumeric(114);
            entSixthFloorHeight.Focused += entSixthFloorHeight_Focused;
            objGridContent.Children.Add(entSixthFloorHeight, 2, intRow);

            entSixthFloorPerimeter = UserInterface.CreateEntryNumeric(114);
            entSixthFloorPerimeter.Focused += entSixthFloorPerimeter_Focused;
            objGridContent.Children.Add(entSixthFloorPerimeter, 3, intRow);

            entSixthFloorPWLength = UserInterface.CreateEntryNumeric(114);
            entSixthFloorPWLength.Focused += entSixthFloorPWLength_Focused;
            objGridContent.Children.Add(entSixthFloorPWLength, 4, intRow);

            intRow++;
            objBOX = UserInterface.CreateShading();
            objGridContent.Children.Add(objBOX, 0, 6, intRow, intRow + 1);

            // The caption covers the seventh storey and any storey above it, and the entries that
            // follow form the last storey row.
            lblSeventhFloorStoreyLevel = UserInterface.CreateLabelEx("7th and Other Floors :");
            lblSeventhFloorStoreyLevel.Name = "7th Floor Dimensions";
            objGridContent.Children.Add(lblSeventhFloorStoreyLevel, 0, intRow);

            entSeventhFloorArea = UserInterface.CreateEntryNumeric(114);
            entSeventhFloorArea.Focused += entSeventhFloorArea_Focused;
            objGridContent.Children.Add(entSeventhFloorArea, 1, intRow);

            entSeventhFloorHeight = UserInterface.CreateEntryNumeric(114);
            entSeventhFloorHeight.Focused += entSeventhFloorHeight_Focused;
            objGridContent.Children.Add(entSeventhFloorHeight, 2, intRow);

            entSeventhFloorPerimeter = UserInterface.CreateEntryNumeric(114);
            entSeventhFloorPerimeter.Focused += entSeventhFloorPerimeter_Focused;
            objGridContent.Children.Add(entSeventhFloorPerimeter, 3, intRow);

            entSeventhFloorPWLength = UserInterface.CreateEntryNumeric(114);
            entSeventhFloorPWLength.Focused += entSeventhFloorPWLength_Focused;
            objGridContent.Children.Add(entSeventhFloorPWLength, 4, intRow);

            // Row 13, the roof room, has only an area entry in column 1, and columns 2 to 4 stay
            // empty.
            intRow++;

            lblRoofRoom = UserInterface.CreateLabelEx("Roof Room :");
            lblRoofRoom.Name = "Roof Room Area";
            objGridContent.Children.Add(lblRoofRoom, 0, intRow);

            entRoofFloorArea = UserInterface.CreateEntryNumeric(114);
            entRoofFloorArea.Focused += entRoofFloorArea_Focused;
            objGridContent.Children.Add(entRoofFloorArea, 1, intRow);

            // Steps over spacer row 14 to the separator at row 15.
            intRow += 2;
            objBOX = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objBOX, 0, 6, intRow, intRow + 1);
            
            // Steps over spacer row 16 to row 17, where the copy button sits over shading.
            intRow += 2;
            objBOX = UserInterface.CreateShading();
            objGridContent.Children.Add(objBOX, 0, 6, intRow, intRow + 1);

            // 448 wide, placed across columns 0 to 2 because the right bound of 3 is exclusive.
            btnCopyGroundFloor = UserInterface.CreateButtonActionList("Copy Ground Floor Dimensions to All Upper Floors", false, 448);
            btnCopyGroundFloor.BackgroundColor = UserInterface.objColorBgStatus;
            btnCopyGroundFloor.Capitals = "false";
            btnCopyGroundFloor.Clicked += btnCopyGroundFloor_OnButtonClicked;
            objGridContent.Children.Add(btnCopyGroundFloor, 0, 3, intRow, intRow + 1);

            // Steps over spacer row 18 to the closing separator at row 19, and row 20 stays empty
            // as bottom spacing.
            intRow += 2;
            objBOX = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objBOX, 0, 6, intRow, intRow + 1);


            objStackLayoutContent = new StackLayout();

            objStackLayoutContent.Children.Add(objGridContent);
            objStackLayoutContent.Orientation = StackOrientation.Vertical;
            objStackLayoutContent.HorizontalOptions = LayoutOptions.Fill;
            objStackLayoutContent.VerticalOptions = LayoutOptions.Fill;
            objStackLayoutContent.BackgroundColor = UserInterface.objColorGrid;

            // CreateDetailPage takes both containers by ref, and the view it returns becomes the
            // page Content.
            Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent);

            #endregion

            #region Control Content ***
            // Kept false around GetData. GetData also manages the flag itself and sets it to true
            // before it calls ValidateData.
            bInitialized = false;

            // Loads the entities, fills the entries, enables rows and runs a first validation.
            // Because ValidateData calls SetData, the loaded values are saved straight back.
            GetData();

            bInitialized = true;
            #endregion

            #region Other
            // Hooked only after every control exists, so the handler can rely on btnDimensionType.
            SizeChanged += Page_SizeChanged;
            #endregion

            IsBusy = false;
        }
        #endregion

        #region Control Methods ***
        /// <summary>
        /// EnableControls (For all controls except summary controls)
        /// </summary>
        protected void EnableControls(bool bEnabled)
        {
        }

        /// <summary>
        /// EnableControls
        /// </summary>
        protected void EnableControls()
        {
            // Works out which rows can be used for the current part. Indexes 2 to 5 read the
            // Extension to Extension4 fields of objEntity1 and any other index reads the main
            // fields, so objEntity1 must already be loaded by GetData.
            int intIndex = UserInterface.EnergyMasterPage.intPartIndex_Dimensions;

            short intNoOfStoreys;
            bool bFloorGround, bFloorFirst, bFloorSecond, bFloorThird, bFloorFourth, bFloorFifth, bFloorSixth, bFloorSeventh;
            bool bRoofExists, bPWExists;

            if (intIndex == 2)
            {
                intNoOfStoreys = objEntity1.NoOfStoreysExtension;
                // The roof room stays usable unless the roof age band is exactly "Not Applicable",
                // since string inequality here is ordinal and case-sensitive.
                bRoofExists = objEntity1.AgeBandRoofExtension != "Not Applicable";
                // bPWExists is false when General.EqualsString matches the construction against
                // one of the three listed values, and in that case every party wall length entry
                // is disabled.
                bPWExists = !General.EqualsString(objEntity1.PartyWallConstructionExtension, "(NOT RECORDED)", "Not Applicable", "No Information (pre 9.92 survey)");
            }
            else if (intIndex == 3)
            {
                intNoOfStoreys = objEntity1.NoOfStoreysExtension2;
                bRoofExists = objEntity1.AgeBandRoofExtension2 != "Not Applicable";
                bPWExists = !General.EqualsString(objEntity1.PartyWallConstructionExtension2, "(NOT RECORDED)", "Not Applicable", "No Information (pre 9.92 survey)");
            }
            else if (intIndex == 4)
            {
                intNoOfStoreys = objEntity1.NoOfStoreysExtension3;
                bRoofExists = objEntity1.AgeBandRoofExtension3 != "Not Applicable";
                bPWExists = !General.EqualsString(objEntity1.PartyWallConstructionExtension3, "(NOT RECORDED)", "Not Applicable", "No Information (pre 9.92 survey)");
            }
            else if (intIndex == 5)
            {
                intNoOfStoreys = objEntity1.NoOfStoreysExtension4;
                bRoofExists = objEntity1.AgeBandRoofExtension4 != "Not Applicable";
                bPWExists = !General.EqualsString(objEntity1.PartyWallConstructionExtension4, "(NOT RECORDED)", "Not Applicable", "No Information (pre 9.92 survey)");
            }
            else
            {
                // The default branch covers every index other than 2 to 5, including 0 and 1.
                intNoOfStoreys = objEntity1.NoOfStoreys;
                bRoofExists = objEntity1.AgeBandRoof != "Not Applicable";
                bPWExists = !General.EqualsString(objEntity1.PartyWallConstructionMain, "(NOT RECORDED)", "Not Applicable", "No Information (pre 9.92 survey)");
            }
            
            // The ground row is always enabled, and row k (1 to 7) needs at least k+1 storeys. For
            // example, NoOfStoreys 3 enables the ground, first and second rows and disables the
            // third to seventh. A count of 0 still leaves the ground row on, and 8 or more enables
            // every row.
            bFloorGround = true;
            bFloorFirst = intNoOfStoreys >= 2;
            bFloorSecond = intNoOfStoreys >= 3;
            bFloorThird = intNoOfStoreys >= 4;
            bFloorFourth = intNoOfStoreys >= 5;
            bFloorFifth = intNoOfStoreys >= 6;
            bFloorSixth = intNoOfStoreys >= 7;
            bFloorSeventh = intNoOfStoreys >= 8;

            // The dimension type can only be chosen when RdSAP_994 classes DwellingType1 as
            // house-or-bungalow or as park home. For any other type the button text is forced to
            // "Internal" and the row is locked. GetData sets the button text before calling this
            // method, so the forced value overrides the stored one and the next SetData saves
            // "Internal".
            if (RdSAP_994.IsDwellingTypeHouseOrBungalow(objEntity1.DwellingType1) 
                || RdSAP_994.IsDwellingTypeParkHome(objEntity1.DwellingType1))
            {
                lblDimensionType.IsEnabled = true;
                btnDimensionType.IsEnabled = true;
                btnDimensionTypeDefault.IsEnabled = true;
            }
            else
            {
                btnDimensionType.Text = "Internal";
                lblDimensionType.IsEnabled = false;
                btnDimensionType.IsEnabled = false;
                btnDimensionTypeDefault.IsEnabled = false;
            }

            // The party wall heading follows bPWExists alone. Each row's party wall entry needs
            // both its own row to be enabled and bPWExists.
            lblHeaderFloorPWLength.IsEnabled = bPWExists;

            lblGroundFloorStoreyLevel.IsEnabled = bFloorGround;
            entGroundFloorArea.IsEnabled = bFloorGround;
            entGroundFloorHeight.IsEnabled = bFloorGround;
            entGroundFloorPerimeter.IsEnabled = bFloorGround;
            entGroundFloorPWLength.IsEnabled = bFloorGround && bPWExists;

            lblFirstFloorStoreyLevel.IsEnabled = bFloorFirst;
            entFirstFloorArea.IsEnabled = bFloorFirst;
            entFirstFloorHeight.IsEnabled = bFloorFirst;
            entFirstFloorPerimeter.IsEnabled = bFloorFirst;
            entFirstFloorPWLength.IsEnabled = bFloorFirst && bPWExists;

            lblSecondFloorStoreyLevel.IsEnabled = bFloorSecond;
            entSecondFloorArea.IsEnabled = bFloorSecond;
            entSecondFloorHeight.IsEnabled = bFloorSecond;
            entSecondFloorPerimeter.IsEnabled = bFloorSecond;
            entSecondFloorPWLength.IsEnabled = bFloorSecond && bPWExists;

            lblThirdFloorStoreyLevel.IsEnabled = bFloorThird;
            entThirdFloorArea.IsEnabled = bFloorThird;
            entThirdFloorHeight.IsEnabled = bFloorThird;
            entThirdFloorPerimeter.IsEnabled = bFloorThird;
            entThirdFloorPWLength.IsEnabled = bFloorThird && bPWExists;

            lblFourthFloorStoreyLevel.IsEnabled = bFloorFourth;
            entFourthFloorArea.IsEnabled = bFloorFourth;
            entFourthFloorHeight.IsEnabled = bFloorFourth;
            entFourthFloorPerimeter.IsEnabled = bFloorFourth;
            entFourthFloorPWLength.IsEnabled = bFloorFourth && bPWExists;

            lblFifthFloorStoreyLevel.IsEnabled = bFloorFifth;
            entFifthFloorArea.IsEnabled = bFloorFifth;
            entFifthFloorHeight.IsEnabled = bFloorFifth;
            entFifthFloorPerimeter.IsEnabled = bFloorFifth;
            entFifthFloorPWLength.IsEnabled = bFloorFifth && bPWExists;

            lblSixthFloorStoreyLevel.IsEnabled = bFloorSixth;
            entSixthFloorArea.IsEnabled = bFloorSixth;
            entSixthFloorHeight.IsEnabled = bFloorSixth;
            entSixthFloorPerimeter.IsEnabled = bFloorSixth;
            entSixthFloorPWLength.IsEnabled = bFloorSixth && bPWExists;

            lblSeventhFloorStoreyLevel.IsEnabled = bFloorSeventh;
            entSeventhFloorArea.IsEnabled = bFloorSeventh;
            entSeventhFloorHeight.IsEnabled = bFloorSeventh;
            entSeventhFloorPerimeter.IsEnabled = bFloorSeventh;
            entSeventhFloorPWLength.IsEnabled = bFloorSeventh && bPWExists;

            // Whether the roof room is enabled does not depend on the storey count.
            lblRoofRoom.IsEnabled = bRoofExists;
            entRoofFloorArea.IsEnabled = bRoofExists;

            // The copy button and the calculator's copy/paste option both need a first floor,
            // meaning 2 or more storeys. Disabling a row does not clear its text, and SetData
            // still writes every row whether it is enabled or not.
            btnCopyGroundFloor.IsEnabled = bFloorFirst;
            bShowCopyPaste = bFloorFirst;
        }

        /// <summary>
        /// GetData
        /// </summary>
        /// <returns>void</returns>
        public void GetData()
        {
            // Cleared first so that assigning entry text below cannot save anything through the
            // guarded methods while values are only partly loaded.
            bInitialized = false;

            // The module fills all three entities by reference. The page keeps these references,
            // and SetData later writes into this same objEntity3.
            UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);

            // Uses the same part mapping as EnableControls and SetData: 2, 3, 4 and 5 select
            // Extension, Extension2, Extension3 and Extension4, and anything else, such as 0 or 1,
            // selects the main fields.
            int intIndex = UserInterface.EnergyMasterPage.intPartIndex_Dimensions;

            // These locals hold the selected part's 33 values (four per storey for eight storeys,
            // plus the roof room area), so a single set of assignments below fills the entries for
            // whichever part is chosen.
            double dblGroundFloorArea;
            double dblGroundFloorHeight;
            double dblGroundFloorPerimeter;
            double dblGroundFloorPWLength;

            double dblFirstFloorArea;
            double dblFirstFloorHeight;
            double dblFirstFloorPerimeter;
            double dblFirstFloorPWLength;

            double dblSecondFloorArea;
            double dblSecondFloorHeight;
            double dblSecondFloorPerimeter;
            double dblSecondFloorPWLength;

            double dblThirdFloorArea;
            double dblThirdFloorHeight;
            double dblThirdFloorPerimeter;
            double dblThirdFloorPWLength;

            double dblFourthFloorArea;
            double dblFourthFloorHeight;
            double dblFourthFloorPerimeter;
            double dblFourthFloorPWLength;

            double dblFifthFloorArea;
            double dblFifthFloorHeight;
            double dblFifthFloorPerimeter;
            double dblFifthFloorPWLength;

            double dblSixthFloorArea;
            double dblSixthFloorHeight;
            double dblSixthFloorPerimeter;
            double dblSixthFloorPWLength;

            double dblSeventhFloorArea;
            double dblSeventhFloorHeight;
            double dblSeventhFloorPerimeter;
            double dblSeventhFloorPWLength;

            double dblRoofFloorArea;

            // Each branch copies the same 33 properties and differs only in the suffix. Adding a
            // part means adding a matching branch here, in SetData, in EnableControls, in
            // btnCopyGroundFloor_OnButtonClicked and in RemoveError_FloorDimensions.
            if (intIndex == 2)
            {
                dblGroundFloorArea = objEntity3.GroundFloorAreaExtension;
                dblGroundFloorHeight = objEntity3.GroundFloorHeightExtension;
                dblGroundFloorPerimeter = objEntity3.GroundFloorPerimeterExtension;
                dblGroundFloorPWLength = objEntity3.GroundFloorPWLengthExtension;

                dblFirstFloorArea = objEntity3.FirstFloorAreaExtension;
                dblFirstFloorHeight = objEntity3.FirstFloorHeightExtension;
                dblFirstFloorPerimeter = objEntity3.FirstFloorPerimeterExtension;
                dblFirstFloorPWLength = objEntity3.FirstFloorPWLengthExtension;

                dblSecondFloorArea = objEntity3.SecondFloorAreaExtension;
                dblSecondFloorHeight = objEntity3.SecondFloorHeightExtension;
                dblSecondFloorPerimeter = objEntity3.SecondFloorPerimeterExtension;
                dblSecondFloorPWLength = objEntity3.SecondFloorPWLengthExtension;

                dblThirdFloorArea = objEntity3.ThirdFloorAreaExtension;
                dblThirdFloorHeight = objEntity3.ThirdFloorHeightExtension;
                dblThirdFloorPerimeter = objEntity3.ThirdFloorPerimeterExtension;
                dblThirdFloorPWLength = objEntity3.ThirdFloorPWLengthExtension;
                
                dblFourthFloorArea = objEntity3.FourthFloorAreaExtension;
                dblFourthFloorHeight = objEntity3.FourthFloorHeightExtension;
                dblFourthFloorPerimeter = objEntity3.FourthFloorPerimeterExtension;
                dblFourthFloorPWLength = objEntity3.FourthFloorPWLengthExtension;

                dblFifthFloorArea = objEntity3.FifthFloorAreaExtension;
                dblFifthFloorHeight = objEntity3.FifthFloorHeightExtension;
                dblFifthFloorPerimeter = objEntity3.FifthFloorPerimeterExtension;
                dblFifthFloorPWLength = objEntity3.FifthFloorPWLengthExtension;

                dblSixthFloorArea = objEntity3.SixthFloorAreaExtension;
                dblSixthFloorHeight = objEntity3.SixthFloorHeightExtension;
                dblSixthFloorPerimeter = objEntity3.SixthFloorPerimeterExtension;
                dblSixthFloorPWLength = objEntity3.SixthFloorPWLengthExtension;

                dblSeventhFloorArea = objEntity3.SeventhFloorAreaExtension;
                dblSeventhFloorHeight = objEntity3.SeventhFloorHeightExtension;
                dblSeventhFloorPerimeter = objEntity3.SeventhFloorPerimeterExtension;
                dblSeventhFloorPWLength = objEntity3.SeventhFloorPWLengthExtension;

                dblRoofFloorArea = objEntity3.RoofFloorAreaExtension;
            }
            else if (intIndex == 3)
            {
                dblGroundFloorArea = objEntity3.GroundFloorAreaExtension2;
                dblGroundFloorHeight = objEntity3.GroundFloorHeightExtension2;
                dblGroundFloorPerimeter = objEntity3.GroundFloorPerimeterExtension2;
                dblGroundFloorPWLength = objEntity3.GroundFloorPWLengthExtension2;

                dblFirstFloorArea = objEntity3.FirstFloorAreaExtension2;
                dblFirstFloorHeight = objEntity3.FirstFloorHeightExtension2;
                dblFirstFloorPerimeter = objEntity3.FirstFloorPerimeterExtension2;
                dblFirstFloorPWLength = objEntity3.FirstFloorPWLengthExtension2;

                dblSecondFloorArea = objEntity3.SecondFloorAreaExtension2;
                dblSecondFloorHeight = objEntity3.SecondFloorHeightExtension2;
                dblSecondFloorPerimeter = objEntity3.SecondFloorPerimeterExtension2;
                dblSecondFloorPWLength = objEntity3.SecondFloorPWLengthExtension2;

                dblThirdFloorArea = objEntity3.ThirdFloorAreaExtension2;
                dblThirdFloorHeight = objEntity3.ThirdFloorHeightExtension2;
                dblThirdFloorPerimeter = objEntity3.ThirdFloorPerimeterExtension2;
                dblThirdFloorPWLength = objEntity3.ThirdFloorPWLengthExtension2;

                dblFourthFloorArea = objEntity3.FourthFloorAreaExtension2;
                dblFourthFloorHeight = objEntity3.FourthFloorHeightExtension2;
                dblFourthFloorPerimeter = objEntity3.FourthFloorPerimeterExtension2;
                dblFourthFloorPWLength = objEntity3.FourthFloorPWLengthExtension2;

                dblFifthFloorArea = objEntity3.FifthFloorAreaExtension2;
                dblFifthFloorHeight = objEntity3.FifthFloorHeightExtension2;
                dblFifthFloorPerimeter = objEntity3.FifthFloorPerimeterExtension2;
                dblFifthFloorPWLength = objEntity3.FifthFloorPWLengthExtension2;

                dblSixthFloorArea = objEntity3.SixthFloorAreaExtension2;
                dblSixthFloorHeight = objEntity3.SixthFloorHeightExtension2;
                dblSixthFloorPerimeter = objEntity3.SixthFloorPerimeterExtension2;
                dblSixthFloorPWLength = objEntity3.SixthFloorPWLengthExtension2;

                dblSeventhFloorArea = objEntity3.SeventhFloorAreaExtension2;
                dblSeventhFloorHeight = objEntity3.SeventhFloorHeightExtension2;
                dblSeventhFloorPerimeter = objEntity3.SeventhFloorPerimeterExtension2;
                dblSeventhFloorPWLength = objEntity3.SeventhFloorPWLengthExtension2;

                dblRoofFloorArea = objEntity3.RoofFloorAreaExtension2;
            }
            else if (intIndex == 4)
            {
                dblGroundFloorArea = objEntity3.GroundFloorAreaExtension3;
                dblGroundFloorHeight = objEntity3.GroundFloorHeightExtension3;
                dblGroundFloorPerimeter = objEntity3.GroundFloorPerimeterExtension3;
                dblGroundFloorPWLength = objEntity3.GroundFloorPWLengthExtension3;

                dblFirstFloorArea = objEntity3.FirstFloorAreaExtension3;
                dblFirstFloorHeight = objEntity3.FirstFloorHeightExtension3;
                dblFirstFloorPerimeter = objEntity3.FirstFloorPerimeterExtension3;
                dblFirstFloorPWLength = objEntity3.FirstFloorPWLengthExtension3;

                dblSecondFloorArea = objEntity3.SecondFloorAreaExtension3;
                dblSecondFloorHeight = objEntity3.SecondFloorHeightExtension3;
                dblSecondFloorPerimeter = objEntity3.SecondFloorPerimeterExtension3;
                dblSecondFloorPWLength = objEntity3.SecondFloorPWLengthExtension3;

                dblThirdFloorArea = objEntity3.ThirdFloorAreaExtension3;
                dblThirdFloorHeight = objEntity3.ThirdFloorHeightExtension3;
                dblThirdFloorPerimeter = objEntity3.ThirdFloorPerimeterExtension3;
                dblThirdFloorPWLength = objEntity3.ThirdFloorPWLengthExtension3;

                dblFourthFloorArea = objEntity3.FourthFloorAreaExtension3;
                dblFourthFloorHeight = objEntity3.FourthFloorHeightExtension3;
                dblFourthFloorPerimeter = objEntity3.FourthFloorPerimeterExtension3;
                dblFourthFloorPWLength = objEntity3.FourthFloorPWLengthExtension3;

                dblFifthFloorArea = objEntity3.FifthFloorAreaExtension3;
                dblFifthFloorHeight = objEntity3.FifthFloorHeightExtension3;
                dblFifthFloorPerimeter = objEntity3.FifthFloorPerimeterExtension3;
                dblFifthFloorPWLength = objEntity3.FifthFloorPWLengthExtension3;

                dblSixthFloorArea = objEntity3.SixthFloorAreaExtension3;
                dblSixthFloorHeight = objEntity3.SixthFloorHeightExtension3;
                dblSixthFloorPerimeter = objEntity3.SixthFloorPerimeterExtension3;
                dblSixthFloorPWLength = objEntity3.SixthFloorPWLengthExtension3;

                dblSeventhFloorArea = objEntity3.SeventhFloorAreaExtension3;
                dblSeventhFloorHeight = objEntity3.SeventhFloorHeightExtension3;
                dblSeventhFloorPerimeter = objEntity3.SeventhFloorPerimeterExtension3;
                dblSeventhFloorPWLength = objEntity3.SeventhFloorPWLengthExtension3;

                dblRoofFloorArea = objEntity3.RoofFloorAreaExtension3;
            }
            else if (intIndex == 5)
            {
                dblGroundFloorArea = objEntity3.GroundFloorAreaExtension4;
                dblGroundFloorHeight = objEntity3.GroundFloorHeightExtension4;
                dblGroundFloorPerimeter = objEntity3.GroundFloorPerimeterExtension4;
                dblGroundFloorPWLength = objEntity3.GroundFloorPWLengthExtension4;

                dblFirstFloorArea = objEntity3.FirstFloorAreaExtension4;
                dblFirstFloorHeight = objEntity3.FirstFloorHeightExtension4;
                dblFirstFloorPerimeter = objEntity3.FirstFloorPerimeterExtension4;
                dblFirstFloorPWLength = objEntity3.FirstFloorPWLengthExtension4;

                dblSecondFloorArea = objEntity3.SecondFloorAreaExtension4;
                dblSecondFloorHeight = objEntity3.SecondFloorHeightExtension4;
                dblSecondFloorPerimeter = objEntity3.SecondFloorPerimeterExtension4;
                dblSecondFloorPWLength = objEntity3.SecondFloorPWLengthExtension4;

                dblThirdFloorArea = objEntity3.ThirdFloorAreaExtension4;
                dblThirdFloorHeight = objEntity3.ThirdFloorHeightExtension4;
                dblThirdFloorPerimeter = objEntity3.ThirdFloorPerimeterExtension4;
                dblThirdFloorPWLength = objEntity3.ThirdFloorPWLengthExtension4;

                dblFourthFloorArea = objEntity3.FourthFloorAreaExtension4;
                dblFourthFloorHeight = objEntity3.FourthFloorHeightExtension4;
                dblFourthFloorPerimeter = objEntity3.FourthFloorPerimeterExtension4;
                dblFourthFloorPWLength = objEntity3.FourthFloorPWLengthExtension4;

                dblFifthFloorArea = objEntity3.FifthFloorAreaExtension4;
                dblFifthFloorHeight = objEntity3.FifthFloorHeightExtension4;
                dblFifthFloorPerimeter = objEntity3.FifthFloorPerimeterExtension4;
                dblFifthFloorPWLength = objEntity3.FifthFloorPWLengthExtension4;

                dblSixthFloorArea = objEntity3.SixthFloorAreaExtension4;
                dblSixthFloorHeight = objEntity3.SixthFloorHeightExtension4;
                dblSixthFloorPerimeter = objEntity3.SixthFloorPerimeterExtension4;
                dblSixthFloorPWLength = objEntity3.SixthFloorPWLengthExtension4;

                dblSeventhFloorArea = objEntity3.SeventhFloorAreaExtension4;
                dblSeventhFloorHeight = objEntity3.SeventhFloorHeightExtension4;
                dblSeventhFloorPerimeter = objEntity3.SeventhFloorPerimeterExtension4;
                dblSeventhFloorPWLength = objEntity3.SeventhFloorPWLengthExtension4;

                dblRoofFloorArea = objEntity3.RoofFloorAreaExtension4;
            }
            else
            {
                // The unsuffixed main properties, used for any index other than 2 to 5.
                dblGroundFloorArea = objEntity3.GroundFloorArea;
                dblGroundFloorHeight = objEntity3.GroundFloorHeight;
                dblGroundFloorPerimeter = objEntity3.GroundFloorPerimeter;
                dblGroundFloorPWLength = objEntity3.GroundFloorPWLength;

                dblFirstFloorArea = objEntity3.FirstFloorArea;
                dblFirstFloorHeight = objEntity3.FirstFloorHeight;
                dblFirstFloorPerimeter = objEntity3.FirstFloorPerimeter;
                dblFirstFloorPWLength = objEntity3.FirstFloorPWLength;

                dblSecondFloorArea = objEntity3.SecondFloorArea;
                dblSecondFloorHeight = objEntity3.SecondFloorHeight;
                dblSecondFloorPerimeter = objEntity3.SecondFloorPerimeter;
                dblSecondFloorPWLength = objEntity3.SecondFloorPWLength;

                dblThirdFloorArea = objEntity3.ThirdFloorArea;
                dblThirdFloorHeight = objEntity3.ThirdFloorHeight;
                dblThirdFloorPerimeter = objEntity3.ThirdFloorPerimeter;
                dblThirdFloorPWLength = objEntity3.ThirdFloorPWLength;

                dblFourthFloorArea = objEntity3.FourthFloorArea;
                dblFourthFloorHeight = objEntity3.FourthFloorHeight;
                dblFourthFloorPerimeter = objEntity3.FourthFloorPerimeter;
                dblFourthFloorPWLength = objEntity3.FourthFloorPWLength;

                dblFifthFloorArea = objEntity3.FifthFloorArea;
                dblFifthFloorHeight = objEntity3.FifthFloorHeight;
                dblFifthFloorPerimeter = objEntity3.FifthFloorPerimeter;
                dblFifthFloorPWLength = objEntity3.FifthFloorPWLength;

                dblSixthFloorArea = objEntity3.SixthFloorArea;
                dblSixthFloorHeight = objEntity3.SixthFloorHeight;
                dblSixthFloorPerimeter = objEntity3.SixthFloorPerimeter;
                dblSixthFloorPWLength = objEntity3.SixthFloorPWLength;

                dblSeventhFloorArea = objEntity3.SeventhFloorArea;
                dblSeventhFloorHeight = objEntity3.SeventhFloorHeight;
                dblSeventhFloorPerimeter = objEntity3.SeventhFloorPerimeter;
                dblSeventhFloorPWLength = objEntity3.SeventhFloorPWLength;

                dblRoofFloorArea = objEntity3.RoofFloorArea;
            }
            
            // DimensionType is read and written without a part suffix, so every part index shows
            // and saves the same value.
            btnDimensionType.Text = objEntity3.DimensionType;
            
            entGroundFloorArea.Text = dblGroundFloorArea.ToString();
            entGroundFloorHeight.Text = dblGroundFloorHeight.ToString();
            entGroundFloorPerimeter.Text = dblGroundFloorPerimeter.ToString();
            entGroundFloorPWLength.Text = dblGroundFloorPWLength.ToString();

            entFirstFloorArea.Text = dblFirstFloorArea.ToString();
            entFirstFloorHeight.Text = dblFirstFloorHeight.ToString();
            entFirstFloorPerimeter.Text = dblFirstFloorPerimeter.ToString();
            entFirstFloorPWLength.Text = dblFirstFloorPWLength.ToString();

            entSecondFloorArea.Text = dblSecondFloorArea.ToString();
            entSecondFloorHeight.Text = dblSecondFloorHeight.ToString();
            entSecondFloorPerimeter.Text = dblSecondFloorPerimeter.ToString();
            entSecondFloorPWLength.Text = dblSecondFloorPWLength.ToString();

            entThirdFloorArea.Text = dblThirdFloorArea.ToString();
            entThirdFloorHeight.Text = dblThirdFloorHeight.ToString();
            entThirdFloorPerimeter.Text = dblThirdFloorPerimeter.ToString();
            entThirdFloorPWLength.Text = dblThirdFloorPWLength.ToString();

            entFourthFloorArea.Text = dblFourthFloorArea.ToString();
            entFourthFloorHeight.Text = dblFourthFloorHeight.ToString();
            entFourthFloorPerimeter.Text = dblFourthFloorPerimeter.ToString();
            entFourthFloorPWLength.Text = dblFourthFloorPWLength.ToString();

            entFifthFloorArea.Text = dblFifthFloorArea.ToString();
            entFifthFloorHeight.Text = dblFifthFloorHeight.ToString();
            entFifthFloorPerimeter.Text = dblFifthFloorPerimeter.ToString();
            entFifthFloorPWLength.Text = dblFifthFloorPWLength.ToString();

            entSixthFloorArea.Text = dblSixthFloorArea.ToString();
            entSixthFloorHeight.Text = dblSixthFloorHeight.ToString();
            entSixthFloorPerimeter.Text = dblSixthFloorPerimeter.ToString();
            entSixthFloorPWLength.Text = dblSixthFloorPWLength.ToString();

            entSeventhFloorArea.Text = dblSeventhFloorArea.ToString();
            entSeventhFloorHeight.Text = dblSeventhFloorHeight.ToString();
            entSeventhFloorPerimeter.Text = dblSeventhFloorPerimeter.ToString();
            entSeventhFloorPWLength.Text = dblSeventhFloorPWLength.ToString();

            entRoofFloorArea.Text = dblRoofFloorArea.ToString();
            
            // Runs after the texts are set, so the forced "Internal" dimension type replaces the
            // loaded one for other dwelling types.
            EnableControls();

            // Must be true before ValidateData runs, because otherwise it returns at once.
            bInitialized = true;

            // ValidateData calls SetData, so loading immediately writes the displayed values back
            // to the module, including any forced "Internal", and then asks the master page to
            // validate.
            ValidateData();
        }

        /// <summary>
        /// SetData
        /// </summary>
        /// <returns>void</returns>
        public void SetData()
        {
            // Returns while the page is loading, so entries that are still empty or out of date
            // are not parsed into objEntity3.
            if (!bInitialized) { return; }

            int intIndex = UserInterface.EnergyMasterPage.intPartIndex_Dimensions;
            
            // Saved first, without a part suffix, whichever part is selected.
            objEntity3.DimensionType = btnDimensionType.Text;

            if (intIndex == 2)
            {
                objEntity3.GroundFloorAreaExtension = Convert.ToDouble(entGroundFloorArea.Text);
                objEntity3.GroundFloorHeightExtension = Convert.ToDouble(entGroundFloorHeight.Text);
                objEntity3.GroundFloorPerimeterExtension = Convert.ToDouble(entGroundFloorPerimeter.Text);
                objEntity3.GroundFloorPWLengthExtension = Convert.ToDouble(entGroundFloorPWLength.Text);

                objEntity3.FirstFloorAreaExtension = Convert.ToDouble(entFirstFloorArea.Text);
                objEntity3.FirstFloorHeightExtension = Convert.ToDouble(entFirstFloorHeight.Text);
                objEntity3.FirstFloorPerimeterExtension = Convert.ToDouble(entFirstFloorPerimeter.Text);
                objEntity3.FirstFloorPWLengthExtension = Convert.ToDouble(entFirstFloorPWLength.Text);

                objEntity3.SecondFloorAreaExtension = Convert.ToDouble(entSecondFloorArea.Text);
                objEntity3.SecondFloorHeightExtension = Convert.ToDouble(entSecondFloorHeight.Text);
                objEntity3.SecondFloorPerimeterExtension = Convert.ToDouble(entSecondFloorPerimeter.Text);
                objEntity3.SecondFloorPWLengthExtension = Convert.ToDouble(entSecondFloorPWLength.Text);

                objEntity3.ThirdFloorAreaExtension = Convert.ToDouble(entThirdFloorArea.Text);
                objEntity3.ThirdFloorHeightExtension = Convert.ToDouble(entThirdFloorHeight.Text);
                objEntity3.ThirdFloorPerimeterExtension = Convert.ToDouble(entThirdFloorPerimeter.Text);
                objEntity3.ThirdFloorPWLengthExtension = Convert.ToDouble(entThirdFloorPWLength.Text);

                objEntity3.FourthFloorAreaExtension = Convert.ToDouble(entFourthFloorArea.Text);
                objEntity3.FourthFloorHeightExtension = Convert.ToDouble(entFourthFloorHeight.Text);
                objEntity3.FourthFloorPerimeterExtension = Convert.ToDouble(entFourthFloorPerimeter.Text);
                objEntity3.FourthFloorPWLengthExtension = Convert.ToDouble(entFourthFloorPWLength.Text);

                objEntity3.FifthFloorAreaExtension = Convert.ToDouble(entFifthFloorArea.Text);
                objEntity3.FifthFloorHeightExtension = Convert.ToDouble(entFifthFloorHeight.Text);
                objEntity3.FifthFloorPerimeterExtension = Convert.ToDouble(entFifthFloorPerimeter.Text);
                objEntity3.FifthFloorPWLengthExtension = Convert.ToDouble(entFifthFloorPWLength.Text);

                objEntity3.SixthFloorAreaExtension = Convert.ToDouble(entSixthFloorArea.Text);
                objEntity3.SixthFloorHeightExtension = Convert.ToDouble(entSixthFloorHeight.Text);
                objEntity3.SixthFloorPerimeterExtension = Convert.ToDouble(entSixthFloorPerimeter.Text);
                objEntity3.SixthFloorPWLengthExtension = Convert.ToDouble(entSixthFloorPWLength.Text);

                objEntity3.SeventhFloorAreaExtension = Convert.ToDouble(entSeventhFloorArea.Text);
                objEntity3.SeventhFloorHeightExtension = Convert.ToDouble(entSeventhFloorHeight.Text);
                objEntity3.SeventhFloorPerimeterExtension = Convert.ToDouble(entSeventhFloorPerimeter.Text);
                objEntity3.SeventhFloorPWLengthExtension = Convert.ToDouble(entSeventhFloorPWLength.Text);

                objEntity3.RoofFloorAreaExtension = Convert.ToDouble(entRoofFloorArea.Text);
            }
            else if (intIndex == 3)
            {
                objEntity3.GroundFloorAreaExtension2 = Convert.ToDouble(entGroundFloorArea.Text);
                objEntity3.GroundFloorHeightExtension2 = Convert.ToDouble(entGroundFloorHeight.Text);
                objEntity3.GroundFloorPerimeterExtension2 = Convert.ToDouble(entGroundFloorPerimeter.Text);
                objEntity3.GroundFloorPWLengthExtension2 = Convert.ToDouble(entGroundFloorPWLength.Text);

                objEntity3.FirstFloorAreaExtension2 = Convert.ToDouble(entFirstFloorArea.Text);
                objEntity3.FirstFloorHeightExtension2 = Convert.ToDouble(entFirstFloorHeight.Text);
                objEntity3.FirstFloorPerimeterExtension2 = Convert.ToDouble(entFirstFloorPerimeter.Text);
                objEntity3.FirstFloorPWLengthExtension2 = Convert.ToDouble(entFirstFloorPWLength.Text);

                objEntity3.SecondFloorAreaExtension2 = Convert.ToDouble(entSecondFloorArea.Text);
                objEntity3.SecondFloorHeightExtension2 = Convert.ToDouble(entSecondFloorHeight.Text);
                objEntity3.SecondFloorPerimeterExtension2 = Convert.ToDouble(entSecondFloorPerimeter.Text);
                objEntity3.SecondFloorPWLengthExtension2 = Convert.ToDouble(entSecondFloorPWLength.Text);

                objEntity3.ThirdFloorAreaExtension2 = Convert.ToDouble(entThirdFloorArea.Text);
                objEntity3.ThirdFloorHeightExtension2 = Convert.ToDouble(entThirdFloorHeight.Text);
                objEntity3.ThirdFloorPerimeterExtension2 = Convert.ToDouble(entThirdFloorPerimeter.Text);
                objEntity3.ThirdFloorPWLengthExtension2 = Convert.ToDouble(entThirdFloorPWLength.Text);

                objEntity3.FourthFloorAreaExtension2 = Convert.ToDouble(entFourthFloorArea.Text);
                objEntity3.FourthFloorHeightExtension2 = Convert.ToDouble(entFourthFloorHeight.Text);
                objEntity3.FourthFloorPerimeterExtension2 = Convert.ToDouble(entFourthFloorPerimeter.Text);
                objEntity3.FourthFloorPWLengthExtension2 = Convert.ToDouble(entFourthFloorPWLength.Text);

                objEntity3.FifthFloorAreaExtension2 = Convert.ToDouble(entFifthFloorArea.Text);
                objEntity3.FifthFloorHeightExtension2 = Convert.ToDouble(entFifthFloorHeight.Text);
                objEntity3.FifthFloorPerimeterExtension2 = Convert.ToDouble(entFifthFloorPerimeter.Text);
                objEntity3.FifthFloorPWLengthExtension2 = Convert.ToDouble(entFifthFloorPWLength.Text);

                objEntity3.SixthFloorAreaExtension2 = Convert.ToDouble(entSixthFloorArea.Text);
                objEntity3.SixthFloorHeightExtension2 = Convert.ToDouble(entSixthFloorHeight.Text);
                objEntity3.SixthFloorPerimeterExtension2 = Convert.ToDouble(entSixthFloorPerimeter.Text);
                objEntity3.SixthFloorPWLengthExtension2 = Convert.ToDouble(entSixthFloorPWLength.Text);

                objEntity3.SeventhFloorAreaExtension2 = Convert.ToDouble(entSeventhFloorArea.Text);
                objEntity3.SeventhFloorHeightExtension2 = Convert.ToDouble(entSeventhFloorHeight.Text);
                objEntity3.SeventhFloorPerimeterExtension2 = Convert.ToDouble(entSeventhFloorPerimeter.Text);
                objEntity3.SeventhFloorPWLengthExtension2 = Convert.ToDouble(entSeventhFloorPWLength.Text);

                objEntity3.RoofFloorAreaExtension2 = Convert.ToDouble(entRoofFloorArea.Text);
            }
            else if (intIndex == 4)
            {
                objEntity3.GroundFloorAreaExtension3 = Convert.ToDouble(entGroundFloorArea.Text);
                objEntity3.GroundFloorHeightExtension3 = Convert.ToDouble(entGroundFloorHeight.Text);
                objEntity3.GroundFloorPerimeterExtension3 = Convert.ToDouble(entGroundFloorPerimeter.Text);
                objEntity3.GroundFloorPWLengthExtension3 = Convert.ToDouble(entGroundFloorPWLength.Text);

                objEntity3.FirstFloorAreaExtension3 = Convert.ToDouble(entFirstFloorArea.Text);
                objEntity3.FirstFloorHeightExtension3 = Convert.ToDouble(entFirstFloorHeight.Text);
                objEntity3.FirstFloorPerimeterExtension3 = Convert.ToDouble(entFirstFloorPerimeter.Text);
                objEntity3.FirstFloorPWLengthExtension3 = Convert.ToDouble(entFirstFloorPWLength.Text);

                objEntity3.SecondFloorAreaExtension3 = Convert.ToDouble(entSecondFloorArea.Text);
                objEntity3.SecondFloorHeightExtension3 = Convert.ToDouble(entSecondFloorHeight.Text);
                objEntity3.SecondFloorPerimeterExtension3 = Convert.ToDouble(entSecondFloorPerimeter.Text);
                objEntity3.SecondFloorPWLengthExtension3 = Convert.ToDouble(entSecondFloorPWLength.Text);

                objEntity3.ThirdFloorAreaExtension3 = Convert.ToDouble(entThirdFloorArea.Text);
                objEntity3.ThirdFloorHeightExtension3 = Convert.ToDouble(entThirdFloorHeight.Text);
                objEntity3.ThirdFloorPerimeterExtension3 = Convert.ToDouble(entThirdFloorPerimeter.Text);
                objEntity3.ThirdFloorPWLengthExtension3 = Convert.ToDouble(entThirdFloorPWLength.Text);

                objEntity3.FourthFloorAreaExtension3 = Convert.ToDouble(entFourthFloorArea.Text);
                objEntity3.FourthFloorHeightExtension3 = Convert.ToDouble(entFourthFloorHeight.Text);
                objEntity3.FourthFloorPerimeterExtension3 = Convert.ToDouble(entFourthFloorPerimeter.Text);
                objEntity3.FourthFloorPWLengthExtension3 = Convert.ToDouble(entFourthFloorPWLength.Text);

                objEntity3.FifthFloorAreaExtension3 = Convert.ToDouble(entFifthFloorArea.Text);
                objEntity3.FifthFloorHeightExtension3 = Convert.ToDouble(entFifthFloorHeight.Text);
                objEntity3.FifthFloorPerimeterExtension3 = Convert.ToDouble(entFifthFloorPerimeter.Text);
                objEntity3.FifthFloorPWLengthExtension3 = Convert.ToDouble(entFifthFloorPWLength.Text);

                objEntity3.SixthFloorAreaExtension3 = Convert.ToDouble(entSixthFloorArea.Text);
                objEntity3.SixthFloorHeightExtension3 = Convert.ToDouble(entSixthFloorHeight.Text);
                objEntity3.SixthFloorPerimeterExtension3 = Convert.ToDouble(entSixthFloorPerimeter.Text);
                objEntity3.SixthFloorPWLengthExtension3 = Convert.ToDouble(entSixthFloorPWLength.Text);

                objEntity3.SeventhFloorAreaExtension3 = Convert.ToDouble(entSeventhFloorArea.Text);
                objEntity3.SeventhFloorHeightExtension3 = Convert.ToDouble(entSeventhFloorHeight.Text);
                objEntity3.SeventhFloorPerimeterExtension3 = Convert.ToDouble(entSeventhFloorPerimeter.Text);
                objEntity3.SeventhFloorPWLengthExtension3 = Convert.ToDouble(entSeventhFloorPWLength.Text);

                objEntity3.RoofFloorAreaExtension3 = Convert.ToDouble(entRoofFloorArea.Text);
            }
            else if (intIndex == 5)
            {
                objEntity3.GroundFloorAreaExtension4 = Convert.ToDouble(entGroundFloorArea.Text);
                objEntity3.GroundFloorHeightExtension4 = Convert.ToDouble(entGroundFloorHeight.Text);
                objEntity3.GroundFloorPerimeterExtension4 = Convert.ToDouble(entGroundFloorPerimeter.Text);
                objEntity3.GroundFloorPWLengthExtension4 = Convert.ToDouble(entGroundFloorPWLength.Text);

                objEntity3.FirstFloorAreaExtension4 = Convert.ToDouble(entFirstFloorArea.Text);
                objEntity3.FirstFloorHeightExtension4 = Convert.ToDouble(entFirstFloorHeight.Text);
                objEntity3.FirstFloorPerimeterExtension4 = Convert.ToDouble(entFirstFloorPerimeter.Text);
                objEntity3.FirstFloorPWLengthExtension4 = Convert.ToDouble(entFirstFloorPWLength.Text);

                objEntity3.SecondFloorAreaExtension4 = Convert.ToDouble(entSecondFloorArea.Text);
                objEntity3.SecondFloorHeightExtension4 = Convert.ToDouble(entSecondFloorHeight.Text);
                objEntity3.SecondFloorPerimeterExtension4 = Convert.ToDouble(entSecondFloorPerimeter.Text);
                objEntity3.SecondFloorPWLengthExtension4 = Convert.ToDouble(entSecondFloorPWLength.Text);

                objEntity3.ThirdFloorAreaExtension4 = Convert.ToDouble(entThirdFloorArea.Text);
                objEntity3.ThirdFloorHeightExtension4 = Convert.ToDouble(entThirdFloorHeight.Text);
                objEntity3.ThirdFloorPerimeterExtension4 = Convert.ToDouble(entThirdFloorPerimeter.Text);
                objEntity3.ThirdFloorPWLengthExtension4 = Convert.ToDouble(entThirdFloorPWLength.Text);

                objEntity3.FourthFloorAreaExtension4 = Convert.ToDouble(entFourthFloorArea.Text);
                objEntity3.FourthFloorHeightExtension4 = Convert.ToDouble(entFourthFloorHeight.Text);
                objEntity3.FourthFloorPerimeterExtension4 = Convert.ToDouble(entFourthFloorPerimeter.Text);
                objEntity3.FourthFloorPWLengthExtension4 = Convert.ToDouble(entFourthFloorPWLength.Text);

                objEntity3.FifthFloorAreaExtension4 = Convert.ToDouble(entFifthFloorArea.Text);
                objEntity3.FifthFloorHeightExtension4 = Convert.ToDouble(entFifthFloorHeight.Text);
                objEntity3.FifthFloorPerimeterExtension4 = Convert.ToDouble(entFifthFloorPerimeter.Text);
                objEntity3.FifthFloorPWLengthExtension4 = Convert.ToDouble(entFifthFloorPWLength.Text);

                objEntity3.SixthFloorAreaExtension4 = Convert.ToDouble(entSixthFloorArea.Text);
                objEntity3.SixthFloorHeightExtension4 = Convert.ToDouble(entSixthFloorHeight.Text);
                objEntity3.SixthFloorPerimeterExtension4 = Convert.ToDouble(entSixthFloorPerimeter.Text);
                objEntity3.SixthFloorPWLengthExtension4 = Convert.ToDouble(entSixthFloorPWLength.Text);

                objEntity3.SeventhFloorAreaExtension4 = Convert.ToDouble(entSeventhFloorArea.Text);
                objEntity3.SeventhFloorHeightExtension4 = Convert.ToDouble(entSeventhFloorHeight.Text);
                objEntity3.SeventhFloorPerimeterExtension4 = Convert.ToDouble(entSeventhFloorPerimeter.Text);
                objEntity3.SeventhFloorPWLengthExtension4 = Convert.ToDouble(entSeventhFloorPWLength.Text);

                objEntity3.RoofFloorAreaExtension4 = Convert.ToDouble(entRoofFloorArea.Text);
            }
            else
            {
                // The default branch writes the main fields for any index other than 2 to 5, using
                // the same mapping as GetData.
                objEntity3.GroundFloorArea = Convert.ToDouble(entGroundFloorArea.Text);
                objEntity3.GroundFloorHeight = Convert.ToDouble(entGroundFloorHeight.Text);
                objEntity3.GroundFloorPerimeter = Convert.ToDouble(entGroundFloorPerimeter.Text);
                objEntity3.GroundFloorPWLength = Convert.ToDouble(entGroundFloorPWLength.Text);

                objEntity3.FirstFloorArea = Convert.ToDouble(entFirstFloorArea.Text);
                objEntity3.FirstFloorHeight = Convert.ToDouble(entFirstFloorHeight.Text);
                objEntity3.FirstFloorPerimeter = Convert.ToDouble(entFirstFloorPerimeter.Text);
                objEntity3.FirstFloorPWLength = Convert.ToDouble(entFirstFloorPWLength.Text);

                objEntity3.SecondFloorArea = Convert.ToDouble(entSecondFloorArea.Text);
                objEntity3.SecondFloorHeight = Convert.ToDouble(entSecondFloorHeight.Text);
                objEntity3.SecondFloorPerimeter = Convert.ToDouble(entSecondFloorPerimeter.Text);
                objEntity3.SecondFloorPWLength = Convert.ToDouble(entSecondFloorPWLength.Text);

                objEntity3.ThirdFloorArea = Convert.ToDouble(entThirdFloorArea.Text);
                objEntity3.ThirdFloorHeight = Convert.ToDouble(entThirdFloorHeight.Text);
                objEntity3.ThirdFloorPerimeter = Convert.ToDouble(entThirdFloorPerimeter.Text);
                objEntity3.ThirdFloorPWLength = Convert.ToDouble(entThirdFloorPWLength.Text);

                objEntity3.FourthFloorArea = Convert.ToDouble(entFourthFloorArea.Text);
                objEntity3.FourthFloorHeight = Convert.ToDouble(entFourthFloorHeight.Text);
                objEntity3.FourthFloorPerimeter = Convert.ToDouble(entFourthFloorPerimeter.Text);
                objEntity3.FourthFloorPWLength = Convert.ToDouble(entFourthFloorPWLength.Text);

                objEntity3.FifthFloorArea = Convert.ToDouble(entFifthFloorArea.Text);
                objEntity3.FifthFloorHeight = Convert.ToDouble(entFifthFloorHeight.Text);
                objEntity3.FifthFloorPerimeter = Convert.ToDouble(entFifthFloorPerimeter.Text);
                objEntity3.FifthFloorPWLength = Convert.ToDouble(entFifthFloorPWLength.Text);

                objEntity3.SixthFloorArea = Convert.ToDouble(entSixthFloorArea.Text);
                objEntity3.SixthFloorHeight = Convert.ToDouble(entSixthFloorHeight.Text);
                objEntity3.SixthFloorPerimeter = Convert.ToDouble(entSixthFloorPerimeter.Text);
                objEntity3.SixthFloorPWLength = Convert.ToDouble(entSixthFloorPWLength.Text);

                objEntity3.SeventhFloorArea = Convert.ToDouble(entSeventhFloorArea.Text);
                objEntity3.SeventhFloorHeight = Convert.ToDouble(entSeventhFloorHeight.Text);
                objEntity3.SeventhFloorPerimeter = Convert.ToDouble(entSeventhFloorPerimeter.Text);
                objEntity3.SeventhFloorPWLength = Convert.ToDouble(entSeventhFloorPWLength.Text);

                objEntity3.RoofFloorArea = Convert.ToDouble(entRoofFloorArea.Text);
            }

            // Hands all three entities back to the module by reference. This page only reads
            // objEntity1 and never touches objEntity2.
            UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
        }

        /// <summary>
        /// ValidateData
        /// </summary>
        protected void ValidateData()
        {
            // Skipped while the page is loading.
            if (bInitialized == false) { return; }

            // Saves first, so the master page validates the values that are on screen now rather
            // than the values loaded earlier.
            SetData();
            
            UserInterface.EnergyMasterPage.ValidateData(7);
        }

        /// <summary>
        /// RemoveError
        /// </summary>
        /// <param name="lbl"></param>
        protected void RemoveError(ref LabelEx lbl)
        {
            // Guarded so that error markers are not cleared while GetData is filling the page.
            if (bInitialized == false) { return; }

            UserInterface.LabelEx_RemoveError(ref lbl);
        }

        /// <summary>
        /// LargeText_Clicked
        /// </summary>
        public void LargeText_Clicked(bool bLargeText)
        {
            // Switches between a large layout (font 18, control height 46) and a normal one (font
            // 14, height 38). Headers, controls and entries use separate variables, although each
            // mode gives them the same size.
            double dblHeaderFontSize;
            double dblControlFontSize;
            double dblEntryFontSize;
            int intHeightRequest;

            //Header & Control Text Size
            if (bLargeText == true)
            {
                dblHeaderFontSize = 18;
                dblControlFontSize = 18;
                dblEntryFontSize = 18;
                intHeightRequest = 46;
            }
            else
            {
                dblHeaderFontSize = 14;
                dblControlFontSize = 14;
                dblEntryFontSize = 14;
                intHeightRequest = 38;
            }

            // Captions take the header size, while the buttons, including the copy button further
            // down, take the control size.
            lblDimensionType.FontSize = dblHeaderFontSize;
            btnDimensionType.FontSize = dblControlFontSize;
            btnDimensionTypeDefault.FontSize = dblControlFontSize;

            lblHeaderStoreyLevel.FontSize = dblHeaderFontSize;
            lblHeaderFloorArea.FontSize = dblHeaderFontSize;
            lblHeaderFloorHeight.FontSize = dblHeaderFontSize;
            lblHeaderFloorPerimeter.FontSize = dblHeaderFontSize;
            lblHeaderFloorPWLength.FontSize = dblHeaderFontSize;

            lblGroundFloorStoreyLevel.FontSize = dblHeaderFontSize;
            entGroundFloorArea.FontSize = dblEntryFontSize;
            entGroundFloorHeight.FontSize = dblEntryFontSize;
            entGroundFloorPerimeter.FontSize = dblEntryFontSize;
            entGroundFloorPWLength.FontSize = dblEntryFontSize;

            lblFirstFloorStoreyLevel.FontSize = dblHeaderFontSize;
            entFirstFloorArea.FontSize = dblEntryFontSize;
            entFirstFloorHeight.FontSize = dblEntryFontSize;
            entFirstFloorPerimeter.FontSize = dblEntryFontSize;
            entFirstFloorPWLength.FontSize = dblEntryFontSize;

            lblSecondFloorStoreyLevel.FontSize = dblHeaderFontSize;
            entSecondFloorArea.FontSize = dblEntryFontSize;
            entSecondFloorHeight.FontSize = dblEntryFontSize;
            entSecondFloorPerimeter.FontSize = dblEntryFontSize;
            entSecondFloorPWLength.FontSize = dblEntryFontSize;

            lblThirdFloorStoreyLevel.FontSize = dblHeaderFontSize;
            entThirdFloorArea.FontSize = dblEntryFontSize;
            entThirdFloorHeight.FontSize = dblEntryFontSize;
            entThirdFloorPerimeter.FontSize = dblEntryFontSize;
            entThirdFloorPWLength.FontSize = dblEntryFontSize;

            lblFourthFloorStoreyLevel.FontSize = dblHeaderFontSize;
            entFourthFloorArea.FontSize = dblEntryFontSize;
            entFourthFloorHeight.FontSize = dblEntryFontSize;
            entFourthFloorPerimeter.FontSize = dblEntryFontSize;
            entFourthFloorPWLength.FontSize = dblEntryFontSize;

            lblFifthFloorStoreyLevel.FontSize = dblHeaderFontSize;
            entFifthFloorArea.FontSize = dblEntryFontSize;
            entFifthFloorHeight.FontSize = dblEntryFontSize;
            entFifthFloorPerimeter.FontSize = dblEntryFontSize;
            entFifthFloorPWLength.FontSize = dblEntryFontSize;

            lblSixthFloorStoreyLevel.FontSize = dblHeaderFontSize;
            entSixthFloorArea.FontSize = dblEntryFontSize;
            entSixthFloorHeight.FontSize = dblEntryFontSize;
            entSixthFloorPerimeter.FontSize = dblEntryFontSize;
            entSixthFloorPWLength.FontSize = dblEntryFontSize;

            lblSeventhFloorStoreyLevel.FontSize = dblHeaderFontSize;
            entSeventhFloorArea.FontSize = dblEntryFontSize;
            entSeventhFloorHeight.FontSize = dblEntryFontSize;
            entSeventhFloorPerimeter.FontSize = dblEntryFontSize;
            entSeventhFloorPWLength.FontSize = dblEntryFontSize;

            entRoofFloorArea.FontSize = dblEntryFontSize;
            btnCopyGroundFloor.FontSize = dblControlFontSize;

            // The height request is applied to the buttons and entries only, and the labels get
            // none.
            btnDimensionType.HeightRequest = intHeightRequest;
            btnDimensionTypeDefault.HeightRequest = intHeightRequest;

            entGroundFloorArea.HeightRequest = intHeightRequest;
            entGroundFloorHeight.HeightRequest = intHeightRequest;
            entGroundFloorPerimeter.HeightRequest = intHeightRequest;
            entGroundFloorPWLength.HeightRequest = intHeightRequest;

            entFirstFloorArea.HeightRequest = intHeightRequest;
            entFirstFloorHeight.HeightRequest = intHeightRequest;
            entFirstFloorPerimeter.HeightRequest = intHeightRequest;
            entFirstFloorPWLength.HeightRequest = intHeightRequest;

            entSecondFloorArea.HeightRequest = intHeightRequest;
            entSecondFloorHeight.HeightRequest = intHeightRequest;
            entSecondFloorPerimeter.HeightRequest = intHeightRequest;
            entSecondFloorPWLength.HeightRequest = intHeightRequest;

            entThirdFloorArea.HeightRequest = intHeightRequest;
            entThirdFloorHeight.HeightRequest = intHeightRequest;
            entThirdFloorPerimeter.HeightRequest = intHeightRequest;
            entThirdFloorPWLength.HeightRequest = intHeightRequest;

            entFourthFloorArea.HeightRequest = intHeightRequest;
            entFourthFloorHeight.HeightRequest = intHeightRequest;
            entFourthFloorPerimeter.HeightRequest = intHeightRequest;
            entFourthFloorPWLength.HeightRequest = intHeightRequest;

            entFifthFloorArea.HeightRequest = intHeightRequest;
            entFifthFloorHeight.HeightRequest = intHeightRequest;
            entFifthFloorPerimeter.HeightRequest = intHeightRequest;
            entFifthFloorPWLength.HeightRequest = intHeightRequest;

            entSixthFloorArea.HeightRequest = intHeightRequest;
            entSixthFloorHeight.HeightRequest = intHeightRequest;
            entSixthFloorPerimeter.HeightRequest = intHeightRequest;
            entSixthFloorPWLength.HeightRequest = intHeightRequest;

            entSeventhFloorArea.HeightRequest = intHeightRequest;
            entSeventhFloorHeight.HeightRequest = intHeightRequest;
            entSeventhFloorPerimeter.HeightRequest = intHeightRequest;
            entSeventhFloorPWLength.HeightRequest = intHeightRequest;

            entRoofFloorArea.HeightRequest = intHeightRequest;
            btnCopyGroundFloor.HeightRequest = intHeightRequest;
        }

        /// <summary>
        /// FloorAreaChanged
        /// </summary>
        protected void FloorAreaChanged(ref EntryEx entFloorArea)
        {
            // Does nothing while the master page's calculator is active. The Callback_ methods
            // that call it still save through their own SetData call afterwards.
            if (!UserInterface.EnergyMasterPage.IsCalculatorActive())
            {
                double dblFloorArea;

                // Only FormatException is caught. Text that does not parse, including an empty
                // string, is reported and treated as 0, which the clamp below then raises to 0.01.
                try
                {
                    dblFloorArea = Convert.ToDouble(entFloorArea.Text);
                }
                catch (FormatException)
                {
                    dblFloorArea = 0;
                    UserInterface.NotifyLong("Floor Area was not a number.");
                }

                // Clamps to 0.01..999 by rewriting the entry text: "0" becomes "0.01" and "1200"
                // becomes "999". Values inside the range, such as "85.5", are left exactly as
                // typed.
                if (dblFloorArea < 0.01)
                {
                    entFloorArea.Text = 0.01.ToString();
                }
                else if (dblFloorArea > 999)
                {
                    entFloorArea.Text = 999.ToString();
                }

                // Saves after clamping, so objEntity3 holds the clamped value rather than the
                // typed one.
                SetData();
            }
        }

        /// <summary>
        /// FloorHeightChanged
        /// </summary>
        protected void FloorHeightChanged(ref EntryEx entFloorHeight)
        {
            if (!UserInterface.EnergyMasterPage.IsCalculatorActive())
            {
                double dblFloorHeight;

                try
                {
                    // Same parse-then-clamp shape as the area check, but with room height limits.
                    dblFloorHeight = Convert.ToDouble(entFloorHeight.Text);
                }
                catch (FormatException)
                {
                    dblFloorHeight = 0;
                    UserInterface.NotifyLong("Floor Height was not a number.");
                }

                // The range is 1..9: "0.5" becomes "1" and "12" becomes "9". Text that does not
                // parse counts as 0 and so ends up as "1".
                if (dblFloorHeight < 1)
                {
                    entFloorHeight.Text = 1.ToString();
                }
                else if (dblFloorHeight > 9)
                {
                    entFloorHeight.Text = 9.ToString();
                }

                SetData();
            }
        }

        /// <summary>
        /// FloorPerimeterChanged
        /// </summary>
        protected void FloorPerimeterChanged(ref EntryEx entFloorPerimeter)
        {
            if (!UserInterface.EnergyMasterPage.IsCalculatorActive())
            {
                double dblFloorPerimeter;

                try
                {
                    dblFloorPerimeter = Convert.ToDouble(entFloorPerimeter.Text);
                }
                catch (FormatException)
                {
                    dblFloorPerimeter = 0;
                    UserInterface.NotifyLong("Floor Perimeter was not a number.");
                }

                // The range is 0.01..999, the same as floor area. For example, "0" becomes "0.01"
                // and "1500" becomes "999".
                if (dblFloorPerimeter < 0.01)
                {
                    entFloorPerimeter.Text = 0.01.ToString();
                }
                else if (dblFloorPerimeter > 999)
                {
                    entFloorPerimeter.Text = 999.ToString();
                }

                SetData();
            }
        }

        /// <summary>
        /// FloorPWLengthChanged
        /// </summary>
        protected void FloorPWLengthChanged(ref EntryEx entFloorPWLength)
        {
            if (!UserInterface.EnergyMasterPage.IsCalculatorActive())
            {
                double dblFloorPWLength;

                try
                {
                    dblFloorPWLength = Convert.ToDouble(entFloorPWLength.Text);
                }
                catch (FormatException)
                {
                    // Unlike the other Changed methods, a parse failure rewrites the entry to "0"
                    // straight away. Since 0 lies inside this method's range, no further clamp
                    // applies.
                    dblFloorPWLength = 0;
                    entFloorPWLength.Text = 0.ToString();
                    UserInterface.NotifyLong("Floor Party Wall Length was not a number.");
                }

                // Zero is accepted here, unlike the other dimensions. For example, "-3" becomes
                // "0" and "1000" becomes "999".
                if (dblFloorPWLength < 0)
                {
                    entFloorPWLength.Text = 0.ToString();
                }
                else if (dblFloorPWLength > 999)
                {
                    entFloorPWLength.Text = 999.ToString();
                }

                SetData();
            }
        }

        /// <summary>
        /// RoofFloorAreaChanged
        /// </summary>
        protected void RoofFloorAreaChanged(ref EntryEx entRoofFloorArea)
        {
            if (!UserInterface.EnergyMasterPage.IsCalculatorActive())
            {
                double dblRoofFloorArea;

                try
                {
                    dblRoofFloorArea = Convert.ToDouble(entRoofFloorArea.Text);
                }
                catch (FormatException)
                {
                    dblRoofFloorArea = 0;
                    UserInterface.NotifyLong("Roof Floor Area was not a number.");
                }

                // The range is 1..999, so "0.5" or text that does not parse ends up as "1", and
                // "2000" ends up as "999".
                if (dblRoofFloorArea < 1)
                {
                    entRoofFloorArea.Text = 1.ToString();
                }
                else if (dblRoofFloorArea > 999)
                {
                    entRoofFloorArea.Text = 999.ToString();
                }

                SetData();
            }
        }
        #endregion

        #region Event Handlers ***
        /// <summary>
        /// OnGridContent_Tapped
        /// </summary>
        protected void OnGridContent_Tapped(object sender, EventArgs e)
        {
            // Closes the master page's calculator popup.
            UserInterface.EnergyMasterPage.HidePopup_Calculator();
        }

        /// <summary>
        /// btnDimensionType_OnButtonClicked
        /// </summary>
        protected void btnDimensionType_OnButtonClicked(object sender, EventArgs e)
        {
            // Opens the master page's dimension type menu, passing the button by ref with the
            // title "Dimension Type". Callback_DimensionType is the public method that saves a
            // chosen value and clears the label's error.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupMenu.PopupType.Energy_DimensionType, ref btnDimensionType, "Dimension Type");
        }

        /// <summary>
        /// btnDimensionTypeDefault_OnButtonClicked
        /// </summary>
        protected void btnDimensionTypeDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // Copies the shortcut's caption ("External" as created) into the selector.
            // Callback_DimensionType then saves it and clears the label's error, and ValidateData
            // saves again and revalidates the page. When EnableControls has locked the row, this
            // button is disabled too.
            btnDimensionType.Text = btnDimensionTypeDefault.Text;
            Callback_DimensionType();

            ValidateData();
        }
        
        /// <summary>
        /// entGroundFloorArea_Focused
        /// </summary>
        protected void entGroundFloorArea_Focused(object sender, EventArgs e)
        {
            // Each Focused handler opens the master page calculator for its own entry and
            // CalculatorType. bShowCopyPaste is read when the entry gains focus, so it reflects
            // the storey count from the most recent EnableControls run.
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entGroundFloorArea, PopupMenu.CalculatorType.Energy_GroundFloorArea, bShowCopyPaste);
        }

        /// <summary>
        /// entGroundFloorHeight_Focused
        /// </summary>
        protected void entGroundFloorHeight_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entGroundFloorHeight, PopupMenu.CalculatorType.Energy_GroundFloorHeight, bShowCopyPaste);
        }

        /// <summary>
        /// entGroundFloorPerimeter_Focused
        /// </summary>
        protected void entGroundFloorPerimeter_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entGroundFloorPerimeter, PopupMenu.CalculatorType.Energy_GroundFloorPerimeter, bShowCopyPaste);
        }

        /// <summary>
        /// entGroundFloorPWLength_Focused
        /// </summary>
        protected void entGroundFloorPWLength_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entGroundFloorPWLength, PopupMenu.CalculatorType.Energy_GroundFloorPWLength, bShowCopyPaste);
        }

        /// <summary>
        /// entFirstFloorArea_Focused
        /// </summary>
        protected void entFirstFloorArea_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entFirstFloorArea, PopupMenu.CalculatorType.Energy_FirstFloorArea, bShowCopyPaste);
        }

        /// <summary>
        /// entFirstFloorHeight_Focused
        /// </summary>
        protected void entFirstFloorHeight_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entFirstFloorHeight, PopupMenu.CalculatorType.Energy_FirstFloorHeight, bShowCopyPaste);
        }

        /// <summary>
        /// entFirstFloorPerimeter_Focused
        /// </summary>
        protected void entFirstFloorPerimeter_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entFirstFloorPerimeter, PopupMenu.CalculatorType.Energy_FirstFloorPerimeter, bShowCopyPaste);
        }

        /// <summary>
        /// entFirstFloorPWLength_Focused
        /// </summary>
        protected void entFirstFloorPWLength_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entFirstFloorPWLength, PopupMenu.CalculatorType.Energy_FirstFloorPWLength, bShowCopyPaste);
        }

        /// <summary>
        /// entSecondFloorArea_Focused
        /// </summary>
        protected void entSecondFloorArea_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entSecondFloorArea, PopupMenu.CalculatorType.Energy_SecondFloorArea, bShowCopyPaste);
        }

        /// <summary>
        /// entSecondFloorHeight_Focused
        /// </summary>
        protected void entSecondFloorHeight_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entSecondFloorHeight, PopupMenu.CalculatorType.Energy_SecondFloorHeight, bShowCopyPaste);
        }

        /// <summary>
        /// entSecondFloorPerimeter_Focused
        /// </summary>
        protected void entSecondFloorPerimeter_Focused(object sender, EventArgs e)
        {
            // From the second floor upward, the perimeter and party wall length calculators use
            // the overload with RdSAP_994.CalculatorPosition.BottomLeft. The area and height
            // entries, and all ground and first floor entries, use the overload without a
            // position.
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entSecondFloorPerimeter, RdSAP_994.CalculatorPosition.BottomLeft, PopupMenu.CalculatorType.Energy_SecondFloorPerimeter, bShowCopyPaste);
        }

        /// <summary>
        /// entSecondFloorPWLength_Focused
        /// </summary>
        protected void entSecondFloorPWLength_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entSecondFloorPWLength, RdSAP_994.CalculatorPosition.BottomLeft, PopupMenu.CalculatorType.Energy_SecondFloorPWLength, bShowCopyPaste);
        }

        /// <summary>
        /// entThirdFloorArea_Focused
        /// </summary>
        protected void entThirdFloorArea_Focused(object sender, EventArgs e)
        {
            // Third floor area and height keep the default placement, just like the lower rows.
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entThirdFloorArea, PopupMenu.CalculatorType.Energy_ThirdFloorArea, bShowCopyPaste);
        }

        /// <summary>
        /// entThirdFloorHeight_Focused
        /// </summary>
        protected void entThirdFloorHeight_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entThirdFloorHeight, PopupMenu.CalculatorType.Energy_ThirdFloorHeight, bShowCopyPaste);
        }

        /// <summary>
        /// entThirdFloorPerimeter_Focused
        /// </summary>
        protected void entThirdFloorPerimeter_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entThirdFloorPerimeter, RdSAP_994.CalculatorPosition.BottomLeft, PopupMenu.CalculatorType.Energy_ThirdFloorPerimeter, bShowCopyPaste);
        }

        /// <summary>
        /// entThirdFloorPWLength_Focused
        /// </summary>
        protected void entThirdFloorPWLength_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entThirdFloorPWLength, RdSAP_994.CalculatorPosition.BottomLeft, PopupMenu.CalculatorType.Energy_ThirdFloorPWLength, bShowCopyPaste);
        }

        /// <summary>
        /// entFourthFloorArea_Focused
        /// </summary>
        protected void entFourthFloorArea_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entFourthFloorArea, PopupMenu.CalculatorType.Energy_FourthFloorArea, bShowCopyPaste);
        }

        /// <summary>
        /// entFourthFloorHeight_Focused
        /// </summary>
        protected void entFourthFloorHeight_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entFourthFloorHeight, PopupMenu.CalculatorType.Energy_FourthFloorHeight, bShowCopyPaste);
        }

        /// <summary>
        /// entFourthFloorPerimeter_Focused
        /// </summary>
        protected void entFourthFloorPerimeter_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entFourthFloorPerimeter, RdSAP_994.CalculatorPosition.BottomLeft, PopupMenu.CalculatorType.Energy_FourthFloorPerimeter, bShowCopyPaste);
        }

        /// <summary>
        /// entFourthFloorPWLength_Focused
        /// </summary>
        protected void entFourthFloorPWLength_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entFourthFloorPWLength, RdSAP_994.CalculatorPosition.BottomLeft, PopupMenu.CalculatorType.Energy_FourthFloorPWLength, bShowCopyPaste);
        }

        /// <summary>
        /// entFifthFloorArea_Focused
        /// </summary>
        protected void entFifthFloorArea_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entFifthFloorArea, PopupMenu.CalculatorType.Energy_FifthFloorArea, bShowCopyPaste);
        }

        /// <summary>
        /// entFifthFloorHeight_Focused
        /// </summary>
        protected void entFifthFloorHeight_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entFifthFloorHeight, PopupMenu.CalculatorType.Energy_FifthFloorHeight, bShowCopyPaste);
        }

        /// <summary>
        /// entFifthFloorPerimeter_Focused
        /// </summary>
        protected void entFifthFloorPerimeter_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entFifthFloorPerimeter, RdSAP_994.CalculatorPosition.BottomLeft, PopupMenu.CalculatorType.Energy_FifthFloorPerimeter, bShowCopyPaste);
        }

        /// <summary>
        /// entFifthFloorPWLength_Focused
        /// </summary>
        protected void entFifthFloorPWLength_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entFifthFloorPWLength, RdSAP_994.CalculatorPosition.BottomLeft, PopupMenu.CalculatorType.Energy_FifthFloorPWLength, bShowCopyPaste);
        }

        /// <summary>
        /// entSixthFloorArea_Focused
        /// </summary>
        protected void entSixthFloorArea_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entSixthFloorArea, PopupMenu.CalculatorType.Energy_SixthFloorArea, bShowCopyPaste);
        }

        /// <summary>
        /// entSixthFloorHeight_Focused
        /// </summary>
        protected void entSixthFloorHeight_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entSixthFloorHeight, PopupMenu.CalculatorType.Energy_SixthFloorHeight, bShowCopyPaste);
        }

        /// <summary>
        /// entSixthFloorPerimeter_Focused
        /// </summary>
        protected void entSixthFloorPerimeter_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entSixthFloorPerimeter, RdSAP_994.CalculatorPosition.BottomLeft, PopupMenu.CalculatorType.Energy_SixthFloorPerimeter, bShowCopyPaste);
        }

        /// <summary>
        /// entSixthFloorPWLength_Focused
        /// </summary>
        protected void entSixthFloorPWLength_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entSixthFloorPWLength, RdSAP_994.CalculatorPosition.BottomLeft, PopupMenu.CalculatorType.Energy_SixthFloorPWLength, bShowCopyPaste);
        }

        /// <summary>
        /// entSeventhFloorArea_Focused
        /// </summary>
        protected void entSeventhFloorArea_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entSeventhFloorArea, PopupMenu.CalculatorType.Energy_SeventhFloorArea, bShowCopyPaste);
        }

        /// <summary>
        /// entSeventhFloorHeight_Focused
        /// </summary>
        protected void entSeventhFloorHeight_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entSeventhFloorHeight, PopupMenu.CalculatorType.Energy_SeventhFloorHeight, bShowCopyPaste);
        }

        /// <summary>
        /// entSeventhFloorPerimeter_Focused
        /// </summary>
        protected void entSeventhFloorPerimeter_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entSeventhFloorPerimeter, RdSAP_994.CalculatorPosition.BottomLeft, PopupMenu.CalculatorType.Energy_SeventhFloorPerimeter, bShowCopyPaste);
        }

        /// <summary>
        /// entSeventhFloorPWLength_Focused
        /// </summary>
        protected void entSeventhFloorPWLength_Focused(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entSeventhFloorPWLength, RdSAP_994.CalculatorPosition.BottomLeft, PopupMenu.CalculatorType.Energy_SeventhFloorPWLength, bShowCopyPaste);
        }

        /// <summary>
        /// entRoofFloorArea_Focused
        /// </summary>
        protected void entRoofFloorArea_Focused(object sender, EventArgs e)
        {
            // The roof room area passes false, so its calculator never offers copy/paste, whatever
            // the storey count.
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entRoofFloorArea, PopupMenu.CalculatorType.Energy_RoofFloorArea, false);
        }

        /// <summary>
        /// btnCopyGroundFloor_OnButtonClicked
        /// </summary>
        protected void btnCopyGroundFloor_OnButtonClicked(object sender, EventArgs e)
        {
            // Reads the part's storey count again, using the same index mapping as EnableControls,
            // and then copies the ground row texts into each upper row that exists.
            int intIndex = UserInterface.EnergyMasterPage.intPartIndex_Dimensions;
            short intNoOfStoreys;
            
            if (intIndex == 2)
            {
                intNoOfStoreys = objEntity1.NoOfStoreysExtension;
            }
            else if (intIndex == 3)
            {
                intNoOfStoreys = objEntity1.NoOfStoreysExtension2;
            }
            else if (intIndex == 4)
            {
                intNoOfStoreys = objEntity1.NoOfStoreysExtension3;
            }
            else if (intIndex == 5)
            {
                intNoOfStoreys = objEntity1.NoOfStoreysExtension4;
            }
            else
            {
                intNoOfStoreys = objEntity1.NoOfStoreys;
            }

            // Each threshold matches the one in EnableControls. With 4 storeys, the first, second
            // and third rows receive copies and the fourth to seventh keep their text. The raw
            // text is copied as it stands, including the party wall length even where that entry
            // is disabled.
            if (intNoOfStoreys >= 2)
            {
                entFirstFloorArea.Text = entGroundFloorArea.Text;
                entFirstFloorHeight.Text = entGroundFloorHeight.Text;
                entFirstFloorPerimeter.Text = entGroundFloorPerimeter.Text;
                entFirstFloorPWLength.Text = entGroundFloorPWLength.Text;
            }

            if (intNoOfStoreys >= 3)
            {
                entSecondFloorArea.Text = entGroundFloorArea.Text;
                entSecondFloorHeight.Text = entGroundFloorHeight.Text;
                entSecondFloorPerimeter.Text = entGroundFloorPerimeter.Text;
                entSecondFloorPWLength.Text = entGroundFloorPWLength.Text;
            }

            if (intNoOfStoreys >= 4)
            {
                entThirdFloorArea.Text = entGroundFloorArea.Text;
                entThirdFloorHeight.Text = entGroundFloorHeight.Text;
                entThirdFloorPerimeter.Text = entGroundFloorPerimeter.Text;
                entThirdFloorPWLength.Text = entGroundFloorPWLength.Text;
            }

            if (intNoOfStoreys >= 5)
            {
                entFourthFloorArea.Text = entGroundFloorArea.Text;
                entFourthFloorHeight.Text = entGroundFloorHeight.Text;
                entFourthFloorPerimeter.Text = entGroundFloorPerimeter.Text;
                entFourthFloorPWLength.Text = entGroundFloorPWLength.Text;
            }

            if (intNoOfStoreys >= 6)
            {
                entFifthFloorArea.Text = entGroundFloorArea.Text;
                entFifthFloorHeight.Text = entGroundFloorHeight.Text;
                entFifthFloorPerimeter.Text = entGroundFloorPerimeter.Text;
                entFifthFloorPWLength.Text = entGroundFloorPWLength.Text;
            }

            if (intNoOfStoreys >= 7)
            {
                entSixthFloorArea.Text = entGroundFloorArea.Text;
                entSixthFloorHeight.Text = entGroundFloorHeight.Text;
                entSixthFloorPerimeter.Text = entGroundFloorPerimeter.Text;
                entSixthFloorPWLength.Text = entGroundFloorPWLength.Text;
            }

            if (intNoOfStoreys >= 8)
            {
                entSeventhFloorArea.Text = entGroundFloorArea.Text;
                entSeventhFloorHeight.Text = entGroundFloorHeight.Text;
                entSeventhFloorPerimeter.Text = entGroundFloorPerimeter.Text;
                entSeventhFloorPWLength.Text = entGroundFloorPWLength.Text;
            }

            // ValidateData saves the copied texts through SetData before the master page validates
            // them. The calculator popup is then closed and a short notice is shown.
            ValidateData();
            UserInterface.EnergyMasterPage.HidePopup_Calculator();
            UserInterface.NotifyShort("Ground Floor Successfully Copied.");
        }

        /// <summary>
        /// RemoveError_FloorDimensions
        /// </summary>
        protected void RemoveError_FloorDimensions(int intFloorLevel)
        {
            // Clears a storey row's error only when RdSAP_994.IsFloorDimensionsValid accepts that
            // row, and it never sets an error itself. Levels 0 to 6 select the ground to sixth
            // rows, and any other value, including 7, selects the seventh row.
            int intIndex = UserInterface.EnergyMasterPage.intPartIndex_Dimensions;

            LabelEx lblFloorHeader;
            // The ground values serve only as starting values, because every branch below
            // reassigns area, height and perimeter for the chosen level.
            double dblFloorArea = Convert.ToDouble(entGroundFloorArea.Text);
            double dblFloorHeight = Convert.ToDouble(entGroundFloorHeight.Text);
            double dblFloorPerimeter = Convert.ToDouble(entGroundFloorPerimeter.Text);
            // All eight party wall lengths are parsed whatever the level and passed together to
            // the validity check. If any of these entries does not parse, FormatException is
            // thrown here, not only for the row that was edited.
            double dblGroundFloorPWLength = Convert.ToDouble(entGroundFloorPWLength.Text);
            double dblFirstFloorPWLength = Convert.ToDouble(entFirstFloorPWLength.Text);
            double dblSecondFloorPWLength = Convert.ToDouble(entSecondFloorPWLength.Text);
            double dblThirdFloorPWLength = Convert.ToDouble(entThirdFloorPWLength.Text);
            double dblFourthFloorPWLength = Convert.ToDouble(entFourthFloorPWLength.Text);
            double dblFifthFloorPWLength = Convert.ToDouble(entFifthFloorPWLength.Text);
            double dblSixthFloorPWLength = Convert.ToDouble(entSixthFloorPWLength.Text);
            double dblSeventhFloorPWLength = Convert.ToDouble(entSeventhFloorPWLength.Text);
            
            if (intFloorLevel == 0)
            {
                lblFloorHeader = lblGroundFloorStoreyLevel;
                dblFloorArea = Convert.ToDouble(entGroundFloorArea.Text);
                dblFloorHeight = Convert.ToDouble(entGroundFloorHeight.Text);
                dblFloorPerimeter = Convert.ToDouble(entGroundFloorPerimeter.Text);
            }
            else if (intFloorLevel == 1)
            {
                lblFloorHeader = lblFirstFloorStoreyLevel;
                dblFloorArea = Convert.ToDouble(entFirstFloorArea.Text);
                dblFloorHeight = Convert.ToDouble(entFirstFloorHeight.Text);
                dblFloorPerimeter = Convert.ToDouble(entFirstFloorPerimeter.Text);
            }
            else if (intFloorLevel == 2)
            {
                lblFloorHeader = lblSecondFloorStoreyLevel;
                dblFloorArea = Convert.ToDouble(entSecondFloorArea.Text);
                dblFloorHeight = Convert.ToDouble(entSecondFloorHeight.Text);
                dblFloorPerimeter = Convert.ToDouble(entSecondFloorPerimeter.Text);
            }
            else if (intFloorLevel == 3)
            {
                lblFloorHeader = lblThirdFloorStoreyLevel;
                dblFloorArea = Convert.ToDouble(entThirdFloorArea.Text);
                dblFloorHeight = Convert.ToDouble(entThirdFloorHeight.Text);
                dblFloorPerimeter = Convert.ToDouble(entThirdFloorPerimeter.Text);
            }
            else if (intFloorLevel == 4)
            {
                lblFloorHeader = lblFourthFloorStoreyLevel;
                dblFloorArea = Convert.ToDouble(entFourthFloorArea.Text);
                dblFloorHeight = Convert.ToDouble(entFourthFloorHeight.Text);
                dblFloorPerimeter = Convert.ToDouble(entFourthFloorPerimeter.Text);
            }
            else if (intFloorLevel == 5)
            {
                lblFloorHeader = lblFifthFloorStoreyLevel;
                dblFloorArea = Convert.ToDouble(entFifthFloorArea.Text);
                dblFloorHeight = Convert.ToDouble(entFifthFloorHeight.Text);
                dblFloorPerimeter = Convert.ToDouble(entFifthFloorPerimeter.Text);
            }
            else if (intFloorLevel == 6)
            {
                lblFloorHeader = lblSixthFloorStoreyLevel;
                dblFloorArea = Convert.ToDouble(entSixthFloorArea.Text);
                dblFloorHeight = Convert.ToDouble(entSixthFloorHeight.Text);
                dblFloorPerimeter = Convert.ToDouble(entSixthFloorPerimeter.Text);
            }
            else
            {
                lblFloorHeader = lblSeventhFloorStoreyLevel;
                dblFloorArea = Convert.ToDouble(entSeventhFloorArea.Text);
                dblFloorHeight = Convert.ToDouble(entSeventhFloorHeight.Text);
                dblFloorPerimeter = Convert.ToDouble(entSeventhFloorPerimeter.Text);
            }

            // shtNoOfStoreys and strPWConstruction both come from objEntity1.
            short shtNoOfStoreys;
            string strPWConstruction;

            // The storey count and party wall construction follow the usual part mapping: 2 to 5
            // select the extensions, and anything else selects the main part.
            if (intIndex == 2)
            {
                shtNoOfStoreys = objEntity1.NoOfStoreysExtension;
                strPWConstruction = objEntity1.PartyWallConstructionExtension;
            }
            else if (intIndex == 3)
            {
                shtNoOfStoreys = objEntity1.NoOfStoreysExtension2;
                strPWConstruction = objEntity1.PartyWallConstructionExtension2;
            }
            else if (intIndex == 4)
            {
                shtNoOfStoreys = objEntity1.NoOfStoreysExtension3;
                strPWConstruction = objEntity1.PartyWallConstructionExtension3;
            }
            else if (intIndex == 5)
            {
                shtNoOfStoreys = objEntity1.NoOfStoreysExtension4;
                strPWConstruction = objEntity1.PartyWallConstructionExtension4;
            }
            else
            {
                shtNoOfStoreys = objEntity1.NoOfStoreys;
                strPWConstruction = objEntity1.PartyWallConstructionMain;
            }

            // If the check fails, the label keeps whatever error state it already had.
            if (RdSAP_994.IsFloorDimensionsValid(dblFloorArea, dblFloorHeight, dblFloorPerimeter, shtNoOfStoreys, strPWConstruction, dblGroundFloorPWLength, dblFirstFloorPWLength, dblSecondFloorPWLength, dblThirdFloorPWLength, dblFourthFloorPWLength, dblFifthFloorPWLength, dblSixthFloorPWLength, dblSeventhFloorPWLength))
            {
                UserInterface.LabelEx_RemoveError(ref lblFloorHeader);
            }
        }

        /// <summary>
        /// Callback_DimensionType
        /// </summary>
        public void Callback_DimensionType()
        {
            // Saves the new dimension type and then clears the dimension type label's error. Both
            // steps do nothing while bInitialized is false.
            SetData();
            RemoveError(ref lblDimensionType);
        }

        /// <summary>
        /// Callback_entGroundFloorArea
        /// </summary>
        public void Callback_entGroundFloorArea()
        {
            // Every per-entry callback follows this pattern. It clamps the edited entry, then
            // saves again so the value is stored even when an active calculator made the Changed
            // method skip its own save. Finally it rechecks that row's dimensions, level 0 here,
            // and clears the row's error if they are valid.
            if (bInitialized == true)
            {
                FloorAreaChanged(ref entGroundFloorArea);
                SetData();
                RemoveError_FloorDimensions(0);
            }
        }

        /// <summary>
        /// Callback_entGroundFloorHeight
        /// </summary>
        public void Callback_entGroundFloorHeight()
        {
            if (bInitialized == true)
            {
                FloorHeightChanged(ref entGroundFloorHeight);
                SetData();
                RemoveError_FloorDimensions(0);
            }
        }

        /// <summary>
        /// Callback_entGroundFloorPerimeter
        /// </summary>
        public void Callback_entGroundFloorPerimeter()
        {
            if (bInitialized == true)
            {
                FloorPerimeterChanged(ref entGroundFloorPerimeter);
                SetData();
                RemoveError_FloorDimensions(0);
            }
        }

        /// <summary>
        /// Callback_entGroundFloorPWLength
        /// </summary>
        public void Callback_entGroundFloorPWLength()
        {
            if (bInitialized == true)
            {
                // The validity check for every row includes all eight party wall lengths, but only
                // this row's label can be cleared.
                FloorPWLengthChanged(ref entGroundFloorPWLength);
                SetData();
                RemoveError_FloorDimensions(0);
            }
        }

        /// <summary>
        /// Callback_entFirstFloorArea
        /// </summary>
        public void Callback_entFirstFloorArea()
        {
            if (bInitialized == true)
            {
                // The first floor callbacks pass level 1, and each later storey passes its own
                // level, up to 7.
                FloorAreaChanged(ref entFirstFloorArea);
                SetData();
                RemoveError_FloorDimensions(1);
            }
        }

        /// <summary>
        /// Callback_entFirstFloorHeight
        /// </summary>
        public void Callback_entFirstFloorHeight()
        {
            if (bInitialized == true)
            {
                FloorHeightChanged(ref entFirstFloorHeight);
                SetData();
                RemoveError_FloorDimensions(1);
            }
        }

        /// <summary>
        /// Callback_entFirstFloorPerimeter
        /// </summary>
        public void Callback_entFirstFloorPerimeter()
        {
            if (bInitialized == true)
            {
                FloorPerimeterChanged(ref entFirstFloorPerimeter);
                SetData();
                RemoveError_FloorDimensions(1);
            }
        }

        /// <summary>
        /// Callback_entFirstFloorPWLength
        /// </summary>
        public void Callback_entFirstFloorPWLength()
        {
            if (bInitialized == true)
            {
                FloorPWLengthChanged(ref entFirstFloorPWLength);
                SetData();
                RemoveError_FloorDimensions(1);
            }
        }

        /// <summary>
        /// Callback_entSecondFloorArea
        /// </summary>
        public void Callback_entSecondFloorArea()
        {
            if (bInitialized == true)
            {
                FloorAreaChanged(ref entSecondFloorArea);
                SetData();
                RemoveError_FloorDimensions(2);
            }
        }

        /// <summary>
        /// Callback_entSecondFloorHeight
        /// </summary>
        public void Callback_entSecondFloorHeight()
        {
            if (bInitialized == true)
            {
                FloorHeightChanged(ref entSecondFloorHeight);
                SetData();
                RemoveError_FloorDimensions(2);
            }
        }

        /// <summary>
        /// Callback_entSecondFloorPerimeter
        /// </summary>
        public void Callback_entSecondFloorPerimeter()
        {
            if (bInitialized == true)
            {
                FloorPerimeterChanged(ref entSecondFloorPerimeter);
                SetData();
                RemoveError_FloorDimensions(2);
            }
        }

        /// <summary>
        /// Callback_entSecondFloorPWLength
        /// </summary>
        public void Callback_entSecondFloorPWLength()
        {
            if (bInitialized == true)
            {
                FloorPWLengthChanged(ref entSecondFloorPWLength);
                SetData();
                RemoveError_FloorDimensions(2);
            }
        }

        /// <summary>
        /// Callback_entThirdFloorArea
        /// </summary>
        public void Callback_entThirdFloorArea()
        {
            if (bInitialized == true)
            {
                FloorAreaChanged(ref entThirdFloorArea);
                SetData();
                RemoveError_FloorDimensions(3);
            }
        }

        /// <summary>
        /// Callback_entThirdFloorHeight
        /// </summary>
        public void Callback_entThirdFloorHeight()
        {
            if (bInitialized == true)
            {
                FloorHeightChanged(ref entThirdFloorHeight);
                SetData();
                RemoveError_FloorDimensions(3);
            }
        }

        /// <summary>
        /// Callback_entThirdFloorPerimeter
        /// </summary>
        public void Callback_entThirdFloorPerimeter()
        {
            if (bInitialized == true)
            {
                FloorPerimeterChanged(ref entThirdFloorPerimeter);
                SetData();
                RemoveError_FloorDimensions(3);
            }
        }

        /// <summary>
        /// Callback_entThirdFloorPWLength
        /// </summary>
        public void Callback_entThirdFloorPWLength()
        {
            if (bInitialized == true)
            {
                FloorPWLengthChanged(ref entThirdFloorPWLength);
                SetData();
                RemoveError_FloorDimensions(3);
            }
        }

        /// <summary>
        /// Callback_entFourthFloorArea
        /// </summary>
        public void Callback_entFourthFloorArea()
        {
            if (bInitialized == true)
            {
                FloorAreaChanged(ref entFourthFloorArea);
                SetData();
                RemoveError_FloorDimensions(4);
            }
        }

        /// <summary>
        /// Callback_entFourthFloorHeight
        /// </summary>
        public void Callback_entFourthFloorHeight()
        {
            if (bInitialized == true)
            {
                FloorHeightChanged(ref entFourthFloorHeight);
                SetData();
                RemoveError_FloorDimensions(4);
            }
        }

        /// <summary>
        /// Callback_entFourthFloorPerimeter
        /// </summary>
        public void Callback_entFourthFloorPerimeter()
        {
            if (bInitialized == true)
            {
                FloorPerimeterChanged(ref entFourthFloorPerimeter);
                SetData();
                RemoveError_FloorDimensions(4);
            }
        }

        /// <summary>
        /// Callback_entFourthFloorPWLength
        /// </summary>
        public void Callback_entFourthFloorPWLength()
        {
            if (bInitialized == true)
            {
                FloorPWLengthChanged(ref entFourthFloorPWLength);
                SetData();
                RemoveError_FloorDimensions(4);
            }
        }

        /// <summary>
        /// Callback_entFifthFloorArea
        /// </summary>
        public void Callback_entFifthFloorArea()
        {
            if (bInitialized == true)
            {
                FloorAreaChanged(ref entFifthFloorArea);
                SetData();
                RemoveError_FloorDimensions(5);
            }
        }

        /// <summary>
        /// Callback_entFifthFloorHeight
        /// </summary>
        public void Callback_entFifthFloorHeight()
        {
            if (bInitialized == true)
            {
                FloorHeightChanged(ref entFifthFloorHeight);
                SetData();
                RemoveError_FloorDimensions(5);
            }
        }

        /// <summary>
        /// Callback_entFifthFloorPerimeter
        /// </summary>
        public void Callback_entFifthFloorPerimeter()
        {
            if (bInitialized == true)
            {
                FloorPerimeterChanged(ref entFifthFloorPerimeter);
                SetData();
                RemoveError_FloorDimensions(5);
            }
        }

        /// <summary>
        /// Callback_entFifthFloorPWLength
        /// </summary>
        public void Callback_entFifthFloorPWLength()
        {
            if (bInitialized == true)
            {
                FloorPWLengthChanged(ref entFifthFloorPWLength);
                SetData();
                RemoveError_FloorDimensions(5);
            }
        }

        /// <summary>
        /// Callback_entSixthFloorArea
        /// </summary>
        public void Callback_entSixthFloorArea()
        {
            if (bInitialized == true)
            {
                FloorAreaChanged(ref entSixthFloorArea);
                SetData();
                RemoveError_FloorDimensions(6);
            }
        }

        /// <summary>
        /// Callback_entSixthFloorHeight
        /// </summary>
        public void Callback_entSixthFloorHeight()
        {
            if (bInitialized == true)
            {
                FloorHeightChanged(ref entSixthFloorHeight);
                SetData();
                RemoveError_FloorDimensions(6);
            }
        }

        /// <summary>
        /// Callback_entSixthFloorPerimeter
        /// </summary>
        public void Callback_entSixthFloorPerimeter()
        {
            if (bInitialized == true)
            {
                FloorPerimeterChanged(ref entSixthFloorPerimeter);
                SetData();
                RemoveError_FloorDimensions(6);
            }
        }

        /// <summary>
        /// Callback_entSixthFloorPWLength
        /// </summary>
        public void Callback_entSixthFloorPWLength()
        {
            if (bInitialized == true)
            {
                FloorPWLengthChanged(ref entSixthFloorPWLength);
                SetData();
                RemoveError_FloorDimensions(6);
            }
        }

        /// <summary>
        /// Callback_entSeventhFloorArea
        /// </summary>
        public void Callback_entSeventhFloorArea()
        {
            if (bInitialized == true)
            {
                // Level 7 reaches the final branch of RemoveError_FloorDimensions, the seventh
                // row.
                FloorAreaChanged(ref entSeventhFloorArea);
                SetData();
                RemoveError_FloorDimensions(7);
            }
        }

        /// <summary>
        /// Callback_entSeventhFloorHeight
        /// </summary>
        public void Callback_entSeventhFloorHeight()
        {
            if (bInitialized == true)
            {
                FloorHeightChanged(ref entSeventhFloorHeight);
                SetData();
                RemoveError_FloorDimensions(7);
            }
        }

        /// <summary>
        /// Callback_entSeventhFloorPerimeter
        /// </summary>
        public void Callback_entSeventhFloorPerimeter()
        {
            if (bInitialized == true)
            {
                FloorPerimeterChanged(ref entSeventhFloorPerimeter);
                SetData();
                RemoveError_FloorDimensions(7);
            }
        }

        /// <summary>
        /// Callback_entSeventhFloorPWLength
        /// </summary>
        public void Callback_entSeventhFloorPWLength()
        {
            if (bInitialized == true)
            {
                FloorPWLengthChanged(ref entSeventhFloorPWLength);
                SetData();
                RemoveError_FloorDimensions(7);
            }
        }

        /// <summary>
        /// Callback_entRoofFloorArea
        /// </summary>
        public void Callback_entRoofFloorArea()
        {
            // Clamps the value to 1..999 and saves it. The roof room label's error is then cleared
            // when RdSAP_994.IsRoofFloorAreaValid accepts objEntity3.RoofFloorArea; otherwise the
            // label keeps its current state.
            if (bInitialized == true)
            {
                RoofFloorAreaChanged(ref entRoofFloorArea);
                SetData();

                if (RdSAP_994.IsRoofFloorAreaValid(objEntity3.RoofFloorArea))
                {
                    UserInterface.LabelEx_RemoveError(ref lblRoofRoom);
                }
            }
        }
        #endregion
    }
}
