/*
 * Describes a health care person for XML serialization with a name, an id with its CS type and a
 * list of additional ids. The AdditionalId list is written as repeated elements. Two XmlIgnore'd
 * properties wrap it: one is a plain accessor for the collection, and the other returns a single
 * enumerator that is built on the first read and then kept in a private field.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
using System.Xml.Serialization;

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(ElementName="HCPerson", IsNullable=false)]
public class HCPerson : IAdditionalIdCollectionParent {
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
    /// Each AdditionalId item becomes a sibling element under HCPerson with no wrapper, and a null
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
    /// Returns null when no collection is set. Otherwise it creates the enumerator once and returns
    /// that same object on later reads. Example: a caller that reads the first item leaves the
    /// shared cursor there, and the next caller's MoveNext moves on to the second item.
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
