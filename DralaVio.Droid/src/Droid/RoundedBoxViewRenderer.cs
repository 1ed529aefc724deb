/*
 * Draws RoundedBoxView itself. It takes the view's drawing rectangle, shrinks it by
 * StrokeThickness, fills a rounded rectangle in FillColor, then strokes a rounded outline in
 * StrokeColor with the same corner radius.
 */
using Android.Graphics;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(DralaVio.Common.RoundedBoxView), typeof(DralaVio.Droid.RoundedBoxViewRenderer))]
// Link https://stackoverflow.com/questions/37912115/xamarin-forms-boxview-with-corners
namespace DralaVio.Droid
{
    public class RoundedBoxViewRenderer : BoxRenderer
    {
        public RoundedBoxViewRenderer()
        {
            // Without this the view would skip its own drawing, and Draw would not paint the
            // shape.
            SetWillNotDraw(false);
        }

        public override void Draw(Canvas canvas)
        {
            var rbv = (Common.RoundedBoxView)Element;

            var rect = new Rect();
            GetDrawingRect(rect);

            var smallerRect = rect;
            // The thickness is truncated to whole pixels per side; for example, a 100x50 rectangle
            // with thickness 2.5 becomes 96x46.
            smallerRect.Inset((int)rbv.StrokeThickness, (int)rbv.StrokeThickness);

            var paint = new Paint
            {
                Color = rbv.FillColor.ToAndroid(),
                AntiAlias = true
            };

            canvas.DrawRoundRect(new RectF(smallerRect), (float)rbv.CornerRadius, (float)rbv.CornerRadius, paint);

            //Draw the border
            paint.Color = rbv.StrokeColor.ToAndroid();
            paint.StrokeWidth = (float)rbv.StrokeThickness;
            // The stroke is centred on the rectangle's edge, so half its width falls outside it.
            paint.SetStyle(Paint.Style.Stroke);

            canvas.DrawRoundRect(new RectF(rect), (float)rbv.CornerRadius, (float)rbv.CornerRadius, paint);
        }
    }
}
