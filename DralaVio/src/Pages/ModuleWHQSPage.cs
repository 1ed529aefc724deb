/*
 * Publishes this page through the shared UserInterface.ModulePage property while it is on screen,
 * and clears it once the page disappears.
 */
using DralaVio.Common;
using Xamarin.Forms;

namespace DralaVio.Pages
{
    public partial class ModuleWHQSPage : ContentPage
    {
        protected override void OnAppearing()
        {
            base.OnAppearing();
            UserInterface.ModulePage = this;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // While this page is hidden, ModulePage holds null.
            UserInterface.ModulePage = null;
        }
    }
}
