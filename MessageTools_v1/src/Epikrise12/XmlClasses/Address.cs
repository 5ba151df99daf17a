/*
 * Address holds one postal address for XmlSerializer. Each public double-underscore field maps to
 * a qualified child element of Address, while the XmlIgnore properties give code a plainer way in
 * without adding elements of their own. Type, County, Country and CityDistr are coded CS values;
 * street, postal code and city are plain strings; the tele addresses sit in a URLCollection. Every
 * element is marked IsNullable=false, so a field left null is omitted rather than written as nil.
 * The class declares ITeleAddressCollectionParent.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses {
    using System.Xml.Serialization;
    using System.Xml;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Address", IsNullable=false)]
    public class Address : ITeleAddressCollectionParent {
        
        /// <summary>
        /// Slot that TeleAddressEnumerator passes by ref to CollectionHelper.GetEnumerator, so the
        /// helper can keep an enumerator here between reads. Being private, it is never written by
        /// XmlSerializer.
        /// </summary>
        private System.Collections.IEnumerator _teleAddressEnumerator;
        
        /// <summary>
        /// Type, County, Country and CityDistr all use the Kith CS type; the Type argument names
        /// the class the serializer builds when reading the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="StreetAdr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __StreetAdr;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="PostalCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __PostalCode;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="City", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __City;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="County", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __County;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Country", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Country;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="CityDistr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __CityDistr;

        /// <summary>
        /// With XmlElement and an item Type on a collection, XmlSerializer writes each URL as its
        /// own TeleAddress element directly inside Address, with no wrapper element. A null or
        /// empty collection writes no TeleAddress at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL), ElementName="TeleAddress", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public URLCollection __TeleAddressCollection;
        
        /// <summary>
        /// Reads and writes the very field the serializer uses, so a collection assigned here is
        /// the one that gets written out. XmlIgnore keeps it from producing a second set of
        /// TeleAddress elements.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public URLCollection TeleAddressCollection {
            get {
                return this.__TeleAddressCollection;
            }
            set {
                this.__TeleAddressCollection = value;
            }
        }
        
        /// <summary>
        /// Goes through the TeleAddressCollection property and hands _teleAddressEnumerator by ref
        /// to CollectionHelper.GetEnumerator. Whatever that helper stores in the field is what
        /// later reads of this property build on.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.IEnumerator TeleAddressEnumerator {
            get {
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.TeleAddressCollection, ref this._teleAddressEnumerator);
            }
        }
    }
}
