/*
 * Edits or creates one agreement of a partner in a modal dialog. The constructor places a
 * PartnerAgreementControl at the top of the panel. On Loaded, the agreement behind each of its
 * ebXML, SymCrypt and plain sub-controls gets the partner's id and name and is marked as manually
 * created. OK runs the window validator, then the one-non-ebXML-per-organization check and the
 * unique-CpaId check, clears the default outgoing flag on the partner's other agreements for the
 * same OrgId, and closes with DialogResult true. Callers then read
 * partnerAgreementControl.CurrentAgreement.
 */
using System.Collections.Generic;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for PartnerAgreementDialog.xaml
    /// </summary>
    public partial class PartnerAgreementDialog
    {
        /// <summary>
        /// Partner whose agreement list is checked on OK and whose id and name are copied into the
        /// agreements; it is dereferenced without a null check.
        /// </summary>
        private readonly ULpartner _currentPartner;
        // ReSharper disable once InconsistentNaming
        public PartnerAgreementControl partnerAgreementControl;

        /// <summary>
        /// agreementToEdit goes straight to PartnerAgreementControl; the list control passes null
        /// when adding and the selected agreement when editing.
        /// </summary>
        public PartnerAgreementDialog(System.Windows.Window owner, ULpartner partner, ULPartnerAgreement agreementToEdit)
        {
            Owner = owner;
            _currentPartner = partner;
            InitializeComponent();
            partnerAgreementControl = new PartnerAgreementControl(agreementToEdit);
            // Index 0 puts the agreement control before the children already declared in the
            // panel.
            theStackPanel.Children.Insert(0, partnerAgreementControl);
            Loaded += PartnerAgreementDialog_Loaded;
        }

        private void PartnerAgreementDialog_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Each as cast yields null for a DataContext of another type, which SetPartnerInfo
            // skips, so each sub-control's agreement is stamped on its own.
            SetPartnerInfo(partnerAgreementControl.EbxmlControl.DataContext as ULPartnerAgreement);
            SetPartnerInfo(partnerAgreementControl.SymCryptControl.DataContext as ULPartnerAgreement);
            SetPartnerInfo(partnerAgreementControl.PlainControl.DataContext as ULPartnerAgreement);
        }

        private void SetPartnerInfo(ULPartnerAgreement agreement)
        {
            if (agreement == null)
            {
                return;
            }
            agreement.PartnerId = _currentPartner.PartnerId;
            agreement.PartnerName = _currentPartner.Name;
            agreement.CreatedBy = enumPartnerCreationType.Manual;
        }

        private void btOK_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!WindowValidator.Validate(this))
                return;

            var pa = partnerAgreementControl.CurrentAgreement;

            // The checks stop at the first failure, so the default outgoing flags below change
            // only when the agreement passes all of them.
            if (!ValidateOnlyOneAgreementNotEbxml(pa, _currentPartner.PartnerAgreements))
            {
                DialogHandler.Error(Properties.Resources.partnerAgreementDialog_OnlyOneNotEbxml);
                return;
            }

            // The as cast gives null for a non-ebXML agreement, which ValidateUniqueCpaid accepts
            // at once.
            if (!ValidateUniqueCpaid(pa as ULPartnerAgreementEbxml, _currentPartner.PartnerAgreements))
            {
                DialogHandler.Error(Properties.Resources.partnerAgreementDialog_CpaidNotUnique);
                return;
            }

            if(pa.IsDefaultOutgoing)
            {
                // Excludes the agreement being saved by reference, so it stays the only
                // default outgoing agreement for its OrgId.
                var agreements = _currentPartner.PartnerAgreements.Where(a => a.OrgId == pa.OrgId && a.IsDefaultOutgoing && a != pa).ToList();
                // Example: if agreements A and B for OrgId 4 are both default outgoing and B is
                // saved as default, A is cleared and B keeps its flag.
                foreach (var partnerAgreement in agreements)
                {
                    partnerAgreement.IsDefaultOutgoing = false;
                }
            }

            // Setting DialogResult closes the modal dialog and makes ShowDialog return true.
            DialogResult = true;
        }


        /// <summary>
        /// Rejects an ebXML agreement whose CpaId matches one in the web service's full agreement
        /// list or in the partner's list. The server copy is excluded by PartnerAgreementId and the
        /// local copy by reference, so an edited agreement does not collide with itself. Example:
        /// editing id 7 with its CpaId unchanged removes id 7 from the server list and finds no
        /// match.
        /// </summary>
        private static bool ValidateUniqueCpaid(ULPartnerAgreementEbxml currentAgreement, IEnumerable<ULPartnerAgreement> currentPartner_PartnerAgreements)
        {
            // No agreements should have same name (CpaId)
            if (currentAgreement == null) return true;

            // Without a web service only the partner's own list is checked.
            var allEbxmlAgreements = GetEbxmlAgreements(ULDataSources.WebService == null
                ? Enumerable.Empty<ULPartnerAgreement>()
                : ULDataSources.WebService.getPartnerAgreements());

            RemoveAgreementById(allEbxmlAgreements, currentAgreement.PartnerAgreementId);
            if (CpaidExists(allEbxmlAgreements, currentAgreement)) return false;

            var regionalEbxmlAgreements = GetEbxmlAgreements(currentPartner_PartnerAgreements);
            // Removed by reference here, since the partner's list may hold the very object being
            // edited.
            RemoveAgreementByObj(regionalEbxmlAgreements, currentAgreement);
            if (CpaidExists(regionalEbxmlAgreements, currentAgreement)) return false;

            return true;
        }


        /// <summary>
        /// Removes only the first match; the break matters because continuing a foreach over a List
        /// after Remove throws InvalidOperationException.
        /// </summary>
        private static void RemoveAgreementByObj(ICollection<ULPartnerAgreementEbxml> ebxmlAgreements, ULPartnerAgreementEbxml currentAgreement)
        {
            foreach (var ebxmlAgreement in ebxmlAgreements)
            {
                if (ebxmlAgreement == currentAgreement)
                {
                    ebxmlAgreements.Remove(ebxmlAgreement);
                    break;
                }
            }
        }

        private static void RemoveAgreementById(ICollection<ULPartnerAgreementEbxml> ebxmlAgreements, int currentPartnerAgreementId)
        {
            foreach (var ebxmlAgreement in ebxmlAgreements)
            {
                if (ebxmlAgreement.PartnerAgreementId == currentPartnerAgreementId)
                {
                    ebxmlAgreements.Remove(ebxmlAgreement);
                    break;
                }
            }
            
        }
        /// <summary>
        /// Returns true at the first agreement with an equal CpaId; an empty list gives false.
        /// </summary>
        private static bool CpaidExists(IEnumerable<ULPartnerAgreementEbxml> ebxmlAgreements, ULPartnerAgreementEbxml currentAgreement)
        {
            foreach (var ebxmlAgreement in ebxmlAgreements)
            {
                if (ebxmlAgreement.CpaId == currentAgreement.CpaId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Filters by AgreementType and casts with as, returning a new list that callers can remove
        /// from without changing the source collection.
        /// </summary>
        private static List<ULPartnerAgreementEbxml> GetEbxmlAgreements(IEnumerable<ULPartnerAgreement> allAgreements)
        {
            var ebxmlAgreements = new List<ULPartnerAgreementEbxml>();
            foreach (var agreement in allAgreements)
            {
                if (agreement.AgreementType == enumAgreementType.ebXML)
                {
                    ebxmlAgreements.Add(agreement as ULPartnerAgreementEbxml);
                }
            }
            return ebxmlAgreements;
        }

        /// <summary>
        /// Returns false when another non-ebXML agreement of the partner, other than this object,
        /// has the same OrgId. Example: with a SymCrypt agreement for OrgId 3, a new plain
        /// agreement for OrgId 3 fails and one for OrgId 5 passes.
        /// </summary>
        private static bool ValidateOnlyOneAgreementNotEbxml(ULPartnerAgreement currentAgreement, IEnumerable<ULPartnerAgreement> currentPartner_PartnerAgreements)
        {
            // Only one non-ebxml agreement per organization should be allowed per partner
            if (currentAgreement.AgreementType == enumAgreementType.ebXML)
            {
                return true;
            }

            // Used only as a set of OrgIds; every value stored is null.
            var organizations = new Dictionary<int, string>();
            foreach (var partnerAgreement in currentPartner_PartnerAgreements)
            {
                if ((partnerAgreement.AgreementType != enumAgreementType.ebXML)
                    && partnerAgreement != currentAgreement)
                {
                    if (!organizations.ContainsKey(partnerAgreement.OrgId))
                    {
                        organizations.Add(partnerAgreement.OrgId, null);
                    }
                }
            }

            if (!organizations.ContainsKey(currentAgreement.OrgId))
            {
                return true;
            }

            return false;
        }
    }
}
