/*
 * Page code-behind that passes classification navigation and status requests to an
 * FRAMasterViewModel held as its binding context. The three-argument constructor stores the fire
 * interface, fire and address, then builds the view model from them. Each time the binding context
 * changes, the page copies its FireInterface into the view model. The public methods do nothing
 * while the context is not an FRAMasterViewModel.
 */
namespace DralaVio.Pages
{
    using DralaVio.Controls;
    using DralaVio.Core;
    using DralaVio.Core.Modules;
    using DralaVio.Util;
    using DralaVio.ViewModels;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ModuleFirePageMaster : ContentPage
    {
        public IFireInterface FireInterface { get; set; }
        public IFire Fire { get; set; }
        public Address Address { get; set; }

        public ModuleFirePageMaster(IFireInterface fireInterface)
        {
            this.FireInterface = fireInterface;
            InitializeComponent();
        }

        public ModuleFirePageMaster(Address address, IFireInterface fireInterface, IFire fire)
        {
            // These assignments must come before BindingContext is set, because setting it runs
            // OnBindingContextChanged, which reads FireInterface.
            this.FireInterface = fireInterface;
            this.Fire = fire;
            this.Address = address;
            InitializeComponent();
            this.BindingContext = new FRAMasterViewModel(fireInterface, address, fire);
        }

        /// <summary>
        /// FireInterface stays null here, so a view model bound later gets a null Interface.
        /// </summary>
        public ModuleFirePageMaster()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (this.BindingContext is FRAMasterViewModel)
            {
                (this.BindingContext as FRAMasterViewModel).Interface = this.FireInterface;
            }
        }

        public void SelectNextClassification()
        {
            if (this.BindingContext != null && this.BindingContext is FRAMasterViewModel)
            {
                (this.BindingContext as FRAMasterViewModel).SelectNextClassification();
            }
        }

        public void SelectPreviousClassification()
        {
            if (this.BindingContext != null && this.BindingContext is FRAMasterViewModel)
            {
                (this.BindingContext as FRAMasterViewModel).SelectPreviousClassification();
            }
        }

        public void SetClassificationStatus()
        {
            if (this.BindingContext != null && this.BindingContext is FRAMasterViewModel)
            {
                // Fire is set only by the three-argument constructor or its public setter; when it
                // is null, the status update is skipped.
                if (this.Fire != null)
                {
                    (this.BindingContext as FRAMasterViewModel).SetClassificationStatus(this.Fire);
                }
            }
        }
    }
}
