// Stand-in for SkiaSharp.Views.Forms (a Forms view drawn with SkiaSharp): SKCanvasView keeps a
// SkiaSharp raster surface of its size, kept from one paint to the next as the phone's view keeps
// its bitmap, and raises PaintSurface on it once laid out and when the surface is invalidated.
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

		// Paints at the view's size, on the surface kept from the last paint while that size is the same
		// (a new blank one once it has changed); a view not yet given a size is not drawn.
		public void InvalidateSurface()
		{
			SKImageInfo objInfo = new SKImageInfo(Math.Max(0, (int)Width), Math.Max(0, (int)Height));
			if (objInfo.Width != mInfo.Width || objInfo.Height != mInfo.Height)
			{
				mSurface?.Dispose();
				mSurface = null;
				mInfo = objInfo;
				if (mInfo.Width > 0 && mInfo.Height > 0)
				{
					mSurface = SKSurface.Create(mInfo);
				}
			}
			if (mSurface != null)
			{
				PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(mSurface, mInfo));
			}
		}

		// The first paint comes once the view is laid out, after the layout pass that sizes it, as the
		// phone draws a view at the next frame; a later change of size shows at the next paint.
		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);
			if (mSurface == null && width >= 1 && height >= 1)
			{
				Device.BeginInvokeOnMainThread(InvalidateSurface);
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
