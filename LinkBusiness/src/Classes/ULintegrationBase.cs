/*
 * Base data contract for integration records: an id, a name, an email address and an email subject
 * each paired with an override flag, an invalid-SSN acceptance flag, a list of ULident entries and
 * a flag for creating a partner from outgoing traffic. Every setter compares the new value with
 * the stored one and raises a change notification through NotifyPropertyChangedBase only when they
 * differ. ULintegration derives from this class and is declared as a known type, so it can be
 * serialized where this base type is declared.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    #region ULintegration
    [Serializable]
    [DataContract(Namespace = "http://schemas.linkservice.example/samhandling/link/")]
    [KnownType(typeof(ULintegration))]
    public class ULintegrationBase : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Constructure
        /// </summary>
        public ULintegrationBase()
        {
        }
        #region private fields

        private int __integrationId;
        private String __name;
        private bool __emailAddressOverride;
        private String __emailAddress;
        private bool __emailSubjectOverride;
        private String __emailSubject;
        /// <remarks>
        /// Nor:	Godta ugyldige SSN-verdier
        /// Swe:	Acceptera ogiltig SSN
        /// Eng:    Accept invalid SSN
        /// </remarks>
        private bool __acceptInvalidSSN;

        
        /// <summary>
        /// The field initializer runs only when the object is built with new. The data contract
        /// serializer skips it, and the setter accepts null, so unlike the lazy collections in
        /// ULintegration this getter can return null.
        /// </summary>
        private ObservableCollection<ULident> __integrationIdents =
            new ObservableCollection<ULident>();
        private bool __createPartnerByOutgoing;


        #endregion private fields

        #region public properties

        [DataMember]
        public int IntegrationId
        {
            get { return __integrationId; }
            set
            {
                if (__integrationId != value)
                {
                    __integrationId = value;
                    this.NotifyPropertyChanged("IntegrationId");
                }
            }
        }

        [DataMember]
        public String Name
        {
            get { return __name; }

            set
            {
                // Strings compare by value here, so assigning equal text raises no event, and null
                // and empty count as different values.
                if (__name != value)
                {
                    __name = value;
                    this.NotifyPropertyChanged("Name");
                }
            }
        }

        [DataMember]
        public bool EmailAddressOverride
        {
            get { return __emailAddressOverride; }

            set
            {
                // Nothing in this class ties the flag to EmailAddress; each is stored and notified
                // on its own. The same holds for EmailSubjectOverride and EmailSubject.
                if (__emailAddressOverride != value)
                {
                    __emailAddressOverride = value;
                    this.NotifyPropertyChanged("EmailAddressOverride");
                }
            }
        }

        [DataMember]
        public String EmailAddress
        {
            get { return __emailAddress; }

            set
            {
                if (__emailAddress != value)
                {
                    __emailAddress = value;
                    this.NotifyPropertyChanged("EmailAddress");
                }
            }
        }

        [DataMember]
        public bool EmailSubjectOverride
        {
            get { return __emailSubjectOverride; }

            set
            {
                if (__emailSubjectOverride != value)
                {
                    __emailSubjectOverride = value;
                    this.NotifyPropertyChanged("EmailSubjectOverride");
                }
            }
        }

        [DataMember]
        public String EmailSubject
        {
            get { return __emailSubject; }

            set
            {
                if (__emailSubject != value)
                {
                    __emailSubject = value;
                    this.NotifyPropertyChanged("EmailSubject");
                }
            }
        }

        [DataMember]
        public bool AcceptInvalidSSN
        {
            get { return __acceptInvalidSSN; }
            set
            {
                // This flag is only stored and notified here; nothing in this class reads it.
                if (__acceptInvalidSSN != value)
                {
                    __acceptInvalidSSN = value;
                    this.NotifyPropertyChanged("AcceptInvalidSSN");
                }
            }
        }

        [DataMember]
        public ObservableCollection<ULident> IntegrationIdents
        {
            get { return __integrationIdents; }
            set
            {
                // A reference comparison: a different collection instance with the same items
                // still counts as a change and raises the event.
                if (__integrationIdents != value)
                {
                    __integrationIdents = value;
                    this.NotifyPropertyChanged("IntegrationIdents");
                }
            }
        }

        #region bool CreatePartnerByOutgoing

        [DataMember]
        public bool CreatePartnerByOutgoing
        {
            get { return __createPartnerByOutgoing; }
            set
            {
                if (__createPartnerByOutgoing != value)
                {
                    __createPartnerByOutgoing = value;
                    this.NotifyPropertyChanged("CreatePartnerByOutgoing");
                }
            }
        }

        #endregion

        #endregion public properties
    }

    #endregion ULintegration
}
