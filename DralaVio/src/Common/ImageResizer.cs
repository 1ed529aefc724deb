/*
 * A static helper offering a resize entry point that takes image bytes and a target width and
 * height.
 */
using SkiaSharp;

namespace DralaVio.Common
{
    public static class ImageResizer
    {
        static ImageResizer()
        {

        }
        public static byte[] ResizeImage(byte[] imageData, float width, float height)
        {
            return null;
        }
    }
}
