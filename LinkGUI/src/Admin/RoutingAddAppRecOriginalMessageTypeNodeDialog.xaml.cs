/*
 * Dialog that lets the user pick one or more message types and appends them, as a single new
 * routing node, to the routing object passed in. The constructor loads the message types from the
 * web service and shows them with none selected. OK builds the node from the keywords of the
 * selected items and closes with a true result.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class RoutingAddAppRecOriginalMessageTypeNodeDialog : Window
    {
        private ULroutingAppRecOriginalMessageType _routingAppRecOriginalMessageType;
        private ObservableCollection<ULmessageType> _messageTypeList = new ObservableCollection<ULmessageType>();
        private ObservableCollection<ULroutingNodeMessageType> _messageTypeNodeList = new ObservableCollection<ULroutingNodeMessageType>();

        /// <summary>
        /// Required by XAML
        /// </summary>
        public RoutingAddAppRecOriginalMessageTypeNodeDialog()
        {
        }

        /// <summary>
        /// Initializes the class.
        /// </summary>
        /// <param name="dataContext">message to send dialog</param>
        /// <param name="owner">parent window</param>
        public RoutingAddAppRecOriginalMessageTypeNodeDialog(object dataContext, Window owner)
        {
            Owner = owner;
            InitializeComponent();

            // The data context is cast with as, so an object of any other type leaves this field
            // null.
            _routingAppRecOriginalMessageType = dataContext as ULroutingAppRecOriginalMessageType;

            _messageTypeList = ULDataSources.WebService.getMessageTypes();

            // Set the item source to the messagetypelist
            listboxMessageTypeList.ItemsSource = _messageTypeList;
            // Set the selected item to null 
            listboxMessageTypeList.SelectedItem = null;
        }

        private void btMainOK_Click(object sender, RoutedEventArgs e)
        {
            // At least one selection is required; with none the dialog shows an error and stays
            // open.
            if (listboxMessageTypeList.SelectedItems.Count < 1)
            {
                DialogHandler.Error("Please select a message type.");
                return;
            }

            var node = new ULroutingNodeApprecOriginalMessageType();

            foreach (var item in listboxMessageTypeList.SelectedItems)
            {
                // All selected keywords go into one node, so selecting three types yields one node
                // holding three keywords, not three nodes.
                node.OriginalMessageTypes.Add(((ULmessageType)item).Keyword);
            }

            _routingAppRecOriginalMessageType.RoutingNodes.Add(node);


            // Setting DialogResult closes the window and makes ShowDialog return true to the
            // caller.
            DialogResult = true;
        }
    }
}
