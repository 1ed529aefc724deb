/*
 * Builds and sends the start-of-survey record for a property, reports how an upload ended, and
 * pushes pending WHQS assessment rows. StartSurvey finds the property by UPRN and resolves the
 * lookup ids of the surveyor name and survey date attributes. It reads each value from the
 * property's own attributes first. If that is missing it uses MPS rows, which it also copies into
 * the local attribute table, and otherwise it uses logged defaults. The resulting TransferSurvey
 * carries the UPRN and, when a service utility is registered, the app version, and is sent with
 * PUT to the survey address. UpdateSurveyState sends only the final state to the survey state
 * address, and UploadWHQS posts the WHQS transfer object together with the surveyor name taken
 * from PropertyAttribute.
 */
using System;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Threading.Tasks;
using System.Collections.Generic;

using Xamarin.Forms;

// Internal Modules
using DralaVio.Core.Sync;
using DralaVio.Core.Modules;
using DralaVio.Core.Transfer;
using DralaVio.Core.Dependency;

// External Modules
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Access.Net;





namespace DralaVio.Core.Sync
{
	public partial class Sync : IErrorCallback
	{
		/* Start of Survey - Sends Surveyor and Survey Date */


		public async Task<bool> StartSurvey(string uprn)
		{
			try
			{
				Log.Debug("Uploading initial survey data...");
				bool success = false;

				// A UPRN that matches no local address leaves propertyId at 0, and the attribute
				// and MPS queries below then filter on 0.
				int propertyId = 0;
				int surveyNameId = 0;
				int surveyDateId = 0;

				// The service call uses the logged-in user's credentials, with this class as its
				// IErrorCallback.
				RestService restService = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

				var PropertyDatabase = LifespanDatabaseAccess<EntityAddress>.Create();
				// Both sides are lowercased, so "ab12" matches "AB12"; if several rows share a
				// UPRN, the first is used.
				var propertyQuery = PropertyDatabase.Find(u => u.UPRN.ToLower() == uprn.ToLower());
				var localProperty = propertyQuery.FirstOrDefault();

				if (localProperty != null)
				{
					propertyId = localProperty.Id;
				}

				var LookupDatabase = LifespanDatabaseAccess<EntityLookupAttribute>.Create();
				// One query fetches both lookup rows by lowercased name, and each id is then
				// picked out of that set.
				var LookupQuery = LookupDatabase.Find(la => la.Name.ToLower() == "surveyor name" || la.Name.ToLower() == "survey date");

				if (LookupQuery != null)
				{
					if (LookupQuery.Where(i => i.Name.ToLower() == "surveyor name") != null)
					{
						surveyNameId = LookupQuery.Where(i => i.Name.ToLower() == "surveyor name").FirstOrDefault().Id;
					}

					if (LookupQuery.Where(i => i.Name.ToLower() == "survey date") != null)
					{
						surveyDateId = LookupQuery.Where(i => i.Name.ToLower() == "survey date").FirstOrDefault().Id;
					}
				}

				var PropertyAttributeDatabase = LifespanDatabaseAccess<EntityPropertyAttribute>.Create();
				var attributeQuery = PropertyAttributeDatabase.Find(d => d.PropertyId == propertyId);

				TransferSurvey transferSurvey = null;
				// MPS rows for this property with attribute 1001002 feed the surveyor name
				// fallback, and rows with 1001003 feed the survey date fallback. A null result
				// becomes an empty list so that the Count calls below can run on it.
				var MPSQuery = LifespanDatabaseAccess<EntityMPS_DT_Attribute>.Create().Find(q => q.PropertyId == propertyId && (q.AttributeId == 1001003 || q.AttributeId == 1001002));

				if (MPSQuery == null)
					MPSQuery = new List<EntityMPS_DT_Attribute>();

				if (attributeQuery != null)
				{
					// Surveyor Name
					if (attributeQuery.Where(d => d.AttributeId == surveyNameId) != null)
					{
						// The first stored surveyor name attribute wins, and its value is sent as
						// it is, even when empty.
						EntityPropertyAttribute surveyNameQuery = attributeQuery.Where(d => d.AttributeId == surveyNameId).FirstOrDefault();

						if (surveyNameQuery != null)
						{
							if (transferSurvey == null)
								transferSurvey = new TransferSurvey();
							
							transferSurvey.SurveyorName = surveyNameQuery.Value;
						}
						else if (MPSQuery.Count(q => q.AttributeId == 1001002) > 0)
						{
							// The MPS value is copied into a new local attribute flagged
							// DataChanged with no DownloadedOn, so the property then holds its own
							// surveyor name row; the same value is also sent.
							var MPSsurveyName = MPSQuery.Where(q => q.AttributeId == 1001002).First();

							var p = new EntityPropertyAttribute();

							p.AttributeId = surveyNameId;
							p.PropertyId = localProperty.Id;
							p.DataChanged = true;
							p.ModifiedOn = DateTime.Now;
							p.DownloadedOn = null;
							p.IsDeleted = false;
							p.Location = string.Empty;
							p.SubLocation = string.Empty;
							p.Value = MPSsurveyName.Value;

							PropertyAttributeDatabase.Insert(p);

							if (transferSurvey == null)
								transferSurvey = new TransferSurvey();

							transferSurvey.SurveyorName = MPSsurveyName.Value;
						}
						else
						{
							Log.Info(uprn + "' - Surveyor Name has not been set.  Uploading with default");

							if (transferSurvey == null)
								transferSurvey = new TransferSurvey();

							// With neither source, the name sent is built from the logged-in user,
							// in the form "Not Set (Forename Surname)".
							transferSurvey.SurveyorName = "Not Set (" + User.LoggedInUser.Forename + " " + User.LoggedInUser.Surname + ")";
						}
					}

					// Survey Date
					if (attributeQuery.Where(d => d.AttributeId == surveyDateId) != null)
					{
						EntityPropertyAttribute surveyDateQuery = attributeQuery.Where(d => d.AttributeId == surveyDateId).FirstOrDefault();

						if (surveyDateQuery != null)
						{
							if (transferSurvey == null)
								transferSurvey = new TransferSurvey();

							string surveyDateText = surveyDateQuery.Value;

							DateTime surveyDate;
							// The parse uses the fixed dd/MM/yyyy pattern with slashes, or else with
							// the date separator of the current culture, as this device writes the
							// date. For example, "05/03/2021" gives 5 March 2021, while
							// "2021-03-05" fails and the date stays unset.
							if (!string.IsNullOrEmpty(surveyDateText) && (DateTime.TryParseExact(surveyDateText, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out surveyDate)
								|| DateTime.TryParseExact(surveyDateText, "dd/MM/yyyy", CultureInfo.CurrentCulture, DateTimeStyles.None, out surveyDate)))
							{
								// A value that fails both parses leaves SurveyDate unset, and the
								// check after these branches then supplies the default.
								transferSurvey.SurveyDate = surveyDate;
							}
						}
						else if (MPSQuery.Count(q => q.AttributeId == 1001003) > 0)
						{
							// The MPS date is stored locally as its raw text and is parsed with
							// the same pattern as a local date.
							var MPSsurveyDate = MPSQuery.Where(q => q.AttributeId == 1001003).First();

							var p = new EntityPropertyAttribute();

							p.AttributeId = surveyDateId;
							p.PropertyId = localProperty.Id;
							p.DataChanged = true;
							p.ModifiedOn = DateTime.Now;
							p.DownloadedOn = null;
							p.IsDeleted = false;
							p.Location = string.Empty;
							p.SubLocation = string.Empty;
							p.Value = MPSsurveyDate.Value;

							PropertyAttributeDatabase.Insert(p);

							if (transferSurvey == null)
								transferSurvey = new TransferSurvey();

							DateTime parsedDate;

							if (!string.IsNullOrEmpty(MPSsurveyDate.Value) && (DateTime.TryParseExact(MPSsurveyDate.Value, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDate)
								|| DateTime.TryParseExact(MPSsurveyDate.Value, "dd/MM/yyyy", CultureInfo.CurrentCulture, DateTimeStyles.None, out parsedDate)))
							{
								transferSurvey.SurveyDate = parsedDate;
							}
						}
						else
						{
							if (transferSurvey == null)
								transferSurvey = new TransferSurvey();

							Log.Info(uprn + "' - Survey date has not been set.  Uploading with default");

							// When the date is missing from both sources, the date sent is 1
							// January 1753.
							transferSurvey.SurveyDate = new DateTime(1753, 1, 1);
						}
					}
				}

				// transferSurvey stays null when the attribute query returns null; then nothing is
				// sent and false is returned.
				if (transferSurvey != null)
				{
					// This catches dates left unset by a failed parse. For example, a stored
					// "2021-03-05" leaves SurveyDate null, so 1 January 1753 is sent in its place.
					if (!transferSurvey.SurveyDate.HasValue || transferSurvey.SurveyDate.Value <= DateTime.MinValue)
					{
						Log.Info(uprn + "' - Survey date has not been set.  Uploading with default");

						transferSurvey.SurveyDate = new DateTime(1753, 1, 1);
					}

					// SoftwareVersion is set only when a global IServiceUtility instance is
					// registered, and otherwise keeps its default.
					IServiceUtility serviceUtility = DependencyService.Get<IServiceUtility>(DependencyFetchTarget.GlobalInstance);

					if (serviceUtility != null)
						transferSurvey.SoftwareVersion = serviceUtility.AppVersion();

				    transferSurvey.UPRN = uprn;

					// The PUT result becomes the return value; a false result is logged here but
					// not thrown.
					success = await restService.Put<TransferSurvey>(GetServiceUrlForAddress("survey", uprn), transferSurvey);

					if (!success)
					{
						Log.Info("Survey State could not be uploaded for UPRN " + uprn);
					}
				}

				return success;
			}
			catch (SyncException) 
			{ 
				// A SyncException is passed up unchanged, so its message is not replaced by the
				// generic one below.
				throw;	// Rethrow known exceptions
			} 
			catch (Exception ex)
			{
				Log.Error("Error uploading start of survey sync.  Assuming error is due to missing surveyor name/survey date.", ex);
				// Any other exception, whether from the lookups, the database or the service call,
				// is wrapped in a SyncException that keeps the original as its inner exception.
				throw new SyncException("Could not begin survey upload.  Please ensure Surveyor Name and Survey Date have been set.", ex);
			}
			
		}

