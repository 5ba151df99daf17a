/*
 * Lists the server processes reported by the web service and shows details for the selected one.
 * The list is fetched once when the control is built, then again after each button action or
 * refresh, and each refetch clears ItemsSource before binding a new collection. Selecting a
 * process fills placeholder values, and MasterDetails combines them with an embedded HTML template
 * into the page shown in the web browser control. Making a process master also raises the
 * server-restart routed event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Serial;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.Drift.Properties;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;


namespace Galbemex.Samhandling.Link.LinkGUI.Drift {
    /// <summary>
    /// Interaction logic for ServerThreadsMain.xaml
    /// </summary>
    public partial class ServerThreadsMain : UserControl, IDriftModule {
        #region Constructor&Destructor
        public ServerThreadsMain() {
            InitializeComponent();
            var serviceInfos =
                new ObservableCollection<ULServiceInfo>(ULDataSources.WebService.GetServiceInfos());

            var serialKey = ULDataSources.WebService.getSerialKey();
            var serial = new SerialWrapper(serialKey);

            // Choosing a master is possible only when the serial wrapper reports IsMultiTier.
            _xMakeMasterButton.IsEnabled = serial.IsMultiTier;

            _xProcessesListView.ItemsSource = serviceInfos;


            
        }
        #endregion

        #region IDriftModule Members

        public string ModuleName
        {
            get { return LinkGUI.Drift.Properties.Resources.LeftFrame_ModuleName_ServerThreads; }
        }

        public string ModuleId
        {
            get { return "serverthreads1"; }
        }

        #endregion

        private void _xMakeMasterButton_Click(object sender, RoutedEventArgs e) {
            // Does nothing without a ULServiceInfo selection or when the selected process is
            // already master, so no restart event is raised in those cases.
            if (!(_xProcessesListView.SelectedItem is ULServiceInfo)) { return; }
            var selectedService = (ULServiceInfo)_xProcessesListView.SelectedItem;
            if (selectedService.IsMaster) { return; }
            ULDataSources.WebService.SetMasterComputerName(selectedService.ComputerName);
            var allinfos = new ObservableCollection<ULServiceInfo>(ULDataSources.WebService.GetServiceInfos());
            // Clearing first and then binding the new collection drops the old items and selection
            // before the fresh list is shown.
            _xProcessesListView.ItemsSource = null;
            _xProcessesListView.ItemsSource = allinfos;
            // Raised only after the master change and the refresh, so handlers for
            // ServerRestartEvent see the updated state.
            RaiseServerRestart();
        }

        public void RaiseServerRestart() {
            var theEvent = new RoutedEventArgs(ServerRestartRoutedEvent.ServerRestartEvent);
            RaiseEvent(theEvent);
        }

        private void _xRemoveMasterButton_Click(object sender, RoutedEventArgs e) {
            if (!(_xProcessesListView.SelectedItem is ULServiceInfo)) { return; }
            var selectedService = (ULServiceInfo)_xProcessesListView.SelectedItem;
            // Removes the entry by computer name whether or not it is master, and unlike the
            // master change it raises no restart event.
            ULDataSources.WebService.RemoveServiceInfo(selectedService.ComputerName);
            var allinfos = new ObservableCollection<ULServiceInfo>(ULDataSources.WebService.GetServiceInfos());
            _xProcessesListView.ItemsSource = null;
            _xProcessesListView.ItemsSource = allinfos;
        }

        private void _xRefreshButton_Click(object sender, RoutedEventArgs e) {
            var allinfos = new ObservableCollection<ULServiceInfo>(ULDataSources.WebService.GetServiceInfos());
            _xProcessesListView.ItemsSource = null;
            _xProcessesListView.ItemsSource = allinfos;
        }


        private const string embeddedResourceHTML = "Galbemex.Samhandling.Link.LinkGUI.Drift.MasterDetailTemplates.ServerThreadsDetails.htm";

        /// <summary>
        /// Reused for each selection; it is cleared before refilling because Add throws on a key
        /// already present.
        /// </summary>
        private Dictionary<string, object> _detailsDictionary = new Dictionary<string, object>();

        private void _xProcessesListView_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Only the first newly selected item is shown, and a change that only deselects leaves
            // the last details in the browser.
            if (e.AddedItems.Count <= 0) { return; }
            if (!( e.AddedItems[0] is ULServiceInfo)) { return; }

            var selectedService = (ULServiceInfo)e.AddedItems[0];

            _detailsDictionary.Clear();

            _detailsDictionary.Add("%Name%", selectedService.ComputerName);
            // Both placeholders take the computer name.
            _detailsDictionary.Add("%ComputerName%", selectedService.ComputerName);
            _detailsDictionary.Add("%CounterMessagesIn%", selectedService.CounterMessageIn);
            _detailsDictionary.Add("%CounterMessagesOut%", selectedService.CounterMessageOut);
            _detailsDictionary.Add("%CounterProcessesCompleted%", selectedService.CounterProcessesCompleted);

            var dateconverter = new DateFormatConverter();
            // The update date is formatted through DateFormatConverter before insertion, while the
            // counters and MaxThreads are passed as raw values.
            _detailsDictionary.Add("%DateUpdated%", dateconverter.Convert(selectedService.DateUpdated));
            _detailsDictionary.Add("%MaxThreads%", selectedService.MaxThreads);

            _detailsDictionary.Add("%TXT_General%", LinkGUI.Drift.Properties.Resources.ServerThreadsMain_General);
            _detailsDictionary.Add("%TXT_Messages%", LinkGUI.Drift.Properties.Resources.ServerThreadsMain_Messages);
            _detailsDictionary.Add("%TXT_RunningThreads%", LinkGUI.Drift.Properties.Resources.ServerThreadsMain_RunningThreads);
            _detailsDictionary.Add("%TXT_LastActive%", LinkGUI.Drift.Properties.Resources.ServerThreadsMain_LastActive);
            _detailsDictionary.Add("%TXT_ProcessesCompleted%", LinkGUI.Drift.Properties.Resources.ServerThreadsMain_ProcessesCompleted);
            _detailsDictionary.Add("%TXT_MessagesIn%", LinkGUI.Drift.Properties.Resources.ServerThreadsMain_MessagesIn);
            _detailsDictionary.Add("%TXT_MessagesOut%", LinkGUI.Drift.Properties.Resources.ServerThreadsMain_MessagesOut);


            // The template is read from this assembly's embedded resources on each selection.
            var stream = ResourceHelper.ReadEmbeddedResource(embeddedResourceHTML, Assembly.GetAssembly(this.GetType()));

            var html =  MasterDetails.GenerateDetails(stream, _detailsDictionary);
            // NavigateToString displays the generated HTML directly, without a file or URL.
            webBrowser.NavigateToString(html);

        }
    }
}
