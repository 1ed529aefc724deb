using System;
using DralaVio.Access.Entities;
using Xamarin.Forms;

namespace DralaVio.Pages
{
	/// <summary>
	/// Initial Data Entry RdSAP Page : RdSAP 994
	/// </summary>
	public partial class Energy_Detail_Classification : ContentPage
	{
		const string strClassName = "EnergyPage_Classification.Detail.xaml.cs";
			
		#region DataMembers

		private bool bInitialized = false;

		private int intRow;

		private StackLayout objStackLayoutContent;

		private Grid objGridSubHeader,
					 objGridContent;

		private Label lblSubTitle2,
					  lblSubTitle3,
					  lblSubTitle4;

		public Common.LabelEx	lblTransactionType, 
								lblTenureType, 
								lblDwellingType1, 
								lblDwellingType2,
								lblDwellingType3, 
								lblAgeBandMain,
								lblAgeBandExtension,
								lblAgeBandExtension2,
								lblAgeBandExtension3,
								lblAgeBandExtension4;

		private Common.LabelEx	lblNoOfExtensions,
								lblAgeBandRoof,
								lblAgeBandRoofExtension,
								lblAgeBandRoofExtension2,
								lblAgeBandRoofExtension3,
								lblAgeBandRoofExtension4;
		
		private Common.ButtonEx	btnTransactionType,
								btnTransactionTypeDefault,
								btnTenureType, 
								btnTenureTypeDefault,
								btnDwellingType1,
								btnDwellingType1Default,
								btnDwellingType2, 
								btnDwellingType2Default,
								btnDwellingType3,
								btnDwellingType3Default,
								btnNoOfExtensions,
								btnNoOfExtensionsDefault1,
								btnNoOfExtensionsDefault2,
								btnAgeBandMain,
								btnAgeBandMainDefault,
								btnAgeBandExtension,
								btnAgeBandExtension2,
								btnAgeBandExtension3,
								btnAgeBandExtension4,
								btnAgeBandRoof,
								btnAgeBandRoofExtension,
								btnAgeBandRoofExtension2,
								btnAgeBandRoofExtension3,
								btnAgeBandRoofExtension4;

		private BoxView objSeparator2, 
						objSeparator3;

		private EntityRdSAPData_994_1 objEntity1;

		private EntityRdSAPData_994_2 objEntity2;

		private EntityRdSAPData_994_3 objEntity3;
		#endregion Datamembers

		/// <summary>
		/// Lifecycle event for the [ContentPage] OnAppearing event
		/// </summary>
		public void OnAppearing_Execute()
		{
			OnAppearing();
		}

		/// <summary>
		/// Lifecycle event for the [ContentPage] OnAppearing event
		/// </summary>
		protected override void OnAppearing()
		{
			base.OnAppearing();

			///
			/// Step # :	Set the Field Assessment DetailPage__Energy variable [Common.UserInterface()]
			///
			Common.UserInterface.EnergyDetailPage_Classification = this;

		}

		/// <summary>
		/// On Page disappearing
		/// </summary>
		protected override void OnDisappearing()
		{
			base.OnDisappearing();

			///
			/// Step # :	[FieldAssessmentPage.FieldAssessmentPage_When_Disappearing]:	Save stuff
			///
			SetData();

			///
			/// Step # :	Set the Field Assessment DetailPage__Energy variable to null [Common.UserInterface()]
			///
			Common.UserInterface.EnergyDetailPage_Classification = null;

			///
			/// Step # :	Free up the garbage collector
			///
			System.GC.Collect();
		}

		/// <summary>
		/// Lifecyle event for the SizeChanged for the Page 
		/// </summary>
		/// <param name="sender">standard [object] parameter</param>
		/// <param name="e">standard [EventArgs] parameter</param>
		private void Page_SizeChanged(object sender, System.EventArgs e)
		{
			double btnWidthRequest;
			///
			/// 25/03/2016:
			/// Tweak btns so that they fit nicely into the landscape and portrait mode on the tablet
			///
			if (Common.UserInterface.IsOrientationLandscape())
			{
				btnWidthRequest = 245;
			}
			else
			{
				// Portrait
				btnWidthRequest = 310;
			}

			// Tweak the width of the 'actionlist' buttons
			this.btnTransactionType.WidthRequest = btnWidthRequest;
			this.btnTenureType.WidthRequest = btnWidthRequest;
			this.btnDwellingType1.WidthRequest = btnWidthRequest;
			this.btnDwellingType2.WidthRequest = btnWidthRequest;
			this.btnDwellingType3.WidthRequest = btnWidthRequest;

			return;
		}
		
		/// <summary>
		/// Constructor for the class
		/// </summary>
		public Energy_Detail_Classification()
		{
			///
			/// Step # :	[EnergyPageRefurb.Constructor] : Initialise Xaml form factors : All XAML[Pages] marked up data entry fields
			///
			InitializeComponent();

			///
			/// Step # :	[EnergyPageRefurb.Constructor] : Turn Busy-on (for asynchronous processing)
			///
			IsBusy = true;

			///
			/// Step # :	[EnergyPageRefurb.Constructor] : Set standard padding to be zero [Nearly all XAML marked-up pages use padding on the root [Layout] so it needs "undoing"
			///				N.B. If necessary it will be assigned later within the context of a [Grid] or a [StackLayout]
			///
			Padding = new Thickness(0, 0, 0, 0);

			///
			/// Step # :	[Energy_Detail_Classification.Constructor()]:	Grid - Main container for content	{rows: 28 rows}	{cols: 210:*}
			///
			objGridContent = new Grid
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
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(3, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(5, GridUnitType.Absolute) } },
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(210, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
				}
			};
			
			// Color and padding
			objGridContent.BackgroundColor = Common.UserInterface.objColorGrid;
			objGridContent.RowSpacing = 5;
			objGridContent.ColumnSpacing = 5;
			objGridContent.Padding = new Thickness(0, 0, 0, 0);
			objGridContent.Margin = new Thickness (10, 10, 10, 10);

			///
			/// Step # :	[Energy_Page_Refurb.Constructor]:	Row 0 - Labels [Heading] - {SubTitle2=Property Type}
			///
			intRow = 0;

			// Label - SubTitle2
			lblSubTitle2 = Common.UserInterface.CreateLabelSubHeader("Property Type");
			objGridContent.Children.Add(lblSubTitle2, 0, 2, intRow, intRow + 1);

            intRow++;

			///
			/// Step # :	[Energy_Page_Refurb.Constructor]:	Row 1 - Transaction Type
			///
			lblTransactionType = Common.UserInterface.CreateLabelEx("Transaction Type :");
			lblTransactionType.HorizontalOptions = LayoutOptions.FillAndExpand;
			objGridContent.Children.Add(lblTransactionType, 0, intRow);

