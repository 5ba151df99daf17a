using System.Windows.Controls;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{
    /// <summary>
    /// The heading line above a screen or dialog.
    /// </summary>
    public partial class ULHeaderControl : UserControl
    {
        public ULHeaderControl()
        {
            InitializeComponent();
        }

        public string HeaderText
        {
            get { return headerText.Text; }
            set { headerText.Text = value; }
        }
    }
}
