/*
 * Maps one AdditionalId XML element for XmlSerializer. The public double-underscore fields carry
 * the Id and Type child elements, and the XmlIgnore properties wrap them for code. The Type getter
 * creates an empty CS the first time it is read, so just reading it makes a Type element appear
 * when the object is serialized.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses {
    
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="AdditionalId", IsNullable=false)]
    public class AdditionalId {
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Id;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Type", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
        
        /// <summary>
        /// Plain pass-through: unlike Type, a null Id stays null and the Id element is left out of
        /// the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Id {
            get {
                return this.__Id;
            }
            set {
                this.__Id = value;
            }
        }
        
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
    }
}
