/*
 * Maps the RequestedSubject element for XmlSerializer, holding a Priority as CS and a ReqDate as
 * TS in public double-underscore fields. Both XmlIgnore wrappers create an empty object on first
 * read and return that same object afterwards, so values can be set in place. Because non-null
 * fields are serialized, any such read adds the element to the output.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses {
    
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="RequestedSubject", IsNullable=false)]
    public class RequestedSubject {
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Priority", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Priority;
        
        /// <summary>
        /// Priority is written before ReqDate, following the order in which the fields are
        /// declared.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ReqDate", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __ReqDate;
        
        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Priority {
            get {
                if ((this.__Priority == null)) {
                    this.__Priority = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return this.__Priority;
            }
            set {
                this.__Priority = value;
            }
        }
        
        /// <summary>
        /// To leave ReqDate out of a message, assign null and do not read it before serialization,
        /// since the next read brings back an empty TS.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS ReqDate {
            get {
                if ((this.__ReqDate == null)) {
                    this.__ReqDate = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS();
                }
                return this.__ReqDate;
            }
            set {
                this.__ReqDate = value;
            }
        }
    }
}
