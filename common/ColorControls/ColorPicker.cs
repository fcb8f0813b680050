using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Microsoft.Windows.Controls
{
    /// <summary>
    /// A hue wheel around a saturation/lightness triangle. A press or drag on the ring sets the
    /// hue (ColorWheelSlider.Value, 0..360, marked by CircleRGB); one inside the triangle sets the
    /// picker's own saturation and lightness. Both are handled before the pages' handlers of the
    /// same mouse events, which then read the colour through HSLtoRGB. Saturation and lightness
    /// run 0..1. In the triangle (94 wide, 81.4 high, apex at the top) the pure hue is the apex,
    /// black and white the left and right corners: X is the lightness, Y grows as chroma falls.
    /// </summary>
    public class ColorPicker : UserControl
    {
        private const double Center = 75;
        private const double OuterRadius = 75;
        private const double InnerRadius = 59;
        private const double TriangleWidth = 94;
        private const double TriangleHeight = 81.4;

        public Ellipse CircleRGB;
        public Slider ColorWheelSlider;
        public Grid TriangleGrid;

        private Canvas m_canvas;
        private Polygon m_triangleHue;
        private double m_dSaturation = 1;
        private double m_dLightness = 0.5;

        public ColorPicker()
        {
            Width = 2 * Center;
            Height = 2 * Center;
            m_canvas = new Canvas { Width = 2 * Center, Height = 2 * Center, Background = Brushes.Transparent };
            for (int i = 0; i < 360; i += 5)
            {
                m_canvas.Children.Add(RingSegment(i, i + 5, HSLtoRGB(i + 2.5, 1, 0.5)));
            }

            TriangleGrid = new Grid { Width = TriangleWidth, Height = TriangleHeight };
            Polygon triangleGrey = CreateTriangle();
            triangleGrey.Fill = new LinearGradientBrush(Colors.Black, Colors.White, 0);
            m_triangleHue = CreateTriangle();
            m_triangleHue.OpacityMask = new LinearGradientBrush(Colors.Black, Colors.Transparent, 90);
            TriangleGrid.Children.Add(triangleGrey);
            TriangleGrid.Children.Add(m_triangleHue);
            // The triangle's centre sits on the wheel's centre.
            Canvas.SetLeft(TriangleGrid, Center - TriangleWidth / 2);
            Canvas.SetTop(TriangleGrid, Center - TriangleGrid.Height * 2 / 3);
            m_canvas.Children.Add(TriangleGrid);

            CircleRGB = new Ellipse { Width = 12, Height = 12, Stroke = Brushes.White, StrokeThickness = 2 };
            m_canvas.Children.Add(CircleRGB);

            ColorWheelSlider = new Slider { Minimum = 0, Maximum = 360, Visibility = Visibility.Collapsed };
            ColorWheelSlider.ValueChanged += (sender, e) => ShowHue();
            ShowHue();

            Content = m_canvas;
            PreviewMouseLeftButtonDown += (sender, e) => Pick(e);
            PreviewMouseMove += (sender, e) =>
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    Pick(e);
                }
            };
        }

        /// <summary>
        /// The colour at the current hue and the saturation and lightness picked in the triangle.
        /// </summary>
        public ColorElements HSLtoRGB()
        {
            return HSLtoRGB(ColorWheelSlider.Value, m_dSaturation, m_dLightness);
        }

        /// <summary>
        /// The colour at the current hue.
        /// </summary>
        public ColorElements HSLtoRGB(double s, double l)
        {
            return HSLtoRGB(ColorWheelSlider.Value, s, l);
        }

        public ColorElements HSLtoRGB(double h, double s, double l)
        {
            double dChroma = (1 - Math.Abs(2 * l - 1)) * s;
            double dSector = (h % 360 + 360) % 360 / 60;
            double dSecond = dChroma * (1 - Math.Abs(dSector % 2 - 1));
            double dR = 0, dG = 0, dB = 0;
            switch ((int)dSector)
            {
                case 0: dR = dChroma; dG = dSecond; break;
                case 1: dR = dSecond; dG = dChroma; break;
                case 2: dG = dChroma; dB = dSecond; break;
                case 3: dG = dSecond; dB = dChroma; break;
                case 4: dR = dSecond; dB = dChroma; break;
                default: dR = dChroma; dB = dSecond; break;
            }
            double dMin = l - dChroma / 2;
            return new ColorElements((byte)Math.Round((dR + dMin) * 255), (byte)Math.Round((dG + dMin) * 255), (byte)Math.Round((dB + dMin) * 255));
        }

        /// <summary>
        /// Hue 0..360, saturation and lightness 0..1 of a colour of 0..255 channels.
        /// </summary>
        public void RGBtoHSL(double r, double g, double b, ref double h, ref double s, ref double l)
        {
            r /= 255;
            g /= 255;
            b /= 255;
            double dMax = Math.Max(r, Math.Max(g, b));
            double dMin = Math.Min(r, Math.Min(g, b));
            double dChroma = dMax - dMin;
            l = (dMax + dMin) / 2;
            s = dChroma == 0 ? 0 : Math.Min(1, dChroma / (1 - Math.Abs(2 * l - 1)));
            if (dChroma == 0)
                h = 0;
            else if (dMax == r)
                h = 60 * ((g - b) / dChroma + 6) % 360;
            else if (dMax == g)
                h = 60 * ((b - r) / dChroma + 2);
            else
                h = 60 * ((r - g) / dChroma + 4);
        }

        /// <summary>
        /// The point of a colour in the triangle: X the lightness across the width (whole pixels),
        /// Y the height times (1 - chroma).
        /// </summary>
        public Point RGBtoHSL(double r, double g, double b)
        {
            double h = 0, s = 0, l = 0;
            RGBtoHSL(r, g, b, ref h, ref s, ref l);
            double dChroma = (1 - Math.Abs(2 * l - 1)) * s;
            return new Point(Math.Round(l * TriangleWidth), (1 - dChroma) * TriangleGrid.Height);
        }

        private void Pick(MouseEventArgs e)
        {
            Point p = e.GetPosition(m_canvas);
            double dX = p.X - Center;
            double dY = Center - p.Y;
            double dRadius = Math.Sqrt(dX * dX + dY * dY);
            if (dRadius >= InnerRadius && dRadius <= OuterRadius)
            {
                ColorWheelSlider.Value = (Math.Atan2(dY, dX) * 180 / Math.PI + 360) % 360;
                return;
            }

            Point t = e.GetPosition(TriangleGrid);
            if (t.Y >= 0 && t.Y <= TriangleGrid.Height && Math.Abs(t.X - TriangleWidth / 2) <= t.Y / 1.732)
            {
                double dChroma = 1 - t.Y / TriangleGrid.Height;
                m_dLightness = Math.Max(0, Math.Min(1, t.X / TriangleWidth));
                double dRoom = 1 - Math.Abs(2 * m_dLightness - 1);
                m_dSaturation = dRoom <= 0 ? 0 : Math.Min(1, dChroma / dRoom);
            }
        }

        /// <summary>
        /// Puts the marker on the ring at the hue and fills it and the triangle's apex with it.
        /// </summary>
        private void ShowHue()
        {
            ColorElements hue = HSLtoRGB(ColorWheelSlider.Value, 1, 0.5);
            SolidColorBrush brush = new SolidColorBrush(Color.FromRgb((byte)hue.R, (byte)hue.G, (byte)hue.B));
            CircleRGB.Fill = brush;
            m_triangleHue.Fill = brush;
            Point p = OnCircle(ColorWheelSlider.Value, (InnerRadius + OuterRadius) / 2);
            Canvas.SetLeft(CircleRGB, p.X - CircleRGB.Width / 2);
            Canvas.SetTop(CircleRGB, p.Y - CircleRGB.Height / 2);
        }

        private static Polygon CreateTriangle()
        {
            return new Polygon { Points = new PointCollection { new Point(TriangleWidth / 2, 0), new Point(0, TriangleHeight), new Point(TriangleWidth, TriangleHeight) } };
        }

        private static Path RingSegment(double dFrom, double dTo, ColorElements color)
        {
            PathFigure figure = new PathFigure { StartPoint = OnCircle(dFrom, OuterRadius), IsClosed = true };
            figure.Segments.Add(new ArcSegment(OnCircle(dTo, OuterRadius), new Size(OuterRadius, OuterRadius), 0, false, SweepDirection.Counterclockwise, true));
            figure.Segments.Add(new LineSegment(OnCircle(dTo, InnerRadius), true));
            figure.Segments.Add(new ArcSegment(OnCircle(dFrom, InnerRadius), new Size(InnerRadius, InnerRadius), 0, false, SweepDirection.Clockwise, true));
            return new Path
            {
                Data = new PathGeometry(new[] { figure }),
                Fill = new SolidColorBrush(Color.FromRgb((byte)color.R, (byte)color.G, (byte)color.B))
            };
        }

        private static Point OnCircle(double dAngle, double dRadius)
        {
            double dRadian = dAngle * Math.PI / 180;
            return new Point(Center + dRadius * Math.Cos(dRadian), Center - dRadius * Math.Sin(dRadian));
        }
    }
}
