/*
 * Hosts the energy assessment as a popover master-detail page. The constructor registers the page
 * in UserInterface, loads an RdSAP_994 module for the selected address and publishes it as
 * UserInterface.Module_RdSAP_994, so detail pages can read it. UpdateDetail then swaps in a newly
 * built detail page for a numeric index. The current index is remembered, so RefreshDetail can
 * rebuild the same page, for example after a change of orientation or text size.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup;
using Rg.Plugins.Popup.Extensions;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using DralaVio.Util;
using DralaVio.Core;
using DralaVio.Common;
using DralaVio.ViewModels;
using DralaVio.Controls;
using static DralaVio.ViewModels.PopupMenu;
using DralaVio.Core.Modules;
using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Pages
{
	public partial class EnergyPage : MasterDetailPage, IMasterEnergy
	{
		/// <summary>
		/// Index of the detail page currently shown. It starts at 1, Address Details, and
		/// UpdateDetail rewrites it on each call.
		/// </summary>
		int intPageIndex = 1;
		public EnergyPage()
		{
			InitializeComponent();

			// Registered before anything else, so other code that reaches the page through
			// UserInterface finds it during the rest of construction.
			UserInterface.EnergyPage = this;

			// With Popover, the master menu slides over the detail page instead of sitting beside
			// it.
			MasterBehavior = MasterBehavior.Popover;
			Title = "ENERGY ASSESSMENT (" + UserInterface.SelectedAddress.FormattedAddress + ")";
			// The module is built from the selected address. Improvements are loaded only when
			// LoadData(0) returns true, but LoadDataOA(0) runs in either case.
			RdSAP_994 objModule = new RdSAP_994 (UserInterface.SelectedAddress);

			if (objModule.LoadData (0) == true) {
				objModule.LoadDataImprovements ();
			}
			objModule.LoadDataOA (0);

			// Set before the first UpdateDetail, since detail pages such as Survey Details fetch
			// their entities from this shared module in their constructors.
			UserInterface.Module_RdSAP_994 = objModule;

			// The first detail page is built only now, as it reads the module loaded above.
			UpdateDetail (intPageIndex);
		}//' Constructor

		public void UpdateDetail(int intIndex)
		{
			// Stored first, so the index is kept even when it matches no page and the blank page
			// is shown.
			intPageIndex = intIndex;
			if (intIndex == 1) {	//'Address Details
				Detail = new Energy_Detail_AddressDetails ();
			} else if (intIndex == 2) {	//'Survey Details
				Detail = new Energy_Detail_SurveyDetails ();
			} else if (intIndex == 3) {	//'Classification
				Detail = new Energy_Detail_Classification ();
			} else if (intIndex == 4) {	//'General Details
				Detail = new Energy_Detail_GeneralDetails ();
			} else if (intIndex == 5) {	//'Flats and Maisonettes
				Detail = new Energy_Detail_FlatsAndMaisonettes ();
			} else if (intIndex == 6) {	//'Walls
				Detail = new Energy_Detail_Walls ();
			} else if (intIndex == 7) {	//'Dimensions
				Detail = new Energy_Detail_Dimensions ();
			} else if (intIndex == 8) {	//'Windows
				Detail = new Energy_Detail_Windows ();
			} else if (intIndex == 9) {	//'Doors
				Detail = new Energy_Detail_Doors ();
			} else if (intIndex == 10) {	//'Floors
				Detail = new Energy_Detail_Floors ();
			} else if (intIndex == 11) {	//'Roofs
				Detail = new Energy_Detail_Roofs ();
			} else if (intIndex == 12) {	//'Rooms in Roof
				Detail = new Energy_Detail_RoomsInRoof ();
			} else if (intIndex == 13) {	//'Conservatory
				Detail = new Energy_Detail_Conservatory ();
			} else if (intIndex == 14) {	//'Main Heating
				// Main Heating and Main Heating 2 share one class, and the constructor flag picks
				// which heating system it edits: true for index 14, false for 15.
				Detail = new Energy_Detail_MainHeating (true);
			} else if (intIndex == 15) {	//'Main Heating 2
				Detail = new Energy_Detail_MainHeating (false);
			} else if (intIndex == 16) {	//'Community Heating
				Detail = new Energy_Detail_CommunityHeating ();
			} else if (intIndex == 17) {	//'Community Heat Network
				Detail = new Energy_Detail_CommunityHeatNetwork ();
			} else if (intIndex == 18) {	//'Secondary Heating
				Detail = new Energy_Detail_SecondaryHeating ();
			} else if (intIndex == 19) {	//'Water Heating
				Detail = new Energy_Detail_WaterHeating ();
			} else if (intIndex == 20) {	//'Energy Saving
				Detail = new Energy_Detail_EnergySaving ();
			} else if (intIndex == 21) {	//'Special Features
				Detail = new Energy_Detail_SpecialFeatures ();
			} else if (intIndex == 22) {	//'Addenda
				Detail = new Energy_Detail_Addenda ();
			} else if (intIndex == 23) {	//'Cavity Walls
				Detail = new Energy_Detail_CavityWalls ();
			} else if (intIndex == 24) {	//'Notes
				Detail = new Energy_Detail_Notes ();
			} else if (intIndex == 25) {	//'Photographs
				Detail = new Energy_Detail_Photographs ();
			} else if (intIndex == 26) {	//'Data Summary
				Detail = new Energy_Detail_DataSummary ();
			} else if (intIndex == 27) {	//'Photograph Summary
				Detail = new Energy_Detail_PhotographsSummary ();
			} else if (intIndex == 28) {	//'Lodgement
				Detail = new Energy_Detail_Lodgement ();
			} else if (intIndex == 29) {	//'PCDF
				Detail = new Energy_Detail_PCDF ();
			} else if (intIndex == 30) {	//'Change Presets
				Detail = new Energy_Detail_ChangePresets ();
			} else if (intIndex == 31) {	//'Photograph Viewer
				Detail = new Energy_Detail_PhotographViewer ();
			} else if (intIndex == 32) {	//'Find EPC
				Detail = new Energy_Detail_FindEPC ();
			} else if (intIndex == 38) {	//'EnergyOA_Detail_SurveyDetails
				Detail = new EnergyOA_Detail_SurveyDetails ();
			} else if (intIndex == 39) {	//'EnergyOA_Detail_Occupants
				Detail = new EnergyOA_Detail_Occupants ();
			} else if (intIndex == 40) {	//'EnergyOA_Detail_HeatingSystems
				Detail = new EnergyOA_Detail_HeatingSystems ();
			} else if (intIndex == 41) {	//'EnergyOA_Detail_ProportionOfHeat
				Detail = new EnergyOA_Detail_ProportionOfHeat ();
			} else if (intIndex == 42) {	//'EnergyOA_Detail_HeatingPatterns
				Detail = new EnergyOA_Detail_HeatingPatterns ();
			} else if (intIndex == 43) {	//'EnergyOA_Detail_Appliances
				Detail = new EnergyOA_Detail_Appliances ();
			} else if (intIndex == 44) {	//'EnergyOA_Detail_FuelBill
				Detail = new EnergyOA_Detail_FuelBill ();
			} else if (intIndex == 45) {	//'Blank 1
				Detail = new Energy_Detail_BLANK ();
			} else if (intIndex == 46) {	//'Blank 2
				Detail = new Energy_Detail_BLANK ();
			} else {
				Detail = new Energy_Detail_BLANK ();
			}
		}//' UpdateDetail

		protected override void OnAppearing()
		{
			base.OnAppearing();
		}

		public void RefreshDetail()
		{
			UserInterface.IsOrientationLandscape ();

			// A new instance of the current page is built, so its constructor lays out its
			// controls again and reloads its data.
			UpdateDetail (intPageIndex);

			if (UserInterface.DeviceType_Android == true) {
				// On Android, the master menu is opened again after the rebuild.
				IsPresented = true;
			}
		}

		public double GetWidthDetail()
		{
			// This is the laid-out width, so before the detail page has been measured it holds the
			// Xamarin.Forms default of -1, not a real width.
			return Detail.Width;
		}
	}//' class EnergyPage
}//' namespace
