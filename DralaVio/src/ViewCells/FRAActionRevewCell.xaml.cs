/*
 * Writes edits in this list cell back to its FRAActionReviewItemViewModel: date, picker and entry
 * handlers call SaveViewModel, which calls UpdateItem and, for PriorityPicker changes only, first
 * recomputes the deadline.
 */
using DralaVio.Core.Modules;
using DralaVio.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.ViewCells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FRAActionRevewCell : ViewCell
    {
        /// <summary>
        /// True only while the base binding-context change runs, so control events raised as bound
        /// values arrive don't save.
        /// </summary>
        bool bindingModel = false;
        public FRAActionRevewCell()
        {
            InitializeComponent();
        }
        protected override void OnBindingContextChanged()
        {
            bindingModel = true;
            base.OnBindingContextChanged();
            bindingModel = false;
        }

        private void DatePickerEx_DateSelected(object sender, DateChangedEventArgs e)
        {
            SaveViewModel(false);
        }

        private void PickerEx_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveViewModel(sender == PriorityPicker);
        }

        private void EntryEx_Completed(object sender, EventArgs e)
        {
            SaveViewModel(false);
        }

        private void SaveViewModel(bool recalcDate)
        {
            if (bindingModel) return;

            // A null context or one of another type makes the call do nothing.
            var vm = BindingContext as FRAActionReviewItemViewModel;

            if (vm != null)
            {
                if (recalcDate)
                {
                    // The deadline comes from the item's priority and the assessment date read for
                    // the view model's address.
                    vm.Item.DeadlineDate = vm.Item.ActionDetail.PriorityDeadline(vm.Item.Priority, Fire.ReadAssessmentDate(vm.Address.Id));
                }
                vm.UpdateItem();
            }
        }

    }
}
