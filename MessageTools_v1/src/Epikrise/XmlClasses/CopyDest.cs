/*
 * Maps the CopyDest element: a CS Role, a repeated CopyDestRole list and one HCP. IHCPParent is
 * met through the Hcp property, a plain get/set wrapper over __HCP. CopyDestRoleEnum walks the
 * CopyDestRole list through Tools.CollectionHelper.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
    using System.Collections;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="CopyDest", IsNullable=false)]
    [System.Serializable()]
    public class CopyDest : IHCPParent
    {
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Role", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;
        /// <summary>
        /// Each CopyDestRole item becomes its own CopyDestRole element, with no wrapper. A null
        /// list writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CopyDestRole), ElementName="CopyDestRole", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CopyDestRoleCollection __CopyDestRoleCollection;
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(HCP), ElementName="HCP", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public HCP __HCP;
        /// <summary>
        /// Handed to the helper by ref so the helper can assign it across calls to
        /// CopyDestRoleEnum.
        /// </summary>
        private IEnumerator _copyDestRoleEnum;
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator CopyDestRoleEnum
        {
            get
            {
                // There is no collection property for CopyDestRole, so the enumerator reads the
                // field directly.
                return Tools.CollectionHelper.GetEnumerator(__CopyDestRoleCollection, ref _copyDestRoleEnum);
            }
        }

        /// <summary>
        /// XmlIgnore stops the HCP from being written twice, once for this property and once for
        /// the public field it wraps.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public HCP Hcp
        {
            get
            {
                return this.__HCP;
            }
            set
            {
                this.__HCP = value;
            }
        }
    }
}
