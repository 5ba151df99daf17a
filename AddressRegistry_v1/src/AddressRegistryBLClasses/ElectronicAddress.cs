/*
 * Business form of an electronic address, converted to and from the web service's
 * ElectronicAddressType. It does this through a copying constructor and the static ToBL and ToWS
 * methods. The web service type wraps the address kind in a code object, while this class holds
 * the bare code.
 */
using System;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses
{
    public class ElectronicAddress
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ElectronicAddress()
        {
        }

        /// <summary>
        /// t must not be null. When t has no AddressType, the enum keeps its default value, while
        /// Address and Description are still copied.
        /// </summary>
        public ElectronicAddress(ElectronicAddressType t)
        {
            if (null != t.AddressType)
            {
                AddressType = t.AddressType.Code;
            }
            Address = t.Address;
            Description = t.Description;
        }

        public ElectronicAddress(ElectronicAddressCodeTypeCode addressType, string address, string description)
        {
            AddressType = addressType;
            Address = address;
            Description = description;
        }

        public ElectronicAddressCodeTypeCode AddressType { get; set; }
        public string Address { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Fills an existing rh rather than returning a new object. If lh has no AddressType, rh
        /// keeps whatever AddressType it already had.
        /// </summary>
        public static void ToBL(ElectronicAddressType lh, ElectronicAddress rh)
        {
            if (null == lh || null == rh)
            {
                throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
            }

            if (null != lh.AddressType)
            {
                rh.AddressType = lh.AddressType.Code;
            }
            rh.Address = lh.Address;
            rh.Description = lh.Description;
        }

        /// <summary>
        /// Always replaces rh's code object with a new one, so any earlier AddressType object on rh
        /// is dropped and never changed in place.
        /// </summary>
        public static void ToWS(ElectronicAddress lh, ElectronicAddressType rh)
        {
            if (null == lh || null == rh)
            {
                throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
            }

            rh.AddressType = new ElectronicAddressCodeType();
            rh.AddressType.Code = lh.AddressType;
            rh.Address = lh.Address;
            rh.Description = lh.Description;
        }
    }
}
