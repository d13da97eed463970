/*
 * Questionnaire page for the balanced constitution. OK scores the ListControls in ContentPanel and
 * opens the result page, back returns to the previous page, and next ends the sequence by showing
 * a message and going to the panorama page.
 */
using System;
using System.Windows;
using TraditionalChineseMedicine.Global;

namespace TraditionalChineseMedicine.Items
{
    public partial class pinghe : Microsoft.Phone.Controls.PhoneApplicationPage
    {
        public pinghe()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 将程序跳转到体质结果页面
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            var primitiveScore = Arithmetic.GetPrimitiveScore(ContentPanel.Children);
            int score = (int)Arithmetic.TransitionScore(primitiveScore);
            // The score is truncated to an int and sent together with the page title as query
            // parameters.
            NavigationService.Navigate(new Uri("/Items/ResultPage.xaml?score=" + score.ToString() + "&catagory=" + this.PageTitle.Text, UriKind.Relative));
        }

        private void btnRet_Click(object sender, EventArgs e)
        {
            if (this.NavigationService.CanGoBack)
            {
                this.NavigationService.GoBack();
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            MessageBox.Show("您已经完成所有体质的测试,单击确定返回主程序界面.", "信息", MessageBoxButton.OK);
            // This navigates forward to the panorama page rather than going back through the
            // stack.
            NavigationService.Navigate(new Uri("/PanoramaPage.xaml", UriKind.Relative));
        }
    }
}
