/*
 * Shows the version of the assembly that holds this dialog, in a window owned by the one passed
 * in.
 */
using System.Windows;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{
    /// <summary>
    /// The program's name and version.
    /// </summary>
    public partial class AboutDialog : Window
    {
        public AboutDialog(Window owner)
        {
            InitializeComponent();
            Owner = owner;
            versionText.Text = "Version " + typeof(AboutDialog).Assembly.GetName().Version;
        }
    }
}
