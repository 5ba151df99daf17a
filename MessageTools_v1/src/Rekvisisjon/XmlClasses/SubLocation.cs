/*
 * Maps one SubLocation element for XmlSerializer, with a Type held as CS and a Place string. Type
 * is created empty on first read, Place stays null until set, and null fields produce no element.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses {
    
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="SubLocation", IsNullable=false)]
    public class SubLocation {
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Type", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Place", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Place;
        
        /// <summary>
        /// Because Type is created on read, reading it on an entry without one writes an empty Type
        /// element when the enclosing Location is serialized.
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
        
        /// <summary>
        /// Null omits the Place element, while an empty string writes an empty one.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Place {
            get {
                return this.__Place;
            }
            set {
                this.__Place = value;
            }
        }
    }
}
