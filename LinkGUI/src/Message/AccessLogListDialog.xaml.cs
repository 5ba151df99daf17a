/*
 * Shows the access log from the web service in a grid, lets the user narrow it by date range and
 * free text, and exports the shown rows to a CSV file. The grid is bound to _searchResult. The
 * constructor fills it with the full log, and each search replaces it with a new filtered
 * collection, so an export writes exactly what the last search left in the grid. Each export is
 * itself recorded as an access log entry. Administrators also get a checkbox that reads and writes
 * the server-side setting for suppressing the access reason popup.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;

namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    /// <summary>
    /// Interaction logic for AccessLogListDialog.xaml
    /// </summary>
    public partial class AccessLogListDialog : Window
    {
        /// <summary>
        /// Rows currently shown in the grid and written by the export. Each search replaces this
        /// collection rather than modifying it.
        /// </summary>
        private ObservableCollection<ULAccessLogInfo> _searchResult;
        public AccessLogListDialog(Window owner)
        {
            // Owner is set before InitializeComponent so the dialog belongs to the calling window
            // from the start.
            Owner = owner;

            InitializeComponent();

            // Starts with the complete, unfiltered log.
            _searchResult = ULDataSources.WebService.GetAccessLog();

            _xDataGrid.ItemsSource = _searchResult;

            _simpleSearchControl.SearchRequested += _simpleSearchControl_SearchRequested;
            _simpleSearchControl.HideSearchBoxAndSetText(Properties.Resources.AccessLog_SearchEmptyText);

            // Only administrators see the popup setting, and its current value is loaded from the
            // server.
            if (UserLogin.IsAdministrator())
            {
                _xDisableAccessLogGroup.Visibility = Visibility.Visible;
                _xChkDisableAccessLogPopup.IsChecked = ULDataSources.WebService.getDisableAccessLogPopup();
            }
        }

        /// <summary>
        /// Relays the control's request to Search, reordering the arguments so the dates come
        /// first.
        /// </summary>
        private void _simpleSearchControl_SearchRequested(object sender, string searchFrase, DateTime? fromDate, DateTime? toDate)
        {
            Search(fromDate, toDate, searchFrase);
        }

        private void _xOKButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the modal dialog and makes ShowDialog return true.
            DialogResult = true;
        }

        private void _xExportButton_Click(object sender, RoutedEventArgs e)
        {
            ExportSearchResultToFile();
        }

        /// <summary>
        /// Does nothing when the result is null or empty, so no file dialog appears for an empty
        /// grid. The header row uses localized column names, and each data row passes its fields
        /// through CsvField in the same eight-column order.
        /// </summary>
        private void ExportSearchResultToFile()
        {
            if (_searchResult != null && _searchResult.Count > 0)
            {
                var sfd = new System.Windows.Forms.SaveFileDialog();
                sfd.DefaultExt = ".csv"; 
                sfd.FileName = Properties.Resources.AccessLog_DefaultFilename; 
                var result = sfd.ShowDialog(); 

                if (result == System.Windows.Forms.DialogResult.OK && sfd.FileName != string.Empty)
                {
                    // FileMode.Create overwrites an existing file with the chosen name.
                    using (Stream s = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write))
                    {
                        using (var sw = new StreamWriter(s))
                        {
                            sw.WriteLine(string.Format("{0},{1},{2},{3},{4},{5},{6},{7}", Properties.Resources.AccessLogListDialog_Time, Properties.Resources.AccessLogListDialog_MessageId, Properties.Resources.AccessLogListDialog_WinUsername, Properties.Resources.AccessLogListDialog_LinkUsername, Properties.Resources.AccessLogListDialog_Reason, Properties.Resources.AccessLogListDialog_MessageType, Properties.Resources.AccessLogListDialog_MessageSender, Properties.Resources.AccessLogListDialog_MessageReceiver));
                            foreach (ULAccessLogInfo log in _searchResult)
                            {
                                sw.WriteLine(string.Format("{0},{1},{2},{3},{4},{5},{6},{7}", CsvField(log.DateAccessed), CsvField(log.MessageMasterId), CsvField(log.WindowsUsername), CsvField(log.LinkUsername), CsvField(log.GivenReason), CsvField(log.MessageType), CsvField(log.MessageSender), CsvField(log.MessageReceiver)));
                            }
                        }
                    }

                    // This runs only after the file is written and closed. An exception while
                    // writing skips both this log entry and the success message.
                    AddExportEntryToAccessLog();


                    System.Windows.Forms.MessageBox.Show(Properties.Resources.AccessLog_ExportSuccessful); 
                }
               
            }
        }

        /// <summary>
        /// Quotes a value only when it contains a comma, quote, CR or LF, doubling any inner
        /// quotes. For example, a,"b" becomes "a,""b""", while 42 is written as is. A null value
        /// becomes an empty field.
        /// </summary>
        private static string CsvField(object value)
        {
            string text = value == null ? string.Empty : value.ToString();
            if (text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                return "\"" + text.Replace("\"", "\"\"") + "\"";
            return text;
        }

        private void AddExportEntryToAccessLog()
        {
            ULAccessLogInfo logInfo = new ULAccessLogInfo();
            logInfo.DateAccessed = DateTime.Now;
            logInfo.WindowsUsername = Environment.UserDomainName + "\\" + Environment.UserName;
            if (UserLogin.User != null)
            {
                logInfo.LinkUsername = UserLogin.User.Username;
            }
            logInfo.GivenReason = Properties.Resources.AccessLog_ExportReasonText;

            ULDataSources.WebService.addAccessLog(logInfo);
        }

        /// <summary>
        /// Fetches the full log again from the web service instead of filtering the current rows,
        /// then applies the date bounds. Both bounds are inclusive and each is skipped when null.
        /// An empty searchString matches every item that has at least one non-null public property.
        /// </summary>
        private void Search(DateTime? from, DateTime? to, string searchString)
        {
            IEnumerable<ULAccessLogInfo> result = ULDataSources.WebService.GetAccessLog();

            if (from != null)
                result = result.Where(al => al.DateAccessed >= from);

            if (to != null)
                result = result.Where(al => al.DateAccessed <= to);
            
            _searchResult = new ObservableCollection<ULAccessLogInfo>();
            // An item matches when the lowercased ToString of any non-null public instance
            // property contains the lowercased searchString. The break keeps each item from being added more than
            // once.
            foreach (var item in result)
            {
                Type type = item.GetType();
                PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
                foreach(PropertyInfo property in properties)
                {
                    object value = property.GetValue(item, null);
                    if (value != null && value.ToString().ToLower().Contains(searchString.ToLower()))
                    {
                        _searchResult.Add(item);
                        break;
                    }
                }
            }

            _xDataGrid.ItemsSource = null;
            _xDataGrid.ItemsSource = _searchResult;
        }

        private void _xChkDisableAccessLogPopup_OnClick(object sender, RoutedEventArgs e)
        {
            bool disableAccessLogPopUp = false;
            // IsChecked is nullable, and an indeterminate (null) state is saved as false.
            if (_xChkDisableAccessLogPopup.IsChecked != null && _xChkDisableAccessLogPopup.IsChecked.Value)
                disableAccessLogPopUp = true;

            // Each click writes the setting to the server at once; there is no cancel step.
            ULDataSources.WebService.setDisableAccessLogPopup(disableAccessLogPopUp);
            System.Windows.Forms.MessageBox.Show(Properties.Resources.AccessLogListDialog_DisableAccessPopupSettingsSaved); 
        }
    }
}
