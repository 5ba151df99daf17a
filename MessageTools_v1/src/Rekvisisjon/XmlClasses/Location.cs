/*
 * Maps the Location element for XmlSerializer. Its children are a coded Type, a text Description,
 * any number of SubLocation entries, an Address and an Inst. Each is held in a public
 * double-underscore field and wrapped by an XmlIgnore property. Every wrapper except Description
 * creates an empty object or collection on first read, so code can fill nested values without null
 * checks, but each such read also causes that element to be serialized. Description stays null
 * until set, and null fields are left out of the XML.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses {
    
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Location", IsNullable=false)]
    public class Location {
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Type", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Description", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Description;
        
        /// <summary>
        /// A collection field with item type SubLocation is flattened: each item becomes a separate
        /// SubLocation element directly inside Location, and an empty collection writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SubLocation", Type=typeof(SubLocation), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SubLocationCollection __SubLocationCollection;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Address", Type=typeof(Address), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Address __Address;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Inst", Type=typeof(Inst), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Inst __Inst;
        
        /// <summary>
        /// Type is written before Description because of the order in which the fields are
        /// declared; the order of the ignored properties plays no part.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Type {
            get {
                if ((this.__Type == null)) {
                    this.__Type = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return this.__Type;
            }
            set {
                this.__Type = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public string Description {
            get {
                return this.__Description;
            }
            set {
                this.__Description = value;
            }
        }
        
        /// <summary>
        /// Add SubLocation items to the returned collection. The same instance is kept, so items
        /// added through it are serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SubLocationCollection SubLocationCollection {
            get {
                if ((this.__SubLocationCollection == null)) {
                    this.__SubLocationCollection = new SubLocationCollection();
                }
                return this.__SubLocationCollection;
            }
            set {
                this.__SubLocationCollection = value;
            }
        }
        
        /// <summary>
        /// Address and Inst are distinct elements and both may be present. Reading either one
        /// creates an empty object, which is then written as an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Address Address {
            get {
                if ((this.__Address == null)) {
                    this.__Address = new Address();
                }
                return this.__Address;
            }
            set {
                this.__Address = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public Inst Inst {
            get {
                if ((this.__Inst == null)) {
                    this.__Inst = new Inst();
                }
                return this.__Inst;
            }
            set {
                this.__Inst = value;
            }
        }
    }
}
