/*
 * Code-behind that builds this Xamarin.Forms page from its compiled XAML and adds no behavior of
 * its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AttachmentPreviewPage : ContentPage
	{
		public AttachmentPreviewPage()
		{
			InitializeComponent();
		}
	}
}
