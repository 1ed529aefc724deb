using System.Threading.Tasks;
using Xamarin.Forms;

namespace DralaVio.Core.Dependency
{
    /// <summary>
    /// Image utilities
    /// </summary>
    public interface IImageMeta
    {
        /// <summary>
        /// Get the dimensions of the given image file
        /// </summary>
        /// <param name="fileName">Full path to the image file</param>
        /// <returns>The dimensions of the image in question from <see cref="Xamarin.Forms.Size"/> type</returns>
        Size GetImageDimensions(string fileName);

        /// <summary>
        /// Resize the new image and save to device. This method will save a new file from the fileName and set the final dimensions to the maxDimension.
        /// </summary>
        /// <param name="fileName">Guild for the file to scal</param>
        /// <param name="w">Original width</param>
        /// <param name="h">Original height</param>
        /// <param name="maxDimension">The max new dimensions</param>
        /// <returns>A task that returns a Byte[] of an </returns>
        Task<byte[]> ScaleImage(string fileName, double w, double h, double maxDimension);
    }
}
