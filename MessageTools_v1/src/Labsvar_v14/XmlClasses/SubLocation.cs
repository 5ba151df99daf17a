/*
 * SubLocation element with a CS-typed Type and a free-text Place; Location holds these as a flat
 * list of sibling elements.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="SubLocation", IsNullable=false)]
    [System.SerializableAttribute()]
    public class SubLocation {
    
        /// <summary>
        /// Coded type held as a single CS; a null value leaves it out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CS), ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CS __Type;
        
        /// <summary>
        /// Place is plain text, written as-is and left out when null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Place", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Place;
    }
}
