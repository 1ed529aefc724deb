/*
 * Core-data download page that shows a failure alert when a SyncDownloadViewModel sends
 * DownloadFailed, listening only between OnAppearing and OnDisappearing.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using DralaVio.ViewModels;
namespace DralaVio.Pages
{
    public partial class SyncPage_Download_Core : ContentPage
    {
        public SyncPage_Download_Core()
        {
            InitializeComponent();
        }

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Pairs with the unsubscribe in OnDisappearing so that pages no longer shown don't
			// raise the alert too.
			MessagingCenter.Subscribe<SyncDownloadViewModel>(this, "DownloadFailed", OnMessage);
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			MessagingCenter.Unsubscribe<SyncDownloadViewModel>(this, "DownloadFailed");
		}

		private void OnMessage(SyncDownloadViewModel model)
		{
			DisplayAlert("Lifespan Core Data", "Lifespan Core Data failed to download.  Please review your sync history for more details.", "Dismiss");
		}

	}
}
