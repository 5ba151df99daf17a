/*
 * Maps the Pretreatment element for XmlSerializer with two children: a Heading held as CS and a
 * TextResultValue string. Heading is created empty on its first read and reused after that, while
 * TextResultValue stays null until assigned. Null fields are omitted from the XML.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses {
    
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Pretreatment", IsNullable=false)]
    public class Pretreatment {
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Heading", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Heading;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TextResultValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TextResultValue;
        
        /// <summary>
        /// Reading Heading on a message that had none turns it into an empty Heading element the
        /// next time the message is serialized. Check __Heading for null to test whether it is
        /// present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Heading {
            get {
                if ((this.__Heading == null)) {
                    this.__Heading = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return this.__Heading;
            }
            set {
                this.__Heading = value;
            }
        }
        
        /// <summary>
        /// An empty string writes an empty TextResultValue element, while null writes none.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string TextResultValue {
            get {
                return this.__TextResultValue;
            }
            set {
                this.__TextResultValue = value;
            }
        }
    }
}
