/*
 * Extends the base organisation with a routing object, register login fields and a second set of
 * certificate and key strings with change dates, and reports per-property validation through
 * IDataErrorInfo. Every setter that has a backing field compares the new value with the stored one
 * and calls NotifyPropertyChanged with the property's name only when they differ, so reassigning
 * an equal value raises no event. Validation reads the base class's protected fields for Name and
 * EmailAddress, so it sees the same values the base properties expose. All public properties
 * except Error and the indexer are data members and travel with the contract.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// Adds routing, register credentials, scheduled certificate changes and validation to the base
    /// organisation.
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/"), Serializable]
    public class ULorg : ULorgBase, IDataErrorInfo, IUniqueId
    {
        /// <summary>
        /// Routing, HerRegistryUsername and HerRegistryPassword are auto-properties, so changing
        /// them raises no change notification, unlike the field-backed properties below.
        /// </summary>
        [DataMember]
        public ULrouting Routing { get; set; }

        [DataMember]
        public string HerRegistryUsername { get; set; }

        /// <summary>
        /// HerRegistryPassword is serialised with the contract and has no validation rule.
        /// </summary>
        [DataMember]
        public string HerRegistryPassword { get; set; }

        /// <summary>
        /// Error is always null; validation is reported only per property through the indexer.
        /// </summary>
        public string Error => null;

        /// <summary>
        /// Each ?? chain returns the first non-null message, and a later check runs only when the
        /// earlier one gives null; a null or empty Name is reported by the first check and the
        /// length check is skipped. EmailAddress is checked for required, then length, then format,
        /// in that order, while HerRegistryUsername has only a length check and no required check.
        /// Any other column name, including Routing and the certificate, key and date properties,
        /// yields null.
        /// </summary>
        [DoNotAutoTestMe]
        public string this[string columnName] => columnName switch
                                                  {
                                                      "Name"                   => ValidationHelper.StringNullOrEmpty(__name) ?? ValidationHelper.StringMaxLength(__name, DataCommon.DefaultColumnLengthNvarchar255Unicode),
                                                      "EmailAddress"           => ValidationHelper.StringNullOrEmpty(__emailAddress) ?? ValidationHelper.StringMaxLength(__emailAddress, DataCommon.DefaultColumnLengthNvarchar255Unicode) ?? ValidationHelper.ValidEMail(__emailAddress),
                                                      "HerRegistryUsername"    => ValidationHelper.StringMaxLength(HerRegistryUsername, DataCommon.DefaultColumnLengthNvarchar255Unicode),
                                                      _                        => null,
                };

        /// <summary>
        /// UniqueId exposes OrgId through the explicit interface only.
        /// </summary>
        int IUniqueId.UniqueId   => __orgId;

        protected int __scheduledChangeId;
        [DataMember]
        public int ScheduledChangeId
        {
            get
            {
                return __scheduledChangeId;
            }
            set
            {
                if (__scheduledChangeId != value)
                {
                    __scheduledChangeId = value;
                    // The literal must match the property name; if the property were renamed
                    // without it, listeners would be notified under a stale name.
                    NotifyPropertyChanged("ScheduledChangeId");
                }
            }
        }

        /// <summary>
        /// The scheduled fields hold replacement certificate and key pairs alongside the current
        /// ones on the base class.
        /// </summary>
        protected string __scheduledCertificate;
        [DataMember]
        public string ScheduledCertificate
        {
            get
            {
                return __scheduledCertificate;
            }
            set
            {
                // String != compares contents, so assigning an equal string built elsewhere raises
                // no notification.
                if (__scheduledCertificate != value)
                {
                    __scheduledCertificate = value;
                    NotifyPropertyChanged("ScheduledCertificate");
                }
            }
        }

        protected string __scheduledPrivateKey;
        [DataMember]
        public string ScheduledPrivateKey
        {
            get
            {
                return __scheduledPrivateKey;
            }
            set
            {
                if (__scheduledPrivateKey != value)
                {
                    __scheduledPrivateKey = value;
                    NotifyPropertyChanged("ScheduledPrivateKey");
                }
            }
        }

        protected string __scheduledCertificateSigning;
        [DataMember]
        public string ScheduledCertificateSigning
        {
            get
            {
                return __scheduledCertificateSigning;
            }
            set
            {
                if (__scheduledCertificateSigning != value)
                {
                    __scheduledCertificateSigning = value;
                    NotifyPropertyChanged("ScheduledCertificateSigning");
                }
            }
        }

        protected string __scheduledPrivateKeySigning;
        [DataMember]
        public string ScheduledPrivateKeySigning
        {
            get
            {
                return __scheduledPrivateKeySigning;
            }
            set
            {
                if (__scheduledPrivateKeySigning != value)
                {
                    __scheduledPrivateKeySigning = value;
                    NotifyPropertyChanged("ScheduledPrivateKeySigning");
                }
            }
        }
        /// <summary>
        /// Unlike the other backing fields this is a property, yet it only stores the value.
        /// </summary>
        protected System.Nullable<System.DateTime> __scheduledChangeDate { set; get; }
        [DataMember]
        public System.Nullable<System.DateTime> ScheduledChangeDate
        {
            get
            {
                return __scheduledChangeDate;
            }
            set
            {
                // The nullable comparison is lifted: setting null when the value is already null
                // raises nothing, while going from null to a date, or from one date to another,
                // stores the value and notifies once.
                if (__scheduledChangeDate != value)
                {
                    __scheduledChangeDate = value;
                    NotifyPropertyChanged("ScheduledChangeDate");
                }
            }
        }

        protected System.Nullable<System.DateTime> __performedChangeDate;
        [DataMember]
        public System.Nullable<System.DateTime> PerformedChangeDate
        {
            get
            {
                return __performedChangeDate;
            }
            set
            {
                if (__performedChangeDate != value)
                {
                    __performedChangeDate = value;
                    NotifyPropertyChanged("PerformedChangeDate");
                }
            }
        }
    }
}
