// Stands in for Silverlight's runtime (System.Windows.Input): the mouse events that the host raises.
namespace System.Windows.Input
{
    public class MouseButtonEventArgs : RoutedEventArgs
    {
    }

    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}
