/*
 * CodedInfo element that can serve as a document root, wrapping a single Code child of type CV.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="CodedInfo", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CodedInfo {
    
        /// <summary>
        /// Because IsNullable is false, a null __Code produces no Code element instead of an
        /// xsi:nil one. Qualified form puts Code in the parent element's namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CV), ElementName="Code", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CV __Code;
    }
}
