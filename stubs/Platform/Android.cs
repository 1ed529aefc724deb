// Stand-in for the Android API members (Mono.Android) that the platform services in
// DralaVio.Droid/src/Shared, Droid/Services/SQLiteAndroid.cs and Droid/Dependencies/Sound.cs call.
// The app's storage, its databases and the external storage are folders under the one data folder
// (Phone.DataFolder); the assets that ship with the app are read from the Assets folder beside the
// program. Bitmaps and their EXIF orientation are handed on to SkiaSharp. There is no EXIF writer
// here, so tags set on an ExifInterface are not written back to the file, and no audio output. The
// app's one activity records its finishing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using SkiaSharp;
using Xamarin.Forms.Platform.Android;

namespace Android.App
{
	public static class Application
	{
		public static Android.Content.Context Context { get; } = new Android.Content.Context();
	}

	// The app's activity (MainActivity on the phone), the Forms context. Finishing it takes the app
	// off the screen; the head waits for that.
	public class Activity : Android.Content.Context
	{
		private readonly TaskCompletionSource<bool> mFinished = new TaskCompletionSource<bool>();

		public bool IsFinishing => mFinished.Task.IsCompleted;

		public Task Finished => mFinished.Task;

		public void Finish()
		{
			mFinished.TrySetResult(true);
		}

		// The activity and those below it in the app's task finish: here it is the only one.
		public void FinishAffinity()
		{
			Finish();
		}
	}
}

namespace Android.Content
{
	public class Context
	{
		public string PackageName => "dralavio.droid";

		public Android.Content.PM.PackageManager PackageManager { get; } = new Android.Content.PM.PackageManager();

		public Android.Content.Res.AssetManager Assets { get; } = new Android.Content.Res.AssetManager();

		public Java.IO.File GetDatabasePath(string name)
		{
			return new Java.IO.File(Path.Combine(Phone.DataFolder, "databases", name));
		}

		// No other app is installed here, so an explicit intent finds no activity.
		public void StartActivity(Intent intent)
		{
			throw new InvalidOperationException($"Unable to find explicit activity class {{{intent.Component?.PackageName}/{intent.Component?.ClassName}}}; have you declared this activity in your AndroidManifest.xml?");
		}
	}

	public class ComponentName
	{
		public ComponentName(string pkg, string cls)
		{
			PackageName = pkg;
			ClassName = cls;
		}

		public string PackageName { get; }
		public string ClassName { get; }
	}

	public class Intent
	{
		public Intent(string action)
		{
			Action = action;
		}

		public string Action { get; }
		public ComponentName Component { get; private set; }
		public Dictionary<string, object> Extras { get; } = new Dictionary<string, object>();

		public Intent PutExtra(string name, int value)
		{
			Extras[name] = value;
			return this;
		}

		public Intent PutExtra(string name, string value)
		{
			Extras[name] = value;
			return this;
		}

		public Intent SetComponent(ComponentName component)
		{
			Component = component;
			return this;
		}
	}
}

namespace Android.Content.PM
{
	public class PackageInfo
	{
		public string VersionName { get; set; }
	}

	public class PackageManager
	{
		public PackageInfo GetPackageInfo(string packageName, int flags)
		{
			return new PackageInfo { VersionName = "1.0" };
		}
	}
}

namespace Android.Content.Res
{
	public class AssetManager
	{
		public Stream Open(string fileName)
		{
			return File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", fileName));
		}
	}
}

namespace Android.OS
{
	public enum BuildVersionCodes
	{
		FroyoMr1 = 8,
		Gingerbread = 9,
		Honeycomb = 11,
		Q = 29
	}

	public static class Build
	{
		public static string Serial => "DRALAVIO0001";
		public static string Model => "Headless Tablet";
		public static string Manufacturer => "DralaVio";

		public static class VERSION
		{
			public static string Release => "10";
			public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
		}
	}

	public static class Environment
	{
		public static Java.IO.File ExternalStorageDirectory
		{
			get
			{
				string strPath = Path.Combine(Phone.DataFolder, "storage");
				Directory.CreateDirectory(strPath);
				return new Java.IO.File(strPath);
			}
		}
	}
}

namespace Android.Graphics
{
	public class Matrix
	{
		internal SKMatrix Value = SKMatrix.Identity;

		public void SetScale(float sx, float sy)
		{
			Value = SKMatrix.CreateScale(sx, sy);
		}

		public bool PostRotate(float degrees)
		{
			Value = Value.PostConcat(SKMatrix.CreateRotationDegrees(degrees));
			return true;
		}
	}

	public class Bitmap
	{
		public enum CompressFormat
		{
			Jpeg
		}

		internal Bitmap(SKBitmap bitmap)
		{
			Value = bitmap;
		}

		internal SKBitmap Value { get; }

