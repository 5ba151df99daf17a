/*
 * Fills an organization's or partner's Scheduled* properties from the one certificate change still
 * pending for it. PendingChange narrows the changes to the owner's type and id, drops performed
 * ones and keeps the highest Id. Each Load method then copies that change's target certificates,
 * keys and dates, or clears them when none is found.
 */
using System.Collections.Generic;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Puts the stored certificate change that is still to be performed for an organization or a
    /// partner into its Scheduled* properties, as the dialogs show and store them again.
    /// </summary>
    public static class ScheduledCertificatesExtension
    {
        public static void LoadScheduledCertificates(this ULorg org, IEnumerable<ULCertificateChangeSetting> changes)
        {
            var change = PendingChange(changes, ULCertificateChangeSetting.OrgTypeOrg, org.OrgId);
            // With no pending change every field is reset, and the Id becomes 0, so values from an
            // earlier load do not stay behind.
            org.ScheduledChangeId = change == null ? 0 : change.Id;
            org.ScheduledCertificate = change == null ? null : change.CertificateTo;
            org.ScheduledPrivateKey = change == null ? null : change.PrivateKeyTo;
            org.ScheduledCertificateSigning = change == null ? null : change.CertificateSigningTo;
            org.ScheduledPrivateKeySigning = change == null ? null : change.PrivateKeySigningTo;
            org.ScheduledChangeDate = change == null ? null : change.ScheduledChange;
            // This always ends up null, since PendingChange only returns changes whose
            // PerformedChange is null.
            org.PerformedChangeDate = change == null ? null : change.PerformedChange;
        }

        public static void LoadScheduledCertificates(this ULpartner partner, IEnumerable<ULCertificateChangeSetting> changes)
        {
            // OrgTypePartner keeps partner changes apart from organization changes, so an
            // organization and a partner with the same number do not share a change.
            var change = PendingChange(changes, ULCertificateChangeSetting.OrgTypePartner, partner.PartnerId);
            partner.ScheduledChangeId = change == null ? 0 : change.Id;
            partner.ScheduledCertificate = change == null ? null : change.CertificateTo;
            partner.ScheduledPrivateKey = change == null ? null : change.PrivateKeyTo;
            partner.ScheduledCertificateSigning = change == null ? null : change.CertificateSigningTo;
            partner.ScheduledPrivateKeySigning = change == null ? null : change.PrivateKeySigningTo;
            partner.ScheduledChangeDate = change == null ? null : change.ScheduledChange;
            partner.PerformedChangeDate = change == null ? null : change.PerformedChange;
        }

        /// <summary>
        /// The owner's change that has not been performed yet; null when there is none.
        /// </summary>
        public static ULCertificateChangeSetting PendingChange(IEnumerable<ULCertificateChangeSetting> changes, string orgType, int orgId)
        {
            // When several unperformed changes exist for the owner, the highest Id wins: Ids 3 and
            // 7 give 7. Empty input or no match gives null.
            return changes.Where(c => c.OrgType == orgType && c.OrgId == orgId && c.PerformedChange == null)
                .OrderByDescending(c => c.Id).FirstOrDefault();
        }
    }
}
