/*
 * Maps a CopyDest element to three serialized values: a CS-typed Role, a repeated list of
 * CopyDestRole items and one HCP object. Only the HCP object gets an accessor, the lower-case hcp
 * property. The class also implements IHCPParent.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses {
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using System.Xml;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CopyDest", IsNullable=false)]
    public class CopyDest: IHCPParent {
        #region Private Members
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Role", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;

        /// <summary>
        /// Each item in the collection is written as its own CopyDestRole element with no wrapper,
        /// and an empty or null collection writes none.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CopyDestRole), ElementName="CopyDestRole", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CopyDestRoleCollection __CopyDestRoleCollection;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(HCP), ElementName="HCP", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public HCP __HCP;
        #endregion

        #region Accessors
        /// <summary>
        /// XmlIgnore stops the serializer from writing the HCP a second time. Reads and writes go
        /// straight to the field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public HCP hcp {
            get {
                return __HCP;
            }
            set {
                __HCP = value;
            }
        }
        #endregion

        #region Functions
        #endregion
    }
}