		/// <summary>
		/// Tells the server how the upload of the survey ended (Success, Partial or Failed). A
		/// failure to send it is only logged, since the survey data itself has gone already.
		/// </summary>
		private async Task UpdateSurveyState(string uprn, UploadState state)
		{
			try
			{
				RestService restService = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);
				// Only the UPRN and the state name, such as "Partial", are sent, to the "state"
				// address under the survey.
				TransferSurvey transferSurvey = new TransferSurvey() { UPRN = uprn, StateName = state.ToString() };

				if (!await restService.Put<TransferSurvey>(GetServiceUrlForAddress("survey", uprn, "state"), transferSurvey))
				{
					Log.Info("Survey State could not be uploaded for UPRN " + uprn);
				}
			}
			catch (Exception ex)
			{
				// Unlike in StartSurvey, every exception here, SyncException included, is only
				// logged, and the task completes normally.
				Log.Error("Error uploading the survey state.", ex);
			}
		}

		/* WHQS */
		private async Task<bool> UploadWHQS(Core.Address address)
		{
			try
			{
				var whqsDatabase = LifespanDatabaseAccess<EntityWhqs>.Create();
				// Pending rows are those never downloaded or carrying a ModifiedOn. With none,
				// nothing is posted and true is returned, the same as for a successful upload.
				var whqsDatabaseQuery = whqsDatabase.Find(f => f.PropertyId == address.Id && (f.DownloadedOn == null || f.ModifiedOn != null));

				if (whqsDatabaseQuery == null || whqsDatabaseQuery.Count < 1)
					return true;

				var surveyorName = PropertyAttribute.GetSurveyorName(address);

				var whqs = new WHQS(address);

				RestService restService = new RestService(this, User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

				// The body is the WHQS transfer object for the address, stamped with the surveyor
				// name read above.
				var success = await restService.Post(GetServiceUrlForAddress(MODULE_WHQS, address.UPRN), whqs.ToTransferObject(surveyorName));

				if (success)
				{
					// Clearing and saving happen only after a successful post, so a failed upload
					// changes nothing in the database and the same rows are found as pending next
					// time.
					whqs.ClearModified();
					whqs.SaveNoModify();
				}
				else
				{
					// A post that returns false is recorded in the sync history with the error
					// message taken from the service.
					SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, "Could not upload WHQS Assessment for UPRN '" + address.UPRN + "'. " + GetErrorFromService(restService).Message);
				}

                restService = null;
			    return success;
			}
			catch (RestServiceException restException)
			{
				// REST exceptions are logged and recorded in the history, with the server's error
				// message added when one is attached; any other exception propagates to the
				// caller.
				Log.Error("Upload of WHQS failed due to REST Exception.", restException);

				string surveyFailMessage = "Could not upload WHQS for UPRN '" + address.UPRN + "'. ";

				if (restException.HasError)
				{
					surveyFailMessage += restException.Error.Message;
				}

				SyncHistory.AddHistoryItem(HistoryItem.Type.Upload, surveyFailMessage);
			}

			// This line is reached only after a RestServiceException, so it reports failure.
			return false;
		}

	}
}
