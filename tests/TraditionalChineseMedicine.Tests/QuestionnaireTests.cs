/*
 * Drives the questionnaire pages reached from the panorama's ConstitutionList. Each page holds one
 * ListControl row per question in its ContentPanel, with a slider and a picture. The tests set
 * sliders, then tap the app bar's first button to read the result page's verdict for a score band.
 * They also check that Next walks all nine type pages before a closing message, and that a slider
 * shows the picture for its position.
 */
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using TraditionalChineseMedicine.Items;

namespace TraditionalChineseMedicine.Tests
{
    public class QuestionnaireTests
    {
        /// <summary>
        /// Every child of ContentPanel is cast to ListControl, so a panel holding anything else
        /// throws here.
        /// </summary>
        private static List<ListControl> Rows(App app) => app.Find<StackPanel>("ContentPanel").Children.Cast<ListControl>().ToList();

        private static void Answer(App app, params double[] answers)
        {
            // Answers fill rows from the first; rows past the given answers keep their current
            // slider value.
            var rows = Rows(app);
            for (int i = 0; i < answers.Length; i++)
                ((Slider)rows[i].FindName("slider")).Value = answers[i];
        }

        /// <summary>Taps OK, reads the verdict and goes back with the result page's back button.</summary>
        private static string Verdict(App app)
        {
            app.TapBar(0);
            string verdict = app.Find<TextBlock>("cnt").Text;
            app.TapBar(0);
            return verdict;
        }

        [Fact]
        public void ChoosingATypeOpensItsPageAgainAfterReturning()
        {
            var app = Phone.OpenPanorama();
            var list = app.Find<ListBox>("ConstitutionList");
            list.SelectedIndex = 3;
            Assert.IsType<tanshi>(app.Page());
            app.TapBar(1);
            // The stub ListBox raises SelectionChanged only when the index changes. So choosing 3
            // again opens the page only if the panorama cleared its selection when shown again.
            list.SelectedIndex = 3;
            Assert.IsType<tanshi>(app.Page());
        }

        [Fact]
        public void OkShowsTheVerdictOfTheScoresBand()
        {
            var app = Phone.OpenPanorama();
            app.Find<ListBox>("ConstitutionList").SelectedIndex = 0;
            Assert.Equal("\t恭喜！对于体质是:阳虚体质 来说您表示无'鸭梨'飘过☺", Verdict(app));
            Answer(app, 4, 4, 4, 1, 1, 1, 1);   // (16 - 7) / 28 is 32
            Assert.Equal("\t您的体质倾向是:阳虚体质\n\r去养生建议瞄瞄吧☺", Verdict(app));
            Answer(app, 5, 5, 4, 2, 1, 1, 1);   // (19 - 7) / 28 is 42
            Assert.StartsWith("\t遗憾告知您，您的体质是:阳虚体质\n\r", Verdict(app));
        }

        [Fact]
        public void PingheTakesSixtyForTheBalancedVerdict()
        {
            var app = Phone.OpenPanorama();
            app.Find<ListBox>("ConstitutionList").SelectedIndex = 8;
            Answer(app, 4, 4, 4, 3, 3, 3, 3, 3);   // (27 - 8) / 32 is 59
            Assert.Contains("您距离平和体质还有些距离", Verdict(app));
            // 59 still gives the "some distance" verdict while 62 gives the balanced one, so the
            // pinghe threshold lies between them.
            Answer(app, 4, 4, 4, 4, 3, 3, 3, 3);   // (28 - 8) / 32 is 62
            Assert.Contains("恭喜！令人羡慕的平和体质", Verdict(app));
        }

        [Fact]
        public void NextWalksTheNineTypesAndEndsOnThePanorama()
        {
            var app = Phone.OpenPanorama();
            app.Find<ListBox>("ConstitutionList").SelectedIndex = 0;
            var walked = new List<string>();
            string messages = Phone.Messages(() =>
            {
                // Nine taps of button 2 (Next): the first eight move to the next type's page, and
                // the ninth, on pinghe, shows the closing message and returns to the panorama.
                for (int i = 0; i < 9; i++)
                {
                    walked.Add(app.Page().GetType().Name + " " + Rows(app).Count);
                    app.TapBar(2);
                }
            });
            // The number after each name is that page's count of question rows.
            Assert.Equal(new[] { "yangxu 7", "yinxu 8", "qixu 8", "tanshi 8", "shire 6", "xueyu 7", "tebing 7", "qiyu 7", "pinghe 8" }, walked);
            Assert.Equal("信息: 您已经完成所有体质的测试,单击确定返回主程序界面." + Environment.NewLine, messages);
            Assert.IsType<PanoramaPage1>(app.Page());
        }

        [Fact]
        public void MovingASliderShowsThePictureOfItsPosition()
        {
            var app = Phone.OpenPanorama();
            app.Find<ListBox>("ConstitutionList").SelectedIndex = 1;
            var row = Rows(app)[0];
            var img = (ImageBrush)row.FindName("img");
            Assert.Equal("../Images/1.jpg", ((BitmapImage)img.ImageSource).UriSource.OriginalString);
            ((Slider)row.FindName("slider")).Value = 3.6;
            string picture = ((BitmapImage)img.ImageSource).UriSource.OriginalString;
            Assert.Equal("../Images/3.jpg", picture);
            // The picture's Uri is relative to the page's Items folder, so the file is looked up
            // from there.
            Assert.True(File.Exists(Path.Combine(AppContext.BaseDirectory, "Items", picture)));
        }

        [Fact]
        public void ResultPageWithNoScoreSaysSo()
        {
            var app = Phone.Start();
            // Opening ResultPage directly, with no query, shows an error message box.
            string messages = Phone.Messages(() => app.RootFrame.Navigate(new Uri("/Items/ResultPage.xaml", UriKind.Relative)));
            Assert.Equal("Error: No Validate Value." + Environment.NewLine, messages);
        }
    }
}
