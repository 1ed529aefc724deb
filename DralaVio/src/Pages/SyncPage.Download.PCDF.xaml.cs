/*
 * Shows a fixed alert whenever a SyncDownloadViewModel sends the "DownloadFailed" message while
 * this page is on screen. OnAppearing subscribes and OnDisappearing unsubscribes, so the handler
 * is live only between those two calls.
 */
using System;
using DralaVio.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
    public partial class SyncPage_Download_PCDF : ContentPage
    {
        public SyncPage_Download_PCDF()
        {
            InitializeComponent();
        }

        #region Overrides
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The null source makes every SyncDownloadViewModel's "DownloadFailed" message
            // trigger the alert, but only while this page is shown.
            MessagingCenter.Subscribe<SyncDownloadViewModel>(this, "DownloadFailed",
                    OnMessage, null);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Pairs with the Subscribe in OnAppearing, so a hidden page stops reacting to the
            // message.
            MessagingCenter.Unsubscribe<SyncDownloadViewModel>(this, "DownloadFailed");
        }

        #region Private methods
        /// <summary>
        /// The sending view model is not read, so every failure shows the same text.
        /// </summary>
        private void OnMessage(SyncDownloadViewModel model)
        {
            // The returned task is not awaited, so the handler returns before the user dismisses
            // the alert.
            DisplayAlert("PCDF", "PCDF failed to download.  Please review your sync history for more details.", "Dismiss");
        }
        #endregion
        #endregion
    }
}
