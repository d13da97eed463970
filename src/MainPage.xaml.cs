/*
 * Entry page of the app; its only logic is the start button handler, which navigates to the
 * panorama page by relative URI.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace TraditionalChineseMedicine
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Constructor
        public MainPage()
        {
            InitializeComponent();
        }

        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/PanoramaPage.xaml", UriKind.Relative));
        }
    }
}
