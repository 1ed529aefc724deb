/*
 * Base for the app's view models. It implements INotifyPropertyChanged through OnPropertyChanged
 * and keeps IsBusy and IsIdle as opposites. IsEnabled is derived from network connectivity and the
 * idle state, and user-facing errors are recorded through an audit object. The constructor marks
 * the model idle and creates an AppAudit, which subclasses use for their audit entries.
 */
using DralaVio.Core;
using DralaVio.Util;
using System;
using Microsoft.AppCenter.Analytics;

namespace DralaVio.ViewModels
{
    public class ViewModelBase : System.ComponentModel.INotifyPropertyChanged
    {
        private bool mIsBusy;
        private bool mIsIdle;
        private bool mInErrorState;
        private string mError;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns false whenever the network is down; otherwise it is true exactly when the model
        /// is idle.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                // IsEnabled is raised in PropertyChanged when the busy state changes; a change in
                // connectivity is seen only when bindings read it again.
                if (!DralaVio.Common.UserInterface.NetworkConnection_IsConnected()) return false; 
                return this.mIsIdle;
            }
        }
        public bool IsBusy
        {
            get { return this.mIsBusy; }
            // Both this setter and the IsIdle setter write both backing fields and raise IsBusy,
            // IsIdle and IsEnabled, so setting either keeps the pair consistent.
            protected set 
            { 
                this.mIsIdle = !value; 
                this.mIsBusy = value; 
                this.OnPropertyChanged("IsBusy");
                this.OnPropertyChanged("IsIdle");
                this.OnPropertyChanged("IsEnabled");
            }
        }
        public bool IsIdle
        {
            get { return this.mIsIdle; }
            protected set
            {
                this.mIsBusy = !value;
                this.mIsIdle = value;
                this.OnPropertyChanged("IsIdle");
                this.OnPropertyChanged("IsBusy");
                this.OnPropertyChanged("IsEnabled");
            }
        }
        public bool InErrorState
        {
            get { return this.mInErrorState; }
            protected set { this.mInErrorState = value; this.OnPropertyChanged("InErrorState"); }
        }
        public string ErrorMessage
        {
            get { return this.mError; }
            protected set { this.mError = value; this.OnPropertyChanged("ErrorMessage"); }
        }
        public IAppAudit AppAudit { get; set; }

        public ViewModelBase()
        {
            // Setting IsBusy to false also sets mIsIdle to true, so IsEnabled can be true from the
            // start when the device is online.
            this.IsBusy = false;
            this.AppAudit = new AppAudit();
        }
        protected void OnPropertyChanged(string propName)
        {
            // Does nothing when no handler has subscribed to PropertyChanged.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propName));
            }
        }
        /// <summary>
        /// Audits the message before showing it, and sets the message before the flag, so a binding
        /// that reacts to InErrorState finds the text already in place.
        /// </summary>
        protected void SetErrorState(string error)
        {
            this.AppAudit.AuditError("Error presented to user: " + error, String.Empty);
            this.ErrorMessage = error;
            this.InErrorState = true;
        }
        protected void ResetErrorState()
        {
            this.ErrorMessage = String.Empty;
            this.InErrorState = false;
        }
    }
}
