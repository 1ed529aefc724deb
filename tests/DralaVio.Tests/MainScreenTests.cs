/*
 * Drives the main screen end to end in xUnit tests. Each test opens an AppHost in a using block,
 * signs in and seeds the local database through LifespanDatabaseAccess, then clicks buttons, menu
 * items and gestures as a user would. It then checks the list, the alerts, the page on top and the
 * stored rows. The private helpers reach into the page tree: Navigation, Master and Detail unwrap
 * the MainPage at the navigation root, Listed reads the UPRNs bound to the master's list, and
 * Beside finds a form control by the label in its grid row. Answers to prompts are handed to the
 * host through Answer before the click that raises them, so every clicking helper takes its
 * answers first.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace DralaVio.Tests
{
	// The main screen's property jobs, through Main_Master, Main_Detail and the pages they open,
	// as the head starts them.
	public class MainScreenTests
	{
		/// <summary>
		/// A hard cast, so if the host page were not a NavigationPage every helper built on this
		/// would throw InvalidCastException.
		/// </summary>
		private static NavigationPage Navigation(AppHost objHost) => (NavigationPage)objHost.Page;

		/// <summary>
		/// Master and Detail come from the MainPage at the navigation root rather than from
		/// CurrentPage, so they still resolve while a pushed page such as Survey Details is on top.
		/// </summary>
		private static Main_Master Master(AppHost objHost) => (Main_Master)((MainPage)Navigation(objHost).RootPage).Master;

		private static Main_Detail Detail(AppHost objHost) => (Main_Detail)((MainPage)Navigation(objHost).RootPage).Detail;

		/// <summary>
		/// Gives the UPRNs in the order the list holds them, so tests that don't care about order
		/// sort first. Single throws if the master holds no ListView or more than one.
		/// </summary>
		private static string[] Listed(AppHost objHost) => ((IEnumerable)AppHost.Find<ListView>(Master(objHost)).Single().ItemsSource).Cast<Address>().Select(a => a.UPRN).ToArray();

		/// <summary>
		/// Takes the first button with exactly that text and throws InvalidOperationException when
		/// there is none.
		/// </summary>
		private static Button ButtonOf(Element objElement, string strText) => AppHost.Find<Button>(objElement).First(b => b.Text == strText);

		// The control beside a label on a page's form.
		private static T Beside<T>(Page objPage, string strLabel) where T : View
		{
			// The label text must match exactly, including any leading asterisk and the trailing "
			// :".
			Label lblField = AppHost.Find<Label>(objPage).First(l => l.Text == strLabel);
			// Relies on the label sitting directly in a Grid and returns the first control of type
			// T in the same row. For example, "*UPRN :" in row 0 yields the Entry in row 0.
			return ((Grid)lblField.Parent).Children.OfType<T>().First(v => Grid.GetRow(v) == Grid.GetRow(lblField));
		}

		// Signs in and puts properties in the local address list (as a download would), shown in full.
		private static async Task<int[]> SignInWithProperties(AppHost objHost, params EntityAddress[] aAddresses)
		{
			await objHost.SignIn("surveyor", "Surveyor#2024");
			// The rows go straight into the database without passing through any page.
			LifespanDatabaseAccess<EntityAddress> objAccess = LifespanDatabaseAccess<EntityAddress>.Create();
			foreach (EntityAddress objAddress in aAddresses)
			{
				// The Ids returned below are read after these inserts, so they are whatever values
				// Insert leaves on the entities.
				objAccess.Insert(objAddress);
			}
			// The rows are in the database but not yet in the list, so the "ALL Addresses" filter
			// is run to list every one of them.
			Filter(objHost, "FILTER BY : ALL Addresses");
			// Ids come back in argument order, so aIds[0] belongs to the first property passed.
			return aAddresses.Select(a => a.Id).ToArray();
		}

		private static EntityAddress Property(string strUPRN, string strAddress1, string strPostcode)
		{
			// Address2 is fixed; a null postcode is passed through unchanged, which the postal
			// region test relies on.
			return new EntityAddress { UPRN = strUPRN, Address1 = strAddress1, Address2 = "Riverside", Postcode = strPostcode };
		}

		/// <summary>
		/// Opens the master's filter menu with the given answers already supplied.
		/// </summary>
		private static void Filter(AppHost objHost, params string[] aAnswers)
		{
			objHost.Answer(aAnswers);
			// The filter button is found as the only master button not labelled "Property
			// Details". Single throws if another such button appears.
			AppHost.Find<Button>(Master(objHost)).Single(b => b.Text != "Property Details").SendClicked();
		}

		/// <summary>
		/// Selects by setting SelectedItem directly, as a tap on the row would.
		/// </summary>
		private static void Select(AppHost objHost, string strUPRN)
		{
			ListView lvAddresses = AppHost.Find<ListView>(Master(objHost)).Single();
			// Single throws if the UPRN is absent under the current filter or listed twice. The
			// schedule can list a property once per appointment.
			lvAddresses.SelectedItem = ((IEnumerable)lvAddresses.ItemsSource).Cast<Address>().Single(a => a.UPRN == strUPRN);
		}

		// Picks an action of the Property Details menu, answering what follows, and gives the page on top.
		private static async Task<Page> PropertyDetails(AppHost objHost, params string[] aAnswers)
		{
			// The first answer picks the menu action; any further answers serve the prompts that
			// the action raises.
			objHost.Answer(aAnswers);
			ButtonOf(Master(objHost), "Property Details").SendClicked();
			// A fixed 100 ms pause lets a pushed page or a finished action settle before
			// CurrentPage is read. It waits on time, not on a condition.
			await Task.Delay(100);
			// For actions that push no page, such as a delete or the map, this is still the
			// MainPage.
			return Navigation(objHost).CurrentPage;
		}

		// Find and select a property.
		[Fact]
		public async Task FilterByAPickedPostcode_ListsItsPropertiesAndSelectingOneShowsItInTheDetail()
		{
			using (var objHost = new AppHost())
			{
				await SignInWithProperties(objHost, Property("P1", "12 Church Street", "CF10 1AA"), Property("P2", "3 Mill Lane", "BS1 4DJ"), Property("P3", "14 Church Street", "CF10 1AA"));

				// The first answer chooses the filter kind and the second picks the postcode from
				// the list it offers.
				Filter(objHost, "FILTER BY : Selected Postcode", "CF10 1AA");

				// Each postcode is offered once and sorted, followed by Cancel. With P1 to P3, BS1
				// 4DJ comes before CF10 1AA, and CF10 1AA appears once even though two properties
				// share it.
				Assert.Equal(new[] { "BS1 4DJ", "CF10 1AA", "Cancel" }, objHost.Alerts.Last().Buttons);
				// Only membership is checked, so the listed UPRNs are sorted first.
				Assert.Equal(new[] { "P1", "P3" }, Listed(objHost).OrderBy(u => u));
				Select(objHost, "P3");
				// Selecting a row also sets UserInterface.SelectedAddress, which the Property
				// Details actions read.
				Assert.Equal("P3", UserInterface.SelectedAddress.UPRN);
				Assert.Contains(AppHost.Find<Label>(Detail(objHost)), l => l.Text.StartsWith("P3   14 Church Street"));
			}
		}

		// Error path: a search with no text.
		[Fact]
		public async Task SearchingWithNoSearchText_IsRefusedAndTheListStays()
		{
			using (var objHost = new AppHost())
			{
				await SignInWithProperties(objHost, Property("P1", "12 Church Street", "CF10 1AA"), Property("P2", "3 Mill Lane", "BS1 4DJ"));

				// Only the filter kind is answered and no search text is given, which triggers the
				// refusal.
				Filter(objHost, "FILTER BY : Search Text (Look in UPRN)");

				Assert.Equal("The Search Text has NOT been Specified.", objHost.Alerts.Last().Message);
				// The refusal leaves both seeded properties listed.
				Assert.Equal(2, Listed(objHost).Length);
			}
		}

		// Postal regions, where a property has no postcode.
		[Fact]
		public async Task FilterByPostalRegion_WithAPropertyWithoutAPostcode_OffersTheOtherRegions()
		{
			using (var objHost = new AppHost())
			{
				// P2 has no postcode and therefore no postal region to offer.
				await SignInWithProperties(objHost, Property("P1", "12 Church Street", "CF10 1AA"), Property("P2", "3 Mill Lane", null));

				Filter(objHost, "FILTER BY : Selected Postal Region", "CF10");

				// Only CF10 is offered besides Cancel, so the property without a postcode is
				// skipped rather than breaking the prompt.
				Assert.Equal(new[] { "CF10", "Cancel" }, objHost.Alerts.Last().Buttons);
				Assert.Equal(new[] { "P1" }, Listed(objHost));
			}
		}

		// The large address cells of the list.
		[Fact]
		public async Task LargeAddressCells_AreKeptForTheNextStart()
		{
			using (var objHost = new AppHost())
			{
				await objHost.SignIn("surveyor", "Surveyor#2024", true);

				// The large-cell choice is made through the same filter menu as the filters.
				Filter(objHost, "Use Large Address Cells");
				await objHost.Restart();

				// The row height is read only after the restart, so it reflects the stored choice
				// and not just the state before the restart.
				Assert.Equal(54 + 16, AppHost.Find<ListView>(Master(objHost)).Single().RowHeight);
			}
		}

		// The Survey Details of a new property, with its address line 1.
		private static async Task<Page> NewProperty(AppHost objHost, string strAddress1)
		{
			await objHost.SignIn("surveyor", "Surveyor#2024");
			// The survey types come with the core data.
			Assert.True(await new Core.Sync.Sync().SyncCoreData());
			Page objPage = await PropertyDetails(objHost, "Create a New Property");
			// A fixed UPRN, which the calling tests later look up in the list and the database.
			Beside<Entry>(objPage, "*UPRN :").Text = "900000000001";
			Beside<Entry>(objPage, "*Address Line (1) :").Text = strAddress1;
			Beside<Entry>(objPage, "*Address Line (2) :").Text = "Testville";
			Beside<Entry>(objPage, "*Postcode :").Text = "CF10 1AA";
			// Switches the page from the address section to the survey section, whose fields are
			// filled below.
			ButtonOf(objPage, "Survey Details").SendClicked();
			// The answer carries strAction_PrefixNotSelected because options other than the
			// current choice are offered with that prefix.
			objHost.Answer(UserInterface.strAction_PrefixNotSelected + "Stock Condition");
			// "(NOT RECORDED)" is the survey type button's text while no type is set.
			ButtonOf(objPage, "(NOT RECORDED)").SendClicked();
			Beside<Entry>(objPage, "*Company Name :").Text = "Acme Surveys";
			Beside<Entry>(objPage, "*Company Telephone :").Text = "029 2000 0000";
			Beside<Entry>(objPage, "*Company Email :").Text = "office@acme.example";
			Beside<Entry>(objPage, "*Surveyor's Name :").Text = "Sam Surveyor";
			// Returns the page unsaved, so callers can add fields or press Save. An empty
			// strAddress1 drives the required-field test.
			return objPage;
		}

		// Create a property.
		[Fact]
		public async Task CreatingAProperty_SavesItsAddressSurveyDetailsAndSurveyType()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = await NewProperty(objHost, "1 Test Road");

				ButtonOf(objPage, "Save").SendClicked();

				// A successful save pops back to the MainPage.
				Assert.IsType<MainPage>(Navigation(objHost).CurrentPage);
				Assert.Equal(new[] { "900000000001" }, Listed(objHost));
				EntityAddress objSaved = LifespanDatabaseAccess<EntityAddress>.Create().GetAll().Single();
				Assert.Equal(("1 Test Road", "Testville", "CF10 1AA"), (objSaved.Address1, objSaved.Address2, objSaved.Postcode));
				// Equal demands exactly these three values. Sorting puts the date, which begins
				// with a digit, before the two names.
				Assert.Equal(new[] { DateTime.Today.ToString("dd/MM/yyyy"), "Acme Surveys", "Sam Surveyor" }, LifespanDatabaseAccess<EntityPropertyAttribute>.Create().Find(a => a.PropertyId == objSaved.Id).Select(a => a.Value).OrderBy(v => v));
				// The chosen survey type is stored as a location linked to the property, and it is
				// read back by its name.
				int intLocationId = LifespanDatabaseAccess<EntityPropertyLocation>.Create().Find(l => l.Property_Id == objSaved.Id).Single().Location_Id;
				Assert.Equal("Stock Condition", LifespanDatabaseAccess<EntityLocation>.Create().Get(intLocationId).Name);
			}
		}

		// Edit a property: its survey details come back and are changed in place.
		[Fact]
		public async Task EditingAProperty_ShowsItsSurveyorsNotesAndChangesTheOneStoredRow()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = await NewProperty(objHost, "1 Test Road");
				Beside<Editor>(objPage, "Surveyor's Notes :").Text = "Damp in the kitchen.";
				ButtonOf(objPage, "Save").SendClicked();
				Select(objHost, "900000000001");

				// Editing needs the property selected, so the Select above must come first.
				objPage = await PropertyDetails(objHost, "Edit the Selected Property");
				// The survey section is reopened so its notes field is built from the stored rows.
				ButtonOf(objPage, "Survey Details").SendClicked();
				Editor edNotes = Beside<Editor>(objPage, "Surveyor's Notes :");
				Assert.Equal("Damp in the kitchen.", edNotes.Text);
				edNotes.Text = "Damp in the kitchen and hall.";
				ButtonOf(objPage, "Save").SendClicked();

				int intNotes = LifespanDatabaseAccess<EntityLookupAttribute>.Create().Find(a => a.Name == "Surveyor Notes").Single().Id;
				// A single row holding the new text shows the save changed the stored notes row
				// instead of adding a second one.
				Assert.Equal(new[] { "Damp in the kitchen and hall." }, LifespanDatabaseAccess<EntityPropertyAttribute>.Create().Find(a => a.AttributeId == intNotes).Select(a => a.Value));
			}
		}

		// Error path: a required field left empty.
		[Fact]
		public async Task SavingAPropertyWithARequiredFieldEmpty_IsRefusedWithTheFieldHighlightedAndNothingWritten()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = await NewProperty(objHost, "");

				ButtonOf(objPage, "Save").SendClicked();

				// The save is refused, so the create page stays on top.
				Assert.Same(objPage, Navigation(objHost).CurrentPage);
				Assert.Equal("IMPORTANT : You MUST Complete ALL the Highlighted Fields Before Proceeeding.", objHost.Alerts.Last().Message);
				// The highlight sits on the address section, so the test switches back to it
				// before reading the labels.
				ButtonOf(objPage, "Address Details").SendClicked();
				Assert.Equal(UserInterface.objColorBgStatus, AppHost.Find<Label>(objPage).Single(l => l.Text == "*Address Line (1) :").BackgroundColor);
				// A filled required field keeps a transparent background, so only the empty ones
				// are marked.
				Assert.Equal(Color.Transparent, AppHost.Find<Label>(objPage).Single(l => l.Text == "*Postcode :").BackgroundColor);
				// A refused save writes neither the address nor its survey attributes.
				Assert.Empty(LifespanDatabaseAccess<EntityAddress>.Create().GetAll());
				Assert.Empty(LifespanDatabaseAccess<EntityPropertyAttribute>.Create().GetAll());
			}
		}

		// Match a property to a Government UPRN.
		[Fact]
		public async Task MatchingToAGovernmentUPRN_CopiesTheChosenAddressOntoTheLockedProperty()
		{
			using (var objHost = new AppHost())
			{
				int[] aIds = await SignInWithProperties(objHost, Property("P1", "12 Church St", "CF10 1AA"));
				// The region of a postcode comes from the PCDF data.
				Assert.True(await new Core.Sync.Sync().SyncPCDF());
				Select(objHost, "P1");
				Page objPage = await PropertyDetails(objHost, "Match Selected Property to Government UPRN");

				ButtonOf(objPage, "Find Matches").SendClicked();
				ListView lvResults = AppHost.Find<ListView>(objPage).Single();
				// Results arrive after the click returns, so the test waits until the list has any
				// item.
				await AppHost.Until(() => ((IEnumerable)lvResults.ItemsSource).Cast<Core.Sync.Address>().Any());
				lvResults.SelectedItem = ((IEnumerable)lvResults.ItemsSource).Cast<Core.Sync.Address>().Single(a => a.UPRN == "200000000001");
				// "Yes" answers the confirmation that the Save raises.
				objHost.Answer("Yes");
				ButtonOf(objPage, "Save").SendClicked();
				await AppHost.Until(() => Navigation(objHost).CurrentPage is MainPage);

				EntityAddress objSaved = LifespanDatabaseAccess<EntityAddress>.Create().Get(aIds[0]);
				// The local UPRN is kept, the chosen UPRN goes into GovernmentUPRN, and the chosen
				// address replaces the entered one: "12 Church St" becomes "12 Church Street", and
				// Address3 becomes "Cardiff".
				Assert.Equal(("P1", "200000000001", "12 Church Street", "Cardiff"), (objSaved.UPRN, objSaved.GovernmentUPRN, objSaved.Address1, objSaved.Address3));
				Assert.True(objSaved.IsLocked);
			}
		}

		// Error path: no region for the postcode.
		[Fact]
		public async Task FindingMatchesWithNoRegionForThePostcode_ShowsTheReasonOnThePage()
		{
			using (var objHost = new AppHost())
			{
				// No PCDF sync is run here, so the postcode CF10 1AA has no region.
				await SignInWithProperties(objHost, Property("P1", "12 Church St", "CF10 1AA"));
				Select(objHost, "P1");
				Page objPage = await PropertyDetails(objHost, "Match Selected Property to Government UPRN");

				ButtonOf(objPage, "Find Matches").SendClicked();

				await AppHost.Until(() => AppHost.Find<Label>(objPage).Any(l => l.IsVisible && l.Text == "Cannot determine region from postcode"));
				// With no matches found, Save stays disabled.
				Assert.False(ButtonOf(objPage, "Save").IsEnabled);
			}
		}

		// Delete a property.
		[Fact]
		public async Task DeletingTheSelectedProperty_RemovesItWithItsModuleDataAndFiles()
		{
			using (var objHost = new AppHost())
			{
				int[] aIds = await SignInWithProperties(objHost, Property("P1", "12 Church Street", "CF10 1AA"), Property("P2", "3 Mill Lane", "BS1 4DJ"));
				// A real file in the host folder lets the test prove that the delete removes files
				// from disk.
				string strPhoto = Path.Combine(objHost.Folder, "P1.jpg");
				File.WriteAllBytes(strPhoto, new byte[] { 1 });
				// P2 gets one attribute of its own, which must survive the delete of P1.
				LifespanDatabaseAccess<EntityPropertyAttribute>.Create().Insert(new EntityPropertyAttribute { PropertyId = aIds[0], Value = "Fair" });
				LifespanDatabaseAccess<EntityPropertyAttribute>.Create().Insert(new EntityPropertyAttribute { PropertyId = aIds[1], Value = "Good" });
				LifespanDatabaseAccess<EntityAttachment>.Create().Insert(new EntityAttachment { PropertyId = aIds[0], FileName = strPhoto });
				LifespanDatabaseAccess<EntityAppointment>.Create().Insert(new EntityAppointment { PropertyId = aIds[0], AppointmentDate = DateTime.Today, AmPm = "AM", AmPmNumber = 1 });
				LifespanDatabaseAccess<EntityHHSRS>.Create().Insert(new EntityHHSRS { PropertyId = aIds[0] });
				Select(objHost, "P1");

				// "Yes" confirms the delete; the action pushes no page.
				await PropertyDetails(objHost, "Delete the Selected Property", "Yes");

				Assert.Equal(new[] { "P2" }, Listed(objHost));
				Assert.False(File.Exists(strPhoto));
				// Only P1's rows go, so P2's "Good" attribute remains.
				Assert.Equal(new[] { "Good" }, LifespanDatabaseAccess<EntityPropertyAttribute>.Create().GetAll().Select(a => a.Value));
				Assert.Empty(LifespanDatabaseAccess<EntityAttachment>.Create().GetAll());
				Assert.Empty(LifespanDatabaseAccess<EntityAppointment>.Create().GetAll());
				Assert.Empty(LifespanDatabaseAccess<EntityHHSRS>.Create().GetAll());
			}
		}

		// Delete modules from a property.
		[Fact]
		public async Task DeletingChosenModules_RemovesThoseAndKeepsTheRest()
		{
			using (var objHost = new AppHost())
			{
				int[] aIds = await SignInWithProperties(objHost, Property("P1", "12 Church Street", "CF10 1AA"));
				string strPhoto = Path.Combine(objHost.Folder, "P1.jpg");
				File.WriteAllBytes(strPhoto, new byte[] { 1 });
				LifespanDatabaseAccess<EntityPropertyAttribute>.Create().Insert(new EntityPropertyAttribute { PropertyId = aIds[0], Value = "Fair" });
				LifespanDatabaseAccess<EntityAttachment>.Create().Insert(new EntityAttachment { PropertyId = aIds[0], FileName = strPhoto });
				Select(objHost, "P1");
				Page objPage = await PropertyDetails(objHost, "Delete Modules from the Selected Property");

				// Only the attribute survey switch is turned on, so the other modules must stay.
				Beside<Switch>(objPage, "Attribute Survey :").IsToggled = true;
				objHost.Answer("Yes");
				ButtonOf(objPage, "Delete").SendClicked();

				Assert.IsType<MainPage>(Navigation(objHost).CurrentPage);
				Assert.Empty(LifespanDatabaseAccess<EntityPropertyAttribute>.Create().GetAll());
				// The attachment row and its file both survive, since attachments were not chosen.
				Assert.Single(LifespanDatabaseAccess<EntityAttachment>.Create().GetAll());
				Assert.True(File.Exists(strPhoto));
			}
		}

		// The occupancy assessment goes only with the energy module.
		[Fact]
		public async Task DeletingAnotherModule_KeepsTheOccupancyAssessment()
		{
			using (var objHost = new AppHost())
			{
				int[] aIds = await SignInWithProperties(objHost, Property("P1", "12 Church Street", "CF10 1AA"));
				LifespanDatabaseAccess<EntityHHSRS>.Create().Insert(new EntityHHSRS { PropertyId = aIds[0] });
				// This occupancy row links to the property through PropertyCode, not PropertyId.
				LifespanDatabaseAccess<EntityOAData_992>.Create().Insert(new EntityOAData_992 { PropertyCode = aIds[0] });
				Select(objHost, "P1");
				Page objPage = await PropertyDetails(objHost, "Delete Modules from the Selected Property");

				// Only HHSRS is chosen, not the energy module.
				Beside<Switch>(objPage, "HHSRS :").IsToggled = true;
				objHost.Answer("Yes");
				ButtonOf(objPage, "Delete").SendClicked();

				Assert.Empty(LifespanDatabaseAccess<EntityHHSRS>.Create().GetAll());
				// The occupancy row stays because the energy module was not deleted.
				Assert.Single(LifespanDatabaseAccess<EntityOAData_992>.Create().GetAll());
			}
		}

		// Copy modules to other properties.
		[Fact]
		public async Task CopyingTheAttributeSurvey_CopiesTheCloneableAttributesToTheChosenPropertyOnly()
		{
			using (var objHost = new AppHost())
			{
				int[] aIds = await SignInWithProperties(objHost, Property("P1", "12 Church Street", "CF10 1AA"), Property("P2", "14 Church Street", "CF10 1AA"), Property("P3", "3 Mill Lane", "BS1 4DJ"));
				Assert.True(await new Core.Sync.Sync().SyncCoreData());
				// The attribute's Id comes from the synced core data, so the sync above must run
				// first.
				int intKitchen = LifespanDatabaseAccess<EntityLookupAttribute>.Create().Find(a => a.Name == "Kitchen Condition").Single().Id;
				LifespanDatabaseAccess<EntityPropertyAttribute>.Create().Insert(new EntityPropertyAttribute { PropertyId = aIds[0], AttributeId = intKitchen, Value = "Poor" });
				Select(objHost, "P1");
				Page objPage = await PropertyDetails(objHost, "Copy Modules from the Selected Property");

				// Picks the module to copy; the next line marks P2 as the only target in the
				// page's list.
				Beside<Switch>(objPage, "Attributes :").IsToggled = true;
				((IEnumerable)AppHost.Find<ListView>(objPage).Single().ItemsSource).Cast<ViewModels.AddressCellData>().Single(a => a.UPRN == "P2").Selected = true;
				objHost.Answer("Yes");
				// "Yes" answers the copy confirmation raised by this Save.
				ButtonOf(objPage, "Save").SendClicked();

				Assert.IsType<MainPage>(Navigation(objHost).CurrentPage);
				int intTarget = aIds[1], intOther = aIds[2];
				// P2 gets the same value for the same attribute.
				Assert.Equal("Poor", LifespanDatabaseAccess<EntityPropertyAttribute>.Create().Find(a => a.PropertyId == intTarget && a.AttributeId == intKitchen).Single().Value);
				int intClonedFrom = LifespanDatabaseAccess<EntityLookupAttribute>.Create().Find(a => a.Name == "Cloned From").Single().Id;
				// A "Cloned From" attribute on the target records the source UPRN, P1.
				Assert.Equal("P1", LifespanDatabaseAccess<EntityPropertyAttribute>.Create().Find(a => a.PropertyId == intTarget && a.AttributeId == intClonedFrom).Single().Value);
				// P3 was not marked, so it gets no attributes at all.
				Assert.Empty(LifespanDatabaseAccess<EntityPropertyAttribute>.Create().Find(a => a.PropertyId == intOther));
				int intLocationId = LifespanDatabaseAccess<EntityPropertyLocation>.Create().Find(l => l.Property_Id == intTarget).Single().Location_Id;
				// The copy also links the target to a location named "Cloned".
				Assert.Equal("Cloned", LifespanDatabaseAccess<EntityLocation>.Create().Get(intLocationId).Name);
			}
		}

		// Error path: no property chosen.
		[Fact]
		public async Task CopyingWithNoPropertyChosen_IsRefusedAndNothingIsCopied()
		{
			using (var objHost = new AppHost())
			{
				int[] aIds = await SignInWithProperties(objHost, Property("P1", "12 Church Street", "CF10 1AA"), Property("P2", "14 Church Street", "CF10 1AA"));
				LifespanDatabaseAccess<EntityHHSRS>.Create().Insert(new EntityHHSRS { PropertyId = aIds[0] });
				Select(objHost, "P1");
				Page objPage = await PropertyDetails(objHost, "Copy Modules from the Selected Property");

				Beside<Switch>(objPage, "HHSRS :").IsToggled = true;
				// The module is chosen, but no property is marked in the list.
				ButtonOf(objPage, "Save").SendClicked();

				Assert.Same(objPage, Navigation(objHost).CurrentPage);
				Assert.Equal("You MUST Select at Least One Property Address Before Proceeding.", objHost.Alerts.Last().Message);
				// The source's HHSRS row is untouched and no copy is made.
				Assert.Single(LifespanDatabaseAccess<EntityHHSRS>.Create().GetAll());
			}
		}

		// A property's appointment.
		[Fact]
		public async Task AnAppointment_IsSavedShownInTheScheduleAndDeleted()
		{
			using (var objHost = new AppHost())
			{
				await SignInWithProperties(objHost, Property("P1", "12 Church Street", "CF10 1AA"), Property("P2", "3 Mill Lane", "BS1 4DJ"));
				Select(objHost, "P1");
				Page objPage = await PropertyDetails(objHost, "Update the Appointment Details");

				// Picks PM for the appointment; the prefix matches how non-current options are
				// offered.
				objHost.Answer(UserInterface.strAction_PrefixNotSelected + "PM");
				ButtonOf(objPage, "(NOT RECORDED)").SendClicked();
				Beside<Entry>(objPage, "*Appointment Number :").Text = "2";
				ButtonOf(objPage, "Save").SendClicked();
				// The schedule is shown through the filter menu, like the address filters.
				Filter(objHost, "Show the Appointments Schedule");

				Address objListed = ((IEnumerable)AppHost.Find<ListView>(Master(objHost)).Single().ItemsSource).Cast<Address>().Single();
				// The scheduled time reads as day name and date, then AM or PM with the number in
				// brackets, e.g. "Mon, 01/01/2024, PM (2)" for today.
				Assert.Equal(DateTime.Today.ToString("ddd, dd/MM/yyyy") + ", PM (2)", objListed.AppointmentTime_Scheduled);
				Select(objHost, "P1");
				// The property is selected again, because the schedule filter rebuilt the list.
				await PropertyDetails(objHost, "Delete the Appointment Details", "Yes");
				Assert.Empty(LifespanDatabaseAccess<EntityAppointment>.Create().GetAll());
			}
		}

		// A property with two appointments is listed once for each.
		[Fact]
		public async Task TheSchedule_ShowsEachAppointmentOfAPropertyInItsOwnRow()
		{
			using (var objHost = new AppHost())
			{
				int[] aIds = await SignInWithProperties(objHost, Property("P1", "12 Church Street", "CF10 1AA"));
				// Tomorrow's appointment is inserted before today's.
				LifespanDatabaseAccess<EntityAppointment>.Create().Insert(new EntityAppointment { PropertyId = aIds[0], AppointmentDate = DateTime.Today.AddDays(1), AmPm = "PM", AmPmNumber = 2 });
				LifespanDatabaseAccess<EntityAppointment>.Create().Insert(new EntityAppointment { PropertyId = aIds[0], AppointmentDate = DateTime.Today, AmPm = "AM", AmPmNumber = 1 });

				Filter(objHost, "Show the Appointments Schedule");

				// The rows come out by date and time, today AM first, even though they were
				// inserted in the other order.
				Assert.Equal(new[] { DateTime.Today.ToString("ddd, dd/MM/yyyy") + ", AM (1)", DateTime.Today.AddDays(1).ToString("ddd, dd/MM/yyyy") + ", PM (2)" },
					((IEnumerable)AppHost.Find<ListView>(Master(objHost)).Single().ItemsSource).Cast<Address>().Select(a => a.AppointmentTime_Scheduled));
			}
		}

		// Navigate to a property.
		[Fact]
		public async Task NavigatingToTheProperty_OpensTheMapsAtItsAddressAndPostcode()
		{
			using (var objHost = new AppHost())
			{
				await SignInWithProperties(objHost, Property("P1", "12 Church Street", "CF10 1AA"));
				Select(objHost, "P1");

				await PropertyDetails(objHost, "Navigation Map (Find Address and Postcode)");

				Assert.Equal("?q=12 Church Street, CF10 1AA", Uri.UnescapeDataString(Phone.OpenedUris.Last().Query));
			}
		}

		// Help and getting started.
		[Fact]
		public async Task HelpAndGettingStarted_OpenTheHelpDocumentAndShowTheGuide()
		{
			using (var objHost = new AppHost())
			{
				await objHost.SignIn("surveyor", "Surveyor#2024");

				((IMenuItemController)Master(objHost).ToolbarItems.Single(t => t.Text == "Help")).Activate();
				((IMenuItemController)Master(objHost).ToolbarItems.Single(t => t.Text == "Getting Started")).Activate();

				// Help is activated before Getting Started, yet the last opened Uri is the help
				// file, so Getting Started opens no Uri.
				string strHelp = Phone.OpenedUris.Last().LocalPath;
				Assert.Equal("Help.pdf", Path.GetFileName(strHelp));
				// The help PDF must exist on disk at the path that was opened.
				Assert.True(File.Exists(strHelp));
				WebView webGuide = AppHost.Find<WebView>(Detail(objHost)).Single();
				Assert.True(webGuide.IsVisible);
				Assert.Contains("C15", ((HtmlWebViewSource)webGuide.Source).Html);
			}
		}

		// The app preferences.
		[Fact]
		public async Task APreferenceChosenInSettings_IsKeptForTheNextStart()
		{
			using (var objHost = new AppHost())
			{
				await objHost.SignIn("surveyor", "Surveyor#2024", true);

				// The answer picks the imprinting option from the Settings menu that the next line
				// opens.
				objHost.Answer("Enable Photo Date and Time Imprinting");
				((IMenuItemController)Master(objHost).ToolbarItems.Single(t => t.Text == "Settings")).Activate();
				// The restart shows the choice is stored rather than held only in memory.
				await objHost.Restart();
				((IMenuItemController)Master(objHost).ToolbarItems.Single(t => t.Text == "Settings")).Activate();

				// After the restart the menu offers the opposite action, Disable.
				Assert.Contains("Disable Photo Date and Time Imprinting", objHost.Alerts.Last().Buttons);
			}
		}

		// Close the app from the settings menu: its activity finishes, as an Android app ends.
		[Fact]
		public async Task CloseThisApp_FinishesTheAppsActivity()
		{
			using (var objHost = new AppHost())
			{
				await objHost.SignIn("surveyor", "Surveyor#2024");

				// The first answer picks the Settings option and the second confirms it.
				objHost.Answer("Close this App", "Yes");
				((IMenuItemController)Master(objHost).ToolbarItems.Single(t => t.Text == "Settings")).Activate();

				Assert.True(Phone.Activity.IsFinishing);
			}
		}

		// Reinitialise the local database.
		[Fact]
		public async Task ReinitialisingTheDatabase_LeavesOnlyTheReferenceData()
		{
			using (var objHost = new AppHost())
			{
				await SignInWithProperties(objHost, Property("P1", "12 Church Street", "CF10 1AA"));
				// The logo is found as the only master image with a gesture recognizer; Single
				// throws if there are more.
				Image imgLogo = AppHost.Find<Image>(Master(objHost)).Single(i => i.GestureRecognizers.Count > 0);

				// "Yes" confirms the reinitialisation started by tapping the logo.
				objHost.Answer("Yes");
				((TapGestureRecognizer)imgLogo.GestureRecognizers.Single()).SendTapped(imgLogo);

				Assert.Equal("The Database has been Successfully INITIALISED", objHost.Alerts.Last().Message);
				// Both the list and the address table are empty after the reset.
				Assert.Empty(Listed(objHost));
				Assert.Empty(LifespanDatabaseAccess<EntityAddress>.Create().GetAll());
				// Reference lookups such as secondary heating remain after the reset.
				Assert.NotEmpty(LifespanDatabaseAccess<EntitySAP_SecondaryHeating>.Create().GetAll());
			}
		}
	}
}
