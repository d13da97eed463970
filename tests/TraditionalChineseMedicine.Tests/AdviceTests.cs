/*
 * Checks the advice page. Tapping each of the nine constitution pictures on the panorama must open
 * an AdvicePage. Its browser must show the matching html text file, read as UTF-16, with the
 * progress bar visible while the browser starts navigating and collapsed afterwards. An AdvicePage
 * opened without a query string must leave its browser empty.
 */
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using TraditionalChineseMedicine.Items;

namespace TraditionalChineseMedicine.Tests
{
    public class AdviceTests
    {
        [Fact]
        public void EachTypesPictureOpensItsAdvice()
        {
            var app = Phone.OpenPanorama();
            Visibility? whileLoading = null;
            // Each tap makes a new AdvicePage instance, so the hook is added on every Navigated.
            // It records the bar's visibility at the moment that page's browser raises Navigating.
            app.RootFrame.Navigated += (sender, e) =>
            {
                if (e.Content is AdvicePage advice)
                    ((WebBrowser)advice.FindName("webBrowser1")).Navigating += (browser, args) =>
                        whileLoading = ((ProgressBar)advice.FindName("reportBar")).Visibility;
            };
            foreach (string key in new[] { "yangxu", "yinxu", "qixu", "tanshi", "shire", "xueyu", "tebing", "qiyu", "pinghe" })
            {
                // This is reset per key, so a page whose browser never navigates fails the Visible
                // check instead of passing on the previous key's value.
                whileLoading = null;
                app.Find<Image>(key).Tap();
                Assert.IsType<AdvicePage>(app.Page());
                string path = Path.Combine(AppContext.BaseDirectory, "html", key + ".txt");
                string advice = File.ReadAllText(path, Encoding.Unicode);
                File.Open(path, FileMode.Open, FileAccess.Read, FileShare.None).Dispose(); // the page has closed its file
                Assert.Equal(advice, WebUtility.HtmlDecode(app.Find<WebBrowser>("webBrowser1").SaveToString()));
                Assert.Equal(Visibility.Visible, whileLoading);
                Assert.Equal(Visibility.Collapsed, app.Find<ProgressBar>("reportBar").Visibility);
                // Going back shows the same panorama instance again, so the next key's Image is
                // found on it.
                app.RootFrame.GoBack();
            }
        }

        [Fact]
        public void AdvicePageWithNoNameStaysBlank()
        {
            var app = Phone.Start();
            app.RootFrame.Navigate(new Uri("/Items/AdvicePage.xaml", UriKind.Relative));
            Assert.Null(app.Find<WebBrowser>("webBrowser1").SaveToString());
        }
    }
}
