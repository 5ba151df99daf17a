/*
 * CopyDest describes a copy recipient for XmlSerializer: a Role code, any number of CopyDestRole
 * entries and one HCP. The HCP is exposed again through the unserialized Hcp property, and the
 * role list can be walked with CopyDestRoleEnum through CollectionHelper. The class declares
 * IHCPParent.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses {
    using System.Xml.Serialization;
    using System.Xml;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CopyDest", IsNullable=false)]
    public class CopyDest : IHCPParent {
        
        /// <summary>
        /// Private slot where CollectionHelper.GetEnumerator keeps state for CopyDestRoleEnum. It
        /// is not serialized.
        /// </summary>
        private System.Collections.IEnumerator _copyDestRoleEnum;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Role", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;

        /// <summary>
        /// Written as repeated CopyDestRole elements with no wrapper. No property wraps this list,
        /// so it is set through the field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CopyDestRole), ElementName="CopyDestRole", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CopyDestRoleCollection __CopyDestRoleCollection;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(HCP), ElementName="HCP", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public HCP __HCP;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.IEnumerator CopyDestRoleEnum {
            get {
                // Enumerates the field directly and keeps the helper's state in _copyDestRoleEnum.
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.__CopyDestRoleCollection, ref this._copyDestRoleEnum);
            }
        }
        
        /// <summary>
        /// Same object as __HCP in both directions, so setting Hcp to null drops the HCP element
        /// from the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public HCP Hcp {
            get {
                return this.__HCP;
            }
            set {
                this.__HCP = value;
            }
        }
    }
}
