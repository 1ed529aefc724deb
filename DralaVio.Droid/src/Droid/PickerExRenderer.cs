/*
 * Replaces PickerEx's native background with a rectangular, stroke-only border. The border colour
 * comes from the hex BorderColor while the control is enabled, or a fixed grey when disabled. The
 * stroke width comes from BorderWidth and the text size from FontSize. The border is rebuilt when
 * an element is attached and when FontSize, BorderColor or IsEnabled changes; a change to
 * BorderWidth alone does not rebuild it.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(DralaVio.Common.PickerEx), typeof(DralaVio.Droid.PickerExRenderer))]
namespace DralaVio.Droid
{
    public class PickerExRenderer : PickerRenderer
    {
        Common.PickerEx objElement;

        public PickerExRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                objElement = e.NewElement as Common.PickerEx;

                ChangeElement();
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Only these three properties trigger a rebuild; every other property change is left
            // to the base renderer.
            if (e.PropertyName == Common.PickerEx.FontSizeProperty.PropertyName
            || e.PropertyName == Common.PickerEx.BorderColorProperty.PropertyName
            || e.PropertyName == Common.PickerEx.IsEnabledProperty.PropertyName)
            {
                objElement = Element as Common.PickerEx;

                ChangeElement();
            }
        }

        protected void ChangeElement()
        {
            ShapeDrawable objShape = new ShapeDrawable(new RectShape());

            // Uses the native enabled state, which the base call has already updated before this
            // runs.
            if (Control.Enabled == true)
                objShape.Paint.Color = Xamarin.Forms.Color.FromHex(objElement.BorderColor).ToAndroid();
            else
                objShape.Paint.Color = Xamarin.Forms.Color.FromHex("#ABA6A4").ToAndroid();

            objShape.Paint.StrokeWidth = (float) System.Convert.ToDouble(objElement.BorderWidth);
            // Stroke style draws only the outline, so the picker's interior stays transparent.
            objShape.Paint.SetStyle(Android.Graphics.Paint.Style.Stroke);
            Control.TextSize = objElement.FontSize;
            Control.SetBackground(objShape);
        }
    }
}
