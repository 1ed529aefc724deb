/*
 * Page whose view model, when it is a SyncPCDFViewModel, is handed an Interaction object built on
 * this page.
 */
using Xamarin.Forms;

namespace DralaVio.Pages
{
	public partial class Energy_Detail_PCDF : ContentPage
	{
		private const string strClassName = "EnergyPage_PCDF.Detail.xaml.cs";

		public Energy_Detail_PCDF()
		{ 

			InitializeComponent();
		}
		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// Runs on every rebind, so each new context gets a fresh Interaction tied to this
			// page; other context types get nothing.
			if (this.BindingContext != null && this.BindingContext is DralaVio.ViewModels.SyncPCDFViewModel)
			{
				(base.BindingContext as DralaVio.ViewModels.SyncPCDFViewModel).Interaction = new DralaVio.Util.Interaction(this);

			}
		}
	}
}
