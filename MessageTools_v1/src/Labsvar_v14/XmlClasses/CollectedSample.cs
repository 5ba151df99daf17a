/*
 * Holds sample collection details for XML serialization: a TS collection date, a free-text
 * collector comment with its coded forms, and logistics text. The coded comments sit in a
 * CVCollection field that is written as repeated CollectorCommentCoded elements. The XmlIgnore'd
 * property pair gives access to that collection and to one enumerator over it, which is cached in
 * a private field after its first read.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
using System.Xml.Serialization;

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(ElementName="CollectedSample", IsNullable=false)]
public class CollectedSample {
    [System.Xml.Serialization.XmlElementAttribute(ElementName="CollectedDate", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __CollectedDate;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="CollectorComment", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __CollectorComment;
    
    /// <summary>
    /// Each CV item becomes its own CollectorCommentCoded element with no wrapper, and a null or
    /// empty collection writes none. The field is typed as a collection even though the item Type
    /// is CV.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="CollectorCommentCoded", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public CVCollection __CollectorCommentCodedCollection;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Logistics", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Logistics;
    
    private System.Collections.IEnumerator _collectorCommentCodedEnumerator;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public CVCollection CollectorCommentCodedCollection {
        get {
            return this.__CollectorCommentCodedCollection;
        }
        set {
            this.__CollectorCommentCodedCollection = value;
        }
    }
    
    /// <summary>
    /// Returns null while the collection is null. Otherwise it builds the enumerator on the first
    /// read and returns that same instance every time, so all callers share one position over the
    /// items.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator CollectorCommentCodedEnumerator {
        get {
            if ((this.__CollectorCommentCodedCollection == null)) {
                return null;
            }
            if ((this._collectorCommentCodedEnumerator == null)) {
                this._collectorCommentCodedEnumerator = this.__CollectorCommentCodedCollection.GetEnumerator();
            }
            return this._collectorCommentCodedEnumerator;
        }
    }
}
}
