/*
 * Modifier element: a CS-typed Name together with zero or more CV-typed Value elements.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="Modifier", IsNullable=false)]
    [System.SerializableAttribute()]
    public class Modifier {
    
        /// <summary>
        /// Single Name child; a null value leaves it out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CS), ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CS __Name;
        
        /// <summary>
        /// The collection member flattens to repeated Value elements of type CV with no enclosing
        /// element, so one Name can carry several values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CV), ElementName="Value", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CVCollection __ValueCollection;
    }
}
