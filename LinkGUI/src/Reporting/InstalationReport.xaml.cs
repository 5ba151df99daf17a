/*
 * Builds a plain-text installation report in a WPF user control. It queries
 * ULDataSources.WebService for each configuration area and appends indented "title: value" lines
 * to the shared StringBuilder _s. The generate button calls LoadReportData, which resets _s,
 * writes a heading and section banners, and then calls one Add* method per section in a fixed
 * order: organizations, integrations, postboxes, outservers, external partners, users, root
 * certificates and notification rules. Every section writer goes through the two Add overloads,
 * Line and Space, so LoadReportData must create _s before any of them runs. Passwords and
 * symmetric keys are masked with asterisks, and certificate parsing errors are written into the
 * text instead of stopping the report. The save button writes the last built contents of _s to a
 * text file chosen in a save dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Notification.Settings;
using Galbemex.Samhandling.Link.LinkGUI.Admin;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using AdminResources = Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.Resources;

namespace Galbemex.Samhandling.Link.LinkGUI.Reporting
{
    /// <summary>
    /// Interaction logic for InstalationReport.xaml
    /// </summary>
    public partial class InstalationReport : UserControl
    {
        /// <summary>
        /// Report buffer shared by every writer method; LoadReportData replaces it with a new
        /// builder on each run, and SaveReportClick reads whatever it last held.
        /// </summary>
        StringBuilder _s;

        public InstalationReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Masks a secret by returning one asterisk per character, so only its length shows: "abc"
        /// gives "***", and both null and an empty string give an empty value.
        /// </summary>
        private string Password(string password)
        {
            if (password == null) return "";

            var p = "";
            for (int i=password.Length; i>0;i--)
            {
                p +="*";
            }

            return p;
        }

        /// <summary>
        /// Rebuilds the report from the web service and shows it in txtReport; each click discards
        /// the previous text.
        /// </summary>
        private void GenerateReportClick(object sender, RoutedEventArgs e)
        {
            txtReport.Text = LoadReportData();
        }

        /// <summary>
        /// Renders a flag as the localized yes or no text and hands it to the string overload, so
        /// flags share the same line layout.
        /// </summary>
        private void Add(string title, bool value, int indent)
        {
            Add(title, (value) ? AdminResources.Common_Yes : AdminResources.Common_No, indent);
        }

        /// <summary>
        /// Writes one report line: indent spaces, the title with every underscore removed, a colon,
        /// a space and the value. For example, indent 8, title "_Name" and value "Box1" give eight
        /// spaces followed by "Name: Box1". A null value becomes empty in the concatenation, while
        /// a null title would throw on Replace.
        /// </summary>
        private void Add(string title, string value, int indent)
        {
            _s.AppendLine(new string(' ', indent)+title.Replace("_","")+": "+ value);
        } 

        /// <summary>
        /// Blank line that separates one entity from the next inside a section.
        /// </summary>
        private void Space()
        {
            _s.AppendLine();
        }

        /// <summary>
        /// Forty equals signs placed around each section heading.
        /// </summary>
        private void Line()
        {
            _s.AppendLine(new string('=', 40));
        }

        /// <summary>
        /// Builds and returns the full report text. The buffer is reset first, so a second run
        /// never appends to the first. When ULDataSources.WebService is null, nothing is written
        /// and an empty string is returned.
        /// </summary>
        public string LoadReportData()
        {
            _s = new StringBuilder("");
            // Any exception from the web service or a writer skips the remaining sections and is
            // shown in a message box. The text written so far is still returned, but this call
            // then does not enable the save button.
            try
            {
                if (ULDataSources.WebService != null)
                {
                    // The partner list is refreshed into the static
                    // ULroutingNodePartner.PartnerList before any section is written, including
                    // the organization routing trees.
                    ULroutingNodePartner.PartnerList = ULDataSources.WebService.getPartners();
                    // Fetched once and handed to both the organization section and the partner
                    // section, where LoadScheduledCertificates fills in each entity's planned
                    // certificates.
                    var certificateChangeList = ULDataSources.WebService.getScheduledCertificateReplacements();
                    Add(Properties.Resources.InstalationReport, "", 0);
                    Line();

                    Add(AdminResources.OrganizationMain_MyOrganizations, "", 0);
                    Line();
                    AddOrganization(certificateChangeList);
                    Line();

                    Add(AdminResources.IntegrationMain_Integrations, "", 0);
                    Line();
                    AddIntegrations();
                    Line();

                    Add(AdminResources.PostboxMain_Postboxes, "", 0);
                    Line();
                    AddPostboxes();
                    Line();

                    Add(AdminResources.OutserverMain_Outservers, "", 0);
                    Line();
                    AddOutserver();
                    Line();

                    Add(AdminResources.Common_ExternalPartners, "", 0);
                    Line();
                    AddExternalPartners(certificateChangeList);
                    Line();

                    Add(AdminResources.Users_Users, "", 0);
                    Line();
                    AddUsers();
                    Line();

                    Add(AdminResources.Common_RootCertificates, "", 0);
                    Line();
                    AddRootCeritifacates();
                    Line();

                    // The notification section has a heading banner but no closing line, since it
                    // is the last section.
                    Add(NotificationSettings.Notifications_Label, string.Empty, 0);
                    Line();
                    AddNotificationSettings();
                    
                }

                // Reached only when no exception was thrown, which includes the case where the web
                // service is null and the report is empty.
                btnSaveAs.IsEnabled = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            return _s.ToString();
        }

        private void SaveReportClick(object sender, RoutedEventArgs e)
        {
            // Proposes a default file name and restricts the dialog to .txt files.
            var sveDlg = new Microsoft.Win32.SaveFileDialog
            {
                FileName = "InstalationReport",
                DefaultExt = ".txt",
                Filter = "Text documents (.txt)|*.txt"
            };

            // ShowDialog returns a nullable bool; only an explicit true means the user confirmed a
            // file, while false or null skip the save.
            bool? result = sveDlg.ShowDialog();

            if (result == true ) // Test result.
            {
                var filename = sveDlg.FileName;
                try
                {
       
                    // CreateText creates or overwrites the file. The report is split on newline
                    // characters and each piece is written with WriteLine. _s is filled by
                    // LoadReportData, the same call that enables this button.
                    using (var sw = System.IO.File.CreateText(filename))
                    {
                        foreach (var s in _s.ToString().Split("\n".ToCharArray()))
                        {
                            sw.WriteLine(s);                    
                        }

                        // The using block also disposes the writer after Flush and Close.
                        sw.Flush();
                        sw.Close();
                    }
                }
                catch (Exception exception)
                {
                    // Write failures, such as a locked or read-only path, are shown in a message
                    // box rather than thrown.
                    System.Windows.MessageBox.Show(exception.Message);
                }
            }
        }

        /// <summary>
        /// Writes database connection settings; a null connection writes nothing. The connection
        /// string line appears only when UseConnectionString is set, and no password line is
        /// written.
        /// </summary>
        private void AddDatabase(ULDBConnection db, int indent)
        {
            if (db == null) return;
            Add("Server", db.Server, indent);
            Add("Database", db.Database, indent);
            Add("Use windows authentication", db.UseWindowsAuthentication, indent);
            Add("Username", db.Username, indent);
            Add("Use connection string", db.UseConnectionString, indent);
            if (db.UseConnectionString)
            {
                Add("Connection string", db.ConnectionString, indent);
            }
        }

        /// <summary>
        /// Writes each user's names, username, administrator flag and the names of the integrations
        /// the user may access.
        /// </summary>
        private void AddUsers()
        {
            var users = ULDataSources.WebService.GetUsers();
            
            foreach (var u in users)
            {
                Add(AdminResources.User_Firstname, u.Firstname, 8);
                Add(AdminResources.User_Lastname, u.Lastname, 8);
                Add(AdminResources.User_Username, u.Username, 8);
                Add(AdminResources.User_Administrator, u.IsAdministrator, 8);

                // The integration list is requested again for every user and used to turn that
                // user's integration ids into names.
                var integrations = ULDataSources.WebService.getIntegrations();
                var intList = new List<string>();
                // Ids with no matching integration are skipped, so a user whose ids all miss gets
                // an empty access line.
                foreach (var integrationId in u.IntegrationIds)
                {
                    var i = integrations.FirstOrDefault(a => a.IntegrationId == integrationId);
                    if (i != null)
                    {
                        intList.Add(i.Name);
                    }
                }

                Add(AdminResources.User_AccessIntegration, string.Join(", ", intList.ToArray()), 8);
              
                Space();
            }
        }

        #region Load

        #region PartnerAgreements

        /// <summary>
        /// Describes a partner's scheduled encryption certificate, passing null as CreateX509's
        /// second argument because no private key is given for a partner. A missing certificate
        /// prints "-". Any exception becomes the line text with an "Exception:" prefix, so one
        /// unreadable certificate cannot end the report.
        /// </summary>
        private void AddCertificatePlanned(ULpartner partner, int indent)
        {
            string certText;

            try
            {
                if (partner.ScheduledCertificate != null)
                {
                    var cert = Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.CreateX509(partner.ScheduledCertificate, null);
                    certText = Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.GetCertDescriptionString(cert);
                }
                else
                {
                    certText = "-";
                }
            }
            catch (Exception exception)
            {
                certText = "Exception:" + exception.Message;
            }

            Add(AdminResources.CertificateSelectControl_Heading, certText, indent);
        }

        /// <summary>
        /// Writes every external partner with identifiers, flags, current and planned certificates,
        /// contact fields and all partner agreements. Partners, outservers and CPP templates are
        /// fetched once here and then looked up by id inside the loops.
        /// </summary>
        private void AddExternalPartners(ObservableCollection<ULCertificateChangeSetting> scheduledCertificates)
        {
            var partners = ULDataSources.WebService.getPartners();
            var outServers = ULDataSources.WebService.getOutservers();
            var cppaTemplates = ULDataSources.WebService.getCppTemplates();
            foreach (var p in partners)
            {
                Add(AdminResources.PartnerMain_Name, p.Name, 8);
                Add(AdminResources.PartnerMain_EMail, p.EmailAddress, 8);
                Add(AdminResources.ElectronicIdControl_ElectronicIdentification, "", 8);
                foreach (var i in p.PartnerIdents)
                {
                    // Partner identifiers join TypeId and Ident with a space, whereas the
                    // organization and integration sections use a colon.
                    Add(AdminResources.ElectronicIdControl_ElectronicId, i.TypeId + " " + i.Ident, 12);
                }
                // AutoUpdate is compared with true, so both false and a missing value print as no.
                Add(AdminResources.PartnerDialog_AutoUpdatePartner, (p.AutoUpdate == true), 8);
                // Missing creation and update dates print "-"; the last-updated date is formatted
                // as ISO text.
                Add(AdminResources.PartnerMain_AutoCreated, (p.AutoCreated.HasValue) ? p.AutoCreated.Value.ToString() : "-", 8);
                Add(AdminResources.PartnerDialog_LastUpdated, (p.LastUpdated.HasValue) ? Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DateTimeHelper.ToISO(p.LastUpdated) : "-", 8);

                Add(AdminResources.Common_Certificate, "", 8);
                AddCertificatePublic(p, 12);
                AddSigningCertificatePublic(p, 12);
                Add(AdminResources.CertificateListControl_GetFromLDAP, p.LdapUrl, 12);

                Add(AdminResources.Planned_certificates, "", 8);
                // Scheduled certificates must be loaded onto the partner before the two
                // planned-certificate lines read them.
                p.LoadScheduledCertificates(scheduledCertificates);
                AddCertificatePlanned(p, 12);
                AddSigningCertificatePlanned(p, 12);

                Add(AdminResources.PartnerDialog_Address, p.ExtAddress, 8);
                Add(AdminResources.PartnerDialog_Zip, p.ExtZip, 8);
                Add(AdminResources.PartnerDialog_County, p.ExtCounty, 8);
                Add(AdminResources.PartnerDialog_Phone, p.ExtPhone, 8);
                Add(AdminResources.PartnerDialog_Telefax, p.ExtFax, 8);
                Add(AdminResources.PartnerDialog_ContactPerson, p.ExtContactPerson, 8);
                Add(AdminResources.PartnerDialog_Notes, p.ExtNotes, 8);

                Add(AdminResources.PartnerDialog_PartnerAgreements, "", 8);
                foreach (var pa in p.PartnerAgreements)
                {

                    Add(AdminResources.PartnerDialog_Name, pa.PartnerName, 12);
                    Add(AdminResources.Common_Organization, pa.OrgName, 12);
                    Add(AdminResources.PartnerMain_AutoCreated, pa.CreatedBy.ToString(), 12);
                    Add(AdminResources.PartnerDialog_Created, pa.Created.ToString(), 12);

                    // An agreement with its own outserver id is matched by that id; one without
                    // uses the default outserver. When no outserver matches, both outserver lines
                    // are left out.
                    ULoutserver outAgr;
                    if (pa.OutserverId.HasValue)
                    {
                        // Copying the loop variable into a local gives the lambda its own captured
                        // variable.
                        var agr = pa;
                        outAgr = outServers.Where(o => o.OutserverId == agr.OutserverId.Value).FirstOrDefault();
                    }
                    else
                    {
                        outAgr = outServers.Where(o => o.IsDefaultOutserver).FirstOrDefault();
                    }
                    if (outAgr != null)
                    {
                        Add(AdminResources.OutserverDialog_IsDefault, outAgr.IsDefaultOutserver.ToString(), 12);
                        Add(AdminResources.Common_Outserver, outAgr.Name, 12);
                    }
                    
                    // Agreement details depend on the type. SymCrypt and Ebxml add their settings
                    // only when the object is of the matching class, because the as cast yields
                    // null otherwise; NONE and any other type add nothing.
                    Add(AdminResources.PartnerAgreementControl_AgreementType, pa.AgreementType.ToString(), 12);
                    switch (pa.AgreementType)
                    {
                        case enumAgreementType.SymCrypt:
                            var agrSymCrypt = pa as ULPartnerAgreementSymCrypt;
                            if (agrSymCrypt != null)
                            {
                                Add(AdminResources.PartnerAgreementSymCryptControl_EncryptionType, agrSymCrypt.SymCryptSetting.Algorithm.ToString(), 12);
                                // The symmetric key is masked like a password.
                                Add(AdminResources.PartnerAgreementSymCryptControl_SymmetricKey, Password(agrSymCrypt.SymCryptSetting.Key), 12);
                                Add(AdminResources.PartnerAgreementSymCryptControl_DoKeyTransformation, agrSymCrypt.SymCryptSetting.DoKeyHash, 12);
                            }
                            break;
                        case enumAgreementType.Ebxml:
                            var agrEbxml = pa as ULPartnerAgreementEbxml;
                            if (agrEbxml != null)
                            {
                                Add(AdminResources.partnerAgreementEbxmlDialog_CPAId, agrEbxml.CpaId, 12);
                                if (agrEbxml.Cppa != null)
                                {
                                    // The template name is shown only when the agreement's
                                    // template id matches one of the fetched CPP templates.
                                    var t =
                                        cppaTemplates.Where(
                                            tem => tem.CppTemplateId == agrEbxml.Cppa.CppTemplate.CppTemplateId).
                                            FirstOrDefault();
                                    if (t != null)
                                    {
                                        Add(AdminResources.partnerAgreementEbxmlDialog_Template, t.Name, 12);
                                    }
                                }
                            }
                            break;
                        case enumAgreementType.NONE:
                            break;
                        default:
                            break;
                    }
                   

                    // Per-message-type outserver overrides are listed four spaces deeper. An
                    // override whose outserver id is unknown prints its message type only.
                    if (pa.OutserverMessageTypeOverride.Count > 0)
                    {
                        Add(AdminResources.PartnerAgreementDialog_Overrides, string.Empty, 12);
                        foreach (var typeOverride in pa.OutserverMessageTypeOverride)
                        {
                            Add(AdminResources.ProtocolSettingsHdd_MessageType, typeOverride.MessageType, 16);
                            var outserver =
                                outServers.Where(o => o.OutserverId == typeOverride.OutserverId).FirstOrDefault();
                            if (outserver != null)
                            {
                                Add(AdminResources.PartnerAgreementControl_Outserver, outserver.Name, 16);
                            }
                        }
                    }

                    // Double-signed message types are joined into one value, each followed by ";
                    // ", so types A and B give "A; B; ".
                    if (pa.DoubleSigningMessages != null && pa.DoubleSigningMessages.Count > 0)
                    {
                        var ds = new StringBuilder();
                        foreach (var d in pa.DoubleSigningMessages)
                        {
                            ds.Append(d.MessageType + "; ");
                        }
                        Add(AdminResources.PartnerAgreementDialog_MessagesLabel, ds.ToString(), 12);
                    }

                }
                
                // A blank line closes each partner, after all of its agreements.
                Space();
            }
        }

        #endregion

        /// <summary>
        /// Writes each outserver's name, a default marker only for the default outserver, and its
        /// adapter settings.
        /// </summary>
        private void AddOutserver()
        {
            var outservers = ULDataSources.WebService.getOutservers();
            foreach (var o in outservers)
            {
                Add(AdminResources.Common_Name, o.Name, 8);
                if (o.IsDefaultOutserver) 
                {
                    Add(AdminResources.OutserverDialog_IsDefault, AdminResources.Common_Yes, 8);
                }
                AddAdapter(o.Adapter, 8);
                Space();
            }
        }

        /// <summary>
        /// Writes each postbox's name, whether partners are created from incoming messages, and its
        /// adapter settings.
        /// </summary>
        private void AddPostboxes()
        {
            var postboxes = ULDataSources.WebService.getPostboxes();
            foreach (var p in postboxes)
            {
                Add(AdminResources.Common_Name, p.Name, 8);
                Add(AdminResources.IntegrationDialog_AutoCreate, p.CreatePartnerByIncoming, 8);
                var adapter = p.Adapter;
                AddAdapter(adapter, 8);
                Space();
            }
        }

        /// <summary>
        /// Writes adapter settings for postboxes and outservers. The protocol line always comes
        /// first, followed by the fields for POP3, File, FTP or SMTP read from the matching
        /// sub-object. Passwords are masked and ports use the invariant culture. Any other protocol
        /// gets a placeholder settings line of dashes.
        /// </summary>
        private void AddAdapter(ULadapter adapter, int indent)
        {
            Add(AdminResources.ProtocolSettingsControl_Protocol, adapter.ProtocolType.ToString(), indent);
            switch (adapter.ProtocolType)
            {
                case enumProtocolType.POP3:
                    var pop3 = adapter.AdapterPop3;
                    Add(AdminResources.PSPOP3_Server, pop3.Server, indent);
                    Add(AdminResources.PSPOP3_Username, pop3.Username, indent);
                    Add(AdminResources.PSSMTP_Password, Password(pop3.Password), indent);
                    Add(AdminResources.PSSMTP_Port, pop3.Port.ToString(CultureInfo.InvariantCulture), indent);

                    break;
                case enumProtocolType.File:
                    var file = adapter.AdapterHdd;
                    Add(AdminResources.PSHdd_Folder, file.Directory, indent);
                    // The override message type is printed only when the override is switched on.
                    if (file.IsOverrideMessageType)
                    {
                        Add(AdminResources.ProtocolSettingsHdd_OverrideMessageType, file.OverrideMessageType, indent);
                    }
                    break;
                case enumProtocolType.FTP:
                    var ftp = adapter.AdapterFtp;
                    Add(AdminResources.PSNoark_Server, ftp.Server, indent);
                    Add(AdminResources.PSNoark_Port, ftp.Port.ToString(CultureInfo.InvariantCulture), indent);
                    Add(AdminResources.Common_Username, ftp.Username, indent);
                    Add(AdminResources.Common_Password, Password(ftp.Password), indent);
                    break;
                case enumProtocolType.SMTP:
                    var smtp = adapter.AdapterSmtp;
                    // ReSharper disable once PossibleNullReferenceException
                    Add(AdminResources.PSSMTP_Server, smtp.Server, indent);
                    Add(AdminResources.PSSMTP_Port, smtp.Port.ToString(CultureInfo.InvariantCulture), indent);
                    Add(AdminResources.PSSMTP_Username, smtp.Username, indent);
                    Add(AdminResources.PSSMTP_Password, Password(smtp.Password), indent);
                    break;
                default:
                    Add(AdminResources.Common_Settings, "------------", indent);
                    break;
            }
        }

        /// <summary>
        /// Writes each of the installation's own organizations with identifiers, current and
        /// planned certificates, HER registry login and routing tree.
        /// </summary>
        private void AddOrganization(ObservableCollection<ULCertificateChangeSetting> scheduledCertificates)
        {
            var orgs = ULDataSources.WebService.getOrgs();
            foreach (var o in orgs)
            {
                Add(AdminResources.Common_Organization, o.Name, 8);
                Add(AdminResources.OrganizationDialog_EMail, o.EmailAddress, 8);
                Add(AdminResources.ElectronicIdControl_ElectronicIdentification, "", 8);
                
                foreach (var i in o.OrgIdents)
                {
                     // Organization identifiers are written as "TypeId:Ident".
                     Add(AdminResources.ElectronicIdControl_ElectronicId, i.TypeId + ":" + i.Ident, 12);
                }
                Add(AdminResources.Current_certificates, "", 8);
                AddCertificate(o, 12);
                AddSigningCertificate(o, 12);
                // Scheduled certificates from the shared list are attached to the organization
                // before the planned heading and planned certificate lines read
                // ScheduledChangeDate and the scheduled certificates.
                o.LoadScheduledCertificates(scheduledCertificates);
                // The planned heading shows the scheduled change date in ISO form, or the
                // localized no when none is set.
                Add(AdminResources.Planned_certificates, o.ScheduledChangeDate.HasValue ? Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DateTimeHelper.ToISO(o.ScheduledChangeDate.Value) : AdminResources.Common_No, 8);
                AddCertificatePlanned(o, 12);
                AddSigningCertificatePlanned(o, 12);
                

                Add(AdminResources.OrganizationDialog_HERLoginDetails, "", 8);
                // The login fields are written only when a registry username exists, although the
                // heading above is always written. The registry password is masked, and the
                // registry URL is requested from the web service.
                if (o.HerRegistryUsername != null)  
                {
                    Add(AdminResources.Common_Username, o.HerRegistryUsername, 12);
                    Add(AdminResources.Common_Password, Password(o.HerRegistryPassword), 12);
                    Add(AdminResources.Common_Username, ULDataSources.WebService.GetHerRegistryUrl(), 12);
                }
                Add(AdminResources.OrganizationDialog_Routing, "", 8);
                AddRouting(o.Routing, 12);
                Space();
            }
        }

        /// <summary>
        /// Writes a routing tree depth first. A node with children prints its DisplayContent with
        /// "-&gt;" and then each child four spaces deeper; a leaf prints with an empty value.
        /// Starting at 12, a root whose one child has one child prints at 12, 16 and 20 spaces. A
        /// null node writes nothing.
        /// </summary>
        private void AddRouting(ITreeViewAccess uLrouting, int ident)
        {
            if (uLrouting == null) return;
            if (uLrouting.HasItems())
            {
                Add(uLrouting.DisplayContent, "->", ident);
                foreach (var ur in uLrouting.TreeViewAccessCollection)
                {
                    AddRouting(ur, ident+4);
                }
            }
            else
            {
                Add(uLrouting.DisplayContent, "", ident);
            }
        }

        /// <summary>
        /// Describes a partner's current signing certificate from the certificate alone. Errors are
        /// written with an "Error:" prefix and a missing certificate prints "-".
        /// </summary>
        private void AddSigningCertificatePublic(ULpartner partner, int indent)
        {
            string certText;

            try
            {
                if (partner.CertificateSigning != null)
                {
                    var cert = Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.CreateX509(partner.CertificateSigning);
                    certText = Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.GetCertDescriptionString(cert);
                }
                else
                {
                    certText = "-";
                }
            }
            catch (Exception exception)
            {
                certText = "Error:" + exception.Message;
            }

            Add(AdminResources.CertificateSelectControl_HeadingSigning, certText, indent);
        }

        /// <summary>
        /// Same pattern for the partner's current encryption certificate, printed under the general
        /// certificate title.
        /// </summary>
        private void AddCertificatePublic(ULpartner partner, int indent)
        {
            string certText;

            try
            {
                if (partner.Certificate != null)
                {
                    var cert = Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.CreateX509(partner.Certificate);
                    certText = Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.GetCertDescriptionString(cert);
                }
                else
                {
                    certText = "-";
                }
            }
            catch (Exception exception)
            {
                certText = "Error:" + exception.Message;
            }

            Add(AdminResources.Common_Certificate, certText, indent);
        }

        /// <summary>
        /// Describes the organization's current signing certificate, passing the signing private
        /// key to CreateX509 along with it. Errors and a missing certificate are written as text
        /// rather than thrown.
        /// </summary>
        private void AddSigningCertificate(ULorg organization, int indent)
        {
            string certText;

            try
            {
                if (organization.CertificateSigning != null)
                {
                    var cert = Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.CreateX509(
                        organization.CertificateSigning, organization.PrivateKeySigning);
                    certText = Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.GetCertDescriptionString(
                        cert);
                }
                else
                {
                    certText = "-";
                }
            }
            catch (Exception exception)
            {
                certText = "Exception:" + exception.Message;
            }

            Add(AdminResources.CertificateSelectControl_HeadingSigning, certText, indent);
        }
        /// <summary>
        /// Scheduled signing certificate of an organization, built with its scheduled signing
        /// private key.
        /// </summary>
        private void AddSigningCertificatePlanned(ULorg organization, int indent)
        {
            string certText;

            try
            {
                if (organization.ScheduledCertificateSigning != null)
                {

                    var cert = Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.CreateX509(organization.ScheduledCertificateSigning, organization.ScheduledPrivateKeySigning );
                    certText = Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.GetCertDescriptionString(cert);
                }
                else
                {
                    certText = "-";
                }
            }
            catch (Exception exception)
            {
                certText = "Exception:" + exception.Message;
            }

            Add(AdminResources.CertificateSelectControl_HeadingSigning, certText, indent);
        }

        /// <summary>
        /// Scheduled signing certificate of a partner, built with the partner's scheduled signing
        /// private key; the same "-" and exception-text rules apply.
        /// </summary>
        private void AddSigningCertificatePlanned(ULpartner partner, int indent)
        {
            string certText;

            try
            {
                if (partner.ScheduledCertificateSigning != null)
                {
                    var cert = Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.CreateX509(
                        partner.ScheduledCertificateSigning, partner.ScheduledPrivateKeySigning);
                    certText = Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.GetCertDescriptionString(
                        cert);
                }
                else
                {
                    certText = "-";
                }
            }
            catch (Exception exception)
            {
                certText = "Exception:" + exception.Message;
            }

            Add(AdminResources.CertificateSelectControl_HeadingSigning, certText, indent);
        }

        /// <summary>
        /// Current encryption certificate of an organization, built together with its private key.
        /// </summary>
        private void AddCertificate(ULorg organization, int indent)
        {
            string certText;

            try
            {
                if (organization.Certificate != null)
                {
                    var cert = Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.CreateX509(
                        organization.Certificate, organization.PrivateKey);
                    certText = Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.GetCertDescriptionString(
                        cert);
                }
                else
                {
                    certText = "-";
                }
            }
            catch (Exception exception)
            {
                certText = "Exception:" + exception.Message;
            }

            Add(AdminResources.CertificateSelectControl_Heading, certText, indent);
        }

        /// <summary>
        /// Scheduled encryption certificate of an organization, built by CreateX509 with
        /// organization.PrivateKey; a missing one prints "-".
        /// </summary>
        private void AddCertificatePlanned(ULorg organization, int indent)
        {
            string certText;

            try
            {
                if (organization.ScheduledCertificate != null)
                {
                    var cert =
                        Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.CreateX509(
                            organization.ScheduledCertificate, organization.PrivateKey);
                    certText = Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.GetCertDescriptionString(
                        cert);
                }
                else
                {
                    certText = "-";
                }
            }
            catch (Exception exception)
            {
                certText = "Exception:" + exception.Message;
            }

            Add(AdminResources.CertificateSelectControl_Heading, certText, indent);
        }


        /// <summary>
        /// Writes each integration with identifiers, owner organization, flags, inbound and
        /// outbound adapters, sender overrides and SMS provider settings.
        /// </summary>
        private void AddIntegrations()
        {
            var ints = ULDataSources.WebService.getIntegrations();
            foreach (var i in ints)
            {
                Add(AdminResources.Common_Name, i.Name, 8);
                Add(AdminResources.ElectronicIdControl_ElectronicIdentification, "", 8);
                foreach (var ident in i.IntegrationIdents)
                {
                    Add(AdminResources.ElectronicIdControl_ElectronicId, ident.TypeId + ":" + ident.Ident, 12);
                }
                Add(AdminResources.IntegrationDialog_OrganizationIntegrationOwner, i.OrgName, 8);
                Add(AdminResources.PostboxDialog_AutoCreate , i.CreatePartnerByOutgoing, 8);
                Add(AdminResources.IntegrationDialog_UseAttachmentRules, i.EnableAttachments, 8);

                // Inbound and outbound adapters are each optional; a null adapter omits both its
                // heading and its protocol block.
                ULadapter integrationIn = i.InSetting;
                if (integrationIn != null)
                {
                    Add(AdminResources.IntegrationDialog_MessagesFromIntegration, "", 8);
                    ReportProtocol(integrationIn, 12);
                }

                ULadapter integrationOut = i.OutSetting;
                if (integrationOut != null)
                {
                    Add(AdminResources.IntegrationDialog_MessagesToIntegration, "", 8);
                    ReportProtocol(integrationOut, 12);
                }

                Add(AdminResources.IntegrationDialog_AcceptInvalidSSN, i.AcceptInvalidSSN, 8);
                // Sender e-mail and subject are printed only when their override flags are set.
                if (i.EmailAddressOverride)
                {
                    Add(AdminResources.IntegrationDialog_OverrideSenderEMail, i.EmailAddress, 8);
                }
                if (i.EmailSubjectOverride)
                {
                    Add(AdminResources.IntegrationDialog_OverrideEmailSubject, i.EmailSubject, 8);
                }

                // SmsSettings
                Add(AdminResources.SmsProviderControl_UseSms, i.UseSMSProvider, 8);
                // Provider details appear only when SMS is enabled and settings exist. Provider
                // types without a case below print only the provider line.
                if (i.UseSMSProvider)
                {
                    if (i.SMSProviderSettings != null)
                    {
                        Add("SMSProviderSettings", i.SMSProviderSettings.ProviderType.ToString(), 8);
                        switch (i.SMSProviderSettings.ProviderType)
                        {
                            // A setting whose class differs from the one expected for its type
                            // prints nothing more than the provider line.
                            case Unique.Common.Modules.SMS_v1.SMSBLClasses.enumSMSProviderType.SmsLink:
                                var air = i.SMSProviderSettings as Unique.Common.Modules.SMS_v1.SMSBLClasses.SMSLinkSettings;
                                if (air != null)
                                {
                                    Add(AdminResources.Common_Username, air.Username, 12);
                                    Add(AdminResources.SmsLinkControl_Host, air.Host, 12);
                                    Add(AdminResources.SmsLinkControl_Port, air.Port.ToString(CultureInfo.InvariantCulture),
                                        12);
                                    Add(AdminResources.SmsLinkControl_Timeout, air.TimeoutSeconds.ToString(CultureInfo.InvariantCulture), 12);
                                    // With a proxy, its host and port follow four spaces deeper;
                                    // without one, only the disabled flag is printed.
                                    if (air.UseProxy)
                                    {
                                        Add(AdminResources.SmsLinkControl_EnableProxy, true, 12);
                                        Add(AdminResources.SmsLinkControl_ProxyHost, air.ProxyHost, 16);
                                        Add(AdminResources.SmsLinkControl_ProxyPort, air.ProxyPort.ToString(), 16);
                                    }
                                    else
                                    {
                                        Add(AdminResources.SmsLinkControl_EnableProxy, false, 12);
                                    }

                                }
                                break;
                            case Unique.Common.Modules.SMS_v1.SMSBLClasses.enumSMSProviderType.PSWinCom:
                                var ps = i.SMSProviderSettings as ULSMSProviderSettingsPsWinCom;
                                if (ps != null)
                                {
                                    Add(AdminResources.SmsProviderPSWinCom_Username, ps.Username, 12);
                                    Add(AdminResources.SmsProviderPSWinCom_PrimaryGateway, ps.PrimaryGateway, 12);
                                    Add(AdminResources.SmsProviderPSWinCom_SecondaryGateway, ps.SecondaryGateway, 12);
                                    Add(AdminResources.SmsProviderPSWinCom_ConnectTimeoutSeconds, ps.ConnectTimeoutSeconds.ToString(CultureInfo.InvariantCulture), 12);
                                    Add(AdminResources.SmsProviderPSWinCom_RequestReceipt, ps.RequestReceipt, 12);
                                    Add(AdminResources.SmsProviderPSWinCom_ReceiptPort, ps.ReceiptPort.ToString(CultureInfo.InvariantCulture), 12);

                                    // Here the proxy host and username are printed whether or not
                                    // the proxy is enabled, and the port only when it has a value.
                                    Add(AdminResources.SmsProviderPSWinCom_EnableProxy, ps.UseProxy, 12);
                                    Add(AdminResources.SmsProviderPSWinCom_ProxyHost, ps.ProxyHost, 16);
                                    if (ps.ProxyPort != null)
                                    {
                                        Add(AdminResources.SmsProviderPSWinCom_ProxyPort, ps.ProxyPort.Value.ToString(CultureInfo.InvariantCulture), 16);
                                    }
                                    Add(AdminResources.SmsProviderPSWinCom_ProxyUsername, ps.ProxyUsername, 16);
                                }
                                break;
                            case Unique.Common.Modules.SMS_v1.SMSBLClasses.enumSMSProviderType.Airtouch:
                                var air2 = i.SMSProviderSettings as ULSMSProviderSettingsAirtouch;
                                if (air2 != null)
                                {
                                    Add(AdminResources.SmsProviderAirtouch_Username, air2.Username, 12);
                                    Add(AdminResources.SmsProviderAirtouch_PrimaryGateway, air2.PrimaryGateway, 12);
                                    Add(AdminResources.SmsProviderAirtouch_ConnectTimeoutSeconds, air2.ConnectTimeoutSeconds.ToString(CultureInfo.InvariantCulture), 12);
                                    Add(AdminResources.SmsProviderAirtouch_RequestReceipt, air2.RequestReceipt, 12);
                                    Add(AdminResources.SmsProviderAirtouch_ReceiptPort, air2.ReceiptPort.ToString(CultureInfo.InvariantCulture), 12);

                                    Add(AdminResources.SmsProviderAirtouch_EnableProxy, air2.UseProxy, 12);
                                    Add(AdminResources.SmsProviderAirtouch_ProxyHost, air2.ProxyHost, 16);
                                    // The Airtouch proxy port is likewise printed only when it has
                                    // a value.
                                    if (air2.ProxyPort != null)
                                    {
                                        Add(AdminResources.SmsProviderAirtouch_ProxyPort, air2.ProxyPort.Value.ToString(CultureInfo.InvariantCulture), 16);
                                    }
                                    Add(AdminResources.SmsProviderAirtouch_ProxyUsername, air2.ProxyUsername, 16);

                                }
                                break;
                        }
                    }
                }

                Space();
            }
        }

        /// <summary>
        /// Writes an integration adapter: the protocol line at indentHeader (8 unless given) and
        /// the details at indent. Each case checks its sub-object for null, so a protocol without a
        /// case, or with a null sub-object, leaves only the protocol line. No password is written
        /// here.
        /// </summary>
        private void ReportProtocol(ULadapter integrationIn, int indent, int indentHeader = 8)
        {
            Add(AdminResources.ProtocolSettingsControl_Protocol, integrationIn.ProtocolType.ToString(), indentHeader);
            switch (integrationIn.ProtocolType)
            {
                case enumProtocolType.File:
                    if (integrationIn.AdapterHdd != null)
                    {
                        Add(AdminResources.PSHdd_Folder, integrationIn.AdapterHdd.Directory, indent);
                    }
                    break;
                case enumProtocolType.Bupdata:
                    if (integrationIn.AdapterBupdata != null)
                    {
                        Add(AdminResources.ProtocolSettingsBupdata_BupInstitutionId, integrationIn.AdapterBupdata.BupInstitutionId,
                            indent);
                        // Database-backed adapters add their connection block through AddDatabase
                        // at the same indent.
                        AddDatabase(integrationIn.AdapterBupdata.DBConnection, indent);
                    }
                    break;
                case enumProtocolType.Hspro:
                    if (integrationIn.AdapterHspro != null)
                    {
                        Add("WebserviceUsername",
                            integrationIn.AdapterHspro.WebserviceUsername, indent);
                        AddDatabase(integrationIn.AdapterHspro.DBConnection, indent);
                    }
                    break;
                case enumProtocolType.Opus:
                    if (integrationIn.AdapterOpus != null)
                    {
                        AddDatabase(integrationIn.AdapterOpus.DBConnection, indent);
                    }
                    break;
                case enumProtocolType.Profil:
                    if (integrationIn.AdapterProfil != null)
                    {
                        AddDatabase(integrationIn.AdapterProfil.DBConnection, indent);
                    }
                    break;
                case enumProtocolType.OpusWs:
                    if (integrationIn.AdapterOpusWs != null)
                    {
                        Add("Url", integrationIn.AdapterOpusWs.Url, indent);
                    }
                    break;
                case enumProtocolType.NoarkExchange:
                    if (integrationIn.AdapterNoarkExchange != null)
                    {
                        Add("Url", integrationIn.AdapterNoarkExchange.Url, indent);
                    }
                    break;
                case enumProtocolType.SMTP:
                    if (integrationIn.AdapterSmtp != null)
                    {
                        var sm = integrationIn.AdapterSmtp;
                        Add("Server", sm.Server, indent);
                        Add("Port", sm.Port.ToString(CultureInfo.InvariantCulture), indent);
                        Add("User", sm.Username, indent);
                    }
                    break;
                case enumProtocolType.POP3:
                    if (integrationIn.AdapterPop3 != null)
                    {
                        var pop = integrationIn.AdapterPop3;
                        Add("Server", pop.Server, indent);
                        Add("Port", pop.Port.ToString(CultureInfo.InvariantCulture), indent);
                        Add("User", pop.Username, indent);
                    }
                    break;
                case enumProtocolType.ExternalClient:
                    if (integrationIn.AdapterExternalClient != null)
                    {
                        Add("Username", integrationIn.AdapterExternalClient.Username, indent);
                    }
                    break;
            }
        }

        /// <summary>
        /// Lists each root certificate's Cn and predefined flag; a null list leaves the section
        /// empty.
        /// </summary>
        private void AddRootCeritifacates()
        {
            var rootCeritifacates = ULDataSources.WebService.getCAs();
            if (rootCeritifacates != null)
            {
                foreach (var rootCer in rootCeritifacates)
                {
                    Add("Cn", rootCer.Cn, 8);
                    Add(AdminResources.RootCertificateListControl_PreDefined, rootCer.IsDefinedRootCertificate, 8);
                    Space();
                }
            }
        }

        /// <summary>
        /// Writes every notification rule. Integrations, organizations and message types are
        /// fetched once and used to turn the ids stored in a rule into readable names.
        /// </summary>
        private void AddNotificationSettings()
        {
            var rules = ULDataSources.WebService.getNotificationRules();
            var integrations = ULDataSources.WebService.getIntegrations();
            var organizations = ULDataSources.WebService.getOrgs();
            var messageTypes = ULDataSources.WebService.getMessageTypes();

            // Each raw rule is turned into a typed settings object by CreateSettingInstance, and a
            // NotificationViewModel built from it supplies the display values for the recipient
            // lines.
            foreach (var settings in rules.Select(r => NotificationSettingsBase.CreateSettingInstance(r)))
            {
                var vm = new NotificationViewModel(settings, ULDataSources.WebService);
                Add(AdminResources.Common_Name, vm.Name, 8);
                Add(NotificationSettings.RuleType, vm.RuleType, 8);
                Add(AdminResources.NotificationDWC_Recipients, string.Empty, 8);
                // A missing e-mail or SMS outserver prints an empty value.
                Add(AdminResources.NotificationDWC_EmailOutserver, vm.EmailOutserver != null ? vm.EmailOutserver.Name : string.Empty, 12);
                Add(NotificationSettings.EmailRecipients_Label, vm.EmailAddresses, 12);
                Add(NotificationSettings.SmsLink_Label, vm.SmsOutserver != null ? vm.SmsOutserver.ToString() : string.Empty, 12);
                Add(NotificationSettings.EmailRecipients_Label, vm.PhoneNumbers, 12);

                // Extra detail is written only for failed-message and organization-certificate
                // rules; other rule types stop after the recipient lines.
                if (settings is FailedMessagesSettings)
                {
                    Add(AdminResources.NotificationDetailsViewerControl_Info, string.Empty, 8);
                    var fm = (FailedMessagesSettings) settings;
                    // integrations
                    if (fm.AllIntegrations)
                    {
                        Add(AdminResources.NotificationDWC_Integrations, AdminResources.NotificationDWC_All, 12);
                    }
                    else
                    {
                        // Otherwise the selected ids are mapped to names, each followed by "; ".
                        // Ids with no match are skipped, so if none match the value is empty.
                        var i = new StringBuilder();
                        foreach (var integration in fm.Integrations)
                        {
                            var integrationSelected = integrations.FirstOrDefault(o => o.IntegrationId == integration);
                            if (integrationSelected != null)
                            {
                                i.Append(integrationSelected.Name+"; ");
                            }
                        }

                        Add(AdminResources.NotificationDWC_Integrations, i.ToString(), 12);
                    }

                    // messageTypes
                    if (fm.AllMessageTypes)
                    {
                        Add(AdminResources.NotificationDWC_MessageTypes, AdminResources.NotificationDWC_All, 12);
                    }
                    else
                    {
                        // Message types are matched on Keyword and listed by their Description in
                        // the same way.
                        var m = new StringBuilder();
                        foreach (var messageType in fm.MessageTypes)
                        {
                            var messageTypeSelected = messageTypes.FirstOrDefault(o => o.Keyword == messageType);
                            if (messageTypeSelected != null)
                            {
                                m.Append(messageTypeSelected.Description + "; ");
                            }
                        }

                        Add(AdminResources.NotificationDWC_MessageTypes, m.ToString(), 12);
                    }

                    // Mess, in/out
                    Add(AdminResources.NotificationDWC_IncomingMessages, fm.IncomingMessages ? AdminResources.Common_Yes : AdminResources.Common_No, 12);
                    Add(AdminResources.NotificationDWC_OutgoingMessages, fm.OutgoingMessages ? AdminResources.Common_Yes : AdminResources.Common_No, 12);
                }
                else if (settings is OrganizationCertificateSettings)
                {
                    Add(AdminResources.NotificationDetailsViewerControl_Info, string.Empty, 8);
                    var os = (OrganizationCertificateSettings) settings;
                    // orgs
                    var o = new StringBuilder();
                    // Selected organizations are matched by OrgId and listed by name with the same
                    // "; " separator.
                    foreach (var orgSelected in os.Organizations)
                    {
                        var org = organizations.FirstOrDefault(i => i.OrgId == orgSelected);
                        if (org != null)
                        {
                            o.Append(org.Name + "; ");
                        }
                    }

                    Add(AdminResources.NotificationDWC_Organizations, o.ToString(), 12);
                }

                Space();
            }
        }
        #endregion

    }
}
