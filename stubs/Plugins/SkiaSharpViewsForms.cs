// Stand-in for SkiaSharp.Views.Forms (a Forms view drawn with SkiaSharp): SKCanvasView keeps a
// SkiaSharp raster surface of its size, kept from one paint to the next as the phone's view keeps
// its bitmap, and raises PaintSurface on it when the surface is invalidated.
using System;
using SkiaSharp;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
	public class SKPaintSurfaceEventArgs : EventArgs
	{
		public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
		{
			Surface = surface;
			Info = info;
		}

		public SKSurface Surface { get; }
		public SKImageInfo Info { get; }
	}

	public class SKCanvasView : View
	{
		private SKSurface mSurface;
		private SKImageInfo mInfo;

		public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

		// Pixels: one pixel a unit, as on a screen of density 1.
		public SKSize CanvasSize => new SKSize(mInfo.Width, mInfo.Height);

		// Paints only once the view has a size, as a view not yet on screen is not drawn.
		public void InvalidateSurface()
		{
			if (mSurface != null)
			{
				PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(mSurface, mInfo));
			}
		}

		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);
			if ((int)width != mInfo.Width || (int)height != mInfo.Height)
			{
				mSurface?.Dispose();
				mSurface = null;
				mInfo = new SKImageInfo(Math.Max(0, (int)width), Math.Max(0, (int)height));
				if (mInfo.Width > 0 && mInfo.Height > 0)
				{
					mSurface = SKSurface.Create(mInfo);
				}
				InvalidateSurface();
			}
		}
	}

	public static class Extensions
	{
		public static Color ToFormsColor(this SKColor color)
		{
			return Color.FromRgba(color.Red, color.Green, color.Blue, color.Alpha);
		}
	}
}
