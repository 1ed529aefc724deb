/*
 * Exercises each survey module page after opening it for a new property. OpenModule signs in,
 * syncs the core lookup data, adds an address with a random UPRN and has the host open the named
 * module. The pages keep their controls in private fields, so Control reads them by field name
 * through reflection, and renaming a field breaks these tests. Pick, Choose and Tap stand for the
 * surveyor's taps on pop-up menu rows, answered choice lists and plain buttons, and TapRow finds a
 * row in flat or grouped lists. The tests check stored rows, files, alerts, Notify messages and
 * labels, and use AppHost.Until where a result appears after the tap returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Pages;
using DralaVio.Shared;
using DralaVio.ViewModels;
using Plugin.FilePicker;
using SignaturePad.Forms;
using Xamarin.Forms;
using Xunit;

namespace DralaVio.Tests
{
	// The survey modules, each opened from its button on the main screen
	// for a new property, with the lookups downloaded as the app downloads its core data.
	public class ModuleTests
	{
		// Signs in, fetches the lookups, creates a property and opens the module of that name from its button.
		private static async Task<Page> OpenModule(AppHost objHost, string strModule)
		{
			await objHost.SignIn("surveyor", "Surveyor#2024");
			// The modules read their lookups from the core data, so this sync must succeed before
			// any module opens.
			Assert.True(await new Core.Sync.Sync().SyncCoreData());
			// "M" plus the first ten hex digits of a new Guid, e.g. "M3f2a9c0b1d", gives each test
			// its own UPRN.
			string strUPRN = "M" + Guid.NewGuid().ToString("N").Substring(0, 10);
			Address.NewAddress(strUPRN, "1 Test Street", "CF10 1AA");
			// The address is created before the module opens because the module is opened for this
			// UPRN.
			return await objHost.OpenModule(strModule, strUPRN);
		}

		// A control of the page by its name (the pages build their views in code).
		private static T Control<T>(Page objPage, string strName)
		{
			// Looks up a non-public instance field by exact name on the page's runtime type. An
			// unknown name makes GetField return null, and the call then throws
			// NullReferenceException.
			return (T)objPage.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objPage);
		}

		// Taps the row of a list (grouped or not) whose item matches.
		private static void TapRow<T>(ListView lvList, Func<T, bool> fnWhich)
		{
			// In a grouped list, ItemsSource is a sequence of groups that are each enumerable. A
			// flat list is wrapped as one group, so one loop serves both.
			IEnumerable<IEnumerable> lstGroups = lvList.IsGroupingEnabled ? ((IEnumerable)lvList.ItemsSource).Cast<IEnumerable>() : new[] { (IEnumerable)lvList.ItemsSource };
			int intGroup = 0;
			foreach (IEnumerable lstGroup in lstGroups)
			{
				int intRow = 0;
				foreach (object objItem in lstGroup)
				{
					// Items of other types still count toward the row index, so the index matches
					// the list's own positions.
					if (objItem is T objT && fnWhich(objT))
					{
						// Grouped rows need the group and row indices through IListViewController;
						// flat rows need the row index only.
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
			// Reaching here means no item matched, so the test fails instead of silently tapping
			// nothing.
			Assert.Fail("No such row");
		}

		// Taps a button of the page, then the row of the pop-up menu it opens.
		private static void Pick(Page objPage, string strButton, string strRow)
		{
			Control<Button>(objPage, strButton).SendClicked();
			// The pop-up menu that the button opens is shown in the page's lvGeneral list, whose
			// rows are PopupMenuCellData.
			TapRow<PopupMenuCellData>(Control<ListView>(objPage, "lvGeneral"), c => c.Name == strRow);
		}

		// Taps a button of the page and picks an option (not the one chosen now) from the list it shows.
		private static void Choose(AppHost objHost, Page objPage, string strButton, string strAnswer)
		{
			// The answer is supplied before the click raises the list. The prefix matches options
			// that are not the current choice.
			objHost.Answer(UserInterface.strAction_PrefixNotSelected + strAnswer);
			Control<Button>(objPage, strButton).SendClicked();
		}

		private static void Tap(Page objPage, string strButton)
		{
			Control<Button>(objPage, strButton).SendClicked();
		}

		// The attribute survey.
		[Fact]
		public async Task AttributeSurvey_SavesTheComponentItsWorkAndPhoto_AndDeletesThem()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = await OpenModule(objHost, "PropertyAttribute");
				// Opening an attribute's row fills the edit fields that the picks below set.
				TapRow<PropertyAttributeCellData>(Control<ListView>(objPage, "lvAttributes"), c => c.Attribute == "Kitchen Units");
				Pick(objPage, "btnLocation", "Kitchen Units (1)");
				Pick(objPage, "btnValue", "Fitted kitchen");
				Pick(objPage, "btnValueNew", "Kitchen replacement");
				Pick(objPage, "btnCondition", "C - Average");
				Pick(objPage, "btnPriority", "2 - High Cost");
				// Quantity 2 x 3 on the pop-up calculator.
				ImageEx imgCalc = Control<ImageEx>(objPage, "imgQuantityCalc");
				// The calculator opens from a tap on the image, not from a button.
				imgCalc.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(imgCalc);
				foreach (string strKey in new[] { "2", "ᵡ", "3", "=" })
				{
					// Each key is found by its text on the page. Last takes the latest-found
					// button with that text.
					AppHost.Find<Button>(objPage).Last(b => b.Text == strKey).SendClicked();
				}
				// Saved before the photo, so the photo has a stored attribute to link to.
				Tap(objPage, "btnSave");
				// A photo in the first slot is saved as it is taken.
				Tap(objPage, "btnPhoto1");
				Tap(objPage, "btnCamera");
				// The photo is written after the tap returns, so the test waits until exactly one
				// attachment exists.
				await AppHost.Until(() => LifespanDatabaseAccess<EntityAttachment>.Create().GetAll().Count == 1);

				EntityPropertyAttribute objAttribute = LifespanDatabaseAccess<EntityPropertyAttribute>.Create().GetAll().Single();
				Assert.Equal(("Kitchen Units (1)", "Fitted kitchen", true), (objAttribute.Location, objAttribute.Value, objAttribute.DataChanged));
				// Of the attribute's works, the one with the earliest ActionDate is checked.
				EntityWork objWork = LifespanDatabaseAccess<EntityWork>.Create().Find(w => w.PropertyAttributeId == objAttribute.Id).OrderBy(w => w.ActionDate).First();
				EntityLookupRate objRate = LifespanDatabaseAccess<EntityLookupRate>.Create().Get(objWork.RateId);
				// The calculator's 2 × 3 gives a Quantity of 6, and Cost is the rate's unit Cost ×
				// 6.
				Assert.Equal(("Kitchen replacement", "C - Average", "2 - High Cost", 6f, objRate.Cost * 6), (objRate.Description, objWork.Condition, objWork.Priority, objWork.Quantity, objWork.Cost));
				EntityAttachment objPhoto = LifespanDatabaseAccess<EntityAttachment>.Create().GetAll().Single();
				// The photo links to the attribute row through ReferenceId.
				Assert.Equal(objAttribute.Id, objPhoto.ReferenceId);
				Assert.True(File.Exists(objPhoto.FileName));
				// The whole flow raised no alert.
				Assert.Empty(objHost.Alerts);

				// "Yes" confirms the delete.
				objHost.Answer("Yes");
				Tap(objPage, "btnDelete");
				// The file is removed after the tap returns, so the test waits for it.
				await AppHost.Until(() => !File.Exists(objPhoto.FileName));

				// The attribute row is kept and flagged IsDeleted, while its works and attachments
				// are removed outright.
				Assert.True(LifespanDatabaseAccess<EntityPropertyAttribute>.Create().Get(objAttribute.Id).IsDeleted);
				Assert.Empty(LifespanDatabaseAccess<EntityWork>.Create().GetAll());
				Assert.Empty(LifespanDatabaseAccess<EntityAttachment>.Create().GetAll());
			}
		}

		// Error path: a save with no value.
		[Fact]
		public async Task AttributeSurvey_SaveWithNoValue_IsRefusedWithTheFieldHighlighted()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = await OpenModule(objHost, "PropertyAttribute");
				TapRow<PropertyAttributeCellData>(Control<ListView>(objPage, "lvAttributes"), c => c.Attribute == "Kitchen Condition");
				Pick(objPage, "btnLocation", "Kitchen Condition (1)");
				// A location is picked but no value, so the save must be refused.
				Tap(objPage, "btnSave");

				Assert.Equal("IMPORTANT : You MUST Complete ALL the Highlighted Fields Before Proceeeding.", objHost.Alerts.Single().Message);
				// Only the missing value is highlighted; the filled location stays transparent.
				Assert.Equal(UserInterface.objColorBgStatus, Control<Label>(objPage, "lblValue").BackgroundColor);
				Assert.Equal(Color.Transparent, Control<Label>(objPage, "lblLocation").BackgroundColor);
				Assert.Empty(LifespanDatabaseAccess<EntityPropertyAttribute>.Create().GetAll());
			}
		}

		// Error path: "=" on the quantity calculator while the second number is a lone decimal point.
		[Fact]
		public async Task AttributeSurvey_CalculatorWithALoneDecimalPoint_WaitsForTheNumber()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = await OpenModule(objHost, "PropertyAttribute");
				TapRow<PropertyAttributeCellData>(Control<ListView>(objPage, "lvAttributes"), c => c.Attribute == "Kitchen Units");
				ImageEx imgCalc = Control<ImageEx>(objPage, "imgQuantityCalc");
				imgCalc.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(imgCalc);
				// Two times a lone ".", then "=", then "5" and "=" again: the first "=" comes
				// while the second number is only a point.
				foreach (string strKey in new[] { "2", "ᵡ", ".", "=", "5", "=" })
				{
					AppHost.Find<Button>(objPage).Last(b => b.Text == strKey).SendClicked();
				}

				Assert.Equal("1", Control<EntryEx>(objPage, "entQuantity").Text);
			}
		}

		// The Decent Homes assessment.
		[Fact]
		public async Task DecentHomes_ShowsComplianceAndCosts_AndSavesBothAssessments()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = await OpenModule(objHost, "Decent Homes");
				Choose(objHost, objPage, "btnDwellingType", "House or Bungalow");
				Choose(objHost, objPage, "btnRiskA_1", "2 - Typical");
				// Applies the risk chosen for A_1 through btnRiskAll; the saved HHSRS row below
				// shows it reaching RiskD_29.
				Tap(objPage, "btnRiskAll");
				Choose(objHost, objPage, "btnDH2KeyAge1", "10");
				Tap(objPage, "btnDH2AgeAll");
				Tap(objPage, "btnDH3CompliantAll");
				// An old kitchen: the kitchen facility fails and its linked works, its replacement, are costed.
				Choose(objHost, objPage, "btnDH2OtherAge1", "Old");
				Choose(objHost, objPage, "btnDH4Type1", "A1 - Gas/Oil Central Heating System");
				Choose(objHost, objPage, "btnDH4Type2", "B2 - Cavity Wall - Insulated");
				Choose(objHost, objPage, "btnDH4Type3", "C4 - 200mm or Greater");
				Tap(objPage, "btnCalculate");

				// The compliance result is sent through Notify, not through an alert.
				Assert.Equal("This Dwelling is Decent Homes Compliant", Notify.Messages.Last());
				// C0 formats as currency in the current culture with no decimals, e.g. "£4,500"
				// under en-GB.
				Assert.Equal(4500.ToString("C0"), Control<Label>(objPage, "lblDH3Cost1").Text);

				Tap(objPage, "btnSave");
				EntityDecentHomes objDH = LifespanDatabaseAccess<EntityDecentHomes>.Create().GetAll().Single();
				// DH3_1 is false while the dwelling stays compliant. The DH3 total and the overall
				// total are both 4500, so no other cost is counted.
				Assert.Equal((true, false, 4500f, 4500f), (objDH.Compliant, objDH.DH3_1, objDH.DH3TotalCost, objDH.TotalCost));
				Assert.NotNull(objDH.ModifiedOn);
				// One save stores both a Decent Homes row and an HHSRS row.
				EntityHHSRS objHHSRS = LifespanDatabaseAccess<EntityHHSRS>.Create().GetAll().Single();
				Assert.Equal(("2 - Typical", true), (objHHSRS.RiskD_29, objHHSRS.Compliant));
				// After saving, the module closes back to the MainPage.
				Assert.IsType<MainPage>(((NavigationPage)objHost.Page).CurrentPage);
			}
		}

		// The HHSRS assessment; rule: one severe hazard fails the dwelling.
		[Fact]
		public async Task HHSRS_OneSevereHazard_MakesTheDwellingNonCompliant()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = await OpenModule(objHost, "HHSRS");
				Choose(objHost, objPage, "btnRiskA_1", "2 - Typical");
				Tap(objPage, "btnRiskAll");
				Choose(objHost, objPage, "btnRiskD_24", "5 - Severe");
				// A comment is entered, though only the risk values and the compliance result are
				// asserted.
				Control<Editor>(objPage, "edHHSRSComments").Text = "Exposed wiring by the cooker.";
				Tap(objPage, "btnCalculate");

				Assert.Equal("This Dwelling is HHSRS NON-Compliant", Notify.Messages.Last());

				Tap(objPage, "btnSave");
				EntityHHSRS objHHSRS = LifespanDatabaseAccess<EntityHHSRS>.Create().GetAll().Single();
				// TotalNonCompliantAttributes is a short and counts the single severe hazard.
				Assert.Equal(("5 - Severe", false, (short)1), (objHHSRS.RiskD_24, objHHSRS.Compliant, objHHSRS.TotalNonCompliantAttributes));
				// The HHSRS module alone writes no Decent Homes row.
				Assert.Empty(LifespanDatabaseAccess<EntityDecentHomes>.Create().GetAll());
			}
		}

		// Rule: a risk applied to one group leaves a severe hazard of another group failing the dwelling.
		[Fact]
		public async Task HHSRS_ARiskAppliedToOneGroup_KeepsASevereHazardElsewhereFailing()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = await OpenModule(objHost, "HHSRS");
				Choose(objHost, objPage, "btnRiskD_24", "5 - Severe");
				Choose(objHost, objPage, "btnRiskA_1", "2 - Typical");
				// No Calculate is tapped; the compliance label already reads Non-Compliant after
				// the category is applied.
				Tap(objPage, "btnRiskCategoryA_1");

				Assert.Equal("Non-Compliant", Control<Label>(objPage, "lblHHSRSCompliant").Text);
			}
		}

		// The WHQS assessment.
		[Fact]
		public async Task WHQS_FromAPreset_InWelsh_ShowsComplianceAndSaves()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = await OpenModule(objHost, "WHQS");
				// The preset fills the requirements, so the result follows without answering each
				// one.
				Choose(objHost, objPage, "btnPreset", "WHQS Compliant - House");
				((IMenuItemController)objPage.ToolbarItems.Single(t => t.Text == "Cymraeg")).Activate();
				// The comment is stored exactly as entered, as the saved row shows.
				Control<Editor>(objPage, "edComments").Text = "Arolwg llawn.";
				Tap(objPage, "btnCalculate");

				Assert.StartsWith("SAFON ANSAWDD TAI CYMRU", objPage.Title);
				// The "|" separators are dropped before the last five toolbar texts are compared.
				Assert.Equal(new[] { "English", "Ffont", "Llywio", "Geirfa", "Cymorth" }, objPage.ToolbarItems.Select(t => t.Text).Where(t => t != "|").TakeLast(5));
				Assert.Equal("Mae'r annedd hon yn bodloni SATC.", objHost.Alerts.Last().Message);

				Tap(objPage, "btnSave");
				EntityWhqs objWHQS = LifespanDatabaseAccess<EntityWhqs>.Create().GetAll().Single();
				// The preset's answer for R1_1 is stored as the class "Pass".
				Assert.Equal((true, "Pass", "Arolwg llawn."), (objWHQS.Compliant, objWHQS.R1_1Class, objWHQS.Comments));
				Assert.NotNull(objWHQS.ModifiedOn);
			}
		}

		// Rule: a failed requirement with an alternative.
		[Fact]
		public async Task WHQS_AFailedRequirement_FailsTheDwellingOnlyWhenItsAlternativeFailsToo()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = await OpenModule(objHost, "WHQS");
				Choose(objHost, objPage, "btnPreset", "WHQS Compliant - House");
				// Moves to the first group of requirements, whose pass and fail buttons follow.
				Tap(objPage, "btnNav1");
				// R1_1 and R1_2 are alternatives, R1_3 stands alone.
				Tap(objPage, "btnR1_1Fail");
				// A failure offers the works linked to the requirement, the one linked work with its cost.
				Assert.Equal(new[] { "(none)", "Internal=Structural repairs" }, Control<PickerEx>(objPage, "pR1_1Works").Items);
				// The linked work's cost shows as soon as the requirement fails, formatted with
				// C0.
				Assert.Equal(6000.ToString("C0"), Control<Label>(objPage, "lblR1_1Cost").Text);
				// The first calculation runs with only R1_1 failed.
				Tap(objPage, "btnCalculate");
				Tap(objPage, "btnR1_2Fail");
				Tap(objPage, "btnCalculate");

				// Skip(1) passes over the alert raised before the first calculation. The two
				// results follow, a pass then a fail.
				Assert.Equal(new[] { "This dwelling meets the WHQS.", "This dwelling does not meet the WHQS." }, objHost.Alerts.Skip(1).Select(a => a.Message));
			}
		}

		// Rule: a failed requirement with no alternative fails the dwelling alone.
		[Fact]
		public async Task WHQS_AFailedRequirementWithNoAlternative_FailsTheDwelling()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = await OpenModule(objHost, "WHQS");
				Choose(objHost, objPage, "btnPreset", "WHQS Compliant - House");
				Tap(objPage, "btnNav1");
				// R1_3 fails with no alternative left standing.
				Tap(objPage, "btnR1_3Fail");
				Tap(objPage, "btnCalculate");

				Assert.Equal("This dwelling does not meet the WHQS.", objHost.Alerts.Last().Message);
			}
		}

		// The multi-part survey: values, files, components and the signature.
		[Fact]
		public async Task MPS_SavesACommentedValueWithADrawing_AComponentAndTheSignature()
		{
			using (var objHost = new AppHost())
			{
				// The survey type is answered before opening, because the module asks for it as it
				// opens.
				objHost.Answer("Stock Condition");
				Page objPage = await OpenModule(objHost, "MultiPartAssessment");
				ListView lvAttributes = Control<ListView>(objPage, "lvAttributes");
				TapRow<MPSCellData>(lvAttributes, c => c.Attribute == "Roof Condition");
				Choose(objHost, objPage, "btnValue", "Poor");
				Control<Editor>(objPage, "edComments").Text = "Slipped slates";
				Tap(objPage, "btnSave");
				// The value is written after Save returns, so the test waits for its row.
				await AppHost.Until(() => LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create().GetAll().Count == 1);
				string strPlan = Path.Combine(objHost.Folder, "roof plan.pdf");
				File.WriteAllText(strPlan, "%PDF-1.4");
				// The test's file picker hands back this file on the next pick.
				FilePickerImplementation.NextFile = strPlan;
				Tap(objPage, "btnPhoto1");
				Tap(objPage, "btnSelectFile");
				await AppHost.Until(() => LifespanDatabaseAccess<EntityMPS_DT_Attachment>.Create().GetAll().Count == 1);

				TapRow<MPSCellData>(lvAttributes, c => c.Attribute == "Roof Covering Works");
				Choose(objHost, objPage, "btnValue", "Required");
				Choose(objHost, objPage, "btnValueNew", "External Re-roof");
				// The two answers serve the condition list and then the priority list, in the
				// order they are tapped.
				objHost.Answer("D - Poor", "2 - High Cost");
				Tap(objPage, "btnCondition");
				Tap(objPage, "btnPriority");
				Tap(objPage, "btnSave");
				await AppHost.Until(() => LifespanDatabaseAccess<EntityMPS_DT_Component>.Create().GetAll().Count == 1);

				TapRow<MPSCellData>(lvAttributes, c => c.Attribute == "Declaration");
				// One stroke makes the pad non-empty, so the declaration has a signature to save.
				AppHost.Find<SignaturePadView>(objPage).Single().Strokes.Add(new List<Point> { new Point(10, 10), new Point(200, 120) });
				Tap(objPage, "btnSave");
				// Three value rows: roof condition, the works and the declaration.
				await AppHost.Until(() => LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create().GetAll().Count == 3);

				// Sorting by AttributeId makes indices 0, 1 and 2 the roof condition, the works
				// and the declaration.
				List<EntityMPS_DT_Attribute> lstValues = LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create().GetAll().OrderBy(a => a.AttributeId).ToList();
				Assert.Equal(("Poor", "Slipped slates", "Required"), (lstValues[0].Value, lstValues[0].Comments, lstValues[1].Value));
				Assert.All(lstValues, a => Assert.True(a.DataChanged));
				// The declaration's value is the path of the saved signature file.
				Assert.True(File.Exists(lstValues[2].Value), "The signature is kept as a file");
				EntityMPS_DT_Component objComponent = LifespanDatabaseAccess<EntityMPS_DT_Component>.Create().GetAll().Single();
				// The component hangs off the works value, with quantity 1 and a cost of 9000.
				Assert.Equal((lstValues[1].DataAttributeId, "D - Poor", "2 - High Cost", 1f, 9000f), (objComponent.DataAttributeId, objComponent.Condition, objComponent.Priority, objComponent.Quantity, objComponent.Cost));
				EntityMPS_DT_Attachment objPlan = LifespanDatabaseAccess<EntityMPS_DT_Attachment>.Create().GetAll().Single();
				// The picked PDF is stored as a PDF attachment on the roof condition value.
				Assert.Equal((lstValues[0].DataAttributeId, FileType.PDF, true), (objPlan.DataAttributeId, objPlan.FileType, File.Exists(objPlan.FileName)));
				// Only action sheets were shown, so no step raised an alert.
				Assert.DoesNotContain(objHost.Alerts, a => a.Kind != "ActionSheet");
			}
		}

		// Error path: a number out of range; a photo from the camera.
		[Fact]
		public async Task MPS_RefusesANumberOutOfItsRange_AndSavesAValueAndACameraPhoto()
		{
			using (var objHost = new AppHost())
			{
				objHost.Answer("Stock Condition");
				Page objPage = await OpenModule(objHost, "MultiPartAssessment");
				// The property id is read now so the queries below are limited to this property.
				int intPropertyId = UserInterface.SelectedPropertyId;
				ListView lvAttributes = Control<ListView>(objPage, "lvAttributes");
				TapRow<MPSCellData>(lvAttributes, c => c.Attribute == "Number of Occupants");
				Control<Entry>(objPage, "entValue").Text = "25";
				Tap(objPage, "btnSave");
				// The range check reports through an alert after the tap returns, so the test
				// waits for it.
				await AppHost.Until(() => objHost.Alerts.Any(a => a.Kind == "Alert"));
				Assert.Equal("The Value must be between 0 and 20.", objHost.Alerts.Last().Message);
				// A value inside the range saves on the second try.
				Control<Entry>(objPage, "entValue").Text = "4";
				Tap(objPage, "btnSave");
				await AppHost.Until(() => LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create().GetAll().Count == 1);

				TapRow<MPSCellData>(lvAttributes, c => c.Attribute == "Roof Condition");
				Choose(objHost, objPage, "btnValue", "Poor");
				Tap(objPage, "btnPhoto1");
				Tap(objPage, "btnCamera");
				await AppHost.Until(() => LifespanDatabaseAccess<EntityMPS_DT_Attachment>.Create().GetAll().Count == 1);

				var lstSaved = LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create().Find(a => a.PropertyId == intPropertyId).OrderBy(a => a.DataAttributeId).ToList();
				// In DataAttributeId order, the occupant count comes before the roof value.
				Assert.Equal(new[] { "4", "Poor" }, lstSaved.Select(a => a.Value));
				EntityMPS_DT_Attachment objPhoto = Assert.Single(LifespanDatabaseAccess<EntityMPS_DT_Attachment>.Create().Find(a => a.PropertyId == intPropertyId));
				// The camera photo links to the roof value, the second saved row.
				Assert.Equal(lstSaved[1].DataAttributeId, objPhoto.DataAttributeId);
				Assert.True(File.Exists(objPhoto.FileName));
			}
		}

		// EEM pre-design: the elevations' wall areas, their total and the insulated share, calculated
		// from the areas entered.
		[Fact]
		public async Task MPS_EEMSurvey_CalculatesTheWallAreasAndTheInsulatedPercentage()
		{
			using (var objHost = new AppHost())
			{
				objHost.Answer("EEM Pre-design survey");
				Page objPage = await OpenModule(objHost, "MultiPartAssessment");
				ListView lvAttributes = Control<ListView>(objPage, "lvAttributes");
				// Each pair is an attribute name and the text entered for it.
				var aAreas = new[] { ("Elevation 1 Main Wall Area (m²)", "20"), ("Elevation 1 Gable Wall Area (m²)", "12.5"), ("Elevation 2 Main Wall Area (m²)", "47.5"), ("Wall Area Already Insulated (m²)", "20") };
				for (int intArea = 0; intArea < aAreas.Length; intArea++)
				{
					TapRow<MPSCellData>(lvAttributes, c => c.Attribute == aAreas[intArea].Item1);
					Control<Entry>(objPage, "entValue").Text = aAreas[intArea].Item2;
					Tap(objPage, "btnSave");
					// Waits for each save before opening the next row, so each count matches the
					// loop index plus one.
					await AppHost.Until(() => LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create().GetAll().Count == intArea + 1);
				}
				// The answers pick the calculation from the insert menu and confirm it.
				objHost.Answer("Calculate External Wall Areas", "Yes");
				Tap(objPage, "btnInsert");
				// Waits until a second alert appears, the one carrying the calculation's report.
				await AppHost.Until(() => objHost.Alerts.Count(a => a.Kind == "Alert") == 2);

				// ToDictionary throws on a repeated AttributeId, so each attribute must have a
				// single row.
				var dctValues = LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create().GetAll().ToDictionary(a => a.AttributeId, a => a.Value);
				// Elevation 1, elevation 2, the total and the percentage (80 of 100 m²).
				Assert.Equal(new[] { "32.5", "47.5", "80", "80" }, new[] { 1009210, 1009213, 1009215, 1009216 }.Select(i => dctValues[i]));
				// The report leads with the count of calculated wall areas.
				Assert.StartsWith("4 External Wall Areas", objHost.Alerts.Last().Message);
			}
		}
	}
}
