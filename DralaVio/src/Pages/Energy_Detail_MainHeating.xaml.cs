/*
 * Builds the editing page for one main heating system and its flue gas heat recovery unit entirely
 * in code, then loads the saved values into it. Each section is its own two-column Grid, filled
 * row by row through the shared intRow counter, with label text on the left and a list button,
 * switch or read-only field on the right. Thirteen grids go into the first content stack and the
 * FGHRS grid into the second. Both stacks, with the sub-header grid, are handed to
 * UserInterface.EnergyMasterPage.CreateDetailPage2, whose result becomes Content. After that,
 * GetData fills the controls while bInitialized is still false, and only then is the flag set and
 * SizeChanged hooked.
 */
using System;

using Xamarin.Forms;

using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

using DralaVio.Common;
using DralaVio.Access;
using DralaVio.Core.Modules;
using DeviceMotion.Plugin;

#pragma warning disable CS0612 // Type or member is obsolete

namespace DralaVio.Pages
{
	public partial class Energy_Detail_MainHeating : ContentPage
	{
		#region Page Construction

		/// <summary>
		/// The steps run in a fixed order: every grid is built, the stacks are assembled, Content
		/// is set, values are loaded, and the page is marked initialized. Each section grid keeps a
		/// matching row list, so adding or removing a field means editing both the row definitions
		/// and the intRow steps below. The bMainHeatingSystem1 argument does not change anything
		/// built here; it is only stored.
		/// </summary>
		public Energy_Detail_MainHeating(bool bMainHeatingSystem1)
		{
			// The sub-header grid is made before InitializeComponent and starts hidden. It goes by
			// ref into CreateDetailPage2 at the end of the constructor, so that call can replace
			// the instance in this field. Code that needs the sub-header should read the field
			// each time rather than keep a reference taken earlier.
			objGridSubHeader = new Grid() { IsVisible = false };

			// Whatever content the XAML part sets here is replaced when Content is assigned from
			// CreateDetailPage2 at the end of the constructor. After this call the page's visible
			// tree comes wholly from the code below.
			InitializeComponent();
			// The page reports itself busy for the whole build and load. The matching reset to
			// false is the last statement of the constructor, after GetData and the SizeChanged
			// subscription.
			base.IsBusy = true;
			// The flag stays false through the whole build and through GetData. It becomes true
			// only after GetData returns, so any code that reads it while values are being loaded
			// sees the page as not yet initialized.
			bInitialized = false;

			// Only this assignment reads the constructor argument. The layout below is the same
			// for either system, so any difference between the first and second main heating
			// system has to come from code that reads bSystem1 later.
			bSystem1 = bMainHeatingSystem1;

			// The page itself gets no padding. The inset seen on screen comes from the 10-point
			// left and right margin that every section grid sets on itself.
			this.Padding = new Thickness(0, 0, 0, 0);

			/*
			 * Object :
			 * 
			 * Content 1 (Main Heating #1) :
			 * 
			 * . Heating Type/Primary
			 * . Boiler Select/Main Heating System Details
			 * . Manufacturer/Product Details
			 * . Efficiency
			 * . Electric Storage Heater (Type X) :
			 * .	 Object (#1 to #4)
			 * . Controls
			 * . Time Temperature Zone Control
			 * . Weather/Load Compensation control
			 * . Other Main Heating Details
			 * . Related Details
			 * 
			 * Content 2 (FGHRS) :
			 * 
			 * FGHRS :
			 * . Flue gas heat recovery system present
			 * . Manufacturer
			 * . Model
			 * . Version
			 * . PV Unit present
			 * . PV Unit Power (kWp)
			 * . Angle
			 * . Orientation
			 * . Shading
			 * 
			 */

			#region Main Heating Type (Primary Heating) ... Grid : objGridContent1_HeatingType

			objGridContent1_HeatingType = new Grid()
			{
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
				}
			};
			// Every section grid in this constructor gets the same styling: the grid background
			// colour, 5-point row and column spacing, zero padding, and a 10-point left and right
			// margin. Only the FGHRS grid differs, adding a 10-point bottom margin because it is
			// the last grid of its stack. This grid is the only one in the first stack not hidden
			// at the start.
			objGridContent1_HeatingType.BackgroundColor = UserInterface.objColorGrid;
			objGridContent1_HeatingType.RowSpacing = 5;
			objGridContent1_HeatingType.ColumnSpacing = 5;
			objGridContent1_HeatingType.Padding = new Thickness(0, 0, 0, 0);
			objGridContent1_HeatingType.Margin = new Thickness(10, 0, 10, 0);

			// intRow is reset to 0 at the start of every grid, and each grid indexes its own rows
			// from there. The counter is shared by all sections, so leaving out a reset would
			// place children at row numbers carried over from the previous grid.
			intRow = 0;

			lblSubTitle1_Main = UserInterface.CreateLabelSubHeader("Main Heating Classification", true);
			// This Children.Add overload takes left, right, top and bottom, with right and bottom
			// exclusive. Columns 0 to 2 and rows intRow to intRow + 1 make the sub-header span
			// both columns of a single row.
			objGridContent1_HeatingType.Children.Add(lblSubTitle1_Main, 0, 2, intRow, intRow + 1);

			intRow++;

			lblPrimaryHeatingType1 = UserInterface.CreateLabelEx("Heating Source :", true);
			// This two-number overload takes the column first and the row second, so labels go in
			// column 0 (210 points wide) and their controls in column 1 (the star column).
			objGridContent1_HeatingType.Children.Add(lblPrimaryHeatingType1, 0, intRow);
			// In rows that also carry an inline default button, the list button is created 295
			// wide. The 170-wide default button shares the same cell, and rows without one use 470
			// instead.
			btnPrimaryHeatingType1 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
			btnPrimaryHeatingType1.Capitals = "false";
			btnPrimaryHeatingType1.Clicked += btnPrimaryHeatingType1_OnButtonClicked;
			objGridContent1_HeatingType.Children.Add(btnPrimaryHeatingType1, 1, intRow);
			// The inline button shows the default text from RdSAP_994 and has its own click
			// handler, separate from the list button's handler. It goes into the same grid cell as
			// the list button and uses the dark brand colour, as the other RdSAP default buttons
			// do.
			btnPrimaryHeatingType1Default = UserInterface.CreateButtonInline(RdSAP_994.PrimaryHeatingType1_Default, true, 170);
			btnPrimaryHeatingType1Default.BackgroundColor = UserInterface.objColorDralaVioDark;
			btnPrimaryHeatingType1Default.Capitals = "false";
			// End alignment pushes the default button to the right edge of column 1, while the
			// list button keeps the left side of the same cell. Both stay clickable because each
			// has only a fixed width within the star column.
			btnPrimaryHeatingType1Default.HorizontalOptions = LayoutOptions.End;
			btnPrimaryHeatingType1Default.Clicked += btnPrimaryHeatingType1Default_OnButtonClicked;
			objGridContent1_HeatingType.Children.Add(btnPrimaryHeatingType1Default, 1, intRow);

			intRow++;

			// The shading box is added to the row before its label and button. A Grid draws later
			// children over earlier ones, so the box sits behind them and gives a band on
			// alternate rows. Adding it after the controls would cover them.
			BoxView objShading = UserInterface.CreateShading();
			objGridContent1_HeatingType.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblPrimaryHeatingType2 = UserInterface.CreateLabelEx("Heating Fuel :", true);
			objGridContent1_HeatingType.Children.Add(lblPrimaryHeatingType2, 0, intRow);
			btnPrimaryHeatingType2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
			btnPrimaryHeatingType2.Capitals = "false";
			btnPrimaryHeatingType2.Clicked += btnPrimaryHeatingType2_OnButtonClicked;
			objGridContent1_HeatingType.Children.Add(btnPrimaryHeatingType2, 1, intRow);
			btnPrimaryHeatingType2Default = UserInterface.CreateButtonInline(RdSAP_994.PrimaryHeatingType2_Default, true, 170);
			btnPrimaryHeatingType2Default.BackgroundColor = UserInterface.objColorDralaVioDark;
			btnPrimaryHeatingType2Default.Capitals = "false";
			btnPrimaryHeatingType2Default.HorizontalOptions = LayoutOptions.End;
			btnPrimaryHeatingType2Default.Clicked += btnPrimaryHeatingType2Default_OnButtonClicked;
			objGridContent1_HeatingType.Children.Add(btnPrimaryHeatingType2Default, 1, intRow);

			intRow++;

