/*
 * Questionnaire page reached from shire; OK scores the panel and shows ResultPage, next goes on to
 * tebing, and back returns to the previous page when one exists.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace TraditionalChineseMedicine.Items
{
    public partial class xueyu : PhoneApplicationPage
    {
        public xueyu()
        {
            InitializeComponent();           
        }
       
        private void btnOk_Click(object sender, EventArgs e)
        {
 	        double score = Global.Arithmetic.GetPrimitiveScore(ContentPanel.Children);
            int int_score = (int)Global.Arithmetic.TransitionScore(score);
            // ResultPage reads these values under the keys score and catagory, so the key names
            // here must match its spelling.
            NavigationService.Navigate(new Uri("/Items/ResultPage.xaml?score=" + int_score.ToString() + "&catagory=" + this.PageTitle.Text, UriKind.Relative));
        }
        private void btnRet_Click(object sender, EventArgs e)
        {
            if (this.NavigationService.CanGoBack)
                this.NavigationService.GoBack();          
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/Items/tebing.xaml?score=", UriKind.Relative));
        }
    }
}
