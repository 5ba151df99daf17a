/*
 * Lets the user pick one or more message types from the list the web service returns, and appends
 * one new message-type node to the routing passed in. The constructor loads the list and clears
 * the selection. The OK handler checks that something is selected, collects the keywords of all
 * selected types into a single ULroutingNodeMessageType, and closes the dialog with a true result.
 */
using System;
using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Collections.ObjectModel;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for RoutingAddMessageTypeNodeDialog.xaml
    /// </summary>
    public partial class RoutingAddMessageTypeNodeDialog : Window
    {
        private ObservableCollection<ULmessageType> _messageTypeList = new ObservableCollection<ULmessageType>();
        private ULroutingMessageType _routingMessageType;
        private ObservableCollection<ULroutingNodeMessageType> _messageTypeNodeList = new ObservableCollection<ULroutingNodeMessageType>();

        public RoutingAddMessageTypeNodeDialog()
        {
        }

        /// <summary>
        /// dataContext should be the ULroutingMessageType that receives the new node; the as cast
        /// leaves _routingMessageType null for any other object.
        /// </summary>
        public RoutingAddMessageTypeNodeDialog(object dataContext, Window owner)
        {
            Owner = owner;
            InitializeComponent();

            _routingMessageType = dataContext as ULroutingMessageType;

                _messageTypeList = ULDataSources.WebService.getMessageTypes();
                listboxMessageTypeList.ItemsSource = _messageTypeList;
                // Nothing is preselected, so OK needs an explicit choice by the user.
                listboxMessageTypeList.SelectedItem = null;
        }

        private void btMainOK_Click(object sender, RoutedEventArgs e)
        {
            if (listboxMessageTypeList.SelectedItems.Count < 1)
            {
                DialogHandler.Error("Please select a message type.");
                return;
            }

            // All selections share one node: picking three types adds one node that holds three
            // keywords.
            ULroutingNodeMessageType routingNode = new ULroutingNodeMessageType();

            foreach (var item in listboxMessageTypeList.SelectedItems)
            {
                routingNode.MessageTypes.Add(((ULmessageType)item).Keyword);
            }

            _routingMessageType.RoutingNodes.Add(routingNode);
            // Setting DialogResult closes the modal window and makes ShowDialog return true to the
            // caller.
            DialogResult = true;
        }
    }
}
