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
using DralaVio.ViewModels;
using Xamarin.Forms;
using Xunit;
using Xunit.Abstractions;

namespace DralaVio.Tests
{
	public class ModuleTests
	{
		private readonly ITestOutputHelper o;
		public ModuleTests(ITestOutputHelper o) { this.o = o; Log = o.WriteLine; }

		static Action<string> Log;
		private static async Task<Page> OpenModule(AppHost objHost, string strModule)
		{
			await objHost.SignIn("surveyor", "Surveyor#2024");
			await new DralaVio.Core.Sync.Sync().SyncCoreData();
			Address objAddress = Address.NewAddress("M" + Guid.NewGuid().ToString("N").Substring(0, 10), "1 Test Street", "CF10 1AA");
			NavigationPage objNavigation = (NavigationPage)objHost.Page;
			MainPage objMain = (MainPage)objNavigation.CurrentPage;
			User.LoggedInUser.SetPermissions();
			objMain.UpdateDetail(objAddress);
			Log("btns " + string.Join("|", AppHost.Find<Button>(objMain.Detail).Select(b => b.Text)) + " detail " + objMain.Detail.GetType());
			AppHost.Find<Button>(objMain.Detail).Single(b => b.Text == strModule).SendClicked();
			for (int intWait = 0; objNavigation.CurrentPage == objMain && intWait < 100; intWait++)
			{
				await Task.Delay(50);
			}
			return objNavigation.CurrentPage;
		}

		private static T Control<T>(Page objPage, string strName)
		{
			return (T)objPage.GetType().GetField(strName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(objPage);
		}

		// Taps a row of a list by the text it shows.
		private static void TapRow<T>(ListView lvList, Func<T, bool> fnWhich)
		{
			var lstRows = ((ITemplatedItemsView<Cell>)lvList).TemplatedItems.ToList();
			object objItem = lvList.IsGroupingEnabled
				? ((IEnumerable)lvList.ItemsSource).Cast<IEnumerable>().SelectMany(g => g.Cast<object>()).First(o => o is T t && fnWhich(t))
				: ((IEnumerable)lvList.ItemsSource).Cast<object>().First(o => o is T t && fnWhich(t));
			((IListViewController)lvList).NotifyRowTapped(0, 0, null);
		}

		[Fact]
		public async Task AttributeSurvey()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = await OpenModule(objHost, "PropertyAttribute");
				foreach (var a in objHost.Alerts) o.WriteLine("alert: " + a.Kind + "|" + a.Title + "|" + a.Message + " => " + a.Answer);
				ListView lvAttributes = Control<ListView>(objPage, "lvAttributes");
				foreach (var g in (IEnumerable)lvAttributes.ItemsSource) { o.WriteLine("G " + g); foreach (var c in (IEnumerable)g) o.WriteLine("  " + ((PropertyAttributeCellData)c).Attribute + " " + ((PropertyAttributeCellData)c).IsWork); }
			}
		}

		[Theory]
		[InlineData("PropertyAttribute")]
		[InlineData("Decent Homes")]
		[InlineData("HHSRS")]
		[InlineData("WHQS")]
		[InlineData("MultiPartAssessment")]
		public async Task Probe(string strModule)
		{
			using (var objHost = new AppHost())
			{
				objHost.Answer("Stock Condition");
				try { Page p = await OpenModule(objHost, strModule); o.WriteLine("PAGE " + p.GetType().Name + " " + p.Title); o.WriteLine("toolbar: " + string.Join("|", p.ToolbarItems.Select(t => t.Text))); o.WriteLine("pbtns: " + string.Join("|", AppHost.Find<Button>(p).Select(b => b.Text))); } catch (Exception ex) { o.WriteLine(ex.Message); }
				NavigationPage objNavigation = (NavigationPage)objHost.Page;
				MainPage objMain = (MainPage)objNavigation.CurrentPage;
				o.WriteLine("buttons: " + string.Join(" | ", AppHost.Find<Button>(objMain.Detail).Select(b => b.Text)));
				foreach (var t in new[]{"LookupAttribute","LookupRate","LookupAttributeValue","Translation","MPS_LUT_SurveyType","MPS_LUT_Input"}) try { o.WriteLine(t+" "+LifespanSimpleDatabaseAccess.Create().ReadValue<int>("SELECT COUNT(*) FROM "+t)); } catch (Exception ex) { o.WriteLine(t+" "+ex.Message); }
				foreach (var a in objHost.Alerts) o.WriteLine("alert: " + a.Kind + "|" + a.Title + "|" + a.Message + " => " + a.Answer);
			}
		}
	}
}
