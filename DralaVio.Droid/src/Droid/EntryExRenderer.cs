/*
 * Replaces the native Android entry background with a rectangular stroke-only outline. On attach,
 * and whenever BorderColor, BorderWidth or IsEnabled changes, the renderer stores the element, and
 * ChangeElement builds a new drawable. The drawable takes its colour from BorderColor when the
 * control is enabled and from a fixed colour when it is not.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using DralaVio.Common;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;


[assembly: ExportRenderer(typeof(EntryEx), typeof(EntryExRenderer))]
namespace DralaVio.Droid
{
    public class EntryExRenderer : EntryRenderer
    {
        private EntryEx objElement;
        private Xamarin.Forms.Color objColorDisabled = Xamarin.Forms.Color.FromHex("#ABA6A4");
        public EntryExRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Entry> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                this.objElement = e.NewElement as EntryEx;
                this.ChangeElement();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // IsEnabled is included so the outline switches between the BorderColor value and the
            // disabled colour.
            if (e.PropertyName == EntryEx.BorderColorProperty.PropertyName ||
                e.PropertyName == EntryEx.BorderWidthProperty.PropertyName ||
                e.PropertyName == EntryEx.IsEnabledProperty.PropertyName)
            {
                this.objElement = Element as EntryEx;
                this.ChangeElement();
            }
        }

        protected void ChangeElement()
        {
            ShapeDrawable border = new ShapeDrawable(new RectShape());
            // BorderColor is parsed as a hex string on every rebuild.
            if (Control.Enabled)
                border.Paint.Color = Xamarin.Forms.Color.FromHex(objElement.BorderColor).ToAndroid();
            else
                border.Paint.Color = objColorDisabled.ToAndroid();

            // The width is converted to a float because Paint.StrokeWidth takes a float value in
            // pixels.
            border.Paint.StrokeWidth = (float)Convert.ToDouble(objElement.BorderWidth);
            border.Paint.SetStyle(Android.Graphics.Paint.Style.Stroke);
            Control.SetBackground(border);
        }
    }
}
