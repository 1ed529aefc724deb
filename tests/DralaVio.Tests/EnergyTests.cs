using System;
using System.Collections.Generic;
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

namespace DralaVio.Tests
{
	// The RdSAP 9.94 energy assessment (jobs J30-J36).
	public class EnergyTests
	{
		// Signs in, creates a property, selects it on the main screen and taps its energy button.
		private static async Task<EnergyPage> OpenEnergyAssessment(AppHost objHost, string strUPRN)
		{
			await objHost.SignIn("surveyor", "Surveyor#2024");
			Address objAddress = Address.NewAddress(strUPRN, "1 Test Street", "CF10 1AA");
			NavigationPage objNavigation = Assert.IsType<NavigationPage>(objHost.Page);
			MainPage objMain = Assert.IsType<MainPage>(objNavigation.CurrentPage);
			// The modules the user may use, as the main screen reads them when it appears.
			User.LoggedInUser.SetPermissions();
			objMain.UpdateDetail(objAddress);

			AppHost.Find<Button>(objMain.Detail).Single(b => b.Text == RdSAP_994.strSubTitle).SendClicked();
			for (int intWait = 0; !(objNavigation.CurrentPage is EnergyPage) && intWait < 100; intWait++)
			{
				await Task.Delay(50);
			}
			return Assert.IsType<EnergyPage>(objNavigation.CurrentPage);
		}

		// The rows of the popup menu the master page shows over the detail page.
		private static ListView PopupMenu(EnergyPage objEnergy)
		{
			return AppHost.Find<ListView>(objEnergy.Detail).Single(l => l.ItemsSource is IEnumerable<PopupMenuCellData> && l.IsVisible && ((View)l.Parent.Parent.Parent).IsVisible);
		}

		private static void Tap(ListView lvMenu, string strItem)
		{
			List<string> lstItems = ((IEnumerable<PopupMenuCellData>)lvMenu.ItemsSource).Select(o => o.Name).ToList();
			Assert.Contains(strItem, lstItems);
			lvMenu.NotifyRowTapped(lstItems.IndexOf(strItem), null);
		}

		// The input beside a label, in the label's row of the page's grid.
		private static Button Input(EnergyPage objEnergy, string strLabel)
		{
			Label lblInput = AppHost.Find<Label>(objEnergy.Detail).First(l => l.Text == strLabel);
			return ((Grid)lblInput.Parent).Children.OfType<Button>().First(b => Grid.GetRow(b) == Grid.GetRow(lblInput) && Grid.GetColumn(b) == 1);
		}

		private static Button Button(EnergyPage objEnergy, string strText)
		{
			return AppHost.Find<Button>(objEnergy.Detail).First(b => b.Text == strText);
		}

		[Fact]
		public async Task Validate_ListsTheInputsNotRecordedUnderTheirPages()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost, "E" + Guid.NewGuid().ToString("N").Substring(0, 10));
				Assert.IsType<Energy_Detail_AddressDetails>(objEnergy.Detail);

				Button(objEnergy, "Validate").SendClicked();

