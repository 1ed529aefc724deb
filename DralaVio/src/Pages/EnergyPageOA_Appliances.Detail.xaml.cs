/*
 * Builds a two-column form page for clothes drying, cold appliance, cooking appliance and unusual
 * energy item answers. It loads the values from an EntityOAData_992 record through
 * UserInterface.Module_RdSAP_994.GetDataOA and writes them back through SetDataOA. While the page
 * is shown, the values live in the controls as button captions, switch states and editor text:
 * GetData formats the record into them and SetData parses them back. Popup menus and inline
 * default buttons change captions, and then the click handlers or the public Callback_ methods
 * save and clear the row's error marker. The bInitialized flag holds back every save, validation
 * and error clearing until the constructor has finished loading.
 */
using System;
using System.Diagnostics;
using Switch = Xamarin.Forms.Switch;

using Xamarin.Forms;
using DralaVio.Core.Modules;
using Modules = DralaVio.Core.Modules;
using DralaVio.Access.Entities;
using DralaVio.Common;


namespace DralaVio.Pages
{
    public partial class EnergyOA_Detail_Appliances : ContentPage
    {
		private const string strClassName = "EnergyPageOA_Appliances.Detail.xaml.cs";
		/// <summary>
		/// False until the constructor has run GetData and the initial toggle pass; SetData,
		/// ValidateData and RemoveError do nothing while it is false. GetData sets
		/// swUnusualEnergyUsePresent.IsToggled after the Toggled handler is attached, and that
		/// handler calls SetData, so without this guard a half-filled set of controls could be
		/// written over the record.
		/// </summary>
		private bool bInitialized;
	    /// <summary>
	    /// Running row index used only while the constructor places controls; it must stay in step
	    /// with the RowDefinitions, stepping by 1 between content rows and by 2 to jump over a
	    /// 5-unit gap row.
	    /// </summary>
	    private int intRow;
		private StackLayout objStackLayoutContent;
        private Grid objGridSubHeader, objGridContent;
        private Label lblSubTitle1;
        private LabelEx lblTumbleDryerPercentage;
        /// <summary>
        /// The first button shows the stored percentage and opens a popup; the four others are
        /// quick-pick buttons that write a fixed value into the first button's caption.
        /// </summary>
        private ButtonEx btnTumbleDryerPercentage, btnTumbleDryerPercentage25, btnTumbleDryerPercentage50, btnTumbleDryerPercentage75, btnTumbleDryerPercentage100;
		private LabelEx lblDryingClothesSpaceAvailable;
		private Switch swDryingClothesSpaceAvailable;
        private Label lblSubTitle2;
        public LabelEx lblNoOfFridges;
        private ButtonEx btnNoOfFridges, btnNoOfFridgesDefault;
        public LabelEx lblNoOfFreezers;
        private ButtonEx btnNoOfFreezers, btnNoOfFreezersDefault;
        public LabelEx lblNoOfFridgeFreezers;
        private ButtonEx btnNoOfFridgeFreezers, btnNoOfFridgeFreezersDefault;
        private Label lblSubTitle3;
        public LabelEx lblCookerType;
        private ButtonEx btnCookerType, btnCookerTypeDefault;
        public LabelEx lblCookerFuel;
        private ButtonEx btnCookerFuel, btnCookerFuelDefault;
        private Label lblSubTitle4;
        private LabelEx lblUnusualEnergyUsePresent;
        private Switch swUnusualEnergyUsePresent;
        public LabelEx lblUnusualEnergyUseDescription;
        private ButtonEx btnUnusualEnergyUseDescription;
        private EditorEx edUnusualEnergyUseDescription;
        public LabelEx lblUnusualEnergyUseFuel;
        private ButtonEx btnUnusualEnergyUseFuel, btnUnusualEnergyUseFuelDefault;
        /// <summary>
        /// Record shared by GetData and SetData; it is filled by reference from GetDataOA and
        /// handed back by reference to SetDataOA, with the controls acting as the working copy in
        /// between.
        /// </summary>
        private EntityOAData_992 objEntityOA;


        /// <summary>
        /// Public entry point that runs the protected OnAppearing from outside the page, which
        /// re-registers this instance on UserInterface.
        /// </summary>
        public void OnAppearing_Execute()
		{
			OnAppearing();
        }

        protected override void OnAppearing()
		{
			base.OnAppearing();

			// Publishes this instance as the current appliances detail page while it is shown;
			// OnDisappearing clears it again.
			UserInterface.EnergyOADetailPage_Appliances = this;
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();

			// Saves the control values into the record before the page drops its registration, so
			// answers entered on this page are written back whenever it leaves the screen.
			SetData();
			UserInterface.EnergyOADetailPage_Appliances = null;

			// Forces a garbage collection once the page has released its UserInterface reference.
			GC.Collect();
		}
		
		/// <summary>
		/// Hooked to SizeChanged at the end of the constructor; on each size change it queries the
		/// current orientation from UserInterface.
		/// </summary>
		private void Page_SizeChanged(object sender, EventArgs e)
		{
			bool bOrientationLandscape = UserInterface.IsOrientationLandscape();
		}
        
