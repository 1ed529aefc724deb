/*
 * Drives data exchange between the local database and a REST service for the logged-in user. It
 * searches addresses and survey lists, checks for local core data, and lists properties that lack
 * survey details. It also runs the core-data download and the PCDF import, and rebuilds RdSAP
 * reference tables from server-supplied SQL scripts. Progress goes out through OnSyncUpdate or
 * SendUpdate, and each run's outcome is recorded in a History instance owned by this object. Each
 * REST call builds its own RestService, and most add a token made from the configured API key and
 * the user name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;
using DralaVio.Core.Modules;
using DralaVio.Core.Transfer;
using DralaVio.Core.Extensions;

namespace DralaVio.Core.Sync
{
	public partial class Sync : IErrorCallback
	{
		#region Sync Constants
		/// <summary>
		/// Module identifiers are held as lowercase literal strings, matched exactly as written.
		/// </summary>
		private const string MODULE_ATTACHMENTS = "documents";
		private const string MODULE_ATTRIBUTES = "property attributes";
		private const string MODULE_WHQS = "whqs";
		private const string MODULE_RDSAP = "rdsap 2012 9.93";
		private const string MODULE_RDSAP994 = "rdsap 2012 9.94";
		private const string MODULE_DECENTHOMES = "decent homes";
		private const string MODULE_HHSRS = "hhsrs";
		private const string MODULE_ASBESTOS = "asbestos";
		private const string MODULE_FRA = "fire";
		private const string MODULE_MOBILESURVEY = "multi part assessment";

		private const int ERR_ATTACH_NOT_FOUND = 4001;
		private const int ERR_PROPATTRIB_NOT_FOUND = 3100;

		private const int WORK_DECIMAL_PLACES = 3;
		private const int MAX_IMG_DIMENSION = 1440;

		/// <summary>
		/// Category strings are passed as the category argument of progress updates, so listeners
		/// can tell which download a message belongs to.
		/// </summary>
		private const string CategoryCore = "Core";
		private const string CategorySurveyLists = "SurveyLists";
		private const string CategoryAddresses = "Addresses";
		#endregion

		/// <summary>
		/// Listeners receive the sender, a percentage, a category, a message and an error flag;
		/// callers pass the negation of their success value, so true means failure.
		/// </summary>
		public event OnSyncUpdateHandler OnSyncUpdate;

		/// <summary>
		/// Each instance gets its own History and AppProperties, so sync history state is not
		/// shared between Sync objects.
		/// </summary>
		public Sync()
		{
			SyncHistory = new History();
			AppProperties = new AppProperties();
		}

		#region Properties

		private History SyncHistory { get; set; }
		private IAppProperties AppProperties { get; set; }

		#endregion
		
		#region Helper Methods
		/// <summary>
		/// Returns the UPRNs whose property has at most one matching row among the two lookup
		/// attributes and also at most one among the two MPS attributes. For example, one "Surveyor
		/// Name" row plus two MPS rows is not reported, because the MPS count is 2. UPRNs with no
		/// matching address are never reported.
		/// </summary>
		public IList<string> GetAddressesMissingData(IList<string> uprnsToUpload)
		{
			// Attribute names are compared case-insensitively by lowering both sides.
			EntityLookupAttribute PropertyAttrib = LifespanDatabaseAccess<EntityLookupAttribute>
				.Create()
				.Find(la => la.Name.ToLower() == "Surveyor Name".ToLower())
				.FirstOrDefault();

			EntityLookupAttribute SurveyDateAttrib = LifespanDatabaseAccess<EntityLookupAttribute>
				.Create()
				.Find(la => la.Name.ToLower() == "Survey Date".ToLower())
				.FirstOrDefault();

			List<string> missingDataUprns = new List<string>();
			LifespanDatabaseAccess<EntityAddress> propertyAccess = LifespanDatabaseAccess<EntityAddress>.Create();

			LifespanDatabaseAccess<EntityMPS_DT_Attribute> mpsAccess = LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create();
			LifespanDatabaseAccess<EntityPropertyAttribute> propValueAccess = LifespanDatabaseAccess<EntityPropertyAttribute>.Create();

			// If either lookup attribute is missing locally, no property can be checked, so an
			// empty list is returned rather than every UPRN.
			if (SurveyDateAttrib == null || PropertyAttrib == null)
			{
				return missingDataUprns;
			}

			foreach (string uprn in uprnsToUpload)
			{
				EntityAddress property = propertyAccess.Find(f => f.UPRN.ToLower() == uprn.ToLower()).FirstOrDefault();
				if (property != null)
				{
					var mtPropValue = propValueAccess.Find(q =>
						q.PropertyId == property.Id &&
						(
							(q.AttributeId == PropertyAttrib.Id) ||
							(q.AttributeId == SurveyDateAttrib.Id)
						)
					);

					var mpsPropValue = mpsAccess.Find(q =>
						q.PropertyId == property.Id &&
						(
							q.AttributeId == 1001003 ||
							q.AttributeId == 1001002
						)
					);

					// A property is flagged only when both sources fall short; two rows in either
					// source are enough to treat it as complete.
					if (mtPropValue.Count <= 1 && mpsPropValue.Count <= 1)
					{
						missingDataUprns.Add(uprn);
						continue;
					}

				}
			}
			return missingDataUprns;
		}
		#region  Core Data Helpers
		/// <summary>
		/// The search term is URL-encoded and sent with the token as query parameters. A null or
		/// empty reply gives an empty array. Only RestServiceException is converted to
		/// SyncException, preferring the server's error message; other exceptions propagate
		/// unchanged.
		/// </summary>
		public async Task<Address[]> Search(string searchTerm)
		{
			List<Address> results = new List<Address>();
			var Token = RestService.CreateToken(Config.Active.ApiKey, User.LoggedInUser.Username);
			var Service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

			try
			{
				IList<Address> data = await Service.Get<IList<Address>>(
					RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, "addresses", "?q=" + RestService.Encode(searchTerm) + "&t=" + Token)
				);
				if (data != null && data.Count > 0)
				{
					results.AddRange(data);
				}

			}
			catch (RestServiceException ex)
			{
				string message = string.Empty;
				if (ex.HasError)
				{
					message = ex.Error.Message;
				}
				else
				{
					message = "An error occurred during the search. " + ex.Message;
				}

				throw new SyncException(message, ex);
			}

			// Return what we get back from the web service.
			return results.ToArray();
		}

		/// <summary>
		/// Follows the same request and error pattern as Search, but fetches every survey list for
		/// the user and logs the start, the count found and any REST failure.
		/// </summary>
		public async Task<SurveyList[]> GetSurveyLists()
		{
			Log.Debug("'Get Survey Lists' Started...");

			List<SurveyList> results = new List<SurveyList>();
			var Token = RestService.CreateToken(Config.Active.ApiKey, User.LoggedInUser.Username);
			var Service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
			try
			{
				IList<SurveyList> data = await Service.Get<IList<SurveyList>>(
					RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, "surveylists", "?t=" + Token)
				);
				if (data != null && data.Count > 0)
				{
					results.AddRange(data);
				}
			}
			catch (RestServiceException ex)
			{
				Log.Error("Rest Exception caught while retrieving surveys.", ex);
				string message = string.Empty;
				if (ex.HasError)
				{
					message = ex.Error.Message;
				}
				else
				{
					message = "Failed to retrieve survey lists.  " + ex.Message;
				}

				throw new SyncException(message, ex);
			}

			Log.Debug("'Get Survey Lists' Completed. Found " + results.Count.ToString() + " survey lists.");
			// Return what we get back from the web service.
			return results.ToArray();
		}

		/// <summary>
		/// Sums the row counts of LookupRate and LookupAttribute, so one row in either table is
		/// enough. For example, 0 rates and 5 attributes gives 5, which is true.
		/// </summary>
		public bool HasCoreData()
		{
			return LifespanSimpleDatabaseAccess.Create().ReadValue<int>(
				"SELECT SUM(Totals)\r\n" +
				"    FROM\r\n" +
				"    (\r\n" +
				"        SELECT COUNT(*) AS Totals FROM LookupRate UNION ALL\r\n" +
				"\r\n" +
				"        SELECT COUNT(*) FROM LookupAttribute\r\n" +
				"    ) T"
			) > 0;
		}
		#endregion

		#endregion

		#region Sync Methods

		#region Core Data

		/// <summary>
		/// Runs thirteen download steps inside one shared-connection transaction. Each step gets a
		/// start percentage that rises by 7, from 0 up to 84 for the last step, and the final
		/// update reports 100. Success is combined with the non-short-circuit &amp; operator, so
		/// every step still runs after an earlier one fails. The commit happens only when all steps
		/// succeeded.
		/// </summary>
		public async Task<bool> SyncCoreData()
		{
			Log.Debug("Sync Core Data Started...");
			bool wasSuccessful = true;

			int progressStep = 7;
			int progress = 0;

			SyncHistory.BeginSyncHistory(History.Type.CoreDownload);
			try
			{
				// All steps share this connection and transaction, which is why it is passed to
				// each download method.
				using (var connection = LifespanSharedConnection.Create())
				{
					connection.TransactionBegin();

					// Update the LookupAttributes.
					wasSuccessful = wasSuccessful & await DownloadLookupAttributes(connection, progress, progressStep);

					progress += progressStep;
					wasSuccessful = wasSuccessful & await DownloadLookupValues(connection, progress, progressStep);

					progress += progressStep;
					wasSuccessful = wasSuccessful & await DownloadLookupRates(connection, progress, progressStep);

					progress += progressStep;
					wasSuccessful = wasSuccessful & await DownloadRateGrouping(connection, progress, progressStep);

					progress += progressStep;
					wasSuccessful = wasSuccessful & await DownloadComplianceLinks(connection, progress, progressStep);

					progress += progressStep;
					wasSuccessful = wasSuccessful & await DownloadLocationGroups(connection, progress, progressStep);

					progress += progressStep;
					wasSuccessful = wasSuccessful & await DownloadLocations(connection, progress, progressStep);

					progress += progressStep;
					wasSuccessful = wasSuccessful & await DownloadTranslations(connection, progress, progressStep);


					progress += progressStep;
					wasSuccessful = wasSuccessful & await DownloadLookupAsbestos(connection, progress, progressStep);

					progress += progressStep;
					wasSuccessful = wasSuccessful & await PerformSurveyDownloadAsync(connection, progress, progressStep);

					progress += progressStep;
					// This step and the final FRA question step take the connection as their last
					// argument rather than their first.
					wasSuccessful = wasSuccessful & await AppendSurveyorSurveyDefinition(progress, progressStep, connection);

					progress += progressStep;
					wasSuccessful = wasSuccessful & await DownloadLookupFRAActionPriorities(connection, progress, progressStep);

					progress += progressStep;
					wasSuccessful = wasSuccessful & await AppendLookupFRAQuestionSync(progress, progressStep, connection);

					// On any failed step no commit is issued, so the whole batch is left
					// uncommitted when the connection is disposed.
					if (wasSuccessful)
					{
						connection.TransactionCommit();
					}
				}
				if (OnSyncUpdate != null)
				{
					OnSyncUpdate(this, 100, CategoryCore, "Download complete", !wasSuccessful);
				}
			}
			catch (Exception e)
			{
				Log.Error("Sync Core Data Failed.  Exception was thrown.", e);
				wasSuccessful = false;
				OnSyncUpdate(this, 100, CategoryCore, "An error has occurred and the download cannot continue.", !wasSuccessful);
				SyncHistory.AddHistoryItem(HistoryItem.Type.Error, "Sync has stopped due to the error: " + e.Message, false);
			}
			// The history is closed on both the success and the failure path, matching the
			// BeginSyncHistory call above.
			SyncHistory.EndSyncHistory(wasSuccessful);
			return wasSuccessful;
		}

		#region Sync PCDF Data

		/// <summary>
		/// Downloads PCDF data and imports it only when the service returns exactly one table; zero
		/// tables or more than one count as failure. Progress is reported at 0, 60 and 100.
		/// Exceptions are caught and reported, so the method signals failure through its return
		/// value rather than by throwing.
		/// </summary>
		public async Task<bool> SyncPCDF()
		{
			Log.Debug("Sync Core Data Started...");
			bool overallSuccess = true;

			try
			{
				SendUpdate("RdSAP", "Downloading PCDF and ED information...", 0, overallSuccess);
				TransferRdSAPPCDF[] pcdfTables = await IssueGetRequest<TransferRdSAPPCDF>(GetServiceUrl("pcdf", "994"), true);
				if (pcdfTables != null && pcdfTables.Length == 1)
				{
					SendUpdate("RdSAP", "Downloading Complete.  Importing...", 60, overallSuccess);
					RdSAPExternalDataVersion importer = new RdSAPExternalDataVersion(RdSAPExternalDataVersion.ExternalSource.PCDF);
					importer.Import(pcdfTables[0]);
					SendUpdate("RdSAP", "PCDF Update Complete", 100, overallSuccess);
				}
				else
				{
					overallSuccess = false;
					SendUpdate("RdSAP", "PCDF information could not be downloaded.", 100, overallSuccess);
				}
			}
			catch (Exception ex)
			{
				Log.Error("RdSAP PCDF Update Failed.  Exception was thrown.", ex);
				overallSuccess = false;
				SendUpdate("RdSAP", "An error has occurred and the download cannot continue.", 100, overallSuccess);
			}			
			return overallSuccess;
		}

		#endregion

		#region RdSAP

		/// <summary>
		/// Fetches the list of RdSAP table names. On failure it records a history entry and
		/// rethrows, so the completion update at the end is sent only after a successful download.
		/// </summary>
		private async Task<string[]> GetRdSapTables(int progress, int progressStep)
		{
			SendUpdate(CategoryCore, "Downloading RdSAP 2012 9.93 data...", progress, true);
			bool wasSuccessful = false;
			String []response = null;
			try
			{
				response = await IssueGetRequest<string>(GetServiceUrlForRdSAP("rdsap", "13"), false);
				wasSuccessful = true;
				SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "RdSap 2012 9.93 data downloaded successfully", wasSuccessful);
			}
			catch (SyncException e)
			{
				SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "RdSap 2012 9.93 data download failed. " + e.Message, wasSuccessful);
				Log.Error("SyncException for GetRdSAPTables", e);
				throw;
			}
			catch (Exception e)
			{
				SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "RdSap 2012 9.93 data download failed due to an error.", wasSuccessful);
				Log.Error("Exception for GetRdSAPTables", e);
				throw;
			}
			SendUpdate(CategoryCore, "RdSap 2012 9.93 data download completed.", progress + progressStep, wasSuccessful);
			return response;
		}

		/// <summary>
		/// Rebuilds each listed table by dropping it, then running the CREATE and data scripts
		/// fetched from the server for that table. Once any statement fails, later tables are
		/// skipped, but the remaining statements of the current table still run.
		/// </summary>
		private async Task CreateRdSapTables(string[] tables, int progress, int progressStep)
		{
			SendUpdate(CategoryCore, "Downloading RdSap reference data...", progress, true);
			bool overallSuccess = true;
			LifespanSimpleDatabaseAccess access = LifespanSimpleDatabaseAccess.Create();

			foreach (string tbl in tables)
			{
				if (overallSuccess)
				{
					// Single quotes are doubled so the name can be embedded in the SQL literal
					// when checking sqlite_master for an existing table.
					string tableName = access.ReadValue(string.Format("SELECT name FROM sqlite_master " +
						"WHERE type = 'table' AND name = '{0}';",
						tbl == null ? tbl : tbl.Replace("'", "''")
					));
					Boolean IsPCDFTableExists = false;
					if (!string.IsNullOrEmpty(tableName))
					{
						// Tables whose names start with PCDF_, and the ED_RPD table, are kept:
						// they are not dropped and their CREATE scripts are skipped, but their
						// data scripts still run.
						if (tableName.StartsWith("PCDF_") || tableName.Equals("ED_RPD"))
						{

							IsPCDFTableExists = true;
						}
					}
					if (!string.IsNullOrEmpty(tableName) && !IsPCDFTableExists)
					{
						try
						{
							// Double quotes are doubled because the name is used as a quoted
							// identifier here.
							access.Execute(string.Format("DROP TABLE \"{0}\"; ", tableName.Replace("\"", "\"\"")));
						}
						catch (Exception ex)
						{
							Log.Error("Error executing DROP TABLE command (RdSAP). " + tableName, ex);
							overallSuccess = false;
							OnSyncUpdate(this, 100, CategoryCore, "An error has occurred and the download cannot continue.", !overallSuccess);
							SyncHistory.AddHistoryItem(HistoryItem.Type.Error, ex.Message, false);
						}
					}

					// Each table triggers its own REST request; errors from it are not caught here
					// and propagate to the caller.
					TransferRdSapInitialObject response = await GetRdSapTableScripts(tbl);

					if (response != null)
					{
						foreach (string sqlCreate in response.Create.Where(i => !string.IsNullOrEmpty(i)))
						{
							if (!string.IsNullOrEmpty(sqlCreate) && !IsPCDFTableExists)
							{
								try
								{
									access.Execute(sqlCreate);
								}
								catch (Exception ex)
								{
									Log.Error("Error executing CREATE TABLE for RdSAP. " + tbl, ex);
									overallSuccess = false;
									OnSyncUpdate(this, 100, CategoryCore, "An error has occurred and the download cannot continue.", !overallSuccess);
									SyncHistory.AddHistoryItem(HistoryItem.Type.Error, ex.Message, false);
								}
							}
						}

                        foreach (string data in response.Data.Where(d => !string.IsNullOrEmpty(d)))
						{
							if (!string.IsNullOrEmpty(data))
							{
								try
								{
									access.Execute(data);
								}
								catch (Exception ex)
								{
									Log.Error("Exception running data script for RdSAP. " + tbl, ex);
									overallSuccess = false;
									OnSyncUpdate(this, 100, CategoryCore, "An error has occurred and the download cannot continue.", !overallSuccess);
									SyncHistory.AddHistoryItem(HistoryItem.Type.Error, ex.Message, false);
								}
							}
						}
					}
				}
			}

			// The completion update is sent only on success, because each failure already sent its
			// own 100% error update.
			if (overallSuccess)
			{
				OnSyncUpdate(this, 100, CategoryCore, "RdSap process has been completed", !overallSuccess);
			}

			SyncHistory.EndSyncHistory(overallSuccess);
		}

		/// <summary>
		/// Requests the CREATE and data scripts for one table, adding the table name to the same
		/// RdSAP service path used for the table list.
		/// </summary>
		private async Task<TransferRdSapInitialObject> GetRdSapTableScripts(String tbl)
		{
			var service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

			var response = await service.Get<TransferRdSapInitialObject>(
				GetServiceUrlForRdSAP("rdsap", "13", tbl)
			);

			return response;
		}
		#endregion
		#endregion

		#endregion
	}
}
