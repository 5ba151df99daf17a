/*
 * Lets an administrator list, add, edit and delete notification rules kept by the link service,
 * shown in a list view as NotificationViewModel items. Each change goes to the service through a
 * modal NotificationEditDialog or a confirmation question. After the change, UpdateList reloads
 * every rule from the service and RaiseServerRestart raises ServerRestartEvent from this control.
 * The list is never patched in place; it is rebuilt from the service each time.
 */
#region Using Directives

using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Notification.Settings;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Samhandling.Link.LinkGUI.Common;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

#endregion

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for NotificationMain.xaml
    /// </summary>
    public partial class NotificationMain : UserControl, IAdminModule, IComponentConnector, IStyleConnector
    {
        public IGalbemexLinkService Service { get; set; }

        public string ModuleName
        {
            get { return Properties.NotificationSettings.Notifications_Label; }
        }

        public string ModuleId
        {
            get { return "notificationsettings"; }
        }

        /// <summary>
        /// Uses the shared web service from ULDataSources.
        /// </summary>
        public NotificationMain() : this(ULDataSources.WebService)
        {
        }

        public NotificationMain(IGalbemexLinkService service)
        {
            // Service must be set and InitializeComponent run before UpdateList, which needs both
            // the service and the generated notificationsListView.
            Service = service;
            InitializeComponent();
            UpdateList();
        }

        private void UpdateList()
        {
            var notifications = Service.getNotificationRules();

            // Each stored rule is turned into its matching settings object by
            // CreateSettingInstance and wrapped, together with the service, in a view model.
            var viewModels = notifications.Select(rule => new NotificationViewModel(
                                                              NotificationSettingsBase.CreateSettingInstance(rule),
                                                              Service)).ToObservableCollection();

            // Clearing ItemsSource first makes the list view drop its old items before the new
            // collection is bound.
            notificationsListView.ItemsSource = null;
            notificationsListView.ItemsSource = viewModels;
        }

        private void BtnAdd_OnClick(object sender, RoutedEventArgs e)
        {
            NotificationEditDialog ned = new NotificationEditDialog();
            ned.Owner = this.FindParent<Window>();
            bool? ok = ned.ShowDialog();
            // ShowDialog returns null or false when the dialog closes without confirmation; both
            // count as cancel.
            if (ok ?? false)
            {
                var ruleToAdd = ned.Settings.GetRule();
                Service.addNotificationRule(ruleToAdd);
                UpdateList();
                RaiseServerRestart();
            }
        }

        private void BtnEdit_OnClick(object sender, RoutedEventArgs e)
        {
            NotificationViewModel ruleToEdit = (NotificationViewModel) notificationsListView.SelectedItem;
            // With nothing selected the button does nothing.
            if (ruleToEdit != null)
            {
                NotificationEditDialog ned = new NotificationEditDialog(ruleToEdit.Setting);
                ned.Owner = this.FindParent<Window>();
                bool? ok = ned.ShowDialog();
                if (ok ?? false)
                {
                    Service.updateNotificationRule(ned.Settings.GetRule());
                    UpdateList();
                    RaiseServerRestart();
                }
            }
        }

        private void BtnDelete_OnClick(object sender, RoutedEventArgs e)
        {
            // The confirmation comes first; answering no leaves the rules, the list and the server
            // untouched.
            if (!DialogHandler.Question(Properties.Resources.OrganizationListControl_RemoveOrg,
                                   Properties.Resources.OrganizationListControl_RemoveOrgAreYouNuts))
                return;

            NotificationViewModel viewModel = (NotificationViewModel) notificationsListView.SelectedItem;
            // With no selection nothing is deleted, but the list is still reloaded and the restart
            // event still raised.
            if (viewModel != null)
            {
                Service.deleteNotificationRule(viewModel.Setting.GetRule());
            }

            UpdateList();
            RaiseServerRestart();
        }

        /// <summary>
        /// Raised on this control so that any ancestor handling ServerRestartEvent can react after
        /// a rule change.
        /// </summary>
        private void RaiseServerRestart()
        {
            RoutedEventArgs args = new RoutedEventArgs(ServerRestartRoutedEvent.ServerRestartEvent);
            this.RaiseEvent(args);
        }
    }
}
