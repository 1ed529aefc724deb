/*
 * Page whose main constructor stores the address and fire interface and binds an
 * FRAActionOutstandingViewModel built from them and the classification before the XAML is loaded.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaVio.Common;
using DralaVio.Access;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Util;
using DralaVio.ViewModels;
using DralaVio.ViewCells;
using Plugin.ExternalMaps;
using Microsoft.AppCenter.Analytics;
using Rg.Plugins.Popup.Extensions;

namespace DralaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ModuleFirePageDetailActionsOutstanding : ContentPage
    {
        
        public IFireInterface FireInterface { get; set; }
        public Address Address { get; set; }

        /// <summary>
        /// Leaves Address, FireInterface and the binding context null, so XAML bindings have no
        /// view model to read.
        /// </summary>
        public ModuleFirePageDetailActionsOutstanding()
        {
            InitializeComponent();
        }

        public ModuleFirePageDetailActionsOutstanding(Address address, IFireInterface fireInterface, FRAClassification classification)
        {
            this.Address = address;
            this.FireInterface = fireInterface;

            // Assigned before InitializeComponent, so the XAML elements inherit this context as
            // they are created.
            this.BindingContext = new FRAActionOutstandingViewModel(fireInterface, address, classification);
            InitializeComponent();
        }
    }
}
