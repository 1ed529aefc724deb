using System;
using DralaVio.Common;
using DralaVio.Droid.Dependencies;
using DralaVio.Droid.Services;
using DralaVio.Shared;
using Xamarin.Forms;

namespace DralaVio.Head
{
	// The host's part of the start: on a phone Android's MainActivity does this.
	public static class Program
	{
		public static void Main(string[] args)
		{
			Start();
			Console.In.ReadToEnd();
		}

		// Popup and Forms set up, the platform services registered (the app names no [assembly: Dependency]).
		public static void Start()
		{
			Rg.Plugins.Popup.Popup.Init();
			global::Xamarin.Forms.Forms.Init();

			DependencyService.Register<Core.Dependency.IServiceUtility, ServiceUtility>();
			DependencyService.Register<Core.Dependency.ILogger, Logger>();
			DependencyService.Register<Access.Dependencies.ILogger, Logger>();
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
		}
	}
}
