/*
 * WPF user control whose visual layout is defined in its paired XAML markup and built by the
 * constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Win32;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class PrivateKeyDialog : UserControl
    {
        public PrivateKeyDialog()
        {
            // Builds the XAML-declared elements; none of them exist before this call returns.
            InitializeComponent();
        }

        private void btOpenFile_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
