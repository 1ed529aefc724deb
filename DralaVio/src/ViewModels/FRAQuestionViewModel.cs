/*
 * Presents one assessment question in a list, with an answer preview, comment and photo counts,
 * and a status value. The constructor copies the question's fields and then loads the preview, the
 * counts and the status in that order, because the status check reads Answer and CommentCount.
 * FromClassification builds one instance per question. Refresh repeats the same three steps and
 * then refreshes the inline answer model. Each status update ends by calling
 * FireInterface.SetClassificationStatus, so every construction and every refresh also triggers
 * that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;

using DralaVio.Util;
using DralaVio.Core.Modules;
using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.ViewModels
{
    internal class FRAQuestionViewModel : ViewModelBase
    {
        #region Constants
        /// <summary>
        /// Status always holds one of these three strings; Status_None is the fallback when no rule
        /// matches.
        /// </summary>
        public const string Status_None = "ic_status_empty";
        public const string Status_Ok = "ic_status_ok";
        public const string Status_Warn = "ic_status_warn";
        #endregion

        #region Properties
        public IFireInterface FireInterface { get; set; }
        public FRAQuestion Question { get; set; }
        public string QuestionNumber { get; set; }
        public string QuestionText { get; set; }
        public string Status { get; set; }
        public string Answer { get; set; }
        public bool AllowComments { get; set; }
        public int PhotoCount { get; set; }
        public int CommentCount { get; set; }
        public int PropertyID { get; set; }
        public FRAInlineAnswerViewModel AnswerModel { get; set; }
        #endregion

        #region Constructor
        public FRAQuestionViewModel(IFireInterface fireInterface, int addressID, FRAQuestion question)
        {
            FireInterface = fireInterface;
            PropertyID = addressID;
            Question = question;
            QuestionNumber = question.QuestionId;
            QuestionText = question.QuestionText;
            AllowComments = question.AllowComments;

            UpdateAnswerPreview(addressID, question);
            UpdateCounts(addressID, question);
            UpdateStatus(question);
            // The answer model is created last and receives this instance, after every field it
            // might read has been set.
            AnswerModel = new FRAInlineAnswerViewModel(this);
        }
        #endregion

        #region Static Methods
        public static IList<FRAQuestionViewModel> FromClassification(IFireInterface fireInterface, int addressID, FRAClassification classification)
        {
            var list = new List<FRAQuestionViewModel>();

            foreach (var item in classification.FRAQuestions)
            {
                list.Add(new FRAQuestionViewModel(fireInterface, addressID, item));
            }

            return list;
        }
        #endregion

        #region Protected Methods
        protected void UpdateAnswerPreview(int addressID, FRAQuestion question)
        {
            Answer = FRAAnswer.GetPreviewAnswer(addressID, question.LifespanReferenceCode);
            OnPropertyChanged("Answer");
        }
        protected void UpdateCounts(int addressID, FRAQuestion question)
        {
            // The comment count is loaded only when comments are allowed; otherwise it keeps its
            // previous value, which is 0 on construction.
            if (AllowComments)
            {
                CommentCount = FraComments.GetCommentCount(addressID, question.LifespanReferenceCode); 
                OnPropertyChanged("CommentCount");
            }

            PhotoCount = FraPhotos.GetPhotoCount(addressID, question.LifespanReferenceCode); ;
            OnPropertyChanged("PhotoCount");
        }

        protected void UpdateStatus(FRAQuestion question)
        {
            // Loads every action-plan item and filters in memory by property and lifespan
            // reference on each status update.
            var actions = Access.LifespanDatabaseAccess<EntityFRAActionPlanItem>.Create().GetAll();
            // Resets to None first, so a status left over from an earlier update does not survive
            // when no later branch matches.
            Status = Status_None;
            OnPropertyChanged("Status");
            // Stays true when no matching action exists.
            bool completeActions = true;

            // find incomplete actions
            foreach (var action in actions.Where(f => f.PropertyId == PropertyID && f.LifespanReference == Question.LifespanReferenceCode))
            {
                // An action counts as incomplete when its priority is empty, its quantity is
                // exactly 0, or its rate description is empty.
                if (string.IsNullOrEmpty(action.Priority) || action.Quantity == 0 || string.IsNullOrEmpty(action.RateDescription))
                {
                    completeActions = false;
                    // ignore RemediationDate since it may not have values and may be weird
                }
            }

            // is comment or action mandatory and not filled in?
            if (question.CommentsMandatory && ((!String.IsNullOrEmpty(Answer) && CommentCount == 0) || (String.IsNullOrEmpty(Answer) && CommentCount > 0)) || completeActions == false)
            {
                // Because && binds tighter than ||, incomplete actions warn even when comments are
                // not mandatory. For a mandatory question, an answer of "Yes" with 0 comments
                // warns, and so does no answer with 2 comments.
                Status = Status_Warn;
                OnPropertyChanged("Status");
            }
            else if (question.CommentsMandatory && String.IsNullOrEmpty(FraComments.GetComment(this.PropertyID, question.LifespanReferenceCode)))
            // is comment non-empty? if it's empty then it doesn't show
            {
                // For a mandatory question whose counts look consistent, an empty stored comment
                // text still gives a warning.
                Status = Status_Warn;
                OnPropertyChanged("Status");
            }
            else if ((!question.CommentsMandatory && !String.IsNullOrEmpty(Answer)) || (!String.IsNullOrEmpty(Answer) && CommentCount >= 1))
            {
                // Ok needs a non-empty answer, plus either optional comments or at least one
                // comment. A non-mandatory question with no answer and complete actions matches no
                // branch and stays None.
                Status = Status_Ok;
                OnPropertyChanged("Status");
            }

            FireInterface.SetClassificationStatus();
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Repeats the constructor's order, so the status is computed from the freshly loaded
        /// answer and counts.
        /// </summary>
        public void Refresh()
        {
            UpdateAnswerPreview(PropertyID, Question);
            UpdateCounts(PropertyID, Question);
            UpdateStatus(Question);

            AnswerModel.Refresh();
        }
        #endregion
    }
}
