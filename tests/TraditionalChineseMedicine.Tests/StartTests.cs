/*
 * Checks the start. Launching shows MainPage as the root visual, and its start button opens the
 * panorama listing the nine constitution types in order. The guide, help and law buttons show
 * their message boxes, and the app bar's first button on the panorama returns to the same MainPage
 * instance.
 */
using System.Windows.Controls;

namespace TraditionalChineseMedicine.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsMainPageWhoseStartButtonOpensThePanoramaOfNineTypes()
        {
            var app = Phone.Start();
            Assert.IsType<MainPage>(app.Page());
            Assert.Same(app.RootFrame, app.RootVisual);

            app.Find<Button>("btnStart").Tap();
            Assert.IsType<PanoramaPage1>(app.Page());
            var types = app.Find<ListBox>("ConstitutionList").ItemsSource.Cast<Item>().Select(item => item.Name);
            Assert.Equal(new[] { "阳虚体质", "阴虚体质", "气虚体质", "痰湿体质", "湿热体质", "血瘀体质", "特禀体质", "气郁体质", "平和体质" }, types);

            bool failed = false;
            app.RootFrame.NavigationFailed += (sender, e) => failed = true;
            // No resource exists at TestPage.xaml, so the frame raises NavigationFailed; no
            // handler marks it Handled, so Navigate throws.
            Assert.Throws<InvalidOperationException>(() => app.RootFrame.Navigate(new Uri("/TestPage.xaml", UriKind.Relative)));
            Assert.True(failed);
        }

        [Fact]
        public void GuideAndHelpShowTheGuideAndLawShowsTheLegalNotice()
        {
            var app = Phone.OpenPanorama();
            Assert.StartsWith("操作说明: I.测试单项体质", Phone.Messages(() => app.Find<Button>("btnGuide").Tap()));
            // App bar button 1 on the panorama shows the same guide as btnGuide.
            Assert.StartsWith("操作说明: I.测试单项体质", Phone.Messages(() => app.TapBar(1)));
            Assert.StartsWith("法律声明: \t本应用程序内容", Phone.Messages(() => app.Find<Button>("btnLaw").Tap()));
        }

        [Fact]
        public void AppBarBackButtonReturnsToMainPage()
        {
            var app = Phone.Start();
            var mainPage = app.Page();
            app.Find<Button>("btnStart").Tap();
            app.TapBar(0);
            Assert.Same(mainPage, app.Page());
        }
    }
}
