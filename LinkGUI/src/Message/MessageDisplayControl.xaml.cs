using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

// ReSharper disable once CheckNamespace
namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    public partial class MessageDisplayControl : UserControl, IComponentConnector
    {
        public MessageDisplayControl()
        {
            InitializeComponent();
            // Remove auto resizing ... 
            Width = double.NaN;
            Height = double.NaN;
            // The hidden dummy element inherits the DataContext, so its change signals a new
            // selected message.
            dummy.DataContextChanged += SelectedMessageChangedEventHandler;
        }

        void SelectedMessageChangedEventHandler(object sender, DependencyPropertyChangedEventArgs e)
        {

            // With no message selected, the tabs are hidden but keep their layout space.
            if (e.NewValue == null)
                layoutRoot.Visibility = Visibility.Hidden;
            else
                layoutRoot.Visibility = Visibility.Visible;
        }

        private void tabitem_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            bool isEnabled = (bool)e.NewValue;
            //If tabitem is disabled while it is selected
            //we need to change selected item to the first item in the list
            if (isEnabled == false
                && layoutRoot.IsVisible == true
                && sender == tabControlMessageDisplay.SelectedItem)
            {
                // Index 0 is the Process tab, which has no IsEnabledChanged handler and is never
                // disabled by this control.
                tabControlMessageDisplay.SelectedIndex = 0;                
            }
        }        
    }
}
