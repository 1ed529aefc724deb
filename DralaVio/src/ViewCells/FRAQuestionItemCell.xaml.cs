/*
 * Code-behind for a list cell whose layout comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.ViewCells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FRAQuestionItemCell : ViewCell
    {
        public FRAQuestionItemCell()
        {
            // Loads the XAML-defined content into this cell.
            InitializeComponent();
        }
    }
}
