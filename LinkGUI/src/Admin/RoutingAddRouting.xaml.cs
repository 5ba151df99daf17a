/*
 * Offers every ULrouting subclass that supports the given routing method and, on OK, sets the
 * chosen one as ChildRouting of the routing node passed in. The selection is first set on a clone
 * of that node, and the clone's properties are then copied onto the original. Cancelling, or
 * closing the window, leaves the original node unchanged. The caller reads the result from the
 * node object it supplied.
 */
using System.Collections.Generic;
using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for RoutingAddRouting.xaml
    /// </summary>
    public partial class RoutingAddRouting : Window
    {
        private ULroutingNode orginalULroutingNode;
        private ULroutingNode clonedULroutingNode;

        public RoutingAddRouting(ULroutingNode routingNode, enumRoutingMethod routingMethod, Window owner)
        {
            Owner = owner;
            InitializeComponent();

            orginalULroutingNode = routingNode;
            // All edits happen on this clone until OK succeeds.
            clonedULroutingNode = CommonTools_v1.Cloner.Clone<ULroutingNode>(orginalULroutingNode);

            // The returned objects are ULrouting instances, so each one can be asked below whether
            // it supports routingMethod; the instances that pass are the ones listed.
            List<ULrouting> routings = CommonTools_v1.ReflectionHelper.CreateSubclassesOf<ULrouting>();
            List<ULrouting> supportedRoutings = new List<ULrouting>();
            
            foreach (ULrouting item in routings)
            {
                if (item.SupportsRoutingMethod(routingMethod))
                {
                    supportedRoutings.Add(item);
                }
            }

            listBoxRoutings.ItemsSource = supportedRoutings;
        }

        /// <summary>
        /// Returns selected Routing object with config
        /// </summary>
        public ULrouting GetSelectedULrouting()
        {
            // The as cast returns null when nothing is selected.
            return listBoxRoutings.SelectedItem as ULrouting;
        }

        private void btMainOK_Click(object sender, RoutedEventArgs e)
        {
            if (listBoxRoutings.SelectedItem != null)
            {
                clonedULroutingNode.ChildRouting = GetSelectedULrouting();
            }
            else
            {
                // Returning without setting DialogResult keeps the dialog open so the user can
                // pick an option.
                DialogHandler.Error("Please choose an option");
                return;
            }

            // btAddNewRouting_Click in RoutingControl reads ChildRouting from the node it passed
            // in, so this call is what carries the choice from the clone to that original node.
            CommonTools_v1.Cloner.CopyProperties<ULroutingNode>(orginalULroutingNode, clonedULroutingNode);
            DialogResult = true;
        }
    }
}
