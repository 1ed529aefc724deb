/*
 * Drives one inline answer row for a question: the question's data type decides which buttons,
 * pickers or plain label appear, and the stored answer for the property and question reference is
 * loaded and shown as bindable flags. The constructor sets the Show flags through
 * PerformInputChecks first. For non-label questions, LoadAnswer then fetches or creates the shared
 * AnswerEntity, and ProcessAnswer turns its text into AnswerIs flags. OnButtonCommand writes a
 * fixed value, or a picklist choice from ShowPickList and ProcessPickedValue, into that entity,
 * saves it and refreshes the question model. Dates are stored in a parseable form and reformatted
 * for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access.Entities;
using DralaVio.Core.Modules;
using DralaVio.Util;
using Xamarin.Forms;

namespace DralaVio.ViewModels
{
    /// <summary>
    /// The Show flags are plain auto-properties that raise no change notification, so a bound view
    /// sees them as they stood when it read them; the AnswerIs flags do notify and so can change
    /// while the row is visible.
    /// </summary>
    internal class FRAInlineAnswerViewModel : ViewModelBase
    {
        #region Constants

        /* Values for click button events */
        public const string ButtonValueYes = "Yes"; 
        public const string ButtonValueNo = "No";
        public const string ButtonValueNA = "NA";
        /// <summary>
        /// PickList and Date both lead to ShowPickList in OnButtonCommand; which list appears
        /// depends on the question's data type, not on which of the two values was sent.
        /// </summary>
        public const string ButtonValuePickList = "PickList";
        public const string ButtonValueDate = "Date";
        
        /// <summary>
        /// The maximum amount in options for numeric pick lists.
        /// </summary>
        private const int MaxNumericOptions = 20;

        /* Messages and references to question data types for the user selectable date options */
        private const string NotSet = "NOT SET";
        /// <summary>
        /// These labels are used twice: GetQuickDate switches on them to compute a date, and
        /// ShowPickList appends them in parentheses to each option so that ProcessPickedValue can
        /// recognise the choice by substring.
        /// </summary>
        private const string OptionDateLastYear = "LAST YEAR";
        private const string OptionDateToday = "TODAY";
        private const string OptionDate3Months = "+3 MONTHS";
        private const string OptionDate6Months = "+6 MONTHS";
        private const string OptionDateNextYear = "NEXT YEAR";

        #endregion Constants

        #region Properties
        /// <summary>
        /// Gets/Sets the question to be show as answered.
        /// </summary>
        public FRAQuestionViewModel QuestionModel { get; set; }

        #endregion Properties
        #region Control Visibility Properties
        /* Control Visiblity Propertys */
        public bool ShowLabel { get; set; }

        public bool ShowButtonYes { get; set; }

        public bool ShowButtonNo { get; set; }

        public bool ShowButtonNA { get; set; }

        public bool ShowButtonPicker { get; set; }

        public bool ShowDatePicker { get; set; }

        public bool ShowButtonYesFull { get; set; }

        public bool ShowButtonYesPartial { get; set; }

        public bool ShowButtonUnknown { get; set; }
        #endregion
        #region Answer Reference Properties
        /// <summary>
        /// Created in the constructor; its parameter is the button value string that
        /// OnButtonCommand switches on.
        /// </summary>
        public System.Windows.Input.ICommand ButtonCommand { get; set; }

        /// <summary>
        /// Created in the constructor and used both to load the entity in LoadAnswer and to save it
        /// in OnButtonCommand.
        /// </summary>
        private FRAAnswer AnswerAccess { get; set; }

        /// <summary>
        /// Stays null for label questions, because neither the constructor nor Refresh calls
        /// LoadAnswer for them; button presses then save nothing and picklist choices are not
        /// stored.
        /// </summary>
        private EntityFRAAnswer AnswerEntity { get; set; }
        #endregion
        #region Answer Reference Binding Properties
        private bool answerIsYes;

        /// <summary>
        /// The AnswerIs flags are set only by ProcessAnswer, which sets just the flags of the
        /// question's type group; the flags of other groups keep whatever values they already had.
        /// </summary>
        public bool AnswerIsYes
        {
            get { return answerIsYes; }
            set
            {
                answerIsYes = value;
                OnPropertyChanged("AnswerIsYes");
            }
        }

        private bool answerIsNo;

        public bool AnswerIsNo
        {
            get { return answerIsNo; }
            set
            {
                answerIsNo = value;
                OnPropertyChanged("AnswerIsNo");
            }
        }

        private bool answerIsNA;

        public bool AnswerIsNA
        {
            get { return answerIsNA; }
            set
            {
                answerIsNA = value;
                OnPropertyChanged("AnswerIsNA");
            }
        }

        private bool answerIsPicked;

        public bool AnswerIsPicked
        {
            get { return answerIsPicked; }
            set
            {
                answerIsPicked = value;
                OnPropertyChanged("AnswerIsPicked");
            }
        }

        private bool answerIsDate;

        public bool AnswerIsDate
        {
            get { return answerIsDate; }
            set
            {
                answerIsDate = value;
                OnPropertyChanged("AnswerIsDate");
            }
        }

        private bool answerIsYesFull;

        public bool AnswerIsYesFull
        {
            get { return answerIsYesFull; }
            set
            {
                answerIsYesFull = value;
                OnPropertyChanged("AnswerIsYesFull");
            }
        }

        private bool answerIsYesPartial;

        public bool AnswerIsYesPartial
        {
            get { return answerIsYesPartial; }
            set
            {
                answerIsYesPartial = value;
                OnPropertyChanged("AnswerIsYesPartial");
            }
        }

        private bool answerIsUnknown;

        public bool AnswerIsUnknown
        {
            get { return answerIsUnknown; }
            set
            {
                answerIsUnknown = value;
                OnPropertyChanged("AnswerIsUnknown");
            }
        }

        /// <summary>
        /// Computed from QuestionModel.Answer rather than stored, so ProcessAnswer raises its
        /// change notification by name; a null or blank answer shows the NOT SET placeholder.
        /// </summary>
        public string PickedValue
        {
            get
            {
                if (String.IsNullOrWhiteSpace(QuestionModel.Answer))
                    return NotSet;

                return QuestionModel.Answer;
            }
        }

        /// <summary>
        /// Same placeholder rule as PickedValue, but a stored date in either format accepted by
        /// ConvertPickedDateValue is reformatted for display, and any other text is shown as
        /// stored.
        /// </summary>
        public string PickedDate
        {
            get
            {
                if (String.IsNullOrWhiteSpace(QuestionModel.Answer))
                    return NotSet;

                return ConvertPickedDateValue(QuestionModel.Answer);
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Constructor showing currently saved answeres if set.
        /// </summary>
        /// <param name="questionViewModel">Question to answer.</param>
        public FRAInlineAnswerViewModel(FRAQuestionViewModel questionViewModel)
        {
            // Get model instance for loading and saving question answers.
            AnswerAccess = new FRAAnswer();

            // Must be assigned before PerformInputChecks and LoadAnswer, because both read the
            // question and property from it.
            QuestionModel = questionViewModel;

            // The async lambda forwards the command parameter string to OnButtonCommand, so a
            // picklist can be awaited before the save.
            ButtonCommand = new Command<string>(async c => await OnButtonCommand(c));

            //  Do any neccessary null fills, data prep, show flag sets etc.
            PerformInputChecks();

            // Check if we need to load any saved answers (not relevant for the strings labels), and do so if we
            // have a valid propertyID.
            if (!ShowLabel)
            {
                // ShowLabel is only known after PerformInputChecks, which is why that call comes
                // first.
                LoadAnswer(QuestionModel.PropertyID, QuestionModel.Question);
            }
        }//Constructor 
        #endregion Constructor
        
        /// <summary>
        /// Checks for inputs not where not perpared, sets ShowFlags etc.
        /// </summary>
        protected void PerformInputChecks()
        {
            // The flags are independent and several can be true at once; for example, a
            // NULLABLEBOOLEAN question gets Yes, No and NA, and no PickList.
            ShowLabel = ShouldShowLabel(QuestionModel.Question);
            ShowButtonNA = ShouldShowButton(QuestionModel.Question, ButtonValueNA);
            ShowButtonNo = ShouldShowButton(QuestionModel.Question, ButtonValueNo);
            ShowButtonYes = ShouldShowButton(QuestionModel.Question, ButtonValueYes);
            ShowButtonPicker = ShouldShowButton(QuestionModel.Question, ButtonValuePickList);
            ShowDatePicker = ShouldShowDatePicker(QuestionModel.Question);
            // These three values are literal strings that must match, character for character,
            // those in ShouldShowButton, OnButtonCommand and ProcessAnswer.
            ShowButtonYesFull = ShouldShowButton(QuestionModel.Question, "Yes (throughout premises)");
            ShowButtonYesPartial = ShouldShowButton(QuestionModel.Question, "Yes (part of premises only)");
            ShowButtonUnknown = ShouldShowButton(QuestionModel.Question, "Unknown");
        }

        protected bool ShouldShowLabel(FRAQuestion question)
        {
            // Questions of these two types show as a plain label and never load or save an answer
            // through this class.
            return question.DataType == QuestionDataType.TEXT || question.DataType == QuestionDataType.TEXTSINGLELINE;
        }

        protected bool ShouldShowDatePicker(FRAQuestion question)
        {
            // DATE is missing from the picklist types in ShouldShowButton, so date questions get
            // this flag instead of a PickList button.
            return question.DataType == QuestionDataType.DATE;
        }

        /// <summary>
        /// Returns whether buttonValue belongs to the button set of the question's type. Example:
        /// BOOLEAN with NA returns false through the early return. UNKNOWNBOOLEAN with NA also
        /// gives false, because its branch sets true only for Yes, Unknown and No and skips the
        /// chain after it.
        /// </summary>
        protected bool ShouldShowButton(FRAQuestion question, string buttonValue)
        {
            // Default to false.
            bool showButton = false;

            // Check for 'Yes(In part)' and Yes(In full) buttons.
            if (question.DataType == QuestionDataType.PARTIALBOOLEAN)
            {
                // PARTIALBOOLEAN falls through to the else-if chain below. For No this sets true
                // again, and for the other values it leaves the result unchanged.
                if (buttonValue == "Yes (throughout premises)" || buttonValue == "Yes (part of premises only)" || buttonValue == ButtonValueNo)
                {
                    showButton = true;
                }
            }

            // Check for 'Yes' and 'Unknown' and 'No' buttons.
            if (question.DataType == QuestionDataType.UNKNOWNBOOLEAN)
            {
                // UNKNOWNBOOLEAN has no NA button; its three values are the only ones that turn
                // the result on.
                if (buttonValue == ButtonValueYes || buttonValue == "Unknown" || buttonValue == ButtonValueNo)
                {
                    showButton = true;
                }
            }
            else if (buttonValue == ButtonValueYes || buttonValue == ButtonValueNo || buttonValue == ButtonValueNA)
            {
                //Check for valid data types for the Yes/No button situation.
                if (question.DataType == QuestionDataType.NULLABLEBOOLEAN || question.DataType == QuestionDataType.BOOLEAN || question.DataType == QuestionDataType.BOOLEANBYTE)
                {
                    //Don't show NA button for Yes and No Questions
                    if (buttonValue == ButtonValueNA)
                    {
                        // The NA button is shown only for NULLABLEBOOLEAN. The other two yes/no
                        // types return early without it.
                        if (question.DataType == QuestionDataType.BOOLEANBYTE || question.DataType == QuestionDataType.BOOLEAN)
                        {
                            showButton = false;
                            return showButton;
                        }
                    }

                    // Show buttons that match the question data type buttons.
                    showButton = true;
                }
            }
            else
                // Pick list button displayed by these types of questions.
                if (question.DataType == QuestionDataType.EVACUATIONSTRATEGY ||
                    question.DataType == QuestionDataType.FRATYPE ||
                    question.DataType == QuestionDataType.TARGETPRIORITY ||
                    question.DataType == QuestionDataType.NUMERIC ||
                    question.DataType == QuestionDataType.CONSEQUENCE_RATING ||
                    question.DataType == QuestionDataType.LIKELIHOOD_RATING)
                {
                    // For a picklist type only the PickList value is shown; for example, NUMERIC
                    // with "Unknown" reaches this line and gets false.
                    showButton = buttonValue == ButtonValuePickList;
                }

            // Return whether we want to show this type of button.
            return showButton;
        }

        #region Button events

        /// <summary>
        /// Only acts on the entity when LoadAnswer has run. NA is stored as "N/A", which
        /// ProcessAnswer reads as NA along with "Not Applicable".
        /// </summary>
        protected async Task OnButtonCommand(string buttonValue)
        {
            if (AnswerEntity != null)
            {
                switch (buttonValue)
                {
                    case ButtonValueYes:
                        AnswerEntity.Answer = ButtonValueYes;
                        break;
                    case ButtonValueNA:
                        AnswerEntity.Answer = "N/A";
                        break;
                    case ButtonValueNo:
                        AnswerEntity.Answer = ButtonValueNo;
                        break;
                    case ButtonValuePickList:
                    case ButtonValueDate:
                        // Awaited so that any chosen value is on the entity before the save below.
                        await ShowPickList();
                        break;
                    case "Yes (throughout premises)":
                        AnswerEntity.Answer = "Yes (throughout premises)";
                        break;
                    case "Yes (part of premises only)":
                        AnswerEntity.Answer = "Yes (part of premises only)";
                        break;
                    case "Unknown":
                        AnswerEntity.Answer = "Unknown";
                        break;
                }

                // Runs after every button value, including a cancelled picklist; in that case the
                // entity's previous answer is written again.
                AnswerAccess.SaveAnswerData(AnswerEntity);
            }

            // Runs whether or not an entity exists, so the question model is refreshed even for
            // label questions.
            QuestionModel.Refresh();
        }

        /// <summary>
        /// Shows the picklist for the corresponding question and sets the question answer accordingly.
        /// </summary>
        protected async Task ShowPickList()
        {
            // Set defaults.
            string listHeading = string.Empty;
            // An empty list means the data type has no picklist, and the request further down is
            // skipped entirely.
            List<string> pickListOptions = new List<string>();

            switch (QuestionModel.Question.DataType)
            {
                // Numeric Question.
                case QuestionDataType.NUMERIC:
                    {
                        listHeading = "Number";

                        // The bound is inclusive, so the list holds 21 options, "0" through "20".
                        for (int i = 0; i <= MaxNumericOptions; i++)
                        {
                            pickListOptions.Add(i.ToString());
                        }

                        break;
                    }
                // FRA Type Classification
                case QuestionDataType.FRATYPE:
                    {
                        listHeading = "FRA Type";
                        pickListOptions.Add("Type 1");
                        pickListOptions.Add("Type 2");
                        pickListOptions.Add("Type 3");
                        pickListOptions.Add("Type 4");
                        break;
                    }

                // Evacuation Strategy
                case QuestionDataType.EVACUATIONSTRATEGY:
                    {
                        listHeading = "Evacuation Strategy";
                        pickListOptions.Add("Stay put");
                        pickListOptions.Add("Simultaneous evacuation");
                        pickListOptions.Add("Other (please specify)");
                        break;
                    }

                // Consequence of Fire
                case QuestionDataType.CONSEQUENCE_RATING:
                    {
                        listHeading = "Consequence Of Fire";
                        pickListOptions.Add("SLIGHT HARM");
                        pickListOptions.Add("MODERATE HARM");
                        pickListOptions.Add("EXTREME HARM");
                        break;
                    }

                // Likelihood of Fire
                case QuestionDataType.LIKELIHOOD_RATING:
                    {
                        listHeading = "Likelihood Of Fire";
                        pickListOptions.Add("LOW");
                        pickListOptions.Add("MEDIUM");
                        pickListOptions.Add("HIGH");
                        break;
                    }
                // Date Picker
                case QuestionDataType.DATE:
                    {
                        listHeading = "Select Quick Date";

                        // Each entry reads as the display date followed by its label in
                        // parentheses, such as "(LAST YEAR)"; that label is what
                        // ProcessPickedValue later matches.
                        pickListOptions.Add(Fire.ToDateDisplayString(@GetQuickDate(OptionDateLastYear)) + " (" + OptionDateLastYear + ")");
                        pickListOptions.Add(Fire.ToDateDisplayString(@GetQuickDate(OptionDateToday)) + " (" + OptionDateToday + ")");
                        pickListOptions.Add(Fire.ToDateDisplayString(@GetQuickDate(OptionDate3Months)) + " (" + OptionDate3Months + ")");
                        pickListOptions.Add(Fire.ToDateDisplayString(@GetQuickDate(OptionDate6Months)) + " (" + OptionDate6Months + ")");
                        pickListOptions.Add(Fire.ToDateDisplayString(@GetQuickDate(OptionDateNextYear)) + " (" + OptionDateNextYear + ")");
                        break;
                    }
                case QuestionDataType.TARGETPRIORITY:
                    {
                        listHeading = "Action Priority";
                        pickListOptions.Add("TRIVIAL");
                        pickListOptions.Add("TOLERABLE");
                        break;
                    }
            }

            // Display picklist
            if (pickListOptions.Count > 0)
            {
                // A null or blank result is treated as no choice, and the answer is left
                // unchanged.
                string pickedValue = await QuestionModel.FireInterface.RequestPicklist(listHeading, pickListOptions.ToArray());

                // Save the answer.
                if (!String.IsNullOrWhiteSpace(pickedValue) && AnswerEntity != null)
                {
                    // For DATE questions the displayed text is replaced by the computed date in
                    // storage form; the options of other types are stored verbatim.
                    ProcessPickedValue(ref pickedValue);
                    
                    // Both the entity and the question model are updated; the entity is saved
                    // afterwards by OnButtonCommand.
                    AnswerEntity.Answer = pickedValue;
                    QuestionModel.Answer = pickedValue;
                }
            }
        }

        /// <summary>
        /// Picked values need processing for quick dates etc.
        /// </summary>
        /// <param name="pickedvalue"></param>
        protected void ProcessPickedValue(ref string pickedvalue)
        {
            // Return raw date in yyyy-mm-dd format ready for XMl tranlations.
            if (QuestionModel.Question.DataType == QuestionDataType.DATE && !String.IsNullOrWhiteSpace(pickedvalue))
            {
                // The date is computed again from DateTime.Today at the moment of picking, not
                // parsed from the displayed text. Each generated option carries exactly one label,
                // so the order of these checks does not change the result.
                if (pickedvalue.Contains(OptionDateToday))
                {
                    pickedvalue = Fire.ToDateString(@GetQuickDate(OptionDateToday));
                }
                else
                {
                    if (pickedvalue.Contains(OptionDateLastYear))
                    {
                        pickedvalue = Fire.ToDateString(@GetQuickDate(OptionDateLastYear));
                    }
                    else
                    {
                        if (pickedvalue.Contains(OptionDate3Months))
                        {
                            pickedvalue = Fire.ToDateString(@GetQuickDate(OptionDate3Months));
                        }
                        else
                        {
                            if (pickedvalue.Contains(OptionDate6Months))
                            {
                                pickedvalue = Fire.ToDateString(@GetQuickDate(OptionDate6Months));
                            }
                            else
                            {
                                // Text that matches none of the five labels is left unchanged.
                                if (pickedvalue.Contains(OptionDateNextYear))
                                {
                                    pickedvalue = Fire.ToDateString(@GetQuickDate(OptionDateNextYear));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads an answer for a given lifespan reference code, creates a new instace if question currently has none.
        /// </summary>
        /// <param name="propertyID">ID of the property answering for.</param>
        /// <param name="question">The question being answered.</param>
        protected void LoadAnswer(int propertyID, FRAQuestion question)
        {
            
            // When nothing is stored yet, a new entity keyed by property and reference code is
            // used, and it reaches SaveAnswerData on the first button press.
            AnswerEntity = AnswerAccess.LoadAnswerData(propertyID, question.LifespanReferenceCode);

            if (AnswerEntity == null)
            {
                AnswerEntity = new EntityFRAAnswer()
                {
                    PropertyId = propertyID,
                    LifespanReference = question.LifespanReferenceCode,
                    DownloadedOn = null,
                    ModifiedOn = null,
                };
            }
        
            // A newly created entity has no answer, so this call sets no flags.
            ProcessAnswer(QuestionModel.Question, AnswerEntity);
        }//function


        /// <summary>
        /// Process an answer value do set the correct visible controls and data value.
        /// </summary>
        /// <param name="question"></param>
        /// <param name="answer"></param>
        protected void ProcessAnswer(FRAQuestion question, EntityFRAAnswer answer)
        {
            // A null or blank answer leaves every AnswerIs flag as it was, including flags set by
            // an earlier call.
            if (answer != null && !String.IsNullOrWhiteSpace(answer.Answer))
            {
                if (question.DataType == QuestionDataType.NULLABLEBOOLEAN || question.DataType == QuestionDataType.BOOLEAN || question.DataType == QuestionDataType.BOOLEANBYTE)
                {
                    // At most one of these three flags can be true, because each compares the same
                    // answer to different text.
                    AnswerIsNA = answer.Answer == "N/A" || answer.Answer == "Not Applicable";
                    AnswerIsYes = answer.Answer == ButtonValueYes;
                    AnswerIsNo = answer.Answer == ButtonValueNo;
                    return;
                }

                if (question.DataType == QuestionDataType.CONSEQUENCE_RATING
                    || question.DataType == QuestionDataType.EVACUATIONSTRATEGY
                    || question.DataType == QuestionDataType.FRATYPE
                    || question.DataType == QuestionDataType.LIKELIHOOD_RATING
                    || question.DataType == QuestionDataType.NUMERIC
                    || question.DataType == QuestionDataType.TARGETPRIORITY)
                {
                    // Once set, this flag stays true; later picks change only the displayed
                    // PickedValue.
                    AnswerIsPicked = true;

                    OnPropertyChanged("PickedValue");
                    return;
                }

                if (question.DataType == QuestionDataType.DATE)
                {
                    AnswerIsDate = true;

                    OnPropertyChanged("PickedDate");
                    return;
                }

                // PARTIALBOOLEAN reuses AnswerIsNo for its No button, so the same binding serves
                // both question types.
                if (question.DataType == QuestionDataType.PARTIALBOOLEAN)
                {
                    AnswerIsYesFull = answer.Answer == "Yes (throughout premises)";
                    AnswerIsYesPartial = answer.Answer == "Yes (part of premises only)";
                    AnswerIsNo = answer.Answer == ButtonValueNo;
                    return;
                }

                if (question.DataType == QuestionDataType.UNKNOWNBOOLEAN)
                {
                    AnswerIsYes = answer.Answer == ButtonValueYes;
                    AnswerIsNo = answer.Answer == ButtonValueNo;
                    AnswerIsUnknown = answer.Answer == "Unknown";
                    return;
                }
            }
        }

        #endregion button events

        #region Public Methods

        /// <summary>
        /// Refreshes the display of the answer.
        /// </summary>
        public void Refresh()
        {
            // Updates the flags from the current entity first. For non-label questions, LoadAnswer
            // then reloads from storage, replaces AnswerEntity and processes it again. For label
            // questions the entity is null and the first call does nothing.
            ProcessAnswer(QuestionModel.Question, AnswerEntity);

            if (!ShowLabel)
            {
                LoadAnswer(QuestionModel.PropertyID, QuestionModel.Question);
            }
        }

        #endregion

        #region Helpers
        
        /// <summary>
        /// Converts docked date values from a format that is used for translating to Xml into one that is friendly
        /// and useful to address visable, picked values of dates.
        /// </summary>
        /// <param name="pickedValue"></param>
        /// <returns>Returns string</returns>
        protected string ConvertPickedDateValue(string pickedValue)
        {
            if (!String.IsNullOrWhiteSpace(pickedValue))
            {
                DateTime pickedDate;
                // Only these two exact formats are accepted, parsed under the current UI culture;
                // the second needs the full time part, so a value with a date and no time does not
                // parse.
                if (DateTime.TryParseExact(pickedValue, new string[] { "yyyy-MM-dd", "dd/MM/yyyy HH:mm:ss" }, System.Globalization.CultureInfo.CurrentUICulture, System.Globalization.DateTimeStyles.None, out pickedDate))
                {
                    return Fire.ToDateDisplayString(pickedDate) ;
                }
            }

            // Null, blank or unparsable input is returned unchanged; PickedDate never passes a
            // blank value here.
            return pickedValue;
        }

        /// <summary>
        /// Gets a date (No Time) depending on the string option passed in.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private DateTime GetQuickDate(string date)
        {
            // Every result is today's midnight shifted by the option. AddMonths and AddYears clamp
            // to the end of a shorter month: from the 31st, +3 months that lands in a 30-day month
            // gives the 30th, and a year from 29 February gives 28 February.
            switch(date)
            {
                case OptionDateNextYear:
                    return DateTime.Today.AddYears(1);
                case OptionDateLastYear:
                    return DateTime.Today.AddYears(-1);
                case OptionDate3Months:
                    return DateTime.Today.AddMonths(3);
                case OptionDate6Months:
                    return DateTime.Today.AddMonths(6);
                // Any string that is not a known label falls through to today.
                case OptionDateToday:
                default:
                    return DateTime.Today;
            }
        }
        #endregion

    }//class
}//Namespace
