/*
 * Lists the schedule entries fetched through WebService.GetScheduleEntries and lets the user
 * switch the selected entry on or off, ask for it to run, or change its interval, storing each
 * change with storeScheduleEntry. The list reloads each time the control becomes visible and when
 * Refresh is clicked. Button states follow the selection through UpdateButtons, which reads Active
 * through ActiveServerConverter. The click handlers change the same entry object that the list
 * holds before storing it, so the list shows the new values without a reload.
 */
namespace Galbemex.Samhandling.Link.LinkGUI.Drift {
    public partial class ServerScheduleListControl : System.Windows.Controls.UserControl {
        public ServerScheduleListControl() {
            this.InitializeComponent();
            // Data is loaded when the control is shown, not when it is constructed, and again on
            // every later show.
            this.IsVisibleChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.ServerScheduleListControl_IsVisibleChanged);
        }
        /// <summary>
        /// The buttons are enabled only when the list is non-empty and an entry is selected;
        /// otherwise they are disabled.
        /// </summary>
        private void UpdateButtons() {
            if (((this.scheduleListView.Items.Count > 0) 
                        && (this.scheduleListView.SelectedItem != null))) {
                Galbemex.Samhandling.Link.LinkGUI.Drift.ActiveServerConverter converter = new Galbemex.Samhandling.Link.LinkGUI.Drift.ActiveServerConverter();
                bool isActive = ((bool)(converter.Convert(this.scheduleListView.SelectedItem, null, null, null)));
                // Run is enabled only for an active entry, and the on/off caption names the
                // opposite action: an active entry shows Disable and an inactive one shows Enable.
                this.btnRun.IsEnabled = isActive;
                this.btnOnOff.Content = (isActive == false ? Galbemex.Samhandling.Link.LinkGUI.Drift.Properties.Resources.ScheduleListControl_Enable : Galbemex.Samhandling.Link.LinkGUI.Drift.Properties.Resources.ScheduleListControl_Disable);
                this.btnOnOff.IsEnabled = true;
                this.btnConfigureInterval.IsEnabled = true;
            }
            else {
                this.btnRun.IsEnabled = false;
                this.btnOnOff.IsEnabled = false;
                this.btnConfigureInterval.IsEnabled = false;
                this.btnOnOff.Content = Galbemex.Samhandling.Link.LinkGUI.Drift.Properties.Resources.ScheduleListControl_Enable;
            }
        }
        private void UpdateGUI() {
            // A new collection replaces ItemsSource on every call, and UpdateButtons runs
            // afterwards so the button states match the reloaded list.
            this.scheduleListView.ItemsSource = Galbemex.Samhandling.Link.LinkGUI.Common.IEnumerableHelper.ToObservableCollection<Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses.ScheduleEntry>(Galbemex.Samhandling.Link.LinkGUI.Core.ULDataSources.WebService.GetScheduleEntries());
            this.UpdateButtons();
        }
        private void ServerScheduleListControl_IsVisibleChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e) {
            // Only the change to visible triggers a reload, so hiding the control does nothing.
            if (((e.NewValue is bool) 
                        && ((bool)(e.NewValue)))) {
                this.UpdateGUI();
            }
        }
        private void scheduleListView_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            this.UpdateButtons();
        }
        private void btnOnOff_Click(object sender, System.Windows.RoutedEventArgs e) {
            Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses.ScheduleEntry selectedEntry = (this.scheduleListView.SelectedItem as Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses.ScheduleEntry);
            // UpdateButtons disables this button while nothing is selected, so this guard only
            // matters if the handler runs without a selection.
            if ((selectedEntry == null)) {
                throw new System.ArgumentNullException();
            }
            // The flip is applied to the list's own instance before it is stored. For example, an
            // active entry becomes inactive, so the caption changes to Enable and Run is disabled.
            selectedEntry.Active = (selectedEntry.Active == false);
            Galbemex.Samhandling.Link.LinkGUI.Core.ULDataSources.WebService.storeScheduleEntry(selectedEntry);
            if (selectedEntry.Active) {
                this.btnOnOff.Content = Galbemex.Samhandling.Link.LinkGUI.Drift.Properties.Resources.ScheduleListControl_Disable;
                this.btnRun.IsEnabled = true;
            }
            else {
                this.btnOnOff.Content = Galbemex.Samhandling.Link.LinkGUI.Drift.Properties.Resources.ScheduleListControl_Enable;
                this.btnRun.IsEnabled = false;
            }
        }
        private void btnRun_Click(object sender, System.Windows.RoutedEventArgs e) {
            Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses.ScheduleEntry selectedEntry = (this.scheduleListView.SelectedItem as Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses.ScheduleEntry);
            if ((selectedEntry == null)) {
                throw new System.ArgumentNullException();
            }
            // Nothing runs locally. The entry's LastRun and ErrorOnLastRun are cleared and the
            // entry is stored through the web service.
            selectedEntry.LastRun = null;
            selectedEntry.ErrorOnLastRun = null;
            Galbemex.Samhandling.Link.LinkGUI.Core.ULDataSources.WebService.storeScheduleEntry(selectedEntry);
        }
        private void OpenDialog(Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses.ScheduleEntry scheduleEntry) {
            if ((scheduleEntry == null)) {
                return;
            }
            // The dialog receives the selected entry object itself, with the enclosing Window
            // returned by VisualUtilities.FindParent as its second argument.
            Galbemex.Samhandling.Link.LinkGUI.Drift.ServerScheduleListDialog dialog = new Galbemex.Samhandling.Link.LinkGUI.Drift.ServerScheduleListDialog(scheduleEntry, Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.VisualUtilities.FindParent<System.Windows.Window>(this));
            System.Nullable<bool> dialogResult = dialog.ShowDialog();
            // The entry is stored only when ShowDialog returns true. A false or null result skips
            // the save.
            if (((dialogResult.GetValueOrDefault() == true) 
                        && dialogResult.HasValue)) {
                Galbemex.Samhandling.Link.LinkGUI.Core.ULDataSources.WebService.storeScheduleEntry(scheduleEntry);
            }
        }
        private void configureInterval_Click(object sender, System.Windows.RoutedEventArgs e) {
            // The direct cast passes a null selection through, and OpenDialog then returns without
            // doing anything. A selected item that is not a ScheduleEntry throws
            // InvalidCastException.
            this.OpenDialog(((Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses.ScheduleEntry)(this.scheduleListView.SelectedItem)));
        }
        private void BtnRefresh_OnClick(object sender, System.Windows.RoutedEventArgs e) {
            this.UpdateGUI();
        }
    }
}
