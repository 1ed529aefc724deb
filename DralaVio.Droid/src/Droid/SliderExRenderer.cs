/*
 * Hooks the native SeekBar behind SliderEx. Touch start and stop are forwarded to the element's
 * TouchDownEvent and TouchUpEvent, and user-driven progress is written back to Value.
 */
using Android.Runtime;
using Android.Widget;
using System;
using Xamarin.Forms.Platform.Android;

namespace DralaVio.Droid
{
    public class SliderExRenderer : SliderRenderer
    {
        public SliderExRenderer()
        { }

        /// <summary>
        /// Records which SeekBar already has handlers, so repeated OnLayout calls do not subscribe
        /// twice while a new Control still gets hooked.
        /// </summary>
        private SeekBar hookedControl;

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);

            Common.SliderEx objSlider = Element as Common.SliderEx;

            if (Control != null && Control != hookedControl)
            {
                SeekBar objSliderControl = Control;
                hookedControl = objSliderControl;

                objSliderControl.StartTrackingTouch += (sender, args) =>
                {
                    objSlider.TouchDownEvent(this, EventArgs.Empty);
                };

                objSliderControl.StopTrackingTouch += (sender, args) =>
                {
                    objSlider.TouchUpEvent(this, EventArgs.Empty);
                };

                objSliderControl.ProgressChanged += (sender, args) =>
                {
                    // Ignores programmatic progress changes, so setting Value from code does not
                    // loop back here.
                    if (args.FromUser == true)
                    {
                        // Progress is treated as a 0 to 1000 scale; for example, Minimum 0,
                        // Maximum 10 and progress 250 give 0 + 10 * 250 / 1000 = 2.5.
                        objSlider.Value = objSlider.Minimum + (objSlider.Maximum - objSlider.Minimum) * args.Progress / 1000;
                    }
                };
            }
        }
    }
}
