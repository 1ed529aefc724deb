/*
 * Extends the picker with the same bindable font size, border color and border width as
 * DatePickerEx, all held as strings with text defaults.
 */
using System;
using Xamarin.Forms;

namespace DralaVio.Common
{
    public class PickerEx : Picker
    {
        public PickerEx() : base()
        {

        }
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create("FontSize", typeof(string), typeof(PickerEx), Device.GetNamedSize(NamedSize.Small, typeof(Editor)).ToString(), BindingMode.TwoWay, null, null, null, null, null);
        public float FontSize
        {
            get
            {
                return (float)Convert.ToDouble(this.GetValue(FontSizeProperty));
            }
            set
            {
                this.SetValue(FontSizeProperty, value);
            }
        }
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create("BorderColor", typeof(string), typeof(PickerEx), "#B0306B", BindingMode.TwoWay, null, null, null, null, null);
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
