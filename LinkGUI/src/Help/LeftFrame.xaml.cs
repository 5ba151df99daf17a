using System.Windows.Controls;

namespace Galbemex.Samhandling.Link.LinkGUI.Help
{
    /// <summary>
    /// The help module's left frame: its heading.
    /// </summary>
    public partial class LeftFrame : UserControl
    {
        public LeftFrame()
        {
            InitializeComponent();
            header.HeaderText = Properties.Resources.LeftFrame_ModuleName_Help;
        }
    }
}
