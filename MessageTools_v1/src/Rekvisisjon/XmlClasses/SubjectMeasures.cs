/*
 * Maps one SubjectMeasures element for XmlSerializer, pairing a TypeQuantity string with a
 * Quantity held as PQ. Quantity is created empty on first read and then reused, TypeQuantity stays
 * null until set, and null fields are left out of the XML.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses {
    
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="SubjectMeasures", IsNullable=false)]
    public class SubjectMeasures {
        
        /// <summary>
        /// Free text; nothing here checks it against Quantity.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TypeQuantity", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TypeQuantity;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Quantity", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __Quantity;
        
        [System.Xml.Serialization.XmlIgnore]
        public string TypeQuantity {
            get {
                return this.__TypeQuantity;
            }
            set {
                this.__TypeQuantity = value;
            }
        }
        
        /// <summary>
        /// Reading Quantity creates an empty PQ if none is set, so code can fill it in place; that
        /// empty PQ is then written as a Quantity element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ Quantity {
            get {
                if ((this.__Quantity == null)) {
                    this.__Quantity = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ();
                }
                return this.__Quantity;
            }
            set {
                this.__Quantity = value;
            }
        }
    }
}
