/*
 * Builds a message report for a chosen date range. Generate reads both date pickers and the period
 * choice, calls CreateReport against the web service data source, shows the returned HTML in the
 * embedded browser and keeps it in _reportHtml so Save can write the same text to a file.
 * CreateReport asks the backend for four counts per period, adds one table row per period, and
 * then adds a chart of the in and out counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Microsoft.Win32;

namespace Galbemex.Samhandling.Link.LinkGUI.Reporting
{
    /// <summary>
    /// The message report: for each day, week, month or year of a date range, the messages in and
    /// out, failed and pending, counted by the backend and shown as an HTML report that can be saved.
    /// </summary>
    public partial class MessageReportForm : UserControl
    {
        /// <summary>
        /// Null until the first successful Generate; the Save button is only enabled after that
        /// point.
        /// </summary>
        private string _reportHtml;

        public MessageReportForm()
        {
            InitializeComponent();
            labelFrom.Content = Properties.Resources.From;
            labelTo.Content = Properties.Resources.To;
            labelPeriods.Content = Properties.Resources.ReportingPeriods;
            buttonGenerate.Content = Properties.Resources.GenerateReport;
            buttonSave.Content = Properties.Resources.SaveReport;
            // Each item is a KeyValuePair: DisplayMemberPath shows the localized label, and
            // ButtonGenerate_OnClick casts SelectedItem back to read the Key.
            comboBoxPeriod.ItemsSource = new Dictionary<Period.enumReportingPeriods, string>
            {
                { Period.enumReportingPeriods.Days, Properties.Resources.Day },
                { Period.enumReportingPeriods.Week, Properties.Resources.txtMessagesPerWeek },
                { Period.enumReportingPeriods.Months, Properties.Resources.Month },
                { Period.enumReportingPeriods.Years, Properties.Resources.Year }
            };
            comboBoxPeriod.DisplayMemberPath = "Value";
            // Index 0 preselects Days, so SelectedItem is set before the first Generate.
            comboBoxPeriod.SelectedIndex = 0;
            datePickerTo.SelectedDate = DateTime.Today;
            // The default range covers seven days: today and the six days before it.
            datePickerFrom.SelectedDate = DateTime.Today.AddDays(-6);
        }

        private void ButtonGenerate_OnClick(object sender, RoutedEventArgs e)
        {
            // If either picker is cleared, nothing happens: the previous report stays shown and
            // Save keeps its state.
            if (!datePickerFrom.SelectedDate.HasValue || !datePickerTo.SelectedDate.HasValue)
            {
                return;
            }
            var periodType = ((KeyValuePair<Period.enumReportingPeriods, string>)comboBoxPeriod.SelectedItem).Key;
            _reportHtml = CreateReport(ULDataSources.WebService, datePickerFrom.SelectedDate.Value, datePickerTo.SelectedDate.Value, periodType);
            webBrowserReport.NavigateToString(_reportHtml);
            buttonSave.IsEnabled = true;
        }

        /// <summary>
        /// Counts each period's messages through the backend and builds the report.
        /// </summary>
        public static string CreateReport(IGalbemexLinkService service, DateTime from, DateTime to, Period.enumReportingPeriods periodType)
        {
            var report = new HtmlReport();
            report.AddHeading(Properties.Resources.ReportingTimeRange, Properties.Resources.MessageReport, from, to);
            var periods = Period.ListFromRange(from, to, periodType);
            var countsIn = new List<int>();
            var countsOut = new List<int>();
            int id = 0;
            // The id starts at 0 and goes up by one per period, in the order ListFromRange returns
            // the periods.
            foreach (var period in periods)
            {
                DateTime start = period.StartOfPeriod;
                DateTime end = period.EndOfPeriod;
                // In and out count every status except deleted. Failed and pending count both
                // boxes. The last row value is in plus out, so failed and pending are not added to
                // it.
                int countIn = service.getMessageHeaderCount(enumMessageBoxType.Inbox, enumMessageStatusType.AllExceptDeleted, 0, start, end);
                int countOut = service.getMessageHeaderCount(enumMessageBoxType.Outbox, enumMessageStatusType.AllExceptDeleted, 0, start, end);
                int failed = service.getMessageHeaderCount(enumMessageBoxType.All, enumMessageStatusType.ErrorOccured, 0, start, end);
                int pending = service.getMessageHeaderCount(enumMessageBoxType.All, enumMessageStatusType.Processing, 0, start, end);
                report.AddMessagesRow(id++, countIn, countOut, period.ToString(), failed, pending, countIn + countOut);
                countsIn.Add(countIn);
                countsOut.Add(countOut);
            }
            // Only the in and out series go into the chart; the failed and pending counts appear
            // in the rows alone.
            report.AddChart(countsIn.ToArray(), countsOut.ToArray(), 150);
            return report.ToString();
        }

        private void ButtonSave_OnClick(object sender, RoutedEventArgs e)
        {
            var dialog = new SaveFileDialog { Filter = "HTML (*.html)|*.html", FileName = "MessageReport.html" };
            if (dialog.ShowDialog() == true)
            {
                // File.WriteAllText replaces an existing file with the last generated report.
                File.WriteAllText(dialog.FileName, _reportHtml);
            }
        }
    }
}
