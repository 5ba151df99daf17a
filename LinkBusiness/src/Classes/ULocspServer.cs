/*
 * Holds one OCSP server entry of the kind listed in ULRootCertificate.OcspServer: an id, Url,
 * Priority, the Cert and Pkey strings and two flags. Each setter raises a change notification only
 * when the new value differs from the stored one. The class only stores these values; nothing here
 * sends requests or checks responses.
 */
using System;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Transactions;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [Serializable]
    [DataContract(Namespace = "http://schemas.linkservice.example/samhandling/link/")]
    public class ULocspServer : NotifyPropertyChangedBase
    {
        private int __ocspServerId;
        private String __url;
        private int __priority;
        private String __cert;
        private String __pkey;
        private bool __signRequest;
        private bool __verifyResponse;

        #region public properties

        [DataMember]
        public int OcspServerId
        {
            get { return __ocspServerId; }
            set
            {
                if (__ocspServerId != value)
                {
                    __ocspServerId = value;
                    this.NotifyPropertyChanged("OcspServerId");
                }
            }
        }

        [DataMember]
        public String Url
        {
            get { return __url; }
            set
            {
                if (__url != value)
                {
                    __url = value;
                    this.NotifyPropertyChanged("Url");
                }
            }
        }

        [DataMember]
        public int Priority
        {
            get { return __priority; }
            set
            {
                if (__priority != value)
                {
                    // Priority is stored as given, with no range or ordering rule in this class.
                    __priority = value;
                    this.NotifyPropertyChanged("Priority");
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
                    // Cert and Pkey are plain strings with no format checks here, and a change to
                    // either one is notified separately.
                    __cert = value;
                    this.NotifyPropertyChanged("Cert");
                }
            }
        }

        [DataMember]
        public String Pkey
        {
            get { return __pkey; }
            set
            {
                if (__pkey != value)
                {
                    __pkey = value;
                    this.NotifyPropertyChanged("Pkey");
                }
            }
        }

        [DataMember]
        public bool SignRequest
        {
            get { return __signRequest; }
            set
            {
                if (__signRequest != value)
                {
                    // SignRequest and VerifyResponse are independent flags that start as false.
                    // Setting one changes neither the other flag nor the Cert and Pkey values.
                    __signRequest = value;
                    this.NotifyPropertyChanged("SignRequest");
                }
            }
        }

        [DataMember]
        public bool VerifyResponse
        {
            get { return __verifyResponse; }
            set
            {
                if (__verifyResponse != value)
                {
                    __verifyResponse = value;
                    this.NotifyPropertyChanged("VerifyResponse");
                }
            }
        }

        #endregion public properties
    }
}
