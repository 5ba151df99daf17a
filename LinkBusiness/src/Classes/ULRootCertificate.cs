/*
 * Holds one root certificate record as a data contract: a numeric id, the Cn and Cert strings, a
 * flag, and two lists of LDAP and OCSP server entries that are created on first read. Each setter
 * stores a value only when it differs from the current one and then raises a change notification
 * through NotifyPropertyChangedBase, so assigning an equal value stays silent. The id also serves
 * as the IUniqueId value.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Transactions;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [Serializable]
    [DataContract(Namespace = "http://schemas.linkservice.example/samhandling/link/")]
    public class ULRootCertificate : NotifyPropertyChangedBase, IUniqueId
    {
        private int __rootCertificateId;
        private String __cn;
        private String __cert;
        private ObservableCollection<ULldapServer> __ldapServer;
        private ObservableCollection<ULocspServer> __ocspServer;

        /// <summary>
        /// A plain auto-property, so changing it raises no change notification, unlike the other
        /// properties here.
        /// </summary>
        [DataMember]
        public bool IsDefinedRootCertificate { get; set; }

        #region public properties

        [DataMember]
        public int RootCertificateId
        {
            get { return __rootCertificateId; }
            set
            {
                if (__rootCertificateId != value)
                {
                    __rootCertificateId = value;
                    this.NotifyPropertyChanged("RootCertificateId");
                }
            }
        }

        [DataMember]
        public String Cn
        {
            get { return __cn; }
            set
            {
                // Strings compare by value, so assigning the same text again raises no event,
                // while null and empty count as different values.
                if (__cn != value)
                {
                    __cn = value;
                    this.NotifyPropertyChanged("Cn");
                }
            }
        }

        [DataMember]
        public String Cert
        {
            get { return __cert; }
            set
            {
                if (__cert != value)
                {
                    __cert = value;
                    this.NotifyPropertyChanged("Cert");
                }
            }
        }

        [DataMember]
        public ObservableCollection<ULldapServer> LdapServer
        {
            get
            {
                // The list is created on first read, so callers can add servers without a null
                // check. A null assigned through the setter is replaced by a new empty list at the
                // next read.
                if (__ldapServer == null)
                {
                    __ldapServer = new ObservableCollection<ULldapServer>();
                }
                return __ldapServer;
            }
            set
            {
                // This is a reference comparison: the same collection instance is ignored, but a
                // different instance holding equal items still raises the event.
                if (__ldapServer != value)
                {
                    __ldapServer = value;
                    this.NotifyPropertyChanged("LdapServer");
                }
            }
        }

        [DataMember]
        public ObservableCollection<ULocspServer> OcspServer
        {
            get
            {
                if (__ocspServer == null)
                {
                    __ocspServer = new ObservableCollection<ULocspServer>();
                }
                return __ocspServer;
            }
            set
            {
                if (__ocspServer != value)
                {
                    __ocspServer = value;
                    this.NotifyPropertyChanged("OcspServer");
                }
            }
        }

        #endregion public properties

        #region IUniqueId Members

        /// <summary>
        /// This is an explicit implementation, so it is seen only through IUniqueId, and it returns
        /// the same field as RootCertificateId.
        /// </summary>
        int IUniqueId.UniqueId
        {
            get { return __rootCertificateId; }
        }

        #endregion
    }
}
