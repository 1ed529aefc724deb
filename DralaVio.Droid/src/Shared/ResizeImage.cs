using System;
using DralaVio.Common;
using SkiaSharp;

namespace DralaVio.Shared
{
    /// <summary>
    /// Image data in, JPEG data out, drawn with SkiaSharp.
    /// </summary>
    public class ResizeImage : IResizeImage
    {
        /// <summary>
        /// Fits the image in the width and height given, keeping its aspect ratio. A width or
        /// height of 0 leaves that side free; both 0 keep the size.
        /// </summary>
        byte[] IResizeImage.ResizeImage(ref byte[] aImageData, int intQuality, float dblWidth, float dblHeight)
        {
            using (SKBitmap objBitmap = SKBitmap.Decode(aImageData))
            {
                double dblScale = Math.Min(dblWidth > 0 ? dblWidth / objBitmap.Width : double.MaxValue, dblHeight > 0 ? dblHeight / objBitmap.Height : double.MaxValue);
                if (dblScale == double.MaxValue)
                {
                    dblScale = 1;
                }

                SKImageInfo objInfo = new SKImageInfo(Math.Max(1, (int)Math.Round(objBitmap.Width * dblScale)), Math.Max(1, (int)Math.Round(objBitmap.Height * dblScale)));
                using (SKBitmap objResized = objBitmap.Resize(objInfo, SKFilterQuality.Medium))
                using (SKData objData = objResized.Encode(SKEncodedImageFormat.Jpeg, intQuality))
                {
                    return objData.ToArray();
                }
            }
        }

        /// <summary>
        /// Writes the date and time the photo is stamped in its bottom right corner.
        /// </summary>
        public byte[] StampImage(ref byte[] aImageData)
        {
            using (SKBitmap objBitmap = SKBitmap.Decode(aImageData))
            using (SKCanvas objCanvas = new SKCanvas(objBitmap))
            using (SKPaint objPaint = new SKPaint { Color = SKColors.Yellow, TextSize = Math.Max(12, objBitmap.Height / 25f), IsAntialias = true, TextAlign = SKTextAlign.Right })
            {
                string strStamp = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                objCanvas.DrawText(strStamp, objBitmap.Width - objPaint.TextSize, objBitmap.Height - objPaint.TextSize, objPaint);
                using (SKData objData = objBitmap.Encode(SKEncodedImageFormat.Jpeg, 100))
                {
                    return objData.ToArray();
                }
            }
        }

        /// <summary>
        /// Height over width.
        /// </summary>
        public double GetImageAspectRatioV(ref byte[] aImageData)
        {
            int intWidth = 0;
            int intHeight = 0;
            GetImageSize(ref aImageData, ref intWidth, ref intHeight);
            return (double)intHeight / intWidth;
        }

        /// <summary>
        /// Width over height.
        /// </summary>
        public double GetImageAspectRatioH(ref byte[] aImageData)
        {
            int intWidth = 0;
            int intHeight = 0;
            GetImageSize(ref aImageData, ref intWidth, ref intHeight);
            return (double)intWidth / intHeight;
        }

        public bool GetImageSize(ref byte[] aImageData, ref int intWidth, ref int intHeight)
        {
            using (SKCodec objCodec = SKCodec.Create(new SKMemoryStream(aImageData)))
            {
                if (objCodec == null)
                {
                    return false;
                }
                intWidth = objCodec.Info.Width;
                intHeight = objCodec.Info.Height;
                return true;
            }
        }
    }
}
