/*
 * Builds the reporting side menu and connects it to a StackWidget. For each report, the
 * constructor adds a list item and registers a widget under the same string key. Selecting an item
 * passes that key to the StackWidget's Display method.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Reporting.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Reporting
{
    /// <summary>
    /// Interaction logic for LeftFrameReporting.xaml
    /// </summary>
    public partial class LeftFrameReporting : UserControl
    {
        /// <summary>
        /// This string is both the menu item's Name and the widget key, so both uses must stay
        /// identical.
        /// </summary>
        private const string Modulename = "Instalation";
        private const string strMessageReport = "MessageReport";
        private readonly List<ListBoxItem> reportingListBoxItems = new List<ListBoxItem>();

        StackWidget _mf;

        public LeftFrameReporting(StackWidget mf)
        {
            InitializeComponent();

            _mf = mf;

            header.HeaderText = Properties.Resources.LeftFrame_ModuleName_Reporting;

            AddReportItem(Properties.Resources.InstalationReport, Modulename);
            _mf.AddWidget(Modulename, new InstalationReport());

            AddReportItem(Properties.Resources.MessageReport, strMessageReport);
            _mf.AddWidget(strMessageReport, new MessageReportForm());

            // Assigned only after every item is added, because List<T> raises no change
            // notifications.
            listBoxMenu.ItemsSource = reportingListBoxItems;
            listBoxMenu.SelectionChanged += listBoxMenu_SelectionChanged;
        }

        private void AddReportItem(string raportName, string raportid)
        {
            ListBoxItem reportItem = new ListBoxItem();
            reportItem.Width = 150;
            reportItem.Margin = new Thickness(2);
            reportItem.HorizontalAlignment = HorizontalAlignment.Stretch;
            reportItem.HorizontalContentAlignment = HorizontalAlignment.Stretch;
            reportItem.Content = raportName;
            // This Name is the key that the selection handler reads back, so it must equal the key
            // given to AddWidget.
            reportItem.Name = raportid;
            reportItem.Padding = new Thickness(5, 2, 5, 2);

            reportingListBoxItems.Add(reportItem);
        }

        private void listBoxMenu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selecting the message report item, for example, calls Display("MessageReport").
            _mf.Display(((ListBoxItem)((ListBox)sender).SelectedItem).Name);
        }
    }
}
