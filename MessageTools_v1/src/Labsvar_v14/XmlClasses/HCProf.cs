/*
 * Describes a health care professional for XML serialization with a CS type, a name, an id with
 * its CS id type, and a list of additional ids. The AdditionalId list is written as repeated
 * elements under HCProf. The XmlIgnore'd properties give plain access to that list and to one
 * enumerator over it, which is made on the first read and reused afterwards through a private
 * field.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
using System.Xml.Serialization;

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(ElementName="HCProf", IsNullable=false)]
public class HCProf : IAdditionalIdCollectionParent {
    /// <summary>
    /// Type is the coded kind of professional and TypeId is the coded kind of Id. They are separate
    /// CS values and are not derived from each other.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Type", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Name", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Name;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Id", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Id;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="TypeId", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __TypeId;
    
    /// <summary>
    /// Each item becomes its own AdditionalId element with no wrapper, and a null or empty
    /// collection writes none.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="AdditionalId", Type=typeof(AdditionalId), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public AdditionalIdCollection __AdditionalIdCollection;
    
    private System.Collections.IEnumerator _additionalIdEnumerator;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public AdditionalIdCollection AdditionalIdCollection {
        get {
            return this.__AdditionalIdCollection;
        }
        set {
            this.__AdditionalIdCollection = value;
        }
    }
    
    /// <summary>
    /// Returns null while the collection is null. Otherwise the first read stores a new enumerator,
    /// and every later read returns that stored object, so callers share one position. Example: if
    /// one caller has stepped past two items, another caller's next MoveNext gives the third.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator AdditionalIdEnumerator {
        get {
            if ((this.__AdditionalIdCollection == null)) {
                return null;
            }
            if ((this._additionalIdEnumerator == null)) {
                this._additionalIdEnumerator = this.__AdditionalIdCollection.GetEnumerator();
            }
            return this._additionalIdEnumerator;
        }
    }
}
}
