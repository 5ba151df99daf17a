/*
 * Shared base for the Organization, Person and Service contacts. It keeps their common data:
 * parent organization, origin, HER id, validity window and lists of addresses, idents, field
 * groups and certificates. The constructors chain: the result-based one calls the address one,
 * which calls the parameterless one. Together they copy a web service result into business
 * objects. GetContactType turns the runtime subclass into the matching enum value.
 */
using System;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses
{
    public abstract class Contact
    {
        #region Constructors

        /// <summary>
        /// Every other constructor chains here, so all five lists start empty and never null after
        /// construction.
        /// </summary>
        protected Contact()
        {
            FieldGroups = new List<FieldGroup>();
            ElectronicAddresses = new List<ElectronicAddress>();
            GeographicAddresses = new List<GeographicAddress>();
            Idents = new List<IdentClass>();
            Certificates = new List<Certificate>();
        }

        /// <summary>
        /// Null address arrays are skipped, which leaves the lists empty. addressInfo itself must
        /// not be null. Each web service item is wrapped through its business class constructor.
        /// </summary>
        protected Contact(AddressInformationResult addressInfo)
            : this()
        {
            if (addressInfo.ElectronicAddresses != null)
            {
                foreach (ElectronicAddressType eat in addressInfo.ElectronicAddresses)
                {
                    ElectronicAddresses.Add(new ElectronicAddress(eat));
                }
            }

            if (addressInfo.GeographicAddresses != null)
            {
                foreach (GeographicAddressType gat in addressInfo.GeographicAddresses)
                {
                    GeographicAddresses.Add(new GeographicAddress(gat));
                }
            }
        }

        /// <summary>
        /// Each call creates a new GUID, so two contacts built from the same result still get
        /// different ContactGuid values. ParentOrg is a fresh Organization made through the
        /// parameterless constructor, so it only has the four parent fields copied here, with empty
        /// lists and no GUID. ContactCreator is always HER on this path.
        /// </summary>
        protected Contact(OrganizationResultElement resultElement, AddressInformationResult addressInfo)
            : this(addressInfo)
        {
            ContactGuid = Guid.NewGuid().ToString();
            ParentOrg = new Organization();
            ParentOrg.OrganizationNumber = resultElement.Parent_OrganizationNumber;
            ParentOrg.Name = resultElement.Parent_OrganizationName;
            ParentOrg.DerivedOrganizationId = resultElement.Parent_DerivedOrganizationID;
            ParentOrg.ReshId = resultElement.Parent_ReshID;
            ContactCreator = enumContactCreator.HER;
            HerId = resultElement.HerID;
            ValidFrom = resultElement.ValidFrom;
            ValidTo = resultElement.ValidTo;
        }
        #endregion

        #region Properties

        /// <summary>
        /// ContactId - THIS PROPERTY IS CREATED AS A NON-DATABASE OPERATION! Is the PK in database.
        /// </summary>
        public int ContactId { get; set; }

        public string ContactGuid { get; set; }

        public Organization ParentOrg { get; set; }

        public enumContactCreator ContactCreator { get; set; }

        public string HerId { get; set; }

        public DateTime? ValidFrom { get; set; }

        public DateTime? ValidTo { get; set; }

        public List<ElectronicAddress> ElectronicAddresses { get; set; }

        public List<GeographicAddress> GeographicAddresses { get; set; }

        public List<IdentClass> Idents { get; set; }

        public List<FieldGroup> FieldGroups { get; set; }

        public List<Certificate> Certificates { get; set; }

        public string CertificateEncrypt { get; set; }
        public string CertificateSign { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Compares exact types, so a further subclass of Organization, Person or Service would
        /// reach the throwing branch.
        /// </summary>
        public enumContactType GetContactType()
        {
            Type type = GetType();
            if (type == typeof(Organization))
            {
                return enumContactType.Organization;
            }
            else if (type == typeof(Person))
            {
                return enumContactType.Person;
            }
            else if (type == typeof(Service))
            {
                return enumContactType.Service;
            }
            else
            {
                throw new Exception(string.Format("Invalid contact type {0}.", type));
            }
        }
        #endregion

    }
}
