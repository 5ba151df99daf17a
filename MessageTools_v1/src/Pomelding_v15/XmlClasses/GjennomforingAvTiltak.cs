/*
 * Describes how a measure was carried out, as XML: a date, a yes/no flag and a remark, each in a
 * public double-underscore field that XmlSerializer maps, with XmlIgnore properties in front. The
 * date and flag are value types, so each pairs with a Specified field. XmlSerializer writes the
 * element only when that flag is true, and sets the flag when it reads the element. The property
 * setters raise the flag, but assigning a raw field alone leaves its element out.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses {
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="GjennomforingAvTiltak", IsNullable=false)]
    [System.Serializable()]
    public class GjennomforingAvTiltak {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="UtfortTidspunkt", IsNullable=false,
            Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __UtfortTidspunkt;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __UtfortTidspunktSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TiltakKanTermineres", IsNullable=false,
            Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __TiltakKanTermineres;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __TiltakKanTermineresSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Merknad", IsNullable=false,
            Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Merknad;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime UtfortTidspunkt {
            get {
                return this.__UtfortTidspunkt;
            }
            set {
                this.__UtfortTidspunkt = value;
                // Without this the date stays out of the XML. DataType "date" keeps only the
                // calendar date, so the time of day is dropped on output.
                this.__UtfortTidspunktSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime UtfortTidspunktUtc {
            get {
                return __UtfortTidspunkt.ToUniversalTime();
            }
            set {
                // Treats the input as UTC and stores local time. For example, 23:30 UTC in a zone
                // at UTC+1 is stored as 00:30 on the next day, so the serialized date moves
                // forward by one.
                __UtfortTidspunkt = value.ToLocalTime();
                __UtfortTidspunktSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool TiltakKanTermineres {
            get {
                return this.__TiltakKanTermineres;
            }
            set {
                this.__TiltakKanTermineres = value;
                // Even false counts as set: after this the element is written as false, whereas a
                // flag that was never assigned is omitted.
                this.__TiltakKanTermineresSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Merknad {
            get {
                return this.__Merknad;
            }
            set {
                this.__Merknad = value;
            }
        }

        /// <remarks/>
        public GjennomforingAvTiltak() {
            // Gives the date the current time as a default but leaves __UtfortTidspunktSpecified
            // false, so this default is not serialized unless a setter runs.
            this.__UtfortTidspunkt = System.DateTime.Now;
        }
    }
}
