/*
 * Business form of a postal address, converted to and from the web service's
 * GeographicAddressType. It does this through a copying constructor and the static ToBL and ToWS
 * methods. The web service side wraps the address kind in a code object; this class keeps the bare
 * code next to street, number, zip code, postal area and PO box.
 */
using System;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses
{
    public class GeographicAddress
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GeographicAddress()
        {
        }

        /// <summary>
        /// Every field is copied only when t has an AddressType. A source without one gives an
        /// address whose strings are all null and whose type is the enum default. This differs from
        /// ToBL, which copies the strings either way. t must not be null.
        /// </summary>
        public GeographicAddress(GeographicAddressType t)
        {
            if (null != t.AddressType)
            {
                AddressType = t.AddressType.Code;
                Streetname = t.Streetname;
                Streetnumber = t.Streetnumber;
                ZipCode = t.ZipCode;
                PostalArea = t.PostalArea;
                POBoxNumber = t.POBoxNumber;
            }
        }

        public GeographicAddress(GeographicAddressCodeTypeCode addressType, string streetname, string streetnumber, string zipCode, string postalArea, string poPoxNumber)
        {
            AddressType = addressType;
            Streetname = streetname;
            Streetnumber = streetnumber;
            ZipCode = zipCode;
            PostalArea = postalArea;
            POBoxNumber = poPoxNumber;
        }

        public GeographicAddressCodeTypeCode AddressType { get; set; }
        public string Streetname { get; set; }
        public string Streetnumber { get; set; }
        public string ZipCode { get; set; }
        public string PostalArea { get; set; }
        public string POBoxNumber { get; set; }

        /// <summary>
        /// Only the type is guarded; the street, zip, postal area and PO box fields are copied even
        /// when lh has no AddressType, and then rh keeps its earlier type.
        /// </summary>
        public static void ToBL(GeographicAddressType lh, GeographicAddress rh)
        {
            if (null == lh || null == rh)
            {
                throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
            }

            if (null != lh.AddressType)
            {
                rh.AddressType = lh.AddressType.Code;
            }
            rh.Streetname = lh.Streetname;
            rh.Streetnumber = lh.Streetnumber;
            rh.ZipCode = lh.ZipCode;
            rh.PostalArea = lh.PostalArea;
            rh.POBoxNumber = lh.POBoxNumber;
        }

        /// <summary>
        /// Always puts a new code object on rh, so an earlier AddressType instance on rh is
        /// replaced rather than changed.
        /// </summary>
        public static void ToWS(GeographicAddress lh, GeographicAddressType rh)
        {
            if (null == lh || null == rh)
            {
                throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
            }

            rh.AddressType = new GeographicAddressCodeType();
            rh.AddressType.Code = lh.AddressType;
            rh.Streetname = lh.Streetname;
            rh.Streetnumber = lh.Streetnumber;
            rh.ZipCode = lh.ZipCode;
            rh.PostalArea = lh.PostalArea;
            rh.POBoxNumber = lh.POBoxNumber;
        }
    }
}
