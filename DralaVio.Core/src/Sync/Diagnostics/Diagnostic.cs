/*
 * Uploads the local database file and each log file to the diagnostic REST endpoint, and downloads
 * a database copy into the documents folder under RestoreFileName. Every transfer builds a
 * RestService and a tokenised URL from the logged-in user, so a user must be logged in first.
 * Transfer errors are logged and turned into a false result.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.IO;
using DralaVio.Access.Net;
using Xamarin.Forms;
using DralaVio.Core.Dependency;
using DralaVio.Access;

namespace DralaVio.Core.Sync.Diagnostics
{
	public class Diagnostic
	{
		public const string RestoreFileName = "RestoreToLifespan.bak";

		public async Task<bool> Send()
		{
			bool isSendSuccessful = false;
			try
			{
				isSendSuccessful = await SendDatabase();
				// The non-short-circuit & makes the logs upload even when the database upload
				// returned false.
				isSendSuccessful = isSendSuccessful & await SendLogs();
			}
			catch (Exception e)
			{
				// An exception from either step, including a failed service lookup, makes the
				// whole send false.
				Log.Error("Diagnostics send error.", e);
				isSendSuccessful = false;
			}
			return isSendSuccessful;
		}

		public bool EnableLogging()
		{
			return Log.Enable();
		}

		public bool DisableLogging()
		{
			return Log.Disable();
		}

		#region helper methods
		private async Task<bool> SendDatabase()
		{
			string databaseFilePath = DependencyService.Get<ISQLite>().GetDatabasePath("dralavio.db");
			return await SendFile(databaseFilePath, "Database");
		}

		private async Task<bool> SendLogs()
		{
			// The result of each SendFile below is not checked, so this returns true unless an
			// exception escapes.
			List<string> logFileNames = Log.LogFileNames();
			if (logFileNames.Count > 0)
			{
				foreach (string file in logFileNames)
				{
					await SendFile(file, "Log");
				}
			}
			return true;
		}

		public async Task<bool> FetchDatabase()
		{
			IFileSystem fileSystem = DependencyService.Get<IFileSystem>();
			string tempPathName = System.IO.Path.Combine(fileSystem.FolderPathDocuments, RestoreFileName);
			return await FetchFile(tempPathName, "Database");
		}

		private async Task<bool> SendFile(string path, string type)
		{
			IServiceUtility utility = DependencyService.Get<IServiceUtility>();
			IFileSystem fileSystem = DependencyService.Get<IFileSystem>();

			RestService service = new RestService(User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

			bool result = true;
			// A missing file counts as success, so a device without logs or a database still
			// reports true.
			if (!fileSystem.FileExists(path))
			{
				// Nothing to do
				return true;
			}

			try
			{
				using (Stream fileStream = utility.OpenFileReadOnly(path))
				{
					result = await service.PutFile(GetServiceUrl("diagnostic", type), fileStream);
				}
			}
			catch (Exception e)
			{
				Log.Error("Diagnostics error.", e);
				result = false;
			}
			return result;
		}

		private async Task<bool> FetchFile(string path, string type)
		{
			IServiceUtility utility = DependencyService.Get<IServiceUtility>();
			IFileSystem fileSystem = DependencyService.Get<IFileSystem>();

			RestService service = new RestService(User.LoggedInUser.Username, User.LoggedInUser.PasswordHash);

			bool result = true;

			try
			{
				// The input is the lowercased username, an underscore and today's local date as
				// yyyyMMdd, so the hash changes each day.
				string timeTravelerHash = string.Format("{0}_{1:yyyyMMdd}", User.LoggedInUser.Username.ToLowerInvariant(), DateTime.Today);
				timeTravelerHash = utility.HashSHA(timeTravelerHash);

				// The old copy is deleted first so the download writes into a new empty file.
				if (utility.DoesFileExist(path))
				{
					utility.DeleteFile(path);
				}
				using (Stream fileStream = utility.CreateFile(path))
				{
					// Appending with & relies on GetServiceUrl having already opened the query
					// string with ?t=.
					result = await service.GetFile(GetServiceUrl("diagnostic", type) + "&hash=" + timeTravelerHash, fileStream);
				}
			}
			catch (Exception e)
			{
				Log.Error("Diagnostics error.", e);
				result = false;
			}
			return result;
		}

		protected String GetServiceUrl(String api, String id)
		{
			String token = RestService.CreateToken(Config.Active.ApiKey, User.LoggedInUser.Username, string.Empty);
			// A blank id leaves out the id segment. For example, ("diagnostic", "Log") gives the
			// api base, version, diagnostic, the encoded Log and then ?t= with the token.
			if (String.IsNullOrWhiteSpace(id))
				return RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, api, "?t=" + token);
			else
				return RestService.Url(Config.Active.UrlApi, Config.Active.UrlApiVersion, api, RestService.Encode(id), "?t=" + token);
		}
		#endregion helper methods
	}
}
