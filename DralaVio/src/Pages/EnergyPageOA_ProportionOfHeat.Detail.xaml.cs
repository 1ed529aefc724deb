/*
 * Edits the heating details of one room in the OA entity. It shows a living-room temperature
 * switch and value, which every room shares, plus the room type, heat type and two heating systems
 * of the room picked by the master page's part index. The constructor builds a sub-header grid and
 * a content grid and hands both to the master page. GetData then loads the entity, resets
 * other-room slots beyond the recorded room count, and fills the buttons from enum texts. Popups
 * and default buttons change button text, and the Callback_ methods, ValidateData and the toggle
 * handler call SetData, which maps each text back to an enum and stores the entity. The
 * bInitialized flag keeps SetData and error removal idle while GetData is still filling controls.
 */
using System;
using Xamarin.Forms;

using DralaVio.Common;
using DralaVio.ViewModels;
using static DralaVio.ViewModels.PopupMenu;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Access.Entities;

namespace DralaVio.Pages
{
	/// <summary>
	/// Proportion Of Heat - Detail
	/// </summary>
	public partial class EnergyOA_Detail_ProportionOfHeat : ContentPage
	{
		private const string strClassName = "EnergyPageOA_ProportionOfHeat.Detail.xaml.cs";



		#region Variable(s)...

		/// <summary>
		/// True only after GetData has filled every control. While it is false, SetData writes
		/// nothing and RemoveError leaves label errors alone, so the callbacks that GetData runs
		/// during loading cannot store half-filled button texts.
		/// </summary>
		private bool bInitialized;
		/// <summary>
		/// Running row index, used only while the constructor places controls into the two grids.
		/// </summary>
		private int intRow; //temp

		private StackLayout objStackLayoutContent;
		private Grid objGridSubHeader;
		private Grid objGridContent;

		private Label lblSubTitle1;
		private LabelEx lblLivingRoomTemperatureKnown;
		private Switch swLivingRoomTemperatureKnown;

		public LabelEx lblLivingRoomTemperature;
		private ButtonEx btnLivingRoomTemperature;

		private Label lblSubTitle2;

		public LabelEx lblRoomType;
		private ButtonEx btnRoomType;
		private ButtonEx btnRoomTypeDefault;

		public LabelEx lblRoomHeatType;
		private ButtonEx btnRoomHeatType;
		private ButtonEx btnRoomHeatTypeDefault;

		public LabelEx lblRoomHeatingSystem;
		private ButtonEx btnRoomHeatingSystem;
		private ButtonEx btnRoomHeatingSystemDefault;

		public LabelEx lblRoomHeatingSystem2;
		private ButtonEx btnRoomHeatingSystem2;
		private ButtonEx btnRoomHeatingSystem2Default;

		private ButtonEx btnInsertHeatedRoom;

		/// <summary>
		/// Supplies NoOfRooms, which AdjustRooms uses to decide which other-room slots keep their
		/// data.
		/// </summary>
		private EntityRdSAPData_994_1 objEntityData1;
		/// <summary>
		/// Loaded by AdjustRooms. Its SecondaryHeatingType1 decides whether the insert button gives
		/// the living room a secondary heating system.
		/// </summary>
		private EntityRdSAPData_994_3 objEntityData3;
		/// <summary>
		/// The entity this page edits. GetData loads it, AdjustRooms and SetData change it in
		/// place, and SetDataOA stores it back through the module.
		/// </summary>
		private EntityOAData_992 objEntityOA;

		#endregion



		#region Constructor...

		/// <summary>
		/// Constructor
		/// </summary>
		public EnergyOA_Detail_ProportionOfHeat ()
		{
			objGridSubHeader = new Grid { IsVisible = false };

			InitializeComponent ();

			// IsBusy stays true for the whole build and first data load, and is cleared at the end
			// of the constructor.
			IsBusy = true;

			Padding = new Thickness(0, 0, 0, 0);



			//Sub Header Grid
			objGridSubHeader = new Grid {
				IsVisible = true,
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,

				RowDefinitions = { 
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },

					new RowDefinition { Height = new GridLength(5) },
				},

				ColumnDefinitions = { 
					new ColumnDefinition { Width = new GridLength (210) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
				},
			};

			objGridSubHeader.BackgroundColor = UserInterface.objColorGrid;

			objGridSubHeader.RowSpacing = 5;
			objGridSubHeader.ColumnSpacing = 5;

			objGridSubHeader.Padding = new Thickness(0, 0, 0, 0);
			objGridSubHeader.Margin = new Thickness(10, 5, 10, 0);

			// Sub-header rows: 0 is the title spanning both columns, 1 is the known switch, 2 is
			// the shaded temperature row, and 3 is a fixed 5-unit spacer. Column 0 is fixed at 210
			// for labels; column 1 takes the remaining width.
			intRow = 0;

			lblSubTitle1 = UserInterface.CreateLabelSubHeader("Living Room Temperature", true);
			objGridSubHeader.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1);
			intRow++;

			lblLivingRoomTemperatureKnown = UserInterface.CreateLabelEx("Living Room Temperature Known :", true);
			objGridSubHeader.Children.Add(lblLivingRoomTemperatureKnown, 0, intRow);

			swLivingRoomTemperatureKnown = UserInterface.CreateSwitch(false);
			swLivingRoomTemperatureKnown.VerticalOptions = LayoutOptions.Center;
			// GetData also calls this handler directly, so the enabled state of the temperature
			// row is applied even when IsToggled keeps its value.
			swLivingRoomTemperatureKnown.Toggled += swLivingRoomTemperatureKnown_Toggled;
			objGridSubHeader.Children.Add(swLivingRoomTemperatureKnown, 1, intRow);
			intRow++;

			// The shading is added to the row before the label and button, so it sits behind them
			// and marks this row off from its neighbours.
			BoxView objShading = UserInterface.CreateShading();
			objGridSubHeader.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblLivingRoomTemperature = UserInterface.CreateLabelEx("Living Room Temperature (°C) :", true);
			lblLivingRoomTemperature.HorizontalOptions = LayoutOptions.FillAndExpand;
			objGridSubHeader.Children.Add(lblLivingRoomTemperature, 0, intRow);

			// Starts as "(NOT RECORDED)", the marker text the callbacks compare against when
			// deciding whether a label's error can be cleared.
			btnLivingRoomTemperature = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
			btnLivingRoomTemperature.Capitals = "false";
			btnLivingRoomTemperature.Clicked += btnLivingRoomTemperature_OnButtonClicked;
			objGridSubHeader.Children.Add(btnLivingRoomTemperature, 1, intRow);



