/*
 * Shows the partner bound as this control's DataContext as an HTML page in an embedded web
 * browser. When the DataContext changes, a null value collapses the grid. A ULpartner instead
 * refills the shared placeholder dictionary through UpdateHTML, shows the grid, and loads the
 * embedded HTML template. MasterDetails.GenerateDetails then merges the template with the
 * dictionary, and the result is sent to the browser.
 */
using System.Collections.Generic;
using System.Text;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Reflection;
using System.IO;
using System.Net;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using System.Windows;
using System.Windows.Controls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for PartnerDetailsViewerControl.xaml
    /// </summary>
    public partial class PartnerDetailsViewerControl : UserControl
    {
        /// <summary>
        /// Manifest name of the HTML template, read from the assembly that defines this control's
        /// runtime type.
        /// </summary>
        const string embeddedResourceHTML = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.PartnerDetails.htm";

        /// <summary>
        /// Maps template placeholder tokens to their values. It is rebuilt for each partner shown,
        /// and its values may be strings, raw partner values or StringBuilders.
        /// </summary>
        private Dictionary<string, object> _detailsDictionary = new Dictionary<string, object>();
        ULpartner _partner;

        public PartnerDetailsViewerControl()
        {
            InitializeComponent();

            this.DataContextChanged += new DependencyPropertyChangedEventHandler(PartnerDetailsViewerControl_DataContextChanged);
        }

        void PartnerDetailsViewerControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only the grid is hidden here; the browser keeps whatever page it last showed.
            if(e.NewValue == null)
            {
                //Hide UI
                this.theGrid.Visibility = Visibility.Collapsed;

                return;
            }

            // A non-null DataContext that is not a ULpartner gives null here, and then nothing
            // changes, not even visibility.
            _partner = this.DataContext as ULpartner;
            if (_partner != null)
            {
                // Must run before GenerateDetails, which reads the dictionary this fills.
                this.UpdateHTML();

                //Display UI
                this.theGrid.Visibility = Visibility.Visible;

                Stream mdStream = ResourceHelper.ReadEmbeddedResource(embeddedResourceHTML, System.Reflection.Assembly.GetAssembly(this.GetType()));
                string details = MasterDetails.GenerateDetails(mdStream, _detailsDictionary);

                this.webBrowser.NavigateToString(details);
            }
        }

        void UpdateHTML()
        {
            // Without this Clear, showing a second partner would make the Add calls below throw on
            // keys that already exist.
            this._detailsDictionary.Clear();

            //Translations
            _detailsDictionary.Add("%TXT_LastUpdated%", Properties.Resources.PartnerDialog_LastUpdated);
            _detailsDictionary.Add("%TXT_AutoUpdate%", Properties.Resources.PartnerDialog_AutoUpdate);
            _detailsDictionary.Add("%TXT_AutoCreated%", Properties.Resources.PartnerDialog_AutoCreated);
            _detailsDictionary.Add("%TXT_ContactInformation%", Properties.Resources.PartnerDialog_ContactInformation);
            _detailsDictionary.Add("%TXT_EmailAddress%", Properties.Resources.PartnerDialog_EMail);
            _detailsDictionary.Add("%TXT_Address%", Properties.Resources.PartnerDialog_Address);
            _detailsDictionary.Add("%TXT_ContactPerson%", Properties.Resources.PartnerDialog_ContactPerson);
            _detailsDictionary.Add("%TXT_Notes%", Properties.Resources.PartnerDialog_Notes);
            _detailsDictionary.Add("%TXT_Phone%", Properties.Resources.PartnerDialog_Phone);

            // LastUpdated and AutoCreated are stored raw, without HTML encoding.
            _detailsDictionary.Add("%LastUpdated%", _partner.LastUpdated);
            // A null AutoUpdate or false gives Common_No; only a true value gives Common_Yes.
            _detailsDictionary.Add("%AutoUpdate%", _partner.AutoUpdate.GetValueOrDefault() && _partner.AutoUpdate.HasValue ? Properties.Resources.Common_Yes : Properties.Resources.Common_No);
            _detailsDictionary.Add("%AutoCreated%", _partner.AutoCreated);
            // Free-text fields are HTML-encoded so characters such as < or & show as text, not
            // markup.
            _detailsDictionary.Add("%Name%", HtmlText(_partner.Name));
            _detailsDictionary.Add("%EmailAddress%", HtmlText(_partner.EmailAddress));
            _detailsDictionary.Add("%ExtAddress%", HtmlText(_partner.ExtAddress));
            _detailsDictionary.Add("%ExtContactPerson%", HtmlText(_partner.ExtContactPerson));
            _detailsDictionary.Add("%ExtCounty%", HtmlText(_partner.ExtCounty));
            _detailsDictionary.Add("%ExtNotes%", HtmlText(_partner.ExtNotes));
            _detailsDictionary.Add("%ExtPhone%", HtmlText(_partner.ExtPhone));
            _detailsDictionary.Add("%ExtZip%", HtmlText(_partner.ExtZip));

            //Translations
            _detailsDictionary.Add("%TXT_PartnerAgreements%", Properties.Resources.PartnerDialog_PartnerAgreements);

            //Create PartnerAgreements collection variable
            StringBuilder sb = new StringBuilder();
            foreach (ULPartnerAgreement pa in _partner.PartnerAgreements)
            {
                // Each agreement becomes one line, for example an OrgName of "North" with type
                // "Lab" gives "North - Lab<br />".
                sb.AppendLine(string.Format("{0} - {1}<br />", HtmlText(pa.OrgName), HtmlText(pa.AgreementType)));
            }
            // The builder itself is stored, not its string.
            _detailsDictionary.Add("%PartnerAgreements_Collection%", sb);

            //Translations
            _detailsDictionary.Add("%TXT_ElectronicIds%", Properties.Resources.ElectronicIdControl_ElectronicId);

            //Create ElectronicIds collection variable
            sb = new StringBuilder();
            {
                // Wraps the partner's idents and turns them into description and ident pairs for
                // display.
                DetailViewElectronicId eCtrl = new DetailViewElectronicId(_partner.PartnerIdents);
                {
                    var eIds = eCtrl.GetElectronicIds();
                    foreach (DetailViewElectronicId.ULIdentDescription id in eIds)
                    {
                        // Each ident is written as "TypeDescription: Ident<br />", with both parts
                        // encoded.
                        sb.AppendLine(string.Format("{0}: {1}<br />", HtmlText(id.TypeDescription), HtmlText(id.Ident)));
                    }

                    _detailsDictionary.Add("%ElectronicId_Collection%", sb);
                }
            }
        }

        private static string HtmlText(object value)
        {
            // Null stays null. Any other value goes through ToString and then HtmlEncode, so "A &
            // B" becomes "A &amp; B".
            return value == null ? null : WebUtility.HtmlEncode(value.ToString());
        }
    }
}
