/*
 * Draws ShapedBoxView itself. It first floods the whole canvas with FillColor, then builds a
 * closed polygon from Coords and draws it filled and outlined in StrokeColor.
 */
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(DralaVio.Common.ShapedBoxView), typeof(DralaVio.Droid.ShapedBoxViewRenderer))]
namespace DralaVio.Droid
{
    public class ShapedBoxViewRenderer : BoxRenderer
    {
        public ShapedBoxViewRenderer()
        {
            SetWillNotDraw(false);
        }

        public override void Draw(Canvas canvas)
        {
            var shape = (Common.ShapedBoxView)Element;

            Path path = new Path();
            Paint paint = new Paint();
            bool blnFirst = true;

            paint.SetStyle(Paint.Style.Fill);
            paint.Color = shape.FillColor.ToAndroid();
            paint.AntiAlias = true;
            // DrawPaint covers the entire canvas clip, not only the polygon.
            canvas.DrawPaint(paint);

            // The first point starts the path and each later one adds a straight edge. Coordinates
            // are used as raw canvas pixels, so an empty Coords draws nothing.
            foreach (var point in shape.Coords)
            {
                if (blnFirst == true)
                {
                    blnFirst = false;
                    path.MoveTo((float)point.X, (float)point.Y);
                }
                else
                {
                    path.LineTo((float)point.X, (float)point.Y);
                }
            }

            // Close adds the edge from the last point back to the first.
            path.Close();

            paint.StrokeWidth = (float)shape.StrokeThickness;
            paint.SetPathEffect(null);
            paint.Color = shape.StrokeColor.ToAndroid();
            // FillAndStroke paints the interior in StrokeColor too, so FillColor remains visible
            // only outside the polygon.
            paint.SetStyle(Paint.Style.FillAndStroke);
            paint.AntiAlias = true;
            canvas.DrawPath(path, paint);
        }
    }
}
