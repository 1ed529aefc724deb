/*
 * Shows the version, date and validity of two external data sets, PCDF and ED, each read through
 * its own RdSAPExternalDataVersion, and lets the user download fresh copies. The constructor
 * creates both version objects before calling RefreshVersionDetails, which refreshes each one and
 * copies its values into bindable properties. The download command confirms with the user and runs
 * Sync.SyncPCDF, forwarding its progress to DownloadProgress and DownloadLabel on the main thread.
 * It then either reports failure or refreshes the version details.
 */
using DralaVio.Core;
using DralaVio.Core.Sync;
using DralaVio.Util;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using DralaVio.Core.Modules;

namespace DralaVio.ViewModels
{
    class SyncPCDFViewModel : ViewModelBase
    {
        private string _pcdfVersion;
        private string _pcdfDate;
        private bool _HasPCDF;
        private bool _IsPCDFMissing;

        private string _edVersion;
        private string _edDate;
        private bool _hasExternalDefinitions;
        private bool _IsEDMissing;

        private float _DownloadProgress;
        private string _DownloadLabel;
        /// <summary>
        /// Kept for the view model's lifetime so RefreshVersionDetails can re-read the same two
        /// sources after a download.
        /// </summary>
        private RdSAPExternalDataVersion pcdf;
        private RdSAPExternalDataVersion ed;

        public IInteraction Interaction { get; set; }
        public string PCDFVersion
        {
            get { return _pcdfVersion; }
            set { _pcdfVersion = value; OnPropertyChanged("PCDFVersion"); }
        }
        public string PCDFDate
        {
            get { return _pcdfDate; }
            set { _pcdfDate = value; OnPropertyChanged("PCDFDate"); }
        }
        public bool HasPCDF
        {
            get { return _HasPCDF; }
            set { _HasPCDF = value; OnPropertyChanged("HasPCDF"); }
        }
        public bool IsPCDFMissing
        {
            get { return _IsPCDFMissing; }
            set { _IsPCDFMissing = value; OnPropertyChanged("IsPCDFMissing"); }
        }
        public string EDVersion
        {
            get { return _edVersion; }
            set { _edVersion = value; OnPropertyChanged("EDVersion"); }
        }
        public string EDDate
        {
            get { return _edDate; }
            set { _edDate = value; OnPropertyChanged("EDDate"); }
        }
        public bool HasExternalDefinitions
        {
            get { return _hasExternalDefinitions; }
            set { _hasExternalDefinitions = value; OnPropertyChanged("HasExternalDefinitions"); }
        }
        public bool IsEDMissing
        {
            get { return _IsEDMissing; }
            set { _IsEDMissing = value; OnPropertyChanged("IsEDMissing"); }
        }
        public float DownloadProgress
        {
            get { return _DownloadProgress; }
            set { _DownloadProgress = value; this.OnPropertyChanged("DownloadProgress"); }
        }
        public string DownloadLabel
        {
            get { return _DownloadLabel; }
            set { _DownloadLabel = value; this.OnPropertyChanged("DownloadLabel"); }
        }
        public ICommand DownloadPCDFCommand { get; private set; }

        public SyncPCDFViewModel()
        {
            pcdf = new RdSAPExternalDataVersion(RdSAPExternalDataVersion.ExternalSource.PCDF);
            ed = new RdSAPExternalDataVersion(RdSAPExternalDataVersion.ExternalSource.ED);

            this.DownloadPCDFCommand = new Command(async () => await this.OnDownloadPCDF());

            // Called after pcdf and ed are assigned, because RefreshVersionDetails dereferences
            // both fields.
            this.RefreshVersionDetails();
        }

        protected void RefreshVersionDetails()
        {
            // Refresh is called before each read so the values reflect the data stored now, not
            // what was loaded at construction.
            pcdf.Refresh();
            PCDFVersion = pcdf.Version;
            PCDFDate = pcdf.Date;
            HasPCDF = pcdf.IsValid;
            // Availability and absence are set as a pair of opposites so the view can bind either
            // state directly.
            IsPCDFMissing = !pcdf.IsValid;

            ed.Refresh();
            EDVersion = ed.Version;
            EDDate = ed.Date;
            HasExternalDefinitions = ed.IsValid;
            IsEDMissing = !ed.IsValid;
        }
        protected async Task OnDownloadPCDF()
        {
            string response = await this.Interaction.ShowConfirmation("Update PCDF", "Are you sure you want to download the latest PCDF and ED Information?", new string[] { "Yes", "No" });
            if (response == "Yes")
            {
                this.IsBusy = true;
                Log.Info("PCDF Update has been initiated.");
                Sync sync = new Sync();

                // Only the progress and message arguments are used; the category and error flag
                // are ignored. Progress arrives as a percentage, and dividing by 100f maps, for
                // example, 45 to 0.45. The update is marshalled to the main thread because the
                // handler may fire from the thread the sync runs on.
                sync.OnSyncUpdate += new Sync.OnSyncUpdateHandler((object s, int p, string c, string m, bool e) =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.DownloadProgress = p / 100f;
                        this.DownloadLabel = m;
                    });
                });

                // The audit entry is written before the download starts, so it records the attempt
                // whether or not it succeeds.
                this.AppAudit.AuditAction("Downloaded PCDF");
                bool success = await sync.SyncPCDF();
                if (!success)
                {
                    this.AppAudit.AuditError("PCDF could not be downloaded successfully", String.Empty);
                    // On failure the displayed version details keep their earlier values; they are
                    // re-read only in the success branch.
                    this.Interaction.DisplayAlert("Update PCDF", "The PCDF update could not be completed successfully.  Please try again.", "OK");
                }
                else
                {
                    RefreshVersionDetails();
                }
                
                this.IsBusy = false;
            }
        }
    }
}
