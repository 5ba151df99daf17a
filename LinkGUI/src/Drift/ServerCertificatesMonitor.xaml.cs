/*
 * Lists server certificates for the drift view: each Refresh call asks an X509CertificateInfo
 * bound to the web service data source for all certificates at the current local time, then binds
 * the result to the list view. ModuleName and ModuleId identify the module to its IDriftModule
 * host.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Drift.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Drift
{
    /// <summary>
    /// Interaction logic for ServerCertificatesMonitor.xaml
    /// </summary>
    public partial class ServerCertificatesMonitor : UserControl, IDriftModule, IRefreshable
    {
        #region IDriftModule implementation

        public string ModuleName
        {
            get
            {                
                return Galbemex.Samhandling.Link.LinkGUI.Drift.Properties.Resources.CertificateMonitor_Title;
            }
        }


        /// <summary>
        /// A fixed identifier, unlike ModuleName, which comes from localized resources.
        /// </summary>
        public String ModuleId { get { return "servercertificatemonitor1"; } }

        #endregion


        public ServerCertificatesMonitor()
        {
            InitializeComponent();
        }

        #region Implementation of IRefreshable

        public void Refresh()
        {
            // Replaces the whole ItemsSource on every call, so nothing is cached and each refresh
            // queries the web service again.
            _xCertificatesListView.ItemsSource = LoadData();            
        }

        #endregion

        private IEnumerable<X509CertificateOrgInfo> LoadData()
        {
            // Read once per load in local time, so a single reference moment goes to the query.
            DateTime date = DateTime.Now;
            X509CertificateInfo certificateInfo = new X509CertificateInfo(ULDataSources.WebService);
            return certificateInfo.GetAllCertificates(date);
        }
    }

}
