/*
 * ULpartner is a WCF data-contract partner entity built on ULpartnerBase. It adds an
 * organization-register identifier, external contact and address fields, a collection of
 * agreements, and data for a scheduled certificate change. Each property setter stores a value
 * only when it differs from the current one and then raises NotifyPropertyChanged with that
 * property's name, so bound views are told only about real changes. The string indexer gives
 * per-column validation messages for IDataErrorInfo. The two static methods copy a partner into an
 * address registry Organization and back: ToAddressRegistry clears and rebuilds the organization's
 * lists, and FromAddressRegistry reads the first entry of each kind.
 */
using System;
using System.Data.SqlTypes;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.AccessControl;
using System.Collections.ObjectModel;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// The DataContract namespace and the DataMember properties make up the serialized contract, so
    /// renaming either changes what remote callers see. IDataErrorInfo is served by Error and the
    /// indexer, and IUniqueId by an explicit implementation further down.
    /// </summary>
    [Serializable, DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
    public class ULpartner : ULpartnerBase, System.ComponentModel.IDataErrorInfo, IUniqueId
    {
        /// <summary>
        /// The external ID from the organization register
        /// </summary>
        protected string __partnerGuid = null;
        /// <summary>
        /// Both conversion methods copy this value to and from Organization.ContactGuid.
        /// </summary>
        [DoNotAutoTestMe, DataMember]
        public string PartnerGuid
        {
            get
            {
                return __partnerGuid;

            }
            set
            {
                // String != compares content, so assigning an equal string raises no
                // PropertyChanged event.
                if (__partnerGuid != value)
                {
                    __partnerGuid = value;
                    NotifyPropertyChanged("PartnerGuid");
                }
            }
        }

        /// <summary>
        /// Travels to the registry as an electronic address of type LDAP and is read back from the
        /// first such address.
        /// </summary>
        private string __LdapUrl = null;
        /// <summary>
        /// Url address to LDAP
        /// </summary>
        [DataMember]
        public string LdapUrl
        {
            get
            {
                return __LdapUrl;

            }
            set
            {
                if (__LdapUrl != value)
                {
                    __LdapUrl = value;
                    NotifyPropertyChanged("LdapUrl");
                }
            }
        }

        /// <summary>
        /// Stored in the registry as the street name of an STList geographic address, which it
        /// shares with ExtZip.
        /// </summary>
        private string __extAddress;
        /// <summary>
        /// Address
        /// </summary>
        [DataMember]
        public string ExtAddress
        {
            get
            {
                return __extAddress;
            }
            set
            {
                if (__extAddress != value)
                {
                    __extAddress = value;
                    NotifyPropertyChanged("ExtAddress");
                }
            }
        }

        /// <summary>
        /// Validated to at most 45 characters and mapped to the ZipCode of the same STList address
        /// as ExtAddress.
        /// </summary>
        private string __extZip;
        /// <summary>
        /// Zip code and postal area as printed
        /// </summary>
        [DataMember]
        public string ExtZip
        {
            get
            {
                return __extZip;
            }
            set
            {
                if (__extZip != value)
                {
                    __extZip = value;
                    NotifyPropertyChanged("ExtZip");
                }
            }
        }

        /// <summary>
        /// Mapped to Organization.CountyName in both directions.
        /// </summary>
        private string __extCounty;
        /// <summary>
        /// County
        /// </summary>
        [DataMember]
        public string ExtCounty
        {
            get
            {
                return __extCounty;
            }
            set
            {
                if (__extCounty != value)
                {
                    __extCounty = value;
                    NotifyPropertyChanged("ExtCounty");
                }
            }
        }

        /// <summary>
        /// Maps to a Phone-type electronic address; an empty value produces no registry entry.
        /// </summary>
        private string __extPhone;
        /// <summary>
        /// Phonenumber
        /// </summary>
        [DataMember]
        public string ExtPhone
        {
            get
            {
                return __extPhone;
            }
            set
            {
                if (__extPhone != value)
                {
                    __extPhone = value;
                    NotifyPropertyChanged("ExtPhone");
                }
            }
        }

        /// <summary>
        /// Maps to a Fax-type electronic address; an empty value produces no registry entry.
        /// </summary>
        private string __extFax;
        /// <summary>
        /// Faxnumber
        /// </summary>
        [DataMember]
        public string ExtFax
        {
            get
            {
                return __extFax;
            }
            set
            {
                if (__extFax != value)
                {
                    __extFax = value;
                    NotifyPropertyChanged("ExtFax");
                }
            }
        }

        /// <summary>
        /// Not an address in the registry: it travels as a named Field inside the LinkPartner field
        /// group.
        /// </summary>
        private string __extContactPerson;
        /// <summary>
        /// Contact person
        /// </summary>
        [DataMember]
        public string ExtContactPerson
        {
            get
            {
                return __extContactPerson;
            }
            set
            {
                if (__extContactPerson != value)
                {
                    __extContactPerson = value;
                    NotifyPropertyChanged("ExtContactPerson");
                }
            }
        }

        /// <summary>
        /// Carried in the same LinkPartner field group as ExtContactPerson, under the field name
        /// "ExtNotes".
        /// </summary>
        private string __extNotes;
        /// <summary>
        /// Notes
        /// </summary>
        [DataMember]
        public string ExtNotes
        {
            get
            {
                return __extNotes;
            }
            set
            {
                if (__extNotes != value)
                {
                    __extNotes = value;
                    NotifyPropertyChanged("ExtNotes");
                }
            }
        }

        /// <summary>
        /// Name to presents
        /// </summary>
        protected string __publicName;
        /// <summary>
        /// Copied directly to and from Organization.PublicName.
        /// </summary>
        [DataMember]
        public string PublicName
        {
            get
            {
                return __publicName;

            }
            set
            {
                if (__publicName != value)
                {
                    __publicName = value;
                    NotifyPropertyChanged("PublicName");
                }
            }
        }

        private ObservableCollection<ULPartnerAgreement> __partnerAgreements = null;
        /// <summary>
        /// Contains all the agreements
        /// </summary>
        [DataMember]
        public ObservableCollection<ULPartnerAgreement> PartnerAgreements
        {
            get
            {
                // The collection is created on first read, so the getter never returns null. If
                // null is assigned, the next read silently creates a new empty collection and
                // raises no notification.
                if (__partnerAgreements == null)
                {
                    __partnerAgreements = new ObservableCollection<ULPartnerAgreement>();
                }
                return __partnerAgreements;
            }
            set
            {
                if (__partnerAgreements != value)
                {
                    __partnerAgreements = value;
                    NotifyPropertyChanged("PartnerAgreements");
                }
            }
        }

        /// <summary>
        /// Always null, so no object-level error is reported; validation comes only from the column
        /// indexer.
        /// </summary>
        public string Error
        {
            get { return null; }
        }


        [DoNotAutoTestMe]
        public string this[string columnName]
        {
            get
            {
                // Unknown column names fall through the switch and return null, meaning "no
                // error".
                string result = null;
                // Vanlige felt
                switch (columnName)
                {
                    case "Name":
                        // The ?? chain returns the first non-null message, so an empty name
                        // reports only the emptiness error and the length check runs only on a
                        // non-empty value.
                        result = ValidationHelper.StringNullOrEmpty(__name) ??
                                 ValidationHelper.StringMaxLength(__name, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                    case "EmailAddress":
                        // Checks run in order: empty, then length, then e-mail format. The format
                        // message appears only for a non-empty address within the length limit.
                        result = ValidationHelper.StringNullOrEmpty(__emailAddress) ??
                                 (ValidationHelper.StringMaxLength(__emailAddress, DataCommon.DefaultColumnLengthNvarchar255Unicode) ??
                                  ValidationHelper.ValidEMail(__emailAddress));
                        break;
                    case "ExtAddress":
                        // The external fields may be empty; only their length is checked.
                        result = ValidationHelper.StringMaxLength(__extAddress, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                    case "ExtZip":
                        // Zip, phone and fax share the 45-character limit.
                        result = ValidationHelper.StringMaxLength(__extZip, 45);
                        break;
                    case "ExtCounty":
                        result = ValidationHelper.StringMaxLength(__extCounty, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                    case "ExtPhone":
                        result = ValidationHelper.StringMaxLength(__extPhone, 45);
                        break;
                    case "ExtFax":
                        result = ValidationHelper.StringMaxLength(__extFax, 45);
                        break;
                    case "ExtContactPerson":
                        result = ValidationHelper.StringMaxLength(__extContactPerson, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                    case "ExtNotes":
                        result = ValidationHelper.StringMaxLength(__extNotes, 1073741823);
                        break;
                }
                return result;
            }
        }


        /// <summary>
        /// Some styggklumsete constructs mainly due to WCF
        /// </summary>
        int IUniqueId.UniqueId
        {
            // Explicit implementation: UniqueId is reachable only through an IUniqueId reference
            // and returns __partnerId.
            get { return __partnerId; }
        }

        /// <summary>
        /// Convert Link partner to adress registry organization
        /// </summary>
        /// <param name="linkPartner">Link partner to convert</param>
        /// <param name="eOrg">Organization object to be filled with values</param>
        public static void ToAddressRegistry(ULpartner linkPartner, Organization eOrg)
        {
            // Scalar fields are overwritten without checks, so null values on the partner also
            // clear the organization's values.
            eOrg.ContactGuid = linkPartner.PartnerGuid;
            eOrg.CertificateEncrypt = linkPartner.Certificate;
            eOrg.CertificateSign = linkPartner.CertificateSigning;

            eOrg.Name = linkPartner.Name;
            eOrg.PublicName = linkPartner.PublicName;
            eOrg.CountyName = linkPartner.ExtCounty;

            // Avoid duplicates
            eOrg.ElectronicAddresses.Clear();
            // Both address lists are emptied first, so calling this repeatedly on the same
            // Organization does not pile up entries.
            eOrg.GeographicAddresses.Clear();

            // Only non-empty values create an address entry. With no e-mail, the organization ends
            // up with no Email address at all.
            if (!String.IsNullOrEmpty(linkPartner.EmailAddress))
            {
                eOrg.ElectronicAddresses.Add(new ElectronicAddress(ElectronicAddressCodeTypeCode.Email, linkPartner.EmailAddress, null));
            }

            // One STList address is added if either the street or the zip is present. For example,
            // ExtAddress null and ExtZip "0150" give one entry with a null street and zip "0150".
            if (!String.IsNullOrEmpty(linkPartner.ExtAddress) || !String.IsNullOrEmpty(linkPartner.ExtZip))
            {
                eOrg.GeographicAddresses.Add(new GeographicAddress(GeographicAddressCodeTypeCode.STList, linkPartner.ExtAddress, null, linkPartner.ExtZip, null, null));
            }

            if (!String.IsNullOrEmpty(linkPartner.ExtPhone))
            {
                eOrg.ElectronicAddresses.Add(new ElectronicAddress(ElectronicAddressCodeTypeCode.Phone, linkPartner.ExtPhone, null));
            }

            if (!String.IsNullOrEmpty(linkPartner.ExtFax))
            {
                eOrg.ElectronicAddresses.Add(new ElectronicAddress(ElectronicAddressCodeTypeCode.Fax, linkPartner.ExtFax, null));
            }

            if (!String.IsNullOrEmpty(linkPartner.LdapUrl))
            {
                eOrg.ElectronicAddresses.Add(new ElectronicAddress(ElectronicAddressCodeTypeCode.LDAP, linkPartner.LdapUrl, null));
            }

            // All field groups are removed, not just the LinkPartner group. The new group is
            // always added with both fields, even when their values are null.
            eOrg.FieldGroups.Clear();
            FieldGroup fld = new FieldGroup(enumFieldGroupType.LinkPartner, "Link partner fields");
            fld.Fields.Add(new Field("ExtContactPerson", linkPartner.ExtContactPerson));
            fld.Fields.Add(new Field("ExtNotes", linkPartner.ExtNotes));
            eOrg.FieldGroups.Add(fld);

            //fill the idents; the first ENH, HER and RSH go to their own fields
            eOrg.Idents.Clear();
            // The three dedicated fields are reset to null so the "first one wins" tests below
            // start fresh. Otherwise an old value on eOrg would keep the partner's ident out.
            eOrg.OrganizationNumber = null;
            eOrg.HerId = null;
            eOrg.ReshId = null;
            foreach (ULident ident in linkPartner.PartnerIdents)
            {
                // The first ENH, HER and RSH idents fill the dedicated fields, and later ones of
                // the same type go to Idents. For example, ENH "1", ENH "2", HER "3" give
                // OrganizationNumber "1", HerId "3" and Idents [ENH "2"].
                if (ident.TypeId == "ENH" && eOrg.OrganizationNumber == null)
                {
                    eOrg.OrganizationNumber = ident.Ident;
                }
                else if (ident.TypeId == "HER" && eOrg.HerId == null)
                {
                    eOrg.HerId = ident.Ident;
                }
                else if (ident.TypeId == "RSH" && eOrg.ReshId == null)
                {
                    eOrg.ReshId = ident.Ident;
                }
                else
                {
                    eOrg.Idents.Add(new IdentClass(ident.TypeId, ident.Ident));
                }
            }
        }

        /// <summary>
        /// Convert address registry organization to Link partner
        /// </summary>
        /// <param name="eOrg">Organization object to convert</param>
        /// <param name="linkPartner">Link partner to be filled with values</param>
        public static void FromAddressRegistry(Organization eOrg, ULpartner linkPartner)
        {
            // Values are assigned through the property setters, so PropertyChanged fires for each
            // field that actually changes.
            linkPartner.PartnerGuid = eOrg.ContactGuid;
            linkPartner.Certificate = eOrg.CertificateEncrypt;
            linkPartner.CertificateSigning = eOrg.CertificateSign;

            linkPartner.Name = eOrg.Name;
            linkPartner.PublicName = eOrg.PublicName;
            linkPartner.ExtCounty = eOrg.CountyName;

            // FirstOrDefault yields null when there is no entry of that type, so a missing address
            // clears the partner's field. Further entries of the same type are ignored.
            linkPartner.EmailAddress = eOrg.ElectronicAddresses.Where(a => a.AddressType == ElectronicAddressCodeTypeCode.Email).Select(a => a.Address).FirstOrDefault();
            // The street and the zip are read separately, but both come from the first STList
            // address.
            linkPartner.ExtAddress = eOrg.GeographicAddresses.Where(a => a.AddressType == GeographicAddressCodeTypeCode.STList).Select(a => a.Streetname).FirstOrDefault();
            linkPartner.ExtZip = eOrg.GeographicAddresses.Where(a => a.AddressType == GeographicAddressCodeTypeCode.STList).Select(a => a.ZipCode).FirstOrDefault();
            linkPartner.ExtPhone = eOrg.ElectronicAddresses.Where(a => a.AddressType == ElectronicAddressCodeTypeCode.Phone).Select(a => a.Address).FirstOrDefault();
            linkPartner.ExtFax = eOrg.ElectronicAddresses.Where(a => a.AddressType == ElectronicAddressCodeTypeCode.Fax).Select(a => a.Address).FirstOrDefault();
            linkPartner.LdapUrl = eOrg.ElectronicAddresses.Where(a => a.AddressType == ElectronicAddressCodeTypeCode.LDAP).Select(a => a.Address).FirstOrDefault();

            // If the organization has no LinkPartner field group, ExtContactPerson and ExtNotes
            // keep their current values. In that case they are not cleared like the address
            // fields.
            FieldGroup fld = eOrg.FieldGroups.Where(a => a.Type == enumFieldGroupType.LinkPartner).FirstOrDefault();
            if (fld != null)
            {
                // A field name missing from the group yields null for that property.
                linkPartner.ExtContactPerson = fld.Fields.Where(a => a.FieldName == "ExtContactPerson").Select(a => a.Value).FirstOrDefault();
                linkPartner.ExtNotes = fld.Fields.Where(a => a.FieldName == "ExtNotes").Select(a => a.Value).FirstOrDefault();
            }

            // PartnerIdents is not cleared here, so existing entries stay and each call appends
            // again. ENH, HER and RSH are added first, so a later ToAddressRegistry puts them back
            // into the dedicated fields.
            if (!String.IsNullOrEmpty(eOrg.OrganizationNumber))
            {
                linkPartner.PartnerIdents.Add(new ULident() { TypeId = "ENH", Ident = eOrg.OrganizationNumber });
            }
            if (!String.IsNullOrEmpty(eOrg.HerId))
            {
                linkPartner.PartnerIdents.Add(new ULident() { TypeId = "HER", Ident = eOrg.HerId });
            }
            if (!String.IsNullOrEmpty(eOrg.ReshId))
            {
                linkPartner.PartnerIdents.Add(new ULident() { TypeId = "RSH", Ident = eOrg.ReshId });
            }

            // The remaining idents follow in the registry's order, with their type and value
            // copied as they are.
            foreach (IdentClass idc in eOrg.Idents)
            {
                linkPartner.PartnerIdents.Add(new ULident() { TypeId = idc.TypeId, Ident = idc.Ident });
            }
        }

        /// <summary>
        /// The ID of the key used by a scheduled certificate change
        /// </summary>
        protected int __scheduledChangeId = -1;
        /// <summary>
        /// Starts at -1 until a value is assigned.
        /// </summary>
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
                    NotifyPropertyChanged("ScheduledChangeId");
                }
            }
        }

        /// <summary>
        /// A scheduled certificate change
        /// </summary>
        protected string __scheduledCertificate = null;
        /// <summary>
        /// Pending encryption certificate that goes with ScheduledChangeId and ScheduledChangeDate.
        /// </summary>
        [DataMember]
        public string ScheduledCertificate
        {
            get
            {
                return __scheduledCertificate;

            }
            set
            {
                if (__scheduledCertificate != value)
                {
                    __scheduledCertificate = value;
                    NotifyPropertyChanged("ScheduledCertificate");
                }
            }
        }

        /// <summary>
        /// The private key for a scheduled certificate change
        /// </summary>
        protected string __scheduledPrivateKey = null;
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

        /// <summary>
        /// A scheduled certificate change for signing
        /// </summary>
        protected string __scheduledCertificateSigning = null;
        /// <summary>
        /// Signing counterpart of ScheduledCertificate, with its own key in
        /// ScheduledPrivateKeySigning.
        /// </summary>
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


        /// <summary>
        /// The private key for a scheduled certificate change for signing
        /// </summary>
        protected string __scheduledPrivateKeySigning = null;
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
        /// When to change certificate
        /// </summary>
        protected DateTime? __scheduledChangeDate { get; set; }
        /// <summary>
        /// The backing member is an auto-property rather than a field. With DateTime?, two nulls
        /// compare equal, and null against a date counts as a change.
        /// </summary>
        [DataMember]
        public DateTime? ScheduledChangeDate
        {
            get
            {
                return __scheduledChangeDate;
            }
            set
            {
                if (__scheduledChangeDate != value)
                {
                    __scheduledChangeDate = value;
                    NotifyPropertyChanged("ScheduledChangeDate");
                }
            }
        }

        /// <summary>
        /// When certificate change was performed
        /// </summary>
        protected DateTime? __performedChangeDate = null;
        /// <summary>
        /// Stays null until a value is assigned.
        /// </summary>
        [DataMember]
        public DateTime? PerformedChangeDate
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

        /// <summary>
        /// Date of last update
        /// </summary>
        protected DateTime? __lastUpdated = null;
        [DataMember]
        public DateTime? LastUpdated
        {
            get
            {
                return __lastUpdated;
            }
            set
            {
                if (__lastUpdated != value)
                {
                    __lastUpdated = value;
                    NotifyPropertyChanged("LastUpdated");
                }
            }
        }

        /// <summary>
        /// Automatically update partner
        /// </summary>
        protected Boolean? __autoUpdate = null;
        /// <summary>
        /// A nullable Boolean has three states, so setting false over null counts as a change and
        /// raises a notification.
        /// </summary>
        [DataMember]
        public Boolean? AutoUpdate
        {
            get
            {
                return __autoUpdate;
            }
            set
            {
                if (__autoUpdate != value)
                {
                    __autoUpdate = value;
                    NotifyPropertyChanged("AutoUpdate");
                }
            }
        }

        protected enumPartnerCreationType? __autoCreated = null;
        /// <summary>
        /// A nullable enum: null is a distinct value from every enumPartnerCreationType member, and
        /// the setter compares by value.
        /// </summary>
        [DataMember]
        public enumPartnerCreationType? AutoCreated
        {
            get
            {
                return __autoCreated;
            }
            set
            {
                if (__autoCreated != value)
                {
                    __autoCreated = value;
                    NotifyPropertyChanged("AutoCreated");
                }
            }
        }
    }
}
