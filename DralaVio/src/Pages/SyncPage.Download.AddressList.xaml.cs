/*
 * Address-list download page that shows a failure alert when a SyncDownloadViewModel sends
 * DownloadFailed, but only while the page is on screen.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using DralaVio.ViewModels;

namespace DralaVio.Pages
{
    public partial class SyncPage_Download_AddressList : ContentPage
    {
        public SyncPage_Download_AddressList()
        {
            InitializeComponent();
        }

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Subscribing here and unsubscribing in OnDisappearing means hidden pages raise no
			// alert and the message centre lets this page go once it leaves.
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
