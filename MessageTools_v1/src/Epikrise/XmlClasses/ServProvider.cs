/*
 * Maps one ServProvider XML element to a role code, a communication method code and a nested HCP
 * element. The HCP is reachable both through the raw field and through the Hcp property.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel; // EditorBrowsable, EditorBrowsableState
using System.Xml;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	#region ServProvider class

    #pragma warning disable CS0108

    [Serializable]
    [XmlRootAttribute( ElementName = "ServProvider", IsNullable = false)]
    public class ServProvider : IHCPParent
    {
	/// <summary>
	/// IsNullable = false means a null field is left out of the output instead of being written
	/// with xsi:nil.
	/// </summary>
	[XmlElement( Type = typeof(Messages.Kith.XmlClasses.CS), ElementName = "Role", Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public Messages.Kith.XmlClasses.CS __Role; 
	[XmlElement( Type = typeof(Messages.Kith.XmlClasses.CS), ElementName = "ComMethod", Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public Messages.Kith.XmlClasses.CS __ComMethod; 
	[XmlElement( Type = typeof(HCP), ElementName = "HCP", Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public HCP __HCP; 


	// see IHCPParent
	[XmlIgnore]
	public HCP Hcp
	{
		// Hcp is XmlIgnore, so reading or setting it changes only __HCP, and the HCP element is
		// written once.
		get {return __HCP;}
		set {__HCP = value;}
	}
    }

    #pragma warning restore CS0108

    #endregion
}
