using System;
using System.Collections.Generic;
using System.Linq;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Util;
using Xamarin.Forms;

namespace DralaVio.ViewModels
{
    /// <summary>
    /// Lists the assessment sections in groups, works out each section's status icon and
    /// IsSectionComplete from saved answers, comments and action items, and moves the selection
    /// forwards and backwards through the sections.
    /// </summary>
    internal class FRAMasterViewModel : ViewModelBase
    {

        #region Interface Properties

        private FRAClassification _SelectedItem;

        public FRAClassification SelectedItem
        {
            get { return _SelectedItem; }
            set
            {
                _SelectedItem = value;
                OnPropertyChanged("SelectedItem");
            }
        }

        #endregion Interface Properties

        #region Properties

        public IFireInterface Interface { get; set; }

        public Address SelectedAddress { get; set; }

        public System.Collections.ObjectModel.ObservableCollection<FRAClassificationGroup> ClassificationGroups { get; set; }
		
		#endregion Properties

		#region Constructor
        
        /// <summary>
        /// Default Constructor, required for binding.
        /// Do not remove.
        /// </summary>
        public FRAMasterViewModel()
        {
        }

        public FRAMasterViewModel(IFireInterface fireInterface,Address address, IFire fire)
        {
            SelectedAddress = address;
            Interface = fireInterface;

            // Both branches build the same collection from fire.CategoryItems, so the assessment
            // version does not change the grouping here.
            if(fire.ActiveAssessmentVersion == 4)
            {
                ClassificationGroups = new System.Collections.ObjectModel.ObservableCollection<FRAClassificationGroup>(fire.CategoryItems);
            }
            else
            {
                ClassificationGroups = new System.Collections.ObjectModel.ObservableCollection<FRAClassificationGroup>(fire.CategoryItems);
            }
            

            // Selecting a section from the list tells the fire interface first and then records
            // the selection.
            OnClassificationSelectedCommand = new Command<FRAClassification>(c => OnClassificationSelected(c));

            // Establish the status of the classifications.
            SetClassificationStatus(fire);
        }

        #endregion Constructor

        #region Methods

        public System.Windows.Input.ICommand OnClassificationSelectedCommand { get; set; }

        /// <summary>
        /// Sets the status of the classifications so that we can show which has been completed, etc.
        /// </summary>
        /// <param name="fire"></param>
        public void SetClassificationStatus(IFire fire)
        {
            // Get any questions that have previously been answered.
            IList<EntityFRAActionPlanItem> existingActions = LifespanDatabaseAccess<EntityFRAActionPlanItem>.Create().GetAll();
            // Answers are read once for the property and then filtered for each section. Action
            // items are loaded for all properties and filtered by PropertyId when used.
            IList<EntityFRAAnswer> existingAnswers = new FRAAnswer().GetAnswers(fire.Property.Id);

            // Cycle through the catgories.
            foreach (FRAClassificationGroup categoryGroup in fire.CategoryItems)
            {
                foreach (FRAClassification classification in categoryGroup)
                {
                    // Set some defaults.
                    classification.IsSectionComplete = true;
                    // The empty icon is replaced by warn or ok below. The only way it stays is if
                    // every saved row matches and none of them is examined, which the count check
                    // above rules out.
                    classification.Status = "ic_status_empty";

                    // Get all reference codes for questions in this classification.
                    IEnumerable<int> classificationQuestionRefs = classification.FRAQuestions.Select(q => q.LifespanReferenceCode);

                    // Not all classifications have any questions attached in which case they are automatically "ok" (although there might be 
                    // selected risks categories, we don't consider these when working with the status).
                    if (classificationQuestionRefs == null || classificationQuestionRefs.Count() == 0)
                    {
                        // A section with no questions is shown as ok, and IsSectionComplete stays
                        // true.
                        classification.Status = "ic_status_ok";
                        continue;
                    }

                    // Loop through all existing answers for this property and determine if they have been answered.
                    IEnumerable<EntityFRAAnswer> answeredQuestions = existingAnswers.Where(q => classificationQuestionRefs.Contains(q.LifespanReference));
                    // A section is incomplete unless every question reference has a saved answer
                    // row. For example, 3 questions with 2 saved rows gives a warning, even if
                    // both rows have answers.
                    if (answeredQuestions.Count() == 0 || answeredQuestions.Count() != classificationQuestionRefs.Count())
                    {
                        classification.Status = "ic_status_warn";
                        classification.IsSectionComplete = false;
                    }

                    // Each answered question can set the status back to warn. Once
                    // IsSectionComplete is false, a later good answer cannot set it back to ok.
                    foreach (EntityFRAAnswer question in answeredQuestions)
                    {
                        // Look for any existing questions that do not have an answer (these will be the questions not answered)
                        if (String.IsNullOrEmpty(question.Answer))
                        {
                            classification.IsSectionComplete = false;
                            classification.Status = "ic_status_warn";
                            continue;
                        }

                        // Get the corospodning fre question.
                        IEnumerable<FRAQuestion> freQuestion = classification.FRAQuestions.Where(q => q.LifespanReferenceCode == question.LifespanReference);

                        // See if this is a question that requires a comment.
                        if (freQuestion != null && freQuestion.First().CommentsMandatory)
                        {
                            // Check to see if there is any comments linked to this question.
                            string questionComment = FraComments.GetComment(fire.Property.Id, question.LifespanReference);
                            if (string.IsNullOrEmpty(questionComment))
                            {
                                classification.IsSectionComplete = false;
                                classification.Status = "ic_status_warn";
                                continue;
                            }

                        }

                        // If we are here, then an answer has been provided, however if tere is a corresponding action item attached then
                        // the action must also be set, for this to be considered complete.
                        foreach (EntityFRAActionPlanItem actionItem in existingActions.Where(f => f.PropertyId == fire.Property.Id && f.LifespanReference == question.LifespanReference))
                        {
                            // An action item counts as unfinished if it has no priority, a zero
                            // quantity or no rate description. The continue only moves to the next
                            // action item, and the section stays incomplete.
                            if (String.IsNullOrEmpty(actionItem.Priority) || actionItem.Quantity == 0 || String.IsNullOrEmpty(actionItem.RateDescription))
                            {
                                classification.IsSectionComplete = false;
                                classification.Status = "ic_status_warn";
                                continue;
                            }
                        }

                        // Mark section as completed if all of the above passed the check.
                        if (classification.IsSectionComplete)
                        {
                            classification.Status = "ic_status_ok";
                        }
                    }
                }
            }
        }//function

