using System;
using System.Globalization;
using Xamarin.Forms;

namespace DralaVio.Controls.ValueConverter
{
    /// <summary>
    /// True when the bound string has text, so an empty or missing value hides what it is bound to.
    /// </summary>
    public class StringNullOrEmptyToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !String.IsNullOrEmpty(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
