/*
 * Login page that stores the login manager it is constructed with and, whenever its binding
 * context becomes a UnifiedLoginViewModel, gives that view model an Interaction wrapping this page
 * plus that manager.
 */
using DralaVio.Util;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UnifiedLoginPage
    {
        private ILoginManager mLoginManager;

        public UnifiedLoginPage (ILoginManager loginManager)
        {
            // Stored before InitializeComponent, so a binding context set while the XAML loads
            // still receives the manager.
            mLoginManager = loginManager;

            Core.Authenticate.WriteDeviceDebugInfo();

            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // A null or other binding context gets nothing, and each change hands over a new
            // Interaction.
            if (this.BindingContext is ViewModels.UnifiedLoginViewModel)
            {
                (this.BindingContext as ViewModels.UnifiedLoginViewModel).Interaction = new Interaction(this);
                (this.BindingContext as ViewModels.UnifiedLoginViewModel).SetLoginManager(mLoginManager);
            }
        }
    }
}
