/*
 * Edits the server's cleanup settings: four day limits, plus a disk store size limit with its
 * folder. Each time the control becomes visible, the settings are fetched from the web service
 * into check boxes and text boxes, and a checked box means the value is present. Edits reveal OK
 * and Cancel, and OK writes the values back. Both OK and Cancel end by reloading from the service,
 * which hides the buttons again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Tools;
using Galbemex.Samhandling.Link.LinkGUI.Admin;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Drift.Properties;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;
using DialogResult = System.Windows.Forms.DialogResult;
using Galbemex.Unique.Common.Libraries.GUI.CommonControls_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Drift {
    /// <summary>
    /// Interaction logic for ServerCleanupMain.xaml
    /// </summary>
    public partial class ServerCleanupMain : UserControl, IDriftModule {

        public ServerCleanupMain() {
            InitializeComponent();
            IsVisibleChanged += ServerCleanupMain_IsVisibleChanged;
        }

        void ServerCleanupMain_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e) {
            // Only the change to visible triggers a reload, and hiding does nothing; any unsaved
            // edits are overwritten the next time the control is shown.
            if (!IsVisible) { return; }
            UpdateFromDb();
        }

        private void UpdateFromDb() {
            var cleanupSettings = ULDataSources.WebService.GetCleanupSettings();
            
            chkDaysDuplicate.IsChecked = cleanupSettings.DaysDuplicate != null;
            chkDaysOk.IsChecked = cleanupSettings.DaysOk != null;
            chkDaysAll.IsChecked = cleanupSettings.DaysAll != null;
            chkDaysDeleted.IsChecked = cleanupSettings.DaysDeleted != null;
            chkDiskStore.IsChecked = cleanupSettings.BytesDiskStoreTreshhold != null;

            // A missing value leaves its box unchecked but still fills in a default (7, 90, 365 or
            // 30 days), so checking the box later starts from that number.
            txtDaysDuplicate.Text = cleanupSettings.DaysDuplicate != null ? cleanupSettings.DaysDuplicate.Value.ToString() : "7"; 
            txtDaysOk.Text = cleanupSettings.DaysOk != null ? cleanupSettings.DaysOk.Value.ToString() : "90"; 
            txtDaysAll.Text = cleanupSettings.DaysAll != null ? cleanupSettings.DaysAll.Value.ToString() : "365"; 
            txtDaysDeleted.Text = cleanupSettings.DaysDeleted != null ? cleanupSettings.DaysDeleted.Value.ToString() : "30";
            // The threshold is stored in bytes and shown in whole megabytes of 1,000,000 bytes;
            // integer division drops the remainder, so 2500000 shows as 2 and would be saved back
            // as 2000000.
            txtDiskStoreBytes.Text = cleanupSettings.BytesDiskStoreTreshhold != null ? (cleanupSettings.BytesDiskStoreTreshhold.Value / 1000000).ToString() : "5";
            folderEdit.Text = cleanupSettings.DiskStoreDirectory;

            UpdateTextBoxes();
            // Called last so a fresh load always ends with OK and Cancel hidden.
            SetButtonsEnabled(false);
        }

        /// <summary>
        /// IsChecked is a nullable bool, and null is treated as unchecked; the disk store box
        /// governs the size box, the folder box, the browse button and the connection test
        /// together.
        /// </summary>
        private void UpdateTextBoxes() {
            txtDaysDuplicate.IsEnabled = chkDaysDuplicate.IsChecked != null && chkDaysDuplicate.IsChecked.Value;
            txtDaysOk.IsEnabled = chkDaysOk.IsChecked != null && chkDaysOk.IsChecked.Value;
            txtDaysAll.IsEnabled = chkDaysAll.IsChecked != null && chkDaysAll.IsChecked.Value;
            txtDaysDeleted.IsEnabled = chkDaysDeleted.IsChecked != null && chkDaysDeleted.IsChecked.Value;
            txtDiskStoreBytes.IsEnabled = chkDiskStore.IsChecked != null && chkDiskStore.IsChecked.Value;
            folderEdit.IsEnabled = chkDiskStore.IsChecked != null && chkDiskStore.IsChecked.Value;
            browseButton.IsEnabled = chkDiskStore.IsChecked != null && chkDiskStore.IsChecked.Value;
            buttonTestConnection.IsEnabled = chkDiskStore.IsChecked != null && chkDiskStore.IsChecked.Value;
        }

        private void SetButtonsEnabled(bool isEnabled) {
            // Hidden rather than Collapsed keeps the buttons' layout space, so the form does not
            // shift when they appear.
            btnOK.Visibility = isEnabled ? Visibility.Visible : Visibility.Hidden;
            btnCancel.Visibility = isEnabled ? Visibility.Visible : Visibility.Hidden;
        }

        #region IDriftModule Members

        public string ModuleName {
            get { return LinkGUI.Drift.Properties.Resources.Cleanup; }
        }

        public string ModuleId {
            get { return "servercleanup1"; }
        }

        #endregion

        /// <summary>
        /// Any change re-syncs which inputs are enabled and shows OK and Cancel.
        /// </summary>
        private void valueChanged(object sender, RoutedEventArgs e) {
            UpdateTextBoxes();
            SetButtonsEnabled(true);
        }

        private void btnOK_Click(object sender, RoutedEventArgs e) {
            // Starts from a new object, so an unchecked option is sent as null, which is how a
            // value is marked absent on reload.
            var cs = new CleanupSettings();
            cs.DaysDuplicate = GetCleanupSettingValue(chkDaysDuplicate, txtDaysDuplicate);
            cs.DaysOk = GetCleanupSettingValue(chkDaysOk, txtDaysOk);
            cs.DaysAll = GetCleanupSettingValue(chkDaysAll, txtDaysAll);
            cs.DaysDeleted = GetCleanupSettingValue(chkDaysDeleted, txtDaysDeleted);
            cs.BytesDiskStoreTreshhold = GetCleanupSettingValue(chkDiskStore, txtDiskStoreBytes);
            // Converts MB back to bytes (5 becomes 5000000); computed in long and capped at the
            // largest int, so about 2148 MB or more is stored as int.MaxValue bytes.
            if (cs.BytesDiskStoreTreshhold != null) { cs.BytesDiskStoreTreshhold = (int)Math.Min((long)cs.BytesDiskStoreTreshhold.Value * 1000000, int.MaxValue); }
            cs.DiskStoreDirectory = folderEdit.Text;
            ULDataSources.WebService.SetCleanupSettings(cs);
            // Reloading shows what the service now holds, including clamped values, and hides the
            // buttons.
            UpdateFromDb();
        }

        private int? GetCleanupSettingValue(CheckBox checkBox, NumericTextBox textbox) {
            // Returns null when the box is unchecked or indeterminate, the text is empty, or the
            // text does not parse, for example a number too large for int.
            if (checkBox.IsChecked != null && checkBox.IsChecked.Value && !string.IsNullOrEmpty(textbox.Text)) {
                int val;
                var intParsed = int.TryParse(textbox.Text, out val);
                // Compared by reference to choose the floor: the size may be 0 but day limits are
                // at least 1, so "0" days saves as 1 and "-3" MB saves as 0.
                if (checkBox == chkDiskStore) {
                    return intParsed ? Math.Max(val, 0) : (int?)null;
                } else {
                    return intParsed ? Math.Max(val, 1) : (int?)null;
                }
            }
            return null;
        }

        /// <summary>
        /// Discards edits by reloading the stored settings.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e) {
            UpdateFromDb();
        }

        private void buttonTestConnection_Click(object sender, RoutedEventArgs e) {
            // The test needs a local installation; without it only a message is shown.
            if (!ULRegistryHelper.IsUniqueLinkInstalled()) {           
                MessageBox.Show(Admin.Properties.Resources.Common_FunctionNeedsULServer);
                return;
            }
            var prev = Mouse.OverrideCursor;
            try {
                    Mouse.OverrideCursor = Cursors.Wait;
                    HDDBase.TestConnection(folderEdit.Text);
            } catch (Exception ex) {
                // The cursor is restored before the error dialog, so the dialog is not shown under
                // the wait cursor; finally then sets the same value once more.
                Mouse.OverrideCursor = prev;
                DialogHandler.Error(Admin.Properties.Resources.Common_TestConnectionFailed, ex);
                return;
            } finally {
                Mouse.OverrideCursor = prev;
            }
            // Reached only when TestConnection did not throw, since the catch returns.
            MessageBox.Show(Admin.Properties.Resources.Common_ConnectionTestCompletedOk);
        }

        private void browseButton_Click(object sender, RoutedEventArgs e) {
            var dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK) {
                var path = dialog.SelectedPath;
                // An empty selection keeps the current folder text.
                if (!string.IsNullOrEmpty(path)) {
                    folderEdit.Text = path;
                }
            }
        }
    }
}
