// Stand-in for the phone's Xamarin.Forms platform (Xamarin.Forms.Platform.Android): Forms.Init sets up
// what the platform supplies (platform services, device info, system resources, the property store),
// LoadApplication puts the app on the "screen" and starts it, and alerts, action sheets and prompts
// are answered from a queue a test fills and recorded for it to read.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
	public static class Forms
	{
		// The activity Forms was started in, as Forms.Init(activity) keeps it on the phone.
		public static global::Android.Content.Context Context => Phone.Activity;

		public static bool IsInitialized { get; private set; }

		public static void Init()
		{
			if (IsInitialized)
			{
				return;
			}
			Device.PlatformServices = new PlatformServices();
			Device.Info = new PhoneDeviceInfo();
			DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
			DependencyService.Register<IDeserializer, Deserializer>();
			MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Forms), Page.AlertSignalName, (page, args) =>
				args.SetResult(Phone.Answer("Alert", args.Title, args.Message, new[] { args.Accept, args.Cancel }, args.Cancel) == args.Accept && args.Accept != null));
			MessagingCenter.Subscribe<Page, ActionSheetArguments>(typeof(Forms), Page.ActionSheetSignalName, (page, args) =>
				args.SetResult(Phone.Answer("ActionSheet", args.Title, null, new[] { args.Destruction }.Concat(args.Buttons).Concat(new[] { args.Cancel }).ToArray(), args.Cancel)));
			MessagingCenter.Subscribe<Page, PromptArguments>(typeof(Forms), Page.PromptSignalName, (page, args) =>
				args.SetResult(Phone.Answer("Prompt", args.Title, args.Message, new[] { args.Accept, args.Cancel }, null)));
			IsInitialized = true;
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class Alert
	{
		public string Kind { get; set; }
		public string Title { get; set; }
		public string Message { get; set; }
		public string[] Buttons { get; set; }
		public string Answer { get; set; }
	}

	public static class Phone
	{
		private static readonly List<Alert> mAlerts = new List<Alert>();
		private static readonly List<Uri> mOpenedUris = new List<Uri>();

		// The app's activity: a new one each start, as LoadApplication runs in a new MainActivity.
		public static global::Android.App.Activity Activity { get; private set; }

		// The one folder the app's files live in: DRALAVIO_DATA, or .dralavio in the user's home.
		public static string DataFolder => System.Environment.GetEnvironmentVariable("DRALAVIO_DATA") ?? Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), ".dralavio");

		// What the user answers next, one entry an alert: the button text pressed (the text typed for
		// a prompt; null backs out). With none queued the user backs out: Cancel. An answer that is
		// not one of the buttons shown could not be pressed: the alert refuses it and throws.
		public static ConcurrentQueue<string> Answers { get; } = new ConcurrentQueue<string>();

		public static IReadOnlyList<Alert> Alerts
		{
			get { lock (mAlerts) return mAlerts.ToList(); }
		}

		public static IReadOnlyList<Uri> OpenedUris
		{
			get { lock (mOpenedUris) return mOpenedUris.ToList(); }
		}

		internal static string Answer(string strKind, string strTitle, string strMessage, string[] aButtons, string strDefault)
		{
			Alert objAlert = new Alert { Kind = strKind, Title = strTitle, Message = strMessage, Buttons = aButtons.Where(b => b != null).ToArray() };
			objAlert.Answer = Answers.TryDequeue(out string strAnswer) ? strAnswer : strDefault;
			lock (mAlerts) mAlerts.Add(objAlert);
			if (strKind != "Prompt" && objAlert.Answer != null && !objAlert.Buttons.Contains(objAlert.Answer))
			{
				throw new InvalidOperationException($"No button \"{objAlert.Answer}\" on the {strKind} \"{strTitle}\": it shows \"{string.Join("\", \"", objAlert.Buttons)}\".");
			}
			return objAlert.Answer;
		}

		internal static void OpenUri(Uri uri)
		{
			lock (mOpenedUris) mOpenedUris.Add(uri);
		}

		// What the activity's LoadApplication and OnStart do: every page of the app that comes on
		// screen gets a platform, then the app is started; the page on screen appears, as pushed,
		// popped, main and detail pages come and go.
		public static void LoadApplication(Application application)
		{
			Activity = new global::Android.App.Activity();
			// The app's private files folder (the Personal folder on the phone) lies in the data folder.
			System.Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Directory.CreateDirectory(Path.Combine(DataFolder, "files")).FullName);
			application.DescendantAdded += (sender, e) =>
			{
				EnablePlatform(e.Element);
				// A main page's detail page replaced while it is on screen goes off and the new one comes on.
				if (e.Element is MasterDetailPage objMain)
				{
					objMain.PropertyChanging += (s, a) =>
					{
						if (a.PropertyName == nameof(MasterDetailPage.Detail) && IsShown(objMain))
						{
							ShowPage(objMain.Detail, null);
						}
					};
					objMain.PropertyChanged += (s, a) =>
					{
						if (a.PropertyName == nameof(MasterDetailPage.Detail) && IsShown(objMain))
						{
							ShowPage(null, objMain.Detail);
						}
					};
					// Its master and detail go off the screen with it, also once it has left the app (popped).
					objMain.Disappearing += (s, a) =>
					{
						ShowPage(objMain.Master, null);
						ShowPage(objMain.Detail, null);
					};
				}
				// A tabbed page's tab left while it is on screen goes off and the tab chosen comes on.
				if (e.Element is TabbedPage objTabs)
				{
					objTabs.PropertyChanging += (s, a) =>
					{
						if (a.PropertyName == nameof(TabbedPage.CurrentPage) && IsShown(objTabs))
						{
							ShowPage(objTabs.CurrentPage, null);
						}
					};
					objTabs.PropertyChanged += (s, a) =>
					{
						if (a.PropertyName == nameof(TabbedPage.CurrentPage) && IsShown(objTabs))
						{
							ShowPage(null, objTabs.CurrentPage);
						}
					};
				}
			};
			application.PropertyChanging += (sender, e) =>
			{
				if (e.PropertyName == nameof(Application.MainPage))
				{
					ShowPage(application.MainPage, null);
				}
			};
			application.PropertyChanged += (sender, e) =>
			{
				if (e.PropertyName == nameof(Application.MainPage))
				{
					EnablePlatform(application.MainPage);
					ShowPage(null, application.MainPage);
					if (application.MainPage is NavigationPage objNavigation)
					{
						objNavigation.Pushed += (s, a) => ShowPage(objNavigation.Navigation.NavigationStack[objNavigation.Navigation.NavigationStack.Count - 2], a.Page);
						objNavigation.Popped += (s, a) => ShowPage(a.Page, objNavigation.CurrentPage);
					}
				}
			};
			// A main page's master and detail come on and go off the screen with it.
			application.PageAppearing += (sender, page) =>
			{
				if (page is MasterDetailPage objMain)
				{
					ShowPage(null, objMain.Master);
					ShowPage(null, objMain.Detail);
				}
			};
			application.PageDisappearing += (sender, page) =>
			{
				if (page is MasterDetailPage objMain)
				{
					ShowPage(objMain.Master, null);
					ShowPage(objMain.Detail, null);
				}
			};
			EnablePlatform(application.MainPage);
			application.SendStart();
			ShowPage(null, application.MainPage);
		}

		// What the page renderers do as their views go off and come on the screen: the page hidden
		// disappears, the page shown appears.
		private static void ShowPage(Page objHidden, Page objShown)
		{
			if (objHidden != null)
			{
				((IPageController)objHidden).SendDisappearing();
			}
			if (objShown != null)
			{
				((IPageController)objShown).SendAppearing();
			}
		}

		// Whether the page is on screen: the main page, or, within a page on screen, the page on top of
		// it, its current tab, or its master or detail.
		private static bool IsShown(Page objPage)
		{
			if (Application.Current.MainPage == objPage)
			{
				return true;
			}
			switch (objPage.Parent)
			{
				case IPageContainer<Page> objContainer:
					return objContainer.CurrentPage == objPage && IsShown((Page)objContainer);
				case MasterDetailPage objMain:
					return IsShown(objMain);
				default:
					return false;
			}
		}

		private static void EnablePlatform(Element element)
		{
			if (element is VisualElement objVisualElement)
			{
				objVisualElement.IsPlatformEnabled = true;
				foreach (Element objChild in ((IElementController)element).LogicalChildren)
				{
					EnablePlatform(objChild);
				}
			}
		}
	}

	internal class PlatformServices : IPlatformServices
	{
		public bool IsInvokeRequired => false;

		public string RuntimePlatform => Device.Android;

		public OSAppTheme RequestedTheme => OSAppTheme.Light;

		[ThreadStatic]
		private static Queue<Action> mPosted;

		// No UI thread of its own: what is sent to the main thread runs at once on the thread sending
		// it, but what is sent while such work runs waits until that work is done, as on the phone's
		// main thread (so Forms lays out once the changes it gathers are all made).
		public void BeginInvokeOnMainThread(Action action)
		{
			if (mPosted != null)
			{
				mPosted.Enqueue(action);
				return;
			}
			mPosted = new Queue<Action>(new[] { action });
			try
			{
				while (mPosted.Count > 0)
				{
					mPosted.Dequeue()();
				}
			}
			finally
			{
				mPosted = null;
			}
		}

		public Ticker CreateTicker()
		{
			return new PhoneTicker();
		}

		public Assembly[] GetAssemblies()
		{
			return AppDomain.CurrentDomain.GetAssemblies();
		}

		public string GetHash(string input)
		{
			return GetMD5Hash(input);
		}

		public string GetMD5Hash(string input)
		{
			using (MD5 objMD5 = MD5.Create())
			{
				return string.Concat(objMD5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
			}
		}

		// The sizes Android gives the named sizes, in device-independent units.
		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size)
			{
				case NamedSize.Micro: return 10;
				case NamedSize.Small: return 14;
				case NamedSize.Medium: return 17;
				case NamedSize.Large: return 22;
				case NamedSize.Body: return 16;
				case NamedSize.Caption: return 12;
				case NamedSize.Header: return 96;
				case NamedSize.Title: return 24;
				case NamedSize.Subtitle: return 16;
				default: return 14;
			}
		}

		public Color GetNamedColor(string name)
		{
			return Color.Default;
		}

		public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
		{
			return new HttpClient().GetStreamAsync(uri);
		}

		public IIsolatedStorageFile GetUserStoreForApplication()
		{
			throw new NotSupportedException();
		}

		// No browser here: the address is recorded for a test to read.
		public void OpenUriAction(Uri uri)
		{
			Phone.OpenUri(uri);
		}

		public void StartTimer(TimeSpan interval, Func<bool> callback)
		{
			Task.Run(async () =>
			{
				do
				{
					await Task.Delay(interval);
				}
				while (callback());
			});
		}

		public void QuitApplication()
		{
		}

		// No native views to measure: a view asks for no room of its own.
		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
		{
			return new SizeRequest(new Size(0, 0));
		}
	}

	// Animations are not shown: with no system timer they finish at once.
	internal class PhoneTicker : Ticker
	{
		public override bool SystemEnabled => false;

		protected override void EnableTimer()
		{
		}

		protected override void DisableTimer()
		{
		}
	}

	// A 1280 x 800 tablet screen at density 1.
	internal class PhoneDeviceInfo : DeviceInfo
	{
		public override Size PixelScreenSize => new Size(1280, 800);

		public override Size ScaledScreenSize => PixelScreenSize;

		public override double ScalingFactor => 1;
	}

	internal class SystemResourcesProvider : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources()
		{
			ResourceDictionary objResources = new ResourceDictionary();
			objResources[Device.Styles.SubtitleStyleKey] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = 16.0 } } };
			return objResources;
		}
	}

	// Application.Current.Properties kept in a file under the data folder, as the phone keeps them in
	// the app's own storage, so they last from one start to the next.
	internal class Deserializer : IDeserializer
	{
		private static readonly object mLock = new object();

		private static string PropertyStore => Path.Combine(Phone.DataFolder, "PropertyStore.forms");

		public Task<IDictionary<string, object>> DeserializePropertiesAsync()
		{
			lock (mLock)
			{
				if (!File.Exists(PropertyStore))
				{
					return Task.FromResult<IDictionary<string, object>>(null);
				}
				using (FileStream objStream = File.OpenRead(PropertyStore))
				using (XmlDictionaryReader objReader = XmlDictionaryReader.CreateBinaryReader(objStream, XmlDictionaryReaderQuotas.Max))
				{
					return Task.FromResult((IDictionary<string, object>)new DataContractSerializer(typeof(Dictionary<string, object>)).ReadObject(objReader));
				}
			}
		}

		public Task SerializePropertiesAsync(IDictionary<string, object> properties)
		{
			lock (mLock)
			{
				Directory.CreateDirectory(Phone.DataFolder);
				string strTemp = PropertyStore + ".tmp";
				using (FileStream objStream = File.Create(strTemp))
				using (XmlDictionaryWriter objWriter = XmlDictionaryWriter.CreateBinaryWriter(objStream))
				{
					new DataContractSerializer(typeof(Dictionary<string, object>)).WriteObject(objWriter, new Dictionary<string, object>(properties));
				}
				File.Move(strTemp, PropertyStore, true);
			}
			return Task.CompletedTask;
		}
	}
}
