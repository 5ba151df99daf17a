/*
 * Heading control with no logic beyond setup; NaN width and height let WPF size it automatically.
 */
using System.Windows;
using System.Windows.Controls;

namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    public partial class MessageDisplayHeadingControl : UserControl
    {
        public MessageDisplayHeadingControl()
        {
            InitializeComponent();

            Width = double.NaN;
            Height = double.NaN;
        }
    }
}