        /// <summary>
        /// Builds every control into objGridContent row by row, wraps the grid in the master page's
        /// detail layout, loads the record, applies the unusual-item switch state once, and only
        /// then sets bInitialized.
        /// </summary>
        public EnergyOA_Detail_Appliances()
        {
            InitializeComponent();

            // Marks the page busy for the whole build; it is reset to false as the last step of
            // the constructor.
            IsBusy = true;

			bInitialized = false;

			Padding = new Thickness(0,0,0,0);


			//
			// Content Controls.
			//
			objGridContent = new Grid
			{
			    VerticalOptions = LayoutOptions.Fill,
			    HorizontalOptions = LayoutOptions.Fill,

                RowDefinitions =
			    {
				    new RowDefinition { Height = GridLength.Auto }, // 0. Sub Title
				    new RowDefinition { Height = GridLength.Auto }, // 1. Percentage of Drying by Tumble Dryer
				    new RowDefinition { Height = GridLength.Auto }, // 2. Space Available for Drying Clothes Outside
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, // 3. Gap
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) }, // 4. Separator
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, // 5. Gap

                    new RowDefinition { Height = GridLength.Auto }, // 6. Sub Title
                    new RowDefinition { Height = GridLength.Auto }, // 7. Number of Fridges
                    new RowDefinition { Height = GridLength.Auto }, // 8. Number of Freezers
				    new RowDefinition { Height = GridLength.Auto }, // 9. Number of Fridge-Freezers
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, // 10. Gap
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) }, // 11. Separator
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, // 12. Gap

