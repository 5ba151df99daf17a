/*
 * Describes an institution for XML serialization with a name, an id with its CS type, and three
 * lists: departments, persons and additional ids. Each list is a collection field written as
 * repeated Dept, HCPerson or AdditionalId elements. Each list has an XmlIgnore'd accessor and an
 * enumerator property with its own private cache field, so the three cursors are independent of
 * each other. Each enumerator is built on its first read and then reused.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
using System.Xml.Serialization;

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(ElementName="Inst", IsNullable=false)]
public class Inst : IHCPersonCollectionParent, IDeptCollectionParent, IAdditionalIdCollectionParent {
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
    /// Each Dept item is written as its own Dept element directly under Inst, and a null collection
    /// writes none. The same item-per-element rule applies to the HCPerson and AdditionalId fields
    /// below.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Dept", Type=typeof(Dept), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public DeptCollection __DeptCollection;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="HCPerson", Type=typeof(HCPerson), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public HCPersonCollection __HCPersonCollection;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="AdditionalId", Type=typeof(AdditionalId), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public AdditionalIdCollection __AdditionalIdCollection;
    
    /// <summary>
    /// The three cached cursors are kept apart, so stepping through departments never moves the
    /// person or additional-id positions.
    /// </summary>
    private System.Collections.IEnumerator _deptEnumerator;
    
    private System.Collections.IEnumerator _hCPersonEnumerator;
    
    private System.Collections.IEnumerator _additionalIdEnumerator;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public DeptCollection DeptCollection {
        get {
            return this.__DeptCollection;
        }
        set {
            this.__DeptCollection = value;
        }
    }
    
    /// <summary>
    /// Returns null when there is no department list. Otherwise it builds the enumerator once and
    /// returns that same object afterwards. Example: after two MoveNext calls through this
    /// property, a later read continues from the second department instead of starting over.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator DeptEnumerator {
        get {
            if ((this.__DeptCollection == null)) {
                return null;
            }
            if ((this._deptEnumerator == null)) {
                this._deptEnumerator = this.__DeptCollection.GetEnumerator();
            }
            return this._deptEnumerator;
        }
    }
    
    /// <summary>
    /// The same pattern applied to persons: it returns null without a list, and otherwise returns
    /// one cached enumerator whose position is shared by every caller.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator HCPersonEnumerator {
        get {
            if ((this.__HCPersonCollection == null)) {
                return null;
            }
            if ((this._hCPersonEnumerator == null)) {
                this._hCPersonEnumerator = this.__HCPersonCollection.GetEnumerator();
            }
            return this._hCPersonEnumerator;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public HCPersonCollection HCPersonCollection {
        get {
            return this.__HCPersonCollection;
        }
        set {
            this.__HCPersonCollection = value;
        }
    }
    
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
    /// Returns null when there is no additional-id list. Otherwise it returns the enumerator built
    /// on the first read, so one caller's progress is seen by the next caller.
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
