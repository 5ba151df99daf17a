/*
 * Maps a DateResult element with one DateResultValue child typed as TS, for XmlSerializer.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses {
    /// <summary>
    /// XmlRoot sets the element name only when this class is the top-level object being serialized.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="DateResult", IsNullable=false)]
    public class DateResult {
        
        /// <summary>
        /// Null here omits the child.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="DateResultValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __DateResultValue;
    }
}
