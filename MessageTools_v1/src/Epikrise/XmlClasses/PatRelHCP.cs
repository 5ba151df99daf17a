/*
 * Maps a PatRelHCP XML element that links a Relation and a Role, both serialized as CS, and a
 * start and end time, both serialized as TS, to one nested HCP element. The class implements
 * IHCPParent. Its XmlIgnore Hcp property reads and writes the same __HCP field the serializer
 * uses, so a value set through either one is what gets written out. Fields left null are omitted
 * because IsNullable is false on each of them.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses {
    using System.Xml.Serialization;
    using System.Xml.Schema;

    using System.ComponentModel;
    


    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="PatRelHCP", IsNullable=false)]
    public class PatRelHCP : IHCPParent {

        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Relation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Relation;
        
        /// <summary>
        /// StartDateTime and EndDateTime are independent fields, and nothing here checks that
        /// either one is present or that the end comes after the start.
        /// </summary>
        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="StartDateTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StartDateTime;
        
        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="EndDateTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __EndDateTime;
        
        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Role", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;
        
        [XmlElement(typeof(HCP), ElementName="HCP", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public HCP __HCP;

        /// <summary>
        /// A plain pass-through with no check or cache, so assigning null here removes the HCP
        /// element from the serialized output.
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