			//Content Grid
			objGridContent = new Grid {
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,

				RowDefinitions = { 
					new RowDefinition { Height = GridLength.Auto }, //0
					new RowDefinition { Height = GridLength.Auto }, //1
					new RowDefinition { Height = GridLength.Auto }, //2
					new RowDefinition { Height = GridLength.Auto }, //3
					new RowDefinition { Height = GridLength.Auto }, //4
					new RowDefinition { Height = new GridLength(5) }, //5
					new RowDefinition { Height = new GridLength(3) }, //6
					new RowDefinition { Height = new GridLength(5) }, //7
					new RowDefinition { Height = GridLength.Auto }, //8
					new RowDefinition { Height = new GridLength(5) }, //9
					new RowDefinition { Height = new GridLength(3) }, //10
					new RowDefinition { Height = new GridLength(5) }, //11
				},

				ColumnDefinitions = { 
					new ColumnDefinition { Width = new GridLength (210) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
				},
			};

			objGridContent.BackgroundColor = UserInterface.objColorGrid;

			objGridContent.RowSpacing = 5;
			objGridContent.ColumnSpacing = 5;

			objGridContent.Padding = new Thickness(0, 0, 0, 0);
			objGridContent.Margin = new Thickness(10, 0, 10, 10);

			// Content rows used: 0 title, 1 room type, 2 heat type (shaded), 3 system 1, 4 system
			// 2 (shaded). intRow then jumps by 2 each time, leaving 5 as a spacer, 6 the
			// separator, 8 the shaded insert button and 10 the last separator. Rows 7, 9 and 11
			// are 5-unit spacers.
			intRow = 0;

			lblSubTitle2 = UserInterface.CreateLabelSubHeader("Living Room - Heating System", true);
			objGridContent.Children.Add(lblSubTitle2, 0, 2, intRow, intRow + 1);
			intRow++;



			lblRoomType = UserInterface.CreateLabelEx("Habitable Room Type :", true);
			objGridContent.Children.Add(lblRoomType, 0, intRow);

			// The width of 470 only holds until the first SizeChanged event. Page_SizeChanged then
			// sets all four room-list buttons to 295 or 360.
			btnRoomType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470);
			btnRoomType.Capitals = "false";
			btnRoomType.Clicked += btnRoomType_OnButtonClicked;
			objGridContent.Children.Add(btnRoomType, 1, intRow);

			// Shares the cell with btnRoomType and is pushed to the end of the column. Its text,
			// built from the Bedroom enum value, is what the default click copies into
			// btnRoomType.
			btnRoomTypeDefault = UserInterface.CreateButtonInline(EnumExtender.GetEnumString(OA_RoomType.Bedroom), true, 170);
			btnRoomTypeDefault.BackgroundColor = UserInterface.objColorDralaVio;
			btnRoomTypeDefault.Capitals = "false";
			btnRoomTypeDefault.HorizontalOptions = LayoutOptions.End;
			btnRoomTypeDefault.Clicked += btnRoomTypeDefault_OnButtonClicked;
			objGridContent.Children.Add(btnRoomTypeDefault, 1, intRow);
			intRow++;


			objShading = UserInterface.CreateShading();
			objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblRoomHeatType = UserInterface.CreateLabelEx("Room Heat Type :", true);
			objGridContent.Children.Add(lblRoomHeatType, 0, intRow);

			btnRoomHeatType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
			btnRoomHeatType.Capitals = "false";
			btnRoomHeatType.Clicked += btnRoomHeatType_OnButtonClicked;
			objGridContent.Children.Add(btnRoomHeatType, 1, intRow);

			btnRoomHeatTypeDefault = UserInterface.CreateButtonInline(EnumExtender.GetEnumString(OA_RoomHeatType.FullyHeated), true, 170);
			btnRoomHeatTypeDefault.BackgroundColor = UserInterface.objColorDralaVio;
			btnRoomHeatTypeDefault.Capitals = "false";
			btnRoomHeatTypeDefault.HorizontalOptions = LayoutOptions.End;
			btnRoomHeatTypeDefault.Clicked += btnRoomHeatTypeDefault_OnButtonClicked;
			objGridContent.Children.Add(btnRoomHeatTypeDefault, 1, intRow);
			intRow++;



			lblRoomHeatingSystem = UserInterface.CreateLabelEx("Room Heating System (1) :", true);
			objGridContent.Children.Add(lblRoomHeatingSystem, 0, intRow);

			btnRoomHeatingSystem = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
			btnRoomHeatingSystem.Capitals = "false";
			btnRoomHeatingSystem.Clicked += btnRoomHeatingSystem_OnButtonClicked;
			objGridContent.Children.Add(btnRoomHeatingSystem, 1, intRow);

			// The system 1 default is built from Main1, while the system 2 default below is built
			// from NotApplicable.
			btnRoomHeatingSystemDefault = UserInterface.CreateButtonInline(EnumExtender.GetEnumString(OA_RoomHeatingSystem.Main1), true, 170);
			btnRoomHeatingSystemDefault.BackgroundColor = UserInterface.objColorDralaVio;
			btnRoomHeatingSystemDefault.Capitals = "false";
			btnRoomHeatingSystemDefault.HorizontalOptions = LayoutOptions.End;
			btnRoomHeatingSystemDefault.Clicked += btnRoomHeatingSystemDefault_OnButtonClicked;
			objGridContent.Children.Add(btnRoomHeatingSystemDefault, 1, intRow);
			intRow++;


			objShading = UserInterface.CreateShading();
			objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblRoomHeatingSystem2 = UserInterface.CreateLabelEx("Room Heating System (2) :", true);
			objGridContent.Children.Add(lblRoomHeatingSystem2, 0, intRow);

			btnRoomHeatingSystem2 = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 295);
			btnRoomHeatingSystem2.Capitals = "false";
			btnRoomHeatingSystem2.Clicked += btnRoomHeatingSystem2_OnButtonClicked;
			objGridContent.Children.Add(btnRoomHeatingSystem2, 1, intRow);

			btnRoomHeatingSystem2Default = UserInterface.CreateButtonInline(EnumExtender.GetEnumString(OA_RoomHeatingSystem.NotApplicable), true, 170);
			btnRoomHeatingSystem2Default.BackgroundColor = UserInterface.objColorDralaVio;
			btnRoomHeatingSystem2Default.Capitals = "false";
			btnRoomHeatingSystem2Default.HorizontalOptions = LayoutOptions.End;
			btnRoomHeatingSystem2Default.Clicked += btnRoomHeatingSystem2Default_OnButtonClicked;
			objGridContent.Children.Add(btnRoomHeatingSystem2Default, 1, intRow);
			// Skips a row so that row 5 stays an empty 5-unit spacer above the separator.
			intRow += 2;



