/*
 * Keeps the list of organization ids that a notification rule monitors, reading it from and
 * writing it to the rule's XML document. Each constructor ends up in the rule-based constructor,
 * which loads the ids and recipients from the base class's Xml right away. SaveToXml writes only
 * the organization ids.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.Notification.Settings
{
    public class OrganizationCertificateSettings : NotificationSettingsBase
    {
        public const string UniqueRuleType = "OrganizationCertificateRule";

        public override string RuleType
        {
            get { return UniqueRuleType; }
        }

        /// <summary>
        /// The organizations to monitor
        /// </summary>
        public IList<int> Organizations { get; set; }

        public OrganizationCertificateSettings()
            : this(new ULNotificationRule())
        {
        }

        public OrganizationCertificateSettings(ULNotificationRule rule)
            : base(rule)
        {
            Organizations = new List<int>();
            // Runs during construction, so the ids are in place before the object is first used.
            LoadFromXml(Xml);
        }

        public sealed override void LoadFromXml(XDocument xml)
        {
            Recipients = NotificationRecipients.ParseXml(xml);

            // The document needs a root element. If there is no Organizations element, the result
            // is an empty list.
            var organizationsElement = xml.Root.Element("Organizations");

            // Loading again replaces the list, so ids are not added twice.
            Organizations = new List<int>();
            if (organizationsElement != null)
            {
                // Read each organization element
                foreach (var organizationElement in organizationsElement.Elements("Organization"))
                {
                    var idAttr = organizationElement.Attribute("Id");
                    // Organization elements with no Id attribute are skipped.
                    if (idAttr != null)
                    {
                        // A value such as "abc" makes int.Parse throw, and so does one outside the
                        // int range.
                        Organizations.Add(int.Parse(idAttr.Value));
                    }
                }
            }
        }

        public override void SaveToXml(XDocument xml)
        {
            var organizationsElement = EnsureEmptyElement("Organizations", xml.Root);
            // Each id is written as an Organization element with an Id attribute, such as Id="5",
            // which is the form LoadFromXml reads back.
            foreach (var organization in Organizations)
            {
                organizationsElement.Add(
                    new XElement("Organization",
                        new XAttribute("Id", organization)));
            }
        }
    }
}
