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

		[Fact]
		public async Task Probe()
		{
			using (var h = new AppHost())
			{
				await h.SignIn("surveyor", "Surveyor#2024");
				o.WriteLine("addr " + LifespanDatabaseAccess<EntityAddress>.Create().GetAll().Count());
				o.WriteLine("loc " + LifespanDatabaseAccess<EntityLocation>.Create().GetAll().Count());
				o.WriteLine("locgrp " + string.Join(",", LifespanDatabaseAccess<EntityLocationGroup>.Create().GetAll().Select(g => g.Name)));
				o.WriteLine("pcdf " + LifespanDatabaseAccess<EntityPCDF_Postcodes>.Create().GetAll().Count());
				var nav = (NavigationPage)h.Page;
				var main = (MainPage)nav.CurrentPage;
				var master = (Main_Master)main.Master;
				var btnAddress = AppHost.Find<Button>(master).First(b => b.Text == "Property Details");
				h.Answer("Create a New Property");
				btnAddress.SendClicked();
				await Task.Delay(300);
				o.WriteLine("page " + nav.CurrentPage.GetType().Name);
				foreach (var a in h.Alerts) o.WriteLine("alert: " + a.Kind + "|" + a.Title + "|" + a.Message + "|" + string.Join("/", a.Buttons ?? new string[0]) + " => " + a.Answer);
			}
		}
	}
}
