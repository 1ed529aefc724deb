/*
 * Gives the extended date picker on Android a plain rectangular outline in place of the native
 * background. OnElementChanged and OnElementPropertyChanged both store the current element and
 * call ChangeElement, which builds a fresh stroke-only drawable each time from BorderColor,
 * BorderWidth and the enabled state, and also applies FontSize.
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


[assembly: ExportRenderer(typeof(DatePickerEx), typeof(DatePickerExRenderer))]
namespace DralaVio.Droid
{
    public class DatePickerExRenderer : DatePickerRenderer
    {
        /// <summary>
        /// This holds the last element seen, which ChangeElement reads, so it must be set before
        /// ChangeElement runs.
        /// </summary>
        private DatePickerEx objElement;
        public DatePickerExRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.DatePicker> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                this.objElement = e.NewElement as DatePickerEx;
                this.ChangeElement();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Only these three properties trigger a rebuild; a change to any other property leaves
            // the current background in place.
            if (e.PropertyName == DatePickerEx.FontSizeProperty.PropertyName ||
                e.PropertyName == DatePickerEx.BorderColorProperty.PropertyName ||
                e.PropertyName == DatePickerEx.IsEnabledProperty.PropertyName)
            {
                this.objElement = Element as DatePickerEx;
                this.ChangeElement();
            }
        }

        protected void ChangeElement()
        {
            ShapeDrawable border = new ShapeDrawable(new RectShape());

            // When enabled, BorderColor is parsed as a hex string; a disabled control gets a fixed
            // colour instead.
            if (Control.Enabled)
                border.Paint.Color = Xamarin.Forms.Color.FromHex(objElement.BorderColor).ToAndroid();
            else
                border.Paint.Color = Xamarin.Forms.Color.FromHex("#ABA6A4").ToAndroid();
                
            // The width is converted to a float for the paint, which measures stroke width in
            // pixels.
            border.Paint.StrokeWidth = (float)Convert.ToDouble(objElement.BorderWidth);
            border.Paint.SetStyle(Android.Graphics.Paint.Style.Stroke);
            Control.TextSize = objElement.FontSize;
            Control.SetBackground(border);
        }
    }
}
