/*
 * Backs a download screen that pulls sync data onto the device in several modes: core data, PCDF,
 * address search, survey lists and a full address list. Each download handler creates its own
 * Core.Sync.Sync, subscribes to its OnSyncUpdate event, and posts progress to the main thread,
 * where each mode has its own pair of progress and text properties that raise change
 * notifications. Search and survey refresh fill lists the view binds to. The view reports chosen
 * addresses through SelectionChangedCommand and a chosen survey through SurveyListSelectedCommand,
 * and the download commands read those selections. Errors go through SetErrorState, prompts and
 * alerts through Interaction, and failed bulk downloads are announced with a "DownloadFailed"
 * message.
 */
namespace DralaVio.ViewModels
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;
	using System.Windows.Input;

	using DralaVio.Access;
	using DralaVio.Core;
	using DralaVio.Core.Dependency;
	using DralaVio.Core.Sync;
	using DralaVio.Core.Sync.Settings;
	using DralaVio.Util;

	using Xamarin.Forms;

	internal class SyncDownloadViewModel : ViewModelBase
	{
		/// <summary>
		/// Display labels for the download modes; DownloadOptions offers them and OptionSelected
		/// holds one of them.
		/// </summary>
		public const string OPTION_CORE_DATA = "Core Lifespan Data";
		public const string OPTION_PCDF = "PCDF";
		public const string OPTION_SEARCH = "Search";
		public const string OPTION_SURVEYLIST = "Survey Lists";
		public const string OPTION_ADDRESSLIST = "Address List";

		/// <summary>
		/// Starts in search mode with empty lists and zeroed progress, so bindings see empty
		/// collections rather than null. Each async handler is awaited inside its lambda because
		/// Command only takes an Action.
		/// </summary>
		public SyncDownloadViewModel()
		{
			AppProperties = new Core.AppProperties();

			// mvvvm properties
			OptionSelected = OPTION_SEARCH;

			CoreDownloadProgress = 0;
			CoreDownloadProgressText = string.Empty;

			PCDFDownloadProgress = 0;
			PCDFDownloadProgressText = string.Empty;

			SelectedAddresses = new List<Core.Sync.Address>();
			SelectedSurveyList = null;

			IsDownloadingAddress = false;
			IsDownloadingSurvey = false;

			SurveyLists = new List<SurveyList>();
			SearchResults = new List<Core.Sync.Address>();

			// commands
			SearchCommand = new Command(async () => await OnSearchCommand());
			RefreshSurveyListsCommand = new Command(async () => await OnRefreshSurveyLists());
			DownloadAddressesCommand = new Command(async () => await OnDownloadAddresses());
			DownloadSurveyListCommand = new Command(async () => await OnDownloadSurveyList());
			DownloadCoreDataCommand = new Command(async () => await OnDownloadCoreData());
			DownloadPCDFDataCommand = new Command(async () => await OnDownloadPCDFData());
			SurveyListSelectedCommand = new Command(OnSurveySelected);
			// Typed so the view's selection list is passed straight through to SelectedAddresses.
			SelectionChangedCommand = new Command<IList<Core.Sync.Address>>(OnSelectionChangedCommand);
			DownloadAddressListCommand = new Command(async () => await OnDownloadAddressOnlyList());

			// Raised so a binding made before this command was assigned picks it up.
			OnPropertyChanged("SelectionChangedCommand");
		}


        /// <summary>
        /// Read by DownloadOptions for the PCDF setting on every access.
        /// </summary>
        public IAppProperties AppProperties { get; set; }
        /// <summary>
        /// Not assigned here; it must be set before any command that shows a prompt or alert.
        /// </summary>
        public IInteraction Interaction { get; set; }

		public string OptionSelected { get; set; }
		/// <summary>
		/// Built fresh on each read. The four base options come in a fixed order, so index 3 is the
		/// address list, and PCDF is appended after that removal, so it is always last. Example:
		/// without MPS permission and with PCDF shown, the list is core data, search, survey lists,
		/// PCDF.
		/// </summary>
		public IList<string> DownloadOptions
		{
			get
			{
				var options = new List<string>
								{
									OPTION_CORE_DATA, 
                                    OPTION_SEARCH, 
                                    OPTION_SURVEYLIST,
                                    OPTION_ADDRESSLIST
								};

                if (!Core.Modules.General.PermissionMPS)
                {
                    options.RemoveAt(3); // Remove Address List Download if user doesn't have MPS permission...until there are Permissions to check.
                }

				if (AppProperties.SyncShowPCDF == SyncSettingYesNo.Yes)
				{
					options.Add(OPTION_PCDF);
				}

				return options;
			}
		}

		private bool _hasSurveyLists;
		public bool HasSurveyLists
		{
			get
			{
				return _hasSurveyLists;
			}

			set
			{
				_hasSurveyLists = value;
				OnPropertyChanged("HasSurveyLists");
			}
		}

		/// <summary>
		/// Replaced with a new list on refresh, so the view sees new contents only after the
		/// explicit SurveyLists change notification.
		/// </summary>
		public IList<SurveyList> SurveyLists { get; private set; }
		public SurveyList SelectedSurveyList { get; set; }

		private bool _isDownloadingSurveys;
		public bool IsDownloadingSurvey
		{
			get
			{
				return _isDownloadingSurveys;
			}

			set
			{
				_isDownloadingSurveys = value;
				OnPropertyChanged("IsDownloadingSurvey");
			}
		}


		private string _downloadSurveyProgressText;
		public string DownloadSurveyProgressText
		{
			get
			{
				return _downloadSurveyProgressText;
			}

			set
			{
				_downloadSurveyProgressText = value;
				OnPropertyChanged("DownloadSurveyProgressText");
			}
		}

		private float _downloadSurveyProgress;
		public float DownloadSurveyProgress
		{
			get
			{
				return _downloadSurveyProgress;
			}

			set
			{
				_downloadSurveyProgress = value;
				OnPropertyChanged("DownloadSurveyProgress");
			}
		}

		/// <summary>
		/// Raises no change; it is read only when OnSearchCommand runs.
		/// </summary>
		public string SearchTerm { get; set; }

		private bool _hasSearchResults;
		public bool HasSearchResults
		{
			get { return _hasSearchResults; }
			set 
			{
				_hasSearchResults = value;
				OnPropertyChanged("HasSearchResults");
			}
		}
		
		public IList<Core.Sync.Address> SearchResults { get; private set; }
		/// <summary>
		/// Holds whatever list the view passed to SelectionChangedCommand, as the same reference.
		/// </summary>
		public IList<Core.Sync.Address> SelectedAddresses { get; private set; }

		private string _coreDownloadProgressText;
		public string CoreDownloadProgressText
		{
			get
			{
				return _coreDownloadProgressText;
			}

			set
			{
				_coreDownloadProgressText = value;
				OnPropertyChanged("CoreDownloadProgressText");
			}
		}

		private float _coreDownloadProgress;
		public float CoreDownloadProgress
		{
			get
			{
				return _coreDownloadProgress;
			}

			set
			{
				_coreDownloadProgress = value;
				OnPropertyChanged("CoreDownloadProgress");
			}
		}

		private string _PCDFDownloadProgressText;
		public string PCDFDownloadProgressText
		{
			get
			{
				return _PCDFDownloadProgressText;
			}

			set
			{
				_PCDFDownloadProgressText = value;
				OnPropertyChanged("PCDFDownloadProgressText");
			}
		}

		private float _PCDFDownloadProgress;
		public float PCDFDownloadProgress
		{
			get
			{
				return _PCDFDownloadProgress;
			}

			set
			{
				_PCDFDownloadProgress = value;
				OnPropertyChanged("PCDFDownloadProgress");
			}
		}

		/// <summary>
		/// Empties both lists in place and hides the results area before a new search.
		/// </summary>
		protected void ResetSearch()
		{
			SearchResults.Clear();
			SelectedAddresses.Clear();
			HasSearchResults = false;
		}

		protected void ResetSurveyLists()
		{
			SurveyLists.Clear();
			SelectedSurveyList = null;
			HasSurveyLists = false;
		}

		private bool _isDownloadingAddress;
		public bool IsDownloadingAddress
		{
			get
			{
				return _isDownloadingAddress;
			}

			set
			{
				_isDownloadingAddress = value;
				OnPropertyChanged("IsDownloadingAddress");
			}
		}

		private string _addressDownloadProgressText;
		public string AddressDownloadProgressText
		{
			get
			{
				return _addressDownloadProgressText;
			}

			set
			{
				_addressDownloadProgressText = value;
				OnPropertyChanged("AddressDownloadProgressText");
			}
		}

		private float _addressDownloadProgress;
		public float AddressDownloadProgress
		{
			get
			{
				return _addressDownloadProgress;
			}

			set
			{
				_addressDownloadProgress = value;
				OnPropertyChanged("AddressDownloadProgress");
			}
		}

		/// <summary>
		/// Returns the address download indicators to idle so a previous run's progress does not
		/// linger.
		/// </summary>
		protected void ResetAddressDownload()
		{
			IsDownloadingAddress = false;
			AddressDownloadProgress = 0;
			AddressDownloadProgressText = string.Empty;
		}

		private string _addressOnlyProgressText;
		public string DownloadAddressListProgressText
		{
			get
			{
				return _addressOnlyProgressText;
			}

			set
			{
				_addressOnlyProgressText = value;
				OnPropertyChanged("DownloadAddressListProgressText");
			}
		}

		private float _addressOnlyProgress;
		public float DownloadAddressListProgress
		{
			get
			{
				return _addressOnlyProgress;
			}

			set
			{
				_addressOnlyProgress = value;
				OnPropertyChanged("DownloadAddressListProgress");
			}
		}

		public ICommand SearchCommand { get; private set; }
		public ICommand RefreshSurveyListsCommand { get; private set; }
		public ICommand DownloadAddressesCommand { get; private set; }
		public ICommand DownloadSurveyListCommand { get; private set; }
		public ICommand DownloadCoreDataCommand { get; private set; }
		public ICommand DownloadPCDFDataCommand { get; private set; }
		public ICommand SurveyListSelectedCommand { get; private set; }
		public ICommand SelectionChangedCommand { get; private set; }
		public ICommand DownloadAddressListCommand { get; private set; }
		
		/// <summary>
		/// Clears previous results, errors and address progress before checking the term, so an
		/// empty term leaves an empty list plus an error. Results are copied into a new list.
		/// Change events for SearchResults and SelectionChangedCommand then make the view rebind to
		/// the new list and its selection handler. Only SyncException is caught here.
		/// </summary>
		protected async Task OnSearchCommand()
		{
			ResetSearch();
			ResetErrorState();
			ResetAddressDownload();

			IsBusy = true;
			if (!string.IsNullOrWhiteSpace(SearchTerm))
			{
				try
				{
					AppAudit.AuditAction("Searched for addresses: " + SearchTerm);
					var searchResults = await new Core.Sync.Sync().Search(SearchTerm);
					if (searchResults != null)
					{
						SearchResults.Clear();
						SearchResults = new List<Core.Sync.Address>();
						foreach (Core.Sync.Address address in searchResults)
						{
							SearchResults.Add(address);
						}
						
					}

					// Set even when Search returned null, in which case the list shown is empty.
					HasSearchResults = true;
					OnPropertyChanged("SearchResults");
					OnPropertyChanged("SelectionChangedCommand");
				}
				catch (SyncException ex)
				{
					SetErrorState(ex.Message);
					HasSearchResults = false;
				}
			}
			else
			{
				SetErrorState("Search box cannot be empty");
			}
			IsBusy = false;
		}

		/// <summary>
		/// Stores the view's list as given; an empty or null selection is rejected later by
		/// OnDownloadAddresses.
		/// </summary>
		protected void OnSelectionChangedCommand(IList<Core.Sync.Address> items)
		{
			SelectedAddresses = items;
		}

		/// <summary>
		/// Same pattern as search: reset, fetch, then copy into a new list. HasSurveyLists becomes
		/// true only when the fetch returned a list, but the SurveyLists change is raised either
		/// way so the view drops stale items.
		/// </summary>
		protected async Task OnRefreshSurveyLists()
		{
			ResetSurveyLists();
			ResetErrorState();

			IsBusy = true;
			var sync = new Core.Sync.Sync();

			try
			{
				AppAudit.AuditAction("Refreshed Survey Lists");
				var results = await sync.GetSurveyLists();
				if (results != null)
				{
					SurveyLists.Clear();
					SurveyLists = new List<SurveyList>();
					foreach (SurveyList survey in results)
					{
						SurveyLists.Add(survey);
					}

					HasSurveyLists = true;
				}
                OnPropertyChanged("SurveyLists");
            }
			catch (SyncException ex)
			{
				SetErrorState(ex.Message);
				HasSurveyLists = false;
			}
			IsBusy = false;
		}

		/// <summary>
		/// Checks the selection before touching any state, then asks for confirmation with the
		/// count. Success is judged by comparing the number returned with SelectedAddresses.Count:
		/// with 5 selected and 4 returned, the failure alert reports 4 downloaded. Declining the
		/// prompt leaves the busy flags unchanged.
		/// </summary>
		protected async Task OnDownloadAddresses()
		{
			if (SelectedAddresses == null || SelectedAddresses.Count == 0)
			{
				SetErrorState("You must select at least one address for download");
				return;
			}

			ResetAddressDownload();
			ResetErrorState();

			var message = string.Format("Are you sure you want to download {0} properties onto this device?", SelectedAddresses.Count);
			var result = await Interaction.ShowConfirmation("Download", message, new[] { "Yes", "No" });
			if (result == "Yes")
			{
				IsDownloadingAddress = true;
				IsBusy = true;

				AppAudit.AuditAction(string.Format("Downloaded {0} Addresses", SelectedAddresses.Count));

				var sync = new Core.Sync.Sync();
				// Each download uses its own Sync instance, so this handler hears only this run.
				sync.OnSyncUpdate += OnDownloadAddressUpdate;
				var numDownloaded = await sync.DownloadAddresses(SelectedAddresses);
				if (numDownloaded != SelectedAddresses.Count)
				{
					Interaction.DisplayAlert(
						"Download Failed",
						"Not all addresses were downloaded.  Please review your history for failures.\n\n" + numDownloaded + " addresses were downloaded successfully",
						"OK.");
				}
				else
				{
					Interaction.DisplayAlert("Download Complete", "You have successfully downloaded " + numDownloaded + " addresses.", "OK");
				}

				IsDownloadingAddress = false;
				IsBusy = false;
			}
		}

		/// <summary>
		/// Progress arrives as a whole percentage and is scaled to 0..1 for the bar, so 45 becomes
		/// 0.45. It is posted to the main thread so that bound properties change on the UI thread.
		/// Category and isError are not used.
		/// </summary>
		protected void OnDownloadAddressUpdate(
			object sender, 
			int progress, 
			string category, 
			string message, 
			bool isError)
		{
			Device.BeginInvokeOnMainThread(
				() =>
				{
					AddressDownloadProgress = progress / 100F;
					AddressDownloadProgressText = message;
				});
		}

		/// <summary>
		/// Builds the prompt from the list's name and AddressCount. A download counts as successful
		/// only when the number returned equals AddressCount, and only then is
		/// Core.Modules.General.AddressListRefresh set to true. A partial download shows the
		/// failure alert and leaves that flag alone.
		/// </summary>
		protected async Task OnDownloadSurveyList()
		{
			if (SelectedSurveyList == null)
			{
				SetErrorState("No survey list has been selected");
				return;
			}

			string message = string.Format(
							"Are you sure you want to download survey list '{0}'?\n\nThis will download {1} properties to your device.", 
							SelectedSurveyList.Name,
							SelectedSurveyList.AddressCount);

			var result = await Interaction.ShowConfirmation("Download", message, new [] { "Yes", "No" });
			if (result == "Yes")
			{
				IsBusy = true;
				IsDownloadingSurvey = true;

				AppAudit.AuditAction("Downloaded Survey List " + SelectedSurveyList.Name);

				var sync = new Core.Sync.Sync();
				sync.OnSyncUpdate += OnDownloadSurveyListUpdate;
				var numDownloaded = await sync.DownloadSurveyList(SelectedSurveyList);
				if (numDownloaded == SelectedSurveyList.AddressCount)
				{
					Core.Modules.General.AddressListRefresh = true;
					Interaction.DisplayAlert("Download Complete", "You have successfully downloaded " + numDownloaded + " addresses.", "OK");
				}
				else
				{
					Interaction.DisplayAlert("Download Failed", "Failed to download addressess.\n\nPlease check your history to see what failed.", "OK");
				}

				IsBusy = false;
				IsDownloadingSurvey = false;
			}
		}

		/// <summary>
		/// Same scaling and main-thread posting as the address handler, but it feeds the survey
		/// progress pair.
		/// </summary>
		protected void OnDownloadSurveyListUpdate(
			object sender,
			int progress,
			string category,
			string message,
			bool isError)
		{
			Device.BeginInvokeOnMainThread(
				() =>
				{
					DownloadSurveyProgressText = message;
					DownloadSurveyProgress = progress / 100F;
				});
		}

		/// <summary>
		/// Ignores anything that is not a SurveyList, so a null or other argument keeps the
		/// previous selection.
		/// </summary>
		protected void OnSurveySelected(object surveyList)
		{
			if (surveyList != null && surveyList is SurveyList)
			{
				SelectedSurveyList = (SurveyList)surveyList;
			}
		}

		/// <summary>
		/// Runs without confirmation. The inline handler receives p as a percentage and m as the
		/// message text. A false result is not shown as an alert here; it is sent as
		/// "DownloadFailed" from this view model for a subscriber to handle.
		/// </summary>
		protected async Task OnDownloadCoreData()
		{
			IsBusy = true;

			var sync = new Core.Sync.Sync(); 
			sync.OnSyncUpdate += (s, p, c, m, e) =>
				{
					Device.BeginInvokeOnMainThread(
						() =>
						{
							CoreDownloadProgress = p / 100F;
							CoreDownloadProgressText = m;
						});
				};
			
			AppAudit.AuditAction("Downloaded Core Data");
			if (!await sync.SyncCoreData())
			{
				MessagingCenter.Send(this, "DownloadFailed");
			}

			IsBusy = false;
		}

        /// <summary>
        /// Confirmed like the other address downloads but reported like core data: a false result
        /// sends "DownloadFailed" instead of showing an alert.
        /// </summary>
        protected async Task OnDownloadAddressOnlyList()
        {
            var message = "Are you sure you want to download all addresses onto this device?";
            var result = await Interaction.ShowConfirmation("Download", message, new[] { "Yes", "No" });
            if (result == "Yes")
            {
                IsBusy = true;

                var sync = new Core.Sync.Sync();
                sync.OnSyncUpdate += (s, p, c, m, e) =>
                    {
                        Device.BeginInvokeOnMainThread(
                            () =>
                            {
                                DownloadAddressListProgress = p / 100F;
                                DownloadAddressListProgressText = m;
                            });
                    };
                AppAudit.AuditAction(string.Format("Downloaded {0} Addresses (Address Only)", SelectedAddresses.Count));
                if (!await sync.DownloadAddressList())
                {
                    MessagingCenter.Send(this, "DownloadFailed");
                }

                IsBusy = false;
            }
        }

		/// <summary>
		/// Same flow as core data, but it calls SyncPCDF and fills the PCDF progress pair.
		/// </summary>
		protected async Task OnDownloadPCDFData()
		{
			IsBusy = true;

			var sync = new Core.Sync.Sync();
			sync.OnSyncUpdate += (s, p, c, m, e) =>
			{
				Device.BeginInvokeOnMainThread(
					() =>
					{
						PCDFDownloadProgress = p / 100F;
						PCDFDownloadProgressText = m;
					});
			};

			AppAudit.AuditAction("Downloaded PCDF");
			if (!await sync.SyncPCDF())
			{
				MessagingCenter.Send(this, "DownloadFailed");
			}

			IsBusy = false;
		}
	}
}
