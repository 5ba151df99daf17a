/*
 * Shows one message header in a window, bound through an ActiveMessage wrapper.
 */
using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    public partial class MessageWindow : Window
    {
        public MessageWindow(ULMessageHeader message)
        {
            // Set before InitializeComponent, so the XAML bindings find it when first resolved.
            DataContext = new ActiveMessage(message);

            InitializeComponent();
        }
    }
}
