using System;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;

namespace Galbemex.Unique.Common.Modules.SMS_v1.SMSBL
{
    /// <summary>
    /// Scheduled task that sends the SMS queue: each queued message of every user goes through the
    /// configured provider (SMSBL.SendSMS), its result is logged and it leaves the queue; a message
    /// the provider asks to retry (TryAgainException) stays queued for the next run. Then the
    /// provider's receipts are polled. Run by the scheduler of the SMS service's host.
    /// </summary>
    public class SMSQueueSchedule : ISchedulable
    {
        private readonly string _connectionString;

        public SMSQueueSchedule(int scheduleId, string connectionString)
        {
            ScheduleId = scheduleId;
            _connectionString = connectionString;
        }

        public int ScheduleId { get; set; }

        public bool RunDidNotFinish { get; set; }

        public void Run()
        {
            RunDidNotFinish = true;
            using (SMSBL bl = new SMSBL(_connectionString))
            {
                SMSSettings settings = bl.GetSettings();
                foreach (SMSMessage message in bl.GetSMSQueueAllUsers())
                {
                    try
                    {
                        bl.AddSMSLog(SMSBL.SendSMS(settings, message));
                        bl.RemoveSMSFromQueue(message.QueueId);
                    }
                    catch (TryAgainException e)
                    {
                        Log.Warn(string.Format("Sms message ({0}) stays queued and is sent again later.", message.QueueId), e);
                    }
                }
                bl.GetSMSReceipts(settings);
            }
            RunDidNotFinish = false;
        }

        public void Dispose()
        {
        }
    }
}
