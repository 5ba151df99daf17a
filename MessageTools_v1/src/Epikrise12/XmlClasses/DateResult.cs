/*
 * Maps the DateResult element, which holds a single TS value written as a qualified
 * DateResultValue child. A null value leaves that child out.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
{
    [System.Xml.Serialization.XmlRootAttribute(ElementName="DateResult", IsNullable=false)]
    [System.Serializable()]
    public class DateResult
    {
        /// <summary>
        /// The public field is what the serializer reads and writes; there is no property wrapper
        /// around it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="DateResultValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __DateResultValue;
    }
}
