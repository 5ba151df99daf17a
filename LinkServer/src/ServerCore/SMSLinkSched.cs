using System;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Samhandling.Link.LinkServer.ComHandlers;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore
{
    public class SMSLinkSched : SchedulableBase
    {
        public SMSLinkSched(int scheduleId, string connectionString)
            : base(scheduleId, connectionString)
        { }

        public override bool RequireMasterThread
        {
            get
            {
                return true;
            }
        }

        public override void Run()
        {
            // Cleared at the start of each run so an earlier failure does not carry over;
            // RunProcess sets it back to true if any handler throws.
            RunDidNotFinish = false;

            using (IBusinessLayer Backend = new BusinessLayer(ConnectionString))
            {
                RunProcess(Backend);
            }
        }

        /// <summary>
        /// Asks for exactly one thread, whatever the machine role and thread counts passed in.
        /// </summary>
        public override int QueryNumberOfThreadsRequired(bool isMasterMachine, int availableThreads, int maxThreads)
        {
            return 1;
        }

        public override void InformNumberOfThreadsToGive(int numberOfThreadsGiven)
        {
        }

        public override object GetSchedulableStartParameter()
        {
            return null;
        }

        /// <summary>
        /// Both arguments are ignored, so this does the same work as a plain Run.
        /// </summary>
        public override void RunWithStartParameter(bool isMasterMachine, object startParameter)
        {
            Run();
        }

        public override void Dispose()
        {
        }

        #region Helper methods

        /// <summary>
        /// Each handler gets its own try block, so an exception stops only the remaining receipts
        /// of that handler, and the loop moves on to the next handler.
        /// </summary>
        public void RunProcess(IBusinessLayer Backend)
        {
            foreach (SMSLinkHandler handler in SMSLinkHandler.Handlers)
            {
                try
                {
                    var receipts = handler.GetNewReceipts();
                    foreach (var r in receipts)
                    {
                        logWrapper.Log.Info(String.Format("Got receipt for sms id ({0}), receipt status ({1}).",r.SMSOutgoingId, r.Status), null);
                        // We now need to put the receipt into the database.
                        using (var t = Backend.TX())
                        {
                            // A receipt without a status time is stored with the local time at
                            // which it is processed.
                            Backend.updateSMSLinkMessageStatus(r.SMSOutgoingId, r.Status,
                                                               r.StatusTime.HasValue ? r.StatusTime.Value : DateTime.Now);
                            t.Complete();
                        }
                        // The receipt is accepted only after the status update and Complete have
                        // returned without throwing, so a failed write leaves the receipt
                        // unaccepted at the handler.
                        handler.AcceptReceipt(r.SMSOutgoingId);
                    }
                }
                catch (Exception ex)
                {
                    RunDidNotFinish = true;
                    logWrapper.Log.Error("Caught exception while trying to get and update sms receipts.", ex);
                }
            }
        }

        #endregion

    }
}
