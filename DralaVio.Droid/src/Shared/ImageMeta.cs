/*
 * Reads image sizes and produces downscaled JPEG copies of image files on Android.
 * GetImageDimensions decodes only the header bounds. ScaleImage shrinks an image so its longer
 * side fits a limit, bakes the EXIF rotation into the pixels and compresses the result to a
 * temporary JPEG. It then uses ApplyExif and CopyAttrBlock to copy selected EXIF tags from the
 * source onto the result before returning its bytes.
 */
using System;
using Android.Graphics;
using Xamarin.Forms;
using System.IO;
using System.Threading.Tasks;
using Android.Media;
using Android.Content;
using Android.OS;

namespace DralaVio.Shared
{
    using Core;
    using Core.Dependency;

    public class ImageMeta : IImageMeta
    {
        /// JPEG compression factor
        const int JPEG_COMPRESSION = 95;

        /// <summary>
        /// Get the width and height of an image file
        /// </summary>
        /// <param name="fileName">location of the image file</param>
        /// <returns>size of the image</returns>
        public Size GetImageDimensions(string fileName)
        {
            // The size stays zero by zero when the file does not exist.
            Size imgSize = Size.Zero;
            if (File.Exists(fileName))
            {
                BitmapFactory.Options options = new BitmapFactory.Options();
                // With InJustDecodeBounds set, DecodeFile fills OutWidth and OutHeight without
                // loading any pixels.
                options.InJustDecodeBounds = true;
                BitmapFactory.DecodeFile(fileName, options);
                imgSize.Height = options.OutHeight;
                imgSize.Width = options.OutWidth;
            }
            return imgSize;
        }

        /// <summary>
        /// Scale the image preserving the aspect ratio
        /// </summary>
        /// <param name="fileName">location of the image file</param>
        /// <param name="w">current width</param>
        /// <param name="h">current height</param>
        /// <param name="maxDimension">maximum dimension of an image dimension</param>
        /// <returns>scaled image</returns>
        public async Task<byte[]> ScaleImage(string fileName, double w, double h, double maxDimension)
        {
            byte[] bytes = new byte[] { };

            // An image already within the limit on both sides comes back unchanged, with its EXIF
            // untouched.
            if (w <= maxDimension && h <= maxDimension) return File.ReadAllBytes(fileName);

            // For example, w 4000, h 3000 and maxDimension 1000 give a factor of 0.25, so the
            // output is about 1000 by 750 before rotation.
            double factor = maxDimension / Math.Max(w, h);
            
            //keep exif info
            ExifInterface currentExif = new ExifInterface(fileName);
            // The source EXIF is read before any file is written, so its tags can be copied onto
            // the result later.
            int rotation = this.GetExifRotation(currentExif);

            Matrix matrix = new Matrix();
            matrix.SetScale((float)factor, (float)factor);
            // Rotation is applied after scaling, so a 90 degree tag turns the 1000 by 750 example
            // into 750 by 1000 pixels; ApplyExif then resets the orientation tag so viewers do not
            // rotate the image again.
            matrix.PostRotate((float)rotation);
            Bitmap sourceBitmap = BitmapFactory.DecodeFile(fileName);
            // Here w and h serve as the source crop size, so they must match the decoded bitmap's
            // real dimensions.
            Bitmap scaledBitmap = Bitmap.CreateBitmap(
                sourceBitmap,
                0, 0,
                (int)w, (int)h,
                matrix, false
                );
            // CreateBitmap may return the source bitmap itself, and recycling it then would
            // destroy the result.
            if (scaledBitmap != sourceBitmap)
            {
                sourceBitmap.Recycle();
            }

            //write the preliminary file
            var tempImageFile = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), System.IO.Path.GetTempFileName());
            try
            {
                // The stream is closed before ExifInterface opens the file, so it reads a complete
                // JPEG.
                using (FileStream fs = File.OpenWrite(tempImageFile))
                {
                    await scaledBitmap.CompressAsync(Bitmap.CompressFormat.Jpeg, JPEG_COMPRESSION, fs);
                }

                //now add back the keep exif info
                ExifInterface scaledExif = new ExifInterface(tempImageFile);
                // The EXIF tags are saved to the temp file before it is read back, so the returned
                // bytes carry the copied tags.
                this.ApplyExif(currentExif, scaledExif);

                bytes = File.ReadAllBytes(tempImageFile);

                if (File.Exists(tempImageFile))
                {
                    File.Delete(tempImageFile);
                }
            }
            finally
            {
                // This runs on success and failure alike; deleting the temp file again is a no-op
                // when the try block already removed it, and errors are swallowed.
                scaledBitmap.Recycle();
                try
                {
                    if (File.Exists(tempImageFile))
                    {
                        File.Delete(tempImageFile);
                    }
                }
                catch(Exception)
                {

                }
            }

