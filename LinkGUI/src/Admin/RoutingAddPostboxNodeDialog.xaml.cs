/*
 * Lets the user pick postboxes from the list the web service returns, and adds each chosen one as
 * a separate postbox node to the routing passed in. The constructor wraps every fetched ULpostbox
 * in a ULroutingNodePostbox and binds those wrappers to the list box. The OK handler requires at
 * least one selection, adds the selected wrappers, and closes with a true result.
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
    /// Interaction logic for RoutingAddPostboxNodeDialog.xaml
    /// </summary>
    public partial class RoutingAddPostboxNodeDialog : Window
    {
        private ObservableCollection<ULpostbox> _postboxList = new ObservableCollection<ULpostbox>();
        private ULroutingPostbox _routingPostbox;
        private ObservableCollection<ULroutingNodePostbox> _postboxNodeList = new ObservableCollection<ULroutingNodePostbox>();

        public RoutingAddPostboxNodeDialog()
        {
        }

        /// <summary>
        /// dataContext should be the ULroutingPostbox to extend; the as cast yields null for any
        /// other type.
        /// </summary>
        public RoutingAddPostboxNodeDialog(object dataContext, Window owner)
        {
            Owner = owner;
            InitializeComponent();

            _routingPostbox = dataContext as ULroutingPostbox;

                _postboxList = ULDataSources.WebService.getPostboxes();
                // The list shows ready-made node objects, so the selected items can be added to
                // the routing as they are.
                foreach (ULpostbox item in _postboxList)
                {
                    _postboxNodeList.Add(new ULroutingNodePostbox(item));
                }
                listboxPostboxList.ItemsSource = _postboxNodeList;
                listboxPostboxList.SelectedItem = null;
        }

        private void btMainOK_Click(object sender, RoutedEventArgs e)
        {
            if (listboxPostboxList.SelectedItems.Count < 1)
            {
                DialogHandler.Error("Please select a postbox.");
                return;
            }

            // Unlike the message-type dialog, each selected postbox becomes its own node:
            // selecting three postboxes adds three nodes.
            foreach (ULroutingNodePostbox item in listboxPostboxList.SelectedItems)
            {
                _routingPostbox.RoutingNodes.Add(item);
            }

            DialogResult = true;
        }
    }
}
