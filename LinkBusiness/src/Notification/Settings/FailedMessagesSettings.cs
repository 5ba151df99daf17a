using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.Notification.Settings
{
    /// <summary>
    /// FailedMessages notification rule settings
    /// </summary>
    public class FailedMessagesSettings : NotificationSettingsBase
    {
        /// <summary>
        /// Unique rule type name
        /// </summary>
        public const string UniqueRuleType = "FailedMessagesRule";

        /// <summary>
        /// rule type
        /// </summary>
        public override string RuleType
        {
            get { return UniqueRuleType;}
        }

        /// <summary>
        /// Gets or sets whether all message types are included
        /// </summary>
        public bool AllMessageTypes { get; set; }

        /// <summary>
        /// Gets or sets list of MessageTypes to notify  (if value  <code>AllMessageTypes</code> is false)
        /// </summary>
        public IList<string> MessageTypes { get; set; }
        
        /// <summary>
        /// Gets or sets include incoming messages
        /// </summary>
        public bool IncomingMessages { get; set; }

        /// <summary>
        /// Gets or sets include outgoing messages
        /// </summary>
        public bool OutgoingMessages { get; set; }

        /// <summary>
        /// Gets or sets automaticaly include new unlisted integrations
        /// </summary>
        public bool AllIntegrations { get; set; }

        /// <summary>
        /// Gets or sets list of Integrations to notify  (if value  <code>AllIntegrations</code> is false)
        /// </summary>
        public IList<int> Integrations { get; set; }

        /// <summary>
        /// Initializes a new FailedMessagesSettings instance
        /// </summary>
        public FailedMessagesSettings() : this(new ULNotificationRule())
        {
        }

        /// <summary>
        /// Initializes a new FailedMessagesSettings instance
        /// </summary>
        /// <param name="rule">instance of rule</param>
        public FailedMessagesSettings(ULNotificationRule rule) : base(rule)
        {
            // Lists are created before LoadFromXml, which appends to them.
            MessageTypes = new List<string>();
            Integrations = new List<int>();
            
            // Called from the constructor; the method is sealed so no further override can run
            // against a partly built derived object.
            LoadFromXml(Xml);
        }

        /// <summary>
        /// Load rule settings from xml node
        /// </summary>
        /// <param name="xml">Source xml (notification rule root xnode)</param>
        public sealed override void LoadFromXml(XDocument xml)
        {
            var messageTypes = xml.Root.Element("MessageTypes");
            if (messageTypes != null)
            {
                var attrAll = messageTypes.Attribute("AllMessageTypes");
                // A missing attribute means false; a value that is not "true" or "false" makes
                // Boolean.Parse throw.
                AllMessageTypes = attrAll != null && Boolean.Parse(attrAll.Value);

                var attrIncoming = messageTypes.Attribute("IncomingMessages");
                IncomingMessages = attrIncoming != null && Boolean.Parse(attrIncoming.Value);

                var attrOutgoing = messageTypes.Attribute("OutgoingMessages");
                OutgoingMessages = attrOutgoing != null && Boolean.Parse(attrOutgoing.Value);

                // Ids are appended without clearing, so loading twice into the same instance
                // duplicates entries.
                foreach (var messageType in messageTypes.Elements("MessageType"))
                {
                    var attrMessageTypeId = messageType.Attribute("Id");
                    // Any MessageType element without Id fails the whole load rather than being
                    // skipped.
                    if (attrMessageTypeId == null) throw new ArgumentException("xml MessageType tag should have Id attribute");
                    MessageTypes.Add(attrMessageTypeId.Value);
                }
            }
            
            var integrations = xml.Root.Element("Integrations");
            if (integrations != null)
            {
                var attrAll = integrations.Attribute("AllIntegrations");
                AllIntegrations = attrAll != null && Boolean.Parse(attrAll.Value);

                foreach (var messageType in integrations.Elements("Integration"))
                {
                    var attrIntegrationId = messageType.Attribute("Id");
                    if (attrIntegrationId == null) throw new ArgumentException("xml Integration tag should have Id attribute");
                    // Integration ids must be integers; int.Parse throws on anything else.
                    Integrations.Add(int.Parse(attrIntegrationId.Value));
                }
            }
        }

        /// <summary>
        /// Save notification rule settings to xml node
        /// </summary>
        /// <param name="xml">Source xml (notification rule root xnode)</param>
        public override void SaveToXml(XDocument xml)
        {
            var messageTypes = EnsureEmptyElement("MessageTypes", xml.Root);
            // Booleans serialize as "true"/"false", which Boolean.Parse in LoadFromXml reads back.
            messageTypes.Add(new XAttribute("AllMessageTypes", AllMessageTypes));
            messageTypes.Add(new XAttribute("IncomingMessages", IncomingMessages));
            messageTypes.Add(new XAttribute("OutgoingMessages", OutgoingMessages));
            foreach (var messageType in MessageTypes)
                messageTypes.Add(new XElement("MessageType", new XAttribute("Id", messageType)));

            // Each section is cleared before writing, so repeated saves into the same document do
            // not duplicate entries.
            var integrations = EnsureEmptyElement("Integrations", xml.Root);
            integrations.Add(new XAttribute("AllIntegrations", AllIntegrations));
            foreach (int integrationId in Integrations)
                integrations.Add(new XElement("Integration", new XAttribute("Id", integrationId)));
        }
    }
}
