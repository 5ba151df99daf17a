/*
 * Applies scheduled certificate replacements whose due time has passed to the matching
 * organisation or partner record. Run opens a business layer over the connection string and passes
 * it, with a debug log wrapper, to RunProcess. RunProcess fetches every replacement, stops early
 * when none is due, and walks the rest in ScheduledChange order. For each due change it looks up
 * the target by OrgType, swaps the certificate fields through ReplaceCertificatesOrg or
 * ReplaceCertificatesPartner, and stamps and stores the change in one transaction; a change whose
 * target cannot be found is deleted. RunDidNotFinish tells the scheduler when a run failed.
 */
using System;
using System.Linq;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkServer.ServerCore;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using System.Transactions;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore {
    public class CertificateSwitchSched : SchedulableBase {

        public CertificateSwitchSched(int scheduleId, string connectionString) :
            base(scheduleId, connectionString) {
        }

        public override bool RequireMasterThread {
            get {
                return true;
            }
        }

        /// <summary>
        /// Always asks for exactly one thread whatever the machine role or pool size, so
        /// InformNumberOfThreadsToGive has nothing to adjust.
        /// </summary>
        public override int QueryNumberOfThreadsRequired(bool isMasterMachine, int availableThreads, int maxThreads) {
            return 1;
        }

        public override void InformNumberOfThreadsToGive(int numberOfThreadsGiven) {
        }

        public override object GetSchedulableStartParameter() {
            return null;
        }

        /// <summary>
        /// RunDidNotFinish is cleared first so an earlier failure does not carry over; an exception
        /// from building the backend or escaping RunProcess sets it again and is rethrown, while
        /// the using block still disposes the backend.
        /// </summary>
        public override void Run() {
            RunDidNotFinish = false;
            try {
                using (IBusinessLayer backend = new Galbemex.Samhandling.Link.LinkBusiness.Webservice.BusinessLayer(ConnectionString)) {
                    logWrapper = LogOutputStringBuilder.GetInstanceWrapper(LogLevel.DEBUG);
                    RunProcess(backend, logWrapper);
                }
            }
            catch (Exception e) {
                RunDidNotFinish = true;
                throw;
            }
        }

        public void RunProcess(IBusinessLayer backend, LogOutputStringBuilder.Wrapper log) {
            try {
                log.Log.Info(string.Format("Started process: CertificateSwitch"));


                var allReplacements = backend.getScheduledCertificateReplacements();
                // A change counts as pending only when it has a ScheduledChange, no
                // PerformedChange and a due time at or before now; if none qualifies, including
                // for an empty list, since All on an empty sequence is true, the run ends here
                // without touching anything.
                if (allReplacements.All(ch => ch.ScheduledChange == null || ch.PerformedChange != null || ch.ScheduledChange > DateTime.Now)) {
                    log.Log.Info("No pending certificate changes detected.");
                    return;
                }
                // Sorting on the nullable ScheduledChange puts undated entries first, so inactive
                // ones are logged before due ones are applied in due-time order.
                foreach (var change in allReplacements.OrderBy(ch => ch.ScheduledChange)) {
                    if (change.ScheduledChange == null) {
                        log.Log.Info("Skip incative certificate changes (id=" + change.Id + ") for OrgId=" + change.OrgId + " OrgType=" + (change.OrgType ?? "null"));
                        continue;
                    }

                    // Changes already performed or not yet due are skipped without logging and
                    // remain for a later run.
                    if (change.PerformedChange != null || change.ScheduledChange > DateTime.Now)
                        continue;

                    log.Log.Info("Active certificate changes (id=" + change.Id + ") detected for OrgId=" + change.OrgId + " OrgType=" + (change.OrgType ?? "null"));

                    ULorg org = null;
                    ULpartner partner = null;

                    // Only the exact strings Org and Partner trigger a lookup; a null or other
                    // OrgType, or a FirstOrDefault that finds no matching id, leaves both targets
                    // null and so ends in the delete branch below.
                    if (change.OrgType == null)
                    {
                        log.Log.Info("OrgType: null - skip");
                    }
                    else if (change.OrgType.Equals("Org"))
                    {
                        org = backend.getOrgs().FirstOrDefault(o => o.OrgId == change.OrgId);
                    }
                    else if (change.OrgType.Equals("Partner"))
                    {
                        partner = backend.getPartners().FirstOrDefault(o => o.PartnerId == change.OrgId);
                    }
                    else
                    {
                        log.Log.Info("Organization/action type is not Org or Partner: " + (change.OrgType ?? "null") + " skip it.");
                    }

                    if (org != null) {
                        // Updating the org and stamping PerformedChange share one transaction
                        // scope, so both are stored under the same transaction; if anything throws
                        // before Complete, disposing the scope aborts it.
                        using (TransactionScope tx = backend.TX()) {

                            log.Log.Info("Start applying certificate changes (id=" + change.Id + ") for OrgId=" + change.OrgId);
                            ReplaceCertificatesOrg(backend, log, change, org);
                            change.PerformedChange = DateTime.Now;
                            backend.storeChange(change);
                            tx.Complete();
                            log.Log.Info("Certificate Change (id=" + change.Id + ") for OrgId=" + change.OrgId + " applied and deactivated.");
                        }
                    }
                    else if (partner != null) {
                        // Same transactional sequence as the org branch, applied to the partner
                        // record.
                        using (TransactionScope tx = backend.TX()) {

                            log.Log.Info("Start applying certificate changes (id=" + change.Id + ") for PartnerId=" + change.OrgId);
                            ReplaceCertificatesPartner(backend, log, change, partner);
                            change.PerformedChange = DateTime.Now;
                            backend.storeChange(change);
                            tx.Complete();
                            log.Log.Info("Certificate Change (id=" + change.Id + ") for PertnerId=" + change.OrgId + " applied and deactivated.");
                        }
                    } else {
                        // Reached for an unknown or null OrgType and for an id with no matching
                        // org or partner; the change record is deleted here, outside any
                        // transaction scope, instead of being kept for retry.
                        log.Log.Warn("Remove change for non existing org. OrgId=" + change.OrgId + ", OrgType=" + (change.OrgType ?? "null"));
                        backend.deleteChange(change);
                    }


                }
                
            }
            catch (Exception e)
            {
                // An exception from any change ends the whole loop, so later due changes wait for
                // the next run; it is logged and flagged here but not rethrown, so the catch in
                // Run does not see it.
                RunDidNotFinish = true;
                log.Log.Error("Caught exception while trying to update certificates.", e);
            }
            finally
            {
                log.Log.Info("CertificateSwitch stopped.");
            }
        }

        /// <summary>
        /// Replaces only the partner fields whose To value is set, first copying the current value
        /// into the matching From field so the change record keeps what was replaced; only the two
        /// certificate fields are handled, and storePartner runs inside the caller's transaction
        /// scope.
        /// </summary>
        private void ReplaceCertificatesPartner(IBusinessLayer backend, LogOutputStringBuilder.Wrapper log, ULCertificateChangeSetting change, ULpartner partner) {
            if (change.CertificateTo != null) {
                log.Log.Info("Replace Certificate for PartnerId=" + change.OrgId);
                change.CertificateFrom = partner.Certificate;
                partner.Certificate = change.CertificateTo;
            }
            if (change.CertificateSigningTo != null) {
                log.Log.Info("Replace SigningCertificate for PartnerId=" + change.OrgId);
                change.CertificateSigningFrom = partner.CertificateSigning;
                partner.CertificateSigning = change.CertificateSigningTo;
            }
            backend.storePartner(partner);
        }

        /// <summary>
        /// Same pattern as the partner variant over four fields: a change with only PrivateKeyTo
        /// set swaps just the private key, saving the old key in PrivateKeyFrom, and leaves both
        /// certificates and the signing key untouched.
        /// </summary>
        private static void ReplaceCertificatesOrg(IBusinessLayer backend, LogOutputStringBuilder.Wrapper log, ULCertificateChangeSetting change, ULorg org) {
            if (change.CertificateTo != null) {
                log.Log.Info("Replace Certificate for OrgId=" + change.OrgId);
                change.CertificateFrom = org.Certificate;
                org.Certificate = change.CertificateTo;
            }

            if (change.PrivateKeyTo != null) {
                log.Log.Info("Replace PrivateKey for OrgId=" + change.OrgId);
                change.PrivateKeyFrom = org.PrivateKey;
                org.PrivateKey = change.PrivateKeyTo;
            }

            if (change.CertificateSigningTo != null) {
                log.Log.Info("Replace SigningCertificate for OrgId=" + change.OrgId);
                change.CertificateSigningFrom = org.CertificateSigning;
                org.CertificateSigning = change.CertificateSigningTo;
            }

            if (change.PrivateKeySigningTo != null) {
                log.Log.Info("Replace PrivateKeySigning for OrgId=" + change.OrgId);
                change.PrivateKeySigningFrom = org.PrivateKeySigning;
                org.PrivateKeySigning = change.PrivateKeySigningTo;
            }
            backend.storeOrg(org);
        }

        /// <summary>
        /// The start parameter is ignored, which matches GetSchedulableStartParameter returning
        /// null, and the job runs exactly as Run does.
        /// </summary>
        public override void RunWithStartParameter(bool isMasterMachine, object startParameter) {
            Run();
        }

        public override void Dispose() {
        }
    }
}
