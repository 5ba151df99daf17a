using System.Windows.Controls;

namespace Galbemex.Samhandling.Link.LinkGUI.Help
{
    /// <summary>
    /// The help module's main frame: what each module is for.
    /// </summary>
    public partial class MainFrame : UserControl
    {
        public MainFrame()
        {
            InitializeComponent();
        }
    }
}
