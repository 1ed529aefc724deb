using System;
using System.Globalization;
using System.Threading.Tasks;
using DralaVio.Common;
using DralaVio.Droid.Dependencies;
using DralaVio.Droid.Services;
using DralaVio.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace DralaVio.Head
{
	// The host's part of the start: on a phone Android's MainActivity does this.
	public static class Program
	{
		public static void Main(string[] args)
		{
			App objApp = Start();
			Task.WaitAny(Task.Run(() => Console.In.ReadToEnd()), Phone.Activity.Finished);
			// Stdin closed or the activity finished: the user leaves the app, which Android puts to sleep,
			// saving its properties.
			objApp.SendSleepAsync().Wait();
		}

		// What MainActivity does on a phone: Popup and Forms set up, then the app loaded and started. The
		// platform services are registered here, as the app names no [assembly: Dependency].
		public static App Start()
		{
			// The phone's language and region: a phone in the UK.
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("en-GB");
			CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentUICulture = new CultureInfo("en-GB");
			Rg.Plugins.Popup.Popup.Init();
			global::Xamarin.Forms.Forms.Init();

			DependencyService.Register<Core.Dependency.IServiceUtility, ServiceUtility>();
			DependencyService.Register<Core.Dependency.ILogger, Logger>();
			DependencyService.Register<Core.Dependency.IImageMeta, ImageMeta>();
			DependencyService.Register<Core.Dependency.IFileSystem, FileSystem>();
			DependencyService.Register<Access.ISQLite, SQLiteAndroid>();
			DependencyService.Register<ISound, Sound>();
			DependencyService.Register<IResizeImage, ResizeImage>();
			DependencyService.Register<IOpenFile, OpenFile>();
			DependencyService.Register<IDeviceOrientation, DeviceOrientation>();
			DependencyService.Register<INotify, Notify>();
			DependencyService.Register<ICloseApp, CloseApp>();
			DependencyService.Register<IClipboard, Clipboard>();
			DependencyService.Register<ISpeechToText, SpeechToText>();
			DependencyService.Register<ITextToSpeech, TextToSpeech>();

			App objApp = new App();
			Phone.LoadApplication(objApp);
			return objApp;
		}
	}
}
