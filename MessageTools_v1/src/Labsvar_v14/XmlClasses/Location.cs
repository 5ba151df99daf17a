/*
 * Location element that describes a place through a CS-typed Type, a free-text Description,
 * repeated SubLocation children, an Address and an Inst. All of them are optional and written only
 * when non-null.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="Location", IsNullable=false)]
    [System.SerializableAttribute()]
    public class Location {
    
        /// <summary>
        /// Coded type of the location, held as a single CS.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CS), ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CS __Type;
        
        /// <summary>
        /// Free text, written as-is and left out when null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Description", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Description;
        
        /// <summary>
        /// Each SubLocation becomes its own element directly inside Location, with no wrapper. A
        /// null or empty collection writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SubLocation), ElementName="SubLocation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SubLocationCollection __SubLocationCollection;
        
        /// <summary>
        /// At most one Address child; a null value leaves it out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Address), ElementName="Address", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Address __Address;
        
        /// <summary>
        /// At most one Inst child, of type Inst; a null value leaves it out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Inst), ElementName="Inst", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Inst __Inst;
    }
}
