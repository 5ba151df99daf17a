using System.Windows.Controls;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls
{
    /// <summary>
    /// Lists the person hits of a search; its DataContext is the GetCommunicationPartiesOutputMsg.
    /// </summary>
    public partial class PersonControl : UserControl
    {
        public PersonControl()
        {
            InitializeComponent();
        }
    }
}
