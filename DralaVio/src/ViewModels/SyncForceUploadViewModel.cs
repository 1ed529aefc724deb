/*
 * Lets the user pick local addresses and modules, then marks their stored records as modified so
 * that a later upload sends them again. The address list comes from a pasted-UPRN text file in the
 * documents folder when that file exists, and otherwise from all addresses. The view reports
 * chosen addresses through SelectionChangedCommand into UPRNList. UpdateCommand checks that
 * addresses and at least one module are chosen, then runs DoUpdate on a worker thread, which
 * stamps ModifiedOn with the current time in each chosen module's tables.
 */
namespace DralaVio.ViewModels
{
	using DralaVio.Access;
	using DralaVio.Core;
	using DralaVio.Core.Dependency;
	using DralaVio.Util;

	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;
	using System.Windows.Input;
    using System.IO;

	using Xamarin.Forms;

	class SyncForceUploadViewModel : ViewModelBase
	{
		IList<Address> _allAddresses;
		bool _hasAddresses;
		/// <summary>
		/// NoAddresses is never set in this class, so it stays false unless the view sets it.
		/// </summary>
		bool _noAddresses;

		bool _updateAttributes;
		bool _updateWorks;
		bool _updateAttachments;
        bool _updateMPS;
        bool _updateRdSAP;
        bool _updateRdSAP994;
        bool _updateAsbestos;

        public IInteraction Interaction { get; set; }

		public IList<Address> Addresses
		{
			get
			{
				return _allAddresses;
			}

			set
			{
				_allAddresses = value;
				OnPropertyChanged("Addresses");
			}
		}

		public bool HasAddresses
		{
			get
			{
				return _hasAddresses;
			}

			set
			{
				_hasAddresses = value;
				OnPropertyChanged("HasAddresses");
			}
		}

		public bool NoAddresses
		{
			get
			{
				return _noAddresses;
			}

			set
			{
				_noAddresses = value;
				OnPropertyChanged("NoAddresses");
			}
		}

		public bool UpdateAttributes
		{
			get
			{
				return _updateAttributes;
			}

			set
			{
				_updateAttributes = value;
				OnPropertyChanged("UpdateAttributes");
			}
		}

		public bool UpdateWorks
		{
			get
			{
				return _updateWorks;
			}

			set
			{
				_updateWorks = value;
				OnPropertyChanged("UpdateWorks");
			}
		}

		public bool UpdateAttachments
		{
			get
			{
				return _updateAttachments;
			}

			set
			{
				_updateAttachments = value;
				OnPropertyChanged("UpdateAttachments");
			}
		}

        public bool UpdateMPS
        {
            get
            {
                return _updateMPS;
            }

            set
            {
                _updateMPS = value;
                OnPropertyChanged("UpdateMPS");
            }
        }

        public bool UpdateRdSAP
        {
            get
            {
                return _updateRdSAP;
            }

            set
            {
                _updateRdSAP = value;
                OnPropertyChanged("UpdateRdSAP");
            }
        }

        public bool UpdateRdSAP994
        {
            get
            {
                return _updateRdSAP994;
            }

            set
            {
                _updateRdSAP994 = value;
                OnPropertyChanged("UpdateRdSAP994");
            }
        }

        public bool UpdateAsbestos
        {
            get
            {
                return _updateAsbestos;
            }

            set
            {
                _updateAsbestos = value;
                OnPropertyChanged("UpdateAsbestos");
            }
        }

		public ICommand SelectionChangedCommand { get; private set; }
		public ICommand UpdateCommand { get; private set; }

		/// <summary>
		/// Holds Address objects, not strings; DoUpdate uses their Id values in the SQL IN lists.
		/// </summary>
		public List<Address> UPRNList { get; set; }

		/// <summary>
		/// Loads addresses first so that HasAddresses reflects their count. Every module starts
		/// selected, so pressing update without changes marks all of them.
		/// </summary>
		public SyncForceUploadViewModel() 
		{
			SetAddresses();
			HasAddresses = Addresses.Count > 0;
			
			UpdateWorks = true;
			UpdateAttributes = true;
            UpdateMPS = true;
            UpdateAttachments = true;
            UpdateRdSAP = true;
            UpdateRdSAP994 = true;
            UpdateAsbestos = true;

			SelectionChangedCommand = new Command<IList<Address>>(OnSelectionChangedCommand);
			UpdateCommand = new Command(async () => await OnUpdate());
		}

