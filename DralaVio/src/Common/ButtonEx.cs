/*
 * Extends the button with bindable string settings and a selection mechanism over a list of items
 * joined by '|'. Underline, capitals and text alignment are stored as strings with text defaults.
 * Items holds the choices, and ItemCount decides whether selection looks at them at all. Assigning
 * SelectedIndex writes the chosen item into Text, and FindSelectedIndex reads Text back into an
 * index. Items and ItemCount must therefore be set before SelectedIndex for the Text to change.
 */
using System;
using Xamarin.Forms;

namespace DralaVio.Common
{
    public class ButtonEx : Button
    {
        public ButtonEx() : base()
        {

        }
        /// <summary>
        /// Two-way by default, so a bound source receives changes made on the control as well as
        /// pushing its own.
        /// </summary>
        public static readonly BindableProperty NameProperty = BindableProperty.Create("Name", typeof(string), typeof(ButtonEx), "", BindingMode.TwoWay, null, null, null, null, null);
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
        /// The flag is held as text and defaults to the string "false", not a bool.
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

        public static readonly BindableProperty CapitalsProperty = BindableProperty.Create("Capitals", typeof(string), typeof(ButtonEx), "true", BindingMode.TwoWay, null, null, null, null, null);
        public string Capitals
        {
            get
            {
                return (string)this.GetValue(CapitalsProperty);
            }
            set
            {
                this.SetValue(CapitalsProperty, value);
            }
        }
        public static readonly BindableProperty TextAlignProperty = BindableProperty.Create("TextAlign", typeof(string), typeof(ButtonEx), "center", BindingMode.TwoWay, null, null, null, null, null);
        public string TextAlign
        {
            get
            {
                return (string)this.GetValue(TextAlignProperty);
            }
            set
            {
                this.SetValue(TextAlignProperty, value);
            }
        }
        /// <summary>
        /// The default is the string "0". The getter passes whatever is stored through
        /// Convert.ToInt32, so both that default and an int written by the setter read back as
        /// numbers.
        /// </summary>
        public static readonly BindableProperty ItemCountProperty = BindableProperty.Create("ItemCount", typeof(string), typeof(ButtonEx), "0", BindingMode.TwoWay, null, null, null, null, null);
        public int ItemCount
        {
            get
            {
                return Convert.ToInt32(this.GetValue(ItemCountProperty));
            }
            set
            {
                this.SetValue(ItemCountProperty, value);
            }
        }
        public static readonly BindableProperty ItemsProperty = BindableProperty.Create("Items", typeof(string), typeof(ButtonEx), string.Empty, BindingMode.TwoWay, null, null, null, null, null);
        public string Items
        {
            get
            {
                return (string)this.GetValue(ItemsProperty);
            }
            set
            {
                this.SetValue(ItemsProperty, value);
            }
        }
        /// <summary>
        /// Like ItemCount, the index is stored untyped with a string default of "0" and is read
        /// back through Convert.ToInt32.
        /// </summary>
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create("SelectedIndex", typeof(string), typeof(ButtonEx), "0", BindingMode.TwoWay, null, null, null, null, null);
        public static readonly BindableProperty FindSelectedIndexProperty = BindableProperty.Create("FindSelectedIndex", typeof(string), typeof(ButtonEx), "0", BindingMode.TwoWay, null, null, null, null, null);
        /// <summary>
        /// Scans Items for an entry equal to Text and keeps the position of the last match. If
        /// nothing matches, or ItemCount is zero, the result is 0. For Items "Red|Green|Blue" and
        /// Text "Green", the match comes at iID 1, so the result is 1.
        /// </summary>
        public int FindSelectedIndex
        {
            get
            {
                int iReturnValue = 0;
                if (this.ItemCount > 0)
                {
                    int iID = 0;
                    string strValue = this.Text;
                    // Splitting an empty Items string gives one empty entry, so an empty Text
                    // would match at index 0.
                    string[] lstItemsIndex = this.Items.Split('|');
                    foreach (var strItem in lstItemsIndex)
                    {
                        if (strValue == strItem)
                        {
                            iReturnValue = iID;
                        }
                        iID++;
                    }
                }
                return iReturnValue;
            }
        }
        /// <summary>
        /// With ItemCount above zero, setting the index also replaces Text with the item at that
        /// position. The value must lie within the split Items array, or the lookup throws
        /// IndexOutOfRangeException. With Items "A|B" and value 1, Text becomes "B" and 1 is
        /// stored.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return Convert.ToInt32(this.GetValue(SelectedIndexProperty));
            }
            set
            {
                int value1 = value;
                if (Convert.ToInt32(this.GetValue(ItemCountProperty)) > 0)
                {
                    string[] arraySelectedIndex = ((string)this.GetValue(ItemsProperty)).Split('|');
                    string strSelectedIndex = arraySelectedIndex[value1];
                    this.Text = strSelectedIndex;
                }
                // The index is stored even when ItemCount is zero, and in that case Text is left
                // as it was.
                this.SetValue(SelectedIndexProperty, value1);
            }
        }
    }
}
