/*
 * Builds the left-hand navigation menu of operation modules and sends each selection to the shared
 * StackWidget. The constructor creates every module, and AddDriftModule registers it with the
 * StackWidget under its ModuleId and makes a menu item whose Name is that same id. Selecting an
 * item passes that Name back to the StackWidget, so the id is the only link between menu entry and
 * displayed module.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkGUI.Drift;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

namespace Galbemex.Samhandling.Link.LinkGUI.Drift
{
    public partial class LeftFrame : UserControl
    {
        /// <summary>
        /// Picks which of the three item lists a module's entry goes into; the lists are joined in
        /// a fixed order, so the category sets the entry's position in the menu.
        /// </summary>
        public enum enumCategory
        {
            CollaborationPartners,
            Configuration,
            Template
        }

        List<ListBoxItem> configurationListBoxItems = new List<ListBoxItem>();
        List<ListBoxItem> collaborationPartnersListBoxItems = new List<ListBoxItem>();
        List<ListBoxItem> templateListBoxItems = new List<ListBoxItem>();
        StackWidget _sw;

        public LeftFrame(StackWidget sw)
        {
            // Must be assigned before the AddDriftModule calls below, since each of them calls
            // _sw.AddWidget.
            _sw = sw;
            InitializeComponent();
            listBoxMenu.SelectionChanged += new SelectionChangedEventHandler(listBoxMenu_SelectionChanged);
            AddDriftModule(new ServerConfigMain(), enumCategory.CollaborationPartners);
            AddDriftModule(new ServerScheduleMain(), enumCategory.CollaborationPartners);
            AddDriftModule(new ServerThreadsMain(), enumCategory.CollaborationPartners);
            AddDriftModule(new ServerMonitorMain(), enumCategory.CollaborationPartners);
            AddDriftModule(new ServerCleanupMain(), enumCategory.CollaborationPartners);
            AddDriftModule(new ServerCertificatesMonitor(), enumCategory.CollaborationPartners);

            // Menu order follows the category lists, not the call order: collaboration partners
            // first, then configuration, then template. Here all six modules are collaboration
            // partners, so they appear in the order they were added.
            List<ListBoxItem> itemsToAdd = new List<ListBoxItem>();

            itemsToAdd.AddRange(collaborationPartnersListBoxItems);
            itemsToAdd.AddRange(configurationListBoxItems);
            itemsToAdd.AddRange(templateListBoxItems);

            listBoxMenu.ItemsSource = itemsToAdd;
        }

        private void listBoxMenu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox lb = sender as ListBox;
            // Display receives the same key that AddWidget got for this item's module.
            _sw.Display((lb.SelectedItem as ListBoxItem).Name);
        }
        private void AddDriftModule(IDriftModule module, enumCategory cat)
        {
            ListBoxItem i = new ListBoxItem();
            i.Width = 150;
            i.Margin = new Thickness(2);
            i.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            i.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Stretch;
            i.Content = module.ModuleName;
            // The Name becomes the lookup key for Display, so each ModuleId must be unique and
            // must also be a name WPF accepts for an element.
            i.Name = module.ModuleId;
            i.Padding = new Thickness(5, 2, 5, 2);

            if(cat.Equals(enumCategory.Configuration))
            {
                configurationListBoxItems.Add(i);
            }
            else if (cat.Equals(enumCategory.CollaborationPartners))
            {
                collaborationPartnersListBoxItems.Add(i);
            }
            else if (cat.Equals(enumCategory.Template))
            {
                templateListBoxItems.Add(i);
            }
            _sw.AddWidget(module.ModuleId, (FrameworkElement)module);
        }
        public void ShowFirstChild()
        {
            // Index 0 exists because the constructor fills the menu with six items.
            ListBoxItem item = (ListBoxItem)listBoxMenu.Items.GetItemAt(0);
            RoutedEventArgs e = new RoutedEventArgs(ListBoxItem.SelectedEvent);
            item.RaiseEvent(e);
        }

        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            ShowFirstChild();
        }
    }
}
