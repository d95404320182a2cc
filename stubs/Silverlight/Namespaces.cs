// Stands in for Silverlight's runtime: namespaces that MyColorSprite names only in using lines,
// each with one type so that it exists, and nothing more.
namespace System.Windows.Ink
{
    public class StrokeCollection
    {
    }
}

namespace System.Windows.Media.Effects
{
    public abstract class Effect
    {
    }
}

namespace System.Windows.Threading
{
    public class DispatcherTimer
    {
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
    }
}
