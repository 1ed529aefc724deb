/*
 * Drives the sync features end to end through the app's own pages, which AppHost holds. It checks
 * each result against the local database and against what the server returns through the same REST
 * service the app uses. The helpers open the sync page from the main screen's toolbar, pick
 * Download options by their text, and tap buttons and toolbar items by their labels. They then
 * wait on busy indicators or alert counts with AppHost.Until. Replies to prompts are given with
 * objHost.Answer before the action that raises the prompts. objHost.Alerts lists prompts and
 * messages in order, so a test counts entries to know that a flow has finished.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;
using DralaVio.Controls;
using DralaVio.Core;
using DralaVio.Core.Dependency;
using DralaVio.Core.Modules;
using DralaVio.Core.Sync.Diagnostics;
using DralaVio.Core.Sync.Settings;
using DralaVio.Core.Transfer;
using DralaVio.Droid.Services;
using DralaVio.Pages;
using SkiaSharp;
using Xamarin.Forms;
using Xunit;

namespace DralaVio.Tests
{
	// Synchronise with the server: the sync page opened from the main screen's
	// "Synchronise", its tabs and toolbar driven as the user does, on the server stand-in.
	public class SyncTests
	{
		// Signs in (unless done) and taps "Synchronise"; the sync page is shown as the phone shows a pushed page.
		internal static async Task<SyncPage> OpenSync(AppHost objHost)
		{
			// Signs in only when the host still shows the login page; otherwise the main screen is
			// taken to be showing already.
			if (objHost.Page is UnifiedLoginPage)
			{
				await objHost.SignIn("surveyor", "Surveyor#2024");
			}
			// Single throws unless exactly one Main_Master is found, so this helper must start
			// from the main screen.
			Main_Master objMaster = AppHost.Find<Main_Master>(objHost.Page).Single();
			((IMenuItemController)objMaster.ToolbarItems.Single(t => t.Text == "Synchronise")).Activate();
			NavigationPage objNavigation = (NavigationPage)objHost.Page;
			// The push onto the navigation stack is not done at once, so the helper polls until
			// the sync page is on top.
			await AppHost.Until(() => objNavigation.CurrentPage is SyncPage);
			return (SyncPage)objNavigation.CurrentPage;
		}

		// Picks a download option from the Download tab's list; the page it opens is shown.
		private static Page Choose(SyncPage objSync, string strOption)
		{
			// The Download tab holds a picker in its Master, and the page for the chosen option is
			// read from its Detail.
			SyncPage_Download objDownload = objSync.Children.OfType<SyncPage_Download>().Single();
			Picker objPicker = AppHost.Find<Picker>(objDownload.Master).Single();
			// IndexOf gives -1 for text that is not in the list, which leaves no option chosen.
			objPicker.SelectedIndex = objPicker.Items.IndexOf(strOption);
			return objDownload.Detail;
		}

		private static void Tap(Element objElement, string strText)
		{
			// Single with a predicate throws unless exactly one button has that text, so a missing
			// or repeated label fails the test.
			AppHost.Find<Button>(objElement).Single(b => b.Text == strText).SendClicked();
		}

		private static void Activate(Page objPage, string strText)
		{
			((IMenuItemController)objPage.ToolbarItems.Single(t => t.Text == strText)).Activate();
		}

		// Shows a tab of the sync page.
		internal static T Show<T>(SyncPage objSync) where T : Page
		{
			T objTab = objSync.Children.OfType<T>().Single();
			// Setting CurrentPage switches tabs as a tap on the tab would.
			objSync.CurrentPage = objTab;
			return objTab;
		}

		// The rows of a page's list as the screen shows them.
		internal static Cell[] Rows(Element objPage)
		{
			ListView objList = AppHost.Find<ListView>(objPage).Single();
			// TemplatedItems builds a cell for each item from the list's template, so the bindings
			// exist afterwards. Rows is also called with its result unused, only to make a list
			// build its cells.
			return ((ITemplatedItemsView<Cell>)objList).TemplatedItems.ToArray();
		}

		// Taps the rows of a page's multi-select list that match.
		private static void TapRows<T>(Element objPage, Func<T, bool> fnWhich)
		{
			ListView objList = AppHost.Find<ListView>(objPage).Single();
			foreach (Cell objRow in Rows(objPage))
			{
				// Each row is bound to a WrappedSelection around the item, so the cast fails if
				// the list holds anything else.
				var objItem = (WrappedSelection<T>)objRow.BindingContext;
				if (fnWhich(objItem.Item))
				{
					// Assigns SelectedItem once for each matching row, as a tap on each row would.
					objList.SelectedItem = objItem;
				}
			}
		}

		// Waits for the busy indicator on a page to stop.
		private static Task UntilIdle(Element objElement)
		{
			// Single throws unless the element holds exactly one ActivityIndicator.
			return AppHost.Until(() => !AppHost.Find<ActivityIndicator>(objElement).Single().IsRunning);
		}

		// What the server holds, read as the app reads it.
		private static Task<T> OnServer<T>(string strPath)
		{
			// Needs a signed-in user, because both the token and the REST credentials come from
			// User.LoggedInUser. The token goes in the query string as t.
			string strToken = RestService.CreateToken(Config.Active.ApiKey, User.LoggedInUser.Username);
			return new RestService(User.LoggedInUser.Username, User.LoggedInUser.PasswordHash)
				.Get<T>(RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, strPath, "?t=" + strToken));
		}

		// A property brought onto the device from the server, as a search and download does.
		private static async Task<EntityAddress> Downloaded(string strUPRN)
		{
			// The search result is passed straight into DownloadAddresses. The Single on the next
			// line then requires exactly one local address with that UPRN.
			await new Core.Sync.Sync().DownloadAddresses(await new Core.Sync.Sync().Search(strUPRN));
			return LifespanDatabaseAccess<EntityAddress>.Create().Find(a => a.UPRN == strUPRN).Single();
		}

		private static int Count(string strTable)
		{
			// Counts the rows of a table by name with a raw query.
			return LifespanSimpleDatabaseAccess.Create().ReadValue<int>("SELECT COUNT(*) FROM " + strTable);
		}

		// Download the core data.
		[Fact]
		public async Task DownloadCoreData_FillsTheLookupTablesFromTheServer()
		{
			using (var objHost = new AppHost())
			{
				SyncPage objSync = await OpenSync(objHost);
				Page objCore = Choose(objSync, "Core Lifespan Data");

				Tap(objCore, "Download Core Data");
				await UntilIdle(objCore);

				// The last label on the core data page holds the progress text.
				Assert.Equal("Download complete", AppHost.Find<Label>(objCore).Last().Text);
				// Only attributes flagged IsMobile are kept on the device, so the local count is
				// compared with those alone.
				Assert.Equal((await OnServer<EntityLookupAttribute[]>("attributes")).Count(a => a.IsMobile), Count("LookupAttribute"));
				Assert.Equal((await OnServer<EntityLookupRate[]>("rates")).Length, Count("LookupRate"));
				Assert.Equal((await OnServer<TransferLookupFRAActionPriority[]>("lookupfraactionpriority")).Length, Count("LookupFRAActionPriorities"));
				Assert.Empty(objHost.Alerts);
			}
		}

		// Error path: the connection drops half way.
		[Fact]
		public async Task DownloadCoreData_CutOffHalfWay_KeepsNothingOfItAndSaysSo()
		{
			using (var objHost = new AppHost())
			{
				SyncPage objSync = await OpenSync(objHost);
				Page objCore = Choose(objSync, "Core Lifespan Data");
				// The count is taken before the download, so the check afterwards can show that
				// the table is as it was.
				int intAttributes = Count("LookupAttribute");
				// The API address variable is saved here so the finally block puts it back whether
				// or not the wait fails.
				string strApiUrl = Environment.GetEnvironmentVariable("DRALAVIO_API_URL");

				// The connection drops once the attributes are in.
				Label objProgress = AppHost.Find<Label>(objCore).Last();
				// The handler runs on every property change of the label. It switches the API
				// address only when the text reports that the attributes are done, so the steps
				// after them fail.
				objProgress.PropertyChanged += (s, e) =>
				{
					if (objProgress.Text == "Attribute download complete.")
					{
						Environment.SetEnvironmentVariable("DRALAVIO_API_URL", "http://127.0.0.1:9/api/uat");
					}
				};
				try
				{
					Tap(objCore, "Download Core Data");
					await UntilIdle(objCore);
				}
				finally
				{
					Environment.SetEnvironmentVariable("DRALAVIO_API_URL", strApiUrl);
				}

				// An unchanged attribute count shows that the attributes already fetched were not
				// kept.
				Assert.Equal(intAttributes, Count("LookupAttribute"));
				Assert.Contains(objHost.Alerts, a => a.Title == "Lifespan Core Data");
			}
		}

		// Search the server and download.
		[Fact]
		public async Task SearchAndDownload_StoresTheChosenPropertiesWithTheirModuleData()
		{
			using (var objHost = new AppHost())
			{
				SyncPage objSync = await OpenSync(objHost);
				Page objSearch = Choose(objSync, "Search");
				AppHost.Find<Entry>(objSearch).Single().Text = "Church Street";
				Tap(objSearch, "Search");
				await UntilIdle(objSearch);

				TapRows<Core.Sync.Address>(objSearch, a => a.UPRN == "100100000001");
				// The "Yes" answers the confirmation prompt that the Download tap raises.
				objHost.Answer("Yes");
				Tap(objSearch, "Download");
				// Waits for any alert titled "Download …", which covers success and failure alike;
				// the next line then checks which one came.
				await AppHost.Until(() => objHost.Alerts.Any(a => a.Title.StartsWith("Download ")));

				Assert.Equal("Download Complete", objHost.Alerts.Last().Title);
				EntityAddress objAddress = LifespanDatabaseAccess<EntityAddress>.Create().Find(a => a.UPRN == "100100000001").Single();
				Assert.Equal("12 Church Street", objAddress.Address1);
				var aAttributes = await OnServer<TransferPropertyAttribute[]>("properties/100100000001/PropertyAttributes");
				// The property's attribute rows are matched to the local address through its Id,
				// not its UPRN.
				Assert.Equal(aAttributes.Length, LifespanDatabaseAccess<EntityPropertyAttribute>.Create().Find(p => p.PropertyId == objAddress.Id).Count);
				// The whole Work table is compared with this property's work on the server.
				Assert.Equal((await OnServer<TransferWork[]>("properties/100100000001/work")).Length, Count("Work"));
				Assert.Single(LifespanDatabaseAccess<EntityPropertyLocation>.Create().Find(l => l.Property_Id == objAddress.Id));
			}
		}

		// Download a survey list.
		[Fact]
		public async Task DownloadSurveyList_StoresEveryPropertyOnTheList()
		{
			using (var objHost = new AppHost())
			{
				SyncPage objSync = await OpenSync(objHost);
				Page objLists = Choose(objSync, "Survey Lists");
				Tap(objLists, "Refresh Survey Lists");
				await UntilIdle(objLists);

				ListView objList = AppHost.Find<ListView>(objLists).Single();
				// The survey list with Reference 2 is selected from the ItemsSource directly
				// rather than through its cells.
				objList.SelectedItem = objList.ItemsSource.Cast<Core.Sync.SurveyList>().Single(l => l.Reference == 2);
				objHost.Answer("Yes");
				Tap(objLists, "Download");
				await AppHost.Until(() => objHost.Alerts.Any(a => a.Title.StartsWith("Download ")));

				Assert.Equal("Download Complete", objHost.Alerts.Last().Title);
				var aOnList = await OnServer<Core.Sync.Address[]>("surveylists/2");
				// Both UPRN lists are sorted, so download order does not matter. The whole local
				// Address table must equal the list.
				Assert.Equal(aOnList.Select(a => a.UPRN).OrderBy(u => u), LifespanDatabaseAccess<EntityAddress>.Create().GetAll().Select(a => a.UPRN).OrderBy(u => u));
			}
		}

		// Download the address list.
		[Fact]
		public async Task DownloadAddressList_StoresEveryAddressOnTheServer()
		{
			using (var objHost = new AppHost())
			{
				SyncPage objSync = await OpenSync(objHost);
				Page objAddressList = Choose(objSync, "Address List");
				objHost.Answer("Yes");
				Tap(objAddressList, "Download Address List");
				// The first alert entry is the confirmation prompt, so the test then waits for the
				// busy indicator to stop.
				await AppHost.Until(() => objHost.Alerts.Count == 1);
				await UntilIdle(objAddressList);

				var aOnServer = await OnServer<Core.Sync.Address[]>("addresses");
				Assert.Equal(aOnServer.Length, Count("Address"));
				// No entry after the prompt means the download raised no error alert.
				Assert.Empty(objHost.Alerts.Skip(1));
			}
		}

		// Download the PCDF data.
		[Fact]
		public async Task DownloadPCDF_ReplacesTheEnergyProductData()
		{
			using (var objHost = new AppHost())
			{
				// Set before the sync page opens, so the page is built with this setting already
				// stored.
				new AppProperties().SyncShowPCDF = SyncSettingYesNo.Yes;
				SyncPage objSync = await OpenSync(objHost);
				Page objPCDF = Choose(objSync, "PCDF");

				Tap(objPCDF, "Download PCDF Data");
				await UntilIdle(objPCDF);

				Assert.Equal("PCDF Update Complete", AppHost.Find<Label>(objPCDF).Last().Text);
				var objOnServer = await OnServer<TransferRdSAPPCDF>("pcdf/994");
				// The fuel price rows and the single version row must match what the server
				// returns.
				Assert.Equal(objOnServer.FuelPrices.Count, Count("PCDF_FuelPrices"));
				Assert.Equal(objOnServer.PCDFVersion, LifespanDatabaseAccess<EntityPCDF_Version>.Create().GetAll().Single().PCDFVersion);
			}
		}

		// Upload the changed surveys.
		[Fact]
		public async Task Upload_SendsTheChangedSurveysWithTheirPhotosAndClearsTheChanges()
		{
			using (var objHost = new AppHost())
			{
				await objHost.SignIn("surveyor", "Surveyor#2024");
				EntityAddress objAddress = await Downloaded("100100000002");
				var objAttributes = LifespanDatabaseAccess<EntityPropertyAttribute>.Create();
				// Changing a value and stamping ModifiedOn marks the attribute as changed; after
				// the upload the test expects ModifiedOn to be cleared.
				EntityPropertyAttribute objValue = objAttributes.Find(p => p.PropertyId == objAddress.Id).First();
				objValue.Value = "Timber Single Glazed";
				objValue.ModifiedOn = DateTime.Now;
				objAttributes.Update(objValue);
				// The photo is written into the attachment folder, which is created if missing,
				// and is then linked to the address by an attachment record.
				string strPhoto = Path.Combine(Directory.CreateDirectory(AttachmentObj.GetAttachmentPath()).FullName, "front.jpg");
				using (var objBitmap = new SKBitmap(8, 8))
				using (FileStream objFile = File.Create(strPhoto))
				{
					objBitmap.Encode(objFile, SKEncodedImageFormat.Jpeg, 90);
				}
				var objPhoto = new Attachment(new Core.Address(objAddress.Id));
				objPhoto.InitData().FileName = strPhoto;
				objPhoto.SaveData();

				SyncPage objSync = await OpenSync(objHost);
				SyncPage_Upload objUpload = Show<SyncPage_Upload>(objSync);
				Rows(objUpload);
				// Turning on the first switch in the Upload tab's Master selects the changes, and
				// the Detail web view then lists the property's UPRN.
				AppHost.Find<Switch>(objUpload.Master).First().IsToggled = true;
				Assert.Contains("100100000002", ((HtmlWebViewSource)AppHost.Find<WebView>(objUpload.Detail).Single().Source).Html);
				objHost.Answer("Yes");
				Tap(objUpload, "Upload");
				await AppHost.Until(() => objHost.Alerts.Any(a => a.Title.StartsWith("Upload ")));

				Assert.Equal("Upload Complete", objHost.Alerts.Last().Title);
				Assert.Contains(await OnServer<TransferPropertyAttribute[]>("properties/100100000002/PropertyAttributes"), a => a.Value == "Timber Single Glazed");
				Assert.Contains(await OnServer<TransferAttachment[]>("properties/100100000002/photographs"), a => a.FileName == "front.jpg");
				// A null ModifiedOn after the upload shows that the change was marked as sent.
				Assert.Null(objAttributes.Get(objValue.Id).ModifiedOn);
				Assert.Empty(Core.ModifiedAddresses.FindChanges().Addresses);
				// The photo comes back as it was sent.
				byte[] aSent = File.ReadAllBytes(strPhoto);
				// The local photo is deleted before the download again, so a file found at the
				// same path with the same bytes must have come from the server.
				File.Delete(strPhoto);
				await Downloaded("100100000002");
				Assert.Equal(aSent, File.ReadAllBytes(strPhoto));
			}
		}

		// Error path: the server refuses the upload.
		[Fact]
		public async Task Upload_ThatTheServerRefuses_SaysSoAndKeepsTheChanges()
		{
			using (var objHost = new AppHost())
			{
				await objHost.SignIn("surveyor", "Surveyor#2024");
				// Core data is synced first, so the upload runs with lookup data in place.
				await new Core.Sync.Sync().SyncCoreData();
				// A property made on this device under a UPRN the server holds for another.
				LifespanDatabaseAccess<EntityAddress>.Create().Insert(new EntityAddress { UPRN = "100100000005", Address1 = "1 New Street", Postcode = "CF10 1AA", ModifiedOn = DateTime.Now });

				SyncPage objSync = await OpenSync(objHost);
				SyncPage_Upload objUpload = Show<SyncPage_Upload>(objSync);
				Rows(objUpload);
				AppHost.Find<Switch>(objUpload.Master).First().IsToggled = true;
				objHost.Answer("Yes");
				Tap(objUpload, "Upload");
				await AppHost.Until(() => objHost.Alerts.Any(a => a.Title.StartsWith("Upload ")));

				Assert.Equal("An error occurred during the upload that caused the it to stop.", objHost.Alerts.Last().Message);
				// The server's record under that UPRN must not take the device's address.
				Assert.NotEqual("1 New Street", (await OnServer<EntityAddress>("properties/100100000005")).Address1);
				// The refused change stays queued as the only changed address.
				Assert.Equal("100100000005", Core.ModifiedAddresses.FindChanges().Addresses.Single().UPRN);
			}
		}

		// Force re-upload.
		[Fact]
		public async Task ForceUpload_MarksTheChosenModulesOfTheChosenPropertiesAsChanged()
		{
			using (var objHost = new AppHost())
			{
				await objHost.SignIn("surveyor", "Surveyor#2024");
				EntityAddress objAddress = await Downloaded("100100000001");
				// A freshly downloaded property has no changes, so any change found later comes
				// from the force upload.
				Assert.Empty(Core.ModifiedAddresses.FindChanges().Addresses);

				SyncPage objSync = await OpenSync(objHost);
				// The force tab is enabled from the toolbar before it is shown.
				Activate(objSync, "Enable Force Upload");
				SyncPage_Force objForce = Show<SyncPage_Force>(objSync);
				Rows(objForce.Master);
				// The first switch in the Master picks a property, and the first switch in the
				// Detail picks a module.
				AppHost.Find<Switch>(objForce.Master).First().IsToggled = true;
				AppHost.Find<Switch>(objForce.Detail).First().IsToggled = true;
				Tap(objForce, "Update");
				await AppHost.Until(() => objHost.Alerts.Any());

				Assert.Equal("Complete", objHost.Alerts.Single().Title);
				// Every attribute row of the property must now carry a ModifiedOn value.
				Assert.All(LifespanDatabaseAccess<EntityPropertyAttribute>.Create().Find(p => p.PropertyId == objAddress.Id), p => Assert.NotNull(p.ModifiedOn));
				Assert.Equal("100100000001", Core.ModifiedAddresses.FindChanges().Addresses.Single().UPRN);
				// The Upload tab, built with the sync page, checks again for changes as it is shown.
				Assert.Contains(AppHost.Find<Label>(Show<SyncPage_Upload>(objSync).Master), l => l.Text == "1 changed properties");
			}
		}

		// The sync history.
		[Fact]
		public async Task History_ShowsEachSyncWithItsStepsAndClears()
		{
			using (var objHost = new AppHost())
			{
				await objHost.SignIn("surveyor", "Surveyor#2024");
				// Running the core data sync directly leaves exactly one history entry to select.
				await new Core.Sync.Sync().SyncCoreData();

				SyncPage objSync = await OpenSync(objHost);
				SyncPage_History objHistory = Show<SyncPage_History>(objSync);
				CollectionView objList = AppHost.Find<CollectionView>(objHistory).Single();
				// ItemsSource is grouped: the outer sequence holds one group, and that group holds
				// the one History.
				objList.SelectedItem = ((System.Collections.IEnumerable)objList.ItemsSource).Cast<System.Collections.IEnumerable>().Single().Cast<Core.Sync.History>().Single();

				Assert.Contains(AppHost.Find<Label>(objHistory.Detail), l => l.Text == "Attributes downloaded");
				objHost.Answer("Yes");
				Tap(objHistory, "Clear History");
				// Clearing is awaited by polling the table until it is empty.
				await AppHost.Until(() => Count("SyncHistory") == 0);
				Assert.True(AppHost.Find<Label>(objHistory.Master).Single(l => l.Text == "There is no sync history.").IsVisible);
			}
		}

		// The sync settings.
		[Fact]
		public async Task Settings_AreKeptAsChosen()
		{
			using (var objHost = new AppHost())
			{
				SyncPage objSync = await OpenSync(objHost);
				Activate(objSync, "Settings");
				NavigationPage objNavigation = (NavigationPage)objHost.Page;
				await AppHost.Until(() => objNavigation.CurrentPage is SettingsPage);

				// The pickers are taken in page order, so index 0 to 2 must match the settings
				// checked below.
				Picker[] aPickers = AppHost.Find<Picker>(objNavigation.CurrentPage).ToArray();
				aPickers[0].SelectedItem = "Store Last Completion Date (if available)";
				aPickers[1].SelectedItem = "On every address download";
				aPickers[2].SelectedItem = "Yes";

				// A new AppProperties reads the stored values, which shows that each choice was
				// saved as soon as it was made.
				var objProperties = new AppProperties();
				Assert.Equal(SyncSettingCompletionDates.LastCompletion, objProperties.SyncWorkCompletionDates);
				Assert.Equal(SyncSettingCoreData.Always, objProperties.SyncCoreData);
				Assert.Equal(SyncSettingYesNo.Yes, objProperties.SyncShowPCDF);
			}
		}

		// Back up and restore.
		[Fact]
		public async Task BackupAndRestore_PutsTheBackedUpDatabaseBack()
		{
			using (var objHost = new AppHost())
			{
				SyncPage objSync = await OpenSync(objHost);
				string strDocuments = DependencyService.Get<IFileSystem>().FolderPathDocuments;
				objHost.Answer("Yes");
				Activate(objSync, "Backup Database");
				// Two entries: the confirmation prompt and the backup result.
				await AppHost.Until(() => objHost.Alerts.Count == 2);
				Assert.Equal("Backup Complete", objHost.Alerts[1].Title);

				string strBackup = Directory.GetFiles(strDocuments, "Lifespan_*.bak").Single();
				// Copying the backup under Diagnostic.RestoreFileName gives the restore a file
				// under that name in the documents folder.
				File.Copy(strBackup, Path.Combine(strDocuments, Diagnostic.RestoreFileName));
				// A row added after the backup lets the restore prove itself by removing it.
				LifespanDatabaseAccess<EntityAddress>.Create().Insert(new EntityAddress { UPRN = "T1", Address1 = "After the backup" });
				objHost.Answer("Yes", "Yes");
				Activate(objSync, "Restore From Backup");
				// Three more entries follow: two prompts and the result.
				await AppHost.Until(() => objHost.Alerts.Count == 5);

				Assert.Equal("Your restore completed successfully.", objHost.Alerts[4].Message);
				Assert.Empty(LifespanDatabaseAccess<EntityAddress>.Create().GetAll());
				// The database file is opened directly, so the check does not go through the app's
				// own access classes.
				using (var objRestored = new SQLite.SQLiteConnection(new SQLiteAndroid().GetDatabasePath(DralaVioDatabase.DatabaseName)))
				{
					Assert.Equal(0, objRestored.Table<EntityAddress>().Count());
					Assert.Equal("surveyor", objRestored.Table<EntityUser>().Single().Username);
				}
			}
		}

		// Reset the device data.
		[Fact]
		public async Task ResetData_EmptiesTheDeviceAndKeepsTheUserSignedIn()
		{
			using (var objHost = new AppHost())
			{
				await objHost.SignIn("surveyor", "Surveyor#2024");
				// A downloaded property gives the reset some data to remove.
				await Downloaded("100100000003");

				SyncPage objSync = await OpenSync(objHost);
				objHost.Answer("Yes", "Yes");
				Activate(objSync, "Reset Data");
				// Three entries: two prompts and the result.
				await AppHost.Until(() => objHost.Alerts.Count == 3);

				Assert.Equal("Lifespan Data Reset", objHost.Alerts[2].Title);
				Assert.Equal(0, Count("Address"));
				Assert.Equal("surveyor", User.FromId(User.LoggedInUser.Id).Username);
				// The reset leaves exactly one backup of the data as it was before the reset.
				Assert.Single(Directory.GetFiles(DependencyService.Get<IFileSystem>().FolderPathDocuments, "*_before_data_reset.bak"));
			}
		}

		// Diagnostics.
		[Fact]
		public async Task Diagnostics_SwitchesLoggingAndSendsAndFetchesTheDatabase()
		{
			using (var objHost = new AppHost())
			{
				SyncPage objSync = await OpenSync(objHost);
				// The first answer picks the option from the Diagnostics action sheet.
				objHost.Answer("Enable Logging");
				Activate(objSync, "Diagnostics");
				await AppHost.Until(() => objHost.Alerts.Count == 2);
				Assert.Equal("Logging has successfully been enabled.", objHost.Alerts[1].Message);
				Assert.True(Log.IsEnabled());

				// Each Diagnostics run adds its sheet, prompts and messages to the same alert
				// list, so each wait uses a higher total.
				objHost.Answer("Upload My Database (to Lifespan Support)", "Yes");
				Activate(objSync, "Diagnostics");
				await AppHost.Until(() => objHost.Alerts.Count == 5);
				Assert.Equal("The upload has completed and was successful", objHost.Alerts[4].Message);

				objHost.Answer("Download Database (from Lifespan Support)", "Yes", "Yes", "No");
				Activate(objSync, "Diagnostics");
				await AppHost.Until(() => objHost.Alerts.Count == 9);
				Assert.Equal("Restore Support Version", objHost.Alerts[8].Title);
				// The downloaded database is found under the restore file name in the documents
				// folder.
				Assert.True(File.Exists(Path.Combine(DependencyService.Get<IFileSystem>().FolderPathDocuments, Diagnostic.RestoreFileName)));

				objHost.Answer("Disable Logging", "Yes");
				Activate(objSync, "Diagnostics");
				await AppHost.Until(() => objHost.Alerts.Count == 12);
				Assert.False(Log.IsEnabled());
			}
		}

		// Browse the device folders.
		[Fact]
		public async Task BrowseFolders_ListsTheAppFoldersAndOpensOne()
		{
			using (var objHost = new AppHost())
			{
				SyncPage objSync = await OpenSync(objHost);
				Activate(objSync, "Browse Folders");
				NavigationPage objNavigation = (NavigationPage)objHost.Page;
				await AppHost.Until(() => objNavigation.CurrentPage is DiagnosticsFileBrowser);
				Page objBrowser = objNavigation.CurrentPage;

				Tap(objBrowser, "Private App Folder");
				ListView objList = AppHost.Find<ListView>(objBrowser).Single();
				// Selecting the "databases" row opens that folder in the same browser page.
				objList.SelectedItem = Rows(objBrowser).OfType<TextCell>().Single(c => Path.GetFileName(c.Text) == "databases").BindingContext;

				Assert.Equal("databases", Path.GetFileName(AppHost.Find<Label>(objBrowser).Single().Text));
				// The first row leads back to the parent folder, and the next one is the app's
				// database file.
				Assert.Equal(new[] { "..", DralaVioDatabase.DatabaseName }, Rows(objBrowser).OfType<TextCell>().Select(c => Path.GetFileName(c.Text)).Take(2));
			}
		}
	}
}