			// The efficiency-source row is row 3 of this grid, the last data row before the 5, 3
			// and 5 point spacer rows. It follows the same list button and inline default pattern
			// as the two rows above it.
			lblBoilerSelect = UserInterface.CreateLabelEx("Efficiency Source :", true);
			objGridContent1_HeatingType.Children.Add(lblBoilerSelect, 0, intRow);
			btnBoilerSelect = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
			btnBoilerSelect.Capitals = "false";
			btnBoilerSelect.Clicked += btnBoilerSelect_OnButtonClicked;
			objGridContent1_HeatingType.Children.Add(btnBoilerSelect, 1, intRow);
			btnBoilerSelectDefault = UserInterface.CreateButtonInline(RdSAP_994.BoilerSelect_Default, true, 170);
			btnBoilerSelectDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
			btnBoilerSelectDefault.Capitals = "false";
			btnBoilerSelectDefault.HorizontalOptions = LayoutOptions.End;
			btnBoilerSelectDefault.Clicked += btnBoilerSelectDefault_OnButtonClicked;
			objGridContent1_HeatingType.Children.Add(btnBoilerSelectDefault, 1, intRow);

			// The step of 2 skips the 5-point spacer row. From row 3 the counter moves to 5, the
			// 3-point row, so the separator is drawn as a thin line with 5 points of space on each
			// side.
			intRow += 2;

			BoxView objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
			objGridContent1_HeatingType.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

			#endregion

			#region Database Manufacturer/Boiler ... Grid : objGridContent1_SourcePCDF

			// The grid has seven Auto rows: the header, brand, model, qualifier, heat distribution
			// type, description and efficiency. These are followed by the 5, 3 and 5 point rows
			// for the closing separator. It holds the product-database path for the main heating
			// system.
			objGridContent1_SourcePCDF = new Grid()
			{
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
				}
			};
			objGridContent1_SourcePCDF.BackgroundColor = UserInterface.objColorGrid;
			// Unlike the classification grid above, this grid starts hidden. A hidden child of a
			// StackLayout takes no space, so the stack below closes up around it until something
			// sets IsVisible to true.
			objGridContent1_SourcePCDF.IsVisible = false;
			objGridContent1_SourcePCDF.RowSpacing = 5;
			objGridContent1_SourcePCDF.ColumnSpacing = 5;
			objGridContent1_SourcePCDF.Padding = new Thickness(0, 0, 0, 0);
			objGridContent1_SourcePCDF.Margin = new Thickness(10, 0, 10, 0);

			intRow = 0;

			lblSubTitle1_Database = UserInterface.CreateLabelSubHeader("Product Database", true);
			objGridContent1_SourcePCDF.Children.Add(lblSubTitle1_Database, 0, 2, intRow, intRow + 1);

			intRow++;

