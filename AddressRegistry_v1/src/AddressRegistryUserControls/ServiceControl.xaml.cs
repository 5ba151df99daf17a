using System.Windows.Controls;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls
{
    /// <summary>
    /// Lists the service hits of a search; its DataContext is the GetCommunicationPartiesOutputMsg.
    /// </summary>
    public partial class ServiceControl : UserControl
    {
        public ServiceControl()
        {
            InitializeComponent();
        }
    }
}
