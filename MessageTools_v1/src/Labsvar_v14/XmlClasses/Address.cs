/*
 * Maps an address element for XML serialization. Public double-underscore fields carry the XML
 * content and are renamed through XmlElementAttribute, while properties marked XmlIgnore give
 * code-side access and are not written. Coded parts (Type, County, Country, CityDistr) use the
 * shared CS type, plain parts are strings, and TeleAddress entries are held in a URLCollection.
 * The TeleAddressCollection setter and the TeleAddressEnumerator getter share the cached
 * enumerator field: a read creates the enumerator once, and assigning a new collection drops it so
 * the next read starts over the new list.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
using System.Xml.Serialization;

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(ElementName="Address", IsNullable=false)]
public class Address : ITeleAddressCollectionParent {
    /// <summary>
    /// IsNullable=false makes XmlSerializer leave out a null value instead of writing an xsi:nil
    /// element, and that holds for every field in this class. EditorBrowsable Advanced hides these
    /// raw fields from the editor's default member list.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Type", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
    
    /// <summary>
    /// DataType string maps the value to xsd:string, and this class copies StreetAdr, PostalCode
    /// and City as text with no format check of its own.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="StreetAdr", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __StreetAdr;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="PostalCode", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __PostalCode;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="City", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __City;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="County", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __County;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Country", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Country;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="CityDistr", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __CityDistr;
    
    /// <summary>
    /// With the item Type set to URL on a collection field, XmlSerializer writes each entry as its
    /// own TeleAddress element directly under Address, with no wrapping element. A null collection
    /// writes no TeleAddress elements.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="TeleAddress", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public URLCollection __TeleAddressCollection;
    
    /// <summary>
    /// Cached enumerator, not serialized; it is created on first use and kept, so every later read
    /// returns the same cursor until the collection is replaced.
    /// </summary>
    private System.Collections.IEnumerator _teleAddressEnumerator;
    
    /// <summary>
    /// Plain access to the serialized field; replacing the collection here clears the cached
    /// enumerator.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public URLCollection TeleAddressCollection {
        get {
            return this.__TeleAddressCollection;
        }
        set {
            this.__TeleAddressCollection = value;
            this._teleAddressEnumerator = null;
        }
    }
    
    /// <summary>
    /// Returns null when no collection is set. Otherwise it creates the enumerator once and returns
    /// that same object on later reads, so advancing it through one caller moves the position for
    /// every caller. Example: if the first caller calls MoveNext twice, the second caller's next
    /// MoveNext lands on the third item.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator TeleAddressEnumerator {
        get {
            // Nothing is cached on this path, so a collection assigned later still gets a fresh
            // enumerator on its first read.
            if ((this.__TeleAddressCollection == null)) {
                return null;
            }
            if ((this._teleAddressEnumerator == null)) {
                this._teleAddressEnumerator = this.__TeleAddressCollection.GetEnumerator();
            }
            return this._teleAddressEnumerator;
        }
    }
}
}
