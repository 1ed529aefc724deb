/*
 * Survey-list download page that gives its SyncDownloadViewModel a new Interaction wrapping this
 * page whenever the binding context changes to one.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using DralaVio.ViewModels;
using DralaVio.Util;

namespace DralaVio.Pages
{
    public partial class SyncPage_Download_SurveyList : ContentPage
    {
        public SyncPage_Download_SurveyList()
        {
            InitializeComponent();
        }


		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// A null context or one of another type leaves nothing assigned.
			if (this.BindingContext != null &&
				this.BindingContext is SyncDownloadViewModel)
			{

				(this.BindingContext as SyncDownloadViewModel).Interaction = new Interaction(this);
			}
		}



	}
}
