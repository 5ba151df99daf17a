/*
 * Edits one organization in a modal window. The constructor loads scheduled certificate data onto
 * the passed org, binds the window to a clone of it, and hosts routing and electronic ID controls
 * built on that clone. Nothing is written back until OK. OK validates, copies routing and the
 * registry password into the clone, saves the scheduled certificate change, merges the clone into
 * the original and stores it through the web service. It then updates the HER registry URL and the
 * NHN connection parameters, and sets DialogResult so the caller can refresh.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using Galbemex.Common.NHNAdrReg;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
  public partial class OrganizationDialog : Window
  {
    private readonly ULorg _clonedOrg;
    private readonly ULorg _originalOrg;
    private readonly ElectronicIdControl _electronicIdControl;
    private RoutingControl _routingControl;

    public OrganizationDialog(ULorg uo, Window owner)
    {
      Owner = owner;
      // Required to initialize values
      InitializeComponent();

      _originalOrg = uo;
      // Runs before cloning, so the clone is taken from the org after the scheduled replacements
      // have been loaded onto it.
      loadScheduledCertificates(uo);

      //Copy values from our org
      _clonedOrg = Cloner.Clone(uo);
      DataContext = _clonedOrg;

      _routingControl = new RoutingControl(_clonedOrg.Routing,enumRoutingMethod.SERIAL,_clonedOrg);
      
      TabRoutingGrid.Children.Add(_routingControl);

      _electronicIdControl = new ElectronicIdControl(_clonedOrg.OrgIdents);
      ElectronicIdGrid.Children.Add(_electronicIdControl);
      _xHERurlTextBox.Text = ULDataSources.WebService.GetHerRegistryUrl();
      _xHERPasswordTextBox.Password = _clonedOrg.HerRegistryPassword;
      // PartnerList is set on the class itself, so it is shared by every routing node partner and
      // refetched each time a dialog opens.
      ULroutingNodePartner.PartnerList = ULDataSources.WebService.getPartners();
    }

    private void loadScheduledCertificates(ULorg org)
    {
      ObservableCollection<ULCertificateChangeSetting> changes =
        ULDataSources.WebService.getScheduledCertificateReplacements();
      ScheduledCertificatesExtension.LoadScheduledCertificates(org, changes);
    }

    /// <summary>
    /// Builds a change record from the edited org. If an existing change (ScheduledChangeId not 0)
    /// now has both scheduled certificates null while the original still had one, the change is
    /// deleted instead of stored. Example: id 7, both current certificates null, original with a
    /// signing certificate leads to deleteChange. Any change with id 0 is always stored.
    /// </summary>
    private void saveScheduledCertificates(ULorg originalOrg, ULorg currentOrg)
    {
      ULCertificateChangeSetting change = new ULCertificateChangeSetting();
      change.OrgId = currentOrg.OrgId;
      change.Id = currentOrg.ScheduledChangeId;
      change.CertificateTo = currentOrg.ScheduledCertificate;
      change.PrivateKeyTo = currentOrg.ScheduledPrivateKey;
      change.CertificateSigningTo = currentOrg.ScheduledCertificateSigning;
      change.PrivateKeySigningTo = currentOrg.ScheduledPrivateKeySigning;
      change.ScheduledChange = currentOrg.ScheduledChangeDate;
      change.PerformedChange = currentOrg.PerformedChangeDate;
      change.OrgType = "Org";
      //Delete change if there's no certificate left at the change
      if(currentOrg.ScheduledChangeId != 0 &&
      currentOrg.ScheduledCertificateSigning == null &&
      currentOrg.ScheduledCertificate == null)
      {
        if (originalOrg.ScheduledCertificate != null ||
        originalOrg.ScheduledCertificateSigning != null)
        {
          ULDataSources.WebService.deleteChange(change);
          return;
        }
      }
      ULDataSources.WebService.storeChange(change);
    }

    private void btMainOK_Click(object sender, RoutedEventArgs e)
    {
      // Returning without setting DialogResult keeps the window open with the edits intact.
      if (!WindowValidator.Validate(this))
      {
        return;
      }

      if (_routingControl.isRoutingNull())
      {
        _clonedOrg.Routing = null;
      }
      else
      {
        _clonedOrg.Routing = _routingControl.RoutingSource;
      }
      //Check if password is empty while username is set
      if (!string.IsNullOrEmpty(_clonedOrg.HerRegistryUsername) && 
        string.IsNullOrEmpty(_xHERPasswordTextBox.Password))
      {
        DialogHandler.Error(Properties.Resources.OrganizationDialog_NoPasswordError);
        return;
      }
      //Check if username is empty while password is set
      if (!string.IsNullOrEmpty(_xHERPasswordTextBox.Password) &&
        string.IsNullOrEmpty(_clonedOrg.HerRegistryUsername))
      {
        DialogHandler.Error(Properties.Resources.OrganizationDialog_NoUsernameError);
        return;
      }
      _clonedOrg.HerRegistryPassword = _xHERPasswordTextBox.Password;

      // Must run before the merge, because it compares the untouched original with the edited
      // clone.
      saveScheduledCertificates(_originalOrg, _clonedOrg);

      Cloner.CopyProperties(_originalOrg, _clonedOrg);
      // The id returned here is what lets the caller select a newly added org afterwards.
      _originalOrg.OrgId = ULDataSources.WebService.storeOrg(_originalOrg);

      // The URL is sent only when it is non-empty and differs from the stored one.
      if (_xHERurlTextBox.Text != ULDataSources.WebService.GetHerRegistryUrl() &&
        !string.IsNullOrEmpty(_xHERurlTextBox.Text))
      {
        ULDataSources.WebService.SetHerRegistryUrl(_xHERurlTextBox.Text);
      }
      string userName;
      string password;
      ULDataSources.WebService.GetHerRegistryLogin(out userName,out password);
      // The object initializer runs after the constructor, so Uri, UserName and Password from the
      // text boxes replace the URL and login read from the web service.
      ULDataSources.NhnConnectionService.ConnectionParameters = new LinkAddressRegistryGuiConnectionParameters(
        ULDataSources.WebService.GetHerRegistryUrl(),userName, password)
      {
        Uri = _xHERurlTextBox.Text, 
        UserName = _xHERUsernameTextBox.Text,
        Password =  _xHERPasswordTextBox.Password
      };
      

      DialogResult = true;
    }
  }
}
