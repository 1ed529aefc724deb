/*
 * When an element is attached, turns off universal access from file URLs and loads the element's
 * Uri string straight into the native WebView.
 */
using Android.Webkit;
using DralaVio.Common;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;


namespace DralaVio.Droid
{
    public class WebViewExRenderer : WebViewRenderer
    {
        public WebViewExRenderer()
        { }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                Common.WebViewEx objElement = Element as Common.WebViewEx;

                // Keeps pages loaded from file URLs from reaching other origins.
                Control.Settings.AllowUniversalAccessFromFileURLs = false;
                // The URL comes only from the element at attach time; later changes to Uri are not
                // reloaded here.
                Control.LoadUrl(objElement.Uri);
            }
        }
    }
}
