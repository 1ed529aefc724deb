/*
 * Supplies the view models for one address under a named classification: its questions, its
 * still-outstanding action items and all of its action items for review. FRADetailViewModel holds
 * the address line, the classification name and the question list. It exposes edit and
 * next/previous commands that hand navigation to IFireInterface. The two action view models extend
 * it, load items from FraComments by the address Id in their constructors, and wrap each item in a
 * per-item view model. Editing a question records it as SelectedModel, so a later Refresh call
 * updates just that question.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DralaVio.Core.Modules;
using DralaVio.Util;
using Xamarin.Forms;

namespace DralaVio.ViewModels
{
    class FRAActionOutstandingViewModel : FRADetailViewModel
    {
        public IList<FRAActionOutstandingItemViewModel> Actions { get; set; }
        /// <summary>
        /// NoActions and HasActions are always opposite, and a null list counts as empty. Neither
        /// raises a change notification, so they reflect Actions only when read.
        /// </summary>
        public bool NoActions {
            get { 
                return Actions == null || Actions.Count == 0;
            }
        }
        public bool HasActions
        {
            get { return Actions != null && Actions.Count > 0; }
        }

        public FRAActionOutstandingViewModel(IFireInterface fireInterface, Core.Address address, FRAClassification classification) : base(fireInterface, address, classification)
        {
            var db = new FraComments();
            // Items are read once, at construction; completing an item does not reload this list.
            var outActions = db.GetOutstandingActionItems(address.Id);
            Actions = outActions.Select(s => new FRAActionOutstandingItemViewModel(s)).ToList();
        }
    }

    class FRAActionOutstandingItemViewModel : ViewModelBase
    {
        private bool canBeCompleted;

        public FRAOutstandingActionItem Item { get; set; }
        /// <summary>
        /// The setter raises a notification on every assignment, even when the value is unchanged.
        /// </summary>
        public bool CanBeCompleted { get { return canBeCompleted; }
            set
            {
                canBeCompleted = value;
                OnPropertyChanged("CanBeCompleted");
            }
        }

        public ICommand CompletionCommand { get; set; }

        public FRAActionOutstandingItemViewModel(FRAOutstandingActionItem item)
        {
            Item = item;
            // Each item starts completable. OnCompleteAction turns this off after marking the work
            // complete, so a binding to CanBeCompleted can reflect the completion.
            CanBeCompleted = true;
            this.CompletionCommand = new Command(OnCompleteAction);
        }

        protected void OnCompleteAction()
        {
            // The item is marked complete before CanBeCompleted is cleared, so if
            // MarkWorkAsCompleted throws, the item stays completable.
            Item.MarkWorkAsCompleted();
            CanBeCompleted = false;
        }
    }

    class FRAActionReviewViewModel : FRADetailViewModel
    {
        public IList<FRAActionReviewItemViewModel> Actions { get; set; }
        public bool NoActions
        {
            get
            {
                return Actions == null || Actions.Count == 0;
            }
        }
        public bool HasActions
        {
            get { return Actions != null && Actions.Count > 0; }
        }

        public FRAActionReviewViewModel(IFireInterface fireInterface, Core.Address address, FRAClassification classification) : base(fireInterface, address, classification)
        {
            var db = new FraComments();

            var comments = db.GetActionItems(address.Id);
            // Every action item for the address is wrapped together with the same Address object.
            Actions = comments.Select(s => new FRAActionReviewItemViewModel(address, s)).ToList();
        }
    }

    class FRAActionReviewItemViewModel : ViewModelBase
    {
        public FRAActionItem Item { get; set; }
        public Core.Address Address { get; set; }

        public FRAActionReviewItemViewModel(Core.Address address, FRAActionItem item)
        {
            Address = address;
            Item = item;
        }

        public void UpdateItem()
        {
            Item.Update();
            // Announcing the whole Item makes bindings to paths under Item read their values again
            // after Update.
            this.OnPropertyChanged("Item");
        }

    }

    class FRADetailViewModel : ViewModelBase
    {
        public string AddressLine { get; set; }
        public string Classification { get; set; }

        public IList<FRAQuestionViewModel> FRAQuestions { get; set; }

        public IFireInterface FireInterface { get; set; }

        public ICommand EditCommand { get; set; }

        protected FRAQuestionViewModel SelectedModel { get; set; }

        public ICommand NextCommand { get; set; }
        public ICommand PrevCommand { get; set; }

        public bool IsClassificationSelected { get { return this.Classification != null; } }
        public bool NoClassification { get { return this.Classification == null; } }


        /// <summary>
        /// With this constructor alone, Classification, FRAQuestions and the three commands stay
        /// null, so NoClassification is true.
        /// </summary>
        public FRADetailViewModel(IFireInterface fireInterface, Core.Address address)
        {
            FireInterface = fireInterface;
            AddressLine = address.FormattedAddress;
            SelectedModel = null;
        }

        public FRADetailViewModel(IFireInterface fireInterface, Core.Address address, FRAClassification classification):this(fireInterface, address)
        {
            this.Classification = classification.Name;

            SelectedModel = null;
            FRAQuestions = FRAQuestionViewModel.FromClassification(fireInterface, address.Id, classification);
            // The command parameter is the question view model of the tapped row, and only its
            // Question is passed on to FireInterface.
            EditCommand = new Command<FRAQuestionViewModel>(async qm => { await OnEditQuestion(qm); });
            NextCommand = new Command(OnNextClassification);
            PrevCommand = new Command(OnPreviousClassification); 
        }

        // Navigation
        protected async Task OnEditQuestion(FRAQuestionViewModel model)
        {
            // Recorded before awaiting, so a later Refresh targets this question even while the
            // edit is still running.
            SelectedModel = model;
            await FireInterface.EditQuestion(model.Question);
        }

        protected void OnNextClassification()
        {
            FireInterface.NextClassification();
        }

        protected void OnPreviousClassification()
        {
            FireInterface.PreviousClassification();
        }

        // Res and Comment sync
        public void Refresh()
        {
            // Refresh does nothing until a question has been edited, and only the most recently
            // edited question is refreshed.
            if (SelectedModel != null)
            {
                SelectedModel.Refresh();
            }
        }
    }
}
