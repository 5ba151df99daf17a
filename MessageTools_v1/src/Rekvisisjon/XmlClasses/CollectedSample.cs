/*
 * Maps the CollectedSample element for XmlSerializer, with the serialized data in public
 * double-underscore fields and XmlIgnore properties wrapping them. CollectedDate and the
 * coded-comment collection are created empty on first read. CollectorComment and Logistics are
 * plain strings that stay null until set. A null field is left out of the XML, so only values that
 * were set, or read through a lazy getter, appear in the output.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses {
    
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CollectedSample", IsNullable=false)]
    public class CollectedSample {
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CollectedDate", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __CollectedDate;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CollectorComment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CollectorComment;
        
        /// <summary>
        /// The element name is CollectorsCommentCoded and the item type is CV: each CV in the
        /// collection is written as a repeated CollectorsCommentCoded element, with no wrapper,
        /// beside the free-text CollectorComment.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CollectorsCommentCoded", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CVCollection __CollectorsCommentCodedCollection;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Logistics", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Logistics;
        
        /// <summary>
        /// Reading this on a sample that had no CollectedDate creates an empty TS, which is then
        /// written as an empty CollectedDate element. Test the field for null to know whether a
        /// date was received.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS CollectedDate {
            get {
                if ((this.__CollectedDate == null)) {
                    this.__CollectedDate = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS();
                }
                return this.__CollectedDate;
            }
            set {
                this.__CollectedDate = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public string CollectorComment {
            get {
                return this.__CollectorComment;
            }
            set {
                this.__CollectorComment = value;
            }
        }
        
        /// <summary>
        /// Returns the same collection on every read. Add CV items to it rather than replacing it,
        /// because the setter swaps out the whole list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public CVCollection CollectorsCommentCodedCollection {
            get {
                if ((this.__CollectorsCommentCodedCollection == null)) {
                    this.__CollectorsCommentCodedCollection = new CVCollection();
                }
                return this.__CollectorsCommentCodedCollection;
            }
            set {
                this.__CollectorsCommentCodedCollection = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public string Logistics {
            get {
                return this.__Logistics;
            }
            set {
                this.__Logistics = value;
            }
        }
    }
}
