/*
 * Represents one SubLocation entry with a CS Type and a Place string; Location holds any number of
 * these as sibling SubLocation elements.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "SubLocation", IsNullable = false)]
    public class SubLocation
    {
        /// <summary>
        /// Type may be null, which drops its element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Type", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;

        /// <summary>
        /// Place is free text. Null omits it, and an empty string writes an empty Place element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Place", typeof(string), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Place;
    }
}
