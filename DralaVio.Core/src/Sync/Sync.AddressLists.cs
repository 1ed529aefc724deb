/*
 * Part of the Sync class that brings server addresses onto the device and searches for them.
 * DownloadAddressList fetches the full list of UPRNs, keeps those not already stored locally, then
 * fetches and inserts each one with its locations, reporting progress under one category.
 * AddressSearch turns the postcode's first part into a country letter from a local postcode table
 * before calling the match endpoint. DownloadSurveyList fetches a survey list's addresses and
 * hands them to DownloadAddresses, which may sync core data first and records the run in sync
 * history.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;
using Xamarin.Forms;

namespace DralaVio.Core.Sync
{
	public partial class Sync : IErrorCallback
	{
		/// <summary>
		/// Category name used by every progress update in DownloadAddressList.
		/// </summary>
		const string FULL = "Address List";

		/// <summary>
		/// Returns true when the server list is empty or every new address was stored; false if
		/// fetching the list, checking the local store or any single address failed.
		/// </summary>
		public async Task<bool> DownloadAddressList()
		{
			var reportSuccess = true;

			var svcProperties = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
			// Gates both later phases, and stays true only when the list came back with at least
			// one entry.
			var downloadCompleted = true;
			var results = new List<string>();

			try
			{
				SendUpdate(FULL, "Fetching Address List...", 1, true);

				var addresses = await svcProperties.Get<IList<Address>>(GetServiceUrl("addresses"));

				// A null or empty list means there is nothing to do, not a failure.
				if (addresses != null && addresses.Count > 0)
				{
					Log.Debug("Addresses returned (" + addresses.Count + ") and now building UPRN list...");

					results.AddRange((from s in addresses select s.UPRN));
				}
				else
				{
					SendUpdate(FULL, "No addresses exist.", 100, true);
					downloadCompleted = false;
					reportSuccess = true;
				}
			}
			catch (Exception ex)
			{
				Log.Error("Failed to download full address list due to exception.", ex);
				SendUpdate(FULL, "An error occurred downloading full address list.", 100, false);

				reportSuccess = false;
				downloadCompleted = false;
			}

			var checkList = new List<string>();

			if (downloadCompleted)
			{
				try
				{
					var db = LifespanDatabaseAccess<EntityAddress>.Create();

					foreach (var u in results)
					{
						var uprn = u;
						// Both sides are lowercased, so a UPRN differing only in case counts as
						// already held; each UPRN is a separate query against the store.
						if (!db.Exists(q => q.UPRN.ToLower() == uprn.ToLower()))
							checkList.Add(uprn);
					}

					Log.Debug("Found " + checkList.Count + " new addresses to download.");
				}
				catch (Exception ex)
				{
					Log.Error("Failed to download full address list due to exception.", ex);
					SendUpdate(FULL, "An error occurred building address list to download.", 100, false);
					reportSuccess = false;
				}
			}

			// Runs only when the address list was fetched with at least one entry; a failure while
			// checking the local store leaves checkList empty, so nothing is downloaded and the
			// result stays false.
			if (downloadCompleted)
			{
				var skipped = 0;
				var percent = 1.0;
				// With 4 new addresses the increment is 25, so updates show 1, 26, 51 and 76
				// percent; Math.Max avoids dividing by zero when checkList is empty.
				var increment = 100.0 / Math.Max(1.0, (double)checkList.Count);

				foreach (var uprn in checkList)
				{
					try
					{
						SendUpdate(FULL, "Downloading UPRN '" + uprn + "'...", (int)percent, true);

						var address = await svcProperties.Get<EntityAddress>(GetServiceUrl("properties", uprn));

						// Insert and SyncLocations share this transaction, which is committed only
						// after both succeed; if either throws, the commit is skipped, the catch
						// counts the address as skipped and the loop moves on.
						using (var transaction = LifespanSharedConnection.Create())
						{
							transaction.TransactionBegin();

							var databaseAccess = LifespanDatabaseAccess<EntityAddress>.Create(transaction);

							// Builds a fresh entity from the fetched fields, with ModifiedOn
							// cleared and DownloadedOn set to local time.
							EntityAddress property = new EntityAddress()
							{
								UPRN = address.UPRN,
								Address1 = address.Address1,
								Address2 = address.Address2,
								Address3 = address.Address3,
								Address4 = address.Address4,
								Postcode = address.Postcode,
								Longitude = address.Longitude,
								Latitude = address.Latitude,
								GovernmentUPRN = address.GovernmentUPRN,
								ModifiedOn = null,
								DownloadedOn = DateTime.Now
							};

							Log.Error("Creating new address...");
							databaseAccess.Insert(property);

							await SyncLocations(property, transaction);

							transaction.TransactionCommit();
						}
					}
					catch (Exception ex)
					{
						skipped++;
						Log.Error("Failed to download address '" + uprn + "'.", ex);
						reportSuccess = false;
					}
					percent += increment;
				}

				// A history item is written only when at least one address failed.
				if (skipped > 0)
				{
					SyncHistory.AddHistoryItem(
						HistoryItem.Type.Error, 
						"Address List could not be downloaded in full.  " + skipped + " addresses failed to download", 
						false);
				}

				// Keeps any earlier failure, and also fails unless every new address was stored.
				reportSuccess = reportSuccess && (skipped == 0);
			}

			return reportSuccess;
		}

		/// <summary>
		/// Requires a postcode containing a space. Only RestServiceException is caught and rethrown
		/// as SyncException; the SyncExceptions raised inside the try are not wrapped.
		/// </summary>
		public async Task<Address[]> AddressSearch(
			string postcode, 
			string addressLine1)
		{
			var addresses = new List<Address>();
			// The token is sent as the t query parameter alongside the username and password hash
			// the REST service already carries.
			var token = RestService.CreateToken(
				Config.Active.ApiKey,
				User.LoggedInUser.Username,
				"");
			var svcProperties = new RestService(
				this,
				User.LoggedInUser.Username,
				User.LoggedInUser.PasswordHash);
			try
			{
				//
				// Parse postcode (just the first part)
				//

				if (string.IsNullOrEmpty(postcode) || !postcode.Contains (" "))
					throw new SyncException ("Address does not have a valid postcode");

				// Takes the outward part before the first space and uppercases it, so "ab12 3cd"
				// becomes "AB12".
				var postcodePart = postcode.Substring (0, postcode.IndexOf (' ')).ToUpper ();

				//
				// Determine country
				//

				var pcdf = LifespanDatabaseAccess<EntityPCDF_Postcodes>.Create ();
				var pcdfItems = pcdf.Find (f => f.Postcode == postcodePart);

				if (pcdfItems == null || pcdfItems.Count <= 0)
					throw new SyncException ("Cannot determine region from postcode");

				// The first character of the first matching row's Country becomes the region
				// parameter.
				char country = pcdfItems.First ().Country [0];

				//
				// Perform search
				//

				var searchResults = await svcProperties.Get<IList<Address>>(
					RestService.Url (
						Config.Active.UrlApi,
						Config.Active.UrlApiVersion,
						"match", 
						string.Format ("?region={0}&postcode={1}&line1={2}&t={3}", 
							country, 
							RestService.Encode (postcode), 
							RestService.Encode (addressLine1),
							token)));

				// A null or empty result yields an empty array.
				if (searchResults != null && searchResults.Count > 0)
				{
					addresses.AddRange (searchResults);
				}
			}
			catch (RestServiceException ex)
			{
				string m = string.Empty;

				// Prefers the server's own error message when the exception carries one.
				if (ex.HasError) {
					m = ex.Error.Message;
				} else {
					m = "An error occurred during the search. " + ex.Message;
				}
				
				throw new SyncException (m, ex);
			}

			return addresses.ToArray ();
		}

		/// <summary>
		/// Downloads each address with the modules the user may use, one after another, and
		/// returns how many came down in full.
		/// </summary>
		public async Task<int> DownloadAddresses(IList<Address> addresses)
		{
			// Core data comes first, as the sync settings ask: on every address download, or
			// only while the device holds none.
			if (AppProperties.SyncCoreData == Settings.SyncSettingCoreData.Always || !HasCoreData())
			{
				var core = new Sync();
				// Forwards core sync progress through this instance, inverting the last flag
				// before passing it as SendUpdate's last argument.
				core.OnSyncUpdate += (s, p, c, m, e) => SendUpdate(c, m, p, !e);
				await core.SyncCoreData();
			}

			SyncHistory.BeginSyncHistory(History.Type.AddressDownload);
			IList<string> modules = User.LoggedInUser.GetPermissions();
			int downloaded = 0;
			int done = 0;

			foreach (var address in addresses)
			{
				// Integer division: with 4 addresses progress shows 0, 25, 50 and 75 before the
				// final 100.
				SendUpdate(CategoryAddresses, "Downloading UPRN '" + address.UPRN + "'...", done * 100 / addresses.Count);
				// Addresses are downloaded one after another; only those DownloadAddress reports
				// as complete are counted.
				if (await DownloadAddress(address.UPRN, modules))
				{
					downloaded++;
				}
				done++;
			}

			SendUpdate(CategoryAddresses, "Download complete", 100, downloaded == addresses.Count);
			// The run counts as successful only if every address came down; an empty list gives 0
			// == 0 and so succeeds.
			SyncHistory.EndSyncHistory(downloaded == addresses.Count);
			return downloaded;
		}

		/// <summary>
		/// Downloads every address on the survey list (surveylists/{Reference}) and returns how
		/// many came down in full.
		/// </summary>
		public async Task<int> DownloadSurveyList(SurveyList surveyList)
		{
			IList<Address> addresses;
			try
			{
				var service = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
				addresses = await service.Get<IList<Address>>(GetServiceUrl("surveylists", surveyList.Reference.ToString()));
			}
			catch (RestServiceException ex)
			{
				Log.Error("Failed to fetch the addresses of survey list '" + surveyList.Name + "'.", ex);
				// DownloadAddresses is never reached on this path, so a one-item history run is
				// opened and closed here.
				SyncHistory.BeginSyncHistory(History.Type.AddressDownload);
				SyncHistory.AddHistoryItem(HistoryItem.Type.Download, "Survey list '" + surveyList.Name + "' could not be downloaded. " + (ex.HasError ? ex.Error.Message : ex.Message));
				SyncHistory.EndSyncHistory(false);
				SendUpdate(CategorySurveyLists, "An error occurred downloading the survey list.", 100, false);
				return 0;
			}

			// A null list returns 0 without syncing core data or starting a history run.
			return (addresses == null) ? 0 : await DownloadAddresses(addresses);
		}
	}
}
