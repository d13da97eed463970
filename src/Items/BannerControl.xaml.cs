/*
 * A user control whose content comes entirely from its XAML; it has no code-behind logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace TraditionalChineseMedicine.Items
{
    public partial class BannerControl : UserControl
    {
        public BannerControl()
        {
            InitializeComponent();
        }
    }
}
