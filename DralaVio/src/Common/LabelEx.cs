/*
 * Extends the label with bindable Name, Value and Underline strings, giving a label an identifier
 * and a text value held apart from its displayed Text.
 */
using Xamarin.Forms;

namespace DralaVio.Common
{
    public class LabelEx : Label
    {
        public LabelEx() : base()
        {

        }
        public static readonly BindableProperty NameProperty = BindableProperty.Create("Name", typeof(string), typeof(LabelEx), "", BindingMode.TwoWay, null, null, null, null, null);
        public string Name
        {
            get
            {
                return (string)this.GetValue(NameProperty);
            }
            set
            {
                this.SetValue(NameProperty, value);
            }
        }
        /// <summary>
        /// Separate from Text, and nothing in this class copies one into the other.
        /// </summary>
        public static readonly BindableProperty ValueProperty = BindableProperty.Create("Value", typeof(string), typeof(LabelEx), "", BindingMode.TwoWay, null, null, null, null, null);
        public string Value
        {
            get
            {
                return (string)this.GetValue(ValueProperty);
            }
            set
            {
                this.SetValue(ValueProperty, value);
            }
        }
        /// <summary>
        /// A string flag defaulting to "false", with the same name and default as the one on
        /// ButtonEx.
        /// </summary>
        public static readonly BindableProperty UnderlineProperty = BindableProperty.Create("Underline", typeof(string), typeof(ButtonEx), "false", BindingMode.TwoWay, null, null, null, null, null);
        public string Underline
        {
            get
            {
                return (string)this.GetValue(UnderlineProperty);
            }
            set
            {
                this.SetValue(UnderlineProperty, value);
            }
        }
    }
}
