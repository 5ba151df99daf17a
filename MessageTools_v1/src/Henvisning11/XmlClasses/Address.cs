/*
 * Holds one postal address for XML serialization: street, postal code and city as plain strings,
 * coded values of type CS for the kind of address, county, country and city district, and a list
 * of tele addresses. XmlSerializer reads and writes only the public double-underscore fields. The
 * two properties are marked XmlIgnore, so they only give code a second way to reach the list and
 * an enumerator over it.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Sets the element name used when an Address is the document root. Because IsNullable is
    /// false, no xsi:nil form is written for it.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Address", IsNullable = false)]
    [System.SerializableAttribute()]
    public class Address : ITeleAddressCollectionParent
    {

        /// <summary>
        /// Private, so XmlSerializer leaves it out. It is passed by ref to
        /// CollectionHelper.GetEnumerator, so whatever enumerator the helper stores here stays on
        /// this Address for later reads.
        /// </summary>
        private System.Collections.IEnumerator _teleAddressEnumerator;

        /// <summary>
        /// Each field below has Form Qualified, so its element is written namespace-qualified. With
        /// IsNullable false, a null field is left out of the XML rather than written as a nil
        /// element.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "Type", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public CS __Type;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "StreetAdr", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
        public string __StreetAdr;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "PostalCode", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
        public string __PostalCode;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "City", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
        public string __City;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "County", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public CS __County;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "Country", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public CS __Country;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "CityDistr", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public CS __CityDistr;

        /// <summary>
        /// The field is a collection, but XmlElement names the item type, so each entry is written
        /// as its own TeleAddress element with no wrapping element.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(MessageTools_v1.Messages.Kith.XmlClasses.URL), ElementName = "TeleAddress", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public URLCollection __TeleAddressCollection;

        [System.Xml.Serialization.XmlIgnore()]
        public URLCollection TeleAddressCollection
        {
            get { return __TeleAddressCollection; }
            // Assigning here replaces the serialized field itself, so the new list is what gets
            // written next.
            set { __TeleAddressCollection = value; }

        }

        /// <summary>
        /// Passes the property value together with the cache field by ref, so an enumerator the
        /// helper keeps is tied to this instance rather than to the list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator TeleAddressEnumerator { get { return CollectionHelper.GetEnumerator(TeleAddressCollection, ref _teleAddressEnumerator); } }
    }
}
