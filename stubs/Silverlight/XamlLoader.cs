// Stands in for Silverlight's XAML parser: Application.LoadComponent reads the embedded XAML that
// a "/Assembly;component/Path" uri names and builds it into the component, with stand-in objects.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Xml;

namespace System.Windows
{
    internal static class XamlLoader
    {
        private const string XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";
        private const string XmlnsNamespace = "http://www.w3.org/2000/xmlns/";

        public static void Load(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(new[] { ";component/" }, StringSplitOptions.None);
            Assembly assembly = Assembly.Load(parts[0]);
            XmlDocument document = new XmlDocument();
            using (Stream stream = assembly.GetManifestResourceStream(parts[0] + "." + parts[1].Replace('/', '.')))
            {
                document.Load(stream);
            }
            // The root element's attributes and content go onto the component itself.
            Fill(component, document.DocumentElement, component);
        }

        private static Type FindType(string name)
        {
            // Types are matched by their short name among this assembly's exported types, whatever
            // the element's XML namespace, while Silverlight's parser resolves each xmlns prefix
            // to its own assemblies and namespaces.
            return typeof(XamlLoader).Assembly.GetExportedTypes().SingleOrDefault(t => t.Name == name);
        }

        private static object Create(XmlElement element, object component)
        {
            Type type = FindType(element.LocalName);
            if (type == null) throw new XmlException("No element " + element.LocalName + " in " + component.GetType().Name);
            object item = Activator.CreateInstance(type);
            if (item is Storyboard) ((Storyboard)item).nameScope = (FrameworkElement)component;
            Fill(item, element, component);
            return item;
        }

        private static void Fill(object item, XmlElement element, object component)
        {
            foreach (XmlAttribute attribute in element.Attributes)
            {
                if (attribute.NamespaceURI == XmlnsNamespace) continue;
                if (attribute.NamespaceURI == XamlNamespace)
                {
                    // x:Name names the object; x:Class is the component itself.
                    if (attribute.LocalName == "Name") ((DependencyObject)item).name = attribute.Value;
                    continue;
                }
                Set(item, attribute.LocalName, attribute.Value, component);
            }
            foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
            {
                int dot = child.LocalName.IndexOf('.');
                if (dot < 0)
                {
                    ((DependencyObject)item).AddContent(Create(child, component));
                    continue;
                }
                // A property element sets that property, or fills it where it is a collection.
                PropertyInfo property = item.GetType().GetProperty(child.LocalName.Substring(dot + 1));
                object value = property.GetValue(item);
                foreach (XmlElement content in child.ChildNodes.OfType<XmlElement>())
                {
                    object made = Create(content, component);
                    if (value is IDictionary) ((IDictionary)value).Add(((DependencyObject)made).name, made);
                    else if (value is IList) ((IList)value).Add(made);
                    else property.SetValue(item, made);
                }
            }
        }

        private static void Set(object item, string name, string text, object component)
        {
            int dot = name.IndexOf('.');
            if (dot > 0)
            {
                // Owner.Property goes through the owner's SetProperty, where the stand-in has one.
                Type owner = FindType(name.Substring(0, dot));
                // An attribute whose owner type or Set method is not found is dropped without an
                // error, while Silverlight's parser fails on it.
                MethodInfo setter = owner == null ? null : owner.GetMethod("Set" + name.Substring(dot + 1));
                if (setter != null) setter.Invoke(null, new[] { item, Convert(text, setter.GetParameters()[1].ParameterType) });
                return;
            }
            EventInfo handled = item.GetType().GetEvent(name);
            if (handled != null)
            {
                // Joined to the component's method of that name; a missing one is an error.
                handled.AddEventHandler(item, Delegate.CreateDelegate(handled.EventHandlerType, component, text));
                return;
            }
            // A property that only lays out (column widths, wrapping, scroll bars) is not modelled
            // by the stand-in, and passed over.
            PropertyInfo property = item.GetType().GetProperty(name);
            if (property != null) property.SetValue(item, Convert(text, property.PropertyType));
        }

        private static object Convert(string text, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string) || type == typeof(object)) return text;
            if (type.IsEnum) return Enum.Parse(type, text);
            if (type == typeof(Color)) return ParseColor(text);
            if (type == typeof(Brush)) return new SolidColorBrush { Color = ParseColor(text) };
            if (type == typeof(TimeSpan)) return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            if (type == typeof(Thickness) || type == typeof(Point))
            {
                double[] n = text.Split(',').Select(part => double.Parse(part, CultureInfo.InvariantCulture)).ToArray();
                if (type == typeof(Point)) return new Point(n[0], n[1]);
                // Only one or four values work: "10,5" fails here on n[2], while Silverlight reads
                // two values as left-and-right and top-and-bottom.
                return n.Length == 1 ? new Thickness(n[0]) : new Thickness(n[0], n[1], n[2], n[3]);
            }
            return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        // A named colour ("White"), or "#AARRGGBB", or "#RRGGBB" fully opaque.
        private static Color ParseColor(string text)
        {
            if (!text.StartsWith("#")) return (Color)typeof(Colors).GetProperty(text).GetValue(null);
            // Silverlight also reads the short "#RGB" and "#ARGB" forms, but here "#FFF" gives
            // argb 0xFFF with no alpha added, so A=0, R=0, G=0x0F and B=0xFF.
            uint argb = uint.Parse(text.Substring(1), NumberStyles.HexNumber);
            if (text.Length == 7) argb |= 0xFF000000;
            return Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
        }
    }
}
