/*
 * Pairs an image source with a file path as two plain settable properties.
 */
using Xamarin.Forms;

namespace DralaVio.Common
{
    public class CameraResult
    {
        public ImageSource Picture { set; get; }
        public string FilePath { set; get; }
    }
}
