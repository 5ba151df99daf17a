/*
 * Records an absence assistant's answer as XML: whether the recipient is absent, whether the
 * message was forwarded, the absence date range, the professional it was forwarded to and a
 * remark. Each bool and date field has a Specified companion. XmlSerializer checks that flag to
 * decide whether to write the element and sets it when reading one. The public properties set the
 * flag on assignment, while assigning the raw fields does not. Both dates are serialized as
 * xs:date, so only their date part reaches the XML, and each date has a UTC property that converts
 * on the way in and out.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
    
    
    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Fraversassistent", IsNullable=false)]
    public class Fraversassistent : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessionalParent {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", ElementName="MottakerFravarende", IsNullable = false)]
        public bool __MottakerFravarende;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __MottakerFravarendeSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", ElementName="MeldingVideresendt", IsNullable = false)]
        public bool __MeldingVideresendt;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __MeldingVideresendtSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date", ElementName="FravarendeFraDato", IsNullable = false)]
        public System.DateTime __FravarendeFraDato;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __FravarendeFraDatoSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date", ElementName="FravarendeTilDato", IsNullable = false)]
        public System.DateTime __FravarendeTilDato;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __FravarendeTilDatoSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(HealthcareProfessional), ElementName="VideresendtTil", IsNullable = false)]
        public HealthcareProfessional __VideresendtTil;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", ElementName="Merknad", IsNullable = false)]
        public string __Merknad;

        /// <summary>
        /// Exposes __VideresendtTil through the interface type so shared builder code can fill it
        /// without knowing this class.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public IHealthcareProfessional HealthcareProfessional {
            set
            {
                // A concrete HealthcareProfessional or null is stored directly. Other
                // implementations are converted through IConvertToType, and the cast throws
                // InvalidCastException if they lack it.
                if (value is HealthcareProfessional || value == null) this.__VideresendtTil = value as HealthcareProfessional;
                else this.__VideresendtTil = ((IConvertToType)value).ConvertToType<HealthcareProfessional>();
            }
            get { return this.__VideresendtTil; }
        }
        /// <summary>
        /// Creates a professional of the right concrete type without attaching it; assign the
        /// result through HealthcareProfessional.
        /// </summary>
        public IHealthcareProfessional CreateHealthcareProfessional() {
            return new HealthcareProfessional();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool MottakerFravarende {
            get {
                return this.__MottakerFravarende;
            }
            set {
                this.__MottakerFravarende = value;
                // Marks the element as specified, so even false is written once set here.
                this.__MottakerFravarendeSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool MeldingVideresendt {
            get {
                return this.__MeldingVideresendt;
            }
            set {
                this.__MeldingVideresendt = value;
                // Same flag rule: the forwarded flag reaches the XML only after this setter runs
                // or deserialization sets the flag.
                this.__MeldingVideresendtSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime FravarendeFraDato {
            get {
                return this.__FravarendeFraDato;
            }
            set {
                this.__FravarendeFraDato = value;
                // Any time of day kept in the field is dropped on output because of the date data
                // type.
                this.__FravarendeFraDatoSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime FravarendeFraDatoUtc {
            get {
                return this.__FravarendeFraDato.ToUniversalTime();
            }
            set {
                // The conversion can move the stored date. In a zone at UTC-5, midnight UTC at the
                // start of a day is stored as 19:00 on the previous day, so the previous date is
                // written. At UTC+1 it becomes 01:00 on the same day and the date stays.
                this.__FravarendeFraDato = value.ToLocalTime();
                this.__FravarendeFraDatoSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime FravarendeTilDato {
            get {
                return this.__FravarendeTilDato;
            }
            set {
                this.__FravarendeTilDato = value;
                this.__FravarendeTilDatoSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime FravarendeTilDatoUtc {
            get {
                return this.__FravarendeTilDato.ToUniversalTime();
            }
            set {
                // Follows the same conversion as the start date, so the end date can shift by a
                // day the same way depending on the local offset.
                this.__FravarendeTilDato = value.ToLocalTime();
                this.__FravarendeTilDatoSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Merknad
        {
            get { return this.__Merknad; }
            // A null remark is left out of the XML instead of being written empty.
            set { this.__Merknad = value; }
        }

        public Fraversassistent()
        {
            // Both dates start at the current local time with their Specified flags false, so
            // neither is written until it is set through a property or read from XML. Setting only
            // one end of the range leaves the other end out.
            this.__FravarendeFraDato = System.DateTime.Now;
            this.__FravarendeTilDato = System.DateTime.Now;
        }
    }
}
