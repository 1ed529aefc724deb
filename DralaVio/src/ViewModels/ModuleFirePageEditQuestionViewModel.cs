/*
 * Backs the screen for editing one question's answer. The constructor reads the question's
 * DataType to decide which single editor is shown: a picker filled by GetItemsSource, a text
 * entry, a numeric entry or a date. It also wires the four commands. Question-level properties
 * read and write the wrapped FRAQuestion directly, while the answer values live only in this
 * object's fields. Comment actions go to the IFireAction passed in, which returns the comment
 * count and performs scrolling.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using DralaVio.Common;
using DralaVio.Core.Modules;
using DralaVio.Util;
using Xamarin.Forms;

namespace DralaVio.ViewModels
{
	public class ModuleFirePageEditQuestionViewModel : ViewModelBase
	{
		/// <summary>
		/// Public, and dereferenced by every pass-through property below, so it must be non-null;
		/// the constructor sets it from its argument.
		/// </summary>
		public FRAQuestion Question;
		IFireAction _actions;

		string _answerText;
		float _answerNumeric;
		string _selectedItem;
		DateTime _answerDate;
		bool _isAddCommentEnabled;

		public ICommand AddCommentCommand { get; set; }
		public ICommand ScrollToLastCommentCommand { get; set; }
		public ICommand SetDateToTodayCommand { get; set; }
		public ICommand SetDateToNextYearCommand { get; set; }

		/// <summary>
		/// QuestionId, QuestionText and AllowComments write straight through to Question and raise
		/// their own change event; IsMandatoryComment writes through without any event.
		/// </summary>
		public string QuestionId
		{
			get { return Question.QuestionId; }
			set
			{
				Question.QuestionId = value;
				OnPropertyChanged("QuestionId");
			}
		}

		public string QuestionText
		{
			get { return Question.QuestionText; }
			set
			{
				Question.QuestionText = value;
				OnPropertyChanged("QuestionText");
			}
		}

		public bool AllowComments
		{
			get { return Question.AllowComments; }
			set
			{
				Question.AllowComments = value;
				OnPropertyChanged("AllowComments");
			}
		}

		public string ShowHelpText
		{
			get { return Question.ShowHelpText; }
		}

		public string AnswerText
		{
			get { return _answerText; }
			set
			{
				_answerText = value;
				OnPropertyChanged("AnswerText");
			}
		}

		public float AnswerNumeric
		{
			get { return _answerNumeric; }
			set
			{
				_answerNumeric = value;
				OnPropertyChanged("AnswerNumeric");
			}
		}

		public DateTime AnswerDate
		{
			get { return _answerDate; }
			set
			{
				_answerDate = value;
				OnPropertyChanged("AnswerDate");
			}
		}

		/// <summary>
		/// PhotoCount, CommentCount and the Is...Visible flags are plain auto-properties with no
		/// change event, so later assignments are not announced to bound views.
		/// </summary>
		public int PhotoCount { get; set; }
		public int CommentCount { get; set; }

		public List<string> PickerOptions { get; set; }
		public string SelectedItem
		{
			get { return _selectedItem; }
			set
			{
				_selectedItem = value;
				OnPropertyChanged("SelectedItem");
			}
		}

		public bool IsPickerVisible { get; set; }
		public bool IsTextEntryVisible { get; set; }

		public bool IsAddCommentEnabled {
			get { return _isAddCommentEnabled; }
			set
			{
				_isAddCommentEnabled = value;
				OnPropertyChanged("IsAddCommentEnabled");
			}
		}

		public bool IsNumericEntryVisible { get; set; }
		public bool IsDateVisible { get; set; }

		public int PropertyId { get; set; }
		public bool IsMandatoryComment
		{
			get { return Question.CommentsMandatory; }
			set { Question.CommentsMandatory = value; }
		}
        
		/// <summary>
		/// Recomputed on every read: true only on Android while a network connection is reported
		/// and a microphone is present; the microphone check is not made otherwise.
		/// </summary>
		public bool IsVoiceRecordingEnabled
		{
			get 
			{
				bool hasMicroPhone = false;
				if (UserInterface.DeviceType_Android && UserInterface.NetworkConnection_IsConnected())
				{
					hasMicroPhone = UserInterface.HasMicrophone();
				}
				return hasMicroPhone;
			}
		}

		/// <summary>
		/// Requires the global voice recorder switch, Android and the text editor, so numeric, date
		/// and picker questions never show it.
		/// </summary>
		public bool IsVoiceRecordingVisible
		{
			get { return Core.Modules.General.EnableVoiceRecorder && UserInterface.DeviceType_Android && IsTextEntryVisible; }
		}

		public ModuleFirePageEditQuestionViewModel(FRAQuestion question, IFireAction actions)
		{
			_actions = actions;
			Question = question;

			// Preset to today so a date question opens on the current day rather than
			// DateTime.MinValue.
			_answerDate = DateTime.Today;

			// A data type with no case here, PRIORITY among them, leaves every editor hidden and
			// PickerOptions null.
			switch (question.DataType)
			{

				case QuestionDataType.PARTIALBOOLEAN:
				case QuestionDataType.FRATYPE:
				case QuestionDataType.UNKNOWNBOOLEAN:
				case QuestionDataType.BOOLEAN:
				case QuestionDataType.NULLABLEBOOLEAN:
				case QuestionDataType.EVACUATIONSTRATEGY:
				case QuestionDataType.BOOLEANBYTE:
				case QuestionDataType.LIKELIHOOD_RATING:
				case QuestionDataType.CONSEQUENCE_RATING:
				case QuestionDataType.TARGETPRIORITY:
                    

					// The options depend on the exact data type, and the list order is the order
					// shown in the picker.
					PickerOptions = GetItemsSource (question.DataType);
					IsPickerVisible = true;
					IsDateVisible = false;
					IsTextEntryVisible = false;
					IsNumericEntryVisible = false;
					break;
				
				case QuestionDataType.TEXTSINGLELINE:
				case QuestionDataType.TEXT:
					IsPickerVisible = false;
					IsDateVisible = false;
					IsTextEntryVisible = true;
					IsNumericEntryVisible = false;
					IsAddCommentEnabled = false;
					break;
				case QuestionDataType.NUMERIC:
					IsPickerVisible = false;
					IsDateVisible = false;
					IsTextEntryVisible = false;
					IsNumericEntryVisible = true;
					break;

				case QuestionDataType.DATE:
					IsPickerVisible = false;
					IsDateVisible = true;
					IsTextEntryVisible = false;
					IsNumericEntryVisible = false;
					break;
			}

			AddCommentCommand = new Command(OnAddCommand);
			SetDateToTodayCommand = new Command(OnSetDateToToday);
			SetDateToNextYearCommand = new Command(OnSetDateToNextYear);
			ScrollToLastCommentCommand = new Command(OnScrollToLastComment);
		}

		/// <summary>
		/// Passes the question's LifespanReferenceCode to the action handler and keeps the comment
		/// count it returns.
		/// </summary>
		protected void OnAddCommand()
		{
			var commentsCount = _actions.AddComment(Question.LifespanReferenceCode);
			CommentCount = commentsCount;
		}

		protected void OnScrollToLastComment()
		{
			_actions.ScrollToLastComment();
		}

		protected void OnSetDateToToday()
		{
			AnswerDate = DateTime.Today;
		}

		protected void OnSetDateToNextYear()
		{
			// AddYears keeps the same day when it exists and otherwise clamps it, so 29 February
			// gives 28 February of the next year.
			AnswerDate = DateTime.Today.AddYears(1);
		}

		/// <summary>
		/// Builds a new list on each call; a type with no case returns an empty list rather than
		/// null.
		/// </summary>
		private List<string> GetItemsSource(QuestionDataType dataType)
		{
			List<string> result = new List<string>();
			switch (dataType)
			{
				case QuestionDataType.BOOLEAN:
				// BOOLEANBYTE shares the Yes/No choices.
				case QuestionDataType.BOOLEANBYTE:
					result.Add("Yes");
					result.Add("No");
					break;

				case QuestionDataType.NULLABLEBOOLEAN:
					result.Add("N/A");
					result.Add("Yes");
					result.Add("No");
					break;

				case QuestionDataType.PARTIALBOOLEAN:
					result.Add("Yes (part of premises only)");
					result.Add("Yes (throughout premises)");
					result.Add("No");
					break;

				case QuestionDataType.TARGETPRIORITY:
					result.Add("TRIVIAL");
					result.Add("TOLERABLE");
					break;

				case QuestionDataType.UNKNOWNBOOLEAN:
					result.Add("Yes");
					result.Add("No");
					result.Add("Unknown");
					break;

				case QuestionDataType.FRATYPE:
					result.Add("Type 1");
					result.Add("Type 2");
					result.Add("Type 3");
					result.Add("Type 4");
					break;

				case QuestionDataType.EVACUATIONSTRATEGY:
					result.Add("Stay put");
					result.Add("Simultaneous evacuation");
					result.Add("Other (please specify)");
					break;

				case QuestionDataType.LIKELIHOOD_RATING:
					result.Add("LOW");
					result.Add("MEDIUM");
					result.Add("HIGH");
					break;

				case QuestionDataType.CONSEQUENCE_RATING:
					result.Add("SLIGHT HARM");
					result.Add("MODERATE HARM");
					result.Add("EXTREME HARM");
					break;

				// PRIORITY has choices here, but the constructor never shows a picker for it.
				case QuestionDataType.PRIORITY:
					result.Add("A");
					result.Add("B");
					result.Add("C");
					break;
			}
			return result;
		}
	}
}
