/*
 * Hosts one fire-assessment comment with its action fields (priority, rate, cost, quantity,
 * deadline) and its photo thumbnails, backed by a FRACommentViewModel. User edits raise handlers
 * that read the whole view model and pass it to the enclosing ModuleFireEditQuestionPage through
 * SaveComment. Photos arrive either in bulk through SetPhotographs or one at a time through the
 * view model's OnPhotoTaken event, and are removed again through the FRAPhotoPopup. The
 * isInitialising flag, set only while OnParentSet applies the binding context, lets
 * Priority_Changed keep an existing deadline during that first binding.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Common;
using DralaVio.Core.Modules;
using DralaVio.ViewModels;
using DralaVio.Pages;
using Rg.Plugins.Popup.Services;
using DralaVio.Access.Entities;

namespace DralaVio.Controls
{			
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FRAComment : ContentView
	{
        #region Properties   
        /// <summary>
        /// Passed to the error alert so failures can be traced to this control.
        /// </summary>
        private const string strClassName = "FRAComment.xaml.cs";

        private FRACommentViewModel ViewModel { get; set; }

        /// <summary>
        /// Supplies the picker option lists and the priority-to-deadline rule; it is created only
        /// by the model constructor.
        /// </summary>
        ActionDetailProvider detailProvider = null;

        /// <summary>
        /// True only while OnParentSet assigns BindingContext, so handlers fired by that first
        /// binding can tell it apart from a user change.
        /// </summary>
        bool isInitialising;

        #endregion

        #region Constructors
        /// <summary>
        /// Leaves ViewModel and detailProvider unset; only the model constructor wires them.
        /// </summary>
        public FRAComment ()
		{
			InitializeComponent ();
		}

        internal FRAComment(FRACommentViewModel model)
        {
            InitializeComponent();
            detailProvider = new ActionDetailProvider();

            // Subscribes before anything else so each photo the view model reports becomes a
            // thumbnail in ImagePreviews.
            model.OnPhotoTaken += ViewModel_OnPhotoTaken;
            ViewModel = model;
            ViewModel.RateOptions = detailProvider.RateOptions;
            ViewModel.PriorityOptions = detailProvider.PriorityOptions;

            // An empty priority defaults to the first option, and the picker is moved to match, so
            // a new comment starts with a usable value.
            if (ViewModel.PriorityOptions != null && ViewModel.PriorityOptions.Count > 0 && string.IsNullOrEmpty(model.Priority))
            {				
                ViewModel.Priority = ViewModel.PriorityOptions[0];
                PriorityPicker.SelectedIndex = 0;
            }

            // Same defaulting as priority, applied to the rate description and the category
            // picker.
            if (ViewModel.RateOptions != null && ViewModel.RateOptions.Count > 0 && string.IsNullOrEmpty(model.RateDescription))
            {				
                ViewModel.RateDescription = ViewModel.RateOptions[0];
                CategoryPicker.SelectedIndex = 0;
            }
        }

        private void ViewModel_OnPhotoTaken(Attachment attachment)
        {			
            AddAttachmentPhoto(attachment);
        }

        private void AddAttachmentPhoto(Attachment attachment)
        {
            // Each thumbnail records its AttachmentId so RemoveFRAPhoto can find it again later.
            var photo = new ImageEx();

            var data = attachment.GetData();

            photo.AttachmentId = attachment.AttachmentId;
            photo.Source = data.FileName;
            photo.HeightRequest = 70;
            
            // The image is wrapped in a Frame with a 1-unit black border, so ImagePreviews holds
            // frames rather than bare images.
            var frm = new Frame
            {
                Content = photo,
                BorderColor = Color.Black,
                Padding = new Thickness(1),
                HasShadow = false
            };
            // The tap recognizer sits on the image, not on the frame, which is why
            // OnImage_TappedAsync can cast the sender to ImageEx.
            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += OnImage_TappedAsync;
            photo.GestureRecognizers.Add(tapGestureRecognizer);
            ImagePreviews.Children.Add(frm);
        }

        public void RemoveFRAPhoto(ImageEx photo)
		{
			// Covers the case where the photo is itself a direct child; the loop below handles the
			// usual framed case.
			ImagePreviews.Children.Remove(photo);

            foreach (View child in ImagePreviews.Children)
            {
                // Unwraps a framed image, or falls back to a bare ImageEx child; any other view
                // gives null and is skipped.
                var image = (child as Frame)?.Content as ImageEx ?? child as ImageEx;

                if (image != null && image.AttachmentId == photo.AttachmentId)
                {
                    ImagePreviews.Children.Remove(child);
                    // Only the first match is removed, and the loop must stop here because the
                    // collection it enumerates has just changed.
                    break;
                }
            }

            // Keeps the view model's count in step with the removed thumbnail.
            ViewModel.PhotoCount--;

            UpdateChildrenLayout();
        }

        protected async void OnImage_TappedAsync(object sender, EventArgs e)
        {
            try
            {
				var preview = (ImageEx)sender;
                // The popup receives this control so it can call RemoveFRAPhoto on the image it
                // shows.
                var photoView = new FRAPhotoPopup(preview, this);

                await PopupNavigation.Instance.PushAsync(photoView, true);
            }
            catch (Exception ex)
            {
                UserInterface.Alert_ErrorMessage("OnImage_Tapped()", strClassName, ex.Message, ex.StackTrace);
            }
        }

        protected async void VoiceRecording_Clicked(object sender, EventArgs e)
        {
            try
            {
                var customRecordingText = await UserInterface.VoiceRecording_Start(false);

                if (!string.IsNullOrWhiteSpace(customRecordingText))
                {
                    // BuildText merges the recognised text with the existing comment, and the call
                    // below saves it at once as though editing had finished.
                    ViewModel.Comment = UserInterface.VoiceRecorder_BuildText(ViewModel.Comment, customRecordingText);
                    EditorEx_Completed(new object(), new EventArgs());
                    UserInterface.Speek(customRecordingText);
                }
            }
            catch (Exception ex)
            {
                UserInterface.Alert_ErrorMessage("VoiceRecording_Clicked", strClassName, ex.Message, ex.StackTrace);
            }
        }

        protected override void OnParentSet()
        {
            isInitialising = true;
            base.OnParentSet();
            // The binding is applied inside the flag so picker handlers it triggers know they are
            // part of initial loading.
            BindingContext = ViewModel;
            isInitialising = false;
        }

		/// <summary>
		/// Saves every field unconditionally, whether or not the comment is an action.
		/// </summary>
		void EditorEx_Completed(object sender, EventArgs e)
		{
            int lifespanCode = ViewModel.LifespanCode;
            string comment = ViewModel.Comment;
            int sequence = ViewModel.Sequence;
            var isAction = ViewModel.IsAction;
            string priority = ViewModel.Priority;
            double? cost = ViewModel.Cost;
            double quantity = ViewModel.Quantity;
            string rate = ViewModel.RateDescription;
            DateTime? deadline = ViewModel.ActionDeadline;

            // Only the comment whose sequence equals the page's CommentCount controls the Add
            // Comment button; for example, with CommentCount 3, comment 3 left empty disables it,
            // while edits to comment 2 leave it alone.
            if (GetPage().ViewModel.CommentCount == sequence)
            {
                GetPage().ViewModel.IsAddCommentEnabled = !string.IsNullOrEmpty(comment);
            }

            GetPage().SaveComment(lifespanCode, sequence, comment, isAction, priority, cost, quantity, rate, deadline);
		}

        void Priority_Changed(object sender, EventArgs e)
		{
            int lifespanCode = ViewModel.LifespanCode;
            string comment = ViewModel.Comment;
            int sequence = ViewModel.Sequence;
            var isAction = ViewModel.IsAction;
            string priority = ViewModel.Priority;
            double? cost = ViewModel.Cost;
            double quantity = ViewModel.Quantity;
            string rate = ViewModel.RateDescription;
            DateTime? deadline = ViewModel.ActionDeadline;

            if (GetPage().ViewModel.CommentCount == sequence)
            {
                GetPage().ViewModel.IsAddCommentEnabled = !string.IsNullOrEmpty(comment);
            }
						
            // A priority change sets a new deadline from the priority and assessment date, except
            // during initial binding when a deadline is already stored, so a saved deadline
            // survives loading.
            if (!isInitialising || (!ViewModel.ActionDeadline.HasValue))
            {
                deadline = detailProvider.PriorityDeadline(ViewModel.Priority, ViewModel.AssessmentDate);
                ViewModel.ActionDeadline = deadline;
            }

            // Action fields are saved only when the comment is marked as an action; the same rule
            // holds for rate, cost and quantity changes.
            if (isAction)
                GetPage().SaveComment(lifespanCode, sequence, comment, isAction, priority, cost, quantity, rate, deadline);
		}

        void Rate_Changed(object sender, EventArgs e)
        {
            int lifespanCode = ViewModel.LifespanCode;
            string comment = ViewModel.Comment;
            int sequence = ViewModel.Sequence;
            var isAction = ViewModel.IsAction;
            string priority = ViewModel.Priority;
            double? cost = ViewModel.Cost;
            double quantity = ViewModel.Quantity;
            string rate = ViewModel.RateDescription;
            DateTime? deadline = ViewModel.ActionDeadline;

            if (GetPage().ViewModel.CommentCount == sequence)
            {
                GetPage().ViewModel.IsAddCommentEnabled = !string.IsNullOrEmpty(comment);
            }

            if (isAction)
                GetPage().SaveComment(lifespanCode, sequence, comment, isAction, priority, cost, quantity, rate, deadline);
        }

        void Cost_Changed(object sender, EventArgs e)
        {
            int lifespanCode = ViewModel.LifespanCode;
            string comment = ViewModel.Comment;
            int sequence = ViewModel.Sequence;
            var isAction = ViewModel.IsAction;
            string priority = ViewModel.Priority;
            double cost = ViewModel.Cost;
            double quantity = ViewModel.Quantity;
            string rate = ViewModel.RateDescription;
            DateTime? deadline = ViewModel.ActionDeadline;

            if (GetPage().ViewModel.CommentCount == sequence)
            {
                GetPage().ViewModel.IsAddCommentEnabled = !string.IsNullOrEmpty(comment);
            }

            if (isAction)
                GetPage().SaveComment(lifespanCode, sequence, comment, isAction, priority, cost, quantity, rate, deadline);
        }

        void Quantity_Changed(object sender, EventArgs e)
        {
            int lifespanCode = ViewModel.LifespanCode;
            string comment = ViewModel.Comment;
            int sequence = ViewModel.Sequence;
            var isAction = ViewModel.IsAction;
            string priority = ViewModel.Priority;
            double? cost =  ViewModel.Cost;
            double quantity = ViewModel.Quantity;
            string rate = ViewModel.RateDescription;
            DateTime? deadline = ViewModel.ActionDeadline;

            if (GetPage().ViewModel.CommentCount == sequence)
            {
                GetPage().ViewModel.IsAddCommentEnabled = !string.IsNullOrEmpty(comment);
            }

            if (isAction)
                GetPage().SaveComment(lifespanCode, sequence, comment, isAction, priority, cost, quantity, rate, deadline);
        }

        /// <summary>
        /// Only updates the Add Comment button while typing; saving waits for editing to complete.
        /// </summary>
        void EditorEx_TextChanged(object sender, TextChangedEventArgs e)
        {
            string comment = ViewModel.Comment;
            int sequence = ViewModel.Sequence;

			if (GetPage().ViewModel.CommentCount == sequence)
			{
				GetPage().ViewModel.IsAddCommentEnabled = !string.IsNullOrEmpty(comment);
			}
        }

		/// <summary>
		/// Saves on every toggle so that both switching an action on and switching it off are
		/// stored.
		/// </summary>
		void Switch_Toggled(object sender, ToggledEventArgs e)
        {
            int lifespanCode = ViewModel.LifespanCode;
            string comment = ViewModel.Comment;
            int sequence = ViewModel.Sequence;
            var isAction = ViewModel.IsAction;
            string priority = ViewModel.Priority;
            double? cost = ViewModel.Cost;
            double quantity = ViewModel.Quantity;
            string rate = ViewModel.RateDescription;
            DateTime? deadline = ViewModel.ActionDeadline;
            GetPage().SaveComment(lifespanCode, sequence, comment, isAction, priority, cost, quantity, rate, deadline);
		}

		/// <summary>
		/// Walks up the parent chain to the nearest ModuleFireEditQuestionPage and returns null
		/// when there is none.
		/// </summary>
		private ModuleFireEditQuestionPage GetPage()
		{
			ModuleFireEditQuestionPage page = null;
			Element element = this.Parent;

			while (element != null)
			{
				if (element is ModuleFireEditQuestionPage)
				{
					page = element as ModuleFireEditQuestionPage;
					break;
				}
				element = element.Parent;
			}

			return page;
		}


        /// <summary>
        /// Photos are keyed by comment sequence; a null dictionary, a missing key and null entries
        /// are all ignored.
        /// </summary>
        public void SetPhotographs(IDictionary<int,List<Attachment>> photos)
        {
            if (photos != null)
            {
                if (photos.ContainsKey(ViewModel.Sequence))
                {
                    foreach (Attachment attachment in photos[ViewModel.Sequence])
                    {
                        if (attachment == null)
                            continue;

                        AddAttachmentPhoto(attachment);
                    }
                }
            }
        }

        /// <summary>
        /// Matches actions by lifespan reference and sequence; if several match, the last one wins.
        /// </summary>
        public void SetAction(EntityFRAComments comment, IList<EntityFRAActionPlanItem> actions)
        {
            foreach (var item in actions)
            {
                if (item.LifespanReference == comment.LifespanReference && item.ActionSequence == comment.Sequence)
                {
                    ViewModel.Priority = item.Priority.Trim();
                    // A missing cost becomes 0, because the view model's cost is a plain double
                    // here.
                    ViewModel.Cost = item.Cost.HasValue ? (double)item.Cost.Value : 0;
                    ViewModel.Quantity = item.Quantity;
                    ViewModel.RateDescription = item.RateDescription;
                }
            }
        }

        #region Date Picker

        /// <summary>
        /// Like EditorEx_Completed, saves whether or not the comment is an action, so a chosen
        /// deadline is always stored.
        /// </summary>
        void DatePicker_DateSelected(object sender, DateChangedEventArgs e)
        {
            int lifespanCode = ViewModel.LifespanCode;
            string comment = ViewModel.Comment;
            int sequence = ViewModel.Sequence;
            var isAction = ViewModel.IsAction;
            string priority = ViewModel.Priority;
            double? cost = ViewModel.Cost;
            double quantity = ViewModel.Quantity;
            string rate = ViewModel.RateDescription;
            DateTime? deadline = ViewModel.ActionDeadline;

            if (GetPage().ViewModel.CommentCount == sequence)
            {
                GetPage().ViewModel.IsAddCommentEnabled = !string.IsNullOrEmpty(comment);
            }
            GetPage().SaveComment(lifespanCode, sequence, comment, isAction, priority, cost, quantity, rate, deadline);
        }

        #endregion
        #endregion
    }
}
