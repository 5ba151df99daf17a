/*
 * Shows one ULrouting as the root of a TreeView and lets the user edit that tree through
 * context-menu commands and a button that creates a new routing. _routing is the model;
 * GetItemsSource copies it into _routingRoot and into a one-element bound collection, and each
 * rebuild toggles between the tree grid and a no-routing grid depending on _routingRoot. The
 * integration constructor sets _integration and the org constructor sets _org, leaving the other
 * one null. Those fields are then passed on to the AddExternalPartners and AddIntegrations
 * dialogs. Commands that open a dialog rebuild the tree only when the dialog returns true; Delete
 * rebuilds it at once.
 */
using System;
using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Reflection;
using System.Collections.ObjectModel;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using System.Windows.Media.Effects;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for RoutingControl.xaml
    /// </summary>
    public partial class RoutingControl : UserControl
    {
        /// <summary>
        /// Holds the value _routing had at the last GetItemsSource call; Delete and the visibility
        /// checks use it.
        /// </summary>
        private ITreeViewAccess _routingRoot;
        protected enumRoutingMethod _routingMethod;
        private ULrouting _routing;
        private ULintegration _integration;
        /// <summary>
        /// Always has exactly one element after the first bind: the root, which can be null.
        /// </summary>
        private ObservableCollection<ITreeViewAccess> _treeViewAccessList = new ObservableCollection<ITreeViewAccess>();
        /// <summary>
        /// Set only by the org constructor; it is null when the integration constructor is used.
        /// </summary>
        private ULorg _org;

        public RoutingControl(ULrouting routing, enumRoutingMethod routingMethod, ULintegration integration)
        {
            _routing = routing;
            _integration = integration;
            _routingMethod = routingMethod;

            InitializeComponent();

            // The converter and template selector come from the XAML resources and must be
            // configured before ItemsSource is set below.
            SubItemsConverter subItemsConverter = (SubItemsConverter)this.FindResource("subItemsConverter");
            subItemsConverter.RoutingMethod = _routingMethod;

            TemplateSelector myTemplateSelector = (TemplateSelector)this.FindResource("myTemplateSelector");
            myTemplateSelector.Window = this;
            // In the designer no binding happens, so _routingRoot stays null and the no-routing
            // grid is shown.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                myTreeView.ItemsSource = GetItemsSource();
            }

            // _routingRoot is only assigned inside GetItemsSource, so here it is null either in
            // design mode or when routing was null.
            if (_routingRoot == null)
            {
                fromPartnerGrid.Visibility = Visibility.Hidden;
                noRoutingGrid.Visibility = Visibility.Visible;
            }
            else
            {
                fromPartnerGrid.Visibility = Visibility.Visible;
                noRoutingGrid.Visibility = Visibility.Hidden;
            }           
        }

        public RoutingControl(ULrouting routing, enumRoutingMethod routingMethod, ULorg org)
        {
            _routing = routing;
            _org = org;
            _routingMethod = routingMethod;
            
            InitializeComponent();

            SubItemsConverter subItemsConverter = (SubItemsConverter)this.FindResource("subItemsConverter");
            subItemsConverter.RoutingMethod = _routingMethod;

            TemplateSelector myTemplateSelector = (TemplateSelector)this.FindResource("myTemplateSelector");
            myTemplateSelector.Window = this;

            // _org must not be null here. When the org has exactly one integration, the
            // empty-state text is replaced with a resource message about default routing.
            var integrations = ULDataSources.WebService.getIntegrationsAtOrg(_org.OrgId);
            if(integrations.Count == 1){
                _xNoRoutingTextBlock.Text = Properties.Resources.RoutingControl_OrgDefaultRouting;
            }

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                myTreeView.ItemsSource = GetItemsSource();
            }

            if (_routingRoot == null)
            {
                fromPartnerGrid.Visibility = Visibility.Hidden;
                noRoutingGrid.Visibility = Visibility.Visible;
            }
            else
            {
                fromPartnerGrid.Visibility = Visibility.Visible;
                noRoutingGrid.Visibility = Visibility.Hidden;
            }           
        }

        /// <summary>
        /// Reads _routing, which Delete and btAddNewRouting_Click change immediately; _routingRoot
        /// only follows it on the next rebuild.
        /// </summary>
        public bool isRoutingNull()
        {
            return _routing == null;
        }

        public ULrouting RoutingSource
        {
            get { return _routing; }
        }

        private ObservableCollection<ITreeViewAccess> GetItemsSource()
        {
            // The same collection instance is reused: the first call adds the root, and later
            // calls replace element 0, so the count stays 1 even when the root is null.
            _routingRoot = _routing;

            if (_treeViewAccessList.Count == 0)
            {
                _treeViewAccessList.Add(_routingRoot);
            }
            else
            {
                _treeViewAccessList[0] = _routingRoot;
            }

            return _treeViewAccessList;
        }

        private void ClickHandler(object sender, RoutedEventArgs e)
        {
            // The sender's DataContext carries the command and RefItem; other data contexts are
            // ignored.
            FrameworkElement feSender = (FrameworkElement)sender;

            if (feSender.DataContext is CustomMenuItem)
            {
                CustomMenuItem contextItem = (CustomMenuItem)feSender.DataContext;
                Window win = null;

                switch (contextItem.SelectedCommand)
                {
                    case ContextMenuCommandsEnum.AddIntegrations:
                        // RefItem must be a ULroutingNode for this command; the cast throws
                        // otherwise.
                        ULroutingNode rn = (ULroutingNode)contextItem.RefItem;
                        win = new RoutingAddIntegration(rn, _org, GetParentWindow());
                        break;
                    case ContextMenuCommandsEnum.AddExternalPartners:
                        ULroutingNode rn1 = (ULroutingNode)contextItem.RefItem;
                        win = new RoutingAddExternalPartners(rn1, _integration, GetParentWindow());
                        break;


                    case ContextMenuCommandsEnum.AddRoutingNode:

                        // The dialog class is named by rt.AddNodeDialog and is looked up in this
                        // control's assembly, ignoring case. It is built through a constructor
                        // taking (dataContext, owner), such as the two-argument constructors of
                        // the Add*NodeDialog windows. If no type matches, CreateInstance returns
                        // null and no dialog is shown.
                        Assembly assembly = Assembly.GetAssembly(GetType());
                        CustomMenuItem item = (CustomMenuItem)feSender.DataContext;
                        ULrouting rt = (ULrouting)item.RefItem;
                        win = (Window)assembly.CreateInstance(rt.AddNodeDialog, true,
                            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                            null, new object[] { rt, GetParentWindow() }, null, null);
                        break;
                    case ContextMenuCommandsEnum.AddChildRouting:
                        ULroutingNode rn2 = (ULroutingNode)contextItem.RefItem;
                        win = new RoutingAddRouting(rn2, _routingMethod, GetParentWindow());
                        break;
                    // Delete runs with no confirmation step and rebuilds the tree right away.
                    case ContextMenuCommandsEnum.Delete:
                        ITreeViewAccess itemSource = contextItem.RefItem;
                        Delete(itemSource, _routingRoot);
                        UpdateGUI();                        
                        break;
                }

                if (win != null)
                {
                    bool? result = win.ShowDialog();

                    if (result == true)
                    {
                        UpdateGUI();
                    }
                }
            }
        }



        /// <summary>
        /// Removes itemToDelete from the subtree under source, comparing with Equals. Deleting the
        /// root only clears _routing. Otherwise it walks the children by index: on a match, the
        /// child collection is replaced; on a mismatch, it recurses into that child and moves on.
        /// Example with children [A, B] when deleting B: index 0 is A, so it recurses into A and
        /// index becomes 1; index 1 is B, so the collection becomes [A]; index 1 now equals the
        /// count of 1, so the loop ends.
        /// </summary>
        private void Delete(ITreeViewAccess itemToDelete, ITreeViewAccess source)
        {
            if (itemToDelete.Equals(_routingRoot))
            {
                _routing = null;
                return;
            }
            bool isDone = true;
            int index = 0;
            while (isDone)
            {
                if (source.TreeViewAccessCollection != null)
                {
                    int count = source.TreeViewAccessCollection.Count;

                    if (count <= index)
                    {
                        isDone = false;
                    }
                    else
                    {
                        ITreeViewAccess item = source.TreeViewAccessCollection[index];

                        if (itemToDelete.Equals(item))
                        {
                            // After a match the index does not advance; the loop rereads the new
                            // collection, which no longer holds any item equal to itemToDelete.
                            ObservableCollection<ITreeViewAccess> nyList = new ObservableCollection<ITreeViewAccess>();

                            foreach (ITreeViewAccess itemInList in source.TreeViewAccessCollection)
                            {
                                if (itemInList != null)
                                {
                                    if (!itemToDelete.Equals(itemInList))
                                    {
                                        nyList.Add(itemInList);
                                    }
                                }
                            }
                            // The collection is replaced through the property, not edited in
                            // place; null entries are dropped as well.
                            source.TreeViewAccessCollection = nyList;
                        }
                        else
                        {
                            index++;
                            Delete(itemToDelete, item);
                        }
                    }
                }
                else
                {
                    isDone = false;
                }
            }
        }

        private void UserControl_MouseDoubleClick(object sender, RoutedEventArgs e)
        {
            UpdateGUI();
        }

        private void UpdateGUI()
        {
            // Clearing ItemsSource first makes the TreeView regenerate its items even though
            // GetItemsSource returns the same collection instance. That way, changes made inside
            // nodes appear.
            myTreeView.ItemsSource = null;
            myTreeView.ItemsSource = GetItemsSource();

            if (_routingRoot == null)
            {
                fromPartnerGrid.Visibility = Visibility.Hidden;
                noRoutingGrid.Visibility = Visibility.Visible;
            }
            else
            {
                fromPartnerGrid.Visibility = Visibility.Visible;
                noRoutingGrid.Visibility = Visibility.Hidden;
            }      
        }

        private void btAddNewRouting_Click(object sender, RoutedEventArgs e)
        {
            // The new postbox node only serves as a holder for RoutingAddRouting; its ChildRouting
            // becomes the new root, replacing any existing routing.
            ULroutingNode routingNode = new ULroutingNodePostbox();

            RoutingAddRouting routingEditDialog = new RoutingAddRouting(routingNode, _routingMethod, GetParentWindow());
            bool? result = routingEditDialog.ShowDialog();

            if (result == true)
            {
                _routing = routingNode.ChildRouting;
            }

            // The tree is rebuilt even when the dialog was cancelled.
            UpdateGUI();
        }


        private void MenuItem_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is TreeViewItem)
            {
                TreeViewItem TVItem = sender as TreeViewItem;
                // Selecting the item on right-click makes the context menu act on the node under
                // the mouse.
                TVItem.IsSelected = true;
                // Marking the event handled stops it bubbling to enclosing TreeViewItems, which
                // would otherwise take over the selection.
                e.Handled = true;
            }
        }

        public Window GetParentWindow()
        {
            // The window found here becomes the Owner of every dialog this control opens.
            return CommonTools_v1.VisualUtilities.FindParent<Window>(this);
        }
    }
}
