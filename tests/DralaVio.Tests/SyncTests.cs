using System;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;
using DralaVio.Controls;
using DralaVio.Core;
using DralaVio.Core.Sync.Settings;
using DralaVio.Core.Transfer;
using DralaVio.Pages;
using Xamarin.Forms;
using Xunit;

namespace DralaVio.Tests
{
	// Synchronise with the server (jobs J14-J26): the sync page opened from the main screen's
	// "Synchronise", its tabs and toolbar driven as the user does, on the server stand-in.
	public class SyncTests
	{
		// Signs in and taps "Synchronise"; the sync page is shown as the phone shows a pushed page.
		private static async Task<SyncPage> OpenSync(AppHost objHost)
		{
			await objHost.SignIn("surveyor", "Surveyor#2024");
			Main_Master objMaster = AppHost.Find<Main_Master>(objHost.Page).Single();
			((IMenuItemController)objMaster.ToolbarItems.Single(t => t.Text == "Synchronise")).Activate();
			NavigationPage objNavigation = (NavigationPage)objHost.Page;
			await Until(() => objNavigation.CurrentPage is SyncPage);
			((IPageController)objNavigation.CurrentPage).SendAppearing();
			return (SyncPage)objNavigation.CurrentPage;
		}

		// Picks a download option from the Download tab's list; the page it opens is shown.
		private static Page Choose(SyncPage objSync, string strOption)
		{
			SyncPage_Download objDownload = objSync.Children.OfType<SyncPage_Download>().Single();
			Picker objPicker = AppHost.Find<Picker>(objDownload.Master).Single();
			objPicker.SelectedIndex = objPicker.Items.IndexOf(strOption);
			((IPageController)objDownload.Detail).SendAppearing();
			return objDownload.Detail;
		}

		private static void Tap(Element objElement, string strText)
		{
			AppHost.Find<Button>(objElement).Single(b => b.Text == strText).SendClicked();
		}

		private static void Activate(Page objPage, string strText)
		{
			((IMenuItemController)objPage.ToolbarItems.Single(t => t.Text == strText)).Activate();
		}

		// Taps the rows of a page's multi-select list that match, as they show on the screen.
		private static void TapRows<T>(Element objPage, Func<T, bool> fnWhich)
		{
			ListView objList = AppHost.Find<ListView>(objPage).Single();
			foreach (Cell objRow in ((ITemplatedItemsView<Cell>)objList).TemplatedItems.ToList())
			{
				var objItem = (WrappedSelection<T>)objRow.BindingContext;
				if (fnWhich(objItem.Item))
				{
					objList.SelectedItem = objItem;
				}
			}
		}

		// Waits for the busy indicator on a page to stop.
		private static Task UntilIdle(Element objElement)
		{
			return Until(() => !AppHost.Find<ActivityIndicator>(objElement).Single().IsRunning);
		}

		private static async Task Until(Func<bool> fnDone)
		{
			for (int intWait = 0; !fnDone() && intWait < 600; intWait++)
			{
				await Task.Delay(50);
			}
			Assert.True(fnDone(), "Timed out");
		}

		// What the server holds, read as the app reads it.
		private static Task<T> OnServer<T>(string strPath)
		{
			string strToken = RestService.CreateToken(Config.Active.ApiKey, User.LoggedInUser.Username);
			return new RestService(User.LoggedInUser.Username, User.LoggedInUser.PasswordHash)
				.Get<T>(RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, strPath, "?t=" + strToken));
		}

		private static int Count(string strTable)
		{
			return LifespanSimpleDatabaseAccess.Create().ReadValue<int>("SELECT COUNT(*) FROM " + strTable);
		}

		[Fact]
		public async Task DownloadCoreData_FillsTheLookupTablesFromTheServer()
		{
			using (var objHost = new AppHost())
			{
				SyncPage objSync = await OpenSync(objHost);
				Page objCore = Choose(objSync, "Core Lifespan Data");

				Tap(objCore, "Download Core Data");
				await UntilIdle(objCore);

				Assert.Equal("Download complete", AppHost.Find<Label>(objCore).Last().Text);
				Assert.Equal((await OnServer<EntityLookupAttribute[]>("attributes")).Count(a => a.IsMobile), Count("LookupAttribute"));
				Assert.Equal((await OnServer<EntityLookupRate[]>("rates")).Length, Count("LookupRate"));
				Assert.Equal((await OnServer<TransferLookupFRAActionPriority[]>("lookupfraactionpriority")).Length, Count("LookupFRAActionPriorities"));
				Assert.Empty(objHost.Alerts);
			}
		}

