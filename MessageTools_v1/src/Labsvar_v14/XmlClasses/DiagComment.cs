/*
 * DiagComment element pairing a CV-typed Concept with any number of Modifier children.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="DiagComment", IsNullable=false)]
    [System.SerializableAttribute()]
    public class DiagComment {
    
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CV), ElementName="Concept", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CV __Concept;
        
        /// <summary>
        /// Using XmlElement rather than XmlArray on a collection member writes each item as its own
        /// Modifier element directly under DiagComment, with no wrapper. Type tells the serializer
        /// the item type. A null or empty collection writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Modifier), ElementName="Modifier", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ModifierCollection __ModifierCollection;
    }
}
