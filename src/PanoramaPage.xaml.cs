/*
 * Main panorama page. Selecting a constitution in the list opens its questionnaire page, and
 * tapping an image opens the advice page named after that image. The app bar buttons show a usage
 * guide or a legal notice, or go back. The list selection is cleared whenever its panorama item
 * loads, so the same entry can be picked again after returning.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.Windows.Navigation;

namespace TraditionalChineseMedicine
{
    public partial class PanoramaPage1 : PhoneApplicationPage
    {
        public PanoramaPage1()
        {
            InitializeComponent();
        }

        private void ListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Clearing the selection in PanoramaItem_Loaded raises this event with no added items,
            // so that case is ignored.
            if (e.AddedItems.Count == 0) return;
            // The switch matches on the Chinese names set in NameValueItems; a name with no case
            // leaves the page where it is.
            Item item = e.AddedItems[0] as Item;

            //根据条目名称进行判读
            switch (item.Name)
            {
                case "阳虚体质":
                    NavigationService.Navigate(new Uri("/Items/yangxu.xaml", UriKind.Relative));
                    break;
                case "阴虚体质":
                    NavigationService.Navigate(new Uri("/Items/yinxu.xaml", UriKind.Relative));
                    break;
                case "气虚体质":
                    NavigationService.Navigate(new Uri("/Items/qixu.xaml", UriKind.Relative));
                    break;
                case "痰湿体质":                                                                                                            
                    NavigationService.Navigate(new Uri("/Items/tanshi.xaml", UriKind.Relative));
                    break;
                case "湿热体质":
                    NavigationService.Navigate(new Uri("/Items/shire.xaml", UriKind.Relative));
                    break;
                case "血瘀体质":
                    NavigationService.Navigate(new Uri("/Items/xueyu.xaml", UriKind.Relative));
                    break;
                case "特禀体质":
                    NavigationService.Navigate(new Uri("/Items/tebing.xaml", UriKind.Relative));
                    break;
                case "气郁体质":
                    NavigationService.Navigate(new Uri("/Items/qiyu.xaml", UriKind.Relative));
                    break;
                case "平和体质":
                    NavigationService.Navigate(new Uri("/Items/pinghe.xaml", UriKind.Relative));
                    break;
            }
        }

        private void ApplicationBarIconButton_Click(object sender, EventArgs e)
        {
            if (this.NavigationService.CanGoBack)
            {
                this.NavigationService.GoBack();
            }
        }


        #region 底部app图标按钮事件
        private void ApplicationBarIconButton_Click_1(object sender, EventArgs e)
        {
            // Reuses the guide handler, so both buttons show the same instructions.
            btnGuide_Click(sender, e);
        }
        #endregion

        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Image img = sender as Image;

            if (img == null)
            {
                return;
            }

            // The image's name is put into the name query parameter, so renaming an image changes
            // the value sent to the advice page.
            NavigationService.Navigate(new Uri("/Items/AdvicePage.xaml?name=" + img.Name, UriKind.Relative));
        }

        private void btnGuide_Click(object sender, EventArgs e)
        {
            // Explains that a single type is tested from its list entry, and the balanced type by
            // going through every page in order.
            MessageBox.Show("I.测试单项体质，请单击相应的体质条目,然后根据自己的情况选择分数来进行测试。\n\rII.测试平和体质，请从第一项开始测试，然后一直继续到最后一项。", "操作说明", MessageBoxButton.OK);
        }

        private void btnLaw_Click(object sender, EventArgs e)
        {
            // Shows the legal notice about where the content comes from and its non-commercial
            // use.
            MessageBox.Show("\t本应用程序内容信息收集自互联网，仅供用户交流，请勿用于商业用途。\n\r如有必要，请联系Li Ming(LM).Email:LiMing@mail.example。LM保留最终所有权©2011\n\rhttp://www.appmaker.example", "法律声明", MessageBoxButton.OK);
        }

        private void PanoramaItem_Loaded(object sender, RoutedEventArgs e)
        {
            // Setting -1 clears the selection, so tapping the same entry again after returning
            // raises SelectionChanged.
            ConstitutionList.SelectedIndex = -1;
        }
    }
}