		[Fact]
		public async Task DownloadCoreData_CutOffHalfWay_KeepsNothingOfItAndSaysSo()
		{
			using (var objHost = new AppHost())
			{
				SyncPage objSync = await OpenSync(objHost);
				Page objCore = Choose(objSync, "Core Lifespan Data");
				int intAttributes = Count("LookupAttribute");
				string strApiUrl = Environment.GetEnvironmentVariable("DRALAVIO_API_URL");

				// The connection drops once the attributes are in.
				Label objProgress = AppHost.Find<Label>(objCore).Last();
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

				Assert.Equal(intAttributes, Count("LookupAttribute"));
				Assert.Contains(objHost.Alerts, a => a.Title == "Lifespan Core Data");
			}
		}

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
				objHost.Answer("Yes");
				Tap(objSearch, "Download");
				await Until(() => objHost.Alerts.Any(a => a.Title.StartsWith("Download ")));

				Assert.Equal("Download Complete", objHost.Alerts.Last().Title);
				EntityAddress objAddress = LifespanDatabaseAccess<EntityAddress>.Create().Find(a => a.UPRN == "100100000001").Single();
				Assert.Equal("12 Church Street", objAddress.Address1);
				var aAttributes = await OnServer<TransferPropertyAttribute[]>("properties/100100000001/PropertyAttributes");
				Assert.Equal(aAttributes.Length, LifespanDatabaseAccess<EntityPropertyAttribute>.Create().Find(p => p.PropertyId == objAddress.Id).Count);
				Assert.Equal((await OnServer<TransferWork[]>("properties/100100000001/work")).Length, Count("Work"));
				Assert.Single(LifespanDatabaseAccess<EntityPropertyLocation>.Create().Find(l => l.Property_Id == objAddress.Id));
			}
		}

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
				objList.SelectedItem = objList.ItemsSource.Cast<Core.Sync.SurveyList>().Single(l => l.Reference == 2);
				objHost.Answer("Yes");
				Tap(objLists, "Download");
				await Until(() => objHost.Alerts.Any(a => a.Title.StartsWith("Download ")));

				Assert.Equal("Download Complete", objHost.Alerts.Last().Title);
				var aOnList = await OnServer<Core.Sync.Address[]>("surveylists/2");
				Assert.Equal(aOnList.Select(a => a.UPRN).OrderBy(u => u), LifespanDatabaseAccess<EntityAddress>.Create().GetAll().Select(a => a.UPRN).OrderBy(u => u));
			}
		}

		[Fact]
		public async Task DownloadAddressList_StoresEveryAddressOnTheServer()
		{
			using (var objHost = new AppHost())
			{
				SyncPage objSync = await OpenSync(objHost);
				Page objAddressList = Choose(objSync, "Address List");
				objHost.Answer("Yes");
				Tap(objAddressList, "Download Address List");
				await Until(() => objHost.Alerts.Count == 1);
				await UntilIdle(objAddressList);

				var aOnServer = await OnServer<Core.Sync.Address[]>("addresses");
				Assert.Equal(aOnServer.Length, Count("Address"));
				Assert.Empty(objHost.Alerts.Skip(1));
			}
		}

		[Fact]
		public async Task DownloadPCDF_ReplacesTheEnergyProductData()
		{
			using (var objHost = new AppHost())
			{
				new AppProperties().SyncShowPCDF = SyncSettingYesNo.Yes;
				SyncPage objSync = await OpenSync(objHost);
				Page objPCDF = Choose(objSync, "PCDF");

				Tap(objPCDF, "Download PCDF Data");
				await UntilIdle(objPCDF);

				Assert.Equal("PCDF Update Complete", AppHost.Find<Label>(objPCDF).Last().Text);
				var objOnServer = await OnServer<TransferRdSAPPCDF>("pcdf/994");
				Assert.Equal(objOnServer.FuelPrices.Count, Count("PCDF_FuelPrices"));
				Assert.Equal(objOnServer.PCDFVersion, LifespanDatabaseAccess<EntityPCDF_Version>.Create().GetAll().Single().PCDFVersion);
			}
		}
	}
}
