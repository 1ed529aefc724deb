// Stand-in for Xamarin.Controls.SignaturePad.Forms (a view to sign on): the view and the settings
// the app gives it, and the signature read back as an image of its strokes (which a test sets).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SkiaSharp;
using Xamarin.Forms;

namespace SignaturePad.Forms
{
	public class SignaturePadView : ContentView
	{
		public string PromptText { get; set; }
		public Color PromptTextColor { get; set; }
		public string ClearText { get; set; }
		public Color ClearTextColor { get; set; }
		public string CaptionText { get; set; }
		public Color CaptionTextColor { get; set; }
		public Color StrokeColor { get; set; }
		public Color SignatureLineColor { get; set; }
		public float StrokeWidth { get; set; }

		public List<List<Point>> Strokes { get; } = new List<List<Point>>();
		public bool IsBlank => !Strokes.Any(s => s.Count > 0);

		public Task<Stream> GetImageStreamAsync(SignatureImageFormat format)
		{
			using (SKSurface surface = SKSurface.Create(new SKImageInfo(400, 200)))
			using (SKPaint paint = new SKPaint { Color = SKColors.Black, StrokeWidth = 2, IsStroke = true, IsAntialias = true })
			{
				surface.Canvas.Clear(SKColors.White);
				foreach (List<Point> stroke in Strokes)
				{
					for (int i = 1; i < stroke.Count; i++)
					{
						surface.Canvas.DrawLine((float)stroke[i - 1].X, (float)stroke[i - 1].Y, (float)stroke[i].X, (float)stroke[i].Y, paint);
					}
				}
				SKData data = surface.Snapshot().Encode(format == SignatureImageFormat.Png ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg, 100);
				return Task.FromResult<Stream>(new MemoryStream(data.ToArray()));
			}
		}
	}

	public enum SignatureImageFormat
	{
		Png,
		Jpeg
	}
}