		// The part (x, y, width, height) of the source drawn through the matrix, moved so the result
		// starts at 0, 0, as Android does.
		public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
		{
			SKRect objBounds = m.Value.MapRect(new SKRect(0, 0, width, height));
			SKBitmap objBitmap = new SKBitmap((int)Math.Round(objBounds.Width), (int)Math.Round(objBounds.Height));
			using (SKCanvas objCanvas = new SKCanvas(objBitmap))
			using (SKPaint objPaint = new SKPaint { FilterQuality = filter ? SKFilterQuality.Medium : SKFilterQuality.None })
			{
				objCanvas.Translate(-objBounds.Left, -objBounds.Top);
				objCanvas.Concat(ref m.Value);
				objCanvas.DrawBitmap(source.Value, new SKRect(x, y, x + width, y + height), new SKRect(0, 0, width, height), objPaint);
			}
			return new Bitmap(objBitmap);
		}

		public void Recycle()
		{
			Value.Dispose();
		}

		public Task<bool> CompressAsync(CompressFormat format, int quality, Stream stream)
		{
			using (SKData objData = Value.Encode(SKEncodedImageFormat.Jpeg, quality))
			{
				objData.SaveTo(stream);
			}
			return Task.FromResult(true);
		}
	}

	public static class BitmapFactory
	{
		public class Options
		{
			public bool InJustDecodeBounds { get; set; }
			public int OutWidth { get; set; }
			public int OutHeight { get; set; }
		}

		public static Bitmap DecodeFile(string pathName)
		{
			SKBitmap objBitmap = SKBitmap.Decode(pathName);
			return objBitmap == null ? null : new Bitmap(objBitmap);
		}

		// With InJustDecodeBounds only the size is read (-1 when the file is no image).
		public static Bitmap DecodeFile(string pathName, Options opts)
		{
			if (!opts.InJustDecodeBounds)
			{
				return DecodeFile(pathName);
			}
			using (SKCodec objCodec = SKCodec.Create(pathName))
			{
				opts.OutWidth = objCodec?.Info.Width ?? -1;
				opts.OutHeight = objCodec?.Info.Height ?? -1;
			}
			return null;
		}
	}
}

namespace Android.Media
{
	// The EXIF orientation values.
	public enum Orientation
	{
		Normal = 1,
		Rotate180 = 3,
		Rotate90 = 6,
		Rotate270 = 8
	}

	public enum Stream
	{
		Music = 3
	}

	public class ExifInterface
	{
		public const string TagImageLength = "ImageLength";
		public const string TagImageWidth = "ImageWidth";
		public const string TagDatetime = "DateTime";
		public const string TagGpsLatitude = "GPSLatitude";
		public const string TagGpsLatitudeRef = "GPSLatitudeRef";
		public const string TagGpsLongitude = "GPSLongitude";
		public const string TagGpsLongitudeRef = "GPSLongitudeRef";
		public const string TagMake = "Make";
		public const string TagModel = "Model";
		public const string TagFlash = "Flash";
		public const string TagOrientation = "Orientation";
		public const string TagWhiteBalance = "WhiteBalance";
		public const string TagFocalLength = "FocalLength";
		public const string TagGpsDatestamp = "GPSDateStamp";
		public const string TagGpsProcessingMethod = "GPSProcessingMethod";
		public const string TagGpsTimestamp = "GPSTimeStamp";
		public const string TagGpsAltitude = "GPSAltitude";
		public const string TagGpsAltitudeRef = "GPSAltitudeRef";
		public const string TagExposureTime = "ExposureTime";

		private readonly Dictionary<string, string> mAttributes = new Dictionary<string, string>();

		// SkiaSharp reads the size and the orientation; other tags are not read.
		public ExifInterface(string filename)
		{
			using (SKCodec objCodec = SKCodec.Create(filename))
			{
				if (objCodec != null)
				{
					mAttributes[TagImageWidth] = objCodec.Info.Width.ToString();
					mAttributes[TagImageLength] = objCodec.Info.Height.ToString();
					mAttributes[TagOrientation] = ((int)objCodec.EncodedOrigin).ToString();
				}
			}
		}

		public string GetAttribute(string tag)
		{
			return mAttributes.TryGetValue(tag, out string strValue) ? strValue : null;
		}

		public int GetAttributeInt(string tag, int defaultValue)
		{
			return int.TryParse(GetAttribute(tag), out int intValue) ? intValue : defaultValue;
		}

		public void SetAttribute(string tag, string value)
		{
			mAttributes[tag] = value;
		}

		public void SaveAttributes()
		{
		}
	}

	// No audio output here: the player prepares and starts without sound, and so completes at once.
	public class MediaPlayer
	{
		public event EventHandler Completion;

		public void SetAudioStreamType(Stream streamtype)
		{
		}

		public void SetDataSource(string path)
		{
		}

		public void Prepare()
		{
		}

		public void Start()
		{
			Completion?.Invoke(this, EventArgs.Empty);
		}

		public void Release()
		{
		}
	}
}

namespace Java.IO
{
	public class File
	{
		public File(string pathname)
		{
			Path = pathname;
		}

		public string Path { get; }

		public string AbsolutePath => System.IO.Path.GetFullPath(Path);

		public bool SetReadable(bool readable)
		{
			return true;
		}
	}
}
