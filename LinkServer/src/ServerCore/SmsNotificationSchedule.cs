#region Using Directives
using System;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Notification.Notifiers;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSLink;
#endregion Using Directives

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore
{
    #region Class SmsNotificationSchedule
    /// <summary>
    /// Scheduled job that texts each notifier's pending message to its SMS recipients and then
    /// marks the notified entities as handled.
    /// </summary>
    internal class SmsNotificationSchedule : SchedulableBase
    {
        private DateTime _lastRun;
        /// <summary>
        /// Initializes the scheduler
        /// </summary>
        public SmsNotificationSchedule(int scheduleId, string connectionString, DateTime lastRun)
            : base(scheduleId, connectionString)
        {
            _lastRun = lastRun;
        }
        /// <summary>
        /// Runs
        /// </summary>
        public override void Run()
        {
            // Reset on every run so the flag only reflects this run's problems.
            RunDidNotFinish = false;

            try
            {
                // The business layer is disposed even when processing throws.
                using (
                    IBusinessLayer backend =
                        new BusinessLayer(ConnectionString)
                    )
                {
                    this.RunProcess(backend);
                }
            }
            catch (Exception)
            {
                // Flag the run as unfinished before rethrowing so the caller still sees the
                // exception.
                RunDidNotFinish = true;
                throw;
            }
        }

        private void RunProcess(IBusinessLayer backend)
        {
            // Taken before any work starts, so the recorded run time is the start of this run.
            DateTime now = DateTime.Now;

            var integrations = backend.getIntegrations();
            // All notifiers are fetched once and processed one at a time.
            var notifiers = NotifierBase.GetAllNotifiers(backend);

            foreach (var notifier in notifiers)
            {
                // Caught per notifier so one failure does not stop the others.
                try
                {
                    // A notifier with no gateway or no recipients is skipped without flagging the
                    // run.
                    if (notifier.Settings.Recipients.SmsOutserver == null ||
                        notifier.Settings.Recipients.RecipientsSmses.Count == 0) continue;
                    var integration = integrations.FirstOrDefault(a => a.IntegrationId == notifier.Settings.Recipients.SmsOutserver);
                    // A gateway id that matches no integration flags the run, and the notifier
                    // stays pending.
                    if (integration == null)
                    {
                        RunDidNotFinish = true;
                        continue;
                    }
                    SMSLinkSettings smsLinkSettings =  integration.SMSProviderSettings as SMSLinkSettings;
                    
                    // Only SMSLink providers are handled; any other provider type flags the run
                    // and is skipped.
                    if (smsLinkSettings == null)
                    {
                        RunDidNotFinish = true;
                        continue;
                    }
                    var text = notifier.GetSMSmessage();
                    // A null message means nothing to send, and the entities are not marked as
                    // notified.
                    if (text != null)
                    {
                        foreach(string recipient in notifier.Settings.Recipients.RecipientsSmses)
                        SMSLinkBase.TestConnection(smsLinkSettings, recipient, text);
                        // Saved only after every recipient has been sent to.
                        notifier.SaveNotifiedEntities();
                    }
                }
                catch (Exception ex)
                {
                    RunDidNotFinish = true;
                    Log.Error(
                        string.Format("SMS notification error caught while executing \"{0}\".",
                                      notifier.UniqueCategory), ex);
                }
            }
            // Updated even when some notifiers failed; it is not reached if an exception escapes
            // the loop.
            _lastRun = now;
        }

        /// <summary>
        /// Askes the schedulable how many processors it requires
        /// </summary>
        /// <param name="isMasterMachine">This parameter is true if the machine running the scheduler is defines as the master mechine</param>
        /// <param name="availableThreads">The number of available threads on the scheduler</param>
        /// <param name="maxThreads">The maximum number of threads that the schedulable should use</param>
        /// <returns>The number of processors requried</returns>
        public override int QueryNumberOfThreadsRequired(bool isMasterMachine, int availableThreads, int maxThreads)
        {
            // This schedulable uses 1 thread only
            return 1;
        }

        /// <summary>
        /// Informs the schedulable how many threads it got.
        /// </summary>
        /// <param name="numberOfThreadsGiven"></param>
        public override void InformNumberOfThreadsToGive(int numberOfThreadsGiven)
        {
            // Since this schedulable uses 1 thread only we should always get what we asked for - hence we don't care about this parameter
        }

        /// <summary>
        /// Returns parameter passed to RunWithStartParameter when it is called on the local machine.
        /// Activities using this feature should only return values from this method when isMasterMachine is true.
        /// </summary>
        /// <returns></returns>
        public override object GetSchedulableStartParameter()
        {
            // SmsNotificationSchedule should not return startparameter
            return null;
        }

        /// <summary>
        /// Run the schedulable with the start parameter given and the isMasterMachine parameter
        /// </summary>
        /// <param name="isMasterMachine">This parameter is true if the machine running the scheduler is defines as the master mechine</param>
        /// <param name="startParameter">The startparameter given - else null</param>
        public override void RunWithStartParameter(bool isMasterMachine, object startParameter)
        {
            // Both parameters are ignored; this job runs the same everywhere.
            Run();
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes
        /// </summary>
        public override void Dispose()
        {
        }

        #endregion

    }
    #endregion Class SmsNotificationSchedule
}
