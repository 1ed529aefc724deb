/*
 * Holds the grouped sync history for a view. The constructor loads it and wires two commands.
 * Selecting a History loads that entry's items and publishes it as SelectedHistory. Clearing asks
 * the user through Interaction, then deletes all history and reloads it. HasHistory and IsEmpty
 * are recomputed together on every reload, so bindings see opposite values.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DralaVio.Core;
using DralaVio.Util;
using Xamarin.Forms;
using DralaVio.Core.Sync;

namespace DralaVio.ViewModels
{
    class SyncHistoryViewModel : ViewModelBase
    {
        private bool _hasHistory;
        private bool _isEmpty;
        private HistoryGroupCollection _syncHistory;

        public SyncHistoryViewModel()
        {
            // History is loaded before the commands are assigned, so SyncHistory and both flags
            // hold values when the view first binds.
            this.ReloadHistory();

            this.HistorySelectedCommand = new Command(OnHistorySelected);
            this.HistoryClearCommand = new Command(async ()=> await this.OnClearHistory());
        }

        public bool HasHistory
        {
            get { return _hasHistory; }
            set { _hasHistory = value; this.OnPropertyChanged("HasHistory"); }
        }

        public bool IsEmpty
        {
            get { return _isEmpty; }
            set { _isEmpty = value; this.OnPropertyChanged("IsEmpty"); }
        }

        public History SelectedHistory { get; set; }
        public IInteraction Interaction { get; set; }

        public ICommand HistorySelectedCommand { get; private set; }
        public ICommand HistoryClearCommand { get; private set; }

        public HistoryGroupCollection SyncHistory
        {
            get { return _syncHistory; }
            set { _syncHistory = value; this.OnPropertyChanged("SyncHistory"); }
        }

        /// <summary>
        /// Anything that is not a History, including null, is ignored. Items are loaded before
        /// SelectedHistory is assigned. The change is raised by hand because SelectedHistory is an
        /// auto-property with no notification of its own.
        /// </summary>
        public void OnHistorySelected(object historyItem)
        {
            History history = historyItem as History;
            if (history != null )
            {
                history.LoadHistoryItems();
                this.SelectedHistory = history;
                this.OnPropertyChanged("SelectedHistory");
            }
        }

        /// <summary>
        /// Returns true only when an Interaction is set, the user answers "Yes" and history is
        /// cleared; with any other answer nothing changes and false is returned. The audit entry is
        /// written before History.ClearHistory runs.
        /// </summary>
        public async Task<bool> OnClearHistory()
        {
            if (this.Interaction != null )
            {
                string result = await this.Interaction.ShowConfirmation("Clear History", "This will remove all download and upload history permanently.\n\nAre you sure you wish to continue?", new string[] { "Yes", "No" });
                if (result == "Yes")
                {
                    this.AppAudit.AuditAction("Sync History Cleared");
                    History.ClearHistory();
                    this.ReloadHistory();
                    return true;
                }
            }
            return false;
        }
        public void ReloadHistory()
        {
            this.SyncHistory = HistoryGroupCollection.Get();
            // A Count of 0 gives HasHistory false and IsEmpty true. IsEmpty is set as the
            // negation, so after a reload the two flags are opposites.
            this.HasHistory = this.SyncHistory.Count > 0;
            this.IsEmpty = !this.HasHistory;
        }

    }
}
