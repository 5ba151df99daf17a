/*
 * Edits a partner in a WPF dialog whose bindings point at a clone, so the partner passed in is
 * written to only after OK succeeds. The constructor loads scheduled certificate replacements into
 * the partner before cloning it. It then wires the electronic id control and the two certificate
 * list controls, and derives LDAP URLs from the ENH ident. Certificate list events turn the chosen
 * certificates into PEM text on the clone's current or scheduled fields. OK validates and stores
 * the clone, then stores or deletes its scheduled change. Two buttons compare the clone with, or
 * update it from, an NHN lookup by HER id.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;
using Application=System.Windows.Application;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class PartnerDialog
    {
        /// <summary>
        /// Set as DataContext, so every binding and handler edits this copy.
        /// </summary>
        private readonly ULpartner _clonedPartner;
        /// <summary>
        /// Read before cloning and again on OK, where it supplies the scheduled certificate state
        /// from before the edit.
        /// </summary>
        private readonly ULpartner _originalPartner;
        private readonly ElectronicIdControl _electronicIdControl;

        public PartnerDialog(ULpartner partner, Window owner)
        {
            Owner = owner;

            InitializeComponent();

            _originalPartner = partner;
            // Runs before Cloner.Clone so the scheduled certificate fields are already on the
            // partner when it is copied.
            loadScheduledCertificates(partner);

            _clonedPartner = Cloner.Clone(partner);

            DataContext = _clonedPartner;

            // The control gets the clone's own ident collection, so ident edits land on the clone.
            _electronicIdControl = new ElectronicIdControl(_clonedPartner.PartnerIdents);
            _electronicIdControl.ENHChanged += _electronicIdControl_ENHChanged;
            _xElectronicIdGrid.Children.Add(_electronicIdControl);
            _xCertificateListControl.PropertyChanged += _xCertificateListControl_PropertyChanged;
            _scheduledxCertificateListControl.PropertyChanged += _scheduledxCertificateListControl_PropertyChanged;
            // Only runs when the XAML holds an element named uniqueEmailRule; the rule then checks
            // against the clone.
            if (FindName("uniqueEmailRule") is UniqueEmailRule rule)
            {
                rule.Partner = _clonedPartner;
            }

            // Placed last because it needs both certificate list controls and the clone's idents.
            UpdateLdapUrls();
        }

        /// <summary>
        /// A stored LdapUrl takes priority. Without one, a URL is built from the ENH ident and
        /// written to the clone. With neither, no URL is set. Both list controls get the ENH value
        /// whenever an ENH ident exists, even if the URL came from the partner.
        /// </summary>
        private void UpdateLdapUrls()
        {
            var enh = GetENHident(_clonedPartner.PartnerIdents);
            if (_clonedPartner.LdapUrl != null)
            {
                _xCertificateListControl.UpdateLdapUrl(_clonedPartner.LdapUrl);
                _scheduledxCertificateListControl.UpdateLdapUrl(_clonedPartner.LdapUrl);
            }
            else if (enh != null)
            {
                _clonedPartner.LdapUrl = CreateLdapUrl(enh.Ident);
                _xCertificateListControl.UpdateLdapUrl(_clonedPartner.LdapUrl);
                _scheduledxCertificateListControl.UpdateLdapUrl(_clonedPartner.LdapUrl);
            }
            if (enh != null)
            {
                _xCertificateListControl.ENHvalue = enh.Ident;
                _scheduledxCertificateListControl.ENHvalue = enh.Ident;
            }
        }

        /// <summary>
        /// Returns the first ident typed "ENH", or null when the collection has none.
        /// </summary>
        private ULident GetENHident(ObservableCollection<ULident> partnerIdents)
        {
            foreach (var ident in partnerIdents)
            {
                if (ident.TypeId == "ENH")
                    return ident;
            }
            return null;
        }

        private void loadScheduledCertificates(ULpartner partner)
        {
            // Asks the web service for the replacement settings each time the dialog is built.
            var settings = ULDataSources.WebService.getScheduledCertificateReplacements();
            partner.LoadScheduledCertificates(settings);
        }

        /// <summary>
        /// Reacts to two notifications from the main certificate list: a new certificate list, or
        /// one of its buttons being clicked.
        /// </summary>
        private void _xCertificateListControl_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CertificateList")
            {
                X509Certificate2 x509certificate;
                X509Certificate2 x509certificate2;
                // The install dialog opens only if at least one of the two current certificates is
                // found.
                CertificateHelper.GetCurrentCertificates(
                    _xCertificateListControl.CertificateList, out x509certificate, out x509certificate2);
                if (x509certificate != null || x509certificate2 != null)
                {
                    var certificateWrapper = new X509Certificate2Wrapper(x509certificate);
                    var certificateWrapper2 = new X509Certificate2Wrapper(x509certificate2);
                    var certificateInstallDialog = new CertificateInstallDialog(certificateWrapper, certificateWrapper2,
                                                                                this);
                    bool? flag = certificateInstallDialog.ShowDialog();
                    // True only when the install dialog returned true; false or null leaves the
                    // clone unchanged.
                    if (flag.GetValueOrDefault() && flag.HasValue)
                    {
                        // Each field is written only when its wrapper holds a certificate, so a
                        // missing one leaves the existing PEM as it is.
                        if (certificateWrapper.X509Certificate2 != null)
                        {
                            _clonedPartner.Certificate = CertificateHelper.CreatePEM(certificateWrapper.X509Certificate2);
                        }
                        if (certificateWrapper2.X509Certificate2 != null)
                        {
                            _clonedPartner.CertificateSigning = CertificateHelper.CreatePEM(certificateWrapper2.X509Certificate2);
                        }

                        _xEncryptionCertificateSelectControl.UpdateDisplay();
                        _xSigningCertificateSelectControl.UpdateDisplay();
                    }
                }
            }
            // The selected list item is cast to a wrapper and its certificate is stored as PEM in
            // the encryption or signing field. Both displays refresh after any button click, even
            // one matching neither name.
            if (e.PropertyName == "ButtonClicked")
            {
                if (_xCertificateListControl.ButtonClicked == "UseAsCryptCertButton")
                {
                    var list =
                        (X509Certificate2Wrapper)_xCertificateListControl._xCertificatesListView.SelectedItem;
                    _clonedPartner.Certificate = CertificateHelper.CreatePEM(list.X509Certificate2);
                }
                if (_xCertificateListControl.ButtonClicked == "UseAsSignCertButton")
                {
                    var list =
                        (X509Certificate2Wrapper)_xCertificateListControl._xCertificatesListView.SelectedItem;
                    _clonedPartner.CertificateSigning = CertificateHelper.CreatePEM(list.X509Certificate2);
                }
                _xEncryptionCertificateSelectControl.UpdateDisplay();
                _xSigningCertificateSelectControl.UpdateDisplay();
            }
        }

        /// <summary>
        /// Mirrors the button branch above but writes the scheduled fields. This list has no
        /// CertificateList branch, so no install dialog opens.
        /// </summary>
        private void _scheduledxCertificateListControl_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ButtonClicked")
            {
                if (_scheduledxCertificateListControl.ButtonClicked == "UseAsCryptCertButton")
                {
                    var list =
                        (X509Certificate2Wrapper)_scheduledxCertificateListControl._xCertificatesListView.SelectedItem;
                    _clonedPartner.ScheduledCertificate = CertificateHelper.CreatePEM(list.X509Certificate2);
                }
                if (_scheduledxCertificateListControl.ButtonClicked == "UseAsSignCertButton")
                {
                    var list =
                        (X509Certificate2Wrapper)_scheduledxCertificateListControl._xCertificatesListView.SelectedItem;
                    _clonedPartner.ScheduledCertificateSigning = CertificateHelper.CreatePEM(list.X509Certificate2);
                }
                _scheduledxEncryptionCertificateSelectControl.UpdateDisplay();
                _scheduledxSigningCertificateSelectControl.UpdateDisplay();
            }
        }

        /// <summary>
        /// Raised on a keyboard focus change. It acts only when the source is a TextBox and passes
        /// that text on as the new ENH value. Only the main list control is told; the scheduled
        /// list keeps the ENH value set in the constructor.
        /// </summary>
        private void _electronicIdControl_ENHChanged(object sender, KeyboardFocusChangedEventArgs e)
        {
            var source = e.OriginalSource as TextBox;
            if (source == null)
            {
                return;
            }

            string enhValue = source.Text;
            _xCertificateListControl.UpdateLdapUrlValue(enhValue);
        }

        /// <summary>
        /// Appends the ENH value and a closing parenthesis to the repository's default URL, e.g.
        /// "12345" gives the default URL followed by "12345)".
        /// </summary>
        private string CreateLdapUrl(string ENHValue)
        {
            return LdapUrlRepository.GetDefaultUrl() +
                    ENHValue + ")";
        }

        /// <summary>
        /// If validation fails, the dialog stays open and nothing is stored.
        /// </summary>
        private void btOK_Click(object sender, RoutedEventArgs e)
        {
            if (!WindowValidator.Validate(this))
            {
                return;
            }
            // The text box wins over the URL computed in UpdateLdapUrls, so manual edits there are
            // what gets saved.
            _clonedPartner.LdapUrl = _xCertificateListControl._xLDAP_URLTextBox.Text;
            // The partner is stored first, so scheduled changes are stored with the id returned
            // by storePartner.
            _clonedPartner.PartnerId = ULDataSources.WebService.storePartner(_clonedPartner);
            // Passes the original so its scheduled certificates from before the edit can decide
            // between deleting and storing the change.
            saveScheduledCertificates(_originalPartner, _clonedPartner);

            // After the copy, the original is given the id returned by storePartner.
            Cloner.CopyProperties(_originalPartner, _clonedPartner);
            _originalPartner.PartnerId = _clonedPartner.PartnerId;
            // Setting DialogResult to true closes the dialog and reports success to the caller.
            DialogResult = true;
        }

        /// <summary>
        /// Builds a change setting from the clone's scheduled fields, keyed by the partner id that
        /// was just stored, and tagged "Partner".
        /// </summary>
        private void saveScheduledCertificates(ULpartner originalPartner, ULpartner currentPartner)
        {
            var change = new ULCertificateChangeSetting();
            change.OrgId = currentPartner.PartnerId;
            change.Id = currentPartner.ScheduledChangeId;
            change.CertificateTo = currentPartner.ScheduledCertificate;
            change.PrivateKeyTo = currentPartner.ScheduledPrivateKey;
            change.CertificateSigningTo = currentPartner.ScheduledCertificateSigning;
            change.PrivateKeySigningTo = currentPartner.ScheduledPrivateKeySigning;
            change.ScheduledChange = currentPartner.ScheduledChangeDate;
            change.PerformedChange = currentPartner.PerformedChangeDate;
            change.OrgType = "Partner";

            // A change is deleted only when it already exists (nonzero id), both scheduled
            // certificates are cleared on the clone, and the original had at least one. Example:
            // id 7, the original had a scheduled certificate, and the user cleared both, so
            // deleteChange runs. Every other case, including id 0 with both empty, calls
            // storeChange.
            if (currentPartner.ScheduledChangeId != 0 &&
                currentPartner.ScheduledCertificateSigning == null && 
                currentPartner.ScheduledCertificate == null)
            {
                if (originalPartner.ScheduledCertificate != null ||
                    originalPartner.ScheduledCertificateSigning != null)
                {
                    ULDataSources.WebService.deleteChange(change);
                    return;
                }
            }
            ULDataSources.WebService.storeChange(change);
        }


        /// <summary>
        /// Looks the partner up on NHN by HER id and reports which fields differ from the clone,
        /// without changing it.
        /// </summary>
        private void checkForUpdate_Click(object sender, RoutedEventArgs e)
        {
            ULpartner partner = null;
            // Without a HER ident there is nothing to look up; the buttons are re-enabled and the
            // method stops.
            ULident herIdent = _clonedPartner.PartnerIdents.FirstOrDefault(i => i.TypeId == "HER");
            if (herIdent == null)
            {
                ShowMessage(Admin.Properties.Resources.PartnerDialog_PartnerHasNoHerId, true);
                return;
            }
            int herIdInt;
            // The HER ident must parse as an int; "12a" shows the wrong-format message.
            if (!int.TryParse(herIdent.Ident, out herIdInt))
            {
                ShowMessage(Admin.Properties.Resources.PartnerDialog_PartnerHasWrongFormatHerId, true);
                return;
            }
            // Disables both buttons while the lookup runs.
            ShowMessage(Admin.Properties.Resources.PartnerDialog_ConnectingNHN, false);
            partner = PartnerAgreementService.GetPartnerByHerId(herIdInt, ULDataSources.NhnConnectionService);
            string message;
            if (partner != null)
            {
                var differentProperties = new List<string>(); 
                // String != compares values. Encryption and signing differences both add the same
                // certificate label.
                if (partner.Certificate != _clonedPartner.Certificate)
                {
                    differentProperties.Add(Admin.Properties.Resources.Common_Certificate);
                }
                if (partner.CertificateSigning != _clonedPartner.CertificateSigning)
                {
                    differentProperties.Add(Admin.Properties.Resources.Common_Certificate);
                }
                if (partner.Name != _clonedPartner.Name)
                {
                    differentProperties.Add(Admin.Properties.Resources.Common_Name);
                }
                if (partner.EmailAddress != _clonedPartner.EmailAddress)
                {
                    differentProperties.Add(Admin.Properties.Resources.PartnerMain_EMail);
                }
                if (partner.ExtCounty != _clonedPartner.ExtCounty)
                {
                    differentProperties.Add(Admin.Properties.Resources.PartnerDialog_County);
                }
                if (partner.ExtPhone != _clonedPartner.ExtPhone)
                {
                    differentProperties.Add(Admin.Properties.Resources.PartnerDialog_Phone);
                }
                if (partner.ExtFax != _clonedPartner.ExtFax)
                {
                    differentProperties.Add(Admin.Properties.Resources.PartnerDialog_Telefax);
                }
                if (partner.ExtAddress != _clonedPartner.ExtAddress)
                {
                    differentProperties.Add(Admin.Properties.Resources.PartnerDialog_Address);
                }
                if (partner.ExtZip != _clonedPartner.ExtZip)
                {
                    differentProperties.Add(Admin.Properties.Resources.PartnerDialog_Zip);
                }
                if (differentProperties.Any())
                {
                    // Labels are joined by a comma with no space; if only name and zip differ, the
                    // prefix is followed by the name label, a comma and the zip label.
                    message = Admin.Properties.Resources.PartnerDialog_DifferentBy + string.Join(",", differentProperties.ToArray());
                    
                }
                else
                {
                    message = Admin.Properties.Resources.PartnerDialog_PartnerIsTheSameAsNhn;
                }
            }
            else
            {
                message = Admin.Properties.Resources.PartnerDialog_PartnerNotFoundOnNHN;
            }
            ShowMessage(message, true);
        }

        /// <summary>
        /// Updates the result label and sets both NHN buttons to the same enabled state. Each
        /// button is assigned only when its state differs.
        /// </summary>
        private void ShowMessage(string message, bool enableButtons)
        {
            checkForUpdateResult.Content = message;
            if (makeUpdate.IsEnabled != enableButtons)
            {
                makeUpdate.IsEnabled = enableButtons;
            }
            if (checkForUpdate.IsEnabled != enableButtons)
            {
                checkForUpdate.IsEnabled = enableButtons;
            }
            // Invoking an empty delegate at Render priority makes the dispatcher process the
            // pending render work first, so the message appears before the blocking call that
            // follows on the UI thread.
            this.checkForUpdateResult.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, new Action(delegate { }));
            // Blocks the UI thread for 100 ms after the render.
            System.Threading.Thread.Sleep(100);
        } 
        
        /// <summary>
        /// A successful update leaves both buttons disabled and refreshes the certificate displays,
        /// since the clone's certificates may have changed. A failure re-enables them. Either way,
        /// changes reach the original only through OK.
        /// </summary>
        private void MakeUpdate_OnClick(object sender, RoutedEventArgs e)
        {
            ShowMessage(Admin.Properties.Resources.PartnerDialog_ConnectingNHN, false);
            var updated = PartnerAgreementService.GetPartnerUpdates(_clonedPartner, ULDataSources.NhnConnectionService);
            if (updated)
            {
                ShowMessage(Admin.Properties.Resources.PartnerDialog_PertnerUpdated, false);
                _xEncryptionCertificateSelectControl.UpdateDisplay();
                _xSigningCertificateSelectControl.UpdateDisplay();
            }
            else
            {
                ShowMessage(Admin.Properties.Resources.PartnerDialog_CantUpdateCheckHerId, true);
            }
        }

    }
}
