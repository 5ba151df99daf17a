/*
 * Lists integrations fetched from the web service in a ListView and lets the user add, edit or
 * remove them. The list is refetched each time the control becomes visible and after every change.
 * Each confirmed add, edit or removal also raises the server-restart routed event. Adding and
 * editing both go through IntegrationDialog, and after OK the integration's IntegrationId, set by
 * the dialog's store call, is used to reselect the row. An owner column is shown unless there is
 * exactly one organization.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Samhandling.Link.LinkGUI.Core;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for IntegrationListControl.xaml
    /// </summary>
    public partial class IntegrationListControl : ULUserControl
    {
        public static DependencyProperty SelectedIntegrationProperty = DependencyProperty.Register("SelectedIntegration", typeof(ULintegration), typeof(IntegrationListControl));

        public ULintegration SelectedIntegration
        {

            get { return (ULintegration)GetValue(SelectedIntegrationProperty); }
            set { SetValue(SelectedIntegrationProperty, value); }
        }

        ObservableCollection<ULintegration> integrationCollection;
        /// <summary>
        /// Created once in InitOrgColumn and reused, so FormatListView's Contains and Remove checks
        /// find this same instance.
        /// </summary>
        private GridViewColumn orgColumn;

        public IntegrationListControl()
        {
            InitializeComponent();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {

                // NaN lets WPF size the control automatically instead of using a fixed width or
                // height.
                Width = double.NaN;
                Height = double.NaN;

                DataContext = integrationCollection;

                InitOrgColumn();
                // Refetching whenever the control turns visible means switching back to this
                // module shows the server's current list.
                IsVisibleChanged += new DependencyPropertyChangedEventHandler(IntegrationListControl_IsVisibleChanged);
            }
        }

        private void InitOrgColumn()
        {
            orgColumn = new GridViewColumn();
            orgColumn.DisplayMemberBinding = new Binding("OrgName");
            orgColumn.Header = Properties.Resources.Common_Owner;
            orgColumn.Width = 100;
        }


        void IntegrationListControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                UpdateDisplay();
            }
        }

        private void btAdd_Click(object sender, RoutedEventArgs e)
        {
            // A blank ULintegration goes through the same dialog as an edit; its id after OK comes
            // from the dialog's storeIntegration call.
            OpenDialog(new ULintegration());
        }

        private void btEdit_Click(object sender, RoutedEventArgs e)
        {
            OpenDialog((ULintegration)integrationListView.SelectedItem);
        }

        private void btRemove_Click(object sender, RoutedEventArgs e)
        {
            var ui = ((ULintegration)integrationListView.SelectedItem);
            if (ui == null) return;
            
            bool remove = DialogHandler.Question(Properties.Resources.integrationListControl_RemoveIntegration, Properties.Resources.integrationListControl_RemoveIntegrationAreYouNuts);
            if (remove)
            {
                // The server removes by IntegrationId, and the list is then refetched before the
                // restart event is raised.
                ULDataSources.WebService.removeIntegration(ui.IntegrationId);

                UpdateDisplay();
                RaiseServerRestart();
            }

            
        }

        private void OpenDialog(ULintegration ui)
        {
            // Edit with no selected row passes null here, and nothing opens.
            if (ui == null) return;

            IntegrationDialog dialog = new IntegrationDialog(ui, GetParentWindow());

            bool? res = dialog.ShowDialog();
            // Cancel, closing the window, or IntegrationDialog closing itself for lack of
            // organizations gives false or null, and nothing is refreshed or restarted.
            if (res ?? false)
            {
                UpdateDisplay(ui.IntegrationId);
                RaiseServerRestart();
            }
        }

        public void RaiseServerRestart()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ServerRestartRoutedEvent.ServerRestartEvent);
            RaiseEvent(newEventArgs);
        }

        private void UpdateDisplay()
        {
            UpdateDisplay(0);
        }

        private void UpdateDisplay(int integrationToSelect)
        {
            FormatListView();

            integrationCollection = ULDataSources.WebService.getIntegrations();

            integrationListView.ItemsSource = integrationCollection;
            ListViewHelper.SelectUniqueId(integrationListView, integrationToSelect);
        }


        private void FormatListView()
        {
            if (ULDataSources.WebService == null) return;

            ObservableCollection<ULorg> orgs = ULDataSources.WebService.getOrgs();

            // Example: one organization removes the owner column; zero, or two or more, keep it or
            // append it as the last column.
            if (orgs.Count == 1)
            {
                //remove organization column whenonly one org
                if (integrationGridView.Columns.Contains(orgColumn)) integrationGridView.Columns.Remove(orgColumn);
            }
            else//insert organization column when more than org
            {
                if (!integrationGridView.Columns.Contains(orgColumn)) integrationGridView.Columns.Add(orgColumn);
            }
        }
    }
}
