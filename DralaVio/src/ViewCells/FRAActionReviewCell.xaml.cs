/*
 * Writes user edits from this list cell back to its bound review item. All four change handlers
 * funnel into one save routine, which ignores events raised while the binding context is being
 * replaced. A priority change also recomputes the deadline from the assessment date before saving.
 */
using System;
using DralaVio.Core.Modules;
using DralaVio.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.ViewCells
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FRAActionReviewCell : ViewCell
	{
		/// <summary>
		/// Set only for the duration of the base binding-context update, so saves are skipped then.
		/// </summary>
		private bool bindingModel;
		public FRAActionReviewCell()
		{
			bindingModel = false;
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
			// Only the priority picker triggers deadline recalculation.
			SaveViewModel(sender == PriorityPicker);
		}

		private void EntryEx_Completed(object sender, EventArgs e)
		{
			SaveViewModel(false);
		}

		private void EntryEx_Unfocused(object sender, EventArgs e)
		{
			SaveViewModel(false);
		}
		private void SaveViewModel(bool recalcDate)
		{
			if (bindingModel) return;
			// A binding context of any other type makes this a no-op.
			if (this.BindingContext is FRAActionReviewItemViewModel item)
			{
				if (recalcDate)
				{
					item.Item.DeadlineDate = item.Item.ActionDetail.PriorityDeadline(item.Item.Priority, Fire.ReadAssessmentDate(item.Address.Id));
				}
				item.UpdateItem();
			}

		}
	}
}
