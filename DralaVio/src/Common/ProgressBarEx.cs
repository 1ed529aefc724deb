using Xamarin.Forms;

namespace DralaVio.Common
{
    /// <summary>
    /// A ProgressBar whose bar and track colours are given as hex strings; the platform renderer
    /// tints the bar with ProgressColor.
    /// </summary>
    public class ProgressBarEx : ProgressBar
    {
        public ProgressBarEx()
        {

        }

        public static readonly new BindableProperty ProgressColorProperty =
            BindableProperty.Create("ProgressColor", typeof(string), typeof(ProgressBarEx), "#000000");

        public new string ProgressColor
        {
            get { return (string)GetValue(ProgressColorProperty); }
            set { SetValue(ProgressColorProperty, value); }
        }

        public static readonly BindableProperty TrackColorProperty =
            BindableProperty.Create("TrackColor", typeof(string), typeof(ProgressBarEx), "#FFFFFF");

        public string TrackColor
        {
            get { return (string)GetValue(TrackColorProperty); }
            set { SetValue(TrackColorProperty, value); }
        }
    }
}
