/*
 * Drives the fire risk assessment screens end to end inside an AppHost. Each test signs in,
 * downloads properties from the server and opens the Fire module from the main screen. It then
 * works the UI by selecting classifications in the master list, tapping row buttons and toolbar
 * items, and answering the alerts the app raises. Alerts are answered from the queue that
 * AppHost.Answer fills, so answers are queued before the tap that opens them. Results are checked
 * in the local database through the access classes and in the alert messages. A control's text,
 * order or visibility on a page is part of what the helpers rely on to find it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Controls;
using DralaVio.Core;
using DralaVio.Core.Modules;
using Sync = DralaVio.Core.Sync.Sync;
using DralaVio.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace DralaVio.Tests
{
	// Fire risk assessment, from the selected property's Fire button.
	public class FireTests
	{
		// Flat 3, 8 Castle Road: on the server with the fire module and an outstanding FRA work.
		private const string strUPRN = "100100000002";

		// The name of its Fire button: a property with no assessment yet opens on PAS 79-2 V2.
		private const string strFire = "Fire2020_2";

		// Signs in, downloads the property (and another, with the core data) and opens the module of that name
		// from its button.
		internal static async Task<Page> OpenModule(AppHost objHost, string strUPRN, string strModule, string strOtherUPRN = null)
		{
			await objHost.SignIn("surveyor", "Surveyor#2024");
			// The results go into a list so that the other property's results can be appended and
			// both downloaded in one call.
			List<Core.Sync.Address> lstFound = (await new Sync().Search(strUPRN)).ToList();
			if (strOtherUPRN != null)
			{
				lstFound.AddRange(await new Sync().Search(strOtherUPRN));
			}
			// DownloadAddresses returns how many addresses came down; equality means every address
			// found was downloaded.
			Assert.Equal(lstFound.Count, await new Sync().DownloadAddresses(lstFound));
			return await objHost.OpenModule(strModule, strUPRN);
		}

		// The photos recorded on the device: those the property came down with (what other tests sent
		// the server) are left out.
		internal static List<EntityAttachment> Recorded()
		{
			// Rows with no DownloadedOn were made on this device, so photos the property came down
			// with from the server are not counted.
			return LifespanDatabaseAccess<EntityAttachment>.Create().Find(a => a.DownloadedOn == null).ToList();
		}

		internal static void Activate(Page objPage, string strText)
		{
			((IMenuItemController)objPage.ToolbarItems.Single(t => t.Text == strText)).Activate();
		}

		// Taps a classification in the master list; the list of the detail page it shows is returned.
		private static ListView SelectClassification(ModuleFirePage objFire, int intNumber)
		{
			ListView lvClassifications = AppHost.Find<ListView>(objFire.Master).Single();
			// Setting SelectedItem is what makes the page show that classification's detail; the
			// first ListView in the detail is its question list.
			lvClassifications.SelectedItem = Classification(objFire, intNumber);
			return AppHost.Find<ListView>(objFire.Detail).First();
		}

		private static FRAClassification Classification(ModuleFirePage objFire, int intNumber)
		{
			ListView lvClassifications = AppHost.Find<ListView>(objFire.Master).Single();
			// The classifications come grouped, so the groups are flattened; Single fails unless
			// exactly one has that number.
			return ((IEnumerable)lvClassifications.ItemsSource).Cast<FRAClassificationGroup>().SelectMany(g => g).Single(c => c.ClassificationNumber == intNumber);
		}

		// The row of a list as the phone shows it.
		private static View Row(ListView lvList, int intRow)
		{
			// TemplatedItems builds the row's cell, so the buttons and entries inside it exist and
			// can be found.
			return ((ViewCell)lvList.TemplatedItems[intRow]).View;
		}

		private static void Tap(Element objElement, string strText)
		{
			// Only a visible button counts; Single fails when the row shows none or several with
			// that text.
			AppHost.Find<Button>(objElement).Single(b => b.Text == strText && b.IsVisible).SendClicked();
		}

		// Taps a question and, on the question editor, writes a comment and marks it as an action.
		private static async Task<ModuleFireEditQuestionPage> AddAction(AppHost objHost, ListView lvQuestions, int intRow, string strComment)
		{
			NavigationPage objNavigation = (NavigationPage)objHost.Page;
			// The tap pushes the editor asynchronously, so the test waits until it is the current
			// page.
			lvQuestions.NotifyRowTapped(intRow, null);
			await AppHost.Until(() => objNavigation.CurrentPage is ModuleFireEditQuestionPage);
			ModuleFireEditQuestionPage objEdit = (ModuleFireEditQuestionPage)objNavigation.CurrentPage;
			FRAComment objComment = AppHost.Find<FRAComment>(objEdit).Single();
			Editor edComment = AppHost.Find<Editor>(objComment).Single();
			edComment.Text = strComment;
			// SendCompleted is raised as if the user finished editing; the comment is checked as
			// saved only after it.
			edComment.SendCompleted();
			AppHost.Find<Switch>(objComment).Single().IsToggled = true;
			return objEdit;
		}

		// Record a fire risk assessment.
		[Fact]
		public async Task Assessment_SavesInlineAnswersQuestionEditsCommentsActionsAndPhotos()
		{
			using (var objHost = new AppHost())
			{
				ModuleFirePage objFire = Assert.IsType<ModuleFirePage>(await OpenModule(objHost, strUPRN, strFire));
				NavigationPage objNavigation = (NavigationPage)objHost.Page;
				// Read after the module opens, when the main screen's selection has set it.
				int intPropertyId = UserInterface.SelectedPropertyId;
				ListView lvAssessment = SelectClassification(objFire, 0);
				List<FRAQuestion> lstAssessment = Classification(objFire, 0).FRAQuestions.ToList();
				// The answer is queued before the tap, since the tap opens an action sheet that
				// takes the next queued answer.
				objHost.Answer("Type 3");
				Tap(Row(lvAssessment, 0), "NOT SET");
				// The date is picked by its display text plus " (TODAY)", and it is checked below
				// in "yyyy-MM-dd" form.
				objHost.Answer(Fire.ToDateDisplayString(DateTime.Today) + " (TODAY)");
				// FindIndex gives the question's position in the classification, which is also its
				// row in the list.
				Tap(Row(lvAssessment, lstAssessment.FindIndex(q => q.LifespanReferenceCode == 9300010)), "NOT SET");
				ListView lvQuestions = SelectClassification(objFire, 7);
				int[] aReferences = Classification(objFire, 7).FRAQuestions.Select(q => q.LifespanReferenceCode).ToArray();

				Tap(Row(lvQuestions, 0), "Yes");
				ModuleFireEditQuestionPage objEdit = await AddAction(objHost, lvQuestions, 1, "Fuse board cover missing");
				// The first Picker on the editor holds the question's answer, so the answer is set
				// to "No" here.
				AppHost.Find<Picker>(objEdit).First().SelectedItem = "No";
				FRAComment objComment = AppHost.Find<FRAComment>(objEdit).Single();
				// The second Entry in the comment is the quantity, which is read back as 2.0
				// below.
				AppHost.Find<Entry>(objComment).ElementAt(1).Text = "2";
				AppHost.Find<Picker>(objComment).First().SelectedItem = "Medium";
				// The comment's button with a command opens the photo popup, and "Camera" is
				// tapped on the topmost popup.
				AppHost.Find<Button>(objComment).First(b => b.Command != null).SendClicked();
				Tap(PopupNavigation.Instance.PopupStack.Last(), "Camera");
				await AppHost.Until(() => LifespanDatabaseAccess<EntityFRAPhotos>.Create().GetAll().Count == 1);
				await objNavigation.PopAsync();
				Activate(objFire, "Add Photo");
				// One photo was taken on the question and one from the toolbar, so two attachments
				// were recorded.
				await AppHost.Until(() => Recorded().Count == 2);

				// ToDictionary throws if a reference has two answers, so one answer per question
				// is also checked.
				Dictionary<int, string> dicAnswers = new FRAAnswer().GetAnswers(intPropertyId).ToDictionary(a => a.LifespanReference, a => a.Answer);
				Assert.Equal(("Type 3", DateTime.Today.ToString("yyyy-MM-dd")), (dicAnswers[lstAssessment[0].LifespanReferenceCode], dicAnswers[9300010]));
				Assert.Equal("Yes", dicAnswers[aReferences[0]]);
				Assert.Equal("No", dicAnswers[aReferences[1]]);
				Assert.Equal("Fuse board cover missing", FraComments.GetComment(intPropertyId, aReferences[1]));
				EntityFRAActionPlanItem objAction = LifespanDatabaseAccess<EntityFRAActionPlanItem>.Create().GetAll().Single();
				// As the first action on the question, it has sequence 1.
				Assert.Equal((aReferences[1], 1, "Medium", 2.0, "Fire door works"), (objAction.LifespanReference, objAction.ActionSequence, objAction.Priority, objAction.Quantity, objAction.RateDescription));
				Assert.Equal(DateTime.Today.AddDays(90), objAction.DeadlineDate);
				EntityFRAPhotos objPhoto = LifespanDatabaseAccess<EntityFRAPhotos>.Create().GetAll().Single();
				List<EntityAttachment> lstAttachments = Recorded();
				Assert.All(lstAttachments, a => Assert.True(a.AttachmentType == "FRA" && a.PropertyId == intPropertyId && System.IO.File.Exists(a.FileName)));
				// The question's photo is the attachment not described as a general photograph,
				// and the FRA photo row points at it.
				Assert.Equal(objPhoto.AttachmentId, lstAttachments.Single(a => a.Description != "FRA General Photograph").AttachmentId);
				// Action sheets and prompts are allowed; a plain alert here would mean an error
				// was shown.
				Assert.DoesNotContain(objHost.Alerts, a => a.Kind == "Alert");
			}
		}

		// Switch the PAS template.
		[Fact]
		public async Task SwitchTemplate_ReopensTheAssessmentOnThePickedPASVersion()
		{
			using (var objHost = new AppHost())
			{
				ModuleFirePage objFire = Assert.IsType<ModuleFirePage>(await OpenModule(objHost, strUPRN, strFire));
				NavigationPage objNavigation = (NavigationPage)objHost.Page;

				Activate(objFire, "Switch PAS Template - PAS 79-1 :2020");
				// The switch replaces the page rather than pushing over it, as the next checks on
				// the navigation stack show.
				await AppHost.Until(() => objNavigation.CurrentPage != objFire);

				ModuleFirePage objSwitched = Assert.IsType<ModuleFirePage>(objNavigation.CurrentPage);
				Assert.Equal("Fire Risk Assessment - PAS 79-1 : 2020", objSwitched.Title);
				Assert.DoesNotContain(objFire, objNavigation.Navigation.NavigationStack);
				Assert.Equal(FireConstants.PAS79_1, LifespanDatabaseAccess<EntityFra>.Create().GetAll().Single(f => f.PropertyId == UserInterface.SelectedPropertyId).ActiveFRAVersion);
				// With integer division, a reference such as 9202504 gives 92, while the template
				// the page opened on uses references such as 9300010, giving 93.
				Assert.Contains(Classification(objSwitched, 7).FRAQuestions, q => q.LifespanReferenceCode / 100000 == 92);
			}
		}

		// Validation lists unanswered questions, missing comments and incomplete actions.
		[Fact]
		public async Task Validate_ListsUnansweredQuestionsMissingCommentsAndIncompleteActions()
		{
			using (var objHost = new AppHost())
			{
				ModuleFirePage objFire = Assert.IsType<ModuleFirePage>(await OpenModule(objHost, strUPRN, strFire));
				NavigationPage objNavigation = (NavigationPage)objHost.Page;
				// Question 4.1 is answered "No" and 16.1 "Yes"; the action on 7.2a gets a comment
				// but no quantity or priority.
				Tap(Row(SelectClassification(objFire, 4), 0), "No");
				Tap(Row(SelectClassification(objFire, 16), 0), "Yes");
				await AddAction(objHost, SelectClassification(objFire, 7), 1, "Test the fixed installation");
				await objNavigation.PopAsync();

				Activate(objFire, "Validate FRA");
				// Validation raises one alert per kind of problem, in the order asserted below.
				await AppHost.Until(() => objHost.Alerts.Count == 3);

				string[] aMessages = objHost.Alerts.Select(a => a.Message).ToArray();
				Assert.StartsWith("The following questions are unanswered", aMessages[0]);
				Assert.Contains("16.2 - Comments and deficiencies observed", aMessages[0]);
				// 4.1 was answered, so it must not be listed as unanswered.
				Assert.DoesNotContain("\n4.1 - ", aMessages[0]);
				Assert.StartsWith("The following questions have incomplete mandatory comments", aMessages[1]);
				// The expected messages cut each question's text to its first 50 characters and
				// add "....", under the classification's heading.
				Assert.Contains("Including Process Hazards That Impact On General Fire Precautions :\n16.1 - Are there any other significant fire hazards that ....\n", aMessages[1]);
				Assert.Contains("Electrical Sources Of Ignition :\n7.2a - Have fixed installation(s) been periodically inspe....\n", aMessages[2]);
				// A classification whose answers need nothing more shows the ok icon; one with a
				// missing comment shows warn.
				Assert.Equal("ic_status_ok", Classification(objFire, 4).Status);
				Assert.Equal("ic_status_warn", Classification(objFire, 16).Status);
			}
		}

		// Rule: with comments and actions complete, one unanswered question alone is reported.
		[Fact]
		public async Task Validate_RefusesWhileOneQuestionIsUnanswered()
		{
			using (var objHost = new AppHost())
			{
				ModuleFirePage objFire = Assert.IsType<ModuleFirePage>(await OpenModule(objHost, strUPRN, strFire));
				int intPropertyId = UserInterface.SelectedPropertyId;
				// Every question answered, with the comments that are mandatory, but 21.1.
				foreach (FRAQuestion objQuestion in AppHost.Find<ListView>(objFire.Master).Single().ItemsSource.Cast<FRAClassificationGroup>().SelectMany(g => g).SelectMany(c => c.FRAQuestions))
				{
					if (objQuestion.QuestionId != "21.1")
					{
						new FRAAnswer().SaveAnswerData(new EntityFRAAnswer { PropertyId = intPropertyId, LifespanReference = objQuestion.LifespanReferenceCode, Answer = "Yes" });
					}
					if (objQuestion.CommentsMandatory)
					{
						new FraComments().SaveCommentsData(new EntityFRAComments { PropertyId = intPropertyId, LifespanReference = objQuestion.LifespanReferenceCode, Sequence = 1, Comments = "Seen" });
					}
				}

				Activate(objFire, "Validate FRA");
				await AppHost.Until(() => objHost.Alerts.Count == 1);

				// The message is the header, then " : " and three newlines, then the heading and
				// the cut question line.
				Assert.Equal("The following questions are unanswered : \n\n\nMeans Of Giving Warning In Case Of Fire :\n21.1 - Is a reasonable fire detection and fire alarm syst....\n", objHost.Alerts.Single().Message);
				Assert.Equal("ic_status_warn", Classification(objFire, 21).Status);
			}
		}

		// Rule: a comment added after stored comments whose sequences have a gap takes the next
		// free sequence and leaves the stored comments as they are.
		[Fact]
		public async Task AddComment_AfterStoredCommentsWithAGap_KeepsThemAndAddsANewOne()
		{
			using (var objHost = new AppHost())
			{
				ModuleFirePage objFire = Assert.IsType<ModuleFirePage>(await OpenModule(objHost, strUPRN, strFire));
				NavigationPage objNavigation = (NavigationPage)objHost.Page;
				int intPropertyId = UserInterface.SelectedPropertyId;
				ListView lvQuestions = SelectClassification(objFire, 7);
				int intReference = Classification(objFire, 7).FRAQuestions.ElementAt(1).LifespanReferenceCode;
				// Sequences 1 and 3 are stored, leaving a gap at 2.
				foreach (int intSequence in new[] { 1, 3 })
				{
					new FraComments().SaveCommentsData(new EntityFRAComments { PropertyId = intPropertyId, LifespanReference = intReference, Sequence = intSequence, Comments = "Comment " + intSequence });
				}
				lvQuestions.NotifyRowTapped(1, null);
				await AppHost.Until(() => objNavigation.CurrentPage is ModuleFireEditQuestionPage);

				Tap(objNavigation.CurrentPage, "Add Comment");
				// "Add Comment" adds the new comment editor at the end, so the last FRAComment is
				// the new one.
				Editor edComment = AppHost.Find<Editor>(AppHost.Find<FRAComment>(objNavigation.CurrentPage).Last()).Single();
				edComment.Text = "Comment 4";
				edComment.SendCompleted();

				IList<EntityFRAComments> lstComments = new FraComments().LoadCommentsData(intPropertyId, intReference);
				// The new comment takes 4, one past the highest sequence; it does not fill the gap
				// at 2, nor take the count plus one, which would be 3 and collide.
				Assert.Equal(new[] { (1, "Comment 1"), (3, "Comment 3"), (4, "Comment 4") }, lstComments.OrderBy(c => c.Sequence).Select(c => (c.Sequence, c.Comments)));
			}
		}

		// Yes/no answers on PAS 79-1 :2020, uploaded and downloaded again, come back as given.
		[Fact]
		public async Task PAS79_1Answers_ComeBackAsGivenAfterUploadAndDownload()
		{
			using (var objHost = new AppHost())
			{
				const string strOtherUPRN = "100100000001";
				ModuleFirePage objFire = Assert.IsType<ModuleFirePage>(await OpenModule(objHost, strOtherUPRN, strFire));
				NavigationPage objNavigation = (NavigationPage)objHost.Page;
				int intPropertyId = UserInterface.SelectedPropertyId;
				Activate(objFire, "Switch PAS Template - PAS 79-1 :2020");
				// The wait is for a new ModuleFirePage, since the old page is the current one
				// until the switch completes.
				await AppHost.Until(() => objNavigation.CurrentPage is ModuleFirePage objNew && objNew != objFire);
				ModuleFirePage objSwitched = (ModuleFirePage)objNavigation.CurrentPage;
				// 25.4 and 27.1 are yes/no, 25.4a and 26.1 yes/no/N/A.
				ListView lvProcedures = SelectClassification(objSwitched, 25);
				Tap(Row(lvProcedures, 3), "Yes");
				Tap(Row(lvProcedures, 4), "Yes");
				Tap(Row(SelectClassification(objSwitched, 26), 0), "Yes");
				Tap(Row(SelectClassification(objSwitched, 27), 0), "Yes");
				await objNavigation.PopAsync();

				SyncPage_Upload objUpload = SyncTests.Show<SyncPage_Upload>(await SyncTests.OpenSync(objHost));
				// The changed properties' rows, as the screen shows them, before all are selected.
				SyncTests.Rows(objUpload);
				// The first switch in the master list selects every changed property.
				AppHost.Find<Switch>(objUpload.Master).First().IsToggled = true;
				// "Yes" answers the confirmation that Upload raises.
				objHost.Answer("Yes");
				Tap(objUpload, "Upload");
				// Both outcomes of the upload have titles starting "Upload ", so the wait ends on
				// either and the next line checks which one.
				await AppHost.Until(() => objHost.Alerts.Any(a => a.Title.StartsWith("Upload ")));
				Assert.Equal("Upload Complete", objHost.Alerts.Last().Title);
				// Downloading again rewrites the property's local answers with what the server
				// holds.
				await new Sync().DownloadAddresses(await new Sync().Search(strOtherUPRN));

				Dictionary<int, string> dicAnswers = new FRAAnswer().GetAnswers(intPropertyId).ToDictionary(a => a.LifespanReference, a => a.Answer);
				// The four references are the rows tapped above, in the same order.
				Assert.Equal(new[] { "Yes", "Yes", "Yes", "Yes" }, new[] { 9202504, 9202505, 9202601, 9202701 }.Select(r => dicAnswers[r]));
			}
		}

		// The action plan and outstanding works.
		[Fact]
		public async Task ActionPlan_EditsAreSavedAndOutstandingWorkIsCompleted()
		{
			using (var objHost = new AppHost())
			{
				ModuleFirePage objFire = Assert.IsType<ModuleFirePage>(await OpenModule(objHost, strUPRN, strFire));
				NavigationPage objNavigation = (NavigationPage)objHost.Page;
				await AddAction(objHost, SelectClassification(objFire, 7), 1, "Test the fixed installation");
				await objNavigation.PopAsync();

				// Classification 1001 shows the action plan detail rather than questions.
				ListView lvActions = SelectClassification(objFire, 1001);
				Assert.IsType<ModuleFirePageDetailActions>(objFire.Detail);
				// The second Entry in the action row is the quantity; it is saved on
				// SendCompleted.
				Entry enQuantity = AppHost.Find<Entry>(Row(lvActions, 0)).ElementAt(1);
				enQuantity.Text = "4";
				enQuantity.SendCompleted();
				Assert.Equal(4, LifespanDatabaseAccess<EntityFRAActionPlanItem>.Create().GetAll().Single().Quantity);

				// Classification 1002 lists the outstanding works that the property came down
				// with.
				ListView lvOutstanding = SelectClassification(objFire, 1002);
				Assert.IsType<ModuleFirePageDetailActionsOutstanding>(objFire.Detail);
				Assert.Equal("Replace the flat entrance door with a self-closing fire door", AppHost.Find<Label>(Row(lvOutstanding, 0)).First().Text);
				Tap(Row(lvOutstanding, 0), "Complete");

				EntityWork objWork = LifespanDatabaseAccess<EntityWork>.Create().GetAll().Single();
				Assert.True(objWork.Completed);
				Assert.NotNull(objWork.ModifiedOn);
				// Once completed, the row's only button is disabled, so the work cannot be
				// completed twice.
				Assert.False(AppHost.Find<Button>(Row(lvOutstanding, 0)).Single().IsEnabled);
			}
		}
	}
}
