using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// The folder an Hdd adapter reads or writes, and the message type it may force.
    /// </summary>
    public partial class ProtocolSettingsHdd : UserControl
    {
        public ProtocolSettingsHdd(ULadapterHdd adapter)
        {
            InitializeComponent();
            checkBoxOverride.Content = Properties.Resources.ProtocolSettingsHdd_OverrideMessageType;
            labelMessageType.Content = Properties.Resources.ProtocolSettingsHdd_MessageType;
            DataContext = adapter;
        }
    }
}
