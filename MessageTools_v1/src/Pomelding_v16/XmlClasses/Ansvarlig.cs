/*
 * Holds one responsible-party element for XML serialization: an event type code, an event time, an
 * external flag, a professional, an organisation and a remark, each mapped to a qualified element.
 * Callers fill it through the properties of the healthcare-professional and organisation parent
 * interfaces. Those setters turn any other implementation into the concrete serializable class
 * through IConvertToType. The event time and the external flag each pair with a Specified flag,
 * which XmlSerializer checks before writing the element and sets when it reads one. The wrapping
 * properties set that flag on every assignment.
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
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Ansvarlig", IsNullable=false)]
    public class Ansvarlig : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessionalParent, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IOrganisationParent {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(CV), ElementName="TypeHendelse", IsNullable = false)]
        public CV __TypeHendelse;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime", ElementName="TidspunktForHendelse", IsNullable = false)]
        public System.DateTime __TidspunktForHendelse;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __TidspunktForHendelseSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", ElementName="Ekstern", IsNullable = false)]
        public bool __Ekstern;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __EksternSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(HealthcareProfessional), ElementName="AnsvarligTjenesteyter", IsNullable = false)]
        public HealthcareProfessional __AnsvarligTjenesteyter;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Organisation), ElementName="Virksomhet", IsNullable = false)]
        public Organisation __Virksomhet;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", ElementName="Merknad", IsNullable = false)]
        public string __Merknad;

        /// <summary>
        /// Exposes __AnsvarligTjenesteyter through the interface type so shared builder code can
        /// fill it without knowing this class; XmlIgnore keeps the serializer from trying to map an
        /// interface-typed member.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public IHealthcareProfessional HealthcareProfessional {
            set
            {
                // A concrete HealthcareProfessional or null is stored as it is. Any other
                // implementation must also implement IConvertToType, otherwise the cast throws
                // InvalidCastException; the field then holds the converted object.
                if (value is HealthcareProfessional || value == null) this.__AnsvarligTjenesteyter = value as HealthcareProfessional;
                else this.__AnsvarligTjenesteyter = ((IConvertToType)value).ConvertToType<HealthcareProfessional>();
            }
            get { return this.__AnsvarligTjenesteyter; }
        }
        /// <summary>
        /// The parent interface offers this factory so callers get a child of the right concrete
        /// type. It does not attach the new object, which must still be assigned through
        /// HealthcareProfessional.
        /// </summary>
        public IHealthcareProfessional CreateHealthcareProfessional() {
            return new HealthcareProfessional();
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public IOrganisation OrganisationChild {
            set
            {
                // Same rule as for the professional: Organisation or null is stored directly, and
                // other implementations must support IConvertToType or the cast throws.
                if (value is Organisation || value == null) this.__Virksomhet = value as Organisation;
                else this.__Virksomhet = ((IConvertToType)value).ConvertToType<Organisation>();
            }
            get { return this.__Virksomhet; }
        }
        public IOrganisation CreateOrganisation() {
            return new Organisation();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime TidspunktForHendelse {
            get {
                return this.__TidspunktForHendelse;
            }
            set {
                this.__TidspunktForHendelse = value;
                // Assigning through this property is what makes TidspunktForHendelse appear in the
                // output, because it turns the Specified flag on.
                this.__TidspunktForHendelseSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime TidspunktForHendelseUtc {
            get {
                return this.__TidspunktForHendelse.ToUniversalTime();
            }
            set {
                // ToLocalTime treats Utc and Unspecified kinds as UTC and leaves Local unchanged.
                // In a zone at UTC+2, 10:00 UTC is stored as 12:00 local, and the getter turns it
                // back into 10:00 UTC.
                this.__TidspunktForHendelse = value.ToLocalTime();
                this.__TidspunktForHendelseSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool Ekstern {
            get {
                return this.__Ekstern;
            }
            set {
                this.__Ekstern = value;
                // A false value set here is still written, because the flag is set; the default
                // false left by construction is not written.
                this.__EksternSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Merknad
        {
            get { return this.__Merknad; }
            // Needs no Specified flag, because a null remark is simply left out of the XML.
            set { this.__Merknad = value; }
        }

        public Ansvarlig()
        {
            // The event time starts at the current local time, but its Specified flag stays false.
            // The element is therefore not written until the property is set or deserialization
            // sets the flag.
            this.__TidspunktForHendelse = System.DateTime.Now;
        }
    }
}
