/*
 * Applies colour and underline to LabelEx's native text view. The text colour comes from the
 * element's TextColor while the native control is enabled, and a fixed grey is used when it is
 * disabled. The underline paint flag is added when Underline is exactly the string "true". This
 * runs when an element is attached and again whenever IsEnabled changes; no other property change
 * recolours the label.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using System.ComponentModel;
using Android.Graphics;

[assembly: ExportRenderer(typeof(DralaVio.Common.LabelEx), typeof(DralaVio.Droid.LabelExRenderer))]
// Link https://components.xamarin.com/view/fluorescent.controls.customlabel
namespace DralaVio.Droid
{
    public class LabelExRenderer : LabelRenderer
    {
        DralaVio.Common.LabelEx objElement;
        /// <summary>
        /// Grey used as the text colour of a disabled label.
        /// </summary>
        readonly Xamarin.Forms.Color objColorDisabled = Xamarin.Forms.Color.FromHex("#ABA6A4");

        public LabelExRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                objElement = e.NewElement as DralaVio.Common.LabelEx;

                ChangeElement();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == Label.IsEnabledProperty.PropertyName)
            {
                // Re-reads Element so ChangeElement works on the element currently attached to
                // this renderer.
                objElement = Element as DralaVio.Common.LabelEx;

                ChangeElement();
            }
        }

        protected void ChangeElement()
        {
            Android.Graphics.Color objAndroidColor = new Android.Graphics.Color();

            // Reads the native Control's state, which the base call above has already synced from
            // IsEnabled.
            if (Control.Enabled == true)
                objAndroidColor = objElement.TextColor.ToAndroid();
            else
                objAndroidColor = objColorDisabled.ToAndroid();

            Control.SetTextColor(objAndroidColor);

            // The flag is only ever added, never cleared here, and the comparison is
            // case-sensitive, so "True" does not underline.
            if (objElement.Underline == "true")
                Control.PaintFlags = Control.PaintFlags | PaintFlags.UnderlineText;
        }

    }
}