		/// <summary>
		/// When the file exists, it is read line by line, blank or whitespace-only lines are
		/// skipped, and the rest are looked up with GetPastedUPRNs. For example, lines "100", "",
		/// "200" produce a lookup of two values. Without the file, GetAll(null) supplies the list.
		/// </summary>
		protected void SetAddresses()
		{
			var serviceUtility = DependencyService.Get<IServiceUtility>();
			var fileSystem = DependencyService.Get<IFileSystem>();
			string folderToSaveIn = fileSystem.FolderPathDocuments;
			string fileToSaveIn = Path.Combine(folderToSaveIn, @"PasteUPRNS.txt");

			if (!fileSystem.FileExists(fileToSaveIn))
			{
                Addresses = Core.Addresses.Current.GetAll(null);
            }
            else
			{
				var UPRNList = new List<string>();
				using (StreamReader reader = new StreamReader(serviceUtility.OpenFileReadOnly(fileToSaveIn)))
				{
					while (!reader.EndOfStream)
					{
						var uprn = reader.ReadLine();
						if (!string.IsNullOrWhiteSpace(uprn))
							UPRNList.Add(uprn);
					}
				}
				Addresses = Core.Addresses.Current.GetPastedUPRNs(UPRNList.ToArray());
			}
		}

		protected void OnSelectionChangedCommand(IList<Address> selected)
		{
			// ToList copies the selection, so later changes in the view do not alter what DoUpdate
			// reads.
			UPRNList = selected.ToList();
		}

		/// <summary>
		/// Checks run in order (no addresses, then no modules, then the update), so only one alert
		/// appears. DoUpdate runs through Task.Run so the database writes do not block the UI
		/// thread, and its result picks the completion or failure alert. Returns true in every
		/// case.
		/// </summary>
		protected async Task<bool> OnUpdate()
		{
			IsBusy = true;
			if (UPRNList == null || UPRNList.Count == 0)
			{
				Interaction.DisplayAlert(
					"No Addresses Selected",
					"Please select at least one address.",
					"Ok");
			}
			else if (!UpdateAttributes && !UpdateWorks && !UpdateAttachments && !UpdateMPS && !UpdateRdSAP && !UpdateRdSAP994 && !UpdateAsbestos)
			{
				Interaction.DisplayAlert(
					"No Modules Selected",
					"Please select at least one module to mark for upload.",
					"Ok");
			}
			else if (await Task.Run(() => DoUpdate()))
			{
				Interaction.DisplayAlert(
					"Complete",
					"The selected addresses have been marked for upload and should now appear in your Upload list.  Please go to your Upload page to continue with your sync.",
					"Ok");
			}
			else
			{
				Interaction.DisplayAlert(
					"Update failed",
					"Some or all of the addresses could not be updated.  Your Upload list may not include all of the selected addresses.",
					"Ok");
			}

			IsBusy = false;
			return true;
		}

