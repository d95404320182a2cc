// Stands in for Silverlight's runtime (System.Windows.Shapes). It draws nothing.
using System.Windows.Media;

namespace System.Windows.Shapes
{
    public class Rectangle : FrameworkElement
    {
        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
        public double StrokeThickness { get; set; }
    }
}
