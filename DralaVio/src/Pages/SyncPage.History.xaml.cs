/*
 * Sync history page that calls ReloadHistory on its view model every time it appears and gives
 * that view model an Interaction wrapping this page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using DralaVio.ViewModels;
using DralaVio.Util;
namespace DralaVio.Pages
{
	public partial class SyncPage_History : MasterDetailPage
    {
		public SyncPage_History()
		{
			InitializeComponent();

		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			(BindingContext as SyncHistoryViewModel).ReloadHistory();
		}


		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// Only a SyncHistoryViewModel context receives the Interaction, and other contexts are
			// ignored.
			if (this.BindingContext != null &&
				this.BindingContext is SyncHistoryViewModel)
			{

				(this.BindingContext as SyncHistoryViewModel).Interaction = new Interaction(this);
			}
		}
	}
}
