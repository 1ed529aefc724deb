using System;
using System.ComponentModel;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using DralaVio.Common;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;

[assembly: ExportRenderer(typeof(ButtonEx), typeof(ButtonExRenderer))]
namespace DralaVio.Droid
{
    /// <summary>
    /// Replaces the native button background with a pressed/normal StateListDrawable so the border
    /// and rounded corners can be set.
    /// </summary>
    public class ButtonExRenderer : Xamarin.Forms.Platform.Android.ButtonRenderer
    {
        private GradientDrawable _normal;
        private GradientDrawable _pressed;

        /// <summary>
        /// The button is a native button which needs to be custom rendered to add a rounded border
        /// The native borders are not able to be customized for rounded corners
        /// </summary>
        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                var button = e.NewElement;
                // Assumes the element is a ButtonEx. buttonEx is used below without a null check.
                var buttonEx = e.NewElement as ButtonEx;

                _normal = new GradientDrawable();
                //color of button background
                _normal.SetColor(button.BackgroundColor.ToAndroid());

                // objBorderColorEnabled starts Transparent, so the enabled border is invisible
                // until a property change copies BorderColor into it.
                if (Control.Enabled)
                    _normal.SetStroke((int)button.BorderWidth, objBorderColorEnabled.ToAndroid());
                else
                    _normal.SetStroke((int)button.BorderWidth, objBorderColorDisabled.ToAndroid());

                //color of button border and/or round corners
                _normal.SetCornerRadius((float)button.BorderRadius);

                _pressed = new GradientDrawable();
                //get current platform theme
                Color normalColor = Context.ObtainStyledAttributes(new[] { 16843664 }).GetColor(0, (int)Color.Gray);
                _pressed.SetColor(normalColor); //color of button background while it's pressed
                _pressed.SetStroke((int)button.BorderWidth, button.BorderColor.ToAndroid()); //color of button border while it's pressed
                _pressed.SetCornerRadius((float)button.BorderRadius);

                StateListDrawable stateListDrawable = new StateListDrawable();
                // A StateListDrawable uses the first matching entry, and the empty state set
                // matches everything, so the pressed state must be added first.
                stateListDrawable.AddState(new[] { Android.Resource.Attribute.StatePressed }, _pressed);
                stateListDrawable.AddState(new int[] { }, _normal);

                // Flags are strings compared to exact lowercase "true" and "left".
                if (buttonEx.Capitals == "true")
                {
                    Control.SetAllCaps(true);
                }
                else
                {
                    Control.SetAllCaps(false);
                }

                //if left alignment
                if (buttonEx.TextAlign == "left")
                    Control.Gravity = Android.Views.GravityFlags.Left;

                if (buttonEx.Underline == "true")
                    Control.PaintFlags = Control.PaintFlags | PaintFlags.UnderlineText;

                Control.SetBackground(stateListDrawable);
            }
        }

        /// <summary>
        /// if button's colour has changed
        /// </summary>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            var button = (Button)sender;
            var buttonEx = Element as ButtonEx;

            if ((_normal != null) && (_pressed != null))
            {
                _normal.SetColor(button.BackgroundColor.ToAndroid());

                // The first change, and any BorderColor change, adopts BorderColor as the enabled
                // colour. Every later change restrokes _normal with that saved colour unless width or
                // colour itself changed.
                if (objBorderColorEnabled == Xamarin.Forms.Color.Transparent || e.PropertyName == ButtonEx.BorderColorProperty.PropertyName)
                    objBorderColorEnabled = button.BorderColor;

                if (Control.Enabled)
                    _normal.SetStroke((int)button.BorderWidth, objBorderColorEnabled.ToAndroid());
                else
                    _normal.SetStroke((int)button.BorderWidth, objBorderColorDisabled.ToAndroid());

                // Corner radius is reapplied only when BorderRadius changes.
                if (e.PropertyName == ButtonEx.BorderRadiusProperty.PropertyName)
                {
                    _normal.SetCornerRadius((float)button.BorderRadius);
                    _pressed.SetCornerRadius((float)button.BorderRadius);
                }

                if (e.PropertyName == ButtonEx.BorderWidthProperty.PropertyName || e.PropertyName == ButtonEx.BorderColorProperty.PropertyName)
                {
                    _normal.SetStroke((int)button.BorderWidth, button.BorderColor.ToAndroid());
                    _pressed.SetStroke((int)button.BorderWidth, button.BorderColor.ToAndroid());
                }

                //if left alignment
                if (buttonEx.TextAlign == "left")
                    Control.Gravity = Android.Views.GravityFlags.Left;

                if (buttonEx.Underline == "true")
                    Control.PaintFlags = Control.PaintFlags | PaintFlags.UnderlineText;

            }
        }

        /// <summary>
        /// Grey border used whenever the native control is disabled.
        /// </summary>
        Xamarin.Forms.Color objBorderColorDisabled = Xamarin.Forms.Color.FromHex("#ABA6A4");
        Xamarin.Forms.Color objBorderColorEnabled = Xamarin.Forms.Color.Transparent;
    }
}
