/*
 * Maps one Location XML element for XmlSerializer: public fields carry the child elements Type,
 * Description, Inst, Address and repeated SubLocation. SubLocationEnum is marked XmlIgnore, so it
 * is never written to XML and only offers a way to walk the SubLocation entries. Because
 * IsNullable is false on every element, a field left null is left out of the output instead of
 * being written as a nil element.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses {
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;

    using System.ComponentModel;
    using System;
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Location", IsNullable=false)]
    public class Location {
        
        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Description", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string /* xsd:string */ __Description;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(typeof(Inst), ElementName="Inst", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Inst __Inst;
        
        [XmlElement(typeof(Address), ElementName="Address", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Address __Address;

        /// <summary>
        /// The field is a collection but the attribute names the item type, so each entry is
        /// written as its own SubLocation element with no wrapping element around the group.
        /// </summary>
        [XmlElement(typeof(SubLocation), ElementName="SubLocation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SubLocationCollection __SubLocationCollection;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IEnumerator SubLocationEnum {
            get {
				// The cache field is passed by reference, so CollectionHelper can store an
				// enumerator in _subLocationEnum and hand the same one back on later reads.
				return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__SubLocationCollection, ref _subLocationEnum);
			}
        }

        private IEnumerator _subLocationEnum;
    }
}
