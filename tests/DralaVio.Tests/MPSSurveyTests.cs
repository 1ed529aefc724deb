using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Pages;
using DralaVio.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace DralaVio.Tests
{
	// The multi-part (MPS) survey (job J40), from the selected property's module button.
	public class MPSSurveyTests
	{
		private int mPropertyId;

		// Signs in, fetches the lookups, selects a new property in the main screen's list and taps its
		// module button, answering what that asks.
		private async Task<Page> OpenModule(AppHost objHost, string strModule, params string[] aAnswers)
		{
			await objHost.SignIn("surveyor", "Surveyor#2024");
			Assert.True(await new Core.Sync.Sync().SyncCoreData());
			string strUPRN = "S" + Guid.NewGuid().ToString("N").Substring(0, 10);
			var objAddress = new EntityAddress { UPRN = strUPRN, Address1 = "1 Test Street", Postcode = "CF10 1AA" };
			LifespanDatabaseAccess<EntityAddress>.Create().Insert(objAddress);
			mPropertyId = objAddress.Id;
			NavigationPage objNavigation = (NavigationPage)objHost.Page;
			MainPage objMain = (MainPage)objNavigation.CurrentPage;
			// The list is reloaded as the main screen comes back into view.
			General.AddressListRefresh = true;
			((IPageController)objMain.Master).SendDisappearing();
			((IPageController)objMain.Master).SendAppearing();
			ListView lvAddresses = AppHost.Find<ListView>(objMain.Master).Single();
			lvAddresses.SelectedItem = ((IEnumerable)lvAddresses.ItemsSource).Cast<Address>().Single(a => a.UPRN == strUPRN);
			objHost.Answer(aAnswers);
			AppHost.Find<Button>(objMain.Detail).Single(b => b.Text == strModule).SendClicked();
			for (int intWait = 0; objNavigation.CurrentPage == objMain && intWait < 100; intWait++)
			{
				await Task.Delay(50);
			}
			return objNavigation.CurrentPage;
		}

		// A control the page builds in code.
		private static T Control<T>(Page objPage, string strName)
		{
			return (T)objPage.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objPage);
		}

		// Taps a row of the page's attribute list.
		private static void TapRow<T>(Page objPage, Func<T, bool> fnRow)
		{
			ListView lvAttributes = AppHost.Find<ListView>(objPage).First();
			IList lstGroups = ((IEnumerable)lvAttributes.ItemsSource).Cast<IList>().ToList();
			IList lstGroup = lstGroups.Cast<IList>().First(g => g.Cast<T>().Any(fnRow));
			lvAttributes.NotifyRowTapped(lstGroups.IndexOf(lstGroup), lstGroup.IndexOf(lstGroup.Cast<T>().First(fnRow)));
		}

		private static async Task Tap(Page objPage, string strButton)
		{
			Control<Button>(objPage, strButton).SendClicked();
			await Task.Delay(200);
		}

		[Fact]
		public async Task MPSSurvey_SavesValuesInRangeAndAPhoto()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = await OpenModule(objHost, "MultiPartAssessment", "Stock Condition");
				TapRow<MPSCellData>(objPage, c => c.Attribute == "Number of Occupants");
				Control<Entry>(objPage, "entValue").Text = "25";
				await Tap(objPage, "btnSave");
				Assert.Equal("The Value must be between 0 and 20.", objHost.Alerts.Last().Message);
				Control<Entry>(objPage, "entValue").Text = "4";
				await Tap(objPage, "btnSave");

				TapRow<MPSCellData>(objPage, c => c.Attribute == "Roof Condition");
				objHost.Answer("Poor");
				await Tap(objPage, "btnValue");
				await Tap(objPage, "btnPhoto1");
				await Tap(objPage, "btnCamera");

				var lstSaved = LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create().Find(a => a.PropertyId == mPropertyId).OrderBy(a => a.DataAttributeId).ToList();
				Assert.Equal(new[] { "4", "Poor" }, lstSaved.Select(a => a.Value));
				EntityMPS_DT_Attachment objPhoto = Assert.Single(LifespanDatabaseAccess<EntityMPS_DT_Attachment>.Create().Find(a => a.PropertyId == mPropertyId));
				Assert.Equal(lstSaved[1].DataAttributeId, objPhoto.DataAttributeId);
				Assert.True(File.Exists(objPhoto.FileName));
			}
		}
	}
}
