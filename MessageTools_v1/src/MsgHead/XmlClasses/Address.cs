/*
 * Holds a postal address for XML serialization. XmlSerializer reads and writes the public
 * double-underscore fields, which carry the XmlElement mappings. The matching properties are
 * marked XmlIgnore and give plain get/set access to the same fields for callers working through
 * IAddress. Code values (type, county, country) are CS objects and the rest are strings, and no
 * property checks or converts its value.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses
{
    /// <summary>
    /// HealthcareProfessional stores only this concrete type, and its Address setter passes any
    /// other IAddress implementation through ConvertToType&lt;Address&gt;() first.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Address")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class Address : ConvertToTypeBase, IAddress
    {
        /// <summary>
        /// IsNullable = false makes XmlSerializer leave the element out when the field is null
        /// instead of writing an xsi:nil element, and the same holds for every field below.
        /// </summary>
        [XmlElement(Type = typeof(CS), ElementName = "Type", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CS __Type;

        /// <summary>
        /// Strings are written as plain element text with no length or format check, so an empty
        /// string produces an empty StreetAdr element while null omits it.
        /// </summary>
        [XmlElement(ElementName = "StreetAdr", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.None, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __StreetAdr;

        [XmlElement(ElementName = "PostalCode", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.None, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __PostalCode;

        [XmlElement(ElementName = "City", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.None, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __City;

        [XmlElement(ElementName = "Postbox", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.None, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Postbox;

        [XmlElement(Type = typeof(CS), ElementName = "County", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CS __County;

        [XmlElement(Type = typeof(CS), ElementName = "Country", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CS __Country;

        /// <summary>
        /// XmlIgnore keeps each property out of the XML so a value is serialized once, through its
        /// field; setting a property is the same as assigning the field.
        /// </summary>
        [XmlIgnore]
        public CS Type
        {
            set
            {
                this.__Type = value;
            }
            get
            {
                return this.__Type;
            }
        }

        [XmlIgnore]
        public string StreetAdr
        {
            set { this.__StreetAdr = value; }
            get { return __StreetAdr; }
        }

        [XmlIgnore]
        public string PostalCode
        {
            set { this.__PostalCode = value; }
            get { return __PostalCode; }
        }

        [XmlIgnore]
        public string City
        {
            set { this.__City = value; }
            get { return __City; }
        }

        [XmlIgnore]
        public string Postbox
        {
            set { this.__Postbox = value; }
            get { return __Postbox; }
        }

        [XmlIgnore]
        public CS County
        {
            set { this.__County = value; }
            get { return __County; }
        }

        [XmlIgnore]
        public CS Country
        {
            set { this.__Country = value; }
            get { return __Country; }
        }
    }
}
