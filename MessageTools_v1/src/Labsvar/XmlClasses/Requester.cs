/*
 * Maps the Requester XML element for XmlSerializer: a Role code, a ComMethod code and the
 * requesting HCP, each omitted when null, with the hcp property reading and writing the same field
 * the serializer uses.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;

    
    [Serializable]
    [XmlRoot(ElementName="Requester", IsNullable=false)]
    public class Requester : IHCPParent {
          [XmlElement(Type = typeof(Kith.XmlClasses.CS), ElementName = "Role", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public Kith.XmlClasses.CS __Role;

          [XmlElement(Type = typeof(Kith.XmlClasses.CS), ElementName = "ComMethod", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public Kith.XmlClasses.CS __ComMethod;

          /// <summary>
          /// The HCP object carries its own institution, professional and address, so a Requester's
          /// tele-addresses are reached as hcp.TeleAddressCollection, which needs that HCP's
          /// Address to be set.
          /// </summary>
          [XmlElement(Type = typeof(HCP), ElementName = "HCP", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public HCP __HCP;

          [XmlIgnore()]
          public HCP hcp {
            get {
                return __HCP;
            }
            
            set {
                __HCP = value;
            }
          }
    }
}
