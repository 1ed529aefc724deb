/*
 * Lets the user answer one fire question for the selected property and keep numbered comments
 * under it, each with optional photographs and an action plan item. The constructor builds the
 * view model and, when comments are allowed, fills a grid with the stored comments or with one
 * blank comment. OnAppearing copies the stored answer into the view model by question type, and
 * OnDisappearing copies it back and saves it. The page passes itself to its view model and to each
 * comment's view model, and its public methods store photos, comment text and action details.
 * Answers, comments, photo links and actions are all keyed by the selected property id and the
 * question's LifespanReferenceCode, and comments and their photos and actions are further keyed by
 * sequence.
 */
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Common;
using DralaVio.Controls;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Util;
using DralaVio.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ModuleFireEditQuestionPage : ContentPage, IFireAction
	{
		/// <summary>
		/// Binding context for the page. It holds the question, the chosen or typed answer, and the
		/// comment count and add flag that the comment methods update.
		/// </summary>
		public ModuleFirePageEditQuestionViewModel ViewModel { get; set; }

		/// <summary>
		/// Read once in the constructor for the selected property. New attachments are created
		/// against it, and GetAssessmentDate reads by its Id.
		/// </summary>
		Address address;
		/// <summary>
		/// Starts as an empty record. LoadAnswer replaces it with the stored record when one
		/// exists, so a later save passes that loaded object back with its fields overwritten.
		/// </summary>
		EntityFRAAnswer entityFRAAnswer;
		/// <summary>
		/// Filled only by LoadComments when stored comments exist. The constructor checks its count
		/// to decide whether to add a blank comment, and comments added afterwards are not put into
		/// it.
		/// </summary>
		IList<EntityFRAComments> entityFRACommentsList;
		FRAAnswer objFRAAnswer;
		FraComments objFRAComments;

		public string PhotoOption = "";


		public ModuleFireEditQuestionPage(FRAQuestion question)
		{
			InitializeComponent();

			// The view model gets the page itself along with the question.
			ViewModel = new ModuleFirePageEditQuestionViewModel(question, this);
			this.BindingContext = ViewModel;

			objFRAAnswer = new FRAAnswer();
			entityFRAAnswer = new EntityFRAAnswer();
			objFRAComments = new FraComments();

			entityFRACommentsList = new List<EntityFRAComments>();
			address = Addresses.Current.GetSelected(UserInterface.SelectedPropertyId);

			PhotoOption = "";

			// Stored comments are drawn first, and a blank one is added only when none were found,
			// so a question that allows comments always shows at least one row.
			if (ViewModel.AllowComments)
			{
				LoadComments();
				if (entityFRACommentsList.Count == 0)
				{
					AddComment(question.LifespanReferenceCode);
				}
			}
		}

		public int AddComment(int lifespanReference)
		{
			// Comment rows are numbered from 1, so the new sequence is one above both the row count
			// and the highest row in use. Row 0 is never filled, and sequence doubles as the grid row
			// and as the key for the comment's photos and action.
			int newSequence = CommentGrid.RowDefinitions.Count + 1;
			// Example: with 2 row definitions and children in rows 1 and 2, the count gives 3, the
			// children give at most 3, and the new comment takes row and sequence 3.
			foreach (var child in CommentGrid.Children)
			{
				newSequence = Math.Max(newSequence, Grid.GetRow(child) + 1);
			}
			CommentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			FRACommentViewModel commentModel = new FRACommentViewModel(this, lifespanReference, newSequence, "", false, 0, "", 0, "");

			FRAComment commentControl = new FRAComment(commentModel);

			// Photos come back for the whole question as a map from comment sequence to
			// attachments. Only the entry under the new sequence sets the count, but the whole map
			// is handed to the control.
			var photos = objFRAComments.LoadCommentPhotos(UserInterface.SelectedPropertyId, lifespanReference);
			if (photos != null && photos.Count > 0)
			{
				if (photos.ContainsKey(newSequence))
				{
					commentModel.PhotoCount = photos[newSequence].Count;
				}

				commentControl.SetPhotographs(photos);
			}


			CommentGrid.Children.Add(commentControl, 0, newSequence);

			// This is set to the new sequence rather than to a tally, so gaps in stored sequences
			// make it larger than the number of comments shown.
			ViewModel.CommentCount = newSequence;
			// Blocks another add while this new comment is blank. LoadComments sets the same flag
			// from whether the last stored comment has text.
			ViewModel.IsAddCommentEnabled = false;

			ScrollToLastComment();
			return newSequence;
		}


		/// <summary>
		/// Rebuilds the control for one stored comment in the grid row equal to its Sequence.
		/// Unlike the other overload, it leaves CommentCount and the add flag to LoadComments.
		/// </summary>
		public void AddComment(EntityFRAComments commentsEntity, IDictionary<int, List<Attachment>> photos = null, IList<EntityFRAActionPlanItem> actions = null)
		{
			try
			{
				CommentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

				FRACommentViewModel commentModel = new FRACommentViewModel(this, commentsEntity.LifespanReference, commentsEntity.Sequence,
					commentsEntity.Comments, commentsEntity.IsAction, 0, "", 0, "");

				//Add action details
				if (actions != null)
				{
					foreach (var action in actions)
					{
						// The first action matching this comment's reference and sequence fills
						// the model. A null Cost shows as 0, and a null Priority makes Trim throw
						// into the catch below, so that comment is logged and not placed in the
						// grid.
						if (action.LifespanReference == commentsEntity.LifespanReference && action.ActionSequence == commentsEntity.Sequence)
						{
							commentModel.Priority = action.Priority.Trim();
							commentModel.Cost = (action.Cost == null) ? 0 : (double)action.Cost;
							commentModel.Quantity = action.Quantity;
							commentModel.RateDescription = action.RateDescription;
                                commentModel.ActionDeadline = action.DeadlineDate;
							break;
						}
					}
				}


				FRAComment commentControl = new FRAComment(commentModel);

				if (photos != null && photos.Count > 0)
				{
					if (photos.ContainsKey(commentsEntity.Sequence))
					{
						commentModel.PhotoCount = photos[commentsEntity.Sequence].Count;
					}

					commentControl.SetPhotographs(photos);
				}

				//Add action
				if (commentsEntity.IsAction && actions != null)
				{
					// Runs only for comments flagged as actions and only when actions were loaded.
					commentControl.SetAction(commentsEntity, actions);
				}

				
				// Two stored comments with the same sequence land in the same grid cell.
				CommentGrid.Children.Add(commentControl, 0, commentsEntity.Sequence);

			}
			catch (Exception ex)
			{
				Log.Error("Error adding FRA comment. ", ex);
			}

		}




		/// <summary>
		/// Saves the camera photo as an attachment, then links it to the comment by reference and
		/// sequence. When the camera gives no file name, it tells the user and returns null with
		/// nothing saved.
		/// </summary>
		public async Task<Attachment> TakePhoto(int lifespanReference, int commentSequence)
		{
			var filename = await UserInterface.CrossMedia_TakePhoto(new Common.ImageEx(), 0);

			if (string.IsNullOrWhiteSpace(filename))
			{
				Log.Error("No File Name was returned from the camera.  Cannot save attachment.");

				await DisplayAlert("Action Cancelled", "Photograph not saved", "OK");
				return null;
			}

			Log.Debug("FRA Photograph filename from camera: " + filename);

			// The attachment is saved here before the link is written, and the link record takes
			// its AttachmentId.
			Attachment attachment = GetAttachment(filename);

			//Save the Fra attachment link
			SaveFireAttachment(lifespanReference, commentSequence, attachment);


			return attachment;
		}

		/// <summary>
		/// Same steps as TakePhoto, with the gallery as the source.
		/// </summary>
		public async Task<Attachment> SelectPhoto(int lifespanReference, int commentSequence)
		{
			var filename = await UserInterface.CrossMedia_SelectPhoto(new Common.ImageEx(), 0);

			if (string.IsNullOrWhiteSpace(filename))
			{
				Log.Error("No File Name was returned from the gallery. Attachment has not been saved.");

				await DisplayAlert("Action Cancelled", "Photograph not saved", "OK");
				return null;
			}

			Log.Debug("FRA Photograph filename from camera: " + filename);

			Attachment attachment = GetAttachment(filename);

			//Save the Fra attachment link
			SaveFireAttachment(lifespanReference, commentSequence, attachment);


			return attachment;				
		}

		/// <summary>
		/// Creates and saves an attachment against the property's address, with type "FRA" and the
		/// question text as its description.
		/// </summary>
		private Attachment GetAttachment(string filename)
		{
			var add = new Attachment(address);

			var entity = add.InitData();
			entity.FileName = filename;
			entity.Description = ViewModel.Question.QuestionText;
			entity.AttachmentType = "FRA";

			add.SaveData();
			return add;
		}


		protected override void OnDisappearing()
		{
			base.OnDisappearing();

			// Saving happens whenever the page leaves view, and the result of SaveAnswer is
			// ignored here.
			SaveAnswer();

		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			try
			{
				// Runs on each appearance, after the constructor has built the comments. A parse
				// failure is logged, and the view model keeps the values it already had.
				LoadAnswer();
			}
			catch (Exception ex)
			{
				Log.Error("Error loading FRA Answers.", ex);
			}
		}

		/*
		 * Save the answer to the local database.
		*/
		public bool SaveAnswer()
		{
			// The view model is copied into the entity first, so validation and saving see what is
			// on screen. The method returns whether the answer was saved.
			SetAnswerData();

			var ok = Validate();

			if (ok)
			{
				objFRAAnswer.SaveAnswerData(entityFRAAnswer);
			}
			else
			{
				UserInterface.Alert("Please complete the required fields", true);
			}

			return ok;
		}


		/*
		 * Load answer from db.
		*/
		void LoadAnswer()
		{
			var answerEntity = objFRAAnswer.LoadAnswerData(UserInterface.SelectedPropertyId, ViewModel.Question.LifespanReferenceCode);

			// With no stored answer, the view model is left untouched.
			if (answerEntity != null)
			{
				entityFRAAnswer = answerEntity;

				// NULLABLEBOOLEAN is left out of this list because its stored value needs mapping before
				// it is shown.
				if (ViewModel.Question.DataType.Equals(QuestionDataType.PARTIALBOOLEAN) || ViewModel.Question.DataType.Equals(QuestionDataType.UNKNOWNBOOLEAN) || ViewModel.Question.DataType.Equals(QuestionDataType.BOOLEAN)
					|| ViewModel.Question.DataType.Equals(QuestionDataType.TARGETPRIORITY) || ViewModel.Question.DataType.Equals(QuestionDataType.EVACUATIONSTRATEGY) || ViewModel.Question.DataType.Equals(QuestionDataType.FRATYPE)
					|| ViewModel.Question.DataType.Equals(QuestionDataType.LIKELIHOOD_RATING) || ViewModel.Question.DataType.Equals(QuestionDataType.CONSEQUENCE_RATING))
				{
					ViewModel.SelectedItem = entityFRAAnswer.Answer;
				}
				else if (ViewModel.Question.DataType.Equals(QuestionDataType.NULLABLEBOOLEAN))
				{
					// A stored "Not Applicable" is shown as "N/A", and every other value passes
					// through unchanged.
					if (entityFRAAnswer.Answer == "Not Applicable")
						ViewModel.SelectedItem = "N/A";
					else
						ViewModel.SelectedItem = entityFRAAnswer.Answer;
				}
				else if (ViewModel.Question.DataType.Equals(QuestionDataType.TEXT) || ViewModel.Question.DataType.Equals(QuestionDataType.TEXTSINGLELINE))
				{
					ViewModel.AnswerText = entityFRAAnswer.Answer;
				}
				else if (ViewModel.Question.DataType.Equals(QuestionDataType.NUMERIC))
				{
					// float.Parse uses the current culture and throws on an empty or non-numeric
					// value. That exception reaches the catch in OnAppearing.
					ViewModel.AnswerNumeric = float.Parse(entityFRAAnswer.Answer);
				}
				else if (ViewModel.Question.DataType.Equals(QuestionDataType.DATE) && !string.IsNullOrWhiteSpace(entityFRAAnswer.Answer))
				{
					DateTime aDate;

					// Accepts "dd/MM/yyyy HH:mm:ss" as well as "yyyy-MM-dd", the format
					// SetAnswerData writes. If neither matches, the view model's date is left
					// unchanged.
					var dateOk = DateTime.TryParseExact(entityFRAAnswer.Answer, new string[2] { "dd/MM/yyyy HH:mm:ss", "yyyy-MM-dd" },
						System.Globalization.CultureInfo.CurrentUICulture, System.Globalization.DateTimeStyles.None, out aDate);
					if (dateOk)
					{
						ViewModel.AnswerDate = aDate;
					}

				}


			}

		}

		/// <summary>
		/// Loads the question's comments, photo map and actions once, then adds a control for each
		/// comment in the stored order.
		/// </summary>
		public void LoadComments()
		{
			var comments = objFRAComments.LoadCommentsData(UserInterface.SelectedPropertyId, ViewModel.Question.LifespanReferenceCode);
			var photos = objFRAComments.LoadCommentPhotos(UserInterface.SelectedPropertyId, ViewModel.Question.LifespanReferenceCode);
			var actions = objFRAComments.LoadCommentActions(UserInterface.SelectedPropertyId, ViewModel.Question.LifespanReferenceCode);

			// With no stored comments nothing changes, and the list stays empty for the
			// constructor's check.
			if (comments.Count > 0)
			{
				entityFRACommentsList = comments;

				foreach (var entityComment in comments)
				{
					AddComment(entityComment, photos, actions);

					// Only the last comment decides the add flag: adding is allowed when that
					// comment has text.
					if (comments.IndexOf(entityComment) + 1 == comments.Count)
					{
						ViewModel.IsAddCommentEnabled = (string.IsNullOrEmpty(entityComment.Comments)) ? false : true;
					}
				}

				// Here CommentCount is the number of stored comments, while the blank-comment
				// overload sets it to a sequence.
				ViewModel.CommentCount = comments.Count;
			}
		}

		public void ScrollToLastComment()
		{
			// Scrolls to the most recently added child without animation, and the returned task is
			// not awaited. With no children the index is -1 and the lookup throws.
			scrollView.ScrollToAsync(CommentGrid.Children[CommentGrid.Children.Count - 1], ScrollToPosition.End, false);
		}

		public void ScrollToLastCommentCommand()
		{
			ScrollToLastComment();
		}

		List<string> GetRates()
		{
			// Collects the descriptions in the "FRA Action Plan" rate collection, in the order
			// Find returns them. SaveComment uses the first one as its default rate.
			var rates = LifespanDatabaseAccess<EntityLookupRate>.Create().Find(f => f.Collection == "FRA Action Plan");

			List<string> items = new List<string>();

			foreach (var rate in rates)
			{
				items.Add(rate.Description);
			}

			return items;
		}

		List<string> GetPriority()
		{
			// Fixed priority choices. SaveComment falls back to the first one, "A".
			List<string> items = new List<string>();

			items.Add("A");
			items.Add("B");
			items.Add("C");

			return items;
		}


		bool Validate()
		{
			var isValid = true;

			return isValid;
		}



		/// <summary>
		/// Each question type writes one view-model field into Answer: choice types take
		/// SelectedItem, text types take AnswerText, numeric takes the number in current-culture
		/// text, and dates take yyyy-MM-dd. Any other type leaves Answer as it was, though
		/// ModifiedOn still changes.
		/// </summary>
		void SetAnswerData()
		{
			entityFRAAnswer.LifespanReference = ViewModel.Question.LifespanReferenceCode;
			entityFRAAnswer.PropertyId = UserInterface.SelectedPropertyId;

			entityFRAAnswer.ModifiedOn = DateTime.Now;


			if (ViewModel.Question.DataType.Equals(QuestionDataType.PARTIALBOOLEAN) || ViewModel.Question.DataType.Equals(QuestionDataType.UNKNOWNBOOLEAN) || ViewModel.Question.DataType.Equals(QuestionDataType.NULLABLEBOOLEAN) || ViewModel.Question.DataType.Equals(QuestionDataType.BOOLEAN) ||
				ViewModel.Question.DataType.Equals(QuestionDataType.TARGETPRIORITY) || ViewModel.Question.DataType.Equals(QuestionDataType.EVACUATIONSTRATEGY) || ViewModel.Question.DataType.Equals(QuestionDataType.FRATYPE) || ViewModel.Question.DataType.Equals(QuestionDataType.LIKELIHOOD_RATING) ||
				ViewModel.Question.DataType.Equals(QuestionDataType.CONSEQUENCE_RATING))
			{
				entityFRAAnswer.Answer = ViewModel.SelectedItem;
			}
			else
			{
				if (ViewModel.Question.DataType.Equals(QuestionDataType.TEXT) || ViewModel.Question.DataType.Equals(QuestionDataType.TEXTSINGLELINE))
				{
					entityFRAAnswer.Answer = ViewModel.AnswerText;
				}
				else if (ViewModel.Question.DataType.Equals(QuestionDataType.NUMERIC))
				{
					entityFRAAnswer.Answer = ViewModel.AnswerNumeric.ToString();
				}
				else if (ViewModel.Question.DataType.Equals(QuestionDataType.DATE))
				{
					entityFRAAnswer.Answer = ViewModel.AnswerDate.ToString("yyyy-MM-dd");
				}
			}
		}



		/// <summary>
		/// Builds a comment record and a matching action item under the same reference and
		/// sequence. It saves the comment, then saves the action or deletes it according to
		/// IsAction, so clearing the action flag removes the stored action.
		/// </summary>
		public Task<string> SaveComment(int lifespanReference, int commentSequence, string text, bool isAction, 
			string priority, double? cost, double quantity, string rateDescription, DateTime? actionDeadline)
		{
			EntityFRAComments comment = new EntityFRAComments();
			comment.LifespanReference = lifespanReference;
			comment.PropertyId = UserInterface.SelectedPropertyId;
			comment.Comments = text;
			comment.Sequence = commentSequence;
			comment.IsAction = isAction;

            comment.ModifiedOn = DateTime.Now;

			var isValid = Validate();

			// A blank priority becomes "A". A blank rate takes the first "FRA Action Plan" rate,
			// or stays blank when there are none.
			if (string.IsNullOrEmpty(priority))
			{
				priority = GetPriority()[0];
			}

			if (string.IsNullOrEmpty(rateDescription))
			{
				var items = GetRates();

				if (items.Count > 0)
				{
					rateDescription = items[0];
				}
			}

			EntityFRAActionPlanItem action = new EntityFRAActionPlanItem
			{
				LifespanReference = lifespanReference,
				ActionSequence = commentSequence,
				PropertyId = UserInterface.SelectedPropertyId,
				Priority = priority,
                Cost = cost,
				Quantity = quantity,
				QuestionReference = "",
				RateDescription = rateDescription,
                DeadlineDate = actionDeadline,
                ModifiedOn = DateTime.Now
			};

			if (isValid)
			{
				objFRAComments.SaveCommentsData(comment);

				//Only if the answer is an action will we save the action items.
				if (comment.IsAction)
				{
					objFRAComments.SaveActionData(action);
				}
				else
				{
					objFRAComments.DeleteActionData(action);
				}
			}

			return null;
		}


		/*
		 * Save the Attachment to the linked data for the comment
		*/
		public void SaveFireAttachment(int lifespanReference, int commentSequence, Attachment attachment)
		{
			EntityFRAPhotos photoData = new EntityFRAPhotos();
			photoData.AttachmentId = attachment.AttachmentId;
			photoData.LifespanReference = lifespanReference;
			photoData.PropertyId = UserInterface.SelectedPropertyId;
			photoData.Sequence = commentSequence;
            photoData.ModifiedOn = DateTime.Now;

			objFRAComments.SaveCommentPhotograph(photoData);
		}


		public DateTime GetAssessmentDate()
		{
			// Reads the assessment date stored for the selected property's address id.
			return Fire.ReadAssessmentDate(address.Id);

		}
	}


}
