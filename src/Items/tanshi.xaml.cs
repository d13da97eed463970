/*
 * Questionnaire page for one constitution type. OK sums the ListControl answers in ContentPanel
 * through Arithmetic, rescales them and opens the result page with the score and the page title.
 * Back pops the navigation stack when it can, and next moves on to the shire page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using TraditionalChineseMedicine.Global;

namespace TraditionalChineseMedicine.Items
{
    public partial class tanshi : PhoneApplicationPage
    {
        public tanshi()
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
            NavigationService.Navigate(new Uri("/Items/ResultPage.xaml?score=" + score.ToString() + "&catagory=" + this.PageTitle.Text, UriKind.Relative));
        }
        private void btnRet_Click(object sender, EventArgs e)
        {
            // The guard means the button does nothing when there is no previous page.
            if (this.NavigationService.CanGoBack)
            {
                this.NavigationService.GoBack();
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/Items/shire.xaml?score=", UriKind.Relative));
        }
    }
}
