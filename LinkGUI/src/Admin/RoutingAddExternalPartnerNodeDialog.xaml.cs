/*
 * Dialog that lets the user choose external partners and appends one routing node holding their
 * partner ids to the routing partner object passed in. The constructor fetches the partners,
 * places the list on ULroutingNodePartner and shows it with nothing selected. OK rejects an empty
 * selection, builds the node and closes with a true result.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Core;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class RoutingAddExternalPartnerNodeDialog : Window
    {
        private ULroutingPartner _routingPartner;
        private ObservableCollection<ULpartner> _partnerList = new ObservableCollection<ULpartner>();

        /// <summary>
        /// Required by XAML
        /// </summary>
        public RoutingAddExternalPartnerNodeDialog()
        {
        }

        /// <summary>
        /// Initializes the class
        /// </summary>
        /// <param name="dataContext">message to send dialog</param>
        /// <param name="owner">parent window</param>
        public RoutingAddExternalPartnerNodeDialog(object dataContext, Window owner)
        {
            Owner = owner;
            InitializeComponent();

            _routingPartner = dataContext as ULroutingPartner;
            
            _partnerList = ULDataSources.WebService.getPartners();

            // The fetched list is stored on the static ULroutingNodePartner.PartnerList, replacing
            // whatever an earlier call put there.
            ULroutingNodePartner.PartnerList = _partnerList;

            // Set the item source to the PartnerList
            listboxPartnerList.ItemsSource = _partnerList;
            // Set the selected item to null 
            listboxPartnerList.SelectedItem = null;
        }

        private void btMainOK_Click(object sender, RoutedEventArgs e)
        {           
            if (listboxPartnerList.SelectedItems.Count < 1)
            {
                DialogHandler.Error("Please select an external partner.");
                return;
            }

            var node = new ULroutingNodePartner();

            foreach (var item in listboxPartnerList.SelectedItems)
            {
                // Only ids are stored in the node; picking two partners gives one node with two
                // ids.
                node.PartnerIds.Add(((ULpartner)item).PartnerId);
            }  

            _routingPartner.RoutingNodes.Add(node);
            
            DialogResult = true;
        }
    }
}
