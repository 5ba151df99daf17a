/*
 * Maps a Requester XML element holding a Role and a ComMethod, both serialized as CS, and one
 * nested HCP. It implements IHCPParent and exposes that HCP through the XmlIgnore Hcp property,
 * which shares the __HCP field with the serializer.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses {
    using System.Xml.Serialization;
    using System.Xml.Schema;

    using System.ComponentModel;
    


    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Requester", IsNullable=false)]
    public class Requester: IHCPParent {

        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Role", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;
        
        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="ComMethod", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ComMethod;
        
        [XmlElement(typeof(HCP), ElementName="HCP", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public HCP __HCP;

        /// <summary>
        /// Setting Hcp to null makes the serializer omit the HCP element, since IsNullable is false
        /// on __HCP.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public HCP Hcp {
            get {
                return __HCP;
            }
            set {
                __HCP = value;
            }
        }
	}
}
