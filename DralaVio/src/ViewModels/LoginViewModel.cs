/*
 * Drives a login form. LoginCommand runs OnLogin, which authenticates Username and Password,
 * stores auto-login if requested, audits the attempt, logs the user in and notifies a registered
 * ILoginManager. On failure it sets the error state and the reason instead. IsBusy and CanLogin
 * bracket the attempt so bound controls can disable themselves. SetLoginManager must be called
 * before a login for the manager to be told. RefreshVersion builds the version label.
 */
using System;
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Core.Dependency;
using DralaVio.Util;
using DralaVio.Common;
using DralaVio.Core;
namespace DralaVio.ViewModels
{
    internal class LoginViewModel : ViewModelBase
	{
		ILoginManager mLoginManager;

		string mAppVersion;
		bool mCanLogin;
		bool mAutoLogin = false;

		/// <summary>
		/// These raise no change notifications; their values are read only when a login starts.
		/// </summary>
		public string Username { get; set; }
		public string Password { get; set; }
		public string AppVersion
		{
			get { return mAppVersion; }
			set
			{
				mAppVersion = value;
				OnPropertyChanged("AppVersion");
			}
		}
		public bool CanLogin
		{
			get { return mCanLogin; }
			private set
			{
				mCanLogin = value;
				OnPropertyChanged("CanLogin");
			}
		}
        public bool AutoLogin
        {
            get { return this.mAutoLogin; }
            set { this.mAutoLogin = value; OnPropertyChanged("AutoLogin"); }
        }

		public ICommand LoginCommand { get; private set; }

		public LoginViewModel()
		: base()
		{
			CanLogin = true; // default to being able to login
			LoginCommand = new Command(this.OnLogin);
		}

		private async void OnLogin ()
		{
			IsBusy = true;
			// Clearing CanLogin during the await stops a bound button from starting a second
			// attempt.
			CanLogin = false;

			var auth = new DralaVio.Core.Authenticate ();
			var loggedIn = await auth.AuthenticateUser (Username, Password, false);

			if (loggedIn) {
				if (AutoLogin)
					auth.SetAutoLogIn (auth.UserId);
				
				AppAudit.AuditAction("User '" + Username + "' logged in");

				User.LogUserIn (auth.UserId);

			} else {
				AppAudit.AuditAction("User failed to login.  Username: " + Username);
				InErrorState = true;
				ErrorMessage = auth.FailedToAuthenticateReason;
			}

            if (true == loggedIn)
            {
                // Only a successful login notifies the manager, and only when SetLoginManager was
                // called beforehand.
                if (this.mLoginManager != null)
                    this.mLoginManager.LoggedIn();
            }

			IsBusy = false;
			CanLogin = true;
		}

		protected void RefreshVersion()
		{
			IServiceUtility service = DependencyService.Get<IServiceUtility> ();

			string version = "";
			if (service != null)
				version = service.AppVersion ();

			// A service version "1.2.0" gives "v1.2.0 (X)", where X is Config.Label; without the
			// service it gives "v (X)".
			AppVersion = String.Format ("v{0} ({1})", version, Core.Config.Label);
		}

		public void SetLoginManager(ILoginManager lm)
		{
			this.mLoginManager = lm;
		}
	}
}
