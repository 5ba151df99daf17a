/*
 * Adds sender-address nodes to the routing passed in, either by choosing from a list or by typing
 * an address. The one-argument constructor fills the list only when the data context is a
 * ULroutingSenderAddress; the two-argument constructor runs it first and then sets Owner. On OK,
 * every selected entry is added, plus a new node built from the text box if it holds text. The
 * dialog then closes with a true result, even when nothing was added.
 */
using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Collections.ObjectModel;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for RoutingAddSenderAddressNodeDialog.xaml
    /// </summary>
    public partial class RoutingAddSenderAddressNodeDialog : Window
    {
        private ObservableCollection<ULroutingNodeSenderAddress> _senderAddressList = new ObservableCollection<ULroutingNodeSenderAddress>();
        private ULroutingSenderAddress _routingSenderAddress;

        public RoutingAddSenderAddressNodeDialog()
        {
        }

        /// <summary>
        /// The chained constructor runs first, so Owner is set only after InitializeComponent.
        /// </summary>
        public RoutingAddSenderAddressNodeDialog(object dataContext, Window owner)
            : this(dataContext)
        {
            Owner = owner;
        }

        public RoutingAddSenderAddressNodeDialog(object dataContext)
        {
            InitializeComponent();
            // Any other data context leaves the list empty and _routingSenderAddress null.
            if (dataContext is ULroutingSenderAddress)
            {
                _routingSenderAddress = dataContext as ULroutingSenderAddress;

                // Builds ten entries whose suffixes run from 0 to 9.
                for(int i = 0; i < 10; i++){
                    ULroutingNodeSenderAddress rsna = new ULroutingNodeSenderAddress("Unique@Address#" + i);
                    _senderAddressList.Add(rsna);
                }

                listboxSenderAddressList.ItemsSource = _senderAddressList;
                listboxSenderAddressList.SelectedItem = null;
            }
        }

        private void btMainOK_Click(object sender, RoutedEventArgs e)
        {
            // There is no selection check here: an empty selection with an empty text box adds
            // nothing.
            foreach (ULroutingNodeSenderAddress item in listboxSenderAddressList.SelectedItems)
            {
                _routingSenderAddress.RoutingNodes.Add(item);
            }

            // Text that holds only spaces is not empty and is added as an address.
            if (!string.IsNullOrEmpty(tbAddress.Text))
            {
                ULroutingNodeSenderAddress routingNode = new ULroutingNodeSenderAddress(tbAddress.Text);
                _routingSenderAddress.RoutingNodes.Add(routingNode);
            }

            DialogResult = true;
        }
    }
}
