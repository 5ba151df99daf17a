/*
 * Maps a RelServProvider XML element made of a Relation and a Role, both serialized as CS, and one
 * nested HCP. It implements IHCPParent. The XmlIgnore Hcp property reads and writes the same __HCP
 * field the serializer uses, and fields left null are not written.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses {
    using System.Xml.Serialization;
    using System.Xml.Schema;

    using System.ComponentModel;
    


    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="RelServProvider", IsNullable=false)]
    public class RelServProvider: IHCPParent {
        
        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Relation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Relation;
        
        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Role", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;
        
        [XmlElement(typeof(HCP), ElementName="HCP", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public HCP __HCP;

        /// <summary>
        /// The property has no copy, check or cache: the getter returns the stored HCP object, so
        /// changes made to it through Hcp show up in what is serialized.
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
