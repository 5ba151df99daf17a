/*
 * Renders a read-only HTML summary of the database connection in the ULServerConfig set as
 * DataContext. Each time the DataContext changes to such an object, UpdateHTML refills the
 * placeholder dictionary, MasterDetails.GenerateDetails merges it into the embedded template, and
 * the result is loaded into the web browser control.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using System.IO;
using System.Reflection;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkBusiness;
using Galbemex.Samhandling.Link.LinkGUI.Drift.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Drift
{
    public partial class ServerConfigDetailsViewerControl : UserControl
    {
        const string embeddedResourceHTML = "Galbemex.Samhandling.Link.LinkGUI.Drift.MasterDetailTemplates.ServerConfigDetails.htm";
        
        ULServerConfig _ulObj = null;

        /// <summary>
        /// Reused across updates; it must be cleared before each GenerateDetails call because that
        /// method adds a %STYLE% entry to it.
        /// </summary>
        Dictionary<String, Object> _detailsDictionary = new Dictionary<string, Object>();
        
        public ServerConfigDetailsViewerControl()
        {
            InitializeComponent();
            DataContextChanged += new DependencyPropertyChangedEventHandler(ServerConfigDetailsViewerControl_DataContextChanged);
        }

        private void ServerConfigDetailsViewerControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Clearing the DataContext only hides the browser; _ulObj and the last page are kept.
            if (e.NewValue == null)
            {
                webBrowser.Visibility = System.Windows.Visibility.Hidden;
                return;
            }

            _ulObj = DataContext as ULServerConfig;

            // A DataContext of any other type leaves the browser and its page unchanged.
            if (_ulObj != null)
            {
                UpdateHTML();

                webBrowser.Visibility = System.Windows.Visibility.Visible;
                Stream detailStream = ResourceHelper.ReadEmbeddedResource(embeddedResourceHTML,
                                Assembly.GetAssembly(this.GetType()));

                // UpdateHTML must run first so the dictionary holds the current values; null
                // values become empty text in the page.
                string generatedHTML = MasterDetails.GenerateDetails(detailStream, _detailsDictionary);
                webBrowser.NavigateToString(generatedHTML);
            }
        }

        private void UpdateHTML()
        {
            _detailsDictionary.Clear();

            ULDBConnection temp = _ulObj.ULDBConnection;

            // Value placeholders come from the connection settings, and each value is turned into
            // text with ToString when the template is filled.
            _detailsDictionary.Add("%ConnectionString%", temp.ConnectionString);
            _detailsDictionary.Add("%Database%", temp.Database);
            _detailsDictionary.Add("%Provider%", temp.Provider);
            _detailsDictionary.Add("%Server%", temp.Server);
            _detailsDictionary.Add("%Username%", temp.Username);
            _detailsDictionary.Add("%UseWindowsAuthentication%", temp.UseWindowsAuthentication);
            _detailsDictionary.Add("%UseConnectionString%", temp.UseConnectionString);

            //Translations-objects
            _detailsDictionary.Add("%TXT_ConnectionString%", Properties.Resources.ConnectionString);
            // Label placeholders take localized text from the project resources, so the template
            // holds no fixed wording.
            _detailsDictionary.Add("%TXT_Database%", Properties.Resources.Database);
            _detailsDictionary.Add("%TXT_Provider%", Properties.Resources.DataProvider);
            _detailsDictionary.Add("%TXT_Server%", Properties.Resources.Server);
            _detailsDictionary.Add("%TXT_Username%", Properties.Resources.Username);
            _detailsDictionary.Add("%TXT_UseWindowsAuthentication%", Properties.Resources.UseWindowsAuthentication);
            _detailsDictionary.Add("%TXT_UseConnectionString%", Properties.Resources.UseCustomConnectionString);
            _detailsDictionary.Add("%TXT_Information%", Properties.Resources.Information);
        }
    }
}
