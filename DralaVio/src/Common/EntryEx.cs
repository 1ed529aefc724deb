/*
 * Defines a slider that surfaces press and release as events, and an entry with bindable border
 * color and width strings. The slider exposes two public handler fields that forward to its
 * TouchDown and TouchUp events, with the slider itself as sender. Code that detects the touch
 * invokes those fields rather than raising the events directly. The entry's border properties
 * default to a hex color and "1".
 */
using System;
using Xamarin.Forms;

namespace DralaVio.Common
{
    public class SliderEx : Slider
    {
        public event EventHandler TouchDown;
        public event EventHandler TouchUp;

        /// <summary>
        /// Both fields are filled in the constructor. Invoking one raises the matching event only
        /// when it has subscribers, and the incoming sender and arguments are ignored.
        /// </summary>
        public EventHandler TouchDownEvent = null;
        public EventHandler TouchUpEvent = null;

        public SliderEx() : base()
        {
            TouchDownEvent = new EventHandler((object o, EventArgs a) => {
                if (TouchDown != null)
                {
                    TouchDown(this, EventArgs.Empty);
                }
            });
            TouchUpEvent = new EventHandler((object o, EventArgs a) => {
                if (TouchUp != null)
                {
                    TouchUp(this, EventArgs.Empty);
                }
            });
        }
    }
    public class EntryEx : Entry
    {
        public EntryEx() : base()
        {

        }
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create("BorderColor", typeof(string), typeof(EditorEx), "#B0306B", BindingMode.TwoWay, null, null, null, null, null);
        public string BorderColor
        {
            get
            {
                return (string)this.GetValue(BorderColorProperty);
            }
            set
            {
                this.SetValue(BorderColorProperty, value);
            }
        }
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create("BorderWidth", typeof(string), typeof(EditorEx), "1", BindingMode.TwoWay, null, null, null, null, null);
        public string BorderWidth
        {
            get
            {
                return (string)this.GetValue(BorderWidthProperty);
            }
            set
            {
                this.SetValue(BorderWidthProperty, value);
            }
        }
    }
}
