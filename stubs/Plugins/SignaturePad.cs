// Stand-in for Xamarin.Controls.SignaturePad.Forms (a view to sign on): the view and the settings
// the app gives it; nothing reads a signature back.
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
	}
}
