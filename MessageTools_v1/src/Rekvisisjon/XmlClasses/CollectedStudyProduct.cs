/*
 * Maps the CollectedStudyProduct element for XmlSerializer. Type and RefRelatedProd are plain
 * strings passed straight through, and ProducedDate is a TS that the getter creates on first read.
 * Fields are written in declaration order, and any field left null produces no element.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses {
    
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CollectedStudyProduct", IsNullable=false)]
    public class CollectedStudyProduct {
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Type;
        
        /// <summary>
        /// This is the only object-valued field here, so it is the only element that a read can
        /// bring into existence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ProducedDate", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __ProducedDate;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="RefRelatedProd", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __RefRelatedProd;
        
        [System.Xml.Serialization.XmlIgnore]
        public string Type {
            get {
                return this.__Type;
            }
            set {
                this.__Type = value;
            }
        }
        
        /// <summary>
        /// The first read replaces a null __ProducedDate with a new TS and keeps it, so later reads
        /// and the serializer see the same object. To drop the date again, assign null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS ProducedDate {
            get {
                if ((this.__ProducedDate == null)) {
                    this.__ProducedDate = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS();
                }
                return this.__ProducedDate;
            }
            set {
                this.__ProducedDate = value;
            }
        }
        
        /// <summary>
        /// Stored as free text; no link to another product is resolved or checked here.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string RefRelatedProd {
            get {
                return this.__RefRelatedProd;
            }
            set {
                this.__RefRelatedProd = value;
            }
        }
    }
}
