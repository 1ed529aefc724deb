using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Process = System.Diagnostics.Process;
using ProcessStartInfo = System.Diagnostics.ProcessStartInfo;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using DralaVio.Access;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Droid.Services;
using DralaVio.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

// Forms is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DralaVio.Tests
{
	// The app started as the head starts it (Program.Start), in a data folder of its own that goes with the test.
	public sealed class AppHost : IDisposable
	{
		private static readonly string mRunFolder = Path.Combine(Path.GetTempPath(), "dralavio-tests-" + Environment.ProcessId);
		private readonly int mAlertsBefore;

		// No test writes into the user's own data folder, and none calls the app's fixed hosts: unless
		// DRALAVIO_API_URL is set, the server stand-in is started for the run on a free port and stopped at its end.
		[ModuleInitializer]
		internal static void UseRunFolder()
		{
			Environment.SetEnvironmentVariable("DRALAVIO_DATA", mRunFolder);
			if (Environment.GetEnvironmentVariable("DRALAVIO_API_URL") == null)
			{
				StartServer();
			}
		}

		// The stand-in built beside the tests: tests/DralaVio.Tests/bin/{Configuration}/net10.0 -> stubs/Server/bin/...
		private static void StartServer()
		{
			DirectoryInfo objBin = new DirectoryInfo(AppContext.BaseDirectory);
			string strRoot = objBin.Parent.Parent.Parent.Parent.Parent.FullName;
			string strServer = Path.Combine(strRoot, "stubs", "Server", "bin", objBin.Parent.Name, objBin.Name, "Server.dll");
			TcpListener objListener = new TcpListener(IPAddress.Loopback, 0);
			objListener.Start();
			int intPort = ((IPEndPoint)objListener.LocalEndpoint).Port;
			objListener.Stop();
			string strUrl = "http://127.0.0.1:" + intPort;
			Process objServer = Process.Start(new ProcessStartInfo("dotnet") { ArgumentList = { strServer, "--urls", strUrl }, RedirectStandardOutput = true });
			objServer.OutputDataReceived += (s, e) => { };
			objServer.BeginOutputReadLine();
			AppDomain.CurrentDomain.ProcessExit += (s, e) => objServer.Kill(true);
			using (HttpClient objClient = new HttpClient())
			{
				for (int intWait = 0; intWait < 300; intWait++)
				{
					try
					{
						objClient.GetAsync(strUrl).Wait();
						break;
					}
					catch (AggregateException)
					{
						Assert.False(objServer.HasExited, "The server stand-in did not start: " + strServer);
						System.Threading.Thread.Sleep(100);
					}
				}
			}
			Environment.SetEnvironmentVariable("DRALAVIO_API_URL", strUrl + "/api/uat");
		}

		public AppHost()
		{
			// The shared connection opens the database again once its file is gone.
			string strDatabase = new SQLiteAndroid().GetDatabasePath(DralaVioDatabase.DatabaseName);
			if (File.Exists(strDatabase))
			{
				File.Delete(strDatabase);
			}
			Folder = Path.Combine(mRunFolder, Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("DRALAVIO_DATA", Folder);
			Phone.Answers.Clear();
			mAlertsBefore = Phone.Alerts.Count;
			App = Head.Program.Start();
		}

		public string Folder { get; }

		public App App { get; private set; }

		public Page Page => App.MainPage;

		// Alerts, action sheets and prompts shown since the start, with the answer each got.
		public IReadOnlyList<Alert> Alerts => Phone.Alerts.Skip(mAlertsBefore).ToList();

		// The buttons (or the text for a prompt) the user presses next, in order.
		public void Answer(params string[] aAnswers)
		{
			foreach (string strAnswer in aAnswers)
			{
				Phone.Answers.Enqueue(strAnswer);
			}
		}

		// The app is left as the head leaves it (put to sleep, which saves its properties) and started again.
		public async Task Restart()
		{
			await App.SendSleepAsync();
			App = Head.Program.Start();
		}

		// Fills in the login page, sets "Keep me signed in" and taps Login; done once Login can be tapped again.
		public async Task SignIn(string strUsername, string strPassword, bool bKeepSignedIn = false)
		{
			Page objLoginPage = Page;
			Entry[] aEntries = Find<Entry>(objLoginPage).ToArray();
			aEntries.Single(e => !e.IsPassword).Text = strUsername;
			aEntries.Single(e => e.IsPassword).Text = strPassword;
			Find<Switch>(objLoginPage).Single().IsToggled = bKeepSignedIn;
			Button btnLogin = Find<Button>(objLoginPage).Single(b => b.Text == "Login");
			btnLogin.SendClicked();
			for (int intWait = 0; !btnLogin.IsEnabled && intWait < 600; intWait++)
			{
				await Task.Delay(50);
			}
			Assert.True(btnLogin.IsEnabled, "Login did not finish");
		}

		// Taps the module button of that name on the main screen's detail, after selecting the property, where
		// one is given, in the main screen's list (reloaded, as when the main screen comes back into view); the
		// module's page is returned once it is pushed.
		public async Task<Page> OpenModule(string strModule, string strUPRN = null)
		{
			NavigationPage objNavigation = (NavigationPage)Page;
			MainPage objMain = (MainPage)objNavigation.CurrentPage;
			if (strUPRN != null)
			{
				General.AddressListRefresh = true;
				((IPageController)objMain.Master).SendDisappearing();
				((IPageController)objMain.Master).SendAppearing();
				ListView lvAddresses = Find<ListView>(objMain.Master).Single();
				lvAddresses.SelectedItem = ((IEnumerable)lvAddresses.ItemsSource).Cast<Address>().Single(a => a.UPRN == strUPRN);
			}
			Find<Button>(objMain.Detail).Single(b => b.Text == strModule).SendClicked();
			await Until(() => objNavigation.CurrentPage != objMain);
			return objNavigation.CurrentPage;
		}

		// Waits for what the app does in the background; the test fails if it is not done within 30 seconds.
		public static async Task Until(Func<bool> fnDone)
		{
			for (int intWait = 0; !fnDone() && intWait < 600; intWait++)
			{
				await Task.Delay(50);
			}
			Assert.True(fnDone(), "Timed out");
		}

		// The views and pages of the kind asked for, under an element (a page's content, a navigation
		// stack, a master and its detail).
		public static IEnumerable<T> Find<T>(Element objElement) where T : Element
		{
			if (objElement is T objFound)
			{
				yield return objFound;
			}
			foreach (Element objChild in ((IElementController)objElement).LogicalChildren)
			{
				foreach (T objInner in Find<T>(objChild))
				{
					yield return objInner;
				}
			}
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("DRALAVIO_DATA", mRunFolder);
			Directory.Delete(Folder, true);
			// An answer no user could press is refused by the alert, even where the app caught its throw.
			Alert objRefused = Alerts.FirstOrDefault(a => a.Kind != "Prompt" && a.Answer != null && !a.Buttons.Contains(a.Answer));
			Assert.True(objRefused == null, $"No button \"{objRefused?.Answer}\" on \"{objRefused?.Title}\"");
		}
	}
}
