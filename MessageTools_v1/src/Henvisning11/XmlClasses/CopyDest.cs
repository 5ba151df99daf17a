/*
 * Serializes one copy recipient of a message: a Role of type CS, a list of CopyDestRole entries
 * and the HCP that receives the copy. Hcp wraps the HCP field for code that works through
 * IHCPParent. CopyDestRoleEnum hands out an enumerator over the roles and keeps its state in a
 * private field.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlRootAttribute(ElementName = "CopyDest", IsNullable = false)]
    [System.SerializableAttribute()]
    public class CopyDest : IHCPParent
    {
        private System.Collections.IEnumerator _copyDestRoleEnum;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "Role", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public CS __Role;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CopyDestRole), ElementName = "CopyDestRole", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public CopyDestRoleCollection __CopyDestRoleCollection;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(HCP), ElementName = "HCP", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public HCP __HCP;


        public System.Collections.IEnumerator CopyDestRoleEnum
        {
            get
            {
                // The roles field and the cache field, passed by ref, both go to CollectionHelper,
                // so any enumerator the helper stores is reused by this CopyDest on later reads.
                return CollectionHelper.GetEnumerator(__CopyDestRoleCollection, ref _copyDestRoleEnum);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public HCP Hcp { get { return __HCP; } set { __HCP = value; } }
    }
}