        protected void OnClassificationSelected(FRAClassification classification)
        {
            Interface.SwitchClassification(classification);
            // The interface is switched before SelectedItem is set, so anything bound to
            // SelectedItem sees the section that is already active.
            SelectedItem = classification;
        }		

		#endregion Methods

        #region Classification Navigation

        /// <summary>
        /// Move to the next classification in the list.
        /// </summary>
        public void SelectNextClassification()
        {
            NavigateClassifications(true);
        }

        /// <summary>
        /// Move to the previous classification in the list.
        /// </summary>
        public void SelectPreviousClassification()
        {
            NavigateClassifications(false);
        }

        /// <summary>
        /// Navigates either the forward or previous classifications and selects it.
        /// </summary>
        /// <param name="forward">Forward</param>
        private void NavigateClassifications(bool forward)
        {
            if (ClassificationGroups != null)
            {
                // Is there a currently selected classification?
                if (SelectedItem != null)
                {
                    // Get and select the next classification.
                    FRAClassification nextClassification = GetNextClassification(forward, SelectedItem.ClassificationNumber);
                    
                    // Have we selected the same one we were already on? This can happen when the last classification 
                    // that is active/completed has been reached.
                    if (nextClassification == SelectedItem || nextClassification == null)
                    {
                        return;
                    }

                    SelectedItem = nextClassification;
                    OnClassificationSelected(nextClassification);
                }
                else // No classification is selected and therefore we have to select the first classification.
                {
                    if (ClassificationGroups.Count > 0)
                    {
                        // With nothing selected, either direction picks the first section of the
                        // first group and does not call SwitchClassification.
                        SelectedItem = ClassificationGroups[0].FirstOrDefault();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the next or previous classification.
        /// </summary>
        /// <param name="forward">Forward</param>
        /// <param name="current">The currently selected classification instance.</param>
        /// <returns>Returns FRAClassification</returns>
        private FRAClassification GetNextClassification(bool forward, int current)
        {
            FRAClassification classification = null;

            bool next = false;
            bool found = false;

            foreach (FRAClassificationGroup group in ClassificationGroups)
            {
                // Loop through all classifications of the current classification group.
                foreach (FRAClassification item in group)
                {
                    // Have we reached the next classification?
                    if (next)
                    {
                        classification = item;
                        found = true;
                        break;
                    }

                    // Have specifically found the classification we want when going backwards.
                    if (item.ClassificationNumber == current)
                    {
                        if (forward)
                            next = true;
                        else
                        {
                            found = true;
                            break;
                        }
                    }
                    else
                        classification = item;
                }

                if (found)
                    break;
            }

            return (forward && !found) ? null : classification;
        }

        #endregion
    }//class	
}//namespace
