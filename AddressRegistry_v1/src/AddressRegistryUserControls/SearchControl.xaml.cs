/*
 * Shows registry search results in three tabs, for organizations, persons and services. A search
 * box event disables the control, starts a wait indicator and records the start time. It then runs
 * a BackgroundWorker whose DoWork returns the message built by SearchControlHelper.GetDummyOutput.
 * On completion, the message becomes the tab control's DataContext and each tab header gets its
 * item count. The elapsed time is then stored on WaitIndicatorControl.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.HERCom;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls.Properties;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls
{
    /// <summary>
    /// Interaction logic for SearchControl.xaml
    /// </summary>
    public partial class SearchControl : UserControl
    {
        /// <summary>
        /// Runs the search. The control stays disabled until completion, so RunWorkerAsync is not
        /// called again while the worker is busy.
        /// </summary>
        private BackgroundWorker _backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Start time of the current search, read by the completion handler to measure how long the
        /// search took.
        /// </summary>
        private DateTime _callTimer;

        public SearchControl()
        {
            InitializeComponent();
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;

            // The headers show no count until the first search completes.
            _xOrganizationTabItem.Header = String.Format("{0}", Properties.Resources.Common_Organization);
            _xPersonTabItem.Header = String.Format("{0}", Properties.Resources.Common_Person);
            _xServiceTabItem.Header = String.Format("{0}", Properties.Resources.Common_Service);
        }

        private void _xSearchTextBox_Search(object sender, RoutedEventArgs e)
        {
            if (sender is Libraries.GUI.Galbemex_Gui_WPF_v1.SearchTextBox.SearchTextBox)
            {
                Libraries.GUI.Galbemex_Gui_WPF_v1.SearchTextBox.SearchTextBox searchTxtBx =
                    sender as Libraries.GUI.Galbemex_Gui_WPF_v1.SearchTextBox.SearchTextBox;

                _xWaitIndicatorControl.Start();
                IsEnabled = false;

                _callTimer = System.DateTime.Now;
                _backgroundWorker.RunWorkerAsync(searchTxtBx.Text);
            }
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Any non-null string argument yields the output of GetDummyOutput; the search text
            // does not affect it.
            if (e.Argument == null)
                return;

            if (e.Argument is string)
            {
                string searchstring = (string)e.Argument;

                GetCommunicationPartiesOutputMsg output = SearchControlHelper.GetDummyOutput();
                e.Result = output;
            }
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.IsEnabled = true;

            if (e.Result != null)
            {
                GetCommunicationPartiesOutputMsg results = (GetCommunicationPartiesOutputMsg)e.Result;

                // Clearing first makes the bindings under the tab control re-evaluate against the
                // new message.
                _xSearchResultTabControl.DataContext = null;
                _xSearchResultTabControl.DataContext = results;

                // The header is the resource name followed by the count in brackets. For example,
                // 5 organizations give the resource text followed by "(5)", and a null array shows
                // "(0)".
                if ((results.OrganizationResult) != null)
                    _xOrganizationTabItem.Header = String.Format("{0}({1})", Properties.Resources.Common_Organization, results.OrganizationResult.Count());
                else
                    _xOrganizationTabItem.Header = String.Format("{0}({1})", Properties.Resources.Common_Organization, 0);

                if (results.PersonResult != null)
                    _xPersonTabItem.Header = String.Format("{0}({1})", Properties.Resources.Common_Person, results.PersonResult.Count());
                else
                    _xPersonTabItem.Header = String.Format("{0}({1})", Properties.Resources.Common_Person, 0);

                if ((results.ServiceResult) != null)
                    _xServiceTabItem.Header = String.Format("{0}({1})", Properties.Resources.Common_Service, results.ServiceResult.Count());
                else
                    _xServiceTabItem.Header = String.Format("{0}({1})", Properties.Resources.Common_Service, 0);
            }

            // The property is static, so one value is shared by every wait indicator. It holds the
            // whole-second component of the elapsed time, so 2.7 seconds gives 2. It is set even
            // when no result came back.
            WaitIndicatorControl.EstimatedWebserviceCallDuration = (DateTime.Now - _callTimer).Seconds;
            _xWaitIndicatorControl.Stop();
        }

    }

    /// <summary>
    /// Builds a message with five generated elements in each of the three result arrays.
    /// </summary>
    public static class SearchControlHelper
    {
        public static GetCommunicationPartiesOutputMsg GetDummyOutput()
        {
            int dummyItems = 5;
            GetCommunicationPartiesOutputMsg output = new GetCommunicationPartiesOutputMsg();
            output.OrganizationResult = new OrganizationResultElement[dummyItems];
            output.PersonResult = new PersonResultElement[dummyItems];
            output.ServiceResult = new ServiceResultElement[dummyItems];

            // Each slot from 0 to 4 of all three arrays gets a new element that is first passed to
            // ClassHelper.FindPropertiesInObjectAndPopulateThem. No slot stays null, and each tab
            // count becomes 5.
            for (int j = 0; j < dummyItems; j++)
            {
                OrganizationResultElement org = new OrganizationResultElement();
                Libraries.Tools.CommonTools_v1.ClassHelper.FindPropertiesInObjectAndPopulateThem(org);

                PersonResultElement person = new PersonResultElement();
                Libraries.Tools.CommonTools_v1.ClassHelper.FindPropertiesInObjectAndPopulateThem(person);

                ServiceResultElement service = new ServiceResultElement();
                Libraries.Tools.CommonTools_v1.ClassHelper.FindPropertiesInObjectAndPopulateThem(service);

                output.OrganizationResult[j] = org;
                output.PersonResult[j] = person;
                output.ServiceResult[j] = service;
            }

            return output;
        }
    }
}
