/*
 * Reports messages that failed with an error in the last 30 days, as an SMS text or an HTML mail.
 * GetHeaders fetches the failed headers from the service and narrows them by the rule's
 * integrations, message types and inbox or outbox flags. The SMS and email paths then drop headers
 * whose MessageMasterId already has a stored notification for that provider. They build the text
 * and record one pending ULNotificationStore per reported header. Those entries sit in the base
 * class's NotifiedEntities until SaveNotifiedEntities stores them, and only then do they affect
 * later filtering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using System.Globalization;
using Galbemex.Samhandling.Link.LinkBusiness.Notification.Settings;
using Galbemex.Samhandling.Link.LinkBusiness.Notification.Mail;

namespace Galbemex.Samhandling.Link.LinkBusiness.Notification.Notifiers
{
    public class FailedMessageNotifier : NotifierBase
    {
        /// <summary>
        /// Sets the look-back window for GetHeaders, which fetches headers from now minus 30 days
        /// onward.
        /// </summary>
        const int DaysToCheckForErrors = 30;

        public FailedMessageNotifier(IGalbemexLinkService service, FailedMessagesSettings settings) : base(service)
        {
            // Settings is stored as the base settings type; GetHeaders casts it back to
            // FailedMessagesSettings.
            Settings = settings;
        }

        public override string UniqueCategory
        {
            // The rule type also serves as the category saved with each notification and as the
            // category used to look them up again.
            get { return Settings.RuleType; }
        }

        public override string EmailSubject
        {
            get { return "Galbemex Samhandling LINK meldingsrapport"; }
        }

        /// <summary>
        /// Follows the same contract as the certificate filter. The input is returned unchanged
        /// when nothing is stored for this rule and category. A null or non-List input gives an
        /// empty list. Otherwise, headers whose MessageMasterId has a stored entry for this
        /// provider are dropped.
        /// </summary>
        public override object FilterAlreadyNotified(object entityList, enumNotificationProvider provider)
        {
            IList<ULMessageHeader> headerList = new List<ULMessageHeader>();

            List<ULMessageHeader> messageHeaders = entityList as List<ULMessageHeader>;

            if (messageHeaders != null)
            {
                var availableNotifications = GetNotifiedEntities();

                if (availableNotifications.Count > 0)
                {
                    foreach (var header in messageHeaders)
                    {
                        if (availableNotifications.Where(n => n.UnitId == header.MessageMasterId && n.Provider == provider).FirstOrDefault() == null)
                            headerList.Add(header);
                    }
                }
                else
                    return messageHeaders;
            }

            return headerList;
        }

        public override string GetSMSmessage()
        {
            var headers = GetHeaders();

            // A null from GetHeaders comes back from the filter as an empty list, so the method
            // returns null when there is nothing new to report.
            headers = FilterAlreadyNotified(headers, enumNotificationProvider.SMS) as IList<ULMessageHeader>;

            if (headers != null && headers.Count > 0)
            {
                //Getting the ULIntegrations to get the orgName for each of the headers
                IList<ULintegration> integrations = Service.getIntegrations();

                string smsBody = CreateSMSmessage(headers, integrations);

                PopulateNotificationStore(headers, enumNotificationProvider.SMS);

                return smsBody;
            }
            return null;
        }

        public override string GetEmailMessage()
        {
            var headers = GetHeaders();

            headers = FilterAlreadyNotified(headers, enumNotificationProvider.EMAIL) as IList<ULMessageHeader>;

            if (headers != null && headers.Count > 0)
            {
                List<INotificationMsg> failedMessagesNotification = new List<INotificationMsg>();

                foreach (ULMessageHeader messageHeader in headers)
                {
                    LinkNotificationMessageData message = new LinkNotificationMessageData();

                    // Id and Received are formatted with the invariant culture, while Sent uses
                    // the current culture's default format.
                    message.Id = messageHeader.MessageMasterId.ToString(CultureInfo.InvariantCulture);
                    message.From = messageHeader.From;
                    message.MessageStatus = messageHeader.MessageStatus.ToString();
                    message.MessageType = messageHeader.MessageType;
                    message.Received = messageHeader.Received.ToString(CultureInfo.InvariantCulture);
                    message.Sent = messageHeader.Sent.ToString();
                    message.To = messageHeader.To;

                    failedMessagesNotification.Add(message);
                }

                // Headers are recorded only after their message data is built, and only those that
                // go into the mail.
                PopulateNotificationStore(headers, enumNotificationProvider.EMAIL);

                //Generate HTML in string
                return FailedMessagesHtmlMailTemplate.GetHtml(failedMessagesNotification);
            }
            return null;
        }

        private void PopulateNotificationStore(IList<ULMessageHeader> headers, enumNotificationProvider provider)
        {
            foreach (var header in headers)
            {
                ULNotificationStore newNotification = new ULNotificationStore();

                newNotification.Category = UniqueCategory;
                newNotification.Notified = DateTime.Now;
                newNotification.Provider = provider;
                newNotification.UnitId = header.MessageMasterId;
                newNotification.RuleId = Settings.RuleId;

                NotifiedEntities.Add(newNotification);
            }
        }

        public IList<ULMessageHeader> GetHeaders()
        {
            // The cast relies on Settings holding a FailedMessagesSettings, which the constructor
            // sets.
            FailedMessagesSettings settings = (FailedMessagesSettings)Settings;
            //Retrieving headers from the service
            DateTime dateFrom = DateTime.Now - TimeSpan.FromDays(DaysToCheckForErrors);
            // Only headers in the ErrorOccured status are requested, from all message boxes,
            // starting at dateFrom.
            IList<ULMessageHeader> headers = Service.getMessageHeadersByDate(enumMessageBoxType.All, enumMessageStatusType.ErrorOccured, 0, 0, "", dateFrom, DateTime.MinValue);

            if (headers != null)
            {
                //Based on the settings set in the Entity, the headers should be filtered.
                IEnumerable<ULMessageHeader> filteredHeaders = headers;

                // Each of these two filters applies only when its "all" flag is off; a header
                // passes when its value equals an entry in the rule's list.
                if (!settings.AllIntegrations)
                    filteredHeaders = filteredHeaders.Where(header => settings.Integrations.Any(i => i == header.IntegrationId));

                if (!settings.AllMessageTypes)
                    filteredHeaders = filteredHeaders.Where(header => settings.MessageTypes.Any(m => m == header.MessageType));

                // The direction filter always runs. A header is kept only if it is in the Inbox
                // with IncomingMessages set or in the Outbox with OutgoingMessages set, so with
                // both flags off the result is empty.
                filteredHeaders = filteredHeaders.Where(header => (settings.IncomingMessages && header.MessageBoxType == enumMessageBoxType.Inbox) ||
                 (settings.OutgoingMessages && header.MessageBoxType == enumMessageBoxType.Outbox));

                // ToList runs the deferred filters once against the current settings and returns a
                // concrete list, which FilterAlreadyNotified's List cast needs.
                return filteredHeaders.ToList();
            }
            return null;
        }

        /// <summary>
        /// Returns an empty string for an empty list. When all headers resolve to one organization,
        /// it names that organization with the count of headers that have an IntegrationId and
        /// reports the rest as unknown. Otherwise it gives only the total count.
        /// </summary>
        public string CreateSMSmessage(IList<ULMessageHeader> failedHeaders, IList<ULintegration> integrations)
        {
            if (failedHeaders.Count > 0)
            {
                bool allFromSameOrg = CheckIfAllMessagesAreFromSameOrganization(failedHeaders, integrations);

                if (allFromSameOrg)
                {
                    StringBuilder sms = new StringBuilder("Varsel fra Vismalink: ");

                    int remainingHeaders = failedHeaders.Count;
                    
                    // The organization name comes from the first header that has an IntegrationId;
                    // if no header has one, or its integration is not found, every header is
                    // counted as unknown.
                    int? intId = failedHeaders.Where(header => header.IntegrationId != null)
                        .Select(header => header.IntegrationId)
                        .FirstOrDefault();

                    if (intId != null)
                    {
                        string orgName = integrations.Where(integration => integration.IntegrationId == intId)
                                                     .Select(integration => integration.OrgName)
                                                     .FirstOrDefault();

                        if (orgName != null)
                        {
                            int countMessages = failedHeaders.Where(header => header.IntegrationId != null).Count();

                            sms.Append(String.Format("{0} melding/er fra \"{1}\" ", countMessages, orgName));

                            // Example: five headers, three with an IntegrationId for organization
                            // "A" and two without, give "Varsel fra Vismalink: 3 melding/er fra
                            // "A" og 2 ukjent melding/er har feilet".
                            remainingHeaders = remainingHeaders - countMessages;

                            if (remainingHeaders > 0)
                                sms.Append("og ");
                        }
                    }

                    if (remainingHeaders > 0)
                        sms.Append(String.Format("{0} ukjent melding/er ", remainingHeaders));

                    sms.Append("har feilet");

                    return sms.ToString();
                }
                else
                    return String.Format("Varsel fra Vismalink: {0} melding/er har feilet", failedHeaders.Count);
            }
            return string.Empty;
        }

        /// <summary>
        /// Compares every pair of headers and looks up each side's OrgId through the integration
        /// list. Pairs where either header lacks an IntegrationId are skipped, so such headers
        /// never make the result false. An IntegrationId with no matching integration resolves to
        /// OrgId 0. Lists of zero or one header return true.
        /// </summary>
        public bool CheckIfAllMessagesAreFromSameOrganization(IList<ULMessageHeader> failedHeaders, IList<ULintegration> integrations)
        {
            if (failedHeaders.Count > 1)
            {
                for (int i = 0; i < failedHeaders.Count; i++)
                {
                    for (int j = i + 1; j < failedHeaders.Count; j++)
                    {

                        int? k = failedHeaders[i].IntegrationId;

                        if (k.HasValue)
                        {
                            if (failedHeaders[j].IntegrationId.HasValue)
                            {
                                // The lookups run for every pair, so the cost grows with the
                                // square of the header count times the number of integrations.
                                int orgIdI = integrations.Where(integration => integration.IntegrationId == k)
                                                               .Select(integration => integration.OrgId)
                                                               .FirstOrDefault();

                                int orgIdJ = integrations.Where(integration => integration.IntegrationId == failedHeaders[j].IntegrationId)
                                                           .Select(orgId => orgId.OrgId)
                                                           .FirstOrDefault();

                                if (orgIdI != orgIdJ)
                                    return false; //Found different OrgIds - not from same organization
                            }
                        }
                    }
                }
            }
            return true; //Only 1 or from same org
        }
    }
}
