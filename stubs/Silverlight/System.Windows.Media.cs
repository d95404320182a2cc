// Stands in for Silverlight's runtime (System.Windows.Media): colours, brushes and projections,
// kept as values only. It draws nothing.
using System;
using System.Collections.ObjectModel;

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }

        public override string ToString()
        {
            return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B);
        }
    }

    /// <summary>
    /// Only Orange and White exist here, where Silverlight's Colors has many more named colours, so
    /// no other name is found.
    /// </summary>
    public static class Colors
    {
        public static Color Orange
        {
            get { return Color.FromArgb(0xFF, 0xFF, 0xA5, 0x00); }
        }

        public static Color White
        {
            get { return Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF); }
        }
    }

    public abstract class Brush : DependencyObject
    {
    }

    public class SolidColorBrush : Brush
    {
        /// <summary>
        /// Unlike Silverlight's SolidColorBrush, this one has no constructor that takes a Color, so
        /// Color has to be set as a property.
        /// </summary>
        public Color Color { get; set; }
    }

    public class GradientStop : DependencyObject
    {
        public Color Color { get; set; }
        public double Offset { get; set; }
    }

    public class GradientStopCollection : Collection<GradientStop>
    {
    }

    public abstract class GradientBrush : Brush
    {
        public GradientBrush()
        {
            GradientStops = new GradientStopCollection();
        }

        public GradientStopCollection GradientStops { get; set; }
    }

    public class LinearGradientBrush : GradientBrush
    {
        public LinearGradientBrush()
        {
            EndPoint = new Point(1, 1);
        }

        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }
    }

    public class RadialGradientBrush : GradientBrush
    {
        public RadialGradientBrush()
        {
            GradientOrigin = new Point(0.5, 0.5);
            Center = new Point(0.5, 0.5);
            RadiusX = 0.5;
            RadiusY = 0.5;
        }

        public Point GradientOrigin { get; set; }
        public Point Center { get; set; }
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
    }

    public abstract class Projection : DependencyObject
    {
    }

    public class PlaneProjection : Projection
    {
        public double RotationX { get; set; }
        public double RotationY { get; set; }
    }
}
