// The start: does the phone's part in starting the app (on the phone SDK's stand-in in stubs/) and prints the page shown.
using System;
using Microsoft.Phone.Shell;
using TraditionalChineseMedicine;

var app = new App();
PhoneApplicationService.Launch(app, app.RootFrame);
Console.WriteLine("Shown: " + app.RootFrame.Content.GetType().FullName);
