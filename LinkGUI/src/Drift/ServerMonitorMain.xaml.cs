/*
 * Shows message statistics, the latest message log entries and the server's log file. At
 * construction it takes the shared web service, checks whether this computer is the configured
 * master, and fills the message tab. A timer then refreshes only the message tab every five
 * seconds. The file log tab is filled only when its refresh button is pressed, and what it shows
 * depends on the master check.
 */
#region Using Directives

using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Drift.Properties;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

#endregion

namespace Galbemex.Samhandling.Link.LinkGUI.Drift
{
    public partial class ServerMonitorMain : UserControl, IDriftModule, IComponentConnector
    {
        private const int CountOfMessagestoGet = 20;
        private const int RefreshIntervalInSeconds = 5;

        private MessageStatistics _statistics;
        private bool _thisMachineIsMaster;

        public IGalbemexLinkService Service { get; set; }

        /// <summary>
        /// Built from the entry assembly's folder plus logs\vismalink.info.log; the path is empty
        /// when there is no entry assembly.
        /// </summary>
        public string LogFilePath
        {
            get
            {
                string path = string.Empty;
                Assembly assembly = Assembly.GetEntryAssembly();
                if (assembly != null)
                {
                    path = Path.GetDirectoryName(assembly.Location) + "\\logs\\vismalink.info.log";
                }
                return path;
            }
        }

        public LogViewer FileLogViewer
        {
            get { return fileLogViewer; }
            set { fileLogViewer = value; }
        }

        public ServerMonitorMain()
        {
            InitializeComponent();

            Service = ULDataSources.WebService;
            // Evaluated once here; only the public setter changes it afterwards.
            ThisMachineIsMaster = IsMasterMachine();

            // Both helpers must exist before UpdateMessageLogTab runs below.
            LogDataReader = new LogDataReader(Service);
            _statistics = new MessageStatistics(Service);

            UpdateMessageLogTab();
            autoRefresh.Enable(RefreshIntervalInSeconds);
        }

        public string ModuleName
        {
            get { return Properties.Resources.LeftFrame_ModuleName_ServerMonitor; }
        }

        public string ModuleId
        {
            get { return "servermonitor1"; }
        }

        public ILogDataReader LogDataReader { get; set; }

        public bool ThisMachineIsMaster
        {
            get { return _thisMachineIsMaster; }
            set { _thisMachineIsMaster = value; }
        }

        private void _xRefreshButton_OnClick(object sender, RoutedEventArgs e)
        {
            // One handler serves both refresh buttons, which it tells apart by the sender.
            if (sender.Equals(_xMessageRefreshButton))
            {
                UpdateMessageLogTab();
            }
            else if (sender.Equals(_xFileRefreshButton))
            {
                UpdateFileLogTab(LogFilePath);
            }
        }

        public void UpdateMessageLogTab()
        {
            // A SqlException from either step is ignored and the earlier view is kept. If the
            // exception comes from the log step, the counts have already been replaced.
            try
            {
                UpdateMessageCount();
                UpdateMessageLog();
            }
            catch (System.Data.SqlClient.SqlException)
            {
            }
        }

        public void UpdateFileLogTab(string logFilepath)
        {
            System.Windows.Documents.FlowDocument logFlowDocument;
            // Only the master machine reads the local log file; other machines show a warning text
            // instead.
            if (!ThisMachineIsMaster)
            {
                logFlowDocument =
                   LogDataReader.GenerateLogFromString(
                       Properties.Resources.ServerMonitorMain_DifferentMachineWarning);
            }
            else
            {
                try
                {
                    logFlowDocument = LogDataReader.GenerateLogFromFile(logFilepath);
                }
                catch (FileNotFoundException notFoundException)
                {
                    // A missing file is shown as its exception message; other exceptions are not
                    // caught here.
                    logFlowDocument = LogDataReader.GenerateLogFromString(notFoundException.Message);
                }
            }

            fileLogViewer.Write(logFlowDocument);
        }

        private void UpdateMessageCount()
        {
            var statistics = _statistics.GetStatistics();
            _xStatisticsView.ItemsSource = statistics;
        }

        private void UpdateMessageLog()
        {
            var logFlowDocument = LogDataReader.GenerateMessageLog(CountOfMessagestoGet);
            messageLogViewer.Write(logFlowDocument);
        }

        private bool IsMasterMachine()
        {
            if (Service == null)
                return false;
            string masterComputerName = Service.GetMasterComputerName();
            // The comparison ignores case, so "SERVER1" matches "server1"; a null master name
            // never matches.
            if (string.Compare(masterComputerName, Environment.MachineName, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The timer refreshes only the message tab.
        /// </summary>
        private void AutoRefresh_OnTick(object sender, EventArgs e)
        {
            UpdateMessageLogTab();
        }
    }
}
