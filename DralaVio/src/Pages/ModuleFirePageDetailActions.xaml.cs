/*
 * A Xamarin.Forms page that keeps an address and fire interface and binds its XAML to an
 * FRAActionReviewViewModel built from them and a classification.
 */
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ModuleFirePageDetailActions : ContentPage
    {
        public DralaVio.Util.IFireInterface FireInterface { get; set; }
        public DralaVio.Core.Address Address { get; set; }

        /// <summary>
        /// This constructor only loads the XAML, leaving Address, FireInterface and BindingContext
        /// unset.
        /// </summary>
        public ModuleFirePageDetailActions()
        {
            this.InitializeComponent();
        }

        public ModuleFirePageDetailActions(DralaVio.Core.Address address, DralaVio.Util.IFireInterface fireInterface, FRAClassification classification)
        {
            this.FireInterface = fireInterface;
            this.Address = address;

            // The binding context is assigned before InitializeComponent, so XAML bindings take
            // their values from this view model.
            this.BindingContext = new FRAActionReviewViewModel(fireInterface, address, classification);

            this.InitializeComponent();
        }
    }
}
