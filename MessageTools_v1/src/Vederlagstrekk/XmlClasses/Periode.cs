/*
 * Maps the Periode element using XmlSerializer's Specified convention: each date is written only
 * while its matching Specified flag is true, and the flags themselves are never serialized.
 */
using System;
#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Vederlagstrekk.XmlClasses {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Periode", IsNullable=false)]
    public class Periode {
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "PeriodeFomDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
        public System.DateTime __PeriodeFomDato;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __PeriodeFomDatoSpecified;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "PeriodeTomDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
        public System.DateTime __PeriodeTomDato;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __PeriodeTomDatoSpecified;

        /// <summary>
        /// Setting either date through these properties also raises its flag, so a value cannot be
        /// assigned yet left out of the XML; writing the fields directly does not raise it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime PeriodeFomDato
        {
            get { return __PeriodeFomDato; }
            set { __PeriodeFomDato = value; __PeriodeFomDatoSpecified = true; }
        }

        /// <summary>
        /// Because the fields use DataType date, any time of day in a value set here is not
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime PeriodeTomDato
        {
            get { return __PeriodeTomDato; }
            set { __PeriodeTomDato = value; __PeriodeTomDatoSpecified = true; }
        }
    }
}
#pragma warning restore 1591
