/*
 * Maps a Medication element for XmlSerializer: a DrugId as a Kith CV, a Status as CS, three PQ
 * quantities for IntendedDuration, QuantitySupplied and UnitDose, and two free-text fields,
 * Comment and DosageText. Nested Kith objects are created by the serializer only when their
 * elements are present, so readers should null-check each one. Only the element names keep the
 * three PQ fields apart.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Medication", IsNullable = false)]
    public class Medication
    {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName = "DrugId", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __DrugId;

        /// <summary>
        /// typeof(string) here gives the same mapping as DataType string on DosageText. Both write
        /// plain text elements: an empty string still produces an empty element, while null
        /// produces none.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(string), ElementName = "Comment", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string __Comment;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "Status", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Status;

        /// <summary>
        /// IntendedDuration, QuantitySupplied and UnitDose share the PQ type, so the types cannot
        /// catch a value placed in the wrong field; the mistake shows only in the element name it
        /// is written under.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), ElementName = "IntendedDuration", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __IntendedDuration;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), ElementName = "QuantitySupplied", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __QuantitySupplied;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), ElementName = "UnitDose", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __UnitDose;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DosageText", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __DosageText;

    }
}
