/*
 * These xUnit tests drive the energy assessment through its pages the way a user would. Each test
 * builds its own AppHost and opens a new property's EnergyPage through OpenEnergyAssessment. It
 * then picks options with Pick, Tap, GoToPage and ShowPage, presses buttons found by Button, and
 * reads back what was saved with LifespanDatabaseAccess. The helpers find controls by their
 * visible text and grid position, so they only work on the detail page currently shown and on the
 * popup menu currently open. UserInterface.SelectedAddress links the UI to the saved rows: tests
 * read the property id from it after opening. The last test calls the RdSAP_994 module directly,
 * with no host or pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Pages;
using DralaVio.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace DralaVio.Tests
{
	// The RdSAP 9.94 energy assessment.
	public class EnergyTests
	{
		// Signs in, creates a property, selects it on the main screen and taps its energy button.
		private static async Task<EnergyPage> OpenEnergyAssessment(AppHost objHost)
		{
			// Signing in has to come before OpenModule, because the module is opened as the
			// signed-in user.
			await objHost.SignIn("surveyor", "Surveyor#2024");
			// Each test gets a new UPRN: "E" followed by the first ten of the 32 hex digits in a
			// new GUID's "N" form. This keeps every test on its own property, so the later
			// Find(...).Single() checks only ever see that property's rows.
			string strUPRN = "E" + Guid.NewGuid().ToString("N").Substring(0, 10);
			// The PCDF row inserted below is keyed by "CF10", the part of this postcode before the
			// space.
			Address.NewAddress(strUPRN, "1 Test Street", "CF10 1AA");
			// OpenModule takes the module's subtitle and the UPRN. IsType both asserts that the
			// returned page is an EnergyPage and casts it to one.
			EnergyPage objEnergy = Assert.IsType<EnergyPage>(await objHost.OpenModule(RdSAP_994.strSubTitle, strUPRN));
			// The country and region of the property's postcode, from the PCDF data.
			LifespanDatabaseAccess<EntityPCDF_Postcodes>.Create().Insert(new EntityPCDF_Postcodes { Postcode = "CF10", Country = "Wales", Region = "Wales" });
			// The country lookup is pressed only after the PCDF row exists, so it has a postcode
			// row to match. Button takes the last button carrying that text.
			Button(objEnergy, "Find Country/Rgn").SendClicked();
			return objEnergy;
		}

		// The rows of the popup menu the master page shows over the detail page.
		private static ListView PopupMenu(EnergyPage objEnergy)
		{
			// Several popup lists can sit in the detail page's tree. Only the one that is visible,
			// with a visible great-grandparent, counts as open. Single throws if none or more than
			// one matches, so a test stops right here when a menu failed to open.
			return AppHost.Find<ListView>(objEnergy.Detail).Single(l => l.ItemsSource is IEnumerable<PopupMenuCellData> && l.IsVisible && ((View)l.Parent.Parent.Parent).IsVisible);
		}

		/// <summary>
		/// Looks up strItem by name among the open menu's rows and taps its row. Assert.Contains
		/// runs first, so a missing option fails with the list of names shown, and NotifyRowTapped
		/// never gets an index of -1. When two rows share a name, IndexOf picks the first.
		/// </summary>
		private static void Tap(ListView lvMenu, string strItem)
		{
			// The names are copied once, so the Contains check and the IndexOf lookup read the
			// same snapshot of the menu.
			List<string> lstItems = ((IEnumerable<PopupMenuCellData>)lvMenu.ItemsSource).Select(o => o.Name).ToList();
			Assert.Contains(strItem, lstItems);
			lvMenu.NotifyRowTapped(lstItems.IndexOf(strItem), null);
		}

		// The input beside a label, in the label's row of the page's grid.
		private static Button Input(EnergyPage objEnergy, string strLabel)
		{
			// Takes the first label whose text matches exactly, including the trailing " :" that
			// callers pass. Labels such as "Construction Type :" recur on several pages, so this
			// only works because only the shown page is under Detail.
			Label lblInput = AppHost.Find<Label>(objEnergy.Detail).First(l => l.Text == strLabel);
			// The cast throws if the label's parent is not a Grid. The input is the Button in the
			// label's row at column 1. For example, a label at row 4, column 0 resolves to the
			// button at row 4, column 1.
			return ((Grid)lblInput.Parent).Children.OfType<Button>().First(b => Grid.GetRow(b) == Grid.GetRow(lblInput) && Grid.GetColumn(b) == 1);
		}

		// Taps the input beside a label and picks an option from its menu.
		private static void Pick(EnergyPage objEnergy, string strLabel, string strOption)
		{
			// Tapping the input is what opens its popup menu, so PopupMenu can only find the menu
			// after this click.
			Input(objEnergy, strLabel).SendClicked();
			Tap(PopupMenu(objEnergy), strOption);
		}

		// Picks a page from a menu of the master page (its "Ξ" menu unless another button is given); the
		// page shown comes on screen in place of the one before.
		private static T ShowPage<T>(EnergyPage objEnergy, string strItem, string strButton = "Ξ") where T : Page
		{
			// The master page must hold exactly one button with strButton's text. That is "Ξ" by
			// default, or a filter button such as the one ReopenAtTheOccupancyAssessment passes.
			AppHost.Find<Button>(objEnergy.Master).Single(b => b.Text == strButton).SendClicked();
			Tap(PopupMenu(objEnergy), strItem);
			// After the tap the new detail page must be of type T. IsType fails the test otherwise
			// and returns the page already cast.
			T objPage = Assert.IsType<T>(objEnergy.Detail);
			return objPage;
		}

		// Taps a page in the master page's list of pages.
		private static void GoToPage(EnergyPage objEnergy, string strPageIndex)
		{
			// The master's list of pages is the only ListView there whose rows are EnergyCellData.
			ListView lvPages = AppHost.Find<ListView>(objEnergy.Master).Single(l => l.ItemsSource is IEnumerable<EnergyCellData>);
			// FindIndex returns the row whose PageIndex equals strPageIndex, for example "14." for
			// the main heating page, which Validate lists as "14. Main Heating System (1)".
			lvPages.NotifyRowTapped(((IEnumerable<EnergyCellData>)lvPages.ItemsSource).ToList().FindIndex(o => o.PageIndex == strPageIndex), null);
		}

		/// <summary>
		/// Last throws when no button carries the text, so a misspelt button name, or one that is
		/// not on the shown page, fails the test here.
		/// </summary>
		private static Button Button(EnergyPage objEnergy, string strText)
		{
			// The footer's buttons come after the page's own.
			return AppHost.Find<Button>(objEnergy.Detail).Last(b => b.Text == strText);
		}

		// Validation lists what is missing and opens the page of the input picked.
		[Fact]
		public async Task Validate_ListsTheInputsNotRecordedAndOpensThePageOfTheOnePicked()
		{
			// Each test owns its AppHost and disposes it when the using block ends.
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				// A newly opened assessment shows the address details page first.
				Assert.IsType<Energy_Detail_AddressDetails>(objEnergy.Detail);

				// Validate runs here with nothing entered beyond the country lookup, so every
				// required input is missing.
				Button(objEnergy, "Validate").SendClicked();

				ListView lvErrors = PopupMenu(objEnergy);
				List<string> lstErrors = ((IEnumerable<PopupMenuCellData>)lvErrors.ItemsSource).Select(o => o.Name).ToList();
				// The error list mixes page headings, such as "3. Classification", with individual
				// error texts.
				Assert.Contains("3. Classification", lstErrors);
				Assert.Contains(RdSAP_994.strError_TransactionType, lstErrors);
				// The extension's age band is not listed while no extension is recorded.
				Assert.DoesNotContain(RdSAP_994.strError_AgeBandExtension, lstErrors);
				// Failing validation sets the selected address's energy flag to Invalid and
				// updates the master's status label. The expected status text starts with two
				// spaces.
				Assert.Equal(DataValidated.Invalid, UserInterface.SelectedAddress.DataValidated_Energy);
				Assert.Equal("  Assessment NOT Completed", ((Energy_Master)objEnergy.Master).lblStatus.Text);

				// The error picked opens its page.
				Tap(lvErrors, RdSAP_994.strError_TransactionType);

				// Tapping the transaction type error opens the classification page.
				Assert.IsType<Energy_Detail_Classification>(objEnergy.Detail);
				// That page is the same instance UserInterface keeps for classification, not a
				// second copy.
				Assert.Same(objEnergy.Detail, UserInterface.EnergyDetailPage_Classification);
			}
		}

		// An input picked from its menu is saved.
		[Fact]
		public async Task AnInputPickedFromItsMenu_IsSavedWithTheAssessment()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				// The property id is read after opening, because OpenEnergyAssessment leaves the
				// new property selected.
				int intPropertyId = UserInterface.SelectedAddress.Id;

				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_SCS);
				Button(objEnergy, "Save").SendClicked();

				// Single asserts that exactly one row of the first data table belongs to this
				// property.
				EntityRdSAPData_994_1 objSaved = LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create().Find(f => f.PropertyCode == intPropertyId).Single();
				Assert.Equal(RdSAP_994.strAnalysisType_SCS, objSaved.AnalysisType);
				Assert.NotNull(objSaved.ModifiedOn);
				// Saving also writes exactly one row to the third table, even though nothing on it
				// was picked.
				Assert.Single(LifespanDatabaseAccess<EntityRdSAPData_994_3>.Create().Find(f => f.PropertyCode == intPropertyId));
			}
		}

		// Leaving the assessment (back) with a change not saved asks to save it.
		[Fact]
		public async Task LeavingWithAChangeNotSaved_AsksAndSavesIt()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				int intPropertyId = UserInterface.SelectedAddress.Id;
				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_SCS);

				// The answer is queued before the pop, because leaving with an unsaved change
				// raises the save question during PopAsync.
				objHost.Answer("Yes");
				// The back navigation pops the energy page off the host's NavigationPage.
				await ((NavigationPage)objHost.Page).PopAsync();

				// The save follows the answer asynchronously, so the test polls with Until until
				// the row appears.
				await AppHost.Until(() => LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create().Find(f => f.PropertyCode == intPropertyId).Count == 1);
				// The last alert shown must be the unsaved-changes question.
				Assert.StartsWith("The Energy Data has Changed and has NOT been Saved.", objHost.Alerts.Last().Message);
			}
		}

		// A house filled in from the menus alone, its main heating from the SAP tables,
		// validates as completed.
		[Fact]
		public async Task AHouseFilledInFromTheMenus_ValidatesAsCompleted()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				int intPropertyId = UserInterface.SelectedAddress.Id;
				// Label and option, page by page; "►" turns to the next page.
				string[] arrSteps = { "Purpose of Analysis :", RdSAP_994.strAnalysisType_SCS, "►", "►",
					"Transaction Type :", "Stock condition survey", "Tenure Type :", "Rented (social)", "Dwelling Type :", "House", "Detachment :", "Semi-Detached", "Main Property :", "D] 1950-1966", "►",
					"Conservatory Type :", "No Conservatory", "Ventilation Type :", "Natural", "Terrain Type :", "Low Rise Urban/Suburban", "►",
					"Construction Type :", "Cavity", "Insulation Type :", "Filled Cavity", "Insulation Evidence :", "Observed", "►", "►",
					"*Area of Windows :", "Typical", "Percent Multiple Glazed :", "100", "Multiple Glazing Type :", "Double", "Multiple Glazing Installed :", "B] 2002 or Later", "►",
					"Number of External Doors :", "2", "Number of Insulated External Doors :", "1", "Insulation Evidence :", "Manufacturer's Literature", "►",
					"Floor Type :", "Ground Floor", "Construction Type :", "Solid", "Insulation Type :", RdSAP_994.strFloorInsulation_AsBuilt, "►",
					"Construction Type :", "Pitched (Slates or Tiles)", "Insulation Type :", RdSAP_994.strRoofInsulation_Joists, "Insulation Thickness :", "270mm", "Insulation Evidence :", "Observed", "►",
					"Heating Source :", RdSAP_994.strHeatingSource_Individual, "Heating Fuel :", RdSAP_994.strFuel_Gas, "Efficiency Source :", RdSAP_994.strBoilerSource_List,
					"Heating Type :", "Gas boilers post 1998", "Heating Description :", "Condensing combi with automatic ignition", "Control Type :", "Programmer, room thermostat and TRVs",
					"Flue Type :", "Room Sealed", "Heat Emitter Type :", "Radiators", "Central Heating Pump Age :", "Post 2013", "Design Flow Temperature of Heat Generator :", "Unknown",
					"Electricity Meter Type :", "Single", "►", "►", "Heating Fuel :", "None", "►",
					"Water Heating Type :", "From combi boiler" };

				// The index moves on by 1 over a "►" and by 2 over a label and its option. From
				// the start: i=0 picks the purpose, i=2 and i=3 press Next, and i=4 picks the
				// transaction type, whose option is at 5. Each label must therefore be followed
				// directly by its option.
				for (int i = 0; i < arrSteps.Length; i += arrSteps[i] == "►" ? 1 : 2)
				{
					if (arrSteps[i] == "►")
						Button(objEnergy, "Next ►").SendClicked();
					else
						Pick(objEnergy, arrSteps[i], arrSteps[i + 1]);
				}
				// Validate runs before Save; the checks below read both the status label and the
				// address's energy flag.
				Button(objEnergy, "Validate").SendClicked();
				Button(objEnergy, "Save").SendClicked();

				Assert.Equal("  Assessment Completed", ((Energy_Master)objEnergy.Master).lblStatus.Text);
				Assert.Equal(DataValidated.Valid, UserInterface.SelectedAddress.DataValidated_Energy);
				// The boiler and its controls are those of SAP 2012 Tables 4b and 4e.
				EntityRdSAPData_994_3 objSaved = LifespanDatabaseAccess<EntityRdSAPData_994_3>.Create().Find(f => f.PropertyCode == intPropertyId).Single();
				// The efficiency of 84 and the controls code 2106 come from the list boiler and
				// the control type picked above, not from any number typed in.
				Assert.Equal(84, objSaved.BoilerEfficiency);
				Assert.Equal(2106, objSaved.HeatingCodeControls);
			}
		}

		// Rule: an extension's roof is entered on the Extension (1) part of the roofs page.
		[Fact]
		public async Task AnExtensionsRoof_IsEnteredOnItsPartOfTheRoofsPage()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				int intPropertyId = UserInterface.SelectedAddress.Id;
				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_SCS);
				// Page "3." holds the extension count and the age bands. The count of one is
				// picked before the extension's age band.
				GoToPage(objEnergy, "3.");
				Pick(objEnergy, "Number of Extensions :", "1");
				Pick(objEnergy, "Main Property :", "D] 1950-1966");
				Pick(objEnergy, "Extension (1) :", "H] 1991-1995");
				// Page "11." is the roofs page.
				GoToPage(objEnergy, "11.");

				Button btnExtension = Button(objEnergy, "Extension (1)");
				// With one extension recorded, the roofs page enables its Extension (1) button.
				Assert.True(btnExtension.IsEnabled);
				btnExtension.SendClicked();
				// On the extension's part, "Construction Type :" writes RoofConstructionExtension,
				// which is checked below.
				Pick(objEnergy, "Construction Type :", "Flat");
				Button(objEnergy, "Save").SendClicked();

				Assert.Equal("Flat", LifespanDatabaseAccess<EntityRdSAPData_994_2>.Create().Find(f => f.PropertyCode == intPropertyId).Single().RoofConstructionExtension);
			}
		}

		// A roof with another dwelling above has no insulation, whatever was entered before.
		[Fact]
		public async Task ARoofWithADwellingAbove_KeepsNoInsulationThickness()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				int intPropertyId = UserInterface.SelectedAddress.Id;
				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_SCS);
				GoToPage(objEnergy, "3.");
				Pick(objEnergy, "Main Property :", "D] 1950-1966");
				GoToPage(objEnergy, "11.");
				Pick(objEnergy, "Construction Type :", "Pitched (Slates or Tiles)");
				Pick(objEnergy, "Insulation Type :", RdSAP_994.strRoofInsulation_Joists);
				// A thickness of 100mm is entered first, so the test shows a real value being
				// replaced.
				Pick(objEnergy, "Insulation Thickness :", "100mm");

				// Switching the construction to a dwelling above comes after the thickness was
				// picked, on the same page.
				Pick(objEnergy, "Construction Type :", "Another Dwelling Above");
				Button(objEnergy, "Save").SendClicked();

				// The saved main roof thickness is "Not Applicable" rather than 100mm, and the
				// thickness input is disabled.
				Assert.Equal("Not Applicable", LifespanDatabaseAccess<EntityRdSAPData_994_2>.Create().Find(f => f.PropertyCode == intPropertyId).Single().RoofInsulationThicknessMain);
				Assert.False(Input(objEnergy, "Insulation Thickness :").IsEnabled);
			}
		}

		// Secondary heating set to none keeps no heating code of the fire recorded before.
		[Fact]
		public async Task SecondaryHeating_SetToNone_KeepsNoHeatingCode()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				int intPropertyId = UserInterface.SelectedAddress.Id;
				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_SCS);
				// Page "18." is the secondary heating page.
				GoToPage(objEnergy, "18.");
				Pick(objEnergy, "Heating Fuel :", "Gas");
				Pick(objEnergy, "Heating Type :", "Gas fire, open flue, pre-1980 (open fronted)");
				Button(objEnergy, "Save").SendClicked();
				// The first save records the open-flue gas fire as secondary heating code 601.
				Assert.Equal(601, LifespanDatabaseAccess<EntityRdSAPData_994_3>.Create().Find(f => f.PropertyCode == intPropertyId).Single().HeatingCodeSecondary);

				Pick(objEnergy, "Heating Fuel :", "None");
				Button(objEnergy, "Save").SendClicked();

				// After the fuel is set to None, the next save resets the secondary code to 0.
				Assert.Equal(0, LifespanDatabaseAccess<EntityRdSAPData_994_3>.Create().Find(f => f.PropertyCode == intPropertyId).Single().HeatingCodeSecondary);
			}
		}

		// Rule: a community scheme keeps its controls and efficiency when its page is opened again.
		[Fact]
		public async Task ACommunityScheme_KeepsItsControlsWhenItsPageIsOpenedAgain()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				int intPropertyId = UserInterface.SelectedAddress.Id;
				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_SCS);
				GoToPage(objEnergy, "14.");
				Pick(objEnergy, "Heating Source :", RdSAP_994.strHeatingSource_CommunityScheme_Boilers);
				Pick(objEnergy, "Heating Fuel :", RdSAP_994.strFuel_Gas);
				// Leaving for page "16." and coming back to "14." reopens the main heating page,
				// which is the case this rule covers.
				GoToPage(objEnergy, "16.");
				GoToPage(objEnergy, "14.");

				Pick(objEnergy, "Control Type :", "Flat rate charging, TRVs");
				Button(objEnergy, "Save").SendClicked();

				EntityRdSAPData_994_3 objSaved = LifespanDatabaseAccess<EntityRdSAPData_994_3>.Create().Find(f => f.PropertyCode == intPropertyId).Single();
				// Comparing arrays checks the primary heating code of 301 and group 3 in a single
				// assertion.
				Assert.Equal(new[] { 301, 3 }, new[] { objSaved.HeatingCodePrimary, objSaved.PrimaryHeatingGroup });
				// The scheme's efficiency of 80 survives the page being reopened.
				Assert.Equal(80, objSaved.BoilerEfficiency);
			}
		}

		// Import another property's assessment.
		[Fact]
		public async Task ImportingAnotherPropertysAssessment_SavesItUnderThisProperty()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				int intPropertyId = UserInterface.SelectedAddress.Id;
				// A second property, created in the same test, serves as the import source.
				Address objSource = Address.NewAddress("E" + Guid.NewGuid().ToString("N").Substring(0, 10), "2 Source Street", "CF10 2BB");
				var objSourceModule = new RdSAP_994(objSource);
				// The source's data goes through the module directly. LoadData fills it, GetData1
				// hands out the first record through the ref argument that starts as null, and
				// SaveData stores the changed transaction type.
				objSourceModule.LoadData();
				EntityRdSAPData_994_1 objSource1 = null;
				objSourceModule.GetData1(ref objSource1);
				objSource1.TransactionType = "Marketed sale";
				objSourceModule.SaveData();

				Button(objEnergy, "Import").SendClicked();
				// Import menu rows read as address, postcode, " :" and then the source property's
				// Id.
				Tap(PopupMenu(objEnergy), "2 Source Street, CF10 2BB :" + objSource.Id);
				Button(objEnergy, "Save").SendClicked();

				// The imported value is saved under this property.
				Assert.Equal("Marketed sale", LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create().Find(f => f.PropertyCode == intPropertyId).Single().TransactionType);
				// The source property keeps its own row unchanged.
				Assert.Equal("Marketed sale", LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create().Find(f => f.PropertyCode == objSource.Id).Single().TransactionType);
			}
		}

		// The assessment left and opened again, showing the occupancy assessment's pages.
		private static async Task<EnergyPage> ReopenAtTheOccupancyAssessment(AppHost objHost)
		{
			// Pops the energy page and opens the module again without a UPRN, so the property
			// still selected is used. Then, from the master's filter button, it shows the
			// occupancy assessment's parts, which must open on the survey details page.
			await ((NavigationPage)objHost.Page).PopAsync();
			EnergyPage objEnergy = Assert.IsType<EnergyPage>(await objHost.OpenModule(RdSAP_994.strSubTitle));
			ShowPage<EnergyOA_Detail_SurveyDetails>(objEnergy, RdSAP_994.strFilter_OA_Parts, RdSAP_994.strFilter_RD_AllParts);
			return objEnergy;
		}

		// The occupancy assessment of a retrofit assessment.
		[Fact]
		public async Task OccupancyAssessment_OfARetrofitAssessment_IsSavedWithTheEnergyData()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				int intPropertyId = UserInterface.SelectedAddress.Id;
				// The retrofit purpose is saved before reopening, since the occupancy pages are
				// reached only through the reopened assessment.
				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_Retrofit);
				Button(objEnergy, "Save").SendClicked();

				// Opened again, the assessment offers the occupancy assessment's pages.
				objEnergy = await ReopenAtTheOccupancyAssessment(objHost);
				Button(objEnergy, "Save").SendClicked();

				// Saving from the occupancy pages writes exactly one occupancy row for this
				// property.
				Assert.Single(LifespanDatabaseAccess<EntityOAData_992>.Create().Find(f => f.PropertyCode == intPropertyId));
				Assert.Equal(RdSAP_994.strAnalysisType_Retrofit, LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create().Find(f => f.PropertyCode == intPropertyId).Single().AnalysisType);
			}
		}

		// The main and the occupancy heating systems picked from their menus; the occupancy
		// assessment validates only once its inputs are recorded.
		[Fact]
		public async Task HeatingSystems_PickedFromTheirMenus_AndTheOccupancyAssessmentValidated()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				int intPropertyId = UserInterface.SelectedAddress.Id;
				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_Retrofit);
				GoToPage(objEnergy, "14.");
				Pick(objEnergy, "Heating Source :", RdSAP_994.strHeatingSource_Individual);
				Pick(objEnergy, "Heating Fuel :", RdSAP_994.strFuel_Gas);
				// An individual system is not offered the sources of a community system.
				Input(objEnergy, "Efficiency Source :").SendClicked();
				// The menu is still open here, so PopupMenu finds it again for both the check and
				// the tap.
				Assert.DoesNotContain(RdSAP_994.strBoilerSource_Manufacturer, ((IEnumerable<PopupMenuCellData>)PopupMenu(objEnergy).ItemsSource).Select(o => o.Name));
				Tap(PopupMenu(objEnergy), RdSAP_994.strBoilerSource_List);
				Button(objEnergy, "Save").SendClicked();

				objEnergy = await ReopenAtTheOccupancyAssessment(objHost);
				// Page "40." is the occupancy assessment's main heating page.
				GoToPage(objEnergy, "40.");
				Pick(objEnergy, "Heating Source :", "Room Heater");
				Pick(objEnergy, "Heating Fuel :", "House coal");
				Pick(objEnergy, "Heating Type :", "Room Heaters");
				Button(objEnergy, "Validate").SendClicked();

				List<string> lstErrors = ((IEnumerable<PopupMenuCellData>)PopupMenu(objEnergy).ItemsSource).Select(o => o.Name).ToList();
				// Inputs still missing, such as the cooker type, are listed; the primary heating
				// fuel picked just above is not.
				Assert.Contains(RdSAP_994.strError_OA_RPD, lstErrors);
				Assert.Contains(RdSAP_994.strError_OA_CookerType, lstErrors);
				Assert.DoesNotContain(RdSAP_994.strError_OA_PrimaryHeating1Fuel, lstErrors);
				Assert.DoesNotContain(RdSAP_994.strError_OA_OtherRoom1Type, lstErrors);
				// The occupancy data has its own validation flag on the address, separate from
				// DataValidated_Energy.
				Assert.Equal(DataValidated.Invalid, UserInterface.SelectedAddress.DataValidated_OA);
				// Tapping the cooker error opens its page before saving.
				Tap(PopupMenu(objEnergy), RdSAP_994.strError_OA_CookerType);
				Button(objEnergy, "Save").SendClicked();

				EntityRdSAPData_994_3 objSaved = LifespanDatabaseAccess<EntityRdSAPData_994_3>.Create().Find(f => f.PropertyCode == intPropertyId).Single();
				// The energy data keeps the source, fuel and efficiency source picked on page
				// "14.", even after the occupancy pages were saved.
				Assert.Equal(new[] { RdSAP_994.strHeatingSource_Individual, RdSAP_994.strFuel_Gas, RdSAP_994.strBoilerSource_List }, new[] { objSaved.PrimaryHeatingType1, objSaved.PrimaryHeatingType2, objSaved.BoilerSelect });
				EntityOAData_992 objSavedOA = LifespanDatabaseAccess<EntityOAData_992>.Create().Find(f => f.PropertyCode == intPropertyId).Single();
				// The occupancy row stores its picks as enum values, not as the menu's text.
				Assert.Equal(OA_HeatingSource.RoomHeater, objSavedOA.PrimaryHeating1Source);
				Assert.Equal(OA_FuelType.HouseCoal, objSavedOA.PrimaryHeating1Fuel);
				Assert.Equal(OA_HeatingType.Room_Heaters, objSavedOA.PrimaryHeating1Type);
			}
		}

		// The occupants and a heating pattern time picked from their menus are saved; Validate lists the
		// occupants while none are recorded.
		[Fact]
		public async Task OccupantsAndHeatingTimes_PickedFromTheirMenus_AreSaved()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				int intPropertyId = UserInterface.SelectedAddress.Id;
				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_Retrofit);
				Button(objEnergy, "Save").SendClicked();
				objEnergy = await ReopenAtTheOccupancyAssessment(objHost);

				Button(objEnergy, "Validate").SendClicked();
				// The occupants error opens the page that holds "Number of Occupants :", so Pick
				// can find the label without a GoToPage.
				Tap(PopupMenu(objEnergy), RdSAP_994.strError_OA_NoOfOccupants);
				Pick(objEnergy, "Number of Occupants :", "5");
				GoToPage(objEnergy, "42.");
				// The hour picked as "06" is saved as "06:00".
				Pick(objEnergy, "Heating On Time :", "06");
				Button(objEnergy, "Save").SendClicked();

				EntityOAData_992 objSaved = LifespanDatabaseAccess<EntityOAData_992>.Create().Find(f => f.PropertyCode == intPropertyId).Single();
				Assert.Equal(5, objSaved.NoOfOccupants);
				Assert.Equal("06:00", objSaved.HeatingNormalOn1);
			}
		}

		// A gas cooker, with no other fuel recorded, offers the fuel bill page's gas tariff and none
		// of its other fuel tariffs.
		[Fact]
		public async Task AGasCooker_OffersTheGasTariffOfTheFuelBills_AndNoOtherFuel()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_Retrofit);
				Button(objEnergy, "Save").SendClicked();
				objEnergy = await ReopenAtTheOccupancyAssessment(objHost);

				GoToPage(objEnergy, "43.");
				// The cooker fuel is saved before moving to page "44.", the fuel bills page, which
				// is where the tariffs are offered.
				Pick(objEnergy, "Cooker Fuel :", "Gas");
				Button(objEnergy, "Save").SendClicked();
				GoToPage(objEnergy, "44.");

				// Only the gas tariff's button is enabled; the other-fuel tariff stays disabled
				// because no other fuel is recorded.
				Assert.True(Button(objEnergy, "Gas").IsEnabled);
				Assert.False(Button(objEnergy, "Other-1").IsEnabled);
			}
		}

		// After a PCDF download, the main heating page's menus pick a product of the fuel and source from
		// the product database, then the inputs that follow it (label, choice).
		private static async Task PickAProductFromTheDatabase(EnergyPage objEnergy, string strFuel, string strSource, string strBrand, string strModel, string strQualifier, params string[] arrThen)
		{
			// The PCDF sync must succeed first, or the brand, model and qualifier menus have no
			// products to offer.
			Assert.True(await new Core.Sync.Sync().SyncPCDF());
			Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_SCS);
			GoToPage(objEnergy, "14.");
			// arrThen is appended after the qualifier. It must hold label and option pairs,
			// because the loop below reads two elements per step and an odd count runs past the
			// array's end.
			string[] arrSteps = new[] { "Heating Source :", RdSAP_994.strHeatingSource_Individual, "Heating Fuel :", strFuel, "Efficiency Source :", strSource,
				"Brand Name :", strBrand, "Model Name :", strModel, "Model Qualifier :", strQualifier }.Concat(arrThen).ToArray();
			for (int i = 0; i < arrSteps.Length; i += 2)
				Pick(objEnergy, arrSteps[i], arrSteps[i + 1]);
		}

		private static Task PickAHeatPumpFromTheProductDatabase(EnergyPage objEnergy, string strBrand, string strModel, string strQualifier, string strDistribution)
		{
			// A heat pump is chosen with electricity as the fuel and the heat pump database as the
			// efficiency source, then its heat distribution type.
			return PickAProductFromTheDatabase(objEnergy, "Electricity", RdSAP_994.strBoilerSource_DatabaseHeatPump, strBrand, strModel, strQualifier, "Heat Pump - Heat Distribution Type :", strDistribution);
		}

		// A heat pump picked from the product database menus fills the main heating page.
		[Fact]
		public async Task AHeatPumpPickedFromTheProductDatabase_FillsTheMainHeatingPage()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				int intPropertyId = UserInterface.SelectedAddress.Id;
				await PickAHeatPumpFromTheProductDatabase(objEnergy, "Terrawarm", "GS Compact", "6 kW", "Wet system, flow temperature 35°C");

				// The product's description is the single Editor whose text begins with "Heat
				// Pump". It ends in ", ", so the expected text does too.
				Assert.Equal("Heat Pump (Ground Source), Provides Space and water heating all year, Continuous 24 hours per day heating duration, Integral Hot Water Storage Vessel, Integral Circulator, ",
					AppHost.Find<Editor>(objEnergy.Detail).Single(e => e.Text.StartsWith("Heat Pump")).Text);
				// The 35°C wet system gives the flow temperature input the value "Maximum 35°C".
				Assert.Equal("Maximum 35°C", Input(objEnergy, "Design Flow Temperature of Heat Generator :").Text);
				// What the product leaves to the surveyor is all the page still asks for.
				Pick(objEnergy, "Control Type :", "Programmer, room thermostat and TRVs");
				Pick(objEnergy, "Heat Emitter Type :", "Underfloor");
				Pick(objEnergy, "Electricity Meter Type :", "Single");
				Button(objEnergy, "Validate").SendClicked();
				// Once these three inputs are picked, Validate no longer lists the main heating
				// page's heading.
				Assert.DoesNotContain("14. Main Heating System (1)", ((IEnumerable<PopupMenuCellData>)PopupMenu(objEnergy).ItemsSource).Select(o => o.Name));
				Button(objEnergy, "Save").SendClicked();
				EntityRdSAPData_994_3 objSaved = LifespanDatabaseAccess<EntityRdSAPData_994_3>.Create().Find(f => f.PropertyCode == intPropertyId).Single();
				// The product's code 104003, category 4 and group 2 are saved together.
				Assert.Equal(new[] { 104003, 4, 2 }, new[] { objSaved.BoilerCode, objSaved.PrimaryHeatingCategory, objSaved.PrimaryHeatingGroup });
			}
		}

		// An error whose input stands above the page's scrolled part, picked from Validate, opens its page.
		[Fact]
		public async Task AnErrorAboveTheScrolledPart_IsPickedFromValidate()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				Button(objEnergy, "Validate").SendClicked();
				Tap(PopupMenu(objEnergy), RdSAP_994.strError_WindowAreaMain);
				// The page switch happens asynchronously after the tap, so the test polls until
				// the windows page is shown.
				await AppHost.Until(() => objEnergy.Detail is Energy_Detail_Windows);
			}
		}

		// Water heating from a heat pump with a separate cylinder: a cylinder with no access has
		// no insulation to record.
		[Fact]
		public async Task WaterHeatingFromAHeatPumpsCylinder_WithNoAccess_RecordsNoInsulation()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				int intPropertyId = UserInterface.SelectedAddress.Id;
				await PickAHeatPumpFromTheProductDatabase(objEnergy, "Aerotherm", "AT Monobloc", "8 kW", "Wet system, flow temperature 45°C");
				GoToPage(objEnergy, "19.");

				Pick(objEnergy, "Water Heating Type :", "From heat pump");
				// Picking "No Access" for the volume is what disables the cylinder's insulation
				// inputs.
				Pick(objEnergy, "Volume :", "No Access");
				Button(objEnergy, "Save").SendClicked();

				Assert.False(Input(objEnergy, "Insulation Type :").IsEnabled);
				EntityRdSAPData_994_3 objSaved = LifespanDatabaseAccess<EntityRdSAPData_994_3>.Create().Find(f => f.PropertyCode == intPropertyId).Single();
				// Size and insulation type are both saved as "No Access", and the thickness as
				// "Not Applicable".
				Assert.Equal(new[] { "No Access", "No Access", "Not Applicable" }, new[] { objSaved.CylinderSize, objSaved.CylinderInsulationType, objSaved.CylinderInsulationThickness });
			}
		}

		// Water heating from a combi boiler picked from the product database.
		[Fact]
		public async Task WaterHeatingFromACombiBoilerOfTheProductDatabase_IsOffered()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				await PickAProductFromTheDatabase(objEnergy, RdSAP_994.strFuel_Gas, RdSAP_994.strBoilerSource_DatabaseGas, "Ideal", "Logic Combi", "30");
				GoToPage(objEnergy, "19.");

				// The test passes only if this option is on the menu, because Tap asserts the
				// option is present before tapping it.
				Pick(objEnergy, "Water Heating Type :", "From combi boiler");
			}
		}

		// An EPC photograph from the gallery.
		[Fact]
		public async Task EPCPhotograph_PickedFromTheGallery_IsSavedWithItsPhotoType()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				int intPropertyId = UserInterface.SelectedAddress.Id;
				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_SCS);

				ShowPage<Energy_Detail_Photographs>(objEnergy, "25.  Take EPC Photograph");

				// The photographs page has exactly one Editor, which holds the chosen file's name.
				Editor edFileName = AppHost.Find<Editor>(objEnergy.Detail).Single();
				Button(objEnergy, "Gallery").SendClicked();
				// The gallery pick completes asynchronously; the test waits until a file name
				// appears.
				await AppHost.Until(() => !string.IsNullOrEmpty(edFileName.Text));
				// The photo type Entry is the one in the same grid row as the "Photo Type :"
				// label.
				AppHost.Find<Entry>(objEnergy.Detail).First(e => Grid.GetRow(e) == Grid.GetRow(AppHost.Find<Label>(objEnergy.Detail).First(l => l.Text == "Photo Type :"))).Text = "Front Elevation";
				Button(objEnergy, "Save").SendClicked();

				EntityAttachment objPhoto = Assert.Single(LifespanDatabaseAccess<EntityAttachment>.Create().Find(f => f.PropertyId == intPropertyId && f.AttachmentType == "Energy"));
				// The attachment's description is "EPC - " followed by the photo type.
				Assert.Equal("EPC - Front Elevation", objPhoto.Description);
				Assert.Equal(edFileName.Text, objPhoto.FileName);
				// The saved file name may be a full path, or a name relative to the shared images
				// folder; either one must exist.
				Assert.True(System.IO.File.Exists(objPhoto.FileName) || System.IO.File.Exists(System.IO.Path.Combine(new DralaVio.Shared.FileSystem().FolderPathImages, objPhoto.FileName)));
			}
		}

		// A room thermostat named by the main heating's control type makes its photograph
		// mandatory, with no thermostat on a hot water cylinder.
		[Fact]
		public async Task EPCPhotographs_OfARoomThermostatInTheControlType_AreMandatory()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_SCS);
				GoToPage(objEnergy, "14.");
				string[] arrSteps = { "Heating Source :", RdSAP_994.strHeatingSource_Individual, "Heating Fuel :", RdSAP_994.strFuel_Gas, "Efficiency Source :", RdSAP_994.strBoilerSource_List,
					"Heating Type :", "Gas boilers post 1998", "Heating Description :", "Condensing combi with automatic ignition", "Control Type :", "Programmer and room thermostat" };
				for (int i = 0; i < arrSteps.Length; i += 2)
					Pick(objEnergy, arrSteps[i], arrSteps[i + 1]);
				Button(objEnergy, "Save").SendClicked();

				ShowPage<Energy_Detail_Photographs>(objEnergy, "25.  Take EPC Photograph");
				// Select opens the menu of photographs the assessment asks for.
				Button(objEnergy, "Select").SendClicked();

				List<string> lstPhotos = ((IEnumerable<PopupMenuCellData>)PopupMenu(objEnergy).ItemsSource).Select(o => o.Name).ToList();
				// TakeWhile keeps the rows that come before the first one starting with "2.". The
				// room thermostat photograph must therefore be in that first group of the list.
				Assert.Contains("EPC - Main Heating System (1) - Room Thermostat", lstPhotos.TakeWhile(o => !o.StartsWith("2.")));
			}
		}

		// Change the energy presets.
		[Fact]
		public async Task Presets_ChangedOnTheirPage_AreKeptForTheNextStart()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_SCS);

				ShowPage<Energy_Detail_ChangePresets>(objEnergy, "30.  Change Presets");
				// A pick on the presets page changes AnalysisType_Default immediately, before any
				// save.
				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_Retrofit);
				Assert.Equal(RdSAP_994.strAnalysisType_Retrofit, RdSAP_994.AnalysisType_Default);

				// After the restart the default is read again, so it must have been persisted.
				await objHost.Restart();

				Assert.Equal(RdSAP_994.strAnalysisType_Retrofit, RdSAP_994.AnalysisType_Default);
			}
		}

		// A preset's menu offers its input's whole list, and a preset count is taken whole.
		[Fact]
		public async Task PresetMenus_OfferTheirLists_AndAPresetCountIsTakenWhole()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				int intPropertyId = UserInterface.SelectedAddress.Id;
				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_SCS);

				ShowPage<Energy_Detail_ChangePresets>(objEnergy, "30.  Change Presets");
				Pick(objEnergy, "Central Heating Pump Age :", "Post 2013");
				// The lighting count preset is set to 14.
				Pick(objEnergy, "Number of Fixed Lighting Outlets :", "14");
				GoToPage(objEnergy, "4.");
				// Page "4." then offers a button labelled with the preset count, and tapping it
				// records 14 lights.
				Button(objEnergy, "14 x Fixed Lighting Outlets").SendClicked();
				Button(objEnergy, "Save").SendClicked();

				Assert.Equal(14, LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create().Find(f => f.PropertyCode == intPropertyId).Single().NoOfLights);
			}
		}

		// Send for lodgement and retrieve the EPC results.
		[Fact]
		public async Task Lodgement_SendsTheAssessmentAndRetrievesItsEPCResults()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				Address objAddress = UserInterface.SelectedAddress;
				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_SCS);

				ShowPage<Energy_Detail_Lodgement>(objEnergy, "28.  Calculate Energy Ratings and Lodge EPC");

				Button(objEnergy, "Send Data Now").SendClicked();
				// Sending runs asynchronously; a project id above zero shows that the send
				// completed.
				await AppHost.Until(() => objAddress.RdSAPProjectID > 0);

				Button(objEnergy, "Retrieve Results").SendClicked();
				// Toasts already shown are counted first, so the wait below only looks at messages
				// added after this point.
				int intToasts = DralaVio.Shared.Notify.Messages.Count;
				Button(objEnergy, "Retrieve Results Now").SendClicked();
				// Done once the results are stored (its toast says so).
				await AppHost.Until(() => DralaVio.Shared.Notify.Messages.Skip(intToasts).Contains("EPC Details, Energy Calculation Results and Improvement Measures Successfully Retrieved"));
				// The RRN is four groups of zeros plus the project id padded to four digits. A
				// project id of 37, for example, gives "0000-0000-0000-0000-0037".
				Assert.Equal(string.Format("0000-0000-0000-0000-{0:0000}", objAddress.RdSAPProjectID), objAddress.RRN);
				// The RRN is also written to the property's stored address row, not only to the
				// in-memory Address.
				Assert.Equal(objAddress.RRN, LifespanDatabaseAccess<EntityAddress>.Create().Get(objAddress.Id).RRN);

				// The improvement measures retrieved are kept with the assessment.
				Button(objEnergy, "Save").SendClicked();
				// After Save, exactly one improvements row is kept for this property.
				Assert.Single(LifespanDatabaseAccess<EntityRdSAPImprovements_994_1>.Create().Find(f => f.PropertyId == objAddress.Id));
			}
		}

		// Find an existing EPC on the register.
		[Fact]
		public async Task FindEPC_ShowsTheEPCRegisterOfTheCountry()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);

				Button(objEnergy, "Find EPC").SendClicked();

				Assert.IsType<Energy_Detail_FindEPC>(objEnergy.Detail);
				WebView wvRegister = AppHost.Find<WebView>(objEnergy.Detail).Single();
				// The web view is loaded with the register's search-by-postcode page.
				Assert.Equal("https://www.epcregister.com/reportSearchAddressByPostcode.html", ((UrlWebViewSource)wvRegister.Source).Url);
				// Prev goes back to the page the register was opened from.
				Button(objEnergy, "◄ Prev").SendClicked();
				// "◄ Prev" returns to the address details page, which is where Find EPC was
				// pressed.
				Assert.IsType<Energy_Detail_AddressDetails>(objEnergy.Detail);
			}
		}

		// The data input summary, brief and detailed.
		[Fact]
		public async Task DataSummary_ShowsWhatWasEntered_BriefAndDetailed()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_SCS);

				ShowPage<Energy_Detail_DataSummary>(objEnergy, "26.  Data Input Summary");
				WebView wvSummary = AppHost.Find<WebView>(objEnergy.Detail).Single();
				// The brief summary is HTML held in the web view's source, so it can be checked as
				// plain text.
				string strBrief = ((HtmlWebViewSource)wvSummary.Source).Html;
				Assert.Contains("1 Test Street", strBrief);
				Assert.Contains(RdSAP_994.strAnalysisType_SCS, strBrief);

				Button(objEnergy, "Detailed Summary").SendClicked();

				string strDetailed = ((HtmlWebViewSource)wvSummary.Source).Html;
				// The detailed summary replaces the same web view's HTML, and the new HTML differs
				// from the brief one.
				Assert.NotEqual(strBrief, strDetailed);
				Assert.Contains("1 Test Street", strDetailed);
			}
		}

		// The detailed summary shows each of the three bath and shower room counts.
		[Fact]
		public async Task DataSummary_ShowsEachBathAndShowerRoomCount()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_SCS);
				GoToPage(objEnergy, "19.");
				Pick(objEnergy, "Number of Rooms with Bath and/or Shower :", "3");
				Pick(objEnergy, "Number of Rooms with Mixer Shower and No Bath :", "1");
				Pick(objEnergy, "Number of Rooms with Mixer Shower and Bath :", "2");

				ShowPage<Energy_Detail_DataSummary>(objEnergy, "26.  Data Input Summary");
				Button(objEnergy, "Detailed Summary").SendClicked();

				string strDetailed = ((HtmlWebViewSource)AppHost.Find<WebView>(objEnergy.Detail).Single().Source).Html;
				// Each count must appear in its own table row, with the value in a five-column
				// cell.
				Assert.Contains("Number of Rooms with Bath and/or Shower</p></td><td colspan='5'><p2>3</p2>", strDetailed);
				Assert.Contains("Number of Rooms with Mixer Shower and No Bath</p></td><td colspan='5'><p2>1</p2>", strDetailed);
				Assert.Contains("Number of Rooms with Mixer Shower and Bath</p></td><td colspan='5'><p2>2</p2>", strDetailed);
			}
		}

		// The energy settings menu.
		[Fact]
		public async Task Settings_ChosenFromTheSettingsMenu_AreKept()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost);
				Pick(objEnergy, "Purpose of Analysis :", RdSAP_994.strAnalysisType_SCS);
				Energy_Master objMaster = (Energy_Master)objEnergy.Master;
				// The popup calculator is on by default.
				Assert.True(objMaster.UseCalculator);

				// The Settings toolbar item's command opens the settings menu as a popup.
				objMaster.ToolbarItems.Single(t => t.Text == "Settings").Command.Execute(null);
				Tap(PopupMenu(objEnergy), "Do NOT Use Popup Calculator for Numeric Inputs");

				Assert.False(objMaster.UseCalculator);
				await objHost.Restart();
				// The choice is kept in the application properties as the string "False" under
				// "Energy_UseCalculator".
				Assert.Equal("False", Application.Current.Properties["Energy_UseCalculator"]);
			}
		}

		// Rule: an EPC photograph saved again stays one energy attachment.
		[Fact]
		public void EPCPhotograph_IsKeptOnceAsTheAddressesEnergyAttachment()
		{
			// This test runs without an AppHost: it starts the program and writes the address row
			// itself, under a "T" UPRN.
			Head.Program.Start();
			string strUPRN = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
			LifespanDatabaseAccess<EntityAddress>.Create().Insert(new EntityAddress { UPRN = strUPRN, Address1 = "1 Test Street", Postcode = "CF10 1AA" });
			var objModule = new RdSAP_994(new Address(strUPRN));

			EntityAttachment objPhoto = null;
			// For a description with no saved attachment, loading returns a new attachment with an
			// AttachmentId of 0.
			objModule.LoadDataAttachment(ref objPhoto, "EPC - Front Elevation");
			Assert.Equal(0, objPhoto.AttachmentId);
			objPhoto.FileName = "front.jpg";
			objModule.SetDataAttachment(objPhoto);
			objModule.SaveDataAttachment();
			// The second save must update the first attachment rather than add another.
			objModule.SaveDataAttachment();

			// FindDataAttachment returns exactly one attachment, typed "Energy".
			EntityAttachment objSaved = Assert.Single(objModule.FindDataAttachment());
			Assert.Equal("Energy", objSaved.AttachmentType);
			EntityAttachment objLoaded = null;
			new RdSAP_994(new Address(strUPRN)).LoadDataAttachment(ref objLoaded, "EPC - Front Elevation");
			// A new module instance loading the same description gets back the saved attachment's
			// id and file name.
			Assert.Equal(objSaved.AttachmentId, objLoaded.AttachmentId);
			Assert.Equal("front.jpg", objLoaded.FileName);
		}
	}
}
