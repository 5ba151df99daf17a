/*
 * Carries one cached OCSP status record as public data contract fields. Although it derives from
 * NotifyPropertyChangedBase, writing these fields raises no change notification.
 */
using System;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Transactions;


namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [Serializable]
    [DataContract(Namespace = "http://schemas.linkservice.example/samhandling/link/")]
    public class ULocspCacheEntry : NotifyPropertyChangedBase
    {
        [DataMember] public int ocspCacheId;
        [DataMember] public int caId;
        [DataMember] public int serial;
        [DataMember] public DateTime lastUpdate;
        [DataMember] public string subject;
        [DataMember] public DateTime revocationTime;
        [DataMember] public string revocationReason;
        [DataMember] public enumOcspCacheStatus status;
    }
}
