/*
 * Wraps a single date result: the DateResultValue element, held as TS, is the only content of a
 * DateResult element.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "DateResult", IsNullable = false)]
    public class DateResult
    {
        /// <summary>
        /// If the element is missing when reading, the field stays null and the DateResult element
        /// is written empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DateResultValue", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __DateResultValue;
    }
}
