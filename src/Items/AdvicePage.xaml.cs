/*
 * Shows a text article in a web browser, chosen by the "name" query value. On load it reads
 * html/{name}.txt from the app package as UTF-16, turns each character into a numeric reference
 * and hands the result to webBrowser1. reportBar is visible while a navigation is under way and
 * collapses when it finishes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Navigation;
using System.IO;
using Microsoft.Xna.Framework;

namespace TraditionalChineseMedicine.Items
{
    public partial class AdvicePage : PhoneApplicationPage
    {
        public AdvicePage()
        {
            InitializeComponent();
        }

        private void ContentPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // Without a name there is nothing to load, so the browser stays empty.
            if (!this.NavigationContext.QueryString.ContainsKey("name"))
                return;
            string key_name = this.NavigationContext.QueryString["name"];
            // For name "abc" the path is "html/abc.txt", which TitleContainer resolves inside the
            // app package.
            string file_name = string.Format("html/{0}.txt", key_name);


             string content;
             using (StreamReader reader = new StreamReader(TitleContainer.OpenStream(file_name), System.Text.Encoding.Unicode))
                 content = reader.ReadToEnd();
            //将文件内容编码（目前是存UNICODE）
             string str = string.Empty;
             // Each char becomes a numeric character reference, so "中" becomes "&#20013;". This
             // keeps non-ASCII text intact through NavigateToString. The string grows about 8
             // times.
             foreach (char c in content)
             {
                 str = str + "&#" + ((int)c).ToString() + ";";
             }

            webBrowser1.NavigateToString(str);
        }

        private void webBrowser1_Navigating(object sender, NavigatingEventArgs e)
        {
            // Stays visible until Navigated collapses it.
            this.reportBar.Visibility = System.Windows.Visibility.Visible;
        }

        private void webBrowser1_Navigated(object sender, NavigationEventArgs e)
        {
            this.reportBar.Visibility = System.Windows.Visibility.Collapsed;
        }
    }
}
