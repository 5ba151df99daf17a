/*
 * Runs the backend cleanup process as a scheduled job that needs the master thread and asks for
 * one thread.
 */
using System;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkServer.ServerCore;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore {
    public class CleanupSched : SchedulableBase {

        public CleanupSched(int scheduleId, string connectionString) :
            base(scheduleId, connectionString) {
        }

        public override bool RequireMasterThread {
            get {
                return true;
            }
        }

        /// <summary>
        /// No log wrapper is created here; RunDidNotFinish is reset first and set again only when
        /// building the backend or RunProcess throws, after which the exception is rethrown.
        /// </summary>
        public override void Run() {
            RunDidNotFinish = false;            
            try {
                using (IBusinessLayer backend = new Galbemex.Samhandling.Link.LinkBusiness.Webservice.BusinessLayer(ConnectionString)) {
                    RunProcess(backend);
                }
            }
            catch (Exception e) {
                RunDidNotFinish = true;
                throw;
            }
           
        }

        public void RunProcess(IBusinessLayer Backend) {
            // The cast requires the business layer passed in to also implement IBusinessServer; if
            // it does not, the InvalidCastException reaches Run, which flags the run and rethrows.
            var backend = (IBusinessServer)Backend;
            backend.RunCleanupProcess();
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
    }
}
