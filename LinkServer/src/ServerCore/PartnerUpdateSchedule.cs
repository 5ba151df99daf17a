/*
 * Refreshes partners marked for automatic update with data from the NHN address registry and
 * stores those that changed. Run builds a business layer and debug log wrapper and calls
 * RunProcess. RunProcess reads the registry URL and login from the backend and builds one
 * connection service. For each auto-updating partner it snapshots the record, lets
 * PartnerAgreementService.GetPartnerUpdates fill in registry data, and compares the result with
 * the snapshot through getPartnerDiffList. A partner is saved, with LastUpdated set, only when at
 * least one compared field differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkServer.ServerCore;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer;
using System.Transactions;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore {
    public class PartnerUpdateSchedule : SchedulableBase {
        
        public PartnerUpdateSchedule(int scheduleId, string connectionString) :
            base(scheduleId, connectionString) {
        }

        public override bool RequireMasterThread {
            get {
                return true;
            }
        }

        public override int QueryNumberOfThreadsRequired(bool isMasterMachine, int availableThreads, int maxThreads) {
            return 1; 
        }

        public override void InformNumberOfThreadsToGive(int numberOfThreadsGiven) {
        }

        public override object GetSchedulableStartParameter() {
            return null;
            
        }

        public override void RunWithStartParameter(bool isMasterMachine, object startParameter) {
            Run();
        }

        public override void Dispose() {
        }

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
            log.Log.Info("Started process: Partner Update");
            // Loading partners and setting up the registry connection happen outside the try
            // below, so failures here reach Run, which flags the run and rethrows.
            var partners = backend.getPartners();

            log.Log.Info("Setup NHN-AR connection");
            string herUrl, username, passwd;
            backend.GetHerRegistryLogin(out username, out passwd);
            herUrl = backend.GetHerRegistryUrl();
            // The connection parameters carry the backend along with the URL and credentials, and
            // the single connection service built from them is reused for every partner in the
            // loop.
            AddressRegistryConnectionParameters cp = new AddressRegistryConnectionParameters(backend) {
                Uri = herUrl,
                UserName = username,
                Password = passwd
            };



            var NHNConnectionService = new Galbemex.Common.NHNAdrReg.NHNConnectionService() {
                ConnectionParameters = cp
            };

            log.Log.Info("Use NHN url: " + herUrl);

            try
            {
                foreach (var p in partners)
                {                    
                    if(p.AutoUpdate == true && true == p.AutoUpdate) {
                        // The copy is taken before GetPartnerUpdates because the diff below relies
                        // on that call changing p itself; the untouched clone is the baseline
                        // getPartnerDiffList compares against.
                        var _clonedPartner = Cloner.Clone<ULpartner>(p);
                        
                        log.Log.Info("Downloading data for partner: " + p.Name + " id: " + p.PartnerId);

                        // A false result means no data came back for this partner; it is logged,
                        // nothing is saved, and the loop moves on.
                        if (PartnerAgreementService.GetPartnerUpdates(p, NHNConnectionService))
                        {
                            log.Log.Info("Data received for partner id: " + p.PartnerId);
                            var _changesList = getPartnerDiffList(p, _clonedPartner);

                            if (_changesList.Any())
                            {
                                log.Log.Info("Changes detected:" + string.Join(",", _changesList.ToArray()));
                                log.Log.Info("Saving changes for partner id: " + p.PartnerId);

                                // LastUpdated is set only when a compared field changed, so a
                                // refresh that returns identical data leaves it as it was.
                                p.LastUpdated = DateTime.Now;
                                // Each partner is committed in its own transaction scope, so
                                // partners saved earlier stay saved if a later one fails.
                                using (TransactionScope tx = backend.TX())
                                {
                                    backend.storePartner(p);
                                    tx.Complete();
                                    log.Log.Info("Changes saved for partner: " + p.Name + " id: " + p.PartnerId);
                                }

                            }
                            else
                            {
                                log.Log.Info("No changes detected for: " + p.Name);
                            }
                        }
                        else
                        {
                            log.Log.Info("Can't get partner data for: " + p.Name );
                        }
                    }
                    else
                    {
                        log.Log.Info("Partner skipped: " + p.Name);
                    }
                }
            }
            catch (System.TimeoutException ex1)
            {
                // A timeout or any other exception ends the loop for all remaining partners; the
                // timeout is logged without its exception details, and neither is rethrown, so Run
                // returns normally with RunDidNotFinish set.
                RunDidNotFinish = true;
                log.Log.Error("Request timeouted.");
            }
            catch (Exception e)
            {
                RunDidNotFinish = true;
                log.Log.Error("Caught exception updating partner.", e);
            }
        }

        /// <summary>
        /// Returns list of changed properties between two sets of the same partner;
        /// </summary>
        private List<string> getPartnerDiffList(ULpartner nhnPartner, ULpartner _clonedPartner)
        {
            // Fields are checked in a fixed order and each difference adds one label; a registry
            // update that changed only the name and zip code yields Name then Zip, logged as
            // Name,Zip. Fields outside these nine are never compared, so a change limited to them
            // does not cause a save.
            List<string> _changeList = new List<string>();

            if (nhnPartner.Certificate != _clonedPartner.Certificate) { _changeList.Add("Certificate"); }
            if (nhnPartner.CertificateSigning != _clonedPartner.CertificateSigning) { _changeList.Add("Certificate for signatures"); }
            if (nhnPartner.Name != _clonedPartner.Name) { _changeList.Add("Name"); }
            if (nhnPartner.EmailAddress != _clonedPartner.EmailAddress) { _changeList.Add("Email"); }
            if (nhnPartner.ExtCounty != _clonedPartner.ExtCounty) { _changeList.Add("County"); }
            if (nhnPartner.ExtPhone != _clonedPartner.ExtPhone) { _changeList.Add("Phone"); }
            if (nhnPartner.ExtFax != _clonedPartner.ExtFax) { _changeList.Add("Fax"); }
            if (nhnPartner.ExtAddress != _clonedPartner.ExtAddress) { _changeList.Add("Address"); }
            if (nhnPartner.ExtZip != _clonedPartner.ExtZip) { _changeList.Add("Zip"); }
            
            return _changeList;
        }
    }
}
