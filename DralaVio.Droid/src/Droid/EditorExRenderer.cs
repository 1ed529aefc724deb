/*
 * Draws a rectangular stroke-only outline around the extended multi-line editor on Android and
 * copies its Placeholder into the native hint. Attaching a new element, or changing Placeholder,
 * BorderColor or IsEnabled, stores the element and calls ChangeElement, which replaces the
 * background with a newly built drawable.
 */
using System.ComponentModel;

using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;

using DralaVio.Common;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;


[assembly: ExportRenderer(typeof(EditorEx), typeof(EditorExRenderer))]
namespace DralaVio.Droid
{
    public class EditorExRenderer : EditorRenderer
    {
        private EditorEx objElement;
        /// <summary>
        /// This outline colour is used whenever the native control is disabled.
        /// </summary>
        private Xamarin.Forms.Color objColorDisabled = Xamarin.Forms.Color.FromHex("#ABA6A4");
        public EditorExRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Editor> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                this.objElement = e.NewElement as EditorEx;
                this.ChangeElement();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == EditorEx.PlaceholderProperty.PropertyName ||
                e.PropertyName == EditorEx.BorderColorProperty.PropertyName ||
                e.PropertyName == EditorEx.IsEnabledProperty.PropertyName)
            {
                this.objElement = Element as EditorEx;
                this.ChangeElement();
            }
        }

        protected void ChangeElement()
        {
            ShapeDrawable border = new ShapeDrawable(new RectShape());
            if (Control.Enabled)
                border.Paint.Color = Xamarin.Forms.Color.FromHex(objElement.BorderColor).ToAndroid();
            else
                border.Paint.Color = objColorDisabled.ToAndroid();

            // No StrokeWidth is set, so the outline keeps the Paint's default width, which draws
            // as a hairline.
            border.Paint.SetStyle(Android.Graphics.Paint.Style.Stroke);
            // Placeholder is copied on every rebuild, so a border or enabled change also refreshes
            // the hint.
            Control.Hint = this.objElement.Placeholder;
            Control.SetBackground(border);
        }
    }
}
