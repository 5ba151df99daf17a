/*
 * Wraps a single text naming where an event took place, mapped to XML through the public
 * __StedHendelse field, while the StedHendelse property passes straight through to it.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses {
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="StedForHendelse", IsNullable=false)]
    [System.Serializable()]
    public class StedForHendelse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="StedHendelse", IsNullable=false,
            Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __StedHendelse;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string StedHendelse {
            get {
                // No default is created: a null value is left out of the XML, while an empty
                // string is written as an empty element.
                return this.__StedHendelse;
            }
            set {
                this.__StedHendelse = value;
            }
        }
    }
}
