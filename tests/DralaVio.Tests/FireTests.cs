using System;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Pages;
using Xamarin.Forms;
using Xunit;
using Xunit.Abstractions;

namespace DralaVio.Tests
{
	// Fire risk assessment (jobs J37, J38), from the selected property's Fire button.
	public class FireTests
	{
		private readonly ITestOutputHelper o;
		public FireTests(ITestOutputHelper o) { this.o = o; }

		// Signs in, selects a new property in the main screen's list and taps its module button.
		internal static async Task<Page> OpenModule(AppHost objHost, string strModule)
		{
			await objHost.SignIn("surveyor", "Surveyor#2024");
			string strUPRN = "F" + Guid.NewGuid().ToString("N").Substring(0, 10);
			LifespanDatabaseAccess<EntityAddress>.Create().Insert(new EntityAddress { UPRN = strUPRN, Address1 = "1 Test Street", Postcode = "CF10 1AA" });
			NavigationPage objNavigation = (NavigationPage)objHost.Page;
			MainPage objMain = (MainPage)objNavigation.CurrentPage;
			General.AddressListRefresh = true;
			((IPageController)objMain.Master).SendDisappearing();
			((IPageController)objMain.Master).SendAppearing();
			ListView lvAddresses = AppHost.Find<ListView>(objMain.Master).Single();
			Console.WriteLine("DBG " + objMain.Master.GetType().Name + " " + string.Join(",", ((IEnumerable)lvAddresses.ItemsSource).Cast<Address>().Select(a => a.UPRN)) + " / " + string.Join(",", AppHost.Find<Button>(objMain.Detail).Select(b => b.Text)));
			lvAddresses.SelectedItem = ((IEnumerable)lvAddresses.ItemsSource).Cast<Address>().Single(a => a.UPRN == strUPRN);
			AppHost.Find<Button>(objMain.Detail).Single(b => b.Text == strModule).SendClicked();
			for (int intWait = 0; objNavigation.CurrentPage == objMain && intWait < 100; intWait++)
			{
				await Task.Delay(50);
			}
			return objNavigation.CurrentPage;
		}

		[Fact]
		public async Task Probe()
		{
			using (var objHost = new AppHost())
			{
				Page p = await OpenModule(objHost, "Fire");
				await new DralaVio.Core.Sync.Sync().SyncCoreData();
				var fire = (ModuleFirePage)p;
				var lvc = AppHost.Find<ListView>(fire.Master).Single();
				foreach (var g in (IEnumerable)lvc.ItemsSource) { var grp = (FRAClassificationGroup)g; o.WriteLine("G " + grp.CategoryHeading + ": " + string.Join(" | ", grp.Select(c => c.ClassificationNumber + " " + c.Name + " q=" + c.FRAQuestions.Count + " " + c.Status))); }
				var first = ((IEnumerable)lvc.ItemsSource).Cast<FRAClassificationGroup>().SelectMany(g => g).First(c => c.FRAQuestions.Count > 0);
				lvc.SelectedItem = first;
				o.WriteLine("detail " + fire.Detail.GetType().Name);
				var lvq = AppHost.Find<ListView>(fire.Detail).Single();
				var items = ((IEnumerable)lvq.ItemsSource).Cast<object>().ToList();
				o.WriteLine("questions " + items.Count);
				var cell = (ViewCell)lvq.TemplatedItems[0];
				o.WriteLine("cell buttons " + string.Join(",", AppHost.Find<Button>(cell.View).Where(b => b.IsVisible).Select(b => b.Text)));
				foreach (var q in first.FRAQuestions) o.WriteLine("Q " + q.QuestionId + " " + q.DataType + " " + q.CommentsMandatory + " " + q.AllowComments + " " + q.QuestionText);
				foreach (var a in objHost.Alerts) o.WriteLine("alert: " + a.Kind + "|" + a.Title + "|" + a.Message + " => " + a.Answer);
			}
		}
	}
}
