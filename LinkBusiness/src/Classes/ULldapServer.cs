/*
 * Holds one LDAP server entry of the kind listed in ULRootCertificate.LdapServer: an id, Url,
 * BaseUrl and an integer Priority. Each setter stores a new value and raises a change notification
 * only when it differs from the current one, so assigning an equal value stays silent.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Transactions;

using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [Serializable]
    [DataContract(Namespace = "http://schemas.linkservice.example/samhandling/link/")]
    public class ULldapServer : NotifyPropertyChangedBase
    {
        private int __ldapServerId;
        private String __url;
        private String __baseUrl;
        private int __priority;

        #region public properties

        [DataMember]
        public int LdapServerId
        {
            get { return __ldapServerId; }
            set
            {
                if (__ldapServerId != value)
                {
                    __ldapServerId = value;
                    this.NotifyPropertyChanged("LdapServerId");
                }
            }
        }

        [DataMember]
        public String Url
        {
            get { return __url; }
            set
            {
                // Strings compare by value, so assigning the same text again raises no event; null
                // and empty count as different values.
                if (__url != value)
                {
                    __url = value;
                    this.NotifyPropertyChanged("Url");
                }
            }
        }

        [DataMember]
        public String BaseUrl
        {
            get { return __baseUrl; }
            set
            {
                if (__baseUrl != value)
                {
                    __baseUrl = value;
                    this.NotifyPropertyChanged("BaseUrl");
                }
            }
        }

        [DataMember]
        public int Priority
        {
            get { return __priority; }
            set
            {
                // Only the number is stored; nothing in this class orders servers by it or limits
                // its range.
                if (__priority != value)
                {
                    __priority = value;
                    this.NotifyPropertyChanged("Priority");
                }
            }
        }

        #endregion public properties
    }
}
