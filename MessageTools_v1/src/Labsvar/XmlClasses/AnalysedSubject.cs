/*
 * Maps an AnalysedSubject element to public fields that XmlSerializer fills and writes. These are
 * two nested sample objects, CS-, CV- and BL-typed values, several strings, a repeated
 * SampleHandling list, and a further AnalysedSubject, Pretreatment and RelServProv. Because one
 * field has the class's own type, subjects can nest to any depth, and the serializer follows the
 * chain until it meets a null field. Only the nested subject has an accessor, the lower-case
 * analysedSubject property; every other value is reached through its field.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses {
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using System.Xml;
    
    
    /// <summary>
    /// The class implements IAnalysedSubjectParent. XmlRoot sets the element name used when a
    /// subject is serialized on its own rather than inside a parent object.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="AnalysedSubject", IsNullable=false)]
    public class AnalysedSubject: IAnalysedSubjectParent {
        #region Private Members
        /// <summary>
        /// CollectedSample and CollectedStudyProduct are separate optional fields. Nothing here
        /// stops both from being set, and the serializer writes each one that is not null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CollectedSample), ElementName="CollectedSample", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CollectedSample __CollectedSample;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CollectedStudyProduct), ElementName="CollectedStudyProduct", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CollectedStudyProduct __CollectedStudyProduct;

        /// <summary>
        /// ServType is a CS object and Type is a plain string, so both elements can appear side by
        /// side; TypeCoded below holds a CV value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="ServType", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ServType;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Type", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Type;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="TypeCoded", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TypeCoded;

        /// <summary>
        /// Two separate identifiers are kept, IdByRequester here and IdByServProvider further down,
        /// each as free text with no format check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="IdByRequester", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __IdByRequester;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PreservMaterial", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __PreservMaterial;

        /// <summary>
        /// Comment has no DataType, so the default string mapping is used, and the XML writer
        /// escapes special characters in the text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Comment", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Comment;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="AnatomicalOrigin", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __AnatomicalOrigin;

        /// <summary>
        /// DataType integer on a string field is the serializer's mapping for xs:integer, and the
        /// digits are kept as text. A value too large for long still round-trips:
        /// 99999999999999999999 stays exactly as written. Nothing in this class converts or
        /// range-checks it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Number", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Number;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="SampleCollInd", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __SampleCollInd;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="SampleCollProc", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __SampleCollProc;

        /// <summary>
        /// Type=typeof(string) makes each item of SampleHandlingCollection a string. The list is
        /// written as one SampleHandling element per entry, in list order, with no wrapper element,
        /// and each element read is added as a string entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(string), ElementName="SampleHandling", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SampleHandlingCollection __SampleHandlingCollection;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="IdByServProvider", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __IdByServProvider;

        /// <summary>
        /// Accredited is a BL object rather than a bool, so it can be absent, and a null value
        /// drops the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.BL), ElementName="Accredited", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.BL __Accredited;

        /// <summary>
        /// This self-typed field forms the nesting: a subject can hold one child subject, which can
        /// hold another. The chain must not loop back on itself, because the serializer rejects a
        /// circular reference when writing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(AnalysedSubject), ElementName="AnalysedSubject", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AnalysedSubject __AnalysedSubject;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Pretreatment), ElementName="Pretreatment", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pretreatment __Pretreatment;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(RelServProv), ElementName="RelServProv", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public RelServProv __RelServProv;
        #endregion

        #region Accessors
        /// <summary>
        /// Lower-case accessor for the nested subject. XmlIgnore stops a second AnalysedSubject
        /// element from being written, since the field already produces one.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public AnalysedSubject analysedSubject {
            get {
                return __AnalysedSubject;
            }
            set {
                __AnalysedSubject = value;
            }
        }
        #endregion

        #region Functions
        #endregion
    }
}
