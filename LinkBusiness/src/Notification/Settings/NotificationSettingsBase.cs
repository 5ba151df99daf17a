using System.Xml.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.Notification.Settings
{
    /// <summary>
    /// Notification rule settings model
    /// </summary>
    public abstract class NotificationSettingsBase
    {
        private readonly ULNotificationRule _rule;
        
        /// <summary>
        /// Holds the parsed settings; derived constructors read it in LoadFromXml after the base
        /// constructor sets it.
        /// </summary>
        protected XDocument Xml;
        
        /// <summary>
        /// Gets rule type name
        /// </summary>
        public abstract string RuleType { get; }

        /// <summary>
        /// Gets rule id
        /// </summary>
        public int RuleId
        {
            get { return _rule.Id; }
        }

        /// <summary>
        /// Gets or sets rule name
        /// </summary>
        public string Name
        {
            get { return _rule.RuleName; }
            set { _rule.RuleName = value; }
        }

        /// <summary>
        /// Gets or sets rule recipients
        /// </summary>
        public NotificationRecipients Recipients { get; set; }

        /// <summary>
        /// Initializes a new empty NotificationSettingsBase instance
        /// </summary>
        protected NotificationSettingsBase() : this(new ULNotificationRule())
        {
        }

        /// <summary>
        /// Initializes a new NotificationSettingsBase instance
        /// </summary>
        /// <param name="rule">rule</param>
        protected NotificationSettingsBase(ULNotificationRule rule)
        {
            _rule = rule;            
            // An empty or null settings string falls back to a root-only document; malformed XML
            // makes XDocument.Parse throw.
            Xml = !string.IsNullOrEmpty(rule.RuleSettingsXml) ? XDocument.Parse(rule.RuleSettingsXml) : GetEmptyXml();
            // Recipients are parsed from the same document that derived classes read their own
            // sections from.
            Recipients = NotificationRecipients.ParseXml(Xml);
        }

        /// <summary>
        /// Gets empty notification rule xml
        /// </summary>
        /// <returns>Xml with root only</returns>
        protected XDocument GetEmptyXml()
        {
            // Root element name is the one every saved rule uses; all sections are children of it.
            return XDocument.Parse("<?xml version=\"1.0\" encoding=\"UTF-8\"?><NoteRule/>");
        }

        /// <summary>
        /// Deserializes settings xml to real models
        /// </summary>
        /// <param name="xml">rule xml</param>
        public abstract void LoadFromXml(XDocument xml);

        /// <summary>
        /// Save settings to xml
        /// </summary>
        /// <param name="xml">xml to modify</param>
        public abstract void SaveToXml(XDocument xml);

        /// <summary>
        /// Gets ULNotificationRule with all updated settings
        /// </summary>
        /// <returns></returns>
        public ULNotificationRule GetRule()
        {
            // Starts from a fresh document, so sections not written by SaveToXml or Recipients are
            // dropped from the stored XML.
            XDocument xml = GetEmptyXml();
            SaveToXml(xml);
            Recipients.SaveToXml(xml);

            // Rule type is set from the settings class, so the stored rule maps back to the same
            // class in CreateSettingInstance.
            _rule.RuleType = RuleType;
            _rule.RuleSettingsXml = xml.ToString(SaveOptions.DisableFormatting);

            return _rule;
        }

        /// <summary>
        /// Creates appropriate notification setting instance
        /// </summary>
        /// <param name="rule">Notification rule model</param>
        public static NotificationSettingsBase CreateSettingInstance(ULNotificationRule rule)
        {
            switch (rule.RuleType)
            {
                // The string cases must match each class's RuleType, or a stored rule will not map
                // back to its settings class.
                case FailedMessagesSettings.UniqueRuleType:
                    return new FailedMessagesSettings(rule);
                case "PartnerCertificateRule":
                    return new PartnerCertificateSettings(rule);                
                case "PartnerUpdateRule":
                    return new PartnerUpdateSettings(rule);
                case "OrganizationCertificateRule":
                    return new OrganizationCertificateSettings(rule);
                // Unknown rule types return null rather than throwing; callers must check.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Create appropriate notification setting instance
        /// </summary>
        /// <param name="ruleType">Notification rule type name</param>
        public static NotificationSettingsBase CreateSettingInstance(string ruleType)
        {
            switch (ruleType)
            {
                case FailedMessagesSettings.UniqueRuleType:
                    return new FailedMessagesSettings();
                case "PartnerCertificateRule":
                    return new PartnerCertificateSettings();                
                case "PartnerUpdateRule":
                    return new PartnerUpdateSettings();
                case "OrganizationCertificateRule":
                    return new OrganizationCertificateSettings();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the named child, creating it if absent. RemoveNodes clears children but keeps
        /// attributes, so callers re-adding an attribute replace its value.
        /// </summary>
        protected XElement EnsureEmptyElement(string tagName, XElement baseElement)
        {
            var element = baseElement.Element(tagName);
            if (element == null)
            {
                element = new XElement(tagName);
                baseElement.Add(element);
            }
            element.RemoveNodes();            

            return element;
        }
    }
}
