/*
 * Carries a consent record for XML serialization: a coded status, an optional date, a note and who
 * gave it, with the reference fields left out of the output when null.
 */
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.ComponentModel;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses {
    [XmlRootAttribute("Consent", Namespace="", IsNullable=false)]
    [Serializable()]
    public class Consent {
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("ConsentStatus", typeof(CV), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __ConsentStatus;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("ConsentDate", DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public System.DateTime __ConsentDate;
        
        /// <summary>
        /// Follows the serializer's member-name-plus-Specified convention, so __ConsentDate is
        /// written only when this is true, and reading sets it true when the element is present. It
        /// starts false, so a caller must set it to emit a date, and DataType date then writes only
        /// the calendar day.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __ConsentDateSpecified;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Merknad", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string __Merknad;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("GivenBy", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string __GivenBy;
        /// <summary>
        /// Starts the date at the current local time. If a document being read lacks the element,
        /// the construction time stays in the field, and the flag stays false.
        /// </summary>
        public Consent() {
            this.__ConsentDate = System.DateTime.Now;
        }
    }
}
