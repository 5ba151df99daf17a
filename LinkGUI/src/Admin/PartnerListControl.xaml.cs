/*
 * A list of external partners loaded from the web service, with a search box that filters it by
 * name or email. Add and edit open a PartnerDialog, and remove asks for confirmation and checks
 * the partner's routings. After any change that is saved, the list is reloaded with the changed
 * partner selected if possible, and a ServerRestart routed event is raised. Each time the control
 * becomes visible, the search is cleared and the list is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Text;
using System.Windows.Controls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
    {
    /// <summary>
    /// Interaction logic for PartnerListControl.xaml
    /// </summary>
    public partial class PartnerListControl
        {

        /// <summary>
        /// Registered as a dependency property so SelectedPartner can take part in WPF bindings and
        /// styles.
        /// </summary>
        public static DependencyProperty SelectedPartnerProperty = DependencyProperty.Register("SelectedPartner", typeof(ULpartner), typeof(PartnerListControl));

        public ULpartner SelectedPartner
            {
            get { return (ULpartner)GetValue(SelectedPartnerProperty); }
            set { SetValue(SelectedPartnerProperty, value); }
            }


        /// <summary>
        /// Replaced on each UpdateList by the web service's list. If WebService is null, the
        /// previous collection is kept and any filter removes items from it in place.
        /// </summary>
        private ObservableCollection<ULpartner> _partners = new ObservableCollection<ULpartner>();

        public PartnerListControl()
            {
            InitializeComponent();

            // NaN width and height let WPF size the control automatically, and the Stretch
            // alignments below make it fill its parent.
            Width = double.NaN;
            Height = double.NaN;

            VerticalAlignment = VerticalAlignment.Stretch;
            HorizontalAlignment = HorizontalAlignment.Stretch;

            IsVisibleChanged += PartnerListControl_IsVisibleChanged;
            partnerSearchControl.SearchRequested += partnerSearchControl_SearchRequested;
            }

        void partnerSearchControl_SearchRequested(object sender, string searchFrase)
            {
            UpdateList(filter: searchFrase);
            }

        private void PartnerListControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
            {
            // The handler also fires when the control is hidden, so only the change to visible
            // resets the search and reloads the list.
            if (IsVisible)
                {
                partnerSearchControl.ClearSearch();
                UpdateList();
                }
            }

        private void btAdd_Click(object sender, RoutedEventArgs e)
            {
            // A new partner starts marked as created by an admin; its PartnerId is passed to
            // UpdateList only if the dialog returns true.
            OpenDialog(new ULpartner { AutoCreated = enumPartnerCreationType.ByAdmin });
            }

        private void btEdit_Click(object sender, RoutedEventArgs e)
            {
            ULpartner partner = (ULpartner)partnerListView.SelectedItem;
            if (partner != null)
                OpenDialog(partner);
            }

        private void OpenDialog(ULpartner partner)
            {
            if (partner == null)
                return;

            PartnerDialog dialog = new PartnerDialog(partner, CommonTools_v1.VisualUtilities.FindParent<Window>(this));
            bool? result = dialog.ShowDialog();
            // Only an OK result (true) refreshes the list and raises the restart event. A false or
            // null result leaves everything as it was.
            if (result == true && result.HasValue)
                {
                UpdateList(partner.PartnerId);
                RaiseServerRestart();
                }
            }

        /// <summary>
        /// Raised from this control so that handlers for ServerRestartEvent along the event's route
        /// can react to the saved change.
        /// </summary>
        public void RaiseServerRestart()
            {
            RoutedEventArgs serverReloadEvent = new RoutedEventArgs(ServerRestartRoutedEvent.ServerRestartEvent);
            RaiseEvent(serverReloadEvent);
            }

        private void btRemove_Click(object sender, RoutedEventArgs e)
            {
            ULpartner partner = (ULpartner)partnerListView.SelectedItem;
            if (partner == null) return;

            // The checks run in a fixed order: a general confirmation, then a second one if
            // agreements span several organizations, then the routing check. A partner with
            // routings is refused only after the user has confirmed.
            if (!DialogHandler.Question(Properties.Resources.partnerListControl_RemovePartner, Properties.Resources.partnerListControl_RemovePartnerAreYouNuts))
                return;

            string organizations;
            if (HasAgreementsWithMoreThanOneOrg(partner, out organizations))
                {
                if (!DialogHandler.Question(Properties.Resources.partnerListControl_RemovePartner, string.Format(Properties.Resources.partnerListControl_RemovePartnerPAWithMoreThanOneOrg, organizations)))
                    return;
                }

            if (ULDataSources.WebService.hasRoutingPartner(partner.PartnerId))
                {
                DialogHandler.Error(Properties.Resources.partnerListControl_PartnerHasRoutings);
                return;
                }

            ULDataSources.WebService.removePartner(partner.PartnerId);
            UpdateList();
            RaiseServerRestart();
            }

        /// <summary>
        /// Collects distinct OrgIds in first-seen order and joins their names with ", ", taking the
        /// name from the first agreement for each id. For example, agreements with OrgIds 5, 5 and
        /// 7 named "A", "A" and "B" give "A, B" and return true. No agreements give "" and false.
        /// </summary>
        private static bool HasAgreementsWithMoreThanOneOrg(ULpartner partner, out string organizations)
            {
            List<int> orgIds = new List<int>();
            StringBuilder stringBuilder = new StringBuilder();
            foreach (ULPartnerAgreement par in partner.PartnerAgreements)
                {
                if(!orgIds.Contains(par.OrgId))
                    {
                    if (orgIds.Count > 0)
                        stringBuilder.Append(", ");
                    orgIds.Add(par.OrgId);
                    stringBuilder.Append(par.OrgName);
                    }
                }
            organizations = stringBuilder.ToString();
            return orgIds.Count > 1;
            }

        /// <summary>
        /// Matching is a case-insensitive substring match, done by lower-casing both sides, on Name
        /// or EmailAddress. The filter "Med" becomes "med" and keeps a partner named "Medic AS". A
        /// null or empty filter keeps every partner.
        /// </summary>
        private void UpdateList(int partnerToSelect = 0, string filter = null)
            {
            if (ULDataSources.WebService != null)
                _partners = ULDataSources.WebService.getPartners();

            if (!string.IsNullOrEmpty(filter))
                {
                filter = filter.ToLower();

                    // The loop runs backwards so that RemoveAt does not shift the items still to
                    // be checked.
                    for (int i = _partners.Count - 1; i >= 0; i--)
                    {

                        if (!_partners[i].Name.ToLower().Contains(filter) &&
                            !_partners[i].EmailAddress.ToLower().Contains(filter))

                            _partners.RemoveAt(i);
                        
                    }
                }

            partnerListView.ItemsSource = _partners;

            ListViewHelper.SelectUniqueId(partnerListView, partnerToSelect);
            }
        }
    }
