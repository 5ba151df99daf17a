/*
 * Lists the agreements of the ULpartner set as DataContext and lets the user add, edit and remove
 * them. The list view is bound to the partner's own PartnerAgreements collection, so Add and
 * Remove change that partner's agreements in memory. Adding opens PartnerAgreementDialog with no
 * agreement and appends its CurrentAgreement only on OK. Editing opens the dialog on the selected
 * agreement.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using System.Windows.Input;


namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for PartnerAgreementListControl.xaml
    /// </summary>
    public partial class PartnerAgreementListControl
    {
        /// <summary>
        /// Same instance as the partner's PartnerAgreements, or null when the DataContext is not a
        /// ULpartner.
        /// </summary>
        private ObservableCollection<ULPartnerAgreement> _partnerAgreementCollection;

        public PartnerAgreementListControl()
        {
            InitializeComponent();
            Width = double.NaN;
            Height = double.NaN;
            DataContextChanged += PartnerAgreementControl_DataContextChanged;
        }

        private void PartnerAgreementControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Cleared first so a non-partner DataContext leaves no stale collection; the list view
            // keeps its previous DataContext in that case.
            _partnerAgreementCollection = null;

            var partner = e.NewValue as ULpartner;
            if (partner == null)
            {
                return;
            }

            _partnerAgreementCollection = partner.PartnerAgreements;

            CPAListView.DataContext = _partnerAgreementCollection;
        }

        private void Add_Click(object sender, RoutedEventArgs e)
        {
            var organizations = GetOrganizations();

            // A null result means there is no web service, and the dialog opens without the
            // organization check; only an empty list blocks it.
            if(organizations != null && organizations.Count == 0)
            {
                DialogHandler.Error(Properties.Resources.PartnerAgreementDialog_ErrorNoOrgs);
                return;
            }

            var pAgreementDialog = new PartnerAgreementDialog(GetParentWindow(), DataContext as ULpartner, null);
            if (pAgreementDialog.ShowDialog() == true)
            {
                var newAgreement = pAgreementDialog.partnerAgreementControl.CurrentAgreement;
                if (newAgreement != null)
                {
                    // Reached only when the dialog returned true, so the agreement has passed the
                    // dialog's checks.
                    _partnerAgreementCollection.Add(newAgreement);
                    CPAListView.SelectedItem = newAgreement;
                }
            }
        }

        private static ObservableCollection<ULorg> GetOrganizations()
        {
            if (ULDataSources.WebService == null)
                return null;

            // The previous override cursor is restored in finally, even when getOrgs throws.
            var fullOldCursor = Mouse.OverrideCursor;
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                return ULDataSources.WebService.getOrgs();
            }
            finally
            {
                Mouse.OverrideCursor = fullOldCursor;
            }
        }

        private void Edit_Click(object sender, RoutedEventArgs e)
        {
            var currentAgreement = CPAListView.SelectedItem as ULPartnerAgreement;
            if (currentAgreement != null)
            {
                var pAgreementDialog = new PartnerAgreementDialog(GetParentWindow(), DataContext as ULpartner, currentAgreement);
                // The dialog result is not inspected and nothing is added to the collection here.
                pAgreementDialog.ShowDialog();
            }
        }

        private void Remove_Click(object sender, RoutedEventArgs e)
        {
            var currentAgreement = CPAListView.SelectedItem as ULPartnerAgreement;
            if (currentAgreement == null)
            {
                return;
            }

            // Removes from the in-memory collection only; no web service call is made here.
            _partnerAgreementCollection.Remove(currentAgreement);
        }

    }
}
