/*
 * Describes a health care party for XML serialization: an institution, a professional, a CV
 * medical speciality and an Address. It keeps no tele-address list of its own.
 * TeleAddressCollection and TeleAddressEnumerator reach through __Address into
 * Address.__TeleAddressCollection, so those two members need Address to be set first. A private
 * field here caches the enumerator separately from the one that Address keeps.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
using System.Xml.Serialization;

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(ElementName="HCP", IsNullable=false)]
public class HCP : IInstParent, IAddressParent, ITeleAddressCollectionParent {
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Inst", Type=typeof(Inst), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Inst __Inst;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="HCProf", Type=typeof(HCProf), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public HCProf __HCProf;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="MedSpeciality", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __MedSpeciality;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Address", Type=typeof(Address), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Address __Address;
    
    /// <summary>
    /// This cursor belongs to HCP and is separate from the enumerator field inside Address, even
    /// though both are built from the same list.
    /// </summary>
    private System.Collections.IEnumerator _teleAddressEnumerator;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public Inst inst {
        get {
            return this.__Inst;
        }
        set {
            this.__Inst = value;
        }
    }
    
    /// <summary>
    /// The Address property and the __Address field share the same storage. Replacing the address
    /// changes which tele-address list the properties below reach.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public Address Address {
        get {
            return this.__Address;
        }
        set {
            this.__Address = value;
        }
    }
    
    /// <summary>
    /// Reads and writes Address.__TeleAddressCollection directly rather than through the Address's
    /// own property. When __Address is null, both the getter and the setter throw
    /// NullReferenceException.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public URLCollection TeleAddressCollection {
        get {
            return this.__Address.__TeleAddressCollection;
        }
        set {
            this.__Address.__TeleAddressCollection = value;
        }
    }
    
    /// <summary>
    /// Returns null when the address has no list. Otherwise the enumerator is built once from that
    /// list and cached in this HCP, and every later read returns the same object and therefore the
    /// same position.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator TeleAddressEnumerator {
        get {
            if ((this.__Address.__TeleAddressCollection == null)) {
                return null;
            }
            if ((this._teleAddressEnumerator == null)) {
                this._teleAddressEnumerator = this.__Address.__TeleAddressCollection.GetEnumerator();
            }
            return this._teleAddressEnumerator;
        }
    }
}
}
