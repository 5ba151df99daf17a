/*
 * Shows the details of an integration in a WebBrowser by filling an HTML template embedded in the
 * assembly. Each time the DataContext changes to a ULintegration, UpdateHTML rebuilds a dictionary
 * that maps placeholders to values. MasterDetails.GenerateDetails then merges that dictionary into
 * the template stream, and the result is loaded with NavigateToString. A null context hides the
 * grid instead.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// This viewercontrol show all data about on integration\integrationClient
    /// the control is build for WebBrowser control on Xaml
    /// </summary>
    public partial class IntegrationDetailsViewerControl
    {
        /// <summary>
        /// Keys are the template's placeholder tokens. The dictionary is reused across updates, so
        /// it is cleared before each rebuild.
        /// </summary>
        private Dictionary<string, object> _detailsDictionary = new Dictionary<string, object>();
        private ULintegration integration;
        private const string embeddedResourceHTML = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.IntegrationDetails.htm";
        

        public IntegrationDetailsViewerControl()
        {
            InitializeComponent();
            DataContextChanged += IntegrationDetailsViewerControl_DataContextChanged;
        }

        void IntegrationDetailsViewerControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A cleared context hides the grid. Any other non-integration value returns early and
            // leaves the grid and browser as they were.
            if (e.NewValue == null)
            {
                theGrid.Visibility = Visibility.Collapsed;
                return;
            }
            integration = DataContext as ULintegration;
            if (integration == null)
            {
                return;
            }
            // Must run before GenerateDetails, which reads the dictionary this call fills.
            UpdateHTML();
            theGrid.Visibility = Visibility.Visible;
            var stream = ResourceHelper.ReadEmbeddedResource(embeddedResourceHTML, this.GetType().Assembly);
            var filledHtml = MasterDetails.GenerateDetails(stream, _detailsDictionary);
            webBrowser.NavigateToString(filledHtml);
        }


        /// <summary>
        /// Fills up _detailsDictionary with information about the integratuion
        /// </summary>
        private void UpdateHTML()
        {
            // Clear is needed because Dictionary.Add throws on a key that is already present.
            _detailsDictionary.Clear();
            _detailsDictionary.Add("%TXT_Information%", Properties.Resources.IntegrationDialog_Integration);
            _detailsDictionary.Add("%TXT_Organisation%", Properties.Resources.IntegrationDialog_OrganizationIntegrationOwner);
            _detailsDictionary.Add("%TXT_IncomingMessages%", Properties.Resources.IntegrationDialog_MessagesToIntegration);
            _detailsDictionary.Add("%TXT_OutgoingMessages%", Properties.Resources.IntegrationDialog_MessagesFromIntegration);
            _detailsDictionary.Add("%TXT_CreateByOutgoingMessages%", Properties.Resources.IntegrationDialog_AutoCreate);
            _detailsDictionary.Add("%TXT_Folder%", Properties.Resources.PSHdd_Folder);
            _detailsDictionary.Add("%TXT_ElectronicIds%", Properties.Resources.ElectronicIdControl_ElectronicId);
            // Values taken from the integration are HTML-encoded, while the localized labels above
            // are inserted as they are.
            _detailsDictionary.Add("%Name%", WebUtility.HtmlEncode(integration.Name));
            _detailsDictionary.Add("%IntegrationOwner%", WebUtility.HtmlEncode(integration.OrgName));
            _detailsDictionary.Add("%CreateByOutgoingMessages%", integration.CreatePartnerByOutgoing ? Properties.Resources.Common_Yes : Properties.Resources.Common_No);
             //ElectronicIdCollection
            var sb = new StringBuilder();
            var dState = new DetailViewElectronicId(integration.IntegrationIdents);
            var idents = dState.GetElectronicIds();
            foreach (var ident in idents)
            {
                // Each identifier becomes one line. For example, a description "Type A" with ident
                // "123" gives "Type A: 123<br />", and AppendLine adds a line break after the tag.
                sb.AppendLine(String.Format("{0}: {1}<br />", WebUtility.HtmlEncode(ident.TypeDescription), WebUtility.HtmlEncode(ident.Ident)));
            }
            // The StringBuilder itself is stored as the value, not a string.
            _detailsDictionary.Add("%ElectronicId_Collection%", sb);

            //Protocol
            var pState = new ProtocolTypeDetails(integration.InSetting);
            var outstring = pState.GetProtocolHTML();
            _detailsDictionary.Add("%InProtocol%", outstring);
            pState = new ProtocolTypeDetails(integration.OutSetting);
            outstring = pState.GetProtocolHTML();
            _detailsDictionary.Add("%OutProtocol%", outstring);
        }
    }
}
