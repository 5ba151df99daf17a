/*
 * Records whether the patient and the next of kin were informed, as two optional XML booleans.
 * Each bool field pairs with a Specified field that XmlSerializer checks: the element is written
 * only when the flag is true, and reading the element sets the flag. The properties set the flag
 * on every assignment, so any value assigned through them is emitted, false included.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses {
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="InformertOm", IsNullable=false)]
    [System.Serializable()]
    public class InformertOm {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PasientInformert", IsNullable=false,
            Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PasientInformert;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PasientInformertSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ParorendeInformert", IsNullable=false,
            Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ParorendeInformert;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ParorendeInformertSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool PasientInformert {
            get {
                return this.__PasientInformert;
            }
            set {
                this.__PasientInformert = value;
                // Marking the value as present here is what lets false be sent explicitly instead
                // of the element being left out.
                this.__PasientInformertSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool ParorendeInformert {
            get {
                return this.__ParorendeInformert;
            }
            set {
                this.__ParorendeInformert = value;
                // Same rule as PasientInformert: assigning only the raw __ParorendeInformert field
                // leaves the element out.
                this.__ParorendeInformertSpecified = true;
            }
        }
    }
}
