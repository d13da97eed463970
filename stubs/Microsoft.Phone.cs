// Stand-in for the Windows Phone 7 SDK (Microsoft.Phone.Controls, Microsoft.Phone.Shell, System.Windows.Navigation):
// frame navigation, pages, the panorama, the web browser, the app bar, the lifetime service and the phone's launch.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Navigation;
using System.Xml.Linq;
using Microsoft.Phone.Controls;

namespace System.Windows.Navigation
{
    public sealed class NavigationService
    {
        private readonly PhoneApplicationFrame frame;

        internal NavigationService(PhoneApplicationFrame frame) { this.frame = frame; }

        public bool CanGoBack { get { return frame.CanGoBack; } }

        public bool Navigate(Uri source) { return frame.Navigate(source); }

        public void GoBack() { frame.GoBack(); }
    }

    public sealed class NavigationContext
    {
        public IDictionary<string, string> QueryString { get; } = new Dictionary<string, string>();
    }

    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(object content) { Content = content; }

        public object Content { get; private set; }
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        public NavigationFailedEventArgs(Exception exception) { Exception = exception; }

        public Exception Exception { get; private set; }

        public bool Handled { get; set; }
    }
}

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : ContentControl
    {
        private readonly Stack<PhoneApplicationPage> backStack = new Stack<PhoneApplicationPage>();

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public bool CanGoBack { get { return backStack.Count > 0; } }

        /// <summary>Shows a new instance of the page whose XAML is embedded at the Uri's path, with the query's values.</summary>
        public bool Navigate(Uri source)
        {
            string[] parts = source.OriginalString.Split('?');
            var assembly = Application.Current.GetType().Assembly;
            var xaml = assembly.GetManifestResourceStream(parts[0].TrimStart('/'));
            if (xaml == null)
            {
                var failed = new NavigationFailedEventArgs(new InvalidOperationException("No page at " + parts[0]));
                NavigationFailed?.Invoke(this, failed);
                if (failed.Handled) return false;
                throw failed.Exception;
            }
            var page = (PhoneApplicationPage)Activator.CreateInstance(assembly.GetType(XamlLoader.ClassOf(xaml)));
            foreach (string pair in parts.Skip(1).SelectMany(query => query.Split('&')))
            {
                string[] keyValue = pair.Split('=', 2);
                page.NavigationContext.QueryString[Uri.UnescapeDataString(keyValue[0])] =
                    keyValue.Length > 1 ? Uri.UnescapeDataString(keyValue[1]) : string.Empty;
            }
            page.NavigationService = new NavigationService(this);
            if (Content is PhoneApplicationPage shown) backStack.Push(shown);
            // Here the page is shown, and its Navigated and Loaded raised, before Navigate
            // returns, whereas the SDK's frame navigates asynchronously.
            Show(page);
            return true;
        }

        /// <summary>Shows the earlier page instance again.</summary>
        public void GoBack() { Show(backStack.Pop()); }

        private void Show(PhoneApplicationPage page)
        {
            Content = page;
            // Pages learn of a navigation only through Navigated and Loaded. The SDK's frame also
            // calls each page's OnNavigatedFrom and OnNavigatedTo, which this stub's page does not
            // have.
            Navigated?.Invoke(this, new NavigationEventArgs(page));
            page.RaiseLoaded();
        }
    }

    public class TransitionFrame : PhoneApplicationFrame { }

    public class PhoneApplicationPage : UserControl
    {
        public NavigationService NavigationService { get; internal set; }

        public NavigationContext NavigationContext { get; } = new NavigationContext();

        public Microsoft.Phone.Shell.ApplicationBar ApplicationBar { get; set; }
    }

    public class Panorama : ItemsControl
    {
        public object Title { get; set; }
    }

    public class PanoramaItem : ContentControl
    {
        public object Header { get; set; }
    }

    public class NavigatingEventArgs : EventArgs { }

    public class WebBrowser : FrameworkElement
    {
        private string page;

        public event EventHandler<NavigatingEventArgs> Navigating;

        public event EventHandler<NavigationEventArgs> Navigated;

        /// <summary>
        /// Navigating and Navigated are raised at once, inside the call, and the string is kept as
        /// passed. The SDK's browser loads the page and raises these events later.
        /// </summary>
        public void NavigateToString(string html)
        {
            Navigating?.Invoke(this, new NavigatingEventArgs());
            page = html;
            Navigated?.Invoke(this, new NavigationEventArgs(html));
        }

        /// <summary>The page shown, or null before any.</summary>
        public string SaveToString() { return page; }
    }
}

namespace Microsoft.Phone.Shell
{
    public class LaunchingEventArgs : EventArgs { }

    public class ActivatedEventArgs : EventArgs { }

    public class DeactivatedEventArgs : EventArgs { }

    public class ClosingEventArgs : EventArgs { }

#pragma warning disable CS0067 // raised by a phone when the app is switched or closed, which this stand-in doesn't do
    public class PhoneApplicationService
    {
        public event EventHandler<LaunchingEventArgs> Launching;

        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;

        public event EventHandler<ClosingEventArgs> Closing;

        /// <summary>The phone's part in starting an app: raises Launching on its lifetime services, then shows the
        /// manifest's start page (DefaultTask's NavigationPage) in its root frame.</summary>
        public static void Launch(Application app, PhoneApplicationFrame rootFrame)
        {
            foreach (var service in app.ApplicationLifetimeObjects.OfType<PhoneApplicationService>())
                service.Launching?.Invoke(service, new LaunchingEventArgs());
            var manifest = XElement.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "WMAppManifest.xml"));
            string start = (string)manifest.Descendants("DefaultTask").First().Attribute("NavigationPage");
            rootFrame.Navigate(new Uri("/" + start, UriKind.Relative));
        }
    }
#pragma warning restore CS0067

    [ContentProperty("Buttons")]
    public class ApplicationBar
    {
        public IList Buttons { get; } = new List<object>();
    }

    public class ApplicationBarIconButton
    {
        public string Text { get; set; }

        public event EventHandler Click;

        /// <summary>A person's tap on the button.</summary>
        public void Tap() { Application.Dispatch(() => Click?.Invoke(this, EventArgs.Empty)); }
    }
}