				ListView lvErrors = PopupMenu(objEnergy);
				List<string> lstErrors = ((IEnumerable<PopupMenuCellData>)lvErrors.ItemsSource).Select(o => o.Name).ToList();
				Assert.Contains("3. Classification", lstErrors);
				Assert.Contains(RdSAP_994.strError_TransactionType, lstErrors);
				Assert.DoesNotContain(RdSAP_994.strError_AgeBandExtension, lstErrors);
				Assert.Equal(DataValidated.Invalid, UserInterface.SelectedAddress.DataValidated_Energy);
				Assert.Equal("  Assessment NOT Completed", ((Energy_Master)objEnergy.Master).lblStatus.Text);
			}
		}

		[Fact]
		public async Task AnInputPickedFromItsMenu_IsSavedWithTheAssessment()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost, "E" + Guid.NewGuid().ToString("N").Substring(0, 10));
				int intPropertyId = UserInterface.SelectedAddress.Id;

				Input(objEnergy, "Purpose of Analysis :").SendClicked();
				Tap(PopupMenu(objEnergy), RdSAP_994.strAnalysisType_EPCandSCS);
				Button(objEnergy, "Save").SendClicked();

				EntityRdSAPData_994_1 objSaved = LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create().Find(f => f.PropertyCode == intPropertyId).Single();
				Assert.Equal(RdSAP_994.strAnalysisType_EPCandSCS, objSaved.AnalysisType);
				Assert.NotNull(objSaved.ModifiedOn);
				Assert.Single(LifespanDatabaseAccess<EntityRdSAPData_994_3>.Create().Find(f => f.PropertyCode == intPropertyId));
			}
		}

		[Fact]
		public async Task ImportingAnotherPropertysAssessment_SavesItUnderThisProperty()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost, "E" + Guid.NewGuid().ToString("N").Substring(0, 10));
				int intPropertyId = UserInterface.SelectedAddress.Id;
				Address objSource = Address.NewAddress("E" + Guid.NewGuid().ToString("N").Substring(0, 10), "2 Source Street", "CF10 2BB");
				var objSourceModule = new RdSAP_994(objSource);
				objSourceModule.LoadData();
				EntityRdSAPData_994_1 objSource1 = null;
				objSourceModule.GetData1(ref objSource1);
				objSource1.TransactionType = "Marketed sale";
				objSourceModule.SaveData();

				Button(objEnergy, "Import").SendClicked();
				Tap(PopupMenu(objEnergy), "2 Source Street, CF10 2BB :" + objSource.Id);
				Button(objEnergy, "Save").SendClicked();

				Assert.Equal("Marketed sale", LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create().Find(f => f.PropertyCode == intPropertyId).Single().TransactionType);
				Assert.Equal("Marketed sale", LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create().Find(f => f.PropertyCode == objSource.Id).Single().TransactionType);
			}
		}

		[Fact]
		public async Task OccupancyAssessment_OfARetrofitAssessment_IsSavedWithTheEnergyData()
		{
			using (var objHost = new AppHost())
			{
				EnergyPage objEnergy = await OpenEnergyAssessment(objHost, "E" + Guid.NewGuid().ToString("N").Substring(0, 10));
				int intPropertyId = UserInterface.SelectedAddress.Id;
				Input(objEnergy, "Purpose of Analysis :").SendClicked();
				Tap(PopupMenu(objEnergy), RdSAP_994.strAnalysisType_Retrofit);
				Button(objEnergy, "Save").SendClicked();

				// Opened again, the assessment offers the occupancy assessment's pages.
				NavigationPage objNavigation = (NavigationPage)objHost.Page;
				await objNavigation.PopAsync();
				AppHost.Find<Button>(((MainPage)objNavigation.CurrentPage).Detail).Single(b => b.Text == RdSAP_994.strSubTitle).SendClicked();
				for (int intWait = 0; !(objNavigation.CurrentPage is EnergyPage) && intWait < 100; intWait++)
				{
					await Task.Delay(50);
				}
				objEnergy = Assert.IsType<EnergyPage>(objNavigation.CurrentPage);
				Energy_Master objMaster = (Energy_Master)objEnergy.Master;
				AppHost.Find<Button>(objMaster).Single(b => b.Text == RdSAP_994.strFilter_RD_AllParts).SendClicked();
				Tap(PopupMenu(objEnergy), RdSAP_994.strFilter_OA_Parts);
				Assert.IsType<EnergyOA_Detail_SurveyDetails>(objEnergy.Detail);
				Button(objEnergy, "Save").SendClicked();

				Assert.Single(LifespanDatabaseAccess<EntityOAData_992>.Create().Find(f => f.PropertyCode == intPropertyId));
				Assert.Equal(RdSAP_994.strAnalysisType_Retrofit, LifespanDatabaseAccess<EntityRdSAPData_994_1>.Create().Find(f => f.PropertyCode == intPropertyId).Single().AnalysisType);
			}
		}

		[Fact]
		public void EPCPhotograph_IsKeptOnceAsTheAddressesEnergyAttachment()
		{
			Head.Program.Start();
			string strUPRN = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
			LifespanDatabaseAccess<EntityAddress>.Create().Insert(new EntityAddress { UPRN = strUPRN, Address1 = "1 Test Street", Postcode = "CF10 1AA" });
			var objModule = new RdSAP_994(new Address(strUPRN));

			EntityAttachment objPhoto = null;
			objModule.LoadDataAttachment(ref objPhoto, "EPC - Front Elevation");
			Assert.Equal(0, objPhoto.AttachmentId);
			objPhoto.FileName = "front.jpg";
			objModule.SetDataAttachment(objPhoto);
			objModule.SaveDataAttachment();
			objModule.SaveDataAttachment();

			EntityAttachment objSaved = Assert.Single(objModule.FindDataAttachment());
			Assert.Equal("Energy", objSaved.AttachmentType);
			EntityAttachment objLoaded = null;
			new RdSAP_994(new Address(strUPRN)).LoadDataAttachment(ref objLoaded, "EPC - Front Elevation");
			Assert.Equal(objSaved.AttachmentId, objLoaded.AttachmentId);
			Assert.Equal("front.jpg", objLoaded.FileName);
		}
	}
}
