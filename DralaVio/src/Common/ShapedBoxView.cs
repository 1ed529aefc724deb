using System.Collections.Generic;
using Xamarin.Forms;

namespace DralaVio.Common
{
    /// <summary>
    /// A BoxView drawn by its platform renderer as a closed polygon through Coords.
    /// </summary>
    public class ShapedBoxView : BoxView
    {
        public ShapedBoxView()
        {

        }

        public static readonly BindableProperty FillColorProperty =
            BindableProperty.Create("FillColor", typeof(Color), typeof(ShapedBoxView), Color.Default);

        public Color FillColor
        {
            get { return (Color)GetValue(FillColorProperty); }
            set { SetValue(FillColorProperty, value); }
        }

        public static readonly BindableProperty StrokeColorProperty =
            BindableProperty.Create("StrokeColor", typeof(Color), typeof(ShapedBoxView), Color.Default);

        public Color StrokeColor
        {
            get { return (Color)GetValue(StrokeColorProperty); }
            set { SetValue(StrokeColorProperty, value); }
        }

        public static readonly BindableProperty StrokeThicknessProperty =
            BindableProperty.Create("StrokeThickness", typeof(double), typeof(ShapedBoxView), 0.0);

        public double StrokeThickness
        {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }

        public static readonly BindableProperty CoordsProperty =
            BindableProperty.Create("Coords", typeof(IList<Point>), typeof(ShapedBoxView), null, defaultValueCreator: bindable => new List<Point>());

        public IList<Point> Coords
        {
            get { return (IList<Point>)GetValue(CoordsProperty); }
            set { SetValue(CoordsProperty, value); }
        }
    }
}
