using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Util;
using DralaVio.ViewModels;
using DralaVio.Controls;

namespace DralaVio.Pages
{
	public partial class SyncPage_Upload : MasterDetailPage, ISyncUploadDetailsObserver
    {
		public SyncPage_Upload()
		{
			InitializeComponent();

		}

		/// <summary>
		/// The page registers as the observer so the view model can report which address was last
		/// visited.
		/// </summary>
		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			if (this.BindingContext != null &&
				this.BindingContext is SyncUploadViewModel)
			{
				(this.BindingContext as SyncUploadViewModel).Interaction = new Interaction(this);
				(this.BindingContext as SyncUploadViewModel).SyncUploadDetailsObserver = this;
			}
		}


		/// <summary>
		/// Checks for changes on each appearance so the list includes edits made while away from
		/// this page.
		/// </summary>
		protected override void OnAppearing()
		{
			base.OnAppearing();

			//If thie binding context is the view model, then load the data
			if (this.BindingContext != null &&
				this.BindingContext is SyncUploadViewModel)
			{
				(this.BindingContext as SyncUploadViewModel).CheckForChanges();
			}
		}


		/// <summary>
		/// Swtiches between the selection modes.  It enables for speedy selects and unselects
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SelectAll_Toggled(object sender, ToggledEventArgs e)
		{
			// Turning the switch on selects all properties; turning it off deselects all of them.
			if (e.Value)
			{
				PropertyList.SelectAll();
			}
			else
			{
				PropertyList.SelectNone();
			}
		}

		/// <summary>
		/// A null address leaves the web view's scroll position as it is.
		/// </summary>
		public void OnDetailsChanged(ModifiedAddress address)
		{
			if (address != null)
			{
				//update the data view so that it starts at the last visited address
				UploadWebView.Eval("scrollToLastAddress('"+ address.UPRN +"')");
			}
		}

	}
}
