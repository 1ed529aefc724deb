/*
 * Adds two plain two-way properties to the multi-line editor: a placeholder text defaulting to
 * empty and a border color defaulting to a hex color string.
 */
using Xamarin.Forms;

namespace DralaVio.Common
{
    public class EditorEx : Editor
    {
        public EditorEx() : base()
        {

        }
        /// <summary>
        /// As a bindable property it can be set from XAML or bound like a built-in one, and it
        /// starts as an empty string.
        /// </summary>
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create("Placeholder", typeof(string), typeof(EditorEx), string.Empty, BindingMode.TwoWay, null, null, null, null, null);
        public string Placeholder
        {
            get
            {
                return (string)this.GetValue(PlaceholderProperty);
            }
            set
            {
                this.SetValue(PlaceholderProperty, value);
            }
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
    }
}
