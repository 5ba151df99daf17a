/*
 * Maps the AnalysedSubject element of a requisition message for XmlSerializer. Each XML child is a
 * public double-underscore field, written in declaration order, and each field except the nested
 * AnalysedSubject has an XmlIgnore property for code to use instead. Properties over text fields
 * return null when unset. Properties over object and collection fields create an empty instance on
 * first read and keep it. A null field is omitted from the output and a non-null one is written,
 * so reading one of those properties adds that element to the serialized XML, empty if nothing is
 * filled in.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses {
    
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="AnalysedSubject", IsNullable=false)]
    public class AnalysedSubject {
        
        /// <summary>
        /// XmlSerializer reads and writes these public fields. With IsNullable=false, a null field
        /// produces no element at all. EditorBrowsable Advanced only hides the fields from code
        /// completion, not from the serializer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="RequestedSubject", Type=typeof(RequestedSubject), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RequestedSubject __RequestedSubject;
        
        /// <summary>
        /// RequestedSubject, CollectedSample and CollectedStudyProduct are separate optional
        /// elements, and nothing here makes them exclusive, so any of them that is non-null gets
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CollectedSample", Type=typeof(CollectedSample), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CollectedSample __CollectedSample;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CollectedStudyProduct", Type=typeof(CollectedStudyProduct), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CollectedStudyProduct __CollectedStudyProduct;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Type;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TypeCoded", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TypeCoded;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="IdByRequester", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __IdByRequester;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="IdByServProv", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __IdByServProv;
        
        /// <summary>
        /// PreservMaterial and AnatomicalOrigin are free text: null omits the element, while an
        /// empty string writes an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PreservMaterial", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __PreservMaterial;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Comment", Type=typeof(Comment), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Comment __Comment;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AnatomicalOrigin", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __AnatomicalOrigin;
        
        /// <summary>
        /// DataType integer on a string field keeps the number as its XML text, and nothing in this
        /// class parses or checks it, so whatever text is set is written as is.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Number", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Number;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SampleCollInd", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __SampleCollInd;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SampleCollProc", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __SampleCollProc;
        
        /// <summary>
        /// Type gives the item type: each string in the collection is written as its own
        /// SampleHandling element, repeated directly under AnalysedSubject with no wrapping
        /// element, and read back the same way.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SampleHandling", Type=typeof(string), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SampleHandlingCollection __SampleHandlingCollection;
        
        /// <summary>
        /// SubjectMeasures items are flattened the same way as SampleHandling, so each item becomes
        /// a sibling SubjectMeasures element under this subject.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SubjectMeasures", Type=typeof(SubjectMeasures), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SubjectMeasuresCollection __SubjectMeasuresCollection;
        
        /// <summary>
        /// A subject may contain one nested subject of the same type, so the XML can nest to any
        /// depth. C# forbids a member named like its enclosing class, so this field has no wrapping
        /// property and is never created on read; a null value means no nested element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AnalysedSubject", Type=typeof(AnalysedSubject), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AnalysedSubject __AnalysedSubject;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Pretreatment", Type=typeof(Pretreatment), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pretreatment __Pretreatment;
        
        /// <summary>
        /// The first read replaces a null field with a new empty RequestedSubject and returns that
        /// same instance on later reads. Callers can therefore set its members in place, such as
        /// RequestedSubject.Priority, without a null check. Assigning null clears it until the next
        /// read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public RequestedSubject RequestedSubject {
            get {
                if ((this.__RequestedSubject == null)) {
                    this.__RequestedSubject = new RequestedSubject();
                }
                return this.__RequestedSubject;
            }
            set {
                this.__RequestedSubject = value;
            }
        }
        
        /// <summary>
        /// Follows the same lazy pattern as RequestedSubject. To test whether a CollectedSample was
        /// received, check __CollectedSample for null: reading this property always yields an
        /// object and adds the element to later output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public CollectedSample CollectedSample {
            get {
                if ((this.__CollectedSample == null)) {
                    this.__CollectedSample = new CollectedSample();
                }
                return this.__CollectedSample;
            }
            set {
                this.__CollectedSample = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public CollectedStudyProduct CollectedStudyProduct {
            get {
                if ((this.__CollectedStudyProduct == null)) {
                    this.__CollectedStudyProduct = new CollectedStudyProduct();
                }
                return this.__CollectedStudyProduct;
            }
            set {
                this.__CollectedStudyProduct = value;
            }
        }
        
        /// <summary>
        /// Text counterpart of TypeCoded: both can be set, and each one is serialized as its own
        /// element if non-null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Type {
            get {
                return this.__Type;
            }
            set {
                this.__Type = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV TypeCoded {
            get {
                if ((this.__TypeCoded == null)) {
                    this.__TypeCoded = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
                }
                return this.__TypeCoded;
            }
            set {
                this.__TypeCoded = value;
            }
        }
        
        /// <summary>
        /// IdByRequester and IdByServProv are independent strings; setting one neither fills nor
        /// checks the other.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string IdByRequester {
            get {
                return this.__IdByRequester;
            }
            set {
                this.__IdByRequester = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public string IdByServProv {
            get {
                return this.__IdByServProv;
            }
            set {
                this.__IdByServProv = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public string PreservMaterial {
            get {
                return this.__PreservMaterial;
            }
            set {
                this.__PreservMaterial = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public Comment Comment {
            get {
                if ((this.__Comment == null)) {
                    this.__Comment = new Comment();
                }
                return this.__Comment;
            }
            set {
                this.__Comment = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public string AnatomicalOrigin {
            get {
                return this.__AnatomicalOrigin;
            }
            set {
                this.__AnatomicalOrigin = value;
            }
        }
        
        /// <summary>
        /// Returns the raw integer text: a value of "3" stays the string "3", and no numeric
        /// conversion happens here.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Number {
            get {
                return this.__Number;
            }
            set {
                this.__Number = value;
            }
        }
        
        /// <summary>
        /// SampleCollInd and SampleCollProc follow the lazy pattern, so inspecting them on a
        /// received message turns an absent element into an empty one when the message is
        /// serialized again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS SampleCollInd {
            get {
                if ((this.__SampleCollInd == null)) {
                    this.__SampleCollInd = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return this.__SampleCollInd;
            }
            set {
                this.__SampleCollInd = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV SampleCollProc {
            get {
                if ((this.__SampleCollProc == null)) {
                    this.__SampleCollProc = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
                }
                return this.__SampleCollProc;
            }
            set {
                this.__SampleCollProc = value;
            }
        }
        
        /// <summary>
        /// Returns the live collection, creating an empty one if needed. Items are added to this
        /// collection to produce SampleHandling entries, and an empty collection writes no
        /// SampleHandling elements.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SampleHandlingCollection SampleHandlingCollection {
            get {
                if ((this.__SampleHandlingCollection == null)) {
                    this.__SampleHandlingCollection = new SampleHandlingCollection();
                }
                return this.__SampleHandlingCollection;
            }
            set {
                this.__SampleHandlingCollection = value;
            }
        }
        
        /// <summary>
        /// Works like SampleHandlingCollection, with SubjectMeasures objects as items; replacing
        /// the collection through the setter discards the previous items.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SubjectMeasuresCollection SubjectMeasuresCollection {
            get {
                if ((this.__SubjectMeasuresCollection == null)) {
                    this.__SubjectMeasuresCollection = new SubjectMeasuresCollection();
                }
                return this.__SubjectMeasuresCollection;
            }
            set {
                this.__SubjectMeasuresCollection = value;
            }
        }
        
        /// <summary>
        /// Created on read like the others; Pretreatment is serialized after the nested
        /// AnalysedSubject because its field is declared last.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Pretreatment Pretreatment {
            get {
                if ((this.__Pretreatment == null)) {
                    this.__Pretreatment = new Pretreatment();
                }
                return this.__Pretreatment;
            }
            set {
                this.__Pretreatment = value;
            }
        }
    }
}
