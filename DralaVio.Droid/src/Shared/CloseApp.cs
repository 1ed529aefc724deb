using Android.App;
using DralaVio.Common;

namespace DralaVio.Shared
{
    public class CloseApp : ICloseApp
    {
        // Forms on Android does not implement Application.Quit: the app ends as an Android app does,
        // its activities finishing.
        public void closeApp()
        {
            ((Activity)Xamarin.Forms.Forms.Context).FinishAffinity();
        }
    }
}
