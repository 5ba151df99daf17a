using System;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// Only the [DataMember] properties take part in serialization, not the private fields.
    /// DataContractSerializer runs no constructor, so any member missing from the data keeps its
    /// default: 0, false, null or the enum's zero value.
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    public class ULebxmlCPATemplate : NotifyPropertyChangedBase
    {
        private Int32 __cpaTemplateId;

        [DataMember]
        public Int32 CpaTemplateId
        {
            get
            {
                return __cpaTemplateId;
            }

            set
            {
                // The equality check means that assigning the current value again raises no change
                // notification. Only a real change reaches NotifyPropertyChanged.
                if (__cpaTemplateId != value)
                {
                    __cpaTemplateId = value;
                    // The string passed must match the property name exactly. Renaming the
                    // property without updating this literal leaves listeners waiting for a name
                    // that never arrives.
                    NotifyPropertyChanged("CpaTemplateId");
                }
            }
        }

        /// <summary>
        /// No range check is made, so zero or negative values are stored as given.
        /// </summary>
        private Int32 __retryInterval;

        [DataMember]
        public Int32 RetryInterval
        {
            get
            {
                return __retryInterval;
            }

            set
            {
                if (__retryInterval != value)
                {
                    __retryInterval = value;
                    NotifyPropertyChanged("RetryInterval");
                }
            }
        }

        /// <summary>
        /// Any Int32 is accepted here, including zero and negative counts.
        /// </summary>
        private Int32 __retries;

        [DataMember]
        public Int32 Retries
        {
            get
            {
                return __retries;
            }

            set
            {
                if (__retries != value)
                {
                    __retries = value;
                    NotifyPropertyChanged("Retries");
                }
            }
        }

        private String __name;

        [DataMember]
        public String Name
        {
            get
            {
                return __name;
            }

            set
            {
                // String != compares contents, not references. Assigning an equal string from
                // another source raises no notification, and null to null is silent, but null to
                // an empty string counts as a change.
                if (__name != value)
                {
                    __name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        private Boolean __requestAcknowledgement;

        [DataMember]
        public Boolean RequestAcknowledgement
        {
            get
            {
                return __requestAcknowledgement;
            }

            set
            {
                if (__requestAcknowledgement != value)
                {
                    __requestAcknowledgement = value;
                    // RequestAcknowledgement and RequestSignedAcknowledgement are stored
                    // independently; this class does not enforce any link between them.
                    NotifyPropertyChanged("RequestAcknowledgement");
                }
            }
        }

        private Boolean __requestSignedAcknowledgement;

        [DataMember]
        public Boolean RequestSignedAcknowledgement
        {
            get
            {
                return __requestSignedAcknowledgement;
            }

            set
            {
                if (__requestSignedAcknowledgement != value)
                {
                    __requestSignedAcknowledgement = value;
                    NotifyPropertyChanged("RequestSignedAcknowledgement");
                }
            }
        }

        private Boolean __nonRepudiationRequired;

        [DataMember]
        public Boolean NonRepudiationRequired
        {
            get
            {
                return __nonRepudiationRequired;
            }

            set
            {
                if (__nonRepudiationRequired != value)
                {
                    __nonRepudiationRequired = value;
                    NotifyPropertyChanged("NonRepudiationRequired");
                }
            }
        }

        private Boolean __confidential;

        [DataMember]
        public Boolean Confidential
        {
            get
            {
                return __confidential;
            }

            set
            {
                if (__confidential != value)
                {
                    __confidential = value;
                    NotifyPropertyChanged("Confidential");
                }
            }
        }

        /// <summary>
        /// An enum comparison checks only the underlying number, so an undefined enumUseFeature
        /// value cast from an integer is stored and notified like any other.
        /// </summary>
        private enumUseFeature __duplicateElimination;

        [DataMember]
        public enumUseFeature DuplicateElimination
        {
            get
            {
                return __duplicateElimination;
            }

            set
            {
                if (__duplicateElimination != value)
                {
                    __duplicateElimination = value;
                    NotifyPropertyChanged("DuplicateElimination");
                }
            }
        }

        private ULebxmlOverride __ebxmlOverride;

        [DataMember]
        public ULebxmlOverride EbxmlOverride
        {
            get
            {
                return __ebxmlOverride;
            }

            set
            {
                // Casting both sides to object forces a reference comparison and bypasses any ==
                // overload on ULebxmlOverride. A different instance with identical contents still
                // raises a notification. Changing members inside the same instance raises nothing
                // from this class.
                if ((object)__ebxmlOverride != (object)value)
                {
                    // The reference itself is stored, so this template and the caller share one
                    // ULebxmlOverride object. Setting null is allowed, and the field starts as
                    // null.
                    __ebxmlOverride = value;
                    NotifyPropertyChanged("EbxmlOverride");
                }
            }
        }
    }
}
