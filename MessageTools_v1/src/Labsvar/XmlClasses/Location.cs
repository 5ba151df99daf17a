/*
 * Maps a Location element: a CS Type, a free-text Description, any number of SubLocation children,
 * an Address and an Inst. XmlSerializer builds the object graph from these fields, recursing into
 * SubLocation, Address and Inst through their own mappings.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Location", IsNullable = false)]
    public class Location
    {
        [System.Xml.Serialization.XmlElementAttribute("Type", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;

        [System.Xml.Serialization.XmlElementAttribute("Description", typeof(string), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Description;

        /// <summary>
        /// The attribute names SubLocation as the item type, so the collection is flattened. Each
        /// entry becomes a separate SubLocation element directly under Location, and reading
        /// appends one entry per element found.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SubLocation", typeof(SubLocation), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SubLocationCollection __SubLocationCollection;

        /// <summary>
        /// Address and Inst are single optional children, and a null value drops the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Address", typeof(Address), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Address __Address;

        [System.Xml.Serialization.XmlElementAttribute("Inst", typeof(Inst), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Inst __Inst;
    }
}
