/*
 * DateResult element holding one date result as a TS.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="DateResult", IsNullable=false)]
    [System.SerializableAttribute()]
    public class DateResult {
    
        /// <summary>
        /// The result date reaches callers as TS's string V, so they must parse it themselves. A
        /// null __DateResultValue leaves the element out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(TS), ElementName="DateResultValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TS __DateResultValue;
    }
}
