/*
 * Builds three rows of inbound and outbound message counts from the link service: all messages,
 * messages from the last seven days, and failed messages from the last seven days. Each row costs
 * two service calls through GetCount, one per message box.
 */
using System;
using System.Collections.ObjectModel;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Drift.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Drift
{
    public class MessageStatistics
    {
        private const int CountOfDaysToGet = 7;

        private readonly IGalbemexLinkService _service;

        public MessageStatistics(IGalbemexLinkService service)
        {
            _service = service;
        }

        public ObservableCollection<MessagesCount> GetStatistics()
        {
            ObservableCollection<MessagesCount> statistics = new ObservableCollection<MessagesCount>();
            // Without a service the result is an empty collection rather than an exception.
            if (_service == null)
                return statistics;

            var allMessages = GetCount(enumMessageStatusType.Undefined, DateTime.MinValue, DateTime.MaxValue);
            allMessages.Name = Resources.ServerMonitorMain_AllMessages;
            statistics.Add(allMessages);

            // This is a rolling window, not calendar days: at 10:00 today it starts at 10:00 seven
            // days ago.
            var since = DateTime.Now.Subtract(TimeSpan.FromDays(CountOfDaysToGet));

            var last7Days = GetCount(enumMessageStatusType.Undefined, since, DateTime.Now);
            last7Days.Name = Resources.ServerMonitorMain_LastWeekMsg;
            statistics.Add(last7Days);

            var failedLast7Days = GetCount(enumMessageStatusType.Failed, since, DateTime.Now);
            failedLast7Days.Name = Resources.ServerMonitorMain_LastWeekFailedMsg;
            statistics.Add(failedLast7Days);

            return statistics;
        }


        /// <summary>
        /// Virtual, so a subclass can supply counts without the service. GetStatistics calls it
        /// three times, and each call asks for the in and out counts separately.
        /// </summary>
        public virtual MessagesCount GetCount(enumMessageStatusType messageStatus, DateTime from, DateTime to)
        {
            return new MessagesCount()
            {
                MessagesIn = _service.getMessageHeaderCount(enumMessageBoxType.In, messageStatus, 0, from, to),
                MessagesOut = _service.getMessageHeaderCount(enumMessageBoxType.Out, messageStatus, 0, from, to)
            };
        }
    }
}
