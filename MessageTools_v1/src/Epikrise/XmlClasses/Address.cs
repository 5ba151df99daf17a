/*
 * Maps the Address element for XmlSerializer. The public double-underscore fields carry the XML
 * data, and each is bound to a qualified child element. The XmlIgnore properties give code access
 * to the same data without the serializer writing it a second time. Type, County, Country and
 * CityDistr are CS values, StreetAdr, PostalCode and City are plain strings, and TeleAddress is a
 * list of URL items. The class meets ITeleAddressCollectionParent through TeleAddressCollection,
 * and TeleAddressEnumerator walks that list.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
    using System.Collections;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="Address", IsNullable=false)]
    [System.Serializable()]
    public class Address : ITeleAddressCollectionParent
    {
        /// <summary>
        /// With IsNullable=false, a null field is left out of the output instead of being written
        /// as a nil element, so any of these parts may be absent from the XML. A part that is
        /// missing from the input reads back as null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(string), ElementName="StreetAdr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __StreetAdr;
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(string), ElementName="PostalCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __PostalCode;
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(string), ElementName="City", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __City;
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="County", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __County;
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Country", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Country;
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="CityDistr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __CityDistr;
        /// <summary>
        /// The collection field carries XmlElementAttribute rather than an array attribute, so each
        /// URL item is written as its own TeleAddress element directly under Address, with no
        /// wrapper element. A null collection writes no TeleAddress elements at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL), ElementName="TeleAddress", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public URLCollection __TeleAddressCollection;
        /// <summary>
        /// Receives whatever enumerator the helper below assigns. It is passed by ref so that
        /// Tools.CollectionHelper can set it.
        /// </summary>
        private IEnumerator _teleAddressEnumerator;
        /// <summary>
        /// XmlIgnore keeps this wrapper out of the XML, because the public field above already
        /// carries the same list. The setter replaces the list reference and leaves
        /// _teleAddressEnumerator as it was.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public URLCollection TeleAddressCollection
        {
            get
            {
                return this.__TeleAddressCollection;
            }
            set
            {
                this.__TeleAddressCollection = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator TeleAddressEnumerator
        {
            get
            {
                // Reads the list through the property rather than the field. It lets
                // Tools.CollectionHelper read _teleAddressEnumerator and, through the ref
                // parameter, set it, so what a later call returns depends on what the helper
                // stored there.
                return Tools.CollectionHelper.GetEnumerator(TeleAddressCollection, ref _teleAddressEnumerator);
            }
        }
    }
}
