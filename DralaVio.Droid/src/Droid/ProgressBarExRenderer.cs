/*
 * Tints ProgressBarEx's native progress drawable with the hex ProgressColor and stretches the bar
 * vertically. Both are applied when an element is attached and again only when ProgressColor
 * changes.
 */
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(DralaVio.Common.ProgressBarEx), typeof(DralaVio.Droid.ProgressBarExRenderer))]
// Link https://stackoverflow.com/questions/30666179/xamarin-forms-renderer-for-custom-prgress-bar
namespace DralaVio.Droid
{
    public class ProgressBarExRenderer : ProgressBarRenderer
    {
        DralaVio.Common.ProgressBarEx objElement;

        public ProgressBarExRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<ProgressBar> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                objElement = e.NewElement as DralaVio.Common.ProgressBarEx;

                ChangeElement();
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == DralaVio.Common.ProgressBarEx.ProgressColorProperty.PropertyName)
            {
                objElement = Element as DralaVio.Common.ProgressBarEx;

                ChangeElement();
            }
        }

        protected void ChangeElement()
        {
            // SrcIn keeps the drawable's own shape and alpha but replaces its colour with the
            // tint.
            Control.ProgressDrawable.SetColorFilter(Xamarin.Forms.Color.FromHex(objElement.ProgressColor).ToAndroid(), PorterDuff.Mode.SrcIn);
            // Scales the drawn bar to ten times its height around its pivot, centred by default;
            // the layout size it takes up does not change.
            Control.ScaleY = 10f;
        }

    }
}
