/*
 * Starts App Center analytics and crash reporting, records any crash from the previous session
 * through AppAudit, and then picks the root page. When auto-login applies, that is the main page
 * inside a NavigationPage; otherwise it is the unified login page. The app passes itself as the
 * login manager to each page it creates, and LoggedIn and LoggingOut switch MainPage between those
 * two pages.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Core;
using DralaVio.Pages;
using DralaVio.Util;
using DralaVio.Core.Modules;

namespace DralaVio
{
    public partial class App : Application, ILoginManager
    {
        public IAppAudit AppAudit { get; set; }

        public App ()
        {
            AppAudit = new AppAudit();
            InitializeComponent();

            // The login page is set here so MainPage exists before OnStart runs; OnStart may then
            // replace it through auto-login.
            MainPage = new UnifiedLoginPage( this );
        }

        protected override void OnStart ()
        {
            AppCenter.Start( "android=<APP_CENTER_ANDROID_SECRET>;ios=<APP_CENTER_IOS_SECRET>;", typeof(Analytics), typeof(Crashes) );

            Crashes.FailedToSendErrorReport += Crashes_FailedToSendErrorReport;

            // Wait blocks OnStart until the crash check finishes, so any crash audit entry is
            // written before ShowLoginPage decides the root page.
            Task.Run( async () =>
            {
                if ( await Crashes.HasCrashedInLastSessionAsync() )
                {
                    ErrorReport crashReport = await Crashes.GetLastSessionCrashReportAsync();
                    if ( crashReport != null )
                    {
                        AppAudit.AuditError(
                            string.Format( "App restarted after crash.  Crash reported at {0}", crashReport.AppErrorTime ),
                            crashReport.Exception );
                    }
                    else
                    {
                        // With no report available, an empty string takes the place of the
                        // exception details.
                        AppAudit.AuditError( "App restarted after crash.  No crash details available.", string.Empty );
                    }
                }
            } ).Wait();

            ShowLoginPage();
        }

        private void Crashes_FailedToSendErrorReport( object sender, FailedToSendErrorReportEventArgs e )
        {
            if ( e != null && e.Report != null )
            {
                AppAudit.AuditError(
                    "Error sending App Center Report",
                    e.Report.Exception );
            }
        }

        protected override void OnSleep ()
        {
            RdSAP_994.ShowSaveChanges = false;
        }

        protected override void OnResume ()
        {
            // Handle when your app resumes
        }

        /// <summary>
        /// A successful auto-login has already switched to the main page, so the login page is only
        /// rebuilt when it fails.
        /// </summary>
        private void ShowLoginPage()
        {
            if ( !CheckAutoLogin() )
            {
                MainPage = new UnifiedLoginPage( this );
            }
        }

        private void ShowMainPage ()
        {
            MainPage = new NavigationPage( new MainPage( this ) );
        }

        public void LoggedIn ()
        {
            ShowMainPage();
        }

        public void LoggingOut()
        {
            ShowLoginPage();
        }

        private bool CheckAutoLogin()
        {
            // The -1 is only a starting value; it is read only after IsAutoLogInActive returns
            // true, having set the id through the ref argument.
            var autoLogInUserId = -1;

            if ( Authenticate.IsAutoLogInActive( ref autoLogInUserId ) )
            {
                LogInUser( autoLogInUserId );
                // This runs after LogInUser, so User.LoggedInUser already holds the user just
                // logged in.
                AppAudit.AuditAction( "User '" + User.LoggedInUser.Username + "' logged in [AUTO]" );
                return true;
            }
            return false;
        }

        private void LogInUser( int userId )
        {
            User.LogUserIn( userId );
            LoggedIn();
        }
    }
}
