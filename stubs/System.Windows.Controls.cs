// Stand-in for the Windows Phone 7 SDK (System.Windows.Controls, .Media, .Media.Imaging, .Input): the controls that the
// app's XAML uses, with the person's part (taps, slider moves, list selection). No rendering, layout or styles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Markup;
using System.Windows.Media;

namespace System.Windows.Input
{
    public class MouseButtonEventArgs : RoutedEventArgs { }
}

namespace System.Windows.Media
{
    public abstract class Brush : DependencyObject { }

    public abstract class ImageSource : DependencyObject { }

    public class ImageBrush : Brush
    {
        public ImageSource ImageSource { get; set; }
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        public BitmapImage(Uri uriSource) { UriSource = uriSource; }

        public Uri UriSource { get; private set; }
    }
}

namespace System.Windows.Controls
{
    public class UIElementCollection : Collection<UIElement> { }

    [ContentProperty("Children")]
    public class Panel : FrameworkElement
    {
        public UIElementCollection Children { get; } = new UIElementCollection();
    }

    public class Grid : Panel { }

    public class StackPanel : Panel { }

    [ContentProperty("Child")]
    public class Border : FrameworkElement
    {
        public UIElement Child { get; set; }

        public Brush Background { get; set; }
    }

    [ContentProperty("Content")]
    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class UserControl : ContentControl { }

    public class Button : ContentControl
    {
        public event EventHandler<RoutedEventArgs> Click;

        protected override void OnTap() { Click?.Invoke(this, new RoutedEventArgs()); }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = string.Empty;

        public TextWrapping TextWrapping { get; set; }
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }

    public class ProgressBar : FrameworkElement
    {
        public bool IsIndeterminate { get; set; }
    }

    [ContentProperty("Items")]
    public class ItemsControl : FrameworkElement
    {
        public IList Items { get; } = new List<object>();

        /// <summary>
        /// Here Items and ItemsSource are separate and setting ItemsSource checks nothing. In the
        /// SDK, Items reflects ItemsSource and setting it with Items not empty throws.
        /// </summary>
        public IEnumerable ItemsSource { get; set; }

        public DataTemplate ItemTemplate { get; set; }
    }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        public SelectionChangedEventArgs(IList addedItems) { AddedItems = addedItems; }

        public IList AddedItems { get; private set; }
    }

    public class ListBox : ItemsControl
    {
        private int selectedIndex = -1;

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        /// <summary>Setting it, by the code or by a person's choice, raises SelectionChanged.</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex) return;
                // Only the new item is reported. The SDK's SelectionChangedEventArgs also carries
                // RemovedItems.
                var added = value < 0 ? new List<object>() : new List<object> { (ItemsSource ?? Items).Cast<object>().ElementAt(value) };
                selectedIndex = value;
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(added));
            }
        }
    }

    public class Slider : FrameworkElement
    {
        private double minimum, maximum = 10, value;

        public event EventHandler<RoutedPropertyChangedEventArgs<double>> ValueChanged;

        public double Minimum { get { return minimum; } set { minimum = value; Value = this.value; } }

        public double Maximum { get { return maximum; } set { maximum = value; Value = this.value; } }

        /// <summary>Kept within Minimum and Maximum; a change, by the code or by a person's move, raises ValueChanged.</summary>
        public double Value
        {
            get { return value; }
            set
            {
                double old = this.value;
                this.value = Math.Min(Math.Max(value, minimum), maximum);
                if (this.value != old)
                    ValueChanged?.Invoke(this, new RoutedPropertyChangedEventArgs<double>(this.value));
            }
        }
    }
}
