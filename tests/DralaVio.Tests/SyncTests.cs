using System;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;
using DralaVio.Core;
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
				Assert.Equal((await OnServer<EntityLookupAttribute[]>("attributes")).Length, Count("LookupAttribute"));
				Assert.Equal((await OnServer<EntityLookupRate[]>("rates")).Length, Count("LookupRate"));
				Assert.Equal((await OnServer<TransferLookupFRAActionPriority[]>("lookupfraactionpriority")).Length, Count("LookupFRAActionPriorities"));
				Assert.Empty(objHost.Alerts);
			}
		}

		[Fact]
		public async Task DownloadCoreData_ThatFails_KeepsTheTablesAsTheyWereAndSaysSo()
		{
			using (var objHost = new AppHost())
			{
				SyncPage objSync = await OpenSync(objHost);
				Page objCore = Choose(objSync, "Core Lifespan Data");
				Tap(objCore, "Download Core Data");
				await UntilIdle(objCore);
				int intValues = Count("LookupValue");

				string strApiUrl = Environment.GetEnvironmentVariable("DRALAVIO_API_URL");
				Environment.SetEnvironmentVariable("DRALAVIO_API_URL", "http://127.0.0.1:9/api/uat");
				try
				{
					Tap(objCore, "Download Core Data");
					await UntilIdle(objCore);
				}
				finally
				{
					Environment.SetEnvironmentVariable("DRALAVIO_API_URL", strApiUrl);
				}

				Assert.Equal(intValues, Count("LookupValue"));
				Assert.Equal("Lifespan Core Data", objHost.Alerts.Single().Title);
			}
		}
	}
}
