/*
 * Hosts the app's master/detail shell: the first non-null address builds the detail page and later
 * ones refresh it in place. Logout goes to the injected login manager, and the page registers
 * itself as UserInterface.MainPage when shown.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Util;
using DralaVio.Common;
using DralaVio.Core;

namespace DralaVio.Pages
{
    public partial class MainPage : MasterDetailPage, IMaster
    {
        private bool bDetailInitialized = false;

        public bool DetailInitialized
        {
            get { return bDetailInitialized; }
            set { bDetailInitialized = value; }
        }
        public ILoginManager LoginManager;

        public MainPage(ILoginManager mLoginManager)
        {
            InitializeComponent();
            LoginManager = mLoginManager;
            Title = "DralaVio";
        }

        public void UpdateDetail(Address address)
        {
            // A null address is ignored, so the current detail stays as it is.
            if (address != null)
            {
                if (!DetailInitialized)
                {
                    DetailInitialized = true;
                    Detail = new Main_Detail(address);
                }
                else
                {
                    ((Main_Detail)Detail).Page_Refresh(address);          
                }
            }
        }

        public void Logout()
        {
            LoginManager.LoggingOut();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Set on every appearance rather than in the constructor.
            UserInterface.MainPage = this;
        }
    }
}
