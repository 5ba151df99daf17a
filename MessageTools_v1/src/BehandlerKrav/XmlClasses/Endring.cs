/*
 * Plain data classes that System.Xml.Serialization.XmlSerializer maps to and from XML elements
 * through public fields. None of them contain logic: the serializer reads the attributes to choose
 * element and attribute names, XML Schema types and namespace qualification. Each optional
 * value-type member is paired with an ignored bool field named after it plus Specified. The
 * serializer checks that flag before writing the member and sets it when it reads the member, so
 * callers must set the flag themselves for the value to appear in output.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.BehandlerKrav.XmlClasses  {

    [System.Xml.Serialization.XmlRootAttribute("EEA", IsNullable=false)]
    [System.Serializable()]
    public  class EEA {
        /// <summary>
        /// IsNullable=false makes a null string be left out of the output rather than written with
        /// xsi:nil. Qualified puts the element in the namespace of the enclosing type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("EEADok", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string  __EEADok;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("EEACardId", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string  __EEACardId;

        [System.Xml.Serialization.XmlElementAttribute("EEAId", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string  __EEAId;

        [System.Xml.Serialization.XmlElementAttribute("EEATrygdekontorNavn", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string  __EEATrygdekontorNavn;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("EEATrygdekontorNr", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string  __EEATrygdekontorNr;

        /// <summary>
        /// DataType date writes only the calendar date, so any time of day held in the DateTime is
        /// dropped on output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("EEAGyldighetFra", DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime  __EEAGyldighetFra;

        /// <summary>
        /// XmlSerializer links this flag to __EEAGyldighetFra because its name is that member's
        /// name plus Specified. While the flag is false the date is not written, and on reading it
        /// becomes true only if the element was present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool  __EEAGyldighetFraSpecified;

        [System.Xml.Serialization.XmlElementAttribute("EEAGyldighet", DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime  __EEAGyldighet;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool  __EEAGyldighetSpecified;

        /// <summary>
        /// Both dates start at the current local time. Their Specified flags start false, so
        /// neither date is serialized until a caller sets the matching flag.
        /// </summary>
        public  EEA() {
            this.__EEAGyldighetFra = System.DateTime.Now;
            this.__EEAGyldighet = System.DateTime.Now;
        }
    }

    /// <summary>
    /// XmlRoot names the element only when a Takst is serialized as the document root; as a field
    /// of another type, that field's own element name is used.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Takst", IsNullable=false)]
    [System.Serializable()]
    public  class Takst {

        /// <summary>
        /// The content of Verdi comes from the MO type's own serialization mapping, and a null
        /// reference omits the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Verdi", typeof(MO), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MO  __Verdi;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("Kode", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string  __Kode;

        /// <summary>
        /// An Antall of 0 looks the same as an unset value, so __AntallSpecified alone decides
        /// whether the element is written.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("Antall", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public int  __Antall;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool  __AntallSpecified;
    }

    /// <summary>
    /// Uses the same Verdi and Kode mapping as Takst but has no count. Both members are references,
    /// so a null member is simply omitted and no Specified flags are needed.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Norakokode", IsNullable=false)]
    [System.Serializable()]
    public  class Norakokode {

        [System.Xml.Serialization.XmlElementAttribute("Verdi", typeof(MO), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MO  __Verdi;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("Kode", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string  __Kode;
    }

    [System.Xml.Serialization.XmlRootAttribute("BetaltEgenandel", IsNullable=false)]
    [System.Serializable()]
    public  class BetaltEgenandel {

        /// <summary>
        /// Written as an unqualified XML attribute holding xs:boolean text, and only when
        /// __korrigeringSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("korrigering", DataType="boolean", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool  __korrigering;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool  __korrigeringSpecified;

        /// <summary>
        /// Like korrigering, a false value here is still written when __erBetaltSpecified is true.
        /// Leaving the flag false drops the attribute entirely.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("erBetalt", DataType="boolean", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool  __erBetalt;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool  __erBetaltSpecified;
    }
}
