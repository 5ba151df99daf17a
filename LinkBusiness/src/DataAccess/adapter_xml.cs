/*
 * Converts between an object and the XML text in xmldocument: populateFromUL serializes into a new
 * instance, and populateToUL deserializes the stored text back.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Xml.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    public partial class adapter_xml
    {
        #region Populate Methods

        public static adapter_xml populateFromUL(object ms)
        {
            return new adapter_xml()
            {
                xmldocument =  Serializer.SerializeObject(ms)
            };
        }

        /// <summary>
        /// T should be the type that was serialized into xmldocument.
        /// </summary>
        public T populateToUL<T>() where T:class
        {
            return Serializer.DeserializeObject<T>(this.xmldocument);
        }

        #endregion
    }
}
