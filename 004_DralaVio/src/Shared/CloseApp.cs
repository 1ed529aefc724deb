using DralaVio.Common;

namespace DralaVio.Shared
{
    public class CloseApp : ICloseApp
    {
        public void closeApp()
        {
            Xamarin.Forms.Application.Current.Quit();
        }
    }
}
