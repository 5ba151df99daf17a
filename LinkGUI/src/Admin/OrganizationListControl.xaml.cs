/*
 * Lists organizations from the web service and lets the user add, edit and remove them. The list
 * reloads whenever the control becomes visible. Adding and editing both open OrganizationDialog.
 * After a confirmed dialog or a completed removal, the list is reloaded and a server restart
 * routed event is raised. Removal asks for confirmation, asks again when the org has integrations,
 * and is refused while any partner agreement refers to the org.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using System.Linq;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
  public partial class OrganizationListControl : ULUserControl
  {
    /// <summary>
    /// Registered under the name SelectedOrganization, which the wrapper property below reads and
    /// writes through GetValue and SetValue.
    /// </summary>
    public static DependencyProperty SelectedOrganizationProperty = DependencyProperty.Register("SelectedOrganization", typeof(ULorg), typeof(OrganizationListControl));
    private ObservableCollection<ULorg> _organizationCollection;

    public ULorg SelectedOrganization
    {
      get { return (ULorg)GetValue(SelectedOrganizationProperty); }
      set { SetValue(SelectedOrganizationProperty, value); }
    }

    public OrganizationListControl()
    {
      InitializeComponent();
      // NaN width and height let WPF size the control automatically instead of using fixed values.
      Width = double.NaN;
      Height = double.NaN;
      _organizationCollection = new ObservableCollection<ULorg>();
      IsVisibleChanged+=OrganizationListControl_IsVisibleChanged;
    }
    private void OrganizationListControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      // Reloads on every show and does nothing on hide.
      if (IsVisible) UpdateList();
    }
    private void btnAddOrganization_Click(object sender, RoutedEventArgs e)
    {
      OpenDialog(new ULorg());
    }
    private void btnEditOrganization_Click(object sender, RoutedEventArgs e)
    {
      OpenDialog((ULorg)OrganizationListView.SelectedItem);
    }
    private void btnRemoveOrganization_Click(object sender, RoutedEventArgs e)
    {
      RemoveOrganization();
    }
    private void RemoveOrganization()
    {
      var org = OrganizationListView.SelectedItem as ULorg;
      if (org == null) return;
      if (RemoveOrg(org))
      {
        UpdateList();
        RaiseServerRestart();
      }
    }

    /// <summary>
    /// Returns true only after removeOrg has been called. Declining either question, or any
    /// matching partner agreement, returns false. Example: with 2 integrations and 1 agreement,
    /// both questions are asked, then the error is shown and false is returned.
    /// </summary>
    private static bool RemoveOrg(ULorg org)
    {
      if (DialogHandler.Question(Properties.Resources.OrganizationListControl_RemoveOrg, Properties.Resources.OrganizationListControl_RemoveOrgAreYouNuts) == false)
      {
        return false;
      }

      var integrations = ULDataSources.WebService.getIntegrationsAtOrg(org.OrgId);
      if (integrations.Count > 0 && DialogHandler.Question(Properties.Resources.OrganizationListControl_RemoveOrgWithIntegrations, Properties.Resources.OrganizationListControl_RemoveOrgWithIntegrationsAreYouNuts)==false)
      {
        return false;
      }

      var allPartnerAgreements = ULDataSources.WebService.getPartnerAgreements();
      // Fetches every partner agreement and filters by OrgId on the client side.
      var infocom = (from pa in allPartnerAgreements where pa.OrgId == org.OrgId select pa).Count();

      if ( infocom > 0)
      {
        DialogHandler.Error(Properties.Resources.OrganizationListControl_RemoveOrgWithPartnerAgreement);
        return false;
      }


      ULDataSources.WebService.removeOrg(org.OrgId);
      return true;
    }

    private void OpenDialog(ULorg org)
    {
      // Edit with nothing selected passes null here and nothing happens.
      if (org == null) return;
      var od = new OrganizationDialog(org, GetParentWindow());
      // ShowDialog returns bool?, and a null result is treated as cancelled.
      if (od.ShowDialog() ?? false)
      {
        // The dialog's storeOrg call sets org.OrgId, so a newly added org is selected after the
        // reload.
        UpdateList(org.OrgId);
        RaiseServerRestart();
      }
    }


    public void RaiseServerRestart()
    {
      var eventOut = new RoutedEventArgs(ServerRestartRoutedEvent.ServerRestartEvent);
      RaiseEvent(eventOut);
    }

    public void UpdateList()
    {
      UpdateList(0);
    }

    public void UpdateList(int OrgToSelect)
    {
      // Without a web service, the previous collection is bound again.
      if (ULDataSources.WebService != null)
      {
        _organizationCollection = ULDataSources.WebService.getOrgs();
      }
      OrganizationListView.ItemsSource = _organizationCollection;
      ListViewHelper.SelectUniqueId(OrganizationListView, OrgToSelect);
    }
  }
}
