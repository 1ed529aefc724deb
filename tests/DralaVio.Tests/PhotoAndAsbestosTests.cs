/*
 * These xUnit tests drive the app's pages through AppHost, with no real screen, for the property
 * held in strUPRN. They cover asbestos samples, the photographic record, the photo editor and
 * copying a photo to another property. The helpers find a control by the label beside it in a
 * form's grid, type into it, tap it or pick from the list it opens. A dialog's reply is queued
 * with objHost.Answer before the tap that shows the dialog. Each test then checks the stored
 * entities, the recorded attachments from FireTests.Recorded and the photo files on disk.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Pages;
using SkiaSharp;
using Xamarin.Forms;
using Xunit;

namespace DralaVio.Tests
{
	// Asbestos samples, the photographic record, the photo editor and copying a photo,
	// from the selected property's module buttons.
	public class PhotoAndAsbestosTests
	{
		// 12 Church Street: on the server with the asbestos module.
		private const string strUPRN = "100100000001";

		// The controls beside a label on a form.
		private static View[] Field(Page objPage, string strLabel)
		{
			// First throws if no label has exactly this text. When labels repeat, the first one
			// found wins.
			Label lblField = AppHost.Find<Label>(objPage).First(l => l.Text == strLabel);
			// The label's parent must be a Grid, or the cast throws. The result holds every child
			// in the label's row at column 1 and may be empty.
			return ((Grid)lblField.Parent).Children.Where(c => Grid.GetRow(c) == Grid.GetRow(lblField) && Grid.GetColumn(c) == 1).ToArray();
		}

		private static void Type(Page objPage, string strLabel, string strText)
		{
			// The text is set on the first InputView in the row, whether it is an Entry or an
			// Editor, without any keyboard events.
			Field(objPage, strLabel).OfType<InputView>().First().Text = strText;
		}

		// Taps the button beside a label and picks an option from the list it shows.
		private static void Pick(AppHost objHost, Page objPage, string strLabel, string strOption)
		{
			// The answer must be queued before the click, because the click shows the list that
			// takes it. The reply is the option text after
			// UserInterface.strAction_PrefixNotSelected.
			objHost.Answer(UserInterface.strAction_PrefixNotSelected + strOption);
			Field(objPage, strLabel).OfType<Button>().First().SendClicked();
		}

		private static void Tap(Page objPage, string strText)
		{
			// Hidden buttons are skipped, so a form may keep hidden buttons with the same text.
			AppHost.Find<Button>(objPage).First(b => b.Text == strText && b.IsVisible).SendClicked();
		}

		// A positive sample, scored 1+1+1+1 for the material and 1, (2+2+1)/3, (1+1+0)/3 and
		// (1+2)/2, each average rounded up, for the priority.
		private static void FillSample(AppHost objHost, Page objPage)
		{
			// Single requires exactly one button in the Sample ID row.
			Field(objPage, "Sample ID :").OfType<Button>().Single().SendClicked();
			Pick(objHost, objPage, "Survey Type :", "Management");
			Pick(objHost, objPage, "Action Taken :", "Manage in situ");
			Pick(objHost, objPage, "Sample Type :", "Sampled");
			Pick(objHost, objPage, "Sample Results :", "Positive");
			Type(objPage, "Location (1) :", "Internal");
			Type(objPage, "Location (2) :", "Kitchen");
			Type(objPage, "Element Type :", "Ceiling");
			Type(objPage, "Action Required :", "Manage in situ");
			Tap(objPage, "Today");
			Type(objPage, "Consultant Name :", "Acme Surveys");
			Type(objPage, "Surveyor Name :", "Sam Surveyor");
			Pick(objHost, objPage, "Product Type (or debris from product) :", "Asbestos cement");
			Pick(objHost, objPage, "Condition :", "Low damage (a few scratches or surface marks; broken edges on boards, tiles etc)");
			Pick(objHost, objPage, "Surface Type/Treatment :", "Composite");
			Pick(objHost, objPage, "Asbestos Type :", "Chrysotile");
			Pick(objHost, objPage, "Main Type of Activity in the Area :", "Low disturbance (SCORE = 1)");
			Pick(objHost, objPage, "Location :", "Small rooms (SCORE = 2)");
			Pick(objHost, objPage, "Accessibility :", "Easily disturbed (SCORE = 2)");
			Pick(objHost, objPage, "Extent/Amount :", "Up to 10 m2 (SCORE = 1)");
			Pick(objHost, objPage, "Number of Occupants :", "One to three (SCORE = 1)");
			Pick(objHost, objPage, "Frequency of Use of the Area :", "Monthly (SCORE = 1)");
			Pick(objHost, objPage, "Average Time the Area is in Use :", "Under one hour (SCORE = 0)");
			// Frequency of Maintenance Activity is left out here, so the refusal test can use this
			// method as it is. The other tests pick it afterwards.
			Pick(objHost, objPage, "Type of Maintenance Activity :", "Low disturbance (SCORE = 1)");
			Type(objPage, "Quantity :", "12");
		}

		// An asbestos sample.
		[Fact]
		public async Task Asbestos_SaveScoresTheSampleWithItsPhotoThenCopyAndDelete()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = Assert.IsType<ModuleAsbestosPage>(await FireTests.OpenModule(objHost, strUPRN, "Asbestos"));
				FillSample(objHost, objPage);
				// This completes the last priority pair, (1+2)/2.
				Pick(objHost, objPage, "Frequency of Maintenance Activity :", "Monthly (SCORE = 2)");
				Tap(objPage, "Camera");
				// The camera fills the Filename editor later, so the test waits for it before
				// typing the description.
				await AppHost.Until(() => !string.IsNullOrEmpty(Field(objPage, "Filename :").OfType<Editor>().Single().Text));
				Type(objPage, "Description :", "Kitchen ceiling");

				Tap(objPage, "Save");

				// Single also checks that Save wrote exactly one sample.
				EntityAsbestos objSaved = LifespanDatabaseAccess<EntityAsbestos>.Create().GetAll().Single();
				Assert.Equal(("Management", "Positive", "Kitchen", "Manage in situ", true), (objSaved.SurveyType, objSaved.SampleResults, objSaved.Location2, objSaved.ActionTaken, objSaved.Active));
				// Material 1+1+1+1 = 4. Priority is 1 + ceil(5/3)=2 + ceil(2/3)=1 + ceil(3/2)=2 =
				// 6. The risk total is 4+6 = 10, which falls in the Medium band.
				Assert.Equal((4, 6, 10, "Medium"), (objSaved.MATotal, objSaved.PATotal, objSaved.RATotal, objSaved.RAFactor));
				// Quantity 12 scales both estimates: 12 × 20 = 240 and 12 × 60 = 720.
				Assert.Equal((12 * 20.0, 12 * 60.0), (objSaved.TotalCostEstimatedMinimum, objSaved.TotalCostEstimatedMaximum));
				// The photo is tied to the sample by AttachmentType "Asbestos" and ReferenceId
				// equal to the sample's Id.
				EntityAttachment objPhoto = FireTests.Recorded().Single();
				Assert.Equal(("Asbestos", objSaved.Id, "Kitchen ceiling"), (objPhoto.AttachmentType, objPhoto.ReferenceId, objPhoto.Description));
				Assert.True(File.Exists(objPhoto.FileName));

				ListView lvSamples = AppHost.Find<ListView>(objPage).Single();
				// The row is selected first and then the tap is raised, so the tap handler sees a
				// selection as it would on a device.
				lvSamples.SelectedItem = ((IList)lvSamples.ItemsSource)[0];
				lvSamples.NotifyRowTapped(0, null);
				// This queues the Yes for the confirmation that Save Copy raises.
				objHost.Answer("Yes");
				Tap(objPage, "Save Copy");
				// The copy finishes later, so the test waits for the second row.
				await AppHost.Until(() => LifespanDatabaseAccess<EntityAsbestos>.Create().GetAll().Count == 2);
				EntityAsbestos objCopy = LifespanDatabaseAccess<EntityAsbestos>.Create().GetAll().Single(a => a.Id != objSaved.Id);
				Assert.Equal((objSaved.SampleID, objSaved.RATotal), (objCopy.SampleID, objCopy.RATotal));
				// The copy keeps the sample's SampleID and scores, but no second attachment is
				// recorded for it.
				Assert.Single(FireTests.Recorded());

				// Row 0 is still the original sample, as the check on the survivor's Id below
				// confirms.
				lvSamples.SelectedItem = ((IList)lvSamples.ItemsSource)[0];
				lvSamples.NotifyRowTapped(0, null);
				objHost.Answer("Yes");
				Tap(objPage, "Delete");
				await AppHost.Until(() => LifespanDatabaseAccess<EntityAsbestos>.Create().GetAll().Count == 1);

				Assert.Equal(objCopy.Id, LifespanDatabaseAccess<EntityAsbestos>.Create().GetAll().Single().Id);
				// Deleting the original removes its attachment record and its photo file, and
				// drops its row from the list.
				Assert.Empty(FireTests.Recorded());
				Assert.False(File.Exists(objPhoto.FileName));
				Assert.Single((IList)lvSamples.ItemsSource);
			}
		}

		// With photo stamping on, the photo saved with a new sample is stamped.
		[Fact]
		public async Task Asbestos_SaveStampsTheNewSamplesPhoto()
		{
			using (var objHost = new AppHost())
			{
				await objHost.SignIn("surveyor", "Surveyor#2024");
				// The queued reply picks the stamping option from the list that Settings shows
				// when it is activated.
				objHost.Answer("Enable Photo Date and Time Imprinting");
				FireTests.Activate(AppHost.Find<Main_Master>(objHost.Page).Single(), "Settings");
				// The property is fetched from the server by UPRN before objHost.OpenModule is
				// given it.
				await new Core.Sync.Sync().DownloadAddresses(await new Core.Sync.Sync().Search(strUPRN));
				Page objPage = Assert.IsType<ModuleAsbestosPage>(await objHost.OpenModule("Asbestos", strUPRN));
				FillSample(objHost, objPage);
				Pick(objHost, objPage, "Frequency of Maintenance Activity :", "Monthly (SCORE = 2)");
				Tap(objPage, "Camera");
				Editor edFileName = Field(objPage, "Filename :").OfType<Editor>().Single();
				await AppHost.Until(() => !string.IsNullOrEmpty(edFileName.Text));
				string strFile = edFileName.Text;
				// The bytes are kept from before Save. The file name stays the same, so differing
				// bytes afterwards show that the file was rewritten in place.
				byte[] aTaken = File.ReadAllBytes(strFile);
				Type(objPage, "Description :", "Kitchen ceiling");

				Tap(objPage, "Save");

				Assert.Equal(strFile, FireTests.Recorded().Single().FileName);
				Assert.NotEqual(aTaken, File.ReadAllBytes(strFile));
			}
		}

		// Error path: a sample without its scores.
		[Fact]
		public async Task Asbestos_SaveRefusesASampleWithoutItsScoresAndWritesNothing()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = Assert.IsType<ModuleAsbestosPage>(await FireTests.OpenModule(objHost, strUPRN, "Asbestos"));
				// All but the last priority score.
				FillSample(objHost, objPage);

				// Save is tapped without Frequency of Maintenance Activity picked.
				Tap(objPage, "Save");

				// Only the start of the alert is matched; the rest of the message may vary.
				Assert.Contains(objHost.Alerts, a => a.Message != null && a.Message.StartsWith("IMPORTANT : You MUST Complete ALL the Highlighted Fields"));
				Assert.Empty(LifespanDatabaseAccess<EntityAsbestos>.Create().GetAll());
			}
		}

		// Rule: the asbestos score bands and a negative result.
		[Fact]
		public async Task AsbestosScores_TwentyIsVeryHighAndANegativeResultScoresNothing()
		{
			using (var objHost = new AppHost())
			{
				await objHost.SignIn("surveyor", "Surveyor#2024");
				// Core data is synced first, presumably so that the descriptions below have scores
				// to map to.
				await new Core.Sync.Sync().SyncCoreData();
				Asbestos objModule = new Asbestos(new Address(strUPRN));
				EntityAsbestos objSample = new EntityAsbestos
				{
					Active = true, SampleResults = Asbestos.strSampleResults_Positive,
					MADescription1 = "Pipe lagging", MADescription2 = "High damage", MADescription3 = "Unsealed", MADescription4 = "Crocidolite",
					PADescription1 = "Periodic disturbance", PADescription2 = "Small rooms", PADescription3 = "Easily disturbed", PADescription4 = "Over 10 m2",
					PADescription5 = "Four to ten", PADescription6 = "Weekly", PADescription7 = "Three to six hours", PADescription8 = "Medium disturbance", PADescription9 = "Monthly"
				};

				// The sample is passed by ref, and the scores are written back into it.
				objModule.CalculateAsbestosScores(ref objSample);
				// Material 12 plus priority 8 gives a risk total of 20, which is in the V High
				// band.
				Assert.Equal((12, 8, 20, "V High"), (objSample.MATotal, objSample.PATotal, objSample.RATotal, objSample.RAFactor));

				objSample.SampleResults = Asbestos.strSampleResults_Negative;
				objModule.CalculateAsbestosScores(ref objSample);
				// With a negative result, the four material scores still add up to 12, but every
				// total is zero and the factor is empty.
				Assert.Equal((12, 0, 0, 0, ""), (objSample.MAScore1 + objSample.MAScore2 + objSample.MAScore3 + objSample.MAScore4, objSample.MATotal, objSample.PATotal, objSample.RATotal, objSample.RAFactor));
			}
		}

		// Records a picked photo as the property's reference photograph; back on the main screen.
		private static async Task<EntityAttachment> RecordPhoto(AppHost objHost, string strOtherUPRN = null)
		{
			// strOtherUPRN is handed to FireTests.OpenModule. The copy test passes a second UPRN
			// here.
			Page objPage = Assert.IsType<ModuleAttachmentPage>(await FireTests.OpenModule(objHost, strUPRN, "Attachments", strOtherUPRN));
			Tap(objPage, "Gallery");
			Type(objPage, "*Description :", "Front elevation");
			// Only a reference photograph shows straight away on the main screen, and OpenEditor
			// relies on that to find its thumbnail.
			Field(objPage, "Show as Reference Photograph :").OfType<Switch>().Single().IsToggled = true;
			Tap(objPage, "Save");
			// Save navigates back to the main screen, so the test waits for MainPage before
			// reading what was recorded.
			await AppHost.Until(() => ((NavigationPage)objHost.Page).CurrentPage is MainPage);
			return FireTests.Recorded().Single();
		}

		// The photographic record.
		[Fact]
		public async Task PhotographicRecord_SavesThePickedPhotoStampedWithItsDescription()
		{
			using (var objHost = new AppHost())
			{
				// Stamping is switched on directly through General here, not through Settings.
				General.PhotoStamp = true;
				Page objPage = Assert.IsType<ModuleAttachmentPage>(await FireTests.OpenModule(objHost, strUPRN, "Attachments"));
				Tap(objPage, "Gallery");
				// Gallery fills the filename at once, unlike the camera, so there is no wait here.
				string strFile = Field(objPage, "*Filename :").OfType<Editor>().Single().Text;
				byte[] aPicked = File.ReadAllBytes(strFile);
				Type(objPage, "*Description :", "Front elevation");

				Tap(objPage, "Save");

				Assert.IsType<MainPage>(((NavigationPage)objHost.Page).CurrentPage);
				EntityAttachment objSaved = FireTests.Recorded().Single();
				Assert.Equal((UserInterface.SelectedPropertyId, strFile, "Front elevation", "None"), (objSaved.PropertyId, objSaved.FileName, objSaved.Description, objSaved.AttachmentType));
				byte[] aSaved = File.ReadAllBytes(strFile);
				// The file was stamped in place, yet it still decodes as an image.
				Assert.NotEqual(aPicked, aSaved);
				Assert.NotNull(SKBitmap.Decode(aSaved));

				// Not the reference photograph: it shows on the main screen once its kind of photo is chosen there.
				Page objDetail = ((MainPage)((NavigationPage)objHost.Page).CurrentPage).Detail;
				// The photo counts as shown when an ImageEx on the detail page has a file source
				// pointing at the saved file.
				Func<bool> fnShown = () => AppHost.Find<ImageEx>(objDetail).Any(i => i.Source is FileImageSource objSource && objSource.File == strFile);
				Assert.False(fnShown());
				// The reply is queued before the tap on the Main type button, which opens the list
				// of photo kinds.
				objHost.Answer(UserInterface.strAction_PrefixNotSelected + General.strAttachmentType_Property);
				Tap(objDetail, General.strAttachmentType_Main);
				Assert.True(fnShown());
			}
		}

		// The photo just taken with the camera shows on the record's page.
		[Fact]
		public async Task PhotographicRecord_ShowsTheCameraPhotoJustTaken()
		{
			using (var objHost = new AppHost())
			{
				Page objPage = Assert.IsType<ModuleAttachmentPage>(await FireTests.OpenModule(objHost, strUPRN, "Attachments"));
				Tap(objPage, "Camera");
				// The camera photo is shown from a stream rather than a file, so the test waits
				// for a StreamImageSource to appear.
				await AppHost.Until(() => AppHost.Find<ImageEx>(objPage).Any(i => i.Source is StreamImageSource));

				StreamImageSource objShown = (StreamImageSource)AppHost.Find<ImageEx>(objPage).Single(i => i.Source is StreamImageSource).Source;
				using (Stream objStream = await objShown.Stream(System.Threading.CancellationToken.None))
				{
					Assert.NotNull(SKBitmap.Decode(objStream));
				}
			}
		}

		// Opens the photo editor on a recorded photo from its thumbnail on the main screen, laid out on the screen.
		private static async Task<Page> OpenEditor(AppHost objHost, EntityAttachment objPhoto)
		{
			NavigationPage objNavigation = (NavigationPage)objHost.Page;
			MainPage objMain = (MainPage)objNavigation.CurrentPage;
			// The thumbnail is matched by file name. Single fails if the photo is missing from the
			// main screen or shown twice.
			ImageEx imgThumbnail = AppHost.Find<ImageEx>(objMain.Detail).Single(i => ((FileImageSource)i.Source).File == objPhoto.FileName);
			((TapGestureRecognizer)imgThumbnail.GestureRecognizers.Single()).SendTapped(imgThumbnail);
			// Tapping the thumbnail comes before opening Attachments, so that the module opens on
			// that photo.
			Page objAttachments = Assert.IsType<ModuleAttachmentPage>(await objHost.OpenModule("Attachments"));
			// The full-size image is the one ImageEx on the page that has a gesture recognizer.
			ImageEx imgPhoto = AppHost.Find<ImageEx>(objAttachments).Single(i => i.GestureRecognizers.Any());
			((TapGestureRecognizer)imgPhoto.GestureRecognizers.Single()).SendTapped(imgPhoto);
			await AppHost.Until(() => objNavigation.CurrentPage is ViewAttachmentPage);
			Page objEditor = objNavigation.CurrentPage;
			// Nothing else lays the editor out, so it is given a size here. The touch points used
			// later, such as (400, 300), fall inside 1280 × 800.
			objEditor.Layout(new Rectangle(0, 0, 1280, 800));
			return objEditor;
		}

		// Types a footnote in the editor's Footnote view and goes back to the photo, which imprints it.
		private static void Footnote(Page objEditor, string strNote)
		{
			FireTests.Activate(objEditor, "Footnote");
			// Only the Footnote view's ScrollView is visible after it is activated.
			ScrollView objFootnote = AppHost.Find<ScrollView>(objEditor).Single(v => v.IsVisible);
			AppHost.Find<Switch>(objFootnote).First().IsToggled = true;
			AppHost.Find<Entry>(objFootnote).First().Text = strNote;
			// Going back to Photo is the step that imprints the footnote, so it must come last.
			FireTests.Activate(objEditor, "Photo");
		}

		// Annotate or edit a photo.
		[Fact]
		public async Task PhotoEditor_SavesTheDrawingOverlaysCorrectionsAndFilterOverThePhotosFile()
		{
			using (var objHost = new AppHost())
			{
				EntityAttachment objPhoto = await RecordPhoto(objHost);
				byte[] aOriginal = File.ReadAllBytes(objPhoto.FileName);
				Page objEditor = await OpenEditor(objHost, objPhoto);

				// A stroke drawn with a finger.
				Frame fraCanvas = AppHost.Find<Frame>(objEditor).First(f => f.Effects.OfType<TouchEffect>().Any());
				TouchEffect objTouch = fraCanvas.Effects.OfType<TouchEffect>().Single();
				// Press, move and release share touch id 1, so they make one stroke. Only the
				// release reports that the finger has left the screen.
				objTouch.OnTouchAction(fraCanvas, new TouchActionEventArgs(1, TouchActionType.Pressed, new Point(100, 100), true));
				objTouch.OnTouchAction(fraCanvas, new TouchActionEventArgs(1, TouchActionType.Moved, new Point(400, 300), true));
				objTouch.OnTouchAction(fraCanvas, new TouchActionEventArgs(1, TouchActionType.Released, new Point(400, 300), false));
				// A footnote imprinted on returning to the photo.
				Footnote(objEditor, "North elevation");
				// Sloping sides straightened and the sides trimmed.
				Tap(objEditor, "Straighten Sloping Sides");
				foreach (string strSlider in new[] { "Sloping Sides Adjustment :", "Photo Sides Adjustment :" })
				{
					SliderEx slSlider = Field(objEditor, strSlider).OfType<SliderEx>().Single();
					// The value change is wrapped in touch down and touch up, as a drag on a
					// device would be.
					slSlider.TouchDownEvent(slSlider, EventArgs.Empty);
					slSlider.Value = 10;
					slSlider.TouchUpEvent(slSlider, EventArgs.Empty);
				}
				Tap(objEditor, "X");
				// A filter.
				Tap(objEditor, "Photo Adjustments");
				Pick(objHost, objEditor, "Filter Effects :", "Colour (Vintage)");
				Tap(objEditor, "X");
				// Four undo entries are expected from these edits taken together, checked before
				// Save.
				Assert.Equal("Undo (4)", AppHost.Find<Button>(objEditor).Single(b => b.Text.StartsWith("Undo (")).Text);

				Tap(objEditor, "Save");

				byte[] aSaved = File.ReadAllBytes(objPhoto.FileName);
				Assert.NotEqual(aOriginal, aSaved);
				// The file is saved as JPEG whatever edits were applied.
				Assert.Equal(SKEncodedImageFormat.Jpeg, SKCodec.Create(new MemoryStream(aSaved)).EncodedFormat);
				// The filter's colour offsets tint the photo and don't turn it white.
				SKColor objCorner = SKBitmap.Decode(aSaved).GetPixel(10, 10);
				// A white pixel sums to 765. A sum under 600 at (10, 10) means the pixel is still
				// tinted, not washed out.
				Assert.True(objCorner.Red + objCorner.Green + objCorner.Blue < 600, $"The filter turned the photo white: {objCorner}");
				Assert.Equal(objPhoto.Description, FireTests.Recorded().Single().Description);
			}
		}

		// A footnote is imprinted over the photo, which it keeps.
		[Fact]
		public async Task PhotoEditor_AFootnoteIsImprintedOverThePhoto()
		{
			using (var objHost = new AppHost())
			{
				EntityAttachment objPhoto = await RecordPhoto(objHost);
				SKColor objOriginal = SKBitmap.Decode(objPhoto.FileName).GetPixel(10, 10);
				Page objEditor = await OpenEditor(objHost, objPhoto);

				Footnote(objEditor, "North elevation");
				Tap(objEditor, "Save");

				using (SKBitmap objSaved = SKBitmap.Decode(objPhoto.FileName))
				{
					SKColor objCorner = objSaved.GetPixel(10, 10);
					// The summed channel difference must stay under 30 at (10, 10), where the
					// footnote is not expected, so the photo under it is kept.
					Assert.True(Math.Abs(objCorner.Red - objOriginal.Red) + Math.Abs(objCorner.Green - objOriginal.Green) + Math.Abs(objCorner.Blue - objOriginal.Blue) < 30, $"The photo is lost: {objCorner} where it was {objOriginal}");
					// The footnote's text, in black, over a photo with none.
					Assert.Contains(objSaved.Pixels, p => p.Red + p.Green + p.Blue < 60);
				}
			}
		}

		// Copy a photographic record to another property.
		[Fact]
		public async Task CopyPhoto_CopiesTheRecordAndItsFileIntoTheOtherProperty()
		{
			using (var objHost = new AppHost())
			{
				EntityAttachment objPhoto = await RecordPhoto(objHost, "100100000002");
				NavigationPage objNavigation = (NavigationPage)objHost.Page;
				// Nothing in the app opens the copy page: it is opened for the selected property's photo.
				Attachment objModule = new Attachment(UserInterface.SelectedAddress) { AttachmentId = objPhoto.AttachmentId };
				await objNavigation.PushAsync(new CopyAttachment(objModule));
				Page objCopy = objNavigation.CurrentPage;

				// The last switch on the page is toggled as the single target. The alert below
				// counts one property.
				AppHost.Find<Switch>(objCopy).Last().IsToggled = true;
				// This queues the Yes for the confirmation that Save raises.
				objHost.Answer("Yes");
				Tap(objCopy, "Save");
				await AppHost.Until(() => objNavigation.CurrentPage is MainPage);

				EntityAttachment objCopied = FireTests.Recorded().Single(a => a.AttachmentId != objPhoto.AttachmentId);
				Assert.NotEqual(objPhoto.PropertyId, objCopied.PropertyId);
				// The copied file gets _COPY1 before .jpg. The copy keeps the description and has
				// Show set.
				Assert.Equal((objPhoto.FileName.Replace(".jpg", "_COPY1.jpg"), "Front elevation", true), (objCopied.FileName, objCopied.Description, objCopied.Show));
				// The copy's file has the same bytes as the original, unchanged.
				Assert.Equal(File.ReadAllBytes(objPhoto.FileName), File.ReadAllBytes(objCopied.FileName));
				Assert.Equal("The Selected Photographic Record has been Successfully Copied into (1) Other Properties.", objHost.Alerts.Last().Message);
			}
		}
	}
}
