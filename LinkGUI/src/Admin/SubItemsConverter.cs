/*
 * Converts a tree item into the context-menu entries it offers, returned as a new
 * ObservableCollection of CustomMenuItem. The entries depend on the item's type. For routing nodes
 * they also depend on the child routing, default status and the RoutingMethod property set on the
 * converter. An item of none of the handled types yields an empty collection, and null is returned
 * unchanged.
 */
using System;
using System.Windows.Data;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using System.Collections.ObjectModel;
using System.Windows;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public class SubItemsConverter : IValueConverter
    {
        private enumRoutingMethod _routingMethod;

        public enumRoutingMethod RoutingMethod
        {
            get { return _routingMethod; }
            set { _routingMethod = value; }
        }

        public object Convert(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            if(value==null) return value;

            ObservableCollection<CustomMenuItem> _items = new ObservableCollection<CustomMenuItem>();

            if (value is ULroutingNode)
            {
                ULroutingNode _node = value as ULroutingNode;

                // Example: a non-default node that already has a child routing, with RoutingMethod
                // set to SenderRouting, gets AddIntegrations, AddExternalPartners and Delete, in
                // that order.
                if (_node.ChildRouting == null)
                    _items.Add(new CustomMenuItem(ContextMenuCommandsEnum.AddChildRouting, _node));
                
                _items.Add(new CustomMenuItem(ContextMenuCommandsEnum.AddIntegrations, _node));

                if (RoutingMethod == enumRoutingMethod.SenderRouting)
                {
                    _items.Add(new CustomMenuItem(ContextMenuCommandsEnum.AddExternalPartners, _node));
                }
                // Default nodes never get a Delete entry.
                if (!(_node is ULroutingNodeDefault))
                    _items.Add(new CustomMenuItem(ContextMenuCommandsEnum.Delete, _node));
            }

            if (value is ULrouting)
            {
                ULrouting _routing = value as ULrouting;
                // Routings without node support get only Delete.
                if (_routing.SupportsNodes)
                   _items.Add(new CustomMenuItem(ContextMenuCommandsEnum.AddRoutingNode, _routing));
                _items.Add(new CustomMenuItem(ContextMenuCommandsEnum.Delete, _routing));
            }

            if (value is ULroutingEndpoint)
            {
                ULroutingEndpoint _endpoint = value as ULroutingEndpoint;
                
                _items.Add(new CustomMenuItem(ContextMenuCommandsEnum.Delete, _endpoint));
                return _items;
            }


            return _items;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  System.Globalization.CultureInfo culture)
        {
            // There is no reverse mapping: the value is passed back untouched.
            return value;
        }
    }
}
