/*
 * Shows a popup where the user picks camera or gallery for a new photo. Each button stores its
 * choice on the view model passed in, removes this popup from the popup stack, then awaits the
 * view model's OnNewPhoto. The overridden lifecycle and back or background handlers only call the
 * base page.
 */
using System;
using DralaVio.ViewModels;
using Rg.Plugins.Popup.Services;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ButtonSelectPopup : PopupPage
    {
        FRACommentViewModel ViewModel { get; set; }

        public ButtonSelectPopup(FRACommentViewModel viewModel)
        {
            this.InitializeComponent();
            ViewModel = viewModel;
        }

        private async void Camera_Button_Clicked(object sender, EventArgs e)
        {
            // The choice is set before the popup closes and before OnNewPhoto is awaited, so the
            // value is already in place when that call runs.
            ViewModel.PhotoOption = "camera";
            // The popup is removed first, so the photo step starts with this page already off the
            // popup stack.
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.RemovePageAsync(this);
            await ViewModel.OnNewPhoto();
        }

        private async void Gallery_Button_Clicked(object sender, EventArgs e)
        {
            ViewModel.PhotoOption = "gallery";
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.RemovePageAsync(this);
            await ViewModel.OnNewPhoto();
        }




        /// <summary>
        /// These overrides add nothing and keep the PopupPage defaults.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        protected override bool OnBackButtonPressed()
        {
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            return base.OnBackgroundClicked();
        }
    }
}
