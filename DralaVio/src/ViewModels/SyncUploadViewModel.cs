/*
 * Lets the user pick modified addresses and upload them. When the device is online, the
 * constructor builds an XML review through UploadReviewBuilder using theme colours, finds changed
 * addresses and creates the commands; offline, the builder, list and commands stay unset.
 * Selection changes record the chosen UPRNs in ToUploadList and rebuild the review. The upload
 * command confirms with the user, passes ToUploadList to Sync.UploadAddresses, relays progress to
 * the main thread and reports a partial, incomplete or complete result. HasUploads and
 * IsUploadEmpty mirror each other through their setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using System.Windows.Input;

using Xamarin.Forms;

using DralaVio.Util;
using DralaVio.Core;
using DralaVio.Core.Sync;
using Microsoft.AppCenter.Crashes;


namespace DralaVio.ViewModels
{
    class SyncUploadViewModel : ViewModelBase
    {
        private IList<ModifiedAddress> _modifiedAddresses;
        private ModifiedAddress _activeAddress;
        private bool _isUploadEmpty;
        private bool _hasUploads;
        private bool _isUploading;
        private string _uploadStatus;
        private float _uploadProgress;
        private int _addressCount;
        private string _uploadScript;
        private string _url;


        public IInteraction Interaction { get; set; }
        public IModifiedAddressXMLBuilder UploadReviewBuilder { get; set; }
        public ISyncUploadDetailsObserver SyncUploadDetailsObserver { get; set; }
        
        public IList<ModifiedAddress> Addresses
        {
            get { return this._modifiedAddresses; }
            // Setting Addresses also sets HasUploads from its count, which in turn flips
            // IsUploadEmpty. The value must not be null, since its Count is read.
            set
            {
                this._modifiedAddresses = value;
                this.OnPropertyChanged("Addresses");
                this.HasUploads = value.Count > 0;
            }
        }
        public ModifiedAddress ActiveAddress
        {
            get { return this._activeAddress; }
            set { this._activeAddress = value; this.OnPropertyChanged("ActiveAddress"); }
        }
        public bool IsUploadEmpty
        {
            get { return this._isUploadEmpty; }
            // Each of these two setters writes both backing fields and raises both notifications.
            // Setting either one keeps them opposite without calling the other setter.
            set { this._isUploadEmpty = value; this._hasUploads = !value; this.OnPropertyChanged("IsUploadEmpty"); this.OnPropertyChanged("HasUploads"); }
        }
        public bool HasUploads
        {
            get { return this._hasUploads; }
            set { this._hasUploads = value; this._isUploadEmpty = !value; this.OnPropertyChanged("HasUploads"); OnPropertyChanged("IsUploadEmpty"); }
        }
        /// <summary>
        /// Holds UPRN strings rather than ModifiedAddress objects. OnUploadCommand reads its Count
        /// for the prompt and passes it to the sync.
        /// </summary>
        public List<string> ToUploadList { get; set; }
        public bool IsUploading
        {
            get { return this._isUploading; }
            set { this._isUploading = value; this.OnPropertyChanged("IsUploading"); }
        }
        public string UploadStatus 
        { 
            get { return this._uploadStatus; }
            set { this._uploadStatus = value; this.OnPropertyChanged("UploadStatus"); }
        }
        public float UploadProgress 
        { 
            get { return this._uploadProgress; }
            set { this._uploadProgress = value; this.OnPropertyChanged("UploadProgress"); }
        }
        public int AddressCount 
        { 
            get { return this._addressCount; }
            set { this._addressCount = value; this.OnPropertyChanged("AddressCount"); }
        }
        public string UploadScript 
        { 
            get { return this._uploadScript; }
            set { this._uploadScript = value; OnPropertyChanged("UploadScript"); }
        }
        public string NavURL
        {
            get { return this._url; }
            set { this._url = value; OnPropertyChanged("NavURL"); }
        }
        /// <summary>
        /// Computed on each read and never raised as changed, so the text reflects connectivity at
        /// the moment a binding reads it.
        /// </summary>
        public string ConnectedTo
        {
            get
            {
                if (DralaVio.Common.UserInterface.NetworkConnection_IsConnected())
                {
                    return String.Format("You are connected to {0}",DralaVio.Core.Config.Label);
                }

                return string.Format("Your android tablet is not connected to the Internet.");

            }

        }
        public SyncUploadViewModel()
        {
            // Both flags start by showing no uploads. If the device is online, CheckForChanges
            // replaces them through the Addresses setter.
            this.HasUploads = false;
            this.IsUploadEmpty = true;

            if (DralaVio.Common.UserInterface.NetworkConnection_IsConnected())
            {
                // The builder gets the window background colour, replaced by white on iOS, plus
                // the main theme colour.
                Color bgREsource = (Color)Xamarin.Forms.Application.Current.Resources["colourWindowBackground"];

                if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
                {
                    bgREsource = (Color)Xamarin.Forms.Application.Current.Resources["colourWhite"];
                }

                this.UploadReviewBuilder = new ModifiedAddressXMLBuilder(
                    bgREsource,
                    (Color)Xamarin.Forms.Application.Current.Resources["themeColourMain"]);
        
                this.ToUploadList = new List<string>();


                this.UploadCommand = new Command(async () => await this.OnUploadCommand());
                this.SelectionChangedCommand = new Command<IList<ModifiedAddress>>(this.OnSelectionChangedCommand);
                this.SelectedItemChangedCommand = new Command<ModifiedAddress>(this.OnSelectedItemChangedCommand);

                // Addresses are loaded first. Build(null) then produces the initial review before
                // any selection exists, and its XML is copied into UploadScript.
                this.CheckForChanges();
                this.UploadReviewBuilder.Build(null);
                this.UploadScript = this.UploadReviewBuilder.XML;
           
        
            }
        }

        public void CheckForChanges()
        {
            ModifiedAddresses modifiedSync = ModifiedAddresses.FindChanges();
            this.Addresses = modifiedSync.Addresses;
            // AddressCount is taken from the same list assigned to Addresses, so the two agree
            // right after this call.
            this.AddressCount = modifiedSync.Addresses.Count;
        }

        #region Commands
        public ICommand UploadCommand { get; private set; }
        public ICommand SelectionChangedCommand { get; private set; }
        public ICommand SelectedItemChangedCommand { get; private set; }
        #endregion
        #region NonPublic

        /// <summary>
        /// Replaces ToUploadList with the UPRN of every selected address, so three selected
        /// addresses give three UPRNs. It then rebuilds the review for exactly that selection.
        /// </summary>
        protected void OnSelectionChangedCommand(IList<ModifiedAddress> selected)
        {
            this.ToUploadList = selected.Select(s => s.UPRN).ToList();
            this.UploadReviewBuilder.Build(selected);
            this.UploadScript = this.UploadReviewBuilder.XML;
        }
        protected void OnSelectedItemChangedCommand(ModifiedAddress selected)
        {
            this.ActiveAddress = selected;
            this.UploadReviewBuilder.ApplyActive(selected);
            // UploadScript is copied here, in the constructor and after a selection change, so
            // each rebuild republishes the XML.
            this.UploadScript = this.UploadReviewBuilder.XML;
        }
        protected async Task OnUploadCommand()
        {
            // A null or empty ToUploadList, as when nothing has been selected since load, puts the
            // view in an error state and no upload is attempted.
            if (this.ToUploadList == null || this.ToUploadList.Count == 0)
            {
                this.SetErrorState("You must select at least one address to upload");
            }
            else
            {
                // Earlier errors and progress are cleared before the prompt, so a declined prompt
                // leaves progress at zero and the status empty.
                this.ResetErrorState();
                this.ResetUpload();

                // Busy and uploading flags are raised before the confirmation prompt and are
                // cleared after it whichever answer is given.
                this.IsBusy = true;
                this.IsUploading = true;
                String message = String.Format("Are you sure you want to upload {0} properties to your {1} Lifespan account?", this.ToUploadList.Count,DralaVio.Core.Config.Label);
                var result = await this.Interaction.ShowConfirmation("Upload", message, new string[] { "Yes", "No" });

                if (result == "Yes")
                {
                    Sync sync = new Sync();
                    // Progress reports from this Sync instance are routed to OnUploadSyncUpdate.
                    sync.OnSyncUpdate += new Sync.OnSyncUpdateHandler(this.OnUploadSyncUpdate);
                    try
                    {
                        this.AppAudit.AuditAction(String.Format("Uploading {0} addresses.", this.ToUploadList.Count));
                        Sync.UploadResult result2 = await sync.UploadAddresses(this.ToUploadList);

                        // The checks run in order. A partial upload is reported first. Otherwise
                        // any gap between requested and successful counts is a failure, as with 5
                        // requested and 3 successful, and equal counts report completion.
                        if (result2.IsPartialUpload)
                        {
                            this.Interaction.DisplayAlert("Partial Upload", "Not all of your addresses could be uploaded fully.  Please review your history for failures.\n\n" + result2.PartialUploadCount.ToString() + " : addresses partially uploaded.\n" + result2.SuccessfulUploadCount.ToString() + " : addresses successfully uploaded.\n" + result2.FailedUploadCount.ToString() + " : addresses failed to upload.", "OK");
                        }
                        else if (result2.RequestedUploadCount != result2.SuccessfulUploadCount)
                        {
                            this.Interaction.DisplayAlert("Upload Failed", "Not all of your addresses were uploaded.  Please review your history for the failures.\n\n" + result2.SuccessfulUploadCount.ToString() + " addresses were successfully uploaded.", "OK");
                        }
                        else if (result2.RequestedUploadCount == result2.SuccessfulUploadCount)
                        {
                            this.Interaction.DisplayAlert("Upload Complete", "Your upload completed successfully.", "OK");
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is audited, logged and sent to crash reporting tagged with
                        // the logged-in username, then shown as a failure. Because it is caught
                        // here, the busy flags below are still cleared.
                        this.AppAudit.AuditError("Error during upload", ex);
                        Log.Error("A fatal error occurred during the sync.  The operation aborted and exception caught in Upload view model.", ex);
                        Crashes.TrackError(ex, new Dictionary<string, string>() { { "User", User.LoggedInUser.Username } });
                        this.Interaction.DisplayAlert("Upload Failed", "An error occurred during the upload that caused the it to stop.", "OK");
                    }
                    
                    
                   
                }
                this.IsBusy = false;
                this.IsUploading = false;
            }
           
        }
        /// <summary>
        /// Maps a 0 to 100 percentage to 0 to 1, so 80 becomes 0.8, and sets the status text on the
        /// main thread. The category and error flag are not used.
        /// </summary>
        protected void OnUploadSyncUpdate(object sender, int progress, string category, string message, bool isError)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                this.UploadProgress = progress / 100f;
                this.UploadStatus = message;
            });
        }
        /// <summary>
        /// Sets IsUploading to false; OnUploadCommand sets it back to true right after calling
        /// this.
        /// </summary>
        protected void ResetUpload()
        {
            this.UploadProgress = 0;
            this.UploadStatus = String.Empty;
            this.IsUploading = false;
        }
        #endregion


    }
}