   				    new RowDefinition { Height = GridLength.Auto }, // 13. Sub Title
				    new RowDefinition { Height = GridLength.Auto }, // 14. Cooker Type
                    new RowDefinition { Height = GridLength.Auto }, // 15. Cooker Fuel
				    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, // 16. Gap
				    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) }, // 17. Separator
				    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, // 18. Gap

				    new RowDefinition { Height = GridLength.Auto }, // 19. Sub Title
				    new RowDefinition { Height = GridLength.Auto }, // 20. Unusual Energy Using Item Present
                    new RowDefinition { Height = new GridLength(150, GridUnitType.Absolute) }, // 21. Item Description
                    new RowDefinition { Height = GridLength.Auto }, // 22. Fuel Used
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, // 23. Gap
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) }, // 24. Separator
                    new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) }, // 25. Gap
                }, 

                ColumnDefinitions =
			    {
				    new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
				    new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) }
			    }
			};
            // Column 0 is a fixed 210 units wide for the question labels, and column 1 takes the
            // remaining width for the answer controls. The 5-unit row and column spacing comes on
            // top of the absolute gap rows.
            objGridContent.BackgroundColor = UserInterface.objColorGrid;
			objGridContent.RowSpacing = 5;
			objGridContent.ColumnSpacing = 5;
            objGridContent.Padding = new Thickness(0, 0, 0, 0);
            objGridContent.Margin = new Thickness(10, 10, 10, 10);

            // Content rows are 0–2, 6–9, 13–15 and 19–22. Rows 4, 11, 17 and 24 are 3-unit
            // separator rows, each with a 5-unit gap row on either side. Every "intRow += 2" below
            // jumps over one of those gap rows.
            intRow = 0;

            //
            // Row 0 : Clothes Drying
            //
            lblSubTitle1 = UserInterface.CreateLabelSubHeader("Clothes Drying", true);
            // The (view, left, right, top, bottom) overload spans columns 0 to 2, which is both
            // columns, over a single row.
            objGridContent.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1);

			intRow++;

            //
            // Row 1 : Tumble Dryer Percentage
            //
            lblTumbleDryerPercentage = UserInterface.CreateLabelEx("Percentage of Drying by Tumble Dryer :", true);
            lblTumbleDryerPercentage.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblTumbleDryerPercentage, 0, intRow);

            // Starts with the caption "0", which GetData replaces with the stored percentage; this
            // caption is what SetData parses back with General.StringToInt.
            btnTumbleDryerPercentage = UserInterface.CreateButtonActionList("0", false, 200);
            btnTumbleDryerPercentage.Capitals = "false";
            btnTumbleDryerPercentage.Clicked += btnTumbleDryerPercentage_OnButtonClicked;
            objGridContent.Children.Add(btnTumbleDryerPercentage, 1, intRow);

            // All four quick-pick buttons share column 1 with the main button and are 63 units
            // wide, aligned End. TranslationX only moves where each is drawn, stepping 67 units
            // (63 width plus a 4-unit gap): 100% sits at the right edge, 75% at -67, 50% at -134
            // and 25% at -201.
            btnTumbleDryerPercentage25 = UserInterface.CreateButtonInline("25%", true, 63);
            btnTumbleDryerPercentage25.BackgroundColor = UserInterface.objColorDralaVio;
            btnTumbleDryerPercentage25.Capitals = "false";
            btnTumbleDryerPercentage25.HorizontalOptions = LayoutOptions.End;
            btnTumbleDryerPercentage25.TranslationX = -201;
            btnTumbleDryerPercentage25.Clicked += btnTumbleDryerPercentage25_OnButtonClicked;
            objGridContent.Children.Add(btnTumbleDryerPercentage25, 1, intRow);

            btnTumbleDryerPercentage50 = UserInterface.CreateButtonInline("50%", true, 63);
            btnTumbleDryerPercentage50.BackgroundColor = UserInterface.objColorDralaVioLight;
            btnTumbleDryerPercentage50.Capitals = "false";
            btnTumbleDryerPercentage50.HorizontalOptions = LayoutOptions.End;
            btnTumbleDryerPercentage50.TranslationX = -134;
            btnTumbleDryerPercentage50.Clicked += btnTumbleDryerPercentage50_OnButtonClicked;
            objGridContent.Children.Add(btnTumbleDryerPercentage50, 1, intRow);

            btnTumbleDryerPercentage75 = UserInterface.CreateButtonInline("75%", true, 63);
            btnTumbleDryerPercentage75.BackgroundColor = UserInterface.objColorNeutral;
            btnTumbleDryerPercentage75.Capitals = "false";
            btnTumbleDryerPercentage75.HorizontalOptions = LayoutOptions.End;
            btnTumbleDryerPercentage75.TranslationX = -67;
            btnTumbleDryerPercentage75.Clicked += btnTumbleDryerPercentage75_OnButtonClicked;
            objGridContent.Children.Add(btnTumbleDryerPercentage75, 1, intRow);

            btnTumbleDryerPercentage100 = UserInterface.CreateButtonInline("100%", true, 63);
            btnTumbleDryerPercentage100.BackgroundColor = UserInterface.objColorPass;
            btnTumbleDryerPercentage100.Capitals = "false";
            btnTumbleDryerPercentage100.HorizontalOptions = LayoutOptions.End;
            // The 100% button has no TranslationX, so it is the right-most of the four.
            btnTumbleDryerPercentage100.Clicked += btnTumbleDryerPercentage100_OnButtonClicked;
            objGridContent.Children.Add(btnTumbleDryerPercentage100, 1, intRow);

            intRow++;

            //
            // Row 2 : Space Available for Drying Clothes Outside
            //
            BoxView objShading = UserInterface.CreateShading();
            objGridContent.Children.Add(objShading , 0, 2, intRow, intRow + 1);

            lblDryingClothesSpaceAvailable = UserInterface.CreateLabelEx("Space Available for Drying Clothes Outside :", true);
            objGridContent.Children.Add(lblDryingClothesSpaceAvailable, 0, intRow);

            swDryingClothesSpaceAvailable = UserInterface.CreateSwitch(false);
            swDryingClothesSpaceAvailable.VerticalOptions = LayoutOptions.Center;
            objGridContent.Children.Add(swDryingClothesSpaceAvailable, 1, intRow);

            // Moves from row 2 past gap row 3 to separator row 4.
            intRow += 2;

            //
            // Row 4 : Separator Line
            //
            BoxView objSeparatorH = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objSeparatorH, 0, 2, intRow, intRow + 1);

            // Moves past gap row 5 to the "Cold Appliances" heading at row 6.
            intRow += 2;

            //
            // Row 6 : Cold Appliances
            //
            lblSubTitle2 = UserInterface.CreateLabelSubHeader("Cold Appliances", true);
            objGridContent.Children.Add(lblSubTitle2, 0, 2, intRow, intRow + 1);

            intRow++;

			//
			// Row 7 : Number of Fridges
			//
            lblNoOfFridges = UserInterface.CreateLabelEx("Number of Fridges :", true);
            lblNoOfFridges.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblNoOfFridges, 0, intRow);

            // "(NOT RECORDED)" is only the starting caption; GetData overwrites it with the stored
            // fridge count before the page is shown.
            btnNoOfFridges = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnNoOfFridges.Capitals = "false";
            btnNoOfFridges.Clicked += btnNoOfFridges_OnButtonClicked;
            objGridContent.Children.Add(btnNoOfFridges, 1, intRow);

            // The default button is 170 wide and aligned End with no translation, so it covers the
            // right part of the same cell; pressing it writes "1" into btnNoOfFridges.
            btnNoOfFridgesDefault = UserInterface.CreateButtonInline("1 x Fridge", true, 170);
            btnNoOfFridgesDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnNoOfFridgesDefault.Capitals = "false";
            btnNoOfFridgesDefault.HorizontalOptions = LayoutOptions.End;
            btnNoOfFridgesDefault.Clicked += btnNoOfFridgesDefault_OnButtonClicked;
            objGridContent.Children.Add(btnNoOfFridgesDefault, 1, intRow);

            intRow++;

            //
            // Row 8 : Number of Freezers
            //
            objShading = UserInterface.CreateShading();
            objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            lblNoOfFreezers = UserInterface.CreateLabelEx("Number of Freezers :", true);
            lblNoOfFreezers.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblNoOfFreezers, 0, intRow);

            btnNoOfFreezers = UserInterface.CreateButtonActionList("0", false, 200);
            btnNoOfFreezers.Capitals = "false";
            btnNoOfFreezers.Clicked += btnNoOfFreezers_OnButtonClicked;
            objGridContent.Children.Add(btnNoOfFreezers, 1, intRow);

            btnNoOfFreezersDefault = UserInterface.CreateButtonInline("1 x Freezer", true, 170);
            btnNoOfFreezersDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnNoOfFreezersDefault.Capitals = "false";
            btnNoOfFreezersDefault.HorizontalOptions = LayoutOptions.End;
            btnNoOfFreezersDefault.Clicked += btnNoOfFreezersDefault_OnButtonClicked;
            objGridContent.Children.Add(btnNoOfFreezersDefault, 1, intRow);

            intRow++;

            //
            // Row 9 : Number Of Fridge-Freezers.
            //
            lblNoOfFridgeFreezers = UserInterface.CreateLabelEx("Number of Fridge-Freezers :", true);
            lblNoOfFridgeFreezers.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblNoOfFridgeFreezers, 0, intRow);

            btnNoOfFridgeFreezers = UserInterface.CreateButtonActionList("0", false, 200);
            btnNoOfFridgeFreezers.Capitals = "false";
            btnNoOfFridgeFreezers.Clicked += btnNoOfFridgeFreezers_OnButtonClicked;
            objGridContent.Children.Add(btnNoOfFridgeFreezers, 1, intRow);

            btnNoOfFridgeFreezersDefault = UserInterface.CreateButtonInline("1 x Fridge-Freezer", true, 170);
            btnNoOfFridgeFreezersDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnNoOfFridgeFreezersDefault.Capitals = "false";
            btnNoOfFridgeFreezersDefault.HorizontalOptions = LayoutOptions.End;
            btnNoOfFridgeFreezersDefault.Clicked += btnNoOfFridgeFreezersDefault_OnButtonClicked;
            objGridContent.Children.Add(btnNoOfFridgeFreezersDefault, 1, intRow);

			// Moves from row 9 past gap row 10 to separator row 11.
			intRow += 2;

            //
            // Row 11 : Separator Line
            //
            objSeparatorH = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objSeparatorH, 0, 2, intRow, intRow + 1);

            // Moves past gap row 12 to the "Cooking Appliances" heading at row 13.
            intRow += 2;

			//
			// Row 13 : Cooking Appliances
			//
            lblSubTitle3 = UserInterface.CreateLabelSubHeader("Cooking Appliances", true);
            objGridContent.Children.Add(lblSubTitle3, 0, 2, intRow, intRow + 1);

			intRow++;

			//
			// Row 14 : Cooker Type.
			//
            lblCookerType = UserInterface.CreateLabelEx("Cooker Type :", true);
            lblCookerType.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblCookerType, 0, intRow);

            // The cooker rows and the fuel-used row use 295-wide action buttons, wider than the
            // 200 used for the numeric rows.
            btnCookerType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
            btnCookerType.Capitals = "false";
            btnCookerType.Clicked += btnCookerType_OnButtonClicked;
            objGridContent.Children.Add(btnCookerType, 1, intRow);

            // The caption comes from RdSAP_994.OA_CookerType_Default and is copied verbatim into
            // btnCookerType on click. It therefore has to be a text that
            // GetEnumValue_OA_CookerType accepts when SetData converts it back.
            btnCookerTypeDefault = UserInterface.CreateButtonInline(Modules.RdSAP_994.OA_CookerType_Default, true, 170);
            btnCookerTypeDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
            btnCookerTypeDefault.Capitals = "false";
            btnCookerTypeDefault.HorizontalOptions = LayoutOptions.End;
            btnCookerTypeDefault.Clicked += btnCookerTypeDefault_OnButtonClicked;
            objGridContent.Children.Add(btnCookerTypeDefault, 1, intRow);

            intRow++;

			//
			// Row 15 : Cooker Fuel.
			//
            objShading = UserInterface.CreateShading();
            objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            lblCookerFuel = UserInterface.CreateLabelEx("Cooker Fuel :", true);
            lblCookerFuel.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblCookerFuel, 0, intRow);

            btnCookerFuel = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
            btnCookerFuel.Capitals = "false";
            btnCookerFuel.Clicked += btnCookerFuel_OnButtonClicked;
            objGridContent.Children.Add(btnCookerFuel, 1, intRow);

            btnCookerFuelDefault = UserInterface.CreateButtonInline(OA_CookerFuel.Solid.GetEnumString(), true, 170);
            btnCookerFuelDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnCookerFuelDefault.Capitals = "false";
            btnCookerFuelDefault.HorizontalOptions = LayoutOptions.End;
            btnCookerFuelDefault.Clicked += btnCookerFuelDefault_OnButtonClicked;
            objGridContent.Children.Add(btnCookerFuelDefault, 1, intRow);

			// Moves from row 15 past gap row 16 to separator row 17.
			intRow += 2;

            //
            // Row 17 : Separator Line
            //
            objSeparatorH = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
			objGridContent.Children.Add(objSeparatorH, 0, 2, intRow, intRow + 1);

			// Moves past gap row 18 to the "Unusual Energy Using Item" heading at row 19.
			intRow += 2;

			//
			// Row 19 : Unusual Energy Using Item
			//
            lblSubTitle4 = UserInterface.CreateLabelSubHeader("Unusual Energy Using Item", true);
            objGridContent.Children.Add(lblSubTitle4, 0, 2, intRow, intRow + 1);

			intRow++;

			//
			// Row 20 : Unusual Energy Use Present.
			//
			lblUnusualEnergyUsePresent = UserInterface.CreateLabelEx("Unusual Energy Using Item Present :", true);
            objGridContent.Children.Add(lblUnusualEnergyUsePresent, 0, intRow);

            swUnusualEnergyUsePresent = UserInterface.CreateSwitch(false);
            swUnusualEnergyUsePresent.VerticalOptions = LayoutOptions.Center;
			// Attached before GetData runs, so the handler can fire while the switch is being
			// loaded; its SetData call is then held back by bInitialized.
			swUnusualEnergyUsePresent.Toggled += swUnusualEnergyUsePresent_Toggled;
            objGridContent.Children.Add(swUnusualEnergyUsePresent, 1, intRow);

			intRow++;

			//
			// Row 21 : Unusual Energy Use Description.
			//
            objShading = UserInterface.CreateShading();
            objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

            lblUnusualEnergyUseDescription = UserInterface.CreateLabelEx("Item Description :", true);
            lblUnusualEnergyUseDescription.VerticalOptions = LayoutOptions.StartAndExpand;
            objGridContent.Children.Add(lblUnusualEnergyUseDescription, 0, intRow);

            // The name string given here is what btnVoiceRecorder_OnButtonClicked matches to find
            // the target editor, so the two must stay identical. The button shares column 0 with
            // the "Item Description" label.
            btnUnusualEnergyUseDescription = UserInterface.CreateButtonVoiceRecorderRounded("btnUnusualEnergyUseDescription", true);
            btnUnusualEnergyUseDescription.Clicked += btnVoiceRecorder_OnButtonClicked;
            objGridContent.Children.Add(btnUnusualEnergyUseDescription, 0, intRow);

            // The editor's height of 150 matches row 21, the only content row with a fixed
            // absolute height.
            edUnusualEnergyUseDescription = UserInterface.CreateEditor(150);
            objGridContent.Children.Add(edUnusualEnergyUseDescription, 1, intRow);

            intRow++;

            //
            // Row 22 : Fuel Used.
            //
            lblUnusualEnergyUseFuel = UserInterface.CreateLabelEx("Fuel Used :", true);
            lblUnusualEnergyUseFuel.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblUnusualEnergyUseFuel, 0, intRow);

            btnUnusualEnergyUseFuel = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
            btnUnusualEnergyUseFuel.Capitals = "false";
            btnUnusualEnergyUseFuel.Clicked += btnUnusualEnergyUseFuel_OnButtonClicked;
            objGridContent.Children.Add(btnUnusualEnergyUseFuel, 1, intRow);

            // The default caption is the enum string of OA_FuelType.Gas; the click handler copies
            // it verbatim, and SetData turns it back into a value with GetEnumValue_OA_FuelType.
            btnUnusualEnergyUseFuelDefault = UserInterface.CreateButtonInline(OA_FuelType.Gas.GetEnumString(), true, 170);
            btnUnusualEnergyUseFuelDefault.BackgroundColor = UserInterface.objColorDralaVio;
            btnUnusualEnergyUseFuelDefault.Capitals = "false";
            btnUnusualEnergyUseFuelDefault.HorizontalOptions = LayoutOptions.End;
            btnUnusualEnergyUseFuelDefault.Clicked += btnUnusualEnergyUseFuelDefault_OnButtonClicked;
            objGridContent.Children.Add(btnUnusualEnergyUseFuelDefault, 1, intRow);

            // Moves from row 22 past gap row 23 to separator row 24, the last row that receives a
            // control; gap row 25 stays empty.
            intRow += 2;

            //
            // Row 24 : Separator Line
            //
            objSeparatorH = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objSeparatorH, 0, 2, intRow, intRow + 1);

			//
			// Content.
			//
			objStackLayoutContent = new StackLayout
			{
				Children = { (objGridContent) },
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill,
				BackgroundColor = UserInterface.objColorGrid
			};

			// The master page's CreateDetailPage builds the page content from the sub-header grid
			// and the content stack; both are passed by reference, and objGridSubHeader has not
			// been assigned before this call.
			Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);

			// Populate The Controls.
			GetData();

			// Runs the toggle handler directly with the stored flag. Setting IsToggled in GetData
			// raises Toggled only when the value changes, so a stored false on a switch created as
			// false would otherwise leave the description and fuel rows enabled. The handler reads
			// the switch itself rather than the event arguments, and its SetData does nothing
			// because bInitialized is still false.
			swUnusualEnergyUsePresent_Toggled(new object(), new ToggledEventArgs(objEntityOA.UnusualEnergyUsePresent));

			bInitialized = true;


            // Subscribed only after the build, so size changes during construction do not reach
            // the handler.
            SizeChanged += Page_SizeChanged;

            IsBusy = false;
        }

		/// <summary>
		/// Passes the enable state straight to the master page's EnableControls.
		/// </summary>
		protected void EnableControls(bool bEnabled)
        {
			UserInterface.MasterPage.EnableControls(bEnabled);
		}

		/// <summary>
		/// Loads the record by reference, then formats each field into its control: counts and the
		/// percentage through ToString, enum fields through the GetEnumText_ helpers, and flags
		/// into the switches.
		/// </summary>
		protected void GetData()
		{
			UserInterface.Module_RdSAP_994.GetDataOA(ref objEntityOA);

            btnTumbleDryerPercentage.Text = objEntityOA.TumbleDryerPercentage.ToString();
			swDryingClothesSpaceAvailable.IsToggled = objEntityOA.DryingClothesSpaceAvailable;
            btnNoOfFridges.Text = objEntityOA.NoOfFridges.ToString();
            btnNoOfFreezers.Text = objEntityOA.NoOfFreezers.ToString();
            btnNoOfFridgeFreezers.Text = objEntityOA.NoOfFridgeFreezers.ToString();
            btnCookerType.Text = Modules.RdSAP_994.GetEnumText_OA_CookerType(objEntityOA.CookerType);
            btnCookerFuel.Text = Modules.RdSAP_994.GetEnumText_OA_CookerFuel(objEntityOA.CookerFuel);
			// The switch is set before the description and fuel texts, so any clearing done by the
			// Toggled handler here is overwritten by the next two lines with the stored values;
			// the constructor then applies the switch rule once more.
			swUnusualEnergyUsePresent.IsToggled = objEntityOA.UnusualEnergyUsePresent;
			edUnusualEnergyUseDescription.Text = objEntityOA.UnusualEnergyUseDescription;
			btnUnusualEnergyUseFuel.Text = Modules.RdSAP_994.GetEnumText_OA_FuelType(objEntityOA.UnusualEnergyUseFuel);

		}

		/// <summary>
		/// Reverses GetData: captions are parsed with General.StringToInt or the GetEnumValue_
		/// helpers, switches are copied as flags, and the record is handed back. It is called on
		/// page exit, before validation, after every popup callback and on every toggle, so the
		/// record follows the controls. It does nothing before bInitialized is set.
		/// </summary>
		public void SetData()
		{
			if (bInitialized)
			{
                // Relies on the percentage caption holding digits only; the quick-pick handlers
                // write "25" rather than "25%" for this reason.
                objEntityOA.TumbleDryerPercentage = General.StringToInt(btnTumbleDryerPercentage.Text);
				objEntityOA.DryingClothesSpaceAvailable = swDryingClothesSpaceAvailable.IsToggled;
                objEntityOA.NoOfFridges = General.StringToInt(btnNoOfFridges.Text);
                objEntityOA.NoOfFreezers = General.StringToInt(btnNoOfFreezers.Text);
                objEntityOA.NoOfFridgeFreezers = General.StringToInt(btnNoOfFridgeFreezers.Text);
                objEntityOA.CookerType = Modules.RdSAP_994.GetEnumValue_OA_CookerType(btnCookerType.Text);
                objEntityOA.CookerFuel = Modules.RdSAP_994.GetEnumValue_OA_CookerFuel(btnCookerFuel.Text);
                objEntityOA.UnusualEnergyUsePresent = swUnusualEnergyUsePresent.IsToggled;
				objEntityOA.UnusualEnergyUseDescription = edUnusualEnergyUseDescription.Text;
				objEntityOA.UnusualEnergyUseFuel = Modules.RdSAP_994.GetEnumValue_OA_FuelType(btnUnusualEnergyUseFuel.Text);
				

				// Hands the updated record back to the module by reference.
				UserInterface.Module_RdSAP_994.SetDataOA(ref objEntityOA);
			}
		}

		/// <summary>
		/// Saves first so the master page validates the current control values for the page index
		/// RdSAP_994.intPageIndex_OA_AppliancesCookingDrying. Before initialization it neither
		/// saves nor validates.
		/// </summary>
		protected void ValidateData()
		{
			if (bInitialized)
			{
				SetData();
				UserInterface.EnergyMasterPage.ValidateData(RdSAP_994.intPageIndex_OA_AppliancesCookingDrying, false, true);
			}
		}

		/// <summary>
		/// Clears the error styling on the given label through UserInterface, but only once the
		/// page is initialized, so calls made during construction leave labels unchanged.
		/// </summary>
		protected void RemoveError(ref LabelEx lbl)
		{
			if (bInitialized)
			{
				UserInterface.LabelEx_RemoveError(ref lbl);
			}
		}

        /// <summary>
        /// Sets every label and every button or editor font to 18 in large mode or 14 otherwise,
        /// and every action and default button height to 46 or 38. The switches and the voice
        /// recorder button are not changed, and the editor gets only a font size because row 21
        /// fixes its height.
        /// </summary>
        public void LargeText_Clicked(bool bLargeText)
        {
            double dblFontSizeLabel;
            double dblFontSizeControl;
            double dblFontSizeText;
            int intHeight;

            if (bLargeText)
            {
                //
                // Large.
                //
                dblFontSizeLabel = 18;
                dblFontSizeControl = 18;
                dblFontSizeText = 18;
                intHeight = 46;
            }
            else
            {
                //
                // Small.
                //
                dblFontSizeLabel = 14;
                dblFontSizeControl = 14;
                dblFontSizeText = 14;
                intHeight = 38;
            }

            //
            // Labels.
            //
            lblSubTitle1.FontSize = dblFontSizeLabel;
            lblTumbleDryerPercentage.FontSize = dblFontSizeLabel;
            lblDryingClothesSpaceAvailable.FontSize = dblFontSizeLabel;
            lblSubTitle2.FontSize = dblFontSizeLabel;
            lblNoOfFridges.FontSize = dblFontSizeLabel;
            lblNoOfFreezers.FontSize = dblFontSizeLabel;
            lblNoOfFridgeFreezers.FontSize = dblFontSizeLabel;
            lblSubTitle3.FontSize = dblFontSizeLabel;
            lblCookerType.FontSize = dblFontSizeLabel;
            lblCookerFuel.FontSize = dblFontSizeLabel;
            lblSubTitle4.FontSize = dblFontSizeLabel;
            lblUnusualEnergyUsePresent.FontSize = dblFontSizeLabel;
            lblUnusualEnergyUseDescription.FontSize = dblFontSizeLabel;
            lblUnusualEnergyUseFuel.FontSize = dblFontSizeLabel;

            //
            // Controls.
            //
            btnTumbleDryerPercentage.FontSize = dblFontSizeControl;
            btnTumbleDryerPercentage25.FontSize = dblFontSizeControl;
            btnTumbleDryerPercentage50.FontSize = dblFontSizeControl;
            btnTumbleDryerPercentage75.FontSize = dblFontSizeControl;
            btnTumbleDryerPercentage100.FontSize = dblFontSizeControl;
            btnNoOfFridges.FontSize = dblFontSizeControl;
            btnNoOfFridgesDefault.FontSize = dblFontSizeControl;
            btnNoOfFreezers.FontSize = dblFontSizeControl;
            btnNoOfFreezersDefault.FontSize = dblFontSizeControl;
            btnNoOfFridgeFreezers.FontSize = dblFontSizeControl;
            btnNoOfFridgeFreezersDefault.FontSize = dblFontSizeControl;
            btnCookerType.FontSize = dblFontSizeControl;
            btnCookerTypeDefault.FontSize = dblFontSizeControl;
            btnCookerFuel.FontSize = dblFontSizeControl;
            btnCookerFuelDefault.FontSize = dblFontSizeControl;
            edUnusualEnergyUseDescription.FontSize = dblFontSizeText;
            btnUnusualEnergyUseFuel.FontSize = dblFontSizeControl;
            btnUnusualEnergyUseFuelDefault.FontSize = dblFontSizeControl;

            //
            // Control Heights.
            //
            btnTumbleDryerPercentage.HeightRequest = intHeight;
            btnTumbleDryerPercentage25.HeightRequest = intHeight;
            btnTumbleDryerPercentage50.HeightRequest = intHeight;
            btnTumbleDryerPercentage75.HeightRequest = intHeight;
            btnTumbleDryerPercentage100.HeightRequest = intHeight;
            btnNoOfFridges.HeightRequest = intHeight;
            btnNoOfFridgesDefault.HeightRequest = intHeight;
            btnNoOfFreezers.HeightRequest = intHeight;
            btnNoOfFreezersDefault.HeightRequest = intHeight;
            btnNoOfFridgeFreezers.HeightRequest = intHeight;
            btnNoOfFridgeFreezersDefault.HeightRequest = intHeight;
            btnCookerType.HeightRequest = intHeight;
            btnCookerTypeDefault.HeightRequest = intHeight;
            btnCookerFuel.HeightRequest = intHeight;
            btnCookerFuelDefault.HeightRequest = intHeight;
            btnUnusualEnergyUseFuel.HeightRequest = intHeight;
            btnUnusualEnergyUseFuelDefault.HeightRequest = intHeight;
        }

		/// <summary>
		/// Awaits a voice recording and does nothing more when the result is null, empty or
		/// whitespace. Otherwise it maps the sender's Name to an editor, merges the recognised text
		/// into that editor through VoiceRecorder_BuildText, and speaks the text back. A name with
		/// no mapping leaves objEditor null, so only the speech step runs.
		/// </summary>
		protected async void btnVoiceRecorder_OnButtonClicked(object sender, EventArgs e)
		{
			EditorEx objEditor = null;
			ButtonEx objButton = (ButtonEx)sender;

			string strName = objButton.Name;

			string strText = await UserInterface.VoiceRecording_Start(false);
			if (!string.IsNullOrWhiteSpace(strText))
			{
				if (strName == "btnUnusualEnergyUseDescription")
					objEditor = edUnusualEnergyUseDescription;

				if (objEditor != null)
					objEditor.Text = UserInterface.VoiceRecorder_BuildText(objEditor.Text, strText);

                UserInterface.Speek(strText);
			}
		}

		/// <summary>
		/// Opens the tumble dryer percentage popup with the button passed by reference; unlike the
		/// other popup calls, it passes no PopupWidth argument.
		/// </summary>
		protected void btnTumbleDryerPercentage_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.OA_TumbleDryerPercentage, ref btnTumbleDryerPercentage, "Percentage of Drying by Tumble Dryer");
        }

        /// <summary>
        /// Writes the digits only so that General.StringToInt can parse the caption, then saves and
        /// clears the error through the same callback the popup path uses; 50, 75 and 100 work the
        /// same way.
        /// </summary>
        protected void btnTumbleDryerPercentage25_OnButtonClicked(object sender, EventArgs e)
        {
            btnTumbleDryerPercentage.Text = "25";
            Callback_OA_TumbleDryerPercentage();
        }

        protected void btnTumbleDryerPercentage50_OnButtonClicked(object sender, EventArgs e)
        {
            btnTumbleDryerPercentage.Text = "50";
            Callback_OA_TumbleDryerPercentage();
        }

        protected void btnTumbleDryerPercentage75_OnButtonClicked(object sender, EventArgs e)
        {
            btnTumbleDryerPercentage.Text = "75";
            Callback_OA_TumbleDryerPercentage();
        }

        protected void btnTumbleDryerPercentage100_OnButtonClicked(object sender, EventArgs e)
        {
            btnTumbleDryerPercentage.Text = "100";
            Callback_OA_TumbleDryerPercentage();
        }

        protected void btnNoOfFridges_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.OA_NoOfFridges, ref btnNoOfFridges, "Number of Fridges", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        /// <summary>
        /// Writes "1", then ValidateData saves the record and validates the page before the fridges
        /// label's error is cleared. The freezer and fridge-freezer default buttons follow the same
        /// order.
        /// </summary>
        protected void btnNoOfFridgesDefault_OnButtonClicked(object sender, EventArgs e)
        {
            btnNoOfFridges.Text = "1";
            ValidateData();
            RemoveError(ref lblNoOfFridges);
        }

        protected void btnNoOfFreezers_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.OA_NoOfFreezers, ref btnNoOfFreezers, "Number of Freezers", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnNoOfFreezersDefault_OnButtonClicked(object sender, EventArgs e)
        {
            btnNoOfFreezers.Text = "1";
            ValidateData();
            RemoveError(ref lblNoOfFreezers);
        }

        protected void btnNoOfFridgeFreezers_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.OA_NoOfFridgeFreezers, ref btnNoOfFridgeFreezers, "Number of Fridge-Freezers", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnNoOfFridgeFreezersDefault_OnButtonClicked(object sender, EventArgs e)
        {
            btnNoOfFridgeFreezers.Text = "1";
            ValidateData();
            RemoveError(ref lblNoOfFridgeFreezers);
        }

        protected void btnCookerType_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.OA_CookerType, ref btnCookerType, "Cooker Type", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        /// <summary>
        /// Copies the default button's own caption, so what is saved is whatever
        /// OA_CookerType_Default produced for the button's text.
        /// </summary>
        protected void btnCookerTypeDefault_OnButtonClicked(object sender, EventArgs e)
        {
            btnCookerType.Text = btnCookerTypeDefault.Text;
            ValidateData();
            RemoveError(ref lblCookerType);
        }

        protected void btnCookerFuel_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.OA_CookerFuel, ref btnCookerFuel, "Cooker Fuel", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        protected void btnCookerFuelDefault_OnButtonClicked(object sender, EventArgs e)
        {
            // Copies the caption from OA_CookerFuel.Solid.GetEnumString(), which
            // GetEnumValue_OA_CookerFuel then converts back when saving.
            btnCookerFuel.Text = btnCookerFuelDefault.Text;
            ValidateData();
            RemoveError(ref lblCookerFuel);
        }

		/// <summary>
		/// Reads the switch itself, not e.Value, so the constructor can call it with placeholder
		/// arguments. When on, it enables the description and fuel rows and turns a "Not
		/// Applicable" fuel caption into "(NOT RECORDED)" so a fuel has to be chosen again. When
		/// off, it disables those rows, empties the description and sets the fuel caption to "Not
		/// Applicable". For example, switching off and back on leaves the description empty and the
		/// fuel "(NOT RECORDED)".
		/// </summary>
		protected void swUnusualEnergyUsePresent_Toggled(object sender, ToggledEventArgs e)
		{
			if (swUnusualEnergyUsePresent.IsToggled)
			{
				lblUnusualEnergyUseDescription.IsEnabled = true;
				edUnusualEnergyUseDescription.IsEnabled = true;
				lblUnusualEnergyUseFuel.IsEnabled = true;
				btnUnusualEnergyUseFuel.IsEnabled = true;

                if (btnUnusualEnergyUseFuel.Text == "Not Applicable")
                    btnUnusualEnergyUseFuel.Text = "(NOT RECORDED)";

                btnUnusualEnergyUseFuelDefault.IsEnabled = true;
			}
			else
			{
				lblUnusualEnergyUseDescription.IsEnabled = false;
				edUnusualEnergyUseDescription.IsEnabled = false;
				edUnusualEnergyUseDescription.Text = "";
				lblUnusualEnergyUseFuel.IsEnabled = false;
				btnUnusualEnergyUseFuel.IsEnabled = false;
                btnUnusualEnergyUseFuel.Text = "Not Applicable";
                btnUnusualEnergyUseFuelDefault.IsEnabled = false;
			}

            // Saves after every toggle once initialized, so switching off stores the emptied
            // description and the "Not Applicable" fuel at once.
            SetData();
		}

        protected void btnUnusualEnergyUseFuel_OnButtonClicked(object sender, EventArgs e)
        {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.OA_UnusualEnergyUseFuel, ref btnUnusualEnergyUseFuel, "Fuel Used", ViewModels.PopupMenu.PopupWidth.Normal);
        }

        /// <summary>
        /// Copies the OA_FuelType.Gas caption into the fuel button, then saves and validates before
        /// clearing the "Fuel Used" label's error.
        /// </summary>
        protected void btnUnusualEnergyUseFuelDefault_OnButtonClicked(object sender, EventArgs e)
        {
            btnUnusualEnergyUseFuel.Text = btnUnusualEnergyUseFuelDefault.Text;
            ValidateData();
            RemoveError(ref lblUnusualEnergyUseFuel);
        }

        /// <summary>
        /// Saves the page, then clears the percentage label's error unless the caption is "0". The
        /// caption is read before SetData, but SetData leaves captions unchanged, so it is the
        /// value now shown: picking "50" saves and clears the error, while picking "0" saves but
        /// keeps it.
        /// </summary>
        public void Callback_OA_TumbleDryerPercentage()
        {
            string strPrevious = btnTumbleDryerPercentage.Text;

            SetData();

            if (strPrevious != "0")
                RemoveError(ref lblTumbleDryerPercentage);
        }

        /// <summary>
        /// The same save-then-clear pattern, with "0" as the value that keeps the fridges label's
        /// error.
        /// </summary>
        public void Callback_OA_NoOfFridges()
        {
            string strPrevious = btnNoOfFridges.Text;

            SetData();

            if (strPrevious != "0")
                RemoveError(ref lblNoOfFridges);
        }

        /// <summary>
        /// "0" freezers keeps the error marker; any other caption clears it after saving.
        /// </summary>
        public void Callback_OA_NoOfFreezers()
        {
            string strPrevious = btnNoOfFreezers.Text;

            SetData();

            if (strPrevious != "0")
                RemoveError(ref lblNoOfFreezers);
        }

        /// <summary>
        /// "0" fridge-freezers keeps the error marker; any other caption clears it after saving.
        /// </summary>
        public void Callback_OA_NoOfFridgeFreezers()
        {
            string strPrevious = btnNoOfFridgeFreezers.Text;

            SetData();

            if (strPrevious != "0")
                RemoveError(ref lblNoOfFridgeFreezers);
        }

        /// <summary>
        /// For the enum rows the value that keeps the error is the "(NOT RECORDED)" caption instead
        /// of "0".
        /// </summary>
        public void Callback_OA_CookerType()
        {
            string strPrevious = btnCookerType.Text;

            SetData();

            if (strPrevious != "(NOT RECORDED)")
                RemoveError(ref lblCookerType);
        }

        /// <summary>
        /// Saves, then clears the cooker fuel label's error unless the caption is still "(NOT
        /// RECORDED)".
        /// </summary>
        public void Callback_OA_CookerFuel()
        {
            string strPrevious = btnCookerFuel.Text;

            SetData();

            if (strPrevious != "(NOT RECORDED)")
                RemoveError(ref lblCookerFuel);
        }

        /// <summary>
        /// "Not Applicable" differs from "(NOT RECORDED)", so when the switch is off this callback
        /// would still clear the fuel label's error.
        /// </summary>
        public void Callback_OA_UnusualEnergyUseFuel()
        {
            string strPrevious = btnUnusualEnergyUseFuel.Text;

            SetData();

            if (strPrevious != "(NOT RECORDED)")
                RemoveError(ref lblUnusualEnergyUseFuel);
        }
    }
}