			lblBoilerManufacturer = UserInterface.CreateLabelEx("Brand Name :", true);
			objGridContent1_SourcePCDF.Children.Add(lblBoilerManufacturer, 0, intRow);
			// Brand, model and qualifier rows have no inline default button, so their list buttons
			// take the wider 470 width. This width is used throughout the file wherever a row
			// holds a single list button.
			btnBoilerManufacturer = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnBoilerManufacturer.Capitals = "false";
			btnBoilerManufacturer.Clicked += btnBoilerManufacturer_OnButtonClicked;
			objGridContent1_SourcePCDF.Children.Add(btnBoilerManufacturer, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_SourcePCDF.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblBoilerModel = UserInterface.CreateLabelEx("Model Name :", true);
			objGridContent1_SourcePCDF.Children.Add(lblBoilerModel, 0, intRow);
			btnBoilerModel = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnBoilerModel.Capitals = "false";
			btnBoilerModel.Clicked += btnBoilerModel_OnButtonClicked;
			objGridContent1_SourcePCDF.Children.Add(btnBoilerModel, 1, intRow);

			intRow++;

			lblBoilerVersion = UserInterface.CreateLabelEx("Model Qualifier :", true);
			objGridContent1_SourcePCDF.Children.Add(lblBoilerVersion, 0, intRow);
			btnBoilerVersion = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnBoilerVersion.Capitals = "false";
			btnBoilerVersion.Clicked += btnBoilerVersion_OnButtonClicked;
			objGridContent1_SourcePCDF.Children.Add(btnBoilerVersion, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_SourcePCDF.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			// The heat distribution row sits on a shaded band at row 4, following the alternating
			// pattern. In this grid the shaded rows are 2, 4 and 6.
			lblBoilerHeatDistributionType = UserInterface.CreateLabelEx("Heat Pump - Heat Distribution Type :", true);
			objGridContent1_SourcePCDF.Children.Add(lblBoilerHeatDistributionType, 0, intRow);
			btnBoilerHeatDistributionType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnBoilerHeatDistributionType.Capitals = "false";
			btnBoilerHeatDistributionType.Clicked += btnBoilerHeatDistributionType_OnButtonClicked;
			objGridContent1_SourcePCDF.Children.Add(btnBoilerHeatDistributionType, 1, intRow);

			intRow++;

			lblBoilerType = UserInterface.CreateLabelEx("Heat Source Description :", true);
			// The description label and editor are disabled, so the value is shown in the page but
			// cannot be edited there. Start alignment keeps the label at the top of its row, next
			// to the top of the editor, instead of centring it against a taller field.
			lblBoilerType.IsEnabled = false;
			lblBoilerType.VerticalOptions = LayoutOptions.Start;
			objGridContent1_SourcePCDF.Children.Add(lblBoilerType, 0, intRow);
			edBoilerType = UserInterface.CreateEditor(100);
			edBoilerType.Placeholder = "";
			edBoilerType.IsEnabled = false;
			objGridContent1_SourcePCDF.Children.Add(edBoilerType, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_SourcePCDF.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			// The database efficiency is shown the same way as the description: its label and
			// numeric entry are both disabled, so the figure can be read but not typed over in
			// this grid.
			lblBoilerEfficiencyDB = UserInterface.CreateLabelEx("Heating Efficiency (%) :", true);
			lblBoilerEfficiencyDB.IsEnabled = false;
			objGridContent1_SourcePCDF.Children.Add(lblBoilerEfficiencyDB, 0, intRow);
			entBoilerEfficiencyDB = UserInterface.CreateEntryNumeric();
			entBoilerEfficiencyDB.IsEnabled = false;
			objGridContent1_SourcePCDF.Children.Add(entBoilerEfficiencyDB, 1, intRow);

			// The efficiency row is row 6. Adding 2 gives row 8, the 3-point row between the two
			// 5-point spacers, where the separator goes.
			intRow += 2;

			objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
			objGridContent1_SourcePCDF.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

			#endregion

			#region Storage Heaters (Database) ... Grid : objGridContent1_SH#

			#region Object (#1)
			// The first storage-heater grid has fifteen rows. Rows 0 to 2 hold the section header,
			// the type count and the high heat retention switch, with row 2 fixed at 44 points.
			// Rows 3 to 5 (5, 1 and 5 points) hold a thin inner separator. Rows 6 to 11 hold the
			// type 1 fields, and rows 12 to 14 the closing separator. Grids SH2 to SH4 carry only
			// their own type's fields.
			objGridContent1_SH1 = new Grid()
			{
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
				}
			};
			objGridContent1_SH1.BackgroundColor = UserInterface.objColorGrid;
			objGridContent1_SH1.IsVisible = false;
			objGridContent1_SH1.RowSpacing = 5;
			objGridContent1_SH1.ColumnSpacing = 5;
			objGridContent1_SH1.Padding = new Thickness(0, 0, 0, 0);
			objGridContent1_SH1.Margin = new Thickness(10, 0, 10, 0);

			intRow = 0;

			lblSubTitle1_SH = UserInterface.CreateLabelSubHeader("Product Database (Electric Storage Heaters)", true);
			objGridContent1_SH1.Children.Add(lblSubTitle1_SH, 0, 2, intRow, intRow + 1);

			intRow++;

			lblSHTypes = UserInterface.CreateLabelEx("Number of Different Storage Heater Types :", true);
			objGridContent1_SH1.Children.Add(lblSHTypes, 0, intRow);
			// Count buttons such as this one start with the text "0" instead of "(NOT RECORDED)".
			// They are 200 wide, narrower than the text list buttons, because they show a number.
			btnSHTypes = UserInterface.CreateButtonActionList("0", false, 200);
			btnSHTypes.Capitals = "false";
			btnSHTypes.Clicked += btnSHTypes_OnButtonClicked;
			objGridContent1_SH1.Children.Add(btnSHTypes, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_SH1.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblSHHighHeatRetention = UserInterface.CreateLabelEx("High Heat Retention Storage Heaters Present :", true);
			objGridContent1_SH1.Children.Add(lblSHHighHeatRetention, 0, intRow);
			// Switch rows in every grid get a fixed 44-point row instead of Auto. Centring the
			// switch vertically keeps it level with its label inside that taller row.
			swSHHighHeatRetention = UserInterface.CreateSwitch();
			swSHHighHeatRetention.VerticalOptions = LayoutOptions.Center;
			swSHHighHeatRetention.Toggled += swSHHighHeatRetention_Toggled;
			objGridContent1_SH1.Children.Add(swSHHighHeatRetention, 1, intRow);

			// The switch row is row 2. Adding 2 gives row 4, the 1-point row, and the separator
			// here is created with a thickness argument of 1 to match it.
			intRow += 2;

			objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1);
			objGridContent1_SH1.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

			// Another step of 2 moves from row 4 past the 5-point spacer at row 5 to row 6, where
			// the type 1 sub-header starts the per-type block.
			intRow += 2;

			// The per-type heading uses a second sub-header style, which sets it apart from the
			// section header at row 0. Types 2 to 4 use the same style in their own grids.
			lblSubTitle1_SH1 = UserInterface.CreateLabelExSubHeader2("Electric Storage Heaters (Type 1)", true);
			objGridContent1_SH1.Children.Add(lblSubTitle1_SH1, 0, 2, intRow, intRow + 1);

			intRow++;

			lblSHQuantity1 = UserInterface.CreateLabelEx("Quantity :", true);
			objGridContent1_SH1.Children.Add(lblSHQuantity1, 0, intRow);
			btnSHQuantity1 = UserInterface.CreateButtonActionList("0", false, 200);
			btnSHQuantity1.Capitals = "false";
			btnSHQuantity1.Clicked += btnSHQuantity1_OnButtonClicked;
			objGridContent1_SH1.Children.Add(btnSHQuantity1, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_SH1.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblSHManufacturer1 = UserInterface.CreateLabelEx("Brand Name :", true);
			objGridContent1_SH1.Children.Add(lblSHManufacturer1, 0, intRow);
			btnSHManufacturer1 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnSHManufacturer1.Capitals = "false";
			btnSHManufacturer1.Clicked += btnSHManufacturer1_OnButtonClicked;
			objGridContent1_SH1.Children.Add(btnSHManufacturer1, 1, intRow);

			intRow++;

			lblSHModel1 = UserInterface.CreateLabelEx("Model Name :", true);
			objGridContent1_SH1.Children.Add(lblSHModel1, 0, intRow);
			btnSHModel1 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnSHModel1.Capitals = "false";
			btnSHModel1.Clicked += btnSHModel1_OnButtonClicked;
			objGridContent1_SH1.Children.Add(btnSHModel1, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_SH1.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblSHVersion1 = UserInterface.CreateLabelEx("Model Qualifier :", true);
			objGridContent1_SH1.Children.Add(lblSHVersion1, 0, intRow);
			btnSHVersion1 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnSHVersion1.Capitals = "false";
			btnSHVersion1.Clicked += btnSHVersion1_OnButtonClicked;
			objGridContent1_SH1.Children.Add(btnSHVersion1, 1, intRow);

			intRow++;

			// The efficiency for each storage heater type is shown read-only: label and entry are
			// both disabled, as with the boiler efficiency in the product-database grid.
			lblSHEfficiency1 = UserInterface.CreateLabelEx("Heating Efficiency (%) :", true);
			lblSHEfficiency1.IsEnabled = false;
			objGridContent1_SH1.Children.Add(lblSHEfficiency1, 0, intRow);
			entSHEfficiency1 = UserInterface.CreateEntryNumeric();
			entSHEfficiency1.IsEnabled = false;
			objGridContent1_SH1.Children.Add(entSHEfficiency1, 1, intRow);

			// The type 1 efficiency row is row 11. Adding 2 gives row 13, the 1-point row, so this
			// grid ends with a thin separator instead of the 3-point one used after whole
			// sections.
			intRow += 2;

			objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1);
			objGridContent1_SH1.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);
			#endregion

			#region Object (#2)
			// The type 2 grid has six Auto rows for the heading, quantity, brand, model, qualifier
			// and efficiency, plus a 5, 1 and 5 point separator block. The same nine-row layout is
			// used for types 3 and 4.
			objGridContent1_SH2 = new Grid()
			{
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
				}
			};
			objGridContent1_SH2.BackgroundColor = UserInterface.objColorGrid;
			// Types 2 to 4 start hidden, like type 1. Each is a separate child of the first stack,
			// so each can be shown or hidden on its own without affecting the row layout of the
			// others.
			objGridContent1_SH2.IsVisible = false;
			objGridContent1_SH2.RowSpacing = 5;
			objGridContent1_SH2.ColumnSpacing = 5;
			objGridContent1_SH2.Padding = new Thickness(0, 0, 0, 0);
			objGridContent1_SH2.Margin = new Thickness(10, 0, 10, 0);

			intRow = 0;

			lblSubTitle1_SH2 = UserInterface.CreateLabelExSubHeader2("Electric Storage Heaters (Type 2)", true);
			objGridContent1_SH2.Children.Add(lblSubTitle1_SH2, 0, 2, intRow, intRow + 1);

			intRow++;

			lblSHQuantity2 = UserInterface.CreateLabelEx("Quantity :", true);
			objGridContent1_SH2.Children.Add(lblSHQuantity2, 0, intRow);
			btnSHQuantity2 = UserInterface.CreateButtonActionList("0", false, 200);
			btnSHQuantity2.Capitals = "false";
			btnSHQuantity2.Clicked += btnSHQuantity2_OnButtonClicked;
			objGridContent1_SH2.Children.Add(btnSHQuantity2, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_SH2.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblSHManufacturer2 = UserInterface.CreateLabelEx("Brand Name :", true);
			objGridContent1_SH2.Children.Add(lblSHManufacturer2, 0, intRow);
			btnSHManufacturer2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnSHManufacturer2.Capitals = "false";
			btnSHManufacturer2.Clicked += btnSHManufacturer2_OnButtonClicked;
			objGridContent1_SH2.Children.Add(btnSHManufacturer2, 1, intRow);

			intRow++;

			lblSHModel2 = UserInterface.CreateLabelEx("Model Name :", true);
			objGridContent1_SH2.Children.Add(lblSHModel2, 0, intRow);
			btnSHModel2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnSHModel2.Capitals = "false";
			btnSHModel2.Clicked += btnSHModel2_OnButtonClicked;
			objGridContent1_SH2.Children.Add(btnSHModel2, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_SH2.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblSHVersion2 = UserInterface.CreateLabelEx("Model Qualifier :", true);
			objGridContent1_SH2.Children.Add(lblSHVersion2, 0, intRow);
			btnSHVersion2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnSHVersion2.Capitals = "false";
			btnSHVersion2.Clicked += btnSHVersion2_OnButtonClicked;
			objGridContent1_SH2.Children.Add(btnSHVersion2, 1, intRow);

			intRow++;

			lblSHEfficiency2 = UserInterface.CreateLabelEx("Heating Efficiency (%) :", true);
			lblSHEfficiency2.IsEnabled = false;
			objGridContent1_SH2.Children.Add(lblSHEfficiency2, 0, intRow);
			entSHEfficiency2 = UserInterface.CreateEntryNumeric();
			entSHEfficiency2.IsEnabled = false;
			objGridContent1_SH2.Children.Add(entSHEfficiency2, 1, intRow);

			// Efficiency is row 5 of this grid. Adding 2 gives row 7, the 1-point row for the thin
			// separator.
			intRow += 2;

			objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1);
			objGridContent1_SH2.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);
			#endregion

			#region Object (#3)
			// The type 3 grid is a row-for-row copy of the type 2 grid, with its own set of fields
			// and handlers numbered 3.
			objGridContent1_SH3 = new Grid()
			{
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
				}
			};
			objGridContent1_SH3.BackgroundColor = UserInterface.objColorGrid;
			objGridContent1_SH3.IsVisible = false;
			objGridContent1_SH3.RowSpacing = 5;
			objGridContent1_SH3.ColumnSpacing = 5;
			objGridContent1_SH3.Padding = new Thickness(0, 0, 0, 0);
			objGridContent1_SH3.Margin = new Thickness(10, 0, 10, 0);

			intRow = 0;

			lblSubTitle1_SH3 = UserInterface.CreateLabelExSubHeader2("Electric Storage Heaters (Type 3)", true);
			objGridContent1_SH3.Children.Add(lblSubTitle1_SH3, 0, 2, intRow, intRow + 1);

			intRow++;

