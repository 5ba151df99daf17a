using System;
using System.Linq;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// This is one row from the NotificationsStore table.
    /// </summary>
    [DataContract(Namespace = DataCommon.ULClassesDataContractNamespace)]
    [Serializable]
    public class ULNotificationStore
    {
        /// <summary>
        /// The primary key
        /// </summary>
        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// The category of the alert
        /// </summary>
        [DataMember]
        public string Category { get; set; }

        /// <summary>
        /// When the alert was sent, may be null.
        /// </summary>
        [DataMember]
        public DateTime? Notified { get; set; }
        /// <summary>
        /// The unit where the alert applies
        /// </summary>
        [DataMember]
        public int UnitId { get; set; }
        /// <summary>
        /// The rule responsible for this alert
        /// </summary>
        [DataMember]
        public int? RuleId { get; set; }
        /// <summary>
        /// Which client has retrieved data
        /// </summary>
        [DataMember]
        public enumNotificationProvider Provider { get; set; }
    }
}
