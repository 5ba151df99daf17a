/*
 * Represents a copy destination for XML serialization. It holds a CS role, any number of
 * CopyDestRole entries written as repeated elements, and one HCP. The hcp property is an
 * XmlIgnore'd alias over the __HCP field, so reading or writing either one changes the same
 * element.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
using System.Xml.Serialization;

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(ElementName="CopyDest", IsNullable=false)]
public class CopyDest : IHCPParent {
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Role", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="CopyDestRole", Type=typeof(CopyDestRole), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public CopyDestRoleCollection __CopyDestRoleCollection;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="HCP", Type=typeof(HCP), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public HCP __HCP;
    
    /// <summary>
    /// Assigning hcp replaces the HCP element written for this destination, and assigning null
    /// leaves that element out of the output.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public HCP hcp {
        get {
            return this.__HCP;
        }
        set {
            this.__HCP = value;
        }
    }
}
}
