using System;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

// FRAPhotoPopup
//      -> FRAPhotoPopup.xaml
// This is used in the Edit Module Question Pages for displaying a photo

using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Pages;
using DralaVio.Common;
using DralaVio.ViewModels;
using DralaVio.Core;


namespace DralaVio.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FRAPhotoPopup : PopupPage
    {
        public ImageSource ImageSource { get; set; }
        private FRAPhotoPopupViewModel ViewModel { get; set; }
        private FRAComment Comment { get; set; }

        #region Constructors

        public FRAPhotoPopup()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Delete depends on this constructor. The parameterless one leaves ViewModel and Comment
        /// null, so a delete from that state would throw.
        /// </summary>
        public FRAPhotoPopup(ImageEx image, FRAComment comment)
        {
            InitializeComponent();

            ViewModel = new FRAPhotoPopupViewModel(image);
            Comment = comment;

            // The XAML binds the image to Photo.Source on this view model.
            BindingContext = ViewModel;
        }

        #endregion Constructors

        #region "Event Handlers"

        /// <summary>
        /// Cancel button, remove popup from back page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_Button_Clicked(object sender, EventArgs e)
        {
            PopupNavigation.Instance.RemovePageAsync(this);
        }

        /// <summary>
        /// Delete button, delete the current photo from the database and
        /// from the list of photos for the associated comment.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Delete_Button_Clicked(object sender, EventArgs e)
        {
            // The database row is deleted first. If removing the photo from the comment then
            // fails, the row stays deleted and the error is only logged.
            DeleteEntityFRAPhoto(ViewModel.Photo.AttachmentId);

            try
            {
                // A failure here is caught so that the popup still closes. The comment's photo
                // list may then still hold the photo.
                Comment.RemoveFRAPhoto(ViewModel.Photo);
            }
            catch (Exception x)
            {
                Log.Debug(x.ToString());
            }

            // The popup always closes after a delete, whether or not the list removal succeeded.
            PopupNavigation.Instance.RemovePageAsync(this);
        }


        /// <summary>
        /// Delete Entity FRA Photo from Database
        /// </summary>
        /// <param name="attachmentId"> Id of the photo to be deleted </param>
        public void DeleteEntityFRAPhoto(int attachmentId)
        {
            // Delete the photo with the specified ID
            LifespanDatabaseAccess<EntityFRAPhotos>.Create().Delete("FRAPhotos", " AttachmentId = " + attachmentId);
        }



        /// <summary>
        /// This walks up the Parent chain to the nearest ModuleFireEditQuestionPage. It returns
        /// null if no ancestor is one.
        /// </summary>
        private ModuleFireEditQuestionPage GetPage()
        {
            ModuleFireEditQuestionPage parentPage = null;

            Element parent = this.Parent;

            while (parent != null)
            {
                if (parent is ModuleFireEditQuestionPage)
                {
                    parentPage = parent as ModuleFireEditQuestionPage;
                    break;
                }

                parent = parent.Parent;
            }

            return parentPage;
        }

        #endregion EventHandlers

        #region Appearance Lifecycle Actions

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        protected override bool OnBackButtonPressed()
        {
            return base.OnBackButtonPressed();
        }

        /// <summary>
        /// The XAML sets CloseWhenBackgroundIsClicked, so a tap outside the popup dismisses it
        /// without deleting anything.
        /// </summary>
        protected override bool OnBackgroundClicked()
        {
            return base.OnBackgroundClicked();
        }

        #endregion Appearance Lifecycle Actions
    }
}
