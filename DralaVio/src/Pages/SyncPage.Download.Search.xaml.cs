/*
 * Search download page that gives its SyncDownloadViewModel a new Interaction built around this
 * page each time that view model becomes the binding context.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaVio.Common;
using DralaVio.ViewModels;
using DralaVio.Util;


namespace DralaVio.Pages
{
    public partial class SyncPage_Download_Search : ContentPage
    {
        public SyncPage_Download_Search()
        {
            InitializeComponent();
        }


		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// The type test already rejects null, and any other kind of context is ignored.
			if (this.BindingContext != null &&
			   this.BindingContext is SyncDownloadViewModel)
			{

				(this.BindingContext as SyncDownloadViewModel).Interaction = new Interaction(this);
			}
		}




	}
}
