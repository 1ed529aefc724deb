// Stand-in for Xam.Plugin.Media (camera and photo gallery): each photo taken or picked is a new real
// JPEG file, drawn and written with SkiaSharp; null means the user cancelled. There is no camera
// for video here, so video is reported as not supported.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using SkiaSharp;

namespace Plugin.Media
{
	public static class CrossMedia
	{
		public static IMedia Current { get; } = new MediaImplementation();
	}

	public class MediaImplementation : IMedia
	{
		private static int mPhotoCount;

		// While set, the camera and the gallery are backed out of, as a user cancelling does.
		public bool Cancel { get; set; }

		public bool IsCameraAvailable => true;
		public bool IsTakePhotoSupported => true;
		public bool IsPickPhotoSupported => true;
		public bool IsTakeVideoSupported => false;
		public bool IsPickVideoSupported => false;

		public Task<bool> Initialize()
		{
			return Task.FromResult(true);
		}

		/// <summary>
		/// Opens no camera and ignores DefaultCamera, SaveToAlbum and AllowCropping, which the
		/// plugin honours; Custom at 50 percent gives an 800 x 600 file.
		/// </summary>
		public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
		{
			int intPercent = (options.PhotoSize == PhotoSize.Custom && options.CustomPhotoSize > 0) ? options.CustomPhotoSize : 100;
			return Task.FromResult(Cancel ? null : NewPhoto("IMG", options.Directory, intPercent, options.CompressionQuality));
		}

		public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null, CancellationToken token = default(CancellationToken))
		{
			// Shows no gallery, ignores PhotoSize and the token, and makes a new picture; the
			// plugin returns the image the user chooses, resized by PhotoSize.
			return Task.FromResult(Cancel ? null : NewPhoto("PICK", "Gallery", 100, options?.CompressionQuality ?? 100));
		}

		public Task<MediaFile> TakeVideoAsync(StoreVideoOptions options)
		{
			return Task.FromResult<MediaFile>(null);
		}

		public Task<MediaFile> PickVideoAsync()
		{
			return Task.FromResult<MediaFile>(null);
		}

		// Writes a 1600 x 1200 picture (scaled by the percentage asked) under the data folder's
		// Pictures folder, as the camera app stores a photo in the app's own pictures folder.
		private static MediaFile NewPhoto(string strPrefix, string strDirectory, int intPercent, int intQuality)
		{
			string strFolder = Path.Combine(Environment.GetEnvironmentVariable("DRALAVIO_DATA") ?? Path.GetTempPath(), "Pictures", strDirectory ?? "");
			Directory.CreateDirectory(strFolder);
			int intNumber = Interlocked.Increment(ref mPhotoCount);
			string strPath = Path.Combine(strFolder, $"{strPrefix}_{DateTime.Now:yyyyMMdd_HHmmss}_{intNumber}.jpg");

			using (SKBitmap objBitmap = new SKBitmap(Math.Max(1, 1600 * intPercent / 100), Math.Max(1, 1200 * intPercent / 100)))
			using (SKCanvas objCanvas = new SKCanvas(objBitmap))
			using (SKPaint objPaint = new SKPaint { Color = SKColors.White, TextSize = objBitmap.Height / 8f, IsAntialias = true })
			{
				objCanvas.Clear(new SKColor((byte)(intNumber * 53), (byte)(intNumber * 97), (byte)(intNumber * 151)));
				objCanvas.DrawText($"{strPrefix} {intNumber}", objBitmap.Width / 10f, objBitmap.Height / 2f, objPaint);
				using (SKData objData = objBitmap.Encode(SKEncodedImageFormat.Jpeg, intQuality > 0 ? intQuality : 100))
				using (FileStream objStream = File.Create(strPath))
				{
					objData.SaveTo(objStream);
				}
			}

			return new MediaFile(strPath, () => File.OpenRead(strPath));
		}
	}
}

namespace Plugin.Media.Abstractions
{
	public interface IMedia
	{
		bool IsCameraAvailable { get; }
		bool IsTakePhotoSupported { get; }
		bool IsPickPhotoSupported { get; }
		bool IsTakeVideoSupported { get; }
		bool IsPickVideoSupported { get; }
		Task<bool> Initialize();
		Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
		Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null, CancellationToken token = default(CancellationToken));
		Task<MediaFile> TakeVideoAsync(StoreVideoOptions options);
		Task<MediaFile> PickVideoAsync();
	}

	public enum CameraDevice
	{
		Rear,
		Front
	}

	public enum PhotoSize
	{
		Full,
		Custom
	}

	public enum VideoQuality
	{
		High
	}

	public class StoreMediaOptions
	{
		public string Directory { get; set; }
	}

	public class StoreCameraMediaOptions : StoreMediaOptions
	{
		public CameraDevice DefaultCamera { get; set; }
		public PhotoSize PhotoSize { get; set; }
		public int CustomPhotoSize { get; set; }
		public int CompressionQuality { get; set; } = 100;
		public bool SaveToAlbum { get; set; }
		public bool AllowCropping { get; set; }
	}

	public class StoreVideoOptions : StoreCameraMediaOptions
	{
		public VideoQuality Quality { get; set; }
		public TimeSpan DesiredLength { get; set; }
	}

	public class PickMediaOptions
	{
		public PhotoSize PhotoSize { get; set; }
		public int CompressionQuality { get; set; } = 100;
	}

	public sealed class MediaFile : IDisposable
	{
		private Func<Stream> mStreamGetter;

		public MediaFile(string path, Func<Stream> streamGetter)
		{
			Path = path;
			mStreamGetter = streamGetter;
		}

		public string Path { get; }

		public Stream GetStream()
		{
			if (mStreamGetter == null)
			{
				throw new ObjectDisposedException(null);
			}
			return mStreamGetter();
		}

		public void Dispose()
		{
			mStreamGetter = null;
		}
	}
}
