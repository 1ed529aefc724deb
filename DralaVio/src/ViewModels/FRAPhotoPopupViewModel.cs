/*
 * Backs a popup that shows one photo and offers delete and cancel commands. The constructor copies
 * the given image's attachment ID and source into a new ImageEx with a fixed height of 300. The
 * two commands route to OnDeletePhoto and OnCancel. PropertyId, LifespanReference and
 * CommentSequence are not set here and are left for the caller.
 */
using System.Windows.Input;

using Xamarin.Forms;
using Rg.Plugins.Popup.Services;

using DralaVio.Common;

namespace DralaVio.ViewModels
{
	class FRAPhotoPopupViewModel : ViewModelBase
	{
		#region Members
		ImageEx _Photo;
		#endregion

		#region Properties
		public int PropertyId { get; set; }
		public int LifespanReference { get; set; }
		public int CommentSequence { get; set; }
		public ImageEx Photo
		{
			get { return _Photo; }
			set
			{
				_Photo = value;
				OnPropertyChanged("Photo");
			}
		}
		public ICommand DeletePhotoCommand { get; private set; }
		public ICommand CancelCommand { get; private set; }
		#endregion

		#region Constructor
		public FRAPhotoPopupViewModel(ImageEx photo)
		{
			DeletePhotoCommand = new Command(() =>
			{
				this.OnDeletePhoto();
			});

			CancelCommand = new Command(() =>
			{
				this.OnCancel();
			});

			// A new ImageEx is built rather than reusing the one passed in. Photo must not be
			// null, since its members are read directly.
			Photo = new ImageEx() { AttachmentId = photo.AttachmentId, Source = photo.Source, HeightRequest = 300 };
		}
		#endregion

		#region Protected Methods
		protected void OnDeletePhoto()
		{

		}

		protected void OnCancel()
		{

		}
		#endregion
	}
}
