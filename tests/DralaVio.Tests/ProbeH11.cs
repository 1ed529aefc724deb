// TEMPORARY probe by H11 (deleted before hand-over).
using System;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Pages;
using Xamarin.Forms;
using Xunit;
using Xunit.Abstractions;

namespace DralaVio.Tests
{
	public class ProbeH11
	{
		private readonly ITestOutputHelper o;
		public ProbeH11(ITestOutputHelper o) { this.o = o; }

		static Entry Field(Page p, string label)
		{
			Label l = AppHost.Find<Label>(p).First(x => x.Text == label);
			Grid g = (Grid)l.Parent;
			return g.Children.OfType<Entry>().First(e => Grid.GetRow(e) == Grid.GetRow(l));
		}

		[Fact]
		public async Task Probe()
		{
			using (var h = new AppHost())
			{
				await h.SignIn("surveyor", "Surveyor#2024");
				{ var m = new ContentPage { Title = "m" }; var d = new ContentPage(); int c = 0, cd = 0; m.Appearing += (s, e) => c++; d.Appearing += (s, e) => cd++; var mdp = new MasterDetailPage { Master = m, Detail = d }; ((IPageController)mdp).SendAppearing(); o.WriteLine("master appearing " + c + " detail " + cd); }
				o.WriteLine("core " + await new DralaVio.Core.Sync.Sync().SyncCoreData());
				o.WriteLine("locgrp " + string.Join(",", LifespanDatabaseAccess<EntityLocationGroup>.Create().GetAll().Select(g => g.Name)));
				var nav = (NavigationPage)h.Page;
				var main = (MainPage)nav.CurrentPage;
				var master = (Main_Master)main.Master;
				h.App.PageAppearing += (s, pg) => o.WriteLine("appearing " + pg.GetType().Name);
				h.App.PageDisappearing += (s, pg) => o.WriteLine("disappearing " + pg.GetType().Name);
				nav.Pushed += (s, a) => o.WriteLine("pushed " + a.Page.GetType().Name);
				((IPageController)nav).SendDisappearing(); o.WriteLine("--");
				((IPageController)nav).SendAppearing(); o.WriteLine("--");
				int intApp = 0; master.Appearing += (s, e) => intApp++;
				var btnAddress = AppHost.Find<Button>(master).First(b => b.Text == "Property Details");
				h.Answer("Create a New Property");
				btnAddress.SendClicked();
				await Task.Delay(300);
				var page = nav.CurrentPage;
				o.WriteLine("page " + page.GetType().Name);
				Field(page, "*UPRN :").Text = "900000000001";
				Field(page, "*Address Line (1) :").Text = "1 Test Road";
				Field(page, "*Address Line (2) :").Text = "Testville";
				Field(page, "*Postcode :").Text = "CF10 1AA";
				AppHost.Find<Button>(page).First(b => b.Text == "Survey Details").SendClicked();
				h.Answer("Stock Condition");
				AppHost.Find<Button>(page).First(b => b.Text == "(NOT RECORDED)").SendClicked();
				await Task.Delay(100);
				Field(page, "*Company Name :").Text = "Acme";
				Field(page, "*Company Telephone :").Text = "01234";
				Field(page, "*Company Email :").Text = "a@b.c";
				Field(page, "*Surveyor's Name :").Text = "Sam";
				AppHost.Find<Button>(page).First(b => b.Text == "Save").SendClicked();
				await Task.Delay(300);
				o.WriteLine("page " + nav.CurrentPage.GetType().Name + " master appeared " + intApp);
				o.WriteLine("addr " + string.Join(";", LifespanDatabaseAccess<EntityAddress>.Create().GetAll().Select(a => a.Id + " " + a.UPRN + " " + a.Address1)));
				o.WriteLine("pa " + string.Join(";", LifespanDatabaseAccess<EntityPropertyAttribute>.Create().GetAll().Select(a => a.PropertyId + " " + a.AttributeId + " " + a.Value)));
				o.WriteLine("pl " + string.Join(";", LifespanDatabaseAccess<EntityPropertyLocation>.Create().GetAll().Select(a => a.Property_Id + " " + a.Location_Id)));
				var lv = AppHost.Find<ListView>(master).Single();
				var items = ((System.Collections.IEnumerable)lv.ItemsSource).Cast<object>().ToList();
				o.WriteLine("list " + items.Count + " filter " + AppHost.Find<Button>(master).Last().Text);
				foreach (var a in h.Alerts) o.WriteLine("alert: " + a.Kind + "|" + a.Title + "|" + a.Message + "|" + string.Join("/", a.Buttons ?? new string[0]) + " => " + a.Answer);
			}
		}
	}
}
