/*
 * Holds a partner record with an id, name, email address, two certificate strings and a collection
 * of idents, and raises change notifications when a property gets a new value. Each public
 * property wraps a protected backing field. Its setter stores the value and calls the inherited
 * NotifyPropertyChanged with the property's name only when the value differs. KnownType lets the
 * serializer accept a ULpartner wherever this type is declared.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// The class carries both Serializable and DataContract. DataContractSerializer follows the
    /// DataContract rules, so only DataMember properties travel.
    /// </summary>
    [Serializable]
    [KnownType(typeof(ULpartner))]
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    public class ULpartnerBase : NotifyPropertyChangedBase
    {
        /// <summary>
        /// The backing fields are protected. A derived class that writes them directly skips change
        /// notification.
        /// </summary>
        protected Int32 __partnerId;

        [DataMember]
        public Int32 PartnerId
        {
            get
            {
                return __partnerId;
            }

            set
            {
                // An assignment of the current value returns without raising PropertyChanged, so
                // repeated sets do not notify listeners.
                if (__partnerId != value)
                {
                    __partnerId = value;
                    // The field is stored before the call, so handlers that read PartnerId see the
                    // new value.
                    NotifyPropertyChanged("PartnerId");
                }
            }
        }

        protected String __name;

        [DataMember]
        public String Name
        {
            get
            {
                return __name;
            }

            set
            {
                // String != compares contents, so assigning an equal string from a different
                // instance raises no notification.
                if (__name != value)
                {
                    __name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        protected String __emailAddress;

        [DataMember]
        public String EmailAddress
        {
            get
            {
                return __emailAddress;
            }

            set
            {
                if (__emailAddress != value)
                {
                    __emailAddress = value;
                    NotifyPropertyChanged("EmailAddress");
                }
            }
        }

        protected String __certificate;

        [DataMember]
        public String Certificate
        {
            get
            {
                return __certificate;
            }

            set
            {
                if (__certificate != value)
                {
                    __certificate = value;
                    NotifyPropertyChanged("Certificate");
                }
            }
        }

        protected String __certificateSigning;

        [DataMember]
        public String CertificateSigning
        {
            get
            {
                return __certificateSigning;
            }

            set
            {
                if (__certificateSigning != value)
                {
                    __certificateSigning = value;
                    NotifyPropertyChanged("CertificateSigning");
                }
            }
        }

        /// <summary>
        /// A new instance starts with an empty collection, but the setter accepts any value,
        /// including null.
        /// </summary>
        protected ObservableCollection<ULident> __partnerIdents = new ObservableCollection<ULident>();

        [DataMember]
        public ObservableCollection<ULident> PartnerIdents
        {
            get
            {
                return __partnerIdents;
            }

            // This compares references only. Adding or removing items raises the collection's
            // CollectionChanged, not PropertyChanged("PartnerIdents").
            set
            {
                if (__partnerIdents != value)
                {
                    __partnerIdents = value;
                    // Listeners attached to the old collection's CollectionChanged stay on that
                    // instance, so they must resubscribe to the new collection after this
                    // notification.
                    NotifyPropertyChanged("PartnerIdents");
                }
            }
        }
    }
}
