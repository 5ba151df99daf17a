/*
 * Describes one medication entry for XML serialization: a coded drug identifier, a comment, a
 * coded status, three PQ quantities and a free-text dosage. Every field is a reference type, so
 * each is written only when it is not null, and a newly constructed object serializes as an empty
 * Medication element.
 */
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses {
    [XmlRootAttribute("Medication", Namespace="", IsNullable=false)]
    [Serializable()]
    public class Medication {
        
        /// <summary>
        /// DrugId uses CV while Status uses CS, so the two coded fields need objects of different
        /// types and cannot be swapped.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("DrugId", typeof(CV), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __DrugId;
        
        /// <summary>
        /// Using typeof(string) here gives the same mapping as DataType string on DosageText, and
        /// both write plain text content.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Comment", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string __Comment;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Status", typeof(CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Status;
        
        /// <summary>
        /// The three PQ fields share one type and are told apart only by element name, so a
        /// quantity assigned to the wrong field produces XML that looks valid but carries the wrong
        /// label.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("IntendedDuration", typeof(PQ), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __IntendedDuration;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("QuantitySupplied", typeof(PQ), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __QuantitySupplied;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("UnitDose", typeof(PQ), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __UnitDose;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("DosageText", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string __DosageText;
    }
}
