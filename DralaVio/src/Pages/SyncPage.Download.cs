/*
 * Download screen whose detail pane is swapped to match the view model's OptionSelected text. Each
 * recognised option builds a new instance of its page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using DralaVio.ViewModels;
using System.Collections.Generic;
namespace DralaVio.Pages
{
	public partial class SyncPage_Download : MasterDetailPage
    {
		SyncDownloadViewModel viewmodel;

		public SyncPage_Download()
		{
			InitializeComponent();

			// Captured once after InitializeComponent. If no SyncDownloadViewModel is bound by
			// then, this stays null and option changes do nothing, and a later BindingContext
			// change doesn't update it.
			this.viewmodel = this.BindingContext as SyncDownloadViewModel;
		}

		protected void OnDownloadOptionChanged(object sender, System.EventArgs e)
		{

			if (this.viewmodel != null)
			{
				// Options are compared as exact strings, and one that matches none leaves the
				// current Detail page in place.
				if (this.viewmodel.OptionSelected == "Search")
				{
					Detail = new SyncPage_Download_Search() as Page;
				}
				if (this.viewmodel.OptionSelected == "Core Lifespan Data")
				{
					Detail = new SyncPage_Download_Core() as Page;
				}
				if (this.viewmodel.OptionSelected == "Survey Lists")
				{
					Detail = new SyncPage_Download_SurveyList() as Page;
				}
				if (this.viewmodel.OptionSelected == "Address List")
				{
					Detail = new SyncPage_Download_AddressList() as Page;
				}
				if (this.viewmodel.OptionSelected == "PCDF")
				{
					Detail = new SyncPage_Download_PCDF() as Page;
				}
			}



		}

	}
}
