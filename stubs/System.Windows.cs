// Stand-in for the Windows Phone 7 SDK (System.Windows): the application, elements, events and message boxes that the
// app and its XAML use. No rendering, layout or styles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Interop;

namespace System.Windows.Markup
{
    /// <summary>Names the property that an element's XAML content goes into.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name) { Name = name; }

        public string Name { get; private set; }
    }

    public class XamlParseException : Exception
    {
        public XamlParseException(string message) : base(message) { }
    }
}

// Imported by the app's files; nothing of them is used.
namespace System.Windows.Ink { internal class Stroke { } }
namespace System.Windows.Media.Animation { internal class Storyboard { } }

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }
}

namespace System.Windows
{
    public enum Visibility { Visible, Collapsed }

    public enum TextWrapping { NoWrap, Wrap }

    public enum MessageBoxButton { OK }

    public enum MessageBoxResult { None, OK }

    public class RoutedEventArgs : EventArgs { }

    public class RoutedPropertyChangedEventArgs<T> : RoutedEventArgs
    {
        public RoutedPropertyChangedEventArgs(T newValue) { NewValue = newValue; }

        public T NewValue { get; private set; }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class DependencyObject { }

    public class UIElement : DependencyObject
    {
        public Visibility Visibility { get; set; }

        public event EventHandler<MouseButtonEventArgs> MouseLeftButtonUp;

        /// <summary>A person's tap on the element.</summary>
        public void Tap() { Application.Dispatch(OnTap); }

        protected virtual void OnTap() { MouseLeftButtonUp?.Invoke(this, new MouseButtonEventArgs()); }
    }

    public class FrameworkElement : UIElement
    {
        /// <summary>The x:Names of the XAML that was loaded on this element.</summary>
        internal readonly Dictionary<string, object> NameScope = new Dictionary<string, object>();

        public string Name { get; set; }

        public event EventHandler<RoutedEventArgs> Loaded;

        public object FindName(string name) { return NameScope.TryGetValue(name, out var found) ? found : null; }

        /// <summary>Raises Loaded on this element and on each element in its content.</summary>
        internal void RaiseLoaded()
        {
            Loaded?.Invoke(this, new RoutedEventArgs());
            foreach (var child in XamlLoader.Content(this))
                (child as FrameworkElement)?.RaiseLoaded();
        }
    }

    public class DataTemplate : DependencyObject { }

    public class Application
    {
        public Application() { Current = this; }

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        public SilverlightHost Host { get; } = new SilverlightHost();

        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>Builds the XAML embedded at the path after ";component/" on the component.</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string path = resourceLocator.OriginalString.Split(";component/")[1];
            XamlLoader.Load(component, component.GetType().Assembly.GetManifestResourceStream(path));
        }

        /// <summary>Runs a person's input; an exception from its handlers goes to UnhandledException first.</summary>
        internal static void Dispatch(Action input)
        {
            try
            {
                input();
            }
            catch (Exception)
            {
                var args = new ApplicationUnhandledExceptionEventArgs();
                Current?.UnhandledException?.Invoke(Current, args);
                if (!args.Handled) throw;
            }
        }
    }

    public static class MessageBox
    {
        /// <summary>Writes the caption and the text to the console; the person answers OK.</summary>
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Console.WriteLine(caption + ": " + messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}
