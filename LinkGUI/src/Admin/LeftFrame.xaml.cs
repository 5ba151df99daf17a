/*
 * Builds the admin navigation menu and links it to a StackWidget of module views. Each module gets
 * a ListBoxItem whose Name is also the key under which the module's view is added to the
 * StackWidget. Selecting an item therefore calls Display with that key. Items are sorted into
 * three category lists and merged once in the constructor, and the first item is selected when the
 * control loads.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Samhandling.Link.LinkGUI.Admin.AddressRegister;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for LeftFrame.xaml
    /// </summary>
    public partial class LeftFrame : System.Windows.Controls.UserControl
    {
        private StackWidget _sw;

        /// <summary>
        /// Per-category holding lists; only their merged copy is shown in listBoxMenu.
        /// </summary>
        private List<ListBoxItem> configurationListBoxItems = new List<ListBoxItem>();
        private List<ListBoxItem> collaborationPartnersListBoxItems = new List<ListBoxItem>();
        private List<ListBoxItem> templateListBoxItems = new List<ListBoxItem>();

        public enum enumCategory
        {
            CollaborationPartners = 0,
            Configuration = 1,
            Template = 2
        }

        public LeftFrame(StackWidget sw)
        {
            _sw = sw;
            InitializeComponent();
            listBoxMenu.SelectionChanged += listBoxMenu_SelectionChanged;

            // Every module here is Configuration, so the menu order follows this call order, with
            // the address register placed after PartnerMain.
            AddAdminModule(new OrganizationMain(), enumCategory.Configuration);
            AddAdminModule(new IntegrationMain(), enumCategory.Configuration);
            AddAdminModule(new PostboxMain(), enumCategory.Configuration);
            AddAdminModule(new OutserverMain(), enumCategory.Configuration);
            
            AddAdminModule(new PartnerMain(), enumCategory.Configuration);
            AddAddressRegisterModule();
            AddAdminModule(new RootCertificateMain(), enumCategory.Configuration);
            AddAdminModule(new UserMain(), enumCategory.Configuration);
            AddAdminModule(new NotificationMain(), enumCategory.Configuration);

            // Merged in the order CollaborationPartners, Configuration, Template; items added to
            // the lists after this point do not reach the menu.
            List<ListBoxItem> listBoxItemsCopy = new List<ListBoxItem>();
            listBoxItemsCopy.AddRange(collaborationPartnersListBoxItems);
            listBoxItemsCopy.AddRange(configurationListBoxItems);
            listBoxItemsCopy.AddRange(templateListBoxItems);

            listBoxMenu.ItemsSource = listBoxItemsCopy;
        }

        /// <summary>
        /// The address register is not passed in as an IAdminModule, so its item is built here with
        /// the fixed name adr, which is also its StackWidget key.
        /// </summary>
        private void AddAddressRegisterModule()
        {
            ListBoxItem lbi = new ListBoxItem()
            {
                Width = 150,
                Margin = new Thickness(2),
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                HorizontalContentAlignment = System.Windows.HorizontalAlignment.Stretch,
                Name = "adr",
                Content = Properties.Resources.Common_AddressRegisterSearch,
                Padding = new Thickness(5, 2, 5, 2)
            };
            configurationListBoxItems.Add(lbi);

            AddressRegisterMain arm = new AddressRegisterMain();
            _sw.AddWidget(lbi.Name, arm);
        }

        void listBoxMenu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The item's Name picks the widget, which is why both add methods register each view
            // under that same string.
            _sw.Display(((ListBoxItem)((ListBox)sender).SelectedItem).Name);
        }

        private void AddAdminModule(IAdminModule module, enumCategory cat)
        {
            ListBoxItem lbi = new ListBoxItem();
            lbi.Width = 150;
            lbi.Margin = new Thickness(2);
            lbi.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            lbi.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Stretch;
            lbi.Content = module.ModuleName;
            lbi.Name = module.ModuleId;
            lbi.Padding = new Thickness(5, 2, 5, 2);

            // The category decides only which list the item joins; the view is added to the
            // StackWidget in every case.
            if (cat.Equals(enumCategory.Configuration))
            {
                configurationListBoxItems.Add(lbi);
            }
            else if (cat.Equals(enumCategory.CollaborationPartners))
            {
                collaborationPartnersListBoxItems.Add(lbi);
            }
            else if (cat.Equals(enumCategory.Template))
            {
                templateListBoxItems.Add(lbi);
            }

            // The cast requires each module to be a FrameworkElement; IntegrationMain, a
            // UserControl, meets this.
            _sw.AddWidget(module.ModuleId, (FrameworkElement)module);
        }

        public void ShowFirstChild()
        {
            // Item 0 of the merged list; with the registrations above this is OrganizationMain's
            // item, since the collaboration list is empty.
            ListBoxItem selectedItem = (ListBoxItem)listBoxMenu.Items.GetItemAt(0);
            RoutedEventArgs eventArg = new RoutedEventArgs(System.Windows.Controls.ListBoxItem.SelectedEvent);
            selectedItem.RaiseEvent(eventArg);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on Loaded, after the constructor has filled listBoxMenu.
            ShowFirstChild();
        }
    }
}
