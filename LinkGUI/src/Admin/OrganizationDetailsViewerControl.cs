/*
 * Shows an organization's details as HTML in a web browser control whenever the control's
 * DataContext changes. For a ULorg, UpdateHTML fills a placeholder dictionary with encoded
 * organization values, resource label texts and a list of electronic ids. The handler then reads
 * an HTML template embedded in this control's assembly and hands the stream and the dictionary to
 * MasterDetails.GenerateDetails, whose result is displayed. A null DataContext hides the grid
 * instead.
 */
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class OrganizationDetailsViewerControl : UserControl
    {
        private const string embeddedResourceHTML = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.OrganizationDetails.htm";

        private Dictionary<string, object> _detailsDictionary = new Dictionary<string, object>();

        private ULorg ulObj;

        public OrganizationDetailsViewerControl()
        {
            InitializeComponent();
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(OrganizationDetailsViewerControl_DataContextChanged);
        }

        void OrganizationDetailsViewerControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Null hides the grid and leaves the browser content as it was; a non-null value that
            // is not a ULorg changes nothing at all.
            if (e.NewValue == null)
            {
                theGrid.Visibility = Visibility.Hidden;
                return;
            }

            ulObj = this.DataContext as ULorg;
            if (ulObj != null)
            {
                UpdateHTML();

                theGrid.Visibility = Visibility.Visible;
                System.IO.Stream stream = CommonTools_v1.ResourceHelper.ReadEmbeddedResource(embeddedResourceHTML, System.Reflection.Assembly.GetAssembly(this.GetType()));

                string html = MasterDetails.GenerateDetails(stream, _detailsDictionary);
                webBrowser.NavigateToString(html);
            }
        }

        private void UpdateHTML()
        {
            // Cleared first because Dictionary.Add throws on a key that is already present, which
            // would happen on the second DataContext change.
            _detailsDictionary.Clear();

            _detailsDictionary.Add("%Name%", WebUtility.HtmlEncode(ulObj.Name));
            _detailsDictionary.Add("%EmailAddress%", WebUtility.HtmlEncode(ulObj.EmailAddress));

            _detailsDictionary.Add("%TXT_ContactInformation%", Properties.Resources.PartnerDialog_PartnerExtendedInformation);
            _detailsDictionary.Add("%TXT_EmailAddress%", Properties.Resources.PartnerDialog_EMail);
            _detailsDictionary.Add("%TXT_ElectronicIds%", Properties.Resources.ElectronicIdControl_ElectronicId);

            StringBuilder sb = new StringBuilder();
            DetailViewElectronicId electronicId = new DetailViewElectronicId(ulObj.OrgIdents);
            var electronicIdentCollection = electronicId.GetElectronicIds();

            foreach (var eId in electronicIdentCollection)
            {
                // Each id becomes one line of the form Type: Ident<br />, with both parts
                // HTML-encoded; the label texts added above come from resources and are not
                // encoded.
                sb.AppendLine(string.Format("{0}: {1}<br />", WebUtility.HtmlEncode(eId.TypeDescription), WebUtility.HtmlEncode(eId.Ident)));
            }

            _detailsDictionary.Add("%ElectronicId_Collection%", sb);
        }
    }
}
