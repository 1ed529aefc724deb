/*
 * A list cell whose layout is defined entirely in its compiled XAML.
 */
using DralaVio.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.ViewCells
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class FRAQuestionItemCellV2 : ViewCell
	{
		public FRAQuestionItemCellV2 ()
		{
			// Builds the XAML view tree; named elements are null until this runs.
			InitializeComponent ();
		}
	}
}
