/*
 * Sends email notifications. Each run loads every notifier through a fresh business layer. A
 * notifier qualifies if it has at least one recipient and an outserver id, and if it returns a
 * message body. For each one that qualifies, the run builds an SMTP client from that outserver's
 * adapter settings, sends one HTML mail addressed to all recipients, and then has the notifier
 * save what it notified. A failure in one notifier is logged and marks the run unfinished, but the
 * remaining notifiers are still handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Notification;
using Galbemex.Samhandling.Link.LinkBusiness.Notification.Notifiers;
using Galbemex.Unique.Common.Libraries.Tools;
using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore
{
    class MailNotificationSchedule : SchedulableBase
    {
        private DateTime _lastRun;

        public MailNotificationSchedule(int scheduleId, String connectionString, DateTime lastRun)
            : base(scheduleId, connectionString)
        {
            _lastRun = lastRun;
        }

        public override void Run()
        {
            RunDidNotFinish = false;
            // The business layer lasts for the whole run. It is disposed after the catch block has
            // set the flag, even when RunProcess throws.
            using (IBusinessLayer backend = new BusinessLayer(ConnectionString))
            {
                try
                {
                    RunProcess(backend);
                }
                catch (Exception)
                {
                    RunDidNotFinish = true;
                    throw;
                }
            }
        }

        private void RunProcess(IBusinessLayer backend)
        {
            // We dont use the time for last run yet.
            DateTime now = DateTime.Now;

            IList<NotifierBase> allNotifiers = NotifierBase.GetAllNotifiers(backend);
            foreach (NotifierBase notifier in allNotifiers)
            {
                try
                {
                    // Notifiers with no recipients or no outserver id are skipped quietly; they do
                    // not mark the run unfinished.
                    if (notifier.Settings.Recipients.RecipientsEmails.Count == 0 || !notifier.Settings.Recipients.EmailOutserver.HasValue)
                        continue;

                    string message = notifier.GetEmailMessage();
                    // A null message means there is nothing to send, so nothing is saved either.
                    if (message != null)
                    {
                        // Setup recipients
                        NotificationRecipients recipientSettings = notifier.Settings.Recipients;
                        // The outserver list is fetched again for every notifier that has a
                        // message, and the outserver is matched by id.
                        ULoutserver emailOutserver = backend.getOutservers().FirstOrDefault(x => x.OutserverId == recipientSettings.EmailOutserver);
                        if (emailOutserver == null)
                        {
                            RunDidNotFinish = true;
                            // The catch block below in the same loop catches this throw. It is
                            // logged there, and the loop moves on to the next notifier.
                            throw new NullReferenceException("Unable to find a valid email outserver with id " + recipientSettings.EmailOutserver);
                        }

                        StringBuilder recipientsString = new StringBuilder();
                        // Joins the addresses with commas and no trailing separator; for example,
                        // "a" and "b" give "a,b". That is the comma-separated form MailMessage's
                        // string constructor accepts.
                        for (int i = 0; i < recipientSettings.RecipientsEmails.Count; i++)
                        {
                            recipientsString.Append(recipientSettings.RecipientsEmails[i]);
                            if (i != recipientSettings.RecipientsEmails.Count - 1)
                                recipientsString.Append(',');
                        }
                        string recipients = recipientsString.ToString();

                        SmtpClient smtpClient = new SmtpClient(
                            emailOutserver.Adapter.AdapterSmtp.Server,
                            emailOutserver.Adapter.AdapterSmtp.Port);

                        smtpClient.EnableSsl = emailOutserver.Adapter.AdapterSmtp.EnableSsl;
                        // Credentials are set when either the user name or the password is
                        // non-empty; otherwise the client's credentials are left as they are.
                        if (!string.IsNullOrEmpty(emailOutserver.Adapter.AdapterSmtp.Username) ||
                            !string.IsNullOrEmpty(emailOutserver.Adapter.AdapterSmtp.Password))
                        {
                            smtpClient.Credentials = new NetworkCredential(
                                emailOutserver.Adapter.AdapterSmtp.Username,
                                emailOutserver.Adapter.AdapterSmtp.Password);
                        }

                        MailMessage mailMessage = new MailMessage("no-reply@GalbemexSamhandlingLink", recipients) {
                            Subject = notifier.EmailSubject, IsBodyHtml = true, Body = message 
                        };

                        smtpClient.Send(mailMessage);
                        // Saving happens only after Send returns, so when Send throws, this
                        // notifier's entities are not saved.
                        notifier.SaveNotifiedEntities();
                    }
                }
                catch (Exception ex)
                {
                    RunDidNotFinish = true;
                    // UniqueCategory identifies the failing notifier in the log entry.
                    CommonTools_v1.Log.Error(string.Format(
                        "Email notification error caught while executing \"{0}\".",
                        notifier.UniqueCategory), ex);
                }

            }

            // The time taken before the loop is stored even when some notifiers failed.
            _lastRun = now;
        }

        /// <summary>
        /// This job needs one thread and takes no start parameter; RunWithStartParameter ignores
        /// its arguments and does a plain Run.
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

        public override void RunWithStartParameter(bool isMasterMachine, object startParameter)
        {
            Run();
        }

        /// <summary>
        /// There is nothing to release, because the business layer is created and disposed inside
        /// each run.
        /// </summary>
        public override void Dispose()
        {
        }
    }
}
