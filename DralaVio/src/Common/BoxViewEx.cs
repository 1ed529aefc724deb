/*
 * A BoxView that carries three extra string properties, Name, Filter and Description, stored as
 * bindable properties so they can take part in data binding like any built-in view property.
 */
using Xamarin.Forms;

namespace DralaVio.Common
{
    public class BoxViewEx : BoxView
    {
        public BoxViewEx()
        {

        }

        /// <summary>
        /// Each of the three properties defaults to an empty string rather than null and binds
        /// two-way by default, so a bound source also receives values set on the view.
        /// </summary>
        public static readonly BindableProperty NameProperty =
            BindableProperty.Create("Name", typeof(string), typeof(BoxViewEx), "", BindingMode.TwoWay);

        public string Name
        {
            get { return (string)GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }

        public static readonly BindableProperty FilterProperty =
            BindableProperty.Create("Filter", typeof(string), typeof(BoxViewEx), "", BindingMode.TwoWay);

        public string Filter
        {
            get { return (string)GetValue(FilterProperty); }
            set { SetValue(FilterProperty, value); }
        }

        public static readonly BindableProperty DescriptionProperty =
            BindableProperty.Create("Description", typeof(string), typeof(BoxViewEx), "", BindingMode.TwoWay);

        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }
    }
}