		/// <summary>
		/// Joins the address Ids with commas for the IN clauses, so Ids 12 and 15 give "12,15". One
		/// local timestamp in yyyy-MM-ddTHH:mm:ss format is used for every statement. Statements
		/// run one at a time, and the first exception stops the rest, is logged and makes the
		/// method return false, so modules handled earlier may already be marked.
		/// </summary>
		protected bool DoUpdate()
		{
			DralaVio.Core.Log.Debug("Updating " + UPRNList.Count.ToString() + " UPRNs to force upload");

			var prns = string.Join(",", UPRNList.Select(s => s.Id));
			var db = LifespanSimpleDatabaseAccess.Create();
			
			var now = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
			try
			{
				if (UpdateAttributes)
				{
					DralaVio.Core.Log.Debug("Force uploading of Attributes...");
					db.Execute(string.Format(
								"UPDATE PropertyAttribute SET ModifiedOn = '{0}' WHERE PropertyId IN ({1})",
								now,
								prns));
				}

				// Only works whose Condition is neither null nor empty are marked.
				if (UpdateWorks)
				{
					DralaVio.Core.Log.Debug("Force uploading of Works...");
					// update works
					db.Execute(string.Format(@"UPDATE Work
	SET ModifiedOn = '{0}' 
	WHERE PropertyAttributeId IN (SELECT Id FROM PropertyAttribute WHERE PropertyId IN ({1}))
		AND Condition IS NOT NULL AND Condition <> ''", now, prns));

					if (!UpdateAttributes)
					{
						// if not updating attributes as well
						// then we need to make sure the PropertyAttribute is updated too
						// so that the upload knows which attributes need uploading
						db.Execute(string.Format(
										"UPDATE PropertyAttribute SET ModifiedOn = '{0}' WHERE Id IN (SELECT PA.Id FROM PropertyAttribute PA INNER JOIN Work W ON W.PropertyAttributeId = PA.Id WHERE PropertyId IN ({1}))",
										now,
										prns));
					}
				}

				if (UpdateAttachments)
				{
					DralaVio.Core.Log.Debug("Force uploading of Attachments...");
					db.Execute(string.Format(
								"UPDATE Attachment SET ModifiedOn = '{0}' WHERE PropertyId IN ({1})",
								now,
								prns));
				}

                if (UpdateAsbestos)
                {
                    DralaVio.Core.Log.Debug("Force uploading of Asbestos...");
                    db.Execute(string.Format(
                                "UPDATE Asbestos SET ModifiedOn = '{0}' WHERE PropertyId IN ({1})",
                                now,
                                prns));
                }

                // Force upload of mps on next sync
                if (UpdateMPS)
                {
                    // The attribute rows are marked first by PropertyId; the attachment and
                    // component rows are then found through the DataAttributeId of those attribute
                    // rows.
                    DralaVio.Core.Log.Debug("Force uploading of Multi-purpose assessments...");

                    db.Execute(string.Format(
                                    "UPDATE MPS_DT_Attribute SET ModifiedOn = '{0}' WHERE PropertyId IN ({1})",
                                    now,
                                    prns));

                    db.Execute(string.Format(
                                 "UPDATE MPS_DT_Attachment SET ModifiedOn = '{0}' WHERE DataAttributeId IN(SELECT DataAttributeId FROM MPS_DT_Attribute WHERE PropertyId IN ({1}))",
                                 now,
                                 prns));
                    db.Execute(string.Format(
                                "UPDATE MPS_DT_Component SET ModifiedOn = '{0}' WHERE DataAttributeId IN(SELECT DataAttributeId FROM MPS_DT_Attribute WHERE PropertyId IN ({1}))",
                                now,
                                prns));
                }

                // These three tables are matched on PropertyCode, using the same Id list as the
                // other modules.
                if (UpdateRdSAP)
                {
                    DralaVio.Core.Log.Debug("Force uploading of RdSAP 9.93 assessments...");

                    db.Execute(string.Format(
                                "UPDATE P_Data_RDSAP_992_1 SET ModifiedOn = '{0}' WHERE PropertyCode IN ({1})",
                                now,
                                prns));

                    db.Execute(string.Format(
                                "UPDATE P_Data_RDSAP_992_2 SET ModifiedOn = '{0}' WHERE PropertyCode IN ({1})",
                                now,
                                prns));

                    db.Execute(string.Format(
                               "UPDATE P_Data_RDSAP_992_3 SET ModifiedOn = '{0}' WHERE PropertyCode IN ({1})",
                               now,
                               prns));
                }

                // Same three-table update as the block above, applied to the 994 tables.
                if (UpdateRdSAP994)
                {
                    DralaVio.Core.Log.Debug("Force uploading of RdSAP 9.94 assessments...");

                    db.Execute(string.Format(
                                "UPDATE P_Data_RDSAP_994_1 SET ModifiedOn = '{0}' WHERE PropertyCode IN ({1})",
                                now,
                                prns));

                    db.Execute(string.Format(
                                "UPDATE P_Data_RDSAP_994_2 SET ModifiedOn = '{0}' WHERE PropertyCode IN ({1})",
                                now,
                                prns));

                    db.Execute(string.Format(
                               "UPDATE P_Data_RDSAP_994_3 SET ModifiedOn = '{0}' WHERE PropertyCode IN ({1})",
                               now,
                               prns));
                }
            }
			catch (Exception ex)
			{
				DralaVio.Core.Log.Error("Could not mark addresses for upload due to an error.", ex);
				return false;
			}

			return true;
		}
	}
}
