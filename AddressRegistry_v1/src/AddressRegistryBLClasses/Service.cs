/*
 * Contact subclass for a service, adding a code, a group and their descriptions. Only a
 * parameterless constructor exists, so these strings and the base scalars start unset.
 */
namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses
{
    public class Service : Contact
    {
        #region Constructors
        public Service()
        {
        }
        #endregion

        #region Properties
        public string ServiceCode { get; set; }
        public string ServiceDescription { get; set; }
        public string ServiceGroup { get; set; }
        public string ServiceGroupDescription { get; set; }

        #endregion
    }
}
