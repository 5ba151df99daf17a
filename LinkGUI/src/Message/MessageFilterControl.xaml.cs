/*
 * Two receipt checkboxes act as a message filter: Receipt_OnClick raises FilteringChanged, and
 * subscribers then read ApplicationReceiptsChecked and TransportReceiptsChecked to learn the
 * current choice.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    /// <summary>
    /// Interaction logic for MessageFilterControl.xaml
    /// </summary>
    public partial class MessageFilterControl : UserControl
    {
        public delegate void MessageFilteringEventHandler(object sender, EventArgs e);

        public event MessageFilteringEventHandler FilteringChanged;

       
        public MessageFilterControl()
        {              
            InitializeComponent();
        }


        private void Receipt_OnClick(object sender, RoutedEventArgs e)
        {
            OnFilteringChanged();
        }

        private void OnFilteringChanged()
        {
            // The event is null while nobody has subscribed, so the check avoids a
            // NullReferenceException.
            if (FilteringChanged != null)
                FilteringChanged(this, new EventArgs());
        }

        public bool ApplicationReceiptsChecked
        {
            set { applicationReceipt.IsChecked = value; }
            // A null IsChecked, as from an indeterminate checkbox, reads as true, so that state
            // counts as checked.
            get { return applicationReceipt.IsChecked ?? true; }
        }

        public bool TransportReceiptsChecked
        {
            set { transportReceipt.IsChecked = value; }
            get { return transportReceipt.IsChecked ?? true; }
        }
    }
}
