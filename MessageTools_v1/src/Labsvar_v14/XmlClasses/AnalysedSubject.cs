/*
 * Describes one analysed subject for XML serialization. It holds sample details, coded values from
 * the shared CS, CV and BL types, requester and provider ids, handling notes and an optional
 * nested AnalysedSubject of the same type. Each element field is public and is written by
 * XmlSerializer under its ElementName. The one property, analysedSubject, is XmlIgnore'd and reads
 * and writes the same field as the nested element, so either route changes the same data. No state
 * exists beyond the fields, and no call order is required.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
using System.Xml.Serialization;

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(ElementName="AnalysedSubject", IsNullable=false)]
public class AnalysedSubject : IAnalysedSubjectParent {
    /// <summary>
    /// CollectedSample and CollectedStudyProduct are separate optional elements, and each is
    /// written only when its field is non-null. Nothing in this class stops both from being set at
    /// once.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="CollectedSample", Type=typeof(CollectedSample), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public CollectedSample __CollectedSample;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="CollectedStudyProduct", Type=typeof(CollectedStudyProduct), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public CollectedStudyProduct __CollectedStudyProduct;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="ServType", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ServType;
    
    /// <summary>
    /// Type holds free text and TypeCoded holds a coded CV value. They are independent fields, and
    /// neither one is filled in from the other.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Type", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Type;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="TypeCoded", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TypeCoded;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="IdByRequester", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __IdByRequester;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="PreservMaterial", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __PreservMaterial;
    
    /// <summary>
    /// Unlike the neighbouring string fields, Comment sets no DataType, so it takes XmlSerializer's
    /// default string mapping.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Comment", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Comment;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="AnatomicalOrigin", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __AnatomicalOrigin;
    
    /// <summary>
    /// DataType integer is placed on a string field, so the value stays a string and this class
    /// never converts it to a .NET numeric type.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Number", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="integer")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Number;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="SampleCollInd", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __SampleCollInd;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="SampleCollProc", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __SampleCollProc;
    
    /// <summary>
    /// Each string in SampleHandlingCollection is written as its own SampleHandling element. Type
    /// string names the item type and adds no wrapper element.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="SampleHandling", Type=typeof(string), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public SampleHandlingCollection __SampleHandlingCollection;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="IdByServProvider", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __IdByServProvider;
    
    /// <summary>
    /// Accredited uses the shared BL type rather than a plain bool. A missing value is therefore a
    /// null reference, and the element is left out.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Accredited", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.BL), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.BL __Accredited;
    
    /// <summary>
    /// This field can hold another AnalysedSubject, which can hold another, so serialization
    /// follows the chain until it reaches a null field. An instance that reaches itself through
    /// this chain makes XmlSerializer stop with a circular reference error.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="AnalysedSubject", Type=typeof(AnalysedSubject), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public AnalysedSubject __AnalysedSubject;
    
    /// <summary>
    /// Pretreatment and RelServProv are optional child elements typed by their own classes, and a
    /// null value omits them.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Pretreatment", Type=typeof(Pretreatment), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Pretreatment __Pretreatment;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="RelServProv", Type=typeof(RelServProv), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public RelServProv __RelServProv;
    
    /// <summary>
    /// The lower-case property reads and writes __AnalysedSubject. XmlIgnore keeps it from
    /// producing a second AnalysedSubject element, because the field already carries the value.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public AnalysedSubject analysedSubject {
        get {
            return this.__AnalysedSubject;
        }
        set {
            this.__AnalysedSubject = value;
        }
    }
}
}
