using Android.Views;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android.AppCompat;

namespace DralaVio.Droid
{
    /// <summary>
    /// This renderer is to avoid Android TopPadding issue https://bugzilla.xamarin.com/show_bug.cgi?id=25114
    /// </summary>
    public class MasterDetailExRenderer : MasterDetailPageRenderer
    {
        public override void AddView(View child)
        {
            // Each child added must expose a TopPadding property; it is forced to 0 before the
            // base adds it.
            child.GetType().GetRuntimeProperty("TopPadding").SetValue(child, 0);
            base.AddView(child);
        }
    }
}
