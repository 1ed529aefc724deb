// Stand-in for Microsoft.AppCenter, .Analytics and .Crashes (crash and usage reporting): nothing is
// sent anywhere and no crash happened in the last session.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.AppCenter
{
	public static class AppCenter
	{
		/// <summary>
		/// Ignores the secret and services; App Center would start them so Analytics and Crashes
		/// report. Nothing is sent here.
		/// </summary>
		public static void Start(string appSecret, params Type[] services)
		{
		}
	}
}

namespace Microsoft.AppCenter.Analytics
{
	public class Analytics
	{
	}
}

namespace Microsoft.AppCenter.Crashes
{
	public class ErrorReport
	{
		public DateTimeOffset AppErrorTime { get; set; }
		public Exception Exception { get; set; }
	}

	public class FailedToSendErrorReportEventArgs : EventArgs
	{
		public ErrorReport Report { get; set; }
	}

	public delegate void FailedToSendErrorReportEventHandler(object sender, FailedToSendErrorReportEventArgs e);

	public class Crashes
	{
		public static event FailedToSendErrorReportEventHandler FailedToSendErrorReport;

		public static Task<bool> HasCrashedInLastSessionAsync()
		{
			return Task.FromResult(false);
		}

		public static Task<ErrorReport> GetLastSessionCrashReportAsync()
		{
			return Task.FromResult<ErrorReport>(null);
		}

		public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
		{
		}
	}
}