			lblSHQuantity3 = UserInterface.CreateLabelEx("Quantity :", true);
			objGridContent1_SH3.Children.Add(lblSHQuantity3, 0, intRow);
			btnSHQuantity3 = UserInterface.CreateButtonActionList("0", false, 200);
			btnSHQuantity3.Capitals = "false";
			btnSHQuantity3.Clicked += btnSHQuantity3_OnButtonClicked;
			objGridContent1_SH3.Children.Add(btnSHQuantity3, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_SH3.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblSHManufacturer3 = UserInterface.CreateLabelEx("Brand Name :", true);
			objGridContent1_SH3.Children.Add(lblSHManufacturer3, 0, intRow);
			btnSHManufacturer3 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnSHManufacturer3.Capitals = "false";
			btnSHManufacturer3.Clicked += btnSHManufacturer3_OnButtonClicked;
			objGridContent1_SH3.Children.Add(btnSHManufacturer3, 1, intRow);

			intRow++;

			lblSHModel3 = UserInterface.CreateLabelEx("Model Name :", true);
			objGridContent1_SH3.Children.Add(lblSHModel3, 0, intRow);
			btnSHModel3 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnSHModel3.Capitals = "false";
			btnSHModel3.Clicked += btnSHModel3_OnButtonClicked;
			objGridContent1_SH3.Children.Add(btnSHModel3, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_SH3.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblSHVersion3 = UserInterface.CreateLabelEx("Model Qualifier :", true);
			objGridContent1_SH3.Children.Add(lblSHVersion3, 0, intRow);
			btnSHVersion3 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnSHVersion3.Capitals = "false";
			btnSHVersion3.Clicked += btnSHVersion3_OnButtonClicked;
			objGridContent1_SH3.Children.Add(btnSHVersion3, 1, intRow);

			intRow++;

			lblSHEfficiency3 = UserInterface.CreateLabelEx("Heating Efficiency (%) :", true);
			lblSHEfficiency3.IsEnabled = false;
			objGridContent1_SH3.Children.Add(lblSHEfficiency3, 0, intRow);
			entSHEfficiency3 = UserInterface.CreateEntryNumeric();
			entSHEfficiency3.IsEnabled = false;
			objGridContent1_SH3.Children.Add(entSHEfficiency3, 1, intRow);

			// As in the type 2 grid, the efficiency row is 5 and the separator lands on row 7.
			intRow += 2;

			objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 1);
			objGridContent1_SH3.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);
			#endregion

