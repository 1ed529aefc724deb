/*
 * Builds and manages the master side of an energy assessment screen: a list of energy pages,
 * toolbar items, and three shared popups (menu, compass, calculator), plus the controls of the
 * detail pane. When the page appears it registers itself with UserInterface, refreshes the page
 * list, revalidates the data and shows the completion status. When the page disappears it can ask
 * whether to save unsaved changes. On every size change it re-places the toolbar items and the
 * popups. The popups are moved between the master and detail absolute layouts depending on
 * PutPopupMaster().
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using SignaturePad.Forms;

using Xamarin.Forms;

using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Access.Entities;
using DralaVio.ViewModels;
using static DralaVio.ViewModels.PopupMenu;

namespace DralaVio.Pages
{
	public partial class Energy_Master : ContentPage
    {
		#region Declarations

		const string strClassName = "EnergyPageMaster.xaml.cs";

		const string strPageTitleSeparator = ".";

		/// <summary>
		/// Menu captions for the additional features; the leading number is part of the displayed
		/// text, and every attribute survey entry from Classification to Energy Saving carries the
		/// same 34 prefix.
		/// </summary>
		const string strAdditionalFeatures_EPCNotes							= "24.  Add Supporting Notes";
		const string strAdditionalFeatures_EPCPhotographs					= "25.  Take EPC Photograph";
		const string strAdditionalFeatures_DataSummary						= "26.  Data Input Summary";
		const string strAdditionalFeatures_PhotographsSummary				= "27.  EPC Photo Gallery";
		const string strAdditionalFeatures_EPCLodgement						= "28.  Calculate Energy Ratings and Lodge EPC";
		const string strAdditionalFeatures_PCDF								= "29.  Update PCDF";
		const string strAdditionalFeatures_ChangePresets					= "30.  Change Presets";
		const string strAdditionalFeatures_ChangePA_All						= "33.  Attribute Survey (ALL Energy Attributes)";
		const string strAdditionalFeatures_ChangePA_Classification			= "34.  Attribute Survey (Classification)";
		const string strAdditionalFeatures_ChangePA_General					= "34.  Attribute Survey (General)";
		const string strAdditionalFeatures_ChangePA_Walls					= "34.  Attribute Survey (Walls)";
		const string strAdditionalFeatures_ChangePA_Windows					= "34.  Attribute Survey (Windows)";
		const string strAdditionalFeatures_ChangePA_Doors					= "34.  Attribute Survey (Doors)";
		const string strAdditionalFeatures_ChangePA_Floors					= "34.  Attribute Survey (Floors)";
		const string strAdditionalFeatures_ChangePA_Roofs					= "34.  Attribute Survey (Roofs)";
		const string strAdditionalFeatures_ChangePA_MainHeating				= "34.  Attribute Survey (Main Heating)";
		const string strAdditionalFeatures_ChangePA_SecondaryHeating		= "34.  Attribute Survey (Secondary Heating)";
		const string strAdditionalFeatures_ChangePA_WaterHeating			= "34.  Attribute Survey (Water Heating)";
		const string strAdditionalFeatures_ChangePA_EnergySaving			= "34.  Attribute Survey (Energy Saving)";
		const string strAdditionalFeatures_ChangeDH							= "35.  Decent Homes Standard Assessment";
		const string strAdditionalFeatures_ChangeWHQS						= "36.  Welsh Housing Quality Standard Assessment";
		const string strAdditionalFeatures_ChangeSHQS						= "37.  Scottish Housing Quality Standard Assessment";

		/// <summary>
		/// Most toggle settings have a pair of captions, one worded for the enabled state and one
		/// prefixed with Do NOT for the disabled state.
		/// </summary>
		const string strSettings_UseCalculator_Yes							= "Use Popup Calculator for Numeric Inputs";
		const string strSettings_UseCalculator_No							= "Do NOT Use Popup Calculator for Numeric Inputs";
		const string strSettings_AutoSave_Yes								= "Automatically Save the Energy Assessment after NEXT Button is Tapped";
		const string strSettings_AutoSave_No								= "Do NOT Automatically Save the Energy Assessment after NEXT Button is Tapped";
		const string strSettings_UseCompass_Yes								= "Use Popup Compass for Orientation Inputs";
		const string strSettings_UseCompass_No								= "Do NOT Use Popup Compass for Orientation Inputs";
		const string strSettings_HighlightInputs_Yes						= "Highlight Inputs that are New, Modified or Relocated in RdSAP 2012 (9.94)";
		const string strSettings_HighlightInputs_No							= "Do NOT Highlight Inputs that are New, Modified or Relocated in RdSAP 2012 (9.94)";
		const string strSettings_ShowPopupMaster							= "Show Popup Menus and Popup Calculator in Master Page";
		const string strSettings_ShowPopupInDetailPage						= "Show Popup Menus and Popup Calculator in Detail Page";
		const string strSettings_ChangeBackground							= "Change Popup Menu Background Opacity";
		const string strSettings_UseAnimations_Yes							= "Use Popup Menu Animations";
		const string strSettings_UseAnimations_No							= "Do NOT Use Popup Menu Animations";
		const string strSettings_UseSmallText								= "Use Small Font Size";
		const string strSettings_UseLargeText								= "Use Large Font Size";

		const string strResources_SAP2012									= "BRE - SAP 2012";
		const string strResources_PCDB										= "Building Energy Performance Assessment Support";
		const string strResources_BFRC										= "British Fenestration Rating Council";

		const string strResources_UValueCalc_BRE							= "BRE U-Value Calculator (Purchase and Download Windows Software)";
		const string strResources_UValueCalc_KingspanOnline					= "Kingspan U-Value Calculator (Free Online Software)";
		const string strResources_UValueCalc_KingspanAndroid				= "Kingspan U-Value Calculator (Download Free Android App)";
		const string strResources_UValueCalc_KingspanApple					= "Kingspan U-Value Calculator (Download Free iOS App)";

		const string strResources_EnglandEPCRegister_Home					= "E&W - EPC Register - Home";
		const string strResources_EnglandEPCRegister_RetrieveEPC_RRN		= "E&W - EPC Register - Find EPC (using RRN)";
		const string strResources_EnglandEPCRegister_RetrieveEPC_Address	= "E&W - EPC Register - Find EPC (using Postcode)";
		const string strResources_EnglandEPCRegister_LodgementStats			= "E&W - EPC Register - Lodgement Statistics";
		const string strResources_EnglandEPCRegister_FAQ					= "E&W - EPC Register - FAQ";

		const string strResources_ScotlandEPCRegister_Home					= "Scotland - EPC Register - Home";
		const string strResources_ScotlandEPCRegister_RetrieveEPC_RRN		= "Scotland - EPC Register - Find EPC (using RRN)";
		const string strResources_ScotlandEPCRegister_RetrieveEPC_Address	= "Scotland - EPC Register - Find EPC (using Postcode)";
		const string strResources_ScotlandEPCRegister_FAQ					= "Scotland - EPC Register - FAQ";

		const string strHelp_UserManual										= "DralaVio User Manual";
		const string strHelp_SAPDocument									= "SAP 2012 (Worksheet 9.92) Document";
		const string strHelp_RdSAPDocument									= "RdSAP 2012 (9.94) Document";
		const string strHelp_OADocument										= "Occupancy Assessment (9.92) Document";
		const string strHelp_About											= "About";

		/// <summary>
		/// Navigation grid spacing differs per platform (3 on Android, 2 on iOS), while the general
		/// grid spacing is 5 on both.
		/// </summary>
		const int intColSpacingNavAndroid									= 3;
		const int intRowSpacingNavAndroid									= 3;

		const int intColSpacingNavIOS										= 2;
		const int intRowSpacingNavIOS										= 2;

		const int intColSpacingAndroid										= 5;
		const int intRowSpacingAndroid										= 5;

		const int intColSpacingIOS											= 5;
		const int intRowSpacingIOS											= 5;

		/// <summary>
		/// A 54 high navigation button sits in a 60 high navigation grid on Android and a 58 high
		/// grid on iOS, leaving 6 or 4 units of room.
		/// </summary>
		const int intHeightNavButton										= 54;
		const int intHeightNavGrid											= 60;

		const int intHeightNavButtonIOS										= 54;
		const int intHeightNavGridIOS										= 58;

		const int intWidthSeparator											= 1;

		/// <summary>
		/// Fixed widths for the part buttons of particular pages; several share the same values,
		/// such as 346 for main heating, water heating and the data summary.
		/// </summary>
		const int intWidthPartButton_Building								= 137;
		const int intWidthPartButton_Windows								= 56;
		const int intWidthPartButton_MainHeating							= 346;
		const int intWidthPartButton_WaterHeating							= 346;
		const int intWidthPartButton_EnergySaving							= 230;
		const int intWidthPartButton_SpecialFeatures						= 114;
		const int intWidthPartButton_EPCLodgement							= 230;
		const int intWidthPartButton_DataSummary							= 346;
		const int intWidthPartButton_OA_ProportionOfHeat					= 56;
		const int intWidthPartButton_OA_HeatingPatterns						= 171;
		const int intWidthPartButton_OA_FuelBillInfo						= 85;

		#region Master Page

		// Master Page
		ToolbarItem objShowMasterSeparator;
		/// <summary>
		/// This item and objShowMasterSeparator appear in the toolbar only in portrait;
		/// Page_SizeChanged inserts them at positions 0 and 1 or removes them.
		/// </summary>
		ToolbarItem objShowMaster;
		ToolbarItem objSettings;
		ToolbarItem objResources;
		ToolbarItem objHelp;

		ButtonEx btnNotUsed;

		AbsoluteLayout objAbsoluteLayout_Master;

		StackLayout	objStackLayout_Master;

		Grid objGrid_Master;

		ButtonEx btnFilter_Master;
		ButtonEx btnExtra_Master;

		/// <summary>
		/// Backed by lstEnergyPages; OnParentSet selects lstEnergyPages[0], so the collection must
		/// already hold at least one entry by then or the indexer throws.
		/// </summary>
		ListView lvEnergyPages;
		ObservableCollection<EnergyCellData> lstEnergyPages;

		Label lblNewText, lblModifiedText;
		Label lblNewIndicator, lblModifiedIndicator;
		FrameEx fraNewIndicator, fraModifiedIndicator;

		/// <summary>
		/// Public so other code can set the assessment status text shown on the master page.
		/// </summary>
		public Label lblStatus;
		ImageEx imgCompleted;
		FrameEx fraCompleted;

		#endregion

		#region Master Popups

		/// <summary>
		/// Mask views for the master and detail layouts, one for each side that can host the
		/// popups.
		/// </summary>
		ContentView objContentViewMask_Master, objContentViewMask_Detail;

		// Popup Menus
		ContentView objContentViewPopupMenu;
		StackLayout	objStackLayoutPopupMenu;
		Grid objGridPopupMenu;

		ImageEx imgPopupMenuCollapse;
		Label lblPopupMenuTitle;
		ButtonEx btnPopupMenuClose;

		ListView lvPopupMenu;
		ButtonEx btnPopupMenuCancel;

		/// <summary>
		/// Jump buttons for every second letter from A to Y, thirteen in all.
		/// </summary>
		ButtonEx btnPopupMenuJumpA, btnPopupMenuJumpC, btnPopupMenuJumpE, btnPopupMenuJumpG, btnPopupMenuJumpI, btnPopupMenuJumpK, btnPopupMenuJumpM, btnPopupMenuJumpO, btnPopupMenuJumpQ, btnPopupMenuJumpS, btnPopupMenuJumpU, btnPopupMenuJumpW, btnPopupMenuJumpY;

		ButtonEx btnPopupMenuController;

		List<String> lstDataValidationErrors;

		// Compass
		ContentView objContentViewCompass;
		StackLayout	objStackLayoutCompass;
		Grid objGridCompass;

		ButtonEx btnCompassController;

		Label lblCompassTitle;
		ButtonEx btnCompassClose;
		ImageEx imgCompass;

		ButtonEx btnCompassN, btnCompassNE, btnCompassE, btnCompassSE, btnCompassS, btnCompassSW, btnCompassW, btnCompassNW;
		Label lblCompassDegrees;
		ButtonEx btnCompassOrientation;

		Label lblCompassIndicatorLeft, lblCompassIndicatorUp, lblCompassIndicatorRight, lblCompassIndicatorDown;

		// Calculator
		ContentView objContentViewCalc;
		StackLayout	objStackLayoutCalc;
		Grid objGridCalc;

		EntryEx entCalculatorController;
		/// <summary>
		/// Paired with entCalculatorController, which is the entry the calculator popup is working
		/// on.
		/// </summary>
		CalculatorType intCalculatorType;

		ButtonEx btnCalcClear, btnCalcBackSpace, btnCalcClose;

		ButtonEx btnCalcCloseBackground,
				 btnCalc0, btnCalc1, btnCalc2, btnCalc3, btnCalc4, btnCalc5, btnCalc6, btnCalc7, btnCalc8, btnCalc9, btnCalcDecimalPoint;

		ButtonEx btnCalcEquals, btnCalcPlus, btnCalcMinus, btnCalcMultiply, btnCalcDivide;

		ButtonEx btnCalcCopy, btnCalcPaste;

		#endregion

		#region Detail Page

		/// <summary>
		/// Length of the popup animations; Xamarin.Forms animation lengths are unsigned
		/// milliseconds, so this is half a second.
		/// </summary>
		const uint intAnimationLength = 500;

		AbsoluteLayout objAbsoluteLayout_Detail;

		/// <summary>
		/// Five separate scroll views for detail content.
		/// </summary>
		ScrollView objScrollViewContent_Detail,
				   objScrollViewContent_Detail2,
				   objScrollViewContent_Detail3,
				   objScrollViewContent_Detail4,
				   objScrollViewContent_Detail5;

		StackLayout	objStackLayout_Detail;

		Grid objGridHeader_Detail, objGridNavigation_Detail, objGridFooter_Detail;

		Label lblTitle_Detail;

		FrameEx fraCamera;
		ImageEx imgCamera;

		FrameEx fraNotes;
		ImageEx imgNotes;

		ButtonEx btnPrev, btnNext;
		ButtonEx btnPgDn, btnPgUp;

		/// <summary>
		/// Twelve part buttons, numbered 0 to 11.
		/// </summary>
		ButtonEx btnPart0;
		ButtonEx btnPart1;
		ButtonEx btnPart2;
		ButtonEx btnPart3;
		ButtonEx btnPart4;
		ButtonEx btnPart5;
		ButtonEx btnPart6;
		ButtonEx btnPart7;
		ButtonEx btnPart8;
		ButtonEx btnPart9;
		ButtonEx btnPart10;
		ButtonEx btnPart11;

		public Label lblPageStatus;
		ImageEx imgPageCompleted;
		FrameEx fraPageCompleted;

		ProgressBarEx pbStatus;

		ButtonEx btnImport;
		ButtonEx btnValidate;
		ButtonEx btnSave;
		#endregion

		/// <summary>
		/// Data for the three RdSAP 9.94 entity parts and the occupancy assessment entity.
		/// </summary>
		EntityRdSAPData_994_1	objEntity1;
		EntityRdSAPData_994_2	objEntity2;
		EntityRdSAPData_994_3	objEntity3;
		EntityOAData_992		objEntityOA;

		/// <summary>
		/// Set in OnParentSet with an as cast, so it is null when the parent does not implement
		/// IMasterEnergy; Page_SizeChanged then calls RefreshDetail on it without a null check.
		/// </summary>
		Util.IMasterEnergy mMasterEnergy;

		bool bInitialized;
		int  intRow;

		/// <summary>
		/// Page and part index used to locate a validation error; the part index is public so other
		/// code can read or set it.
		/// </summary>
		int intErrorPageIndex;  
		public int intErrorPartIndex;
		bool bShowEnergyPagesBP;
		/// <summary>
		/// Chooses which validation flag OnAppearing uses for the completion status: the occupancy
		/// flag when true, the energy flag when false.
		/// </summary>
		bool bShowOccupancyPages;

		PopupAnimationType _intPopupAnimationType;		// The type of animation when displaying Popup Menus
		double _dblLvPopupMenuHeight;					// The listview height of the Popup Menus

		/// <summary>
		/// Read-only access to intPageIndex for callers outside the class.
		/// </summary>
		public int PageIndex { 
			get {
				return intPageIndex;
			} 
		}
		public int PageIndexPrevious { 
			get {
				return intPageIndexPrevious;
			} 
		}
		#endregion

		#region Event Overrides

		/// <summary>
		/// Sets ShowSaveChanges to true on every appearance so that OnDisappearing prompts again,
		/// even if other code cleared the flag earlier. The page list is refreshed before
		/// ValidateData runs.
		/// </summary>
		protected override void OnAppearing()
		{
			base.OnAppearing();

			Core.Modules.RdSAP_994.ShowSaveChanges = true;
			UserInterface.EnergyMasterPage = this;

			lvEnergyPages_Refresh();

			ValidateData(0, false, true);

			// Completion counts only when the selected address has a stored Valid flag for the
			// assessment type in use.
			if (bShowOccupancyPages)
			{
				ChangeAssessmentCompletionStatus(UserInterface.SelectedAddress.DataValidated_OA == Access.Entities.DataValidated.Valid);
			}
			else
			{
				ChangeAssessmentCompletionStatus(UserInterface.SelectedAddress.DataValidated_Energy == Access.Entities.DataValidated.Valid);
			}
		}

		/// <summary>
		/// Async void, so the base call and the start of the prompt run synchronously, and the rest
		/// runs after the user answers. If other code sets ShowSaveChanges to false beforehand,
		/// nothing is asked or saved.
		/// </summary>
		protected async override void OnDisappearing()
		{
			bool bDataSaved = false;
			bool bOADataSaved = false;

			base.OnDisappearing();

			if (Core.Modules.RdSAP_994.ShowSaveChanges)
			{
				if (UserInterface.Module_RdSAP_994.HasDataChanged())
				{
					bool bOK = await UserInterface.Alert_Confirm("The Energy Data has Changed and has NOT been Saved.  Do you wish to Save Changes?", bSpeak: true);
					if (bOK)
					{
						// SetData runs before SaveData. The occupancy data is saved only when
						// SaveData returns true, and if SaveData fails no notification is shown at
						// all.
						SetData();
						bDataSaved = SaveData();
						if (bDataSaved)
						{
							bOADataSaved = SaveDataOA();
						}
						if (bDataSaved)
						{
							// Success notices use green (#347235) and the not-saved notice uses
							// red (#9F000F), both with white text.
							if (bOADataSaved)
							{
								UserInterface.NotifyLong("Energy Data and Occupancy Data Successfully Saved.", "#347235", "#FFFFFF", 14f, true, true);
							}
							else
							{
								UserInterface.NotifyLong("Energy Data Successfully Saved.", "#347235", "#FFFFFF", 14f, true, true);
							}
						}
					}
					else
					{
						UserInterface.NotifyLong("Energy Data NOT Saved.", "#9F000F", "#FFFFFF", 14f, true, true);
					}
				}
			}
		}

		/// <summary>
		/// Runs once the page is attached. It resolves the owning master container and preselects
		/// the first energy page.
		/// </summary>
		protected override void OnParentSet()
		{
			base.OnParentSet();

			mMasterEnergy = this.Parent as Util.IMasterEnergy;
			lvEnergyPages.SelectedItem = lstEnergyPages[0];
		}

		/// <summary>
		/// Runs on every resize, including rotation. Removing the items before inserting them keeps
		/// repeated portrait events from adding duplicates; Remove on an item that is not present
		/// just returns false.
		/// </summary>
		void Page_SizeChanged(object sender, EventArgs e)
		{
			if (UserInterface.IsOrientationLandscape())
			{
				ToolbarItems.Remove(objShowMasterSeparator);
				ToolbarItems.Remove(objShowMaster);
			}
			else
			{
				ToolbarItems.Remove(objShowMasterSeparator);
				ToolbarItems.Remove(objShowMaster);

				ToolbarItems.Insert(0, objShowMasterSeparator);
				ToolbarItems.Insert(1, objShowMaster);
			}

			// On Android the detail pane is refreshed and its text size re-applied on every
			// resize, while on iOS this happens only when intPageIndex is 1.
			if (UserInterface.DeviceType_Android)
			{
				mMasterEnergy.RefreshDetail();
				LargeText_Clicked_Detail();
			}
			else if (UserInterface.DeviceType_iOS)
			{
				if (intPageIndex == 1)
				{
					mMasterEnergy.RefreshDetail();
				}
			}

			// Each popup menu row takes 48 units with large text or 38 otherwise, capped at the
			// page height minus 170. Example: 10 rows with large text give 480; on a 600 high page
			// the cap is 430, so the list is set to 430.
			double dblMaxListViewHeight = Height - 170;
			double dblListViewHeight = 0;

			foreach (PopupMenuCellData objEntity in lstPopupMenu)
			{
				if (LargeText)
				{
					dblListViewHeight += 48;
				}
				else
				{
					dblListViewHeight += 38;
				}
			}
			if (dblListViewHeight > dblMaxListViewHeight)
			{
				dblListViewHeight = dblMaxListViewHeight;
			}

			lvPopupMenu.HeightRequest = dblListViewHeight;

			// Clamp the popup listview heights to the available height
			if (ShowPopupMaster)
			{
				dblListViewHeight = dblMaxListViewHeight;
			}

			// As popups stack upwards we must clear the AbsoluteLayout before changing the contents
			objAbsoluteLayout_Master.Children.Remove(objContentViewCalc);
			objAbsoluteLayout_Detail.Children.Remove(objContentViewCalc);

			objAbsoluteLayout_Master.Children.Remove(objContentViewPopupMenu);
			objAbsoluteLayout_Detail.Children.Remove(objContentViewPopupMenu);

			objAbsoluteLayout_Master.Children.Remove(objContentViewCompass);
			objAbsoluteLayout_Detail.Children.Remove(objContentViewCompass);

			// Add the popups back with the new layout
			if (PutPopupMaster())
			{
				// The order of adding sets the stacking: later children of an AbsoluteLayout draw
				// above earlier ones, so the compass sits over the menu, which sits over the
				// calculator.
				objAbsoluteLayout_Master.Children.Add(objContentViewCalc);
				objAbsoluteLayout_Master.Children.Add(objContentViewPopupMenu);
				objAbsoluteLayout_Master.Children.Add(objContentViewCompass);
			}
			else
			{
				objAbsoluteLayout_Detail.Children.Add(objContentViewCalc);
				objAbsoluteLayout_Detail.Children.Add(objContentViewPopupMenu);
				objAbsoluteLayout_Detail.Children.Add(objContentViewCompass);
			}

			// Horizontal placement follows PutPopupMaster() (Start when hosted on the master
			// side), but vertical placement follows ShowPopupMaster, so the two can differ.
			if (PutPopupMaster())
			{
				objContentViewPopupMenu.HorizontalOptions = LayoutOptions.Start;
			}
			else
			{
				objContentViewPopupMenu.HorizontalOptions = LayoutOptions.Center;
			}

			if (ShowPopupMaster)
			{
				objContentViewPopupMenu.VerticalOptions = LayoutOptions.Start;
			}
			else
			{
				objContentViewPopupMenu.VerticalOptions = LayoutOptions.Center;
			}

			if (PutPopupMaster())
			{
				objContentViewCompass.HorizontalOptions = LayoutOptions.Start;
			}
			else
			{
				objContentViewCompass.HorizontalOptions = LayoutOptions.Center;
			}

			if (ShowPopupMaster)
			{
				objContentViewCompass.VerticalOptions = LayoutOptions.Start;
			}
			else
			{
				objContentViewCompass.VerticalOptions = LayoutOptions.Center;
			}

			// Proportional bounds of (0, 0, 1, 1) with AbsoluteLayoutFlags.All make each popup
			// view fill its whole host layout. Its visible position then comes from the
			// HorizontalOptions and VerticalOptions set above.
			AbsoluteLayout.SetLayoutBounds(objContentViewCalc, new Rectangle(0, 0, 1, 1));
			AbsoluteLayout.SetLayoutFlags(objContentViewCalc, AbsoluteLayoutFlags.All);

			AbsoluteLayout.SetLayoutBounds(objContentViewPopupMenu, new Rectangle(0, 0, 1, 1));
			AbsoluteLayout.SetLayoutFlags(objContentViewPopupMenu, AbsoluteLayoutFlags.All);

			AbsoluteLayout.SetLayoutBounds(objContentViewCompass, new Rectangle(0, 0, 1, 1));
			AbsoluteLayout.SetLayoutFlags(objContentViewCompass, AbsoluteLayoutFlags.All);
		}

		#endregion
	}
}
