/*
 * Shows the verdict for one questionnaire from the score and catagory query values.
 * DispatchMessage runs when the layout root loads, picks one of five messages and writes it to
 * cnt. The back button returns to the questionnaire page when there is one to go back to.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace TraditionalChineseMedicine.Items
{
    public partial class ResultPage : PhoneApplicationPage
    {
        public ResultPage()
        {
            InitializeComponent();
        }
        public void DispatchMessage()
        {
            // Without a score, only an error box appears and cnt keeps its XAML text.
            if (!this.NavigationContext.QueryString.ContainsKey("score"))
            {
                MessageBox.Show("No Validate Value.", "Error", MessageBoxButton.OK);
                return;
            }
            int int_score = int.Parse(this.NavigationContext.QueryString["score"]);
            string catagory = this.NavigationContext.QueryString["catagory"];
            // Any category containing "平和" uses its own pass mark of 60, and every other category
            // is graded against 40 and 30.
            if (catagory.IndexOf("平和") > -1)
            {
                if (int_score >= 60)
                {
                    this.cnt.Text = string.Format("\t您本次的平和体质测试结果是：恭喜！令人羡慕的平和体质。\n\r为了更高的准确性建议综合前面的其他体质进行评估",int_score);
                    return; 
                }
                else
                {
                    this.cnt.Text = string.Format("\t您本次的平和体质测试结果是：您距离平和体质还有些距离,加油！。\n\r为了更高的准确性建议综合前面的其他体质进行评估", int_score);
                    return;
                }  

            }
            else
            {
                // The bands are checked from the top: 40 and above, 30 to 39, below 30. A score of
                // 35 gets the middle message.
                if (int_score >= 40)
                {
                    this.cnt.Text = string.Format("\t遗憾告知您，您的体质是:{0}\n\r看来您得花点时间去养生建议仔细参考下☺。", catagory);
                    return;
                }
                else if (int_score >= 30 && int_score < 40)
                {
                    this.cnt.Text = string.Format("\t您的体质倾向是:{0}\n\r去养生建议瞄瞄吧☺", catagory);
                    return;
                }
                else if (int_score < 30)
                {
                    this.cnt.Text = string.Format("\t恭喜！对于体质是:{0} 来说您表示无'鸭梨'飘过☺", catagory);
                    return;
                }
            }
            
        }

        private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {
            this.DispatchMessage();
        }

        private void Button_Click(object sender, EventArgs e)
        {
            if (this.NavigationService.CanGoBack)
                this.NavigationService.GoBack();  
        }


    }
}
