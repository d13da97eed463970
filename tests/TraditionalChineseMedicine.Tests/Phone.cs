using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

// The app, its frame and the console are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TraditionalChineseMedicine.Tests
{
    /// <summary>Starts the app as the phone does, and finds and taps what a person sees.</summary>
    internal static class Phone
    {
        public static App Start()
        {
            var app = new App();
            PhoneApplicationService.Launch(app, app.RootFrame);
            return app;
        }

        public static App OpenPanorama()
        {
            var app = Start();
            app.Find<Button>("btnStart").Tap();
            return app;
        }

        public static PhoneApplicationPage Page(this App app) => (PhoneApplicationPage)app.RootFrame.Content;

        public static T Find<T>(this App app, string name) => (T)app.Page().FindName(name);

        public static void TapBar(this App app, int button) => ((ApplicationBarIconButton)app.Page().ApplicationBar.Buttons[button]).Tap();

        /// <summary>What the message boxes shown during the action said.</summary>
        public static string Messages(Action action)
        {
            var shown = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try { action(); }
            finally { Console.SetOut(shown); }
            return output.ToString();
        }
    }
}