            return bytes;
        }

        /// <summary>
        /// Read the rotation from the exif info
        /// </summary>
        /// <param name="exif">exif info</param>
        /// <returns>rotation in degrees</returns>
        private int GetExifRotation(ExifInterface exif)
        {
            int rotationInDegrees = 0;
            int exifOrientation = exif.GetAttributeInt(ExifInterface.TagOrientation, 0);
            // Only the three rotation values map to degrees; a normal, flipped or missing
            // orientation (default 0) gives 0.
            switch (exifOrientation)
            {
                case ((int)Android.Media.Orientation.Rotate180):
                    {
                        rotationInDegrees = 180;
                        break;
                    }
                case ((int)Android.Media.Orientation.Rotate90):
                    {
                        rotationInDegrees = 90;
                        break;
                    }
                case ((int)Android.Media.Orientation.Rotate270):
                    {
                        rotationInDegrees = 270;
                        break;
                    }
            }
            return rotationInDegrees;
        }

        /// <summary>
        /// Copy the exif info from one exif to the next
        /// </summary>
        /// <param name="curExif">current/original exif</param>
        /// <param name="newExif">new/scaled exif</param>
        private void ApplyExif(ExifInterface curExif, ExifInterface newExif)
        {
            // Block 1 holds the date, GPS position, make, model, flash, orientation and white
            // balance.
            this.CopyAttrBlock(curExif, newExif, 1);
            // The source orientation was copied just above, and it is overwritten with Normal when
            // the pixels were rotated.
            if (this.GetExifRotation(curExif) != 0)
            {
                newExif.SetAttribute(ExifInterface.TagOrientation, ((int)Android.Media.Orientation.Normal).ToString());
            }

            var sdkVersion = Build.VERSION.SdkInt;
            // Blocks 2 to 4 are copied only on devices at or above each listed SDK level.
            if (sdkVersion >= BuildVersionCodes.FroyoMr1)
            {
                this.CopyAttrBlock(curExif, newExif, 2);
            }
            if (sdkVersion >= BuildVersionCodes.Gingerbread)
            {
                this.CopyAttrBlock(curExif, newExif, 3);
            }
            if (sdkVersion >= BuildVersionCodes.Honeycomb)
            {
                this.CopyAttrBlock(curExif, newExif, 4);
            }

            // This writes the copied tags into the temp JPEG file on disk.
            newExif.SaveAttributes();
        }
        /// The different exif attributes
        private static readonly string[][] EXIF_ATTRS = new[] {
            new[]{
                ExifInterface.TagImageLength,
                ExifInterface.TagImageWidth
            },
            new[]{
                ExifInterface.TagDatetime,
                ExifInterface.TagGpsLatitude,
                ExifInterface.TagGpsLatitudeRef,
                ExifInterface.TagGpsLongitude,
                ExifInterface.TagGpsLongitudeRef,
                ExifInterface.TagMake,
                ExifInterface.TagModel,
                ExifInterface.TagFlash,
                ExifInterface.TagOrientation,
                ExifInterface.TagWhiteBalance },
            new[]{
                ExifInterface.TagFocalLength,
                ExifInterface.TagGpsDatestamp,
                ExifInterface.TagGpsProcessingMethod,
                ExifInterface.TagGpsTimestamp,
            },
            new[]{
                ExifInterface.TagGpsAltitude,
                ExifInterface.TagGpsAltitudeRef
            },
            new[]{
                ExifInterface.TagExposureTime
            }
        };


        /// <summary>
        /// Copy an exif attribute block
        /// </summary>
        /// <param name="oldExif">original exif</param>
        /// <param name="newExif">new exif</param>
        /// <param name="attrBlockIndex">the exif block</param>
        private void CopyAttrBlock(ExifInterface oldExif, ExifInterface newExif, int attrBlockIndex)
        {
            // A tag missing from the source comes back null and is skipped, so the target keeps
            // its own value for that tag.
            foreach (var attr in EXIF_ATTRS[attrBlockIndex])
            {
                var value = oldExif.GetAttribute(attr);
                if (value != null)
                {
                    newExif.SetAttribute(attr, value);
                }
            }
        }
    }
}
