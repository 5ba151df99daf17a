/*
 * Maps the Fraversassistent element: whether the recipient is absent, whether the message was
 * forwarded, the absence date range, who it was forwarded to and a remark. Booleans and dates use
 * XmlSerializer's Specified pattern, where each property setter also sets the flag that makes its
 * element appear. The forwarding professional comes in through IHealthcareProfessionalParent,
 * whose setter converts other IHealthcareProfessional types to the Felleskomponent1 class. The
 * constructor gives both dates a value but leaves their flags false.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

    [XmlRoot(ElementName = "Fraversassistent", IsNullable = false)]
    [global::System.Serializable()]
    public class Fraversassistent : IHealthcareProfessionalParent
    {
        #region Fields
        /// <summary>
        /// Assigning this field directly leaves __MottakerFravarendeSpecified false, so the element
        /// is not written until the property setter runs or the flag is raised.
        /// </summary>
        [XmlElement(ElementName = "MottakerFravarende", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __MottakerFravarende;

        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __MottakerFravarendeSpecified;

        [XmlElement(ElementName = "MeldingVideresendt", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __MeldingVideresendt;

        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __MeldingVideresendtSpecified;

        /// <summary>
        /// With DataType date, the serializer writes only the calendar date and drops the time of
        /// day.
        /// </summary>
        [XmlElement(ElementName = "FravarendeFraDato", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __FravarendeFraDato;

        /// <summary>
        /// Stays false after construction even though the constructor fills __FravarendeFraDato, so
        /// the date is omitted until it is set through its property or this flag is raised.
        /// </summary>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __FravarendeFraDatoSpecified;

        [XmlElement(ElementName = "FravarendeTilDato", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __FravarendeTilDato;

        /// <summary>
        /// Same role for __FravarendeTilDato.
        /// </summary>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __FravarendeTilDatoSpecified;

        [XmlElement(Type = typeof(HealthcareProfessional), ElementName = "VideresendtTil", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional __VideresendtTil;

        [XmlElement(ElementName = "Merknad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Merknad;
        #endregion

        #region IHealthcareProfessionalParent members

        [XmlIgnore()]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional HealthcareProfessional
        {
            get
            {
                return this.__VideresendtTil;
            }
            set
            {
                // Null or the expected class is stored as is. Any other implementation must
                // support IConvertToType or the cast throws InvalidCastException, and the
                // converted result is what gets stored.
                if (value is HealthcareProfessional || value == null)
                {
                    this.__VideresendtTil = value as HealthcareProfessional;
                }
                else
                {
                    this.__VideresendtTil = ((IConvertToType)value).ConvertToType<HealthcareProfessional>();
                }
            }
        }

        #endregion

        #region IHealthcareProfessionalParent methods
        /// <summary>
        /// Returns the concrete class that the setter stores without conversion.
        /// </summary>
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional CreateHealthcareProfessional()
        {
            return new HealthcareProfessional();
        }
        #endregion

        #region Properties
        [XmlIgnore()]
        public bool MottakerFravarende
        {
            get
            {
                return this.__MottakerFravarende;
            }
            set
            {
                // Assigning false also sets the flag, so false is written explicitly rather than
                // omitted.
                this.__MottakerFravarende = value;
                this.__MottakerFravarendeSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool MeldingVideresendt
        {
            get
            {
                return this.__MeldingVideresendt;
            }
            set
            {
                this.__MeldingVideresendt = value;
                this.__MeldingVideresendtSpecified = true;
            }
        }

        [XmlIgnore()]
        public System.DateTime FravarendeFraDato
        {
            get
            {
                return this.__FravarendeFraDato;
            }
            set
            {
                // Example: on a new object, assigning FravarendeFraDato marks that element for
                // output, while FravarendeTilDato keeps its construction-time value and stays
                // unwritten.
                this.__FravarendeFraDato = value;
                this.__FravarendeFraDatoSpecified = true;
            }
        }

        [XmlIgnore()]
        public System.DateTime FravarendeTilDato
        {
            get
            {
                return this.__FravarendeTilDato;
            }
            set
            {
                this.__FravarendeTilDato = value;
                this.__FravarendeTilDatoSpecified = true;
            }
        }

        [XmlIgnore()]
        public string Merknad
        {
            get
            {
                return this.__Merknad;
            }
            set
            {
                // A null value leaves the Merknad element out of the XML.
                this.__Merknad = value;
            }
        }
        #endregion

        /// <summary>
        /// Sets both dates to the current local time instead of DateTime.MinValue. The Specified
        /// flags stay false, so neither date is serialized until it is assigned.
        /// </summary>
        public Fraversassistent() : base()
        {
            this.__FravarendeFraDato = System.DateTime.Now;
            this.__FravarendeTilDato = System.DateTime.Now;
        }

    }
}
