/*
 * Defines the XML-serialized shape of an address in the felleskomponent1 schema. The raw data sits
 * in public double-underscore fields, and the IAddress view sits in matching properties.
 * XmlSerializer reads and writes only the fields, because each property is marked XmlIgnore. Code
 * working through IAddress reads and writes those same fields through the properties.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses
{
    /// <summary>
    /// Maps the class to the XML type Address in the felleskomponent1 namespace; the editor
    /// attribute shows it only where advanced members are listed.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Address", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
    public class Address : ConvertToTypeBase, IAddress
    {
        /// <summary>
        /// Each element is namespace-qualified, and IsNullable=false means a null field is left out
        /// of the output instead of being written as an xsi:nil element. Type, County and Country
        /// hold coded values of type CS.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Type", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CS __Type;

        /// <summary>
        /// The free-text parts of the address are written as xs:string elements in the same
        /// namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "StreetAdr", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __StreetAdr;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "PostalCode", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __PostalCode;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "City", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __City;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Postbox", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Postbox;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "County", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CS __County;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Country", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CS __Country;



        #region Implementation Interface IAddress

        /// <summary>
        /// Pass-through accessors: each property reads and writes its backing field directly with
        /// no validation, so a value set here is exactly what the serializer writes.
        /// </summary>
        [XmlIgnore]
        public CS Type
        {
            get { return __Type; }
            set { __Type = value; }
        }

        [XmlIgnore]
        public string StreetAdr
        {
            get { return __StreetAdr; }
            set { __StreetAdr = value; }
        }

        [XmlIgnore]
        public string PostalCode
        {
            get { return __PostalCode; }
            set { __PostalCode = value; }
        }

        [XmlIgnore]
        public string City
        {
            get { return __City; }
            set { __City = value; }
        }

        [XmlIgnore]
        public string Postbox
        {
            get { return __Postbox; }
            set { __Postbox = value; }
        }

        [XmlIgnore]
        public CS County
        {
            get { return __County; }
            set { __County = value; }
        }

        [XmlIgnore]
        public CS Country
        {
            get { return __Country; }
            set { __Country = value; }
        }

        #endregion Implementation Interface IAddress
    }
}
