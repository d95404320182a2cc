// Stands in for the Silverlight plug-in that hosts MyColorSprite in a browser: it starts the app
// and plays a user's mouse and keyboard from standard input, one action a line, echoing each.
// It draws nothing; "show" prints what an element shows.
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SilverlightHost
{
    public class Host
    {
        // Starts the application as the plug-in does, and takes the page it shows.
        public Host(Application app)
        {
            app.Start();
            Page = (FrameworkElement)app.RootVisual;
        }

        public FrameworkElement Page { get; private set; }

        public static int Main()
        {
            Host host = new Host(new MyColorSprite.App());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Console.WriteLine("> " + line);
                string answer = host.Play(line);
                if (answer != null) Console.WriteLine(answer);
            }
            return 0;
        }

        // Plays one action: slide NAME VALUE, type NAME TEXT, select NAME INDEX, click NAME or
        // show NAME. Returns what it prints, or null.
        public string Play(string line)
        {
            string[] words = line.Split(new[] { ' ' }, 3);
            if (words.Length < 2) return "refused: an action is a verb and a name";
            string name = words[1];
            string argument = words.Length > 2 ? words[2] : string.Empty;
            object element = Page.FindName(name);
            if (element == null) return "refused: the page has no element named " + name;
            if (words[0] == "show") return name + ": " + Show(element);
            Control control = element as Control;
            if (control != null && !control.IsEnabled) return "refused: " + name + " is disabled";

            switch (words[0])
            {
                case "slide":
                    Slider slider = element as Slider;
                    double value;
                    if (slider == null) return NotA("slider", name, element);
                    if (!double.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return "refused: " + argument + " is no number";
                    slider.Value = value;
                    return null;
                case "type":
                    TextBox box = element as TextBox;
                    if (box == null) return NotA("text box", name, element);
                    if (box.IsReadOnly) return "refused: " + name + " is read-only";
                    box.Text = argument;
                    return null;
                case "select":
                    ComboBox combo = element as ComboBox;
                    int index;
                    if (combo == null) return NotA("combo box", name, element);
                    if (!int.TryParse(argument, out index) || index < 0 || index >= combo.Items.Count) return "refused: " + name + " has no item " + argument;
                    combo.SelectedIndex = index;
                    return null;
                case "click":
                    UIElement clicked = element as UIElement;
                    if (clicked == null) return NotA("element on the page", name, element);
                    clicked.HostClick();
                    return null;
                default:
                    return "refused: no action " + words[0];
            }
        }

        private static string NotA(string kind, string name, object element)
        {
            return "refused: " + name + " is a " + element.GetType().Name + ", not a " + kind;
        }

        private static string Show(object element)
        {
            string shown;
            if (element is TextBox) shown = ((TextBox)element).Text;
            else if (element is TextBlock) shown = ((TextBlock)element).Text;
            else if (element is ContentControl) shown = Convert.ToString(((ContentControl)element).Content, CultureInfo.InvariantCulture);
            else if (element is Slider) shown = Number(((Slider)element).Value);
            else if (element is ComboBox)
            {
                ComboBox combo = (ComboBox)element;
                shown = "selected " + combo.SelectedIndex + " " + Item(combo.SelectedItem)
                    + ", items " + string.Join(", ", combo.Items.Select(Item));
            }
            else if (element is Rectangle)
            {
                Rectangle rectangle = (Rectangle)element;
                shown = Fill(rectangle.Fill) + ", Tag " + (rectangle.Tag ?? "none");
            }
            else if (element is PlaneProjection)
            {
                PlaneProjection projection = (PlaneProjection)element;
                shown = "RotationX " + Number(projection.RotationX) + " RotationY " + Number(projection.RotationY);
            }
            else shown = element.GetType().Name;
            Control control = element as Control;
            return control != null && !control.IsEnabled ? shown + " (disabled)" : shown;
        }

        private static string Item(object item)
        {
            ContentControl content = item as ContentControl;
            return Convert.ToString(content != null ? content.Content : item, CultureInfo.InvariantCulture);
        }

        private static string Fill(Brush brush)
        {
            if (brush is SolidColorBrush) return ((SolidColorBrush)brush).Color.ToString();
            if (!(brush is GradientBrush)) return "no fill";
            string shown;
            if (brush is LinearGradientBrush)
            {
                LinearGradientBrush linear = (LinearGradientBrush)brush;
                shown = "LinearGradientBrush StartPoint " + Point(linear.StartPoint) + " EndPoint " + Point(linear.EndPoint);
            }
            else
            {
                RadialGradientBrush radial = (RadialGradientBrush)brush;
                shown = "RadialGradientBrush GradientOrigin " + Point(radial.GradientOrigin) + " Center " + Point(radial.Center)
                    + " RadiusX " + Number(radial.RadiusX) + " RadiusY " + Number(radial.RadiusY);
            }
            return shown + " stops [" + string.Join(", ", ((GradientBrush)brush).GradientStops.Select(
                stop => stop.Color + " at " + Number(stop.Offset))) + "]";
        }

        private static string Point(Point point)
        {
            return Number(point.X) + "," + Number(point.Y);
        }

        private static string Number(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