			#region Object (#4)
			// The type 4 grid ends the storage heater block. It is the last of the four per-type
			// grids in the first stack, with the same nine rows as types 2 and 3.
			objGridContent1_SH4 = new Grid()
			{
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
				}
			};
			objGridContent1_SH4.BackgroundColor = UserInterface.objColorGrid;
			objGridContent1_SH4.IsVisible = false;
			objGridContent1_SH4.RowSpacing = 5;
			objGridContent1_SH4.ColumnSpacing = 5;
			objGridContent1_SH4.Padding = new Thickness(0, 0, 0, 0);
			objGridContent1_SH4.Margin = new Thickness(10, 0, 10, 0);

			intRow = 0;

			lblSubTitle1_SH4 = UserInterface.CreateLabelExSubHeader2("Electric Storage Heaters (Type 4)", true);
			objGridContent1_SH4.Children.Add(lblSubTitle1_SH4, 0, 2, intRow, intRow + 1);

			intRow++;

			lblSHQuantity4 = UserInterface.CreateLabelEx("Quantity :", true);
			objGridContent1_SH4.Children.Add(lblSHQuantity4, 0, intRow);
			btnSHQuantity4 = UserInterface.CreateButtonActionList("0", false, 200);
			btnSHQuantity4.Capitals = "false";
			btnSHQuantity4.Clicked += btnSHQuantity4_OnButtonClicked;
			objGridContent1_SH4.Children.Add(btnSHQuantity4, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_SH4.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblSHManufacturer4 = UserInterface.CreateLabelEx("Brand Name :", true);
			objGridContent1_SH4.Children.Add(lblSHManufacturer4, 0, intRow);
			btnSHManufacturer4 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnSHManufacturer4.Capitals = "false";
			btnSHManufacturer4.Clicked += btnSHManufacturer4_OnButtonClicked;
			objGridContent1_SH4.Children.Add(btnSHManufacturer4, 1, intRow);

			intRow++;

			lblSHModel4 = UserInterface.CreateLabelEx("Model Name :", true);
			objGridContent1_SH4.Children.Add(lblSHModel4, 0, intRow);
			btnSHModel4 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnSHModel4.Capitals = "false";
			btnSHModel4.Clicked += btnSHModel4_OnButtonClicked;
			objGridContent1_SH4.Children.Add(btnSHModel4, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_SH4.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblSHVersion4 = UserInterface.CreateLabelEx("Model Qualifier :", true);
			objGridContent1_SH4.Children.Add(lblSHVersion4, 0, intRow);
			btnSHVersion4 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnSHVersion4.Capitals = "false";
			btnSHVersion4.Clicked += btnSHVersion4_OnButtonClicked;
			objGridContent1_SH4.Children.Add(btnSHVersion4, 1, intRow);

			intRow++;

			lblSHEfficiency4 = UserInterface.CreateLabelEx("Heating Efficiency (%) :", true);
			lblSHEfficiency4.IsEnabled = false;
			objGridContent1_SH4.Children.Add(lblSHEfficiency4, 0, intRow);
			entSHEfficiency4 = UserInterface.CreateEntryNumeric();
			entSHEfficiency4.IsEnabled = false;
			objGridContent1_SH4.Children.Add(entSHEfficiency4, 1, intRow);

			// From efficiency row 5 the counter again moves to row 7 for this grid's closing
			// separator.
			intRow += 2;

			objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
			objGridContent1_SH4.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);
			#endregion

			#endregion

			#region Manual (SAP) Heating Type ... Grid : objGridContent1_SourceSAP

			// This grid holds the manual path for the heating system: a heading, heating type and
			// description list buttons, and a read-only efficiency. Its rows are four Auto rows
			// plus the 5, 3 and 5 point separator block.
			objGridContent1_SourceSAP = new Grid()
			{
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
				}
			};
			objGridContent1_SourceSAP.BackgroundColor = UserInterface.objColorGrid;
			objGridContent1_SourceSAP.IsVisible = false;
			objGridContent1_SourceSAP.RowSpacing = 5;
			objGridContent1_SourceSAP.ColumnSpacing = 5;
			objGridContent1_SourceSAP.Padding = new Thickness(0, 0, 0, 0);
			objGridContent1_SourceSAP.Margin = new Thickness(10, 0, 10, 0);

			intRow = 0;

			// This heading text is the only place in the page that names SAP 2012 Table 4b.
			lblSubTitle1_List = UserInterface.CreateLabelSubHeader("SAP 2012 Table 4b", true);
			objGridContent1_SourceSAP.Children.Add(lblSubTitle1_List, 0, 2, intRow, intRow + 1);

			intRow++;

			lblPrimaryHeatingType3 = UserInterface.CreateLabelEx("Heating Type :", true);
			objGridContent1_SourceSAP.Children.Add(lblPrimaryHeatingType3, 0, intRow);
			btnPrimaryHeatingType3 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnPrimaryHeatingType3.Capitals = "false";
			btnPrimaryHeatingType3.Clicked += btnPrimaryHeatingType3_OnButtonClicked;
			objGridContent1_SourceSAP.Children.Add(btnPrimaryHeatingType3, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_SourceSAP.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblPrimaryHeatingType4 = UserInterface.CreateLabelEx("Heating Description :", true);
			objGridContent1_SourceSAP.Children.Add(lblPrimaryHeatingType4, 0, intRow);
			btnPrimaryHeatingType4 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnPrimaryHeatingType4.Capitals = "false";
			btnPrimaryHeatingType4.Clicked += btnPrimaryHeatingType4_OnButtonClicked;
			objGridContent1_SourceSAP.Children.Add(btnPrimaryHeatingType4, 1, intRow);

			intRow++;

			lblBoilerEfficiencySAP = UserInterface.CreateLabelEx("Heating Efficiency (%) :", true);
			lblBoilerEfficiencySAP.IsEnabled = false;
			objGridContent1_SourceSAP.Children.Add(lblBoilerEfficiencySAP, 0, intRow);
			// The efficiency on this manual path is read-only here in the same way as on the
			// database path, with label and entry both disabled.
			entBoilerEfficiencySAP = UserInterface.CreateEntryNumeric();
			entBoilerEfficiencySAP.IsEnabled = false;
			objGridContent1_SourceSAP.Children.Add(entBoilerEfficiencySAP, 1, intRow);

			// Efficiency is row 3. Adding 2 gives row 5, the 3-point row.
			intRow += 2;

			objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
			objGridContent1_SourceSAP.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

			#endregion

			#region Database Second Main Heating System ... Grid : objGridContent1_HeatingSystem2

			// Row 3 is given a height of 0. The control placed there later still belongs to the
			// grid but takes up no vertical space, so the visible rows run from the header through
			// the floor-area percentage and straight into the separator block.
			objGridContent1_HeatingSystem2 = new Grid()
			{
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(0)},
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
				}
			};
			objGridContent1_HeatingSystem2.BackgroundColor = UserInterface.objColorGrid;
			objGridContent1_HeatingSystem2.IsVisible = false;
			objGridContent1_HeatingSystem2.RowSpacing = 5;
			objGridContent1_HeatingSystem2.ColumnSpacing = 5;
			objGridContent1_HeatingSystem2.Padding = new Thickness(0, 0, 0, 0);
			objGridContent1_HeatingSystem2.Margin = new Thickness(10, 0, 10, 0);

			intRow = 0;

			lblSubTitle1_HeatingSystem2 = UserInterface.CreateLabelSubHeader("2nd Main Heating System Details", true);
			objGridContent1_HeatingSystem2.Children.Add(lblSubTitle1_HeatingSystem2, 0, 2, intRow, intRow + 1);

			intRow++;

			// This switch records whether the second system supplies domestic hot water only. It
			// sits in an Auto row, unlike the 44-point switch rows of later grids.
			lblBoilerDHWOnly_2 = UserInterface.CreateLabelEx("2nd System Supplies Domestic Hot Water Only :", true);
			objGridContent1_HeatingSystem2.Children.Add(lblBoilerDHWOnly_2, 0, intRow);
			swBoilerDHWOnly_2 = UserInterface.CreateSwitch();
			swBoilerDHWOnly_2.VerticalOptions = LayoutOptions.Center;
			swBoilerDHWOnly_2.Toggled += swBoilerDHWOnly_2_Toggled;
			objGridContent1_HeatingSystem2.Children.Add(swBoilerDHWOnly_2, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_HeatingSystem2.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblBoilerFraction_2 = UserInterface.CreateLabelEx("Percentage of Heated Floor Area Served by 2nd System :", true);
			objGridContent1_HeatingSystem2.Children.Add(lblBoilerFraction_2, 0, intRow);
			// The floor-area percentage starts at "0" and opens a list on click. The four inline
			// buttons that follow share the same cell and give one-tap choices.
			btnBoilerFraction_2 = UserInterface.CreateButtonActionList("0", false, 200);
			btnBoilerFraction_2.Capitals = "false";
			btnBoilerFraction_2.Clicked += btnBoilerFraction_2_OnButtonClicked;
			objGridContent1_HeatingSystem2.Children.Add(btnBoilerFraction_2, 1, intRow);
			// The four 63-wide quick-pick buttons are all end-aligned in the same cell and then
			// shifted left by multiples of 67 (63 width plus 4 gap). So 100% sits at the right
			// edge, and 75%, 50% and 25% sit at -67, -134 and -201. For example, 3 × 67 = 201 puts
			// 25% three slots left of 100%.
			btnBoilerFraction_2_25 = UserInterface.CreateButtonInline("25%", true, 63);
			btnBoilerFraction_2_25.BackgroundColor = UserInterface.objColorDralaVio;
			btnBoilerFraction_2_25.Capitals = "false";
			btnBoilerFraction_2_25.HorizontalOptions = LayoutOptions.End;
			btnBoilerFraction_2_25.TranslationX = -201;
			btnBoilerFraction_2_25.Clicked += btnBoilerFraction_2_25_OnButtonClicked;
			objGridContent1_HeatingSystem2.Children.Add(btnBoilerFraction_2_25, 1, intRow);
			btnBoilerFraction_2_50 = UserInterface.CreateButtonInline("50%", true, 63);
			// Each quick-pick button has its own colour (brand, light brand, neutral and pass) and
			// its own click handler, so each percentage is handled separately and not read from
			// the button text.
			btnBoilerFraction_2_50.BackgroundColor = UserInterface.objColorDralaVioLight;
			btnBoilerFraction_2_50.Capitals = "false";
			btnBoilerFraction_2_50.HorizontalOptions = LayoutOptions.End;
			btnBoilerFraction_2_50.TranslationX = -134;
			btnBoilerFraction_2_50.Clicked += btnBoilerFraction_2_50_OnButtonClicked;
			objGridContent1_HeatingSystem2.Children.Add(btnBoilerFraction_2_50, 1, intRow);
			btnBoilerFraction_2_75 = UserInterface.CreateButtonInline("75%", true, 63);
			btnBoilerFraction_2_75.BackgroundColor = UserInterface.objColorNeutral;
			btnBoilerFraction_2_75.Capitals = "false";
			btnBoilerFraction_2_75.HorizontalOptions = LayoutOptions.End;
			btnBoilerFraction_2_75.TranslationX = -67;
			btnBoilerFraction_2_75.Clicked += btnBoilerFraction_2_75_OnButtonClicked;
			objGridContent1_HeatingSystem2.Children.Add(btnBoilerFraction_2_75, 1, intRow);
			// The 100% button has no TranslationX, so it stays at the right edge of column 1. The
			// other three offsets are measured from this position.
			btnBoilerFraction_2_100 = UserInterface.CreateButtonInline("100%", true, 63);
			btnBoilerFraction_2_100.BackgroundColor = UserInterface.objColorPass;
			btnBoilerFraction_2_100.Capitals = "false";
			btnBoilerFraction_2_100.HorizontalOptions = LayoutOptions.End;
			btnBoilerFraction_2_100.Clicked += btnBoilerFraction_2_100_OnButtonClicked;
			objGridContent1_HeatingSystem2.Children.Add(btnBoilerFraction_2_100, 1, intRow);

			intRow++;

			// The label and switch for lblHeatingSeparate sit in row 3, which the row list fixes
			// at height 0, so on screen they take up no space. The label text is the same as the
			// domestic hot water label in row 1.
			lblHeatingSeparate = UserInterface.CreateLabelEx("2nd System Supplies Domestic Hot Water Only :", true);
			objGridContent1_HeatingSystem2.Children.Add(lblHeatingSeparate, 0, intRow);
			swHeatingSeparate = UserInterface.CreateSwitch();
			swHeatingSeparate.VerticalOptions = LayoutOptions.Center;
			swHeatingSeparate.Toggled += swHeatingSeparate_Toggled;
			objGridContent1_HeatingSystem2.Children.Add(swHeatingSeparate, 1, intRow);

			// The counter goes from row 3 to row 5, the 3-point separator row, skipping the
			// 5-point spacer at row 4.
			intRow += 2;

			objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
			objGridContent1_HeatingSystem2.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

			#endregion

			#region Controls (Boiler) ... Grid : objGridContent1_Controls

			// The controls grid has just one field row, the control type list button, followed by
			// the separator block, so its row list is only five entries long.
			objGridContent1_Controls = new Grid()
			{
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
				}
			};
			objGridContent1_Controls.BackgroundColor = UserInterface.objColorGrid;
			objGridContent1_Controls.IsVisible = false;
			objGridContent1_Controls.RowSpacing = 5;
			objGridContent1_Controls.ColumnSpacing = 5;
			objGridContent1_Controls.Padding = new Thickness(0, 0, 0, 0);
			objGridContent1_Controls.Margin = new Thickness(10, 0, 10, 0);

			intRow = 0;

			lblSubTitle1_Controls = UserInterface.CreateLabelSubHeader("Main Heating System Controls", true);
			objGridContent1_Controls.Children.Add(lblSubTitle1_Controls, 0, 2, intRow, intRow + 1);

			intRow++;

			lblPrimaryHeatingControlType = UserInterface.CreateLabelEx("Control Type :", true);
			objGridContent1_Controls.Children.Add(lblPrimaryHeatingControlType, 0, intRow);
			btnPrimaryHeatingControlType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnPrimaryHeatingControlType.Capitals = "false";
			btnPrimaryHeatingControlType.Clicked += btnPrimaryHeatingControlType_OnButtonClicked;
			objGridContent1_Controls.Children.Add(btnPrimaryHeatingControlType, 1, intRow);

			// Control type is row 1. Adding 2 gives row 3, the 3-point row.
			intRow += 2;

			objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
			objGridContent1_Controls.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

			#endregion

			#region Controls (TTZC) ... Grid : objGridContent1_TTZC

			// The TTZC grid puts its device-present switch in a 44-point row. Brand, model,
			// qualifier and functionality each get an Auto row after it, followed by the 5, 3 and
			// 5 point separator rows.
			objGridContent1_TTZC = new Grid()
			{
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
				}
			};
			objGridContent1_TTZC.BackgroundColor = UserInterface.objColorGrid;
			objGridContent1_TTZC.IsVisible = false;
			objGridContent1_TTZC.RowSpacing = 5;
			objGridContent1_TTZC.ColumnSpacing = 5;
			objGridContent1_TTZC.Padding = new Thickness(0, 0, 0, 0);
			objGridContent1_TTZC.Margin = new Thickness(10, 0, 10, 0);

			intRow = 0;

			lblSubTitle1_TTZC = UserInterface.CreateLabelSubHeader("Time and Temperature Zone Control", true);
			objGridContent1_TTZC.Children.Add(lblSubTitle1_TTZC, 0, 2, intRow, intRow + 1);

			intRow++;

			lblTTZCPresent = UserInterface.CreateLabelEx("Device Present :", true);
			objGridContent1_TTZC.Children.Add(lblTTZCPresent, 0, intRow);
			swTTZCPresent = UserInterface.CreateSwitch();
			swTTZCPresent.VerticalOptions = LayoutOptions.Center;
			swTTZCPresent.Toggled += swTTZCPresent_Toggled;
			objGridContent1_TTZC.Children.Add(swTTZCPresent, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_TTZC.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblTTZCManufacturer = UserInterface.CreateLabelEx("Brand Name :", true);
			objGridContent1_TTZC.Children.Add(lblTTZCManufacturer, 0, intRow);
			btnTTZCManufacturer = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnTTZCManufacturer.Capitals = "false";
			btnTTZCManufacturer.Clicked += btnTTZCManufacturer_OnButtonClicked;
			objGridContent1_TTZC.Children.Add(btnTTZCManufacturer, 1, intRow);

			intRow++;

			lblTTZCModel = UserInterface.CreateLabelEx("Model Name :", true);
			objGridContent1_TTZC.Children.Add(lblTTZCModel, 0, intRow);
			btnTTZCModel = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnTTZCModel.Capitals = "false";
			btnTTZCModel.Clicked += btnTTZCModel_OnButtonClicked;
			objGridContent1_TTZC.Children.Add(btnTTZCModel, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_TTZC.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblTTZCVersion = UserInterface.CreateLabelEx("Model Qualifier :", true);
			objGridContent1_TTZC.Children.Add(lblTTZCVersion, 0, intRow);
			btnTTZCVersion = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnTTZCVersion.Capitals = "false";
			btnTTZCVersion.Clicked += btnTTZCVersion_OnButtonClicked;
			objGridContent1_TTZC.Children.Add(btnTTZCVersion, 1, intRow);

			intRow++;

			lblTTZCType = UserInterface.CreateLabelEx("Device Functionality :", true);
			lblTTZCType.IsEnabled = false;
			objGridContent1_TTZC.Children.Add(lblTTZCType, 0, intRow);
			// Functionality uses a 470-wide numeric entry, which lines up its right side with the
			// list buttons above. The entry and its label are disabled, so the value is display
			// only.
			entTTZCType = UserInterface.CreateEntryNumeric(470);
			entTTZCType.IsEnabled = false;
			objGridContent1_TTZC.Children.Add(entTTZCType, 1, intRow);

			// Functionality is row 5. Adding 2 gives row 7 for the separator.
			intRow += 2;

			objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
			objGridContent1_TTZC.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

			#endregion

			#region Controls (WC) ... Grid : objGridContent1_WC

			// The weather/load compensation grid matches the TTZC grid row for row: a 44-point
			// switch row, four Auto field rows, and the separator block. Changes to one layout
			// usually need the same change in the other.
			objGridContent1_WC = new Grid()
			{
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
				}
			};
			objGridContent1_WC.BackgroundColor = UserInterface.objColorGrid;
			objGridContent1_WC.IsVisible = false;
			objGridContent1_WC.RowSpacing = 5;
			objGridContent1_WC.ColumnSpacing = 5;
			objGridContent1_WC.Padding = new Thickness(0, 0, 0, 0);
			objGridContent1_WC.Margin = new Thickness(10, 0, 10, 0);

			intRow = 0;

			lblSubTitle1_WC = UserInterface.CreateLabelSubHeader("Weather/Load Compensation Control", true);
			objGridContent1_WC.Children.Add(lblSubTitle1_WC, 0, 2, intRow, intRow + 1);

			intRow++;

			lblWCPresent = UserInterface.CreateLabelEx("Device Present :", true);
			objGridContent1_WC.Children.Add(lblWCPresent, 0, intRow);
			swWCPresent = UserInterface.CreateSwitch();
			swWCPresent.VerticalOptions = LayoutOptions.Center;
			swWCPresent.Toggled += swWCPresent_Toggled;
			objGridContent1_WC.Children.Add(swWCPresent, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_WC.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblWCManufacturer = UserInterface.CreateLabelEx("Brand Name :", true);
			objGridContent1_WC.Children.Add(lblWCManufacturer, 0, intRow);
			btnWCManufacturer = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnWCManufacturer.Capitals = "false";
			btnWCManufacturer.Clicked += btnWCManufacturer_OnButtonClicked;
			objGridContent1_WC.Children.Add(btnWCManufacturer, 1, intRow);

			intRow++;

			lblWCModel = UserInterface.CreateLabelEx("Model Name :", true);
			objGridContent1_WC.Children.Add(lblWCModel, 0, intRow);
			btnWCModel = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnWCModel.Capitals = "false";
			btnWCModel.Clicked += btnWCModel_OnButtonClicked;
			objGridContent1_WC.Children.Add(btnWCModel, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_WC.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblWCVersion = UserInterface.CreateLabelEx("Model Qualifier :", true);
			objGridContent1_WC.Children.Add(lblWCVersion, 0, intRow);
			btnWCVersion = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnWCVersion.Capitals = "false";
			btnWCVersion.Clicked += btnWCVersion_OnButtonClicked;
			objGridContent1_WC.Children.Add(btnWCVersion, 1, intRow);

			intRow++;

			lblWCType = UserInterface.CreateLabelEx("Device Functionality :", true);
			lblWCType.IsEnabled = false;
			objGridContent1_WC.Children.Add(lblWCType, 0, intRow);
			entWCType = UserInterface.CreateEntryNumeric(470);
			entWCType.IsEnabled = false;
			objGridContent1_WC.Children.Add(entWCType, 1, intRow);

			// As in the TTZC grid, functionality is row 5 and the separator lands on row 7.
			intRow += 2;

			objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
			objGridContent1_WC.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

			#endregion

			#region Controls (Other Details) ... Grid : objGridContent1_OtherDetails

			// The other-details grid has two 44-point rows, rows 2 and 5, for the fan-assisted
			// flue and MCS certificate switches. Flue type, emitter type, pump age and design flow
			// temperature take Auto rows with list buttons and RdSAP default buttons.
			objGridContent1_OtherDetails = new Grid()
			{
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
				}
			};
			objGridContent1_OtherDetails.BackgroundColor = UserInterface.objColorGrid;
			objGridContent1_OtherDetails.IsVisible = false;
			objGridContent1_OtherDetails.RowSpacing = 5;
			objGridContent1_OtherDetails.ColumnSpacing = 5;
			objGridContent1_OtherDetails.Padding = new Thickness(0, 0, 0, 0);
			objGridContent1_OtherDetails.Margin = new Thickness(10, 0, 10, 0);

			intRow = 0;

			lblSubTitle1_OtherDetails = UserInterface.CreateLabelSubHeader("Other Main Heating Details", true);
			objGridContent1_OtherDetails.Children.Add(lblSubTitle1_OtherDetails, 0, 2, intRow, intRow + 1);

			intRow++;

			lblFlueType = UserInterface.CreateLabelEx("Flue Type :", true);
			objGridContent1_OtherDetails.Children.Add(lblFlueType, 0, intRow);
			btnFlueType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
			btnFlueType.Capitals = "false";
			btnFlueType.Clicked += btnFlueType_OnButtonClicked;
			objGridContent1_OtherDetails.Children.Add(btnFlueType, 1, intRow);
			// Flue type is the first of four rows in this grid that pair a 295-wide list button
			// with a 170-wide default button labelled from RdSAP_994. The other three are emitter
			// type, pump age and design flow temperature.
			btnFlueTypeDefault = UserInterface.CreateButtonInline(RdSAP_994.FlueType_Default, true, 170);
			btnFlueTypeDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
			btnFlueTypeDefault.Capitals = "false";
			btnFlueTypeDefault.HorizontalOptions = LayoutOptions.End;
			btnFlueTypeDefault.Clicked += btnFlueTypeDefault_OnButtonClicked;
			objGridContent1_OtherDetails.Children.Add(btnFlueTypeDefault, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_OtherDetails.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblFanAssistedPresent = UserInterface.CreateLabelEx("Fan Assisted Flue Present :", true);
			objGridContent1_OtherDetails.Children.Add(lblFanAssistedPresent, 0, intRow);
			swFanAssistedPresent = UserInterface.CreateSwitch();
			swFanAssistedPresent.VerticalOptions = LayoutOptions.Center;
			swFanAssistedPresent.Toggled += swFanAssistedPresent_Toggled;
			objGridContent1_OtherDetails.Children.Add(swFanAssistedPresent, 1, intRow);

			intRow++;

			lblPrimaryHeatingEmitterType = UserInterface.CreateLabelEx("Heat Emitter Type :", true);
			objGridContent1_OtherDetails.Children.Add(lblPrimaryHeatingEmitterType, 0, intRow);
			btnPrimaryHeatingEmitterType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
			btnPrimaryHeatingEmitterType.Capitals = "false";
			btnPrimaryHeatingEmitterType.Clicked += btnPrimaryHeatingEmitterType_OnButtonClicked;
			objGridContent1_OtherDetails.Children.Add(btnPrimaryHeatingEmitterType, 1, intRow);
			btnPrimaryHeatingEmitterTypeDefault = UserInterface.CreateButtonInline(RdSAP_994.PrimaryHeatingEmitterType_Default, true, 170);
			btnPrimaryHeatingEmitterTypeDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
			btnPrimaryHeatingEmitterTypeDefault.Capitals = "false";
			btnPrimaryHeatingEmitterTypeDefault.HorizontalOptions = LayoutOptions.End;
			btnPrimaryHeatingEmitterTypeDefault.Clicked += btnPrimaryHeatingEmitterTypeDefault_OnButtonClicked;
			objGridContent1_OtherDetails.Children.Add(btnPrimaryHeatingEmitterTypeDefault, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_OtherDetails.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblPumpAge = UserInterface.CreateLabelEx("Central Heating Pump Age :", true);
			objGridContent1_OtherDetails.Children.Add(lblPumpAge, 0, intRow);
			btnPumpAge = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
			btnPumpAge.Capitals = "false";
			btnPumpAge.Clicked += btnPumpAge_OnButtonClicked;
			objGridContent1_OtherDetails.Children.Add(btnPumpAge, 1, intRow);
			btnPumpAgeDefault = UserInterface.CreateButtonInline(RdSAP_994.PumpAge_Default, true, 170);
			btnPumpAgeDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
			btnPumpAgeDefault.Capitals = "false";
			btnPumpAgeDefault.HorizontalOptions = LayoutOptions.End;
			btnPumpAgeDefault.Clicked += btnPumpAgeDefault_OnButtonClicked;
			objGridContent1_OtherDetails.Children.Add(btnPumpAgeDefault, 1, intRow);

			intRow++;

			// The MCS certificate switch sits in the second fixed 44-point row (row 5). It has no
			// shading band, because shading goes on rows 2, 4 and 6 of this grid.
			lblMCSCertificatePresent = UserInterface.CreateLabelEx("Heat Pump - MCS Installation Certificate Present :", true);
			objGridContent1_OtherDetails.Children.Add(lblMCSCertificatePresent, 0, intRow);
			swMCSCertificatePresent = UserInterface.CreateSwitch();
			swMCSCertificatePresent.VerticalOptions = LayoutOptions.Center;
			swMCSCertificatePresent.Toggled += swMCSCertificatePresent_Toggled;
			objGridContent1_OtherDetails.Children.Add(swMCSCertificatePresent, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_OtherDetails.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblDesignFlowTemperature = UserInterface.CreateLabelEx("Design Flow Temperature of Heat Generator :", true);
			objGridContent1_OtherDetails.Children.Add(lblDesignFlowTemperature, 0, intRow);
			btnDesignFlowTemperature = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
			btnDesignFlowTemperature.Capitals = "false";
			btnDesignFlowTemperature.Clicked += btnDesignFlowTemperature_OnButtonClicked;
			objGridContent1_OtherDetails.Children.Add(btnDesignFlowTemperature, 1, intRow);
			btnDesignFlowTemperatureDefault = UserInterface.CreateButtonInline(RdSAP_994.DesignFlowTemperature_Default, true, 170);
			btnDesignFlowTemperatureDefault.BackgroundColor = UserInterface.objColorDralaVioDark;
			btnDesignFlowTemperatureDefault.Capitals = "false";
			btnDesignFlowTemperatureDefault.HorizontalOptions = LayoutOptions.End;
			btnDesignFlowTemperatureDefault.Clicked += btnDesignFlowTemperatureDefault_OnButtonClicked;
			objGridContent1_OtherDetails.Children.Add(btnDesignFlowTemperatureDefault, 1, intRow);

			// Design flow temperature is row 6. Adding 2 gives row 8, the 3-point separator row.
			intRow += 2;

			objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
			objGridContent1_OtherDetails.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

			#endregion

			#region Controls (Related Details) ... Grid : objGridContent1_RelatedDetails

			// This grid holds electricity meter type, the mains gas switch in a 44-point row, and
			// the number of open fireplaces. These are followed by the separator block.
			objGridContent1_RelatedDetails = new Grid()
			{
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
				}
			};
			objGridContent1_RelatedDetails.BackgroundColor = UserInterface.objColorGrid;
			objGridContent1_RelatedDetails.IsVisible = false;
			objGridContent1_RelatedDetails.RowSpacing = 5;
			objGridContent1_RelatedDetails.ColumnSpacing = 5;
			objGridContent1_RelatedDetails.Padding = new Thickness(0, 0, 0, 0);
			objGridContent1_RelatedDetails.Margin = new Thickness(10, 0, 10, 0);

			intRow = 0;

			lblSubTitle1_RelatedDetails = UserInterface.CreateLabelSubHeader("Related Details", true);
			objGridContent1_RelatedDetails.Children.Add(lblSubTitle1_RelatedDetails, 0, 2, intRow, intRow + 1);

			intRow++;

			lblMeterType = UserInterface.CreateLabelEx("Electricity Meter Type :", true);
			objGridContent1_RelatedDetails.Children.Add(lblMeterType, 0, intRow);
			btnMeterType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
			btnMeterType.Capitals = "false";
			btnMeterType.Clicked += btnMeterType_OnButtonClicked;
			objGridContent1_RelatedDetails.Children.Add(btnMeterType, 1, intRow);
			// Unlike the RdSAP default buttons, the meter type default has the literal text
			// "Unknown" and the lighter brand colour. It still sits in the shared cell at 170 wide
			// and is end-aligned.
			btnMeterTypeDefault = UserInterface.CreateButtonInline("Unknown", true, 170);
			btnMeterTypeDefault.BackgroundColor = UserInterface.objColorDralaVio;
			btnMeterTypeDefault.Capitals = "false";
			btnMeterTypeDefault.HorizontalOptions = LayoutOptions.End;
			btnMeterTypeDefault.Clicked += btnMeterTypeDefault_OnButtonClicked;
			objGridContent1_RelatedDetails.Children.Add(btnMeterTypeDefault, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent1_RelatedDetails.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblMainsGasAvailable = UserInterface.CreateLabelEx("Mains Gas Available :", true);
			objGridContent1_RelatedDetails.Children.Add(lblMainsGasAvailable, 0, intRow);
			swMainsGasAvailable = UserInterface.CreateSwitch();
			swMainsGasAvailable.VerticalOptions = LayoutOptions.Center;
			swMainsGasAvailable.Toggled += swMainsGasAvailable_Toggled;
			objGridContent1_RelatedDetails.Children.Add(swMainsGasAvailable, 1, intRow);

			intRow++;

			lblNoOfOpenChimneys = UserInterface.CreateLabelEx("Number of Open Fireplaces :", true);
			objGridContent1_RelatedDetails.Children.Add(lblNoOfOpenChimneys, 0, intRow);
			// The fireplace count starts at "0", like the other count buttons. The inline button
			// next to it offers "1 x Fireplace" through its own click handler.
			btnNoOfOpenChimneys = UserInterface.CreateButtonActionList("0", false, 200);
			btnNoOfOpenChimneys.Capitals = "false";
			btnNoOfOpenChimneys.Clicked += btnNoOfOpenChimneys_OnButtonClicked;
			objGridContent1_RelatedDetails.Children.Add(btnNoOfOpenChimneys, 1, intRow);
			btnNoOfOpenChimneysDefault = UserInterface.CreateButtonInline("1 x Fireplace", true, 170);
			btnNoOfOpenChimneysDefault.BackgroundColor = UserInterface.objColorDralaVio;
			btnNoOfOpenChimneysDefault.Capitals = "false";
			btnNoOfOpenChimneysDefault.HorizontalOptions = LayoutOptions.End;
			btnNoOfOpenChimneysDefault.Clicked += btnNoOfOpenChimneysDefault_OnButtonClicked;
			objGridContent1_RelatedDetails.Children.Add(btnNoOfOpenChimneysDefault, 1, intRow);

			// The fireplace row is row 3. Adding 2 gives row 5 for the separator.
			intRow += 2;

			objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
			objGridContent1_RelatedDetails.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

			#endregion

			#region FGHRS ... Grid : objGridContent2_FGHRS

			// The FGHRS grid has two blocks in one grid. Rows 0 to 6 cover the system and store,
			// with 44-point switch rows at 1 and 5 and a status row at 6. Rows 7 to 9 hold a
			// separator. Rows 10 to 15 cover the PV unit, with a 44-point switch row at 11. Rows
			// 16 to 18 hold the closing separator.
			objGridContent2_FGHRS = new Grid()
			{
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(44, GridUnitType.Absolute) },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
				}
			};
			objGridContent2_FGHRS.BackgroundColor = UserInterface.objColorGrid;
			// No IsVisible line is set here, so this grid is visible from the start. The bottom
			// margin of 10, which no other grid has, leaves space under the last grid of the
			// second stack.
			objGridContent2_FGHRS.RowSpacing = 5;
			objGridContent2_FGHRS.ColumnSpacing = 5;
			objGridContent2_FGHRS.Padding = new Thickness(0, 0, 0, 0);
			objGridContent2_FGHRS.Margin = new Thickness(10, 0, 10, 10);

			intRow = 0;

			lblSubTitle2_Main = UserInterface.CreateLabelSubHeader("Flue Gas Heat Recovery System", true);
			objGridContent2_FGHRS.Children.Add(lblSubTitle2_Main, 0, 2, intRow, intRow + 1);

			intRow++;

			lblFGHRSPresent = UserInterface.CreateLabelEx("System Present :", true);
			objGridContent2_FGHRS.Children.Add(lblFGHRSPresent, 0, intRow);
			swFGHRSPresent = UserInterface.CreateSwitch();
			swFGHRSPresent.VerticalOptions = LayoutOptions.Center;
			swFGHRSPresent.Toggled += swFGHRSPresent_Toggled;
			objGridContent2_FGHRS.Children.Add(swFGHRSPresent, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent2_FGHRS.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblFGHRSManufacturer = UserInterface.CreateLabelEx("Brand Name :", true);
			objGridContent2_FGHRS.Children.Add(lblFGHRSManufacturer, 0, intRow);
			btnFGHRSManufacturer = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnFGHRSManufacturer.Capitals = "false";
			btnFGHRSManufacturer.Clicked += btnFGHRSManufacturer_OnButtonClicked;
			objGridContent2_FGHRS.Children.Add(btnFGHRSManufacturer, 1, intRow);

			intRow++;

			lblFGHRSModel = UserInterface.CreateLabelEx("Model Name :", true);
			objGridContent2_FGHRS.Children.Add(lblFGHRSModel, 0, intRow);
			btnFGHRSModel = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnFGHRSModel.Capitals = "false";
			btnFGHRSModel.Clicked += btnFGHRSModel_OnButtonClicked;
			objGridContent2_FGHRS.Children.Add(btnFGHRSModel, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent2_FGHRS.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblFGHRSVersion = UserInterface.CreateLabelEx("Model Qualifier :", true);
			objGridContent2_FGHRS.Children.Add(lblFGHRSVersion, 0, intRow);
			btnFGHRSVersion = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnFGHRSVersion.Capitals = "false";
			btnFGHRSVersion.Clicked += btnFGHRSVersion_OnButtonClicked;
			objGridContent2_FGHRS.Children.Add(btnFGHRSVersion, 1, intRow);

			intRow++;

			lblFGHRSCloseCoupledStore = UserInterface.CreateLabelEx("Close-Coupled External Store Present :", true);
			objGridContent2_FGHRS.Children.Add(lblFGHRSCloseCoupledStore, 0, intRow);
			swFGHRSCloseCoupledStore = UserInterface.CreateSwitch();
			swFGHRSCloseCoupledStore.VerticalOptions = LayoutOptions.Center;
			swFGHRSCloseCoupledStore.Toggled += swFGHRSCloseCoupledStore_Toggled;
			objGridContent2_FGHRS.Children.Add(swFGHRSCloseCoupledStore, 1, intRow);

			intRow++;

			// The status row's shading uses the status background colour instead of the plain
			// shading. The note label spans both columns and starts hidden, while the shading box
			// in the same row is added without changing its visibility.
			objShading = UserInterface.CreateShading(UserInterface.objColorBgStatus);
			objGridContent2_FGHRS.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblFGHRSStatus = UserInterface.CreateLabelEx("NOTE : This Product is Currently Under Investigation", true);
			lblFGHRSStatus.TextColor = UserInterface.objColorFgStatus;
			lblFGHRSStatus.IsVisible = false;
			objGridContent2_FGHRS.Children.Add(lblFGHRSStatus, 0, 2, intRow, intRow + 1);

			// The status row is row 6. Adding 2 gives row 8, the 3-point separator between the
			// FGHRS block and the PV block.
			intRow += 2;

			objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
			objGridContent2_FGHRS.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

			// The counter moves on from the separator at row 8 past the 5-point spacer at row 9 to
			// row 10, where the PV sub-header starts the second block.
			intRow += 2;

			lblSubTitle2_FGHRSPVTitle = UserInterface.CreateLabelSubHeader("PV Unit (for Heating the Close-Coupled External Store)", true);
			objGridContent2_FGHRS.Children.Add(lblSubTitle2_FGHRSPVTitle, 0, 2, intRow, intRow + 1);

			intRow++;

			lblFGHRSPVPresent = UserInterface.CreateLabelEx("PV Unit Present :", true);
			objGridContent2_FGHRS.Children.Add(lblFGHRSPVPresent, 0, intRow);
			swFGHRSPVPresent = UserInterface.CreateSwitch();
			swFGHRSPVPresent.VerticalOptions = LayoutOptions.Center;
			swFGHRSPVPresent.Toggled += swFGHRSPVPresent_Toggled;
			objGridContent2_FGHRS.Children.Add(swFGHRSPVPresent, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent2_FGHRS.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblFGHRSPVPower = UserInterface.CreateLabelEx("PV Unit Power (kWp) :", true);
			objGridContent2_FGHRS.Children.Add(lblFGHRSPVPower, 0, intRow);
			// PV power is the only entry in the page created enabled. It is also the only one with
			// a Focused handler, so the user can type into it directly instead of picking from a
			// list.
			entFGHRSPVPower = UserInterface.CreateEntryNumeric();
			entFGHRSPVPower.Focused += entFGHRSPVPower_Focused;
			objGridContent2_FGHRS.Children.Add(entFGHRSPVPower, 1, intRow);

			intRow++;

			lblFGHRSPVAngle = UserInterface.CreateLabelEx("Angle :", true);
			objGridContent2_FGHRS.Children.Add(lblFGHRSPVAngle, 0, intRow);
			btnFGHRSPVAngle = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnFGHRSPVAngle.Capitals = "false";
			btnFGHRSPVAngle.Clicked += btnFGHRSPVAngle_OnButtonClicked;
			objGridContent2_FGHRS.Children.Add(btnFGHRSPVAngle, 1, intRow);

			intRow++;

			objShading = UserInterface.CreateShading();
			objGridContent2_FGHRS.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblFGHRSPVOrientation = UserInterface.CreateLabelEx("Orientation :", true);
			objGridContent2_FGHRS.Children.Add(lblFGHRSPVOrientation, 0, intRow);
			btnFGHRSPVOrientation = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnFGHRSPVOrientation.Capitals = "false";
			btnFGHRSPVOrientation.Clicked += btnFGHRSPVOrientation_OnButtonClicked;
			objGridContent2_FGHRS.Children.Add(btnFGHRSPVOrientation, 1, intRow);

			intRow++;

			lblFGHRSPVShading = UserInterface.CreateLabelEx("Shading :", true);
			objGridContent2_FGHRS.Children.Add(lblFGHRSPVShading, 0, intRow);
			btnFGHRSPVShading = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnFGHRSPVShading.Capitals = "false";
			btnFGHRSPVShading.Clicked += btnFGHRSPVShading_OnButtonClicked;
			objGridContent2_FGHRS.Children.Add(btnFGHRSPVShading, 1, intRow);

			// Shading is row 15. Adding 2 gives row 17, the 3-point row for the final separator.
			intRow += 2;

			objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator);
			objGridContent2_FGHRS.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

			#endregion

			// The order of this list sets the top-to-bottom order on screen. Hidden grids stay in
			// the stack but take no space, so showing or hiding a section moves only the grids
			// below it, not their order.
			objStackLayoutContent1 = new StackLayout()
			{
				Children =
				{
					objGridContent1_HeatingType, objGridContent1_SourcePCDF,
					objGridContent1_SH1, objGridContent1_SH2, objGridContent1_SH3, objGridContent1_SH4,
					objGridContent1_SourceSAP,
					objGridContent1_HeatingSystem2,
					objGridContent1_Controls,
					objGridContent1_TTZC,
					objGridContent1_WC,
					objGridContent1_OtherDetails,
					objGridContent1_RelatedDetails
				},
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill,
				BackgroundColor = UserInterface.objColorGrid
			};

			// The second content stack holds only the FGHRS grid. It is passed to
			// CreateDetailPage2 as a separate content area from the first stack.
			objStackLayoutContent2 = new StackLayout()
			{
				Children =
				{
					objGridContent2_FGHRS
				},
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill,
				BackgroundColor = UserInterface.objColorGrid
			};

			// All three layouts go by ref, so CreateDetailPage2 can replace the instance held in
			// any of the three fields. Assigning its result to Content replaces whatever
			// InitializeComponent set up.
			Content = UserInterface.EnergyMasterPage.CreateDetailPage2(ref objGridSubHeader, ref objStackLayoutContent1, ref objStackLayoutContent2);

			// GetData runs after Content is set and while bInitialized is still false, so all the
			// controls built above exist and are already in the page tree when values are loaded
			// into them.
			GetData();

			// The page counts as initialized only once GetData has returned. From here on, code
			// that checks the flag treats changes as happening on a loaded page.
			bInitialized = true;

			// SizeChanged is hooked only after building and loading finish, so size changes raised
			// during construction are not handled by Page_SizeChanged.
			this.SizeChanged += Page_SizeChanged;
			// This clears the busy state set at the start of the constructor, and it is the last
			// step of construction.
			base.IsBusy = false;

		}

		#endregion
	}
}
