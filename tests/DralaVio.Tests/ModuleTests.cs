using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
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

		// Taps the row of a list (grouped or not) whose item matches.
		private static void TapRow<T>(ListView lvList, Func<T, bool> fnWhich)
		{
			IEnumerable<IEnumerable> lstGroups = lvList.IsGroupingEnabled ? ((IEnumerable)lvList.ItemsSource).Cast<IEnumerable>() : new[] { (IEnumerable)lvList.ItemsSource };
			int intGroup = 0;
			foreach (IEnumerable lstGroup in lstGroups)
			{
				int intRow = 0;
				foreach (object objItem in lstGroup)
				{
					if (objItem is T objT && fnWhich(objT))
					{
						if (lvList.IsGroupingEnabled)
						{
							((IListViewController)lvList).NotifyRowTapped(intGroup, intRow, null);
						}
						else
						{
							lvList.NotifyRowTapped(intRow, null);
						}
						return;
					}
					intRow++;
				}
				intGroup++;
			}
			Assert.Fail("No such row");
		}

		// Taps a button of the page, then the row of the pop-up menu it opens.
		private static void Pick(Page objPage, string strButton, string strRow)
		{
			Control<Button>(objPage, strButton).SendClicked();
			TapRow<PopupMenuCellData>(Control<ListView>(objPage, "lvGeneral"), c => c.Name == strRow);
		}

		[Fact]
		public async Task AttributeSurvey_SavesTheComponentItsWorkAndPhoto_AndDeletesThem()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = await OpenModule(objHost, "PropertyAttribute");
				TapRow<PropertyAttributeCellData>(Control<ListView>(objPage, "lvAttributes"), c => c.Attribute == "Kitchen Units");
				Pick(objPage, "btnLocation", "Kitchen Units (1)");
				Pick(objPage, "btnValue", "Fitted kitchen");
				Pick(objPage, "btnValueNew", "Kitchen replacement");
				Pick(objPage, "btnCondition", "C - Average");
				Pick(objPage, "btnPriority", "2 - High Cost");
				// Quantity 2 x 3 on the pop-up calculator.
				ImageEx imgCalc = Control<ImageEx>(objPage, "imgQuantityCalc");
				imgCalc.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(imgCalc);
				foreach (string strKey in new[] { "2", "ᵡ", "3", "=" })
				{
					AppHost.Find<Button>(objPage).Last(b => b.Text == strKey).SendClicked();
				}
				Control<Button>(objPage, "btnSave").SendClicked();
				// A photo in the first slot is saved as it is taken.
				Control<Button>(objPage, "btnPhoto1").SendClicked();
				Control<Button>(objPage, "btnCamera").SendClicked();
				await Until(() => LifespanDatabaseAccess<EntityAttachment>.Create().GetAll().Count == 1);

				EntityPropertyAttribute objAttribute = LifespanDatabaseAccess<EntityPropertyAttribute>.Create().GetAll().Single();
				Assert.Equal(("Kitchen Units (1)", "Fitted kitchen", true), (objAttribute.Location, objAttribute.Value, objAttribute.DataChanged));
				EntityWork objWork = LifespanDatabaseAccess<EntityWork>.Create().Find(w => w.PropertyAttributeId == objAttribute.Id).OrderBy(w => w.ActionDate).First();
				EntityLookupRate objRate = LifespanDatabaseAccess<EntityLookupRate>.Create().Get(objWork.RateId);
				Assert.Equal(("Kitchen replacement", "C - Average", "2 - High Cost", 6f, objRate.Cost * 6), (objRate.Description, objWork.Condition, objWork.Priority, objWork.Quantity, objWork.Cost));
				EntityAttachment objPhoto = LifespanDatabaseAccess<EntityAttachment>.Create().GetAll().Single();
				Assert.Equal(objAttribute.Id, objPhoto.ReferenceId);
				Assert.True(File.Exists(objPhoto.FileName));
				Assert.Empty(objHost.Alerts);

				objHost.Answer("Yes");
				Control<Button>(objPage, "btnDelete").SendClicked();
				await Until(() => !File.Exists(objPhoto.FileName));

				Assert.True(LifespanDatabaseAccess<EntityPropertyAttribute>.Create().Get(objAttribute.Id).IsDeleted);
				Assert.Empty(LifespanDatabaseAccess<EntityWork>.Create().GetAll());
				Assert.Empty(LifespanDatabaseAccess<EntityAttachment>.Create().GetAll());
			}
		}

		[Fact]
		public async Task AttributeSurvey_SaveWithNoValue_IsRefusedWithTheFieldHighlighted()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = await OpenModule(objHost, "PropertyAttribute");
				TapRow<PropertyAttributeCellData>(Control<ListView>(objPage, "lvAttributes"), c => c.Attribute == "Kitchen Condition");
				Pick(objPage, "btnLocation", "Kitchen Condition (1)");
				Control<Button>(objPage, "btnSave").SendClicked();

				Assert.Equal("IMPORTANT : You MUST Complete ALL the Highlighted Fields Before Proceeeding.", objHost.Alerts.Single().Message);
				Assert.Equal(UserInterface.objColorBgStatus, Control<Label>(objPage, "lblValue").BackgroundColor);
				Assert.Equal(Color.Transparent, Control<Label>(objPage, "lblLocation").BackgroundColor);
				Assert.Empty(LifespanDatabaseAccess<EntityPropertyAttribute>.Create().GetAll());
			}
		}

		// Answers the action sheet a button of the page opens.
		private static void Choose(AppHost objHost, Page objPage, string strButton, string strAnswer)
		{
			objHost.Answer(strAnswer);
			Control<Button>(objPage, strButton).SendClicked();
		}

		[Fact]
		public async Task DecentHomes_Probe()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = await OpenModule(objHost, "Decent Homes");
				Choose(objHost, objPage, "btnDwellingType", "House or Bungalow");
				Choose(objHost, objPage, "btnRiskA_1", "2 - Typical");
				Control<Button>(objPage, "btnRiskAll").SendClicked();
				Choose(objHost, objPage, "btnDH2KeyAge1", "10");
				Control<Button>(objPage, "btnDH2AgeAll").SendClicked();
				Control<Switch>(objPage, "swDH3Compliant1").IsToggled = true;
				Control<Button>(objPage, "btnDH3CompliantAll").SendClicked();
				Choose(objHost, objPage, "btnDH4Type1", "A1 - Gas/Oil Central Heating System");
				Choose(objHost, objPage, "btnDH4Type2", "B2 - Cavity Wall - Insulated");
				Choose(objHost, objPage, "btnDH4Type3", "C4 - 200mm or Greater");
				int intNotes = DralaVio.Shared.Notify.Messages.Count;
				Control<Button>(objPage, "btnCalculate").SendClicked();
				o.WriteLine("notes: " + string.Join(" | ", DralaVio.Shared.Notify.Messages.Skip(intNotes)));
				foreach (var f in objPage.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)) if (f.GetValue(objPage) is Label l && l.BackgroundColor != Color.Transparent && l.BackgroundColor != Color.Default) o.WriteLine("HL " + f.Name + " " + l.Text);
				foreach (var f in objPage.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)) if (f.GetValue(objPage) is Button b && f.Name.StartsWith("btnDH")) o.WriteLine("B " + f.Name + " " + b.Text);
				Control<Button>(objPage, "btnSave").SendClicked();
				await Task.Delay(300);
				foreach (var a in objHost.Alerts) o.WriteLine("alert: " + a.Kind + "|" + a.Title + "|" + (a.Message ?? "").Replace("\n", " ") + " => " + a.Answer);
				o.WriteLine("cur " + ((NavigationPage)objHost.Page).CurrentPage.GetType().Name);
				foreach (var d in LifespanDatabaseAccess<EntityDecentHomes>.Create().GetAll()) o.WriteLine("DH " + d.DwellingType + " " + d.DH1Compliant + d.DH2Compliant + d.DH3Compliant + d.DH4Compliant + d.Compliant + " " + d.TotalCost + " " + d.ModifiedOn);
				foreach (var d in LifespanDatabaseAccess<EntityHHSRS>.Create().GetAll()) o.WriteLine("HHSRS " + d.RiskD_29 + " " + d.TotalScore + " " + d.Compliant + " " + d.ModifiedOn);
			}
		}

		[Fact]
		public async Task WHQS_Probe()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = await OpenModule(objHost, "WHQS");
				o.WriteLine("title " + objPage.Title + " tb " + string.Join("|", objPage.ToolbarItems.Select(t => t.Text)));
				Choose(objHost, objPage, "btnPreset", "WHQS Compliant - House");
				((IMenuItemController)objPage.ToolbarItems.Single(t => t.Text == "Cymraeg")).Activate();
				o.WriteLine("title " + objPage.Title + " tb " + string.Join("|", objPage.ToolbarItems.Select(t => t.Text)));
				Control<Button>(objPage, "btnR1_1Fail").SendClicked();
				Control<Button>(objPage, "btnCalculate").SendClicked();
				Control<Button>(objPage, "btnR1_2Fail").SendClicked();
				Control<Button>(objPage, "btnCalculate").SendClicked();
				await Task.Delay(300);
				foreach (var f in objPage.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)) if (f.GetValue(objPage) is Label l && l.BackgroundColor == UserInterface.objColorBgStatus) o.WriteLine("HL " + f.Name + " " + l.Text);
				foreach (var f in objPage.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)) if (f.GetValue(objPage) is Editor l && false) o.WriteLine("ED " + f.Name + " " + l.Text);
				Control<Button>(objPage, "btnSave").SendClicked();
				await Task.Delay(300);
				foreach (var a in objHost.Alerts) o.WriteLine("alert: " + a.Kind + "|" + a.Title + "|" + (a.Message ?? "").Replace("\n", " ") + " => " + a.Answer);
				o.WriteLine("cur " + ((NavigationPage)objHost.Page).CurrentPage.GetType().Name);
				foreach (var d in LifespanDatabaseAccess<EntityWhqs>.Create().GetAll()) o.WriteLine("W " + d.Compliant + " " + d.R1_1Class + " " + d.R1Compliant + " " + d.ModifiedOn);
			}
		}

		private static async Task Until(Func<bool> fnDone)
		{
			for (int intWait = 0; !fnDone() && intWait < 200; intWait++)
			{
				await Task.Delay(50);
			}
			Assert.True(fnDone(), "Timed out");
		}
	}
}
