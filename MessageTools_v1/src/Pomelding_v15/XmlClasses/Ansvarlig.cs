/*
 * Holds the Ansvarlig element for XmlSerializer, pairing each public __ field that carries an XML
 * element with an XmlIgnore property for callers. Two child objects sit in __AnsvarligTjenesteyter
 * and __Virksomhet. Each is reachable through a concrete property that creates an empty object on
 * read, and through an interface-typed property that converts foreign implementations on write.
 * The value-type members TidspunktForHendelse and Ekstern are written only once their Specified
 * flags are raised, which their setters do. The constructor presets the time without raising its
 * flag.
 */
#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "Ansvarlig", IsNullable = false)]
	public class Ansvarlig : IHealthcareProfessionalParent, IOrganisationParent {
		/// <summary>
		/// Null leaves the TypeHendelse element out of the XML; the TypeHendelse property fills it
		/// with an empty CV on first read.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "TypeHendelse", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV))]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TypeHendelse;

        /// <summary>
        /// DataType dateTime keeps both date and time in the XML, unlike the date-only GodkjentDato
        /// of AnsvarForRapport.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "TidspunktForHendelse", DataType = "dateTime", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __TidspunktForHendelse;

        /// <summary>
        /// XmlSerializer finds this flag through its name. False drops the time element when
        /// writing, and the flag is set true when the element is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __TidspunktForHendelseSpecified;

        [System.Xml.Serialization.XmlElement(ElementName = "Ekstern", DataType = "boolean", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Ekstern;

        /// <summary>
        /// Until this flag is raised, Ekstern is not written at all, so false and absent are told
        /// apart in the XML. A written false needs Ekstern set through its property, or this flag
        /// set directly.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __EksternSpecified;

        [System.Xml.Serialization.XmlElement(ElementName = "AnsvarligTjenesteyter", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional))]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional __AnsvarligTjenesteyter;

        [System.Xml.Serialization.XmlElement(ElementName = "Virksomhet", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Organisation))]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Organisation __Virksomhet;

        [System.Xml.Serialization.XmlElement(ElementName = "Merknad", DataType = "string", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Merknad;

        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional HealthcareProfessional
        {
            get {
                // Returns the field as it is, so it is null when no provider has been set, or read
                // through AnsvarligTjenesteyter.
                return __AnsvarligTjenesteyter;
            }
            set {
                // A concrete HealthcareProfessional or null is stored directly. Any other
                // implementation must also implement IConvertToType, whose ConvertToType builds
                // the concrete object; otherwise the cast throws InvalidCastException.
                if(value is Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional || value == null)
                    __AnsvarligTjenesteyter = value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional;
                else
                    __AnsvarligTjenesteyter = ((Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType)value).ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional>();
            }
        }

        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional CreateHealthcareProfessional()
        {
            // Returns a detached object, which reaches the XML only after being assigned through
            // HealthcareProfessional or AnsvarligTjenesteyter.
            return new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional();
        }        
        
        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IOrganisation OrganisationChild
        {
            get {
                // Shares __Virksomhet with the Virksomhet property, so a value set here is what
                // Virksomhet returns, and the reverse.
                return __Virksomhet;
            }
            set {
                // Same rule as the HealthcareProfessional setter, applied to Organisation and
                // IConvertToType conversion to it.
                if(value is Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Organisation || value == null)
                    __Virksomhet = value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Organisation;
                else
                    __Virksomhet = ((Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType)value).ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Organisation>();
            }
        }

        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IOrganisation CreateOrganisation()
        {
            // Like CreateHealthcareProfessional, the new Organisation is not stored in
            // __Virksomhet.
            return new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Organisation();
        }

        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV TypeHendelse
        {
            get { 
                // A read alone creates an empty CV, which is then written as an empty TypeHendelse
                // element.
                if( __TypeHendelse == null)
                {
                        __TypeHendelse = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
                }
                return __TypeHendelse; 
            }
            set { __TypeHendelse = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.DateTime TidspunktForHendelse
        {
            get { return __TidspunktForHendelse; }
            set
            {   __TidspunktForHendelse=value;
                __TidspunktForHendelseSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.DateTime TidspunktForHendelseUtc
        {
            // ToUniversalTime treats a stored value whose Kind is Unspecified as local time and
            // shifts it by the local offset.
            get { return __TidspunktForHendelse.ToUniversalTime(); }
            set { 
                // Example: with the local zone at UTC+2, 08:00 UTC is stored as 10:00 local and
                // reads back as 08:00 through the getter.
                __TidspunktForHendelse = value.ToLocalTime();
                __TidspunktForHendelseSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool Ekstern
        {
            get { return __Ekstern; }
            set
            {   __Ekstern=value;
                __EksternSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional AnsvarligTjenesteyter
        {
            get { 
                // Because of the lazy creation, reading this property, even just to test a member,
                // makes HealthcareProfessional return non-null afterwards.
                if( __AnsvarligTjenesteyter == null)
                {
                        __AnsvarligTjenesteyter = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional();
                }
                return __AnsvarligTjenesteyter; 
            }
            set { __AnsvarligTjenesteyter = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Organisation Virksomhet
        {
            get { 
                if( __Virksomhet == null)
                {
                        // Same lazy creation: after any read, OrganisationChild no longer returns
                        // null and a Virksomhet element is written.
                        __Virksomhet = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Organisation();
                }
                return __Virksomhet; 
            }
            set { __Virksomhet = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string Merknad
        {
            get { return __Merknad; }
            set {__Merknad = value; }
        }

        public Ansvarlig()
        {
            // Presets the time only. With __TidspunktForHendelseSpecified still false, the element
            // is omitted until the time is set through TidspunktForHendelse or
            // TidspunktForHendelseUtc.
            this.__TidspunktForHendelse = System.DateTime.Now;
        }

	}
}
#pragma warning restore 1591
