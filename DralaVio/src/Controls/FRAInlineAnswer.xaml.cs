/*
 * Code-behind for a XAML-defined Xamarin.Forms view whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FRAInlineAnswer : ContentView
    {
        public FRAInlineAnswer()
        {
            // Builds the children declared in XAML; without this call the view shows nothing.
            InitializeComponent();
        }
    }
}
