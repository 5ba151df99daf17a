/*
 * Pairs a status code with an aid description for XML output. Both parts are public
 * double-underscore fields mapped by XmlSerializer, and the XmlIgnore properties over them create
 * an empty object on first read. Since IsNullable is false, a null field is skipped, so each
 * element is written once its field is non-null, whether it was set directly or created by a read.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses {
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="StatusHjelpemiddel", IsNullable=false)]
    [System.Serializable()]
    public class StatusHjelpemiddel {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(
            typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS),
            ElementName="Status", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Status;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Status {
            get {
                // Reading Status with no value stored creates an empty CS, which then appears as a
                // Status element on serialization.
                if ((this.__Status == null)) {
                    this.__Status = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return this.__Status;
            }
            set {
                this.__Status = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Hjelpemiddelbeskrivelse),
            ElementName="Hjelpemiddelbeskrivelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Hjelpemiddelbeskrivelse __Hjelpemiddelbeskrivelse;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public Hjelpemiddelbeskrivelse Hjelpemiddelbeskrivelse {
            get {
                // Same lazy creation for the description. Assigning null through the setter
                // removes the element again until the next read.
                if ((this.__Hjelpemiddelbeskrivelse == null)) {
                    this.__Hjelpemiddelbeskrivelse = new Hjelpemiddelbeskrivelse();
                }
                return this.__Hjelpemiddelbeskrivelse;
            }
            set {
                this.__Hjelpemiddelbeskrivelse = value;
            }
        }
    }
}
