using System.Windows;
using System.Windows.Controls;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls
{
    /// <summary>
    /// Shows one organization hit; its DataContext is the OrganizationResultElement.
    /// </summary>
    public partial class OrgDetailsControl : UserControl
    {
        public OrgDetailsControl(bool showParentOrganization)
        {
            InitializeComponent();
            _xParentTextBlock.Visibility = showParentOrganization ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
