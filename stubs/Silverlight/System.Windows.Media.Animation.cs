// Stands in for Silverlight's runtime (System.Windows.Media.Animation): a storyboard puts each
// animation's target property at its To value at once; nothing animates over time.
using System;
using System.Collections.ObjectModel;

namespace System.Windows.Media.Animation
{
    public abstract class Timeline : DependencyObject
    {
        internal string targetName;
        internal string targetProperty;
    }

    public class DoubleAnimation : Timeline
    {
        public double? From { get; set; }
        public double? To { get; set; }
        public TimeSpan Duration { get; set; }
    }

    public class Storyboard : Timeline
    {
        // The page whose names the targets are looked up among, given by the XAML that holds it.
        internal FrameworkElement nameScope;

        public Storyboard()
        {
            Children = new Collection<Timeline>();
        }

        public Collection<Timeline> Children { get; private set; }

        public static void SetTargetName(Timeline element, string name)
        {
            element.targetName = name;
        }

        public static void SetTargetProperty(Timeline element, string path)
        {
            element.targetProperty = path;
        }

        public void Begin()
        {
            foreach (DoubleAnimation animation in Children)
            {
                object target = nameScope.FindName(animation.targetName);
                target.GetType().GetProperty(animation.targetProperty).SetValue(target, animation.To.Value);
            }
        }

        internal override void AddContent(object content)
        {
            Children.Add((Timeline)content);
        }
    }
}
