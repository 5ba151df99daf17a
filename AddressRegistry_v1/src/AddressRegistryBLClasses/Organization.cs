/*
 * Contact subclass for an organization. Its result-based constructor lets the base fill addresses,
 * GUID, parent organization and validity, then copies the organization's own fields from the same
 * result element.
 */
namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses
{
    public class Organization : Contact
    {
        #region Constructors

        public Organization()
        {
        }

        /// <summary>
        /// The base constructor runs first, so the shared data is set before these fields.
        /// PublicName is not taken from the result and stays null.
        /// </summary>
        public Organization(OrganizationResultElement resultElement, AddressInformationResult addressInfo)
            : base(resultElement, addressInfo)
        {
            Name = resultElement.Name;
            CountyNumber = resultElement.CountyNumber;
            CountyName = resultElement.CountyName;
            ReshId = resultElement.ReshID;
            OrganizationNumber = resultElement.OrganizationNumber;
            DerivedOrganizationId = resultElement.DerivedOrganizationID;
        }
        #endregion

        #region Properties
        public string Name { get; set; }
        public string CountyNumber { get; set; }
        public string CountyName { get; set; }
        public string ReshId { get; set; }
        public string OrganizationNumber { get; set; }
        public string DerivedOrganizationId { get; set; }
        
        public string PublicName
        {
            get;
            set;
        }
        #endregion
    }
}
