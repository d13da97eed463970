/*
 * A titled slider whose whole-number value picks a numbered image; Title and Value pass straight
 * through to txtTitle and the slider.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace TraditionalChineseMedicine.Items
{
    public partial class ListControl : UserControl
    {
        public ListControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so any title text from the XAML is cleared until a
            // caller sets Title.
            this.Title = string.Empty;
        }

        private void slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (img == null)
                return;
            int index = (int)e.NewValue;
            // The cast drops the fraction: a value of 3.7 loads "../Images/3.jpg".
            string image_name = "../Images/" + index.ToString() + ".jpg";

            img.ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(image_name, System.UriKind.Relative));
        

        }
        public string Title
        {
            get { return this.txtTitle.Text; }
            set { this.txtTitle.Text = value; }
        }
        public double Value
        {
            get { return this.slider.Value; }
            set { this.slider.Value = value; }

        }
    }
}
