/*
 * Code-behind for a Xamarin.Forms ViewCell whose layout is defined in its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.ViewCells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FRAActionCompletionCell : ViewCell
    {
        public FRAActionCompletionCell()
        {
            // Builds the views declared in the XAML into this cell.
            InitializeComponent();
        }
    }
}
