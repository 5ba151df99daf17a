/*
 * Window that adds integration endpoints to a routing node, working on a clone of the node as the
 * partner-agreement window does. The constructor loads the integrations of the given organisation,
 * or every integration when the organisation is null, wraps each in a ULroutingEndpointIntegration
 * and shows them or an empty-state grid. OK adds the selected wrappers to the clone, passes
 * original and clone to Cloner.CopyProperties and closes with a true result.
 */
using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

using System.Collections.ObjectModel;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.Core;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for RoutingAddIntegration.xaml
    /// </summary>
    public partial class RoutingAddIntegration : Window
    {
        private ULroutingNode orginalULroutingNode;
        private ULroutingNode clonedULroutingNode;
        private ULorg _org;

        private ObservableCollection<ULroutingEndpointIntegration> _endpointIntegrationList = new ObservableCollection<ULroutingEndpointIntegration>();
        private ObservableCollection<ULintegration> _integrationList = new ObservableCollection<ULintegration>();

        /// <summary>
        /// Initializes the class
        /// </summary>
        /// <param name="routingNode">original configuration item</param>
        /// <param name="owner">parent window</param>
        public RoutingAddIntegration(ULroutingNode routingNode, ULorg org, Window owner)
        {
            Owner = owner;
            InitializeComponent();

            _org = org;
            orginalULroutingNode = routingNode;
            clonedULroutingNode = Cloner.Clone<ULroutingNode>(orginalULroutingNode);

            if (_org != null)
            {
                _integrationList = ULDataSources.WebService.getIntegrationsAtOrg(_org.OrgId);
            }
            else
            {
                _integrationList = ULDataSources.WebService.getIntegrations();
            }

            // Each integration is wrapped once here, so the list box items are already endpoints
            // and OK can add them without any conversion.
            foreach (ULintegration integration in _integrationList)
            {
                _endpointIntegrationList.Add(new ULroutingEndpointIntegration(integration));
            }

            // Set the item source to the IntegrationList
            listBoxIntegrations.ItemsSource = _endpointIntegrationList;
            
            // Toggle which is visible
            if (_endpointIntegrationList.Count > 0)
            {
                // Only one of the two grids is visible at a time; an empty list shows the no-items
                // grid instead of an empty list box.
                gridListBoxHasItems.Visibility = Visibility.Visible;
                gridListBoxNoItems.Visibility = Visibility.Hidden;
            }
            else
            {
                gridListBoxHasItems.Visibility = Visibility.Hidden;
                gridListBoxNoItems.Visibility = Visibility.Visible;
            }
        }
        private void btMainOK_Click(object sender, RoutedEventArgs e)
        {            
            foreach (ULroutingEndpointIntegration integration in listBoxIntegrations.SelectedItems)
            {
                // The selected wrapper instances themselves are added, so the objects shown in the
                // list box are the ones that end up in the clone's endpoint list.
                clonedULroutingNode.CompleteEndpointList.Add(integration);
            }
            
            // Called after all adds, including when no integration is selected.
            Cloner.CopyProperties<ULroutingNode>(orginalULroutingNode, clonedULroutingNode);
                        
            DialogResult = true;
        }
    }
}
