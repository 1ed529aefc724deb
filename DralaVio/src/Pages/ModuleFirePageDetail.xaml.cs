/*
 * Shows a detail page bound to an FRADetailViewModel built from the page's fire interface and
 * address, optionally narrowed to one classification. The view model is refreshed each time the
 * page appears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DralaVio.Core;
using DralaVio.ViewModels;
using DralaVio.Util;
using Microsoft.AppCenter.Crashes;
using DralaVio.Core.Modules;

namespace DralaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ModuleFirePageDetail : ContentPage
    {
        public IFireInterface FireInterface { get; set; }
        public Address Address { get; set; }

        /// <summary>
        /// Replaces the whole binding context using the current FireInterface and Address, so set
        /// those first.
        /// </summary>
        public void SetActiveClassification(FRAClassification classification)
        {
            BindingContext = new FRADetailViewModel(FireInterface, Address, classification);
        }

        public ModuleFirePageDetail()
        {
            InitializeComponent();
        }

        public ModuleFirePageDetail(Address address, IFireInterface fireInterface)
        {
            this.FireInterface = fireInterface;
            this.Address = address;
            // The binding context is set before InitializeComponent, so XAML bindings resolve
            // against it when they are created.
            BindingContext = new FRADetailViewModel(fireInterface, address);
            InitializeComponent();
        }

        public ModuleFirePageDetail(Address address, IFireInterface fireInterface, FRAClassification classification) : this(address, fireInterface)
        {
            // This runs after the chained constructor, so the unclassified view model built there
            // is replaced.
            SetActiveClassification(classification);
        }

        protected override void OnAppearing()
        {
            // The page skips the refresh when no view model is bound, as after the parameterless
            // constructor.
            if (BindingContext is FRADetailViewModel)
            {
                (BindingContext as FRADetailViewModel).Refresh();
            }
        }
    }
}