			btnTransactionType = Common.UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 245);
			btnTransactionType.Capitals = "false";
			btnTransactionType.Clicked += btnTransactionType_OnButtonClicked; 
			objGridContent.Children.Add(btnTransactionType, 1, intRow);

			btnTransactionTypeDefault = Common.UserInterface.CreateButtonInline(Core.Modules.RdSAP_994.TransactionType_Default, true, 220);
			btnTransactionTypeDefault.BackgroundColor = Common.UserInterface.objColorDralaVioDark;
			btnTransactionTypeDefault.Capitals = "false";
			btnTransactionTypeDefault.HorizontalOptions = LayoutOptions.End;
			btnTransactionTypeDefault.Clicked += btnTransactionTypeDefault_OnButtonClicked; 
			objGridContent.Children.Add(btnTransactionTypeDefault, 1, intRow);

            intRow++;

            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 2 - Tenure Type
            ///
            BoxView objShading = Common.UserInterface.CreateShading(); 
			objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblTenureType = Common.UserInterface.CreateLabelEx("Tenure Type :");
			lblTenureType.HorizontalOptions = LayoutOptions.FillAndExpand;
			objGridContent.Children.Add(lblTenureType, 0, intRow);

			btnTenureType = Common.UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 245);
			btnTenureType.Capitals = "false";
			btnTenureType.Clicked += btnTenureType_OnButtonClicked; 
			objGridContent.Children.Add(btnTenureType, 1, intRow);

			btnTenureTypeDefault = Common.UserInterface.CreateButtonInline(Core.Modules.RdSAP_994.TenureType_Default, true, 220);
			btnTenureTypeDefault.BackgroundColor = Common.UserInterface.objColorDralaVioDark;
			btnTenureTypeDefault.Capitals = "false";
			btnTenureTypeDefault.HorizontalOptions = LayoutOptions.End;
			btnTenureTypeDefault.Clicked += btnTenureTypeDefault_OnButtonClicked; 
			objGridContent.Children.Add(btnTenureTypeDefault, 1, intRow);

            intRow++;

            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 3 - Dwelling Type
            ///
            lblDwellingType1 = Common.UserInterface.CreateLabelEx("Dwelling Type :");
			lblDwellingType1.HorizontalOptions = LayoutOptions.FillAndExpand;
			objGridContent.Children.Add(lblDwellingType1, 0, intRow);

			btnDwellingType1 = Common.UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 245);
			btnDwellingType1.Capitals = "false";
			btnDwellingType1.Clicked += btnDwellingType1_OnButtonClicked; 
			objGridContent.Children.Add(btnDwellingType1, 1, intRow);

			btnDwellingType1Default = Common.UserInterface.CreateButtonInline(Core.Modules.RdSAP_994.DwellingType1_Default, true, 220);
			btnDwellingType1Default.BackgroundColor = Common.UserInterface.objColorDralaVioDark;
			btnDwellingType1Default.Capitals = "false";
			btnDwellingType1Default.HorizontalOptions = LayoutOptions.End;
			btnDwellingType1Default.Clicked += btnDwellingType1Default_OnButtonClicked; 
			objGridContent.Children.Add(btnDwellingType1Default, 1, intRow);

            intRow++;

            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 4 - Dwelling Type 2
            ///
            objShading = Common.UserInterface.CreateShading(); 
			objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblDwellingType2 = Common.UserInterface.CreateLabelEx("Detachment :");
			lblDwellingType2.HorizontalOptions = LayoutOptions.FillAndExpand;
			objGridContent.Children.Add(lblDwellingType2, 0, intRow);

			btnDwellingType2 = Common.UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 245);
			btnDwellingType2.Capitals = "false";
			btnDwellingType2.Clicked += btnDwellingType2_OnButtonClicked; 
			objGridContent.Children.Add(btnDwellingType2, 1, intRow);

			btnDwellingType2Default = Common.UserInterface.CreateButtonInline(Core.Modules.RdSAP_994.DwellingType2_Default, true, 220);
			btnDwellingType2Default.BackgroundColor = Common.UserInterface.objColorDralaVioDark;
			btnDwellingType2Default.Capitals = "false";
			btnDwellingType2Default.HorizontalOptions = LayoutOptions.End;
			btnDwellingType2Default.Clicked += btnDwellingType2Default_OnButtonClicked; 
			objGridContent.Children.Add(btnDwellingType2Default, 1, intRow);

            intRow++;

            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 5 - Dwelling Type 3
            ///
            lblDwellingType3 = Common.UserInterface.CreateLabelEx("Flat/Maisonette Position :");
			lblDwellingType3.HorizontalOptions = LayoutOptions.FillAndExpand;
			lblDwellingType3.IsEnabled = false;
			objGridContent.Children.Add(lblDwellingType3, 0, intRow);

			btnDwellingType3 = Common.UserInterface.CreateButtonActionList("Not Applicable", false, 245);
			btnDwellingType3.Capitals = "false";
			btnDwellingType3.IsEnabled = false;
			btnDwellingType3.Clicked += btnDwellingType3_OnButtonClicked; 
			objGridContent.Children.Add(btnDwellingType3, 1, intRow);

			btnDwellingType3Default = Common.UserInterface.CreateButtonInline(Core.Modules.RdSAP_994.DwellingType3_Default, true, 220);
			btnDwellingType3Default.BackgroundColor = Common.UserInterface.objColorDralaVioDark;
			btnDwellingType3Default.Capitals = "false";
			btnDwellingType3Default.IsEnabled = false;
			btnDwellingType3Default.HorizontalOptions = LayoutOptions.End;
			btnDwellingType3Default.Clicked += btnDwellingType3Default_OnButtonClicked;
			objGridContent.Children.Add(btnDwellingType3Default, 1, intRow);

            intRow++;
            
            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 6 - No of Exts
            ///
            objShading = Common.UserInterface.CreateShading(); 
			objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblNoOfExtensions = Common.UserInterface.CreateLabelEx("Number of Extensions :");
			objGridContent.Children.Add(lblNoOfExtensions, 0, intRow);

			btnNoOfExtensions = Common.UserInterface.CreateButtonActionList("0", false, 200);
			btnNoOfExtensions.Capitals = "false";
			btnNoOfExtensions.Clicked += btnNoOfExtensions_OnButtonClicked; 
			objGridContent.Children.Add(btnNoOfExtensions, 1, intRow);

			btnNoOfExtensionsDefault1 = Common.UserInterface.CreateButtonInline("1 x Ext", true, 107);
			btnNoOfExtensionsDefault1.BackgroundColor = Common.UserInterface.objColorDralaVio;
			btnNoOfExtensionsDefault1.Capitals = "false";
			btnNoOfExtensionsDefault1.HorizontalOptions = LayoutOptions.End;
			btnNoOfExtensionsDefault1.TranslationX = -112;
			btnNoOfExtensionsDefault1.Clicked += btnNoOfExtensionsDefault1_OnButtonClicked; 
			objGridContent.Children.Add(btnNoOfExtensionsDefault1, 1, intRow);

			btnNoOfExtensionsDefault2 = Common.UserInterface.CreateButtonInline("2 x Exts", true, 107);
			btnNoOfExtensionsDefault2.BackgroundColor = Common.UserInterface.objColorDralaVioLight;
			btnNoOfExtensionsDefault2.Capitals = "false";
			btnNoOfExtensionsDefault2.HorizontalOptions = LayoutOptions.End;
			btnNoOfExtensionsDefault2.Clicked += btnNoOfExtensionsDefault2_OnButtonClicked; 
			objGridContent.Children.Add(btnNoOfExtensionsDefault2, 1, intRow);

            intRow += 2;
            
            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 7 - Horizontal separator
            ///
            objSeparator2 = Common.UserInterface.CreateSeparatorHorizontal(
                Common.UserInterface.objColorSeparator, 3, 0.5);
			objGridContent.Children.Add(objSeparator2, 0, 2, intRow, intRow + 1);
            intRow += 2;

            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 6 - Labels [Heading] - {SubTitle3=Age Band of Building Parts}
            ///
            lblSubTitle3 = Common.UserInterface.CreateLabelSubHeader("Age Band (of Building Parts)");
			objGridContent.Children.Add(lblSubTitle3, 0, 2, intRow, intRow + 1);

            intRow++;
            
            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 7 - Label + Text : Main Property
            ///
            lblAgeBandMain = Common.UserInterface.CreateLabelEx("Main Property :");
			lblAgeBandMain.Name = "Age Band - Building Part - Main Property";
			lblAgeBandMain.HorizontalOptions = LayoutOptions.FillAndExpand;
			objGridContent.Children.Add(lblAgeBandMain, 0, intRow);

			btnAgeBandMain = Common.UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
			btnAgeBandMain.Capitals = "false";
			btnAgeBandMain.Clicked += btnAgeBandMain_OnButtonClicked; 
			objGridContent.Children.Add(btnAgeBandMain, 1, intRow);

			btnAgeBandMainDefault = Common.UserInterface.CreateButtonInline(Core.Modules.RdSAP_994.AgeBandMain_Default, true, 220);
			btnAgeBandMainDefault.BackgroundColor = Common.UserInterface.objColorDralaVioDark;
			btnAgeBandMainDefault.Capitals = "false";
			btnAgeBandMainDefault.HorizontalOptions = LayoutOptions.End;
			btnAgeBandMainDefault.Clicked += btnAgeBandMainDefault_OnButtonClicked; 
			objGridContent.Children.Add(btnAgeBandMainDefault, 1, intRow);

            intRow++;
            
            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 8 - Label + Text : Extension (1)
            ///
            objShading = Common.UserInterface.CreateShading();
			objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblAgeBandExtension = Common.UserInterface.CreateLabelEx("Extension (1) :");
			lblAgeBandExtension.IsEnabled = false;
			lblAgeBandExtension.Name = "Age Band - Building Part - Extension (1)";
			objGridContent.Children.Add(lblAgeBandExtension, 0, intRow);

			btnAgeBandExtension = Common.UserInterface.CreateButtonActionList("Not Applicable", false, 200);
			btnAgeBandExtension.Capitals = "false";
			btnAgeBandExtension.IsEnabled = false;
			btnAgeBandExtension.Clicked += btnAgeBandExtension_OnButtonClicked; 
			objGridContent.Children.Add(btnAgeBandExtension, 1, intRow);

            intRow++;
            
            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 9 - Label + Text : Extension (2)
            ///
            lblAgeBandExtension2 = Common.UserInterface.CreateLabelEx("Extension (2) :");
			lblAgeBandExtension2.IsEnabled = false;
			lblAgeBandExtension2.Name = "Age Band - Building Part - Extension (2)";
			objGridContent.Children.Add(lblAgeBandExtension2, 0, intRow);

			btnAgeBandExtension2 = Common.UserInterface.CreateButtonActionList("Not Applicable", false, 200);
			btnAgeBandExtension2.Capitals = "false";
			btnAgeBandExtension2.IsEnabled = false;
			btnAgeBandExtension2.Clicked += btnAgeBandExtension2_OnButtonClicked; 
			objGridContent.Children.Add(btnAgeBandExtension2, 1, intRow);

            intRow++;
            
            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 10 - Label + Text : Extension (3)
            ///
            objShading = Common.UserInterface.CreateShading();
			objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblAgeBandExtension3 = Common.UserInterface.CreateLabelEx("Extension (3) :");
			lblAgeBandExtension3.IsEnabled = false;
			lblAgeBandExtension3.Name = "Age Band - Building Part - Extension (3)";
			objGridContent.Children.Add(lblAgeBandExtension3, 0, intRow);

			btnAgeBandExtension3 = Common.UserInterface.CreateButtonActionList("Not Applicable", false, 200);
			btnAgeBandExtension3.Capitals = "false";
			btnAgeBandExtension3.IsEnabled = false;
			btnAgeBandExtension3.Clicked += btnAgeBandExtension3_OnButtonClicked; 
			objGridContent.Children.Add(btnAgeBandExtension3, 1, intRow);

            intRow++;
            
            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 11 - Label + Text : Extension (4)
            ///
            lblAgeBandExtension4 = Common.UserInterface.CreateLabelEx("Extension (4) :");
			lblAgeBandExtension4.IsEnabled = false;
			lblAgeBandExtension4.Name = "Age Band - Building Part - Extension (4)";
			objGridContent.Children.Add(lblAgeBandExtension4, 0, intRow);

			btnAgeBandExtension4 = Common.UserInterface.CreateButtonActionList("Not Applicable", false, 200);
			btnAgeBandExtension4.Capitals = "false";
			btnAgeBandExtension4.IsEnabled = false;
			btnAgeBandExtension4.Clicked += btnAgeBandExtension4_OnButtonClicked; 
			objGridContent.Children.Add(btnAgeBandExtension4, 1, intRow);

            intRow += 2;
            
            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 12 - Horizontal separator
            ///
            objSeparator3 = Common.UserInterface.CreateSeparatorHorizontal(
                Common.UserInterface.objColorSeparator, 3, 0.5);
			objGridContent.Children.Add(objSeparator3, 0, 2, intRow, intRow + 1);
            intRow += 2;

            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 8 - Labels [Heading] - {SubTitle4=Age Band of Roof}
            ///
            lblSubTitle4 = Common.UserInterface.CreateLabelSubHeader("Age Band (of Roof Rooms)");
			objGridContent.Children.Add(lblSubTitle4, 0, 2, intRow, intRow + 1);

            intRow++;
            
            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 9 - Label + Text : Main Property
            ///
            lblAgeBandRoof = Common.UserInterface.CreateLabelEx("Main Property :");
			lblAgeBandRoof.Name = "Age Band - Roof Room - Main Property";
			objGridContent.Children.Add(lblAgeBandRoof, 0, intRow);

			btnAgeBandRoof = Common.UserInterface.CreateButtonActionList("Not Applicable", false, 200);
			btnAgeBandRoof.Capitals = "false";
			btnAgeBandRoof.Clicked += btnAgeBandRoof_OnButtonClicked; 
			objGridContent.Children.Add(btnAgeBandRoof, 1, intRow);

            intRow++;
            
            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 10 - Label + Text : Extension (1)
            ///
            objShading = Common.UserInterface.CreateShading();
			objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblAgeBandRoofExtension = Common.UserInterface.CreateLabelEx("Extension (1) :");
			lblAgeBandRoofExtension.IsEnabled = false;
			lblAgeBandRoofExtension.Name = "Age Band - Roof Room - Extension (1)";
			objGridContent.Children.Add(lblAgeBandRoofExtension, 0, intRow);

			btnAgeBandRoofExtension = Common.UserInterface.CreateButtonActionList("Not Applicable", false, 200);
			btnAgeBandRoofExtension.Capitals = "false";
			btnAgeBandRoofExtension.IsEnabled = false;
			btnAgeBandRoofExtension.Clicked += btnAgeBandRoofExtension_OnButtonClicked; 
			objGridContent.Children.Add(btnAgeBandRoofExtension, 1, intRow);
        

            intRow++;
            
            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 11 - Label + Text : Extension (2)
            ///
            lblAgeBandRoofExtension2 = Common.UserInterface.CreateLabelEx("Extension (2) :");
			lblAgeBandRoofExtension2.IsEnabled = false;
			lblAgeBandRoofExtension2.Name = "Age Band - Roof Room - Extension (2)";
			objGridContent.Children.Add(lblAgeBandRoofExtension2, 0, intRow);

			btnAgeBandRoofExtension2 = Common.UserInterface.CreateButtonActionList("Not Applicable", false, 200);
			btnAgeBandRoofExtension2.Capitals = "false";
			btnAgeBandRoofExtension2.IsEnabled = false;
			btnAgeBandRoofExtension2.Clicked += btnAgeBandRoofExtension2_OnButtonClicked; 
			objGridContent.Children.Add(btnAgeBandRoofExtension2, 1, intRow);

            intRow++;
            
            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 12 - Label + Text : Extension (3)
            ///
            objShading = Common.UserInterface.CreateShading();
			objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);

			lblAgeBandRoofExtension3 = Common.UserInterface.CreateLabelEx("Extension (3) :");
			lblAgeBandRoofExtension3.IsEnabled = false;
			lblAgeBandRoofExtension3.Name = "Age Band - Roof Room - Extension (3)";
			objGridContent.Children.Add(lblAgeBandRoofExtension3, 0, intRow);

			btnAgeBandRoofExtension3 = Common.UserInterface.CreateButtonActionList("Not Applicable", false, 200);
			btnAgeBandRoofExtension3.Capitals = "false";
			btnAgeBandRoofExtension3.IsEnabled = false;
			btnAgeBandRoofExtension3.Clicked += btnAgeBandRoofExtension3_OnButtonClicked; 
			objGridContent.Children.Add(btnAgeBandRoofExtension3, 1, intRow);

            intRow++;
            
            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 13 - Label + Text : Extension (4)
            ///
            lblAgeBandRoofExtension4 = Common.UserInterface.CreateLabelEx("Extension (4) :");
			lblAgeBandRoofExtension4.IsEnabled = false;
			lblAgeBandRoofExtension4.Name = "Age Band - Roof Room - Extension (4)";
			objGridContent.Children.Add(lblAgeBandRoofExtension4, 0, intRow);

			btnAgeBandRoofExtension4 = Common.UserInterface.CreateButtonActionList("Not Applicable", false, 200);
			btnAgeBandRoofExtension4.Capitals = "false";
			btnAgeBandRoofExtension4.IsEnabled = false;
			btnAgeBandRoofExtension4.Clicked += btnAgeBandRoofExtension4_OnButtonClicked; 
			objGridContent.Children.Add(btnAgeBandRoofExtension4, 1, intRow);

            intRow += 2;
            
            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Row 14 - Horizontal separator
            ///
            BoxView objSeparator = Common.UserInterface.CreateSeparatorHorizontal(
                Common.UserInterface.objColorSeparator, 3, 0.5);
			objGridContent.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);

			///
			/// Step # :	[Energy_Detail_Classification.Constructor]:	StackLayout - Main container for content	{vert}
			///
			objStackLayoutContent = new StackLayout
			{
				Children = { objGridContent },
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill,
				BackgroundColor = Common.UserInterface.objColorGrid
			};

            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Create Page
            ///
            Content = Common.UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);

			///
			/// Step # :	[Energy_Page_Refurb.Constructor]:	Turn off initial get/set on default data members
			///
            bInitialized = false;

			///
			/// Step # :	[Energy_Page_Refurb.Constructor]:	Turn on initial get/set on default data members
			///
			bInitialized = true;

            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Get and Set the associated data : using the data point [Getter, Setter] data methods
            ///
            GetData();

            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Must call the Callbacks to enable/disable the dependent fields
            ///
            Callback_DwellingType1();
            Callback_NoOfExtensions();
            Callback_AgeBandRoof();
            Callback_AgeBandRoofExtension();
            Callback_AgeBandRoofExtension2();
            Callback_AgeBandRoofExtension3();
            Callback_AgeBandRoofExtension4();

            ///
            /// Step # :	[Energy_Page_Refurb.Constructor]:	Highlight Inputs
            ///
            HighlightInputs();
             
			///
			/// Step # :	[Energy_Page_Refurb.Constructor]:	Page event SizeChanged(=Landscape<->Portrait) handler
			///
			SizeChanged += Page_SizeChanged;

			///
			/// Step # :	[Energy_Page_Refurb.Constructor]:	Turn Busy-off (for asynchronous processing)
			///
			IsBusy = false;

		}

		/// <summary>
		/// Enable form-factor controls
		/// </summary>
		protected void EnableControls(bool bEnabled)
		{
			Common.UserInterface.MasterPage.EnableControls(bEnabled);
		}

		public void HighlightInputs()
		{
			// Use the standard colour from the common class
			if (Common.UserInterface.EnergyMasterPage.HighlightInputs)
			{
				var yourColor = Common.UserInterface.objColorInputModified;
			}
			else
			{
				var yourColor = Color.Transparent;
			}
		}
        /// <summary>
        /// GetData - Populate form factor elements with data from the datamembers and local variables
        /// </summary>
        protected void GetData()
        {
            Common.UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);

            ///
            /// Initial Data Entry
            ///
            this.btnTransactionType.Text = objEntity1.TransactionType;
            this.btnTenureType.Text = objEntity1.TenureType;
            this.btnDwellingType1.Text = objEntity1.DwellingType1;
            this.btnDwellingType2.Text = objEntity1.DwellingType2;
            this.btnDwellingType3.Text = objEntity1.DwellingType3;
            this.btnNoOfExtensions.Text = objEntity1.NoOfExtensions.ToString();
            this.btnAgeBandMain.Text = objEntity1.AgeBandMain;
            this.btnAgeBandExtension.Text = objEntity1.AgeBandExtension;
            this.btnAgeBandExtension2.Text = objEntity1.AgeBandExtension2;
            this.btnAgeBandExtension3.Text = objEntity1.AgeBandExtension3;
            this.btnAgeBandExtension4.Text = objEntity1.AgeBandExtension4;
            this.btnAgeBandRoof.Text = objEntity1.AgeBandRoof;
            this.btnAgeBandRoofExtension.Text = objEntity1.AgeBandRoofExtension;
            this.btnAgeBandRoofExtension2.Text = objEntity1.AgeBandRoofExtension2;
            this.btnAgeBandRoofExtension3.Text = objEntity1.AgeBandRoofExtension3;
            this.btnAgeBandRoofExtension4.Text = objEntity1.AgeBandRoofExtension4;
        }

        /// <summary>
        /// SetData - Update data members and local variables with information from form factor elements
        /// </summary>
        public void SetData()
		{
			if (bInitialized)
			{
                ///
                /// Initial Data Entry
                ///
                objEntity1.TransactionType = this.btnTransactionType.Text;
                objEntity1.TenureType = this.btnTenureType.Text;
                objEntity1.DwellingType1 = this.btnDwellingType1.Text;
                objEntity1.DwellingType2 = this.btnDwellingType2.Text;
                objEntity1.DwellingType3 = this.btnDwellingType3.Text;
                objEntity1.NoOfExtensions = Convert.ToInt32(this.btnNoOfExtensions.Text);
                objEntity1.AgeBandMain = this.btnAgeBandMain.Text;
                objEntity1.AgeBandExtension = this.btnAgeBandExtension.Text;
                objEntity1.AgeBandExtension2 = this.btnAgeBandExtension2.Text;
                objEntity1.AgeBandExtension3 = this.btnAgeBandExtension3.Text;
                objEntity1.AgeBandExtension4 = this.btnAgeBandExtension4.Text;
                objEntity1.AgeBandRoof = this.btnAgeBandRoof.Text;
                objEntity1.AgeBandRoofExtension = this.btnAgeBandRoofExtension.Text;
                objEntity1.AgeBandRoofExtension2 = this.btnAgeBandRoofExtension2.Text;
                objEntity1.AgeBandRoofExtension3 = this.btnAgeBandRoofExtension3.Text;
                objEntity1.AgeBandRoofExtension4 = this.btnAgeBandRoofExtension4.Text;

                ///
                /// Only update the properties for the module - more efficient
                ///
                Common.UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
            }
		}

        /// <summary>
        /// ValidateData
        /// </summary>
        protected void ValidateData()
        {
            if (bInitialized)
            {
                ///
                /// Save the data on the screen to the database
                ///
                SetData();

                ///
				/// Step # :	[EnergyPage_RdSAP-994]:	Run the data validation code - use Section Id from Identifier_Sections_Energy database table
				///
                Common.UserInterface.EnergyMasterPage.ValidateData(3, false, true);
            }
        }

        protected void ValidateData_Block()
        {
            if (bInitialized)
            {
                Common.UserInterface.EnergyMasterPage.ValidateData(5, false, false);
            }
        }

        protected void ValidateData_BuildingParts()
        {
            if (bInitialized)
            {
                Common.UserInterface.EnergyMasterPage.ValidateData(6, false, false);  // These are notifications-only (so only show on the page where there is the data issue(s))
                Common.UserInterface.EnergyMasterPage.ValidateData(7, false, false);
                Common.UserInterface.EnergyMasterPage.ValidateData(10, false, false);
                Common.UserInterface.EnergyMasterPage.ValidateData(11, false, false);
                Common.UserInterface.EnergyMasterPage.ValidateData(12, false, false);
            }
        }

        protected void ValidateData_RoomsInRoof()
        {
            if (bInitialized)
            {
                Common.UserInterface.EnergyMasterPage.ValidateData(7, false, false);
                Common.UserInterface.EnergyMasterPage.ValidateData(12, false, false);
            }
        }

        /// <summary>
        /// Remove error
        /// </summary>
        /// <param name="lbl"></param>
        protected void RemoveError(ref Common.LabelEx lbl)
		{
			if (bInitialized)
			{
				Common.UserInterface.LabelEx_RemoveError(ref lbl);
			}
		}

		/// <summary>
		/// LargeText_Clicked
		/// </summary>
		public void LargeText_Clicked(bool bLargeText)
		{
			double fLabelFontSize;
			double fButtonFontSize;
			int intButtonHeight;

            if (bLargeText)
			{
				fLabelFontSize = 18;
				fButtonFontSize = 18;
				intButtonHeight = 46;
			}
			else
			{
				fLabelFontSize = 14;
				fButtonFontSize = 14;
				intButtonHeight = 38;
			}

			lblSubTitle2.FontSize = fLabelFontSize;
			lblTransactionType.FontSize = fLabelFontSize;
			lblTenureType.FontSize = fLabelFontSize;
			lblDwellingType1.FontSize = fLabelFontSize;
			lblDwellingType2.FontSize = fLabelFontSize;
			lblDwellingType3.FontSize = fLabelFontSize;
			lblNoOfExtensions.FontSize = fLabelFontSize;
			lblSubTitle3.FontSize = fLabelFontSize;
			lblAgeBandMain.FontSize = fLabelFontSize;
			lblAgeBandExtension.FontSize = fLabelFontSize;
			lblAgeBandExtension2.FontSize = fLabelFontSize;
			lblAgeBandExtension3.FontSize = fLabelFontSize;
			lblAgeBandExtension4.FontSize = fLabelFontSize;
			lblSubTitle4.FontSize = fLabelFontSize;
			lblAgeBandRoof.FontSize = fLabelFontSize;
			lblAgeBandRoofExtension.FontSize = fLabelFontSize;
			lblAgeBandRoofExtension2.FontSize = fLabelFontSize;
			lblAgeBandRoofExtension3.FontSize = fLabelFontSize;
			lblAgeBandRoofExtension4.FontSize = fLabelFontSize;

			btnTransactionType.FontSize = fButtonFontSize;
			btnTenureType.FontSize = fButtonFontSize;
			btnDwellingType1.FontSize = fButtonFontSize;
			btnDwellingType2.FontSize = fButtonFontSize;
			btnDwellingType3.FontSize = fButtonFontSize;
			btnNoOfExtensions.FontSize = fButtonFontSize;
			btnTransactionTypeDefault.FontSize = fButtonFontSize;
			btnTenureTypeDefault.FontSize = fButtonFontSize;
			btnDwellingType1Default.FontSize = fButtonFontSize;
			btnDwellingType2Default.FontSize = fButtonFontSize;
			btnDwellingType3Default.FontSize = fButtonFontSize;
			btnAgeBandMain.FontSize = fButtonFontSize;
			btnAgeBandExtension.FontSize = fButtonFontSize;
			btnAgeBandExtension2.FontSize = fButtonFontSize;
			btnAgeBandExtension3.FontSize = fButtonFontSize;
			btnAgeBandExtension4.FontSize = fButtonFontSize;
			btnAgeBandMainDefault.FontSize = fButtonFontSize;
			btnAgeBandRoof.FontSize = fButtonFontSize;
			btnAgeBandRoofExtension.FontSize = fButtonFontSize;
			btnAgeBandRoofExtension2.FontSize = fButtonFontSize;
			btnAgeBandRoofExtension3.FontSize = fButtonFontSize;
			btnAgeBandRoofExtension4.FontSize = fButtonFontSize;

			btnTransactionType.HeightRequest = intButtonHeight;
			btnTenureType.HeightRequest = intButtonHeight;
			btnDwellingType1.HeightRequest = intButtonHeight;
			btnDwellingType2.HeightRequest = intButtonHeight;
			btnDwellingType3.HeightRequest = intButtonHeight;
			btnNoOfExtensions.HeightRequest = intButtonHeight;
			btnTransactionTypeDefault.HeightRequest = intButtonHeight;
			btnTenureTypeDefault.HeightRequest = intButtonHeight;
			btnDwellingType1Default.HeightRequest = intButtonHeight;
			btnDwellingType2Default.HeightRequest = intButtonHeight;
			btnDwellingType3Default.HeightRequest = intButtonHeight;
			btnAgeBandMain.HeightRequest = intButtonHeight;
			btnAgeBandExtension.HeightRequest = intButtonHeight;
			btnAgeBandExtension2.HeightRequest = intButtonHeight;
			btnAgeBandExtension3.HeightRequest = intButtonHeight;
			btnAgeBandExtension4.HeightRequest = intButtonHeight;
			btnAgeBandMainDefault.HeightRequest = intButtonHeight;
			btnAgeBandRoof.HeightRequest = intButtonHeight;
			btnAgeBandRoofExtension.HeightRequest = intButtonHeight;
			btnAgeBandRoofExtension2.HeightRequest = intButtonHeight;
			btnAgeBandRoofExtension3.HeightRequest = intButtonHeight;
			btnAgeBandRoofExtension4.HeightRequest = intButtonHeight;

		}

		/// <summary>
		/// [Button click - Transaction Type] : Event Handler
		/// </summary>
		/// <param name="sender">standard [object] parameter</param>
		/// <param name="e">standard [EventArgs] parameter</param>
		protected void btnTransactionType_OnButtonClicked(object sender, System.EventArgs e)
		{
			Common.UserInterface.EnergyMasterPage.ShowPopup_Menu
			(
				ViewModels.PopupMenu.PopupType.Energy_TransactionType,
				ref btnTransactionType,
				"Transaction Type"
			);
		}

		/// <summary>
		/// [Button click - Transaction Type default] : Event Handler
		/// </summary>
		/// <param name="sender">standard [object] parameter</param>
		/// <param name="e">standard [EventArgs] parameter</param>
		protected void btnTransactionTypeDefault_OnButtonClicked(object sender, System.EventArgs e)
		{
			this.btnTransactionType.Text = this.btnTransactionTypeDefault.Text;
			Callback_TransactionType();
			ValidateData();
		}

		/// <summary>
		/// [Button click - Tenure Type] : Event Handler
		/// </summary>
		/// <param name="sender">standard [object] parameter</param>
		/// <param name="e">standard [EventArgs] parameter</param>
		protected void btnTenureType_OnButtonClicked(object sender, System.EventArgs e)
		{
			Common.UserInterface.EnergyMasterPage.ShowPopup_Menu
			(
				ViewModels.PopupMenu.PopupType.Energy_TenureType,
				ref btnTenureType,
				"Tenure Type"
			);
		}

		/// <summary>
		/// [Button click - Tenure Type default] : Event Handler
		/// </summary>
		/// <param name="sender">standard [object] parameter</param>
		/// <param name="e">standard [EventArgs] parameter</param>
		protected void btnTenureTypeDefault_OnButtonClicked(object sender, System.EventArgs e)
		{
			this.btnTenureType.Text = this.btnTenureTypeDefault.Text;
			Callback_TenureType();
			ValidateData();
		}

		/// <summary>
		/// [Button click - Dwelling Type] : Event Handler
		/// </summary>
		/// <param name="sender">standard [object] parameter</param>
		/// <param name="e">standard [EventArgs] parameter</param>
		protected void btnDwellingType1_OnButtonClicked(object sender, System.EventArgs e)
		{
			Common.UserInterface.EnergyMasterPage.ShowPopup_Menu
			(
				ViewModels.PopupMenu.PopupType.Energy_DwellingType1,
				ref btnDwellingType1,
				"Dwelling Type"
			);
		}

		/// <summary>
		/// [Button click - Dwelling Type default] : Event Handler
		/// </summary>
		/// <param name="sender">standard [object] parameter</param>
		/// <param name="e">standard [EventArgs] parameter</param>
		protected void btnDwellingType1Default_OnButtonClicked(object sender, System.EventArgs e)
		{
			this.btnDwellingType1.Text = this.btnDwellingType1Default.Text;
			Callback_DwellingType1();
            Common.UserInterface.EnergyMasterPage.lvEnergyPages_Refresh();
            ValidateData();
		}

		/// <summary>
		/// [Button click - Dwelling Type2] : Event Handler
		/// </summary>
		/// <param name="sender">standard [object] parameter</param>
		/// <param name="e">standard [EventArgs] parameter</param>
		protected void btnDwellingType2_OnButtonClicked(object sender, System.EventArgs e)
		{
			Common.UserInterface.EnergyMasterPage.ShowPopup_Menu
			(
				ViewModels.PopupMenu.PopupType.Energy_DwellingType2,
				ref btnDwellingType2,
				"Detachment"
			);
		}

		/// <summary>
		/// [Button click - Dwelling Type2 default] : Event Handler
		/// </summary>
		/// <param name="sender">standard [object] parameter</param>
		/// <param name="e">standard [EventArgs] parameter</param>
		protected void btnDwellingType2Default_OnButtonClicked(object sender, System.EventArgs e)
		{
			this.btnDwellingType2.Text = this.btnDwellingType2Default.Text;
			Callback_DwellingType2();
			ValidateData();
		}

		/// <summary>
		/// [Button click - Dwelling Type3] : Event Handler
		/// </summary>
		/// <param name="sender">standard [object] parameter</param>
		/// <param name="e">standard [EventArgs] parameter</param>
		protected void btnDwellingType3_OnButtonClicked(object sender, System.EventArgs e)
		{
			Common.UserInterface.EnergyMasterPage.ShowPopup_Menu
			(
				ViewModels.PopupMenu.PopupType.Energy_DwellingType3,
				ref btnDwellingType3,
				"Flat/Maisonette Position"
			);
		}

		/// <summary>
		/// [Button click - Dwelling Type3 default] : Event Handler
		/// </summary>
		/// <param name="sender">standard [object] parameter</param>
		/// <param name="e">standard [EventArgs] parameter</param>
		protected void btnDwellingType3Default_OnButtonClicked(object sender, System.EventArgs e)
		{
			this.btnDwellingType3.Text = this.btnDwellingType3Default.Text;
			Callback_DwellingType3();
			ValidateData();
		}

		/// <summary>
		/// [Button click - No Of Extensions] : Event Handler
		/// </summary>
		/// <param name="sender">standard [object] parameter</param>
		/// <param name="e">standard [EventArgs] parameter</param>
		protected void btnNoOfExtensions_OnButtonClicked(object sender, System.EventArgs e)
		{
			Common.UserInterface.EnergyMasterPage.ShowPopup_Menu
			(
				ViewModels.PopupMenu.PopupType.Energy_NoOfExtensions,
				ref btnNoOfExtensions,
				"Number of Extensions"
			);
		}

		/// <summary>
		/// [Button click - No Of Extensions default] : Event Handler
		/// </summary>
		/// <param name="sender">standard [object] parameter</param>
		/// <param name="e">standard [EventArgs] parameter</param>
		protected void btnNoOfExtensionsDefault1_OnButtonClicked(object sender, System.EventArgs e)
		{
			this.btnNoOfExtensions.Text = "1";
			Callback_NoOfExtensions();
			ValidateData();
		}

		/// <summary>
		/// [Button click - No Of Extensions default] : Event Handler
		/// </summary>
		/// <param name="sender">standard [object] parameter</param>
		/// <param name="e">standard [EventArgs] parameter</param>
		protected void btnNoOfExtensionsDefault2_OnButtonClicked(object sender, System.EventArgs e)
		{
			this.btnNoOfExtensions.Text = "2";
			Callback_NoOfExtensions();
			ValidateData();
		}

		/// <summary>
		/// [Button click - Age Band - Main Property] : Event Handler
		/// </summary>
		/// <param name="sender">standard [object] parameter</param>
		/// <param name="e">standard [EventArgs] parameter</param>
		protected void btnAgeBandMain_OnButtonClicked(object sender, System.EventArgs e)
		{
			Common.UserInterface.EnergyMasterPage.ShowPopup_Menu
			(
				ViewModels.PopupMenu.PopupType.Energy_AgeBandMain,
				ref btnAgeBandMain,
				"Age Band - Main Property"
			);
		}
		
		/// <summary>
		/// [Button click - Age Band - Main Property default] : Event Handler
		/// </summary>
		/// <param name="sender">standard [object] parameter</param>
		/// <param name="e">standard [EventArgs] parameter</param>
		protected void btnAgeBandMainDefault_OnButtonClicked(object sender, System.EventArgs e)
		{
			this.btnAgeBandMain.Text = this.btnAgeBandMainDefault.Text;
			Callback_AgeBandMain();
			ValidateData();
		}

        /// <summary>
        /// [Button click - Age Band - Extension] : Event Handler
        /// </summary>
        /// <param name="sender">standard [object] parameter</param>
        /// <param name="e">standard [EventArgs] parameter</param>
        protected void btnAgeBandExtension_OnButtonClicked(object sender, System.EventArgs e)
        {
            Common.UserInterface.EnergyMasterPage.ShowPopup_Menu
            (
                ViewModels.PopupMenu.PopupType.Energy_AgeBandExtension,
                ref btnAgeBandExtension,
                "Age Band - Extension (1)" 
            );
        }

        /// <summary>
        /// [Button click - Age Band - Extension (2)] : Event Handler
        /// </summary>
        /// <param name="sender">standard [object] parameter</param>
        /// <param name="e">standard [EventArgs] parameter</param>
        protected void btnAgeBandExtension2_OnButtonClicked(object sender, System.EventArgs e)
        {
            Common.UserInterface.EnergyMasterPage.ShowPopup_Menu
            (
                ViewModels.PopupMenu.PopupType.Energy_AgeBandExtension2,
                ref btnAgeBandExtension2,
                "Age Band - Extension (2)"
            );
        }

        /// <summary>
        /// [Button click - Age Band - Extension] : Event Handler
        /// </summary>
        /// <param name="sender">standard [object] parameter</param>
        /// <param name="e">standard [EventArgs] parameter</param>
        protected void btnAgeBandExtension3_OnButtonClicked(object sender, System.EventArgs e)
        {
            Common.UserInterface.EnergyMasterPage.ShowPopup_Menu
            (
                ViewModels.PopupMenu.PopupType.Energy_AgeBandExtension3,
                ref btnAgeBandExtension3,
                "Age Band - Extension (3)"
            );
        }

        /// <summary>
        /// [Button click - Age Band - Extension (4)] : Event Handler
        /// </summary>
        /// <param name="sender">standard [object] parameter</param>
        /// <param name="e">standard [EventArgs] parameter</param>
        protected void btnAgeBandExtension4_OnButtonClicked(object sender, System.EventArgs e)
        {
            Common.UserInterface.EnergyMasterPage.ShowPopup_Menu
            (
                ViewModels.PopupMenu.PopupType.Energy_AgeBandExtension4,
                ref btnAgeBandExtension4,
                "Age Band - Extension (4)"
            );
        }

        /// <summary>
        /// [Button click - Age Band - Roof Room] : Event Handler
        /// </summary>
        /// <param name="sender">standard [object] parameter</param>
        /// <param name="e">standard [EventArgs] parameter</param>
        protected void btnAgeBandRoof_OnButtonClicked(object sender, System.EventArgs e)
        {
            Common.UserInterface.EnergyMasterPage.ShowPopup_Menu
            (
                ViewModels.PopupMenu.PopupType.Energy_AgeBandRoof,
                ref btnAgeBandRoof,
                "Age Band - Roof Room - Main Property" 
            );
        }

        /// <summary>
        /// [Button click - Age Band - Roof Room] : Event Handler
        /// </summary>
        /// <param name="sender">standard [object] parameter</param>
        /// <param name="e">standard [EventArgs] parameter</param>
        protected void btnAgeBandRoofExtension_OnButtonClicked(object sender, System.EventArgs e)
        {
            Common.UserInterface.EnergyMasterPage.ShowPopup_Menu
            (
                ViewModels.PopupMenu.PopupType.Energy_AgeBandRoofExtension,
                ref btnAgeBandRoofExtension,
                "Age Band - Roof Room - Extension (1)" 
            );
        }

        /// <summary>
        /// [Button click - Age Band - Roof Room] : Event Handler
        /// </summary>
        /// <param name="sender">standard [object] parameter</param>
        /// <param name="e">standard [EventArgs] parameter</param>
        protected void btnAgeBandRoofExtension2_OnButtonClicked(object sender, System.EventArgs e)
        {
            Common.UserInterface.EnergyMasterPage.ShowPopup_Menu
            (
                ViewModels.PopupMenu.PopupType.Energy_AgeBandRoofExtension2,
                ref btnAgeBandRoofExtension2,
                "Age Band - Roof Room - Extension (2)" 
            );
        }

        /// <summary>
        /// [Button click - Age Band - Roof Room] : Event Handler
        /// </summary>
        /// <param name="sender">standard [object] parameter</param>
        /// <param name="e">standard [EventArgs] parameter</param>
        protected void btnAgeBandRoofExtension3_OnButtonClicked(object sender, System.EventArgs e)
        {
            Common.UserInterface.EnergyMasterPage.ShowPopup_Menu
            (
                ViewModels.PopupMenu.PopupType.Energy_AgeBandRoofExtension3,
                ref btnAgeBandRoofExtension3,
                "Age Band - Roof Room - Extension (3)" 
            );
        }

        /// <summary>
        /// [Button click - Age Band - Roof Room] : Event Handler
        /// </summary>
        /// <param name="sender">standard [object] parameter</param>
        /// <param name="e">standard [EventArgs] parameter</param>
        protected void btnAgeBandRoofExtension4_OnButtonClicked(object sender, System.EventArgs e)
        {
            Common.UserInterface.EnergyMasterPage.ShowPopup_Menu
            (
                ViewModels.PopupMenu.PopupType.Energy_AgeBandRoofExtension4,
                ref btnAgeBandRoofExtension4,
                "Age Band - Roof Room - Extension (4)" 
            );
        }

        /// <summary>
        /// Callback Transaction Type - called from the overriden popup menu delegate
        /// </summary>
        public void Callback_TransactionType()
		{
			// Store the original selected element
			string strOriginalElement = btnTransactionType.Text;

			// Make the change in the data and data object
			SetData();

			// Get the next element to focus - from the original element, pass in the menu 
			if (strOriginalElement != "(NOT RECORDED)")
			{
				// Remove any error highlighting
				RemoveError(ref lblTransactionType);

				// Highlight the inputs
				this.HighlightInputs();
			}
		}

        /// <summary>
        /// Callback Tenure Type - called from the overriden popup menu delegate
        /// </summary>
        public void Callback_TenureType()
		{
			// Store the original selected element
			string strOriginalElement = btnTenureType.Text;

			// Make the change in the data and data object
			SetData();

			// Get the next element to focus - from the original element, pass in the menu 
			if (strOriginalElement != "(NOT RECORDED)")
			{
				// Remove any error highlighting
				RemoveError(ref lblTenureType);
			}
		}

        /// <summary>
        /// Callback Dwelling Type1
        /// </summary>
        public void Callback_DwellingType1() {
            string strDwellingType1 = this.btnDwellingType1.Text;
            this.objEntity1.DwellingType1 = strDwellingType1;

            if (Core.Modules.RdSAP_994.IsDwellingTypeParkHome(strDwellingType1)) {
                this.lblDwellingType2.IsEnabled = false;
                this.btnDwellingType2.IsEnabled = false;
                this.btnDwellingType2.Text = "Detached";
                this.btnDwellingType2Default.IsEnabled = false;
            }
            else
            {
                this.lblDwellingType2.IsEnabled = true;
                this.btnDwellingType2.IsEnabled = true;
                this.btnDwellingType2Default.IsEnabled = true;
            }

            if (Core.Modules.RdSAP_994.IsDwellingTypeFlatOrMaisonette(strDwellingType1))
            {
                if (this.objEntity3.BlockCorridorType == "Not Applicable") { this.objEntity3.BlockCorridorType = "(NOT RECORDED)"; }
                this.lblDwellingType3.IsEnabled = true;
                this.btnDwellingType3.IsEnabled = true;
                if (this.btnDwellingType3.Text == "Not Applicable") { this.btnDwellingType3.Text = "(NOT RECORDED)"; }
                this.btnDwellingType3Default.IsEnabled = true;
            }
            else
            {
                this.objEntity3.BlockCorridorType = "Not Applicable";
                this.objEntity3.BlockWallLength = 0;
                this.objEntity3.BlockFloorLevel = 0;
                this.objEntity3.BlockNoOfStoreys = 0;
                this.objEntity3.BlockFloorType = "Not Applicable";
                this.lblDwellingType3.IsEnabled = false;
                this.btnDwellingType3.IsEnabled = false;
                this.btnDwellingType3.Text = "Not Applicable";
                this.btnDwellingType3Default.IsEnabled = false;
            }

            if (Core.Modules.RdSAP_994.IsDwellingTypeParkHome(strDwellingType1))
            {
                Callback_NoOfExtensions();
            }

            ///
			/// Step # :	Make the change in the data and data object
			///
			SetData();

            ValidateData_Block();

            ///
			/// Step # :	Get the next element to focus - from the original element, pass in the menu
			///
			if (strDwellingType1 != "(NOT RECORDED)")
			{
                ///
				/// Step # :	Remove any error highlighting
				///
				RemoveError(ref lblDwellingType1);
			}
		}

        /// <summary>
        /// Callback Dwelling Type2
        /// </summary>
        public void Callback_DwellingType2()
		{
			///
			/// Step # :	Store the original selected element
			///
			string strOriginalElement = this.btnDwellingType2.Text;

            ///
			/// Step # :	Make the change in the data and data object
			///
			SetData();

            ///
			/// Step # :	Get the next element to focus - from the original element, pass in the menu
			///
			if (strOriginalElement != "(NOT RECORDED)")
			{
                ///
				/// Step # :	Remove any error highlighting
				///
				RemoveError(ref lblDwellingType2);
			}
		}

        /// <summary>
        /// Callback Dwelling Type3
        /// </summary>
        public void Callback_DwellingType3()
		{
			///
			/// Step # :	Store the original selected element
			///
			string strOriginalElement = btnDwellingType3.Text;

            ///
			/// Step # :	Make the change in the data and data object
			///
			SetData();

            ///
			/// Step # :	Get the next element to focus - from the original element, pass in the menu
			///
			if (strOriginalElement != "(NOT RECORDED)")
			{
                ///
				/// Step # :	Remove any error highlighting
				///
				RemoveError(ref lblDwellingType3);
			}
		}

        /// <summary>
        /// Callback No Of Extensions
        /// </summary>
        public void Callback_NoOfExtensions() {
            string strDwellingType1 = this.btnDwellingType1.Text;

            // Get the no of extensions
            int intNoOfExtensions = Convert.ToInt32(this.btnNoOfExtensions.Text);

            if (Core.Modules.RdSAP_994.IsDwellingTypeParkHome(strDwellingType1))
            {
                // diable age band main property for roof (not applicable to park home)
                this.lblAgeBandRoof.IsEnabled = false;
                this.btnAgeBandRoof.IsEnabled = false;
                this.btnAgeBandRoof.Text = "Not Applicable";
            }
            else
            {
                this.lblAgeBandRoof.IsEnabled = true;
                this.btnAgeBandRoof.IsEnabled = true;
            }


            // 1 extension
            if (intNoOfExtensions >= 1)
            {
                this.lblAgeBandExtension.IsEnabled = true;
                this.btnAgeBandExtension.IsEnabled = true;
                if (this.btnAgeBandExtension.Text == "Not Applicable") { this.btnAgeBandExtension.Text = "(NOT RECORDED)"; }

                if (Core.Modules.RdSAP_994.IsDwellingTypeParkHome(strDwellingType1))
                {
                    // disable roof for roof (not applicable to park home extension)
                    this.lblAgeBandRoofExtension.IsEnabled = false;
                    this.btnAgeBandRoofExtension.IsEnabled = false;
                    this.btnAgeBandRoofExtension.Text = "Not Applicable";
                }
                else
                {
                    this.lblAgeBandRoofExtension.IsEnabled = true;
                    this.btnAgeBandRoofExtension.IsEnabled = true;
                }
            }
            else
            {
                this.lblAgeBandExtension.IsEnabled = false;
                this.btnAgeBandExtension.IsEnabled = false;
                this.btnAgeBandExtension.Text = "Not Applicable";
                this.lblAgeBandRoofExtension.IsEnabled = false;
                this.btnAgeBandRoofExtension.IsEnabled = false;
                this.btnAgeBandRoofExtension.Text = "Not Applicable";
            }

            // 2 extension
            if (intNoOfExtensions >= 2)
            {
                this.lblAgeBandExtension2.IsEnabled = true;
                this.btnAgeBandExtension2.IsEnabled = true;
                if (this.btnAgeBandExtension2.Text == "Not Applicable") { this.btnAgeBandExtension2.Text = "(NOT RECORDED)"; }

                if (Core.Modules.RdSAP_994.IsDwellingTypeParkHome(strDwellingType1))
                {
                    // disable roof for roof (not applicable to park home extension)
                    this.lblAgeBandRoofExtension2.IsEnabled = false;
                    this.btnAgeBandRoofExtension2.IsEnabled = false;
                    this.btnAgeBandRoofExtension2.Text = "Not Applicable";
                }
                else
                {
                    this.lblAgeBandRoofExtension2.IsEnabled = true;
                    this.btnAgeBandRoofExtension2.IsEnabled = true;
                }
            }
            else
            {
                this.lblAgeBandExtension2.IsEnabled = false;
                this.btnAgeBandExtension2.IsEnabled = false;
                this.btnAgeBandExtension2.Text = "Not Applicable";
                this.lblAgeBandRoofExtension2.IsEnabled = false;
                this.btnAgeBandRoofExtension2.IsEnabled = false;
                this.btnAgeBandRoofExtension2.Text = "Not Applicable";
            }

            // 3 extension
            if (intNoOfExtensions >= 3)
            {
                this.lblAgeBandExtension3.IsEnabled = true;
                this.btnAgeBandExtension3.IsEnabled = true;
                if (this.btnAgeBandExtension3.Text == "Not Applicable") { this.btnAgeBandExtension3.Text = "(NOT RECORDED)"; }

                if (Core.Modules.RdSAP_994.IsDwellingTypeParkHome(strDwellingType1))
                {
                    // disable roof for roof (not applicable to park home extension)
                    this.lblAgeBandRoofExtension3.IsEnabled = false;
                    this.btnAgeBandRoofExtension3.IsEnabled = false;
                    this.btnAgeBandRoofExtension3.Text = "Not Applicable";
                }
                else
                {
                    this.lblAgeBandRoofExtension3.IsEnabled = true;
                    this.btnAgeBandRoofExtension3.IsEnabled = true;
                }
            }
            else
            {
                this.lblAgeBandExtension3.IsEnabled = false;
                this.btnAgeBandExtension3.IsEnabled = false;
                this.btnAgeBandExtension3.Text = "Not Applicable";
                this.lblAgeBandRoofExtension3.IsEnabled = false;
                this.btnAgeBandRoofExtension3.IsEnabled = false;
                this.btnAgeBandRoofExtension3.Text = "Not Applicable";
            }

            // 4 extension
            if (intNoOfExtensions >= 4)
            {
                this.lblAgeBandExtension4.IsEnabled = true;
                this.btnAgeBandExtension4.IsEnabled = true;
                if (this.btnAgeBandExtension4.Text == "Not Applicable") { this.btnAgeBandExtension4.Text = "(NOT RECORDED)"; }

                if (Core.Modules.RdSAP_994.IsDwellingTypeParkHome(strDwellingType1))
                {
                    // disable roof for roof (not applicable to park home extension)
                    this.lblAgeBandRoofExtension4.IsEnabled = false;
                    this.btnAgeBandRoofExtension4.IsEnabled = false;
                    this.btnAgeBandRoofExtension4.Text = "Not Applicable";
                }
                else
                {
                    this.lblAgeBandRoofExtension4.IsEnabled = true;
                    this.btnAgeBandRoofExtension4.IsEnabled = true;
                }
            }
            else
            {
                this.lblAgeBandExtension4.IsEnabled = false;
                this.btnAgeBandExtension4.IsEnabled = false;
                this.btnAgeBandExtension4.Text = "Not Applicable";
                this.lblAgeBandRoofExtension4.IsEnabled = false;
                this.btnAgeBandRoofExtension4.IsEnabled = false;
                this.btnAgeBandRoofExtension4.Text = "Not Applicable";
            }

            if (intNoOfExtensions == 0)
            {
                /////
                ///// Blank all extension data
                /////
                //
                // Main Property
                //
                objEntity1.NoOfStoreysExtension = 0;
                objEntity1.WallConstructionExtension = "Not Applicable";
                objEntity1.WallInsulationExtension = "Not Applicable";
                objEntity1.WallUValueKnownExtension = false;
                objEntity1.WallUValueExtension = 0;
                objEntity1.WallUValueEvidenceExtension = "Not Applicable";
                objEntity1.WallInsulationThicknessExtension = "Not Applicable";
                objEntity1.WallInsulationEvidenceExtension = "Not Applicable";
                objEntity1.WallThicknessKnownExtension = false;
                objEntity1.WallThicknessExtension = 0;
                objEntity1.WallDryLiningPresentExtension = false;
                //
                // Alt-Wall (Extension 1)
                //
                objEntity1.WallConstructionExtensionAlt = "Not Applicable";
                objEntity1.WallInsulationExtensionAlt = "Not Applicable";
                objEntity1.WallUValueKnownExtensionAlt = false;
                objEntity1.WallUValueExtensionAlt = 0;
                objEntity1.WallUValueEvidenceExtensionAlt = "Not Applicable";
                objEntity1.WallInsulationThicknessExtensionAlt = "Not Applicable";
                objEntity1.WallInsulationEvidenceExtensionAlt = "Not Applicable";
                objEntity1.WallThicknessKnownExtensionAlt = false;
                objEntity1.WallThicknessExtensionAlt = 0;
                objEntity1.WallDryLiningPresentExtensionAlt = false;
                objEntity1.WallAreaExtensionAlt = 0;

				//
				// Party Wall (Extension)
				//
				objEntity1.PartyWallConstructionExtension = "Not Applicable";
                objEntity1.PartyWallUValueKnownExtension = false;
                objEntity1.PartyWallUValueExtension = 0;
                objEntity1.PartyWallUValueEvidenceExtension = "Not Applicable";

                //
                // Building Part Dimensions - Extension
                //
                objEntity3.GroundFloorAreaExtension = 0;
                objEntity3.GroundFloorHeightExtension = 0;
                objEntity3.GroundFloorPerimeterExtension = 0;
                objEntity3.GroundFloorPWLengthExtension = 0;
                objEntity3.FirstFloorAreaExtension = 0;
                objEntity3.FirstFloorHeightExtension = 0;
                objEntity3.FirstFloorPerimeterExtension = 0;
                objEntity3.FirstFloorPWLengthExtension = 0;
                objEntity3.SecondFloorAreaExtension = 0;
                objEntity3.SecondFloorHeightExtension = 0;
                objEntity3.SecondFloorPerimeterExtension = 0;
                objEntity3.SecondFloorPWLengthExtension = 0;
                objEntity3.ThirdFloorAreaExtension = 0;
                objEntity3.ThirdFloorHeightExtension = 0;
                objEntity3.ThirdFloorPerimeterExtension = 0;
                objEntity3.ThirdFloorPWLengthExtension = 0;
                objEntity3.FourthFloorAreaExtension = 0;
                objEntity3.FourthFloorHeightExtension = 0;
                objEntity3.FourthFloorPerimeterExtension = 0;
                objEntity3.FourthFloorPWLengthExtension = 0;
                objEntity3.FifthFloorAreaExtension = 0;
                objEntity3.FifthFloorHeightExtension = 0;
                objEntity3.FifthFloorPerimeterExtension = 0;
                objEntity3.FifthFloorPWLengthExtension = 0;
                objEntity3.SixthFloorAreaExtension = 0;
                objEntity3.SixthFloorHeightExtension = 0;
                objEntity3.SixthFloorPerimeterExtension = 0;
                objEntity3.SixthFloorPWLengthExtension = 0;
                objEntity3.SeventhFloorAreaExtension = 0;
                objEntity3.SeventhFloorHeightExtension = 0;
                objEntity3.SeventhFloorPerimeterExtension = 0;
                objEntity3.SeventhFloorPWLengthExtension = 0;

                //
                // Floors - Extension
                //
                objEntity2.GroundFloorTypeExtension = "Not Applicable";
                objEntity2.GroundFloorConstructionExtension = "Not Applicable";
                objEntity2.GroundFloorInsulationExtension = "Not Applicable";
                objEntity2.GroundFloorUValueKnownExtension = false;
                objEntity2.GroundFloorUValueExtension = 0;
                objEntity2.GroundFloorUValueEvidenceExtension = "Not Applicable";
                objEntity2.GroundFloorInsulationThicknessExtension = "Not Applicable";
                objEntity2.GroundFloorInsulationEvidenceExtension = "Not Applicable";
                objEntity2.ExposedFloorLevelExtension = 0;
                objEntity2.ExposedFloorTypeExtension = "Not Applicable";
                objEntity2.ExposedFloorInsulationExtension = "Not Applicable";
                objEntity2.ExposedFloorInsulationEvidenceExtension = "Not Applicable";
                objEntity2.ExposedFloorUValueKnownExtension = false;
                objEntity2.ExposedFloorUValueExtension = 0;
                objEntity2.ExposedFloorUValueEvidenceExtension = "Not Applicable";
                //
                // Roof - Extension
                //
                objEntity2.RoofConstructionExtension = "Not Applicable";
                objEntity2.RoofAccessExtension = false;
                objEntity2.RoofInsulationTypeExtension = "Not Applicable";
                objEntity2.RoofUValueKnownExtension = false;
                objEntity2.RoofUValueExtension = 0;
                objEntity2.RoofUValueEvidenceExtension = "Not Applicable";
                objEntity2.RoofInsulationThicknessExtension = "Not Applicable";
                objEntity2.RoofInsulationExtraExtension = false;
                objEntity2.RoofInsulationEvidenceExtension = "Not Applicable";
            }

            else
            {
                //
                // Roll the database value in case it is 'Not Applicable' and needs rolling
                //
				if (objEntity1.WallConstructionExtension == "Not Applicable") { objEntity1.WallConstructionExtension = "(NOT RECORDED)"; }
                if (objEntity2.GroundFloorTypeExtension == "Not Applicable") { objEntity2.GroundFloorTypeExtension = "(NOT RECORDED)"; }
                if (objEntity2.RoofConstructionExtension == "Not Applicable") { objEntity2.RoofConstructionExtension = "(NOT RECORDED)"; }
            }

            if (intNoOfExtensions <= 1)
            {
                /////
                ///// Blank all extension data
                /////
                //
                // Main Property 
                //
                objEntity1.NoOfStoreysExtension2 = 0;
                objEntity1.WallConstructionExtension2 = "Not Applicable";
                objEntity1.WallInsulationExtension2 = "Not Applicable";
                objEntity1.WallUValueKnownExtension2 = false;
                objEntity1.WallUValueExtension2 = 0;
                objEntity1.WallUValueEvidenceExtension2 = "Not Applicable";
                objEntity1.WallInsulationThicknessExtension2 = "Not Applicable";
                objEntity1.WallInsulationEvidenceExtension2 = "Not Applicable";
                objEntity1.WallThicknessKnownExtension2 = false;
                objEntity1.WallThicknessExtension2 = 0;
                objEntity1.WallDryLiningPresentExtension2 = false;
                //
                // Alt-Wall (Extension 2)
                //
                objEntity1.WallConstructionExtension2Alt = "Not Applicable";
                objEntity1.WallInsulationExtension2Alt = "Not Applicable";
                objEntity1.WallUValueKnownExtension2Alt = false;
                objEntity1.WallUValueExtension2Alt = 0;
                objEntity1.WallUValueEvidenceExtension2Alt = "Not Applicable";
                objEntity1.WallInsulationThicknessExtension2Alt = "Not Applicable";
                objEntity1.WallInsulationEvidenceExtension2Alt = "Not Applicable";
                objEntity1.WallThicknessKnownExtension2Alt = false;
                objEntity1.WallThicknessExtension2Alt = 0;
                objEntity1.WallDryLiningPresentExtension2Alt = false;
                objEntity1.WallAreaExtension2Alt = 0;
                //
                // Party Wall (Extension)
                //
                objEntity1.PartyWallConstructionExtension2 = "Not Applicable";
                objEntity1.PartyWallUValueKnownExtension2 = false;
                objEntity1.PartyWallUValueExtension2 = 0;
                objEntity1.PartyWallUValueEvidenceExtension2 = "Not Applicable";
                //
                // Building Part Dimensions - Extension
                //
                objEntity3.GroundFloorAreaExtension2 = 0;
                objEntity3.GroundFloorHeightExtension2 = 0;
                objEntity3.GroundFloorPerimeterExtension2 = 0;
                objEntity3.GroundFloorPWLengthExtension2 = 0;
                objEntity3.FirstFloorAreaExtension2 = 0;
                objEntity3.FirstFloorHeightExtension2 = 0;
                objEntity3.FirstFloorPerimeterExtension2 = 0;
                objEntity3.FirstFloorPWLengthExtension2 = 0;
                objEntity3.SecondFloorAreaExtension2 = 0;
                objEntity3.SecondFloorHeightExtension2 = 0;
                objEntity3.SecondFloorPerimeterExtension2 = 0;
                objEntity3.SecondFloorPWLengthExtension2 = 0;
                objEntity3.ThirdFloorAreaExtension2 = 0;
                objEntity3.ThirdFloorHeightExtension2 = 0;
                objEntity3.ThirdFloorPerimeterExtension2 = 0;
                objEntity3.ThirdFloorPWLengthExtension2 = 0;
                objEntity3.FourthFloorAreaExtension2 = 0;
                objEntity3.FourthFloorHeightExtension2 = 0;
                objEntity3.FourthFloorPerimeterExtension2 = 0;
                objEntity3.FourthFloorPWLengthExtension2 = 0;
                objEntity3.FifthFloorAreaExtension2 = 0;
                objEntity3.FifthFloorHeightExtension2 = 0;
                objEntity3.FifthFloorPerimeterExtension2 = 0;
                objEntity3.FifthFloorPWLengthExtension2 = 0;
                objEntity3.SixthFloorAreaExtension2 = 0;
                objEntity3.SixthFloorHeightExtension2 = 0;
                objEntity3.SixthFloorPerimeterExtension2 = 0;
                objEntity3.SixthFloorPWLengthExtension2 = 0;
                objEntity3.SeventhFloorAreaExtension2 = 0;
                objEntity3.SeventhFloorHeightExtension2 = 0;
                objEntity3.SeventhFloorPerimeterExtension2 = 0;
                objEntity3.SeventhFloorPWLengthExtension2 = 0;
                //
                // Floors - Extension
                //
                objEntity2.GroundFloorTypeExtension2 = "Not Applicable";
                objEntity2.GroundFloorConstructionExtension2 = "Not Applicable";
                objEntity2.GroundFloorInsulationExtension2 = "Not Applicable";
                objEntity2.GroundFloorUValueKnownExtension2 = false;
                objEntity2.GroundFloorUValueExtension2 = 0;
                objEntity2.GroundFloorUValueEvidenceExtension2 = "Not Applicable";
                objEntity2.GroundFloorInsulationThicknessExtension2 = "Not Applicable";
                objEntity2.GroundFloorInsulationEvidenceExtension2 = "Not Applicable";
                objEntity2.ExposedFloorLevelExtension2 = 0;
                objEntity2.ExposedFloorTypeExtension2 = "Not Applicable";
                objEntity2.ExposedFloorInsulationExtension2 = "Not Applicable";
                objEntity2.ExposedFloorInsulationEvidenceExtension2 = "Not Applicable";
                objEntity2.ExposedFloorUValueKnownExtension2 = false;
                objEntity2.ExposedFloorUValueExtension2 = 0;
                objEntity2.ExposedFloorUValueEvidenceExtension2 = "Not Applicable";
                //
                // Roof - Extension
                //
                objEntity2.RoofConstructionExtension2 = "Not Applicable";
                objEntity2.RoofAccessExtension2 = false;
                objEntity2.RoofInsulationTypeExtension2 = "Not Applicable";
                objEntity2.RoofUValueKnownExtension2 = false;
                objEntity2.RoofUValueExtension2 = 0;
                objEntity2.RoofUValueEvidenceExtension2 = "Not Applicable";
                objEntity2.RoofInsulationThicknessExtension2 = "Not Applicable";
                objEntity2.RoofInsulationExtraExtension2 = false;
                objEntity2.RoofInsulationEvidenceExtension2 = "Not Applicable";
           }

            else
            {
                //
                // Roll the database value in case it is 'Not Applicable' and needs rolling
                //
				if (objEntity1.WallConstructionExtension2 == "Not Applicable") { objEntity1.WallConstructionExtension2 = "(NOT RECORDED)"; }
                if (objEntity2.GroundFloorTypeExtension2 == "Not Applicable") { objEntity2.GroundFloorTypeExtension2 = "(NOT RECORDED)"; }
                if (objEntity2.RoofConstructionExtension2 == "Not Applicable") { objEntity2.RoofConstructionExtension2 = "(NOT RECORDED)"; }
            }

            if (intNoOfExtensions <= 2)
            {
                /////
                ///// Blank all extension data
                /////
                //
                // Main Property 
                //
                objEntity1.NoOfStoreysExtension3 = 0;
                objEntity1.WallConstructionExtension3 = "Not Applicable";
                objEntity1.WallInsulationExtension3 = "Not Applicable";
                objEntity1.WallUValueKnownExtension3 = false;
                objEntity1.WallUValueExtension3 = 0;
                objEntity1.WallUValueEvidenceExtension3 = "Not Applicable";
                objEntity1.WallInsulationThicknessExtension3 = "Not Applicable";
                objEntity1.WallInsulationEvidenceExtension3 = "Not Applicable";
                objEntity1.WallThicknessKnownExtension3 = false;
                objEntity1.WallThicknessExtension3 = 0;
                objEntity1.WallDryLiningPresentExtension3 = false;
                //
                // Alt-Wall (Extension 3)
                //
                objEntity1.WallConstructionExtension3Alt = "Not Applicable";
                objEntity1.WallInsulationExtension3Alt = "Not Applicable";
                objEntity1.WallUValueKnownExtension3Alt = false;
                objEntity1.WallUValueExtension3Alt = 0;
                objEntity1.WallUValueEvidenceExtension3Alt = "Not Applicable";
                objEntity1.WallInsulationThicknessExtension3Alt = "Not Applicable";
                objEntity1.WallInsulationEvidenceExtension3Alt = "Not Applicable";
                objEntity1.WallThicknessKnownExtension3Alt = false;
                objEntity1.WallThicknessExtension3Alt = 0;
                objEntity1.WallDryLiningPresentExtension3Alt = false;
                objEntity1.WallAreaExtension3Alt = 0;
                //
                // Party Wall (Extension)
                //
                objEntity1.PartyWallConstructionExtension3 = "Not Applicable";
                objEntity1.PartyWallUValueKnownExtension3 = false;
                objEntity1.PartyWallUValueExtension3 = 0;
                objEntity1.PartyWallUValueEvidenceExtension3 = "Not Applicable";
                //
                // Building Part Dimensions - Extension
                //
                objEntity3.GroundFloorAreaExtension3 = 0;
                objEntity3.GroundFloorHeightExtension3 = 0;
                objEntity3.GroundFloorPerimeterExtension3 = 0;
                objEntity3.GroundFloorPWLengthExtension3 = 0;
                objEntity3.FirstFloorAreaExtension3 = 0;
                objEntity3.FirstFloorHeightExtension3 = 0;
                objEntity3.FirstFloorPerimeterExtension3 = 0;
                objEntity3.FirstFloorPWLengthExtension3 = 0;
                objEntity3.SecondFloorAreaExtension3 = 0;
                objEntity3.SecondFloorHeightExtension3 = 0;
                objEntity3.SecondFloorPerimeterExtension3 = 0;
                objEntity3.SecondFloorPWLengthExtension3 = 0;
                objEntity3.ThirdFloorAreaExtension3 = 0;
                objEntity3.ThirdFloorHeightExtension3 = 0;
                objEntity3.ThirdFloorPerimeterExtension3 = 0;
                objEntity3.ThirdFloorPWLengthExtension3 = 0;
                objEntity3.FourthFloorAreaExtension3 = 0;
                objEntity3.FourthFloorHeightExtension3 = 0;
                objEntity3.FourthFloorPerimeterExtension3 = 0;
                objEntity3.FourthFloorPWLengthExtension3 = 0;
                objEntity3.FifthFloorAreaExtension3 = 0;
                objEntity3.FifthFloorHeightExtension3 = 0;
                objEntity3.FifthFloorPerimeterExtension3 = 0;
                objEntity3.FifthFloorPWLengthExtension3 = 0;
                objEntity3.SixthFloorAreaExtension3 = 0;
                objEntity3.SixthFloorHeightExtension3 = 0;
                objEntity3.SixthFloorPerimeterExtension3 = 0;
                objEntity3.SixthFloorPWLengthExtension3 = 0;
                objEntity3.SeventhFloorAreaExtension3 = 0;
                objEntity3.SeventhFloorHeightExtension3 = 0;
                objEntity3.SeventhFloorPerimeterExtension3 = 0;
                objEntity3.SeventhFloorPWLengthExtension3 = 0;
                //
                // Floors - Extension
                //
                objEntity2.GroundFloorTypeExtension3 = "Not Applicable";
                objEntity2.GroundFloorConstructionExtension3 = "Not Applicable";
                objEntity2.GroundFloorInsulationExtension3 = "Not Applicable";
                objEntity2.GroundFloorUValueKnownExtension3 = false;
                objEntity2.GroundFloorUValueExtension3 = 0;
                objEntity2.GroundFloorUValueEvidenceExtension3 = "Not Applicable";
                objEntity2.GroundFloorInsulationThicknessExtension3 = "Not Applicable";
                objEntity2.GroundFloorInsulationEvidenceExtension3 = "Not Applicable";
                objEntity2.ExposedFloorLevelExtension3 = 0;
                objEntity2.ExposedFloorTypeExtension3 = "Not Applicable";
                objEntity2.ExposedFloorInsulationExtension3 = "Not Applicable";
                objEntity2.ExposedFloorInsulationEvidenceExtension3 = "Not Applicable";
                objEntity2.ExposedFloorUValueKnownExtension3 = false;
                objEntity2.ExposedFloorUValueExtension3 = 0;
                objEntity2.ExposedFloorUValueEvidenceExtension3 = "Not Applicable";
                //
                // Roof - Extension
                //
                objEntity2.RoofConstructionExtension3 = "Not Applicable";
                objEntity2.RoofAccessExtension3 = false;
                objEntity2.RoofInsulationTypeExtension3 = "Not Applicable";
                objEntity2.RoofUValueKnownExtension3 = false;
                objEntity2.RoofUValueExtension3 = 0;
                objEntity2.RoofUValueEvidenceExtension3 = "Not Applicable";
                objEntity2.RoofInsulationThicknessExtension3 = "Not Applicable";
                objEntity2.RoofInsulationExtraExtension3 = false;
                objEntity2.RoofInsulationEvidenceExtension3 = "Not Applicable";
            }

            else
            {
                //
                // Roll the database value in case it is 'Not Applicable' and needs rolling
                //
                if (objEntity1.WallConstructionExtension3 == "Not Applicable") { objEntity1.WallConstructionExtension3 = "(NOT RECORDED)"; }
                if (objEntity2.GroundFloorTypeExtension3 == "Not Applicable") { objEntity2.GroundFloorTypeExtension3 = "(NOT RECORDED)"; }
                if (objEntity2.RoofConstructionExtension3 == "Not Applicable") { objEntity2.RoofConstructionExtension3 = "(NOT RECORDED)"; }
            }

            if (intNoOfExtensions <= 3)
            {
                /////
                ///// Blank all extension data
                /////
                //
                // Main Property 
                //
                objEntity1.NoOfStoreysExtension4 = 0;
                objEntity1.WallConstructionExtension4 = "Not Applicable";
                objEntity1.WallInsulationExtension4 = "Not Applicable";
                objEntity1.WallUValueKnownExtension4 = false;
                objEntity1.WallUValueExtension4 = 0; 
                objEntity1.WallUValueEvidenceExtension4 = "Not Applicable";
                objEntity1.WallInsulationThicknessExtension4 = "Not Applicable";
                objEntity1.WallInsulationEvidenceExtension4 = "Not Applicable";
                objEntity1.WallThicknessKnownExtension4 = false;
                objEntity1.WallThicknessExtension4 = 0;
                objEntity1.WallDryLiningPresentExtension4 = false;
                //
                // Alt-Wall (Extension 4)
                //
                objEntity1.WallConstructionExtension4Alt = "Not Applicable";
                objEntity1.WallInsulationExtension4Alt = "Not Applicable";
                objEntity1.WallUValueKnownExtension4Alt = false;
                objEntity1.WallUValueExtension4Alt = 0;
                objEntity1.WallUValueEvidenceExtension4Alt = "Not Applicable";
                objEntity1.WallInsulationThicknessExtension4Alt = "Not Applicable";
                objEntity1.WallInsulationEvidenceExtension4Alt = "Not Applicable";
                objEntity1.WallThicknessKnownExtension4Alt = false;
                objEntity1.WallThicknessExtension4Alt = 0;
                objEntity1.WallDryLiningPresentExtension4Alt = false;
                objEntity1.WallAreaExtension4Alt = 0;
                //
                // Pary Wall (Extension)
                //
                objEntity1.PartyWallConstructionExtension4 = "Not Applicable";
                objEntity1.PartyWallUValueKnownExtension4 = false;
                objEntity1.PartyWallUValueExtension4 = 0;
                objEntity1.PartyWallUValueEvidenceExtension4 = "Not Applicable";
                //
                // Building Part Dimensions - Extension
                //
                objEntity3.GroundFloorAreaExtension4 = 0;
                objEntity3.GroundFloorHeightExtension4 = 0;
                objEntity3.GroundFloorPerimeterExtension4 = 0;
                objEntity3.GroundFloorPWLengthExtension4 = 0;
                objEntity3.FirstFloorAreaExtension4 = 0;
                objEntity3.FirstFloorHeightExtension4 = 0;
                objEntity3.FirstFloorPerimeterExtension4 = 0;
                objEntity3.FirstFloorPWLengthExtension4 = 0;
                objEntity3.SecondFloorAreaExtension4 = 0;
                objEntity3.SecondFloorHeightExtension4 = 0;
                objEntity3.SecondFloorPerimeterExtension4 = 0;
                objEntity3.SecondFloorPWLengthExtension4 = 0;
                objEntity3.ThirdFloorAreaExtension4 = 0;
                objEntity3.ThirdFloorHeightExtension4 = 0;
                objEntity3.ThirdFloorPerimeterExtension4 = 0;
                objEntity3.ThirdFloorPWLengthExtension4 = 0;
                objEntity3.FourthFloorAreaExtension4 = 0;
                objEntity3.FourthFloorHeightExtension4 = 0;
                objEntity3.FourthFloorPerimeterExtension4 = 0;
                objEntity3.FourthFloorPWLengthExtension4 = 0;
                objEntity3.FifthFloorAreaExtension4 = 0;
                objEntity3.FifthFloorHeightExtension4 = 0;
                objEntity3.FifthFloorPerimeterExtension4 = 0;
                objEntity3.FifthFloorPWLengthExtension4 = 0;
                objEntity3.SixthFloorAreaExtension4 = 0;
                objEntity3.SixthFloorHeightExtension4 = 0;
                objEntity3.SixthFloorPerimeterExtension4 = 0;
                objEntity3.SixthFloorPWLengthExtension4 = 0;
                objEntity3.SeventhFloorAreaExtension4 = 0;
                objEntity3.SeventhFloorHeightExtension4 = 0;
                objEntity3.SeventhFloorPerimeterExtension4 = 0;
                objEntity3.SeventhFloorPWLengthExtension4 = 0;
                //
                // Floors - Extension
                //
                objEntity2.GroundFloorTypeExtension4 = "Not Applicable";
                objEntity2.GroundFloorConstructionExtension4 = "Not Applicable";
                objEntity2.GroundFloorInsulationExtension4 = "Not Applicable";
                objEntity2.GroundFloorUValueKnownExtension4 = false;
                objEntity2.GroundFloorUValueExtension4 = 0;
                objEntity2.GroundFloorUValueEvidenceExtension4 = "Not Applicable";
                objEntity2.GroundFloorInsulationThicknessExtension4 = "Not Applicable";
                objEntity2.GroundFloorInsulationEvidenceExtension4 = "Not Applicable";
                objEntity2.ExposedFloorLevelExtension4 = 0;
                objEntity2.ExposedFloorTypeExtension4 = "Not Applicable";
                objEntity2.ExposedFloorInsulationExtension4 = "Not Applicable";
                objEntity2.ExposedFloorInsulationEvidenceExtension4 = "Not Applicable";
                objEntity2.ExposedFloorUValueKnownExtension4 = false;
                objEntity2.ExposedFloorUValueExtension4 = 0;
                objEntity2.ExposedFloorUValueEvidenceExtension4 = "Not Applicable";
                //
                // Roof - Extension
                //
                objEntity2.RoofConstructionExtension4 = "Not Applicable";
                objEntity2.RoofAccessExtension4 = false;
                objEntity2.RoofInsulationTypeExtension4 = "Not Applicable";
                objEntity2.RoofUValueKnownExtension4 = false;
                objEntity2.RoofUValueExtension4 = 0;
                objEntity2.RoofUValueEvidenceExtension4 = "Not Applicable";
                objEntity2.RoofInsulationThicknessExtension4 = "Not Applicable";
                objEntity2.RoofInsulationExtraExtension4 = false;
                objEntity2.RoofInsulationEvidenceExtension4 = "Not Applicable";
            }

            else
            {
                //
                // Roll the database value in case it is 'Not Applicable' and needs rolling
                //
                if (objEntity1.WallConstructionExtension4 == "Not Applicable") { objEntity1.WallConstructionExtension4 = "(NOT RECORDED)"; }
                if (objEntity2.GroundFloorTypeExtension4 == "Not Applicable") { objEntity2.GroundFloorTypeExtension4 = "(NOT RECORDED)"; }
                if (objEntity2.RoofConstructionExtension4 == "Not Applicable") { objEntity2.RoofConstructionExtension4 = "(NOT RECORDED)"; }
            }


            //
            // Make the change in the data and data object
            //
            SetData();

            ValidateData_BuildingParts();
        }

        /// <summary>
        /// Callback Age Band - Main Property - called from the overriden popup menu delegate
        /// </summary>
        public void Callback_AgeBandMain()
        {
            // Store the original selected element
            string strOriginalElement = this.btnAgeBandMain.Text;

            //
            // Make the change in the data and data object
            //
            SetData();

            ///
            /// Step # :	Get the next element to focus - from the original element, pass in the menu
            ///
            if (strOriginalElement != "(NOT RECORDED)")
            {
                //
                // Remove any error highlighting
                //
                RemoveError(ref lblAgeBandMain);
                
            }
        }

        /// <summary>
        /// Callback Age Band - Extension - called from the overriden popup menu delegate
        /// </summary>
        public void Callback_AgeBandExtension()
        {
            // Store the original selected element
            string strOriginalElement = this.btnAgeBandExtension.Text;

            //
            // Make the change in the data and data object
            //
            SetData();

            ///
            /// Step # :	Get the next element to focus - from the original element, pass in the menu
            ///
            if (strOriginalElement != "(NOT RECORDED)")
            {
                //
                // Remove any error highlighting
                //
                RemoveError(ref lblAgeBandExtension);
            }
        }

        /// <summary>
        /// Callback Age Band - Extension (2) - called from the overriden popup menu delegate
        /// </summary>
        public void Callback_AgeBandExtension2()
        {
            // Store the original selected element
            string strOriginalElement = this.btnAgeBandExtension2.Text;

            //
            // Make the change in the data and data object
            //
            SetData();

            ///
            /// Step # :	Get the next element to focus - from the original element, pass in the menu
            ///
            if (strOriginalElement != "(NOT RECORDED)")
            {
                //
                // Remove any error highlighting
                //
                RemoveError(ref lblAgeBandExtension2);
            }
        }

        /// <summary>
        /// Callback Age Band - Extension - called from the overriden popup menu delegate
        /// </summary>
        public void Callback_AgeBandExtension3()
        {
            // Store the original selected element
            string strOriginalElement = this.btnAgeBandExtension3.Text;

            //
            // Make the change in the data and data object
            //
            SetData();

            ///
            /// Step # :	Get the next element to focus - from the original element, pass in the menu
            ///
            if (strOriginalElement != "(NOT RECORDED)")
            {
                //
                // Remove any error highlighting
                //
                RemoveError(ref lblAgeBandExtension3);
            }
        }

        /// <summary>
        /// Callback Age Band - Extension (4) - called from the overriden popup menu delegate
        /// </summary>
        public void Callback_AgeBandExtension4()
        {
            // Store the original selected element
            string strOriginalElement = this.btnAgeBandExtension4.Text;

            //
            // Make the change in the data and data object
            //
            SetData();

            //
            // Get the next element to focus - from the original element, pass in the menu 
            //
            if (strOriginalElement != "(NOT RECORDED)")
            {
                //
                // Remove any error highlighting
                //
                RemoveError(ref lblAgeBandExtension4);
            }
        }

        /// <summary>
        /// Callback Age Band - Roof Room - called from the overriden popup menu delegate
        /// </summary>
        public void Callback_AgeBandRoof()
        {
            // Store the data in the original field
            string strOriginalValue = this.btnAgeBandRoof.Text;

            if (strOriginalValue == "Not Applicable")
            {
                /////
                ///// Blank all roof roofrooms data
                /////
                //
                // Roof Rooms - Main Property
                //
                objEntity3.RoomsInRoofInsulationTypeMain = "Not Applicable";
                objEntity3.RoomsInRoofInsulationThicknessMain = "Not Applicable";
                objEntity3.RoomsInRoofWallInsulationThicknessMain = "Not Applicable";
                objEntity3.RoomsInRoofInsulationEvidenceMain = "Not Applicable";
                objEntity3.RoofFloorArea = 0;
                objEntity3.RoomsInRoofConnectedMain = false;
                objEntity3.RoomsInRoofKnownMain = false;
                objEntity3.RoomsInRoofUValueEvidenceMain = "Not Applicable";
                objEntity3.RoomsInRoofCeilingArea1Main = 0;
                objEntity3.RoomsInRoofCeilingArea2Main = 0;
                objEntity3.RoomsInRoofSlopeArea1Main = 0;
                objEntity3.RoomsInRoofSlopeArea2Main = 0;
                objEntity3.RoomsInRoofStudArea1Main = 0;
                objEntity3.RoomsInRoofStudArea2Main = 0;
                objEntity3.RoomsInRoofGableArea1Main = 0;
                objEntity3.RoomsInRoofGableArea2Main = 0;
                objEntity3.RoomsInRoofCeilingUValue1Main = 0;
                objEntity3.RoomsInRoofCeilingUValue2Main = 0;
                objEntity3.RoomsInRoofSlopeUValue1Main = 0;
                objEntity3.RoomsInRoofSlopeUValue2Main = 0;
                objEntity3.RoomsInRoofStudUValue1Main = 0;
                objEntity3.RoomsInRoofStudUValue2Main = 0;
                objEntity3.RoomsInRoofGableUValue1Main = 0;
                objEntity3.RoomsInRoofGableUValue2Main = 0;
            }

            else if (objEntity3.RoomsInRoofInsulationTypeMain == "Not Applicable")
            {
                objEntity3.RoomsInRoofInsulationTypeMain = "(NOT RECORDED)";
            }

            //
            // Start building the database entity
            //
            objEntity1.AgeBandRoof = strOriginalValue;

            //
            // Make the change in the data and data object
            //
            SetData();

            //
            // Refresh the EnergyPage_ entries when roof room age changes
            // 
            Common.UserInterface.EnergyMasterPage.lvEnergyPages_Refresh();

            //
            // Validation of data for solar collector reconfig
            //
            ValidateData_RoomsInRoof();
        }

        /// <summary>
        /// Callback Age Band - Roof Room - called from the overriden popup menu delegate
        /// </summary>
        public void Callback_AgeBandRoofExtension()
        {
            // Store the data in the original field
            string strOriginalValue = this.btnAgeBandRoofExtension.Text;

            if (strOriginalValue == "Not Applicable")
            {
                /////
                ///// Blank all roof roofrooms data
                /////
                //
                // Roof Rooms - Extension (1)
                //
                objEntity3.RoomsInRoofInsulationTypeExtension = "Not Applicable";
                objEntity3.RoomsInRoofInsulationThicknessExtension = "Not Applicable";
                objEntity3.RoomsInRoofWallInsulationThicknessExtension = "Not Applicable";
                objEntity3.RoomsInRoofInsulationEvidenceExtension = "Not Applicable";
                objEntity3.RoofFloorAreaExtension = 0;
                objEntity3.RoomsInRoofConnectedExtension = false;
                objEntity3.RoomsInRoofKnownExtension = false;
                objEntity3.RoomsInRoofUValueEvidenceExtension = "Not Applicable";
                objEntity3.RoomsInRoofCeilingArea1Extension = 0;
                objEntity3.RoomsInRoofCeilingArea2Extension = 0;
                objEntity3.RoomsInRoofSlopeArea1Extension = 0;
                objEntity3.RoomsInRoofSlopeArea2Extension = 0;
                objEntity3.RoomsInRoofStudArea1Extension = 0;
                objEntity3.RoomsInRoofStudArea2Extension = 0;
                objEntity3.RoomsInRoofGableArea1Extension = 0;
                objEntity3.RoomsInRoofGableArea2Extension = 0;
                objEntity3.RoomsInRoofCeilingUValue1Extension = 0;
                objEntity3.RoomsInRoofCeilingUValue2Extension = 0;
                objEntity3.RoomsInRoofSlopeUValue1Extension = 0;
                objEntity3.RoomsInRoofSlopeUValue2Extension = 0;
                objEntity3.RoomsInRoofStudUValue1Extension = 0;
                objEntity3.RoomsInRoofStudUValue2Extension = 0;
                objEntity3.RoomsInRoofGableUValue1Extension = 0;
                objEntity3.RoomsInRoofGableUValue2Extension = 0;
            }

            else if (objEntity3.RoomsInRoofInsulationTypeExtension == "Not Applicable")
            {
                objEntity3.RoomsInRoofInsulationTypeExtension = "(NOT RECORDED)";
            }

            //
            // Start building the database entity
            //
            objEntity1.AgeBandRoofExtension = strOriginalValue;

            //
            // Make the change in the data and data object
            //
            SetData();

            //
            // Refresh the EnergyPage_ entries when roof room age changes
            // 
            Common.UserInterface.EnergyMasterPage.lvEnergyPages_Refresh();

            //
            // Validation of data for solar collector reconfig
            //
            ValidateData_RoomsInRoof();
        }

        /// <summary>
        /// Callback Age Band - Roof Room - called from the overriden popup menu delegate
        /// </summary>
        public void Callback_AgeBandRoofExtension2()
        {
            // Store the data in the original field
            string strOriginalValue = this.btnAgeBandRoofExtension2.Text;

            if (strOriginalValue == "Not Applicable")
            {
                /////
                ///// Blank all roof roofrooms data
                /////
                //
                // Roof Rooms - Extension (2)
                //
                objEntity3.RoomsInRoofInsulationTypeExtension2 = "Not Applicable";
                objEntity3.RoomsInRoofInsulationThicknessExtension2 = "Not Applicable";
                objEntity3.RoomsInRoofWallInsulationThicknessExtension2 = "Not Applicable";
                objEntity3.RoomsInRoofInsulationEvidenceExtension2 = "Not Applicable";
                objEntity3.RoofFloorAreaExtension2 = 0;
                objEntity3.RoomsInRoofConnectedExtension2 = false;
                objEntity3.RoomsInRoofKnownExtension2 = false;
                objEntity3.RoomsInRoofUValueEvidenceExtension2 = "Not Applicable";
                objEntity3.RoomsInRoofCeilingArea1Extension2 = 0;
                objEntity3.RoomsInRoofCeilingArea2Extension2 = 0;
                objEntity3.RoomsInRoofSlopeArea1Extension2 = 0;
                objEntity3.RoomsInRoofSlopeArea2Extension2 = 0;
                objEntity3.RoomsInRoofStudArea1Extension2 = 0;
                objEntity3.RoomsInRoofStudArea2Extension2 = 0;
                objEntity3.RoomsInRoofGableArea1Extension2 = 0;
                objEntity3.RoomsInRoofGableArea2Extension2 = 0;
                objEntity3.RoomsInRoofCeilingUValue1Extension2 = 0;
                objEntity3.RoomsInRoofCeilingUValue2Extension2 = 0;
                objEntity3.RoomsInRoofSlopeUValue1Extension2 = 0;
                objEntity3.RoomsInRoofSlopeUValue2Extension2 = 0;
                objEntity3.RoomsInRoofStudUValue1Extension2 = 0;
                objEntity3.RoomsInRoofStudUValue2Extension2 = 0;
                objEntity3.RoomsInRoofGableUValue1Extension2 = 0;
                objEntity3.RoomsInRoofGableUValue2Extension2 = 0;
            }

            else if (objEntity3.RoomsInRoofInsulationTypeExtension2 == "Not Applicable")
            {
                objEntity3.RoomsInRoofInsulationTypeExtension2 = "(NOT RECORDED)";
            }

            //
            // Start building the database entity
            //
            objEntity1.AgeBandRoofExtension2 = strOriginalValue;

            //
            // Make the change in the data and data object
            //
            SetData();

            //
            // Refresh the EnergyPage_ entries when roof room age changes
            // 
            Common.UserInterface.EnergyMasterPage.lvEnergyPages_Refresh();

            //
            // Validation of data for solar collector reconfig
            //
            ValidateData_RoomsInRoof();
        }

        /// <summary>
        /// Callback Age Band - Roof Room - called from the overriden popup menu delegate
        /// </summary>
        public void Callback_AgeBandRoofExtension3()
        {
            // Store the data in the original field
            string strOriginalValue = this.btnAgeBandRoofExtension3.Text;

            if (strOriginalValue == "Not Applicable")
            {
                /////
                ///// Blank all roof roofrooms data
                /////
                //
                // Roof Rooms - Extension (3)
                //
                objEntity3.RoomsInRoofInsulationTypeExtension3 = "Not Applicable";
                objEntity3.RoomsInRoofInsulationThicknessExtension3 = "Not Applicable";
                objEntity3.RoomsInRoofWallInsulationThicknessExtension3 = "Not Applicable";
                objEntity3.RoomsInRoofInsulationEvidenceExtension3 = "Not Applicable";
                objEntity3.RoofFloorAreaExtension3 = 0;
                objEntity3.RoomsInRoofConnectedExtension3 = false;
                objEntity3.RoomsInRoofKnownExtension3 = false;
                objEntity3.RoomsInRoofUValueEvidenceExtension3 = "Not Applicable";
                objEntity3.RoomsInRoofCeilingArea1Extension3 = 0;
                objEntity3.RoomsInRoofCeilingArea2Extension3 = 0;
                objEntity3.RoomsInRoofSlopeArea1Extension3 = 0;
                objEntity3.RoomsInRoofSlopeArea2Extension3 = 0;
                objEntity3.RoomsInRoofStudArea1Extension3 = 0;
                objEntity3.RoomsInRoofStudArea2Extension3 = 0;
                objEntity3.RoomsInRoofGableArea1Extension3 = 0;
                objEntity3.RoomsInRoofGableArea2Extension3 = 0;
                objEntity3.RoomsInRoofCeilingUValue1Extension3 = 0;
                objEntity3.RoomsInRoofCeilingUValue2Extension3 = 0;
                objEntity3.RoomsInRoofSlopeUValue1Extension3 = 0;
                objEntity3.RoomsInRoofSlopeUValue2Extension3 = 0;
                objEntity3.RoomsInRoofStudUValue1Extension3 = 0;
                objEntity3.RoomsInRoofStudUValue2Extension3 = 0;
                objEntity3.RoomsInRoofGableUValue1Extension3 = 0;
                objEntity3.RoomsInRoofGableUValue2Extension3 = 0;
            }

            else if (objEntity3.RoomsInRoofInsulationTypeExtension3 == "Not Applicable")
            {
                objEntity3.RoomsInRoofInsulationTypeExtension3 = "(NOT RECORDED)";
            }

            //
            // Start building the database entity
            //
            objEntity1.AgeBandRoofExtension3 = strOriginalValue;

            //
            // Make the change in the data and data object
            //
            SetData();

            //
            // Refresh the EnergyPage_ entries when roof room age changes
            // 
            Common.UserInterface.EnergyMasterPage.lvEnergyPages_Refresh();

            //
            // Validation of data for solar collector reconfig
            //
            ValidateData_RoomsInRoof();
        }


        /// <summary>
        /// Callback Age Band - Roof Room - called from the overriden popup menu delegate
        /// </summary>
        public void Callback_AgeBandRoofExtension4()
        {
            // Store the data in the original field
            string strOriginalValue = this.btnAgeBandRoofExtension4.Text;

            if (strOriginalValue == "Not Applicable")
            {
                /////
                ///// Blank all roof roofrooms data
                /////
                //
                // Roof Rooms - Extension (4)
                //
                objEntity3.RoomsInRoofInsulationTypeExtension4 = "Not Applicable";
                objEntity3.RoomsInRoofInsulationThicknessExtension4 = "Not Applicable";
                objEntity3.RoomsInRoofWallInsulationThicknessExtension4 = "Not Applicable";
                objEntity3.RoomsInRoofInsulationEvidenceExtension4 = "Not Applicable";
                objEntity3.RoofFloorAreaExtension4 = 0;
                objEntity3.RoomsInRoofConnectedExtension4 = false;
                objEntity3.RoomsInRoofKnownExtension4 = false;
                objEntity3.RoomsInRoofUValueEvidenceExtension4 = "Not Applicable";
                objEntity3.RoomsInRoofCeilingArea1Extension4 = 0;
                objEntity3.RoomsInRoofCeilingArea2Extension4 = 0;
                objEntity3.RoomsInRoofSlopeArea1Extension4 = 0;
                objEntity3.RoomsInRoofSlopeArea2Extension4 = 0;
                objEntity3.RoomsInRoofStudArea1Extension4 = 0;
                objEntity3.RoomsInRoofStudArea2Extension4 = 0;
                objEntity3.RoomsInRoofGableArea1Extension4 = 0;
                objEntity3.RoomsInRoofGableArea2Extension4 = 0;
                objEntity3.RoomsInRoofCeilingUValue1Extension4 = 0;
                objEntity3.RoomsInRoofCeilingUValue2Extension4 = 0;
                objEntity3.RoomsInRoofSlopeUValue1Extension4 = 0;
                objEntity3.RoomsInRoofSlopeUValue2Extension4 = 0;
                objEntity3.RoomsInRoofStudUValue1Extension4 = 0;
                objEntity3.RoomsInRoofStudUValue2Extension4 = 0;
                objEntity3.RoomsInRoofGableUValue1Extension4 = 0;
                objEntity3.RoomsInRoofGableUValue2Extension4 = 0;
            }

            else if (objEntity3.RoomsInRoofInsulationTypeExtension4 == "Not Applicable")
            {
                objEntity3.RoomsInRoofInsulationTypeExtension4 = "(NOT RECORDED)";
            }

            //
            // Start building the database entity
            //
            objEntity1.AgeBandRoofExtension4 = strOriginalValue;

            //
            // Make the change in the data and data object
            //
            SetData();

            //
            // Refresh the EnergyPage_ entries when roof room age changes
            // 
            Common.UserInterface.EnergyMasterPage.lvEnergyPages_Refresh();

            //
            // Validation of data for solar collector reconfig
            //
            ValidateData_RoomsInRoof();
        }
    }
}
