using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Util;
using DralaVio.ViewModels;

namespace DralaVio.Pages
{
	public partial class SyncPage_Force : MasterDetailPage
    {
		public SyncPage_Force()
		{
			InitializeComponent();

		}


		/// <summary>
		/// The Interaction is rebuilt each time the context changes, so it always refers to this
		/// page.
		/// </summary>
		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			if (this.BindingContext != null &&
				this.BindingContext is SyncForceUploadViewModel)
			{

				(this.BindingContext as SyncForceUploadViewModel).Interaction = new Interaction(this);
			}
		}

		/// <summary>
		/// Swtiches between the selection modes.  It enables for speedy selects and unselects
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SelectAll_Toggled(object sender, ToggledEventArgs e)
		{
			// Turning the switch on selects every property, and turning it off clears every
			// selection, including picks made by hand.
			if (e.Value)
			{
				PropertyList.SelectAll();
			}
			else
			{
				PropertyList.SelectNone();
			}


		}
	}
}
