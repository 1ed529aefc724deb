/*
 * Drives a login screen with three panels: environment selection, environment confirmation and the
 * login form. On construction, CheckEnvironment shows selection when the configured mode is
 * Unified and no mode has been saved; otherwise it shows the login form. Choosing "LIVE" or "UAT"
 * sets a description and a pending mode and shows the confirmation panel. Confirming saves that
 * mode to app properties and shows the login form, while cancelling clears the choice and returns
 * to selection. Other commands fill the username from an internal staff account and show version
 * details.
 */
using System;

using DralaVio.Core;
using DralaVio.Core.Sync;
using System.Windows.Input;
using Xamarin.Forms;
using DralaVio.Util;
using Plugin.FilePicker;
using Microsoft.AppCenter.Crashes;

namespace DralaVio.ViewModels
{
    class UnifiedLoginViewModel : LoginViewModel
    {
        private string mSelectedEnvironment;
        /// <summary>
        /// The pending mode set by UpdateDescriptionAndModeForEnv. It is written to app settings
        /// only in OnConfirmSelection.
        /// </summary>
        private ConfigType mSelectedEnvironmentMode;
        private string mEnvironmentDescription;
        private bool mShowEnvironmentSelection;
        private bool mShowEnvironmentConfirmation;
        private bool mShowLogin;
        private IAppProperties mAppSettings;


        public IInteraction Interaction { get; set; }
        public ICommand CommandSetEnvironment { get; private set; }
        public ICommand CommandCancel { get; private set; }
        public ICommand CommandConfirm { get; private set; }
        public ICommand CommandStaffShortcut { get; private set; }
        public ICommand CommandVersionDetails { get; private set; }
        public UnifiedLoginViewModel()
        {
            // Settings are created before CheckEnvironment runs, because it reads the saved mode
            // from them.
            this.mAppSettings = new AppProperties();

            this.CommandCancel = new Command(this.OnCancelSelection);
            this.CommandConfirm = new Command(this.OnConfirmSelection);
            this.CommandSetEnvironment = new Command<string>(this.OnSelectEnvironment);
            this.CommandStaffShortcut = new Command(this.OnInternalStaffShortcut);
            this.CommandVersionDetails = new Command(this.OnVersionDetails);

            this.CheckEnvironment();
        }

        public bool ShowEnvironmentSelection
        {
            get { return this.mShowEnvironmentSelection; }
            set { this.mShowEnvironmentSelection = value; this.OnPropertyChanged("ShowEnvironmentSelection"); }
        }
        public bool ShowEnvironmentConfirmation
        {
            get { return this.mShowEnvironmentConfirmation; }
            set { this.mShowEnvironmentConfirmation = value; this.OnPropertyChanged("ShowEnvironmentConfirmation"); }
        }
        public bool ShowLoginPage
        {
            get { return this.mShowLogin; }
            set { this.mShowLogin = value; this.OnPropertyChanged("ShowLoginPage"); }
        }
        public string EnvironmentDescription
        {
            get { return this.mEnvironmentDescription; }
            set { this.mEnvironmentDescription = value; OnPropertyChanged("EnvironmentDescription"); }
        }
        public string SelectedEnvironment
        {
            get { return this.mSelectedEnvironment; }
            set { this.mSelectedEnvironment = value; OnPropertyChanged("SelectedEnvironment"); }
        }


        /// <summary>
        /// Null or blank input is ignored. Any other value that is not LIVE or UAT makes
        /// UpdateDescriptionAndModeForEnv throw before the confirmation panel is shown.
        /// </summary>
        private void OnSelectEnvironment(string environment)
        {
            if (!String.IsNullOrWhiteSpace(environment))
            {
                this.SelectedEnvironment = environment;
                this.UpdateDescriptionAndModeForEnv(environment); 
                this.ShowConfirmation();
            }
        }
        private void OnInternalStaffShortcut()
        {
            string accountUsername = string.Empty;
            // Username is changed only when an internal staff account is found; otherwise it keeps
            // its current value.
            if (Authenticate.HasInternalStaffAccount(out accountUsername) )
            {
                this.Username = accountUsername;
                this.OnPropertyChanged("Username");
            }
        }
        private void OnVersionDetails()
        {
            if (this.Interaction != null )
            {
                // Shows the configured mode, the mode saved in app settings and the active API
                // endpoint together.
                this.Interaction.DisplayAlert("App Version", String.Format("Configured Version: {0}\r\nSelected Version: {1}\r\nUrl Endpoint: {2}", DralaVio.Core.Config.Mode, this.mAppSettings.SelectedConfigMode, DralaVio.Core.Config.Active.UrlApi), "OK");
            }
        }
        private void OnCancelSelection()
        {
            this.SelectedEnvironment = String.Empty;
            this.ShowEnvSelection();
        }
        private void OnConfirmSelection()
        {
            this.mAppSettings.SelectedConfigMode = this.mSelectedEnvironmentMode;
            this.ShowLogin();
        }
        private void CheckEnvironment()
        {
            if (Config.Mode == ConfigType.Unified)
            {
                // A null saved mode means no environment has been stored yet, so the user must
                // pick one before logging in.
                if (this.mAppSettings.SelectedConfigMode == null)
                {
                    this.ShowEnvSelection();
                }
                else
                {
                    this.ShowLogin();
                }
            }
            else
            {
                this.ShowLogin();
            }
        }
        /// <summary>
        /// Each of the three Show methods sets all three flags, so exactly one panel is visible.
        /// ShowLogin also calls RefreshVersion.
        /// </summary>
        private void ShowLogin()
        {
            this.ShowEnvironmentSelection = false;
            this.ShowEnvironmentConfirmation = false;
            this.ShowLoginPage = true;
            this.RefreshVersion();
        }
        private void ShowConfirmation()
        {
            this.ShowEnvironmentSelection = false;
            this.ShowEnvironmentConfirmation = true;
            this.ShowLoginPage = false;
        }
        private void ShowEnvSelection()
        {
            this.ShowEnvironmentSelection = true;
            this.ShowEnvironmentConfirmation = false;
            this.ShowLoginPage = false;
        }
        private void UpdateDescriptionAndModeForEnv(string env)
        {
            // Matching ignores case, so "live", "Live" and "LIVE" all select ConfigType.Live.
            if (String.Compare("LIVE", env, StringComparison.OrdinalIgnoreCase) == 0)
            {
                this.EnvironmentDescription = "The Live environment is used for real survey data that will change your active Housing data.  Do not use this environment for training or testing purposes, only for real surveys that you want to be applied to Lifespan Housing.";
                this.mSelectedEnvironmentMode = ConfigType.Live;

            }
            else if (String.Compare("UAT", env, StringComparison.OrdinalIgnoreCase) == 0)
            {
                this.EnvironmentDescription = "The UAT environment is for training and testing purposes only. If you want your survey data to be stored in Lifespan Housing to update your current stock, use the Live environment. If you just want to try DralaVio without changing your Lifespan Housing data, the UAT environment should be used.";
                this.mSelectedEnvironmentMode = ConfigType.Uat;
            }
            else
            {
                throw new ArgumentException("Env", "Environment " + env + " was not a valid environment.");
            }
        }

    }
}
