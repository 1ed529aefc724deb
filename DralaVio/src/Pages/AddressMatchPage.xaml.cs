/*
 * Sets up a page for matching one address: it keeps the address and binds the page to a view model
 * that gets the address, the observer, the page's navigation and an interaction helper.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.ViewModels;
using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Util;

namespace DralaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressMatchPage : ContentPage
    {
        public Address AddressToMatch { get; set; }

        public AddressMatchPage(Address address, IAddressMatchObserver observer)
        {
            InitializeComponent();
            AddressToMatch = address;
            // Setting the binding context after InitializeComponent lets the bindings declared in
            // the compiled XAML resolve against this view model.
            this.BindingContext = new AddressMatchViewModel(
                address,
                observer,
                this.Navigation,
                new Interaction(this)
                );
        }
    }
}
