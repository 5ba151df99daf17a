/*
 * Shows an HTML details page for the User set as DataContext. Each data-context change rebuilds a
 * placeholder dictionary from the user's fields, localized labels and the names of the user's
 * integrations. Those names are looked up in UserListControl.CacheIntegrations. The dictionary is
 * merged into an embedded HTML template by MasterDetails.GenerateDetails, and the result is loaded
 * into the web browser; a null context hides the grid instead.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Admin;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class UserDetailsViewerControl
    {
        /// <summary>
        /// Maps template placeholder tokens such as "%Name%" to their values; refilled for every
        /// user shown.
        /// </summary>
        private Dictionary<string, object> _detailsDictionary = new Dictionary<string, object>();
        /// <summary>
        /// Manifest name of the HTML template embedded in this control's assembly.
        /// </summary>
        private const string embeddedResourceHTML = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.UserDetails.htm";

        private User user;

        public UserDetailsViewerControl()
        {
            InitializeComponent();

            DataContextChanged += UserDetailsViewerControl_DataContextChanged;
        }

        private void UserDetailsViewerControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A null context hides the grid and returns; the previous page stays loaded but out of
            // sight.
            if (e.NewValue == null)
            {
                theGrid.Visibility = Visibility.Hidden;
                return;
            }

            // A non-null context that is not a User does nothing, so the grid keeps its previous
            // visibility and content.
            user = DataContext as User;
            if (user != null)
            {
                // Must run before GenerateDetails, which reads the dictionary filled here.
                UpdateHTML();

                theGrid.Visibility = Visibility.Visible;
                Stream htmlStream = ResourceHelper.ReadEmbeddedResource(embeddedResourceHTML, Assembly.GetAssembly(GetType()));
                string html = MasterDetails.GenerateDetails(htmlStream, _detailsDictionary);
                webBrowser.NavigateToString(html);
            }
        }

        private void UpdateHTML()
        {
            // Clearing first matters because Add throws on a duplicate key when a second user is
            // shown.
            _detailsDictionary.Clear();
            _detailsDictionary.Add("%Name%", user.Fullname);
            _detailsDictionary.Add("%Username%", user.Username);
            _detailsDictionary.Add("%TXT_Information%", Admin.Properties.Resources.User_User);
            _detailsDictionary.Add("%TXT_Name%", Admin.Properties.Resources.OrganizationListControl_Name);
            _detailsDictionary.Add("%TXT_Username%", Admin.Properties.Resources.User_Username);
            _detailsDictionary.Add("%TXT_Administrator%", Admin.Properties.Resources.User_Administrator);
            _detailsDictionary.Add("%TXT_Integrations%", Admin.Properties.Resources.IntegrationListControl_SystemIntegrations);
            _detailsDictionary.Add("%Administrator%", user.IsAdministrator ? CustomControls.Properties.Resources.Common_Yes : CustomControls.Properties.Resources.Common_No);

            StringBuilder integrationNames = new StringBuilder();
            ObservableCollection<ULintegration> integrations = UserListControl.CacheIntegrations;
            // Integration ids with no match in the cache are skipped; each found name ends with
            // "<br>" and a newline so names render on separate lines.
            foreach (int integrationId in user.IntegrationIds)
            {
                ULintegration integration = integrations.Where(a => a.IntegrationId == integrationId).FirstOrDefault();
                if (integration != null)
                    integrationNames.AppendLine(integration.Name + "<br>");
            }
            // The value is stored as the StringBuilder object itself, not as a string.
            _detailsDictionary.Add("%Ingegration_Collection%", integrationNames);
        }
    }
}
