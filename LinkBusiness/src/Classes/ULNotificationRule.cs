using System;
using System.Linq;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// A row from NotificationRules
    /// </summary>
    [DataContract(Namespace = DataCommon.ULClassesDataContractNamespace)]
    [Serializable]
    public class ULNotificationRule
    {
        /// <summary>
        /// A PK, only used internally.
        /// </summary>
        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// A name to be shown to the user
        /// </summary>
        [DataMember]
        public string RuleName { get; set; }

        /// <summary>
        /// A string reference to the rule type, denoting what type of rule to use to store and decode the data
        /// </summary>
        [DataMember]
        public string RuleType { get; set; }
        /// <summary>
        /// integer denoting the version of the rule
        /// </summary>
        [DataMember]
        public int RuleVersion { get; set; }

        /// <summary>
        /// The XML defining this rule.
        /// </summary>
        [DataMember]
        public string RuleSettingsXml { get; set; }

    }

}
