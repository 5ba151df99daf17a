/*
 * Represents a PatientPrecaution element as a free-text Precaution plus StartDateTime and
 * EndDateTime timestamps of the Kith TS type, serialized by XmlSerializer from public fields.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "PatientPrecaution", IsNullable = false)]
    public class PatientPrecaution
    {
        /// <summary>
        /// Null fields are omitted on output, so a precaution with no EndDateTime is written with
        /// only Precaution and StartDateTime. On reading, a missing element leaves the matching
        /// field null.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Precaution", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __Precaution;

        /// <summary>
        /// The two TS timestamps are independent; any order between start and end is left to the
        /// code that sets them.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName = "StartDateTime", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StartDateTime;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName = "EndDateTime", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __EndDateTime;

    }
}
