/*
 * Presents three sync settings as display strings for pickers, translating between those strings
 * and the enum values held by an AppProperties instance. Each setting property's getter reads the
 * enum back through a Get method, and its setter writes through the matching Set method before
 * notifying. The displayed text therefore always reflects what was stored. The Options arrays
 * supply the choices; their strings must match the case labels in the Set methods exactly, or a
 * pick falls through to the default.
 */
namespace DralaVio.ViewModels {

    using DralaVio.Core;
    using DralaVio.Core.Sync.Settings;

    internal class SettingsViewModel : ViewModelBase {

        #region  Constructor

        /// <summary>
        /// Creates its own AppProperties, so every read and write goes through that instance; the
        /// option arrays are filled once, here.
        /// </summary>
        public SettingsViewModel() {
            AppProperties = new AppProperties();

            OptionsCompletionDates = new string[] { "Store Next Replacement Date",
                                                    "Store Last Completion Date (if available)"};

            OptionsCoreData = new string[] { "On first address download only",
                                             "On every address download"};

            OptionsYesNo = new string[] { "Yes", "No" };
        }

        #endregion

        #region  Interface

        private IAppProperties AppProperties { get; set; }

        /// <summary>
        /// Replacing a whole array through these setters notifies bindings, but changing an element
        /// in place does not.
        /// </summary>
        public string[] OptionsCompletionDates {
            get { return _optionsCompletionDates; }
            set {
                _optionsCompletionDates = value;
                OnPropertyChanged("OptionsCompletionDates");
            }
        }

        public string[] OptionsCoreData {
            get { return _optionsCoreData; }
            set {
                _optionsCoreData = value;
                OnPropertyChanged("OptionsCoreData");
            }
        }

        public string[] OptionsYesNo {
            get { return _optionsYesNo; }
            set {
                _optionsYesNo = value;
                OnPropertyChanged("OptionsYesNo");
            }
        }

        /// <summary>
        /// Because the getter re-reads the stored enum, assigning an unrecognised string notifies
        /// with the default text; for example, setting Weekly reads back as Store Next Replacement
        /// Date.
        /// </summary>
        public string SettingSyncCompletionDates {
            get { return GetSettingSyncCompletionDates(); }
            set {
                SetSettingSyncCompletionDates(value);
                OnPropertyChanged("SettingSyncCompletionDates");
            }
        }

        public string SettingSyncCoreData {
            get { return GetSettingSyncCoreData(); }
            set {
                SetSettingSyncCoreData(value);
                OnPropertyChanged("SettingSyncCoreData");
            }
        }

        /// <summary>
        /// The notification uses the property name SettingSyncShowPCDF, which is what bindings see,
        /// even though the helper methods are named without Sync.
        /// </summary>
        public string SettingSyncShowPCDF {
            get { return GetSettingShowPCDF(); }
            set {
                SetSettingShowPCDF(value);
                OnPropertyChanged("SettingSyncShowPCDF");
            }
        }

        /// <summary>
        /// An enum value outside both cases maps to the next replacement text, matching the
        /// setter's fallback.
        /// </summary>
        protected string GetSettingSyncCompletionDates() {
            switch (AppProperties.SyncWorkCompletionDates) {
                // NextReplacement is shown as the next replacement date and LastCompletion as the
                // last completion date.
                case SyncSettingCompletionDates.NextReplacement:
                    return "Store Next Replacement Date";
                case SyncSettingCompletionDates.LastCompletion:
                    return "Store Last Completion Date (if available)";
                default:
                    return "Store Next Replacement Date";
            }
        }

        protected void SetSettingSyncCompletionDates(string selection) {
            switch (selection) {
                case "Store Next Replacement Date":
                    AppProperties.SyncWorkCompletionDates = SyncSettingCompletionDates.NextReplacement;
                    break;
                case "Store Last Completion Date (if available)":
                    AppProperties.SyncWorkCompletionDates = SyncSettingCompletionDates.LastCompletion;
                    break;
                // A null or unrecognised selection is stored as NextReplacement instead of being rejected.
                default:
                    AppProperties.SyncWorkCompletionDates = SyncSettingCompletionDates.NextReplacement;
                    break;
            }
        }

        /// <summary>
        /// An unknown enum value shows the first-download-only text, the same as WhenEmpty.
        /// </summary>
        protected string GetSettingSyncCoreData() {
            switch (AppProperties.SyncCoreData) {
                case SyncSettingCoreData.WhenEmpty:
                    return "On first address download only";
                case SyncSettingCoreData.Always:
                    return "On every address download";
                default:
                    return "On first address download only";
            }
        }

        protected void SetSettingSyncCoreData(string selection) {
            switch (selection) {
                case "On first address download only":
                    AppProperties.SyncCoreData = SyncSettingCoreData.WhenEmpty;
                    break;
                case "On every address download":
                    AppProperties.SyncCoreData = SyncSettingCoreData.Always;
                    break;
                // Any unmatched selection, null included, is stored as WhenEmpty.
                default:
                    AppProperties.SyncCoreData = SyncSettingCoreData.WhenEmpty;
                    break;
            }
        }

        /// <summary>
        /// Any stored value other than Yes displays as No.
        /// </summary>
        protected string GetSettingShowPCDF() {
            switch (AppProperties.SyncShowPCDF) {
                case SyncSettingYesNo.Yes:
                    return "Yes";
                case SyncSettingYesNo.No:
                    return "No";
                default:
                    return "No";
            }
        }

        /// <summary>
        /// The match is exact and case-sensitive, so lowercase yes, an empty string or null all
        /// store No.
        /// </summary>
        protected void SetSettingShowPCDF(string selection) {
            switch (selection) {
                case "Yes":
                    AppProperties.SyncShowPCDF = SyncSettingYesNo.Yes;
                    break;
                case "No":
                    AppProperties.SyncShowPCDF = SyncSettingYesNo.No;
                    break;
                default:
                    AppProperties.SyncShowPCDF = SyncSettingYesNo.No;
                    break;
            }
        }
        #endregion

        #region  Private Properties

        private string[] _optionsCompletionDates;
        private string[] _optionsCoreData;
        private string[] _optionsYesNo;

        #endregion
    }
}
