// Stands in for Silverlight's runtime (System.Windows.Controls, with the sdk's Label): the
// controls and the behaviour of their properties and events when the host plays a user's input.
// It draws nothing.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public enum Orientation { Vertical, Horizontal }

    public class TextChangedEventArgs : RoutedEventArgs
    {
    }

    public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class UIElementCollection : Collection<UIElement>
    {
    }

    public abstract class Panel : FrameworkElement
    {
        public Panel()
        {
            Children = new UIElementCollection();
        }

        public Brush Background { get; set; }
        public UIElementCollection Children { get; private set; }

        internal override void AddContent(object content)
        {
            // Nothing here stops one element from being added to two panels, whereas Silverlight
            // throws when an element that already has a parent is added.
            Children.Add((UIElement)content);
        }

        internal override IEnumerable<DependencyObject> LogicalChildren()
        {
            return base.LogicalChildren().Concat(Children);
        }
    }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }
    }

    public class ColumnDefinition : DependencyObject
    {
    }

    public class Grid : Panel
    {
        public Grid()
        {
            ColumnDefinitions = new Collection<ColumnDefinition>();
        }

        public Collection<ColumnDefinition> ColumnDefinitions { get; private set; }
    }

    public class TextBlock : FrameworkElement
    {
        public TextBlock()
        {
            Text = string.Empty;
        }

        public string Text { get; set; }
    }

    public class Control : FrameworkElement
    {
        public Control()
        {
            IsEnabled = true;
        }

        public Brush Background { get; set; }
        public Brush BorderBrush { get; set; }
        public Thickness BorderThickness { get; set; }
        public bool IsEnabled { get; set; }
    }

    public class UserControl : Control
    {
        public UIElement Content { get; set; }

        internal override void AddContent(object content)
        {
            Content = (UIElement)content;
        }

        internal override IEnumerable<DependencyObject> LogicalChildren()
        {
            return base.LogicalChildren().Concat(new[] { Content }.OfType<DependencyObject>());
        }
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }

        internal override void AddContent(object content)
        {
            Content = content;
        }

        internal override IEnumerable<DependencyObject> LogicalChildren()
        {
            return base.LogicalChildren().Concat(new[] { Content }.OfType<DependencyObject>());
        }
    }

    public class Label : ContentControl
    {
    }

    public class ComboBoxItem : ContentControl
    {
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        // A button takes the mouse down itself and raises Click instead.
        internal override void HostClick()
        {
            // Click is raised here even while IsEnabled is false, unlike Silverlight, where a
            // disabled button takes no clicks.
            if (Click != null) Click(this, new RoutedEventArgs());
        }
    }

    public class TextBox : Control
    {
        private string _text = string.Empty;

        public bool IsReadOnly { get; set; }
        public TextAlignment TextAlignment { get; set; }

        // Raises TextChanged whenever the text changes, read-only or not.
        public string Text
        {
            get { return _text; }
            set
            {
                if (value == _text) return;
                _text = value;
                if (TextChanged != null) TextChanged(this, new TextChangedEventArgs());
            }
        }

        public event TextChangedEventHandler TextChanged;
    }

    public class Slider : Control
    {
        private double _value;

        public Slider()
        {
            Maximum = 10.0;
            SmallChange = 0.1;
        }

        /// <summary>
        /// Only a newly set Value is clamped, so changing Minimum or Maximum later leaves Value
        /// outside the new range, unlike Silverlight's RangeBase, which brings Value back within
        /// it.
        /// </summary>
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public double SmallChange { get; set; }

        // Kept within Minimum and Maximum; ValueChanged carries the old and the new value.
        public double Value
        {
            get { return _value; }
            set
            {
                double old = _value;
                _value = Math.Max(Minimum, Math.Min(Maximum, value));
                if (_value != old && ValueChanged != null)
                {
                    ValueChanged(this, new RoutedPropertyChangedEventArgs<double>(old, _value));
                }
            }
        }

        public event RoutedPropertyChangedEventHandler<double> ValueChanged;
    }

    public class ItemCollection : Collection<object>
    {
        private readonly ComboBox _owner;

        internal ItemCollection(ComboBox owner)
        {
            _owner = owner;
        }

        // With no items left, nothing stays selected.
        protected override void ClearItems()
        {
            // Only clearing resets the selection: removing a single item leaves SelectedIndex as
            // it was, while Silverlight's ComboBox drops or moves the selection along with the
            // item.
            base.ClearItems();
            _owner.SelectedIndex = -1;
        }
    }

    public class ComboBox : Control
    {
        private int _selectedIndex = -1;

        public ComboBox()
        {
            Items = new ItemCollection(this);
        }

        public ItemCollection Items { get; private set; }

        public object SelectedItem
        {
            // SelectedItem can only be read here, while Silverlight's ComboBox also lets code set
            // it to choose an item.
            get { return _selectedIndex < 0 ? null : Items[_selectedIndex]; }
        }

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (value == _selectedIndex) return;
                _selectedIndex = value;
                if (SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs());
            }
        }

        public event SelectionChangedEventHandler SelectionChanged;

        internal override void AddContent(object content)
        {
            Items.Add(content);
        }

        internal override IEnumerable<DependencyObject> LogicalChildren()
        {
            return base.LogicalChildren().Concat(Items.OfType<DependencyObject>());
        }
    }
}