			// Goes in row 6, whose fixed height of 3 matches the separator.
			BoxView objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
			objGridContent.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);
			intRow += 2;



			objShading = UserInterface.CreateShading();
			objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			// This initial text is for the living room; GetData rewrites it to match the room
			// being shown.
			btnInsertHeatedRoom = UserInterface.CreateButtonActionList("Insert Fully Heated <Living Room>", false, 315);
			btnInsertHeatedRoom.TextAlign = "";
			btnInsertHeatedRoom.BackgroundColor = UserInterface.objColorBgStatus;
			btnInsertHeatedRoom.Capitals = "false";
			btnInsertHeatedRoom.Clicked += btnInsertHeatedRoom_OnButtonClicked;
			// Spans both columns, so the button covers the whole row over its shading.
			objGridContent.Children.Add(btnInsertHeatedRoom, 0, 2, intRow, intRow + 1);		
			intRow += 2;



			objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
			objGridContent.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);



			objStackLayoutContent = new StackLayout { 
				Children = { 
					objGridContent
				},

				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill,
			};
			objStackLayoutContent.BackgroundColor = UserInterface.objColorGrid;


			// Both grids are passed by reference to the master page, and the view it returns
			// becomes this page's Content.
			Content = UserInterface.EnergyMasterPage.CreateDetailPage (
				ref objGridSubHeader,
				ref objStackLayoutContent,
				false);


			// GetData manages bInitialized itself and finishes with ValidateData, so the first
			// load also stores the values and runs validation once.
			bInitialized = false;
			GetData();
			bInitialized = true;

			// Button widths change only on SizeChanged, so the widths set at construction hold
			// until the first size event.
			SizeChanged += Page_SizeChanged;

			IsBusy = false;
		}

		#endregion



		#region Override(s)...

		/// <summary>
		/// OnAppearing_Execute
		/// </summary>
		public void OnAppearing_Execute()
		{
			// Lets outside code repeat the appearing step, which registers this page in
			// UserInterface, without the page being shown again.
			OnAppearing();
		}


		/// <summary>
		/// OnAppearing
		/// </summary>
		protected override void OnAppearing()
		{
			base.OnAppearing();
			// While the page is visible, UserInterface holds it as
			// EnergyOADetailPage_ProportionOfHeat; OnDisappearing clears this reference.
			UserInterface.EnergyOADetailPage_ProportionOfHeat = this;
		}


		/// <summary>
		/// OnDisappearing
		/// </summary>
		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			// Stores the values of the room being edited before the reference is cleared, provided
			// loading has finished.
			SetData();
			UserInterface.EnergyOADetailPage_ProportionOfHeat = null;
			GC.Collect();
		}

		#endregion



		#region Method(s)...

		/// <summary>
		/// EnableControls
		/// </summary>
		protected void EnableControls(bool bEnabled)
		{
		}


		/// <summary>
		/// GetData
		/// </summary>
		public void GetData()
		{
			// Clearing the flag first keeps the callbacks and the toggle call below from storing
			// values or clearing errors while the controls are only partly filled.
			bInitialized = false;
			UserInterface.Module_RdSAP_994.GetDataOA(ref objEntityOA);

			// Index 1 is the living room and 2 onward are other rooms. intRoom2 is the other-room
			// number shown in the title, so intRoom 4 gives "Other Room (3) - Heating System".
			int intRoom = UserInterface.EnergyMasterPage.intPartIndex_OA_ProportionOfHeat;
			int intRoom2 = intRoom - 1; //Numbering refers to 'Rooms' after 'Living Room' which is part '0'


			string strRoomType;
			string strRoomHeatType;
			string strRoomHeatingSystem;
			string strRoomHeatingSystem2;




			// Display text of the LivingRoom value, used below both to show the living room and to
			// spot it in btnRoomType.
			string strLivingRoom = RdSAP_994.GetEnumText_OA_RoomType(OA_RoomType.LivingRoom); //Living Room



			// Must run before the switch below, so other-room slots beyond the recorded room count
			// are already reset when they are read into the buttons. It also loads objEntityData1
			// and objEntityData3.
			AdjustRooms();



			// Index 1 gives the living-room title and 25 gives "Other Remaining Rooms". Any other
			// index gives a numbered title, for example 2 gives "Other Room (1) - Heating System".
			if (intRoom == 1) //Living Room
				lblSubTitle2.Text = "Living Room - Heating System";
			else if (intRoom == 25) //Other Remaining Rooms
				lblSubTitle2.Text = "Other Remaining Rooms";
			else
				lblSubTitle2.Text = "Other Room (" + intRoom2 + ") - Heating System";



			// Keeps the button text in line with the room type btnInsertHeatedRoom_OnButtonClicked
			// will set: Living Room for index 1, Dining Room for 2, Bedroom for every other index.
			if (intRoom == 1) //Living Room
				btnInsertHeatedRoom.Text = "Insert Fully Heated <Living Room>";
			else if (intRoom == 2) //Dining Room
				btnInsertHeatedRoom.Text = "Insert Fully Heated <Dining Room>";
			else
				btnInsertHeatedRoom.Text = "Insert Fully Heated <Bedroom>";


			// For the living room, the type and heat-type buttons and their defaults are disabled,
			// so these two values cannot be changed on this page. Other rooms turn them back on.
			if (intRoom == 1) //Living Room
			{
				lblRoomType.IsEnabled = false;
				btnRoomType.IsEnabled = false;
				btnRoomType.Text = strLivingRoom;
				btnRoomTypeDefault.IsEnabled = false;

				lblRoomHeatType.IsEnabled = false;
				btnRoomHeatType.IsEnabled = false;
				btnRoomHeatTypeDefault.IsEnabled = false;
			}
			else
			{
				lblRoomType.IsEnabled = true;
				btnRoomType.IsEnabled = true;
				if (btnRoomType.Text == strLivingRoom) btnRoomType.Text = "(NOT RECORDED)"; //Convert it, if user swap from living to other room
				btnRoomTypeDefault.IsEnabled = true;

				lblRoomHeatType.IsEnabled = true;
				btnRoomHeatType.IsEnabled = true;
				btnRoomHeatTypeDefault.IsEnabled = true;
			}


			// Index 1 reads the LivingRoom fields, and 2 to 11 read OtherRoom1 to OtherRoom10
			// (index minus one). Every other index, 25 included, falls to default and reads
			// OtherRoom11. SetData uses the same mapping, so a load and a save reach the same
			// fields.
			switch (intRoom)
			{
				case 1: //Living Room
					strRoomType = RdSAP_994.GetEnumText_OA_RoomType(objEntityOA.LivingRoomType);
					strRoomHeatType = RdSAP_994.GetEnumText_OA_RoomHeatType(objEntityOA.LivingRoomHeatType);
					strRoomHeatingSystem = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.LivingRoomHeatingSystem);
					strRoomHeatingSystem2 = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.LivingRoomHeatingSystem2);
					break;


				case 2: //Other Room 1
					strRoomType = RdSAP_994.GetEnumText_OA_RoomType(objEntityOA.OtherRoom1Type);
					strRoomHeatType = RdSAP_994.GetEnumText_OA_RoomHeatType(objEntityOA.OtherRoom1HeatType);
					strRoomHeatingSystem = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom1HeatingSystem);
					strRoomHeatingSystem2 = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom1HeatingSystem2);
					break;


				case 3: //Other Room 2
					strRoomType = RdSAP_994.GetEnumText_OA_RoomType(objEntityOA.OtherRoom2Type);
					strRoomHeatType = RdSAP_994.GetEnumText_OA_RoomHeatType(objEntityOA.OtherRoom2HeatType);
					strRoomHeatingSystem = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom2HeatingSystem);
					strRoomHeatingSystem2 = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom2HeatingSystem2);
					break;


				case 4: //Other Room 3
					strRoomType = RdSAP_994.GetEnumText_OA_RoomType(objEntityOA.OtherRoom3Type);
					strRoomHeatType = RdSAP_994.GetEnumText_OA_RoomHeatType(objEntityOA.OtherRoom3HeatType);
					strRoomHeatingSystem = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom3HeatingSystem);
					strRoomHeatingSystem2 = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom3HeatingSystem2);
					break;


				case 5: //Other Room 4
					strRoomType = RdSAP_994.GetEnumText_OA_RoomType(objEntityOA.OtherRoom4Type);
					strRoomHeatType = RdSAP_994.GetEnumText_OA_RoomHeatType(objEntityOA.OtherRoom4HeatType);
					strRoomHeatingSystem = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom4HeatingSystem);
					strRoomHeatingSystem2 = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom4HeatingSystem2);
					break;


				case 6: //Other Room 5
					strRoomType = RdSAP_994.GetEnumText_OA_RoomType(objEntityOA.OtherRoom5Type);
					strRoomHeatType = RdSAP_994.GetEnumText_OA_RoomHeatType(objEntityOA.OtherRoom5HeatType);
					strRoomHeatingSystem = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom5HeatingSystem);
					strRoomHeatingSystem2 = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom5HeatingSystem2);
					break;


				case 7: //Other Room 6
					strRoomType = RdSAP_994.GetEnumText_OA_RoomType(objEntityOA.OtherRoom6Type);
					strRoomHeatType = RdSAP_994.GetEnumText_OA_RoomHeatType(objEntityOA.OtherRoom6HeatType);
					strRoomHeatingSystem = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom6HeatingSystem);
					strRoomHeatingSystem2 = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom6HeatingSystem2);
					break;


				case 8: //Other Room 7
					strRoomType = RdSAP_994.GetEnumText_OA_RoomType(objEntityOA.OtherRoom7Type);
					strRoomHeatType = RdSAP_994.GetEnumText_OA_RoomHeatType(objEntityOA.OtherRoom7HeatType);
					strRoomHeatingSystem = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom7HeatingSystem);
					strRoomHeatingSystem2 = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom7HeatingSystem2);
					break;


				case 9: //Other Room 8
					strRoomType = RdSAP_994.GetEnumText_OA_RoomType(objEntityOA.OtherRoom8Type);
					strRoomHeatType = RdSAP_994.GetEnumText_OA_RoomHeatType(objEntityOA.OtherRoom8HeatType);
					strRoomHeatingSystem = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom8HeatingSystem);
					strRoomHeatingSystem2 = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom8HeatingSystem2);
					break;


				case 10: //Other Room 9
					strRoomType = RdSAP_994.GetEnumText_OA_RoomType(objEntityOA.OtherRoom9Type);
					strRoomHeatType = RdSAP_994.GetEnumText_OA_RoomHeatType(objEntityOA.OtherRoom9HeatType);
					strRoomHeatingSystem = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom9HeatingSystem);
					strRoomHeatingSystem2 = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom9HeatingSystem2);
					break;


				case 11: //Other Room 10
					strRoomType = RdSAP_994.GetEnumText_OA_RoomType(objEntityOA.OtherRoom10Type);
					strRoomHeatType = RdSAP_994.GetEnumText_OA_RoomHeatType(objEntityOA.OtherRoom10HeatType);
					strRoomHeatingSystem = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom10HeatingSystem);
					strRoomHeatingSystem2 = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom10HeatingSystem2);
					break;


				default: //Other Room 11
					strRoomType = RdSAP_994.GetEnumText_OA_RoomType(objEntityOA.OtherRoom11Type);
					strRoomHeatType = RdSAP_994.GetEnumText_OA_RoomHeatType(objEntityOA.OtherRoom11HeatType);
					strRoomHeatingSystem = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom11HeatingSystem);
					strRoomHeatingSystem2 = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(objEntityOA.OtherRoom11HeatingSystem2);
					break;
			}




			// The temperature fields are shared and do not depend on the room index, so every room
			// shown loads and stores the same two values.
			swLivingRoomTemperatureKnown.IsToggled = objEntityOA.LivingRoomTemperatureKnown;
			btnLivingRoomTemperature.Text = objEntityOA.LivingRoomTemperature.ToString();
			// Called directly to apply the switch state. When the switch is off, this replaces the
			// loaded temperature text with 21. The handler does not read the sender or the
			// arguments.
			swLivingRoomTemperatureKnown_Toggled(new object(), new ToggledEventArgs(false));


			// Each text is set and then its callback runs. With bInitialized false, the callbacks'
			// SetData and RemoveError do nothing, so only enabled states and any texts they force
			// take effect.
			btnRoomType.Text = strRoomType;
			Callback_OA_RoomType();


			btnRoomHeatType.Text = strRoomHeatType;
			Callback_OA_RoomHeatType();


			// Set after the heat-type callback, so the stored system texts replace any "Not
			// Applicable" that callback forced, while the enabled state it chose stays.
			btnRoomHeatingSystem.Text = strRoomHeatingSystem;
			Callback_OA_RoomHeatingSystem();


			btnRoomHeatingSystem2.Text = strRoomHeatingSystem2;
			Callback_OA_RoomHeatingSystem2();


			// Raised before ValidateData, so the SetData inside it stores the loaded values
			// together with any slot resets AdjustRooms made.
			bInitialized = true;
			ValidateData();
		}


		/// <summary>
		/// SetData
		/// </summary>
		public void SetData()
		{
			// Does nothing until GetData has finished, so the entity is never filled from buttons
			// that have not been loaded yet.
			if (bInitialized)
			{
				int intRoom = UserInterface.EnergyMasterPage.intPartIndex_OA_ProportionOfHeat;


				// Values are read from the button texts and turned back into enums by the
				// RdSAP_994 GetEnumValue helpers, so what is stored depends on the exact text,
				// such as "(NOT RECORDED)" or "Not Applicable".
				string strRoomType = btnRoomType.Text;
				string strRoomHeatType = btnRoomHeatType.Text;
				string strRoomHeatingSystem = btnRoomHeatingSystem.Text;
				string strRoomHeatingSystem2 = btnRoomHeatingSystem2.Text;


				objEntityOA.LivingRoomTemperatureKnown = swLivingRoomTemperatureKnown.IsToggled;
				// The temperature text is parsed to an integer. With the switch off the text is
				// "21", so 21 is stored.
				objEntityOA.LivingRoomTemperature = General.StringToInt(btnLivingRoomTemperature.Text);


				// Same index-to-field mapping as GetData: 1 is the living room, 2 to 11 are
				// OtherRoom1 to OtherRoom10, and anything else is OtherRoom11.
				switch (intRoom)
				{
					case 1: //Living Room
						objEntityOA.LivingRoomType = RdSAP_994.GetEnumValue_OA_RoomType(strRoomType);
						objEntityOA.LivingRoomHeatType = RdSAP_994.GetEnumValue_OA_RoomHeatType(strRoomHeatType);
						objEntityOA.LivingRoomHeatingSystem = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem);
						objEntityOA.LivingRoomHeatingSystem2 = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem2);
						break;

					case 2: //Other Room 1
						objEntityOA.OtherRoom1Type = RdSAP_994.GetEnumValue_OA_RoomType(strRoomType);
						objEntityOA.OtherRoom1HeatType = RdSAP_994.GetEnumValue_OA_RoomHeatType(strRoomHeatType);
						objEntityOA.OtherRoom1HeatingSystem = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem);
						objEntityOA.OtherRoom1HeatingSystem2 = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem2);
						break;

					case 3: //Other Room 2
						objEntityOA.OtherRoom2Type = RdSAP_994.GetEnumValue_OA_RoomType(strRoomType);
						objEntityOA.OtherRoom2HeatType = RdSAP_994.GetEnumValue_OA_RoomHeatType(strRoomHeatType);
						objEntityOA.OtherRoom2HeatingSystem = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem);
						objEntityOA.OtherRoom2HeatingSystem2 = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem2);
						break;

					case 4: //Other Room 3
						objEntityOA.OtherRoom3Type = RdSAP_994.GetEnumValue_OA_RoomType(strRoomType);
						objEntityOA.OtherRoom3HeatType = RdSAP_994.GetEnumValue_OA_RoomHeatType(strRoomHeatType);
						objEntityOA.OtherRoom3HeatingSystem = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem);
						objEntityOA.OtherRoom3HeatingSystem2 = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem2);
						break;

					case 5: //Other Room 4
						objEntityOA.OtherRoom4Type = RdSAP_994.GetEnumValue_OA_RoomType(strRoomType);
						objEntityOA.OtherRoom4HeatType = RdSAP_994.GetEnumValue_OA_RoomHeatType(strRoomHeatType);
						objEntityOA.OtherRoom4HeatingSystem = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem);
						objEntityOA.OtherRoom4HeatingSystem2 = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem2);
						break;

					case 6: //Other Room 5
						objEntityOA.OtherRoom5Type = RdSAP_994.GetEnumValue_OA_RoomType(strRoomType);
						objEntityOA.OtherRoom5HeatType = RdSAP_994.GetEnumValue_OA_RoomHeatType(strRoomHeatType);
						objEntityOA.OtherRoom5HeatingSystem = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem);
						objEntityOA.OtherRoom5HeatingSystem2 = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem2);
						break;

					case 7: //Other Room 6
						objEntityOA.OtherRoom6Type = RdSAP_994.GetEnumValue_OA_RoomType(strRoomType);
						objEntityOA.OtherRoom6HeatType = RdSAP_994.GetEnumValue_OA_RoomHeatType(strRoomHeatType);
						objEntityOA.OtherRoom6HeatingSystem = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem);
						objEntityOA.OtherRoom6HeatingSystem2 = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem2);
						break;

					case 8: //Other Room 7
						objEntityOA.OtherRoom7Type = RdSAP_994.GetEnumValue_OA_RoomType(strRoomType);
						objEntityOA.OtherRoom7HeatType = RdSAP_994.GetEnumValue_OA_RoomHeatType(strRoomHeatType);
						objEntityOA.OtherRoom7HeatingSystem = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem);
						objEntityOA.OtherRoom7HeatingSystem2 = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem2);
						break;

					case 9: //Other Room 8
						objEntityOA.OtherRoom8Type = RdSAP_994.GetEnumValue_OA_RoomType(strRoomType);
						objEntityOA.OtherRoom8HeatType = RdSAP_994.GetEnumValue_OA_RoomHeatType(strRoomHeatType);
						objEntityOA.OtherRoom8HeatingSystem = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem);
						objEntityOA.OtherRoom8HeatingSystem2 = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem2);
						break;

					case 10: //Other Room 9
						objEntityOA.OtherRoom9Type = RdSAP_994.GetEnumValue_OA_RoomType(strRoomType);
						objEntityOA.OtherRoom9HeatType = RdSAP_994.GetEnumValue_OA_RoomHeatType(strRoomHeatType);
						objEntityOA.OtherRoom9HeatingSystem = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem);
						objEntityOA.OtherRoom9HeatingSystem2 = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem2);
						break;

					case 11: //Other Room 10
						objEntityOA.OtherRoom10Type = RdSAP_994.GetEnumValue_OA_RoomType(strRoomType);
						objEntityOA.OtherRoom10HeatType = RdSAP_994.GetEnumValue_OA_RoomHeatType(strRoomHeatType);
						objEntityOA.OtherRoom10HeatingSystem = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem);
						objEntityOA.OtherRoom10HeatingSystem2 = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem2);
						break;

					default: //Other Room 11
						objEntityOA.OtherRoom11Type = RdSAP_994.GetEnumValue_OA_RoomType(strRoomType);
						objEntityOA.OtherRoom11HeatType = RdSAP_994.GetEnumValue_OA_RoomHeatType(strRoomHeatType);
						objEntityOA.OtherRoom11HeatingSystem = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem);
						objEntityOA.OtherRoom11HeatingSystem2 = RdSAP_994.GetEnumValue_OA_RoomHeatingSystem(strRoomHeatingSystem2);
						break;
				}


				// Stores the whole entity through the module once the temperature and room fields
				// are set.
				UserInterface.Module_RdSAP_994.SetDataOA(ref objEntityOA);
			}
		}


		/// <summary>
		/// Resets every other-room slot beyond the recorded count: type and heat type become
		/// NotRecorded, and both systems become NotApplicable. The living room counts as one room,
		/// so there are NoOfRooms minus one other rooms, never below zero. For example, NoOfRooms 4
		/// gives 3 other rooms, so OtherRoom1 to 3 keep their data and OtherRoom4 to 24 are reset.
		/// NoOfRooms 0 or 1 resets all 24 slots. The changes live only in objEntityOA until SetData
		/// stores it.
		/// </summary>
		protected void AdjustRooms()
		{
			// Both entities are reloaded on every GetData. Data3 is not used here but is read
			// later by the insert button.
			UserInterface.Module_RdSAP_994.GetData1(ref objEntityData1);
			UserInterface.Module_RdSAP_994.GetData3(ref objEntityData3);


			short nNoOfRooms = objEntityData1.NoOfRooms;
			// Math.Max keeps the count at zero when NoOfRooms is 0 or less. The result is at most
			// NoOfRooms minus one, so it fits back into a short.
			short nNoOfOtherRooms = (short)Math.Max(0, nNoOfRooms - 1);


			// Slot k is reset when the other-room count is k - 1 or less, that is, when k is above
			// the count. Each block below follows this pattern up to OtherRoom24.
			if (nNoOfOtherRooms <= 0)
			{
				objEntityOA.OtherRoom1Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom1HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom1HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom1HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 1)
			{
				objEntityOA.OtherRoom2Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom2HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom2HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom2HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 2)
			{
				objEntityOA.OtherRoom3Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom3HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom3HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom3HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 3)
			{
				objEntityOA.OtherRoom4Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom4HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom4HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom4HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 4)
			{
				objEntityOA.OtherRoom5Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom5HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom5HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom5HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 5)
			{
				objEntityOA.OtherRoom6Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom6HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom6HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom6HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 6)
			{
				objEntityOA.OtherRoom7Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom7HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom7HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom7HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 7)
			{
				objEntityOA.OtherRoom8Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom8HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom8HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom8HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 8)
			{
				objEntityOA.OtherRoom9Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom9HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom9HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom9HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 9)
			{
				objEntityOA.OtherRoom10Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom10HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom10HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom10HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 10)
			{
				objEntityOA.OtherRoom11Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom11HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom11HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom11HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			// Slots 12 to 24 are reset here as well, though GetData and SetData read and write
			// only up to OtherRoom11.
			if (nNoOfOtherRooms <= 11)
			{
				objEntityOA.OtherRoom12Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom12HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom12HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom12HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 12)
			{
				objEntityOA.OtherRoom13Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom13HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom13HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom13HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 13)
			{
				objEntityOA.OtherRoom14Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom14HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom14HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom14HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 14)
			{
				objEntityOA.OtherRoom15Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom15HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom15HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom15HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 15)
			{
				objEntityOA.OtherRoom16Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom16HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom16HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom16HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 16)
			{
				objEntityOA.OtherRoom17Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom17HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom17HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom17HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 17)
			{
				objEntityOA.OtherRoom18Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom18HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom18HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom18HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 18)
			{
				objEntityOA.OtherRoom19Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom19HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom19HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom19HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 19)
			{
				objEntityOA.OtherRoom20Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom20HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom20HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom20HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 20)
			{
				objEntityOA.OtherRoom21Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom21HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom21HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom21HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 21)
			{
				objEntityOA.OtherRoom22Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom22HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom22HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom22HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 22)
			{
				objEntityOA.OtherRoom23Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom23HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom23HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom23HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}

			if (nNoOfOtherRooms <= 23)
			{
				objEntityOA.OtherRoom24Type = OA_RoomType.NotRecorded;
				objEntityOA.OtherRoom24HeatType = OA_RoomHeatType.NotRecorded;
				objEntityOA.OtherRoom24HeatingSystem = OA_RoomHeatingSystem.NotApplicable;
				objEntityOA.OtherRoom24HeatingSystem2 = OA_RoomHeatingSystem.NotApplicable;
			}
		}


		/// <summary>
		/// ValidateData
		/// </summary>
		protected void ValidateData()
		{
			// Before loading has finished this does nothing, so neither storing nor validation
			// runs.
			if (bInitialized)
			{
				// Stores first, so the master page validates the values just taken from the
				// buttons.
				SetData();
				UserInterface.EnergyMasterPage.ValidateData(41, false, true);
			}
		}


		/// <summary>
		/// Clears the error mark on a label through UserInterface, but only once bInitialized is
		/// true. The label is passed by reference, matching the UserInterface call.
		/// </summary>
		protected void RemoveError(ref LabelEx lbl)
		{
			if (bInitialized) 
				UserInterface.LabelEx_RemoveError(ref lbl);
		}

		#endregion



		#region Event(s)...

		/// <summary>
		/// Page_SizeChanged
		/// </summary>
		private void Page_SizeChanged(object sender, EventArgs e)
		{
			double dblWidth;

			// Landscape uses 295 and portrait uses 360. Only the four room-list buttons are
			// resized; the temperature button keeps the width it was created with.
			if (UserInterface.IsOrientationLandscape())
				dblWidth = 295;
			else
				dblWidth = 360;

			btnRoomType.WidthRequest = dblWidth;
			btnRoomHeatType.WidthRequest = dblWidth;
			btnRoomHeatingSystem.WidthRequest = dblWidth;
			btnRoomHeatingSystem2.WidthRequest = dblWidth;
		}


		/// <summary>
		/// LargeText_Clicked
		/// </summary>
		public void LargeText_Clicked(bool bLargeText)
		{
			double dblFontSize;
			double dblFontSizeSmall;
			int intControlSize;

			// Large text uses size 18 with a control height of 46; normal text uses 14 with 38. In
			// each mode the two font sizes are the same value.
			if (bLargeText)
			{
				dblFontSize = 18;
				dblFontSizeSmall = 18;
				intControlSize = 46;
			}
			else
			{
				dblFontSize = 14;
				dblFontSizeSmall = 14;
				intControlSize = 38;
			}


			lblSubTitle1.FontSize = dblFontSize;

			lblLivingRoomTemperatureKnown.FontSize = dblFontSize;
			lblLivingRoomTemperature.FontSize = dblFontSize;
			btnLivingRoomTemperature.FontSize = dblFontSizeSmall;


			lblSubTitle2.FontSize = dblFontSize;

			lblRoomType.FontSize = dblFontSize;
			btnRoomType.FontSize = dblFontSizeSmall;
			btnRoomTypeDefault.FontSize = dblFontSizeSmall;

			lblRoomHeatType.FontSize = dblFontSize;
			btnRoomHeatType.FontSize = dblFontSizeSmall;
			btnRoomHeatTypeDefault.FontSize = dblFontSizeSmall;

			lblRoomHeatingSystem.FontSize = dblFontSize;
			btnRoomHeatingSystem.FontSize = dblFontSizeSmall;
			btnRoomHeatingSystemDefault.FontSize = dblFontSizeSmall;

			lblRoomHeatingSystem2.FontSize = dblFontSize;
			btnRoomHeatingSystem2.FontSize = dblFontSizeSmall;
			btnRoomHeatingSystem2Default.FontSize = dblFontSizeSmall;


			// Heights are set only on buttons; labels and the switch keep their own sizing.
			btnLivingRoomTemperature.HeightRequest = intControlSize;

			btnRoomType.HeightRequest = intControlSize;
			btnRoomTypeDefault.HeightRequest = intControlSize;

			btnRoomHeatType.HeightRequest = intControlSize;
			btnRoomHeatTypeDefault.HeightRequest = intControlSize;

			btnRoomHeatingSystem.HeightRequest = intControlSize;
			btnRoomHeatingSystemDefault.HeightRequest = intControlSize;

			btnRoomHeatingSystem2.HeightRequest = intControlSize;
			btnRoomHeatingSystem2Default.HeightRequest = intControlSize;
		}


		/// <summary>
		/// swLivingRoomTemperatureKnown_Toggled
		/// </summary>
		protected void swLivingRoomTemperatureKnown_Toggled(object sender, ToggledEventArgs e)
		{
			// On makes the temperature row editable. Off disables it and resets the text to 21, so
			// SetData stores 21 whenever the temperature is not known.
			if (swLivingRoomTemperatureKnown.IsToggled)
			{
				lblLivingRoomTemperature.IsEnabled = true;
				btnLivingRoomTemperature.IsEnabled = true;
			}
			else
			{
				lblLivingRoomTemperature.IsEnabled = false;
				btnLivingRoomTemperature.IsEnabled = false;
				btnLivingRoomTemperature.Text = 21.ToString();
			}

			// Stores the switch and temperature at once. During GetData this call does nothing
			// because bInitialized is false.
			SetData();
		}


		protected void btnLivingRoomTemperature_OnButtonClicked(object sender, EventArgs e)
		{
			// The button is passed by reference with its popup type.
			// Callback_OA_LivingRoomTemperature stores the text and clears the label's error when
			// it runs.
			UserInterface.EnergyMasterPage.ShowPopup_Menu(
				PopupType.OA_LivingRoomTemperature, 
				ref btnLivingRoomTemperature, 
				"Living Room Temperature (°C)",
				PopupWidth.Normal,
				false);
		}


		//btnRoomType
		/// <summary>
		/// btnRoomType_OnButtonClicked
		/// </summary>
		protected void btnRoomType_OnButtonClicked(object sender, EventArgs e)
		{
			// Opens the room-type list for btnRoomType; Callback_OA_RoomType stores the choice
			// when it runs.
			UserInterface.EnergyMasterPage.ShowPopup_Menu(
				PopupType.OA_RoomType, 
				ref btnRoomType, 
				"Habitable Room Type",
				PopupWidth.Normal,
				false);
		}


		//btnRoomTypeDefault
		/// <summary>
		/// btnRoomTypeDefault_OnButtonClicked
		/// </summary>
		protected void btnRoomTypeDefault_OnButtonClicked(object sender, EventArgs e)
		{
			// Copies the default text into the list button. ValidateData then stores and
			// revalidates, and the label's error is cleared afterwards.
			btnRoomType.Text = btnRoomTypeDefault.Text;
			ValidateData();
			RemoveError(ref lblRoomType);
		}


		//btnRoomHeatType
		/// <summary>
		/// btnRoomHeatType_OnButtonClicked
		/// </summary>
		protected void btnRoomHeatType_OnButtonClicked(object sender, EventArgs e)
		{
			// Opens the heat-type list; Callback_OA_RoomHeatType applies its effect on the two
			// system rows.
			UserInterface.EnergyMasterPage.ShowPopup_Menu(
				PopupType.OA_RoomHeatType, 
				ref btnRoomHeatType, 
				"Room Heat Type",
				PopupWidth.Normal,
				false);
		}


		//btnRoomHeatTypeDefault
		/// <summary>
		/// btnRoomHeatTypeDefault_OnButtonClicked
		/// </summary>
		protected void btnRoomHeatTypeDefault_OnButtonClicked(object sender, EventArgs e)
		{
			// Sets the heat type from its default.
			btnRoomHeatType.Text = btnRoomHeatTypeDefault.Text;
			ValidateData();
			RemoveError(ref lblRoomHeatType);
			// Unlike the other default handlers, this one also runs the heat-type callback,
			// because a heat-type change enables or disables both system rows and may force their
			// texts.
			Callback_OA_RoomHeatType();
		}


		//btnRoomHeatingSystem
		/// <summary>
		/// btnRoomHeatingSystem_OnButtonClicked
		/// </summary>
		protected void btnRoomHeatingSystem_OnButtonClicked(object sender, EventArgs e)
		{
			// Opens the system 1 list for btnRoomHeatingSystem.
			UserInterface.EnergyMasterPage.ShowPopup_Menu(
				PopupType.OA_RoomHeatingSystem, 
				ref btnRoomHeatingSystem, 
				"Room Heating System (1)",
				PopupWidth.Normal,
				false);
		}


		//btnRoomHeatingSystemDefault
		/// <summary>
		/// btnRoomHeatingSystemDefault_OnButtonClicked
		/// </summary>
		protected void btnRoomHeatingSystemDefault_OnButtonClicked(object sender, EventArgs e)
		{
			// Copies the Main1 default text, then stores, revalidates and clears the label error.
			btnRoomHeatingSystem.Text = btnRoomHeatingSystemDefault.Text;
			ValidateData();
			RemoveError(ref lblRoomHeatingSystem);
		}


		//btnRoomHeatingSystem2
		/// <summary>
		/// btnRoomHeatingSystem2_OnButtonClicked
		/// </summary>
		protected void btnRoomHeatingSystem2_OnButtonClicked(object sender, EventArgs e)
		{
			// Uses its own popup type, separate from system 1, for the second system.
			UserInterface.EnergyMasterPage.ShowPopup_Menu(
				PopupType.OA_RoomHeatingSystem2, 
				ref btnRoomHeatingSystem2, 
				"Room Heating System (2)",
				PopupWidth.Normal,
				false);
		}


		//btnRoomHeatingSystem2Default
		/// <summary>
		/// btnRoomHeatingSystem2Default_OnButtonClicked
		/// </summary>
		protected void btnRoomHeatingSystem2Default_OnButtonClicked(object sender, EventArgs e)
		{
			// Copies the NotApplicable default text, then stores, revalidates and clears the label
			// error.
			btnRoomHeatingSystem2.Text = btnRoomHeatingSystem2Default.Text;
			ValidateData();
			RemoveError(ref lblRoomHeatingSystem2);
		}


		/// <summary>
		/// btnInsertHeatedRoom_OnButtonClicked
		/// </summary>
		protected void btnInsertHeatedRoom_OnButtonClicked(object sender, EventArgs e)
		{
			// Uses the same index rule as the insert button text: 1 gives LivingRoom, 2 gives
			// DiningRoom, and any other index gives Bedroom.
			int intRoom = UserInterface.EnergyMasterPage.intPartIndex_OA_ProportionOfHeat;


			OA_RoomType enumRoomType;


			if (intRoom == 1) //Living Room
				enumRoomType = OA_RoomType.LivingRoom;
			else if (intRoom == 2) //Dining Room
				enumRoomType = OA_RoomType.DiningRoom;
			else
				enumRoomType = OA_RoomType.Bedroom; //other rooms


			// For the living room, btnRoomType is disabled, but its text is still set here.
			btnRoomType.Text = RdSAP_994.GetEnumText_OA_RoomType(enumRoomType);
			btnRoomHeatType.Text = RdSAP_994.GetEnumText_OA_RoomHeatType(OA_RoomHeatType.FullyHeated);
			// System 1 becomes Main1. System 2 below becomes Secondary only for the living room,
			// and only when Data3's SecondaryHeatingType1 is not "None" or the OA secondary
			// heating source is RoomHeater. Otherwise it becomes NotApplicable.
			btnRoomHeatingSystem.Text = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(OA_RoomHeatingSystem.Main1);


			//Living Room - Check meta-data conditions
			if (intRoom == 1 && (objEntityData3.SecondaryHeatingType1 != "None" || objEntityOA.SecondaryHeatingSource == OA_HeatingSource.RoomHeater))
				btnRoomHeatingSystem2.Text = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(OA_RoomHeatingSystem.Secondary);
			else
				btnRoomHeatingSystem2.Text = RdSAP_994.GetEnumText_OA_RoomHeatingSystem(OA_RoomHeatingSystem.NotApplicable);


			// The callbacks run after all four texts are set. The heat type is now FullyHeated, so
			// the heat-type callback enables both system rows and keeps their texts. Each callback
			// stores the values and clears its error.
			Callback_OA_RoomType();
			Callback_OA_RoomHeatType();
			Callback_OA_RoomHeatingSystem();
			Callback_OA_RoomHeatingSystem2();


			// Stores once more and asks the master page to revalidate.
			ValidateData();
		}


		public void Callback_OA_LivingRoomTemperature()
		{
			// The text is captured before SetData. Any value other than "0" clears the temperature
			// label's error.
			string strValuePrevious = btnLivingRoomTemperature.Text;

			SetData();

			if (strValuePrevious != "0") //remove error for any value selected 
				RemoveError(ref lblLivingRoomTemperature);
		}


		public void Callback_OA_RoomType()
		{
			// Stores the new room type. The label error is cleared unless the button still shows
			// "(NOT RECORDED)".
			SetData();

			if (btnRoomType.Text != "(NOT RECORDED)")
				RemoveError(ref lblRoomType);
		}


		public void Callback_OA_RoomHeatType()
		{
			// The heat type decides the two system rows. A fully or partly heated room enables
			// both; any other value, such as NotApplicable or NotRecorded, disables both and
			// forces "Not Applicable".
			switch (RdSAP_994.GetEnumValue_OA_RoomHeatType(btnRoomHeatType.Text))
			{
				case OA_RoomHeatType.FullyHeated:
				case OA_RoomHeatType.PartiallyHeated:
					lblRoomHeatingSystem.IsEnabled = true;
					btnRoomHeatingSystem.IsEnabled = true;
					// Only system 1 is turned back from "Not Applicable" to "(NOT RECORDED)";
					// system 2 keeps whatever text it has.
					if (btnRoomHeatingSystem.Text == "Not Applicable") btnRoomHeatingSystem.Text = "(NOT RECORDED)";

					lblRoomHeatingSystem2.IsEnabled = true;
					btnRoomHeatingSystem2.IsEnabled = true;
					break;

				default: //NotApplicable, NotRecorded
					lblRoomHeatingSystem.IsEnabled = false;
					btnRoomHeatingSystem.IsEnabled = false;
					btnRoomHeatingSystem.Text = "Not Applicable";

					lblRoomHeatingSystem2.IsEnabled = false;
					btnRoomHeatingSystem2.IsEnabled = false;
					btnRoomHeatingSystem2.Text = "Not Applicable";
					break;
			}


			// Stores after the texts are forced, so the stored system values match what the
			// disabled rows show.
			SetData();

			if (btnRoomHeatType.Text != "(NOT RECORDED)")
				RemoveError(ref lblRoomHeatType);
		}


		public void Callback_OA_RoomHeatingSystem()
		{
			// Stores the system 1 value. The error is cleared for any text other than "(NOT
			// RECORDED)", including "Not Applicable".
			SetData();

			if (btnRoomHeatingSystem.Text != "(NOT RECORDED)")
				RemoveError(ref lblRoomHeatingSystem);
		}


		public void Callback_OA_RoomHeatingSystem2()
		{
			// Stores the system 2 value. The error is cleared for any text other than "(NOT
			// RECORDED)".
			SetData();

			if (btnRoomHeatingSystem2.Text != "(NOT RECORDED)")
				RemoveError(ref lblRoomHeatingSystem2);
		}

		#endregion
	}
}
