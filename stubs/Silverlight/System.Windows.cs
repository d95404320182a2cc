// Stands in for Silverlight's runtime (System.Windows): the element tree, its events and the
// Application that the plug-in starts. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows
{
    public struct Point
    {
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    public struct Thickness
    {
        public Thickness(double uniformLength)
            : this(uniformLength, uniformLength, uniformLength, uniformLength)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    public enum VerticalAlignment { Top, Center, Bottom, Stretch }

    public enum HorizontalAlignment { Left, Center, Right, Stretch }

    public enum TextAlignment { Center, Left, Right, Justify }

    /// <summary>
    /// These arguments carry nothing, while Silverlight's RoutedEventArgs has OriginalSource and
    /// its mouse event arguments add Handled.
    /// </summary>
    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedPropertyChangedEventArgs<T> : RoutedEventArgs
    {
        public RoutedPropertyChangedEventArgs(T oldValue, T newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public T OldValue { get; private set; }
        public T NewValue { get; private set; }
    }

    public delegate void RoutedPropertyChangedEventHandler<T>(object sender, RoutedPropertyChangedEventArgs<T> e);

    public abstract class DependencyObject
    {
        // The x:Name of the XAML, or the Name that code gives an element; FindName looks for it.
        internal string name;

        // What FindName searches below this object.
        internal virtual IEnumerable<DependencyObject> LogicalChildren()
        {
            return Enumerable.Empty<DependencyObject>();
        }

        // Where an element written inside this one in XAML goes.
        internal virtual void AddContent(object content)
        {
            throw new InvalidOperationException(GetType().Name + " takes no content");
        }
    }

    public abstract class UIElement : DependencyObject
    {
        public UIElement()
        {
            Opacity = 1.0;
        }

        public double Opacity { get; set; }
        public Projection Projection { get; set; }

        public event MouseButtonEventHandler MouseLeftButtonDown;

        // The host's click: the left mouse button goes down on this element.
        internal virtual void HostClick()
        {
            // Only this element's own handlers run, while in Silverlight MouseLeftButtonDown
            // bubbles up through the parents until a handler marks it handled.
            if (MouseLeftButtonDown != null) MouseLeftButtonDown(this, new MouseButtonEventArgs());
        }

        internal override IEnumerable<DependencyObject> LogicalChildren()
        {
            return base.LogicalChildren().Concat(new[] { Projection }.OfType<DependencyObject>());
        }
    }

    public class ResourceDictionary : Dictionary<object, object>
    {
    }

    public abstract class FrameworkElement : UIElement
    {
        public FrameworkElement()
        {
            Width = double.NaN;
            Height = double.NaN;
            Resources = new ResourceDictionary();
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public double Width { get; set; }
        public double Height { get; set; }
        public Thickness Margin { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public object Tag { get; set; }
        public ResourceDictionary Resources { get; private set; }

        // Finds a name among this element, its resources and all that stands in its tree now, so
        // an element that has been removed is found no more.
        public object FindName(string name)
        {
            return Find(this, name);
        }

        private static DependencyObject Find(DependencyObject item, string name)
        {
            if (item.name == name) return item;
            foreach (DependencyObject child in item.LogicalChildren())
            {
                DependencyObject found = Find(child, name);
                if (found != null) return found;
            }
            return null;
        }

        internal override IEnumerable<DependencyObject> LogicalChildren()
        {
            return base.LogicalChildren().Concat(Resources.Values.OfType<DependencyObject>());
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class ApplicationServiceContext
    {
    }

    public interface IApplicationService
    {
        void StartService(ApplicationServiceContext context);
        void StopService();
    }

    public class Application
    {
        private static Application _current;

        public Application()
        {
            _current = this;
            ApplicationLifetimeObjects = new List<object>();
        }

        public static Application Current
        {
            get { return _current; }
        }

        /// <summary>
        /// RootVisual can be replaced here any number of times, while Silverlight takes it only
        /// once per application.
        /// </summary>
        public UIElement RootVisual { get; set; }
        public IList ApplicationLifetimeObjects { get; private set; }

        public event StartupEventHandler Startup;

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.Load(component, resourceLocator);
        }

        // The plug-in's start, as the host plays it: the lifetime objects start, then Startup.
        internal void Start()
        {
            foreach (IApplicationService service in ApplicationLifetimeObjects.OfType<IApplicationService>())
            {
                service.StartService(new ApplicationServiceContext());
            }
            if (Startup != null) Startup(this, new StartupEventArgs());
        }
    }
}
