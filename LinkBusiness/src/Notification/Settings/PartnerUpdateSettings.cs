/*
 * Settings for the partner update notification rule. The only thing that sets it apart is its rule
 * type string, and it keeps no data of its own.
 */
using System.Xml.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.Notification.Settings
{
    public class PartnerUpdateSettings : NotificationSettingsBase
    {
        public const string UniqueRuleType = "PartnerUpdateRule";

        public PartnerUpdateSettings()
            : this(new ULNotificationRule())
        {
        }

        public PartnerUpdateSettings(ULNotificationRule rule)
            : base(rule)
        {
            LoadFromXml(Xml);
        }

        public override string RuleType
        {
            get { return UniqueRuleType; }
        }

        /// <summary>
        /// This is empty, so the constructor's call does not read the rule's XML, and saving writes
        /// nothing.
        /// </summary>
        public sealed override void LoadFromXml(XDocument xml)
        {
        }

        public override void SaveToXml(XDocument xml)
        {
        }
    }
}
